/*
 * Reads formatting from the Word document held in doc and compares it with expected values,
 * returning true only on a match and changing nothing in the document. Targets are picked either
 * by 1-based position or by a key passed to GetParagraphsByKey. Positions count paragraphs among
 * the body's direct children and sections in document order. An integer type code chooses which
 * property is read, and raw Open XML units are converted before comparing: twips to centimetres
 * for page setup, and hundredths for line spacing and character indentation. Most missing elements
 * make a check return false, while font-name checks also consult the paragraph style.
 */
using System;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;

namespace ZalbeTo
{
    partial class Word
    {
        /// <summary>
        /// Reads one page-setup value of the section at 1-based sectionOrder and accepts it when
        /// within 0.02 cm of value; types 0 and 1 pick height and width, and types 2 to 7 pick the
        /// top, bottom, left, right, header and footer margins.
        /// </summary>
        private bool CheckPageSetup(int type, double value,int sectionOrder=1)//类型，值,节序号
        {
            // Descendants finds section properties both inside paragraphs (section breaks) and at
            // the end of the body, in document order, so index sectionOrder-1 holds that section's
            // settings.
            var sectionProperties = doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>();
            if (sectionProperties.Count() < sectionOrder) return false;
             
            SectionProperties pagesetup = sectionProperties.ElementAt(sectionOrder-1);
            PageSize pageSize = pagesetup.Elements<PageSize>().FirstOrDefault();
            PageMargin pageMargin = pagesetup.Elements<PageMargin>().FirstOrDefault();
            string rlt = "";
            switch (type)
            {
                case 0:rlt = pageSize.Height + "";break;
                case 1:rlt = pageSize.Width+"";break;
                case 2:rlt = pageMargin.Top+"";break;
                case 3:rlt = pageMargin.Bottom+"";break;
                case 4:rlt = pageMargin.Left+"";break; 
                case 5:rlt = pageMargin.Right+"";break;
                case 6:rlt = pageMargin.Header+"";break;
                case 7:rlt = pageMargin.Footer+"";break;
            }
           // Twips to centimetres, at 1440 twips and 2.54 cm per inch: a margin of 1800 twips
           // gives 1800/1440*2.54 = 3.175, which matches value 3.17 because the difference 0.005
           // is under 0.02.
           double dd = double.Parse(rlt)*1.0/1440*2.54;
            return Math.Abs(dd - value)<0.02;
        }
        /// <summary>
        /// Succeeds when the document background's VML fill has a title equal to name and, if
        /// value1 is non-empty, a fill type whose string form equals value1; an empty value1 skips
        /// the type test.
        /// </summary>
        private bool CheckBackImage(string name,string value1="")
        {
            DocumentBackground bg = doc.MainDocumentPart.Document.DocumentBackground;
            if (bg == null) return false;
            // The check fails when the background holds no VML background element.
            DocumentFormat.OpenXml.Vml.Background v =  bg.Elements<DocumentFormat.OpenXml.Vml.Background>().FirstOrDefault();
            if (v == null) return false;
            DocumentFormat.OpenXml.Vml.Fill fill = v.Fill;
            if(fill==null)return false;
            if (fill.Title==null||fill.Title.ToString() != name) return false;
            if (value1 != "")
            {
                if (fill.Type==null||fill.Type.ToString() != value1) return false;
            }
            return true;
        }
        /// <summary>
        /// Checks the paragraph at 1-based paraOrder among the body's direct paragraphs, optionally
        /// requiring its text to contain text; type picks font name, size in points, colour or
        /// vertical alignment.
        /// </summary>
        private bool CheckFont(int paraOrder, int type, string value,string text="")
        {
            var paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
            if (paragraphs.Count()<paraOrder) return false; 
            var para = paragraphs.ElementAt(paraOrder - 1);//段落
            // An empty text skips the content test, so callers can check by position alone.
            if (text.Length>0&&!para.InnerText.Contains(text)) 
                return false;
            if (type == 0)//字体
            {
                var runFontsList = para.Descendants<RunFonts>();
                if (runFontsList.Count() == 0) return false;
                // Any single run font naming value in its Ascii or EastAsia slot is enough.
                foreach (var p in runFontsList)
                {
                    if (p.Ascii == value || p.EastAsia == value) return true;
                } 
                // With no direct match the paragraph style, looked up through GetStyleById,
                // decides, and only its EastAsia font is compared.
                if (para.ParagraphProperties == null || para.ParagraphProperties.ParagraphStyleId == null) return false;
                string pId = para.ParagraphProperties.ParagraphStyleId.Val;
                Style sty = GetStyleById(pId); 
                if (sty.StyleRunProperties.RunFonts.EastAsia == value) return true; 
                 
            }
            else if (type == 1)//字号
            {
                var fontSizeList = para.Descendants<FontSize>();
                if (fontSizeList.Count() == 0) return false;
                foreach (var p in fontSizeList)
                {
                    // value is in points while FontSize stores half-points, so value "10.5"
                    // becomes 21 and matches a Val of "21"; any one run with that size satisfies
                    // the check.
                    if (p.Val.ToString() == (Convert.ToDouble(value) * 2).ToString()) return true;
                } 
            }
            else if (type == 2)//字体色
            {
                var colorList = para.Descendants<Color>();
                if (colorList.Count() == 0) return false;
                // Only the first colour element in the paragraph is compared; colours of later
                // runs are ignored.
                return colorList.First().Val.ToString() == value;
            }
            else if (type == 3)//上标 
            {
                // Only the first vertical-alignment element counts, compared by its string form
                // with value.
                VerticalTextAlignment vva = para.Descendants<VerticalTextAlignment>().FirstOrDefault(); 
                if (vva == null) return false; 
                return (vva.Val!=null&&vva.Val.ToString() == value);
            }
            return false;
        }
        /// <summary>
        /// Scans every paragraph returned by GetParagraphsByKey and returns true at the first run
        /// or style that satisfies the comparison; compare 0 means equal, 1 not equal, 2 greater, 3
        /// less, and 4 either a semicolon-separated set (names, colours) or an inclusive "min;max"
        /// range (sizes).
        /// </summary>
        private bool CheckFontEx(string paraKey, int type, int compare,string value1)
        {
            var paragraphs = GetParagraphsByKey(paraKey);
            System.Console.WriteLine("paragraphs count:{0}", paragraphs.Count());
            foreach (var para in paragraphs)
            {
                if (type == 0)
                {
                    var runFontsList = para.Descendants<RunFonts>();
                    if (runFontsList.Count() > 0)
                    {
                        foreach (var p in runFontsList)
                        {
                            if (p.Ascii != null || p.EastAsia != null)
                            {
                                // For compare 1 a run font counts only when neither Ascii nor
                                // EastAsia equals value1, so a run whose EastAsia matches but
                                // whose Ascii differs does not pass.
                                if (compare == 0)
                                {
                                    if (p.Ascii == value1 || p.EastAsia == value1) return true;
                                }
                                else if (compare == 1)
                                {
                                    if (p.Ascii != value1 && p.EastAsia != value1) return true;
                                }
                                else if (compare == 4)
                                {
                                    // With value1 "A;B", a run passes when its Ascii or EastAsia
                                    // equals A or B.
                                    string[] vs = value1.Split(';');
                                    foreach (string v in vs)
                                    {
                                        if (p.Ascii == v || p.EastAsia == v) return true;
                                    }
                                }

                            }
                        }
                    }

                    // Even when run fonts exist but none matched, the check falls through to a
                    // style: the paragraph's own style by id, or the style named Normal when it
                    // has none; only the first RunFonts in that style is tested, and compare 4 is
                    // not applied at this level.
                    var styles = new Style();
                    var allStyles = doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<Style>();
                    if (para.ParagraphProperties != null && para.ParagraphProperties.ParagraphStyleId != null)
                    {
                        string paraStyleId =  para.ParagraphProperties.ParagraphStyleId.Val.ToString();
                        foreach (var style in allStyles)
                        {
                            if (style.StyleId.ToString() == paraStyleId)
                            {
                                styles = style;break;
                            }
                        }
                    }
                    else
                    {
                        styles = allStyles.Where(styleIt => styleIt.StyleName.Val.ToString() == "Normal").FirstOrDefault();
                    }

                    var runFonts = styles.Descendants<RunFonts>().FirstOrDefault();
                    if (runFonts != null)
                    {
                        if (compare == 0)
                        {
                            if (runFonts.EastAsia == value1 || runFonts.Ascii == value1) return true;
                        }
                        else if (compare == 1)
                        {
                            if (runFonts.EastAsia != value1 && runFonts.Ascii != value1) return true;
                        } 
                    }
                     
                    // When this paragraph does not match, the next paragraph is checked.
                    continue;
                }
                else if (type == 1)//字号
                {
                    // Sizes here are compared as raw half-point values, unlike CheckFont, so 12 pt
                    // must be given as "24".
                    var fontSizeList = para.Descendants<FontSize>();                     
                    foreach (var p in fontSizeList)
                    {
                        if (compare == 0)
                        {
                            if (p.Val == value1) return true;
                        }
                        else if (compare == 1)
                        {
                            if (p.Val != value1) return true;
                        }
                        else if (compare == 2)
                        {
                            if (p.Val != null && double.Parse(p.Val) > double.Parse(value1)) return true;
                        }
                        else if (compare == 3)
                        {
                            if (p.Val != null && double.Parse(p.Val) < double.Parse(value1)) return true;
                        }
                        else if (compare == 4)
                        {
                            string[] vs = value1.Split(';');
                            // Range form: value1 "20;24" accepts a Val of 22 because 22 >= 20 and
                            // 22 <= 24, so both ends are inclusive.
                            if (p.Val != null && double.Parse(p.Val) >= double.Parse(vs[0]) && double.Parse(p.Val) <= double.Parse(vs[1])) return true;
                        }
                    }
                }
                else if (type == 2)//字体色
                { 
                    foreach (var p in para.Descendants<Color>())
                    {
                        if (compare == 0)
                        {
                            if (p.Val != null && p.Val.ToString() == value1) return true;
                        }
                        else if (compare == 1)
                        {
                            if (p.Val != null && p.Val.ToString() != value1) return true;
                        }
                        else if (compare == 4)
                        {
                            string[] vs = value1.Split(';');
                            foreach (string v in vs)
                            {
                                if (p.Val != null && p.Val.ToString() == v) return true;
                            }
                        } 
                    }
                } 
                else if (type == 3)//上标 
                {
                    VerticalTextAlignment vva = para.Descendants<VerticalTextAlignment>().FirstOrDefault();
                    // As in CheckFont, only the first vertical-alignment element of each paragraph
                    // is examined.
                    if (vva != null && vva.Val != null && vva.Val.ToString() == value1) return true; 
                }
            }
            // Reached when no paragraph matched, including when the key found no paragraphs at
            // all.
            return false;
        } 
        /// <summary>
        /// Checks a paragraph's direct properties; paraOrder is 1-based within section
        /// sectionOrder, or negative to count back from the last body paragraph.
        /// </summary>
        private bool CheckParagraph(int paraOrder, int type, string value ,int sectionOrder)
        {
            int offset = 0;
            if(sectionOrder>1)
            {   
                int sectionMatch = 0;
                var paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
                foreach(var p in paragraphs)
                {
                    // offset counts paragraphs up to and including the one carrying the section
                    // break that ends section sectionOrder-1.
                    offset++;
                    if(p.Descendants<SectionProperties>().Count()>0)
                    {
                        sectionMatch ++;
                        // The count stops at the paragraph that closes section sectionOrder-1.
                        // Section 1 has no paragraphs before it, so it is not counted.
                        if(sectionMatch == sectionOrder-1)
                        {
                            break;
                        }
                    }
                }
            }
            // With sectionOrder 2 and the first break in paragraph 5, offset is 5, so paraOrder 1
            // selects the 6th paragraph; if too few breaks exist, offset equals the paragraph
            // count and a positive paraOrder then fails the count test.
            paraOrder += offset;
            var paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
            if (paras.Count() < paraOrder) return false;

            DocumentFormat.OpenXml.Wordprocessing.Paragraph para;
            if(paraOrder <0)
            {
                // paraOrder -1 maps to index Count-1, which is the last paragraph.
                para = paras.ElementAt(paras.Count()+paraOrder);
            }
            else
            {
                para = paras.ElementAt(paraOrder - 1);
            }
            
            ParagraphProperties prop = para.ParagraphProperties;//段落属性
            // Only properties set directly on the paragraph are read; settings inherited from
            // styles are not consulted, so their absence yields false.
            if (prop == null) return false;
            if (type == 0)//段落-对齐方式
            {
               Justification just = prop.Justification;
               if(just == null)return false;
               // The alignment is compared with value by its string form.
               return just.Val.ToString() == value; 
            }
            else if (type == 1)//段前
            {
                SpacingBetweenLines sbl = prop.SpacingBetweenLines;
                if (sbl == null || sbl.BeforeLines == null) return false;
                // BeforeLines is stored in hundredths of a line, so 50 means 0.5 lines; the
                // comparison is exact, with no tolerance.
                return (double.Parse(sbl.BeforeLines.ToString()) / 100) == double.Parse(value);
            }
            else if (type == 2)//段后
            {
                SpacingBetweenLines sbl = prop.SpacingBetweenLines;
                if (sbl == null||sbl.AfterLines==null) return false;
                return (double.Parse(sbl.AfterLines.ToString()) / 100) == double.Parse(value);
            }
            else if (type == 3)//首行缩进 indentation
            {
                Indentation id = prop.Indentation;
                if(id==null||id.FirstLineChars==null)return false;
                // FirstLineChars is in hundredths of a character, so 200 equals value "2".
                return ((double.Parse(id.FirstLineChars.ToString()) / 100) == double.Parse(value));
            }
            else if (type == 4)//indentation
            {
                Indentation id = prop.Indentation;
                if (id == null || id.FirstLine == null) return false;
                // FirstLine is compared as its raw string in twips, with no unit conversion.
                return (id.FirstLine.ToString() == value);
            }

            return false;
        }
   }
}
