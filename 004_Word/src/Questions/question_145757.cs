/*
 * Grades a submitted Word document against an answer document and returns the outcome as one JSON
 * object. Check opens the user file and then the answer file through Common.Open. Only when both
 * open does it run 48 score points in a fixed order. Each point gets its comparison data from a
 * CheckPrs call, some of which take an inline delegate that gathers values from a document. The
 * point is then wrapped in a ScorePoint, configured, and folded into the shared data, totalScore
 * and wrongInfo fields. After the documents are closed, those fields are copied into the result
 * object that Check returns.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Match = System.Text.RegularExpressions.Match;
using System.Collections.Generic;

namespace Word.Questions
{
    /// <summary>
    /// Holds the opened documents and the accumulating output as instance state, so everything one
    /// instance returns comes from the Check calls made on it.
    /// </summary>
    class question_145757
    {
        /// <summary>
        /// user_file and answer_file are handed to Common.Open as the second argument next to the
        /// matching path. All three constants hold the same literal, which is also the file named
        /// in every description.
        /// </summary>
        const string user_file = "Word.docx";
        const string source_file = "Word.docx";
        const string answer_file = "Word.docx";
        /// <summary>
        /// Common.Open assigns these through ref inside Check, and Common.Close releases them at
        /// the end of the same branch that opened them. Every CheckPrs and GetPrs call receives
        /// them by ref as well.
        /// </summary>
        WordprocessingDocument user_doc;
        WordprocessingDocument source_doc;
        WordprocessingDocument answer_doc;
        /// <summary>
        /// Running sum of getUserScore over every score point whose block reaches that statement.
        /// The setTotalScore maxima in Check add up to 30 across the 48 points. Because this is
        /// double arithmetic, summing values such as 0.2 many times can leave a tiny binary
        /// rounding residue in the reported Score.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// 是否可用
        /// </summary>
        /// <returns></returns>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// The output object is only written in the closing section of Check. It and the three
        /// arrays below are created once per instance, and Check only adds to them, never clearing
        /// them first.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Receives one getResult entry per score point that reaches data.Add. The output Count is
        /// its size, so a point that throws before that call leaves no entry and lowers Count below
        /// 48.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref into both Common.Open calls so they can append their error entries. It is
        /// emitted as OpenDocErrors only when at least one entry exists.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Gathers every line returned by getWrongInfo, plus one line per score point that threw.
        /// Entries appear in the order the points ran.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// The user document is opened first and the answer document second. If the user file fails
        /// to open, no score point runs, and the result holds only Count 0, Score 0, Style and
        /// whatever Common.Open put in openDocErrors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Common.Open reports success as a bool and fills user_doc through ref. Everything
            // down to the Close of the user document depends on this being true.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {
                // checkEdited: false is given only for the answer document; the user document uses
                // the parameter's default. If this open fails, no score point runs, but the user
                // document is still closed afterwards.
                if (Common.Open(answer_file_path,answer_file, ref answer_doc, ref openDocErrors, checkEdited: false))
                {
                    #region 2.1
                    // Every score point has the same shape. It runs a CheckPrs comparison and
                    // wraps it in a ScorePoint with its id. It then sets description, an empty
                    // solution, the maximum score, the marking mode and the wrong-info template.
                    // Next it appends getResult to data, adds getUserScore to totalScore and
                    // copies the wrong-info lines. Giving each point its own try means an
                    // exception skips only that point.
                    try
                    {
                        // Section properties of the user and answer documents are compared for the
                        // single key pgSz_orient with Mode.EQUAL. The same -1 argument is passed
                        // to all five page-setup points, 2.1 to 2.5.
                        ScorePoint d2_1 = new ScorePoint("2.1",CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgSz_orient" }, CheckPrs.Mode.EQUAL));
                        d2_1.setDescription(@"“Word.docx”中，文档的纸张方向应设置为横向");
                        d2_1.setSolution(@"");
                        // Each of 2.1 to 2.5 is worth 0.5, so the page-setup group totals 2.5 of
                        // the 30 available.
                        d2_1.setTotalScore(0.5);
                        // The marking-mode name asks for all listed keys to be true. With only
                        // pgSz_orient listed, one key decides the whole point.
                        d2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // This template holds a {key} placeholder, whereas several later points
                        // use fixed wording that names no key.
                        d2_1.setWrongInfoTemplet("当前{key}设置错误");
                        data.Add(d2_1.getResult());

                        // 统计每个得分点的结果
                        totalScore += d2_1.getUserScore();
                        // Copies each wrong-info line one by one into the shared array, so
                        // WrongInfo ends up as a flat list across all points.
                        foreach (string info in d2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only the exception message is kept, prefixed with the point id. When the
                        // throw comes from the CheckPrs call or a setter, nothing reaches data or
                        // totalScore, so the point scores zero and drops out of Count.
                        wrongInfo.Add("评分点2.1异常" + ex.Message);
                    }
                    #endregion

                    #region 2.2
                    try
                    {
                        // Width and height are listed together, so both pgSz values feed one 0.5
                        // point. The template adds {userValue} followed by cm, so the message
                        // shows the value next to a centimetre unit.
                        ScorePoint d2_2 = new ScorePoint("2.2",CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        d2_2.setDescription(@"“Word.docx”中，纸张大小应为宽25厘米，高17.6厘米");
                        d2_2.setSolution(@"");
                        d2_2.setTotalScore(0.5);
                        d2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        d2_2.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(d2_2.getResult());

                        // 统计每个得分点的结果
                        totalScore += d2_2.getUserScore();
                        foreach (string info in d2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Same catch shape as every other point. A failure in the paper-size check
                        // leaves 2.3 onward unaffected.
                        wrongInfo.Add("评分点2.2异常" + ex.Message);
                    }
                    #endregion

                    #region 2.3
                    try
                    {
                        // Top and bottom margins are compared as one pair under the pgMar prefix.
                        // The shape and template are the same as the paper-size point.
                        ScorePoint d2_3 = new ScorePoint("2.3",CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        d2_3.setDescription(@"“Word.docx”中，上、下页边距均应设置为2.5厘米");
                        d2_3.setSolution(@"");
                        d2_3.setTotalScore(0.5);
                        d2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // Same {key}/{userValue}cm template as 2.2, so each listed key can be
                        // reported with its own value.
                        d2_3.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(d2_3.getResult());

                        // 统计每个得分点的结果
                        totalScore += d2_3.getUserScore();
                        foreach (string info in d2_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常" + ex.Message);
                    }
                    #endregion

                    #region 2.4
                    try
                    {
                        // Left and right margins are listed as one pair, following the same
                        // pattern as the top and bottom pair.
                        ScorePoint d2_4 = new ScorePoint("2.4",CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        d2_4.setDescription(@"“Word.docx”中，左、右页边距均应设置为2.3厘米");
                        d2_4.setSolution(@"");
                        d2_4.setTotalScore(0.5);
                        d2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        d2_4.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(d2_4.getResult());

                        // 统计每个得分点的结果
                        totalScore += d2_4.getUserScore();
                        foreach (string info in d2_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常" + ex.Message);
                    }
                    #endregion

                    #region 2.5
                    try
                    {
                        // The header and footer distances are also read from pgMar keys,
                        // pgMar_header and pgMar_footer, so they are compared through the same
                        // section-property route as the margins.
                        ScorePoint d2_5 = new ScorePoint("2.5",CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "pgMar_header", "pgMar_footer" }, CheckPrs.Mode.EQUAL));
                        d2_5.setDescription(@"“Word.docx”中，页眉和页脚距离边界均应设置为1.6厘米");
                        d2_5.setSolution(@"");
                        d2_5.setTotalScore(0.5);
                        d2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        d2_5.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(d2_5.getResult());

                        // 统计每个得分点的结果
                        totalScore += d2_5.getUserScore();
                        foreach (string info in d2_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常" + ex.Message);
                    }
                    #endregion

                    #region 3.1
                    try
                    {
                        // The delegate receives a document and a values object by ref and writes
                        // only what it finds. Here CoverPages is set to true only when every
                        // nested test passes. Otherwise the key never appears, and its absence is
                        // what stands for a missing cover.
                        ScorePoint d3_1 = new ScorePoint("3.1",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // MainDocumentPart and Document are dereferenced directly here. Only
                            // the Body access on the next line goes through ?., so a null Body
                            // yields a null sdtBlock and skips the whole test.
                            Body bodyByUser = doc.MainDocumentPart.Document.Body;

                            // Only the first content control that is a direct child of the body is
                            // examined (Elements, not Descendants). A cover preceded by another
                            // block-level content control is therefore not seen.
                            SdtBlock sdtBlock = bodyByUser?.Elements<SdtBlock>().FirstOrDefault();
                            if (sdtBlock != null && sdtBlock.Descendants<DocPartGallery>().Any())
                            {
                                // Val of the first DocPartGallery inside that block must equal the
                                // literal Cover Pages exactly. Other DocPartGallery elements in
                                // the same block are not consulted.
                                if (sdtBlock.Descendants<DocPartGallery>().First().Val?.ToString() == "Cover Pages")
                                {
                                    // A drawing inside the block matches when its first
                                    // DocProperties has a Name whose text equals the literal 组 114
                                    // exactly. The Any() test comes first in the && predicate, so
                                    // FirstOrDefault there always finds an element.
                                    Drawing drawingByUser = sdtBlock.Descendants<Drawing>().Where(d => d.Descendants<DocProperties>().Any() && d.Descendants<DocProperties>().FirstOrDefault().Name.InnerText == "组 114").FirstOrDefault();

                                    if (drawingByUser != null)
                                    {
                                        // true is the only value ever written for this key. A
                                        // failed search leaves values without CoverPages rather
                                        // than storing false.
                                        values["CoverPages"] = true;
                                        return;
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        d3_1.setDescription(@"“Word.docx”中，应为文档插入“信号灯”型封面");
                        d3_1.setSolution(@"");
                        // The cover point is worth 0.8. Together with 3.2 to 3.4 (0.6, 0.6 and
                        // 0.8) the cover group totals 2.8.
                        d3_1.setTotalScore(0.8);
                        d3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        d3_1.setWrongInfoTemplet("当前未插入“信号灯”型封面");
                        data.Add(d3_1.getResult());

                        // 统计每个得分点的结果
                        totalScore += d3_1.getUserScore();
                        foreach (string info in d3_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常" + ex.Message);
                    }
                    #endregion

                    #region 3.2
                    try
                    {
                        // CheckSdtContent is given 1 and the alias 标题. 3.3 repeats the call with
                        // 作者, and 3.4 passes the same 1 and aliases to GetSdtProperties, so all
                        // four cover points work from the same content-control alias scheme.
                        ScorePoint d3_2 = new ScorePoint("3.2",CheckPrs.CheckSdtContent(ref user_doc, ref answer_doc, 1, "标题"));
                        d3_2.setDescription(@"“Word.docx”中，文档开头的标题文本“西方绘画······科学基础”应移动到封面页标题占位符中");
                        d3_2.setSolution(@"");
                        d3_2.setTotalScore(0.6);
                        // This point uses SHOW_FIRST_FALSE_PROPERTY, whereas 3.1 uses
                        // SHOW_ALL_FALSE_PROPERTIES. The template has no placeholder, so a failure
                        // produces the same fixed sentence whatever differs.
                        d3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d3_2.setWrongInfoTemplet("当前封面“标题”占位符内容设置错误");
                        data.Add(d3_2.getResult());

                        // 统计每个得分点的结果
                        totalScore += d3_2.getUserScore();
                        foreach (string info in d3_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常" + ex.Message);
                    }
                    #endregion

                    #region 3.3
                    try
                    {
                        // Identical to 3.2 except for the alias 作者. Changing the alias scheme
                        // means changing it here, in 3.2 and inside the 3.4 delegate.
                        ScorePoint d3_3 = new ScorePoint("3.3",CheckPrs.CheckSdtContent(ref user_doc, ref answer_doc, 1, "作者"));
                        d3_3.setDescription(@"“Word.docx”中，作者姓名“林凤生”应移动到作者占位符中");
                        d3_3.setSolution(@"");
                        d3_3.setTotalScore(0.6);
                        d3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d3_3.setWrongInfoTemplet("当前封面“作者”占位符内容设置错误");
                        data.Add(d3_3.getResult());

                        // 统计每个得分点的结果
                        totalScore += d3_3.getUserScore();
                        foreach (string info in d3_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常" + ex.Message);
                    }
                    #endregion

                    #region 3.4
                    try
                    {
                        // Builds three top-level keys. text holds GetAllPlainTextSdtAlias for the
                        // same 1 argument. 标题 and 作者 each hold a nested object with
                        // rFonts_eastAsia and sz_val, taken from the content control with that
                        // alias. Both nested objects are rewritten before storage so that the
                        // actual font name is not what gets stored.
                        ScorePoint d3_4 = new ScorePoint("3.4",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            values.Add("text", GetPrs.GetAllPlainTextSdtAlias(ref doc, 1));
                            JObject sdt1UserValues = GetPrs.GetSdtProperties(ref doc, 1, "标题", new List<string>() { "rFonts_eastAsia", "sz_val" });
                            // A present east-Asian font is replaced by true, so any font name
                            // stores the same value. Only a key missing from the returned object
                            // skips this replacement and stays absent.
                            if (sdt1UserValues["rFonts_eastAsia"] != null)
                            {
                                sdt1UserValues["rFonts_eastAsia"] = true;
                            }
                            if (sdt1UserValues["sz_val"] != null)
                            {
                                // The size rule works the other way from the font rule. Any size
                                // other than 一号 becomes true, while 一号 itself stays as the literal
                                // string. Example: 二号 is stored as true, but 一号 is stored as 一号.
                                if (sdt1UserValues["sz_val"].ToString() != "一号")
                                {
                                    sdt1UserValues["sz_val"] = true;
                                }
                            }
                            // values.Add throws if the key already exists, so each key is written
                            // once per delegate run. The names text, 标题 and 作者 must stay in step
                            // with the wrongInfoMsg object below.
                            values.Add("标题", sdt1UserValues);
                            // The same procedure as for 标题 is applied to the 作者 control, with the
                            // same two keys requested.
                            JObject sdt2UserValues = GetPrs.GetSdtProperties(ref doc, 1, "作者", new List<string>() { "rFonts_eastAsia", "sz_val" });
                            if (sdt2UserValues["rFonts_eastAsia"] != null)
                            {
                                sdt2UserValues["rFonts_eastAsia"] = true;
                            }
                            if (sdt2UserValues["sz_val"] != null)
                            {
                                // The same inverted test as for the title, keyed on 四号. Example:
                                // 三号 becomes true, while 四号 is kept as the literal string.
                                if (sdt2UserValues["sz_val"].ToString() != "四号")
                                {
                                    sdt2UserValues["sz_val"] = true;
                                }
                            }
                            values.Add("作者", sdt2UserValues);
                        }, CheckPrs.Mode.EQUAL));
                        d3_4.setDescription(@"“Word.docx”中，应适当调整标题和作者的字体和字号，并删除其他占位符");
                        d3_4.setSolution(@"");
                        d3_4.setTotalScore(0.8);
                        d3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // Unlike every other point, this template is a JObject instead of a
                        // string. It pairs one message with each top-level key the delegate writes
                        // (text, 标题, 作者), so renaming a key in the delegate requires the same
                        // rename here.
                        JObject wrongInfoMsg = new JObject();
                        wrongInfoMsg.Add("text", @"当前未删除封面多余占位符");
                        wrongInfoMsg.Add("标题", @"当前未适当调整封面“标题”占位符文本字体和字号");
                        wrongInfoMsg.Add("作者", @"当前未适当调整封面“作者”占位符文本字体和字号");
                        d3_4.setWrongInfoTemplet(wrongInfoMsg);
                        data.Add(d3_4.getResult());

                        // 统计每个得分点的结果
                        totalScore += d3_4.getUserScore();
                        foreach (string info in d3_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常" + ex.Message);
                    }
                    #endregion

                    #region 4.1
                    try
                    {
                        // CheckBlankCount is given false and then true as its two flags. At 1.3
                        // this is the only point in the document with that weight.
                        ScorePoint d4_1 = new ScorePoint("4.1",CheckPrs.CheckBlankCount(ref user_doc, ref answer_doc, false, true));
                        d4_1.setDescription(@"“Word.docx”中，应删除文档中的所有全角空格");
                        d4_1.setSolution(@"");
                        d4_1.setTotalScore(1.3);
                        // First-false mode with a fixed template, so at most one generic sentence
                        // describes a failure however many blanks remain.
                        d4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d4_1.setWrongInfoTemplet("当前未删除文档中的所有全角空格");
                        data.Add(d4_1.getResult());

                        // 统计每个得分点的结果
                        totalScore += d4_1.getUserScore();
                        foreach (string info in d4_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常" + ex.Message);
                    }
                    #endregion

                    #region 5.1
                    try
                    {
                        // The match is by drawing name alone. Any Drawing anywhere in the body
                        // whose first DocProperties Name is exactly 文本框 2 sets Type to true, and
                        // the page on which it sits is not examined. When nothing matches, Type is
                        // never written.
                        ScorePoint d5_1 = new ScorePoint("5.1",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // As in 3.1, the Any() test runs before FirstOrDefault inside the same
                            // && predicate, so Name is only read from a DocProperties element that
                            // exists.
                            if (doc.MainDocumentPart.Document.Body.Descendants<Drawing>().Where(d => d.Descendants<DocProperties>().Any() && d.Descendants<DocProperties>().FirstOrDefault().Name.InnerText == "文本框 2").FirstOrDefault() != null)
                            {
                                values["Type"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        d5_1.setDescription(@"“Word.docx”中，文档的第2页应插入“奥斯汀引言”型内置文本框");
                        d5_1.setSolution(@"");
                        d5_1.setTotalScore(0.8);
                        d5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        d5_1.setWrongInfoTemplet("当前未插入“奥斯汀引言”型内置文本框");
                        data.Add(d5_1.getResult());

                        // 统计每个得分点的结果
                        totalScore += d5_1.getUserScore();
                        foreach (string info in d5_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常" + ex.Message);
                    }
                    #endregion

                    #region 5.2
                    try
                    {
                        ScorePoint d5_2 = new ScorePoint("5.2",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // GetTextBoxContentProperties is asked for the text key of the content
                            // found through the given sentence and the argument 1. Indexing a
                            // JObject with a key it lacks returns null, so a missing text box
                            // leaves text as null.
                            values["text"] = GetPrs.GetTextBoxContentProperties(ref doc, "一幅画最优美的地方和最大的生命力就在于它能够表现运动", 1, new List<string>() { "text" })["text"];
                            if (values["text"] != null)
                            {
                                // Present text is replaced by its TrimAll form, so the stored
                                // value is the processed string and not the raw text-box content.
                                values["text"] = values["text"].ToString().TrimAll();
                            }
                        }, CheckPrs.Mode.EQUAL));
                        d5_2.setDescription(@"“Word.docx”中，第2页中红色文本“一幅画······（16世纪画家)”应移动到文本框内");
                        d5_2.setSolution(@"");
                        d5_2.setTotalScore(0.8);
                        // First-false mode with a fixed template, giving one sentence for any
                        // mismatch in the text-box content.
                        d5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d5_2.setWrongInfoTemplet("当前第2页文本框内容设置错误");
                        data.Add(d5_2.getResult());

                        // 统计每个得分点的结果
                        totalScore += d5_2.getUserScore();
                        foreach (string info in d5_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常" + ex.Message);
                    }
                    #endregion

                    #region 6.1
                    try
                    {
                        // The style is identified by its built-in name heading 1, while the
                        // descriptions and messages use 标题1. The template's {key} slot sits inside
                        // quotes where a paragraph would be named.
                        ScorePoint d6_1 = new ScorePoint("6.1",CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 1"));
                        d6_1.setDescription(@"“Word.docx”中，8个蓝色字体段落应设置为“标题1”样式");
                        d6_1.setSolution(@"");
                        d6_1.setTotalScore(0.8);
                        d6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d6_1.setWrongInfoTemplet("当前段落“{key}”未设置为“标题1”样式");
                        data.Add(d6_1.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_1.getUserScore();
                        foreach (string info in d6_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常" + ex.Message);
                    }
                    #endregion

                    #region 6.2
                    try
                    {
                        // Same check for heading 2. 6.1 and 6.2 are worth 0.8 each.
                        ScorePoint d6_2 = new ScorePoint("6.2",CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 2"));
                        d6_2.setDescription(@"“Word.docx”中，3个绿色字体段落应设置为“标题2”样式");
                        d6_2.setSolution(@"");
                        d6_2.setTotalScore(0.8);
                        d6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d6_2.setWrongInfoTemplet("当前段落“{key}”未设置为“标题2”样式");
                        data.Add(d6_2.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_2.getUserScore();
                        foreach (string info in d6_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常" + ex.Message);
                    }
                    #endregion

                    #region 6.3
                    try
                    {
                        ScorePoint d6_3 = new ScorePoint("6.3",CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "rFonts_eastAsia" }, true, CheckPrs.Mode.EQUAL));
                        d6_3.setDescription(@"“Word.docx”中，“标题1”样式的字体应设置为方正姚体");
                        d6_3.setSolution(@"");
                        d6_3.setTotalScore(0.2);
                        d6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d6_3.setWrongInfoTemplet("当前样式“标题 1”的{key}设置错误");
                        data.Add(d6_3.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_3.getUserScore();
                        foreach (string info in d6_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常" + ex.Message);
                    }
                    #endregion

                    #region 6.4
                    try
                    {
                        // Only sz_val is listed, so font size is scored independently of the font
                        // name checked in 6.3.
                        ScorePoint d6_4 = new ScorePoint("6.4",CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        d6_4.setDescription(@"“Word.docx”中，“标题1”样式的字号应设置为小三号");
                        d6_4.setSolution(@"");
                        d6_4.setTotalScore(0.2);
                        d6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d6_4.setWrongInfoTemplet("当前样式“标题 1”的{key}设置错误");
                        data.Add(d6_4.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_4.getUserScore();
                        foreach (string info in d6_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常" + ex.Message);
                    }
                    #endregion

                    #region 6.5
                    try
                    {
                        // The bold setting is requested through the single key b.
                        ScorePoint d6_5 = new ScorePoint("6.5",CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "b" }, true, CheckPrs.Mode.EQUAL));
                        d6_5.setDescription(@"“Word.docx”中，“标题1”样式的字形应设置为加粗");
                        d6_5.setSolution(@"");
                        d6_5.setTotalScore(0.2);
                        d6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d6_5.setWrongInfoTemplet("当前样式“标题 1”的{key}设置错误");
                        data.Add(d6_5.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_5.getUserScore();
                        foreach (string info in d6_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常" + ex.Message);
                    }
                    #endregion

                    #region 6.6
                    try
                    {
                        // Both color_val and color_themeColor are listed, and the mode name
                        // requires every listed key to hold. The template uses fixed wording for
                        // the font colour instead of {key}, so one message covers either key.
                        ScorePoint d6_6 = new ScorePoint("6.6",CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "color_val", "color_themeColor" }, true, CheckPrs.Mode.EQUAL));
                        d6_6.setDescription(@"“Word.docx”中，“标题1”样式的字体颜色为“白色，背景1”");
                        d6_6.setSolution(@"");
                        d6_6.setTotalScore(0.2);
                        d6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d6_6.setWrongInfoTemplet("当前样式“标题 1”的【字体颜色】设置错误");
                        data.Add(d6_6.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_6.getUserScore();
                        foreach (string info in d6_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常" + ex.Message);
                    }
                    #endregion

                    #region 6.7
                    try
                    {
                        // Uses SHOW_ALL_FALSE_PROPERTIES, unlike its neighbours, so the before and
                        // after spacing keys can each produce their own {key} line.
                        ScorePoint d6_7 = new ScorePoint("6.7",CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "spacing_beforeLines", "spacing_afterLines" }, true, CheckPrs.Mode.EQUAL));
                        d6_7.setDescription(@"“Word.docx”中，“标题1”样式的段前段后间距均应为0.5行");
                        d6_7.setSolution(@"");
                        d6_7.setTotalScore(0.2);
                        d6_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        d6_7.setWrongInfoTemplet("当前样式“标题 1”的{key}设置错误");
                        data.Add(d6_7.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_7.getUserScore();
                        foreach (string info in d6_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.7异常" + ex.Message);
                    }
                    #endregion

                    #region 6.8
                    try
                    {
                        // Alignment alone, through jc_val. It also uses the show-all mode,
                        // although only one key is listed.
                        ScorePoint d6_8 = new ScorePoint("6.8",CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "jc_val" }, true, CheckPrs.Mode.EQUAL));
                        d6_8.setDescription(@"“Word.docx”中，“标题1”样式的对齐方式应设置为左对齐");
                        d6_8.setSolution(@"");
                        d6_8.setTotalScore(0.2);
                        d6_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        d6_8.setWrongInfoTemplet("当前样式“标题 1”的{key}设置错误");
                        data.Add(d6_8.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_8.getUserScore();
                        foreach (string info in d6_8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.8异常" + ex.Message);
                    }
                    #endregion

                    #region 6.9
                    try
                    {
                        // spacing_line and spacing_lineRule are listed together, because line
                        // spacing is set by the pair of attributes. The fixed 行距 wording covers
                        // either key.
                        ScorePoint d6_9 = new ScorePoint("6.9",CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "spacing_line", "spacing_lineRule" }, true, CheckPrs.Mode.EQUAL));
                        d6_9.setDescription(@"“Word.docx”中，“标题1”样式的行距应设置为单倍行距");
                        d6_9.setSolution(@"");
                        d6_9.setTotalScore(0.2);
                        d6_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d6_9.setWrongInfoTemplet("当前样式“标题 1”的【行距】设置错误");
                        data.Add(d6_9.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_9.getUserScore();
                        foreach (string info in d6_9.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.9异常" + ex.Message);
                    }
                    #endregion

                    #region 6.10
                    try
                    {
                        // keepNext is compared alone. The template reads as 未设置{key}, so it
                        // describes a missing setting rather than a wrong value.
                        ScorePoint d6_10 = new ScorePoint("6.10",CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1",new List<string> { "keepNext" }, true, CheckPrs.Mode.EQUAL));
                        d6_10.setDescription(@"“Word.docx”中，“标题1”样式应设置为与下段同页");
                        d6_10.setSolution(@"");
                        d6_10.setTotalScore(0.2);
                        d6_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d6_10.setWrongInfoTemplet("当前样式“标题 1”未设置{key}");
                        data.Add(d6_10.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_10.getUserScore();
                        foreach (string info in d6_10.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.10异常" + ex.Message);
                    }
                    #endregion

                    #region 6.11
                    try
                    {
                        // Three shading keys, fill, themeFill and themeFillShade, are compared as
                        // one point worth 0.5. This is the heaviest heading 1 style point. The
                        // template has fixed 底纹 wording.
                        ScorePoint d6_11 = new ScorePoint("6.11", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string> { "shd_fill", "shd_themeFill", "shd_themeFillShade" }, true, CheckPrs.Mode.EQUAL));
                        d6_11.setDescription(@"“Word.docx”中，“标题1”样式应设置应用于段落的“紫色”底纹");
                        d6_11.setSolution(@"");
                        d6_11.setTotalScore(0.5);
                        d6_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d6_11.setWrongInfoTemplet("当前样式“标题 1”的【底纹】设置错误");
                        data.Add(d6_11.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_11.getUserScore();
                        foreach (string info in d6_11.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.11异常" + ex.Message);
                    }
                    #endregion

                    #region 6.12
                    try
                    {
                        // 6.12 to 6.19 repeat the style checks for heading 2. 6.12 to 6.18 carry
                        // 0.2 each and 6.19 carries 0.6, which makes 2.0 for this style.
                        ScorePoint d6_12 = new ScorePoint("6.12",CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "rFonts_eastAsia" }, true, CheckPrs.Mode.EQUAL));
                        d6_12.setDescription(@"“Word.docx”中，“标题2”样式的字体应设置为方正姚体");
                        d6_12.setSolution(@"");
                        d6_12.setTotalScore(0.2);
                        d6_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d6_12.setWrongInfoTemplet("当前样式“标题 2”的{key}设置错误");
                        data.Add(d6_12.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_12.getUserScore();
                        foreach (string info in d6_12.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.12异常" + ex.Message);
                    }
                    #endregion

                    #region 6.13
                    try
                    {
                        // Same sz_val comparison as 6.4, applied to heading 2.
                        ScorePoint d6_13 = new ScorePoint("6.13", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        d6_13.setDescription(@"“Word.docx”中，“标题2”样式的字号应设置为四号");
                        d6_13.setSolution(@"");
                        d6_13.setTotalScore(0.2);
                        d6_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d6_13.setWrongInfoTemplet("当前样式“标题 2”的{key}设置错误");
                        data.Add(d6_13.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_13.getUserScore();
                        foreach (string info in d6_13.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.13异常" + ex.Message);
                    }
                    #endregion

                    #region 6.14
                    try
                    {
                        // Only color_val is listed here. Unlike 6.6, no theme-colour key takes
                        // part for heading 2.
                        ScorePoint d6_14 = new ScorePoint("6.14",CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "color_val" }, true, CheckPrs.Mode.EQUAL));
                        d6_14.setDescription(@"“Word.docx”中，“标题2”样式的字体颜色为“紫色”");
                        d6_14.setSolution(@"");
                        d6_14.setTotalScore(0.2);
                        d6_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d6_14.setWrongInfoTemplet("当前样式“标题 2”的{key}设置错误");
                        data.Add(d6_14.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_14.getUserScore();
                        foreach (string info in d6_14.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.14异常" + ex.Message);
                    }
                    #endregion

                    #region 6.15
                    try
                    {
                        // Same before and after spacing pair as 6.7, again with the show-all mode
                        // so each key can report separately.
                        ScorePoint d6_15 = new ScorePoint("6.15",CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "spacing_beforeLines", "spacing_afterLines" }, true, CheckPrs.Mode.EQUAL));
                        d6_15.setDescription(@"“Word.docx”中，“标题2”样式的段前段后间距均应为0.5行");
                        d6_15.setSolution(@"");
                        d6_15.setTotalScore(0.2);
                        d6_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        d6_15.setWrongInfoTemplet("当前样式“标题 2”的{key}设置错误");
                        data.Add(d6_15.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_15.getUserScore();
                        foreach (string info in d6_15.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.15异常" + ex.Message);
                    }
                    #endregion

                    #region 6.16
                    try
                    {
                        // Alignment for heading 2, in show-all mode like 6.8.
                        ScorePoint d6_16 = new ScorePoint("6.16",CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "jc_val" }, true, CheckPrs.Mode.EQUAL));
                        d6_16.setDescription(@"“Word.docx”中，“标题2”样式的对齐方式应设置为左对齐");
                        d6_16.setSolution(@"");
                        d6_16.setTotalScore(0.2);
                        d6_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        d6_16.setWrongInfoTemplet("当前样式“标题 2”的{key}设置错误");
                        data.Add(d6_16.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_16.getUserScore();
                        foreach (string info in d6_16.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.16异常" + ex.Message);
                    }
                    #endregion

                    #region 6.17
                    try
                    {
                        // Line value and rule are compared as a pair, with the same fixed 行距
                        // message as 6.9.
                        ScorePoint d6_17 = new ScorePoint("6.17", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "spacing_line", "spacing_lineRule" }, true, CheckPrs.Mode.EQUAL));
                        d6_17.setDescription(@"“Word.docx”中，“标题2”样式的行距应设置为单倍行距");
                        d6_17.setSolution(@"");
                        d6_17.setTotalScore(0.2);
                        d6_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d6_17.setWrongInfoTemplet("当前样式“标题 2”的【行距】设置错误");
                        data.Add(d6_17.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_17.getUserScore();
                        foreach (string info in d6_17.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.17异常" + ex.Message);
                    }
                    #endregion

                    #region 6.18
                    try
                    {
                        // keepNext for heading 2, with the same 未设置{key} template shape as 6.10.
                        ScorePoint d6_18 = new ScorePoint("6.18", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "keepNext" }, true, CheckPrs.Mode.EQUAL));
                        d6_18.setDescription(@"“Word.docx”中，“标题2”样式应设置为与下段同页");
                        d6_18.setSolution(@"");
                        d6_18.setTotalScore(0.2);
                        d6_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d6_18.setWrongInfoTemplet("当前样式“标题 2”未设置{key}");
                        data.Add(d6_18.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_18.getUserScore();
                        foreach (string info in d6_18.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.18异常" + ex.Message);
                    }
                    #endregion

                    #region 6.19
                    try
                    {
                        // Six bottom-border keys are compared as one point worth 0.6: style, size,
                        // colour, theme colour, theme shade and spacing. The template is a single
                        // fixed sentence, so a mismatch in any of the six reports the same
                        // message.
                        ScorePoint d6_19 = new ScorePoint("6.19",CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string> { "pBdr_bottom_val", "pBdr_bottom_sz", "pBdr_bottom_color", "pBdr_bottom_themeColor", "pBdr_bottom_themeShade", "pBdr_bottom_space" }, true, CheckPrs.Mode.EQUAL));
                        d6_19.setDescription(@"“Word.docx”中，“标题2”样式应设置下框线，宽度为0.5磅，颜色为“紫色”，且距正文的间距为3磅");
                        d6_19.setSolution(@"");
                        d6_19.setTotalScore(0.6);
                        d6_19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d6_19.setWrongInfoTemplet("当前样式“标题 2”的下框线格式设置错误");
                        data.Add(d6_19.getResult());

                        // 统计每个得分点的结果
                        totalScore += d6_19.getUserScore();
                        foreach (string info in d6_19.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.19异常" + ex.Message);
                    }
                    #endregion

                    #region 7.1
                    try
                    {
                        // Collects the paragraph style name of every image into numbered keys. The
                        // values object ends up as {"1": {...}, "2": {...}, ...} in document
                        // order. The keys come from the counter, not from the images.
                        ScorePoint d7_1 = new ScorePoint("7.1",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            int imageCountByUser_1 = 1;
                            // Selects drawings whose first DocProperties Name contains 图片 as a
                            // substring. This is looser than the exact name equality used in 3.1
                            // and 5.1.
                            IEnumerable<Drawing> imagesByUser = doc.MainDocumentPart.Document.Body.Descendants<Drawing>().Where(d => d.Descendants<DocProperties>().Any()
                                              && d.Descendants<DocProperties>().First().Name.InnerText.Contains("图片"));
                            Drawing firstImageByUser = imagesByUser.FirstOrDefault();
                            foreach (Drawing image in imagesByUser)
                            {
                                JObject styleValuesByUser = new JObject();
                                // Ancestors yields the nearest enclosing element first, so
                                // FirstOrDefault is the paragraph that directly holds the image.
                                // An image with no enclosing paragraph is skipped.
                                Paragraph paragraphByUser = image.Ancestors<Paragraph>().FirstOrDefault();
                                if (paragraphByUser != null)
                                {
                                    // A fresh JObject per image receives the name_val of that
                                    // paragraph's style through ref. It is then stored under the
                                    // current counter value.
                                    Common.GetParagraphStyleProperties(ref doc, paragraphByUser, new List<string>() { "name_val" }, ref styleValuesByUser);
                                    values.Add(imageCountByUser_1.ToString(), styleValuesByUser);
                                    // The counter only advances when a paragraph was found, so
                                    // keys stay contiguous. With ten images all inside paragraphs,
                                    // keys run 1 to 10. If the third image had no paragraph, the
                                    // fourth image would take key 3.
                                    imageCountByUser_1++;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        d7_1.setDescription(@"“Word.docx”中，应存在“图片”样式，且应用于正文中的10张图片");
                        d7_1.setSolution(@"");
                        // Worth 1. First-false mode with one fixed sentence that covers both a
                        // missing style and an unapplied style.
                        d7_1.setTotalScore(1);
                        d7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d7_1.setWrongInfoTemplet("当前“图片”样式未存在，或者未应用于正文中的10张图片");
                        data.Add(d7_1.getResult());

                        // 统计每个得分点的结果
                        totalScore += d7_1.getUserScore();
                        foreach (string info in d7_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常" + ex.Message);
                    }
                    #endregion

                    #region 7.2
                    try
                    {
                        // The style named 图片 is checked for keepNext and jc_val together. Show-all
                        // mode lets each failing key produce a line through {key}.
                        ScorePoint d7_2 = new ScorePoint("7.2",CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "图片", new List<string> { "keepNext", "jc_val" }, true, CheckPrs.Mode.EQUAL));
                        d7_2.setDescription(@"“Word.docx”中，“图片”样式的段落格式应为居中对齐且与下段同页");
                        d7_2.setSolution(@"");
                        d7_2.setTotalScore(0.5);
                        d7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        d7_2.setWrongInfoTemplet("当前“图片”样式的{key}设置错误");
                        data.Add(d7_2.getResult());

                        // 统计每个得分点的结果
                        totalScore += d7_2.getUserScore();
                        foreach (string info in d7_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常" + ex.Message);
                    }
                    #endregion

                    #region 7.3
                    try
                    {
                        // Ten anchor texts, each paired with -1, identify the caption paragraphs.
                        // The same ten are rebuilt separately in 7.4 to 7.7, so changing a caption
                        // text means editing all five lists. JObject.Add throws on a repeated key,
                        // so a duplicate anchor would send this point straight to the catch.
                        JObject cseInfo4 = new JObject();
                        cseInfo4.Add("公元前1600年，出土于古希腊克里特岛的一个匕首的剑套，装饰的画面动感强烈", -1);
                        cseInfo4.Add("（1791—1824）的名画《埃普瑟姆赛马》", -1);
                        cseInfo4.Add("（1267-1337）在帕多瓦的阿雷纳礼拜堂的一组湿壁画之一", -1);
                        cseInfo4.Add("作品《赛马，骑师先生》", -1);
                        cseInfo4.Add("名作《在阳台奔跑的女孩》", -1);
                        cseInfo4.Add("《红与绿图案》", -1);
                        cseInfo4.Add("名画《剑兰花丛》", -1);
                        cseInfo4.Add("作品《汽车与噪声》之一", -1);
                        cseInfo4.Add("《环形：太阳，第三号作品》", -1);
                        cseInfo4.Add("作品“Vega-Pal”", -1);
                        // first_field_codes is compared on the paragraphs found through the
                        // anchors by text match (MatchMode.Text). The remaining caption points
                        // reuse the same anchors with other keys.
                        ScorePoint d7_3 = new ScorePoint("7.3",CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, cseInfo4, new List<string> { "first_field_codes" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        d7_3.setDescription(@"“Word.docx”中，手动的标签和编号“图1”到“图10”应替换为可以自动编号和更新的题注");
                        d7_3.setSolution(@"");
                        // At 1.5 this is the heaviest caption point. 7.3 to 7.7 together carry
                        // 3.1.
                        d7_3.setTotalScore(1.5);
                        d7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d7_3.setWrongInfoTemplet("当前段落“{key}”题注样式未设置正确");
                        data.Add(d7_3.getResult());

                        // 统计每个得分点的结果
                        totalScore += d7_3.getUserScore();
                        foreach (string info in d7_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常" + ex.Message);
                    }
                    #endregion

                    #region 7.4
                    try
                    {
                        JObject cseInfo5 = new JObject();
                        cseInfo5.Add("公元前1600年，出土于古希腊克里特岛的一个匕首的剑套，装饰的画面动感强烈", -1);
                        cseInfo5.Add("（1791—1824）的名画《埃普瑟姆赛马》", -1);
                        cseInfo5.Add("（1267-1337）在帕多瓦的阿雷纳礼拜堂的一组湿壁画之一", -1);
                        cseInfo5.Add("作品《赛马，骑师先生》", -1);
                        cseInfo5.Add("名作《在阳台奔跑的女孩》", -1);
                        cseInfo5.Add("《红与绿图案》", -1);
                        cseInfo5.Add("名画《剑兰花丛》", -1);
                        cseInfo5.Add("作品《汽车与噪声》之一", -1);
                        cseInfo5.Add("《环形：太阳，第三号作品》", -1);
                        cseInfo5.Add("作品“Vega-Pal”", -1);
                        // Same anchors as 7.3, checking paragraph alignment only. The template
                        // names the anchor paragraph via {key}.
                        ScorePoint d7_4 = new ScorePoint("7.4",CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, cseInfo5, new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        d7_4.setDescription(@"“Word.docx”中，题注内容的对齐方式应设置为居中对齐");
                        d7_4.setSolution(@"");
                        d7_4.setTotalScore(0.3);
                        d7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d7_4.setWrongInfoTemplet("当前段落“{key}”【对齐方式】未设置正确");
                        data.Add(d7_4.getResult());

                        // 统计每个得分点的结果
                        totalScore += d7_4.getUserScore();
                        foreach (string info in d7_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常" + ex.Message);
                    }
                    #endregion

                    #region 7.5
                    try
                    {
                        JObject cseInfo6 = new JObject();
                        cseInfo6.Add("公元前1600年，出土于古希腊克里特岛的一个匕首的剑套，装饰的画面动感强烈", -1);
                        cseInfo6.Add("（1791—1824）的名画《埃普瑟姆赛马》", -1);
                        cseInfo6.Add("（1267-1337）在帕多瓦的阿雷纳礼拜堂的一组湿壁画之一", -1);
                        cseInfo6.Add("作品《赛马，骑师先生》", -1);
                        cseInfo6.Add("名作《在阳台奔跑的女孩》", -1);
                        cseInfo6.Add("《红与绿图案》", -1);
                        cseInfo6.Add("名画《剑兰花丛》", -1);
                        cseInfo6.Add("作品《汽车与噪声》之一", -1);
                        cseInfo6.Add("《环形：太阳，第三号作品》", -1);
                        cseInfo6.Add("作品“Vega-Pal”", -1);
                        // Same anchors again, checking sz_val only and worth 0.3, like 7.4.
                        ScorePoint d7_5 = new ScorePoint("7.5",CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, cseInfo6, new List<string> { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        d7_5.setDescription(@"“Word.docx”中，题注内容的字号应设置为小四");
                        d7_5.setSolution(@"");
                        d7_5.setTotalScore(0.3);
                        d7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d7_5.setWrongInfoTemplet("当前段落“{key}”【字号】未设置正确");
                        data.Add(d7_5.getResult());

                        // 统计每个得分点的结果
                        totalScore += d7_5.getUserScore();
                        foreach (string info in d7_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.5异常" + ex.Message);
                    }
                    #endregion

                    #region 7.6
                    try
                    {
                        JObject cseInfo7 = new JObject();
                        cseInfo7.Add("公元前1600年，出土于古希腊克里特岛的一个匕首的剑套，装饰的画面动感强烈", -1);
                        cseInfo7.Add("（1791—1824）的名画《埃普瑟姆赛马》", -1);
                        cseInfo7.Add("（1267-1337）在帕多瓦的阿雷纳礼拜堂的一组湿壁画之一", -1);
                        cseInfo7.Add("作品《赛马，骑师先生》", -1);
                        cseInfo7.Add("名作《在阳台奔跑的女孩》", -1);
                        cseInfo7.Add("《红与绿图案》", -1);
                        cseInfo7.Add("名画《剑兰花丛》", -1);
                        cseInfo7.Add("作品《汽车与噪声》之一", -1);
                        cseInfo7.Add("《环形：太阳，第三号作品》", -1);
                        cseInfo7.Add("作品“Vega-Pal”", -1);
                        // Both the ASCII and the east-Asian font keys are listed, so a caption
                        // must match on both. The template uses fixed 字体 wording.
                        ScorePoint d7_6 = new ScorePoint("7.6",CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, cseInfo7, new List<string> { "rFonts_ascii", "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        d7_6.setDescription(@"“Word.docx”中，题注内容的中文字体应设置为黑体，西文字体为Arial");
                        d7_6.setSolution(@"");
                        d7_6.setTotalScore(0.5);
                        d7_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d7_6.setWrongInfoTemplet("当前段落“{key}”【字体】未设置正确");
                        data.Add(d7_6.getResult());

                        // 统计每个得分点的结果
                        totalScore += d7_6.getUserScore();
                        foreach (string info in d7_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.6异常" + ex.Message);
                    }
                    #endregion

                    #region 7.7
                    try
                    {
                        JObject cseInfo8 = new JObject();
                        cseInfo8.Add("公元前1600年，出土于古希腊克里特岛的一个匕首的剑套，装饰的画面动感强烈", -1);
                        cseInfo8.Add("（1791—1824）的名画《埃普瑟姆赛马》", -1);
                        cseInfo8.Add("（1267-1337）在帕多瓦的阿雷纳礼拜堂的一组湿壁画之一", -1);
                        cseInfo8.Add("作品《赛马，骑师先生》", -1);
                        cseInfo8.Add("名作《在阳台奔跑的女孩》", -1);
                        cseInfo8.Add("《红与绿图案》", -1);
                        cseInfo8.Add("名画《剑兰花丛》", -1);
                        cseInfo8.Add("作品《汽车与噪声》之一", -1);
                        cseInfo8.Add("《环形：太阳，第三号作品》", -1);
                        cseInfo8.Add("作品“Vega-Pal”", -1);
                        // Same anchors, checking before and after line spacing together, worth
                        // 0.5.
                        ScorePoint d7_7 = new ScorePoint("7.7",CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, cseInfo8, new List<string> { "spacing_beforeLines", "spacing_afterLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        d7_7.setDescription(@"“Word.docx”中，题注内容的段前、段后间距均应为0.5行");
                        d7_7.setSolution(@"");
                        d7_7.setTotalScore(0.5);
                        d7_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d7_7.setWrongInfoTemplet("当前段落“{key}”【段落间距】未设置正确");
                        data.Add(d7_7.getResult());

                        // 统计每个得分点的结果
                        totalScore += d7_7.getUserScore();
                        foreach (string info in d7_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.7异常" + ex.Message);
                    }
                    #endregion

                    #region 7.8
                    try
                    {
                        // Twelve different anchors, each with -1, pick out body paragraphs rather
                        // than captions. Like the caption lists, a repeated key would make
                        // JObject.Add throw.
                        JObject cseInfo9 = new JObject();
                        cseInfo9.Add("要在平面的画中表达", -1);
                        cseInfo9.Add("我们生活在一个运动的世界里", -1);
                        cseInfo9.Add("古、今画家想在静止的画面", -1);
                        cseInfo9.Add("把见到的人（物）运动用写实的画法记录下来", -1);
                        cseInfo9.Add("在某个人（物）的运动过程中", -1);
                        cseInfo9.Add("与瞬时定格表达某人(物)的运动不同", -1);
                        cseInfo9.Add("18世纪发明的摄影技术", -1);
                        cseInfo9.Add("时间到了20世纪", -1);
                        cseInfo9.Add("差不多就在这个时候", -1);
                        cseInfo9.Add("人的视觉是一个复杂的生理、心理过程", -1);
                        cseInfo9.Add("众所周知画中的人(物)是静止不动的", -1);
                        cseInfo9.Add("事实上早在公元前", -1);
                        // Checks the same spacing keys and weight as 7.7, applied to the twelve
                        // body paragraphs.
                        ScorePoint d7_8 = new ScorePoint("7.8",CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, cseInfo9, new List<string> { "spacing_beforeLines", "spacing_afterLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        d7_8.setDescription(@"“Word.docx”中，题注内容的段前、段后间距均应为0.5行");
                        d7_8.setSolution(@"");
                        d7_8.setTotalScore(0.5);
                        d7_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d7_8.setWrongInfoTemplet("当前段落“{key}”【段落间距】未设置正确");
                        data.Add(d7_8.getResult());

                        // 统计每个得分点的结果
                        totalScore += d7_8.getUserScore();
                        foreach (string info in d7_8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.8异常" + ex.Message);
                    }
                    #endregion

                    #region 8.1
                    try
                    {
                        // These ten anchors carry 1 instead of the -1 used for the caption lists.
                        // The value is passed through to CheckParagraphsStyleProperties alongside
                        // each text.
                        JObject cseInfo10 = new JObject();
                        cseInfo10.Add("是公元前1600年", 1);
                        cseInfo10.Add("就是这幅名画《埃普瑟姆赛马》", 1);
                        cseInfo10.Add("是其中的一幅", 1);
                        cseInfo10.Add("是德加作品《赛马，骑师先生》", 1);
                        cseInfo10.Add("是巴拉的另一幅名作《在阳台奔跑的女孩》", 1);
                        cseInfo10.Add("所示的《红与绿图案》由于色彩斑斓", 1);
                        cseInfo10.Add("画的是一个初夏的上午", 1);
                        cseInfo10.Add("曲线则代表了空气运动和相对速度的印象", 1);
                        cseInfo10.Add("《环形：太阳，第三号作品》表达了光线在自然之中", 1);
                        cseInfo10.Add("是该画派的创始人瓦萨雷利", 1);
                        // all_field_result is the only key compared on the paragraphs holding
                        // these sentences. At 2 this point ties with 9.1 as the heaviest in the
                        // document.
                        ScorePoint d8_1 = new ScorePoint("8.1",CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, cseInfo10, new List<string> { "all_field_result" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        d8_1.setDescription(@"“Word.docx”中，正文中使用黄色突出显示的文本“图1”到“图10”应替换为可以自动更新的交叉引用");
                        d8_1.setSolution(@"");
                        d8_1.setTotalScore(2);
                        d8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d8_1.setWrongInfoTemplet("当前交叉引用未全部设置正确, 或者引用内容未设置为“只有标签和编号”");
                        data.Add(d8_1.getResult());

                        // 统计每个得分点的结果
                        totalScore += d8_1.getUserScore();
                        foreach (string info in d8_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常" + ex.Message);
                    }
                    #endregion

                    #region 9.1
                    try
                    {
                        // CheckParagraphText is given the literal LivingstoneMargaret with 1, text
                        // matching and Mode.EQUAL. That single string decides the bibliography
                        // point worth 2.
                        ScorePoint d9_1 = new ScorePoint("9.1",CheckPrs.CheckParagraphText(ref user_doc, ref answer_doc, "LivingstoneMargaret", 1, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        d9_1.setDescription(@"“Word.docx”中，应在标题“参考文献”下方插入书目，样式为“APA第六版”，书目来源为文档“参考文献.xml”");
                        d9_1.setSolution(@"");
                        d9_1.setTotalScore(2);
                        d9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d9_1.setWrongInfoTemplet("当前未正确插入书目");
                        data.Add(d9_1.getResult());

                        // 统计每个得分点的结果
                        totalScore += d9_1.getUserScore();
                        foreach (string info in d9_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常" + ex.Message);
                    }
                    #endregion

                    #region 10.1
                    try
                    {
                        // Same CheckParagraphText call, this time with the literal INDEX, for the
                        // index point worth 1.5.
                        ScorePoint d10_1 = new ScorePoint("10.1",CheckPrs.CheckParagraphText(ref user_doc, ref answer_doc, "INDEX", 1, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        d10_1.setDescription(@"“Word.docx”中，标题“人名索引”下方应存在格式为“流行”的索引");
                        d10_1.setSolution(@"");
                        d10_1.setTotalScore(1.5);
                        d10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d10_1.setWrongInfoTemplet("当前人名索引设置错误");
                        data.Add(d10_1.getResult());

                        // 统计每个得分点的结果
                        totalScore += d10_1.getUserScore();
                        foreach (string info in d10_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1异常" + ex.Message);
                    }
                    #endregion

                    #region 10.2
                    try
                    {
                        // Produces cols_num for one section, plus the index entries as numbered
                        // keys. The text before the first comma of each paragraph after the index
                        // paragraph becomes one entry.
                        ScorePoint d10_2 = new ScorePoint("10.2",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // values is replaced, not filled. Because it is a ref parameter, the
                            // object returned by GetSectionProperties becomes the caller's values,
                            // and the entries below are added to it. The anchor 巴拉 with -1 chooses
                            // which section's cols_num is read.
                            values = GetPrs.GetSectionProperties(ref doc, "巴拉", -1, new List<string> { "cols_num" }, Common.MatchMode.Text);
                            // Only paragraphs that are direct children of the body and have more
                            // than one character of text take part. The INDEX paragraph must pass
                            // the same filter to be met in the loop below.
                            IEnumerable<Paragraph> paragraphsByUser = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Length > 1);
                            // If GetParagraph finds nothing, this is null, Equals never succeeds,
                            // afterIndex stays false and no entry keys are added.
                            Paragraph indexParagraphByUser = Common.GetParagraph(ref doc, "INDEX", -1, Common.MatchMode.Text);
                            bool afterIndex = false;
                            int entryCount = 1;
                            foreach (Paragraph paragraphByUser in paragraphsByUser)
                            {
                                // Reaching the index paragraph only switches afterIndex on. The
                                // paragraph itself is not stored, and every qualifying paragraph
                                // after it, to the end of the body, is.
                                if (paragraphByUser.Equals(indexParagraphByUser))
                                {
                                    afterIndex = true;
                                }
                                else if (afterIndex)
                                {
                                    // Keeps the text before the first comma. Example: 巴拉, 3 stores
                                    // 巴拉, while text without a comma is kept whole. Keys run 1, 2,
                                    // 3 and so on in document order.
                                    values.Add(entryCount.ToString(), paragraphByUser.InnerText.Split(',').First());
                                    entryCount++;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        d10_2.setDescription(@"“Word.docx”中，索引的栏数应为2，排序依据为拼音");
                        d10_2.setSolution(@"");
                        // Worth 0.5. The fixed template covers a wrong column count and a wrong
                        // entry order alike.
                        d10_2.setTotalScore(0.5);
                        d10_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d10_2.setWrongInfoTemplet("当前索引格式设置错误");
                        data.Add(d10_2.getResult());

                        // 统计每个得分点的结果
                        totalScore += d10_2.getUserScore();
                        foreach (string info in d10_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2异常" + ex.Message);
                    }
                    #endregion

                    #region 10.3
                    try
                    {
                        // Sixteen names, each paired with -1. The value is passed as the second
                        // argument of GetParagraph when each name is looked up.
                        Dictionary<string, int> paras = new Dictionary<string, int>()
                        {
                            {"巴拉",-1 },
                            {"达芬奇",-1 },
                            {"德加",-1 },
                            {"菲·马里内蒂",-1 },
                            {"吉.凯普斯",-1},
                            {"拉玛左",-1 },
                            {"鲁奥沙赫",-1 },
                            {"马雷",-1 },
                            {"米开朗琪罗",-1 },
                            {"莫奈",-1 },
                            {"穆布里奇",-1 },
                            {"乔托",-1 },
                            {"热里科",-1 },
                            {"索尼娅·德洛内",-1 },
                            {"瓦萨雷利",-1 },
                            {"亚里士多德",-1 },
                        };
                        ScorePoint d10_3 = new ScorePoint("10.3",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The 人名索引 heading is looked up once, before the loop. If it is null,
                            // the first name already takes the false branch.
                            Paragraph firstParagraphByUser_indexName = Common.GetParagraph(ref doc, "人名索引", -1, Common.MatchMode.Text);
                            foreach (KeyValuePair<string, int> keyValuePair in paras)
                            {
                                Paragraph paragraphByUser_name = Common.GetParagraph(ref doc, keyValuePair.Key, keyValuePair.Value, Common.MatchMode.Text);
                                // result ends true only if every name passes. The first name whose
                                // paragraph is not after the heading writes false and returns.
                                // Example: if the fifth name fails, result is false and the
                                // remaining eleven are never looked up.
                                if (firstParagraphByUser_indexName != null && firstParagraphByUser_indexName.IsBefore(paragraphByUser_name))
                                {
                                    values["result"] = true;
                                }
                                else
                                {
                                    // The early return keeps a later passing name from overwriting
                                    // this false with true.
                                    values["result"] = false;
                                    return;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        d10_3.setDescription(@"“Word.docx”中，索引的索引项应来自于文档“人名.docx”");
                        d10_3.setSolution(@"");
                        // Worth 0.8, with a fixed message whatever name failed.
                        d10_3.setTotalScore(0.8);
                        d10_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d10_3.setWrongInfoTemplet("当前索引未自于文档“人名.docx”");
                        data.Add(d10_3.getResult());

                        // 统计每个得分点的结果
                        totalScore += d10_3.getUserScore();
                        foreach (string info in d10_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.3异常" + ex.Message);
                    }
                    #endregion

                    #region 10.4
                    try
                    {
                        // CheckBreakType is given the heading text 参考文献 and 1. 10.5 repeats it for
                        // 人名索引; each is worth 0.6.
                        ScorePoint d10_4 = new ScorePoint("10.4",CheckPrs.CheckBreakType(ref user_doc, ref answer_doc, "参考文献", 1));
                        d10_4.setDescription(@"“Word.docx”中，标题“参考文献”前应存在分页符");
                        d10_4.setSolution(@"");
                        d10_4.setTotalScore(0.6);
                        d10_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d10_4.setWrongInfoTemplet("当前标题“参考文献”前未插入分页符");
                        data.Add(d10_4.getResult());

                        // 统计每个得分点的结果
                        totalScore += d10_4.getUserScore();
                        foreach (string info in d10_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.4异常" + ex.Message);
                    }
                    #endregion

                    #region 10.5
                    try
                    {
                        // Same break check for the second heading, keeping the two headings as
                        // separately scored points.
                        ScorePoint d10_5 = new ScorePoint("10.5",CheckPrs.CheckBreakType(ref user_doc, ref answer_doc, "人名索引", 1));
                        d10_5.setDescription(@"“Word.docx”中，标题“人名索引”前应存在分页符");
                        d10_5.setSolution(@"");
                        d10_5.setTotalScore(0.6);
                        d10_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d10_5.setWrongInfoTemplet("当前标题“人名索引”前未插入分页符");
                        data.Add(d10_5.getResult());

                        // 统计每个得分点的结果
                        totalScore += d10_5.getUserScore();
                        foreach (string info in d10_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.5异常" + ex.Message);
                    }
                    #endregion

                    #region 11.1
                    try
                    {
                        ScorePoint d11_1 = new ScorePoint("11.1",CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The SectionProperties list is reversed, so index 0 is the last one
                            // in document order, and the loop starting at 1 skips it. Example:
                            // document order A, B, C becomes C, B, A, and the loop examines B and
                            // then A.
                            IEnumerable<SectionProperties> sectionsByUser = doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>().Reverse();
                            for (int sectionIndex = 1; sectionIndex < sectionsByUser.Count(); sectionIndex++)
                            {
                                SectionProperties sectionPropertiesByUser = sectionsByUser.ElementAt(sectionIndex);
                                // Sections without a PageNumberType are passed over, and the
                                // search continues with the next earlier section.
                                if (sectionPropertiesByUser.Elements<PageNumberType>().Any())
                                {
                                    PageNumberType pageNumberTypeByUser = sectionPropertiesByUser.Elements<PageNumberType>().First();
                                    if (pageNumberTypeByUser.Format != null)
                                    {
                                        // The key is true when the format's string form contains
                                        // Roman, and false for any other format. A PageNumberType
                                        // without a Format leaves the key unset, so that section
                                        // does not end the search.
                                        values["pgNumType_fmt"] = pageNumberTypeByUser.Format.ToString().Contains("Roman");
                                    }
                                    // values is only written in the branch just above, so a
                                    // non-null key means this section set it. The delegate then
                                    // records footer alignment and stops at the first such
                                    // section.
                                    if (values["pgNumType_fmt"] != null)
                                    {
                                        // sectionIndex is the position in the reversed list,
                                        // passed unchanged to GetFooterProperties together with
                                        // the default footer type.
                                        values["jc_val"] = GetPrs.GetFooterProperties(ref doc, sectionIndex, "default", new List<string> { "jc_val" })["jc_val"];
                                        return;
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        d11_1.setDescription(@"“Word.docx”中，应为除首页外的页脚正中央添加页码，正文页码自1开始，格式为“Ⅰ,Ⅱ,Ⅲ…”");
                        d11_1.setSolution(@"");
                        d11_1.setTotalScore(1.5);
                        d11_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d11_1.setWrongInfoTemplet("当前页码格式设置错误");
                        data.Add(d11_1.getResult());

                        // 统计每个得分点的结果
                        totalScore += d11_1.getUserScore();
                        foreach (string info in d11_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.1异常" + ex.Message);
                    }
                    #endregion

                    #region 11.2
                    try
                    {
                        // CheckCustomDocumentProperty is given the property name 类别 with
                        // Mode.EQUAL. The point is worth 1.5, which brings 11.1 and 11.2 together
                        // to 3.
                        ScorePoint d11_2 = new ScorePoint("11.2",CheckPrs.CheckCustomDocumentProperty(ref user_doc, ref answer_doc, "类别", CheckPrs.Mode.EQUAL));
                        d11_2.setDescription(@"“Word.docx”中，应为文档添加自定义属性，名称为“类别”，类型为文本，取值为“科普”");
                        d11_2.setSolution(@"");
                        d11_2.setTotalScore(1.5);
                        d11_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        d11_2.setWrongInfoTemplet("当前文档自定义属性未设置为名称为“类别”，类型为文本，取值为“科普”");
                        data.Add(d11_2.getResult());

                        // 统计每个得分点的结果
                        totalScore += d11_2.getUserScore();
                        foreach (string info in d11_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.2异常" + ex.Message);
                    }
                    #endregion

                    // The answer document is closed only inside the branch where it opened, after
                    // the last score point.
                    Common.Close(ref answer_doc);
                }
                // The user document is closed whether or not the answer document opened.
                Common.Close(ref user_doc);

            }

            #region 返回
            // data is attached only when at least one point reached data.Add, so a run with no
            // completed points has no data key at all.
            if (data.Any())
            {
                result.Add("data", data);
            }
            // Count is always present and equals the number of entries in data, so it is 0 when
            // the user file fails to open.
            result.Add("Count", data.Count);
            // OpenDocErrors appears only when Common.Open reported something.
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            // WrongInfo appears only when a point reported a problem or threw.
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }
            // Score is always present and is 0 when no point ran. Style is always the fixed value
            // Table.
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            #endregion

            // Returns the instance field itself, not a copy, so the object the caller holds is the
            // same one this instance keeps.
            return result;
        }

    }
}
