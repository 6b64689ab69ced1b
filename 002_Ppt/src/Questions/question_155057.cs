/*
 * Grades a submitted presentation against a reference answer file and returns the outcome as a
 * Newtonsoft JObject. Check opens both documents through Common.Open, then runs 76 score-point
 * blocks in sequence. Each block hands both documents to a CheckPrs comparison, sometimes with a
 * local GetPrs-based extractor delegate, and wraps the outcome in a ScorePoint with a description,
 * weight and message template. It then appends the point's result, earned score and messages to
 * shared instance fields. A block that throws records only an exception line. Several blocks
 * accept a slide at either of two positions, because point 9.1 expects one slide to be moved. The
 * opened documents are then closed and the returned object is assembled.
 */
using DocumentFormat.OpenXml.Drawing;
using System;  
using System.Collections.Generic;  
using System.Linq;  
using DocumentFormat.OpenXml.Packaging;  
using DocumentFormat.OpenXml;
using A = DocumentFormat.OpenXml.Drawing;
using P = DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System.Drawing.Imaging;
using V = DocumentFormat.OpenXml.Vml;
namespace Ppt.Questions
{
    /// <summary>
    /// Holds the state of one grading run: the two opened documents and the collections that Check
    /// fills. None of these fields is reset at the start of Check, so they carry whatever an
    /// earlier call on the same instance left in them.
    /// </summary>
    class question_155057
    {
        /// <summary>
        /// The file name handed to Common.Open next to the submission path. It holds the same text
        /// as answer_file, but each constant goes with its own path argument, so the two can be
        /// changed independently.
        /// </summary>
        private const string user_file = "yswg.pptx";
        /// <summary>
        /// The file name handed to Common.Open next to the answer path in the nested open call.
        /// </summary>
        private const string answer_file = "yswg.pptx";
        /// <summary>
        /// Filled through ref by Common.Open. Every check in Check receives it by ref together with
        /// answer_doc. It is closed and set to null at the end of the outer open block, so it is
        /// non-null only while a run is in progress.
        /// </summary>
        private PresentationDocument user_doc;
        /// <summary>
        /// Filled through ref by the nested Common.Open call. It is closed and nulled only inside
        /// the inner block, so it is touched only when it actually opened.
        /// </summary>
        private PresentationDocument answer_doc;
        /// <summary>
        /// The object Check returns. Its properties are added only in the assembly section at the
        /// end of Check: data, OpenDocErrors and WrongInfo when non-empty, and then Score, Count
        /// and Style.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Receives one getResult() entry per score point whose try block reached result.Add, in
        /// execution order. Its length becomes the Count field, so a point that threw before that
        /// call is missing from both data and Count.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Passed by ref to both Common.Open calls, so errors from either open attempt land in this
        /// one array. It is copied into the result only if it holds at least one entry.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Mixes two kinds of entries: wrong-info items copied from each ScorePoint, and the
        /// exception lines written by the catch blocks. Both kinds share the single WrongInfo array
        /// in the result.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore() over the points that got that far. The weights set across
        /// the 76 points add to 15. Two points (1.2 and 9.1) are weighted 0.1 and the other 74 are
        /// weighted 0.2, so 0.2 + 14.8 = 15.
        /// </summary>
        private double totalScore = 0;


        /// <summary>
        /// Returns a fixed status string. It reads no fields and does not depend on Check having
        /// run.
        /// </summary>
        public string Availability()
        {
            // The literal is the whole answer. No document is opened or checked here.
            return "available";
        }

        /// <summary>
        /// Runs the full grading pass and returns the assembled JObject. Score, Count and Style are
        /// always present. The data, OpenDocErrors and WrongInfo properties appear only when their
        /// arrays are non-empty, so a caller must treat them as optional.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // When the submission fails to open, every check is skipped and control falls straight
            // to the assembly section below. The result is then Score 0, Count 0, no data, and
            // whatever Common.Open put into openDocErrors.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // The answer file is opened only after the submission has opened. If this second
                // open fails, no points run, but user_doc is still closed at the end of the outer
                // block.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    #region got score point set
                    #region 1.1:应新建一个演示文稿yswg.pptx;0.2
                    {
                        // Every score point has this shape: build a ScorePoint from a CheckPrs
                        // call, set its text, weight, message template and marking mode, then copy
                        // its result, score and wrong-info into the shared fields. The try covers
                        // the whole sequence, so a failure in one point writes a single exception
                        // line and the next point still runs.
                        try
                        {
                            // The inline extractor reduces a document to a one-key object
                            // recording only whether the reference it receives is null. No key
                            // list is passed, and CheckMode.Equal is used, as in every point of
                            // this file.
                            ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc) {
                                JObject properties = new JObject();
                                // The test is equivalent to doc != null. Both branches add the
                                // same key "doc", so the returned object always has exactly one
                                // property, either true or false.
                                if (!(doc == null))
                                {
                                    properties.Add("doc", true);
                                }
                                else
                                {
                                    properties.Add("doc", false);
                                }
                                return properties;
                            }, null, CheckPrs.CheckMode.Equal));
                            // The description, solution and template are plain strings stored on
                            // the ScorePoint. Of these setters, only the weight affects
                            // totalScore.
                            scorePoint.setDescription("应新建一个演示文稿yswg.pptx");
                            scorePoint.setSolution("");
                            // Weight of this point in the 15-point total. Of the 76 points, only
                            // this point, 1.2, 9.1 and a few others differ from the common pattern
                            // in any way; among the weights, only 1.2 and 9.1 use 0.1.
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前未存在“yswg.pptx”");
                            // Every point in this file uses this same marking mode with
                            // CheckMode.Equal. A point that needs different marking would be the
                            // first to depart from that pattern.
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            // result.Add happens before the score is summed and the messages are
                            // copied, and all three come after every setter above.
                            result.Add(scorePoint.getResult());
                            // Adds only what this point earned. A point that threw before this
                            // line adds nothing, so the final Score is lower by at most that
                            // point's weight.
                            totalScore += scorePoint.getUserScore();
                            // Copies each wrong-info item one by one into the shared array, rather
                            // than nesting the point's own collection, so WrongInfo stays a flat
                            // list across all points.
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            // The line carries the point id and the exception message. The point
                            // then has no entry in data, adds no score, and lowers Count by one,
                            // while the points after it still run.
                            wrongInfo.Add("评分点1.1异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 1.2:yswg.pptx中应新建7张幻灯片
                    {
                        try
                        {
                            // Only the two documents, the integer 0 and the mode are passed. The
                            // number seven appears only in the description and the message, not in
                            // any argument.
                            ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckSlideCount(ref user_doc, ref answer_doc, 0, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("yswg.pptx中应新建7张幻灯片");
                            scorePoint.setSolution("");
                            // One of the two 0.1-weight points; the other is 9.1.
                            scorePoint.setTotalScore(0.1);
                            scorePoint.setWrongInfoTemplet("当前未存在7张幻灯片");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点1.2异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 1.3:第2张幻灯片页脚应插入“秋季养生”四个字;0.2
                    {
                        try
                        {
                            // Footer check for slide 2. "ftr" is the PresentationML placeholder
                            // type for footers. The slide list {2} and the key prefix "2_sp" carry
                            // the same number; 1.4 to 1.8 repeat this call and change only that
                            // number, in both places.
                            ScorePoint scorePoint = new ScorePoint("1.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "ftr", new List<string>() { "页脚" }, 1, new List<string>() { "2_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第2张幻灯片页脚应插入“秋季养生”四个字");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第2张幻灯片的页脚内容未设置正确");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点1.3异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 1.4:第3张幻灯片页脚应插入“秋季养生”四个字;0.2
                    {
                        try
                        {
                            // Footer check at position 3. Like every positional check here, it
                            // reads whatever slide sits third in the submitted deck.
                            ScorePoint scorePoint = new ScorePoint("1.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 3 }, "", "ftr", new List<string>() { "页脚" }, 1, new List<string>() { "3_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第3张幻灯片页脚应插入“秋季养生”四个字");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第3张幻灯片的页脚内容未设置正确");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点1.4异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 1.5:第4张幻灯片页脚应插入“秋季养生”四个字;0.2
                    {
                        try
                        {
                            // Footer check at position 4. After the reorder required by 9.1, this
                            // position holds the slide that was originally fifth, so the check
                            // reads whatever slide ends up fourth.
                            ScorePoint scorePoint = new ScorePoint("1.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "ftr", new List<string>() { "页脚" }, 1, new List<string>() { "4_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第4张幻灯片页脚应插入“秋季养生”四个字");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第4张幻灯片的页脚内容未设置正确");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点1.5异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 1.6:第5张幻灯片页脚应插入“秋季养生”四个字;0.2
                    {
                        try
                        {
                            // Footer check at position 5. After the reorder in 9.1, this is the
                            // slide that was originally sixth.
                            ScorePoint scorePoint = new ScorePoint("1.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "", "ftr", new List<string>() { "页脚" }, 1, new List<string>() { "5_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第5张幻灯片页脚应插入“秋季养生”四个字");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第5张幻灯片的页脚内容未设置正确");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点1.6异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 1.7:第6张幻灯片页脚应插入“秋季养生”四个字;0.2
                    {
                        try
                        {
                            // Footer check at position 6. When the 9.1 move has been done, the
                            // moved table slide sits here.
                            ScorePoint scorePoint = new ScorePoint("1.7", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 6 }, "", "ftr", new List<string>() { "页脚" }, 1, new List<string>() { "6_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第6张幻灯片页脚应插入“秋季养生”四个字");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第6张幻灯片的页脚内容未设置正确");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点1.7异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 1.8:第7张幻灯片页脚应插入“秋季养生”四个字;0.2
                    {
                        try
                        {
                            // Footer check at position 7, the final slide, whose position is not
                            // changed by the 9.1 move.
                            ScorePoint scorePoint = new ScorePoint("1.8", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 7 }, "", "ftr", new List<string>() { "页脚" }, 1, new List<string>() { "7_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第7张幻灯片页脚应插入“秋季养生”四个字");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第7张幻灯片的页脚内容未设置正确");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点1.8异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 1.9:第2张幻灯片编号内容应为“2”;0.2
                    {
                        try
                        {
                            // "sldNum" is the PresentationML placeholder type for slide numbers.
                            // This call has the same slide list and "2_sp" key as 1.3, so 1.3 and
                            // 1.9 differ only in the placeholder type and the names list.
                            ScorePoint scorePoint = new ScorePoint("1.9", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "sldNum", new List<string>() { "编号"}, 1, new List<string>() { "2_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第2张幻灯片编号内容应为“2”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前幻灯片编号设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点1.9异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 1.10:第3张幻灯片编号内容应为“3”;0.2
                    {
                        try
                        {
                            // Slide-number check at position 3. The expected number in the
                            // description matches the position, which is also the number given in
                            // the slide list and the key prefix.
                            ScorePoint scorePoint = new ScorePoint("1.10", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 3 }, "", "sldNum", new List<string>() { "编号" }, 1, new List<string>() { "3_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第3张幻灯片编号内容应为“3”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前幻灯片编号设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点1.10异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 1.11:第4张幻灯片编号内容应为“4”;0.2
                    {
                        try
                        {
                            // Slide-number check at position 4, with key prefix "4_sp" matching
                            // the slide list.
                            ScorePoint scorePoint = new ScorePoint("1.11", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 4 }, "", "sldNum", new List<string>() { "编号" }, 1, new List<string>() { "4_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第4张幻灯片编号内容应为“4”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前幻灯片编号设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点1.11异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 1.12:第5张幻灯片编号内容应为“5”;0.2
                    {
                        try
                        {
                            // Slide-number check at position 5, with key prefix "5_sp" matching
                            // the slide list.
                            ScorePoint scorePoint = new ScorePoint("1.12", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 5 }, "", "sldNum", new List<string>() { "编号" }, 1, new List<string>() { "5_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第5张幻灯片编号内容应为“5”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前幻灯片编号设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点1.12异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 1.13:第6张幻灯片编号内容应为“6”;0.2
                    {
                        try
                        {
                            // Slide-number check at position 6, with key prefix "6_sp" matching
                            // the slide list.
                            ScorePoint scorePoint = new ScorePoint("1.13", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 6 }, "", "sldNum", new List<string>() { "编号" }, 1, new List<string>() { "6_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第6张幻灯片编号内容应为“6”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前幻灯片编号设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点1.13异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 1.14:第7张幻灯片编号内容应为“7”;0.2
                    {
                        try
                        {
                            // Slide-number check at position 7, the last of the six slide-number
                            // points. Slide 1 has neither a footer point nor a slide-number point.
                            ScorePoint scorePoint = new ScorePoint("1.14", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 7 }, "", "sldNum", new List<string>() { "编号" }, 1, new List<string>() { "7_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第7张幻灯片编号内容应为“7”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前幻灯片编号设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点1.14异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 1.15:整个演示文稿应用“切片”主题;0.2
                    {
                        try
                        {
                            // The only argument besides the documents and the mode is an empty
                            // string. The theme name appears only in the description and the
                            // message.
                            ScorePoint scorePoint = new ScorePoint("1.15", CheckPrs.CheckTheme(ref user_doc, ref answer_doc, "", CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("整个演示文稿应用“切片”主题");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前主题未设置为“切片”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点1.15异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 1.16:放映方式应为“观众自行浏览（窗口）”;0.2
                    {
                        try
                        {
                            // Takes only the two documents and the mode, with no slide list or key
                            // list, so the setting checked belongs to the whole presentation.
                            ScorePoint scorePoint = new ScorePoint("1.16", CheckPrs.CheckPlayMode(ref user_doc, ref answer_doc, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("放映方式应为“观众自行浏览（窗口）”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前放映类型未设置为“观众自行浏览”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点1.16异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 2.1:第1张幻灯片中，版式应为“标题幻灯片”;0.2
                    {
                        try
                        {
                            // Layout check for slide 1. The bool argument is false here and in
                            // 3.1, 4.1 and 8.1, and also in the GetSlideLayout calls of 5.1, 6.1
                            // and 7.1.
                            ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 1 }, false, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第1张幻灯片中，版式应为“标题幻灯片”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            // The template keeps a "{refValue}" token in the text, as 3.1 and 4.1
                            // do. The fixed messages of 5.1, 6.1, 7.1 and 8.1 spell out the layout
                            // name instead.
                            scorePoint.setWrongInfoTemplet("当前第1张幻灯片的版式不是“{refValue}”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点2.1异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 2.2:第1张幻灯片中，主标题应为“秋季养生保健”;0.2
                    {
                        try
                        {
                            // "ctrTitle" is the placeholder type of a title slide's main title;
                            // slides 2 and 3 use "title" instead. The bare key "1_sp" is reused by
                            // 2.4 to 2.7 with longer suffixes.
                            ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题" }, 1, new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第1张幻灯片中，主标题应为“秋季养生保健”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第1张幻灯片主标题内容设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点2.2异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 2.3:第1张幻灯片中，副标题应为“社区卫生服务中心”;0.2
                    {
                        try
                        {
                            // "subTitle" is the placeholder type of the title slide's subtitle.
                            // The names list switches to {"副标题"}, while the key stays "1_sp".
                            ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<string>() { "副标题" }, 1, new List<string>() { "1_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第1张幻灯片中，副标题应为“社区卫生服务中心”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第1张幻灯片副标题内容设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点2.3异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 2.4:第1张幻灯片中，主标题应为黑体;0.2
                    {
                        try
                        {
                            // The key continues "1_sp" with the path txBody, p0, r0, rPr, ea,
                            // typeface. So the font read is the East Asian typeface of the first
                            // run in the first paragraph. A title whose later runs use another
                            // font is judged by that first run alone.
                            ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_ea_typeface" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第1张幻灯片中，主标题应为黑体");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第1张幻灯片主标题字体设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点2.4异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 2.5:第1张幻灯片中，主标题应为88磅字;0.2
                    {
                        try
                        {
                            // Same path as 2.4, ending at sz. DrawingML stores sz in hundredths of
                            // a point, so the 88 points in the description correspond to 8800.
                            ScorePoint scorePoint = new ScorePoint("2.5", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "ctrTitle", new List<string>() { "标题" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第1张幻灯片中，主标题应为88磅字");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第1张幻灯片主标题字号设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点2.5异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 2.6:第1张幻灯片中，副标题应为微软雅黑;0.2
                    {
                        try
                        {
                            // The same first-run East Asian typeface key as 2.4, read from the
                            // subtitle placeholder.
                            ScorePoint scorePoint = new ScorePoint("2.6", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<string>() { "副标题" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_ea_typeface" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第1张幻灯片中，副标题应为微软雅黑");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第1张幻灯片副标题字体设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点2.6异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 2.7:第1张幻灯片中，副标题应为32磅字;0.2
                    {
                        try
                        {
                            // Subtitle font size through the sz attribute of the first run. In
                            // hundredths of a point, the 32 points in the description are 3200.
                            ScorePoint scorePoint = new ScorePoint("2.7", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 1 }, "", "subTitle", new List<string>() { "副标题" }, 1, new List<string>() { "1_sp_txBody_p0_r0_rPr_sz" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第1张幻灯片中，副标题应为32磅字");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第1张幻灯片副标题字号设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点2.7异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 3.1:第2张幻灯片中，版式应为“标题和内容”;0.2
                    {
                        try
                        {
                            // Layout check at position 2, made the same way as 2.1 with the slide
                            // list changed.
                            ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 2 }, false, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第2张幻灯片中，版式应为“标题和内容”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第2张幻灯片的版式不是“{refValue}”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点3.1异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 3.2:第2张幻灯片中，标题应为“秋季养生”;0.2
                    {
                        try
                        {
                            // Title check for slide 2 through the "title" placeholder type and the
                            // "2_sp" key, the same key the footer and slide-number points of slide
                            // 2 use.
                            ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 2 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "2_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第2张幻灯片中，标题应为“秋季养生”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第2张幻灯片主标题内容设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点3.2异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 3.3:第2张幻灯片中，内容区应为SC.docx相应文本;0.2
                    // Extractor for 3.3. It reads the body placeholder of slide 2 and copies each
                    // returned property with ASCII spaces removed, so "A B" and "AB" produce the
                    // same value. Tabs, line breaks and full-width spaces are kept. It is declared
                    // before its block as a local delegate so the try below can pass it.
                    GetPrs.GetPropertiesDelegate getOneSlidePptBodyContent = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();
                        // The names list {"内容"} and the count 1 narrow which body shape is read.
                        // The result is a JObject whose keys are already unique, so the Add calls
                        // below cannot hit a duplicate name.
                        foreach (KeyValuePair<String, JToken> kvp in GetPrs.GetShapeProperties(ref doc, new List<int>() { 2 }, "", "body", new List<string>() { "内容" }, 1, new List<string>() { "2_sp" }))
                        {
                            // Calling ToString on a string value yields its raw text. Replace(" ",
                            // "") removes only U+0020 characters.
                            properties.Add(kvp.Key, kvp.Value.ToString().Replace(" ", ""));
                        }
                        return properties;
                    };
                    {
                        try
                        {
                            // The extractor is passed with a null key list, in the same way as
                            // 1.1's inline extractor.
                            ScorePoint scorePoint = new ScorePoint("3.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getOneSlidePptBodyContent, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第2张幻灯片中，内容区应为SC.docx文档相应文本");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第2张幻灯片内容区的内容设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点3.3异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 3.4:第2张幻灯片中，内容文本动画应为“进入-飞入”;0.2
                    // Extractor shared by 3.4 and 3.5. It gathers the preset class, ID and subtype
                    // of the slide-2 body shape's animation under the three short names below,
                    // picking each one out of GetShapeAnimationsR's output by substring match.
                    GetPrs.GetPropertiesDelegate getOneSlidePptBodyContentAnimation = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();
                        // This empty object is replaced by the lookup result two statements later.
                        JObject tmp = new JObject();
                        List<string> needPropertyName = new List<string>();
                        needPropertyName.Add("1_cTn_presetClass");
                        needPropertyName.Add("1_cTn_presetID");
                        needPropertyName.Add("1_cTn_presetSubtype");
                        // The names list {"文本", "内容"} accepts a shape whose name contains either
                        // word. The numeric arguments and the trailing true are the same as in the
                        // title extractor of 3.6.
                        tmp = GetPrs.GetShapeAnimationsR(ref doc, 2, "", "body", new List<string>() { "文本", "内容" }, 1, 1, new List<int>() { 1 }, true);
                        // The outer loop walks the wanted names and the inner loop walks the
                        // returned keys. For each wanted name, the first key that contains it
                        // wins, and break ends the search. Contains is a substring test, so
                        // "11_cTn_presetClass" would also match "1_cTn_presetClass"; the earlier
                        // key in tmp's order then decides. A name that matches no key is left out
                        // of the result.
                        foreach (string wrongProperty in needPropertyName)
                        {
                            foreach (KeyValuePair<String, JToken> keyValuePair in tmp)
                            {
                                if (keyValuePair.Key.Contains(wrongProperty) == true)
                                {
                                    // The indexer assignment would overwrite rather than throw on
                                    // a repeat. Here each wanted name is written at most once,
                                    // because the break follows the first match.
                                    properties[wrongProperty] = keyValuePair.Value;
                                    break;
                                }
                            }
                        }
                        return properties;
                    };
                    {
                        try
                        {
                            // Passes presetClass and presetID, the two keys for the effect type.
                            // presetSubtype is left for 3.5, so the effect and its direction are
                            // scored as separate 0.2 points.
                            ScorePoint scorePoint = new ScorePoint("3.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getOneSlidePptBodyContentAnimation, new List<string>(){"1_cTn_presetClass","1_cTn_presetID"}, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第2张幻灯片中，内容文本动画应为“进入-飞入”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，内容文本的动画设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点3.4异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 3.5:第2张幻灯片中，内容文本动画方向应为“自右下部”;0.2
                    {
                        try
                        {
                            // Reuses the 3.4 extractor with only presetSubtype in the key list. A
                            // wrong direction with the right effect therefore loses this point
                            // alone.
                            ScorePoint scorePoint = new ScorePoint("3.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getOneSlidePptBodyContentAnimation, new List<string>() { "1_cTn_presetSubtype" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第2张幻灯片中，内容文本动画方向应为“自右下部”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，内容文本的动画方向设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点3.5异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 3.6:第2张幻灯片中，标题动画应为“进入-劈裂”;0.2
                    // Title counterpart of the body extractor above. It uses the same three wanted
                    // names and the same first-substring-match rule, but the lookup targets the
                    // "title" placeholder with the names list {"标题"}.
                    GetPrs.GetPropertiesDelegate getOneSlidePptTitleContentAnimation = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();
                        JObject tmp = new JObject();
                        List<string> needPropertyName = new List<string>();
                        needPropertyName.Add("1_cTn_presetClass");
                        needPropertyName.Add("1_cTn_presetID");
                        needPropertyName.Add("1_cTn_presetSubtype");
                        // Differs from the body lookup in 3.4 only in the placeholder type and the
                        // names list. The slide number, counts, list {1} and trailing true are
                        // unchanged.
                        tmp = GetPrs.GetShapeAnimationsR(ref doc, 2, "", "title", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
                        // The same nested search as in the body extractor. Each wanted name takes
                        // the value of the first returned key that contains it, and a name with no
                        // match stays absent.
                        foreach (string wrongProperty in needPropertyName)
                        {
                            foreach (KeyValuePair<String, JToken> keyValuePair in tmp)
                            {
                                if (keyValuePair.Key.Contains(wrongProperty) == true)
                                {
                                    properties[wrongProperty] = keyValuePair.Value;
                                    break;
                                }
                            }
                        }
                        return properties;
                    };
                    {
                        try
                        {
                            // Effect type of the title animation, scored through presetClass and
                            // presetID.
                            ScorePoint scorePoint = new ScorePoint("3.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getOneSlidePptTitleContentAnimation, new List<string>() { "1_cTn_presetClass", "1_cTn_presetID" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第2张幻灯片中，标题动画应为“进入-劈裂”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，标题的动画设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点3.6异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 3.7:第2张幻灯片中，标题动画方向应为“中央向左右展开”;0.2
                    {
                        try
                        {
                            // Direction of the title animation, scored through presetSubtype alone
                            // from the same extractor.
                            ScorePoint scorePoint = new ScorePoint("3.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getOneSlidePptTitleContentAnimation, new List<string>() { "1_cTn_presetSubtype" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第2张幻灯片中，标题动画方向应为“中央向左右展开”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第2张幻灯片中，标题的动画方向设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点3.7异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 3.8:第2张幻灯片中，动画顺序应是先标题后内容文本;0.2
                    // Builds up to two flags for slide 2: "title" when the title-animation lookup
                    // returns more than one property, and "body" when the body lookup does. Count
                    // > 1 needs at least two entries, so a lookup returning exactly one property
                    // leaves its flag out. If neither lookup qualifies, the object is empty.
                    GetPrs.GetPropertiesDelegate getAnimationSort = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();
                        // The title lookup is given the list {1} and the body lookup below is
                        // given {2}; the region heading asks for the title before the body text.
                        // Count here is the number of properties in the returned JObject.
                        if (GetPrs.GetShapeAnimations(ref doc, 2, "", "title", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true).Count > 1)
                        {
                            properties.Add("title", true);
                        }
                        // This names list is {"内容", "文本"}, the reverse of the order in the 3.4
                        // extractor. Since each name is matched separately, either word still
                        // qualifies.
                        if (GetPrs.GetShapeAnimations(ref doc, 2, "", "body", new List<string>() { "内容","文本" }, 1, 1, new List<int>() { 2 }, true).Count > 1)
                        {
                            properties.Add("body", true);
                        }
                        return properties;
                    };
                    {
                        try
                        {
                            // The extractor's object, holding at most the keys "title" and "body",
                            // is passed with a null key list.
                            ScorePoint scorePoint = new ScorePoint("3.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimationSort, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第2张幻灯片中，动画顺序应是先标题后内容文本");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前动画顺序未设置为先标题后内容文本");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点3.8异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 4.1:第3张幻灯片中，版式应为“两栏内容”;0.2
                    {
                        try
                        {
                            // Layout check at position 3, made the same way as 2.1.
                            ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 3 }, false, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第3张幻灯片中，版式应为“两栏内容”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第3张幻灯片的版式不是“{refValue}”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点4.1异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 4.2:第3张幻灯片中，标题应为“养生特点”;0.2
                    {
                        try
                        {
                            // Title check for slide 3 with the "3_sp" key, following the pattern
                            // of 3.2.
                            ScorePoint scorePoint = new ScorePoint("4.2", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 3 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "3_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第3张幻灯片中，标题应为“养生特点”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第3张幻灯片主标题内容设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点4.2异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 4.3:第3张幻灯片中，右侧内容区应插入图片PPT1.jpg;0.2
                    {
                        try
                        {
                            // Locates the picture on slide 3 with four numeric arguments. The same
                            // slide number and four numbers are repeated in 4.4, 4.5, 4.6, 4.7 and
                            // 4.10, so they have to be edited together. This point reads only the
                            // "image_hash" key.
                            ScorePoint scorePoint = new ScorePoint("4.3", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 3657600, 0, 12192000, 6858000, new List<string>() { "image_hash" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第3张幻灯片中，右侧内容区应插入图片PPT1.jpg");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第3张幻灯片中右侧内容区未插入图片“PPT1.jpg”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点4.3异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 4.4:第3张幻灯片中，图片应为“金属椭圆”;0.2
                    {
                        try
                        {
                            // The picture style is judged on three attributes at once, named by
                            // the key paths: the preset geometry, the line's solid fill colour,
                            // and the outer-shadow blur radius.
                            ScorePoint scorePoint = new ScorePoint("4.4", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 3657600, 0, 12192000, 6858000, new List<string>() { "pic_spPr_prstGeom_prst", "pic_spPr_ln_solidFill_srgbClr_val", "pic_spPr_effectLst_outerShdw_blurRad" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第3张幻灯片中，图片应为“金属椭圆”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前图片样式设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点4.4异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 4.5:第3张幻灯片中，图片效果应为“发光-深绿，8pt发光，个性色4”;0.2
                    {
                        try
                        {
                            // The four keys cover the glow radius, its scheme colour, and that
                            // colour's satMod and alpha modifiers. DrawingML measures the glow
                            // radius in EMU at 12700 per point, so the 8 pt in the description is
                            // 101600.
                            ScorePoint scorePoint = new ScorePoint("4.5", CheckPrs.CheckPicturePropertiesInSlide(ref user_doc, ref answer_doc, 3, 3657600, 0, 12192000, 6858000, new List<string>() { "pic_spPr_effectLst_glow_rad", "pic_spPr_effectLst_glow_schemeClr_val", "pic_spPr_effectLst_glow_schemeClr_satMod_val", "pic_spPr_effectLst_glow_schemeClr_alpha_val" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第3张幻灯片中，图片效果应为“发光-深绿，8pt发光，个性色4”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前图片效果设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点4.5异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 4.6:第3张幻灯片中，图片动画应为“强调-陀螺旋”;0.2
                    {
                        try
                        {
                            // Uses the same picture arguments as 4.3. The following 1, 1 and list
                            // {1} are passed as in the 4.7 and 4.10 picture lookups. Only the
                            // effect's preset ID and class are compared; direction is left to 4.7.
                            ScorePoint scorePoint = new ScorePoint("4.6", CheckPrs.CheckPictureAnimationsInSlideR(ref user_doc, ref answer_doc, 3, 3657600, 0, 12192000, 6858000, 1, 1, new List<int>() {1}, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第3张幻灯片中，图片动画应为“强调-陀螺旋”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前图片未设置“强调-陀螺旋”动画");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点4.6异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 4.7:第3张幻灯片中，图片动画方向应为“逆时针”;0.2
                    // Extractor for 4.7. It sets "dir" only when a returned key containing
                    // "1_animRot_by" holds a negative integer: "-1000" sets it, while "1000" or
                    // "0" does not. Only the sign matters, not the size. With no negative match,
                    // the object is empty.
                    GetPrs.GetPropertiesDelegate getOneSlidePptPictureContentAnimation = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();
                        foreach (KeyValuePair<String, JToken> keyValuePair in GetPrs.GetPictureAnimationsR(ref doc, 3, 3657600, 0, 12192000, 6858000, 1, 1, new List<int>() { 1 }))
                        {
                            // The && short-circuits, so int.Parse runs only on matching keys.
                            // int.Parse throws on text that is not a whole number within int
                            // range. A second matching negative key would reach Add with the
                            // existing "dir" name, and JObject.Add throws on a repeated name.
                            if (keyValuePair.Key.Contains("1_animRot_by") && int.Parse(keyValuePair.Value.ToString()) < 0)
                            {
                                properties.Add("dir", true);
                            }
                        }
                        return properties;
                    };
                    {
                        try
                        {
                            // The extractor's one-flag object is passed with a null key list, in
                            // the same way as 3.8.
                            ScorePoint scorePoint = new ScorePoint("4.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getOneSlidePptPictureContentAnimation, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第3张幻灯片中，图片动画方向应为“逆时针”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前图片动画方向未设置为“逆时针”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点4.7异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 4.8:第3张幻灯片中，左侧内容区应插入SC.docx文档中的相应文本;0.2
                    // Extractor for 4.8. It has the same shape as the 3.3 extractor, but reads the
                    // slide-3 body placeholder with the key "3_sp" and removes ASCII spaces from
                    // each value.
                    GetPrs.GetPropertiesDelegate getOneSlidePptBodyContent1 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();
                        foreach (KeyValuePair<String, JToken> kvp in GetPrs.GetShapeProperties(ref doc, new List<int>() { 3 }, "", "body", new List<string>() { "内容" }, 1, new List<string>() { "3_sp" }))
                        {
                            properties.Add(kvp.Key, kvp.Value.ToString().Replace(" ", ""));
                        }
                        return properties;
                    };
                    {
                        try
                        {
                            // Content-text point for slide 3, passed with a null key list like
                            // 3.3.
                            ScorePoint scorePoint = new ScorePoint("4.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getOneSlidePptBodyContent1, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第3张幻灯片中，左侧内容区应插入SC.docx文档中的相应文本");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第3张幻灯片内容区的内容设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点4.8异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 4.9:第3张幻灯片中，文本动画应为“进入-棋盘”;0.2
                    // Extractor for 4.9. It follows the 3.4 pattern but asks only for presetClass
                    // and presetID, since no direction point follows for this text animation.
                    GetPrs.GetPropertiesDelegate getOneSlidePptBodyContentAnimation1 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();
                        JObject tmp = new JObject();
                        List<string> needPropertyName = new List<string>();
                        needPropertyName.Add("1_cTn_presetClass");
                        needPropertyName.Add("1_cTn_presetID");
                        // The lookup targets slide 3's body shape, with the same names list and
                        // numeric arguments as the slide-2 body extractor.
                        tmp = GetPrs.GetShapeAnimationsR(ref doc, 3, "", "body", new List<string>() { "文本", "内容" }, 1, 1, new List<int>() { 1 }, true);
                        foreach (string wrongProperty in needPropertyName)
                        {
                            foreach (KeyValuePair<String, JToken> keyValuePair in tmp)
                            {
                                if (keyValuePair.Key.Contains(wrongProperty) == true)
                                {
                                    properties[wrongProperty] = keyValuePair.Value;
                                    break;
                                }
                            }
                        }
                        return properties;
                    };
                    {
                        try
                        {
                            // The key list names exactly the two properties the extractor can
                            // produce.
                            ScorePoint scorePoint = new ScorePoint("4.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getOneSlidePptBodyContentAnimation1, new List<string>() { "1_cTn_presetClass", "1_cTn_presetID" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第3张幻灯片中，文本动画应为“进入-棋盘”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第3张幻灯片中，内容文本的动画设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点4.9异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 4.10:第3张幻灯片中，动画顺序应是先文本后图片;0.2
                    // Extractor for 4.10. The text-animation lookup uses the list {1} and its flag
                    // is stored under "title". The picture-animation lookup uses {2, 3} and its
                    // flag is stored under "body". As in 3.8, each flag needs more than one
                    // returned property.
                    GetPrs.GetPropertiesDelegate getAnimationSort1 = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();
                        // The names list {"内容", "文本"} and the list {1} match the text shape read
                        // in 4.9.
                        if (GetPrs.GetShapeAnimations(ref doc, 3, "", "body", new List<string>() { "内容","文本" }, 1, 1, new List<int>() { 1 }, true).Count > 1)
                        {
                            properties.Add("title", true);
                        }
                        // Uses the same slide and four picture arguments as 4.3 to 4.7, with the
                        // list {2, 3} in place of {1}.
                        if (GetPrs.GetPictureAnimations(ref doc, 3, 3657600, 0, 12192000, 6858000, 1, 1, new List<int>() { 2, 3 }).Count > 1)
                        {
                            properties.Add("body", true);
                        }
                        return properties;
                    };
                    {
                        try
                        {
                            // Order point for slide 3, passed with a null key list like 3.8.
                            ScorePoint scorePoint = new ScorePoint("4.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAnimationSort1, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第3张幻灯片中，动画顺序应是先文本后图片");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前动画顺序未设置为先文本后图片");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点4.10异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 5.1:第4张幻灯片中，版式应为“标题和内容”;0.2
                    {
                        try
                        {
                            // The layouts of slides 4 and 6 are both examined, and any one equal
                            // to "标题和内容" sets "layout". The point therefore passes whether the
                            // table slide is still at 4 or has been moved to 6 as 9.1 asks. With
                            // no match, the object is empty.
                            ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate(ref PresentationDocument doc) {
                                JObject properties = new JObject();
                                // The false argument matches the one passed to CheckSlideLayout in
                                // 2.1.
                                foreach (KeyValuePair<String, JToken> layout in GetPrs.GetSlideLayout(ref doc, new List<int>() { 4,6 }, false))
                                {
                                    // This is an exact, ordinal string comparison against the
                                    // layout name returned for each slide.
                                    if (layout.Value.ToString() == "标题和内容")
                                    {
                                        properties.Add("layout", true);
                                        // Stops at the first match. Add therefore runs at most
                                        // once and cannot meet an existing "layout" key.
                                        break;
                                    }
                                }
                                return properties;
                            }, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第4张幻灯片中，版式应为“标题和内容”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第4张幻灯片的版式不是“标题和内容”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点5.1异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 5.2:第4张幻灯片中，标题应为“秋鱼推荐”;0.2
                    {
                        try
                        {
                            // Looks for the title text on slide 4 first and falls back to slide 6.
                            // Either hit produces the same {"title": true}, so the point scores
                            // the same before and after the 9.1 move. Contains is a substring
                            // test, so extra text around the words still passes.
                            ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc) {
                                JObject properties = new JObject();
                                // A missing key makes the JObject indexer return null. The null
                                // test before ToString avoids a NullReferenceException.
                                JObject titleProperties = GetPrs.GetShapeProperties(ref doc, new List<int>() { 4 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "4_sp" });
                                if (titleProperties["4_sp"]!=null && titleProperties["4_sp"].ToString().Contains("秋鱼推荐"))
                                {
                                    properties.Add("title", true);
                                }
                                else
                                {
                                    // Runs only when slide 4's title is missing or lacks the text.
                                    // The key prefix changes with the slide number, from "4_sp" to
                                    // "6_sp".
                                    titleProperties = GetPrs.GetShapeProperties(ref doc, new List<int>() { 6 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "6_sp" });
                                    if (titleProperties["6_sp"] != null && titleProperties["6_sp"].ToString().Contains("秋鱼推荐"))
                                        properties.Add("title", true);
                                }
                                return properties;
                            }, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第4张幻灯片中，标题应为“秋鱼推荐”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第4张幻灯片主标题内容设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点5.2异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 5.3:第4张幻灯片中，内容区应插入7行2列表格;0.2
                    {
                        try
                        {
                            // Copies the table's row count and grid column count, named by the two
                            // keys. Slide 4 is read first and slide 6 is the fallback. A 7-row,
                            // 2-column table would give values of 7 and 2 under these keys.
                            ScorePoint scorePoint = new ScorePoint("5.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate(ref PresentationDocument doc) {
                                JObject properties = new JObject();
                                JObject tmp = GetPrs.GetTablePropertiesInSlide(ref doc, 4,"",0,0,12192000,6858000,1,new List<string>(){ "tbl_tr_cnt", "tbl_gridCol_cnt" });
                                // HasValues is false for an empty JObject, and that is the only
                                // condition that triggers the fallback.
                                if (tmp.HasValues)
                                {
                                    foreach (var item in tmp)
                                    {
                                        properties.Add(item.Key, item.Value);
                                    }
                                }
                                else
                                {
                                    // The fallback result is copied even when it is empty, which
                                    // leaves properties empty.
                                    tmp = GetPrs.GetTablePropertiesInSlide(ref doc, 6, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tbl_tr_cnt", "tbl_gridCol_cnt" });
                                    foreach (var item in tmp)
                                    {
                                        properties.Add(item.Key, item.Value);
                                    }
                                }
                                return properties;
                            }, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第4张幻灯片中，内容区应插入7行2列表格");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第4张幻灯片内容区未插入7行2列的表格");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点5.3异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 5.4:第4张幻灯片中，表格样式应为“中度样式1-强调2”;0.2
                    {
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("5.4", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc) {
                                JObject properties = new JObject();
                                // Same slide-4-then-slide-6 fallback as 5.3, but the key is the
                                // table style ID. In PresentationML that ID is a GUID string, so
                                // the value read is the style's ID, not its display name.
                                JObject tmp = GetPrs.GetTablePropertiesInSlide(ref doc, 4, "", 0, 0, 9144000, 6858000, 1, new List<string>() { "tblPr_tableStyleId" });
                                if (tmp.HasValues)
                                {
                                    foreach (var item in tmp)
                                    {
                                        properties.Add(item.Key, item.Value);
                                    }
                                }
                                else
                                {
                                    // Slide 6 is read only when slide 4 gave no table properties
                                    // at all.
                                    tmp = GetPrs.GetTablePropertiesInSlide(ref doc, 6, "", 0, 0, 9144000, 6858000, 1, new List<string>() { "tblPr_tableStyleId" });
                                    foreach (var item in tmp)
                                    {
                                        properties.Add(item.Key, item.Value);
                                    }
                                }
                                return properties;
                            }, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第4张幻灯片中，表格样式应为“中度样式1-强调2”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前表格样式未设置为“中度样式1-强调2”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点5.4异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 5.5:第4张幻灯片中，第1列列宽应为3厘米;0.2
                    // Extractor for 5.5 and 5.6. It finds the table's graphic frame on slide 4,
                    // else on slide 6, and flattens the attributes of its first Table into tmp. It
                    // then converts the first two grid-column widths from EMU to centimetres at
                    // 360000 EMU per cm, so w=1080000 gives 3 and w=7200000 gives 20.
                    GetPrs.GetPropertiesDelegate getGridCol = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();
                        JObject tmp = new JObject();
                        // The slide number and the following arguments match those used for the
                        // table lookups of 5.4, 5.10 and 5.11.
                        DocumentFormat.OpenXml.Presentation.GraphicFrame graphicFrame = Common.GetGraphicFrameOfTable(ref doc, 4, "", 0, 0, 9144000, 6858000, 1);
                        // The fallback runs only when no table frame is found on slide 4.
                        if (graphicFrame == null)
                        {
                            graphicFrame = Common.GetGraphicFrameOfTable(ref doc, 6, "", 0, 0, 9144000, 6858000, 1);
                        }
                        // With no frame on either slide, the object is returned empty.
                        if (graphicFrame != null)
                        {
                            // First() throws InvalidOperationException if the frame contains no
                            // Table element.
                            Table table = graphicFrame.Descendants<Table>().First();
                            // table.LocalName is "tbl", the same prefix that the keys read below
                            // begin with.
                            Common.GetAllAttributes(table, table.LocalName, ref tmp);
                            double widh;
                            // A missing key leaves out its width. A one-column table, for example,
                            // produces "1_colwidth" but no "2_colwidth".
                            if (tmp["tbl_tblGrid_gridCol0_w"] != null)
                            {
                                // Rounds to two decimals, so a width a few EMU off a whole
                                // centimetre still reads as the whole value: 1080010 / 360000 =
                                // 3.0000278, which rounds to 3.
                                widh = Math.Round(Double.Parse(tmp["tbl_tblGrid_gridCol0_w"].ToString()) / 360000, 2);
                                properties.Add("1_colwidth", widh);
                            }
                            if (tmp["tbl_tblGrid_gridCol1_w"] != null)
                            {
                                // Same conversion for the second column: 7200000 / 360000 = 20.
                                widh = Math.Round(Double.Parse(tmp["tbl_tblGrid_gridCol1_w"].ToString())/360000,2);
                                properties.Add("2_colwidth", widh);
                            }
                        }
                        return properties;
                    };
                    {
                        try
                        {
                            // 5.5 passes only "1_colwidth". The block after it reuses the same
                            // extractor with "2_colwidth" as point 5.6, and that block has no
                            // region heading of its own.
                            ScorePoint scorePoint = new ScorePoint("5.5", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getGridCol, new List<string>(){"1_colwidth"}, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第4张幻灯片中，第1列列宽应为3厘米");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第1列列宽设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点5.5异常!(" + ee.Message + ")");
                        }
                    }
                    {
                        try
                        {
                            // Second-column width point, scored as 5.6 with its own 0.2 weight.
                            ScorePoint scorePoint = new ScorePoint("5.6", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getGridCol, new List<string>(){"2_colwidth"}, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第4张幻灯片中，第2列列宽应为20厘米");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第2列列宽设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点5.6异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 5.7:第4张幻灯片中，第1行第1列内容应为“鱼名”;0.2
                    // Extractor for 5.7 and 5.8. It reads the two first-row cells of the table on
                    // slide 4, retrying on slide 6 when nothing comes back, then removes ASCII
                    // spaces from each value that exists. The lookup's own object is modified in
                    // place and returned.
                    GetPrs.GetPropertiesDelegate getFirstAndSecondColText = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();
                        // The initial empty object is discarded here. Keys "1_1tc" and "1_2tc" are
                        // used for the cells that the 5.7 and 5.8 descriptions call row 1 column 1
                        // and row 1 column 2.
                        properties = GetPrs.GetTableCellProperties(ref doc, 4, 1, 1, 1, 1, 2, new List<string>() { "1_1tc", "1_2tc" });
                        // An empty lookup result triggers the slide-6 retry.
                        if (properties.HasValues == false)
                        {
                            properties = GetPrs.GetTableCellProperties(ref doc, 6, 1, 1, 1, 1, 2, new List<string>() { "1_1tc", "1_2tc" });
                        }
                        // The indexer returns null for a missing key, so a cell that is not found
                        // stays absent instead of being replaced with the text "".
                        if (properties["1_1tc"] != null)
                            properties["1_1tc"] = properties["1_1tc"].ToString().Replace(" ", "");
                        if (properties["1_2tc"] != null)
                            properties["1_2tc"] = properties["1_2tc"].ToString().Replace(" ", "");
                        return properties;
                    };
                    {
                        try
                        {
                            // Scores only "1_1tc" from the shared extractor.
                            ScorePoint scorePoint = new ScorePoint("5.7", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getFirstAndSecondColText, new List<string>(){"1_1tc"}, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第4张幻灯片中，第1行第1列内容应为“鱼名”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第1行第1列单元格内容设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点5.7异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 5.8:第4张幻灯片中，第1行第2列内容应为“功效”;0.2
                    {
                        try
                        {
                            // Scores only "1_2tc" from the same extractor as 5.7.
                            ScorePoint scorePoint = new ScorePoint("5.8", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getFirstAndSecondColText, new List<string>(){"1_2tc"}, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第4张幻灯片中，第1行第2列内容应为“功效”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第1行第2列单元格内容设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点5.8异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 5.9:第4张幻灯片中，表格里的内容应正确;0.2
                    // Extractor for 5.9. It reads twelve cells and normalises each value by
                    // removing ASCII spaces, ASCII colons and full-width colons, so "A ：B" and
                    // "A:B" both become "AB". Slide 4 is read first, with slide 6 as the fallback.
                    GetPrs.GetPropertiesDelegate getAllTableCellText = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();
                        JObject tmp = new JObject();
                        // The twelve keys follow the row_col naming that 5.7 and 5.8 use for row
                        // 1, here covering rows 2 to 7 and columns 1 and 2.
                        tmp = GetPrs.GetTableCellProperties(ref doc, 4, 1, 2, 1, 7, 2, new List<string>(){ "2_1tc", "2_2tc", "3_1tc", "3_2tc", "4_1tc", "4_2tc", "5_1tc", "5_2tc", "6_1tc", "6_2tc", "7_1tc", "7_2tc" });
                        // Retries on slide 6 only when slide 4 returned nothing at all.
                        if (tmp.HasValues == false)
                        {
                            tmp = GetPrs.GetTableCellProperties(ref doc, 6, 1, 2, 1, 7, 2, new List<string>() { "2_1tc", "2_2tc", "3_1tc", "3_2tc", "4_1tc", "4_2tc", "5_1tc", "5_2tc", "6_1tc", "6_2tc", "7_1tc", "7_2tc" });
                        }
                        foreach (KeyValuePair<String, JToken> kvp in tmp)
                        {
                            // The keys come from a JObject and are unique, so these Adds cannot
                            // collide. The three Replace calls run in sequence on each value.
                            properties.Add(kvp.Key, kvp.Value.ToString().Replace(" ", "").Replace(":", "").Replace("：", ""));
                        }
                        return properties;
                    };
                    {
                        try
                        {
                            // All twelve normalised cells are in one point, so a single differing
                            // cell affects the whole 0.2.
                            ScorePoint scorePoint = new ScorePoint("5.9", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getAllTableCellText, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第4张幻灯片中，表格里的内容应正确");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前表格里内容未全部设置正确");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点5.9异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 5.10:第4张幻灯片中，表格文字应设置为“居中”;0.2
                    // Extractor for 5.10. It asks for the table's properties with a null key list,
                    // then keeps only keys containing "txBody_p0_pPr_algn". Only the alignment of
                    // each cell's first paragraph is collected, and a cell with no alignment
                    // attribute adds nothing. Slide 6 is the fallback.
                    GetPrs.GetPropertiesDelegate getParagraphAlignmen = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();
                        JObject tmp = new JObject();
                        // Passes null where 5.3 and 5.4 pass a key list, so the filtering is done
                        // by the loop below.
                        tmp = GetPrs.GetTablePropertiesInSlide(ref doc, 4, "", 0, 0, 9144000, 6858000, 1,null);
                        if (tmp.HasValues)
                        {
                            foreach (KeyValuePair<String, JToken> kvp in tmp)
                            {
                                // Contains matches the fragment anywhere in the key, so the
                                // alignment of every cell's first paragraph is kept, each under
                                // its own key.
                                if (kvp.Key.ToString().Contains("txBody_p0_pPr_algn"))
                                {
                                    properties.Add(kvp.Key, kvp.Value);
                                }
                            }
                        }
                        else
                        {
                            // Same filtering on slide 6, used only when slide 4 returned no
                            // properties.
                            tmp = GetPrs.GetTablePropertiesInSlide(ref doc, 6, "", 0, 0, 9144000, 6858000, 1, null);
                            foreach (KeyValuePair<String, JToken> kvp in tmp)
                            {
                                if (kvp.Key.ToString().Contains("txBody_p0_pPr_algn"))
                                {
                                    properties.Add(kvp.Key, kvp.Value);
                                }
                            }
                        }
                        return properties;
                    };
                    {
                        try
                        {
                            // The filtered alignment entries, one per matching key, are passed
                            // with a null key list.
                            ScorePoint scorePoint = new ScorePoint("5.10", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getParagraphAlignmen, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("表格文字应设置为“居中”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前表格文字未设置为“居中”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点5.10异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 5.11:第4张幻灯片中，表格文字应设置为“垂直居中”;0.2
                    // Extractor for 5.11. It follows the 5.10 pattern but keeps keys containing
                    // "tcPr_anchor", the cell's vertical anchor attribute. In DrawingML, "ctr" is
                    // the value for vertical centring. A cell without the attribute contributes no
                    // key.
                    GetPrs.GetPropertiesDelegate getCellAlignmen = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();
                        JObject tmp = new JObject();
                        tmp = GetPrs.GetTablePropertiesInSlide(ref doc, 4, "", 0, 0, 9144000, 6858000, 1, null);
                        if (tmp.HasValues)
                        {
                            foreach (KeyValuePair<String, JToken> kvp in tmp)
                            {
                                // Substring filter over the full property set of the table found
                                // on slide 4.
                                if (kvp.Key.ToString().Contains("tcPr_anchor"))
                                {
                                    properties.Add(kvp.Key, kvp.Value);
                                }
                            }
                        }
                        else
                        {
                            // Slide-6 fallback, filtered the same way.
                            tmp = GetPrs.GetTablePropertiesInSlide(ref doc, 6, "", 0, 0, 9144000, 6858000, 1, null);
                            foreach (KeyValuePair<String, JToken> kvp in tmp)
                            {
                                if (kvp.Key.ToString().Contains("tcPr_anchor"))
                                {
                                    properties.Add(kvp.Key, kvp.Value);
                                }
                            }
                        }
                        return properties;
                    };
                    {
                        try
                        {
                            // Vertical-alignment point, passed with a null key list like 5.10.
                            ScorePoint scorePoint = new ScorePoint("5.11", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getCellAlignmen, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("表格文字应设置为“垂直居中”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前表格文字未设置为“垂直居中”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点5.11异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 6.1:第5张幻灯片中，版式应为“比较”;0.2
                    {
                        try
                        {
                            // Accepts the "比较" layout on slide 4 or 5. Moving slide 4 before slide
                            // 7 turns the order 1,2,3,4,5,6,7 into 1,2,3,5,6,4,7, so the
                            // comparison slide sits at 4 after the move and at 5 before it.
                            ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate(ref PresentationDocument doc) {
                                JObject properties = new JObject();
                                // Any matching layout among the two slides sets the flag, and the
                                // break limits Add to one call.
                                foreach (KeyValuePair<String, JToken> layout in GetPrs.GetSlideLayout(ref doc, new List<int>() { 4,5 }, false))
                                {
                                    if (layout.Value.ToString() == "比较")
                                    {
                                        properties.Add("layout", true);
                                        break;
                                    }
                                }
                                return properties;
                            }, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第5张幻灯片中，版式应为“比较”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第5张幻灯片的版式不是“比较”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点6.1异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 6.2:第5张幻灯片中，标题应为“养生方法”;0.2
                    {
                        try
                        {
                            // Looks for the title text on slide 4 first, then slide 5, following
                            // the same before-and-after-move positions traced in 6.1.
                            ScorePoint scorePoint = new ScorePoint("6.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc) {
                                JObject properties = new JObject();
                                // Uses the same null-guarded Contains test as 5.2, with the key
                                // prefix following the slide number.
                                JObject titleProperties = GetPrs.GetShapeProperties(ref doc, new List<int>() { 4 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "4_sp" });
                                if (titleProperties["4_sp"] != null && titleProperties["4_sp"].ToString().Contains("养生方法"))
                                {
                                    properties.Add("title", true);
                                }
                                else
                                {
                                    // Slide 5 is tried only when slide 4's title lacks the text.
                                    titleProperties = GetPrs.GetShapeProperties(ref doc, new List<int>() { 5 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "5_sp" });
                                    if (titleProperties["5_sp"] != null && titleProperties["5_sp"].ToString().Contains("养生方法"))
                                        properties.Add("title", true);
                                }
                                return properties;
                            }, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第5张幻灯片中，标题应为“养生方法”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第5张幻灯片标题内容设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点6.2异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 6.3:第5张幻灯片中，幻灯片其它文本部分应填写完整;0.2
                    // Extractor for 6.3. It picks the slide whose title contains "养生方法", checking
                    // slide 4 then slide 5. It joins the text of every shape on that slide whose
                    // name contains "文本" or "内容", and removes ASCII spaces. If neither title
                    // matches, the object is empty.
                    GetPrs.GetPropertiesDelegate getOtherTextInFiveSlide = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();
                        string shapeText = "";
                        JObject titleShape = GetPrs.GetShapeProperties(ref doc, new List<int>() { 4 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "4_sp" });
                        if (titleShape["4_sp"] != null && titleShape["4_sp"].ToString().Contains("养生方法"))
                        {
                            // The slide is fetched only after its title has matched.
                            P.Slide slide = Common.GetSlide(ref doc, 4);
                            // Descendants returns shapes in document order, and the texts are
                            // joined with no separator, so "A B" followed by "C D" becomes "A BC
                            // D" and then "ABCD". The title shape is left out unless its name
                            // contains one of the two words.
                            foreach (P.Shape shape in slide.Descendants<P.Shape>().Where(s => s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.InnerText.Contains("文本") || s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.InnerText.Contains("内容")))
                            {
                                shapeText += shape.InnerText;
                            }
                            // A slide with no matching shapes still adds "text", with an empty
                            // string as its value.
                            properties.Add("text", shapeText.Replace(" ",""));
                        }
                        else
                        {
                            // Slide 5 is read only when slide 4's title does not contain the text.
                            titleShape = GetPrs.GetShapeProperties(ref doc, new List<int>() { 5 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "5_sp" });
                            if (titleShape["5_sp"] != null && titleShape["5_sp"].ToString().Contains("养生方法"))
                            {
                                P.Slide slide = Common.GetSlide(ref doc, 5);
                                foreach (P.Shape shape in slide.Descendants<P.Shape>().Where(s => s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.InnerText.Contains("文本") || s.NonVisualShapeProperties.NonVisualDrawingProperties.Name.InnerText.Contains("内容")))
                                {
                                    shapeText += shape.InnerText;
                                }
                                properties.Add("text", shapeText.Replace(" ", ""));
                            }
                            
                        }
                        return properties;

                    };
                    {
                        try
                        {
                            // The joined text is compared as one value under "text", so every
                            // contributing shape has to match.
                            ScorePoint scorePoint = new ScorePoint("6.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getOtherTextInFiveSlide, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第5张幻灯片中，幻灯片其它文本部分应填写完整");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第5张幻灯片其他文本部分内容设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点6.3异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 7.1:第6张幻灯片中，版式应为“标题和内容”;0.2
                    {
                        try
                        {
                            // Accepts the "标题和内容" layout on slide 5 or 6. Per the reorder traced
                            // in 6.1, this slide is at 5 after the move and at 6 before it.
                            ScorePoint scorePoint = new ScorePoint("7.1", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate(ref PresentationDocument doc) {
                                JObject properties = new JObject();
                                // As in 5.1 and 6.1, the first match breaks the loop, so "layout"
                                // is added at most once.
                                foreach (KeyValuePair<String, JToken> layout in GetPrs.GetSlideLayout(ref doc, new List<int>() { 5,6 }, false))
                                {
                                    if (layout.Value.ToString() == "标题和内容")
                                    {
                                        properties.Add("layout", true);
                                        break;
                                    }
                                }
                                return properties;
                            }, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第6张幻灯片中，版式应为“标题和内容”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第6张幻灯片的版式不是“标题和内容”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点7.1异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 7.2:第6张幻灯片中，标题应为“养肺为要”;0.2
                    {
                        try
                        {
                            // Looks for the title text on slide 5 first, then slide 6, following
                            // the before-and-after-move positions traced in 6.1.
                            ScorePoint scorePoint = new ScorePoint("7.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, delegate (ref PresentationDocument doc) {
                                JObject properties = new JObject();
                                // Uses the same guarded substring test as 5.2 and 6.2.
                                JObject titleProperties = GetPrs.GetShapeProperties(ref doc, new List<int>() { 5 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "5_sp" });
                                if (titleProperties["5_sp"] != null && titleProperties["5_sp"].ToString().Contains("养肺为要"))
                                {
                                    properties.Add("title", true);
                                }
                                else
                                {
                                    // Slide 6 is tried only when slide 5's title is missing or
                                    // lacks the text.
                                    titleProperties = GetPrs.GetShapeProperties(ref doc, new List<int>() { 6 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "6_sp" });
                                    if (titleProperties["6_sp"] != null && titleProperties["6_sp"].ToString().Contains("养肺为要"))
                                        properties.Add("title", true);
                                }
                                return properties;
                            }, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第6张幻灯片中，标题应为“养肺为要”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第6张幻灯片标题内容设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点7.2异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 7.3:第6张幻灯片中，SC.docx中相应文本应插入到内容区;0.2
                    // Extractor for 7.3. Slide 5's title decides the slide: if it contains "养肺为要",
                    // slide 5's body is read; otherwise slide 6's body is read without checking
                    // slide 6's title. Body text has ASCII spaces removed.
                    GetPrs.GetPropertiesDelegate getBodyTextInSixSlide = delegate (ref PresentationDocument doc)
                    {
                        JObject properties = new JObject();
                        JObject tmp = new JObject();
                        // The title lookup result is reused in tmp only for the decision. tmp is
                        // overwritten by the body lookup in either branch.
                        tmp = GetPrs.GetShapeProperties(ref doc, new List<int>() { 5 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "5_sp" });
                        if (tmp["5_sp"] != null && tmp["5_sp"].ToString().Contains("养肺为要"))
                        {
                            // The body lookup accepts a shape whose name contains "文本" or "内容".
                            tmp = GetPrs.GetShapeProperties(ref doc, new List<int>() { 5 }, "", "body", new List<string>() { "文本", "内容" }, 1, new List<string>() { "5_sp" });
                            foreach (KeyValuePair<String, JToken> kvp in tmp)
                            {
                                // Every entry goes under the fixed name "body", so this relies on
                                // the lookup returning at most one entry. A second entry would
                                // make JObject.Add throw on the repeated name.
                                properties.Add("body", kvp.Value.ToString().Replace(" ", ""));
                            }
                        }
                        else
                        {
                            // Fallback branch for slide 6, with the same single-entry expectation
                            // under "body".
                            tmp = GetPrs.GetShapeProperties(ref doc, new List<int>() { 6 }, "", "body", new List<string>() { "文本", "内容" }, 1, new List<string>() { "6_sp" });
                            foreach (KeyValuePair<String, JToken> kvp in tmp)
                            {
                                properties.Add("body", kvp.Value.ToString().Replace(" ", ""));
                            }
                        }
                        return properties;
                    };
                    {
                        try
                        {
                            ScorePoint scorePoint = new ScorePoint("7.3", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getBodyTextInSixSlide, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第6张幻灯片中，SC.docx中相应文本应插入到内容区");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第6张幻灯片内容区内容设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点7.3异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 8.1:第7张幻灯片中，版式应为“空白”;0.2
                    {
                        try
                        {
                            // Layout check at position 7. Slide 7's position is the same before
                            // and after the 9.1 move, so no fallback is needed.
                            ScorePoint scorePoint = new ScorePoint("8.1", CheckPrs.CheckSlideLayout(ref user_doc, ref answer_doc, new List<int>() { 7 }, false, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第7张幻灯片中，版式应为“空白”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第7张幻灯片的版式不是“空白”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点8.1异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 8.2:第7张幻灯片中，艺术字样式应为“填充-白色，轮廓-着色1，阴影”;0.2
                    // Extractor for 8.2. It returns the lookup result directly. The empty
                    // placeholder type and the names list {"Rectangle", "文本", "矩形"} are shared
                    // with 8.3 to 8.5. The three keys are the first run's solid fill colour, its
                    // outer-shadow colour, and that shadow colour's alpha.
                    GetPrs.GetPropertiesDelegate getSlideRPr = delegate (ref PresentationDocument doc)
                    {
                        return GetPrs.GetShapeProperties(ref doc, new List<int>() { 7 }, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, new List<string>() { "7_sp_txBody_p0_r0_rPr_solidFill_srgbClr_val", "7_sp_txBody_p0_r0_rPr_effectLst_outerShdw_srgbClr_val", "7_sp_txBody_p0_r0_rPr_effectLst_outerShdw_srgbClr_alpha_val" });
                    };
                    {
                        try
                        {
                            // The word-art style is judged on all three run attributes together.
                            ScorePoint scorePoint = new ScorePoint("8.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc, ref answer_doc, getSlideRPr, null, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第7张幻灯片中，艺术字样式应为“填充-白色，轮廓-着色1，阴影”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第7张幻灯片插入艺术字样式错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点8.2异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 8.3:第7张幻灯片中，艺术字内容应为“祝身体安康”;0.2
                    {
                        try
                        {
                            // Reads the whole "7_sp" value of the same shape that 8.2 to 8.5
                            // locate, so the shape's text decides this point.
                            ScorePoint scorePoint = new ScorePoint("8.3", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 7 }, "", "", new List<string>() { "Rectangle", "文本","矩形" }, 1, new List<string>() { "7_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第7张幻灯片中，艺术字内容应为“祝身体安康”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前幻灯片中艺术字内容设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点8.3异常(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 8.4:第7张幻灯片中，艺术字形状效果应为“预设1”;0.2
                    {
                        try
                        {
                            // The three keys are the shape's 3-D contour width, top bevel height
                            // and top bevel preset, all read from spPr/sp3d.
                            ScorePoint scorePoint = new ScorePoint("8.4", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 7 }, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, new List<string>() { "7_sp_spPr_sp3d_contourW", "7_sp_spPr_sp3d_bevelT_h", "7_sp_spPr_sp3d_bevelT_prst" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第7张幻灯片中，艺术字形状效果应为“预设1”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前幻灯片中艺术字形状效果设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点8.4异常(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 8.5:第7张幻灯片中，动画应为“强调-放大/缩小”;0.2
                    {
                        try
                        {
                            // Animation point for slide 7. It locates the same shape as 8.2 to 8.4
                            // and compares only the preset ID and class of the effect.
                            ScorePoint scorePoint = new ScorePoint("8.5", CheckPrs.CheckShapeAnimationsInSlideR(ref user_doc, ref answer_doc, 7, "", "", new List<string>() { "Rectangle", "文本", "矩形" }, 1, 1,new List<int>(){1}, new List<string>() { "1_cTn_presetID", "1_cTn_presetClass" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第7张幻灯片中，动画应为“强调-放大/缩小”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前动画未设置为“强调-放大/缩小”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点8.5异常(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 8.6:第7张幻灯片中，背景应为“鱼类化石”纹理;0.2
                    {
                        try
                        {
                            // Compares the key "7_image_hash" of slide 7's background. The texture
                            // is identified only by that key, not by a name.
                            ScorePoint scorePoint = new ScorePoint("8.6", CheckPrs.CheckBackgroundPropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 7 }, new List<string>() { "7_image_hash" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第7张幻灯片中，背景应为“鱼类化石”纹理");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前背景未以“鱼类化石”纹理填充");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点8.6异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 9.1:将第4张幻灯片（秋鱼推荐）移动到第7张幻灯片的前面;0.1
                    {
                        try
                        {
                            // Checks only the title at position 6, through the same placeholder
                            // type as 3.2 and the key "6_sp". If the table slide was moved before
                            // slide 7, its title "秋鱼推荐" sits here.
                            ScorePoint scorePoint = new ScorePoint("9.1", CheckPrs.CheckShapePropertiesInSlide(ref user_doc, ref answer_doc, new List<int>() { 6 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "6_sp" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("将第4张幻灯片（秋鱼推荐）移动到第7张幻灯片的前面");
                            scorePoint.setSolution("");
                            // The second of the two 0.1-weight points.
                            scorePoint.setTotalScore(0.1);
                            scorePoint.setWrongInfoTemplet("当前未将第4张幻灯片移动到第7张幻灯片前面");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点9.1异常(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 9.2:第1张幻灯片中，切换方式应为“揭开”;0.2
                    {
                        try
                        {
                            // Transition type for slide 1. The key is the bare slide number "1",
                            // while 9.3 passes keys with "_transition_spd" and "_dir" suffixes, so
                            // type and options are scored as separate points.
                            ScorePoint scorePoint = new ScorePoint("9.2", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, new List<string>() { "1" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第1张幻灯片中，切换方式应为“揭开”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第1张幻灯片的切换方式未设置为“揭开”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点9.2异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 9.3:第1张幻灯片中，效果选项应为“从右下部”;0.2
                    {
                        try
                        {
                            // Both a speed key and a direction key are listed, so this point
                            // depends on both values.
                            ScorePoint scorePoint = new ScorePoint("9.3", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 1 }, new List<string>() { "1_transition_spd","1_dir" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第1张幻灯片中，效果选项应为“从右下部”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第1张幻灯片的切换效果选项未设置为“从右下部”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点9.3异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 9.4:第3张幻灯片中，切换方式应为“揭开”;0.2
                    {
                        try
                        {
                            // Transition type at position 3, using the bare key "3".
                            ScorePoint scorePoint = new ScorePoint("9.4", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 3 }, new List<string>() { "3" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第3张幻灯片中，切换方式应为“揭开”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第3张幻灯片的切换方式未设置为“揭开”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点9.4异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 9.5:第3张幻灯片中，效果选项应为“从右下部”;0.2
                    {
                        try
                        {
                            // Speed and direction keys for position 3, following the pattern of
                            // 9.3.
                            ScorePoint scorePoint = new ScorePoint("9.5", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 3 }, new List<string>() { "3_transition_spd", "3_dir" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第3张幻灯片中，效果选项应为“从右下部”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第3张幻灯片的切换效果选项未设置为“从右下部”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点9.5异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 9.6:第5张幻灯片中，切换方式应为“揭开”;0.2
                    {
                        try
                        {
                            // Transition type at position 5. After the 9.1 move, this position
                            // holds the slide that was originally sixth.
                            ScorePoint scorePoint = new ScorePoint("9.6", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 5 }, new List<string>() { "5" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第5张幻灯片中，切换方式应为“揭开”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第5张幻灯片的切换方式未设置为“揭开”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点9.6异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 9.7:第5张幻灯片中，效果选项应为“从右下部”;0.2
                    {
                        try
                        {
                            // Speed and direction keys for position 5.
                            ScorePoint scorePoint = new ScorePoint("9.7", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 5 }, new List<string>() { "5_transition_spd", "5_dir" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第5张幻灯片中，效果选项应为“从右下部”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第5张幻灯片的切换效果选项未设置为“从右下部”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点9.7异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 9.8:第7张幻灯片中，切换方式应为“揭开”;0.2
                    {
                        try
                        {
                            // Transition type at position 7, the final slide, which keeps its
                            // position through the 9.1 move.
                            ScorePoint scorePoint = new ScorePoint("9.8", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 7 }, new List<string>() { "7" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第7张幻灯片中，切换方式应为“揭开”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第7张幻灯片的切换方式未设置为“揭开”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点9.8异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 9.9:第7张幻灯片中，效果选项应为“从右下部”;0.2
                    {
                        try
                        {
                            // Speed and direction keys for position 7, the last of the four
                            // positions checked with the same transition.
                            ScorePoint scorePoint = new ScorePoint("9.9", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 7 }, new List<string>() { "7_transition_spd", "7_dir" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第7张幻灯片中，效果选项应为“从右下部”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第7张幻灯片的切换效果选项未设置为“从右下部”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点9.9异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 9.10:第2张幻灯片中，切换方式应为“蜂巢”;0.2
                    {
                        try
                        {
                            // Positions 2, 4 and 6 are checked for the second transition type, and
                            // positions 1, 3, 5 and 7 for the first. Only the type key is passed
                            // for these three, with no speed or direction keys.
                            ScorePoint scorePoint = new ScorePoint("9.10", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 2 }, new List<string>() { "2" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第2张幻灯片中，切换方式应为“蜂巢”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第2张幻灯片的切换方式未设置为“蜂巢”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点9.10异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 9.11:第4张幻灯片中，切换方式应为“蜂巢”;0.2
                    {
                        try
                        {
                            // Transition type at position 4. After the 9.1 move, this is the slide
                            // that was originally fifth.
                            ScorePoint scorePoint = new ScorePoint("9.11", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 4 }, new List<string>() { "4" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第4张幻灯片中，切换方式应为“蜂巢”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第4张幻灯片的切换方式未设置为“蜂巢”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点9.11异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #region 9.12:第6张幻灯片中，切换方式应为“蜂巢”;0.2
                    {
                        try
                        {
                            // Transition type at position 6, where the table slide sits once it
                            // has been moved.
                            ScorePoint scorePoint = new ScorePoint("9.12", CheckPrs.CheckTransitionProperties(ref user_doc, ref answer_doc, new List<int>() { 6 }, new List<string>() { "6" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("第6张幻灯片中，切换方式应为“蜂巢”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.2);
                            scorePoint.setWrongInfoTemplet("当前第6张幻灯片的切换方式未设置为“蜂巢”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var wrong in scorePoint.getWrongInfo())
                                wrongInfo.Add(wrong);
                        }
                        catch (Exception ee)
                        {
                            wrongInfo.Add("评分点9.12异常!(" + ee.Message + ")");
                        }
                    }
                    #endregion
                    #endregion
                    // Closed and nulled inside the inner block, so Close runs only on a document
                    // that opened.
                    answer_doc.Close();answer_doc = null;
                }
                // The submission is closed after the answer document. It is reached whether or not
                // the answer document opened.
                user_doc.Close();user_doc = null;
            }
            #region 申明返回数据实例
            // data is added only when at least one point reached result.Add. If both documents
            // failed to open, or every point threw, the key is absent.
            if (result.HasValues)
                results.Add("data", result);
            // JArray implements IEnumerable<JToken>, so LINQ's Any() reports whether either
            // Common.Open call recorded an error.
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            // This array holds the ScorePoint messages and the exception lines together.
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // The sum of the earned scores as a double. Count is the number of points that reached
            // result.Add: 76 when none threw, and fewer for each point that failed early.
            results.Add("Score", totalScore); 
            results.Add("Count", result.Count);
            // A fixed marker, added on every run regardless of the outcome.
            results.Add("Style", "Table");
            #endregion
            // The same instance-level JObject is returned.
            return results;
        }
    }
}
