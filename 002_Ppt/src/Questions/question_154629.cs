/*
 * Grades one presentation task by opening the user's and the answer's WPS演示.pptx and running three
 * score points on slide 10, each comparing properties read from both documents. Each score point
 * follows the same pattern: a CheckPrs comparison builds the ScorePoint, which then gets its text,
 * total and marking mode, and its result, score and messages are folded into the shared data,
 * totalScore and wrongInfo fields. The answer file is opened only after the user file opened, the
 * checks run only when both are open, and the answer document is closed before the user document.
 * Everything is returned as one JObject.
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
    class question_154629
    {
        /// <summary>
        /// Instance state that each Check call adds to; JObject.Add throws on a key that is already
        /// present, so one instance serves a single Check call.
        /// </summary>
        private JObject results = new JObject();
        private JArray data = new JArray();
        /// <summary>
        /// Messages from opening the files, kept apart so they can be appended after all
        /// score-point messages at the end.
        /// </summary>
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();
        private double totalScore = 0;
        /// <summary>
        /// The user and answer files share one name, and Common.OpenDoc is given a different
        /// directory path for each.
        /// </summary>
        private const string user_file = "WPS演示.pptx";
        private const string answer_file = "WPS演示.pptx";
        DocumentFormat.OpenXml.Packaging.PresentationDocument user_doc = null;
        DocumentFormat.OpenXml.Packaging.PresentationDocument answer_doc = null;
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// source_file_path is accepted but not read here; only the user and answer paths are
        /// opened.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region 打开文档
            //打开用户文件
            foreach (string openDocError in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(openDocError);
            }
            // OpenDoc reports failures as yielded strings and through the ref argument, so a null
            // document is the signal to skip every check.
            if (user_doc != null)
            {
                //打开答案文件
                foreach (string openDocError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(openDocError);
                }
                if (answer_doc != null)
                {
                    #region 检查点        
                    //评分点1.1
                    try
                    {
                        // Same slide and bounds as score point 1.3; only the compared property
                        // list differs, here the picture's name and its click action.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 10, 0, 0, 12192000, 6858000, new List<string>() { "pic_nvPicPr_cNvPr_name", "pic_nvPicPr_cNvPr_hlinkClick_action" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("WPS演示.pptx中，第10张幻灯片内容占位符中应插入视频“海底世界.mp4”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(35);
                        scorePoint.setWrongInfoTemplet("当前第10张幻灯片内容占位符中未插入视频“海底世界.mp4”");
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
                        // Each score point has its own try, so a failure here costs only its
                        // points and the remaining checks still run.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    //评分点1.2
                    try
                    {
                        // Uses a custom reader instead of a stock one; the same lambda is run
                        // against both documents and the two property sets are compared.
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, new GetPrs.GetPropertiesDelegate((ref PresentationDocument doc) =>
                         {
                             JObject properties = new JObject();
                             SlidePart slidePart = Common.GetSlidePart(ref doc, 10);
                             // Only the first video element on slide 10 is read; a slide with no
                             // video yields an empty property set.
                             if (slidePart.Slide.Descendants<DocumentFormat.OpenXml.Presentation.Video>().Any())
                             {
                                 DocumentFormat.OpenXml.Presentation.Video picture = slidePart.Slide.Descendants<DocumentFormat.OpenXml.Presentation.Video>().First();
                                 JObject attributes = new JObject();
                                 Common.GetAllAttributes(picture, "", ref attributes);
                                 // _fullScrn is added only when the attribute exists, so a video
                                 // without it produces no key rather than a false value.
                                 if (attributes["_fullScrn"] != null)
                                     properties.Add("_fullScrn", attributes["_fullScrn"].ToString());
                             }
                             return properties;
                         }), null, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("WPS演示.pptx中，第10张幻灯片中插入的视频在放映时应设置为“全屏播放”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(30);
                        scorePoint.setWrongInfoTemplet("当前第10张幻灯片中插入的视频在放映时未设置为“全屏播放”");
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

                    //评分点1.3
                    try
                    {
                        // Compares only the image hash of the picture, so a preview picture counts
                        // only if its image data matches the answer's.
                        ScorePoint scorePoint = new ScorePoint("1.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 10, 0, 0, 12192000, 6858000, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("WPS演示.pptx中，第10张幻灯片中应将图片“视频.jpg”设置为视频的预览图片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(35);
                        scorePoint.setWrongInfoTemplet("当前第10张幻灯片中视频的预览图片未修改");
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
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    #endregion                    
                    //关闭答案文件
                    answer_doc.Close();
                    answer_doc = null;
                }
                //关闭用户文件
                user_doc.Close();
                user_doc = null;
            }

            #endregion            
            //返回结果         
            if (data.HasValues)
            {
                // The data key is omitted entirely when no score point produced a result.
                results.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                // Open errors are appended after the score-point messages, so they always appear
                // last in WrongInfo.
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
            // Count is the number of score points that finished without an exception, not the
            // three that were attempted.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");

            return results;
        }

    }
}
