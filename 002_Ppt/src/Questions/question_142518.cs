/*
 * Grades a submitted presentation against an answer presentation through a fixed run of 49 score
 * points and returns the outcome as one JSON object. Check opens both documents through
 * Common.OpenDoc and then runs each score point in its own try/catch. In each point a CheckPrs
 * call builds a ScorePoint, whose result goes into data, whose user score is added to totalScore
 * and whose wrong-info lines go into wrongInfo. Many points pass a lambda that wraps one of the
 * private static extractors at the end of the class; these read slide parts through
 * Common.GetSlidePart or GetPrs and flatten what they find into a JObject of keyed values. The
 * instance fields carry the running state of one Check call, and both documents are closed before
 * the result keys are written.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office2010.Excel;
using DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle;
using B = DocumentFormat.OpenXml.Drawing;
using D = DocumentFormat.OpenXml.Drawing.Diagrams;
using DDS = DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle;
using DGM = DocumentFormat.OpenXml.Drawing.Diagrams;
using P = DocumentFormat.OpenXml.Presentation;
using XDR = DocumentFormat.OpenXml.Drawing.Spreadsheet;

namespace Ppt.Questions
{
    /// <summary>
    /// Check fills the fields below and never clears them, so an instance serves a single Check
    /// call. A second call on the same instance would append to the same lists and add Score, Count
    /// and Style to a results object that already holds them, and JObject.Add throws on a duplicate
    /// property name.
    /// </summary>
    class question_142518
    {
        /// <summary>
        /// Running sum of getUserScore over every score point whose block reaches that line. The
        /// totals given to setTotalScore across all 49 points add up to 20.0. Because this is a
        /// double, a sum of steps such as 0.4 can carry a tiny binary rounding remainder.
        /// </summary>
        private double totalScore = 0.0;

		#region Parameters
        /// <summary>
        /// Returned by Check. Its keys are written only at the very end, after the documents are
        /// closed, so nothing partial is added while scoring runs.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Gets one getResult entry per score point that reaches data.Add, in the order the points
        /// run, so it holds at most 49 entries. Its count becomes the Count value in the result.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Collects the error strings that Common.OpenDoc yields for either document. They appear
        /// under OpenDocErrors only when at least one was collected.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds the lines each ScorePoint returns from getWrongInfo, plus one line for each score
        /// point whose block threw. That line is built from the point number, a fixed marker and
        /// the exception message.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Both constants hold the same file name. Each is handed to Common.OpenDoc together with
        /// the matching path argument.
        /// </summary>
        private const string user_file = "图解2015施政要点.pptx";
        private const string answer_file = "图解2015施政要点.pptx";
        /// <summary>
        /// Assigned through ref inside Common.OpenDoc. If it is still null afterwards, the answer
        /// document is never opened and no score point runs.
        /// </summary>
        private PresentationDocument user_doc;
        /// <summary>
        /// Opened only after user_doc is non-null. Every score point passes it by ref next to
        /// user_doc, together with CheckMode.Equal.
        /// </summary>
        private PresentationDocument answer_doc;
        #endregion

        /// <summary>
        /// Returns a constant string and reads no state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// The order of steps is fixed: open the user document, open the answer document, run the
        /// score points, close the answer document, close the user document, then build results. If
        /// the user document fails to open, the answer is never opened and no point runs. The
        /// returned object then holds OpenDocErrors (when OpenDoc yielded any), Score 0, Count 0
        /// and Style. source_file_path is not read in this method.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc yields error strings and sets user_doc through ref. The strings are kept
            // even when the document opened, and they are reported only when results is built.
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(error);
            // A null user_doc stops all grading, so totalScore stays at 0.0 and data stays empty.
            if (user_doc != null)
            {
                // Errors from opening the answer document go into the same openDocErrors list as
                // the user document's, so the result does not say which document failed.
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(error);
                // Every CheckPrs call below needs both documents, so the score points run only
                // when both opened.
                if (answer_doc != null)
                {
                    // 评分点1.1
                    try
                    {
                        // Each point has its own try block, so an exception here, from the
                        // CheckPrs call or from any ScorePoint call, drops only this point; the
                        // catch writes one line to wrongInfo and Check moves on to the next point.
                        // The lambda here returns doc:true for any non-null document, and both
                        // documents are known to be non-null at this point.
                        ScorePoint scorePoint1_1 = new ScorePoint("1.1",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => { return new JObject() { { "doc", doc != null } }; }, null, CheckPrs.CheckMode.Equal));
                        // The describing setters run before getResult, getUserScore and
                        // getWrongInfo are read. The solution text is an empty string for every
                        // point in this method.
                        scorePoint1_1.setDescription("应存在“图解2015施政要点.pptx”文件");
                        scorePoint1_1.setSolution("");
                        // Weights vary between points: most are 0.4, and a few are 0.5, 0.6 or
                        // 0.2. Changing one weight changes the maximum that totalScore can reach.
                        scorePoint1_1.setTotalScore(0.4);
                        scorePoint1_1.setWrongInfoTemplet("当前未存在“图解2015施政要点.pptx”文件");
                        // Every point in this method uses this same marking mode.
                        scorePoint1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // data.Add runs before the score is added. If getUserScore or getWrongInfo
                        // throws, data keeps an entry whose score was never added to totalScore.
                        data.Add(scorePoint1_1.getResult());
                        totalScore += scorePoint1_1.getUserScore();
                        foreach (string wrong in scorePoint1_1.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")"); }

                    // 评分点1.2
                    try
                    {
                        ScorePoint scorePoint1_2 = new ScorePoint("1.2",
                            CheckPrs.CheckSlideCount(ref user_doc, ref answer_doc, 0, CheckPrs.CheckMode.Equal));
                        scorePoint1_2.setDescription("图解2015施政要点.pptx中，应包含8张幻灯片");
                        scorePoint1_2.setSolution("");
                        scorePoint1_2.setTotalScore(0.4);
                        scorePoint1_2.setWrongInfoTemplet("当前未包含8张幻灯片");
                        scorePoint1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1_2.getResult());
                        totalScore += scorePoint1_2.getUserScore();
                        foreach (string wrong in scorePoint1_2.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")"); }

                    // 评分点1.3
                    try
                    {
                        // Sections are checked one per point from 1.3 to 1.7 by passing a one-item
                        // list with section numbers 1 to 5. A mismatch in one section therefore
                        // affects only its own point.
                        ScorePoint scorePoint1_3 = new ScorePoint("1.3",
                            CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int> { 1 }, null, CheckPrs.CheckMode.Equal));
                        scorePoint1_3.setDescription("图解2015施政要点.pptx中，第1张幻灯片为一节，节名称为“标题”");
                        scorePoint1_3.setSolution("");
                        scorePoint1_3.setTotalScore(0.4);
                        scorePoint1_3.setWrongInfoTemplet("当前演示文稿第一节未设置正确");
                        scorePoint1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1_3.getResult());
                        totalScore += scorePoint1_3.getUserScore();
                        foreach (string wrong in scorePoint1_3.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")"); }

                    // 评分点1.4
                    try
                    {
                        // Same call as 1.3 with section 2. Per its description, this section spans
                        // slides 2 to 3.
                        ScorePoint scorePoint1_4 = new ScorePoint("1.4",
                            CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int> { 2 }, null, CheckPrs.CheckMode.Equal));
                        scorePoint1_4.setDescription("图解2015施政要点.pptx中，第2-3张幻灯片为一节，节名称为“第一节”");
                        scorePoint1_4.setSolution("");
                        scorePoint1_4.setTotalScore(0.4);
                        scorePoint1_4.setWrongInfoTemplet("当前演示文稿第二节未设置正确");
                        scorePoint1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1_4.getResult());
                        totalScore += scorePoint1_4.getUserScore();
                        foreach (string wrong in scorePoint1_4.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.4异常!(" + ex.Message + ")"); }

                    // 评分点1.5
                    try
                    {
                        // Section 3 here. Per its description, it spans slides 4 to 6, which is
                        // the longest section in the deck.
                        ScorePoint scorePoint1_5 = new ScorePoint("1.5",
                            CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int> { 3 }, null, CheckPrs.CheckMode.Equal));
                        scorePoint1_5.setDescription("图解2015施政要点.pptx中，第4-6张幻灯片为一节，节名称为“第二节”");
                        scorePoint1_5.setSolution("");
                        scorePoint1_5.setTotalScore(0.4);
                        scorePoint1_5.setWrongInfoTemplet("当前演示文稿第三节未设置正确");
                        scorePoint1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1_5.getResult());
                        totalScore += scorePoint1_5.getUserScore();
                        foreach (string wrong in scorePoint1_5.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.5异常!(" + ex.Message + ")"); }

                    // 评分点1.6
                    try
                    {
                        // Section 4 here. Per its description, it holds slide 7 alone.
                        ScorePoint scorePoint1_6 = new ScorePoint("1.6",
                            CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int> { 4 }, null, CheckPrs.CheckMode.Equal));
                        scorePoint1_6.setDescription("图解2015施政要点.pptx中，第7张幻灯片为一节，节名称为“第三节”");
                        scorePoint1_6.setSolution("");
                        scorePoint1_6.setTotalScore(0.4);
                        scorePoint1_6.setWrongInfoTemplet("当前演示文稿第四节未设置正确");
                        scorePoint1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1_6.getResult());
                        totalScore += scorePoint1_6.getUserScore();
                        foreach (string wrong in scorePoint1_6.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.6异常!(" + ex.Message + ")"); }

                    // 评分点1.7
                    try
                    {
                        // Section 5 here. This is the last of the five one-section checks that
                        // each run as a separate point.
                        ScorePoint scorePoint1_7 = new ScorePoint("1.7",
                            CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int> { 5 }, null, CheckPrs.CheckMode.Equal));
                        scorePoint1_7.setDescription("图解2015施政要点.pptx中，第8张幻灯片为一节，节名称为“致谢”");
                        scorePoint1_7.setSolution("");
                        scorePoint1_7.setTotalScore(0.4);
                        scorePoint1_7.setWrongInfoTemplet("当前演示文稿第五节未设置正确");
                        scorePoint1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1_7.getResult());
                        totalScore += scorePoint1_7.getUserScore();
                        foreach (string wrong in scorePoint1_7.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.7异常!(" + ex.Message + ")"); }

                    // 评分点1.8
                    try
                    {
                        // CheckTransition gets the slide range 1 to 8, which covers every slide of
                        // the expected eight-slide deck, together with CheckMode.Equal. This point
                        // is weighted 0.5 rather than 0.4.
                        ScorePoint scorePoint1_8 = new ScorePoint("1.8",
                            CheckPrs.CheckTransition(ref user_doc, ref answer_doc, 1, 8, CheckPrs.CheckMode.Equal));
                        scorePoint1_8.setDescription("图解2015施政要点.pptx中，应为5个不同的节设置不同的切换方式");
                        scorePoint1_8.setSolution("");
                        scorePoint1_8.setTotalScore(0.5);
                        scorePoint1_8.setWrongInfoTemplet("当前演示文稿分节未设置正确，或者不同节未设置不同的切换方式");
                        scorePoint1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1_8.getResult());
                        totalScore += scorePoint1_8.getUserScore();
                        foreach (string wrong in scorePoint1_8.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.8异常!(" + ex.Message + ")"); }

                    // 评分点1.9
                    try
                    {
                        // The theme file named in the description is not among the arguments; the
                        // call receives only the two documents, a string argument and the mode.
                        ScorePoint scorePoint1_9 = new ScorePoint("1.9",
                            CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
                        scorePoint1_9.setDescription("图解2015施政要点.pptx中，应为幻灯片设置主题为考生文件夹下的“角度.thmx”");
                        scorePoint1_9.setSolution("");
                        scorePoint1_9.setTotalScore(0.4);
                        scorePoint1_9.setWrongInfoTemplet("当前主题为“{userValue}”");
                        scorePoint1_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1_9.getResult());
                        totalScore += scorePoint1_9.getUserScore();
                        foreach (string wrong in scorePoint1_9.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.9异常!(" + ex.Message + ")"); }

                    // 评分点2.1
                    try
                    {
                        // CheckSlideLayout gets a one-item slide list for slide 1 and false. Its
                        // wrong-info template carries {userValue}, like the title points.
                        ScorePoint scorePoint2_1 = new ScorePoint("2.1",
                            CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 1 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint2_1.setDescription("图解2015施政要点.pptx中，第1张幻灯片版式应修改为“标题幻灯片”");
                        scorePoint2_1.setSolution("");
                        scorePoint2_1.setTotalScore(0.4);
                        scorePoint2_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_1.getResult());
                        totalScore += scorePoint2_1.getUserScore();
                        foreach (string wrong in scorePoint2_1.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")"); }

                    // 评分点2.2
                    try
                    {
                        // GetTitleAndSubtitleText joins the slide-1 title and subtitle into one
                        // JObject. A wrong title, a wrong subtitle or a missing subtitle each
                        // change the object this lambda returns.
                        ScorePoint scorePoint2_2 = new ScorePoint("2.2",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => { return GetTitleAndSubtitleText(ref doc); }, null, CheckPrs.CheckMode.Equal));
                        scorePoint2_2.setDescription("图解2015施政要点.pptx中，第1张幻灯片标题为“图解今年年施政要点”，副标题为“2015年两会特别策划”");
                        scorePoint2_2.setSolution("");
                        scorePoint2_2.setTotalScore(0.4);
                        scorePoint2_2.setWrongInfoTemplet("当前标题和副标题内容未设置正确");
                        scorePoint2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_2.getResult());
                        totalScore += scorePoint2_2.getUserScore();
                        foreach (string wrong in scorePoint2_2.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")"); }

                    // 评分点2.3
                    try
                    {
                        // The title size enters only as a flag that is set at 40 pt or more, while
                        // the subtitle's size entries pass through as read. Any title of at least
                        // 40 pt therefore yields the same object.
                        ScorePoint scorePoint2_3 = new ScorePoint("2.3",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => { return GetTitleAndSubtitleFontSize(ref doc); }, null, CheckPrs.CheckMode.Equal));
                        scorePoint2_3.setDescription("图解2015施政要点.pptx中，第1张幻灯片的标题字号应修改为“不小于40”，副标题字号为“20”");
                        scorePoint2_3.setSolution("");
                        scorePoint2_3.setTotalScore(0.4);
                        scorePoint2_3.setWrongInfoTemplet("当前幻灯片的标题和副标题字号未设置正确");
                        scorePoint2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_3.getResult());
                        totalScore += scorePoint2_3.getUserScore();
                        foreach (string wrong in scorePoint2_3.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")"); }

                    // 评分点3.1
                    try
                    {
                        // CheckShapePropertiesInSlide gets slide 2, the placeholder type title,
                        // two name strings, 1 and the key 2_sp. The same call with the slide
                        // number and key swapped repeats in 3.7, 4.1, 4.6, 4.11, 5.1 and 6.1 for
                        // slides 3 to 8.
                        ScorePoint scorePoint3_1 = new ScorePoint("3.1",
                            CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "title", new List<string> { "标题", "Title" }, 1, new List<string> { "2_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_1.setDescription("图解2015施政要点.pptx中，第2张幻灯片中标题应修改为“一、经济”");
                        scorePoint3_1.setSolution("");
                        scorePoint3_1.setTotalScore(0.4);
                        scorePoint3_1.setWrongInfoTemplet("当前标题为“{userValue}”");
                        scorePoint3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_1.getResult());
                        totalScore += scorePoint3_1.getUserScore();
                        foreach (string wrong in scorePoint3_1.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")"); }

                    // 评分点3.2
                    try
                    {
                        // GetImageHashes sorts the hashes before keying them. The three pictures
                        // may therefore sit in any stacking order, and only the set of image
                        // contents shapes the result.
                        ScorePoint scorePoint3_2 = new ScorePoint("3.2",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => { return GetImageHashes(ref doc, 2); }, null, CheckPrs.CheckMode.Equal));
                        scorePoint3_2.setDescription("图解2015施政要点.pptx中，第2张幻灯片中应插入“Eoc1.jpg-Eoc3.jpg”图片");
                        scorePoint3_2.setSolution("");
                        scorePoint3_2.setTotalScore(0.4);
                        scorePoint3_2.setWrongInfoTemplet("当前幻灯片中未插入图片“Eco1.jpg-Eco3.jpg”");
                        scorePoint3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_2.getResult());
                        totalScore += scorePoint3_2.getUserScore();
                        foreach (string wrong in scorePoint3_2.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")"); }

                    // 评分点3.3
                    try
                    {
                        // GetShapePictureSize records, for each picture, a height flag and the
                        // aspect-lock value. One short or unlocked picture is enough to change the
                        // returned object.
                        ScorePoint scorePoint3_3 = new ScorePoint("3.3",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => { return GetShapePictureSize(ref doc, 2); }, null, CheckPrs.CheckMode.Equal));
                        scorePoint3_3.setDescription("图解2015施政要点.pptx中，第2张幻灯片中3张图片的高度应修改为“不低于5cm”,且锁定纵横比");
                        scorePoint3_3.setSolution("");
                        scorePoint3_3.setTotalScore(0.4);
                        scorePoint3_3.setWrongInfoTemplet("当前3张图片的高度未设置正确，或者未锁定纵横比");
                        scorePoint3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_3.getResult());
                        totalScore += scorePoint3_3.getUserScore();
                        foreach (string wrong in scorePoint3_3.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")"); }

                    // 评分点3.4
                    try
                    {
                        // Only the preset geometry name of each picture is extracted.
                        // GetPicturePresets does not read colour, outline or effects.
                        ScorePoint scorePoint3_4 = new ScorePoint("3.4",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => { return GetPicturePresets(ref doc, 2); }, null, CheckPrs.CheckMode.Equal));
                        scorePoint3_4.setDescription("图解2015施政要点.pptx中，第2张幻灯片中3张图片的样式应修改为“剪去对角，白色”");
                        scorePoint3_4.setSolution("");
                        scorePoint3_4.setTotalScore(0.4);
                        scorePoint3_4.setWrongInfoTemplet("当前3张图片的样式未修改为“剪去对角，白色”");
                        scorePoint3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_4.getResult());
                        totalScore += scorePoint3_4.getUserScore();
                        foreach (string wrong in scorePoint3_4.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")"); }

                    // 评分点3.5
                    try
                    {
                        // pictureCount 3 makes GetPictureAnimations ask GetPrs for entries 1 to 3
                        // on slide 2. Per entry, it keeps the nodeType and presetClass values.
                        ScorePoint scorePoint3_5 = new ScorePoint("3.5",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => { return GetPictureAnimations(ref doc, 2, 3); }, null, CheckPrs.CheckMode.Equal));
                        scorePoint3_5.setDescription("图解2015施政要点.pptx中，应为第2张幻灯片中3张图片添加一种进入动画，且开始方式为“上一动画之后”");
                        scorePoint3_5.setSolution("");
                        scorePoint3_5.setTotalScore(0.4);
                        scorePoint3_5.setWrongInfoTemplet("当前3张图片未设置动画，或者开始方式未设置为“上一动画之后”");
                        scorePoint3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_5.getResult());
                        totalScore += scorePoint3_5.getUserScore();
                        foreach (string wrong in scorePoint3_5.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")"); }

                    // 评分点3.6
                    try
                    {
                        // GetPictureOffset reduces vertical positions to labels relative to their
                        // mean. Exact coordinates do not shape the result, only how many pictures
                        // sit at or above the mean.
                        ScorePoint scorePoint3_6 = new ScorePoint("3.6",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => { return GetPictureOffset(ref doc, 2); }, null, CheckPrs.CheckMode.Equal));
                        scorePoint3_6.setDescription("图解2015施政要点.pptx中，第2张幻灯片中3张图片排列位置应修改为上面2张下面1张");
                        scorePoint3_6.setSolution("");
                        scorePoint3_6.setTotalScore(0.4);
                        scorePoint3_6.setWrongInfoTemplet("当前3张图片的排列位置未设置为上面2张下面1张");
                        scorePoint3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_6.getResult());
                        totalScore += scorePoint3_6.getUserScore();
                        foreach (string wrong in scorePoint3_6.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.6异常!(" + ex.Message + ")"); }

                    // 评分点3.7
                    try
                    {
                        // Points 3.7 to 3.12 repeat the extractor pattern of 3.1 to 3.6 with slide
                        // 3 in place of slide 2; only the descriptions, templates and the named
                        // picture files differ.
                        ScorePoint scorePoint3_7 = new ScorePoint("3.7",
                            CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 3 }, "", "title", new List<string> { "标题", "Title" }, 1, new List<string> { "3_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_7.setDescription("图解2015施政要点.pptx中，第3张幻灯片中标题应修改为“一、经济”");
                        scorePoint3_7.setSolution("");
                        scorePoint3_7.setTotalScore(0.4);
                        scorePoint3_7.setWrongInfoTemplet("当前标题为“{userValue}”");
                        scorePoint3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_7.getResult());
                        totalScore += scorePoint3_7.getUserScore();
                        foreach (string wrong in scorePoint3_7.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.7异常!(" + ex.Message + ")"); }

                    // 评分点3.8
                    try
                    {
                        // Same GetImageHashes call as 3.2, applied to slide 3.
                        ScorePoint scorePoint3_8 = new ScorePoint("3.8",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => { return GetImageHashes(ref doc, 3); }, null, CheckPrs.CheckMode.Equal));
                        scorePoint3_8.setDescription("图解2015施政要点.pptx中，第3张幻灯片中应插入“Eoc4.jpg-Eoc6.jpg”图片");
                        scorePoint3_8.setSolution("");
                        scorePoint3_8.setTotalScore(0.4);
                        scorePoint3_8.setWrongInfoTemplet("当前幻灯片中未插入图片“Eoc4.jpg-Eoc6.jpg”");
                        scorePoint3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_8.getResult());
                        totalScore += scorePoint3_8.getUserScore();
                        foreach (string wrong in scorePoint3_8.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.8异常!(" + ex.Message + ")"); }

                    // 评分点3.9
                    try
                    {
                        // Same GetShapePictureSize call as 3.3. The height flag threshold is the
                        // same for this slide.
                        ScorePoint scorePoint3_9 = new ScorePoint("3.9",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => { return GetShapePictureSize(ref doc, 3); }, null, CheckPrs.CheckMode.Equal));
                        scorePoint3_9.setDescription("图解2015施政要点.pptx中，第3张幻灯片中3张图片的高度应修改为“不低于5cm”,且锁定纵横比");
                        scorePoint3_9.setSolution("");
                        scorePoint3_9.setTotalScore(0.4);
                        scorePoint3_9.setWrongInfoTemplet("当前3张图片的高度未设置正确，或者未锁定纵横比");
                        scorePoint3_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_9.getResult());
                        totalScore += scorePoint3_9.getUserScore();
                        foreach (string wrong in scorePoint3_9.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.9异常!(" + ex.Message + ")"); }

                    // 评分点3.10
                    try
                    {
                        // The extractor and its arguments match 3.4 except for the slide number.
                        // No preset name is passed, even though the description names a different
                        // style from 3.4.
                        ScorePoint scorePoint3_10 = new ScorePoint("3.10",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => { return GetPicturePresets(ref doc, 3); }, null, CheckPrs.CheckMode.Equal));
                        scorePoint3_10.setDescription("图解2015施政要点.pptx中，第3张幻灯片中3张图片的样式应修改为“棱台矩形”");
                        scorePoint3_10.setSolution("");
                        scorePoint3_10.setTotalScore(0.4);
                        scorePoint3_10.setWrongInfoTemplet("当前3张图片的样式未修改为“棱台矩形”");
                        scorePoint3_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_10.getResult());
                        totalScore += scorePoint3_10.getUserScore();
                        foreach (string wrong in scorePoint3_10.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.10异常!(" + ex.Message + ")"); }

                    // 评分点3.11
                    try
                    {
                        // Same animation extraction as 3.5 for slide 3. The count 3 again limits
                        // it to the first three entries.
                        ScorePoint scorePoint3_11 = new ScorePoint("3.11",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => { return GetPictureAnimations(ref doc, 3, 3); }, null, CheckPrs.CheckMode.Equal));
                        scorePoint3_11.setDescription("图解2015施政要点.pptx中，应为第3张幻灯片中3张图片添加一种进入动画，且开始方式为“上一动画之后”");
                        scorePoint3_11.setSolution("");
                        scorePoint3_11.setTotalScore(0.4);
                        scorePoint3_11.setWrongInfoTemplet("当前3张图片未设置动画，或者开始方式未设置为“上一动画之后”");
                        scorePoint3_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_11.getResult());
                        totalScore += scorePoint3_11.getUserScore();
                        foreach (string wrong in scorePoint3_11.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.11异常!(" + ex.Message + ")"); }

                    // 评分点3.12
                    try
                    {
                        // Same offset labelling as 3.6 for slide 3.
                        ScorePoint scorePoint3_12 = new ScorePoint("3.12",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => { return GetPictureOffset(ref doc, 3); }, null, CheckPrs.CheckMode.Equal));
                        scorePoint3_12.setDescription("图解2015施政要点.pptx中，第3张幻灯片中3张图片排列位置应修改为上面2张下面1张");
                        scorePoint3_12.setSolution("");
                        scorePoint3_12.setTotalScore(0.4);
                        scorePoint3_12.setWrongInfoTemplet("当前3张图片的排列位置未设置为上面2张下面1张");
                        scorePoint3_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_12.getResult());
                        totalScore += scorePoint3_12.getUserScore();
                        foreach (string wrong in scorePoint3_12.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.12异常!(" + ex.Message + ")"); }

                    // 评分点4.1
                    try
                    {
                        // Title check for slide 4. Its template text differs slightly from the
                        // other title points but carries the same {userValue} placeholder.
                        ScorePoint scorePoint4_1 = new ScorePoint("4.1",
                            CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 4 }, "", "title", new List<string> { "标题", "Title" }, 1, new List<string> { "4_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint4_1.setDescription("图解2015施政要点.pptx中，第4张幻灯片中标题应修改为“二、民生”");
                        scorePoint4_1.setSolution("");
                        scorePoint4_1.setTotalScore(0.4);
                        scorePoint4_1.setWrongInfoTemplet("当前内容为“{userValue}”");
                        scorePoint4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_1.getResult());
                        totalScore += scorePoint4_1.getUserScore();
                        foreach (string wrong in scorePoint4_1.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")"); }

                    // 评分点4.2
                    try
                    {
                        // With six pictures on slide 4, GetImageHashes returns the keys
                        // 0_image_hash to 5_image_hash after sorting.
                        ScorePoint scorePoint4_2 = new ScorePoint("4.2",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => { return GetImageHashes(ref doc, 4); }, null, CheckPrs.CheckMode.Equal));
                        scorePoint4_2.setDescription("图解2015施政要点.pptx中，第4张幻灯片中应插入“Ms1.jpg-Ms6.jpg”图片");
                        scorePoint4_2.setSolution("");
                        scorePoint4_2.setTotalScore(0.4);
                        scorePoint4_2.setWrongInfoTemplet("当前未插入图片“Ms1.jpg-Ms6.jpg”");
                        scorePoint4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_2.getResult());
                        totalScore += scorePoint4_2.getUserScore();
                        foreach (string wrong in scorePoint4_2.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")"); }

                    // 评分点4.3
                    try
                    {
                        // GetAllShapePictureSize records exact widths and heights in EMU, so sizes
                        // affect the result down to single units. At 360000 EMU per centimetre, 6
                        // cm by 4 cm is 2160000 by 1440000.
                        ScorePoint scorePoint4_3 = new ScorePoint("4.3",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => { return GetAllShapePictureSize(ref doc, 4); }, null, CheckPrs.CheckMode.Equal));
                        scorePoint4_3.setDescription("图解2015施政要点.pptx中，第4张幻灯片中所有图片的高应修改为“4cm”，宽为“6cm”");
                        scorePoint4_3.setSolution("");
                        scorePoint4_3.setTotalScore(0.4);
                        scorePoint4_3.setWrongInfoTemplet("当前6张图片的高度和宽度未设置正确");
                        scorePoint4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_3.getResult());
                        totalScore += scorePoint4_3.getUserScore();
                        foreach (string wrong in scorePoint4_3.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")"); }

                    // 评分点4.4
                    try
                    {
                        // Only pictures with an outer shadow contribute, and only the shadow's
                        // blur radius and alignment are recorded.
                        ScorePoint scorePoint4_4 = new ScorePoint("4.4",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => { return GetAllShapePictureStyle(ref doc, 4); }, null, CheckPrs.CheckMode.Equal));
                        scorePoint4_4.setDescription("图解2015施政要点.pptx中，第4张幻灯片中所有图片的样式应修改为“居中矩形阴影”");
                        scorePoint4_4.setSolution("");
                        scorePoint4_4.setTotalScore(0.4);
                        scorePoint4_4.setWrongInfoTemplet("当前6张图片的样式未设置为“居中矩形阴影”");
                        scorePoint4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_4.getResult());
                        totalScore += scorePoint4_4.getUserScore();
                        foreach (string wrong in scorePoint4_4.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")"); }

                    // 评分点4.5
                    try
                    {
                        // pictureCount 6 matches the six pictures named for slide 4. A smaller
                        // count would leave later entries unread, because the loop in
                        // GetPictureAnimations runs exactly that many times.
                        ScorePoint scorePoint4_5 = new ScorePoint("4.5",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => { return GetPictureAnimations(ref doc, 4, 6); }, null, CheckPrs.CheckMode.Equal));
                        scorePoint4_5.setDescription("图解2015施政要点.pptx中，应为第4张幻灯片中的所有图片添加一种进入动画，且开始方式为“上一动画之后”");
                        scorePoint4_5.setSolution("");
                        scorePoint4_5.setTotalScore(0.4);
                        scorePoint4_5.setWrongInfoTemplet("当前6张图片未设置一种动画，或者动画开始未设置正确");
                        scorePoint4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_5.getResult());
                        totalScore += scorePoint4_5.getUserScore();
                        foreach (string wrong in scorePoint4_5.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")"); }

                    // 评分点4.6
                    try
                    {
                        // Weighted 0.2, the only point in this method below 0.4. The slide-5 title
                        // is otherwise checked like the other title points.
                        ScorePoint scorePoint4_6 = new ScorePoint("4.6",
                            CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 5 }, "", "title", new List<string> { "标题", "Title" }, 1, new List<string> { "5_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint4_6.setDescription("图解2015施政要点.pptx中，第5张幻灯片中标题应修改为“二、民生”");
                        scorePoint4_6.setSolution("");
                        scorePoint4_6.setTotalScore(0.2);
                        scorePoint4_6.setWrongInfoTemplet("当前标题为“{userValue}”");
                        scorePoint4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_6.getResult());
                        totalScore += scorePoint4_6.getUserScore();
                        foreach (string wrong in scorePoint4_6.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.6异常!(" + ex.Message + ")"); }

                    // 评分点4.7
                    try
                    {
                        // The SmartArt layout check gets slide 5, the box 0, 0, 12192000, 6858000
                        // and 1. Points 4.12 and 5.2 reuse these numbers for slides 6 and 7.
                        ScorePoint scorePoint4_7 = new ScorePoint("4.7",
                            CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 5, 0, 0, 12192000, 6858000, 1, CheckPrs.CheckMode.Equal));
                        scorePoint4_7.setDescription("图解2015施政要点.pptx中，第5张幻灯片中应存在“垂直图片列表”的SmartArt图形");
                        scorePoint4_7.setSolution("");
                        scorePoint4_7.setTotalScore(0.4);
                        scorePoint4_7.setWrongInfoTemplet("当前幻灯片中未插入布局为“垂直图片列表”的SmartArt");
                        scorePoint4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_7.getResult());
                        totalScore += scorePoint4_7.getUserScore();
                        foreach (string wrong in scorePoint4_7.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.7异常!(" + ex.Message + ")"); }

                    // 评分点4.8
                    try
                    {
                        // The data checks use the box -360000, -360000, 12552000, 7218000, which
                        // differs from the layout check's box. The key list holds three two-part
                        // keys, each followed by one three-part key.
                        ScorePoint scorePoint4_8 = new ScorePoint("4.8",
                            CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 5, -360000, -360000, 12552000, 7218000, 1, new List<string> { "0_0", "0_0_0", "0_1", "0_1_0", "0_2", "0_2_0" }, CheckPrs.CheckMode.Equal));
                        scorePoint4_8.setDescription("图解2015施政要点.pptx中，第5张幻灯片中SmartArt图形的文本内容应为“文本素材.docx”中相对应的前三个要点，且保持文本的上下级关系");
                        scorePoint4_8.setSolution("");
                        scorePoint4_8.setTotalScore(0.5);
                        scorePoint4_8.setWrongInfoTemplet("当前SmartArt的内容未设置正确");
                        scorePoint4_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_8.getResult());
                        totalScore += scorePoint4_8.getUserScore();
                        foreach (string wrong in scorePoint4_8.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.8异常!(" + ex.Message + ")"); }

                    // 评分点4.9
                    try
                    {
                        // Same call and box as 4.8, but the key list asks for three keys ending in
                        // _image_hash instead of the text keys.
                        ScorePoint scorePoint4_9 = new ScorePoint("4.9",
                            CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 5, -360000, -360000, 12552000, 7218000, 1, new List<string> { "0_0_image_hash", "0_1_image_hash", "0_2_image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint4_9.setDescription("图解2015施政要点.pptx中，第5张幻灯片中SmartArt图形的三个图标应对应“Icon1.jpg-Icon3.jpg”图片");
                        scorePoint4_9.setSolution("");
                        scorePoint4_9.setTotalScore(0.4);
                        scorePoint4_9.setWrongInfoTemplet("当前SmartArt未插入”Icon1.jpg-Icon3.jpg“图片");
                        scorePoint4_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_9.getResult());
                        totalScore += scorePoint4_9.getUserScore();
                        foreach (string wrong in scorePoint4_9.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.9异常!(" + ex.Message + ")"); }

                    // 评分点4.10
                    try
                    {
                        // The key list asks for presetClass, the bldDgm build value and nodeType
                        // of entry 1 on slide 5. Point 4.15 repeats this exact list for slide 6.
                        ScorePoint scorePoint4_10 = new ScorePoint("4.10",
                            CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 5, "", null, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetClass", "1_bldGraphic_bldSub_bldDgm_bld", "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        scorePoint4_10.setDescription("图解2015施政要点.pptx中，应为第5张幻灯片中的SmartArt图形添加一种进入动画，动画效果为“逐个”，且开始方式为“与上一动画同时”");
                        scorePoint4_10.setSolution("");
                        scorePoint4_10.setTotalScore(0.4);
                        scorePoint4_10.setWrongInfoTemplet("当前SmartArt未设置动画，或者动画效果未设置正确");
                        scorePoint4_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_10.getResult());
                        totalScore += scorePoint4_10.getUserScore();
                        foreach (string wrong in scorePoint4_10.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.10异常!(" + ex.Message + ")"); }

                    // 评分点4.11
                    try
                    {
                        // Title check for slide 6, built like 4.6 but weighted 0.4.
                        ScorePoint scorePoint4_11 = new ScorePoint("4.11",
                            CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 6 }, "", "title", new List<string> { "标题", "Title" }, 1, new List<string> { "6_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint4_11.setDescription("图解2015施政要点.pptx中，第6张幻灯片中标题应修改为“二、民生”");
                        scorePoint4_11.setSolution("");
                        scorePoint4_11.setTotalScore(0.4);
                        scorePoint4_11.setWrongInfoTemplet("当前标题为“{userValue}”");
                        scorePoint4_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_11.getResult());
                        totalScore += scorePoint4_11.getUserScore();
                        foreach (string wrong in scorePoint4_11.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.11异常!(" + ex.Message + ")"); }

                    // 评分点4.12
                    try
                    {
                        // Layout check for slide 6 with the same box and count as 4.7.
                        ScorePoint scorePoint4_12 = new ScorePoint("4.12",
                            CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 6, 0, 0, 12192000, 6858000, 1, CheckPrs.CheckMode.Equal));
                        scorePoint4_12.setDescription("图解2015施政要点.pptx中，第6张幻灯片中应存在“垂直图片列表”的SmartArt图形");
                        scorePoint4_12.setSolution("");
                        scorePoint4_12.setTotalScore(0.4);
                        scorePoint4_12.setWrongInfoTemplet("当前幻灯片中未插入布局为“垂直图片列表”的SmartArt");
                        scorePoint4_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_12.getResult());
                        totalScore += scorePoint4_12.getUserScore();
                        foreach (string wrong in scorePoint4_12.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.12异常!(" + ex.Message + ")"); }

                    // 评分点4.13
                    try
                    {
                        // The key list holds four two-part keys. The first is followed by one
                        // three-part key, and each of the other three is followed by two.
                        ScorePoint scorePoint4_13 = new ScorePoint("4.13",
                            CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, new List<string> { "0_0", "0_0_0", "0_1", "0_1_0", "0_1_1", "0_2", "0_2_0", "0_2_1", "0_3", "0_3_0", "0_3_1" }, CheckPrs.CheckMode.Equal));
                        scorePoint4_13.setDescription("图解2015施政要点.pptx中，第6张幻灯片中SmartArt图形的文本内容应为“文本素材.docx”中相对应的后四个要点，且保持文本的上下级关系");
                        scorePoint4_13.setSolution("");
                        scorePoint4_13.setTotalScore(0.5);
                        scorePoint4_13.setWrongInfoTemplet("当前SmartArt的内容未设置正确");
                        scorePoint4_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_13.getResult());
                        totalScore += scorePoint4_13.getUserScore();
                        foreach (string wrong in scorePoint4_13.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.13异常!(" + ex.Message + ")"); }

                    // 评分点4.14
                    try
                    {
                        // Four keys ending in _image_hash, one more than 4.9, for the fourth item
                        // on slide 6.
                        ScorePoint scorePoint4_14 = new ScorePoint("4.14",
                            CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, new List<string> { "0_0_image_hash", "0_1_image_hash", "0_2_image_hash", "0_3_image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint4_14.setDescription("图解2015施政要点.pptx中，第6张幻灯片中SmartArt图形的四个图标应对应“Icon4.jpg-Icon7.jpg”图片");
                        scorePoint4_14.setSolution("");
                        scorePoint4_14.setTotalScore(0.4);
                        scorePoint4_14.setWrongInfoTemplet("当前SmartArt未插入”Icon4.jpg-Icon7.jpg“图片");
                        scorePoint4_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_14.getResult());
                        totalScore += scorePoint4_14.getUserScore();
                        foreach (string wrong in scorePoint4_14.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.14异常!(" + ex.Message + ")"); }

                    // 评分点4.15
                    try
                    {
                        // Identical to 4.10 except that it uses slide 6.
                        ScorePoint scorePoint4_15 = new ScorePoint("4.15",
                            CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 6, "", null, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetClass", "1_bldGraphic_bldSub_bldDgm_bld", "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        scorePoint4_15.setDescription("图解2015施政要点.pptx中，应为第6张幻灯片中的SmartArt图形添加一种进入动画，动画效果为“逐个”，且开始方式为“与上一动画同时”");
                        scorePoint4_15.setSolution("");
                        scorePoint4_15.setTotalScore(0.4);
                        scorePoint4_15.setWrongInfoTemplet("当前SmartArt未设置动画，或者动画效果未设置正确");
                        scorePoint4_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_15.getResult());
                        totalScore += scorePoint4_15.getUserScore();
                        foreach (string wrong in scorePoint4_15.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.15异常!(" + ex.Message + ")"); }

                    // 评分点5.1
                    try
                    {
                        ScorePoint scorePoint5_1 = new ScorePoint("5.1",
                            CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 7 }, "", "title", new List<string> { "标题", "Title" }, 1, new List<string> { "7_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint5_1.setDescription("图解2015施政要点.pptx中，第7张幻灯片中标题应修改为“三、政府工作需要把握的要点”");
                        scorePoint5_1.setSolution("");
                        scorePoint5_1.setTotalScore(0.4);
                        scorePoint5_1.setWrongInfoTemplet("当前标题为“{refValue}”");
                        scorePoint5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint5_1.getResult());
                        totalScore += scorePoint5_1.getUserScore();
                        foreach (string wrong in scorePoint5_1.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")"); }

                    // 评分点5.2
                    try
                    {
                        // Weighted 0.6, the highest weight of any single point in this method.
                        ScorePoint scorePoint5_2 = new ScorePoint("5.2",
                            CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 7, 0, 0, 12192000, 6858000, 1, CheckPrs.CheckMode.Equal));
                        scorePoint5_2.setDescription("图解2015施政要点.pptx中，第7张幻灯片中应存在“垂直框列表”的SmartArt图形");
                        scorePoint5_2.setSolution("");
                        scorePoint5_2.setTotalScore(0.6);
                        scorePoint5_2.setWrongInfoTemplet("当前幻灯片中未插入布局为“垂直框列表”的SmartArt");
                        scorePoint5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint5_2.getResult());
                        totalScore += scorePoint5_2.getUserScore();
                        foreach (string wrong in scorePoint5_2.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")"); }

                    // 评分点5.3
                    try
                    {
                        // null is passed where 4.8, 4.9, 4.13 and 4.14 pass a key list. The box
                        // and count match those calls.
                        ScorePoint scorePoint5_3 = new ScorePoint("5.3",
                            CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 7, -360000, -360000, 12552000, 7218000, 1, null, CheckPrs.CheckMode.Equal));
                        scorePoint5_3.setDescription("图解2015施政要点.pptx中，第7张幻灯片中SmartArt图形的文本内容应为”文本素材.docx“中相对应的文本");
                        scorePoint5_3.setSolution("");
                        scorePoint5_3.setTotalScore(0.4);
                        scorePoint5_3.setWrongInfoTemplet("当前SmartArt的内容未设置正确");
                        scorePoint5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint5_3.getResult());
                        totalScore += scorePoint5_3.getUserScore();
                        foreach (string wrong in scorePoint5_3.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")"); }

                    // 评分点5.4
                    try
                    {
                        // Slide 7 goes through the R variant of the SmartArt animation check, and
                        // the key list puts nodeType before the bldDgm key. Points 4.10 and 4.15
                        // use the plain variant.
                        ScorePoint scorePoint5_4 = new ScorePoint("5.4",
                            CheckPrs.CheckSmartArtAnimationsInSlideR(ref user_doc, ref answer_doc, 7, "", null, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_presetClass", "1_cTn_nodeType", "1_bldGraphic_bldSub_bldDgm_bld" }, CheckPrs.CheckMode.Equal));
                        scorePoint5_4.setDescription("图解2015施政要点.pptx中，应为第7张幻灯片中的SmartArt图形添加一种进入动画，动画效果为“逐个”，且开始方式为“与上一动画同时”");
                        scorePoint5_4.setSolution("");
                        scorePoint5_4.setTotalScore(0.4);
                        scorePoint5_4.setWrongInfoTemplet("当前SmartArt未设置一种动画，或者动画效果未设置正确");
                        scorePoint5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint5_4.getResult());
                        totalScore += scorePoint5_4.getUserScore();
                        foreach (string wrong in scorePoint5_4.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")"); }

                    // 评分点6.1
                    try
                    {
                        // Title check for slide 8, the last of the per-slide title points.
                        ScorePoint scorePoint6_1 = new ScorePoint("6.1",
                            CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 8 }, "", "title", new List<string> { "标题", "Title" }, 1, new List<string> { "8_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint6_1.setDescription("图解2015施政要点.pptx中，第8张幻灯片中标题应修改为“谢谢！”");
                        scorePoint6_1.setSolution("");
                        scorePoint6_1.setTotalScore(0.4);
                        scorePoint6_1.setWrongInfoTemplet("当前标题为“{userValue}”");
                        scorePoint6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6_1.getResult());
                        totalScore += scorePoint6_1.getUserScore();
                        foreach (string wrong in scorePoint6_1.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")"); }

                    // 评分点6.2
                    try
                    {
                        // Only image_hash is requested for the picture found within the box on
                        // slide 8. Point 6.3 makes the same call with the preset geometry and
                        // reflection keys instead.
                        ScorePoint scorePoint6_2 = new ScorePoint("6.2",
                            CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 8, 0, 0, 12192000, 6858000, new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint6_2.setDescription("图解2015施政要点.pptx中，第8张幻灯片中应存在“End.jpg”图片");
                        scorePoint6_2.setSolution("");
                        scorePoint6_2.setTotalScore(0.4);
                        scorePoint6_2.setWrongInfoTemplet("当前未插入图片“End.jpg”");
                        scorePoint6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6_2.getResult());
                        totalScore += scorePoint6_2.getUserScore();
                        foreach (string wrong in scorePoint6_2.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")"); }

                    // 评分点6.3
                    try
                    {
                        // Reads pic_spPr_prstGeom_prst and pic_spPr_effectLst_reflection, so both
                        // the geometry preset and the reflection effect shape this point.
                        ScorePoint scorePoint6_3 = new ScorePoint("6.3",
                            CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 8, 0, 0, 12192000, 6858000, new List<string> { "pic_spPr_prstGeom_prst", "pic_spPr_effectLst_reflection" }, CheckPrs.CheckMode.Equal));
                        scorePoint6_3.setDescription("图解2015施政要点.pptx中，第8张幻灯片中的图片样式应修改为“映像圆角矩形”");
                        scorePoint6_3.setSolution("");
                        scorePoint6_3.setTotalScore(0.4);
                        scorePoint6_3.setWrongInfoTemplet("演示文稿“图解2015施政要点.pptx”中，第8张幻灯片未插入图片“End.jpg”，或者图片样式未设置为“映像圆角矩形”。");
                        scorePoint6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6_3.getResult());
                        totalScore += scorePoint6_3.getUserScore();
                        foreach (string wrong in scorePoint6_3.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")"); }

                    // 评分点7.1
                    try
                    {
                        // All eight slides go into one call with the sldNum placeholder type, null
                        // for the name strings and one key per slide. Slide 1 is included even
                        // though the description excludes the title slide, so its state is part of
                        // this one 0.5 point.
                        ScorePoint scorePoint7_1 = new ScorePoint("7.1",
                            CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8 }, "", "sldNum", null, 1, new List<string> { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint7_1.setDescription("图解2015施政要点.pptx中，应除标题幻灯片外，其他幻灯片的页脚处存在页码");
                        scorePoint7_1.setSolution("");
                        scorePoint7_1.setTotalScore(0.5);
                        scorePoint7_1.setWrongInfoTemplet("当前幻灯片编号未设置正确");
                        scorePoint7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_1.getResult());
                        totalScore += scorePoint7_1.getUserScore();
                        foreach (string wrong in scorePoint7_1.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")"); }

                    // 评分点8.1
                    try
                    {
                        // CheckLoopPlay takes only the documents and the mode. It is the only
                        // point here with no slide or shape argument.
                        ScorePoint scorePoint8_1 = new ScorePoint("8.1",
                            CheckPrs.CheckLoopPlay(ref user_doc, ref answer_doc, CheckPrs.CheckMode.Equal));
                        scorePoint8_1.setDescription("图解2015施政要点.pptx中，应为幻灯片设置放映方式为“循环放映，按ESC键终止”");
                        scorePoint8_1.setSolution("");
                        scorePoint8_1.setTotalScore(0.4);
                        scorePoint8_1.setWrongInfoTemplet("当前演示文稿的放映方式未设置正确");
                        scorePoint8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint8_1.getResult());
                        totalScore += scorePoint8_1.getUserScore();
                        foreach (string wrong in scorePoint8_1.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")"); }

                    // 评分点8.2
                    try
                    {
                        // CheckAutoSwitchTime gets the slide range 1 to 8 and 0. Its template's
                        // {key} placeholder stands where the slide number goes in the message.
                        ScorePoint scorePoint8_2 = new ScorePoint("8.2",
                            CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1, 8, 0, CheckPrs.CheckMode.Equal));
                        scorePoint8_2.setDescription("图解2015施政要点.pptx中，所有幻灯片的自动换片时间应修改为“10秒”");
                        scorePoint8_2.setSolution("");
                        scorePoint8_2.setTotalScore(0.4);
                        scorePoint8_2.setWrongInfoTemplet("当前第{key}张幻灯片的自动切换时间未设置为10秒钟");
                        scorePoint8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint8_2.getResult());
                        totalScore += scorePoint8_2.getUserScore();
                        foreach (string wrong in scorePoint8_2.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.2异常!(" + ex.Message + ")"); }

                    // Closed inside its own null check and before user_doc, so each document is
                    // closed only if it opened. A failing score point cannot skip these calls,
                    // because every point catches its own exceptions.
                    answer_doc.Close();
                }
                // Runs whether or not the answer document opened, as long as the user document
                // did.
                user_doc.Close();
            }
            // data appears only when at least one point reached data.Add, while Score, Count and
            // Style are always written. For example, a run where both documents fail to open
            // returns Score 0, Count 0, Style and OpenDocErrors.
            if (data.HasValues)
                results.Add("data", data);
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // The total is the plain sum of per-point user scores. No rounding is applied before
            // it is stored.
            results.Add("Score", totalScore);
            // This counts data entries, not score points. A point that threw before data.Add
            // lowers Count below 49.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }

        /// <summary>
        /// Reads the slide-1 title and subtitle through two GetPrs.GetShapeProperties calls and
        /// merges them into one JObject. The title result becomes the base object, and the subtitle
        /// value is copied in under its own key.
        /// </summary>
        private static JObject GetTitleAndSubtitleText(ref PresentationDocument doc)
        {
            JObject result = GetPrs.GetShapeProperties(ref doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题", "Title" }, 1, new List<string> { "1_sp" });
            // This call asks for the subTitle placeholder with a single name string but returns
            // its value under the same key 1_sp as the title. The value therefore has to be moved
            // to another key before it can sit in the same object.
            JObject subtitle = GetPrs.GetShapeProperties(ref doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string> { "1_sp" });
            // With no subtitle, 1_sp_body is simply absent. The object then differs from one where
            // the subtitle exists, so a missing subtitle changes the result without throwing.
            if (subtitle["1_sp"] != null)
                result.Add("1_sp_body", subtitle["1_sp"].ToString());
            return result;
        }

        /// <summary>
        /// Returns the subtitle's font-size entries as read, plus a single flag for the title. The
        /// subtitle call passes two name strings and the title call passes two others, each with
        /// placeholder types subTitle and ctrTitle.
        /// </summary>
        private static JObject GetTitleAndSubtitleFontSize(ref PresentationDocument doc)
        {
            JObject result = GetPrs.GetFontSize(ref doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题", "文本" }, 1);
            // The title result is read only for its 1_sz value. Keeping it separate avoids a clash
            // with the subtitle's own entries in result.
            JObject title = GetPrs.GetFontSize(ref doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题", "Title" }, 1);
            // OpenXML font sizes are stored in hundredths of a point, so 4000 is 40 pt. For
            // example, sz 4400 adds 1_title_sz:true, while sz 3600 adds nothing. int.Parse throws
            // on text that is not an integer.
            if (title["1_sz"] != null && int.Parse(title["1_sz"].ToString()) >= 4000)
                result.Add("1_title_sz", true);
            return result;
        }

        /// <summary>
        /// Returns one key per embedded picture on the slide, with the sorted hashes under
        /// 0_image_hash, 1_image_hash and so on. A missing slide or a slide without pictures gives
        /// an empty JObject.
        /// </summary>
        private static JObject GetImageHashes(ref PresentationDocument doc, int slideIndex)
        {
            JObject result = new JObject();
            List<string> hashes = new List<string>();
            SlidePart slidePart = Common.GetSlidePart(ref doc, slideIndex);
            if (slidePart != null)
            {
                // Elements<T> returns direct children only, so pictures nested inside group shapes
                // are not counted.
                foreach (P.Picture picture in slidePart.Slide.CommonSlideData.ShapeTree.Elements<P.Picture>())
                {
                    // A picture whose blip has no embed id is skipped and adds no hash, so only
                    // pictures with embedded images are counted.
                    string embedId = picture.BlipFill.Blip.Embed?.ToString();
                    if (!string.IsNullOrEmpty(embedId))
                    {
                        // The embed id is resolved to a part of this slide, and
                        // Common.GetImageHash turns that part into a string. Identical image files
                        // therefore give identical strings.
                        string hash = Common.GetImageHash(slidePart.GetPartById(embedId) as ImagePart);
                        hashes.Add(hash);
                    }
                }
            }
            // Sorting removes the effect of shape order. For example, hashes c, a, b read in
            // stacking order come out as 0:a, 1:b, 2:c, so reordering pictures on the slide leaves
            // the result unchanged.
            hashes.Sort();
            for (int i = 0; i < hashes.Count; i++)
                result.Add(i + "_image_hash", hashes[i]);
            return result;
        }

        /// <summary>
        /// For each picture in shape tree order, adds key i with true when the picture's height
        /// reaches the threshold, and key i_picLocks with the aspect-lock value when one is set.
        /// Pictures below the threshold leave their index key absent.
        /// </summary>
        private static JObject GetShapePictureSize(ref PresentationDocument doc, int slideIndex)
        {
            JObject result = new JObject();
            SlidePart slidePart = Common.GetSlidePart(ref doc, slideIndex);
            if (slidePart != null)
            {
                // Only direct children of the shape tree are listed, so keys follow the shape tree
                // order. Pictures inside groups are not seen.
                List<P.Picture> pictures = slidePart.Slide.CommonSlideData.ShapeTree.Elements<P.Picture>().ToList();
                for (int i = 0; i < pictures.Count; i++)
                {
                    P.Picture picture = pictures[i];
                    // 1796400 EMU is 4.99 cm at 360000 EMU per centimetre. For example, heights
                    // 2000000, 1500000 and 1800000 yield keys 0 and 2 but not 1. int.Parse throws
                    // if the height is outside the Int32 range.
                    if (int.Parse(picture.ShapeProperties.Transform2D.Extents.Cy.ToString()) >= 1796400)
                        result.Add(i.ToString(), true);
                    // The value is stored as its string form only when the lock attribute exists.
                    // A picture without PictureLocks or NoChangeAspect gets no i_picLocks key.
                    if (picture.NonVisualPictureProperties.NonVisualPictureDrawingProperties.PictureLocks?.NoChangeAspect != null)
                        result.Add(i + "_picLocks", picture.NonVisualPictureProperties.NonVisualPictureDrawingProperties.PictureLocks.NoChangeAspect.ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// Maps each picture index to the name of its first preset geometry. Pictures with no
        /// preset geometry are skipped, so indices can have gaps, for example keys 0 and 2 when the
        /// middle picture has none.
        /// </summary>
        private static JObject GetPicturePresets(ref PresentationDocument doc, int slideIndex)
        {
            JObject result = new JObject();
            SlidePart slidePart = Common.GetSlidePart(ref doc, slideIndex);
            if (slidePart != null)
            {
                List<P.Picture> pictures = slidePart.Slide.CommonSlideData.ShapeTree.Elements<P.Picture>().ToList();
                for (int i = 0; i < pictures.Count; i++)
                {
                    // FirstOrDefault picks the first PresetGeometry child of ShapeProperties. Any
                    // later ones are ignored.
                    B.PresetGeometry preset = pictures[i].ShapeProperties.Elements<B.PresetGeometry>().FirstOrDefault();
                    // Both a missing element and a missing prst attribute leave this index out.
                    if (preset?.Preset != null)
                        result.Add(i.ToString(), preset.Preset.ToString());
                }
            }
            return result;
        }

        /// <summary>
        /// Asks GetPrs for entries 1 to pictureCount on the slide, one call each, and copies two
        /// animation values per entry under an index prefix. An entry with no animation leaves its
        /// index keys absent.
        /// </summary>
        private static JObject GetPictureAnimations(ref PresentationDocument doc, int slideIndex, int pictureCount)
        {
            JObject result = new JObject();
            for (int i = 0; i < pictureCount; i++)
            {
                // Every call passes the same box, 0, 0, 12192000, 6858000, and the same trailing
                // arguments; only the entry number i + 1 changes. Each result names its values
                // with the prefix 1_.
                JObject animation = GetPrs.GetPictureAnimationsR(ref doc, slideIndex, 0, 0, 12192000, 6858000, i + 1, 1, new List<int> { 1 });
                // Count > 1 requires at least two properties in the returned object. Both nodeType
                // and presetClass must also be present, or nothing is kept for this entry.
                if (animation.Count > 1 && animation["1_cTn_nodeType"] != null && animation["1_cTn_presetClass"] != null)
                {
                    // Each entry's values are moved from the shared 1_ prefix to the loop index.
                    // Otherwise every entry would collide on the same keys; entry 1 becomes
                    // 0_cTn_nodeType, entry 2 becomes 1_cTn_nodeType, and so on.
                    result.Add(i + "_cTn_nodeType", animation["1_cTn_nodeType"]);
                    result.Add(i + "_cTn_presetClass", animation["1_cTn_presetClass"]);
                }
            }
            return result;
        }

        /// <summary>
        /// Labels the slide's pictures by vertical rank: each sorted Y offset becomes 0 if it is at
        /// or above the integer mean of all offsets (at most the mean), and 1 if below it. Labels
        /// are keyed by rank, not by picture, so the result describes the layout's shape rather
        /// than which picture sits where.
        /// </summary>
        private static JObject GetPictureOffset(ref PresentationDocument doc, int slideIndex)
        {
            JObject result = new JObject();
            SlidePart slidePart = Common.GetSlidePart(ref doc, slideIndex);
            List<int> offsets = new List<int>();
            if (slidePart != null)
            {
                List<P.Picture> pictures = slidePart.Slide.CommonSlideData.ShapeTree.Elements<P.Picture>().ToList();
                for (int i = 0; i < pictures.Count; i++)
                {
                    // Only the Y offset is read; horizontal position plays no part. int.Parse
                    // throws if the value is outside the Int32 range.
                    int offsetY = int.Parse(pictures[i].ShapeProperties.Transform2D.Offset.Y.ToString());
                    offsets.Add(offsetY);
                }
            }
            if (offsets.Any())
            {
                // After sorting, the labels form a run of 0s followed by 1s, so the result records
                // only how many pictures sit at or above the mean.
                offsets.Sort();
                int average = 0;
                foreach (int offset in offsets)
                    average += offset;
                // The mean uses integer division and truncates. For example, offsets 1000000,
                // 1000000 and 4000000 give a mean of 2000000 and labels 0, 0, 1, while 1000000,
                // 4000000 and 4000000 give a mean of 3000000 and labels 0, 1, 1.
                average /= offsets.Count;
                for (int i = 0; i < offsets.Count; i++)
                {
                    // A picture exactly at the mean counts as upper. A single picture, or pictures
                    // that all share one offset, are all labelled 0.
                    if (offsets[i] <= average)
                        result.Add(i.ToString(), "0");
                    else
                        result.Add(i.ToString(), "1");
                }
            }
            return result;
        }

        /// <summary>
        /// Records each picture's exact width and height in EMU as integers, under i_cx and i_cy,
        /// in shape tree order. There is no tolerance, so a picture that is one unit off changes
        /// the result.
        /// </summary>
        private static JObject GetAllShapePictureSize(ref PresentationDocument doc, int slideIndex)
        {
            JObject result = new JObject();
            SlidePart slidePart = Common.GetSlidePart(ref doc, slideIndex);
            if (slidePart != null)
            {
                List<P.Picture> pictures = slidePart.Slide.CommonSlideData.ShapeTree.Elements<P.Picture>().ToList();
                for (int i = 0; i < pictures.Count; i++)
                {
                    P.Picture picture = pictures[i];
                    // int.Parse of the Int64 extents throws if a value is outside the Int32 range.
                    // ShapeProperties and Transform2D must also exist.
                    int cx = int.Parse(picture.ShapeProperties.Transform2D.Extents.Cx.ToString());
                    int cy = int.Parse(picture.ShapeProperties.Transform2D.Extents.Cy.ToString());
                    // The values are added as numbers rather than strings, unlike the style and
                    // preset extractors, which store strings.
                    result.Add(i + "_cx", cx);
                    result.Add(i + "_cy", cy);
                }
            }
            return result;
        }

        /// <summary>
        /// For each picture that has an outer shadow in its first effect list, records the shadow's
        /// blur radius and alignment as strings under an index prefix. Other shadow settings and
        /// other effects are not read.
        /// </summary>
        private static JObject GetAllShapePictureStyle(ref PresentationDocument doc, int slideIndex)
        {
            JObject result = new JObject();
            SlidePart slidePart = Common.GetSlidePart(ref doc, slideIndex);
            if (slidePart != null)
            {
                List<P.Picture> pictures = slidePart.Slide.CommonSlideData.ShapeTree.Elements<P.Picture>().ToList();
                for (int i = 0; i < pictures.Count; i++)
                {
                    // Only the first EffectList child is inspected. Pictures without one give
                    // effects null and are skipped by the next check.
                    B.EffectList effects = pictures[i].ShapeProperties.Elements<B.EffectList>().FirstOrDefault();
                    // Pictures without an outer shadow add no keys, so one picture without a
                    // shadow leaves a gap in the indices.
                    if (effects?.OuterShadow == null)
                        continue;
                    // Each attribute is added only when present. A shadow with alignment but no
                    // blur radius therefore yields just the _algn key for that picture.
                    if (effects.OuterShadow.BlurRadius != null)
                        result.Add(i + "_outerShdw_blurRad", effects.OuterShadow.BlurRadius.ToString());
                    if (effects.OuterShadow.Alignment != null)
                        result.Add(i + "_outerShdw_algn", effects.OuterShadow.Alignment.ToString());
                }
            }
            return result;
        }
    }
}
