/*
 * Grades one PowerPoint exercise by comparing a submitted presentation with an answer presentation
 * and returns the outcome as a JSON object. Check opens both files, then runs 52 scoring points in
 * a fixed order. Each point builds a ScorePoint from a CheckPrs comparison, either of a built-in
 * check or of a local delegate that pulls a JObject of properties out of a document. It then adds
 * the point's result, user score and wrong-info messages to shared instance fields. Each point has
 * its own try block, so a failure becomes a message tagged with the point id and grading
 * continues.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;

namespace Ppt.Questions
{
    /// <summary>
    /// Grader for a single exercise. Its only entry points are Availability and Check, and all
    /// grading state lives in the instance fields below. Those fields are filled by Check and never
    /// cleared, so each instance serves one Check call.
    /// </summary>
    class question_139738
    {
        /// <summary>
        /// Object returned by Check. It gets the optional "data", "OpenDocErrors" and "WrongInfo"
        /// arrays, plus "Score" and "Count", only after both documents have been handled.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point that finished without an exception, added from
        /// ScorePoint.getResult in the order the points run. Its Count becomes the "Count" field of
        /// the result, so a point that throws lowers that count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Error strings returned by Common.OpenDoc for either document. They are reported under
        /// "OpenDocErrors" only when at least one was collected.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages for the student: each point's wrong-info lines, plus one
        /// "评分点&lt;id&gt;异常!(message)" line for any point whose try block caught an exception.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Running sum of ScorePoint.getUserScore over the points that completed. It starts at the
        /// default 0, so a run where a document fails to open reports Score 0.
        /// </summary>
        private double totalScore;
        /// <summary>
        /// File names passed to Common.OpenDoc together with the caller's paths. The user and
        /// answer documents are both opened under the same name, PPT.pptx.
        /// </summary>
        private const string user_file = "PPT.pptx";
        private const string source_file = "PPT素材.pptx";
        private const string answer_file = "PPT.pptx";
        /// <summary>
        /// Open handles for the documents. Common.OpenDoc sets them through ref, and Check treats
        /// null as "could not be opened". Both handles are passed by ref into every CheckPrs call
        /// and delegate.
        /// </summary>
        PresentationDocument user_doc, source_doc, answer_doc;

        /// <summary>
        /// Reports whether this grader can be used; it returns the fixed string "available" without
        /// looking at any state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Opens the user document and then the answer document, runs every scoring point only when
        /// both are non-null, closes them, and builds the result object. With a null user document,
        /// nothing is graded and the result holds only OpenDocErrors, Score 0 and Count 0. The
        /// source path is accepted but never opened here.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Every error string OpenDoc yields for the user file is kept, even if user_doc ends
            // up non-null. The null test below decides whether grading goes on.
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                this.openDocErrors.Add(error);
            // Without a user document, the answer document is never opened, and both closes below
            // are skipped because they sit inside these blocks.
            if (user_doc != null)
            {
                // The answer document is opened only after the user document succeeded, so its
                // errors are appended after any user-file errors.
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    this.openDocErrors.Add(error);
                // Every scoring point depends on both handles. If the answer document is null, the
                // user document is still closed at the end of the outer block.
                if (answer_doc != null)
                {
                    #region 一.PPT.pptx文档是否存在
                    // Presence check. The delegate gives {"doc": true} for a non-null document and
                    // an empty object otherwise. CheckPrs.CheckOpenXmlElementProperties runs it
                    // against both documents, and the user side can only be non-null at this
                    // point.
                    GetPrs.GetPropertiesDelegate get1_1 = (ref PresentationDocument d) =>
                    {
                        JObject p = new JObject();
                        if (d != null)
                        {
                            p.Add("doc", true);
                        }
                        return p;
                    };
                    // The configure-then-read sequence below repeats for every point. The id, the
                    // compared properties, the description, an empty solution, the maximum score,
                    // a wrong-info template and a marking mode are set first. Then the result goes
                    // into data, the user score into totalScore, and each wrong-info line into
                    // wrongInfo.
                    try
                    {
                        ScorePoint SP1_1 = new ScorePoint("1.1",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get1_1));
                        SP1_1.setDescription("应存在“PPT.pptx”文件");
                        SP1_1.setSolution("");
                        // Points carry 0.2, 0.3, 0.4 or 0.5. The maxima set across all 52 points
                        // add up to 20: nine points in sections one to three give 2.6, the two 0.5
                        // points give 1.0, and the remaining 41 points at 0.4 give 16.4.
                        SP1_1.setTotalScore(0.2);
                        SP1_1.setWrongInfoTemplet("当前未存在“PPT.pptx”文件");
                        // This mode is used by every point except 11.1, which uses
                        // AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY.
                        SP1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP1_1.getResult());
                        // The score is added only after getResult succeeded. If anything above
                        // throws, neither data nor totalScore changes for this point.
                        totalScore += SP1_1.getUserScore();
                        foreach (string item in SP1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is kept with the point id, so grading can be
                        // followed even when a check throws on an odd document. The point still
                        // counts toward nothing.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 二.幻灯片主题和背景
                    #region 2.1幻灯片主题
                    // 2.1.1 检查“PPT.pptx”主题
                    try
                    {
                        // Theme comparison with an empty string argument and CheckMode.Equal. The
                        // {userValue} placeholder in the template lets the message show the theme
                        // found in the user file.
                        ScorePoint SP2_1 = new ScorePoint("2.1.1",
                            CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
                        SP2_1.setDescription("PPT.pptx中，幻灯片主题应修改为“绿色.thmx”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.3);
                        SP2_1.setWrongInfoTemplet("当前主题为“{userValue}”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 2.2幻灯片母版——标题母版
                    // 2.2.1 检查母版标题文本——对齐方式
                    try
                    {
                        // Master title style check. It passes a one-item list { "绿色" } and asks
                        // only for the level-1 paragraph alignment key. The SP2_1 name is reused
                        // in every block, which is fine because each declaration lives only inside
                        // its own try.
                        ScorePoint SP2_1 = new ScorePoint("2.2.1",
                            CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, new List<string> { "绿色" }, new List<string> { "titleStyle_lvl1pPr_algn" }));
                        SP2_1.setDescription("PPT.pptx中，母版标题文本的对齐方式应为“左对齐”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.3);
                        SP2_1.setWrongInfoTemplet("当前母版标题文本的对齐方式未设置为“左对齐”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.1异常!(" + ex.Message + ")");
                    }
                    // 2.2.2 检查母版标题文本——中文字体、西文字体
                    try
                    {
                        // Same title style check, but with a null list in place of { "绿色" }. It
                        // compares the East Asian and Latin typeface keys of level 1 together, so
                        // both must match for the point to pass.
                        ScorePoint SP2_1 = new ScorePoint("2.2.2",
                            CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, null, new List<string> { "titleStyle_lvl1pPr_defRPr_ea_typeface", "titleStyle_lvl1pPr_defRPr_latin_typeface" }));
                        SP2_1.setDescription("PPT.pptx中，母版标题的中文字体应为“方正姚体”，西文字体为“Arial”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.3);
                        SP2_1.setWrongInfoTemplet("当前母版标题的字体未设置正确");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.2异常!(" + ex.Message + ")");
                    }
                    // 2.2.3 检查母版标题文本——文本效果
                    GetPrs.GetPropertiesDelegate get2_2_3 = (ref PresentationDocument d) =>
                    {
                        // Detects any WordArt-like styling on the master title. It counts three
                        // kinds of non-empty run properties and adds {"effectLst": true} only when
                        // their combined count exceeds 1.
                        JObject p = new JObject();
                        // Flattened title style properties from GetPrs.GetTitleStyle. The loop
                        // tests only whether a key contains a fragment, so a property repeated on
                        // several levels is counted once per key.
                        JObject t = GetPrs.GetTitleStyle(ref d);
                        // Counters for non-empty keys mentioning defRPr_ln (outline),
                        // defRPr_solidFill (fill) and defRPr_effectLst (effects).
                        int n = 0;
                        int fill = 0;
                        int e = 0;
                        foreach (KeyValuePair<string, JToken> pr in t)
                        {
                            // A key counts only when its value's text is non-empty. A key that
                            // exists with an empty string does not add to any counter.
                            if (pr.Key.Contains("defRPr_ln") && pr.Value.ToString().Length > 0)
                            {
                                n++;
                            }
                            if (pr.Key.Contains("defRPr_solidFill") && pr.Value.ToString().Length > 0)
                            {
                                fill++;
                            }
                            if (pr.Key.Contains("defRPr_effectLst") && pr.Value.ToString().Length > 0)
                            {
                                e++;
                            }
                        }
                        // Worked case: an outline key plus a fill key gives 1 + 1 + 0 = 2 > 1, so
                        // effectLst is set. A lone fill key gives 1, so the object stays empty and
                        // the property is missing on that side.
                        if (n + fill + e > 1)
                        {
                            p.Add("effectLst", true);
                        }
                        return p;
                    };
                    try
                    {
                        // Compares the delegate's output for user and answer. When the answer
                        // shows styling and the user file does not, the user side lacks the
                        // effectLst key.
                        ScorePoint SP2_1 = new ScorePoint("2.2.3",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get2_2_3));
                        SP2_1.setDescription("PPT.pptx中，应为幻灯片标题文本设置一种艺术字样式");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.3);
                        SP2_1.setWrongInfoTemplet("当前母版标题未设置一种艺术字样式");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 2.3幻灯片母版——内容母版
                    // 2.3.1 检查母版内容占位符——第一级文本中文字体，西文字体，字号
                    try
                    {
                        // Body style check on level 1 with a null list argument. Font size, East
                        // Asian typeface and Latin typeface are checked together, so one wrong
                        // value fails all three.
                        ScorePoint SP2_1 = new ScorePoint("2.3.1",
                            CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, null, new List<string> { "bodyStyle_lvl1pPr_defRPr_sz", "bodyStyle_lvl1pPr_defRPr_ea_typeface", "bodyStyle_lvl1pPr_defRPr_latin_typeface" }));
                        SP2_1.setDescription("PPT.pptx中，幻灯片内容占位符中第一级文本中文字体应修改为“华文细黑”，西文字体为“Arial”，字号为“28”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.3);
                        SP2_1.setWrongInfoTemplet("当前母版内容占位符的一级段落的字体、字号未设置正确");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.1异常!(" + ex.Message + ")");
                    }
                    // 2.3.2 检查母版内容占位符——第一级项目符号
                    try
                    {
                        // The level-1 bullet is compared by an image hash key, so the bullet
                        // picture must match the answer's picture, not just exist.
                        ScorePoint SP2_1 = new ScorePoint("2.3.2",
                            CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, null, new List<string> { "bodyStyle_lvl1pPr_buBlip_blip_image_hash" }));
                        SP2_1.setDescription("PPT.pptx中，幻灯片内容占位符中第一级文本项目符号应修改为“水滴.jpg”图片");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.3);
                        SP2_1.setWrongInfoTemplet("当前母版内容占位符的一级项目符号未设置为图片“水滴.jpg”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.2异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #endregion

                    #region 三.第1张幻灯片
                    // 3.1 第1张幻灯片的标题
                    try
                    {
                        // Title placeholder on slide 1. It looks for placeholder type "ctrTitle",
                        // accepts the name list { "标题", "Title" } with count 1, and compares the
                        // key "1_sp". The user's title text feeds {userValue}.
                        ScorePoint SP2_1 = new ScorePoint("3.1",
                            CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题", "Title" }, 1, new List<string> { "1_sp" }));
                        SP2_1.setDescription("PPT.pptx中，第1张幻灯片中标题文本为“食物......奇妙”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.3);
                        SP2_1.setWrongInfoTemplet("当前标题为“{userValue}”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }
                    // 3.2 第1张幻灯片的副标题
                    try
                    {
                        // Same shape lookup as 3.1, but for placeholder type "subTitle" with one
                        // name. It also compares the "1_sp" key of slide 1.
                        ScorePoint SP2_1 = new ScorePoint("3.2",
                            CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string> { "1_sp" }));
                        SP2_1.setDescription("PPT.pptx中，第1张幻灯片中副标题文本为“吃喝的科学”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.3);
                        SP2_1.setWrongInfoTemplet("当前副标题为“{userValue}”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 四.第2张幻灯片
                    // 4.1 第2张幻灯片中SmartArt图形的布局
                    try
                    {
                        // SmartArt layout on slide 2. The rectangle arguments 0, 0, 12192000,
                        // 6858000 equal the standard widescreen slide size in EMUs (13.333 by 7.5
                        // inches), and the trailing 1 is passed unchanged.
                        ScorePoint SP2_1 = new ScorePoint("4.1",
                            CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 2, 0, 0, 12192000, 6858000, 1));
                        SP2_1.setDescription("PPT.pptx中，第2张幻灯片中应存在“带形箭头”的SmartArt图形");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前未插入布局为“带形箭头”的SmartArt");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }
                    // 4.2 第2张幻灯片中SmartArt图形的背景
                    try
                    {
                        // SmartArt data on slide 2, passed a rectangle enlarged by 360000 EMU (1
                        // cm) on each side: -360000 and -360000 at the start, 12192000 + 360000 =
                        // 12552000 and 6858000 + 360000 = 7218000 at the end. The background image
                        // hash and its alphaModFix are compared together.
                        ScorePoint SP2_1 = new ScorePoint("4.2",
                            CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, new List<string> { "0_doc_pres_image_hash", "0_doc_blip_alphaModFix" }));
                        SP2_1.setDescription("PPT.pptx中，第2张幻灯片中SmartArt图形的背景应为“意大利面.jpg”图片，且图片透明度为“15%”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前SmartArt的背景图片未设置为“意大利面.jpg”，或者图片透明度未设置为“15%”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }
                    // 4.3 第2张幻灯片中SmartArt图形的左侧文字
                    try
                    {
                        // Same SmartArt lookup and rectangle as 4.2, comparing only the key "0_0".
                        // The template shows the user's text for that node through {userValue}.
                        ScorePoint SP2_1 = new ScorePoint("4.3",
                            CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, new List<string> { "0_0" }));
                        SP2_1.setDescription("PPT.pptx中，第2张幻灯片中SmartArt图形左侧形状中应为第3张幻灯片中的文字");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前SmartArt的左侧形状的文本为“{userValue}”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }
                    // 4.4 第2张幻灯片中SmartArt图形的右侧文字
                    try
                    {
                        // Identical to 4.3 except that it compares key "0_1". The template reports
                        // the user's text for that node.
                        ScorePoint SP2_1 = new ScorePoint("4.4",
                            CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, new List<string> { "0_1" }));
                        SP2_1.setDescription("PPT.pptx中，第2张幻灯片中SmartArt图形右侧形状中应为第8张幻灯片中的文字");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前SmartArt的右侧形状的文本为“{userValue}”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 五.第3、8张幻灯片
                    // 5.1 第3、8张幻灯片的版式
                    try
                    {
                        // Layout of slide 3 only. The section header title names two slides, but
                        // 5.1 and 5.2 score slide 3 and slide 8 separately, so each can pass or
                        // fail alone.
                        ScorePoint SP2_1 = new ScorePoint("5.1",
                            CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 3 }));
                        SP2_1.setDescription("PPT.pptx中，第3张幻灯片的版式应为“节标题”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The second half of the pair: slide 8's layout, scored separately from
                        // slide 3.
                        ScorePoint SP2_1 = new ScorePoint("5.2",
                            CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 8 }));
                        SP2_1.setDescription("PPT.pptx中，第8张幻灯片的版式应为“节标题”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }
                    // 5.3 第3张幻灯片中标题文本的颜色
                    try
                    {
                        // Title text colour on slide 3. It looks for the placeholder of type
                        // "title" named "标题", count 1, with an empty string argument.
                        ScorePoint SP2_1 = new ScorePoint("5.3",
                            CheckPrs.CheckColor(ref user_doc, ref answer_doc, new List<int> { 3 }, "", "title", new List<string> { "标题" }, 1));
                        SP2_1.setDescription("PPT.pptx中，第3张幻灯片中标题文本填充颜色应修改为“绿色”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前标题文本的颜色未设置为“绿色”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }
                    // 5.4 第8张幻灯片中标题文本的颜色
                    try
                    {
                        // Same colour check as 5.3, but on slide 8.
                        ScorePoint SP2_1 = new ScorePoint("5.4",
                            CheckPrs.CheckColor(ref user_doc, ref answer_doc, new List<int> { 8 }, "", "title", new List<string> { "标题" }, 1));
                        SP2_1.setDescription("PPT.pptx中，第8张幻灯片中标题文本填充颜色应修改为“绿色”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前标题文本的颜色未设置为“绿色”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 六.第5、10张幻灯片
                    // 6.1 第5张幻灯片的版式
                    try
                    {
                        // Layout of slide 5 only. Slide 10 gets its own point, 6.2, with the same
                        // template.
                        ScorePoint SP2_1 = new ScorePoint("6.1",
                            CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 5 }));
                        SP2_1.setDescription("PPT.pptx中，第5张幻灯片的版式应为“两栏内容”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }
                    // 6.2 第10张幻灯片的版式
                    try
                    {
                        // Layout of slide 10, compared the same way as 6.1.
                        ScorePoint SP2_1 = new ScorePoint("6.2",
                            CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 10 }));
                        SP2_1.setDescription("PPT.pptx中，第10张幻灯片的版式应为“两栏内容”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }
                    // 6.3 第5张幻灯片右侧图片的图片
                    try
                    {
                        // Picture on slide 5, matched by image hash. The rectangle starts at x
                        // 3000000 EMU and runs to the slide's full width and height, so it covers
                        // the slide from that x to the right edge.
                        ScorePoint SP2_1 = new ScorePoint("6.3",
                            CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 5, 3000000, 0, 12192000, 6858000, new List<string> { "image_hash" }));
                        SP2_1.setDescription("PPT.pptx中，第5张幻灯片右侧应存在“冰箱中的食品.jpg”图片");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前幻灯片右侧未插入图片“冰箱中的食品.jpg”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }
                    // 6.4 第10张幻灯片右侧图片的图片
                    try
                    {
                        ScorePoint SP2_1 = new ScorePoint("6.4",
                            CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 10, 3000000, 0, 12192000, 6858000, new List<string> { "image_hash" }));
                        SP2_1.setDescription("PPT.pptx中，第10张幻灯片右侧应存在“揉面.jpg”图片");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前幻灯片右侧未插入图片“揉面.jpg”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + ex.Message + ")");
                    }
                    // 6.5 第5张幻灯片右侧图片的样式
                    try
                    {
                        // Style of the same slide 5 picture, within the same rectangle as 6.3. It
                        // compares preset geometry and outline colour together.
                        ScorePoint SP2_1 = new ScorePoint("6.5",
                            CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 5, 3000000, 0, 12192000, 6858000, new List<string> { "pic_spPr_prstGeom_prst", "pic_spPr_ln_solidFill_srgbClr_val" }));
                        SP2_1.setDescription("PPT.pptx中，第5张幻灯片中右侧图片样式应修改为“圆形对角，白色”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前幻灯片右侧图片的样式未设置为“圆形对角，白色”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }
                    // 6.6 第10张幻灯片右侧图片的样式
                    try
                    {
                        // Style of the slide 10 picture. It compares five keys at once: fill
                        // colour, fill shade, outer shadow blur, line width and line colour. Any
                        // mismatch fails the point.
                        ScorePoint SP2_1 = new ScorePoint("6.6",
                            CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 10, 3000000, 0, 12192000, 6858000, new List<string> { "pic_spPr_solidFill_srgbClr_val", "pic_spPr_solidFill_srgbClr_shade_val", "pic_spPr_effectLst_outerShdw_blurRad", "pic_spPr_ln_w", "pic_spPr_ln_solidFill_srgbClr_val" }));
                        SP2_1.setDescription("PPT.pptx中，第10张幻灯片中右侧图片样式应修改为“旋转，白色”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前幻灯片右侧图片的样式未设置为“旋转，白色”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常!(" + ex.Message + ")");
                    }
                    // 6.7 第10张幻灯片右侧图片的旋转角度
                    try
                    {
                        // Only the rotation attribute of the slide 10 picture's transform is
                        // compared, in the same rectangle as 6.4 to 6.6.
                        ScorePoint SP2_1 = new ScorePoint("6.7",
                            CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 10, 3000000, 0, 12192000, 6858000, new List<string> { "pic_spPr_xfrm_rot" }));
                        SP2_1.setDescription("PPT.pptx中，第10张幻灯片中右侧图片的旋转角度应修改为“6°”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前幻灯片右侧图片未旋转“6°”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.7异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 七.第6张幻灯片
                    #region 7.1 第6张幻灯片中的图表
                    // 7.1.1 图表
                    GetPrs.GetPropertiesDelegate get7_1_1 = (ref PresentationDocument d) =>
                    {
                        // Chart series and data of the scatter chart on slide 6, in the full-slide
                        // rectangle. The result merges "0_ser" with every key the chart-data
                        // reader returns.
                        JObject p = new JObject();
                        JObject g = GetPrs.GetChartSeriesLayout(ref d, 6, 0, 0, 12192000, 6858000, 1);
                        // "0_ser" is copied only when the series-layout reader produced it.
                        // Without it, the user side simply lacks that key.
                        if (g["0_ser"] != null)
                        {
                            p.Add("0_ser", g["0_ser"]);
                        }
                        // g is reused for the chart data. Every key is copied over, so the
                        // comparison covers all values GetChartData reports, next to the series
                        // layout.
                        g = GetPrs.GetChartData(ref d, 6, 0, 0, 12192000, 6858000, 1);
                        foreach (KeyValuePair<string, JToken> pr in g)
                        {
                            p.Add(pr.Key, pr.Value);
                        }
                        return p;
                    };
                    try
                    {
                        // A half-point check whose one result covers both chart presence and data
                        // source, because all collected keys are compared together.
                        ScorePoint SP2_1 = new ScorePoint("7.1.1",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get7_1_1));
                        SP2_1.setDescription("PPT.pptx中，第6张幻灯片中应存在“散点图”图表，且数据来源为该幻灯片表格数据");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.5);
                        SP2_1.setWrongInfoTemplet("当前未插入散点图图表，或者散点图的数据未设置正确");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 7.2 第6张幻灯片中图表的坐标轴
                    // 7.2.1 纵坐标轴刻度设置
                    GetPrs.GetPropertiesDelegate get7_2_1 = (ref PresentationDocument d) =>
                    {
                        // Scaling of the left axis on slide 6's chart. Missing attributes are
                        // filled with defaults, so an axis left on automatic reports min "0", max
                        // "1" and major unit "0.2".
                        JObject p = new JObject();
                        JObject g = new JObject();
                        // The chart space is found on slide 6 with the full-slide rectangle; null
                        // means no chart there, and the delegate returns an empty object.
                        ChartSpace cS = Common.GetChartSpace(ref d, 6, 0, 0, 12192000, 6858000, 1);
                        if (cS != null)
                        {
                            if (cS.Descendants<PlotArea>().Any())
                            {
                                // A scatter chart uses two valAx elements, so the axis position is
                                // what tells them apart. "l" picks the vertical axis here and "b"
                                // the horizontal one elsewhere.
                                ValueAxis vA_0 = cS.Descendants<PlotArea>().First().Elements<ValueAxis>().Where(vA => vA.AxisPosition.Val + "" == "l").FirstOrDefault();
                                if (vA_0 != null)
                                {
                                    // Flattens the axis attributes into g, with keys prefixed by
                                    // the element's local name, such as valAx_scaling_min_val.
                                    Common.GetAllAttributes(vA_0, vA_0.LocalName, ref g);
                                    if (g["valAx_scaling_min_val"] != null)
                                    {
                                        p.Add("valAx_scaling_min_val", g["valAx_scaling_min_val"]);
                                    }
                                    else
                                    {
                                        // Default used when the file sets no explicit minimum. A
                                        // user file with no scaling elements therefore compares as
                                        // 0 / 1 / 0.2.
                                        p.Add("valAx_scaling_min_val", "0");
                                    }
                                    if (g["valAx_scaling_max_val"] != null)
                                    {
                                        p.Add("valAx_scaling_max_val", g["valAx_scaling_max_val"]);
                                    }
                                    else
                                    {
                                        // Default used when the file sets no explicit maximum.
                                        p.Add("valAx_scaling_max_val", "1");
                                    }
                                    if (g["valAx_majorUnit_val"] != null)
                                    {
                                        p.Add("valAx_majorUnit_val", g["valAx_majorUnit_val"]);
                                    }
                                    else
                                    {
                                        // Default used when the file sets no explicit major unit.
                                        p.Add("valAx_majorUnit_val", "0.2");
                                    }
                                }
                            }
                        }
                        return p;
                    };
                    try
                    {
                        ScorePoint SP2_1 = new ScorePoint("7.2.1",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get7_2_1));
                        SP2_1.setDescription("PPT.pptx中，第6张幻灯片中图表的纵坐标最大值应为“1”，最小值为“0”，主要单位为“0.2”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前图表纵坐标的刻度单位未设置正确");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.1异常!(" + ex.Message + ")");
                    }
                    // 7.2.2 坐标轴“显示图表网格线”
                    GetPrs.GetPropertiesDelegate get7_2_2 = (ref PresentationDocument d) =>
                    {
                        // Gridline presence on both axes of slide 6's chart. Each axis adds its
                        // key only when it has a majorGridlines element, so a missing key means no
                        // gridlines on that axis.
                        JObject p = new JObject();
                        ChartSpace cS = Common.GetChartSpace(ref d, 6, 0, 0, 12192000, 6858000, 1);
                        if (cS != null)
                        {
                            if (cS.Descendants<PlotArea>().Any())
                            {
                                ValueAxis vA_0 = cS.Descendants<PlotArea>().First().Elements<ValueAxis>().Where(vA => vA.AxisPosition.Val + "" == "l").FirstOrDefault();
                                // Both the left-axis lookup and the gridline test must succeed
                                // before l_majorGirdlines is set to true.
                                if (vA_0 != null && vA_0.MajorGridlines != null)
                                {
                                    p.Add("l_majorGirdlines", true);
                                }
                                // The same test for the bottom axis, which sets b_majorGirdlines.
                                // The key names are compared as spelled, so they must stay the
                                // same on both sides.
                                ValueAxis vA_1 = cS.Descendants<PlotArea>().First().Elements<ValueAxis>().Where(vA => vA.AxisPosition.Val + "" == "b").FirstOrDefault();
                                if (vA_1 != null && vA_1.MajorGridlines != null)
                                {
                                    p.Add("b_majorGirdlines", true);
                                }
                            }
                        }
                        return p;
                    };
                    try
                    {
                        ScorePoint SP2_1 = new ScorePoint("7.2.2",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get7_2_2));
                        SP2_1.setDescription("PPT.pptx中，第6张幻灯片中图表的网格线应显示");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前图表未设置网格线");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.2异常!(" + ex.Message + ")");
                    }
                    // 7.2.3 标记类型：圆形
                    GetPrs.GetPropertiesDelegate get7_2_3 = (ref PresentationDocument d) =>
                    {
                        JObject p = new JObject();
                        // Marker symbol of the first scatter series anywhere under the first plot
                        // area, found with Descendants, so it is searched at any depth.
                        ChartSpace cS = Common.GetChartSpace(ref d, 6, 0, 0, 12192000, 6858000, 1);
                        if (cS != null)
                        {
                            if (cS.Descendants<PlotArea>().Any())
                            {
                                ScatterChartSeries sCS = cS.Descendants<PlotArea>().First().Descendants<ScatterChartSeries>().FirstOrDefault();
                                // The null-conditional chain means a series with no marker, or a
                                // marker with no symbol, adds nothing. An empty object results in
                                // that case.
                                if (sCS?.Marker?.Symbol != null)
                                {
                                    p.Add("marker_symbol", sCS.Marker.Symbol.Val + "");
                                }
                            }
                        }
                        return p;
                    };
                    try
                    {
                        ScorePoint SP2_1 = new ScorePoint("7.2.3",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get7_2_3));
                        SP2_1.setDescription("PPT.pptx中，第6张幻灯片中图表的数据标记类型应为“圆形”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前图表数据标记的类型未设置为“圆形”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 7.3 第6张幻灯片中图表的数据标签
                    // 7.3.1 系列1数据标签显示
                    GetPrs.GetPropertiesDelegate get7_3_1 = (ref PresentationDocument d) =>
                    {
                        JObject p = new JObject();
                        // Data label visibility of the first scatter series. It reads the delete
                        // element's attributes, or reports delete_val "0" when there is no such
                        // element.
                        ChartSpace cS = Common.GetChartSpace(ref d, 6, 0, 0, 12192000, 6858000, 1);
                        if (cS != null)
                        {
                            if (cS.Descendants<PlotArea>().Any())
                            {
                                // Elements searches only the direct children of the first plot
                                // area. When no series is found, the check falls to the else
                                // branch below.
                                ScatterChartSeries sCS = cS.Descendants<PlotArea>().First()?.Elements<ScatterChartSeries>().FirstOrDefault();
                                // The chain gives null when the series, its dLbls or its delete
                                // element is missing. All three cases take the "0" default.
                                if (sCS?.Elements<DataLabels>().FirstOrDefault()?.Elements<Delete>().FirstOrDefault() != null)
                                {
                                    // The delete element is fetched again for each argument. Its
                                    // attributes are flattened under its local name into p itself.
                                    Common.GetAllAttributes(sCS.Elements<DataLabels>().FirstOrDefault().Elements<Delete>().FirstOrDefault(), sCS.Elements<DataLabels>().FirstOrDefault().Elements<Delete>().FirstOrDefault().LocalName, ref p);
                                }
                                else
                                {
                                    // A missing delete element is treated as "not deleted". The
                                    // answer file's own delete value decides whether that matches.
                                    p.Add("delete_val", "0");
                                }
                            }
                        }
                        return p;
                    };
                    try
                    {
                        ScorePoint SP2_1 = new ScorePoint("7.3.1",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get7_3_1));
                        SP2_1.setDescription("PPT.pptx中，应为第6张幻灯片中图表添加数据标签");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前图表未显示数据标签");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3.1异常!(" + ex.Message + ")");
                    }
                    // 7.3.2 数据标签包括的内容
                    try
                    {
                        ScorePoint SP2_1 = new ScorePoint("7.3.2",
                            CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, 6, 0, 0, 12192000, 6858000, 1, "", 0, new List<string> { "showSerName_val", "showVal_val" }));
                        SP2_1.setDescription("PPT.pptx中，应为第6张幻灯片中图表数据标签应包括“系列名称”，且不包括“Y值”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前图表的数据标签未包括“系列名称”，或者包含了“Y值”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3.2异常!(" + ex.Message + ")");
                    }
                    // 7.3.3 数据标签内容
                    GetPrs.GetPropertiesDelegate get7_3_3 = (ref PresentationDocument d) =>
                    {
                        JObject p = new JObject();
                        // Custom text of each data label of the first scatter series, keyed by
                        // label index. For example, a label with idx 3 and text "A" adds {"3":
                        // "A"}.
                        ChartSpace cS = Common.GetChartSpace(ref d, 6, 0, 0, 12192000, 6858000, 1);
                        if (cS != null)
                        {
                            if (cS.Descendants<PlotArea>().Any())
                            {
                                ScatterChartSeries sCS = cS.Descendants<PlotArea>().First()?.Elements<ScatterChartSeries>().FirstOrDefault();
                                // Only the first dLbls element of the series is read. Without one,
                                // the object stays empty.
                                if (sCS?.Elements<DataLabels>().FirstOrDefault() != null)
                                {
                                    foreach (DataLabel dL in sCS.Elements<DataLabels>().FirstOrDefault().Elements<DataLabel>())
                                    {
                                        // Labels with no tx element are skipped, so only labels
                                        // with custom text take part in the comparison.
                                        if (dL.Elements<ChartText>().Any())
                                        {
                                            ChartText cText = dL.Elements<ChartText>().First();
                                            // The index is made into a string with "" + so it can
                                            // serve as a JObject key. The label's InnerText holds
                                            // all of its text runs joined together.
                                            p.Add("" + dL.Index.Val, cText.InnerText);
                                        }
                                    }
                                }
                            }
                        }
                        return p;
                    };
                    try
                    {
                        ScorePoint SP2_1 = new ScorePoint("7.3.3",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get7_3_3));
                        SP2_1.setDescription("PPT.pptx中，第6张幻灯片中图表各数据标签内容应参照“PPT参考效果.docx”文件");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前图表的数据标签内容未设置正确");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 7.4 第6张幻灯片中图表的图例和标题
                    // 7.4.1 是否显示图例
                    GetPrs.GetPropertiesDelegate get7_4_1 = (ref PresentationDocument d) =>
                    {
                        JObject p = new JObject();
                        // Legend presence on slide 6's chart. It sets legend true or false when a
                        // chart element exists, and returns an empty object when there is none.
                        ChartSpace cS = Common.GetChartSpace(ref d, 6, 0, 0, 12192000, 6858000, 1);
                        Chart chart = cS?.Elements<Chart>().FirstOrDefault();
                        if (chart != null)
                        {
                            if (chart?.Legend != null)
                            {
                                p.Add("legend", true);
                            }
                            else
                            {
                                // An explicit false (no legend) is stored, so a chart with no
                                // legend still produces the key, and the comparison has a value on
                                // both sides.
                                p.Add("legend", false);
                            }
                        }
                        return p;
                    };
                    try
                    {
                        ScorePoint SP2_1 = new ScorePoint("7.4.1",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get7_4_1));
                        SP2_1.setDescription("PPT.pptx中，第6张幻灯片中图表的图例应设置为“无”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前图表图例未设置为“无”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4.1异常!(" + ex.Message + ")");
                    }
                    // 7.4.2 是否显示图表标题
                    GetPrs.GetPropertiesDelegate get7_4_2 = (ref PresentationDocument d) =>
                    {
                        JObject p = new JObject();
                        // Chart title of slide 6's chart. It gives the title's InnerText when a
                        // title element exists, false when it does not, and nothing when there is
                        // no chart.
                        ChartSpace cS = Common.GetChartSpace(ref d, 6, 0, 0, 12192000, 6858000, 1);
                        Chart chart = cS?.Elements<Chart>().FirstOrDefault();
                        if (chart != null)
                        {
                            if (chart?.Title != null)
                            {
                                p.Add("title", chart?.Title.InnerText);
                            }
                            else
                            {
                                // false in place of text marks a chart without a title. This lets
                                // a title-less answer chart match a title-less user chart.
                                p.Add("title", false);
                            }
                        }
                        return p;
                    };
                    try
                    {
                        ScorePoint SP2_1 = new ScorePoint("7.4.2",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get7_4_2));
                        SP2_1.setDescription("PPT.pptx中，第6张幻灯片中图表的标题应设置为“无”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前图表标题未设置为“无”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4.2异常!(" + ex.Message + ")");
                    }
                    // 7.4.3 横坐标轴标题
                    GetPrs.GetPropertiesDelegate get7_4_3 = (ref PresentationDocument d) =>
                    {
                        JObject p = new JObject();
                        ChartSpace cS = Common.GetChartSpace(ref d, 6, 0, 0, 12192000, 6858000, 1);
                        if (cS != null)
                        {
                            if (cS.Descendants<PlotArea>().Any())
                            {
                                // Horizontal axis title. The bottom ("b") value axis is chosen,
                                // and its title text is stored under b_title only when a title
                                // with chart text exists.
                                ValueAxis vA_0 = cS.Descendants<PlotArea>().First().Elements<ValueAxis>().Where(vA => vA.AxisPosition.Val + "" == "b").FirstOrDefault();
                                // Any missing link (axis, title or its text) leaves the object
                                // empty, so the {userValue} message then has no user text to show.
                                if (vA_0?.Title?.ChartText != null)
                                {
                                    p.Add("b_title", vA_0.Title.ChartText.InnerText);
                                }
                            }
                        }
                        return p;
                    };
                    try
                    {
                        ScorePoint SP2_1 = new ScorePoint("7.4.3",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get7_4_3));
                        SP2_1.setDescription("PPT.pptx中，第6张幻灯片中图表横坐标轴标题应设置为“含水量%”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前图表横坐标标题为“{userValue}”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4.3异常!(" + ex.Message + ")");
                    }
                    // 7.4.4 纵坐标轴标题及文字方向
                    GetPrs.GetPropertiesDelegate get7_4_4 = (ref PresentationDocument d) =>
                    {
                        JObject p = new JObject();
                        ChartSpace cS = Common.GetChartSpace(ref d, 6, 0, 0, 12192000, 6858000, 1);
                        if (cS != null)
                        {
                            if (cS.Descendants<PlotArea>().Any())
                            {
                                // Vertical axis title and text direction. This picks the left
                                // ("l") axis, although the keys below use the b_title prefix. Both
                                // sides are built by this delegate, so the keys match.
                                ValueAxis vA_0 = cS.Descendants<PlotArea>().First().Elements<ValueAxis>().Where(vA => vA.AxisPosition.Val + "" == "l").FirstOrDefault();
                                if (vA_0?.Title?.ChartText != null)
                                {
                                    // Title text of the left axis, stored under b_title.
                                    p.Add("b_title", vA_0.Title.ChartText.InnerText);
                                }
                                // The vert attribute of the title's body properties is stored only
                                // when present, so a title without an explicit direction adds no
                                // vertical key.
                                if (vA_0?.Title?.TextProperties?.BodyProperties?.Vertical != null)
                                {
                                    // ToString on the vert value gives the string that is compared
                                    // with the answer file's value.
                                    p.Add("b_title_txPr_bodyPr_vert", vA_0.Title.TextProperties.BodyProperties.Vertical.ToString());
                                }
                            }
                        }
                        return p;
                    };
                    try
                    {
                        ScorePoint SP2_1 = new ScorePoint("7.4.4",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get7_4_4));
                        SP2_1.setDescription("PPT.pptx中，第6张幻灯片中图表纵坐标轴标题应设置为“水活度”，且文字方向为“竖排”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前图表纵坐标标题未设置为“水活度”，或者文字方向未设置为“竖排”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 7.5 第6张幻灯片中图表的动画设置
                    // 7.5.1 图表的动画效果
                    try
                    {
                        // Entrance animation of the chart on slide 6, using the enlarged
                        // rectangle. The arguments 1 and 1 are passed as they stand, and the
                        // transition and filter of animation entry 1 are compared together.
                        ScorePoint SP2_1 = new ScorePoint("7.5.1",
                            CheckPrs.CheckChartAnimationsInSlide(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, 1, new List<int> { 1 }, new List<string> { "1_animEffect_transition", "1_animEffect_filter" }));
                        SP2_1.setDescription("PPT.pptx中，应为第6张幻灯片中图表添加“淡出”的进入动画");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前图表未设置“淡出”进入动画");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.5.1异常!(" + ex.Message + ")");
                    }
                    // 7.5.2 图表的动画效果选项
                    try
                    {
                        // Same animation lookup, reading the build-chart setting of entry 2 only.
                        ScorePoint SP2_1 = new ScorePoint("7.5.2",
                            CheckPrs.CheckChartAnimationsInSlide(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, 1, new List<int> { 2 }, new List<string> { "2_bldGraphic_bldSub_bldChart_bld" }));
                        SP2_1.setDescription("PPT.pptx中，第6张幻灯片中图表的动画效果选项应修改为“按类别”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前图表的动画选项未设置为“按类别”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.5.2异常!(" + ex.Message + ")");
                    }
                    // 7.5.3 图表坐标轴的动画效果
                    try
                    {
                        // Same lookup over entries 1 to 5. The "par_cnt" key is compared together
                        // with five build-chart values, so the number of entries and each entry's
                        // setting must all match.
                        ScorePoint SP2_1 = new ScorePoint("7.5.3",
                            CheckPrs.CheckChartAnimationsInSlide(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, 1, new List<int> { 1, 2, 3, 4, 5 }, new List<string> { "par_cnt", "1_bldGraphic_bldSub_bldChart_bld", "2_bldGraphic_bldSub_bldChart_bld", "3_bldGraphic_bldSub_bldChart_bld", "4_bldGraphic_bldSub_bldChart_bld", "5_bldGraphic_bldSub_bldChart_bld" }));
                        SP2_1.setDescription("PPT.pptx中，第6张幻灯片中图表的坐标轴动画效果应设置为“无”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前图表的坐标轴的动画未设置为“无”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.5.3异常!(" + ex.Message + ")");
                    }
                    // 7.5.4 图表数据点的动画效果
                    try
                    {
                        // Chart data in the enlarged rectangle with an empty string and 0 as extra
                        // arguments. No key list is given, so what is compared is whatever
                        // CheckChartData returns.
                        ScorePoint SP2_1 = new ScorePoint("7.5.4",
                            CheckPrs.CheckChartData(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, "", 0));
                        SP2_1.setDescription("PPT.pptx中，第6张幻灯片中图表的数据点的动画开始方式应为“从右向左依次出现”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前图表的数据点的动画方向未设置为“从右向左依次出现”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.5.4异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #endregion

                    #region 八.演示文稿的节
                    // 8.1 第1-2张幻灯片为一个节，节名称为“封面和目录”
                    try
                    {
                        // Section 1. The list { 1 } names a section by position, not a slide, so
                        // 8.2 and 8.3 pass 2 and 3 for the later sections.
                        ScorePoint SP2_1 = new ScorePoint("8.1",
                            CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int> { 1 }));
                        SP2_1.setDescription("PPT.pptx中，第1-2张幻灯片应为一个节，节名称为“封面和目录”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前演示文稿的第1节未设置正确");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")");
                    }
                    // 8.2 第3-7张幻灯片为一个节，节名称为“食物中的“活”水”
                    try
                    {
                        ScorePoint SP2_1 = new ScorePoint("8.2",
                            CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int> { 2 }));
                        SP2_1.setDescription("PPT.pptx中，第3-7张幻灯片应为一个节，节名称为“食物中的“活”水”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前演示文稿的第2节未设置正确");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + ex.Message + ")");
                    }
                    // 8.3 第8-10张幻灯片为一个节，节名称为“氢键的魔力”
                    try
                    {
                        ScorePoint SP2_1 = new ScorePoint("8.3",
                            CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int> { 3 }));
                        SP2_1.setDescription("PPT.pptx中，第8-10张幻灯片应为一个节，节名称为“氢键的魔力”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前演示文稿的第3节未设置正确");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 九.幻灯片的切换效果
                    // 9.1 所有幻灯片的自动换片时间
                    try
                    {
                        // Auto-advance timing. The arguments 1, 10 and 0 are passed as they stand,
                        // and the {key} placeholder lets each failing slide be named in its own
                        // message.
                        ScorePoint SP2_1 = new ScorePoint("9.1",
                            CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1, 10, 0));
                        SP2_1.setDescription("PPT.pptx中，所有幻灯片的自动换片时间应修改为“10秒”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前第{key}张幻灯片的自动换片时间未设置为10秒");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + ex.Message + ")");
                    }
                    // 9.2 第2-10张幻灯片的切换方式
                    try
                    {
                        // Transition type on slides 2 to 10. The slide number strings are the
                        // compared keys, so slide 1 is never checked here.
                        ScorePoint SP2_1 = new ScorePoint("9.2",
                            CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 2, 3, 4, 5, 6, 7, 8, 9, 10 }, new List<string> { "2", "3", "4", "5", "6", "7", "8", "9", "10" }));
                        SP2_1.setDescription("PPT.pptx中，第2-10张幻灯片的切换方式应修改为“推进”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果未设置为“推进”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + ex.Message + ")");
                    }
                    // 9.3 第2-10张幻灯片的切换效果选项
                    try
                    {
                        // Transition direction on the same slides, using the "<n>_dir" keys. The
                        // {key} in the message therefore carries the "_dir" suffix.
                        ScorePoint SP2_1 = new ScorePoint("9.3",
                            CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 2, 3, 4, 5, 6, 7, 8, 9, 10 }, new List<string> { "2_dir", "3_dir", "4_dir", "5_dir", "6_dir", "7_dir", "8_dir", "9_dir", "10_dir" }));
                        SP2_1.setDescription("PPT.pptx中，第2-10张幻灯片的切换效果选项为“自右侧”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前第{key}张幻灯片的切换效果选项未设置为“自右侧”");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 十.图片操作
                    // 10.1 第5张幻灯片上图片在黑白模式下的外观
                    try
                    {
                        // bwMode of the picture on slide 5. This time the rectangle starts at x 0
                        // and so covers the whole slide, unlike the 3000000 start in 6.3.
                        ScorePoint SP2_1 = new ScorePoint("10.1",
                            CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 5, 0, 0, 12192000, 6858000, new List<string> { "pic_spPr_bwMode" }));
                        SP2_1.setDescription("PPT.pptx中，第5张幻灯片中的图片在黑白模式下应修改为“不显示”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前图片未设置在黑白模式下不显示");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1异常!(" + ex.Message + ")");
                    }
                    // 10.2 第10张幻灯片上图片在黑白模式下的外观
                    try
                    {
                        ScorePoint SP2_1 = new ScorePoint("10.2",
                            CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 10, 0, 0, 12192000, 6858000, new List<string> { "pic_spPr_bwMode" }));
                        SP2_1.setDescription("PPT.pptx中，第10张幻灯片中的图片在黑白模式下应修改为“不显示”");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前图片未设置在黑白模式下不显示");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 十一.检查辅助功能
                    GetPrs.GetPropertiesDelegate get11_1 = (ref PresentationDocument d) =>
                    {
                        JObject p = new JObject();
                        // Alt text check on slide 2. It reads the first graphic frame in the shape
                        // tree and adds gf_nvGraphicFramePr_cNvPr true when its title and
                        // description together are non-empty.
                        Slide slide = Common.GetSlide(ref d, 2);
                        if (slide != null)
                        {
                            // Starts with a fresh, empty frame so that the code below needs no
                            // separate null check. With no frames on the slide, its non-visual
                            // properties are null and str stays empty.
                            GraphicFrame gF = new GraphicFrame();
                            // Only direct children of the shape tree are searched, so frames
                            // inside group shapes are not considered.
                            IEnumerable<GraphicFrame> gFs = slide.CommonSlideData.ShapeTree.Elements<GraphicFrame>();
                            if (gFs.Any())
                            {
                                gF = gFs.First();
                            }
                            // The title and description are joined together. For example, title ""
                            // plus description "chart" gives "chart", which is enough to pass.
                            string str = "";
                            if (gF.NonVisualGraphicFrameProperties != null)
                            {
                                if (gF.NonVisualGraphicFrameProperties.NonVisualDrawingProperties.Title != null)
                                {
                                    str += gF.NonVisualGraphicFrameProperties.NonVisualDrawingProperties.Title;
                                }
                                if (gF.NonVisualGraphicFrameProperties.NonVisualDrawingProperties.Description != null)
                                {
                                    str += gF.NonVisualGraphicFrameProperties.NonVisualDrawingProperties.Description;
                                }
                            }
                            // A missing key means no alt text was found, rather than a false
                            // value.
                            if (str.Length > 0)
                            {
                                p.Add("gf_nvGraphicFramePr_cNvPr", true);
                            }
                        }
                        return p;
                    };
                    try
                    {
                        ScorePoint SP2_1 = new ScorePoint("11.1",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get11_1));
                        SP2_1.setDescription("PPT.pptx中，应利用检查辅助功能为幻灯片中缺少可选文字的对象添加恰当的文字");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.5);
                        SP2_1.setWrongInfoTemplet("当前演示文稿中的某些对象未设置可选文字");
                        // The only point that uses the at-least-one-true mode. The delegate
                        // returns at most one key, so in practice it needs that key to be true.
                        SP2_1.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 十二.删除备注
                    try
                    {
                        // Notes check with the arguments 1 and 10 passed as they stand. The single
                        // wrong-info template reports the whole point, not each slide.
                        ScorePoint SP2_1 = new ScorePoint("12.1",
                            CheckPrs.CheckNotes(ref user_doc, ref answer_doc, 1, 10));
                        SP2_1.setDescription("PPT.pptx中，应删除所有备注内容");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前未删除全部备注内容");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点12.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 十三.在幻灯片中加入页码
                    GetPrs.GetPropertiesDelegate get13_1 = (ref PresentationDocument d) =>
                    {
                        // Slide number placeholders on slides 1 to 10, found by placeholder type
                        // "sldNum" with no name filter and count 1. The "<n>_sp" keys are reduced
                        // to presence flags below.
                        JObject p = GetPrs.GetShapeProperties(ref d, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, "", "sldNum", null, 1, new List<string> { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp", "10_sp" });
                        // Any value whose text is not "False" becomes true. For example, a shape's
                        // properties become true, while a boolean false stays, since JToken false
                        // prints as "False". The comparison therefore tests presence, not content,
                        // and slide 1's entry can record that no number is shown.
                        foreach (KeyValuePair<string, JToken> pr in p)
                        {
                            if (pr.Value.ToString() != "False")
                            {
                                p[pr.Key] = true;
                            }
                        }
                        return p;
                    };
                    try
                    {
                        // Presence of the slide numbers is compared for every slide, so the
                        // answer's missing number on slide 1 must also be missing in the user
                        // file.
                        ScorePoint SP2_1 = new ScorePoint("13.1",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get13_1));
                        SP2_1.setDescription("PPT.pptx中，应为演示文稿设置幻灯片编号，且首页幻灯片应不显示编号");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前第{key}张幻灯片的幻灯片编号未设置正确");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        // Cleaned copy of the messages. Because the template uses {key}, a message
                        // naming key 3_sp has "_sp" stripped so that it reads as slide 3.
                        JArray tWI = new JArray();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            // The cleaned text goes both to the shared wrongInfo array and to tWI,
                            // which is stored back on the point below.
                            string str = item.Replace("_sp", "");
                            tWI.Add(str);
                            wrongInfo.Add(str);
                        }
                        // This runs after getResult was already added to data. It updates the
                        // point's own wrong-info list with the cleaned text.
                        SP2_1.setWrongInfo(tWI);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点13.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Full shape properties of the slide number placeholder on slides 2 to 10,
                        // compared per slide. Slide 1 is left out, so its missing number is
                        // covered only by 13.1.
                        ScorePoint SP2_1 = new ScorePoint("13.2",
                            CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2, 3, 4, 5, 6, 7, 8, 9, 10 }, "", "sldNum", null, 1, new List<string> { "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp", "10_sp" }));
                        SP2_1.setDescription("PPT.pptx中，应为演示文稿设置幻灯片编号，且首页幻灯片应不显示编号");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前第{key}张幻灯片的幻灯片编号未设置正确");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        JArray tWI = new JArray();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            string str = item.Replace("_sp", "");
                            tWI.Add(str);
                            wrongInfo.Add(str);
                        }
                        SP2_1.setWrongInfo(tWI);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点13.2异常!(" + ex.Message + ")");
                    }
                    GetPrs.GetPropertiesDelegate get13_3 = (ref PresentationDocument d) =>
                    {
                        JObject p = new JObject();
                        // Slide width in EMUs, parsed from the presentation's slide size (12192000
                        // for a widescreen deck). If Cx is missing, the empty string makes
                        // int.Parse throw.
                        int pW = int.Parse(d.PresentationPart.Presentation.SlideSize.Cx + "");
                        // Slides 2 to 10 each add two keys: "<n>_algn", the paragraph alignment
                        // that applies, and "<n>_sp_algn", "ctr" when the placeholder box is
                        // centred across the slide and "" otherwise.
                        for (int i = 2; i <= 10; i++)
                        {
                            // Both strings are declared inside the loop, so each slide starts from
                            // empty values and nothing carries over from the previous slide.
                            string iStr = "";
                            string oStr = "";
                            JObject jo = new JObject();
                            // The slide is read first, then its layout and master. The three are
                            // processed master, then layout, then slide, so each later level
                            // overrides the earlier one, in the order in which placeholders
                            // inherit.
                            Slide sld = Common.GetSlide(ref d, i);
                            // The null-conditional on sld guards only the first step. A missing
                            // layout part would still make this line throw.
                            SlideLayout sdL = sld?.SlidePart.SlideLayoutPart.SlideLayout;
                            // Master level. Attributes of the master's slide number shape are
                            // flattened into jo with the "sp" prefix, and the level-1 list-style
                            // alignment is the first fallback for iStr.
                            Common.GetAllAttributes(Common.GetShape(sld?.SlidePart.SlideLayoutPart.SlideMasterPart.SlideMaster, "", "sldNum", null, 1), "sp", ref jo);
                            if (jo["sp_txBody_lstStyle_lvl1pPr_algn"] != null)
                            {
                                iStr = jo["sp_txBody_lstStyle_lvl1pPr_algn"] + "";
                            }
                            // The box width is read only when an x offset exists. int.Parse
                            // assumes that the offset and the extent both come out as plain
                            // integer strings.
                            if (jo["sp_spPr_xfrm_off_x"] != null)
                            {
                                int iX = int.Parse(jo["sp_spPr_xfrm_off_x"] + "");
                                int iCx = int.Parse(jo["sp_spPr_xfrm_ext_cx"] + "");
                                // Centre test: the box is centred when x + cx/2 = width/2, that is
                                // 2x + cx = width, within 10 EMU. For example, width 12192000, cx
                                // 2743200 and x 4724400 give 9448800 + 2743200 = 12192000, a
                                // difference of 0, so "ctr".
                                if (Math.Abs(2 * iX + iCx - pW) < 10)
                                {
                                    oStr = "ctr";
                                }
                            }
                            // Clearing jo stops master keys from leaking into the layout's
                            // readings. Otherwise a master offset could be re-read as if the
                            // layout had one.
                            jo.RemoveAll();
                            // Layout level. Its list-style alignment and then its first
                            // paragraph's alignment override whatever came from the master.
                            Common.GetAllAttributes(Common.GetShape(sdL, "", "sldNum", null, 1), "sp", ref jo);
                            if (jo["sp_txBody_lstStyle_lvl1pPr_algn"] != null)
                            {
                                iStr = jo["sp_txBody_lstStyle_lvl1pPr_algn"] + "";
                            }
                            // The first paragraph's own pPr alignment wins over the list style on
                            // the same layout, because it is read after it.
                            if (jo["sp_txBody_p0_pPr_algn"] != null)
                            {
                                iStr = jo["sp_txBody_p0_pPr_algn"] + "";
                            }
                            if (jo["sp_spPr_xfrm_off_x"] != null)
                            {
                                int iX = int.Parse(jo["sp_spPr_xfrm_off_x"] + "");
                                int iCx = int.Parse(jo["sp_spPr_xfrm_ext_cx"] + "");
                                if (Math.Abs(2 * iX + iCx - pW) < 10)
                                {
                                    oStr = "ctr";
                                }
                            }
                            // The jo object is cleared again before the slide's own shape is read.
                            jo.RemoveAll();
                            // Slide level. Only the first paragraph's alignment and the box
                            // position are read. A slide with no sldNum shape leaves the layout or
                            // master values in place.
                            Common.GetAllAttributes(Common.GetShape(sld, "", "sldNum", null, 1), "sp", ref jo);
                            if (jo["sp_txBody_p0_pPr_algn"] != null)
                            {
                                iStr = jo["sp_txBody_p0_pPr_algn"] + "";
                            }
                            if (jo["sp_spPr_xfrm_off_x"] != null)
                            {
                                int iX = int.Parse(jo["sp_spPr_xfrm_off_x"] + "");
                                int iCx = int.Parse(jo["sp_spPr_xfrm_ext_cx"] + "");
                                if (Math.Abs(2 * iX + iCx - pW) < 10)
                                {
                                    oStr = "ctr";
                                }
                            }
                            // oStr is only ever set to "ctr", never cleared. A box centred at any
                            // level therefore keeps "ctr", even if a later level moves it off
                            // centre.
                            p.Add(i + "_algn", iStr);
                            p.Add(i + "_sp_algn", oStr);
                        }
                        return p;
                    };
                    try
                    {
                        // Both keys of every slide must match the answer. A slide fails if either
                        // its alignment or its box centring differs.
                        ScorePoint SP2_1 = new ScorePoint("13.3",
                            CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, get13_3));
                        SP2_1.setDescription("PPT.pptx中，幻灯片编号应显示在幻灯片底部正中");
                        SP2_1.setSolution("");
                        SP2_1.setTotalScore(0.4);
                        SP2_1.setWrongInfoTemplet("当前第{key}张幻灯片的编号未设置显示于幻灯片的底部正中");
                        SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        JArray tWI = new JArray();
                        foreach (string item in SP2_1.getWrongInfo())
                        {
                            // Both suffixes are stripped: "7_sp_algn" becomes "7_algn" and then
                            // "7", and "7_algn" becomes "7". Both keys of a slide therefore read
                            // as the same slide number.
                            string str = item.Replace("_sp", "").Replace("_algn", "");
                            tWI.Add(str);
                            wrongInfo.Add(str);
                        }
                        SP2_1.setWrongInfo(tWI);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点13.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    // The answer document is closed first, inside its own null-checked block, and
                    // the user document is closed after it. Both closes run only when the code
                    // reaches them, since every point catches its own exceptions.
                    answer_doc.Close();
                }
                user_doc.Close();
            }

            // data is added only when at least one point produced a result. When the documents
            // fail to open, the result has no "data" key at all.
            if (data.HasValues)
                results.Add("data", data);
            // openDocErrors is added only when non-empty, and so is WrongInfo on the next lines.
            // Missing keys mean there was nothing to report.
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // Score is always present. It is the sum of the user scores of the points that
            // completed, so it is 0 when nothing was graded.
            results.Add("Score", totalScore);
            // Count is the number of recorded results: 52 when every point succeeded, fewer for
            // each point that threw, and 0 when a document failed to open.
            results.Add("Count", data.Count);
            return results;
        }
    }
}
