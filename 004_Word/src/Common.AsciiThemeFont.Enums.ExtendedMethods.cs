/*
 * Resolves the ASCII font name for a paragraph when it is given only as a theme reference, and
 * adds shared enums plus small string, number and element-walking extension methods.
 * GetAsciiThemeFont first tries the paragraph's own RunFonts and, only if that leaves
 * values["rFonts_ascii"] empty, tries the document-default RunFonts in the styles part, reading
 * typefaces from the theme's major or minor font. The number helpers parse leniently, turning any
 * unparsable text into 0, and round with Math.Round. The PreviousElement, PreviousElementExactly
 * and NextElement methods walk a paragraph's siblings toward the nearest element of a wanted type,
 * and two of them climb ancestors when no sibling has one.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System.Drawing.Imaging;
using DocumentFormat.OpenXml.Validation;

namespace Word
{
    public partial class Common
    {
        /// <summary>
        /// Takes the first RunFonts anywhere under pPr; an explicit Ascii attribute makes this step
        /// write nothing, because only bare theme references are resolved here.
        /// </summary>
        public static void GetAsciiThemeFont(ref WordprocessingDocument doc, ParagraphProperties pPr, ref JObject values)
        {
            var run_Property = pPr.Descendants<RunFonts>().FirstOrDefault();
            if (run_Property != null)
            {
                if (run_Property.Ascii == null && run_Property.AsciiTheme != null)
                {
                    // A theme value whose string form contains "Major" maps to the theme's major
                    // Latin typeface and one containing "Minor" to the minor one; if neither
                    // matches or the theme part is absent, values is left unchanged.
                    if (run_Property.AsciiTheme.Value.ToString().Contains("Major"))
                    {
                        var majorFont = doc.MainDocumentPart.ThemePart?.Theme.Descendants<DocumentFormat.OpenXml.Drawing.MajorFont>().FirstOrDefault();
                        if (majorFont != null && majorFont.LatinFont != null)
                        {
                            values["rFonts_ascii"] = majorFont.LatinFont.Typeface?.Value?.ToString();
                        }
                    } 
                    if (run_Property.AsciiTheme.Value.ToString().Contains("Minor"))
                    {
                        var minorFont = doc.MainDocumentPart.ThemePart?.Theme?.Descendants<DocumentFormat.OpenXml.Drawing.MinorFont>().FirstOrDefault();
                        if (minorFont != null && minorFont.LatinFont != null)
                        {
                            values["rFonts_ascii"] = minorFont.LatinFont.Typeface?.Value?.ToString();
                        }

                    }
                }
            }

            // The fallback runs when the key is absent or its text is empty. A typeface stored as
            // null above also counts as empty, since a null JValue prints as an empty string. A
            // non-empty value already present, even one set by the caller, blocks it.
            if (values["rFonts_ascii"] == null || values["rFonts_ascii"].ToString() == "")
            {

                var type = doc.MainDocumentPart.StyleDefinitionsPart;
                if (type != null && type.Styles != null)
                {
                    if (type.Styles.DocDefaults != null)
                    {
                        // Reads the first RunFonts in the document defaults, the base formatting
                        // that applies when a paragraph sets no font itself, and resolves it with
                        // the same Major/Minor rule as above.
                        var run_Property_1 = type.Styles.DocDefaults.Descendants<RunFonts>().FirstOrDefault();
                        if (run_Property_1 != null && run_Property_1.Ascii == null && run_Property_1.AsciiTheme != null)
                        {
                            if (run_Property_1.AsciiTheme.Value.ToString().Contains("Major"))
                            {
                                var majorFont = doc.MainDocumentPart.ThemePart?.Theme.Descendants<DocumentFormat.OpenXml.Drawing.MajorFont>().FirstOrDefault();
                                if (majorFont != null && majorFont.LatinFont != null)
                                {
                                    values["rFonts_ascii"] = majorFont.LatinFont.Typeface?.Value?.ToString();
                                }
                            }
                            if (run_Property_1.AsciiTheme.Value.ToString().Contains("Minor"))
                            {
                                var minorFont = doc.MainDocumentPart.ThemePart?.Theme?.Descendants<DocumentFormat.OpenXml.Drawing.MinorFont>().FirstOrDefault();
                                if (minorFont != null && minorFont.LatinFont != null)
                                {
                                    values["rFonts_ascii"] = minorFont.LatinFont.Typeface?.Value?.ToString();
                                }

                            }
                        }
                    }
                }
            }
        }

        #region enum

        /// <summary>
        /// 页眉页脚类型的枚举
        /// </summary>
        public enum HeaderFooterType
        {
            /// <summary>
            /// Numbered from 1, so 0 matches no named kind; headers take 1 to 4 and footers 5 to 8
            /// in the same Default, Odd, Even, First order.
            /// </summary>
            DefaultHeader = 1,
            OddHeader = 2,
            EvenHeader = 3,
            FirstHeader = 4,
            DefaultFooter = 5,
            OddFooter = 6,
            EvenFooter = 7,
            FirstFooter = 8
        }
        /// <summary>
        /// 文本匹配模式
        /// </summary>
        public enum MatchMode
        {
            /// <summary>
            /// Also starts at 1, so an unset value of 0 is neither Text nor Regex.
            /// </summary>
            Text = 1,
            Regex = 2
        }
        /// <summary>
        /// 方向枚举
        /// </summary>
        public enum Direction
        {
            Up = 1,
            Down = 2
        }
        #endregion
    }

    internal static class ExtendedMethods
        {
            /// <summary>
            /// Inclusive tolerance of 0.1: 12.05 against 12.1 differ by about 0.05 and count as
            /// equal, while 12.0 against 12.3 do not.
            /// </summary>
            public static bool Equals2About(this float a, float b)
            {
                return Math.Abs(a - b) <= 0.1;
            }

            /// <summary>
            /// 判定字符串是否匹配某正则
            /// </summary>
            public static bool IsMatch(this string input, string pattern, System.Text.RegularExpressions.RegexOptions option = System.Text.RegularExpressions.RegexOptions.IgnoreCase)
            {
                // Matching ignores case unless the caller passes other options; Regex throws
                // ArgumentNullException for a null input or pattern.
                return System.Text.RegularExpressions.Regex.IsMatch(input, pattern, option);
            }

            /// <summary>
            /// 正则表达式查找文本
            /// </summary>
            public static string Find(this string input, string pattern, System.Text.RegularExpressions.RegexOptions options = System.Text.RegularExpressions.RegexOptions.IgnoreCase)
            {
                // Only the first match is returned. An empty string means no match, but a pattern
                // able to match nothing, such as "a*", also yields an empty string on success.
                var macth = System.Text.RegularExpressions.Regex.Match(input, pattern, options);
                if (macth.Success)
                {
                    return macth.Value;
                } else
                {
                    return string.Empty;
                }
            }

            /// <summary>
            /// 去除字符串中空白（包括空格，空行等）
            /// </summary>
            public static string TrimAll(this string input)
            {
                // \s covers spaces, tabs and line breaks, so "a b\r\n c" becomes "abc".
                return System.Text.RegularExpressions.Regex.Replace(input, @"\s*", "");
            }

            /// <summary>
            /// 将字符串转数值（整数）
            /// </summary>
            public static int ToInt(this string str)
            {
                // TryParse leaves 0 on failure, so "abc", null, "12.5" and an overflowing
                // "3000000000" all give 0, while surrounding whitespace such as " 42 " is
                // accepted.
                int result = 0;
                int.TryParse(str, out result);
                return result;
            }

            /// <summary>
            /// 将字符串转数值（浮点型）
            /// </summary>
            public static float ToFloat(this string str)
            {
                // Parsing follows the current culture's decimal separator; any failure yields 0.
                float result = 0;
                float.TryParse(str, out result);
                return result;
            }

            /// <summary>
            /// 将字符串转数值（浮点型），并保留指定小数位数
            /// </summary>
            public static float ToFloat(this string str, int decimals)
            {
                float result = 0;
                float.TryParse(str, out result);
                // The float is widened to double before rounding, so "3.14159" with 2 decimals
                // gives 3.14; decimals outside 0 to 15 makes Math.Round throw.
                return (float)Math.Round(result, decimals);
            }

            /// <summary>
            /// 四舍五入
            /// </summary>
            public static float round(this float val, int decimals)
            {
                return (float)Math.Round(val, decimals);
            }

            /// <summary>
            /// 四舍五入（double型）
            /// </summary>
            /// <param name="decimals">保留小数位数，默认2位</param>
            public static double ToDouble(this string str, int decimals = 2)
            {
                // With the default of 2 decimals, "1.2345" gives 1.23 and unparsable text gives 0.
                double result = 0;
                double.TryParse(str, out result);
                return Math.Round(result, decimals);
            }

            /// <summary>
            /// 获取元素前一个相邻元素，如果位于顶层，或者上一个相邻节点为空节点，继续往上寻找相邻节点
            /// </summary>
            /// <typeparam name="T">往上寻找的目标节点类型（OpenXmlElement的派生类）</typeparam>
            public static T PreviousElement<T>(this Paragraph p) where T : OpenXmlElement
            {

                // When the paragraph is the first child of its parent, the result is null at once,
                // without looking at ancestors.
                var previousEl = p.PreviousSibling();
                if (previousEl == null)
                {
                    return default(T);
                }
                // 跳过空行
                while (!(previousEl is T) && !previousEl.Descendants<T>().Any() && previousEl.PreviousSibling() != null)
                {
                    previousEl = previousEl.PreviousSibling();
                }
                // The loop above stops at the first earlier sibling that is or contains T, or else
                // at the parent's first child.
                if (previousEl is T)
                {
                    return previousEl as T;
                }
                if (previousEl.Descendants<T>().Any())
                {
                    // The last descendant is the T nearest the paragraph in document order.
                    return previousEl.Descendants<T>().LastOrDefault();
                }
                else
                {
                    // No sibling had a T, so the search climbs. Each ancestor is returned if it is
                    // T, or else its nearest earlier sibling of type T is taken. Example with T =
                    // Paragraph and a paragraph in a table cell whose only earlier sibling is the
                    // cell properties: the cell and row have no earlier paragraph siblings, and
                    // the table's earlier paragraph in the body is returned.
                    foreach (var item in previousEl.Ancestors())
                    {
                        if (item is T)
                        {
                            return (item as T);
                        } else
                        {
                            if (item.PreviousSibling<T>() != null)
                            {
                                return (item.PreviousSibling<T>());
                            }
                        }
                    }
                    return default(T);
                }
            }


            /// <summary>
            /// 获取元素前一个相邻元素，如果位于顶层，或者上一个相邻节点为空节点，继续往上寻找相邻节点
            /// </summary>
            /// <typeparam name="T">往上寻找的目标节点类型（OpenXmlElement的派生类）</typeparam>
            public static T PreviousElementExactly<T>(this Paragraph p) where T : OpenXmlElement
            {

                // Unlike PreviousElement, this never climbs ancestors and only passes over
                // siblings whose text is blank and that hold no T; a sibling with visible text
                // stops the search.
                var previousEl = p.PreviousSibling();
                if (previousEl == null)
                {
                return default(T);
                }
                // 跳过空行
                if (previousEl is T)
                {
                    return previousEl as T;
                } else
                    while (previousEl != null && !(previousEl is T) && !previousEl.Descendants<T>().Any() && string.IsNullOrWhiteSpace(previousEl.InnerText))
                {
                    previousEl = previousEl.PreviousSibling();
                }
                // The walk ran past the parent's first child, so there is no match.
                if (previousEl == null)
                {
                    return default(T);
                    }
                if (previousEl is T)
                {
                    return previousEl as T;
                }
                // The stopping sibling may hold no T, in which case this returns null. With T =
                // Paragraph and a preceding table, the table's last paragraph is returned.
                return previousEl.Descendants<T>().LastOrDefault();
            }
        /// <summary>
        /// 获取元素后一个相邻元素，如果位于底层，或者下一个相邻节点为空节点，继续往下寻找相邻节点
        /// </summary>
        /// <typeparam name="T">往下寻找的目标节点类型（OpenXmlElement的派生类）</typeparam>
        public static T NextElement<T>(this Paragraph p) where T : OpenXmlElement
        {

            // Mirrors PreviousElement in the forward direction. It returns the first T inside a
            // containing sibling and, when none is found, climbs ancestors testing each one or its
            // nearest following sibling of type T.
            var nextEl = p.NextSibling();
            if (nextEl == null)
            {
                return default(T);
            }
            // 跳过空行
            while (!(nextEl is T) && !nextEl.Descendants<T>().Any() && nextEl.NextSibling() != null)
            {
                nextEl = nextEl.NextSibling();
            }
            if (nextEl is T)
            {
                return nextEl as T;
            }
            if (nextEl.Descendants<T>().Any())
            {
                return nextEl.Descendants<T>().FirstOrDefault();
            }
            else
            {
                // Reached only when the scan stopped at the parent's last child without finding
                // any T.
                foreach (var item in nextEl.Ancestors())
                {
                    if (item is T)
                    {
                        return (item as T);
                    }
                    else
                    {
                        if (item.NextSibling<T>() != null)
                        {
                            return (item.NextSibling<T>());
                        }
                    }
                }
                return default(T);
            }

        }

    }
    }
