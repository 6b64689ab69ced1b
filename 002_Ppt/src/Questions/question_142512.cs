/*
 * Grades a submitted presentation against an answer presentation and returns the outcome as one
 * JSON object. Check opens the user document and, only if that works, the answer document. It then
 * runs 26 score points in a fixed order: each builds a ScorePoint from a CheckPrs result, appends
 * its result row to data, adds its user score to totalScore and copies its messages into
 * wrongInfo. Several points first define a GetPrs.GetPropertiesDelegate that turns a document into
 * a small JObject of properties, which CheckPrs.CheckOpenXmlElementProperties receives together
 * with both documents. Each point runs in its own try/catch, so a failure becomes one message and
 * the remaining points still run; afterwards both documents are closed and the fields are packed
 * into the returned object.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;

namespace Ppt.Questions
{
    /// <summary>
    /// One instance serves one Check call. The accumulator fields below are never cleared, and the
    /// keys Check adds to results at the end must not already be present, because JObject.Add
    /// rejects a repeated property name.
    /// </summary>
    class question_142512
    {
        /// <summary>
        /// Returned object. It receives data, OpenDocErrors and WrongInfo only when they are
        /// non-empty, and it receives Score, Count and Style on every path.
        /// </summary>
        Newtonsoft.Json.Linq.JObject results = new Newtonsoft.Json.Linq.JObject();
        /// <summary>
        /// Holds one entry per score point that reached data.Add, in execution order. Its Count
        /// becomes the returned Count, so a point that threw before data.Add is not counted. Inside
        /// the lambda for point 5.1, a loop variable also named data hides this field.
        /// </summary>
        Newtonsoft.Json.Linq.JArray data = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Collects the error entries yielded by Common.OpenDoc for either file. They are reported
        /// under OpenDocErrors even when grading never started because a document failed to open.
        /// </summary>
        Newtonsoft.Json.Linq.JArray openDocErrors = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Gathers the messages of every finished score point, plus one line for each point whose
        /// code threw. That line wraps the point id in a fixed prefix and suffix and puts the
        /// exception message in parentheses.
        /// </summary>
        Newtonsoft.Json.Linq.JArray wrongInfo = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Sum of getUserScore over the points that finished, and 0 when either document failed to
        /// open. The totals passed to setTotalScore across the 26 points add up to 20: 5 for points
        /// 1.1 to 3.5, 3.5 for 4.x, 6.5 for 5.x, 0.5 for 6.1, 1 for 7.1, 2.5 for 8.x and 1 for 9.x.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// The user and answer names are the same value. Each is passed to Common.OpenDoc together
        /// with the matching path argument of Check.
        /// </summary>
        const string user_file = "PPT.pptx";
        const string answer_file = "PPT.pptx";
        /// <summary>
        /// Each of these two fields is set through the ref argument of Common.OpenDoc, and Check
        /// treats null afterwards as a failed open. Each one is closed only inside the branch that
        /// found it non-null.
        /// </summary>
        PresentationDocument user_doc = null;
        PresentationDocument answer_doc = null;
        /// <summary>
        /// Returns a constant string and reads neither state nor files.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// source_file_path is never read; only the user and answer paths are opened. A result
        /// object comes back in every case. When neither document opens, it carries OpenDocErrors,
        /// Score 0, Count 0 and Style, and no data key.
        /// </summary>
        public Newtonsoft.Json.Linq.JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The errors are copied before the null test, so failures are reported whether or not
            // a document came back.
            foreach (var openDocError in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(openDocError);
            }
            // All grading sits inside this branch and the answer branch below. Without both
            // documents, no ScorePoint is built and no CheckPrs method is called.
            if (user_doc != null)
            {
                // The answer file is tried only after the user file opened. If the user file
                // fails, no answer-file errors can appear in OpenDocErrors.
                foreach (var openDocError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(openDocError);
                }
                // Every CheckPrs call below receives both documents by ref, so both must be open
                // here. The answer document stays open until the last point has run.
                if (answer_doc != null)
                {
                    //检查文件另存为PPT.pptx
                    GetPrs.GetPropertiesDelegate getUserProperties = (ref PresentationDocument doc) =>
                    {
                        // Reports only whether the document reference is non-null. Both documents
                        // are open inside this branch, so user_doc and answer_doc alike yield
                        // {"doc": true}, and the property set carries nothing beyond that flag.
                        var properties = new Newtonsoft.Json.Linq.JObject();
                        if (doc != null)
                        {
                            properties.Add("doc", true);
                        }
                        else
                        {
                            properties.Add("doc", false);
                        }
                        return properties;
                    };
                    try
                    {
                        // A point id such as 1.1 appears again in the text of its catch message,
                        // so the two must be kept in step when points are renumbered or reordered.
                        // Every CheckOpenXmlElementProperties call in this method passes null as
                        // its fourth argument.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getUserProperties, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“PPT素材.pptx”应另存为“PPT.pptx”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前未另存为“PPT.pptx”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Every point ends with the same three steps: append the result row, add
                        // the user score, then copy each wrong-info message. If getResult throws,
                        // nothing of the point is recorded. If a later call throws, the row may
                        // already be in data while its score is missing from totalScore.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from building or running this point lands here, and only
                        // this message records it. A point that fails this way before data.Add
                        // lowers Count below 26.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    //判断第2页幻灯片的背景图片和第1页幻灯片的背景图片一致
                    try
                    {
                        // Property names here and in later points start with the same number as
                        // the entry in the accompanying int list. For example, slide 2 goes with
                        // 2_image_hash, item 1 with 1_animEffect_filter, and item 2 with
                        // 2_set_cBhvr_tgtEl_spTgt_graphicEl_chart_bldStep.
                        List<int> slideNumbers = new List<int> { 2 };
                        List<string> properties = new List<string> { "2_image_hash" };
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, slideNumbers, properties, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1页幻灯片的背景图片应用到第2页幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片的背景图片未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    //检查第2页的SmartArt布局是否为“射线循环”
                    try
                    {
                        // This call uses the coordinates 0, 0, 18000000, 6858000, which
                        // getUserProperties2 also passes for slide 2. Points 3.2 and 3.3 pass
                        // -360000, -360000, 18000000, 7218000 instead, where 7218000 is 6858000 +
                        // 360000. Changing one set leaves the others as they are.
                        ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 2, 0, 0, 18000000, 6858000, 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2页幻灯片中，应将5段文字转换为“射线循环”SmartArt布局");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前5段文字未转换成布局为“射线循环”的SmartArt");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }
                    //检查第2页的SmartArt颜色与主题类似颜色1相比为不同颜色
                    try
                    {
                        // This is the only point in this method that uses CheckMode.NotEqual; all
                        // the others use Equal. The string argument is passed to
                        // CheckSmartArtColor unchanged.
                        ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 2, -360000, -360000, 18000000, 7218000, 1, "accent111200", CheckPrs.CheckMode.NotEqual));
                        scorePoint.setDescription("第2页幻灯片中，应适当更改SmartArt的颜色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前SmartArt未设置一种颜色");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }
                    //检查第2页的SmartArt样式是否为“强烈效果”
                    try
                    {
                        // Same arguments as point 3.2, except for an empty string in place of the
                        // color string and CheckMode.Equal instead of NotEqual.
                        ScorePoint scorePoint = new ScorePoint("3.3", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 2, -360000, -360000, 18000000, 7218000, 1, "", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2页幻灯片中，SmartArt样式应为“强烈效果”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前SmartArt样式未设置为“强烈效果”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }
                    //检查第2页的SmartArt大小已不再是6084277*2154436
                    GetPrs.GetPropertiesDelegate getUserProperties2 = (ref PresentationDocument doc) =>
                    {
                        // Yields an empty JObject when no SmartArt frame is found, or when the
                        // frame still measures exactly 6084277 by 2154436. It yields {"extents":
                        // true} as soon as either dimension differs. Example: cx 6084277 with cy
                        // 2500000 gives {"extents": true}, while cx 6084277 with cy 2154436 gives
                        // {}.
                        Newtonsoft.Json.Linq.JObject properties = new Newtonsoft.Json.Linq.JObject();
                        var gf = Common.GetGraphicFrameOfSmartArt(ref doc, 2, 0, 0, 18000000, 6858000, 1);
                        if (gf != null)
                        {
                            // The extents are parsed back from their string form into int. A value
                            // beyond int range makes int.Parse throw OverflowException, and a
                            // frame without transform or extents raises NullReferenceException.
                            // Either one ends in the catch of point 3.4 as a wrong-info message.
                            int cx = int.Parse(gf.Transform.Extents.Cx.ToString());
                            int cy = int.Parse(gf.Transform.Extents.Cy.ToString());
                            // The test uses ||, so a change to the width alone or to the height
                            // alone is enough.
                            if (cx != 6084277 || cy != 2154436)
                            {
                                properties.Add("extents", true);
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        // The delegate never writes a false value, so a SmartArt that is unchanged
                        // or missing gives an empty property set rather than one holding false.
                        ScorePoint scorePoint = new ScorePoint("3.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getUserProperties2, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2页幻灯片中，应适当更改SmartArt的大小");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前SmartArt的大小未修改");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }
                    //检查第2页的SmartArt位于幻灯片右侧区域
                    GetPrs.GetPropertiesDelegate getUserProperties3 = (ref PresentationDocument doc) =>
                    {
                        Newtonsoft.Json.Linq.JObject properties = new Newtonsoft.Json.Linq.JObject();
                        // Same lookup as in getUserProperties2, except that the second argument is
                        // 4062940 instead of 0. Unlike getUserProperties2, this delegate writes
                        // gf_exists in both branches, so its property set always holds exactly one
                        // key.
                        var gf = Common.GetGraphicFrameOfSmartArt(ref doc, 2, 4062940, 0, 18000000, 6858000, 1);
                        if (gf != null)
                        {
                            properties.Add("gf_exists", true);
                        }
                        else
                        {
                            properties.Add("gf_exists", false);
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getUserProperties3, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2页幻灯片中，SmartArt应在幻灯片页的右侧位置");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前SmartArt未置于右侧");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")");
                    }
                    //检查第2页的SmartArt动画效果之进入效果为缩放进入
                    try
                    {
                        // Points 4.1 to 4.4 make the same CheckSmartArtAnimationsInSlide call,
                        // with slide 2, the same three strings and item list {1}. They differ only
                        // in the list of property names passed.
                        ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 2, "", new List<string> { "图示", "内容", "文本" }, 1, 1, new List<int> { 1 }, new List<string> { "1_animEffect_transition", "1_animEffect_filter", "1_anim0_tavLst_tav0_val_fltVal_val", "1_anim1_tavLst_tav0_val_fltVal_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2页幻灯片中，应为SmartArt设置“缩放”进入动画效果");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前SmartArt未设置“缩放”进入动画效果");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }
                    //检查第2页的SmartArt动画效果之中心展开
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.2", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 2, "", new List<string> { "图示", "内容", "文本" }, 1, 1, new List<int> { 1 }, new List<string> { "1_anim2_tavLst_tav0_val_fltVal_val", "1_anim2_tavLst_tav1_val_strVal_val", "1_anim3_tavLst_tav0_val_fltVal_val", "1_anim3_tavLst_tav1_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2页幻灯片中，SmartArt动画效果应由幻灯片中心播放");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前SmartArt的动画效果未设置由幻灯片中心播放");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }
                    //检查第2页的SmartArt动画开始方式为从上一动画之后开始
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.3", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 2, "", new List<string> { "图示", "内容", "文本" }, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2页幻灯片中，SmartArt动画的开始方式应为上一动画之后");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前SmartArt的动画开始未设置为上一动画之后");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }
                    //检查第2页的SmartArt动画效果的排列顺序为逐个
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.4", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 2, "", new List<string> { "图示", "内容", "文本" }, 1, 1, new List<int> { 1 }, new List<string> { "1_bldGraphic_bldSub_bldDgm_bld" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第2页幻灯片中，SmartArt动画应逐个展示文字");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前SmartArt的动画未设置逐个展示");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }
                    //判断第5页中的图表存在且数据源正确
                    GetPrs.GetPropertiesDelegate getUserProperties4 = (ref PresentationDocument doc) =>
                    {
                        // Both calls pass the same slide, coordinates and trailing arguments. The
                        // JObject returned for the layout becomes the delegate's result, and the
                        // data entries are written into it.
                        var chartSeriesLayout = GetPrs.GetChartSeriesLayout(ref doc, 5, 0, 0, 12192000, 6858000, 1, "", 0);
                        var chartDataSource = GetPrs.GetChartData(ref doc, 5, 0, 0, 12192000, 6858000, 1, "", 0);
                        // This loop variable named data hides the data field inside the lambda, so
                        // the field is not touched here. The indexer assignment overwrites: with
                        // layout key k = A and data key k = B, the result holds k = B.
                        foreach (var data in chartDataSource)
                        {
                            chartSeriesLayout[data.Key] = data.Value;
                        }
                        // The object returned is the one GetChartSeriesLayout created, now holding
                        // the keys of both sources.
                        return chartSeriesLayout;
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getUserProperties4, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第5页幻灯片中，应插入“饼图”图形，且数据源应正确");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前未正确插入图表“饼图”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }
                    //检查第5页中的图表数据标签显示需求
                    try
                    {
                        // Points 5.2 and 5.3 make the same CheckChartDataLabels call and differ
                        // only in the single property name, showSerName_val or delete_val. Each
                        // one therefore has its own try/catch and its own row in data.
                        ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, 5, 0, 0, 12192000, 6858000, 1, "", 0, new List<string> { "showSerName_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第5页幻灯片中，应为饼图添加系列名称");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前图表的数据标签未显示系列名称");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.3", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, 5, 0, 0, 12192000, 6858000, 1, "", 0, new List<string> { "delete_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第5页幻灯片中，应为饼图添加数据标签");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前图表未添加数据标签");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }
                    //检查第5页图表的大小与位置是否已调整
                    GetPrs.GetPropertiesDelegate getUserProperties5 = (ref PresentationDocument doc) =>
                    {
                        // Position and size are tested separately, against 2031471, 720372 and
                        // against 8125883 by 5417256. Each adds its own key only when it differs.
                        // Example: a frame moved to X 2500000 at its original size yields
                        // {"offset": true} only, while an unchanged frame or no chart frame yields
                        // {}.
                        Newtonsoft.Json.Linq.JObject properties = new Newtonsoft.Json.Linq.JObject();
                        var gf = Common.GetGraphicFrameOfChart(ref doc, 5, 0, 0, 12192000, 6858000, 1);
                        if (gf != null)
                        {
                            // Same int.Parse conversion as in getUserProperties2. An out-of-range
                            // or missing value throws, and the catch of point 5.4 records it.
                            int offsetX = int.Parse(gf.Transform.Offset.X.ToString());
                            int offsetY = int.Parse(gf.Transform.Offset.Y.ToString());
                            if (offsetX != 2031471 || offsetY != 720372)
                            {
                                properties.Add("offset", true);
                            }
                            int cx = int.Parse(gf.Transform.Extents.Cx.ToString());
                            int cy = int.Parse(gf.Transform.Extents.Cy.ToString());
                            if (cx != 8125883 || cy != 5417256)
                            {
                                properties.Add("extents", true);
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getUserProperties5, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第5页幻灯片中，应适当调整饼图的大小与位置");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前未调整饼图的大小与位置");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")");
                    }
                    //检查第5页中图表进入效果应为浮入
                    try
                    {
                        // Points 5.5, 5.6 and 5.7 pass the same slide, coordinates and counts.
                        // Their coordinates differ from the 0, 0, 12192000, 6858000 used by points
                        // 5.1 to 5.4 by 360000 each: minus for the first two, plus for the last
                        // two.
                        ScorePoint scorePoint = new ScorePoint("5.5", CheckPrs.CheckChartAnimationsInSlide(ref user_doc, ref answer_doc, 5, -360000, -360000, 12552000, 7218000, 1, 1, new List<int> { 1 }, new List<string> { "1_animEffect_transition", "1_animEffect_filter", "1_anim0_tavLst_tav0_val", "1_anim0_tavLst_tav1_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第5页幻灯片中，饼图的动画应为“浮入”的进入效果");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前图表未设置浮入动画效果");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + ex.Message + ")");
                    }
                    //检查第5页中图表动画效果应为按类别
                    try
                    {
                        // Point 5.6 is the only chart animation point that selects item 2, and its
                        // single property name carries the matching 2_ prefix.
                        ScorePoint scorePoint = new ScorePoint("5.6", CheckPrs.CheckChartAnimationsInSlide(ref user_doc, ref answer_doc, 5, -360000, -360000, 12552000, 7218000, 1, 1, new List<int> { 2 }, new List<string> { "2_set_cBhvr_tgtEl_spTgt_graphicEl_chart_bldStep" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第5页幻灯片中，饼图的动画效果应为“按类别”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前图表的动画效果未设置按类别");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.6异常!(" + ex.Message + ")");
                    }
                    //检查第5页中图表进入效果的方向为上浮
                    try
                    {
                        // Points 5.5 and 5.7 both read anim0_tavLst entries, 5.5 under names
                        // ending in _val and 5.7 under names ending in _strVal_val. These names
                        // must match the keys that CheckChartAnimationsInSlide produces, or the
                        // lookup finds nothing.
                        ScorePoint scorePoint = new ScorePoint("5.7", CheckPrs.CheckChartAnimationsInSlide(ref user_doc, ref answer_doc, 5, -360000, -360000, 12552000, 7218000, 1, 1, new List<int> { 1 }, new List<string> { "1_anim0_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第5页幻灯片中，饼图的动画效果应为“上浮”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前饼图的动画效果未设置“上浮”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.7异常!(" + ex.Message + ")");
                    }
                    //检查第2到7页各段中文文字的字体
                    GetPrs.GetPropertiesDelegate getUserProperties6 = (ref PresentationDocument doc) =>
                    {
                        // Builds one key per checked paragraph, formed from the slide number, an
                        // underscore and the paragraph text. Each key holds the value that GetFont
                        // returns under the slide number plus _ea_typeface. A paragraph whose
                        // value comes back null is left out rather than stored, so the set lists
                        // only the entries that were found.
                        Newtonsoft.Json.Linq.JObject properties = new Newtonsoft.Json.Linq.JObject();
                        // fonts is reassigned on every line, and each line reads only the key for
                        // the slide it asked for. Indexing a JObject with a missing key returns
                        // null, which the test treats the same as a null value. If GetFont itself
                        // returned null, the indexing would throw, and point 6.1 would go to its
                        // catch.
                        var fonts = GetPrs.GetFont(ref doc, new List<int> { 2 }, "信息工作者的每一天", "", null, 1); if (fonts["2_ea_typeface"] != null) { properties.Add("2_信息工作者的每一天", fonts["2_ea_typeface"]); }
                        // The same paragraph text appears on slides 3, 4, 6 and 7, and the slide
                        // prefix keeps these keys distinct. JObject.Add throws on a repeated name,
                        // so two lines with the same slide and text would send point 6.1 to its
                        // catch.
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 3 }, "信息工作者的一天", "", null, 1); if (fonts["3_ea_typeface"] != null) { properties.Add("3_信息工作者的一天", fonts["3_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 3 }, "每天的工作，从发现开始……", "", null, 1); if (fonts["3_ea_typeface"] != null) { properties.Add("3_每天的工作，从发现开始……", fonts["3_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 3 }, "发现邮件信息提醒", "", null, 1); if (fonts["3_ea_typeface"] != null) { properties.Add("3_发现邮件信息提醒", fonts["3_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 3 }, "发现项目任务安排", "", null, 1); if (fonts["3_ea_typeface"] != null) { properties.Add("3_发现项目任务安排", fonts["3_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 3 }, "发现团队信息变化", "", null, 1); if (fonts["3_ea_typeface"] != null) { properties.Add("3_发现团队信息变化", fonts["3_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 3 }, "记录并且分享信息", "", null, 1); if (fonts["3_ea_typeface"] != null) { properties.Add("3_记录并且分享信息", fonts["3_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 4 }, "信息工作者的一天", "", null, 1); if (fonts["4_ea_typeface"] != null) { properties.Add("4_信息工作者的一天", fonts["4_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 4 }, "沟通为您解决问题并激发创意……", "", null, 1); if (fonts["4_ea_typeface"] != null) { properties.Add("4_沟通为您解决问题并激发创意……", fonts["4_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 4 }, "消息沟通", "", null, 1); if (fonts["4_ea_typeface"] != null) { properties.Add("4_消息沟通", fonts["4_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 4 }, "会议沟通", "", null, 1); if (fonts["4_ea_typeface"] != null) { properties.Add("4_会议沟通", fonts["4_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 4 }, "语音沟通", "", null, 1); if (fonts["4_ea_typeface"] != null) { properties.Add("4_语音沟通", fonts["4_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 4 }, "企业社交", "", null, 1); if (fonts["4_ea_typeface"] != null) { properties.Add("4_企业社交", fonts["4_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 5 }, "信息工作者日常沟通方式", "", null, 1); if (fonts["5_ea_typeface"] != null) { properties.Add("5_信息工作者日常沟通方式", fonts["5_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 6 }, "信息工作者的一天", "", null, 1); if (fonts["6_ea_typeface"] != null) { properties.Add("6_信息工作者的一天", fonts["6_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 6 }, "效率与协作，是交付的关键……", "", null, 1); if (fonts["6_ea_typeface"] != null) { properties.Add("6_效率与协作，是交付的关键……", fonts["6_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 6 }, "安全的信息共享", "", null, 1); if (fonts["6_ea_typeface"] != null) { properties.Add("6_安全的信息共享", fonts["6_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 6 }, "并发的文档协作", "", null, 1); if (fonts["6_ea_typeface"] != null) { properties.Add("6_并发的文档协作", fonts["6_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 6 }, "可视的业务流程", "", null, 1); if (fonts["6_ea_typeface"] != null) { properties.Add("6_可视的业务流程", fonts["6_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 6 }, "重构的信息利用", "", null, 1); if (fonts["6_ea_typeface"] != null) { properties.Add("6_重构的信息利用", fonts["6_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 7 }, "信息工作者的一天", "", null, 1); if (fonts["7_ea_typeface"] != null) { properties.Add("7_信息工作者的一天", fonts["7_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 7 }, "精准分析与深入洞察业务信息……", "", null, 1); if (fonts["7_ea_typeface"] != null) { properties.Add("7_精准分析与深入洞察业务信息……", fonts["7_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 7 }, "快捷的业务分析工具", "", null, 1); if (fonts["7_ea_typeface"] != null) { properties.Add("7_快捷的业务分析工具", fonts["7_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 7 }, "共享的数据报表中心", "", null, 1); if (fonts["7_ea_typeface"] != null) { properties.Add("7_共享的数据报表中心", fonts["7_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 7 }, "直观的业务数据展现", "", null, 1); if (fonts["7_ea_typeface"] != null) { properties.Add("7_直观的业务数据展现", fonts["7_ea_typeface"]); }
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 7 }, "交互的自助业务洞察", "", null, 1); if (fonts["7_ea_typeface"] != null) { properties.Add("7_交互的自助业务洞察", fonts["7_ea_typeface"]); }
                        return properties;
                    };
                    try
                    {
                        // The whole property set built above, covering slides 2 through 7, feeds
                        // one point worth 0.5.
                        ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getUserProperties6, null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("应将所有中文文字字体由“宋体”替换为“微软雅黑”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前中文字体未替换为“微软雅黑”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }
                    //检查第1到7页的幻灯片切换效果
                    try
                    {
                        // Slides 1 through 7 are passed as a range. Point 9.2 uses the same range.
                        ScorePoint scorePoint = new ScorePoint("7.1", CheckPrs.CheckTransition(ref user_doc, ref answer_doc, 1, 7, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("应为所有幻灯片设置不同的切换效果");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前所有幻灯片未设置不同的切换效果");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }
                    //检查第1页背景音乐
                    try
                    {
                        // Point 8.1 uses the CheckAudioProperties overload that takes one slide
                        // number, a name and a property list. Points 8.2 to 8.4 use the overload
                        // that takes a slide list and four booleans.
                        ScorePoint scorePoint = new ScorePoint("8.1", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, 1, "BackMusic", new List<string> { "media_embed" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1页幻灯片中，“BackMusic.mid”应作为背景音乐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前未插入音频文件“BackMusic.mid”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Of the four booleans, point 8.2 sets only the first, 8.4 only the third
                        // and 8.3 only the fourth. The second is false in all three calls.
                        ScorePoint scorePoint = new ScorePoint("8.2", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, new List<int> { 1 }, true, false, false, false, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1页幻灯片中，背景音乐开始方式应为“自动”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前背景音乐的开始未设置为“自动”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.3", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, new List<int> { 1 }, false, false, false, true, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1页幻灯片中，应勾选“跨幻灯片播放”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前背景音乐未勾选“跨幻灯片播放”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.4", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc, new List<int> { 1 }, false, false, true, false, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("第1页幻灯片中，应勾选“循环播放，直到停止”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前背景音乐未设置“循环播放，直到停止”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.4异常!(" + ex.Message + ")");
                    }
                    //检查幻灯片放映类型
                    try
                    {
                        // CheckPlayMode receives only the two documents and the mode, with no
                        // slide arguments.
                        ScorePoint scorePoint = new ScorePoint("9.1", CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("应设置幻灯片可以在展台自动放映");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前演示文稿的放映类型未设置为“在展台浏览”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + ex.Message + ")");
                    }
                    //检查自动切换时间
                    try
                    {
                        // Uses the same 1-to-7 slide range as point 7.1, plus a trailing 0 that is
                        // handed to CheckAutoSwitchTime.
                        ScorePoint scorePoint = new ScorePoint("9.2", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1, 7, 0, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("所有幻灯片的自动换片时间应为10秒钟");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前所有幻灯片的自动切换时间未设置为10秒");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) { wrongInfo.Add(info); }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + ex.Message + ")");
                    }
                    // Closed here, after the last point and still inside the branch that found it
                    // non-null, so only an opened answer document is ever closed.
                    answer_doc.Close();
                }
                // The user document is closed whether or not the answer document opened, because
                // this line sits outside the answer branch.
                user_doc.Close();
            }
            // Uses HasValues here and Any below, and both are false on an empty array. An empty
            // data array is therefore left out, just like the empty message lists.
            if (data.HasValues) { results.Add("data", data); }
            if (openDocErrors.Any()) { results.Add("OpenDocErrors", openDocErrors); }
            if (wrongInfo.Any()) { results.Add("WrongInfo", wrongInfo); }
            // Score and Count are added on every path. Count is data.Count, the number of points
            // that reached data.Add, and each of the 26 points adds at most one row, so Count is
            // at most 26.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            // Style is a constant tag added to every result object.
            results.Add("Style", "Table");
            return results;
        }
    }
}
