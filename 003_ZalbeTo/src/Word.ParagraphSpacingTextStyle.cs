/*
 * Checks a Word document's paragraphs against expected spacing values, mail-merge fields, text and
 * style names, and returns true or false for each check. Paragraphs are found in one of three
 * ways: by a key through GetParagraphsByKey, by 1-based position among the body's top-level
 * paragraphs (optionally counted from the start of a section), or by position within a page marked
 * by LastRenderedPageBreak. CheckParagraphEx looks at the paragraph's own spacing first and then
 * at its style, found with GetStyleById or GetStyleByName. All methods read the document through
 * the shared doc field and never modify it.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using System.Linq;
using DocumentFormat.OpenXml.Spreadsheet;
using Path = DocumentFormat.OpenXml.Drawing.Path;
using System.Data;


namespace ZalbeTo {
    partial class Word {
        /// <summary>
        /// Returns true as soon as any paragraph matched by paraKey meets the spacing test. type
        /// selects the attribute: 0 BeforeLines, 1 AfterLines, 2 Line (plus LineRule when value2 is
        /// not empty), 3 Before, 4 After. compare selects the test: 0 equal as text, 1 present but
        /// different as text, 2 greater, 3 less, 4 inclusive range written as "low;high" in value1.
        /// A missing attribute never matches, even for compare 1. Any other type or compare value
        /// never matches, and the result is false when no paragraph matches.
        /// </summary>
        private bool CheckParagraphEx(string paraKey, int type, int compare, string value1, string value2)
        {
            foreach (var para in GetParagraphsByKey(paraKey))
            {
                // Only the first SpacingBetweenLines under the paragraph is used. If it is null,
                // the tests are skipped and the style fallback below decides.
                var spaceBetweenLines = para.Descendants<SpacingBetweenLines>().FirstOrDefault();
                if (spaceBetweenLines != null)
                {
                    if (type == 0)
                    {
                        if (compare == 0)
                        {
                            // Compares the attribute's string form to value1 as text, so "240" and
                            // "240.0" do not count as equal here, unlike the numeric compares.
                            if (spaceBetweenLines.BeforeLines != null && spaceBetweenLines.BeforeLines.ToString() == value1)
                            {
                                return true;
                            }
                        }
                        else if (compare == 1)
                        {
                            if (spaceBetweenLines.BeforeLines != null && spaceBetweenLines.BeforeLines.ToString() != value1)
                            {
                                return true;
                            }
                        }
                        else if (compare == 2)
                        {
                            // Numeric compares parse both sides with double.Parse under the
                            // current culture. A non-numeric stored value or value1 throws
                            // FormatException out of the method instead of returning false.
                            if (spaceBetweenLines.BeforeLines != null && double.Parse(spaceBetweenLines.BeforeLines.ToString()) > double.Parse(value1))
                            {
                                return true;
                            }
                        }
                        else if (compare == 3)
                        {
                            if (spaceBetweenLines.BeforeLines != null && double.Parse(spaceBetweenLines.BeforeLines.ToString()) < double.Parse(value1))
                            {
                                return true;
                            }
                        }
                        else if (compare == 4)
                        {
                            // value1 must hold two parts separated by ';'. For "100;200" and
                            // BeforeLines "150", the test is 150 >= 100 and 150 <= 200, so the
                            // method returns true. Both bounds are inclusive. Without a ';' there
                            // is no limits[1], and the index throws.
                            string[] limits = value1.Split(';');
                            if (spaceBetweenLines.BeforeLines != null && double.Parse(spaceBetweenLines.BeforeLines.ToString()) >= double.Parse(limits[0]) && double.Parse(spaceBetweenLines.BeforeLines.ToString()) <= double.Parse(limits[1]))
                            {
                                return true;
                            }
                        }
                    }
                    else if (type == 1)
                    {
                        if (compare == 0)
                        {
                            if (spaceBetweenLines.AfterLines != null && spaceBetweenLines.AfterLines.ToString() == value1)
                            {
                                return true;
                            }
                        }
                        else if (compare == 1)
                        {
                            if (spaceBetweenLines.AfterLines != null && spaceBetweenLines.AfterLines.ToString() != value1)
                            {
                                return true;
                            }
                        }
                        else if (compare == 2)
                        {
                            if (spaceBetweenLines.AfterLines != null && double.Parse(spaceBetweenLines.AfterLines.ToString()) > double.Parse(value1))
                            {
                                return true;
                            }
                        }
                        else if (compare == 3)
                        {
                            if (spaceBetweenLines.AfterLines != null && double.Parse(spaceBetweenLines.AfterLines.ToString()) < double.Parse(value1))
                            {
                                return true;
                            }
                        }
                        else if (compare == 4)
                        {
                            string[] limits = value1.Split(';');
                            if (spaceBetweenLines.AfterLines != null && double.Parse(spaceBetweenLines.AfterLines.ToString()) >= double.Parse(limits[0]) && double.Parse(spaceBetweenLines.AfterLines.ToString()) <= double.Parse(limits[1]))
                            {
                                return true;
                            }
                        }
                    }
                    else if (type == 2)
                    {
                        // For line spacing only equality is tested, whatever compare holds. With
                        // value1 "360" and value2 "auto", both Line and LineRule must match. With
                        // value2 empty, Line alone decides.
                        if (spaceBetweenLines.Line != null && spaceBetweenLines.Line.ToString() == value1)
                        {
                            // value2 must not be null. An empty string means that LineRule is
                            // ignored.
                            if (value2 != "")
                            {
                                if (spaceBetweenLines.LineRule != null && spaceBetweenLines.LineRule.ToString() == value2)
                                {
                                    return true;
                                }
                            }
                            else
                            {
                                return true;
                            }
                        }
                    }
                    else if (type == 3)
                    {
                        // Before and After (types 3 and 4) hold absolute spacing values.
                        // BeforeLines and AfterLines (types 0 and 1) hold spacing in line units.
                        // The compare rules are the same.
                        if (compare == 0)
                        {
                            if (spaceBetweenLines.Before != null && spaceBetweenLines.Before.ToString() == value1)
                            {
                                return true;
                            }
                        }
                        else if (compare == 1)
                        {
                            if (spaceBetweenLines.Before != null && spaceBetweenLines.Before.ToString() != value1)
                            {
                                return true;
                            }
                        }
                        else if (compare == 2)
                        {
                            if (spaceBetweenLines.Before != null && double.Parse(spaceBetweenLines.Before.ToString()) > double.Parse(value1))
                            {
                                return true;
                            }
                        }
                        else if (compare == 3)
                        {
                            if (spaceBetweenLines.Before != null && double.Parse(spaceBetweenLines.Before.ToString()) < double.Parse(value1))
                            {
                                return true;
                            }
                        }
                        else if (compare == 4)
                        {
                            string[] limits = value1.Split(';');
                            if (spaceBetweenLines.Before != null && double.Parse(spaceBetweenLines.Before.ToString()) >= double.Parse(limits[0]) && double.Parse(spaceBetweenLines.Before.ToString()) <= double.Parse(limits[1]))
                            {
                                return true;
                            }
                        }
                    }
                    else if (type == 4)
                    {
                        if (compare == 0)
                        {
                            if (spaceBetweenLines.After != null && spaceBetweenLines.After.ToString() == value1)
                            {
                                return true;
                            }
                        }
                        else if (compare == 1)
                        {
                            if (spaceBetweenLines.After != null && spaceBetweenLines.After.ToString() != value1)
                            {
                                return true;
                            }
                        }
                        else if (compare == 2)
                        {
                            if (spaceBetweenLines.After != null && double.Parse(spaceBetweenLines.After.ToString()) > double.Parse(value1))
                            {
                                return true;
                            }
                        }
                        else if (compare == 3)
                        {
                            if (spaceBetweenLines.After != null && double.Parse(spaceBetweenLines.After.ToString()) < double.Parse(value1))
                            {
                                return true;
                            }
                        }
                        else if (compare == 4)
                        {
                            string[] limits = value1.Split(';');
                            if (spaceBetweenLines.After != null && double.Parse(spaceBetweenLines.After.ToString()) >= double.Parse(limits[0]) && double.Parse(spaceBetweenLines.After.ToString()) <= double.Parse(limits[1]))
                            {
                                return true;
                            }
                        }
                    }
                }

                // The style check runs even when the paragraph has its own spacing that did not
                // match. A value in the style can therefore make the method return true although
                // the paragraph overrides it directly.
                Style stype = null;
                //如果没有样式，则用默认的“Normal”
                var paraStyleId = para.Descendants<ParagraphStyleId>().FirstOrDefault();
                // A paragraph with no style reference, or one without a value, is checked against
                // the style found by the name "Normal".
                if (paraStyleId == null || paraStyleId.Val == null)
                {
                    stype = GetStyleByName("Normal");
                }
                else
                {
                    stype = GetStyleById(paraStyleId.Val.ToString());
                }
                // If the style lookup finds nothing, this paragraph adds no style-based match, and
                // the loop moves on to the next keyed paragraph.
                if (stype != null)
                {
                    // The style's first SpacingBetweenLines is tested with exactly the same type
                    // and compare rules as the paragraph's own spacing above. A change to one
                    // block has to be made to the other as well.
                    spaceBetweenLines = stype.Descendants<SpacingBetweenLines>().FirstOrDefault();
                    if (spaceBetweenLines != null)
                    {
                        if (type == 0)
                        {
                            if (compare == 0)
                            {
                                if (spaceBetweenLines.BeforeLines != null && spaceBetweenLines.BeforeLines.ToString() == value1)
                                {
                                    return true;
                                }
                            }
                            else if (compare == 1)
                            {
                                if (spaceBetweenLines.BeforeLines != null && spaceBetweenLines.BeforeLines.ToString() != value1)
                                {
                                    return true;
                                }
                            }
                            else if (compare == 2)
                            {
                                if (spaceBetweenLines.BeforeLines != null && double.Parse(spaceBetweenLines.BeforeLines.ToString()) > double.Parse(value1))
                                {
                                    return true;
                                }
                            }
                            else if (compare == 3)
                            {
                                if (spaceBetweenLines.BeforeLines != null && double.Parse(spaceBetweenLines.BeforeLines.ToString()) < double.Parse(value1))
                                {
                                    return true;
                                }
                            }
                            else if (compare == 4)
                            {
                                string[] limits = value1.Split(';');
                                if (spaceBetweenLines.BeforeLines != null && double.Parse(spaceBetweenLines.BeforeLines.ToString()) >= double.Parse(limits[0]) && double.Parse(spaceBetweenLines.BeforeLines.ToString()) <= double.Parse(limits[1]))
                                {
                                    return true;
                                }
                            }
                        }
                        else if (type == 1)
                        {
                            if (compare == 0)
                            {
                                if (spaceBetweenLines.AfterLines != null && spaceBetweenLines.AfterLines.ToString() == value1)
                                {
                                    return true;
                                }
                            }
                            else if (compare == 1)
                            {
                                if (spaceBetweenLines.AfterLines != null && spaceBetweenLines.AfterLines.ToString() != value1)
                                {
                                    return true;
                                }
                            }
                            else if (compare == 2)
                            {
                                if (spaceBetweenLines.AfterLines != null && double.Parse(spaceBetweenLines.AfterLines.ToString()) > double.Parse(value1))
                                {
                                    return true;
                                }
                            }
                            else if (compare == 3)
                            {
                                if (spaceBetweenLines.AfterLines != null && double.Parse(spaceBetweenLines.AfterLines.ToString()) < double.Parse(value1))
                                {
                                    return true;
                                }
                            }
                            else if (compare == 4)
                            {
                                string[] limits = value1.Split(';');
                                if (spaceBetweenLines.AfterLines != null && double.Parse(spaceBetweenLines.AfterLines.ToString()) >= double.Parse(limits[0]) && double.Parse(spaceBetweenLines.AfterLines.ToString()) <= double.Parse(limits[1]))
                                {
                                    return true;
                                }
                            }
                        }
                        else if (type == 2)
                        {
                            if (spaceBetweenLines.Line != null && spaceBetweenLines.Line.ToString() == value1)
                            {
                                if (value2 != "")
                                {
                                    if (spaceBetweenLines.LineRule != null && spaceBetweenLines.LineRule.ToString() == value2)
                                    {
                                        return true;
                                    }
                                }
                                else
                                {
                                    return true;
                                }
                            }
                        }
                        else if (type == 3)
                        {
                            if (compare == 0)
                            {
                                if (spaceBetweenLines.Before != null && spaceBetweenLines.Before.ToString() == value1)
                                {
                                    return true;
                                }
                            }
                            else if (compare == 1)
                            {
                                if (spaceBetweenLines.Before != null && spaceBetweenLines.Before.ToString() != value1)
                                {
                                    return true;
                                }
                            }
                            else if (compare == 2)
                            {
                                if (spaceBetweenLines.Before != null && double.Parse(spaceBetweenLines.Before.ToString()) > double.Parse(value1))
                                {
                                    return true;
                                }
                            }
                            else if (compare == 3)
                            {
                                if (spaceBetweenLines.Before != null && double.Parse(spaceBetweenLines.Before.ToString()) < double.Parse(value1))
                                {
                                    return true;
                                }
                            }
                            else if (compare == 4)
                            {
                                string[] limits = value1.Split(';');
                                if (spaceBetweenLines.Before != null && double.Parse(spaceBetweenLines.Before.ToString()) >= double.Parse(limits[0]) && double.Parse(spaceBetweenLines.Before.ToString()) <= double.Parse(limits[1]))
                                {
                                    return true;
                                }
                            }
                        }
                        else if (type == 4)
                        {
                            if (compare == 0)
                            {
                                if (spaceBetweenLines.After != null && spaceBetweenLines.After.ToString() == value1)
                                {
                                    return true;
                                }
                            }
                            else if (compare == 1)
                            {
                                if (spaceBetweenLines.After != null && spaceBetweenLines.After.ToString() != value1)
                                {
                                    return true;
                                }
                            }
                            else if (compare == 2)
                            {
                                if (spaceBetweenLines.After != null && double.Parse(spaceBetweenLines.After.ToString()) > double.Parse(value1))
                                {
                                    return true;
                                }
                            }
                            else if (compare == 3)
                            {
                                if (spaceBetweenLines.After != null && double.Parse(spaceBetweenLines.After.ToString()) < double.Parse(value1))
                                {
                                    return true;
                                }
                            }
                            else if (compare == 4)
                            {
                                string[] limits = value1.Split(';');
                                if (spaceBetweenLines.After != null && double.Parse(spaceBetweenLines.After.ToString()) >= double.Parse(limits[0]) && double.Parse(spaceBetweenLines.After.ToString()) <= double.Parse(limits[1]))
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }

            }
            // This point is reached when no keyed paragraph matched, either directly or through
            // its style. It is also reached when GetParagraphsByKey yields no paragraphs.
            return false;
        }

        //邮件合并
        private bool CheckMailMerge(int fieldOrder, string fieldName)
        {
            // Counts every FieldChar in the body, in document order, including those inside
            // tables. Each field is assumed to use three of them (begin, separate, end), so field
            // N begins at index (N-1)*3.
            IEnumerable<FieldChar> fieldChars = doc.MainDocumentPart.Document.Body.Descendants<FieldChar>();
            // fieldOrder is 1-based. For fieldOrder 2, at least 6 field characters must exist, and
            // the begin character is read at index 3.
            if (fieldChars.Count() < 3 * fieldOrder)
            {
                return false;
            }
            // The paragraph that holds the field's begin character is the one whose text is
            // inspected.
            Paragraph para = fieldChars.ElementAt((fieldOrder - 1) * 3).Ancestors<Paragraph>().FirstOrDefault();
            if (para == null)
            {
                return false;
            }

            // InnerText includes instruction text, so a MERGEFIELD code in that paragraph is
            // visible here. The match is a substring test for both the keyword and fieldName. It
            // can therefore also succeed on a different field in the same paragraph.
            return para.InnerText.Contains("MERGEFIELD") && para.InnerText.Contains(fieldName);
        }

        //判断文本内容
        private bool CheckTextContent(int paraOrder, string text, int sectionOrder = 0, int type = 0)
        {
            // offset becomes the number of top-level paragraphs before the requested section, so
            // that paraOrder can be given relative to that section.
            int offset = 0;
            //是否获取节的前置段落段落数
            if (sectionOrder > 1)
            {
                int current = 0;
                // Body.Elements reads only direct children of the body, so paragraphs inside
                // tables are neither counted nor addressable by position.
                var paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
                foreach (var para in paras)
                {
                    offset++;
                    //如果段落中存在节属性，则累计
                    int sectionCount = para.Descendants<SectionProperties>().Count();
                    if (sectionCount > 0)
                    {
                        current++;
                        // The paragraph that carries the (sectionOrder-1)th section break is the
                        // last one of the previous section, and it is included in offset. With
                        // breaks in paragraphs 4 and 9, sectionOrder 3 gives offset 9, and
                        // paraOrder 2 then selects paragraph 11.
                        if (current == sectionOrder - 1)
                        {
                            break;
                        }
                    }
                }
            }
            // If there are fewer section breaks than sectionOrder needs, the loop runs to the end,
            // offset equals the paragraph count, and the bounds check below returns false for any
            // paraOrder of 1 or more.
            paraOrder += offset;

            var paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
            // A paraOrder of 0 or less after the offset passes this check, and ElementAt then
            // throws.
            if (paragraphs.Count() < paraOrder)
            {
                return false;//不存在段落符合条件的段落
            }
            Paragraph paragraph = paragraphs.ElementAt(paraOrder - 1);
            // type 1 inverts the test and succeeds when the text is absent. Any type other than 1
            // or -1 is a plain contains test.
            if (type == 1)
            {
                return !paragraph.InnerText.Contains(text);
            }
            else if (type == -1)
            {
                // type -1 needs text to have at least two characters, otherwise Substring throws.
                // It succeeds if either of the first two characters appears anywhere in the
                // paragraph.
                Console.WriteLine("{0},{1}",text.Substring(0, 1),text.Substring(1, 1));
                return paragraph.InnerText.Contains(text.Substring(0, 1))
                   || paragraph.InnerText.Contains(text.Substring(1, 1));
            }
            else
            {
                return paragraph.InnerText.Contains(text);
            }
        }

        /// <summary>
        /// Pages are taken from LastRenderedPageBreak markers, which Word writes when it last laid
        /// out the document. The result therefore reflects that saved layout and not a fresh
        /// pagination.
        /// </summary>
        private bool CheckTextContent(int pageOrder, int paraOrder, string text)
        {
            var paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
            var pageParas = new List<Paragraph>();
            // Page 1 holds every top-level paragraph before the first paragraph that contains a
            // rendered page break. That paragraph itself belongs to page 2.
            if (pageOrder == 1)
            {
                //第一页
                foreach (var para in paragraphs)
                {
                    var breaks = para.Descendants<LastRenderedPageBreak>();
                    if (breaks.Count() != 0)
                    {
                        break;
                    }
                    pageParas.Add(para);
                }
            }
            else
            {
                // For later pages, the count goes up once for each paragraph that contains a
                // break, even when it contains several. The breaking paragraph opens the new page.
                // With breaks in paragraphs 3 and 7, page 2 is paragraphs 3 to 6.
                int currentPage = 1;
                foreach (var para in paragraphs)
                {
                    var breaks = para.Descendants<LastRenderedPageBreak>();
                    if (breaks.Count() > 0)
                    {
                        currentPage++;
                    }
                    if (pageOrder == currentPage)
                    {
                        pageParas.Add(para);
                    }
                }
            }

            // paraOrder is 1-based within the page. A page with no paragraphs, or an order past
            // its end, returns false.
            if (paraOrder < 1 || pageParas.Count < paraOrder)
            {
                return false;
            }
            var paragraph = pageParas.ElementAt(paraOrder - 1);

            // text may list alternatives separated by '|'. A match on any one of them returns
            // true. "Name|Address" succeeds if either word appears.
            string[] texts = text.Split('|');
            // All field codes in the paragraph are joined into one string, so an alternative can
            // also match the instruction text of a field.
            IEnumerable<FieldCode> fields = paragraph.Descendants<FieldCode>();
            string mergeField = "";
            foreach (var f in fields)
            {
                mergeField += f.Text.ToString();
            }
            Console.WriteLine("MergeField:{0}", mergeField);
            foreach (var te in texts)
            {
                // An empty alternative, for example from a trailing '|', is contained in any
                // string, so it always matches.
                if (paragraph.InnerText.Contains(te) || mergeField.Contains(te))
                {
                    return true;
                }
            }
            return false;
        }

        //判断段落格式
        private bool CheckParaStyle(int paraOrder, string style, int sectionOrder = 0, string paraKey = "")
        {
            //key方式优先
            if (paraKey != "")
            {
                // Only a style set directly in the paragraph properties counts. Unlike
                // CheckParagraphEx, a paragraph without one is not treated as "Normal" and never
                // matches here.
                foreach (var paragraph in GetParagraphsByKey(paraKey))
                {
                    var paraPr = paragraph.ParagraphProperties;
                    if (paraPr != null)
                    {
                        var keyStyle = paraPr.ParagraphStyleId;
                        if (keyStyle != null && keyStyle.Val != null)
                        {
                            // The paragraph holds a style id, and the style's display name is
                            // looked up in the styles part. The comparison is made against that
                            // name, for example "heading 1", and not against the id.
                            IEnumerable<Style> keyStyles = doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<Style>().Where(s => s.StyleId == (string)keyStyle.Val);
                            if (keyStyles.Count() != 0)
                            {
                                StyleName keyStyleName = keyStyles.First().StyleName;
                                if (keyStyleName != null && keyStyleName.Val != null)
                                {
                                    if (keyStyleName.Val.ToString() == style)
                                    {
                                        return true;
                                    }
                                }
                            }
                        }
                    }

                }
                // In key mode, the result is false when no keyed paragraph has a matching style
                // name, even if the positional arguments would have found one.
                return false;
            }

            // This is the same section offset as in CheckTextContent. Position counting restarts
            // after the paragraph that carries the (sectionOrder-1)th section break.
            int offset = 0;
            //是否获取节的前置段落段落数
            if (sectionOrder > 1)
            {
                int current = 0;
                var paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
                foreach (var para in paras)
                {
                    offset++;
                    //如果段落中存在节属性，则累计
                    int sectionCount = para.Descendants<SectionProperties>().Count();
                    if (sectionCount > 0)
                    {
                        current++;
                        if (current == sectionOrder - 1)
                        {
                            break;
                        }
                    }
                }
            }
            paraOrder += offset;
            var paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
            // Paragraph positions are 1-based among direct body children. A position past the end
            // gives false.
            if (paragraphs.Count() < paraOrder)
            {
                return false;//不存在段落符合条件的段落
            }
            ParagraphProperties paraProperty = paragraphs.ElementAt(paraOrder - 1).ParagraphProperties;
            if (paraProperty == null)
            {
                return false;
            }
            ParagraphStyleId pStyle = paraProperty.ParagraphStyleId;
            // A paragraph with no explicit style is reported as not matching rather than being
            // resolved to a default style.
            if (pStyle == null || pStyle.Val == null)
            {
                return false;//没有设置样式
            }
            //获取样式表
            StylesPart stylePart = doc.MainDocumentPart.StyleDefinitionsPart;
            // If several styles share the id, only the first one's name is used.
            IEnumerable<Style> styles = stylePart.Styles.Elements<Style>().Where(s => s.StyleId == (string)pStyle.Val);
            if (styles.Count() == 0)
            {
                return false;
            }
            StyleName styleName = styles.First().StyleName;
            if (styleName == null || styleName.Val == null)
            {
                return false;
            }

            // The name comparison is an exact, case-sensitive string match.
            return styleName.Val.ToString() == style;
        }
    }
}
