/*
 * Grades a student's PowerPoint work for one exercise and returns the result as a JSON report.
 * Check first opens the two section files from the user folder and scores their themes. It then
 * opens the merged deck from both the user folder and the answer folder and runs the remaining
 * points. Most points hand both documents to a CheckPrs method, or a local delegate, and wrap the
 * returned JObject in a ScorePoint. Every point sits in its own try block, appends its result to
 * data, adds its score to totalScore and copies its messages into wrongInfo. The slide-1 themes
 * read from the two section files are kept in locals and reused by points 2.1 and 2.2, so the
 * sections must run in the order written.
 */
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ppt.Questions
{
    /// <summary>
    /// Per-run state lives in instance fields that nothing resets, so an instance supports one
    /// Check call. A second call would append to the same arrays and total, and
    /// results.Add("Score", ...) would then throw, because JObject.Add rejects a property name that
    /// is already present.
    /// </summary>
    class question_142638
    {
        /// <summary>
        /// Filled only at the end of Check. Each key is added once, so the order of the final Add
        /// calls is the order of keys in the report.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Gets one entry for each score point whose block finished without an exception. Its size
        /// becomes "Count" in the report.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Sum of getUserScore over the completed points. The setTotalScore values in Check add up
        /// to 20.0 across the 28 points.
        /// </summary>
        double totalScore = 0.0;
        /// <summary>
        /// Receives the error sequences from all four OpenDoc calls. Opening failures are kept
        /// apart from grading messages and never reach wrongInfo.
        /// </summary>
        JArray openDocErrors = new JArray(); // 存储打开解析PPT文件时的异常
        /// <summary>
        /// Holds the wrong-info messages from every point, plus one "评分点X异常!(message)" line for
        /// each point whose block threw.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Has the same file name as answer_file, but the two are passed to OpenDoc with different
        /// folder arguments (user_file_path and answer_file_path). So one name reaches two
        /// different documents.
        /// </summary>
        private const string user_file = "物理课件.pptx";
        private const string answer_file = "物理课件.pptx";
        /// <summary>
        /// The two section files are opened only from the user folder and have no answer
        /// counterpart. Points 1.1 and 1.2 therefore compare against the user's own files or fixed
        /// values.
        /// </summary>
        private const string user_file1 = "第1-2节.pptx";
        private const string user_file2 = "第3-5节.pptx";
        /// <summary>
        /// All four documents start as null. After each OpenDoc call, Check treats a non-null field
        /// as an opened document and skips the dependent points otherwise.
        /// </summary>
        private PresentationDocument user_doc = null;
        private PresentationDocument answer_doc = null;
        private PresentationDocument user_doc1 = null;
        private PresentationDocument user_doc2 = null;
        /// <summary>
        /// 评分点1.1 评分点1.2 评分点2.1 评分点2.2 评分点3.1 评分点3.2 评分点3.3 评分点3.4 评分点3.5 评分点3.6
        /// 评分点3.7 评分点3.8 评分点3.9 评分点3.10 评分点3.11 评分点4.1 评分点4.2 评分点4.3 评分点4.4 评分点4.5
        /// 评分点4.6 评分点4.7 评分点4.8 评分点5.1 评分点5.2 评分点6.1 评分点6.2 评分点7.1
        /// </summary>
        public string Availability()
        {
            // Returns the same fixed string on every call, without looking at any file or at
            // instance state.
            return "available";
        }
        /// <summary>
        /// Runs three phases in a fixed order: the theme of 第1-2节 (1.1), the theme of 第3-5节 (1.2),
        /// and then every other point on the merged deck. The first two phases leave user_theme and
        /// user_2theme behind for 2.1 and 2.2. The user deck and the answer deck must both open
        /// before anything from 2.1 onward runs. The return value is the results object built at
        /// the end.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //******************************************1.1，1.2********************************************************
            foreach (var error in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                // Errors are recorded but do not stop the run. If user_doc1 stays null, only 1.1
                // is skipped, and the next file is still opened.
                openDocErrors.Add(error);
            }
            // Starts empty rather than null, so a later user_theme["1"] yields null instead of
            // failing on the object itself. If 第1-2节 did not open, the .ToString() on that null
            // throws inside 1.2 and 2.2, and both points are then recorded as exceptions.
            JObject user_theme = new JObject();
            if (user_doc1 != null)
            {
                try
                {
                    // Reads the theme of slide 1. The returned object is keyed by the slide number
                    // as a string, which is why later code reads "1" from it. It is read before
                    // the check, so the value survives for later points even if the check below
                    // throws.
                    user_theme = GetPrs.GetThemeOfSlide(ref user_doc1, new List<int>() { 1 });
                    // Passes user_doc1 as both the user and the answer document. The point is
                    // judged against the file itself, the given name string and Has mode, not
                    // against a reference file.
                    ScorePoint sp1_1 = new ScorePoint("1.1", CheckPrs.CheckThemeOfSlide(ref user_doc1, ref user_doc1, new List<int>() { 1 }, "Office 主题\u200B\u200B", CheckPrs.CheckMode.Has));
                    sp1_1.setDescription("第1-2节.pptx中应设置一种主题");
                    sp1_1.setSolution("");
                    // 1.1 and 1.2 are worth 0.5 each, so the two theme points carry 1.0 together.
                    sp1_1.setTotalScore(0.5);
                    sp1_1.setWrongInfoTemplet("当前演示文稿未设置一种主题");
                    sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The result is appended before the score is added, so a failure in
                    // getUserScore would leave an entry in data (and in Count) without its score.
                    data.Add(sp1_1.getResult());
                    totalScore += sp1_1.getUserScore();
                    foreach (string info in sp1_1.getWrongInfo())
                    {
                        wrongInfo.Add(info);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception raised above becomes a single message. The point then adds no
                    // data entry and no score, and the document is still closed on the next line.
                    wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                }
                // Closed as soon as 1.1 is done, because the theme needed later is already copied
                // into user_theme. The field is not set back to null.
                user_doc1.Close();
            }
            // Opened whatever happened with the first section file. Its errors join the same
            // openDocErrors array.
            foreach (var error in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
            {
                openDocErrors.Add(error);
            }
            // Same role as user_theme. If 第3-5节 fails to open it stays empty, and both 1.2 and 2.1
            // throw on user_2theme["1"].ToString().
            var user_2theme = new JObject();
            if (user_doc2 != null)
            {
                try
                {
                    // The same slide-number key layout as user_theme, so "1" holds the slide-1
                    // theme of 第3-5节.
                    user_2theme = GetPrs.GetThemeOfSlide(ref user_doc2, new List<int>() { 1 });
                    // The ScorePoint input is built by hand here instead of coming from CheckPrs.
                    // l1 holds the single boolean, and l2 wraps it with the properties, user,
                    // reference and result keys.
                    var l1 = new JObject();
                    var l2 = new JObject();
                    // True only when both tests pass: the 第3-5节 name must not contain the text
                    // "Office 主题", and it must differ from the 第1-2节 name. For example, names "A"
                    // and "A" give false, and a name containing "Office 主题" gives false even when
                    // it differs from the other one.
                    if (!user_2theme["1"].ToString().Contains("Office 主题") && user_2theme["1"].ToString() != user_theme["1"].ToString())
                    {
                        l1.Add("theme_name", true);
                    }
                    else
                    {
                        l1.Add("theme_name", false);
                    }
                    l2.Add("properties", "theme");
                    l2.Add("user", user_2theme);
                    // The report carries both themes, so a failed 1.2 shows the two names side by
                    // side.
                    l2.Add("reference", user_theme);
                    l2.Add("result", l1);
                    ScorePoint sp1_2 = new ScorePoint("1.2", l2);
                    sp1_2.setDescription("第3-5节.pptx中应设置一种主题（主题设置应与“第1-2节.pptx”的主题不同）");
                    sp1_2.setSolution("");
                    sp1_2.setTotalScore(0.5);
                    sp1_2.setWrongInfoTemplet("当前演示文稿未设置一种与“第1-2节.pptx”不相同的主题");
                    sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    data.Add(sp1_2.getResult());
                    totalScore += sp1_2.getUserScore();
                    foreach (string info in sp1_2.getWrongInfo())
                    {
                        wrongInfo.Add(info);
                    }
                }
                catch (Exception ex)
                {
                    wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                }
                // Closed after 1.2 whatever the outcome. Like user_doc1, the field keeps its
                // reference.
                user_doc2.Close();
            }
            // The merged deck is opened only after both section files have been closed.
            foreach (var error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(error);
            }
            // Every point from 2.1 to 7.1 sits inside this block. If the merged deck does not
            // open, none of them runs, none writes an exception line, and only the entries in
            // OpenDocErrors show why.
            if (user_doc != null)
            {
                // The answer deck is opened only when the user deck opened, so a missing user deck
                // never adds answer-side errors.
                foreach (var error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                if (answer_doc != null)
                {
                    //******************************************2.1***********************************************
                    try
                    {
                        var bp1 = new JObject();
                        var p1 = new JObject();
                        // The expected theme for 2.1 is the slide-1 theme of 第3-5节. If that file
                        // did not open, indexing returns null and ToString throws, so the whole
                        // point is recorded as an exception.
                        var u_theme = user_2theme["1"].ToString();
                        // Finds the slide by its title text rather than by slide number. The
                        // trailing 1 is passed through to GetPrs as given.
                        var u_sp = GetPrs.GetThemeOfSlide(ref user_doc, "知识点一  汽化", 1);
                        // A missing theme_name gives false instead of a null dereference. Only an
                        // exact string match with u_theme gives true.
                        if (u_sp["theme_name"] != null && u_sp["theme_name"].ToString() == u_theme)
                        {
                            // The result keys are labels that differ from the titles searched. bp1
                            // ends with three booleans, one for each slide looked up.
                            bp1.Add("汽化和液化", true);
                        }
                        else
                        {
                            bp1.Add("汽化和液化", false);
                        }
                        u_sp = GetPrs.GetThemeOfSlide(ref user_doc, "知识点一  升华", 1);
                        if (u_sp["theme_name"] != null && u_sp["theme_name"].ToString() == u_theme)
                        {
                            bp1.Add("升华和凝华", true);
                        }
                        else
                        {
                            bp1.Add("升华和凝华", false);
                        }
                        // Reassigns u_sp once more. Only this third lookup's object reaches the
                        // "user" entry below; the first two appear only through their booleans.
                        u_sp = GetPrs.GetThemeOfSlide(ref user_doc, "知识点一  自然界中的水循环", 1);
                        if (u_sp["theme_name"] != null && u_sp["theme_name"].ToString() == u_theme)
                        {
                            bp1.Add("生活和技术中的物态变化", true);
                        }
                        else
                        {
                            bp1.Add("生活和技术中的物态变化", false);
                        }
                        p1.Add("properties", "theme");
                        p1.Add("user", u_sp);
                        p1.Add("reference", user_theme);
                        p1.Add("result", bp1);
                        ScorePoint sp2_1 = new ScorePoint("2.1", p1);
                        sp2_1.setDescription("第3-5节.pptx中的所有幻灯片应合并到“物理课件.pptx”中，所有幻灯片应保留原来格式");
                        sp2_1.setSolution("");
                        // 2.1 and 2.2 are worth 1.0 each.
                        sp2_1.setTotalScore(1.0);
                        sp2_1.setWrongInfoTemplet("当前第3-5节.pptx中的幻灯片未合并到“物理课件.pptx”中，或者未保留原格式");
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        foreach (string info in sp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    //******************************************2.2***********************************************
                    try
                    {
                        var bp1 = new JObject();
                        var p1 = new JObject();
                        // 2.2 checks against the slide-1 theme of 第1-2节, which is the opposite
                        // source from 2.1.
                        var u_theme = user_theme["1"].ToString();
                        // Checks slides 1–3 of the merged deck by number. Each key returned
                        // becomes its own boolean, so keys "1", "2" and "3" give three entries in
                        // bp1.
                        var u_sp = GetPrs.GetThemeOfSlide(ref user_doc, new List<int>() { 1, 2, 3 });
                        foreach (var item in u_sp)
                        {
                            if (item.Value.ToString() == u_theme)
                            {
                                bp1.Add(item.Key, true);
                            }
                            else
                            {
                                bp1.Add(item.Key, false);
                            }
                        }
                        // The fourth slide in this point is found by its title, not its number.
                        // The result replaces the slides 1–3 object in u_sp.
                        u_sp = GetPrs.GetThemeOfSlide(ref user_doc, "知识点一  熔化和凝固的概念", 1);
                        // An object without properties adds an explicit false, so the "熔化和凝固"
                        // label is present in bp1 in either case.
                        if (u_sp.HasValues)
                        {
                            // Compares the value of each returned property with the expected theme
                            // text, and records the outcome under the fixed label.
                            foreach (var item in u_sp)
                            {
                                if (item.Value.ToString() == u_theme)
                                {
                                    bp1.Add("熔化和凝固", true);
                                }
                                else
                                {
                                    bp1.Add("熔化和凝固", false);
                                }
                            }
                        }
                        else
                        {
                            bp1.Add("熔化和凝固", false);
                        }
                        p1.Add("properties", "theme");
                        // Only the title lookup's object is stored as "user". The slide 1–3 themes
                        // appear only as booleans in the result.
                        p1.Add("user", u_sp);
                        p1.Add("reference", user_theme);
                        p1.Add("result", bp1);
                        ScorePoint sp2_2 = new ScorePoint("2.2", p1);
                        sp2_2.setDescription("第1-2节.pptx中的所有幻灯片应合并到“物理课件.pptx”中，所有幻灯片应保留原来格式");
                        sp2_2.setSolution("");
                        sp2_2.setTotalScore(1.0);
                        sp2_2.setWrongInfoTemplet("当前第1-2节.pptx中的幻灯片未合并到“物理课件.pptx”中，或者未保留原格式");
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();
                        foreach (string info in sp2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }
                    //******************************************3.1***********************************************
                    try
                    {
                        // Compares the layout of slide 4 in the user deck with slide 4 in the
                        // answer deck, in Equal mode. The false argument is passed through
                        // unchanged.
                        ScorePoint sp3_1 = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 4 },
                            false, CheckPrs.CheckMode.Equal));
                        sp3_1.setDescription("物理课件.pptx中，第3张幻灯片后应插入一张新的幻灯片（第4张幻灯片），新插入的幻灯片版式应设置为“仅标题”");
                        sp3_1.setSolution("");
                        sp3_1.setTotalScore(1.5);
                        // {refValue} is left as literal text in the template that goes to
                        // ScorePoint. The same applies to {userValue} and {key} in later
                        // templates.
                        sp3_1.setWrongInfoTemplet("当前未插入新的幻灯片，或者新插入的幻灯片的版式不是“{refValue}”");
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp3_1.getResult());
                        totalScore += sp3_1.getUserScore();
                        foreach (string info in sp3_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }
                    //******************************************3.2***********************************************
                    try
                    {
                        // Reads slide 4's shape matched by the "title" type and the listed names,
                        // and compares one property, "4_sp". The name is the slide number followed
                        // by "_sp", the pattern that 6.1 and 6.2 later remove from their messages.
                        ScorePoint sp3_2 = new ScorePoint("3.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "title", new List<string>() { "标题", "Title" },
                            1, new List<string>() { "4_sp" }, CheckPrs.CheckMode.Equal));
                        sp3_2.setDescription("物理课件.pptx中，第4张幻灯片的标题应为“物质的状态”");
                        sp3_2.setSolution("");
                        sp3_2.setTotalScore(0.5);
                        sp3_2.setWrongInfoTemplet("当前幻灯片的标题不是“{refValue}”");
                        sp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp3_2.getResult());
                        totalScore += sp3_2.getUserScore();
                        foreach (string info in sp3_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }
                    //******************************************3.3***********************************************
                    try
                    {
                        // Compares the SmartArt layout on slide 4 with the answer deck in Equal
                        // mode. The four large numbers are reused, each changed by 360000, in
                        // 3.4–3.10 and 4.8.
                        ScorePoint sp3_3 = new ScorePoint("3.3", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 4, 0, 0, 12192000, 6858000,
                            1, CheckPrs.CheckMode.Equal));
                        sp3_3.setDescription("物理课件.pptx中，第4张幻灯片中应存在布局为“射线列表”的SmartArt图形");
                        sp3_3.setSolution("");
                        sp3_3.setTotalScore(1.0);
                        sp3_3.setWrongInfoTemplet("当前幻灯片中未插入布局为“射线列表”的SmartArt");
                        sp3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp3_3.getResult());
                        totalScore += sp3_3.getUserScore();
                        foreach (string info in sp3_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }
                    //******************************************3.4***********************************************
                    try
                    {
                        // Each of the four bounds differs from 3.3's by 360000: -360000 against 0,
                        // 12552000 against 12192000, and 7218000 against 6858000. Only the
                        // "0_doc_image_hash" property is compared with the answer deck.
                        ScorePoint sp3_4 = new ScorePoint("3.4", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 4, -360000, -360000, 12552000, 7218000,
                            1, new List<string>() { "0_doc_image_hash" }, CheckPrs.CheckMode.Equal));
                        sp3_4.setDescription("物理课件.pptx中，第4张幻灯片中SmartArt应插入图片“物态图片.png”");
                        sp3_4.setSolution("");
                        sp3_4.setTotalScore(0.8);
                        sp3_4.setWrongInfoTemplet("当前幻灯片中的SmartArt未插入图片“物态图片.png”");
                        sp3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp3_4.getResult());
                        totalScore += sp3_4.getUserScore();
                        foreach (string info in sp3_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }
                    //******************************************3.5***********************************************
                    try
                    {
                        // In the SmartArt path names, each underscore goes one level deeper and
                        // the numbers count from zero. By the descriptions, "0_0" is node 1, "0_1"
                        // is node 2, "0_2" is node 3, and "0_0_0" is the first child of node 1.
                        ScorePoint sp3_5 = new ScorePoint("3.5", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 4, -360000, -360000, 12552000, 7218000,
                            1, new List<string>() { "0_0" }, CheckPrs.CheckMode.Equal));
                        sp3_5.setDescription("物理课件.pptx中，第4张幻灯片中SmartArt图形的第1个节点内应存在文字“固态”");
                        sp3_5.setSolution("");
                        sp3_5.setTotalScore(0.3);
                        sp3_5.setWrongInfoTemplet("当前SmartArt图形的第1个节点的内容为“{userValue}”");
                        sp3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp3_5.getResult());
                        totalScore += sp3_5.getUserScore();
                        foreach (string info in sp3_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")");
                    }
                    //******************************************3.6***********************************************
                    try
                    {
                        // Goes one level below 3.5's "0_0", to the first child of node 1. It uses
                        // the same slide, bounds and mode as the other text points.
                        ScorePoint sp3_6 = new ScorePoint("3.6", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 4, -360000, -360000, 12552000, 7218000,
                            1, new List<string>() { "0_0_0" }, CheckPrs.CheckMode.Equal));
                        sp3_6.setDescription("物理课件.pptx中，第4张幻灯片中SmartArt图形的第1个节点的第1个子节点内应存在文字“像石头，钢铁等具有一定的形状和体积，不能流动”");
                        sp3_6.setSolution("");
                        sp3_6.setTotalScore(0.3);
                        sp3_6.setWrongInfoTemplet("当前SmartArt图形的第1个节点的第1个子节点内容为“{userValue}”");
                        sp3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp3_6.getResult());
                        totalScore += sp3_6.getUserScore();
                        foreach (string info in sp3_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + ex.Message + ")");
                    }
                    //******************************************3.7***********************************************
                    try
                    {
                        // The second top-level node. Points 3.5, 3.7 and 3.9 differ only in the
                        // last index of the path.
                        ScorePoint sp3_7 = new ScorePoint("3.7", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 4, -360000, -360000, 12552000, 7218000,
                            1, new List<string>() { "0_1" }, CheckPrs.CheckMode.Equal));
                        sp3_7.setDescription("物理课件.pptx中，第4张幻灯片中SmartArt图形的第2个节点内应存在文字“液态”");
                        sp3_7.setSolution("");
                        sp3_7.setTotalScore(0.3);
                        sp3_7.setWrongInfoTemplet("当前SmartArt图形的第2个节点的内容为“{userValue}”");
                        sp3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp3_7.getResult());
                        totalScore += sp3_7.getUserScore();
                        foreach (string info in sp3_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.7异常!(" + ex.Message + ")");
                    }
                    //******************************************3.8***********************************************
                    try
                    {
                        // The first child of the second node. It is graded separately from its
                        // parent, so each node's text earns its own 0.3.
                        ScorePoint sp3_8 = new ScorePoint("3.8", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 4, -360000, -360000, 12552000, 7218000,
                            1, new List<string>() { "0_1_0" }, CheckPrs.CheckMode.Equal));
                        sp3_8.setDescription("物理课件.pptx中，第4张幻灯片中SmartArt图形的第2个节点的第1个子节点内应存在文字“像酒精，煤油等具有流动性，没有固定的形状”");
                        sp3_8.setSolution("");
                        sp3_8.setTotalScore(0.3);
                        sp3_8.setWrongInfoTemplet("当前SmartArt图形的第2个节点的第1个子节点的内容为“{userValue}”");
                        sp3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp3_8.getResult());
                        totalScore += sp3_8.getUserScore();
                        foreach (string info in sp3_8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.8异常!(" + ex.Message + ")");
                    }
                    //******************************************3.9***********************************************
                    try
                    {
                        // The third top-level node, "0_2".
                        ScorePoint sp3_9 = new ScorePoint("3.9", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 4, -360000, -360000, 12552000, 7218000,
                            1, new List<string>() { "0_2" }, CheckPrs.CheckMode.Equal));
                        sp3_9.setDescription("物理课件.pptx中，第4张幻灯片中SmartArt图形的第3个节点内应存在文字“气态”");
                        sp3_9.setSolution("");
                        sp3_9.setTotalScore(0.3);
                        sp3_9.setWrongInfoTemplet("当前SmartArt图形的第3个节点的内容为“{userValue}”");
                        sp3_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp3_9.getResult());
                        totalScore += sp3_9.getUserScore();
                        foreach (string info in sp3_9.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.9异常!(" + ex.Message + ")");
                    }
                    //******************************************3.10***********************************************
                    try
                    {
                        // The first child of the third node. Points 3.5–3.10 together are worth
                        // 1.8 (six points at 0.3 each).
                        ScorePoint sp3_10 = new ScorePoint("3.10", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 4, -360000, -360000, 12552000, 7218000,
                            1, new List<string>() { "0_2_0" }, CheckPrs.CheckMode.Equal));
                        sp3_10.setDescription("物理课件.pptx中，第4张幻灯片中SmartArt图形的第3个节点的第1个子节点内应存在文字“像空气等具有流动性，没有固定的形状和体积”");
                        sp3_10.setSolution("");
                        sp3_10.setTotalScore(0.3);
                        sp3_10.setWrongInfoTemplet("当前SmartArt图形的第3个节点的第1个子节点的内容为“{userValue}”");
                        sp3_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp3_10.getResult());
                        totalScore += sp3_10.getUserScore();
                        foreach (string info in sp3_10.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.10异常!(" + ex.Message + ")");
                    }
                    //******************************************3.11***********************************************
                    try
                    {
                        // Compares two animation properties on slide 4 against the answer deck.
                        // The second name follows the PresentationML build chain bldGraphic →
                        // bldSub → bldDgm and its bld attribute, which is where a diagram's build
                        // sequence is stored.
                        ScorePoint sp3_11 = new ScorePoint("3.11", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 4, "", new List<string>() { "图示", "内容", "文本" }, 1, 1, new List<int>() { 1 } , new List<string>() { "1_set", "1_bldGraphic_bldSub_bldDgm_bld" }, CheckPrs.CheckMode.Equal));
                        sp3_11.setDescription("物理课件.pptx中，第4张幻灯片中SmartArt图形应添加动画效果，所设置的动画的序列效果应为“一次级别”");
                        sp3_11.setSolution("");
                        sp3_11.setTotalScore(1.5);
                        sp3_11.setWrongInfoTemplet("当前SmartArt图形的动画效果未设置正确");
                        sp3_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp3_11.getResult());
                        totalScore += sp3_11.getUserScore();
                        foreach (string info in sp3_11.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.11异常!(" + ex.Message + ")");
                    }
                    //******************************************4.1***********************************************
                    try
                    {
                        // Same check as 3.1, applied to slide 7.
                        ScorePoint sp4_1 = new ScorePoint("4.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 7 },
                            false, CheckPrs.CheckMode.Equal));
                        sp4_1.setDescription("物理课件.pptx中，第6张幻灯片后应插入一张新的幻灯片（第7张幻灯片），新插入的幻灯片版式应为”标题和内容”");
                        sp4_1.setSolution("");
                        sp4_1.setTotalScore(1.0);
                        sp4_1.setWrongInfoTemplet("当前未插入第7张幻灯片，或者版式未设置为“{refValue}”");
                        sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4_1.getResult());
                        totalScore += sp4_1.getUserScore();
                        foreach (string info in sp4_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }
                    //******************************************4.2***********************************************
                    try
                    {
                        // Same title check as 3.2, with slide 7 and property "7_sp".
                        ScorePoint sp4_2 = new ScorePoint("4.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 7 }, "", "title", new List<string>() { "标题", "Title" },
                            1, new List<string>() { "7_sp" }, CheckPrs.CheckMode.Equal));
                        sp4_2.setDescription("物理课件.pptx中，第7张幻灯片的标题应为“蒸发和沸腾的异同点”");
                        sp4_2.setSolution("");
                        sp4_2.setTotalScore(0.5);
                        sp4_2.setWrongInfoTemplet("当前第7张幻灯片的标题为“{userValue}”");
                        sp4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4_2.getResult());
                        totalScore += sp4_2.getUserScore();
                        foreach (string info in sp4_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }
                    //******************************************4.3***********************************************
                    try
                    {
                        // The 1,1,6,4 span runs from cell 1_1 to cell 6_4. The list names 20 of
                        // those 24 cells and leaves out 1_1, 1_3, 4_2 and 6_4, which are graded on
                        // their own by 4.7, 4.4, 4.5 and 4.6, so no cell is scored twice.
                        ScorePoint sp4_3 = new ScorePoint("4.3", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 7,
                            1, 1, 1, 6, 4, new List<string>() { "1_2tc", "1_4tc", "2_1tc", "2_2tc", "2_3tc", "2_4tc", "3_1tc",
                               "3_2tc", "3_3tc", "3_4tc", "4_1tc", "4_3tc", "4_4tc", "5_1tc", "5_2tc", "5_3tc", "5_4tc", "6_1tc",
                               "6_2tc", "6_3tc"}, CheckPrs.CheckMode.Equal));
                        sp4_3.setDescription("物理课件.pptx中，第7张幻灯片应插入与素材“蒸发和沸腾的异同点.docx”文档中相同的表格");
                        sp4_3.setSolution("");
                        sp4_3.setTotalScore(0.7);
                        sp4_3.setWrongInfoTemplet("当前第7张幻灯片未插入与素材中相同的表格");
                        sp4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4_3.getResult());
                        totalScore += sp4_3.getUserScore();
                        foreach (string info in sp4_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }
                    //******************************************4.4***********************************************
                    try
                    {
                        // In 4.4–4.7 the last four numbers repeat the row and column of the named
                        // cell twice. Here 1,3,1,3 matches "1_3tc".
                        ScorePoint sp4_4 = new ScorePoint("4.4", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 7,
                            1, 1, 3, 1, 3, new List<string>() { "1_3tc" }, CheckPrs.CheckMode.Equal));
                        sp4_4.setDescription("物理课件.pptx中，第7张幻灯片中表格的第1行第3列单元格内应存在文字“蒸发”");
                        sp4_4.setSolution("");
                        sp4_4.setTotalScore(0.3);
                        sp4_4.setWrongInfoTemplet("当前第1行第3列单元格的内容为“{userValue}”");
                        sp4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4_4.getResult());
                        totalScore += sp4_4.getUserScore();
                        foreach (string info in sp4_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }
                    //******************************************4.5***********************************************
                    try
                    {
                        // 4,2,4,2 matches "4_2tc", one single cell.
                        ScorePoint sp4_5 = new ScorePoint("4.5", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 7,
                            1, 4, 2, 4, 2, new List<string>() { "4_2tc" }, CheckPrs.CheckMode.Equal));
                        sp4_5.setDescription("物理课件.pptx中，第7张幻灯片中表格的第4行第2列单元格内应存在文字“剧烈程度”");
                        sp4_5.setSolution("");
                        sp4_5.setTotalScore(0.3);
                        sp4_5.setWrongInfoTemplet("当前第4行第2列单元格的内容为“{userValue}”");
                        sp4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4_5.getResult());
                        totalScore += sp4_5.getUserScore();
                        foreach (string info in sp4_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }
                    //******************************************4.6***********************************************
                    try
                    {
                        // 6,4,6,4 matches "6_4tc", the last cell of the 1,1,6,4 span used by 4.3.
                        ScorePoint sp4_6 = new ScorePoint("4.6", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 7,
                            1, 6, 4, 6, 4, new List<string>() { "6_4tc" }, CheckPrs.CheckMode.Equal));
                        sp4_6.setDescription("物理课件.pptx中，第7张幻灯片中表格的第6行第4列单元格内应存在文字“液体沸点的高低与其表面”");
                        sp4_6.setSolution("");
                        sp4_6.setTotalScore(0.3);
                        sp4_6.setWrongInfoTemplet("当前第6行第4列单元格的内容为“{userValue}”");
                        sp4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4_6.getResult());
                        totalScore += sp4_6.getUserScore();
                        foreach (string info in sp4_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + ex.Message + ")");
                    }
                    //******************************************4.7***********************************************
                    try
                    {
                        // The property name follows the DrawingML path tc → tcPr → lnTlToBr, the
                        // diagonal line from the top-left to the bottom-right corner, and its cmpd
                        // attribute. The value read there must equal the answer deck's.
                        ScorePoint sp4_7 = new ScorePoint("4.7", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 7,
                            1, 1, 1, 1, 1, new List<string>() { "1_1tc_tcPr_lnTlToBr_cmpd" }, CheckPrs.CheckMode.Equal));
                        sp4_7.setDescription("物理课件.pptx中，第7张幻灯片中表格的第1行第1列单元格内应设置斜下框线");
                        sp4_7.setSolution("");
                        sp4_7.setTotalScore(0.8);
                        sp4_7.setWrongInfoTemplet("当前第1行第1列单元格未设置斜下框线");
                        sp4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4_7.getResult());
                        totalScore += sp4_7.getUserScore();
                        foreach (string info in sp4_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.7异常!(" + ex.Message + ")");
                    }
                    //******************************************4.8***********************************************
                    try
                    {
                        // Unlike the table-cell points, this passes null for the property names
                        // and uses Has mode instead of Equal.
                        ScorePoint sp4_8 = new ScorePoint("4.8", CheckPrs.CheckTableAnimationsInSlide(ref user_doc, ref answer_doc, 7, "", -360000, -360000, 12552000, 7218000, 1,
                            1, new List<int>() { 1 }, null, CheckPrs.CheckMode.Has));
                        sp4_8.setDescription("物理课件.pptx中应为第7张幻灯片中的表格添加适当的动画效果");
                        sp4_8.setSolution("");
                        sp4_8.setTotalScore(1.0);
                        sp4_8.setWrongInfoTemplet("当前表格未设置一种动画效果");
                        sp4_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4_8.getResult());
                        totalScore += sp4_8.getUserScore();
                        foreach (string info in sp4_8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.8异常!(" + ex.Message + ")");
                    }
                    //******************************************5.1***********************************************
                    try
                    {
                        // Here the properties to compare come from the delegate given to
                        // CheckOpenXmlElementProperties. The delegate takes a document and returns
                        // a JObject with at most one boolean.
                        ScorePoint sp5_1 = new ScorePoint("5.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                            delegate (ref PresentationDocument doc)
                            {
                                JObject retObj = new JObject();
                                // Collects the hyperlinks found on slide 3 for the given text.
                                JObject p = GetPrs.GetHyperlink(ref doc, 3, "物质的状态", "", null, 1, "");
                                foreach (var item in p)
                                {
                                    // Uses only the first key that contains the text; the break
                                    // skips any later match. If no key matches, retObj stays
                                    // empty.
                                    if (item.Key.Contains("物质的状态"))
                                    {
                                        // True when the link value contains "jump=nextslide" or
                                        // "slide4.xml". For example, a link whose target ends in
                                        // slide4.xml gives true, and a link to slide5.xml gives
                                        // false.
                                        retObj.Add("物质的状态", item.Value.ToString().Contains("jump=nextslide")
                                                                || item.Value.ToString().Contains("slide4.xml"));
                                        break;
                                    }
                                }
                                return retObj;
                            },
                            null,
                            CheckPrs.CheckMode.Equal));
                        sp5_1.setDescription("物理课件.pptx中，第3张幻灯片中的文字“物质的状态”应设置超链接到第4张幻灯片");
                        sp5_1.setSolution("");
                        sp5_1.setTotalScore(1.0);
                        sp5_1.setWrongInfoTemplet("当前文字“物质的状态”未设置超链接到第4张幻灯片");
                        sp5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5_1.getResult());
                        totalScore += sp5_1.getUserScore();
                        foreach (string info in sp5_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }
                    //******************************************5.2***********************************************
                    try
                    {
                        ScorePoint sp5_2 = new ScorePoint("5.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                            delegate (ref PresentationDocument doc)
                            {
                                JObject retObj = new JObject();
                                // Same pattern as 5.1, with slide 6, the text "蒸发和沸腾" and the
                                // target "slide7.xml".
                                JObject p = GetPrs.GetHyperlink(ref doc, 6, "蒸发和沸腾", "", null, 1, "");
                                foreach (var item in p)
                                {
                                    if (item.Key.Contains("蒸发和沸腾"))
                                    {
                                        retObj.Add("蒸发和沸腾", item.Value.ToString().Contains("jump=nextslide")
                                                                || item.Value.ToString().Contains("slide7.xml"));
                                        break;
                                    }
                                }
                                return retObj;
                            },
                            null,
                            CheckPrs.CheckMode.Equal));
                        sp5_2.setDescription("物理课件.pptx中，第6张幻灯片中的文字“知识点二 蒸发和沸腾”应设置超链接到第7张幻灯片");
                        sp5_2.setSolution("");
                        sp5_2.setTotalScore(1.0);
                        sp5_2.setWrongInfoTemplet("当前文字“知识点二 蒸发和沸腾”未设置超链接到第7张幻灯片");
                        sp5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5_2.getResult());
                        totalScore += sp5_2.getUserScore();
                        foreach (string info in sp5_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }
                    //******************************************6.1***********************************************
                    try
                    {
                        ScorePoint sp6_1 = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                            delegate (ref PresentationDocument doc)
                            {
                                JObject retObj = new JObject();
                                // Reads the "sldNum" shapes on slides 1–9, one property per slide
                                // from "1_sp" to "9_sp".
                                JObject p = GetPrs.GetShapeProperties(ref doc,
                                    new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, 9 },
                                    "", "sldNum", null, 1, new List<string>() {"1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp"});
                                // Joins every returned value, in enumeration order, with a
                                // trailing underscore after each one.
                                var key = "";
                                foreach (var item in p)
                                {
                                    key = key + item.Value.ToString() + "_";
                                }
                                // Accepts exactly two strings. For example, values False, 1, 2, …,
                                // 8 for slides 1–9 join into "False_1_2_3_4_5_6_7_8_" and match. A
                                // value out of place, or a count other than nine, makes the string
                                // differ.
                                if (key == "False_1_2_3_4_5_6_7_8_"
                                    || key == "False_2_3_4_5_6_7_8_9_")
                                {
                                    retObj.Add("sldNum", true);
                                }
                                // When neither string matches, retObj has no properties.
                                return retObj;
                            },
                            null,
                            CheckPrs.CheckMode.Equal));
                        sp6_1.setDescription("物理课件.pptx中，除标题幻灯片外其他幻灯片均应显示编号");
                        sp6_1.setSolution("");
                        sp6_1.setTotalScore(1.0);
                        // {key} is filled with a property name such as "5_sp". The loop below
                        // turns that into a plain slide number.
                        sp6_1.setWrongInfoTemplet("当前第{key}张幻灯片编号未设置正确");
                        sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp6_1.getResult());
                        totalScore += sp6_1.getUserScore();
                        // Removes "_sp" from each message, so "5_sp" reads as 5. The cleaned
                        // copies go both into the shared wrongInfo and back into the point through
                        // setWrongInfo, which runs after getResult has already been added to data.
                        var wrongInfo_tmp = new JArray();
                        foreach (string info in sp6_1.getWrongInfo())
                        {
                            var info_tmp = info.Replace("_sp", "");
                            wrongInfo.Add(info_tmp);
                            wrongInfo_tmp.Add(info_tmp);
                        }
                        sp6_1.setWrongInfo(wrongInfo_tmp);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }
                    //******************************************6.2***********************************************
                    try
                    {
                        ScorePoint sp6_2 = new ScorePoint("6.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,
                            delegate (ref PresentationDocument doc)
                            {
                                // Reads the footer ("ftr") shapes on slides 1–9 under the same
                                // "N_sp" names as 6.1.
                                JObject p = GetPrs.GetShapeProperties(ref doc,
                                    new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, 9 },
                                    "", "ftr", null, 1, new List<string>() { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp" });
                                foreach (var item in p)
                                {
                                    // Every value equal to one of the accepted spellings becomes
                                    // true in place. Other values stay as text, so the template
                                    // can show them as {userValue}.
                                    if (item.Value.ToString() == ("第一章 物态及其变化")
                                        || item.Value.ToString() == ("第一章  物态及其变化")
                                        || item.Value.ToString() == ("第一章  物态及其变化"))
                                    {
                                        p[item.Key] = true;
                                    }
                                }
                                return p;
                            },
                            null,
                            CheckPrs.CheckMode.Equal));
                        sp6_2.setDescription("物理课件.pptx中，幻灯片页脚内容应设置为“第一章 物态及其变化”");
                        sp6_2.setSolution("");
                        sp6_2.setTotalScore(1.0);
                        sp6_2.setWrongInfoTemplet("当前第{key}张幻灯片的页脚内容为“{userValue}”");
                        sp6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp6_2.getResult());
                        totalScore += sp6_2.getUserScore();
                        var wrongInfo_tmp = new JArray();
                        foreach (string info in sp6_2.getWrongInfo())
                        {
                            var info_tmp = info.Replace("_sp", "");
                            wrongInfo.Add(info_tmp);
                            wrongInfo_tmp.Add(info_tmp);
                        }
                        // Same clean-up as in 6.1: the messages lose "_sp" both in the shared list
                        // and in the point's own list.
                        sp6_2.setWrongInfo(wrongInfo_tmp);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }
                    //******************************************7.1***********************************************
                    try
                    {
                        // The only point that uses GreaterOrEqual mode. The three numbers go to
                        // CheckPrs as given.
                        ScorePoint sp7_1 = new ScorePoint("7.1", CheckPrs.CheckCountOfTransitionWay(ref user_doc, ref answer_doc,
                            1, 9, 1, CheckPrs.CheckMode.GreaterOrEqual));
                        sp7_1.setDescription("物理课件.pptx中，幻灯片切换方式的数量应大于等于1");
                        sp7_1.setSolution("");
                        sp7_1.setTotalScore(1.0);
                        sp7_1.setWrongInfoTemplet("当前未使用一种幻灯片切换方式");
                        sp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp7_1.getResult());
                        totalScore += sp7_1.getUserScore();
                        foreach (string info in sp7_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }
                    // Reached whatever happened in the points above, because each point catches
                    // its own exception. The answer deck is closed and cleared before the user
                    // deck.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Closed last, because every point from 2.1 onward reads it. Setting it to null
                // marks it as released.
                user_doc.Close();
                user_doc = null;
            }
            // Leaves out "data" when no point completed, for example when both section points
            // threw and the merged deck did not open.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // "OpenDocErrors" appears only when at least one of the four opens reported an error.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score, Count and Style are always present. For example, if only 3.4 threw, Count is
            // 27, Score holds the sum of the other 27 scores, and WrongInfo carries the 3.4
            // exception line.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            // A fixed value that is the same on every run.
            results.Add("Style", "Table");

            return results;
        }
    }
}
