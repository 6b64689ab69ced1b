/*
 * Grades a submitted PowerPoint presentation against a reference answer by running 39 fixed score
 * points and returning the outcome as JSON. Check opens both documents through Common.Open and
 * runs each score point in its own try block. In each block a CheckPrs comparison between the two
 * documents feeds a ScorePoint, which carries the description, the point value and the
 * wrong-answer text. The ScorePoint's result, score and messages are then added to shared fields.
 * Many comparisons take one of the private Get* methods of this class as an extractor that reads a
 * JObject of properties from a document. After all points run, both documents are closed and the
 * fields are packed into the returned JObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;

namespace Ppt.Questions
{
    /// <summary>
    /// Check adds to the fields below and nothing in the class clears them, so only a fresh
    /// instance starts a grading with empty JSON and a score of zero.
    /// </summary>
    class question_155067
    {
        /// <summary>
        /// Top-level JSON returned by Check. It is filled only at the end of Check, after every
        /// score point has run.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Per-point results in run order. A point whose code throws adds nothing here, so its
        /// entry is missing and the Count written at the end is one lower.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Passed by ref into both Common.Open calls so either call can record why a document
        /// failed to open. It is copied to the output as OpenDocErrors only when it is not empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages for the student. It holds each ScorePoint's wrong-answer texts plus one line
        /// for each score point that threw, in the order the points run.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that completed. The totals set in Check add
        /// up to 15.0, so a complete and fully correct run can reach 15.0, subject to the usual
        /// double rounding.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// Both names are handed to Common.Open beside the path supplied by the caller. The user
        /// file and the answer file use the same name.
        /// </summary>
        private const string user_file = "yswg.pptx";
        private const string answer_file = "yswg.pptx";

        /// <summary>
        /// Set by Common.Open, then closed and reset to null before Check returns. The Get*
        /// extractors below never touch these fields; they work only on the document passed to
        /// them.
        /// </summary>
        PresentationDocument user_doc;
        PresentationDocument answer_doc;

        /// <summary>
        /// Returns the constant string available; nothing in this class reads it.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Returns a JObject with these keys: data, the array of ScorePoint results, only when
        /// non-empty; OpenDocErrors and WrongInfo, only when non-empty; and Score, Count and Style,
        /// always. The user document is opened first. If that fails, the answer document and all
        /// score points are skipped and the output carries Score 0 and Count 0.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Both Common.Open calls pass false as the last argument and append to openDocErrors
            // on failure. If only the second call fails, the user document is still closed below.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    // Every score point follows one pattern. The CheckPrs call compares the user
                    // and answer documents under CheckMode.Equal, and the ScorePoint turns that
                    // comparison into a scored result worth the given total. The try block
                    // confines any exception to this one point, so the remaining points still run.
                    try
                    {
                        // CheckTheme gets an empty string as its third argument. The theme named
                        // in the description appears only in the messages set below.
                        ScorePoint scorePoint = new ScorePoint(
                            "1.1",
                            CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal)
                            );
                        // All setters run before getResult, getUserScore and getWrongInfo are
                        // read. Every score point in Check keeps this order.
                        scorePoint.setDescription("应为整个演示文稿应用“平面”主题");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前主题未设置为“平面”");
                        // By its name, this mode requires every compared property to be true and
                        // reports the first false one. Every score point in Check uses the same
                        // mode.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        // Scores are only ever added. Example: if getUserScore returns 0.4 here
                        // and 0 for point 1.2, totalScore is 0.4 after point 1.2.
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // The message embeds the point id and the exception text. A point that
                        // ends here adds nothing to result or totalScore, so one throwing point
                        // among the 39 leaves 38 entries in data.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Point 1.2 reads slide transitions through GetTransitionProperties. The
                        // null after the delegate sits in the argument that points 3.6 to 3.10
                        // fill with a one-item text list.
                        ScorePoint scorePoint = new ScorePoint(
                            "1.2",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                GetTransitionProperties,
                                null,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("每张幻灯片切换方式应为“溶解”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前未将全部的幻灯片切换方式设置为“溶解”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Uses the same transition data as point 1.2, but
                        // GetTransitionAdvTmProperties looks at the advance time. The five seconds
                        // in the description corresponds to the value 5000 it compares against.
                        ScorePoint scorePoint = new ScorePoint(
                            "1.3",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                GetTransitionAdvTmProperties,
                                null,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("每张幻灯片的自动换片时间应是5秒");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前未将每张自动换片时间设置为5秒");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // CheckPlayMode compares the show type of the two documents directly, with
                        // no extractor from this class.
                        ScorePoint scorePoint = new ScorePoint(
                            "1.4",
                            CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("放映方式应为“观众自行浏览（窗口）”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前放映类型未设置为“观众自行浏览（窗口）”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Slide size is checked through GetPresentationProperties, which emits its
                        // key only for a size of exactly 12192000 by 6858000.
                        ScorePoint scorePoint = new ScorePoint(
                            "1.5",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                GetPresentationProperties,
                                null,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("幻灯片的大小应为“宽屏（16:9）”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前幻灯片大小未设置为“宽屏（16:9）”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Point 2.1 combines a text lookup and a slide count through
                        // GetTotalPageCount. At 0.2 it shares the smallest value in Check with
                        // points 2.5, 3.1 and 3.3.
                        ScorePoint scorePoint = new ScorePoint(
                            "2.1",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                GetTotalPageCount,
                                null,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("在第1张幻灯片前应插入一张新幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前未在最前面插入一张新幻灯片");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // CheckSlideLayout takes slide numbers as a list, and only slide 1 is
                        // listed here.
                        ScorePoint scorePoint = new ScorePoint(
                            "2.2",
                            CheckPrs.CheckSlideLayout(
                                ref user_doc,
                                ref answer_doc,
                                new List<int> { 1 },
                                false,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第1张幻灯片中，版式应为“空白”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        // This template carries the {refValue} placeholder, as do layout points
                        // 5.1 and 6.1. The other templates in Check are fixed text.
                        scorePoint.setWrongInfoTemplet("当前未插入新的幻灯片，或者新插入的幻灯片的版式不是“{refValue}”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The only key compared for the slide 1 background is 1_image_hash,
                        // prefixed with the slide number.
                        ScorePoint scorePoint = new ScorePoint(
                            "2.3",
                            CheckPrs.CheckBackgroundPropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                new List<int> { 1 },
                                 new List<string>{
                                     "1_image_hash"
                                 },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第1张幻灯片中，背景应为“新闻纸”的纹理");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前背景未以“新闻纸”纹理填充");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }

                    // 题四：在第1张幻灯片中插入文字“坚果的好处”，并设置为艺术字“填充-金色，着色3，锋利棱台”
                    try
                    {
                        // Point 2.4 uses GetShapeProperties_1th, which lists 3D scene, bevel and
                        // fill keys. Like GetHyperlink0_1, that extractor returns the GetPrs
                        // output unchanged.
                        ScorePoint scorePoint = new ScorePoint(
                            "2.4",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                GetShapeProperties_1th,
                                null,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第1张幻灯片中，艺术字样式应为“填充-金色，着色3，锋利棱台”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前第1张幻灯片插入艺术字样式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Points 2.5 to 2.7 locate the slide 1 shape with the same arguments: two
                        // empty strings, the candidate names Rectangle, 文本 and 矩形, and 1.
                        // GetShapeProperties_1th, _First_X and _First_Y use those same arguments.
                        // The three points differ only in the key list.
                        ScorePoint scorePoint = new ScorePoint(
                            "2.5",
                            CheckPrs.CheckShapePropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                 new List<int> { 1 },
                                "",
                                "",
                                new List<string> { "Rectangle", "文本", "矩形" },
                                1,
                                new List<string>{
                                    "1_sp"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        // Only the single key 1_sp is compared, and this description ties it to
                        // the WordArt text.
                        scorePoint.setDescription("第1张幻灯片中，艺术字内容应为“坚果的好处”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前幻灯片中艺术字内容设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        // DrawingML stores sz in hundredths of a point, so the 80 pt in the
                        // description appears as 8000.
                        ScorePoint scorePoint = new ScorePoint(
                            "2.6",
                            CheckPrs.CheckShapePropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                new List<int> { 1 },
                                "",
                                "",
                                new List<string> { "Rectangle", "文本", "矩形" },
                                1,
                                new List<string>{
                                    "1_sp_txBody_p0_r0_rPr_sz"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第1张幻灯片中，艺术字大小应为80磅");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前艺术字大小设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Nine attributes of the reflection effect on the first run of the first
                        // paragraph are compared together. Under the marking mode, one mismatch
                        // fails the point.
                        ScorePoint scorePoint = new ScorePoint(
                            "2.7",
                            CheckPrs.CheckShapePropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                new List<int> { 1 },
                                "",
                                "",
                                new List<string> { "Rectangle", "文本", "矩形" },
                                1,
                                new List<string>{
                                    "1_sp_txBody_p0_r0_rPr_effectLst_reflection_blurRad",
                                    "1_sp_txBody_p0_r0_rPr_effectLst_reflection_stA",
                                    "1_sp_txBody_p0_r0_rPr_effectLst_reflection_endA",
                                    "1_sp_txBody_p0_r0_rPr_effectLst_reflection_endPos",
                                    "1_sp_txBody_p0_r0_rPr_effectLst_reflection_dist",
                                    "1_sp_txBody_p0_r0_rPr_effectLst_reflection_dir",
                                    "1_sp_txBody_p0_r0_rPr_effectLst_reflection_sy",
                                    "1_sp_txBody_p0_r0_rPr_effectLst_reflection_algn",
                                    "1_sp_txBody_p0_r0_rPr_effectLst_reflection_rotWithShape"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第1张幻灯片中，艺术字文本效果应为“半映像，8pt偏移量”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前艺术字文本效果设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常(" + e.Message + ")");
                    }

                    try
                    {
                        // For points 2.8 and 2.9, the extractors reduce each document to a single
                        // centred flag, so only that flag is compared, not the raw offsets.
                        ScorePoint scorePoint = new ScorePoint(
                            "2.8",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                GetShapeProperties_First_X,
                                null,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第1张幻灯片中，艺术字应“水平居中”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前幻灯片中艺术字未设置“水平居中”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                            "2.9",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                GetShapeProperties_First_Y,
                                null,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第1张幻灯片中，艺术字应“垂直居中”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前幻灯片中艺术字未设置“垂直居中”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.9异常(" + e.Message + ")");
                    }


                    try
                    {
                        // Point 3.1 repeats the check of point 2.1 one slide later, through
                        // GetTotalPageCount_1th.
                        ScorePoint scorePoint = new ScorePoint(
                            "3.1",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                GetTotalPageCount_1th,
                                null,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("在第2张幻灯片前应插入一张新幻灯片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前未在第2张幻灯片前插入一张新幻灯片");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // GetSlideLayout_2th merges a text lookup with the slide 2 layout, so one
                        // comparison covers both parts that the wrong-answer text mentions.
                        ScorePoint scorePoint = new ScorePoint(
                            "3.2",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                GetSlideLayout_2th,
                                null,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第2张幻灯片中，版式应为“标题和内容”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前未插入新的幻灯片，或者新插入的幻灯片的版式不是“标题和内容”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The title placeholder on slide 2 is located by type title and the name
                        // 标题, and the key 2_sp is compared.
                        ScorePoint scorePoint = new ScorePoint(
                            "3.3",
                            CheckPrs.CheckShapePropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                new List<int> { 2 },
                                "",
                                "title",
                                new List<string> { "标题" },
                                1,
                                new List<string>{
                                    "2_sp"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第2张幻灯片中，标题应输入文字“目录”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前第2张幻灯片标题内容设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The key list names paragraphs p0, p1, p3, p4 and p5 of the slide 2 body
                        // text. Each listed paragraph is compared with the answer's.
                        ScorePoint scorePoint = new ScorePoint(
                            "3.4",
                            CheckPrs.CheckShapePropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                     new List<int> { 2 },
                                "",
                                "body",
                                new List<string> { "内容", "文本" },
                                1,
                                new List<string>{
                                    "2_sp_txBody_p0",
                                    "2_sp_txBody_p1",
                                    "2_sp_txBody_p3",
                                    "2_sp_txBody_p4",
                                    "2_sp_txBody_p5"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第2张幻灯片中，文本框中应按顺序输入第3到第8张幻灯片的标题");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前文本框未按顺序输入第3到第8张幻灯片的标题");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Point 3.5 differs from points 3.6 to 3.10. GetHyperlink0_0 accepts two
                        // link forms, while the others use GetHyperlink0_1's unfiltered output and
                        // pass the link text in the argument after the delegate.
                        ScorePoint scorePoint = new ScorePoint(
                            "3.5",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                GetHyperlink0_0,
                                null,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第2张幻灯片中，应为“清除自由基”添加超链接");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“清除自由基”的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Points 3.6 to 3.10 share GetHyperlink0_1. They differ only in the one
                        // text placed in the list after the delegate and in their messages.
                        ScorePoint scorePoint = new ScorePoint(
                            "3.6",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                GetHyperlink0_1,
                                 new List<string>{
                                    "降低妇女发生2型糖尿病的危险"
                                 },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第2张幻灯片中，应为“降低妇女发生2型糖尿病的危险”添加超链接");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“降低妇女发生2型糖尿病的危险”的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                            "3.7",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                 GetHyperlink0_1,
                                 new List<string>{
                                    "降低心脏性猝死率"
                                 },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第2张幻灯片中，应为“降低心脏性猝死率”添加超链接");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“降低心脏性猝死率”的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.7异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                            "3.8",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                GetHyperlink0_1,
                                new List<string>{
                                    "调节血脂"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第2张幻灯片中，应为“调节血脂”添加超链接");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“调节血脂”的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.8异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                            "3.9",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                 GetHyperlink0_1,
                                 new List<string>{
                                    "提高视力"
                                 },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第2张幻灯片中，应为“提高视力”添加超链接");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“提高视力”的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.9异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                            "3.10",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                GetHyperlink0_1,
                                new List<string>{
                                    "补脑益智脑"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第2张幻灯片中，应为“补脑益智脑”添加超链接");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“补脑益智脑”的超链接未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.10异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Points 4.1 to 4.5 locate the slide 3 body placeholder by type body and
                        // the names 内容 or 文本. Each compares one attribute of the first run or the
                        // first paragraph.
                        ScorePoint scorePoint = new ScorePoint(
                            "4.1",
                            CheckPrs.CheckShapePropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                new List<int> { 3 },
                                "",
                                "body",
                                new List<string> { "内容", "文本" },
                                1,
                                new List<string>{
                                    "3_sp_txBody_p0_r0_rPr_ea_typeface"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第3张幻灯片中，文本框中的文字应为“隶书”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前文本框中文字字体设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }


                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                            "4.2",
                            CheckPrs.CheckShapePropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                new List<int> { 3 },
                                "",
                                "body",
                                new List<string> { "内容", "文本" },
                                1,
                                new List<string>{
                                    "3_sp_txBody_p0_r0_rPr_b"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第3张幻灯片中，文本框中的文字应“加粗”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前文本框中文字未设置为加粗");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // sz is in hundredths of a point, so a matching 28 pt size is stored as
                        // 2800.
                        ScorePoint scorePoint = new ScorePoint(
                            "4.3",
                            CheckPrs.CheckShapePropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                 new List<int> { 3 },
                                "",
                                "body",
                                new List<string> { "内容", "文本" },
                                1,
                                new List<string>{
                                    "3_sp_txBody_p0_r0_rPr_sz"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第3张幻灯片中，文本框中的文字应为28磅字");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前文本框中文字大小未设置为28磅");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // srgbClr val holds six hex digits, so the description's red 0, green 32,
                        // blue 96 is written 002060.
                        ScorePoint scorePoint = new ScorePoint(
                            "4.4",
                            CheckPrs.CheckShapePropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                new List<int> { 3 },
                                "",
                                "body",
                                new List<string> { "内容", "文本" },
                                1,
                                new List<string>{
                                    "3_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第3张幻灯片中，文本框中的文字颜色应为深蓝色（RGB颜色模式：红色0，绿色32，蓝色96）");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前文本框中文字颜色未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // DrawingML spcPct val is in thousandths of a percent, so 1.5 line spacing
                        // is stored as 150000.
                        ScorePoint scorePoint = new ScorePoint(
                            "4.5",
                            CheckPrs.CheckShapePropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                new List<int> { 3 },
                                "",
                                "body",
                                new List<string> { "内容", "文本" },
                                1,
                                new List<string>{
                                    "3_sp_txBody_p0_pPr_lnSpc_spcPct_val"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第3张幻灯片中，文本框中的文字行距应为“1.5倍行距”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前文本框中文字行距未设置正确");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The slide 4 layout is compared by CheckSlideLayout in the same way point
                        // 2.2 compares slide 1.
                        ScorePoint scorePoint = new ScorePoint(
                            "5.1",
                            CheckPrs.CheckSlideLayout(
                                ref user_doc,
                                ref answer_doc,
                                new List<int> { 4 },
                                false,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第4张幻灯片中，版式应为“两栏内容”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前幻灯片的版式不是“{refValue}”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Points 5.2 to 5.4 find the slide 4 picture with the same four numbers
                        // 4876800, 0, 12192000, 6858000 and differ only in the compared keys.
                        // Unlike the shape keys, these picture keys carry no slide-number prefix.
                        ScorePoint scorePoint = new ScorePoint(
                            "5.2",
                            CheckPrs.CheckPicturePropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                4,
                                4876800, 0, 12192000, 6858000,
                                new List<string> { "image_hash" },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第4张幻灯片中，右侧栏应插入图片ppt1.jpg");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前右侧栏未插入图片“ppt1.jpg”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // Here the exception message is not wrapped in parentheses, unlike most
                        // points. Points 5.3, 5.4 and 6.2 use the same form.
                        wrongInfo.Add("评分点5.2异常" + e.Message);
                    }

                    try
                    {
                        // The preset geometry and four outline attributes of the picture (width,
                        // cap, compound type and solid colour) must all match for the style to
                        // count.
                        ScorePoint scorePoint = new ScorePoint(
                            "5.3",
                            CheckPrs.CheckPicturePropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                4,
                                4876800, 0, 12192000, 6858000,
                                new List<string> {
                                    "pic_spPr_prstGeom_prst",
                                    "pic_spPr_ln_w",
                                    "pic_spPr_ln_cap",
                                    "pic_spPr_ln_cmpd",
                                    "pic_spPr_ln_solidFill_srgbClr_val"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第4张幻灯片中，图片样式应为“复杂框架，黑色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前图片样式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常" + e.Message);
                    }

                    try
                    {
                        // The glow radius, its scheme colour and that colour's satMod and alpha
                        // values are compared together.
                        ScorePoint scorePoint = new ScorePoint(
                            "5.4",
                            CheckPrs.CheckPicturePropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                4,
                                4876800, 0, 12192000, 6858000,
                                new List<string> {
                                    "pic_spPr_effectLst_glow_rad",
                                    "pic_spPr_effectLst_glow_schemeClr_val",
                                    "pic_spPr_effectLst_glow_schemeClr_satMod_val",
                                    "pic_spPr_effectLst_glow_schemeClr_alpha_val"
                                },
                                 CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第4张幻灯片中，图片效果应为“发光/绿色，11pt发光，个性色1”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前图片效果设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常" + e.Message);
                    }


                    try
                    {
                        // GetPictureAnimations_4th reduces the slide 4 picture animation to
                        // presetID and presetClass, so those two values are what must match.
                        ScorePoint scorePoint = new ScorePoint(
                            "5.5",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                GetPictureAnimations_4th,
                                null,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第4张幻灯片中，图片动画应为“强调/跷跷板”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前图片动画未设置“强调/跷跷板”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
                    }


                    // 题八：第6张幻灯片中，调整版式为“两栏内容”，右侧栏插入ppt2.jpg，设置其动画效果为旋转，先文本后图片
                    try
                    {
                        // Points 6.1 to 6.5 repeat the layout, picture and picture-animation
                        // checks on slide 6, then add a text animation check and an order check.
                        ScorePoint scorePoint = new ScorePoint(
                            "6.1",
                            CheckPrs.CheckSlideLayout(
                                ref user_doc,
                                ref answer_doc,
                                new List<int> { 6 },
                                false,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第6张幻灯片中，版式改为“两栏内容”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前幻灯片的版式不是“{refValue}”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // Uses the same locating numbers as point 5.2, applied to slide 6.
                        ScorePoint scorePoint = new ScorePoint(
                            "6.2",
                            CheckPrs.CheckPicturePropertiesInSlide(
                                ref user_doc,
                                ref answer_doc,
                                6,
                                4876800, 0, 12192000, 6858000,
                                new List<string> { "image_hash" },
                                 CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第6张幻灯片中，右侧栏应插入图片ppt2.jpg");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前右侧栏未插入图片“ppt2.jpg”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常" + e.Message);
                    }


                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                            "6.3",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                GetPictureAnimations_6th,
                                null,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第6张幻灯片中，图片动画应为“强调/陀螺旋”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前图片动画未设置“强调/陀螺旋”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // CheckShapeAnimationsInSlideR takes the slide number as a single int. It
                        // compares presetID and presetClass of the body text's animation, as
                        // GetPictureAnimations_6th does for the picture.
                        ScorePoint scorePoint = new ScorePoint(
                            "6.4",
                            CheckPrs.CheckShapeAnimationsInSlideR(
                                ref user_doc,
                                ref answer_doc,
                                6,
                                "",
                                "body",
                                new List<string> { "文本", "内容" },
                                1,
                                1,
                                new List<int> { 1 },
                                new List<string>{
                                    "1_cTn_presetID",
                                    "1_cTn_presetClass"
                                },
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第6张幻灯片中，文本动画应为“退出/飞出”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前文本动画未设置“退出/飞出”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // GetAnimationOrder_6th reduces the animation order to two flags, title
                        // and pic.
                        ScorePoint scorePoint = new ScorePoint(
                            "6.5",
                            CheckPrs.CheckOpenXmlElementProperties(
                                ref user_doc,
                                ref answer_doc,
                                GetAnimationOrder_6th,
                                null,
                                CheckPrs.CheckMode.Equal
                            )
                        );
                        scorePoint.setDescription("第6张幻灯片中，动画顺序应是先文本后图片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前动画顺序未设置为先文字后图片");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore = totalScore + scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + e.Message + ")");
                    }

                    // The answer document is closed only after every score point has run, since
                    // each CheckPrs call receives it. Setting the field to null afterwards leaves
                    // no reference to the closed document.
                    answer_doc.Close();
                    answer_doc = null;
                }

                // This line is reached whether or not the answer document opened, so an opened
                // user document is closed on both paths.
                user_doc.Close();
                user_doc = null;
            }

            // HasValues is false when every score point threw. In that case the data key is left
            // out entirely.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score, Count and Style are always written. Count is the number of results in data,
            // not the number of points attempted.
            results.Add("Score", totalScore);
            results.Add("Count", result.Count);
            results.Add("Style", "Table");
            return results;
        }

        /// <summary>
        /// Extractor for point 1.2. It reads transition data for slides 1 to 8 and reduces it to
        /// one key, transition, which is true only when every collected slide value is
        /// DissolveTransition.
        /// </summary>
        private JObject GetTransitionProperties(ref PresentationDocument doc)
        {
            JObject propertiesValues = new JObject();

            // The returned JObject mixes bare slide keys such as 1 with attribute keys such as
            // 1_transition_advTm; only the bare numbers are used here.
            JObject value = GetPrs.GetTransitionProperties(ref doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8 });

            JObject returnValue = new JObject();

            // 按key排序后*-transitionTm-advTm就不在相邻了
            int i = 1;
            // Keys are matched against a counter that advances only on a hit, so they must appear
            // in the order 1, 2, 3 and so on. With keys 1, 1_transition_advTm, 2, 3, 5, the loop
            // keeps 1, 2 and 3. Key 5 is skipped because the counter is waiting for 4, and no
            // later slide is collected.
            foreach (var vv in value)
            {
                if (vv.Key.ToString() == i.ToString())
                {
                    returnValue.Add(vv.Key, vv.Value);
                    i++;
                }
            }

            // The flag is overwritten for each slide, and the loop stops at the first other value.
            // For example, the values DissolveTransition, DissolveTransition, FadeTransition end
            // with transition false. If no key was collected, the loop never runs and the JObject
            // has no transition key.
            foreach (var vv in returnValue)
            {
                if (vv.Value.ToString() == "DissolveTransition")
                {
                    propertiesValues["transition"] = true;
                }
                else
                {
                    propertiesValues["transition"] = false;
                    break;
                }
            }


            return propertiesValues;
        }

        /// <summary>
        /// Extractor for point 1.3. It does the same counter walk as GetTransitionProperties, but
        /// over the keys 1_transition_advTm, 2_transition_advTm and so on, and ends in a
        /// transitionTm flag.
        /// </summary>
        private JObject GetTransitionAdvTmProperties(ref PresentationDocument doc)
        {
            JObject propertiesValues = new JObject();

            JObject value = GetPrs.GetTransitionProperties(ref doc, new List<int> { 1, 2, 3, 4, 5, 6, 7, 8 });

            JObject returnValue = new JObject();

            // 按key排序后*-transitionTm-advTm就不在相邻了
            int i = 1;
            foreach (var vv in value)
            {
                // Because of the counter, slide 1 must have an advTm entry before any slide is
                // examined. If slide 2 has none, slide 3 and later slides are ignored even when
                // they carry the attribute.
                if (vv.Key.ToString() == i.ToString() + "_" + "transition_advTm")
                {
                    returnValue.Add(vv.Key, vv.Value);
                    i++;
                }
            }

            // 判断幻灯片动画是否有5000ms的定时
            foreach (var vv in returnValue)
            {
                // Values are compared as exact strings against 5000. The first value that differs
                // sets transitionTm false and stops the loop.
                if (vv.Value.ToString() == "5000")
                {
                    propertiesValues["transitionTm"] = true;
                }
                else
                {
                    propertiesValues["transitionTm"] = false;
                    break;
                }
            }


            return propertiesValues;
        }

        /// <summary>
        /// Extractor for point 1.5. It emits sldSz true only for a slide size of 12192000 by
        /// 6858000 EMU, the 16:9 widescreen size of 13.333 by 7.5 inches at 914400 EMU per inch.
        /// Any other size yields an empty JObject rather than a false value.
        /// </summary>
        private JObject GetPresentationProperties(ref PresentationDocument doc)
        {
            JObject propertiesValues = new JObject();
            // If the presentation has no SlideSize element, the next line throws a
            // NullReferenceException.
            var solideSize = doc.PresentationPart.Presentation.SlideSize;
            String cx = solideSize.Cx.ToString();
            String cy = solideSize.Cy.ToString();
            if (cx == "12192000" && cy == "6858000")
            {
                propertiesValues.Add("sldSz", true);
            }
            return propertiesValues;
        }

        /// <summary>
        /// Extractor for point 2.1. It starts from GetPrs.GetHasTextInSlide's result for the text
        /// 自由基非常活泼 with arguments 2 and 3, then adds newadd true when the presentation has more
        /// than 6 slides.
        /// </summary>
        private JObject GetTotalPageCount(ref PresentationDocument doc)
        {
            JObject propertiesValues = new JObject();

            propertiesValues = GetPrs.GetHasTextInSlide(ref doc, 2, 3, "自由基非常活泼", false);

            var slideIdList = doc.PresentationPart.Presentation.SlideIdList;
            if (slideIdList != null)
            {
                // Count() > 6 means 7 or more slides: 7 slides add newadd, while 6 slides or a
                // missing SlideIdList leave it out. JObject.Add throws if GetHasTextInSlide
                // already returned a newadd key.
                if (slideIdList.Count() > 6)
                {
                    propertiesValues.Add("newadd", true);
                }
            }

            return propertiesValues;
        }

        /// <summary>
        /// Extractor for point 2.4. It calls GetShapeProperties on the slide 1 shape found by the
        /// names Rectangle, 文本 or 矩形. The six keys are the camera preset, the light rig and its
        /// direction, the preset material, the top bevel, and the scheme colour in the first
        /// paragraph's end-paragraph run properties.
        /// </summary>
        private JObject GetShapeProperties_1th(ref PresentationDocument doc)
        {
            return GetPrs.GetShapeProperties(
                                ref doc,
                                new List<int> { 1 },
                                "",
                                "",
                                new List<string> { "Rectangle", "文本", "矩形" },
                                1,
                                new List<string>{
                                    "1_sp_txBody_bodyPr_scene3d_camera_prst",
                                    "1_sp_txBody_bodyPr_scene3d_lightRig_rig",
                                    "1_sp_txBody_bodyPr_scene3d_lightRig_dir",
                                    "1_sp_txBody_bodyPr_sp3d_prstMaterial",
                                    "1_sp_txBody_bodyPr_sp3d_bevelT_prst",
                                    "1_sp_txBody_p0_endParaRPr_solidFill_schemeClr_val"
                                }
                            );
        }

        /// <summary>
        /// Extractor for point 2.8. It emits h_algn true when the slide 1 shape is horizontally
        /// centred on the slide within 1 EMU, and nothing otherwise.
        /// </summary>
        private JObject GetShapeProperties_First_X(ref PresentationDocument doc)
        {
            JObject propertiesValues = new JObject();

            JObject tmpObj2 = GetPrs.GetShapeProperties(
                                ref doc,
                                new List<int> { 1 },
                                "",
                                "",
                                new List<string> { "Rectangle", "文本", "矩形" },
                                1,
                                new List<string>{
                                    "1_sp_spPr_xfrm_off_x",
                                    "1_sp_spPr_xfrm_ext_cx"
                                }
                            );

            // The slide width is read from the same document, so centring is judged against that
            // presentation's own size.
            int Cx = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cx.ToString());

            // If the shape is not found or lacks an offset or extent, the result stays empty. A
            // value that is not integer text makes int.Parse throw.
            if (tmpObj2["1_sp_spPr_xfrm_off_x"] != null && tmpObj2["1_sp_spPr_xfrm_ext_cx"] != null)
            {
                int Localx = int.Parse(tmpObj2["1_sp_spPr_xfrm_off_x"].ToString());
                int Extx = int.Parse(tmpObj2["1_sp_spPr_xfrm_ext_cx"].ToString());

                // Centred means equal gaps on both sides, so Cx - 2*off_x - ext_cx is near 0. With
                // slide width 12192000 and shape width 6000000, off_x 3096000 gives 0 and passes.
                // off_x 3096001 gives -2, whose absolute value is not below 2, so it fails.
                if (Math.Abs(Cx - 2 * Localx - Extx) < 2)
                {
                    propertiesValues.Add("h_algn", true);
                }
            }

            return propertiesValues;
        }

        /// <summary>
        /// Extractor for point 2.9. It is the vertical counterpart of GetShapeProperties_First_X,
        /// using off_y, ext_cy and the slide height to emit v_algn.
        /// </summary>
        private JObject GetShapeProperties_First_Y(ref PresentationDocument doc)
        {
            JObject propertiesValues = new JObject();

            JObject tmpObj2 = GetPrs.GetShapeProperties(
                                ref doc,
                                new List<int> { 1 },
                                "",
                                "",
                                new List<string> { "Rectangle", "文本", "矩形" },
                                1,
                                new List<string>{
                                    "1_sp_spPr_xfrm_off_y",
                                    "1_sp_spPr_xfrm_ext_cy"
                                }
                            );

            int Cy = int.Parse(doc.PresentationPart.Presentation.SlideSize.Cy.ToString());

            if (tmpObj2["1_sp_spPr_xfrm_off_y"] != null && tmpObj2["1_sp_spPr_xfrm_ext_cy"] != null)
            {
                int Localx = int.Parse(tmpObj2["1_sp_spPr_xfrm_off_y"].ToString());
                int Extx = int.Parse(tmpObj2["1_sp_spPr_xfrm_ext_cy"].ToString());

                // Uses the same tolerance as the horizontal check. With height 6858000 and shape
                // height 1858000, off_y 2500000 gives 6858000 - 5000000 - 1858000 = 0 and passes.
                if (Math.Abs(Cy - 2 * Localx - Extx) < 2)
                {
                    propertiesValues.Add("v_algn", true);
                }
            }

            return propertiesValues;
        }

        /// <summary>
        /// Extractor for point 3.1. It works like GetTotalPageCount, but passes 3 as the first
        /// GetHasTextInSlide argument and requires more than 7 slides, one more than point 2.1.
        /// </summary>
        private JObject GetTotalPageCount_1th(ref PresentationDocument doc)
        {
            JObject propertiesValues = new JObject();

            propertiesValues = GetPrs.GetHasTextInSlide(ref doc, 3, 3, "自由基非常活泼", false);

            var slideIdList = doc.PresentationPart.Presentation.SlideIdList;
            if (slideIdList != null)
            {
                if (slideIdList.Count() > 7)
                {
                    propertiesValues.Add("newadd", true);
                }
            }

            return propertiesValues;
        }

        /// <summary>
        /// Extractor for point 3.2. It puts the text lookup for 清除自由基 and the slide 2 layout into
        /// one JObject.
        /// </summary>
        private JObject GetSlideLayout_2th(ref PresentationDocument doc)
        {
            JObject tmpObj = new JObject();

            tmpObj = GetPrs.GetHasTextInSlide(ref doc, 3, 3, "清除自由基", false);
            var tttmpObj = GetPrs.GetSlideLayout(ref doc, new List<int> { 2 }, false);

            // Layout entries are added one by one after the text entries. If a key is present in
            // both, JObject.Add throws and the exception leaves this extractor.
            foreach (var vv in tttmpObj)
            {
                tmpObj.Add(vv.Key, vv.Value);
            }

            return tmpObj;
        }

        /// <summary>
        /// Extractor for point 3.5. It emits 清除自由基 true when a hyperlink entry on the slide 2 body
        /// placeholder has a key containing that text and a value containing one of two click
        /// actions. Otherwise the JObject is empty.
        /// </summary>
        private JObject GetHyperlink0_0(ref PresentationDocument doc)
        {
            JObject tmpObj = new JObject();

            JObject tmpObj2 = GetPrs.GetHyperlink(
                ref doc,
                2,
                "",
                "body",
                new List<string> { "内容", "文本" },
                1,
                ""
                );

            foreach (var vv in tmpObj2)
            {
                if (vv.Key.ToString().Contains("清除自由基"))
                {
                    // Either a jump to the next slide or a link to slide3.xml is accepted. The
                    // break stops at the first match, so the key is added once even if several
                    // entries qualify.
                    if (vv.Value.ToString().Contains("HyperlinkOnClick_jump=nextslide") || vv.Value.ToString().Contains("HyperlinkOnClick_slide3.xml"))
                    {
                        tmpObj.Add("清除自由基", true);
                        break;
                    }
                }
            }

            return tmpObj;
        }

        /// <summary>
        /// Extractor for points 3.6 to 3.10. It returns the full, unfiltered hyperlink data of the
        /// slide 2 body placeholder; each of those points names one link text in the list it passes
        /// beside this delegate.
        /// </summary>
        private JObject GetHyperlink0_1(ref PresentationDocument doc)
        {
            return GetPrs.GetHyperlink(
                ref doc,
                2,
                "",
                "body",
                new List<string> { "内容", "文本" },
                1,
                ""
                );
        }

        /// <summary>
        /// Extractor for point 5.5. It reduces the slide 4 picture animation fetched by
        /// GetPictureAnimationsR to presetID and presetClass. The numbers 0, 0, 12192000, 6858000
        /// repeat the 16:9 width and height used in GetPresentationProperties.
        /// </summary>
        private JObject GetPictureAnimations_4th(ref PresentationDocument doc)
        {
            JObject propertiesValues = new JObject();
            JObject tmpObj = GetPrs.GetPictureAnimationsR(
                ref doc,
                4,
                0,
                0,
                12192000,
                6858000,
                1,
                1,
                new List<int> { 1 }
            );

            List<string> keyss = new List<string>
            {
                "1_cTn_presetID",
                "1_cTn_presetClass"
            };

            // Both keys are always present. A missing value becomes false rather than being left
            // out, so a slide without the animation still yields a two-key JObject.
            foreach (var key in keyss)
            {
                if (tmpObj[key] != null)
                {
                    propertiesValues.Add(key, tmpObj[key]);
                }
                else
                {
                    propertiesValues.Add(key, false);
                }
            }

            return propertiesValues;
        }

        /// <summary>
        /// Extractor for point 6.3. It is the same as GetPictureAnimations_4th except that it reads
        /// slide 6.
        /// </summary>
        private JObject GetPictureAnimations_6th(ref PresentationDocument doc)
        {
            JObject propertiesValues = new JObject();
            JObject tmpObj = GetPrs.GetPictureAnimationsR(
                ref doc,
                6,
                0,
                0,
                12192000,
                6858000,
                1,
                1,
                new List<int> { 1 }
            );

            List<string> keyss = new List<string>
            {
                "1_cTn_presetID",
                "1_cTn_presetClass"
            };

            foreach (var key in keyss)
            {
                if (tmpObj[key] != null)
                {
                    propertiesValues.Add(key, tmpObj[key]);
                }
                else
                {
                    propertiesValues.Add(key, false);
                }
            }

            return propertiesValues;
        }

        /// <summary>
        /// Extractor for point 6.5. It queries animation data for the slide 6 body text and for the
        /// slide 6 picture separately and records a flag for each.
        /// </summary>
        private JObject GetAnimationOrder_6th(ref PresentationDocument doc)
        {
            JObject propertiesValues = new JObject();

            JObject valuesA = GetPrs.GetShapeAnimations(
                ref doc,
                6,
                "",
                "body",
                new List<string> { "文本", "内容" },
                1,
                1,
                new List<int> { 1 },
                true
            );
            // A result counts as present only with more than one entry; 0 or 1 keys leave title
            // out. The text is queried with list 1 and the picture below with list 2.
            if (valuesA.Count > 1)
            {
                propertiesValues.Add("title", true);
            }

            // The picture query uses GetPictureAnimations rather than the R variant used by the
            // other picture extractors. pic follows the same more-than-one-entry rule.
            JObject valuesB = GetPrs.GetPictureAnimations(ref doc, 6, 0, 0, 12192000, 12192000, 1, 1, new List<int> { 2 });
            if (valuesB.Count > 1)
            {
                propertiesValues.Add("pic", true);
            }

            return propertiesValues;
        }

    }
}
