/*
 * Grades two Word documents against answer copies and returns one JSON report. Check opens
 * WORD1.docx and then WORD2.docx from the user and answer paths and runs a fixed sequence of
 * scoring points on each pair. Each point passes both documents to a CheckPrs comparison,
 * sometimes with a lambda that pulls values out of one document. It wraps the outcome in a
 * ScorePoint given a description, weight, marking mode and error template, then appends that
 * result to data, adds its user score to totalScore and copies its wrong-info lines. The fields
 * below carry this state across every point of both files, and the report is built from them only
 * after both documents are closed. Each point sits in its own try block, so an exception adds a
 * message to wrongInfo and the remaining points still run.
 */
using System;
using System.Collections.Generic;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using W = DocumentFormat.OpenXml.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using M = DocumentFormat.OpenXml.Math;
using W14 = DocumentFormat.OpenXml.Office2010.Word;
using DocumentFormat.OpenXml.Validation;
using System.Linq;
using Newtonsoft.Json.Linq;
namespace Word.Questions
{
    /// <summary>
    /// One instance grades one submission. Check appends to the fields below and never clears them,
    /// so the returned report reflects every point run on this instance.
    /// </summary>
    class question_155040
    {
        /// <summary>
        /// Returns a fixed string and does not depend on any document or field.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Each file-name constant is passed to Common.Open together with the matching path
        /// argument of Check. All three roles use the same name, so the same WORD1.docx is looked
        /// up under the user path and under the answer path.
        /// </summary>
        const string user_file = "WORD1.docx";
        const string source_file = "WORD1.docx";
        const string answer_file = "WORD1.docx";
        /// <summary>
        /// These are filled by reference inside Common.Open and released by Common.Close. They hold
        /// a usable document only between those two calls, and every scoring point below reads them
        /// while they are open.
        /// </summary>
        WordprocessingDocument user_doc;
        WordprocessingDocument source_doc;
        WordprocessingDocument answer_doc;

        /// <summary>
        /// These are the same role names and document slots for the second file, WORD2.docx, which
        /// gets its own open and close pair after the WORD1 block has finished.
        /// </summary>
        const string user_file_2 = "WORD2.docx";
        const string answer_file_2 = "WORD2.docx";
        const string source_file_2 = "WORD2.docx";
        WordprocessingDocument user_doc_2;
        WordprocessingDocument source_doc_2;
        WordprocessingDocument answer_doc_2;

        /// <summary>
        /// Running sum of getUserScore over every point whose block reached the addition. Nothing
        /// caps or rescales it, so it ends up as the plain sum of the earned weights. For example,
        /// passing only 1.1.1 (0.6) and 1.1.3 (0.5) leaves 1.1.
        /// </summary>
        double totalScore = 0.0;

        /// <summary>
        /// The report object returned by Check. It stays empty until the final section adds data,
        /// OpenDocErrors, WrongInfo, Count, Score and Style.
        /// </summary>
        private JObject result = new JObject();

        /// <summary>
        /// One entry per scoring point whose getResult call succeeded, in the order the points run.
        /// Its length becomes the report's Count.
        /// </summary>
        private JArray data = new JArray();

        /// <summary>
        /// Passed by reference to every Common.Open call, so open failures for both files and both
        /// roles collect in this one array.
        /// </summary>
        private JArray openDocErrors = new JArray();

        /// <summary>
        /// Collects the wrong-info lines reported by each ScorePoint, plus one message for each
        /// point whose block threw an exception.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// The WORD1 points run only when both the user and the answer WORD1 documents open. The
        /// WORD2 points then run independently under the same condition, so a failure to open one
        /// file skips only that file's points and contributes no data entries for them.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The opens are nested so that the answer document is closed first, inside the inner
            // block, and the user document is closed after it. If the answer file fails to open,
            // the user document is still closed.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    // One variable is reused by every block. Each block assigns it before use, and
                    // a constructor that throws jumps to that block's catch, so a stale point from
                    // an earlier block is never reported twice.
                    ScorePoint scorePoint;

                    #region 评分点1.1.1
                    // Every block below follows the same order: build the ScorePoint from a
                    // comparison result, configure it, append getResult to data, add getUserScore
                    // to totalScore, and copy its wrong-info lines. getResult is appended before
                    // the score is added, so an exception between those two calls leaves a data
                    // entry whose score is not counted.
                    try
                    {
                        //WORD1.docx中，所有错词“声明科学”应替换为“生命科学”}
                        scorePoint = new ScorePoint("1.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Body?. yields null when the document has no body, and then no count
                            // key is written. The filter tests each run's own text, so it counts
                            // runs, not occurrences. A run holding the phrase twice counts once,
                            // and a phrase split across two runs is not counted. For example,
                            // three runs each containing the phrase give a count of 3.
                            var descendants = doc.MainDocumentPart.Document.Body?.Descendants<W.Run>().Where(c => c.InnerText.Contains("声明科学"));
                            if (descendants != null)
                            {
                                // Both documents go through this lambda and EQUAL compares the two
                                // count values. The expected count therefore comes from the answer
                                // document, not from a constant here.
                                values.Add("count", descendants.Count());
                            }
                        }, CheckPrs.Mode.EQUAL));
                        // The description and solution are display text for the report; they do
                        // not influence how the comparison is scored.
                        scorePoint.setDescription("WORD1.docx中，所有错词“声明科学”应替换为“生命科学”");
                        scorePoint.setSolution("同上。");
                        // This weight is what getUserScore can contribute to totalScore for this
                        // point. Weights across both files range from 0.5 to 0.8.
                        scorePoint.setTotalScore(0.6);
                        // By its name, this mode awards the point only when every compared
                        // property matches, and reports just the first mismatch.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将错词“声明科学”替换为“生命科学”");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }

                    }
                    catch (Exception e)
                    {
                        // The exception message is appended and execution moves to the next
                        // region. data gains nothing for this point unless data.Add had already
                        // run before the throw.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点1.1.2
                    try
                    {
                        //WORD1.docx中，页面的纸张大小应为“18厘米×26厘米”（宽度×高度）}
                        scorePoint = new ScorePoint("1.1.2",
                           CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> 
                       { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WORD1.docx中，页面的纸张大小应为“18厘米×26厘米”（宽度×高度）");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页面纸张大小设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常" + e.Message);
                    }
                    #endregion


                    #region 评分点1.1.3
                    try
                    {
                        //WORD1.docx中，上页边距应为3厘米}
                        scorePoint = new ScorePoint("1.1.3",
                        CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string> 
                       { "pgMar_top" }, CheckPrs.Mode.EQUAL));
                        // This block configures the point through properties instead of the set
                        // methods used elsewhere, and it leaves Solution unset.
                        scorePoint.Description = "WORD1.docx中，上页边距应为3厘米";
                        scorePoint.TotalScore = 0.5;
                        // By its name, this mode reports every mismatching property rather than
                        // only the first one. That matters because the template below carries
                        // per-property placeholders.
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        // {key} and {userValue} are placeholders inside the template string rather
                        // than literal text. The centimetre unit in the message is fixed text and
                        // does not come from the compared value.
                        scorePoint.WrongInfoTemplate = "{key}设置错误，当前为{userValue}厘米";

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.1.4
                    try
                    {
                        //WORD1.docx中，下页边距应为3厘米}
                        scorePoint = new ScorePoint("1.1.4",
                        CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, 1, new List<string> 
                       { "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "WORD1.docx中，下页边距应为3厘米";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        scorePoint.WrongInfoTemplate = "{key}设置错误，当前为{userValue}厘米";

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.1.5 
                    try
                    {
                        // Reads from the header or footer selected by -1 and the "default" type.
                        // textpath_string names the string attribute of a VML textpath element,
                        // the form in which Word stores a text watermark inside a header.
                        scorePoint = new ScorePoint("1.1.5",
                        CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, -1, "default", new List<string>{ "textpath_string" }, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "WORD1.docx中，文字水印内容应为“科技知识”";
                        scorePoint.TotalScore = 0.8;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前未添加文字水印“科技知识”";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.10异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点1.1.6
                    try
                    {
                        // This uses the same header lookup as 1.1.5 but compares the font-family
                        // entry of the textpath, so a watermark with the right text and wrong font
                        // fails only this point.
                        scorePoint = new ScorePoint("1.1.6", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, -1, "default", new List<string> { "textpath_font-family" }, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "WORD1.docx中，水印字体应为微软雅黑";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前文字水印字体设置错误";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.1.7
                    try
                    {
                        // This uses the same header lookup again, comparing the fillcolor of the
                        // watermark shape. The colour is therefore taken from the shape, not from
                        // the textpath.
                        scorePoint = new ScorePoint("1.1.7", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, -1, "default", new List<string> { "shape_fillcolor" }, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "WORD1.docx中，水印字体颜色为红色（标准色）";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前文字水印字体颜色错误";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.1.8
                    try
                    {
                        // The document background check takes no section or header argument. Its
                        // background_fill_colors key is compared as a whole against the answer
                        // document's value.
                        scorePoint = new ScorePoint("1.1.8", CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref answer_doc, new List<string> { "background_fill_colors" }, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "WORD1.docx中，页面颜色的填充效果应为“颜色/预设/金色年华”";
                        scorePoint.TotalScore = 0.8;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前页面颜色设置错误";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.10异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点1.1.9
                    try
                    {
                        // Both the fill type and the fill angle must match, so a correct pattern
                        // drawn at a different angle still fails this point.
                        scorePoint = new ScorePoint("1.1.9", CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref answer_doc, new List<string> { "background_fill_type", "background_fill_angle" }, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "WORD1.docx中，页面颜色的填充效果-底纹样式应为斜下";
                        scorePoint.TotalScore = 0.8;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前页面颜色的填充效果设置错误";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.10异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.1.10
                    try
                    {
                        // All four sides' border styles are compared, and with this marking mode a
                        // single side that differs from the answer loses the whole point.
                        scorePoint = new ScorePoint("1.1.10",
                        CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> 
                       { "pgBorders_top_val","pgBorders_left_val","pgBorders_bottom_val","pgBorders_right_val"}, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WORD1.docx中，页面应添加红果样式的艺术型边框");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页面边框设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.15异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.1.11
                    try
                    {
                        // This compares the four sides' sz values for the page border. Like the
                        // style check above, one differing side fails the point.
                        scorePoint = new ScorePoint("1.1.11",
                        CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string> 
                       { "pgBorders_top_sz","pgBorders_left_sz","pgBorders_bottom_sz","pgBorders_right_sz"}, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WORD1.docx中，页面边框宽度应为30磅宽");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页面边框大小设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.15异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.1.12
                    try
                    {
                        // Reads the bottom paragraph border value from the default header. Whether
                        // the line counts as cleared depends entirely on matching what the answer
                        // document's header holds for pBdr_bottom_val.
                        scorePoint = new ScorePoint("1.1.12", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc, -1, "default", new List<string> { "pBdr_bottom_val" }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("WORD1.docx中，应清除默认的页眉线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页眉中未清除默认页眉线");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.7异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.2.1

                    try
                    {
                        // The collection check takes a map from paragraph text to the number 1,
                        // the same pair that 1.2.4 passes as two separate arguments. Adding more
                        // keys makes the check cover more paragraphs, as in 1.3.1.
                        JObject values = new JObject();
                        values.Add("生命科学是中国发展的机遇", 1);
                        // sz_val names the run size attribute, which Open XML stores in
                        // half-points, so a 22 pt heading is held as 44. The user's value must
                        // equal the answer's exactly under EQUAL.
                        scorePoint = new ScorePoint("1.2.1",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc, ref answer_doc, values, new List<string> { "sz_val" },
                                Common.MatchMode.Text, CheckPrs.Mode.EQUAL
                            ));

                        scorePoint.Description = "WORD1.docx中，标题段文字（“生命科学是中国发展的机遇”）应为二号";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY; ;
                        scorePoint.WrongInfoTemplate = "当前标题段文字未修改为二号";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点1.2.2
                    try
                    {
                        JObject values = new JObject();
                        values.Add("生命科学是中国发展的机遇", 1);
                        // color_val compares the run colour value, not any theme colour attribute,
                        // so a colour applied only through a theme reference may not match the
                        // answer's value.
                        scorePoint = new ScorePoint("1.2.2",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc, ref answer_doc, values, new List<string> { "color_val" },
                                Common.MatchMode.Text, CheckPrs.Mode.EQUAL
                            ));

                        scorePoint.Description = "WORD1.docx中，标题段文字应为蓝色（标准色）";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY; ;
                        scorePoint.WrongInfoTemplate = "当前标题段文字未修改为蓝色";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.2.3
                    try
                    {
                        JObject values = new JObject();
                        values.Add("生命科学是中国发展的机遇", 1);
                        // rFonts_eastAsia is the East Asian slot of the run fonts, the one that
                        // governs Chinese characters. The ASCII font slot is not compared here.
                        scorePoint = new ScorePoint("1.2.3",
                            CheckPrs.CheckParagraphsStyleProperties(
                                 ref user_doc, ref answer_doc, values, new List<string> { "rFonts_eastAsia" },
                                 Common.MatchMode.Text, CheckPrs.Mode.EQUAL
                            ));

                        scorePoint.Description = "WORD1.docx中，标题段文字应为黑体";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY; ;
                        scorePoint.WrongInfoTemplate = "当前标题段的字体颜色未修改为黑体";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.2.4
                    try
                    {
                        // This uses the single-paragraph variant with the text and the 1 as direct
                        // arguments, and compares the paragraph justification jc_val. The show-all
                        // mode reports every mismatch.
                        scorePoint = new ScorePoint("1.2.4",
                           CheckPrs.CheckParagraphStyleProperties(
                                ref user_doc, ref answer_doc, "生命科学是中国发展的机遇", 1, new List<string> { "jc_val" },
                                Common.MatchMode.Text, CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.Description = "WORD1.docx中，标题段文字应居中对齐";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES; ;
                        scorePoint.WrongInfoTemplate = "当前标题段未居中对齐";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常" + e.Message);
                    }
                    #endregion

                    #region 评分点1.2.5
                    try
                    {
                        JObject values = new JObject();
                        values.Add("生命科学是中国发展的机遇", 1);
                        // spacing_afterLines is the after-spacing in hundredths of a line, so one
                        // line after the paragraph is stored as 100.
                        scorePoint = new ScorePoint("1.2.5",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc, ref answer_doc, values, new List<string> { "spacing_afterLines" },
                                Common.MatchMode.Text, CheckPrs.Mode.EQUAL
                            ));

                        scorePoint.Description = "WORD1.docx中，标题段文字应段后间距1行";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前标题段文字段后间距设置错误";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }
                    #endregion



                    #region 评分点1.2.6
                    try
                    {
                        JObject values = new JObject();
                        values.Add("生命科学是中国发展的机遇", 1);
                        // The lambda runs once for each document. It assigns keys to result, the
                        // lambda's own ref parameter, which is unrelated to the result field of
                        // the class that it shadows.
                        scorePoint = new ScorePoint("1.2.6", CheckPrs.CheckCustomProperties(
                               ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject result) =>
                               {
                                   // If the heading paragraph is not found, the lambda returns
                                   // with no keys. Both documents then yield empty objects only if
                                   // the answer heading is also missing.
                                   W.Paragraph paragraph = Common.GetParagraph(ref doc, "生命科学是中国发展的机遇", 1, Common.MatchMode.Text);
                                   if (paragraph == null)
                                   {
                                       return;
                                   }
                                   // Only the first run with visible text is inspected. Empty or
                                   // property-only runs are skipped, and later runs with a
                                   // different fill do not affect the result.
                                   W.Run run = paragraph.Elements<W.Run>().Where(r => r.InnerText.Length > 0).FirstOrDefault();
                                   if (run == null)
                                   {
                                       return;
                                   }
                                   // FillTextEffect is the w14:textFill element. A run coloured
                                   // with a plain colour has none, so the lambda returns after
                                   // adding nothing.
                                   W14.FillTextEffect fill = run.Descendants<W14.FillTextEffect>().FirstOrDefault();
                                   if (fill == null)
                                   {
                                       return;
                                   }
                                   // The linear shade angle is stored in 60000ths of a degree, so
                                   // a value of 5400000 means 90 degrees. It is kept as text.
                                   W14.LinearShadeProperties linear = fill.Descendants<W14.LinearShadeProperties>().FirstOrDefault();
                                   if (linear != null)
                                   {
                                       result.Add("ang", linear.Angle.ToString());
                                   }
                                   // Keys are built from each stop's position, stored in
                                   // thousandths of a percent. A stop at 100000 with colour FFFFFF
                                   // adds "100000_rgb". JObject.Add throws when two stops share a
                                   // position, and that exception leaves the lambda.
                                   foreach (W14.GradientStop stop in fill.Descendants<W14.GradientStop>())
                                   {
                                       // The null-conditional chain makes a stop without an
                                       // srgbClr colour, or without shade or satMod children, add
                                       // no key for that part rather than throwing.
                                       string rgb = stop.RgbColorModelHex?.Val?.InnerText;
                                       string shade = stop.RgbColorModelHex?.Elements<W14.Shade>().FirstOrDefault()?.Val?.InnerText;
                                       string satMod = stop.RgbColorModelHex?.Elements<W14.SaturationModulation>().FirstOrDefault()?.Val?.InnerText;
                                       if (rgb != null)
                                       {
                                           result.Add(stop.StopPosition?.InnerText + "_rgb", rgb);
                                       }
                                       if (shade != null)
                                       {
                                           result.Add(stop.StopPosition?.InnerText + "_shade", shade);
                                       }
                                       if (satMod != null)
                                       {
                                           result.Add(stop.StopPosition?.InnerText + "_satmod", satMod);
                                       }
                                   }
                                   // The fill-to-rectangle offsets are read through
                                   // Common.GetChildAttributes into the same result object, under
                                   // the four fillToRect key names listed.
                                   W14.FillToRectangle fillToRect = fill.Descendants<W14.FillToRectangle>().FirstOrDefault();
                                   if (fillToRect != null)
                                   {
                                       Common.GetChildAttributes(fillToRect, new List<string> { "fillToRect_l", "fillToRect_t", "fillToRect_r", "fillToRect_b" }, ref result, 1, "");
                                   }
                               }, CheckPrs.Mode.EQUAL)
                        );
                        scorePoint.Description = "WORD1.docx中，标题段文字颜色应为“深色变体/线性向下”";
                        scorePoint.TotalScore = 0.5;
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前标题段文字颜色设置错误";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();

                        foreach (string s in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(s);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点1.2.7
                    try
                    {
                        JObject values = new JObject();
                        values.Add("生命科学是中国发展的机遇", 1);
                        // highlight_val compares the run highlight, not paragraph or run shading,
                        // so shading applied through w:shd does not satisfy this point.
                        scorePoint = new ScorePoint("1.2.7",
                             CheckPrs.CheckParagraphsStyleProperties(
                                 ref user_doc, ref answer_doc, values, new List<string> { "highlight_val" },
                                 Common.MatchMode.Text, CheckPrs.Mode.EQUAL
                             )
                        );
                        scorePoint.setDescription("WORD1.docx中，标题段文字应添加黄色（标准色）底纹");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题段文字未添加黄色（标准色）底纹");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.14异常!(" + e.Message + ")");
                    }
                    #endregion



                    #region 评分点1.3.1
                    try
                    {
                        // Three paragraphs are identified by leading text fragments. How a
                        // fragment locates its paragraph is decided by Common.MatchMode.Text
                        // inside the called code.
                        JObject values = new JObject();
                        values.Add("方兴未艾的生命科学对于象中国这样的发展", 1);
                        values.Add("坎贝尔博士就世界科技发", 1);
                        values.Add("他认为，从原则上说，未来对", 1);
                        scorePoint = new ScorePoint("1.3.1",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc, ref answer_doc, values, new List<string> { "sz_val" },
                                Common.MatchMode.Text, CheckPrs.Mode.EQUAL
                            ));
                        scorePoint.setDescription("WORD1.docx中，正文各段落（“新华网北京……研究和学习。”）字号应为四号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文字号设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.14异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.3.2
                    try
                    {
                        // This font check lists only two of the three fragments used in 1.3.1, so
                        // the paragraph beginning with the third fragment is not compared here.
                        JObject values = new JObject();
                        values.Add("方兴未艾的生命科学对于象中国这样的发展", 1);
                        values.Add("他认为，从原则上说，未来对", 1);
                        scorePoint = new ScorePoint("1.3.2",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc, ref answer_doc, values, new List<string> { "rFonts_eastAsia" },
                                Common.MatchMode.Text, CheckPrs.Mode.EQUAL
                            ));

                        scorePoint.setDescription("WORD1.docx中，正文各段落字体应为宋体");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文字体设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.14异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点1.3.3

                    try
                    {
                        JObject values = new JObject();
                        values.Add("方兴未艾的生命科学对于象中国这样的发展", 1);
                        values.Add("坎贝尔博士就世界科技发", 1);
                        values.Add("他认为，从原则上说，未来对", 1);
                        // spacing_line holds the line spacing in 240ths of a line when the rule is
                        // automatic, so 1.2 times spacing is 288.
                        scorePoint = new ScorePoint("1.3.3",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc, ref answer_doc, values, new List<string> { "spacing_line" },
                                Common.MatchMode.Text, CheckPrs.Mode.EQUAL
                            ));

                        scorePoint.setDescription("WORD1.docx中，正文各段落应为1.2倍行距");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文各段落未设置为1.2倍行距");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.14异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.3.4

                    try
                    {
                        JObject values = new JObject();
                        values.Add("方兴未艾的生命科学对于象中国这样的发展", 1);
                        values.Add("坎贝尔博士就世界科技发", 1);
                        values.Add("他认为，从原则上说，未来对", 1);
                        // spacing_beforeLines, like afterLines, counts hundredths of a line, so a
                        // half-line space before is 50.
                        scorePoint = new ScorePoint("1.3.4",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc, ref answer_doc, values, new List<string> { "spacing_beforeLines" },
                                Common.MatchMode.Text, CheckPrs.Mode.EQUAL
                            ));

                        scorePoint.setDescription("WORD1.docx中，正文各段落的段前间距应为0.5行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文各段落段前间距设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.14异常!(" + e.Message + ")");
                    }

                    #endregion


                    #region 评分点1.3.5
                    try
                    {
                        // A Word drop cap places the dropped letter in its own paragraph carrying
                        // w:framePr. Matching on the single first character therefore finds that
                        // frame paragraph, whose framePr lines and dropCap values are then
                        // compared.
                        scorePoint = new ScorePoint("1.3.5",
                           CheckPrs.CheckParagraphStyleProperties(
                                ref user_doc, ref answer_doc, "新", 1, new List<string> { "framePr_lines", "framePr_dropCap" },
                                Common.MatchMode.Text, CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("WORD1.docx中，正文第一段应首字下沉2行");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文第一段未设置首字下沉2行");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.7异常" + e.Message);
                    }
                    #endregion

                    #region 评分点1.3.6
                    try
                    {
                        // framePr_hSpace is the horizontal gap beside the frame in twentieths of a
                        // point. 0.2 cm works out to about 113 twips (0.2 / 2.54 × 1440).
                        scorePoint = new ScorePoint("1.3.6",
                           CheckPrs.CheckParagraphStyleProperties(
                                ref user_doc, ref answer_doc, "新", 1, new List<string> { "framePr_hSpace" },
                                Common.MatchMode.Text, CheckPrs.Mode.EQUAL
                        ));
                        scorePoint.setDescription("WORD1.docx中，正文第一段首字下沉应距正文0.2厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文第一段未设置首字下沉，或者未距正文0.2厘米");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.8异常" + e.Message);
                    }
                    #endregion

                    #region 评分点1.3.7

                    try
                    {
                        JObject values = new JObject();
                        //WORD1.docx中，正文其余段落（“坎贝尔博士……研究和学习。”）应首行缩进2字符
                        values.Add("坎贝尔博士就世界科", 1);
                        values.Add("他认为，从原则上说", 1);
                        // ind_firstLineChars counts hundredths of a character, so a two-character
                        // first-line indent is stored as 200.
                        scorePoint = new ScorePoint("1.3.7",
                            CheckPrs.CheckParagraphsStyleProperties(
                                ref user_doc, ref answer_doc, values, new List<string> { "ind_firstLineChars" },
                                Common.MatchMode.Text, CheckPrs.Mode.EQUAL
                            ));
                        scorePoint.setDescription("WORD1.docx中，其余段落（“坎贝尔博士……研究和学习。”）应首行缩进2字符");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文其余段落未设置首行缩进2字符");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.14异常!(" + e.Message + ")");
                    }
                    #endregion



                    #region 评分点1.3.8
                    try
                    {
                        // Assigning to the ref parameter replaces the caller's object with the one
                        // GetSectionProperties returns, so only its keys are compared. The section
                        // is found through a text fragment of the second body paragraph.
                        scorePoint = new ScorePoint("1.3.8",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                                { values = GetPrs.GetSectionProperties(ref doc, "坎贝尔博士就世界科", 1, new List<string> { "cols_num", "cols_equalWidth" }, Common.MatchMode.Text); 
                                    // When a cols_space key is present, its value is parsed as a
                                    // double and truncated toward zero, so "425.5" becomes 425. A
                                    // non-numeric value makes double.Parse throw, and the catch at
                                    // the end of this block records it.
                                    if(values["cols_space"] != null)
                                {
                                    int i = (int)double.Parse(values["cols_space"].ToString());
                                    values["cols_space"] = i;
                                }}, CheckPrs.Mode.EQUAL
                           ));
                        scorePoint.setDescription("WORD1.docx中，正文第二段（“坎贝尔博士……机遇。”）应分为等宽的两栏");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文第二段未分为等宽两栏");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.3.9
                    try
                    {
                        // This uses the same section lookup as 1.3.8 but compares only cols_sep.
                        // The previous point's column count is not re-checked here.
                        scorePoint = new ScorePoint("1.3.9",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) => { values = GetPrs.GetSectionProperties(ref doc, "坎贝尔博士就世界科", 1, new List<string> { "cols_sep" }, Common.MatchMode.Text); },
                                CheckPrs.Mode.EQUAL
                            ));
                        scorePoint.setDescription("WORD1.docx中，栏间应添加分隔线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文第二段未添加分隔线");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }
                    #endregion

                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }


            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))
                {
                    ScorePoint scorePoint;
                    #region 评分点2.1.1
                    try
                    {
                        scorePoint = new ScorePoint("2.1.1", CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject result) =>
                            {
                                // Only table 1 is read. When it is missing, result stays empty for
                                // that document.
                                var tbl = Common.GetTable(ref doc, 1);
                                if (tbl != null)
                                {
                                    // The loops use 1-based row and column numbers, covering seven
                                    // rows by four columns. A cell that GetTableCell cannot find
                                    // is skipped.
                                    for (int row = 1; row <= 7; row++)
                                    {
                                        for (int col = 1; col <= 4; col++)
                                        {
                                            var cell = Common.GetTableCell(ref doc, 1, row, col);
                                            if (cell == null)
                                            {
                                                continue;
                                            }
                                            // The cell text is the concatenation of all Text
                                            // elements with no separator, so two paragraphs "a"
                                            // and "b" in one cell give "ab".
                                            string text = "";
                                            foreach (var b in cell.Descendants<Text>())
                                            {
                                                text += b.Text;
                                            }
                                            // Each cell text becomes a key set to true through the
                                            // indexer, which overwrites instead of throwing.
                                            // Duplicate texts collapse to one key and position is
                                            // ignored, so the check compares the set of texts
                                            // present.
                                            result[text] = true;
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL
                            ));
                        scorePoint.setDescription("WORD2.docx中，文中后7行文字应转换成一个7行4列的表格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未转化为7行4列表格");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点2.1.2
                    try
                    {
                        scorePoint = new ScorePoint("2.1.2", CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject result) =>
                            {
                                var tbl = Common.GetTable(ref doc, 1);
                                if (tbl != null)
                                {
                                    for (int row = 1; row <= 7; row++)
                                    {
                                        for (int col = 1; col <= 4; col++)
                                        {
                                            var cell = Common.GetTableCell(ref doc, 1, row, col);
                                            if (cell != null)
                                            {
                                                string text = "";
                                                // Unlike 2.1.1, cells with no Text element are
                                                // skipped, so empty cells add no "" key.
                                                if (cell.Descendants<Text>().Any())
                                                {
                                                    foreach (var b in cell.Descendants<Text>())
                                                    {
                                                        text += b.Text;
                                                    }
                                                    result[text] = true;
                                                }
                                            }
                                        }
                                    }
                                    // col is the number of TableCell elements in the first row,
                                    // stored as a string. A horizontally merged cell counts once.
                                    var firstRow = tbl.Elements<TableRow>().FirstOrDefault();
                                    if (firstRow != null)
                                    {
                                        result.Add("col", firstRow.Elements<TableCell>().Count().ToString());
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL
                            ));
                        scorePoint.setDescription("WORD2.docx中，表格右侧应增加一列");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未在表格右侧增加一列");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }
                    #endregion



                    #region 评分点2.1.3
                    try
                    {
                        scorePoint = new ScorePoint("2.1.3", CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject result) =>
                            {
                                var tbl = Common.GetTable(ref doc, 1);
                                if (tbl != null)
                                {
                                    // Both loops run exactly once, reading only the text of row 1,
                                    // column 5: the header of the added column.
                                    for (int row = 1; row <= 1; row++)
                                    {
                                        for (int col = 5; col <= 5; col++)
                                        {
                                            var cell = Common.GetTableCell(ref doc, 1, row, col);
                                            if (cell != null)
                                            {
                                                string text = "";
                                                if (cell.Descendants<Text>().Any())
                                                {
                                                    foreach (var b in cell.Descendants<Text>())
                                                    {
                                                        text += b.Text;
                                                    }
                                                    result[text] = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL
                            ));
                        scorePoint.setDescription("WORD2.docx中，在新增列中应输入列标题“平均温度（℃）”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未在新增列中添加列标题或列标题添加错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.1.4
                    try
                    {
                        scorePoint = new ScorePoint("2.1.4", CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject result) =>
                            {
                                var tbl = Common.GetTable(ref doc, 1);
                                if (tbl != null)
                                {
                                    // Rows 2 through 7 of column 5 are read, and each cell's text
                                    // becomes a key, so again only the set of values is compared,
                                    // not their order.
                                    for (int row = 2; row <= 7; row++)
                                    {
                                        for (int col = 5; col <= 5; col++)
                                        {
                                            var cell = Common.GetTableCell(ref doc, 1, row, col);
                                            if (cell != null)
                                            {
                                                string text = "";
                                                if (cell.Descendants<Text>().Any())
                                                {
                                                    foreach (var b in cell.Descendants<Text>())
                                                    {
                                                        text += b.Text;
                                                    }
                                                    // "0" and "0.0" are unified to "0" so either form
                                                    // matches. Other spellings such as "0.00" or "-0"
                                                    // stay distinct keys.
                                                    if (text == "0" || text == "0.0")
                                                    {
                                                        text = "0";
                                                    }
                                                    result[text] = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL
                            ));
                        scorePoint.setDescription("WORD2.docx中，新增列单元格内应填入平均值");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未新增列或未填入平均值");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点2.1.5
                    try
                    {
                        scorePoint = new ScorePoint("2.1.5", CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject result) =>
                            {
                                var tbl = Common.GetTable(ref doc, 1);
                                if (tbl != null)
                                {
                                    for (int row = 1; row <= 7; row++)
                                    {
                                        for (int col = 1; col <= 5; col++)
                                        {
                                            var cell = Common.GetTableCell(ref doc, 1, row, col);
                                            if (cell != null)
                                            {
                                                string text = "";
                                                if (cell.Descendants<Text>().Any())
                                                {
                                                    foreach (var b in cell.Descendants<Text>())
                                                    {
                                                        text += b.Text;
                                                    }
                                                    if (text == "0" || text == "0.0")
                                                    {
                                                        text = "0";
                                                    }
                                                    // Unlike the set-style checks above, each text is
                                                    // stored under its position, for example row 3
                                                    // column 5 becomes "3行5列". Row order therefore
                                                    // matters, which is what a sort check needs.
                                                    result[string.Format("{0}行{1}列", row, col)] = text;
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL
                            ));
                        scorePoint.setDescription("WORD2.docx中，应按“平均温度（℃）”列依据“数字”类型升序排序");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格排序设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.1.6
                    try
                    {
                        scorePoint = new ScorePoint("2.1.6", CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Two table properties are requested together, and the flag true
                                // is passed through unchanged to GetTableProperties.
                                JObject tableProperties = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "jc_val" ,"tblpPr_tblpXSpec" }, true);
                                if (tableProperties["jc_val"] != null)
                                {
                                    // When jc_val is present it is used. Otherwise, for a floating
                                    // table, the horizontal position spec is copied under the same
                                    // jc_val key, so either way of centring yields one comparable
                                    // value.
                                    values["jc_val"] = tableProperties["jc_val"];
                                }
                                else if (tableProperties["jc_val"] == null && tableProperties["tblpPr_tblpXSpec"] != null)
                                {
                                    values["jc_val"] = tableProperties["tblpPr_tblpXSpec"];
                                }
                            }, CheckPrs.Mode.EQUAL
                            ));
                        scorePoint.setDescription("WORD2.docx中，表格应居中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格未居中");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点2.1.7
                    try
                    {
                        // This compares paragraph justification and vertical cell alignment
                        // together over the range given by the numeric arguments. Both must match
                        // in every covered cell.
                        scorePoint = new ScorePoint("2.1.7",
                            CheckPrs.CheckTableCellsProperties(
                                ref user_doc_2, ref answer_doc_2, 1, 1, 1, 7, 5, new List<string> { "jc_val", "vAlign_val" },
                                 CheckPrs.Mode.EQUAL
                            )
                        );
                        scorePoint.setDescription("WORD2.docx中，表格中的文字应水平居中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格文字未水平居中");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3.1异常" + e.Message);
                    }
                    #endregion

                    #region 评分点2.2.1

                    try
                    {
                        // Columns 1 through 5 are listed, so the widths of the original four
                        // columns and the added fifth column are all compared against the answer
                        // table.
                        scorePoint = new ScorePoint("2.2.1",
                           CheckPrs.CheckTableColumnWidth(
                                ref user_doc_2, ref answer_doc_2, 1, new List<int> { 1,2,3,4,5 }
                        ));
                        scorePoint.setDescription("WORD2.docx中，表格列宽应为3厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格列宽设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常" + e.Message);
                    }
                    #endregion

                    #region 评分点2.2.2
                    try
                    {
                        scorePoint = new ScorePoint("2.2.2", CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                JObject v = new JObject();
                                List<int> intlist = new List<int>();
                                intlist.Add(1);
                                intlist.Add(2);
                                intlist.Add(3);
                                intlist.Add(4);
                                intlist.Add(5);
                                intlist.Add(6);
                                intlist.Add(7);
                                foreach (var row in intlist)
                                {
                                    // Each row's height is fetched into the scratch object v, and
                                    // only the trHeight_val entry of the returned object is kept.
                                    v["trHeight_val"] = GetPrs.GetTableRowProperties(ref doc,1, row, new List<string> { "trHeight_val" })["trHeight_val"];
                                    // Rows with no height value are skipped without changing the
                                    // outcome. If no row has a height, trHeight_val is never set
                                    // and values stays empty.
                                    if (v["trHeight_val"] != null && v["trHeight_val"].ToString() != "")
                                    {
                                        // The parsed height must equal 0.7 exactly. The first row
                                        // that differs sets false and stops the loop, so rows 1–6
                                        // at 0.7 and row 7 at 0.75 end false. Otherwise the last
                                        // row examined leaves true.
                                        if (double.Parse(v["trHeight_val"].ToString()) == 0.7)
                                        {
                                            values["trHeight_val"] = true;
                                        }
                                        else
                                        {
                                            values["trHeight_val"] = false;
                                            break;
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL
                            ));
                        scorePoint.setDescription("WORD2.docx中，表格行高应为0.7厘米");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格行高设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常" + e.Message);
                    }
                    #endregion

                    #region 评分点2.2.3
                    try
                    {
                        scorePoint = new ScorePoint("2.2.3", CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                JObject v = new JObject();
                                // Table-level borders are fetched once, outside the loop, to serve
                                // as fallbacks when the cell defines no border of its own.
                                JObject result = GetPrs.GetTableProperties(ref doc,1, new List<string> { "tblBorders_top_sz", "tblBorders_bottom_sz", "tblBorders_top_val", "tblBorders_bottom_val" },true);
                                for (int row = 1; row <= 1; row++)
                                {
                                    for (int col = 1; col <= 1; col++)
                                    {
                                        v = GetPrs.GetTableCellProperties(ref doc,1, row, col, new List<string> { "tcBorders_top_sz", "tcBorders_top_val" });
                                        if (v["tcBorders_top_sz"] == null && result["tblBorders_top_sz"] != null)
                                        {
                                            // A cell without its own top border takes the table's
                                            // top border. The table sz is divided by 8 because
                                            // border widths count eighths of a point, so 12
                                            // becomes 1.5. The cell-level value is used as
                                            // GetTableCellProperties returns it.
                                            v["tcBorders_top_sz"] = Common.String2Double(result["tblBorders_top_sz"].ToString())/8;
                                        }
                                        if (v["tcBorders_top_val"] == null && result["tblBorders_top_val"] != null)
                                        {
                                            v["tcBorders_top_val"] = result["tblBorders_top_val"];
                                        }
                                        // Each cell's properties are nested under a key such as
                                        // "1行1列". Values.Add would throw if the same cell were
                                        // visited twice, which these one-iteration loops avoid.
                                        values.Add(row.ToString()+"行"+col.ToString()+"列", v);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL
                            ));
                        scorePoint.setDescription("WORD2.docx中，表格外框线应为1.5磅单实线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格外框线设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.1异常" + e.Message);
                    }
                    #endregion

                    #region 评分点2.2.4
                    try
                    {
                        scorePoint = new ScorePoint("2.2.4", CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                JObject v = new JObject();
                                JObject result = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "tblBorders_top_color", "tblBorders_bottom_color" }, true);
                                // Writes the table-level border object to standard output. The
                                // score is not affected.
                                Console.WriteLine(result);
                                for (int row = 1; row <= 1; row++)
                                {
                                    for (int col = 1; col <= 1; col++)
                                    {
                                        v = GetPrs.GetTableCellProperties(ref doc, 1, row, col, new List<string> { "tcBorders_top_color" });
                                        // The same fallback order as 2.2.3 applies: the cell's own
                                        // top colour wins, and the table's top colour fills in
                                        // only when the cell has none.
                                        if (v["tcBorders_top_color"] == null && result["tblBorders_top_color"] != null)
                                        {
                                            v["tcBorders_top_color"] = result["tblBorders_top_color"];
                                        }
                                        values.Add(row.ToString() + "行" + col.ToString() + "列", v);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL
                            ));
                        scorePoint.setDescription("WORD2.docx中，表格外框线应为红色（标准色）");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格外框线颜色设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.1异常" + e.Message);
                    }
                    #endregion

                    #region 评分点2.2.5
                    try
                    {
                        scorePoint = new ScorePoint("2.2.5", CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                JObject v = new JObject();
                                // The top border of a row 2 cell is the line between rows 1 and 2,
                                // so the table's insideH border is the fallback for cells in that
                                // row.
                                JObject result = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "tblBorders_insideH_val", "tblBorders_insideH_sz", "tblBorders_insideV_sz", "tblBorders_insideV_val" },true);
                                for (int row = 2; row <= 2; row++)
                                {
                                    // Columns 1 through 3 of row 2 are sampled, and each produces
                                    // its own key, "2行1列" to "2行3列".
                                    for (int col = 1; col <= 3; col++)
                                    {
                                        v = GetPrs.GetTableCellProperties(ref doc, 1, row, col, new List<string> { "tcBorders_top_val", "tcBorders_top_sz", "tcBorders_top_val", "tcBorders_top_sz" });
                                        if (v["tcBorders_top_val"] == null && result["tblBorders_insideH_val"] != null)
                                        {
                                            v["tcBorders_top_val"] = result["tblBorders_insideH_val"];
                                        }
                                        if (v["tcBorders_top_sz"] == null && result["tblBorders_insideH_sz"] != null)
                                        {
                                            // The same eighths-of-a-point conversion applies, so
                                            // an insideH sz of 12 gives 1.5.
                                            v["tcBorders_top_sz"] = Common.String2Double(result["tblBorders_insideH_sz"].ToString()) / 8;
                                        }
                                        values.Add(row.ToString() + "行" + col.ToString() + "列", v);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL
                            ));
                        scorePoint.setDescription("WORD2.docx中，表格第一、二行间的内框线应为1.5磅单实线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格第一、二行内框线设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }
                    #endregion

                    #region 评分点2.2.6
                    try
                    {
                        scorePoint = new ScorePoint("2.2.6", CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                JObject v = new JObject();
                                JObject result = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "tblBorders_insideH_color", "tblBorders_insideV_color" },true);
                                for (int row = 2; row <= 2; row++)
                                {
                                    for (int col = 1; col <= 3; col++)
                                    {
                                        // Only the top colour is read per cell. When a cell has
                                        // none, the table's insideH colour is used.
                                        v = GetPrs.GetTableCellProperties(ref doc, 1, row, col, new List<string> { "tcBorders_top_color" });
                                        if (v["tcBorders_top_color"] == null && result["tblBorders_insideH_color"] != null)
                                        {
                                            v["tcBorders_top_color"] = result["tblBorders_insideH_color"];
                                        }
                                        values.Add(row.ToString() + "行" + col.ToString() + "列", v);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL
                            ));
                        scorePoint.setDescription("WORD2.docx中，表格第一、二行间的内框线应为红色（标准色）");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格第一、二行内框线颜色设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }
                    #endregion

                    #region 评分点2.2.7
                    try
                    {
                        scorePoint = new ScorePoint("2.2.7", CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                JObject v = new JObject();
                                JObject result = new JObject();
                                // Sizes and styles of the inside borders are fetched in separate
                                // calls, kept in result2 and result3, and reused for every cell in
                                // both loops.
                                JObject result2 = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "tblBorders_insideH_sz", "tblBorders_insideV_sz" }, true);
                                JObject result3 = GetPrs.GetTableProperties(ref doc,1, new List<string> { "tblBorders_insideH_val", "tblBorders_insideV_val" }, true);
                                // Rows 3–7 by columns 2–4 give 15 cells, each checked for its top
                                // and left border widths.
                                for (int row = 3; row <= 7; row++)
                                {
                                    for (int col = 2; col <= 4; col++)
                                    {
                                        v = GetPrs.GetTableCellProperties(ref doc, 1, row, col, new List<string> { "tcBorders_top_sz", "tcBorders_left_sz" });
                                        result = GetPrs.GetTableCellProperties(ref doc, 1, row, col, new List<string> { "tcBorders_top_val", "tcBorders_left_val" });
                                        // Missing cell styles are filled from the table's insideV
                                        // style for both edges, before the width fallbacks below
                                        // consult them.
                                        if (result["tcBorders_top_val"] == null && result3["tblBorders_insideV_val"] != null)
                                        {
                                            result["tcBorders_top_val"] = result3["tblBorders_insideV_val"];
                                        }
                                        if (result["tcBorders_left_val"] == null && result3["tblBorders_insideV_val"] != null)
                                        {
                                            result["tcBorders_left_val"] = result3["tblBorders_insideV_val"];
                                        }
                                        if (v["tcBorders_top_sz"] == null && result2["tblBorders_insideH_sz"] != null)
                                        {
                                            v["tcBorders_top_sz"] = Common.String2Double(result2["tblBorders_insideH_sz"].ToString()) / 8;
                                        }

                                        // The left width falls back to insideV only when the left
                                        // style is known and not "nil", the Open XML value meaning
                                        // no border. A removed border therefore gets no inherited
                                        // width.
                                        if (v["tcBorders_left_sz"] == null && result2["tblBorders_insideV_sz"] != null && result["tcBorders_left_val"] != null && result["tcBorders_left_val"].ToString() != "nil")
                                        {
                                            v["tcBorders_left_sz"] = Common.String2Double(result2["tblBorders_insideV_sz"].ToString()) / 8;
                                        }
                                        values.Add(row.ToString() + "行" + col.ToString() + "列", v);
                                    }
                                }
                                // Row 2 adds three more cells with only their left edge, since
                                // their top edge is checked by 2.2.5. values ends with 18 keys in
                                // total.
                                for (int row = 2; row <= 2; row++)
                                {
                                    for (int col = 2; col <= 4; col++)
                                    {
                                        v = GetPrs.GetTableCellProperties(ref doc, 1, row, col, new List<string> { "tcBorders_left_sz" });
                                        result = GetPrs.GetTableCellProperties(ref doc, 1, row, col, new List<string> { "tcBorders_left_val" });
                                        if (result["tcBorders_left_val"] == null && result3["tblBorders_insideV_val"] != null)
                                        {
                                            result["tcBorders_left_val"] = result3["tblBorders_insideV_val"];
                                        }
                                        if (v["tcBorders_left_sz"] == null && result2["tblBorders_insideV_sz"] != null && result["tcBorders_left_val"] != null && result["tcBorders_left_val"].ToString() != "nil")
                                        {
                                            v["tcBorders_left_sz"] = Common.String2Double(result2["tblBorders_insideV_sz"].ToString()) / 8;
                                        }
                                        values.Add(row.ToString() + "行" + col.ToString() + "列", v);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL
                            ));
                        scorePoint.setDescription("WORD2.docx中，表格其余内框线应为0.5磅单实线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格其余内框线设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }
                    #endregion

                    #region 评分点2.2.8
                    try
                    {
                        scorePoint = new ScorePoint("2.2.8", CheckPrs.CheckCustomProperties(
                            ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                JObject v = new JObject();
                                JObject result = new JObject();
                                // Colours of the inside borders are fetched once, and styles a
                                // second time, for reuse across both loops.
                                JObject result2 = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "tblBorders_insideH_color", "tblBorders_insideV_color" },true);
                                JObject result3 = GetPrs.GetTableProperties(ref doc,1, new List<string> { "tblBorders_insideH_val", "tblBorders_insideV_val" }, true);
                                for (int row = 3; row <= 7; row++)
                                {
                                    for (int col = 2; col <= 4; col++)
                                    {
                                        v = GetPrs.GetTableCellProperties(ref doc, 1, row, col, new List<string> { "tcBorders_top_color", "tcBorders_left_color" });
                                        result = GetPrs.GetTableCellProperties(ref doc, 1, row, col, new List<string> { "tcBorders_top_val", "tcBorders_left_val" });
                                        // A top colour falls back to insideH and a left colour to
                                        // insideV, matching which inside line each edge lies on.
                                        if (v["tcBorders_top_color"] == null && result2["tblBorders_insideH_color"] != null)
                                        {
                                            v["tcBorders_top_color"] = result2["tblBorders_insideH_color"];
                                        }
                                        if (v["tcBorders_left_color"] == null && result2["tblBorders_insideV_color"] != null)
                                        {
                                            v["tcBorders_left_color"] = result2["tblBorders_insideV_color"];
                                        }                                    
                                        values.Add(row.ToString() + "行" + col.ToString() + "列", v);
                                    }
                                }
                                // Row 2 contributes only left colours for columns 2–4, for the
                                // same reason as in 2.2.7.
                                for (int row = 2; row <= 2; row++)
                                {
                                    for (int col = 2; col <= 4; col++)
                                    {
                                        v = GetPrs.GetTableCellProperties(ref doc, 1, row, col, new List<string> { "tcBorders_left_color" });
                                        result = GetPrs.GetTableCellProperties(ref doc, 1, row, col, new List<string> { "tcBorders_left_val", "tcBorders_left_val" });
                            
                                        if (v["tcBorders_left_color"] == null && result2["tblBorders_insideV_color"] != null)
                                        {
                                            v["tcBorders_left_color"] = result2["tblBorders_insideV_color"];
                                        }
                                        values.Add(row.ToString() + "行" + col.ToString() + "列", v);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL
                            ));
                        scorePoint.setDescription("WORD2.docx中，表格其余内框线应为红色（标准色）");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格其余内框线设置错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.2异常" + e.Message);
                    }
                    #endregion



                    #region  评分点2.2.9 
                    try
                    {
                        // This compares the fill, theme fill and theme tint of the table shading
                        // together, with the trailing true passed to CheckTableProperties
                        // unchanged. A matching colour set through a different attribute would not
                        // match.
                        scorePoint = new ScorePoint("2.2.9",
                            CheckPrs.CheckTableProperties(
                                ref user_doc_2, ref answer_doc_2, 1, new List<string> { "shd_fill", "shd_themeFill", "shd_themeFillTint" },
                                CheckPrs.Mode.EQUAL, true
                            ));
                        scorePoint.setDescription("WORD2.docx中，表格底纹颜色应为“橄榄色，个性色3，淡色60%”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格底纹颜色未设置正确");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string wrong in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.10异常!(" + e.Message + ")");
                    }
                    #endregion


                    // The WORD2 answer document is closed before the user document, mirroring the
                    // order used for WORD1.
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }
            // The data, OpenDocErrors and WrongInfo keys appear only when their arrays have
            // entries, so consumers must treat each of them as optional.
            if (data.HasValues)
            {
                result.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }

            // Count, Score and Style are always written. Count is the number of data entries,
            // which is 0 when neither file opened, and Score is the unscaled sum built up in
            // totalScore.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
