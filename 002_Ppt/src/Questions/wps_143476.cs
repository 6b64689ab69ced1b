/*
 * Grades one presentation task by comparing a submitted WPP.pptx against an answer copy and
 * returning a JSON report. Check opens both documents and then runs 36 independent score points in
 * a fixed sequence. They cover paragraph levels on slides 3 to 12, the 标题和内容 layout styles, one
 * text animation on slide 2, an action button on slide 7, a hyperlink and its colours on slide 2,
 * background pictures, transitions on slides 1 to 13, and two SmartArt groups on slide 13. Each
 * point wraps a CheckPrs comparison in a ScorePoint, sometimes fed by an inline delegate that
 * flattens a document into a JObject. Each point appends its result, score and messages to shared
 * instance fields, which are assembled into the returned object at the end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using D = DocumentFormat.OpenXml.Drawing.Diagrams;
using P = DocumentFormat.OpenXml.Presentation;
using O = DocumentFormat.OpenXml;
using System.IO.Compression;

namespace Ppt.Questions
{
    /// <summary>
    /// Holds the state of one grading run. The JSON containers and the running score are instance
    /// fields that Check fills and never resets, and results receives its keys through Add rather
    /// than an indexer. A fresh instance is therefore needed for each submission; reusing one would
    /// mix two runs in the same arrays.
    /// </summary>
    class wps_143476
    {
        /// <summary>
        /// Final report object. Only the closing block of Check writes to it: data, OpenDocErrors
        /// and WrongInfo are added only when non-empty, while Score, Count and Style are added
        /// unconditionally.
        /// </summary>
        JObject results = new JObject();

        /// <summary>
        /// One entry per score point whose getResult call returned, in execution order. Its Count
        /// becomes the report's Count, so a point that throws before reaching data.Add is missing
        /// here and lowers that number below 36.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Messages returned by Common.OpenDoc for either file. User-file messages always come
        /// first, because the answer file is opened only after user_doc came back non-null.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Shared list for two kinds of text: the getWrongInfo items of each point, and exception
        /// lines of the form 评分点&lt;id&gt;异常!(message). Both kinds are interleaved in execution
        /// order, and the point ID in the exception text is the string passed to ScorePoint, not
        /// the region label.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Running sum of getUserScore. The setTotalScore values in Check add up to 20: ten
        /// demotion points at 0.5 = 5, six layout points at 0.5 = 3, six animation points at 0.5 =
        /// 3, two button points at 1 = 2, four link points at 0.5 = 2, background 1, transition 1,
        /// and six SmartArt points at 0.5 = 3.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// File names passed to Common.OpenDoc together with the caller's folder path. The user
        /// side and the answer side name the same file, which is the same WPP.pptx that every point
        /// description mentions.
        /// </summary>
        const string user_file = "WPP.pptx", answer_file = "WPP.pptx";

        /// <summary>
        /// Opened in Check and handed by ref to every checker and extractor, so a callee could
        /// replace the instance that Check later closes. Each field is closed and then set back to
        /// null at the end of its block.
        /// </summary>
        PresentationDocument user_doc, answer_doc;

        /// <summary>
        /// 问题可用
        /// </summary>
        /// <returns></returns>
        public string Availability()
        {
            // Constant status string; Check does not consult it, so grading runs regardless of
            // what this returns.
            return "available";
        }

        /// <summary>
        /// The work happens in a fixed order: open the user file, open the answer file only if that
        /// worked, run all points, close the answer file, close the user file, then build the
        /// report. The source path is accepted for the shared signature. Every point has its own
        /// try/catch, so one broken check cannot stop the points after it.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 打开答卷文件
            foreach (var item in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Open errors are collected but do not decide anything by themselves. Whether
                // grading continues depends only on whether OpenDoc left user_doc non-null through
                // its ref parameter.
                openDocErrors.Add(item);
            }
            // If the submission could not be opened, no point runs. The report then holds Score 0,
            // Count 0 and no data key, plus OpenDocErrors when OpenDoc reported something.
            if (user_doc != null)
            {
                // 打开答案文件
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    // Answer-file errors go into the same openDocErrors list, after any user-file
                    // messages, so the report does not separate the two sources.
                    openDocErrors.Add(item);
                }
                // All 36 points sit inside this guard. When the answer file is missing, the user
                // file is still closed below, and the report carries open errors but no per-point
                // data.
                if (answer_doc != null)
                {
                    #region 一.图文混排特效设置
                    #region 1.1文本降级
                    // Every point follows this shape: compare, configure, append the result, add
                    // the score, copy the messages. The CheckPrs comparison runs as the
                    // constructor argument, so an exception there skips the whole point. An
                    // exception from getUserScore or getWrongInfo instead leaves the result
                    // already counted in data.
                    try
                    {
                        // Compares the paragraph level (lvl) of the first three paragraphs in the
                        // body placeholder of slide 3. The placeholder is searched by type "body"
                        // with 内容 or 文本 as accepted names. Every property key starts with the
                        // slide number from the int list, e.g. 3_sp_txBody_p1_pPr_lvl to
                        // 3_sp_txBody_p3_pPr_lvl, so changing the slide means changing both.
                        ScorePoint score_point1_1 = new ScorePoint("1.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 3 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "3_sp_txBody_p1_pPr_lvl", "3_sp_txBody_p2_pPr_lvl", "3_sp_txBody_p3_pPr_lvl" }));
                        score_point1_1.setDescription("WPP.pptx中，第3页幻灯片“读音、出处和释义”三处文本降一级");    // 设置评分点描述
                        score_point1_1.setSolution("");                                        // 设置解析
                        // Each demotion point is worth 0.5, and the ten of them together carry 5
                        // of the 20 points the setTotalScore values add up to.
                        score_point1_1.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point1_1.setWrongInfoTemplet("当前幻灯片中“读音、出处和释义”三处文本的段落级别未设置正确");         // 设置评分点错误信息
                        score_point1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point1_1.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point1_1.getUserScore();    // 累积总得分
                        foreach (var item in score_point1_1.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        // Only e.Message is kept. The point leaves no entry in data and adds
                        // nothing to totalScore, so a throwing check counts as neither right nor
                        // wrong in Count.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 1.2文本降级
                    try
                    {
                        // Same demotion check moved to slide 4. Points 1.1 to 1.10 map to slides
                        // by slide = point index + 2. For example, 1.2 reads slide 4 and its keys
                        // start with 4_.
                        ScorePoint score_point1_2 = new ScorePoint("1.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "4_sp_txBody_p1_pPr_lvl", "4_sp_txBody_p2_pPr_lvl", "4_sp_txBody_p3_pPr_lvl" }));
                        score_point1_2.setDescription("WPP.pptx中，第4页幻灯片“读音、出处和释义”三处文本降一级");    // 设置评分点描述
                        score_point1_2.setSolution("");                                        // 设置解析
                        score_point1_2.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point1_2.setWrongInfoTemplet("当前幻灯片中“读音、出处和释义”三处文本的段落级别未设置正确");         // 设置评分点错误信息
                        score_point1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point1_2.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point1_2.getUserScore();    // 累积总得分
                        foreach (var item in score_point1_2.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 1.3文本降级
                    try
                    {
                        // Demotion check for slide 5. The slide number appears both in the int
                        // list and in the three key prefixes, and the two must agree.
                        ScorePoint score_point1_3 = new ScorePoint("1.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "5_sp_txBody_p1_pPr_lvl", "5_sp_txBody_p2_pPr_lvl", "5_sp_txBody_p3_pPr_lvl" }));
                        score_point1_3.setDescription("WPP.pptx中，第5页幻灯片“读音、出处和释义”三处文本降一级");    // 设置评分点描述
                        score_point1_3.setSolution("");                                        // 设置解析
                        score_point1_3.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point1_3.setWrongInfoTemplet("当前幻灯片中“读音、出处和释义”三处文本的段落级别未设置正确");         // 设置评分点错误信息
                        score_point1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point1_3.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point1_3.getUserScore();    // 累积总得分
                        foreach (var item in score_point1_3.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 1.4文本降级
                    try
                    {
                        // Demotion check for slide 6. The wrong-info template is the same text for
                        // all ten slides, so a report that lists several failures identifies the
                        // slides only through the point IDs 1.1 to 1.10 in data.
                        ScorePoint score_point1_4 = new ScorePoint("1.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 6 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "6_sp_txBody_p1_pPr_lvl", "6_sp_txBody_p2_pPr_lvl", "6_sp_txBody_p3_pPr_lvl" }));
                        score_point1_4.setDescription("WPP.pptx中，第6页幻灯片“读音、出处和释义”三处文本降一级");    // 设置评分点描述
                        score_point1_4.setSolution("");                                        // 设置解析
                        score_point1_4.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point1_4.setWrongInfoTemplet("当前幻灯片中“读音、出处和释义”三处文本的段落级别未设置正确");         // 设置评分点错误信息
                        score_point1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point1_4.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point1_4.getUserScore();    // 累积总得分
                        foreach (var item in score_point1_4.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 1.5文本降级
                    try
                    {
                        // Demotion check for slide 7, the slide that also carries the action
                        // button graded in 4.1.1 and 4.1.2, so both groups read the same slide of
                        // the submission.
                        ScorePoint score_point1_5 = new ScorePoint("1.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 7 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "7_sp_txBody_p1_pPr_lvl", "7_sp_txBody_p2_pPr_lvl", "7_sp_txBody_p3_pPr_lvl" }));
                        score_point1_5.setDescription("WPP.pptx中，第7页幻灯片“读音、出处和释义”三处文本降一级");    // 设置评分点描述
                        score_point1_5.setSolution("");                                        // 设置解析
                        score_point1_5.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point1_5.setWrongInfoTemplet("当前幻灯片中“读音、出处和释义”三处文本的段落级别未设置正确");         // 设置评分点错误信息
                        score_point1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point1_5.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point1_5.getUserScore();    // 累积总得分
                        foreach (var item in score_point1_5.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 1.6文本降级
                    try
                    {
                        // Demotion check for slide 8. Only paragraphs p1 to p3 are compared, so
                        // any further paragraphs on the slide do not affect this point.
                        ScorePoint score_point1_6 = new ScorePoint("1.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 8 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "8_sp_txBody_p1_pPr_lvl", "8_sp_txBody_p2_pPr_lvl", "8_sp_txBody_p3_pPr_lvl" }));
                        score_point1_6.setDescription("WPP.pptx中，第8页幻灯片“读音、出处和释义”三处文本降一级");    // 设置评分点描述
                        score_point1_6.setSolution("");                                        // 设置解析
                        score_point1_6.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point1_6.setWrongInfoTemplet("当前幻灯片中“读音、出处和释义”三处文本的段落级别未设置正确");         // 设置评分点错误信息
                        score_point1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point1_6.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point1_6.getUserScore();    // 累积总得分
                        foreach (var item in score_point1_6.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 1.7文本降级
                    try
                    {
                        // Demotion check for slide 9; the keys follow the pattern
                        // <slide>_sp_txBody_p<n>_pPr_lvl with n = 1, 2, 3.
                        ScorePoint score_point1_7 = new ScorePoint("1.7", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 9 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "9_sp_txBody_p1_pPr_lvl", "9_sp_txBody_p2_pPr_lvl", "9_sp_txBody_p3_pPr_lvl" }));
                        score_point1_7.setDescription("WPP.pptx中，第9页幻灯片“读音、出处和释义”三处文本降一级");    // 设置评分点描述
                        score_point1_7.setSolution("");                                        // 设置解析
                        score_point1_7.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point1_7.setWrongInfoTemplet("当前幻灯片中“读音、出处和释义”三处文本的段落级别未设置正确");         // 设置评分点错误信息
                        score_point1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point1_7.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point1_7.getUserScore();    // 累积总得分
                        foreach (var item in score_point1_7.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 1.8文本降级
                    try
                    {
                        // Demotion check for slide 10, with keys 10_sp_txBody_p1_pPr_lvl to
                        // 10_sp_txBody_p3_pPr_lvl. Two-digit slide numbers simply lengthen the
                        // prefix.
                        ScorePoint score_point1_8 = new ScorePoint("1.8", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 10 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "10_sp_txBody_p1_pPr_lvl", "10_sp_txBody_p2_pPr_lvl", "10_sp_txBody_p3_pPr_lvl" }));
                        score_point1_8.setDescription("WPP.pptx中，第10页幻灯片“读音、出处和释义”三处文本降一级");    // 设置评分点描述
                        score_point1_8.setSolution("");                                        // 设置解析
                        score_point1_8.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point1_8.setWrongInfoTemplet("当前幻灯片中“读音、出处和释义”三处文本的段落级别未设置正确");         // 设置评分点错误信息
                        score_point1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point1_8.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point1_8.getUserScore();    // 累积总得分
                        foreach (var item in score_point1_8.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.8异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 1.9文本降级
                    try
                    {
                        // Demotion check for slide 11; the layout, names and marking mode are
                        // identical to the other nine demotion points.
                        ScorePoint score_point1_9 = new ScorePoint("1.9", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 11 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "11_sp_txBody_p1_pPr_lvl", "11_sp_txBody_p2_pPr_lvl", "11_sp_txBody_p3_pPr_lvl" }));
                        score_point1_9.setDescription("WPP.pptx中，第11页幻灯片“读音、出处和释义”三处文本降一级");    // 设置评分点描述
                        score_point1_9.setSolution("");                                        // 设置解析
                        score_point1_9.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point1_9.setWrongInfoTemplet("当前幻灯片中“读音、出处和释义”三处文本的段落级别未设置正确");         // 设置评分点错误信息
                        score_point1_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point1_9.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point1_9.getUserScore();    // 累积总得分
                        foreach (var item in score_point1_9.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.9异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 1.10文本降级
                    try
                    {
                        // Last demotion point, for slide 12. Its ID is the string "1.10", which
                        // stays distinct from "1.1" even though the two look equal as decimal
                        // numbers.
                        ScorePoint score_point1_10 = new ScorePoint("1.10", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 12 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "12_sp_txBody_p1_pPr_lvl", "12_sp_txBody_p2_pPr_lvl", "12_sp_txBody_p3_pPr_lvl" }));
                        score_point1_10.setDescription("WPP.pptx中，第12页幻灯片“读音、出处和释义”三处文本降一级");    // 设置评分点描述
                        score_point1_10.setSolution("");                                        // 设置解析
                        score_point1_10.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point1_10.setWrongInfoTemplet("当前幻灯片中“读音、出处和释义”三处文本的段落级别未设置正确");         // 设置评分点错误信息
                        score_point1_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point1_10.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point1_10.getUserScore();    // 累积总得分
                        foreach (var item in score_point1_10.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.10异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion
                    #endregion

                    #region 二.版式设置
                    #region 2.1标题格式
                    try
                    {
                        // Reads a slide layout instead of a slide. The first selector argument is
                        // null, and the layout is chosen by the name 标题和内容. The title placeholder
                        // is matched by type "title" with 标题 or Title as names. The key has no
                        // slide prefix; it addresses the colour value of the level-1 default run
                        // properties in the placeholder's list style.
                        ScorePoint score_point2_1_1 = new ScorePoint("2.1.1", CheckPrs.CheckShapePropertiesInSlideLayout(ref user_doc, ref answer_doc, null, "标题和内容", "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "sp_txBody_lstStyle_lvl1pPr_defRPr_solidFill_srgbClr_val" }));
                        score_point2_1_1.setDescription("WPP.pptx中，标题和内容版式中的标题样式应为标准色蓝色");                                     // 设置评分点描述
                        score_point2_1_1.setSolution("");                                        // 设置解析
                        score_point2_1_1.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point2_1_1.setWrongInfoTemplet("当前“标题和内容”版式中的标题的字体颜色未设置为标准色“蓝色”");         // 设置评分点错误信息
                        score_point2_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point2_1_1.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point2_1_1.getUserScore();    // 累积总得分
                        foreach (var item in score_point2_1_1.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.1异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 2.2标题格式
                    try
                    {
                        // Same layout and title placeholder as 2.1.1, with only the key changed to
                        // the level-1 paragraph alignment. Because each point reads a single key,
                        // colour and alignment are scored separately, at 0.5 each.
                        ScorePoint score_point2_1_2 = new ScorePoint("2.1.2", CheckPrs.CheckShapePropertiesInSlideLayout(ref user_doc, ref answer_doc, null, "标题和内容", "", "title", new List<string>() { "标题", "Title" }, 1, new List<string>() { "sp_txBody_lstStyle_lvl1pPr_algn" }));
                        score_point2_1_2.setDescription("WPP.pptx中，标题和内容版式中的标题样式应居中对齐");                                     // 设置评分点描述
                        score_point2_1_2.setSolution("");                                        // 设置解析
                        score_point2_1_2.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point2_1_2.setWrongInfoTemplet("当前“标题和内容”版式中的标题的对齐方式未设置为“居中对齐”");         // 设置评分点错误信息
                        score_point2_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point2_1_2.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point2_1_2.getUserScore();    // 累积总得分
                        foreach (var item in score_point2_1_2.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.2异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 2.2内容格式
                    try
                    {
                        // Body placeholder of the same layout. Here only 内容 is accepted as a name,
                        // unlike the slide-level demotion checks, which also accept 文本. The key
                        // addresses the East Asian typeface of level-1 text.
                        ScorePoint score_point2_2_1 = new ScorePoint("2.2.1", CheckPrs.CheckShapePropertiesInSlideLayout(ref user_doc, ref answer_doc, null, "标题和内容", "", "body", new List<string>() { "内容" }, 1, new List<string>() { "sp_txBody_lstStyle_lvl1pPr_defRPr_ea_typeface" }));
                        score_point2_2_1.setDescription("WPP.pptx中，标题和内容版式中的内容文本样式应为隶书");                                     // 设置评分点描述
                        score_point2_2_1.setSolution("");                                        // 设置解析
                        score_point2_2_1.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point2_2_1.setWrongInfoTemplet("当前“标题和内容”版式中的内容占位符的字体未设置为“隶书”");         // 设置评分点错误信息
                        score_point2_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point2_2_1.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point2_2_1.getUserScore();    // 累积总得分
                        foreach (var item in score_point2_2_1.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.1异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 2.2.2内容格式
                    try
                    {
                        // Level-1 font size of the layout's body placeholder. DrawingML stores sz
                        // in hundredths of a point, so the 32 pt named in the description appears
                        // as 3200 in both files.
                        ScorePoint score_point2_2_2 = new ScorePoint("2.2.2", CheckPrs.CheckShapePropertiesInSlideLayout(ref user_doc, ref answer_doc, null, "标题和内容", "", "body", new List<string>() { "内容" }, 1, new List<string>() { "sp_txBody_lstStyle_lvl1pPr_defRPr_sz" }));
                        score_point2_2_2.setDescription("WPP.pptx中，标题和内容版式中的内容文本样式字号应为32号");                                     // 设置评分点描述
                        score_point2_2_2.setSolution("");                                        // 设置解析
                        score_point2_2_2.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point2_2_2.setWrongInfoTemplet("当前“标题和内容”版式中的内容占位符的字号未设置为“32号”");         // 设置评分点错误信息
                        score_point2_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point2_2_2.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point2_2_2.getUserScore();    // 累积总得分
                        foreach (var item in score_point2_2_2.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.2异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 2.3内容格式
                    try
                    {
                        // Moves from lvl1pPr to lvl2pPr in the same body placeholder, comparing
                        // the second-level East Asian typeface separately from the first-level
                        // typeface checked in 2.2.1.
                        ScorePoint score_point2_3_1 = new ScorePoint("2.3.1", CheckPrs.CheckShapePropertiesInSlideLayout(ref user_doc, ref answer_doc, null, "标题和内容", "", "body", new List<string>() { "内容" }, 1, new List<string>() { "sp_txBody_lstStyle_lvl2pPr_defRPr_ea_typeface" }));
                        score_point2_3_1.setDescription("WPP.pptx中，标题和内容版式中的第二级文本样式应为楷体");                                     // 设置评分点描述
                        score_point2_3_1.setSolution("");                                        // 设置解析
                        score_point2_3_1.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point2_3_1.setWrongInfoTemplet("当前“标题和内容”版式中的内容占位符的二级文本的字体未设置为“楷体”");         // 设置评分点错误信息
                        score_point2_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point2_3_1.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point2_3_1.getUserScore();    // 累积总得分
                        foreach (var item in score_point2_3_1.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.1异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 2.3.2内容格式
                    try
                    {
                        // Second-level font size; with sz in hundredths of a point, the 28 pt of
                        // the description is stored as 2800. This closes the six layout points,
                        // worth 3 in total.
                        ScorePoint score_point2_3_2 = new ScorePoint("2.3.2", CheckPrs.CheckShapePropertiesInSlideLayout(ref user_doc, ref answer_doc, null, "标题和内容", "", "body", new List<string>() { "内容" }, 1, new List<string>() { "sp_txBody_lstStyle_lvl2pPr_defRPr_sz" }));
                        score_point2_3_2.setDescription("WPP.pptx中，标题和内容版式中的第二级文本样式字号应为28号");                                     // 设置评分点描述
                        score_point2_3_2.setSolution("");                                        // 设置解析
                        score_point2_3_2.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point2_3_2.setWrongInfoTemplet("当前“标题和内容”版式中的内容占位符的二级文本的字号未设置为“28号”");         // 设置评分点错误信息
                        score_point2_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point2_3_2.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point2_3_2.getUserScore();    // 累积总得分
                        foreach (var item in score_point2_3_2.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.2异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion
                    #endregion

                    #region 三.动画设置
                    #region 3.1动画效果
                    try
                    {
                        // Animation check on slide 2 for the text 与植物有关的成语 inside a placeholder
                        // named 内容. Every key begins with 1_, matching the single entry in the int
                        // list. The paragraph-range start and end keys come first, so under the
                        // all-true marking mode an animation aimed at another paragraph fails the
                        // point even when the effect values match.
                        ScorePoint score_point3_1_1 = new ScorePoint("3.1.1", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 2, "与植物有关的成语", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_set_cBhvr_tgtEl_spTgt_txEl_pRg_st", "1_set_cBhvr_tgtEl_spTgt_txEl_pRg_end", "1_anim_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val" }));
                        score_point3_1_1.setDescription("WPP.pptx中，第2张幻灯片中文本“与植物有关的成语”的动画效果为飞入");                                     // 设置评分点描述
                        score_point3_1_1.setSolution("");                                        // 设置解析
                        score_point3_1_1.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point3_1_1.setWrongInfoTemplet("当前文本“与植物有关的成语”未设置“进入-飞入”动画效果");         // 设置评分点错误信息
                        score_point3_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point3_1_1.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point3_1_1.getUserScore();    // 累积总得分
                        foreach (var item in score_point3_1_1.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.1异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 3.1.2动画效果
                    try
                    {
                        // Lists every key of 3.1.1 plus the tav0 values of anim0 and anim1. Since
                        // all listed keys must be true, any key that fails 3.1.1 also fails this
                        // point, while this point can fail alone on the two extra values.
                        ScorePoint score_point3_1_2 = new ScorePoint("3.1.2", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 2, "与植物有关的成语", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_set_cBhvr_tgtEl_spTgt_txEl_pRg_st", "1_set_cBhvr_tgtEl_spTgt_txEl_pRg_end", "1_anim_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val" }));
                        score_point3_1_2.setDescription("WPP.pptx中，第2张幻灯片中文本“与植物有关的成语”的飞入方向为自右下部");                                     // 设置评分点描述
                        score_point3_1_2.setSolution("");                                        // 设置解析
                        score_point3_1_2.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point3_1_2.setWrongInfoTemplet("当前文本“与植物有关的成语”的动画方向未设置为“自右下部”");         // 设置评分点错误信息
                        score_point3_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point3_1_2.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point3_1_2.getUserScore();    // 累积总得分
                        foreach (var item in score_point3_1_2.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.2异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 3.2动画速度
                    try
                    {
                        // Same target keys, then the duration of the set behaviour's time node.
                        // The local variable name breaks the naming pattern, but it is scoped to
                        // this try block; the report uses the ID "3.2".
                        ScorePoint score_point11 = new ScorePoint("3.2", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 2, "与植物有关的成语", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_set_cBhvr_tgtEl_spTgt_txEl_pRg_st", "1_set_cBhvr_tgtEl_spTgt_txEl_pRg_end", "1_set_cBhvr_cTn_dur" }));
                        score_point11.setDescription("WPP.pptx中，第2张幻灯片中文本“与植物有关的成语”的飞入速度为中速");                                     // 设置评分点描述
                        score_point11.setSolution("");                                        // 设置解析
                        score_point11.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point11.setWrongInfoTemplet("当前文本“与植物有关的成语”的动画播放速度未设置为“中速”");         // 设置评分点错误信息
                        score_point11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point11.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point11.getUserScore();    // 累积总得分
                        foreach (var item in score_point11.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 3.3.1动画文本
                    try
                    {
                        // Compares the iterate element's type, which controls whether the
                        // animation runs per letter, per word or all at once. The paragraph-range
                        // keys are repeated so the iteration setting is judged on the right
                        // paragraph.
                        ScorePoint score_point3_3_1 = new ScorePoint("3.3.1", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 2, "与植物有关的成语", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_set_cBhvr_tgtEl_spTgt_txEl_pRg_st", "1_set_cBhvr_tgtEl_spTgt_txEl_pRg_end", "1_iterate_type" }));
                        score_point3_3_1.setDescription("WPP.pptx中，第2张幻灯片中文本“与植物有关的成语”的动画文本应按字母发送");                                     // 设置评分点描述
                        score_point3_3_1.setSolution("");                                        // 设置解析
                        score_point3_3_1.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point3_3_1.setWrongInfoTemplet("当前文本“与植物有关的成语”的动画未设置“动画文本”“按字母”发送");         // 设置评分点错误信息
                        score_point3_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point3_3_1.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point3_3_1.getUserScore();    // 累积总得分
                        foreach (var item in score_point3_3_1.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.1异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 3.3.2动画文本
                    try
                    {
                        // Compares the iterate element's percentage-based time delay between
                        // units. It is scored separately from 3.3.1, so the delay can be right
                        // while the iteration type is wrong, or the other way round.
                        ScorePoint score_point3_3_2 = new ScorePoint("3.3.2", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 2, "与植物有关的成语", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_set_cBhvr_tgtEl_spTgt_txEl_pRg_st", "1_set_cBhvr_tgtEl_spTgt_txEl_pRg_end", "1_iterate_tmPct_val" }));
                        score_point3_3_2.setDescription("WPP.pptx中，第2张幻灯片中文本“与植物有关的成语”的字母之间延迟应为50%");                                     // 设置评分点描述
                        score_point3_3_2.setSolution("");                                        // 设置解析
                        score_point3_3_2.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point3_3_2.setWrongInfoTemplet("当前文本“与植物有关的成语”的动画未设置“字母之间延迟”为“50%”");         // 设置评分点错误信息
                        score_point3_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point3_3_2.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point3_3_2.getUserScore();    // 累积总得分
                        foreach (var item in score_point3_3_2.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.2异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 3.4声音
                    try
                    {
                        // Compares the name of the sound target of the audio node in the effect's
                        // sub-time-node list. This is the last of six animation points, each worth
                        // 0.5.
                        ScorePoint score_point3_4 = new ScorePoint("3.4", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 2, "与植物有关的成语", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_set_cBhvr_tgtEl_spTgt_txEl_pRg_st", "1_set_cBhvr_tgtEl_spTgt_txEl_pRg_end", "1_subTnLst_audio_cMediaNode_tgtEl_sndTgt_name" }));
                        score_point3_4.setDescription("WPP.pptx中，第2张幻灯片中文本“与植物有关的成语”的动画声音应为打字机");                                     // 设置评分点描述
                        score_point3_4.setSolution("");                                        // 设置解析
                        score_point3_4.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point3_4.setWrongInfoTemplet("当前文本“与植物有关的成语”的动画未设置伴随“打字机”声音效果");         // 设置评分点错误信息
                        score_point3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point3_4.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point3_4.getUserScore();    // 累积总得分
                        foreach (var item in score_point3_4.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion
                    #endregion

                    #region 四.动作按钮设置
                    #region 4.1动作按钮
                    try
                    {
                        // Looks on slide 7 for a shape whose name is exactly 动作按钮: 后退或前一项, with an
                        // empty placeholder type so that no placeholder filter applies. The single
                        // key 7_sp concerns the shape itself. This point and 4.1.2 are worth 1
                        // each, twice the usual weight.
                        ScorePoint score_point4_1_1 = new ScorePoint("4.1.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 7 }, "", "", new List<string>() { "动作按钮: 后退或前一项" }, 1, new List<string>() { "7_sp" }));
                        score_point4_1_1.setDescription("WPP.pptx中，第7张幻灯片应插入后退或前一项的动作按钮");                                     // 设置评分点描述
                        score_point4_1_1.setSolution("");                                        // 设置解析
                        score_point4_1_1.setTotalScore(1);                                     // 设置该评分点总分值
                        score_point4_1_1.setWrongInfoTemplet("当前幻灯片中未插入一个“后退或前一项”的“动作按钮”");         // 设置评分点错误信息
                        score_point4_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point4_1_1.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point4_1_1.getUserScore();    // 累积总得分
                        foreach (var item in score_point4_1_1.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.1异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 4.1.2动作按钮
                    try
                    {
                        // Same shape lookup as 4.1.1, now comparing the 7_hlink key. If the button
                        // is missing, both points rely on the same failed lookup, so the two
                        // points can fail together.
                        ScorePoint score_point4_1_2 = new ScorePoint("4.1.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 7 }, "", "", new List<string>() { "动作按钮: 后退或前一项" }, 1, new List<string>() { "7_hlink" }));
                        score_point4_1_2.setDescription("WPP.pptx中，第7张幻灯片的动作按钮应超链接到“成语内容提纲”这张幻灯片");                                     // 设置评分点描述
                        score_point4_1_2.setSolution("");                                        // 设置解析
                        score_point4_1_2.setTotalScore(1);                                     // 设置该评分点总分值
                        score_point4_1_2.setWrongInfoTemplet("当前幻灯片的动作按钮未链接到“成语内容提纲”幻灯片");         // 设置评分点错误信息
                        score_point4_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point4_1_2.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point4_1_2.getUserScore();    // 累积总得分
                        foreach (var item in score_point4_1_2.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.2异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion
                    #endregion

                    #region 五.动作设置
                    #region 5.1超链接
                    try
                    {
                        // The hyperlink check is run with CheckMode.Equal, on the text 与动物有关的成语 on
                        // slide 2, with the remaining selectors left empty or null. The report
                        // files it under ID 4.2.1, the ID that also appears in the exception text
                        // below.
                        ScorePoint score_point5_1 = new ScorePoint("4.2.1", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2, "与动物有关的成语", "", null, 1, "", null, CheckPrs.CheckMode.Equal));
                        score_point5_1.setDescription("WPP.pptx中，第2张幻灯片中文本“与动物有关的成语”应跳转到“与动物有关的成语（1）”");                                     // 设置评分点描述
                        score_point5_1.setSolution("");                                        // 设置解析
                        score_point5_1.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point5_1.setWrongInfoTemplet("当前文本“与动物有关的成语”未设置跳转到“与动物有关的成语（1）”幻灯片");         // 设置评分点错误信息
                        score_point5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point5_1.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point5_1.getUserScore();    // 累积总得分
                        foreach (var item in score_point5_1.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2.1异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 5.2文本超链接属性
                    try
                    {
                        // Extractor for the hyperlink colour. It returns a one-key JObject and is
                        // handed to CheckOpenXmlElementProperties together with both documents, so
                        // it must produce the same key for either file. The theme colour acts as a
                        // default, and a colour stored on the link itself overrides it.
                        GetPrs.GetPropertiesDelegate getPropertiesDelegate = (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();

                            // Common.GetTheme supplies the theme part whose colour scheme holds
                            // the presentation-wide hyperlink colour.
                            DocumentFormat.OpenXml.Drawing.Theme theme = Common.GetTheme(ref doc);

                            string user_hlinkClr = "";
                            // Only an explicit hex RGB value is read. A hyperlink colour given in
                            // another colour model leaves the default as the empty string.
                            DocumentFormat.OpenXml.Drawing.Hyperlink th = theme.ThemeElements?.ColorScheme?.Hyperlink;
                            if (th?.RgbColorModelHex != null)
                            {
                                user_hlinkClr = th.RgbColorModelHex.Val + "";
                            }

                            // Finds the body placeholder named 内容 on slide 2, the same placeholder
                            // that holds the animated text of the 3.x points.
                            P.Shape shape = Common.GetShapeInSlide(ref doc, 2, "", "body", new List<string>() { "内容" }, 1);
                            // InnerText concatenates all runs, so the paragraph still matches when
                            // its text is split across runs. Any extra character in the paragraph,
                            // including a trailing space, makes it miss, and the result then keeps
                            // the theme value.
                            A.Paragraph paragraph = shape?.Descendants<A.Paragraph>().Where(p => p.InnerText.Equals("与动物有关的成语")).FirstOrDefault();
                            if (paragraph != null)
                            {
                                if (paragraph.Descendants<A.HyperlinkOnClick>().Any())
                                {
                                    // Only the first HyperlinkOnClick in the paragraph is
                                    // inspected. The colour sits in elements the SDK does not
                                    // model, so it appears as OpenXmlUnknownElement and is found
                                    // by local name rather than by a typed property.
                                    foreach (var unknownElement in paragraph.Descendants<HyperlinkOnClick>().First().Descendants<OpenXmlUnknownElement>())
                                    {
                                        if (unknownElement.LocalName.ToString() == "hlinkClr")
                                        {
                                            // Each attribute overwrites the previous one, so the
                                            // last attribute of the last matching element wins.
                                            // Example: the theme gives "AAAAAA" and the link
                                            // carries hlinkClr with one attribute "BBBBBB", so the
                                            // emitted value is "BBBBBB".
                                            foreach (var attribute in unknownElement.GetAttributes())
                                            {
                                                user_hlinkClr = attribute.Value.ToString();
                                            }

                                        }
                                    }
                                }
                            }
                            // The key name hlinkClr is what the comparison sees. If no theme
                            // colour and no link element exist, the value stays "" on both sides.
                            result.Add("hlinkClr", user_hlinkClr);

                            return result;
                        };
                        // The ScorePoint receives whatever CheckOpenXmlElementProperties builds
                        // from the two extractor outputs, so this point has a single property,
                        // hlinkClr.
                        ScorePoint score_point5_2 = new ScorePoint("4.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPropertiesDelegate));
                        score_point5_2.setDescription("WPP.pptx中，第2张幻灯片中文本“与动物有关的成语”超链接颜色应为标准色红色");                                     // 设置评分点描述
                        score_point5_2.setSolution("");                                        // 设置解析
                        score_point5_2.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point5_2.setWrongInfoTemplet("当前文本“与动物有关的成语”未设置“超链接颜色”为标准颜色“红色”");         // 设置评分点错误信息
                        score_point5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point5_2.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point5_2.getUserScore();    // 累积总得分
                        foreach (var item in score_point5_2.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2.2异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion 

                    #region 5.3文本超链接属性
                    try
                    {
                        // Same structure as the hyperlink-colour extractor, but for the followed
                        // (visited) hyperlink colour, emitted under the key folHlinkClr.
                        GetPrs.GetPropertiesDelegate getPropertiesDelegate = (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();

                            DocumentFormat.OpenXml.Drawing.Theme theme = Common.GetTheme(ref doc);

                            string user_folHlinkClr = "";
                            // The theme is null-guarded with ?. here, so a missing theme falls
                            // through to the "" default instead of needing the catch below.
                            DocumentFormat.OpenXml.Drawing.FollowedHyperlinkColor th = theme?.ThemeElements?.ColorScheme?.FollowedHyperlinkColor;
                            if (th?.RgbColorModelHex != null)
                            {
                                user_folHlinkClr = th?.RgbColorModelHex?.Val + "";
                            }

                            P.Shape shape = Common.GetShapeInSlide(ref doc, 2, "", "body", new List<string>() { "内容" }, 1);
                            A.Paragraph paragraph = shape?.Descendants<A.Paragraph>().Where(p => p.InnerText.Equals("与动物有关的成语")).FirstOrDefault();
                            if (paragraph != null)
                            {
                                if (paragraph.Descendants<A.HyperlinkOnClick>().Any())
                                {
                                    // As before, only the first HyperlinkOnClick is searched. The
                                    // local name is folHlinkClr, and the last attribute value
                                    // found replaces the theme default.
                                    foreach (var unknownElement in paragraph.Descendants<HyperlinkOnClick>().First().Descendants<OpenXmlUnknownElement>())
                                    {
                                        if (unknownElement.LocalName.ToString() == "folHlinkClr")
                                        {
                                            foreach (var attribute in unknownElement.GetAttributes())
                                            {
                                                user_folHlinkClr = attribute.Value.ToString();
                                            }

                                        }
                                    }
                                }
                            }
                            // The folHlinkClr key differs from the hlinkClr key of 4.2.2, so the
                            // two colour points never read each other's data.
                            result.Add("folHlinkClr", user_folHlinkClr);

                            return result;
                        };
                        ScorePoint score_point5_3 = new ScorePoint("4.2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPropertiesDelegate));
                        score_point5_3.setDescription("WPP.pptx中，第2张幻灯片中文本“与动物有关的成语”已访问超链接颜色应为标准色蓝色");                                     // 设置评分点描述
                        score_point5_3.setSolution("");                                        // 设置解析
                        score_point5_3.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point5_3.setWrongInfoTemplet("当前文本“与动物有关的成语”未设置“已访问超链接颜色”为标准色“蓝色”");         // 设置评分点错误信息
                        score_point5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point5_3.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point5_3.getUserScore();    // 累积总得分
                        foreach (var item in score_point5_3.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2.3异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 5.3文本超链接属性
                    try
                    {
                        // Extractor for the "no underline" setting. It starts from "", sets "0"
                        // when the theme marks links as not underlined, and then lets an
                        // hlinkUnderline element on the link itself override that.
                        GetPrs.GetPropertiesDelegate getPropertiesDelegate = (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();

                            DocumentFormat.OpenXml.Drawing.Theme theme = Common.GetTheme(ref doc);

                            string user_hlinkUnderline = "";
                            if (theme != null)
                            {
                                // Searches every unknown element anywhere in the theme for one
                                // named hlinkScheme, since this setting has no typed property in
                                // the SDK.
                                foreach (var unknownElement in theme.Descendants<OpenXmlUnknownElement>())
                                {
                                    if (unknownElement.LocalName.ToString() == "hlinkScheme")
                                    {
                                        foreach (var attribute in unknownElement.GetAttributes())
                                        {
                                            // Only the exact text "false" on an attribute named
                                            // underline changes the value. "true", a missing
                                            // attribute or any other spelling leaves "", so a
                                            // theme that says nothing and a theme that says true
                                            // produce the same output.
                                            if (attribute.LocalName.ToString() == "underline" && attribute.Value.ToString() == "false")
                                            {
                                                user_hlinkUnderline = "0";
                                            }
                                        }
                                    }
                                }
                            }

                            P.Shape shape = Common.GetShapeInSlide(ref doc, 2, "", "body", new List<string>() { "内容" }, 1);
                            A.Paragraph paragraph = shape?.Descendants<A.Paragraph>().Where(p => p.InnerText.Equals("与动物有关的成语")).FirstOrDefault();
                            if (paragraph != null)
                            {
                                if (paragraph.Descendants<A.HyperlinkOnClick>().Any())
                                {
                                    // The link-level setting is applied after the theme, so it
                                    // wins. Example: the theme says underline="false" (giving "0")
                                    // and the link carries hlinkUnderline with value "1", so the
                                    // emitted value is "1".
                                    foreach (var unknownElement in paragraph.Descendants<HyperlinkOnClick>().First().Descendants<OpenXmlUnknownElement>())
                                    {
                                        if (unknownElement.LocalName.ToString() == "hlinkUnderline")
                                        {
                                            foreach (var attribute in unknownElement.GetAttributes())
                                            {
                                                user_hlinkUnderline = attribute.Value.ToString();
                                            }

                                        }
                                    }
                                }
                            }
                            // A single hlinkUnderline key is returned, compared between the two
                            // files. This is the last of the four link points, worth 2 in total.
                            result.Add("hlinkUnderline", user_hlinkUnderline);

                            return result;
                        };
                        ScorePoint score_point5_4 = new ScorePoint("4.2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPropertiesDelegate));
                        score_point5_4.setDescription("WPP.pptx中，第2张幻灯片中文本“与动物有关的成语”链接无下划线");                                     // 设置评分点描述
                        score_point5_4.setSolution("");                                        // 设置解析
                        score_point5_4.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point5_4.setWrongInfoTemplet("当前文本“与动物有关的成语”未设置“链接无下划线”");         // 设置评分点错误信息
                        score_point5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point5_4.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point5_4.getUserScore();    // 累积总得分
                        foreach (var item in score_point5_4.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2.4异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 5.4背景
                    try
                    {
                        // Extractor for the background point. It starts from the slide master's
                        // background properties and adds one <n>_image_hash entry per slide, so
                        // every slide is represented either by its own picture or by the master's.
                        GetPrs.GetPropertiesDelegate getPropertiesDelegate = (ref PresentationDocument doc) =>
                        {
                            // The master result may carry an image_hash key. The loop below reuses
                            // that key for slides without their own picture background.
                            JObject result = GetPrs.GetBackgroundPropertiesInSlideMaster(ref doc);


                            // Slides are taken from the presentation's slide ID list, in list
                            // order. A deck without that list, or with no slides, yields only the
                            // master properties.
                            IEnumerable<SlideId> slides = doc.PresentationPart.Presentation.SlideIdList?.Elements<SlideId>();
                            if (slides != null && slides.Count() > 0)
                            {
                                for (int i = 0; i < slides.Count(); i++)
                                {
                                    // Slide numbers are 1-based, both for Common.GetSlide and for
                                    // the key prefix. The first slide gives the key 1_image_hash.
                                    int slideOrder = i + 1;
                                    Slide slide = Common.GetSlide(ref doc, slideOrder);
                                    // Only a picture fill on the slide's own background counts.
                                    // The first BlipFill's embed relationship ID is read, and any
                                    // other fill type leaves this null.
                                    string r_embed_users = slide?.CommonSlideData?.Background?.BackgroundProperties?.Elements<A.BlipFill>().FirstOrDefault()?.Blip?.Embed;
                                    if (r_embed_users != null)
                                    {
                                        // The relationship ID is resolved inside the slide's own
                                        // part, and the referenced image is reduced to a hash. Two
                                        // files therefore match when their pictures hash equally,
                                        // even if relationship IDs or part names differ.
                                        ImagePart imagePart = (ImagePart)slide.SlidePart.GetPartById(r_embed_users);
                                        result.Add(slideOrder + "_image_hash", Common.GetImageHash(imagePart));
                                    }
                                    else if (result["image_hash"] != null)
                                    {
                                        // A slide without its own picture inherits the master's
                                        // hash. Example: with three slides where only slide 2 has
                                        // its own picture, the keys are 1_image_hash = master,
                                        // 2_image_hash = own, 3_image_hash = master. If the master
                                        // has no hash either, that slide gets no key at all.
                                        result.Add(slideOrder + "_image_hash", result["image_hash"].ToString());
                                    }

                                }
                            }




                            return result;
                        };
                        // A single point, worth 1, covers every slide. One slide with a different
                        // picture hash is enough to lose the whole point under the all-true
                        // marking mode.
                        ScorePoint score_point12 = new ScorePoint("5.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPropertiesDelegate));
                        score_point12.setDescription("WPP.pptx中，所有幻灯片的背景应为纹理填充-纸纹2");                                     // 设置评分点描述
                        score_point12.setSolution("");                                        // 设置解析
                        score_point12.setTotalScore(1);                                     // 设置该评分点总分值
                        score_point12.setWrongInfoTemplet("当前并非所有幻灯片的背景都设置为“纹理填充-纸纹2”");         // 设置评分点错误信息
                        score_point12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point12.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point12.getUserScore();    // 累积总得分
                        foreach (var item in score_point12.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion
                    #endregion

                    #region 六.幻灯片切换
                    #region 6.1幻灯片切换
                    try
                    {
                        // Checks transitions on slides 1 to 13. The two lists run in parallel: the
                        // n-th string key is the decimal text of the n-th slide number, e.g. slide
                        // 13 pairs with "13". Adding a slide means extending both lists.
                        ScorePoint score_point6_1reward = new ScorePoint("6.1", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13 }, new List<string>() { "1", "2", "3", "4", "5", "6", "7", "8", "9", "10", "11", "12", "13" }));
                        score_point6_1reward.setDescription("WPP.pptx中，所有幻灯片的切换效果应为百叶窗");                                     // 设置评分点描述
                        score_point6_1reward.setSolution("");                                        // 设置解析
                        score_point6_1reward.setTotalScore(1);                                     // 设置该评分点总分值
                        // The template carries a {key} placeholder. The key strings given in the
                        // call are the slide numbers, so they are what can fill it.
                        score_point6_1reward.setWrongInfoTemplet("当前第{key}张幻灯片的切换方式未设置为“百叶窗”");         // 设置评分点错误信息
                        score_point6_1reward.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point6_1reward.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point6_1reward.getUserScore();    // 累积总得分
                        foreach (var item in score_point6_1reward.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion
                    #endregion

                    #region 七.智能图形
                    #region 7.1.1智能图形
                    try
                    {
                        // Extractor for the first SmartArt group. It finds the diagram node whose
                        // text is 与植物有关, collects its child connections keyed by their source
                        // position, and then replaces each child's model ID with that child's
                        // text. The comparison thus sees the children as an ordered list of texts.
                        GetPrs.GetPropertiesDelegate getPropertiesDelegate = (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();

                            // Locates a SmartArt data part on slide 13 from four numeric
                            // arguments. The three extractors of the 7.1.x group pass the same
                            // four values, so they look the diagram up the same way; the 7.2.x
                            // group passes different ones.
                            DiagramDataPart diagramDataPart = Common.GetSmartArtDataPart(ref doc, 13, 0, 0, 7200000, 9144000);
                            if (diagramDataPart != null)
                            {
                                D.PointList pointList = diagramDataPart.DataModelRoot.PointList;
                                D.ConnectionList connectionList = diagramDataPart.DataModelRoot.ConnectionList;
                                string modelId = "";
                                // The group node is found by exact text 与植物有关. The first node
                                // whose InnerText matches is used.
                                DocumentFormat.OpenXml.Drawing.Diagrams.Point point = pointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(pnt => pnt.InnerText.Equals("与植物有关")).FirstOrDefault();
                                if (point != null)
                                {
                                    // If no node matches, modelId stays "", so only a connection
                                    // with an empty srcId could pass the filter below, and the
                                    // result normally stays empty.
                                    modelId = point.ModelId;
                                }
                                // A connection without a type attribute has the DrawingML diagram
                                // default kind, parent-of. Filtering on Type == null therefore
                                // keeps real parent-to-child links and drops presentation and
                                // other typed connections that also start at this node.
                                foreach (D.Connection connection in connectionList.Elements<D.Connection>().Where(cnx => cnx.SourceId.ToString() == modelId && cnx.Type == null))
                                {
                                    // Keys are the source-position ordinals as strings, so the
                                    // child order is kept in the key. Example: children at
                                    // positions 0, 1 and 2 give {"0": id0, "1": id1, "2": id2}.
                                    result[connection.SourcePosition.ToString()] = connection.DestinationId.ToString();
                                }
                                // Only the values are replaced, not the keys, and each key is
                                // visited once.
                                foreach (KeyValuePair<string, JToken> kp in result)
                                {
                                    // Each model ID is replaced by the text of the first node with
                                    // that ID and non-empty text. Example: {"2": id2} becomes
                                    // {"2": "藕断丝连"} when that text sits at position 2. A child
                                    // with no text keeps its model ID as the value.
                                    point = pointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(pt => pt.ModelId.ToString() == kp.Value.ToString() && pt.InnerText.Length > 0).FirstOrDefault();
                                    if (point != null)
                                    {
                                        result[kp.Key] = point.InnerText;
                                    }
                                }
                            }

                            return result;
                        };
                        ScorePoint score_point7_1_1 = new ScorePoint("7.1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPropertiesDelegate));
                        score_point7_1_1.setDescription("WPP.pptx中，第13张幻灯片“藕断丝连”应存在“与植物有关”组最下方");                                     // 设置评分点描述
                        score_point7_1_1.setSolution("");                                        // 设置解析
                        score_point7_1_1.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point7_1_1.setWrongInfoTemplet("当前未将“藕断丝连”加入到“与植物有关”组的最下方");         // 设置评分点错误信息
                        score_point7_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point7_1_1.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point7_1_1.getUserScore();    // 累积总得分
                        foreach (var item in score_point7_1_1.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1.1异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 7.1.2智能图形
                    try
                    {
                        // Extractor for the font of the node 藕断丝连 in the same diagram. Every
                        // attribute of the matching paragraph is flattened into a JObject, and
                        // only the one key this point needs is passed on.
                        GetPrs.GetPropertiesDelegate getPropertiesDelegate = (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject attributes = new JObject();
                            DiagramDataPart diagramDataPart = Common.GetSmartArtDataPart(ref doc, 13, 0, 0, 7200000, 9144000);
                            if (diagramDataPart != null)
                            {
                                // The node is found by exact InnerText, and then its paragraph
                                // with the same text. A node whose text differs, even by spacing,
                                // leaves the attributes empty.
                                DocumentFormat.OpenXml.Drawing.Diagrams.Point point = diagramDataPart.DataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(pnt => pnt.InnerText.Equals("藕断丝连")).FirstOrDefault();
                                if (point != null)
                                {
                                    A.Paragraph paragraph = point.Descendants<A.Paragraph>().Where(p => p.InnerText.Equals("藕断丝连")).FirstOrDefault();
                                    if (paragraph != null)
                                    {
                                        // GetAllAttributes fills attributes through its ref
                                        // parameter, starting from the paragraph's local name. The
                                        // key read below follows that naming: the first run's run
                                        // properties, East Asian typeface.
                                        Common.GetAllAttributes(paragraph, paragraph.LocalName, ref attributes);
                                    }
                                }
                            }
                            // The key is copied only when present, so a paragraph without an
                            // explicit typeface yields an empty result rather than a null entry.
                            if (attributes["p_r0_rPr_ea_typeface"] != null)
                            {
                                result.Add("p_r0_rPr_ea_typeface", attributes["p_r0_rPr_ea_typeface"]);
                            }

                            return result;
                        };
                        ScorePoint score_point7_1_2 = new ScorePoint("7.1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPropertiesDelegate));
                        score_point7_1_2.setDescription("WPP.pptx中，第13张幻灯片“藕断丝连”应为仿宋");                                     // 设置评分点描述
                        score_point7_1_2.setSolution("");                                        // 设置解析
                        score_point7_1_2.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point7_1_2.setWrongInfoTemplet("当前文本“藕断丝连”的字体未设置为“仿宋”");         // 设置评分点错误信息
                        score_point7_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point7_1_2.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point7_1_2.getUserScore();    // 累积总得分
                        foreach (var item in score_point7_1_2.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1.2异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 7.1.3智能图形
                    try
                    {
                        // Same lookup as 7.1.2, reading the font size of the first run instead of
                        // the typeface, so size and font are scored as separate 0.5 points.
                        GetPrs.GetPropertiesDelegate getPropertiesDelegate = (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject attributes = new JObject();
                            DiagramDataPart diagramDataPart = Common.GetSmartArtDataPart(ref doc, 13, 0, 0, 7200000, 9144000);
                            if (diagramDataPart != null)
                            {
                                DocumentFormat.OpenXml.Drawing.Diagrams.Point point = diagramDataPart.DataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(pnt => pnt.InnerText.Equals("藕断丝连")).FirstOrDefault();
                                if (point != null)
                                {
                                    A.Paragraph paragraph = point.Descendants<A.Paragraph>().Where(p => p.InnerText.Equals("藕断丝连")).FirstOrDefault();
                                    if (paragraph != null)
                                    {
                                        Common.GetAllAttributes(paragraph, paragraph.LocalName, ref attributes);
                                    }
                                }
                            }
                            // sz is in hundredths of a point, so the 32 pt in the description
                            // appears as 3200. A missing size leaves the result empty.
                            if (attributes["p_r0_rPr_sz"] != null)
                            {
                                result.Add("p_r0_rPr_sz", attributes["p_r0_rPr_sz"]);
                            }

                            return result;
                        };
                        ScorePoint score_point7_1_3 = new ScorePoint("7.1.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPropertiesDelegate));
                        score_point7_1_3.setDescription("WPP.pptx中，第13张幻灯片“藕断丝连”应为32号字");                                     // 设置评分点描述
                        score_point7_1_3.setSolution("");                                        // 设置解析
                        score_point7_1_3.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point7_1_3.setWrongInfoTemplet("当前文本“藕断丝连”的字号未设置为“32号”");         // 设置评分点错误信息
                        score_point7_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point7_1_3.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point7_1_3.getUserScore();    // 累积总得分
                        foreach (var item in score_point7_1_3.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1.3异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion
                    #endregion

                    #region 八.智能图形
                    #region 8.1.1智能图形
                    try
                    {
                        // Extractor for the second SmartArt group, with the same logic as 7.1.1
                        // but for the node 与动物有关. It returns position-keyed child texts, which
                        // lets the comparison check that the node sits in the bottom position.
                        GetPrs.GetPropertiesDelegate getPropertiesDelegate = (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();

                            // The first and third numeric arguments differ from the 7.1.x calls
                            // (4064000 instead of 0, and 12192000 instead of 7200000). The three
                            // 7.2.x extractors share these four values, so they all look up the
                            // same diagram.
                            DiagramDataPart diagramDataPart = Common.GetSmartArtDataPart(ref doc, 13, 4064000, 0, 12192000, 9144000);
                            if (diagramDataPart != null)
                            {
                                D.PointList pointList = diagramDataPart.DataModelRoot.PointList;
                                D.ConnectionList connectionList = diagramDataPart.DataModelRoot.ConnectionList;
                                string modelId = "";
                                // Group node found by exact text 与动物有关. If it is missing, the same
                                // empty-result path as in 7.1.1 applies.
                                DocumentFormat.OpenXml.Drawing.Diagrams.Point point = pointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(pnt => pnt.InnerText.Equals("与动物有关")).FirstOrDefault();
                                if (point != null)
                                {
                                    modelId = point.ModelId;
                                }
                                // Same parent-of filter on untyped connections, keyed by source
                                // position so that the order of the children is kept.
                                foreach (D.Connection connection in connectionList.Elements<D.Connection>().Where(cnx => cnx.SourceId.ToString() == modelId && cnx.Type == null))
                                {
                                    result[connection.SourcePosition.ToString()] = connection.DestinationId.ToString();
                                }
                                foreach (KeyValuePair<string, JToken> kp in result)
                                {
                                    // Each model ID is mapped to the child's text. The expected
                                    // text 闻鸡起舞 must appear under the ordinal the answer file uses
                                    // for it.
                                    point = pointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(pt => pt.ModelId.ToString() == kp.Value.ToString() && pt.InnerText.Length > 0).FirstOrDefault();
                                    if (point != null)
                                    {
                                        result[kp.Key] = point.InnerText;
                                    }
                                }
                            }

                            return result;
                        };
                        // The report files these points under IDs 7.2.1 to 7.2.3, the IDs that
                        // also appear in the exception texts below.
                        ScorePoint score_point8_1_1 = new ScorePoint("7.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPropertiesDelegate));
                        score_point8_1_1.setDescription("WPP.pptx中，第13张幻灯片“闻鸡起舞”应存在“与动物有关”组最下方");                                     // 设置评分点描述
                        score_point8_1_1.setSolution("");                                        // 设置解析
                        score_point8_1_1.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point8_1_1.setWrongInfoTemplet("当前未将“闻鸡起舞”加入到“与动物有关”组中");         // 设置评分点错误信息
                        score_point8_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point8_1_1.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point8_1_1.getUserScore();    // 累积总得分
                        foreach (var item in score_point8_1_1.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.1异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 8.1.2智能图形
                    try
                    {
                        // Typeface check for 闻鸡起舞, with the same node-then-paragraph exact-text
                        // lookup and flattened-attribute key as 7.1.2.
                        GetPrs.GetPropertiesDelegate getPropertiesDelegate = (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject attributes = new JObject();
                            DiagramDataPart diagramDataPart = Common.GetSmartArtDataPart(ref doc, 13, 4064000, 0, 12192000, 9144000);
                            if (diagramDataPart != null)
                            {
                                DocumentFormat.OpenXml.Drawing.Diagrams.Point point = diagramDataPart.DataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(pnt => pnt.InnerText.Equals("闻鸡起舞")).FirstOrDefault();
                                if (point != null)
                                {
                                    A.Paragraph paragraph = point.Descendants<A.Paragraph>().Where(p => p.InnerText.Equals("闻鸡起舞")).FirstOrDefault();
                                    if (paragraph != null)
                                    {
                                        Common.GetAllAttributes(paragraph, paragraph.LocalName, ref attributes);
                                    }
                                }
                            }
                            // Only p_r0_rPr_ea_typeface is forwarded. When both files lack it,
                            // both extractors return empty objects.
                            if (attributes["p_r0_rPr_ea_typeface"] != null)
                            {
                                result.Add("p_r0_rPr_ea_typeface", attributes["p_r0_rPr_ea_typeface"]);
                            }

                            return result;
                        };
                        ScorePoint score_point8_1_2 = new ScorePoint("7.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPropertiesDelegate));
                        score_point8_1_2.setDescription("WPP.pptx中，第13张幻灯片“闻鸡起舞”应为仿宋");                                     // 设置评分点描述
                        score_point8_1_2.setSolution("");                                        // 设置解析
                        score_point8_1_2.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point8_1_2.setWrongInfoTemplet("当前文本“闻鸡起舞”的字体未设置为“仿宋”");         // 设置评分点错误信息
                        score_point8_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point8_1_2.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point8_1_2.getUserScore();    // 累积总得分
                        foreach (var item in score_point8_1_2.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.2异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion

                    #region 8.1.3智能图形
                    try
                    {
                        // Font-size check for 闻鸡起舞, paired with 7.2.2 the same way 7.1.3 is paired
                        // with 7.1.2.
                        GetPrs.GetPropertiesDelegate getPropertiesDelegate = (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject attributes = new JObject();
                            DiagramDataPart diagramDataPart = Common.GetSmartArtDataPart(ref doc, 13, 4064000, 0, 12192000, 9144000);
                            if (diagramDataPart != null)
                            {
                                DocumentFormat.OpenXml.Drawing.Diagrams.Point point = diagramDataPart.DataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(pnt => pnt.InnerText.Equals("闻鸡起舞")).FirstOrDefault();
                                if (point != null)
                                {
                                    A.Paragraph paragraph = point.Descendants<A.Paragraph>().Where(p => p.InnerText.Equals("闻鸡起舞")).FirstOrDefault();
                                    if (paragraph != null)
                                    {
                                        Common.GetAllAttributes(paragraph, paragraph.LocalName, ref attributes);
                                    }
                                }
                            }
                            // Expects the first run's sz; 32 pt is stored as 3200.
                            if (attributes["p_r0_rPr_sz"] != null)
                            {
                                result.Add("p_r0_rPr_sz", attributes["p_r0_rPr_sz"]);
                            }

                            return result;
                        };
                        ScorePoint score_point8_1_3 = new ScorePoint("7.2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getPropertiesDelegate));
                        score_point8_1_3.setDescription("WPP.pptx中，第13张幻灯片“闻鸡起舞”应为32号字");                                     // 设置评分点描述
                        score_point8_1_3.setSolution("");                                        // 设置解析
                        score_point8_1_3.setTotalScore(0.5);                                     // 设置该评分点总分值
                        score_point8_1_3.setWrongInfoTemplet("当前文本“闻鸡起舞”的字号未设置为“32号”");         // 设置评分点错误信息
                        score_point8_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);    // 设置按照答案条件随机生成的属性阅卷的检查模式（当列表内的属性都为true时才算得分，否则只算列表内的第一个属性为false时的扣分）
                        data.Add(score_point8_1_3.getResult());           // 设置该评分点的得分结果
                        totalScore += score_point8_1_3.getUserScore();    // 累积总得分
                        foreach (var item in score_point8_1_3.getWrongInfo())    // 设置该评分点的错误信息
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.3异常!(" + e.Message + ")");        // 记录评分点异常信息
                    }
                    #endregion
                    #endregion

                    // The answer file is closed first, inside its own guard, so a failed answer
                    // open skips this line while the user file below is still closed.
                    answer_doc.Close(); answer_doc = null;      // 关闭答案文件
                }

                // Closed after every point has finished, because each checker reads user_doc
                // through the ref field up to the last SmartArt point.
                user_doc.Close(); user_doc = null;      // 关闭答卷文件
            }

            // data is added only when at least one point produced a result, so a report for an
            // unopened file has no data key at all.
            if (data.HasValues)
            {
                results.Add("data", data);                      // 该题的各评分点得分详情
            }

            // Present only when OpenDoc reported something, which can happen even when both
            // documents ended up non-null.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);    // 该题打开文件异常列表
            }

            // Holds both scoring feedback and exception lines, so a non-empty WrongInfo alone does
            // not show whether any check threw.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);            // 该题运行过程中所有的异常信息列表
            }

            // Sum of the awarded point scores. With nothing opened it is 0; the configured maximum
            // across all 36 points is 20.
            results.Add("Score", totalScore);                   // 该题最终得分

            // Counts the entries in data, not the configured points. It is 36 only when every
            // point got as far as data.Add.
            results.Add("Count", data.Count);                   // 该题评分点数

            results.Add("Style", "Table");                      // 该题结果展示方式（"Table"以表格方式展示"data"评分点结果，"List"以列表方式展示相关信息）

            return results;                                     // 返回该题结果
        }
    }
}
