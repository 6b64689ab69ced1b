/*
 * Grades two presentations against answer copies and returns the result as a JSON object. Check
 * opens PPT1.pptx from the user and answer folders and scores three points on the first slide's
 * notes page: the notes text, the hash of the embedded picture, and whether that picture's width
 * and height fall inside fixed bounds. It then opens PPT2.pptx and scores the comment on the first
 * slide. Each point becomes a ScorePoint whose result, score and wrong-info lines are appended to
 * shared fields. An exception inside a point only adds one message for that point. An answer file
 * is opened only after its user file opened, and it is closed first.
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
    /// All grading state lives in instance fields, so one instance serves a single Check call.
    /// Check adds fixed keys such as Score to results, and JObject.Add refuses a key that is
    /// already present.
    /// </summary>
    class question_151652
    {
        /// <summary>
        /// Report returned by Check; keys are added to it only after every point has run.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point that completed without throwing, taken from
        /// ScorePoint.getResult; its length is reported as Count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Messages yielded by Common.OpenDoc, for user and answer files alike.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Wrong-info lines from every point, plus one line for each point that threw.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over the completed points; the four points here are each given a
        /// total of 25, so those totals add up to 100.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// Same file name in both folders; the path passed to OpenDoc decides which copy is opened.
        /// </summary>
        const string user_file1 = "PPT1.pptx";
        const string answer_file1 = "PPT1.pptx";

        /// <summary>
        /// Filled by Common.OpenDoc through ref; if it is still null afterwards, the points for
        /// this file are skipped entirely.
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
            // The user file is opened first; if it fails, the answer file is never opened, points
            // 1.x add nothing to data, and no score accrues for them.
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
                    // PPT1.pptx中，应将“PPT素材.docx”中的黑色文本作为标题幻灯片的备注内容
                    try
                    {
                        // Any exception raised while checking or while building the ScorePoint
                        // skips only this point and turns into one WrongInfo line that carries the
                        // exception message.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckNotes(ref user_doc1, ref answer_doc1, 1, 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("PPT1.pptx中，应将“PPT素材.docx”中的黑色文本作为标题幻灯片的备注内容");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(25);
                        scorePoint.setWrongInfoTemplet("当前标题幻灯片的备注内容未设置正确");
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
                    // PPT1.pptx中，备注文字下方应添加图片“Remark.png”
                    {
                        // Extractor run on a document: it takes only the first picture in the
                        // notes slide of slide 1, follows its blip's embed relationship, and
                        // stores that image's hash under image_hash. If there is no notes slide,
                        // no picture or no embed id, the returned object stays empty.
                        GetPrs.GetPropertiesDelegate GetPropertiesMethod = delegate (ref PresentationDocument doc)
                        {
                            JObject userData = new JObject();
                            SlidePart slidePart = Common.GetSlidePart(ref doc, 1);
                            if (slidePart != null && slidePart.NotesSlidePart != null)
                            {
                                NotesSlidePart notesSlidePart = slidePart.NotesSlidePart;
                                // An empty id means no embedded image was found, which the Length
                                // test below relies on.
                                string relationshipId = "";
                                IEnumerable<P.Picture> pictures = notesSlidePart.NotesSlide.CommonSlideData.ShapeTree.Elements<P.Picture>();
                                if (pictures.Any())
                                {
                                    P.Picture picture = pictures.First();
                                    if (picture.BlipFill != null && picture.BlipFill.Blip != null && picture.BlipFill.Blip.Embed != null)
                                    {
                                        relationshipId = picture.BlipFill.Blip.Embed.ToString();
                                    }
                                }
                                if (relationshipId.Length > 0)
                                {
                                    // The id is resolved on the notes slide part rather than the
                                    // slide, because the picture's relationship belongs to the
                                    // notes page.
                                    string hash = Common.GetImageHash((ImagePart)notesSlidePart.GetPartById(relationshipId));
                                    userData.Add("image_hash", hash);
                                }
                            }
                            return userData;
                        };
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, GetPropertiesMethod, null, CheckPrs.CheckMode.CheckImage));
                            scorePoint.setDescription("PPT1.pptx中，备注文字下方应添加图片“Remark.png”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(25);
                            scorePoint.setWrongInfoTemplet("当前标题幻灯片的备注内容中未添加图片“Remark.png”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            // Empty user data means the notes page held no usable picture, so the
                            // message changes to say no image was inserted rather than a wrong
                            // one.
                            if (!scorePoint.getUserData().HasValues)
                            {
                                scorePoint.setWrongInfoTemplet("当前标题幻灯片的备注内容中未插入图片");
                            }
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string item in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(item);
                            }
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                        }
                    }



                    // 评分点1.3
                    // PPT1.pptx中，添加的图片应适当调整其大小
                    {
                        // Extractor for the picture size: it reads the first notes-page picture's
                        // Transform2D extents and adds a cx or cy flag only when that dimension is
                        // in range. A missing picture or an out-of-range size therefore leaves the
                        // key absent.
                        GetPrs.GetPropertiesDelegate GetPropertiesMethod = delegate (ref PresentationDocument doc)
                        {
                            JObject userData = new JObject();
                            SlidePart slidePart = Common.GetSlidePart(ref doc, 1);
                            if (slidePart != null && slidePart.NotesSlidePart != null)
                            {
                                IEnumerable<P.Picture> pictures = slidePart.NotesSlidePart.NotesSlide.CommonSlideData.ShapeTree.Elements<P.Picture>();
                                if (pictures.Any())
                                {
                                    P.Picture picture = pictures.First();
                                    if (picture.ShapeProperties != null && picture.ShapeProperties.Transform2D != null)
                                    {
                                        Transform2D transform2D = picture.ShapeProperties.Transform2D;
                                        int width = int.Parse(transform2D.Extents.Cx.ToString());
                                        int height = int.Parse(transform2D.Extents.Cy.ToString());
                                        // Bounds are strict: a width of 4000000 adds cx, while a
                                        // width of exactly 360000 or 6231869 does not. Width and
                                        // height are tested independently.
                                        if (width > 360000 && width < 6231869)
                                        {
                                            userData.Add("cx", true);
                                        }
                                        if (height > 360000 && height < 5326628)
                                        {
                                            userData.Add("cy", true);
                                        }
                                    }
                                }
                            }
                            return userData;
                        };
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("1.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc1, ref answer_doc1, GetPropertiesMethod, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("PPT1.pptx中，添加的图片应适当调整其大小");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(25);
                            scorePoint.setWrongInfoTemplet("当前标题幻灯片的备注内容中的图片大小未适当调整");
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
                            wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                        }
                    }



                    // The answer document is closed and cleared inside the branch that opened it,
                    // before the user document.
                    answer_doc1.Close();
                    answer_doc1 = null;
                }
                user_doc1.Close();
                user_doc1 = null;
            }

            // PPT2 is graded on its own, so a failure to open PPT1 does not stop this pair.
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

                    // 评分点2.1 PPT2.pptx中，第1张幻灯片中应添加内容为“圣方济各又称圣法兰西斯”的批注
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckComments(ref user_doc2, ref answer_doc2, 1, 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("PPT2.pptx中，第1张幻灯片中应添加内容为“圣方济各又称圣法兰西斯”的批注");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(25);
                        scorePoint.setWrongInfoTemplet("当前批注内容未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject userData = scorePoint.getUserData();
                        // When the user data holds noComments under key "1", the message says no
                        // comment was inserted rather than that the comment text is wrong.
                        if (userData["1"] != null && userData["1"].ToString() == "noComments")
                        {
                            scorePoint.setWrongInfoTemplet("当前未插入批注内容");
                        }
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
                // data, OpenDocErrors and WrongInfo appear only when they are non-empty, so
                // readers of the report must treat them as optional.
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



            // Score, Count and Style are always present. For example, Count is 4 when both files
            // open and no point throws, and it is lower when a point throws or a file is skipped.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style","Table");
            return results;
        }
    }
}
