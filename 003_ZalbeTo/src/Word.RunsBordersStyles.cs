/*
 * Answers yes/no questions about the loaded Word document: section columns, run formatting, page
 * background, paragraph order, paragraph borders, table cell margins and named styles. Each check
 * reads OpenXml elements, turns the wanted attributes into text and compares that text with
 * expected strings; an empty expected string skips that comparison. Paragraph and run checks walk
 * the candidates from GetParagraphsByKey and return true at the first one that passes every
 * requested comparison, so a mismatch only moves on to the next candidate. Integer type or side
 * codes choose what is examined, and a code outside the handled ones ends in false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using WpDoc = DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;

using DocumentFormat.OpenXml.Office2010.Word;
using W = DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;

namespace ZalbeTo
{
    partial class Word
    {
        // 检查段落的节属性
        private bool CheckParaSectionProperty(string paraKey, int type, string value1 = "", string value2 = "", string value3 = "")
        {
            // Every candidate paragraph gets its own chance; the first one whose column settings
            // match returns true.
            foreach (Paragraph p in GetParagraphsByKey(paraKey))
            {
                // Descendants searches the whole paragraph, so section properties nested in its
                // paragraph properties are found.
                W.SectionProperties sp = p.Descendants<W.SectionProperties>().FirstOrDefault();
                if (sp == null)
                {
                    // A paragraph that ends a section may carry no section properties of its own,
                    // so the next paragraph is tried as well, when there is one.
                    sp = p.NextSibling<W.Paragraph>()?.Descendants<W.SectionProperties>().FirstOrDefault();
                }

                if (sp != null)
                {
                    // Only type 0 (columns) is handled; any other type lets the loop run out and
                    // the method returns false.
                    if (type == 0)            //分栏
                    {
                        W.Columns cols = sp.Elements<W.Columns>().FirstOrDefault();

                        if (cols != null)
                        {
                            // Comparisons are on text, so value1 "2" matches a column count of 2;
                            // a paragraph with no Columns element, or one that fails any requested
                            // comparison, is skipped rather than ending the search.
                            if (value1 != "" && (cols.ColumnCount == null || cols.ColumnCount.ToString() != value1)) continue;
                            if (value2 != "" && (cols.Space == null || cols.Space.ToString() != value2)) continue;
                            if (value3 != "" && (cols.Separator == null || cols.Separator.ToString() != value3)) continue;
                            return true;
                        }
                    }
                }
            }

            // Reached when there are no candidate paragraphs, none carries columns, or none
            // matches.
            return false;
        }

        // 检查Run的属性
        private bool CheckRunProperty(string paraKey, string runKey, int type, string value1 = "", string value2 = "", string value3 = "")
        {
            foreach (Paragraph p in GetParagraphsByKey(paraKey))
            {
                // The key is tested against each run's own text, so a key split over two runs
                // never matches; an empty runKey is contained in every string and so matches every
                // run.
                foreach (Run r in p.Descendants<Run>())
                {
                    if (r.InnerText.Contains(runKey))
                    {
                        // Codes 0 to 6 pick the property; a run matching the key but failing its
                        // test falls through to the next run, and other codes never return true.
                        if (type == 0)                  // 下划线
                        {
                            W.Underline underline = r.Descendants<W.Underline>().FirstOrDefault();
                            // An underline must exist; value1, when given, is compared with the
                            // text of its Val.
                            if (underline == null || (value1 != "" && (underline.Val == null || underline.Val.ToString() != value1))) continue;

                            return true;
                        }
                        else if (type == 1)             //底纹
                        {
                            W.Shading shading = r.Descendants<W.Shading>().FirstOrDefault();
                            // Shading must exist; its pattern, fill and colour are each compared
                            // only when the matching value is non-empty.
                            if (shading == null || (value1 != "" && (shading.Val == null || shading.Val.ToString() != value1)) ||
                                (value2 != "" && (shading.Fill == null || shading.Fill.ToString() != value2)) ||
                                (value3 != "" && (shading.Color == null || shading.Color.ToString() != value3))) continue;

                            return true;
                        }
                        else if (type == 2)               // 着重号
                        {
                            W.Emphasis emphasis = r.Descendants<W.Emphasis>().FirstOrDefault();
                            // Here value1 is always compared, even when empty, so the emphasis
                            // mark's Val text must equal it.
                            if (emphasis == null || emphasis.Val == null || emphasis.Val.ToString() != value1) continue;

                            return true;
                        }
                        else if (type == 3)            // 文字空心
                        {
                            // Hollow text needs both an Office 2010 text outline and a text fill
                            // holding a no-fill child; the value arguments are not used in this
                            // branch.
                            if (r.Descendants<DocumentFormat.OpenXml.Office2010.Word.TextOutlineEffect>().FirstOrDefault() == null) continue;
                            DocumentFormat.OpenXml.Office2010.Word.FillTextEffect fillTextEffect = r.Descendants<DocumentFormat.OpenXml.Office2010.Word.FillTextEffect>().FirstOrDefault();
                            if (fillTextEffect == null || fillTextEffect.NoFillEmpty == null) continue;

                            return true;
                        }
                        else if (type == 4)             // 文本边框
                        {
                            W.Border textBorder = r.Descendants<W.Border>().FirstOrDefault();
                            // The first border under the run is used; colour and size are checked
                            // only when value1 or value2 are given.
                            if (textBorder == null || (value1 != "" && (textBorder.Color == null || textBorder.Color.ToString() != value1)) || (value2 != "" && (textBorder.Size == null || textBorder.Size.ToString() != value2))) continue;

                            return true;
                        }
                        else if(type == 5)
                        {
                            // Only the presence of a Bold element counts, whatever its Val says.
                            if (r.Descendants<Bold>().FirstOrDefault() == null)
                            {
                                continue;
                            }
                            return true;
                        }
                        else if(type == 6)              // 发光
                        {
                            // A run without glow has no continue here, but the if simply does
                            // nothing and the loop moves to the next run.
                            DocumentFormat.OpenXml.Office2010.Word.Glow glow = r.Descendants<DocumentFormat.OpenXml.Office2010.Word.Glow>().FirstOrDefault();
                            if(glow != null)
                            {
                                if(value1 != "")
                                {
                                    DocumentFormat.OpenXml.Office2010.Word.SchemeColor schemeColor = glow.SchemeColor;
                                    // When value1 is given the glow must carry a scheme colour
                                    // whose Val text equals it.
                                    if (schemeColor == null || schemeColor.Val == null || schemeColor.Val.ToString() != value1) continue;
                                }

                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        // 检查背景的设置
        private bool CheckBackground(int type, string value1 = "", string value2 = "", string value3 = "")
        {
            // The background is the document-level element; without it every request fails.
            DocumentBackground background = doc.MainDocumentPart.Document.DocumentBackground;
            if (background == null) return false;

            // Only type 0 is handled; with all three values empty, the mere presence of a
            // background returns true.
            if (type == 0)
            {
                if (value1 != "")
                {
                    // Colour, theme colour and theme shade are compared independently, and any
                    // mismatch returns false at once.
                    if (background.Color == null || background.Color.ToString() != value1) return false;
                }

                if (value2 != "")
                {
                    if (background.ThemeColor == null || background.ThemeColor.ToString() != value2) return false;
                }

                if (value3 != "")
                {
                    if (background.ThemeShade == null || background.ThemeShade.ToString() != value3) return false;
                }

                return true;
            }
            return false;
        }

        // 检查段落先后的关系
        private bool CheckParaOrder(string paraKey1, string paraKey2)
        {
            // Paragraphs are visited in document order, table paragraphs included, and the first
            // one containing either key decides: for "A" then "B" with paraKey1 "A" and paraKey2
            // "B" the result is true, reversed it is false.
            foreach (Paragraph p in doc.MainDocumentPart.Document.Body.Descendants<Paragraph>())
            {
                // paraKey2 is tested first, so a paragraph holding both keys counts as paraKey2
                // appearing first.
                if (p.InnerText.Contains(paraKey2)) return false;
                if (p.InnerText.Contains(paraKey1)) return true;
            }

            // Neither key was found in any paragraph.
            return false;
        }

        // 检查段落边框格式是否设置
        private bool CheckParaBorderEx(string paraKey, int side, string value1 = "", string value2 = "", string value3 = "", string value4 = "")
        {
            foreach (Paragraph p in GetParagraphsByKey(paraKey))
            {
                W.ParagraphBorders borders = p.Descendants<W.ParagraphBorders>().FirstOrDefault();
                if (borders != null)
                {
                    BorderType border = null;
                    // Side 0 is top, 1 bottom, 2 left, 3 right; any other side leaves border null
                    // so the paragraph cannot match.
                    if (side == 0)
                    {
                        border = borders.TopBorder;
                    }
                    else if (side == 1)
                    {
                        border = borders.BottomBorder;
                    } else if(side == 2)
                    {
                        border = borders.LeftBorder;
                    } else if(side == 3)
                    {
                        border = borders.RightBorder;
                    }

                    if (border != null)
                    {
                        // Style, colour, size and shadow are compared as text only when requested;
                        // one failure moves to the next paragraph.
                        if (value1 != "" && (border.Val == null || border.Val.ToString() != value1)) continue;
                        if (value2 != "" && (border.Color == null || border.Color.ToString() != value2)) continue;
                        if (value3 != "" && (border.Size == null || border.Size.ToString() != value3)) continue;
                        if (value4 != "" && (border.Shadow == null || border.Shadow.ToString() != value4)) continue;
                        return true;
                    }
                }
            }

            return false;
        }

        // 检查单元格边距的设置
        private bool CheckCellMargin(int tableOrder, int rowOrder, int colOrder, int side, string value1 = "")
        {
            // A missing cell means there is nothing to check.
            TableCell tableCell = GetCell(tableOrder, rowOrder, colOrder);
            if (tableCell == null) return false;

            TableWidthType twt = null;
            // Side uses the same 0 to 3 order as the border check; the first margin of that kind
            // anywhere under the cell is taken.
            if (side == 0)      //   TopMargin
            {
                twt = tableCell.Descendants<W.TopMargin>().FirstOrDefault();
            }
            else if (side == 1)
            {
                twt = tableCell.Descendants<W.BottomMargin>().FirstOrDefault();
            }
            else if (side == 2) 
            {
                twt = tableCell.Descendants<W.LeftMargin>().FirstOrDefault();
            }
            else if (side == 3)
            {
                twt = tableCell.Descendants<W.RightMargin>().FirstOrDefault();
            }

            // No margin on the requested side, or an unknown side, fails.
            if (twt == null) return false;

            if (value1 != "")
            {
                // The stored width is divided by 567 and must lie within 0.01 of value1: a width
                // of 284 gives about 0.5009, which passes for value1 "0.5".
                if (twt.Width == null || Math.Abs(double.Parse(twt.Width.ToString()) / 567 - double.Parse(value1)) >= 0.01) return false;
            }

            return true;
        }

        //  检查样式
        private bool CheckStylesByName(string styleName, string fontEastAsia = "", string fontAscii = "", string fontSize = "", string fontEffect = "", string color = "", string themeColor = "", string bold = "",
            string shadingFill = "", string shadingThemeFill = "",
            string leftBorderSize = "", string leftBorderColor = "", string leftBorderThemeColor = "",
            string leftIndentation = "", string firstLineIndentation = "",
            string justification = "",
            string spacingBeforeLines = "", string spacingAfterLines = "")
        {
            // Styles are matched by their name, not their ID, and only the first with that name is
            // checked.
            IEnumerable<Style> styles = doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<Style>().Where(s => s.StyleName.Val.ToString() == styleName);
            if (styles.Count() == 0) return false;

            Style style = styles.FirstOrDefault();

            if(fontEastAsia != "")
            {
                // A style without its own run fonts or size fails those checks. The properties
                // reached further below are assumed to exist once a check is requested; a style
                // lacking them throws instead of returning false.
                if (style.StyleRunProperties?.RunFonts?.EastAsia == null) return false;
                if (style.StyleRunProperties.RunFonts.EastAsia.ToString() != fontEastAsia) return false;
            }
            if (fontAscii != "")
            {
                if (style.StyleRunProperties?.RunFonts?.Ascii == null) return false;
                if (style.StyleRunProperties.RunFonts.Ascii.ToString() != fontAscii) return false;
            }
            // A missing size yields null through the chain, which never equals a non-empty
            // fontSize; the value is in half-points, so "28" means 14 pt.
            if (fontSize != "" && style.StyleRunProperties?.FontSize?.Val?.ToString() != fontSize) return false;
            if (fontEffect != "")
            {
                // The fontEffect value itself is never compared; the check passes if the style
                // holds any colour or any Office 2010 text effect (fill, outline, shadow,
                // reflection, glow or 3D).
                if (style.Descendants<W.Color>().Count() == 0 && style.Descendants<FillTextEffect>().Count()==0 && style.Descendants<TextOutlineEffect>().Count()==0 && 
                    style.Descendants<DocumentFormat.OpenXml.Office2010.Word.Shadow>().Count()==0 && style.Descendants<Reflection>().Count()==0 && style.Descendants<Glow>().Count()==0 && 
                    style.Descendants<Properties3D>().Count()==0) return false;
            }
            if (color != "")
            {
                // A style with no colour of its own is judged by the style it is based on, one
                // level only; with no based-on style the colour check passes.
                if (style.Descendants<W.Color>().Count() == 0)      //基于其他的样式
                {
                    if (style.BasedOn != null)
                    {
                        // 取得基于的基础样式名称
                        string baseStyleId = style.BasedOn.Val.ToString();
                        // GetStyleById resolves the based-on ID; that style must carry its own run
                        // colour for the comparison to be read.
                        Style s1 = GetStyleById(baseStyleId);
                        if (s1.StyleRunProperties.Color.Val.ToString() != color)
                        {
                            return false;
                        }
                    }
                }
                else 
                if (style.StyleRunProperties.Color.Val.ToString() != color) return false;
            }
            if (themeColor != "")
            {
                if (style.Descendants<W.Color>().Count() == 0) return false;        // 这样的话，根据前面的基础设置的颜色可能会出问题
                if (style.StyleRunProperties.Color.ThemeColor == null || style.StyleRunProperties.Color.ThemeColor.ToString() != themeColor) return false;
            }
            // As with runs, bold means only that a Bold element exists somewhere in the style.
            if (bold != "" && style.Descendants<W.Bold>().Count() == 0) return false;
            if (shadingFill != "")
            {
                // Shading is read from the style's paragraph properties, not its run properties.
                if (style.StyleParagraphProperties == null || style.StyleParagraphProperties.Shading == null) return false;
                if (style.StyleParagraphProperties.Shading.Fill.ToString() != shadingFill) return false;
            }
            if (shadingThemeFill != "")
            {
                if (style.StyleParagraphProperties == null || style.StyleParagraphProperties.Shading == null) return false;
                if (style.StyleParagraphProperties.Shading.ThemeFill.ToString() != shadingThemeFill) return false;
            }
            if (leftBorderSize != "")
            {
                // Presence is tested anywhere in the style, but the size is read through the
                // paragraph border path, so both must refer to the same element.
                if (style.Descendants<LeftBorder>().Count() == 0) return false;
                if (style.StyleParagraphProperties.ParagraphBorders.LeftBorder.Size.ToString() != leftBorderSize) return false;
            }
            if (leftBorderColor != "")
            {
                if (style.Descendants<LeftBorder>().Count() == 0) return false;
                if (style.StyleParagraphProperties.ParagraphBorders.LeftBorder.Color.ToString() != leftBorderColor) return false;
            }
            if (leftBorderThemeColor != "")
            {
                if (style.Descendants<LeftBorder>().Count() == 0) return false;
                if (style.StyleParagraphProperties.ParagraphBorders.LeftBorder.ThemeColor.ToString() != leftBorderThemeColor) return false;
            }
            if (leftIndentation != "")
            {
                if (style.Descendants<W.Indentation>().Count() == 0) return false;
                // Left indentation is compared as the raw attribute text, with no unit conversion.
                if (style.StyleParagraphProperties.Indentation.Left.ToString() != leftIndentation) return false;
            }
            if (firstLineIndentation != "")
            {
                if (style.Descendants<W.Indentation>().Count() == 0) return false;
                // First-line indentation uses the character-based value, in hundredths of a
                // character, so "200" means two characters.
                if (style.StyleParagraphProperties.Indentation.FirstLineChars == null || style.StyleParagraphProperties.Indentation.FirstLineChars.ToString() != firstLineIndentation) return false;
            }
            if (justification != "")
            {
                if (style.Descendants<W.Justification>().Count() == 0) return false;
                // Justification is compared by its value text, for example "center".
                if (style.StyleParagraphProperties.Justification.Val.ToString() != justification) return false;
            }
            if (spacingBeforeLines != "")
            {
                if (style.Descendants<SpacingBetweenLines>().Count() == 0) return false;
                // Spacing before and after use the line-based values, in hundredths of a line, so
                // "100" means one line.
                if (style.StyleParagraphProperties.SpacingBetweenLines.BeforeLines.ToString() != spacingBeforeLines) return false;
            }
            if (spacingAfterLines != "")
            {
                if (style.Descendants<SpacingBetweenLines>().Count() == 0) return false;
                if (style.StyleParagraphProperties.SpacingBetweenLines.AfterLines.ToString() != spacingAfterLines) return false;
            }

            // Every requested check passed; with only styleName given this just confirms the named
            // style exists.
            return true;
        }
    }
}
