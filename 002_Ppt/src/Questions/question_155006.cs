/*
 * Grades a submitted presentation against a reference presentation and returns the outcome as a
 * JSON object. Check opens the submission and then the reference through Common.Open, runs 47
 * score points grouped into eight regions, and closes both documents before it builds the results.
 * Every point calls a CheckPrs method. Many of them call CheckOpenXmlElementProperties with a
 * local GetPropertiesDelegate that builds a JObject of properties from whichever document it is
 * given. Each outcome is wrapped in a ScorePoint, configured, and then copied into the shared
 * result, totalScore and wrongInfo fields. Points run in source order, and each has its own try,
 * so a failing point adds only a wrongInfo line and the later points still run.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using System.Linq;
using System.Xml.Serialization;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;
using Drawing = DocumentFormat.OpenXml.Drawing;

namespace Ppt.Questions
{
    /// <summary>
    /// Keeps the whole grading run in instance fields that only Check fills and nothing resets, so
    /// one instance serves one Check call. A second call on the same instance would add to the
    /// earlier score and lists. JObject.Add would then also meet keys such as Score that are
    /// already present in results, and it throws on a duplicate name.
    /// </summary>
    class question_155006
    {
        /// <summary>
        /// Running sum of getUserScore over every score point whose block finished without an
        /// exception, written out as Score. Because it is a double sum of tenths it need not be
        /// exact: 0.3 + 0.3 + 0.3 gives 0.8999999999999999, not 0.9.
        /// </summary>
        private Double totalScore = 0.0;
        /// <summary>
        /// The object Check returns. It gets data, OpenDocErrors and WrongInfo only when those
        /// arrays hold something, and it always gets Score, Count and Style, added in that order at
        /// the end.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One getResult entry per score point, appended in the order the points run, from 1.1
        /// through 8.3. Its Count becomes the returned Count, so a point whose block threw before
        /// result.Add is not counted; with all 47 points succeeding, Count is 47.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Passed by ref to both Common.Open calls. It is copied into results under OpenDocErrors
        /// only if it holds at least one item after grading.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Flat list of strings. It collects every message from each point's getWrongInfo, plus one
        /// line for each point whose block threw. No point clears it, so messages from all points
        /// pile up in run order.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Both name constants hold the same text yswg.pptx. Each is handed to Common.Open together
        /// with the matching path, one for the submission and one for the reference.
        /// </summary>
        private const string user_file = "yswg.pptx";
        private const string answer_file = "yswg.pptx";
        /// <summary>
        /// The opened submission, set by the first Common.Open through its ref parameter and passed
        /// by ref to every check. It is closed and set to null at the end of the outer block,
        /// whether or not the reference opened.
        /// </summary>
        PresentationDocument user_doc;
        /// <summary>
        /// The opened reference document. It is used only inside the inner block, where it is
        /// closed and set to null once the last score point has run.
        /// </summary>
        PresentationDocument answer_doc;

        /// <summary>
        /// Returns the fixed text available and touches no field, so it can be called before Check
        /// or without it.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Opens the submission from user_file_path and the reference from answer_file_path, runs
        /// every score point, and returns the results object; source_file_path is never read. If
        /// the submission fails to open, nothing else happens before the results are built. If only
        /// the reference fails, the submission is still closed. In both cases data is omitted,
        /// Score is 0 and Count is 0.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The reference is opened only after the submission has opened. A submission that
            // fails to open therefore skips the reference entirely, and answer_doc keeps its
            // default null.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // Every score point below needs both documents. Each one builds a ScorePoint from
                // a CheckPrs result, sets the description, the empty solution, the maximum score,
                // the wrong-info template and the marking mode, then appends its result, adds its
                // user score and copies its wrong-info lines.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    #region 第1题

                    //评分点1.1:幻灯片的大小应为：全屏显示（16:9）
                    GetPrs.GetPropertiesDelegate getProperties1_1 = (ref PresentationDocument doc) =>
                    {
                        // Starts empty. The sldSz key is added only when every condition below
                        // holds, so any mismatch yields an object with no keys rather than one
                        // holding false.
                        JObject properties1_1 = new JObject();

                        SlideSize slideSize = doc.PresentationPart.Presentation.SlideSize;
                        // The size values are turned into their decimal text and compared as
                        // strings, so there is no tolerance: cx 9144000 matches, but 9144001 does
                        // not.
                        string cx = slideSize.Cx.ToString();
                        string cy = slideSize.Cy.ToString();
                        // 9144000 by 5143500 is a 16:9 ratio, since 9144000 × 9 and 5143500 × 16
                        // both equal 82296000. Both numbers and the type below must match, so a
                        // 16:9 size whose type attribute is missing or different still fails.
                        if (cx == "9144000" && cy == "5143500")
                        {
                            // Type is optional in the slide size element. The ?. turns a missing
                            // type into a null compared against Screen16x9, which fails instead of
                            // throwing.
                            if (slideSize.Type?.Value.ToString() == "Screen16x9")
                            {
                                properties1_1.Add("sldSz", true);
                            }
                        }

                        return properties1_1;
                    };

                    try
                    {
                        // The delegate is passed to CheckOpenXmlElementProperties together with
                        // both documents. sp1_1 exists only if that call returns. Any exception
                        // escaping it or the setters jumps to the catch, so 1.1 then adds no
                        // result entry and no score.
                        ScorePoint sp1_1 = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties1_1));
                        sp1_1.setDescription("yswg.pptx，幻灯片的大小应为“全屏显示（16:9）”");
                        sp1_1.setSolution("");
                        // Each point sets its own maximum: 0.3 for most, 0.4 for 3.4, 5.2, 8.1,
                        // 8.2 and 8.3, and 0.7 for 6.5. Over the 47 points these maximums add up
                        // to 15.0.
                        sp1_1.setTotalScore(0.3);
                        sp1_1.setWrongInfoTemplet("当前幻灯片大小未设置为“全屏显示（16:9）”");
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        // Strings are copied one at a time, so wrongInfo stays a single flat array
                        // across all points instead of holding nested arrays.
                        foreach (string item in sp1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Turns any failure of this point into one wrongInfo line made from the
                        // point number and the exception message. The next point still runs
                        // because it has its own try.
                        wrongInfo.Add("评分点1.1异常(" + ex.Message + ")");
                    }



                    //评分点1.2:yswg.pptx，应使用“切片”主题
                    try
                    {
                        // No local delegate is built for the theme. What is compared is decided
                        // entirely inside CheckTheme, which gets an empty string as its third
                        // argument.
                        ScorePoint sp1_2 = new ScorePoint("1.2", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, ""));
                        sp1_2.setDescription("yswg.pptx，应使用“切片”主题");
                        sp1_2.setSolution("");
                        sp1_2.setTotalScore(0.3);
                        sp1_2.setWrongInfoTemplet("当前主题未设置为“切片”");
                        sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp1_2.getResult());
                        totalScore += sp1_2.getUserScore();
                        foreach (string item in sp1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The catch texts differ slightly from point to point: some use 异常!( and
                        // some 异常(, and 3.4 and 5.2 use no brackets at all. Anything reading
                        // WrongInfo should not depend on one fixed pattern.
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }


                    //评分点1.3:yswg.pptx，背景样式应为“样式6”
                    GetPrs.GetPropertiesDelegate getProperties1_3 = (ref PresentationDocument doc) =>
                    {
                        // Collects the style index and scheme colour of the master background and,
                        // when a colour is found, the colour-map attribute named after it.
                        JObject properties1_3 = new JObject();

                        // Takes the slide master that Common.GetSlideMaster returns when its
                        // second argument is null. If that master is null, both blocks below are
                        // skipped and an empty object is returned.
                        SlideMaster sm = Common.GetSlideMaster(ref doc, null);
                        // Both start as empty strings so the guard below also covers a master with
                        // no background. The ?. chains can later set them to null.
                        string idx = "";
                        string schColor = "";
                        if (sm != null && sm.CommonSlideData != null)
                        {
                            //母版背景
                            Background background = sm.CommonSlideData.Background;
                            // Without a background on the master, neither key is added and
                            // schColor stays empty, so the colour-map step is skipped as well.
                            if (background != null)
                            {
                                // When the background has no style reference, or the reference
                                // lacks an index or colour, ?. yields null. The key is then still
                                // added, with a null value, rather than left out.
                                idx = background.BackgroundStyleReference?.Index?.ToString();
                                schColor = background.BackgroundStyleReference?.SchemeColor?.Val?.ToString();
                                properties1_3.Add("idx", idx);
                                properties1_3.Add("schColor", schColor);
                            }
                        }
                        // The colour-map lookup needs both the master's colour map and a scheme
                        // colour name. The attribute it asks for is clrMap_ followed by that name.
                        if (sm != null && sm.ColorMap != null)
                        {
                            // Returning here keeps only idx and schColor. A null or empty name
                            // would otherwise request the bare clrMap_ key.
                            if (schColor == null || schColor == "")
                                return properties1_3;
                            //::记下母版中呈现颜色对应关系：分别是母版中的背景1颜色，文本1颜色，引用1颜色，填充1颜色
                            Common.GetChildAttributes(sm, new List<string>{"clrMap_" + schColor}, ref properties1_3, 1, "");
                        }
                        return properties1_3;
                    };

                    try
                    {
                        ScorePoint sp1_3 = new ScorePoint("1.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties1_3));
                        sp1_3.setDescription("yswg.pptx，背景样式应为“样式6”");
                        sp1_3.setSolution("");
                        sp1_3.setTotalScore(0.3);
                        sp1_3.setWrongInfoTemplet("当前背景样式未设置为“样式6”");
                        sp1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp1_3.getResult());
                        totalScore += sp1_3.getUserScore();
                        foreach (string item in sp1_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }


                    #endregion

                    #region 第2题

                    //评分点2.1：最前插入一张新幻灯片为第1张幻灯片。
                    GetPrs.GetPropertiesDelegate getProperties2_1 = (ref PresentationDocument doc) =>
                    {
                        // The point counts as met only if the expected text sits on slide 2 and
                        // the deck has grown past seven slides.
                        JObject properties2_1 = new JObject();

                        // The object from GetHasTextInSlide replaces the empty one created above.
                        // A newly inserted first slide is therefore judged by the given text now
                        // sitting on the second slide.
                        properties2_1 = GetPrs.GetHasTextInSlide(ref doc, 2, 2, "铁观音，属于乌龙茶类", false);

                        Presentation p = doc.PresentationPart.Presentation;
                        // More than seven slides adds newadd as true. Eight slides set it, while
                        // seven or fewer leave the key out. The null test covers a presentation
                        // whose slide list element is missing.
                        if (p.SlideIdList != null && p.SlideIdList.Count() > 7)
                        {
                            properties2_1.Add("newadd", true);
                        }

                        return properties2_1;
                    };

                    try
                    {
                        ScorePoint sp2_1 = new ScorePoint("2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties2_1));
                        sp2_1.setDescription("yswg.pptx，最前面应插入一张新幻灯片成为第1张幻灯片");
                        sp2_1.setSolution("");
                        sp2_1.setTotalScore(0.3);
                        sp2_1.setWrongInfoTemplet("当前未在最前面插入一张新幻灯片");
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        foreach (string item in sp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    //评分点2.2：第1张幻灯片的版式为“空白”。
                    try
                    {
                        // Compares the layout of slide 1 only; false is the last argument. The
                        // {refValue} in the template below is left as literal text by this code.
                        ScorePoint sp2_2 = new ScorePoint("2.2", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 1 }, false));
                        sp2_2.setDescription("第1张幻灯片中，版式应为“空白”");
                        sp2_2.setSolution("");
                        sp2_2.setTotalScore(0.3);
                        sp2_2.setWrongInfoTemplet("当前未插入新的幻灯片，或者新插入的幻灯片的版式不是“{refValue}”");
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();
                        foreach (string item in sp2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }

                    //评分点2.3：第1张幻灯片中，背景应为“水滴”的纹理填充。
                    try
                    {
                        // The slide 1 background is compared through the single key 1_image_hash
                        // in Equal mode. As in every slide-scoped key in this file, the numeric
                        // prefix equals the slide number passed, as with 3_sp for slide 3 or 10_sp
                        // for slide 10.
                        ScorePoint sp2_3 = new ScorePoint("2.3", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, new List<string> { "1_image_hash" }, CheckPrs.CheckMode.Equal));
                        sp2_3.setDescription("“第1张幻灯片中，背景应为“水滴”的纹理填充");
                        sp2_3.setSolution("");
                        sp2_3.setTotalScore(0.3);
                        sp2_3.setWrongInfoTemplet("当前背景未以“水滴”纹理填充");
                        sp2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_3.getResult());
                        totalScore += sp2_3.getUserScore();
                        foreach (string item in sp2_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }

                    //评分点2.4：第1张幻灯片中，应插入“渐变填充-深绿，着色4，轮廓-着色4”的艺术字。
                    GetPrs.GetPropertiesDelegate getProperties2_4 = (ref PresentationDocument doc) =>
                    {
                        // Reads a fixed set of text-run formatting keys from the first shape on
                        // slide 1 whose name matches one of the three alternatives.
                        JObject properties2_4 = new JObject();

                        // The ten keys all sit under the first run of the first paragraph. They
                        // cover the outline fill colour, the position and scheme colour of
                        // gradient stops 0 to 2, the lumMod and lumOff of stop 1, and the linear
                        // gradient angle.
                        properties2_4 = GetPrs.GetShapeProperties(ref doc, new List<int> { 1 }, "", "", new List<string>{ "Rectangle", "文本", "矩形" }, 1, new List<string> {
                                    "1_sp_txBody_p0_r0_rPr_ln_solidFill_schemeClr_val",
                                    "1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs0_pos",
                                    "1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs0_schemeClr_val",
                                    "1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs1_pos",
                                    "1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs1_schemeClr_val",
                                    "1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs1_schemeClr_lumMod_val",
                                    "1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs1_schemeClr_lumOff_val",
                                    "1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs2_pos",
                                    "1_sp_txBody_p0_r0_rPr_gradFill_gsLst_gs2_schemeClr_val",
                                    "1_sp_txBody_p0_r0_rPr_gradFill_lin_ang"});
                        // Returned exactly as GetShapeProperties built it, so a property missing
                        // from the submitted shape is simply absent from the object.
                        return properties2_4;
                    };

                    try
                    {
                        ScorePoint sp2_4 = new ScorePoint("2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties2_4));
                        sp2_4.setDescription("第1张幻灯片中，应插入“渐变填充-深绿，着色4，轮廓-着色4”的艺术字");
                        sp2_4.setSolution("");
                        sp2_4.setTotalScore(0.3);
                        sp2_4.setWrongInfoTemplet("当前第1张幻灯片插入艺术字样式错误");
                        sp2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_4.getResult());
                        totalScore += sp2_4.getUserScore();
                        foreach (string item in sp2_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")");
                    }

                    //评分点2.5：第1张幻灯片中的艺术字应“水平居中”。 name="h_algn"
                    GetPrs.GetPropertiesDelegate getProperties2_5 = (ref PresentationDocument doc) =>
                    {
                        JObject properties2_5 = new JObject();

                        JObject jsp = new JObject();
                        // Only the horizontal offset and width of the same matching shape are
                        // read.
                        jsp = GetPrs.GetShapeProperties(ref doc, new List<int> { 1 }, "", "", new List<string> { "Rectangle", "文本", "矩形" }, 1, new List<string> { "1_sp_spPr_xfrm_off_x", "1_sp_spPr_xfrm_ext_cx" });
                        // The slide width is read from the document being examined, so the
                        // centring test works with whatever slide size that document has.
                        int cx = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cx.ToString());
                        // Both values must be present. A shape without a transform leaves the
                        // object empty, and h_algn is never set.
                        if (jsp["1_sp_spPr_xfrm_off_x"] != null && jsp["1_sp_spPr_xfrm_ext_cx"] != null)
                        {
                            int offx = int.Parse(jsp["1_sp_spPr_xfrm_off_x"].ToString());
                            int extcx = int.Parse(jsp["1_sp_spPr_xfrm_ext_cx"].ToString());
                            // Centred means the left margin equals the right margin: offx + extcx
                            // + offx = cx. Example with cx 9144000 and extcx 6000000: offx 1572000
                            // gives a difference of 0 and passes, while offx 1572001 gives 2 and
                            // fails. The tolerance of under 2 only absorbs halving an odd gap:
                            // with extcx 6000001, offx 1571999 gives a difference of 1 and passes.
                            if (Math.Abs(cx - (2 * offx + extcx)) < 2)
                            {
                                properties2_5.Add("h_algn", true);//表示艺术字位置排版的属性
                            }
                        }

                        return properties2_5;
                    };

                    try
                    {
                        ScorePoint sp2_5 = new ScorePoint("2.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties2_5));
                        sp2_5.setDescription("第1张幻灯片中，艺术字应“水平居中”");
                        sp2_5.setSolution("");
                        sp2_5.setTotalScore(0.3);
                        sp2_5.setWrongInfoTemplet("当前幻灯片中艺术字未设置“水平居中”");
                        sp2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_5.getResult());
                        totalScore += sp2_5.getUserScore();
                        foreach (string item in sp2_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常(" + ex.Message + ")");
                    }

                    //评分点2.6：第1张幻灯片中的艺术字应“垂直居中”。 name="v_algn"
                    GetPrs.GetPropertiesDelegate getProperties2_6 = (ref PresentationDocument doc) =>
                    {
                        JObject properties2_6 = new JObject();

                        JObject jsp = new JObject();
                        // Same approach as 2.5 on the vertical axis, reading the offset and height
                        // of the same shape.
                        jsp = GetPrs.GetShapeProperties(ref doc, new List<int> { 1 }, "", "", new List<string> { "Rectangle", "文本", "矩形" }, 1, new List<string> { "1_sp_spPr_xfrm_off_y", "1_sp_spPr_xfrm_ext_cy" });
                        // Slide height comes from the examined document, like the width in 2.5.
                        int cy = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cy.ToString());
                        if (jsp["1_sp_spPr_xfrm_off_y"] != null && jsp["1_sp_spPr_xfrm_ext_cy"] != null)
                        {
                            int offy = int.Parse(jsp["1_sp_spPr_xfrm_off_y"].ToString());
                            int extcy = int.Parse(jsp["1_sp_spPr_xfrm_ext_cy"].ToString());
                            // Vertical centring means offy + extcy + offy = cy. Example with cy
                            // 5143500 and extcy 1143500: offy 2000000 gives 4000000 + 1143500 =
                            // 5143500, a difference of 0, and passes. offy 2000001 gives a
                            // difference of 2 and fails.
                            if (Math.Abs(cy - (2 * offy + extcy)) < 2)
                            {
                                properties2_6.Add("v_algn", true);//表示艺术字位置排版的属性
                            }
                        }

                        return properties2_6;
                    };

                    try
                    {
                        ScorePoint sp2_6 = new ScorePoint("2.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties2_6));
                        sp2_6.setDescription("第1张幻灯片中，艺术字应“垂直居中”");
                        sp2_6.setSolution("");
                        sp2_6.setTotalScore(0.3);
                        sp2_6.setWrongInfoTemplet("当前幻灯片中艺术字未设置“垂直居中”");
                        sp2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_6.getResult());
                        totalScore += sp2_6.getUserScore();
                        foreach (string item in sp2_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.6异常(" + ex.Message + ")");
                    }

                    //评分点2.7：文字内容为“浓香型铁观音乌龙茶”
                    try
                    {
                        // Compares key 1_sp of the first matching shape on slide 1 in Equal mode.
                        // The name list carries three alternatives so the same shape is looked for
                        // under any of them.
                        ScorePoint sp2_7 = new ScorePoint("2.7", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "", new List<string> { "Rectangle", "文本", "矩形" }, 1, new List<string> { "1_sp" }, CheckPrs.CheckMode.Equal));
                        sp2_7.setDescription("第1张幻灯片中，艺术字文字为“浓香型铁观音乌龙茶”");
                        sp2_7.setSolution("");
                        sp2_7.setTotalScore(0.3);
                        sp2_7.setWrongInfoTemplet("当前幻灯片中艺术字内容设置错误");
                        sp2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_7.getResult());
                        totalScore += sp2_7.getUserScore();
                        foreach (string item in sp2_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.7异常(" + ex.Message + ")");
                    }

                    //评分点2.8：第1张幻灯片中的艺术字 字号：66pt
                    try
                    {
                        // Compares the sz attribute of the first run. DrawingML stores font size
                        // in hundredths of a point, so a 66-point size appears there as 6600.
                        ScorePoint sp2_8 = new ScorePoint("2.8", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "", new List<string> { "Rectangle", "文本", "矩形" }, 1, new List<string> { "1_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                        sp2_8.setDescription("第1张幻灯片中，艺术字的字号应为66磅");
                        sp2_8.setSolution("");
                        sp2_8.setTotalScore(0.3);
                        sp2_8.setWrongInfoTemplet("当前幻灯片中艺术字的字号未设置为66磅");
                        sp2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_8.getResult());
                        totalScore += sp2_8.getUserScore();
                        foreach (string item in sp2_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 第3题

                    //评分点3.1：第2张幻灯片的版式为“标题和内容”
                    try
                    {
                        // Same layout check as 2.2, pointed at slide 2.
                        ScorePoint sp3_1 = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 2 }, false));
                        sp3_1.setDescription("第2张幻灯片中，版式应改为“标题和内容”");
                        sp3_1.setSolution("");
                        sp3_1.setTotalScore(0.3);
                        sp3_1.setWrongInfoTemplet("当前第2张幻灯片的版式不是“{refValue}”");
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_1.getResult());
                        totalScore += sp3_1.getUserScore();
                        foreach (string item in sp3_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }

                    //评分点3.2：第2张幻灯片中，标题的字体应为“隶书”
                    try
                    {
                        // Reads ea_typeface, the East Asian font of the title's first run. That is
                        // where a Chinese font such as the one named in the description is stored,
                        // rather than the Latin typeface. The second string argument here is
                        // ctrTitle, while 4.3 and 6.3 pass title.
                        ScorePoint sp3_2 = new ScorePoint("3.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string> { "2_sp_txBody_p0_r0_rPr_ea_typeface" }, CheckPrs.CheckMode.Equal));
                        sp3_2.setDescription("第2张幻灯片中，标题的字体应为“隶书”");
                        sp3_2.setSolution("");
                        sp3_2.setTotalScore(0.3);
                        sp3_2.setWrongInfoTemplet("当前第2张幻灯片的标题未设置字体为隶书");
                        sp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_2.getResult());
                        totalScore += sp3_2.getUserScore();
                        foreach (string item in sp3_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }

                    //评分点3.3：字号为 20磅
                    try
                    {
                        // Same title shape and run as 3.2, but comparing sz. A 20-point size is
                        // stored as 2000.
                        ScorePoint sp3_3 = new ScorePoint("3.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "ctrTitle", new List<string> { "标题" }, 1, new List<string> { "2_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                        sp3_3.setDescription("第2张幻灯片中，标题的字号应为20磅字");
                        sp3_3.setSolution("");
                        sp3_3.setTotalScore(0.3);
                        sp3_3.setWrongInfoTemplet("当前第2张幻灯片的标题未设置字号为20磅");
                        sp3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_3.getResult());
                        totalScore += sp3_3.getUserScore();
                        foreach (string item in sp3_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }

                    //评分点3.4：图片位置和大小 上侧栏 name="ppt1.jpg"
                    try
                    {
                        // Picture comparison on slide 2 in CheckImage mode through image_hash. The
                        // numeric arguments differ from those of 3.5 and 3.6 only in the last one,
                        // 3429000, which is half of 6858000.
                        ScorePoint sp3_4 = new ScorePoint("3.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2, 0, 0, 12192000, 3429000, new List<string> { "image_hash"}, CheckPrs.CheckMode.CheckImage));
                        sp3_4.setDescription("第2张幻灯片中，上侧栏中应存在图片ppt1.jpg");
                        sp3_4.setSolution("");
                        sp3_4.setTotalScore(0.4);
                        sp3_4.setWrongInfoTemplet("当前上侧栏未插入图片“ppt1.jpg”");
                        sp3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_4.getResult());
                        totalScore += sp3_4.getUserScore();
                        foreach (string item in sp3_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常" + ex.Message);
                    }
                    //评分点3.5：棱台形椭圆，黑色
                    try
                    {
                        // The picture style is checked only through its preset geometry and its
                        // outline sRGB colour. Two keys are listed, and both are compared in Equal
                        // mode.
                        ScorePoint sp3_5 = new ScorePoint("3.5", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2, 0, 0, 12192000, 6858000, new List<string> {
                        "pic_spPr_prstGeom_prst",
                        "pic_spPr_ln_solidFill_srgbClr_val"
                        }, CheckPrs.CheckMode.Equal));
                        sp3_5.setDescription("第2张幻灯片中，图片样式应为“棱台形椭圆，黑色”");
                        sp3_5.setSolution("");
                        sp3_5.setTotalScore(0.3);
                        sp3_5.setWrongInfoTemplet("当前第2张幻灯片未插入图片“ppt1.jpg”，或者图片样式未设置为“棱台形椭圆，黑色”");
                        sp3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_5.getResult());
                        totalScore += sp3_5.getUserScore();
                        foreach (string item in sp3_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")");
                    }
                    //评分点3.6：发光/橙色，11PT发光，个性色 5
                    try
                    {
                        // Glow is checked by its radius, scheme colour, satMod and alpha.
                        // DrawingML gives the radius in EMU at 12700 per point, so an 11-point
                        // glow is 11 × 12700 = 139700.
                        ScorePoint sp3_6 = new ScorePoint("3.6", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 2, 0, 0, 12192000, 6858000, new List<string> {
                        "pic_spPr_effectLst_glow_rad",
                        "pic_spPr_effectLst_glow_schemeClr_val",
                        "pic_spPr_effectLst_glow_schemeClr_satMod_val",
                        "pic_spPr_effectLst_glow_schemeClr_alpha_val"
                        }, CheckPrs.CheckMode.Equal));
                        sp3_6.setDescription("第2张幻灯片中，图片效果应为“发光/橙色，11PT发光，个性色5”");
                        sp3_6.setSolution("");
                        sp3_6.setTotalScore(0.3);
                        sp3_6.setWrongInfoTemplet("当前图片未设置“发光/橙色，11PT发光，个性色5”效果");
                        sp3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_6.getResult());
                        totalScore += sp3_6.getUserScore();
                        foreach (string item in sp3_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + ex.Message + ")");
                    }
                    //评分点3.7：进入>形状
                    GetPrs.GetPropertiesDelegate getProperties3_7 = (ref PresentationDocument doc) =>
                    {
                        // Reads the transition and filter of the picture animation on slide 2
                        // under fixed keys.
                        JObject properties3_7 = new JObject();

                        JObject jsp = new JObject();
                        // Collects animation keys for the picture on slide 2. The four numeric
                        // arguments match those of 3.5 and 3.6, followed by two 1s.
                        jsp = GetPrs.GetPictureAnimations(ref doc, 2, 0, 0, 12192000, 6858000, 1, 1);
                        List<string> checkProperties = new List<string>();
                        checkProperties.Add("0_animEffect_transition");
                        checkProperties.Add("0_animEffect_filter");
                        // Each of the two keys is always written: the found value, or false when
                        // absent. Every compared property therefore exists, and a missing
                        // animation shows up as false instead of as a missing key.
                        foreach (string item in checkProperties)
                        {
                            if (jsp[item] != null)
                            {
                                properties3_7.Add(item, jsp[item]);
                            }
                            else
                            {
                                properties3_7.Add(item, false);
                            }
                        }

                        return properties3_7;
                    };

                    try
                    {
                        ScorePoint sp3_7 = new ScorePoint("3.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties3_7));
                        sp3_7.setDescription("第2张幻灯片中，图片动画应为“进入/形状”");
                        sp3_7.setSolution("");
                        sp3_7.setTotalScore(0.3);
                        sp3_7.setWrongInfoTemplet("当前图片未设置“进入/形状”动画效果");
                        sp3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_7.getResult());
                        totalScore += sp3_7.getUserScore();
                        foreach (string item in sp3_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.7异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 第4题

                    //评分点4.1：第3张幻灯片前应插入一张新幻灯片使其成为第3张幻灯片。
                    GetPrs.GetPropertiesDelegate getProperties4_1 = (ref PresentationDocument doc) =>
                    {
                        // Chooses which slide must hold the given heading depending on whether the
                        // first slide still holds the 2.1 text.
                        JObject properties4_1 = new JObject();

                        // Every entry from the slide 1 lookup reassigns properties4_1, so the last
                        // entry decides. If the lookup returns nothing, properties4_1 stays the
                        // empty object created above.
                        foreach (KeyValuePair<string, JToken> item in GetPrs.GetHasTextInSlide(ref doc, 1, 1, "铁观音，属于乌龙茶类", false))
                        {
                            // The value is compared as the string "true" ignoring case, since a
                            // JSON boolean true gives "True" from ToString.
                            if (string.Equals(item.Value.ToString(), "true", StringComparison.OrdinalIgnoreCase))
                            {
                                // The text found on slide 1 means no slide was inserted in front
                                // of it, so the heading is looked for on slide 3. Otherwise the
                                // deck is shifted by one, and slide 4 is read.
                                properties4_1 = GetPrs.GetHasTextInSlide(ref doc, 3, 3, "鉴赏茶叶外形", false);
                            }
                            else
                            {
                                properties4_1 = GetPrs.GetHasTextInSlide(ref doc, 4, 4, "鉴赏茶叶外形", false);
                            }
                        }

                        Presentation p = doc.PresentationPart.Presentation;
                        // The same more-than-seven-slides test as 2.1. Eight or more slides add
                        // newadd, and fewer leave it out.
                        if (p.SlideIdList != null && p.SlideIdList.Count() > 7)
                        {
                            properties4_1.Add("newadd", true);
                        }

                        return properties4_1;
                    };

                    try
                    {
                        ScorePoint sp4_1 = new ScorePoint("4.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties4_1));
                        sp4_1.setDescription("第3张幻灯片前面应插入一张新幻灯片使其成为第3张幻灯片");
                        sp4_1.setSolution("");
                        sp4_1.setTotalScore(0.3);
                        sp4_1.setWrongInfoTemplet("当前未在插入一张新幻灯片使其成为第3张幻灯片");
                        sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_1.getResult());
                        totalScore += sp4_1.getUserScore();
                        foreach (string item in sp4_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }

                    //评分点4.2：第3张幻灯片的版式为“标题和内容”
                    try
                    {
                        ScorePoint sp4_2 = new ScorePoint("4.2", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 3 }, false));
                        sp4_2.setDescription("第3张幻灯片中，版式应为“标题和内容”");
                        sp4_2.setSolution("");
                        sp4_2.setTotalScore(0.3);
                        sp4_2.setWrongInfoTemplet("当前第3张幻灯片的版式不是“{refValue}”");
                        sp4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_2.getResult());
                        totalScore += sp4_2.getUserScore();
                        foreach (string item in sp4_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }

                    //评分点4.3：第3张幻灯片中，标题中文字应为“冲泡方法”
                    try
                    {
                        // Compares key 3_sp of the title shape on slide 3 in Equal mode. The
                        // template's {userValue} is left as literal text here.
                        ScorePoint sp4_3 = new ScorePoint("4.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 3 }, "", "title", new List<string> { "标题" }, 1, new List<string> { "3_sp" }, CheckPrs.CheckMode.Equal));
                        sp4_3.setDescription("第3张幻灯片中，标题中文字应为“冲泡方法”");
                        sp4_3.setSolution("");
                        sp4_3.setTotalScore(0.3);
                        sp4_3.setWrongInfoTemplet("当前标题为“{userValue}”");
                        sp4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_3.getResult());
                        totalScore += sp4_3.getUserScore();
                        foreach (string item in sp4_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }

                    //评分点4.4：第3张幻灯片中，文本框中文字应为第4到第9张幻灯片的标题
                    GetPrs.GetPropertiesDelegate getProperties4_4 = (ref PresentationDocument doc) =>
                    {
                        // Builds one whitespace-free text value for the body shape on slide 3.
                        JObject properties4_4 = new JObject();
                        foreach (KeyValuePair<string, JToken> item in GetPrs.GetShapeProperties(ref doc, new List<int> { 3 }, "", "body", new List<string> { "内容" }, 1, new List<string> {
                                "3_sp"
                            }))
                        {
                            // Removes all whitespace, line breaks included, so the text is
                            // compared without any spacing: a b followed by a newline and c
                            // becomes abc.
                            string s = System.Text.RegularExpressions.Regex.Replace(item.Value.ToString(), @"\s*", "");
                            // Uses the fixed key 3_sp for every entry. The lookup must yield at
                            // most one entry, since JObject.Add throws on a second key of the same
                            // name.
                            properties4_4.Add("3_sp", s);
                        }

                        return properties4_4;
                    };

                    try
                    {
                        ScorePoint sp4_4 = new ScorePoint("4.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties4_4));
                        sp4_4.setDescription("第3张幻灯片中，文本框中文字应为第4到第9张幻灯片的标题");
                        sp4_4.setSolution("");
                        sp4_4.setTotalScore(0.3);
                        sp4_4.setWrongInfoTemplet("当前标题为“{userValue}”");
                        sp4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_4.getResult());
                        totalScore += sp4_4.getUserScore();
                        foreach (string item in sp4_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }

                    //评分点4.5：“观茶”链接到相应幻灯片
                    GetPrs.GetPropertiesDelegate getProperties4_5 = (ref PresentationDocument doc) =>
                    {
                        JObject properties4_5 = new JObject();

                        // Looks at hyperlinks in the body or text shape of slide 3; each entry's
                        // key holds link text and its value describes the link.
                        foreach (KeyValuePair<string, JToken> item in GetPrs.GetHyperlink(ref doc, 3, "", "body", new List<string> { "内容", "文本" }))
                        {
                            if (item.Key.ToString().Contains("观茶"))
                            {
                                // Two forms are accepted: a jump to the next slide, or a direct
                                // link to the slide4.xml part. A link of any other form leaves the
                                // object empty.
                                if (item.Value.ToString().Contains("HyperlinkOnClick_jump=nextslide") || item.Value.ToString().Contains("HyperlinkOnClick_slide4.xml"))
                                {
                                    // Only true is ever stored, and break stops at the first
                                    // match. Text with no matching link yields an empty object.
                                    properties4_5.Add("观茶", true);
                                    break;
                                }
                            }
                        }

                        return properties4_5;
                    };

                    try
                    {
                        ScorePoint sp4_5 = new ScorePoint("4.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties4_5));
                        sp4_5.setDescription("第3张幻灯片中，应为“观茶”链接到相应幻灯片");
                        sp4_5.setSolution("");
                        sp4_5.setTotalScore(0.3);
                        sp4_5.setWrongInfoTemplet("当前“观茶”的超链接未设置正确");
                        sp4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_5.getResult());
                        totalScore += sp4_5.getUserScore();
                        foreach (string item in sp4_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }

                    //评分点4.6：“温杯”链接到相应幻灯片
                    GetPrs.GetPropertiesDelegate getProperties4_6 = (ref PresentationDocument doc) =>
                    {
                        JObject properties4_6 = new JObject();

                        // First looks for an entry whose key contains 温杯, keeping its value as it
                        // was returned.
                        foreach (KeyValuePair<string, JToken> item in GetPrs.GetHyperlink(ref doc, 3, "", "body", new List<string> { "内容", "文本" }))
                        {
                            if (item.Key.Contains("温杯"))
                            {
                                properties4_6.Add("温杯", item.Value);
                                break;
                            }
                        }

                        // JObject's indexer yields null for a missing key, so the fallback runs
                        // only when no entry matched. Reading the indexer does not add the key.
                        if (properties4_6["温杯"] == null)
                        {
                            // The slide part is fetched here because Common.GetHyperlink below
                            // needs it together with the run.
                            SlidePart slidePart = Common.GetSlidePart(ref doc, 3);
                            // If no body or text shape is found on slide 3, the fallback does
                            // nothing and the object stays empty.
                            DocumentFormat.OpenXml.Presentation.Shape sh = Common.GetShapeInSlide(ref doc, 3, "", "body", new List<string> { "内容", "文本" }, 1);
                            if (sh != null)
                            {
                                // A lazy query over runs with non-empty text. It is only evaluated
                                // by the foreach below, after the first run has been chosen.
                                IEnumerable<Drawing.Run> runs = from r in sh.TextBody.Descendants<Drawing.Run>()
                                                                where r.InnerText.Length > 0
                                                                select r;

                                // Searches for the single character 温 rather than the whole word.
                                // A link whose text is split over runs, such as 温 in one run and 杯
                                // in the next, is still found through its first part.
                                Drawing.Run run = sh.TextBody.Descendants<Drawing.Run>().Where(r => r.InnerText.Contains("温")).FirstOrDefault();
                                string text = "";
                                string id = "";
                                string action = "";
                                if (run != null)
                                {
                                    var hlink = run.Descendants<Drawing.HyperlinkOnClick>().FirstOrDefault();
                                    // A run holding 温 but no click link ends the delegate with an
                                    // empty object.
                                    if (hlink == null)
                                        return properties4_6;

                                    // Missing Id or Action attributes become null. Because null ==
                                    // null holds for strings, runs lacking the same attribute
                                    // still count as matching below.
                                    id = hlink.Id?.ToString();
                                    action = hlink.Action?.ToString();
                                    // Joins the text of every run whose first click link has the
                                    // same Id and Action. Runs 温 and 杯, both linked to the same
                                    // target, give text 温杯. A run linked elsewhere is skipped.
                                    foreach (var item in runs)
                                    {
                                        var h = item.Descendants<Drawing.HyperlinkOnClick>().FirstOrDefault();
                                        if (h != null)
                                        {
                                            if (id == h.Id?.ToString())
                                            {
                                                if (action == h.Action?.ToString())
                                                {
                                                    text += item.InnerText;
                                                }
                                            }
                                        }
                                    }
                                    // Text that is only whitespace adds nothing, and the object
                                    // stays empty.
                                    if (text.Trim().Length > 0)
                                    {
                                        // The key is the trimmed joined text, which can differ
                                        // from 温杯 if more runs share the link. The value comes
                                        // from Common.GetHyperlink for the first run; the indexer
                                        // replaces rather than throws if the key exists.
                                        properties4_6[text.Trim()] = Common.GetHyperlink(ref doc, slidePart, run, "", 1);
                                    }
                                }
                            }
                        }

                        return properties4_6;
                    };

                    try
                    {
                        ScorePoint sp4_6 = new ScorePoint("4.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties4_6));
                        sp4_6.setDescription("第3张幻灯片中，应为“温杯”链接到相应幻灯片");
                        sp4_6.setSolution("");
                        sp4_6.setTotalScore(0.3);
                        sp4_6.setWrongInfoTemplet("当前“温杯”的超链接未设置正确");
                        sp4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_6.getResult());
                        totalScore += sp4_6.getUserScore();
                        foreach (string item in sp4_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + ex.Message + ")");
                    }

                    //评分点4.7：“投茶”链接到相应幻灯片
                    GetPrs.GetPropertiesDelegate getProperties4_7 = (ref PresentationDocument doc) =>
                    {
                        JObject properties4_7 = new JObject();

                        // Same lookup as 4.6, matching keys that contain 投茶 and keeping the first
                        // one found.
                        foreach (KeyValuePair<string, JToken> item in GetPrs.GetHyperlink(ref doc, 3, "", "body", new List<string> { "内容", "文本" }))
                        {
                            if (item.Key.Contains("投茶"))
                            {
                                properties4_7.Add("投茶", item.Value);
                                break;
                            }
                        }

                        // Fallback only when no lookup key contained 投茶.
                        if (properties4_7["投茶"] == null)
                        {
                            SlidePart slidePart = Common.GetSlidePart(ref doc, 3);
                            DocumentFormat.OpenXml.Presentation.Shape sh = Common.GetShapeInSlide(ref doc, 3, "", "body", new List<string> { "内容", "文本" }, 1);
                            if (sh != null)
                            {
                                IEnumerable<Drawing.Run> runs = from r in sh.TextBody.Descendants<Drawing.Run>()
                                                                where r.InnerText.Length > 0
                                                                select r;

                                // Anchors on the single character 投. The first run containing it
                                // anywhere in the body shape is taken, and its link decides which
                                // other runs join it.
                                Drawing.Run run = sh.TextBody.Descendants<Drawing.Run>().Where(r => r.InnerText.Contains("投")).FirstOrDefault();
                                string text = "";
                                string id = "";
                                string action = "";
                                if (run != null)
                                {
                                    var hlink = run.Descendants<Drawing.HyperlinkOnClick>().FirstOrDefault();
                                    if (hlink == null)
                                        return properties4_7;

                                    id = hlink.Id?.ToString();
                                    action = hlink.Action?.ToString();
                                    // Only runs sharing both Id and Action with the anchor's link
                                    // are joined. Two separately linked pieces of text pointing to
                                    // different targets are never merged into one key.
                                    foreach (var item in runs)
                                    {
                                        var h = item.Descendants<Drawing.HyperlinkOnClick>().FirstOrDefault();
                                        if (h != null)
                                        {
                                            if (id == h.Id?.ToString())
                                            {
                                                if (action == h.Action?.ToString())
                                                {
                                                    text += item.InnerText;
                                                }
                                            }
                                        }
                                    }
                                    if (text.Trim().Length > 0)
                                    {
                                        // The key is the trimmed joined text, and the value is the
                                        // link data of the anchor run.
                                        properties4_7[text.Trim()] = Common.GetHyperlink(ref doc, slidePart, run, "", 1);
                                    }
                                }
                            }
                        }

                        return properties4_7;
                    };

                    try
                    {
                        ScorePoint sp4_7 = new ScorePoint("4.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties4_7));
                        sp4_7.setDescription("第3张幻灯片中，应为“投茶”链接到相应幻灯片");
                        sp4_7.setSolution("");
                        sp4_7.setTotalScore(0.3);
                        sp4_7.setWrongInfoTemplet("当前“投茶”的超链接未设置正确");
                        sp4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_7.getResult());
                        totalScore += sp4_7.getUserScore();
                        foreach (string item in sp4_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.7异常!(" + ex.Message + ")");
                    }

                    //评分点4.8：“悬壶高冲”链接到相应幻灯片
                    GetPrs.GetPropertiesDelegate getProperties4_8 = (ref PresentationDocument doc) =>
                    {
                        JObject properties4_8 = new JObject();

                        // Same lookup pattern, matching keys that contain 悬壶高冲.
                        foreach (KeyValuePair<string, JToken> item in GetPrs.GetHyperlink(ref doc, 3, "", "body", new List<string> { "内容", "文本" }))
                        {
                            if (item.Key.Contains("悬壶高冲"))
                            {
                                properties4_8.Add("悬壶高冲", item.Value);
                                break;
                            }
                        }

                        // The fallback runs when no key contained the full phrase, such as when
                        // the link text is split across runs.
                        if (properties4_8["悬壶高冲"] == null)
                        {
                            SlidePart slidePart = Common.GetSlidePart(ref doc, 3);
                            DocumentFormat.OpenXml.Presentation.Shape sh = Common.GetShapeInSlide(ref doc, 3, "", "body", new List<string> { "内容", "文本" }, 1);
                            if (sh != null)
                            {
                                IEnumerable<Drawing.Run> runs = from r in sh.TextBody.Descendants<Drawing.Run>()
                                                                where r.InnerText.Length > 0
                                                                select r;

                                // Anchors on 悬, the first character of the phrase. The first run
                                // holding it decides the link Id and Action that other runs must
                                // share.
                                Drawing.Run run = sh.TextBody.Descendants<Drawing.Run>().Where(r => r.InnerText.Contains("悬")).FirstOrDefault();
                                string text = "";
                                string id = "";
                                string action = "";
                                if (run != null)
                                {
                                    var hlink = run.Descendants<Drawing.HyperlinkOnClick>().FirstOrDefault();
                                    if (hlink == null)
                                        return properties4_8;

                                    id = hlink.Id?.ToString();
                                    action = hlink.Action?.ToString();
                                    foreach (var item in runs)
                                    {
                                        var h = item.Descendants<Drawing.HyperlinkOnClick>().FirstOrDefault();
                                        if (h != null)
                                        {
                                            if (id == h.Id?.ToString())
                                            {
                                                if (action == h.Action?.ToString())
                                                {
                                                    text += item.InnerText;
                                                }
                                            }
                                        }
                                    }
                                    if (text.Trim().Length > 0)
                                    {
                                        // Stores the link data under the joined text. With runs 悬壶
                                        // and 高冲 sharing one link, the key becomes 悬壶高冲.
                                        properties4_8[text.Trim()] = Common.GetHyperlink(ref doc, slidePart, run, "", 1);
                                    }
                                }
                            }
                        }

                        return properties4_8;
                    };

                    try
                    {
                        ScorePoint sp4_8 = new ScorePoint("4.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties4_8));
                        sp4_8.setDescription("第3张幻灯片中，应为“悬壶高冲”链接到相应幻灯片");
                        sp4_8.setSolution("");
                        sp4_8.setTotalScore(0.3);
                        sp4_8.setWrongInfoTemplet("当前“悬壶高冲”的超链接未设置正确");
                        sp4_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_8.getResult());
                        totalScore += sp4_8.getUserScore();
                        foreach (string item in sp4_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.8异常!(" + ex.Message + ")");
                    }

                    //评分点4.9：“均匀茶汤”链接到相应幻灯片
                    GetPrs.GetPropertiesDelegate getProperties4_9 = (ref PresentationDocument doc) =>
                    {
                        JObject properties4_9 = new JObject();

                        // Same lookup pattern, matching keys that contain 均匀茶汤.
                        foreach (KeyValuePair<string, JToken> item in GetPrs.GetHyperlink(ref doc, 3, "", "body", new List<string> { "内容", "文本" }))
                        {
                            if (item.Key.Contains("均匀茶汤"))
                            {
                                properties4_9.Add("均匀茶汤", item.Value);
                                break;
                            }
                        }

                        if (properties4_9["均匀茶汤"] == null)
                        {
                            SlidePart slidePart = Common.GetSlidePart(ref doc, 3);
                            DocumentFormat.OpenXml.Presentation.Shape sh = Common.GetShapeInSlide(ref doc, 3, "", "body", new List<string> { "内容", "文本" }, 1);
                            if (sh != null)
                            {
                                IEnumerable<Drawing.Run> runs = from r in sh.TextBody.Descendants<Drawing.Run>()
                                                                where r.InnerText.Length > 0
                                                                select r;

                                // Anchors on 均. A different body run containing that character
                                // would be taken if it came first in the shape.
                                Drawing.Run run = sh.TextBody.Descendants<Drawing.Run>().Where(r => r.InnerText.Contains("均")).FirstOrDefault();
                                string text = "";
                                string id = "";
                                string action = "";
                                if (run != null)
                                {
                                    var hlink = run.Descendants<Drawing.HyperlinkOnClick>().FirstOrDefault();
                                    if (hlink == null)
                                        return properties4_9;

                                    id = hlink.Id?.ToString();
                                    action = hlink.Action?.ToString();
                                    foreach (var item in runs)
                                    {
                                        var h = item.Descendants<Drawing.HyperlinkOnClick>().FirstOrDefault();
                                        if (h != null)
                                        {
                                            if (id == h.Id?.ToString())
                                            {
                                                if (action == h.Action?.ToString())
                                                {
                                                    text += item.InnerText;
                                                }
                                            }
                                        }
                                    }
                                    if (text.Trim().Length > 0)
                                    {
                                        // Stores the link data of the anchor run under the trimmed
                                        // joined text.
                                        properties4_9[text.Trim()] = Common.GetHyperlink(ref doc, slidePart, run, "", 1);
                                    }
                                }
                            }
                        }

                        return properties4_9;
                    };

                    try
                    {
                        ScorePoint sp4_9 = new ScorePoint("4.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties4_9));
                        sp4_9.setDescription("第3张幻灯片中，应为“均匀茶汤”链接到相应幻灯片");
                        sp4_9.setSolution("");
                        sp4_9.setTotalScore(0.3);
                        sp4_9.setWrongInfoTemplet("当前“均匀茶汤”的超链接未设置正确");
                        sp4_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_9.getResult());
                        totalScore += sp4_9.getUserScore();
                        foreach (string item in sp4_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.9异常!(" + ex.Message + ")");
                    }

                    //评分点4.10：“分茶敬客”链接到相应幻灯片
                    GetPrs.GetPropertiesDelegate getProperties4_10 = (ref PresentationDocument doc) =>
                    {
                        JObject properties4_10 = new JObject();

                        // Same lookup pattern, matching keys that contain 分茶敬客.
                        foreach (KeyValuePair<string, JToken> item in GetPrs.GetHyperlink(ref doc, 3, "", "body", new List<string> { "内容", "文本" }))
                        {
                            if (item.Key.Contains("分茶敬客"))
                            {
                                properties4_10.Add("分茶敬客", item.Value);
                                break;
                            }
                        }

                        if (properties4_10["分茶敬客"] == null)
                        {
                            SlidePart slidePart = Common.GetSlidePart(ref doc, 3);
                            DocumentFormat.OpenXml.Presentation.Shape sh = Common.GetShapeInSlide(ref doc, 3, "", "body", new List<string> { "内容", "文本" }, 1);
                            if (sh != null)
                            {
                                IEnumerable<Drawing.Run> runs = from r in sh.TextBody.Descendants<Drawing.Run>()
                                                                where r.InnerText.Length > 0
                                                                select r;

                                // Anchors on 分, a common single character. The first body run
                                // containing it, whatever its surrounding text, supplies the link
                                // Id and Action.
                                Drawing.Run run = sh.TextBody.Descendants<Drawing.Run>().Where(r => r.InnerText.Contains("分")).FirstOrDefault();
                                string text = "";
                                string id = "";
                                string action = "";
                                if (run != null)
                                {
                                    var hlink = run.Descendants<Drawing.HyperlinkOnClick>().FirstOrDefault();
                                    // Without a click link on that first 分 run, the delegate
                                    // returns an empty object. A later linked run is not tried.
                                    if (hlink == null)
                                        return properties4_10;

                                    id = hlink.Id?.ToString();
                                    action = hlink.Action?.ToString();
                                    foreach (var item in runs)
                                    {
                                        var h = item.Descendants<Drawing.HyperlinkOnClick>().FirstOrDefault();
                                        if (h != null)
                                        {
                                            if (id == h.Id?.ToString())
                                            {
                                                if (action == h.Action?.ToString())
                                                {
                                                    text += item.InnerText;
                                                }
                                            }
                                        }
                                    }
                                    if (text.Trim().Length > 0)
                                    {
                                        // Stores the anchor run's link data under the trimmed
                                        // joined text.
                                        properties4_10[text.Trim()] = Common.GetHyperlink(ref doc, slidePart, run, "", 1);
                                    }
                                }
                            }
                        }

                        return properties4_10;
                    };

                    try
                    {
                        ScorePoint sp4_10 = new ScorePoint("4.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties4_10));
                        sp4_10.setDescription("第3张幻灯片中，应为“分茶敬客”链接到相应幻灯片");
                        sp4_10.setSolution("");
                        sp4_10.setTotalScore(0.3);
                        sp4_10.setWrongInfoTemplet("当前“分茶敬客”的超链接未设置正确");
                        sp4_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_10.getResult());
                        totalScore += sp4_10.getUserScore();
                        foreach (string item in sp4_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.10异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 第5题

                    //评分点5.1：第9张幻灯片中，幻灯片版式为“两栏内容”
                    try
                    {
                        // Same layout check as 2.2, pointed at slide 9.
                        ScorePoint sp5_1 = new ScorePoint("5.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 9 }, false));
                        sp5_1.setDescription("第9张幻灯片中，版式应为“两栏内容”");
                        sp5_1.setSolution("");
                        sp5_1.setTotalScore(0.3);
                        sp5_1.setWrongInfoTemplet("当前第9张幻灯片的版式不是“{refValue}”");
                        sp5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_1.getResult());
                        totalScore += sp5_1.getUserScore();
                        foreach (string item in sp5_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }

                    //评分点5.2：右侧栏中应插入图片ppt2.jpg
                    try
                    {
                        // CheckImage comparison on slide 9. Its first numeric argument is 3600000,
                        // whereas 5.3 and 5.4 on the same slide pass 0.
                        ScorePoint sp5_2 = new ScorePoint("5.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 9, 3600000, 0, 12192000, 6858000, new List<string> { "image_hash" }, CheckPrs.CheckMode.CheckImage));
                        sp5_2.setDescription("第9张幻灯片中，右侧栏中应插入图片ppt2.jpg");
                        sp5_2.setSolution("");
                        sp5_2.setTotalScore(0.4);
                        sp5_2.setWrongInfoTemplet("当前右侧栏未插入图片“ppt2.jpg”");
                        sp5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_2.getResult());
                        totalScore += sp5_2.getUserScore();
                        foreach (string item in sp5_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常" + ex.Message);
                    }

                    //评分点5.3：图片样式应为“映像圆角矩形”
                    try
                    {
                        // Checks the preset geometry and the reflection effect, both in Equal
                        // mode.
                        ScorePoint sp5_3 = new ScorePoint("5.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 9, 0, 0, 12192000, 6858000, new List<string> {
                        "pic_spPr_prstGeom_prst",
                        "pic_spPr_effectLst_reflection"
                        }, CheckPrs.CheckMode.Equal));
                        sp5_3.setDescription("第9张幻灯片中，图片样式应为“映像圆角矩形”");
                        sp5_3.setSolution("");
                        sp5_3.setTotalScore(0.3);
                        sp5_3.setWrongInfoTemplet("当前第9张幻灯片未插入图片“ppt2.jpg”，或者图片样式未设置为“映像圆角矩形”");
                        sp5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_3.getResult());
                        totalScore += sp5_3.getUserScore();
                        foreach (string item in sp5_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }

                    //评分点5.4：第9张幻灯片中，图片动画应为“进入/飞入”
                    try
                    {
                        // Compares 1_cTn_presetID for animation index 1. Its prefix 1_ matches the
                        // single index passed, as 2_ does with index 2 in 7.1.
                        ScorePoint sp5_4 = new ScorePoint("5.4", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 9, 0, 0, 12192000, 6858000, 1, 1, new List<int> { 1 }, new List<string> {
                        "1_cTn_presetID"
                        }, CheckPrs.CheckMode.Equal));
                        sp5_4.setDescription("第9张幻灯片中，图片动画应为“进入/飞入”");
                        sp5_4.setSolution("");
                        sp5_4.setTotalScore(0.3);
                        sp5_4.setWrongInfoTemplet("当前图片未设置“进入/飞入”动画效果");
                        sp5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_4.getResult());
                        totalScore += sp5_4.getUserScore();
                        foreach (string item in sp5_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")");
                    }

                    //评分点5.5：左侧栏中文字动画应为“进入/浮入”
                    GetPrs.GetPropertiesDelegate getProperties5_5 = (ref PresentationDocument doc) =>
                    {
                        // Collects the transition, the filter and two tav values of the text
                        // animation on slide 9 under fixed keys.
                        JObject properties5_5 = new JObject();
                        JObject animations = new JObject();
                        List<string> animProperties = new List<string>();
                        animProperties.Add("animEffect_transition");
                        animProperties.Add("animEffect_filter");
                        animProperties.Add("anim0_tavLst_tav1_val_strVal_val");
                        animProperties.Add("anim1_tavLst_tav1_val_strVal_val");
                        // The first lookup finds the shape by its text and the name 副标题, and
                        // reports a par_cnt entry that decides whether a fallback is needed.
                        animations = GetPrs.GetShapeAnimationsInFormat(ref doc, 9, "均匀倒入茶杯供饮", "", new List<string> { "副标题" }, 1, 1, new List<int> { 1 }, true);
                        int parCount = 0;
                        if (animations["par_cnt"] != null)
                        {
                            // A missing or non-numeric par_cnt leaves parCount at 0, which
                            // triggers the fallback below.
                            int.TryParse(animations["par_cnt"].ToString(), out parCount);
                        }
                        // True exactly when parCount is below 1. A count of 0 runs the fallback,
                        // while a count of 2 keeps the first result.
                        if (1 - parCount > 0)
                        {
                            // The fallback also accepts a shape named 内容 and asks for animation
                            // index 1.
                            animations = GetPrs.GetShapeAnimations(ref doc, 9, "均匀倒入茶杯供饮", "", new List<string> { "副标题", "内容" }, 1, 1, new List<int> { 1 }, true);
                            // One key or none counts as not found, so index 2 is tried instead,
                            // and its result is used whatever it holds.
                            if (animations.Count <= 1)
                            {
                                animations = GetPrs.GetShapeAnimations(ref doc, 9, "均匀倒入茶杯供饮", "", new List<string> { "副标题", "内容" }, 1, 1, new List<int> { 2 }, true);
                            }
                        }
                        // For each wanted name, the first animation key containing it is copied
                        // under the bare name. For example, a key such as 1_animEffect_filter is
                        // stored as animEffect_filter.
                        foreach (string item in animProperties)
                        {
                            foreach (KeyValuePair<string, JToken> a in animations)
                            {
                                if (a.Key.Contains(item))
                                {
                                    properties5_5[item] = a.Value;
                                    break;
                                }
                            }
                        }
                        // Only the transition and the filter fall back to false. The two tav
                        // values stay absent when not found.
                        if (properties5_5["animEffect_transition"] == null)
                        {
                            properties5_5.Add("animEffect_transition", false);
                        }
                        if (properties5_5["animEffect_filter"] == null)
                        {
                            properties5_5.Add("animEffect_filter", false);
                        }

                        return properties5_5;
                    };

                    try
                    {
                        ScorePoint sp5_5 = new ScorePoint("5.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties5_5));
                        sp5_5.setDescription("第9张幻灯片中，左侧栏中文字动画应为“进入/浮入”");
                        sp5_5.setSolution("");
                        sp5_5.setTotalScore(0.3);
                        sp5_5.setWrongInfoTemplet("当前左侧栏中文字动画未设置为“进入/浮入”动画");
                        sp5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_5.getResult());
                        totalScore += sp5_5.getUserScore();
                        foreach (string item in sp5_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 第6题

                    //评分点6.1：需要幻灯片的最后插入一张新幻灯片为第10张幻灯片。
                    try
                    {
                        // GreaterOrEqual mode with 10, so a deck of 11 slides passes as well.
                        ScorePoint sp6_1 = new ScorePoint("6.1", CheckPrs.CheckSlideCount(ref user_doc, ref answer_doc, 10, CheckPrs.CheckMode.GreaterOrEqual));
                        sp6_1.setDescription("在幻灯片的最后插入一张新幻灯片，使其成为第10张幻灯片");
                        sp6_1.setSolution("");
                        sp6_1.setTotalScore(0.3);
                        sp6_1.setWrongInfoTemplet("当前未插入第10张幻灯片");
                        sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_1.getResult());
                        totalScore += sp6_1.getUserScore();
                        foreach (string item in sp6_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }
                    //评分点6.2：第10张幻灯片的版式为“标题和内容”
                    try
                    {
                        // Same layout check as 2.2, pointed at slide 10.
                        ScorePoint sp6_2 = new ScorePoint("6.2", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 10 }, false));
                        sp6_2.setDescription("第10张幻灯片中，版式应为“标题和内容”");
                        sp6_2.setSolution("");
                        sp6_2.setTotalScore(0.3);
                        sp6_2.setWrongInfoTemplet("当前第10张幻灯片的版式不是“{refValue}”");
                        sp6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_2.getResult());
                        totalScore += sp6_2.getUserScore();
                        foreach (string item in sp6_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }
                    //评分点6.3：第10张幻灯片中，标题文字为：产品信息
                    try
                    {
                        // Compares key 10_sp of the title shape on slide 10 in Equal mode.
                        ScorePoint sp6_3 = new ScorePoint("6.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 10 }, "", "title", new List<string> { "标题" }, 1, new List<string> { "10_sp" }, CheckPrs.CheckMode.Equal));
                        sp6_3.setDescription("第10张幻灯片中，标题文字应为“产品信息”");
                        sp6_3.setSolution("");
                        sp6_3.setTotalScore(0.3);
                        sp6_3.setWrongInfoTemplet("当前标题为未设置为“产品信息”");
                        sp6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_3.getResult());
                        totalScore += sp6_3.getUserScore();
                        foreach (string item in sp6_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }
                    //评分点6.4：上侧栏中存在一个垂直箭头列表SmartArt图形
                    try
                    {
                        // SmartArt layout check on slide 10. Its last coordinate, 4114800, is 0.6
                        // of 6858000, and the final argument is 1.
                        ScorePoint sp6_4 = new ScorePoint("6.4", CheckPrs.CheckSmartArtLayoutPart(ref user_doc, ref answer_doc, 10, 0, 0, 12192000, 4114800, 1));
                        sp6_4.setDescription("第10张幻灯片中，上侧栏中应存在一个垂直箭头列表SmartArt图形");
                        sp6_4.setSolution("");
                        sp6_4.setTotalScore(0.3);
                        sp6_4.setWrongInfoTemplet("当前第10张幻灯片上侧栏中未存在垂直箭头列表SmartArt图形");
                        sp6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_4.getResult());
                        totalScore += sp6_4.getUserScore();
                        foreach (string item in sp6_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + ex.Message + ")");
                    }

                    GetPrs.GetPropertiesDelegate getProperties6_5 = (ref PresentationDocument doc) =>
                    {
                        // Reads the SmartArt data with the same numeric arguments as 6.4, then
                        // trims every value in place, so text with spaces around it compares equal
                        // to the same text without them. Keys are left unchanged.
                        JObject p = GetPrs.GetSmartArtData(ref doc, 10, 0, 0, 12192000, 4114800, 1);
                        foreach (KeyValuePair<string, JToken> item in p)
                        {
                            p[item.Key] = item.Value.ToString().Trim();
                        }
                        return p;
                    };

                    //评分点6.5：SmartArt图形内容应来自“素材.txt”，且排版与样例图一致
                    try
                    {
                        ScorePoint sp6_5 = new ScorePoint("6.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties6_5));
                        sp6_5.setDescription("第10张幻灯片中，SmartArt图形内容应来自“素材.txt”，且排版与样例图一致");
                        // The only point in this file with a non-empty solution text. It also
                        // carries the largest maximum, 0.7.
                        sp6_5.setSolution("同上。");
                        sp6_5.setTotalScore(0.7);
                        sp6_5.setWrongInfoTemplet("当前SmartArt的内容未设置正确，或排版与示例不一致");
                        sp6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_5.getResult());
                        totalScore += sp6_5.getUserScore();
                        foreach (string item in sp6_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }

                    //评分点6.6：样式为“金属场景”
                    try
                    {
                        // Each bound lies 360000 beyond the 0, 0, 12192000, 6858000 used
                        // elsewhere: -360000, -360000, 12552000 and 7218000.
                        ScorePoint sp6_6 = new ScorePoint("6.6", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 10, -360000, -360000, 12552000, 7218000, 1, ""));
                        sp6_6.setDescription("第10张幻灯片中，SmartArt图形的样式应为“金属场景”");
                        sp6_6.setSolution("");
                        sp6_6.setTotalScore(0.3);
                        sp6_6.setWrongInfoTemplet("当前未插入SmartArt图形，或者SmartArt的样式未设置为“金属场景”");
                        sp6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_6.getResult());
                        totalScore += sp6_6.getUserScore();
                        foreach (string item in sp6_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 第7题
                    //评分点7.1：SmartArt的动画效果应为“进入/浮入”
                    try
                    {
                        // Compares four keys for animation index 2, each carrying the 2_ prefix
                        // that matches that index.
                        ScorePoint sp7_1 = new ScorePoint("7.1", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 10, "", new List<string> { "图示", "内容", "文本" }, 1, 1, new List<int> { 2 }, new List<string> {
                        "2_animEffect_transition",
                        "2_animEffect_filter",
                        "2_anim0_tavLst_tav1_val_strVal_val",
                        "2_anim1_tavLst_tav1_val_strVal_val"
                        }));
                        sp7_1.setDescription("第10张幻灯片中，SmartArt动画应为“进入/浮入”");
                        sp7_1.setSolution("");
                        sp7_1.setTotalScore(0.3);
                        sp7_1.setWrongInfoTemplet("当前SmartArt动画未设置为“进入/浮入”");
                        sp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_1.getResult());
                        totalScore += sp7_1.getUserScore();
                        foreach (string item in sp7_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }

                    //评分点7.2：SmartArt动画效果应为“下浮”
                    GetPrs.GetPropertiesDelegate getProperties7_2 = (ref PresentationDocument doc) =>
                    {
                        // Gathers the preset ID and the build setting of the SmartArt animation.
                        // The same delegate serves both 7.2 and 7.3.
                        JObject properties7_2 = new JObject();

                        JObject animations = new JObject();
                        List<string> animProperties = new List<string>();
                        animProperties.Add("cTn_presetID");
                        animProperties.Add("bldGraphic_bldSub_bldDgm_bld");
                        animations = GetPrs.GetSmartArtAnimations(ref doc, 10, "", new List<string> { "图示", "内容", "文本" }, 1, 1, new List<int> { 2 });
                        foreach (string item in animProperties)
                        {
                            foreach (KeyValuePair<string, JToken> a in animations)
                            {
                                if (a.Key.Contains(item))
                                {
                                    // There is no break here, unlike 5.5. When several keys
                                    // contain the same name, the last one in the lookup's order
                                    // wins.
                                    properties7_2[item] = a.Value;
                                }
                            }
                        }

                        return properties7_2;
                    };

                    try
                    {
                        // The fourth argument lists only cTn_presetID. 7.3 passes the same
                        // delegate with bldGraphic_bldSub_bldDgm_bld instead, and the delegate
                        // holds no captured state, so both points read the same extraction.
                        ScorePoint sp7_2 = new ScorePoint("7.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties7_2, new List<string> { "cTn_presetID" }));
                        sp7_2.setDescription("第10张幻灯片中，SmartArt动画效果应为“下浮”");
                        sp7_2.setSolution("");
                        sp7_2.setTotalScore(0.3);
                        sp7_2.setWrongInfoTemplet("当前SmartArt动画未设置为“下浮”");
                        sp7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_2.getResult());
                        totalScore += sp7_2.getUserScore();
                        foreach (string item in sp7_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }

                    //评分点7.3：SmartArt动画序列为“逐个级别”
                    try
                    {
                        // Reuses getProperties7_2, which was built above for the preset ID, and
                        // names only the build-order key.
                        ScorePoint sp7_3 = new ScorePoint("7.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties7_2, new List<string> { "bldGraphic_bldSub_bldDgm_bld" }));
                        sp7_3.setDescription("第10张幻灯片中，SmartArt动画序列为“逐个级别”");
                        sp7_3.setSolution("");
                        sp7_3.setTotalScore(0.3);
                        sp7_3.setWrongInfoTemplet("当前SmartArt的动画未设置“逐个级别”展示");
                        sp7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_3.getResult());
                        totalScore += sp7_3.getUserScore();
                        foreach (string item in sp7_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + ex.Message + ")");
                    }
                    //评分点7.4：标题文字动画应为“进入/出现”
                    try
                    {
                        // Compares the preset ID and preset class of the title's animation index 1
                        // through the variant ending in R.
                        ScorePoint sp7_4 = new ScorePoint("7.4", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 10, "", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1 }, new List<string> {
                        "1_cTn_presetID",
                        "1_cTn_presetClass"
                        }));
                        sp7_4.setDescription("第10张幻灯片中，标题文字动画应为“进入/出现”");
                        sp7_4.setSolution("");
                        sp7_4.setTotalScore(0.3);
                        sp7_4.setWrongInfoTemplet("当前标题文字动画未设置“进入/出现”");
                        sp7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_4.getResult());
                        totalScore += sp7_4.getUserScore();
                        foreach (string item in sp7_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + ex.Message + ")");
                    }
                    //评分点7.5：动画顺序为：先文字，后结构图
                    GetPrs.GetPropertiesDelegate getProperties7_5 = (ref PresentationDocument doc) =>
                    {
                        // Two presence flags express the order. The title is looked up at
                        // animation index 1 and the SmartArt at index 2, the same indexes as 7.4
                        // and 7.1.
                        JObject properties7_5 = new JObject();
                        // Only a lookup with more than one entry sets the flag; one entry or none
                        // leaves title out.
                        if (GetPrs.GetShapeAnimations(ref doc, 10, "", "title", new List<string> { "标题" }, 1, 1, new List<int> { 1 }, true).Count > 1)
                        {
                            properties7_5.Add("title", true);
                        }

                        // The same more-than-one-entry rule applies to the SmartArt, with index 2.
                        if (GetPrs.GetSmartArtAnimations(ref doc, 10, "", new List<string> { "图示", "内容", "文本" }, 1, 1, new List<int> { 2 }).Count > 1)
                        {
                            properties7_5.Add("smartArt", true);
                        }

                        return properties7_5;
                    };

                    try
                    {
                        ScorePoint sp7_5 = new ScorePoint("7.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties7_5));
                        sp7_5.setDescription("第10张幻灯片中，动画顺序是先文字后结构图");
                        sp7_5.setSolution("");
                        sp7_5.setTotalScore(0.3);
                        sp7_5.setWrongInfoTemplet("当前动画顺序未设置为先文字后结构图");
                        sp7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_5.getResult());
                        totalScore += sp7_5.getUserScore();
                        foreach (string item in sp7_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.5异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 第8题
                    //评分点8.1：每张幻灯片的切换方式应为“华丽型/帘式”
                    GetPrs.GetPropertiesDelegate getProperties8_1 = (ref PresentationDocument doc) =>
                    {
                        // Collects transition speed and duration for slides 1 to 10, keeping every
                        // matching key under its own name.
                        JObject properties8_1 = new JObject();

                        JObject transitions = new JObject();
                        List<string> transitionProperties = new List<string>();
                        transitionProperties.Add("transition_spd");
                        transitionProperties.Add("transition_dur");
                        // All ten slide numbers are listed, so slides beyond the tenth are not
                        // read.
                        transitions = GetPrs.GetTransitionProperties(ref doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 });

                        foreach (string item in transitionProperties)
                        {
                            foreach (KeyValuePair<string, JToken> t in transitions)
                            {
                                if (t.Key.Contains(item))
                                {
                                    // Unlike 5.5, the original key is kept. Each slide's values
                                    // stay separate, and every listed slide contributes its own
                                    // entries.
                                    properties8_1[t.Key] = t.Value;
                                }
                            }
                        }

                        return properties8_1;
                    };

                    try
                    {
                        ScorePoint sp8_1 = new ScorePoint("8.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getProperties8_1));
                        sp8_1.setDescription("每张幻灯片的切换方式都应为“华丽型/帘式”");
                        sp8_1.setSolution("");
                        sp8_1.setTotalScore(0.4);
                        sp8_1.setWrongInfoTemplet("当前未将全部幻灯片的切换效设置为“华丽型/帘式”");
                        sp8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp8_1.getResult());
                        totalScore += sp8_1.getUserScore();
                        foreach (string item in sp8_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")");
                    }
                    //评分点8.2：幻灯片切换速度应为“5s”
                    try
                    {
                        // Auto-advance check over the arguments 1, 10 and 0d. It is worth 0.4,
                        // like 8.1 and 8.3.
                        ScorePoint sp8_2 = new ScorePoint("8.2", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc, 1, 10, 0d));
                        sp8_2.setDescription("每张幻灯片的切换时间都应是5秒");
                        sp8_2.setSolution("");
                        sp8_2.setTotalScore(0.4);
                        sp8_2.setWrongInfoTemplet("当前幻灯片的自动换片时间未全部设置为“5秒”");
                        sp8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp8_2.getResult());
                        totalScore += sp8_2.getUserScore();
                        foreach (string item in sp8_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + ex.Message + ")");
                    }
                    //评分点8.3：放映方式应为“观众自行浏览（窗口）”
                    try
                    {
                        // Takes only the two documents. Which show type is compared is decided
                        // entirely inside CheckPlayMode.
                        ScorePoint sp8_3 = new ScorePoint("8.3", CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc));
                        sp8_3.setDescription("放映方式应为“观众自行浏览（窗口）”");
                        sp8_3.setSolution("");
                        sp8_3.setTotalScore(0.4);
                        sp8_3.setWrongInfoTemplet("当前放映类型未设置为“观众自行浏览（窗口）”");
                        sp8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp8_3.getResult());
                        totalScore += sp8_3.getUserScore();
                        foreach (string item in sp8_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + ex.Message + ")");
                    }
                    #endregion

                    // The reference is closed before the submission, inside the block where it was
                    // opened, so it is never closed when it failed to open.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Reached whenever the submission opened, including when the reference did not.
                user_doc.Close();
                user_doc = null;
            }
            // data is added only when at least one point reached result.Add. A run in which every
            // point threw has no data key, but still has Score and Count.
            if (result.HasValues)
                results.Add("data", result);
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // Score, Count and Style are always present. Opening failures give Score 0, Count 0
            // and Style Table.
            results.Add("Score", totalScore);
            results.Add("Count", result.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
