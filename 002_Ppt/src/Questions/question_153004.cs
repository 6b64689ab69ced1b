/*
 * Grades a student's PowerPoint work by comparing three user presentations against matching answer
 * presentations. Each file pair is opened, scored through a sequence of ScorePoint checks, and
 * then closed. The checks cover the theme, the theme font, slide 12's layout, text alignment and
 * background, and the slide size. Every check appends to the shared data, wrongInfo and
 * openDocErrors arrays and adds to totalScore. Check then assembles these into one JObject. The
 * fields are never cleared, so each instance holds the results of the calls made on it.
 */
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Drawing = DocumentFormat.OpenXml.Drawing;

namespace Ppt.Questions
{
    class question_153004
    {
        /// <summary>
        /// Running sum of getUserScore over every scoring point that completes. The totals set
        /// below are 12+12+12+13+12+13+13+13, so the maximum is 100.
        /// </summary>
        double totalScore = 0;
        #region 文件名称
        //用户文件名称
        const string user_file1 = "PPT1.pptx";
        //答案文件名称
        const string answer_file1 = "PPT1.pptx";
        //用户文件名称
        const string user_file2 = "PPT2.pptx";
        //答案文件名称
        const string answer_file2 = "PPT2.pptx";
        //用户文件名称
        const string user_file3 = "PPT3.pptx";
        //答案文件名称
        const string answer_file3 = "PPT3.pptx";
        #endregion
        #region 打开文件
        //用户打开的ppt文件
        PresentationDocument user_doc1 = null;
        //答案打开的ppt文件
        PresentationDocument answer_doc1 = null;
        //用户打开的ppt文件
        PresentationDocument user_doc2 = null;
        //答案打开的ppt文件
        PresentationDocument answer_doc2 = null;
        //用户打开的ppt文件
        PresentationDocument user_doc3 = null;
        //答案打开的ppt文件
        PresentationDocument answer_doc3 = null;
        #endregion
        /// <summary>
        /// Returns a fixed marker string and checks nothing about the files.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Scores the eight points in a fixed order: 1.1–1.2 on PPT1, 2.1–2.4 on PPT2, and 3.1–3.2
        /// on PPT3. Each answer document is opened only after its user document has opened. If
        /// either file of a pair fails to open, that pair's points are skipped entirely rather than
        /// scored as zero, and only the open errors are recorded.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {

            #region 1.1

            #region 打开
            //用户文件打开
            foreach (var error in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                // OpenDoc reports failures as a sequence of messages and sets user_doc1 through
                // the ref parameter. A null document afterwards is the only signal that opening
                // failed.
                openDocErrors.Add(error);
            }
            if (null != user_doc1)
            {
                //答案文件打开
                foreach (var error in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(error);
                }
                if (null != answer_doc1)
                {
                    #endregion
                    #region 评分点1.1
                    try
                    {
                        // CheckTheme with Equal mode compares the user's theme with the answer
                        // file's theme, so the expected value comes from the answer document
                        // rather than from code.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckTheme(ref user_doc1, ref answer_doc1, "", CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT1.pptx中，应为演示文稿设置主题“员工培训主题.thmx”");
                        sp.setSolution("");
                        sp.setTotalScore(12);
                        sp.setWrongInfoTemplet("当前主题为“{userValue}”");
                        // With this mode the point scores only when every compared property
                        // matches. The wrong-info text is built from the first mismatching
                        // property via the {userValue} placeholder.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // Each point has its own try block, so an exception only drops this point
                        // from data and the score while later points still run.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点1.2
                    try
                    {
                        // The same lambda runs on both the user and answer documents, and the two
                        // JObjects it returns are compared. Only the theme's font scheme name is
                        // extracted, not the individual major or minor font faces.
                        ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            FontScheme fontScheme = Common.GetTheme(ref doc).ThemeElements.FontScheme;
                            result.Add("fontScheme_name", fontScheme.Name.ToString());
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT1.pptx中，应为演示文稿应用“Arial”的主题字体");
                        sp.setSolution("");
                        sp.setTotalScore(12);
                        sp.setWrongInfoTemplet("当前主题字体为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 1.1 2.1
                    #region 关闭
                    // Both documents are closed and nulled before the next file pair opens, so at
                    // most one pair is held open at a time.
                    answer_doc1.Close();
                    answer_doc1 = null;
                    #endregion
                }
                #region 关闭
                user_doc1.Close();
                user_doc1 = null;
            }
            #endregion
            #endregion
            #endregion

            #region 第二个文档
            #region 打开
            //用户文件打开
            foreach (var error in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
            {
                openDocErrors.Add(error);
            }
            if (null != user_doc2)
            {
                //答案文件打开
                foreach (var error in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                {
                    openDocErrors.Add(error);
                }
                if (null != answer_doc2)
                {
                    #endregion
                    #region 评分点2.1
                    try
                    {
                        // Checks only slide 12 (1-based, as the description states), comparing its
                        // layout with the answer's slide 12.
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckSlideLayout(ref user_doc2, ref answer_doc2, new List<int> { 12 }, false, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，应将第12 张幻灯片的版式设为“标题和竖排文字”");
                        sp.setSolution("步骤1：选中第12张幻灯片，切换到“开始”选项卡，点击“幻灯片”组中的“版式”下拉按钮，在下拉列表中选择“标题和竖排文字”。");
                        sp.setTotalScore(12);
                        sp.setWrongInfoTemplet("当前第12张幻灯片的版式为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常" + e.Message);
                    }
                    #endregion
                    #region 评分点2.2
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            JObject j_Shape = new JObject();
                            SlidePart slidePart = Common.GetSlidePart(ref doc, 12);
                            // Reads three attributes of the named shape on slide 12: the alignment
                            // of paragraphs 0 and 1 and the body's vertical anchor. Keys are
                            // prefixed with the slide number, for example
                            // 12_sp_txBody_p0_pPr_algn.
                            j_Shape = GetPrs.GetShapeProperties(ref doc, new List<int> { 12}, "十七孔桥", "", null, 1, new List<string> { "12_sp_txBody_p0_pPr_algn",
                                "12_sp_txBody_p1_pPr_algn", "12_sp_txBody_bodyPr_anchor" });
                            // Alignments are copied only when present, so an alignment left unset
                            // by both files yields the same missing key on both sides.
                            if (j_Shape["12_sp_txBody_p0_pPr_algn"] != null)
                            {
                                result.Add("12_sp_txBody_p0_pPr_algn", j_Shape["12_sp_txBody_p0_pPr_algn"]);
                            }
                            if (j_Shape["12_sp_txBody_p1_pPr_algn"] != null)
                            {
                                result.Add("12_sp_txBody_p1_pPr_algn", j_Shape["12_sp_txBody_p1_pPr_algn"]);
                            }
                            // With no anchor set on the slide shape, the value is looked up the
                            // way PowerPoint inherits it. The lookup goes first to the layout's
                            // body placeholder, then to the master's, and stops at the first level
                            // that defines it.
                            if (j_Shape["12_sp_txBody_bodyPr_anchor"] == null)
                            {
                                // Clears the slide-level attributes so that keys read from the
                                // layout are not mixed with them. Keys from GetAllAttributes carry
                                // no slide prefix, such as sp_txBody_bodyPr_anchor.
                                j_Shape.RemoveAll();
                                if (null != slidePart)
                                {
                                    // Looks up the body-type shape on slide 12's layout, using the
                                    // text-name filter and index shown, as the next source of the
                                    // inherited anchor.
                                    var shape = Common.GetShape(slidePart.SlideLayoutPart.SlideLayout, "","body", new List<string> { "文本" }, 1);
                                    if (null != shape)
                                    {
                                        Common.GetAllAttributes(shape, shape.LocalName, ref j_Shape);
                                    }
                                    if (j_Shape["sp_txBody_bodyPr_anchor"] == null)
                                    {
                                        j_Shape.RemoveAll();
                                        if (null != slidePart)
                                        {
                                            // Last fallback: the body shape on the slide master.
                                            // If it has no anchor either, result lacks the anchor
                                            // key for this document.
                                            var shape2 = Common.GetShape(slidePart.SlideLayoutPart.SlideMasterPart.SlideMaster, "","body", new List<string> { "文本" }, 1);
                                            if (null != shape2)
                                            {
                                                Common.GetAllAttributes(shape2, shape2.LocalName, ref j_Shape);
                                            }
                                            if (j_Shape["sp_txBody_bodyPr_anchor"] != null)
                                            {
                                                result["sp_txBody_bodyPr_anchor"] = j_Shape["sp_txBody_bodyPr_anchor"];
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // The anchor found on the layout is used, and the master
                                        // is not consulted.
                                        result["sp_txBody_bodyPr_anchor"] = j_Shape["sp_txBody_bodyPr_anchor"];
                                    }
                                }
                            }
                            
                            else
                            {
                                // A slide-level anchor wins and is stored under the unprefixed
                                // key. Direct and inherited values therefore compare under one
                                // name; for example, a slide anchor of ctr and a layout anchor of
                                // ctr both give sp_txBody_bodyPr_anchor = ctr.
                                result.Add("sp_txBody_bodyPr_anchor", j_Shape["12_sp_txBody_bodyPr_anchor"]);
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，应将第12张幻灯片文本设置为在文本框中水平垂直居中显示");
                        sp.setSolution("步骤1：选中文本占位符，在“开始”选项卡下的“段落”组中，点击“居中”按钮。然后点击“对齐文本”下拉按钮，在下拉列表中选择“居中”。");
                        sp.setTotalScore(13);
                        sp.setWrongInfoTemplet("当前第12张幻灯片文本框中的文本未设置水平垂直均居中");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常" + e.Message);
                    }
                    #endregion
                    #region 评分点2.3
                    try
                    {
                        // CheckImage mode compares slide 12's background picture with the answer's
                        // instead of comparing attribute values.
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc2, ref answer_doc2, new List<int> { 12 }, null, CheckPrs.CheckMode.CheckImage));
                        sp.setDescription("PPT2.pptx中，应为第12张幻灯片设置背景格式为“十七孔桥.jpg”");
                        sp.setSolution("");
                        sp.setTotalScore(12);
                        sp.setWrongInfoTemplet("当前第12张幻灯片的背景未设置为“十七孔桥.jpg”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常" + e.Message);
                    }
                    #endregion
                    #region 评分点2.4
                    try
                    {
                        // Restricts the background comparison to the single alphaModFix amount on
                        // the picture fill, so only the transparency counts for this point.
                        ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc2, ref answer_doc2, new List<int> { 12 }, new List<string> { "12_bg_bgPr_blipFill_blip_alphaModFix_amt" }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT2.pptx中，应为第12张幻灯片的背景设置透明度为75%");
                        sp.setSolution("");
                        sp.setTotalScore(13);
                        sp.setWrongInfoTemplet("当前第12张幻灯片的背景透明度未设置为75%");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常" + e.Message);
                    }
                    #endregion
                    #region 关闭
                    answer_doc2.Close();
                    answer_doc2 = null;
                    #endregion
                }
                user_doc2.Close();
                user_doc2 = null;
            }

            #endregion
            #region 第三个文档
            // The third file uses Common.Open, which returns whether the document opened and
            // appends its own errors to openDocErrors through the ref parameter, replacing the
            // manual loop used above.
            if (Common.Open(user_file_path, user_file3, ref user_doc3, ref openDocErrors, true))
            {

                foreach (var error in Common.OpenDoc(answer_file_path, answer_file3, ref answer_doc3))
                {
                    openDocErrors.Add(error);
                }
                if (null != answer_doc3)
                {
                    #region 评分点3.1
                    try
                    {
                        // Same theme comparison as point 1.1, with the answer's theme in PPT3 as
                        // the reference.
                        ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckTheme(ref user_doc3, ref answer_doc3, "", CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT3.pptx中，应为演示文稿设置主题“土楼主题.thmx”");
                        sp.setSolution("");
                        sp.setTotalScore(13);
                        sp.setWrongInfoTemplet("当前主题为“{userValue}”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.2
                    try
                    {
                        ScorePoint sp = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc3, ref answer_doc3, (ref PresentationDocument doc) =>
                        {
                            JObject result = new JObject();
                            PresentationPart presentationPart = doc.PresentationPart;
                            // SlideSize is in EMUs, at 914400 per inch.
                            SlideSize slideSize = presentationPart.Presentation.SlideSize;
                            string cx = slideSize.Cx.ToString();
                            string cy = slideSize.Cy.ToString();
                            // Both accepted sizes are 16:9. 12192000×6858000 is 13.333×7.5 in, and
                            // 9144000×5143500 is 10×5.625 in; each ratio is about 1.7778. Any
                            // other size leaves result empty, so the comparison sees no sldSz key
                            // for that document.
                            if (cx == "12192000" && cy == "6858000")
                            {
                                result.Add("sldSz",true);
                            }
                            else if (cx == "9144000" && cy == "5143500")
                            {
                                result.Add("sldSz", true);
                            }
                            return result;
                        }, null, CheckPrs.CheckMode.Equal));
                        sp.setDescription("PPT3.pptx中，应将演示文稿中的幻灯片大小设置为16:9");
                        sp.setSolution("");
                        sp.setTotalScore(13);
                        sp.setWrongInfoTemplet("当前幻灯片大小未设置为16:9");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 关闭
                    answer_doc3.Close();
                    answer_doc3 = null;
                    #endregion
                }
                #region 关闭
                user_doc3.Close();
                user_doc3 = null;
                #endregion
            }
            #endregion

            #region 返回
            //文件结果返回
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
            // Count is the number of points that completed, from 0 to 8. Points skipped by open
            // failures or exceptions are not counted.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            #endregion

            return results;

        }

        /// <summary>
        /// The result fields are declared after Check but initialized at construction. They are
        /// shared by all points and all three files, which is why every scoring block appends to
        /// the same arrays.
        /// </summary>
        JObject results = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
    }
}
