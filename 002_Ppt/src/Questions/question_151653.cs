/*
 * Grades two presentations against answer copies and returns the result as a JSON object. Check
 * opens PPT1.pptx from the user and answer folders and scores the title and body text of slides 6
 * to 9. It then opens PPT2.pptx and scores the black-and-white mode of a picture on slide 6. Each
 * point is built as a ScorePoint whose result, score and wrong-info lines accumulate in shared
 * fields, and an exception only turns that point into one wrong-info message. An answer file is
 * opened only after its user file opened, and it is closed first.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;

using System;
using System.Collections.Generic;
using System.Linq;

using D = DocumentFormat.OpenXml.Drawing;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;

using Newtonsoft.Json.Linq;

namespace Ppt.Questions
{
    /// <summary>
    /// Grading state is kept in instance fields and Check adds fixed keys to results, so an
    /// instance serves a single Check call.
    /// </summary>
    class question_151653
    {
        JObject results = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore; the point totals set below are 30, 30 and 40, which add up
        /// to 100.
        /// </summary>
        double totalScore = 0;

        const string user_file1 = "PPT1.pptx";
        const string answer_file1 = "PPT1.pptx";

        /// <summary>
        /// Set through ref by Common.OpenDoc; if it stays null, the points for PPT1 are skipped and
        /// add nothing to data.
        /// </summary>
        PresentationDocument user_doc1 = null;
        PresentationDocument answer_doc1 = null;

        const string user_file2 = "PPT2.pptx";
        const string answer_file2 = "PPT2.pptx";

        PresentationDocument user_doc2 = null;
        PresentationDocument answer_doc2 = null;

        /// <summary>
        /// 获取可用状态
        /// </summary>
        /// <returns>可用状态</returns>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// 评分函数
        /// </summary>
        /// <param name="user_file_path">用户文件路径</param>
        /// <param name="source_file_path">原始文件路径</param>
        /// <param name="answer_file_path">答案文件路径</param>
        /// <returns>评分结果</returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The user file is opened first, and the answer file is opened only if the user file
            // opened.
            foreach (string errorString in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                openDocErrors.Add(errorString);
            }
            if (user_doc1 != null)
            {
                foreach (string errorString in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(errorString);
                }
                if (answer_doc1 != null)
                {

                    // 评分点1.1
                    // PPT1.pptx中，应将第6张幻灯片内容拆分为4张标题相同的幻灯片
                    try
                    {
                        // The slide numbers 6 to 9 and the keys 6_sp to 9_sp are passed in
                        // matching order, one key per slide. This point targets the title
                        // placeholder, with Title and 标题 passed as names.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc1, ref answer_doc1,
                            new List<int> { 6, 7, 8, 9 }, "", "title",
                            new List<string> { "Title", "标题" }, 1,
                            new List<string> { "6_sp", "7_sp", "8_sp", "9_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("PPT1.pptx中，应将第6张幻灯片内容拆分为4张标题相同的幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(30);
                        scorePoint.setWrongInfoTemplet("当前未将第6张幻灯片内容拆分为4张标题相同的幻灯片");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }


                    // 评分点1.2
                    // PPT1.pptx中，拆分的4张幻灯片应分别为第6张幻灯片中的“1.~4.”文本内容
                    try
                    {
                        // Uses the same slides and keys as point 1.1, but targets the body
                        // placeholder, with 内容 and 文本 passed as names.
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc1, ref answer_doc1,
                            new List<int> { 6, 7, 8, 9 }, "", "body",
                            new List<string> { "内容", "文本" }, 1,
                            new List<string> { "6_sp", "7_sp", "8_sp", "9_sp" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("PPT1.pptx中，拆分的4张幻灯片应分别为第6张幻灯片中的“1.~4.”文本内容");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(30);
                        scorePoint.setWrongInfoTemplet("当前第6-8张幻灯片的拆分内容不正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string item in scorePoint.getWrongInfo())
                        {
                            // Strips the _sp suffix from each wrong-info line, so a line naming
                            // 7_sp reads 7. Point 1.1 adds its lines unchanged.
                            wrongInfo.Add(item.Replace("_sp", ""));
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }

                    // The answer document is closed before the user document, and both references
                    // are cleared after closing.
                    answer_doc1.Close();
                    answer_doc1 = null;
                }
                user_doc1.Close();
                user_doc1 = null;
            }

            // PPT2 is opened whatever happened with PPT1, so its point is graded on its own.
            foreach (string errorString in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
            {
                openDocErrors.Add(errorString);
            }
            if (user_doc2 != null)
            {
                foreach (string errorString in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                {
                    openDocErrors.Add(errorString);
                }
                if (answer_doc2 != null)
                {

                    // 评分点2.1
                    // PPT2.pptx中，第6张幻灯片中的图片在黑白模式下，以“黑中带灰”的形式呈现
                    try
                    {
                        // Only the property key pic_spPr_bwMode is listed, so it is the one
                        // property compared for the slide 6 picture.
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc2, ref answer_doc2, 6, 0, 0, 12192000, 6858000, new List<string> { "pic_spPr_bwMode" }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("PPT2.pptx中，第6张幻灯片中的图片在黑白模式下，以“黑中带灰”的形式呈现");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(40);
                        scorePoint.setWrongInfoTemplet("当前图片未设置在黑白模式下以“黑中带灰”的形式呈现");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    answer_doc2.Close();
                    answer_doc2 = null;
                }
                user_doc2.Close();
                user_doc2 = null;
            }


            // data
            if (data.HasValues)
            {
                // data, OpenDocErrors and WrongInfo are added only when they are non-empty, so
                // consumers must treat them as optional.
                results.Add("data", data);
            }

            // openDocErrors
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }

            // wrongInfo
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }



            // Score, Count and Style are always written; Count is 3 when both files open and no
            // point throws.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
