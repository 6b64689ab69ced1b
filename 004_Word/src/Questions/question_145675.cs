/*
 * Grades a Word exercise by comparing a student's documents with an answer copy, and in one case a
 * source copy, and returns a JSON report. Check opens the student's Word.docx and the answer
 * Word.docx, then runs one scoring point per try block. Each point builds a ScorePoint from a
 * CheckPrs comparison, configures it, appends its result to data, adds its score to totalScore and
 * copies its wrong-info messages into wrongInfo. After the answer copy is closed, the source copy
 * is opened for the page-colour point alone. A second pair of documents named 笔划顺序.docx is then
 * opened for the sorting and deletion points. All accumulators are fields that Check never clears,
 * so one instance holds the results of one grading run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using Word.Utils;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using M = DocumentFormat.OpenXml.Math;

namespace Word.Questions
{
    /// <summary>
    /// Grader for one question: the fields below carry the open documents and the accumulated
    /// results that Check fills while it runs through every scoring point.
    /// </summary>
    class question_145675
    {
        /// <summary>
        /// Running sum of getUserScore over every scoring point that completes without an
        /// exception. Most points are given 0.50 as their total, and point 6.7 is given 1, so the
        /// sum is bounded by those totals.
        /// </summary>
        double totalScore = 0;

        //文档名称
        const string user_file = @"Word.docx"; //用户文档
        /// <summary>
        /// The user, source and answer file names are identical; what tells the copies apart is the
        /// directory argument of Check that is passed to Common.Open with each name.
        /// </summary>
        const string source_file = @"Word.docx"; //素材文档
        /// <summary>
        /// Opened with answer_file_path; every point from 2.1 to 10.1 compares the user document
        /// against this copy.
        /// </summary>
        const string answer_file = @"Word.docx"; //结果文档

        /// <summary>
        /// Second user document, opened from the same user_file_path as Word.docx, so both student
        /// files are looked up under one path.
        /// </summary>
        const string user_file_2 = @"笔划顺序.docx"; //用户文档
        /// <summary>
        /// Answer copy for the second document, paired with user_doc_2 for points 11.1 to 11.3.
        /// </summary>
        const string answer_file_2 = @"笔划顺序.docx"; //答案文档

        //操作文档
        WordprocessingDocument user_doc;
        /// <summary>
        /// Opened only for point 10.2, and only after the answer copy has been closed.
        /// </summary>
        WordprocessingDocument source_doc;
        /// <summary>
        /// Passed by ref to every CheckPrs call in the first group so the helpers can read the
        /// expected values from it; closed once point 10.1 is done.
        /// </summary>
        WordprocessingDocument answer_doc;
        /// <summary>
        /// Independent of user_doc: opened in its own block after the first document is closed, so
        /// a failure to open Word.docx does not stop this document from being graded.
        /// </summary>
        WordprocessingDocument user_doc_2;
        /// <summary>
        /// Closed before user_doc_2, in the reverse order of opening, as the first pair is.
        /// </summary>
        WordprocessingDocument answer_doc_2;

        //结果
        JObject result = new JObject();
        /// <summary>
        /// One entry per scoring point whose ScorePoint reached data.Add; its final count becomes
        /// the Count field of the report.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Shared by all five Common.Open calls through ref, so one list gathers every failure to
        /// open a file, whichever document it concerns.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the messages from each ScorePoint and the text of each exception caught around
        /// a point; it goes into the report under WrongInfo only when it is not empty.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Returns a constant status string; it reads no field and opens no document.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs every scoring point in a fixed order and returns the report. The three path
        /// arguments are directories that Common.Open combines with the file names above; the user
        /// path serves both student documents.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //打开用户文件和答案文件，以下检查点都要用到
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // Opened inside the user-document block, so points 2.1 to 10.1 run only when both
                // Word.docx copies open. If only the answer copy fails, the source block below
                // still runs because it sits outside this if.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    //评分点2 2.1 - 2.2
                    try
                    {
                        // Point 2.1 checks only the top and bottom margins from the section
                        // properties of both documents with EQUAL, so the student's values must
                        // match the answer copy's rather than a fixed number.
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1,
                            new List<string>() { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        // Every point sets the same four things before reading results: a
                        // description, an empty solution, its total score and a marking mode,
                        // followed by a wrong-info template.
                        scorePoint.setDescription("“Word.docx”中，文档上下页边距应均修改为“2.5cm”");
                        scorePoint.setSolution("");
                        // The per-point maximum; points 2.1 and 2.2 together give 1.0 for the
                        // margins.
                        scorePoint.setTotalScore(0.50);
                        // ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES is
                        // chosen where each key may need its own message, which fits the {key}
                        // placeholder in the template below.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The template carries {key} and {userValue} markers, so a message can
                        // name the property and the student's value for each key that is listed as
                        // wrong.
                        scorePoint.setWrongInfoTemplet("当前文档{key}为{userValue}cm");

                        // The result is read only after every setter has run, in the same order
                        // every block in this method follows.
                        data.Add(scorePoint.getResult());

                        // Added before the wrong-info messages are copied; if getWrongInfo throws,
                        // the score is already counted while the catch below adds its own message.
                        totalScore += scorePoint.getUserScore();
                        // Each message of this point is appended in order, so wrongInfo keeps the
                        // messages grouped by point in the order the points run.
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception in any step of this point becomes one message with the
                        // point id and the exception text, and control moves on to the next point.
                        // When it is thrown before data.Add, the point adds nothing to data and
                        // nothing to totalScore.
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 2.2 repeats the section check with the left and right margins
                        // instead, using the same marking mode and template form as 2.1.
                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1,
                            new List<string>() { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，文档左右页边距应均修改为“3cm”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前文档{key}为{userValue}cm");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }
                    //评分点3 3.1 - 3.6
                    try
                    {
                        // Point 3.1 finds the first paragraph whose text matches the title 德国主要城市
                        // (MatchMode.Text, occurrence 1) in each document and compares its East
                        // Asian font and bold setting.
                        ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "德国主要城市", 1,
                            new List<string>() { "rFonts_eastAsia", "b" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，标题“德国主要城市”字体应修改为“微软雅黑”，且字形为“加粗”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);

                        // The template here is a JObject keyed by property name: the key b gets
                        // its own message naming the glyph style, and every other key falls to the
                        // default entry, which keeps the {key} marker.
                        scorePoint.setWrongInfoTemplet(new JObject() { { "b", "当前标题“德国主要城市”【字形】设置错误" }, { "default", "当前标题“德国主要城市”{key}设置错误" } });

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 3.2 uses the same title lookup and compares only sz_val, the font
                        // size.
                        ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "德国主要城市", 1,
                            new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，标题“德国主要城市”字号应修改为“小初”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前标题“德国主要城市”{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 3.3 compares jc_val, the paragraph alignment, of the same title
                        // paragraph.
                        ScorePoint scorePoint = new ScorePoint("3.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "德国主要城市", 1,
                            new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，标题“德国主要城市”对齐方式应修改为“居中”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前标题“德国主要城市”{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 3.4 treats four keys (colour value, theme colour, 3D material and
                        // top bevel preset) as one text effect, so any one of them differing fails
                        // the whole effect.
                        ScorePoint scorePoint = new ScorePoint("3.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "德国主要城市", 1,
                            new List<string>() { "color_val", "color_themeColor", "props3d_prstMaterial", "props3d_bevelT_prst" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，标题“德国主要城市”文本效果应修改为“填充-橄榄色，着色3，锋利棱台”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        // The first-false mode is used here, unlike in 3.1 to 3.3, so the fixed
                        // template without {key} fits a single message for the combined text
                        // effect.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题“德国主要城市”文本效果设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 3.5 compares spacing_val, the character spacing of the title runs
                        // or style.
                        ScorePoint scorePoint = new ScorePoint("3.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "德国主要城市", 1,
                            new List<string>() { "spacing_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，标题“德国主要城市”字符间距应修改为“加宽6磅”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前标题“德国主要城市”字符间距设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 3.6 checks spacing before and after in line units (beforeLines and
                        // afterLines), not in absolute units.
                        ScorePoint scorePoint = new ScorePoint("3.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "德国主要城市", 1,
                            new List<string>() { "spacing_beforeLines", "spacing_afterLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，标题“德国主要城市”段前间距应修改为“1行”，段后间距为“1.5行”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前标题“德国主要城市”的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + ex.Message + ")");
                    }
                    //评分点4 4 - 4.6.1
                    try
                    {
                        // Point 4 reads the row and column counts of table 1 in both documents;
                        // EQUAL means the student's table must have the answer copy's shape.
                        ScorePoint scorePoint = new ScorePoint("4", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1,
                            new List<string>() { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint.setDescription("“Word.docx”中，第1页中的绿色文字内容应转换为2列4行的表格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将文档第1页中的绿色文字内容转换为2列4行的表格");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 4.1.1 uses a custom reader: CheckCustomProperties runs the lambda
                        // once for each document and compares the values objects it fills.
                        ScorePoint scorePoint = new ScorePoint("4.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Both alignment keys are requested at once so the fallback below can
                            // choose between them without a second call.
                            var prs = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "jc_val", "tblpPr_tblpXSpec" }, true);
                            // A jc_val on the table wins when present.
                            if (prs["jc_val"] != null)
                            {
                                values["jc_val"] = prs["jc_val"];
                            }
                            else if (prs["jc_val"] == null && prs["tblpPr_tblpXSpec"] != null)
                            {
                                // Without jc_val, the horizontal position from tblpPr is stored
                                // under the jc_val key, so a floating table can still be compared
                                // with the answer's alignment. When neither exists, values gets no
                                // jc_val entry.
                                values["jc_val"] = prs["tblpPr_tblpXSpec"];
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，表格对齐方式应修改为“居中对齐”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 4.1.2 compares the width value together with its type, so the same
                        // number under a different unit type does not match.
                        ScorePoint scorePoint = new ScorePoint("4.1.2", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1,
                            new List<string>() { "tblW_w", "tblW_type" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint.setDescription("“Word.docx”中，表格宽度应修改为页面的80%");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格宽度设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 4.1.3 compares all six border kinds (four outer edges and the
                        // inside horizontal and vertical lines), so a single remaining border
                        // fails the point.
                        ScorePoint scorePoint = new ScorePoint("4.1.3", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1,
                            new List<string>() { "tblBorders_top_val", "tblBorders_left_val", "tblBorders_bottom_val", "tblBorders_right_val", "tblBorders_insideH_val", "tblBorders_insideV_val" }, CheckPrs.Mode.EQUAL, true));
                        scorePoint.setDescription("“Word.docx”中，表格的所有框线应为“无框线”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未取消表格所有框线");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 4.2.1 checks the first paragraph of the table cell addressed by 1,
                        // 1, 1, the same coordinates the custom readers below pass to
                        // Common.GetTableCell, for a picture bullet via imagedata_title and
                        // shape_bullet.
                        ScorePoint scorePoint = new ScorePoint("4.2.1", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1,
                            new List<string> { "imagedata_title", "shape_bullet" }, 1, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，表格中文字的项目符号应修改为“项目符号.png”图片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格中文字的项目符号字符设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 4.2.2 reads numbering_sz_val from the same cell paragraph, which
                        // is the size given to the bullet through its numbering definition, not
                        // the size of the text.
                        ScorePoint scorePoint = new ScorePoint("4.2.2", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1,
                            new List<string> { "numbering_sz_val" }, 1, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，表格的项目符号的字号应修改为“小一”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格中文字的项目符号{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 4.3.1 collects the text colour in two layers: first from the
                        // paragraph's style, then from the direct run properties of its first run.
                        ScorePoint scorePoint = new ScorePoint("4.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // When the cell is missing, the lambda leaves values empty for that
                            // document instead of throwing.
                            var cell = Common.GetTableCell(ref doc, 1, 1, 1);
                            if (cell != null)
                            {
                                var paras = cell.Elements<Paragraph>();
                                if (paras.Any())
                                {
                                    // Only the first paragraph of the cell is inspected, and below
                                    // only its first run, so formatting applied elsewhere in the
                                    // table does not affect this point.
                                    var para = paras.ElementAt(0);
                                    // Style-level colour is gathered first; the run-level read
                                    // below comes second, so a direct colour on the first run is
                                    // written last if the helper writes the same key.
                                    Common.GetParagraphStyleProperties(ref doc, para, new List<string>() { "color_val" }, ref values);
                                    if (para.Elements<Run>().Any())
                                    {
                                        var run = para.Elements<Run>().First();
                                        if (run.RunProperties != null)
                                        {
                                            // Reads color_val from the run's own properties; the
                                            // call is skipped when the run has no RunProperties,
                                            // which leaves only the style-level value.
                                            Common.GetChildAttributes(run.RunProperties, new List<string>() { "color_val" }, ref values, 1, "");
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，表格中的文字颜色应修改为“黑色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前表格中文字的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Point 4.3.2 replaces the values object passed by ref with the
                            // table-level East Asian font. Because values is a ref parameter, the
                            // caller then compares this new object, to which the run-level read
                            // below adds.
                            values = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "rFonts_eastAsia" }, true);
                            var cell = Common.GetTableCell(ref doc, 1, 1, 1);
                            if (cell != null)
                            {
                                var paras = cell.Elements<Paragraph>();
                                if (paras.Any())
                                {
                                    var para = paras.ElementAt(0);
                                    if (para.Elements<Run>().Any())
                                    {
                                        var run = para.Elements<Run>().First();
                                        if (run.RunProperties != null)
                                        {
                                            // A font set directly on the first run of the first
                                            // cell paragraph is read into the same values object
                                            // after the table-level value.
                                            Common.GetChildAttributes(run.RunProperties, new List<string>() { "rFonts_eastAsia" }, ref values, 1, "");
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，表格中的文字字体应修改为“方正姚体”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前表格中文字的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Point 4.3.3 uses the same two layers for font size: the table-level
                            // sz_val first, then the first run's own sz_val.
                            values = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "sz_val" }, true);
                            var cell = Common.GetTableCell(ref doc, 1, 1, 1);
                            if (cell != null)
                            {
                                var paras = cell.Elements<Paragraph>();
                                if (paras.Any())
                                {
                                    var para = paras.ElementAt(0);
                                    if (para.Elements<Run>().Any())
                                    {
                                        var run = para.Elements<Run>().First();
                                        if (run.RunProperties != null)
                                        {
                                            Common.GetChildAttributes(run.RunProperties, new List<string>() { "sz_val" }, ref values, 1, "");
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，表格中的文字字号应修改为“二号”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前表格中文字的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 4.3.4 reads only the style-resolved jc_val of the first cell
                        // paragraph; there is no run-level layer, since alignment belongs to the
                        // paragraph.
                        ScorePoint scorePoint = new ScorePoint("4.3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            var cell = Common.GetTableCell(ref doc, 1, 1, 1);
                            if (cell != null)
                            {
                                var paras = cell.Elements<Paragraph>();
                                if (paras.Any())
                                {
                                    var para = paras.ElementAt(0);
                                    Common.GetParagraphStyleProperties(ref doc, para, new List<string>() { "jc_val" }, ref values);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，表格中的文字对齐方式应修改在单元格内“中部两端对齐”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前表格中文字的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Point 4.3.5 starts from the table-level ind_leftChars, then reads
                            // the same key through the first cell paragraph's style, so an indent
                            // on the paragraph is read after the table's.
                            values = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "ind_leftChars" }, true);
                            var cell = Common.GetTableCell(ref doc, 1, 1, 1);
                            if (cell != null)
                            {
                                var paras = cell.Elements<Paragraph>();
                                if (paras.Any())
                                {
                                    var para = paras.ElementAt(0);
                                    Common.GetParagraphStyleProperties(ref doc, para, new List<string>() { "ind_leftChars" }, ref values);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，表格中的文字应修改为“左侧缩进2.5字符”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前表格中文字的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 4.4.1 compares textAlignment_val, the vertical alignment of text
                        // within the line, on the first paragraph of that same cell.
                        ScorePoint scorePoint = new ScorePoint("4.4.1", CheckPrs.CheckTableCellParagraphProperties(ref user_doc, ref answer_doc, 1, 1, 1,
                            new List<string> { "textAlignment_val" }, 1, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，表格中段落的中文版式应将文本对齐方式修改为“居中”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将表格中文本对齐方式调整为居中对齐");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 4.5.1 starts at the first paragraph matching 德国主要城市 and searches
                        // downward for a rect element. The result is compared with the answer
                        // copy, so what counts is whether the element is present in the same way.
                        ScorePoint scorePoint = new ScorePoint("4.5.1", CheckPrs.CheckOpenXmlElementExists(ref user_doc, ref answer_doc, "德国主要城市", 1,
                            Common.Direction.Down, new List<string>() { "rect" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，参照“表格效果.png”图片，表格的上方应插入横线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前未在表格上方插入横线");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 4.5.2 anchors on the second paragraph matching 柏林 and searches
                        // upward, so the line expected below the table is looked for between the
                        // table and that anchor.
                        ScorePoint scorePoint = new ScorePoint("4.5.2", CheckPrs.CheckOpenXmlElementExists(ref user_doc, ref answer_doc, "柏林", 2,
                            Common.Direction.Up, new List<string>() { "rect" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，参照“表格效果.png”图片，表格的下方应插入横线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前未在表格下方插入横线");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 4.6.1 takes the same anchor, the second 柏林 match, and passes no
                        // key list or mode; CheckBreakType alone decides which break is compared
                        // against the answer copy.
                        ScorePoint scorePoint = new ScorePoint("4.6.1", CheckPrs.CheckBreakType(ref user_doc, ref answer_doc, "柏林", 2));
                        scorePoint.setDescription(" “Word.docx”中，表格下方的横线后应插入“分页符”，使正文内容从新的页面开始");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前未在表格后插入分页符");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6.1异常!(" + ex.Message + ")");
                    }
                    //评分点5 5.1 - 16
                    try
                    {
                        // Point 5.1 looks the style up by its name 城市名称 and compares name_val, so
                        // it only asks whether a style with that name exists and matches the
                        // answer's.
                        ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称",
                            new List<string>() { "name_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，应新建一个名为“城市名称”的样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未新建“城市名称”样式");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Points 5.2 to 5.15 all read from the same named style. If the student
                        // never created it, each of these points fails on its own, or throws into
                        // its own catch, without affecting the others.
                        ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称",
                            new List<string>() { "rFonts_eastAsia", "b" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市名称”样式的字体应修改为“微软雅黑”。字形为“加粗”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);

                        // As in 3.1, b gets a dedicated message and the remaining key falls back
                        // to the default template with {key}.
                        scorePoint.setWrongInfoTemplet(new JObject() { { "b", "当前样式“城市名称”的【字形】设置错误" }, { "default", "当前样式“城市名称”{key}设置错误" } });

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 5.3 compares the style's font size key only.
                        ScorePoint scorePoint = new ScorePoint("5.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称",
                            new List<string>() { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市名称”样式的字号应修改为“三号”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前样式“城市名称”的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 5.4 compares spacing before and after in line units; the all-false
                        // mode lets each wrong side be reported separately.
                        ScorePoint scorePoint = new ScorePoint("5.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称",
                            new List<string>() { "spacing_beforeLines", "spacing_afterLines" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市名称”样式的段前、段后间距应均修改为“0.5行”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前样式“城市名称”的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 5.5 compares the line value and the line rule together, because
                        // the same line number means a different spacing under another rule.
                        ScorePoint scorePoint = new ScorePoint("5.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称",
                            new List<string>() { "spacing_line", "spacing_lineRule" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市名称”样式的行距应修改为“固定值-18磅”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前样式“城市名称”的【行距】设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 5.6 compares snapToGrid_val, the grid-alignment flag of the
                        // style's paragraph properties.
                        ScorePoint scorePoint = new ScorePoint("5.6", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称",
                            new List<string>() { "snapToGrid_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市名称”样式的段落格式应取消相对于文档网格的对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前样式“城市名称”未取消相对于文档网格的对齐");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.6异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 5.7 compares keepNext, the flag that keeps a paragraph on the same
                        // page as the next one.
                        ScorePoint scorePoint = new ScorePoint("5.7", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称",
                            new List<string>() { "keepNext" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市名称”样式的段落格式应设置“与下段同页”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前样式“城市名称”的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.7异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 5.8 compares the outline level stored in the style.
                        ScorePoint scorePoint = new ScorePoint("5.8", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称",
                            new List<string>() { "outlineLvl_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市名称”样式的大纲级别应修改为“1级”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前样式“城市名称”的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.8异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 5.9 checks the left border's colour through three keys (explicit
                        // colour, theme colour and theme shade), so a visually similar colour
                        // picked without the theme reference does not match.
                        ScorePoint scorePoint = new ScorePoint("5.9", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称",
                            new List<string>() { "pBdr_left_color", "pBdr_left_themeColor", "pBdr_left_themeShade" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市名称”样式的边框类型应修改为“方框”，颜色为“深蓝，文字2”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前样式“城市名称”的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.9异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 5.10 uses a custom reader so that a missing style gives a recorded
                        // value instead of a lookup on a null style.
                        ScorePoint scorePoint = new ScorePoint("5.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            Style style = Common.GetStyleByName(ref doc, "城市名称");
                            if (style != null)
                            {
                                Common.GetStyleProperties(ref doc, style, new List<string>() { "pBdr_top_val", "pBdr_right_val" }, ref values, true);
                            }
                            else
                            {
                                // Without the style, the only entry is 样式 = false. The answer
                                // copy, which has the style, fills the border keys instead, so the
                                // two values objects do not hold the same keys.
                                values["样式"] = false;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市名称”样式的边框应不存在上方和右侧框线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前样式“城市名称”的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.10异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 5.11 compares the left border's sz attribute, the stored width of
                        // that border.
                        ScorePoint scorePoint = new ScorePoint("5.11", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称",
                            new List<string>() { "pBdr_left_sz" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市名称”样式的左框线宽度应修改为“4.5磅”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前样式“城市名称”的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.11异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 5.12 compares the bottom border's sz attribute in the same way.
                        ScorePoint scorePoint = new ScorePoint("5.12", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称",
                            new List<string>() { "pBdr_bottom_sz" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市名称”样式的下框线宽度应修改为“1磅”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前样式“城市名称”的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.12异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 5.13 requires all four border spacings to match; the all-false
                        // mode reports each side that differs under its own key.
                        ScorePoint scorePoint = new ScorePoint("5.13", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称",
                            new List<string>() { "pBdr_top_space", "pBdr_right_space", "pBdr_left_space", "pBdr_bottom_space" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市名称”样式框线距正文间距（上、下、左、右）应均修改为“0”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前样式“城市名称”的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.13异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 5.14 compares the shading fill as an explicit colour plus theme
                        // fill and tint, so all three must agree with the answer copy.
                        ScorePoint scorePoint = new ScorePoint("5.14", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称",
                            new List<string>() { "shd_fill", "shd_themeFill", "shd_themeFillTint" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市名称”样式的底纹填充颜色应修改为“蓝色，个性色1，淡色80%”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前样式“城市名称”的【底纹填充颜色】设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.14异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 5.15 compares the shading pattern value and its pattern colour,
                        // which are separate from the fill checked in 5.14.
                        ScorePoint scorePoint = new ScorePoint("5.15", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市名称",
                            new List<string>() { "shd_val", "shd_color" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市名称”样式的底纹图案样式应修改为“5%”，颜色为“自动”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前样式“城市名称”的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.15异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Maps each city heading text to the occurrence to match, since the names
                        // also appear earlier in the document. For example, 柏林 uses its second
                        // matching paragraph and 魏玛 its third.
                        JObject paras = new JObject() { { "柏林", 2 }, { "法兰克福", 2 }, { "波恩", 2 }, { "海德堡", 2 }, { "德累斯顿", 2 }, { "魏玛", 3 }, { "慕尼黑", 2 }, { "波斯坦", 2 } };
                        // Point 5.16 compares name_val for every mapped paragraph, so each heading
                        // must carry the style the answer copy gives it; the first mismatch is
                        // reported with its text as {key}.
                        ScorePoint scorePoint = new ScorePoint("5.16", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "name_val" },
                            Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，应为文档中所有红色文字内容应用“城市名称”样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“{key}”未应用样式“城市名称”");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.16异常!(" + ex.Message + ")");
                    }
                    //评分点6 6.1 - 6.7
                    try
                    {
                        // Points 6.1 to 6.6 mirror 5.1 and the following points for the second
                        // style, 城市介绍.
                        ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市介绍",
                            new List<string>() { "name_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，应新建一个名为“城市介绍”的样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未新建“城市介绍”样式");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 6.2 compares the size key of the 城市介绍 style.
                        ScorePoint scorePoint = new ScorePoint("6.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市介绍",
                            new List<string>() { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市介绍”样式的字号应修改为“小四”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前样式“城市介绍”的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 6.3 compares the paragraph alignment stored in the style.
                        ScorePoint scorePoint = new ScorePoint("6.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市介绍",
                            new List<string>() { "jc_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市介绍”样式的段落对齐方式应为“两端对齐”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前样式“城市介绍”的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 6.4 compares the first-line indent in character units
                        // (ind_firstLineChars), not in absolute units.
                        ScorePoint scorePoint = new ScorePoint("6.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市介绍",
                            new List<string>() { "ind_firstLineChars" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市介绍”样式的段落格式应修改为“首行缩进2字符”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前样式“城市介绍”的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 6.5 compares spacing before and after in line units, each reported
                        // on its own.
                        ScorePoint scorePoint = new ScorePoint("6.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市介绍",
                            new List<string>() { "spacing_beforeLines", "spacing_afterLines" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市介绍”样式的段前、段后间距应均修改为“0.5行”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前样式“城市介绍”的{key}设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 6.6 compares the grid-alignment flag of the 城市介绍 style, like 5.6
                        // does for 城市名称.
                        ScorePoint scorePoint = new ScorePoint("6.6", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "城市介绍",
                            new List<string>() { "snapToGrid_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，“城市介绍”样式的段落格式应取消相对于文档网格的对齐");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前样式“城市介绍”未取消相对于文档网格的对齐");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // The keys are the opening words of 29 body paragraphs, matched by
                        // MatchMode.Text, each at occurrence 1. A paragraph counts when it is the
                        // first one that matches its prefix.
                        JObject paras = new JObject() {
                            {"柏林（Berlin），是德国首都、最大的城市，政治、经济中心",1},
                            {"柏林是德国十六个联邦州之一",1},
                            {"第二次世界大战后，城市被分割",1},
                            {"柏林无论是从文化、政治、传媒还是科学上讲都称的上是世界级城市",1},
                            {"法兰克福（Frankfurt），正式全名为",1},
                            {"法兰克福拥有德国最大的航空枢纽、铁路枢纽",1},
                            {"法兰克福是德国乃至欧洲重要的工商业",1},
                            {"法兰克福大学是德国排名前列的国际顶尖高校",1},
                            {"波恩（德语：Bonn）是德国北莱茵-威斯特法伦南部莱茵河畔的一个城市",1},
                            {"拥有2000年历史的波恩是德国最古老的城市之一",1},
                            {"1949年到1990年波恩是联邦德国（西德）首都",1},
                            {"波恩是一座拥有2000多年历史的文化古城",1},
                            {"秀美的海德堡是内卡河畔的文化古城和大学城",1},
                            {"海德堡是一个充满活力的传统和现代混合体",1},
                            {"海德堡不仅有着引以为荣的中世纪城堡",1},
                            {"德累斯顿（德语：Dresden，意为河边森林的人们）",1},
                            {"德累斯顿是德国重要的文化、政治和经济中心",1},
                            {"历史上，德累斯顿曾长期是萨克森王国的首都",1},
                            {"德累斯顿在二战前是欧洲消费水平最高的城市",1},
                            {"魏玛有6万4千居民，是一座田园般的小城市",1},
                            {"一个重要的景点是歌德的花园房",1},
                            {"魏玛被深深刻上了德国古典主义",1},
                            {"魏玛有着22所历史建筑和文学纪念馆",1},
                            {"就像雅典曾是欧洲文化的心脏一样",1},
                            {"慕尼黑分为老城与新城两部分",1},
                            {"慕尼黑位于德国南部阿尔卑斯山北麓的伊萨尔河畔",1},
                            {"慕尼黑是德国第二大金融中心",1},
                            {"波斯坦（德文：Potsdam）是勃兰登堡州的首府",1},
                            {"波斯坦是波斯坦会议召开所在地",1}
                        };
                        // Point 6.7 compares the applied style name of every listed paragraph with
                        // the answer copy.
                        ScorePoint scorePoint = new ScorePoint("6.7", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, paras, new List<string>() { "name_val" },
                            Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，应为文档中除蓝色的所有文本应用“城市介绍”样式");
                        scorePoint.setSolution("");
                        // This point is worth 1, twice any other point, reflecting the number of
                        // paragraphs it covers.
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The trailing ... in the template marks that {key} is only the start of
                        // the paragraph.
                        scorePoint.setWrongInfoTemplet("当前段落“{key}...”未应用样式“城市介绍”");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.7异常!(" + ex.Message + ")");
                    }
                    //评分点7 7.1 - 7.6
                    try
                    {
                        // Point 7.1 covers five label paragraphs; each is read once from the
                        // student's document and once from the answer copy inside the lambda
                        // below.
                        List<string> paras = new List<string>() { "中文名称", "外文名称", "行政区类别", "地理位置", "人口密度" };
                        ScorePoint scorePoint = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            foreach (string para in paras)
                            {
                                // Wraps the first paragraph that matches the label, so the checks
                                // below can ask for child elements by name.
                                MyOpenXmlElement ele = new MyOpenXmlElement(Common.GetParagraph(ref doc, para, 1, Common.MatchMode.Text));
                                if (!ele.isNull() && ele.HasElement("hyperlink"))
                                {
                                    // Takes the id attribute of the first hyperlink element and
                                    // resolves it through the main part's hyperlink relationships
                                    // to get the target.
                                    string id = ele.Element("hyperlink", 1).Value("id");
                                    HyperlinkRelationship hr = doc.MainDocumentPart.HyperlinkRelationships.Where(h => h.Id == id).FirstOrDefault();
                                    // Trailing slashes are trimmed from the URI text, so "a/b/"
                                    // and "a/b" are stored the same and a difference in the final
                                    // slash alone does not cause a mismatch.
                                    values[para] = hr.Uri.ToString().TrimEnd(new char[] { '/' });
                                }
                                else
                                {
                                    // Without a hyperlink element, the paragraph's field codes are
                                    // read instead, and the HYPERLINK keyword and braces are
                                    // removed, so a field-based link is stored as its remaining
                                    // text, which is compared with the answer copy.
                                    string s = Common.GetParagraphAllFieldCodes(ele.OpenXmlElement as Paragraph);
                                    s = s.Replace("HYPERLINK", "").Replace("{", "").Replace("}", "");
                                    values[para] = s;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，标题“柏林”下方蓝色文本段落中的所有超链接应取消");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未取消段落“{key}...”中的超链接");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Point 7.2 covers all seven label paragraphs, including 面积 and 人口,
                            // which 7.1 leaves out.
                            JObject paras = new JObject() { { "中文名称", 1 }, { "外文名称", 1 }, { "行政区类别", 1 }, { "地理位置", 1 }, { "面积", 1 }, { "人口", 1 }, { "人口密度", 1 } };
                            foreach (var para in paras)
                            {
                                // Each label's first matching paragraph is wrapped so its child
                                // elements can be fetched by name and index.
                                MyParagraph paragraph = new MyParagraph(Common.GetParagraph(ref doc, para.Key, 1, Common.MatchMode.Text));
                                // Element("tab", 1) selects the first element named tab in that
                                // paragraph; 7.3 and 7.4 repeat this with indexes 2 and 3.
                                MyOpenXmlElement tab = paragraph.Element("tab", 1);
                                // Stores alignment, leader and position for the label as one
                                // nested object, so all three must match together for that label
                                // to pass.
                                values[para.Key] = new JObject() { { "val", tab.Value("val") }, { "leader", tab.Value("leader") }, { "pos", tab.Value("pos") } };
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            // This point sets its properties with an object initializer instead of
                            // the setters; Solution is not set here.
                            Description = "“Word.docx”中，应为蓝色文本段落设置第一个制表位，制表位位置为“8字符”，对齐方式为“左对齐”，前导符为“5……(5)”",
                            TotalScore = 0.50,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前段落“{key}”的第1个制表位设置错误"
                        };

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject paras = new JObject() { { "中文名称", 1 }, { "外文名称", 1 }, { "行政区类别", 1 }, { "地理位置", 1 }, { "面积", 1 }, { "人口", 1 }, { "人口密度", 1 } };
                            foreach (var para in paras)
                            {
                                MyParagraph paragraph = new MyParagraph(Common.GetParagraph(ref doc, para.Key, 1, Common.MatchMode.Text));
                                // Point 7.3 differs from 7.2 only in reading the second tab
                                // element and in its message.
                                MyOpenXmlElement tab = paragraph.Element("tab", 2);
                                values[para.Key] = new JObject() { { "val", tab.Value("val") }, { "leader", tab.Value("leader") }, { "pos", tab.Value("pos") } };
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "“Word.docx”中，应为蓝色文本段落设置第二个制表位，制表位位置为“18字符”，对齐方式为“左对齐”，前导符为“1(无)”",
                            TotalScore = 0.50,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前段落“{key}”的第2个制表位设置错误"
                        };

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject paras = new JObject() { { "中文名称", 1 }, { "外文名称", 1 }, { "行政区类别", 1 }, { "地理位置", 1 }, { "面积", 1 }, { "人口", 1 }, { "人口密度", 1 } };
                            foreach (var para in paras)
                            {
                                MyParagraph paragraph = new MyParagraph(Common.GetParagraph(ref doc, para.Key, 1, Common.MatchMode.Text));
                                // Point 7.4 reads the third tab element of each label paragraph.
                                MyOpenXmlElement tab = paragraph.Element("tab", 3);
                                values[para.Key] = new JObject() { { "val", tab.Value("val") }, { "leader", tab.Value("leader") }, { "pos", tab.Value("pos") } };
                            }
                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "“Word.docx”中，应为蓝色文本段落设置第三个制表位，制表位位置为“28字符”，对齐方式为“左对齐”，前导符为“5……(5)”",
                            TotalScore = 0.50,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前段落“{key}”的第3个制表位设置错误"
                        };

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Each string is a row's text with its tabs removed, since tab
                            // characters add nothing to InnerText. Two of the seven rows sit on
                            // one source line.
                            List<string> list = new List<string>()
                            {
                                "中文名称柏林气候条件温带大陆性气候",
                                "外文名称Berlin著名景点国会大厦，勃兰登堡门等",
                                "行政区类别首都机场柏林泰格尔机场",
                                "地理位置德国东北部火车站柏林中央火车站",
                                "面积891.85 Km2时区UTC+1","人口356万(2014年末）夏令时间UTC+2",
                                "人口密度4000人/Km2著名大学洪堡大学、自由大学"
                            };
                            // Only paragraphs directly under the body are searched; paragraphs
                            // inside tables or other containers are not.
                            IEnumerable<Paragraph> pList = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();

                            // A row that no paragraph contains adds nothing to values, so the
                            // comparison with the answer copy sees one key fewer.
                            foreach (string text in list)
                            {
                                // The first paragraph whose InnerText contains the row text is
                                // used, so a longer paragraph that includes it can also match.
                                Paragraph p = pList.Where(para => para.InnerText.Contains(text)).FirstOrDefault();
                                string str = "";
                                if (p != null)
                                {
                                    foreach (Run r in p.Descendants<Run>())
                                    {
                                        // Each run adds only its first Text child. The ?. gives
                                        // null for a run without text, and += null leaves the
                                        // string unchanged.
                                        str += r.Elements<Text>().FirstOrDefault()?.InnerText;
                                        // A run holding a TabChar appends the word tab after its
                                        // text. For runs "中文名称", tab, "柏林", tab, "气候条件", the key
                                        // becomes 中文名称tab柏林tab气候条件, so the tabs must sit where the
                                        // answer copy has them.
                                        if (r.Elements<TabChar>().Any())
                                        {
                                            str += "tab";
                                        }
                                    }
                                    // The built string itself is the key and true is the value, so
                                    // the comparison is about which tab layouts exist, not about a
                                    // value under a fixed name.
                                    values[str] = true;
                                }
                            }

                        }, CheckPrs.Mode.EQUAL))
                        {
                            Description = "“Word.docx”中，应根据样例图在适当位置设置对应的制表位",
                            TotalScore = 0.50,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未在适当位置设置制表符"
                        };

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.5异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Label text mapped to occurrence, as in 7.2, but declared outside the
                        // lambda so the lambda only reads it.
                        JObject paras = new JObject() { { "中文名称", 1 }, { "外文名称", 1 }, { "行政区类别", 1 }, { "地理位置", 1 }, { "面积", 1 }, { "人口", 1 }, { "人口密度", 1 } };
                        ScorePoint scorePoint = new ScorePoint("7.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Collects every measured text width from all seven rows under the
                            // width's own key, before filtering.
                            JObject widths = new JObject();
                            // The 14 labels that can appear in the rows, from both the first and
                            // the third column. Their lengths decide the defaults below.
                            List<string> names = new List<string>() { "中文名称", "气候条件", "外文名称", "著名景点", "行政区类别", "机场", "地理位置", "火车站", "面积", "时区", "人口", "夏令时间", "人口密度", "著名大学" };

                            foreach (var para in paras)
                            {
                                // The occurrence is parsed from the JObject value text (1 for
                                // every row). Adding a key that is already in widths makes
                                // JObject.Add throw, which sends this point to its catch block.
                                foreach (var paraValue in GetPrs.GetParagraphTextWidth(ref doc, para.Key, int.Parse(para.Value.ToString())))
                                {
                                    widths.Add(paraValue.Key, paraValue.Value);
                                }
                            }

                            foreach (string name in names)
                            {
                                // A four-character label with no measured width gets 4, its own
                                // length in characters, so unmodified labels such as 中文名称 still
                                // appear with width 4.
                                if (name.Length == 4 && widths[name] == null)
                                {
                                    widths[name] = 4d;
                                }
                                // The only five-character label, 行政区类别, gets 5 when unmeasured.
                                if (name.Length == 5 && widths[name] == null)
                                {
                                    widths[name] = 5d;
                                }
                            }

                            // Only widths of 4 or more reach values. For example, an unmeasured 机场
                            // has no default and stays out, while 机场 measured as 4 is kept and
                            // then compared with the answer copy.
                            foreach (var paraValue in widths)
                            {
                                // The value is parsed from its string form, so both the defaults
                                // above and the measured values go through the same parse.
                                if (double.Parse(paraValue.Value.ToString()) >= 4)
                                {
                                    values.Add(paraValue.Key, paraValue.Value);
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，蓝色文本第1列文字宽度应修改为“5字符”，第3列文字宽度应修改为“4字符”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“{key}...”文字宽度设置错误");

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.6异常!(" + ex.Message + ")");
                    }
                    //评分点8 8.1
                    try
                    {
                        // Point 8.1 anchors on the third paragraph matching 慕尼黑 and compares its
                        // text with the answer copy's; the trailing empty string is passed as is.
                        ScorePoint scorePoint = new ScorePoint("8.1", CheckPrs.CheckParagraphText(ref user_doc, ref answer_doc, "慕尼黑", 3,
                            Common.MatchMode.Text, CheckPrs.Mode.EQUAL, ""));
                        scorePoint.setDescription("“Word.docx”中，标题“慕尼黑”下方的文本“Muenchen”应修改为“München”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将标题“慕尼黑”下方的文本“Muenchen”修改为“München”。");
                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")");
                    }
                    //评分点9 9.1
                    try
                    {
                        // Point 9.1 finds the first drawing named 会议图片 and compares its
                        // docPr_hidden value, so the picture must be unhidden in the same way as
                        // in the answer copy.
                        ScorePoint scorePoint = new ScorePoint("9.1", CheckPrs.CheckDrawingPictureProperties(ref user_doc, ref answer_doc, "会议图片", 1,
                            new List<string>() { "docPr_hidden" }));
                        scorePoint.setDescription("“Word.docx”中，标题“波斯坦”下方，应显示名为“会议图片”的隐藏图片");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未显示标题“波斯坦”下方名为“会议图片”的隐藏图片");
                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + ex.Message + ")");
                    }
                    //评分点10 10.1
                    try
                    {
                        // Point 10.1 compares the shadow flag of all four page borders, so a
                        // border with a shadow on only some sides fails.
                        ScorePoint scorePoint = new ScorePoint("10.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1,
                            new List<string> { "pgBorders_top_shadow", "pgBorders_left_shadow", "pgBorders_bottom_shadow", "pgBorders_right_shadow" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“Word.docx”中，应为文档设置“阴影”型页面边框");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档未正确设置“阴影”型页面边框");
                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1异常!(" + ex.Message + ")");
                    }


                    //关闭答案文件
                    Common.Close(ref answer_doc);
                }
                //打开素材文件，以下检查点都要用到
                if (Common.Open(source_file_path, source_file, ref source_doc, ref openDocErrors, false))
                {
                    //评分点10.2
                    try
                    {
                        // Point 10.2 is the only one compared with the source copy and with
                        // NOT_EQUAL instead of EQUAL. It uses the at-least-one marking mode, so it
                        // looks for a background that differs from the starting file rather than
                        // one particular colour.
                        ScorePoint scorePoint = new ScorePoint("10.2", CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref source_doc, new List<string>() { "background_color" }, CheckPrs.Mode.NOT_EQUAL));
                        scorePoint.setDescription("“Word.docx”中，应为文档设置一种页面颜色");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档未设置恰当的页面颜色");
                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2异常!(" + ex.Message + ")");
                    }


                    //关闭素材文件
                    Common.Close(ref source_doc);
                }

                //关闭用户文件
                Common.Close(ref user_doc);
            }

            // The second document is opened whether or not Word.docx could be opened, and its open
            // errors go into the same openDocErrors list.
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, false))
            {
                // Points 11.1 to 11.3 run only when both copies of 笔划顺序.docx open.
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))
                {
                    //评分点11 11.1-3
                    try
                    {

                        // CheckFileExists looks at the path and name directly, but it is reached
                        // only after both copies have opened.
                        ScorePoint scorePoint = new ScorePoint("11.1", CheckPrs.CheckFileExists(user_file_path, user_file_2));
                        scorePoint.setDescription("应存在“笔划顺序.docx”文档");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前未存在文档“笔划顺序.docx”");
                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // This catch joins the point id and the exception text without the !( )
                        // wrapping that every other catch uses.
                        wrongInfo.Add("评分点11.1异常" + ex.Message);
                    }

                    try
                    {
                        // Point 11.2 starts at the first 德国主要城市 paragraph and compares the text of
                        // the p elements below it with the answer copy's, so the order of the city
                        // sections must match the answer's sorted order.
                        ScorePoint scorePoint = new ScorePoint("11.2", CheckPrs.CheckOpenXmlElementProperties(ref user_doc_2, ref answer_doc_2, "德国主要城市", 1,
                            "p", 1, Common.Direction.Down, new List<string>() { "text" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“笔划顺序.docx”中，应将所有的城市名称标题(包含下方的介绍文字)按照笔划顺序升序排列");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前城市名称标题(包含下方的介绍文字)未按照笔划顺序升序排列");
                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 11.3 checks for a tbl element below the title with EQUAL against
                        // the answer copy, in which the table is already deleted, so the student's
                        // document must match it in not having one.
                        ScorePoint scorePoint = new ScorePoint("11.3", CheckPrs.CheckOpenXmlElementExists(ref user_doc_2, ref answer_doc_2, "德国主要城市", 1,
                            Common.Direction.Down, new List<string>() { "tbl" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("“笔划顺序.docx”中，应删除第一页中的表格对象");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.50);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未删除文档第一页中的表格对象");
                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();
                        foreach (var item in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.3异常!(" + ex.Message + ")");
                    }
                    //关闭答案文件
                    Common.Close(ref answer_doc_2);
                }
                //关闭用户文件
                Common.Close(ref user_doc_2);
            }

            //得分点和错误信息
            if (data.Any()) result.Add("data", data);
            // Each list becomes a key only when it has entries, so a run where every file opens
            // has no OpenDocErrors key at all.
            if (openDocErrors.Any()) result.Add("OpenDocErrors", openDocErrors);
            // WrongInfo holds ScorePoint messages and caught exception texts together, in the
            // order the points ran.
            if (wrongInfo.Any()) result.Add("WrongInfo", wrongInfo);
            // Count and Score are always written, even when no document opened; both are then 0.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // Style is a constant label and does not depend on what was graded.
            result.Add("Style", "Table");


            // The same JObject field is returned each time, holding everything this run added.
            return result;
        }
    }
}
