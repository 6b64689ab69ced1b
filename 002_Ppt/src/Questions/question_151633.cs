/*
 * Grades a student's PowerPoint work against an answer key held in three presentation files, and
 * returns one JSON object with the marks. Check handles the files in turn. It opens the user copy,
 * opens the answer copy only when the user copy opened, runs that file's scoring points on the
 * pair, then closes both. Each scoring point wraps one CheckPrs comparison in a ScorePoint,
 * appends its result to data, adds its score to totalScore and copies its wrong-info messages. Any
 * exception is caught per point, so later points still run. The instance fields carry this running
 * state through the call until the final object is assembled.
 */
using System;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace Ppt.Questions
{
    /// <summary>
    /// Instance state is filled in by Check, so one instance holds the outcome of one Check call.
    /// </summary>
    class question_151633
    {
        // total subjective score
        private double totalScore = 0.0;

        // results json
        private JObject results = new JObject();
        /// <summary>
        /// Collects one result object per scoring point that finished without an exception, so its
        /// Count is the number of points actually recorded.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Collects the strings yielded by Common.OpenDoc when a user or answer file cannot be
        /// opened.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects both the messages a ScorePoint reports and an "exception" line for every point
        /// that threw.
        /// </summary>
        private JArray wrongInfo = new JArray();

        // 文件名称
        private const string user_file1 = @"PPT1.pptx";
        /// <summary>
        /// Each user and answer name is the same, but the calls below pair it with user_file_path
        /// or with answer_file_path, so they address two different files.
        /// </summary>
        private const string answer_file1 = @"PPT1.pptx";
        private const string user_file2 = @"PPT2.pptx";
        private const string answer_file2 = @"PPT2.pptx";
        private const string user_file3 = @"PPT3.pptx";
        private const string answer_file3 = @"PPT3.pptx";

        // 文档定义
        PresentationDocument user_doc1 = null;          // 解答文件1
        /// <summary>
        /// Assigned by reference inside Common.OpenDoc. The null checks below treat a null here as
        /// "could not open" and skip every point that needs this document.
        /// </summary>
        PresentationDocument answer_doc1 = null;        // 答案文件1

        PresentationDocument user_doc2 = null;          // 解答文件2
        PresentationDocument answer_doc2 = null;        // 答案文件2

		PresentationDocument user_doc3 = null;          // 解答文件3
        PresentationDocument answer_doc3 = null;        // 答案文件3

        // 检查功能的入口
        public string Availability()
        {
            // Returns a fixed string; it depends on no state and opens no files.
            return "available";
        }

        /// <summary>
        /// Results are appended in the fixed order 1.1 through 3.5, grouped by file. A group whose
        /// user or answer file fails to open adds nothing to data, so Count and the reachable score
        /// both shrink.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 评分点1检测
            foreach(var tmpStr in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                openDocErrors.Add(tmpStr);
            }
            if (user_doc1 != null)
            {
                // The answer file is opened only after the user file opened, so a missing user
                // file never costs an answer-file open or adds an answer-file error.
                foreach (var tmpStr in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(tmpStr);
                }
                if (answer_doc1 != null)
                {
                    // 1.1
                    try
                    {
                        // Point 1.1 compares the SmartArt layout on slide 2 of the user and answer
                        // copies. The numeric arguments are passed through to CheckPrs exactly as
                        // written.
                        ScorePoint ScorePoint_1_1 = new ScorePoint("1.1", CheckPrs.CheckSmartArtLayoutPart(ref user_doc1, ref answer_doc1, 2, 0, 0, 12192000, 6858000, 1, CheckPrs.CheckMode.Equal));
                        ScorePoint_1_1.setDescription("PPT1.pptx中，第2张幻灯片中标题下的文本应设置为“梯形列表”布局的SmartArt图形");
                        ScorePoint_1_1.setSolution("");
                        ScorePoint_1_1.setTotalScore(10.0);
                        ScorePoint_1_1.setWrongInfoTemplet("当前文本未转换为布局为“梯形列表”的SmartArt图形");
                        // Every point in this class uses this same marking mode, so changing it
                        // here affects only point 1.1.
                        ScorePoint_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result is recorded before the score is added. If the ScorePoint
                        // constructor or CheckPrs throws, control jumps to the catch before this
                        // line, so neither data nor totalScore changes for this point.
                        data.Add(ScorePoint_1_1.getResult());
                        totalScore += ScorePoint_1_1.getUserScore();
                        foreach (var strl in ScorePoint_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(strl);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The point id is embedded in the message, so a failed point can still be
                        // traced in WrongInfo even though it has no entry in data.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }

                    // 1.2
                    try
                    {
                        // Points 1.2, 1.3 and 1.4 make the same call and differ only in the key
                        // string: "0_0_hlink", "0_1_hlink" and "0_2_hlink".
                        ScorePoint ScorePoint_1_2 = new ScorePoint("1.2", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc1, ref answer_doc1, 2, 0, 0, 12552000, 7218000, 1, new List<string> { "0_0_hlink"}, CheckPrs.CheckMode.Equal));
                        ScorePoint_1_2.setDescription("PPT1.pptx中，第一个SmartArt形状超链接至本文档第3张幻灯片");
                        ScorePoint_1_2.setSolution("");
                        ScorePoint_1_2.setTotalScore(10.0);
                        ScorePoint_1_2.setWrongInfoTemplet("当前第一个SmartArt形状的超链接未链接到本文档的第3张幻灯片");
                        ScorePoint_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint_1_2.getResult());
                        totalScore += ScorePoint_1_2.getUserScore();
                        foreach (var strl in ScorePoint_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(strl);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }
                    // 1.3
                    try
                    {
                        ScorePoint ScorePoint_1_3 = new ScorePoint("1.3", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc1, ref answer_doc1, 2, 0, 0, 12552000, 7218000, 1, new List<string> { "0_1_hlink" }, CheckPrs.CheckMode.Equal));
                        ScorePoint_1_3.setDescription("PPT1.pptx中，第二个SmartArt形状超链接至本文档第7张幻灯片");
                        ScorePoint_1_3.setSolution("");
                        ScorePoint_1_3.setTotalScore(10.0);
                        ScorePoint_1_3.setWrongInfoTemplet("当前第二个SmartArt形状的超链接未链接到本文档的第7张幻灯片");
                        ScorePoint_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint_1_3.getResult());
                        totalScore += ScorePoint_1_3.getUserScore();
                        foreach (var strl in ScorePoint_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(strl);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }
                    // 1.4
                    try
                    {
                        ScorePoint ScorePoint_1_4 = new ScorePoint("1.4", CheckPrs.CheckHyperlinkInSmartArt(ref user_doc1, ref answer_doc1, 2, 0, 0, 12552000, 7218000, 1, new List<string> { "0_2_hlink" }, CheckPrs.CheckMode.Equal));
                        ScorePoint_1_4.setDescription("PPT1.pptx中，第三个SmartArt形状超链接至本文档第11张幻灯片");
                        ScorePoint_1_4.setSolution("");
                        ScorePoint_1_4.setTotalScore(10.0);
                        ScorePoint_1_4.setWrongInfoTemplet("当前第三个SmartArt形状的超链接未链接到本文档的第11张幻灯片");
                        ScorePoint_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint_1_4.getResult());
                        totalScore += ScorePoint_1_4.getUserScore();
                        foreach (var strl in ScorePoint_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(strl);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + ex.Message + ")");
                    }
                    // All point exceptions are caught above, so this close is reached whenever the
                    // answer file opened. The answer document is closed before the user document
                    // that encloses it.
                    answer_doc1.Close();
                }
                // Closed after the answer document and only when it opened. The next group reuses
                // neither document.
                user_doc1.Close();
            }

            // 评分点2
            foreach (var tmpStr in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
            {
                openDocErrors.Add(tmpStr);
            }
            if (user_doc2 != null)
            {
                foreach (var tmpStr in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                {
                    openDocErrors.Add(tmpStr);
                }
                if (answer_doc2 != null)
                {
                    // 2.1
                    try
                    {
                        // The slide is passed as a one-item list (slide 6) together with a false
                        // flag. The checker compares the user and answer layout for those slides.
                        ScorePoint ScorePoint_2_1 = new ScorePoint("2.1", CheckPrs.CheckSlideLayout(ref user_doc2, ref answer_doc2, new List<int> { 6 }, false, CheckPrs.CheckMode.Equal));
                        ScorePoint_2_1.setDescription("PPT2.pptx中，应将第6张幻灯片的版式设置为“两栏内容”");
                        ScorePoint_2_1.setSolution("");
                        ScorePoint_2_1.setTotalScore(10.0);
                        // Unlike the other templates, this one carries a {userValue} placeholder,
                        // which lets the message show the layout the user actually chose.
                        ScorePoint_2_1.setWrongInfoTemplet("当前第6张幻灯片的版式为“{userValue}”");
                        ScorePoint_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint_2_1.getResult());
                        totalScore += ScorePoint_2_1.getUserScore();
                        foreach (var strl in ScorePoint_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(strl);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }

                    // 2.2
                    try
                    {
                        // Point 2.2 checks the hyperlink on the text "员工守则" on slide 6. The list
                        // of two strings is passed alongside it to CheckPrs.CheckHyperlink.
                        ScorePoint ScorePoint_2_2 = new ScorePoint("2.2", CheckPrs.CheckHyperlink(ref user_doc2, ref answer_doc2, 6, "员工守则", "", new List<string> { "文本", "内容" }, 1, "", null, CheckPrs.CheckMode.Equal));
                        ScorePoint_2_2.setDescription("PPT2.pptx中，应为第6张幻灯片左侧的文字“员工守则”添加超链接，链接到“员工守则.docx”");
                        ScorePoint_2_2.setSolution("");
                        ScorePoint_2_2.setTotalScore(10.0);
                        ScorePoint_2_2.setWrongInfoTemplet("当前文本“员工守则”未设置链接到文件“员工守则.docx”");
                        ScorePoint_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint_2_2.getResult());
                        totalScore += ScorePoint_2_2.getUserScore();
                        foreach (var strl in ScorePoint_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(strl);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }
                    answer_doc2.Close();
                }
                user_doc2.Close();
            }

            // 评分点3
            foreach (var tmpStr in Common.OpenDoc(user_file_path, user_file3, ref user_doc3))
            {
                openDocErrors.Add(tmpStr);
            }
            if (user_doc3 != null)
            {
                foreach (var tmpStr in Common.OpenDoc(answer_file_path, answer_file3, ref answer_doc3))
                {
                    openDocErrors.Add(tmpStr);
                }
                if (answer_doc3 != null)
                {
                    
                    // 3.1
                    try
                    {
                        // Point 3.1 locates the text "北京市科委：" on slide 3 and compares the single
                        // property key "3_sp_txBody_p1_pPr_lvl" between the two files.
                        ScorePoint ScorePoint_3_1 = new ScorePoint("3.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc3, ref answer_doc3, new List<int> { 3 }, "北京市科委：", "", null, 1, new List<string> { "3_sp_txBody_p1_pPr_lvl" }, CheckPrs.CheckMode.Equal));
                        ScorePoint_3_1.setDescription("PPT3.pptx中，应将第3张幻灯片中的第2段文本向右缩进一级");
                        ScorePoint_3_1.setSolution("");
                        ScorePoint_3_1.setTotalScore(10.0);
                        ScorePoint_3_1.setWrongInfoTemplet("当前第2段文本的段落级别未向右缩进一级");
                        ScorePoint_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint_3_1.getResult());
                        totalScore += ScorePoint_3_1.getUserScore();
                        foreach (var strl in ScorePoint_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(strl);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }

                    // Custom property reader handed to CheckOpenXmlElementProperties for point
                    // 3.2. It returns {"Color": true} only when slide 3 has a matching shape and
                    // paragraph and no run in that paragraph fails the colour test. subResult acts
                    // purely as a failure flag: any entry written to it means false.
                    GetPrs.GetPropertiesDelegate GetColor = delegate (ref PresentationDocument doc)
                    {
                        JObject result = new JObject();
                        JObject subResult = new JObject();

                        // color
                        Slide slide = Common.GetSlide(ref doc, 3);

                        // The first shape in tree order whose name contains "文本" is taken, and
                        // later matching shapes are ignored. If no shape matches, the colour
                        // fails.
                        var shape = slide?.CommonSlideData?.ShapeTree?.Elements<DocumentFormat.OpenXml.Presentation.Shape>().Where(s => s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.ToString().Contains("文本")).FirstOrDefault();
                        if (shape != null)
                        {
                            // Only direct paragraph children of the text body are searched, and
                            // the first one whose text contains "北京市科委：" is used.
                            var para = shape.TextBody?.Elements<DocumentFormat.OpenXml.Drawing.Paragraph>().Where(p => p.InnerText.ToString().Contains("北京市科委：")).FirstOrDefault();
                            if (para != null)
                            {
                                // If the paragraph has no RunProperties at all, the loop body
                                // never runs, subResult stays empty and the result is true.
                                foreach (var rPr in para.Descendants<RunProperties>())
                                {
                                    // Only the first sRGB colour under each RunProperties is
                                    // compared, as an exact string. A run with no such colour
                                    // yields null and fails. Lower-case "ff0000" also fails,
                                    // because the comparison is case-sensitive.
                                    if (rPr.Descendants<RgbColorModelHex>()?.FirstOrDefault()?.Val?.ToString() != "FF0000")
                                    {
                                        subResult["Color"] = false;
                                        // One failing run is enough to fail, so the remaining runs
                                        // are not inspected.
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                subResult["Color"] = false;
                            }
                        }
                        else
                        {
                            subResult["Color"] = false;
                        }

                        // HasValues is true as soon as any "Color" entry was written, so the
                        // result is the reverse of whether a failure was recorded.
                        if (!subResult.HasValues)
                        {
                            result["Color"] = true;
                        }
                        else
                        {
                            result["Color"] = false;
                        }
                        return result;
                    };
                    
                    // 3.2
                    try
                    {
                        // The delegate is passed to CheckOpenXmlElementProperties, which compares
                        // the colour result of the user and answer files.
                        ScorePoint ScorePoint_3_2 = new ScorePoint("3.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc3, ref answer_doc3, GetColor, null, CheckPrs.CheckMode.Equal));
                        ScorePoint_3_2.setDescription("PPT3.pptx中，应将第3张幻灯片中的第2段文本颜色设置为标准红色");
                        ScorePoint_3_2.setSolution("");
                        ScorePoint_3_2.setTotalScore(10.0);
                        ScorePoint_3_2.setWrongInfoTemplet("当前第2段文本的颜色未设置为标准红色");
                        ScorePoint_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint_3_2.getResult());
                        totalScore += ScorePoint_3_2.getUserScore();
                        foreach (var strl in ScorePoint_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(strl);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }
                    
                    // 3.3
                    try
                    {
                        // Point 3.3 finds the hyperlink on slide 3 by the literal URL text, so the
                        // URL must appear in the slide exactly as written.
                        ScorePoint ScorePoint_3_3 = new ScorePoint("3.3", CheckPrs.CheckHyperlink(ref user_doc3, ref answer_doc3, 3, "http://www.bjkw.gov.cn", "", null, 1, "", null, CheckPrs.CheckMode.Equal));
                        ScorePoint_3_3.setDescription("PPT3.pptx中，应为第3张幻灯片其中的网址设置超链接，链接到相应的网站");
                        ScorePoint_3_3.setSolution("");
                        ScorePoint_3_3.setTotalScore(10.0);
                        ScorePoint_3_3.setWrongInfoTemplet("当前网址的超链接未设置正确");
                        ScorePoint_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint_3_3.getResult());
                        totalScore += ScorePoint_3_3.getUserScore();
                        foreach (var strl in ScorePoint_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(strl);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }

                    // 3.4
                    try
                    {
                        // Points 3.4 and 3.5 are worth 5 each and read different colour-scheme
                        // keys: hlink for 3.4 and folHlink for 3.5.
                        ScorePoint ScorePoint_3_4 = new ScorePoint("3.4", CheckPrs.CheckColorScheme(ref user_doc3, ref answer_doc3, new List<int> { 3 }, new List<string> { "3_clrScheme_hlink_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        ScorePoint_3_4.setDescription("PPT3.pptx中，应将超链接颜色设置为未访问前保持标准红色");
                        ScorePoint_3_4.setSolution("");
                        ScorePoint_3_4.setTotalScore(5.0);
                        ScorePoint_3_4.setWrongInfoTemplet("当前网址的超链接颜色未设置为未访问前保持标准红色");
                        ScorePoint_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint_3_4.getResult());
                        totalScore += ScorePoint_3_4.getUserScore();
                        foreach (var strl in ScorePoint_3_4.getWrongInfo())
                        {
                            wrongInfo.Add(strl);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }

                    // 3.5
                    try
                    {
                        ScorePoint ScorePoint_3_5 = new ScorePoint("3.5", CheckPrs.CheckColorScheme(ref user_doc3, ref answer_doc3, new List<int> { 3 }, new List<string> { "3_clrScheme_folHlink_srgbClr_val" }, CheckPrs.CheckMode.Equal));
                        ScorePoint_3_5.setDescription("PPT3.pptx中，应将超链接颜色设置为访问后变为标准蓝色");
                        ScorePoint_3_5.setSolution("");
                        ScorePoint_3_5.setTotalScore(5.0);
                        ScorePoint_3_5.setWrongInfoTemplet("当前网址的超链接颜色未设置为访问后变为标准蓝色");
                        ScorePoint_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(ScorePoint_3_5.getResult());
                        totalScore += ScorePoint_3_5.getUserScore();
                        foreach (var strl in ScorePoint_3_5.getWrongInfo())
                        {
                            wrongInfo.Add(strl);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")");
                    }
                    answer_doc3.Close();
                }
                user_doc3.Close();
            }

            // The data, OpenDocErrors and WrongInfo keys appear only when they have content, while
            // Score, Count and Style are always added. For example, if PPT2 fails to open, data
            // holds the 4 + 5 = 9 results from files 1 and 3, Count is 9 and the highest possible
            // Score is 80.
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
            // Score is the sum of the recorded points only, because a point that threw contributed
            // nothing to totalScore.
            results.Add("Score", totalScore);
            // Count reports the number of results recorded, not the eleven points the code
            // attempts.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
