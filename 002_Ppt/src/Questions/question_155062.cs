/*
 * Grades a learner's presentation against an answer presentation, opening each from its own path
 * under the same file name and running 55 scoring points in a fixed order. The points cover slide
 * size, theme, show type, slide layouts, placeholder text and fonts, WordArt, pictures,
 * animations, a table and slide transitions. Check opens the answer document only after the user
 * document has opened, and runs each point in its own try block so one failure does not stop the
 * rest. Each point wraps a CheckPrs result in a ScorePoint and adds its result to data, its score
 * to totalScore and its messages to wrongInfo. These shared fields are packed into the returned
 * JObject after both documents are closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ppt.Questions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using D = DocumentFormat.OpenXml.Drawing.Diagrams;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using Dgm = DocumentFormat.OpenXml.Drawing.Diagrams;
using VML = DocumentFormat.OpenXml.Vml;
using P = DocumentFormat.OpenXml.Presentation;
using Pic = DocumentFormat.OpenXml.Drawing.Pictures;
using NonVisualDrawingProperties = DocumentFormat.OpenXml.Drawing.NonVisualDrawingProperties;


namespace Ppt.Questions
{
    /// <summary>
    /// Check uses every field below as working state: the three JSON collectors, the running score
    /// and the open documents. None of them is reset between calls.
    /// </summary>
    class question_155062
    {
        /// <summary>
        /// The object Check returns. It is filled only after both documents are closed. Call Check
        /// at most once per instance: a second call would add to the same collectors, and
        /// JObject.Add throws when a property name such as data or Score is already present.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Holds one result object for each scoring point whose try block finished, in the order
        /// the points run. Its count becomes the Count field of the output, so a point that threw
        /// appears in neither data nor Count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Collects every message Common.OpenDoc returns for either document. It is reported under
        /// OpenDocErrors only when it is non-empty, so a clean open adds no key to the output.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// A flat list of learner-facing messages. It holds the entries each ScorePoint gives back,
        /// plus one text for each point that threw, built from a fixed label and the exception
        /// message.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points added to data. The maxima set by
        /// setTotalScore across all 55 points add up to 15.0. Because this is a double sum of
        /// tenths, the total can carry binary rounding: in double arithmetic 0.3 + 0.3 + 0.3 gives
        /// 0.8999999999999999.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// Passed to Common.OpenDoc together with user_file_path to locate the learner's
        /// presentation.
        /// </summary>
        const string user_file = "yswg.pptx";
        const string source_file = "";
        /// <summary>
        /// Same name as user_file, so the two documents are told apart only by the paths given to
        /// Check.
        /// </summary>
        const string answer_file = "yswg.pptx";

        /// <summary>
        /// Assigned through the ref argument of Common.OpenDoc. It stays null when opening fails,
        /// and then no point runs.
        /// </summary>
        PresentationDocument user_doc;
        PresentationDocument source_doc;
        /// <summary>
        /// Opened only after user_doc is non-null, and closed before user_doc is closed, so both
        /// documents stay open for every comparison.
        /// </summary>
        PresentationDocument answer_doc;

        /// <summary>
        /// Returns a constant. Check does not consult it, so it does not gate grading.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the whole grading pass and returns the summary object. If the user document does
        /// not open, the result holds only the opening errors, Score 0, Count 0 and the Style key.
        /// Each point reads both documents through ref parameters of the CheckPrs helpers, and no
        /// point reads another point's outcome.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 打开文档
            foreach (var i in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Every message OpenDoc returns is kept. The document itself comes back through
                // the ref argument and is tested right after this loop.
                openDocErrors.Add(i);
            }
            // A null user_doc means the learner's file could not be opened. The answer file is
            // then never opened and the output reports no points.
            if (user_doc != null)
            {
                // The same error list collects messages for both files, so OpenDocErrors does not
                // say which file a message belongs to unless the message itself does.
                foreach (var i in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(i);
                }
                // Without the answer document there is nothing to compare against, so no point
                // runs and only the user document is closed.
                if (answer_doc != null)
                {
                    // Every point has the same shape: build a ScorePoint from a CheckPrs result,
                    // set its texts and its maximum, then copy out the result, the score and the
                    // messages. The try confines an exception to this one point, and the next
                    // point still runs.
                    try
                    {
                        // The lambda is the extraction step: given one PresentationDocument, it
                        // returns a JObject of properties. It is passed along with both documents
                        // and CheckMode.Equal. The null that follows takes the place of the key
                        // list that only point 5.2 supplies.
                        ScorePoint sp_1_1 = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            var SlideSize = doc.PresentationPart.Presentation.SlideSize;
                            // Only the slide size's type attribute is collected, so sizes with the
                            // same type but different dimensions give equal objects. With no type
                            // the object stays empty. A null SlideSize throws at this line, and
                            // the catch below turns that into this point's message.
                            if (SlideSize.Type != null)
                            {
                                result.Add("sldSz_type", SlideSize.Type.ToString());
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        // These setters only configure the ScorePoint. The comparison itself was
                        // already run as the constructor argument above, so changing the
                        // description or the template does not change what is compared.
                        sp_1_1.setDescription("幻灯片大小应为“全屏显示（16:9）”并“确保适合”");
                        sp_1_1.setSolution("");
                        sp_1_1.setTotalScore(0.3);
                        sp_1_1.setWrongInfoTemplet("当前幻灯片大小未设置为“全屏显示（16:9）”");
                        sp_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result is added to data before the score and the messages are read.
                        // Count therefore includes this point even if it earns nothing.
                        data.Add(sp_1_1.getResult());
                        totalScore += sp_1_1.getUserScore();
                        // Messages are copied one at a time so that wrongInfo stays a single flat
                        // array. Adding the returned collection as one item would nest an array
                        // inside it.
                        foreach (var item in sp_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The label in each catch block is a fixed string. The failed point adds
                        // no entry to data and nothing to totalScore, and the learner sees only
                        // this message for it.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // CheckTheme receives both documents and Equal mode. The theme the learner
                        // must match is whatever the answer document carries, since this file
                        // names no theme of its own.
                        ScorePoint sp_1_2 = new ScorePoint("1.2", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
                        sp_1_2.setDescription("演示文稿应用“环保”主题");
                        sp_1_2.setSolution("");
                        sp_1_2.setTotalScore(0.3);
                        sp_1_2.setWrongInfoTemplet("当前未设置“环保”主题");
                        sp_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_1_2.getResult());
                        totalScore += sp_1_2.getUserScore();
                        foreach (var item in sp_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // CheckPlayMode compares the show settings of the two documents. Under
                        // Equal, the user's show type must match the answer's.
                        ScorePoint sp_1_3 = new ScorePoint("1.3", CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc, CheckPrs.CheckMode.Equal));
                        sp_1_3.setDescription("放映方式应为“观众自行浏览（窗口）”");
                        sp_1_3.setSolution("");
                        sp_1_3.setTotalScore(0.3);
                        sp_1_3.setWrongInfoTemplet("当前演示文稿的放映类型未设置为“观众自行浏览（窗口）”");
                        sp_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_1_3.getResult());
                        totalScore += sp_1_3.getUserScore();
                        foreach (var item in sp_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the layout of slide 1 with the answer's slide 1. The slide list
                        // could name several slides, but here it holds one.
                        ScorePoint sp_2_1 = new ScorePoint("2.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 1 }, false, CheckPrs.CheckMode.Equal));
                        sp_2_1.setDescription("第1张幻灯片中，版式应为“标题幻灯片”");
                        sp_2_1.setSolution("");
                        sp_2_1.setTotalScore(0.2);
                        sp_2_1.setWrongInfoTemplet("当前在第1张幻灯片中，版式未修改为“标题幻灯片”");
                        sp_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_2_1.getResult());
                        totalScore += sp_2_1.getUserScore();
                        foreach (var item in sp_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // ctrTitle is the OOXML placeholder type of a title slide's centred title,
                        // and 标题 is the shape-name list. Together they pick the shape whose 1_sp
                        // entry is compared. Key prefixes follow the slide number (1_sp here, 3_sp
                        // on slide 3), so the prefix must change whenever the slide list does.
                        ScorePoint sp_2_2 = new ScorePoint("2.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string> { "1_sp" }, CheckPrs.CheckMode.Equal));
                        sp_2_2.setDescription("第1张幻灯片中，主标题应为“冰淇淋的加工”");
                        sp_2_2.setSolution("");
                        sp_2_2.setTotalScore(0.2);
                        sp_2_2.setWrongInfoTemplet("当前第1张幻灯片的主标题内容设置错误");
                        sp_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_2_2.getResult());
                        totalScore += sp_2_2.getUserScore();
                        foreach (var item in sp_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same lookup as 2.2, but it selects by the subTitle placeholder type and
                        // the 副标题 name, and compares that shape's 1_sp entry.
                        ScorePoint sp_2_3 = new ScorePoint("2.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string> { "1_sp" }, CheckPrs.CheckMode.Equal));
                        sp_2_3.setDescription("第1张幻灯片中，副标题应为“培训教程”");
                        sp_2_3.setSolution("");
                        sp_2_3.setTotalScore(0.2);
                        sp_2_3.setWrongInfoTemplet("当前第1张幻灯片的副标题内容设置错误");
                        sp_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_2_3.getResult());
                        totalScore += sp_2_3.getUserScore();
                        foreach (var item in sp_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The key walks sp, txBody, the first paragraph p0, its first run r0 and
                        // that run's rPr to the sz attribute, so only the first run of the first
                        // paragraph is checked. OOXML stores sz in hundredths of a point, so 60 pt
                        // reads 6000.
                        ScorePoint sp_2_4 = new ScorePoint("2.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                        sp_2_4.setDescription("第1张幻灯片中，主标题应为60磅");
                        sp_2_4.setSolution("");
                        sp_2_4.setTotalScore(0.2);
                        sp_2_4.setWrongInfoTemplet("当前第1张幻灯片的主标题字号未设置为60磅");
                        sp_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_2_4.getResult());
                        totalScore += sp_2_4.getUserScore();
                        foreach (var item in sp_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // In OOXML run properties, the ea element holds the East Asian typeface.
                        // This key therefore reads the font used for CJK characters in the
                        // subtitle's first run, not its latin font.
                        ScorePoint sp_2_5 = new ScorePoint("2.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_ea_typeface" }, CheckPrs.CheckMode.Equal));
                        sp_2_5.setDescription("第1张幻灯片中，副标题应为黑体");
                        sp_2_5.setSolution("");
                        sp_2_5.setTotalScore(0.2);
                        sp_2_5.setWrongInfoTemplet("当前第1张幻灯片的副标题未设置字体为“黑体”");
                        sp_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_2_5.getResult());
                        totalScore += sp_2_5.getUserScore();
                        foreach (var item in sp_2_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same path as 2.4, applied to the subtitle shape. At hundredths of a
                        // point, 32 pt reads 3200.
                        ScorePoint sp_2_6 = new ScorePoint("2.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string> { "副标题" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                        sp_2_6.setDescription("第1张幻灯片中，副标题应为32磅");
                        sp_2_6.setSolution("");
                        sp_2_6.setTotalScore(0.2);
                        sp_2_6.setWrongInfoTemplet("当前第1张幻灯片的副标题字号未设置为32磅");
                        sp_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_2_6.getResult());
                        totalScore += sp_2_6.getUserScore();
                        foreach (var item in sp_2_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the layout of slide 2 with the answer's slide 2, in the same
                        // way as 2.1.
                        ScorePoint sp_3_1 = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 2 }, false, CheckPrs.CheckMode.Equal));
                        sp_3_1.setDescription("第2张幻灯片中，版式应为“空白”");
                        sp_3_1.setSolution("");
                        sp_3_1.setTotalScore(0.2);
                        sp_3_1.setWrongInfoTemplet("当前在第2张幻灯片中，版式未修改为“空白”");
                        sp_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_1.getResult());
                        totalScore += sp_3_1.getUserScore();
                        foreach (var item in sp_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Turns the raw horizontal offset into a flag. A position close enough to
                        // the target therefore passes even when its exact EMU value differs from
                        // the answer's.
                        ScorePoint sp_3_2 = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // With empty selectors, a null name list and index 1,
                            // GetShapeProperties picks a shape on slide 2. The key reads the x
                            // attribute of that shape's xfrm offset.
                            JObject PropertiesOfDrawing = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "", null, 1, new List<string> { "2_sp_spPr_xfrm_off_x" });
                            if (PropertiesOfDrawing["2_sp_spPr_xfrm_off_x"] != null)
                            {
                                try
                                {
                                    // Offsets are in EMUs, at 360000 per centimetre, so 6.2 cm is
                                    // 2232000, which lies inside the open range 2230000 to
                                    // 2235000. A value of 2240000 (about 6.22 cm) fails the test
                                    // and adds nothing, leaving an empty object instead of one
                                    // holding true.
                                    if (int.Parse(PropertiesOfDrawing["2_sp_spPr_xfrm_off_x"].ToString()) > 2230000 && int.Parse(PropertiesOfDrawing["2_sp_spPr_xfrm_off_x"].ToString()) < 2235000)
                                    {
                                        result.Add("highth", true);
                                    }
                                }
                                catch
                                {
                                    // A value that does not parse as an int lands here and records
                                    // false, which cannot equal a passing true. A missing key
                                    // skips the whole block, and the object stays empty.
                                    result.Add("highth", false);
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp_3_2.setDescription("第2张幻灯片中，艺术字水平位置应为：6.2厘米，自左上角");
                        sp_3_2.setSolution("");
                        sp_3_2.setTotalScore(0.3);
                        sp_3_2.setWrongInfoTemplet("当前艺术字水平距幻灯片左侧边缘的距离未设置为6.2厘米");
                        sp_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_2.getResult());
                        totalScore += sp_3_2.getUserScore();
                        foreach (var item in sp_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_3_3 = new ScorePoint("3.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // Same scheme as 3.2, applied to the y offset. At 360000 EMU per
                            // centimetre, 5.2 cm is 1872000, inside the open range 1870000 to
                            // 1875000. A value of 1880000 (about 5.22 cm) adds nothing.
                            JObject PropertiesOfDrawing = GetPrs.GetShapeProperties(ref doc, new List<int> { 2 }, "", "", null, 1, new List<string> { "2_sp_spPr_xfrm_off_y" });
                            if (PropertiesOfDrawing["2_sp_spPr_xfrm_off_y"] != null)
                            {
                                try
                                {
                                    if (int.Parse(PropertiesOfDrawing["2_sp_spPr_xfrm_off_y"].ToString()) > 1870000 && int.Parse(PropertiesOfDrawing["2_sp_spPr_xfrm_off_y"].ToString()) < 1875000)
                                    {
                                        result.Add("highth", true);
                                    }
                                }
                                catch
                                {
                                    result.Add("highth", false);
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp_3_3.setDescription("第2张幻灯片中，艺术字垂直位置应为：5.2厘米，自左上角");
                        sp_3_3.setSolution("");
                        sp_3_3.setTotalScore(0.3);
                        sp_3_3.setWrongInfoTemplet("当前艺术字垂直距幻灯片上侧边缘的距离未设置为5.2厘米");
                        sp_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_3.getResult());
                        totalScore += sp_3_3.getUserScore();
                        foreach (var item in sp_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Two attributes stand for the WordArt style: the dir of the outer shadow
                        // in the first run's effect list, and the scheme colour of the run
                        // outline's solid fill. Both must match the answer, and no other part of
                        // the style is compared here.
                        ScorePoint sp_3_4 = new ScorePoint("3.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "", null, 1, new List<string> { "2_sp_txBody_p0_r0_rPr_effectLst_outerShdw_dir", "2_sp_txBody_p0_r0_rPr_ln_solidFill_schemeClr_val" }, CheckPrs.CheckMode.Equal));
                        sp_3_4.setDescription("第2张幻灯片，艺术字样式应为“填充-黑色，文本1，轮廓-背景1，清晰阴影-着色1”");
                        sp_3_4.setSolution("");
                        sp_3_4.setTotalScore(0.3);
                        sp_3_4.setWrongInfoTemplet("当前第2张幻灯片，艺术字样式设置错误");
                        sp_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_4.getResult());
                        totalScore += sp_3_4.getUserScore();
                        foreach (var item in sp_3_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The key stops at the first paragraph (p0) of the shape's text body, so
                        // what is compared is tied to that first paragraph rather than to the
                        // whole text box.
                        ScorePoint sp_3_5 = new ScorePoint("3.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "", null, 1, new List<string> { "2_sp_txBody_p0" }, CheckPrs.CheckMode.Equal));
                        sp_3_5.setDescription("第2张幻灯片中，艺术字内容应为“动手制作”");
                        sp_3_5.setSolution("");
                        sp_3_5.setTotalScore(0.3);
                        sp_3_5.setWrongInfoTemplet("当前第2张幻灯片，艺术字内容设置错误");
                        sp_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_5.getResult());
                        totalScore += sp_3_5.getUserScore();
                        foreach (var item in sp_3_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Unlike 3.4, 3.5 and 3.7, this call passes a name list (Rectangle, 文本,
                        // 矩形) to choose the shape, then compares the first run's sz. At hundredths
                        // of a point, 88 pt reads 8800.
                        ScorePoint sp_3_6 = new ScorePoint("3.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "", new List<string> { "Rectangle", "文本", "矩形" }, 1, new List<string> { "2_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                        sp_3_6.setDescription("第2张幻灯片中，艺术字应为88磅");
                        sp_3_6.setSolution("");
                        sp_3_6.setTotalScore(0.3);
                        sp_3_6.setWrongInfoTemplet("当前幻灯片中艺术字的字号未设置为88磅");
                        sp_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_6.getResult());
                        totalScore += sp_3_6.getUserScore();
                        foreach (var item in sp_3_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // In OOXML, prstTxWarp under bodyPr is the preset text warp, and its prst
                        // attribute names the warp shape. That attribute is the only value this
                        // point compares.
                        ScorePoint sp_3_7 = new ScorePoint("3.7", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "", null, 1, new List<string> { "2_sp_txBody_bodyPr_prstTxWarp_prst" }, CheckPrs.CheckMode.Equal));
                        sp_3_7.setDescription("第2张幻灯片中，艺术字文本效果应为“转换/弯曲/停止”");
                        sp_3_7.setSolution("");
                        sp_3_7.setTotalScore(0.3);
                        sp_3_7.setWrongInfoTemplet("当前艺术字的文字效果设置错误");
                        sp_3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_7.getResult());
                        totalScore += sp_3_7.getUserScore();
                        foreach (var item in sp_3_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Reduces the WordArt animation on slide 2 to two values: whether its
                        // effect filter names the barn effect, and its transition. The exact
                        // effect option is left to point 3.9.
                        ScorePoint sp_3_8 = new ScorePoint("3.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject jobj = new JObject();
                            // Reads slide 2's animations for the shape picked by the name list.
                            // The 1_ prefix on the keys read below comes from this result.
                            jobj = GetPrs.GetShapeAnimationsR(ref doc, 2, "", "", new List<string> { "Rectangle", "文本", "矩形" }, 1, 1, new List<int> { 1 }, true);
                            // Any filter string that contains barn is stored as plain barn.
                            // Filters that differ only in the text around barn therefore count as
                            // the same, while a missing or different filter leaves the key out.
                            if (jobj["1_animEffect_filter"] != null && jobj["1_animEffect_filter"].ToString().Contains("barn"))
                            {
                                result.Add("1_animEffect_filter", "barn");
                            }
                            // The transition is copied unchanged, so it has to equal the answer's
                            // value exactly, unlike the filter above.
                            if (jobj["1_animEffect_transition"] != null)
                            {
                                result.Add("1_animEffect_transition", jobj["1_animEffect_transition"]);
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp_3_8.setDescription("第2张幻灯片中，艺术字动画应为“进入/劈裂”");
                        sp_3_8.setSolution("");
                        sp_3_8.setTotalScore(0.3);
                        sp_3_8.setWrongInfoTemplet("当前第2张幻灯片中，艺术字动画设置错误");
                        sp_3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_8.getResult());
                        totalScore += sp_3_8.getUserScore();
                        foreach (var item in sp_3_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.15异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the full 1_animEffect_filter value, with the same shape
                        // selection as 3.8. The option text that 3.8 stripped away therefore
                        // decides this point.
                        ScorePoint sp_3_9 = new ScorePoint("3.9", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 2, "", "", new List<string> { "Rectangle", "文本", "矩形" }, 1, 1, new List<int> { 1 }, new List<string> { "1_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                        sp_3_9.setDescription("第2张幻灯片中，艺术字动画效果选项应为“中央向左右展开”");
                        sp_3_9.setSolution("");
                        sp_3_9.setTotalScore(0.3);
                        sp_3_9.setWrongInfoTemplet("当前第2张幻灯片中，艺术字动画效果未设置为“中央向左右展开”");
                        sp_3_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_9.getResult());
                        totalScore += sp_3_9.getUserScore();
                        foreach (var item in sp_3_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.9异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Reads whether master shapes show on slide 2. The slide's own
                        // showMasterSp attribute wins. If the slide has none, the layout's value
                        // is used, because in OOXML a slide without the attribute follows its
                        // layout.
                        ScorePoint sp_3_10 = new ScorePoint("3.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // A null slide gives an empty object, which cannot equal an answer
                            // that carries the attribute.
                            var PropertiesOfSlide = Common.GetSlide(ref doc, 2);
                            if (PropertiesOfSlide != null)
                            {
                                // The slide attribute is checked first and the layout attribute
                                // second, and with neither set the object stays empty. A slide
                                // part with no layout part would throw on the layout path and be
                                // reported by the catch.
                                if (PropertiesOfSlide.ShowMasterShapes != null)
                                {
                                    result.Add("sld_showMasterSp", PropertiesOfSlide.ShowMasterShapes.ToString());
                                }
                                else if (PropertiesOfSlide.SlidePart.SlideLayoutPart.SlideLayout.ShowMasterShapes != null)
                                {
                                    result.Add("sld_showMasterSp", PropertiesOfSlide.SlidePart.SlideLayoutPart.SlideLayout.ShowMasterShapes.ToString());
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp_3_10.setDescription("第2张幻灯片中，应隐藏幻灯片的背景图形");
                        sp_3_10.setSolution("");
                        sp_3_10.setTotalScore(0.3);
                        sp_3_10.setWrongInfoTemplet("当前第2张幻灯片中，未隐藏幻灯片的背景图形");
                        sp_3_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3_10.getResult());
                        totalScore += sp_3_10.getUserScore();
                        foreach (var item in sp_3_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.10异常" + ex.Message + "");
                    }
                    try
                    {
                        // Compares the layout of slide 3 with the answer's slide 3, as in 2.1.
                        ScorePoint sp_4_1 = new ScorePoint("4.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 3 }, false, CheckPrs.CheckMode.Equal));
                        sp_4_1.setDescription("第3张幻灯片中，版式应为“两栏内容”");
                        sp_4_1.setSolution("");
                        sp_4_1.setTotalScore(0.3);
                        sp_4_1.setWrongInfoTemplet("当前在第3张幻灯片中，版式未修改为“两栏内容”");
                        sp_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_4_1.getResult());
                        totalScore += sp_4_1.getUserScore();
                        foreach (var item in sp_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Uses the ctrTitle type again, now on slide 3, with the key prefix
                        // changed to 3 to match the slide number.
                        ScorePoint sp_4_2 = new ScorePoint("4.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 3 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string> { "3_sp" }, CheckPrs.CheckMode.Equal));
                        sp_4_2.setDescription("第3张幻灯片中，主标题应为“冰淇淋的定义”");
                        sp_4_2.setSolution("");
                        sp_4_2.setTotalScore(0.3);
                        sp_4_2.setWrongInfoTemplet("当前第3张幻灯片的主标题内容设置错误");
                        sp_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_4_2.getResult());
                        totalScore += sp_4_2.getUserScore();
                        foreach (var item in sp_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Picks a picture on slide 3 by the four numbers after the slide number
                        // and compares its image_hash entry under Equal. Points 6.5 and 7.4
                        // compare the same key under CheckImage instead.
                        ScorePoint sp_4_3 = new ScorePoint("4.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 4096000, 0, 12192000, 6858000, new List<string> { "image_hash" }, CheckPrs.CheckMode.Equal));
                        sp_4_3.setDescription("第3张幻灯片中，右侧内容区应插入图片PPT1.jpg");
                        sp_4_3.setSolution("");
                        sp_4_3.setTotalScore(0.3);
                        sp_4_3.setWrongInfoTemplet("当前第3张幻灯片中右侧未插入图片“PPT1.jpg”或插入错误");
                        sp_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_4_3.getResult());
                        totalScore += sp_4_3.getUserScore();
                        foreach (var item in sp_4_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Preset geometry and the sRGB colour of the picture's solid fill stand
                        // for the picture style. This call passes 0 as the first selection number,
                        // where 4.3 and 4.5 pass 4096000.
                        ScorePoint sp_4_4 = new ScorePoint("4.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 0, 0, 12192000, 6858000, new List<string> { "pic_spPr_prstGeom_prst", "pic_spPr_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        sp_4_4.setDescription("第3张幻灯片中，图片样式应为“剪去对角，白色”");
                        sp_4_4.setSolution("");
                        sp_4_4.setTotalScore(0.3);
                        sp_4_4.setWrongInfoTemplet("当前图片未设置样式“剪去对角, 白色”");
                        sp_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_4_4.getResult());
                        totalScore += sp_4_4.getUserScore();
                        foreach (var item in sp_4_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // In OOXML, bevelT under sp3d is the top bevel, and prst names its preset.
                        // That name is all this point compares.
                        ScorePoint sp_4_5 = new ScorePoint("4.5", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 4096000, 0, 12192000, 6858000, new List<string> { "pic_spPr_sp3d_bevelT_prst" }, CheckPrs.CheckMode.Equal));
                        sp_4_5.setDescription("第3张幻灯片中，图片效果应为“棱台/艺术装饰”");
                        sp_4_5.setSolution("");
                        sp_4_5.setTotalScore(0.3);
                        sp_4_5.setWrongInfoTemplet("当前第3张幻灯片的图片效果设置错误");
                        sp_4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_4_5.getResult());
                        totalScore += sp_4_5.getUserScore();
                        foreach (var item in sp_4_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.6异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the layout of slide 4 with the answer's slide 4, as in 2.1.
                        ScorePoint sp_5_1 = new ScorePoint("5.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 4 }, false, CheckPrs.CheckMode.Equal));
                        sp_5_1.setDescription("第4张幻灯片中，版式应为“标题和内容”");
                        sp_5_1.setSolution("");
                        sp_5_1.setTotalScore(0.3);
                        sp_5_1.setWrongInfoTemplet("当前第4张幻灯片中，版式未修改为“标题和内容”");
                        sp_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_5_1.getResult());
                        totalScore += sp_5_1.getUserScore();
                        foreach (var item in sp_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Gathers the effect, the filter and two animated string values from the
                        // title animation on slide 4, and stores each under the short name it was
                        // searched by. This is the only lambda point that passes a key list after
                        // the lambda instead of null.
                        ScorePoint sp_5_2 = new ScorePoint("5.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject jobj = new JObject();
                            List<string> strlst = new List<string>();
                            strlst.Add("animEffect_transition");
                            strlst.Add("animEffect_filter");
                            strlst.Add("anim0_tavLst_tav1_val_strVal_val");
                            strlst.Add("anim1_tavLst_tav1_val_strVal_val");
                            // Looks at the slide 4 shape matching the title placeholder type and
                            // the 标题 name, for animation numbers 1 to 3. Keys are matched below by
                            // substring, so any text in front of the wanted name does not matter.
                            jobj = GetPrs.GetShapeAnimations(ref doc, 4, "", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1, 2, 3 }, true);
                            // The outer loop fixes the order of the result keys. The inner loop
                            // takes the first jobj key that contains the wanted name and stops
                            // there. For example, if jobj held a_animEffect_filter and then
                            // b_animEffect_filter, only the first value is kept, under
                            // animEffect_filter.
                            foreach (var item in strlst)
                            {
                                foreach (var item1 in jobj)
                                {
                                    if (item1.Key.Contains(item))
                                    {
                                        // The indexer stores the value under the short name. A
                                        // wanted name with no matching key is simply absent, which
                                        // makes the object differ from one that has it.
                                        result[item] = item1.Value;
                                        break;
                                    }
                                }
                            }
                            return result;
                        }, new List<string> { "anim0_tavLst_tav1_val_strVal_val", "anim1_tavLst_tav1_val_strVal_val", "animEffect" }, CheckPrs.CheckMode.Equal));
                        sp_5_2.setDescription("第4张幻灯片中，标题动画应为“进入/浮入”");
                        sp_5_2.setSolution("");
                        sp_5_2.setTotalScore(0.3);
                        sp_5_2.setWrongInfoTemplet("当前第4张幻灯片中，标题动画设置错误");
                        sp_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_5_2.getResult());
                        totalScore += sp_5_2.getUserScore();
                        foreach (var item in sp_5_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.15异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Runs the same search as 5.2, adding the tav0 values of anim0 and anim1.
                        // The first keyframe values of both animated properties therefore have to
                        // match as well, and no key list is passed after the lambda.
                        ScorePoint sp_5_3 = new ScorePoint("5.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject jobj = new JObject();
                            List<string> strlst = new List<string>();
                            strlst.Add("animEffect_transition");
                            strlst.Add("animEffect_filter");
                            strlst.Add("anim0_tavLst_tav1_val_strVal_val");
                            strlst.Add("anim1_tavLst_tav1_val_strVal_val");
                            strlst.Add("anim1_tavLst_tav0_val_strVal_val");
                            strlst.Add("anim0_tavLst_tav0_val_strVal_val");
                            jobj = GetPrs.GetShapeAnimations(ref doc, 4, "", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1, 2, 3 }, true);
                            foreach (var item in strlst)
                            {
                                foreach (var item1 in jobj)
                                {
                                    if (item1.Key.Contains(item))
                                    {
                                        result[item] = item1.Value;
                                        break;
                                    }
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp_5_3.setDescription("第4张幻灯片中，标题动画效果选项应为“下浮”");
                        sp_5_3.setSolution("");
                        sp_5_3.setTotalScore(0.3);
                        sp_5_3.setWrongInfoTemplet("当前第4张幻灯片中，标题动画效果设置错误");
                        sp_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_5_3.getResult());
                        totalScore += sp_5_3.getUserScore();
                        foreach (var item in sp_5_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.15异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Keeps only the time node's nodeType. In OOXML this attribute separates
                        // click-started effects from those starting with or after the previous
                        // one, which is the start setting this point names.
                        ScorePoint sp_5_4 = new ScorePoint("5.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject jobj = new JObject();
                            List<string> strlst = new List<string>();
                            strlst.Add("cTn_nodeType");
                            jobj = GetPrs.GetShapeAnimations(ref doc, 4, "", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1, 2, 3 }, true);
                            foreach (var item in strlst)
                            {
                                foreach (var item1 in jobj)
                                {
                                    if (item1.Key.Contains(item))
                                    {
                                        result[item] = item1.Value;
                                        break;
                                    }
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp_5_4.setDescription("第4张幻灯片中，标题动画开始应为“与上一动画同时”");
                        sp_5_4.setSolution("");
                        sp_5_4.setTotalScore(0.3);
                        sp_5_4.setWrongInfoTemplet("当前第4张幻灯片中，标题动画开始方式设置错误");
                        sp_5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_5_4.getResult());
                        totalScore += sp_5_4.getUserScore();
                        foreach (var item in sp_5_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.15异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Keeps the first cond delay found. OOXML timing delays are in
                        // milliseconds, so 1.25 seconds reads 1250. Because the first substring
                        // match wins, the value taken is the one on whichever key containing
                        // cond_delay comes first in jobj.
                        ScorePoint sp_5_5 = new ScorePoint("5.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject jobj = new JObject();
                            List<string> strlst = new List<string>();
                            strlst.Add("cond_delay");
                            jobj = GetPrs.GetShapeAnimations(ref doc, 4, "", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1, 2, 3 }, true);
                            foreach (var item in strlst)
                            {
                                foreach (var item1 in jobj)
                                {
                                    if (item1.Key.Contains(item))
                                    {
                                        result[item] = item1.Value;
                                        break;
                                    }
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp_5_5.setDescription("第4张幻灯片中，标题动画应“延迟1.25秒”");
                        sp_5_5.setSolution("");
                        sp_5_5.setTotalScore(0.3);
                        sp_5_5.setWrongInfoTemplet("当前第4张幻灯片中，标题动画延迟设置错误");
                        sp_5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_5_5.getResult());
                        totalScore += sp_5_5.getUserScore();
                        foreach (var item in sp_5_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The text fragment, the body placeholder type and the 文本/内容 names select
                        // the content shape on slide 4. In OOXML, presetClass separates entrance,
                        // exit and emphasis effects, and the tav0 value of anim1 is kept beside
                        // it.
                        ScorePoint sp_5_6 = new ScorePoint("5.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject jobj = new JObject();
                            List<string> strlst = new List<string>();
                            strlst.Add("cTn_presetClass");
                            strlst.Add("anim1_tavLst_tav0_val_strVal_val");
                            jobj = GetPrs.GetShapeAnimations(ref doc, 4, "按脂肪含量分为甲、乙、丙、丁四种", "body", new List<string> { "文本", "内容" }, 1, 1, new List<int> { 1, 2, 3 }, true);
                            foreach (var item in strlst)
                            {
                                foreach (var item1 in jobj)
                                {
                                    if (item1.Key.Contains(item))
                                    {
                                        result[item] = item1.Value;
                                        break;
                                    }
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp_5_6.setDescription("第4张幻灯片中，内容文本动画应为“进入/字幕式”");
                        sp_5_6.setSolution("");
                        sp_5_6.setTotalScore(0.3);
                        sp_5_6.setWrongInfoTemplet("当前第4张幻灯片中，文本动画设置错误");
                        sp_5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_5_6.getResult());
                        totalScore += sp_5_6.getUserScore();
                        foreach (var item in sp_5_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.15异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Uses the same shape and search as 5.6. The 3_bldP_bld name matches the
                        // bld attribute of a paragraph build entry, which in OOXML records how the
                        // text is built, for example by paragraph. The tav0 value of anim1 is
                        // compared again here.
                        ScorePoint sp_5_7 = new ScorePoint("5.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject jobj = new JObject();
                            List<string> strlst = new List<string>();
                            strlst.Add("3_bldP_bld");
                            strlst.Add("anim1_tavLst_tav0_val_strVal_val");
                            jobj = GetPrs.GetShapeAnimations(ref doc, 4, "按脂肪含量分为甲、乙、丙、丁四种", "body", new List<string> { "文本", "内容" }, 1, 1, new List<int> { 1, 2, 3 }, true);
                            foreach (var item in strlst)
                            {
                                foreach (var item1 in jobj)
                                {
                                    if (item1.Key.Contains(item))
                                    {
                                        result[item] = item1.Value;
                                        break;
                                    }
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp_5_7.setDescription("第4张幻灯片中，内容文本动画效果选项应为“按段落”");
                        sp_5_7.setSolution("");
                        sp_5_7.setTotalScore(0.3);
                        sp_5_7.setWrongInfoTemplet("当前第4张幻灯片中，文本动画效果设置错误");
                        sp_5_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_5_7.getResult());
                        totalScore += sp_5_7.getUserScore();
                        foreach (var item in sp_5_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.15异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Takes the object from GetHasTextInSlide, called with 5, 5 and the given
                        // sentence, and adds a newadd flag only when the presentation has exactly
                        // 8 slides.
                        ScorePoint sp_6_1 = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject PropertiesOfSlide = GetPrs.GetHasTextInSlide(ref doc, 5, 5, "水是乳品冷饮生产中不可缺少的一种重要原料", false);
                            var presentation = doc.PresentationPart.Presentation;
                            // The count must be exactly 8. With 7 or 9 slides, newadd is left out
                            // and the object no longer matches one that has it. A missing
                            // SlideIdList is treated the same way.
                            if (presentation.SlideIdList != null && presentation.SlideIdList.Count() == 8)
                            {
                                PropertiesOfSlide.Add("newadd", true);
                            }
                            return PropertiesOfSlide;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp_6_1.setDescription("第5张幻灯片之后应插入3张新幻灯片");
                        sp_6_1.setSolution("");
                        sp_6_1.setTotalScore(0.3);
                        sp_6_1.setWrongInfoTemplet("当前未在第5张幻灯片前插入3张新幻灯片");
                        sp_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_6_1.getResult());
                        totalScore += sp_6_1.getUserScore();
                        foreach (var item in sp_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the layout of slide 6 with the answer's slide 6, as in 2.1.
                        ScorePoint sp_6_2 = new ScorePoint("6.2", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 6 }, false, CheckPrs.CheckMode.Equal));
                        sp_6_2.setDescription("第6张幻灯片中，版式应为“两栏内容”");
                        sp_6_2.setSolution("");
                        sp_6_2.setTotalScore(0.3);
                        sp_6_2.setWrongInfoTemplet("当前第6张幻灯片中，版式未修改为“两栏内容”");
                        sp_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_6_2.getResult());
                        totalScore += sp_6_2.getUserScore();
                        foreach (var item in sp_6_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Selects by the title placeholder type (not ctrTitle) on slide 6, with
                        // the key prefix 6 to match.
                        ScorePoint sp_6_3 = new ScorePoint("6.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 6 }, "", "title", new List<string> { "标题" }, 1, new List<string> { "6_sp" }, CheckPrs.CheckMode.Equal));
                        sp_6_3.setDescription("第6张幻灯片中，标题应为“原料及作用”");
                        sp_6_3.setSolution("");
                        sp_6_3.setTotalScore(0.2);
                        sp_6_3.setWrongInfoTemplet("当前第6张幻灯片中，标题设置错误");
                        sp_6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_6_3.getResult());
                        totalScore += sp_6_3.getUserScore();
                        foreach (var item in sp_6_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Grades the left content box of slide 6 on two values: its trimmed text
                        // under key 9, and a flag set when its left edge lies below 4000000 EMU
                        // (about 11.1 cm at 360000 per centimetre). A shape without its own
                        // position falls back to the matching layout placeholder.
                        ScorePoint sp_6_4 = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject tempValues = new JObject();
                            var slide = Common.GetSlide(ref doc, 6);
                            if (slide != null)
                            {
                                // The shape is found by its text fragment and the 文本/内容 names.
                                // Without a match the object stays empty.
                                var shape = Common.GetShape(slide, "由于脂肪在", "", new List<string> { "文本", "内容" }, 1);
                                if (shape != null)
                                {
                                    // InnerText joins all of the shape's text with no separators
                                    // between paragraphs. Trim removes only the outer whitespace.
                                    result.Add("9", shape.InnerText.Trim());
                                    // Flattens the shape's attributes into tempValues under path
                                    // keys that begin with the shape's local name. That is why the
                                    // keys read below start with sp_.
                                    Common.GetAllAttributes(shape, shape.LocalName, ref tempValues);
                                    if (tempValues["sp_spPr_xfrm_off_x"] != null)
                                    {
                                        // An own offset of 3000000 sets the flag, while 6000000
                                        // does not. Once the shape has its own offset, the layout
                                        // is never consulted, even when that offset fails the
                                        // test.
                                        if (int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) < 4000000)
                                        {
                                            result.Add("sp_spPr_xfrm_off_x", true);
                                        }
                                    }
                                    else if (tempValues["sp_nvSpPr_nvPr_ph_idx"] != null)
                                    {
                                        // A placeholder without its own xfrm takes its position
                                        // from the layout placeholder with the same idx. The
                                        // layout's shape tree is therefore searched for that
                                        // index, comparing the two index values as strings. If no
                                        // layout shape matches, no flag is set.
                                        var layoutShape = slide.SlidePart.SlideLayoutPart.SlideLayout.CommonSlideData.ShapeTree.Elements<P.Shape>().Where(sp => sp.NonVisualShapeProperties.ApplicationNonVisualDrawingProperties?.PlaceholderShape?.Index?.ToString() == tempValues["sp_nvSpPr_nvPr_ph_idx"].ToString()).FirstOrDefault();
                                        if (layoutShape != null)
                                        {
                                            // Clearing tempValues first keeps the slide shape's
                                            // entries from mixing with the layout shape's, so the
                                            // offset read next belongs to the layout shape.
                                            tempValues.RemoveAll();
                                            Common.GetAllAttributes(layoutShape, layoutShape.LocalName, ref tempValues);
                                            // Applies the same 4000000 limit as for an offset set
                                            // on the slide. A layout shape without an offset adds
                                            // no flag.
                                            if (tempValues["sp_spPr_xfrm_off_x"] != null && int.Parse(tempValues["sp_spPr_xfrm_off_x"].ToString()) < 4000000)
                                            {
                                                result.Add("sp_spPr_xfrm_off_x", true);
                                            }
                                        }
                                    }
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp_6_4.setDescription("第6张幻灯片中，左侧文本区应正确");
                        sp_6_4.setSolution("");
                        sp_6_4.setTotalScore(0.3);
                        sp_6_4.setWrongInfoTemplet("第6张幻灯片中，左侧内容区文本错误");
                        sp_6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_6_4.getResult());
                        totalScore += sp_6_4.getUserScore();
                        foreach (var item in sp_6_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Uses the same selection numbers as 4.3, now on slide 6, but compares
                        // under CheckImage rather than Equal.
                        ScorePoint sp_6_5 = new ScorePoint("6.5", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 6, 4096000, 0, 12192000, 6858000, new List<string> { "image_hash" }, CheckPrs.CheckMode.CheckImage));
                        sp_6_5.setDescription("第6张幻灯片中，右侧图片区应插入图片PPT2.jpg");
                        sp_6_5.setSolution("");
                        sp_6_5.setTotalScore(0.3);
                        sp_6_5.setWrongInfoTemplet("当前第6张幻灯片中右侧未插入图片“PPT2.jpg”或插入错误");
                        sp_6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_6_5.getResult());
                        totalScore += sp_6_5.getUserScore();
                        foreach (var item in sp_6_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Collects the effect filter, the transition, the preset class and the
                        // delay under animRot0 for the picture animation on slide 6. It uses the
                        // same first-substring-match loop as 5.2, so each value comes from the
                        // first key that contains its name.
                        ScorePoint sp_6_6 = new ScorePoint("6.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject jobj = new JObject();
                            List<string> strlst = new List<string>();
                            strlst.Add("animEffect_filter");
                            strlst.Add("animEffect_transition");
                            strlst.Add("cTn_presetClass");
                            strlst.Add("animRot0_cBhvr_cTn_stCondLst_cond_delay");
                            // Selects the picture on slide 6 by the same four numbers used in 4.4,
                            // with index 1, one animation and animation numbers 1 to 3.
                            jobj = GetPrs.GetPictureAnimations(ref doc, 6, 0, 0, 12192000, 6858000, 1, 1, new List<int> { 1, 2, 3 });
                            foreach (var item in strlst)
                            {
                                foreach (var item1 in jobj)
                                {
                                    if (item1.Key.Contains(item))
                                    {
                                        result[item] = item1.Value;
                                        break;
                                    }
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp_6_6.setDescription("第6张幻灯片中，图片动画应为“退出/旋转”");
                        sp_6_6.setSolution("");
                        sp_6_6.setTotalScore(0.3);
                        sp_6_6.setWrongInfoTemplet("当前第6张幻灯片中，图片动画设置错误");
                        sp_6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_6_6.getResult());
                        totalScore += sp_6_6.getUserScore();
                        foreach (var item in sp_6_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the layout of slide 7 with the answer's slide 7, as in 2.1.
                        ScorePoint sp_7_1 = new ScorePoint("7.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 7 }, false, CheckPrs.CheckMode.Equal));
                        sp_7_1.setDescription("第7张幻灯片中，版式应为“图片与标题”");
                        sp_7_1.setSolution("");
                        sp_7_1.setTotalScore(0.3);
                        sp_7_1.setWrongInfoTemplet("当前第7张幻灯片中，版式未修改为“图片与标题”");
                        sp_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_7_1.getResult());
                        totalScore += sp_7_1.getUserScore();
                        foreach (var item in sp_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Selects by the title placeholder type on slide 7, with key prefix 7. The
                        // maximum here is 0.2, where most points of this slide use 0.3.
                        ScorePoint sp_7_2 = new ScorePoint("7.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 7 }, "", "title", new List<string> { "标题" }, 1, new List<string> { "7_sp" }, CheckPrs.CheckMode.Equal));
                        sp_7_2.setDescription("第7张幻灯片中，标题应为“冰淇淋的生产”");
                        sp_7_2.setSolution("");
                        sp_7_2.setTotalScore(0.2);
                        sp_7_2.setWrongInfoTemplet("当前第7张幻灯片中，标题设置错误");
                        sp_7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_7_2.getResult());
                        totalScore += sp_7_2.getUserScore();
                        foreach (var item in sp_7_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Normalises the content text of slide 7 before it is compared. The shape
                        // is found by its text fragment, the text is cut at each full-width full
                        // stop, each piece is trimmed, and the pieces are joined under key 9.
                        ScorePoint sp_7_3 = new ScorePoint("7.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            var slide = Common.GetSlide(ref doc, 7);
                            if (slide != null)
                            {
                                var shape = Common.GetShape(slide, "将冰淇淋的", "", new List<string> { "文本", "内容" }, 1);
                                if (shape != null)
                                {
                                    // Splitting on 。 removes those stops from the text, and the
                                    // trim removes spaces around sentence breaks. For example, 甲。
                                    // 乙。 splits into 甲, a space followed by 乙, and an empty piece,
                                    // which join to 甲乙.
                                    string[] arr = shape.InnerText.Split(new char[] { '。' });
                                    string textStr = "";
                                    foreach (var item in arr)
                                    {
                                        textStr += item.Trim();
                                    }
                                    result.Add("9", textStr);
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp_7_3.setDescription("第7张幻灯片中，内容区应为SC.docx相应文本");
                        sp_7_3.setSolution("");
                        sp_7_3.setTotalScore(0.3);
                        sp_7_3.setWrongInfoTemplet("第7张幻灯片中，内容区文本错误");
                        sp_7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_7_3.getResult());
                        totalScore += sp_7_3.getUserScore();
                        foreach (var item in sp_7_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the picture on slide 7 with the same selection numbers and
                        // CheckImage mode as 6.5.
                        ScorePoint sp_7_4 = new ScorePoint("7.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 7, 4096000, 0, 12192000, 6858000, new List<string> { "image_hash" }, CheckPrs.CheckMode.CheckImage));
                        sp_7_4.setDescription("第7张幻灯片中，图片区应为图片PPT3.jpg");
                        sp_7_4.setSolution("");
                        sp_7_4.setTotalScore(0.3);
                        sp_7_4.setWrongInfoTemplet("当前第7张幻灯片中右侧未插入图片“PPT3.jpg”或插入错误");
                        sp_7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_7_4.getResult());
                        totalScore += sp_7_4.getUserScore();
                        foreach (var item in sp_7_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the layout of slide 8 with the answer's slide 8, as in 2.1.
                        ScorePoint sp_8_1 = new ScorePoint("8.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 8 }, false, CheckPrs.CheckMode.Equal));
                        sp_8_1.setDescription("第8张幻灯片中，版式应为“标题和内容”");
                        sp_8_1.setSolution("");
                        sp_8_1.setTotalScore(0.3);
                        sp_8_1.setWrongInfoTemplet("当前第8张幻灯片中，版式未修改为“标题和内容”");
                        sp_8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8_1.getResult());
                        totalScore += sp_8_1.getUserScore();
                        foreach (var item in sp_8_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Selects by the title placeholder type on slide 8, with key prefix 8.
                        ScorePoint sp_8_2 = new ScorePoint("8.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 8 }, "", "title", new List<string> { "标题" }, 1, new List<string> { "8_sp" }, CheckPrs.CheckMode.Equal));
                        sp_8_2.setDescription("第8张幻灯片中，标题应为“冰淇淋质量缺陷及原因”");
                        sp_8_2.setSolution("");
                        sp_8_2.setTotalScore(0.3);
                        sp_8_2.setWrongInfoTemplet("当前第8张幻灯片中，标题设置错误");
                        sp_8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8_2.getResult());
                        totalScore += sp_8_2.getUserScore();
                        foreach (var item in sp_8_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the row count and the grid column count of table 1 on slide 8.
                        // Per the description these should be 5 and 3, and later points rely on
                        // that size.
                        ScorePoint sp_8_3 = new ScorePoint("8.3", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 8, "", 0, 0, 12192000, 6858000, 1, new List<string> { "tbl_tr_cnt", "tbl_gridCol_cnt" }, CheckPrs.CheckMode.Equal));
                        sp_8_3.setDescription("第8张幻灯片中，内容区应插入5行3列表格");
                        sp_8_3.setSolution("");
                        sp_8_3.setTotalScore(0.3);
                        sp_8_3.setWrongInfoTemplet("当前第8张幻灯片中，未插入5行3列的表格");
                        sp_8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8_3.getResult());
                        totalScore += sp_8_3.getUserScore();
                        foreach (var item in sp_8_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Extracts the width of the first grid column of the slide 8 table under
                        // key 0. Points 8.5 and 8.6 repeat this for indexes 1 and 2.
                        ScorePoint sp_8_4 = new ScorePoint("8.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            // The table frame is chosen by the same arguments as 8.3. With no
                            // frame, or no transform on it, the object stays empty.
                            var graphicFrame = Common.GetGraphicFrameOfTable(ref doc, 8, "", 0, 0, 12192000, 6858000, 1);
                            if (graphicFrame != null)
                            {
                                if (graphicFrame.Transform != null)
                                {
                                    // First throws when the frame holds no table. The catch then
                                    // reports this point instead of scoring it.
                                    var table = graphicFrame.Descendants<A.Table>().First();
                                    if (table.TableGrid != null && table.TableGrid.Elements<A.GridColumn>().Any())
                                    {
                                        var Columns = graphicFrame.Descendants<A.GridColumn>();
                                        // The loop runs once, for i = 0. ElementAt throws when the
                                        // grid has too few columns, so a short grid ends in the
                                        // catch rather than in an empty object.
                                        for (int i = 0; i < 1; i++)
                                        {
                                            A.GridColumn gc = Columns.ElementAt(i);
                                            if (gc.Width != null)
                                            {
                                                // Widths are in EMUs and stored as text, so they
                                                // must equal the answer's value exactly. At 360000
                                                // per centimetre, 2.1 cm is 756000.
                                                result.Add(i.ToString(), gc.Width.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp_8_4.setDescription("第8张幻灯片中，第1列列宽应为2.1厘米");
                        sp_8_4.setSolution("");
                        sp_8_4.setTotalScore(0.2);
                        sp_8_4.setWrongInfoTemplet("当前第8张幻灯片中的表格，第一列列宽设置错误");
                        sp_8_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8_4.getResult());
                        totalScore += sp_8_4.getUserScore();
                        foreach (var item in sp_8_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_8_5 = new ScorePoint("8.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            var graphicFrame = Common.GetGraphicFrameOfTable(ref doc, 8, "", 0, 0, 12192000, 6858000, 1);
                            if (graphicFrame != null)
                            {
                                if (graphicFrame.Transform != null)
                                {
                                    var table = graphicFrame.Descendants<A.Table>().First();
                                    if (table.TableGrid != null && table.TableGrid.Elements<A.GridColumn>().Any())
                                    {
                                        var Columns = graphicFrame.Descendants<A.GridColumn>();
                                        // Runs only for i = 1, the second column. At 360000 EMU
                                        // per centimetre, 7.5 cm is 2700000, and a one-column grid
                                        // throws at ElementAt.
                                        for (int i = 1; i < 2; i++)
                                        {
                                            A.GridColumn gc = Columns.ElementAt(i);
                                            if (gc.Width != null)
                                            {
                                                result.Add(i.ToString(), gc.Width.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp_8_5.setDescription("第8张幻灯片中，第2列列宽应为7.5厘米");
                        sp_8_5.setSolution("");
                        sp_8_5.setTotalScore(0.2);
                        sp_8_5.setWrongInfoTemplet("当前第8张幻灯片中的表格，第二列列宽设置错误");
                        sp_8_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8_5.getResult());
                        totalScore += sp_8_5.getUserScore();
                        foreach (var item in sp_8_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_8_6 = new ScorePoint("8.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            var graphicFrame = Common.GetGraphicFrameOfTable(ref doc, 8, "", 0, 0, 12192000, 6858000, 1);
                            if (graphicFrame != null)
                            {
                                if (graphicFrame.Transform != null)
                                {
                                    var table = graphicFrame.Descendants<A.Table>().First();
                                    if (table.TableGrid != null && table.TableGrid.Elements<A.GridColumn>().Any())
                                    {
                                        var Columns = graphicFrame.Descendants<A.GridColumn>();
                                        // Runs only for i = 2, the third column. At 360000 EMU per
                                        // centimetre, 10.2 cm is 3672000, and a two-column grid
                                        // throws at ElementAt.
                                        for (int i = 2; i < 3; i++)
                                        {
                                            A.GridColumn gc = Columns.ElementAt(i);
                                            if (gc.Width != null)
                                            {
                                                result.Add(i.ToString(), gc.Width.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp_8_6.setDescription("第8张幻灯片中，第3列列宽应为10.2厘米");
                        sp_8_6.setSolution("");
                        sp_8_6.setTotalScore(0.2);
                        sp_8_6.setWrongInfoTemplet("当前第8张幻灯片中的表格，第三列列宽设置错误");
                        sp_8_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8_6.getResult());
                        totalScore += sp_8_6.getUserScore();
                        foreach (var item in sp_8_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Cell keys are row_column followed by tc, so 1_1tc is row 1, column 1.
                        // The five numbers after the slide number line up with the keys: 1, then
                        // the range from row 1 column 1 to row 1 column 1.
                        ScorePoint sp_8_7 = new ScorePoint("8.7", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 8, 1, 1, 1, 1, 1, new List<string> { "1_1tc" }, CheckPrs.CheckMode.Equal));
                        sp_8_7.setDescription("第8张幻灯片中，第1行第1列内容应为“种类”");
                        sp_8_7.setSolution("");
                        sp_8_7.setTotalScore(0.2);
                        sp_8_7.setWrongInfoTemplet("当前表格第1行第1列内容未设置正确");
                        sp_8_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8_7.getResult());
                        totalScore += sp_8_7.getUserScore();
                        foreach (var item in sp_8_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Reads row 1 column 2 under key 1_2tc, with the range arguments narrowed
                        // to that one cell.
                        ScorePoint sp_8_8 = new ScorePoint("8.8", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 8, 1, 1, 2, 1, 2, new List<string> { "1_2tc" }, CheckPrs.CheckMode.Equal));
                        sp_8_8.setDescription("第8张幻灯片中，第1行第2列内容应为“缺陷”");
                        sp_8_8.setSolution("");
                        sp_8_8.setTotalScore(0.2);
                        sp_8_8.setWrongInfoTemplet("当前表格第1行第2列内容未设置正确");
                        sp_8_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8_8.getResult());
                        totalScore += sp_8_8.getUserScore();
                        foreach (var item in sp_8_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Reads row 1 column 3 under key 1_3tc, with the range arguments narrowed
                        // to that one cell.
                        ScorePoint sp_8_9 = new ScorePoint("8.9", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 8, 1, 1, 3, 1, 3, new List<string> { "1_3tc" }, CheckPrs.CheckMode.Equal));
                        sp_8_9.setDescription("第8张幻灯片中，第1行第3列内容应为“原因”");
                        sp_8_9.setSolution("");
                        sp_8_9.setTotalScore(0.2);
                        sp_8_9.setWrongInfoTemplet("当前表格第1行第3列内容未设置正确");
                        sp_8_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8_9.getResult());
                        totalScore += sp_8_9.getUserScore();
                        foreach (var item in sp_8_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The twelve keys cover rows 2 to 5 in columns 1 to 3, matching the range
                        // from row 2 column 1 to row 5 column 3 given in the arguments. They all
                        // count toward one 0.3 point, so any single wrong cell fails it.
                        ScorePoint sp_8_10 = new ScorePoint("8.10", CheckPrs.CheckTableCellProperties(ref user_doc, ref answer_doc, 8, 1, 2, 1, 5, 3, new List<string> { "2_1tc", "2_2tc", "2_3tc", "3_2tc", "3_1tc", "3_3tc", "4_2tc", "4_1tc", "4_3tc", "5_1tc", "5_2tc", "5_3tc" }, CheckPrs.CheckMode.Equal));
                        sp_8_10.setDescription("第8张幻灯片中，表格其余4行内容应正确");
                        sp_8_10.setSolution("");
                        sp_8_10.setTotalScore(0.3);
                        sp_8_10.setWrongInfoTemplet("当前表格其余4行内容未设置正确");
                        sp_8_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8_10.getResult());
                        totalScore += sp_8_10.getUserScore();
                        foreach (var item in sp_8_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // In OOXML, algn in a paragraph's pPr is its horizontal alignment. Only
                        // paragraph p0 of each cell is named, so later paragraphs in a cell are
                        // not part of this point.
                        ScorePoint sp_8_11 = new ScorePoint("8.11", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 8, "", 0, 0, 12192000, 6858000, 1, new List<string> { "1_1tc_txBody_p0_pPr_algn", "2_1tc_txBody_p0_pPr_algn", "3_1tc_txBody_p0_pPr_algn", "4_1tc_txBody_p0_pPr_algn", "5_1tc_txBody_p0_pPr_algn", "6_1tc_txBody_p0_pPr_algn", "1_2tc_txBody_p0_pPr_algn", "1_3tc_txBody_p0_pPr_algn", "2_2tc_txBody_p0_pPr_algn", "2_3tc_txBody_p0_pPr_algn", "3_2tc_txBody_p0_pPr_algn", "3_3tc_txBody_p0_pPr_algn", "4_2tc_txBody_p0_pPr_algn", "4_3tc_txBody_p0_pPr_algn", "5_2tc_txBody_p0_pPr_algn", "5_3tc_txBody_p0_pPr_algn" }, CheckPrs.CheckMode.Equal));
                        sp_8_11.setDescription("第8张幻灯片中，表格文字全部应“居中”");
                        sp_8_11.setSolution("");
                        sp_8_11.setTotalScore(0.3);
                        sp_8_11.setWrongInfoTemplet("当前表格中文字未居中");
                        sp_8_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8_11.getResult());
                        totalScore += sp_8_11.getUserScore();
                        foreach (var item in sp_8_11.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // In OOXML, anchor in tcPr is the vertical placement of a cell's text. The
                        // list has one key for each cell of the 5 by 3 table, fifteen in all.
                        ScorePoint sp_8_12 = new ScorePoint("8.12", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 8, "", 0, 0, 12192000, 6858000, 1, new List<string> { "1_1tc_tcPr_anchor", "2_1tc_tcPr_anchor", "3_1tc_tcPr_anchor", "4_1tc_tcPr_anchor", "5_1tc_tcPr_anchor", "1_2tc_tcPr_anchor", "1_3tc_tcPr_anchor", "2_2tc_tcPr_anchor", "2_3tc_tcPr_anchor", "3_2tc_tcPr_anchor", "3_3tc_tcPr_anchor", "4_2tc_tcPr_anchor", "4_3tc_tcPr_anchor", "5_2tc_tcPr_anchor", "5_3tc_tcPr_anchor" }, CheckPrs.CheckMode.Equal));
                        sp_8_12.setDescription("第8张幻灯片中，表格文字全部应“垂直居中”");
                        sp_8_12.setSolution("");
                        sp_8_12.setTotalScore(0.3);
                        sp_8_12.setWrongInfoTemplet("当前表格中未全部设置垂直居中");
                        sp_8_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8_12.getResult());
                        totalScore += sp_8_12.getUserScore();
                        foreach (var item in sp_8_12.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the transitions of slides 1 to 8, with one key per slide
                        // number. Every slide must match the answer for the point to pass.
                        ScorePoint sp_9_1 = new ScorePoint("9.1", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8 }, new List<string> { "3", "1", "2", "4", "5", "6", "7", "8" }, CheckPrs.CheckMode.Equal));
                        sp_9_1.setDescription("所有幻灯片的切换方式应为“棋盘”");
                        sp_9_1.setSolution("");
                        sp_9_1.setTotalScore(0.3);
                        sp_9_1.setWrongInfoTemplet("当前所有幻灯片的切换方式未设置为“棋盘”");
                        sp_9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_9_1.getResult());
                        totalScore += sp_9_1.getUserScore();
                        foreach (var item in sp_9_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Adds a _dir key for each slide to the keys of 9.1, so each slide's
                        // direction must match as well as the transition itself.
                        ScorePoint sp_9_2 = new ScorePoint("9.2", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8 }, new List<string> { "3_dir", "1_dir", "2_dir", "4_dir", "5_dir", "6_dir", "7_dir", "8_dir", "1", "2", "4", "5", "6", "7", "8" }, CheckPrs.CheckMode.Equal));
                        sp_9_2.setDescription("所有幻灯片的切换效果选项应为“自顶部”");
                        sp_9_2.setSolution("");
                        sp_9_2.setTotalScore(0.3);
                        sp_9_2.setWrongInfoTemplet("当前所有幻灯片的切换效果选项未设置为“自顶部”");
                        sp_9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_9_2.getResult());
                        totalScore += sp_9_2.getUserScore();
                        // Wrong-info entries are rewritten with _dir removed, so a message naming
                        // 3_dir shows 3. The rewritten text goes into the shared wrongInfo and,
                        // through setWrongInfo, back into the ScorePoint.
                        JArray userWrongInfo = new JArray();
                        foreach (string item in sp_9_2.getWrongInfo())
                        {
                            var str = item.Replace("_dir", "");
                            userWrongInfo.Add(str);
                            wrongInfo.Add(str);
                        }
                        sp_9_2.setWrongInfo(userWrongInfo);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + ex.Message + ")");
                    }
                    //关闭文档
                    answer_doc.Close();
                }
                //关闭文档
                user_doc.Close();
            }
            // data is added only when at least one point finished. A document that failed to open
            // therefore yields no data key at all.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // The OpenDocErrors key appears only when opening produced messages, so its absence
            // tells the caller that no opening problems were reported.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // WrongInfo is left out when every point passed without messages or exceptions.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score and Count are always present. Count is the number of entries in data, so it is
            // below 55 whenever a point threw.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
