/*
 * Grades a submitted PowerPoint file against an answer file for one exercise and returns a JSON
 * report. Check opens both packages through Common.OpenDoc and then runs 32 score points in a
 * fixed order. Each score point builds a ScorePoint from a CheckPrs comparison of the user and
 * answer documents, sometimes through an inline extractor lambda that turns part of a slide into a
 * JObject. It then folds that point's result, score and wrong-info messages into shared instance
 * fields. Every score point sits in its own try, so an exception there affects only that point;
 * both documents are closed before the report is assembled.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System;
using System.IO;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using Path = System.IO.Path;
using Hyperlink = DocumentFormat.OpenXml.Drawing.Hyperlink;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using Paragraph = DocumentFormat.OpenXml.Drawing.Paragraph;
using Run = DocumentFormat.OpenXml.Drawing.Run;

namespace Ppt.Questions
{
    /// <summary>
    /// Keeps per-call grading state in instance fields that are initialised once and never reset,
    /// so an instance serves a single Check call. A second call would append to the same arrays and
    /// try to add keys such as data and Score to results again, which JObject.Add rejects with an
    /// exception.
    /// </summary>
    class question_142527
    {
        /// <summary>
        /// Final report object; it is filled only in the closing block of Check, after every score
        /// point has run and both documents are closed.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one entry per score point that reached data.Add, in execution order. Its Count
        /// becomes the report's Count, so a point that throws before data.Add is missing from both.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Collects the messages that Common.OpenDoc yields for either file, user file first. The
        /// report carries them under OpenDocErrors only when at least one exists.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Running sum of each point's getUserScore. The maxima passed to setTotalScore add up to
        /// 20.0: sections 1 to 8 give 1.4, 2.0, 2.2, 6.0, 2.4, 3.7, 1.0 and 1.3.
        /// </summary>
        private double totalScore = 0.0;
        /// <summary>
        /// Gathers each point's failure messages and each caught exception message in the order the
        /// points run; both kinds share this one array.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// File name passed to Common.OpenDoc along with the user path; the answer file below
        /// passes the same name with its own path.
        /// </summary>
        private const string user_file = "ppt.pptx";
        private const string answer_file = "ppt.pptx";
        /// <summary>
        /// Assigned through ref by Common.OpenDoc and left null when opening fails, which is the
        /// condition Check tests. Every checker then receives it by ref.
        /// </summary>
        private PresentationDocument user_doc;
        /// <summary>
        /// Opened only after the user document opened. It is closed inside the same block, before
        /// the user document, so both stay open for every score point.
        /// </summary>
        private PresentationDocument answer_doc;
        #region 检查方法可用性
        /// <summary>
        /// Returns a constant and touches no state, so callers can probe it before, after or
        /// without Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        #endregion
        #region 检查
        /// <summary>
        /// Runs the whole grading pass. It opens the user file, and opens the answer file only when
        /// the user file opened. It runs the score points, closes the answer document and then the
        /// user document, and always returns a report. When the user file fails to open, the answer
        /// file is never touched and the report holds Score 0, Count 0 and the OpenDoc messages.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            /* 用户文件检查 */
            foreach (string o in Common.OpenDoc(user_file_path, user_file, ref user_doc)) { openDocErrors.Add(o); }
            // Every score point reads both documents, so nothing is graded without the user file.
            // Control falls straight through to the report with a zero score.
            if (user_doc != null)
            {
                /* 答案文件检查 */
                foreach (string o in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) { openDocErrors.Add(o); }
                // When the answer file fails to open, all points are skipped as well, but the user
                // document is still closed after this block.
                if (answer_doc != null)
                {
                    // One delegate variable is shared by every extractor-based point. Each region
                    // assigns a fresh lambda just before its try, so its check sees its own
                    // extractor. If an assignment were moved below its try, that point would be
                    // graded with the previous region's lambda.
                    GetPrs.GetPropertiesDelegate getProperties;

                    #region 1.1
                    try
                    {
                        // Compares the user's slide count with the answer document in Equal mode.
                        // The expected count comes from the answer file and the 0 argument, not
                        // from a literal six; the six appears only in the description text.
                        ScorePoint scorePoint_1 = new ScorePoint(
                            "1.1",
                            CheckPrs.CheckSlideCount(ref user_doc, ref answer_doc, 0, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_1.setDescription("“ppt.pptx”中，应存在6页幻灯片");
                        scorePoint_1.setSolution("");
                        scorePoint_1.setTotalScore(0.6);
                        // The {userValue} placeholder stands for the user's value in the failure
                        // message; finished messages come back from getWrongInfo further down.
                        scorePoint_1.setWrongInfoTemplet("当前共有{userValue}张幻灯片");
                        // Every point in this method uses this mode: all compared properties must
                        // agree for the point's score, and only the first disagreeing one is
                        // reported.
                        scorePoint_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Order matters here. The result is stored, then the score is added, then
                        // the messages are copied, and all three happen only when nothing above
                        // threw. An exception earlier in the block skips them and leaves only the
                        // catch message.
                        data.Add(scorePoint_1.getResult());
                        totalScore += scorePoint_1.getUserScore();
                        foreach (string error in scorePoint_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        // The exception text is recorded under the point's id. Because the throw
                        // happened before data.Add, no data entry or score is added for this
                        // point, so Count ends one lower.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 1.2
                    try
                    {
                        // Theme check in Has mode with an empty value string, so no theme name is
                        // supplied from this code. The wrong-info template has no placeholder and
                        // reads the same for any theme state.
                        ScorePoint scorePoint_2 = new ScorePoint(
                            "1.2",
                            CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Has)
                        );
                        scorePoint_2.setDescription("“ppt.pptx”中，应使用一种内置主题");
                        scorePoint_2.setSolution("");
                        // Running maximum after the two section-1 points: 0.6 + 0.8 = 1.4.
                        scorePoint_2.setTotalScore(0.8);
                        scorePoint_2.setWrongInfoTemplet("当前演示文稿未设置一种主题");
                        scorePoint_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_2.getResult());
                        totalScore += scorePoint_2.getUserScore();
                        foreach (string error in scorePoint_2.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 2.1
                    try
                    {
                        // Compares the layout of slide 1 with the answer's slide 1 in Equal mode;
                        // the false flag is passed through unchanged. On a mismatch, the template
                        // shows the user's layout name in place of {userValue}.
                        ScorePoint scorePoint_3 = new ScorePoint(
                            "2.1",
                            CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 1 }, false, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_3.setDescription("第1页幻灯片应为标题幻灯片");
                        scorePoint_3.setSolution("");
                        scorePoint_3.setTotalScore(0.5);
                        scorePoint_3.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3.getResult());
                        totalScore += scorePoint_3.getUserScore();
                        foreach (string error in scorePoint_3.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 2.2
                    try
                    {
                        // Locates the title shape on slide 1 with no text filter, using
                        // placeholder type ctrTitle (the Open XML centered-title type) and the
                        // listed names. It then compares its 1_sp entry with the answer in Equal
                        // mode. The 1_ prefix matches the slide number in the list, just as 3_sp,
                        // 4_sp and 5_sp do for slides 3 to 5 below.
                        ScorePoint scorePoint_4 = new ScorePoint(
                            "2.2",
                            CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题", "Title" }, 1, new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_4.setDescription("第1页幻灯片中，标题应为“学习型社会的学习理念”");
                        scorePoint_4.setSolution("");
                        scorePoint_4.setTotalScore(0.5);
                        scorePoint_4.setWrongInfoTemplet("当前标题为“{userValue}”");
                        scorePoint_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_4.getResult());
                        totalScore += scorePoint_4.getUserScore();
                        foreach (string error in scorePoint_4.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 2.3
                    try
                    {
                        // Unlike the title point, this one finds the subtitle by the text 信息系统教研室
                        // and placeholder type subTitle. It compares 1_sp_spPr rather than 1_sp,
                        // so the subtitle shape's properties must match the answer's.
                        ScorePoint scorePoint_5 = new ScorePoint(
                            "2.3",
                            CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "信息系统教研室", "subTitle", new List<string>() { "副标题" }, 1, new List<string>() { "1_sp_spPr" }, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_5.setDescription("第1页幻灯片中，副标题应包含“信息系统教研室”");
                        scorePoint_5.setSolution("");
                        scorePoint_5.setTotalScore(0.5);
                        scorePoint_5.setWrongInfoTemplet("当前副标题未包含“信息系统教研室”");
                        scorePoint_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_5.getResult());
                        totalScore += scorePoint_5.getUserScore();
                        foreach (string error in scorePoint_5.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 2.4
                    try
                    {
                        // Text search in shape 1 of slide 1 with a pattern: four digits and 年,
                        // then one or two digits with 月, then one or two digits with 日. One-digit
                        // and two-digit months and days both fit. The pattern has no anchors, so
                        // the date may sit anywhere among other subtitle text.
                        ScorePoint scorePoint_6 = new ScorePoint(
                            "2.4",
                            CheckPrs.CheckHasTextInSlide(ref user_doc, ref answer_doc, 1, 1, "[0-9]{4}年[0-9]{1,2}月[0-9]{1,2}日", true, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_6.setDescription("第1页幻灯片中，副标题应包含格式为xxxx年xx月xx日的制作日期");
                        scorePoint_6.setSolution("");
                        // Running maximum after section 2: 1.4 + 4 × 0.5 = 3.4.
                        scorePoint_6.setTotalScore(0.5);
                        scorePoint_6.setWrongInfoTemplet("当前副标题未包含格式为xxxx年xx月xx日的日期");
                        scorePoint_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_6.getResult());
                        totalScore += scorePoint_6.getUserScore();
                        foreach (string error in scorePoint_6.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 3.1
                    try
                    {
                        // Passes 3, 5 and 0 to the layout-type check and compares the outcome with
                        // the answer in Equal mode. The description requires slides 3, 4 and 5 to
                        // use three different layouts.
                        ScorePoint scorePoint_7 = new ScorePoint(
                            "3.1",
                            CheckPrs.CheckFormatTypeCount(ref user_doc, ref answer_doc, 3, 5, 0, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_7.setDescription("第3、4、5页幻灯片应为不同的版式");
                        scorePoint_7.setSolution("");
                        scorePoint_7.setTotalScore(0.6);
                        scorePoint_7.setWrongInfoTemplet("当前第3、4、5张幻灯片未设置不同的版式");
                        scorePoint_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_7.getResult());
                        totalScore += scorePoint_7.getUserScore();
                        foreach (string error in scorePoint_7.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 3.2
                    // Builds the set of expected texts that slide 3 holds. Each of the five texts
                    // is looked up on its own, and an index key is added only when the text is
                    // found. Example: if texts 0, 1 and 4 are found, the object holds keys 0, 1
                    // and 4 with the texts as values. Equal mode then compares this with the
                    // answer file's object, so a single missing text changes the keys.
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        List<string> texts = new List<string>() { "知识的更新速率实在太快，应付这种变化，我们需要学会学习，学习是现代人的第一需要。", "一、现代社会知识更新的特点", "人类的知识，目前是每3年就增长一倍。", "知识社会要求其所有成员学会如何学习。", "“有教养的人”，就是学会了学习的人。" };
                        for (int index = 0; index < texts.Count; index++)
                        {
                            // The text is the search string and 3_sp is the only property
                            // requested. The object that comes back is read just for that key.
                            JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int>() { 3 }, texts[index], "", null, 1, new List<string>() { "3_sp" });
                            // A missing key and the string False are both treated as not found;
                            // any other value counts as present.
                            if (properties["3_sp"] != null && properties["3_sp"].ToString() != "False")
                            {
                                // The key is the list index, not the text, so the order of the
                                // list fixes the key names the answer file must also produce.
                                result.Add(index.ToString(), texts[index]);
                            }
                        }
                        return result;
                    };
                    try
                    {
                        // Both documents and the current lambda go to the generic element check.
                        // The null argument is passed through as is, and the expected side comes
                        // from the answer file.
                        ScorePoint scorePoint_8 = new ScorePoint(
                            "3.2",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_8.setDescription("第3页幻灯片中，应包含素材文件中的所有内容");
                        scorePoint_8.setSolution("");
                        scorePoint_8.setTotalScore(0.5);
                        scorePoint_8.setWrongInfoTemplet("当前幻灯片未包含素材文件中的相应内容");
                        scorePoint_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_8.getResult());
                        totalScore += scorePoint_8.getUserScore();
                        foreach (string error in scorePoint_8.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 3.3
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        // Starts from the image_hash of a picture on slide 4, selected by the four
                        // numbers given, so the picture itself takes part in the comparison. The
                        // text loop then adds index keys for found texts to the same object.
                        JObject result = GetPrs.GetPicturePropertiesInSlide(ref doc, 4, 0, 0, 12192000, 6858000, new List<string>() { "image_hash" });
                        List<string> texts = new List<string>() { "知识就象产品一样频繁的更新换代，如果不能以最有效的方法和最高的效率去获取、分析和加工知识，就无法及时地利用这些知识。因此，一个人生活在世上终身都要学习。", "“学海无涯”", "“学无止境”", "二、现代文盲——功能性文盲", "联合国重新定义了新世纪的三类文盲：", "第一类是不能读书识字的人，这是传统意义上的老文盲，是扫盲工作的主要对象；", "第二类是不能识别现代社会符号的人；", "第三类是不能使用计算机进行学习、交流和管理信息的人。" };
                        for (int index = 0; index < texts.Count; index++)
                        {
                            // Same lookup as for slide 3 but with slide 4 and the 4_sp key. The
                            // eight texts and the picture hash together form the object compared
                            // in Equal mode.
                            JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int>() { 4 }, texts[index], "", null, 1, new List<string>() { "4_sp" });
                            if (properties["4_sp"] != null && properties["4_sp"].ToString() != "False")
                            {
                                result.Add(index.ToString(), texts[index]);
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_9 = new ScorePoint(
                            "3.3",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_9.setDescription("第4页幻灯片中，应包含素材文件中的所有内容，包含图片");
                        // The solution text refers back to the previous point rather than
                        // repeating it.
                        scorePoint_9.setSolution("同上。");
                        scorePoint_9.setTotalScore(0.6);
                        scorePoint_9.setWrongInfoTemplet("当前幻灯片未包含素材中的相应内容");
                        scorePoint_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_9.getResult());
                        totalScore += scorePoint_9.getUserScore();
                        foreach (string error in scorePoint_9.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 3.4
                    // Same pattern for slide 5 with five texts and the 5_sp key. The result starts
                    // empty, so no picture takes part here.
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        List<string> texts = new List<string>() { "为了避免自己成为文盲，唯一切实可行的办法就是时时保持学习的习惯，掌握信息时代的学习方法。把学习当作是终生的最基本的生存能力。", "三、学习的三重目的", "1.增长知识", "2.提高技能", "3.培养情感" };
                        for (int index = 0; index < texts.Count; index++)
                        {
                            JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int>() { 5 }, texts[index], "", null, 1, new List<string>() { "5_sp" });
                            if (properties["5_sp"] != null && properties["5_sp"].ToString() != "False")
                            {
                                result.Add(index.ToString(), texts[index]);
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_10 = new ScorePoint(
                            "3.4",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_10.setDescription("第5页幻灯片中，应包含素材文件中的所有内容");
                        scorePoint_10.setSolution("同上。");
                        // Running maximum after section 3: 3.4 + 0.6 + 0.5 + 0.6 + 0.5 = 5.6.
                        scorePoint_10.setTotalScore(0.5);
                        scorePoint_10.setWrongInfoTemplet("当前幻灯片未包含素材中的相应内容");
                        scorePoint_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_10.getResult());
                        totalScore += scorePoint_10.getUserScore();
                        foreach (string error in scorePoint_10.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.1
                    try
                    {
                        // Finds the shape on slide 3 whose text matches the given prefix and
                        // compares the preset class of its first animation (1_cTn_presetClass)
                        // with the answer in Equal mode. The expected class is the answer file's
                        // value, not a literal; the description asks for an exit effect.
                        ScorePoint scorePoint_11 = new ScorePoint(
                            "4.1",
                            CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 3, "知识的更新速率实在", "", null, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_11.setDescription("第3页幻灯片中，“知识的更新……第一需要。”应添加“退出”动画中的任一动画");
                        scorePoint_11.setSolution("");
                        scorePoint_11.setTotalScore(0.6);
                        scorePoint_11.setWrongInfoTemplet("当前文本未设置一种退出动画效果");
                        scorePoint_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_11.getResult());
                        totalScore += scorePoint_11.getUserScore();
                        foreach (string error in scorePoint_11.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.2
                    // Decides whether any of effects 1 to 5 on the shape holding 一、现代社会 on slide 3
                    // is an entrance effect that reaches that paragraph. The result gets
                    // cTn_presetClass = true at the first qualifying effect and otherwise stays
                    // empty. The answer file's object is what the user's object must equal.
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        Shape shape = Common.GetShapeInSlide(ref doc, 3, "一、现代社会", "", null, 1);
                        if (shape != null)
                        {
                            // paragraphIndex is the zero-based position of the first paragraph
                            // containing the text, the same numbering that pRg st and end use in
                            // Open XML text-range targets. Example: paragraphs A, B and then the
                            // target give 2. If no paragraph contains the text, it ends at the
                            // paragraph count.
                            int paragraphIndex = 0;
                            foreach (Paragraph paragraph in shape.Descendants<Paragraph>())
                            {
                                if (paragraph.InnerText.Contains("一、现代社会"))
                                {
                                    break;
                                }
                                paragraphIndex++;
                            }
                            // Requests effects numbered 1 to 5. A key the returned object lacks
                            // reads as null through the JObject indexer, and the checks below rely
                            // on that.
                            JObject animations = GetPrs.GetShapeAnimationsR(ref doc, 3, "一、现代社会", "", null, 1, 1, new List<int>() { 1, 2, 3, 4, 5 }, true);
                            for (int number = 1; number <= 5; number++)
                            {
                                JToken start = animations[number + "_animEffect_cBhvr_tgtEl_spTgt_txEl_pRg_st"];
                                JToken end = animations[number + "_animEffect_cBhvr_tgtEl_spTgt_txEl_pRg_end"];
                                JToken presetClass = animations[number + "_cTn_presetClass"];
                                // An effect with neither bound is taken as aimed at the whole
                                // shape, so its class alone decides the point. A whole-shape
                                // effect of another class is skipped with continue instead of
                                // ending the search.
                                if (start == null && end == null)
                                {
                                    if (presetClass != null && presetClass.ToString() == "entr")
                                    {
                                        result.Add("cTn_presetClass", true);
                                        break;
                                    }
                                    continue;
                                }
                                // A ranged effect counts only when both bounds exist and the
                                // paragraph lies inside them, ends included. Example: st 1 and end
                                // 3 with paragraphIndex 2 passes, while st 3 and end 4 does not.
                                // An effect with only one bound fails this test and is passed
                                // over.
                                if (start != null && end != null && paragraphIndex >= int.Parse(start.ToString()) && paragraphIndex <= int.Parse(end.ToString()) && presetClass != null && presetClass.ToString() == "entr")
                                {
                                    // A single flag is all the object ever holds. The break stops
                                    // the loop before a second Add, which would otherwise throw on
                                    // the repeated key.
                                    result.Add("cTn_presetClass", true);
                                    break;
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        // Equal mode compares the single-flag objects, so whatever the answer
                        // file's lambda yields, empty or flagged, is what the user must produce.
                        ScorePoint scorePoint_12 = new ScorePoint(
                            "4.2",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_12.setDescription("第3页幻灯片中，“一、现代社会……学习的人”应添加“进入”动画中的任一动画");
                        scorePoint_12.setSolution("");
                        scorePoint_12.setTotalScore(0.6);
                        scorePoint_12.setWrongInfoTemplet("当前文本未设置一种进入动画效果");
                        scorePoint_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_12.getResult());
                        totalScore += scorePoint_12.getUserScore();
                        foreach (string error in scorePoint_12.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.3
                    try
                    {
                        // Same preset-class comparison as the slide 3 exit point, here on slide 4
                        // for the text beginning 知识就象产品, again using the first animation only.
                        ScorePoint scorePoint_13 = new ScorePoint(
                            "4.3",
                            CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 4, "知识就象产品", "", null, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_13.setDescription("第4页幻灯片中，“知识就象……终身都要学习”应添加“退出”动画中的任一动画");
                        scorePoint_13.setSolution("");
                        scorePoint_13.setTotalScore(0.6);
                        scorePoint_13.setWrongInfoTemplet("当前文本未设置一种退出动画效果");
                        scorePoint_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_13.getResult());
                        totalScore += scorePoint_13.getUserScore();
                        foreach (string error in scorePoint_13.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.4
                    // Same paragraph-range test for 学海无涯 on slide 4 with entrance class, but it
                    // reads effect numbers 1 to 8. Effects numbered above 8 are never examined.
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        Shape shape = Common.GetShapeInSlide(ref doc, 4, "学海无涯", "", null, 1);
                        if (shape != null)
                        {
                            int paragraphIndex = 0;
                            foreach (Paragraph paragraph in shape.Descendants<Paragraph>())
                            {
                                if (paragraph.InnerText.Contains("学海无涯"))
                                {
                                    break;
                                }
                                paragraphIndex++;
                            }
                            // The number list and the loop bound both cover 1 to 8 and must change
                            // together. Widening only the loop would read keys that were never
                            // requested, which come back as null.
                            JObject animations = GetPrs.GetShapeAnimationsR(ref doc, 4, "学海无涯", "", null, 1, 1, new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8 }, true);
                            for (int number = 1; number <= 8; number++)
                            {
                                JToken start = animations[number + "_animEffect_cBhvr_tgtEl_spTgt_txEl_pRg_st"];
                                JToken end = animations[number + "_animEffect_cBhvr_tgtEl_spTgt_txEl_pRg_end"];
                                JToken presetClass = animations[number + "_cTn_presetClass"];
                                if (start == null && end == null)
                                {
                                    if (presetClass != null && presetClass.ToString() == "entr")
                                    {
                                        result.Add("cTn_presetClass", true);
                                        break;
                                    }
                                    continue;
                                }
                                // Both bounds go through int.Parse, so each must be a plain
                                // integer string before the range comparison runs.
                                if (start != null && end != null && paragraphIndex >= int.Parse(start.ToString()) && paragraphIndex <= int.Parse(end.ToString()) && presetClass != null && presetClass.ToString() == "entr")
                                {
                                    result.Add("cTn_presetClass", true);
                                    break;
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_14 = new ScorePoint(
                            "4.4",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_14.setDescription("第4页幻灯片中，“学海无涯”应添加“进入”动画中的任一动画");
                        scorePoint_14.setSolution("");
                        scorePoint_14.setTotalScore(0.6);
                        scorePoint_14.setWrongInfoTemplet("当前文本未设置一种进入动画效果");
                        scorePoint_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_14.getResult());
                        totalScore += scorePoint_14.getUserScore();
                        foreach (string error in scorePoint_14.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.5
                    // Same structure as the 学海无涯 check, but here both branches look for the exit
                    // class. The two exit literals must be edited together, or whole-shape and
                    // ranged effects would be judged differently.
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        Shape shape = Common.GetShapeInSlide(ref doc, 4, "学无止境", "", null, 1);
                        if (shape != null)
                        {
                            int paragraphIndex = 0;
                            foreach (Paragraph paragraph in shape.Descendants<Paragraph>())
                            {
                                if (paragraph.InnerText.Contains("学无止境"))
                                {
                                    break;
                                }
                                paragraphIndex++;
                            }
                            JObject animations = GetPrs.GetShapeAnimationsR(ref doc, 4, "学无止境", "", null, 1, 1, new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8 }, true);
                            for (int number = 1; number <= 8; number++)
                            {
                                JToken start = animations[number + "_animEffect_cBhvr_tgtEl_spTgt_txEl_pRg_st"];
                                JToken end = animations[number + "_animEffect_cBhvr_tgtEl_spTgt_txEl_pRg_end"];
                                JToken presetClass = animations[number + "_cTn_presetClass"];
                                if (start == null && end == null)
                                {
                                    if (presetClass != null && presetClass.ToString() == "exit")
                                    {
                                        result.Add("cTn_presetClass", true);
                                        break;
                                    }
                                    continue;
                                }
                                // Example for this text: with 学无止境 as the shape's second
                                // paragraph, paragraphIndex is 1, so an exit effect with st 0 and
                                // end 1 qualifies.
                                if (start != null && end != null && paragraphIndex >= int.Parse(start.ToString()) && paragraphIndex <= int.Parse(end.ToString()) && presetClass != null && presetClass.ToString() == "exit")
                                {
                                    result.Add("cTn_presetClass", true);
                                    break;
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_15 = new ScorePoint(
                            "4.5",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_15.setDescription("第4页幻灯片中，“学无止境”应添加“退出”动画中的任一动画");
                        scorePoint_15.setSolution("");
                        scorePoint_15.setTotalScore(0.6);
                        scorePoint_15.setWrongInfoTemplet("当前文本未设置一种退出动画效果");
                        scorePoint_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_15.getResult());
                        totalScore += scorePoint_15.getUserScore();
                        foreach (string error in scorePoint_15.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.6
                    // Entrance test for the paragraph holding 二、现代文盲 on slide 4. It has the same
                    // structure as the 学海无涯 lambda, with effects 1 to 8.
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        Shape shape = Common.GetShapeInSlide(ref doc, 4, "二、现代文盲", "", null, 1);
                        if (shape != null)
                        {
                            int paragraphIndex = 0;
                            foreach (Paragraph paragraph in shape.Descendants<Paragraph>())
                            {
                                if (paragraph.InnerText.Contains("二、现代文盲"))
                                {
                                    break;
                                }
                                paragraphIndex++;
                            }
                            JObject animations = GetPrs.GetShapeAnimationsR(ref doc, 4, "二、现代文盲", "", null, 1, 1, new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8 }, true);
                            for (int number = 1; number <= 8; number++)
                            {
                                JToken start = animations[number + "_animEffect_cBhvr_tgtEl_spTgt_txEl_pRg_st"];
                                JToken end = animations[number + "_animEffect_cBhvr_tgtEl_spTgt_txEl_pRg_end"];
                                JToken presetClass = animations[number + "_cTn_presetClass"];
                                if (start == null && end == null)
                                {
                                    if (presetClass != null && presetClass.ToString() == "entr")
                                    {
                                        result.Add("cTn_presetClass", true);
                                        break;
                                    }
                                    continue;
                                }
                                if (start != null && end != null && paragraphIndex >= int.Parse(start.ToString()) && paragraphIndex <= int.Parse(end.ToString()) && presetClass != null && presetClass.ToString() == "entr")
                                {
                                    result.Add("cTn_presetClass", true);
                                    break;
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_16 = new ScorePoint(
                            "4.6",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_16.setDescription("第4页幻灯片中，“二、现代文盲……”应添加“进入”动画中的任一动画");
                        scorePoint_16.setSolution("");
                        scorePoint_16.setTotalScore(0.6);
                        scorePoint_16.setWrongInfoTemplet("当前文本未设置一种进入动画效果");
                        scorePoint_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_16.getResult());
                        totalScore += scorePoint_16.getUserScore();
                        foreach (string error in scorePoint_16.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.7
                    try
                    {
                        // Picture variant: the picture on slide 4 is chosen by the four numbers
                        // rather than by text. The preset class of its first animation is then
                        // compared with the answer's.
                        ScorePoint scorePoint_17 = new ScorePoint(
                            "4.7",
                            CheckPrs.CheckPictureAnimationsInSlideR(ref user_doc, ref answer_doc, 4, -360000, -360000, 12552000, 7218000, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_17.setDescription("第4页幻灯片中，图片应添加“进入”动画中的任一动画");
                        scorePoint_17.setSolution("");
                        scorePoint_17.setTotalScore(0.6);
                        scorePoint_17.setWrongInfoTemplet("当前图片未设置一种进入动画效果");
                        scorePoint_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_17.getResult());
                        totalScore += scorePoint_17.getUserScore();
                        foreach (string error in scorePoint_17.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.7异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.8
                    // Entrance test for the paragraph starting 联合国重新定义 on slide 4, reading effects
                    // 1 to 8. A matching whole-shape entrance effect is enough even if a
                    // paragraph-range effect also exists.
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        Shape shape = Common.GetShapeInSlide(ref doc, 4, "联合国重新定义", "", null, 1);
                        if (shape != null)
                        {
                            int paragraphIndex = 0;
                            foreach (Paragraph paragraph in shape.Descendants<Paragraph>())
                            {
                                if (paragraph.InnerText.Contains("联合国重新定义"))
                                {
                                    break;
                                }
                                paragraphIndex++;
                            }
                            JObject animations = GetPrs.GetShapeAnimationsR(ref doc, 4, "联合国重新定义", "", null, 1, 1, new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8 }, true);
                            for (int number = 1; number <= 8; number++)
                            {
                                JToken start = animations[number + "_animEffect_cBhvr_tgtEl_spTgt_txEl_pRg_st"];
                                JToken end = animations[number + "_animEffect_cBhvr_tgtEl_spTgt_txEl_pRg_end"];
                                JToken presetClass = animations[number + "_cTn_presetClass"];
                                if (start == null && end == null)
                                {
                                    if (presetClass != null && presetClass.ToString() == "entr")
                                    {
                                        result.Add("cTn_presetClass", true);
                                        break;
                                    }
                                    continue;
                                }
                                if (start != null && end != null && paragraphIndex >= int.Parse(start.ToString()) && paragraphIndex <= int.Parse(end.ToString()) && presetClass != null && presetClass.ToString() == "entr")
                                {
                                    result.Add("cTn_presetClass", true);
                                    break;
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_18 = new ScorePoint(
                            "4.8",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_18.setDescription("第4页幻灯片中，“联合国……信息的人”应添加“进入”动画中的任一动画");
                        scorePoint_18.setSolution("");
                        scorePoint_18.setTotalScore(0.6);
                        scorePoint_18.setWrongInfoTemplet("当前文本未设置一种进入动画效果");
                        scorePoint_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_18.getResult());
                        totalScore += scorePoint_18.getUserScore();
                        foreach (string error in scorePoint_18.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.8异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.9
                    // Exit test for the paragraph starting 为了避免自己 on slide 5, reading effects 1 to
                    // 8. Both branches compare against exit.
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        Shape shape = Common.GetShapeInSlide(ref doc, 5, "为了避免自己", "", null, 1);
                        if (shape != null)
                        {
                            int paragraphIndex = 0;
                            foreach (Paragraph paragraph in shape.Descendants<Paragraph>())
                            {
                                if (paragraph.InnerText.Contains("为了避免自己"))
                                {
                                    break;
                                }
                                paragraphIndex++;
                            }
                            JObject animations = GetPrs.GetShapeAnimationsR(ref doc, 5, "为了避免自己", "", null, 1, 1, new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8 }, true);
                            for (int number = 1; number <= 8; number++)
                            {
                                JToken start = animations[number + "_animEffect_cBhvr_tgtEl_spTgt_txEl_pRg_st"];
                                JToken end = animations[number + "_animEffect_cBhvr_tgtEl_spTgt_txEl_pRg_end"];
                                JToken presetClass = animations[number + "_cTn_presetClass"];
                                if (start == null && end == null)
                                {
                                    if (presetClass != null && presetClass.ToString() == "exit")
                                    {
                                        result.Add("cTn_presetClass", true);
                                        break;
                                    }
                                    continue;
                                }
                                if (start != null && end != null && paragraphIndex >= int.Parse(start.ToString()) && paragraphIndex <= int.Parse(end.ToString()) && presetClass != null && presetClass.ToString() == "exit")
                                {
                                    result.Add("cTn_presetClass", true);
                                    break;
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_19 = new ScorePoint(
                            "4.9",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_19.setDescription("第5页幻灯片中，“为了避免……生存能力。”应添加“退出”动画中的任一动画");
                        scorePoint_19.setSolution("");
                        scorePoint_19.setTotalScore(0.6);
                        scorePoint_19.setWrongInfoTemplet("当前文本未设置一种退出动画效果");
                        scorePoint_19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_19.getResult());
                        totalScore += scorePoint_19.getUserScore();
                        foreach (string error in scorePoint_19.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.9异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 4.10
                    // Entrance test for 三、学习的 on slide 5. Here the loop runs to 8, while the slide
                    // 3 case stops at 5.
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        Shape shape = Common.GetShapeInSlide(ref doc, 5, "三、学习的", "", null, 1);
                        if (shape != null)
                        {
                            int paragraphIndex = 0;
                            foreach (Paragraph paragraph in shape.Descendants<Paragraph>())
                            {
                                if (paragraph.InnerText.Contains("三、学习的"))
                                {
                                    break;
                                }
                                paragraphIndex++;
                            }
                            JObject animations = GetPrs.GetShapeAnimationsR(ref doc, 5, "三、学习的", "", null, 1, 1, new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8 }, true);
                            for (int number = 1; number <= 8; number++)
                            {
                                JToken start = animations[number + "_animEffect_cBhvr_tgtEl_spTgt_txEl_pRg_st"];
                                JToken end = animations[number + "_animEffect_cBhvr_tgtEl_spTgt_txEl_pRg_end"];
                                JToken presetClass = animations[number + "_cTn_presetClass"];
                                if (start == null && end == null)
                                {
                                    if (presetClass != null && presetClass.ToString() == "entr")
                                    {
                                        result.Add("cTn_presetClass", true);
                                        break;
                                    }
                                    continue;
                                }
                                if (start != null && end != null && paragraphIndex >= int.Parse(start.ToString()) && paragraphIndex <= int.Parse(end.ToString()) && presetClass != null && presetClass.ToString() == "entr")
                                {
                                    result.Add("cTn_presetClass", true);
                                    break;
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_20 = new ScorePoint(
                            "4.10",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_20.setDescription("第5页幻灯片中，“三、学习的……3.培养情感”应添加“进入”动画中的任一动画");
                        scorePoint_20.setSolution("");
                        // Running maximum after the ten section-4 points: 5.6 + 10 × 0.6 = 11.6.
                        scorePoint_20.setTotalScore(0.6);
                        scorePoint_20.setWrongInfoTemplet("当前文本未设置一种进入动画效果");
                        scorePoint_20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_20.getResult());
                        totalScore += scorePoint_20.getUserScore();
                        foreach (string error in scorePoint_20.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.10异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 5.1
                    // Checks that one run in the paragraph holding 学海无涯 on slide 4 contains the
                    // whole phrase and has size, solid fill and East Asian typeface set. Only the
                    // presence of those keys is tested, not their values, so any explicit setting
                    // counts. Example: if the phrase is split over two runs, neither run contains
                    // it and the object stays empty.
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        Shape shape = Common.GetShapeInSlide(ref doc, 4, "学海无涯", "", null, 1);
                        if (shape != null)
                        {
                            // First throws when no paragraph contains the phrase. An exception
                            // that leaves the check call ends in this point's catch.
                            Paragraph paragraph = shape.Descendants<Paragraph>().Where(p => p.InnerText.Contains("学海无涯")).First();
                            JObject attributes = new JObject();
                            // Flattens the paragraph's attributes into keys under the p0 prefix.
                            // The loop reads p0_rN as the text of run N and p0_rN_rPr_* as that
                            // run's properties.
                            Common.GetAllAttributes(paragraph, "p0", ref attributes);
                            // Runs are numbered from 0, matching the p0_r0 style keys, and the
                            // count comes from the Drawing Run descendants of the matched
                            // paragraph.
                            for (int number = 0; number < paragraph.Descendants<Run>().Count(); number++)
                            {
                                string key = "p0_r" + number;
                                // In DrawingML, sz is the font size in hundredths of a point.
                                // ea_typeface is the East Asian font, which is the one that
                                // applies to Chinese text.
                                if (attributes[key] != null && attributes[key].ToString().Contains("学海无涯") && attributes[key + "_rPr_sz"] != null && attributes[key + "_rPr_solidFill"] != null && attributes[key + "_rPr_ea_typeface"] != null)
                                {
                                    // Any qualifying run sets p0 to true.
                                    result.Add("p0", true);
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_21 = new ScorePoint(
                            "5.1",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_21.setDescription("第4页幻灯片中，“学海无涯”的字体、字号、颜色应做适当调整");
                        scorePoint_21.setSolution("");
                        scorePoint_21.setTotalScore(0.8);
                        scorePoint_21.setWrongInfoTemplet("当前文本的字体、字号、颜色未调整");
                        scorePoint_21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_21.getResult());
                        totalScore += scorePoint_21.getUserScore();
                        foreach (string error in scorePoint_21.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 5.2
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        Shape shape = Common.GetShapeInSlide(ref doc, 4, "学无止境", "", null, 1);
                        if (shape != null)
                        {
                            // Same run test for 学无止境; the expected presence of size, fill and font
                            // comes from the answer file's object.
                            Paragraph paragraph = shape.Descendants<Paragraph>().Where(p => p.InnerText.Contains("学无止境")).First();
                            JObject attributes = new JObject();
                            Common.GetAllAttributes(paragraph, "p0", ref attributes);
                            for (int number = 0; number < paragraph.Descendants<Run>().Count(); number++)
                            {
                                string key = "p0_r" + number;
                                if (attributes[key] != null && attributes[key].ToString().Contains("学无止境") && attributes[key + "_rPr_sz"] != null && attributes[key + "_rPr_solidFill"] != null && attributes[key + "_rPr_ea_typeface"] != null)
                                {
                                    result.Add("p0", true);
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_22 = new ScorePoint(
                            "5.2",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_22.setDescription("第4页幻灯片中，“学无止境”的字体、字号、颜色应做适当调整");
                        scorePoint_22.setSolution("");
                        scorePoint_22.setTotalScore(0.8);
                        scorePoint_22.setWrongInfoTemplet("当前文本的字体、字号、颜色未调整");
                        scorePoint_22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_22.getResult());
                        totalScore += scorePoint_22.getUserScore();
                        foreach (string error in scorePoint_22.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 5.3
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        Shape shape = Common.GetShapeInSlide(ref doc, 4, "不能使用计算机进行", "", null, 1);
                        if (shape != null)
                        {
                            // Same run test for the phrase 不能使用计算机进行, which starts the third item
                            // on slide 4.
                            Paragraph paragraph = shape.Descendants<Paragraph>().Where(p => p.InnerText.Contains("不能使用计算机进行")).First();
                            JObject attributes = new JObject();
                            Common.GetAllAttributes(paragraph, "p0", ref attributes);
                            for (int number = 0; number < paragraph.Descendants<Run>().Count(); number++)
                            {
                                string key = "p0_r" + number;
                                if (attributes[key] != null && attributes[key].ToString().Contains("不能使用计算机进行") && attributes[key + "_rPr_sz"] != null && attributes[key + "_rPr_solidFill"] != null && attributes[key + "_rPr_ea_typeface"] != null)
                                {
                                    result.Add("p0", true);
                                }
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_23 = new ScorePoint(
                            "5.3",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_23.setDescription("第4页幻灯片中，“不能使用计算机进行……”的字体、字号、颜色应做适当调整");
                        scorePoint_23.setSolution("");
                        // Running maximum after section 5: 11.6 + 3 × 0.8 = 14.0.
                        scorePoint_23.setTotalScore(0.8);
                        scorePoint_23.setWrongInfoTemplet("当前文本的字体、字号、颜色未调整");
                        scorePoint_23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_23.getResult());
                        totalScore += scorePoint_23.getUserScore();
                        foreach (string error in scorePoint_23.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 6.1
                    // Collects text from slide 2 into one set. It takes the 2_sp entry of the
                    // shape containing 目录, the first three paragraph entries of the shape
                    // containing the first heading, and every non-empty SmartArt data value.
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = GetPrs.GetShapeProperties(ref doc, new List<int>() { 2 }, "目录", "", null, 1, new List<string>() { "2_sp" });
                        // Only paragraph keys p0 to p2 are requested, so a fourth paragraph in
                        // that shape is never read.
                        foreach (KeyValuePair<string, JToken> property in GetPrs.GetShapeProperties(ref doc, new List<int>() { 2 }, "一、现代社会知识更新的特点", "", null, 1, new List<string>() { "2_sp_txBody_p0", "2_sp_txBody_p1", "2_sp_txBody_p2" }))
                        {
                            if (property.Value.ToString().Length > 0)
                            {
                                // The text itself becomes the key with value true, so the
                                // comparison sees a set of strings. Repeated texts collapse into
                                // one key because the indexer overwrites, and empty strings are
                                // skipped.
                                result[property.Value.ToString()] = true;
                            }
                        }
                        // SmartArt data values are merged into the same set. The four numbers
                        // select the SmartArt area on slide 2, and the last argument is passed
                        // through as is.
                        foreach (KeyValuePair<string, JToken> property in GetPrs.GetSmartArtData(ref doc, 2, 0, 0, 12192000, 6858000, 1))
                        {
                            if (property.Value.ToString().Length > 0)
                            {
                                result[property.Value.ToString()] = true;
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_24 = new ScorePoint(
                            "6.1",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_24.setDescription("第2页幻灯片中，应包含素材文件中的所有内容");
                        scorePoint_24.setSolution("");
                        scorePoint_24.setTotalScore(0.5);
                        scorePoint_24.setWrongInfoTemplet("当前幻灯片未包含素材中的相应内容");
                        scorePoint_24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_24.getResult());
                        totalScore += scorePoint_24.getUserScore();
                        foreach (string error in scorePoint_24.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 6.2
                    // Combines the SmartArt layout-part properties with the SmartArt data, so both
                    // the layout and the text have to match the answer. Unlike the previous
                    // extractor, this one uses Add with the helper keys, so the two helpers' key
                    // sets must not overlap.
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = GetPrs.GetSmartArtLayoutPart(ref doc, 2, 0, 0, 12192000, 6858000, 1);
                        foreach (KeyValuePair<string, JToken> property in GetPrs.GetSmartArtData(ref doc, 2, 0, 0, 12192000, 6858000, 1))
                        {
                            result.Add(property.Key, property.Value);
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_25 = new ScorePoint(
                            "6.2",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_25.setDescription("第2页幻灯片中，采用垂直框列表SmartArt表示要介绍的三项内容");
                        scorePoint_25.setSolution("");
                        scorePoint_25.setTotalScore(0.8);
                        scorePoint_25.setWrongInfoTemplet("当前幻灯片中的SmartArt未设置正确");
                        scorePoint_25.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_25.getResult());
                        totalScore += scorePoint_25.getUserScore();
                        foreach (string error in scorePoint_25.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 6.3
                    try
                    {
                        // Compares the hlink property of the SmartArt paragraph holding
                        // 现代社会知识更新的特点 on slide 2 with the answer's. The search text leaves out the
                        // 一、 numbering prefix, and the expected link target comes from the answer
                        // file.
                        ScorePoint scorePoint_26 = new ScorePoint(
                            "6.3",
                            CheckPrs.CheckSmartArtParagraphLink(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, "现代社会知识更新的特点", 1, new List<string>() { "hlink" }, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_26.setDescription("第2页幻灯片中，设置超链接“一、现代社会……”跳转到第3页幻灯片");
                        scorePoint_26.setSolution("");
                        scorePoint_26.setTotalScore(0.8);
                        scorePoint_26.setWrongInfoTemplet("当前SmartArt中的文本“一、现代社会知识更新的特点”的超链接未设置正确");
                        scorePoint_26.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_26.getResult());
                        totalScore += scorePoint_26.getUserScore();
                        foreach (string error in scorePoint_26.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 6.4
                    try
                    {
                        // Same hyperlink comparison for the paragraph holding 现代文盲——功能性文盲, whose
                        // expected target per the description is slide 4.
                        ScorePoint scorePoint_27 = new ScorePoint(
                            "6.4",
                            CheckPrs.CheckSmartArtParagraphLink(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, "现代文盲——功能性文盲", 1, new List<string>() { "hlink" }, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_27.setDescription("第2页幻灯片中，设置超链接“二、现代文盲……”跳转到第4页幻灯片");
                        scorePoint_27.setSolution("同上。");
                        scorePoint_27.setTotalScore(0.8);
                        scorePoint_27.setWrongInfoTemplet("当前SmartArt中的文本“二、现代文盲——功能性文盲”的超链接未设置正确");
                        scorePoint_27.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_27.getResult());
                        totalScore += scorePoint_27.getUserScore();
                        foreach (string error in scorePoint_27.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 6.5
                    try
                    {
                        // Same hyperlink comparison for 学习的三重目的; per the description, the expected
                        // target is slide 5.
                        ScorePoint scorePoint_28 = new ScorePoint(
                            "6.5",
                            CheckPrs.CheckSmartArtParagraphLink(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, "学习的三重目的", 1, new List<string>() { "hlink" }, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_28.setDescription("第2页幻灯片中，设置超链接“三、学习的三重目的”跳转到第5页幻灯片");
                        scorePoint_28.setSolution("");
                        // Running maximum after section 6: 14.0 + 0.5 + 4 × 0.8 = 17.7.
                        scorePoint_28.setTotalScore(0.8);
                        scorePoint_28.setWrongInfoTemplet("当前SmartArt中的文本“三、学习的三重目的”的超链接未设置正确");
                        scorePoint_28.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_28.getResult());
                        totalScore += scorePoint_28.getUserScore();
                        foreach (string error in scorePoint_28.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 7.1
                    try
                    {
                        // Layout comparison for slide 6 in Equal mode, with the same false flag as
                        // the slide 1 layout point.
                        ScorePoint scorePoint_29 = new ScorePoint(
                            "7.1",
                            CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 6 }, false, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_29.setDescription("第6页幻灯片中，应为空白版式");
                        scorePoint_29.setSolution("");
                        scorePoint_29.setTotalScore(0.5);
                        scorePoint_29.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint_29.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_29.getResult());
                        totalScore += scorePoint_29.getUserScore();
                        foreach (string error in scorePoint_29.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 7.2
                    try
                    {
                        // Requests only the 6_bg_bgPr_solidFill key for slide 6, so the background
                        // must carry a solid fill in its background properties, as the answer's
                        // does.
                        ScorePoint scorePoint_30 = new ScorePoint(
                            "7.2",
                            CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 6 }, new List<string>() { "6_bg_bgPr_solidFill" }, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_30.setDescription("第6页幻灯片中，幻灯片背景应为纯色填充");
                        scorePoint_30.setSolution("");
                        // Running maximum after section 7: 17.7 + 0.5 + 0.5 = 18.7.
                        scorePoint_30.setTotalScore(0.5);
                        scorePoint_30.setWrongInfoTemplet("当前幻灯片的背景未设置纯色填充");
                        scorePoint_30.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_30.getResult());
                        totalScore += scorePoint_30.getUserScore();
                        foreach (string error in scorePoint_30.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 8.1
                    // Treats text as styled when at least two of three run properties are present:
                    // solid fill, effect list and outline. It reads only the first run of the
                    // first paragraph in the shape found by the text 结束.
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // A null property list is passed here, and the three keys are then read
                        // from the returned object directly.
                        JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int>() { 6 }, "结束", "", null, 1, null);
                        int effectCount = 0;
                        if (properties["6_sp_txBody_p0_r0_rPr_solidFill"] != null)
                        {
                            effectCount++;
                        }
                        if (properties["6_sp_txBody_p0_r0_rPr_effectLst"] != null)
                        {
                            effectCount++;
                        }
                        if (properties["6_sp_txBody_p0_r0_rPr_ln"] != null)
                        {
                            effectCount++;
                        }
                        // More than one means at least two. Example: fill plus outline gives 2 and
                        // sets the flag, while fill alone gives 1 and leaves the object empty.
                        if (effectCount > 1)
                        {
                            result.Add("effectLst", true);
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint scorePoint_31 = new ScorePoint(
                            "8.1",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_31.setDescription("第6页幻灯片中，应插入包含文字“结束”的艺术字");
                        scorePoint_31.setSolution("");
                        scorePoint_31.setTotalScore(0.5);
                        scorePoint_31.setWrongInfoTemplet("当前幻灯片中未插入艺术字“结束”");
                        scorePoint_31.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_31.getResult());
                        totalScore += scorePoint_31.getUserScore();
                        foreach (string error in scorePoint_31.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 8.2
                    try
                    {
                        // Compares the motion path of the first animation on the 结束 shape with the
                        // answer's 1_animMotion_path. The circle shape expected by the description
                        // comes from the answer file's path.
                        ScorePoint scorePoint_32 = new ScorePoint(
                            "8.2",
                            CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 6, "结束", "", null, 1, 1, new List<int>() { 1 }, new List<string>() { "1_animMotion_path" }, CheckPrs.CheckMode.Equal)
                        );
                        scorePoint_32.setDescription("第6页幻灯片中，应给“结束”设置动画动作路径为圆形形状");
                        scorePoint_32.setSolution("");
                        // Running maximum after section 8: 18.7 + 0.5 + 0.8 = 20.0.
                        scorePoint_32.setTotalScore(0.8);
                        scorePoint_32.setWrongInfoTemplet("当前幻灯片中的艺术字未设置动画的动作路径为圆形形状");
                        scorePoint_32.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_32.getResult());
                        totalScore += scorePoint_32.getUserScore();
                        foreach (string error in scorePoint_32.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    ((OpenXmlPackage)answer_doc).Close();
                }
                ((OpenXmlPackage)user_doc).Close();
            }

            #region 包装结果并返回
            {
                // data is added only when at least one point produced a result, so a report for an
                // unopened user file has no data key.
                if (data.HasValues)
                {
                    results.Add("data", data);
                }
                // OpenDocErrors appears only when either file failed to open.
                if (openDocErrors.Any())
                {
                    results.Add("OpenDocErrors", openDocErrors);
                }
                // WrongInfo appears only when some point failed or threw.
                if (wrongInfo.Any())
                {
                    results.Add("WrongInfo", wrongInfo);
                }
                // Score and Count are always present. Count is the number of points that reached
                // data.Add, at most 32.
                results.Add("Score", totalScore);
                results.Add("Count", data.Count);
                // Fixed tag for whoever reads the report; no other value is ever set.
                results.Add("Style", "Table");
                return results;
            }
            #endregion
        }
        #endregion
    }
}
