/*
 * Grades a student's PowerPoint file against an answer file and returns a JSON report. Check opens
 * both documents, then runs fourteen score points in a fixed order, each inside its own try block.
 * Each point hands both documents to a CheckPrs helper and wraps the outcome in a ScorePoint. The
 * ScorePoint results, scores and messages go into four shared JSON fields and a running total.
 * Those fields then become the returned object. Both documents are closed only after every point
 * has run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;

namespace Ppt.Questions
{
    /// <summary>
    /// Holds all grading state as instance fields that Check fills and never clears, so every score
    /// point appends to the same arrays and total.
    /// </summary>
    class question_155581
    {
        /// <summary>
        /// The returned report, assembled at the end of Check from the arrays and total below.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point that got as far as result.Add; its size becomes the reported
        /// Count.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Passed by ref to both Common.Open calls, so open failures for either document collect
        /// here.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects each point's wrong-answer messages plus one exception message for any point
        /// whose block throws.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Sum of getUserScore over the points that complete; the totals passed to setTotalScore
        /// add up to 15.0 (nine points at 1.0, five at 1.2).
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// Both names are the same, so the same file name is opened from the user folder and from
        /// the answer folder.
        /// </summary>
        private const string user_file = "ys.pptx";
        private const string answer_file = "ys.pptx";

        private PresentationDocument user_doc;
        private PresentationDocument answer_doc;


        /// <summary>
        /// Returns a constant status string and does no checking.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Produces the report even when a document fails to open: it then has no data key, Score
        /// is 0 and Count is 0.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Every score point sits inside this branch and the next one, so nothing is graded
            // unless both documents open.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // If the answer file fails to open, the user document is still closed below and
                // the report carries only the open errors.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    // Builds the property set for point 1.1; the same delegate is handed to
                    // CheckOpenXmlElementProperties together with both documents.
                    GetPrs.GetPropertiesDelegate func = (ref PresentationDocument doc) =>
                    {
                        JObject res = new JObject();
                        // An empty JObject is returned when the slide can't be found, so a deck
                        // that is too short yields no properties rather than an exception.
                        SlidePart slide = Common.GetSlidePart(ref doc, 2);
                        if (slide == null)
                        {
                            return res;
                        }
                        string originalText = slide.Slide?.InnerText;
                        // The layout of slide 1 is read only when slide 2 carries this phrase. So
                        // the layout counts only if the slide holding the phrase now sits in
                        // second place, as it would after a slide is inserted at the front.
                        if (originalText != null && originalText.Contains("世界遗产及皇城古迹一日游"))
                        {
                            res = GetPrs.GetSlideLayout(ref doc, new List<int> { 1 });
                        }
                        return res;
                    };
                    // Every point follows the same pattern. It builds a ScorePoint from a CheckPrs
                    // result and sets its description, solution, total and message template. It
                    // then appends the result, adds the score and copies the messages. A throw
                    // anywhere in the block skips the remaining steps of that point only.
                    try
                    {
                        ScorePoint scorepoint1_1 = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, func));
                        scorepoint1_1.setDescription("ys.pptx中，第一张幻灯片之前应插入一张版式为“标题幻灯片”的新幻灯片");
                        scorepoint1_1.setSolution("");
                        scorepoint1_1.setTotalScore(1.0);
                        scorepoint1_1.setWrongInfoTemplet("当前未在最前面插入1张版式为“标题幻灯片”的新幻灯片");
                        // Every point uses this mode, under which the point passes only when all
                        // compared properties match and otherwise reports the first mismatch.
                        scorepoint1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorepoint1_1.getResult());
                        totalScore += scorepoint1_1.getUserScore();
                        foreach (string item in scorepoint1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        // The message combines the point's id with the exception text, so a
                        // failing helper shows up in WrongInfo instead of aborting the remaining
                        // points.
                        wrongInfo.Add("评分点1.1异常!("+e.Message+")");
                    }
                    try
                    {
                        // Finds the shape on slide 1 by placeholder type ctrTitle, with the name
                        // hints, and compares only the shape-level key 1_sp.
                        ScorePoint scorepoint1_2 = new ScorePoint("1.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题" }, 1, new List<string>() { "1_sp" }));
                        scorepoint1_2.setDescription("ys.pptx中，新幻灯片的主标题应为“北京古迹旅游简介”");
                        scorepoint1_2.setSolution("");
                        scorepoint1_2.setTotalScore(1.0);
                        scorepoint1_2.setWrongInfoTemplet("当前新幻灯片主标题设置错误");
                        scorepoint1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorepoint1_2.getResult());
                        totalScore += scorepoint1_2.getUserScore();
                        foreach (string item in scorepoint1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same lookup as point 1.2 but for the subTitle placeholder; the two
                        // points differ only in placeholder type and name hint.
                        ScorePoint scorepoint1_3 = new ScorePoint("1.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<string>() { "副标题" }, 1, new List<string>() { "1_sp" }));
                        scorepoint1_3.setDescription("ys.pptx中，新幻灯片的副标题应为“北京市旅游发展委员会”");
                        scorepoint1_3.setSolution("");
                        scorepoint1_3.setTotalScore(1.0);
                        scorepoint1_3.setWrongInfoTemplet("当前新幻灯片副标题设置错误");
                        scorepoint1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorepoint1_3.getResult());
                        totalScore += scorepoint1_3.getUserScore();
                        foreach (string item in scorepoint1_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The index -1 is used wherever the descriptions speak of the last slide;
                        // here it selects that slide's layout for comparison.
                        ScorePoint scorepoint1_4 = new ScorePoint("1.4", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { -1 }, false));
                        scorepoint1_4.setDescription("ys.pptx中，最后一张幻灯片的版式应更改为空白");
                        scorepoint1_4.setSolution("");
                        scorepoint1_4.setTotalScore(1.0);
                        scorepoint1_4.setWrongInfoTemplet("当前最后一张幻灯片的版式未设置为空白");
                        scorepoint1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorepoint1_4.getResult());
                        totalScore += scorepoint1_4.getUserScore();
                        foreach (string item in scorepoint1_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    // Reassigning func is safe only because point 1.1 has already consumed the
                    // first delegate; moving this above point 1.1 would change what 1.1 checks.
                    func = (ref PresentationDocument doc) =>
                    {
                        JObject res = new JObject();
                        
                        // Looks up the last slide's shape containing the given text, with the
                        // listed shape-name hints. It requests five WordArt-style keys: the first
                        // run's outline scheme colour, outer shadow and glow, plus the text body's
                        // 3-D camera preset and shape 3-D settings.
                        JObject res_shape = GetPrs.GetShapeProperties(ref doc, new List<int>() { -1 }, "祝大家旅途愉快！", "", new List<string>() { "Rectangle", "文本", "矩形" }
                                                , 1, new List<string>() { "-1_sp_txBody_p0_r0_rPr_ln_solidFill_schemeClr_val"
                                                                         ,"-1_sp_txBody_p0_r0_rPr_effectLst_outerShdw"
                                                                         ,"-1_sp_txBody_p0_r0_rPr_effectLst_glow"
                                                                         ,"-1_sp_txBody_bodyPr_scene3d_camera_prst"
                                                                         ,"-1_sp_txBody_bodyPr_sp3d"});
                        // Collapses the detailed properties to one flag. For example, a run with
                        // only a glow gives {"style": true}, and a run with none of the five gives
                        // an empty object, so the comparison checks presence rather than exact
                        // values.
                        if (res_shape.HasValues)
                        {
                            res.Add("style", true);
                        }
                        return res;
                    };
                    try
                    {
                        // Uses the second delegate, so this point passes when both documents agree
                        // on the style flag.
                        ScorePoint scorepoint1_5 = new ScorePoint("1.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, func));
                        scorepoint1_5.setDescription("ys.pptx中，最后一张幻灯片中的文字应转换为艺术字");
                        scorepoint1_5.setSolution("");
                        scorepoint1_5.setTotalScore(1.2);
                        scorepoint1_5.setWrongInfoTemplet("当前最后一张幻灯片中的文字未转换为艺术字");
                        scorepoint1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorepoint1_5.getResult());
                        totalScore += scorepoint1_5.getUserScore();
                        foreach (string item in scorepoint1_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Uses the same text, slide and shape hints as points 1.5 and 1.7, and
                        // compares only the East Asian typeface of the first run in the first
                        // paragraph.
                        ScorePoint scorepoint1_6 = new ScorePoint("1.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { -1 }, "祝大家旅途愉快！", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, new List<string>() { "-1_sp_txBody_p0_r0_rPr_ea_typeface" }));
                        scorepoint1_6.setDescription("ys.pptx中，最后一张幻灯片中艺术字字体应设置为黑体");
                        scorepoint1_6.setSolution("");
                        scorepoint1_6.setTotalScore(1.0);
                        scorepoint1_6.setWrongInfoTemplet("当前最后一张幻灯片中艺术字字体未设置为黑体");
                        scorepoint1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorepoint1_6.getResult());
                        totalScore += scorepoint1_6.getUserScore();
                        foreach (string item in scorepoint1_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same shape lookup as point 1.6, comparing the first run's size key
                        // instead of its typeface.
                        ScorePoint scorepoint1_7 = new ScorePoint("1.7", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { -1 }, "祝大家旅途愉快！", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, new List<string>() { "-1_sp_txBody_p0_r0_rPr_sz" }));
                        scorepoint1_7.setDescription("ys.pptx中，最后一张幻灯片中艺术字字号应设置为80磅");
                        scorepoint1_7.setSolution("");
                        scorepoint1_7.setTotalScore(1.0);
                        scorepoint1_7.setWrongInfoTemplet("当前最后一张幻灯片中艺术字字号未设置为80磅");
                        scorepoint1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorepoint1_7.getResult());
                        totalScore += scorepoint1_7.getUserScore();
                        foreach (string item in scorepoint1_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Looks at slide 2's body placeholder and compares the preset id and
                        // preset class of animation entry 1. The two keys together identify an
                        // effect and its category.
                        ScorePoint scorepoint2_1 = new ScorePoint("2.1", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 2, "", "body", new List<string>() { "内容", "文本" }, 1, 1,new List<int> { 1 }, new List<string>() { "1_cTn_presetID","1_cTn_presetClass" }));
                        scorepoint2_1.setDescription("ys.pptx中，第二张幻灯片中文本的动画效果应设置为“进入-回旋”");
                        scorepoint2_1.setSolution("");
                        scorepoint2_1.setTotalScore(1.2);
                        scorepoint2_1.setWrongInfoTemplet("当前第二张幻灯片中文本的动画效果设置错误");
                        scorepoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorepoint2_1.getResult());
                        totalScore += scorepoint2_1.getUserScore();
                        foreach (string item in scorepoint2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Targets the word given as text on slide 2's body placeholder, passing an
                        // empty string and null for the last two arguments.
                        ScorePoint scorepoint2_2 = new ScorePoint("2.2", CheckPrs.CheckHyperlink(ref user_doc, ref answer_doc, 2, "天坛", "body", new List<string>() { "内容", "文本" }, 1,"", null));
                        scorepoint2_2.setDescription("ys.pptx中，第二张幻灯片中应为“天坛”一词添加超链接，链接到第六张幻灯片");
                        scorepoint2_2.setSolution("");
                        scorepoint2_2.setTotalScore(1.2);
                        scorepoint2_2.setWrongInfoTemplet("当前“天坛”超链接未设置正确");
                        scorepoint2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorepoint2_2.getResult());
                        totalScore += scorepoint2_2.getUserScore();
                        foreach (string item in scorepoint2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Unlike point 1.4, this selects slide 3 by its position counted from the
                        // start.
                        ScorePoint scorepoint3_1 = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 3 }, false));

                        scorepoint3_1.setDescription("ys.pptx中，第三张幻灯片的版式应设置为两栏内容");
                        scorepoint3_1.setSolution("");
                        scorepoint3_1.setTotalScore(1.0);
                        // This template, unlike the others, carries a {refValue} placeholder.
                        scorepoint3_1.setWrongInfoTemplet("当前第三张幻灯片的版式未设置为{refValue}");
                        scorepoint3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorepoint3_1.getResult());
                        totalScore += scorepoint3_1.getUserScore();
                        foreach (string item in scorepoint3_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The four numbers locate the picture on slide 3, and only its image_hash
                        // is compared, so the inserted image must be the same picture as in the
                        // answer file.
                        ScorePoint scorepoint3_2 = new ScorePoint("3.2", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 3657600, 0, 12192000, 6858000, new List<string>() { "image_hash" }));
                        scorepoint3_2.setDescription("ys.pptx中，第三张幻灯片右侧的内容框应插入考生文件夹下的图片“gugong.jpg”");
                        scorepoint3_2.setSolution("");
                        scorepoint3_2.setTotalScore(1.0);
                        scorepoint3_2.setWrongInfoTemplet("当前第三张幻灯片右侧的内容框未插入图片“gugong.jpg”");
                        scorepoint3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorepoint3_2.getResult());
                        totalScore += scorepoint3_2.getUserScore();
                        foreach (string item in scorepoint3_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Passes the same four locating numbers as point 3.2; they must stay
                        // identical so both points examine the same picture. The keys compare the
                        // preset id and class of animation entry 1.
                        ScorePoint scorepoint3_3 = new ScorePoint("3.3", CheckPrs.CheckPictureAnimationsInSlideR(ref user_doc, ref answer_doc, 3, 3657600, 0, 12192000, 6858000 ,1, 1, new List<int> { 1 }, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" } ));
                        scorepoint3_3.setDescription("ys.pptx中，第三张幻灯片中的图片动画效果应设置为“进入-百叶窗”");
                        scorepoint3_3.setSolution("");
                        scorepoint3_3.setTotalScore(1.2);
                        scorepoint3_3.setWrongInfoTemplet("当前图片的动画效果未设置正确");
                        scorepoint3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorepoint3_3.getResult());
                        totalScore += scorepoint3_3.getUserScore();
                        foreach (string item in scorepoint3_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Slides 1 through 7 are listed explicitly. The keys pair each slide's
                        // transition value ("1" to "7") with its direction ("1_dir" to "7_dir"),
                        // so both the effect and its orientation must match on every listed slide.
                        ScorePoint scorepoint4_1 = new ScorePoint("4.1", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 1, 2, 3, 4, 5, 6, 7 }, new List<string>() { "1", "2","3","4","5","6","7","1_dir","2_dir","3_dir","4_dir","5_dir","6_dir","7_dir" } ));
                        scorepoint4_1.setDescription("ys.pptx中，所有幻灯片的切换方式应设置为“水平百叶窗”");
                        scorepoint4_1.setSolution("");
                        scorepoint4_1.setTotalScore(1.2);
                        scorepoint4_1.setWrongInfoTemplet("当前未将所有的幻灯片设置为“水平百叶窗”");
                        scorepoint4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorepoint4_1.getResult());
                        totalScore += scorepoint4_1.getUserScore();
                        foreach (string item in scorepoint4_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Only slide 1's colour scheme name is read, and CheckMode.Has is passed
                        // instead of an exact value. This fits a description that accepts any
                        // suitable design template.
                        ScorePoint scorepoint4_2 = new ScorePoint("4.2", CheckPrs.CheckColorScheme(ref user_doc, ref answer_doc, new List<int>() { 1 }, new List<string>() { "1_clrScheme_name" }, CheckPrs.CheckMode.Has));
                        scorepoint4_2.setDescription("应为整个演示文稿应用一种适当的设计模板");
                        scorepoint4_2.setSolution("");
                        scorepoint4_2.setTotalScore(1.0);
                        scorepoint4_2.setWrongInfoTemplet("当前演示文稿未应用一种模板");
                        scorepoint4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorepoint4_2.getResult());
                        totalScore += scorepoint4_2.getUserScore();
                        foreach (string item in scorepoint4_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    // Reached only after all fourteen blocks, since each catches its own
                    // exceptions; setting the field to null drops the closed document.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Runs whether or not the answer file opened, so the user document is closed on
                // both paths through the inner branch.
                user_doc.Close();
                user_doc = null;
            }
            // The data key is added only when at least one point reached result.Add, so a report
            // with no graded points has no data key at all.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            // OpenDocErrors and WrongInfo are likewise added only when non-empty, so consumers
            // must treat both keys as optional.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score, Count and Style are always present. If point 1.5 throws, for example, Count
            // is 13 and Score lacks that point's share.
            results.Add("Score", totalScore);
            results.Add("Count", result.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
