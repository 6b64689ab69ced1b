/*
 * Checks a Word document held in the shared doc field against expected formatting: one paragraph
 * found by its text, one section's page setup, and the orientation of a page found through
 * rendered page breaks. The methods only read the document and report to the console, and none of
 * them depends on another having run first. Each check stops at the first requested property that
 * fails and returns false. An empty string or zero argument turns that property's check off. Page
 * positions are counted from LastRenderedPageBreak markers, so they reflect the layout Word last
 * saved, not a fresh pagination.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using System.Timers;
using System.Collections;

namespace ZalbeTo
{
    internal partial class Word
    {

        /// <summary>
        /// Finds the paragraphs directly under Body whose text contains paragraphText, so
        /// paragraphs inside tables are not searched. paragraphOrder picks one of them counting
        /// from 1, and 0 picks the last. For example, with three matches, 2 picks the second and 0
        /// picks the third. Each non-empty argument then adds one check on that paragraph, and most
        /// checks read only the first matching descendant element, in document order.
        /// </summary>
        private bool CheckStylesByParagraphText(string paragraphText,
                                    int paragraphOrder = 1,
                                    string pStyleName = "",
                                    string fontEastAsia = "",
                                    string fontAscii = "",
                                    string fontSize = "",
                                    string fontEffect = "",
                                    string color = "",
                                    string themeColor = "",
                                    string bold = "",
                                    string shadingFill = "",
                                    string shadingThemeFill = "",
                                    string leftBorderSize = "",
                                    string leftBorderColor = "",
                                    string leftBorderThemeColor = "",
                                    string leftIndentation = "",
                                    string rightIndentation = "",
                                    string firstLineIndentation = "",
                                    string justification = "",
                                    string spacingBeforeLines = "",
                                    string spacingAfterLines = "",
                                    string numPr = "")
        {
            //根据文字查找段落
            IEnumerable<Paragraph> paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Contains(paragraphText));
            //具体需要获取第几个包含特定文字的段落:paragraphOrder,从1开始;0表示最后一个
            if (paras.Count() == 0 || paras.Count() < paragraphOrder)
            {
                // No match, or fewer matches than the requested order (for example order 3 with
                // two matches), fails at once.
                return false;
            }
            else
            {
                Paragraph para = new Paragraph();
                //获取paragraphOrder对应的Paragraph
                if (paragraphOrder == 0)
                {
                    para = paras.Last(); //最后一个
                }
                else
                {
                    para = paras.ElementAt(paragraphOrder - 1); //first无参数为0
                }
                //检查多个样式，段落样式，字体
                if (pStyleName != "")
                {
                    if (para.Descendants<ParagraphStyleId>().Count() == 0)
                    {
                        return false;
                    }
                    else
                    {
                        // Only the first ParagraphStyleId in the paragraph is used, and its value
                        // is a style id, not the name the caller passes.
                        string pStyleId = ((StringType)para.Descendants<ParagraphStyleId>().First()).Val.ToString();
                        //检查StyleId对应样式名称
                        IEnumerable<Style> styleQuery =
                            doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<Style>().
                            Where(s => s.StyleId.ToString() == pStyleId);
                        if (styleQuery.Count() == 0)
                        {
                            return false;
                        }

                        // The id is resolved through the styles part and the style's name is
                        // compared, so the caller supplies the name shown for the style rather
                        // than its id.
                        if (styleQuery.FirstOrDefault().StyleName.Val.ToString() != pStyleName)
                        {
                            return false;
                        }
                    }
                }
                if (fontEastAsia != "")
                {
                    // Paragraph properties come before runs inside a paragraph, so the first
                    // RunFonts can be the paragraph mark's fonts rather than a run's.
                    if (para.Descendants<RunFonts>().Count() == 0)
                    {
                        return false;
                    }
                    if (para.Descendants<RunFonts>().First().EastAsia == null)
                    {
                        return false;
                    }

                    if (para.Descendants<RunFonts>().First().EastAsia.ToString() != fontEastAsia)
                    {
                        return false;
                    }
                    // Prints the matched East Asian font name.
                    Console.WriteLine("test{0}", para.Descendants<RunFonts>().First().EastAsia.ToString());
                }
                if (fontAscii != "")
                {
                    if (para.Descendants<RunFonts>().Count() == 0)
                    {
                        return false;
                    }
                    if (para.Descendants<RunFonts>().First().Ascii == null)
                    {
                        return false;
                    }

                    if (para.Descendants<RunFonts>().First().Ascii.ToString() != fontAscii)
                    {
                        return false;
                    }
                }
                //检查字号
                if (fontSize != "")
                {
                    // Sizes are stored in half-points, so "28" means 14 pt. If sz does not match,
                    // the check fails. If sz is missing or matches, szCs is then checked and may
                    // equal either the value or half of it. Trace for "28": szCs "28" or "14"
                    // passes, and szCs "20" fails even when sz is "28".
                    if (para.Descendants<FontSize>().Count() == 0 && para.Descendants<FontSizeComplexScript>().Count() == 0)
                    {
                        return false;
                    }
                    //比较Font.Size和FontComplexScript.Size，
                    //若字体为中文，则FontSize需要为FontComplexScript的2倍，而Word的显示设置均以磅为单位，Word软件中几号字，就是相应的磅数。
                    else if (para.Descendants<FontSize>().Count() > 0 && para.Descendants<FontSize>().First().Val.ToString() != fontSize)
                    {
                        return false;
                    }
                    else if (para.Descendants<FontSizeComplexScript>().Count() > 0 && para.Descendants<FontSizeComplexScript>().First().Val.ToString() != fontSize)
                    {
                        // fontSize must be an integer string here, or int.Parse throws.
                        if (para.Descendants<FontSizeComplexScript>().First().Val.ToString() != (int.Parse(fontSize) / 2).ToString())
                        {
                            return false;
                        }
                    }
                }
                //检查文字效果
                if (fontEffect != "")
                {
                    //实心填充用Color检查，其他文字效果用DocumentFormat.OpenXml.Office2010.Word中的元素检查
                    if (para.Descendants<Color>().Count() == 0
                        && para.Descendants<DocumentFormat.OpenXml.Office2010.Word.FillTextEffect>().Count() == 0
                        && para.Descendants<DocumentFormat.OpenXml.Office2010.Word.TextOutlineEffect>().Count() == 0
                        && para.Descendants<DocumentFormat.OpenXml.Office2010.Word.Shadow>().Count() == 0
                        && para.Descendants<DocumentFormat.OpenXml.Office2010.Word.Reflection>().Count() == 0
                        && para.Descendants<DocumentFormat.OpenXml.Office2010.Word.Glow>().Count() == 0
                        && para.Descendants<DocumentFormat.OpenXml.Office2010.Word.Properties3D>().Count() == 0
                        )
                    {
                        // The fontEffect value itself is never compared. The check passes if the
                        // paragraph contains a Color or any one of the listed Office 2010 effect
                        // elements.
                        return false;
                    }
                }
                //检查字体颜色
                if (color != "")
                {
                    if (para.Descendants<Color>().Count() == 0)
                    {
                        return false;
                    }
                    // Compares the first Color value as text, so the expected color must be
                    // written as it is stored in the file.
                    if (para.Descendants<Color>().First().Val.ToString() != color)
                    {
                        return false;
                    }
                }
                //检查对齐方式
                if (justification != "")
                {
                    if (para.Descendants<Justification>().Count() == 0)
                    {
                        return false;
                    }
                    // Only the first Justification element is read and compared as text.
                    if (para.Descendants<Justification>().First().Val.ToString() != justification)
                    {
                        return false;
                    }
                }
                //检查左缩进  
                if (leftIndentation != "")
                {
                    if (para.Descendants<Indentation>().Count() == 0 || para.Descendants<Indentation>().First().Left == null)
                    {
                        return false;
                    }
                    // Left is stored in twips, and 1440 twips make 1 inch or 2.54 cm. Example: 420
                    // gives 420 / 1440 × 2.54 ≈ 0.741 cm, so an expected "0.74" passes within the
                    // 0.02 cm tolerance.
                    if (Math.Abs((double.Parse(para.Descendants<Indentation>().First().Left.ToString()) / 1440 * 2.54) - double.Parse(leftIndentation)) > 0.02)
                    {
                        return false;
                    }
                }
                //检查右缩进
                if (rightIndentation != "")
                {
                    if (para.Descendants<Indentation>().Count() == 0 || para.Descendants<Indentation>().First().Right == null)
                    {
                        return false;
                    }
                    // Same twip-to-centimetre conversion and 0.02 cm tolerance as the left indent.
                    if (Math.Abs((double.Parse(para.Descendants<Indentation>().First().Right.ToString()) / 1440 * 2.54) - double.Parse(rightIndentation)) > 0.02)
                    {
                        return false;
                    }
                }
                //检查首行缩进
                if (firstLineIndentation != "")
                {
                    // When the paragraph has no Indentation, this empty one leaves both values at
                    // 0. In that case an expected "0" passes.
                    Indentation indentation = new Indentation();
                    if (para.Descendants<Indentation>().Count() > 0)
                    {
                        indentation = para.Descendants<Indentation>().First();
                    }
                    //FirstLineChars是15，FirstLine是480，firstlinechars以字符计，firstline以twip计
                    int FChars = 0, FLine = 0;
                    //以字符计
                    if (indentation.FirstLineChars != null)
                    {
                        FChars = int.Parse(indentation.FirstLineChars.ToString());
                    }
                    //以twip计，1440twip=2.54cm=1in
                    if (indentation.FirstLine != null)
                    {
                        FLine = int.Parse(indentation.FirstLine.ToString());
                    }
                    //两者都不符合才返回false
                    if ((FLine != int.Parse(firstLineIndentation)) && (FChars != int.Parse(firstLineIndentation)))
                    {
                        return false;
                    }
                }

                //段前
                if (spacingBeforeLines != "")
                {
                    if (para.Descendants<SpacingBetweenLines>().Count() == 0)
                    {
                        return false;
                    }
                    // A missing BeforeLines attribute turns into null through ?. and never equals
                    // a non-empty expected string, so the check fails.
                    if (para.Descendants<SpacingBetweenLines>().First().BeforeLines?.ToString() != spacingBeforeLines)
                    {
                        return false;
                    }
                }
                //段后
                if (spacingAfterLines != "")
                {
                    if (para.Descendants<SpacingBetweenLines>().Count() == 0)
                    {
                        return false;
                    }
                    // Same rule for AfterLines: the raw attribute text must equal the expected
                    // string exactly.
                    if (para.Descendants<SpacingBetweenLines>().First().AfterLines?.ToString() != spacingAfterLines)
                    {
                        return false;
                    }
                }
                if (numPr != "")
                {
                    // Only checks that numbering properties are present. The numPr value and the
                    // list level are not compared.
                    if (para.Descendants<NumberingProperties>().Count() == 0)
                    {
                        return false;
                    }
                }

            }
            // Reached when the order was valid and every requested check passed, including the
            // case where no check was requested.
            return true;
        }
        /// <summary>
        /// 检查节属性sectionProperties,两种类型：
        /// last：按照文档的最后一节属性检查
        /// 1,2,3..   按照节属性的顺序来检查，1,2,3...表示检查第几个节属性
        /// </summary>
        /// <param name="sectPrOrder"></param>
        /// <param name="pgSzWidth"></param>
        /// <param name="pgSzHeight"></param>
        /// <param name="pgSzOrientation"></param>
        private bool CheckSectionProperties(string sectPrOrder,  //检查第几个节属性
                                           double pgSzWidth = 0, double pgSzHeight = 0, string pgSzOrientation = "",
                                           double pgMarTop = 0, double pgMarBottom = 0, double pgMarLeft = 0, double pgMarRight = 0,
                                           string pgBordersShadow = "",
                                           string pgNumTypeStart = ""
            )
        {
            //最后一节的SectionProperties出现在文档最后
            //其余各节的字段存储于该节的最后一个段落里,属于Paragraph.ParagraphProperties.SectionProperties

            IEnumerable<SectionProperties> sectPrs = doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>();
            //needed sectPr
            SectionProperties sectPr;
            // Descendants returns section properties in document order. Those stored in paragraphs
            // that end earlier sections come first, and the body-level one for the final section
            // comes last, so "last" selects the final section.
            if (sectPrOrder == "last")
            {
                sectPr = sectPrs.Last();
            }
            else
            {
                // Any value other than "last" is parsed as a 1-based index. Asking for "3" in a
                // document with two sections fails.
                if (sectPrs.Count() < int.Parse(sectPrOrder)) { return false; }
                sectPr = sectPrs.ElementAt(int.Parse(sectPrOrder) - 1);
            }
            //页面宽度
            if (pgSzWidth != 0)
            {
                if (sectPr.Elements<PageSize>().Count() == 0) { return false; }
                // Width is converted from twips to centimetres, and height is checked in the same
                // branch. So pgSzHeight must be given whenever pgSzWidth is. Example: 11906 twips
                // gives 11906 / 1440 × 2.54 ≈ 21.00 cm, and 16838 twips gives ≈ 29.70 cm, each
                // within 0.01 cm.
                double width = double.Parse(sectPr.Elements<PageSize>().First().Width.ToString()) / 1440 * 2.54;
                double height = double.Parse(sectPr.Elements<PageSize>().First().Height.ToString()) / 1440 * 2.54;
                if ((Math.Abs(width - pgSzWidth) > 0.01) || (Math.Abs(height - pgSzHeight) > 0.01))
                {
                    return false;
                }
            }
            //页面方向
            if (pgSzOrientation != "")
            {
                if ((sectPr.Elements<PageSize>().Count() == 0)) { return false; }
                // The orientation is compared as the text of the Orient attribute.
                if (sectPr.Elements<PageSize>().First().Orient.ToString() != pgSzOrientation) { return false; }
            }
            //页边距
            if (pgMarTop != 0)
            {
                if ((sectPr.Elements<PageMargin>().Count() == 0)) { return false; }
                // Only pgMarTop being non-zero turns on this check, but all four margins are then
                // compared with a 0.01 cm tolerance. For example, 1440 twips equals 2.54 cm.
                double top = double.Parse(sectPr.Elements<PageMargin>().First().Top.ToString()) / 1440 * 2.54;
                double bottom = double.Parse(sectPr.Elements<PageMargin>().First().Bottom.ToString()) / 1440 * 2.54;
                double left = double.Parse(sectPr.Elements<PageMargin>().First().Left.ToString()) / 1440 * 2.54;
                double right = double.Parse(sectPr.Elements<PageMargin>().First().Right.ToString()) / 1440 * 2.54;
                if ((Math.Abs(top - pgMarTop) > 0.01) || (Math.Abs(bottom - pgMarBottom) > 0.01) || (Math.Abs(left - pgMarLeft) > 0.01) || (Math.Abs(right - pgMarRight) > 0.01))
                {
                    return false;
                }
            }
            //如果页面边框设置在页面属性中，则判断阴影边框
            if (pgBordersShadow != "")
            {
                if ((sectPr.Elements<PageBorders>().Count() == 0)) { return false; }
                // Only checks that the top border has a Shadow attribute. The pgBordersShadow
                // value and the other borders are not compared.
                if (sectPr.Elements<PageBorders>().First().TopBorder.Shadow == null)
                { return false; }
            }
            //检查页码起始值
            if (pgNumTypeStart != "")
            {
                if (sectPr.Elements<PageNumberType>().Count() == 0 || sectPr.Elements<PageNumberType>().First().Start == null) { return false; }
                // The page numbering start is compared as text, for example "1".
                if (sectPr.Elements<PageNumberType>().First().Start.ToString() != pgNumTypeStart) { return false; }
            }
            return true;
        }
        /// <summary>
        /// 检查一页的相关属性
        /// 根据开始文本的分页符来计共有多少页，然后检查该页的方向
        /// </summary>
        /// <param name="startText"></param>
        /// <param name="orientation"></param>
        /// <returns></returns>
        private bool CheckSinglePage(string startText, string orientation = "")
        {
            //自动计算总共有多少页
            IEnumerable<Paragraph> paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
            //分页符在paragraph层级
            List<int> pageBrIndex = new List<int>();
            //记录开始文本所在的页数
            int pageStartIndex = -1;
            // orderIndex is the position of each direct Body paragraph. pageBrIndex records the
            // positions of paragraphs that contain a rendered page break, and each of those is
            // treated as the first paragraph of a page.
            int orderIndex = 0;
            foreach (Paragraph par in paragraphs)
            {
                //找到所有的分页符的paragraph,并记录
                if (par.Descendants<LastRenderedPageBreak>().Count() > 0)
                {
                    pageBrIndex.Add(orderIndex);
                    //记录段落文本中包含开始文本的页数
                    if (par.InnerText.Contains(startText))
                    {
                        // The start text counts only when it is in a paragraph that itself begins
                        // a page. A later matching page-start paragraph overwrites an earlier one,
                        // so the last match wins.
                        pageStartIndex = orderIndex;
                    }

                }
                orderIndex++;
            }
            //记录满足方向的页数，-1表示没有找到设置的方向
            int pageOrientation = -1;

            if (orientation != "")
            {
                // Finds the first paragraph, at or after the start page, that ends a section with
                // the requested orientation. That section's settings cover the pages before its
                // ending paragraph, up to and including that paragraph's page.
                int paraIndex = 0;
                foreach (Paragraph para in paragraphs)
                {
                    if (para.Descendants<SectionProperties>().Count() > 0)
                    {
                        if (para.Descendants<SectionProperties>().First().Descendants<PageSize>().First().Orient != null)
                        {
                            if (para.Descendants<SectionProperties>().First().Descendants<PageSize>().First().Orient.ToString() == orientation)
                            {
                                // If the start text was not found, pageStartIndex stays -1 and any
                                // section ending passes this test. The result is still rejected
                                // later by the start-page lookup.
                                if (paraIndex >= pageStartIndex)
                                {
                                    pageOrientation = paraIndex;
                                    break;
                                }

                            }
                        }
                    }
                    paraIndex++;
                }
            }
            // 如果起始文本页数匹配，或者方向的页数匹配
            if (orientation == "")
            {
                // With no orientation requested, the result only says whether the start text was
                // found on a page-starting paragraph.
                return (pageStartIndex >= 0);
            }
            // Locates the start page among the page breaks. The matching section must end before
            // the next page begins. Example: breaks at 0, 5 and 12 with the start at 5 pass for a
            // section ending at 9, because 9 < 12, and fail for one ending at 14.
            for (int i = 0; i < pageBrIndex.Count; i++)
            {
                if (pageBrIndex[i] == pageStartIndex)
                {
                    // The last page has no following break, so any matching section ending after
                    // it is accepted.
                    if (i == pageBrIndex.Count - 1)
                    {
                        //分页符的最后一个，paragraphs.Count()就是在这一页
                        return (pageStartIndex >= 0 && pageOrientation >= 0);
                    }
                    else
                    {
                        return (pageStartIndex >= 0 && pageOrientation >= 0 && pageOrientation < pageBrIndex[i + 1]);
                    }
                }
            }
            // Reached when an orientation is requested but the start text was never found on a
            // page-starting paragraph.
            return false;


        }
        /// <summary>
        /// 根据页数检查页面方向
        /// </summary>
        /// <param name="pageNumber"></param>
        /// <param name="orientation"></param>
        /// <returns></returns>
        private bool CheckPageOrientation(int pageNumber, string orientation)
        {
            //自动计算总共有多少页
            IEnumerable<Paragraph> paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
            // Collects the direct Body paragraphs of page pageNumber, counting pages from 1.
            List<DocumentFormat.OpenXml.Wordprocessing.Paragraph> paraInOnePage = new List<Paragraph>();
            int pageIndex = 1;
            foreach (Paragraph par in paragraphs)
            {
                //分页后段落添加进 page，直到下一个分页符
                if (par.Descendants<LastRenderedPageBreak>().Count() > 0)
                {
                    // The counter advances before the page test, so the paragraph that holds the
                    // break belongs to the new page. Example: for A, B(break), C, D(break), page 1
                    // is A, page 2 is B and C, and page 3 is D. A pageNumber of 0 or past the end
                    // gives an empty list.
                    pageIndex++;
                }
                if (pageIndex == pageNumber)
                {
                    paraInOnePage.Add(par);
                }

            }

            Console.WriteLine("paragraphs in one page count:{0}", (paraInOnePage.Count()));
            // This empty fallback has no PageSize, so a page where no section ends returns false
            // below.
            SectionProperties sectPr = new SectionProperties();
            foreach (Paragraph para in paraInOnePage)
            {
                if (para.Descendants<SectionProperties>().Count() > 0)
                {
                    // Only the first section ending on the page is used.
                    sectPr = para.Descendants<SectionProperties>().First();
                    Console.WriteLine("has founded the sectionProperties");
                    break;
                }
            }
            //如果该页有节属性，用节属性的Orient判断方向
            if ((sectPr.Elements<PageSize>().Count() > 0))
            {
                PageSize pageSize = sectPr.Elements<PageSize>().First();
                // A missing Orient attribute leads to false, whatever orientation was asked for.
                if (pageSize.Orient != null)
                {
                    if (pageSize.Orient.ToString() == orientation)
                    {
                        Console.WriteLine("page.Orientation:{0}", pageSize.Orient.ToString());
                        return true;
                    }
                }
            }
            else
            {
                return false;
            }
            // Reached when the page's section has a PageSize but its orientation is missing or
            // different.
            return false;

        }
    }
}
