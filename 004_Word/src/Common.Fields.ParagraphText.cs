/*
 * Reads plain text, Word field instructions and field results out of OpenXML paragraphs and run
 * lists, and also offers footer and chart lookups and small string-to-number helpers. The field
 * readers walk elements in document order and use flags to track complex fields. A fldChar "begin"
 * starts the instruction part, "separate" switches to the displayed result, and "end" closes the
 * field. GetParagraphComplexFields builds a list of JObjects with "field_codes" and
 * "field_result". The accessors that pick fields by index, by result, first, last or all are thin
 * filters over that list. GetRunsComplexFields and GetRunsText apply simpler versions of the same
 * scan to a run list the caller supplies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;
using Chart = DocumentFormat.OpenXml.Drawing.Charts.Chart;
using ChartReference = DocumentFormat.OpenXml.Drawing.Charts.ChartReference;



namespace Word
{
    public partial class Common
    {
        /// <summary>
        /// Looks up the paragraph with GetParagraph in MatchMode.Text, then collects section
        /// properties from the start of the body up to the break that closes that paragraph's
        /// section. The list is reversed, so the paragraph's own section is tried first and earlier
        /// sections after it. This matches the rule that a section without its own footer reference
        /// inherits one from the section before it. Returns null if the paragraph is not found or
        /// no section has a reference of the wanted type.
        /// </summary>
        public static Footer GetFooter(ref WordprocessingDocument doc, string para_key, int para_index = 1, string type = "default")
        {
            List<SectionProperties> sps = new List<SectionProperties>();
            var paras = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>();
            var select_para = GetParagraph(ref doc, para_key, para_index, MatchMode.Text);
            if (select_para != null)
            {
                bool is_get_header = false;
                bool is_break = false;
                // Collects every section break up to and including the first one at or after the
                // selected paragraph. A break inside the selected paragraph itself also ends the
                // search.
                foreach (Paragraph p in paras)
                {
                    // A paragraph carrying sectPr ends a section, so every break before the
                    // selected paragraph is kept as a candidate. The first break at or after it is
                    // the selected paragraph's own section, and the search stops there.
                    if (p.Descendants<SectionProperties>().Any())
                    {
                        sps.Add(p.Descendants<SectionProperties>().First());
                        if (is_get_header || p == select_para)
                        {
                            is_break = true;
                            break;
                        }
                    }
                    if (p == select_para)
                    {
                        is_get_header = true;
                    }
                }
                // No break was found at or after the selected paragraph, so it lies in the final
                // section. That section's sectPr is a body child placed after the paragraphs, so
                // it is looked for among the paragraph's following siblings. A paragraph nested in
                // a table has no such sibling, and nothing is added.
                if (!is_break)
                {
                    // select_para为最后一个段落
                    var sp = select_para.NextSibling<SectionProperties>();
                    if (sp != null)
                    {
                        sps.Add(sp);
                    }
                }
            }

            sps.Reverse();
            foreach (SectionProperties sp in sps)
            {
                var footer_refs = sp.Elements<FooterReference>();
                // A "first" footer only applies when the section has a TitlePage element. Without
                // one, the request is downgraded to "default". Because type is reassigned, later
                // (earlier-in-document) sections are also searched for "default".
                if ("first" == type)
                {
                    if (!sp.Elements<TitlePage>().Any())
                    {
                        type = "default";
                    }
                }

                foreach (FooterReference fr in footer_refs)
                {
                    if (fr.Type == type)
                    {
                        FooterPart fp = (FooterPart)doc.MainDocumentPart.GetPartById(fr.Id);
                        if ("first" == type)
                        {
                            if (sp.Elements<TitlePage>().Any())
                            {
                                return fp.Footer;
                            }
                            else
                            {
                                type = "default";
                            }
                        }
                        else
                        {
                            return fp.Footer;
                        }
                    }
                }
            }
            return null;

        }


        /// <summary>
        /// Concatenates field instruction text from the paragraph. A fldSimple contributes its
        /// Instruction attribute. For complex fields, a "begin" or "end" fldChar turns collection
        /// on and "separate" turns it off. A run whose text mentions PAGEREF, STYLEREF, REF or LINK
        /// is reduced to just that keyword, so for example " REF _Ref12 \h " adds only "REF".
        /// Double quotes are removed from the accumulated string after each run.
        /// </summary>
        public static string GetParagraphFieldCodes(Paragraph p)
        {
            string field_codes = "";
            bool use = false;
            foreach (OpenXmlElement el in p.Descendants())
            {
                if (el.LocalName.Equals("fldSimple"))
                {
                    var run = (SimpleField)el;
                    if (run.Instruction != null)
                    {
                        field_codes += run.Instruction;
                    }
                }
                // Matching on the full type name as well as the local name "r" keeps out other
                // elements named "r" that are not wordprocessing runs, such as math runs, so the
                // cast below cannot fail.
                if (el.LocalName.Equals("r") && el.GetType().FullName.Equals("DocumentFormat.OpenXml.Wordprocessing.Run"))
                {
                    var run = (Run)el;

                    if (run.Elements<FieldChar>().Any())
                    {
                        if (run.Elements<FieldChar>().First().FieldCharType != null)
                        {
                            var field_char_typt = run.Elements<FieldChar>().First().FieldCharType.ToString();
                            if (field_char_typt.Equals("begin") || field_char_typt.Equals("end"))
                            {
                                use = true;
                                continue;
                            }

                            else if (field_char_typt.Equals("separate"))
                            {
                                use = false;
                                continue;
                            }
                        }

                    }

                    if (use)
                    {
                        // PAGEREF and STYLEREF are checked before REF because both contain "REF"
                        // and would otherwise be reported as plain REF.
                        if (run.InnerText.Contains("PAGEREF"))
                        {
                            field_codes += "PAGEREF";

                        }
                        else if (run.InnerText.Contains("STYLEREF"))
                        {
                            field_codes += "STYLEREF";

                        }
                        else if (run.InnerText.Contains("REF"))
                        {
                            field_codes += "REF";

                        }
                        else if (run.InnerText.Contains("LINK"))
                        {
                            field_codes += "LINK";

                        }
                        else
                        {
                            field_codes += run.InnerText;
                        }

                    }


                    field_codes = field_codes.Replace("\"", "");
                }
            }

            return field_codes;
        }

        /// <summary>
        /// Returns -1 for text ending in ".", such as "3.", and 0 for text double.Parse rejects,
        /// such as "abc". Otherwise it returns the parsed value, so "2.5" gives 2.5, parsed with
        /// the current culture. Only FormatException is caught, and a null s throws at EndsWith.
        /// </summary>
        public static double String2Double(string s)
        {
            double r = 0;
            try
            {
                if (s.EndsWith("."))
                {
                    return -1; // 返回 -1 
                }
                r = double.Parse(s);
            }
            catch (FormatException)
            {
                r = 0;
            }

            return r;
        }

        /// <summary>
        /// Returns 0 for text int.Parse cannot read. Because only FormatException is caught, a
        /// value outside the int range, such as "99999999999", throws OverflowException to the
        /// caller.
        /// </summary>
        public static int String2Int(string s)
        {
            int r = 0;
            try
            {
                r = int.Parse(s);
            }
            catch (FormatException)
            {
                r = 0;
            }

            return r;
        }
        /// <summary>
        /// Rejects any string with an ASCII letter, including forms double.Parse itself would
        /// accept, such as "1e5" or "NaN". It also rejects a trailing dot, the same case
        /// String2Double maps to -1. Every exception is caught, so null also yields false.
        /// </summary>
        public static bool IsDouble(string s)
        {
            try
            {
                // 如果包含字母，则认为出错，返回 false
                if (Regex.IsMatch(s, @"[a-zA-Z]"))
                {
                    return false;
                }

                if (s.EndsWith("."))
                {
                    return false;
                }

                //尝试转换为 double 类型
                double.Parse(s);
                return true; // 如果成功，返回 true
            }
            catch (Exception)
            {
                return false; // 如果失败，返回 false
            }
        }

        /// <summary>
        /// Resolves a relationship id of the main document part to its ChartPart and returns the
        /// first c:chart element of its chartSpace. Returns null when the chart space is missing or
        /// holds no chart.
        /// </summary>
        public static Chart GetChart(ref WordprocessingDocument doc, string id)
        {
            var chartPart = (ChartPart)doc.MainDocumentPart.GetPartById(id);
            var chartSpace = chartPart.ChartSpace;
            if (chartSpace != null && chartSpace.Elements<Chart>().Any())
            {
                return chartSpace.Elements<Chart>().First();
            }

            return null;
        }

        /// <summary>
        /// Takes the drawing that GetDrawing selects for this label and index, reads its first
        /// chart reference, and resolves that reference through the id overload. Returns null if
        /// any step finds nothing.
        /// </summary>
        public static Chart GetChart(ref WordprocessingDocument doc, int chart_index)
        {
            var d = GetDrawing(ref doc, "图表", chart_index);
            if (d != null)
            {
                var c = d.Descendants<ChartReference>().FirstOrDefault();
                if (c != null)
                {

                    if (c.Id != null)
                    {
                        return GetChart(ref doc, c.Id.ToString());
                    }

                }
            }

            return null;
        }

        /// <summary>
        /// Splits each top-level field into its instruction and its result. field_charts_count is
        /// the nesting depth inside instruction parts, field_sep says whether the scan is in a
        /// result part, and sub_begin counts fields opened inside a result so their ends do not
        /// close the outer field. Example: begin, " REF a ", begin, " SEQ x ", separate, "1", end,
        /// separate, "Fig 1", end gives field_codes "{ REF a { SEQ x }}" and field_result "1Fig 1".
        /// Returns an empty list for a null paragraph.
        /// </summary>
        public static List<JObject> GetParagraphComplexFields(Paragraph p)
        {
            var ret = new List<JObject>();
            if (p == null)
            {
                return ret;
            }
            bool use = false;
            bool field_sep = false;

            // 记录 field chart 合并过程中的begin和end数量
            int field_charts_count = 0;
            int sub_begin = 0;

            string field_codes = "";
            string field_result = "";

            foreach (OpenXmlElement el in p.Descendants())
            {
                if (el.LocalName == "fldSimple")
                {
                    var run = (SimpleField)el;
                    // A simple field outside any complex field becomes an entry of its own. Inside
                    // one, its instruction is wrapped in braces and joined into the outer field's
                    // codes, and its text into the outer result.
                    if (field_charts_count == 0)
                    {
                        JObject jo = new JObject();
                        jo.Add("field_codes", "{" + run.Instruction.ToString().Replace(" \\* MERGEFORMAT", "") + "}");
                        jo.Add("field_result", run.InnerText);
                        ret.Add(jo);
                    }
                    else
                    {
                        field_codes = field_codes + "{" + run.Instruction.ToString().Replace(" \\* MERGEFORMAT", "") + "}";
                        field_result = field_result + run.InnerText;
                    }
                }
                else if (el.LocalName == "r" && el.GetType().FullName.Equals("DocumentFormat.OpenXml.Wordprocessing.Run"))
                {
                    var run = (Run)el;
                    // Runs inside a fldSimple are skipped because the SimpleField's InnerText has
                    // already contributed their text.
                    if (run.Ancestors<SimpleField>().Any())
                    {
                        continue;
                    }

                    if (run.Elements<FieldChar>().Any())
                    {
                        if (run.Elements<FieldChar>().First().FieldCharType != null)
                        {


                            var field_char_typt = run.Elements<FieldChar>().First().FieldCharType.ToString();
                            if (field_char_typt == "begin")
                            {
                                // A begin inside a result part does not deepen the code nesting.
                                // It only raises sub_begin and falls through, so the run's own
                                // text, if any, still lands in the result.
                                if (!field_sep)
                                {
                                    field_charts_count++;
                                    field_codes += "{";
                                    use = true;
                                    continue;
                                }
                                else
                                {
                                    // 镶嵌在result内部的field
                                    sub_begin++;
                                }

                            }

                            else if (field_char_typt == "separate")
                            {



                                // Every separate, nested or not, puts the scan into result mode.
                                // Text of a field nested inside a result therefore joins the outer
                                // result.
                                field_sep = true; // 当前已经进入field result状态.
                                continue;

                            }
                            else if (field_char_typt == "end")
                            {
                                if (sub_begin == 0)
                                {
                                    // 这个end不是用来结束镶嵌的field的。
                                    field_codes += "}";
                                    // Decrements the depth and tests it in one step. Only when the
                                    // outermost field closes is the entry emitted and both buffers
                                    // cleared.
                                    if ((field_charts_count = field_charts_count - 1) == 0)
                                    {
                                        field_codes = field_codes.Replace(" \\* MERGEFORMAT", "");
                                        JObject jo = new JObject();
                                        jo.Add("field_codes", field_codes);
                                        jo.Add("field_result", field_result);
                                        ret.Add(jo);
                                        use = false;
                                        // reset field codes
                                        field_codes = "";
                                        field_result = "";
                                    }

                                    // After an inner field in the instruction part ends, the
                                    // following text belongs to the outer instruction again, so
                                    // result mode is left.
                                    field_sep = false; // 这个是如果有多个link的话，result部分已经结束了。
                                    continue;
                                }
                                else
                                {
                                    // 这个end是来结束镶嵌的field的。
                                    sub_begin--;
                                }

                            }


                        }

                    }

                    if (use && !field_sep)
                    {
                        if (run.InnerText.Contains("LINK Word.Document"))
                        {
                            field_codes += RemoveDrive(run.InnerText);
                        }
                        else
                        {
                            field_codes += run.InnerText;
                        }
                    }



                    // The non-short-circuit & gives the same result as && here because both
                    // operands are plain bools.
                    if (use & field_sep)
                    {

                        field_result += run.InnerText;
                    }

                }
            }


            return ret;
        }




        /// <summary>
        /// Runs the same field scan as GetParagraphComplexFields but returns one string. Text
        /// outside fields is kept in place, each top-level field is replaced by its brace-wrapped
        /// instruction, and field results are dropped. Example: "See ", then a REF field with
        /// result "Table 1", then "." gives "See { REF x }." and, unless keep_blanks is set,
        /// "See{REFx}." after spaces and quotes are removed.
        /// </summary>
        public static string GetParagraphTextWithFieldCodes(Paragraph p, bool keep_blanks = false)
        {
            string ret = "";
            bool use = false;
            bool field_sep = false;

            // 记录 field chart 合并过程中的begin和end数量
            int field_charts_count = 0;
            int sub_begin = 0;

            string field_codes = "";
            foreach (OpenXmlElement el in p.Descendants())
            {
                if (el.LocalName == "fldSimple")
                {
                    var run = (SimpleField)el;
                    // A simple field at top level goes straight into the output. Inside a complex
                    // field, it becomes part of that field's brace-wrapped codes.
                    if (field_charts_count == 0)
                    {
                        ret = ret + "{" + run.Instruction.ToString().Replace(" \\* MERGEFORMAT", "") + "}";
                    }
                    else
                    {
                        field_codes = field_codes + "{" + run.Instruction.ToString().Replace(" \\* MERGEFORMAT", "") + "}";

                    }
                }
                else if (el.LocalName == "r" && el.GetType().FullName.Equals("DocumentFormat.OpenXml.Wordprocessing.Run"))
                {
                    var run = (Run)el;
                    if (run.Ancestors<SimpleField>().Any())
                    {
                        continue;
                    }

                    if (run.Elements<FieldChar>().Any())
                    {
                        if (run.Elements<FieldChar>().First().FieldCharType != null)
                        {


                            var field_char_typt = run.Elements<FieldChar>().First().FieldCharType.ToString();
                            if (field_char_typt == "begin")
                            {
                                if (!field_sep)
                                {
                                    field_charts_count++;
                                    field_codes += "{";
                                    use = true;
                                    continue;
                                }
                                else
                                {
                                    // 镶嵌在result内部的field
                                    sub_begin++;
                                }

                            }

                            else if (field_char_typt == "separate")
                            {



                                field_sep = true; // 当前已经进入field result状态.
                                continue;

                            }
                            else if (field_char_typt == "end")
                            {
                                if (sub_begin == 0)
                                {
                                    // 这个end不是用来结束镶嵌的field的。
                                    field_codes += "}";
                                    // When the outermost field closes, its collected codes, with
                                    // the MERGEFORMAT switch removed, are appended at the field's
                                    // position in the output.
                                    if ((field_charts_count = field_charts_count - 1) == 0)
                                    {
                                        field_codes = field_codes.Replace(" \\* MERGEFORMAT", "");
                                        ret += field_codes;
                                        use = false;
                                        // reset field codes
                                        field_codes = "";
                                    }

                                    field_sep = false; // 这个是如果有多个link的话，result部分已经结束了。
                                    continue;
                                }
                                else
                                {
                                    // 这个end是来结束镶嵌的field的。
                                    sub_begin--;
                                }

                            }


                        }

                    }

                    if (use && !field_sep)
                    {
                        if (run.InnerText.Contains("LINK Word.Document"))
                        {
                            field_codes += RemoveDrive(run.InnerText);
                        }
                        else
                        {
                            field_codes += run.InnerText;
                        }
                    }



                    // use stays true from the outer begin to the outer end, so result text,
                    // including text of fields nested in the result, never reaches the output.
                    if (!use)
                    {
                        ret += run.InnerText;
                    }




                }
            }
            // Removing spaces and double quotes by default makes the output independent of spacing
            // and quoting inside instructions. keep_blanks returns the text unchanged.
            if (!keep_blanks)
            {
                return ret.Replace(" ", "").Replace("\"", "");
            }
            else
            {
                return ret;
            }

        }

        /// <summary>
        /// Applies the field scan to a run list the caller supplies and emits one JObject per
        /// outermost field. There is no sub_begin here. Every begin raises the depth, appends "{"
        /// and returns to instruction mode, even inside a result, and runs within simple fields are
        /// not treated specially. Instruction runs that mention PAGEREF are reduced to that
        /// keyword.
        /// </summary>
        public static List<JObject> GetRunsComplexFields(List<Run> runs)
        {
            var ret = new List<JObject>();

            // 记录 field chart 合并过程中的begin和end数量
            bool use = false;
            bool field_sep = false;
            int field_charts_count = 0;

            string field_codes = "";
            string field_result = "";

            foreach (Run r in runs)
            {

                if (r.Elements<FieldChar>().Any())
                {
                    if (r.Elements<FieldChar>().First().FieldCharType != null)
                    {
                        var field_char_typt = r.Elements<FieldChar>().First().FieldCharType.ToString();
                        if (field_char_typt == "begin")
                        {

                            field_charts_count++;

                            field_codes += "{";
                            use = true;
                            field_sep = false;
                            continue;
                        }

                        else if (field_char_typt == "separate")
                        {
                            field_sep = true; // 当前已经进入field result状态.
                            continue;
                        }
                        else if (field_char_typt == "end")
                        {
                            field_codes += "}";
                            // The depth is decremented and tested together, so the entry is
                            // emitted only when the count returns to zero. For example, two nested
                            // begins need two ends.
                            if ((field_charts_count = field_charts_count - 1) == 0)
                            {
                                field_codes = field_codes.Replace(" \\* MERGEFORMAT", "");
                                // 可以直接输出
                                JObject jo = new JObject();
                                jo.Add("field_codes", field_codes);
                                jo.Add("field_result", field_result);
                                ret.Add(jo);
                                use = false;
                                // reset field codes
                                field_codes = "";
                                field_result = "";
                            }

                            field_sep = false; // 这个是如果有多个link的话，result部分已经结束了。
                            continue;
                        }


                    }

                }
                if (use && !field_sep)
                {
                    if (r.InnerText.Contains("PAGEREF"))
                    {
                        field_codes += "PAGEREF";
                    }
                    else
                    {
                        field_codes += r.InnerText;
                    }
                }

                if (use & field_sep)
                {

                    field_result += r.InnerText;
                }
            }
            return ret;


        }

        /// <summary>
        /// Returns the paragraph's visible text outside fields. Everything from a begin to an end,
        /// instruction and result alike, is left out. Only one flag is kept, so the first end after
        /// a begin turns collection back on. Simple fields carry no fldChar, so their text is
        /// included.
        /// </summary>
        public static string GetParagraphText(Paragraph p)
        {
            bool use = false;
            string ret = "";
            foreach (Run run in p.Descendants<Run>())
            {
                if (run.Elements<FieldChar>().Any())
                {
                    if (run.Elements<FieldChar>().First().FieldCharType != null)
                    {
                        var field_char_typt = run.Elements<FieldChar>().First().FieldCharType.ToString();
                        if (field_char_typt == "begin")
                        {
                            use = true;
                            continue;
                        }

                        else if (field_char_typt == "end")
                        {
                            use = false;
                            continue;
                        }


                    }

                }
                if (!use)
                {
                    ret += run.InnerText;
                }
            }


            return ret;
        }

        /// <summary>
        /// Takes only the first w:t of each run. Instruction text is stored as instrText, which is
        /// not a Text element, so it is excluded while displayed field results are included. A run
        /// with several w:t elements loses all but the first.
        /// </summary>
        public static string GetParagraphRunText(Paragraph p)
        {
            string ret = "";
            foreach (Run r in p.Descendants<Run>())
            {
                if (r.Descendants<Text>().Count() > 0)
                {
                    ret += r.Descendants<Text>().First().Text;
                }
            }
            return ret; ;
        }

        /// <summary>
        /// Returns the codes of the first top-level field whose result equals field_result exactly,
        /// spaces included. Returns "" when none matches.
        /// </summary>
        public static string GetParagraphFieldCodes(Paragraph p, string field_result)
        {
            var fields = GetParagraphComplexFields(p);
            foreach (JObject jo in fields)
            {
                if (jo["field_codes"] != null && jo["field_result"] != null)
                {
                    if (jo["field_result"].ToString() == field_result)
                    {
                        return jo["field_codes"].ToString();
                    }
                }

            }

            return "";
        }

        /// <summary>
        /// field_index counts from 1. A negative index counts from the end, so with 3 fields, -1
        /// reads list position 2, the last field. If the negative index reaches past the start, for
        /// example -4 with 3 fields, the result is "". Double quotes are removed from the returned
        /// codes.
        /// </summary>
        public static string GetParagraphFieldCodes(Paragraph p, int field_index)
        {
            var fields = GetParagraphComplexFields(p);
            if (field_index < 0)
            {
                // 倒数
                if (fields.Count() + field_index < 0)
                {
                    return "";
                }
                else
                {
                    if (fields[fields.Count() + field_index] != null && fields[fields.Count() + field_index]["field_codes"] != null)
                    {
                        return fields[fields.Count() + field_index]["field_codes"].ToString().Replace("\"", "");
                    }
                }

            }
            if (fields.Count() < field_index)
            {
                return "";
            }
            if (fields[field_index - 1] != null && fields[field_index - 1]["field_codes"] != null)
            {
                return fields[field_index - 1]["field_codes"].ToString().Replace("\"", "");
            }

            return "";
        }

        /// <summary>
        /// Returns the result of the field at the 1-based field_index, with spaces kept. Returns ""
        /// when the index is beyond the count.
        /// </summary>
        public static string GetParagraphFieldResult(Paragraph p, int field_index)
        {
            var fields = GetParagraphComplexFields(p);

            if (fields.Count() < field_index)
            {
                return "";
            }
            if (fields[field_index - 1] != null && fields[field_index - 1]["field_result"] != null)
            {
                return fields[field_index - 1]["field_result"].ToString();
            }

            return "";
        }

        /// <summary>
        /// Joins the codes of all fields with spaces and double quotes removed. For example, "{ REF
        /// a \h }" becomes "{REFa\h}".
        /// </summary>
        public static string GetParagraphAllFieldCodes(Paragraph p)
        {

            string ret = "";
            var fields = GetParagraphComplexFields(p);
            foreach (var f in fields)
            {
                if (f["field_codes"] != null)
                {
                    ret += f["field_codes"].ToString().Replace(" ", "").Replace("\"", "");
                }
            }
            return ret;
        }

        /// <summary>
        /// Uses the JObject as a set keyed by codes with spaces removed. Duplicate codes collapse
        /// to one key, and quotes are kept, unlike GetParagraphAllFieldCodes.
        /// </summary>
        public static JObject GetParagraphFieldCodesList(Paragraph p) {
            JObject list = new JObject();
            var fields = GetParagraphComplexFields(p);
            foreach (var f in fields)
            {
                if (f["field_codes"] != null)
                {
                    list[f["field_codes"].ToString().Replace(" ", "")] = true;
                }
            }
            return list;
        }

        /// <summary>
        /// Joins every field's result with spaces removed, in document order.
        /// </summary>
        public static string GetParagraphAllFieldResult(Paragraph p) {
            string ret = "";

            var fields = GetParagraphComplexFields(p);
            foreach (var f in fields)
            {
                if (f["field_result"] != null)
                {
                    ret += f["field_result"].ToString().Replace(" ", "");
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the first field's result with spaces removed, or "" if the paragraph has no
        /// fields.
        /// </summary>
        public static string GetParagraphFirstFieldResult(Paragraph p) {
            string ret = "";

            var fields = GetParagraphComplexFields(p);
            var f = fields.FirstOrDefault();
            if (f != null)
            {
                if (f["field_result"] != null)
                {
                    ret += f["field_result"].ToString().Replace(" ", "");
                }
            }
                        
            return ret;
        }

        /// <summary>
        /// Returns the last field's result with spaces removed, or "" if the paragraph has no
        /// fields.
        /// </summary>
        public static string GetParagraphLastFieldResult(Paragraph p)
        {
            string ret = "";

            var fields = GetParagraphComplexFields(p);
            var f = fields.LastOrDefault();
            if (f != null)
            {
                if (f["field_result"] != null)
                {
                    ret += f["field_result"].ToString().Replace(" ", "");
                }
            }

            return ret;
        }


        /// <summary>
        /// Joins the codes of the fields found in the run list, without removing spaces or quotes.
        /// </summary>
        public static string GetRunsAllFieldCodes(List<Run> runs)
        {
            string ret = "";
            var fields = GetRunsComplexFields(runs);
            foreach (var f in fields)
            {
                if (f["field_codes"] != null)
                {
                    ret += f["field_codes"].ToString();
                }
            }
            return ret;
        }

        /// <summary>
        /// Joins the results of the fields found in the run list, without removing spaces.
        /// </summary>
        public static string GetRunsAllFieldResult(List<Run> runs)
        {
            string ret = "";
            var fields = GetRunsComplexFields(runs);
            foreach (var f in fields)
            {
                if (f["field_result"] != null)
                {
                    ret += f["field_result"].ToString();
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns the text of the runs outside fields. A single flag is set at begin and cleared
        /// at the next end, the same rule GetParagraphText applies to a paragraph.
        /// </summary>
        public static string GetRunsText(List<Run> runs)
        {
            bool use = false;
            string ret = "";
            foreach (Run r in runs)
            {

                if (r.Elements<FieldChar>().Any())
                {
                    if (r.Elements<FieldChar>().First().FieldCharType != null)
                    {
                        var field_char_typt = r.Elements<FieldChar>().First().FieldCharType.ToString();
                        if (field_char_typt == "begin")
                        {
                            use = true;
                            continue;
                        }

                        else if (field_char_typt == "end")
                        {
                            use = false;
                            continue;
                        }

                    }

                }
                if (!use)
                {
                    ret += r.InnerText;
                }
            }


            return ret;
        }






    }



}
