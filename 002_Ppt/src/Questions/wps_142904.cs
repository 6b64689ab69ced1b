/*
 * Grades a learner's saved presentation against an answer presentation for one exercise and
 * returns the outcome as a JSON object. Check opens the user file first, and opens the answer file
 * only if that worked; only when both are open does it run twenty-two scoring points in a fixed
 * order, each in its own try/catch so that one failing check does not stop the rest. Each point
 * hands both documents to a CheckPrs routine, sometimes with a local lambda held in the reused
 * getProperties variable that pulls out the values to compare, and then wraps the outcome in a
 * ScorePoint with its weight, texts and marking mode. The instance fields data, wrongInfo,
 * openDocErrors and totalScore collect what every point produces, and the last block turns them
 * into the returned object.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Ppt;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Ppt.Questions
{
    /// <summary>
    /// Check must run once per instance, because the arrays and the score live in instance fields
    /// that are filled and never cleared. A second call would add to the earlier entries, and
    /// results.Add would then throw ArgumentException, since JObject.Add rejects a property name
    /// already present, such as "Score".
    /// </summary>
    internal class wps_142904
    {
        /// <summary>
        /// The user file and the answer file are both expected under this same name; Common.OpenDoc
        /// gets it together with each path.
        /// </summary>
        const string user_file = "WPS演示.pptx";
        const string answer_file = "WPS演示.pptx";

        /// <summary>
        /// Set through the ref argument of Common.OpenDoc; a null after that call means the file
        /// did not open, and grading is then skipped. Both documents stay open across all scoring
        /// points and are closed only at the end of the grading branches.
        /// </summary>
        PresentationDocument user_doc = null;
        PresentationDocument answer_doc = null;

        /// <summary>
        /// 题目可用性检测函数,请勿改动
        /// </summary>
        /// <returns></returns>
        public string Availability()
        {
            // Returns a fixed string without checking anything.
            return "available";
        }

        // 结果输出对象
        JObject results = new JObject();

        // 每个评分点的结果
        JArray data = new JArray();

        // 文件打开时出错信息
        JArray openDocErrors = new JArray();

        // 错误信息
        JArray wrongInfo = new JArray();

        // 总得分
        double totalScore = 0;

        /// <summary>
        /// 题目检测函数,正式检测时使用,请勿改动函数名
        /// </summary>
        /// <param name="user_file_path">用户文件路径</param>
        /// <param name="source_file_path">原始文件路径</param>
        /// <param name="answer_file_path">答案文件路径</param>
        /// <returns></returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc returns its error messages as a sequence and assigns user_doc through ref;
            // every message is kept even when the document still opened, and they all reach the
            // output under "OpenDocErrors".
            foreach (string openDocError in Common.OpenDoc(user_file_path, user_file, ref user_doc)) // 打开用户操作的文件
            {
                openDocErrors.Add(openDocError);
            }
            // When the user file did not open, nothing is scored and the answer file is never
            // opened: the output then holds only OpenDocErrors, Score 0, Count 0 and Style
            // "Table".
            if (user_doc != null)
            {
                // Errors from the answer file go into the same openDocErrors array as errors from
                // the user file, so the output does not tell the two sources apart.
                foreach (string openDocError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) // 打开对应的答案文件
                {
                    openDocErrors.Add(openDocError);
                }
                // If only the answer file fails, no point runs, but the user document is still
                // closed at the end of the outer branch.
                if (answer_doc != null)  // 文件均打开且可以检测
                {
                    #region 操作题 评分点1.1文费
                    // The lambda only reports whether the document it receives is non-null, as
                    // {"doc": true} or {"doc": false}; user_doc and answer_doc are both non-null
                    // whenever this line runs.
                    GetPrs.GetPropertiesDelegate getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        if (doc != null)
                        {
                            result.Add("doc", true);
                        }
                        else
                        {
                            result.Add("doc", false);
                        }
                        return result;
                    };
                    // Every point below follows the same order: build the ScorePoint from the
                    // check, set texts, weight and mode, append getResult() to data, add
                    // getUserScore() to totalScore and copy its wrong-info strings. If anything in
                    // the try throws before data.Add, the point leaves no entry in data and adds
                    // no score, so Count drops by one and only the exception message shows up in
                    // WrongInfo.
                    try
                    {
                        // The fourth argument is null in every CheckOpenXmlElementProperties call
                        // in this file, so the lambda alone decides which values are read from
                        // each document.
                        ScorePoint point = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示素材.pptx”应另存为“WPS演示.pptx”");
                        point.setSolution("");
                        // Weights run 0.3 here, reach 5.4 by the end of point 3.5, 13.9 after 5.5
                        // and 20 after 9.2, so a full run across all 22 points is worth 20 in
                        // total.
                        point.setTotalScore(0.3);
                        point.setWrongInfoTemplet("当前未存在“WPS演示.pptx”");
                        // All points in this file use this same marking mode.
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            // Messages are appended in the order the points run, so WrongInfo
                            // reads point by point, with any exception messages placed where their
                            // point would have been.
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Only ex.Message is kept, after a prefix carrying the point number, for
                        // example "评分点1.1异常!(" followed by the message and a closing parenthesis;
                        // the exception type and stack trace are dropped.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点2.1第2张幻灯片背景
                    try
                    {
                        // Checks the background of slide 2 only, under the single key
                        // "2_image_hash", whose "2_" prefix matches the one slide number in the
                        // list before it; the mode is Equal, with answer_doc passed alongside.
                        ScorePoint point = new ScorePoint("2.1", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, new List<string>() { "2_image_hash" }, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，第2页幻灯片的背景应与第1页幻灯片的背景一致");
                        point.setSolution("");
                        point.setTotalScore(1);
                        point.setWrongInfoTemplet("当前第2张幻灯片的背景图片未设置正确");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点3.1SmartArt布局
                    try
                    {
                        // The SmartArt on slide 2 is located with the argument run 2, -360000,
                        // -360000, 12552000, 7218000, 1, which points 3.2 and 3.3 repeat, so a
                        // change to how the graphic is found has to be made in all three calls.
                        // Its weight of 1.5 ties with 5.1 and 7.1 as the heaviest in the file.
                        ScorePoint point = new ScorePoint("3.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，第2页幻灯片中，应将5段文字转换为“射线循环”的智能图形");
                        point.setSolution("");
                        point.setTotalScore(1.5);
                        point.setWrongInfoTemplet("当前文字未转换成一个布局为“射线循环”的智能图形");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点3.2SmartArt颜色
                    try
                    {
                        // Unlike most points, this one passes a fixed string and uses
                        // CheckMode.NotEqual instead of Equal for the SmartArt color.
                        ScorePoint point = new ScorePoint("3.2", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, "accent111200", CheckPrs.CheckMode.NotEqual));
                        point.setDescription("“WPS演示.pptx”中，第2页幻灯片中，应适当更改智能图形的颜色");
                        point.setSolution("");
                        point.setTotalScore(0.6);
                        point.setWrongInfoTemplet("当前智能图形的颜色未更改");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点3.3SmartArt样式
                    try
                    {
                        // Same locator arguments and NotEqual pattern as 3.2, with a different
                        // fixed string passed for the style.
                        ScorePoint point = new ScorePoint("3.3", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, "simple10100", CheckPrs.CheckMode.NotEqual));
                        point.setDescription("“WPS演示.pptx”中，第2页幻灯片中，应适当更改智能图形的样式");
                        point.setSolution("");
                        point.setTotalScore(1);
                        point.setWrongInfoTemplet("当前智能图形的样式未更改");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点3.4SmartArt大小
                    // Reassigns the shared getProperties variable, so the lambda from 1.1 is no
                    // longer reachable after this. The frame lookup here passes 18000000 as its
                    // fourth argument where 3.1 to 3.3 pass 12552000.
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        GraphicFrame graphicframeofSmartart_2 = Common.GetGraphicFrameOfSmartArt(ref doc, 2, -360000, -360000, 18000000, 7218000, 1);
                        if (graphicframeofSmartart_2 != null)
                        {
                            // Cx and Cy go through their text form into int for the comparison
                            // below; a value beyond the int range would make int.Parse throw, and
                            // that exception would end this point in its catch if CheckPrs lets it
                            // through.
                            int gfCx_2 = int.Parse(graphicframeofSmartart_2.Transform.Extents.Cx.ToString());
                            int gfCy_2 = int.Parse(graphicframeofSmartart_2.Transform.Extents.Cy.ToString());
                            // A frame whose width differs from 8128000 or whose height differs
                            // from 5418455 adds "extents": true. Example: Cx 9000000 with Cy
                            // 5418455 fails the first comparison and gives {"extents": true}; Cx
                            // 8128000 with Cy 5418455 passes both and gives {}.
                            if (gfCx_2 != 8128000 || gfCy_2 != 5418455)
                            {
                                result.Add("extents", true);
                            }
                        }
                        // An empty object comes back in two separate cases, no frame found or a
                        // frame at exactly the size tested above, and the returned value does not
                        // tell them apart.
                        return result;
                    };
                    try
                    {
                        ScorePoint point = new ScorePoint("3.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，第2页幻灯片中，应适当更改智能图形的大小");
                        point.setSolution("");
                        point.setTotalScore(0.6);
                        point.setWrongInfoTemplet("当前智能图形的大小未调整");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点3.5SmartArt位置
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Passes 4062940 as the second locator argument where 3.4 passes -360000;
                        // the lambda records only whether a frame is found with these arguments
                        // and reads none of its size or offset.
                        GraphicFrame graphicframeofSmartart_2 = Common.GetGraphicFrameOfSmartArt(ref doc, 2, 4062940, -360000, 18000000, 7218000, 1);
                        if (graphicframeofSmartart_2 != null)
                        {
                            // Both branches add a key, so this lambda never returns an empty
                            // object: it is either {"gf_exists": true} or {"gf_exists": false}.
                            result.Add("gf_exists", true);
                        }
                        else
                        {
                            result.Add("gf_exists", false);
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint point = new ScorePoint("3.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，第2页幻灯片中，智能图形应在幻灯片页的右侧位置");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前智能图形未置于幻灯片的右侧");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点4.1智能图形动画缩放
                    try
                    {
                        // Points 4.1 to 4.4 share every argument except the final list of keys, so
                        // each one judges a single aspect of the same SmartArt animation on slide
                        // 2. Here the keys are the preset ID and the preset class, each prefixed
                        // "1_" to match the single entry in the int list before them.
                        ScorePoint point = new ScorePoint("4.1", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 2, "", new List<string>() { "" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，第2页幻灯片中，应为智能图形设置“缩放”的进入动画");
                        point.setSolution("");
                        point.setTotalScore(0.6);
                        point.setWrongInfoTemplet("当前智能图形未设置“缩放”进入动画效果");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点4.2缩放动画效果
                    try
                    {
                        // Eight keys, two for each of anim0 through anim3: the float value of tav0
                        // and the string value of tav1 in every anim entry.
                        ScorePoint point = new ScorePoint("4.2", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 2, "", new List<string>() { "" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_anim0_tavLst_tav0_val_fltVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav0_val_fltVal_val", "1_anim1_tavLst_tav1_val_strVal_val", "1_anim2_tavLst_tav0_val_fltVal_val", "1_anim2_tavLst_tav1_val_strVal_val", "1_anim3_tavLst_tav0_val_fltVal_val", "1_anim3_tavLst_tav1_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，第2页幻灯片中，智能图形动画缩放效果应为“从屏幕中心放大”");
                        point.setSolution("");
                        point.setTotalScore(1);
                        point.setWrongInfoTemplet("当前智能图形的缩放动画未设置“从屏幕中心放大”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点4.3智能图形动画开始方式
                    try
                    {
                        // Only the node type of the timing node is compared for this point.
                        ScorePoint point = new ScorePoint("4.3", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 2, "", new List<string>() { "" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，第2页幻灯片中，智能图形动画的开始方式应为“之后”");
                        point.setSolution("");
                        point.setTotalScore(1);
                        point.setWrongInfoTemplet("当前智能图形的动画开始未设置为“之后”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点4.4智能图形动画速度
                    try
                    {
                        // Only the duration under set_cBhvr_cTn is compared; the point text calls
                        // this the animation speed.
                        ScorePoint point = new ScorePoint("4.4", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 2, "", new List<string>() { "" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_set_cBhvr_cTn_dur" }, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，第2页幻灯片中，智能图形动画的速度应为“中速”");
                        point.setSolution("");
                        point.setTotalScore(1);
                        point.setWrongInfoTemplet("当前智能图形的动画速度未设置为“中速”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点5.1饼图
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        // Merges two helper results for the chart on slide 5 into one object: the
                        // series layout comes first, then every chart-data property is added onto
                        // it. JObject.Add throws on a name already present, so the two helpers
                        // have to return different keys, or else this point ends in its catch.
                        JObject chartProperties = GetPrs.GetChartSeriesLayout(ref doc, 5, 0, 0, 12552000, 7218000, 1, "", 0);
                        foreach (KeyValuePair<string, JToken> property in GetPrs.GetChartData(ref doc, 5, 0, 0, 12552000, 7218000, 1, "", 0))
                        {
                            chartProperties.Add(property.Key, property.Value);
                        }
                        return chartProperties;
                    };
                    try
                    {
                        ScorePoint point = new ScorePoint("5.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，第5页幻灯片中，应插入“饼图”图形，且数据源应正确");
                        point.setSolution("");
                        point.setTotalScore(1.5);
                        point.setWrongInfoTemplet("当前未插入“饼图”图表，或者图表的数据不正确");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点5.2饼图数据标签
                    try
                    {
                        // Locates the chart with 12192000 and 6858000 where 5.1 and 5.4 pass
                        // 12552000 and 7218000, and compares only the "delete_val" key of the data
                        // labels.
                        ScorePoint point = new ScorePoint("5.2", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, 5, 0, 0, 12192000, 6858000, 1, "", 0, new List<string>() { "delete_val" }, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，第5页幻灯片中，应为饼图添加数据标签");
                        point.setSolution("");
                        point.setTotalScore(1);
                        point.setWrongInfoTemplet("当前图表未设置数据标签");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点5.3饼图显示类别名称
                    try
                    {
                        // Same chart arguments as 5.2; only the compared key changes, to
                        // "showCatName_val".
                        ScorePoint point = new ScorePoint("5.3", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, 5, 0, 0, 12192000, 6858000, 1, "", 0, new List<string>() { "showCatName_val" }, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，第5页幻灯片中饼图数据标签应包括“类别名称”");
                        point.setSolution("");
                        point.setTotalScore(1);
                        point.setWrongInfoTemplet("当前图表的数据标签未设置显示“类别名称”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点5.4饼图大小与位置
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        JObject result = new JObject();
                        // Finds the chart frame on slide 5 with the same arguments as 5.1.
                        GraphicFrame graphicf_5 = Common.GetGraphicFrameOfChart(ref doc, 5, 0, 0, 12552000, 7218000, 1);
                        if (graphicf_5 != null)
                        {
                            // X and Y go through the same text-to-int conversion as the extents in
                            // 3.4.
                            int offset_x_5 = int.Parse(graphicf_5.Transform.Offset.X.ToString());
                            int offset_y_5 = int.Parse(graphicf_5.Transform.Offset.Y.ToString());
                            // Works like 3.4, but on position: "offset": true is added when X
                            // differs from 2919095 or Y differs from 1047750, so moving the chart
                            // along either axis is enough. Example: X 2919095 with Y 2000000 gives
                            // {"offset": true}; both values unchanged, or no frame found, gives
                            // {}.
                            if (offset_x_5 != 2919095 || offset_y_5 != 1047750)
                            {
                                result.Add("offset", true);
                            }
                        }
                        return result;
                    };
                    try
                    {
                        ScorePoint point = new ScorePoint("5.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，第5页幻灯片中，应适当调整饼图的大小与位置");
                        point.setSolution("");
                        point.setTotalScore(0.4);
                        point.setWrongInfoTemplet("当前“饼图”图表的大小或位置未适当调整");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点5.5饼图动画设置
                    try
                    {
                        // The chart animation lookup passes -360000 for both offsets where the
                        // other slide-5 chart lookups pass 0; the compared keys are the preset ID
                        // and class, as in 4.1.
                        ScorePoint point = new ScorePoint("5.5", CheckPrs.CheckChartAnimationsInSlide(ref user_doc, ref answer_doc, 5, -360000, -360000, 12552000, 7218000, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，第5页幻灯片中，饼图的动画应为“上升”的进入动画");
                        point.setSolution("");
                        point.setTotalScore(1);
                        point.setWrongInfoTemplet("当前图表未设置“上升”动画效果");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点6.1字体替换
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        // Builds one entry per text looked up, 26 in all across slides 2 to 7 (one
                        // each on slides 2 and 5, six each on slides 3, 4, 6 and 7). Each entry
                        // maps a label to the East Asian typeface that GetFont reports for that
                        // text.
                        JObject typefaces = new JObject();
                        // GetFont gets a list holding one slide number, and the typeface is read
                        // from the key formed by that number plus "_ea_typeface"; a missing key
                        // reads as null through the JObject indexer instead of throwing.
                        JObject font = GetPrs.GetFont(ref doc, new List<int>() { 2 }, "信息工作者的每一天", "", null, 1);
                        typefaces.Add("2_信息工作者的每一天", font["2_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 3 }, "信息工作者的一天", "", null, 1);
                        // Keys are labels built from the slide number and a text, and they must
                        // stay unique across all 26 entries because JObject.Add throws on a
                        // repeated name. That is why the title text looked up on slides 3, 4, 6
                        // and 7 gets a different prefix each time.
                        typefaces.Add("3_信息工作者的每一天", font["3_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 3 }, "每天的工作，从发现开始……", "", null, 1);
                        typefaces.Add("3_每天的工作，从发现开始……", font["3_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 3 }, "发现邮件信息提醒", "", null, 1);
                        typefaces.Add("3_发现邮件信息提醒", font["3_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 3 }, "发现项目任务安排", "", null, 1);
                        typefaces.Add("3_发现项目任务安排", font["3_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 3 }, "发现团队信息变化", "", null, 1);
                        typefaces.Add("3_发现团队信息变化", font["3_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 3 }, "记录并且分享信息", "", null, 1);
                        typefaces.Add("3_记录并且分享信息", font["3_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 4 }, "信息工作者的一天", "", null, 1);
                        typefaces.Add("4_信息工作者的一天", font["4_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 4 }, "沟通为您解决问题并激发创意", "", null, 1);
                        typefaces.Add("4_沟通为您解决问题并激发创意", font["4_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 4 }, "消息沟通", "", null, 1);
                        typefaces.Add("4_消息沟通", font["4_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 4 }, "会议沟通", "", null, 1);
                        typefaces.Add("4_会议沟通", font["4_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 4 }, "语音沟通", "", null, 1);
                        typefaces.Add("4_语音沟通", font["4_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 4 }, "企业社交", "", null, 1);
                        typefaces.Add("4_企业社交", font["4_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 5 }, "信息工作者日常沟通方式", "", null, 1);
                        typefaces.Add("5_信息工作者日常沟通方式", font["5_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 6 }, "信息工作者的一天", "", null, 1);
                        typefaces.Add("6_信息工作者的一天", font["6_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 6 }, "效率与协作，是交付的关键", "", null, 1);
                        typefaces.Add("6_效率与协作，是交付的关键", font["6_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 6 }, "安全的信息共享", "", null, 1);
                        typefaces.Add("6_安全的信息共享", font["6_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 6 }, "并发的文档协作", "", null, 1);
                        typefaces.Add("6_并发的文档协作", font["6_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 6 }, "可视的业务流程", "", null, 1);
                        typefaces.Add("6_可视的业务流程", font["6_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 6 }, "重构的信息利用", "", null, 1);
                        typefaces.Add("6_重构的信息利用", font["6_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 7 }, "信息工作者的一天", "", null, 1);
                        typefaces.Add("7_信息工作者的一天", font["7_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 7 }, "精准分析与深入洞察业务信息", "", null, 1);
                        typefaces.Add("7_精准分析与深入洞察业务信息", font["7_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 7 }, "快捷的业务分析工具", "", null, 1);
                        typefaces.Add("7_快捷的业务分析工具", font["7_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 7 }, "共享的数据报表中心", "", null, 1);
                        typefaces.Add("7_共享的数据报表中心", font["7_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 7 }, "直观的业务数据展现", "", null, 1);
                        typefaces.Add("7_直观的业务数据展现", font["7_ea_typeface"]);
                        font = GetPrs.GetFont(ref doc, new List<int>() { 7 }, "交互的自助业务洞察", "", null, 1);
                        typefaces.Add("7_交互的自助业务洞察", font["7_ea_typeface"]);
                        return typefaces;
                    };
                    try
                    {
                        ScorePoint point = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，应将所有中文文字字体由“宋体”替换为“微软雅黑”");
                        point.setSolution("");
                        point.setTotalScore(1);
                        point.setWrongInfoTemplet("当前中文字体未全部替换为“微软雅黑”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点7.1幻灯片切换
                    try
                    {
                        // The arguments 1 and 7 are the same pair that 9.2 passes to
                        // CheckAutoSwitchTime.
                        ScorePoint point = new ScorePoint("7.1", CheckPrs.CheckTransition(ref user_doc, ref answer_doc, 1, 7, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，应为所有幻灯片设置不同的切换效果");
                        point.setSolution("");
                        point.setTotalScore(1.5);
                        point.setWrongInfoTemplet("当前所有幻灯片未设置不同的切换效果");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点8.1背景音乐
                    try
                    {
                        // The audio on slide 1 is identified by the name "BackMusic", and only the
                        // "media_embed" key is compared.
                        ScorePoint point = new ScorePoint("8.1", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, 1, "BackMusic", new List<string>() { "media_embed" }, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，应为幻灯片设置背景音乐“BackMusic.MID”");
                        point.setSolution("");
                        point.setTotalScore(1);
                        point.setWrongInfoTemplet("当前第1张幻灯片中未插入音频文件“BackMusic.MID”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点8.2背景音乐属性
                    getProperties = (ref PresentationDocument doc) =>
                    {
                        // Reads the audio properties of slide 1 with four flag arguments;
                        // afterwards only "slideCount" is altered, and every other property is
                        // returned as read.
                        JObject audio = GetPrs.GetAudioProperties(ref doc, new List<int>() { 1 }, true, false, true, true);
                        // Any slideCount above 6 becomes 999, so counts such as 7 and 50 both come
                        // back as 999 while 6 stays 6; when the key is absent the object is
                        // returned unchanged. The value has to be integer text, or int.Parse
                        // throws.
                        if (audio["slideCount"] != null && int.Parse(audio["slideCount"].ToString()) > 6)
                        {
                            audio["slideCount"] = 999;
                        }
                        return audio;
                    };
                    try
                    {
                        ScorePoint point = new ScorePoint("8.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties, null, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，背景音乐应设置为“跨幻灯片播放”与“循环播放，直到停止”");
                        point.setSolution("");
                        point.setTotalScore(1);
                        point.setWrongInfoTemplet("当前背景音乐未设置“跨幻灯片播放”，或者未设置“循环播放，直到停止”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点9.1展台浏览
                    try
                    {
                        // Checks the presentation-wide play mode; this is the only check in the
                        // file that takes no slide or locator arguments.
                        ScorePoint point = new ScorePoint("9.1", CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，幻灯片放映方式应修改为“展台自动循环放映”");
                        point.setSolution("");
                        point.setTotalScore(1);
                        point.setWrongInfoTemplet("当前演示文稿的放映类型未设置为“在展台浏览”");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 操作题 评分点9.2切换时间
                    try
                    {
                        // Passes 1, 7 and 0; its weight of 0.6 is the last added, bringing the
                        // total of all weights to 20.
                        ScorePoint point = new ScorePoint("9.2", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1, 7, 0, CheckPrs.CheckMode.Equal));
                        point.setDescription("“WPS演示.pptx”中，所有幻灯片的自动换片时间应为“10秒”");
                        point.setSolution("");
                        point.setTotalScore(0.6);
                        // Unlike the other templates in this file, this one carries a {key}
                        // placeholder in place of a slide number.
                        point.setWrongInfoTemplet("当前第{key}张幻灯片的自动切换时间未设置为10秒");
                        point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point.getResult());
                        totalScore += point.getUserScore();
                        foreach (string wrongProperty in point.getWrongInfo())
                        {
                            wrongInfo.Add(wrongProperty);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + ex.Message + ")");
                    }
                    #endregion

                    // Closing is not in a finally; it is reached because each point catches its
                    // own exceptions. The answer document is closed first, inside the branch where
                    // both opened, and the user document second.
                    answer_doc.Close();
                }
                user_doc.Close();
            }

            #region 返回JSON
            // "data", "OpenDocErrors" and "WrongInfo" appear only when they have entries, while
            // "Score", "Count" and "Style" are always present. Example: when the user file opens
            // but the answer file does not, the object holds OpenDocErrors, Score 0, Count 0 and
            // Style "Table".
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // The sum of getUserScore() across the points that completed; points that threw add
            // nothing.
            results.Add("Score", totalScore);
            // Counts only points that reached data.Add, so it is 22 when no point threw and lower
            // by one for each point whose check failed with an exception.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
            #endregion
        }
    }
}
