/*
 * Grades one exam submission made of three Word documents against stored answer copies, and
 * returns the marks as a JSON object. Check handles the user's Word.docx with its answer copy
 * first, then the label main document, then the merge-result document. For each pair it runs a
 * series of scoring points; each one wraps a CheckPrs comparison, or a lambda that collects values
 * from a document, in a ScorePoint that yields a result entry, a score and wrong-answer messages.
 * All points write into the same instance fields, and each document is closed once its points have
 * run. The maximum scores set on the points add up to 30.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Word.Utils;

namespace Word.Questions
{
    /// <summary>
    /// One instance grades one submission. The fields below are created with the object and Check
    /// only adds to them. A second Check call on the same instance would therefore append to the
    /// data, messages and score of the first call, so each grading needs a fresh instance.
    /// </summary>
    class question_154998
    {
        /// <summary>
        /// Running sum of getUserScore() over every point whose code completes without an
        /// exception. A point that throws adds nothing here, so its marks are simply absent from
        /// the returned Score.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Output object that Check assembles only at its very end, from the three arrays and
        /// totalScore. It is the object Check returns, so it is complete only after Check has
        /// finished.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// Holds one getResult() entry per completed point, in the order the points run. Its size
        /// becomes the returned Count, so a point that throws lowers Count as well as Score.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by ref to every Common.Open call, which is where entries for unopenable files can
        /// come from. It appears in the output under OpenDocErrors only when it holds at least one
        /// entry.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects each point's getWrongInfo() messages. It also gets one message per point whose
        /// code throws, built from the point id and the exception text, so a crash in one point is
        /// visible next to the ordinary wrong-answer messages.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// user_file, user_file_source, source_file and answer_file all hold the same name,
        /// Word.docx. Check opens the user's copy through user_file, the answer copy through
        /// answer_file and the question's starting file through source_file; the folder passed to
        /// Common.Open decides which copy is read.
        /// </summary>
        private const string user_file = "Word.docx";
        private const string user_file_source = "Word.docx";// 正确题库信息
        private const string source_file = "Word.docx";
        private const string answer_file = "Word.docx";//标准答案
        /// <summary>
        /// answer_file1 and answer_file2 hold the same names as user_file1 and user_file2. Check
        /// passes answer_file1 and answer_file2 for both the user folder and the answer folder, so
        /// in each later group the two files share one name and differ only by folder.
        /// </summary>
        private const string answer_file1 = "标签主文档.docx";//标准答案
        private const string answer_file2 = "合并结果.docx";//标准答案
        private const string user_file1 = "标签主文档.docx";
        private const string user_file2 = "合并结果.docx";

        /// <summary>
        /// user_doc and answer_doc stay open across every Word.docx point, while source_doc is
        /// opened and closed around single points. All three are filled by Common.Open through ref,
        /// and their Close calls mark the end of their use.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument user_doc_source;//正确题库信息源文件
        private WordprocessingDocument source_doc;
        private WordprocessingDocument answer_doc;//答案文件

        /// <summary>
        /// Handles for the label main document, user_doc1 with answer_doc1, and for the merge
        /// result, user_doc2 with answer_doc2. Each pair is opened and closed inside its own block
        /// of Check, so no handle from one group is used by another.
        /// </summary>
        private WordprocessingDocument user_doc1;
        private WordprocessingDocument user_doc2;

        private WordprocessingDocument answer_doc1;//答案文件1
        private WordprocessingDocument answer_doc2;//答案文件2

        /// <summary>
        /// 检测当前题目是否存在
        /// </summary>
        /// <returns></returns>
        public string Availability()
        {
            // Always reports the question as available. No file or field is read, so this can be
            // called before Check or without any documents present.
            return "available";
        }

        /// <summary>
        /// 检测逻辑
        /// </summary>
        /// <param name="user_file_path">当前用户答案路径</param>
        /// <param name="source_file_path">当前题库信息</param>
        /// <param name="answer_file_path">正确结果路径</param>
        /// <returns></returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Word.docx

            if (Common.Open(user_file_path, question_154998.user_file, ref user_doc, ref openDocErrors, true))
            {
                // The answer copy is opened only after the user's Word.docx has opened, and every
                // Word.docx point sits inside both ifs. A missing answer file therefore skips the
                // whole group, while user_doc is still closed after this block.
                if (Common.Open(answer_file_path, question_154998.answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    #region 2

                    // Every point follows this shape. It builds a ScorePoint from an id and a
                    // comparison result, sets description, solution, maximum score, marking mode
                    // and message template, then adds the result to data, the score to totalScore
                    // and the messages to wrongInfo. The try covers the whole shape, so if the
                    // comparison throws, none of the point reaches data or totalScore.
                    try
                    {
                        // Compares pgSz_w and pgSz_h of the user's and the answer's section
                        // properties, passing 1 as the section argument where 2.2 and 2.3 pass -1.
                        // OOXML stores page size in twips, 567 per cm, so B5 at 18.2 × 25.7 cm is
                        // about 10319 × 14572.
                        ScorePoint scorePoint2_1 = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "pgSz_w", "pgSz_h" }));
                        scorePoint2_1.setDescription("Word.docx中，纸张大小应设置为B5（宽18.2厘米，高25.7厘米）");
                        scorePoint2_1.setSolution("");
                        scorePoint2_1.setTotalScore(0.5);
                        scorePoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The template has no placeholders, so one fixed sentence is reported
                        // whichever of width or height differs.
                        scorePoint2_1.setWrongInfoTemplet("当前纸张大小未设置为B5");
                        data.Add(scorePoint2_1.getResult());
                        totalScore += scorePoint2_1.getUserScore();

                        // Messages are copied one by one into the shared array, so messages from
                        // all points stay in the order the points ran.
                        foreach (var item in scorePoint2_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        // Only ex.Message goes into the record, prefixed with the point id. The
                        // point itself contributes neither a data entry nor score.
                        wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Top and bottom margins are compared in one point, so one wrong side is
                        // enough to differ from the answer. 1.5 cm is about 850 twips (1.5 × 567 =
                        // 850.5). The template below carries {key} and {userValue} placeholders,
                        // unlike the fixed text of 2.1.
                        ScorePoint scorePoint2_2 = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_top", "pgMar_bottom" }));
                        scorePoint2_2.setDescription("Word.docx中，上、下页边距应设置为1.5厘米");
                        scorePoint2_2.setSolution("");
                        scorePoint2_2.setTotalScore(0.5);
                        scorePoint2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint2_2.setWrongInfoTemplet("当前{key}设置错误,当前为{userValue}cm");
                        data.Add(scorePoint2_2.getResult());
                        totalScore += scorePoint2_2.getUserScore();

                        foreach (var item in scorePoint2_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same comparison as 2.2 applied to pgMar_left and pgMar_right, with the
                        // same 0.5 weight and the same placeholder template.
                        ScorePoint scorePoint2_3 = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_left", "pgMar_right" }));
                        scorePoint2_3.setDescription("Word.docx中，左、右页边距应设置为1.5厘米");
                        scorePoint2_3.setSolution("");
                        scorePoint2_3.setTotalScore(0.5);
                        scorePoint2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint2_3.setWrongInfoTemplet("当前{key}设置错误,当前为{userValue}cm");
                        data.Add(scorePoint2_3.getResult());
                        totalScore += scorePoint2_3.getUserScore();

                        foreach (var item in scorePoint2_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常(" + ex.Message + ")");
                    }

                    #endregion
                    #region 3

                    try
                    {
                        // The lambda fills values from whichever document it is handed.
                        // CheckCustomProperties gets both user_doc and answer_doc, so the expected
                        // break count and blank-line count come from the answer copy rather than
                        // from constants written here.
                        ScorePoint scorePoint3_1 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                         {
                             // 1 检查家手动回车符合普通段落标记的数量是否变化
                             values["count"] = GetPrs.GetBreakCount(ref doc);
                             // 2.检查空行数量
                             values["blankLineCount"] = GetPrs.GetBlankLineCounts(ref doc);
                         }));
                        scorePoint3_1.setDescription("Word.docx中，所有的手动换行符应替换为普通的段落标记，并删除所有的空行");
                        scorePoint3_1.setSolution("");
                        // At 1.1 this shares the highest weight of the Word.docx group with 7.3.1,
                        // and both the break and the blank-line figure feed this single point.
                        scorePoint3_1.setTotalScore(1.1);
                        scorePoint3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint3_1.setWrongInfoTemplet("当前未将所有的手动换行符替换为段落标记，或未删除所有空行");
                        data.Add(scorePoint3_1.getResult());
                        totalScore += scorePoint3_1.getUserScore();

                        foreach (var item in scorePoint3_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常(" + ex.Message + ")");
                    }


                    #endregion
                    #region 4
                    try
                    {
                        // Pairs each heading text with 1, the same number used with
                        // Common.GetParagraph just below. GetSectionIndexOfParagraphs turns these
                        // pairs into section information for 课时 and 课程大纲, which is stored under
                        // the key paragra.
                        var paras = new JObject { { "课时", 1 }, { "课程大纲", 1 } };
                        ScorePoint scorePoint4_1 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            var valuePair = GetPrs.GetSectionIndexOfParagraphs(ref doc, paras);
                            values.Add("paragra", valuePair);
                            // The key page is added only when the 课程大纲 paragraph contains a
                            // LastRenderedPageBreak, the marker Word writes where its last layout
                            // broke a page. If GetParagraph returns null, the Descendants call
                            // throws and the point ends in the catch.
                            if (Common.GetParagraph(ref doc, "课程大纲", 1, Common.MatchMode.Text).Descendants<LastRenderedPageBreak>().Any())
                                values.Add("page", true);
                            // Writes the number of SectionProperties elements to the console; it
                            // has no effect on values.
                            Console.WriteLine(doc.MainDocumentPart.Document.Descendants<SectionProperties>().Count());
                            var p1 = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(
                                                                                    p => p.InnerText.Contains("课时"));
                            var p2 = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(
                                                                                    p => p.InnerText.Contains("课程大纲"));
                            if (p1 != null && p2 != null && (p1 != p2))
                                values.Add("next", true);
                            // landscape holds the pgSz_orient of the section that
                            // GetSectionProperties finds for the first 课程大纲 paragraph. The heading
                            // must therefore sit in a section whose orientation matches the one
                            // found in the answer copy.
                            var value = GetPrs.GetSectionProperties(ref doc, "课程大纲", 1, new List<string> { "pgSz_orient" });
                            values.Add("landscape", value);
                        }));
                        scorePoint4_1.setDescription("Word.docx中，从“课程大纲”开始的所有文本应移动到第2页，并将第2页的纸张方向设置为横向");

                        scorePoint4_1.setSolution("");
                        scorePoint4_1.setTotalScore(0.6);
                        scorePoint4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_1.setWrongInfoTemplet("当前“课程大纲”及其之后的内容未移动到第2页,或第2页的纸张方向设置错误");
                        data.Add(scorePoint4_1.getResult());
                        totalScore += scorePoint4_1.getUserScore();

                        foreach (var item in scorePoint4_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常(" + ex.Message + ")");
                    }
                    #endregion
                    #region 5
                    try
                    {
                        // Common.GetRun picks a run in the title paragraph, narrowed by the
                        // condition string passed with it. Its shadow, textOutline and textFill
                        // descendants are then checked in HASVALUES mode. null is passed in place
                        // of a second element, so nothing from answer_doc takes part in this
                        // point.
                        ScorePoint scorePoint5_1_1 = new ScorePoint("5.1.1", CheckPrs.CheckOpenXmlElementDescendants(Common.GetRun(ref user_doc, "Access数据库应用基础", 1, "r.InnerText.StartsWith(\"Access\")", 1),
                                                                        null,
                                                                        new List<string> { "shadow", "textOutline", "textFill" },
                                                                        CheckPrs.Mode.HASVALUES));
                        scorePoint5_1_1.setDescription("Word.docx中，应为标题文本“Access数据库应用基础”添加一种适当的文本效果");
                        scorePoint5_1_1.setSolution("");
                        scorePoint5_1_1.setTotalScore(0.3);
                        scorePoint5_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_1_1.setWrongInfoTemplet("当前标题文本未设置文本效果");
                        data.Add(scorePoint5_1_1.getResult());
                        totalScore += scorePoint5_1_1.getUserScore();

                        foreach (var item in scorePoint5_1_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1.1异常(" + ex.Message + ")");
                    }
                    // source_doc is the question's starting Word.docx. It is opened for this one
                    // point and closed right after, and the point is skipped entirely, with no
                    // catch message, when the file cannot be opened.
                    if (Common.Open(source_file_path, question_154998.source_file, ref source_doc, ref openDocErrors, false))
                    {
                        try
                        {
                            // The user's sz_val is compared in GREATER mode with the title run of
                            // source_doc, not of answer_doc, so the reference is the original
                            // title size. sz values are half-points in OOXML: a 16 pt title is
                            // stored as 32.
                            ScorePoint scorePoint5_1_2 = new ScorePoint("5.1.2", CheckPrs.CheckRunProperties(ref user_doc, ref source_doc, "Access数据库应用基础", 1,
                                                                            "r.InnerText.StartsWith(\"Access\")", 1,
                                                                            new List<string> { "sz_val" }, CheckPrs.Mode.GREATER));
                            scorePoint5_1_2.setDescription("Word.docx中，标题文本“Access数据库应用基础”应加大字号");
                            scorePoint5_1_2.setSolution("");
                            scorePoint5_1_2.setTotalScore(0.3);
                            scorePoint5_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint5_1_2.setWrongInfoTemplet("当前标题文本“Access数据库应用基础”未加大字号");
                            data.Add(scorePoint5_1_2.getResult());
                            totalScore += scorePoint5_1_2.getUserScore();

                            foreach (var item in scorePoint5_1_2.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点5.1.2异常(" + ex.Message + ")");
                        }

                        // Closing here releases source_doc, so the same field can be opened again
                        // for 5.2.3 further down.
                        Common.Close(ref source_doc);
                    }


                    try
                    {
                        // Reads sz_val and b from the style named heading 1 in both documents, and
                        // marks them together in one point. 小四 is 12 pt, which sz_val stores as 24
                        // half-points.
                        ScorePoint scorePoint5_2_1 = new ScorePoint("5.2.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1",
                                                                        new List<string> { "sz_val", "b" }, true));
                        scorePoint5_2_1.setDescription("Word.docx中，标题1样式的字号应设置为小四并加粗");
                        scorePoint5_2_1.setSolution("");
                        scorePoint5_2_1.setTotalScore(0.4);
                        scorePoint5_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint5_2_1.setWrongInfoTemplet("当前样式“标题1”的{key}设置错误");
                        data.Add(scorePoint5_2_1.getResult());
                        totalScore += scorePoint5_2_1.getUserScore();

                        foreach (var item in scorePoint5_2_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Only color_val of the heading 1 style is compared with the answer's, so
                        // the stored color value decides the point.
                        ScorePoint scorePoint5_2_2 = new ScorePoint("5.2.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1",
                                                                        new List<string> { "color_val" }, true));
                        scorePoint5_2_2.setDescription("Word.docx中，标题1样式的字体颜色应设置为标准色蓝色");
                        scorePoint5_2_2.setSolution("");
                        scorePoint5_2_2.setTotalScore(0.3);
                        scorePoint5_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_2_2.setWrongInfoTemplet("当前样式“标题1”{key}设置错误");
                        data.Add(scorePoint5_2_2.getResult());
                        totalScore += scorePoint5_2_2.getUserScore();

                        foreach (var item in scorePoint5_2_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.2异常(" + ex.Message + ")");
                    }

                    // Second open of source_doc, needed because the handle was closed after 5.1.2.
                    if (Common.Open(source_file_path, question_154998.source_file, ref source_doc, ref openDocErrors, false))
                    {
                        try
                        {
                            // u_val of heading 1 is read in HASVALUES mode against source_doc.
                            // This differs from 5.2.1 and 5.2.2, which compare with answer_doc and
                            // pass no mode.
                            ScorePoint scorePoint5_2_3 = new ScorePoint("5.2.3", CheckPrs.CheckStyleProperties(ref user_doc, ref source_doc, "heading 1",
                                                                            new List<string> { "u_val" }, true, CheckPrs.Mode.HASVALUES));
                            scorePoint5_2_3.setDescription("Word.docx中，标题1样式应添加下划线");
                            scorePoint5_2_3.setSolution("");
                            scorePoint5_2_3.setTotalScore(0.3);
                            scorePoint5_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint5_2_3.setWrongInfoTemplet("当前样式“标题1”未添加下划线");
                            data.Add(scorePoint5_2_3.getResult());
                            totalScore += scorePoint5_2_3.getUserScore();

                            foreach (var item in scorePoint5_2_3.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点5.2.3异常(" + ex.Message + ")");
                        }

                        Common.Close(ref source_doc);
                    }

                    try
                    {
                        // spacing_before and spacing_after are in twentieths of a point in OOXML,
                        // so the 6 pt spacing in the description is stored as 120.
                        ScorePoint scorePoint5_2_4 = new ScorePoint("5.2.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1",
                                                                        new List<string> { "spacing_before", "spacing_after" }, true));
                        scorePoint5_2_4.setDescription("Word.docx中，标题1样式的段前和段后间距应设置为6磅");
                        scorePoint5_2_4.setSolution("");
                        scorePoint5_2_4.setTotalScore(0.3);
                        scorePoint5_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_2_4.setWrongInfoTemplet("当前样式“标题1”的段前或段后间距设置错误");
                        data.Add(scorePoint5_2_4.getResult());
                        totalScore += scorePoint5_2_4.getUserScore();

                        foreach (var item in scorePoint5_2_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.4异常(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint5_2_5 = new ScorePoint("5.2.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Both line-spacing attributes of heading 1 are read.
                            // Common.GetStyleByName then decides whether the style exists at all;
                            // if it is missing, values stays empty and the key line never appears.
                            var styleValues = GetPrs.GetStyleProperties(ref doc, "heading 1", new List<string> { "spacing_line", "spacing_lineRule" }, true);
                            Style style = Common.GetStyleByName(ref doc, "heading 1");
                            // Prints the collected style values to the console only; values is not
                            // touched.
                            Console.WriteLine(styleValues);
                            if (style != null)
                            {
                                // When the style sets neither value, line is set true, since the
                                // style then carries no line spacing of its own.
                                if (styleValues["spacing_line"] == null && styleValues["spacing_lineRule"] == null)
                                {
                                    values["line"] = true;
                                }
                                else
                                {

                                    // Otherwise only a line value of 240 counts. Under the auto
                                    // rule OOXML measures line in 240ths of a line, so 240 is 1.0
                                    // and 360 would be 1.5 lines. A lineRule without any line
                                    // value, or any other number, leaves line unset.
                                    if (styleValues["spacing_line"] != null && styleValues["spacing_line"].ToString() == "240")
                                    {
                                        values["line"] = true;
                                    }

                                }
                            }
                        }));
                        scorePoint5_2_5.setDescription("Word.docx中，标题1样式的行距应设置为单倍行距");
                        scorePoint5_2_5.setSolution("");
                        scorePoint5_2_5.setTotalScore(0.3);
                        scorePoint5_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_2_5.setWrongInfoTemplet("当前样式“标题1”的行距设置错误");
                        data.Add(scorePoint5_2_5.getResult());
                        totalScore += scorePoint5_2_5.getUserScore();

                        foreach (var item in scorePoint5_2_5.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.5异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Only the style name is passed, so which paragraphs should carry heading
                        // 1 is taken from the two documents, not from a list kept here.
                        ScorePoint scorePoint5_2_6 = new ScorePoint("5.2.6", CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 1"));
                        scorePoint5_2_6.setDescription("Word.docx中，应为“课程编号”、“课程介绍”、”适用对象“、”课时”和“课程大纲”5个颜色为红色的段落应用标题1样式");
                        scorePoint5_2_6.setSolution("");
                        scorePoint5_2_6.setTotalScore(0.8);
                        scorePoint5_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_2_6.setWrongInfoTemplet("当前段落“{key}”的样式设置错误");
                        data.Add(scorePoint5_2_6.getResult());
                        totalScore += scorePoint5_2_6.getUserScore();

                        foreach (var item in scorePoint5_2_6.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.6异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same sz_val and b comparison as 5.2.1 applied to heading 2, weighted 0.5
                        // instead of 0.4.
                        ScorePoint scorePoint5_3_1 = new ScorePoint("5.3.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2",
                                                                        new List<string> { "sz_val", "b" }, true));
                        scorePoint5_3_1.setDescription("Word.docx中，标题2样式的字号应设置为小四并加粗");
                        scorePoint5_3_1.setSolution("");
                        scorePoint5_3_1.setTotalScore(0.5);
                        scorePoint5_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint5_3_1.setWrongInfoTemplet("当前样式“标题2”的{key}设置错误");
                        data.Add(scorePoint5_3_1.getResult());
                        totalScore += scorePoint5_3_1.getUserScore();

                        foreach (var item in scorePoint5_3_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same 120-twentieths spacing comparison as 5.2.4, applied to heading 2.
                        ScorePoint scorePoint5_3_2 = new ScorePoint("5.3.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2",
                                                                        new List<string> { "spacing_before", "spacing_after" }, true));
                        scorePoint5_3_2.setDescription("Word.docx中，标题2样式的段前和段后间距应设置为6磅");
                        scorePoint5_3_2.setSolution("");
                        scorePoint5_3_2.setTotalScore(0.3);
                        scorePoint5_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_3_2.setWrongInfoTemplet("当前样式“标题2”的段前或段后间距设置错误");
                        data.Add(scorePoint5_3_2.getResult());
                        totalScore += scorePoint5_3_2.getUserScore();

                        foreach (var item in scorePoint5_3_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint5_3_3 = new ScorePoint("5.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads heading 2's line spacing; the decision rule that follows
                            // matches 5.2.5: no values, or a line of 240, sets line to true.
                            var styleValues = GetPrs.GetStyleProperties(ref doc, "heading 2", new List<string> { "spacing_line", "spacing_lineRule" }, true);
                            Style style = Common.GetStyleByName(ref doc, "heading 2");
                            Console.WriteLine(styleValues);
                            if (style != null)
                            {
                                if (styleValues["spacing_line"] == null && styleValues["spacing_lineRule"] == null)
                                {
                                    values["line"] = true;
                                }
                                else
                                {

                                    if (styleValues["spacing_line"] != null && styleValues["spacing_line"].ToString() == "240")
                                    {
                                        values["line"] = true;
                                    }

                                }
                            }
                        }));
                        scorePoint5_3_3.setDescription("Word.docx中，标题2样式的行距应设置为单倍行距");
                        scorePoint5_3_3.setSolution("");
                        scorePoint5_3_3.setTotalScore(0.3);
                        scorePoint5_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_3_3.setWrongInfoTemplet("当前样式“标题2”的行距设置错误");
                        data.Add(scorePoint5_3_3.getResult());
                        totalScore += scorePoint5_3_3.getUserScore();

                        foreach (var item in scorePoint5_3_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3.3异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same style-by-name paragraph comparison as 5.2.6, here for the green
                        // paragraphs that should carry heading 2.
                        ScorePoint scorePoint5_3_4 = new ScorePoint("5.3.4", CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc, ref answer_doc, "heading 2"));
                        scorePoint5_3_4.setDescription("Word.docx中，应为“Access概述”、“数据表”、“查询“、”窗体设计初步”、“报表设计初步”和“数据的导入、导出和链接”6个颜色为绿色的段落应用标题2样式");
                        scorePoint5_3_4.setSolution("");
                        scorePoint5_3_4.setTotalScore(0.8);
                        scorePoint5_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_3_4.setWrongInfoTemplet("当前段落“{key}”的样式设置错误");
                        data.Add(scorePoint5_3_4.getResult());
                        totalScore += scorePoint5_3_4.getUserScore();

                        foreach (var item in scorePoint5_3_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3.4异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Lists every paragraph of the finished document by its text, each with a
                        // number passed on to the matcher. 查询 carries 5 and 数据的导入、导出和链接 carries 2,
                        // while all others carry 1.
                        JObject paras = new JObject()
                        {
                            {"Access数据库应用基础",1},{"课程编号",1},{"A001",1}
                            ,{"课程介绍",1},{"您是否仍在用Excel管理企业的各种数据？",1},{"您是否为难以很好地保存、查询、分析这些数据而苦恼？",1},
                            {"您是否需要一个属于自己或部门的小型数据库？",1},{"很多公司都将Excel作为最常用的数据处理工具",1},{"本课程主要介绍数据库管理系统和Access数据库主要对象的作用",1},
                            {"适用对象",1},{"需要使用Access管理、查询数据的各类人员",1},
                            {"课时",1},{"课程大纲",1},
                            {"Access概述",1},
                            {"认识数据库和数据库管理系统",1},{"Access2010/2016概述",1},{"认识Access的六大对象",1},{"创建一个Access的数据库",1},
                            {"数据表",1},
                            {"创建一个Access的数据表",1},{"数据表结构特点",1},{"数据表操作要点",1},{"在数据表中存储和浏览数据",1},{"在数据表中编辑数据",1},
                            {"查询",5},
                            {"查询的作用",1},{"查询的分类",1},{"查询设计界面",1},{"查询的基本创建方法",1},{ "创建选择查询",1},{"创建参数查询",1},{"创建汇总查询",1},
                            {"窗体设计初步",1},
                            {"窗体的作用、种类、布局及组成",1},{"应用设计向导创建窗体",1},{"窗体的基本操作",1},{"创建一个实用的窗体",1},
                            {"报表设计初步",1},
                            {"报表的作用、种类、布局及组成",1},{"应用设计向导创建报表",1},{"报表的基本操作",1},{"创建一个实用的报表",1},{"打印报表和相关设置",1},
                            {"数据的导入、导出和链接",2},
                            {"导入和导出数据在Access数据库中的重要作用",1},{"将Access，Excel，Text等格式的数据导入和连接至当前数据库",1},{"将当前数据导出至Access，Excel，Text等数据格式",1}
                        };
                        // Only rFonts_eastAsia and rFonts_ascii are compared, so the hAnsi and cs
                        // font attributes of these paragraphs do not affect the point.
                        ScorePoint scorePoint5_4 = new ScorePoint("5.4", CheckPrs.CheckParagraphsStyleProperties(
                                                                    ref user_doc, ref answer_doc, paras, new List<string> { "rFonts_eastAsia", "rFonts_ascii" },
                                                                    Common.MatchMode.Text));
                        scorePoint5_4.setDescription("Word.docx中，所有的字体应设置为微软雅黑，西文字体应设置为Arial");
                        scorePoint5_4.setSolution("");
                        scorePoint5_4.setTotalScore(0.5);
                        scorePoint5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_4.setWrongInfoTemplet("当前段落“{key}”字体设置错误");
                        data.Add(scorePoint5_4.getResult());
                        totalScore += scorePoint5_4.getUserScore();

                        foreach (var item in scorePoint5_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // A Dictionary rather than a JObject, because the lambda below iterates it
                        // as key-value pairs. It holds the 28 outline items listed under 课程大纲,
                        // each with 1.
                        var paras = new Dictionary<string, int>()
                        {
                            {"认识数据库和数据库管理系统",1},{"Access2010/2016概述",1},{"认识Access的六大对象",1},{"创建一个Access的数据库",1},
                            {"创建一个Access的数据表",1},{"数据表结构特点",1},{"数据表操作要点",1},{"在数据表中存储和浏览数据",1},{"在数据表中编辑数据",1},
                            {"查询的作用",1},{"查询的分类",1},{"查询设计界面",1},{"查询的基本创建方法",1},{ "创建选择查询",1},{"创建参数查询",1},{"创建汇总查询",1},
                            {"窗体的作用、种类、布局及组成",1},{"应用设计向导创建窗体",1},{"窗体的基本操作",1},{"创建一个实用的窗体",1},
                            {"报表的作用、种类、布局及组成",1},{"应用设计向导创建报表",1},{"报表的基本操作",1},{"创建一个实用的报表",1},{"打印报表和相关设置",1},
                            {"导入和导出数据在Access数据库中的重要作用",1},{"将Access，Excel，Text等格式的数据导入和连接至当前数据库",1},{"将当前数据导出至Access，Excel，Text等数据格式",1}
                        };
                        ScorePoint scorePoint5_5_1 = new ScorePoint("5.5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                                                    (ref WordprocessingDocument doc, ref JObject values) =>
                                                                    {
                                                                        foreach (var KV in paras)
                                                                        {
                                                                            // Common.GetParagraph is given the item text and its
                                                                            // number. If it returns null, reading InnerText
                                                                            // throws and the whole point falls into the catch.
                                                                            var b = Common.GetParagraph(ref doc, KV.Key, KV.Value, Common.MatchMode.Text);
                                                                            // An item passes only when its paragraph equals the
                                                                            // item exactly once every full-width ； is removed.
                                                                            // 查询的作用； passes, but 查询的作用；查询的分类 does not, because
                                                                            // two items still share one paragraph. Only passing
                                                                            // items get a key, so a missing key marks the item
                                                                            // that failed.
                                                                            if (KV.Key.Equals(b.InnerText.Replace("；", "")))
                                                                            {
                                                                                values.Add(KV.Key, true);
                                                                            }
                                                                        }
                                                                    }));
                        scorePoint5_5_1.setDescription("Word.docx中，标题“课程大纲”下的所有样式为正文的文本应按照分号“；”转换为独立的段落");
                        scorePoint5_5_1.setSolution("");
                        scorePoint5_5_1.setTotalScore(0.8);
                        scorePoint5_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_5_1.setWrongInfoTemplet("当前未按照分号“；”转换为独立的段落");
                        data.Add(scorePoint5_5_1.getResult());
                        totalScore += scorePoint5_5_1.getUserScore();

                        foreach (var item in scorePoint5_5_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same 28 items as 5.5.1, in JObject form for
                        // CheckParagraphsStyleProperties. In OOXML numbering, a bullet list has
                        // numFmt bullet and the symbol itself in lvlText, which are the two
                        // properties read here.
                        var paras = new JObject()
                        {
                            {"认识数据库和数据库管理系统",1},{"Access2010/2016概述",1},{"认识Access的六大对象",1},{"创建一个Access的数据库",1},
                            {"创建一个Access的数据表",1},{"数据表结构特点",1},{"数据表操作要点",1},{"在数据表中存储和浏览数据",1},{"在数据表中编辑数据",1},
                            {"查询的作用",1},{"查询的分类",1},{"查询设计界面",1},{"查询的基本创建方法",1},{ "创建选择查询",1},{"创建参数查询",1},{"创建汇总查询",1},
                            {"窗体的作用、种类、布局及组成",1},{"应用设计向导创建窗体",1},{"窗体的基本操作",1},{"创建一个实用的窗体",1},
                            {"报表的作用、种类、布局及组成",1},{"应用设计向导创建报表",1},{"报表的基本操作",1},{"创建一个实用的报表",1},{"打印报表和相关设置",1},
                            {"导入和导出数据在Access数据库中的重要作用",1},{"将Access，Excel，Text等格式的数据导入和连接至当前数据库",1},{"将当前数据导出至Access，Excel，Text等数据格式",1}
                        };
                        ScorePoint scorePoint5_5_2 = new ScorePoint("5.5.2", CheckPrs.CheckParagraphsStyleProperties(
                                                                    ref user_doc, ref answer_doc, paras, new List<string> { "numFmt_val", "lvlText_val" },
                                                                    Common.MatchMode.Text));
                        scorePoint5_5_2.setDescription("Word.docx中，标题“课程大纲”下的所有样式为正文的文本应添加项目符号“√”");
                        scorePoint5_5_2.setSolution("");
                        scorePoint5_5_2.setTotalScore(0.5);
                        scorePoint5_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_5_2.setWrongInfoTemplet("当前正文段落“{key}”的项目符号设置错误");
                        data.Add(scorePoint5_5_2.getResult());
                        totalScore += scorePoint5_5_2.getUserScore();

                        foreach (var item in scorePoint5_5_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Covers the 36 body paragraphs outside the title and headings: A001, the
                        // five introduction sentences, the audience line, 8 and the 28 outline
                        // items. 五号 is 10.5 pt, stored in sz_val as 21 half-points.
                        var paras = new JObject()
                        {
                            {"A001",1},
                            {"您是否仍在用Excel管理企业的各种数据？",1},{"您是否为难以很好地保存、查询、分析这些数据而苦恼？",1},{"您是否需要一个属于自己或部门的小型数据库？",1},
                            {"很多公司都将Excel作为最常用的数据处理工具",1},{"本课程主要介绍数据库管理系统和Access数据库主要对象的作用",1},{"需要使用Access管理、查询数据的各类人员",1},{"8",1},
                            {"认识数据库和数据库管理系统",1},{"Access2010/2016概述",1},{"认识Access的六大对象",1},
                            {"创建一个Access的数据库",1},{"创建一个Access的数据表",1},{"数据表结构特点",1},{"数据表操作要点",1},{"在数据表中存储和浏览数据",1},{"在数据表中编辑数据",1},
                            {"查询的作用",1},{"查询的分类",1},{"查询设计界面",1},{"查询的基本创建方法",1},{ "创建选择查询",1},{"创建参数查询",1},{"创建汇总查询",1},
                            {"窗体的作用、种类、布局及组成",1},{"应用设计向导创建窗体",1},{"窗体的基本操作",1},{"创建一个实用的窗体",1},
                            {"报表的作用、种类、布局及组成",1},{"应用设计向导创建报表",1},{"报表的基本操作",1},{"创建一个实用的报表",1},{"打印报表和相关设置",1},
                            {"导入和导出数据在Access数据库中的重要作用",1},{"将Access，Excel，Text等格式的数据导入和连接至当前数据库",1},{"将当前数据导出至Access，Excel，Text等数据格式",1}
                        };
                        ScorePoint scorePoint5_6_1 = new ScorePoint("5.6.1", CheckPrs.CheckParagraphsStyleProperties(
                                                                    ref user_doc, ref answer_doc, paras, new List<string> { "sz_val" },
                                                                    Common.MatchMode.Text));
                        scorePoint5_6_1.setDescription("Word.docx中，除了首行标题以及样式为标题1和标题2的内容之外的段落的字号应设置为五号");
                        scorePoint5_6_1.setSolution("");
                        scorePoint5_6_1.setTotalScore(0.6);
                        scorePoint5_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_6_1.setWrongInfoTemplet("当前段落“{key}”的【字号】设置错误");
                        data.Add(scorePoint5_6_1.getResult());
                        totalScore += scorePoint5_6_1.getUserScore();

                        foreach (var item in scorePoint5_6_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.6.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        var paras = new JObject()
                        {
                            {"A001",1},
                            {"您是否仍在用Excel管理企业的各种数据？",1},{"您是否为难以很好地保存、查询、分析这些数据而苦恼？",1},{"您是否需要一个属于自己或部门的小型数据库？",1},
                            {"很多公司都将Excel作为最常用的数据处理工具",1},{"本课程主要介绍数据库管理系统和Access数据库主要对象的作用",1},{"需要使用Access管理、查询数据的各类人员",1},{"8",1},
                            {"认识数据库和数据库管理系统",1},{"Access2010/2016概述",1},{"认识Access的六大对象",1},
                            {"创建一个Access的数据库",1},{"创建一个Access的数据表",1},{"数据表结构特点",1},{"数据表操作要点",1},{"在数据表中存储和浏览数据",1},{"在数据表中编辑数据",1},
                            {"查询的作用",1},{"查询的分类",1},{"查询设计界面",1},{"查询的基本创建方法",1},{ "创建选择查询",1},{"创建参数查询",1},{"创建汇总查询",1},
                            {"窗体的作用、种类、布局及组成",1},{"应用设计向导创建窗体",1},{"窗体的基本操作",1},{"创建一个实用的窗体",1},
                            {"报表的作用、种类、布局及组成",1},{"应用设计向导创建报表",1},{"报表的基本操作",1},{"创建一个实用的报表",1},{"打印报表和相关设置",1},
                            {"导入和导出数据在Access数据库中的重要作用",1},{"将Access，Excel，Text等格式的数据导入和连接至当前数据库",1},{"将当前数据导出至Access，Excel，Text等数据格式",1}
                        };
                        // Same 36 paragraphs as 5.6.1. spacing_beforeLines and spacing_afterLines
                        // count hundredths of a line in OOXML, so 0.5 line is stored as 50.
                        ScorePoint scorePoint5_6_2 = new ScorePoint("5.6.2", CheckPrs.CheckParagraphsStyleProperties(
                                                                    ref user_doc, ref answer_doc, paras, new List<string> { "spacing_beforeLines", "spacing_afterLines" },
                                                                    Common.MatchMode.Text));
                        scorePoint5_6_2.setDescription("Word.docx中，除了首行标题以及样式为标题1和标题2的内容之外的段落的段落间距应设置为段前段后各0.5行");
                        scorePoint5_6_2.setSolution("");
                        scorePoint5_6_2.setTotalScore(0.6);
                        scorePoint5_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_6_2.setWrongInfoTemplet("当前段落“{key}”的【段落间距】设置错误");
                        data.Add(scorePoint5_6_2.getResult());
                        totalScore += scorePoint5_6_2.getUserScore();

                        foreach (var item in scorePoint5_6_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.6.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        var paras = new JObject()
                        {
                            {"A001",1},
                            {"您是否仍在用Excel管理企业的各种数据？",1},{"您是否为难以很好地保存、查询、分析这些数据而苦恼？",1},{"您是否需要一个属于自己或部门的小型数据库？",1},
                            {"很多公司都将Excel作为最常用的数据处理工具",1},{"本课程主要介绍数据库管理系统和Access数据库主要对象的作用",1},{"需要使用Access管理、查询数据的各类人员",1},{"8",1},
                            {"认识数据库和数据库管理系统",1},{"Access2010/2016概述",1},{"认识Access的六大对象",1},
                            {"创建一个Access的数据库",1},{"创建一个Access的数据表",1},{"数据表结构特点",1},{"数据表操作要点",1},{"在数据表中存储和浏览数据",1},{"在数据表中编辑数据",1},
                            {"查询的作用",1},{"查询的分类",1},{"查询设计界面",1},{"查询的基本创建方法",1},{ "创建选择查询",1},{"创建参数查询",1},{"创建汇总查询",1},
                            {"窗体的作用、种类、布局及组成",1},{"应用设计向导创建窗体",1},{"窗体的基本操作",1},{"创建一个实用的窗体",1},
                            {"报表的作用、种类、布局及组成",1},{"应用设计向导创建报表",1},{"报表的基本操作",1},{"创建一个实用的报表",1},{"打印报表和相关设置",1},
                            {"导入和导出数据在Access数据库中的重要作用",1},{"将Access，Excel，Text等格式的数据导入和连接至当前数据库",1},{"将当前数据导出至Access，Excel，Text等数据格式",1}
                        };
                        // Same 36 paragraphs again. jc_val is the paragraph alignment, where OOXML
                        // writes both for text aligned on both edges.
                        ScorePoint scorePoint5_6_3 = new ScorePoint("5.6.3", CheckPrs.CheckParagraphsStyleProperties(
                                                                    ref user_doc, ref answer_doc, paras, new List<string> { "jc_val" },
                                                                    Common.MatchMode.Text));
                        scorePoint5_6_3.setDescription("Word.docx中，除了首行标题以及样式为标题1和标题2的内容之外的段落的对齐方式应设置为两端对齐");
                        scorePoint5_6_3.setSolution("");
                        scorePoint5_6_3.setTotalScore(0.6);
                        scorePoint5_6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_6_3.setWrongInfoTemplet("当前段落“{key}”的【对齐方式】设置错误");
                        data.Add(scorePoint5_6_3.getResult());
                        totalScore += scorePoint5_6_3.getUserScore();

                        foreach (var item in scorePoint5_6_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.6.3异常(" + ex.Message + ")");
                    }


                    #endregion

                    #region 6

                    try
                    {
                        // cols_num is the num attribute of the section's w:cols element, so three
                        // columns are stored as 3. The section argument is -1, as in 2.2 and 2.3.
                        ScorePoint scorePoint6_1_1 = new ScorePoint("6.1.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "cols_num" }));
                        scorePoint6_1_1.setDescription("Word.docx中，标题“课程大纲”下方的段落应分为3栏");
                        scorePoint6_1_1.setSolution("");
                        scorePoint6_1_1.setTotalScore(0.6);
                        scorePoint6_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint6_1_1.setWrongInfoTemplet("当前“课程大纲”页{key}设置错误");
                        data.Add(scorePoint6_1_1.getResult());
                        totalScore += scorePoint6_1_1.getUserScore();

                        foreach (var item in scorePoint6_1_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // cols_sep is the sep attribute of w:cols, which draws a line between
                        // adjacent columns. It is compared on the same section as 6.1.1.
                        ScorePoint scorePoint6_1_2 = new ScorePoint("6.1.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> { "cols_sep" }));
                        scorePoint6_1_2.setDescription("Word.docx中，标题“课程大纲”下方的段落每相邻两栏之间应添加分隔线");
                        scorePoint6_1_2.setSolution("");
                        scorePoint6_1_2.setTotalScore(0.6);
                        scorePoint6_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint6_1_2.setWrongInfoTemplet("当前“课程大纲”页{key}设置错误");
                        data.Add(scorePoint6_1_2.getResult());
                        totalScore += scorePoint6_1_2.getUserScore();

                        foreach (var item in scorePoint6_1_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Only two headings are looked up, 查询 with 5 and 报表设计初步 with 1.
                        // GetBreakType's answer for each is stored under the heading text, so both
                        // breaks must match the answer copy.
                        var paras = new Dictionary<string, int>
                        {
                            {"查询",5},
                            {"报表设计初步",1}
                        };
                        ScorePoint scorePoint6_2 = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            foreach (var KV in paras)
                                values.Add(KV.Key, GetPrs.GetBreakType(ref doc, KV.Key, KV.Value));
                        }));
                        scorePoint6_2.setDescription("Word.docx中，左中右三栏应分别从标题“Access概述”、“查询“和“报表设计初步”开始");
                        scorePoint6_2.setSolution("");
                        scorePoint6_2.setTotalScore(0.6);
                        scorePoint6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint6_2.setWrongInfoTemplet("当前“Access概述”、“查询“和“报表设计初步”及其所属内容未分别位于一栏中");
                        data.Add(scorePoint6_2.getResult());
                        totalScore += scorePoint6_2.getUserScore();

                        foreach (var item in scorePoint6_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 7

                    try
                    {
                        // Reads the image_hash property of the first drawing found by the name
                        // text 图片. The image itself, not just the presence of some picture, is
                        // therefore compared with the answer's.
                        ScorePoint scorePoint7 = new ScorePoint("7", CheckPrs.CheckDrawingPictureProperties(ref user_doc, ref answer_doc, "图片", 1, new List<string> { "image_hash" }));
                        scorePoint7.setDescription("Word.docx中，文档开头应插入图片“Wpic01.jpg”");
                        scorePoint7.setSolution("");
                        scorePoint7.setTotalScore(0.3);
                        scorePoint7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint7.setWrongInfoTemplet("当前未在文档开头插入图片“Wpic01.jpg”");
                        data.Add(scorePoint7.getResult());
                        totalScore += scorePoint7.getUserScore();

                        foreach (var item in scorePoint7.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // wrapSquare is the square-wrap element of a floating picture; its
                        // wrapText attribute is the property compared here.
                        ScorePoint scorePoint7_1 = new ScorePoint("7.1", CheckPrs.CheckDrawingPictureProperties(ref user_doc, ref answer_doc, "图片", 1, new List<string> { "wrapSquare_wrapText" }));
                        scorePoint7_1.setDescription("Word.docx中，文档开头插入的图片“Wpic01.jpg”环绕方式应设置为四周型环绕");
                        scorePoint7_1.setSolution("");
                        scorePoint7_1.setTotalScore(0.4);
                        scorePoint7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint7_1.setWrongInfoTemplet("当前图片的{key}设置错误");
                        data.Add(scorePoint7_1.getResult());
                        totalScore += scorePoint7_1.getUserScore();

                        foreach (var item in scorePoint7_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常(" + ex.Message + ")");
                    }


                    try
                    {
                        ScorePoint scorePoint7_2_1 = new ScorePoint("7.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Takes the first drawing whose name contains 图片. Its
                            // graphicFrameLocks element must report noChangeAspect as the string
                            // 1; any other form, or no lock at all, leaves the key unset.
                            var myDrawing = MyDrawing.GetAll(ref doc).
                                Where(d => d.Name.Contains("图片")).FirstOrDefault();
                            if (myDrawing != null && myDrawing.Element("graphicFrameLocks", 1).Value("noChangeAspect") == "1")
                                values["noChangeAspect"] = true;
                            // pic repeats point 7's image comparison inside this point, so locking
                            // the aspect ratio of a different picture still differs from the
                            // answer.
                            var value = GetPrs.GetDrawingPictureProperties(ref doc, "图片", 1, new List<string> { "image_hash" });
                            values.Add("pic", value);
                        }));
                        scorePoint7_2_1.setDescription("Word.docx中，文档开头插入的图片“Wpic01.jpg”应设置“锁定纵横比”");
                        scorePoint7_2_1.setTotalScore(0.4);
                        scorePoint7_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint7_2_1.setWrongInfoTemplet("当前图片未保持纵横比不变,或插入图片错误");
                        data.Add(scorePoint7_2_1.getResult());
                        totalScore += scorePoint7_2_1.getUserScore();

                        foreach (var item in scorePoint7_2_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // xfrm ext cx is measured in EMU, 360,000 per cm, so an 18.2 cm width is
                        // 6,552,000.
                        ScorePoint scorePoint7_2_2 = new ScorePoint("7.2.2", CheckPrs.CheckDrawingPictureProperties(ref user_doc, ref answer_doc, "图片", 1, new List<string> { "xfrm_ext_cx" }));
                        scorePoint7_2_2.setDescription("Word.docx中，文档开头插入的图片“Wpic01.jpg”宽度应设置为18.2厘米");
                        scorePoint7_2_2.setSolution("");
                        scorePoint7_2_2.setTotalScore(0.4);
                        scorePoint7_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint7_2_2.setWrongInfoTemplet("当前文档开头图片{key}设置错误");
                        data.Add(scorePoint7_2_2.getResult());
                        totalScore += scorePoint7_2_2.getUserScore();

                        foreach (var item in scorePoint7_2_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.2异常(" + ex.Message + ")");
                    }

                    // An exception in the lambda or in ScorePoint is recorded in wrongInfo, and
                    // Check goes on to score the later documents and return a result.
                    try
                    {
                    ScorePoint scorePoint7_3_1 = new ScorePoint("7.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                     {
                         // The first section in the body is taken as the page whose text width is
                         // used below. First() throws when the body has no section, and
                         // double.Parse throws when size or margins are missing. Such a failure
                         // is caught around this scoring point and recorded in wrongInfo.
                         var sectionPr = doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>().First();

                         // Page width and margins are in twips. For the B5 page of 2.1 the width
                         // is about 10319 and 1.5 cm margins about 850 each.
                         double pgWidth = double.Parse(sectionPr.Descendants<PageSize>().FirstOrDefault()?.Width?.ToString()); //纸张宽度
                         double pgMarLeft = double.Parse(sectionPr.Descendants<PageMargin>().FirstOrDefault()?.Left?.ToString()); // 左边距
                         double pgMarRight = double.Parse(sectionPr.Descendants<PageMargin>().FirstOrDefault()?.Right?.ToString());    // 右边距

                         // The picture is found by the name text 图片, and only a floating, anchored
                         // picture is examined. An inline picture has no Anchor, so values stays
                         // empty and no alignment is credited.
                         Drawing drawing = Common.GetDrawing(ref doc, "图片"); // 图片的anchor
                         var anchor = drawing?.Elements<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor>().FirstOrDefault();

                         if (anchor != null)
                         {
                             // RelativeFrom and the alignment texts are read as strings and
                             // compared with page, center and top below. Any part that is missing
                             // yields null, which fails those comparisons without throwing.
                             string positionType = anchor.HorizontalPosition?.RelativeFrom?.ToString();      // 水平位置基于什么
                             string align = anchor.HorizontalPosition?.HorizontalAlignment?.Text;            // 水平对齐方式
                             string verticalPositionType = anchor.VerticalPosition?.RelativeFrom?.ToString(); // 垂直位置基于什么
                             string valign = anchor.VerticalPosition?.VerticalAlignment?.Text;                // 垂直对齐方式

                             // 1.aligh ==center
                             if (positionType != null && positionType == "page" && align != null && align == "center")
                             {
                                 // Indexer assignment is used so that the alignment route here and
                                 // the offset route below can both set hAlignment. values.Add
                                 // would throw on the second write, because JObject.Add rejects an
                                 // existing key.
                                 values["hAlignment"] = "center";
                             }
                             if (verticalPositionType != null && verticalPositionType == "page" && valign != null && valign == "top")
                             {
                                 values["vAlignment"] = "top";
                             }

                             // The second route handles pictures placed by offset instead of
                             // alignment. width is the anchor extent cx, and both offsets are in
                             // EMU.
                             string width = anchor.Extent?.Cx?.InnerText.ToString();                        // 图片宽度
                             string posoffset = anchor.HorizontalPosition?.PositionOffset?.Text;            // 水平偏移量
                             string vposoffset = anchor.VerticalPosition?.PositionOffset?.Text;             // 垂直偏移量

                             // This route needs only a RelativeFrom to be present, not a
                             // particular one. Both offsets are parsed as integers, so a text that
                             // int.Parse cannot read sends the point to the catch.
                             if (posoffset != null && positionType != null && width != null)
                             {
                                 int posOffset = int.Parse(posoffset);
                                 int widthx = int.Parse(width);
                                 // (pgWidth − left − right) / 567 × 360000 converts the text width
                                 // from twips to EMU. A 10320-twip page with 850-twip margins
                                 // gives 8620 twips, about 5,473,016 EMU. A 6,552,000-EMU picture
                                 // needs an offset of about −539,492 for width + 2 × offset to
                                 // equal that, and the 40,000-EMU tolerance (about 0.11 cm) still
                                 // accepts −520,000, which is 38,984 away.
                                 if (Math.Abs((pgWidth - pgMarLeft - pgMarRight) / 567 * 360000 - (widthx + posOffset * 2)) <= 40000)
                                 {
                                     values["hAlignment"] = "center";
                                 }
                             }
                             if (vposoffset != null && verticalPositionType != null)
                             {
                                 int vposOffset = int.Parse(vposoffset);
                                 // With the page as reference, any non-zero vertical offset sets
                                 // top. With another reference the offset must exceed 540,000 EMU,
                                 // which is 1.5 cm, the same as the top margin asked for in 2.2.
                                 if (verticalPositionType == "page" && Math.Abs(vposOffset ) > 0)
                                 {
                                     values["vAlignment"] = "top";
                                 }
                                 if (verticalPositionType != "page" && Math.Abs(vposOffset) >540000)
                                 {
                                     values["vAlignment"] = "top";
                                 }
                             }
                         }
                     }));
                    scorePoint7_3_1.setDescription("Word.docx中，文档开头插入的图片“Wpic01.jpg”应使其水平位于页面正中，垂直对齐于页面上边缘");
                    scorePoint7_3_1.setSolution("");
                    scorePoint7_3_1.setTotalScore(1.1);
                    scorePoint7_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    scorePoint7_3_1.setWrongInfoTemplet("当前图片未水平居中或垂直对齐于页面上边缘");
                    data.Add(scorePoint7_3_1.getResult());
                    totalScore += scorePoint7_3_1.getUserScore();

                    foreach (var item in scorePoint7_3_1.getWrongInfo())
                        wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3.1异常(" + ex.Message + ")");
                    }
                    #endregion
                    #region 8

                    try
                    {
                        ScorePoint scorePoint8_1_1 = new ScorePoint("8.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads imagedata_title of the default-header watermark for the
                            // section holding 课程大纲 and for the one holding 课时. Both values go to
                            // the comparison, so the first page's watermark state counts as well
                            // as the second's.
                            values["1"] = GetPrs.GetWatermarkProperties(ref doc, "课程大纲", 1, "default", new List<string> { "imagedata_title" });
                            values["2"] = GetPrs.GetWatermarkProperties(ref doc, "课时", 1, "default", new List<string> { "imagedata_title" });
                        }));
                        scorePoint8_1_1.setDescription("Word.docx中，应仅为文档第2页（标题“课程大纲”及其下方段落所在页面）添加图片水印“Wpic02.jpg”");
                        scorePoint8_1_1.setSolution("");
                        scorePoint8_1_1.setTotalScore(0.8);
                        scorePoint8_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint8_1_1.setWrongInfoTemplet("当前未添加“Wpic02.jpg”图片水印");
                        data.Add(scorePoint8_1_1.getResult());
                        totalScore += scorePoint8_1_1.getUserScore();

                        foreach (var item in scorePoint8_1_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint8_1_2 = new ScorePoint("8.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Header and footer are those of the section holding 课程大纲. The header
                            // is used whenever it holds any VML shape, and the footer is searched
                            // only when it does not.
                            Header header = Common.GetHeader(ref doc, "课程大纲", 1);
                            Footer footer = Common.GetFooter(ref doc, "课程大纲", 1);
                            if (header != null && header.Descendants<DocumentFormat.OpenXml.Vml.Shape>().Any())
                            {
                                foreach (var shape in header.Descendants<DocumentFormat.OpenXml.Vml.Shape>())
                                {
                                    // Both the shape's style string and its children's attributes
                                    // are searched for imagedata_gain and imagedata_blacklevel,
                                    // the VML image attributes for contrast and brightness. Every
                                    // shape in the chosen part is read into the same values
                                    // object.
                                    if (shape.Style != null)
                                        Common.GetStylesFromString(shape.LocalName, shape.Style.ToString(), new List<string> { "imagedata_gain", "imagedata_blacklevel" }, ref values);
                                    Common.GetChildAttributes(shape, new List<string> { "imagedata_gain", "imagedata_blacklevel" }, ref values);
                                }
                            }
                            else if (footer != null && footer.Descendants<DocumentFormat.OpenXml.Vml.Shape>().Any())
                            {
                                foreach (var shape in footer.Descendants<DocumentFormat.OpenXml.Vml.Shape>())
                                {
                                    if (shape.Style != null)
                                        Common.GetStylesFromString(shape.LocalName, shape.Style.ToString(), new List<string> { "imagedata_gain", "imagedata_blacklevel" }, ref values);
                                    Common.GetChildAttributes(shape, new List<string> { "imagedata_gain", "imagedata_blacklevel" }, ref values);

                                }
                            }
                            else
                            {
                                // With no VML shape in either part, result is set false, so a page
                                // without any watermark still yields a value to compare instead of
                                // an empty object.
                                values["result"] = false;
                            }
                        }));
                        scorePoint8_1_2.setDescription("Word.docx中，文档第2页（标题“课程大纲”及其下方段落所在页面）添加的图片水印应取消冲蚀效果");
                        scorePoint8_1_2.setSolution("");
                        scorePoint8_1_2.setTotalScore(0.3);
                        scorePoint8_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint8_1_2.setWrongInfoTemplet("当前图片水印未取消【冲蚀效果】");
                        data.Add(scorePoint8_1_2.getResult());
                        totalScore += scorePoint8_1_2.getUserScore();

                        foreach (var item in scorePoint8_1_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint8_2_1 = new ScorePoint("8.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The aspect lock itself is not read. Instead the ratio of shape_width
                            // to shape_height, rounded to two places, is stored: 5 cm by 3.75 cm
                            // gives 1.33. A zero height gives Infinity, or NaN when both are zero,
                            // rather than an exception, while a size that double.Parse cannot read
                            // does throw.
                            var pic = GetPrs.GetWatermarkProperties(ref doc, "课程大纲", 1, "default", new List<string> { "shape_width", "shape_height" });
                            if (pic["shape_width"] != null && pic["shape_height"] != null)
                            {
                                double shapeWidth = double.Parse(pic["shape_width"].ToString());
                                double shapeHeight = double.Parse(pic["shape_height"].ToString());
                                values["size"] = Math.Round(shapeWidth / shapeHeight, 2);
                            }
                        }));
                        scorePoint8_2_1.setDescription("Word.docx中，文档第2页（标题“课程大纲”及其下方段落所在页面）添加的图片水印应勾选锁定纵横比");
                        scorePoint8_2_1.setSolution("");
                        scorePoint8_2_1.setTotalScore(0.3);
                        scorePoint8_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint8_2_1.setWrongInfoTemplet("当前图片水印未勾选横纵比");
                        data.Add(scorePoint8_2_1.getResult());
                        totalScore += scorePoint8_2_1.getUserScore();

                        foreach (var item in scorePoint8_2_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Only shape_width of the default-header watermark in the 课程大纲 section is
                        // compared. 5 cm is about 141.7 pt.
                        ScorePoint scorePoint8_2_2 = new ScorePoint("8.2.2", CheckPrs.CheckWatermarkProperties(ref user_doc, ref answer_doc, "课程大纲", 1, "default", new List<string> { "shape_width" }));
                        scorePoint8_2_2.setDescription("Word.docx中，文档第2页（标题“课程大纲”及其下方段落所在页面）添加的图片水印宽度应设置为5厘米");
                        scorePoint8_2_2.setSolution("");
                        scorePoint8_2_2.setTotalScore(0.3);
                        scorePoint8_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint8_2_2.setWrongInfoTemplet("当前图片水印宽度未设置为5厘米");
                        data.Add(scorePoint8_2_2.getResult());
                        totalScore += scorePoint8_2_2.getUserScore();

                        foreach (var item in scorePoint8_2_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // mso-position-vertical and mso-position-horizontal are entries of the VML
                        // style string that hold the watermark's alignment, and wrap_type its
                        // wrapping. All three go into one point.
                        ScorePoint scorePoint8_3 = new ScorePoint("8.3", CheckPrs.CheckWatermarkProperties(ref user_doc, ref answer_doc, "课程大纲", 1, "default", new List<string> { "shape_mso-position-vertical", "shape_mso-position-horizontal", "wrap_type" }));
                        scorePoint8_3.setDescription("Word.docx中，文档第2页（标题“课程大纲”及其下方段落所在页面）添加的图片水印位置应设置为“底端居左，四周型文字环绕”");
                        scorePoint8_3.setSolution("");
                        scorePoint8_3.setTotalScore(0.3);
                        scorePoint8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint8_3.setWrongInfoTemplet("当前图片水印{key}设置错误");
                        data.Add(scorePoint8_3.getResult());
                        totalScore += scorePoint8_3.getUserScore();

                        foreach (var item in scorePoint8_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3异常(" + ex.Message + ")");
                    }

                    #endregion
                    #region 9

                    try
                    {
                        ScorePoint scorePoint9_1 = new ScorePoint("9.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Walks every Style element in the styles part. A missing part, Styles
                            // element, name or name value leaves values empty for that document.
                            var styleP = doc.MainDocumentPart.StyleDefinitionsPart;
                            if (styleP != null)
                                if (styleP.Styles != null)
                                    foreach (var element in styleP.Styles.Elements<Style>())
                                    {
                                        if (element.StyleName != null)
                                            if (element.StyleName.Val != null)
                                            {
                                                string styleName = element.StyleName.Val.ToString();
                                                // The pattern matches names whose first character is
                                                // an ASCII letter, such as Normal or heading 1; List
                                                // Paragraph is excluded by name. Each match becomes
                                                // a key set true, and the lambda is followed by
                                                // GREATER mode for the comparison. Two styles with
                                                // the same name would make values.Add throw, sending
                                                // the point to the catch.
                                                if (Regex.IsMatch(styleName, @"(^[a-zA-Z].*)") && styleName != "List Paragraph")
                                                {
                                                    values.Add(styleName, true);
                                                }
                                            }
                                    }
                        }, CheckPrs.Mode.GREATER));
                        scorePoint9_1.setDescription("Word.docx中，应删除文档中所有以字母开头的样式");
                        scorePoint9_1.setSolution("");
                        scorePoint9_1.setTotalScore(0.6);
                        scorePoint9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint9_1.setWrongInfoTemplet("当前仍存在字母开头的样式");
                        data.Add(scorePoint9_1.getResult());
                        totalScore += scorePoint9_1.getUserScore();

                        foreach (var item in scorePoint9_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Pages is read from the extended properties part. It is the value stored
                        // in the file, not a page count computed from the body.
                        ScorePoint scorePoint9_2 = new ScorePoint("9.2", CheckPrs.CheckExtendedProperties(ref user_doc, ref answer_doc, new List<string> { "Pages" }));
                        scorePoint9_2.setDescription("Word.docx中，文档应共包含2个页面");
                        scorePoint9_2.setSolution("");
                        scorePoint9_2.setTotalScore(0.3);
                        scorePoint9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint9_2.setWrongInfoTemplet("题目要求文档共2页，当前为{userValue}页");
                        data.Add(scorePoint9_2.getResult());
                        totalScore += scorePoint9_2.getUserScore();

                        foreach (var item in scorePoint9_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常(" + ex.Message + ")");
                    }

                    // answer_doc is closed only on the path where it opened, before leaving this
                    // block; user_doc is closed just after.
                    Common.Close(ref answer_doc);

                    #endregion
                }

                Common.Close(ref user_doc);
            }

            // 标签主文档.docx

            if (Common.Open(user_file_path, question_154998.answer_file1, ref user_doc1, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, question_154998.answer_file1, ref answer_doc1, ref openDocErrors, false))
                {
                    #region 10

                    try
                    {
                        // Compares width, height and orientation together. A4 landscape is 29.7 ×
                        // 21 cm, about 16838 × 11906 twips, with orient set to landscape.
                        ScorePoint scorePoint10 = new ScorePoint("10", CheckPrs.CheckSectionProperties(ref user_doc1, ref answer_doc1, -1, new List<string> { "pgSz_w", "pgSz_h", "pgSz_orient" }));
                        scorePoint10.setDescription("“标签主文档.docx”中，纸张大小应设置为A4，纸张方向应为横向");
                        scorePoint10.setSolution("");
                        scorePoint10.setTotalScore(0.5);
                        scorePoint10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // A template keyed by property: a wrong pgSz_orient gets its own message
                        // with the key filled in, and the default entry gives the paper-size
                        // sentence.
                        scorePoint10.setWrongInfoTemplet(new JObject {
                            { "pgSz_orient","当前“标签主文档.docx”{key}设置错误" },
                            { "default","当前“标签主文档.docx”纸张大小未设置为A4" }
                        });
                        data.Add(scorePoint10.getResult());
                        totalScore += scorePoint10.getUserScore();

                        foreach (var item in scorePoint10.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Label column count is taken from table 1 of each document in EQUAL mode;
                        // 10.1.2 does the same for the row count.
                        ScorePoint scorePoint10_1_1 = new ScorePoint("10.1.1", CheckPrs.CheckTableProperties(ref user_doc1, ref answer_doc1, 1, new List<string> { "tag_column_count" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint10_1_1.setDescription("“标签主文档.docx”中，标签列数应设置为3列");
                        scorePoint10_1_1.setSolution("");
                        scorePoint10_1_1.setTotalScore(0.3);
                        scorePoint10_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint10_1_1.setWrongInfoTemplet("当前“标签主文档.docx”{key}设置错误");
                        data.Add(scorePoint10_1_1.getResult());
                        totalScore += scorePoint10_1_1.getUserScore();

                        foreach (var item in scorePoint10_1_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint10_1_2 = new ScorePoint("10.1.2", CheckPrs.CheckTableProperties(ref user_doc1, ref answer_doc1, 1, new List<string> { "tag_row_count" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint10_1_2.setDescription("“标签主文档.docx”中，标签行数应设置为5行");
                        scorePoint10_1_2.setSolution("");
                        scorePoint10_1_2.setTotalScore(0.3);
                        scorePoint10_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint10_1_2.setWrongInfoTemplet("当前“标签主文档.docx”{key}设置错误");
                        data.Add(scorePoint10_1_2.getResult());
                        totalScore += scorePoint10_1_2.getUserScore();

                        foreach (var item in scorePoint10_1_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Only pgMar_top is compared. 2 cm is 1134 twips.
                        ScorePoint scorePoint10_2_1 = new ScorePoint("10.2.1", CheckPrs.CheckSectionProperties(ref user_doc1, ref answer_doc1, -1, new List<string> { "pgMar_top" }));
                        scorePoint10_2_1.setDescription("“标签主文档.docx”中，上边距应设置为2厘米");
                        scorePoint10_2_1.setSolution("");
                        scorePoint10_2_1.setTotalScore(0.3);
                        scorePoint10_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint10_2_1.setWrongInfoTemplet("当前“标签主文档.docx”{key}设置错误");
                        data.Add(scorePoint10_2_1.getResult());
                        totalScore += scorePoint10_2_1.getUserScore();

                        foreach (var item in scorePoint10_2_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Only pgMar_left stands for the side margin here. 3 cm is 1701 twips.
                        ScorePoint scorePoint10_2_2 = new ScorePoint("10.2.2", CheckPrs.CheckSectionProperties(ref user_doc1, ref answer_doc1, -1, new List<string> { "pgMar_left" }));
                        scorePoint10_2_2.setDescription("“标签主文档.docx”中，侧边距应设置为3厘米");
                        scorePoint10_2_2.setSolution("");
                        scorePoint10_2_2.setTotalScore(0.3);
                        scorePoint10_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint10_2_2.setWrongInfoTemplet("当前“标签主文档.docx”{key}设置错误");
                        data.Add(scorePoint10_2_2.getResult());
                        totalScore += scorePoint10_2_2.getUserScore();

                        foreach (var item in scorePoint10_2_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Row 1 of table 1 gives trHeight_val. A 3 cm label height is 1701 twips.
                        ScorePoint scorePoint10_3_1 = new ScorePoint("10.3.1", CheckPrs.CheckTableRowProperties(ref user_doc1, ref answer_doc1, 1, 1, new List<string> { "trHeight_val" }));
                        scorePoint10_3_1.setDescription("“标签主文档.docx”中，标签高度应设置为3厘米");
                        scorePoint10_3_1.setSolution("");
                        scorePoint10_3_1.setTotalScore(0.3);
                        scorePoint10_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint10_3_1.setWrongInfoTemplet("当前“标签主文档.docx”【标签高度】设置错误");
                        data.Add(scorePoint10_3_1.getResult());
                        totalScore += scorePoint10_3_1.getUserScore();

                        foreach (var item in scorePoint10_3_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.3.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint10_3_2 = new ScorePoint("10.3.2", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Label width is read from the grid of the first table in the body.
                            // Without a table or a TableGrid nothing is added, so such a document
                            // never gets the width key.
                            if (doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Table>().Any())
                            {
                                Table table = doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Table>().FirstOrDefault();
                                if (table.Elements<TableGrid>().Any())
                                {
                                    TableGrid tableGrid = table.Elements<TableGrid>().FirstOrDefault();
                                    if (tableGrid.Elements<GridColumn>().Any())
                                    {
                                        foreach (GridColumn gridColumn in tableGrid.Elements<GridColumn>())
                                        {
                                            if (gridColumn.Width != null)
                                            {
                                                // twips / 567, rounded to one decimal, must be
                                                // exactly 7.5. 4253 gives 7.5009 and 4280 gives
                                                // 7.548, both rounding to 7.5, while 4300 gives 7.58
                                                // and rounds to 7.6. The first matching column adds
                                                // width and the loop stops, so one such column is
                                                // enough.
                                                if (Math.Round(float.Parse(gridColumn.Width.ToString()) / 567f, 1) == 7.5)
                                                {
                                                    values.Add("width", true);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Writes a separator to the console only.
                            Console.WriteLine("----");
                        }));
                        scorePoint10_3_2.setDescription("“标签主文档.docx”中，标签宽度应设置为7.5厘米");
                        scorePoint10_3_2.setSolution("同上。");
                        scorePoint10_3_2.setTotalScore(0.3);
                        scorePoint10_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint10_3_2.setWrongInfoTemplet("当前“标签主文档.docx”【标签宽度】设置错误");
                        data.Add(scorePoint10_3_2.getResult());
                        totalScore += scorePoint10_3_2.getUserScore();

                        foreach (var item in scorePoint10_3_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.3.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // tag_v_span holds the vertical pitch, 3.5 cm in the description, and is
                        // read from table 1 like the column and row counts.
                        ScorePoint scorePoint10_4_1 = new ScorePoint("10.4.1", CheckPrs.CheckTableProperties(ref user_doc1, ref answer_doc1, 1, new List<string> { "tag_v_span" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint10_4_1.setDescription("“标签主文档.docx”中，纵向跨度应设置为3.5厘米");
                        scorePoint10_4_1.setSolution("");
                        scorePoint10_4_1.setTotalScore(0.3);
                        scorePoint10_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint10_4_1.setWrongInfoTemplet("当前“标签主文档.docx”{key}设置错误");
                        data.Add(scorePoint10_4_1.getResult());
                        totalScore += scorePoint10_4_1.getUserScore();

                        foreach (var item in scorePoint10_4_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.4.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint10_4_2 = new ScorePoint("10.4.2", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            if (doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Table>().Any())
                            {
                                Table table = doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Table>().FirstOrDefault();
                                if (table.Elements<TableGrid>().Any())
                                {
                                    // Horizontal pitch is the sum of the first two grid columns,
                                    // each converted to cm and rounded to two places. A 4253-twip
                                    // label plus a 284-twip gap gives 7.5 + 0.5 = 8.0.
                                    double width = 0;

                                    TableGrid tableGrid = table.Elements<TableGrid>().FirstOrDefault();
                                    if (tableGrid.Elements<GridColumn>().Any())
                                        if (tableGrid.Elements<GridColumn>().Count() > 1)
                                        {
                                            for (int i = 0; i < 2; i++)
                                            {
                                                GridColumn gridColumn = tableGrid.Elements<GridColumn>().ElementAt(i);
                                                if (gridColumn.Width != null)
                                                {
                                                    width += Math.Round(float.Parse(gridColumn.Width.ToString()) / 567f, 2);
                                                }
                                            }
                                        }
                                    // width is added whenever a TableGrid exists, so a grid with
                                    // fewer than two columns reports 0 rather than no value.
                                    values.Add("width", width);
                                }
                            }
                        }));
                        scorePoint10_4_2.setDescription("“标签主文档.docx”中，横向跨度应设置为8厘米");
                        scorePoint10_4_2.setSolution("同上。");
                        scorePoint10_4_2.setTotalScore(0.3);
                        scorePoint10_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint10_4_2.setWrongInfoTemplet("当前“标签主文档.docx”【横向跨度】设置错误");
                        data.Add(scorePoint10_4_2.getResult());
                        totalScore += scorePoint10_4_2.getUserScore();

                        foreach (var item in scorePoint10_4_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.4.2异常!(" + ex.Message + ")");
                    }

                    #endregion
                    #region 11

                    try
                    {
                        ScorePoint scorePoint11_2 = new ScorePoint("11.2", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Keys 1 to 3 hold ExtendedMethods.TrimAll of the first field code in
                            // paragraphs 1 to 3 of cell (1,1,1). A paragraph without a field adds
                            // no key, so a missing merge field shows up as a missing key.
                            JObject fieldValues;
                            for (int i = 1; i <= 3; i++)
                            {
                                var paragraphValues = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 1, 1, new List<string> { "first_field_codes" }, i);
                                if (paragraphValues["first_field_codes"] != null)
                                    values.Add(i.ToString(), ExtendedMethods.TrimAll(paragraphValues["first_field_codes"].ToString()));
                            }
                            // Paragraph 4 is read through GetTableCellParagraphFieldCodes and only
                            // tested for containing MERGEFIELD电话 with no space. On a match the
                            // stored value becomes the fixed MERGEFIELD 电话, so whatever else the
                            // field text holds does not change key 4.
                            fieldValues = GetPrs.GetTableCellParagraphFieldCodes(ref doc, 1, 1, 1, 4);
                            if (fieldValues["field_codes"] != null && ExtendedMethods.TrimAll(fieldValues["field_codes"].ToString()).Contains("MERGEFIELD电话"))
                            {
                                fieldValues["field_codes"] = "MERGEFIELD 电话";
                                values.Add("4", fieldValues["field_codes"]);
                            }
                        }));
                        scorePoint11_2.setDescription("“标签主文档.docx”中，每张标签应自上而下分别插入合并域“姓名”、“地址”、“邮编”和“电话”");
                        scorePoint11_2.setSolution("");
                        scorePoint11_2.setTotalScore(1.6);
                        scorePoint11_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint11_2.setWrongInfoTemplet("当前“标签主文档.docx”域代码设置错误");
                        data.Add(scorePoint11_2.getResult());
                        totalScore += scorePoint11_2.getUserScore();

                        foreach (var item in scorePoint11_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint11_3 = new ScorePoint("11.3", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Only paragraph 1's field codes are read. Containing IFMERGEFIELD性别
                            // anywhere after TrimAll is enough, so the texts the IF field chooses
                            // between are not examined.
                            var fieldValues = GetPrs.GetTableCellParagraphFieldCodes(ref doc, 1, 1, 1, 1);
                            if (fieldValues["field_codes"] != null)
                            {
                                string fieldCodes = ExtendedMethods.TrimAll(fieldValues["field_codes"].ToString());
                                Console.WriteLine(fieldCodes);
                                if (fieldCodes.Contains("IFMERGEFIELD性别"))
                                {
                                    values["field_codes"] = true;
                                }
                            }

                        }));
                        scorePoint11_3.setDescription("“标签主文档.docx”中，“姓名”域后应存在对应的性别");
                        scorePoint11_3.setSolution("");
                        scorePoint11_3.setTotalScore(2.0);
                        scorePoint11_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint11_3.setWrongInfoTemplet("当前“标签主文档.docx”“姓名”域后“性别”域代码设置错误");
                        data.Add(scorePoint11_3.getResult());
                        totalScore += scorePoint11_3.getUserScore();

                        foreach (var item in scorePoint11_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint11_4_1 = new ScorePoint("11.4.1", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // values is reassigned, which through ref replaces the caller's object
                            // with the one returned for paragraph 2. A text_no_field that contains
                            // 地址： is then cut down to exactly that label, so text around it does
                            // not matter.
                            values = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 1, 1, new List<string> { "text_no_field" }, 2);
                            if (values["text_no_field"] != null && values["text_no_field"].ToString().Contains("地址："))
                            {
                                values["text_no_field"] = "地址：";
                            }
                        }));
                        scorePoint11_4_1.setDescription("“标签主文档.docx”中，“地址”合并域前应插入文本“地址：”");
                        scorePoint11_4_1.setSolution("");
                        scorePoint11_4_1.setTotalScore(0.3);
                        scorePoint11_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint11_4_1.setWrongInfoTemplet("当前“地址”合并域前未插入文本“地址：”");
                        data.Add(scorePoint11_4_1.getResult());
                        totalScore += scorePoint11_4_1.getUserScore();

                        foreach (var item in scorePoint11_4_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.4.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint11_4_2 = new ScorePoint("11.4.2", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Same replacement as 11.4.1, for paragraph 3 and the label 邮编：.
                            values = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 1, 1, new List<string> { "text_no_field" }, 3);
                            if (values["text_no_field"] != null && values["text_no_field"].ToString().Contains("邮编："))
                            {
                                values["text_no_field"] = "邮编：";
                            }
                        }));
                        scorePoint11_4_2.setDescription("“标签主文档.docx”中，“邮编”合并域前应插入文本“邮编：”");
                        scorePoint11_4_2.setSolution("");
                        scorePoint11_4_2.setTotalScore(0.3);
                        scorePoint11_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint11_4_2.setWrongInfoTemplet("当前“邮编”合并域前未插入文本“邮编：”");
                        data.Add(scorePoint11_4_2.getResult());
                        totalScore += scorePoint11_4_2.getUserScore();

                        foreach (var item in scorePoint11_4_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.4.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint11_4_3 = new ScorePoint("11.4.3", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {

                            // Paragraph 4 of cell (1,1,1) is read run by run, collecting text
                            // until the first run that holds a FieldChar. Runs 电话 and ： followed
                            // by a field begin give 电话：.
                            var tableCell = Common.GetTableCell(ref doc, 1, 1, 1);
                            if (tableCell != null)
                            {
                                var content = tableCell.Elements<Paragraph>();
                                // With fewer than four paragraphs no key is added, while an empty
                                // fourth paragraph adds an empty text value.
                                if (content.Count() > 3)
                                {
                                    string text = "";
                                    var paragraph = content.ElementAt(3);
                                    if (paragraph != null && paragraph.InnerText.Length > 0)
                                        foreach (var run in paragraph.Elements<Run>())
                                        {
                                            if (run.Elements<FieldChar>().Any())
                                                break;
                                            text += run.InnerText;
                                        }
                                    values.Add("text", text);
                                }
                            }

                        }));
                        scorePoint11_4_3.setDescription("“标签主文档.docx”中，“电话”合并域前应插入文本“电话：”");
                        scorePoint11_4_3.setSolution("");
                        scorePoint11_4_3.setTotalScore(0.3);
                        scorePoint11_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint11_4_3.setWrongInfoTemplet("当前“电话”合并域前未插入文本“电话：”");
                        data.Add(scorePoint11_4_3.getResult());
                        totalScore += scorePoint11_4_3.getUserScore();

                        foreach (var item in scorePoint11_4_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.4.3异常(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint11_5 = new ScorePoint("11.5", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The whole field-code text of paragraph 4, after TrimAll, replaces
                            // values and is compared as one value. Whatever produces the
                            // xxx-xxxx-xxxx format inside the field code must therefore match the
                            // answer copy's text exactly.
                            values = GetPrs.GetTableCellParagraphFieldCodes(ref doc, 1, 1, 1, 4);
                            if (values["field_codes"] != null)
                            {
                                values["field_codes"] = ExtendedMethods.TrimAll(values["field_codes"].ToString());
                            }
                        }));
                        scorePoint11_5.setDescription("“标签主文档.docx”中，标签上电话号码的格式应为“xxx-xxxx-xxxx”（前3位数字后面和末数字前面各有一个减号”-“）");
                        scorePoint11_5.setSolution("");
                        scorePoint11_5.setTotalScore(2.0);
                        scorePoint11_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint11_5.setWrongInfoTemplet("当前“电话”域代码设置错误");
                        data.Add(scorePoint11_5.getResult());
                        totalScore += scorePoint11_5.getUserScore();

                        foreach (var item in scorePoint11_5.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.5异常(" + ex.Message + ")");
                    }

                    #endregion
                    Common.Close(ref answer_doc1);
                }

                Common.Close(ref user_doc1);
            }


            // 合并结果.docx

            if (Common.Open(user_file_path, question_154998.answer_file2, ref user_doc2, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, question_154998.answer_file2, ref answer_doc2, ref openDocErrors, false))
                {
                    try
                    {
                        // Checks by name that answer_file2 exists in the user's folder.
                        ScorePoint scorePoint11_6_1 = new ScorePoint("11.6.1", CheckPrs.CheckFileExists(user_file_path, question_154998.answer_file2));
                        scorePoint11_6_1.setDescription("考生文件夹下应存在”合并结果.docx“文档");
                        scorePoint11_6_1.setSolution("");
                        scorePoint11_6_1.setTotalScore(0.6);
                        scorePoint11_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint11_6_1.setWrongInfoTemplet("当前未存在“合并结果.docx”");
                        data.Add(scorePoint11_6_1.getResult());
                        totalScore += scorePoint11_6_1.getUserScore();

                        foreach (var item in scorePoint11_6_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.6.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Compares the text property of the cells that these numeric arguments
                        // select in both documents.
                        ScorePoint scorePoint11_6_2 = new ScorePoint("11.6.2", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc2, ref answer_doc2,
                            7, 7, 3,
                            9, 5, new List<string> { "text" }));
                        scorePoint11_6_2.setDescription("合并结果.docx”中，应删除文档最后的5个无效标签");
                        scorePoint11_6_2.setSolution("");
                        scorePoint11_6_2.setTotalScore(1.0);
                        scorePoint11_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint11_6_2.setWrongInfoTemplet("当前未删除最后5个无效标签");
                        data.Add(scorePoint11_6_2.getResult());
                        totalScore += scorePoint11_6_2.getUserScore();

                        foreach (var item in scorePoint11_6_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.6.2异常" + ex.Message);
                    }

                    // Closes the answer copy directly and sets the field to null, so it no longer
                    // refers to the closed document.
                    answer_doc2.Close(); answer_doc2 = null;
                }

                user_doc2.Close(); user_doc2 = null;
            }

            // data and the two message arrays are added only when they hold entries, while Count,
            // Score and Style are always present. A run in which no file opened returns Count 0
            // and Score 0, plus OpenDocErrors if Common.Open recorded any.
            if (data.HasValues)
                result.Add("data", data);
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // Style is the fixed value Table in every result, independent of what was graded.
            result.Add("Style", "Table");
            return result;
        }
    }
}
