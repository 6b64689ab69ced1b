/*
 * Grades one Word document by comparing it with an answer document across a fixed series of
 * scoring points on page setup, paragraph cleanup, the title, the body, a table and a footer
 * picture. Check opens the user file first and then the answer file. Each scoring point reads
 * values from both documents through CheckPrs, either by fixed property keys or by a custom lambda
 * that fills a JObject. The point is wrapped in a ScorePoint with a description, weight, marking
 * mode and error template, and its result, score and error lines are folded into instance-level
 * accumulators. The documents are closed after the last point, and the accumulators are packed
 * into one JObject that Check returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Office2010.Word;
using ScorePoint = Word.ScorePoint;
using CheckPrs = Word.CheckPrs;
using GetPrs = Word.GetPrs;
using A = DocumentFormat.OpenXml.Drawing;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using Newtonsoft.Json.Linq;

namespace Word.Questions
{
    /// <summary>
    /// Holds the grading state for one run. Check never resets the fields, so each instance
    /// supports a single Check call.
    /// </summary>
    class question_155599
    {
        /// <summary>
        /// Final report that Check builds at the end. A second Check on the same instance would
        /// call result.Add with "Count" again, and JObject.Add throws on a duplicate property name.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Collects one getResult() entry per scoring point that finished without an exception; its
        /// size becomes "Count" in the report.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to Common.Open so it can record open failures; it is copied to
        /// "OpenDocErrors" only when non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Receives every ScorePoint's getWrongInfo() lines plus one message per scoring point
        /// whose block threw.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Running sum of getUserScore() over the points that completed. A point that throws adds
        /// nothing. The weights set below add up to 20.5.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// The three constants are passed to Common.Open as the second argument next to the real
        /// path; only user_file and answer_file are used here.
        /// </summary>
        const string user_file = "WPS.docx";
        const string source_file = "WPS.docx";
        const string answer_file = "WPS.docx";

        /// <summary>
        /// Set by Common.Open through ref and released by Common.Close; every scoring point reads
        /// both documents while they are open.
        /// </summary>
        WordprocessingDocument user_doc = null;
        WordprocessingDocument source_doc = null;
        WordprocessingDocument answer_doc = null;

        /// <summary>
        /// Reports this grader as usable; it does no work and touches no state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs every scoring point in a fixed order and returns the report. If the user document
        /// fails to open, no point runs and the report holds only Count 0, Score 0, Style and any
        /// OpenDocErrors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The user document is opened first, and everything else is nested inside it, so the
            // answer document is never opened when this call fails.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
            // All scoring points sit inside this block because each one reads from both documents;
            // if the answer fails to open, the user document is still closed below.
            if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
            {
                //1.页面设置
                //1.1
                #region
                try
                {
                    // Compares the page orientation key of the section properties, read with index
                    // -1, between user and answer documents under Mode.EQUAL.
                    ScorePoint p1_1_1 = new ScorePoint("1.1.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgSz_orient" }, CheckPrs.Mode.EQUAL));
                    p1_1_1.Description = "WPS.docx中，纸张方向应设置为横向";
                    p1_1_1.TotalScore = 0.5;
                    p1_1_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    p1_1_1.WrongInfoTemplate = "当前纸张方向未设置为横向";

                    // Every point follows the same three steps: store the result entry, add the
                    // earned score, then copy the error lines. An exception anywhere in the block
                    // skips all three for this point only.
                    data.Add(p1_1_1.getResult());
                    totalScore += p1_1_1.getUserScore();
                    foreach (var info in p1_1_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
            catch (Exception e)
                {
                    // Keeps grading going: the failure is reported as a text line, and the
                    // following points still run.
                    wrongInfo.Add("评分点1.1.1异常!("+e.Message+")");
                }
                #endregion

                //1.1.2
                #region
                try
                {
                    // CheckCustomProperties gets both documents and this extractor, which writes a
                    // key only when the measured value lies inside a tolerance band. A document
                    // that misses the band leaves the key absent instead of false.
                    ScorePoint p1_1_2 = new ScorePoint("1.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                    {
                        JObject sectPr_val = GetPrs.GetSectionProperties(ref doc, -1, new List<string>() { "pgSz_w", "pgSz_h" });
                        // Accepts widths from 25.8 to 26.2 inclusive. For example, 26.0 sets
                        // pgSz_w to true, while 26.3 or a missing value leaves it unset. A value
                        // that is present but not numeric makes double.Parse throw.
                        if (sectPr_val["pgSz_w"] != null && (double.Parse(sectPr_val["pgSz_w"].ToString()) >= 25.8 && double.Parse(sectPr_val["pgSz_w"].ToString()) <= 26.2))
                            values["pgSz_w"] = true;
                        // Same band test for the height, 18.2 to 18.6 inclusive; 18.4 passes, 18.7
                        // does not.
                        if (sectPr_val["pgSz_h"] != null && (double.Parse(sectPr_val["pgSz_h"].ToString()) >= 18.2 && double.Parse(sectPr_val["pgSz_h"].ToString()) <= 18.6))
                            values["pgSz_h"] = true;
                    }, CheckPrs.Mode.EQUAL));
                    // This point uses the setter methods where others assign properties; both
                    // styles fill in the same ScorePoint before getResult is read.
                    p1_1_2.setDescription("WPS.docx中，纸张大小应设置为16开");
                    p1_1_2.setSolution("");
                    p1_1_2.setTotalScore(0.5);
                    p1_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p1_1_2.setWrongInfoTemplet("当前页面纸张大小未设置为16开");

                    data.Add(p1_1_2.getResult());
                    totalScore += p1_1_2.getUserScore();
                    foreach (var info in p1_1_2.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点1.1.2异常" + e.Message);
                }
                #endregion

                //1.2
                #region
                try
                {
                    // Top and bottom margins are compared as raw section property values against
                    // the answer document, so no unit conversion happens here.
                    ScorePoint p1_2_1 = new ScorePoint("1.2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_top", "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                    p1_2_1.Description = "WPS.docx中，页面上、下页边距应设置为2厘米";
                    p1_2_1.TotalScore = 0.5;
                    p1_2_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    // The {key} placeholder is left in the template for ScorePoint to fill with
                    // the failing property's key.
                    p1_2_1.WrongInfoTemplate = "当前{key}设置错误";

                    data.Add(p1_2_1.getResult());
                    totalScore += p1_2_1.getUserScore();
                    foreach (var info in p1_2_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点1.2.1异常!("+e.Message+")");
                }
                #endregion

                //1.2.2
                #region
                try
                {
                    // Left and right margins are checked the same way as 1.2.1, and both keys must
                    // match for the point to score.
                    ScorePoint p1_2_2 = new ScorePoint("1.2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_left", "pgMar_right" }, CheckPrs.Mode.EQUAL));
                    p1_2_2.Description = "WPS.docx中，页面左、右页边距应设置为3厘米";
                    p1_2_2.TotalScore = 0.5;
                    p1_2_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    p1_2_2.WrongInfoTemplate = "当前{key}设置错误";

                    data.Add(p1_2_2.getResult());
                    totalScore += p1_2_2.getUserScore();
                    foreach (var info in p1_2_2.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点1.2.2异常!(" + e.Message + ")");
                }
                #endregion

                //1.3
                #region
                try
                {
                    // Both the explicit background colour and the theme colour key are compared,
                    // so a matching RGB value alone does not pass if the theme colour key differs.
                    ScorePoint p1_3_1 = new ScorePoint("1.3.1", CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref answer_doc, new List<string>() { "background_color", "background_themeColor" }, CheckPrs.Mode.EQUAL));
                    p1_3_1.setDescription("WPS.docx中，页面背景颜色应设置为主题颜色“灰色-25%，背景2”");
                    p1_3_1.setSolution("");
                    p1_3_1.setTotalScore(0.5);
                    p1_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p1_3_1.setWrongInfoTemplet("当前页面背景颜色设置错误");

                    data.Add(p1_3_1.getResult());
                    totalScore += p1_3_1.getUserScore();
                    foreach (var info in p1_3_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点1.3.1异常!(" + e.Message + ")");
                }
                #endregion

                //2.封面处理
                //2.1
                #region
                try
                {
                    // Counts w:br breaks of type textWrapping, the manual line break in
                    // WordprocessingML, in both documents and compares the counts.
                    ScorePoint p2_1 = new ScorePoint("2.1", CheckPrs.CheckBreakCount(ref user_doc, ref answer_doc, "textWrapping", CheckPrs.Mode.EQUAL));
                    p2_1.setDescription("WPS.docx中，所有的“手动换行符”应替换为“段落标记”");
                    p2_1.setSolution("");
                    p2_1.setTotalScore(1);
                    p2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p2_1.setWrongInfoTemplet("当前未将所有“手动换行符”替换为“段落标记”");

                    data.Add(p2_1.getResult());
                    totalScore += p2_1.getUserScore();
                    foreach (var info in p2_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                }
                #endregion

                //2.2
                #region
                try
                {
                    // The only point here that uses Mode.SMALLER rather than EQUAL when comparing
                    // the blank-line counts.
                    ScorePoint p2_2 = new ScorePoint("2.2", CheckPrs.CheckBlankLineCounts(ref user_doc, ref answer_doc, 2, CheckPrs.Mode.SMALLER));
                    p2_2.Description = "WPS.docx中，应删除文中所有的空行";
                    p2_2.TotalScore = 1;
                    p2_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    p2_2.WrongInfoTemplate = "当前未删除所有空行";

                    data.Add(p2_2.getResult());
                    totalScore += p2_2.getUserScore();
                    foreach (var info in p2_2.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                }
                #endregion

                //3.标题处理
                //3.1
                #region
                try
                {
                    // Finds the paragraph by its text in both documents and compares the East
                    // Asian font key of its formatting.
                    ScorePoint p3_1_1 = new ScorePoint("3.1.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "邀请函", 1, new List<string>() { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    p3_1_1.Description = "WPS.docx中，题目“邀请函”的字体应设置为黑体";
                    p3_1_1.TotalScore = 0.5;
                    p3_1_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    p3_1_1.WrongInfoTemplate = "当前标题的{key}未设置为黑体";

                    data.Add(p3_1_1.getResult());
                    totalScore += p3_1_1.getUserScore();
                    foreach (var info in p3_1_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点3.1.1异常!(" + e.Message + ")");
                }
                #endregion

                //3.1.2
                #region
                try
                {
                    // Compares the raw size key. In WordprocessingML w:sz is in half-points, so
                    // both documents hold the same stored figure for 56 pt rather than 56 itself.
                    ScorePoint p3_1_2 = new ScorePoint("3.1.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "邀请函", 1, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    p3_1_2.Description = "WPS.docx中，题目“邀请函”的字号应设置为56磅";
                    p3_1_2.TotalScore = 0.5;
                    p3_1_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    p3_1_2.WrongInfoTemplate = "当前标题的{key}未设置为56磅";

                    data.Add(p3_1_2.getResult());
                    totalScore += p3_1_2.getUserScore();
                    foreach (var info in p3_1_2.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点3.1.2异常!(" + e.Message + ")");
                }
                #endregion

                //3.1.3
                #region
                try
                {
                    // Compares the character scale key; w:w stores a percentage, so the 170%
                    // target is the same stored value in both documents.
                    ScorePoint p3_1_3 = new ScorePoint("3.1.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "邀请函", 1, new List<string>() { "w_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    p3_1_3.Description = "WPS.docx中，题目“邀请函”的字符间距应缩放为170%";
                    p3_1_3.TotalScore = 0.5;
                    p3_1_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    p3_1_3.WrongInfoTemplate = "当前标题的【字符缩放】未设置为170%";

                    data.Add(p3_1_3.getResult());
                    totalScore += p3_1_3.getUserScore();
                    foreach (var info in p3_1_3.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点3.1.3异常!(" + e.Message + ")");
                }
                #endregion

                //3.2
                #region
                //3.2.1
                try
                {
                    // Reads the paragraph's justification key from the same title paragraph.
                    ScorePoint p3_2_1 = new ScorePoint("3.2.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "邀请函", 1, new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    p3_2_1.Description = "WPS.docx中，题目“邀请函”的对齐方式应设置为居中对齐";
                    p3_2_1.TotalScore = 0.5;
                    p3_2_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    p3_2_1.WrongInfoTemplate = "当前标题的【对齐方式】未设置为居中对齐";

                    data.Add(p3_2_1.getResult());
                    totalScore += p3_2_1.getUserScore();
                    foreach (var info in p3_2_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点3.2.1异常!(" + e.Message + ")");
                }
                #endregion

                //3.2.2
                #region
                try
                {
                    // Both keys must match the answer. beforeLines and afterLines are stored in
                    // hundredths of a line, so 0 and 1 line read as 0 and 100.
                    ScorePoint p3_2_2 = new ScorePoint("3.2.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "邀请函", 1, new List<string>() { "spacing_beforeLines", "spacing_afterLines" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    p3_2_2.Description = "WPS.docx中，题目“邀请函”的段落间距应设置为段前0行、段后1行";
                    p3_2_2.TotalScore = 0.5;
                    p3_2_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    p3_2_2.WrongInfoTemplate = "当前标题的{key}未设置正确";

                    data.Add(p3_2_2.getResult());
                    totalScore += p3_2_2.getUserScore();
                    foreach (var info in p3_2_2.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点3.2.2异常!(" + e.Message + ")");
                }
                #endregion

                //3.3
                #region
                //3.3.1
                try
                {
                    // Pulls the first matching gradient stop position and colour for two stops
                    // from the title paragraph's attributes. If the paragraph is missing, the
                    // extractor returns with an empty set of values.
                    ScorePoint p3_3_1 = new ScorePoint("3.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                    {
                        JObject color_val = new JObject();
                        // Suffixes searched for among the flattened attribute keys; only these
                        // four values take part in the comparison.
                        List<string> items = new List<string> { "gsLst_gs0_pos", "gsLst_gs0_srgbClr_val", "gsLst_gs1_pos", "gsLst_gs1_srgbClr_val" };
                        // GetParagraph returns null when no paragraph matches, which the next
                        // check turns into an empty result.
                        Paragraph prgh = Common.GetParagraph(ref doc, "邀请函", 1, Common.MatchMode.Text);

                        if (prgh == null)
                            return;

                        // Collects the paragraph's attributes into color_val under keys built with
                        // the "p" prefix; the loop below matches those keys by substring.
                        Common.GetAllAttributes(prgh, "p", ref color_val);
                        // For each wanted item, the first attribute key containing it wins, in
                        // JObject insertion order. For example, a key ending in gsLst_gs0_pos
                        // fills values["gsLst_gs0_pos"], and later keys with the same suffix are
                        // ignored.
                        foreach (string item in items)
                        {
                            foreach (var kvp in color_val)
                            {
                                if (kvp.Key.Contains(item))
                                {
                                    // Values are stored as strings, so the answer document's value
                                    // must match textually, not just numerically.
                                    values[item] = kvp.Value.ToString();
                                    break;
                                }
                            }
                        }
                    }, CheckPrs.Mode.EQUAL));
                    p3_3_1.Description = "WPS.docx中，题目“邀请函”的艺术字样式应设置为“渐变填充-亮石板灰”";
                    p3_3_1.TotalScore = 0.5;
                    p3_3_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    p3_3_1.WrongInfoTemplate = "当前标题的艺术字样式未设置为“渐变填充-亮石板灰”";

                    data.Add(p3_3_1.getResult());
                    totalScore += p3_3_1.getUserScore();
                    foreach (var info in p3_3_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点3.3.1异常!(" + e.Message + ")");
                }
                #endregion

                //3.3.2
                #region
                try
                {
                    // All three shadow keys, blur radius, distance and direction, must equal the
                    // answer's for the point to score.
                    ScorePoint p3_3_2 = new ScorePoint("3.3.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "邀请函", 1, new List<string>() { "shadow_blurRad", "shadow_dist", "shadow_dir" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    p3_3_2.Description = "WPS.docx中，题目“邀请函”的阴影效果应设置为“内部右下角”";
                    p3_3_2.TotalScore = 0.5;
                    p3_3_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    p3_3_2.WrongInfoTemplate = "当前标题的阴影效果未设置正确";

                    data.Add(p3_3_2.getResult());
                    totalScore += p3_3_2.getUserScore();
                    foreach (var info in p3_3_2.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点3.3.2异常!(" + e.Message + ")");
                }
                #endregion

                //3.3.3
                #region
                try
                {
                    // Glow radius, scheme colour and both colour modifiers are compared together;
                    // this point carries weight 1 instead of 0.5.
                    ScorePoint p3_3_3 = new ScorePoint("3.3.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "邀请函", 1, new List<string>() { "glow_rad", "glow_schemeClr_val", "glow_schemeClr_satMod_val", "glow_schemeClr_alpha_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    p3_3_3.Description = "WPS.docx中，题目“邀请函”的发光效果应设置为“灰色-50%，5pt发光，着色3”";
                    p3_3_3.TotalScore = 1;
                    p3_3_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    p3_3_3.WrongInfoTemplate = "当前标题的发光效果未设置正确";

                    data.Add(p3_3_3.getResult());
                    totalScore += p3_3_3.getUserScore();
                    foreach (var info in p3_3_3.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点3.3.3异常!(" + e.Message + ")");
                }
                #endregion

                //4.正文处理
                //4.1
                #region
                //4.1.1
                try
                {
                    // The keys are the opening texts of the three body paragraphs to inspect. The
                    // error template puts one of them into {key}, so a failing paragraph is named
                    // by its start.
                    JObject values = new JObject();
                    values.Add("尊敬的", 1);
                    values.Add("您好", 1);
                    values.Add("昂首是春", 1);

                    // Applies the same font key check to each paragraph listed in values, matched
                    // by text.
                    ScorePoint p4_1_1 = new ScorePoint("4.1.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values, new List<string>() { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    p4_1_1.setDescription("WPS.docx中，正文的字体应设置为楷体");
                    p4_1_1.setSolution("");
                    p4_1_1.setTotalScore(0.5);
                    p4_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p4_1_1.setWrongInfoTemplet("当前正文段落“{key}……”字体设置错误");

                    data.Add(p4_1_1.getResult());
                    totalScore += p4_1_1.getUserScore();
                    foreach (var info in p4_1_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点4.1.1异常!(" + e.Message + ")");
                }
                #endregion

                #region
                try
                {
                    // A fresh values object is built because the one in 4.1.1 is local to that try
                    // block.
                    JObject values = new JObject();
                    values.Add("尊敬的", 1);
                    values.Add("您好", 1);
                    values.Add("昂首是春", 1);

                    // Same paragraph set as 4.1.1, comparing the size key instead of the font.
                    ScorePoint p4_1_2 = new ScorePoint("4.1.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, values, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    p4_1_2.setDescription("WPS.docx中，正文的字号应设置为四号");
                    p4_1_2.setSolution("");
                    p4_1_2.setTotalScore(0.5);
                    p4_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p4_1_2.setWrongInfoTemplet("当前正文段落“{key}……”字号设置错误");

                    data.Add(p4_1_2.getResult());
                    totalScore += p4_1_2.getUserScore();
                    foreach (var info in p4_1_2.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点4.1.2异常!(" + e.Message + ")");
                }
                #endregion

                //4.2
                #region
                try
                {
                    // Builds a fingerprint from the underlined text in the first paragraph that
                    // matches "尊敬的". The answer document's underlined text must produce the same
                    // key for the point to score.
                    ScorePoint p4_2_1 = new ScorePoint("4.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                    {
                        string str = "";
                        Paragraph prgh = Common.GetParagraph(ref doc, "尊敬的", 1, Common.MatchMode.Text);
                        if (prgh == null)
                        return;
                        // Elements<Run> looks only at direct child runs, so runs nested inside
                        // hyperlinks or other wrappers are not counted. A run counts when it has
                        // any Underline element, whatever its value.
                        var runs = prgh.Elements<Run>().Where(r => r.RunProperties != null && r.RunProperties.Underline != null);
                        foreach (var run in runs)
                            str += run.InnerText;
                        // The concatenated underlined text becomes the property name with value
                        // true. For example, underlined runs "  " and "   " give a key of five
                        // spaces, which must also be the answer's key.
                        values.Add(str, true);
                    }, CheckPrs.Mode.EQUAL));
                    p4_2_1.Description = "WPS.docx中，正文段“尊敬的”至“先生”中间的空白区域应添加下划线";
                    p4_2_1.TotalScore = 1;
                    p4_2_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    p4_2_1.WrongInfoTemplate = "当前正文段“尊敬的”至“先生”中间的空白区域未添加下划线";

                    data.Add(p4_2_1.getResult());
                    totalScore += p4_2_1.getUserScore();
                    foreach (var info in p4_2_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点4.2.1异常!(" + e.Message + ")");
                }
                #endregion

                //4.3
                #region
                //4.3.1
                try
                {

                    // ind_firstLineChars is stored in hundredths of a character, so a first-line
                    // indent of 2 characters reads as 200 in both documents.
                    ScorePoint p4_3_1 = new ScorePoint("4.3.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "昂首是春", 1, new List<string>() { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    p4_3_1.Description = "WPS.docx中，正文段“昂首是春......”应设置首行缩进2字符";
                    p4_3_1.TotalScore = 0.5;
                    p4_3_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    p4_3_1.WrongInfoTemplate = "当前正文段“昂首是春......”的{key}未设置正确";

                    data.Add(p4_3_1.getResult());
                    totalScore += p4_3_1.getUserScore();
                    foreach (var info in p4_3_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点4.3.1异常!(" + e.Message + ")");
                }
                #endregion

                #region
                try
                {

                    // Compares the line spacing key; with auto line rule, 240 means single
                    // spacing, so 1.5 lines is 360.
                    ScorePoint p4_3_2 = new ScorePoint("4.3.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "昂首是春", 1, new List<string>() { "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                    p4_3_2.Description = "WPS.docx中，正文段“昂首是春......”应设置1.5倍行距";
                    p4_3_2.TotalScore = 0.5;
                    p4_3_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    p4_3_2.WrongInfoTemplate = "当前正文段“昂首是春......”的{key}未设置正确";

                    data.Add(p4_3_2.getResult());
                    totalScore += p4_3_2.getUserScore();
                    foreach (var info in p4_3_2.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点4.3.2异常!(" + e.Message + ")");
                }
                #endregion

                //4.4
                #region
                //4.4.1
                try
                {
                    // Passes only when the element right after the "昂首是春" paragraph is itself a
                    // paragraph with no text.
                    ScorePoint p4_4_1 = new ScorePoint("4.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                    {
                        // NextSibling returns whatever element follows, so a table or the section
                        // properties after the paragraph fails the type test below.
                        OpenXmlElement next_sibling = Common.GetParagraph(ref doc, "昂首是春", 1, Common.MatchMode.Text).NextSibling();
                        if (next_sibling is DocumentFormat.OpenXml.Wordprocessing.Paragraph)
                        {
                            var p = next_sibling as DocumentFormat.OpenXml.Wordprocessing.Paragraph;
                            // InnerText gathers only text, so a paragraph holding nothing but
                            // non-text content still counts as blank.
                            if (p != null && p.InnerText.Length < 1)
                                values.Add("para", true);
                        }
                    }, CheckPrs.Mode.EQUAL));
                    p4_4_1.Description = "WPS.docx中，正文段“昂首是春......”段落后应存在一个空白段落";
                    p4_4_1.TotalScore = 0.5;
                    p4_4_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                    p4_4_1.WrongInfoTemplate = "当前正文段落“昂首是春......”后未存在一个空白段落";

                    data.Add(p4_4_1.getResult());
                    totalScore += p4_4_1.getUserScore();
                    foreach (var info in p4_4_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点4.4.1异常!(" + e.Message + ")");
                }
                #endregion

                //5.表格处理
                //5.1
                #region
                //5.1.1
                try
                {
                    // Compares the row and column counts of the table that Common.GetTable picks
                    // with the argument 1; a 2-row 2-column answer needs 2 and 2 from the user.
                    ScorePoint p5_1_1 = new ScorePoint("5.1.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "row_count", "column_count" }, CheckPrs.Mode.EQUAL, true));
                    p5_1_1.setDescription("WPS.docx中，文档最后两行以空格分隔的文本“时间……酒店”应转换为一个2行2列的表格");
                    p5_1_1.setSolution("");
                    p5_1_1.setTotalScore(1.5);
                    p5_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p5_1_1.setWrongInfoTemplet("当前未将最后两行文字转换为2行2列的表格");

                    data.Add(p5_1_1.getResult());
                    totalScore += p5_1_1.getUserScore();
                    foreach (var info in p5_1_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点5.1.1异常!(" + e.Message + ")");
                }
                #endregion

                //5.1.2
                #region
                try
                {
                    // Converts the table's preferred width to centimetres so the user and answer
                    // values match after rounding instead of by exact twips.
                    ScorePoint p5_1_2 = new ScorePoint("5.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                    {
                        Table tbl = Common.GetTable(ref doc, 1);
                        if (tbl == null)
                            return;
                        // Descendants finds the first TableWidth anywhere under the table, which
                        // is the table-level tblW when it is present in tblPr.
                        TableWidth tblW = tbl.Descendants<TableWidth>().FirstOrDefault();
                        if (tblW == null)
                            return;
                        // Divides by 567, roughly twips per centimetre, and rounds to 2 places.
                        // For example, 10206 / 567 = 18.0 and 10205 / 567 ≈ 17.998 → 18.0, so both
                        // match an 18 cm answer.
                        double val = Math.Round(double.Parse(tblW.Width?.ToString()) / 567, 2);
                        values.Add("tblw", val);
                    }, CheckPrs.Mode.EQUAL));
                    p5_1_2.setDescription("WPS.docx中，表格尺寸应设置为指定宽度18厘米");
                    p5_1_2.setSolution("");
                    p5_1_2.setTotalScore(0.5);
                    p5_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p5_1_2.setWrongInfoTemplet("当前表格宽度设置错误");

                    data.Add(p5_1_2.getResult());
                    totalScore += p5_1_2.getUserScore();
                    foreach (var info in p5_1_2.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点5.1.2异常!(" + e.Message + ")");
                }
                #endregion

                //5.1.3
                #region
                try
                {
                    // Reduces the table alignment to one jc_val value that treats a missing jc as
                    // left and lets a floating-table horizontal position override it.
                    ScorePoint p5_1_3 = new ScorePoint("5.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                    {
                        JObject tblval = new JObject();
                        Table tbl = Common.GetTable(ref doc, 1);
                        if (tbl == null)
                            return;
                        // First() on Elements throws when the table has no tblPr, which ends in
                        // this point's catch block.
                        TableProperties tblPPtes = tbl.Elements<TableProperties>().First();
                        if (tblPPtes == null)
                            return;
                        // Reads jc and the floating position's tblpXSpec from tblPr into tblval.
                        Common.GetChildAttributes(tblPPtes, new List<string>() { "jc_val", "tblpPr_tblpXSpec" }, ref tblval, 1, "");
                        // A missing jc is normalised to "left", which WordprocessingML uses as the
                        // default, so an untouched table compares equal to an answer that says
                        // "left" explicitly.
                        if (tblval["jc_val"] == null)
                            values["jc_val"] = "left";
                        else
                            values["jc_val"] = tblval["jc_val"];
                        // Order matters: a floating table's tblpXSpec, such as "center", replaces
                        // whatever jc gave, because it decides where a floating table sits.
                        if (tblval["tblpPr_tblpXSpec"] != null)
                            values["jc_val"] = tblval["tblpPr_tblpXSpec"];
                    }, CheckPrs.Mode.EQUAL));
                    p5_1_3.setDescription("WPS.docx中，表格的对齐方式应设置为“左对齐”");
                    p5_1_3.setSolution("");
                    p5_1_3.setTotalScore(0.5);
                    p5_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p5_1_3.setWrongInfoTemplet("当前表格未设置为“左对齐”");

                    data.Add(p5_1_3.getResult());
                    totalScore += p5_1_3.getUserScore();
                    foreach (var info in p5_1_3.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点5.1.3异常!(" + e.Message + ")");
                }
                #endregion

                //5.1.4
                #region
                try
                {
                    // Compares the table indent width as stored; 1 cm appears as about 567 twips
                    // in both documents.
                    ScorePoint p5_1_4 = new ScorePoint("5.1.4", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "tblInd_w" }, CheckPrs.Mode.EQUAL, true));
                    p5_1_4.setDescription("WPS.docx中，表格应设置左缩进值为1厘米");
                    p5_1_4.setSolution("");
                    p5_1_4.setTotalScore(0.5);
                    p5_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p5_1_4.setWrongInfoTemplet("当前未设置为左缩进1厘米");

                    data.Add(p5_1_4.getResult());
                    totalScore += p5_1_4.getUserScore();
                    foreach (var info in p5_1_4.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点5.1.4异常!(" + e.Message + ")");
                }
                #endregion

                //5.2
                #region
                //5.2.1
                try
                {
                    // All four default cell margins must match; tblCellMar values are in twips, so
                    // 0.1 cm and 1 cm become roughly 57 and 567.
                    ScorePoint p5_2_1 = new ScorePoint("5.2.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "tblCellMar_top_w", "tblCellMar_bottom_w", "tblCellMar_left_w", "tblCellMar_right_w" }, CheckPrs.Mode.EQUAL, true));
                    p5_2_1.setDescription("WPS.docx中，表格“默认单元格边距”应设置为上、下0.1厘米，左1厘米、右0.2厘米");
                    p5_2_1.setSolution("");
                    p5_2_1.setTotalScore(1);
                    p5_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p5_2_1.setWrongInfoTemplet("当前表格的单元格边距未设置正确");

                    data.Add(p5_2_1.getResult());
                    totalScore += p5_2_1.getUserScore();
                    foreach (var info in p5_2_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点5.2.1异常!(" + e.Message + ")");
                }
                #endregion

                //5.3
                #region
                //5.3.1
                try
                {
                    // Sixteen border keys, style, colour, theme colour and size for each outer
                    // edge, must all equal the answer's. Any single mismatch loses the whole
                    // point.
                    ScorePoint p5_3_1 = new ScorePoint("5.3.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "tblBorders_top_val", "tblBorders_top_color", "tblBorders_top_themeColor", "tblBorders_top_sz", "tblBorders_left_val", "tblBorders_left_color", "tblBorders_left_themeColor", "tblBorders_left_sz", "tblBorders_right_val", "tblBorders_right_color", "tblBorders_right_themeColor", "tblBorders_right_sz", "tblBorders_bottom_val", "tblBorders_bottom_color", "tblBorders_bottom_themeColor", "tblBorders_bottom_sz" }, CheckPrs.Mode.EQUAL, true));
                    p5_3_1.setDescription("WPS.docx中，表格边框应设置为“单波浪线”，主题颜色“灰色-25%，背景2，深色50%”、1.5磅");
                    p5_3_1.setSolution("");
                    p5_3_1.setTotalScore(1);
                    p5_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p5_3_1.setWrongInfoTemplet("当前表格边框未设置正确");

                    data.Add(p5_3_1.getResult());
                    totalScore += p5_3_1.getUserScore();
                    foreach (var info in p5_3_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点5.3.1异常!(" + e.Message + ")");
                }
                #endregion

                //5.3.2
                #region
                try
                {
                    // Only the inside vertical border style is compared, so the answer's value for
                    // a hidden border must be matched exactly.
                    ScorePoint p5_3_2 = new ScorePoint("5.3.2", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "tblBorders_insideV_val" }, CheckPrs.Mode.EQUAL, true));
                    p5_3_2.setDescription("WPS.docx中，表格边框应设置不显示“内部竖框线”");
                    p5_3_2.setSolution("");
                    p5_3_2.setTotalScore(0.5);
                    p5_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p5_3_2.setWrongInfoTemplet("当前表格未设置为不显示“内部竖框线”");

                    data.Add(p5_3_2.getResult());
                    totalScore += p5_3_2.getUserScore();
                    foreach (var info in p5_3_2.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点5.3.2异常!(" + e.Message + ")");
                }
                #endregion

                //5.4
                #region
                //5.4.1
                try
                {
                    // Reads the width of the cell Common.GetTableCell returns for these arguments
                    // and converts it to centimetres the same way as 5.1.2.
                    ScorePoint p5_4_1 = new ScorePoint("5.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                    {
                        // A null cell or a cell without tcPr returns early with no values, which
                        // leaves nothing to match the answer's width.
                        TableCell tblCell = Common.GetTableCell(ref doc, 1, 1, 1);
                        if (tblCell == null || tblCell.TableCellProperties == null)
                            return;
                        TableCellProperties tcPr = tblCell.TableCellProperties;
                        // For example, 2268 / 567 = 4.0, so a 4 cm column rounds to 4.0 in both
                        // documents.
                        double val = Math.Round(double.Parse(tcPr.TableCellWidth?.Width?.ToString()) / 567, 2);
                        values.Add("width", val);
                    }, CheckPrs.Mode.EQUAL));
                    p5_4_1.setDescription("WPS.docx中，表格第一列应设置为指定宽度4厘米");
                    p5_4_1.setSolution("");
                    p5_4_1.setTotalScore(1);
                    p5_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p5_4_1.setWrongInfoTemplet("当前第一列指定宽度设置错误");

                    data.Add(p5_4_1.getResult());
                    totalScore += p5_4_1.getUserScore();
                    foreach (var info in p5_4_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点5.4.1异常!(" + e.Message + ")");
                }
                #endregion

                //6.图片处理
                //6.1
                #region
                //6.1.1
                try
                {
                    // Fingerprints the first picture in the default footer by hashing its image
                    // part, so the footer must hold the same image content as the answer, not just
                    // some picture.
                    ScorePoint p6_1_1 = new ScorePoint("6.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                    {
                        string headId = "";
                        // Reads the section properties with index -1, and the footer id comes from
                        // that section's footer reference of type "default".
                        SectionProperties sec_prop = Common.GetSectionProperties(ref doc, -1);
                        if (sec_prop != null)
                            headId = sec_prop.Elements<FooterReference>().Where(f => f.Type.InnerText.Equals("default")).FirstOrDefault()?.Id?.ToString();
                        // Without a default footer reference, headId stays empty or null and no
                        // image_hash is written.
                        if (headId != null && headId != "")
                        {
                            // The id is resolved on the main document part because footer
                            // relationships belong to it.
                            FooterPart headPart = (FooterPart)doc.MainDocumentPart.GetPartById(headId);
                            if (headPart == null)
                                return;
                            Footer reference = headPart.Footer;
                            if (reference == null)
                                return;
                            // Takes the first pic:picture anywhere in the footer; any later
                            // pictures are ignored.
                            PIC.Picture fPicture = reference.Descendants<PIC.Picture>().FirstOrDefault();
                            if (fPicture == null)
                                return;
                            // The image is looked up only when the blip carries an embed
                            // relationship id; linked images without one produce no hash.
                            if (fPicture.BlipFill?.Blip?.Embed?.ToString() != null)
                            {
                                // The image relationship is resolved from the footer part, not the
                                // main part, since the picture sits inside the footer.
                                ImagePart part = (ImagePart)headPart.GetPartById(fPicture.BlipFill.Blip.Embed.ToString());
                                if (part != null)
                                    values["image_hash"] = Common.GetImageHash(part);
                            }
                        }
                    }, CheckPrs.Mode.EQUAL));
                    p6_1_1.setDescription("WPS.docx中，页脚处应存在图片“页脚.png”");
                    p6_1_1.setSolution("");
                    p6_1_1.setTotalScore(1);
                    p6_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p6_1_1.setWrongInfoTemplet("当前页脚未存在图片“页脚.png”");

                    data.Add(p6_1_1.getResult());
                    totalScore += p6_1_1.getUserScore();
                    foreach (var info in p6_1_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点6.1.1异常!(" + e.Message + ")");
                }
                #endregion

                //6.1.2
                #region
                try
                {
                    // Measures the first drawing in the default footer and converts its anchor
                    // extent to centimetres so the user and answer sizes compare after rounding.
                    ScorePoint p6_1_2 = new ScorePoint("6.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                    {
                        JObject size_val = new JObject();

                        // Common.GetFooter is asked for the default footer with argument 1; a null
                        // result leaves values empty.
                        Footer fh = Common.GetFooter(ref doc, 1, "default");
                        if (fh == null)
                            return;
                        // Only the first w:drawing in the footer is used, matching the picture
                        // that 6.1.1 hashes when the footer holds one image.
                        DocumentFormat.OpenXml.Wordprocessing.Drawing imgInline = fh.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().FirstOrDefault();
                        if (imgInline == null)
                            return;
                        // Reads the anchored extent cx and cy into size_val; an inline picture has
                        // no anchor element, so these keys are not read for it.
                        Common.GetChildAttributes(imgInline, new List<string>() { "anchor_extent_cx", "anchor_extent_cy" }, ref size_val, 1, "");
                        foreach (var pair in size_val)
                        {
                            double val = 0;
                            // Extents are in EMUs, 360000 per centimetre. For example, 3600000 /
                            // 360000 = 10.0, so a 10 cm side reads as 10. Non-numeric values are
                            // kept as text.
                            if (double.TryParse(pair.Value.ToString(), out val))
                                values.Add(pair.Key, Math.Round(val / 360000, 2));
                            else
                                values.Add(pair.Key, pair.Value.ToString());
                        }
                    }, CheckPrs.Mode.EQUAL));
                    p6_1_2.setDescription("WPS.docx中，图片“页脚.png”大小应设置为高度10厘米，宽度10厘米");
                    p6_1_2.setSolution("");
                    p6_1_2.setTotalScore(1);
                    p6_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p6_1_2.setWrongInfoTemplet("当前图片的大小未设置正确");

                    data.Add(p6_1_2.getResult());
                    totalScore += p6_1_2.getUserScore();
                    foreach (var info in p6_1_2.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点6.1.2异常!(" + e.Message + ")");
                }
                #endregion

                //6.2
                #region
                try
                {
                    // Reads whether the anchored footer picture is placed behind the text, written
                    // straight into values under its key.
                    ScorePoint p6_2_1 = new ScorePoint("6.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                    {
                        Footer fh = Common.GetFooter(ref doc, 1, "default");
                        if (fh == null)
                            return;
                        DocumentFormat.OpenXml.Wordprocessing.Drawing imgInline = fh.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().FirstOrDefault();
                        if (imgInline == null)
                            return;
                        // values is filled directly by GetChildAttributes, so the key name
                        // anchor_behindDoc is what the answer document must also produce.
                        Common.GetChildAttributes(imgInline, new List<string>() { "anchor_behindDoc" }, ref values, 1, "");
                    }, CheckPrs.Mode.EQUAL));
                    p6_2_1.setDescription("WPS.docx中，图片“页脚.png”的文字环绕方式应设置为“衬于文字下方”");
                    p6_2_1.setSolution("");
                    p6_2_1.setTotalScore(1);
                    p6_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p6_2_1.setWrongInfoTemplet("当前图片的环绕方式未设置为“衬于文字下方”");

                    data.Add(p6_2_1.getResult());
                    totalScore += p6_2_1.getUserScore();
                    foreach (var info in p6_2_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点6.2.1异常!(" + e.Message + ")");
                }
                #endregion

                //6.3
                #region
                //6.3.1
                try
                {
                    // Reads the horizontal position reference and alignment of the footer
                    // picture's anchor; both must equal the answer's for the point to score.
                    ScorePoint p6_3_1 = new ScorePoint("6.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                    {
                        Footer fh = Common.GetFooter(ref doc, 1, "default");
                        if (fh == null)
                            return;
                        DocumentFormat.OpenXml.Wordprocessing.Drawing imgInline = fh.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().FirstOrDefault();
                        if (imgInline == null)
                            return;
                        // A picture positioned by offset instead of alignment yields no align
                        // value, so it cannot match an answer that uses alignment.
                        Common.GetChildAttributes(imgInline, new List<string>() { "anchor_positionH_relativeFrom", "anchor_positionH_align" }, ref values, 1, "");
                    }, CheckPrs.Mode.EQUAL));
                    p6_3_1.setDescription("WPS.docx中，图片“页脚.png”的对齐方式在水平方向上应设置为右对齐，相对于页面");
                    p6_3_1.setSolution("");
                    p6_3_1.setTotalScore(1.5);
                    p6_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p6_3_1.setWrongInfoTemplet("当前图片的水平对齐方式设置错误");

                    data.Add(p6_3_1.getResult());
                    totalScore += p6_3_1.getUserScore();
                    foreach (var info in p6_3_1.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点6.3.1异常!(" + e.Message + ")");
                }
                #endregion

                //6.3.2
                #region
                try
                {
                    // Vertical counterpart of 6.3.1, reading relativeFrom and align under
                    // positionV.
                    ScorePoint p6_3_2 = new ScorePoint("6.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values) =>
                    {
                        Footer fh = Common.GetFooter(ref doc, 1, "default");
                        if (fh == null)
                            return;
                        DocumentFormat.OpenXml.Wordprocessing.Drawing imgInline = fh.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>().FirstOrDefault();
                        if (imgInline == null)
                            return;
                        // Both vertical keys are written straight into values, as in 6.3.1.
                        Common.GetChildAttributes(imgInline, new List<string>() { "anchor_positionV_relativeFrom", "anchor_positionV_align" }, ref values, 1, "");
                    }, CheckPrs.Mode.EQUAL));
                    p6_3_2.setDescription("WPS.docx中，图片“页脚.png”的对齐方式在垂直方向上应设置为下对齐，相对于页面");
                    p6_3_2.setSolution("");
                    p6_3_2.setTotalScore(1.5);
                    p6_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    p6_3_2.setWrongInfoTemplet("当前图片的垂直方向的对齐方式设置错误");

                    data.Add(p6_3_2.getResult());
                    totalScore += p6_3_2.getUserScore();
                    foreach (var info in p6_3_2.getWrongInfo())
                        wrongInfo.Add(info);
                }
                catch (Exception e)
                {
                    wrongInfo.Add("评分点6.3.2异常!(" + e.Message + ")");
                }
                #endregion

                // The answer document is closed inside its own block, so it is closed exactly when
                // it was opened.
                Common.Close(ref answer_doc);
            }
            // Closes the user document whether or not the answer document could be opened.
            Common.Close(ref user_doc);
            }

            // data, OpenDocErrors and WrongInfo appear in the report only when they have entries,
            // so readers must allow for them to be missing.
            if (data.Any())
                result.Add("data", data);
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            // Count, Score and Style are always present. Count is the number of points that
            // finished, which can be below the number of points attempted when some threw.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
