/*
 * Grades a submitted presentation by comparing it, one score point at a time, with an answer
 * presentation, and returns a JSON report of the result. Check opens the user document first and
 * opens the answer document only if that worked. Each score point passes both documents to a
 * CheckPrs comparison, or to a lambda that pulls a JObject of properties out of one document. It
 * then configures a ScorePoint with a description, a weight, a message template and a marking
 * mode, and adds its result, score and wrong-info messages to the shared data, totalScore and
 * wrongInfo fields. Every point runs in its own try/catch, so a failure records a message and the
 * remaining points still run, and after both documents are closed the fields are packed into the
 * returned object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml;

using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using D = DocumentFormat.OpenXml.Drawing.Diagrams;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using DGM = DocumentFormat.OpenXml.Drawing.Diagrams;

namespace Ppt.Questions
{
    /// <summary>
    /// All per-run state lives in instance fields that Check fills and never clears, so each
    /// grading run needs a fresh instance. On a reused instance the data and wrongInfo arrays would
    /// keep the earlier entries and totalScore would keep adding to the earlier sum.
    /// </summary>
    class question_141414
    {
        /// <summary>
        /// The object Check returns. Keys are added to it only after all score points have run, so
        /// it stays empty until the very end of Check.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point whose ScorePoint was built and read without throwing, in the
        /// order the points run. Its Count becomes the "Count" value of the report, so a point that
        /// throws before data.Add lowers that count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Collects every message that Common.OpenDoc yields for either document. It is added to
        /// the report under "OpenDocErrors" only when it holds at least one message.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// A flat list of messages gathered from all score points, plus one "评分点&lt;id&gt;异常!(...)"
        /// line for each point that threw. Points 9.2, 9.3 and 13.1 to 13.3 rewrite their messages
        /// before adding them here.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over every score point that got that far without throwing.
        /// Each point's weight comes from setTotalScore and ranges from 0.2 to 0.5 here.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// File names handed to Common.OpenDoc together with the caller's paths. The user and
        /// answer documents are both expected under the same file name and are told apart only by
        /// the path argument.
        /// </summary>
        const string user_file = "PPT.pptx";
        const string source_file = "PPT素材.pptx";
        const string answer_file = "PPT.pptx";
        /// <summary>
        /// Filled through the ref parameter of Common.OpenDoc. They stay null when opening fails,
        /// and a null user_doc or answer_doc skips every score point.
        /// </summary>
        PresentationDocument user_doc;
        PresentationDocument source_doc;
        PresentationDocument answer_doc;
        /// <summary>
        /// Returns the constant "available". It reads no state, so it can be called before or after
        /// Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Runs every score point against the user and answer documents and builds the report. The
        /// result always contains "Score", "Count" and "Style". It contains "data", "OpenDocErrors"
        /// and "WrongInfo" only when they are non-empty. If the user file cannot be opened, the
        /// report has Score 0, Count 0 and only the open errors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc gives back an enumerable of error messages and assigns the opened document
            // through ref. The loop copies each message, so the errors are kept even when the
            // document still ends up non-null.
            foreach (var errMsg in Common.OpenDoc(user_file_path, user_file, ref user_doc)) openDocErrors.Add(errMsg);
            // Grading is gated on the user document. The answer document is opened only inside
            // this branch, so a missing user file never triggers a second open attempt.
            if (user_doc != null)
            {
                // Same open pattern for the answer document. Its errors go into the same
                // openDocErrors array as the user document's errors, with no prefix telling the
                // two apart.
                foreach (var errMsg in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) openDocErrors.Add(errMsg);
                if (answer_doc != null)
                {
                    // Every score point below follows one pattern. It builds a ScorePoint from a
                    // comparison result, sets the description, an empty solution, the weight, the
                    // wrong-info template and the marking mode, then appends getResult to data,
                    // adds getUserScore to totalScore and copies getWrongInfo into wrongInfo. An
                    // exception anywhere in a block skips the rest of that block only.
                    try
                    {
                        // The lambda yields {"doc": true} for a non-null document and an empty
                        // object otherwise. Both documents are already known to be non-null at
                        // this point, so the user and answer sides produce the same object
                        // whenever this point is reached.
                        ScorePoint scorePoint1_1 = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                            JObject properties = new JObject();
                            if (doc != null) properties.Add("doc", true);
                            return properties;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint1_1.setDescription(@"应存在“PPT.pptx”文件");
                        scorePoint1_1.setSolution("");
                        scorePoint1_1.setTotalScore(0.2);
                        // This template has no {userValue} placeholder, unlike templates such as
                        // the one for 2.1.1, so its message does not show the user's value.
                        scorePoint1_1.setWrongInfoTemplet(@"当前未存在“PPT.pptx”文件");
                        // Every point except 11.1 uses this mode. Judging by its name, one false
                        // property fails the whole point and only the first one is reported.
                        scorePoint1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result is read only after all setters above have run, so the
                        // recorded entry reflects the configured description, weight and mode.
                        data.Add(scorePoint1_1.getResult());
                        totalScore += scorePoint1_1.getUserScore();
                        foreach (var wrong in scorePoint1_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // The exception message is wrapped with the point id, so a failing point
                        // still leaves a line in WrongInfo, even though it adds nothing to data or
                        // to the score.
                        wrongInfo.Add(@"评分点1.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The theme comparison receives an empty string as its third argument. The
                        // "{userValue}" placeholder in the template below is where the user's
                        // theme value appears in the message.
                        ScorePoint scorePoint2_1_1 = new ScorePoint("2.1.1", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
                        scorePoint2_1_1.setDescription(@"PPT.pptx中，幻灯片主题应修改为“绿色.thmx”");
                        scorePoint2_1_1.setSolution("");
                        scorePoint2_1_1.setTotalScore(0.3);
                        scorePoint2_1_1.setWrongInfoTemplet(@"当前主题为“{userValue}”");
                        scorePoint2_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_1_1.getResult());
                        totalScore += scorePoint2_1_1.getUserScore();
                        foreach (var wrong in scorePoint2_1_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.1.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares only the title-style level-1 paragraph alignment key. It passes
                        // a one-element name list where 2.2.2 passes null, so the two calls differ
                        // in both that argument and the key.
                        ScorePoint scorePoint2_2_1 = new ScorePoint("2.2.1", CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, new List<string>() { "绿色" }, new List<string>() { "titleStyle_lvl1pPr_algn" }, CheckPrs.CheckMode.Equal));
                        scorePoint2_2_1.setDescription(@"PPT.pptx中，母版标题文本的对齐方式应为“左对齐”");
                        scorePoint2_2_1.setSolution("");
                        scorePoint2_2_1.setTotalScore(0.3);
                        scorePoint2_2_1.setWrongInfoTemplet(@"当前母版标题文本的对齐方式未设置为“左对齐”");
                        scorePoint2_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_2_1.getResult());
                        totalScore += scorePoint2_2_1.getUserScore();
                        foreach (var wrong in scorePoint2_2_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.2.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Passes null in place of the name list used by 2.2.1 and compares only
                        // the East Asian typeface key of the level-1 title style.
                        ScorePoint scorePoint2_2_2 = new ScorePoint("2.2.2", CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, null, new List<string>() { "titleStyle_lvl1pPr_defRPr_ea_typeface" }, CheckPrs.CheckMode.Equal));
                        scorePoint2_2_2.setDescription(@"PPT.pptx中，母版标题的中文字体应为“方正姚体”");
                        scorePoint2_2_2.setSolution("");
                        scorePoint2_2_2.setTotalScore(0.3);
                        scorePoint2_2_2.setWrongInfoTemplet(@"当前母版标题的中文字体未设置正确");
                        scorePoint2_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_2_2.getResult());
                        totalScore += scorePoint2_2_2.getUserScore();
                        foreach (var wrong in scorePoint2_2_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.2.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Instead of comparing a fixed key, this lambda reduces the title style to
                        // a single "effectLst" flag. The flag is set when enough styling keys are
                        // filled in, so the user and answer documents are compared only on that
                        // flag.
                        ScorePoint scorePoint2_2_3 = new ScorePoint("2.2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                            JObject properties = new JObject();
                            // Both filter arguments are null, so the lambda receives whatever set
                            // of title-style keys GetTitleStyle returns for those arguments.
                            JObject property = GetPrs.GetTitleStyle(ref doc, null, null);
                            int num_ln = 0, num_solidFill = 0, num_effectLst = 0;
                            // Counts keys whose names contain one of three substrings and whose
                            // values are non-empty strings. A key with an empty value does not
                            // count, even when its name matches.
                            foreach (var kv in property)
                            {
                                if (kv.Key.Contains("defRPr_ln") && kv.Value.ToString().Length > 0) num_ln++;
                                if (kv.Key.Contains("defRPr_solidFill") && kv.Value.ToString().Length > 0) num_solidFill++;
                                if (kv.Key.Contains("defRPr_effectLst") && kv.Value.ToString().Length > 0) num_effectLst++;
                            }
                            // The three counters are summed, so any two qualifying keys set the
                            // flag, even two from the same group. For example, one defRPr_ln key
                            // plus one defRPr_solidFill key gives 1 + 1 = 2 > 1, which adds the
                            // flag. A lone solidFill key gives 1 and leaves the object empty.
                            if (num_ln + num_solidFill + num_effectLst > 1) properties.Add("effectLst", true);
                            return properties;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint2_2_3.setDescription(@"PPT.pptx中，应为幻灯片标题文本设置一种艺术字样式");
                        scorePoint2_2_3.setSolution("");
                        scorePoint2_2_3.setTotalScore(0.3);
                        scorePoint2_2_3.setWrongInfoTemplet(@"当前母版标题未设置一种艺术字样式");
                        scorePoint2_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_2_3.getResult());
                        totalScore += scorePoint2_2_3.getUserScore();
                        foreach (var wrong in scorePoint2_2_3.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.2.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // All three body-style keys (size, East Asian typeface and Latin typeface)
                        // go through one comparison. Under the marking mode only the first
                        // mismatching key is reported.
                        ScorePoint scorePoint2_3_1 = new ScorePoint("2.3.1", CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, null, new List<string>() { "bodyStyle_lvl1pPr_defRPr_sz", "bodyStyle_lvl1pPr_defRPr_ea_typeface", "bodyStyle_lvl1pPr_defRPr_latin_typeface" }, CheckPrs.CheckMode.Equal));
                        scorePoint2_3_1.setDescription(@"PPT.pptx中，幻灯片内容占位符中第一级文本中文字体应修改为“华文细黑”，西文字体为“Arial”，字号为“28”");
                        scorePoint2_3_1.setSolution("");
                        scorePoint2_3_1.setTotalScore(0.3);
                        scorePoint2_3_1.setWrongInfoTemplet(@"当前母版内容占位符的一级段落的字体、字号未设置正确");
                        scorePoint2_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_3_1.getResult());
                        totalScore += scorePoint2_3_1.getUserScore();
                        foreach (var wrong in scorePoint2_3_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.3.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The bullet picture is compared through the value stored under the blip
                        // image hash key, not through a file name.
                        ScorePoint scorePoint2_3_2 = new ScorePoint("2.3.2", CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, null, new List<string>() { "bodyStyle_lvl1pPr_buBlip_blip_image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint2_3_2.setDescription(@"PPT.pptx中，幻灯片内容占位符中第一级文本项目符号应修改为“水滴.jpg”图片");
                        scorePoint2_3_2.setSolution("");
                        scorePoint2_3_2.setTotalScore(0.3);
                        scorePoint2_3_2.setWrongInfoTemplet(@"当前母版内容占位符的一级项目符号未设置为图片“水滴.jpg”");
                        scorePoint2_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_3_2.getResult());
                        totalScore += scorePoint2_3_2.getUserScore();
                        foreach (var wrong in scorePoint2_3_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.3.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Looks on slide 1 for a shape of type "ctrTitle" that matches the given
                        // names, and compares the value stored under "1_sp". The 3.2 call below
                        // has the same shape but uses "subTitle" and a single name.
                        ScorePoint scorePoint3_1 = new ScorePoint("3.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题", "Title" }, 1, new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_1.setDescription(@"PPT.pptx中，第1张幻灯片中标题文本为“食物......奇妙”");
                        scorePoint3_1.setSolution("");
                        scorePoint3_1.setTotalScore(0.3);
                        scorePoint3_1.setWrongInfoTemplet(@"当前标题为“{userValue}”");
                        scorePoint3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_1.getResult());
                        totalScore += scorePoint3_1.getUserScore();
                        foreach (var wrong in scorePoint3_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点3.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint3_2 = new ScorePoint("3.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<string>() { "副标题" }, 1, new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint3_2.setDescription(@"PPT.pptx中，第1张幻灯片中副标题文本为“吃喝的科学”");
                        scorePoint3_2.setSolution("");
                        scorePoint3_2.setTotalScore(0.3);
                        scorePoint3_2.setWrongInfoTemplet(@"当前副标题为“{userValue}”");
                        scorePoint3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_2.getResult());
                        totalScore += scorePoint3_2.getUserScore();
                        foreach (var wrong in scorePoint3_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点3.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares the SmartArt layout on slide 2. The numeric arguments after the
                        // slide number are passed straight through. The 4.2 to 4.4 calls pass
                        // different values in those positions.
                        ScorePoint scorePoint4_1 = new ScorePoint("4.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 2, 0, 0, 12192000, 6858000, 1, CheckPrs.CheckMode.Equal));
                        scorePoint4_1.setDescription(@"PPT.pptx中，第2张幻灯片中应存在“带形箭头”的SmartArt图形");
                        scorePoint4_1.setSolution("");
                        scorePoint4_1.setTotalScore(0.4);
                        scorePoint4_1.setWrongInfoTemplet(@"当前未插入布局为“带形箭头”的SmartArt");
                        scorePoint4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_1.getResult());
                        totalScore += scorePoint4_1.getUserScore();
                        foreach (var wrong in scorePoint4_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Points 4.2 to 4.4 share the same slide and numeric arguments and differ
                        // only in their key lists. This one checks a pair of keys, and 4.3 and 4.4
                        // check the single keys "0_0" and "0_1".
                        ScorePoint scorePoint4_2 = new ScorePoint("4.2", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, new List<string>() { "0_doc_pres_image_hash", "0_doc_blip_alphaModFix" }, CheckPrs.CheckMode.Equal));
                        scorePoint4_2.setDescription(@"PPT.pptx中，第2张幻灯片中SmartArt图形的背景应为“意大利面.jpg”图片，且图片透明度为“15%”");
                        scorePoint4_2.setSolution("");
                        scorePoint4_2.setTotalScore(0.4);
                        scorePoint4_2.setWrongInfoTemplet(@"当前SmartArt的背景图片未设置为“意大利面.jpg”，或者图片透明度未设置为“15%”");
                        scorePoint4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_2.getResult());
                        totalScore += scorePoint4_2.getUserScore();
                        foreach (var wrong in scorePoint4_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The key "0_0" holds the text the template calls the left shape, and its
                        // {userValue} appears in the message. 4.4 does the same with "0_1" for the
                        // right shape.
                        ScorePoint scorePoint4_3 = new ScorePoint("4.3", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, new List<string>() { "0_0" }, CheckPrs.CheckMode.Equal));
                        scorePoint4_3.setDescription(@"PPT.pptx中，第2张幻灯片中SmartArt图形左侧形状中应为第3张幻灯片中的文字");
                        scorePoint4_3.setSolution("");
                        scorePoint4_3.setTotalScore(0.4);
                        scorePoint4_3.setWrongInfoTemplet(@"当前SmartArt的左侧形状的文本为“{userValue}”");
                        scorePoint4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_3.getResult());
                        totalScore += scorePoint4_3.getUserScore();
                        foreach (var wrong in scorePoint4_3.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint4_4 = new ScorePoint("4.4", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, new List<string>() { "0_1" }, CheckPrs.CheckMode.Equal));
                        scorePoint4_4.setDescription(@"PPT.pptx中，第2张幻灯片中SmartArt图形右侧形状中应为第8张幻灯片中的文字");
                        scorePoint4_4.setSolution("");
                        scorePoint4_4.setTotalScore(0.4);
                        scorePoint4_4.setWrongInfoTemplet(@"当前SmartArt的右侧形状的文本为“{userValue}”");
                        scorePoint4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_4.getResult());
                        totalScore += scorePoint4_4.getUserScore();
                        foreach (var wrong in scorePoint4_4.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Slide layout is compared slide by slide: 5.1 and 5.2 check slides 3 and
                        // 8, and 6.1 and 6.2 check slides 5 and 10, all with the boolean argument
                        // false.
                        ScorePoint scorePoint5_1 = new ScorePoint("5.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 3 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint5_1.setDescription(@"PPT.pptx中，第3张幻灯片的版式应为“节标题”");
                        scorePoint5_1.setSolution("");
                        scorePoint5_1.setTotalScore(0.4);
                        scorePoint5_1.setWrongInfoTemplet(@"当前版式为“{userValue}”");
                        scorePoint5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint5_1.getResult());
                        totalScore += scorePoint5_1.getUserScore();
                        foreach (var wrong in scorePoint5_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点5.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint5_2 = new ScorePoint("5.2", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 8 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint5_2.setDescription(@"PPT.pptx中，第8张幻灯片的版式应为“节标题”");
                        scorePoint5_2.setSolution("");
                        scorePoint5_2.setTotalScore(0.4);
                        scorePoint5_2.setWrongInfoTemplet(@"当前版式为“{userValue}”");
                        scorePoint5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint5_2.getResult());
                        totalScore += scorePoint5_2.getUserScore();
                        foreach (var wrong in scorePoint5_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点5.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares the colour of a "title" shape on slide 3. 5.4 repeats the call
                        // for slide 8 with the same shape arguments.
                        ScorePoint scorePoint5_3 = new ScorePoint("5.3", CheckPrs.CheckColor(ref user_doc, ref answer_doc, new List<int>() { 3 }, "", "title", new List<string>() { "标题" }, 1, CheckPrs.CheckMode.Equal));
                        scorePoint5_3.setDescription(@"PPT.pptx中，第3张幻灯片中标题文本填充颜色应修改为“绿色”");
                        scorePoint5_3.setSolution("");
                        scorePoint5_3.setTotalScore(0.4);
                        scorePoint5_3.setWrongInfoTemplet(@"当前标题文本的颜色未设置为“绿色”");
                        scorePoint5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint5_3.getResult());
                        totalScore += scorePoint5_3.getUserScore();
                        foreach (var wrong in scorePoint5_3.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点5.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint5_4 = new ScorePoint("5.4", CheckPrs.CheckColor(ref user_doc, ref answer_doc, new List<int>() { 8 }, "", "title", new List<string>() { "标题" }, 1, CheckPrs.CheckMode.Equal));
                        scorePoint5_4.setDescription(@"PPT.pptx中，第8张幻灯片中标题文本填充颜色应修改为“绿色”");
                        scorePoint5_4.setSolution("");
                        scorePoint5_4.setTotalScore(0.4);
                        scorePoint5_4.setWrongInfoTemplet(@"当前标题文本的颜色未设置为“绿色”");
                        scorePoint5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint5_4.getResult());
                        totalScore += scorePoint5_4.getUserScore();
                        foreach (var wrong in scorePoint5_4.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点5.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint6_1 = new ScorePoint("6.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 5 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint6_1.setDescription(@"PPT.pptx中，第5张幻灯片的版式应为“两栏内容”");
                        scorePoint6_1.setSolution("");
                        scorePoint6_1.setTotalScore(0.4);
                        scorePoint6_1.setWrongInfoTemplet(@"当前版式为“{userValue}”");
                        scorePoint6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6_1.getResult());
                        totalScore += scorePoint6_1.getUserScore();
                        foreach (var wrong in scorePoint6_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点6.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint6_2 = new ScorePoint("6.2", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 10 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint6_2.setDescription(@"PPT.pptx中，第10张幻灯片的版式应为“两栏内容”");
                        scorePoint6_2.setSolution("");
                        scorePoint6_2.setTotalScore(0.4);
                        scorePoint6_2.setWrongInfoTemplet(@"当前版式为“{userValue}”");
                        scorePoint6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6_2.getResult());
                        totalScore += scorePoint6_2.getUserScore();
                        foreach (var wrong in scorePoint6_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点6.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Points 6.3 to 6.7 pass the same four numeric arguments and change only
                        // the slide number (5 or 10) and the key list. 10.1 and 10.2 call the same
                        // method with 0 in place of 3000000.
                        ScorePoint scorePoint6_3 = new ScorePoint("6.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 5, 3000000, 0, 12192000, 6858000, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint6_3.setDescription(@"PPT.pptx中，第5张幻灯片右侧应存在“冰箱中的食品.jpg”图片");
                        scorePoint6_3.setSolution("");
                        scorePoint6_3.setTotalScore(0.4);
                        scorePoint6_3.setWrongInfoTemplet(@"当前幻灯片右侧未插入图片“冰箱中的食品.jpg”");
                        scorePoint6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6_3.getResult());
                        totalScore += scorePoint6_3.getUserScore();
                        foreach (var wrong in scorePoint6_3.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点6.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint6_4 = new ScorePoint("6.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 10, 3000000, 0, 12192000, 6858000, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint6_4.setDescription(@"PPT.pptx中，第10张幻灯片右侧应存在“揉面.jpg”图片");
                        scorePoint6_4.setSolution("");
                        scorePoint6_4.setTotalScore(0.4);
                        scorePoint6_4.setWrongInfoTemplet(@"当前幻灯片右侧未插入图片“揉面.jpg”");
                        scorePoint6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6_4.getResult());
                        totalScore += scorePoint6_4.getUserScore();
                        foreach (var wrong in scorePoint6_4.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点6.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Two keys must both match: the preset geometry name and the line colour
                        // value of the picture on slide 5.
                        ScorePoint scorePoint6_5 = new ScorePoint("6.5", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 5, 3000000, 0, 12192000, 6858000, new List<string>() { "pic_spPr_prstGeom_prst", "pic_spPr_ln_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint6_5.setDescription(@"PPT.pptx中，第5张幻灯片中右侧图片样式应修改为“圆形对角，白色”");
                        scorePoint6_5.setSolution("");
                        scorePoint6_5.setTotalScore(0.4);
                        scorePoint6_5.setWrongInfoTemplet(@"当前幻灯片右侧图片的样式未设置为“圆形对角，白色”");
                        scorePoint6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6_5.getResult());
                        totalScore += scorePoint6_5.getUserScore();
                        foreach (var wrong in scorePoint6_5.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点6.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Five picture keys on slide 10 (fill colour and its shade, outer shadow
                        // blur radius, line width and line colour) must all match the answer for
                        // this point to pass.
                        ScorePoint scorePoint6_6 = new ScorePoint("6.6", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 10, 3000000, 0, 12192000, 6858000, new List<string>() { "pic_spPr_solidFill_srgbClr_val", "pic_spPr_solidFill_srgbClr_shade_val", "pic_spPr_effectLst_outerShdw_blurRad", "pic_spPr_ln_w", "pic_spPr_ln_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint6_6.setDescription(@"PPT.pptx中，第10张幻灯片中右侧图片样式应修改为“旋转，白色”");
                        scorePoint6_6.setSolution("");
                        scorePoint6_6.setTotalScore(0.4);
                        scorePoint6_6.setWrongInfoTemplet(@"当前幻灯片右侧图片的样式未设置为“旋转，白色”");
                        scorePoint6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6_6.getResult());
                        totalScore += scorePoint6_6.getUserScore();
                        foreach (var wrong in scorePoint6_6.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点6.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Only the rotation value under "pic_spPr_xfrm_rot" is compared, in
                        // whatever units the picture's transform stores it.
                        ScorePoint scorePoint6_7 = new ScorePoint("6.7", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 10, 3000000, 0, 12192000, 6858000, new List<string>() { "pic_spPr_xfrm_rot" }, CheckPrs.CheckMode.Equal));
                        scorePoint6_7.setDescription(@"PPT.pptx中，第10张幻灯片中右侧图片的旋转角度应修改为“6°”");
                        scorePoint6_7.setSolution("");
                        scorePoint6_7.setTotalScore(0.4);
                        scorePoint6_7.setWrongInfoTemplet(@"当前幻灯片右侧图片未旋转“6°”");
                        scorePoint6_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6_7.getResult());
                        totalScore += scorePoint6_7.getUserScore();
                        foreach (var wrong in scorePoint6_7.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点6.7异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Builds one property set from two sources: series layout keys and chart
                        // data keys for the chart on slide 6. The user and answer documents are
                        // compared on the combined object.
                        ScorePoint scorePoint7_1_1 = new ScorePoint("7.1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                            JObject properties = GetPrs.GetChartSeriesLayout(ref doc, 6, 0, 0, 12192000, 6858000, 1, "", 0);
                            JObject newProp = new JObject();
                            // Only the series entry and the scatter style value are kept from the
                            // layout result. Keys that are absent are left out rather than added
                            // as null.
                            if (properties["0_ser"] != null) newProp.Add("0_ser", properties["0_ser"]);
                            if (properties["0_scatterStyle_val"] != null) newProp.Add("0_scatterStyle_val", properties["0_scatterStyle_val"]);
                            // Reuses the variable for the chart data result. JObject.Add throws on
                            // a key that already exists, so if GetChartData returned "0_ser" or
                            // "0_scatterStyle_val" the point would end in the catch block.
                            properties = GetPrs.GetChartData(ref doc, 6, 0, 0, 12192000, 6858000, 1, "", 0);
                            foreach (var kv in properties) newProp.Add(kv.Key, kv.Value);
                            return newProp;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint7_1_1.setDescription(@"PPT.pptx中，第6张幻灯片中应存在“散点图”图表，且数据来源为该幻灯片表格数据");
                        scorePoint7_1_1.setSolution("");
                        scorePoint7_1_1.setTotalScore(0.5);
                        scorePoint7_1_1.setWrongInfoTemplet(@"当前未插入散点图图表，或者散点图的数据未设置正确");
                        scorePoint7_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_1_1.getResult());
                        totalScore += scorePoint7_1_1.getUserScore();
                        foreach (var wrong in scorePoint7_1_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.1.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint7_2_1 = new ScorePoint("7.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                            JObject properties = new JObject();
                            JObject newProp = new JObject();
                            // Every chart lambda from 7.2.1 to 7.4.4 locates the chart with this
                            // same call. A null chart space leaves the object empty, and the
                            // answer side is compared with that empty object.
                            C.ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                            if (chartSpace != null)
                            {
                                if (chartSpace.Descendants<C.PlotArea>().Any())
                                {
                                    // Selects the value axis whose position is "l" inside the
                                    // first plot area. An axis with no AxisPosition would throw
                                    // here and send the point to the catch block.
                                    C.ValueAxis valueAxis = chartSpace.Descendants<C.PlotArea>().First().Elements<C.ValueAxis>().Where(_ => _.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                    if (valueAxis != null)
                                    {
                                        Common.GetAllAttributes(valueAxis, valueAxis.LocalName, ref properties);
                                        // A missing minimum is filled with "0", so an axis left on
                                        // automatic minimum matches an answer whose stored minimum
                                        // is "0".
                                        if (properties["valAx_scaling_min_val"] != null) newProp.Add("valAx_scaling_min_val", properties["valAx_scaling_min_val"]);
                                        else newProp.Add("valAx_scaling_min_val", "0");
                                        // Maximum and major unit get no default here. When the
                                        // user's axis lacks them, the key is simply missing, and
                                        // that can only match an answer that lacks it too.
                                        if (properties["valAx_scaling_max_val"] != null) newProp.Add("valAx_scaling_max_val", properties["valAx_scaling_max_val"]);
                                        if (properties["valAx_majorUnit_val"] != null) newProp.Add("valAx_majorUnit_val", properties["valAx_majorUnit_val"]);
                                    }
                                }
                            }
                            return newProp;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint7_2_1.setDescription(@"PPT.pptx中，第6张幻灯片中图表的纵坐标最大值应为“1”，最小值为“0”，主要单位为“0.2”");
                        scorePoint7_2_1.setSolution("");
                        scorePoint7_2_1.setTotalScore(0.2);
                        scorePoint7_2_1.setWrongInfoTemplet(@"当前图表纵坐标的刻度单位未设置正确");
                        scorePoint7_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_2_1.getResult());
                        totalScore += scorePoint7_2_1.getUserScore();
                        foreach (var wrong in scorePoint7_2_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.2.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint7_2_2 = new ScorePoint("7.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                            JObject properties = new JObject();
                            JObject newProp = new JObject();
                            C.ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                            if (chartSpace != null)
                            {
                                if (chartSpace.Descendants<C.PlotArea>().Any())
                                {
                                    // Same extraction for the axis at position "b", but all three
                                    // values get defaults. A missing minimum, maximum or major
                                    // unit becomes "0", "80" or "10", so automatic values compare
                                    // as those numbers.
                                    C.ValueAxis valueAxis = chartSpace.Descendants<C.PlotArea>().First().Elements<C.ValueAxis>().Where(_ => _.AxisPosition.Val.ToString() == "b").FirstOrDefault();
                                    if (valueAxis != null)
                                    {
                                        Common.GetAllAttributes(valueAxis, valueAxis.LocalName, ref properties);
                                        if (properties["valAx_scaling_min_val"] != null) newProp.Add("valAx_scaling_min_val", properties["valAx_scaling_min_val"]);
                                        else newProp.Add("valAx_scaling_min_val", "0");
                                        if (properties["valAx_scaling_max_val"] != null) newProp.Add("valAx_scaling_max_val", properties["valAx_scaling_max_val"]);
                                        else newProp.Add("valAx_scaling_max_val", "80");
                                        if (properties["valAx_majorUnit_val"] != null) newProp.Add("valAx_majorUnit_val", properties["valAx_majorUnit_val"]);
                                        else newProp.Add("valAx_majorUnit_val", "10");
                                    }
                                }
                            }
                            return newProp;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint7_2_2.setDescription(@"PPT.pptx中，第6张幻灯片中图表的横坐标最大值应为“80”，最小值为“0”，主要单位为“10”");
                        scorePoint7_2_2.setSolution("");
                        scorePoint7_2_2.setTotalScore(0.2);
                        scorePoint7_2_2.setWrongInfoTemplet(@"当前图表横坐标的刻度单位未设置正确");
                        scorePoint7_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_2_2.getResult());
                        totalScore += scorePoint7_2_2.getUserScore();
                        foreach (var wrong in scorePoint7_2_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.2.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint7_2_3 = new ScorePoint("7.2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                            JObject properties = new JObject();
                            JObject newProp = new JObject();
                            C.ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                            if (chartSpace != null)
                            {
                                if (chartSpace.Descendants<C.PlotArea>().Any())
                                {
                                    OpenXmlElement plotArea = chartSpace.Descendants<C.PlotArea>().First();
                                    // Each flag is added only when the axis exists and has
                                    // MajorGridlines. The null-conditional access means that a
                                    // missing axis and an axis without gridlines both leave the
                                    // key out.
                                    if (plotArea.Elements<C.ValueAxis>().Where(_ => _.AxisPosition.Val.ToString() == "l").FirstOrDefault()?.MajorGridlines != null) newProp.Add("l_majorGirdlines", true);
                                    if (plotArea.Elements<C.ValueAxis>().Where(_ => _.AxisPosition.Val.ToString() == "b").FirstOrDefault()?.MajorGridlines != null) newProp.Add("b_majorGirdlines", true);
                                }
                            }
                            return newProp;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint7_2_3.setDescription(@"PPT.pptx中，第6张幻灯片中图表的网格线应显示");
                        scorePoint7_2_3.setSolution("");
                        scorePoint7_2_3.setTotalScore(0.4);
                        scorePoint7_2_3.setWrongInfoTemplet(@"当前图表未设置网格线");
                        scorePoint7_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_2_3.getResult());
                        totalScore += scorePoint7_2_3.getUserScore();
                        foreach (var wrong in scorePoint7_2_3.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.2.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint7_2_4 = new ScorePoint("7.2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                            JObject properties = new JObject();
                            JObject newProp = new JObject();
                            C.ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                            if (chartSpace != null)
                            {
                                if (chartSpace.Descendants<C.PlotArea>().Any())
                                {
                                    // Only the first scatter series under the first plot area is
                                    // inspected. Other series do not affect this point or 7.3.1
                                    // and 7.3.3.
                                    C.ScatterChartSeries scatterChartSeries = chartSpace.Descendants<C.PlotArea>().First().Descendants<C.ScatterChartSeries>().FirstOrDefault();
                                    // The key appears only when the series, its marker and the
                                    // marker's symbol all exist. Otherwise the object stays empty.
                                    if (scatterChartSeries?.Marker?.Symbol != null) newProp.Add("marker_symbol", scatterChartSeries.Marker.Symbol.Val.ToString());
                                }
                            }
                            return newProp;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint7_2_4.setDescription(@"PPT.pptx中，第6张幻灯片中图表的数据标记类型应为“圆形”");
                        scorePoint7_2_4.setSolution("");
                        scorePoint7_2_4.setTotalScore(0.4);
                        scorePoint7_2_4.setWrongInfoTemplet(@"当前图表数据标记的类型未设置为“圆形”");
                        scorePoint7_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_2_4.getResult());
                        totalScore += scorePoint7_2_4.getUserScore();
                        foreach (var wrong in scorePoint7_2_4.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.2.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint7_3_1 = new ScorePoint("7.3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                            JObject properties = new JObject();
                            JObject newProp = new JObject();
                            C.ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                            if (chartSpace != null)
                            {
                                if (chartSpace.Descendants<C.PlotArea>().Any())
                                {
                                    C.ScatterChartSeries scatterChartSeries = chartSpace.Descendants<C.PlotArea>().First().Descendants<C.ScatterChartSeries>().FirstOrDefault();
                                    // Reads the first DataLabels element of that series, if any,
                                    // to decide whether labels are shown.
                                    C.DataLabels dataLabels = scatterChartSeries?.Elements<C.DataLabels>().FirstOrDefault();
                                    if (dataLabels != null)
                                    {
                                        C.Delete delete = dataLabels.Elements<C.Delete>().FirstOrDefault();
                                        // An explicit delete value is copied as its string. A
                                        // DataLabels element without a delete value becomes "0",
                                        // and a series with no DataLabels at all becomes "1", the
                                        // same as a delete flag. The values are compared as text,
                                        // so the string form of delete.Val must match the
                                        // answer's.
                                        if (delete?.Val != null) newProp.Add("dataLabels", delete.Val.ToString());
                                        else newProp.Add("dataLabels", "0");
                                    }
                                    else newProp.Add("dataLabels", "1");
                                }
                            }
                            return newProp;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint7_3_1.setDescription(@"PPT.pptx中，应为第6张幻灯片中图表添加数据标签");
                        scorePoint7_3_1.setSolution("");
                        scorePoint7_3_1.setTotalScore(0.4);
                        scorePoint7_3_1.setWrongInfoTemplet(@"当前图表未显示数据标签");
                        scorePoint7_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_3_1.getResult());
                        totalScore += scorePoint7_3_1.getUserScore();
                        foreach (var wrong in scorePoint7_3_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.3.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint7_3_2 = new ScorePoint("7.3.2", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, 6, 0, 0, 12192000, 6858000, 1, "", 0, new List<string>() { "showSerName_val", "showVal_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint7_3_2.setDescription(@"PPT.pptx中，应为第6张幻灯片中图表数据标签应包括“系列名称”，且不包括“Y值”");
                        scorePoint7_3_2.setSolution("");
                        scorePoint7_3_2.setTotalScore(0.4);
                        scorePoint7_3_2.setWrongInfoTemplet(@"当前图表的数据标签未包括“系列名称”，或者包含了“Y值”");
                        scorePoint7_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_3_2.getResult());
                        totalScore += scorePoint7_3_2.getUserScore();
                        foreach (var wrong in scorePoint7_3_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.3.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint7_3_3 = new ScorePoint("7.3.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                            JObject properties = new JObject();
                            JObject newProp = new JObject();
                            C.ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                            if (chartSpace != null)
                            {
                                if (chartSpace.Descendants<C.PlotArea>().Any())
                                {
                                    C.ScatterChartSeries scatterChartSeries = chartSpace.Descendants<C.PlotArea>().First().Descendants<C.ScatterChartSeries>().FirstOrDefault();
                                    // Collects the individual DataLabel elements of the first
                                    // DataLabels block, or null when the series or the block is
                                    // missing.
                                    IEnumerable<C.DataLabel> dataLabelList = scatterChartSeries?.Elements<C.DataLabels>().FirstOrDefault()?.Elements<C.DataLabel>();
                                    if (dataLabelList != null)
                                    {
                                        foreach (C.DataLabel dataLabel in dataLabelList)
                                        {
                                            if (dataLabel.Elements<C.ChartText>().Any())
                                            {
                                                C.ChartText chartText = dataLabel.Elements<C.ChartText>().First();
                                                // Each label with rich chart text is keyed by its
                                                // index, so the text is compared per index. Two
                                                // labels with the same index would throw on Add.
                                                newProp.Add(dataLabel.Index.Val.ToString(), chartText.InnerText);
                                            }
                                        }
                                    }
                                }
                            }
                            return newProp;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint7_3_3.setDescription(@"PPT.pptx中，第6张幻灯片中图表各数据标签内容应参照“PPT参考效果.docx”文件");
                        scorePoint7_3_3.setSolution("");
                        scorePoint7_3_3.setTotalScore(0.4);
                        scorePoint7_3_3.setWrongInfoTemplet(@"当前图表的数据标签内容未设置正确");
                        scorePoint7_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_3_3.getResult());
                        totalScore += scorePoint7_3_3.getUserScore();
                        foreach (var wrong in scorePoint7_3_3.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.3.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint7_4_1 = new ScorePoint("7.4.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                            JObject properties = new JObject();
                            JObject newProp = new JObject();
                            C.ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                            // The chart element is looked up once, and the null-conditional access
                            // copes with a missing chart space.
                            C.Chart chart = chartSpace?.Elements<C.Chart>().FirstOrDefault();
                            if (chart != null)
                            {
                                // The legend is reduced to a boolean: present gives true and
                                // absent gives false. The key is always added once a chart exists,
                                // so it is compared on both sides.
                                if (chart?.Legend != null) newProp.Add("legend", true);
                                else newProp.Add("legend", false);
                            }
                            return newProp;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint7_4_1.setDescription(@"PPT.pptx中，第6张幻灯片中图表的图例应设置为“无”");
                        scorePoint7_4_1.setSolution("");
                        scorePoint7_4_1.setTotalScore(0.4);
                        scorePoint7_4_1.setWrongInfoTemplet(@"当前图表图例未设置为“无”");
                        scorePoint7_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_4_1.getResult());
                        totalScore += scorePoint7_4_1.getUserScore();
                        foreach (var wrong in scorePoint7_4_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.4.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint7_4_2 = new ScorePoint("7.4.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                            JObject properties = new JObject();
                            JObject newProp = new JObject();
                            C.ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                            C.Chart chart = chartSpace?.Elements<C.Chart>().FirstOrDefault();
                            if (chart != null)
                            {
                                // A present title contributes its full inner text, and a missing
                                // title contributes the boolean false. A title's text therefore
                                // never equals the value false.
                                if (chart?.Title != null) newProp.Add("title", chart?.Title.InnerText);
                                else newProp.Add("title", false);
                            }
                            return newProp;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint7_4_2.setDescription(@"PPT.pptx中，第6张幻灯片中图表的标题应设置为“无”");
                        scorePoint7_4_2.setSolution("");
                        scorePoint7_4_2.setTotalScore(0.4);
                        scorePoint7_4_2.setWrongInfoTemplet(@"当前图表标题未设置为“无”");
                        scorePoint7_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_4_2.getResult());
                        totalScore += scorePoint7_4_2.getUserScore();
                        foreach (var wrong in scorePoint7_4_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.4.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint7_4_3 = new ScorePoint("7.4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                            JObject properties = new JObject();
                            JObject newProp = new JObject();
                            C.ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                            if (chartSpace != null)
                            {
                                if (chartSpace.Descendants<C.PlotArea>().Any())
                                {
                                    // Uses the "b" axis and records its title text only when
                                    // ChartText exists. Without a title the key is absent.
                                    C.ValueAxis valueAxis = chartSpace.Descendants<C.PlotArea>().First().Elements<C.ValueAxis>().Where(_ => _.AxisPosition.Val.ToString() == "b").FirstOrDefault();
                                    if (valueAxis?.Title?.ChartText != null) newProp.Add("b_title", valueAxis?.Title?.ChartText.InnerText);
                                }
                            }
                            return newProp;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint7_4_3.setDescription(@"PPT.pptx中，第6张幻灯片中图表横坐标轴标题应设置为“含水量%”");
                        scorePoint7_4_3.setSolution("");
                        scorePoint7_4_3.setTotalScore(0.4);
                        scorePoint7_4_3.setWrongInfoTemplet(@"当前图表横坐标标题为“{userValue}”");
                        scorePoint7_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_4_3.getResult());
                        totalScore += scorePoint7_4_3.getUserScore();
                        foreach (var wrong in scorePoint7_4_3.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.4.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint7_4_4 = new ScorePoint("7.4.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                            JObject properties = new JObject();
                            JObject newProp = new JObject();
                            C.ChartSpace chartSpace = Common.GetChartSpace(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                            if (chartSpace != null)
                            {
                                if (chartSpace.Descendants<C.PlotArea>().Any())
                                {
                                    // Reads the "l" axis title. Its text and vertical setting are
                                    // stored under the keys "b_title" and
                                    // "b_title_txPr_bodyPr_vert", and the answer document is read
                                    // by the same lambda, so both sides use those keys.
                                    C.ValueAxis valueAxis = chartSpace.Descendants<C.PlotArea>().First().Elements<C.ValueAxis>().Where(_ => _.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                    if (valueAxis?.Title?.ChartText != null) newProp.Add("b_title", valueAxis?.Title?.ChartText.InnerText);
                                    if (valueAxis?.Title?.TextProperties?.BodyProperties?.Vertical != null) newProp.Add("b_title_txPr_bodyPr_vert", valueAxis.Title.TextProperties.BodyProperties.Vertical.ToString());
                                }
                            }
                            return newProp;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint7_4_4.setDescription(@"PPT.pptx中，第6张幻灯片中图表纵坐标轴标题应设置为“水活度”，且文字方向为“竖排”");
                        scorePoint7_4_4.setSolution("");
                        scorePoint7_4_4.setTotalScore(0.4);
                        scorePoint7_4_4.setWrongInfoTemplet(@"当前图表纵坐标标题未设置为“水活度”，或者文字方向未设置为“竖排”");
                        scorePoint7_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_4_4.getResult());
                        totalScore += scorePoint7_4_4.getUserScore();
                        foreach (var wrong in scorePoint7_4_4.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.4.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks animation entries for the chart on slide 6. The list { 1 }
                        // selects the first entry, and its keys carry the "1_" prefix matching
                        // that number.
                        ScorePoint scorePoint7_5_1 = new ScorePoint("7.5.1", CheckPrs.CheckChartAnimationsInSlide(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, 1, new List<int>() { 1 }, new List<string>() { "1_animEffect_transition", "1_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                        scorePoint7_5_1.setDescription(@"PPT.pptx中，应为第6张幻灯片中图表添加“淡出”的进入动画");
                        scorePoint7_5_1.setSolution("");
                        scorePoint7_5_1.setTotalScore(0.4);
                        scorePoint7_5_1.setWrongInfoTemplet(@"当前图表未设置“淡出”进入动画");
                        scorePoint7_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_5_1.getResult());
                        totalScore += scorePoint7_5_1.getUserScore();
                        foreach (var wrong in scorePoint7_5_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.5.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Selects entry 2 and compares only its chart build setting, the only
                        // difference from 7.5.1.
                        ScorePoint scorePoint7_5_2 = new ScorePoint("7.5.2", CheckPrs.CheckChartAnimationsInSlide(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, 1, new List<int>() { 2 }, new List<string>() { "2_bldGraphic_bldSub_bldChart_bld" }, CheckPrs.CheckMode.Equal));
                        scorePoint7_5_2.setDescription(@"PPT.pptx中，第6张幻灯片中图表的动画效果选项应修改为“按类别”");
                        scorePoint7_5_2.setSolution("");
                        scorePoint7_5_2.setTotalScore(0.4);
                        scorePoint7_5_2.setWrongInfoTemplet(@"当前图表的动画选项未设置为“按类别”");
                        scorePoint7_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_5_2.getResult());
                        totalScore += scorePoint7_5_2.getUserScore();
                        foreach (var wrong in scorePoint7_5_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.5.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares "par_cnt" together with the chart build keys of entries 1 to 5.
                        // The count and each listed build setting must all equal the answer's.
                        ScorePoint scorePoint7_5_3 = new ScorePoint("7.5.3", CheckPrs.CheckChartAnimationsInSlide(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, 1, new List<int>() { 1, 2, 3, 4, 5 }, new List<string>() { "par_cnt", "1_bldGraphic_bldSub_bldChart_bld", "2_bldGraphic_bldSub_bldChart_bld", "3_bldGraphic_bldSub_bldChart_bld", "4_bldGraphic_bldSub_bldChart_bld", "5_bldGraphic_bldSub_bldChart_bld" }, CheckPrs.CheckMode.Equal));
                        scorePoint7_5_3.setDescription(@"PPT.pptx中，第6张幻灯片中图表的坐标轴动画效果应设置为“无”");
                        scorePoint7_5_3.setSolution("");
                        scorePoint7_5_3.setTotalScore(0.4);
                        scorePoint7_5_3.setWrongInfoTemplet(@"当前图表的坐标轴的动画未设置为“无”");
                        scorePoint7_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_5_3.getResult());
                        totalScore += scorePoint7_5_3.getUserScore();
                        foreach (var wrong in scorePoint7_5_3.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.5.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Unlike the other chart points, this call passes no key list, so
                        // whichever chart data keys CheckChartData produces are compared as a
                        // whole.
                        ScorePoint scorePoint7_5_4 = new ScorePoint("7.5.4", CheckPrs.CheckChartData(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, "", 0, CheckPrs.CheckMode.Equal));
                        scorePoint7_5_4.setDescription(@"PPT.pptx中，第6张幻灯片中图表的数据点的动画开始方式应为“从右向左依次出现”");
                        scorePoint7_5_4.setSolution("");
                        scorePoint7_5_4.setTotalScore(0.4);
                        scorePoint7_5_4.setWrongInfoTemplet(@"当前图表的数据点的动画方向未设置为“从右向左依次出现”");
                        scorePoint7_5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_5_4.getResult());
                        totalScore += scorePoint7_5_4.getUserScore();
                        foreach (var wrong in scorePoint7_5_4.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.5.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Each of 8.1 to 8.3 checks one section number (1, 2 or 3) with a null key
                        // list.
                        ScorePoint scorePoint8_1 = new ScorePoint("8.1", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 1 }, null, CheckPrs.CheckMode.Equal));
                        scorePoint8_1.setDescription(@"PPT.pptx中，第1-2张幻灯片应为一个节，节名称为“封面和目录”");
                        scorePoint8_1.setSolution("");
                        scorePoint8_1.setTotalScore(0.4);
                        scorePoint8_1.setWrongInfoTemplet(@"当前演示文稿的第1节未设置正确");
                        scorePoint8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint8_1.getResult());
                        totalScore += scorePoint8_1.getUserScore();
                        foreach (var wrong in scorePoint8_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点8.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint8_2 = new ScorePoint("8.2", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 2 }, null, CheckPrs.CheckMode.Equal));
                        scorePoint8_2.setDescription(@"PPT.pptx中，第3-7张幻灯片应为一个节，节名称为“食物中的“活”水”");
                        scorePoint8_2.setSolution("");
                        scorePoint8_2.setTotalScore(0.4);
                        scorePoint8_2.setWrongInfoTemplet(@"当前演示文稿的第2节未设置正确");
                        scorePoint8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint8_2.getResult());
                        totalScore += scorePoint8_2.getUserScore();
                        foreach (var wrong in scorePoint8_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点8.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint8_3 = new ScorePoint("8.3", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 3 }, null, CheckPrs.CheckMode.Equal));
                        scorePoint8_3.setDescription(@"PPT.pptx中，第8-10张幻灯片应为一个节，节名称为“氢键的魔力”");
                        scorePoint8_3.setSolution("");
                        scorePoint8_3.setTotalScore(0.4);
                        scorePoint8_3.setWrongInfoTemplet(@"当前演示文稿的第3节未设置正确");
                        scorePoint8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint8_3.getResult());
                        totalScore += scorePoint8_3.getUserScore();
                        foreach (var wrong in scorePoint8_3.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点8.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Wrong messages use the {key} placeholder, so a failure names the
                        // offending slide via the key from CheckAutoSwitchTime.
                        ScorePoint scorePoint9_1 = new ScorePoint("9.1", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1, 10, 0, CheckPrs.CheckMode.Equal));
                        scorePoint9_1.setDescription(@"PPT.pptx中，所有幻灯片的自动换片时间应修改为“10秒”");
                        scorePoint9_1.setSolution("");
                        scorePoint9_1.setTotalScore(0.4);
                        scorePoint9_1.setWrongInfoTemplet(@"当前第{key}张幻灯片的自动换片时间未设置为10秒");
                        scorePoint9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint9_1.getResult());
                        totalScore += scorePoint9_1.getUserScore();
                        foreach (var wrong in scorePoint9_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares transitions for slides 1 to 10 with plain slide-number keys,
                        // including slide 1, which is why the loop below treats slide-1 messages
                        // differently.
                        ScorePoint scorePoint9_2 = new ScorePoint("9.2", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, new List<string>() { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10" }, CheckPrs.CheckMode.Equal));
                        scorePoint9_2.setDescription(@"PPT.pptx中，第2-10张幻灯片的切换方式应修改为“推进”");
                        scorePoint9_2.setSolution("");
                        scorePoint9_2.setTotalScore(0.4);
                        scorePoint9_2.setWrongInfoTemplet(@"当前第{key}张幻灯片的切换效果未设置为“推进”");
                        scorePoint9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint9_2.getResult());
                        totalScore += scorePoint9_2.getUserScore();
                        // The wrong messages are rewritten before being stored. The rewritten list
                        // goes both into wrongInfo and back into the score point.
                        JArray wrongs = new JArray();
                        foreach (var wrong in scorePoint9_2.getWrongInfo())
                        {
                            // A message naming slide 1 is replaced by a fixed text saying slide 1
                            // has a transition. The test is on "第1张", so "第10张" does not match:
                            // the 0 sits between 1 and 张.
                            if (wrong.Contains("第1张"))
                            {
                                wrongs.Add(@"(9.2) 当前第1张幻灯片设置了切换效果");
                                wrongInfo.Add(@"(9.2) 当前第1张幻灯片设置了切换效果");
                            }
                            else
                            {
                                wrongs.Add(wrong);
                                wrongInfo.Add(wrong);
                            }
                        }
                        // Stores the rewritten messages on the score point after data.Add has
                        // already taken getResult. The entry in data was read before this call.
                        scorePoint9_2.setWrongInfo(wrongs);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Keys carry a "_dir" suffix, so the same slides can be keyed separately
                        // from the plain keys used by 9.2.
                        ScorePoint scorePoint9_3 = new ScorePoint("9.3", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 2, 3, 4, 5, 6, 7, 8, 9, 10 }, new List<string>() { "2_dir", "3_dir", "4_dir", "5_dir", "6_dir", "7_dir", "8_dir", "9_dir", "10_dir" }, CheckPrs.CheckMode.Equal));
                        scorePoint9_3.setDescription(@"PPT.pptx中，第2-10张幻灯片的切换效果选项为“自右侧”");
                        scorePoint9_3.setSolution("");
                        scorePoint9_3.setTotalScore(0.4);
                        scorePoint9_3.setWrongInfoTemplet(@"当前第{key}张幻灯片的切换效果选项未设置为“自右侧”");
                        scorePoint9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint9_3.getResult());
                        totalScore += scorePoint9_3.getUserScore();
                        JArray wrongs = new JArray();
                        foreach (var wrong in scorePoint9_3.getWrongInfo())
                        {
                            // Strips the suffix from each message. If key "3_dir" fills {key},
                            // "当前第3_dir张…" becomes "当前第3张…". The extra braces below only form a
                            // nested block.
                            string newWrong = wrong.Replace("_dir", "");
                            {
                                wrongs.Add(newWrong);
                                wrongInfo.Add(newWrong);
                            }
                        }
                        scorePoint9_3.setWrongInfo(wrongs);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same picture comparison as 6.3, with 0 as the fourth argument, checking
                        // only the black-and-white mode value.
                        ScorePoint scorePoint10_1 = new ScorePoint("10.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 5, 0, 0, 12192000, 6858000, new List<string>() { "pic_spPr_bwMode" }, CheckPrs.CheckMode.Equal));
                        scorePoint10_1.setDescription(@"PPT.pptx中，第5张幻灯片中的图片在黑白模式下应修改为“不显示”");
                        scorePoint10_1.setSolution("");
                        scorePoint10_1.setTotalScore(0.4);
                        scorePoint10_1.setWrongInfoTemplet(@"当前图片未设置在黑白模式下不显示");
                        scorePoint10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint10_1.getResult());
                        totalScore += scorePoint10_1.getUserScore();
                        foreach (var wrong in scorePoint10_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点10.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint10_2 = new ScorePoint("10.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 10, 0, 0, 12192000, 6858000, new List<string>() { "pic_spPr_bwMode" }, CheckPrs.CheckMode.Equal));
                        scorePoint10_2.setDescription(@"PPT.pptx中，第10张幻灯片中的图片在黑白模式下应修改为“不显示”");
                        scorePoint10_2.setSolution("");
                        scorePoint10_2.setTotalScore(0.4);
                        scorePoint10_2.setWrongInfoTemplet(@"当前图片未设置在黑白模式下不显示");
                        scorePoint10_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint10_2.getResult());
                        totalScore += scorePoint10_2.getUserScore();
                        foreach (var wrong in scorePoint10_2.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点10.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Looks at the first graphic frame on slide 2 and sets one flag when its
                        // non-visual properties carry a title or a description.
                        ScorePoint scorePoint11_1 = new ScorePoint("11.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                            JObject properties = new JObject();
                            Slide slide = Common.GetSlide(ref doc, 2);
                            if (slide != null)
                            {
                                // Starts from an empty GraphicFrame, so a slide without frames
                                // falls through to the null check below instead of throwing, and
                                // yields no flag.
                                P.GraphicFrame graphicFrame = new P.GraphicFrame();
                                IEnumerable<P.GraphicFrame> graphicFrames = slide.CommonSlideData.ShapeTree.Elements<P.GraphicFrame>();
                                if (graphicFrames.Any()) graphicFrame = graphicFrames.First();
                                string val = "";
                                if (graphicFrame.NonVisualGraphicFrameProperties != null)
                                {
                                    if (graphicFrame.NonVisualGraphicFrameProperties.NonVisualDrawingProperties.Title != null) val += graphicFrame.NonVisualGraphicFrameProperties.NonVisualDrawingProperties.Title;
                                    if (graphicFrame.NonVisualGraphicFrameProperties.NonVisualDrawingProperties.Description != null) val += graphicFrame.NonVisualGraphicFrameProperties.NonVisualDrawingProperties.Description;
                                }
                                // Title and description are joined only to test for non-empty
                                // text. The key is added when either exists and is non-empty, and
                                // otherwise the object stays empty.
                                if (val.Length > 0) properties.Add("gf_nvGraphicFramePr_cNvPr", true);
                            }
                            return properties;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint11_1.setDescription(@"PPT.pptx中，应利用检查辅助功能为幻灯片中缺少可选文字的对象添加恰当的文字");
                        scorePoint11_1.setSolution("");
                        scorePoint11_1.setTotalScore(0.5);
                        scorePoint11_1.setWrongInfoTemplet(@"当前演示文稿中的某些对象未设置可选文字");
                        // The only point using the at-least-one mode. The lambda emits at most one
                        // key, so the single flag decides the point.
                        scorePoint11_1.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint11_1.getResult());
                        totalScore += scorePoint11_1.getUserScore();
                        foreach (var wrong in scorePoint11_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点11.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares notes across the range given by 1 and 10. The template has no
                        // placeholder, so a failure does not say which slide still has notes.
                        ScorePoint scorePoint12_1 = new ScorePoint("12.1", CheckPrs.CheckNotes(ref user_doc, ref answer_doc, 1, 10, CheckPrs.CheckMode.Equal));
                        scorePoint12_1.setDescription(@"PPT.pptx中，应删除所有备注内容");
                        scorePoint12_1.setSolution("");
                        scorePoint12_1.setTotalScore(0.4);
                        scorePoint12_1.setWrongInfoTemplet(@"当前未删除全部备注内容");
                        scorePoint12_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint12_1.getResult());
                        totalScore += scorePoint12_1.getUserScore();
                        foreach (var wrong in scorePoint12_1.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点12.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint13_1 = new ScorePoint("13.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                            // Reads the "sldNum" shape on slides 1 to 10, keyed "<n>_sp".
                            JObject prop = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, "", "sldNum", null, 1, new List<string>() { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp", "10_sp" });
                            foreach (var kv in prop)
                            {
                                // Every value other than "False" collapses to true, so the point
                                // checks only whether each slide has a number shape, not what it
                                // says. Slide 1 passes only when both documents give "False" or
                                // both give true.
                                if (kv.Value.ToString() != "False") prop[kv.Key] = true;
                            }
                            return prop;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint13_1.setDescription(@"PPT.pptx中，应为演示文稿设置幻灯片编号，且首页幻灯片应不显示编号");
                        scorePoint13_1.setSolution("");
                        scorePoint13_1.setTotalScore(0.4);
                        scorePoint13_1.setWrongInfoTemplet(@"当前第{key}张幻灯片的幻灯片编号未设置正确");
                        scorePoint13_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint13_1.getResult());
                        totalScore += scorePoint13_1.getUserScore();
                        JArray wrongs = new JArray();
                        foreach (string wrong in scorePoint13_1.getWrongInfo())
                        {
                            // Removes the "_sp" suffix that the key put into each message, so
                            // "第4_sp张" would read "第4张".
                            string newWrong = wrong.Replace("_sp", "");
                            wrongs.Add(newWrong);
                            wrongInfo.Add(newWrong);
                        }
                        scorePoint13_1.setWrongInfo(wrongs);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点13.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Unlike 13.1, the actual "sldNum" values of slides 2 to 10 are compared,
                        // so each slide's number text must equal the answer's.
                        ScorePoint scorePoint13_2 = new ScorePoint("13.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2, 3, 4, 5, 6, 7, 8, 9, 10 }, "", "sldNum", null, 1, new List<string>() { "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp", "10_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint13_2.setDescription(@"PPT.pptx中，第2-10张幻灯片编号应依次为“1-9”");
                        scorePoint13_2.setSolution("");
                        scorePoint13_2.setTotalScore(0.4);
                        scorePoint13_2.setWrongInfoTemplet(@"当前第{key}张幻灯片的幻灯片编号未设置正确");
                        scorePoint13_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint13_2.getResult());
                        totalScore += scorePoint13_2.getUserScore();
                        JArray wrongs = new JArray();
                        foreach (string wrong in scorePoint13_2.getWrongInfo())
                        {
                            string newWrong = wrong.Replace("_sp", "");
                            wrongs.Add(newWrong);
                            wrongInfo.Add(newWrong);
                        }
                        scorePoint13_2.setWrongInfo(wrongs);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点13.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // For each of slides 2 to 10, works out the number shape's effective
                        // alignment and whether the shape is horizontally centred, walking master,
                        // then layout, then slide, so that later levels overwrite earlier ones.
                        ScorePoint scorePoint13_3 = new ScorePoint("13.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) => {
                            JObject prop = new JObject();
                            // The slide width is parsed from the presentation's slide size. A
                            // missing slide size makes this throw, and the whole point lands in
                            // the catch block.
                            int width = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cx.ToString());
                            // Slide 1 is skipped, because 13.1 expects it to have no number.
                            for (int i = 2; i <= 10; i++)
                            {
                                string algn = "";
                                string algn_sp = "";
                                JObject property = new JObject();
                                Slide slide = Common.GetSlide(ref doc, i);
                                SlideLayout slideLayout = slide?.SlidePart.SlideLayoutPart.SlideLayout;
                                SlideMaster slideMaster = slide?.SlidePart.SlideLayoutPart.SlideMasterPart.SlideMaster;
                                // Reads the master's number shape first, so its alignment and
                                // position act as the fallback.
                                P.Shape slideNumber = Common.GetShape(slideMaster, "", "sldNum", null, 1);
                                Common.GetAllAttributes(slideNumber, "sp", ref property);
                                if (property["sp_txBody_lstStyle_lvl1pPr_algn"] != null) algn = property["sp_txBody_lstStyle_lvl1pPr_algn"].ToString();
                                if (property["sp_spPr_xfrm_off_x"] != null)
                                {
                                    int x = int.Parse(property["sp_spPr_xfrm_off_x"].ToString());
                                    int cx = int.Parse(property["sp_spPr_xfrm_ext_cx"].ToString());
                                    // A shape is centred when its left gap equals its right gap,
                                    // that is when 2x + cx equals the width. With a width of 9000,
                                    // x = 3004 and cx = 3000 give 9008 − 9000 = 8 < 10, so it
                                    // counts as "ctr". x = 3010 gives 20 and does not count. Once
                                    // any level sets "ctr", later levels never clear it.
                                    if (Math.Abs(2 * x + cx - width) < 10) algn_sp = "ctr";
                                }
                                // GetAllAttributes adds into the same object, so it is cleared
                                // before each level. Otherwise master keys would still be read as
                                // if they came from the layout.
                                property.RemoveAll();
                                // At layout level, the first-paragraph alignment is read after the
                                // list-style alignment, so it wins when both exist.
                                slideNumber = Common.GetShape(slideLayout, "", "sldNum", null, 1);
                                Common.GetAllAttributes(slideNumber, "sp", ref property);
                                if (property["sp_txBody_lstStyle_lvl1pPr_algn"] != null) algn = property["sp_txBody_lstStyle_lvl1pPr_algn"].ToString();
                                if (property["sp_txBody_p0_pPr_algn"] != null) algn = property["sp_txBody_p0_pPr_algn"].ToString();
                                if (property["sp_spPr_xfrm_off_x"] != null)
                                {
                                    int x = int.Parse(property["sp_spPr_xfrm_off_x"].ToString());
                                    int cx = int.Parse(property["sp_spPr_xfrm_ext_cx"].ToString());
                                    if (Math.Abs(2 * x + cx - width) < 10) algn_sp = "ctr";
                                }
                                property.RemoveAll();
                                // The slide's own shape is read last, and only its first-paragraph
                                // alignment overrides the value from the levels above.
                                slideNumber = Common.GetShape(slide, "", "sldNum", null, 1);
                                Common.GetAllAttributes(slideNumber, "sp", ref property);
                                if (property["sp_txBody_p0_pPr_algn"] != null) algn = property["sp_txBody_p0_pPr_algn"].ToString();
                                if (property["sp_spPr_xfrm_off_x"] != null)
                                {
                                    int x = int.Parse(property["sp_spPr_xfrm_off_x"].ToString());
                                    int cx = int.Parse(property["sp_spPr_xfrm_ext_cx"].ToString());
                                    if (Math.Abs(2 * x + cx - width) < 10) algn_sp = "ctr";
                                }
                                // Two keys per slide, alignment text and the centre flag ("ctr" or
                                // empty), so the user and answer documents are compared on both.
                                prop.Add(i + "_algn", algn);
                                prop.Add(i + "_sp_algn", algn_sp);
                            }
                            return prop;
                        }, null, CheckPrs.CheckMode.Equal));
                        scorePoint13_3.setDescription(@"PPT.pptx中，幻灯片编号应显示在幻灯片底部正中");
                        scorePoint13_3.setSolution("");
                        scorePoint13_3.setTotalScore(0.4);
                        scorePoint13_3.setWrongInfoTemplet(@"当前第{key}张幻灯片的编号未设置显示于幻灯片的底部正中");
                        scorePoint13_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint13_3.getResult());
                        totalScore += scorePoint13_3.getUserScore();
                        JArray wrongs = new JArray();
                        foreach (string wrong in scorePoint13_3.getWrongInfo())
                        {
                            // Strips both suffixes, so a message built from key "5_sp_algn" or
                            // "5_algn" ends up naming slide "5".
                            string newWrong = wrong.Replace("_sp", "").Replace("_algn","");
                            wrongs.Add(newWrong);
                            wrongInfo.Add(newWrong);
                        }
                        scorePoint13_3.setWrongInfo(wrongs);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点13.3异常!(" + e.Message + ")");
                    }
                    // The answer document is closed after the last point. The user document is
                    // closed after that, outside the answer branch, so it is closed even when the
                    // answer file failed to open.
                    answer_doc.Close();
                }
                user_doc.Close();
            }
            // The optional sections are attached only when they have content, so consumers must
            // allow for "data", "OpenDocErrors" and "WrongInfo" being absent.
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            // Score and Count are always present. When nothing was graded, they are 0 and 0.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
