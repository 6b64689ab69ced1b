/*
 * Grades one Word exercise by comparing a student's saved document with an answer document, one
 * numbered score point at a time. Check opens the user document and then the answer document
 * through Common.Open, runs the checks in a fixed order, and closes both documents before building
 * its result. Each score point is built from a CheckPrs result and given a description, a total, a
 * marking mode and a wrong-info template; then its result, user score and wrong-info lines are
 * folded into the shared data, totalScore and wrongInfo fields. Every point runs in its own try
 * block, so an exception costs only that point. The fields are finally copied into the returned
 * JObject.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using D = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using A = DocumentFormat.OpenXml.Drawing;
namespace Word.Questions
{
    /// <summary>
    /// Holds the output of a run in instance fields that nothing resets. A second Check on the same
    /// instance would append to the first run's arrays and score, and would then fail at the first
    /// result.Add of a key that is already present, because JObject.Add throws on a duplicate
    /// property name.
    /// </summary>
    class Question_142513
    {
        /// <summary>
        /// Filled only at the end of Check. The keys "data", "OpenDocErrors" and "WrongInfo" appear
        /// only when their arrays are non-empty, while "Count", "Score" and "Style" are always
        /// written.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Receives one getResult entry per score point whose block finished without throwing. Its
        /// length becomes "Count", so a point that threw lowers the count instead of appearing as a
        /// zero.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref into both Common.Open calls, which add their own entries to it. It is the
        /// only output channel for a document that could not be opened.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects two kinds of lines in run order: the messages each ScorePoint produces from its
        /// template, and the exception texts that the catch blocks prefix with the point id.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over the points that completed. The totals set below add up to 30.2
        /// across 72 point blocks, so that is the sum of the per-point totals if every block
        /// completes.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// Each file name is handed to Common.Open together with its directory argument. user_file
        /// is also passed to CheckFileExists in point 1.1, and the same name appears in the
        /// descriptions.
        /// </summary>
        const string user_file = "Word.docx";
        const string source_file = "word素材.docx";
        const string answer_file = "Word.docx";
        /// <summary>
        /// Set through the ref parameter of Common.Open and released by Common.Close. Every
        /// CheckPrs call passes these fields by ref, except the two CheckOpenXmlElementProperties
        /// calls, which pass them by value.
        /// </summary>
        WordprocessingDocument user_doc;
        WordprocessingDocument source_doc;
        WordprocessingDocument answer_doc;
        /// <summary>
        /// 可用性，是否应禁用该题，或者强置为E级
        /// </summary>
        public string Availability()
        {
            // Returns the same constant on every call, so this question is never disabled or
            // downgraded by this method.
            return "available";
        }
        /// <summary>
        /// Only user_file_path and answer_file_path are read in the code shown. If the user
        /// document fails to open, no point runs and the result holds only Count 0, Score 0, Style
        /// and, if Open reported anything, OpenDocErrors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The answer document is opened only after the user document has opened, because every
            // check needs both documents.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // When this second Open fails, no points run. The user document is still closed
                // afterwards, because its Close sits outside this branch.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                #region 文件处理
                    // Every block below follows the same order: construct the ScorePoint from a
                    // check result, set its description, solution, total, marking mode and
                    // template, and only then read getResult, getUserScore and getWrongInfo. Keep
                    // reads after the setters when adding a point.
                    try
                    {
                        // Runs only after Common.Open has already succeeded on the same path and
                        // name, so in this flow the file is present whenever this check executes.
                        ScorePoint scorePoint1_1 = new ScorePoint("1.1", CheckPrs.CheckFileExists(user_file_path, user_file));
                        scorePoint1_1.setDescription("“word素材.docx”文件应另存为“Word.docx”");
                        scorePoint1_1.setSolution("");
                        scorePoint1_1.setTotalScore(0.5);
                        // Uses the all-false-properties mode even though there is a single
                        // condition. The template is fixed text, so the message does not vary with
                        // the value.
                        scorePoint1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint1_1.setWrongInfoTemplet("当前未存在文档“Word.docx”");
                        // getResult is appended before the score is added. An exception thrown by
                        // getUserScore or getWrongInfo therefore still leaves this point's entry
                        // in data.
                        data.Add(scorePoint1_1.getResult());
                        totalScore += scorePoint1_1.getUserScore();
                        // Copies each message into the shared array one by one. The messages are
                        // added as strings, and any ordering within them is kept.
                        foreach (string item in scorePoint1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // On any exception the point contributes nothing to data or totalScore,
                        // and only this message is recorded. The same handling is repeated for
                        // every later point, so one broken check never stops the rest.
                        wrongInfo.Add("评分点1.1异常" + ex.Message);
                    }
                #endregion
                #region 页面设置
                    try
                    {
                        // Compares the page width and height keys of a section between the two
                        // documents with Mode.EQUAL, so the user's paper size passes when both
                        // dimensions match the answer's values.
                        ScorePoint scorePoint2_1 = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        scorePoint2_1.setDescription("“Word.docx”中，页面的纸张大小应设置为A4");
                        scorePoint2_1.setSolution("");
                        scorePoint2_1.setTotalScore(0.5);
                        // The first-false-property mode is paired with a fixed template. If width
                        // and height both differ, the text reads the same either way.
                        scorePoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_1.setWrongInfoTemplet("当前页面的纸张大小未设置为A4");
                        data.Add(scorePoint2_1.getResult());
                        totalScore += scorePoint2_1.getUserScore();
                        foreach (string item in scorePoint2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常" + ex.Message);
                    }

                    try
                    {
                        // Uses CheckSettings instead of a section check: in OOXML, mirrorMargins
                        // is a document-wide element of the settings part, not a section property.
                        ScorePoint scorePoint2_2 = new ScorePoint("2.2", CheckPrs.CheckSettings(ref user_doc, ref answer_doc, new List<string> { "mirrorMargins" }));
                        scorePoint2_2.setDescription("“Word.docx”中，页面应设置为对称页边距");
                        scorePoint2_2.setSolution("");
                        scorePoint2_2.setTotalScore(0.5);
                        scorePoint2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        scorePoint2_2.setWrongInfoTemplet("当前页面未设置为对称页边距");
                        data.Add(scorePoint2_2.getResult());
                        totalScore += scorePoint2_2.getUserScore();
                        foreach (string item in scorePoint2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常" + ex.Message);
                    }

                    try
                    {
                        // Compares two margin keys in one point. The show-all mode and a template
                        // with {key} and {userValue} let a document that is wrong on both margins
                        // yield a message for each key instead of one shared line.
                        ScorePoint scorePoint2_3 = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        scorePoint2_3.setDescription("“Word.docx”中，上、下页边距均应设置为2.5cm");
                        scorePoint2_3.setSolution("");
                        scorePoint2_3.setTotalScore(0.3);
                        scorePoint2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The "cm" suffix is literal template text. Any conversion of {userValue}
                        // into centimetres has to happen before the template is filled, since this
                        // string does no arithmetic.
                        scorePoint2_3.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(scorePoint2_3.getResult());
                        totalScore += scorePoint2_3.getUserScore();
                        foreach (string item in scorePoint2_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常" + ex.Message);
                    }

                    try
                    {
                        // With mirror margins on (point 2.2), Word treats the OOXML left and right
                        // margins as the inside and outside margins, which is why pgMar_left and
                        // pgMar_right grade the inner and outer edges described here.
                        ScorePoint scorePoint2_4 = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        scorePoint2_4.setDescription("“Word.docx”中，内侧边距应设置为2.5cm、外侧边距应设置为2cm");
                        scorePoint2_4.setSolution("");
                        scorePoint2_4.setTotalScore(0.3);
                        scorePoint2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // A JObject that maps each key to its own template replaces the single
                        // string, so the message names the inner or outer margin instead of
                        // printing a raw key such as pgMar_left.
                        JObject textGenerator = new JObject() { { "pgMar_left", "当前【页面内侧边距】为{userValue}cm" }, { "pgMar_right", "当前【页面外侧边距】为{userValue}cm" } };
                        scorePoint2_4.setWrongInfoTemplet(textGenerator);
                        data.Add(scorePoint2_4.getResult());
                        totalScore += scorePoint2_4.getUserScore();
                        foreach (string item in scorePoint2_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常" + ex.Message);
                    }

                    try
                    {
                        // Single-key gutter check. The template is the same key/value form as 2.3
                        // and 2.6, so the message prints the key name as given.
                        ScorePoint scorePoint2_5 = new ScorePoint("2.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_gutter" }, CheckPrs.Mode.EQUAL));
                        scorePoint2_5.setDescription("“Word.docx”中，装订线应设置为1cm");
                        scorePoint2_5.setSolution("");
                        scorePoint2_5.setTotalScore(0.3);
                        scorePoint2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint2_5.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(scorePoint2_5.getResult());
                        totalScore += scorePoint2_5.getUserScore();
                        foreach (string item in scorePoint2_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常" + ex.Message);
                    }

                    try
                    {
                        // Header and footer distances are the pgMar_header and pgMar_footer
                        // attributes of the section's page margins, compared together under the
                        // show-all mode.
                        ScorePoint scorePoint2_6 = new ScorePoint("2.6", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_header", "pgMar_footer" }, CheckPrs.Mode.EQUAL));
                        scorePoint2_6.setDescription("“Word.docx”中，页眉、页脚均应距边界1.1cm");
                        scorePoint2_6.setSolution("");
                        scorePoint2_6.setTotalScore(0.3);
                        scorePoint2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint2_6.setWrongInfoTemplet("当前{key}为{userValue}cm");
                        data.Add(scorePoint2_6.getResult());
                        totalScore += scorePoint2_6.getUserScore();
                        foreach (string item in scorePoint2_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.6异常" + ex.Message);
                    }
                #endregion
                #region 样式设置
                    try
                    {
                        // Maps the text of each of the seven chapter headings to -1. JObject
                        // collection initializers call Add, so repeating a paragraph text in this
                        // map throws and the catch records a 3.1 exception instead of a score.
                        JObject allParasText = new JObject() { { "报告摘要", -1 }, { "调查介绍", -1 }, { "网民规模与结构特征", -1 }, { "互联网基础资源", -1 }, { "网民互联网应用状况", -1 }, { "互联网基础资源附表", -1 }, { "中国互联网数据平台介绍", -1 } };
                        // Compares the style name (name_val) of each paragraph found by its text,
                        // with MatchMode.Text, against the answer document. The {key} in the
                        // template is one of the paragraph texts from the map.
                        ScorePoint scorePoint3_1 = new ScorePoint("3.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, allParasText, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint3_1.setDescription("“Word.docx”中，红色（章标题）文字应应用“标题1”样式 ");
                        scorePoint3_1.setSolution("");
                        scorePoint3_1.setTotalScore(0.5);
                        scorePoint3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_1.setWrongInfoTemplet("当前段落“{key}”样式设置错误");
                        data.Add(scorePoint3_1.getResult());
                        totalScore += scorePoint3_1.getUserScore();
                        foreach (string item in scorePoint3_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常" + ex.Message);
                    }

                    try
                    {
                        // The seventeen second-level headings. Several share a numbering prefix
                        // such as "一、", so each key carries its full text to stay distinct.
                        JObject allParasText = new JObject() { { "一、基础数据", -1 }, { "二、趋势与特点", -1 }, { "一、调查方法", -1 }, { "二、报告术语界定", -1 }, { "一、网民规模", -1 }, { "二、网民属性", -1 }, { "三、接入方式", -1 }, { "一、基础资源概述", -1 }, { "二、IP", -1 }, { "三、域名", -1 }, { "四、网站", -1 }, { "五、网络国际出口带宽", -1 }, { "一、整体互联网应用状况", -1 }, { "二、信息获取类应用发展", -1 }, { "三、商务交易类应用发展", -1 }, { "四、交流沟通类应用发展", -1 }, { "五、网络娱乐类应用发展", -1 } };
                        // Same comparison as 3.1 over a larger map. With the first-false-property
                        // mode, only one failing paragraph fills {key} in the message.
                        ScorePoint scorePoint3_2 = new ScorePoint("3.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, allParasText, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint3_2.setDescription("“Word.docx”中，蓝色【用一、二、三、……标示的段落】文字应应用“标题2”样式");
                        scorePoint3_2.setSolution("");
                        scorePoint3_2.setTotalScore(0.5);
                        scorePoint3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_2.setWrongInfoTemplet("当前段落“{key}”样式设置错误");
                        data.Add(scorePoint3_2.getResult());
                        totalScore += scorePoint3_2.getUserScore();
                        foreach (string item in scorePoint3_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常" + ex.Message);
                    }

                    try
                    {
                        // Unlike 3.1 and 3.2, no paragraph texts are listed: the check is driven
                        // by the style name "heading 3" against the answer document.
                        ScorePoint scorePoint3_3 = new ScorePoint("3.3", CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 3"));
                        scorePoint3_3.setDescription("“Word.docx”中，绿色【用（一）、（二）、（三）、……标示的段落】文字应应用“标题3”样式");
                        scorePoint3_3.setSolution("");
                        scorePoint3_3.setTotalScore(0.5);
                        scorePoint3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_3.setWrongInfoTemplet("当前段落“{key}”样式设置错误");
                        data.Add(scorePoint3_3.getResult());
                        totalScore += scorePoint3_3.getUserScore();
                        foreach (string item in scorePoint3_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常" + ex.Message);
                    }

                    try
                    {
                        // From here to 3.28 each style property is a separate point with its own
                        // total, so a partly correct style earns partial credit. The style is
                        // found by its name, such as "heading 1", with the same true flag and
                        // EQUAL mode each time.
                        ScorePoint scorePoint3_4 = new ScorePoint("3.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "rFonts_eastAsia" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_4.setDescription("“Word.docx”中，“标题1”样式的字体应设置为华文中宋");
                        scorePoint3_4.setSolution("");
                        scorePoint3_4.setTotalScore(0.3);
                        scorePoint3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_4.setWrongInfoTemplet("当前“标题 1”样式的{key}设置错误");
                        data.Add(scorePoint3_4.getResult());
                        totalScore += scorePoint3_4.getUserScore();
                        foreach (string item in scorePoint3_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常" + ex.Message);
                    }

                    try
                    {
                        // OOXML stores sz in half-points. The 小二 size is 18 pt, so a matching
                        // style carries sz 36.
                        ScorePoint scorePoint3_5 = new ScorePoint("3.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_5.setDescription("“Word.docx”中，“标题1”样式的字号应设置为小二");
                        scorePoint3_5.setSolution("");
                        scorePoint3_5.setTotalScore(0.3);
                        scorePoint3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_5.setWrongInfoTemplet("当前“标题 1”样式的{key}为{userValue}");
                        data.Add(scorePoint3_5.getResult());
                        totalScore += scorePoint3_5.getUserScore();
                        foreach (string item in scorePoint3_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常" + ex.Message);
                    }

                    try
                    {
                        // Bold is checked through the b key alone. The expected state, not bold
                        // here and bold in 3.20, comes from the answer document, so the call
                        // itself does not change.
                        ScorePoint scorePoint3_6 = new ScorePoint("3.6", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "b" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_6.setDescription("“Word.docx”中，“标题1”样式的字形应设置为不加粗");
                        scorePoint3_6.setSolution("");
                        scorePoint3_6.setTotalScore(0.3);
                        scorePoint3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_6.setWrongInfoTemplet("当前“标题 1”样式的字形未设置为不加粗");
                        data.Add(scorePoint3_6.getResult());
                        totalScore += scorePoint3_6.getUserScore();
                        foreach (string item in scorePoint3_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常" + ex.Message);
                    }

                    try
                    {
                        // color_val is the colour attribute as stored in the style. Comparison is
                        // by the stored value, so two colours that look alike but are written
                        // differently do not match.
                        ScorePoint scorePoint3_7 = new ScorePoint("3.7", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "color_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_7.setDescription("“Word.docx”中，“标题1”样式的字体颜色应设置为标准深蓝色");
                        scorePoint3_7.setSolution("");
                        scorePoint3_7.setTotalScore(0.3);
                        scorePoint3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_7.setWrongInfoTemplet("当前“标题 1”样式的{key}设置错误");
                        data.Add(scorePoint3_7.getResult());
                        totalScore += scorePoint3_7.getUserScore();
                        foreach (string item in scorePoint3_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.7异常" + ex.Message);
                    }

                    try
                    {
                        // beforeLines and afterLines are in hundredths of a line, so 1.5 lines
                        // before is 150 and 1 line after is 100. The show-all mode reports each
                        // wrong side.
                        ScorePoint scorePoint3_8 = new ScorePoint("3.8", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "spacing_beforeLines", "spacing_afterLines" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_8.setDescription("“Word.docx”中，“标题1”样式的段落间距应设置为段前1.5行、段后1行");
                        scorePoint3_8.setSolution("");
                        scorePoint3_8.setTotalScore(0.3);
                        scorePoint3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint3_8.setWrongInfoTemplet("当前“标题 1”样式的{key}设置错误");
                        data.Add(scorePoint3_8.getResult());
                        totalScore += scorePoint3_8.getUserScore();
                        foreach (string item in scorePoint3_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.8异常" + ex.Message);
                    }


                    try
                    {
                        ScorePoint scorePoint3_9 = new ScorePoint("3.9", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "spacing_line", "spacing_lineRule" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_9.setDescription("“Word.docx”中，“标题1”样式的行距应设置为最小值12磅");
                        scorePoint3_9.setSolution("");
                        scorePoint3_9.setTotalScore(0.3);
                        scorePoint3_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_9.setWrongInfoTemplet("当前“标题 1”样式的【行距】设置错误");
                        data.Add(scorePoint3_9.getResult());
                        totalScore += scorePoint3_9.getUserScore();
                        foreach (string item in scorePoint3_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.9异常" + ex.Message);
                    }

                    try
                    {
                        // Compares the jc value of the style's paragraph properties. Centred text
                        // is stored as "center".
                        ScorePoint scorePoint3_10 = new ScorePoint("3.10", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "jc_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_10.setDescription("“Word.docx”中，“标题1”样式的对齐方式应设置为居中对齐");
                        scorePoint3_10.setSolution("");
                        scorePoint3_10.setTotalScore(0.3);
                        scorePoint3_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_10.setWrongInfoTemplet("当前“标题 1”样式的{key}设置错误");
                        data.Add(scorePoint3_10.getResult());
                        totalScore += scorePoint3_10.getUserScore();
                        foreach (string item in scorePoint3_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.10异常" + ex.Message);
                    }

                    try
                    {
                        ScorePoint scorePoint3_11 = new ScorePoint("3.11", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1", new List<string>() { "keepNext" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_11.setDescription("“Word.docx”中，“标题1”样式的段落格式应设置为与下段同页");
                        scorePoint3_11.setSolution("");
                        scorePoint3_11.setTotalScore(0.3);
                        scorePoint3_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_11.setWrongInfoTemplet("当前“标题 1”样式未设置{key}");
                        data.Add(scorePoint3_11.getResult());
                        totalScore += scorePoint3_11.getUserScore();
                        foreach (string item in scorePoint3_11.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.11异常" + ex.Message);
                    }


                    try
                    {
                        // Begins the heading 2 run: the same keys and mode as the heading 1
                        // points, so changes to one group usually need the same change in the
                        // other.
                        ScorePoint scorePoint3_12 = new ScorePoint("3.12", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "rFonts_eastAsia" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_12.setDescription("“Word.docx”中，“标题2”样式的字体应设置为华文中宋");
                        scorePoint3_12.setSolution("");
                        scorePoint3_12.setTotalScore(0.3);
                        scorePoint3_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_12.setWrongInfoTemplet("当前“标题 2”样式的{key}设置错误");
                        data.Add(scorePoint3_12.getResult());
                        totalScore += scorePoint3_12.getUserScore();
                        foreach (string item in scorePoint3_12.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.12异常" + ex.Message);
                    }

                    try
                    {
                        // 小三 is 15 pt, so the matching sz value is 30 half-points.
                        ScorePoint scorePoint3_13 = new ScorePoint("3.13", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_13.setDescription("“Word.docx”中，“标题2”样式的字号应设置为小三");
                        scorePoint3_13.setSolution("");
                        scorePoint3_13.setTotalScore(0.3);
                        scorePoint3_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_13.setWrongInfoTemplet("当前“标题 2”样式的{key}为{userValue}");
                        data.Add(scorePoint3_13.getResult());
                        totalScore += scorePoint3_13.getUserScore();
                        foreach (string item in scorePoint3_13.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.13异常" + ex.Message);
                    }

                    try
                    {
                        // Same b comparison as 3.6, applied to heading 2.
                        ScorePoint scorePoint3_14 = new ScorePoint("3.14", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "b" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_14.setDescription("“Word.docx”中，“标题2”样式的字形应设置为不加粗");
                        scorePoint3_14.setSolution("");
                        scorePoint3_14.setTotalScore(0.3);
                        scorePoint3_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_14.setWrongInfoTemplet("当前“标题 2”样式的字形未设置为不加粗");
                        data.Add(scorePoint3_14.getResult());
                        totalScore += scorePoint3_14.getUserScore();
                        foreach (string item in scorePoint3_14.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.14异常" + ex.Message);
                    }

                    try
                    {
                        // Same colour comparison as 3.7; any difference in the stored colour value
                        // fails the point.
                        ScorePoint scorePoint3_15 = new ScorePoint("3.15", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "color_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_15.setDescription("“Word.docx”中，“标题2”样式的字体颜色应设置为标准深蓝色");
                        scorePoint3_15.setSolution("");
                        scorePoint3_15.setTotalScore(0.3);
                        scorePoint3_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_15.setWrongInfoTemplet("当前“标题 2”样式的{key}设置错误");
                        data.Add(scorePoint3_15.getResult());
                        totalScore += scorePoint3_15.getUserScore();
                        foreach (string item in scorePoint3_15.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.15异常" + ex.Message);
                    }

                    try
                    {
                        // 1 line before is beforeLines 100, and 0.5 line after is afterLines 50.
                        ScorePoint scorePoint3_16 = new ScorePoint("3.16", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "spacing_beforeLines", "spacing_afterLines" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_16.setDescription("“Word.docx”中，“标题2”样式的段落间距应设置为段前1行、段后0.5行");
                        scorePoint3_16.setSolution("");
                        scorePoint3_16.setTotalScore(0.3);
                        scorePoint3_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint3_16.setWrongInfoTemplet("当前“标题 2”样式的{key}设置错误");
                        data.Add(scorePoint3_16.getResult());
                        totalScore += scorePoint3_16.getUserScore();
                        foreach (string item in scorePoint3_16.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.16异常" + ex.Message);
                    }

                    try
                    {
                        // Same line plus lineRule pairing as 3.9: atLeast with 240.
                        ScorePoint scorePoint3_17 = new ScorePoint("3.17", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2", new List<string>() { "spacing_line", "spacing_lineRule" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_17.setDescription("“Word.docx”中，“标题2”样式的行距应设置为最小值12磅");
                        scorePoint3_17.setSolution("");
                        scorePoint3_17.setTotalScore(0.3);
                        scorePoint3_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_17.setWrongInfoTemplet("当前“标题 2”样式的【行距】设置错误");
                        data.Add(scorePoint3_17.getResult());
                        totalScore += scorePoint3_17.getUserScore();
                        foreach (string item in scorePoint3_17.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.17异常" + ex.Message);
                    }

                    try
                    {
                        // Begins the heading 3 run. The font is read through the rFonts eastAsia
                        // attribute, like the other font points.
                        ScorePoint scorePoint3_18 = new ScorePoint("3.18", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "rFonts_eastAsia" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_18.setDescription("“Word.docx”中，“标题3”样式的字体应设置为宋体");
                        scorePoint3_18.setSolution("");
                        scorePoint3_18.setTotalScore(0.3);
                        scorePoint3_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_18.setWrongInfoTemplet("当前“标题 3”样式的{key}设置错误");
                        data.Add(scorePoint3_18.getResult());
                        totalScore += scorePoint3_18.getUserScore();
                        foreach (string item in scorePoint3_18.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.18异常" + ex.Message);
                    }

                    try
                    {
                        // 小四 is 12 pt, so sz 24.
                        ScorePoint scorePoint3_19 = new ScorePoint("3.19", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_19.setDescription("“Word.docx”中，“标题3”样式的字号应设置为小四");
                        scorePoint3_19.setSolution("");
                        scorePoint3_19.setTotalScore(0.3);
                        scorePoint3_19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_19.setWrongInfoTemplet("当前“标题 3”样式的{key}为{userValue}");
                        data.Add(scorePoint3_19.getResult());
                        totalScore += scorePoint3_19.getUserScore();
                        foreach (string item in scorePoint3_19.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.19异常" + ex.Message);
                    }

                    try
                    {
                        // The same b key as 3.6 and 3.14. Here the answer document carries bold,
                        // so the expected value is the opposite of those points.
                        ScorePoint scorePoint3_20 = new ScorePoint("3.20", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "b" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_20.setDescription("“Word.docx”中，“标题3”样式的字形应设置为加粗");
                        scorePoint3_20.setSolution("");
                        scorePoint3_20.setTotalScore(0.3);
                        scorePoint3_20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_20.setWrongInfoTemplet("当前“标题 3”样式的字形未设置为加粗");
                        data.Add(scorePoint3_20.getResult());
                        totalScore += scorePoint3_20.getUserScore();
                        foreach (string item in scorePoint3_20.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.20异常" + ex.Message);
                    }

                    try
                    {
                        // Same colour comparison as the other heading styles.
                        ScorePoint scorePoint3_21 = new ScorePoint("3.21", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "color_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_21.setDescription("“Word.docx”中，“标题3”样式的字体颜色应设置为标准深蓝色");
                        scorePoint3_21.setSolution("");
                        scorePoint3_21.setTotalScore(0.3);
                        scorePoint3_21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_21.setWrongInfoTemplet("当前“标题 3”样式的{key}设置错误");
                        data.Add(scorePoint3_21.getResult());
                        totalScore += scorePoint3_21.getUserScore();
                        foreach (string item in scorePoint3_21.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.21异常" + ex.Message);
                    }

                    try
                    {
                        // Unlike 3.8 and 3.16, this uses spacing_before and spacing_after, which
                        // OOXML stores in twentieths of a point: 12 pt is 240 and 6 pt is 120.
                        ScorePoint scorePoint3_22 = new ScorePoint("3.22", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "spacing_before", "spacing_after" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_22.setDescription("“Word.docx”中，“标题3”样式的段落间距应设置为段前12磅、段后6磅");
                        scorePoint3_22.setSolution("");
                        scorePoint3_22.setTotalScore(0.3);
                        scorePoint3_22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint3_22.setWrongInfoTemplet("当前“标题 3”样式的{key}设置错误");
                        data.Add(scorePoint3_22.getResult());
                        totalScore += scorePoint3_22.getUserScore();
                        foreach (string item in scorePoint3_22.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.22异常" + ex.Message);
                    }

                    try
                    {
                        // Same atLeast 240 pairing as 3.9 and 3.17.
                        ScorePoint scorePoint3_23 = new ScorePoint("3.23", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3", new List<string>() { "spacing_line", "spacing_lineRule" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_23.setDescription("“Word.docx”中，“标题3”样式的行距应设置为最小值12磅");
                        scorePoint3_23.setSolution("");
                        scorePoint3_23.setTotalScore(0.3);
                        scorePoint3_23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_23.setWrongInfoTemplet("当前“标题 3”样式的【行距】设置错误");
                        data.Add(scorePoint3_23.getResult());
                        totalScore += scorePoint3_23.getUserScore();
                        foreach (string item in scorePoint3_23.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.23异常" + ex.Message);
                    }

                    try
                    {
                        // The "Normal" style points start here. Its eastAsia font is compared like
                        // those of the headings.
                        ScorePoint scorePoint3_24 = new ScorePoint("3.24", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string>() { "rFonts_eastAsia" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_24.setDescription("“Word.docx”中，“正文”样式的字体应设置为仿宋");
                        scorePoint3_24.setSolution("");
                        scorePoint3_24.setTotalScore(0.3);
                        scorePoint3_24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_24.setWrongInfoTemplet("当前“正文”样式的{key}设置错误");
                        data.Add(scorePoint3_24.getResult());
                        totalScore += scorePoint3_24.getUserScore();
                        foreach (string item in scorePoint3_24.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.24异常" + ex.Message);
                    }

                    try
                    {
                        // ind_firstLineChars is in hundredths of a character, so a two-character
                        // first-line indent is 200.
                        ScorePoint scorePoint3_25 = new ScorePoint("3.25", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string>() { "ind_firstLineChars" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_25.setDescription("“Word.docx”中，“正文”样式的段落应设置首行缩进2字符");
                        scorePoint3_25.setSolution("");
                        scorePoint3_25.setTotalScore(0.3);
                        scorePoint3_25.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_25.setWrongInfoTemplet("当前“正文”样式的{key}设置错误");
                        data.Add(scorePoint3_25.getResult());
                        totalScore += scorePoint3_25.getUserScore();
                        foreach (string item in scorePoint3_25.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.25异常" + ex.Message);
                    }

                    try
                    {
                        // Only spacing_line is compared here, without lineRule. Under the auto
                        // rule 240 is one line, so 1.25 lines is 300.
                        ScorePoint scorePoint3_26 = new ScorePoint("3.26", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string>() { "spacing_line" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_26.setDescription("“Word.docx”中，“正文”样式的行距应设置为1.25倍行距");
                        scorePoint3_26.setSolution("");
                        scorePoint3_26.setTotalScore(0.3);
                        scorePoint3_26.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_26.setWrongInfoTemplet("当前“正文”样式的{key}设置错误");
                        data.Add(scorePoint3_26.getResult());
                        totalScore += scorePoint3_26.getUserScore();
                        foreach (string item in scorePoint3_26.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.26异常" + ex.Message);
                    }

                    try
                    {
                        // 6 pt after is spacing_after 120, in twentieths of a point.
                        ScorePoint scorePoint3_27 = new ScorePoint("3.27", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string>() { "spacing_after" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_27.setDescription("“Word.docx”中，“正文”样式的段落间距应设置为段后6磅");
                        scorePoint3_27.setSolution("");
                        scorePoint3_27.setTotalScore(0.3);
                        scorePoint3_27.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_27.setWrongInfoTemplet("当前“正文”样式的{key}设置错误");
                        data.Add(scorePoint3_27.getResult());
                        totalScore += scorePoint3_27.getUserScore();
                        foreach (string item in scorePoint3_27.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.27异常" + ex.Message);
                    }

                    try
                    {
                        // Justified alignment is stored as jc "both" in OOXML, so the compared
                        // jc_val for this point is that value.
                        ScorePoint scorePoint3_28 = new ScorePoint("3.28", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal", new List<string>() { "jc_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint3_28.setDescription("“Word.docx”中，“正文”样式的段落对齐方式应设置为两端对齐");
                        scorePoint3_28.setSolution("");
                        scorePoint3_28.setTotalScore(0.3);
                        scorePoint3_28.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_28.setWrongInfoTemplet("当前“正文”样式的{key}设置错误");
                        data.Add(scorePoint3_28.getResult());
                        totalScore += scorePoint3_28.getUserScore();
                        foreach (string item in scorePoint3_28.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.28异常" + ex.Message);
                    }
                #endregion
                #region 脚注设置

                    try
                    {
                        // The lambda replaces values entirely with the JObject that
                        // GetSectionProperties returns for the section of the paragraph found by
                        // that text. Any key set before this line would be lost.
                        ScorePoint scorePoint4_1 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            values = GetPrs.GetSectionProperties(ref doc, "手机上网比例首超传统", -1, new List<string> { "footnotePr_numFmt_val" }, Common.MatchMode.Text);
                            // Collapses any format containing decimalEnclosedCircle to that exact
                            // string. For example, decimalEnclosedCircleChinese becomes
                            // decimalEnclosedCircle and then compares equal. The null test skips
                            // the rewrite when the section has no footnote format.
                            if (values["footnotePr_numFmt_val"] != null && values["footnotePr_numFmt_val"].ToString().Contains("decimalEnclosedCircle"))
                            {
                                values["footnotePr_numFmt_val"] = "decimalEnclosedCircle";
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint4_1.setDescription("“Word.docx”中，应为黄色底纹标出的文字“手机上网比例首超传统PC”添加脚注，脚注位于页面底部，编号格式为①、②…");
                        scorePoint4_1.setSolution("");
                        scorePoint4_1.setTotalScore(0.8);
                        scorePoint4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_1.setWrongInfoTemplet("当前脚注编号格式设置错误");
                        data.Add(scorePoint4_1.getResult());
                        totalScore += scorePoint4_1.getUserScore();
                        foreach (string item in scorePoint4_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常" + ex.Message);
                    }

                    try
                    {
                        // Checks the footnote attached to the paragraph found by that text. The 1
                        // is passed as the same kind of occurrence argument seen elsewhere with
                        // text lookups.
                        ScorePoint scorePoint4_2 = new ScorePoint("4.2", CheckPrs.CheckParagraphTextFootnote(ref user_doc, ref answer_doc, "手机上网比例首超传统PC", 1));
                        scorePoint4_2.setDescription("“Word.docx”中，“手机上网比例首超传统PC”的脚注内容为“网民最近半年使用过台式机或笔记本或同时使用台式机和笔记本统称为传统PC用户”");
                        scorePoint4_2.setSolution("");
                        scorePoint4_2.setTotalScore(0.8);
                        scorePoint4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_2.setWrongInfoTemplet("当前段落“手机上网比例首超传统PC”脚注内容设置错误");
                        data.Add(scorePoint4_2.getResult());
                        totalScore += scorePoint4_2.getUserScore();
                        foreach (string item in scorePoint4_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常" + ex.Message);
                    }
                #endregion
                #region 图片设置
                    try
                    {
                        // A using directive held as text. It supplies the Pic alias that the
                        // statement below casts to.
                        string typeName = @"using Pic = DocumentFormat.OpenXml.Drawing.Pictures;";
                        // The statement text uses doc and values without declaring them, so
                        // CheckOpenXmlElementProperties must provide both names. It walks up from
                        // the caption paragraph to the nearest "pic" element and records
                        // image_hash only when one is found, so a missing picture leaves values
                        // empty.
                        string satement = @"OpenXmlElement element =  Common.GetElementStartWithParagraph(ref doc, ""调查总体细分图示"", -1, ""pic"", 1, Common.Direction.Up);if(element != null) Common.GetPictureProperties(ref doc, (Pic.Picture)element, new List<string> { ""image_hash"" }, ref values); ";
                        // Passes the documents by value, unlike the ref calls elsewhere. The null
                        // argument and Mode.EQUAL complete the call.
                        ScorePoint scorePoint5_1 = new ScorePoint("5.1", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, typeName, satement, null, CheckPrs.Mode.EQUAL));
                        scorePoint5_1.setDescription("“Word.docx”中，浅绿色底纹标出的文字“调查总体细分图示”上方的空行中应存在图片“pic1.png”");
                        scorePoint5_1.setSolution("");
                        scorePoint5_1.setTotalScore(0.5);
                        scorePoint5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_1.setWrongInfoTemplet("当前“调查总体细分图示”上方未插入图片“pic1.png”");
                        data.Add(scorePoint5_1.getResult());
                        totalScore += scorePoint5_1.getUserScore();
                        foreach (string item in scorePoint5_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常" + ex.Message);
                    }

                    try
                    {
                        // Compares the field codes of the caption paragraph, which is how a
                        // caption such as "图1" is stored when it is built from a SEQ field.
                        ScorePoint scorePoint5_2 = new ScorePoint("5.2", CheckPrs.CheckParagraphAllFieldCodes(ref user_doc, ref answer_doc, "调查总体细分图示", -1, CheckPrs.Mode.EQUAL));
                        scorePoint5_2.setDescription("“Word.docx”中，文字“调查总体细分图示”左侧应添加格式如“图1”“图2”的题注");
                        scorePoint5_2.setSolution("");
                        scorePoint5_2.setTotalScore(0.6);
                        scorePoint5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_2.setWrongInfoTemplet("当前“调查总体细分图示”左侧题注设置错误");
                        data.Add(scorePoint5_2.getResult());
                        totalScore += scorePoint5_2.getUserScore();
                        foreach (string item in scorePoint5_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常" + ex.Message);
                    }

                    try
                    {
                        // "caption" is the style name looked up here. The three caption points
                        // reuse the style checks from section 3.
                        ScorePoint scorePoint5_3 = new ScorePoint("5.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "caption", new List<string>() { "rFonts_eastAsia" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint5_3.setDescription("“Word.docx”中，“题注”样式的字体应设置为楷体");
                        scorePoint5_3.setSolution("");
                        scorePoint5_3.setTotalScore(0.3);
                        scorePoint5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_3.setWrongInfoTemplet("当前样式“题注”的{key}设置错误");
                        data.Add(scorePoint5_3.getResult());
                        totalScore += scorePoint5_3.getUserScore();
                        foreach (string item in scorePoint5_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常" + ex.Message);
                    }
                    try
                    {
                        // 小五 is 9 pt, so sz 18.
                        ScorePoint scorePoint5_4 = new ScorePoint("5.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "caption", new List<string>() { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint5_4.setDescription("“Word.docx”中，“题注”样式的字号应设置为小五");
                        scorePoint5_4.setSolution("");
                        scorePoint5_4.setTotalScore(0.3);
                        scorePoint5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_4.setWrongInfoTemplet("当前样式“题注”的{key}设置错误");
                        data.Add(scorePoint5_4.getResult());
                        totalScore += scorePoint5_4.getUserScore();
                        foreach (string item in scorePoint5_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常" + ex.Message);
                    }

                    try
                    {
                        // Centred alignment is stored as "center", compared like 3.10.
                        ScorePoint scorePoint5_5 = new ScorePoint("5.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "caption", new List<string>() { "jc_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint5_5.setDescription("“Word.docx”中，“题注”样式的对齐方式应设置为居中对齐");
                        scorePoint5_5.setSolution("");
                        scorePoint5_5.setTotalScore(0.3);
                        scorePoint5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_5.setWrongInfoTemplet("当前样式“题注”的{key}设置错误");
                        data.Add(scorePoint5_5.getResult());
                        totalScore += scorePoint5_5.getUserScore();
                        foreach (string item in scorePoint5_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5异常" + ex.Message);
                    }

                    try
                    {
                        ScorePoint scorePoint5_6 = new ScorePoint("5.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads the combined field result from the paragraph found by that
                            // text. If the returned object lacks the key, the indexer yields null
                            // and the value is left null.
                            values["field_result"] = GetPrs.GetParagraphAllFieldResult(ref doc, "调查总体划分", 1)["field_result"];
                            if (values["field_result"] != null)
                            {
                                // This local result hides the class's JObject field of the same
                                // name only inside the lambda; the field is not touched here.
                                string result = values["field_result"].ToString().TrimAll();
                                // Any one token is enough. For example, a cross-reference whose
                                // text contains "见" or "图1" turns the value into true. A result
                                // with none of them stays as the raw string, which then has to
                                // match the answer's value exactly.
                                if (result.Contains("图1") || result.Contains("3") || result.Contains("图示") || result.Contains("见"))
                                {
                                    values["field_result"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint5_6.setDescription("“Word.docx”中，应在图片上方浅绿色底纹标出的文字的适当位置引用题注");
                        scorePoint5_6.setSolution("");
                        scorePoint5_6.setTotalScore(0.3);
                        scorePoint5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_6.setWrongInfoTemplet("当前“调查总体划分如下”处的题注引用错误");
                        data.Add(scorePoint5_6.getResult());
                        totalScore += scorePoint5_6.getUserScore();
                        foreach (string item in scorePoint5_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.6异常" + ex.Message);
                    }
                #endregion
                #region 图表
                    try
                    {
                        ScorePoint scorePoint6_1 = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // p1 and p2 are the two paragraphs, found by text, that bound the
                                // region where the chart must sit.
                                Paragraph p1 = Common.GetParagraph(ref doc, "中国互联网络发展状况统计调查", 1, Common.MatchMode.Text);
                                Paragraph p2 = Common.GetParagraph(ref doc, "随着智能手机对功能手机的替代已经基本完成", 1, Common.MatchMode.Text);
                                // Elements, not Descendants, so only paragraphs directly in the
                                // body count, and a chart placed inside a table cell is not found.
                                // A paragraph qualifies when its first drawing's inline name
                                // contains "图表".
                                IEnumerable<Paragraph> sourceParagraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.Descendants<Drawing>().Any() && p.Descendants<Drawing>().FirstOrDefault().Inline.DocProperties.Name.InnerText.Contains("图表"));
                                // Takes the last qualifying paragraph in the body, not the first
                                // one after p1. A later chart elsewhere in the document therefore
                                // makes the range test below fail.
                                Paragraph p3 = sourceParagraphs.LastOrDefault();
                                // When the chart is missing or lies outside p1 and p2, values
                                // stays empty and both keys count as absent.
                                if (p3 != null && p3.IsBefore(p2) && p3.IsAfter(p1))
                                {
                                    // Reads the alignment of the chart's own paragraph, then the
                                    // series text of chart 1. Both must match under the show-all
                                    // mode.
                                    Common.GetParagraphStyleProperties(ref doc, p3,new List<string>(){"jc_val"},ref values);
                                    values["seriesText"] = GetPrs.GetBarChartSeriesText(ref doc, 1)["seriesText"];
                                }
                            }, CheckPrs.Mode.EQUAL));
                        scorePoint6_1.setDescription("“Word.docx”中，第二章中的表1后的空行中应插入一个以表1内容为数据源的簇状柱形图-折线图的组合图，且居中显示");
                        scorePoint6_1.setSolution("");
                        scorePoint6_1.setTotalScore(1);
                        scorePoint6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // Separate messages per key, so alignment and data-source errors are
                        // reported independently.
                        JObject textGenerator = new JObject { { "jc_val", "当前插入图表【对齐方式】设置错误" }, { "seriesText", "当前插入图表数据源错误" } };
                        scorePoint6_1.setWrongInfoTemplet(textGenerator);
                        data.Add(scorePoint6_1.getResult());
                        totalScore += scorePoint6_1.getUserScore();
                        foreach (string item in scorePoint6_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常" + ex.Message);
                    }

                    try
                    {
                        ScorePoint scorePoint6_2 = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            string axisPosition = string.Empty;
                            string axisType = string.Empty;
                            // Looks up chart 1 and continues only if it contains a bar chart
                            // element.
                            C.Chart chart = Common.GetChart(ref doc, 1);
                            if (chart != null && chart.Descendants<C.BarChart>().Any())
                            {
                                C.BarChart lineChart = chart.Descendants<C.BarChart>().FirstOrDefault();
                                if (lineChart.BarDirection != null && lineChart.BarGrouping != null)
                                {
                                    // Joins direction and grouping, so a clustered column chart
                                    // yields "col_clustered". If either element is missing, "type"
                                    // is never added.
                                    axisPosition = lineChart.BarDirection.Val + "_" + lineChart.BarGrouping.Val;
                                    values.Add("type", axisPosition);
                                }
                                if (lineChart.Elements<C.BarChartSeries>().Any())
                                {
                                    var series = lineChart.Elements<C.BarChartSeries>().FirstOrDefault();
                                    if (series.Descendants<C.StringPoint>().Any())
                                    {
                                        // Takes the first string point of the first series.
                                        // Appending "" turns a null InnerText into an empty string
                                        // before it is stored as "text".
                                        axisType = series.Descendants<C.StringPoint>().FirstOrDefault().InnerText + "";
                                        values.Add("text", axisType);
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint6_2.setDescription("“Word.docx”中，网民数应为簇状柱形图");
                        scorePoint6_2.setSolution("");
                        scorePoint6_2.setTotalScore(0.5);
                        scorePoint6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint6_2.setWrongInfoTemplet("当前未将网民数设为簇状柱形图");
                        data.Add(scorePoint6_2.getResult());
                        totalScore += scorePoint6_2.getUserScore();
                        foreach (string item in scorePoint6_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常" + ex.Message);
                    }
                    try
                    {
                        // The "r" argument names the axis position compared for chart 1, the same
                        // letter that point 6.7 uses to select the right-hand value axis.
                        ScorePoint scorePoint6_3 = new ScorePoint("6.3", CheckPrs.CheckAxisPositionOfLineChartInPivotChart(ref user_doc, ref answer_doc, 1, "r"));
                        scorePoint6_3.setDescription("“Word.docx”中，互联网普及率应为带数据标记的折线图，且为次坐标轴");
                        scorePoint6_3.setSolution("");
                        scorePoint6_3.setTotalScore(0.5);
                        scorePoint6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint6_3.setWrongInfoTemplet("当前未将互联网普及率设为带数据标记的折线图，且为次坐标轴");
                        data.Add(scorePoint6_3.getResult());
                        totalScore += scorePoint6_3.getUserScore();
                        foreach (string item in scorePoint6_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常" + ex.Message);
                    }
                    try
                    {
                        // The title check compares only the title. The overlay flag is judged by
                        // 6.5 alone.
                        ScorePoint scorePoint6_4 = new ScorePoint("6.4", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "title" }));
                        scorePoint6_4.setDescription("“Word.docx”中，图表的标题应为“中国网民规模和互联网普及率”，并适当调整图表标题的字体字号");
                        scorePoint6_4.setSolution("");
                        scorePoint6_4.setTotalScore(0.5);
                        scorePoint6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint6_4.setWrongInfoTemplet("当前图表标题设置错误");
                        data.Add(scorePoint6_4.getResult());
                        totalScore += scorePoint6_4.getUserScore();
                        foreach (string item in scorePoint6_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常" + ex.Message);
                    }

                    try
                    {
                        // Reads only the overlay flag of chart 1's title.
                        ScorePoint scorePoint6_5 = new ScorePoint("6.5", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "title_overlay_val" }));
                        scorePoint6_5.setDescription("“Word.docx”中，图表的标题的位置应设置为居中覆盖");
                        scorePoint6_5.setSolution("");
                        scorePoint6_5.setTotalScore(0.5);
                        scorePoint6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint6_5.setWrongInfoTemplet("当前图表标题未设置居中覆盖");
                        data.Add(scorePoint6_5.getResult());
                        totalScore += scorePoint6_5.getUserScore();
                        foreach (string item in scorePoint6_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常" + ex.Message);
                    }
                    try
                    {
                        // Both 1 arguments are passed to the value-axis check alongside
                        // Mode.EQUAL. The description's 0, 100000 and 25000 are the values the
                        // answer document is expected to hold.
                        ScorePoint scorePoint6_6 = new ScorePoint("6.6", CheckPrs.CheckChartValueAxis(ref user_doc, ref answer_doc, 1, 1, CheckPrs.Mode.EQUAL));
                        scorePoint6_6.setDescription("“Word.docx”中，图表主坐标轴的最小值应为0，最大值为100000，主要单位为25000");
                        scorePoint6_6.setSolution("");
                        scorePoint6_6.setTotalScore(0.3);
                        scorePoint6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint6_6.setWrongInfoTemplet("当前图表主坐标轴设置错误");
                        data.Add(scorePoint6_6.getResult());
                        totalScore += scorePoint6_6.getUserScore();
                        foreach (string item in scorePoint6_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常" + ex.Message);
                    }

                    try
                    {
                        ScorePoint scorePoint6_7 = new ScorePoint("6.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            C.Chart chart = Common.GetChart(ref doc, 1);
                            if (chart != null && chart.Descendants<C.ValueAxis>().Any())
                            {
                                // Chooses the value axis positioned "r", the right side, that is
                                // the secondary axis. If none is on the right, values stays empty.
                                C.ValueAxis valueAxis = chart.Descendants<C.ValueAxis>().FirstOrDefault(c => c.AxisPosition.Val + "" == "r");
                                if (valueAxis != null && valueAxis.Scaling!=null)
                                {
                                    var scaling = valueAxis.Scaling;
                                    if (scaling.MinAxisValue != null)
                                    {
                                        // Parses the stored bound and rounds it to two decimals,
                                        // so a stored 0.123 is recorded as 0.12.
                                        var minAxisValue = Math.Round(double.Parse(scaling.MinAxisValue.Val + ""), 2);
                                        values.Add("minAxisValue", minAxisValue);
                                    }
                                    else
                                    {
                                        // A missing minimum is recorded as 0.
                                        values.Add("minAxisValue", 0);
                                    }
                                    if (scaling.MaxAxisValue != null)
                                    {
                                        var maxAxisValue = Math.Round(double.Parse(scaling.MaxAxisValue.Val + ""), 2);
                                        values.Add("maxAxisValue", maxAxisValue);
                                    }
                                    else
                                    {
                                        // A missing maximum is recorded as 0.6.
                                        values.Add("maxAxisValue", 0.6);
                                    }
                                    if (valueAxis.Elements<C.MajorUnit>().Any())
                                    {
                                        C.MajorUnit majorUnit = valueAxis.Elements<C.MajorUnit>().FirstOrDefault();
                                        if (majorUnit.Val != null)
                                        {
                                            // The major unit is stored as text when the element
                                            // carries a value, and as the number 0.1 when the
                                            // element is absent.
                                            values.Add("majorUnit", majorUnit.Val + "");
                                        }
                                    }
                                    else
                                    {
                                        values.Add("majorUnit", 0.1);
                                    }
                                    if (valueAxis.Elements<C.TickLabelPosition>().Any())
                                    {
                                        C.TickLabelPosition tickLabelPosition = valueAxis.Elements<C.TickLabelPosition>().FirstOrDefault();
                                        if (tickLabelPosition.Val != null)
                                        {
                                            // The tick label position, such as "none", is recorded
                                            // only when the element exists and has a value.
                                            values.Add("tickLabel", tickLabelPosition.Val + "");
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint6_7.setDescription("“Word.docx”中，图表次坐标轴的最小值应为0，最大值为0.6，主要单位为0.1，且无数据标签");
                        scorePoint6_7.setSolution("");
                        scorePoint6_7.setTotalScore(0.3);
                        scorePoint6_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint6_7.setWrongInfoTemplet("当前图表次坐标轴设置错误");
                        data.Add(scorePoint6_7.getResult());
                        totalScore += scorePoint6_7.getUserScore();
                        foreach (string item in scorePoint6_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.7异常" + ex.Message);
                    }
                    try
                    {
                        // Checks the title of the left value axis of chart 1 under Mode.EQUAL.
                        ScorePoint scorePoint6_8 = new ScorePoint("6.8", CheckPrs.CheckLeftValueAxisTitle(ref user_doc, ref answer_doc, 1, CheckPrs.Mode.EQUAL));
                        scorePoint6_8.setDescription("“Word.docx”中，图表的主要纵向坐标轴标题应为“万人”，并适当调整字号和位置");
                        scorePoint6_8.setSolution("");
                        scorePoint6_8.setTotalScore(0.3);
                        scorePoint6_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint6_8.setWrongInfoTemplet("当前图表主要纵坐标标题错误");
                        data.Add(scorePoint6_8.getResult());
                        totalScore += scorePoint6_8.getUserScore();
                        foreach (string item in scorePoint6_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.8异常" + ex.Message);
                    }
                    try
                    {
                        // Reads the marker symbol of the line chart series, stored in OOXML as a
                        // value such as "x".
                        ScorePoint scorePoint6_9 = new ScorePoint("6.9", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "lineChart_ser_marker_symbol_val" }));
                        scorePoint6_9.setDescription("“Word.docx”中，折线图的数据标记应设置为“×”，并适当调整颜色及宽度");
                        scorePoint6_9.setSolution("");
                        scorePoint6_9.setTotalScore(0.3);
                        scorePoint6_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint6_9.setWrongInfoTemplet("当前图表折线图标记设置错误");
                        data.Add(scorePoint6_9.getResult());
                        totalScore += scorePoint6_9.getUserScore();
                        foreach (string item in scorePoint6_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.9异常" + ex.Message);
                    }
                    try
                    {
                        // Reads the data label position of the line chart series. Above the point
                        // is stored as "t".
                        ScorePoint scorePoint6_10 = new ScorePoint("6.10", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "lineChart_ser_dLbls_dLblPos_val" }));
                        scorePoint6_10.setDescription("“Word.docx”中，折线图的数据标签应显示在图表上方");
                        scorePoint6_10.setSolution("");
                        scorePoint6_10.setTotalScore(0.3);
                        scorePoint6_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint6_10.setWrongInfoTemplet("当前图表折线图的数据标签未显示图表上方");
                        data.Add(scorePoint6_10.getResult());
                        totalScore += scorePoint6_10.getUserScore();
                        foreach (string item in scorePoint6_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.10异常" + ex.Message);
                    }
                #endregion
                #region 文档页面设置
                    try
                    {
                        // Passes two paragraph texts with their occurrence number 1. The check
                        // compares whether they fall into different sections.
                        JObject paras = new JObject { { "中国互联网络发展状况统计报告", 1 }, { "前言", 1 } };
                        ScorePoint scorePoint7_1 = new ScorePoint("7.1", CheckPrs.CheckIsParagraphsInDifferentSection(ref user_doc, ref answer_doc, paras, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint7_1.setDescription("“Word.docx”中，应使封面和前言位于同一节");
                        scorePoint7_1.setSolution("");
                        scorePoint7_1.setTotalScore(0.5);
                        scorePoint7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint7_1.setWrongInfoTemplet("当前未在“前言”前插入分页符");
                        data.Add(scorePoint7_1.getResult());
                        totalScore += scorePoint7_1.getUserScore();
                        foreach (string item in scorePoint7_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常" + ex.Message);
                    }

                    try
                    {
                        ScorePoint scorePoint7_2 = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Walks every body paragraph, including those in tables, that has text
                            // or a drawing, in document order. It stops at the first one that is
                            // not centred or after reaching the stop text.
                            foreach (Paragraph p in doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Where(p => p.InnerText.Length > 0 || p.Descendants<Drawing>().Any()))
                            {
                                // Paragraphs without paragraph properties are skipped, so they
                                // neither pass nor fail. If no paragraph qualifies, jc_val is
                                // never set.
                                if (p != null && p.ParagraphProperties != null)
                                {
                                    var jc = p.ParagraphProperties.Justification;
                                    if (jc != null && jc.Val + "" == "center")
                                    {
                                        values["jc_val"] = true;
                                    }
                                    else
                                    {
                                        // A single left-aligned paragraph sets false and stops the
                                        // walk, so no later paragraph can turn the result back to
                                        // true.
                                        values["jc_val"] = false;
                                        break;
                                    }
                                    // The stop test runs after the alignment test, so the stop
                                    // paragraph itself must also be centred. The match is on the
                                    // exact whole text.
                                    if (p.InnerText + "" == "中国互联网络信息中心")
                                    {
                                        break;
                                    }
                                }
                            }
                    }, CheckPrs.Mode.EQUAL));
                        scorePoint7_2.setDescription("“Word.docx”中，封面页中的内容应设置为居中对齐");
                        scorePoint7_2.setSolution("");
                        scorePoint7_2.setTotalScore(0.3);
                        scorePoint7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint7_2.setWrongInfoTemplet("当前未将封面页内容全部设置为居中对齐");
                        data.Add(scorePoint7_2.getResult());
                        totalScore += scorePoint7_2.getUserScore();
                        foreach (string item in scorePoint7_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常" + ex.Message);
                    }

                    try
                    {
                        // Same Pic alias as 5.1, required by the cast inside the statement.
                        string typeName = @"using Pic = DocumentFormat.OpenXml.Drawing.Pictures;";
                        // The statement finds the picture above the stop text and reads three keys
                        // into a local value. size becomes true when either extent is below its
                        // limit, for example cx 4.2 with cy 2.5. Only size and image_hash are
                        // copied into values.
                        string satement = @"JObject value = new JObject();OpenXmlElement element =  Common.GetElementStartWithParagraph(ref doc, ""中国互联网络信息中心"", 1, ""pic"", 1, Common.Direction.Up);if(element != null){Common.GetPictureProperties(ref doc, (Pic.Picture)element, new List<string> { ""image_hash"",""xfrm_ext_cx"",""xfrm_ext_cy"" }, ref value);if(value[""xfrm_ext_cx""]!=null&&value[""xfrm_ext_cy""]!=null){if(double.Parse(value[""xfrm_ext_cx""].ToString())<4.58||double.Parse(value[""xfrm_ext_cy""].ToString())<1.96) values[""size""]=true;}values[""image_hash""]=value[""image_hash""];} ";
                        ScorePoint scorePoint7_3 = new ScorePoint("7.3", CheckPrs.CheckOpenXmlElementProperties(user_doc, answer_doc, typeName, satement, null, CheckPrs.Mode.EQUAL));
                        scorePoint7_3.setDescription("“Word.docx”中，封面页文字“中国互联网络信息中心”上应插入图片“Logo.jpg”，并进行适当的剪裁");
                        scorePoint7_3.setSolution("");
                        scorePoint7_3.setTotalScore(0.6);
                        scorePoint7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint7_3.setWrongInfoTemplet("当前封面“中国互联网络信息中心”之上未插入“Logo.jpg”，或未进行适当裁剪");
                        data.Add(scorePoint7_3.getResult());
                        totalScore += scorePoint7_3.getUserScore();
                        foreach (string item in scorePoint7_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常" + ex.Message);
                    }

                    try
                    {
                        // A Dictionary rather than a JObject, so the lambda gets typed
                        // KeyValuePair items whose int value goes straight into GetParagraph.
                        Dictionary<string, int> paras = new Dictionary<string, int> { { "中国互联网络发展状况统计报告", 1 }, { "2014", 1 }, { "中国互联网络信息中心", 1 } };
                        ScorePoint scorePoint7_4 = new ScorePoint("7.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            foreach (var item in paras)
                            {
                                // A paragraph that is not found is skipped and leaves values
                                // unchanged.
                                Paragraph paragraph = Common.GetParagraph(ref doc, item.Key, item.Value, Common.MatchMode.Text);
                                // Recomputed on every pass. It is the threshold against which each
                                // paragraph's converted size is compared.
                                double defaultParaFontSize = Common.DefaultParagraphFontSize(ref doc);
                                if (paragraph != null)
                                {
                                    // Only the first RunProperties in the paragraph is read, so a
                                    // paragraph whose first run keeps the default size is judged
                                    // by that run even if later runs are larger.
                                    RunProperties runProperties = paragraph.Descendants<RunProperties>().FirstOrDefault();
                                    if (runProperties != null && runProperties.FontSize != null)
                                    {
                                        values["sz_val"] = runProperties.FontSize.Val + "";
                                    }
                                    // The size string goes through SharedStrings.GetFontSize and
                                    // is compared with the default size. At or below it, the key
                                    // becomes true. Otherwise it becomes false and the loop stops,
                                    // so one failing paragraph decides the point.
                                    if (values["sz_val"] != null && new SharedStrings().GetFontSize(values["sz_val"] + "") <= defaultParaFontSize)
                                    {
                                        values["sz_val"] = true;
                                    }
                                    else
                                    {
                                        values["sz_val"] = false;
                                        break;
                                    }                                    
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint7_4.setDescription("“Word.docx”中，应根据示例适当加大封面页中文字的字号");
                        scorePoint7_4.setSolution("");
                        scorePoint7_4.setTotalScore(0.3);
                        scorePoint7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint7_4.setWrongInfoTemplet("当前封面页字体未适当加大");
                        data.Add(scorePoint7_4.getResult());
                        totalScore += scorePoint7_4.getUserScore();
                        foreach (string item in scorePoint7_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常" + ex.Message);
                    }
                    try
                    {
                        // Compares the alignment of the first paragraph matching that text with
                        // the answer document.
                        ScorePoint scorePoint7_5 = new ScorePoint("7.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "前言", 1, new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint7_5.setDescription("“Word.docx”中，前言页中“前言”应设置为居中对齐");
                        scorePoint7_5.setSolution("");
                        scorePoint7_5.setTotalScore(0.3);
                        scorePoint7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint7_5.setWrongInfoTemplet("当前“前言”未设置未居中对齐");
                        data.Add(scorePoint7_5.getResult());
                        totalScore += scorePoint7_5.getUserScore();
                        foreach (string item in scorePoint7_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.5异常" + ex.Message);
                    }
                    try
                    {
                        // Three paragraphs found by their leading text, each compared on
                        // ind_firstLineChars, where two characters is 200.
                        JObject paras = new JObject() { { "国家主管部门研究决定", 1 }, { "中国互联网络信息中心形成了", 1 }, { "本年度《报告》的数据采集工作", 1 } };
                        ScorePoint scorePoint7_6 = new ScorePoint("7.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint7_6.setDescription("“Word.docx”中，前言页中“1997年······诚挚的谢意！”应设置首行缩进2字符");
                        scorePoint7_6.setSolution("");
                        scorePoint7_6.setTotalScore(0.4);
                        scorePoint7_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint7_6.setWrongInfoTemplet("当前段落“{key}”缩进格式设置错误");
                        data.Add(scorePoint7_6.getResult());
                        totalScore += scorePoint7_6.getUserScore();
                        foreach (string item in scorePoint7_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.6异常" + ex.Message);
                    }
                    try
                    {
                        // The numbers 4 and 2 are occurrence counts passed with each text, so the
                        // fourth and second matches are checked, not the first.
                        JObject paras = new JObject() { { "中国互联网络信息中心", 4 }, { "2014", 2 } };
                        ScorePoint scorePoint7_7 = new ScorePoint("7.7", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string> { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint7_7.setDescription("“Word.docx”中，前言页中“中国······信息中心”和“2014 年 7 月”应设置为右对齐");
                        scorePoint7_7.setSolution("");
                        scorePoint7_7.setTotalScore(0.3);
                        scorePoint7_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint7_7.setWrongInfoTemplet("当前段落“{key}”对齐方式设置错误");
                        data.Add(scorePoint7_7.getResult());
                        totalScore += scorePoint7_7.getUserScore();
                        foreach (string item in scorePoint7_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.7异常" + ex.Message);
                    }

                    try
                    {
                        JObject paras = new JObject { { "中国互联网络发展状况统计报告", 1 }, { "前言", 1 } };
                        ScorePoint scorePoint7_5 = new ScorePoint("7.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Stores the section index of the two paragraphs, so the answer's
                            // indexes decide whether the cover and the preface share a section.
                            values["section"] = GetPrs.GetSectionIndexOfParagraphs(ref doc, paras);
                            // The header and footer keys are set only when the preface paragraph
                            // exists. Otherwise just "section" is compared.
                            if (Common.GetParagraph(ref doc, "前言", 1, Common.MatchMode.Text) != null)
                            {
                                JObject textGeneratorOfHeader = new JObject();
                                // Reads the default and even header text, with field codes, of the
                                // cover paragraph's section.
                                textGeneratorOfHeader["header1"] = GetPrs.GetHeaderProperties(ref doc, "中国互联网络发展状况统计报告", 1, "default", new List<string> { "text_with_field_codes" })["text_with_field_codes"];
                                textGeneratorOfHeader["header2"] = GetPrs.GetHeaderProperties(ref doc, "中国互联网络发展状况统计报告", 1, "even", new List<string> { "text_with_field_codes" })["text_with_field_codes"];
                                // "header" becomes true only when both header texts are null or
                                // empty. Otherwise the key is never added.
                                if (textGeneratorOfHeader["header1"] == null || textGeneratorOfHeader["header1"].ToString() == "")
                                {
                                    if (textGeneratorOfHeader["header2"] == null || textGeneratorOfHeader["header2"].ToString() == "")
                                    {
                                        values["header"] = true;
                                    }
                                }
                                // Same test for the footers, using all_field_codes, so a
                                // page-number field alone makes the footer count as non-empty.
                                textGeneratorOfHeader["footer1"] = GetPrs.GetFooterProperties(ref doc, "中国互联网络发展状况统计报告", 1, "default", new List<string> { "all_field_codes" })["all_field_codes"];
                                textGeneratorOfHeader["footer2"] = GetPrs.GetFooterProperties(ref doc, "中国互联网络发展状况统计报告", 1, "even", new List<string> { "all_field_codes" })["all_field_codes"];
                                if (textGeneratorOfHeader["footer1"] == null || textGeneratorOfHeader["footer1"].ToString() == "")
                                {
                                    if (textGeneratorOfHeader["footer2"] == null || textGeneratorOfHeader["footer2"].ToString() == "")
                                    {
                                        values["footer"] = true;
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint7_5.setDescription("“Word.docx”中，封面页和前言页应位于同一节中且不设页眉页码");
                        scorePoint7_5.setSolution("");
                        scorePoint7_5.setTotalScore(0.5);
                        scorePoint7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint7_5.setWrongInfoTemplet("当前封面页和前言页未在同一节，或者存在页眉页码");
                        data.Add(scorePoint7_5.getResult());
                        totalScore += scorePoint7_5.getUserScore();
                        foreach (string item in scorePoint7_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.5异常" + ex.Message);
                    }
                #endregion
                #region 目录
                    try
                    {
                        // Checks the table-of-contents field codes located by the first "报告摘要"
                        // paragraph.
                        ScorePoint scorePoint8_1 = new ScorePoint("8.1", CheckPrs.CheckCatalogFieldCodes(ref user_doc, ref answer_doc, "报告摘要", 1, CheckPrs.Mode.EQUAL));
                        scorePoint8_1.setDescription("“Word.docx”中，前言内容和报告摘要之间应插入自动目录，包含标题第1-3级及对应页码");
                        scorePoint8_1.setSolution("");
                        scorePoint8_1.setTotalScore(1);
                        scorePoint8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint8_1.setWrongInfoTemplet("当前目录设置错误");
                        data.Add(scorePoint8_1.getResult());
                        totalScore += scorePoint8_1.getUserScore();
                        foreach (string item in scorePoint8_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常" + ex.Message);
                    }

                    try
                    {
                        // Three section keys for the section located by that text: in OOXML,
                        // upper-case Roman numbering is fmt "upperRoman", start 1, and a section
                        // starting on an odd page has type "oddPage".
                        ScorePoint scorePoint8_2 = new ScorePoint("8.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "报告摘要", 1, new List<string> { "pgNumType_fmt", "pgNumType_start", "type" }, Common.MatchMode.Text));
                        scorePoint8_2.setDescription("“Word.docx”中，目录页的页码应设置为自奇数页码开始，大写罗马数字“I、II”格式的页码，起始页码为1");
                        scorePoint8_2.setSolution("");
                        scorePoint8_2.setTotalScore(0.6);
                        scorePoint8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint8_2.setWrongInfoTemplet("当前目录页{key}设置错误");
                        data.Add(scorePoint8_2.getResult());
                        totalScore += scorePoint8_2.getUserScore();
                        foreach (string item in scorePoint8_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常" + ex.Message);
                    }

                    try
                    {
                        // Reads both the text and the alignment of the default header in that
                        // section. Under the first-false mode, only one of them is reported.
                        ScorePoint scorePoint8_3 = new ScorePoint("8.3", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, "报告摘要", 1, "default", new List<string> { "text", "jc_val" }));
                        scorePoint8_3.setDescription("“Word.docx”中，目录页的页眉居中位置应插入文档标题属性信息");
                        scorePoint8_3.setSolution("");
                        scorePoint8_3.setTotalScore(0.6);
                        scorePoint8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint8_3.setWrongInfoTemplet("当前未在目录页页眉居中位置插入文档标题属性信息");
                        data.Add(scorePoint8_3.getResult());
                        totalScore += scorePoint8_3.getUserScore();
                        foreach (string item in scorePoint8_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3异常" + ex.Message);
                    }
                #endregion
                #region 正文页面设置
                    try
                    {
                        // Same keys as 8.2 but with -1 in place of 1, and the answer's values
                        // expected here are decimal numbering from 1.
                        ScorePoint scorePoint9_1 = new ScorePoint("9.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "报告摘要", -1, new List<string> { "pgNumType_start", "type", "pgNumType_fmt" }, Common.MatchMode.Text));
                        scorePoint9_1.setDescription("“Word.docx”中，正文的页码应自奇数页码开始，起始页码为1，页码格式为阿拉伯数字1、2、3……");
                        scorePoint9_1.setSolution("");
                        scorePoint9_1.setTotalScore(0.3);
                        scorePoint9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint9_1.setWrongInfoTemplet("当前正文{key}设置错误");
                        data.Add(scorePoint9_1.getResult());
                        totalScore += scorePoint9_1.getUserScore();
                        foreach (string item in scorePoint9_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常" + ex.Message);
                    }

                    try
                    {
                        // Text with field codes, so the page number and author fields are compared
                        // as fields, not as their current display text.
                        ScorePoint scorePoint9_2 = new ScorePoint("9.2", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1, "even", new List<string> { "text_with_field_codes" }, CheckPrs.Mode.EQUAL));
                        scorePoint9_2.setDescription("“Word.docx”中，偶数页页眉内容应依次显示：页码、一个全角空格、文档属性中的作者信息");
                        scorePoint9_2.setSolution("");
                        scorePoint9_2.setTotalScore(1);
                        scorePoint9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint9_2.setWrongInfoTemplet("当前正文偶数页页眉内容设置错误");
                        data.Add(scorePoint9_2.getResult());
                        totalScore += scorePoint9_2.getUserScore();
                        foreach (string item in scorePoint9_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常" + ex.Message);
                    }

                    try
                    {
                        // Only the even header's alignment, left-aligned as jc "left".
                        ScorePoint scorePoint9_3 = new ScorePoint("9.3", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1, "even", new List<string> { "jc_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint9_3.setDescription("“Word.docx”中，偶数页页眉内容应居左显示");
                        scorePoint9_3.setSolution("");
                        scorePoint9_3.setTotalScore(0.3);
                        scorePoint9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint9_3.setWrongInfoTemplet("当前正文偶数页页眉未居左");
                        data.Add(scorePoint9_3.getResult());
                        totalScore += scorePoint9_3.getUserScore();
                        foreach (string item in scorePoint9_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.3异常" + ex.Message);
                    }

                    try
                    {
                        // The default header is what odd pages show when even headers are turned
                        // on, which is why "default" is used for the odd-page points.
                        ScorePoint scorePoint9_4 = new ScorePoint("9.4", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1, "default", new List<string> { "text_with_field_codes" }, CheckPrs.Mode.EQUAL));
                        scorePoint9_4.setDescription("“Word.docx”中，奇数页页眉内容应依次显示：章标题、一个全角空格、页码");
                        scorePoint9_4.setSolution("");
                        scorePoint9_4.setTotalScore(1);
                        scorePoint9_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint9_4.setWrongInfoTemplet("当前正文奇数页页眉内容设置错误");
                        data.Add(scorePoint9_4.getResult());
                        totalScore += scorePoint9_4.getUserScore();
                        foreach (string item in scorePoint9_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.4异常" + ex.Message);
                    }

                    try
                    {
                        // Right alignment of the default header, stored as "right".
                        ScorePoint scorePoint9_5 = new ScorePoint("9.5", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1, "default", new List<string> { "jc_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint9_5.setDescription("“Word.docx”中，奇数页页眉内容应居右显示");
                        scorePoint9_5.setSolution("");
                        scorePoint9_5.setTotalScore(0.3);
                        scorePoint9_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint9_5.setWrongInfoTemplet("当前正文奇数页页眉未居右");
                        data.Add(scorePoint9_5.getResult());
                        totalScore += scorePoint9_5.getUserScore();
                        foreach (string item in scorePoint9_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.5异常" + ex.Message);
                    }

                    try
                    {
                        // Reads the bottom border value of the default header's paragraph.
                        ScorePoint scorePoint9_6 = new ScorePoint("9.6", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1, "default", new List<string> { "pBdr_bottom_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint9_6.setDescription("“Word.docx”中，奇数页的页眉内容下应添加横线");
                        scorePoint9_6.setSolution("");
                        scorePoint9_6.setTotalScore(0.3);
                        scorePoint9_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint9_6.setWrongInfoTemplet("当前奇数页页眉未添加横线");
                        data.Add(scorePoint9_6.getResult());
                        totalScore += scorePoint9_6.getUserScore();
                        foreach (string item in scorePoint9_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.6异常" + ex.Message);
                    }
                #endregion
                #region 其他文档编辑
                    try
                    {
                        // Compares space counts between the documents. The template's {userValue}
                        // reports how many spaces remain.
                        ScorePoint scorePoint10_1 = new ScorePoint("10.1", CheckPrs.CheckBlankCount(ref user_doc, ref answer_doc, true, true));
                        scorePoint10_1.setDescription("“Word.docx”中，应删除所有的西文空格。");
                        scorePoint10_1.setSolution("");
                        scorePoint10_1.setTotalScore(1);
                        scorePoint10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint10_1.setWrongInfoTemplet("当前还有{userValue}个空格");
                        data.Add(scorePoint10_1.getResult());
                        totalScore += scorePoint10_1.getUserScore();
                        foreach (string item in scorePoint10_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1异常" + ex.Message);
                    }

                    try
                    {
                        // Compares the run text of the first "报告摘要" and first "网络娱乐类应用发展"
                        // paragraph, which exposes stale text in an outdated table of contents.
                        JObject paras = new JObject() { { "报告摘要", 1 }, { "网络娱乐类应用发展", 1 } };
                        ScorePoint scorePoint10_2 = new ScorePoint("10.2", CheckPrs.CheckParagraphsRunText(ref user_doc, ref answer_doc, paras, Common.MatchMode.Text));
                        scorePoint10_2.setDescription("“Word.docx”中，应更新目录");
                        scorePoint10_2.setSolution("");
                        scorePoint10_2.setTotalScore(0.5);
                        scorePoint10_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint10_2.setWrongInfoTemplet("当前未更新目录");
                        data.Add(scorePoint10_2.getResult());
                        totalScore += scorePoint10_2.getUserScore();
                        foreach (string item in scorePoint10_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2异常!(" + ex.Message + ")");
                    }
                #endregion
                // The answer document is closed inside its own branch, before the user document,
                // after all points have run.
                Common.Close(ref answer_doc);
                }
                // Closed whenever the user document opened, including when the answer document
                // failed to open.
                Common.Close(ref user_doc);
            }
            //返回结果
            if(data.Any()){
                // data is attached only when at least one point finished, so a caller must handle
                // a missing "data" key.
                result.Add("data",data);
            }
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }
            // Count is data.Count and can be lower than the number of point blocks when some
            // threw. Score is the running total of user scores.
            result.Add("Count",data.Count);
            result.Add("Score",totalScore);
            // Always the same constant, written on every return path.
            result.Add("Style", "Table");
            return result;
        }
    }
}
