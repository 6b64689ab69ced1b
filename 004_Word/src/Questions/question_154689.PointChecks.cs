/*
 * Grades a Word document against fixed expectations and records what it finds as JSON. The checks
 * cover a SmartArt-style diagram, the first table, four attachment headings, a "TOC" paragraph and
 * two merge fields. Each public method reads the WordprocessingDocument and writes flags or values
 * into the caller's JObject. The methods share no state beyond those two ref parameters, and none
 * of them changes the document. Several methods write the same keys (such as "shape", "keepnext"
 * or "field") with JObject.Add, which throws if the key already exists. So each of those calls
 * needs a values object that does not already hold its keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using Drawing = DocumentFormat.OpenXml.Wordprocessing.Drawing;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Point = DocumentFormat.OpenXml.Drawing.Diagrams.Point;
namespace Word.Questions
{
    /// <summary>
    /// 学校、托幼机构“一小”缴费经办工作指导方案
    /// </summary>
    partial class question_154689
    {
        /// <summary>
        /// q1
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q1(ref WordprocessingDocument doc, ref JObject values)
        {
            // Finds the drawing named "图示" and maps each diagram point's text to its East Asian
            // font name; if any link in the chain is missing, values is left unchanged.
            var d = Common.GetDrawing(ref doc, "图示");
            if (d != null)
                if (d.Descendants<RelationshipIds>().Any())
                {
                    // The drawing's RelationshipIds element carries the relationship id of the
                    // diagram data part (the dm attribute); only the first one is used.
                    var relIds = d.Descendants<RelationshipIds>().First();
                    if (relIds.DataPart != null)
                    {
                        // Resolves that relationship id against the main document part; the
                        // explicit cast throws InvalidCastException if the id points to a part
                        // that is not a DiagramDataPart.
                        var datapart = (DiagramDataPart)doc.MainDocumentPart.GetPartById(relIds.DataPart.ToString());
                        if (datapart != null)
                            if (datapart.DataModelRoot != null)
                                if (datapart.DataModelRoot.PointList != null)
                                {
                                    var points = datapart.DataModelRoot.PointList;

                                    // Only points that carry some text are considered, so
                                    // layout-only points without text never become keys.
                                    foreach (var point in points.Elements<Point>().Where(p => p.InnerText.Any()))
                                    {
                                        // The first EastAsianFont descendant (a:ea) gives the
                                        // typeface; the point's text becomes the JSON key, so two
                                        // points with identical text would collide on JObject.Add.
                                        var type = point.Descendants<EastAsianFont>().FirstOrDefault();
                                        if (type != null)
                                            values.Add(point.InnerText, type.Typeface?.ToString());
                                        else
                                            continue;
                                    }
                                }
                    }
                }
        }
        /// <summary>
        /// q2
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q2(ref WordprocessingDocument doc, ref JObject values)
        {

            // Sets "color" to true as soon as any entry's value differs from the literal
            // "accent1_11200"; using the indexer means repeated hits just overwrite the same key,
            // and an empty dictionary writes nothing.
            var dict = GetPrs.GetDiagramColors(ref doc, "图示");
            foreach (var pair in dict)
                if (pair.Value.ToString() != "accent1_11200")
                    values["color"] = true;
        }
        /// <summary>
        /// q3
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q3(ref WordprocessingDocument doc, ref JObject values)
        {

            // Same pattern as the colour check: "style" becomes true if any value from
            // GetDiagramStyle differs from "simple_10100", otherwise the key is never written.
            var dict = GetPrs.GetDiagramStyle(ref doc, "图示");
            foreach (var pair in dict)
                if (pair.Value.ToString() != "simple_10100")
                    values["style"] = true;
        }
        /// <summary>
        /// q4
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q4(ref WordprocessingDocument doc, ref JObject values)
        {
            var obj = Common.GetDrawing(ref doc, "图示");

            if (obj != null)
            {
                // Reads Cy from the first wp:extent of the drawing, the rendered height in EMUs;
                // Cy is needed because Extent is the inline/anchor size, not the diagram's
                // internal coordinates.
                var val = obj.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent>().FirstOrDefault().Cy?.InnerText?.ToString();
                if (val != null)
                {
                    // 360000 EMUs make one centimetre, so the value is converted to cm and rounded
                    // to two decimals through a format/parse round trip, e.g. Cy=1234567 gives
                    // 3.4293…, formatted "3.43", stored as 3.43.
                    var v = Double.Parse(val);
                    double i = v / 360000;
                    i = Double.Parse(i.ToString("0.00"));
                    values.Add("h", i);
                }
            }
        }
        /// <summary>
        /// q5
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q5(ref WordprocessingDocument doc, ref JObject values)
        {
            var obj = Common.GetDrawing(ref doc, "图示");

            if (obj != null)
            {
                // Width counterpart of the height check: Cx in EMUs is divided by 360000 and
                // rounded to two decimals, e.g. Cx=5400000 gives 15.00 stored as 15 under key "w".
                var val = obj.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent>().FirstOrDefault().Cx?.InnerText?.ToString();
                if (val != null)
                {
                    var v = Double.Parse(val);
                    double i = v / 360000;
                    i = Double.Parse(i.ToString("0.00"));
                    values.Add("w", i);
                }
            }
        }
        /// <summary>
        /// q7
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q7(ref WordprocessingDocument doc, ref JObject values)
        {
             
            // Looks only at the first DiagramPersistLayoutPart (the saved drawing of the diagram)
            // and picks the first shape whose text contains the given step label; no layout part
            // or no match leaves values untouched.
            var all_shape = doc.MainDocumentPart?.DiagramPersistLayoutParts?.FirstOrDefault()?.Drawing?.Descendants<DocumentFormat.OpenXml.Office.Drawing.Shape>()?.Where(s => s.InnerText.ToString().Contains("网上修改学生儿童医保扣款信息开始")).FirstOrDefault();
            if (all_shape != null)
            {
                // The preset geometry name (for example the value of prstGeom's prst attribute) is
                // recorded under "shape"; shapes with custom geometry have no PresetGeometry and
                // produce no entry.
                var geom = all_shape.ShapeProperties?.Elements<DocumentFormat.OpenXml.Drawing.PresetGeometry>()?.FirstOrDefault();
                if (geom != null)
                    if (geom.Preset != null)
                        values.Add("shape", geom.Preset.ToString());
            }
        }
        /// <summary>
        /// q9
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q9(ref WordprocessingDocument doc, ref JObject values)
        {
            // Same lookup as the previous shape check, keyed on the parent step's label text,
            // storing its preset geometry under "shape".
            var all_shape = doc.MainDocumentPart?.DiagramPersistLayoutParts?.FirstOrDefault()?.Drawing?.Descendants<DocumentFormat.OpenXml.Office.Drawing.Shape>()?.Where(s => s.InnerText.ToString().Contains("家长：录入用于缴纳医保费的银行卡、折信息")).FirstOrDefault();
            if (all_shape != null)
            {
                var geom = all_shape.ShapeProperties?.Elements<DocumentFormat.OpenXml.Drawing.PresetGeometry>()?.FirstOrDefault();
                if (geom != null)
                    if (geom.Preset != null)
                        values.Add("shape", geom.Preset.ToString());
            }
        }
        /// <summary>
        /// q11
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q11(ref WordprocessingDocument doc, ref JObject values)
        {
            // Same lookup for the decision step whose text contains "是否扣款成功".
            var all_shape = doc.MainDocumentPart?.DiagramPersistLayoutParts?.FirstOrDefault()?.Drawing?.Descendants<DocumentFormat.OpenXml.Office.Drawing.Shape>()?.Where(s => s.InnerText.ToString().Contains("是否扣款成功")).FirstOrDefault();
            if (all_shape != null)
            {
                var geom = all_shape.ShapeProperties?.Elements<DocumentFormat.OpenXml.Drawing.PresetGeometry>()?.FirstOrDefault();
                if (geom != null)
                    if (geom.Preset != null)
                        values.Add("shape", geom.Preset.ToString());
            }
        }
        /// <summary>
        /// q13
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q13(ref WordprocessingDocument doc, ref JObject values)
        {
            // Same lookup for the shape containing "是→办理结束"; Contains matching means a longer
            // shape text that includes this phrase also qualifies.
            var all_shape = doc.MainDocumentPart?.DiagramPersistLayoutParts?.FirstOrDefault()?.Drawing?.Descendants<DocumentFormat.OpenXml.Office.Drawing.Shape>()?.Where(s => s.InnerText.ToString().Contains("是→办理结束")).FirstOrDefault();
            if (all_shape != null)
            {
                var geom = all_shape.ShapeProperties?.Elements<DocumentFormat.OpenXml.Drawing.PresetGeometry>()?.FirstOrDefault();
                if (geom != null)
                    if (geom.Preset != null)
                        values.Add("shape", geom.Preset.ToString());
            }
        }
        /// <summary>
        /// q15
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q15(ref WordprocessingDocument doc, ref JObject values)
        {
            // Asks GetPrs for the tblStyle value of table 1 and flags "tblStyle" true only when a
            // style is present and differs from "af1"; a null value skips the check.
            var dict = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "tblStyle_val" }, true);
            if (dict["tblStyle_val"] != null)
                if (dict["tblStyle_val"].ToString() != "af1")
                    values.Add("tblStyle", true);
        }
        /// <summary>
        /// q16
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q16(ref WordprocessingDocument doc, ref JObject values)
        {
            // Fetches paragraph properties for a block of table cells (the numeric arguments are
            // passed straight to GetPrs) and produces one true/false entry per returned key.
            var arr = GetPrs.GetTableCellsParagraphProperties(ref doc, 1, 5, 1, 7, 3, new List<string> { "rPr_rFonts_eastAsia", "rPr_sz_val", "rPr_color_val" });
            foreach (var pair in arr)
            {
                // A cell passes when its value text mentions both the eastAsia font and size
                // properties and does not contain "00B050"; every other cell is recorded as false,
                // so each key gets exactly one entry.
                if (pair.Value.ToString().Contains("rPr_rFonts_eastAsia") && pair.Value.ToString().Contains("rPr_sz_val")  && pair.Value.ToString().Contains("rPr_sz_val")  && !pair.Value.ToString().Contains("00B050"))
                    values.Add(pair.Key.ToString(), true );
                else
                    values.Add(pair.Key.ToString() , false);
            }
        }
        /// <summary>
        /// q17
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q17(ref WordprocessingDocument doc, ref JObject values)
        {
            // Locates the heading of attachment 1 by its text and reports whether it keeps with
            // the next paragraph or starts on a new page.
            var p = Common.GetParagraphBackward(ref doc, "附件1：学校、托幼机构“一小”缴费经办流程图");
            if (p != null)
            {
                var pp = p.ParagraphProperties;


                // Direct paragraph properties are checked first; either flag may be added
                // independently.
                if (pp?.KeepNext != null)
                    values.Add("keepnext", true);
                if (pp?.PageBreakBefore != null)
                    values.Add("pagebreak", true);
                // The style is consulted only when neither property is set directly, so "keepnext"
                // and "pagebreak" can each be added at most once per call.
                if (pp?.KeepNext == null && pp?.PageBreakBefore == null)
                {
                    var style_id = p.ParagraphProperties?.ParagraphStyleId;
                    if (style_id != null)
                    {
                        // Only the referenced style's own paragraph properties are read; a missing
                        // or unknown style id leaves values unchanged.
                        var p_style = Common.GetStyleById(ref doc, style_id.Val?.ToString());
                        if (p_style != null)
                            if (p_style.StyleParagraphProperties != null)
                            {
                                var r = p_style.StyleParagraphProperties;
                                if (r.PageBreakBefore != null)
                                    values.Add("pagebreak", true);
                                if (r.KeepNext != null)
                                    values.Add("keepnext", true);
                            }
                    }
                }
            }
        }
        /// <summary>
        /// q18
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q18(ref WordprocessingDocument doc, ref JObject values)
        {
            // Same keep-with-next / page-break-before check for the attachment 2 heading.
            var p = Common.GetParagraphBackward(ref doc, "附件2：家长网上修改扣款信息操作步骤示意图");
            if (p != null)
            {
                var pp = p.ParagraphProperties;


                if (pp?.KeepNext != null)
                    values.Add("keepnext", true);
                if (pp?.PageBreakBefore != null)
                    values.Add("pagebreak", true);
                if (pp?.KeepNext == null && pp?.PageBreakBefore == null)
                {
                    var style_id = p.ParagraphProperties?.ParagraphStyleId;
                    if (style_id != null)
                    {
                        var p_style = Common.GetStyleById(ref doc, style_id.Val?.ToString());
                        if (p_style != null)
                            if (p_style.StyleParagraphProperties != null)
                            {
                                var r = p_style.StyleParagraphProperties;
                                if (r.PageBreakBefore != null)
                                    values.Add("pagebreak", true);
                                if (r.KeepNext != null)
                                    values.Add("keepnext", true);
                            }
                    }
                }
            }
        }
        /// <summary>
        /// q19
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q19(ref WordprocessingDocument doc, ref JObject values)
        {
            // Same keep-with-next / page-break-before check for the attachment 3 heading.
            var p = Common.GetParagraphBackward(ref doc, "附件3：学生儿童“一小”银行缴费常见问题");
            if (p != null)
            {
                var pp = p.ParagraphProperties;


                if (pp?.KeepNext != null)
                    values.Add("keepnext", true);
                if (pp?.PageBreakBefore != null)
                    values.Add("pagebreak", true);
                if (pp?.KeepNext == null && pp?.PageBreakBefore == null)
                {
                    var style_id = p.ParagraphProperties?.ParagraphStyleId;
                    if (style_id != null)
                    {
                        var p_style = Common.GetStyleById(ref doc, style_id.Val?.ToString());
                        if (p_style != null)
                            if (p_style.StyleParagraphProperties != null)
                            {
                                var r = p_style.StyleParagraphProperties;
                                if (r.PageBreakBefore != null)
                                    values.Add("pagebreak", true);
                                if (r.KeepNext != null)
                                    values.Add("keepnext", true);
                            }
                    }
                }
            }
        }
        /// <summary>
        /// q20
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q20(ref WordprocessingDocument doc, ref JObject values)
        {
            // Same keep-with-next / page-break-before check for the attachment 4 heading.
            var p = Common.GetParagraphBackward(ref doc, "附件4：关于办理学生医保缴费银行卡通知的回执");
            if (p != null)
            {
                var pp = p.ParagraphProperties;


                if (pp?.KeepNext != null)
                    values.Add("keepnext", true);
                if (pp?.PageBreakBefore != null)
                    values.Add("pagebreak", true);
                if (pp?.KeepNext == null && pp?.PageBreakBefore == null)
                {
                    var style_id = p.ParagraphProperties?.ParagraphStyleId;
                    if (style_id != null)
                    {
                        var p_style = Common.GetStyleById(ref doc, style_id.Val?.ToString());
                        if (p_style != null)
                            if (p_style.StyleParagraphProperties != null)
                            {
                                var r = p_style.StyleParagraphProperties;
                                if (r.PageBreakBefore != null)
                                    values.Add("pagebreak", true);
                                if (r.KeepNext != null)
                                    values.Add("keepnext", true);
                            }
                    }
                }
            }
        }
        /// <summary>
        /// q21
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q21(ref WordprocessingDocument doc, ref JObject values)
        {
            // Sets "result" true when the paragraph found for "TOC" has text containing "2-";
            // otherwise nothing is written.
            var p = Common.GetParagraph(ref doc, "TOC");
            if (p != null && p.InnerText.Contains("2-"))
                    values["result"] = true;
            }
        /// <summary>
        /// q22
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q22(ref WordprocessingDocument doc, ref JObject values)
        {
            var mode = Common.MatchMode.Text;

            // Text-mode lookup of the first paragraph containing "学  校："; GetParagraph's result is
            // used without a null check.
            var p = Common.GetParagraph(ref doc, "学  校：", 1, mode);
            List<Run> list = new List<Run>();
            var runs = p.Elements<Run>();
            string str = "";
            // Collects runs up to, but not including, the first run whose text contains "年级和班级",
            // so only the school part of a shared line is examined; field instruction text in
            // those runs is included in InnerText.
            foreach (var run in runs)
            {
                if (run.InnerText.ToString().Contains("年级和班级"))
                    break;
                list.Add(run);
            }
            foreach (var run in list)
            str += run.InnerText.ToString();
            // Stripping the label, the full-width colon and quotes lets a field code written as
            // MERGEFIELD "学校" compare equal to "MERGEFIELD学校" after TrimAll.
            str = str.Replace("学  校","").Replace("：","").Replace("\"","").TrimAll();
            if (str.Contains("MERGEFIELD学校"))
                values.Add("field","MERGEFIELD学校");

        }
        /// <summary>
        /// q23
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        public void q23(ref WordprocessingDocument doc, ref JObject values)
        {
            var mode = Common.MatchMode.Text;

            var p = Common.GetParagraph(ref doc, "年级和班级：", 1, mode);
            List<Run> list = new List<Run>();
            // Walks runs from the end of the paragraph backwards so that the runs after the last
            // "年级和班级" label are collected.
            var runs = p.Elements<Run>().Reverse();
            string str = "";
            // Example: runs [A "年级和班级：", B, C] are visited as C, B, then A stops the loop, leaving
            // [C, B].
            foreach (var run in runs)
            {
                if (run.InnerText.ToString().Contains("年级和班级"))
                    break;
                list.Add(run);
            }
            // Reversing restores document order ([B, C]) before concatenation, which matters
            // because both field names must appear as substrings of the joined text.
            list.Reverse();
            foreach (var run in list)
                str += run.InnerText.ToString();
            // Removes the colon, label text and quotes the same way as the school check.
            str = str.Replace("：", "").Replace("年级和班级", "").Replace("\"", "").TrimAll();
            // The "field" entry is written only when both the grade and the class merge fields
            // appear; one alone adds nothing.
            if (str.Contains("MERGEFIELD年级") && str.Contains("MERGEFIELD班级"))
                values.Add("field", "MERGEFIELD年级MERGEFIELD班级");


        }
    }
}
