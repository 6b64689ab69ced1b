/*
 * Grades a submitted WPS文字.docx against an answer copy of the same name by running six
 * table-of-contents score points and returning a JSON report. Check opens the user document first
 * and the answer document second, and runs the points only when both open. Each point wraps a
 * CheckPrs comparison in a ScorePoint, and its result, score and wrong-info lines go into the
 * shared data, totalScore and wrongInfo fields. Points 1.4 to 1.6 find each heading's East Asian
 * font, ASCII font and size. They try the first matching run, then its paragraph style, then that
 * style's BasedOn style, then the theme's minor fonts. The documents are closed in reverse order
 * of opening, and the report is built last.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static Word.Common;
using FontScheme = DocumentFormat.OpenXml.Drawing.FontScheme;
using SupplementalFont = DocumentFormat.OpenXml.Drawing.SupplementalFont;

namespace Word.Questions
{
    /// <summary>
    /// All grading state lives in instance fields that Check fills and never clears, so use one
    /// instance for one Check call. On a second call JObject.Add would throw on the existing
    /// "Count" key, and the arrays would still hold the earlier entries.
    /// </summary>
    internal class question_154591
    {
        /// <summary>
        /// Running sum of getUserScore over the score points that finish without throwing. The six
        /// totals set below add up to 100 (20 + 13 + 13 + 18 + 18 + 18), so this is a score out of
        /// 100 when all points complete.
        /// </summary>
        private double totalScore = 0.0;
        /// <summary>
        /// Passed with the user folder path to Common.Open. The answer name below is the same
        /// string, so both lookups target a document with the same name in different folders.
        /// </summary>
        private const string user_file_1 = "WPS文字.docx";
        private const string answer_file_1 = "WPS文字.docx";
        /// <summary>
        /// Common.Open sets this through ref, and it is then handed by ref to every CheckPrs call.
        /// Common.Close receives it only after the last score point.
        /// </summary>
        private WordprocessingDocument user_doc_1;
        private WordprocessingDocument answer_doc_1;
        /// <summary>
        /// Returns a fixed string and does not look at any document or path.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Report returned by Check. Keys are added to it only at the end of Check, after both
        /// documents have been closed.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// Holds one getResult entry for each score point that completes. A point that throws adds
        /// nothing here, so the final Count can be below six.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Common.Open fills this through ref when a document fails to open. It is copied into the
        /// report under "OpenDocErrors" only when it is not empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the getWrongInfo lines of every completed point, plus one message for each
        /// point whose code throws.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// The source path parameter is not read anywhere in this method. If either document fails
        /// to open, no point runs and the report holds Count 0, Score 0, Style and any open errors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors, false))
            {
                // The answer document is opened only after the user document opened successfully.
                // Each score point below has its own try block, so an exception in one point is
                // logged and the following points still run.
                if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors, false))
                {
                    // 评分点1.1
                    try
                    {
                        // CheckCustomProperties receives both documents, the extraction lambda and
                        // Mode.EQUAL. The lambda only adds to the values object it is given. When
                        // the text lacks either substring, no "first_field_codes" key is created
                        // at all.
                        ScorePoint sp1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Only the "text" property is requested for the paragraph that
                                // GetParagraphStyleProperties locates from the heading text and
                                // the number 1.
                                JObject tempResult = GetPrs.GetParagraphStyleProperties(ref doc, "绪论", 1, new List<string> { "text" });
                                // 自动目录应设置从1级标题到3级标题
                                if (tempResult["text"].ToString().Contains("TOC") && tempResult["text"].ToString().Contains("1-3"))
                                {
                                    // Both substrings must appear in the text. For example, a text
                                    // holding the field instruction TOC \o "1-3" \h passes and
                                    // records the fixed string "TOC 1-3". A text with TOC \o "1-2"
                                    // fails the second test.
                                    values.Add("first_field_codes", "TOC 1-3");
                                }
                            }, CheckPrs.Mode.EQUAL));
                        // Description, solution, total, marking mode and wrong-info template are
                        // all set before getResult and getUserScore are read. The same marking
                        // mode is used for all six points.
                        sp1_1.setDescription("“WPS文字.docx”文档中添加的自动目录应位于论文封面页之后、正文之前且应包含1~3级标题");
                        sp1_1.setSolution("");
                        sp1_1.setTotalScore(20);
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_1.setWrongInfoTemplet("“WPS文字.docx”文档中添加的自动目录未位于论文封面页之后、正文之前，或者自动目录未包含1~3级标题");
                        // The result goes into data before the score is added. Wrong-info items
                        // are copied one at a time, so wrongInfo stays a single flat array instead
                        // of nesting each point's list.
                        data.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        foreach (var info in sp1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // The message joins the point id with ex.Message, so the report shows
                        // which point failed and why. A failed point adds neither a data entry nor
                        // any score.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    // 评分点1.2
                    try
                    {
                        // Compares seven named properties of the paragraph found for the "目录" text
                        // and the number 1, using MatchMode.Text and Mode.EQUAL. The list covers
                        // ASCII and East Asian fonts, spacing before and after in lines, size,
                        // justification and name_val.
                        ScorePoint sp1_2 = new ScorePoint("1.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc_1, ref answer_doc_1, "目录", 1, new List<string>() {"rFonts_ascii", "rFonts_eastAsia", "spacing_beforeLines", "spacing_afterLines", "sz_val", "jc_val", "name_val" }, MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp1_2.setDescription("“WPS文字.docx”文档中应使用格式刷将“参考文献”标题的格式应用到“目录”标题段落");
                        sp1_2.setSolution("");
                        sp1_2.setTotalScore(13);
                        sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_2.setWrongInfoTemplet("“WPS文字.docx”文档中未使用格式刷将“参考文献”标题的格式应用到“目录”标题段落");
                        data.Add(sp1_2.getResult());
                        totalScore += sp1_2.getUserScore();
                        foreach (var info in sp1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }
                    // 评分点1.3
                    try
                    {
                        // This lambda assigns a new object to the ref values parameter. That
                        // replaces whatever CheckCustomProperties passed in, unlike point 1.1,
                        // which adds to the object it receives.
                        ScorePoint sp1_3 = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                            (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Both "text" and "outlineLvl_val" are requested, so the
                                // comparison also needs the paragraph text to match, not just the
                                // outline level.
                                values = GetPrs.GetParagraphStyleProperties(ref doc, "目录", 1, new List<string> { "text", "outlineLvl_val" });
                                // 标题样式属性里没有就默认为正文text
                                if (values["outlineLvl_val"] == null)
                                {
                                    // Because of this default, a paragraph with no outline level
                                    // compares as "9". It therefore counts the same as one that
                                    // sets that value explicitly, in both the user and the answer
                                    // document.
                                    values["outlineLvl_val"] = "9";
                                }
                            }, CheckPrs.Mode.EQUAL));
                        sp1_3.setDescription("“WPS文字.docx”文档中“目录”标题段落的大纲级别应为“正文文本”");
                        sp1_3.setSolution("");
                        sp1_3.setTotalScore(13);
                        sp1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_3.setWrongInfoTemplet("“WPS文字.docx”文档中“目录”标题段落的大纲级别未设置为“正文文本”");
                        data.Add(sp1_3.getResult());
                        totalScore += sp1_3.getUserScore();
                        foreach (var info in sp1_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }
                    // 评分点1.4
                    try
                    {
                        // Maps each level-1 heading text to the number passed to GetParagraph.
                        // JObject keys are unique, so each heading appears once in the compared
                        // values. To check another heading, add another key here.
                        JObject paras = new JObject() {
                            {"绪论", 1},
                            {"材料性能表征", 1},
                            {"烧蚀行为的数学模型", 1},
                            {"烧蚀和热响应的数值仿真", 1},
                            {"参考文献",1}
                        };
                        // For every heading key, the lambda builds a nested object with up to
                        // three entries: rFonts_eastAsia, rFonts_ascii and sz_val. It adds that
                        // object to the values it was given, so each heading is compared
                        // separately.
                        ScorePoint sp1_4 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // 查找主题中的字体
                            FontScheme fontScheme = doc.MainDocumentPart.ThemePart.Theme.ThemeElements.FontScheme;
                            // The font scheme read just above needs the document to have a theme
                            // part with a font scheme. It is read once per call, before the loop.
                            // SharedStrings is used here only through GetFontSizeVal.
                            SharedStrings sharedStrings = new SharedStrings();
                            // Headings are processed in the order they were inserted into paras.
                            foreach (var kp in paras)
                            {
                                JObject tempValues = new JObject();
                                // kp.Value is a JToken, so it is turned into a string and parsed
                                // before being passed as GetParagraph's third argument.
                                var paragraph = GetParagraph(ref doc, kp.Key, int.Parse(kp.Value.ToString()));

                                // 从段落run属性获取
                                Run tempRun = paragraph?.Elements<Run>().Where(r => r.InnerText.Contains(kp.Key)).FirstOrDefault();
                                // Run-level formatting is read first, from the first run whose own
                                // text contains the whole heading. A heading split across several
                                // runs finds no run here and depends only on the style lookup
                                // below.
                                if (tempRun != null)
                                {
                                    // Each run property is added only when present, so an unset
                                    // property leaves its key missing rather than empty. The style
                                    // step below tests for missing keys, not empty values.
                                    if (tempRun.RunProperties?.RunFonts?.EastAsia != null)
                                    {
                                        tempValues.Add("rFonts_eastAsia", tempRun.RunProperties.RunFonts.EastAsia.ToString());
                                    }
                                    if (tempRun.RunProperties?.RunFonts?.Ascii != null)
                                    {
                                        tempValues.Add("rFonts_ascii", tempRun.RunProperties.RunFonts.Ascii.ToString());
                                    }
                                    if (tempRun.RunProperties?.FontSize != null)
                                    {
                                        // FontSize.Val is in half-points, so dividing by 2 gives
                                        // points before the GetFontSizeVal lookup. For example,
                                        // Val "28" gives 14. Val "21" gives 10, because integer
                                        // division drops the half.
                                        int halfPointSize = int.Parse(tempRun.RunProperties.FontSize.Val) / 2;
                                        tempValues.Add("sz_val", sharedStrings.GetFontSizeVal(halfPointSize.ToString()));
                                    }
                                }
                                // 段落样式里获取
                                string styleId = paragraph.ParagraphProperties?.ParagraphStyleId?.Val;
                                // If there is no paragraph style id, the heading keeps only what
                                // the run supplied, which may be an empty object. If there is one,
                                // every key still missing after the run step is set, possibly to
                                // an empty string.
                                if (styleId != null)
                                {
                                    // 段落样式
                                    Style tempStyle = GetStyleById(ref doc, styleId);
                                    // Only the style's own run properties are read here. Its
                                    // paragraph properties play no part in the font or size
                                    // result.
                                    StyleRunProperties styleRunProperties = tempStyle.StyleRunProperties;
                                    // An empty string means "not found yet". The BasedOn step
                                    // below fills a field only while it still equals "".
                                    string result_eastAsia = "";
                                    string result_ascii = "";
                                    string result_sz = "";
                                    if (styleRunProperties?.RunFonts?.EastAsia != null)
                                    {
                                        // An explicit East Asian font on the style wins over any
                                        // theme reference on the same style.
                                        result_eastAsia = styleRunProperties.RunFonts?.EastAsia;
                                    }
                                    else if (styleRunProperties?.RunFonts?.EastAsiaTheme != null && styleRunProperties.RunFonts.EastAsiaTheme == ThemeFontValues.MinorEastAsia)
                                    {
                                        // 查找主题次要东亚字体定义，优先查找Hans脚本类东亚字体
                                        SupplementalFont supplementalFont = fontScheme.MinorFont.Elements<SupplementalFont>().Where(sFont => sFont.Script == "Hans").FirstOrDefault();
                                        // Only the theme's minor supplemental font with script
                                        // "Hans" is used. If there is none, the field stays empty.
                                        // Theme values other than MinorEastAsia are not resolved
                                        // at all.
                                        if (supplementalFont != null)
                                        {
                                            result_eastAsia = supplementalFont.Typeface;
                                        }
                                    }
                                    if (styleRunProperties?.RunFonts?.Ascii != null)
                                    {
                                        result_ascii = styleRunProperties.RunFonts?.Ascii;
                                    }
                                    else if (styleRunProperties?.RunFonts?.AsciiTheme != null && styleRunProperties.RunFonts.AsciiTheme == ThemeFontValues.MinorAscii)
                                    {
                                        // MinorAscii resolves to the typeface of the theme's minor
                                        // Latin font. Any other ASCII theme value leaves the field
                                        // empty.
                                        result_ascii = fontScheme.MinorFont.LatinFont.Typeface;

                                    }
                                    if (styleRunProperties?.FontSize != null)
                                    {
                                        // Uses the same half-point conversion as the run step. For
                                        // example, a style size of Val "24" becomes 12 before the
                                        // lookup.
                                        int halfPointSize = int.Parse(styleRunProperties.FontSize.Val) / 2;
                                        result_sz = sharedStrings.GetFontSizeVal(halfPointSize.ToString());
                                    }
                                    // 得到基于的样式再获取，主要是针对自动生成目录的样式从模板的目录样式入手，而没有导入模板目录样式的情况，获取到子样式即模板目录样式
                                    if (tempStyle.BasedOn != null)
                                    {
                                        // Only one level of BasedOn is followed. The parent's own
                                        // BasedOn style is never consulted.
                                        string basedOnStyleId = tempStyle.BasedOn.Val;
                                        // The parent style is looked up by id through the same
                                        // GetStyleById used for the paragraph style, and only its
                                        // run properties are read.
                                        StyleRunProperties basedOnStyleRunProperties = GetStyleById(ref doc, basedOnStyleId).StyleRunProperties;
                                        if (basedOnStyleRunProperties?.RunFonts?.EastAsia != null)
                                        {
                                            // Parent values never override the child style's
                                            // values. If the child names one East Asian font and
                                            // the parent another, the child's font is kept.
                                            if (result_eastAsia == "")
                                            {
                                                result_eastAsia = basedOnStyleRunProperties.RunFonts?.EastAsia;
                                            }
                                        }
                                        else if (basedOnStyleRunProperties?.RunFonts?.EastAsiaTheme != null && basedOnStyleRunProperties.RunFonts.EastAsiaTheme == ThemeFontValues.MinorEastAsia)
                                        {
                                            // 查找主题次要东亚字体定义，优先查找Hans脚本类东亚字体
                                            SupplementalFont supplementalFont = fontScheme.MinorFont.Elements<SupplementalFont>().Where(sFont => sFont.Script == "Hans").FirstOrDefault();
                                            // The parent's theme reference is resolved only if the
                                            // child left the East Asian field empty, and only when
                                            // a Hans supplemental font exists.
                                            if (supplementalFont != null && result_eastAsia == "")
                                            {
                                                result_eastAsia = supplementalFont.Typeface;
                                            }
                                        }
                                        if (basedOnStyleRunProperties?.RunFonts?.Ascii != null)
                                        {
                                            if (result_ascii == "")
                                            {
                                                result_ascii = basedOnStyleRunProperties.RunFonts?.Ascii;
                                            }
                                        }
                                        else if (basedOnStyleRunProperties?.RunFonts?.AsciiTheme != null && basedOnStyleRunProperties.RunFonts.AsciiTheme == ThemeFontValues.MinorAscii && result_ascii == "")
                                        {
                                            result_ascii = fontScheme.MinorFont.LatinFont.Typeface;
                                        }
                                        if (basedOnStyleRunProperties?.FontSize != null)
                                        {
                                            // The half-point conversion runs whenever the parent
                                            // has a size. Its result is stored only if the child
                                            // style gave none.
                                            int halfPointSize = int.Parse(basedOnStyleRunProperties.FontSize.Val) / 2;
                                            if (result_sz == "")
                                            {
                                                result_sz = sharedStrings.GetFontSizeVal(halfPointSize.ToString());
                                            }
                                        }
                                    }
                                    // Style-derived values fill only keys the run left unset, so
                                    // run formatting outranks the style. For example, if the run
                                    // sets East Asian font X and the style gives East Asian Y and
                                    // ASCII Z, the result is East Asian X with ASCII Z.
                                    if (tempValues["rFonts_eastAsia"] == null)
                                    {
                                        tempValues["rFonts_eastAsia"] = result_eastAsia;
                                    }
                                    if (tempValues["rFonts_ascii"] == null)
                                    {
                                        tempValues["rFonts_ascii"] = result_ascii;
                                    }
                                    if (tempValues["sz_val"] == null)
                                    {
                                        tempValues["sz_val"] = result_sz;
                                    }
                                }
                                // JObject.Add throws on a duplicate key. The keys in paras are
                                // distinct, so each heading adds exactly one entry to values.
                                values.Add(kp.Key, tempValues);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        // This point carries 18 of the 100 total and uses the same marking mode as
                        // the others.
                        sp1_4.setDescription("“WPS文字.docx”文档中目录的1级标题应设置为黑体小四号字，英文字体应设置为Times New Roman");
                        sp1_4.setSolution("");
                        sp1_4.setTotalScore(18);
                        sp1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_4.setWrongInfoTemplet("“WPS文字.docx”文档中目录的1级标题未设置为黑体小四号字，或者英文字体未设置为Times New Roman");
                        data.Add(sp1_4.getResult());
                        totalScore += sp1_4.getUserScore();
                        foreach (var info in sp1_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + ex.Message + ")");
                    }
                    // 评分点1.5
                    try
                    {
                        // Level-2 heading texts. Each is passed to GetParagraph with the number 1
                        // and resolved in the same run, style, parent and theme order as in point
                        // 1.4.
                        JObject paras = new JObject() {
                            {"课题背景及研究的目的和意义", 1},
                            {"CBC-PA复合材料的属性参数", 1},
                            {"体积烧蚀的控制方程", 1},
                            {"CBC-PA复合材料的算例分析", 1}
                        };
                        // Unlike point 1.4, this lambda first replaces values and then adds the
                        // heading entries to that new object. The comparison therefore covers a
                        // style definition and the listed entries together.
                        ScorePoint sp1_5 = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Requests the two font properties and the size of the style named
                            // "toc 2", with the final true passed through unchanged. These
                            // property keys sit next to the heading keys added in the loop.
                            values = GetPrs.GetStyleProperties(ref doc, "toc 2", new List<string>() { "rFonts_ascii", "rFonts_eastAsia", "sz_val" }, true);
                            // 查找主题中的字体
                            FontScheme fontScheme = doc.MainDocumentPart.ThemePart.Theme.ThemeElements.FontScheme;
                            SharedStrings sharedStrings = new SharedStrings();
                            foreach (var kp in paras)
                            {
                                JObject tempValues = new JObject();
                                var paragraph = GetParagraph(ref doc, kp.Key, int.Parse(kp.Value.ToString()));

                                // 从段落run属性获取
                                Run tempRun = paragraph?.Elements<Run>().Where(r => r.InnerText.Contains(kp.Key)).FirstOrDefault();
                                // Run formatting still wins. For example, an entry whose matching
                                // run has size Val "24" and whose style says "28" gets sz_val from
                                // the run's 12 points.
                                if (tempRun != null)
                                {
                                    if (tempRun.RunProperties?.RunFonts?.EastAsia != null)
                                    {
                                        tempValues.Add("rFonts_eastAsia", tempRun.RunProperties.RunFonts.EastAsia.ToString());
                                    }
                                    if (tempRun.RunProperties?.RunFonts?.Ascii != null)
                                    {
                                        tempValues.Add("rFonts_ascii", tempRun.RunProperties.RunFonts.Ascii.ToString());
                                    }
                                    if (tempRun.RunProperties?.FontSize != null)
                                    {
                                        int halfPointSize = int.Parse(tempRun.RunProperties.FontSize.Val) / 2;
                                        tempValues.Add("sz_val", sharedStrings.GetFontSizeVal(halfPointSize.ToString()));
                                    }
                                }
                                // 段落样式里获取
                                string styleId = paragraph.ParagraphProperties?.ParagraphStyleId?.Val;
                                // Example for the style path: the entry has a style id but no run
                                // fonts, and its style uses MinorEastAsia with a Hans supplemental
                                // font in the theme. Then rFonts_eastAsia becomes that font's
                                // typeface.
                                if (styleId != null)
                                {
                                    // 段落样式
                                    Style tempStyle = GetStyleById(ref doc, styleId);
                                    StyleRunProperties styleRunProperties = tempStyle.StyleRunProperties;
                                    string result_eastAsia = "";
                                    string result_ascii = "";
                                    string result_sz = "";
                                    if (styleRunProperties?.RunFonts?.EastAsia != null)
                                    {
                                        result_eastAsia = styleRunProperties.RunFonts?.EastAsia;
                                    }
                                    else if (styleRunProperties?.RunFonts?.EastAsiaTheme != null && styleRunProperties.RunFonts.EastAsiaTheme == ThemeFontValues.MinorEastAsia)
                                    {
                                        // 查找主题次要东亚字体定义，优先查找Hans脚本类东亚字体
                                        SupplementalFont supplementalFont = fontScheme.MinorFont.Elements<SupplementalFont>().Where(sFont => sFont.Script == "Hans").FirstOrDefault();
                                        if (supplementalFont != null)
                                        {
                                            result_eastAsia = supplementalFont.Typeface;
                                        }
                                    }
                                    if (styleRunProperties?.RunFonts?.Ascii != null)
                                    {
                                        result_ascii = styleRunProperties.RunFonts?.Ascii;
                                    }
                                    else if (styleRunProperties?.RunFonts?.AsciiTheme != null && styleRunProperties.RunFonts.AsciiTheme == ThemeFontValues.MinorAscii)
                                    {
                                        result_ascii = fontScheme.MinorFont.LatinFont.Typeface;

                                    }
                                    if (styleRunProperties?.FontSize != null)
                                    {
                                        int halfPointSize = int.Parse(styleRunProperties.FontSize.Val) / 2;
                                        result_sz = sharedStrings.GetFontSizeVal(halfPointSize.ToString());
                                    }
                                    // 得到基于的样式再获取，主要是针对自动生成目录的样式从模板的目录样式入手，而没有导入模板目录样式的情况，获取到子样式即模板目录样式
                                    if (tempStyle.BasedOn != null)
                                    {
                                        // As in point 1.4, only the direct parent style fills
                                        // fields that are still empty.
                                        string basedOnStyleId = tempStyle.BasedOn.Val;
                                        StyleRunProperties basedOnStyleRunProperties = GetStyleById(ref doc, basedOnStyleId).StyleRunProperties;
                                        if (basedOnStyleRunProperties?.RunFonts?.EastAsia != null)
                                        {
                                            if (result_eastAsia == "")
                                            {
                                                result_eastAsia = basedOnStyleRunProperties?.RunFonts?.EastAsia;
                                            }
                                        }
                                        else if (basedOnStyleRunProperties?.RunFonts?.EastAsiaTheme != null && basedOnStyleRunProperties.RunFonts.EastAsiaTheme == ThemeFontValues.MinorEastAsia)
                                        {
                                            // 查找主题次要东亚字体定义，优先查找Hans脚本类东亚字体
                                            SupplementalFont supplementalFont = fontScheme.MinorFont.Elements<SupplementalFont>().Where(sFont => sFont.Script == "Hans").FirstOrDefault();
                                            if (supplementalFont != null && result_eastAsia == "")
                                            {
                                                result_eastAsia = supplementalFont.Typeface;
                                            }
                                        }
                                        if (basedOnStyleRunProperties?.RunFonts?.Ascii != null)
                                        {
                                            if (result_ascii == "")
                                            {
                                                result_ascii = basedOnStyleRunProperties.RunFonts?.Ascii;
                                            }
                                        }
                                        else if (basedOnStyleRunProperties?.RunFonts?.AsciiTheme != null && basedOnStyleRunProperties.RunFonts.AsciiTheme == ThemeFontValues.MinorAscii && result_ascii == "")
                                        {
                                            result_ascii = fontScheme.MinorFont.LatinFont.Typeface;
                                        }
                                        if (basedOnStyleRunProperties?.FontSize != null)
                                        {
                                            int halfPointSize = int.Parse(basedOnStyleRunProperties.FontSize.Val) / 2;
                                            if (result_sz == "")
                                            {
                                                result_sz = sharedStrings.GetFontSizeVal(halfPointSize.ToString());
                                            }
                                        }
                                    }
                                    if (tempValues["rFonts_eastAsia"] == null)
                                    {
                                        tempValues["rFonts_eastAsia"] = result_eastAsia;
                                    }
                                    if (tempValues["rFonts_ascii"] == null)
                                    {
                                        tempValues["rFonts_ascii"] = result_ascii;
                                    }
                                    if (tempValues["sz_val"] == null)
                                    {
                                        tempValues["sz_val"] = result_sz;
                                    }
                                }
                                // Each heading's nested object is added beside the "toc 2" style
                                // keys in the same values object.
                                values.Add(kp.Key, tempValues);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        // Worth 18 points. The wrong-info template below is stored on the
                        // ScorePoint, just as for the other points.
                        sp1_5.setDescription("“WPS文字.docx”文档中目录的2级标题应设置为宋体小四号字，英文字体应设置为Times New Roman");
                        sp1_5.setSolution("");
                        sp1_5.setTotalScore(18);
                        sp1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_5.setWrongInfoTemplet("“WPS文字.docx”文档中目录的2级标题未设置为宋体小四号字，或者英文字体未设置为Times New Roman");
                        data.Add(sp1_5.getResult());
                        totalScore += sp1_5.getUserScore();
                        foreach (var info in sp1_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + ex.Message + ")");
                    }
                    // 评分点1.6
                    try
                    {
                        // Level-3 heading texts, each passed to GetParagraph with the number 1.
                        JObject paras = new JObject() {
                            {"材料参数插值模型", 1},
                            {"热分解动力学模型", 1}
                        };
                        ScorePoint sp1_6 = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The same pattern as point 1.5, but it reads the style named "toc 3"
                            // before the per-heading entries are added.
                            values = GetPrs.GetStyleProperties(ref doc, "toc 3", new List<string>() { "rFonts_ascii", "rFonts_eastAsia", "sz_val" }, true);
                            // 查找主题中的字体
                            FontScheme fontScheme = doc.MainDocumentPart.ThemePart.Theme.ThemeElements.FontScheme;
                            SharedStrings sharedStrings = new SharedStrings();
                            foreach (var kp in paras)
                            {
                                JObject tempValues = new JObject();
                                var paragraph = GetParagraph(ref doc, kp.Key, int.Parse(kp.Value.ToString()));

                                // 从段落run属性获取
                                Run tempRun = paragraph?.Elements<Run>().Where(r => r.InnerText.Contains(kp.Key)).FirstOrDefault();
                                // Only the first run whose text contains the full heading is read.
                                // If no run matches, all three values must come from the style
                                // chain.
                                if (tempRun != null)
                                {
                                    if (tempRun.RunProperties?.RunFonts?.EastAsia != null)
                                    {
                                        tempValues.Add("rFonts_eastAsia", tempRun.RunProperties.RunFonts.EastAsia.ToString());
                                    }
                                    if (tempRun.RunProperties?.RunFonts?.Ascii != null)
                                    {
                                        tempValues.Add("rFonts_ascii", tempRun.RunProperties.RunFonts.Ascii.ToString());
                                    }
                                    if (tempRun.RunProperties?.FontSize != null)
                                    {
                                        int halfPointSize = int.Parse(tempRun.RunProperties.FontSize.Val) / 2;
                                        tempValues.Add("sz_val", sharedStrings.GetFontSizeVal(halfPointSize.ToString()));
                                    }
                                }
                                // 段落样式里获取
                                string styleId = paragraph.ParagraphProperties?.ParagraphStyleId?.Val;
                                // Without a style id the entry holds only run-level keys. This can
                                // differ from the answer document even when the visible formatting
                                // is the same.
                                if (styleId != null)
                                {
                                    // 段落样式
                                    Style tempStyle = GetStyleById(ref doc, styleId);
                                    StyleRunProperties styleRunProperties = tempStyle.StyleRunProperties;
                                    string result_eastAsia = "";
                                    string result_ascii = "";
                                    string result_sz = "";
                                    if (styleRunProperties?.RunFonts?.EastAsia != null)
                                    {
                                        result_eastAsia = styleRunProperties.RunFonts?.EastAsia;
                                    }
                                    else if (styleRunProperties?.RunFonts?.EastAsiaTheme != null && styleRunProperties.RunFonts.EastAsiaTheme == ThemeFontValues.MinorEastAsia)
                                    {
                                        // 查找主题次要东亚字体定义，优先查找Hans脚本类东亚字体
                                        SupplementalFont supplementalFont = fontScheme.MinorFont.Elements<SupplementalFont>().Where(sFont => sFont.Script == "Hans").FirstOrDefault();
                                        if (supplementalFont != null)
                                        {
                                            result_eastAsia = supplementalFont.Typeface;
                                        }
                                    }
                                    if (styleRunProperties?.RunFonts?.Ascii != null)
                                    {
                                        result_ascii = styleRunProperties.RunFonts?.Ascii;
                                    }
                                    else if (styleRunProperties?.RunFonts?.AsciiTheme != null && styleRunProperties.RunFonts.AsciiTheme == ThemeFontValues.MinorAscii)
                                    {
                                        result_ascii = fontScheme.MinorFont.LatinFont.Typeface;

                                    }
                                    if (styleRunProperties?.FontSize != null)
                                    {
                                        int halfPointSize = int.Parse(styleRunProperties.FontSize.Val) / 2;
                                        result_sz = sharedStrings.GetFontSizeVal(halfPointSize.ToString());
                                    }
                                    // 得到基于的样式再获取，主要是针对自动生成目录的样式从模板的目录样式入手，而没有导入模板目录样式的情况，获取到子样式即模板目录样式
                                    if (tempStyle.BasedOn != null)
                                    {
                                        string basedOnStyleId = tempStyle.BasedOn.Val;
                                        StyleRunProperties basedOnStyleRunProperties = GetStyleById(ref doc, basedOnStyleId).StyleRunProperties;
                                        if (basedOnStyleRunProperties?.RunFonts?.EastAsia != null)
                                        {
                                            if (result_eastAsia == "")
                                            {
                                                // A parent's explicit East Asian font is used only
                                                // when the child style yielded an empty string.
                                                result_eastAsia = basedOnStyleRunProperties.RunFonts?.EastAsia;
                                            }
                                        }
                                        else if (basedOnStyleRunProperties?.RunFonts?.EastAsiaTheme != null && basedOnStyleRunProperties.RunFonts.EastAsiaTheme == ThemeFontValues.MinorEastAsia)
                                        {
                                            // 查找主题次要东亚字体定义，优先查找Hans脚本类东亚字体
                                            SupplementalFont supplementalFont = fontScheme.MinorFont.Elements<SupplementalFont>().Where(sFont => sFont.Script == "Hans").FirstOrDefault();
                                            if (supplementalFont != null && result_eastAsia == "")
                                            {
                                                result_eastAsia = supplementalFont.Typeface;
                                            }
                                        }
                                        if (basedOnStyleRunProperties?.RunFonts?.Ascii != null)
                                        {
                                            if (result_ascii == "")
                                            {
                                                result_ascii = basedOnStyleRunProperties.RunFonts?.Ascii;
                                            }
                                        }
                                        else if (basedOnStyleRunProperties?.RunFonts?.AsciiTheme != null && basedOnStyleRunProperties.RunFonts.AsciiTheme == ThemeFontValues.MinorAscii && result_ascii == "")
                                        {
                                            result_ascii = fontScheme.MinorFont.LatinFont.Typeface;
                                        }
                                        if (basedOnStyleRunProperties?.FontSize != null)
                                        {
                                            int halfPointSize = int.Parse(basedOnStyleRunProperties.FontSize.Val) / 2;
                                            if (result_sz == "")
                                            {
                                                result_sz = sharedStrings.GetFontSizeVal(halfPointSize.ToString());
                                            }
                                        }
                                    }
                                    if (tempValues["rFonts_eastAsia"] == null)
                                    {
                                        tempValues["rFonts_eastAsia"] = result_eastAsia;
                                    }
                                    if (tempValues["rFonts_ascii"] == null)
                                    {
                                        tempValues["rFonts_ascii"] = result_ascii;
                                    }
                                    if (tempValues["sz_val"] == null)
                                    {
                                        tempValues["sz_val"] = result_sz;
                                    }
                                }
                                // The heading text is the key, so the comparison can report each
                                // level-3 entry separately.
                                values.Add(kp.Key, tempValues);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        // This is the last point. Its total of 18 completes the 100 spread over
                        // the six points.
                        sp1_6.setDescription("“WPS文字.docx”文档中目录的3级标题应设置为宋体小四号字，英文字体应设置为Times New Roman");
                        sp1_6.setSolution("");
                        sp1_6.setTotalScore(18);
                        sp1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_6.setWrongInfoTemplet("“WPS文字.docx”文档中目录的3级标题未设置为宋体小四号字，或者英文字体未设置为Times New Roman");
                        data.Add(sp1_6.getResult());
                        totalScore += sp1_6.getUserScore();
                        foreach (var info in sp1_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (System.Exception ex)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + ex.Message + ")");
                    }
                    // The answer document is closed after all six points, inside the block where
                    // it was opened.
                    Common.Close(ref answer_doc_1);
                }
                // The user document is closed whether or not the answer document opened.
                Common.Close(ref user_doc_1);
            }
            // The "data" key appears only when at least one point completed. A consumer must treat
            // a missing key as no results.
            if (data.HasValues)
            {
                result.Add("data", data);
            }
            // Open errors are reported only when an open failed. Scoring results and open errors
            // can appear together only if the answer document failed after the user document
            // opened, and in that case data stays empty.
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            // Wrong-info lines and exception messages are reported together under one key, and
            // only when there is at least one.
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }
            // Count is the number of entries in data, meaning completed points, not the six points
            // attempted.
            result.Add("Count", data.Count);
            // Score is the sum of getUserScore over the completed points. A point that threw adds
            // nothing.
            result.Add("Score", totalScore);
            // A fixed string value, included in every report whatever the outcome.
            result.Add("Style", "Table");
            return result;
        }
    }
}
