/*
 * Grades a task spread over two presentations, WPS演示1.pptx and WPS演示2.pptx, each opened from the
 * user and answer directories and checked in its own round. The rounds are independent: if either
 * file of the first pair fails to open, the second round still runs, and each round closes its own
 * documents. Every score point builds a ScorePoint from a CheckPrs comparison of user against
 * answer, can replace its wrong-info template after looking at the user's data, and then adds its
 * result, score and messages to the shared data, totalScore and wrongInfo fields. The collected
 * results, plus any open errors, are returned as one JObject.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;

namespace Ppt.Questions
{
    class question_154630
    {
        /// <summary>
        /// Instance state that each Check call adds to; JObject.Add throws on a key already
        /// present, so an instance serves one Check call.
        /// </summary>
        private JObject results = new JObject();
        private JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();
        private double totalScore = 0;
        /// <summary>
        /// Each user and answer pair shares a file name and differs only in the directory passed to
        /// Common.OpenDoc.
        /// </summary>
        private const string user_file1 = "WPS演示1.pptx"; private const string user_file2 = "WPS演示2.pptx";
        private const string answer_file1 = "WPS演示1.pptx"; private const string answer_file2 = "WPS演示2.pptx";
        DocumentFormat.OpenXml.Packaging.PresentationDocument user_doc1 = null; DocumentFormat.OpenXml.Packaging.PresentationDocument user_doc2 = null;
        DocumentFormat.OpenXml.Packaging.PresentationDocument answer_doc1 = null; DocumentFormat.OpenXml.Packaging.PresentationDocument answer_doc2 = null;

        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// source_file_path is accepted but not read; only user and answer paths are opened.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region 打开文档
            //打开用户文件1
            foreach (string openDocError in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                openDocErrors.Add(openDocError);
            }
            // A null document after OpenDoc means opening failed, and every check in this round is
            // skipped.
            if (user_doc1 != null)
            {
                //打开答案文件1
                foreach (string openDocError in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(openDocError);
                }
                if (answer_doc1 != null)
                {
                    #region 第一组检查点
                    //评分点1.1
                    try
                    {
                        // Reads slides 1 to 11 and keys each slide's value as "N_sp", so the user
                        // and answer values are compared slide by slide.
                        ScorePoint scorePoint=new ScorePoint("1.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc1, ref answer_doc1, new List<int>() { 1,2,3,4,5,6,7,8,9,10,11}, "", "dt",new List<string>(){"日期" },1, new List<string>() { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp", "10_sp","11_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("WPS演示1.pptx中，除了标题幻灯片外，其他所有幻灯片“左下角”应显示固定日期“2021年6月8日”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(20);
                        scorePoint.setWrongInfoTemplet("当前除了标题幻灯片外，其它幻灯片“左下角”未显示固定日期“2021年6月8日”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The template is replaced only after the comparison, using the user's
                        // per-slide values read back from the score point.
                        JObject jo = scorePoint.getUserData();
                        foreach (KeyValuePair<string, JToken> property in jo)
                        {
                            // Picks the first slide whose value is non-empty, not "False" and not
                            // the expected date, and names that slide and its text in the message;
                            // for example "3_sp" holding "2020年1月1日" yields a message about slide
                            // 3. The break keeps only the first such slide.
                            if (property.Value.ToString().Length > 0 && property.Value.ToString() != "False" && property.Value.ToString() != "2021年6月8日")
                            {
                                scorePoint.setWrongInfoTemplet("当前第" + property.Key.Replace("_sp", "") + "张幻灯片“左下角”日期占位符显示内容为“" + property.Value.ToString() + "”");
                                break;
                            }
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }


                    //评分点1.2
                    try
                    {
                        // Same slide range and key scheme as 1.1, but reads the slide-number
                        // placeholder, and the template is not refined afterwards.
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc1, ref answer_doc1, new List<int>() { 1,2,3,4,5,6,7,8,9,10,11}, "", "sldNum", new List<string>() { "编号" },1, new List<string>() { "1_sp", "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp", "10_sp","11_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("WPS演示1.pptx中，除了标题幻灯片外，其他所有幻灯片“右下角”应显示幻灯片编号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(20);
                        scorePoint.setWrongInfoTemplet("当前除了标题幻灯片外，其他所有幻灯片“右下角”未显示幻灯片编号");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    #endregion   
                    //关闭文件
                    answer_doc1.Close();
                    answer_doc1 = null;
                }
                // Closed after the answer branch, so the user file is closed even when its answer
                // file failed to open.
                user_doc1.Close();
                user_doc1 = null;
            }
            //打开用户文件2
            foreach (string openDocError in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
            {
                openDocErrors.Add(openDocError);
            }
            if (user_doc2 != null)
            {             
                //打开答案文件2
                foreach (string openDocError in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                {
                    openDocErrors.Add(openDocError);
                }
                if (answer_doc2 != null)
                {
                    #region 第二组检查点
                    //评分点2.1
                    try
                    {
                        // Only slides 1 and 2 are read, and null is passed where 1.1 and 1.2 pass
                        // a list of names.
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc2, ref answer_doc2, new List<int>() { 1,2}, "", "sldNum", null,1, new List<string>() { "1_sp", "2_sp"}, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("WPS演示2.pptx中，应添加幻灯片编号，且首页幻灯片中不显示编号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(20);
                        scorePoint.setWrongInfoTemplet("当前未添加幻灯片编号");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject jo = scorePoint.getUserData();                       
                        // A value for slide 1 that exists and is not "False" means the first slide
                        // shows a number, so the message names that specific mistake instead of
                        // the generic one.
                        if (jo["1_sp"] != null && jo["1_sp"].ToString() != "False")
                        {
                            scorePoint.setWrongInfoTemplet("当前首页幻灯片中显示编号");
                        }                      
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    //评分点2.2
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject properties = new JObject();
                           // Slide keys run from 2 to 10, so slide 1 is left out of this
                           // comparison; the start-number key is then added to the same object.
                           properties= GetPrs.GetShapeProperties(ref doc, new List<int>() { 2,3,4,5,6,7,8,9,10}, "", "sldNum",null,1, new List<string>() { "2_sp", "3_sp", "4_sp", "5_sp", "6_sp", "7_sp", "8_sp", "9_sp", "10_sp" });
                            DocumentFormat.OpenXml.Presentation.Presentation presentation = doc.PresentationPart.Presentation;
                            if (presentation.FirstSlideNum != null)
                            {
                                // Relies on the OpenXml value converting to its number text so
                                // that it compares against the string "1".
                                properties.Add("presentation_firstSlideNum", presentation.FirstSlideNum.ToString());
                            }
                            else
                            {
                                // A missing FirstSlideNum is stored as "1", so a file that never
                                // sets the start value looks the same as one set to 1 explicitly.
                                properties.Add("presentation_firstSlideNum", "1");
                            }
                            return properties;
                        }), null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("WPS演示2.pptx中，幻灯片编号起始值应设置为“0”（第2～10张幻灯片编号依次为1～9）");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(20);
                        scorePoint.setWrongInfoTemplet("当前幻灯片编号起始值未修改");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject jo = scorePoint.getUserData();                      
                        // Because an unset value was stored as "1", the message changes only when
                        // the user chose some other start value, and it then quotes that value.
                        if (jo["presentation_firstSlideNum"] != null && jo["presentation_firstSlideNum"].ToString() != "1")
                        {
                            scorePoint.setWrongInfoTemplet("当前幻灯片编号起始值为“" + jo["presentation_firstSlideNum"].ToString() + "”");
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    //评分点2.3
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc2, ref answer_doc2, new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                        {
                            JObject properties = new JObject();
                            JObject sp = new JObject();
                            // Slide width in EMU; the centring test below uses only widths and
                            // horizontal offsets, so the placeholder's vertical position is not
                            // checked.
                            int cx = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cx.ToString());
                            // The number placeholder is read from the slide master, not from the
                            // individual slides.
                            sp = GetPrs.GetShapePropertiesInSlideMaster(ref doc, null, "", "sldNum", new List<string>() { "编号" }, 1, null);
                            if (sp["sp_spPr_xfrm_off_x"] != null && sp["sp_spPr_xfrm_ext_cx"] != null)
                            {
                                int off_x = int.Parse(sp["sp_spPr_xfrm_off_x"].ToString());
                                int ext_cx = int.Parse(sp["sp_spPr_xfrm_ext_cx"].ToString());
                                // cx - off_x - off_x - ext_cx is the right margin minus the left
                                // margin. For cx 12192000, ext_cx 2743200 and off_x 4724400 it is
                                // 0, so the placeholder counts as centred; off_x 4724405 gives
                                // -10, whose absolute value is not below 10.
                                if (Math.Abs(cx - off_x - off_x - ext_cx) < 10)//误差小于10 EMU视为居中
                                {
                                    // Nothing is added when the test fails or either offset or
                                    // width is missing, so a placeholder that is not centred
                                    // yields an empty property set.
                                    properties.Add("algn", "center");
                                }
                            }
                            return properties;
                        }), null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("WPS演示2.pptx中，幻灯片编号应显示在幻灯片底部正中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(20);
                        scorePoint.setWrongInfoTemplet("当前幻灯片编号未显示在幻灯片底部正中");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);                       
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    #endregion   
                    //关闭文件
                    answer_doc2.Close();
                    answer_doc2 = null;
                }
                user_doc2.Close();
                user_doc2 = null;
            }
            #endregion            
            //返回结果         
            if (data.HasValues)
            {
                // The data key is omitted when no score point in either round produced a result.
                results.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                // Open errors from both rounds are appended after all score-point messages.
                foreach (JToken info in openDocErrors)
                {
                    wrongInfo.Add(info);
                }
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            results.Add("Score", totalScore);
            // Count covers the score points from both rounds that finished without an exception.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");

            return results;

        }

    }
}
