/*
 * Reads formatting and text out of a WordprocessingDocument and reports it as Newtonsoft JObject
 * values, for footnotes, body paragraphs, runs, sections, tables, rows and cells. Each public
 * method first finds its target through Common helpers, either by a text key and index, by a
 * style, or by 1-based table, row and cell numbers. It then hands the found element and the
 * requested ele_list to Common's readers, which fill the JObject passed to them by ref. When the
 * target is not found, the methods return an empty JObject rather than null, so callers see
 * missing data as absent keys. Multi-target overloads loop over the single-target ones and key
 * each sub-result, with cell results keyed as "{row}行{column}列".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using Word.Utils;

namespace Word
{
    public partial class GetPrs
    {
        /// <summary>
        /// 获取脚注段落属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="footnote_key"></param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetFootnoteParagraphProperties(ref WordprocessingDocument doc, string footnote_key, List<string> ele_list)
        {
            // Returns an empty object when the document has no footnotes part, when no footnote's
            // text contains footnote_key, or when the matching footnote has no paragraph;
            // otherwise the first paragraph's style properties are gathered first and the run's
            // attributes are added to the same object afterwards.
            JObject jret = new JObject();
            if (doc.MainDocumentPart.FootnotesPart == null || doc.MainDocumentPart.FootnotesPart.Footnotes == null)
            {
                return jret;
            }
            // Matching is a plain substring test on the footnote's whole text, and the first
            // footnote in document order wins; an empty footnote_key matches the first footnote.
            Footnote footnote = doc.MainDocumentPart.FootnotesPart.Footnotes.Elements<Footnote>().Where(f => f.InnerText.Contains(footnote_key)).FirstOrDefault();
            if (footnote == null)
            {
                return jret;
            }
            Paragraph para = footnote.Elements<Paragraph>().FirstOrDefault();
            if (para == null)
            {
                return jret;
            }
            Common.GetParagraphStyleProperties(ref doc, para, ele_list, ref jret);

            // Prefers a direct child run that itself carries the key; if the key is split across
            // runs or sits inside a hyperlink, it falls back to the first run with any text, so
            // the run properties may describe different text than the key.
            Run run = para.Elements<Run>().Where(r => r.InnerText.Contains(footnote_key)).FirstOrDefault();
            if (run == null)
            {
                run = para.Elements<Run>().Where(r => r.InnerText != "").FirstOrDefault();
            }

            // A run with no rPr contributes nothing, leaving only the paragraph properties.
            if (run != null && run.RunProperties != null)
            {
                Common.GetChildAttributes(run.RunProperties, ele_list, ref jret);
            }
            return jret;
        }

        /// <summary>
        /// 获取空格个数
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="EAhalf_width"></param>
        /// <param name="Enhalf_width"></param>
        /// <returns></returns>
        public static JObject GetBlankCount(ref WordprocessingDocument doc, bool EAhalf_width = true, bool Enhalf_width = true)
        {
            // Counts runs, not space characters: a run holding ten matching spaces adds one, and
            // runs containing a fieldChar or instrText element are skipped. Descendants covers
            // runs in tables as well as top-level paragraphs.
            JObject jret = new JObject();
            int count = 0;
            var body = doc.MainDocumentPart.Document.Body;
            string blank = "";
            string blank1 = "";
            if (EAhalf_width)
            {
                blank = " ";
            }
            else
            {
                blank = "\u3000";
            }
            if (Enhalf_width)
            {
                blank1 = " ";
            }
            else
            {
                blank1 = "\u2003";
            }
            if (body != null)
            {
                // Which loops run: both flags false counts runs with U+3000 plus runs with U+2003,
                // so a run containing both is counted twice; EAhalf_width false alone counts only
                // U+3000 runs; Enhalf_width false alone counts only U+2003 runs; both true counts
                // only runs with U+0020. For example, EAhalf_width=true with Enhalf_width=false
                // ignores ordinary spaces entirely.
                if (!EAhalf_width)
                {
                    foreach (var r in body.Descendants<Run>().Where(r => r.InnerText.Contains(blank)))
                    {
                        if (!r.Elements<FieldChar>().Any() && !r.Elements<FieldCode>().Any())
                        {
                            count++;
                        }
                    }
                }
                if (!Enhalf_width)
                {
                    foreach (var r in body.Descendants<Run>().Where(r => r.InnerText.Contains(blank1)))
                    {
                        if (!r.Elements<FieldChar>().Any() && !r.Elements<FieldCode>().Any())
                        {
                            count++;
                        }
                    }
                }
                if (EAhalf_width && Enhalf_width)
                {
                    foreach (var r in body.Descendants<Run>().Where(r => r.InnerText.Contains(blank)))
                    {
                        if (!r.Elements<FieldChar>().Any() && !r.Elements<FieldCode>().Any())
                        {
                            count++;
                        }
                    }
                }
                // "count" is only added when the body exists, so a document without a body returns
                // an empty object instead of a count of 0.
                jret.Add("count", count);
            }
            return jret;
        }

        /// <summary>
        /// 获取指定段落样式属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key"></param>
        /// <param name="para_index"></param>
        /// <param name="ele_list"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static JObject GetParagraphStyleProperties(ref WordprocessingDocument doc, string para_key, int para_index, List<string> ele_list, Common.MatchMode mode = Common.MatchMode.Text)
        {
            // Finding the paragraph, and the meaning of para_key and para_index, belong to
            // Common.GetParagraph; a miss returns an empty object. Paragraph properties go in
            // first, then the attributes of the first direct child run that matches para_key, so
            // runs inside hyperlinks or other containers are not considered.
            JObject props = new JObject();
            Paragraph para = Common.GetParagraph(ref doc, para_key, para_index, mode);
            if (para == null)
            {
                return props;
            }
            Common.GetParagraphStyleProperties(ref doc, para, ele_list, ref props);
            // In text mode para_key is matched literally; in other modes it is used as a regular
            // expression, so characters such as "(" or "." act as pattern syntax. If no run
            // matches, only paragraph properties are returned.
            Run run = para.Elements<Run>().Where(r => Regex.IsMatch(r.InnerText, mode == Common.MatchMode.Text ? Regex.Escape(para_key) : para_key)).FirstOrDefault();
            if (run != null && run.RunProperties != null)
            {
                Common.GetChildAttributes(run.RunProperties, ele_list, ref props);
            }
            return props;
        }

        /// <summary>
        /// 获取run属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="run_text"></param>
        /// <param name="para_index"></param>
        /// <param name="cond_code"></param>
        /// <param name="run_index"></param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetRunProperties(ref WordprocessingDocument doc, string run_text, int para_index, string cond_code, int run_index, List<string> ele_list)
        {
            // A run selected by Common.GetRun gets its nearest enclosing paragraph via Ancestors,
            // so a run nested in a table cell or hyperlink still reports its own paragraph's
            // style. Paragraph properties are gathered before run properties into the same object,
            // and a miss yields an empty object.
            JObject props = new JObject();
            Run run = Common.GetRun(ref doc, run_text, para_index, cond_code, run_index);
            if (run != null)
            {
                Paragraph para = run.Ancestors<Paragraph>().FirstOrDefault();
                if (para != null)
                {
                    Common.GetParagraphStyleProperties(ref doc, para, ele_list, ref props);
                }

                if (run.RunProperties != null)
                {
                    Common.GetChildAttributes(run.RunProperties, ele_list, ref props);
                }
            }
            return props;
        }

         /// <summary>
        /// 获取指定段落样式属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="paras"></param>
        /// <param name="ele_list"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static JObject GetParagraphsStyleProperties(ref WordprocessingDocument doc, JObject paras, List<string> ele_list, Common.MatchMode mode = Common.MatchMode.Text)
        {
            // Each property of paras maps a paragraph key to its index: {"引言": 2} calls the
            // single-paragraph overload with key "引言" and index 2 and stores the result under
            // "引言". int.Parse throws FormatException on a value that is not an integer string, and
            // since JObject keys are unique, one call cannot query the same key at two indices.
            JObject props = new JObject();
            foreach(var p in paras)
            {
                props.Add(p.Key, GetParagraphStyleProperties(ref doc, p.Key, int.Parse(p.Value.ToString()), ele_list, mode));
            }
            return props;
        }

        /// <summary>
        /// 获取指定段落样式属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="style_name"></param>
        /// <param name="ele_list"></param>
        /// <param name="black_list"></param>
        /// <returns></returns>
        public static JObject GetParagraphsStyleProperties(ref WordprocessingDocument doc, string style_name, List<string> ele_list, List<string> black_list)
        {
            // An unknown style name returns an empty object. Only direct children of the body are
            // scanned, so paragraphs in tables are not included.
            JObject props = new JObject();
            Style style = Common.GetStyleByName(ref doc, style_name);
            if (style != null)
            {
                string style_id = style.StyleId.ToString();
                IEnumerable<Paragraph> paras;
                // "Normal" is treated specially by name. It selects paragraphs that have no pStyle
                // and have non-whitespace text, rather than comparing style ids. Any other style
                // selects paragraphs whose pStyle equals the style's id and whose run text is not
                // the empty string, so whitespace-only paragraphs are kept there.
                if (style_name == "Normal")
                {
                    paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => !String.IsNullOrWhiteSpace(Common.ParagraphRunText(p)) && (p.ParagraphProperties == null || (p.ParagraphProperties != null && p.ParagraphProperties.ParagraphStyleId == null)));
                }
                else
                {
                    paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => Common.ParagraphRunText(p) != "" && p.ParagraphProperties != null && p.ParagraphProperties.ParagraphStyleId != null && p.ParagraphProperties.ParagraphStyleId.Val.ToString() == style_id);
                }
                foreach (var para in paras)
                {
                    string text = Common.ParagraphRunText(para);
                    // The black list is checked against the full paragraph text before truncation,
                    // and only exact matches are skipped.
                    if (black_list != null&&black_list.Contains(text))
                    {
                        continue;
                    }
                    // Text longer than 16 characters is cut to its first 16 plus "...", so two
                    // paragraphs that differ only after the sixteenth character share a key and
                    // fall into the suffix handling below.
                    text = text.Length>16 ? (text.Substring(0, 16) + "...") : text;
                    JObject p_props = new JObject();
                    Common.GetParagraphStyleProperties(ref doc, para, ele_list, ref p_props);
                    // Duplicate keys get a suffix numbered from 2, because i starts at 1 and is
                    // pre-incremented before the first probe. Three paragraphs all reading "摘要"
                    // become "摘要", "摘要(第2段)" and "摘要(第3段)". The number counts repeats of the same
                    // key, not the paragraph's position in the body.
                    if (props[text]!= null)
                    {
                        int i = 1;
                        while (props[string.Format("{0}(第{1}段)", text, ++i)] != null) ;
                        props.Add(string.Format("{0}(第{1}段)", text, i), p_props);
                    }
                    else
                    {
                        props.Add(text, p_props);
                    }
                    
                }
            }
            return props;
        }

        /// <summary>
        /// 获取指定段落的文本
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key"></param>
        /// <param name="para_index"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static JObject GetParagraphText(ref WordprocessingDocument doc, string para_key, int para_index, Common.MatchMode mode = Common.MatchMode.Text)
        {
            // Uses the paragraph's full InnerText, including the text of nested elements such as
            // hyperlinks; when no paragraph is found, the object has no "text" key.
            JObject jobj = new JObject();
            Paragraph para = Common.GetParagraph(ref doc, para_key, para_index, mode);
            if (para != null)
            {
                jobj.Add("text", para.InnerText);
            }
            return jobj;
        }

        /// <summary>
        /// 获取节属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key"></param>
        /// <param name="para_index"></param>
        /// <param name="ele_list"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static JObject GetSectionProperties(ref WordprocessingDocument doc, string para_key, int para_index, List<string> ele_list, Common.MatchMode mode = Common.MatchMode.Text)
        {
            // Finding the section from a paragraph key and index is left to
            // Common.GetSectionProperties; this method only turns the found sectPr into the
            // requested attributes, or returns an empty object.
            JObject jobj = new JObject();
            SectionProperties secpros = Common.GetSectionProperties(ref doc, para_key, para_index, mode);
            if (secpros != null)
            {
                Common.GetChildAttributes(secpros, ele_list, ref jobj);
            }
            return jobj;
        }

        /// <summary>
        /// 获取节属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sectPr_index"></param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetSectionProperties(ref WordprocessingDocument doc, int sectPr_index, List<string> ele_list)
        {
            // Works like the overload above, but the sectPr is chosen by sectPr_index alone.
            JObject jobj = new JObject();
            SectionProperties secpros = Common.GetSectionProperties(ref doc, sectPr_index);
            if (secpros != null)
            {
                Common.GetChildAttributes(secpros, ele_list, ref jobj);
            }
            return jobj;
        }

        /// <summary>
        /// 获取指定表格属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tbl_index"></param>
        /// <param name="ele_list"></param>
        /// <param name="ignore_style_numbering"></param>
        /// <returns></returns>
        public static JObject GetTableProperties(ref WordprocessingDocument doc, int tbl_index, List<string> ele_list, bool ignore_style_numbering = true, bool fromTblPr = false, bool scanAll = false)
        {
            // isExists is written only when the table is found, so a missing table yields an empty
            // object and callers can tell the two cases apart by that key.
            JObject props = new JObject();
            Table table = Common.GetTable(ref doc, tbl_index, scanAll);
            if (table != null)
            {
                props.Add("isExists", true);
                if (table.Elements<TableProperties>().Any())
                {
                    // Only the first tblPr is read. Style properties are gathered before the
                    // table's own tblPr attributes, so direct formatting reaches props after the
                    // style's values.
                    TableProperties tblProps = table.Elements<TableProperties>().First();
                    // fromTblPr reads the table's own tblPr only, without the table style's values.
                    if (tblProps.TableStyle!=null && !fromTblPr)
                    {
                        // ignore_style_numbering is passed on to Common.GetStyleProperties; a
                        // style id that is not found is skipped without error.
                        string style_id = tblProps.TableStyle.Val.ToString();
                        Style style = Common.GetStyleById(ref doc, style_id);
                        if (style != null)
                        {
                            Common.GetStyleProperties(ref doc, style, ele_list, ref props, ignore_style_numbering);
                        }
                    }
                    Common.GetChildAttributes(tblProps, ele_list, ref props);
                }
                // ele_list also carries these computed keys. They are written with the indexer, so
                // they replace any same-named value gathered above.
                if (ele_list.Contains("row_count"))
                {
                    props["row_count"] = table.Elements<TableRow>().Count();
                }
                if (ele_list.Contains("column_count"))
                {
                    // Counts the tc elements in each row and keeps the largest, so a cell spanning
                    // several grid columns counts once. Rows with 3, 5 and 4 cells give 5.
                    int maxcol = 0;
                    foreach (var row in table.Elements<TableRow>())
                    {
                        maxcol = Math.Max(maxcol, row.Elements<TableCell>().Count());
                    }
                    props["column_count"] = maxcol;
                }

                if (ele_list.Contains("tag_row_count"))
                {
                    // Integer division rounds odd counts up: 5 rows give 3, and 4 rows give 2.
                    props["tag_row_count"] = (table.Elements<TableRow>().Count()+1) / 2;
                }

                if (ele_list.Contains("tag_column_count"))
                {
                    int maxcol = 0;
                    foreach (var row in table.Elements<TableRow>())
                    {
                        maxcol = Math.Max(maxcol, row.Elements<TableCell>().Count());
                    }
                    // Applies the same rounding to the widest row: 5 cells give 3.
                    props["tag_column_count"] = (maxcol + 1) / 2;
                }

                if (ele_list.Contains("tag_h_span"))
                {
                    // Sums the tcW_w values of cells 1 and 2 in row 1 as doubles via
                    // Common.String2Double. These lookups go through the table at tbl_index
                    // without passing scanAll.
                    props["tag_h_span"] = Common.String2Double(GetTableCellProperties(ref doc, tbl_index, 1, 1, new List<string> { "tcW_w" }).GetValue("tcW_w").ToString()) + Common.String2Double(GetTableCellProperties(ref doc, tbl_index, 1, 2, new List<string> { "tcW_w" }).GetValue("tcW_w").ToString());
                }

                if (ele_list.Contains("tag_v_span"))
                {
                    // Sums the trHeight_val values of rows 1 and 2 in the same way.
                    props["tag_v_span"] = Common.String2Double(GetTableRowProperties(ref doc, tbl_index, 1, new List<string> { "trHeight_val" }).GetValue("trHeight_val").ToString()) + Common.String2Double(GetTableRowProperties(ref doc, tbl_index, 2, new List<string> { "trHeight_val" }).GetValue("trHeight_val").ToString());
                }
            }
            return props;
        }

        /// <summary>
        /// 获取指定表格行属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tbl_index"></param>
        /// <param name="tr_index"></param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetTableRowProperties(ref WordprocessingDocument doc, int tbl_index, int tr_index, List<string> ele_list)
        {
            JObject props = new JObject();
            // Returns an empty object for a row that Common.GetTableRow cannot find and for a row
            // without trPr.
            TableRow tr = Common.GetTableRow(ref doc, tbl_index, tr_index);
            if (tr != null && tr.TableRowProperties != null)
            {
                Common.GetChildAttributes(tr.TableRowProperties, ele_list, ref props);
            }

            return props;
        }

        /// <summary>
        /// 获取指定表格行属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tbl_index"></param>
        /// <param name="tbl_rows"></param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetTableRowProperties(ref WordprocessingDocument doc, int tbl_index, List<int> tbl_rows, List<string> ele_list)
        {
            JObject props = new JObject();
            // Results are keyed by the row number as text; listing the same row twice makes
            // JObject.Add throw ArgumentException for the repeated key.
            foreach (var tbl_row in tbl_rows)
            {
                props.Add(tbl_row.ToString(), GetTableRowProperties(ref doc, tbl_index, tbl_row, ele_list));
            }

            return props;
        }

        /// <summary>
        /// 获取指定表格格子属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tbl_index"></param>
        /// <param name="tr_index"></param>
        /// <param name="tc_index"></param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetTableCellProperties(ref WordprocessingDocument doc, int tbl_index, int tr_index, int tc_index, List<string> ele_list)
        {
            JObject props = new JObject();
            // Only cells with a tcPr report anything. The paragraph part of the result comes from
            // the first pPr found anywhere inside the cell, which may belong to a nested table,
            // and it is added after the cell's own attributes.
            TableCell tc = Common.GetTableCell(ref doc, tbl_index, tr_index, tc_index);
            if (tc != null && tc.TableCellProperties != null)
            {
                Common.GetChildAttributes(tc.TableCellProperties, ele_list, ref props);
                if (tc.Descendants<ParagraphProperties>().Any())
                {
                    Common.GetChildAttributes(tc.Descendants<ParagraphProperties>().First(), ele_list, ref props);
                }
            }
            return props;
        }

        /// <summary>
        /// 根据索引获取表格格子属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tbl_index"></param>
        /// <param name="from_row"></param>
        /// <param name="from_column"></param>
        /// <param name="to_row"></param>
        /// <param name="to_column"></param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetTableCellsProperties(ref WordprocessingDocument doc, int tbl_index, int from_row, int from_column, int to_row, int to_column, List<string> ele_list)
        {
            JObject jobj = new JObject();
            // Both bounds are inclusive and the walk is row-major: rows 1..2 with columns 1..3
            // give six keys, from "1行1列" to "2行3列". Cells that do not exist still get a key with
            // an empty object, and if a from bound exceeds its to bound the result is empty.
            for (int tr_index = from_row; tr_index <= to_row; tr_index++)
            {
                for (int tc_index = from_column; tc_index <= to_column; tc_index++)
                {
                    jobj.Add(string.Format("{0}行{1}列", tr_index, tc_index), GetTableCellProperties(ref doc, tbl_index, tr_index, tc_index, ele_list));
                }
            }
            return jobj;
        }

        /// <summary>
        /// 根据索引组获取表格格子属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tbl_index"></param>
        /// <param name="cells">第一个数为行号，第二个数为列号</param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetTableCellsProperties(ref WordprocessingDocument doc, int tbl_index, Dictionary<int, int> cells, List<string> ele_list)
        {
            JObject jobj = new JObject();
            // Dictionary keys are row numbers, so each row can appear only once and contributes a
            // single column per call.
            foreach (var cell in cells)
            {
                jobj.Add(string.Format("{0}行{1}列", cell.Key, cell.Value), GetTableCellProperties(ref doc, tbl_index, cell.Key, cell.Value, ele_list));
            }
            return jobj;
        }

        /// <summary>
        /// 根据引用获取表格格子属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tbl_index"></param>
        /// <param name="ele_list"></param>
        /// <param name="cellRefs">表格格子引用,如Excel列名</param>
        /// <returns></returns>
        public static JObject GetTableCellsProperties(ref WordprocessingDocument doc, int tbl_index, List<string> ele_list, params string[] cellRefs)
        {
            JObject jobj = new JObject();
            foreach (var cellref in cellRefs)
            {
                // Common.GetCellReference expands each reference string into row/column pairs; if
                // two references yield the same cell, JObject.Add throws on the duplicate key.
                var cells = Common.GetCellReference(cellref);
                foreach (var cell in cells)
                {
                    jobj.Add(string.Format("{0}行{1}列", cell.Row, cell.Column), GetTableCellProperties(ref doc, tbl_index, cell.Row, cell.Column, ele_list));
                }
            }
            return jobj;
        }

        /// <summary>
        /// 根据引用获取表格格子中段落属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tbl_index"></param>
        /// <param name="ele_list"></param>
        /// <param name="cellRefs">表格格子引用,如Excel列名</param>
        /// <returns></returns>
        public static JObject GetTableCellsParagraphProperties(ref WordprocessingDocument doc, int tbl_index, List<string> ele_list, params string[] cellRefs)
        {
            JObject jobj = new JObject();
            foreach (var cellref in cellRefs)
            {
                // Uses the same expansion as above; the paragraph read is always the first
                // paragraph of each cell.
                var cells = Common.GetCellReference(cellref);
                foreach (var cell in cells)
                {
                    jobj.Add(string.Format("{0}行{1}列", cell.Row, cell.Column), GetTableCellParagraphProperties(ref doc, tbl_index, cell.Row, cell.Column, ele_list));
                }
            }
            return jobj;
        }

        /// <summary>
        /// 获取表格格子中指定段落属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tbl_index"></param>
        /// <param name="tr_index"></param>
        /// <param name="tc_index"></param>
        /// <param name="ele_list"></param>
        /// <param name="para_index"></param>
        /// <returns></returns>
        public static JObject GetTableCellParagraphProperties(ref WordprocessingDocument doc, int tbl_index, int tr_index, int tc_index, List<string> ele_list, int para_index = 1)
        {
            // para_index is 1-based over the cell's direct child paragraphs. A cell with fewer
            // paragraphs gives an empty object, while a para_index of 0 or below passes the count
            // check and ElementAt then throws ArgumentOutOfRangeException.
            JObject props = new JObject();
            TableCell tc = Common.GetTableCell(ref doc, tbl_index, tr_index, tc_index);
            if (tc != null)
            {
                var paras = tc.Elements<Paragraph>();
                if (paras.Count() < para_index)
                {
                    return props;
                }
                Paragraph para = paras.ElementAt(para_index - 1);
                Common.GetParagraphStyleProperties(ref doc, para, ele_list, ref props);
            }
            return props;
        }

        /// <summary>
        /// 获取表格格子范围中指定段落属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tbl_index"></param>
        /// <param name="from_row"></param>
        /// <param name="from_column"></param>
        /// <param name="to_row"></param>
        /// <param name="to_column"></param>
        /// <param name="ele_list"></param>
        /// <param name="para_index"></param>
        /// <returns></returns>
        public static JObject GetTableCellsParagraphProperties(ref WordprocessingDocument doc, int tbl_index, int from_row, int from_column, int to_row, int to_column, List<string> ele_list, int para_index = 1)
        {
            // Walks an inclusive row-major range like GetTableCellsProperties and reads the same
            // para_index in every cell.
            JObject jobj = new JObject();
            for (int tr_index = from_row; tr_index <= to_row; tr_index++)
            {
                for (int tc_index = from_column; tc_index <= to_column; tc_index++)
                {
                    jobj.Add(string.Format("{0}行{1}列", tr_index, tc_index), GetTableCellParagraphProperties(ref doc, tbl_index, tr_index, tc_index, ele_list, para_index));
                }
            }
            return jobj;
        }

        public static JObject GetTableCellsParagraphProperties(ref WordprocessingDocument doc, int tbl_index, Dictionary<int, int> cells, List<string> ele_list, int para_index = 1)
        {
            // Dictionary form of the range overload: each row number maps to one column, and the
            // same para_index is read in each listed cell.
            JObject jobj = new JObject();
            foreach (var cell in cells)
            {
                jobj.Add(string.Format("{0}行{1}列", cell.Key, cell.Value), GetTableCellParagraphProperties(ref doc, tbl_index, cell.Key, cell.Value, ele_list, para_index));
            }
            return jobj;
        }

        /// <summary>
        /// 获取表格格子范围中文本
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tbl_index"></param>
        /// <param name="from_row"></param>
        /// <param name="from_column"></param>
        /// <param name="to_row"></param>
        /// <param name="to_column"></param>
        /// <returns></returns>
        public static JObject GetTableCellText(ref WordprocessingDocument doc, int tbl_index, int from_row, int from_column, int to_row, int to_column)
        {
            JObject txts = new JObject();
            // The table is looked up once only to confirm it exists, and each cell is resolved
            // again through Common.GetTableCell. Unlike the property overloads, cells that are not
            // found get no key at all, and the text is trimmed.
            Table table = Common.GetTable(ref doc, tbl_index);
            if (table != null)
            {
                for (int tr_index = from_row; tr_index <= to_row; tr_index++)
                {
                    for (int tc_index = from_column; tc_index <= to_column; tc_index++)
                    {
                        TableCell tc = Common.GetTableCell(ref doc, tbl_index, tr_index, tc_index);
                        if (tc != null)
                        {
                            txts.Add(string.Format("{0}行{1}列", tr_index, tc_index), tc.InnerText.Trim());
                        }
                    }
                }
            }
            return txts;
        }

        /// <summary>
        /// 获取表格所有格子中文本
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tbl_index"></param>
        /// <returns></returns>
        public static JObject GetAllTableCellText(ref WordprocessingDocument doc, int tbl_index)
        {
            JObject txts = new JObject();
            Table table = Common.GetTable(ref doc, tbl_index);
            if (table != null)
            {
                // The counters are 1-based and reset for each row, so a row with fewer cells
                // yields fewer keys. The text is read from the cell that Common.GetTableCell
                // returns for the counters, not from the enumerated tc.
                int tr_index = 0;
                foreach (var tr in table.Elements<TableRow>())
                {
                    tr_index++;
                    int tc_index = 0;
                    foreach (var tc in tr.Elements<TableCell>())
                    {
                        tc_index++;
                        txts.Add(string.Format("{0}行{1}列", tr_index, tc_index), Common.GetTableCell(ref doc, tbl_index, tr_index, tc_index).InnerText.Trim());
                    }
                }
            }
            return txts;
        }
    }
}
