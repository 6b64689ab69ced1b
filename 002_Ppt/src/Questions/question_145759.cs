/*
 * Grades a submitted PowerPoint file against an answer file for one exercise and returns the
 * outcome as a JSON object. Check opens the user document and, only if that worked, the answer
 * document. It then runs a fixed sequence of scoring points covering slide size, the master and
 * its layouts, slide text and layouts, SmartArt, pictures, animations, a table, media,
 * transitions, numbering, text replacement, comments and the layout list. Each point wraps a
 * CheckPrs result in a ScorePoint, then feeds its result, score and wrong-info lines into instance
 * fields that Check finally copies into results. Many points pass an inline lambda that reduces a
 * document to a JObject of keys, often turning geometry into true flags, so what gets compared is
 * whether a placement rule holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using PPT = DocumentFormat.OpenXml.Presentation;
using D = DocumentFormat.OpenXml.Drawing;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using DGM = DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json;
using System.Drawing;

namespace Ppt.Questions
{
    /// <summary>
    /// Availability and Check are the entry points. The class keeps its report in instance fields
    /// that Check fills and never clears, so a new instance is needed for each document pair.
    /// </summary>
    class question_145759
    {
        /// <summary>
        /// Top-level report, filled only at the end of Check. Because JObject.Add rejects a name it
        /// already holds, a second Check on the same instance would throw when it adds Score again.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point whose try block completed, in execution order. Its Count
        /// becomes the report's Count, so a point that threw is missing from both.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Messages returned by Common.OpenDoc for the user file and, when that was attempted, for
        /// the answer file, in that order.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Besides each point's own wrong-info lines, this receives one line of the form
        /// 评分点&lt;id&gt;异常!(message) for every point whose try block threw. A failed check and a
        /// crashed check therefore both show up here.
        /// </summary>
        JArray wrongInfo = new JArray();    //错误信息
        /// <summary>
        /// Sum of getUserScore over the points that completed. A point that threw adds nothing.
        /// When no document opened it stays 0 and is still written as Score.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// Both constants hold the same file name. Each is handed to Common.OpenDoc together with
        /// the matching path argument of Check.
        /// </summary>
        const string user_file = "PPT.pptx";
        const string answer_file = "PPT.pptx";

        /// <summary>
        /// Assigned through ref by Common.OpenDoc. If it is still null afterwards, no scoring point
        /// runs. Both documents are passed by ref to every check and are closed at the end of their
        /// branches.
        /// </summary>
        PresentationDocument user_doc;
        PresentationDocument answer_doc;

        /// <summary>
        /// Returns a fixed status string. It reads no file and touches none of the fields.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Works in three phases: open the files, run the scoring points in the order written, then
        /// assemble results. Each point reads both documents anew, and an exception in one point is
        /// caught and logged while the next point still runs, so the points do not depend on one
        /// another's success.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc returns its messages and sets the document through ref. The messages are
            // kept whatever the outcome, and the null test below is what decides whether grading
            // happens.
            foreach (var e in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(e);
            if (user_doc != null)   //文档能正确打开才判分
            {
                // The answer file is opened only after the user file opened. When the user file
                // fails there is therefore no answer document to close.
                foreach (var e in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(e);
                // Without an answer document no point runs and data stays empty. The report then
                // carries Score 0 and Count 0 next to the open errors.
                if (answer_doc != null)
                {

                    // Every point has the same shape: build a ScorePoint from an id and a check
                    // result, set description, solution, weight, wrong-info text and marking mode,
                    // then add getResult to data, add getUserScore to totalScore and copy each
                    // wrong-info line. If anything throws, the remaining steps of that block are
                    // skipped.
                    try
                    {
                        // The lambda records the slide size type only when the attribute is
                        // present. Without it the lambda returns an empty JObject, so that case
                        // yields no key at all rather than a null value.
                        ScorePoint point2 = new ScorePoint("2.1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject re = new JObject();
                            // SlideSize is read straight from the presentation part. A
                            // presentation without that element makes sz null, and reading Type
                            // then throws.
                            var sz = doc.PresentationPart.Presentation.SlideSize;
                            if (sz.Type != null) re.Add("sldSz_type", sz.Type.ToString());
                            
                            return re;
                        }, null, CheckPrs.CheckMode.Equal));
                        point2.setDescription("“PPT.pptx”中，幻灯片的大小应设置为“全屏显示（16:9）”");
                        point2.setSolution("");
                        point2.setTotalScore(0.3);
                        point2.setWrongInfoTemplet("当前幻灯片大小未设置为“全屏显示（16:9）”");
                        // Every point in this method uses this same marking mode and an empty
                        // solution string. Only the id, check call, weight and texts vary from
                        // block to block.
                        point2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2.getResult());
                        totalScore += point2.getUserScore();
                        foreach (var info in point2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message joins the fixed point id and the exception text. For
                        // example, a failed int.Parse in 2.3.4 gives 评分点2.3.4异常!( followed by the
                        // parser's message and ). Only wrongInfo receives it; data and totalScore
                        // are unchanged.
                        wrongInfo.Add("评分点" + "2.1.1" + "异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The master's theme name is compared with this literal. The same literal
                        // comes back as the one-element name list in the style and layout points
                        // that follow.
                        ScorePoint point6 = new ScorePoint("2.1.2", CheckPrs.CheckThemeNameOfSlideMaster(ref user_doc, ref answer_doc, "世界动物日", CheckPrs.CheckMode.Equal));
                        point6.setDescription("“PPT.pptx”中，幻灯片母版名称应修改为“世界动物日”");
                        point6.setSolution("");
                        point6.setTotalScore(0.3);
                        point6.setWrongInfoTemplet("当前幻灯片母版名称未修改为“世界动物日”");
                        point6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point6.getResult());
                        totalScore += point6.getUserScore();
                        foreach (var info in point6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "2.1.2" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Five keys under level 1 of the title style are compared: text fill,
                        // outline fill, and the outer shadow's blur radius, color and alpha. Only
                        // the listed keys are requested, so other title-style attributes are not
                        // part of this point.
                        ScorePoint point9 = new ScorePoint("2.1.3", CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, new List<string>() { "世界动物日" }, new List<string>() { "titleStyle_lvl1pPr_defRPr_solidFill_srgbClr_val",
                        "titleStyle_lvl1pPr_defRPr_ln_solidFill_schemeClr_val","titleStyle_lvl1pPr_defRPr_effectLst_outerShdw_blurRad",
                        "titleStyle_lvl1pPr_defRPr_effectLst_outerShdw_srgbClr_val","titleStyle_lvl1pPr_defRPr_effectLst_outerShdw_srgbClr_alpha_val" }, CheckPrs.CheckMode.Equal));
                        point9.setDescription("“PPT.pptx”中，应为幻灯片母版标题应用“填充-白色，轮廓-着色1，阴影”的艺术字");
                        point9.setSolution("");
                        point9.setTotalScore(0.2);
                        point9.setWrongInfoTemplet("当前母版“世界动物日”的标题的艺术字样式未设置正确");
                        point9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point9.getResult());
                        totalScore += point9.getUserScore();
                        foreach (var info in point9.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "2.1.3" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Uses the same title-style source as 2.1.3 but only the level-1
                        // east-Asian typeface and bold keys. The font and the WordArt style
                        // therefore each get their own 0.2.
                        ScorePoint point10 = new ScorePoint("2.1.4", CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, new List<string>() { "世界动物日" }, new List<string>() { "titleStyle_lvl1pPr_defRPr_ea_typeface","titleStyle_lvl1pPr_defRPr_b" }, CheckPrs.CheckMode.Equal));
                        point10.setDescription("“PPT.pptx”中，幻灯片母版标题的字体应设置为“微软雅黑”，并应用加粗效果");
                        point10.setSolution("");
                        point10.setTotalScore(0.2);
                        point10.setWrongInfoTemplet("当前母版“世界动物日”的标题的字体和加粗效果未设置正确");
                        point10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point10.getResult());
                        totalScore += point10.getUserScore();
                        foreach (var info in point10.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "2.1.4" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // One key per body level, 1 through 5, each holding that level's
                        // east-Asian default typeface. A level that differs from the answer shows
                        // up under its own key.
                        ScorePoint point12 = new ScorePoint("2.1.5", CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, new List<string>() { "世界动物日" }, new List<string>() { "bodyStyle_lvl1pPr_defRPr_ea_typeface",
                        "bodyStyle_lvl2pPr_defRPr_ea_typeface","bodyStyle_lvl3pPr_defRPr_ea_typeface","bodyStyle_lvl4pPr_defRPr_ea_typeface" ,
                        "bodyStyle_lvl5pPr_defRPr_ea_typeface"}, CheckPrs.CheckMode.Equal));
                        point12.setDescription("“PPT.pptx”中，幻灯片母版各级文本样式应设置为“方正姚体”");
                        point12.setSolution("");
                        point12.setTotalScore(0.2);
                        point12.setWrongInfoTemplet("当前母版“世界动物日”的内容占位符的各级文本的字体未设置正确");
                        point12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point12.getResult());
                        totalScore += point12.getUserScore();
                        foreach (var info in point12.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "2.1.5" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same five levels as 2.1.5, but the key is the solid-fill scheme color
                        // value of each level's default run instead of the typeface.
                        ScorePoint point13 = new ScorePoint("2.1.6", CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, new List<string>() { "世界动物日" }, new List<string>() { "bodyStyle_lvl1pPr_defRPr_solidFill_schemeClr_val",
                        "bodyStyle_lvl2pPr_defRPr_solidFill_schemeClr_val","bodyStyle_lvl3pPr_defRPr_solidFill_schemeClr_val","bodyStyle_lvl4pPr_defRPr_solidFill_schemeClr_val" ,
                        "bodyStyle_lvl5pPr_defRPr_solidFill_schemeClr_val"}, CheckPrs.CheckMode.Equal));
                        point13.setDescription("“PPT.pptx”中，幻灯片母版各级文本文字颜色应设置为“蓝色，个性色1”");
                        point13.setSolution("");
                        point13.setTotalScore(0.2);
                        point13.setWrongInfoTemplet("当前母版“世界动物日”的各级文本的文字颜色未设置为“蓝色，个性色1”");
                        point13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point13.getResult());
                        totalScore += point13.getUserScore();
                        foreach (var info in point13.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "2.1.6" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Only the image_hash key is compared, for the layout named 标题幻灯片 within
                        // the listed master name.
                        ScorePoint point15 = new ScorePoint("2.2.1", CheckPrs.CheckBackgroundPropertiesInFormat(ref user_doc, ref answer_doc, new List<string>() { "世界动物日" }, "标题幻灯片", new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        point15.setDescription("“PPT.pptx”中，标题幻灯片版式的背景应为“图片1.png”");
                        point15.setSolution("");
                        point15.setTotalScore(0.3);
                        point15.setWrongInfoTemplet("当前母版“世界动物日”的“标题幻灯片”版式的背景未设置为“图片1.png”");
                        point15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point15.getResult());
                        totalScore += point15.getUserScore();
                        foreach (var info in point15.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "2.2.1" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Passes the master name, a one-name list and false. Point 12.1 calls the
                        // same method with an empty master name, thirteen names and true.
                        ScorePoint point17 = new ScorePoint("2.3.1", CheckPrs.CheckHasFormat(ref user_doc, ref answer_doc, "世界动物日", new List<string>() { "世界动物日1" }, false, CheckPrs.CheckMode.Equal));
                        point17.setDescription("“PPT.pptx”中，应存在名为“世界动物日1”的版式");
                        point17.setSolution("");
                        point17.setTotalScore(0.3);
                        point17.setWrongInfoTemplet("当前母版“世界动物日”中未存在版式“世界动物日1”");
                        point17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point17.getResult());
                        totalScore += point17.getUserScore();
                        foreach (var info in point17.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "2.3.1" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // The two -1 values and the two bounds fill the position-window arguments.
                        // For the picture in layout 世界动物日1 only image_hash and the x offset are
                        // compared, so the horizontal position must equal the answer's exactly.
                        ScorePoint point18 = new ScorePoint("2.3.2", CheckPrs.CheckPicturePropertiesInSlideLayout(ref user_doc, ref answer_doc, new List<string>() { "世界动物日" }, "世界动物日1",
                            -1, -1, 12192000, 6858000, new List<string>() { "image_hash","pic_spPr_xfrm_off_x"}, CheckPrs.CheckMode.Equal));
                        point18.setDescription("“PPT.pptx”中，应在“世界动物日1”版式中插入“图片2.png”，并对齐幻灯片左侧边缘");
                        point18.setSolution("");
                        point18.setTotalScore(0.5);
                        point18.setWrongInfoTemplet("当前“世界动物日1”版式中未插入图片“图片2.png”，或者未对齐幻灯片左侧");
                        point18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point18.getResult());
                        totalScore += point18.getUserScore();
                        foreach (var info in point18.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "2.3.2" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point20 = new ScorePoint("2.3.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            // Takes the title placeholder of layout 世界动物日1, matched by type title
                            // or by the names 标题 and Title, and requests width and x offset. The
                            // width is left as a raw number, so it must equal the answer's width
                            // exactly.
                            JObject props = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日1", "", "title",
                                new List<string>() { "标题", "Title" }, 1,
                                new List<string>() { "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_off_x" });

                            // An x offset above the fixed threshold is replaced by true; at or
                            // below it the raw number stays. So 3000000 becomes true while 2000000
                            // stays 2000000, and two decks past the threshold give the same true
                            // even at different positions.
                            if (props["sp_spPr_xfrm_off_x"] != null && int.Parse(props["sp_spPr_xfrm_off_x"].ToString()) > 2429402)
                            {
                                props["sp_spPr_xfrm_off_x"] = true;
                            }
                            return props;
                        }, null, CheckPrs.CheckMode.Equal));
                        point20.setDescription("“PPT.pptx”中，“世界动物日1”版式的标题占位符的宽度应为17.6厘米，并置于图片右侧");
                        point20.setSolution("");
                        point20.setTotalScore(0.3);
                        point20.setWrongInfoTemplet("当前“世界动物日1”版式中标题的宽度未设置为17.6厘米，或者未置于图片右侧");
                        point20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point20.getResult());
                        totalScore += point20.getUserScore();
                        foreach (var info in point20.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "2.3.3" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point22 = new ScorePoint("2.3.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject re = new JObject();
                            // Body top and title top plus title height are fetched in separate
                            // calls. Both shapes are needed, and if either comes back empty, re
                            // stays empty.
                            JObject bodyProps = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日1", "", "body",
                                new List<string>() { "内容", "Content" }, 1,
                                new List<string>() { "sp_spPr_xfrm_off_y" });
                            JObject titleProps = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日1", "", "title",
                                new List<string>() { "标题", "Title" }, 1,
                                new List<string>() { "sp_spPr_xfrm_off_y", "sp_spPr_xfrm_ext_cy" });

                            // HasValues only tells that some property came back. If a returned
                            // object lacks one of the parsed keys, ToString is called on null and
                            // throws, which ends the point in its catch.
                            if (bodyProps.HasValues && titleProps.HasValues)
                            {
                                int bodyValue = int.Parse(bodyProps["sp_spPr_xfrm_off_y"].ToString());
                                int titleValue = int.Parse(titleProps["sp_spPr_xfrm_off_y"].ToString());
                                int titleHeight = int.Parse(titleProps["sp_spPr_xfrm_ext_cy"].ToString());

                                // The body must start strictly below the title's bottom edge. With
                                // title y 300000 and height 1000000 the title ends at 1300000, so
                                // a body at 1500000 sets the flag and a body at exactly 1300000
                                // does not.
                                if (bodyValue > titleValue + titleHeight)
                                {
                                    re.Add("sp_spPr_xfrm_off_y", true);
                                }
                            }
                            return re;
                        }, null, CheckPrs.CheckMode.Equal));
                        point22.setDescription("“PPT.pptx”中，“世界动物日1”版式的标题占位符下方应存在内容占位符");
                        point22.setSolution("");
                        point22.setTotalScore(0.3);
                        point22.setWrongInfoTemplet("当前“世界动物日1”版式中未插入内容占位符");
                        point22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point22.getResult());
                        totalScore += point22.getUserScore();
                        foreach (var info in point22.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "2.3.4" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Here the placeholder type is empty, the only listed name is 内容, and the
                        // first filter argument is null, whereas 2.4.4 passes the master name
                        // there. Width and height are compared as raw values.
                        ScorePoint point24 = new ScorePoint("2.3.5", CheckPrs.CheckShapePropertiesInSlideLayout(ref user_doc, ref answer_doc, null, "世界动物日1", "", "",
                            new List<string>() { "内容" }, 1, new List<string>() { "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_ext_cy" }, CheckPrs.CheckMode.Equal));

                        point24.setDescription("“PPT.pptx”中，“世界动物日1”版式的内容占位符的宽度应为17.6厘米，高度应为9厘米");
                        point24.setSolution("");
                        point24.setTotalScore(0.3);
                        point24.setWrongInfoTemplet("当前“世界动物日1”版式中内容占位符的宽度和高度未设置正确");
                        point24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point24.getResult());
                        totalScore += point24.getUserScore();
                        foreach (var info in point24.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "2.3.5" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point26 = new ScorePoint("2.3.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject re = new JObject();
                            // Same body and title lookup as 2.3.4, but only x offsets are
                            // requested.
                            JObject bodyProps = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日1", "", "body",
                                new List<string>() { "内容", "Content" }, 1,
                                new List<string>() { "sp_spPr_xfrm_off_x" });
                            JObject titleProps = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日1", "", "title",
                                new List<string>() { "标题", "Title" }, 1,
                                new List<string>() { "sp_spPr_xfrm_off_x" });

                            if (bodyProps.HasValues && titleProps.HasValues)
                            {
                                int bodyValue = int.Parse(bodyProps["sp_spPr_xfrm_off_x"].ToString());
                                int titleValue = int.Parse(titleProps["sp_spPr_xfrm_off_x"].ToString());

                                // Left alignment means identical x offsets with no tolerance, so
                                // 1000000 against 1000001 leaves re empty.
                                if (bodyValue == titleValue)
                                {
                                    re.Add("sp_spPr_xfrm_off_x", true);
                                }
                            }
                            return re;
                        }, null, CheckPrs.CheckMode.Equal));
                        point26.setDescription("“PPT.pptx”中，“世界动物日1”版式的内容占位符应与标题占位符左对齐");
                        point26.setSolution("");
                        point26.setTotalScore(0.3);
                        point26.setWrongInfoTemplet("当前“世界动物日1”的版式中的内容占位符未设置左对齐标题占位符");
                        point26.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point26.getResult());
                        totalScore += point26.getUserScore();
                        foreach (var info in point26.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "2.3.6" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Only a layout named 世界动物日2 is named here. The geometry of that layout is
                        // examined by points 2.4.2 to 2.4.5.
                        ScorePoint point27 = new ScorePoint("2.4.1", CheckPrs.CheckHasFormat(ref user_doc, ref answer_doc, "世界动物日", new List<string>() { "世界动物日2" }, false, CheckPrs.CheckMode.Equal));
                        point27.setDescription("“PPT.pptx”中，应基于“世界动物日1”版式创建名为“世界动物日2”的新版式");
                        point27.setSolution("");
                        point27.setTotalScore(0.3);
                        point27.setWrongInfoTemplet("当前未新建“世界动物日2”版式");
                        point27.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point27.getResult());
                        totalScore += point27.getUserScore();
                        foreach (var info in point27.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "2.4.1" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point29 = new ScorePoint("2.4.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject re = new JObject();

                            JObject bodyProps = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日2", "", "body",
                                new List<string>() { "内容", "Content" }, 1,
                                new List<string>() { "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_off_x" });
                            // The body width is copied as a string, or as an empty string when
                            // missing, so the key exists in both cases. A missing width then
                            // compares as the empty string against the answer's value.
                            re["sp_spPr_xfrm_ext_cx"] = bodyProps["sp_spPr_xfrm_ext_cx"] == null ? "" : bodyProps["sp_spPr_xfrm_ext_cx"].ToString();
                            JObject titleProps = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日2", "", "title",
                                new List<string>() { "标题", "Title" }, 1,
                                new List<string>() { "sp_spPr_xfrm_off_x" });

                            // The width key is already set before this test, so a missing title
                            // removes only the alignment flag and leaves the width comparison in
                            // place.
                            if (bodyProps.HasValues && titleProps.HasValues)
                            {
                                int bodyValue = int.Parse(bodyProps["sp_spPr_xfrm_off_x"].ToString());
                                int titleValue = int.Parse(titleProps["sp_spPr_xfrm_off_x"].ToString());

                                if (bodyValue == titleValue)
                                {
                                    re.Add("sp_spPr_xfrm_off_x", true);
                                }
                            }
                            return re;
                        }, null, CheckPrs.CheckMode.Equal));
                        point29.setDescription("“PPT.pptx”中，“世界动物日2”版式中内容占位符的宽度应调整为10厘米且与标题占位符左对齐");
                        point29.setSolution("");
                        point29.setTotalScore(0.3);
                        point29.setWrongInfoTemplet("当前“世界动物日2”的版式中内容占位符的宽度未设置为10厘米，或者未设置与标题占位符左对齐");
                        point29.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point29.getResult());
                        totalScore += point29.getUserScore();
                        foreach (var info in point29.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "2.4.2" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point31 = new ScorePoint("2.4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject re = new JObject();
                            // The picture placeholder is found by type pic or by the names 图片 and
                            // Picture. Only its x offset is needed, because the test concerns its
                            // left edge.
                            JObject picProps = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日2", "",
                                "pic", new List<string>() { "图片", "Picture" }, 1,
                                new List<string>() { "sp_spPr_xfrm_off_x" });
                            JObject bodyProps = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日2", "", "body",
                                new List<string>() { "内容", "Content" }, 1,
                                new List<string>() { "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_off_x" });

                            if (picProps.HasValues && bodyProps.HasValues)
                            {
                                int picValue = int.Parse(picProps["sp_spPr_xfrm_off_x"].ToString());
                                int bodyValue = int.Parse(bodyProps["sp_spPr_xfrm_off_x"].ToString());
                                int bodyWidth = int.Parse(bodyProps["sp_spPr_xfrm_ext_cx"].ToString());

                                // The picture must start strictly right of the body's right edge.
                                // A body at 800000 with width 3600000 ends at 4400000, so a
                                // picture at 4500000 passes and one at 4400000 does not.
                                if (picValue > bodyValue + bodyWidth)
                                {
                                    re.Add("sp_spPr_xfrm_off_x", true);
                                }
                            }
                            return re;
                        }, null, CheckPrs.CheckMode.Equal));
                        point31.setDescription("“PPT.pptx”中，“世界动物日2”版式中内容占位符的右侧应存在一个图片占位符");
                        point31.setSolution("");
                        point31.setTotalScore(0.3);
                        point31.setWrongInfoTemplet("当前“世界动物日2”的版式中内容占位符的右侧未插入一个图片占位符");
                        point31.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point31.getResult());
                        totalScore += point31.getUserScore();
                        foreach (var info in point31.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "2.4.3" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Unlike 2.3.5, the first filter list names the master. The picture
                        // placeholder's width and height are compared as raw values.
                        ScorePoint point33 = new ScorePoint("2.4.4", CheckPrs.CheckShapePropertiesInSlideLayout(ref user_doc, ref answer_doc, new List<string>() { "世界动物日" }, "世界动物日2", "", "pic",
                            new List<string>() { "图片", "Picture" }, 1, new List<string>() { "sp_spPr_xfrm_ext_cx", "sp_spPr_xfrm_ext_cy" }, CheckPrs.CheckMode.Equal));

                        point33.setDescription("“PPT.pptx”中，“世界动物日2”版式中图片占位符的宽度应为7.2厘米、高度应为9厘米");
                        point33.setSolution("");
                        point33.setTotalScore(0.3);
                        point33.setWrongInfoTemplet("当前“世界动物日2”版式中的图片占位符的宽度和高度未设置正确");
                        point33.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point33.getResult());
                        totalScore += point33.getUserScore();
                        foreach (var info in point33.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "2.4.4" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point35 = new ScorePoint("2.4.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject re = new JObject();

                            // Three lookups feed two separate flags: right edges from the picture
                            // and the title, and top edges from the picture and the body.
                            JObject picProps = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日2", "",
                                "pic", new List<string>() { "图片", "Picture" }, 1,
                                new List<string>() { "sp_spPr_xfrm_off_x", "sp_spPr_xfrm_off_y" ,"sp_spPr_xfrm_ext_cx"});
                            JObject titleProps = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日2", "", "title",
                                new List<string>() { "标题", "Title" }, 1,
                                new List<string>() { "sp_spPr_xfrm_off_x", "sp_spPr_xfrm_ext_cx" });
                            JObject bodyProps = GetPrs.GetShapePropertiesInSlideLayout(ref doc, null, "世界动物日2", "", "body",
                                new List<string>() { "内容", "Content" }, 1,
                                new List<string>() { "sp_spPr_xfrm_off_y" });

                            if (picProps.HasValues && titleProps.HasValues && bodyProps.HasValues)
                            {
                                int picValue_x = int.Parse(picProps["sp_spPr_xfrm_off_x"].ToString());
                                int picValue_y = int.Parse(picProps["sp_spPr_xfrm_off_y"].ToString());
                                int picWidth = int.Parse(picProps["sp_spPr_xfrm_ext_cx"].ToString());
                                int titleValue = int.Parse(titleProps["sp_spPr_xfrm_off_x"].ToString());
                                int titleWidth = int.Parse(titleProps["sp_spPr_xfrm_ext_cx"].ToString());
                                int bodyValue = int.Parse(bodyProps["sp_spPr_xfrm_off_y"].ToString());

                                // Right alignment compares right edges. A title at x 1000000 with
                                // width 6336000 ends at 7336000; a picture at 4744000 with width
                                // 2592000 also ends at 7336000 and sets the flag.
                                if (picValue_x + picWidth == titleValue + titleWidth)
                                {
                                    re.Add("sp_spPr_xfrm_off_x", true);
                                }

                                // Top alignment is plain equality of y offsets. Each flag is added
                                // on its own, so a picture aligned on only one edge produces only
                                // one of the two keys.
                                if (picValue_y == bodyValue)
                                {
                                    re.Add("sp_spPr_xfrm_off_y", true);
                                }
                            }
                            return re;
                        }, null, CheckPrs.CheckMode.Equal));
                        point35.setDescription("“PPT.pptx”中，“世界动物日2”版式中图片占位符应与内容占位符顶端对齐，与标题占位符右对齐");
                        point35.setSolution("");
                        point35.setTotalScore(0.3);
                        point35.setWrongInfoTemplet("当前“世界动物日2”版式中的图片占位符的位置未设置正确");
                        point35.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point35.getResult());
                        totalScore += point35.getUserScore();
                        foreach (var info in point35.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "2.4.5" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // The later per-slide points address slides by number and run regardless
                        // of this result, so each judges whatever slide sits at its position.
                        ScorePoint point37 = new ScorePoint("3.1", CheckPrs.CheckSlideCount(ref user_doc, ref answer_doc, 0, CheckPrs.CheckMode.Equal));
                        point37.setDescription("“PPT.pptx”中，应存在7张幻灯片");
                        point37.setSolution("");
                        point37.setTotalScore(0.5);
                        point37.setWrongInfoTemplet("当前未创建7张幻灯片");
                        point37.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point37.getResult());
                        totalScore += point37.getUserScore();
                        foreach (var info in point37.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "3.1" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point39 = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            // Title text of slides 2, 3, 5, 6 and 7 is requested by the type
                            // string itle or the names 标题 and Title, under the listed N_sp keys.
                            JObject re = GetPrs.GetShapeProperties(ref doc, new List<int>() { 2, 3, 5, 6, 7 }, "", "itle",
                                new List<string>() { "标题", "Title" }, 1, new List<string>() { "2_sp", "3_sp", "5_sp", "6_sp", "7_sp" });

                            JObject props = GetPrs.GetShapeProperties(ref doc, new List<int>() { 3, 5, 6 }, "世界动物日", "body",
                                new List<string>() { "内容", "文本", "Content" }, 1, new List<string>() { "3_sp", "5_sp", "6_sp" });
                            // Body keys get the suffix " _body", with its leading space, so they
                            // cannot collide with the title keys already in re. JObject.Add throws
                            // on a repeated name. Replacing 法兰西斯 with 方济各 and trimming makes body
                            // text compare the same whether or not the replacement task of 11.1
                            // was done.
                            foreach (KeyValuePair<string, JToken> prop in props)
                                re.Add(prop.Key + " _body", prop.Value.ToString().Replace("法兰西斯", "方济各").Trim());
                            return re;

                        }, null, CheckPrs.CheckMode.Equal));
                        point39.setDescription("“PPT.pptx”中，幻灯片的文本内容应参考“完成效果.docx”对应“文字素材.docx”中的文本内容");
                        point39.setSolution("");
                        point39.setTotalScore(1);
                        point39.setWrongInfoTemplet("当前演示文稿的文本内容未设置正确");
                        point39.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point39.getResult());
                        totalScore += point39.getUserScore();
                        foreach (var info in point39.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "3.2" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Slide 1's layout is compared. The wrong-info template embeds the
                        // {userValue} token.
                        ScorePoint point41 = new ScorePoint("3.3", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 1}, false, CheckPrs.CheckMode.Equal));
                        point41.setDescription("“PPT.pptx”中，第1张幻灯片的版式应为“标题幻灯片”");
                        point41.setSolution("");
                        point41.setTotalScore(0.3);
                        point41.setWrongInfoTemplet("当前幻灯片版式为“{userValue}”");
                        point41.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point41.getResult());
                        totalScore += point41.getUserScore();
                        foreach (var info in point41.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "3.3" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Five slides share one point. The template carries a {key} token next to
                        // {userValue}.
                        ScorePoint point43 = new ScorePoint("3.4", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 2, 4, 5, 6, 7 }, false, CheckPrs.CheckMode.Equal));
                        point43.setDescription("“PPT.pptx”中，第2张幻灯片、第4～7张幻灯片的版式应为“世界动物日1”");
                        point43.setSolution("");
                        point43.setTotalScore(0.3);
                        point43.setWrongInfoTemplet("当前第{key}张幻灯片的版式为“{userValue}”");
                        point43.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point43.getResult());
                        totalScore += point43.getUserScore();
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "3.4" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Slide 3 alone, with the same template as 3.3.
                        ScorePoint point45 = new ScorePoint("3.5", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 3 }, false, CheckPrs.CheckMode.Equal));
                        point45.setDescription("“PPT.pptx”中，第3张幻灯片的版式应为“世界动物日2”");
                        point45.setSolution("");
                        point45.setTotalScore(0.3);
                        point45.setWrongInfoTemplet("当前幻灯片版式为“{userValue}”");
                        point45.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point45.getResult());
                        totalScore += point45.getUserScore();
                        foreach (var info in point45.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "3.5" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point47 = new ScorePoint("3.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            // Title fonts of all seven slides are gathered first, then body fonts
                            // of slides 3, 5 and 6.
                            JObject atts = GetPrs.GetFont(ref doc, new List<int>() { 1, 2, 3, 4, 5, 6, 7 }, "", "title",
                                new List<string>() { "标题", "Title" }, 1);
                            foreach (KeyValuePair<string, JToken> att in GetPrs.GetFont(ref doc, new List<int>() { 3, 5, 6 }, "", "body", new List<string>() { "内容", "文本" }, 1))
                            {
                                // Every body key gets _body appended. Without the suffix, a body
                                // key equal to a title key would make Add throw.
                                atts.Add(att.Key + "_body", att.Value);
                            }

                            return atts;
                        }, null, CheckPrs.CheckMode.Equal));
                        point47.setDescription("“PPT.pptx”中，幻灯片中的文字字体应与母版中的一致");
                        point47.setSolution("");
                        point47.setTotalScore(0.3);
                        point47.setWrongInfoTemplet("当前第{key}张幻灯片中的文本字体不正确");
                        point47.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point47.getResult());
                        totalScore += point47.getUserScore();
                        JArray info2 = new JArray();
                        foreach (var info in point47.getWrongInfo())
                        {
                            // Typeface suffixes are cut out of each wrong-info line, so a line
                            // containing 3_latin_typeface reads 3. The cleaned lines go both to
                            // the shared wrongInfo and back into the point.
                            string item = info.Replace("_ea_typeface", "").Replace("_latin_typeface", "").Replace("_ea_typeface_body", "").Replace("_latin_typeface_body", "");
                            info2.Add(item);
                            wrongInfo.Add(item);
                        }
                        // setWrongInfo runs after getResult has already been added to data and the
                        // score has been summed.
                        point47.setWrongInfo(info2);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "3.6" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point49 = new ScorePoint("4.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            // Layout-part values and data-model values of the SmartArt on slide 2
                            // are merged into one object. Data values get the same 法兰西斯-to-方济各
                            // normalization and trimming as 3.2, so the replacement task does not
                            // affect this point.
                            JObject atts = GetPrs.GetSmartArtLayoutPart(ref doc, 2, 0, 0, 12192000, 6858000, 1);
                            foreach (KeyValuePair<string, JToken> att in GetPrs.GetSmartArtData(ref doc, 2, 0, 0, 12192000, 6858000, 1))
                            {
                                atts.Add(att.Key, att.Value.ToString().Replace("法兰西斯", "方济各").Trim());
                            }

                            return atts;

                        }, null, CheckPrs.CheckMode.Equal));
                        point49.setDescription("“PPT.pptx”中，第2张幻灯片中的项目符号列表应转换为“垂直曲形列表”的SmartArt图形");
                        point49.setSolution("");
                        point49.setTotalScore(0.8);
                        point49.setWrongInfoTemplet("当前内容占位符未转换为“垂直曲形列表”布局的SmartArt");
                        point49.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point49.getResult());
                        totalScore += point49.getUserScore();
                        foreach (var info in point49.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "4.1" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point51 = new ScorePoint("4.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject re = new JObject();
                            // Looks up slide 2's SmartArt data part. When none is found, re stays
                            // empty.
                            DiagramDataPart dgmDataPart = Common.GetSmartArtDataPart(ref doc, 2, 0, 0, 12192000, 9144000, 1);
                            if (dgmDataPart != null)
                            {
                                // Only data-model points that carry text are visited; points with
                                // empty inner text are skipped.
                                var pts = dgmDataPart.DataModelRoot.PointList.Elements<DGM.Point>().
                                  Where(p => p.InnerText.Length > 0);
                                foreach (var pt in pts)
                                {
                                    // For each point only the first paragraph is read. Runs whose
                                    // east-Asian typeface is exactly 方正姚体 contribute their trimmed
                                    // text.
                                    A.Paragraph p = pt.Descendants<A.Paragraph>().FirstOrDefault();
                                    if (p != null)
                                    {
                                        IEnumerable<A.Run> runs = p.Elements<A.Run>();
                                        string str = "";
                                        foreach (A.Run ru in runs)
                                        {
                                            if (ru.RunProperties.Elements<A.EastAsianFont>().FirstOrDefault()?.Typeface.ToString() == "方正姚体")
                                                str += ru.InnerText.Trim();
                                        }
                                        // The key is the joined text of those runs. Runs 节日 and 起源
                                        // both in the font give 节日起源; if only 节日 uses it, the key
                                        // is 节日; a point with no matching run adds nothing.
                                        // Indexer assignment lets repeated texts merge without
                                        // throwing.
                                        if (str.Length > 0) 
                                            re[str] = true;
                                    }

                                }
                            }
                            return re;
                        }, null, CheckPrs.CheckMode.Equal));
                        point51.setDescription("“PPT.pptx”中，第2张幻灯片的SmartArt图形中的字体应设置为“方正姚体”");
                        point51.setSolution("");
                        point51.setTotalScore(0.2);
                        point51.setWrongInfoTemplet("当前SmartArt中的文本字体未设置为“方正姚体”");
                        point51.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point51.getResult());
                        totalScore += point51.getUserScore();
                        foreach (var info in point51.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "4.2" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Points 4.3 to 4.7 share slide 2 and the same position arguments. Only
                        // the key changes, from 0_0_hlink to 0_4_hlink, as the descriptions move
                        // from 节日起源 to 动物是我们最好的朋友.
                        ScorePoint point53 = new ScorePoint("4.3", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 2, 0, 0,
                            12552000, 7218000, 1, new List<string>() { "0_0_hlink" }, CheckPrs.CheckMode.Equal));
                        point53.setDescription("“PPT.pptx”中，第2张幻灯片的SmartArt图形中包含文本“节日起源”的形状应设置超链接，链接到第3张幻灯片");
                        point53.setSolution("");
                        point53.setTotalScore(0.2);
                        point53.setWrongInfoTemplet("当前SmartArt包含文本“节日起源”的形状的超链接未设置正确");
                        point53.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point53.getResult());
                        totalScore += point53.getUserScore();
                        foreach (var info in point53.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "4.3" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point55 = new ScorePoint("4.4", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 2, 0, 0,
                            12552000, 7218000, 1, new List<string>() { "0_1_hlink" }, CheckPrs.CheckMode.Equal));
                        point55.setDescription("“PPT.pptx”中，第2张幻灯片的SmartArt图形中包含文本“圣方济各生平”的形状应设置超链接，链接到第4张幻灯片");
                        point55.setSolution("");
                        point55.setTotalScore(0.2);
                        point55.setWrongInfoTemplet("当前SmartArt包含文本“圣……生平”的形状的超链接未设置正确");
                        point55.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point55.getResult());
                        totalScore += point55.getUserScore();
                        foreach (var info in point55.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "4.4" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point57 = new ScorePoint("4.5", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 2, 0, 0,
                            12552000, 7218000, 1, new List<string>() { "0_2_hlink" }, CheckPrs.CheckMode.Equal));
                        point57.setDescription("“PPT.pptx”中，第2张幻灯片的SmartArt图形中包含文本“设立宗旨”的形状应设置超链接，链接到第5张幻灯片");
                        point57.setSolution("");
                        point57.setTotalScore(0.2);
                        point57.setWrongInfoTemplet("当前SmartArt包含文本“设立宗旨”的形状的超链接未设置正确");
                        point57.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point57.getResult());
                        totalScore += point57.getUserScore();
                        foreach (var info in point57.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "4.5" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point59 = new ScorePoint("4.6", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 2, 0, 0,
                            12552000, 7218000, 1, new List<string>() { "0_3_hlink" }, CheckPrs.CheckMode.Equal));
                        point59.setDescription("“PPT.pptx”中，第2张幻灯片的SmartArt图形中包含文本“纪念活动”的形状应设置超链接，链接到第6张幻灯片");
                        point59.setSolution("");
                        point59.setTotalScore(0.2);
                        point59.setWrongInfoTemplet("当前SmartArt包含文本“纪念活动”的形状的超链接未设置正确");
                        point59.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point59.getResult());
                        totalScore += point59.getUserScore();
                        foreach (var info in point59.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "4.6" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point61 = new ScorePoint("4.7", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc, ref answer_doc, 2, 0, 0,
                            12552000, 7218000, 1, new List<string>() { "0_4_hlink" }, CheckPrs.CheckMode.Equal));
                        point61.setDescription("“PPT.pptx”中，第2张幻灯片的SmartArt图形中包含文本“动物是我们最好的朋友”的形状应设置超链接，链接到第7张幻灯片");
                        point61.setSolution("");
                        point61.setTotalScore(0.2);
                        point61.setWrongInfoTemplet("当前SmartArt包含文本“动物是我们最好的朋友”的形状的超链接未设置正确");
                        point61.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point61.getResult());
                        totalScore += point61.getUserScore();
                        foreach (var info in point61.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "4.7" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // The picture on slide 3 is found with the given position window, and only
                        // its image_hash is compared.
                        ScorePoint point63 = new ScorePoint("5.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3,
                            5400000, 0, 12192000, 6858000, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        point63.setDescription("“PPT.pptx”中，第3张幻灯片右侧的图片占位符中应插入图片“图片3.jpg”");
                        point63.setSolution("");
                        point63.setTotalScore(0.5);
                        point63.setWrongInfoTemplet("当前图片占位符未插入图片“图片3.jpg”");
                        point63.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point63.getResult());
                        totalScore += point63.getUserScore();
                        foreach (var info in point63.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "5.1" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point65 = new ScorePoint("5.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject re = new JObject();
                            // The slide height is read from the document being checked, so the
                            // bottom-edge test below is relative to that deck's own size.
                            int v3 = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cy.ToString());

                            JObject props = GetPrs.GetPicturePropertiesInSlide(ref doc, 3, 5400000, 0, 12192000, 6858000, new List<string>() { "pic_spPr_xfrm_ext_cx", "pic_spPr_xfrm_ext_cy", "pic_spPr_xfrm_off_y" });
                            // Width and height are copied raw for exact comparison. A missing
                            // picture leaves re empty.
                            if (props.HasValues)
                            {
                                re.Add("pic_spPr_xfrm_ext_cx", props["pic_spPr_xfrm_ext_cx"]);
                                re.Add("pic_spPr_xfrm_ext_cy", props["pic_spPr_xfrm_ext_cy"]);
                                int v1 = int.Parse(props["pic_spPr_xfrm_ext_cy"].ToString());
                                int v2 = int.Parse(props["pic_spPr_xfrm_off_y"].ToString());
                                // The y offset becomes a flag when the picture's bottom stays on
                                // the slide. Height 4000000 at y 1500000 ends at 5500000, inside a
                                // slide 6000000 tall, so the flag is set; at y 2500000 it would
                                // end at 6500000 and would not be set.
                                if (v1 + v2 <= v3)
                                    re.Add("pic_spPr_xfrm_off_y", true);
                            }
                            return re;
                        }, null, CheckPrs.CheckMode.Equal));
                        point65.setDescription("“PPT.pptx”中，应重设第3张幻灯片中的图片及其大小，并适当调整位置");
                        point65.setSolution("");
                        point65.setTotalScore(0.3);
                        point65.setWrongInfoTemplet("当前右侧图片占位符中的图片未重设图片及其大小");
                        point65.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point65.getResult());
                        totalScore += point65.getUserScore();
                        foreach (var info in point65.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "5.2" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point67 = new ScorePoint("5.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject re = new JObject();
                            // The same six key names are looked up twice: once in the text shape's
                            // animations and once in the picture's.
                            List<string> animProps = new List<string>() { "1_anim0_tavLst_tav0_val_fltVal_val",
                            "1_anim0_tavLst_tav1_val_strVal_val",  "1_anim1_tavLst_tav0_val_fltVal_val",
                            "1_anim1_tavLst_tav1_val_strVal_val" , "1_animEffect_transition" , "1_animEffect_filter"};
                            JObject anims = GetPrs.GetShapeAnimationsR(ref doc, 3, "“世界动物日”", "", null, 1, 1, new List<int>() { 1 }, true);
                            foreach (string prop in animProps)
                            {
                                // A missing key is written as false rather than skipped, so all
                                // six keys are always present for the text shape.
                                if (anims[prop] != null)
                                {
                                    re.Add(prop, anims[prop]);
                                }
                                else
                                {
                                    re.Add(prop, false);
                                }
                            }
                            // The picture's values go under a pic_ prefix. Without it, the second
                            // loop would add the same names again and Add would throw.
                            anims = GetPrs.GetPictureAnimationsR(ref doc, 3, 4000000,
                                0, 12192000, 6858000, 1, 1, new List<int>() { 1 });
                            foreach (string prop in animProps)
                            {
                                if (anims[prop] != null)
                                {
                                    re.Add("pic_" + prop, anims[prop]);
                                }
                                else
                                {
                                    re.Add("pic_" + prop, false);
                                }
                            }

                            return re;

                        }, null, CheckPrs.CheckMode.Equal));
                        point67.setDescription("“PPT.pptx”中，第3张幻灯片中左侧的文字内容和右侧的图片应添加“淡出”进入动画效果");
                        point67.setSolution("");
                        point67.setTotalScore(0.8);
                        point67.setWrongInfoTemplet("当前文本内容和图片未设置“淡出”动画效果");
                        point67.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point67.getResult());
                        totalScore += point67.getUserScore();
                        foreach (var info in point67.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "5.3" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // The start mode comes from the key 1_cTn_nodeType of the slide-3 text
                        // shape found by the names 内容 and 文本.
                        ScorePoint point69 = new ScorePoint("5.4", CheckPrs.CheckShapeAnimationsInSlide(ref user_doc, ref answer_doc, 3,
                            "", "", new List<string>() { "内容", "文本" }, 1, 1, new List<int>() { 1 },
                            new List<string>() { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        point69.setDescription("“PPT.pptx”中，第3张幻灯片中左侧的文字内容动画开始方式应为“上一动画之后”");
                        point69.setSolution("");
                        point69.setTotalScore(0.3);
                        point69.setWrongInfoTemplet("当前文字内容的动画开始未设置正确");
                        point69.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point69.getResult());
                        totalScore += point69.getUserScore();
                        foreach (var info in point69.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "5.4" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Both the start type and the delay key come from the picture's second
                        // animation node.
                        ScorePoint point71 = new ScorePoint("5.5", CheckPrs.CheckPictureAnimationsInSlide(ref user_doc, ref answer_doc, 3, 
                            4000000, -360000, 12552000, 7218000,1,1, new List<int>() { 2 }, 
                            new List<string>() { "2_cTn_nodeType", "2_stCondLst_cond_delay" }, CheckPrs.CheckMode.Equal));
                        point71.setDescription("“PPT.pptx”中，第3张幻灯片中右侧的图片动画开始方式应为“上一动画之后”，延迟时间“1秒”");
                        point71.setSolution("");
                        point71.setTotalScore(0.3);
                        point71.setWrongInfoTemplet("当前图片的动画开始或延迟未设置正确");
                        point71.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point71.getResult());
                        totalScore += point71.getUserScore();
                        foreach (var info in point71.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "5.5" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Row count, column count and two cell keys of the table on slide 4 are
                        // compared.
                        ScorePoint point73 = new ScorePoint("6.1", CheckPrs.CheckTablePropertiesInSlide(ref user_doc, ref answer_doc, 4, "",
                            0, 0, 12192000, 6858000, 1, 
                            new List<string>() { "tbl_tr_cnt", "tbl_gridCol_cnt", "1_1tc", "8_1tc" }, CheckPrs.CheckMode.Equal));
                        point73.setDescription("“PPT.pptx”中，第4张幻灯片中的文字应转换为8行2列的表格");
                        point73.setSolution("");
                        point73.setTotalScore(1.0);
                        point73.setWrongInfoTemplet("当前内容占位符的文字未转换为8行2列的表格");
                        point73.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point73.getResult());
                        totalScore += point73.getUserScore();
                        foreach (var info in point73.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "6.1" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point75 = new ScorePoint("6.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject re = new JObject();
                            // If no table frame is found, re stays empty.
                            P.GraphicFrame gf = Common.GetGraphicFrameOfTable(ref doc, 4, "", 0, 0, 12192000, 6858000, 1);
                            if (gf != null)
                            {

                                int cx = int.Parse(gf.Transform.Extents.Cx.ToString());
                                int cy = int.Parse(gf.Transform.Extents.Cy.ToString());
                                // The flag records change, not size. A frame 6500000 wide gives
                                // the same true as one 7000000 wide, and a frame exactly at both
                                // fixed values adds nothing.
                                if (cx != 6096000 || cy != 2966720) re.Add("tbl_sz", true);
                            }
                            return re;
                        }, null, CheckPrs.CheckMode.Equal));
                        point75.setDescription("“PPT.pptx”中，应适当调整第4张幻灯片中表格的行高、列宽");
                        point75.setSolution("");
                        point75.setTotalScore(0.2);
                        point75.setWrongInfoTemplet("当前表格的行高、列宽未调整");
                        point75.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point75.getResult());
                        totalScore += point75.getUserScore();
                        foreach (var info in point75.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "6.2" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point77 = new ScorePoint("6.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject re = new JObject();
                            JObject props = GetPrs.GetTablePropertiesInSlide(ref doc, 4, "", 0, 0, 12192000, 6858000, 1,
                                new List<string>() { "tblPr_tableStyleId" }
                               );
                            // The flag is set when a style id exists and differs from the one
                            // literal id. A table with no style id, or with exactly that id,
                            // yields an empty object.
                            if (props["tblPr_tableStyleId"] != null &&
                            props["tblPr_tableStyleId"].ToString() != "{5C22544A-7EE6-4342-B048-85BDC9FD1C3A}") re.Add("tblPr_tableStyleId", true);

                            return re;
                        }, null, CheckPrs.CheckMode.Equal));
                        point77.setDescription("“PPT.pptx”中，应为第4张幻灯片中的表格应用一种恰当的表格样式");
                        point77.setSolution("");
                        point77.setTotalScore(0.5);
                        point77.setWrongInfoTemplet("当前表格未应用一种样式");
                        point77.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point77.getResult());
                        totalScore += point77.getUserScore();
                        foreach (var info in point77.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "6.3" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point79 = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject re = new JObject();
                            // The fallback typeface comes from the theme's minor font: its
                            // east-Asian face, replaced by the supplemental font for script Hans
                            // when one exists. No other script is consulted.
                            A.FontScheme fontScheme = doc.PresentationPart.ThemePart.Theme.ThemeElements.FontScheme;
                            string typeface = fontScheme.MinorFont.LatinFont.Typeface;
                            string typeface2 = fontScheme.MinorFont.EastAsianFont.Typeface;
                            if (fontScheme.MinorFont.Elements<A.SupplementalFont>().Any())
                            {
                                var supplF = fontScheme.MinorFont.Elements<A.SupplementalFont>().
                                    Where(suppleF => (string)suppleF.Script == "Hans").FirstOrDefault();
                                if (supplF != null)
                                {
                                    typeface2 = supplF.Typeface;
                                }
                            }

                            P.GraphicFrame gf = Common.GetGraphicFrameOfTable(ref doc, 4, "", 0, 0, 12192000, 6858000, 1);
                            if (gf != null)
                            {
                                // Keys are zero-based row_column, so an 8-row, 2-column table
                                // yields 0_0 to 7_1, sixteen entries. Each cell is judged by its
                                // first run only.
                                var rows = gf.Descendants<A.Table>().First().Elements<A.TableRow>();
                                for (int i = 0; i < rows.Count(); i++)
                                {
                                    var cells = rows.ElementAt(i).Elements<A.TableCell>();
                                    for (int j = 0; j < cells.Count(); j++)
                                    {
                                        var run = cells.ElementAt(j).Descendants<A.Run>().FirstOrDefault();
                                        var ea = run?.Descendants<A.EastAsianFont>().FirstOrDefault();
                                        if (ea != null)
                                        {
                                            // An explicit east-Asian face is taken as written. A
                                            // face containing mn_ea, or none at all, falls back to
                                            // the theme font resolved above.
                                            if (ea.Typeface.ToString().Contains("mn_ea"))
                                                re.Add(i.ToString() + "_" + j.ToString(), typeface2);
                                            else
                                                re.Add(i.ToString() + "_" + j.ToString(), ea.Typeface.ToString());
                                        }
                                        else re.Add(i.ToString() + "_" + j.ToString(), typeface2);

                                    }
                                }

                            }
                            return re;
                        }, null, CheckPrs.CheckMode.Equal));
                        point79.setDescription("“PPT.pptx”中，第4张幻灯片表格中的文字字体应设置为“方正姚体”");
                        point79.setSolution("");
                        point79.setTotalScore(0.2);
                        point79.setWrongInfoTemplet("当前表格中的字体未设置为“方正姚体”");
                        point79.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point79.getResult());
                        totalScore += point79.getUserScore();
                        foreach (var info in point79.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "6.4" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point81 = new ScorePoint("6.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject re = new JObject();
                            // The default text color comes from level 1 of the master's
                            // other-style text, preferring a scheme color over RGB. It stays empty
                            // when neither exists.
                            P.SlideMaster master = Common.GetSlideMaster(ref doc, 4);
                            string defColor = "";
                            if (master != null)
                            {
                                var defRunProps = master.TextStyles.OtherStyle.Level1ParagraphProperties?.
                                    Elements<A.DefaultRunProperties>().FirstOrDefault();
                                var fill = defRunProps?.Elements<A.SolidFill>().FirstOrDefault();
                                if (fill?.SchemeColor != null)
                                {
                                    defColor = (string)fill.SchemeColor.Val;
                                } else if(fill?.RgbColorModelHex != null)
                                {
                                    defColor = (string)fill.RgbColorModelHex.Val;
                                }
                            }

                            P.GraphicFrame gf = Common.GetGraphicFrameOfTable(ref doc, 4, "", 0, 0, 12192000, 6858000, 1);
                            if (gf != null)
                            {
                                // Each cell starts from that default and is overridden by the
                                // first run's solid fill. Keys are row_column from 0, as in 6.4.
                                var rows = gf.Descendants<A.Table>().FirstOrDefault()?.Elements<A.TableRow>();
                                for (int i = 0; i < rows.Count(); i++)
                                {
                                    var cells = rows.ElementAt(i).Elements<A.TableCell>();
                                    for (int j = 0; j < cells.Count(); j++)
                                    {
                                        var run = cells.ElementAt(j).Descendants<A.Run>().FirstOrDefault();
                                        var fill = run?.Descendants<A.SolidFill>().FirstOrDefault();
                                        string v = defColor;
                                        if (fill?.SchemeColor != null)
                                        {
                                            var sc = fill.SchemeColor;
                                            v = (string)sc.Val;
                                            // A scheme color is written as its name followed by
                                            // any luminance modulation and offset values. For
                                            // example, bg1 alone gives bg1, and tx1 with
                                            // modulation 75000 gives tx175000.
                                            if (sc.Elements<A.LuminanceModulation>().Any())
                                                v += (string)sc.Elements<A.LuminanceModulation>().First().Val;
                                            if (sc.Elements<A.LuminanceOffset>().Any())
                                                v += (string)sc.Elements<A.LuminanceOffset>().First().Val;
                                        }
                                        // An RGB fill replaces the whole value, including any
                                        // scheme name set just above.
                                        if(fill?.RgbColorModelHex != null)
                                        {
                                            v = (string)fill.RgbColorModelHex.Val;
                                        }

                                        re.Add(i.ToString() + "_" + j.ToString(), v);

                                    }
                                }

                            }
                            return re;
                        }, null, CheckPrs.CheckMode.Equal));
                        point81.setDescription("“PPT.pptx”中，第4张幻灯片表格中的文字字体颜色应设置为“白色，背景1”");
                        point81.setSolution("");
                        point81.setTotalScore(0.3);
                        point81.setWrongInfoTemplet("当前表格的文字颜色未设置为“白色，背景1”");
                        point81.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point81.getResult());
                        totalScore += point81.getUserScore();
                        foreach (var info in point81.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "6.5" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point83 = new ScorePoint("6.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject re = new JObject();

                            SlidePart slidePart = Common.GetSlidePart(ref doc, 4);
                            P.GraphicFrame gf = Common.GetGraphicFrameOfTable(ref doc, 4, "", 0, 0, 12192000, 6858000, 1);
                            if (gf != null)
                            {
                                var tbl = gf.Descendants<A.Table>().FirstOrDefault();
                                string imageID = "";
                                // The picture id is taken from a fill on the table properties
                                // first, otherwise from the first cell's properties.
                                var fill = tbl.TableProperties?.Elements<A.BlipFill>().FirstOrDefault();
                                if (fill?.Blip?.Embed != null)
                                {
                                    imageID = fill.Blip.Embed.ToString();
                                }
                                else
                                {
                                    var fill2 = tbl.Descendants<A.TableCell>().FirstOrDefault()?.TableCellProperties?.
                                    Elements<A.BlipFill>().FirstOrDefault();
                                    if (fill2 != null)
                                    {
                                        imageID = fill2.Blip.Embed.ToString();
                                    }
                                }

                                // The id is resolved against slide 4's part and passed to
                                // Common.GetImageHash, and the result is stored as image_hash.
                                // With no picture fill in either place the id stays empty and
                                // nothing is added.
                                if (imageID.Length > 0)
                                {
                                    string hash = Common.GetImageHash((ImagePart)slidePart.GetPartById(imageID));
                                    re.Add("image_hash", hash);
                                }
                            }
                            return re;
                        }, null, CheckPrs.CheckMode.Equal));
                        point83.setDescription("“PPT.pptx”中，应将图片“表格背景.jpg”设置为第4张幻灯片中表格的背景");
                        point83.setSolution("");
                        point83.setTotalScore(0.3);
                        point83.setWrongInfoTemplet("当前表格背景未设置为图片“表格背景.jpg”");
                        point83.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point83.getResult());
                        totalScore += point83.getUserScore();
                        foreach (var info in point83.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "6.6" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // The video on slide 7 is matched by the name 动物相册, and only its
                        // non-visual name property is compared.
                        ScorePoint point85 = new ScorePoint("7.1", CheckPrs.CheckVideoProperties(ref user_doc, ref answer_doc, 7,
                            "动物相册", new List<string>() { "pic_nvPicPr_cNvPr_name" }, CheckPrs.CheckMode.Equal));
                        point85.setDescription("“PPT.pptx”中，第7张幻灯片的内容占位符中应插入视频“动物相册.wmv”");
                        point85.setSolution("");
                        point85.setTotalScore(0.8);
                        point85.setWrongInfoTemplet("当前未插入视频“动物相册.wmv”");
                        point85.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point85.getResult());
                        totalScore += point85.getUserScore();
                        foreach (var info in point85.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "7.1" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same picture check as 5.1, but on slide 7 with a window starting at the
                        // origin, comparing image_hash.
                        ScorePoint point87 = new ScorePoint("7.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 7, 0, 0, 12192000, 6858000, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        point87.setDescription("“PPT.pptx”中，应将“图片1.png”作为第7张幻灯片中视频的预览图像");
                        point87.setSolution("");
                        point87.setTotalScore(0.3);
                        point87.setWrongInfoTemplet("当前视频的预览图片未设置为“图片1.png”");
                        point87.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point87.getResult());
                        totalScore += point87.getUserScore();
                        foreach (var info in point87.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "7.2" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Audio on slide 1 is matched by the name 背景音乐 and compared by its
                        // media_embed key.
                        ScorePoint point89 = new ScorePoint("8.1", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc,
                             1, "背景音乐", new List<string> { "media_embed" }, CheckPrs.CheckMode.Equal));
                        point89.setDescription("“PPT.pptx”中，第1张幻灯片中应插入音频“背景音乐.mid”");
                        point89.setSolution("");
                        point89.setTotalScore(0.8);
                        point89.setWrongInfoTemplet("当前未插入音频文件“背景音乐.mid”");
                        point89.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point89.getResult());
                        totalScore += point89.getUserScore();
                        foreach (var info in point89.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "8.1" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // 8.2 and 8.3 call an overload that takes the slide list and four
                        // booleans. 8.2 sets only the last of them, 8.3 the first two, so each
                        // point passes a different combination.
                        ScorePoint point91 = new ScorePoint("8.2", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc,
                              new List<int>() { 1 }, false, false, false, true, CheckPrs.CheckMode.Equal));
                        point91.setDescription("“PPT.pptx”中，第1张幻灯片中的背景音乐应设置为第6张幻灯片放映结束后停止播放");
                        point91.setSolution("");
                        point91.setTotalScore(0.5);
                        point91.setWrongInfoTemplet("当前背景音乐未设置在第6张幻灯片播放完后即停止");
                        point91.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point91.getResult());
                        totalScore += point91.getUserScore();
                        foreach (var info in point91.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "8.2" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point93 = new ScorePoint("8.3", CheckPrs.CheckAudioProperties(ref user_doc, ref answer_doc,
                              new List<int>() { 1 }, true, true, false, false, CheckPrs.CheckMode.Equal));
                        point93.setDescription("“PPT.pptx”中，第1张幻灯片中的背景音乐应设置为自动播放，且放映时隐藏图标");
                        point93.setSolution("");
                        point93.setTotalScore(0.3);
                        point93.setWrongInfoTemplet("当前背景音乐未设置自动播放，或者放映时图标未隐藏");
                        point93.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point93.getResult());
                        totalScore += point93.getUserScore();
                        foreach (var info in point93.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "8.3" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // One range, slides 1 through 7, is covered by a single point.
                        ScorePoint point95 = new ScorePoint("9.1", CheckPrs.CheckTransition(ref user_doc, ref answer_doc,
                              1, 7, CheckPrs.CheckMode.Equal));
                        point95.setDescription("“PPT.pptx”中，应为所有幻灯片应用一种恰当的切换效果");
                        point95.setSolution("");
                        point95.setTotalScore(0.5);
                        point95.setWrongInfoTemplet("当前所有幻灯片未应用一种切换效果");
                        point95.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point95.getResult());
                        totalScore += point95.getUserScore();
                        foreach (var info in point95.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "9.1" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Slides 1 to 6 and slide 7 are split into two ranges, so each range keeps
                        // its own point. This template names the slide through {key}.
                        ScorePoint point97 = new ScorePoint("9.2", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc,
                            1, 6, 0.0, CheckPrs.CheckMode.Equal));
                        point97.setDescription("“PPT.pptx”中，第1～6张幻灯片的自动换片时间应设置为10秒钟");
                        point97.setSolution("");
                        point97.setTotalScore(0.2);
                        point97.setWrongInfoTemplet("当前第{key}张幻灯片的自动换片时间未设置正确");
                        point97.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point97.getResult());
                        totalScore += point97.getUserScore();
                        foreach (var info in point97.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "9.2" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint point99 = new ScorePoint("9.3", CheckPrs.CheckAutoSwitchTime(ref user_doc, ref answer_doc,
                            7, 7, 0.0, CheckPrs.CheckMode.Equal));
                        point99.setDescription("“PPT.pptx”中，第7张幻灯片的自动换片时间应设置为50秒");
                        point99.setSolution("");
                        point99.setTotalScore(0.2);
                        point99.setWrongInfoTemplet("当前第7张幻灯片的自动换片时间未设置正确");
                        point99.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point99.getResult());
                        totalScore += point99.getUserScore();
                        foreach (var info in point99.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "9.3" + "异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Slide-number placeholders are requested by type sldNum or the name 编号 on
                        // all seven slides, one N_sp key per slide.
                        ScorePoint point101 = new ScorePoint("10.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc,
                            new List<int>() { 1, 2, 3, 4, 5, 6, 7 }, "", "sldNum",
                            new List<string>() { "编号" }, 1, new List<string>() { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp" }, CheckPrs.CheckMode.Equal));
                        point101.setDescription("“PPT.pptx”中，应设置幻灯片编号，编号从1开始，且标题幻灯片中不显示编号");
                        point101.setSolution("");
                        point101.setTotalScore(0.5);
                        point101.setWrongInfoTemplet("当前幻灯片编号未设置正确");
                        point101.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point101.getResult());
                        totalScore += point101.getUserScore();
                        foreach (var info in point101.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "10.1" + "异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint point103 = new ScorePoint("11.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            // Three sources feed this point: title text of slides 1 and 4, a
                            // slide-2 flag, and slide-3 shape values.
                            JObject re = GetPrs.GetShapeProperties(ref doc, new List<int>() { 1, 4 }, "", "ctrTitle",
                                new List<string>() { "标题" }, 1, new List<string>() { "1_sp", "4_sp" });

                            JObject props = GetPrs.GetShapeProperties(ref doc, new List<int>() { 2 }, "", "body",
                                new List<string>() { "内容", "文本", "Content" }, 1, new List<string>() { "2_sp" });
                            // 2_sp is added as false when slide 2's body text still contains 法兰西斯.
                            if (props["2_sp"] != null && props["2_sp"].ToString().Contains("法兰西斯"))
                                re.Add("2_sp", false);

                            props = GetPrs.GetSmartArtData(ref doc, 2, 0, 0, 12192000, 6858000, 1);
                            foreach (KeyValuePair<string, JToken> prop in props)
                            {
                                // Indexer assignment creates or overwrites 2_sp without throwing,
                                // where Add would throw on a repeat. If neither the body nor the
                                // SmartArt contains the old word, 2_sp never appears.
                                if (prop.Value.ToString().Contains("法兰西斯"))
                                    re["2_sp"] = false;
                            }

                            // This call passes 法兰西斯 where the other calls pass an empty string or
                            // the master name, with a null name list. Each returned key is copied
                            // into re.
                            props = GetPrs.GetShapeProperties(ref doc, new List<int>() { 3 }, "法兰西斯", "", null, 1,
                                new List<string>() { "3_sp" });
                            foreach (KeyValuePair<string, JToken> prop in props)
                                re.Add(prop.Key, prop.Value);

                            return re;

                        }, null, CheckPrs.CheckMode.Equal));
                        point103.setDescription("“PPT.pptx”中，幻灯片中所有文本“法兰西斯”应替换为“方济各”");
                        point103.setSolution("");
                        point103.setTotalScore(0.3);
                        point103.setWrongInfoTemplet("当前演示文稿中的“法兰西斯”未替换为“方济各”");
                        point103.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point103.getResult());
                        totalScore += point103.getUserScore();
                        foreach (var info in point103.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "11.1" + "异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the comments on slide 1 with the answer's, using the two 1
                        // arguments as given.
                        ScorePoint point105 = new ScorePoint("11.2", CheckPrs.CheckComments(ref user_doc, ref answer_doc, 1, 1, CheckPrs.CheckMode.Equal));
                        point105.setDescription("“PPT.pptx”中，第1张幻灯片中应添加批注，内容为“圣方济各又称圣法兰西斯。”");
                        point105.setSolution("");
                        point105.setTotalScore(0.5);
                        point105.setWrongInfoTemplet("当前未添加批注内容“圣方济各又称圣法兰西斯。”");
                        point105.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point105.getResult());
                        totalScore += point105.getUserScore();
                        foreach (var info in point105.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "11.2" + "异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Thirteen layout names and true are passed with an empty master name.
                        // Compare 2.3.1 and 2.4.1, which pass one name and false.
                        ScorePoint point107 = new ScorePoint("12.1", CheckPrs.CheckHasFormat(ref user_doc, ref answer_doc, "", new List<string>() {
                            "标题幻灯片","世界动物日1","世界动物日2", "标题和内容" , "节标题" , "两栏内容" , "比较" , "仅标题" , "空白" , "内容与标题" , "图片与标题"
                            , "标题和竖排文字" , "竖排标题与文本"
                        }, true, CheckPrs.CheckMode.Equal));
                        point107.setDescription("“PPT.pptx”中，应只存在“标题幻灯片”、“世界动物日1”和“世界动物日2”幻灯片版式");
                        point107.setSolution("");
                        point107.setTotalScore(0.5);
                        point107.setWrongInfoTemplet("当前母版中的版式未设正确");
                        point107.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point107.getResult());
                        totalScore += point107.getUserScore();
                        foreach (var info in point107.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点" + "12.1" + "异常!(" + ex.Message + ")");
                    }
                    // Closed inside its own branch, before the user document, since it exists only
                    // when this branch ran.
                    answer_doc.Close();
                }
                user_doc.Close();
            }

            // data, OpenDocErrors and WrongInfo are added only when non-empty, so a reader must
            // treat their absence as empty. Score, Count and Style are always written. Count is
            // the number of points that completed, not the number attempted.
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }      
    }
}
