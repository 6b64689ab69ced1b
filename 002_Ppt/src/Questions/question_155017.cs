/*
 * Grades one PowerPoint exercise. It opens the user's presentation and an answer presentation,
 * then runs 62 numbered score points over the pair, from theme and slide size through tables,
 * charts, SmartArt, animations, transitions and show settings. Each point hands both documents to
 * a CheckPrs comparison, wraps the outcome in a ScorePoint, appends its result, adds its user
 * score to totalScore and copies its wrong-info lines. Many points share one delegate variable
 * that is reassigned just before the points that read it, so reordering points can pair a point
 * with the wrong delegate. Everything accumulates in instance fields and is packed into one
 * JObject at the end.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
namespace Ppt.Questions
{
    /// <summary>
    /// Keeps per-run state in its fields, so one instance serves a single Check call. A second call
    /// would find "Score" already present in results, and JObject.Add throws when a property name
    /// repeats. Create a new instance for each grading run.
    /// </summary>
    class question_155017
    {
        /// <summary>
        /// Collects each score point's getResult output in the order the points run. Its Count
        /// becomes the reported "Count", so a point whose try block threw before reaching
        /// result.Add is absent from it.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Passed by ref to both Common.Open calls. Whatever they record here is reported under
        /// "OpenDocErrors", and that key is added only when the array is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Receives every wrong-info line from the score points, plus one message for each point
        /// whose try block threw, built from the point number and the exception's Message. It is
        /// reported as "WrongInfo" only when non-empty.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// The object Check returns. It is filled only after both documents are closed, so no score
        /// point writes into it directly.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Running sum of getUserScore over the points that complete. The maxima given to
        /// setTotalScore add up to 15 across all 62 points; for example, the eight 2.x points give
        /// 8 × 0.2 = 1.6 and points 4.1 to 4.7 give 7 × 0.3 = 2.1.
        /// </summary>
        private double totalScore = 0.0;
        /// <summary>
        /// Passed as the second argument of Common.Open for the user document. It holds the same
        /// text as answer_file, so both opens receive "yswg.pptx".
        /// </summary>
        private const String user_file = "yswg.pptx";
        private const String answer_file = "yswg.pptx";
        /// <summary>
        /// Set by Common.Open through its ref parameter, passed by ref to every CheckPrs call, and
        /// closed and set to null near the end of Check.
        /// </summary>
        private PresentationDocument user_doc;
        /// <summary>
        /// Opened only after the user document opens. It is closed and cleared inside the inner
        /// block after the last point, and every point there sits in its own try/catch, so it is
        /// closed before Check returns.
        /// </summary>
        private PresentationDocument answer_doc;
        /// <summary>
        /// Returns the constant "available" without inspecting any file, so it says nothing about
        /// whether a given pair of files can be graded.
        /// </summary>
        public String Availability()
        {
            return "available";
        }
        
        
        /// <summary>
        /// Runs the whole grading pass. user_file_path and answer_file_path go to Common.Open, and
        /// the score points run only when both opens return true. Each point sits in its own
        /// try/catch, so a point that throws adds one message to wrongInfo and the next point still
        /// runs. The returned object always has Score, Count and Style, and has data, OpenDocErrors
        /// and WrongInfo only when they hold something.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            // The outer block runs only when this open returns true. When it returns false nothing
            // is graded, and the result is Score 0.0, Count 0 and Style "Table", plus
            // OpenDocErrors if the open recorded anything there.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // Nested inside the user-file block, so the answer file is opened only after the
                // user file. If this open fails, no points run, but the user document is still
                // closed below.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    /******************************评分点1.1****************************/
                    GetPrs.GetPropertiesDelegate delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        // The first delegate, read only by point 1.2 even though it is declared
                        // before 1.1. It returns an object holding "sldSz" = true only for the
                        // exact size 12192000 × 6858000. Any other size yields an empty object
                        // rather than a false value.
                        JObject prs_properties = new JObject();
                        SlideSize sldSize = doc.PresentationPart.Presentation.SlideSize;
                        // Compares the text of the Cx and Cy values. In EMU at 914400 per inch,
                        // 12192000 × 6858000 is 13.333 × 7.5 inches, and 12192000 / 6858000 =
                        // 1.777…, which is 16/9. A 4:3 slide of 9144000 × 6858000 fails on Cx
                        // alone.
                        if (sldSize.Cx.ToString() == "12192000" && sldSize.Cy.ToString() == "6858000")
                        {
                            prs_properties.Add("sldSz", true);
                        }
                        return prs_properties;
                    };
                    try
                    {
                        // Point 1.1 compares themes through CheckTheme with an empty string
                        // argument. Every point below follows the same sequence: build the
                        // ScorePoint from the comparison; set the description, an empty solution,
                        // the maximum score, the wrong-info template and the marking mode; then
                        // add getResult to result, add getUserScore to totalScore and copy
                        // getWrongInfo. Because result is appended before the score is added, an
                        // exception between those two steps leaves a result entry without its
                        // score.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("yswg.pptx，应使用“丝状”主题");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前主题未设置为“丝状”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        // Adds each line as its own array element rather than as a nested array,
                        // so WrongInfo stays one flat list of strings across all points.
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception from the CheckPrs call or the ScorePoint steps lands here.
                        // The point then contributes no score, and if the throw came before
                        // result.Add, it has no entry in data. The message text differs slightly
                        // between points, with or without "!" and brackets.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    /******************************评分点1.2****************************/
                    try
                    {
                        // Point 1.2 uses the slide-size delegate and passes null where later
                        // points pass a list of key names. The delegate's object holds at most one
                        // key, "sldSz".
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("幻灯片的大小应为“宽屏（16:9）”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前幻灯片大小未设置为“宽屏（16:9）”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
                    }
                    /******************************评分点2.1****************************/
                    try
                    {
                        // Points 2.1 to 2.4 query slide 1 with the arguments "subTitle" and the
                        // names "副标题" or "文本", and each compares one key. "1_sp" is the bare shape
                        // key prefixed with the slide number. Later points extend that prefix with
                        // DrawingML element names such as txBody, p0, r0 and rPr.
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<String>() {"副标题", "文本" }, 1, new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片中，应添加副标题“——财务部2016年度总结报告”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前副标题中的内容未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    /******************************评分点2.2****************************/
                    try
                    {
                        // This path names an srgbClr solid fill on the first run. Theme colours
                        // appear elsewhere under schemeClr keys, as the 7.2 delegate's key names
                        // show.
                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<String>() {"副标题", "文本" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片中，副标题字体颜色应为蓝色（标准色）");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前副标题中的文本字体颜色未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    /******************************评分点2.3****************************/
                    try
                    {
                        // Uses the same shape query as 2.1 and 2.2 and compares only the run's sz
                        // attribute. DrawingML stores sz in hundredths of a point, so the 32-point
                        // target is 3200.
                        ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<String>() {"副标题", "文本" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片中，副标题字号应为32磅");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前副标题中的字号未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    /******************************评分点2.4****************************/
                    try
                    {
                        // Compares only the latin typeface path of the first run, with the same
                        // subtitle query as the points above.
                        ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<String>() {"副标题", "文本" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_latin_typeface" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片中，副标题字体应为微软雅黑");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前副标题中的字体未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    /******************************评分点2.5****************************/
                    try
                    {
                        // Points 2.5 to 2.8 switch the query to "ctrTitle" with the single name
                        // "标题", keeping slide 1 and the same key prefix. With sz in hundredths of
                        // a point, the 66-point target is 6600.
                        ScorePoint scorePoint = new ScorePoint("2.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<String>() {"标题" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片中，主标题字号应为66磅");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前标题中的字号未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }
                    /******************************评分点2.6****************************/
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<String>() {"标题" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片中，主标题RGB：红色255，绿色0，蓝色0");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前标题中的字体颜色未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + e.Message + ")");
                    }
                    /******************************评分点2.7****************************/
                    try
                    {
                        // The b key is the bold attribute in the first run's rPr.
                        ScorePoint scorePoint = new ScorePoint("2.7", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<String>() {"标题" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_b" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片中，主标题应加粗");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前标题中的字体未设置加粗");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + e.Message + ")");
                    }
                    /******************************评分点2.8****************************/
                    try
                    {
                        // Compares the effectLst_outerShdw path, the outer-shadow element in the
                        // first run's effect list.
                        ScorePoint scorePoint = new ScorePoint("2.8", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<String>() {"标题" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_effectLst_outerShdw" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1张幻灯片中，主标题应加文字阴影");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前主标题未添加文字阴影");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + e.Message + ")");
                    }
                    /******************************评分点3.1****************************/
                    delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        JObject slide_properties = new JObject();
                        // Point 3.1's delegate copies every entry GetHasTextInSlide reports for
                        // slide 6 and the text "收    入" (with four spaces), then flags a slide
                        // count above eight. Both parts go into one object.
                        foreach (KeyValuePair<String, JToken> one in GetPrs.GetHasTextInSlide(ref doc, 6, 6, "收    入", false))
                        {
                            slide_properties.Add(one.Key, one.Value);
                        }
                        Presentation presentation = doc.PresentationPart.Presentation;
                        // SlideIdList lists the presentation's slides in order. A count above
                        // eight means at least nine, matching the nine slides that points 8.1 to
                        // 8.3 enumerate. With eight or fewer slides, or no list at all, "newadd"
                        // is left out instead of being set to false.
                        if (presentation.SlideIdList != null && presentation.SlideIdList.Count() > 8)
                        {
                            slide_properties.Add("newadd", true);
                        }
                        return slide_properties;
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第6张幻灯片后面应加入一张新幻灯片，成为第7张幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前未在第6张幻灯片后面插入一张新幻灯片");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    /******************************评分点3.2****************************/
                    try
                    {
                        // Checks the layout of whichever slide sits seventh. If the user inserted
                        // the new slide at another position, a different slide is compared.
                        ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 7 }, false, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，版式应为“两栏内容”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        // This template, like 3.3's, holds a brace placeholder ({refValue} here,
                        // {userValue} in 3.3) instead of fixed text. The other templates in this
                        // method are plain strings.
                        scorePoint.setWrongInfoTemplet("当前未插入新的幻灯片，或者新插入的幻灯片的版式不是“{refValue}”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    /******************************评分点3.3****************************/
                    try
                    {
                        // Compares the bare "7_sp" key of the shape queried on slide 7 with
                        // "title" and "标题", instead of a single formatting path.
                        ScorePoint scorePoint = new ScorePoint("3.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 7 }, "", "title", new List<String>() {"标题" }, 1, new List<string>() { "7_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，标题应是“收入组成”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前标题为“{userValue}”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    /******************************评分点3.4****************************/
                    try
                    {
                        // Points 3.4 to 3.10 all call CheckTablePropertiesInSlide with slide 7 and
                        // the argument set "", 0, 0, 7315200, 6858000, 1. The 3.6 delegate passes
                        // the same values to Common.GetGraphicFrameOfTable, so changing one set
                        // without the others can make these points look at different tables. Here
                        // the keys are the row count and the grid column count.
                        ScorePoint scorePoint = new ScorePoint("3.4", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 7, "", 0, 0, 7315200, 6858000, 1, new List<string>() { "tbl_tr_cnt", "tbl_gridCol_cnt"}, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，左侧栏应插入一个六行三列的表格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前第7张幻灯片左侧栏中未插入6行3列的表格");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    /******************************评分点3.5****************************/
                    try
                    {
                        // Eighteen keys name cells as row_column followed by tc, from 1_1tc to
                        // 6_3tc, covering the six rows and three columns that 3.4 counts. Later
                        // table points add paths after tc, such as txBody_p0_pPr_algn.
                        ScorePoint scorePoint = new ScorePoint("3.5", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 7, "", 0, 0, 7315200, 6858000, 1, new List<string>() { "1_1tc", "1_2tc", "1_3tc", "2_1tc", "2_2tc", "2_3tc", "3_1tc", "3_2tc", "3_3tc", "4_1tc", "4_2tc", "4_3tc", "5_1tc", "5_2tc", "5_3tc", "6_1tc", "6_2tc", "6_3tc" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，表格内容应正确");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前表格内容未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常" + e.Message);
                    }
                    /******************************评分点3.6****************************/
                    delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        JObject tbl_properties = new JObject();
                        // Uses the same table query as 3.4 to 3.10. When no frame is found, the
                        // object stays empty. When a total comes to zero, its key is left out
                        // rather than set to 0.
                        DocumentFormat.OpenXml.Presentation.GraphicFrame target_gra = Common.GetGraphicFrameOfTable(ref doc, 7, "", 0, 0, 7315200, 6858000, 1);
                        if (target_gra != null)
                        {
                            DocumentFormat.OpenXml.Drawing.Table table = target_gra.Descendants<DocumentFormat.OpenXml.Drawing.Table>().First();
                            if (table == null)
                                return tbl_properties;
                            IEnumerable<TableRow> rows = table.Elements<TableRow>();
                            // Sums the heights of the table's direct row elements in EMU. The
                            // frame's own size is not used, so the result reflects only the row
                            // heights.
                            double tblHeight = 0.0;
                            foreach (var row in rows)
                            {
                                tblHeight += double.Parse(row.Height?.ToString());
                            }
                            if (tblHeight != 0.0)
                            {
                                // Converts EMU to centimetres at 360000 per cm, rounded to two
                                // places. Six rows of 480000 EMU sum to 2880000, giving 8.0, the
                                // height the description asks for. Rows of 480001 EMU give 2880006
                                // / 360000 = 8.0000167, which is still 8.0 after rounding.
                                double cm_tblh = Math.Round(tblHeight/360000.0, 2);
                                tbl_properties.Add("tblh", cm_tblh);
                            }
                            double tblWidth = 0.0;
                            foreach (GridColumn col in table.Descendants<GridColumn>())
                            {
                                // Adds the width of every grid column under the table, again in
                                // EMU. Three columns of 960000 give 2880000, which the next step
                                // turns into 8.0.
                                tblWidth += double.Parse(col.Width?.ToString());
                            }
                            if (tblWidth != 0.0)
                            {
                                double cm_tblw = Math.Round(tblWidth /360000.0, 2);
                                tbl_properties.Add("tblw", cm_tblw);
                            }
                        }
                        return tbl_properties;
                    };
                    try
                    {
                        // Points 3.6 and 3.7 share the table-size delegate. This point passes the
                        // key list {"tblh"}, the key the delegate writes for the height; 3.7
                        // passes {"tblw"}.
                        ScorePoint scorePoint = new ScorePoint("3.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, new List<string>() {"tblh"}, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，表格高度应为8厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前表格高度未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常" + e.Message);
                    }
                    /******************************评分点3.7****************************/
                    try
                    {
                        // Reuses the delegate set before 3.6, since no reassignment comes between
                        // the two points.
                        ScorePoint scorePoint = new ScorePoint("3.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, new List<string>() {"tblw" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，表格宽度应为8厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前表格宽度未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.7异常(" + e.Message + ")");
                    }
                    /******************************评分点3.8****************************/
                    try
                    {
                        // Eighteen keys, one per cell of the six-by-three table, each naming the
                        // algn attribute in the first paragraph's pPr.
                        ScorePoint scorePoint = new ScorePoint("3.8", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 7, "", 0, 0, 7315200, 6858000, 1, new List<string>() { "1_1tc_txBody_p0_pPr_algn", "1_2tc_txBody_p0_pPr_algn", "1_3tc_txBody_p0_pPr_algn", "2_1tc_txBody_p0_pPr_algn", "2_2tc_txBody_p0_pPr_algn", "2_3tc_txBody_p0_pPr_algn", "3_1tc_txBody_p0_pPr_algn", "3_2tc_txBody_p0_pPr_algn", "3_3tc_txBody_p0_pPr_algn", "4_1tc_txBody_p0_pPr_algn", "4_2tc_txBody_p0_pPr_algn", "4_3tc_txBody_p0_pPr_algn", "5_1tc_txBody_p0_pPr_algn", "5_2tc_txBody_p0_pPr_algn", "5_3tc_txBody_p0_pPr_algn", "6_1tc_txBody_p0_pPr_algn", "6_2tc_txBody_p0_pPr_algn", "6_3tc_txBody_p0_pPr_algn" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，表格内容在水平方向应居中对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前表格内容未设置水平居中对齐");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.8异常" + e.Message);
                    }
                    /******************************评分点3.9****************************/
                    try
                    {
                        // Reads tcPr_anchor, the cell's text anchoring, for the same eighteen
                        // cells in the same order as 3.5.
                        ScorePoint scorePoint = new ScorePoint("3.9", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 7, "", 0, 0, 7315200, 6858000, 1, new List<string>() { "1_1tc_tcPr_anchor", "1_2tc_tcPr_anchor", "1_3tc_tcPr_anchor", "2_1tc_tcPr_anchor", "2_2tc_tcPr_anchor", "2_3tc_tcPr_anchor", "3_1tc_tcPr_anchor", "3_2tc_tcPr_anchor", "3_3tc_tcPr_anchor", "4_1tc_tcPr_anchor", "4_2tc_tcPr_anchor", "4_3tc_tcPr_anchor", "5_1tc_tcPr_anchor", "5_2tc_tcPr_anchor", "5_3tc_tcPr_anchor", "6_1tc_tcPr_anchor", "6_2tc_tcPr_anchor", "6_3tc_tcPr_anchor" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，表格内容在垂直方向应居中对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前表格内容未设置垂直居中对齐");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.9异常" + e.Message);
                    }
                    /******************************评分点3.10****************************/
                    try
                    {
                        // Compares the tableStyleId held in the table's tblPr. The value is
                        // compared as stored; nothing here maps it to a style name.
                        ScorePoint scorePoint = new ScorePoint("3.10", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 7, "", 0, 0, 7315200, 6858000, 1, new List <string>() {"tblPr_tableStyleId" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，表格样式应为“中度样式1-强调1”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前表格样式未设置为“中度样式1-强调1”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.10异常!(" + e.Message + ")");
                    }
                    /******************************评分点4.1****************************/
                    try
                    {
                        // Points 4.1 and 4.2 query the chart on slide 7 with 4572000, 0, 12192000,
                        // 6858000, 1, the same values the 4.4 to 4.8 delegates pass to Common. The
                        // null argument here stands where 4.5 passes a key list.
                        ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckChartSeriesLayout(ref user_doc, ref answer_doc, 7, 4572000, 0, 12192000, 6858000, 1, "", 0, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，右侧栏中应插入一个饼图");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前幻灯片右侧栏中未插入一个饼图");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    /******************************评分点4.2****************************/
                    try
                    {
                        // Compares chart data through CheckChartData with the same chart query as
                        // 4.1 and no key list.
                        ScorePoint scorePoint = new ScorePoint("4.2", CheckPrs.CheckChartData(ref user_doc, ref answer_doc, 7, 4572000, 0, 12192000, 6858000, 1, "", 0, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，饼图数据来源应是左侧表格内容");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前饼图数据来源设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    /******************************评分点4.3****************************/
                    delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        JObject chart_properties = new JObject();
                        // Takes the first entry of the chart part's ChartStyleParts and records
                        // its ChartStyle Id as text. With no chart part or no style part, the
                        // object stays empty. This delegate passes 0, 0, 12192000, 6858000, 1 to
                        // Common.GetChartPart.
                        ChartPart chartPart = Common.GetChartPart(ref doc, 7, 0, 0, 12192000, 6858000, 1);
                        if (chartPart != null)
                        {
                            if (chartPart.ChartStyleParts.Any())
                            {
                                string chartStyle_id = chartPart.ChartStyleParts.First().ChartStyle.Id.ToString();
                                chart_properties.Add("chartStyle_id", chartStyle_id);
                            }
                        }
                        return chart_properties;
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，饼图样式应为“样式8”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前图表样式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    /******************************评分点4.4****************************/
                    delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        JObject chart_properties = new JObject();
                        // Records the chart title's InnerText, which joins the text of all
                        // descendants of the title. A title with runs "收入" and "组成" yields "收入组成".
                        // With no title element it falls back to the AutoTitleDeleted value as
                        // text, and with neither element the object stays empty.
                        ChartPart chartPart = Common.GetChartPart(ref doc, 7, 4572000, 0, 12192000, 6858000, 1);
                        if (chartPart != null)
                        {
                            DocumentFormat.OpenXml.Drawing.Charts.Chart chart = chartPart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                            // FirstOrDefault yields null when the chart space has no chart
                            // element; the ?. operators then skip both branches.
                            if (chart?.Title != null)
                            {
                                chart_properties.Add("chart_title", chart.Title.InnerText);
                            }
                            else if (chart?.AutoTitleDeleted != null)
                            {
                                chart_properties.Add("chart_title", chart.AutoTitleDeleted.Val.ToString());
                            }
                        }
                        return chart_properties;
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，图表标题应为“收入组成”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前图表标题设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常(" + e.Message + ")");
                    }
                    /******************************评分点4.5****************************/
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.5", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, 7, 4572000, 0, 12192000, 6858000, 1, "", 0, new List<string>() {"dLblPos_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，数据标签应为“数据标签外”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前饼图的数据标签未设置为“数据标签外”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
                    }
                    /******************************评分点4.6****************************/
                    delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        JObject chart_properties = new JObject();
                        // Unlike the title delegate, this one writes an explicit false when the
                        // chart has no legend element. So "legend" is present whenever a chart
                        // part is found and is absent only when none is.
                        ChartPart chartPart = Common.GetChartPart(ref doc, 7, 4572000, 0, 12192000, 6858000, 1);
                        if (chartPart != null)
                        {
                            DocumentFormat.OpenXml.Drawing.Charts.Chart chart = chartPart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                            if (chart?.Legend != null)
                            {
                                chart_properties.Add("legend", true);
                            }
                            else
                            {
                                chart_properties.Add("legend", false);
                            }
                        }
                        return chart_properties;
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，图表应不显示图例");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前图表的图例未设置为“无”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
                    }
                    /******************************评分点4.7****************************/
                    delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        JObject chart_properties = new JObject();
                        ChartPart chartPart = Common.GetChartPart(ref doc, 7, 4572000, 0, 12192000, 6858000, 1);
                        if (chartPart == null)
                           return chart_properties;
                        // Returns an empty object when no chart part is found. Otherwise it
                        // records, as text, the first Explosion value under the first PieChart. A
                        // pie chart with no Explosion element, or a chart with no PieChart, leaves
                        // the object empty.
                        PieChart pieChart = chartPart.ChartSpace.Descendants<PieChart>().FirstOrDefault();
                        if (pieChart != null)
                        {
                            string explosion = pieChart.Descendants<Explosion>().FirstOrDefault()?.Val.ToString();
                            if (explosion != null)
                            {
                                chart_properties.Add("explosion", explosion);
                            }
                        }
                        return chart_properties;
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，饼图的分离程度应为“10%”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前饼图的分离程度未设置为“10%”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常!(" + e.Message + ")");
                    }
                    /******************************评分点4.8****************************/
                    delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        JObject chart_properties = new JObject();
                        // Finds the chart's graphic frame and reads the cx and cy of its transform
                        // extents as raw EMU text. Unlike the 3.6 delegate, nothing is converted
                        // to centimetres, so the stored values are the unrounded EMU strings.
                        DocumentFormat.OpenXml.Presentation.GraphicFrame chartFrame = Common.GetGraphicFrameOfChart(ref doc, 7, 4572000, 0, 12192000, 6858000, 1);
                        if (chartFrame != null)
                        {
                            DocumentFormat.OpenXml.Presentation.Transform trans = chartFrame.Descendants<DocumentFormat.OpenXml.Presentation.Transform>().FirstOrDefault();
                            if (trans != null)
                            {
                                // Each extent is recorded only when present: a frame with extents
                                // gives both keys, and a transform without extents gives none.
                                string cx = trans.Extents?.Cx?.InnerText;
                                string cy = trans.Extents?.Cy?.InnerText;
                                if (cx != null)
                                {
                                    chart_properties.Add("ext_cx", cx);
                                }
                                if (cy != null)
                                {
                                    chart_properties.Add("ext_cy", cy);
                                }
                            }
                        }
                        return chart_properties;
                    };
                    try
                    {
                        // Points 4.8 and 4.9 share the extents delegate, picking "ext_cy" here and
                        // "ext_cx" in 4.9. At 360000 EMU per cm, the 8 cm height in the
                        // description is 2880000 EMU and 4.9's 12 cm width is 4320000 EMU. Because
                        // the strings are not rounded, "2880001" and "2880000" are different text.
                        ScorePoint scorePoint = new ScorePoint("4.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, new List<string>() { "ext_cy" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，图表高度应为8厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前图表高度设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.8异常!(" + e.Message + ")");
                    }
                    /******************************评分点4.9****************************/
                    try
                    {
                        // Reuses the extents delegate unchanged and carries a 0.3 maximum, where
                        // 4.8 carries 0.2.
                        ScorePoint scorePoint = new ScorePoint("4.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, new List<string>() { "ext_cx" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第7张幻灯片中，图表宽度应为12厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前图表宽度设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.9异常!(" + e.Message + ")");
                    }
                    /******************************评分点5.1****************************/
                    try
                    {
                        // Checks the SmartArt layout part on slide 2 with 0, 0, 12192000, 6858000,
                        // 1. The delegates for 5.2 to 5.6 pass the same values to
                        // GetHyperlinkInSmartArt.
                        ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 2, 0, 0, 12192000, 6858000, 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，文字应转换成SmartArt图形“垂直曲形列表”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片中未存在垂直曲形列表SmartArt图形");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }

                    /******************************评分点5.2****************************/
                    delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        JObject hlink_properties = new JObject();
                        // Point 5.2's delegate scans the hyperlink object for slide 2's SmartArt.
                        // It sets "hlink" to true when an entry whose key contains "0_0_hlink" or
                        // "业绩分析" has a value containing "HyperlinkOnClick_jump=nextslide" or
                        // "HyperlinkOnClick_slide3.xml". Both link forms pass the test. Without a
                        // match, the object stays empty.
                        JObject hlink = GetPrs.GetHyperlinkInSmartArt(ref doc, 2, 0, 0, 12192000, 6858000, 1);
                        foreach (KeyValuePair<String, JToken> PerPara in hlink)
                        {
                            // Key tests use Contains, so a key such as "10_0_hlink" would also
                            // match "0_0_hlink".
                            if (PerPara.Key.ToString().Contains("0_0_hlink"))
                            {
                                if (PerPara.Value.ToString().Contains("HyperlinkOnClick_jump=nextslide") || PerPara.Value.ToString().Contains("HyperlinkOnClick_slide3.xml"))
                                {
                                    hlink_properties.Add("hlink", true);
                                    // The break ends the scan after the first match. Without it, a
                                    // second matching entry would call Add with "hlink" again, and
                                    // JObject.Add throws on a repeated name.
                                    break;
                                }
                            }
                            if (PerPara.Key.ToString().Contains("业绩分析"))
                            {
                                if (PerPara.Value.ToString().Contains("HyperlinkOnClick_jump=nextslide") || PerPara.Value.ToString().Contains("HyperlinkOnClick_slide3.xml"))
                                {
                                    hlink_properties.Add("hlink", true);
                                    break;
                                }
                            }
                        }
                        return hlink_properties;
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，SmartArt图形第1个项目应链接到相应幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前超链接设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }
                    /******************************评分点5.3****************************/
                    delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        JObject hlink_properties = new JObject();
                        JObject hlink = GetPrs.GetHyperlinkInSmartArt(ref doc, 2, 0, 0, 12192000, 6858000, 1);
                        // Builds up to four keys, "0_1_hlink" to "0_4_hlink". Each is taken from
                        // the same-named entry when it exists, and otherwise from the entry keyed
                        // by the item text: 收入分析, 市场业绩, 收入 and 收入组成, in that order. The JObject
                        // indexer returns null for an absent name, so a missing entry leaves that
                        // key out. Points 5.3 to 5.6 each pick one of these keys.
                        if (hlink["0_1_hlink"] != null)
                        {
                            // Indexer assignment replaces rather than adds, so no duplicate-name
                            // exception can arise here.
                            hlink_properties["0_1_hlink"] = hlink["0_1_hlink"];
                        }
                        else if (hlink["收入分析"] != null)
                        {
                            hlink_properties["0_1_hlink"] = hlink["收入分析"];
                        }

                        if (hlink["0_2_hlink"] != null)
                        {
                            hlink_properties["0_2_hlink"] = hlink["0_2_hlink"];
                        }
                        else if (hlink["市场业绩"] != null)
                        {
                            hlink_properties["0_2_hlink"] = hlink["市场业绩"];
                        }

                        if (hlink["0_3_hlink"] != null)
                        {
                            hlink_properties["0_3_hlink"] = hlink["0_3_hlink"];
                        }
                        else if (hlink["收入"] != null)
                        {
                            hlink_properties["0_3_hlink"] = hlink["收入"];
                        }

                        if (hlink["0_4_hlink"] != null)
                        {
                            hlink_properties["0_4_hlink"] = hlink["0_4_hlink"];
                        }
                        else if (hlink["收入组成"] != null)
                        {
                            hlink_properties["0_4_hlink"] = hlink["收入组成"];
                        }
                        return hlink_properties;
                    };
                    try
                    {
                        // Point 5.3 compares only "0_1_hlink", which its description calls the
                        // second SmartArt item. Points 5.4 to 5.6 continue with 0_2 to 0_4 for
                        // items three to five.
                        ScorePoint scorePoint = new ScorePoint("5.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, new List<string>() { "0_1_hlink" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，SmartArt图形第2个项目应链接到相应幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前超链接设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    /******************************评分点5.4****************************/
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, new List<string>() { "0_2_hlink" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，SmartArt图形第3个项目应链接到相应幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前超链接设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                    }
                    /******************************评分点5.5****************************/
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, new List<string>() { "0_3_hlink" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，SmartArt图形第4个项目应链接到相应幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前超链接设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
                    }
                    /******************************评分点5.6****************************/
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, new List<string>() { "0_4_hlink" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，SmartArt图形第5个项目应链接到相应幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.1);
                        scorePoint.setWrongInfoTemplet("当前超链接设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.6异常!(" + e.Message + ")");
                    }

                    /******************************评分点5.7****************************/
                    try
                    {
                        // Points 5.7 and 5.8 pass -360000, -360000, 12552000, 7218000, 1 where 5.1
                        // passes 0, 0, 12192000, 6858000, 1. Each value differs by 360000
                        // (12192000 + 360000 = 12552000, 6858000 + 360000 = 7218000).
                        ScorePoint scorePoint = new ScorePoint("5.7", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, "", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，SmartArt图形样式应为“三维/卡通”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前未插入SmartArt图形，或者SmartArt的样式未设置为“三维/卡通”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.7异常!(" + e.Message + ")");
                    }
                    /******************************评分点5.8****************************/
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.8", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, "", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2张幻灯片中，SmartArt图形颜色应为“彩色-个性色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前SmartArt图形颜色设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.8异常!(" + e.Message + ")");
                    }
                    /******************************评分点6.1****************************/
                    delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        JObject sp_properties = new JObject();
                        // Points 6.1 and 6.2 share this delegate. It queries slide 3 twice, once
                        // with "良好态势" and once with "不足弊端", reading the lvl of paragraph p1 in
                        // each result. A key is added only when the result has values and the
                        // level parses as exactly 1; level 0, level 2 or an empty result leaves it
                        // out.
                        JObject sp = GetPrs.GetShapeProperties(ref doc, new List<int> { 3 }, "良好态势", "", null, 1, new List<string>() { "3_sp_txBody_p1_pPr_lvl" });
                        if (sp.HasValues && int.Parse(sp["3_sp_txBody_p1_pPr_lvl"].ToString()) == 1)
                        {
                            sp_properties.Add("良好态势", true);
                        }
                        sp = GetPrs.GetShapeProperties(ref doc, new List<int> { 3 }, "不足弊端", "", null, 1, new List<string>() { "3_sp_txBody_p1_pPr_lvl" });
                        if (sp.HasValues && int.Parse(sp["3_sp_txBody_p1_pPr_lvl"].ToString()) == 1)
                        {
                            sp_properties.Add("不足弊端", true);
                        }
                        return sp_properties;
                    };
                    try
                    {
                        // Picks "良好态势" from the delegate's object; 6.2 picks "不足弊端".
                        ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, new List<string>() { "良好态势" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第3张幻灯片中，“良好态势”应增大缩进级别");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“良好态势”未增大缩进级别");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }
                    /******************************评分点6.2****************************/
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, new List<string>() { "不足弊端" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第3张幻灯片中，“不足弊端”应增大缩进级别");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“不足弊端”未增大缩进级别");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }
                    /******************************评分点6.3****************************/
                    delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        JObject slide_properties = new JObject();
                        // Point 6.3's delegate records "标题" when Common.GetShapeInSlide, queried
                        // for slide 5 with "title" and "标题", returns a shape. It also records
                        // "count", the number of Shape and GroupShape elements directly in the
                        // shape tree. Pictures, graphic frames and connectors are not counted, and
                        // shapes inside a group count once, as the group. With the title plus one
                        // group holding everything else, count is 2; leaving two objects ungrouped
                        // gives 3.
                        Slide slide = Common.GetSlide(ref doc, 5);
                        if (Common.GetShapeInSlide(ref doc, 5, "", "title", new List<string>() { "标题"}, 1) != null)
                        {
                            slide_properties.Add("标题", true);
                        }
                        if (slide != null)
                        {
                            int count = 0;
                            IEnumerable<DocumentFormat.OpenXml.Presentation.Shape> shapes = slide.CommonSlideData?.ShapeTree?.Elements<DocumentFormat.OpenXml.Presentation.Shape>();
                            count += shapes.Count();
                            IEnumerable<DocumentFormat.OpenXml.Presentation.GroupShape> groups = slide.CommonSlideData?.ShapeTree?.Elements<DocumentFormat.OpenXml.Presentation.GroupShape>();
                            count += groups.Count();
                            slide_properties.Add("count", count);
                        }
                        return slide_properties;
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第5张幻灯片中，所有对象（幻灯片标题除外）应组合成一个图形对象");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前未存在一个所有对象（幻灯片标题除外）组合的图形对象");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                    }
                    /******************************评分点6.4****************************/
                    delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        JObject uhonor_properties = new JObject();
                        // Point 6.4's delegate first asks GetShapeAnimationsInFormat about slide 5
                        // with the name "组合" and reads its "par_cnt" value. If that value is
                        // absent, not an integer or below 1, fitCount is 0 or less. A second query
                        // through GetGroupShapeAnimations then replaces honors; with fitCount 0,
                        // the list passed is {1 - 0} = {1}.
                        JObject honors = GetPrs.GetShapeAnimationsInFormat(ref doc, null, "", "", "", new List<string> { "组合" }, 5, 1, new List<int> { 1 }, true);
                        int fitCount = 0;
                        if (honors["par_cnt"] != null) {
                            int.TryParse(honors["par_cnt"].ToString(), out fitCount);
                        }
                        if (fitCount < 1)
                        {
                            honors = GetPrs.GetGroupShapeAnimations(ref doc, 5, "", "", new List<string>() { "组合" }, 1, 1, new List<int> { 1 - fitCount }, true);
                        }
                        List<String> attrsList = new List<string>() { "cTn_presetID", "cTn_presetClass" };
                        // For each of cTn_presetID and cTn_presetClass, copies the value of the
                        // first key in honors whose name contains that text, then stops. Because
                        // Contains also matches prefixed names, a key like "1_cTn_presetID"
                        // supplies cTn_presetID. An attribute that no key mentions is left out.
                        foreach (String attr in attrsList)
                        {
                            foreach (KeyValuePair<String, JToken> one in honors)
                            {
                                if (one.Key.Contains(attr))
                                {
                                    uhonor_properties[attr] = one.Value;
                                    break;
                                }
                            }
                        }
                        return uhonor_properties;
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第5张幻灯片中，组合对象的动画应设置“强调/跷跷板”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前组合对象动画设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                    }

                    /******************************评分点6.5****************************/
                    try
                    {
                        // Points 6.5 to 6.9 query the table on slide 6 with 0, 0, 12192000,
                        // 6858000, 1. This point lists only cell 1_2's first-run size, which for
                        // 18 points is 1800 in hundredths of a point.
                        ScorePoint scorePoint = new ScorePoint("6.5", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 6, "", 0, 0, 12192000, 6858000, 1, new List <string>() { "1_2tc_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第6张幻灯片中，表格内容字号应为18磅");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前表格内容字号未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常" + e.Message);
                    }

                    /******************************评分点6.6****************************/
                    try
                    {
                        // Five keys, rows 1 to 5 of column 1, each naming the width of the cell's
                        // bottom border (lnB). Row 6 and columns 2 onward are not listed.
                        // DrawingML line widths are in EMU at 12700 per point, so 0.5 point is
                        // 6350.
                        ScorePoint scorePoint = new ScorePoint("6.6", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 6, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "1_1tc_tcPr_lnB_w", "2_1tc_tcPr_lnB_w", "3_1tc_tcPr_lnB_w", "4_1tc_tcPr_lnB_w", "5_1tc_tcPr_lnB_w" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第6张幻灯片中，表格所有水平框线应为0.5磅");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前表格水平框线大小未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.6异常" + e.Message);
                    }

                    /******************************评分点6.7****************************/
                    try
                    {
                        // Uses the same five cells as 6.6 and reads the srgbClr value of each
                        // bottom border's solid fill.
                        ScorePoint scorePoint = new ScorePoint("6.7", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 6, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "1_1tc_tcPr_lnB_solidFill_srgbClr_val", "2_1tc_tcPr_lnB_solidFill_srgbClr_val", "3_1tc_tcPr_lnB_solidFill_srgbClr_val", "4_1tc_tcPr_lnB_solidFill_srgbClr_val", "5_1tc_tcPr_lnB_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第6张幻灯片中，表格所有水平框线应为红色（标准色）");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前表格水平框线颜色未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.7异常" + e.Message);
                    }

                    /******************************评分点6.8****************************/
                    try
                    {
                        // Uses the same five cells again and reads each bottom border's prstDash
                        // value.
                        ScorePoint scorePoint = new ScorePoint("6.8", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 6, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "1_1tc_tcPr_lnB_prstDash_val", "2_1tc_tcPr_lnB_prstDash_val", "3_1tc_tcPr_lnB_prstDash_val", "4_1tc_tcPr_lnB_prstDash_val", "5_1tc_tcPr_lnB_prstDash_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第6张幻灯片中，表格所有水平框线应为单实线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前表格水平框线类型未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.8异常" + e.Message);
                    }

                    /******************************评分点6.9****************************/
                    try
                    {
                        // Thirty keys, rows 1 to 6 by columns 1 to 5, reading tcPr_anchor as 3.9
                        // does for slide 7's table.
                        ScorePoint scorePoint = new ScorePoint("6.9", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 6, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "1_1tc_tcPr_anchor", "1_2tc_tcPr_anchor", "1_3tc_tcPr_anchor", "1_4tc_tcPr_anchor", "1_5tc_tcPr_anchor", "2_1tc_tcPr_anchor", "2_2tc_tcPr_anchor", "2_3tc_tcPr_anchor", "2_4tc_tcPr_anchor", "2_5tc_tcPr_anchor", "3_1tc_tcPr_anchor", "3_2tc_tcPr_anchor", "3_3tc_tcPr_anchor", "3_4tc_tcPr_anchor", "3_5tc_tcPr_anchor", "4_1tc_tcPr_anchor", "4_2tc_tcPr_anchor", "4_3tc_tcPr_anchor", "4_4tc_tcPr_anchor", "4_5tc_tcPr_anchor", "5_1tc_tcPr_anchor", "5_2tc_tcPr_anchor", "5_3tc_tcPr_anchor", "5_4tc_tcPr_anchor", "5_5tc_tcPr_anchor", "6_1tc_tcPr_anchor", "6_2tc_tcPr_anchor", "6_3tc_tcPr_anchor", "6_4tc_tcPr_anchor", "6_5tc_tcPr_anchor" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第6张幻灯片中，表格所有单元格应“垂直居中”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前表格未将所有单元格设置为“垂直居中”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.9异常" + e.Message);
                    }

                    /******************************评分点7.1****************************/
                    try
                    {
                        // Compares slide 8's background gradient through its first two stops, gs0
                        // and gs1: each stop's position, scheme colour and lumMod and lumOff
                        // modifiers. Stops after gs1 are not listed.
                        ScorePoint scorePoint = new ScorePoint("7.1", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() {8 }, new List<string>() { "8_bg_bgPr_gradFill_gsLst_gs0_pos", "8_bg_bgPr_gradFill_gsLst_gs0_schemeClr_val", "8_bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumMod_val", "8_bg_bgPr_gradFill_gsLst_gs0_schemeClr_lumOff_val", "8_bg_bgPr_gradFill_gsLst_gs1_pos", "8_bg_bgPr_gradFill_gsLst_gs1_schemeClr_val", "8_bg_bgPr_gradFill_gsLst_gs1_schemeClr_lumMod_val", "8_bg_bgPr_gradFill_gsLst_gs1_schemeClr_lumOff_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第8张幻灯片中，背景应为“浅色渐变-个性色5”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前幻灯片背景未设置为图片“浅色渐变-个性色5”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }

                    /******************************评分点7.2****************************/
                    delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        JObject pic_properties = new JObject();
                        // Point 7.2's delegate reads three paths from the slide 8 shape queried
                        // with the names "Rectangle", "文本" or "矩形". The run colour is stored under
                        // the solidFill key whether it comes from a solid fill or from the first
                        // gradient stop, so a run with a gradient text fill, as 7.4 checks for,
                        // still supplies a colour. The bevelT prst of the text body's sp3d is
                        // copied when present.
                        JObject pics = GetPrs.GetShapeProperties(ref doc, new List<int>() {8 }, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, new List<string>() { "8_sp_txBody_p0_r0_rPr_solidFill_schemeClr_val", "8_sp_txBody_bodyPr_sp3d_bevelT_prst", "8_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs0_schemeClr_val" });
                        // The solid-fill value wins when both paths exist. When neither exists,
                        // the key is left out.
                        if (pics["8_sp_txBody_p0_r0_rPr_solidFill_schemeClr_val"] != null)
                        {
                            pic_properties["8_sp_txBody_p0_r0_rPr_solidFill_schemeClr_val"] = pics["8_sp_txBody_p0_r0_rPr_solidFill_schemeClr_val"];
                        }
                        else if (pics["8_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs0_schemeClr_val"] != null)
                        {
                            pic_properties["8_sp_txBody_p0_r0_rPr_solidFill_schemeClr_val"] = pics["8_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs0_schemeClr_val"];
                        }

                        if (pics["8_sp_txBody_bodyPr_sp3d_bevelT_prst"] != null)
                        {
                            pic_properties["8_sp_txBody_bodyPr_sp3d_bevelT_prst"] = pics["8_sp_txBody_bodyPr_sp3d_bevelT_prst"];
                        }

                        return pic_properties;
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第8张幻灯片中，应插入“填充-褐色，着色3，锋利棱台”的艺术字");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前第8张幻灯片插入艺术字样式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }

                    /******************************评分点7.3****************************/
                    try
                    {
                        // Points 7.3 and 7.4 use the same shape query as the 7.2 delegate. 7.3
                        // compares the bare "8_sp" key, and 7.4 compares the gradient's lin_ang
                        // angle.
                        ScorePoint scorePoint = new ScorePoint("7.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 8 }, "", "", new List<String>() { "Rectangle", "文本", "矩形" }, 1, new List<string>() { "8_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第8张幻灯片中，艺术字内容应为“感谢大家的支持与付出”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前幻灯片中艺术字内容设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常(" + e.Message + ")");
                    }
                    /******************************评分点7.4****************************/
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 8 }, "", "", new List<String>() { "Rectangle", "文本", "矩形" }, 1, new List<string>() { "8_sp_txBody_p0_r0_rPr_gradFill_lin_ang" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第8张幻灯片中，艺术字的文本填充应为“渐变/深色变体/线性对角-左上到右下”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前幻灯片中艺术字文本填充设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常(" + e.Message + ")");
                    }
                    /******************************评分点7.5****************************/
                    delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        JObject thankYou2_properties = new JObject();
                        // Point 7.5's delegate reads the slide 8 word-art animation through
                        // GetShapeAnimationsR and keeps four keys prefixed with "1_". A missing
                        // key is stored as false, so whenever the delegate returns, its object
                        // holds all four names. Point 7.5 picks presetID and presetClass, and 7.6
                        // picks the animEffect transition and filter.
                        JObject thankYou2 = GetPrs.GetShapeAnimationsR(ref doc, 8, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, 1, new List<int> { 1 }, true);
                        List<String> attrsList = new List<string>() { "1_cTn_presetID", "1_cTn_presetClass", "1_animEffect_transition", "1_animEffect_filter" };
                        foreach (String attr in attrsList)
                        {
                            if (thankYou2[attr] != null)
                            {
                                thankYou2_properties.Add(attr, thankYou2[attr]);
                            }
                            else
                            {
                                thankYou2_properties.Add(attr, false);
                            }
                        }
                        return thankYou2_properties;
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第8张幻灯片中，艺术字动画应为“进入/形状”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前艺术字未设置“进入/形状”动画");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.5异常!(" + e.Message + ")");
                    }
                    /******************************评分点7.6****************************/
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, new List<string>() { "1_animEffect_transition", "1_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第8张幻灯片中，艺术字动画效果选项应为“切入/菱形”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前艺术字未设置“切入/菱形”动画效果");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.6异常!(" + e.Message + ")");
                    }
                    /******************************评分点7.7****************************/
                    try
                    {
                        // Points 7.7 to 7.10 call CheckShapeAnimationsInSlideR for the slide 8
                        // "title" shape named "标题". Each uses a different key list: the preset id
                        // and class, the animScale by x and y values, the cTn nodeType, and the
                        // animScale behaviour's duration.
                        ScorePoint scorePoint = new ScorePoint("7.7", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 8, "", "title", new List<String>() {"标题" }, 1, 1, new List<int>() {1 }, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第8张幻灯片中，标题的动画应为“强调”“放大/缩小”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前标题未设置动画“强调”“放大/缩小”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.7异常!(" + e.Message + ")");
                    }
                    /******************************评分点7.8****************************/
                    try
                    {
                        // Carries a 0.6 maximum, the largest of any point, and lists both the x
                        // and the y scale values.
                        ScorePoint scorePoint = new ScorePoint("7.8", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 8, "", "title", new List<String>() { "标题" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_animScale_by_x", "1_animScale_by_y" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第8张幻灯片中，标题动画效果方向为“水平”，动画效果数量为“较大”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6);
                        scorePoint.setWrongInfoTemplet("当前标题动画效果未设置为方向“水平”，数量“较大”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.8异常!(" + e.Message + ")");
                    }
                    /******************************评分点7.9****************************/
                    try
                    {
                        // Unlike its neighbours, this call passes "再见" as the second argument
                        // instead of an empty string.
                        ScorePoint scorePoint = new ScorePoint("7.9", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 8, "再见", "title", new List<String>() { "标题" }, 1, 1, new List<int>() { 1 }, new List<string> { "1_cTn_nodeType"}, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第8张幻灯片中，标题动画应“与上一动画同时”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前标题的动画未设置为“与上一动画同时”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.9异常" + e.Message);
                    }
                    /******************************评分点7.10****************************/
                    try
                    {
                        // PresentationML stores cTn dur in milliseconds, so 3 seconds is 3000.
                        ScorePoint scorePoint = new ScorePoint("7.10", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 8, "", "title", new List<String>() { "标题" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_animScale_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第8张幻灯片中，标题动画持续时间应为3秒");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前标题的动画持续时间未设置为3秒");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.10异常" + e.Message);
                    }
                    /******************************评分点7.11****************************/
                    delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        JObject prs_properties = new JObject();
                        // Point 7.11's delegate adds "title" when the title query with list {1}
                        // returns more than one property. It adds "Rectangle" when the word-art
                        // query through GetShapeAnimations with list {2} does the same. An empty
                        // or single-property result leaves the key out. The title uses the R
                        // variant and the word art the plain one.
                        if (GetPrs.GetShapeAnimationsR(ref doc, 8, "", "title", new List<String>() { "标题" }, 1, 1, new List<int>() { 1 }, true).Count > 1)
                        {
                            prs_properties.Add("title", true);
                        }
                        if (GetPrs.GetShapeAnimations(ref doc, 8, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, 1, new List<int>() { 2 }, true).Count > 1)
                        {
                            prs_properties.Add("Rectangle", true);
                        }

                        return prs_properties;
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.11", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第8张幻灯片中，动画顺序应先标题后艺术字");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前动画顺序未设置为先标题后艺术字");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.11异常!(" + e.Message + ")");
                    }
                    /******************************评分点8.1****************************/
                    delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        JObject trans_properties = new JObject();
                        // Point 8.1's delegate gathers transition properties for slides 1 to 9
                        // into one object. The plain keys "1" to "9" hold the transition type name
                        // and are rewritten below. Other keys, such as the "1_dir" and
                        // "1_transition_dur" names that 8.2 and 8.3 select, are copied unchanged.
                        JObject trans = GetPrs.GetTransitionProperties(ref doc, new List <int>() {1,2,3,4,5,6,7,8,9});

                        for (int i = 1; i <= 9; i++)
                        {
                            if (trans[i.ToString()] != null)
                            {
                                // Rewrites "StripsTransition" as "WipeTransition", so both types
                                // end up as the same text. A slide 4 reported as StripsTransition
                                // is stored as WipeTransition, and a slide with no key is skipped.
                                if (trans[i.ToString()].ToString() == "WipeTransition" || trans[i.ToString()].ToString() == "StripsTransition")
                                {
                                    trans[i.ToString()] = "WipeTransition";
                                }
                            }
                        }
                        // Copies every entry, rewritten or not, into the returned object by
                        // indexer assignment.
                        foreach (KeyValuePair<String, JToken> one in trans)
                        {
                            trans_properties[one.Key] = one.Value;
                        }
                        return trans_properties;
                    };
                    try
                    {
                        // Points 8.1 to 8.3 share the transition delegate and differ only in the
                        // nine keys each picks: the type, dir or transition_dur of each slide.
                        ScorePoint scorePoint = new ScorePoint("8.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, new List<string>() { "1", "2", "3", "4", "5", "6", "7", "8", "9" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("每张幻灯片切换方式应为“擦除”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前未将全部幻灯片的切换方式设置为“擦除”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + e.Message + ")");
                    }
                    /******************************评分点8.2****************************/
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, new List<string>() { "1_dir", "2_dir", "3_dir", "4_dir", "5_dir", "6_dir", "7_dir", "8_dir", "9_dir" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("每张幻灯片切换的效果选项应为“从右上部”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前未将全部幻灯片的切换效果设置为“从右上部”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + e.Message + ")");
                    }
                    /******************************评分点8.3****************************/
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, new List<string>() { "1_transition_dur", "2_transition_dur", "3_transition_dur", "4_transition_dur", "5_transition_dur", "6_transition_dur", "7_transition_dur", "8_transition_dur", "9_transition_dur" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("每张幻灯片切换的持续时间为2.5秒");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前未将每张幻灯片切换的持续时间设置为2.5秒");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
                    }
                    /******************************评分点8.4****************************/
                    try
                    {
                        // Compares the show type through CheckPlayMode, which takes no slide or
                        // key arguments.
                        ScorePoint scorePoint = new ScorePoint("8.4", CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("放映方式设置为“观众自行浏览（窗口）”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前放映类型未设置为“观众自行浏览（窗口）”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4异常!(" + e.Message + ")");
                    }
                    /******************************评分点8.5****************************/
                    delegateMethod = delegate (ref PresentationDocument doc)
                    {
                        JObject sp_properties = new JObject();
                        // Point 8.5's delegate reads the show attribute of slide 9; PresentationML
                        // hides a slide when show is false. If the attribute is absent, the object
                        // stays empty rather than recording true.
                        Slide slide = Common.GetSlide(ref doc, 9);
                        if (slide != null && slide.Show != null)
                        {
                            sp_properties.Add("show", slide.Show.Value);
                        }
                        return sp_properties;
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegateMethod, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("应隐藏最后一张幻灯片使其在放映时不显示");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前未隐藏最后一张幻灯片");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (String info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.5异常!(" + e.Message + ")");
                    }

                    // Closes the answer document after the last point and clears the field. This
                    // runs only on the path where the answer file opened.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Closes the user document whether or not the answer file opened, because it sits
                // outside the inner block.
                user_doc.Close();
                user_doc = null;
            }
            // "data" is added only when some point reached result.Add. With no completed points,
            // the key is omitted rather than set to an empty array.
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
            // Score and Count are always present. If 60 of 62 points complete and one of them
            // earns nothing, Count is 60 and Score is the sum of the other 59 user scores.
            // totalScore is not rounded, so 0.1 plus 0.2 gives 0.30000000000000004 in double
            // arithmetic.
            results.Add("Score", totalScore);
            results.Add("Count", result.Count);
            // Style is always the fixed text "Table".
            results.Add("Style", "Table");

            return results;
        }
        
    }
}
