/*
 * Grades a submitted presentation against an answer presentation and returns a JSON report with
 * per-point results, a total score, open errors and wrong-answer messages. Check opens both
 * documents through Common.OpenDoc and then runs 69 scoring points in a fixed order. A point
 * either calls a CheckPrs routine directly or hands CheckPrs.CheckOpenXmlElementProperties a
 * GetPrs.GetPropertiesDelegate that pulls a JObject of properties out of a document. Every point's
 * result, earned score and wrong-info lines go into shared instance fields, which Check packs into
 * the returned object once both documents are closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DX = DocumentFormat.OpenXml;
using Drawing = DocumentFormat.OpenXml.Drawing;
using A=DocumentFormat.OpenXml.Drawing;
using ED = DocumentFormat.OpenXml.Drawing.Diagrams;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using Newtonsoft.Json.Linq;

namespace Ppt.Questions
{
    class question_139720
    {
        /// <summary>
        /// Running sum of getUserScore over every point that gets that far. The setTotalScore
        /// weights of the 69 points add up to 20.0. It starts at zero and nothing resets it, so a
        /// single instance holds the tally of a single Check call.
        /// </summary>
        private double totalScore = 0.0;

        /// <summary>
        /// results is the object Check returns. result gathers one getResult entry per point,
        /// openDocErrors keeps every message from Common.OpenDoc, and wrongInfo keeps the text
        /// shown for failed or crashed points. All four are filled during Check and never cleared,
        /// so each instance is meant for one grading run.
        /// </summary>
        JObject results = new JObject();
        JArray result = new JArray();
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Receives two kinds of entries: the lines returned by getWrongInfo and, when a point
        /// throws, a string built as 评分点 + point id + 异常( + exception message + ). For point 6.4
        /// with message x this produces 评分点6.4异常(x), so a crash is reported under its point id
        /// rather than aborting the run.
        /// </summary>
        JArray wrongInfo = new JArray();
        public question_139720()
        {
        }
        /// <summary>
        /// Both constants are passed to Common.OpenDoc as the file name that goes with the caller's
        /// path. The user submission and the answer share the same name, PPT.pptx, and differ only
        /// in the path argument.
        /// </summary>
        private const string user_file = "PPT.pptx";
        private const string answer_file = "PPT.pptx";
        /// <summary>
        /// Filled by Common.OpenDoc through ref. A document that could not be opened leaves its
        /// field null, and the null checks in Check use that to decide whether grading can go
        /// ahead.
        /// </summary>
        private PresentationDocument user_doc;
        private PresentationDocument answer_doc;

        /// <summary>
        /// Always returns the same constant string and does not inspect any file or state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the whole grading pass and returns the report. The answer file is opened only after
        /// the user file opened, and the points run only when both are open. Otherwise the report
        /// holds OpenDocErrors with Score 0 and Count 0.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc yields zero or more error strings and sets user_doc through ref. Every
            // message is kept in openDocErrors, even when the document still opened, so warnings
            // reach the report alongside the score.
            foreach (string s in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            { openDocErrors.Add(s); }
            // A null user_doc means the open failed. In that case the answer file is never opened
            // and no point runs, which keeps every later call from touching a null document.
            if (user_doc != null)
            {
                foreach (string s in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                { openDocErrors.Add(s); }
                // Each Close call sits inside the branch that found its document open, so a failed
                // open never leads to Close on null.
                if (answer_doc != null)
                {
                    // One delegate variable is reused across the custom points. Each assignment is
                    // placed directly before the CheckOpenXmlElementProperties call that uses it,
                    // so moving a point means moving its assignment with it, or the call would
                    // pick up the previous point's extractor.
                    GetPrs.GetPropertiesDelegate getProperties;
                    try
                    {
                        // Emits sldSz_type only when the slide size element carries a type
                        // attribute. A size given only by cx and cy produces an empty object. A
                        // missing SlideSize or PresentationPart raises a NullReferenceException
                        // inside the delegate, and any exception escaping the scoring call is
                        // caught by the 2.1 handler.
                        getProperties = delegate(ref PresentationDocument doc
                        )
                        {
                            JObject prsProperties = new JObject();
                            SlideSize slideSize = doc.PresentationPart.Presentation.SlideSize;
                            // Leaving the key out, rather than writing a null, means a document
                            // without a type simply lacks sldSz_type in the property set.
                            if (slideSize.Type != null)
                                prsProperties.Add("sldSz_type", slideSize.Type.ToString());
                            return prsProperties;
                        };
                        // Each point is built the same way. The ScorePoint gets its id and a check
                        // result, then a description, an empty solution, a weight, a wrong-info
                        // template and a marking mode. Only after that setup are getResult,
                        // getUserScore and getWrongInfo read. Point 2.1 weighs 0.4.
                        ScorePoint s2_1 = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s2_1.setDescription("PPT.pptx中，幻灯片的大小应设置为“全屏显示（16:9）”");
                        s2_1.setSolution("");
                        // Weights differ between points and are the only thing setting each
                        // point's share of the 20.0 total; this one carries 0.4, the largest
                        // single weight used in this method.
                        s2_1.setTotalScore(0.4);
                        s2_1.setWrongInfoTemplet("当前幻灯片大小未设置为“全屏显示（16:9）”");
                        // All points except 2.3.1 use the mode that reports only the first failing
                        // property. A point with several keys therefore shows one problem at a
                        // time.
                        s2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // getResult goes into result before the score is summed. If getUserScore
                        // or getWrongInfo threw afterwards, the point would still appear in data,
                        // and its exception text would be added too.
                        result.Add(s2_1.getResult());
                        // Adds the earned part of the point's weight. Nothing here clamps or
                        // rounds, so Score is the plain double sum of the values ScorePoint
                        // returns.
                        totalScore += s2_1.getUserScore();
                        foreach (var wrong in s2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch(Exception e)
                    {
                        // The exception message is appended and grading moves on to the next
                        // point. A point that throws before result.Add leaves no entry in data and
                        // adds nothing to totalScore.
                        wrongInfo.Add("评分点" + "2.1" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // CheckTitleStyle is limited to one key, the east-Asian typeface of
                        // level-1 paragraphs in the master title style; the null argument is
                        // passed through unchanged. Keeping the font keys in separate points lets
                        // a master that fixes only one of the two fonts lose just that point's
                        // 0.2.
                        ScorePoint s2_2_1 = new ScorePoint("2.2.1", CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, null, new List<string>() { "titleStyle_lvl1pPr_defRPr_ea_typeface" }));
                        s2_2_1.setDescription("PPT.pptx中，幻灯片母版标题占位符中的中文字体应设置为微软雅黑");
                        s2_2_1.setSolution("");
                        s2_2_1.setTotalScore(0.2);
                        s2_2_1.setWrongInfoTemplet("当前母版中标题占位符的中文字体未设置为“微软雅黑”");
                        s2_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s2_2_1.getResult());
                        totalScore += s2_2_1.getUserScore();
                        foreach (var wrong in s2_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "2.2.1" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Same call as 2.2.1 with the latin typeface key instead of the east-Asian
                        // one. The two font settings therefore score independently.
                        ScorePoint s2_2_2 = new ScorePoint("2.2.2", CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, null, new List<string>() { "titleStyle_lvl1pPr_defRPr_latin_typeface" }));
                        s2_2_2.setDescription("PPT.pptx中，幻灯片母版标题占位符中的西文字体应设置为Arial");
                        s2_2_2.setSolution("");
                        s2_2_2.setTotalScore(0.2);
                        s2_2_2.setWrongInfoTemplet("当前母版中的标题占位符的西文字体未设置为“Arial”");
                        s2_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s2_2_2.getResult());
                        totalScore += s2_2_2.getUserScore();
                        foreach (var wrong in s2_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "2.2.2" + "异常(" + e.Message + ")");
                    }
                    // Counts text-effect markers across every level of the master title style.
                    // Keys containing defRPr_ln go to sum, keys containing gradFill or solidFill
                    // go to blowsum, and keys containing effectLst go to printsum. Only entries
                    // whose value has non-empty text are counted.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        JObject titleStyle = GetPrs.GetTitleStyle(ref doc, null, null);

                        int sum = 0;
                        int printsum = 0;
                        int blowsum = 0;
                        // The tests are an else-if chain, so each key is counted at most once even
                        // if its name matched more than one pattern. Contains matches the fragment
                        // at any level, lvl1pPr through lvl9pPr alike.
                        foreach (var item in titleStyle)
                        {
                            if (item.Key.Contains("defRPr_ln") && item.Value.ToString().Length > 0)
                                sum++;
                            else if (item.Key.Contains("defRPr_gradFill") && item.Value.ToString().Length > 0)
                                blowsum++;
                            else if (item.Key.Contains("defRPr_solidFill") && item.Value.ToString().Length > 0)
                                blowsum++;
                            else if (item.Key.Contains("defRPr_effectLst") && item.Value.ToString().Length > 0)
                                printsum++;
                        }
                        // Emits effectLst only when at least two markers exist. Example: one
                        // defRPr_ln key plus one defRPr_solidFill key gives 1 + 0 + 1 = 2, which
                        // is above 1, so the key is added. A title with only a solid fill gives 1
                        // and returns an empty object.
                        if (sum + printsum + blowsum > 1)
                            prsProperties.Add("effectLst", true);

                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s2_2_3 = new ScorePoint("2.2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s2_2_3.setDescription("PPT.pptx中，幻灯片母版标题占位符中的文本应添加一种恰当的艺术字样式");
                        s2_2_3.setSolution("");
                        s2_2_3.setTotalScore(0.2);
                        s2_2_3.setWrongInfoTemplet("当前母版中的标题占位符未设置一种艺术字样式");
                        s2_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s2_2_3.getResult());
                        totalScore += s2_2_3.getUserScore();
                        foreach (var wrong in s2_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "2.2.3" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks the east-Asian typeface on all five body-style levels at once.
                        // Under first-false marking the earliest differing level is the one named,
                        // so fixing level 1 may reveal a level 2 message on the next run.
                        ScorePoint s2_2_4 = new ScorePoint("2.2.4", CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, null, new List<string>() { "bodyStyle_lvl1pPr_defRPr_ea_typeface", "bodyStyle_lvl2pPr_defRPr_ea_typeface", "bodyStyle_lvl3pPr_defRPr_ea_typeface", "bodyStyle_lvl4pPr_defRPr_ea_typeface", "bodyStyle_lvl5pPr_defRPr_ea_typeface" }));
                        s2_2_4.setDescription("PPT.pptx中，幻灯片母版内容占位符中的中文字体应设置为幼圆");
                        s2_2_4.setSolution("");
                        s2_2_4.setTotalScore(0.2);
                        s2_2_4.setWrongInfoTemplet("当前母版内容占位符的中文字体未设置为“幼圆”");
                        s2_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s2_2_4.getResult());
                        totalScore += s2_2_4.getUserScore();
                        foreach (var wrong in s2_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "2.2.4" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Latin counterpart of 2.2.4 over the same five body-style levels, scored
                        // separately with its own 0.2 weight.
                        ScorePoint s2_2_5 = new ScorePoint("2.2.5", CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, null, new List<string>() { "bodyStyle_lvl1pPr_defRPr_latin_typeface", "bodyStyle_lvl2pPr_defRPr_latin_typeface", "bodyStyle_lvl3pPr_defRPr_latin_typeface", "bodyStyle_lvl4pPr_defRPr_latin_typeface", "bodyStyle_lvl5pPr_defRPr_latin_typeface" }));
                        s2_2_5.setDescription("PPT.pptx中，幻灯片母版内容占位符中的西文字体应设置为Arial");
                        s2_2_5.setSolution("");
                        s2_2_5.setTotalScore(0.2);
                        s2_2_5.setWrongInfoTemplet("当前母版内容占位符的西文字体未设置为“Arial”");
                        s2_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s2_2_5.getResult());
                        totalScore += s2_2_5.getUserScore();
                        foreach (var wrong in s2_2_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "2.2.5" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks only the image_hash background property of the layout named
                        // 标题幻灯片. Comparing a hash means the picture must match the expected image,
                        // not merely that some picture is set.
                        ScorePoint s2_3_1 = new ScorePoint("2.3.1", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, null, "标题幻灯片", new List<string>() { "image_hash" }));
                        s2_3_1.setDescription("PPT.pptx中，应将“背景1.png”图片作为“标题幻灯片”版式的背景");
                        s2_3_1.setSolution("");
                        s2_3_1.setTotalScore(0.3);
                        s2_3_1.setWrongInfoTemplet("当前“标题幻灯片”版式的背景图片未设置为“背景1.png”");
                        // The only point using the show-all-false mode. Every mismatching property
                        // is reported rather than just the first.
                        s2_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add(s2_3_1.getResult());
                        totalScore += s2_3_1.getUserScore();
                        foreach (var wrong in s2_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "2.3.1" + "异常(" + e.Message + ")");
                    }
                    // Collects the background image hash of three layouts by name. Each key is
                    // prefixed with its layout name so the three hashes stay distinct keys and can
                    // be added to one object without clashing.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        JObject userProperties = GetPrs.GetBackgroundPropertiesInFormat(ref doc, null, "标题和内容");
                        // A layout without an image_hash contributes no key, so a missing
                        // background leaves a gap in the set instead of adding a null value.
                        if (userProperties["image_hash"] != null)
                            prsProperties.Add("标题和内容_image_hash", userProperties["image_hash"]);
                        userProperties = GetPrs.GetBackgroundPropertiesInFormat(ref doc, null, "内容与标题");
                        if (userProperties["image_hash"] != null)
                            prsProperties.Add("内容与标题_image_hash", userProperties["image_hash"]);
                        userProperties = GetPrs.GetBackgroundPropertiesInFormat(ref doc, null, "两栏内容");
                        if (userProperties["image_hash"] != null)
                            prsProperties.Add("两栏内容_image_hash", userProperties["image_hash"]);
                        return prsProperties;
                    };
                    try
                    {
                        // All three layouts are judged as a single 0.3 point. One wrong or missing
                        // layout fails the whole point, and the template names the three layouts
                        // together because the point cannot tell which one failed.
                        ScorePoint s2_3_2 = new ScorePoint("2.3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s2_3_2.setDescription("PPT.pptx中，应将“背景2.png”图片作为“标题和内容”、“内容与标题”、“两栏内容”版式的背景");
                        s2_3_2.setSolution("");
                        s2_3_2.setTotalScore(0.3);
                        s2_3_2.setWrongInfoTemplet("当前“标题和内容”、“内容与标题”或者“两栏内容”版式的背景图片未设置为“背景2.png”");
                        s2_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s2_3_2.getResult());
                        totalScore += s2_3_2.getUserScore();
                        foreach (var wrong in s2_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "2.3.2" + "异常(" + e.Message + ")");
                    }
                    // Merges the SmartArt layout properties found on slides 2, 6 and 9 into one
                    // object. The indexer is used instead of Add, so a key returned again by a
                    // later slide overwrites the earlier value rather than throwing as Add does on
                    // a duplicate.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        // Each call returns its own JObject, which is copied key by key. An empty
                        // result from one slide simply adds nothing, and the other slides still
                        // contribute.
                        JObject userProps = GetPrs.GetSmartArtLayoutPart(ref doc, 2, 0, 0, 12192000, 68580000, 1);
                        foreach (var item in userProps)
                        {
                            prsProperties[item.Key] = item.Value;
                        }
                        // Slides 6 and 9 are read with the same argument pattern. Only the slide
                        // number changes between these two calls.
                        userProps = GetPrs.GetSmartArtLayoutPart(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                        foreach (var item in userProps)
                        {
                            prsProperties[item.Key] = item.Value;
                        }
                        userProps = GetPrs.GetSmartArtLayoutPart(ref doc, 9, 0, 0, 12192000, 6858000, 1);
                        foreach (var item in userProps)
                        {
                            prsProperties[item.Key] = item.Value;
                        }
                        return prsProperties;
                    };
                    try
                    {
                        // The template carries a {key} placeholder, which is how this point's
                        // message can name the slide whose SmartArt failed. The keys it can refer
                        // to are the ones merged by the delegate above.
                        ScorePoint s3_1 = new ScorePoint("3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s3_1.setDescription("PPT.pptx中，应将第2张、第6张和第9张幻灯片中的项目符号列表转换为SmartArt图形，布局为“梯形列表”");
                        s3_1.setSolution("");
                        s3_1.setTotalScore(0.3);
                        s3_1.setWrongInfoTemplet("当前第{key}张幻灯片的内容占位符未转换成布局为“梯形列表”的SmartArt图形");
                        s3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s3_1.getResult());
                        totalScore += s3_1.getUserScore();
                        foreach (var wrong in s3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "3.1" + "异常(" + e.Message + ")");
                    }
                    // Same three-slide merge as 3.1, this time with GetSmartArtColor so the colour
                    // scheme of each SmartArt is collected. The indexer again lets a repeated key
                    // from a later slide replace an earlier one.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        JObject userProps = GetPrs.GetSmartArtColor(ref doc, 2, 0, 0, 12192000, 68580000, 1);
                        foreach (var item in userProps)
                        {
                            prsProperties[item.Key] = item.Value;
                        }
                        userProps = GetPrs.GetSmartArtColor(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                        foreach (var item in userProps)
                        {
                            prsProperties[item.Key] = item.Value;
                        }
                        userProps = GetPrs.GetSmartArtColor(ref doc, 9, 0, 0, 12192000, 6858000, 1);
                        foreach (var item in userProps)
                        {
                            prsProperties[item.Key] = item.Value;
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s3_2 = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s3_2.setDescription("PPT.pptx中，SmartArt图形“梯形列表”的主题颜色应设置为“彩色轮廓-个性色1”");
                        s3_2.setSolution("");
                        s3_2.setTotalScore(0.3);
                        s3_2.setWrongInfoTemplet("当前第{key}张幻灯片的SmartArt的主题颜色未设置为“彩色轮廓-个性色1”");
                        s3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s3_2.getResult());
                        totalScore += s3_2.getUserScore();
                        foreach (var wrong in s3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "3.2" + "异常(" + e.Message + ")");
                    }
                    // Finds, in the SmartArt data part on slide 2, the first data point whose text
                    // contains 云服务概述. The ?. chain short-circuits when the data part or its data
                    // model root is missing, leaving dsp null instead of throwing.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        // FirstOrDefault keeps the first match in document order. If several
                        // points contain the search text, only the earliest one is inspected.
                        ED.Point dsp = Common.GetSmartArtDataPart(ref doc, 2, 0, 0, 12192000, 6858000, 1)
                                        ?.DataModelRoot
                                        ?.PointList
                                        .Elements<ED.Point>()
                                        .Where((ED.Point p) => p.InnerText.Contains("云服务概述"))
                                        .FirstOrDefault();
                        JObject r = new JObject();
                        List<string> colors = new List<string>();
                        // Only six style references of the point's property set are kept: line,
                        // fill and effect, each as an index and a scheme colour value.
                        // GetAllAttributes flattens the property set into r with keys built from
                        // the element's local name, and r is passed by ref so the flattened
                        // attributes land in it.
                        colors.Add("prSet_style_lnRef_idx");
                        colors.Add("prSet_style_lnRef_schemeClr_val");
                        colors.Add("prSet_style_fillRef_idx");
                        colors.Add("prSet_style_fillRef_schemeClr_val");
                        colors.Add("prSet_style_effectRef_idx");
                        colors.Add("prSet_style_effectRef_schemeClr_val");
                        // With no matching point or no property set, r stays empty, the loop finds
                        // nothing and the delegate returns an empty object.
                        if (dsp?.PropertySet != null)
                            Common.GetAllAttributes(dsp.PropertySet, dsp.PropertySet.LocalName, ref r);
                        // Copies each of the six keys only when present. Extra attributes in r
                        // never reach the comparison, and a missing reference shows up as an
                        // absent key.
                        foreach (string color in colors)
                        {
                            if (r[color] != null)
                                prsProperties.Add(color, r[color]);
                        }

                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s3_3 = new ScorePoint("3.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s3_3.setDescription("PPT.pptx中，第2张幻灯片的左侧形状应设置为“细微效果-水绿色，强调颜色5”");
                        s3_3.setSolution("");
                        s3_3.setTotalScore(0.3);
                        s3_3.setWrongInfoTemplet("当前SmartArt的左侧形状未设置“细微效果-水绿色，强调颜色5”样式");
                        s3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s3_3.getResult());
                        totalScore += s3_3.getUserScore();
                        foreach (var wrong in s3_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "3.3" + "异常(" + e.Message + ")");
                    }
                    // Same extraction as 3.3, aimed at slide 6 and the first data point whose text
                    // contains 云服务行业及市场分析. It keeps the same six style-reference keys, so the
                    // three points compare the same kind of data on different shapes.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        ED.Point dsp = Common.GetSmartArtDataPart(ref doc, 6, 0, 0, 12192000, 6858000, 1)
                                        ?.DataModelRoot
                                        ?.PointList
                                        .Elements<ED.Point>()
                                        .Where((ED.Point p) => p.InnerText.Contains("云服务行业及市场分析"))
                                        .FirstOrDefault();
                        JObject r = new JObject();
                        List<string> colors = new List<string>();
                        colors.Add("prSet_style_lnRef_idx");
                        colors.Add("prSet_style_lnRef_schemeClr_val");
                        colors.Add("prSet_style_fillRef_idx");
                        colors.Add("prSet_style_fillRef_schemeClr_val");
                        colors.Add("prSet_style_effectRef_idx");
                        colors.Add("prSet_style_effectRef_schemeClr_val");
                        if (dsp?.PropertySet != null)
                            Common.GetAllAttributes(dsp.PropertySet, dsp.PropertySet.LocalName, ref r);
                        foreach (string color in colors)
                        {
                            if (r[color] != null)
                                prsProperties.Add(color, r[color]);
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s3_4 = new ScorePoint("3.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s3_4.setDescription("PPT.pptx中，第6张幻灯片的中间形状应设置为“细微效果-水绿色，强调颜色5”");
                        s3_4.setSolution("");
                        s3_4.setTotalScore(0.3);
                        s3_4.setWrongInfoTemplet("当前SmartArt的中间形状未设置“细微效果-水绿色，强调颜色5”样式");
                        s3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s3_4.getResult());
                        totalScore += s3_4.getUserScore();
                        foreach (var wrong in s3_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "3.4" + "异常(" + e.Message + ")");
                    }
                    // Same extraction for slide 9 and the text 云服务发展趋势分析. Points 3.3 to 3.5 differ
                    // only in slide, search text and the shape named in their descriptions.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        ED.Point dsp = Common.GetSmartArtDataPart(ref doc, 9, 0, 0, 12192000, 6858000, 1)
                                        ?.DataModelRoot
                                        ?.PointList
                                        .Elements<ED.Point>()
                                        .Where((ED.Point p) => p.InnerText.Contains("云服务发展趋势分析"))
                                        .FirstOrDefault();
                        JObject r = new JObject();
                        List<string> colors = new List<string>();
                        colors.Add("prSet_style_lnRef_idx");
                        colors.Add("prSet_style_lnRef_schemeClr_val");
                        colors.Add("prSet_style_fillRef_idx");
                        colors.Add("prSet_style_fillRef_schemeClr_val");
                        colors.Add("prSet_style_effectRef_idx");
                        colors.Add("prSet_style_effectRef_schemeClr_val");
                        if (dsp?.PropertySet != null)
                            Common.GetAllAttributes(dsp.PropertySet, dsp.PropertySet.LocalName, ref r);
                        foreach (string color in colors)
                        {
                            if (r[color] != null)
                                prsProperties.Add(color, r[color]);
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s3_5 = new ScorePoint("3.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s3_5.setDescription("PPT.pptx中，第9张幻灯片的右侧形状应设置为“细微效果-水绿色，强调颜色5”");
                        s3_5.setSolution("");
                        s3_5.setTotalScore(0.3);
                        s3_5.setWrongInfoTemplet("当前SmartArt的右侧形状未设置“细微效果-水绿色，强调颜色5”样式");
                        s3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s3_5.getResult());
                        totalScore += s3_5.getUserScore();
                        foreach (var wrong in s3_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "3.5" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks the layout of the SmartArt on slide 3 through
                        // CheckSmartArtLayoutPart directly, with no delegate. It uses the same
                        // argument pattern as the other SmartArt lookups in this method.
                        ScorePoint s4_1 = new ScorePoint("4.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 3, 0, 0, 12192000, 6858000, 1));
                        s4_1.setDescription("PPT.pptx中，第3张幻灯片中的项目符号列表应转换为SmartArt图形，布局为“水平项目符号列表”");
                        s4_1.setSolution("");
                        s4_1.setTotalScore(0.3);
                        s4_1.setWrongInfoTemplet("当前内容占位符未转换成布局为“水平项目符号列表”的SmartArt图形");
                        s4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s4_1.getResult());
                        totalScore += s4_1.getUserScore();
                        foreach (var wrong in s4_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "4.1" + "异常(" + e.Message + ")");
                    }
                    // Reads the extents of the SmartArt graphic frame on slide 3. If no frame is
                    // found, the object stays empty.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        DocumentFormat.OpenXml.Presentation.GraphicFrame frame = Common.GetGraphicFrameOfSmartArt(ref doc, 3, 0, 0, 12192000, 6858000, 1);
                        if (frame != null)
                        {
                            // Extents are Int64 values. They are converted through their text form
                            // to int for the comparison that follows.
                            int cx = int.Parse(frame.Transform.Extents.Cx.ToString());
                            int cy = int.Parse(frame.Transform.Extents.Cy.ToString());
                            // Emits extents only when cx or cy differs from the fixed pair 8229600
                            // and 3394472. A frame left at exactly that size produces no key,
                            // while a change in either dimension, larger or smaller, adds it.
                            if (cx != 8229600 || cy != 3394472)
                                prsProperties.Add("extents", true);
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s4_2 = new ScorePoint("4.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s4_2.setDescription("PPT.pptx中，应适当调整SmartArt图形“水平项目符号列表”的大小");
                        s4_2.setSolution("");
                        s4_2.setTotalScore(0.2);
                        s4_2.setWrongInfoTemplet("当前SmartArt的大小未调整");
                        s4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s4_2.getResult());
                        totalScore += s4_2.getUserScore();
                        foreach (var wrong in s4_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "4.2" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Passes CheckSmartArtStyle a fixed style value, simple10100, together
                        // with CheckMode.NotEqual, and its own wider bounds of −360000, −360000,
                        // 12552000 and 7218000. The description asks for any suitable style rather
                        // than one particular style.
                        ScorePoint s4_3 = new ScorePoint("4.3", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 3, -360000, -360000, 12552000, 7218000, 1, "simple10100", CheckPrs.CheckMode.NotEqual));
                        s4_3.setDescription("PPT.pptx中，SmartArt图形“水平项目符号列表”应应用一种恰当的SmartArt样式");
                        s4_3.setSolution("");
                        s4_3.setTotalScore(0.3);
                        s4_3.setWrongInfoTemplet("当前SmartArt未设置一种样式");
                        s4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s4_3.getResult());
                        totalScore += s4_3.getUserScore();
                        foreach (var wrong in s4_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "4.3" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // CheckSlideLayout for slide 4 alone; the false flag is passed as is.
                        ScorePoint s5_1 = new ScorePoint("5.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 4 }, false));
                        s5_1.setDescription("PPT.pptx中，第4张幻灯片的版式应修改为“内容与标题”");
                        s5_1.setSolution("");
                        s5_1.setTotalScore(0.3);
                        // The template's {userValue} placeholder is there so the message can show
                        // the layout name found in the user file.
                        s5_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        s5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s5_1.getResult());
                        totalScore += s5_1.getUserScore();
                        foreach (var wrong in s5_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "5.1" + "异常(" + e.Message + ")");
                    }
                    // Takes the first paragraph's line spacing from the slide 4 shape located by
                    // the text fragment 云服务包括随时. Unlike most delegates here, this one always emits
                    // its key, as true or false.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        JObject userProps = GetPrs.GetShapeProperties(ref doc, new List<int>() { 4 }, "云服务包括随时", "", null, 1, null);
                        int spcPct = 0;
                        // A missing spacing value leaves spcPct at 0, which later compares as not
                        // enlarged. A non-numeric value makes int.Parse throw, and the 5.2 handler
                        // reports that.
                        if (userProps["4_sp_txBody_p0_pPr_lnSpc_spcPct_val"] != null)
                            spcPct = int.Parse(userProps["4_sp_txBody_p0_pPr_lnSpc_spcPct_val"].ToString());
                        // spcPct counts thousandths of a percent, so 110000 means 110%. Example:
                        // 150000 is above 110000 and gives true. Exactly 110000, 100000 or an
                        // absent value gives false.
                        if (spcPct > 110000)
                            prsProperties.Add("spcPct_val_changed", true);
                        else
                            prsProperties.Add("spcPct_val_changed", false);
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s5_2 = new ScorePoint("5.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s5_2.setDescription("PPT.pptx中，第4张幻灯片原内容占位符的首段文字应移动到左侧文本占位符中，并适当加大行距");
                        s5_2.setSolution("");
                        s5_2.setTotalScore(0.3);
                        s5_2.setWrongInfoTemplet("当前左侧文本占位符的内容不正确，或者未适当增大行距");
                        s5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s5_2.getResult());
                        totalScore += s5_2.getUserScore();
                        foreach (var wrong in s5_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "5.2" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Layout check for the SmartArt on slide 4. Its second numeric argument is
                        // 3000000 instead of 0, the only CheckSmartArtLayoutPart call here that
                        // differs that way, which is how this call targets the right-hand content
                        // the description mentions.
                        ScorePoint s5_3 = new ScorePoint("5.3", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 4, 3000000, 0, 12192000, 6858000, 1));
                        s5_3.setDescription("PPT.pptx中，第4张幻灯片右侧剩余内容应转换为SmartArt图形，布局为“圆箭头”");
                        s5_3.setSolution("");
                        s5_3.setTotalScore(0.3);
                        s5_3.setWrongInfoTemplet("当前右侧内容占位符未转换成布局为“圆箭头流程”的SmartArt图形");
                        s5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s5_3.getResult());
                        totalScore += s5_3.getUserScore();
                        foreach (var wrong in s5_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "5.3" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Same fixed-value style check as 4.3, with the same wider bounds, pointed
                        // at slide 4.
                        ScorePoint s5_4 = new ScorePoint("5.4", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 4, -360000, -360000, 12552000, 7218000, 1, "simple10100", CheckPrs.CheckMode.NotEqual));
                        s5_4.setDescription("PPT.pptx中，第4张幻灯片的SmartArt图形“圆箭头”应应用一种恰当的SmartArt样式");
                        s5_4.setSolution("");
                        s5_4.setTotalScore(0.3);
                        s5_4.setWrongInfoTemplet("当前SmartArt未应用一种样式");
                        s5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s5_4.getResult());
                        totalScore += s5_4.getUserScore();
                        foreach (var wrong in s5_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "5.4" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Layout check for slide 7, in the same form as 5.1, with a weight of 0.2.
                        ScorePoint s6_1 = new ScorePoint("6.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 7 }, false));
                        s6_1.setDescription("PPT.pptx中，第7张幻灯片的版式应修改为“两栏内容”");
                        s6_1.setSolution("");
                        s6_1.setTotalScore(0.2);
                        s6_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        s6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s6_1.getResult());
                        totalScore += s6_1.getUserScore();
                        foreach (var wrong in s6_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点" + "6.1" + "异常(" + e.Message + ")");
                    }
                    // Gathers, for the chart reached on slide 7 with a start value of 0, the
                    // layout of series 0 and the data of series 0 and series 1.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        JObject userProps = GetPrs.GetChartSeriesLayout(ref doc, 7, 0, 0, 6096000, 6858000, 1, "", 0);
                        foreach (var item in userProps)
                        {
                            // Add is used here, so a key returned by both GetChartSeriesLayout and
                            // GetChartData would raise an exception and end up in the 6.2 handler.
                            prsProperties.Add(item.Key, item.Value);
                        }
                        userProps = GetPrs.GetChartData(ref doc, 7, 0, 0, 6096000, 6858000, 1, "", 0);
                        foreach (var item in userProps)
                        {
                            prsProperties.Add(item.Key, item.Value);
                        }
                        userProps = GetPrs.GetChartData(ref doc, 7, 0, 0, 6096000, 6858000, 1, "", 1);
                        foreach (var item in userProps)
                        {
                            // Series 1's data is prefixed with 1_ so its keys cannot clash with
                            // those of series 0 when added to the same object.
                            prsProperties.Add("1_" + item.Key, item.Value);
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s6_2 = new ScorePoint("6.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s6_2.setDescription("PPT.pptx中，第7张幻灯片左侧应插入一个簇状柱形图，且系列与样例图一致");
                        s6_2.setSolution("");
                        s6_2.setTotalScore(0.4);
                        s6_2.setWrongInfoTemplet("当前左侧图表的系列类型或数据未设置正确");
                        s6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s6_2.getResult());
                        totalScore += s6_2.getUserScore();
                        foreach (var wrong in s6_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "6.2" + "异常(" + e.Message + ")");
                    }
                    // Same collection as 6.2, but with a start value of 4572000 instead of 0 and
                    // only series 0. The descriptions tie 6.2 to the left chart and 6.3 to the
                    // right one.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        JObject userProps = GetPrs.GetChartSeriesLayout(ref doc, 7, 4572000, 0, 12192000, 6858000, 1, "", 0);
                        foreach (var item in userProps)
                        {
                            prsProperties.Add(item.Key, item.Value);
                        }
                        userProps = GetPrs.GetChartData(ref doc, 7, 4572000, 0, 12192000, 6858000, 1, "", 0);
                        foreach (var item in userProps)
                        {
                            prsProperties.Add(item.Key, item.Value);
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s6_3 = new ScorePoint("6.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s6_3.setDescription("PPT.pptx中，第7张幻灯片右侧应插入一个饼图，且系列与样例图一致");
                        s6_3.setSolution("");
                        s6_3.setTotalScore(0.4);
                        s6_3.setWrongInfoTemplet("当前右侧图表的系列类型或数据未设置正确");
                        s6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s6_3.getResult());
                        totalScore += s6_3.getUserScore();
                        foreach (var wrong in s6_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "6.3" + "异常(" + e.Message + ")");
                    }
                    // Adds the layout of the series named 同比增长率 at index 1, then records which
                    // value axes that series is drawn on.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        JObject userProps = GetPrs.GetChartSeriesLayout(ref doc, 7, 0, 0, 6096000, 6858000, 1, "同比增长率",1);
                        foreach (var item in userProps)
                        {
                            prsProperties.Add(item.Key, item.Value);
                        }

                        // The chart part is looked up again here because GetChartSeriesLayout
                        // returns only properties, not the chart's XML needed for the axis walk.
                        ChartPart chartPart = Common.GetChartPart(ref doc, 7, 0, 0, 6096000, 6858000,1);
                        if (chartPart != null)
                        {
                            OpenXmlElement ser = Common.GetChartSeries(chartPart, "同比增长率",1);
                            if (ser != null)
                            {
                                // ser.Parent is the chart-type element holding the series and its
                                // axId children, and ser.Parent.Parent is the plot area holding
                                // the valAx elements, as laid out in the chart schema. Each axId
                                // is matched by id text against every value axis.
                                IEnumerable<C.AxisId> axisIds = ser.Parent?.Elements<C.AxisId>();
                                if (axisIds != null)
                                {
                                    foreach (var axisId in axisIds)
                                    {
                                        IEnumerable<C.ValueAxis> valueAxes = ser.Parent?.Parent?.Elements<C.ValueAxis>();
                                        if (valueAxes != null)
                                        {
                                            foreach (var valueAxis in valueAxes)
                                            {
                                                // Each match adds the axis-position text of that
                                                // value axis as a key set to true. Example: a line
                                                // chart with axId 3 and 4, and value axes with ids 2
                                                // and 4, yields one key, the position of the axis
                                                // whose id is 4.
                                                if (valueAxis.AxisId.Val.ToString() == axisId.Val.ToString())
                                                {
                                                    prsProperties.Add(valueAxis.AxisPosition.Val.ToString(), true);
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s6_4 = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s6_4.setDescription("PPT.pptx中，柱形图与折线图中同比增长率的图表类型应为“带数据标记的折线图”，并勾选“次坐标轴”复选框");
                        s6_4.setSolution("");
                        s6_4.setTotalScore(0.4);
                        s6_4.setWrongInfoTemplet("当前左侧图表数据系列“同比增长率”的类型未设置为“带数据标记的折线图”，或者该数据系列未绘制在次坐标轴上");
                        s6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s6_4.getResult());
                        totalScore += s6_4.getUserScore();
                        foreach (var wrong in s6_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "6.4" + "异常(" + e.Message + ")");
                    }
                    // Takes the left chart's title text. InnerText joins every text run of the
                    // title, so a title split into several formatted runs still reads as one
                    // string.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();

                        ChartPart chartPart = Common.GetChartPart(ref doc, 7, 0, 0, 6096000, 6858000,1);
                        if (chartPart != null)
                        {
                            C.Chart chart = chartPart.ChartSpace.Elements<C.Chart>().FirstOrDefault();
                            // With no title element it falls back to the autoTitleDeleted value as
                            // text. With neither present, no key is emitted.
                            if (chart?.Title != null)
                                prsProperties.Add("chart_title", chart.Title.InnerText);
                            else if(chart?.AutoTitleDeleted != null)
                                prsProperties.Add("chart_title", chart.AutoTitleDeleted.Val.ToString());
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s6_5 = new ScorePoint("6.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s6_5.setDescription("PPT.pptx中，柱形图与折线图图表标题应设置为“2016年中国企业云服务整体市场规模”");
                        s6_5.setSolution("");
                        s6_5.setTotalScore(0.2);
                        s6_5.setWrongInfoTemplet("当前左侧图表的标题未设置正确");
                        s6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s6_5.getResult());
                        totalScore += s6_5.getUserScore();
                        foreach (var wrong in s6_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "6.5" + "异常(" + e.Message + ")");
                    }
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        // Reads the data labels of series 0 on the left chart and tests whether
                        // their number format shows exactly one decimal.
                        JObject labels = GetPrs.GetChartDataLabels(ref doc, 7, 0, 0, 6096000, 6858000, 1, "", 0);
                        if (labels["numFmt_formatCode"] != null)
                        {
                            // Keeps only the first section of the format code, up to the first
                            // semicolon, because later sections apply to negative numbers, zero or
                            // text.
                            string formatCode = ((JValue)labels["numFmt_formatCode"]).ToString().Split(';').First();
                            // Accepts a section that contains 0.0 but not 0.00. Examples: 0.0 and
                            // #,##0.0_ pass and are stored as 0.0; 0.00 and 0 fail and emit
                            // nothing. Normalising to 0.0 lets differently written one-decimal
                            // formats compare equal.
                            if (formatCode.Contains("0.0") && !formatCode.Contains("0.00"))
                            {
                                prsProperties.Add("numFmt_formatCode", "0.0");
                            }
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s6_6 = new ScorePoint("6.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s6_6.setDescription("PPT.pptx中，柱形图应添加数据标签，且数字保留1位小数");
                        s6_6.setSolution("");
                        s6_6.setTotalScore(0.4);
                        s6_6.setWrongInfoTemplet("当前左侧图表中的柱形图的数据标签未设置正确");
                        s6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s6_6.getResult());
                        totalScore += s6_6.getUserScore();
                        foreach (var wrong in s6_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "6.6" + "异常(" + e.Message + ")");
                    }
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        // Same one-decimal test applied to the data labels of series index 1, the
                        // line series in the 6.7 description.
                        JObject labels = GetPrs.GetChartDataLabels(ref doc, 7, 0, 0, 6096000, 6858000, 1,"",1);
                        if (labels["numFmt_formatCode"] != null)
                        {
                            string formatCode = ((JValue)labels["numFmt_formatCode"]).ToString().Split(';').First();
                            if (formatCode.Contains("0.0") && !formatCode.Contains("0.00"))
                            {
                                prsProperties.Add("numFmt_formatCode", "0.0");
                            }
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s6_7 = new ScorePoint("6.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s6_7.setDescription("PPT.pptx中，折线图应添加数据标签，且数字保留1位小数");
                        s6_7.setSolution("");
                        s6_7.setTotalScore(0.4);
                        s6_7.setWrongInfoTemplet("当前左侧图表中的折线图的数据标签未设置正确");
                        s6_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s6_7.getResult());
                        totalScore += s6_7.getUserScore();
                        foreach (var wrong in s6_7.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "6.7" + "异常(" + e.Message + ")");
                    }
                    // Counts every majorGridlines element anywhere in the chart space, across all
                    // axes.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        ChartPart chartPart = Common.GetChartPart(ref doc, 7, 0, 0, 6096000, 6858000,1);
                        if (chartPart != null)
                        {
                            // The count is emitted whenever the chart part is found, so a chart
                            // with all gridlines removed gives majorGridlines = 0, not a missing
                            // key.
                            IEnumerable<C.MajorGridlines> majorGridlines = chartPart.ChartSpace.Descendants<C.MajorGridlines>();
                            prsProperties.Add("majorGridlines", majorGridlines.Count());
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s6_8 = new ScorePoint("6.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s6_8.setDescription("PPT.pptx中，柱形图与折线图的网格线、纵坐标轴标签和线条应设置为无");
                        s6_8.setSolution("");
                        s6_8.setTotalScore(0.4);
                        s6_8.setWrongInfoTemplet("当前左侧图表的网格线、纵坐标轴和线条未设置为“无”");
                        s6_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s6_8.getResult());
                        totalScore += s6_8.getUserScore();
                        foreach (var wrong in s6_8.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "6.8" + "异常(" + e.Message + ")");
                    }
                    // Reads the marker of the series at index 1, requested with an empty series
                    // name, on the left chart.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        ChartPart chartPart = Common.GetChartPart(ref doc, 7, 0, 0, 6096000, 6858000,1);
                        if (chartPart != null)
                        {
                            // If GetChartSeries returns null, calling Elements on it throws, and
                            // the 6.9 handler records the exception. A series without a marker
                            // element just yields an empty object.
                            C.Marker marker = Common.GetChartSeries(chartPart,"",1).Elements<C.Marker>().FirstOrDefault();
                            if (marker != null)
                            {
                                if (marker.Symbol != null)
                                {
                                    prsProperties.Add("marker_symbol", marker.Symbol.Val.ToString());
                                }
                                if (marker.Size != null)
                                {
                                    prsProperties.Add("marker_size", marker.Size.Val.ToString());
                                }
                            }
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s6_9 = new ScorePoint("6.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s6_9.setDescription("PPT.pptx中，折线图的数据标记应设置为内置圆形，大小为7");
                        s6_9.setSolution("");
                        s6_9.setTotalScore(0.4);
                        s6_9.setWrongInfoTemplet("当前左侧图表中的折线图的数据标记未设置正确");
                        s6_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s6_9.getResult());
                        totalScore += s6_9.getUserScore();
                        foreach (var wrong in s6_9.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "6.9" + "异常(" + e.Message + ")");
                    }
                    // Emits the left chart's legend position only when a legend with a position
                    // element exists. A chart with no legend therefore lacks the key entirely.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        ChartPart chartPart = Common.GetChartPart(ref doc, 7, 0, 0, 6096000, 6858000,1);
                        if (chartPart != null)
                        {
                            C.Chart chart = chartPart.ChartSpace.Elements<C.Chart>().FirstOrDefault();
                            if (chart?.Legend?.LegendPosition != null)
                                prsProperties.Add("legendPos", chart?.Legend?.LegendPosition.Val.ToString());
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s6_10 = new ScorePoint("6.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s6_10.setDescription("PPT.pptx中，柱形图与折线图的图例位置应设置为图表下方");
                        s6_10.setSolution("");
                        s6_10.setTotalScore(0.4);
                        s6_10.setWrongInfoTemplet("当前左侧图表的图例位置未设置正确");
                        s6_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s6_10.getResult());
                        totalScore += s6_10.getUserScore();
                        foreach (var wrong in s6_10.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "6.10" + "异常(" + e.Message + ")");
                    }

                    try
                    {
                        // CheckChartDataLabels on the slide 7 chart reached with 3600000 as the
                        // start value, limited to the category-name and percent flags. Any other
                        // label settings do not affect this point.
                        ScorePoint s6_11 = new ScorePoint("6.11", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, 7, 3600000, 0, 12192000, 6858000, 1, "", 0, new List<string>() { "showCatName_val", "showPercent_val" }));
                        s6_11.setDescription("PPT.pptx中，饼图添加数据标签，应勾选类别名称和百分比的复选框");
                        s6_11.setSolution("");
                        s6_11.setTotalScore(0.4);
                        s6_11.setWrongInfoTemplet("当前右侧图表的数据标签未设置正确");
                        s6_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s6_11.getResult());
                        totalScore += s6_11.getUserScore();
                        foreach (var wrong in s6_11.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "6.11" + "异常(" + e.Message + ")");
                    }
                    // Title of the right chart, using the same extraction as 6.5 but with 3600000
                    // as the start value.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        ChartPart chartPart = Common.GetChartPart(ref doc, 7, 3600000, 0, 12192000, 6858000,1);
                        if (chartPart != null)
                        {
                            C.Chart chart = chartPart.ChartSpace.Elements<C.Chart>().FirstOrDefault();
                            if (chart?.Title != null)
                                prsProperties.Add("chart_title", chart.Title.InnerText);
                            else if (chart?.AutoTitleDeleted != null)
                                prsProperties.Add("chart_title", chart.AutoTitleDeleted.Val.ToString());
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s6_12 = new ScorePoint("6.12", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s6_12.setDescription("PPT.pptx中，饼图图表标题应设置为“2016年中国公有云市场占比”");
                        s6_12.setSolution("");
                        s6_12.setTotalScore(0.2);
                        s6_12.setWrongInfoTemplet("当前右侧图表的标题未设置正确");
                        s6_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s6_12.getResult());
                        totalScore += s6_12.getUserScore();
                        foreach (var wrong in s6_12.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "6.12" + "异常(" + e.Message + ")");
                    }
                    // Unlike 6.10, this delegate always emits chart_legend once the chart is
                    // found. It holds the position text when a legend position exists; otherwise
                    // it holds false, so a deleted legend shows up as chart_legend = false.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        ChartPart chartPart = Common.GetChartPart(ref doc, 7, 3600000, 0, 12192000, 6858000,1);
                        if (chartPart != null)
                        {
                            C.Chart chart = chartPart.ChartSpace.Elements<C.Chart>().FirstOrDefault();
                            // The ?. chain covers a missing chart, legend or position. Any of
                            // those gaps leads to the false branch instead of an exception.
                            if (chart?.Legend?.LegendPosition != null)
                                prsProperties.Add("chart_legend", chart.Legend.LegendPosition.Val.ToString());
                            else
                                prsProperties.Add("chart_legend", false);
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s6_13 = new ScorePoint("6.13", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s6_13.setDescription("PPT.pptx中，应删除饼图图例");
                        s6_13.setSolution("");
                        s6_13.setTotalScore(0.2);
                        s6_13.setWrongInfoTemplet("当前右侧图表的图例未删除");
                        s6_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s6_13.getResult());
                        totalScore += s6_13.getUserScore();
                        foreach (var wrong in s6_13.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "6.13" + "异常(" + e.Message + ")");
                    }
                    // Emits extents for the slide 12 table frame only when its size differs from
                    // 8712968 by 4330040, the same pattern as the SmartArt size check in 4.2.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        DocumentFormat.OpenXml.Presentation.GraphicFrame frame = Common.GetGraphicFrameOfTable(ref doc, 12, "", 0, 0, 12192000, 6858000, 1);
                        if (frame != null)
                        {
                            int cx = int.Parse(frame.Transform.Extents.Cx.ToString());
                            int cy = int.Parse(frame.Transform.Extents.Cy.ToString());
                            if(cx!=8712968||cy!=4330040)
                            prsProperties.Add("extents", true);
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s7_1 = new ScorePoint("7.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s7_1.setDescription("PPT.pptx中，参考“行业趋势三.png”图片效果，第12张幻灯片中表格的大小应适当调整");
                        s7_1.setSolution("");
                        s7_1.setTotalScore(0.2);
                        s7_1.setWrongInfoTemplet("当前表格的大小未适当调整");
                        s7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s7_1.getResult());
                        totalScore += s7_1.getUserScore();
                        foreach (var wrong in s7_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "7.1" + "异常(" + e.Message + ")");
                    }
                    // Compares the first table row's height with 612068 and emits h only when they
                    // differ.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        DocumentFormat.OpenXml.Presentation.GraphicFrame frame = Common.GetGraphicFrameOfTable(ref doc, 12, "", 0, 0, 12192000, 6858000, 1);
                        if (frame != null)
                        {
                            IEnumerable<DocumentFormat.OpenXml.Drawing.TableRow> rows = frame.Descendants<DocumentFormat.OpenXml.Drawing.TableRow>();
                            // First throws InvalidOperationException on a table with no rows. The
                            // 7.2 handler turns that into an exception message.
                            DocumentFormat.OpenXml.Drawing.TableRow row = rows.First();
                            // A row without a height attribute fails the null test and emits
                            // nothing, the same result as an unchanged height.
                            if(row.Height != null&&int.Parse(row.Height.ToString()) != 612068)
                                prsProperties.Add("h", true);
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s7_2 = new ScorePoint("7.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s7_2.setDescription("PPT.pptx中，参考“行业趋势三.png”图片效果，第12张幻灯片中表格的行高应适当调整");
                        s7_2.setSolution("");
                        s7_2.setTotalScore(0.2);
                        s7_2.setWrongInfoTemplet("当前表格的行高未适当调整");
                        s7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s7_2.getResult());
                        totalScore += s7_2.getUserScore();
                        foreach (var wrong in s7_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "7.2" + "异常(" + e.Message + ")");
                    }
                    // Same idea for the width of the first grid column, compared with 720080.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        DocumentFormat.OpenXml.Presentation.GraphicFrame frame = Common.GetGraphicFrameOfTable(ref doc, 12, "", 0, 0, 12192000, 6858000, 1);
                        if (frame != null)
                        {
                            GridColumn gridColumn = frame.Descendants<GridColumn>().FirstOrDefault();
                            // FirstOrDefault and ?. make a table with no grid columns, or a column
                            // without a width, return an empty object instead of throwing.
                            if(gridColumn?.Width != null&& int.Parse(gridColumn.Width.ToString()) != 720080)
                            prsProperties.Add("w", true);
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s7_3 = new ScorePoint("7.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s7_3.setDescription("PPT.pptx中，参考“行业趋势三.png”图片效果，第12张幻灯片中表格的列宽应适当调整");
                        s7_3.setSolution("");
                        s7_3.setTotalScore(0.2);
                        s7_3.setWrongInfoTemplet("当前表格的列宽未适当调整");
                        s7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s7_3.getResult());
                        totalScore += s7_3.getUserScore();
                        foreach (var wrong in s7_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "7.3" + "异常(" + e.Message + ")");
                    }
                    // Requests just two table properties on slide 12 and reshapes them into two
                    // keys.
                    getProperties = delegate(ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        JObject userProps = GetPrs.GetTablePropertiesInSlide(ref doc, 12, "", 0, 0, 12192000, 6858000, 1, new List<string> { "tblPr_firstRow", "tblPr_tableStyleId" });
                        // An absent tblPr_firstRow is written as 0, so a header row that was never
                        // set compares the same as an explicitly cleared one.
                        if (userProps["tblPr_firstRow"] != null)
                            prsProperties.Add("tblPr_firstRow", userProps["tblPr_firstRow"]);
                        else
                            prsProperties.Add("tblPr_firstRow", "0");
                        // tblPr_tableStyleId becomes true only when a style id exists and differs
                        // from the fixed id in the condition. A table still on that id, or with no
                        // id, emits no key.
                        if (userProps["tblPr_tableStyleId"] != null && userProps["tblPr_tableStyleId"].ToString() != "{5940675A-B579-460E-94D1-54222C63F5DA}")
                            prsProperties.Add("tblPr_tableStyleId", true);
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s7_4 = new ScorePoint("7.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s7_4.setDescription("PPT.pptx中，参考“行业趋势三.png”图片效果，第12张幻灯片中表格应应用一种恰当的样式并取消标题行");
                        s7_4.setSolution("");
                        s7_4.setTotalScore(0.4);
                        s7_4.setWrongInfoTemplet("当前表未应用一种样式，或者未取消表格的标题行");
                        s7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s7_4.getResult());
                        totalScore += s7_4.getUserScore();
                        foreach (var wrong in s7_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "7.4" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks the merge markers for column 1: rowSpan in row 2 and vMerge in
                        // row 3, the pair that records a vertical merge in DrawingML tables. Both
                        // must match.
                        ScorePoint s7_5 = new ScorePoint("7.5", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 12, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "2_1tc_rowSpan", "3_1tc_vMerge" }));
                        s7_5.setDescription("PPT.pptx中，第12张幻灯片中表格的第1列第2行和第3行单元格应合并");
                        s7_5.setSolution("");
                        s7_5.setTotalScore(0.2);
                        s7_5.setWrongInfoTemplet("当前表格第1列的第2行和第3行未合并");
                        s7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s7_5.getResult());
                        totalScore += s7_5.getUserScore();
                        foreach (var wrong in s7_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "7.5" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks a horizontal merge in row 4: gridSpan on the first cell and
                        // hMerge on the second.
                        ScorePoint s7_6 = new ScorePoint("7.6", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 12, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "4_1tc_gridSpan", "4_2tc_hMerge" }));
                        s7_6.setDescription("PPT.pptx中，第12张幻灯片中表格的第4行第1个和第2个单元格应合并");
                        s7_6.setSolution("");
                        s7_6.setTotalScore(0.2);
                        s7_6.setWrongInfoTemplet("当前表格第4行第1列单元格和第2列单元格未合并");
                        s7_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s7_6.getResult());
                        totalScore += s7_6.getUserScore();
                        foreach (var wrong in s7_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "7.6" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Layout check for slide 13, in the same form as 5.1 and 6.1.
                        ScorePoint s8_1_1 = new ScorePoint("8.1.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 13 }, false));
                        s8_1_1.setDescription("PPT.pptx中，第13张幻灯片的版式应修改为“空白”");
                        s8_1_1.setSolution("");
                        s8_1_1.setTotalScore(0.2);
                        s8_1_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        s8_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s8_1_1.getResult());
                        totalScore += s8_1_1.getUserScore();
                        foreach (var wrong in s8_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "8.1.1" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Background colour of slide 13 as a scheme colour plus its lumMod and
                        // lumOff modifiers. All three keys must match under first-false marking.
                        ScorePoint s8_1_2 = new ScorePoint("8.1.2", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 13 }, new List<string>() { "13_bg_bgPr_solidFill_schemeClr_val", "13_bg_bgPr_solidFill_schemeClr_lumMod_val", "13_bg_bgPr_solidFill_schemeClr_lumOff_val" }));
                        s8_1_2.setDescription("PPT.pptx中，第13张幻灯片的背景颜色应设置为“蓝色，个性色1，淡色80%”");
                        s8_1_2.setSolution("");
                        s8_1_2.setTotalScore(0.3);
                        s8_1_2.setWrongInfoTemplet("当前幻灯片的背景颜色未设置为“蓝色，强调文字颜色1，淡色80%”");
                        s8_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s8_1_2.getResult());
                        totalScore += s8_1_2.getUserScore();
                        foreach (var wrong in s8_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "8.1.2" + "异常(" + e.Message + ")");
                    }
                    // Gathers custom-geometry keys of the shape on slide 13 found through the name
                    // 任意多边形: its first guide, first cubic Bézier segment and first connection
                    // site.
                    getProperties = delegate (ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        // All six 8.2.x delegates request these same three geometry keys. Each of
                        // those points therefore also compares the shape's outline, besides its
                        // own extra key.
                        JObject userProps = GetPrs.GetShapeProperties(ref doc, new List<int> { 13 }, "", "", new List<string>() { "任意多边形" }, 1, new List<string>()
                        {
                            "13_sp_spPr_custGeom_gdLst_gd0",
                            "13_sp_spPr_custGeom_pathLst_path_cubicBezTo0",
                            "13_sp_spPr_custGeom_cxnLst_cxn0"
                        });
                        foreach (var item in userProps)
                        {
                            prsProperties.Add(item.Key, item.Value);
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s8_2_1 = new ScorePoint("8.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s8_2_1.setDescription("PPT.pptx中，第13张幻灯片中应存在由一个“正圆形”和一个“太阳形”构成的徽标图形，制作效果与示例图“结束页.png”一致");
                        s8_2_1.setSolution("");
                        s8_2_1.setTotalScore(0.3);
                        s8_2_1.setWrongInfoTemplet("当前幻灯片中的徽标图形未设置正确");
                        s8_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s8_2_1.getResult());
                        totalScore += s8_2_1.getUserScore();
                        foreach (var wrong in s8_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "8.2.1" + "异常(" + e.Message + ")");
                    }
                    // Adds the shape's height, 13_sp_spPr_xfrm_ext_cy, to the three geometry keys.
                    getProperties = delegate (ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        JObject userProps = GetPrs.GetShapeProperties(ref doc, new List<int> { 13 }, "", "", new List<string>() { "任意多边形" }, 1, new List<string>()
                        {
                            "13_sp_spPr_custGeom_gdLst_gd0",
                            "13_sp_spPr_custGeom_pathLst_path_cubicBezTo0",
                            "13_sp_spPr_custGeom_cxnLst_cxn0",
                            "13_sp_spPr_xfrm_ext_cy"
                        });
                        // A height within 36000 EMU of 2160000 is replaced by exactly 2160000. At
                        // 360000 EMU per centimetre those are 0.1 cm and 6 cm. Example: 2170000
                        // differs by 10000 and becomes 2160000, while 2200000 differs by 40000 and
                        // stays as it is.
                        if (userProps["13_sp_spPr_xfrm_ext_cy"] != null && System.Math.Abs(int.Parse(userProps["13_sp_spPr_xfrm_ext_cy"].ToString()) - 216000 * 10) < 36000)
                            userProps["13_sp_spPr_xfrm_ext_cy"] = "2160000";
                        foreach (var item in userProps)
                        {
                            prsProperties.Add(item.Key, item.Value);
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s8_2_2 = new ScorePoint("8.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s8_2_2.setDescription("PPT.pptx中，徽标图形的高度应设置为“6厘米”");
                        s8_2_2.setSolution("");
                        s8_2_2.setTotalScore(0.3);
                        s8_2_2.setWrongInfoTemplet("当前徽标的高度未设置为“6厘米”");
                        s8_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s8_2_2.getResult());
                        totalScore += s8_2_2.getUserScore();
                        foreach (var wrong in s8_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "8.2.2" + "异常(" + e.Message + ")");
                    }
                    // Adds the shape's width, 13_sp_spPr_xfrm_ext_cx, to the geometry keys.
                    getProperties = delegate (ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        JObject userProps = GetPrs.GetShapeProperties(ref doc, new List<int> { 13 }, "", "", new List<string>() { "任意多边形" }, 1, new List<string>()
                        {
                            "13_sp_spPr_custGeom_gdLst_gd0",
                            "13_sp_spPr_custGeom_pathLst_path_cubicBezTo0",
                            "13_sp_spPr_custGeom_cxnLst_cxn0",
                            "13_sp_spPr_xfrm_ext_cx"
                        });
                        // Applies the same 36000 EMU tolerance to the width, so a width close to 6
                        // cm is treated as exactly 2160000.
                        if (userProps["13_sp_spPr_xfrm_ext_cx"] != null && System.Math.Abs(int.Parse(userProps["13_sp_spPr_xfrm_ext_cx"].ToString()) - 216000 * 10) < 36000)
                            userProps["13_sp_spPr_xfrm_ext_cx"] = "2160000";
                        foreach (var item in userProps)
                        {
                            prsProperties.Add(item.Key, item.Value);
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s8_2_3 = new ScorePoint("8.2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s8_2_3.setDescription("PPT.pptx中，徽标图形的宽度应设置为“6厘米”");
                        s8_2_3.setSolution("");
                        s8_2_3.setTotalScore(0.3);
                        s8_2_3.setWrongInfoTemplet("当前徽标的宽度未设置为“6厘米”");
                        s8_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s8_2_3.getResult());
                        totalScore += s8_2_3.getUserScore();
                        foreach (var wrong in s8_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "8.2.3" + "异常(" + e.Message + ")");
                    }
                    // Adds 13_sp_style, the shape's style block, to the geometry keys.
                    getProperties = delegate (ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        JObject userProps = GetPrs.GetShapeProperties(ref doc, new List<int> { 13 }, "", "", new List<string>() { "任意多边形" }, 1, new List<string>()
                        {
                            "13_sp_spPr_custGeom_gdLst_gd0",
                            "13_sp_spPr_custGeom_pathLst_path_cubicBezTo0",
                            "13_sp_spPr_custGeom_cxnLst_cxn0",
                            "13_sp_style"
                        });
                        foreach (var item in userProps)
                        {
                            prsProperties.Add(item.Key, item.Value);
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s8_2_4 = new ScorePoint("8.2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s8_2_4.setDescription("PPT.pptx中，徽标图形应添加恰当的“形状样式”");
                        s8_2_4.setSolution("");
                        s8_2_4.setTotalScore(0.3);
                        s8_2_4.setWrongInfoTemplet("当前徽标未设置一种“形状样式”");
                        s8_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s8_2_4.getResult());
                        totalScore += s8_2_4.getUserScore();
                        foreach (var wrong in s8_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "8.2.4" + "异常(" + e.Message + ")");
                    }
                    // Adds the shape's width and horizontal offset, which are used only to work
                    // out whether it is centred.
                    getProperties = delegate (ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        JObject userProps = GetPrs.GetShapeProperties(ref doc, new List<int> { 13 }, "", "", new List<string>() { "任意多边形" }, 1, new List<string>()
                        {
                            "13_sp_spPr_custGeom_gdLst_gd0",
                            "13_sp_spPr_custGeom_pathLst_path_cubicBezTo0",
                            "13_sp_spPr_custGeom_cxnLst_cxn0",
                            "13_sp_spPr_xfrm_ext_cx",
                            "13_sp_spPr_xfrm_off_x"
                        });
                        // The slide width is read from the presentation's slide size, so the
                        // centring test follows whatever size the document has.
                        int page_width = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cx.ToString());
                        // HasValues is false when no matching shape was found. In that case
                        // nothing is parsed and the object stays empty.
                        if (userProps.HasValues)
                        {
                            int off_x = int.Parse(userProps["13_sp_spPr_xfrm_off_x"].ToString());
                            int ext_cx = int.Parse(userProps["13_sp_spPr_xfrm_ext_cx"].ToString());
                            // A shape is centred when the left gap off_x equals the right gap,
                            // width − off_x − ext_cx, so width − 2·off_x − ext_cx must be 0 within
                            // 1 EMU. Example: width 12192000, ext_cx 2160000 and off_x 5016000
                            // give 12192000 − 10032000 − 2160000 = 0, so h_algn is added.
                            if (System.Math.Abs(page_width - 2 * off_x- ext_cx) < 2)
                                prsProperties.Add("h_algn", true);
                            // The raw width and offset are removed after the test, so only the
                            // geometry keys and h_algn are compared. A centred shape therefore
                            // scores the same whatever its exact width.
                            userProps.Remove("13_sp_spPr_xfrm_ext_cx");
                            userProps.Remove("13_sp_spPr_xfrm_off_x");
                        }
                        foreach (var item in userProps)
                        {
                            prsProperties.Add(item.Key, item.Value);
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s8_2_5 = new ScorePoint("8.2.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s8_2_5.setDescription("PPT.pptx中，徽标图形的对齐方式应设置为“水平居中”");
                        s8_2_5.setSolution("");
                        s8_2_5.setTotalScore(0.3);
                        s8_2_5.setWrongInfoTemplet("当前徽标未设置水平居中对齐");
                        s8_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s8_2_5.getResult());
                        totalScore += s8_2_5.getUserScore();
                        foreach (var wrong in s8_2_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "8.2.5" + "异常(" + e.Message + ")");
                    }
                    // Adds the vertical offset, 13_sp_spPr_xfrm_off_y, which is compared as a raw
                    // value with no tolerance, unlike the width and height in 8.2.2 and 8.2.3.
                    getProperties = delegate (ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        JObject userProps = GetPrs.GetShapeProperties(ref doc, new List<int> { 13 }, "", "", new List<string>() { "任意多边形" }, 1, new List<string>()
                        {
                            "13_sp_spPr_custGeom_gdLst_gd0",
                            "13_sp_spPr_custGeom_pathLst_path_cubicBezTo0",
                            "13_sp_spPr_custGeom_cxnLst_cxn0",
                            "13_sp_spPr_xfrm_off_y"
                        });
                        foreach (var item in userProps)
                        {
                            prsProperties.Add(item.Key, item.Value);
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s8_2_6 = new ScorePoint("8.2.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s8_2_6.setDescription("PPT.pptx中，徽标图形的垂直位置应设置为距幻灯片上侧边缘“2.5厘米”");
                        s8_2_6.setSolution("");
                        s8_2_6.setTotalScore(0.3);
                        s8_2_6.setWrongInfoTemplet("当前徽标垂直距幻灯片上侧边缘的距离未设置为2.5厘米");
                        s8_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s8_2_6.getResult());
                        totalScore += s8_2_6.getUserScore();
                        foreach (var wrong in s8_2_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "8.2.6" + "异常(" + e.Message + ")");
                    }

                    // Reads the properties of the slide 13 shape found through the text CLOUD
                    // SHARE, using the shorter GetShapeProperties overload.
                    getProperties = delegate (ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        JObject userProps = GetPrs.GetShapeProperties(ref doc, new List<int> { 13 }, "CLOUD SHARE");
                        int shapeCount = 0;
                        int lnCount = 0;
                        int effectCount = 0;
                        // Counts effect markers on the first run: ln keys go to shapeCount,
                        // solidFill keys to lnCount and effectLst keys to effectCount. Only
                        // non-empty values count, and the else-if chain counts each key once.
                        foreach (var prop in userProps)
                        {
                            if (prop.Key.Contains("r0_rPr_ln") && prop.Value.ToString().Length > 0)
                                shapeCount++;
                            else if (prop.Key.Contains("r0_rPr_solidFill") && prop.Value.ToString().Length > 0)
                                lnCount++;
                            else if (prop.Key.Contains("r0_rPr_effectLst") && prop.Value.ToString().Length > 0)
                                effectCount++;
                        }
                        // At least two markers are needed, the same rule as 2.2.3. Example: an
                        // outline plus a fill gives 1 + 0 + 1 = 2 and adds effectLst; a fill alone
                        // gives 1 and returns an empty object.
                        if (shapeCount + effectCount + lnCount > 1)
                            prsProperties.Add("effectLst", true);

                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s8_3_1 = new ScorePoint("8.3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s8_3_1.setDescription("PPT.pptx中，徽标下方应添加艺术字“CLOUD SHARE”，并设置一种恰当的样式");
                        s8_3_1.setSolution("");
                        s8_3_1.setTotalScore(0.3);
                        s8_3_1.setWrongInfoTemplet("当前幻灯片中未插入艺术字“CLOUD SHARE”");
                        s8_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s8_3_1.getResult());
                        totalScore += s8_3_1.getUserScore();
                        foreach (var wrong in s8_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "8.3.1" + "异常(" + e.Message + ")");
                    }

                    // Requests only the offset and width of the CLOUD SHARE shape, with no
                    // geometry keys, because this point concerns only the text shape's centring.
                    getProperties = delegate (ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        JObject userProps = GetPrs.GetShapeProperties(ref doc, new List<int> { 13 }, "CLOUD SHARE", "", null, 1, new List<string>() { "13_sp_spPr_xfrm_off_x", "13_sp_spPr_xfrm_ext_cx" });
                        int page_width = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cx.ToString());
                        if (userProps.HasValues)
                        {
                            int off_x = int.Parse(userProps["13_sp_spPr_xfrm_off_x"].ToString());
                            int ext_cx = int.Parse(userProps["13_sp_spPr_xfrm_ext_cx"].ToString());
                            // Uses the same centring test as 8.2.5, within 1 EMU. Only h_algn can
                            // be emitted, and the raw values are never copied.
                            if (System.Math.Abs(page_width - 2 * off_x - ext_cx) < 2)
                                prsProperties.Add("h_algn", true);
                        }
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s8_3_2 = new ScorePoint("8.3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s8_3_2.setDescription("PPT.pptx中，徽标下方艺术字的对齐方式应设置为“水平居中”");
                        s8_3_2.setSolution("");
                        s8_3_2.setTotalScore(0.2);
                        s8_3_2.setWrongInfoTemplet("当前幻灯片中艺术字未设置水平居中对齐");
                        s8_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s8_3_2.getResult());
                        totalScore += s8_3_2.getUserScore();
                        foreach (var wrong in s8_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "8.3.2" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // The vertical offset of the CLOUD SHARE shape is checked directly by
                        // CheckShapePropertiesInSlide.
                        ScorePoint s8_3_3 = new ScorePoint("8.3.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 13 }, "CLOUD SHARE", "", null, 1, new List<string>() { "13_sp_spPr_xfrm_off_y" }));
                        s8_3_3.setDescription("PPT.pptx中，徽标下方艺术字的垂直位置应设置为距幻灯片上侧边缘“9.5厘米”");
                        s8_3_3.setSolution("");
                        s8_3_3.setTotalScore(0.3);
                        s8_3_3.setWrongInfoTemplet("当前艺术字垂直距幻灯片上侧边缘的距离未设置为9.5厘米");
                        s8_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s8_3_3.getResult());
                        totalScore += s8_3_3.getUserScore();
                        foreach (var wrong in s8_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "8.3.3" + "异常(" + e.Message + ")");
                    }

                    try
                    {
                        // CheckSectionSetting receives a section index, 1 here. The five 9.x
                        // points pass 1 to 5 in turn.
                        ScorePoint s9_1 = new ScorePoint("9.1", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 1 }));
                        s9_1.setDescription("PPT.pptx中，第1张幻灯片应设置为单独的一节，且节名为“封面”");
                        s9_1.setSolution("");
                        s9_1.setTotalScore(0.2);
                        s9_1.setWrongInfoTemplet("当前演示文稿的第1节未设置正确");
                        s9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s9_1.getResult());
                        totalScore += s9_1.getUserScore();
                        foreach (var wrong in s9_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "9.1" + "异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Section index 2. Each 9.x point checks one section, so one wrongly named
                        // or misplaced section costs only that point.
                        ScorePoint s9_2 = new ScorePoint("9.2", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 2 }));
                        s9_2.setDescription("PPT.pptx中，第2～5张幻灯片应设置为单独的一节，且节名为“云服务概述”");
                        s9_2.setSolution("");
                        s9_2.setTotalScore(0.2);
                        s9_2.setWrongInfoTemplet("当前演示文稿的第2节未设置正确");
                        s9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s9_2.getResult());
                        totalScore += s9_2.getUserScore();
                        foreach (var wrong in s9_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "9.2" + "异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint s9_3 = new ScorePoint("9.3", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 3 }));
                        s9_3.setDescription("PPT.pptx中，第6～8张幻灯片应设置为单独的一节，且节名为“云服务行业及市场分析”");
                        s9_3.setSolution("");
                        s9_3.setTotalScore(0.2);
                        s9_3.setWrongInfoTemplet("当前演示文稿的第3节未设置正确");
                        s9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s9_3.getResult());
                        totalScore += s9_3.getUserScore();
                        foreach (var wrong in s9_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "9.3" + "异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint s9_4 = new ScorePoint("9.4", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 4 }));
                        s9_4.setDescription("PPT.pptx中，第9～12张幻灯片应设置为单独的一节，且节名为“云服务发展趋势分析”");
                        s9_4.setSolution("");
                        s9_4.setTotalScore(0.2);
                        s9_4.setWrongInfoTemplet("当前演示文稿第4节未设置正确");
                        s9_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s9_4.getResult());
                        totalScore += s9_4.getUserScore();
                        foreach (var wrong in s9_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "9.4" + "异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint s9_5 = new ScorePoint("9.5", CheckPrs.CheckSectionSetting(ref user_doc, ref answer_doc, new List<int>() { 5 }));
                        s9_5.setDescription("PPT.pptx中，第13张幻灯片应设置为单独的一节，且节名为“结束页”");
                        s9_5.setSolution("");
                        s9_5.setTotalScore(0.2);
                        s9_5.setWrongInfoTemplet("当前演示文稿第5节未设置正确");
                        s9_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s9_5.getResult());
                        totalScore += s9_5.getUserScore();
                        foreach (var wrong in s9_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "9.5" + "异常(" + e.Message + ")");
                    }
                    // The object returned by GetTransition(doc, 2, 5) becomes the delegate's
                    // property set. The switchValues string from GetTransition(doc, 2, 12) is then
                    // split by position: characters 0–3 are taken as this section and 4–10 as the
                    // other two.
                    getProperties = delegate (ref PresentationDocument doc)
                    {
                        JObject prsProperties = GetPrs.GetTransition(ref doc, 2, 5);
                        JObject resultProperties = GetPrs.GetTransition(ref doc, 2, 12);
                        // Substring(0, 4) and Substring(4, 7) need at least 11 characters. A
                        // shorter switchValues makes Substring throw ArgumentOutOfRangeException,
                        // which the 10.1 handler records.
                        char[] split1 = resultProperties["switchValues"].ToString().Substring(0, 4).ToCharArray();
                        string split2 = resultProperties["switchValues"].ToString().Substring(4, 7);
                        // Status turns false as soon as any character of this section's part also
                        // appears in the other part, and the loop stops there. Example:
                        // AAAABBBCCCC gives AAAA against BBBCCCC, with no shared character, so
                        // status is true. AAAABBACCCC shares A, so status is false.
                        foreach (var item in split1)
                        {
                            if (split2.Contains(item))
                            {
                                prsProperties.Add("status", false);
                                break;
                            }
                        }
                        // Status is written as true only when the loop found no overlap. The null
                        // test is what tells the two outcomes apart.
                        if (prsProperties["status"] == null)
                            prsProperties.Add("status", true);

                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s10_1 = new ScorePoint("10.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s10_1.setDescription("PPT.pptx中，第2节应设置一种切换效果，且不同于第3和第4节");
                        s10_1.setSolution("");
                        s10_1.setTotalScore(0.2);
                        s10_1.setWrongInfoTemplet("当前第2节幻灯片未设置一种切换效果，且不同于第3和第4节");
                        s10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s10_1.getResult());
                        totalScore += s10_1.getUserScore();
                        foreach (var wrong in s10_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "10.1" + "异常(" + e.Message + ")");
                    }
                    // Middle section: positions 4–6 of switchValues are compared with positions
                    // 0–3 and 7–10. A shared character in either of the other two parts sets
                    // status to false.
                    getProperties = delegate (ref PresentationDocument doc)
                    {
                        JObject prsProperties = GetPrs.GetTransition(ref doc, 6, 8);
                        JObject resultProperties = GetPrs.GetTransition(ref doc, 2, 12);
                        // Substring(7, 4) again requires at least 11 characters; a shorter string
                        // makes the 10.2 point report an exception.
                        char[] split1 = resultProperties["switchValues"].ToString().Substring(4, 3).ToCharArray();
                        string split2 = resultProperties["switchValues"].ToString().Substring(0, 4);
                        string split3 = resultProperties["switchValues"].ToString().Substring(7, 4);
                        foreach (var item in split1)
                        {
                            if (split2.Contains(item) || split3.Contains(item))
                            {
                                prsProperties.Add("status", false);
                                break;
                            }
                        }
                        if (prsProperties["status"] == null)
                            prsProperties.Add("status", true);

                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s10_2 = new ScorePoint("10.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s10_2.setDescription("PPT.pptx中，第3节应设置一种切换效果，且不同于第2和第4节");
                        s10_2.setSolution("");
                        s10_2.setTotalScore(0.2);
                        s10_2.setWrongInfoTemplet("当前第3节幻灯片未设置一种切换效果，且不同于第2和第4节");
                        s10_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s10_2.getResult());
                        totalScore += s10_2.getUserScore();
                        foreach (var wrong in s10_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "10.2" + "异常(" + e.Message + ")");
                    }
                    // Last section: positions 7–10 are compared with positions 0–6 combined.
                    getProperties = delegate (ref PresentationDocument doc)
                    {
                        JObject prsProperties = GetPrs.GetTransition(ref doc, 9, 12);
                        JObject resultProperties = GetPrs.GetTransition(ref doc, 2, 12);
                        // This is the mirror image of the 10.1 split, so the three 10.x points
                        // together test every pair of sections in both directions.
                        char[] split1 = resultProperties["switchValues"].ToString().Substring(7, 4).ToCharArray();
                        string split2 = resultProperties["switchValues"].ToString().Substring(0, 7);
                        foreach (var item in split1)
                        {
                            if (split2.Contains(item))
                            {
                                prsProperties.Add("status", false);
                                break;
                            }
                        }
                        if (prsProperties["status"] == null)
                            prsProperties.Add("status", true);
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s10_3 = new ScorePoint("10.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s10_3.setDescription("PPT.pptx中，第4节应设置一种切换效果，且不同于第2和第3节");
                        s10_3.setSolution("");
                        s10_3.setTotalScore(0.2);
                        s10_3.setWrongInfoTemplet("当前第2节幻灯片未设置一种切换效果，且不同于第2和第3节");
                        s10_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s10_3.getResult());
                        totalScore += s10_3.getUserScore();
                        foreach (var wrong in s10_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "10.3" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Animation check on slide 4's SmartArt, targeted through 内容, comparing
                        // the effect filter and transition of animation entry 1.
                        ScorePoint s11_1 = new ScorePoint("11.1", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 4, "", new List<string>() { "内容"}, 1, 1, new List<int>() { 1 }, new List<string>() { "1_animEffect_filter", "1_animEffect_transition" }));
                        s11_1.setDescription("PPT.pptx中，第4张幻灯片中的SmartArt图形应应用“淡出”的进入动画效果");
                        s11_1.setSolution("");
                        s11_1.setTotalScore(0.4);
                        s11_1.setWrongInfoTemplet("当前SmartArt未设置“淡出”进入动画效果");
                        s11_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s11_1.getResult());
                        totalScore += s11_1.getUserScore();
                        foreach (var wrong in s11_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "11.1" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Same target and entry, comparing the bldDgm build value that sets how
                        // the diagram's parts are sequenced.
                        ScorePoint s11_2 = new ScorePoint("11.2", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 4, "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, new List<string>() { "1_bldGraphic_bldSub_bldDgm_bld" }));
                        s11_2.setDescription("PPT.pptx中，第4张幻灯片中SmartArt图形应用的动画效果的“序列”应设置为“逐个”");
                        s11_2.setSolution("");
                        s11_2.setTotalScore(0.4);
                        s11_2.setWrongInfoTemplet("当前SmartArt的动画效果未设置“逐个”出现");
                        s11_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s11_2.getResult());
                        totalScore += s11_2.getUserScore();
                        foreach (var wrong in s11_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "11.2" + "异常(" + e.Message + ")");
                    }

                    // Reads the first animation entry for the left chart on slide 7.
                    getProperties = delegate (ref PresentationDocument doc)
                    {
                        JObject prsProperties = new JObject();
                        JObject userProps = GetPrs.GetChartAnimationsR(ref doc, 7, 0, 0, 6096000, 6858000, 1, 1, new List<int>() { 1 });
                        // Any filter containing wipe is reduced to just wipe, so values such as
                        // wipe(down) or wipe(left) count whatever their direction. Other filters,
                        // or no filter, emit nothing.
                        if (userProps["1_animEffect_filter"] != null && userProps["1_animEffect_filter"].ToString().Contains("wipe"))
                            prsProperties.Add("1_animEffect_filter", "wipe");
                        return prsProperties;
                    };
                    try
                    {
                        ScorePoint s11_3 = new ScorePoint("11.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties));
                        s11_3.setDescription("PPT.pptx中，第7张幻灯片中左侧图表应应用“擦除”的进入动画效果");
                        s11_3.setSolution("");
                        s11_3.setTotalScore(0.4);
                        s11_3.setWrongInfoTemplet("当前左侧图表未设置“擦除”进入动画效果");
                        s11_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s11_3.getResult());
                        totalScore += s11_3.getUserScore();
                        foreach (var wrong in s11_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "11.3" + "异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Checks the bldChart build value of animation entry 2. The bounds
                        // −360000, −360000, 6096000 and 7218000 match those written as 6858000 +
                        // 360000 in 11.6 to 11.9.
                        ScorePoint s11_4 = new ScorePoint("11.4", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc, ref answer_doc, 7, -360000, -360000, 6096000, 7218000, 1, 1, new List<int>() { 2 }, new List<string>() { "2_bldGraphic_bldSub_bldChart_bld" }));
                        s11_4.setDescription("PPT.pptx中，第7张幻灯片中左侧图表应用的动画效果的“序列”应设置为“按系列”");
                        s11_4.setSolution("");
                        s11_4.setTotalScore(0.4);
                        s11_4.setWrongInfoTemplet("当前左侧图表的动画序列未设置为“按系列”");
                        s11_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s11_4.getResult());
                        totalScore += s11_4.getUserScore();
                        foreach (var wrong in s11_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "11.4" + "异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the par_cnt count and the chart bldStep targets of entries 1
                        // and 2 in one point. Under first-false marking, a wrong count is reported
                        // before the steps.
                        ScorePoint s11_5 = new ScorePoint("11.5", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc, ref answer_doc, 7, -360000, -360000, 6096000, 7218000, 1, 1, new List<int>() { 1, 2, 3 }, new List<string>() { "par_cnt", "1_set_cBhvr_tgtEl_spTgt_graphicEl_chart_bldStep", "2_set_cBhvr_tgtEl_spTgt_graphicEl_chart_bldStep" }));
                        s11_5.setDescription("PPT.pptx中，第7张幻灯片中左侧图表中应删除“背景”动画效果");
                        s11_5.setSolution("");
                        s11_5.setTotalScore(0.4);
                        s11_5.setWrongInfoTemplet("当前左侧图表未删除“背景”动画效果");
                        s11_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s11_5.getResult());
                        totalScore += s11_5.getUserScore();
                        foreach (var wrong in s11_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "11.5" + "异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Checks the direction of entry 1 through its filter and transition.
                        ScorePoint s11_6 = new ScorePoint("11.6", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc, ref answer_doc, 7, -360000, -360000, 6096000, 6858000+360000, 1, 1, new List<int>() { 1 }, new List<string>() { "1_animEffect_transition", "1_animEffect_filter" }));
                        s11_6.setDescription("PPT.pptx中，第7张幻灯片中左侧图表中“市场规模（亿元）”的动画效果的方向应设置为“自底部”");
                        s11_6.setSolution("");
                        s11_6.setTotalScore(0.3);
                        s11_6.setWrongInfoTemplet("当前左侧图表数据系列“市场规模（亿元）”的动画方向未设置为“自底部”");
                        s11_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s11_6.getResult());
                        totalScore += s11_6.getUserScore();
                        foreach (var wrong in s11_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "11.6" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks the start type of entry 2 through its cTn nodeType.
                        ScorePoint s11_7 = new ScorePoint("11.7", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc, ref answer_doc, 7, -360000, -360000, 6096000, 6858000 + 360000, 1, 1, new List<int>() { 2 }, new List<string>() { "2_cTn_nodeType" }));
                        s11_7.setDescription("PPT.pptx中，第7张幻灯片中左侧图表中“同比增长率”的动画效果的开始方式应设置为“上一动画之后”");
                        s11_7.setSolution("");
                        s11_7.setTotalScore(0.3);
                        s11_7.setWrongInfoTemplet("当前左侧图表中数据系列“同比增长率”的动画开始未设置为“上一动画之后”");
                        s11_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s11_7.getResult());
                        totalScore += s11_7.getUserScore();
                        foreach (var wrong in s11_7.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "11.7" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks the delay of entry 2 from its start condition.
                        ScorePoint s11_8 = new ScorePoint("11.8", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc, ref answer_doc, 7, -360000, -360000, 6096000, 6858000 + 360000, 1, 1, new List<int>() { 2 }, new List<string>() { "2_stCondLst_cond_delay" }));
                        s11_8.setDescription("PPT.pptx中，第7张幻灯片中左侧图表中“同比增长率”的动画效果的延迟时间应设置为“02:00”");
                        s11_8.setSolution("");
                        s11_8.setTotalScore(0.3);
                        s11_8.setWrongInfoTemplet("当前左侧图表中数据系列“同比增长率”的动画效果的延迟时间未设置为“2秒”");
                        s11_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s11_8.getResult());
                        totalScore += s11_8.getUserScore();
                        foreach (var wrong in s11_8.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "11.8" + "异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks the direction of entry 2, the same keys as 11.6 but for the
                        // second entry.
                        ScorePoint s11_9 = new ScorePoint("11.9", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc, ref answer_doc, 7, -360000, -360000, 6096000, 6858000 + 360000, 1, 1, new List<int>() { 2 }, new List<string>() { "2_animEffect_filter", "2_animEffect_transition" }));
                        s11_9.setDescription("PPT.pptx中，第7张幻灯片中左侧图表中“同比增长率”的动画效果的方向应设置为“自左侧”");
                        s11_9.setSolution("");
                        s11_9.setTotalScore(0.3);
                        s11_9.setWrongInfoTemplet("当前左侧图表中数据系列“同比增长率”的动画方向未设置为“自左侧”");
                        s11_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s11_9.getResult());
                        totalScore += s11_9.getUserScore();
                        foreach (var wrong in s11_9.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "11.9" + "异常(" + e.Message + ")");
                    }

                    try
                    {
                        // The right chart, reached with 3600000 and 12552000, checked for the
                        // preset class, filter and transition of its first entry, all of which
                        // must match.
                        ScorePoint s11_10 = new ScorePoint("11.10", CheckPrs.CheckChartAnimationsInSlideR(ref user_doc, ref answer_doc, 7, 3600000, -360000 , 12552000, 6858000+360000, 1, 1, new List<int>() { 1 }, new List<string>() { "1_cTn_presetClass", "1_animEffect_filter", "1_animEffect_transition" }));
                        s11_10.setDescription("PPT.pptx中，第7张幻灯片中右侧图表应设置“轮子”进入动画效果");
                        s11_10.setSolution("");
                        s11_10.setTotalScore(0.4);
                        s11_10.setWrongInfoTemplet("当前右侧图表未设置“轮子”进入动画效果");
                        s11_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s11_10.getResult());
                        totalScore += s11_10.getUserScore();
                        foreach (var wrong in s11_10.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "11.10" + "异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Comment removal is judged by CheckComments, which receives 3 and 3 as
                        // its numeric arguments along with both documents.
                        ScorePoint s12_1 = new ScorePoint("12.1", CheckPrs.CheckComments(ref user_doc, ref answer_doc, 3, 3));
                        s12_1.setDescription("PPT.pptx中，应删除文档中的批注");
                        s12_1.setSolution("");
                        s12_1.setTotalScore(0.4);
                        s12_1.setWrongInfoTemplet("当前演示文稿的批注未全部删除");
                        s12_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(s12_1.getResult());
                        totalScore += s12_1.getUserScore();
                        foreach (var wrong in s12_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点" + "12.1" + "异常(" + e.Message + ")");
                    }
                    // The answer document is closed inside the branch that opened it, and before
                    // the user document.
                    answer_doc.Close();
                }
                // The user document is closed even when the answer file failed to open, because
                // this call sits outside the inner branch.
                user_doc.Close();
            }
            // data, OpenDocErrors and WrongInfo are added only when non-empty, so a clean run has
            // no WrongInfo key.
            if (result.HasValues)
                results.Add("data", result);
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // Score and Count are always present. A file that fails to open yields Score 0 and
            // Count 0.
            results.Add("Score", totalScore);
            // Count is the number of points whose getResult reached result. It is 69 when no point
            // throws before that step.
            results.Add("Count", result.Count);
            return results;
        }
    }
}
