/*
 * Grades a submitted presentation against a reference presentation for one exercise and returns
 * the outcome as a JSON report. Check opens the user's file first and opens the answer file only
 * if the user's file opened. It then runs 61 score points in a fixed order. Each point builds a
 * ScorePoint, either from a CheckPrs comparison or from a delegate that pulls properties out of a
 * document through GetPrs and Common, then appends that point's result, adds its user score to the
 * running total and copies its wrong-info messages into the shared arrays. Every point sits in its
 * own try/catch, so a failure costs only that point and the remaining points still run. Once all
 * points are done, the answer document and then the user document are closed, and the arrays, the
 * score, the count and a style tag are assembled into the returned JObject.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using DocumentFormat.OpenXml.Office2010.CustomUI;
using DocumentFormat.OpenXml.Office2010.ExcelAc;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Validation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using static System.Net.Mime.MediaTypeNames;
using A = DocumentFormat.OpenXml.Drawing;
using D = DocumentFormat.OpenXml.Drawing.Diagrams;
using P = DocumentFormat.OpenXml.Presentation;
using P14 = DocumentFormat.OpenXml.Office2010.PowerPoint;
namespace Ppt.Questions
{
    /// <summary>
    /// Each instance carries the state of one grading run in the fields below, which Check fills
    /// and never clears. A second Check call on the same instance would keep the first run's totals
    /// and arrays, and the results.Add calls at the end would throw, because JObject.Add rejects a
    /// key that already exists.
    /// </summary>
    class question_141423
    {
        /// <summary>
        /// Final report object. Its keys are added only after every score point has run, so it
        /// stays empty while grading is in progress.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one getResult entry for each score point that finished without an exception. Its
        /// Count is reported as Count, so a point that threw is missing from both this array and
        /// that number.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Collects every message yielded by Common.OpenDoc for either file, in the order the files
        /// are opened: the user file first, then the answer file.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Shared sink for the messages of all points: each point's getWrongInfo strings, plus one
        /// message for each point whose try block threw, built from the point id and the exception
        /// text.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore across the points. The setTotalScore values of the 61 points
        /// add up to 20: 0.3 for part 1, 3.7 for part 2, 4.4 for part 3, 2.1 for part 4, 0.6 for
        /// part 5, 2.6 for part 6, 1.4 for part 7, 0.7 for part 8, 0.6 for part 9, 1.5 for part 10,
        /// 1.3 for part 11 and 0.8 for part 12.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// Both constants hold the same file name. Each is passed to Common.OpenDoc as the second
        /// argument, next to its own path, so the user file and the answer file are opened under
        /// identical names.
        /// </summary>
        private const string user_file = "PPT.pptx";
        private const string answer_file = "PPT.pptx";

        /// <summary>
        /// Set through the ref parameter of Common.OpenDoc and then passed by ref to every checker.
        /// Grading is gated on both being non-null after opening.
        /// </summary>
        private PresentationDocument? user_doc = null;
        private PresentationDocument? answer_doc = null;
        /// <summary>
        /// Returns a constant, reads no field and opens no file, so it can be called before Check
        /// or without ever calling it.
        /// </summary>
        public String Availability()
        {
            return "available";
        }

        /// <summary>
        /// Grades the user presentation against the answer presentation and returns the report.
        /// Score, Count and Style are always present. data appears only if at least one point
        /// completed, and OpenDocErrors and WrongInfo appear only when they hold something. When
        /// the user file cannot be opened, no point runs, so Score and Count are both 0 and only
        /// the open errors explain why.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            // Messages yielded here are recorded but do not stop grading. Whether the run
            // continues depends only on user_doc being non-null afterwards.
            foreach (string message in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(message);
            }
            if (user_doc != null)
            {
                // The answer file is opened only after the user file has opened, so an unreadable
                // user file means the answer file is never touched.
                foreach (string message in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(message);
                }
                // From here on both documents are non-null, and every score point below relies on
                // that. Each point is wrapped in its own try/catch, so one failing extraction
                // costs only that point's score.
                if (answer_doc != null)
                {
    #region 第1点：将“PPT素材.pptx”另存为“PPT.pptx”
                    // Point 1.1: the delegate returns {"doc": true} for any non-null document and
                    // an empty object for null. Both documents are non-null inside this block, so
                    // each side yields the same single key, and the only property this point can
                    // compare is whether a document was supplied.
                    try
                    {
                        ScorePoint sp;
                        sp = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            if (doc != null)
                            {
                                temp.Add("doc", true);
                            }
                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        // Every point below repeats this setup: a description, an empty solution,
                        // its share of the total score, a wrong-info template and a marking mode.
                        // The marking mode set here is the one used by every point except 11.3,
                        // 11.4 and 11.5.
                        sp.setDescription("“PPT素材.pptx”应另存为“PPT.pptx”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前未存在“PPT.pptx”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The point's result is appended before its score and messages are read.
                        // An exception raised earlier in the try block skips this Add, so the
                        // point then contributes no entry, no score and only the catch message.
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message names the point id and carries the exception text.
                        // totalScore is left unchanged for this point, and the remaining points
                        // still run.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
    #endregion
    #region 第2点：设置文稿主题为“龙腾”，对幻灯片母版进行以下设置
                    // 评分点2.1.1：应为文稿应用主题“龙腾”
                    try
                    {
                        ScorePoint sp;
                        // Point 2.1.1: CheckTheme compares the two documents' themes under
                        // CheckMode.Equal, with an empty string as its text argument. The
                        // wrong-info template carries a {userValue} placeholder.
                        sp = new ScorePoint("2.1.1", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，应为文稿应用主题“龙腾”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前主题为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1.1异常" + ex.Message);
                    }
                    // 评分点2.2.1：幻灯片右上角的龙形图片应替换为“Logo.jpg”
                    try
                    {
                        ScorePoint sp;
                        // Point 2.2.1: the picture is looked up in the slide master of the theme
                        // named in the list, using the same four numeric arguments that 2.2.2,
                        // 2.2.3 and 2.2.4 pass, so all four points examine the same picture. Only
                        // its image_hash property is compared, so this point depends on the
                        // picture's content and not on its position or effects.
                        sp = new ScorePoint("2.2.1", CheckPrs.CheckPicturePropertiesInSlideMaster(ref user_doc, ref answer_doc, new List<string>() { "龙腾" }, 6000000, -360000, 9504000, 7218000, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，幻灯片右上角的龙形图片应替换为“Logo.jpg”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前母版中的logo图片未替换为“Logo.jpg”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.1异常" + ex.Message);
                    }
                    // 评分点2.2.2：应为幻灯片右上角的图片“Logo.jpg”设置效果：水平翻转
                    try
                    {
                        ScorePoint sp;
                        // Point 2.2.2: image_hash is compared again alongside the flip attributes,
                        // so the flip counts only on a picture that also matches the answer's
                        // image. flipV is listed too, so the vertical flip state must agree with
                        // the answer file as well as the horizontal one.
                        sp = new ScorePoint("2.2.2", CheckPrs.CheckPicturePropertiesInSlideMaster(ref user_doc, ref answer_doc, new List<string>() { "龙腾" }, 6000000, -360000, 9504000, 7218000, new List<string>() { "image_hash", "pic_spPr_xfrm_flipH", "pic_spPr_xfrm_flipV" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，幻灯片右上角的图片“Logo.jpg”应设置为水平翻转");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前母版中的Logo图片未设置水平翻转");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.2异常" + ex.Message);
                    }
                    // 评分点2.2.3：应为幻灯片右上角的图片“Logo.jpg”设置效果：底色透明
                    try
                    {
                        ScorePoint sp;
                        // Point 2.2.3: the compared key is the alpha value under the blip's
                        // clrChange/clrTo colour. It is read together with image_hash, so
                        // transparency is judged only on the replaced picture.
                        sp = new ScorePoint("2.2.3", CheckPrs.CheckPicturePropertiesInSlideMaster(ref user_doc, ref answer_doc, new List<string>() { "龙腾" }, 6000000, -360000, 9504000, 7218000, new List<string>() { "image_hash", "pic_blipFill_blip_clrChange_clrTo_srgbClr_alpha_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，幻灯片右上角的图片“Logo.jpg”应设置底色透明");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前母版中的Logo图片的底色未设置透明");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.3异常" + ex.Message);
                    }
                    // 评分点2.2.4：应为幻灯片右上角的图片“Logo.jpg”设置对齐：右对齐+底端对齐
                    try
                    {
                        ScorePoint sp;
                        // Point 2.2.4: alignment is computed, not read from an attribute. The
                        // delegate reads the slide size from the presentation part and the
                        // picture's offset and extent from the master. It sets h_algn and v_algn
                        // when the picture's right and bottom edges sit on the slide's edges.
                        sp = new ScorePoint("2.2.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            // SlideSize is parsed through its string form. A missing SlideSize or
                            // a non-integer value throws, and the catch below records the point as
                            // an exception.
                            var slideSize = doc.PresentationPart.Presentation.SlideSize;
                            int slideWidth = int.Parse(slideSize.Cx.ToString());
                            int slideHeight = int.Parse(slideSize.Cy.ToString());
                            var temp2 = GetPrs.GetPicturePropertiesInSlideMaster(ref doc, new List<string>() { "龙腾" }, 6000000, -360000, 9504000, 7218000, new List<string>() { "pic_spPr_xfrm_off_x", "pic_spPr_xfrm_off_y", "pic_spPr_xfrm_ext_cx", "pic_spPr_xfrm_ext_cy" });
                            // If the picture is not found, the object has no values, so the
                            // delegate returns an empty object with neither alignment key set.
                            if (temp2.HasValues)
                            {
                                int x = int.Parse(temp2["pic_spPr_xfrm_off_x"].ToString());
                                int y = int.Parse(temp2["pic_spPr_xfrm_off_y"].ToString());
                                int cx = int.Parse(temp2["pic_spPr_xfrm_ext_cx"].ToString());
                                int cy = int.Parse(temp2["pic_spPr_xfrm_ext_cy"].ToString());
                                // The right edge is x + cx, and the picture counts as
                                // right-aligned when the gap to the slide width is under 10.
                                // Example: width 12192000, x 10000000 and cx 2192000 give 12192000
                                // - 10000000 - 2192000 = 0, so h_algn is set. With x 9999980 the
                                // gap is 20 and it is not set.
                                if (System.Math.Abs(slideWidth - x - cx) < 10)
                                {
                                    temp.Add("h_algn", true);
                                }
                                // Same test on the vertical axis: height minus y minus cy must lie
                                // within 10 of zero. For example, height 6858000, y 5858000 and cy
                                // 1000000 leave 0. Because the absolute value is taken, a picture
                                // that overhangs the edge by less than 10 also passes.
                                if (System.Math.Abs(slideHeight - y - cy) < 10)
                                {
                                    temp.Add("v_algn", true);
                                }
                            }
                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，幻灯片右上角的图片“Logo.jpg”应对齐至幻灯片的底部及右侧");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前母版中的Logo图片未对齐幻灯片的底部或右侧");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.4异常" + ex.Message);
                    }
                    // 评分点2.3.1：幻灯片中标题的字体设置为“华文中宋”
                    try
                    {
                        ScorePoint sp;
                        // Point 2.3.1: CheckTitleStyle reads the master title style of the named
                        // theme. Only the east-Asian typeface of the level-1 default run
                        // properties is listed, so that is the single property compared.
                        sp = new ScorePoint("2.3.1", CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, new List<string>() { "龙腾" },new List<string>() {"titleStyle_lvl1pPr_defRPr_ea_typeface" },  CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，幻灯片中标题的字体应设置为“华文中宋”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前母版标题字体为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.1异常" + ex.Message);
                    }
                    // 评分点2.3.2：幻灯片中标题的字体颜色设置为“黄色”
                    try
                    {
                        ScorePoint sp;
                        // Point 2.3.2: compares the srgbClr val under the solid fill of the
                        // title's level-1 run defaults. The template has no placeholder, so the
                        // message text is fixed.
                        sp = new ScorePoint("2.3.2", CheckPrs.CheckTitleStyle(ref user_doc, ref answer_doc, new List<string>() { "龙腾" }, new List<string>() { "titleStyle_lvl1pPr_defRPr_solidFill_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，幻灯片中标题的字体颜色应设置为“黄色”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前母版标题颜色未设置为“黄色”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.2异常" + ex.Message);
                    }
                    // 评分点2.3.3：幻灯片中除标题外的文本的字体设置为“楷体”
                    try
                    {
                        ScorePoint sp;
                        // Point 2.3.3: the east-Asian typeface key is listed for all five
                        // body-style levels of the master. A change made at level 1 alone still
                        // leaves levels 2 to 5 to be compared against the answer.
                        sp = new ScorePoint("2.3.3", CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, new List<string>() { "龙腾" }, new List<string>() { "bodyStyle_lvl1pPr_defRPr_ea_typeface", "bodyStyle_lvl2pPr_defRPr_ea_typeface", "bodyStyle_lvl3pPr_defRPr_ea_typeface", "bodyStyle_lvl4pPr_defRPr_ea_typeface", "bodyStyle_lvl5pPr_defRPr_ea_typeface" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，幻灯片中除标题外的文本的字体应设置为“楷体”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前母版中的正文字体为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.3异常" + ex.Message);
                    }
                    // 评分点2.3.4：幻灯片中除标题外的文本的对齐方式设置为：两端对齐
                    try
                    {
                        ScorePoint sp;
                        // Point 2.3.4: the algn attribute is compared at each of the five
                        // body-style levels, in the same way as the typeface check before it.
                        sp = new ScorePoint("2.3.4", CheckPrs.CheckBodyStyle(ref user_doc, ref answer_doc, new List<string>() { "龙腾" }, new List<string>() { "bodyStyle_lvl1pPr_algn", "bodyStyle_lvl2pPr_algn", "bodyStyle_lvl3pPr_algn", "bodyStyle_lvl4pPr_algn", "bodyStyle_lvl5pPr_algn" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，幻灯片中除标题外的文本的对齐方式应设置为两端对齐");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前母版中的正文内容的对齐方式未设置为“两端对齐”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3.4异常" + ex.Message);
                    }
                    // 评分点2.4.1：除标题幻灯片外的幻灯片底部中间位置应显示幻灯片编号
                    try
                    {
                        ScorePoint sp;
                        // Point 2.4.1: finds the master shape with placeholder type sldNum through
                        // the name list and judges horizontal centring from its position rather
                        // than from a flag. The algn value of its level-1 list style is passed
                        // through, so text alignment is compared as well.
                        sp = new ScorePoint("2.4.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            // Only the width is read, because vertical placement is not tested
                            // here.
                            int slideWidth = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cx.ToString());
                            var temp2 = GetPrs.GetShapePropertiesInSlideMaster(ref doc, new List<string>() { "龙腾" }, "", "sldNum", new List<string>() { "编号" }, 1, new List<string>() { "sp_spPr_xfrm_off_x", "sp_spPr_xfrm_ext_cx", "sp_txBody_lstStyle_lvl1pPr_algn" });
                            if (temp2.HasValues)
                            {
                                int x = int.Parse(temp2["sp_spPr_xfrm_off_x"].ToString());
                                int cx = int.Parse(temp2["sp_spPr_xfrm_ext_cx"].ToString());
                                // Centred means equal margins: x on the left and width - x - cx on
                                // the right, so width - 2x - cx must lie within 10 of zero.
                                // Example: width 12192000 and cx 2743200 require x = 4724400,
                                // which gives 12192000 - 9448800 - 2743200 = 0.
                                if (System.Math.Abs(slideWidth - x - x - cx) < 10)
                                {
                                    temp.Add("h_algn", true);
                                }
                                // The algn value is copied only when present, so a shape without
                                // an explicit list-style alignment contributes no key for it.
                                if (temp2["sp_txBody_lstStyle_lvl1pPr_algn"] != null)
                                {
                                    temp.Add("sp_txBody_lstStyle_lvl1pPr_algn", temp2["sp_txBody_lstStyle_lvl1pPr_algn"]);
                                }
                            }
                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，除标题幻灯片外的幻灯片底部中间位置应显示幻灯片编号");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前母版中的幻灯片编号未设置底部居中");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4.1异常" + ex.Message);
                    }
                    // 评分点2.5.1：幻灯片背景应设置为图片“Background.png”
                    try
                    {
                        ScorePoint sp;
                        // Point 2.5.1: only the image_hash of the master background of the named
                        // theme is compared, so stretch, tiling and other fill settings play no
                        // part.
                        sp = new ScorePoint("2.5.1", CheckPrs.CheckBackgroundPropertiesInSlideMaster(ref user_doc, ref answer_doc, new List<string>() { "龙腾" }, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，所有幻灯片背景应设置为图片“Background.png”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前母版的背景图片未设置为“Background.png”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5.1异常" + ex.Message);
                    }
    #endregion
    #region 第3点：编辑Office主题幻灯片版式，完成以下操作
                    // 评分点3.1.1：第1张幻灯片的版式应设置为“标题幻灯片”
                    try
                    {
                        ScorePoint sp;
                        // Point 3.1.1: compares slide 1's layout with the answer's under Equal.
                        // The boolean argument is false here, and also in 8.1 and 9.1, which check
                        // slides 8 and 12 the same way.
                        sp = new ScorePoint("3.1.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 1 }, false, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第1张幻灯片的版式应设置为“标题幻灯片”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1.1异常" + ex.Message);
                    }
                    // 评分点3.1.2：第1张幻灯片中的标题文本应取消加粗效果
                    try
                    {
                        ScorePoint sp;
                        // Point 3.1.2: compares the bold state of slide 1's shape that has
                        // placeholder type ctrTitle and the listed name. The argument after the
                        // count is null.
                        sp = new ScorePoint("3.1.2", CheckPrs.CheckBold(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "ctrTitle", new List<string>() { "标题" }, 1, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第1张幻灯片的标题文本应取消加粗");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前标题未取消加粗效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1.2异常" + ex.Message);
                    }
                    // 评分点3.1.3：第1张幻灯片中副标题的颜色应设置为“浅蓝色”
                    try
                    {
                        ScorePoint sp;
                        // Point 3.1.3: CheckColor targets the subTitle placeholder on slide 1,
                        // matched through the name list. The template has no placeholder, so the
                        // message does not include the user's colour.
                        sp = new ScorePoint("3.1.3", CheckPrs.CheckColor(ref user_doc, ref answer_doc, new List<int> { 1 }, "", "subTitle", new List<string>() {  "文本" }, 1, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第1张幻灯片副标题字体颜色应设置为“浅蓝”色");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前副标题的颜色未设置为“浅蓝”色");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1.3异常" + ex.Message);
                    }
                    // 评分点3.2.1：应隐藏标题幻灯片中的背景图片
                    try
                    {
                        ScorePoint sp;
                        // Point 3.2.1: reads showMasterSp from the layout named in the call,
                        // within the named theme. The result of Common.GetSlideLayout is tested
                        // with ?., so a missing layout and a layout without the attribute both
                        // give an empty object instead of an exception.
                        sp = new ScorePoint("3.2.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            var layout = Common.GetSlideLayout(ref doc, new List<string>() { "龙腾" }, "标题幻灯片");
                            if (layout?.ShowMasterShapes != null)
                            {
                                // The value is stored as the attribute's text form, so both
                                // documents are compared on that text.
                                temp.Add("showMasterSp", layout.ShowMasterShapes.ToString());
                            }
                            return temp;
                        },null,  CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，应隐藏标题幻灯片中的背景图片");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前“标题幻灯片”版式中的背景图片未隐藏");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2.1异常" + ex.Message);
                    }
                    // 评分点3.3.1：第1张幻灯片中的图片应替换为图片“颐和园.jpg”
                    try
                    {
                        ScorePoint sp;
                        // Point 3.3.1: the picture is taken from the named layout, not from slide
                        // 1 itself. The same four numeric arguments are repeated by 3.3.2, 3.4.1
                        // and 3.4.2, and only image_hash is compared here.
                        sp = new ScorePoint("3.3.1", CheckPrs.CheckPicturePropertiesInSlideLayout(ref user_doc, ref answer_doc, new List<string>() { "龙腾" }, "标题幻灯片", 1800000, 360000, 9180000, 4800000, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第1张幻灯片中的图片应替换为图片“颐和园.jpg”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前“标题幻灯片”版式中的图片未替换为“颐和园.jpg”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.1异常" + ex.Message);
                    }
                    // 评分点3.3.2：第1张幻灯片中的图片“颐和园.jpg”应用边缘柔化25磅的“柔化边缘椭圆”样式
                    try
                    {
                        ScorePoint sp;
                        // Point 3.3.2: compares the preset geometry name and the softEdge radius
                        // of the same layout picture, so both the shape style and the edge size
                        // must agree with the answer.
                        sp = new ScorePoint("3.3.2", CheckPrs.CheckPicturePropertiesInSlideLayout(ref user_doc, ref answer_doc, new List<string>() { "龙腾" }, "标题幻灯片", 1800000, 360000, 9180000, 4800000, new List<string>() { "pic_spPr_prstGeom_prst", "pic_spPr_effectLst_softEdge_rad" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第1张幻灯片中的图片“颐和园.jpg”应用边缘柔化25磅的“柔化边缘椭圆”样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前图片未设置“柔化边缘椭圆”样式，或者柔化边缘的大小未设置为“25磅”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.2异常" + ex.Message);
                    }
                    // 评分点3.4.1：第1张幻灯片中的图片“颐和园.jpg”应设置以“翻转式由远及近”进入的动画效果
                    try
                    {
                        ScorePoint sp;
                        // Point 3.4.1: the theme list is null here, unlike in 3.4.3 and 3.4.4. All
                        // nine keys carry the prefix 1_, the index passed in the list. They cover
                        // the time-animated values of anim0, anim1 and anim2, the attribute name
                        // of anim2, and the animEffect transition and filter, so the whole effect
                        // is compared and not only one attribute.
                        sp = new ScorePoint("3.4.1", CheckPrs.CheckPictureAnimationsInFormat(ref user_doc, ref answer_doc, null, "标题幻灯片", 1800000, 360000, 9180000, 4800000,1,1, new List<int>() { 1 }, new List<string>() { "1_anim0_tavLst_tav0_val_fltVal_val", "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav0_val_fltVal_val", "1_anim1_tavLst_tav1_val_strVal_val", "1_anim2_cBhvr_attrNameLst_attrName", "1_anim2_tavLst_tav0_val_fltVal_val", "1_anim2_tavLst_tav1_val_fltVal_val", "1_animEffect_transition", "1_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第1张幻灯片中的图片“颐和园.jpg”应设置以“翻转式由远及近”进入的动画效果");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前图片“颐和园.jpg”未设置“翻转式由远及近”进入动画");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4.1异常" + ex.Message);
                    }
                    // 评分点3.4.2：第1张幻灯片中的图片“颐和园.jpg”的动画开始方式应为单击时
                    try
                    {
                        ScorePoint sp;
                        // Point 3.4.2: same picture and animation index, compared only on the cTn
                        // nodeType named by 1_cTn_nodeType.
                        sp = new ScorePoint("3.4.2", CheckPrs.CheckPictureAnimationsInFormat(ref user_doc, ref answer_doc, null, "标题幻灯片", 1800000, 360000, 9180000, 4800000,1,1, new List<int>() { 1 }, new List<string>() { "1_cTn_nodeType" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第1张幻灯片中的图片“颐和园.jpg”的动画开始方式应为单击时");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前图片“颐和园.jpg”的动画开始未设置为“单击时”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4.2异常" + ex.Message);
                    }
                    // 评分点3.4.3：第1张幻灯片的标题和副标题应设置“浮入”的动画效果
                    try
                    {
                        ScorePoint sp;
                        // Point 3.4.3: title and subtitle animations may be stored on the layout
                        // or on slide 1. The delegate first asks the layout, then uses par_cnt to
                        // decide whether to ask slide 1 instead. For each key fragment it keeps
                        // the first matching value under a title_ or subTitle_ prefix, so both
                        // documents yield the same key names whatever index the animation sat at.
                        sp = new ScorePoint("3.4.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            JObject animations = new JObject();
                            // These key fragments have no index prefix. Contains matches them
                            // against prefixed keys such as 2_anim0_... or 3_anim0_..., which lets
                            // the same list serve either source.
                            List<string> keys = new List<string>() { "anim0_tavLst_tav1_val_strVal_val", "anim1_tavLst_tav1_val_strVal_val", "animEffect_transition", "animEffect_filter" };

                            // Indices 2 and 3 are requested from the layout; index 1 is the one
                            // 3.4.1 reads for the picture.
                            animations = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string>() { "龙腾" }, "标题幻灯片", "", "ctrTitle", new List<string>() { "标题" }, 1, 1, new List<int>() { 2, 3 }, true);
                            int count = 0;
                            if (animations["par_cnt"] != null)
                            {
                                // TryParse leaves count at 0 when par_cnt is not a number. When
                                // par_cnt is absent this line does not run, so count also stays 0.
                                // Either way, the title is sent to the fallback below.
                                int.TryParse(animations["par_cnt"].ToString(), out count);
                            }
                            // Fallback when the layout reports fewer than two: par_cnt 0 asks
                            // slide 1 for index 2, and par_cnt 1 asks for index 1. From 2 upward
                            // the layout result is kept. The fallback replaces animations
                            // entirely, so nothing read from the layout reaches the loop below.
                            if (2 - count > 0)
                            {
                                animations = GetPrs.GetShapeAnimations(ref doc, 1, "", "ctrTitle", new List<string>() { "标题", "Title" }, 1, 1, new List<int>() { 2 - count }, true);
                            }
                            // For each fragment, the first key that contains it, in the object's
                            // property order, is copied and the search stops. If no key contains
                            // the fragment, it is left out of temp.
                            foreach (string key in keys)
                            {
                                foreach (KeyValuePair<string, JToken> ed in animations)
                                {
                                    if (ed.Key.Contains(key))
                                    {
                                        temp["title_" + key] = ed.Value;
                                        break;
                                    }
                                }
                            }

                            // Same lookup for the subtitle placeholder, reusing animations and
                            // count. count is reset because TryParse runs only when par_cnt
                            // exists.
                            animations = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string>() { "龙腾" }, "标题幻灯片", "", "subTitle", new List<string>() { "副标题" }, 1, 1, new List<int>() { 2, 3 }, true);
                            count = 0;
                            if (animations["par_cnt"] != null)
                            {
                                int.TryParse(animations["par_cnt"].ToString(), out count);
                            }
                            // The subtitle's threshold is 3: par_cnt 0, 1 or 2 requests slide-1
                            // index 3, 2 or 1 respectively. From 3 upward the layout result
                            // stands.
                            if (3 - count > 0)
                            {
                                animations = GetPrs.GetShapeAnimations(ref doc, 1, "", "subTitle", new List<string>() { "副标题" }, 1, 1, new List<int>() { 3 - count }, true);
                            }
                            // A separate prefix keeps subtitle values from overwriting the title
                            // values gathered above.
                            foreach (string key in keys)
                            {
                                foreach (KeyValuePair<string, JToken> ed in animations)
                                {
                                    if (ed.Key.Contains(key))
                                    {
                                        temp["subTitle_" + key] = ed.Value;
                                        break;
                                    }
                                }
                            }

                            return temp;
                        },null,  CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第1张幻灯片的标题和副标题应设置“浮入”的动画效果");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前标题或副标题未设置“浮入”动画");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4.3异常" + ex.Message);
                    }
                    // 评分点3.4.4：第1张幻灯片的标题和副标题动画应同时开始，且在图片进入后2秒进入
                    try
                    {
                        ScorePoint sp;
                        // Point 3.4.4: collects each placeholder's start-condition delay and one
                        // cTn nodeType. They come first from the layout at indices 2 and 3, then
                        // from slide 1 at indices 1 and 2 when par_cnt is below the same
                        // thresholds as in 3.4.3.
                        sp = new ScorePoint("3.4.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            JObject animations = new JObject();

                            animations = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string>() { "龙腾" }, "标题幻灯片", "", "ctrTitle", new List<string>() { "标题" }, 1, 1, new List<int>() { 2, 3 }, true);
                            // The delay at index 2 is preferred; index 3 is used only when index 2
                            // has none.
                            if (animations["2_stCondLst_cond_delay"] != null)
                            {
                                temp["title_stCondLst_cond_delay"] = animations["2_stCondLst_cond_delay"];
                            }
                            else if (animations["3_stCondLst_cond_delay"] != null)
                            {
                                temp["title_stCondLst_cond_delay"] = animations["3_stCondLst_cond_delay"];
                            }
                            // nodeType is read from index 3 only and stored here as a string.
                            if (animations["3_cTn_nodeType"] != null)
                            {
                                temp["cTn_nodeType"] = animations["3_cTn_nodeType"].ToString();
                            }
                            int count = 0;
                            if (animations["par_cnt"] != null)
                            {
                                int.TryParse(animations["par_cnt"].ToString(), out count);
                            }
                            // Slide-level fallback: the title's delay is taken from index 1,
                            // otherwise from index 2, overwriting any layout value. If neither
                            // exists, the layout value set above stays in temp. Unlike 3.4.3, the
                            // requested indices are fixed and do not depend on count.
                            if (2 - count > 0)
                            {
                                animations = GetPrs.GetShapeAnimations(ref doc, 1, "", "ctrTitle", new List<string>() { "标题", "Title" }, 1, 1, new List<int>() { 1, 2 }, true);
                                if (animations["1_stCondLst_cond_delay"] != null)
                                {
                                    temp["title_stCondLst_cond_delay"] = animations["1_stCondLst_cond_delay"];
                                }
                                else if (animations["2_stCondLst_cond_delay"] != null)
                                {
                                    temp["title_stCondLst_cond_delay"] = animations["2_stCondLst_cond_delay"];
                                }
                                if (animations["2_cTn_nodeType"] != null)
                                {
                                    temp.Add("cTn_nodeType", animations["2_cTn_nodeType"].ToString());
                                }
                            }

                            // The subtitle lookup follows the same order. Its delay goes under its
                            // own key, but cTn_nodeType is shared with the title.
                            animations = GetPrs.GetShapeAnimationsInFormat(ref doc, new List<string>() { "龙腾" }, "标题幻灯片", "", "subTitle", new List<string>() { "副标题" }, 1, 1, new List<int>() { 2, 3 }, true);
                            if (animations["2_stCondLst_cond_delay"] != null)
                            {
                                temp["subTitle_stCondLst_cond_delay"] = animations["2_stCondLst_cond_delay"];
                            }
                            else if (animations["3_stCondLst_cond_delay"] != null)
                            {
                                temp["subTitle_stCondLst_cond_delay"] = animations["3_stCondLst_cond_delay"];
                            }
                            // Assigned through the indexer, so the subtitle's nodeType replaces
                            // the title's whenever it is present. The final value comes from the
                            // last placeholder that supplied one.
                            if (animations["3_cTn_nodeType"] != null)
                            {
                                temp["cTn_nodeType"] = animations["3_cTn_nodeType"];
                            }
                            count = 0;
                            if (animations["par_cnt"] != null)
                            {
                                int.TryParse(animations["par_cnt"].ToString(), out count);
                            }
                            // The subtitle fallback uses threshold 3, as in 3.4.3, but requests
                            // the fixed indices 1 and 2. It overwrites the delay and nodeType in
                            // the same way as the title fallback.
                            if (3 - count > 0)
                            {
                                animations = GetPrs.GetShapeAnimations(ref doc, 1, "", "subTitle", new List<string>() { "副标题" }, 1, 1, new List<int>() { 1, 2 }, true);
                                if (animations["1_stCondLst_cond_delay"] != null)
                                {
                                    temp["subTitle_stCondLst_cond_delay"] = animations["1_stCondLst_cond_delay"];
                                }
                                else if (animations["2_stCondLst_cond_delay"] != null)
                                {
                                    temp["subTitle_stCondLst_cond_delay"] = animations["2_stCondLst_cond_delay"];
                                }
                                if (animations["2_cTn_nodeType"] != null)
                                {
                                    temp["cTn_nodeType"] = animations["2_cTn_nodeType"];
                                }
                            }

                            return temp;
                        },null,  CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第1张幻灯片的标题和副标题动画应同时开始，且在图片进入后2秒进入");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setWrongInfoTemplet("当前标题和副标题的动画未同时开始，或者延迟时间未设置为“2秒”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4.4异常" + ex.Message);
                    }
    #endregion
    #region 第4点：隐藏第2张幻灯片文本内容的项目符号，并进行以下设置
                    // 评分点4.1：第2张幻灯片中的文本内容应分为三栏
                    try
                    {
                        ScorePoint sp;
                        // Point 4.1: the shape on slide 2 is chosen from the name list, with empty
                        // text and type filters. Keys carry the slide number as a prefix, so
                        // numCol is read as 2_sp_txBody_bodyPr_numCol.
                        sp = new ScorePoint("4.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "", new List<string>() { "文本", "内容" }, 1, new List<string>() { "2_sp_txBody_bodyPr_numCol" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第2张幻灯片中的文本内容应分为三栏");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前文本内容未分为三栏");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常" + ex.Message);
                    }
                    // 评分点4.2：第2张幻灯片中的文本内容应在文本框的垂直方向上中部对齐
                    try
                    {
                        ScorePoint sp;
                        // Point 4.2: same shape lookup, compared on the bodyPr anchor attribute.
                        sp = new ScorePoint("4.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "", new List<string>() { "文本", "内容" }, 1, new List<string>() { "2_sp_txBody_bodyPr_anchor" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第2张幻灯片中的文本内容应在文本框的垂直方向上中部对齐");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前文本内容在垂直方向上未设置“中部对齐”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常" + ex.Message);
                    }
                    // 评分点4.3：第2张幻灯片中第一级文本数字序号前应不存在项目符号
                    try
                    {
                        ScorePoint sp;
                        // Point 4.3: buNone is compared on four paragraphs only, indices 0, 5, 14
                        // and 22 of the shape's text body, and other paragraphs are not examined.
                        // Inserting or removing a paragraph before them shifts those indices and
                        // changes what is compared.
                        sp = new ScorePoint("4.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 2 }, "", "", new List<string>() { "文本", "内容" }, 1, new List<string>() { "2_sp_txBody_p0_pPr_buNone","2_sp_txBody_p5_pPr_buNone","2_sp_txBody_p14_pPr_buNone","2_sp_txBody_p22_pPr_buNone" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第2张幻灯片中第一级文本数字序号前应不存在项目符号");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前一级文本的项目符号未取消");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常" + ex.Message);
                    }

                    // Created once and captured by the five hyperlink delegates below. It finds
                    // the first run of ASCII digits, which those delegates take as the target
                    // slide number.
                    Regex regex = new Regex("[0-9]+");
                    // 评分点4.4：第2张幻灯片的文本内容“1 建制沿革”应添加超链接，链接到对应标题的首张幻灯片
                    try
                    {
                        ScorePoint sp;
                        // Point 4.4: judges a link by where it lands. The delegate reads the
                        // hyperlinks of slide 2's body placeholder and picks the first one whose
                        // key contains the phrase and whose value has digits. It then records the
                        // title text of the slide those digits name, so two links match when they
                        // reach slides with the same title, even if the slide numbers differ.
                        sp = new ScorePoint("4.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            var hyperlink = GetPrs.GetHyperlink(ref doc, 2, "", "body", new List<string>() { "内容", "文本" }, 1, "");
                            foreach (var ed in hyperlink)
                            {
                                if (ed.Key.Contains("建制沿革") && regex.IsMatch(ed.Value.ToString()))
                                {
                                    // Only the first digit run counts: a value containing 7 and
                                    // later 12 yields slide 7. int.Parse throws on a run too long
                                    // for int, which ends the point in the catch.
                                    int slideIndex = int.Parse(regex.Match(ed.Value.ToString()).Value);

                                    // The requested key is built from the same number, for example
                                    // 7_sp for slide 7, so the lookup key always matches the slide
                                    // just parsed.
                                    var temp2 = GetPrs.GetShapeProperties(ref doc, new List<int> { slideIndex }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { slideIndex + "_sp" });

                                    // The break keeps only the first matching hyperlink, which
                                    // also keeps Add from meeting the same key twice.
                                    temp.Add("建制沿革", temp2[slideIndex + "_sp"]);
                                    break;
                                }
                            }

                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第2张幻灯片的文本内容“1 建制沿革”应添加超链接，链接到对应标题的首张幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前文本“1 建制沿革”的超链接未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常" + ex.Message);
                    }

                    // 评分点4.5：第2张幻灯片的文本内容“2 颐和景观”应添加超链接，链接到对应标题的幻灯片
                    try
                    {
                        ScorePoint sp;
                        // Point 4.5: same mechanism as 4.4, keyed on this heading's phrase. The
                        // key written into temp is the phrase itself, so each point's compared
                        // property is named after its heading.
                        sp = new ScorePoint("4.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            var hyperlink = GetPrs.GetHyperlink(ref doc, 2, "", "body", new List<string>() { "内容", "文本" }, 1, "");
                            foreach (var ed in hyperlink)
                            {
                                if (ed.Key.Contains("颐和景观") && regex.IsMatch(ed.Value.ToString()))
                                {
                                    int slideIndex = int.Parse(regex.Match(ed.Value.ToString()).Value);

                                    var temp2 = GetPrs.GetShapeProperties(ref doc, new List<int> { slideIndex }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { slideIndex + "_sp" });

                                    temp.Add("颐和景观", temp2[slideIndex + "_sp"]);
                                    break;
                                }
                            }

                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));

                        sp.setDescription("“PPT.pptx”中，第2张幻灯片的文本内容“2 颐和景观”应添加超链接，链接到对应标题的幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前文本“2 颐和景观”的超链接未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常" + ex.Message);
                    }
                    // 评分点4.6：第2张幻灯片的文本内容“3 园藏精品”应添加超链接，链接到对应标题的幻灯片
                    try
                    {
                        ScorePoint sp;
                        // Point 4.6: identical to the previous link checks except for the phrase
                        // searched for in the hyperlink keys.
                        sp = new ScorePoint("4.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            var hyperlink = GetPrs.GetHyperlink(ref doc, 2, "", "body", new List<string>() { "内容", "文本" }, 1, "");
                            foreach (var ed in hyperlink)
                            {
                                if (ed.Key.Contains("园藏精品") && regex.IsMatch(ed.Value.ToString()))
                                {
                                    int slideIndex = int.Parse(regex.Match(ed.Value.ToString()).Value);

                                    var temp2 = GetPrs.GetShapeProperties(ref doc, new List<int> { slideIndex }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { slideIndex + "_sp" });

                                    temp.Add("园藏精品", temp2[slideIndex + "_sp"]);
                                    break;
                                }
                            }

                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));

                        sp.setDescription("“PPT.pptx”中，第2张幻灯片的文本内容“3 园藏精品”应添加超链接，链接到对应标题的幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前文本“3 园藏精品”的超链接未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常" + ex.Message);
                    }
                    // 评分点4.7：第2张幻灯片的文本内容“4 公园管理”应添加超链接，链接到对应标题的首张幻灯片
                    try
                    {
                        ScorePoint sp;
                        // Point 4.7: link check for the fourth heading. If slide 2's body has no
                        // hyperlink containing the phrase, temp stays empty and no target slide is
                        // read.
                        sp = new ScorePoint("4.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            var hyperlink = GetPrs.GetHyperlink(ref doc, 2, "", "body", new List<string>() { "内容", "文本" }, 1, "");
                            foreach (var ed in hyperlink)
                            {
                                if (ed.Key.Contains("公园管理") && regex.IsMatch(ed.Value.ToString()))
                                {
                                    int slideIndex = int.Parse(regex.Match(ed.Value.ToString()).Value);

                                    var temp2 = GetPrs.GetShapeProperties(ref doc, new List<int> { slideIndex }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { slideIndex + "_sp" });

                                    temp.Add("公园管理", temp2[slideIndex + "_sp"]);
                                    break;
                                }
                            }

                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));

                        sp.setDescription("“PPT.pptx”中，第2张幻灯片的文本内容“4 公园管理”应添加超链接，链接到对应标题的首张幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前文本“4 公园管理”的超链接未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.7异常" + ex.Message);
                    }

                    // 评分点4.8：第2张幻灯片的文本内容“5 旅游信息”应添加超链接，链接到对应标题的幻灯片
                    try
                    {
                        ScorePoint sp;
                        // Point 4.8: link check for the fifth heading, again reading only the
                        // first qualifying hyperlink.
                        sp = new ScorePoint("4.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            var hyperlink = GetPrs.GetHyperlink(ref doc, 2, "", "body", new List<string>() { "内容", "文本" }, 1, "");
                            foreach (var ed in hyperlink)
                            {
                                if (ed.Key.Contains("旅游信息") && regex.IsMatch(ed.Value.ToString()))
                                {
                                    int slideIndex = int.Parse(regex.Match(ed.Value.ToString()).Value);

                                    var temp2 = GetPrs.GetShapeProperties(ref doc, new List<int> { slideIndex }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { slideIndex + "_sp" });

                                    temp.Add("旅游信息", temp2[slideIndex + "_sp"]);
                                    break;
                                }
                            }

                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));

                        sp.setDescription("“PPT.pptx”中，第2张幻灯片的文本内容“5 旅游信息”应添加超链接，链接到对应标题的幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前文本“5 旅游信息”的超链接未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.8异常" + ex.Message);
                    }
    #endregion

    #region 第5点：拆分第3张幻灯片
                    // 评分点5.1：第3张幻灯片应自每个第一级文本处拆分为4张幻灯片，标题均为“建制沿革”
                    try
                    {
                        ScorePoint sp;
                        // Point 5.1: checks the split by content, not by flags. The titles of
                        // slides 3 to 6 and the bodies of slides 3 to 5 are all gathered for
                        // comparison, so the resulting slides and what each one carries must line
                        // up with the answer. Slide 6's body is not read.
                        sp = new ScorePoint("5.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            // temp is replaced outright by the title lookup, so the empty object
                            // created above is discarded. The keys are 3_sp through 6_sp.
                            temp = GetPrs.GetShapeProperties(ref doc, new List<int> { 3, 4, 5, 6 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "3_sp", "4_sp", "5_sp", "6_sp" });

                            var temp3 = GetPrs.GetShapeProperties(ref doc, new List<int> { 3, 4, 5 }, "", "body", new List<string>() { "内容", "文本" },1,new List<string>() { "3_sp", "4_sp", "5_sp"  });

                            foreach (KeyValuePair<string, JToken> ed in temp3)
                            {
                                // Body keys have the same names as the title keys, such as 3_sp,
                                // so _body is appended. Without the suffix, JObject.Add would
                                // throw on the duplicate and the point would end in the catch.
                                temp.Add(ed.Key + "_body", ed.Value);
                            }

                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));

                        sp.setDescription("“PPT.pptx”中，第3张幻灯片应自每个第一级文本处拆分为4张幻灯片，标题均为“建制沿革”");
                        sp.setSolution("");
                        sp.setTotalScore(0.6);
                        sp.setWrongInfoTemplet("当前第3张幻灯片未正确拆分");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常" + ex.Message);
                    }
    #endregion
    #region 第6点：将第6张幻灯片中的文本内容转换为SmartArt图形，并进行以下设置
                    // 评分点6.1：第6张幻灯片中的文本内容应转换为“线型列表”布局的SmartArt图形
                    try
                    {
                        ScorePoint sp;
                        // Point 6.1: combines the SmartArt layout-part properties of slide 6 with
                        // a single flag that is set when any data value contains 破坏与重建. The layout
                        // must agree with the answer, and the diagram must hold that text.
                        sp = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = GetPrs.GetSmartArtLayoutPart(ref doc, 6, 0, 0, 9144000, 6858000, 1);

                            // GetSmartArtData is given the same arguments as the layout-part call
                            // just above.
                            var temp2 = GetPrs.GetSmartArtData(ref doc, 6, 0, 0, 9144000, 6858000, 1);
                            foreach (KeyValuePair<string, JToken> ed in temp2)
                            {
                                // Values are tested in their string form. The first hit sets the
                                // flag and ends the search, so the key is added at most once.
                                if(ed.Value.ToString().Contains("破坏与重建"))
                                {
                                    temp.Add("破坏与重建", true);
                                    break;
                                }
                            }

                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第6张幻灯片中的文本内容应转换为“线型列表”布局的SmartArt图形");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setWrongInfoTemplet("当前文本内容未转换成布局为“线型列表”的SmartArt");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常" + ex.Message);
                    }
                    // 评分点6.2：应适当更改第6张幻灯片中SmartArt图形的颜色
                    try
                    {
                        ScorePoint sp;
                        // Point 6.2: uses CheckMode.NotEqual with a fixed colour identifier, the
                        // same identifier 7.2 passes for slide 7. The numeric arguments here are
                        // also shared by 6.3, 7.2 and 7.3.
                        sp = new ScorePoint("6.2", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, "accent111200", CheckPrs.CheckMode.NotEqual));
                        sp.setDescription("“PPT.pptx”中，应适当更改第6张幻灯片中SmartArt图形的颜色");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前SmartArt的颜色未更改");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常" + ex.Message);
                    }
                    // 评分点6.3：应适当更改第6张幻灯片中SmartArt图形的样式
                    try
                    {
                        ScorePoint sp;
                        // Point 6.3: style counterpart of 6.2, likewise under NotEqual against a
                        // fixed style identifier and with the same diagram arguments.
                        sp = new ScorePoint("6.3", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 6, -360000, -360000, 12552000, 7218000, 1, "simple10100", CheckPrs.CheckMode.NotEqual));
                        sp.setDescription("“PPT.pptx”中，应适当更改第6张幻灯片中SmartArt图形的样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前SmartArt的样式未更改");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常" + ex.Message);
                    }
                    // 评分点6.4：应适当更改第6张幻灯片中SmartArt图形中字体的大小和颜色
                    try
                    {
                        ScorePoint sp;
                        // Point 6.4: looks for a data point that has text containing 破坏与重建 and
                        // whose first run properties carry both a size and a solid fill. The
                        // resulting key is that point's trimmed text. Only the presence of an
                        // explicit size and fill is tested, not their values.
                        sp = new ScorePoint("6.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            // The data part is fetched with numeric arguments that differ from
                            // those of GetSmartArtData in 6.1. A null part leaves temp empty.
                            var data = Common.GetSmartArtDataPart(ref doc, 6, 0, 0, 12192000, 9144000, 1);
                            if (data != null)
                            {
                                // Points without text are skipped before their run properties are
                                // inspected.
                                var points = data.DataModelRoot.PointList.Elements<D.Point>().Where(p => p.InnerText.Length > 0);
                                foreach (var pt in points)
                                {
                                    // Only the first RunProperties inside the point is examined. A
                                    // point whose first run lacks a size or a fill is passed over
                                    // even if later runs have them.
                                    A.RunProperties? prPr = pt.Descendants<A.RunProperties>().FirstOrDefault();
                                    if (prPr?.FontSize != null && prPr != null && prPr.Elements<A.SolidFill>().Any() && pt.InnerText.Contains("破坏与重建"))
                                    {
                                        // The first qualifying point ends the loop, so temp holds
                                        // at most one key.
                                        temp[pt.InnerText.Trim()] = true;
                                        break;
                                    }
                                }
                                
                            }
                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，应适当更改第6张幻灯片中SmartArt图形中字体的大小和颜色");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前SmartArt中的文本字号或颜色未调整");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常" + ex.Message);
                    }
                    // 评分点6.5：第6张幻灯片中SmartArt图形应设置“飞入”进入的动画效果
                    try
                    {
                        ScorePoint sp;
                        // Point 6.5: the diagram on slide 6 is picked through the name list. Its
                        // animation at index 1 is compared on the tav1 string values of anim0 and
                        // anim1 and on the animEffect transition and filter, all prefixed 1_.
                        sp = new ScorePoint("6.5", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 6, "", new List<string>() { "图示" }, 1, 1, new List<int> { 1 }, new List<string>() { "1_anim0_tavLst_tav1_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val", "1_animEffect_transition", "1_animEffect_filter" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第6张幻灯片中SmartArt图形应设置“飞入”进入的动画效果");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前SmartArt未设置“飞入”动画");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常" + ex.Message);
                    }
                    // 评分点6.6：第6张幻灯片中SmartArt图形的动画效果应设置为“逐个按分支”
                    try
                    {
                        ScorePoint sp;
                        // Point 6.6: same animation, compared only on the bldDgm build setting of
                        // the graphic.
                        sp = new ScorePoint("6.6", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 6, "", new List<string>() { "图示" }, 1, 1, new List<int> { 1 }, new List<string>() { "1_bldGraphic_bldSub_bldDgm_bld" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第6张幻灯片中SmartArt图形的动画效果应设置为“逐个按分支”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前SmartArt的动画未设置“逐个按分支”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常" + ex.Message);
                    }
                    // 评分点6.7：第6张幻灯片中SmartArt图形的动画效果方向应设置为自左下方
                    try
                    {
                        ScorePoint sp;
                        // Point 6.7: same animation, compared on the tav0 string values of anim0
                        // and anim1.
                        sp = new ScorePoint("6.7", CheckPrs.CheckSmartArtAnimationsInSlide(ref user_doc, ref answer_doc, 6, "", new List<string>() { "图示" }, 1, 1, new List<int> { 1 }, new List<string>() { "1_anim0_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav0_val_strVal_val" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第6张幻灯片中SmartArt图形的动画效果方向应设置为自左下方");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前SmartArt的动画方向未设置为“自左下方”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.7异常" + ex.Message);
                    }
                    // 评分点6.8：第6张幻灯片中SmartArt图形背景线条的动画效果应删除
                    try
                    {
                        ScorePoint sp;
                        // Point 6.8: starts from cTn true and turns it false as soon as an
                        // animation targets a diagram element that has no text and whose
                        // presentation name lacks tx. A second key, par_cnt, is added only when
                        // the reported animation count is present and not 0, so a diagram with no
                        // animations left yields a different object from one that still has some.
                        sp = new ScorePoint("6.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            temp.Add("cTn", true);
                            #region 获取图示图形的动画属性
                            JObject value = new JObject();
                            // If the data part is null, nothing below runs and the delegate
                            // returns only cTn true.
                            var data = Common.GetSmartArtDataPart(ref doc, 6, 0, 0, 12192000, 9144000, 1);
                            if (data != null)
                            {
                                var points = data.DataModelRoot.PointList.Elements<D.Point>();

                                #region 动画效果属性

                                // Called with a null property list. Only par_cnt and the per-index
                                // dgm id keys are read from the returned object.
                                value = GetPrs.GetSmartArtAnimations(ref doc, 6, "", new List<string>() { "图示" }, 1, 1, null);
                                // An absent par_cnt or the string 0 adds nothing; any other value
                                // adds par_cnt true.
                                if (value["par_cnt"] != null && value["par_cnt"].ToString() != "0")
                                {
                                    temp.Add("par_cnt", true);
                                }

                            // 动画子属性
                            for (int index = 1; index <= 20; index++)
                                {
                                    // Indices 1 to 20 are probed, and an animation at a higher
                                    // index is not examined. Each probed key holds the model id of
                                    // the diagram element that the set behaviour targets.
                                    if (value[index.ToString() + "_set_cBhvr_tgtEl_spTgt_graphicEl_dgm_id"] != null)
                                    {
                                        string id = value[index.ToString() + "_set_cBhvr_tgtEl_spTgt_graphicEl_dgm_id"].ToString();//获取图示对应的 id
                                        // The id is matched against each point's ModelId by string
                                        // comparison. An id that matches no point is skipped.
                                        var p = points.Where(pt => (string)pt.ModelId == id).FirstOrDefault();
                                        if (p != null)
                                        {
                                            // A target counts when its PresentationName exists,
                                            // does not contain tx and its inner text is empty. One
                                            // such target sets cTn false and stops the scan.
                                            if (p.PropertySet?.PresentationName is not null && p.PropertySet?.PresentationName?.ToString().Contains("tx") == false && p.InnerText.Length == 0)
                                            {
                                                temp["cTn"] = false;
                                                break;
                                            }
                                        }

                                    }
                                }
                            }

                            #endregion

                            #endregion
                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第6张幻灯片中SmartArt图形背景线条的动画效果应删除");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前SmartArt背景线条的动画未删除");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.8异常" + ex.Message);
                    }
    #endregion
    #region 第7点：将第7张幻灯片中的文本内容转换为SmartArt图形，并进行以下设置
                    // 评分点7.1：第7张幻灯片中的文本内容应转换为“梯形列表”布局的SmartArt图形
                    try
                    {
                        ScorePoint sp;
                        // Point 7.1: every key from GetSmartArtData is merged into the layout
                        // part's object, so both the layout and all data values take part in the
                        // comparison. 6.1, by contrast, only looks for one phrase.
                        sp = new ScorePoint("7.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = GetPrs.GetSmartArtLayoutPart(ref doc, 7, 0, 0, 9144000, 6858000, 1);

                            var temp2 = GetPrs.GetSmartArtData(ref doc, 7, 0, 0, 9144000, 6858000, 1);
                            foreach (KeyValuePair<string, JToken> ed in temp2)
                            {
                                    // JObject.Add throws if a data key already exists in the
                                    // layout object, which would end the point in the catch. The
                                    // two sources must therefore produce distinct key names.
                                    temp.Add(ed.Key, ed.Value);
                            }

                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第7张幻灯片中的文本内容应转换为“梯形列表”布局的SmartArt图形");
                        sp.setSolution("");
                        sp.setTotalScore(0.8);
                        sp.setWrongInfoTemplet("当前文本内容未转换成布局为“梯形列表”的SmartArt");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常" + ex.Message);
                    }
                    // 评分点7.2：应适当更改第7张幻灯片中SmartArt图形的颜色
                    try
                    {
                        ScorePoint sp;
                        // Point 7.2: same NotEqual check and colour identifier as 6.2, applied to
                        // slide 7's diagram.
                        sp = new ScorePoint("7.2", CheckPrs.CheckSmartArtColor(ref user_doc, ref answer_doc, 7, -360000, -360000, 12552000, 7218000, 1, "accent111200", CheckPrs.CheckMode.NotEqual));
                        sp.setDescription("“PPT.pptx”中，应适当更改第7张幻灯片中SmartArt图形的颜色");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前SmartArt的颜色未更改");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分7.2异常" + ex.Message);
                    }
                    // 评分点7.3：应为第7张幻灯片中的SmartArt图形应用一个三维样式
                    try
                    {
                        ScorePoint sp;
                        // Point 7.3: uses CheckMode.Contain with 3D as the text, rather than Equal
                        // or NotEqual against one exact style identifier.
                        sp = new ScorePoint("7.3", CheckPrs.CheckSmartArtStyle(ref user_doc, ref answer_doc, 7, -360000, -360000, 12552000, 7218000, 1, "3D", CheckPrs.CheckMode.Contain));
                        sp.setDescription("“PPT.pptx”中，应为第7张幻灯片中的SmartArt图形应用一个三维样式");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前SmartArt未设置一种三维样式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常" + ex.Message);
                    }
                    // 评分点7.4：第7张幻灯片中SmartArt图形中所有文本字体更改为“幼圆”、黑色
                    try
                    {
                        ScorePoint sp;
                        // Point 7.4: for each data point with text, joins the text of those runs
                        // in its first paragraph that have east-Asian typeface 幼圆 and a solidFill
                        // scheme colour tx1, and records the joined text as a key. Example: runs
                        // ab and cd where only the first qualifies give the key ab instead of
                        // abcd.
                        sp = new ScorePoint("7.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            // The data part is fetched with the same numeric arguments that 6.4
                            // and 6.8 use for slide 6. A null part leaves temp empty.
                            var data = Common.GetSmartArtDataPart(ref doc, 7, 0, 0, 12192000, 9144000, 1);
                            if (data != null)
                            {
                                var points = data.DataModelRoot.PointList.Elements<D.Point>().Where(p => p.InnerText.Length > 0);
                                foreach (var pt in points)
                                {
                                    string pText = "";
                                    // Only the first paragraph of each point is read, so text in
                                    // later paragraphs never reaches the key.
                                    A.Paragraph? para = pt.Descendants<A.Paragraph>().FirstOrDefault();
                                    if (para != null)
                                    {
                                        foreach (A.Run run in para.Elements<A.Run>())
                                        {
                                            // Each run's first EastAsianFont and first SolidFill
                                            // descendants are used. A run lacking either yields
                                            // null through ?. and is skipped.
                                            A.EastAsianFont? font = run.Descendants<A.EastAsianFont>().FirstOrDefault();
                                            A.SolidFill? fill = run.Descendants<A.SolidFill>().FirstOrDefault();

                                            if(font?.Typeface?.ToString()=="幼圆")
                                            {
                                                // The colour must be given as the scheme colour tx1.
                                                // A colour given as an sRGB value leaves SchemeColor
                                                // null, and the run is not counted.
                                                if(fill?.SchemeColor?.Val.ToString() == "tx1")
                                                {
                                                    pText += run.InnerText;
                                                }
                                            }
                                        }
                                    }
                                    if (pText.Length > 0)
                                    {
                                        // Add throws if two points produce the same joined text,
                                        // which ends the point in the catch.
                                        temp.Add(pText, true);
                                    }

                                }

                            }
                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第7张幻灯片中SmartArt图形中所有文本字体更改为“幼圆”、黑色");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前SmartArt中的文本字体未设置为“幼圆”，或者颜色未设置为“黑色”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常" + ex.Message);
                    }
    #endregion
    #region 第8点：将第8张幻灯片的版式更改为“两栏内容”
                    // 评分点8.1：第8张幻灯片的版式应更改为“两栏内容”
                    try
                    {
                        ScorePoint sp;
                        // Point 8.1: same layout comparison as 3.1.1, for slide 8.
                        sp = new ScorePoint("8.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 8 }, false, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第8张幻灯片的版式应设置为“两栏内容”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前版式为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常" + ex.Message);
                    }
                    // 评分点8.2：第8张幻灯片的右侧栏中应插入图片“宿云檐城关.jpg”
                    try
                    {
                        ScorePoint sp;
                        // Point 8.2: the picture on slide 8 is chosen by four numeric arguments
                        // that 8.3 also passes. Its image_hash is checked under
                        // CheckMode.CheckImage rather than Equal.
                        sp = new ScorePoint("8.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 8, 3600000, 0, 12192000, 6858000, new List<string>() { "image_hash" }, CheckPrs.CheckMode.CheckImage));
                        sp.setDescription("“PPT.pptx”中，第8张幻灯片的右侧栏中应插入图片“宿云檐城关.jpg”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前右侧栏未插入图片“宿云檐城关.jpg”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常" + ex.Message);
                    }
                    // 评分点8.3：应为第8张幻灯片中的图片应用“纹理化”艺术效果
                    try
                    {
                        ScorePoint sp;
                        // Point 8.3: compares the artisticTexturizer element under the first
                        // extension of the blip's extension list, on the same picture as 8.2.
                        sp = new ScorePoint("8.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 8, 3600000, 0, 12192000, 6858000, new List<string>() { "pic_blipFill_blip_extLst_ext0_imgProps_imgLayer_imgEffect_artisticTexturizer" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，应为第8张幻灯片中的图片应用“纹理化”艺术效果");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前图片未设置“纹理化”效果");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3异常" + ex.Message);
                    }
    #endregion
    #region 第9点：将第12张幻灯片的版式更改为“标题和竖排文字”，并进行以下操作
                    // 评分点9.1：第12张幻灯片的版式应设置为“标题和竖排文字”
                    try
                    {
                        ScorePoint sp;
                        // Point 9.1: layout comparison for slide 12, in the same form as 3.1.1 and
                        // 8.1.
                        sp = new ScorePoint("9.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int> { 12 }, false, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第12张幻灯片的版式应设置为“标题和竖排文字”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前版式未设置为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常" + ex.Message);
                    }
                    // 评分点9.2：第12张幻灯片中的文本应在文本框中水平垂直均居中显示
                    try
                    {
                        ScorePoint sp;
                        // Point 9.2: the shape on slide 12 is located by its text 十七孔桥 and by type
                        // body, with no name list. The algn of its first two paragraphs and the
                        // bodyPr anchor are compared, so a third paragraph's alignment does not
                        // matter.
                        sp = new ScorePoint("9.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 12 }, "十七孔桥", "body", null, 1, new List<string>() { "12_sp_txBody_p0_pPr_algn", "12_sp_txBody_p1_pPr_algn", "12_sp_txBody_bodyPr_anchor" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第12张幻灯片中的文本应在文本框中水平垂直均居中显示");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前文本对齐方式未设置水平垂直均居中");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常" + ex.Message);
                    }
                    // 评分点9.3：应将图片“十七孔桥.jpg”设置为第12张幻灯片的背景，且透明度为75%
                    try
                    {
                        ScorePoint sp;
                        // Point 9.3: the background's alphaModFix amount and the image hash on
                        // slide 12 are compared together. The right picture with the wrong
                        // transparency, or the reverse, therefore does not match.
                        sp = new ScorePoint("9.3", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 12 }, new List<string>() { "12_bg_bgPr_blipFill_blip_alphaModFix_amt", "12_image_hash" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，应将图片“十七孔桥.jpg”设置为第12张幻灯片的背景，且透明度为75%");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前幻灯片的背景未设置为“十七孔桥.jpg”，或者透明度未设置为75%");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.3异常" + ex.Message);
                    }
    #endregion
    #region 第10点：在第14、15张幻灯片中制作相册，并进行以下设置
                    // 评分点10.1：第14、15张幻灯片中应各包含四张图片，且每张图片的下方显示与图片文件名相同的说明文字
                    try
                    {
                        ScorePoint sp;
                        // Point 10.1: maps each caption to the hash of the picture it belongs to
                        // on slides 14 and 15, so the pictures must carry the answer's images
                        // under the answer's captions. Picture-and-caption pairs inside groups are
                        // read from the group. Loose pictures are paired with a text shape whose
                        // box lies within the picture's box widened by position_threshold.
                        sp = new ScorePoint("10.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            // Margin applied on every side of a picture's box when testing whether
                            // a text shape belongs to it.
                            const int position_threshold = 360000;
                            JObject temp = new JObject();
                            
                            // A null result skips slide 14, leaving only what slide 15
                            // contributes.
                            var sld = Common.GetSlide(ref doc, 14);
                            if(sld != null)
                            {
                                // Only groups holding at least one picture and one shape are
                                // taken, and only groups at the top level of the shape tree;
                                // nested groups are not searched.
                                var groups=sld.CommonSlideData.ShapeTree.Elements<P.GroupShape>().Where(gs => gs.Elements<P.Picture>().Any() && gs.Elements<P.Shape>().Any());
                                foreach (var group in groups)
                                {
                                    // The caption is the first shape's untrimmed InnerText, and
                                    // the image is the first picture's embedded part. A second
                                    // picture in the same group is ignored.
                                    temp[group.Elements<P.Shape>().First().InnerText + "_image_hash"] = Common.GetImageHash(sld.SlidePart?.GetPartById(group.Elements<P.Picture>().First().BlipFill.Blip.Embed) as ImagePart);
                                }

                                // Elements returns direct children only, so the grouped pictures
                                // handled above are not processed again here.
                                var pictures = sld.CommonSlideData.ShapeTree.Elements<P.Picture>();
                                var shapes=sld.CommonSlideData.ShapeTree.Elements<P.Shape>();
                                
                                foreach (var picture in pictures)
                                {
                                    // int.Parse is applied to the transform values. A picture
                                    // without Transform2D throws, and the catch then records the
                                    // whole point as an exception.
                                    int x1 = int.Parse(picture.ShapeProperties.Transform2D.Offset.X.ToString());
                                    int ex1 =int.Parse(picture.ShapeProperties.Transform2D.Extents.Cx.ToString());
                                    int y1=int.Parse(picture.ShapeProperties.Transform2D.Offset.Y.ToString());
                                    int ey1 = int.Parse(picture.ShapeProperties.Transform2D.Extents.Cy.ToString());
                                    string description = "";
                                    foreach (var shape in shapes)
                                    {
                                        // Shapes without an explicit Transform2D are skipped
                                        // instead of failing.
                                        if (shape.ShapeProperties.Transform2D != null)
                                        {
                                            int x2 = int.Parse(shape.ShapeProperties.Transform2D.Offset.X.ToString());
                                            int ex2 = int.Parse(shape.ShapeProperties.Transform2D.Extents.Cx.ToString());
                                            int y2 = int.Parse(shape.ShapeProperties.Transform2D.Offset.Y.ToString());
                                            int ey2 = int.Parse(shape.ShapeProperties.Transform2D.Extents.Cy.ToString());

                                            // Containment test with strict inequalities. Example:
                                            // a picture at x 1000000, y 1000000 with size 3000000
                                            // by 2000000, and a threshold of 360000, accepts a
                                            // shape whose left edge exceeds 640000, right edge
                                            // stays below 4360000, top exceeds 640000 and bottom
                                            // stays below 3360000.
                                            if (x2 > x1 - position_threshold && x2 + ex2 < x1 + ex1 + position_threshold
                                                && y2 > y1 - position_threshold && y2 + ey2 < y1 + ey1 + position_threshold)
                                            {
                                                // There is no break, so when several shapes qualify,
                                                // the last one in tree order supplies the caption.
                                                description = shape.InnerText.Trim();
                                            }
                                            
                                        }
                                    }
                                    // A picture with no qualifying shape is stored under the key
                                    // _image_hash, and several such pictures overwrite one another
                                    // there.
                                    temp[description + "_image_hash"] = Common.GetImageHash(sld.SlidePart?.GetPartById(picture.BlipFill.Blip.Embed) as ImagePart);
                                }
                            }

                            // Slide 15 is processed the same way into the same temp, so a caption
                            // repeated on both slides keeps only slide 15's hash.
                            sld = Common.GetSlide(ref doc, 15);
                            if (sld != null)
                            {
                                var groups = sld.CommonSlideData.ShapeTree.Elements<P.GroupShape>().Where(gs => gs.Elements<P.Picture>().Any() && gs.Elements<P.Shape>().Any());
                                foreach (var group in groups)
                                {
                                    temp[group.Elements<P.Shape>().First().InnerText + "_image_hash"] = Common.GetImageHash(sld.SlidePart?.GetPartById(group.Elements<P.Picture>().First().BlipFill.Blip.Embed) as ImagePart);
                                }

                                var pictures = sld.CommonSlideData.ShapeTree.Elements<P.Picture>();
                                var shapes = sld.CommonSlideData.ShapeTree.Elements<P.Shape>();

                                foreach (var picture in pictures)
                                {
                                    int x1 = int.Parse(picture.ShapeProperties.Transform2D.Offset.X.ToString());
                                    int ex1 = int.Parse(picture.ShapeProperties.Transform2D.Extents.Cx.ToString());
                                    int y1 = int.Parse(picture.ShapeProperties.Transform2D.Offset.Y.ToString());
                                    int ey1 = int.Parse(picture.ShapeProperties.Transform2D.Extents.Cy.ToString());
                                    string description = "";
                                    foreach (var shape in shapes)
                                    {
                                        if (shape.ShapeProperties.Transform2D != null)
                                        {
                                            int x2 = int.Parse(shape.ShapeProperties.Transform2D.Offset.X.ToString());
                                            int ex2 = int.Parse(shape.ShapeProperties.Transform2D.Extents.Cx.ToString());
                                            int y2 = int.Parse(shape.ShapeProperties.Transform2D.Offset.Y.ToString());
                                            int ey2 = int.Parse(shape.ShapeProperties.Transform2D.Extents.Cy.ToString());

                                            if (x2 > x1 - position_threshold && x2 + ex2 < x1 + ex1 + position_threshold
                                                && y2 > y1 - position_threshold && y2 + ey2 < y1 + ey1 + position_threshold)
                                            {
                                                description = shape.InnerText.Trim();
                                            }

                                        }
                                    }
                                    temp[description + "_image_hash"] = Common.GetImageHash(sld.SlidePart?.GetPartById(picture.BlipFill.Blip.Embed) as ImagePart);
                                }
                            }

                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第14、15张幻灯片中应各包含四张图片，且每张图片的下方显示与图片文件名相同的说明文字");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前第14、15张幻灯片中的相册图片未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1异常" + ex.Message);
                    }
                    // 评分点10.2：第14、15张幻灯片中的图片的相框形状应设置为“柔化边缘矩形”
                    try
                    {
                        ScorePoint sp;
                        // Point 10.2: records the softEdge radius of every picture on slides 14
                        // and 15 that has one, keyed by the picture's description. Pictures
                        // without the radius or without a description contribute nothing.
                        sp = new ScorePoint("10.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            var sld = Common.GetSlide(ref doc, 14);
                            if (sld != null)
                            {
                                // Descendants also reaches pictures nested inside groups, unlike
                                // the top-level search in 10.1.
                                foreach (var picture in sld.CommonSlideData.ShapeTree.Descendants<P.Picture>())
                                {
                                    var temp1 = new JObject();
                                    // GetAllAttributes fills temp1 using the element's local name
                                    // pic as the prefix, which is why the key read next starts
                                    // with pic_.
                                    Common.GetAllAttributes(picture, picture.LocalName, ref temp1);
                                    if (temp1["pic_spPr_effectLst_softEdge_rad"] != null)
                                    {
                                        // The description becomes part of the key, so when two
                                        // pictures share a description, the later one's radius is
                                        // kept.
                                        if (picture.NonVisualPictureProperties.NonVisualDrawingProperties?.Description!=null)
                                        {
                                            temp[picture.NonVisualPictureProperties.NonVisualDrawingProperties.Description.ToString() + "_pic_spPr_effectLst_softEdge_rad"] = temp1["pic_spPr_effectLst_softEdge_rad"];
                                        }
                                    }
                                    temp1.RemoveAll();
                                }
                            }

                            sld = Common.GetSlide(ref doc, 15);
                            if (sld != null)
                            {
                                foreach (var picture in sld.CommonSlideData.ShapeTree.Descendants<P.Picture>())
                                {
                                    var temp1 = new JObject();
                                    Common.GetAllAttributes(picture, picture.LocalName, ref temp1);
                                    if (temp1["pic_spPr_effectLst_softEdge_rad"] != null)
                                    {
                                        if (picture.NonVisualPictureProperties.NonVisualDrawingProperties?.Description != null)
                                        {
                                            temp[picture.NonVisualPictureProperties.NonVisualDrawingProperties.Description.ToString() +"_pic_spPr_effectLst_softEdge_rad"] = temp1["pic_spPr_effectLst_softEdge_rad"];
                                        }
                                    }
                                    temp1.RemoveAll();
                                }
                            }

                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第14、15张幻灯片中的图片的相框形状应设置为“柔化边缘矩形”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前第14、15张幻灯片中的相册图片的相框形状未设置为“柔化边缘矩形”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2异常" + ex.Message);
                    }
                    // 评分点10.3：第14、15张幻灯片中的图片顺序应依次为西堤、景明楼、界湖桥、豳风桥、玉带桥、镜桥、练桥、柳桥
                    try
                    {
                        ScorePoint sp;
                        // Point 10.3: records image hashes by position in document order across
                        // slide 14 and then slide 15. The order of the picture elements in the
                        // XML, not their placement on screen, is what gets compared.
                        sp = new ScorePoint("10.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            var sld = Common.GetSlide(ref doc, 14);
                            // The counter carries on across both slides. With four pictures on
                            // each, the keys run from 0_image_hash to 3_image_hash and then from
                            // 4_image_hash to 7_image_hash, grouped pictures included.
                            int i =0;
                            if (sld != null)
                            {
                                foreach (var picture in sld.CommonSlideData.ShapeTree.Descendants<P.Picture>())
                                {
                                    var imagePart=sld.SlidePart?.GetPartById(picture.BlipFill.Blip.Embed) as ImagePart;
                                    temp[i.ToString() + "_image_hash"] = Common.GetImageHash(imagePart);
                                    i++;
                                }
                            }

                            sld = Common.GetSlide(ref doc, 15);
                            if (sld != null)
                            {
                                foreach (var picture in sld.CommonSlideData.ShapeTree.Descendants<P.Picture>())
                                {
                                    var imagePart = sld.SlidePart?.GetPartById(picture.BlipFill.Blip.Embed) as ImagePart;
                                    temp[i.ToString() + "_image_hash"] = Common.GetImageHash(imagePart);
                                    i++;
                                }
                            }
                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第14、15张幻灯片中的图片顺序应依次为西堤、景明楼、界湖桥、豳风桥、玉带桥、镜桥、练桥、柳桥");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前相册图片的顺序未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.3异常" + ex.Message);
                    }
                    // 评分点10.4：应设置第14、15张幻灯片的主题为“龙腾”
                    try
                    {
                        ScorePoint sp;
                        // Point 10.4: CheckThemeOfSlide is given slides 14 and 15 and an empty
                        // string. The template places {key} where the slide number goes.
                        sp = new ScorePoint("10.4", CheckPrs.CheckThemeOfSlide(ref user_doc, ref answer_doc, new List<int> { 14, 15 }, "", CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第14、15张幻灯片的主题应设置为“龙腾”");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的主题未设置为“龙腾”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.4异常" + ex.Message);
                    }
                    // 评分点10.5：第14、15张幻灯片的标题内容应为“西堤美景”
                    try
                    {
                         ScorePoint sp;
                        // Point 10.5: the title shape of slides 14 and 15 is found by type title
                        // and either name. Each slide contributes a key such as 14_sp.
                        sp = new ScorePoint("10.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int> { 14,15 }, "", "title", new List<string>() { "标题","Title" }, 1, new List<string>() { "14_sp", "15_sp" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第14、15张幻灯片的标题内容应为“西堤美景”");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前第{key}张幻灯片的标题为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();

                        JArray array = new JArray();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            // The _sp suffix is removed, so a message containing 14_sp reads 14.
                            // The same cleaned strings go both to the shared wrongInfo and to the
                            // point.
                            string temp= ed.Replace("_sp","");
                            array.Add(temp);
                            wrongInfo.Add(temp);
                        }
                        // The cleaned list replaces the point's own wrong info. This happens after
                        // the point's result has already been added to result.
                        sp.setWrongInfo(array);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.5异常" + ex.Message);
                    }
    #endregion
    #region 第11点：在第23张幻灯片中选择一个内置的表格样式，并进行以下设置
                    //  评分点11.1：第23张幻灯片中的备注内容应为“截至2005年……出版图书《颐和园建筑彩画艺术》。”
                    try
                    {
                        ScorePoint sp;
                        // Point 11.1: GetNotes is called with 23 as both bounds. Each value is
                        // trimmed and stripped of the 备注 label in both its full-width-colon and
                        // ASCII-colon forms, so notes that differ only by that label or
                        // surrounding spaces yield the same value.
                        sp = new ScorePoint("11.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = GetPrs.GetNotes(ref doc, 23, 23);

                            foreach (KeyValuePair<string,JToken> ed in temp)
                            {
                                // Only values are replaced; the keys stay as GetNotes produced
                                // them. Example: "  备注：截至2005年  " is trimmed to "备注：截至2005年" and
                                // then becomes "截至2005年".
                                temp[ed.Key] = ed.Value.ToString().Trim().Replace("备注：","").Replace("备注:","");
                            }

                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第23张幻灯片中的备注内容应为“截至2005年……出版图书《颐和园建筑彩画艺术》。”");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前第23张幻灯片的备注内容未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.1异常" + ex.Message);
                    }
                    // 评分点11.2：第23张幻灯片中的表格应套用一个表格格式
                    try
                    {
                        ScorePoint sp;
                        sp = new ScorePoint("11.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            // Point 11.2: the tableStyleId is reduced to a single true flag when
                            // it is present and differs from the fixed GUID. Any style id other
                            // than that GUID therefore yields the same object.
                            var temp2=GetPrs.GetTablePropertiesInSlide(ref doc, 23, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tblPr_tableStyleId" });
                            if(temp2["tblPr_tableStyleId"]!=null && temp2["tblPr_tableStyleId"].ToString() != "{5940675A-B579-460E-94D1-54222C63F5DA}")
                            {
                                temp.Add("tblPr_tableStyleId", true);
                            }
                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，第23张幻灯片中的表格应套用一个表格格式");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前表格未设置一种样式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.2异常" + ex.Message);
                    }
                    // 评分点11.3：应适当调整第23张幻灯片中表格中的字体
                    try
                    {
                        ScorePoint sp;
                        sp = new ScorePoint("11.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            // Point 11.3: walks rows 2 to 8 and columns 1 to 4, 28 cells in total.
                            // A cell is copied only when the first run of its first paragraph has
                            // an east-Asian typeface. This point uses
                            // AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            // unlike most points.
                            var temp2 = GetPrs.GetTablePropertiesInSlide(ref doc, 23, "", 0, 0, 12192000, 6858000, 1, null);
                            for(int row=2;row<=8;row++)
                            {
                                for(int col = 1; col < 5; col++)
                                {
                                    // Key shape: row 3, column 2 gives 3_2tc_txBody_p0, and the
                                    // typeface is looked up under
                                    // 3_2tc_txBody_p0_r0_rPr_ea_typeface. Later runs and
                                    // paragraphs are not read.
                                    string temp3 = row.ToString() + "_" + col.ToString() + "tc_txBody_p0";
                                    if (temp2[temp3+ "_r0_rPr_ea_typeface"] != null)
                                    {
                                        // What gets stored is the value under the shorter
                                        // paragraph key, not the typeface itself, so the
                                        // comparison uses that paragraph entry.
                                        temp[temp3] = temp2[temp3];
                                    }

                                }
                            }
                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，应适当调整第23张幻灯片中表格中的字体");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前表格中的字体未全部修改");
                        sp.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.3异常" + ex.Message);
                    }
                    // 评分点11.4：应适当调整第23张幻灯片中表格中的字号
                    try
                    {
                        ScorePoint sp;
                        sp = new ScorePoint("11.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            var temp2 = GetPrs.GetTablePropertiesInSlide(ref doc, 23, "", 0, 0, 12192000, 6858000, 1, null);
                            for (int row = 2; row <= 8; row++)
                            {
                                for (int col = 1; col < 5; col++)
                                {
                                    string temp3 = row.ToString() + "_" + col.ToString() + "tc_txBody_p0";
                                    // Point 11.4: same cell walk. A cell qualifies when its first
                                    // run's sz exists and is not the string 900. Example: sz 1200
                                    // on row 2, column 1 adds 2_1tc_txBody_p0, while sz 900 or no
                                    // sz adds nothing.
                                    if (temp2[temp3 + "_r0_rPr_sz"] != null && temp2[temp3 + "_r0_rPr_sz"].ToString() != "900")
                                    {
                                        temp[temp3] = temp2[temp3];
                                    }

                                }
                            }
                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，应适当调整第23张幻灯片中表格中的字号");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前表格中的文本字号未全部修改");
                        sp.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.4异常" + ex.Message);
                    }
                    // 评分点11.5：应调整第23张幻灯片中表格中的字体颜色
                    try
                    {
                        ScorePoint sp;
                        sp = new ScorePoint("11.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            var temp2 = GetPrs.GetTablePropertiesInSlide(ref doc, 23, "", 0, 0, 12192000, 6858000, 1, null);
                            for (int row = 2; row <= 8; row++)
                            {
                                for (int col = 1; col < 5; col++)
                                {
                                    string temp3 = row.ToString() + "_" + col.ToString() + "tc_txBody_p0";
                                    // Point 11.5: same cell walk. A cell qualifies when its first
                                    // run's solidFill value exists and is something other than
                                    // tx1.
                                    if (temp2[temp3 + "_r0_rPr_solidFill"] != null && temp2[temp3 + "_r0_rPr_solidFill"].ToString() != "tx1")
                                    {
                                        temp[temp3] = temp2[temp3];
                                    }

                                }
                            }
                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，应调整第23张幻灯片中表格中的字体颜色");
                        sp.setSolution("");
                        sp.setTotalScore(0.2);
                        sp.setWrongInfoTemplet("当前表格中的文本颜色未全部修改");
                        sp.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.5异常" + ex.Message);
                    }
    #endregion
    #region 第12点：将第24张幻灯片拆分为一个新的幻灯片，并删除标题为“颐和美图”幻灯片
                    // 评分点12.1：“PPT.pptx”中，第24张幻灯片的标题内容应为“公园管理”，文本内容应为”公园出版、遗产保护......管理处机关“
                    try
                    {
                        ScorePoint sp;
                        // Point 12.1: the title and body text of slide 24 are gathered as in 5.1.
                        // The body key gets the _body suffix so that it does not clash with the
                        // title's 24_sp.
                        sp = new ScorePoint("12.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, (ref PresentationDocument doc) =>
                        {
                            JObject temp = GetPrs.GetShapeProperties(ref doc, new List<int> { 24 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "24_sp" });

                            var temp3 = GetPrs.GetShapeProperties(ref doc, new List<int> { 24 }, "", "body", new List<string>() { "内容", "文本" }, 1, new List<string>() { "24_sp" });

                            foreach (KeyValuePair<string, JToken> ed in temp3)
                            {
                                temp.Add(ed.Key + "_body", ed.Value);
                            }

                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));

                        sp.setDescription("“PPT.pptx”中，第24张幻灯片的标题内容应为“公园管理”，文本内容应为”公园出版、遗产保护......管理处机关“");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前第24张幻灯片的内容未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点12.1异常" + ex.Message);
                    }
                    // 评分点12.2：“PPT.pptx”中，应不存在标题内容为“颐和美图”的幻灯片
                    try
                    {
                        ScorePoint sp;
                        // Point 12.2: scans every slide for the phrase anywhere in its text, not
                        // only in titles, and reports the phrase under t when it is found. A slide
                        // that only mentions the phrase in body text also counts.
                        sp = new ScorePoint("12.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc,(ref PresentationDocument doc) =>
                        {
                            JObject temp = new JObject();
                            int lastIndex=0;
                            string title = "";
                            // A presentation without a SlideIdList leaves lastIndex at 0, and the
                            // loop does not run.
                            if(doc.PresentationPart.Presentation.SlideIdList!=null)
                            {
                                lastIndex = doc.PresentationPart.Presentation.SlideIdList.Count();
                            }
                            // Slides are addressed by 1-based position. A null from
                            // Common.GetSlide would throw on InnerText and send the point to the
                            // catch.
                            for (int i = 1; i <= lastIndex;i++)
                            {
                                var sld = Common.GetSlide(ref doc, i);
                                // The scan stops at the first hit. For example, with 25 slides and
                                // the phrase on slide 20, slides 21 to 25 are not read.
                                if (sld.InnerText.Contains("颐和美图"))
                                {
                                    title = "颐和美图";
                                    break;
                                }
                            }
                            // t is always added: it holds the phrase when found and an empty
                            // string otherwise.
                            temp.Add("t", title);

                            return temp;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“PPT.pptx”中，应不存在标题内容为“颐和美图”的幻灯片");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前未删除标题为“颐和美图”的幻灯片");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ed in sp.getWrongInfo())
                        {
                            wrongInfo.Add(ed);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点12.2异常" + ex.Message);
                    }
    #endregion
                    // The answer document is closed here, after all points. Each point's try/catch
                    // keeps an exception from skipping this call.
                    answer_doc.Close();
                }
                // This call sits outside the answer_doc check, so the user document is closed
                // whether or not the answer file opened.
                user_doc.Close();
            }

            // data is left out entirely when no point completed, for example when the answer file
            // could not be opened.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            // Open errors are reported even when grading ran, because OpenDoc messages do not stop
            // the run.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score, Count and Style are added unconditionally. Count is the number of completed
            // points, at most 61.
            results.Add("Score", totalScore);
            results.Add("Count", result.Count);
            // A fixed tag attached to every report.
            results.Add("Style", "Table");
            return results;
        }
    }
}
