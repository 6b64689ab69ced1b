/*
 * Extracts paragraph formatting into JSON objects keyed by Chinese labels, either for paragraphs
 * found by regular expression or for a named paragraph style. GetParagraphFormat is the single
 * mapping from a ParagraphFormat value to a label and a value, and every paragraph-based method
 * routes through it. GetStyleParagraphFormats repeats the same labels in its own switch but reads
 * from the style's character and paragraph formats. Paragraphs are located with the document's
 * Find and chosen by index through Common.ElementAt, and a null document always yields an empty
 * object.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;

using Newtonsoft.Json.Linq;
using Pelbelio.Doc;
using Pelbelio.Doc.Documents;

namespace Word
{
    public class ZGet
    {
        /// <summary>
        /// Returns the label and the value for one format, with values converted implicitly to
        /// JToken. A format with no matching case returns a default pair whose key and value are
        /// both null.
        /// </summary>
        public static KeyValuePair<string, JToken> GetParagraphFormat(Paragraph p, ParagraphFormat format)
        {
            switch (format)
            {
                case ParagraphFormat.FontCN:
                    return new KeyValuePair<string, JToken>("中文字体", p.CharacterFormat.FontCN);
                case ParagraphFormat.FontEN:
                    return new KeyValuePair<string, JToken>("西文字体", p.CharacterFormat.FontEN);
                case ParagraphFormat.FontSize:
                    return new KeyValuePair<string, JToken>("字号", p.CharacterFormat.FontSizeCN);
                case ParagraphFormat.Bold:
                    return new KeyValuePair<string, JToken>("加粗", p.CharacterFormat.Bold);
                case ParagraphFormat.Italic:
                    return new KeyValuePair<string, JToken>("斜体", p.CharacterFormat.Italic);
                case ParagraphFormat.LeftIndent:
                    return new KeyValuePair<string, JToken>("左侧缩进(磅)", p.Format.LeftIndent);
                case ParagraphFormat.LeftCharsIndent:
                    return new KeyValuePair<string, JToken>("左侧缩进(字符)", p.Format.LeftCharsIndent);
                case ParagraphFormat.RightIndent:
                    return new KeyValuePair<string, JToken>("右侧缩进(磅)", p.Format.RightIndent);
                case ParagraphFormat.RightCharsIndent:
                    return new KeyValuePair<string, JToken>("右侧缩进(字符)", p.Format.RightCharsIndent);
                case ParagraphFormat.FirstLineIndent:
                    return new KeyValuePair<string, JToken>("首行缩进(磅)", p.Format.FirstLineIndent);
                case ParagraphFormat.FirstLineCharsIndent:
                    return new KeyValuePair<string, JToken>("首行缩进(字符)", p.Format.FirstLineCharsIndent);
                case ParagraphFormat.HangingIndent:
                    return new KeyValuePair<string, JToken>("悬挂缩进(磅)", p.Format.HangingIndent);
                case ParagraphFormat.HangingCharsIndent:
                    return new KeyValuePair<string, JToken>("悬挂缩进(字符)", p.Format.HangingCharsIndent);
                case ParagraphFormat.BeforeSpacing:
                    return new KeyValuePair<string, JToken>("段前间距(磅)", p.Format.BeforeSpacing);
                case ParagraphFormat.BeforeLinesSpacing:
                    return new KeyValuePair<string, JToken>("段前间距(行)", p.Format.BeforeLinesSpacing);
                case ParagraphFormat.BeforeAutoSpacing:
                    return new KeyValuePair<string, JToken>("自动调整段前间距", p.Format.BeforeAutoSpacing);
                case ParagraphFormat.AfterSpacing:
                    return new KeyValuePair<string, JToken>("段后间距(磅)", p.Format.AfterSpacing);
                case ParagraphFormat.AfterLinesSpacing:
                    return new KeyValuePair<string, JToken>("段后间距(行)", p.Format.AfterLinesSpacing);
                case ParagraphFormat.AfterAutoSpacing:
                    return new KeyValuePair<string, JToken>("自动调整段后间距", p.Format.AfterAutoSpacing);
                case ParagraphFormat.LineSpacing:
                    return new KeyValuePair<string, JToken>("行距", p.Format.LineSpacing);
                case ParagraphFormat.LineSpacingRule:
                    // The line-spacing rule is an enum, which has no implicit JToken conversion,
                    // so it is stored as its name string.
                    LineSpacingRule rl = p.Format.LineSpacingRule;
                    return new KeyValuePair<string, JToken>("行距类型", rl.ToString());
                case ParagraphFormat.OverflowPunctuation:
                    return new KeyValuePair<string, JToken>("允许标点溢出边界", p.Format.OverflowPunctuation);
                case ParagraphFormat.StyleName:
                    return new KeyValuePair<string, JToken>("样式名", p.StyleName);
                case ParagraphFormat.Text:
                    return new KeyValuePair<string, JToken>("内容", p.Text);
                case ParagraphFormat.ListText:
                    return new KeyValuePair<string, JToken>("编号", p.ListText);
                default:
                    return default(KeyValuePair<string, JToken>);
            }
        }

        /// <summary>
        /// Builds one flat object for one paragraph: the index-th match of the pattern supplies
        /// every requested format. If nothing matches, the object holds only an error entry. Each
        /// format should appear once, because JObject.Add throws on a repeated key.
        /// </summary>
        public static JObject GetParagraphFormats(Document doc, string pattern, RegexOptions options, int index, params ParagraphFormat[] formats)
        {
            JObject jo = new JObject();
            if (doc != null)
            {
                // Find may return several paragraphs matching the pattern; Common.ElementAt picks
                // one of them by index.
                Paragraph p = Common.ElementAt(doc.Find(pattern, options), index);
                if (p != null)
                {
                    foreach(var item in formats)
                    {
                        var f = GetParagraphFormat(p, item);
                        jo.Add(f.Key, f.Value);
                    }
                }
                else
                {
                    jo.Add("error", "未找到对应段落");
                }
            }

            return jo;
        }

        /// <summary>
        /// Each dictionary entry pairs a search pattern with the index of the match to use. The
        /// pattern doubles as the output key and maps to the bare value of the one requested
        /// format; for example, an entry ("Abstract", 1) with FontSize puts the chosen paragraph's
        /// font size under "Abstract". Patterns with no match are skipped silently, unlike the
        /// error entry in GetParagraphFormats.
        /// </summary>
        public static JObject GetParagraphsFormat(Document doc, Dictionary<string,int> paras, ParagraphFormat format)
        {
            JObject jo = new JObject();
            if (doc != null)
            {
                foreach (var para in paras)
                {
                    // Regex options are fixed to None for every pattern in the dictionary.
                    var p = Common.ElementAt(doc.Find(para.Key, RegexOptions.None), para.Value);
                    if (p != null)
                    {
                        jo.Add(para.Key, GetParagraphFormat(p, format).Value);
                    }
                }
            }
            return jo;
        }

        /// <summary>
        /// Works like GetParagraphsFormat but nests a labelled object of all requested formats
        /// under each pattern, giving pattern → {label: value}. Unmatched patterns are left out,
        /// and a format repeated in the list makes JObject.Add throw.
        /// </summary>
        public static JObject GetParagraphsFormats(Document doc, Dictionary<string, int> paras, params ParagraphFormat[] formats)
        {
            JObject jo = new JObject();
            if (doc != null)
            {
                foreach (var para in paras)
                {
                    var p = Common.ElementAt(doc.Find(para.Key, RegexOptions.None), para.Value);
                    if (p != null)
                    {
                        JObject formatsJo = new JObject();
                        foreach (var format in formats)
                        {                           
                            var f = GetParagraphFormat(p, format);
                            formatsJo.Add(f.Key, f.Value);
                        }
                        jo.Add(para.Key, formatsJo);
                    }
                }
            }

            return jo;
        }

        /// <summary>
        /// Convenience overload that uses RegexOptions.None and index 1, the same default index
        /// that the Element lookups use.
        /// </summary>
        public static JObject GetParagraphFormats(Document doc, string pattern, params ParagraphFormat[] formats)
        {
            return GetParagraphFormats(doc, pattern, RegexOptions.None, 1, formats);
        }

        /// <summary>
        /// Looks up a paragraph style by name and reports the style's own formats, not those of any
        /// paragraph that uses it. A missing name, or a style that the cast cannot turn into a
        /// ParagraphStyle, gives only an error entry.
        /// </summary>
        public static JObject GetStyleParagraphFormats(Document doc,string stylename, params ParagraphFormat[] formats)
        {
            JObject jo = new JObject();
            if (doc != null)
            {
                ParagraphStyle ps = doc.Styles.FindByName(stylename, StyleType.Paragraph) as ParagraphStyle;
                if (ps != null)
                {
                    foreach (var format in formats)
                    {
                        // StyleName, Text and ListText have no case here, so requesting them adds
                        // nothing to the result, and any other unmatched format is ignored as
                        // well.
                        switch(format)
                        {
                            case ParagraphFormat.FontCN:
                                // Character settings come from the style's CharacterFormat, while
                                // indents and spacing come from its ParagraphFormat rather than
                                // the paragraph's Format.
                                jo.Add("中文字体", ps.CharacterFormat.FontCN);
                                break;
                            case ParagraphFormat.FontEN:
                                jo.Add("西文字体", ps.CharacterFormat.FontEN);
                                break;
                            case ParagraphFormat.FontSize:
                                jo.Add("字号", ps.CharacterFormat.FontSizeCN);
                                break;
                            case ParagraphFormat.Bold:
                                jo.Add("加粗", ps.CharacterFormat.Bold);
                                break;
                            case ParagraphFormat.Italic:
                                jo.Add("斜体",ps.CharacterFormat.Italic);
                                break;
                            case ParagraphFormat.LeftIndent:
                                jo.Add("左侧缩进(磅)", ps.ParagraphFormat.LeftIndent);
                                break;
                            case ParagraphFormat.LeftCharsIndent:
                                jo.Add("左侧缩进(字符)", ps.ParagraphFormat.LeftCharsIndent);
                                break;
                            case ParagraphFormat.RightIndent:
                                jo.Add("右侧缩进(磅)", ps.ParagraphFormat.RightIndent);
                                break;
                            case ParagraphFormat.RightCharsIndent:
                                jo.Add("右侧缩进(字符)", ps.ParagraphFormat.RightCharsIndent);
                                break;
                            case ParagraphFormat.FirstLineIndent:
                                jo.Add("首行缩进(磅)", ps.ParagraphFormat.FirstLineIndent);
                                break;
                            case ParagraphFormat.FirstLineCharsIndent:
                                jo.Add("首行缩进(字符)", ps.ParagraphFormat.FirstLineCharsIndent);
                                break;
                            case ParagraphFormat.HangingIndent:
                                jo.Add("悬挂缩进(磅)", ps.ParagraphFormat.HangingIndent);
                                break;
                            case ParagraphFormat.HangingCharsIndent:
                                jo.Add("悬挂缩进(字符)", ps.ParagraphFormat.HangingCharsIndent);
                                break;
                            case ParagraphFormat.BeforeSpacing:
                                jo.Add("段前间距(磅)", ps.ParagraphFormat.BeforeSpacing);
                                break;
                            case ParagraphFormat.BeforeLinesSpacing:
                                jo.Add("段前间距(行)", ps.ParagraphFormat.BeforeLinesSpacing);
                                break;
                            case ParagraphFormat.BeforeAutoSpacing:
                                jo.Add("自动调整段前间距", ps.ParagraphFormat.BeforeAutoSpacing);
                                break;
                            case ParagraphFormat.AfterSpacing:
                                jo.Add("段后间距(磅)", ps.ParagraphFormat.AfterSpacing);
                                break;
                            case ParagraphFormat.AfterLinesSpacing:
                                jo.Add("段后间距(行)", ps.ParagraphFormat.AfterLinesSpacing);
                                break;
                            case ParagraphFormat.AfterAutoSpacing:
                                jo.Add("自动调整段后间距", ps.ParagraphFormat.AfterAutoSpacing);
                                break;
                            case ParagraphFormat.LineSpacing:
                                jo.Add("行距", ps.ParagraphFormat.LineSpacing);
                                break;
                            case ParagraphFormat.LineSpacingRule:
                                // Stored as the enum's name string, as in GetParagraphFormat,
                                // since the enum does not convert to JToken.
                                jo.Add("行距类型", ps.ParagraphFormat.LineSpacingRule.ToString());
                                break;
                            case ParagraphFormat.OverflowPunctuation:
                                jo.Add("允许标点溢出边界", ps.ParagraphFormat.OverflowPunctuation);
                                break;

                        }
                    }
                }
                else
                {
                    jo.Add("error", "当前未找到该样式");
                }
            }
            return jo;
        }
    }
}
