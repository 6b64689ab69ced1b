/*
 * Grades a submitted PowerPoint file against an answer file and returns a JSON summary. Check
 * opens the user document first, and opens the answer document only if that worked. It then runs a
 * fixed sequence of scoring blocks. Each block builds a ScorePoint from a CheckPrs call on both
 * documents and appends its result, score and wrong-info messages to shared fields. Several blocks
 * first define a property-gathering delegate that reads the same slide data from whichever
 * document it is given, so both files are described with identical keys. Each block catches its
 * own exceptions, so one failing block records a message and the rest still run.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;

namespace Ppt.Questions
{
    /// <summary>
    /// Holds all grading state in instance fields so that the scoring blocks inside Check and the
    /// final result assembly work on the same collections.
    /// </summary>
    class question_142623
    {
        /// <summary>
        /// Returned object. Check fills it with only the collections that have content, plus Score,
        /// Count and Style, which are always written.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Gets one entry for each scoring block that reaches its data.Add call. A block that
        /// throws earlier adds nothing here, so the size of this array is also the reported Count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Collects every string yielded by Common.OpenDoc for either document. It is reported
        /// under OpenDocErrors only when it is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Receives the messages from each ScorePoint.getWrongInfo, plus one line for each block
        /// that threw. That line is formed from the block number and the exception message.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over completed blocks. It stays 0 when either document fails
        /// to open. The setTotalScore values of the 17 blocks add up to 20.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// Passed to Common.OpenDoc next to the supplied path. Both constants hold the same file
        /// name.
        /// </summary>
        const string user_file = "PowerPoint.pptx";
        const string answer_file = "PowerPoint.pptx";
        /// <summary>
        /// Both are set by ref through Common.OpenDoc. A null afterwards gates the grading: a null
        /// user_doc skips everything, and a null answer_doc skips all scoring blocks.
        /// </summary>
        PresentationDocument user_doc, answer_doc;

        /// <summary>
        /// Returns a fixed status string. It takes no input and reads no field.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Order of work: open the user file, open the answer file, run the blocks in order, close
        /// both files, then build results. If either file fails to open, the results carry only
        /// OpenDocErrors (when present), Score 0, Count 0 and Style.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Errors are gathered before the null test, so a failed open still reports its
            // reasons.
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(error);
            }
            // The answer document is opened only inside this branch, so a submission that fails to
            // open never causes the answer file to be opened.
            if (user_doc != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                if (answer_doc != null)
                {
                    // Reassigned before each block that needs custom property gathering. The
                    // delegate value is handed to CheckPrs right away, so a later reassignment of
                    // this local does not change what an earlier block received.
                    GetPrs.GetPropertiesDelegate GetPropertiesDelegate_1;

                    //1.1第7张幻灯片中，应将内容拆分为两张幻灯片
                    GetPropertiesDelegate_1 = (ref PresentationDocument doc) =>
                    {
                        // Title properties of slides 7 and 8. The same lambda runs on both the
                        // user and the answer document, so both produce keys of the same form.
                        JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int>() { 7, 8 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "7_sp", "8_sp" });
                        // Body properties of the same slides are merged in. The _body suffix keeps
                        // their keys apart from the title keys, because JObject.Add throws when a
                        // property name already exists.
                        foreach (var pair in GetPrs.GetShapeProperties(ref doc, new List<int>() { 7, 8 }, "", "body", new List<string>() { "文本", "内容" }, 1, new List<string>() { "7_sp", "8_sp" }))
                        {
                            properties.Add(pair.Key + "_body", pair.Value);
                        }
                        return properties;
                    };
                    try
                    {
                        // The ScorePoint is built from the CheckPrs result and then given its
                        // description, points, message template and marking mode. Only after that
                        // are getResult, getUserScore and getWrongInfo read, the same sequence
                        // every block uses.
                        ScorePoint sp1_1 = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPropertiesDelegate_1));
                        sp1_1.setDescription("第7张幻灯片中，应将内容拆分为两张幻灯片");
                        sp1_1.setSolution("");
                        sp1_1.setTotalScore(2);
                        sp1_1.setWrongInfoTemplet("当前第7张幻灯片的内容未正确拆分成两张幻灯片");
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        foreach (string info in sp1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception from the check or from any ScorePoint call lands here.
                        // Steps after the throwing call are skipped, and wrongInfo gets a line
                        // such as 评分点1.1异常!(message).
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }

                    //2.1第6张幻灯片中，内容应转换为水平项目符号列表SmartArt布局
                    GetPropertiesDelegate_1 = (ref PresentationDocument doc) =>
                    {
                        // SmartArt layout and SmartArt data for slide 6 are merged without
                        // prefixes. The two calls must therefore return distinct key names, or Add
                        // throws and the block ends in its catch.
                        JObject properties = GetPrs.GetSmartArtLayoutPart(ref doc, 6);
                        foreach (var pair in GetPrs.GetSmartArtData(ref doc, 6))
                        {
                            properties.Add(pair.Key, pair.Value);
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint sp2_1 = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPropertiesDelegate_1));
                        sp2_1.setDescription("第6张幻灯片中，内容应转换为水平项目符号列表SmartArt布局");
                        sp2_1.setSolution("");
                        sp2_1.setTotalScore(1);
                        sp2_1.setWrongInfoTemplet("当前内容未转换成布局为“水平项目符号列表”的SmartArt");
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

                    //2.2第6张幻灯片中，SmartArt样式应为中等效果
                    try
                    {
                        // Passes slide 6 directly to a dedicated CheckPrs method instead of using
                        // a property delegate.
                        ScorePoint sp2_2 = new ScorePoint("2.2", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 6));
                        sp2_2.setDescription("第6张幻灯片中，SmartArt样式应为中等效果");
                        sp2_2.setSolution("");
                        sp2_2.setTotalScore(1);
                        sp2_2.setWrongInfoTemplet("当前SmartArt未设置“中等效果”样式");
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

                    //3.1第5张幻灯片中，应插入折线图且数据应正确
                    GetPropertiesDelegate_1 = (ref PresentationDocument doc) =>
                    {
                        // Gathers the series layout of the chart on slide 5, plus data for three
                        // named series. Each series' keys get the series name as a prefix, so
                        // identical keys from different series do not collide in one JObject.
                        JObject properties = GetPrs.GetChartSeriesLayout(ref doc, 5);
                        // This first series call leaves seriesIndex at its default, while the next
                        // two calls pass 1 and 2. That pairs each series name with a position.
                        foreach (var pair in GetPrs.GetChartData(ref doc, 5, seriesText: "笔记本电脑"))
                        {
                            properties.Add("笔记本电脑_" + pair.Key, pair.Value);
                        }
                        foreach (var pair in GetPrs.GetChartData(ref doc, 5, seriesText: "平板电脑", seriesIndex: 1))
                        {
                            properties.Add("平板电脑_" + pair.Key, pair.Value);
                        }
                        foreach (var pair in GetPrs.GetChartData(ref doc, 5, seriesText: "智能手机", seriesIndex: 2))
                        {
                            properties.Add("智能手机_" + pair.Key, pair.Value);
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint sp3_1 = new ScorePoint("3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPropertiesDelegate_1));
                        sp3_1.setDescription("第5张幻灯片中，应插入折线图且数据应正确");
                        sp3_1.setSolution("");
                        sp3_1.setTotalScore(2);
                        sp3_1.setWrongInfoTemplet("当前未插入标准折线图，或者折线图数据不正确");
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

                    //4.1第5张幻灯片中，折线图应设置“擦除”进入动画效果
                    GetPropertiesDelegate_1 = (ref PresentationDocument doc) =>
                    {
                        // Builds a reduced property set, so only the effect type and the
                        // transition take part in the comparison rather than everything
                        // GetChartAnimations returns.
                        JObject properties = new JObject();
                        JObject animation = GetPrs.GetChartAnimations(ref doc, 5, parallelTimeNodeOrders: new List<int>() { 1 });
                        // Normalizes the filter: any value containing wipe, such as wipe(left) or
                        // wipe(down), is stored as plain wipe. Direction therefore does not affect
                        // this block. A missing filter, or one without wipe, leaves the key out
                        // entirely.
                        if (animation["1_animEffect_filter"] != null && animation["1_animEffect_filter"].ToString().Contains("wipe"))
                        {
                            properties.Add("1_animEffect_filter", "wipe");
                        }
                        // Copied unchanged when present. When it is absent, the key is simply
                        // missing from that document's set.
                        if (animation["1_animEffect_transition"] != null)
                        {
                            properties.Add("1_animEffect_transition", animation["1_animEffect_transition"]);
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint sp4_1 = new ScorePoint("4.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, GetPropertiesDelegate_1));
                        sp4_1.setDescription("第5张幻灯片中，折线图应设置“擦除”进入动画效果");
                        sp4_1.setSolution("");
                        sp4_1.setTotalScore(1);
                        sp4_1.setWrongInfoTemplet("当前折线图未设置“擦除”动画效果");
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

                    //4.2第5张幻灯片中，折线图的动画应自左侧
                    try
                    {
                        // Reads the same node and key as 4.1 but passes them as they are, without
                        // the wipe normalization. Any direction text in the filter value therefore
                        // stays part of what CheckPrs receives.
                        ScorePoint sp4_2 = new ScorePoint("4.2", CheckPrs.CheckChartAnimationsInSlide(ref user_doc, ref answer_doc, 5, parallelTimeNodeOrders: new List<int>() { 1 }, checkAttrs: new List<string>() { "1_animEffect_filter" }));
                        sp4_2.setDescription("第5张幻灯片中，折线图的动画应自左侧");
                        sp4_2.setSolution("");
                        sp4_2.setTotalScore(1);
                        sp4_2.setWrongInfoTemplet("当前折线图的动画方向未设置为“自左侧”");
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

                    //4.3第5张幻灯片中，折线图的动画应按系列
                    try
                    {
                        // Only the chart build-step key of node 3 is inspected for this block.
                        ScorePoint sp4_3 = new ScorePoint("4.3", CheckPrs.CheckChartAnimationsInSlide(ref user_doc, ref answer_doc, 5, parallelTimeNodeOrders: new List<int>() { 3 }, checkAttrs: new List<string>() { "3_animEffect_cBhvr_tgtEl_spTgt_graphicEl_chart_bldStep" }));
                        sp4_3.setDescription("第5张幻灯片中，折线图的动画应按系列");
                        sp4_3.setSolution("");
                        sp4_3.setTotalScore(1);
                        sp4_3.setWrongInfoTemplet("当前折线图的动画效果未设置按“系列”显示");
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

                    //4.4第5张幻灯片中，折线图的动画应依次显示笔记本电脑、平板电脑、智能手机，并只保留这3个系列
                    try
                    {
                        // Each entry in parallelTimeNodeOrders has a matching key named with that
                        // node number, followed by
                        // _animEffect_cBhvr_tgtEl_spTgt_graphicEl_chart_bldStep. Nodes 1 to 4 are
                        // all listed here.
                        ScorePoint sp4_4 = new ScorePoint("4.4", CheckPrs.CheckChartAnimationsInSlide(ref user_doc, ref answer_doc, 5, parallelTimeNodeOrders: new List<int>() { 1, 2, 3, 4 }, checkAttrs: new List<string>() {
                        "1_animEffect_cBhvr_tgtEl_spTgt_graphicEl_chart_bldStep",
                        "2_animEffect_cBhvr_tgtEl_spTgt_graphicEl_chart_bldStep",
                        "3_animEffect_cBhvr_tgtEl_spTgt_graphicEl_chart_bldStep",
                        "4_animEffect_cBhvr_tgtEl_spTgt_graphicEl_chart_bldStep"
                    }));
                        sp4_4.setDescription("第5张幻灯片中，折线图的动画应依次显示笔记本电脑、平板电脑、智能手机，并只保留这3个系列");
                        sp4_4.setSolution("");
                        sp4_4.setTotalScore(1);
                        sp4_4.setWrongInfoTemplet("当前折线图未只保留3个系列的动画效果");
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

                    //5.1所有幻灯片中，应设置不同的切换效果
                    try
                    {
                        // Worth 2 points. Together with 1.1 and 3.1, this is one of the three
                        // two-point blocks. The arguments 1, 9 and 0 are forwarded unchanged.
                        ScorePoint sp5_1 = new ScorePoint("5.1", CheckPrs.CheckCountOfTransitionWay(ref user_doc, ref answer_doc, 1, 9, 0));
                        sp5_1.setDescription("所有幻灯片中，应设置不同的切换效果");
                        sp5_1.setSolution("");
                        sp5_1.setTotalScore(2);
                        sp5_1.setWrongInfoTemplet("当前所有幻灯片未设置不同的切换效果");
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

                    //6.1 第1节应包含第1、2张幻灯片
                    try
                    {
                        // The section blocks share one call shape: a section-number list and a key
                        // list. The key is the bare number for the slide-membership checks (6.1,
                        // 6.3, 6.5) and number_section_name for the name checks (6.2, 6.4, 6.6).
                        ScorePoint sp6_1 = new ScorePoint("6.1", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 1 }, new List<string>() { "1" }));
                        sp6_1.setDescription("第1节应包含第1、2张幻灯片");
                        sp6_1.setSolution("");
                        sp6_1.setTotalScore(1);
                        sp6_1.setWrongInfoTemplet("当前第1节包含的幻灯片未设置正确");
                        sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp6_1.getResult());
                        totalScore += sp6_1.getUserScore();
                        foreach (string info in sp6_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }

                    //6.2 第1节节名应为“议程”
                    try
                    {
                        ScorePoint sp6_2 = new ScorePoint("6.2", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 1 }, new List<string>() { "1_section_name" }));
                        sp6_2.setDescription("第1节节名应为“议程”");
                        sp6_2.setSolution("");
                        sp6_2.setTotalScore(1);
                        // This template carries a {userValue} placeholder, unlike the membership
                        // blocks, whose messages are fixed text.
                        sp6_2.setWrongInfoTemplet("当前第1节的节名称为“{userValue}”");
                        sp6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp6_2.getResult());
                        totalScore += sp6_2.getUserScore();
                        foreach (string info in sp6_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }

                    //6.3 第2节应包含第3、4、5、6、7、8张幻灯片
                    try
                    {
                        ScorePoint sp6_3 = new ScorePoint("6.3", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 2 }, new List<string>() { "2" }));
                        sp6_3.setDescription("第2节应包含第3、4、5、6、7、8张幻灯片");
                        sp6_3.setSolution("");
                        sp6_3.setTotalScore(1);
                        sp6_3.setWrongInfoTemplet("当前第2节包含的幻灯片未设置正确");
                        sp6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp6_3.getResult());
                        totalScore += sp6_3.getUserScore();
                        foreach (string info in sp6_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }

                    //6.4 第2节节名应为“内容”
                    try
                    {
                        ScorePoint sp6_4 = new ScorePoint("6.4", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 2 }, new List<string>() { "2_section_name" }));
                        sp6_4.setDescription("第2节节名应为“内容”");
                        sp6_4.setSolution("");
                        sp6_4.setTotalScore(1);
                        sp6_4.setWrongInfoTemplet("当前第2节的节名称为“{userValue}”");
                        sp6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp6_4.getResult());
                        totalScore += sp6_4.getUserScore();
                        foreach (string info in sp6_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + ex.Message + ")");
                    }

                    //6.5 第3节应包含第9张幻灯片
                    try
                    {
                        ScorePoint sp6_5 = new ScorePoint("6.5", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 3 }, new List<string>() { "3" }));
                        sp6_5.setDescription("第3节应包含第9张幻灯片");
                        sp6_5.setSolution("");
                        sp6_5.setTotalScore(1);
                        sp6_5.setWrongInfoTemplet("当前第3节包含的幻灯片未设置正确");
                        sp6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp6_5.getResult());
                        totalScore += sp6_5.getUserScore();
                        foreach (string info in sp6_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }

                    //6.6 第3节节名应为“结束”
                    try
                    {
                        ScorePoint sp6_6 = new ScorePoint("6.6", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 3 }, new List<string>() { "3_section_name" }));
                        sp6_6.setDescription("第3节节名应为“结束”");
                        sp6_6.setSolution("");
                        sp6_6.setTotalScore(1);
                        sp6_6.setWrongInfoTemplet("当前第3节的节名称为“{userValue}”");
                        sp6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp6_6.getResult());
                        totalScore += sp6_6.getUserScore();
                        foreach (string info in sp6_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常!(" + ex.Message + ")");
                    }

                    //7.1所有幻灯片的自动放映时间应不少于2秒钟
                    try
                    {
                        // Unlike most blocks, this one supplies both a threshold (2000) and a
                        // comparison mode, CheckMode.GreaterOrEqual, along with the slide
                        // arguments 1 and 9.
                        ScorePoint sp7_1 = new ScorePoint("7.1", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1, 9, 2000, CheckPrs.CheckMode.GreaterOrEqual));
                        sp7_1.setDescription("所有幻灯片的自动放映时间应不少于2秒钟");
                        sp7_1.setSolution("");
                        sp7_1.setTotalScore(1);
                        // Uses a {key} placeholder, where the section-name blocks use {userValue}.
                        // 8.1 uses the same {key} form.
                        sp7_1.setWrongInfoTemplet("当前第{key}张幻灯片的自动放映时间未设置为不少于2秒钟");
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

                    //8.1所有幻灯片的备注文字信息应全部删除
                    try
                    {
                        // Last scoring block. After it, the answer document and then the user
                        // document are closed.
                        ScorePoint sp8_1 = new ScorePoint("8.1", CheckPrs.CheckNotes(ref user_doc, ref answer_doc, 1, 8));
                        sp8_1.setDescription("所有幻灯片的备注文字信息应全部删除");
                        sp8_1.setSolution("");
                        sp8_1.setTotalScore(1);
                        sp8_1.setWrongInfoTemplet("当前第{key}张幻灯片的备注信息未删除");
                        sp8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp8_1.getResult());
                        totalScore += sp8_1.getUserScore();
                        foreach (string info in sp8_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")");
                    }

                    // Closed inside the answer null check, the only branch where answer_doc is
                    // known to be open. Every block above catches its own exceptions, so this line
                    // is still reached when a block fails.
                    answer_doc.Close();
                }
                // Runs whether or not the answer file opened, since user_doc is known to be
                // non-null in this branch.
                user_doc.Close();
            }

            // data is added only when at least one block produced a result. A failed open
            // therefore yields no data key at all.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // Present only when Common.OpenDoc reported something for either file.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // Present only when some block failed a requirement or threw.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score, Count and Style are always written. For example, if every block completes,
            // Count is 17. If only 3.1 threw, Count is 16, Score lacks its share, and WrongInfo
            // holds its 评分点3.1异常 line.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            // Constant value, the same on every call and independent of the grading outcome.
            results.Add("Style", "Table");
            return results;
        }
    }
}
