/*
 * Grades a submitted PowerPoint file against an answer file, one scoring point at a time, and
 * returns the outcome as a JSON object. Check opens the user document and, only if that works, the
 * answer document. It then runs each point in its own try/catch: a ScorePoint is built from a
 * CheckPrs result, given its description, maximum score, wrong-info template and marking mode, and
 * its result, score and tips are appended to the shared fields data, totalScore and wrongInfo.
 * Many points pass a lambda that flattens properties of a document into a JObject, and that lambda
 * is handed to CheckPrs together with both documents. Once the documents are closed, the gathered
 * arrays and totals are copied into results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing.Charts;
using Newtonsoft.Json.Linq;


namespace Ppt.Questions
{
    /// <summary>
    /// Check appends to the instance fields below and never clears them, so each instance serves a
    /// single Check call; a second call on the same object would build on the earlier data, tips
    /// and score.
    /// </summary>
    class question_145751
    {
        /// <summary>
        /// The object Check returns. It is filled only in the output region at the end, after every
        /// scoring point has run, with the keys data, OpenDocErrors, WrongInfo, Score, Count and
        /// Style.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Holds one entry for each scoring point that reached data.Add. A point whose ScorePoint
        /// construction or setup throws adds nothing here, so data.Count can be lower than the
        /// number of regions below.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Collects the strings yielded by Common.OpenDoc for both documents, in opening order.
        /// They are written out only when at least one was collected.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds the tips from every ScorePoint, in the order the points run, plus one message for
        /// each point that threw. That message starts with the point id, so an exception in point
        /// 6.3 is logged as 评分点6.3异常!(message).
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that did not throw. It starts at zero, so a
        /// document that cannot be opened yields Score 0.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// Passed to Common.OpenDoc with the user path, and joined into every description string
        /// between the full-width quotation marks.
        /// </summary>
        private const string user_file = "PPT.pptx";
        /// <summary>
        /// Passed to Common.OpenDoc with the answer path. It holds the same text as user_file.
        /// </summary>
        private const string answer_file = "PPT.pptx";
        /// <summary>
        /// Set through the ref arguments of Common.OpenDoc. A null value after the call is what
        /// skips the scoring that depends on it, and each document is closed at the end of the
        /// branch that opened it.
        /// </summary>
        private PresentationDocument user_doc, answer_doc;
        /// <summary>
        /// Returns a constant and reads no file, so this question always reports itself available.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Scores the file at user_file_path against the one at answer_file_path. The order is
        /// fixed: open user, open answer, run points 2.1 to 11.2 in sequence, close answer, close
        /// user, then assemble the output. Problems while opening go to OpenDocErrors. Exceptions
        /// inside a point go to WrongInfo and do not stop the later points.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Every string the call yields is appended whether or not the document ends up open,
            // so OpenDocErrors can hold messages even when scoring goes ahead.
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(error);
            }
            // If the user document did not open, the answer document is never opened and no point
            // runs. The output then carries only OpenDocErrors when present, plus Score 0, Count 0
            // and Style.
            if (user_doc != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                // All scoring sits inside this test, so a missing answer document also produces no
                // data. The user document is still closed after this block.
                if (answer_doc != null)
                {
                    #region 评分点2.1
                    // Point 2.1 builds the properties of slide 1 from two GetShapeProperties
                    // calls. The first finds the ctrTitle placeholder by the names 标题 or Title;
                    // the second finds the shape by the text 2016年2月. Both ask for the key 1_sp.
                    // The lambda takes its document by ref, which lets
                    // CheckOpenXmlElementProperties run it on either document; the comparison
                    // itself happens inside that method.
                    GetPrs.GetPropertiesDelegate doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题", "Title" }, 1, new List<string> { "1_sp" });
                        // The empty placeholder type and null name list make this call depend on
                        // the text argument alone.
                        JObject properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 1 }, "2016年2月", "", null, 1, new List<string> { "1_sp" });
                        // The body values are merged into the title values under a _body suffix,
                        // so 1_sp becomes 1_sp_body. JObject.Add throws on a key that already
                        // exists, and both calls are asked for 1_sp, so without the suffix the
                        // point would end in the catch. The body values are trimmed strings, so
                        // leading or trailing whitespace in the slide text does not change what is
                        // compared.
                        foreach (var kv in properties1)
                        {
                            properties.Add(kv.Key + "_body", kv.Value.ToString().Trim());
                        }
                        return properties;
                    };
                    try
                    {
                        // The ScorePoint is built under the id 2.1 from the result of
                        // CheckOpenXmlElementProperties. That method receives both documents by
                        // ref along with the extractor assigned just above.
                        ScorePoint scorePoints = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        // The description joins user_file into Chinese user-facing text. Here it
                        // states the required title and content of slide 1.
                        scorePoints.setDescription("“" + user_file + "”中，第1张幻灯片的标题应为“儿童孤独症的干预与治疗”，文本内容为素材对应内容");
                        scorePoints.setSolution("");
                        // This is the maximum for the point. The setTotalScore values of all 41
                        // points in Check add up to 20.
                        scorePoints.setTotalScore(0.5);
                        scorePoints.setWrongInfoTemplet("当前第1张幻灯片的文本内容未设置正确");
                        // Every point in Check selects this same mode. How compared properties
                        // turn into a score is decided inside ScorePoint.
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // The result, score and tips are read only after every setter has run. If
                        // any call above throws, none of the three is recorded for this point.
                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        // Catching Exception for each point keeps one broken point from aborting
                        // the rest. The message carries the point id and the exception text, and
                        // the point adds nothing to data or totalScore.
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点2.2
                    // Point 2.2 reuses the doFunc variable for a new lambda. Each reassignment
                    // replaces the extractor right before its own CheckOpenXmlElementProperties
                    // call, so inside every region the assignment must come before the call. The
                    // title of slide 2 comes from its title placeholder.
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "title", new List<string> { "标题", "Title" }, 1, new List<string> { "2_sp" });
                        // The body shape is located by its first directory entry, 基本介绍, and its
                        // text is returned under the key 2_sp.
                        JObject properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "基本介绍", "", null, 1, new List<string> { "2_sp" });
                        // These are the seven directory entries expected on slide 2. Each one
                        // found in the body text adds a flag keyed by the entry itself.
                        List<string> anotherStrList = new List<string> { "基本介绍", "患病概率", "病因分析", "临床表现", "疾病诊断", "疾病治疗", "疾病预防" };
                        // When no shape matched the body search, nothing is added and only the
                        // title properties remain. For example, a body text of 基本介绍患病概率病因分析 yields
                        // true for those three entries and no key for the other four. Matching is
                        // by substring, so the order and separators in the text do not matter.
                        if (properties1["2_sp"] != null)
                        {
                            var sld2 = properties1["2_sp"].ToString();
                            foreach (var str in anotherStrList)
                            {
                                if (sld2.Contains(str))
                                    properties[str] = true;
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，第2张幻灯片的标题应为“目录”，文本内容为素材对应内容");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.5);
                        scorePoints.setWrongInfoTemplet("当前第2张幻灯片中的文本内容未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点2.3
                    // Point 2.3 reads the title placeholder of slide 3 and finds its body shape by
                    // the opening words 儿童孤独症是.
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 3 }, "", "title", new List<string> { "标题", "Title" }, 1, new List<string> { "3_sp" });
                        JObject properties1 = GetPrs.GetShapeProperties(ref doc, new List<int> { 3 }, "儿童孤独症是", "", null, 1, new List<string> { "3_sp" });
                        // This is the full reference paragraph. When a returned value contains it,
                        // a _body key is added whose value is this fixed string rather than the
                        // shape's own text, so any extra text around the paragraph does not change
                        // the extracted value.
                        string anotherStr = "儿童孤独症是广泛性发育障碍的一种亚型，以男性多见，起病于婴幼儿期，主要表现为不同程度的言语发育障碍、人际交往障碍、兴趣狭窄和行为方式刻板。约有3/4的患者伴有明显的精神发育迟滞，部分患儿在一般性智力落后的背景下某方面具有较好的能力。";
                        foreach (var kv in properties1)
                        {
                            // The test is containment, not equality. A shape that holds the
                            // paragraph plus more text still passes, while a shape missing even
                            // one character of it adds no _body key at all.
                            if (kv.Value.ToString().Contains(anotherStr))
                            {
                                properties.Add(kv.Key + "_body", anotherStr);
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，第3张幻灯片的标题应为“基本介绍”，文本内容为素材对应内容");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.5);
                        scorePoints.setWrongInfoTemplet("当前第3张幻灯片的文本内容未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.1
                    // Point 3.1 compares the theme of slides 1 to 12 with CheckMode.Equal. The
                    // slide numbers are listed one by one, and the wrong-info text names the slide
                    // count as a possible cause next to the theme.
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("3.1", CheckPrs.CheckThemeOfSlide(ref user_doc, ref answer_doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, "", CheckPrs.CheckMode.Equal));
                        scorePoints.setDescription("“" + user_file + "”中，应为文档应用自定义设计主题“聚合1.thmx”");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.8);
                        scorePoints.setWrongInfoTemplet("当前演示文稿的主题未设置为“聚合1.thmx”，或者幻灯片的数量未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.2
                    // Point 3.2 looks for a picture in the slide master matched by 聚合1 and
                    // compares its image_hash using CheckMode.CheckImage. The four numbers passed
                    // here differ from the ones shared by points 3.3 and 3.4.
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("3.2", CheckPrs.CheckPicturePropertiesInSlideMaster(ref user_doc, ref answer_doc, new List<string> { "聚合1" }, 6800000, 0, 9200000, 2000000, new List<string> { "image_hash" }, CheckPrs.CheckMode.CheckImage));
                        scorePoints.setDescription("“" + user_file + "”中，应在幻灯片右上角插入图片“logo.png”");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.3);
                        scorePoints.setWrongInfoTemplet("当前母版右上角未插入图片“logo.png”");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.3
                    try
                    {
                        // Point 3.3 uses CheckMode.Has on the picture's effect list, 3-D scene and
                        // 3-D shape keys. This is how a picture style is detected here, and the
                        // wrong-info text only asks that some style be set. The four numbers are
                        // the same as in point 3.4's master picture lookup, so a change to one
                        // should be made to the other.
                        ScorePoint scorePoints = new ScorePoint("3.3", CheckPrs.CheckPicturePropertiesInSlideMaster(ref user_doc, ref answer_doc, new List<string> { "聚合1" }, 4000000, -108000, 12192000, 3000000, new List<string> { "pic_spPr_effectLst", "pic_spPr_scene3d", "pic_spPr_sp3d" }, CheckPrs.CheckMode.Has));
                        scorePoints.setDescription("“" + user_file + "”中，应为图片“logo.png”改变样式");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.2);
                        scorePoints.setWrongInfoTemplet("当前图片“logo.png”未设置一种样式");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.4
                    // Point 3.4 reports two facts about the master 聚合1: whether any recolour
                    // attribute was found on the picture's blip, and how many shapes come before
                    // the first picture in the master's shape tree.
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        // The listed keys cover grayscale, luminance, the image-layer extension,
                        // black-and-white and duotone colours. If any one of them is present,
                        // HasValues is true and values is set to true; if none is, the key is left
                        // out.
                        var layerIdJO = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string> { "聚合1" }, 4000000, -108000, 12192000, 3000000, new List<string> { "pic_blipFill_blip_grayscl", "pic_blipFill_blip_lum", "pic_blipFill_blip_extLst_ext0_imgProps_imgLayer", "pic_blipFill_blip_biLevel", "pic_blipFill_blip_duotone_schemeClr", "pic_blipFill_blip_duotone_srgbClr_val" });
                        if (layerIdJO.HasValues)
                        {
                            properties.Add("values", true);
                        }
                        // The master is fetched again here because the lookup above returns
                        // flattened properties, not the element tree needed to count positions.
                        var slideMaster = Common.GetSlideMaster(ref doc, new List<string> { "聚合1" });
                        if (slideMaster != null)
                        {
                            var childs = slideMaster.CommonSlideData.ShapeTree.ChildElements;
                            if (childs != null)
                            {
                                // Counts the children whose type name ends in Shape and stops at
                                // the first one ending in Picture. GetType().ToString() gives the
                                // full name, such as DocumentFormat.OpenXml.Presentation.Shape, so
                                // the suffix test ignores the namespace. GroupShape and
                                // ConnectionShape also end in Shape and are counted;
                                // NonVisualGroupShapeProperties and GroupShapeProperties do not.
                                // For example, [nvGrpSpPr, grpSpPr, Shape, Shape, Picture, Shape]
                                // gives layer 2, and a picture placed first gives 0.
                                int i = 0;
                                foreach (var child in childs)
                                {
                                    if (child.GetType().ToString().EndsWith("Picture"))
                                        break;
                                    if (child.GetType().ToString().EndsWith("Shape"))
                                        i++;
                                }
                                // layer is added whenever the master and its children exist, even
                                // if there is no picture, in which case it counts every shape. Its
                                // value is what is compared, not whether it is present.
                                properties.Add("layer", i);
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("3.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，应为图片“logo.png”重新着色，并将其置于幻灯片所有对象底层");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.5);
                        scorePoints.setWrongInfoTemplet("当前图片“logo.png”未重新着色，或者未置于底层");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4.1
                    try
                    {
                        // Point 4.1 compares the layout of slide 1 with CheckMode.Equal. The false
                        // argument is passed to CheckSlideLayout unchanged.
                        ScorePoint scorePoints = new ScorePoint("4.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>{ 1 }, false, CheckPrs.CheckMode.Equal));
                        scorePoints.setDescription("“" + user_file + "”中，第1张幻灯片的版式应设置为“标题幻灯片”");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.3);
                        // This template carries a {userValue} placeholder, and filling it is left
                        // to ScorePoint. The layout points 5.1 and 6.1 use the same template.
                        scorePoints.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点4.2
                    // Point 4.2 reads the animations of the ctrTitle shape on slide 1. The number
                    // in the list argument becomes the key prefix, so 1 gives 1_cTn_presetID and
                    // 1_cTn_presetClass, the preset id and class of the timing node.
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        var childAttributeStrList = new List<string>
                            {
                                "1_cTn_presetID", "1_cTn_presetClass"
                            };
                        // Two sources are read in turn, GetShapeAnimationsInFormat and then
                        // GetShapeAnimations. Both are copied with indexer assignment, so a key
                        // found by the second source replaces the first one's value, and a key
                        // found only by the first survives. A key missing from both is left out
                        // rather than stored as null.
                        var animations = GetPrs.GetShapeAnimationsInFormat(ref doc, 1, "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int> { 1 }, true);
                        foreach (var attrStr in childAttributeStrList)
                        {
                            // The JObject indexer returns null for a missing key, which is what
                            // this test relies on. Keys the source did not produce are skipped.
                            if (animations[attrStr] != null)
                            {
                                properties[attrStr] = animations[attrStr];
                            }
                        }
                        animations = GetPrs.GetShapeAnimations(ref doc, 1, "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int> { 1 }, true);
                        foreach (var attrStr in childAttributeStrList)
                        {
                            if (animations[attrStr] != null)
                            {
                                properties[attrStr] = animations[attrStr];
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("4.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，应为标题设置单击时以“飞入”方式进入的动画效果");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.8);
                        scorePoints.setWrongInfoTemplet("当前标题未设置“飞入”进入动画效果");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点4.3
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        var childAttributeStrList = new List<string>
                            {
                                "2_cTn_presetClass", "2_stCondLst_cond_delay"
                            };
                        // Point 4.3 uses the same two-source pattern for the subTitle shape on
                        // slide 1 with prefix 2. It takes only the preset class and the
                        // start-condition delay, so the specific effect id is not part of the
                        // extracted data.
                        var animations = GetPrs.GetShapeAnimationsInFormat(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int> { 2 }, true);
                        foreach (var attrStr in childAttributeStrList)
                        {
                            if (animations[attrStr] != null)
                            {
                                properties[attrStr] = animations[attrStr];
                            }
                        }
                        // The second source is read after the first, so its values take precedence
                        // for 2_cTn_presetClass and 2_stCondLst_cond_delay whenever both sources
                        // return them.
                        animations = GetPrs.GetShapeAnimations(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int> { 2 }, true);
                        foreach (var attrStr in childAttributeStrList)
                        {
                            if (animations[attrStr] != null)
                            {
                                properties[attrStr] = animations[attrStr];
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，应为副标题设置标题进入后3秒自动以任意方式进入的动画效果");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.8);
                        scorePoints.setWrongInfoTemplet("当前副标题未设置一种动画效果并延迟3秒开始");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点4.4
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        var childAttributeStrList = new List<string>
                            {
                                "3_cTn_presetID", "3_cTn_presetClass", "3_stCondLst_cond_delay"
                            };
                        // Point 4.4 reads the ctrTitle shape again, with prefix 3. Here the preset
                        // id, class and delay are all taken, so the effect itself is part of the
                        // extracted properties along with its timing.
                        var animations = GetPrs.GetShapeAnimationsInFormat(ref doc, 1, "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int> { 3 }, true);
                        foreach (var attrStr in childAttributeStrList)
                        {
                            if (animations[attrStr] != null)
                            {
                                properties[attrStr] = animations[attrStr];
                            }
                        }
                        animations = GetPrs.GetShapeAnimations(ref doc, 1, "", "ctrTitle", new List<string> { "标题" }, 1, 1, new List<int> { 3 }, true);
                        foreach (var attrStr in childAttributeStrList)
                        {
                            if (animations[attrStr] != null)
                            {
                                properties[attrStr] = animations[attrStr];
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("4.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，应为标题设置5秒后自动以“飞出”方式退出的动画效果");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.8);
                        scorePoints.setWrongInfoTemplet("当前标题未设置“飞出”动画效果并且延迟5秒开始");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点4.5
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        var childAttributeStrList = new List<string>
                            {
                                "4_cTn_presetClass", "4_stCondLst_cond_delay"
                            };
                        // Point 4.5 reads the subTitle shape with prefix 4 and takes only the
                        // class and delay, matching point 4.3 for the later animation.
                        var animations = GetPrs.GetShapeAnimationsInFormat(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int> { 4 }, true);
                        foreach (var attrStr in childAttributeStrList)
                        {
                            if (animations[attrStr] != null)
                            {
                                properties[attrStr] = animations[attrStr];
                            }
                        }
                        animations = GetPrs.GetShapeAnimations(ref doc, 1, "", "subTitle", new List<string> { "副标题" }, 1, 1, new List<int> { 4 }, true);
                        foreach (var attrStr in childAttributeStrList)
                        {
                            if (animations[attrStr] != null)
                            {
                                properties[attrStr] = animations[attrStr];
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("4.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，应为副标题设置标题退出3秒后自动以任意方式退出的动画效果");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.8);
                        scorePoints.setWrongInfoTemplet("当前副标题未设置一种退出动画并延迟3秒开始");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点5.1
                    try
                    {
                        // Point 5.1 compares the layout of slide 2. Its structure is the same as
                        // points 4.1 and 6.1, with only the slide number changed.
                        ScorePoint scorePoints = new ScorePoint("5.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 2 }, false, CheckPrs.CheckMode.Equal));
                        scorePoints.setDescription("“" + user_file + "”中，第2张幻灯片的版式应设置为“图片与标题”");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.3);
                        scorePoints.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.2
                    try
                    {
                        // Point 5.2 compares the image_hash of a picture on slide 2 with
                        // CheckMode.Equal, whereas point 3.2 uses CheckImage for its master
                        // picture.
                        ScorePoint scorePoints = new ScorePoint("5.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2, 0, 0, 12192000, 6858000, new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoints.setDescription("“" + user_file + "”中，第2张幻灯片的图片占位符中应插入图片“pic1.jpg”");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.5);
                        scorePoints.setWrongInfoTemplet("当前未插入图片“pic1.jpg”");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.3
                    // Point 5.3 turns the directory body of slide 2 into flags: the column count
                    // when present, plus one _pPr_buAutoNum flag for each numbered paragraph from
                    // p0 to p6.
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        var childAttributeStrList = new List<string>
                            {
                                "2_sp_txBody_p0", "2_sp_txBody_p1", "2_sp_txBody_p2", "2_sp_txBody_p3", "2_sp_txBody_p4", "2_sp_txBody_p5", "2_sp_txBody_p6"
                            };
                        // No key list is passed here, unlike the other GetShapeProperties calls,
                        // so every key the helper returns for that shape can be looked up below.
                        var dividedProperties = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "基本介绍", "", null, 1);
                        // numCol is copied as its raw value, so the compared data is the column
                        // count itself rather than a yes/no flag. If it is absent, the key is
                        // missing.
                        if (dividedProperties["2_sp_txBody_bodyPr_numCol"] != null)
                        {
                            properties.Add("2_sp_txBody_bodyPr_numCol", dividedProperties["2_sp_txBody_bodyPr_numCol"]);
                        }
                        // i runs from 1 to 7 alongside p0 to p6, so p0 is expected to start with
                        // 1., p1 with 2., and so on.
                        int i = 1;
                        foreach (var attrStr in childAttributeStrList)//1.、2.、......是单独一段文本
                        {
                            // Typed numbering and automatic numbering both count. If p2 starts
                            // with 3., the key 2_sp_txBody_p2_pPr_buAutoNum is set; if p2 has no
                            // typed digits but its buAutoNum type contains arabicPeriod, the same
                            // key is set. Indexer assignment means meeting both conditions still
                            // gives one key, where Add would throw.
                            if (dividedProperties[attrStr] != null && dividedProperties[attrStr].ToString().StartsWith(i + "."))
                            {
                                properties[attrStr + "_pPr_buAutoNum"] = true;
                            }
                            if (dividedProperties[attrStr + "_pPr_buAutoNum_type"] != null && dividedProperties[attrStr + "_pPr_buAutoNum_type"].ToString().Contains("arabicPeriod"))
                            {
                                properties[attrStr + "_pPr_buAutoNum"] = true;
                            }
                            i++;
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("5.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，第2张幻灯片的目录内容应以1.、2.、3.、......的格式编号，并分为两栏");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.5);
                        scorePoints.setWrongInfoTemplet("当前目录内容的编号格式和分栏未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.4
                    try
                    {
                        // Point 5.4 checks the font size of the body shape on slide 2 found by
                        // 基本介绍. It passes CheckMode.NotEqual with the value 1050, while most
                        // size-free points here use Equal.
                        ScorePoint scorePoints = new ScorePoint("5.4", CheckPrs.CheckFontSize(ref user_doc, ref answer_doc, new List<int> { 2 }, "基本介绍", "body", null, 1, 1050, CheckPrs.CheckMode.NotEqual));
                        scorePoints.setDescription("“" + user_file + "”中，应适当增大第2张幻灯片的目录内容字号");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.3);
                        scorePoints.setWrongInfoTemplet("当前目录内容的字号未增大");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.5
                    // Points 5.5 to 5.11 share one pattern. Each reads the hyperlinks on slide 2
                    // for one directory entry and keeps the first whose key contains that entry.
                    // The break ensures only a single Add runs, so no duplicate key can occur, and
                    // no match returns an empty object.
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        var hls = GetPrs.GetHyperlink(ref doc, 2, "基本介绍");
                        foreach (var hl in hls)
                        {
                            if (hl.Key.Contains("基本介绍"))
                            {
                                // The hyperlink value is stored under the plain entry name, so the
                                // key is the same in both documents whatever the helper's own key
                                // looks like.
                                properties.Add("基本介绍", hl.Value);
                                break;
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("5.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，第2张幻灯片中的“基本介绍”应设置超链接，链接到第3张幻灯片");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.2);
                        scorePoints.setWrongInfoTemplet("当前目录内容“基本介绍”的超链接未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.6
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        // Point 5.6 does the same for 患病概率. The description names slide 4 as the
                        // link target, and the stored value is what the comparison sees.
                        var hls = GetPrs.GetHyperlink(ref doc, 2, "患病概率");
                        foreach (var hl in hls)
                        {
                            if (hl.Key.Contains("患病概率"))
                            {
                                properties.Add("患病概率", hl.Value);
                                break;
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("5.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，第2张幻灯片中的“患病概率”应设置超链接，链接到第4张幻灯片");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.2);
                        scorePoints.setWrongInfoTemplet("当前目录内容“患病概率”的超链接未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.6异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.7
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        // Point 5.7 does the same for 病因分析. The description names slide 5 as the
                        // target.
                        var hls = GetPrs.GetHyperlink(ref doc, 2, "病因分析");
                        foreach (var hl in hls)
                        {
                            if (hl.Key.Contains("病因分析"))
                            {
                                properties.Add("病因分析", hl.Value);
                                break;
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("5.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，第2张幻灯片中的“病因分析”应设置超链接，链接到第5张幻灯片");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.2);
                        scorePoints.setWrongInfoTemplet("当前目录内容“病因分析”的超链接未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.7异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.8
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        // Point 5.8 does the same for 临床表现. The description names slide 6, the
                        // first of the slides checked in points 7.1 to 7.4.
                        var hls = GetPrs.GetHyperlink(ref doc, 2, "临床表现");
                        foreach (var hl in hls)
                        {
                            if (hl.Key.Contains("临床表现"))
                            {
                                properties.Add("临床表现", hl.Value);
                                break;
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("5.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，第2张幻灯片中的“临床表现”应设置超链接，链接到第6张幻灯片");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.2);
                        scorePoints.setWrongInfoTemplet("当前目录内容“临床表现”的超链接未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.8异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.9
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        // Point 5.9 does the same for 疾病诊断. The description names slide 10,
                        // skipping the 临床表现 slides 7 to 9.
                        var hls = GetPrs.GetHyperlink(ref doc, 2, "疾病诊断");
                        foreach (var hl in hls)
                        {
                            if (hl.Key.Contains("疾病诊断"))
                            {
                                properties.Add("疾病诊断", hl.Value);
                                break;
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("5.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，第2张幻灯片中的“疾病诊断”应设置超链接，链接到第10张幻灯片");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.2);
                        scorePoints.setWrongInfoTemplet("当前目录内容“疾病诊断”的超链接未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.9异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.10
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        // Point 5.10 does the same for 疾病治疗. The description names slide 11, the
                        // SmartArt slide of points 8.1 to 8.5.
                        var hls = GetPrs.GetHyperlink(ref doc, 2, "疾病治疗");
                        foreach (var hl in hls)
                        {
                            if (hl.Key.Contains("疾病治疗"))
                            {
                                properties.Add("疾病治疗", hl.Value);
                                break;
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("5.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，第2张幻灯片中的“疾病治疗”应设置超链接，链接到第11张幻灯片");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.2);
                        scorePoints.setWrongInfoTemplet("当前目录内容“疾病治疗”的超链接未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.10异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点5.11
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        // Point 5.11 does the same for the last entry, 疾病预防. The description names
                        // slide 12.
                        var hls = GetPrs.GetHyperlink(ref doc, 2, "疾病预防");
                        foreach (var hl in hls)
                        {
                            if (hl.Key.Contains("疾病预防"))
                            {
                                properties.Add("疾病预防", hl.Value);
                                break;
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("5.11", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，第2张幻灯片中的“疾病预防”应设置超链接，链接到第12张幻灯片");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.2);
                        scorePoints.setWrongInfoTemplet("当前目录内容“疾病预防”的超链接未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.11异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6.1
                    try
                    {
                        // Point 6.1 compares the layout of slide 3. Its description asks for a
                        // two-column content layout.
                        ScorePoint scorePoints = new ScorePoint("6.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 3 }, false, CheckPrs.CheckMode.Equal));
                        scorePoints.setDescription("“" + user_file + "”中，第3张幻灯片的版式应设置为“两栏内容”");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.3);
                        scorePoints.setWrongInfoTemplet("当前版式为“{userValue}”");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.2
                    try
                    {
                        // Point 6.2 compares the background image hash of slide 3. The key carries
                        // the slide number as a prefix, 3_image_hash.
                        ScorePoint scorePoints = new ScorePoint("6.2", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 3 }, new List<string> { "3_image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoints.setDescription("“" + user_file + "”中，第3张幻灯片的背景应以“羊皮纸”纹理填充");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.5);
                        scorePoints.setWrongInfoTemplet("当前背景未以“羊皮纸”纹理填充");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.3
                    try
                    {
                        // Point 6.3 reads the cells of a table on slide 3. The key list names
                        // every cell of a 5-row, 2-column grid as row_columntc, from 1_1tc to
                        // 5_2tc, so a smaller table lacks some of these keys. The numbers 3, 1, 1,
                        // 1, 5, 2 are passed to CheckTableCellProperties unchanged, and the last
                        // two match the grid in the keys.
                        ScorePoint scorePoints = new ScorePoint("6.3", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 3, 1, 1, 1, 5, 2, new List<string> { "1_1tc", "1_2tc", "2_1tc", "2_2tc", "3_1tc", "3_2tc", "4_1tc", "4_2tc", "5_1tc", "5_2tc" }, CheckPrs.CheckMode.Equal));
                        scorePoints.setDescription("“" + user_file + "”中，第3张幻灯片右侧的文本框中应存在一个表格且包含“基本信息（见表）”下方的5行2列文本");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(1.0);
                        scorePoints.setWrongInfoTemplet("当前未插入5行2列的表格，或者表格的内容未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点6.4
                    // Point 6.4 flags a resized table. extents is added only when the frame's size
                    // differs from the fixed pair below, so an unchanged table, or no table at
                    // all, yields an empty object.
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        var table = Common.GetGraphicFrameOfTable(ref doc, 3, "", 0, 0, 12192000, 6858000, 1);
                        if (table != null)
                        {
                            // Cx and Cy are read as text and parsed as int. Changing either
                            // dimension is enough: 4038600 by 3000000 adds extents, and only the
                            // exact pair 4038600 by 2392680 leaves it out.
                            int cx = int.Parse(table.Transform.Extents.Cx.ToString());
                            int cy = int.Parse(table.Transform.Extents.Cy.ToString());
                            if (!(cx == 4038600 && cy == 2392680))
                            {
                                properties.Add("extents", true);
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，应根据内容适当调整第3张幻灯片中表格的大小");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.2);
                        scorePoints.setWrongInfoTemplet("当前表格大小未调整");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7.1
                    // Points 7.1 to 7.4 read slides 6 to 9 in the same way. Each takes the title
                    // placeholder's properties and adds the body placeholder's properties, found
                    // by the names 文本 or 内容, under a _body suffix so that the shared n_sp key does
                    // not collide in JObject.Add.
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 6 }, "", "title", new List<string> { "标题", "Title" }, 1, new List<string> { "6_sp" });
                        foreach (var kv in GetPrs.GetShapeProperties(ref doc, new List<int> { 6 }, "", "body", new List<string> { "文本", "内容" }, 1, new List<string> { "6_sp" }))
                        {
                            // Unlike point 2.1, the body values are added as tokens without
                            // ToString().Trim(), so any surrounding whitespace stays part of the
                            // compared value.
                            properties.Add(kv.Key + "_body", kv.Value);
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("7.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，第6张的标题应为“临床表现”、内容为“1.语言障碍”及其对应的文本");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.3);
                        scorePoints.setWrongInfoTemplet("当前第6张幻灯片的文本内容未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点7.2
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        // Point 7.2 applies the pattern to slide 7. The description expects the
                        // 社会交往障碍 section there.
                        JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 7 }, "", "title", new List<string> { "标题", "Title" }, 1, new List<string> { "7_sp" });
                        foreach (var kv in GetPrs.GetShapeProperties(ref doc, new List<int> { 7 }, "", "body", new List<string> { "文本", "内容" }, 1, new List<string> { "7_sp" }))
                        {
                            properties.Add(kv.Key + "_body", kv.Value);
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("7.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，第7张的标题应为“临床表现”、内容为“2. 社会交往障碍”及其对应的文本");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.3);
                        scorePoints.setWrongInfoTemplet("当前第7张幻灯片的文本内容未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点7.3
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        // Point 7.3 applies the pattern to slide 8.
                        JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 8 }, "", "title", new List<string> { "标题", "Title" }, 1, new List<string> { "8_sp" });
                        foreach (var kv in GetPrs.GetShapeProperties(ref doc, new List<int> { 8 }, "", "body", new List<string> { "文本", "内容" }, 1, new List<string> { "8_sp" }))
                        {
                            properties.Add(kv.Key + "_body", kv.Value);
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("7.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，第8张的标题应为“临床表现”、内容为“3. 兴趣......模式”及其对应的文本");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.3);
                        scorePoints.setWrongInfoTemplet("当前第8张幻灯片的文本内容未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点7.4
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        // Point 7.4 applies the pattern to slide 9, the last of the four 临床表现
                        // slides.
                        JObject properties = GetPrs.GetShapeProperties(ref doc, new List<int> { 9 }, "", "title", new List<string> { "标题", "Title" }, 1, new List<string> { "9_sp" });
                        foreach (var kv in GetPrs.GetShapeProperties(ref doc, new List<int> { 9 }, "", "body", new List<string> { "文本", "内容" }, 1, new List<string> { "9_sp" }))
                        {
                            properties.Add(kv.Key + "_body", kv.Value);
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("7.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，第9张的标题应为“临床表现”、内容为“4. 智能障碍”及其对应的文本");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.3);
                        scorePoints.setWrongInfoTemplet("当前第9张幻灯片的文本内容未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8.1
                    // Point 8.1 merges the SmartArt layout-part properties and the SmartArt data
                    // of slide 11 into one object. Add throws if the two sources share a key,
                    // which would end this point in the catch.
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = GetPrs.GetSmartArtLayoutPart(ref doc, 11, 0, 0, 12192000, 6858000, 1);
                        foreach (var kv in GetPrs.GetSmartArtData(ref doc, 11, 0, 0, 12192000, 6858000, 1))
                        {
                            properties.Add(kv.Key, kv.Value);
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("8.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，第11张幻灯片中的文本内容应转换为“表层次结构”SmartArt图形");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(1);
                        scorePoints.setWrongInfoTemplet("当前文本内容未转换为布局为“表层次结构”的SmartArt图形");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点8.2
                    // Point 8.2 adds one flag for the colour definition and one for the style
                    // definition, each only when its category value differs from the fixed string
                    // it is compared with. The colour value must also be non-empty. Neither raw
                    // value is kept, so any change away from those strings gives the same flag.
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        var color = GetPrs.GetSmartArtColor(ref doc, 11, 0, 0, 12192000, 6858000, 1);
                        if (color["colorsdef_catLst"] != null && color["colorsdef_catLst"].ToString().Length > 0 && color["colorsdef_catLst"].ToString() != "accent111200")
                        {
                            properties.Add("colorsdef_catLst", true);
                        }
                        // The style test has no length check. An empty category string therefore
                        // differs from the fixed value and still sets the flag.
                        var style = GetPrs.GetSmartArtStyle(ref doc, 11, 0, 0, 12192000, 6858000, 1);
                        if (style["styleDef_catLst"] != null && style["styleDef_catLst"].ToString() != "simple10100")
                        {
                            properties.Add("styleDef_catLst", true);
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("8.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，应适当更改第11张幻灯片中SmartArt图形的颜色、样式");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.5);
                        scorePoints.setWrongInfoTemplet("当前SmartArt的颜色和样式未更改");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点8.3
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        // Point 8.3 walks the data-model points of the SmartArt on slide 11 that
                        // have text. Each point whose text body sets a vertical text mode or a
                        // rotation is recorded under its trimmed text. Points whose direction is
                        // unchanged add no key, so the set of recorded entries is what gets
                        // compared.
                        var dataPart = Common.GetSmartArtDataPart(ref doc, 11, 0, 0, 12192000, 9144000, 1);
                        if (dataPart != null)
                        {
                            foreach (var p in dataPart.DataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(p => p.InnerText.Length > 0))
                            {
                                if (p.TextBody.BodyProperties.Vertical != null || p.TextBody.BodyProperties.Rotation != null)
                                {
                                    // Indexer assignment lets two points with the same trimmed
                                    // text share one key without throwing.
                                    properties[p.InnerText.Trim()] = true;
                                }
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("8.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，应设置第11张幻灯片中SmartArt图形二、三级文本的文字方向");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.5);
                        scorePoints.setWrongInfoTemplet("当前SmartArt二、三级文本的文字方向未更改");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点8.4
                    try
                    {
                        // Point 8.4 checks the animation of the SmartArt named 图示 on slide 11 with
                        // prefix 1. It compares the effect transition and filter, the first two
                        // time-animation values, the sound target name and the diagram build
                        // setting, all with Equal.
                        ScorePoint scorePoints = new ScorePoint("8.4", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 11, "", new List<string> { "图示" }, 1, 1, new List<int> { 1 }, new List<string> { "1_animEffect_transition", "1_animEffect_filter", "1_anim0_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_subTnLst_audio_cMediaNode_tgtEl_sndTgt_name", "1_bldGraphic_bldSub_bldDgm_bld" }, CheckPrs.CheckMode.Equal));
                        scorePoints.setDescription("“" + user_file + "”中，第11张幻灯片中SmartArt图形应设置“风铃”声逐个“弹跳”式进入的动画效果");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.8);
                        scorePoints.setWrongInfoTemplet("当前SmartArt的动画效果未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点8.5
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        // Point 8.5 reads the notes of slides 11 through 11 and strips both the
                        // full-width and the ASCII-colon form of the 备注 label, so notes written
                        // with or without the label compare the same. Replace removes every
                        // occurrence, not just a leading one; for example, 备注：文字 becomes 文字.
                        JObject properties = GetPrs.GetNotes(ref doc, 11, 11);
                        // The key is the slide number as text. When it is absent, the object is
                        // returned unchanged.
                        if (properties["11"] != null)
                            properties["11"] = properties["11"].ToString().Replace("备注：", "").Replace("备注:", "");
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("8.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，应将第11张幻灯片中左侧的红色文本作为该张幻灯片的备注文字");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.8);
                        scorePoints.setWrongInfoTemplet("当前幻灯片中的备注内容未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.5异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点9.1
                    try
                    {
                        // Point 9.1 looks for the sldNum placeholder on slides 1 to 12 under the
                        // keys 1_sp to 12_sp. Slide 1 is in the list as well, so its state is part
                        // of the compared data.
                        ScorePoint scorePoints = new ScorePoint("9.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, "", "sldNum", null, 1, new List<string> { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp", "10_sp", "11_sp", "12_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoints.setDescription("“" + user_file + "”中，除标题幻灯片外的其他幻灯片应包含幻灯片编号");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.5);
                        scorePoints.setWrongInfoTemplet("当前幻灯片编号未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点9.2
                    try
                    {
                        // Point 9.2 applies the same lookup to the ftr footer placeholder, with
                        // the same slides and keys as point 9.1.
                        ScorePoint scorePoints = new ScorePoint("9.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, "", "ftr", null, 1, new List<string> { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp", "10_sp", "11_sp", "12_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoints.setDescription("“" + user_file + "”中，除标题幻灯片外的其他幻灯片应包含内容为“儿童孤独症的干预与治疗”的页脚");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.6);
                        scorePoints.setWrongInfoTemplet("当前幻灯片页脚未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点10.1
                    try
                    {
                        // Point 10.1 compares only the theme of slide 13, the slide that follows
                        // the twelve checked elsewhere.
                        ScorePoint scorePoints = new ScorePoint("10.1", CheckPrs.CheckThemeOfSlide(ref user_doc, ref answer_doc, new List<int> { 13 }, "", CheckPrs.CheckMode.Equal));
                        scorePoints.setDescription("“" + user_file + "”中，“结束片.pptx”中的幻灯片应作为PPT.pptx的最后一张幻灯片，且保留原主题格式");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.8);
                        scorePoints.setWrongInfoTemplet("当前最后1张幻灯片未设置为“结束片.pptx”中的幻灯片, 或者未保留原主题");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点11.1
                    try
                    {
                        // Point 11.1 passes the numbers 1 and 13 to
                        // CheckSlideNumberWithTransition. These are the lowest and highest slide
                        // numbers used anywhere in Check.
                        ScorePoint scorePoints = new ScorePoint("11.1", CheckPrs.CheckSlideNumberWithTransition(ref user_doc, ref answer_doc, 1, 13, CheckPrs.CheckMode.Equal));
                        scorePoints.setDescription("“" + user_file + "”中，应为除标题幻灯片以外的其他幻灯片应用切换效果");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(1);
                        scorePoints.setWrongInfoTemplet("当前幻灯片的切换效果未设置正确");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点11.2
                    doFunc = (ref PresentationDocument doc) =>
                    {
                        JObject properties = new JObject();
                        // Point 11.2 gathers font entries from the title placeholders of slides 1
                        // to 12. Only keys containing ea, the East Asian font element, are kept.
                        var fonts = GetPrs.GetFont(ref doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, "", "title", new List<string> { "标题", "Title" });
                        foreach (var kv in fonts)
                        {
                            // This is a substring test, so any key with ea anywhere in it is kept,
                            // not only keys that end in it.
                            if (kv.Key.Contains("ea"))
                            {
                                properties.Add(kv.Key, kv.Value);
                            }
                        }
                        // The body placeholders are found by the names 内容, 文本 or Content. Their
                        // keys get a _body suffix so they cannot clash with the title keys in
                        // JObject.Add.
                        fonts = GetPrs.GetFont(ref doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12 }, "", "body", new List<string> { "内容", "文本", "Content" });
                        foreach (var kv in fonts)
                        {
                            if (kv.Key.Contains("ea"))
                            {
                                properties.Add(kv.Key + "_body", kv.Value);
                            }
                        }
                        return properties;
                    };
                    try
                    {
                        ScorePoint scorePoints = new ScorePoint("11.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, doFunc));
                        scorePoints.setDescription("“" + user_file + "”中，所有中文字体应设置为“微软雅黑”");
                        scorePoints.setSolution("");
                        scorePoints.setTotalScore(0.5);
                        scorePoints.setWrongInfoTemplet("当前中文字体未设置为“微软雅黑”");
                        scorePoints.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoints.getResult());
                        totalScore += scorePoints.getUserScore();
                        foreach (var tip in scorePoints.getWrongInfo())
                        {
                            wrongInfo.Add(tip);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    // The answer document is closed inside its own branch. The user document is
                    // closed after it, whether or not the answer document opened.
                    answer_doc.Close();
                }
                user_doc.Close();
            }
            #region 结果输出
            // data, OpenDocErrors and WrongInfo appear only when they are non-empty, while Score,
            // Count and Style are always present. Count is the number of entries in data, at most
            // 41.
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
            // Score is the plain double sum with no rounding. The setTotalScore values across the
            // points add up to 20.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            #endregion
            return results;
        }
    }
}
