/*
 * Reads table, header/footer, page-number and table-of-contents formatting from an open Word
 * document and records what it finds in a JObject under fixed keys. Each method first finds its
 * target in one of three ways: by style name, by matching literal text inside a top-level table or
 * paragraph, or through the GetPrs and Common helpers. It then copies the chosen attributes as
 * strings. The Read methods use values.Add, so every key they write must be absent beforehand, or
 * Newtonsoft throws on the duplicate. ReadAbstractHeaderBorder replaces the caller's object
 * outright, and the Check methods set one boolean under "result".
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;
using System.Xml.Serialization;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;

namespace Word.Questions
{
    partial class question_156432
    {
        public void ReadTableStyleBasedOn(ref WordprocessingDocument doc, ref JObject values)
        {
            // Only the basedOn style id of the style named by the literal is asked for. The
            // trailing true is passed to the helper unchanged.
            JObject pPrObj = GetPrs.GetStyleProperties(ref doc, "表格", new List<string> { "basedOn_val" }, true);
            string styleId = pPrObj["basedOn_val"] != null ? pPrObj["basedOn_val"].ToString() : "";
            // If the style has no basedOn, nothing is added, so callers must tolerate a missing
            // "name_val" key.
            if (!string.IsNullOrEmpty(styleId))
            {
                var style = doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<Style>().Where(s => s.StyleId == styleId).FirstOrDefault();
                // The id is resolved to the display name of the parent style. If that id matches
                // no style, an empty string is recorded instead.
                var name_val = style != null ? style.StyleName.Val.ToString() : "";
                values.Add("name_val", name_val);
            }
        }




        public void ReadTableStyleIndent(ref WordprocessingDocument doc, ref JObject values)
        {
            List<string> paths = new List<string> { "ind_left", "ind_hanging", "ind_firstLineChars", "ind_hangingChars" };
            JObject pPrObj = new JObject();
            Style style = Common.GetStyleByName(ref doc, "表格");
            // If the style is absent, none of the four keys are written. If it exists, every key
            // is written, and unset properties default to "0".
            if (style != null)
            {
                Common.GetStyleProperties(ref doc, style, paths, ref pPrObj, true);
                foreach (var path in paths)
                {
                    values.Add(path, pPrObj[path] != null ? pPrObj[path].ToString() : "0");
                }
            }
        }

        public void ReadTableParagraphStyles(ref WordprocessingDocument doc, ref JObject values)
        {
            var styles = doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<Style>();
            var tables = doc.MainDocumentPart.Document.Body.Elements<Table>();
            // Each key is text that should appear somewhere inside one table. Each value is the
            // output key under which that table's result is stored.
            Dictionary<string, string> maps = new Dictionary<string, string>
                {
                    { "序号","表 4-1"},
                    { "30台计算机","表 4-2"},
                    { "同实训室其它计算机","表 4-3"},
                    { "8台服务器","表 4-4"},
                };
            foreach (var map in maps)
            {
                // Only direct children of Body are searched, so tables nested in other elements or
                // in cells are not considered. The first table whose combined text contains the
                // key wins.
                var table = tables.Where(t => t.InnerText.Contains(map.Key)).FirstOrDefault();
                if (table != null)
                {
                    // Descendants walks in document order, so this is the first paragraph of the
                    // first cell.
                    var para = table.Descendants<Paragraph>().FirstOrDefault();
                    if (para != null)
                    {
                        var styleId = para.ParagraphProperties?.ParagraphStyleId != null ? para.ParagraphProperties.ParagraphStyleId.Val.ToString() : "";
                        var style = styles.Where(s => s.StyleId == styleId).FirstOrDefault();
                        // A paragraph with no resolvable style id falls back to the literal
                        // default style name, not to an empty string.
                        var name = style != null ? style.StyleName.Val.ToString() : "正文";
                        values.Add(map.Value, name);
                    }
                }
            }
        }

        public void ReadTableJustification(ref WordprocessingDocument doc, ref JObject values)
        {
            var styles = doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<Style>();
            var tables = doc.MainDocumentPart.Document.Body.Elements<Table>();
            Dictionary<string, string> maps = new Dictionary<string, string>
                {
                    { "序号","表 4-1"},
                    { "30台计算机","表 4-2"},
                    { "同实训室其它计算机","表 4-3"},
                    { "8台服务器","表 4-4"},
                };
            foreach (var map in maps)
            {
                var table = tables.Where(t => t.InnerText.Contains(map.Key)).FirstOrDefault();
                // A table with no jc element at all produces no key, rather than an empty one.
                if (table != null && table.Descendants<TableJustification>().Any())
                {
                    // The first TableJustification in document order is taken. When the table's
                    // own properties set one, that one comes first, because tblPr precedes the
                    // rows.
                    values.Add(map.Value, table.Descendants<TableJustification>().First().Val.ToString());
                }
            }
        }

        public void ReadTableWidthTypes(ref WordprocessingDocument doc, ref JObject values)
        {
            var styles = doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<Style>();
            var tables = doc.MainDocumentPart.Document.Body.Elements<Table>();
            Dictionary<string, string> maps = new Dictionary<string, string>
                {
                    { "序号","表 4-1"},
                    { "30台计算机","表 4-2"},
                    { "同实训室其它计算机","表 4-3"},
                    { "8台服务器","表 4-4"},
                };
            foreach (var map in maps)
            {
                var table = tables.Where(t => t.InnerText.Contains(map.Key)).FirstOrDefault();
                if (table != null && table.Descendants<TableWidth>().Any())
                {
                    // Type is recorded instead of the width value, so only the unit kind of the
                    // first tblW is compared.
                    values.Add(map.Value, table.Descendants<TableWidth>().First().Type.ToString());
                }
            }
        }


        public void ReadCoverSectionHeaderFooterText(ref WordprocessingDocument doc, ref JObject values)
        {
            // The table containing the literal anchors the search for the section break that ends
            // the cover.
            var table = doc.MainDocumentPart.Document.Body.Elements<Table>().Where(t => t.InnerText.Contains("分类号")).FirstOrDefault();
            if (table != null)
            {
                var result = "";
                // The walk starts at the table's next paragraph sibling and advances until a
                // paragraph holding sectPr is reached or the paragraphs run out.
                var para = table.NextSibling<Paragraph>();
                while (para != null)
                {
                    if (para.Descendants<SectionProperties>().Any())
                    {
                        break;
                    }
                    para = para.NextElement<Paragraph>();
                }
                // This re-check is needed because the loop also exits with null when no section
                // break follows the table.
                if (para != null && para.Descendants<SectionProperties>().Any())
                {
                    // Results are appended in a fixed order: default header, first-page header,
                    // default footer, first-page footer. The expected string depends on that
                    // order. For example, a default header "X" with a bottom border and a default
                    // footer "1" give "Xbottom1".
                    var header = Common.GetHeader(para.Descendants<SectionProperties>().First(), Common.HeaderFooterType.DefaultHeader);
                    if (header != null)
                    {
                        // Only runs that hold Text elements are included, so runs made only of
                        // field codes, tabs or drawings contribute nothing.
                        foreach (var run in header.Descendants<Run>().Where(r => r.Elements<Text>().Any()))
                        {
                            result += run.InnerText;
                        }
                        var border = header.Descendants<BottomBorder>().FirstOrDefault();
                        // A border whose Val is null still counts, because null is not equal to
                        // "none". Only an explicit none value suppresses the marker.
                        if (border != null && border.Val?.ToString() != "none")
                        {
                            result += "bottom";
                        }
                    }
                    header = Common.GetHeader(para.Descendants<SectionProperties>().First(), Common.HeaderFooterType.FirstHeader);
                    if (header != null)
                    {
                        foreach (var run in header.Descendants<Run>().Where(r => r.Elements<Text>().Any()))
                        {
                            result += run.InnerText;
                        }
                        var border = header.Descendants<BottomBorder>().FirstOrDefault();
                        if (border != null && border.Val?.ToString() != "none")
                        {
                            result += "bottom";
                        }
                    }
                    var footer = Common.GetFooter(para.Descendants<SectionProperties>().First(), Common.HeaderFooterType.DefaultFooter);
                    if (footer != null)
                    {
                        foreach (var run in footer.Descendants<Run>().Where(r => r.Elements<Text>().Any()))
                        {
                            result += run.InnerText;
                        }
                        // Footers are checked for BottomBorder too, so a paragraph border under
                        // footer text also appends "bottom".
                        var border = footer.Descendants<BottomBorder>().FirstOrDefault();
                        if (border != null && border.Val?.ToString() != "none")
                        {
                            result += "bottom";
                        }
                    }
                    footer = Common.GetFooter(para.Descendants<SectionProperties>().First(), Common.HeaderFooterType.FirstFooter);
                    if (footer != null)
                    {
                        foreach (var run in footer.Descendants<Run>().Where(r => r.Elements<Text>().Any()))
                        {
                            result += run.InnerText;
                        }
                        var border = footer.Descendants<BottomBorder>().FirstOrDefault();
                        if (border != null && border.Val?.ToString() != "none")
                        {
                            result += "bottom";
                        }
                    }
                    values.Add("text", result);
                }
            }
        }



        public void ReadAbstractHeaderBorder(ref WordprocessingDocument doc, ref JObject values)
        {
            // Because values is passed by ref, the caller's object is replaced by the helper's
            // result, and anything it held before is lost.
            values = GetPrs.GetHeaderProperties(ref doc, "摘要", 1, "default", new List<string> { "pBdr_bottom_val" });
        }

        /// <summary>
        /// This does the same as ReadTableStyleIndent, but reads the style named "header".
        /// </summary>
        public void ReadHeaderStyleIndent(ref WordprocessingDocument doc, ref JObject values)
        {
            List<string> paths = new List<string> { "ind_left", "ind_hanging", "ind_firstLineChars", "ind_hangingChars" };
            JObject pPrObj = new JObject();
            Style style = Common.GetStyleByName(ref doc, "header");
            if (style != null)
            {
                Common.GetStyleProperties(ref doc, style, paths, ref pPrObj, true);
                foreach (var path in paths)
                {
                    values.Add(path, pPrObj[path] != null ? pPrObj[path].ToString() : "0");
                }
            }
        }

        /// <summary>
        /// This does the same as ReadTableStyleIndent, but reads the style named "footer".
        /// </summary>
        public void ReadFooterStyleIndent(ref WordprocessingDocument doc, ref JObject values)
        {
            List<string> paths = new List<string> { "ind_left", "ind_hanging", "ind_firstLineChars", "ind_hangingChars" };
            JObject pPrObj = new JObject();
            Style style = Common.GetStyleByName(ref doc, "footer");
            if (style != null)
            {
                Common.GetStyleProperties(ref doc, style, paths, ref pPrObj, true);
                foreach (var path in paths)
                {
                    values.Add(path, pPrObj[path] != null ? pPrObj[path].ToString() : "0");
                }
            }
        }





        public void ReadFrontMatterPageNumbers(ref WordprocessingDocument doc, ref JObject values)
        {
            // Each literal serves both as the text used to find its section and as the prefix for
            // its output keys, so the entries must stay distinct.
            List<string> texts = new List<string> { "摘要","目录","图目录","表目录" };
            foreach (var text in texts)
            {
                // The number format and start value come from the section located by the literal.
                // Each is added only if present, under text and text + "_start".
                JObject pPrObj = GetPrs.GetSectionProperties(ref doc, text, 1, new List<string> { "pgNumType_fmt", "pgNumType_start" }, Common.MatchMode.Text);
                if (pPrObj["pgNumType_fmt"] != null)
                {
                    values.Add(text, pPrObj["pgNumType_fmt"].ToString());
                }
                if (pPrObj["pgNumType_start"] != null)
                {
                    values.Add(text + "_start", pPrObj["pgNumType_start"].ToString());
                }
                var footer = Common.GetFooter(ref doc, text, 1, "default");
                // The page number is looked for in the default footer, inside the first Drawing
                // whose text contains "PAGE", which is how a PAGE field code in a text box shows
                // up. Its anchor's horizontal alignment, read from positionH, is recorded under
                // text + "_align".
                var horizontalPosition = footer?.Descendants<Drawing>().Where(d => d.InnerText.Contains("PAGE"))?.FirstOrDefault()?.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition>()?.FirstOrDefault();
                if (horizontalPosition?.HorizontalAlignment != null)
                {
                    values.Add(text + "_align", horizontalPosition.HorizontalAlignment.Text);
                }
            }
        }

        public void ReadChapterPageNumbers(ref WordprocessingDocument doc, ref JObject values)
        {
            // These are opening phrases of body paragraphs. Each is used to reach its chapter's
            // section, and results are keyed by the phrase itself.
            List<string> texts = new List<string> { "本章首先介绍研究背景", "当机体外部有害病原体入侵", "随着互联网用户和应用的快速发展", "捕获（Sniffer）模块可以", "本文在前人研究成果的基础上", "完成本论文", "王明远主编" };
            foreach (var text in texts)
            {
                // The same per-section reads as ReadFrontMatterPageNumbers apply, so a missing
                // format, start or aligned footer drawing simply leaves those keys out.
                JObject pPrObj = GetPrs.GetSectionProperties(ref doc, text, 1, new List<string> { "pgNumType_fmt", "pgNumType_start" }, Common.MatchMode.Text);
                if (pPrObj["pgNumType_fmt"] != null)
                {
                    values.Add(text, pPrObj["pgNumType_fmt"].ToString());
                }
                if (pPrObj["pgNumType_start"] != null)
                {
                    values.Add(text + "_start", pPrObj["pgNumType_start"].ToString());
                }
                var footer = Common.GetFooter(ref doc, text, 1, "default");
                var horizontalPosition = footer?.Descendants<Drawing>().Where(d => d.InnerText.Contains("PAGE"))?.FirstOrDefault()?.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition>()?.FirstOrDefault();
                if (horizontalPosition?.HorizontalAlignment != null)
                {
                    values.Add(text + "_align", horizontalPosition.HorizontalAlignment.Text);
                }
            }
        }




        public void CheckContentsTocField(ref WordprocessingDocument doc, ref JObject values)
        {
            // All four Check methods share this locate-and-skip pattern and differ only in the
            // final test.
            Paragraph para = Common.GetParagraph(ref doc, "目录", 1, Common.MatchMode.Text);
            // The loop always advances at least once, so the heading paragraph itself is never
            // tested. Blank or whitespace-only paragraphs after it are skipped, and the first
            // paragraph with visible content is kept.
            while (para != null)
            {
                para = para?.NextElement<Paragraph>();
                if (para == null || para.InnerText.Trim().Length > 0) break;
            }
            values["result"] = para != null && para.InnerText.Contains("TOC");
        }

        public void CheckContentsLevels(ref WordprocessingDocument doc, ref JObject values)
        {
            Paragraph para = Common.GetParagraph(ref doc, "目录", 1, Common.MatchMode.Text);
            while (para != null)
            {
                para = para?.NextElement<Paragraph>();
                if (para == null || para.InnerText.Trim().Length > 0) break;
            }
            // This matches the level range text in the same field instruction. For example, \o
            // "1-3" passes, but \o "1-2" does not.
            values["result"] = para != null && para.InnerText.Contains("1-3");
        }

        public void CheckContentsPageRef(ref WordprocessingDocument doc, ref JObject values)
        {
            Paragraph para = Common.GetParagraph(ref doc, "目录", 1, Common.MatchMode.Text);
            while (para != null)
            {
                para = para?.NextElement<Paragraph>();
                if (para == null || para.InnerText.Trim().Length > 0) break;
            }
            // PAGEREF field codes sit in the entry paragraphs that the TOC field generates, so the
            // first non-empty paragraph must already be an entry.
            values["result"] = para != null && para.InnerText.Contains("PAGEREF");
        }

        public void CheckContentsTab(ref WordprocessingDocument doc, ref JObject values)
        {
            Paragraph para = Common.GetParagraph(ref doc, "目录", 1, Common.MatchMode.Text);
            while (para != null)
            {
                para = para?.NextElement<Paragraph>();
                if (para == null || para.InnerText.Trim().Length > 0) break;
            }
            // This checks for a w:tab run element, the character that separates entry text from
            // its page number. A tab stop defined only in paragraph properties does not count.
            values["result"] = para != null && para.Descendants<TabChar>().Any();
        }
    }
}
