/*
 * Grades a user's PowerPoint file against a reference answer file. It runs a fixed list of scoring
 * points and gathers their results into one JSON object. Check opens the user document and then
 * the answer document through Common.OpenDoc, and grades only when both have opened. Each point
 * builds a ScorePoint from a CheckPrs comparison of the two documents, sets its description,
 * maximum score, wrong-info template and marking mode, then adds its result, user score and
 * feedback lines to the shared fields. Where CheckPrs cannot read a feature directly, a point
 * passes one of the private static extractors, which flatten that feature of a
 * PresentationDocument into a JObject using GetPrs and Common helpers. Every point runs in its own
 * try/catch, so one failure adds a message and the rest still run; after both documents close, the
 * fields become the returned object with Score and Count.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using D = DocumentFormat.OpenXml.Drawing.Diagrams;
using P = DocumentFormat.OpenXml.Presentation;

namespace Ppt.Questions
{
    /// <summary>
    /// Keeps all grading state in instance fields that Check fills and never resets, so an instance
    /// serves a single Check call. A second call would append to the same arrays, and JObject.Add
    /// would throw because the "Score" key already exists.
    /// </summary>
    class question_139732
    {
        /// <summary>
        /// The object Check returns. It gets "data", "OpenDocErrors" and "WrongInfo" only when
        /// those collections have content, and gets "Score" and "Count" every time Check reaches
        /// its end.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point that reached result.Add without throwing. Its Count becomes
        /// the "Count" field, so a point whose CheckPrs call or ScorePoint setup threw is not
        /// counted.
        /// </summary>
        JArray result = new JArray();
        JObject wInfoTemplet = new JObject();
        /// <summary>
        /// Messages yielded by Common.OpenDoc for either document. They are kept apart from grading
        /// feedback so a caller can tell a file that could not be opened from a wrong answer.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Flat list of feedback strings from every scoring point, plus one message for each point
        /// that threw, in the order the points run.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points. A point that throws before its += line adds
        /// nothing, so an exception in CheckPrs or ScorePoint costs that point's marks.
        /// </summary>
        private double totalScore = 0.0;
        /// <summary>
        /// Expected file name passed to Common.OpenDoc together with the user's path. The answer
        /// document is opened under the same name from its own path.
        /// </summary>
        private const string user_file = "PPT.pptx";
        private const string answer_file = "PPT.pptx";
        /// <summary>
        /// Filled through the ref argument of Common.OpenDoc and left null when opening fails,
        /// which is the condition Check tests before grading.
        /// </summary>
        private PresentationDocument user_doc = null;
        /// <summary>
        /// Opened only after user_doc is non-null. It is closed inside that same branch, before
        /// user_doc is closed.
        /// </summary>
        private PresentationDocument answer_doc = null;

        public question_139732()
        {
            
        }

        /// <summary>
        /// Returns a fixed status string and touches neither the documents nor any field, so it can
        /// be called before or after Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the whole grading pass and returns the assembled JSON. Each scoring block has the
        /// same shape: build a ScorePoint from a CheckPrs call that receives user_doc and
        /// answer_doc by ref, call its setters, then read getResult, getUserScore and getWrongInfo
        /// in that order. To add a point, copy a whole block, including its try/catch, so that a
        /// failure stays local to that point.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region 加载word
            //用户作答文档
            foreach (var err in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Open errors are collected, not thrown. A missing or unreadable user file
                // therefore still produces a result object holding OpenDocErrors, a Score of 0 and
                // a Count of 0.
                openDocErrors.Add(err);
            }
            // The answer file is opened only when the user file opened; otherwise grading is
            // skipped and control falls through to building the result.
            if (user_doc != null)
            {
                //标准答案
                foreach (var err in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(err);
                }

                // Without an answer document nothing is graded, but user_doc is still closed below
                // before the result object is built.
                if (answer_doc != null)
                {
                    #region 任务一
                    try
                    {
                        // Point 1.1 passes Prs_GetProperties as the extractor. That extractor only
                        // reports whether a document is non-null, and this branch is entered only
                        // when both documents are, so the point turns on the file being opened
                        // under the expected name.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT素材.pptx”应另存为“PPT.pptx”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前未存在“PPT.pptx”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception message is appended so the caller sees which point failed
                        // and why. If the CheckPrs call or the ScorePoint constructor threw,
                        // nothing from this point reaches result or totalScore.
                        wrongInfo.Add("评分点1.1异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 任务二
                    try
                    {
                        // The theme check gets an empty string as its selector and the Equal mode.
                        // The theme name in the description is never passed to the comparison; it
                        // is only set as text on the ScorePoint.
                        ScorePoint scorePoint = new ScorePoint("2.1.1", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，应为文稿应用主题“龙腾”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前主题为“{userValue}”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.1异常" + e.Message);
                    }
                    try
                    {
                        // Points 2.2.1 to 2.2.3 find the master picture by the same theme name and
                        // the same four numbers, and Prs_GetProperties2 (point 2.2.4) repeats them
                        // in its GetPrs call. Changing these values in one place but not the
                        // others makes the points inspect different pictures.
                        ScorePoint scorePoint = new ScorePoint("2.2.1", CheckPrs.CheckPicturePropertiesInSlideMaster(ref user_doc, ref answer_doc, new List<string> { "龙腾" },
                            6000000, -360000, 9504000, 7218000, new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，幻灯片右上角的龙形图片应替换为“Logo.jpg”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前母版中的logo图片未替换为“Logo.jpg”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.1异常" + e.Message);
                    }
                    try
                    {
                        // Listing image_hash next to the flip flag means a picture that was
                        // flipped but never replaced still differs from the answer, so 2.2.2 also
                        // depends on the replacement that 2.2.1 checks.
                        ScorePoint scorePoint = new ScorePoint("2.2.2", CheckPrs.CheckPicturePropertiesInSlideMaster(ref user_doc, ref answer_doc, new List<string> { "龙腾" },
                            6000000, -360000, 9504000, 7218000, new List<string> { "image_hash", "pic_spPr_xfrm_flipH" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，幻灯片右上角的图片“Logo.jpg”应设置为水平翻转");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前母版中的Logo图片未设置水平翻转");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.2异常" + e.Message);
                    }
                    try
                    {
                        // Only the alpha value of the colour-change target is compared, so
                        // transparency is scored separately from whether the picture was replaced.
                        ScorePoint scorePoint = new ScorePoint("2.2.3", CheckPrs.CheckPicturePropertiesInSlideMaster(ref user_doc, ref answer_doc, new List<string> { "龙腾" },
                            6000000, -360000, 9504000, 7218000, new List<string> { "pic_blipFill_blip_clrChange_clrTo_srgbClr_alpha_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，幻灯片右上角的图片“Logo.jpg”应设置底色透明");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前母版中的Logo图片的底色未设置透明");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.3异常" + e.Message);
                    }
                    try
                    {
                        // Alignment cannot be compared as raw offsets, because the correct offset
                        // depends on the slide size and the picture size. Prs_GetProperties2
                        // therefore reduces position and extent to two boolean flags first.
                        ScorePoint scorePoint = new ScorePoint("2.2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties2, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，幻灯片右上角的图片“Logo.jpg”应对齐至幻灯片的底部及右侧");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前母版中的Logo图片未对齐幻灯片的底部或右侧");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.4异常" + e.Message);
                    }
                    try
                    {
                        // Points 2.3.1 and 2.3.2 read the same level-1 run defaults of the master
                        // title style: one reads the East Asian typeface, the other the sRGB fill
                        // value. Each can pass or fail on its own.
                        ScorePoint scorePoint = new ScorePoint("2.3.1", CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, new List<string> { "龙腾" },
                            new List<string> { "titleStyle_lvl1pPr_defRPr_ea_typeface" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，幻灯片中标题的字体应设置为“华文中宋”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前母版标题字体为“{userValue}”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.1异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.3.2", CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, new List<string> { "龙腾" },
                            new List<string> { "titleStyle_lvl1pPr_defRPr_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，幻灯片中标题的字体颜色应设置为“黄色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前母版标题颜色未设置为“黄色”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.2异常" + e.Message);
                    }
                    try
                    {
                        // All five body-style levels are listed, so a typeface applied to only
                        // some levels leaves the other levels different from the answer.
                        ScorePoint scorePoint = new ScorePoint("2.3.3", CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, new List<string> { "龙腾" },
                            new List<string> { "bodyStyle_lvl1pPr_defRPr_ea_typeface", "bodyStyle_lvl2pPr_defRPr_ea_typeface", "bodyStyle_lvl3pPr_defRPr_ea_typeface", "bodyStyle_lvl4pPr_defRPr_ea_typeface", "bodyStyle_lvl5pPr_defRPr_ea_typeface" }, 
                            CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，幻灯片中除标题外的文本的字体应设置为“楷体”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前母版中的正文字体为“{userValue}”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.3异常" + e.Message);
                    }
                    try
                    {
                        // The same five body-style levels are compared, this time for the
                        // paragraph alignment attribute; levels above the fifth are not in the key
                        // list.
                        ScorePoint scorePoint = new ScorePoint("2.3.4", CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, new List<string> { "龙腾" }, 
                            new List<string> { "bodyStyle_lvl1pPr_algn", "bodyStyle_lvl2pPr_algn", "bodyStyle_lvl3pPr_algn", "bodyStyle_lvl4pPr_algn", "bodyStyle_lvl5pPr_algn" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，幻灯片中除标题外的文本的对齐方式应设置为两端对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前母版中的正文内容的对齐方式未设置为“两端对齐”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.4异常" + e.Message);
                    }
                    try
                    {
                        // Slide number placement is judged by Prs_GetProperties3, which reduces
                        // the master's slide-number placeholder to a centring flag and its level-1
                        // list alignment.
                        ScorePoint scorePoint = new ScorePoint("2.4.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties3, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，除标题幻灯片外的幻灯片底部中间位置应显示幻灯片编号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前母版中的幻灯片编号未设置底部居中");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.1异常" + e.Message);
                    }
                    try
                    {
                        // Only the hash of the master's background image is compared; other
                        // background fill settings are not in the key list.
                        ScorePoint scorePoint = new ScorePoint("2.5.1", CheckPrs.CheckBackgroundPropertiesInSlideMaster(ref user_doc, ref answer_doc, new List<string> { "龙腾" },
                            new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，所有幻灯片背景应设置为图片“Background.png”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前母版的背景图片未设置为“Background.png”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5.1异常" + e.Message);
                    }
                    #endregion

                    #region 任务三
                    try
                    {
                        // The layout check receives only slide 1, a flag and the mode. The layout
                        // name in the description is not passed to the comparison.
                        ScorePoint scorePoint = new ScorePoint("3.1.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc,
                            new List<int> { 1 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第1张幻灯片的版式应设置为“标题幻灯片”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.1异常" + e.Message);
                    }
                    try
                    {
                        // Title bold is read from slide 1's ctrTitle placeholder, found by
                        // placeholder type plus the name hint list. Passing null leaves the key
                        // list to CheckBold.
                        ScorePoint scorePoint = new ScorePoint("3.1.2", CheckPrs.CheckBold(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题" }, 1,
                            null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第1张幻灯片的标题文本应取消加粗");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前标题未取消加粗效果");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.2异常" + e.Message);
                    }
                    try
                    {
                        // Subtitle colour is read from slide 1's subTitle placeholder, matched by
                        // type and the "文本" name hint, and compared with the same placeholder in
                        // the answer file.
                        ScorePoint scorePoint = new ScorePoint("3.1.3", CheckPrs.CheckColor(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "文本" }, 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第1张幻灯片副标题字体颜色应设置为“浅蓝”色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前副标题的颜色未设置为“浅蓝”色");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.3异常" + e.Message);
                    }
                    try
                    {
                        // Hiding background graphics is read from the showMasterSp attribute of
                        // the title-slide layout through Prs_GetProperties5, not from slide 1's
                        // own XML.
                        ScorePoint scorePoint = new ScorePoint("3.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties5, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，应隐藏标题幻灯片中的背景图片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“标题幻灯片”版式中的背景图片未隐藏");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.1异常" + e.Message);
                    }
                    try
                    {
                        // The picture is searched inside the "标题幻灯片" layout of the theme rather
                        // than on slide 1. Points 3.3.1 to 3.4.2 all pass the same four numbers,
                        // so they inspect the same picture.
                        ScorePoint scorePoint = new ScorePoint("3.3.1", CheckPrs.CheckPicturePropertiesInSlideLayout(ref user_doc, ref answer_doc, new List<string> { "龙腾" },
                            "标题幻灯片", 1800000, 360000, 9180000, 4800000, new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第1张幻灯片中的图片应替换为图片“颐和园.jpg”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“标题幻灯片”版式中的图片未替换为“颐和园.jpg”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.1异常" + e.Message);
                    }
                    try
                    {
                        // The preset geometry and the soft-edge radius are compared together, so
                        // the right shape with a different radius gives a mismatch, and so does
                        // the reverse.
                        ScorePoint scorePoint = new ScorePoint("3.3.2", CheckPrs.CheckPicturePropertiesInSlideLayout(ref user_doc, ref answer_doc, new List<string> { "龙腾" },
                            "标题幻灯片", 1800000, 360000, 9180000, 4800000, new List<string> { "pic_spPr_prstGeom_prst", "pic_spPr_effectLst_softEdge_rad" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第1张幻灯片中的图片“颐和园.jpg”应用边缘柔化25磅的“柔化边缘椭圆”样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前图片未设置“柔化边缘椭圆”样式，或者柔化边缘的大小未设置为“25磅”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.2异常" + e.Message);
                    }
                    try
                    {
                        // Animation keys carry the "1_" prefix, matching the single index in the
                        // list passed before them. They cover the time-animated values of three
                        // anim elements, the attribute name of the third, and the animEffect
                        // transition and filter.
                        ScorePoint scorePoint = new ScorePoint("3.4.1", CheckPrs.CheckPictureAnimationsInFormat(ref user_doc, ref answer_doc, null, "标题幻灯片", 1800000, 360000, 9180000, 4800000,
                            1, 1, new List<int> { 1 }, new List<string> { "1_anim0_tavLst_tav0_val_fltVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav0_val_fltVal_val", "1_anim1_tavLst_tav1_val_strVal_val", "1_anim2_cBhvr_attrNameLst_attrName", "1_anim2_tavLst_tav0_val_fltVal_val", "1_anim2_tavLst_tav1_val_fltVal_val", "1_animEffect_transition", "1_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第1张幻灯片中的图片“颐和园.jpg”应设置以“翻转式由远及近”进入的动画效果");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前图片“颐和园.jpg”未设置“翻转式由远及近”进入动画");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4.1异常" + e.Message);
                    }
                    try
                    {
                        // Only the first animation's node type is compared here, apart from the
                        // effect keys of 3.4.1, so the start mode is scored even when the effect
                        // itself differs.
                        ScorePoint scorePoint = new ScorePoint("3.4.2", CheckPrs.CheckPictureAnimationsInFormat(ref user_doc, ref answer_doc, null, "标题幻灯片", 1800000, 360000, 9180000, 4800000, 
                            1, 1, new List<int> { 1 }, new List<string> { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第1张幻灯片中的图片“颐和园.jpg”的动画开始方式应为单击时");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前图片“颐和园.jpg”的动画开始未设置为“单击时”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4.2异常" + e.Message);
                    }
                    try
                    {
                        // Title and subtitle animations can be stored in the title-slide layout or
                        // on slide 1 itself. Prs_GetProperties6 looks in the layout first and
                        // falls back to the slide, so both placements yield the same keys.
                        ScorePoint scorePoint = new ScorePoint("3.4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties6, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第1张幻灯片的标题和副标题应设置“浮入”的动画效果");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前标题或副标题未设置“浮入”动画");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4.3异常" + e.Message);
                    }
                    try
                    {
                        // Timing is compared through Prs_GetProperties7, which reduces the two
                        // shapes' start delays and a node type to a few keys. This point carries
                        // 0.8, more than the other animation points.
                        ScorePoint scorePoint = new ScorePoint("3.4.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties7, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第1张幻灯片的标题和副标题动画应同时开始，且在图片进入后2秒进入");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setWrongInfoTemplet("当前标题和副标题的动画未同时开始，或者延迟时间未设置为“2秒”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4.4异常" + e.Message);
                    }
                    #endregion

                    #region 任务四
                    try
                    {
                        // Points 4.1 to 4.3 all target slide 2's placeholder found by the hints
                        // "文本" and "内容", with empty name and type, and differ only in the keys
                        // they compare.
                        ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "",
                            new List<string> { "文本", "内容" }, 1, new List<string> { "2_sp_txBody_bodyPr_numCol" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第2张幻灯片中的文本内容应分为三栏");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前文本内容未分为三栏");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "", new List<string> { "文本", "内容" }, 1,
                            new List<string> { "2_sp_txBody_bodyPr_anchor" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第2张幻灯片中的文本内容应在文本框的垂直方向上中部对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前文本内容在垂直方向上未设置“中部对齐”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常" + e.Message);
                    }
                    try
                    {
                        // The keys p0, p5, p14 and p22 pick paragraphs by position. If slide 2
                        // gains or loses paragraphs before one of them, these indices point at
                        // different paragraphs in both files.
                        ScorePoint scorePoint = new ScorePoint("4.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "", new List<string> { "文本", "内容" }, 1,
                            new List<string> { "2_sp_txBody_p0_pPr_buNone", "2_sp_txBody_p5_pPr_buNone", "2_sp_txBody_p14_pPr_buNone", "2_sp_txBody_p22_pPr_buNone" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第2张幻灯片中第一级文本数字序号前应不存在项目符号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前一级文本的项目符号未取消");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常" + e.Message);
                    }
                    try
                    {
                        // Points 4.4 to 4.8 share GetHyperlinkProperties and differ only in the
                        // heading text they search for. The target slide named in each description
                        // is not passed to the check.
                        ScorePoint scorePoint = new ScorePoint("4.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties8, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第2张幻灯片的文本内容“1 建制沿革”应添加超链接，链接到第3张幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前文本“1 建制沿革”的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties9, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第2张幻灯片的文本内容“2 颐和景观”应添加超链接，链接到第7张幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前文本“2 颐和景观”的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties10, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第2张幻灯片的文本内容“3 园藏精品”应添加超链接，链接到第22张幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前文本“3 园藏精品”的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties11, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第2张幻灯片的文本内容“4 公园管理”应添加超链接，链接到第23张幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前文本“4 公园管理”的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties12, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第2张幻灯片的文本内容“5 旅游信息”应添加超链接，链接到第25张幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前文本“5 旅游信息”的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.8异常" + e.Message);
                    }
                    #endregion

                    #region 任务五
                    try
                    {
                        // The split is checked by comparing the title and body placeholders of
                        // slides 3 to 6 with the answer. Body keys get a _body suffix so they do
                        // not collide with title keys in the same object.
                        ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties13, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第3张幻灯片应自每个第一级文本处拆分为4张幻灯片，标题均为“建制沿革”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6);
                        scorePoint.setWrongInfoTemplet("当前第3张幻灯片未正确拆分");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常" + e.Message);
                    }
                    #endregion

                    #region 任务六
                    try
                    {
                        // Prs_GetProperties14 merges the layout part and the data of the SmartArt
                        // on slide 6 into one object, so the layout and the converted text are
                        // judged in one point.
                        ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties14, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第6张幻灯片中的文本内容应转换为“线型列表”布局的SmartArt图形");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setWrongInfoTemplet("当前文本内容未转换成布局为“线型列表”的SmartArt");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常" + e.Message);
                    }
                    try
                    {
                        // Unlike most points, this one passes a fixed colour identifier with
                        // CheckMode.NotEqual instead of Equal. Point 7.2 passes the same
                        // identifier for slide 7, and 6.3 does the same with a style identifier.
                        ScorePoint scorePoint = new ScorePoint("6.2", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, "accent111200", CheckPrs.CheckMode.NotEqual));
                        scorePoint.setDescription("“PPT.pptx”中，应适当更改第6张幻灯片中SmartArt图形的颜色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前SmartArt的颜色未更改");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常" + e.Message);
                    }
                    try
                    {
                        // Same rectangle and mode as 6.2, but on the SmartArt style; 7.3 passes
                        // Contain with "3D" instead of a full identifier.
                        ScorePoint scorePoint = new ScorePoint("6.3", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, "simple10100", CheckPrs.CheckMode.NotEqual));
                        scorePoint.setDescription("“PPT.pptx”中，应适当更改第6张幻灯片中SmartArt图形的样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前SmartArt的样式未更改");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常" + e.Message);
                    }
                    try
                    {
                        // Font size and colour are accepted per text point: Prs_GetProperties15
                        // records a point only when its first run properties set both a size and a
                        // solid fill.
                        ScorePoint scorePoint = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties15, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，应适当更改第6张幻灯片中SmartArt图形中字体的大小和颜色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前SmartArt中的文本字号或颜色未调整");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常" + e.Message);
                    }
                    try
                    {
                        // Points 6.5 to 6.7 read the same SmartArt animation on slide 6, found by
                        // the "图示" hint. They differ only in keys: effect string values with
                        // transition and filter, the build setting, and the first tav string
                        // values.
                        ScorePoint scorePoint = new ScorePoint("6.5", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 6, "", new List<string> { "图示" }, 1, 1,
                            new List<int> { 1 }, new List<string> { "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val", "1_animEffect_transition", "1_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第6张幻灯片中SmartArt图形应设置“飞入”进入的动画效果");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前SmartArt未设置“飞入”动画");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.6", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 6, "", new List<string> { "图示" }, 1, 1,
                            new List<int> { 1 }, new List<string> { "1_bldGraphic_bldSub_bldDgm_bld" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第6张幻灯片中SmartArt图形的动画效果应设置为“逐个按分支”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前SmartArt的动画未设置“逐个按分支”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.6异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.7", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 6, "", new List<string> { "图示" }, 1, 1,
                            new List<int> { 1 }, new List<string> { "1_anim0_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第6张幻灯片中SmartArt图形的动画效果方向应设置为自左下方");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前SmartArt的动画方向未设置为“自左下方”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.7异常" + e.Message);
                    }
                    try
                    {
                        // Removal of the background-line animation is judged by
                        // Prs_GetProperties16, whose cTn flag turns false when an animation target
                        // is a diagram point without text.
                        ScorePoint scorePoint = new ScorePoint("6.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties16, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第6张幻灯片中SmartArt图形背景线条的动画效果应删除");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前SmartArt背景线条的动画未删除");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.8异常" + e.Message);
                    }
                    #endregion

                    #region 任务七
                    try
                    {
                        // The slide 7 counterpart of 6.1: Prs_GetProperties17 merges that slide's
                        // SmartArt layout part and data before comparison.
                        ScorePoint scorePoint = new ScorePoint("7.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties17, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第7张幻灯片中的文本内容应转换为“梯形列表”布局的SmartArt图形");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setWrongInfoTemplet("当前文本内容未转换成布局为“梯形列表”的SmartArt");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.2", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 7, -360000, -360000, 12552000, 7218000, 1, "accent111200", CheckPrs.CheckMode.NotEqual));
                        scorePoint.setDescription("“PPT.pptx”中，应适当更改第7张幻灯片中SmartArt图形的颜色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前SmartArt的颜色未更改");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分7.2异常" + e.Message);
                    }
                    try
                    {
                        // CheckMode.Contain is passed with the text "3D" rather than a full style
                        // identifier, unlike 6.3, which uses NotEqual with an exact one.
                        ScorePoint scorePoint = new ScorePoint("7.3", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 7, -360000, -360000, 12552000, 7218000, 1, "3D", CheckPrs.CheckMode.Contain));
                        scorePoint.setDescription("“PPT.pptx”中，应为第7张幻灯片中的SmartArt图形应用一个三维样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前SmartArt未设置一种三维样式");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常" + e.Message);
                    }
                    try
                    {
                        // Prs_GetProperties18 keys each text point by the text of the runs that
                        // have both the required East Asian typeface and the tx1 scheme fill. A
                        // partly changed point therefore gives a shorter key than the answer's.
                        ScorePoint scorePoint = new ScorePoint("7.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties18, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第7张幻灯片中SmartArt图形中所有文本字体更改为“幼圆”、黑色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前SmartArt中的文本字体未设置为“幼圆”，或者颜色未设置为“黑色”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常" + e.Message);
                    }
                    #endregion

                    #region 任务八
                    try
                    {
                        // Slide 8 layout check, built like 3.1.1; no layout name is passed, only
                        // the slide number, the flag and the mode.
                        ScorePoint scorePoint = new ScorePoint("8.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc,
                            new List<int> { 8 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第8张幻灯片的版式应设置为“两栏内容”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常" + e.Message);
                    }
                    try
                    {
                        // The picture on slide 8 is located by four numbers, and 8.3 reuses the
                        // same numbers, so both points inspect the same picture.
                        ScorePoint scorePoint = new ScorePoint("8.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 8, 3600000, 0, 12192000, 6858000, new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第8张幻灯片的右侧栏中应插入图片“宿云檐城关.jpg”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前右侧栏未插入图片“宿云檐城关.jpg”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常" + e.Message);
                    }
                    try
                    {
                        // Only the artistic texturizer entry, read from the blip extension list of
                        // that same picture, is compared.
                        ScorePoint scorePoint = new ScorePoint("8.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 8, 3600000, 0, 12192000, 6858000, 
                            new List<string> { "pic_blipFill_blip_extLst_ext0_imgProps_imgLayer_imgEffect_artisticTexturizer" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，应为第8张幻灯片中的图片应用“纹理化”艺术效果");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前图片未设置“纹理化”效果");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常" + e.Message);
                    }
                    #endregion

                    #region 任务九
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("9.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc,
                            new List<int> { 12 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第12张幻灯片的版式应设置为“标题和竖排文字”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前版式未设置为“{userValue}”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常" + e.Message);
                    }
                    try
                    {
                        // Unlike the other shape lookups, this one names the shape "十七孔桥" with
                        // type body and no hint list. Two paragraph alignments plus the body
                        // anchor cover both directions of centring, and a third paragraph would
                        // not be checked.
                        ScorePoint scorePoint = new ScorePoint("9.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 12 }, "十七孔桥", "body", null, 1,
                            new List<string> { "12_sp_txBody_p0_pPr_algn", "12_sp_txBody_p1_pPr_algn", "12_sp_txBody_bodyPr_anchor" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第12张幻灯片中的文本应在文本框中水平垂直均居中显示");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前文本对齐方式未设置水平垂直均居中");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常" + e.Message);
                    }
                    try
                    {
                        // The background transparency amount and the background image hash of
                        // slide 12 are compared in one point, so the image and the transparency
                        // must both match.
                        ScorePoint scorePoint = new ScorePoint("9.3", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 12 },
                            new List<string> { "12_bg_bgPr_blipFill_blip_alphaModFix_amt", "12_image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，应将图片“十七孔桥.jpg”设置为第12张幻灯片的背景，且透明度为75%");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前幻灯片的背景未设置为“十七孔桥.jpg”，或者透明度未设置为75%");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.3异常" + e.Message);
                    }
                    #endregion

                    #region 任务十
                    try
                    {
                        // Points 10.1 to 10.3 read the photo groups on slides 14 and 15 through
                        // Prs_GetProperties19 to 21, keyed either by caption text or by running
                        // order.
                        ScorePoint scorePoint = new ScorePoint("10.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties19, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第14、15张幻灯片中应各包含四张图片，且每张图片的下方显示与图片文件名相同的说明文字");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前第14、15张幻灯片中的相册图片未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.1异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("10.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties20, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第14、15张幻灯片中的图片的相框形状应设置为“柔化边缘矩形”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前第14、15张幻灯片中的相册图片的相框形状未设置为“柔化边缘矩形”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.2异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("10.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties21, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第14、15张幻灯片中的图片顺序应依次为西堤、景明楼、界湖桥、豳风桥、玉带桥、镜桥、练桥、柳桥");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前相册图片的顺序未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.3异常" + e.Message);
                    }
                    try
                    {
                        // Both slides go through one theme check, with the slide list passed
                        // directly and an empty theme selector; the template carries a {key}
                        // placeholder next to {userValue}-style text.
                        ScorePoint scorePoint = new ScorePoint("10.4", CheckPrs.CheckThemeOfSlide(ref user_doc, ref answer_doc, new List<int> { 14, 15 }, "", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第14、15张幻灯片的主题应设置为“龙腾”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前第{key}张幻灯片的主题未设置为“龙腾”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.4异常" + e.Message);
                    }
                    try
                    {
                        // The keys 14_sp and 15_sp select the title placeholder properties on each
                        // slide, matched by type title or by the hints "标题" and "Title".
                        ScorePoint scorePoint = new ScorePoint("10.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 14, 15 }, "", "title", new List<string> { "标题", "Title" }, 1,
                            new List<string> { "14_sp", "15_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第14、15张幻灯片的标题内容应为“西堤美景”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第{key}张幻灯片的标题为“{userValue}”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        // Every "_sp" in a wrong-info line is removed before it is shown; for
                        // example, a line containing "14_sp" comes out containing "14".
                        JArray tempArray = new JArray();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            string tempStr = info.Replace("_sp", "");
                            tempArray.Add(tempStr);
                            wrongInfo.Add(tempStr);
                        }
                        // The cleaned strings are stored back on the ScorePoint as well; wrongInfo
                        // already received them one by one in the loop above.
                        scorePoint.setWrongInfo(tempArray);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.5异常" + e.Message);
                    }
                    #endregion

                    #region 任务十一
                    try
                    {
                        // Slide 23's notes are compared, with the same slide number given for the
                        // user document and for the answer document.
                        ScorePoint scorePoint = new ScorePoint("11.1", CheckPrs.CheckNotes(ref user_doc, ref answer_doc, 23, 23, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第23张幻灯片中的备注内容应为“截至2005年……出版图书《颐和园建筑彩画艺术》。”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前第23张幻灯片的备注内容未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1异常" + e.Message);
                    }
                    try
                    {
                        // The table style is scored yes or no: Prs_GetProperties22 records only
                        // that a style id other than one fixed id is present.
                        ScorePoint scorePoint = new ScorePoint("11.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties22, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第23张幻灯片中的表格应套用一个表格格式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前表格未设置一种样式");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.2异常" + e.Message);
                    }
                    try
                    {
                        // Points 11.3 to 11.5 set a different marking mode from the rest. Each
                        // extractor records only the cells whose first run has the attribute
                        // examined, or differs from a fixed value.
                        ScorePoint scorePoint = new ScorePoint("11.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties23, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，应适当调整第23张幻灯片中表格中的字体");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前表格中的字体未全部修改");
                        scorePoint.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.3异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("11.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties24, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，应适当调整第23张幻灯片中表格中的字号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前表格中的文本字号未全部修改");
                        scorePoint.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.4异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("11.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties25, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，应调整第23张幻灯片中表格中的字体颜色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前表格中的文本颜色未全部修改");
                        scorePoint.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.5异常" + e.Message);
                    }
                    #endregion

                    #region 任务十二
                    try
                    {
                        // Slide 24's title and body placeholders are compared together through
                        // Prs_GetProperties26, with body keys carrying a _body suffix.
                        ScorePoint scorePoint = new ScorePoint("12.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties26, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，第24张幻灯片的标题内容应为“公园管理”，文本内容应为”公园出版、遗产保护......管理处机关“");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前第24张幻灯片的内容未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12.1异常" + e.Message);
                    }
                    try
                    {
                        // Deletion is checked by text search: Prs_GetProperties27 always returns
                        // key t, empty when no slide contains the title text, and that value is
                        // compared with the answer's.
                        ScorePoint scorePoint = new ScorePoint("12.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, Prs_GetProperties27, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT.pptx”中，应不存在标题内容为“颐和美图”的幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前未删除标题为“颐和美图”的幻灯片");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12.2异常" + e.Message);
                    }
                    #endregion
                    #region doc
                    // Closed once every point has run, inside the branch that opened it, so no
                    // later code may read answer_doc.
                    answer_doc.Close();
                    #endregion
                }
                // Closed whether or not the answer document opened, and before the result object
                // is built.
                user_doc.Close();
            }

            // "data" is added only when at least one point produced a result, so a file that
            // failed to open gives no data key.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // "Score" and "Count" are always added; "Count" is the number of entries in data, not
            // the number of points attempted.
            results.Add("Score", totalScore);
            results.Add("Count", result.Count);
            return results;
            #endregion
        }

        /// <summary>
        /// Returns {"doc": true} for a non-null document and an empty object otherwise; the
        /// document is only tested, never read.
        /// </summary>
        private static JObject Prs_GetProperties(ref PresentationDocument doc)
        {
            JObject properties = new JObject();
            if (doc != null)
            {
                properties.Add("doc", true);
            }
            return properties;
        }

        /// <summary>
        /// Turns the placement of the master logo into alignment flags. The picture is found in the
        /// 龙腾 master by the same four numbers as points 2.2.1 to 2.2.3, and right or bottom
        /// alignment holds when offset plus extent reaches the slide edge within 10 EMUs.
        /// </summary>
        private static JObject Prs_GetProperties2(ref PresentationDocument doc)
        {
            JObject properties = new JObject();
            // Cx and Cy are converted to text and parsed as int, so the presentation must define a
            // slide size for this method to return.
            SlideSize slideSize = doc.PresentationPart.Presentation.SlideSize;
            int slideWidth = int.Parse(slideSize.Cx.ToString());
            int slideHeight = int.Parse(slideSize.Cy.ToString());
            JObject picture = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string> { "龙腾" }, 6000000, -360000, 9504000, 7218000,
                new List<string> { "pic_spPr_xfrm_off_x", "pic_spPr_xfrm_off_y", "pic_spPr_xfrm_ext_cx", "pic_spPr_xfrm_ext_cy" });
            // When the picture is not found the object stays empty. The flags are only ever added
            // as true, so a misaligned side shows as a missing key, never as false.
            if (picture.HasValues)
            {
                int offX = int.Parse(picture["pic_spPr_xfrm_off_x"].ToString());
                int offY = int.Parse(picture["pic_spPr_xfrm_off_y"].ToString());
                int extCx = int.Parse(picture["pic_spPr_xfrm_ext_cx"].ToString());
                int extCy = int.Parse(picture["pic_spPr_xfrm_ext_cy"].ToString());
                // Example: with a slide width of 12192000 and a picture 1000000 wide at x
                // 11192000, the gap is 12192000 - 11192000 - 1000000 = 0 and h_algn is set. At x
                // 11000000 the gap of 192000 leaves it out.
                if (Math.Abs(slideWidth - offX - extCx) < 10)
                {
                    properties.Add("h_algn", true);
                }
                if (Math.Abs(slideHeight - offY - extCy) < 10)
                {
                    properties.Add("v_algn", true);
                }
            }
            return properties;
        }

        /// <summary>
        /// Reduces the slide-number placeholder of the 龙腾 master, found by type sldNum or the "编号"
        /// hint, to a horizontal-centring flag plus its level-1 list alignment.
        /// </summary>
        private static JObject Prs_GetProperties3(ref PresentationDocument doc)
        {
            JObject properties = new JObject();
            int slideWidth = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cx.ToString());
            JObject slideNumber = GetPrs.GetShapePropertiesInSlideMaster(ref doc, new List<string> { "龙腾" }, "", "sldNum", new List<string> { "编号" }, 1,
                new List<string> { "sp_spPr_xfrm_off_x", "sp_spPr_xfrm_ext_cx", "sp_txBody_lstStyle_lvl1pPr_algn" });
            if (slideNumber.HasValues)
            {
                int offX = int.Parse(slideNumber["sp_spPr_xfrm_off_x"].ToString());
                int extCx = int.Parse(slideNumber["sp_spPr_xfrm_ext_cx"].ToString());
                // Centring means the left and right margins are equal, and width - offX - offX -
                // extCx is the right gap minus the left gap. Example: width 12192000 with a box
                // 2743200 wide at offX 4724400 gives 12192000 - 9448800 - 2743200 = 0, so h_algn
                // is set.
                if (Math.Abs(slideWidth - offX - offX - extCx) < 10)
                {
                    properties.Add("h_algn", true);
                }
                // The alignment is copied as found, so the comparison sees the raw attribute
                // value. The key is left out when the placeholder has none.
                if (slideNumber["sp_txBody_lstStyle_lvl1pPr_algn"] != null)
                {
                    properties.Add("sp_txBody_lstStyle_lvl1pPr_algn", slideNumber["sp_txBody_lstStyle_lvl1pPr_algn"]);
                }
            }
            return properties;
        }

        /// <summary>
        /// Looks up the "标题幻灯片" layout under theme 龙腾 and reports its showMasterSp attribute as
        /// text. A missing layout or a missing attribute gives an empty object; the ?. operator
        /// covers the missing layout.
        /// </summary>
        private static JObject Prs_GetProperties5(ref PresentationDocument doc)
        {
            JObject properties = new JObject();
            SlideLayout layout = Common.GetSlideLayout(ref doc, new List<string> { "龙腾" }, "标题幻灯片");
            if (layout?.ShowMasterShapes != null)
            {
                properties.Add("showMasterSp", layout.ShowMasterShapes.ToString());
            }
            return properties;
        }

        /// <summary>
        /// Gathers the entrance-effect keys of the title and the subtitle on the title slide, which
        /// may be stored in the layout or on slide 1. Layout animations at indices 2 and 3 are read
        /// first; when par_cnt shows too few, slide 1 is read at the one remaining index. Wanted
        /// keys are matched by substring and stored under the prefixes title_ and subTitle_.
        /// </summary>
        private static JObject Prs_GetProperties6(ref PresentationDocument doc)
        {
            JObject properties = new JObject();
            JObject animations = new JObject();
            // These suffixes carry no index prefix, so matching with Contains finds
            // "1_anim0_tavLst_tav1_val_strVal_val" and "2_anim0_tavLst_tav1_val_strVal_val" alike.
            List<string> keys = new List<string> { "anim0_tavLst_tav1_val_strVal_val", "anim1_tavLst_tav1_val_strVal_val", "animEffect_transition", "animEffect_filter" };

            animations = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string> { "龙腾" }, "标题幻灯片", "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int> { 2, 3 }, true);
            int parCount = 0;
            if (animations["par_cnt"] != null)
            {
                // TryParse leaves parCount at 0 when the value is not numeric, which is treated
                // the same as finding no layout animations.
                int.TryParse(animations["par_cnt"].ToString(), out parCount);
            }
            // Example: with no layout animations parCount is 0 and slide 1 is searched at index 2;
            // with one, it is searched at index 1. With two or more, the layout result is kept.
            if (2 - parCount > 0)
            {
                animations = GetPrs.GetShapeAnimations(ref doc, 1, "", "ctrTitle", new List<string> { "标题", "Title" }, 1, 1, new List<int> { 2 - parCount }, true);
            }
            foreach (string key in keys)
            {
                foreach (KeyValuePair<string, JToken> item in animations)
                {
                    // The first matching key wins and break ends the inner scan, so when several
                    // indices share a suffix, only the earliest in the helper's key order is kept.
                    if (item.Key.Contains(key))
                    {
                        properties["title_" + key] = item.Value;
                        break;
                    }
                }
            }

            // The subtitle repeats the title steps with its own placeholder type and hint. It
            // counts against 3 where the title used 2, so with parCount 1 slide 1 is searched at
            // index 2.
            animations = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string> { "龙腾" }, "标题幻灯片", "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int> { 2, 3 }, true);
            parCount = 0;
            if (animations["par_cnt"] != null)
            {
                int.TryParse(animations["par_cnt"].ToString(), out parCount);
            }
            if (3 - parCount > 0)
            {
                animations = GetPrs.GetShapeAnimations(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int> { 3 - parCount }, true);
            }
            foreach (string key in keys)
            {
                foreach (KeyValuePair<string, JToken> item in animations)
                {
                    if (item.Key.Contains(key))
                    {
                        properties["subTitle_" + key] = item.Value;
                        break;
                    }
                }
            }
            return properties;
        }

        /// <summary>
        /// Reads the start delays of the title and the subtitle and a node type, again preferring
        /// the title-slide layout and falling back to slide 1 when par_cnt is short. In the layout,
        /// delay keys are tried at index 2 and then 3; on the slide, at 1 and then 2. A value found
        /// in the fallback overwrites the one found in the layout.
        /// </summary>
        private static JObject Prs_GetProperties7(ref PresentationDocument doc)
        {
            JObject properties = new JObject();
            JObject animations = new JObject();

            animations = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string> { "龙腾" }, "标题幻灯片", "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int> { 2, 3 }, true);
            // Index 2 is tried before index 3, so when both carry a delay, only the one at index 2
            // is kept.
            if (animations["2_stCondLst_cond_delay"] != null)
            {
                properties["title_stCondLst_cond_delay"] = animations["2_stCondLst_cond_delay"];
            }
            else if (animations["3_stCondLst_cond_delay"] != null)
            {
                properties["title_stCondLst_cond_delay"] = animations["3_stCondLst_cond_delay"];
            }
            if (animations["3_cTn_nodeType"] != null)
            {
                // cTn_nodeType is one key shared with the subtitle steps below, which assign it
                // through the indexer, so a value they find replaces the title's.
                properties["cTn_nodeType"] = animations["3_cTn_nodeType"].ToString();
            }
            int parCount = 0;
            if (animations["par_cnt"] != null)
            {
                int.TryParse(animations["par_cnt"].ToString(), out parCount);
            }
            // Unlike Prs_GetProperties6, this fallback always reads indices 1 and 2 of slide 1,
            // whatever value parCount had.
            if (2 - parCount > 0)
            {
                animations = GetPrs.GetShapeAnimations(ref doc, 1, "", "ctrTitle", new List<string> { "标题", "Title" }, 1, 1, new List<int> { 1, 2 }, true);
                if (animations["1_stCondLst_cond_delay"] != null)
                {
                    properties["title_stCondLst_cond_delay"] = animations["1_stCondLst_cond_delay"];
                }
                else if (animations["2_stCondLst_cond_delay"] != null)
                {
                    properties["title_stCondLst_cond_delay"] = animations["2_stCondLst_cond_delay"];
                }
                if (animations["2_cTn_nodeType"] != null)
                {
                    properties.Add("cTn_nodeType", animations["2_cTn_nodeType"].ToString());
                }
            }

            // The subtitle is handled like the title: layout indices 2 and 3 first, then slide 1
            // at indices 1 and 2 when fewer than three layout animations were counted.
            animations = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string> { "龙腾" }, "标题幻灯片", "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int> { 2, 3 }, true);
            if (animations["2_stCondLst_cond_delay"] != null)
            {
                properties["subTitle_stCondLst_cond_delay"] = animations["2_stCondLst_cond_delay"];
            }
            else if (animations["3_stCondLst_cond_delay"] != null)
            {
                properties["subTitle_stCondLst_cond_delay"] = animations["3_stCondLst_cond_delay"];
            }
            if (animations["3_cTn_nodeType"] != null)
            {
                properties["cTn_nodeType"] = animations["3_cTn_nodeType"];
            }
            parCount = 0;
            if (animations["par_cnt"] != null)
            {
                int.TryParse(animations["par_cnt"].ToString(), out parCount);
            }
            if (3 - parCount > 0)
            {
                animations = GetPrs.GetShapeAnimations(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int> { 1, 2 }, true);
                if (animations["1_stCondLst_cond_delay"] != null)
                {
                    properties["subTitle_stCondLst_cond_delay"] = animations["1_stCondLst_cond_delay"];
                }
                else if (animations["2_stCondLst_cond_delay"] != null)
                {
                    properties["subTitle_stCondLst_cond_delay"] = animations["2_stCondLst_cond_delay"];
                }
                if (animations["2_cTn_nodeType"] != null)
                {
                    properties["cTn_nodeType"] = animations["2_cTn_nodeType"];
                }
            }
            return properties;
        }

        /// <summary>
        /// Collects the hyperlink entries of slide 2's body placeholder whose key contains the
        /// given text, and stores each under that text alone, so the key is the same in both files
        /// whatever else the helper's key holds. With no match the object is empty; if two keys
        /// contain the text, JObject.Add throws, and the calling point's catch reports it.
        /// </summary>
        private static JObject GetHyperlinkProperties(ref PresentationDocument doc, string text)
        {
            JObject properties = new JObject();
            foreach (KeyValuePair<string, JToken> link in GetPrs.GetHyperlink(ref doc, 2, "", "body", new List<string> { "内容", "文本" }, 1, ""))
            {
                if (link.Key.Contains(text))
                {
                    properties.Add(text, link.Value);
                }
            }
            return properties;
        }

        /// <summary>
        /// Each of points 4.4 to 4.8 binds one heading text to GetHyperlinkProperties, so a further
        /// link check needs only another one-line wrapper like this.
        /// </summary>
        private static JObject Prs_GetProperties8(ref PresentationDocument doc)
        {
            return GetHyperlinkProperties(ref doc, "建制沿革");
        }

        private static JObject Prs_GetProperties9(ref PresentationDocument doc)
        {
            return GetHyperlinkProperties(ref doc, "颐和景观");
        }

        private static JObject Prs_GetProperties10(ref PresentationDocument doc)
        {
            return GetHyperlinkProperties(ref doc, "园藏精品");
        }

        private static JObject Prs_GetProperties11(ref PresentationDocument doc)
        {
            return GetHyperlinkProperties(ref doc, "公园管理");
        }

        private static JObject Prs_GetProperties12(ref PresentationDocument doc)
        {
            return GetHyperlinkProperties(ref doc, "旅游信息");
        }

        /// <summary>
        /// Builds one object for slides 3 to 6. Title placeholder properties keep their own keys,
        /// and body placeholder properties get _body appended, so a key k from the body call
        /// becomes k_body beside the title's k.
        /// </summary>
        private static JObject Prs_GetProperties13(ref PresentationDocument doc)
        {
            JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 3, 4, 5, 6 }, "", "title", new List<string> { "标题" }, 1,
                new List<string> { "3_sp", "4_sp", "5_sp", "6_sp" });
            foreach (KeyValuePair<string, JToken> item in GetPrs.GetShapeProperties(ref doc, new List<int> { 3, 4, 5, 6 }, "", "body", new List<string> { "内容", "文本" }, 1,
                new List<string> { "3_sp", "4_sp", "5_sp", "6_sp" }))
            {
                properties.Add(item.Key + "_body", item.Value);
            }
            return properties;
        }

        /// <summary>
        /// Merges the layout part and the data of the SmartArt on slide 6 into one object;
        /// JObject.Add throws if both helpers return the same key.
        /// </summary>
        private static JObject Prs_GetProperties14(ref PresentationDocument doc)
        {
            JObject properties = GetPrs.GetSmartArtLayoutPart(ref doc, 6, 0, 0, 9144000, 6858000, 1);
            foreach (KeyValuePair<string, JToken> item in GetPrs.GetSmartArtData(ref doc, 6, 0, 0, 9144000, 6858000, 1))
            {
                properties.Add(item.Key, item.Value);
            }
            return properties;
        }

        /// <summary>
        /// Marks each diagram point with text on slide 6 whose first run properties set both a font
        /// size and a solid fill. A point without both settings is absent from the object rather
        /// than false.
        /// </summary>
        private static JObject Prs_GetProperties15(ref PresentationDocument doc)
        {
            JObject properties = new JObject();
            DiagramDataPart dataPart = Common.GetSmartArtDataPart(ref doc, 6, 0, 0, 12192000, 9144000, 1);
            if (dataPart != null)
            {
                // Points whose InnerText is empty are skipped, so only points that carry text can
                // appear as keys.
                foreach (D.Point point in dataPart.DataModelRoot.PointList.Elements<D.Point>().Where(p => p.InnerText.Length > 0))
                {
                    // Only the first RunProperties of a point is examined, so formatting applied
                    // to later runs alone is not seen.
                    A.RunProperties runProperties = point.Descendants<A.RunProperties>().FirstOrDefault();
                    if (runProperties != null && runProperties.FontSize != null && runProperties.Elements<A.SolidFill>().Any())
                    {
                        // The trimmed text is the key, so two points with the same text share one
                        // entry.
                        properties[point.InnerText.Trim()] = true;
                    }
                }
            }
            return properties;
        }

        /// <summary>
        /// Starts with cTn = true and sets it to false when one of the first 20 animation targets
        /// on slide 6's SmartArt is a diagram point without text whose presentation name lacks
        /// "tx". par_cnt is copied through, so the number of animation steps is compared as well.
        /// </summary>
        private static JObject Prs_GetProperties16(ref PresentationDocument doc)
        {
            JObject properties = new JObject();
            properties.Add("cTn", true);
            JObject animations = new JObject();
            DiagramDataPart dataPart = Common.GetSmartArtDataPart(ref doc, 6, 0, 0, 12192000, 9144000, 1);
            if (dataPart != null)
            {
                IEnumerable<D.Point> points = dataPart.DataModelRoot.PointList.Elements<D.Point>();
                animations = GetPrs.GetSmartArtAnimations(ref doc, 6, "", new List<string> { "图示" }, 1, 1, null);
                if (animations["par_cnt"] != null)
                {
                    properties.Add("par_cnt", animations["par_cnt"]);
                }
                // Only keys 1 to 20 are scanned, so an animation target beyond the twentieth is
                // not inspected.
                for (int i = 1; i <= 20; i++)
                {
                    string key = i.ToString() + "_set_cBhvr_tgtEl_spTgt_graphicEl_dgm_id";
                    if (animations[key] != null)
                    {
                        string id = animations[key].ToString();
                        // Targets are matched to data points by ModelId; an id with no matching
                        // point is ignored.
                        D.Point point = points.Where(pt => pt.ModelId?.Value == id).FirstOrDefault();
                        if (point != null)
                        {
                            // Comparing with false makes a point without PropertySet or
                            // PresentationName count as not a shape point: the null-conditional
                            // chain yields null, and null == false is false.
                            bool isShapePoint = point.PropertySet?.PresentationName?.ToString().Contains("tx") == false;
                            if (isShapePoint && point.InnerText.Length == 0)
                            {
                                properties["cTn"] = false;
                                // One textless shape target is enough to set the flag, and break
                                // stops the scan.
                                break;
                            }
                        }
                    }
                }
            }
            return properties;
        }

        /// <summary>
        /// The slide 7 counterpart of Prs_GetProperties14, with the same rectangle and index,
        /// merging the layout part and the data.
        /// </summary>
        private static JObject Prs_GetProperties17(ref PresentationDocument doc)
        {
            JObject properties = GetPrs.GetSmartArtLayoutPart(ref doc, 7, 0, 0, 9144000, 6858000, 1);
            foreach (KeyValuePair<string, JToken> item in GetPrs.GetSmartArtData(ref doc, 7, 0, 0, 9144000, 6858000, 1))
            {
                properties.Add(item.Key, item.Value);
            }
            return properties;
        }

        /// <summary>
        /// For each diagram point with text on slide 7, joins the text of the first paragraph's
        /// runs whose East Asian typeface is 幼圆 and whose scheme fill is tx1, and records the
        /// joined text as a key. Example: runs "A" (幼圆, tx1) and "B" (another font) give the key
        /// "A", which differs from the answer's "AB".
        /// </summary>
        private static JObject Prs_GetProperties18(ref PresentationDocument doc)
        {
            JObject properties = new JObject();
            DiagramDataPart dataPart = Common.GetSmartArtDataPart(ref doc, 7, 0, 0, 12192000, 9144000, 1);
            if (dataPart != null)
            {
                foreach (D.Point point in dataPart.DataModelRoot.PointList.Elements<D.Point>().Where(p => p.InnerText.Length > 0))
                {
                    string text = "";
                    A.Paragraph paragraph = point.Descendants<A.Paragraph>().FirstOrDefault();
                    if (paragraph != null)
                    {
                        foreach (A.Run run in paragraph.Elements<A.Run>())
                        {
                            A.EastAsianFont font = run.Descendants<A.EastAsianFont>().FirstOrDefault();
                            A.SolidFill fill = run.Descendants<A.SolidFill>().FirstOrDefault();
                            // The null-conditional operators skip a run that lacks an
                            // EastAsianFont element or a SolidFill element.
                            if (font?.Typeface.ToString() == "幼圆" && fill?.SchemeColor?.Val.ToString() == "tx1")
                            {
                                text += run.InnerText;
                            }
                        }
                    }
                    // A point with no qualifying run adds nothing, so an unchanged point is simply
                    // missing from the object.
                    if (text.Length > 0)
                    {
                        properties.Add(text, true);
                    }
                }
            }
            return properties;
        }

        /// <summary>
        /// Returns the top-level groups of the slide's shape tree that have at least one Picture
        /// and one Shape as direct children; groups nested inside other groups are not visited.
        /// </summary>
        private static IEnumerable<GroupShape> GetCaptionedPictureGroups(Slide slide)
        {
            return slide.CommonSlideData.ShapeTree.Elements<GroupShape>()
                .Where(g => g.Elements<Picture>().Any() && g.Elements<Shape>().Any());
        }

        /// <summary>
        /// Maps each caption text on slides 14 and 15 to the hash of its group's image, so the
        /// comparison checks both which pictures exist and which caption sits with each.
        /// </summary>
        private static JObject Prs_GetProperties19(ref PresentationDocument doc)
        {
            JObject properties = new JObject();
            foreach (int slideIndex in new[] { 14, 15 })
            {
                Slide slide = Common.GetSlide(ref doc, slideIndex);
                if (slide != null)
                {
                    foreach (GroupShape group in GetCaptionedPictureGroups(slide))
                    {
                        // The first Shape child is taken as the caption and the first Picture
                        // child as the image.
                        Shape caption = group.Elements<Shape>().First();
                        string embedId = group.Elements<Picture>().First().BlipFill.Blip.Embed.ToString();
                        // The blip's embed id is resolved against the slide's own part, and the as
                        // cast yields null when the related part is not an ImagePart.
                        ImagePart imagePart = slide.SlidePart.GetPartById(embedId) as ImagePart;
                        // Assigning through the indexer means a repeated caption keeps only the
                        // last image found.
                        properties[caption.InnerText + "_image_hash"] = Common.GetImageHash(imagePart);
                    }
                }
            }
            return properties;
        }

        /// <summary>
        /// Records the soft-edge radius of each captioned picture on slides 14 and 15 under its
        /// caption text; pictures without that attribute are absent from the object.
        /// </summary>
        private static JObject Prs_GetProperties20(ref PresentationDocument doc)
        {
            JObject properties = new JObject();
            JObject attributes = new JObject();
            foreach (int slideIndex in new[] { 14, 15 })
            {
                Slide slide = Common.GetSlide(ref doc, slideIndex);
                if (slide != null)
                {
                    foreach (GroupShape group in GetCaptionedPictureGroups(slide))
                    {
                        Shape caption = group.Elements<Shape>().First();
                        Picture picture = group.Elements<Picture>().First();
                        // Fills the shared attributes object through ref. It is then read with the
                        // pic_ prefix, matching the picture's local name passed as the root.
                        Common.GetAllAttributes(picture, picture.LocalName, ref attributes);
                        if (attributes["pic_spPr_effectLst_softEdge_rad"] != null)
                        {
                            properties[caption.InnerText + "_pic_spPr_effectLst_softEdge_rad"] = attributes["pic_spPr_effectLst_softEdge_rad"];
                        }
                        // Cleared after every group so that one picture's radius can never be read
                        // for the next picture.
                        attributes.RemoveAll();
                    }
                }
            }
            return properties;
        }

        /// <summary>
        /// Lists the image hashes of picture groups on slides 14 and 15 in shape-tree order under a
        /// running index, so the order across both slides is what gets compared. Example: four
        /// groups on slide 14 give keys 0_ to 3_, and slide 15's groups continue at 4_.
        /// </summary>
        private static JObject Prs_GetProperties21(ref PresentationDocument doc)
        {
            JObject properties = new JObject();
            int index = 0;
            foreach (int slideIndex in new[] { 14, 15 })
            {
                Slide slide = Common.GetSlide(ref doc, slideIndex);
                if (slide != null)
                {
                    // Unlike GetCaptionedPictureGroups, any top-level group with a Picture counts
                    // here, captioned or not.
                    foreach (GroupShape group in slide.CommonSlideData.ShapeTree.Elements<GroupShape>().Where(g => g.Elements<Picture>().Any()))
                    {
                        string embedId = group.Elements<Picture>().First().BlipFill.Blip.Embed.ToString();
                        ImagePart imagePart = slide.SlidePart.GetPartById(embedId) as ImagePart;
                        properties[index.ToString() + "_image_hash"] = Common.GetImageHash(imagePart);
                        index++;
                    }
                }
            }
            return properties;
        }

        /// <summary>
        /// Reports true when slide 23's table has a style id other than one fixed id; a missing
        /// style id, or that same id, leaves the object empty.
        /// </summary>
        private static JObject Prs_GetProperties22(ref PresentationDocument doc)
        {
            JObject properties = new JObject();
            JObject table = GetPrs.GetTablePropertiesInSlide(ref doc, 23, "", 0, 0, 12192000, 6858000, 1, new List<string> { "tblPr_tableStyleId" });
            if (table["tblPr_tableStyleId"] != null && table["tblPr_tableStyleId"].ToString() != "{5940675A-B579-460E-94D1-54222C63F5DA}")
            {
                properties.Add("tblPr_tableStyleId", true);
            }
            return properties;
        }

        /// <summary>
        /// Scans slide 23's table cells in rows 2 to 8 and columns 1 to 4. For each cell whose
        /// first run has an East Asian typeface, it copies the value stored under that cell's
        /// first-paragraph key.
        /// </summary>
        private static JObject Prs_GetProperties23(ref PresentationDocument doc)
        {
            JObject properties = new JObject();
            JObject table = GetPrs.GetTablePropertiesInSlide(ref doc, 23, "", 0, 0, 12192000, 6858000, 1, null);
            for (int row = 2; row <= 8; row++)
            {
                for (int col = 1; col < 5; col++)
                {
                    // Example: row 2, column 3 gives "2_3tc_txBody_p0", and its typeface is looked
                    // up as "2_3tc_txBody_p0_r0_rPr_ea_typeface"; the key format has no separator
                    // before tc.
                    string cellKey = row.ToString() + "_" + col.ToString() + "tc_txBody_p0";
                    if (table[cellKey + "_r0_rPr_ea_typeface"] != null)
                    {
                        // The value copied is the one stored under the bare cell key, not the
                        // typeface value itself.
                        properties[cellKey] = table[cellKey];
                    }
                }
            }
            return properties;
        }

        /// <summary>
        /// Same cell scan as Prs_GetProperties23, but a cell is recorded only when its first run
        /// has a size that is not the string "900".
        /// </summary>
        private static JObject Prs_GetProperties24(ref PresentationDocument doc)
        {
            JObject properties = new JObject();
            JObject table = GetPrs.GetTablePropertiesInSlide(ref doc, 23, "", 0, 0, 12192000, 6858000, 1, null);
            for (int row = 2; row <= 8; row++)
            {
                for (int col = 1; col < 5; col++)
                {
                    string cellKey = row.ToString() + "_" + col.ToString() + "tc_txBody_p0";
                    // A cell without a size key is skipped just like one still at "900", so both
                    // count as unchanged.
                    if (table[cellKey + "_r0_rPr_sz"] != null && table[cellKey + "_r0_rPr_sz"].ToString() != "900")
                    {
                        properties[cellKey] = table[cellKey];
                    }
                }
            }
            return properties;
        }

        /// <summary>
        /// Same cell scan again, recording a cell only when its first run's solidFill value is
        /// present and is not "tx1".
        /// </summary>
        private static JObject Prs_GetProperties25(ref PresentationDocument doc)
        {
            JObject properties = new JObject();
            JObject table = GetPrs.GetTablePropertiesInSlide(ref doc, 23, "", 0, 0, 12192000, 6858000, 1, null);
            for (int row = 2; row <= 8; row++)
            {
                for (int col = 1; col < 5; col++)
                {
                    string cellKey = row.ToString() + "_" + col.ToString() + "tc_txBody_p0";
                    if (table[cellKey + "_r0_rPr_solidFill"] != null && table[cellKey + "_r0_rPr_solidFill"].ToString() != "tx1")
                    {
                        properties[cellKey] = table[cellKey];
                    }
                }
            }
            return properties;
        }

        /// <summary>
        /// The slide 24 counterpart of Prs_GetProperties13: title placeholder properties plus body
        /// placeholder properties with _body appended to their keys.
        /// </summary>
        private static JObject Prs_GetProperties26(ref PresentationDocument doc)
        {
            JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 24 }, "", "title", new List<string> { "标题" }, 1, new List<string> { "24_sp" });
            foreach (KeyValuePair<string, JToken> item in GetPrs.GetShapeProperties(ref doc, new List<int> { 24 }, "", "body", new List<string> { "内容", "文本" }, 1, new List<string> { "24_sp" }))
            {
                properties.Add(item.Key + "_body", item.Value);
            }
            return properties;
        }

        /// <summary>
        /// Searches every slide's text for "颐和美图" and returns it under key t when found, or an
        /// empty string when not; the key is always present.
        /// </summary>
        private static JObject Prs_GetProperties27(ref PresentationDocument doc)
        {
            JObject properties = new JObject();
            int slideCount = 0;
            string title = "";
            if (doc.PresentationPart.Presentation.SlideIdList != null)
            {
                // Slides are counted through SlideIdList; without that element the loop does not
                // run and t stays empty.
                slideCount = doc.PresentationPart.Presentation.SlideIdList.Count();
            }
            for (int i = 1; i <= slideCount; i++)
            {
                // InnerText covers all text on the slide, not just the title, so the phrase
                // anywhere on any slide counts, and the first slide that has it ends the search.
                if (Common.GetSlide(ref doc, i).InnerText.Contains("颐和美图"))
                {
                    title = "颐和美图";
                    break;
                }
            }
            properties.Add("t", title);
            return properties;
        }
    }
}
