/*
 * Grades five Word documents against matching answer documents for one question and returns a JSON
 * report. Check opens each user file and its answer file in turn and runs a fixed list of score
 * points through CheckPrs. Each comparison is wrapped in a ScorePoint that supplies the marks, a
 * description and wrong-answer messages. Every point appends its result to data, its earned marks
 * to totalScore and its messages to wrongInfo. These fields are shared by all points and read once
 * at the end to build result. A file pair that fails to open is skipped as a whole, and a point
 * that throws is logged in wrongInfo instead of data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Office2010.Word;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml.Vml.Wordprocessing;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json.Linq;

namespace Word.Questions
{
    /// <summary>
    /// Holds one question's grading state; Check fills every field, and totalScore starts at 0 and
    /// only ever has point scores added to it.
    /// </summary>
    class question_148101
    {
        /// <summary>
        /// 单个题目总分
        /// </summary>
        private double totalScore;

        /// <summary>
        /// 定义学生文件名
        /// </summary>
        private const string user_file_1 = "Word1.docx";
        /// <summary>
        /// Answer files share the user file names; only the folder passed to Check (user_file_path
        /// or answer_file_path) tells a user document apart from its answer.
        /// </summary>
        private const string answer_file_1 = "Word1.docx";
        private const string user_file_2 = "Word2.docx";
        private const string answer_file_2 = "Word2.docx";
        private const string user_file_3 = "Word3.docx";
        private const string answer_file_3 = "Word3.docx";
        private const string user_file_4 = "Word4.docx";
        private const string answer_file_4 = "Word4.docx";
        private const string user_file_5 = "Word5.docx";
        private const string answer_file_5 = "Word5.docx";

        /// <summary>
        /// Each document field is set by Common.Open and released by Common.Close, both through
        /// ref. A pair stays open only inside its own file region of Check, and each region closes
        /// its documents before the next region opens any.
        /// </summary>
        private WordprocessingDocument user_doc_1;
        private WordprocessingDocument answer_doc_1;
        private WordprocessingDocument user_doc_2;
        private WordprocessingDocument answer_doc_2;
        private WordprocessingDocument user_doc_3;
        private WordprocessingDocument answer_doc_3;
        private WordprocessingDocument user_doc_4;
        private WordprocessingDocument answer_doc_4;
        private WordprocessingDocument user_doc_5;
        private WordprocessingDocument answer_doc_5;

        /// <summary>
        /// Final report object; Check adds its keys only after all five file regions have run.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// Each score point that completes adds one entry from getResult here, so its Count is at
        /// most 20 (4, 5, 5, 4 and 2 points for files 1 to 5). These collections are created once
        /// per instance and Check never clears them, so entries pile up across calls on the same
        /// instance.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by ref to every Common.Open call and reported under OpenDocErrors only when it
        /// ends up non-empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects ScorePoint wrong-answer messages and the exception messages of points that
        /// threw, in the order the points run.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Returns a fixed status string without reading any file or field.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs five file regions in order, Word1 to Word5, each with the same shape: open the user
        /// document, open the answer document, run that file's points, close the answer, then close
        /// the user. The TotalScore values of all 20 points add up to 100 (24, 25, 23, 18 and 10
        /// per file), so Score spans 0 to 100 when no point reports more than its TotalScore.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region file 1

            // If this Open returns false, the whole region is skipped: none of file 1's four
            // points reach data, Count drops by four, and their marks count as zero.
            if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors, false))
            {
                // Nested inside the user check, so the answer document is opened only when a user
                // document exists to compare; if this Open fails, the user document is still
                // closed below.
                if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors, false))
                {
                    #region 评分点1.1
                    try
                    {
                        // Width and height form one point. The third argument is -1 here and in
                        // files 3 to 5, but 1 in points 1.2 to 1.4 and throughout file 2.
                        ScorePoint sp_1_1 = new ScorePoint("1.1", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, -1, new List<string>() { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        sp_1_1.Description = "Word1.docx中，文档的纸张方向应设置为横向，纸张大小应设置为宽25厘米，高17.6厘米";
                        sp_1_1.TotalScore = 9;
                        sp_1_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        // Per-key templates give each failing property its own message; {key} and
                        // {userValue} stay as placeholders in the text rather than fixed values.
                        sp_1_1.WrongInfoTemplates = new JObject() {
                            { "pgSz_w", "{key}设置错误，当前为{userValue}厘米" },
                            { "pgSz_h", "{key}设置错误，当前为{userValue}厘米" }
                        };
                        // Copying the point into the common name sp lets the next four lines be
                        // identical in every point region.
                        ScorePoint sp = sp_1_1;
                        // data, totalScore and wrongInfo are updated in this order, so an
                        // exception from a later call reaches the catch after the earlier updates
                        // have already happened.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        // The point number and exception message go into wrongInfo, and the
                        // remaining points still run. A point that throws while its ScorePoint is
                        // being built adds nothing to data or totalScore.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.2
                    try
                    {
                        ScorePoint sp_1_2 = new ScorePoint("1.2", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, 1, new List<string>() { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        sp_1_2.Description = "Word1.docx中，上、下页边距均应设置为2.5厘米";
                        sp_1_2.TotalScore = 5;
                        sp_1_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        // One WrongInfoTemplate serves both keys, so the two margins share a
                        // message pattern in which only {key} and {userValue} differ.
                        sp_1_2.WrongInfoTemplate = "{key}设置错误，当前为{userValue}厘米";
                        ScorePoint sp = sp_1_2;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.3
                    try
                    {
                        ScorePoint sp_1_3 = new ScorePoint("1.3", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, 1, new List<string>() { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        sp_1_3.Description = "Word1.docx中，左、右页边距均应设置为2.3厘米";
                        sp_1_3.TotalScore = 5;
                        sp_1_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp_1_3.WrongInfoTemplate = "{key}设置错误，当前为{userValue}厘米";
                        ScorePoint sp = sp_1_3;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.4
                    try
                    {
                        ScorePoint sp_1_4 = new ScorePoint("1.4", CheckPrs.CheckSectionProperties(ref user_doc_1, ref answer_doc_1, 1, new List<string>() { "pgMar_header", "pgMar_footer" }, CheckPrs.Mode.EQUAL));
                        sp_1_4.Description = "页眉和页脚距离边界均为1.6厘米";
                        sp_1_4.TotalScore = 5;
                        sp_1_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp_1_4.WrongInfoTemplate = "{key}设置错误，当前为{userValue}厘米";
                        ScorePoint sp = sp_1_4;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    // The answer document is closed before the user document, the reverse of the
                    // order they were opened, and only if it was opened.
                    Common.Close(ref answer_doc_1);
                }
                // Reached whether or not the answer document opened, so a failed answer Open still
                // releases the user document.
                Common.Close(ref user_doc_1);
            }
            #endregion

            #region file 2

            // File 2 repeats the open, score and close pattern with its own document fields, so a
            // failure in file 1 does not affect this region.
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))
                {
                    #region 评分点2.1
                    try
                    {
                        // CheckCustomProperties takes a delegate instead of a property list. The
                        // delegate reads from doc and writes entries into values, and the same
                        // delegate is passed alongside both the user and the answer document.
                        ScorePoint sp_2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Both the bare mirrorMargins entry and its _val entry are requested,
                            // so the delegate can accept either form of the setting.
                            JObject mirror = GetPrs.GetSettings(ref doc, new List<string>() { "mirrorMargins", "mirrorMargins_val" });
                            // Outcome table: mirrorMargins present gives true. If it is absent and
                            // mirrorMargins_val is "1", that also gives true. Anything else, such
                            // as a _val of "0" or neither entry, leaves values without a
                            // mirrorMargins key.
                            if (mirror["mirrorMargins"] != null)
                            {
                                values["mirrorMargins"] = true;
                            }
                            else if (mirror["mirrorMargins_val"] != null && mirror["mirrorMargins_val"].ToString() == "1")
                            {
                                values["mirrorMargins"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp_2_1.Description = "Word2.docx中，文档页码范围应设置为多页的对称页边距";
                        sp_2_1.TotalScore = 4;
                        sp_2_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp_2_1.WrongInfoTemplate = "未设置文档页码范围为多页的“对称页边距”";
                        ScorePoint sp = sp_2_1;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.2
                    try
                    {
                        ScorePoint sp_2_2 = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc_2, ref answer_doc_2, 1, new List<string>() { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        sp_2_2.Description = "Word2.docx中，上、下页边距均应设置为2厘米";
                        sp_2_2.TotalScore = 5;
                        sp_2_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        // Both requested keys have their own entry here, with default listed
                        // beside them.
                        sp_2_2.WrongInfoTemplates = new JObject() {
                            { "pgMar_top", "页面上边距设置错误，当前为{userValue}厘米" },
                            { "pgMar_bottom", "页面下边距设置错误，当前为{userValue}厘米" },
                            { "default", "{key}设置错误，当前为{userValue}厘米" }
                        };
                        ScorePoint sp = sp_2_2;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.3
                    try
                    {
                        ScorePoint sp_2_3 = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc_2, ref answer_doc_2, 1, new List<string>() { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        sp_2_3.Description = "Word2.docx中，内侧页边距应设置为2厘米，外侧页边距应设置为2.5厘米";
                        sp_2_3.TotalScore = 5;
                        sp_2_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        // The left and right margin keys are reported as inside and outside
                        // margins, because point 2.1 asks for mirrored margins and this point's
                        // description uses those terms.
                        sp_2_3.WrongInfoTemplates = new JObject() {
                            { "pgMar_left", "【内侧页边距】设置错误，当前为{userValue}厘米" },
                            { "pgMar_right", "【外侧页边距】设置错误，当前为{userValue}厘米" }
                        };
                        ScorePoint sp = sp_2_3;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.4
                    try
                    {
                        ScorePoint sp_2_4 = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc_2, ref answer_doc_2, 1, new List<string>() { "pgMar_header", "pgMar_footer" }, CheckPrs.Mode.EQUAL));
                        sp_2_4.Description = "Word2.docx中，页眉和页脚均应设置为距离边界1.2厘米";
                        sp_2_4.TotalScore = 5;
                        sp_2_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp_2_4.WrongInfoTemplate = "{key}设置错误，当前为{userValue}厘米";
                        ScorePoint sp = sp_2_4;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.5
                    try
                    {
                        // The line grid count has its own CheckPrs method, with no property list
                        // and no Mode argument, unlike the other section checks.
                        ScorePoint sp_2_5 = new ScorePoint("2.5", CheckPrs.CheckDocGridLineCount(ref user_doc_2, ref answer_doc_2, 1));
                        sp_2_5.Description = "Word2.docx中，文档网络应设置为“只指定行网格”，且每页41行";
                        sp_2_5.TotalScore = 6;
                        sp_2_5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp_2_5.WrongInfoTemplate = "文档每页行数设置错误，当前为{userValue}行";
                        ScorePoint sp = sp_2_5;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }
            #endregion

            #region file 3

            // File 3 passes -1 as the third argument in every section check, where file 2 passed
            // 1.
            if (Common.Open(user_file_path, user_file_3, ref user_doc_3, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_3, ref answer_doc_3, ref openDocErrors, false))
                {
                    #region 评分点3.1
                    try
                    {
                        ScorePoint sp_3_1 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc_3, ref answer_doc_3, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Line numbering is read with -1, the same value that points 3.2 to
                            // 3.5 pass.
                            JObject lns = GetPrs.GetSectionProperties(ref doc, -1, new List<string>() { "lnNumType_countBy" });
                            // A countBy of "0" and a missing countBy both set the key to true. Any
                            // other value, for example "1", leaves the key unset, so a document
                            // that still shows line numbers yields no entry.
                            if (lns["lnNumType_countBy"] != null && lns["lnNumType_countBy"].ToString() == "0")
                            {
                                values["lnNumType_countBy"] = true;
                            }
                            else if (lns["lnNumType_countBy"] == null)
                            {
                                // A missing entry counts the same as "0", so a document with the
                                // line-numbering element removed entirely is treated as having
                                // numbering turned off.
                                values["lnNumType_countBy"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp_3_1.Description = "Word3.docx中，应取消文档中的行号显示";
                        sp_3_1.TotalScore = 4;
                        sp_3_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp_3_1.WrongInfoTemplate = "未取消文档中的行号显示";
                        ScorePoint sp = sp_3_1;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.2
                    try
                    {
                        // A4 is not named anywhere in the code; the expected width and height come
                        // only from the answer Word3.docx.
                        ScorePoint sp_3_2 = new ScorePoint("3.2", CheckPrs.CheckSectionProperties(ref user_doc_3, ref answer_doc_3, -1, new List<string>() { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        sp_3_2.Description = "Word3.docx中，纸张大小应设置为A4";
                        sp_3_2.TotalScore = 4;
                        sp_3_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp_3_2.WrongInfoTemplate = "{key}设置错误，当前为{userValue}厘米";
                        ScorePoint sp = sp_3_2;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.3
                    try
                    {
                        ScorePoint sp_3_3 = new ScorePoint("3.3", CheckPrs.CheckSectionProperties(ref user_doc_3, ref answer_doc_3, -1, new List<string>() { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        sp_3_3.Description = "Word3.docx中，上、下页边距均应设置为2.7厘米";
                        sp_3_3.TotalScore = 5;
                        sp_3_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp_3_3.WrongInfoTemplate = "{key}设置错误，当前为{userValue}厘米";
                        ScorePoint sp = sp_3_3;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.4
                    try
                    {
                        ScorePoint sp_3_4 = new ScorePoint("3.4", CheckPrs.CheckSectionProperties(ref user_doc_3, ref answer_doc_3, -1, new List<string>() { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        sp_3_4.Description = "Word3.docx中，左、右页边距均应设置为2.8厘米";
                        sp_3_4.TotalScore = 5;
                        sp_3_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp_3_4.WrongInfoTemplate = "{key}设置错误，当前为{userValue}厘米";
                        ScorePoint sp = sp_3_4;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.5
                    try
                    {
                        ScorePoint sp_3_5 = new ScorePoint("3.5", CheckPrs.CheckSectionProperties(ref user_doc_3, ref answer_doc_3, -1, new List<string>() { "pgMar_header", "pgMar_footer" }, CheckPrs.Mode.EQUAL));
                        sp_3_5.Description = "Word3.docx中，页眉和页脚均应设置为距离边界1.6厘米";
                        sp_3_5.TotalScore = 5;
                        sp_3_5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        sp_3_5.WrongInfoTemplate = "{key}设置错误，当前为{userValue}厘米";
                        ScorePoint sp = sp_3_5;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    Common.Close(ref answer_doc_3);
                }
                Common.Close(ref user_doc_3);
            }
            #endregion

            #region file 4

            // File 4 checks the watermark through header properties. Each point below has its own
            // try block, so a failing 4.1 does not stop 4.2 to 4.4.
            if (Common.Open(user_file_path, user_file_4, ref user_doc_4, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_4, ref answer_doc_4, ref openDocErrors, false))
                {
                    #region 评分点4.1
                    try
                    {
                        // textpath_string is read from the "default" header with -1; the expected
                        // watermark text comes from the answer document, not from this class.
                        ScorePoint sp_4_1 = new ScorePoint("4.1", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc_4, ref answer_doc_4, -1, "default", new List<string>() { "textpath_string" }, CheckPrs.Mode.EQUAL));
                        sp_4_1.Description = "Word4.docx中，应为文档添加文字水印“质量是企业的生命”";
                        sp_4_1.TotalScore = 5;
                        sp_4_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp_4_1.WrongInfoTemplate = "未添加文字水印“质量是企业的生命”";
                        ScorePoint sp = sp_4_1;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4.2
                    try
                    {
                        ScorePoint sp_4_2 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc_4, ref answer_doc_4, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // values is passed by ref, so this assignment replaces the whole
                            // JObject instead of adding keys. Unlike the other delegates, this one
                            // hands back what GetHeaderOrFooterProperties returned, possibly
                            // rewriting font-family below. This overload takes an extra string
                            // argument and 1 in place of -1.
                            values = GetPrs.GetHeaderOrFooterProperties(ref doc, "有人说", 1, "default", new List<string>() { "textpath_font-family" });
                            // Any font value that contains 宋体 is cut down to exactly 宋体. For
                            // example, "宋体,serif" becomes "宋体", while a value without 宋体 stays as
                            // it was read.
                            if (values["textpath_font-family"] != null && values["textpath_font-family"].ToString().Contains("宋体"))
                            {
                                values["textpath_font-family"] = "宋体";
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp_4_2.Description = "Word4.docx中，水印的字体应设置为宋体";
                        sp_4_2.TotalScore = 4;
                        sp_4_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp_4_2.WrongInfoTemplate = "文字水印字体设置错误，当前为{userValue}";
                        ScorePoint sp = sp_4_2;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4.3
                    try
                    {
                        // The font size is compared as read, with none of the normalisation
                        // applied to the font family in 4.2.
                        ScorePoint sp_4_3 = new ScorePoint("4.3", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc_4, ref answer_doc_4, -1, "default", new List<string>() { "textpath_font-size" }, CheckPrs.Mode.EQUAL));
                        sp_4_3.Description = "Word4.docx中，水印的字号应设置为80";
                        sp_4_3.TotalScore = 4;
                        sp_4_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp_4_3.WrongInfoTemplate = "文字水印字号设置错误，当前为{userValue}";
                        ScorePoint sp = sp_4_3;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4.4
                    try
                    {
                        ScorePoint sp_4_4 = new ScorePoint("4.4", CheckPrs.CheckCustomProperties(ref user_doc_4, ref answer_doc_4, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The three properties are read once and normalised independently; a
                            // property matching none of the accepted forms is simply not written
                            // to values.
                            JObject watermark = GetPrs.GetHeaderOrFooterProperties(ref doc, -1, "default", new List<string>() { "shape_rotation", "shape_fillcolor", "fill_opacity" });
                            if (watermark["fill_opacity"] != null)
                            {
                                // Opacity ".5" and "32768f" are both written as ".5", so either
                                // spelling yields the same entry.
                                if (watermark["fill_opacity"].ToString() == ".5" || watermark["fill_opacity"].ToString() == "32768f")
                                {
                                    values["fill_opacity"] = ".5";
                                }
                            }
                            if (watermark["shape_fillcolor"] != null)
                            {
                                // "#FFFF00" and "yellow" both become "#FFFF00". String == is
                                // case-sensitive, so a lowercase "#ffff00" is left out of values.
                                if (watermark["shape_fillcolor"].ToString() == "#FFFF00" || watermark["shape_fillcolor"].ToString() == "yellow")
                                {
                                    values["shape_fillcolor"] = "#FFFF00";
                                }
                            }
                            // Rotation is handled in two ways: text that parses as an int goes
                            // through the first branch, and anything else goes through the else
                            // branch, which expects a number ending in f.
                            if (watermark["shape_rotation"] != null)
                            {
                                int tmp;
                                if (int.TryParse(watermark["shape_rotation"].ToString(), out tmp))
                                {
                                    // Positive angles pass only at multiples of 315 that are not
                                    // multiples of 360. For 315, 315 % 315 = 0 and 315 % 360 =
                                    // 315, so it passes; 45, 90 and 0 do not.
                                    if (tmp > 0 && tmp % 315 == 0 && tmp % 360 != 0)
                                    {
                                        values["shape_rotation"] = "315";
                                    }
                                    // Negative angles pass at any multiple of 45 that is not a
                                    // multiple of 360. For -45, -45 % 45 = 0 and -45 % 360 = -45
                                    // (C# keeps the sign), so it is written as "315", like a
                                    // positive 315.
                                    if (tmp < 0 && tmp % 45 == 0 && tmp % 360 != 0)
                                    {
                                        values["shape_rotation"] = "315";
                                    }
                                }
                                else
                                {
                                    // The text before the first 'f' is parsed and divided by 2 and
                                    // then by 32768 with integer division, which is dividing by
                                    // 65536. For example, "20643840f" gives 10321920 and then 315,
                                    // and "-2949120f" gives -45. int.Parse throws if that prefix
                                    // is not an integer.
                                    int angle = int.Parse(watermark["shape_rotation"].ToString().Split('f').FirstOrDefault()) / 2 / 32768;
                                    // These are the same two angle tests as the integer branch,
                                    // applied to the scaled value.
                                    if (angle > 0 && angle % 315 == 0 && angle % 360 != 0)
                                    {
                                        values["shape_rotation"] = "315";
                                    }
                                    if (angle < 0 && angle % 45 == 0 && angle % 360 != 0)
                                    {
                                        values["shape_rotation"] = "315";
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        sp_4_4.Description = "Word4.docx中，水印的格式应设置为斜式、半透明、标准黄色";
                        sp_4_4.TotalScore = 5;
                        sp_4_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // One fixed message covers all three properties, so a wrong opacity,
                        // colour or rotation cannot be told apart in wrongInfo.
                        sp_4_4.WrongInfoTemplate = "文字水印格式设置错误";
                        ScorePoint sp = sp_4_4;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    #endregion
                    Common.Close(ref answer_doc_4);
                }
                Common.Close(ref user_doc_4);
            }
            #endregion

            #region file 5

            // File 5 is the last region; once it closes, Check opens no further documents.
            if (Common.Open(user_file_path, user_file_5, ref user_doc_5, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_5, ref answer_doc_5, ref openDocErrors, false))
                {
                    #region 评分点5.1
                    try
                    {
                        // The shadow flags of all four border sides are compared in a single point
                        // worth 6 marks, rather than one point per side.
                        ScorePoint sp_5_1 = new ScorePoint("5.1", CheckPrs.CheckSectionProperties(ref user_doc_5, ref answer_doc_5, -1, new List<string>() { "pgBorders_top_shadow", "pgBorders_left_shadow", "pgBorders_bottom_shadow", "pgBorders_right_shadow" }, CheckPrs.Mode.EQUAL));
                        sp_5_1.Description = "Word5.docx中，应为文档设置“阴影”型页面边框";
                        sp_5_1.TotalScore = 6;
                        sp_5_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp_5_1.WrongInfoTemplate = "未为文档设置“阴影”型页面边框";
                        ScorePoint sp = sp_5_1;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点5.2
                    try
                    {
                        // This is the only point that passes Mode.HASVALUES instead of EQUAL,
                        // matching a description that asks for any suitable page colour rather
                        // than a specific one.
                        ScorePoint sp_5_2 = new ScorePoint("5.2", CheckPrs.CheckDocumentBackgroundProperties(ref user_doc_5, ref answer_doc_5, new List<string>() { "background_color" }, CheckPrs.Mode.HASVALUES));
                        sp_5_2.Description = "Word5.docx中，应为文档设置一种恰当的页面颜色";
                        sp_5_2.TotalScore = 4;
                        sp_5_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp_5_2.WrongInfoTemplate = "未为文档设置恰当的页面颜色";
                        ScorePoint sp = sp_5_2;
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var item in sp.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }
                    #endregion
                    Common.Close(ref answer_doc_5);
                }
                Common.Close(ref user_doc_5);
            }
            #endregion

            // data is added only when at least one point completed; otherwise the report carries
            // Count 0 and no data key.
            if (data.HasValues)
                result.Add("data", data);
            // OpenDocErrors appears only when some Open call put an entry into the shared array.
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            // Count is always written, even when it is 0, and equals the number of entries in
            // data.
            result.Add("Count", data.Count);
            // Score is the running sum of getUserScore over completed points; points in skipped
            // files, or points that threw before scoring, add nothing.
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            // The same result instance held by this object is returned; Check builds no new report
            // object per call.
            return result;
        }
    }
}
