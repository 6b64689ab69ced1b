/*
 * Reads formatting facts from an open WordprocessingDocument into a caller-supplied JObject, one
 * entry per label. The small checker classes each hold a map of regex patterns to ints. Check
 * finds each matching paragraph through the GetPrs or Common helpers and adds one derived value
 * per pattern, usually a style name, a numbering text or a field-code test. StyleChecks instead
 * reads fixed targets: the last section's page grid, the leading cover table, named styles,
 * paragraphs holding drawings and a table containing 序号. The only state shared between the methods
 * is the values object passed by reference, and some methods replace that object outright instead
 * of adding to it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Word.Questions
{
    internal partial class question_156432
    {
        /// <summary>
        /// Per-instance JSON containers, each created empty when a question_156432 is constructed.
        /// </summary>
        JObject result = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Reports, for each target paragraph, whether the nearest section break before it starts a
        /// new page rather than continuing on the same page.
        /// </summary>
        private sealed class SectionBreakCheck
        {
            /// <summary>
            /// Maps each regex pattern to the int passed with it to Common.GetParagraph; must be
            /// set before Check, and each pattern produces one output key.
            /// </summary>
            public Dictionary<string, int> paras;

            internal void Check(ref WordprocessingDocument doc, ref JObject values)
            {
                foreach (KeyValuePair<string, int> item in paras)
                {
                    // A null result (no match) skips the walk, so that key is recorded as false.
                    Paragraph paragraph = Common.GetParagraph(ref doc, item.Key, item.Value, Common.MatchMode.Regex);
                    bool isNewPage = false;
                    // Walks backwards over blank paragraphs only; the first earlier paragraph that
                    // carries a section break, has visible text, or does not exist ends the walk.
                    while (paragraph != null)
                    {
                        // Step to the previous paragraph first, so a break carried by the target
                        // paragraph itself is never considered.
                        paragraph = ExtendedMethods.PreviousElement<Paragraph>(paragraph);
                        SectionProperties sectPr = paragraph != null ? paragraph.Descendants<SectionProperties>().FirstOrDefault() : null;
                        if (sectPr != null)
                        {
                            IEnumerable<SectionType> types = sectPr.Elements<SectionType>();
                            // The explicit string conversion yields the XML value text; a break
                            // with no SectionType element leaves markText null and so counts as a
                            // new page.
                            EnumValue<SectionMarkValues> mark = types == null ? null : types.FirstOrDefault()?.Val;
                            string markText = (string)mark;
                            // Only a continuous break keeps isNewPage false; every other break
                            // type sets it to true.
                            if (markText != null && markText == "continuous")
                            {
                                break;
                            }
                            isNewPage = true;
                            break;
                        }
                        // A non-blank paragraph with no break means there is no break directly
                        // before the target, so the result stays false.
                        if (paragraph == null || paragraph.InnerText.Trim().Length > 0)
                        {
                            break;
                        }
                    }
                    // string.Replace removes the literal text ^[0-9\s]* rather than matching a
                    // regex, so the pattern "^[0-9\s]*引言" becomes the key "引言"; JObject.Add throws
                    // if two patterns end in the same key.
                    values.Add(item.Key.Replace("^[0-9\\s]*", ""), isNewPage);
                }
            }
        }

        /// <summary>
        /// Records the paragraph style name of each target paragraph and of two 本章小结 paragraphs,
        /// with "" when no name is returned.
        /// </summary>
        private sealed class ChapterSummaryStyleCheck
        {
            public Dictionary<string, int> paras;

            internal void Check(ref WordprocessingDocument doc, ref JObject values)
            {
                JObject summary;
                foreach (KeyValuePair<string, int> item in paras)
                {
                    JObject props = GetPrs.GetParagraphStyleProperties(ref doc, item.Key, item.Value, new List<string>() { "name_val" }, Common.MatchMode.Regex);
                    values.Add(item.Key, props["name_val"] != null ? props["name_val"].ToString() : "");
                }
                // The 本章小结 lookups pass -1 and then -2 as the int argument, and their results are
                // stored under labels naming the third and fourth chapter respectively.
                summary = GetPrs.GetParagraphStyleProperties(ref doc, "^[0-9\\.\\s]*本章小结", -1, new List<string>() { "name_val" }, Common.MatchMode.Regex);
                values.Add("本章小结（第三章的）", summary["name_val"] != null ? summary["name_val"].ToString() : "");
                summary = GetPrs.GetParagraphStyleProperties(ref doc, "^[0-9\\.\\s]*本章小结", -2, new List<string>() { "name_val" }, Common.MatchMode.Regex);
                values.Add("本章小结（第四章的）", summary["name_val"] != null ? summary["name_val"].ToString() : "");
            }
        }

        /// <summary>
        /// Records the paragraph style name of each matched paragraph under its unchanged pattern,
        /// with "" when the helper returns no name_val.
        /// </summary>
        private sealed class ParagraphStyleNameCheck
        {
            public Dictionary<string, int> paras;

            internal void Check(ref WordprocessingDocument doc, ref JObject values)
            {
                foreach (KeyValuePair<string, int> item in paras)
                {
                    JObject props = GetPrs.GetParagraphStyleProperties(ref doc, item.Key, item.Value, new List<string>() { "name_val" }, Common.MatchMode.Regex);
                    values.Add(item.Key, props["name_val"] != null ? props["name_val"].ToString() : "");
                }
            }
        }

        /// <summary>
        /// Records the numbering level text (lvlText_val) shown for each target paragraph and for
        /// the 系统健康指数 paragraph.
        /// </summary>
        private sealed class NumberingTextCheck
        {
            public Dictionary<string, int> paras;

            internal void Check(ref WordprocessingDocument doc, ref JObject values)
            {
                JObject health;
                foreach (KeyValuePair<string, int> item in paras)
                {
                    JObject props = GetPrs.GetParagraphStyleProperties(ref doc, item.Key, item.Value, new List<string>() { "lvlText_val" }, Common.MatchMode.Regex);
                    // Strips the literal substrings ^\s* and \s* from the pattern, so
                    // "^\s*系统\s*设计" becomes the key "系统设计".
                    string key = item.Key.Replace("^\\s*", "").Replace("\\s*", "");
                    // Two patterns can collapse to the same key; only the first is kept, which
                    // avoids the exception JObject.Add throws on a duplicate property.
                    if (values[key] == null)
                    {
                        // Stores the returned token itself, not its string form, falling back to
                        // an empty string.
                        values.Add(key, props["lvlText_val"] ?? (JToken)"");
                    }
                }
                health = GetPrs.GetParagraphStyleProperties(ref doc, "^\\s*系统健康指数", -1, new List<string>() { "lvlText_val" }, Common.MatchMode.Regex);
                // This Add is not guarded, so it throws if a pattern above already produced this
                // exact key.
                values.Add("系统健康指数(编号应为4.3.4)", health["lvlText_val"] ?? (JToken)"");
            }
        }

        /// <summary>
        /// Records "True" or "False", from bool.ToString, for whether any field code in the
        /// paragraph contains SEQ; the value is "" when the helper returns no field codes.
        /// </summary>
        private sealed class SeqFieldCheck
        {
            public Dictionary<string, int> paras;

            internal void Check(ref WordprocessingDocument doc, ref JObject values)
            {
                foreach (KeyValuePair<string, int> item in paras)
                {
                    JObject props = GetPrs.GetParagraphStyleProperties(ref doc, item.Key, item.Value, new List<string>() { "all_field_codes" }, Common.MatchMode.Regex);
                    values.Add(item.Key, props["all_field_codes"] != null ? props["all_field_codes"].ToString().Contains("SEQ").ToString() : "");
                }
            }
        }

        /// <summary>
        /// Adds "true" only for paragraphs whose last field code text is non-empty; paragraphs
        /// without one get no key at all, unlike the sibling checks that store "".
        /// </summary>
        private sealed class LastFieldExistsCheck
        {
            public Dictionary<string, int> paras;

            internal void Check(ref WordprocessingDocument doc, ref JObject values)
            {
                foreach (KeyValuePair<string, int> item in paras)
                {
                    JObject props = GetPrs.GetParagraphStyleProperties(ref doc, item.Key, item.Value, new List<string>() { "last_field_codes" }, Common.MatchMode.Regex);
                    if (props["last_field_codes"] != null && props["last_field_codes"].ToString().Length > 0)
                    {
                        values.Add(item.Key, "true");
                    }
                }
            }
        }

        /// <summary>
        /// Records whether the paragraph's first field code contains STYLEREF, as "True"/"False",
        /// or "" when none is returned.
        /// </summary>
        private sealed class StyleRefFieldCheck
        {
            public Dictionary<string, int> paras;

            internal void Check(ref WordprocessingDocument doc, ref JObject values)
            {
                foreach (KeyValuePair<string, int> item in paras)
                {
                    JObject props = GetPrs.GetParagraphStyleProperties(ref doc, item.Key, item.Value, new List<string>() { "first_field_codes" }, Common.MatchMode.Regex);
                    values.Add(item.Key, props["first_field_codes"] != null ? props["first_field_codes"].ToString().Contains("STYLEREF").ToString() : "");
                }
            }
        }

        /// <summary>
        /// Records whether the paragraph text, including field codes, contains a hyphen, as
        /// "True"/"False", or "" when the helper returns nothing.
        /// </summary>
        private sealed class DashInFieldTextCheck
        {
            public Dictionary<string, int> paras;

            internal void Check(ref WordprocessingDocument doc, ref JObject values)
            {
                foreach (KeyValuePair<string, int> item in paras)
                {
                    JObject props = GetPrs.GetParagraphStyleProperties(ref doc, item.Key, item.Value, new List<string>() { "text_with_field_codes" }, Common.MatchMode.Regex);
                    values.Add(item.Key, props["text_with_field_codes"] != null ? props["text_with_field_codes"].ToString().Contains("-").ToString() : "");
                }
            }
        }

        /// <summary>
        /// Table predicate that tests only keyValuePair.Key against the table's whole inner text;
        /// the pair's Value is not read here.
        /// </summary>
        private sealed class TableTextMatch
        {
            public KeyValuePair<string, string> keyValuePair;

            internal bool Matches(Table t)
            {
                return t.InnerText.Contains(keyValuePair.Key);
            }
        }

        /// <summary>
        /// Same predicate as TableTextMatch: true when the table text contains keyValuePair.Key.
        /// </summary>
        private sealed class TableTextMatch2
        {
            public KeyValuePair<string, string> keyValuePair;

            internal bool Matches(Table t)
            {
                return t.InnerText.Contains(keyValuePair.Key);
            }
        }

        /// <summary>
        /// Records whether the last field code contains a hyphen, as "True"/"False", or "" when
        /// absent.
        /// </summary>
        private sealed class DashInLastFieldCheck
        {
            public Dictionary<string, int> paras;

            internal void Check(ref WordprocessingDocument doc, ref JObject values)
            {
                foreach (KeyValuePair<string, int> item in paras)
                {
                    JObject props = GetPrs.GetParagraphStyleProperties(ref doc, item.Key, item.Value, new List<string>() { "last_field_codes" }, Common.MatchMode.Regex);
                    values.Add(item.Key, props["last_field_codes"] != null ? props["last_field_codes"].ToString().Contains("-").ToString() : "");
                }
            }
        }

        /// <summary>
        /// Records whether the last field code contains ARABIC, as "True"/"False", or "" when
        /// absent.
        /// </summary>
        private sealed class ArabicFieldCheck
        {
            public Dictionary<string, int> paras;

            internal void Check(ref WordprocessingDocument doc, ref JObject values)
            {
                foreach (KeyValuePair<string, int> item in paras)
                {
                    JObject props = GetPrs.GetParagraphStyleProperties(ref doc, item.Key, item.Value, new List<string>() { "last_field_codes" }, Common.MatchMode.Regex);
                    values.Add(item.Key, props["last_field_codes"] != null ? props["last_field_codes"].ToString().Contains("ARABIC").ToString() : "");
                }
            }
        }

        /// <summary>
        /// Same test as StyleRefFieldCheck: STYLEREF in the first field code, as "True"/"False", or
        /// "" when absent.
        /// </summary>
        private sealed class StyleRefFieldCheck2
        {
            public Dictionary<string, int> paras;

            internal void Check(ref WordprocessingDocument doc, ref JObject values)
            {
                foreach (KeyValuePair<string, int> item in paras)
                {
                    JObject props = GetPrs.GetParagraphStyleProperties(ref doc, item.Key, item.Value, new List<string>() { "first_field_codes" }, Common.MatchMode.Regex);
                    values.Add(item.Key, props["first_field_codes"] != null ? props["first_field_codes"].ToString().Contains("STYLEREF").ToString() : "");
                }
            }
        }

        /// <summary>
        /// Same test as DashInFieldTextCheck: a hyphen in the text with field codes, as
        /// "True"/"False", or "" when absent.
        /// </summary>
        private sealed class DashInFieldTextCheck2
        {
            public Dictionary<string, int> paras;

            internal void Check(ref WordprocessingDocument doc, ref JObject values)
            {
                foreach (KeyValuePair<string, int> item in paras)
                {
                    JObject props = GetPrs.GetParagraphStyleProperties(ref doc, item.Key, item.Value, new List<string>() { "text_with_field_codes" }, Common.MatchMode.Regex);
                    values.Add(item.Key, props["text_with_field_codes"] != null ? props["text_with_field_codes"].ToString().Contains("-").ToString() : "");
                }
            }
        }

        [Serializable]
        private sealed partial class StyleChecks
        {
            /// <summary>
            /// Copies the document grid type and character spacing of the section selected by index
            /// -1, then derives the number of grid lines per page when all four inputs are present.
            /// </summary>
            internal void CheckDocGrid(ref WordprocessingDocument doc, ref JObject values)
            {
                JObject sect = GetPrs.GetSectionProperties(ref doc, -1, new List<string>() { "pgSz_h", "pgMar_top", "pgMar_bottom", "docGrid_linePitch", "docGrid_type", "docGrid_charSpace" });
                if (sect["docGrid_type"] != null)
                {
                    values.Add("docGrid_type", sect["docGrid_type"].ToString());
                }
                if (sect["docGrid_charSpace"] != null)
                {
                    values.Add("docGrid_charSpace", sect["docGrid_charSpace"].ToString());
                }
                if (sect["pgSz_h"] != null && sect["pgMar_top"] != null && sect["pgMar_bottom"] != null && sect["docGrid_linePitch"] != null)
                {
                    // Printable height divided by the line pitch, then multiplied by 567: with
                    // 29.7, 2.5, 2.5 and a pitch of 312, 24.7 / 312 * 567 ≈ 44.89, rounded to 45.
                    // Float division means a pitch of 0 gives infinity, not an exception, while a
                    // non-integer pitch makes int.Parse throw.
                    float lines = (float.Parse(sect["pgSz_h"].ToString()) - float.Parse(sect["pgMar_top"].ToString()) - float.Parse(sect["pgMar_bottom"].ToString())) / int.Parse(sect["docGrid_linePitch"].ToString()) * 567f;
                    // Math.Round uses banker's rounding here, so an exact 44.5 becomes 44.
                    values.Add("docGrid_lines", Math.Round((double)lines, 0));
                }
            }

            /// <summary>
            /// Reads cover-table text cell by cell when the body starts with a table, using keys
            /// like "4行1列" (row, column, both 1-based).
            /// </summary>
            internal void ReadCoverTable(ref WordprocessingDocument doc, ref JObject values)
            {
                OpenXmlElement first = doc.MainDocumentPart.Document.Body.FirstChild;
                // Compares the runtime type name, so only a Table that is the very first body
                // child qualifies; a leading paragraph skips the whole method.
                if (first?.GetType().ToString() == "DocumentFormat.OpenXml.Wordprocessing.Table")
                {
                    IEnumerable<TableRow> rows = (first as Table).Elements<TableRow>();
                    Paragraph titleParagraph;
                    // Rows 4 to 10 inclusive, capped by the real row count; a table with fewer
                    // than 4 rows adds nothing.
                    for (int row = 4; row <= rows.Count(); row++)
                    {
                        if (row > 10)
                        {
                            break;
                        }
                        IEnumerable<TableCell> cells = rows.ElementAt(row - 1).Elements<TableCell>();
                        for (int col = 1; col <= cells.Count(); col++)
                        {
                            values.Add(row.ToString() + "行" + col.ToString() + "列", ExtendedMethods.TrimAll(cells.ElementAt(col - 1).InnerText));
                        }
                    }
                    // Any text before the suffix is dropped, so "某某理工大学硕士学位论文" is stored as
                    // "理工大学硕士学位论文".
                    if (values["4行1列"] != null && values["4行1列"].ToString().EndsWith("理工大学硕士学位论文"))
                    {
                        values["4行1列"] = "理工大学硕士学位论文";
                    }
                    // Takes a paragraph through Common.GetTableCellParagraph with the arguments 1,
                    // 4, 1, and reads its colour, shadow and text-fill properties into values only
                    // if its text contains 理工大学.
                    titleParagraph = Common.GetTableCellParagraph(ref doc, 1, 4, 1);
                    if (titleParagraph.InnerText.Contains("理工大学"))
                    {
                        Common.GetParagraphStyleProperties(ref doc, titleParagraph, new List<string>() { "color_val", "color_themeColor", "shadow_schemeClr_val", "shadow_schemeClr_alpha_val", "textFill_solidFill_schemeClr_val" }, ref values);
                    }
                }
            }

            /// <summary>
            /// Replaces the caller's object with the heading 1 colour lookup, so anything the
            /// caller had already put in values is no longer reachable through it.
            /// </summary>
            internal void ReadHeading1Color(ref WordprocessingDocument doc, ref JObject values)
            {
                values = GetPrs.GetStyleProperties(ref doc, "heading 1", new List<string>() { "color_val" }, true);
                // An empty result is reported as black, "000000".
                if (values.Count == 0)
                {
                    values.Add("color_val", "000000");
                }
            }

            /// <summary>
            /// Reports the four indent properties of the heading 1 style, with "0" for each one the
            /// helper does not return; if the style is not found, nothing is added.
            /// </summary>
            internal void ReadHeading1Indent(ref WordprocessingDocument doc, ref JObject values)
            {
                List<string> keys = new List<string>() { "ind_left", "ind_hanging", "ind_firstLineChars", "ind_hangingChars" };
                JObject props = new JObject();
                Style style = Common.GetStyleByName(ref doc, "heading 1");
                if (style != null)
                {
                    Common.GetStyleProperties(ref doc, style, keys, ref props, true);
                    foreach (string key in keys)
                    {
                        values.Add(key, props[key] != null ? props[key].ToString() : "0");
                    }
                }
            }

            /// <summary>
            /// Same as ReadHeading1Color for heading 2; the indexer is used instead of Add, which
            /// behaves the same on the freshly returned empty object.
            /// </summary>
            internal void ReadHeading2Color(ref WordprocessingDocument doc, ref JObject values)
            {
                values = GetPrs.GetStyleProperties(ref doc, "heading 2", new List<string>() { "color_val" }, true);
                if (values.Count == 0)
                {
                    values["color_val"] = "000000";
                }
            }

            /// <summary>
            /// Prefers spacing_afterLines, storing the token itself; if only autospacing is set,
            /// reports "0"; with neither, adds nothing.
            /// </summary>
            internal void ReadHeading2SpacingAfter(ref WordprocessingDocument doc, ref JObject values)
            {
                JObject props = GetPrs.GetStyleProperties(ref doc, "heading 2", new List<string>() { "spacing_afterLines", "spacing_afterAutospacing" }, true);
                if (props["spacing_afterLines"] != null)
                {
                    values.Add("spacing_afterLines", props["spacing_afterLines"]);
                    return;
                }
                if (props["spacing_afterAutospacing"] != null)
                {
                    values.Add("spacing_afterLines", "0");
                }
            }

            /// <summary>
            /// Same as ReadHeading2Color, for heading 3.
            /// </summary>
            internal void ReadHeading3Color(ref WordprocessingDocument doc, ref JObject values)
            {
                values = GetPrs.GetStyleProperties(ref doc, "heading 3", new List<string>() { "color_val" }, true);
                if (values.Count == 0)
                {
                    values["color_val"] = "000000";
                }
            }

            /// <summary>
            /// Replaces the caller's object with the heading 1 numbering format and level text;
            /// unlike the colour lookups, this one passes false as the last argument and applies no
            /// default.
            /// </summary>
            internal void ReadHeading1Numbering(ref WordprocessingDocument doc, ref JObject values)
            {
                values = GetPrs.GetStyleProperties(ref doc, "heading 1", new List<string>() { "numFmt_val", "lvlText_val" }, false);
            }

            /// <summary>
            /// Resolves the 图片 style's basedOn id to that base style's display name; adds nothing
            /// when there is no basedOn value, and "" when no style carries that id.
            /// </summary>
            internal void ReadPictureStyleBase(ref WordprocessingDocument doc, ref JObject values)
            {
                JObject props = GetPrs.GetStyleProperties(ref doc, "图片", new List<string>() { "basedOn_val" }, true);
                string styleId = props["basedOn_val"] != null ? props["basedOn_val"].ToString() : "";
                if (!string.IsNullOrEmpty(styleId))
                {
                    // basedOn refers to a style id, not a name, so the id is matched against
                    // StyleId across every style in the styles part.
                    Style baseStyle = doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<Style>().Where(s => (string)s.StyleId == styleId).FirstOrDefault();
                    string name = baseStyle != null ? baseStyle.StyleName.Val.ToString() : "";
                    values.Add("name_val", name);
                }
            }

            internal void ReadPictureIndent(ref WordprocessingDocument doc, ref JObject values)
            {
                List<string> keys = new List<string>() { "ind_left", "ind_hanging", "ind_firstLineChars", "ind_hangingChars" };
                JObject props = new JObject();
                Style style = Common.GetStyleByName(ref doc, "图片");
                if (style != null)
                {
                    Common.GetStyleProperties(ref doc, style, keys, ref props, true);
                    foreach (string key in keys)
                    {
                        values.Add(key, props[key] != null ? props[key].ToString() : "0");
                    }
                }
            }

            /// <summary>
            /// Lists the style name of each top-level body paragraph containing a drawing, keyed
            /// "1", "2", … in document order; drawings inside table cells are not reached.
            /// </summary>
            internal void ReadDrawingParagraphStyles(ref WordprocessingDocument doc, ref JObject values)
            {
                IEnumerable<Style> styles = doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<Style>();
                IEnumerable<Paragraph> paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.Descendants<Drawing>().Any());
                for (int i = 0; i < paragraphs.Count(); i++)
                {
                    Paragraph paragraph = paragraphs.ElementAt(i);
                    // A paragraph without a style id gets "", which normally matches no style and
                    // falls back to "正文".
                    string styleId = paragraph.ParagraphProperties?.ParagraphStyleId != null ? paragraph.ParagraphProperties.ParagraphStyleId.Val.ToString() : "";
                    Style style = styles.Where(s => (string)s.StyleId == styleId).FirstOrDefault();
                    string name = style != null ? style.StyleName.Val.ToString() : "正文";
                    values.Add((i + 1).ToString(), name);
                }
            }

            /// <summary>
            /// Reports the caption style's four indent properties, defaulting each missing one to
            /// "0"; adds nothing if the style is absent.
            /// </summary>
            internal void ReadCaptionIndent(ref WordprocessingDocument doc, ref JObject values)
            {
                List<string> keys = new List<string>() { "ind_left", "ind_hanging", "ind_firstLineChars", "ind_hangingChars" };
                JObject props = new JObject();
                Style style = Common.GetStyleByName(ref doc, "caption");
                if (style != null)
                {
                    Common.GetStyleProperties(ref doc, style, keys, ref props, true);
                    foreach (string key in keys)
                    {
                        values.Add(key, props[key] != null ? props[key].ToString() : "0");
                    }
                }
            }

            /// <summary>
            /// Reports the caption style's line spacing, defaulting to "1" when none is returned;
            /// adds nothing if the style is absent.
            /// </summary>
            internal void ReadCaptionLineSpacing(ref WordprocessingDocument doc, ref JObject values)
            {
                Style style = Common.GetStyleByName(ref doc, "caption");
                if (style != null)
                {
                    JObject props = new JObject();
                    Common.GetStyleProperties(ref doc, style, new List<string>() { "spacing_line" }, ref props, true);
                    values.Add("spacing_line", props["spacing_line"] != null ? props["spacing_line"].ToString() : "1");
                }
            }

            /// <summary>
            /// Reports the row count and widest row of the first top-level table whose text
            /// contains 序号; adds nothing when no such table exists.
            /// </summary>
            internal void ReadSerialTableSize(ref WordprocessingDocument doc, ref JObject values)
            {
                Table table = doc.MainDocumentPart.Document.Body.Elements<Table>().Where(t => t.InnerText.Contains("序号")).FirstOrDefault();
                if (table != null)
                {
                    values["row_count"] = table.Elements<TableRow>().Count();
                    int columns = 0;
                    foreach (TableRow row in table.Elements<TableRow>())
                    {
                        // The column count is the largest number of cell elements in any one row,
                        // so a cell spanning several grid columns counts once.
                        columns = Math.Max(columns, row.Elements<TableCell>().Count());
                    }
                    values["column_count"] = columns;
                }
            }
        }
    }
}
