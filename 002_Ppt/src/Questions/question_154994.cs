/*
 * Grades a candidate presentation against a reference answer presentation and returns a JSON
 * summary of the result. Check opens the candidate file and, only if that works, the answer file.
 * It then runs 54 score points in a fixed order. Each one either calls a CheckPrs helper directly
 * or hands a property-gathering delegate, together with both documents, to
 * CheckPrs.CheckOpenXmlElementProperties. Every score point appends its result to data, adds its
 * user score to totalScore and copies its messages into wrongInfo. Many delegates test slide 2's
 * title for “第一代计算机”; when it is absent they read one slide further on but keep the original
 * numbers as keys.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Validation;

namespace Ppt.Questions
{
    /// <summary>
    /// One instance serves one grading run. The fields below are filled by Check and never cleared.
    /// Check ends by calling results.Add with fixed keys, and JObject.Add rejects a key that
    /// already exists. So Check must run only once per instance: a second call would fail at that
    /// step and would also keep the first run's entries.
    /// </summary>
    class question_154994
    {
        /// <summary>
        /// The JSON object that Check returns. Its keys are added only at the very end, after both
        /// documents have been closed and every score point has run.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one result object per score point that reached data.Add, in the order the points
        /// run. Its Count becomes the "Count" value of the result. That count is 54 when every
        /// score point finishes without throwing, and 0 when grading never starts.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Collects every error string that Common.OpenDoc yields for either file. The candidate's
        /// errors come first. Answer-file errors can only appear when the candidate file opened,
        /// because the answer is never opened otherwise.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// A flat list with two kinds of entry. It holds the messages from every score point, and
        /// one “异常” line for each score point whose try block threw. A score point that throws adds
        /// only that line. It is copied into results only when non-empty.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// The running sum of getUserScore over the score points that completed. The setTotalScore
        /// values of all 54 score points add up to 20. Weights are mostly 0.3 or 0.4, with a few at
        /// 0.5 and 0.6.
        /// </summary>
        private double totalScore = 0.0;
        /// <summary>
        /// Passed as the second argument of Common.OpenDoc together with the candidate path. The
        /// constant below passes the same text for the answer file.
        /// </summary>
        private const string user_file = "PPT.pptx";
        /// <summary>
        /// Holds the same text as user_file and is used in the same position, in the Common.OpenDoc
        /// call for the answer path.
        /// </summary>
        private const string answer_file = "PPT.pptx";
        /// <summary>
        /// Set through the ref argument of Common.OpenDoc. Check only goes further when it is
        /// non-null after that call, and it is closed last, after the answer document.
        /// </summary>
        private PresentationDocument user_doc;//考生文档对象
        /// <summary>
        /// Opened only after user_doc is available. It is closed before user_doc, at the end of the
        /// block that runs the score points.
        /// </summary>
        private PresentationDocument answer_doc;//标准答案文档对象

        /// <summary>
        /// Reports a fixed status string. It does no checks of its own and reads no fields or
        /// files.
        /// </summary>
        public String Availability()
        {
            return "available";
        }
        /// <summary>
        /// Grades one submission. Only user_file_path and answer_file_path are opened;
        /// source_file_path is not read anywhere in this method. The returned object always has
        /// Score, Count and Style. It has data, OpenDocErrors and WrongInfo only when those hold
        /// entries. If the candidate file fails to open, no score point runs, so Score is 0.0 and
        /// Count is 0.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Common.OpenDoc returns error strings and sets user_doc through ref. Every string is
            // kept, so the caller can see why a file failed to open even though grading then
            // stops.
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(error);
            }
            // The answer is opened only when the candidate document exists. Without a candidate
            // document there is nothing to grade, and the answer's own open errors are never
            // collected.
            if (user_doc != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                // All score points below need both documents. If the answer fails to open, the
                // whole grading sequence is skipped: data stays empty and only the open errors are
                // reported.
                if (answer_doc != null)
                {
                    //评分点--在考生目录下生成初始的6张幻灯片
                    GetPrs.GetPropertiesDelegate info4133 = delegate (ref PresentationDocument doc)
                        {
                            // The delegate builds the object fresh on each call, so the runs for
                            // the candidate and the answer never share keys. Key "1" holds the
                            // title value of slide 1. JObject.Add rejects duplicates, so each
                            // slide may contribute at most one item.
                            JObject properties = new JObject();
                            foreach (var item in GetPrs.GetShapeProperties(ref doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { "1_sp" }))
                            {
                                properties.Add("1", item.Value);
                            }
                            // Slide 2's title picks the numbering. When it contains “第一代计算机”, the
                            // content slides start at position 2. Otherwise every later read moves
                            // one slide on, so a document with an extra slide after slide 1 yields
                            // the same keys as one without it.
                            var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { "2_sp" });
                            // A missing "2_sp" entry, meaning no matching title was found on slide
                            // 2, takes the same shifted branch as a title that lacks the text.
                            if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                            {
                                // Unshifted case: the titles of slides 2 to 6 are requested as
                                // "2_sp" to "6_sp". Each is stored under the plain slide number,
                                // giving keys "2" to "6".
                                for (int i = 2; i <= 6; i++)
                                {
                                    string attribute = i + "_sp";
                                    // The requested attribute name carries the slide number,
                                    // matching how the returned keys are read elsewhere, for
                                    // example properties1["2_sp"]. Only the value is kept, under
                                    // the shorter numeric key.
                                    foreach (var item in GetPrs.GetShapeProperties(ref doc, new List<int> { i }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { attribute }))
                                    {
                                        properties.Add(i + "", item.Value);
                                    }
                                }
                            }
                            else
                            {
                                // Shifted case: slides 3 to 7 are read and stored one number
                                // lower. For example, slide 7's title lands under key "6", so both
                                // cases give keys "1" to "6".
                                for (int i = 3; i <= 7; i++)
                                {
                                    string attribute = i + "_sp";
                                    foreach (var item in GetPrs.GetShapeProperties(ref doc, new List<int> { i }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { attribute }))
                                    {
                                        properties.Add((i - 1) + "", item.Value);
                                    }
                                }
                            }
                            // A slide with no matching title simply has no key. The object only
                            // carries what was found, and deciding whether candidate and answer
                            // agree is left to CheckPrs.CheckOpenXmlElementProperties.
                            return properties;
                        };

                    try
                    {
                        // The delegate takes its document through its own ref parameter and does
                        // not use the fields. So the same code reads whichever document
                        // CheckOpenXmlElementProperties passes in, and the candidate and answer
                        // are gathered in the same way.
                        ScorePoint iSp133 = new ScorePoint("1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info4133));
                        iSp133.setDescription("“PPT.pptx”中，应根据考生文件夹下的Word文档“PPT素材.docx”中提供的内容在中生成初始的6张幻灯片");
                        iSp133.setSolution("");
                        iSp133.setTotalScore(0.4);
                        iSp133.setWrongInfoTemplet("当前未生成初始6张幻灯片");
                        iSp133.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Every block records in the same order: result into data, score into
                        // totalScore, then the messages. An exception at any step jumps to that
                        // block's catch and skips the rest of that block only; score points
                        // already recorded stay in place.
                        data.Add(iSp133.getResult());
                        totalScore += iSp133.getUserScore();
                        foreach (var item in iSp133.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception e)
                    {
                        // A failure costs only this score point. The point's label and the
                        // exception text are stored as one wrongInfo line, and execution goes on
                        // with the next score point.
                        wrongInfo.Add("评分点4.1.3异常!(" + e.Message + ")");
                    }

                    //评分点--应为文档应用自定义设计主题“线条.thmx”
                    try
                    {
                        // Slides 1 to 6 are named by fixed numbers here. Unlike the delegates that
                        // test slide 2's title, there is no shift for an inserted slide, so with
                        // an extra slide the last content slide is not among these six.
                        ScorePoint iSp2_1 = new ScorePoint("2.1", CheckPrs.CheckThemeOfSlide(ref user_doc, ref answer_doc, new List<int> { 1, 2, 3, 4, 5, 6 }, "", CheckPrs.CheckMode.Equal));
                        iSp2_1.setDescription("“PPT.pptx”中，应为文档应用自定义设计主题“线条.thmx”");
                        iSp2_1.setSolution("");
                        iSp2_1.setTotalScore(0.3);
                        iSp2_1.setWrongInfoTemplet("当前演示文稿的主题未设置为“线条.thmx”");
                        iSp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp2_1.getResult());
                        totalScore += iSp2_1.getUserScore();
                        foreach (var item in iSp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    //评分点--所有的中文字体应为微软雅黑，西文字体保持不变
                    GetPrs.GetPropertiesDelegate info4211 = delegate (ref PresentationDocument doc)
                        {
                            // The title-placeholder fonts of slides 1 to 6 form the base object,
                            // with keys as GetPrs.GetFont produces them. The slide numbers are
                            // fixed, with no check of slide 2's title.
                            JObject properties = GetPrs.GetFont(ref doc, new List<int> { 1, 2, 3, 4, 5, 6 }, "", "title", new List<string> { "标题" , "Title"}, 1);
                            // Body fonts of the same slides are looked up with the "内容" and "文本"
                            // name hints and merged into the same object.
                            foreach (var item in GetPrs.GetFont(ref doc, new List<int> { 1, 2, 3, 4, 5, 6 }, "", "body", new List<string> { "内容" , "文本"}, 1))
                            {
                                // The "_body" suffix keeps body keys apart from the title keys
                                // already present. JObject.Add would throw on a repeated key, and
                                // the catch would then record the whole point as an error.
                                properties.Add(item.Key + "_body", item.Value);
                            }
                            return properties;
                        };

                    try
                    {
                        ScorePoint iSp2_2 = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info4211));
                        iSp2_2.setDescription("“PPT.pptx”中，所有的中文字体应为微软雅黑，西文字体保持不变");
                        iSp2_2.setSolution("");
                        iSp2_2.setTotalScore(0.3);
                        iSp2_2.setWrongInfoTemplet("当前演示文稿的中文字体未设置为“微软雅黑”，或者西文字体未保持不变");
                        iSp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp2_2.getResult());
                        totalScore += iSp2_2.getUserScore();
                        foreach (var item in iSp2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    //评分点--第1张幻灯片应应用“标题幻灯片”版式
                    try
                    {
                        // Only slide 1's layout is compared, with no slide-number shift. Slide 1
                        // stays in place even when a slide is inserted after it, so no shift is
                        // needed for this point.
                        ScorePoint iSp3_1 = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 1 }, false, CheckPrs.CheckMode.Equal));
                        iSp3_1.setDescription("“PPT.pptx”中，第1张幻灯片应应用“标题幻灯片”版式");
                        iSp3_1.setSolution("");
                        iSp3_1.setTotalScore(0.3);
                        iSp3_1.setWrongInfoTemplet("当前版式为“{userValue}”");
                        iSp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp3_1.getResult());
                        totalScore += iSp3_1.getUserScore();
                        foreach (var item in iSp3_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    //评分点--第1张幻灯片的标题“计算机发展简史”应设置“循环”的动作路径
                    try
                    {
                        // This uses the R variant of the animation check with a null name list.
                        // The three points after it use CheckShapeAnimationsInSlide with the name
                        // list {“标题”}. All four look at slide 1's “计算机发展简史” title and differ in
                        // the single attribute key compared; here it is the motion-path key.
                        ScorePoint iSp3_2 = new ScorePoint("3.2", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 1, "计算机发展简史", "ctrTitle", null, 1, 1, new List<int> { 1 }, new List<string> { "1_animMotion_path" }, CheckPrs.CheckMode.Equal));
                        iSp3_2.setDescription("“PPT.pptx”中，第1张幻灯片的标题“计算机发展简史”应设置“循环”的动作路径");
                        iSp3_2.setSolution("");
                        iSp3_2.setTotalScore(0.3);
                        iSp3_2.setWrongInfoTemplet("当前幻灯片中的标题“计算机发展简史”未设置“循环”的动作路径");
                        iSp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp3_2.getResult());
                        totalScore += iSp3_2.getUserScore();
                        foreach (var item in iSp3_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    //评分点--第1张幻灯片的标题“计算机发展简史”的“动画文本”应设置“按字母”
                    try
                    {
                        // Same shape lookup on slide 1 as the next two points. Only
                        // "1_iterate_type" is compared, which this point's description ties to the
                        // text being animated by letter.
                        ScorePoint iSp3_3 = new ScorePoint("3.3", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "计算机发展简史", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int> { 1 }, new List<string> { "1_iterate_type" }, CheckPrs.CheckMode.Equal));
                        iSp3_3.setDescription("“PPT.pptx”中，第1张幻灯片的标题“计算机发展简史”的“动画文本”应设置“按字母”");
                        iSp3_3.setSolution("");
                        iSp3_3.setTotalScore(0.4);
                        iSp3_3.setWrongInfoTemplet("当前文本“计算机发展简史”的“动画文本”未设置“按字母”发送");
                        iSp3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp3_3.getResult());
                        totalScore += iSp3_3.getUserScore();
                        foreach (var item in iSp3_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    //评分点--第1张幻灯片的标题“计算机发展简史”动画效果应设置为重复两次
                    try
                    {
                        // Same lookup as the point before. Only "1_cTn_repeatCount" is compared
                        // with the answer's value, so any other repeat setting fails this point.
                        ScorePoint iSp3_4 = new ScorePoint("3.4", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "计算机发展简史", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_repeatCount" }, CheckPrs.CheckMode.Equal));
                        iSp3_4.setDescription("““PPT.pptx”中，第1张幻灯片的标题“计算机发展简史”动画效果应设置为重复两次");
                        iSp3_4.setSolution("");
                        iSp3_4.setTotalScore(0.4);
                        iSp3_4.setWrongInfoTemplet("当前文本“计算机发展简史”的动画效果未设置为重复两次");
                        iSp3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp3_4.getResult());
                        totalScore += iSp3_4.getUserScore();
                        foreach (var item in iSp3_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    //评分点--第1张幻灯片的标题“计算机发展简史”动画开始方式应设置为“单击时”
                    try
                    {
                        // Same lookup again, this time comparing only "1_cTn_nodeType". The
                        // description ties this to the animation starting on click.
                        ScorePoint iSp3_5 = new ScorePoint("3.5", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 1, "计算机发展简史", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int> { 1 }, new List<string> { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        iSp3_5.setDescription("“PPT.pptx”中，第1张幻灯片的标题“计算机发展简史”动画开始方式应设置为“单击时”");
                        iSp3_5.setSolution("");
                        iSp3_5.setTotalScore(0.3);
                        iSp3_5.setWrongInfoTemplet("当前标题的动画开始未设置为“单击时”");
                        iSp3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp3_5.getResult());
                        totalScore += iSp3_5.getUserScore();
                        foreach (var item in iSp3_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                    }
                    //评分点--第1张幻灯片的副标题“计算机发展的四个阶段”动画开始方式应设置为上一动画之后
                    GetPrs.GetPropertiesDelegate info3436 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            // Only these three attribute names are copied into the result. The two
                            // score points that share this delegate each compare a subset of them,
                            // so the delegate reads all three every time.
                            List<string> attributes = new List<string>() { "cTn_presetID", "cTn_presetClass", "cTn_nodeType" };
                            // The subtitle's animations on slide 1 are read first through
                            // GetShapeAnimationsInFormat. Its "par_cnt" entry, when present,
                            // decides which animation index, if any, is fetched afterwards.
                            JObject properties1 = GetPrs.GetShapeAnimationsInFormat(ref doc, 1, "计算机发展的四个阶段", "subTitle", new List<string> { "副标题", "文本" }, 1, 1, new List<int> { 2 }, true);
                            // Stays 0 when the key is missing. int.TryParse also sets 0 when the
                            // text is not an integer, so both cases lead to a request for index 2
                            // below.
                            int par_cnt = 0;
                            if (properties1["par_cnt"] != null)
                            {
                                int.TryParse(properties1["par_cnt"].ToString(), out par_cnt);
                            }
                            // The index requested is 2 minus par_cnt. A par_cnt of 0 asks for
                            // index 2 and a par_cnt of 1 asks for index 1. A par_cnt of 2 or more
                            // skips this call and keeps the first result.
                            if ((2 - par_cnt) > 0)
                            {
                                // When this branch runs, it replaces properties1 entirely, so the
                                // values picked below come only from GetShapeAnimations and none
                                // from the first lookup.
                                properties1 = (GetPrs.GetShapeAnimations(ref doc, 1, "计算机发展的四个阶段", "subTitle", new List<string> { "副标题", "文本" }, 1, 1, new List<int> { (2 - par_cnt) }, true));
                            }
                            // For each wanted name, the first key in iteration order that contains
                            // the name as a substring wins, and the search stops. Any prefix in
                            // front of the name in the returned keys is ignored.
                            foreach (var attribute in attributes)
                            {
                                foreach (var item in properties1)
                                {
                                    if (item.Key.Contains(attribute))
                                    {
                                        // The value is stored under the bare attribute name, so
                                        // candidate and answer keys line up whatever prefix the
                                        // helper attached. A name no key contains is simply
                                        // absent.
                                        properties[attribute] = item.Value;
                                        break;
                                    }
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        // info3436 is shared with the next point and runs again there. This point
                        // compares only "cTn_presetClass" and "cTn_nodeType", so the preset ID
                        // cannot affect it.
                        ScorePoint iSp3_6 = new ScorePoint("3.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info3436, new List<string> { "cTn_presetClass", "cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        iSp3_6.setDescription("“PPT.pptx”中，第1张幻灯片的副标题“计算机发展的四个阶段”动画开始方式应设置为上一动画之后");
                        iSp3_6.setSolution("");
                        iSp3_6.setTotalScore(0.3);
                        iSp3_6.setWrongInfoTemplet("当前第1张幻灯片副标题的进入动画的开始未设置为“上一动画之后”");
                        iSp3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp3_6.getResult());
                        totalScore += iSp3_6.getUserScore();
                        foreach (var item in iSp3_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");
                    }
                    //评分点--第1张幻灯片的副标题“计算机发展的四个阶段”应设置飞入的动画效果
                    try
                    {
                        // Reuses info3436 and compares only "cTn_presetID". The class and node
                        // type gathered alongside it are ignored here.
                        ScorePoint iSp3_7 = new ScorePoint("3.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info3436, new List<string> { "cTn_presetID" }, CheckPrs.CheckMode.Equal));
                        iSp3_7.setDescription("“PPT.pptx”中，第1张幻灯片的副标题“计算机发展的四个阶段”应设置飞入的动画效果");
                        iSp3_7.setSolution("");
                        iSp3_7.setTotalScore(0.3);
                        iSp3_7.setWrongInfoTemplet("当前副标题未设置“飞入”动画效果");
                        iSp3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp3_7.getResult());
                        totalScore += iSp3_7.getUserScore();
                        foreach (var item in iSp3_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.7异常!(" + e.Message + ")");
                    }
                    //评分点--第2张幻灯片应应用“两栏内容”版式
                    GetPrs.GetPropertiesDelegate info4141 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            // There are three cases. With exactly six slides, slide 2 is read
                            // directly. With more than six, the slide 2 title test chooses between
                            // slide 2 and slide 3. With fewer than six, or no slide list, the
                            // object stays empty.
                            if (doc.PresentationPart.Presentation.SlideIdList != null && doc.PresentationPart.Presentation.SlideIdList.Count() == 6)
                            {
                                // Common.GetSlidePart takes a slide number. Each step down to
                                // SlideLayout is null-checked, so a slide without a layout part
                                // adds no key instead of throwing.
                                SlidePart slidePart = Common.GetSlidePart(ref doc, 2);
                                if (slidePart != null && slidePart.SlideLayoutPart != null && slidePart.SlideLayoutPart.SlideLayout != null)
                                {
                                    P.SlideLayout slideLayout = slidePart.SlideLayoutPart.SlideLayout;
                                    // The layout's name text is the compared value, stored under
                                    // key "2" whichever slide it came from. A candidate using a
                                    // layout with a different name fails even if it looks the
                                    // same.
                                    properties.Add("2", slideLayout.CommonSlideData.Name.ToString());
                                }
                            }
                            else if (doc.PresentationPart.Presentation.SlideIdList != null && doc.PresentationPart.Presentation.SlideIdList.Count() > 6)
                            {
                                // In the more-than-six case, the same slide 2 title test as
                                // info4133 decides the shift.
                                var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { "2_sp" });
                                if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                                {
                                    SlidePart slidePart = Common.GetSlidePart(ref doc, 2);
                                    if (slidePart != null && slidePart.SlideLayoutPart != null && slidePart.SlideLayoutPart.SlideLayout != null)
                                    {
                                        P.SlideLayout slideLayout = slidePart.SlideLayoutPart.SlideLayout;
                                        properties.Add("2", slideLayout.CommonSlideData.Name.ToString());
                                    }
                                }
                                else
                                {
                                    // Shifted case: slide 3's layout name is stored under "2",
                                    // keeping the key independent of the inserted slide.
                                    SlidePart slidePart = Common.GetSlidePart(ref doc, 3);
                                    if (slidePart != null && slidePart.SlideLayoutPart != null && slidePart.SlideLayoutPart.SlideLayout != null)
                                    {
                                        P.SlideLayout slideLayout = slidePart.SlideLayoutPart.SlideLayout;
                                        properties.Add("2", slideLayout.CommonSlideData.Name.ToString());
                                    }
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp4_1_1 = new ScorePoint("4.1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info4141));
                        iSp4_1_1.setDescription("“PPT.pptx”中，第2张幻灯片应应用“两栏内容”版式");
                        iSp4_1_1.setSolution("");
                        iSp4_1_1.setTotalScore(0.3);
                        iSp4_1_1.setWrongInfoTemplet("当前第2张幻灯片的版式未设置为“{refValue}”");
                        iSp4_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp4_1_1.getResult());
                        totalScore += iSp4_1_1.getUserScore();
                        foreach (var item in iSp4_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.1异常!(" + e.Message + ")");
                    }
                    //评分点--第2张幻灯片中应存在图片“第1代计算机.jpg”
                    GetPrs.GetPropertiesDelegate info4142 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            if (doc.PresentationPart.Presentation.SlideIdList != null && doc.PresentationPart.Presentation.SlideIdList.Count() == 6)
                            {
                                // With exactly six slides, only "image_hash" is requested for the
                                // picture on slide 2. The numeric arguments after the slide number
                                // are the same in every picture call of 4.1.2, 4.1.4 and 4.1.6.
                                properties = GetPrs.GetPicturePropertiesInSlide(ref doc, 2, 1800000, 0, 12192000, 6858000, new List<string> { "image_hash" });
                            }
                            else if (doc.PresentationPart.Presentation.SlideIdList != null && doc.PresentationPart.Presentation.SlideIdList.Count() > 6)
                            {
                                // With more than six slides, slide 2's title decides the shift as
                                // in the other picture delegates. Fewer than six slides leaves the
                                // object empty, as in info4141.
                                var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题"  , "Title"}, 1, new List<string> { "2_sp" });
                                if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                                {
                                    properties = GetPrs.GetPicturePropertiesInSlide(ref doc, 2, 1800000, 0, 12192000, 6858000, new List<string> { "image_hash" });
                                }
                                else
                                {
                                    // Shifted case: the picture found on slide 3 stands in for
                                    // slide 2's picture.
                                    properties = GetPrs.GetPicturePropertiesInSlide(ref doc, 3, 1800000, 0, 12192000, 6858000, new List<string> { "image_hash" });
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        // The delegate asks only for "image_hash", and only that key is compared.
                        // So the picture's image content must match the answer's, and position or
                        // size do not matter for this point.
                        ScorePoint iSp4_1_2 = new ScorePoint("4.1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info4142, new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                        iSp4_1_2.setDescription("“PPT.pptx”中，第2张幻灯片中应存在图片“第1代计算机.jpg”");
                        iSp4_1_2.setSolution("");
                        iSp4_1_2.setTotalScore(0.3);
                        iSp4_1_2.setWrongInfoTemplet("当前第2张幻灯片中未存在图片“第1代计算机.jpg”");
                        iSp4_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp4_1_2.getResult());
                        totalScore += iSp4_1_2.getUserScore();
                        foreach (var item in iSp4_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.2异常!(" + e.Message + ")");
                    }
                    //评分点--第3张幻灯片应应用“图片与标题”版式
                    GetPrs.GetPropertiesDelegate info4143 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            // Same three-way choice as info4141, one slide later. With six slides,
                            // slide 3 is read directly. With more, slide 3 or slide 4 is read
                            // depending on slide 2's title. Otherwise nothing is read, and the
                            // name is stored under "3".
                            if (doc.PresentationPart.Presentation.SlideIdList != null && doc.PresentationPart.Presentation.SlideIdList.Count() == 6)
                            {
                                SlidePart slidePart = Common.GetSlidePart(ref doc, 3);
                                if (slidePart != null && slidePart.SlideLayoutPart != null && slidePart.SlideLayoutPart.SlideLayout != null)
                                {
                                    P.SlideLayout slideLayout = slidePart.SlideLayoutPart.SlideLayout;
                                    properties.Add("3", slideLayout.CommonSlideData.Name.ToString());
                                }
                            }
                            else if (doc.PresentationPart.Presentation.SlideIdList != null && doc.PresentationPart.Presentation.SlideIdList.Count() > 6)
                            {
                                var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题"  , "Title"}, 1, new List<string> { "2_sp" });
                                if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                                {
                                    SlidePart slidePart = Common.GetSlidePart(ref doc, 3);
                                    if (slidePart != null && slidePart.SlideLayoutPart != null && slidePart.SlideLayoutPart.SlideLayout != null)
                                    {
                                        P.SlideLayout slideLayout = slidePart.SlideLayoutPart.SlideLayout;
                                        properties.Add("3", slideLayout.CommonSlideData.Name.ToString());
                                    }
                                }
                                else
                                {
                                    // Shifted case: slide 4's layout name is stored under "3".
                                    SlidePart slidePart = Common.GetSlidePart(ref doc, 4);
                                    if (slidePart != null && slidePart.SlideLayoutPart != null && slidePart.SlideLayoutPart.SlideLayout != null)
                                    {
                                        P.SlideLayout slideLayout = slidePart.SlideLayoutPart.SlideLayout;
                                        properties.Add("3", slideLayout.CommonSlideData.Name.ToString());
                                    }
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp4_1_3 = new ScorePoint("4.1.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info4143));
                        iSp4_1_3.setDescription("“PPT.pptx”中，第3张幻灯片应应用“图片与标题”版式");
                        iSp4_1_3.setSolution("");
                        iSp4_1_3.setTotalScore(0.3);
                        iSp4_1_3.setWrongInfoTemplet("当前第3张幻灯片的版式未设置为“{refValue}”");
                        iSp4_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp4_1_3.getResult());
                        totalScore += iSp4_1_3.getUserScore();
                        foreach (var item in iSp4_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.3异常!(" + e.Message + ")");
                    }
                    //评分点--第3张幻灯片中应存在图片“第2代计算机.jpg”
                    GetPrs.GetPropertiesDelegate info4144 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            // Mirrors info4142 for slide 3. It reads slide 3, or slide 4 when
                            // shifted, and returns an empty object when there are fewer than six
                            // slides or no slide list.
                            if (doc.PresentationPart.Presentation.SlideIdList != null && doc.PresentationPart.Presentation.SlideIdList.Count() == 6)
                            {
                                properties = GetPrs.GetPicturePropertiesInSlide(ref doc, 3, 1800000, 0, 12192000, 6858000, new List<string> { "image_hash" });
                            }
                            else if (doc.PresentationPart.Presentation.SlideIdList != null && doc.PresentationPart.Presentation.SlideIdList.Count() > 6)
                            {
                                var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题"  , "Title"}, 1, new List<string> { "2_sp" });
                                if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                                {
                                    properties = GetPrs.GetPicturePropertiesInSlide(ref doc, 3, 1800000, 0, 12192000, 6858000, new List<string> { "image_hash" });
                                }
                                else
                                {
                                    // Shifted case: slide 4's picture hash stands for slide 3. The
                                    // whole object returned by the helper is taken over, not
                                    // merged into.
                                    properties = GetPrs.GetPicturePropertiesInSlide(ref doc, 4, 1800000, 0, 12192000, 6858000, new List<string> { "image_hash" });
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp4_1_4 = new ScorePoint("4.1.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info4144, new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                        iSp4_1_4.setDescription("“PPT.pptx”中，第3张幻灯片中应存在图片“第2代计算机.jpg”");
                        iSp4_1_4.setSolution("");
                        iSp4_1_4.setTotalScore(0.3);
                        iSp4_1_4.setWrongInfoTemplet("当前第3张幻灯片中未存在图片“第2代计算机.jpg”");
                        iSp4_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp4_1_4.getResult());
                        totalScore += iSp4_1_4.getUserScore();
                        foreach (var item in iSp4_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.4异常!(" + e.Message + ")");
                    }
                    //评分点--第4张幻灯片应应用“两栏内容”版式
                    GetPrs.GetPropertiesDelegate info4145 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            // Mirrors info4141 for slide 4. It reads slide 4 directly with six
                            // slides, slide 4 or slide 5 with more, and nothing otherwise. The
                            // result goes under "4".
                            if (doc.PresentationPart.Presentation.SlideIdList != null && doc.PresentationPart.Presentation.SlideIdList.Count() == 6)
                            {
                                SlidePart slidePart = Common.GetSlidePart(ref doc, 4);
                                if (slidePart != null && slidePart.SlideLayoutPart != null && slidePart.SlideLayoutPart.SlideLayout != null)
                                {
                                    P.SlideLayout slideLayout = slidePart.SlideLayoutPart.SlideLayout;
                                    properties.Add("4", slideLayout.CommonSlideData.Name.ToString());
                                }
                            }
                            else if (doc.PresentationPart.Presentation.SlideIdList != null && doc.PresentationPart.Presentation.SlideIdList.Count() > 6)
                            {
                                var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题"  , "Title"}, 1, new List<string> { "2_sp" });
                                if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                                {
                                    SlidePart slidePart = Common.GetSlidePart(ref doc, 4);
                                    if (slidePart != null && slidePart.SlideLayoutPart != null && slidePart.SlideLayoutPart.SlideLayout != null)
                                    {
                                        P.SlideLayout slideLayout = slidePart.SlideLayoutPart.SlideLayout;
                                        properties.Add("4", slideLayout.CommonSlideData.Name.ToString());
                                    }
                                }
                                else
                                {
                                    // Shifted case: slide 5's layout name is stored under "4".
                                    SlidePart slidePart = Common.GetSlidePart(ref doc, 5);
                                    if (slidePart != null && slidePart.SlideLayoutPart != null && slidePart.SlideLayoutPart.SlideLayout != null)
                                    {
                                        P.SlideLayout slideLayout = slidePart.SlideLayoutPart.SlideLayout;
                                        properties.Add("4", slideLayout.CommonSlideData.Name.ToString());
                                    }
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp4_1_5 = new ScorePoint("4.1.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info4145));
                        iSp4_1_5.setDescription("“PPT.pptx”中，第4张幻灯片应应用“两栏内容”版式");
                        iSp4_1_5.setSolution("");
                        iSp4_1_5.setTotalScore(0.3);
                        iSp4_1_5.setWrongInfoTemplet("当前第4张幻灯片的版式未设置为“{refValue}”");
                        iSp4_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp4_1_5.getResult());
                        totalScore += iSp4_1_5.getUserScore();
                        foreach (var item in iSp4_1_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.5异常!(" + e.Message + ")");
                    }
                    //评分点--第4张幻灯片中应存在图片“第3代计算机.jpg”
                    GetPrs.GetPropertiesDelegate info4146 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            // Mirrors the other picture delegates for slide 4, reading slide 5
                            // when shifted. Only the image hash is requested.
                            if (doc.PresentationPart.Presentation.SlideIdList != null && doc.PresentationPart.Presentation.SlideIdList.Count() == 6)
                            {
                                properties = GetPrs.GetPicturePropertiesInSlide(ref doc, 4, 1800000, 0, 12192000, 6858000, new List<string> { "image_hash" });
                            }
                            else if (doc.PresentationPart.Presentation.SlideIdList != null && doc.PresentationPart.Presentation.SlideIdList.Count() > 6)
                            {
                                var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题"  , "Title"}, 1, new List<string> { "2_sp" });
                                if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                                {
                                    properties = GetPrs.GetPicturePropertiesInSlide(ref doc, 4, 1800000, 0, 12192000, 6858000, new List<string> { "image_hash" });
                                }
                                else
                                {
                                    properties = GetPrs.GetPicturePropertiesInSlide(ref doc, 5, 1800000, 0, 12192000, 6858000, new List<string> { "image_hash" });
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp4_1_6 = new ScorePoint("4.1.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info4146, new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                        iSp4_1_6.setDescription("“PPT.pptx”中，第4张幻灯片中应存在图片“第3代计算机.jpg”");
                        iSp4_1_6.setSolution("");
                        iSp4_1_6.setTotalScore(0.3);
                        iSp4_1_6.setWrongInfoTemplet("当前第4张幻灯片中未存在图片“第3代计算机.jpg”");
                        iSp4_1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp4_1_6.getResult());
                        totalScore += iSp4_1_6.getUserScore();
                        foreach (var item in iSp4_1_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.6异常!(" + e.Message + ")");
                    }
                    //评分点--第5张幻灯片应应用“图片与标题”版式
                    GetPrs.GetPropertiesDelegate info4147 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            // Mirrors info4141 for slide 5. It reads slide 5 or slide 6 and stores
                            // the layout name under "5", which 4.1.7 compares with the answer's
                            // name.
                            if (doc.PresentationPart.Presentation.SlideIdList != null && doc.PresentationPart.Presentation.SlideIdList.Count() == 6)
                            {
                                SlidePart slidePart = Common.GetSlidePart(ref doc, 5);
                                if (slidePart != null && slidePart.SlideLayoutPart != null && slidePart.SlideLayoutPart.SlideLayout != null)
                                {
                                    P.SlideLayout slideLayout = slidePart.SlideLayoutPart.SlideLayout;
                                    properties.Add("5", slideLayout.CommonSlideData.Name.ToString());
                                }
                            }
                            else if (doc.PresentationPart.Presentation.SlideIdList != null && doc.PresentationPart.Presentation.SlideIdList.Count() > 6)
                            {
                                var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题"  , "Title"}, 1, new List<string> { "2_sp" });
                                if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                                {
                                    SlidePart slidePart = Common.GetSlidePart(ref doc, 5);
                                    if (slidePart != null && slidePart.SlideLayoutPart != null && slidePart.SlideLayoutPart.SlideLayout != null)
                                    {
                                        P.SlideLayout slideLayout = slidePart.SlideLayoutPart.SlideLayout;
                                        properties.Add("5", slideLayout.CommonSlideData.Name.ToString());
                                    }
                                }
                                else
                                {
                                    // Shifted case: slide 6's layout name is stored under "5".
                                    SlidePart slidePart = Common.GetSlidePart(ref doc, 6);
                                    if (slidePart != null && slidePart.SlideLayoutPart != null && slidePart.SlideLayoutPart.SlideLayout != null)
                                    {
                                        P.SlideLayout slideLayout = slidePart.SlideLayoutPart.SlideLayout;
                                        properties.Add("5", slideLayout.CommonSlideData.Name.ToString());
                                    }
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp4_1_7 = new ScorePoint("4.1.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info4147));
                        iSp4_1_7.setDescription("“PPT.pptx”中，第5张幻灯片应应用“图片与标题”版式");
                        iSp4_1_7.setSolution("");
                        iSp4_1_7.setTotalScore(0.3);
                        iSp4_1_7.setWrongInfoTemplet("当前第5张幻灯片的版式未设置为“{refValue}”");
                        iSp4_1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp4_1_7.getResult());
                        totalScore += iSp4_1_7.getUserScore();
                        foreach (var item in iSp4_1_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.7异常!(" + e.Message + ")");
                    }
                    //评分点--第5张幻灯片中应存在图片“第4代计算机-1.jpg”和“第4代计算机-2.jpg”
                    GetPrs.GetPropertiesDelegate info4148 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            // Unlike the earlier layout and picture delegates, this one has no
                            // slide-count test. Only slide 2's title decides whether slide 5 or
                            // slide 6 is read, so a document with fewer than six slides still
                            // reaches GetSlidePart.
                            var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题"  , "Title"}, 1, new List<string> { "2_sp" });
                            if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                            {
                                SlidePart slidePart = Common.GetSlidePart(ref doc, 5);
                                if (slidePart != null)
                                {
                                    // Pictures are taken from the direct children of the shape
                                    // tree, in document order, so pictures inside groups are not
                                    // seen. With fewer than two pictures, no keys are added and
                                    // the point compares an empty object.
                                    var pictures = slidePart.Slide.CommonSlideData.ShapeTree.Elements<P.Picture>().ToList();
                                    if (pictures.Count > 1)
                                    {
                                        string hash1 = "";
                                        string hash2 = "";
                                        // Only the first two pictures in the list are used; a
                                        // third picture is ignored. Both are read before their
                                        // order is decided below.
                                        var picture1 = pictures[0];
                                        var picture2 = pictures[1];
                                        // Embed is the relationship id of the picture's image. The
                                        // image part is looked up on this slide and hashed with
                                        // Common.GetImageHash. An empty id leaves the hash as an
                                        // empty string, which still gets stored.
                                        var embed_id = picture1.BlipFill.Blip.Embed.ToString();
                                        if (embed_id.Length > 0)
                                        {
                                            var image = slidePart.GetPartById(embed_id) as DocumentFormat.OpenXml.Packaging.ImagePart;
                                            hash1 = Common.GetImageHash(image);
                                        }
                                        embed_id = picture2.BlipFill.Blip.Embed.ToString();
                                        if (embed_id.Length > 0)
                                        {
                                            var image = slidePart.GetPartById(embed_id) as DocumentFormat.OpenXml.Packaging.ImagePart;
                                            hash2 = Common.GetImageHash(image);
                                        }
                                        // The vertical offsets from each picture's transform
                                        // decide which hash becomes "1_image_hash": the one nearer
                                        // the top, with the smaller Y. int.Parse needs both
                                        // offsets present and numeric.
                                        int offsetY1 = int.Parse(picture1.ShapeProperties.Transform2D.Offset.Y.ToString());
                                        int offsetY2 = int.Parse(picture2.ShapeProperties.Transform2D.Offset.Y.ToString());
                                        // For example, Y values 457200 and 3429000 put picture1's
                                        // hash first. Equal Y values fall to the else branch, so
                                        // picture2 is then taken as the first.
                                        if (offsetY1 < offsetY2)
                                        {
                                            properties.Add("1_image_hash", hash1);
                                            properties.Add("2_image_hash", hash2);
                                        }
                                        else
                                        {
                                            properties.Add("1_image_hash", hash2);
                                            properties.Add("2_image_hash", hash1);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Shifted case: the same two-picture reading is applied to slide
                                // 6. The keys stay "1_image_hash" and "2_image_hash", so the
                                // comparison does not depend on the shift.
                                SlidePart slidePart = Common.GetSlidePart(ref doc, 6);
                                if (slidePart != null)
                                {
                                    var pictures = slidePart.Slide.CommonSlideData.ShapeTree.Elements<P.Picture>().ToList();
                                    if (pictures.Count > 1)
                                    {
                                        string hash1 = "";
                                        string hash2 = "";
                                        var picture1 = pictures[0];
                                        var picture2 = pictures[1];
                                        var embed_id = picture1.BlipFill.Blip.Embed.ToString();
                                        if (embed_id.Length > 0)
                                        {
                                            var image = slidePart.GetPartById(embed_id) as DocumentFormat.OpenXml.Packaging.ImagePart;
                                            hash1 = Common.GetImageHash(image);
                                        }
                                        embed_id = picture2.BlipFill.Blip.Embed.ToString();
                                        if (embed_id.Length > 0)
                                        {
                                            var image = slidePart.GetPartById(embed_id) as DocumentFormat.OpenXml.Packaging.ImagePart;
                                            hash2 = Common.GetImageHash(image);
                                        }
                                        // The same top-to-bottom ordering rule as the unshifted
                                        // branch. The smaller Y gives key 1, and ties go to the
                                        // second picture in document order.
                                        int offsetY1 = int.Parse(picture1.ShapeProperties.Transform2D.Offset.Y.ToString());
                                        int offsetY2 = int.Parse(picture2.ShapeProperties.Transform2D.Offset.Y.ToString());
                                        if (offsetY1 < offsetY2)
                                        {
                                            properties.Add("1_image_hash", hash1);
                                            properties.Add("2_image_hash", hash2);
                                        }
                                        else
                                        {
                                            properties.Add("1_image_hash", hash2);
                                            properties.Add("2_image_hash", hash1);
                                        }
                                    }
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        // Both hashes are compared by key. So the two pictures must match the
                        // answer's images in top-to-bottom order, not merely be present somewhere
                        // on the slide.
                        ScorePoint iSp4_1_8 = new ScorePoint("4.1.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info4148, new List<string> { "1_image_hash", "2_image_hash" }, CheckPrs.CheckMode.Equal));
                        iSp4_1_8.setDescription("“PPT.pptx”中，第5张幻灯片中应存在图片“第4代计算机-1.jpg”和“第4代计算机-2.jpg”（两张图片应上下排列）");
                        iSp4_1_8.setSolution("");
                        iSp4_1_8.setTotalScore(0.3);
                        iSp4_1_8.setWrongInfoTemplet("当前第5张幻灯片中的图片未设置正确");
                        iSp4_1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp4_1_8.getResult());
                        totalScore += iSp4_1_8.getUserScore();
                        foreach (var item in iSp4_1_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.8异常!(" + e.Message + ")");
                    }

                    //评分点--第2-5张幻灯片中插入的图片应应用一种图片样式
                    GetPrs.GetPropertiesDelegate info422 = delegate (ref PresentationDocument doc)
                        {
                            // A slide is marked true when its picture properties contain more than
                            // two keys mentioning solidFill, ln or effectLst. A slide that falls
                            // short gets no key at all, rather than false.
                            JObject properties = new JObject();
                            var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题"  , "Title"}, 1, new List<string> { "2_sp" });
                            if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                            {
                                for (int i = 2; i <= 5; i++)
                                {
                                    // A null attribute list asks for no particular keys. Every key
                                    // returned is then screened by substring, and this first
                                    // lookup uses 0 as its first numeric argument.
                                    var properties2 = GetPrs.GetPicturePropertiesInSlide(ref doc, i, 0, 0, 12192000, 6858000, null);
                                    int num = 0;
                                    foreach (var item in properties2)
                                    {
                                        // Matching is by substring and each key counts at most
                                        // once. For example, keys with solidFill, ln and effectLst
                                        // give num = 3 and set the slide's key; two matching keys
                                        // give num = 2 and add nothing.
                                        if (item.Key.Contains("solidFill") || item.Key.Contains("ln") || item.Key.Contains("effectLst"))
                                        {
                                            num++;
                                        }
                                    }
                                    if (num > 2)
                                    {
                                        properties.Add(i + "", true);
                                    }
                                    // Slide 5 is the two-picture slide of 4.1.8. It gets a second
                                    // lookup with 2743000 as its second numeric argument, and that
                                    // result is recorded as "5_1".
                                    if (i == 5)
                                    {
                                        // num is reset before this second count, so the slide-5
                                        // total above does not carry into "5_1". The same
                                        // more-than-two rule applies.
                                        var properties3 = GetPrs.GetPicturePropertiesInSlide(ref doc, i, 0, 2743000, 12192000, 6858000, null);
                                        num = 0;
                                        foreach (var item in properties3)
                                        {
                                            if (item.Key.Contains("solidFill") || item.Key.Contains("ln") || item.Key.Contains("effectLst"))
                                            {
                                                num++;
                                            }
                                        }
                                        if (num > 2)
                                        {
                                            properties.Add("5_1", true);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Shifted case: slides 3 to 6 are stored as "2" to "5". The extra
                                // lookup runs on slide 6 but still writes "5_1", so the keys match
                                // the unshifted case.
                                for (int i = 3; i <= 6; i++)
                                {
                                    var properties2 = GetPrs.GetPicturePropertiesInSlide(ref doc, i, 0, 0, 12192000, 6858000, null);
                                    int num = 0;
                                    foreach (var item in properties2)
                                    {
                                        if (item.Key.Contains("solidFill") || item.Key.Contains("ln") || item.Key.Contains("effectLst"))
                                        {
                                            num++;
                                        }
                                    }
                                    if (num > 2)
                                    {
                                        properties.Add((i - 1) + "", true);
                                    }
                                    if (i == 6)
                                    {
                                        var properties3 = GetPrs.GetPicturePropertiesInSlide(ref doc, i, 0, 2743000, 12192000, 6858000, null);
                                        num = 0;
                                        foreach (var item in properties3)
                                        {
                                            if (item.Key.Contains("solidFill") || item.Key.Contains("ln") || item.Key.Contains("effectLst"))
                                            {
                                                num++;
                                            }
                                        }
                                        if (num > 2)
                                        {
                                            properties.Add("5_1", true);
                                        }
                                    }
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        // The keys compared are the slide numbers the delegate writes, "2" to "5"
                        // plus "5_1". A slide whose pictures carry too few matching style keys has
                        // its key missing.
                        ScorePoint iSp4_2_1 = new ScorePoint("4.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info422));
                        iSp4_2_1.setDescription("“PPT.pptx”中，第2-5张幻灯片中插入的图片应应用一种图片样式");
                        iSp4_2_1.setSolution("");
                        iSp4_2_1.setTotalScore(0.6);
                        iSp4_2_1.setWrongInfoTemplet("当前第{key}张幻灯片图片未应用一种样式");
                        iSp4_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp4_2_1.getResult());
                        totalScore += iSp4_2_1.getUserScore();
                        foreach (var item in iSp4_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2.1异常!(" + e.Message + ")");
                    }

                    //评分点--第2-5张幻灯片中插入的图片应设置一种动画效果
                    GetPrs.GetPropertiesDelegate info4222 = delegate (ref PresentationDocument doc)
                        {
                            // For each picture, GetPictureAnimationsR must return more than one
                            // entry for the slide to be marked true. One entry or none leaves the
                            // key out. The list argument {1} is the same in every call.
                            JObject properties = new JObject();
                            var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { "2_sp" });
                            if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                            {
                                // Slides 2 to 4 use one lookup each. Slide 5 is handled after the
                                // loop because it is read twice.
                                for (int i = 2; i <= 4; i++)
                                {
                                    JObject properties2 = new JObject();
                                    properties2 = GetPrs.GetPictureAnimationsR(ref doc, i, 0, 0, 12192000, 6858000, 1, 1, new List<int> { 1 });
                                    if (properties2.Count > 1)
                                    {
                                        properties.Add(i + "", true);
                                    }
                                }
                                // Slide 5 is read with the first of the two small integer
                                // arguments set to 1 here and 2 below, giving keys "5" and "5_1".
                                // Going by 4.1.8, these stand for the slide's two pictures.
                                JObject properties3 = GetPrs.GetPictureAnimationsR(ref doc, 5, 0, 0, 12192000, 6858000, 1, 1, new List<int> { 1 });
                                if (properties3.Count > 1)
                                {
                                    properties.Add("5", true);
                                }
                                JObject properties4 = GetPrs.GetPictureAnimationsR(ref doc, 5, 0, 0, 12192000, 6858000, 2, 1, new List<int> { 1 });
                                if (properties4.Count > 1)
                                {
                                    properties.Add("5_1", true);
                                }
                            }
                            else
                            {
                                // Shifted case: slides 3 to 5 are stored as "2" to "4". Slide 6 is
                                // then read twice for "5" and "5_1", so the keys match the
                                // unshifted branch.
                                for (int i = 3; i <= 5; i++)
                                {
                                    JObject properties2 = new JObject();
                                    properties2 = GetPrs.GetPictureAnimationsR(ref doc, i, 0, 0, 12192000, 6858000, 1, 1, new List<int> { 1 });
                                    if (properties2.Count > 1)
                                    {
                                        properties.Add((i - 1) + "", true);
                                    }
                                }
                                JObject properties3 = GetPrs.GetPictureAnimationsR(ref doc, 6, 0, 0, 12192000, 6858000, 1, 1, new List<int> { 1 });
                                if (properties3.Count > 1)
                                {
                                    properties.Add("5", true);
                                }
                                JObject properties4 = GetPrs.GetPictureAnimationsR(ref doc, 6, 0, 0, 12192000, 6858000, 2, 1, new List<int> { 1 });
                                if (properties4.Count > 1)
                                {
                                    properties.Add("5_1", true);
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp4_2_2 = new ScorePoint("4.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info4222));
                        iSp4_2_2.setDescription("“PPT.pptx”中，第2-5张幻灯片中插入的图片应设置一种动画效果");
                        iSp4_2_2.setSolution("");
                        iSp4_2_2.setTotalScore(0.6);
                        iSp4_2_2.setWrongInfoTemplet("当前第2-5张幻灯片中的图片未全部设置动画效果");
                        iSp4_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp4_2_2.getResult());
                        totalScore += iSp4_2_2.getUserScore();
                        foreach (var item in iSp4_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2.2异常!(" + e.Message + ")");
                    }
                    //评分点--第2-5张幻灯片的标题应从“：”之后换行
                    GetPrs.GetPropertiesDelegate info4231 = delegate (ref PresentationDocument doc)
                        {
                            // Builds two keys per content slide: the title text before the
                            // full-width colon, and whether the first line of the title ends at
                            // that colon.
                            JObject properties = new JObject();
                            var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { "2_sp" });
                            if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                            {
                                for (int i = 2; i <= 5; i++)
                                {
                                    // Each slide in the range goes through Common.GetSlide and
                                    // Common.GetShape. A missing slide or title adds nothing and
                                    // the loop goes on with the next slide.
                                    var slide = Common.GetSlide(ref doc, i);
                                    if (slide != null)
                                    {
                                        var shape = Common.GetShape(slide, "", "ctrTitle", new List<string> { "标题"  , "Title"}, 1);
                                        if (shape != null)
                                        {
                                            // The first paragraph with any text is taken, so empty
                                            // leading paragraphs are skipped.
                                            var para = shape.Descendants<A.Paragraph>().Where(p => p.InnerText.Length > 0).FirstOrDefault();
                                            if (para == null)
                                            {
                                                // A title with no text at all ends the whole
                                                // delegate here. Later slides in the range then add
                                                // no keys, and earlier keys are returned as they
                                                // are.
                                                return properties;
                                            }
                                            // Only the first run containing "第" is used. The text
                                            // before the full-width colon "：" is compared with the
                                            // answer, together with whether the first line of the
                                            // title ends at that colon.
                                            var run = para.Elements<A.Run>().Where(r => r.InnerText.Contains("第")).FirstOrDefault();
                                            if (run != null)
                                            {
                                                string result = run.InnerText.Split('：').FirstOrDefault().Trim();
                                                // For example, a run reading “第一代计算机：1946-1957”
                                                // stores “第一代计算机” under the slide number. A run with
                                                // no colon keeps its whole trimmed text.
                                                properties.Add(i + "", result);
                                                // Concatenates the text of the paragraph's children
                                                // up to the first line break, then trims it. For
                                                // example, “第一代计算机：” then a break then “电子管” gives
                                                // true. “第一代计算机：电子管” with no break takes the whole
                                                // text, ends with “管”, and gives false.
                                                properties.Add(i + "_br", string.Concat(para.ChildElements.TakeWhile(e => !(e is A.Break)).Select(e => e.InnerText)).Trim().EndsWith("："));
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Shifted case: slides 3 to 6 give keys "2" to "5" and "2_br" to
                                // "5_br". The same early return applies when a title has no text.
                                for (int i = 3; i <= 6; i++)
                                {
                                    var slide = Common.GetSlide(ref doc, i);
                                    if (slide != null)
                                    {
                                        var shape = Common.GetShape(slide, "", "ctrTitle", new List<string> { "标题"  , "Title"}, 1);
                                        if (shape != null)
                                        {
                                            var para = shape.Descendants<A.Paragraph>().Where(p => p.InnerText.Length > 0).FirstOrDefault();
                                            if (para == null)
                                            {
                                                return properties;
                                            }
                                            var run = para.Elements<A.Run>().Where(r => r.InnerText.Contains("第")).FirstOrDefault();
                                            if (run != null)
                                            {
                                                string result = run.InnerText.Split('：').FirstOrDefault().Trim();
                                                properties.Add((i - 1) + "", result);
                                                properties.Add((i - 1) + "_br", string.Concat(para.ChildElements.TakeWhile(e => !(e is A.Break)).Select(e => e.InnerText)).Trim().EndsWith("："));
                                            }
                                        }
                                    }
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp4_3_1 = new ScorePoint("4.3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info4231));
                        iSp4_3_1.setDescription("“PPT.pptx”中，第2-5张幻灯片的标题应从“：”之后换行");
                        iSp4_3_1.setSolution("");
                        iSp4_3_1.setTotalScore(0.4);
                        iSp4_3_1.setWrongInfoTemplet("当前第2-5张幻灯片中的标题未全部从“：”之后换行");
                        iSp4_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp4_3_1.getResult());
                        totalScore += iSp4_3_1.getUserScore();
                        foreach (var item in iSp4_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3.1异常!(" + e.Message + ")");
                    }
                    //评分点--第2-5张幻灯片的标题应在文本框中左对齐
                    GetPrs.GetPropertiesDelegate info4232 = delegate (ref PresentationDocument doc)
                       {
                           JObject properties = new JObject();
                           var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { "2_sp" });
                           if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                           {
                               for (int i = 2; i <= 5; i++)
                               {
                                   // Only the alignment attribute of the first paragraph of each
                                   // title is requested. The value is stored under the plain slide
                                   // number, so a title that has no alignment attribute of its own
                                   // adds no key.
                                   string attribute = i + "_sp_txBody_p0_pPr_algn";
                                   foreach (var item in GetPrs.GetShapeProperties(ref doc, new List<int> { i }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { attribute }))
                                   {
                                       properties.Add(i + "", item.Value);
                                   }
                               }
                           }
                           else
                           {
                               // Shifted case: slides 3 to 6 stored as "2" to "5".
                               for (int i = 3; i <= 6; i++)
                               {
                                   string attribute = i + "_sp_txBody_p0_pPr_algn";
                                   foreach (var item in GetPrs.GetShapeProperties(ref doc, new List<int> { i }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { attribute }))
                                   {
                                       properties.Add((i - 1) + "", item.Value);
                                   }
                               }
                           }
                           return properties;
                       };
                    try
                    {
                        ScorePoint iSp4_3_2 = new ScorePoint("4.3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info4232));
                        iSp4_3_2.setDescription("“PPT.pptx”中，第2-5张幻灯片的标题应在文本框中左对齐");
                        iSp4_3_2.setSolution("");
                        iSp4_3_2.setTotalScore(0.4);
                        iSp4_3_2.setWrongInfoTemplet("当前第2-5张幻灯片中的标题未全部左对齐");
                        iSp4_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp4_3_2.getResult());
                        totalScore += iSp4_3_2.getUserScore();
                        foreach (var item in iSp4_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3.2异常!(" + e.Message + ")");
                    }

                    //评分点--第2-5张幻灯片中所有正文内容应添加项目符号
                    GetPrs.GetPropertiesDelegate info4233 = delegate (ref PresentationDocument doc)
                        {
                            // Decides, for the first four body paragraphs of each content slide,
                            // whether a bullet applies. It takes an inherited value from the
                            // layout and body style, then lets the slide's own paragraph setting
                            // override it.
                            JObject properties = new JObject();
                            var properties0 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { "2_sp" });
                            if (properties0["2_sp"] != null && properties0["2_sp"].ToString().Contains("第一代计算机"))
                            {
                                for (int i = 2; i <= 5; i++)
                                {
                                    // The level-1 bullet character from the body style is fetched
                                    // once per slide. It only matters when the layout's body
                                    // placeholder exists and does not turn bullets off.
                                    JObject properties1 = GetPrs.GetBodyStyle(ref doc, i, new List<string> { "bodyStyle_lvl1pPr_buChar" });
                                    // Paragraphs 0 to 3 of the body shape are checked on each
                                    // slide. Paragraphs past the fourth are not examined.
                                    for (int j = 0; j < 4; j++)
                                    {
                                        string attribute = i + "_sp_txBody_p" + j + "_pPr_buChar";
                                        var properties2 = GetPrs.GetShapeProperties(ref doc, new List<int> { i }, "", "body", new List<string> { "文本", "内容" }, 1, new List<string> { attribute });
                                        // The layout's body placeholder supplies the inherited
                                        // default. Its first level-1 paragraph properties decide
                                        // the value before the slide's own setting is looked at.
                                        var slideLayout = Common.GetSlideLayout(ref doc, i);
                                        if (slideLayout != null)
                                        {
                                            var body = Common.GetShape(slideLayout, "", "body", new List<string> { "文本", "Content" }, 1);
                                            if (body != null)
                                            {
                                                var p = body.Descendants<A.Level1ParagraphProperties>().FirstOrDefault();
                                                if (p != null && p.Elements<A.NoBullet>().Any())
                                                {
                                                    // The layout turns bullets off with NoBullet, so the
                                                    // inherited value is false.
                                                    properties[i + "_sp_txBody_p" + j + "_pPr_buChar"] = false;
                                                }
                                                else if (p != null && !p.Elements<A.NoBullet>().Any() && properties1["bodyStyle_lvl1pPr_buChar"] != null)
                                                {
                                                    // The layout leaves bullets on and the body style
                                                    // defines a bullet character. The inherited value is
                                                    // then an empty string, a value distinct from false.
                                                    properties[i + "_sp_txBody_p" + j + "_pPr_buChar"] = "";
                                                }
                                            }
                                        }
                                        // A value found directly on the slide's paragraph
                                        // overwrites the inherited one, because the indexer
                                        // replaces existing keys where Add would throw. If neither
                                        // source gives anything, the key is absent.
                                        foreach (var item in properties2)
                                        {
                                            properties[i + "_sp_txBody_p" + j + "_pPr_buChar"] = item.Value;
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Shifted case: the same rules applied to slides 3 to 6. Keys are
                                // written one number lower, so "3_sp_txBody_p0_pPr_buChar" becomes
                                // "2_sp_txBody_p0_pPr_buChar".
                                for (int i = 3; i <= 6; i++)
                                {
                                    JObject properties1 = GetPrs.GetBodyStyle(ref doc, i, new List<string> { "bodyStyle_lvl1pPr_buChar" });
                                    for (int j = 0; j < 4; j++)
                                    {
                                        string attribute = i + "_sp_txBody_p" + j + "_pPr_buChar";
                                        var properties2 = GetPrs.GetShapeProperties(ref doc, new List<int> { i }, "", "body", new List<string> { "文本", "内容" }, 1, new List<string> { attribute });
                                        var slideLayout = Common.GetSlideLayout(ref doc, i);
                                        if (slideLayout != null)
                                        {
                                            var body = Common.GetShape(slideLayout, "", "body", new List<string> { "文本", "Content" }, 1);
                                            if (body != null)
                                            {
                                                var p = body.Descendants<A.Level1ParagraphProperties>().FirstOrDefault();
                                                if (p != null && p.Elements<A.NoBullet>().Any())
                                                {
                                                    properties[(i - 1) + "_sp_txBody_p" + j + "_pPr_buChar"] = false;
                                                }
                                                else if (p != null && !p.Elements<A.NoBullet>().Any() && properties1["bodyStyle_lvl1pPr_buChar"] != null)
                                                {
                                                    properties[(i - 1) + "_sp_txBody_p" + j + "_pPr_buChar"] = "";
                                                }
                                            }
                                        }
                                        foreach (var item in properties2)
                                        {
                                            properties[(i - 1) + "_sp_txBody_p" + j + "_pPr_buChar"] = item.Value;
                                        }
                                    }
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp4_3_3 = new ScorePoint("4.3.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info4233));
                        iSp4_3_3.setDescription("“PPT.pptx”中，第2-5张幻灯片中所有正文内容应添加项目符号");
                        iSp4_3_3.setSolution("");
                        iSp4_3_3.setTotalScore(0.4);
                        iSp4_3_3.setWrongInfoTemplet("当前第2-5张幻灯片中的未将所有正文内容添加项目符号");
                        iSp4_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp4_3_3.getResult());
                        totalScore += iSp4_3_3.getUserScore();
                        foreach (var item in iSp4_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3.3异常!(" + e.Message + ")");
                    }
                    //评分点--第2-5张幻灯片中所有正文内容应添加的项目符号的对齐方式应为两端对齐
                    GetPrs.GetPropertiesDelegate info4234 = delegate (ref PresentationDocument doc)
                        {
                            // Collects the explicit alignment of body paragraphs 0 to 3 on each
                            // content slide. Each key names a distinct slide and paragraph index,
                            // so Add meets no repeats as long as each request returns at most one
                            // item.
                            JObject properties = new JObject();
                            var properties0 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { "2_sp" });
                            if (properties0["2_sp"] != null && properties0["2_sp"].ToString().Contains("第一代计算机"))
                            {
                                for (int i = 2; i <= 5; i++)
                                {
                                    for (int j = 0; j < 4; j++)
                                    {
                                        string attribute = i + "_sp_txBody_p" + j + "_pPr_algn";
                                        var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { i }, "", "body", new List<string> { "文本", "内容" }, 1, new List<string> { attribute });
                                        foreach (var item in properties1)
                                        {
                                            properties.Add(i + "_sp_txBody_p" + j + "_pPr_algn", item.Value);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Shifted case: slides 3 to 6, with the slide part of each key
                                // lowered by one.
                                for (int i = 3; i <= 6; i++)
                                {
                                    for (int j = 0; j < 4; j++)
                                    {
                                        string attribute = i + "_sp_txBody_p" + j + "_pPr_algn";
                                        var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { i }, "", "body", new List<string> { "文本", "内容" }, 1, new List<string> { attribute });
                                        foreach (var item in properties1)
                                        {
                                            properties.Add((i - 1) + "_sp_txBody_p" + j + "_pPr_algn", item.Value);
                                        }
                                    }
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp4_3_4 = new ScorePoint("4.3.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info4234));
                        iSp4_3_4.setDescription("“PPT.pptx”中，第2-5张幻灯片中所有正文内容应添加的项目符号的对齐方式应为两端对齐");
                        iSp4_3_4.setSolution("");
                        iSp4_3_4.setTotalScore(0.4);
                        iSp4_3_4.setWrongInfoTemplet("当前第2-5张幻灯片中的所有正文内容应添加的项目符号的对齐方式未设置正确");
                        iSp4_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp4_3_4.getResult());
                        totalScore += iSp4_3_4.getUserScore();
                        foreach (var item in iSp4_3_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3.4异常!(" + e.Message + ")");
                    }
                    //评分点--第6张幻灯片应应用“标题和内容”版式
                    GetPrs.GetPropertiesDelegate info51 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            // There is no slide-count test here. Only slide 2's title picks
                            // whether slide 6 or slide 7 is read.
                            var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { "2_sp" });
                            if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                            {
                                // Slide 6, or slide 7 when shifted, has its layout name stored
                                // under "6". A slide without a layout part adds no key.
                                SlidePart slidePart = Common.GetSlidePart(ref doc, 6);
                                if (slidePart != null && slidePart.SlideLayoutPart != null && slidePart.SlideLayoutPart.SlideLayout != null)
                                {
                                    P.SlideLayout slideLayout = slidePart.SlideLayoutPart.SlideLayout;
                                    properties.Add("6", slideLayout.CommonSlideData.Name.ToString());
                                }
                            }
                            else
                            {
                                SlidePart slidePart = Common.GetSlidePart(ref doc, 7);
                                if (slidePart != null && slidePart.SlideLayoutPart != null && slidePart.SlideLayoutPart.SlideLayout != null)
                                {
                                    P.SlideLayout slideLayout = slidePart.SlideLayoutPart.SlideLayout;
                                    properties.Add("6", slideLayout.CommonSlideData.Name.ToString());
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp5_1 = new ScorePoint("5.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info51));
                        iSp5_1.setDescription("“PPT.pptx”中，第6张幻灯片应应用“标题和内容”版式");
                        iSp5_1.setSolution("");
                        iSp5_1.setTotalScore(0.3);
                        iSp5_1.setWrongInfoTemplet("当前第6张幻灯片的版式未设置为“{refValue}”");
                        iSp5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp5_1.getResult());
                        totalScore += iSp5_1.getUserScore();
                        foreach (var item in iSp5_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    //评分点--第6张幻灯片的内容框中应存在一个5行5列的表格
                    GetPrs.GetPropertiesDelegate info521 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { "2_sp" });
                            if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                            {
                                // Row and column counts of the table found on the slide are
                                // requested. The same numeric arguments and index 1 are used by
                                // all the table points of 5.x, so they all look at the same table.
                                properties = GetPrs.GetTablePropertiesInSlide(ref doc, 6, "", 0, 0, 12192000, 6858000, 1, new List<string> { "tbl_tr_cnt", "tbl_gridCol_cnt" });
                            }
                            else
                            {
                                // Shifted case: the table on slide 7 is read. The keys are not
                                // renumbered because they carry no slide number.
                                properties = GetPrs.GetTablePropertiesInSlide(ref doc, 7, "", 0, 0, 12192000, 6858000, 1, new List<string> { "tbl_tr_cnt", "tbl_gridCol_cnt" });
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp5_2_1 = new ScorePoint("5.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info521));
                        iSp5_2_1.setDescription("“PPT.pptx”中，第6张幻灯片的内容框中应存在一个5行5列的表格");
                        iSp5_2_1.setSolution("");
                        iSp5_2_1.setTotalScore(0.4);
                        iSp5_2_1.setWrongInfoTemplet("当前第6张幻灯片中未插入5行5列的表格");
                        iSp5_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp5_2_1.getResult());
                        totalScore += iSp5_2_1.getUserScore();
                        foreach (var item in iSp5_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2.1异常!(" + e.Message + ")");
                    }
                    //评分点--第6张幻灯片中的表格内容应与示例图一致
                    GetPrs.GetPropertiesDelegate info522 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { "2_sp" });
                            if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                            {
                                // The list names cells by row_column, from "1_2tc" to "5_5tc".
                                // "1_1tc" is not in it, so the top-left cell's text is not
                                // compared here; 5.3.4 looks at that cell's border instead.
                                properties = GetPrs.GetTablePropertiesInSlide(ref doc, 6, "", 0, 0, 12192000, 6858000, 1, new List<string> { "1_2tc", "1_3tc", "1_4tc", "1_5tc", "2_1tc", "2_2tc", "2_3tc", "2_4tc", "2_5tc", "3_1tc", "3_2tc", "3_3tc", "3_4tc", "3_5tc", "4_1tc", "4_2tc", "4_3tc", "4_4tc", "4_5tc", "5_1tc", "5_2tc", "5_3tc", "5_4tc", "5_5tc" });
                            }
                            else
                            {
                                properties = GetPrs.GetTablePropertiesInSlide(ref doc, 7, "", 0, 0, 12192000, 6858000, 1, new List<string> { "1_2tc", "1_3tc", "1_4tc", "1_5tc", "2_1tc", "2_2tc", "2_3tc", "2_4tc", "2_5tc", "3_1tc", "3_2tc", "3_3tc", "3_4tc", "3_5tc", "4_1tc", "4_2tc", "4_3tc", "4_4tc", "4_5tc", "5_1tc", "5_2tc", "5_3tc", "5_4tc", "5_5tc" });
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp5_2_2 = new ScorePoint("5.2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info522));
                        iSp5_2_2.setDescription("“PPT.pptx”中，第6张幻灯片中的表格内容应与示例图一致");
                        iSp5_2_2.setSolution("");
                        iSp5_2_2.setTotalScore(0.4);
                        iSp5_2_2.setWrongInfoTemplet("当前第6张幻灯片中的表格内容未设置正确");
                        iSp5_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp5_2_2.getResult());
                        totalScore += iSp5_2_2.getUserScore();
                        foreach (var item in iSp5_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2.2异常!(" + e.Message + ")");
                    }
                    //评分点--第6张幻灯片中的表格样式应适当调整
                    GetPrs.GetPropertiesDelegate info531 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { "2_sp" });
                            if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                            {
                                properties = GetPrs.GetTablePropertiesInSlide(ref doc, 6, "", 0, 0, 12192000, 6858000, 1, new List<string> { "tblPr_tableStyleId" });
                                // Any style id other than this literal is replaced by true, so all
                                // such ids compare as the same value. An id equal to the literal
                                // stays as text, and a missing id leaves no key.
                                if (properties["tblPr_tableStyleId"] != null && properties["tblPr_tableStyleId"].ToString() != "{5940675A-B579-460E-94D1-54222C63F5DA}")
                                {
                                    properties["tblPr_tableStyleId"] = true;
                                }
                            }
                            else
                            {
                                // Shifted case: the same replacement on the table of slide 7.
                                properties = GetPrs.GetTablePropertiesInSlide(ref doc, 7, "", 0, 0, 12192000, 6858000, 1, new List<string> { "tblPr_tableStyleId" });
                                if (properties["tblPr_tableStyleId"] != null && properties["tblPr_tableStyleId"].ToString() != "{5940675A-B579-460E-94D1-54222C63F5DA}")
                                {
                                    properties["tblPr_tableStyleId"] = true;
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp5_3_1 = new ScorePoint("5.3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info531, new List<string> { "tblPr_tableStyleId" }, CheckPrs.CheckMode.Equal));
                        iSp5_3_1.setDescription("“PPT.pptx”中，第6张幻灯片中的表格样式应适当调整");
                        iSp5_3_1.setSolution("");
                        iSp5_3_1.setTotalScore(0.3);
                        iSp5_3_1.setWrongInfoTemplet("当前第6张幻灯片中的表格样式未做适当调整");
                        iSp5_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp5_3_1.getResult());
                        totalScore += iSp5_3_1.getUserScore();
                        foreach (var item in iSp5_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3.1异常!(" + e.Message + ")");
                    }
                    //评分点--第6张幻灯片中表格的字体和字号应适当调整
                    GetPrs.GetPropertiesDelegate info532 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { "2_sp" });
                            if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                            {
                                // The table frame on slide 6 is found with the same numeric
                                // arguments as the other table points. A missing frame leaves the
                                // object empty.
                                var graphicFrame = Common.GetGraphicFrameOfTable(ref doc, 6, "", 0, 0, 12192000, 6858000, 1);
                                if (graphicFrame != null)
                                {
                                    var table = graphicFrame.Descendants<A.Table>().First();
                                    if (table != null)
                                    {
                                        // Every run with text in the table is checked. Font
                                        // becomes true once any run's east-Asian font is not “宋体”.
                                        foreach (var run in table.Descendants<A.Run>().Where(p => p.InnerText.Length > 0))
                                        {
                                            if (run != null)
                                            {
                                                // RunProperties or the east-Asian font element may
                                                // be missing. The ?. chain turns either case into
                                                // null, which counts as differing from “宋体” and sets
                                                // Font.
                                                var eastFont = run.RunProperties?.Elements<A.EastAsianFont>().FirstOrDefault()?.InnerText;
                                                if (eastFont != "宋体")
                                                {
                                                    properties["Font"] = true;
                                                }
                                                // The loop stops only when both FontSize and Font
                                                // are present. This delegate writes only Font, so it
                                                // goes through all the runs.
                                                if (properties["FontSize"] != null && properties["Font"] != null)
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Shifted case: the same font test on the table of slide 7.
                                var graphicFrame = Common.GetGraphicFrameOfTable(ref doc, 7, "", 0, 0, 12192000, 6858000, 1);
                                if (graphicFrame != null)
                                {
                                    var table = graphicFrame.Descendants<A.Table>().First();
                                    if (table != null)
                                    {
                                        foreach (var run in table.Descendants<A.Run>().Where(p => p.InnerText.Length > 0))
                                        {
                                            if (run != null)
                                            {
                                                var eastFont = run.RunProperties?.Elements<A.EastAsianFont>().FirstOrDefault()?.InnerText;
                                                if (eastFont != "宋体")
                                                {
                                                    properties["Font"] = true;
                                                }
                                                if (properties["FontSize"] != null && properties["Font"] != null)
                                                    break;
                                            }
                                        }
                                    }
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp5_3_2 = new ScorePoint("5.3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info532));
                        iSp5_3_2.setDescription("“PPT.pptx”中，第6张幻灯片中表格的字体和字号应适当调整");
                        iSp5_3_2.setSolution("");
                        iSp5_3_2.setTotalScore(0.3);
                        iSp5_3_2.setWrongInfoTemplet("当前第6张幻灯片中的表格字体和字号未做适当调整");
                        iSp5_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp5_3_2.getResult());
                        totalScore += iSp5_3_2.getUserScore();
                        foreach (var item in iSp5_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3.2异常!(" + e.Message + ")");
                    }
                    //评分点--第6张幻灯片中表格的文本对齐方式应适当调整
                    GetPrs.GetPropertiesDelegate info533 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { "2_sp" });
                            if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                            {
                                var graphicFrame = Common.GetGraphicFrameOfTable(ref doc, 6, "", 0, 0, 12192000, 6858000, 1);
                                if (graphicFrame != null)
                                {
                                    var table = graphicFrame.Descendants<A.Table>().First();
                                    if (table != null)
                                    {
                                        // Any cell with an anchor attribute sets algn to true,
                                        // whatever the anchor's value. The search then stops at
                                        // the first such cell.
                                        foreach (var item in table.Descendants<A.TableCellProperties>())
                                        {
                                            if (item.Anchor?.InnerText != null)
                                            {
                                                properties["algn"] = true;
                                                break;
                                            }
                                        }
                                        // The paragraph check runs even after the cell check has
                                        // set algn. It can only set the same value again, so the
                                        // result is the same either way.
                                        foreach (var item in table.Descendants<A.Paragraph>().Where(p => p.InnerText.Length > 0))
                                        {
                                            var alignment = item.ParagraphProperties?.Alignment?.InnerText;
                                            // Only explicit alignment values other than "l" count.
                                            // A paragraph with no alignment attribute is not
                                            // counted, even if it inherits a different alignment.
                                            if (alignment != null && alignment != "l")
                                            {
                                                properties["algn"] = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // Shifted case: the same two alignment tests on the table of slide
                                // 7.
                                var graphicFrame = Common.GetGraphicFrameOfTable(ref doc, 7, "", 0, 0, 12192000, 6858000, 1);
                                if (graphicFrame != null)
                                {
                                    var table = graphicFrame.Descendants<A.Table>().First();
                                    if (table != null)
                                    {
                                        foreach (var item in table.Descendants<A.TableCellProperties>())
                                        {
                                            if (item.Anchor?.InnerText != null)
                                            {
                                                properties["algn"] = true;
                                                break;
                                            }
                                        }
                                        foreach (var item in table.Descendants<A.Paragraph>().Where(p => p.InnerText.Length > 0))
                                        {
                                            var alignment = item.ParagraphProperties?.Alignment?.InnerText;
                                            if (alignment != null && alignment != "l")
                                            {
                                                properties["algn"] = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp5_3_3 = new ScorePoint("5.3.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info533));
                        iSp5_3_3.setDescription("“PPT.pptx”中，第6张幻灯片中表格的文本对齐方式应适当调整");
                        iSp5_3_3.setSolution("");
                        iSp5_3_3.setTotalScore(0.3);
                        iSp5_3_3.setWrongInfoTemplet("当前第6张幻灯片中的表格的文本对齐方式未做适当调整");
                        iSp5_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp5_3_3.getResult());
                        totalScore += iSp5_3_3.getUserScore();
                        foreach (var item in iSp5_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3.3异常!(" + e.Message + ")");
                    }
                    //评分点--第6张幻灯片中表的表格应参照示例图添加斜下框线
                    GetPrs.GetPropertiesDelegate info534 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题" , "Title"}, 1, new List<string> { "2_sp" });
                            if (properties1["2_sp"] != null && properties1["2_sp"].ToString().Contains("第一代计算机"))
                            {
                                var graphicFrame = Common.GetGraphicFrameOfTable(ref doc, 6, "", 0, 0, 12192000, 6858000, 1);
                                if (graphicFrame != null)
                                {
                                    var table = graphicFrame.Descendants<A.Table>().First();
                                    if (table != null)
                                    {
                                        // Every attribute of every cell is copied under a prefix
                                        // made of row, column and the cell's local name. For
                                        // example, the first cell of the first row gives "1_1tc".
                                        var rows = table.Elements<A.TableRow>();
                                        int num = rows.Count();
                                        for (int j = 1; j <= num; j++)
                                        {
                                            A.TableRow tr = rows.ElementAt(j - 1);
                                            // Both counters start at 1, so a 5×5 table yields
                                            // prefixes "1_1tc" to "5_5tc". Rows may have different
                                            // cell counts, because each row's cells are counted
                                            // separately.
                                            for (int i = 1; i <= tr.Elements<A.TableCell>().Count(); i++)
                                            {
                                                A.TableCell tc = tr.Elements<A.TableCell>().ElementAt(i - 1);
                                                // GetAllAttributes writes into the same properties
                                                // object through ref, under the given prefix. Cell
                                                // attributes that are absent produce no key.
                                                Common.GetAllAttributes(tc, j + "_" + i + tc.LocalName, ref properties);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // result is set to false to mark a missing table or frame.
                                        // It is one of the compared keys, so a missing table is
                                        // reported instead of yielding an empty object.
                                        properties["result"] = false;
                                    }
                                }
                                else
                                {
                                    properties["result"] = false;
                                }
                            }
                            else
                            {
                                // Shifted case: the same collection on slide 7, with identical
                                // prefixes because no slide number is in them.
                                var graphicFrame = Common.GetGraphicFrameOfTable(ref doc, 7, "", 0, 0, 12192000, 6858000, 1);
                                if (graphicFrame != null)
                                {
                                    var table = graphicFrame.Descendants<A.Table>().First();
                                    if (table != null)
                                    {
                                        var rows = table.Elements<A.TableRow>();
                                        int num = rows.Count();
                                        for (int j = 1; j <= num; j++)
                                        {
                                            A.TableRow tr = rows.ElementAt(j - 1);
                                            for (int i = 1; i <= tr.Elements<A.TableCell>().Count(); i++)
                                            {
                                                A.TableCell tc = tr.Elements<A.TableCell>().ElementAt(i - 1);
                                                Common.GetAllAttributes(tc, j + "_" + i + tc.LocalName, ref properties);
                                            }
                                        }
                                    }
                                    else
                                    {
                                        properties["result"] = false;
                                    }
                                }
                                else
                                {
                                    properties["result"] = false;
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        // Only three keys are compared: the top-left-to-bottom-right border line's
                        // compound type and fill on cell 1_1, plus the result flag. Other cell
                        // attributes are collected but ignored.
                        ScorePoint iSp5_3_4 = new ScorePoint("5.3.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info534, new List<string> { "1_1tc_tcPr_lnTlToBr_cmpd", "1_1tc_tcPr_lnTlToBr_solidFill", "result" }, CheckPrs.CheckMode.Equal));
                        iSp5_3_4.setDescription("“PPT.pptx”中，第6张幻灯片中表的表格应参照示例图添加斜下框线");
                        iSp5_3_4.setSolution("");
                        iSp5_3_4.setTotalScore(0.4);
                        iSp5_3_4.setWrongInfoTemplet("当前第6张幻灯片中的表格样式未参照示例图添加斜下框线");
                        iSp5_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp5_3_4.getResult());
                        totalScore += iSp5_3_4.getUserScore();
                        foreach (var item in iSp5_3_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3.4异常!(" + e.Message + ")");
                    }
                    //评分点--应在最后插入第7张幻灯片，幻灯片版式应修改为“空白”
                    try
                    {
                        // Slide index -1 is passed to CheckSlideLayout, while 3.1 and 7 pass
                        // positive numbers. The description places this slide last, and -1 also
                        // appears as the key prefix in the points that follow.
                        ScorePoint iSp6 = new ScorePoint("6", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { -1 }, false, CheckPrs.CheckMode.Equal));
                        iSp6.setDescription("“PPT.pptx”中，应在最后插入第7张幻灯片，幻灯片版式应修改为“空白”");
                        iSp6.setSolution("");
                        iSp6.setTotalScore(0.3);
                        iSp6.setWrongInfoTemplet("当前未在最后插入幻灯片，或者版式未修改为“空白”");
                        iSp6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp6.getResult());
                        totalScore += iSp6.getUserScore();
                        foreach (var item in iSp6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6异常!(" + e.Message + ")");
                    }

                    //评分点--第7张幻灯片中应存在艺术字“谢谢！”
                    GetPrs.GetPropertiesDelegate info611 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            // Reads every property of the shape on slide -1 whose text is “谢谢！”.
                            // No type, name or attribute filter is applied, so all its keys come
                            // back.
                            var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { -1 }, "谢谢！", "", null, 1, null);
                            int rcount = 0, lcount = 0, lincount = 0, lecount = 0;
                            // Run-level keys are sorted into four counters. The else-if chain
                            // counts each key once, by the first substring it matches in this
                            // order.
                            foreach (var item in properties1)
                            {
                                if (item.Key.Contains("rPr_solidFill"))
                                {
                                    rcount++;
                                }
                                else if (item.Key.Contains("rPr_ln"))
                                {
                                    lcount++;
                                }
                                else if (item.Key.Contains("rPr_gradFill"))
                                {
                                    lincount++;
                                }
                                else if (item.Key.Contains("rPr_effectLst"))
                                {
                                    lecount++;
                                }
                            }
                            // More than two matching keys in total marks the text as styled. For
                            // example, one solidFill, one ln and one effectLst key give 3 and add
                            // "effectLst"; two keys add nothing.
                            if ((rcount + lcount + lincount + lecount) > 2)
                            {
                                properties.Add("effectLst", true);
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp6_1_1 = new ScorePoint("6.1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info611));
                        iSp6_1_1.setDescription("“PPT.pptx”中，第7张幻灯片中应存在艺术字“谢谢！”");
                        iSp6_1_1.setSolution("");
                        iSp6_1_1.setTotalScore(0.4);
                        iSp6_1_1.setWrongInfoTemplet("当前幻灯片中未插入艺术字“谢谢！”");
                        iSp6_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp6_1_1.getResult());
                        totalScore += iSp6_1_1.getUserScore();
                        foreach (var item in iSp6_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1.1异常!(" + e.Message + ")");
                    }
                    //评分点--第7张幻灯片中的艺术字“谢谢！”应在文本框中水平位置和垂直位置均居中对齐
                    try
                    {
                        // Compares paragraph 0's alignment and the text body's anchor of the “谢谢！”
                        // shape directly with the answer's values.
                        ScorePoint iSp6_1_2 = new ScorePoint("6.1.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { -1 }, "谢谢！", "", null, 1, new List<string> { "-1_sp_txBody_p0_pPr_algn", "-1_sp_txBody_bodyPr_anchor" }, CheckPrs.CheckMode.Equal));
                        iSp6_1_2.setDescription("“PPT.pptx”中，第7张幻灯片中的艺术字“谢谢！”应在文本框中水平位置和垂直位置均居中对齐");
                        iSp6_1_2.setSolution("");
                        iSp6_1_2.setTotalScore(0.5);
                        iSp6_1_2.setWrongInfoTemplet("当前幻灯片中艺术字“谢谢！”未设置水平和垂直位置居中");
                        iSp6_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp6_1_2.getResult());
                        totalScore += iSp6_1_2.getUserScore();
                        foreach (var item in iSp6_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1.2异常!(" + e.Message + ")");
                    }
                    //评分点--第7张幻灯片中的艺术字“谢谢！”所在的文本框应在幻灯片中水平位置和垂直位置均居中对齐
                    GetPrs.GetPropertiesDelegate info613 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            // Only the shape's offsets and extents are requested. They are used to
                            // test centring against the slide size, not compared directly with the
                            // answer.
                            var properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { -1 }, "谢谢！", "", null, 1, new List<string> { "-1_sp_spPr_xfrm_off_x", "-1_sp_spPr_xfrm_ext_cx", "-1_sp_spPr_xfrm_off_y", "-1_sp_spPr_xfrm_ext_cy" });
                            // Width and height come from the presentation's SlideSize, so the
                            // centring test follows whatever slide size the document uses.
                            int w = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cx.ToString());
                            int h = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cy.ToString());
                            // With no shape found, the object stays empty. When the shape is
                            // found, all four values are parsed as integers below.
                            if (properties1.HasValues)
                            {
                                var offsetX = int.Parse(properties1["-1_sp_spPr_xfrm_off_x"].ToString());
                                var EXTX = int.Parse(properties1["-1_sp_spPr_xfrm_ext_cx"].ToString());
                                var offsetY = int.Parse(properties1["-1_sp_spPr_xfrm_off_y"].ToString());
                                var EXTY = int.Parse(properties1["-1_sp_spPr_xfrm_ext_cy"].ToString());
                                // A shape is centred horizontally when its left gap equals its
                                // right gap, that is when 2*x + cx equals the slide width. For
                                // example, width 12192000, x 4096000 and cx 4000000 give a
                                // difference of 0, while x 4096010 gives 20.
                                var x_bool = Math.Abs(w - (2 * offsetX + EXTX));
                                var y_bool = Math.Abs(h - (2 * offsetY + EXTY));
                                // The tolerance is below 10 in the slide-size units, so a
                                // difference of 0 adds h_algn and 20 does not. The vertical test
                                // below uses y, cy and the height in the same way.
                                if (x_bool < 10)
                                {
                                    properties.Add("h_algn", true);
                                }
                                if (y_bool < 10)
                                {
                                    properties.Add("v_algn", true);
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        // The compared-key list is null here, while most other delegate calls name
                        // their keys. The keys are whatever h_algn and v_algn the delegate wrote.
                        ScorePoint iSp6_1_3 = new ScorePoint("6.1.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info613, null, CheckPrs.CheckMode.Equal));
                        iSp6_1_3.setDescription("“PPT.pptx”中，第7张幻灯片中的艺术字“谢谢！”所在的文本框应在幻灯片中水平位置和垂直位置均居中对齐");
                        iSp6_1_3.setSolution("");
                        iSp6_1_3.setTotalScore(0.5);
                        iSp6_1_3.setWrongInfoTemplet("当前幻灯片中艺术字“谢谢！”所在的文本框未设置水平位置和垂直位置均居中对齐");
                        iSp6_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp6_1_3.getResult());
                        totalScore += iSp6_1_3.getUserScore();
                        foreach (var item in iSp6_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1.3异常(" + e.Message + ")");
                    }
                    //评分点--第7张幻灯片的背景格式应设置为“水滴”纹理填充
                    try
                    {
                        // Only the background image hash of slide -1 is compared, so the fill must
                        // use the same image as the answer.
                        ScorePoint iSp6_2 = new ScorePoint("6.2", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { -1 }, new List<string> { "-1_image_hash" }, CheckPrs.CheckMode.Equal));
                        iSp6_2.setDescription("“PPT.pptx”中，第7张幻灯片的背景格式应设置为“水滴”纹理填充");
                        iSp6_2.setSolution("");
                        iSp6_2.setTotalScore(0.4);
                        iSp6_2.setWrongInfoTemplet("当前背景未以“水滴”纹理填充");
                        iSp6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp6_2.getResult());
                        totalScore += iSp6_2.getUserScore();
                        foreach (var item in iSp6_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }
                    //评分点--第7张幻灯片的右下角应插入“文档”动作按钮
                    GetPrs.GetPropertiesDelegate info631 = delegate (ref PresentationDocument doc)
                        {
                            // Reads the name and offsets of the first shape on slide -1 matched by
                            // the name hint “动作按钮”. Matching names and positions are turned into
                            // true below; values that do not qualify keep their raw text.
                            JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { -1 }, "", "", new List<string> { "动作按钮" }, 1, new List<string> { "-1_sp_nvSpPr_cNvPr_name", "-1_sp_spPr_xfrm_off_x", "-1_sp_spPr_xfrm_off_y" });
                            // A name containing “动作按钮: 文档” becomes true. Any other name is left as
                            // text and is then compared with the answer's value as it is.
                            if (properties["-1_sp_nvSpPr_cNvPr_name"] != null && properties["-1_sp_nvSpPr_cNvPr_name"].ToString().Contains("动作按钮: 文档"))
                            {
                                properties["-1_sp_nvSpPr_cNvPr_name"] = true;
                            }
                            // An x offset of 7500000 or more, or a y offset of 4200000 or more,
                            // becomes true; smaller values stay numeric. For example, x 9000000
                            // and y 5000000 both become true, while x 7000000 stays 7000000.
                            if (properties["-1_sp_spPr_xfrm_off_x"] != null && int.Parse(properties["-1_sp_spPr_xfrm_off_x"].ToString()) >= 7500000)
                            {
                                properties["-1_sp_spPr_xfrm_off_x"] = true;
                            }
                            if (properties["-1_sp_spPr_xfrm_off_y"] != null && int.Parse(properties["-1_sp_spPr_xfrm_off_y"].ToString()) >= 4200000)
                            {
                                properties["-1_sp_spPr_xfrm_off_y"] = true;
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp6_3_1 = new ScorePoint("6.3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info631));
                        iSp6_3_1.setDescription("“PPT.pptx”中，第7张幻灯片的右下角应插入“文档”动作按钮");
                        iSp6_3_1.setSolution("");
                        iSp6_3_1.setTotalScore(0.4);
                        iSp6_3_1.setWrongInfoTemplet("当前幻灯片右下角未添加“文档”动作按钮");
                        iSp6_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp6_3_1.getResult());
                        totalScore += iSp6_3_1.getUserScore();
                        // The messages are rewritten with “_hlink” removed. The cleaned lines go
                        // into wrongInfo and are also set back on the score point. The result
                        // object had already been added to data before this rewrite.
                        JArray diywrongInfo = new JArray();
                        foreach (var item in iSp6_3_1.getWrongInfo())
                        {
                            var aaa = item.Replace("_hlink", "");
                            diywrongInfo.Add(aaa);
                            wrongInfo.Add(aaa);
                        }
                        iSp6_3_1.setWrongInfo(diywrongInfo);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3.1异常!(" + e.Message + ")");
                    }
                    //评分点--第7张幻灯片的“文档”动作按钮应显示文字“更多知识”
                    try
                    {
                        // The whole "-1_sp" value of the action-button shape is compared with the
                        // answer's. The button is found by the same name hint as in 6.3.1.
                        ScorePoint iSp6_3_2 = new ScorePoint("6.3.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { -1 }, "", "", new List<string> { "动作按钮" },
                            1, new List<string> { "-1_sp" }, CheckPrs.CheckMode.Equal));
                        iSp6_3_2.setDescription("“PPT.pptx”中，第7张幻灯片的“文档”动作按钮应显示文字“更多知识”");
                        iSp6_3_2.setSolution("");
                        iSp6_3_2.setTotalScore(0.3);
                        iSp6_3_2.setWrongInfoTemplet("当前幻灯片的动作按钮未显示文字“更多知识”");
                        iSp6_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp6_3_2.getResult());
                        totalScore += iSp6_3_2.getUserScore();
                        JArray diywrongInfo = new JArray();
                        foreach (var item in iSp6_3_2.getWrongInfo())
                        {
                            var aaa = item.Replace("_hlink", "");
                            diywrongInfo.Add(aaa);
                            wrongInfo.Add(aaa);
                        }
                        iSp6_3_2.setWrongInfo(diywrongInfo);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3.2异常!(" + e.Message + ")");
                    }
                    //评分点--第7张幻灯片的“文档”动作按钮应链接到文档“计算机基础知识.docx”
                    try
                    {
                        // Compares "-1_hlink" of the button shape. The removal of “_hlink” below
                        // applies to this point's messages as well.
                        ScorePoint iSp6_3_3 = new ScorePoint("6.3.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { -1 }, "", "", new List<string> { "动作按钮" }, 1, new List<string> { "-1_hlink" }, CheckPrs.CheckMode.Equal));
                        iSp6_3_3.setDescription("“PPT.pptx”中，第7张幻灯片的“文档”动作按钮应链接到文档“计算机基础知识.docx”");
                        iSp6_3_3.setSolution("");
                        iSp6_3_3.setTotalScore(0.4);
                        iSp6_3_3.setWrongInfoTemplet("当前幻灯片的动作按钮未链接到文档“计算机基础知识.docx”");
                        iSp6_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp6_3_3.getResult());
                        totalScore += iSp6_3_3.getUserScore();
                        JArray diywrongInfo = new JArray();
                        foreach (var item in iSp6_3_3.getWrongInfo())
                        {
                            var aaa = item.Replace("_hlink", "");
                            diywrongInfo.Add(aaa);
                            wrongInfo.Add(aaa);
                        }
                        iSp6_3_3.setWrongInfo(diywrongInfo);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3.3异常!(" + e.Message + ")");
                    }
                    //评分点--第7张幻灯片的“文档”动作按钮应在放映时单击即可打开原文档查阅
                    try
                    {
                        // Compares only the click action of the button's hyperlink, not its
                        // target. The target is covered by 6.3.3.
                        ScorePoint iSp6_3_4 = new ScorePoint("6.3.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { -1 }, "", "", new List<string> { "动作按钮" }, 1, new List<string> { "-1_sp_nvSpPr_cNvPr_hlinkClick_action" }, CheckPrs.CheckMode.Equal));
                        iSp6_3_4.setDescription("“PPT.pptx”中，第7张幻灯片的“文档”动作按钮应在放映时单击即可打开原文档查阅”");
                        iSp6_3_4.setSolution("");
                        iSp6_3_4.setTotalScore(0.4);
                        iSp6_3_4.setWrongInfoTemplet("当前幻灯片的动作按钮未设置为在放映时单击即可打开原文档查阅");
                        iSp6_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp6_3_4.getResult());
                        totalScore += iSp6_3_4.getUserScore();
                        JArray diywrongInfo = new JArray();
                        foreach (var item in iSp6_3_4.getWrongInfo())
                        {
                            var aaa = item.Replace("_hlink", "");
                            diywrongInfo.Add(aaa);
                            wrongInfo.Add(aaa);
                        }
                        iSp6_3_4.setWrongInfo(diywrongInfo);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3.4异常!(" + e.Message + ")");
                    }
                    
                    //评分点--标题幻灯片后应插入版式为“仅标题”的新幻灯片
                    try
                    {
                        // Slide 2's layout is compared. In a document with an extra slide after
                        // slide 1, this is that inserted slide.
                        ScorePoint iSp7 = new ScorePoint("7", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 2 }, false, CheckPrs.CheckMode.Equal));
                        iSp7.setDescription("“PPT.pptx”中，标题幻灯片后应插入版式为“仅标题”的新幻灯片");
                        iSp7.setSolution("");
                        iSp7.setTotalScore(0.3);
                        iSp7.setWrongInfoTemplet("当前未在标题幻灯片后插入幻灯片，或者版式未修改为“仅标题”");
                        iSp7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp7.getResult());
                        totalScore += iSp7.getUserScore();
                        foreach (var item in iSp7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7异常!(" + e.Message + ")");
                    }
                    //评分点--新幻灯片的标题应为“计算机发展的四个阶段”
                    try
                    {
                        // Compares slide 2's title value under the type "title". The delegates
                        // that test slide 2's title look it up with "ctrTitle".
                        ScorePoint iSp7_1 = new ScorePoint("7.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "title", new List<string> { "标题"  , "Title"}, 1, new List<string> { "2_sp" }, CheckPrs.CheckMode.Equal));
                        iSp7_1.setDescription("“PPT.pptx”中，新幻灯片的标题应为“计算机发展的四个阶段”");
                        iSp7_1.setSolution("");
                        iSp7_1.setTotalScore(0.3);
                        iSp7_1.setWrongInfoTemplet("当前新幻灯片标题内容为“{userValue}”");
                        iSp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp7_1.getResult());
                        totalScore += iSp7_1.getUserScore();
                        foreach (var item in iSp7_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }
                    //评分点--新幻灯片的标题下方应存在布局为“垂直框列表”的SmartArt图形，并且包含四个文本框形状
                    GetPrs.GetPropertiesDelegate info721 = delegate (ref PresentationDocument doc)
                        {
                            // Takes the layout part properties of the first SmartArt on slide 2 as
                            // the base object. "cnt", the number of entries GetSmartArtData
                            // returns, is added to it.
                            var properties1 = GetPrs.GetSmartArtLayoutPart(ref doc, 2, 0, 0, 12192000, 6858000, 1);
                            var properties2 = GetPrs.GetSmartArtData(ref doc, 2, 0, 0, 12192000, 6858000, 1);
                            // Add would throw if the layout properties already held a "cnt" key.
                            // The count is stored as a number and compared like the other keys.
                            properties1.Add("cnt", properties2.Count);
                            return properties1;
                        };
                    try
                    {
                        ScorePoint iSp7_2_1 = new ScorePoint("7.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info721));
                        iSp7_2_1.setDescription("“PPT.pptx”中，新幻灯片的标题下方应存在布局为“垂直框列表”的SmartArt图形，并且包含四个文本框形状");
                        iSp7_2_1.setSolution("");
                        iSp7_2_1.setTotalScore(0.4);
                        iSp7_2_1.setWrongInfoTemplet("当前未正确插入SmartArt图形");
                        iSp7_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp7_2_1.getResult());
                        totalScore += iSp7_2_1.getUserScore();
                        foreach (var item in iSp7_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.1异常!(" + e.Message + ")");
                    }
                    //评分点--新幻灯片中的SmartArt图形每个文本框中应依次输入“第一代计算机”......“第四代计算机”
                    try
                    {
                        // The four numeric arguments here differ from those of 7.2.1 and 7.3.x.
                        // The null list asks for no particular keys.
                        ScorePoint iSp7_2_2 = new ScorePoint("7.2.2", CheckPrs.CheckSmartArtData(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, null, CheckPrs.CheckMode.Equal));
                        iSp7_2_2.setDescription("“PPT.pptx”中，新幻灯片中的SmartArt图形每个文本框中应依次输入“第一代计算机”......“第四代计算机”");
                        iSp7_2_2.setSolution("");
                        iSp7_2_2.setTotalScore(0.5);
                        iSp7_2_2.setWrongInfoTemplet("当前SmartArt的内容未设置正确");
                        iSp7_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp7_2_2.getResult());
                        totalScore += iSp7_2_2.getUserScore();
                        foreach (var item in iSp7_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.2异常!(" + e.Message + ")");
                    }
                    //评分点--新幻灯片中的SmartArt图形样式应适当修改
                    try
                    {
                        // Uses CheckMode.NotEqual with the literal argument shown, unlike the
                        // Equal comparisons elsewhere. It takes the same numeric arguments as
                        // 7.2.2.
                        ScorePoint iSp7_2_3 = new ScorePoint("7.2.3", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, "simple10100", CheckPrs.CheckMode.NotEqual));
                        iSp7_2_3.setDescription("“PPT.pptx”中，新幻灯片中的SmartArt图形样式应适当修改");
                        iSp7_2_3.setSolution("");
                        iSp7_2_3.setTotalScore(0.4);
                        iSp7_2_3.setWrongInfoTemplet("当前SmartArt图形样式未适当修改");
                        iSp7_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp7_2_3.getResult());
                        totalScore += iSp7_2_3.getUserScore();
                        foreach (var item in iSp7_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.3异常!(" + e.Message + ")");
                    }
                    //评分点--新幻灯片中的SmartArt图形颜色应适当修改
                    try
                    {
                        // Same pattern as 7.2.3, with NotEqual and a different literal argument.
                        ScorePoint iSp7_2_4 = new ScorePoint("7.2.4", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 2, -360000, -360000, 12552000, 7218000, 1, "accent111200", CheckPrs.CheckMode.NotEqual));
                        iSp7_2_4.setDescription("“PPT.pptx”中，新幻灯片中的SmartArt图形颜色应适当修改");
                        iSp7_2_4.setSolution("");
                        iSp7_2_4.setTotalScore(0.4);
                        iSp7_2_4.setWrongInfoTemplet("当前SmartArt未适当修改颜色");
                        iSp7_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp7_2_4.getResult());
                        totalScore += iSp7_2_4.getUserScore();
                        foreach (var item in iSp7_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2.4异常!(" + e.Message + ")");
                    }
                    //评分点--SmartArt图形的第一个文本框应设置超链接，链接到对应的幻灯片
                    GetPrs.GetPropertiesDelegate info731 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            // Reads the hyperlinks in the SmartArt on slide 2. Key "0_0_hlink"
                            // holds the first box's link.
                            var properties1 = GetPrs.GetHyperlinkInSmartArt(ref doc, 2, 0, 0, 12552000, 7218000, 1);
                            // No link on the first box leaves the object empty.
                            if (properties1["0_0_hlink"] == null)
                            {
                                return properties;
                            }
                            // Either of these two link strings counts as correct and becomes true.
                            // Any other link leaves the object empty, the same as having no link.
                            if (properties1["0_0_hlink"].ToString() == "HyperlinkOnClick_jump=nextslide" || properties1["0_0_hlink"].ToString() == "HyperlinkOnClick_slide3.xml")
                            {
                                properties["0_0_hlink"] = true;
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp7_3_1 = new ScorePoint("7.3.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info731));
                        iSp7_3_1.setDescription("“PPT.pptx”中，SmartArt图形的第一个文本框应设置超链接，链接到对应的幻灯片");
                        iSp7_3_1.setSolution("");
                        iSp7_3_1.setTotalScore(0.4);
                        iSp7_3_1.setWrongInfoTemplet("当前SmartArt中的第一个文本框的超链接未设置正确");
                        iSp7_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp7_3_1.getResult());
                        totalScore += iSp7_3_1.getUserScore();
                        foreach (var item in iSp7_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    //评分点--SmartArt图形的第二个文本框应设置超链接，链接到对应的幻灯片
                    try
                    {
                        // The second to fourth boxes, keys "0_1_hlink" to "0_3_hlink", are
                        // compared directly as link values through CheckHyperlinkInSmartArt. Only
                        // the first box accepts the two alternatives above.
                        ScorePoint iSp7_3_2 = new ScorePoint("7.3.2", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 2, 0, 0, 12552000, 7218000, 1, new List<string> { "0_1_hlink" }, CheckPrs.CheckMode.Equal));
                        iSp7_3_2.setDescription("“PPT.pptx”中，SmartArt图形的第二个文本框应设置超链接，链接到对应的幻灯片");
                        iSp7_3_2.setSolution("");
                        iSp7_3_2.setTotalScore(0.4);
                        iSp7_3_2.setWrongInfoTemplet("当前SmartArt中的第二个文本框的超链接未设置正确");
                        iSp7_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp7_3_2.getResult());
                        totalScore += iSp7_3_2.getUserScore();
                        foreach (var item in iSp7_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3.2异常!(" + e.Message + ")");
                    }
                    //评分点--SmartArt图形的第三个文本框应设置超链接，链接到对应的幻灯片
                    try
                    {
                        ScorePoint iSp7_3_3 = new ScorePoint("7.3.3", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 2, 0, 0, 12552000, 7218000, 1, new List<string> { "0_2_hlink" }, CheckPrs.CheckMode.Equal));
                        iSp7_3_3.setDescription("“PPT.pptx”中，SmartArt图形的第三个文本框应设置超链接，链接到对应的幻灯片");
                        iSp7_3_3.setSolution("");
                        iSp7_3_3.setTotalScore(0.4);
                        iSp7_3_3.setWrongInfoTemplet("当前SmartArt中的第三个文本框的超链接未设置正确");
                        iSp7_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp7_3_3.getResult());
                        totalScore += iSp7_3_3.getUserScore();
                        foreach (var item in iSp7_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3.3异常!(" + e.Message + ")");
                    }
                    //评分点--SmartArt图形的第四个文本框应设置超链接，链接到对应的幻灯片
                    try
                    {
                        ScorePoint iSp7_3_4 = new ScorePoint("7.3.4", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 2, 0, 0, 12552000, 7218000, 1, new List<string> { "0_3_hlink" }, CheckPrs.CheckMode.Equal));
                        iSp7_3_4.setDescription("“PPT.pptx”中，SmartArt图形的第四个文本框应设置超链接，链接到对应的幻灯片");
                        iSp7_3_4.setSolution("");
                        iSp7_3_4.setTotalScore(0.4);
                        iSp7_3_4.setWrongInfoTemplet("当前SmartArt中的第四个文本框的超链接未设置正确");
                        iSp7_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp7_3_4.getResult());
                        totalScore += iSp7_3_4.getUserScore();
                        foreach (var item in iSp7_3_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3.4异常!(" + e.Message + ")");
                    }
                    //评分点-- 应为除标题幻灯片外的其它幻灯片添加幻灯片编号及可自动更新的当前系统日期
                    GetPrs.GetPropertiesDelegate info81 = delegate (ref PresentationDocument doc)
                        {
                            JObject properties = new JObject();
                            // Slides 1 to 8 are all visited. A slide number with no slide part
                            // adds nothing, so shorter documents simply produce fewer keys.
                            List<int> slides = new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8 };
                            foreach (int i in slides)
                            {
                                SlidePart slidePart = Common.GetSlidePart(ref doc, i);
                                if (slidePart != null)
                                {
                                    // The date placeholder is found by a shape name containing
                                    // “日期”. Only the first such shape on each slide is used.
                                    var dateShape = slidePart.Slide?.CommonSlideData?.ShapeTree?.Elements<P.Shape>().Where(s => s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains("日期")).FirstOrDefault();
                                    var field = dateShape?.TextBody?.Descendants<A.Field>().FirstOrDefault();
                                    // A field element with a Type attribute marks the slide true.
                                    // A date typed as plain text, with no field, leaves no key.
                                    if (field?.Type != null)
                                    {
                                        properties.Add(i + "", true);
                                    }
                                }
                            }
                            return properties;
                        };
                    try
                    {
                        // All eight keys are compared, "1" included, so slide 1 must also agree
                        // with the answer on whether it has such a date field.
                        ScorePoint iSp8_1 = new ScorePoint("8.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info81, new List<string> { "1", "2", "3", "4", "5", "6", "7", "8" }, CheckPrs.CheckMode.Equal));
                        iSp8_1.setDescription("“PPT.pptx”中，应为除标题幻灯片外的其它幻灯片添加幻灯片编号及可自动更新的当前系统日期");
                        iSp8_1.setSolution("");
                        iSp8_1.setTotalScore(0.4);
                        iSp8_1.setWrongInfoTemplet("当前未设置为除标题幻灯片外的其它幻灯片自动更新的日期");
                        iSp8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp8_1.getResult());
                        totalScore += iSp8_1.getUserScore();
                        foreach (var item in iSp8_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + e.Message + ")");
                    }
                    //评分点--第二张幻灯片的幻灯片编号应自1开始
                    GetPrs.GetPropertiesDelegate info82 = delegate (ref PresentationDocument doc)
                        {
                            // Reads the slide-number shapes on slides 2 to 8. Only whether each
                            // shape exists is compared, not the text it shows.
                            JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 2, 3, 4, 5, 6, 7, 8 }, "", "sldNum", new List<string> { "编号", "Slide Number" }, 1, new List<string> { "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp" });
                            foreach (var item in properties)
                            {
                                // Every value other than "False" becomes an empty string. For
                                // example, "3_sp" holding "2" becomes "", while a value of "False"
                                // stays as it is.
                                if (item.Value.ToString() != "False")
                                {
                                    properties[item.Key] = "";
                                }
                            }
                            // The presentation's firstSlideNum attribute is added only when set,
                            // as text; an attribute value of 0 becomes "0". A document that leaves
                            // it out has no such key.
                            if (doc.PresentationPart.Presentation.FirstSlideNum != null)
                            {
                                properties.Add("firstSlideNum", doc.PresentationPart.Presentation.FirstSlideNum.ToString());
                            }
                            return properties;
                        };
                    try
                    {
                        ScorePoint iSp8_2 = new ScorePoint("8.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, info82));
                        iSp8_2.setDescription("“PPT.pptx”中，第二张幻灯片的幻灯片编号应自1开始");
                        iSp8_2.setSolution("");
                        iSp8_2.setTotalScore(0.4);
                        iSp8_2.setWrongInfoTemplet("当前第2张幻灯片编号未设置为自1开始");
                        iSp8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp8_2.getResult());
                        totalScore += iSp8_2.getUserScore();
                        foreach (var item in iSp8_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + e.Message + ")");
                    }
                    //评分点--除标题幻灯片以外的所有幻灯片应设置切换效果
                    try
                    {
                        // The check is given the numbers 1 and 8 with Equal mode, matching the
                        // eight-slide range used by 8.1.
                        ScorePoint iSp9_1 = new ScorePoint("9.1", CheckPrs.CheckSlideNumberWithTransition(ref user_doc, ref answer_doc, 1, 8, CheckPrs.CheckMode.Equal));
                        iSp9_1.setDescription("“PPT.pptx”中，除标题幻灯片以外的所有幻灯片应设置切换效果");
                        iSp9_1.setSolution("");
                        iSp9_1.setTotalScore(0.4);
                        iSp9_1.setWrongInfoTemplet("当前并非除标题幻灯片以外所有的幻灯片都设置了切换效果");
                        iSp9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp9_1.getResult());
                        totalScore += iSp9_1.getUserScore();
                        foreach (var item in iSp9_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                    }
                    //评分点--除标题幻灯片以外的所有幻灯片的自动换片时间应设置为5秒
                    try
                    {
                        // Same range as 9.1, plus a 0 argument. The result is compared in Equal
                        // mode with the answer document.
                        ScorePoint iSp9_2 = new ScorePoint("9.2", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1, 8, 0, CheckPrs.CheckMode.Equal));
                        iSp9_2.setDescription("“PPT.pptx”中，除标题幻灯片以外的所有幻灯片的自动换片时间应设置为5秒");
                        iSp9_2.setSolution("");
                        iSp9_2.setTotalScore(0.4);
                        iSp9_2.setWrongInfoTemplet("当前未设置为除标题幻灯片以外的所有幻灯片自动换片时间为“5秒”");
                        iSp9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(iSp9_2.getResult());
                        totalScore += iSp9_2.getUserScore();
                        foreach (var item in iSp9_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    // Closed inside the block that opened it. The answer is closed first and the
                    // candidate right after, in the enclosing block.
                    answer_doc.Close();
                }
                user_doc.Close();
            }

            // The optional keys are added only when non-empty, while Score, Count and Style are
            // always present. Count is data.Count, so a run that never opened both files reports
            // 0.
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
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            // A fixed value added to every result, whatever happened during grading.
            results.Add("Style", "Table");
            return results;
        }
    }
}
