/*
 * Grades two Word documents by comparing each with an answer document, running a fixed list of
 * score points, and folding the outcomes into one JSON result. The first pair (WPS文字1.docx) goes
 * through eight points built with CheckPrs.CheckCustomProperties, each with an extractor delegate
 * that fills a JObject with normalized header, footer and section values. The second pair
 * (WPS文字2.docx) goes through four CheckPrs.CheckHeaderProperties points. Every point writes into
 * the same instance fields: its result into data, its score into totalScore and its messages into
 * wrongInfo, while Common.Open adds to openDocErrors. Check builds the returned object from these
 * once both pairs are done.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using Word.Questions;

namespace Word.Questions
{
    /// <summary>
    /// Holds the accumulators for one grading run as instance fields, so every score point and
    /// every Common.Open call in Check adds to the same collections and the same running total.
    /// </summary>
    class question_154589
    {
        /// <summary>
        /// The object Check returns; it is filled only after both document pairs have been
        /// processed.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// One entry per score point that finished without an exception, in the order the points
        /// run.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to every Common.Open call, so failures to open any of the four documents
        /// collect here.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the messages each score point reports, plus one line for each point that threw.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over every point that finished.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// Each user and answer pair shares one file name because Common.Open is given a different
        /// path argument for each of them.
        /// </summary>
        private const string user_file_1 = "WPS文字1.docx";
        private const string answer_file_1 = "WPS文字1.docx";
        private const string user_file_2 = "WPS文字2.docx";
        private const string answer_file_2 = "WPS文字2.docx";

        /// <summary>
        /// Each document is opened through Common.Open by ref and released with Common.Close by
        /// ref, inside the block where it was opened.
        /// </summary>
        WordprocessingDocument user_doc_1, answer_doc_1, user_doc_2, answer_doc_2;
        /// <summary>
        /// Returns a fixed string and does not touch any document.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Handles the two pairs one after the other, with no link between them, so the second pair
        /// is graded even when the first could not be opened.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The user document is opened first and the answer document only inside it, so if
            // either fails to open, all of points 1.1 to 1.8 are skipped and only the open error
            // is recorded.
            if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors, true))
            {
                if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors))
                {
                    #region 评分点1.1
                    // Each point has its own try block, so an exception costs only that point: it
                    // adds no data entry and no score, and grading moves on to the next point.
                    try
                    {
                        // The same extractor delegate is passed with both the user and the answer
                        // document, and the mode is CheckPrs.Mode.EQUAL. This makes the keys the
                        // delegate writes into values, and their normalized contents, the things
                        // being graded.
                        ScorePoint sp1_1 = new ScorePoint("1.1",
                            CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                            JObject tp = new JObject();
                            //封面
                                tp = GetPrs.GetHeaderProperties(ref doc, "二〇XX年XX月", 1, "first", new List<string>() { "pBdr_bottom_val" });
                                // When the cover header has no bottom border, the value becomes
                                // the string "none", so a missing border still produces a key to
                                // compare instead of leaving it out.
                                if (tp["pBdr_bottom_val"] == null)
                                {
                                    values.Add("titlePg_pBdr", "none");
                                }
                                else
                                {
                                    values.Add("titlePg_pBdr", tp["pBdr_bottom_val"]);
                                }
                            //目录
                                tp = GetPrs.GetHeaderProperties(ref doc, "目录", 1, "default", new List<string>() { "pBdr_bottom_val" });
                                // The key is written only when the contents header has a bottom
                                // border, so a missing border and an unlisted style both leave
                                // pBdr_bottom_val out of values.
                                if (tp["pBdr_bottom_val"] != null)
                                {
                                    // The three thick-over-thin variants, which differ only in gap
                                    // size, all turn into the same value true. A user who picks a
                                    // different gap than the answer document still matches.
                                    if (tp["pBdr_bottom_val"].ToString() == "thinThickLargeGap"
                                    || tp["pBdr_bottom_val"].ToString() == "thinThickMediumGap"
                                    || tp["pBdr_bottom_val"].ToString() == "thinThickSmallGap")
                                    {
                                        // The indexer is used here because this key is written at
                                        // most once in this delegate.
                                        values["pBdr_bottom_val"] = true;
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        sp1_1.setDescription("WPS文字1.docx中除封面页外应设置任意一种“上粗下细双横线”样式的页眉横线");
                        sp1_1.setSolution("");
                        sp1_1.setTotalScore(8);
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_1.setWrongInfoTemplet("WPS文字1.docx中除封面页外未设置任意一种“上粗下细双横线”样式的页眉横线。");
                        // The result goes into data before the score is added, so Count and Score
                        // grow together for each point that finishes.
                        data.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        foreach (string info in sp1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点1.2
                    try
                    {
                        ScorePoint sp1_2 = new ScorePoint("1.2",
                            CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                JObject tp = new JObject();
                                // Reads the text of the cover section's first-page header; a
                                // missing text becomes "" so that "no header text" is a value that
                                // can be compared.
                                tp = GetPrs.GetHeaderProperties(ref doc, "二〇XX年XX月", 1, "first", new List<string>() { "text" });
                                if (tp["text"] != null)
                                {
                                    values.Add("二〇XX年XX月", tp["text"]);
                                }
                                else
                                {
                                    values.Add("二〇XX年XX月", "");
                                }
                                // Reads the "first" header of the contents section here, while
                                // point 1.1 read its "default" header.
                                tp = GetPrs.GetHeaderProperties(ref doc, "目录", 1, "first", new List<string>() { "text" });
                                if (tp["text"] != null)
                                {
                                    string tmp = tp["text"].ToString();
                                    // Removes the field-instruction text of a DOCPROPERTY Title
                                    // field, so only the visible wording is compared. For example,
                                    // "DOCPROPERTYTitle\*MERGEFORMAT工学硕士学位论文" becomes "工学硕士学位论文".
                                    if (tmp.Contains(@"DOCPROPERTYTitle\*MERGEFORMAT"))
                                    {
                                        tmp = tmp.Replace(@"DOCPROPERTYTitle\*MERGEFORMAT", "");
                                    }
                                    // Set only when the header has text, so a document without it
                                    // has no "目录" key at all, not an empty one.
                                    values["目录"] = tmp;
                                }
                            }, CheckPrs.Mode.EQUAL));
                        sp1_2.setDescription("WPS文字1.docx中封面页不设页眉文字，目录页的页眉处应添加“工学硕士学位论文”字样");
                        sp1_2.setSolution("");
                        sp1_2.setTotalScore(4);
                        sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_2.setWrongInfoTemplet("WPS文字1.docx中封面页设置了页眉文字，或者目录页的页眉处未添加“工学硕士学位论文”字样");
                        data.Add(sp1_2.getResult());
                        totalScore += sp1_2.getUserScore();
                        foreach (string info in sp1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点1.3
                    try
                    {
                        ScorePoint sp1_3 = new ScorePoint("1.3",
                            CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                // Because values is a ref parameter, assigning the returned
                                // JObject replaces the caller's object. The keys compared are
                                // therefore whatever GetHeaderProperties returns for the section
                                // found by "王小明".
                                values = GetPrs.GetHeaderProperties(ref doc, "王小明", 1, "default", new List<string>() { "text" });
                                if (values["text"] != null)
                                {
                                    // Strips the same DOCPROPERTY field-instruction text as point
                                    // 1.2 before "text" is compared; when "text" is missing, the
                                    // returned object stays unchanged.
                                    string tmp = values["text"].ToString();
                                    if (tmp.Contains(@"DOCPROPERTYTitle\*MERGEFORMAT"))
                                    {
                                        tmp = tmp.Replace(@"DOCPROPERTYTitle\*MERGEFORMAT", "");
                                    }
                                    values["text"] = tmp;
                                }
                            }, CheckPrs.Mode.EQUAL));
                        sp1_3.setDescription("WPS文字1.docx中封面页不设页眉文字，参考文献页的页眉处应添加“工学硕士学位论文”字样");
                        sp1_3.setSolution("");
                        sp1_3.setTotalScore(4);
                        sp1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_3.setWrongInfoTemplet("WPS文字1.docx中封面页设置了页眉文字，或者参考文献页的页眉处未添加“工学硕士学位论文”字样");
                        data.Add(sp1_3.getResult());
                        totalScore += sp1_3.getUserScore();
                        foreach (string info in sp1_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点1.4
                    try
                    {
                        ScorePoint sp1_4 = new ScorePoint("1.4",
                            CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                // Works on the raw header element, not on GetPrs, because it has
                                // to tell runs with visible text apart from runs that hold field
                                // codes.
                                Header o = Common.GetHeader(ref doc, "本世纪初", 1, "default");
                                // Only the first paragraph of the header is examined. The
                                // null-conditional chain means a missing header gives a null
                                // paragraph, so both values below fall back to space 0 and an
                                // empty instrText.
                                Paragraph p = o?.Descendants<Paragraph>()?.FirstOrDefault();
                                // Runs that contain at least one Text child make up the visible
                                // header text; a run's InnerText joins the text of all its
                                // descendants.
                                IEnumerable<Run> instrTextRuns = p?.Elements<Run>().Where(r => r.Elements<Text>().Any());
                                string all_inst_text = "";
                                if (instrTextRuns != null)
                                {
                                    foreach (Run run in instrTextRuns)
                                    {
                                        all_inst_text += run.InnerText;
                                    }
                                }
                                // Counts only U+0020 half-width spaces, so a full-width space does
                                // not count. For example, visible text "第一章 绪论" gives space 1.
                                int space = 0;
                                foreach (char c in all_inst_text)
                                {
                                    if (c == ' ')
                                    {
                                        space++;
                                    }
                                }
                                values.Add("space", space);
                                // Reset so that the field-code text is built from scratch and not
                                // appended to the visible text.
                                all_inst_text = "";
                                // Runs that contain a FieldCode element hold the field
                                // instruction; runs that hold only field characters or text are
                                // not collected here.
                                IEnumerable<Run> instrRuns = p?.Elements<Run>().Where(r => r.Elements<FieldCode>().Any());
                                if (instrRuns != null)
                                {
                                    foreach (Run run in instrRuns)
                                    {
                                        all_inst_text += run.InnerText;
                                    }
                                }
                                // Spaces are removed before \*MERGEFORMAT is stripped, so the
                                // switch is also removed when it was written with inner spaces.
                                // For example, " STYLEREF 1 \s \* MERGEFORMAT " becomes
                                // "STYLEREF1\s\*MERGEFORMAT" and then "STYLEREF1\s".
                                values.Add("instrText", all_inst_text.Replace(" ", "").Replace(@"\*MERGEFORMAT", ""));
                            }, CheckPrs.Mode.EQUAL));
                        sp1_4.setDescription("WPS文字1.docx中正文章节页的页眉处应设置“自动”获取对应章标题，并以半角空格间隔");
                        sp1_4.setSolution("");
                        sp1_4.setTotalScore(10);
                        sp1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_4.setWrongInfoTemplet("WPS文字1.docx中正文章节页的页眉未设置“自动”获取对应章标题，并以半角空格间隔。");
                        data.Add(sp1_4.getResult());
                        totalScore += sp1_4.getUserScore();
                        foreach (string info in sp1_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点1.5
                    try
                    {
                        ScorePoint sp1_5 = new ScorePoint("1.5",
                            CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                JObject tp = GetPrs.GetHeaderProperties(ref doc, "目录", 1, "default", new List<string>() { "jc_val", "text" });
                                // A missing alignment becomes "", so each of the three keys is
                                // always present; alignment is compared for the contents,
                                // references and body headers.
                                values["目录"] = tp["jc_val"] ?? "";
                                tp = GetPrs.GetHeaderProperties(ref doc, "王小明", 1, "default", new List<string>() { "jc_val", "text" });
                                values["参考文献"] = tp["jc_val"] ?? "";
                                tp = GetPrs.GetHeaderProperties(ref doc, "本世纪初", 1, "default", new List<string>() { "jc_val" });
                                values["正文"] = tp["jc_val"] ?? "";
                            }, CheckPrs.Mode.EQUAL));
                        sp1_5.setDescription("WPS文字1.docx中所有页眉字样应居中对齐");
                        sp1_5.setSolution("");
                        sp1_5.setTotalScore(8);
                        sp1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_5.setWrongInfoTemplet("WPS文字1.docx中并非所有页眉字样都设置了居中对齐");
                        data.Add(sp1_5.getResult());
                        totalScore += sp1_5.getUserScore();
                        foreach (string info in sp1_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点1.6
                    try
                    {
                        ScorePoint sp1_6 = new ScorePoint("1.6",
                            CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                // The cover's footer text stands in for whether the cover shows a
                                // page number; "" means no footer text was found.
                                JObject tp = GetPrs.GetFooterProperties(ref doc, "二〇XX年XX月", 1, "default", new List<string>() { "text" });
                                values["封面"] = tp["text"] ?? "";
                                // Reads the section properties of the section matched by the text
                                // "目录". Only the number format is stored, so the start value that
                                // is fetched plays no part in this point.
                                tp = GetPrs.GetSectionProperties(ref doc, "目录", 1, new List<string> { "pgNumType_fmt", "pgNumType_start" }, Common.MatchMode.Text);
                                values["目录"] = tp["pgNumType_fmt"] ?? "";
                            }, CheckPrs.Mode.EQUAL));
                        sp1_6.setDescription("WPS文字1.docx中封面页不设页码，目录页应用大写罗马数字页码（I,II,III...）格式");
                        sp1_6.setSolution("");
                        sp1_6.setTotalScore(4);
                        sp1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_6.setWrongInfoTemplet("WPS文字1.docx中封面页设置了页码，或者目录页未应用大写罗马数字页码（I,II,III...）格式");
                        data.Add(sp1_6.getResult());
                        totalScore += sp1_6.getUserScore();
                        foreach (string info in sp1_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点1.7
                    try
                    {
                        ScorePoint sp1_7 = new ScorePoint("1.7",
                            CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                // The body section gives both its number format and its start
                                // value, so a wrong restart value fails this point even when the
                                // format is right.
                                JObject tp = GetPrs.GetSectionProperties(ref doc, "本世纪初", 1, new List<string> { "pgNumType_fmt", "pgNumType_start" }, Common.MatchMode.Text);
                                values["正文页码格式"] = tp["pgNumType_fmt"] ?? "";
                                values["正文页码起始值"] = tp["pgNumType_start"] ?? "";
                                // For the references section only the format is compared, which
                                // lets its numbering carry on from the body without a start value
                                // of its own.
                                tp = GetPrs.GetSectionProperties(ref doc, "王小明", 1, new List<string> { "pgNumType_fmt", "pgNumType_start" }, Common.MatchMode.Text);
                                values["参考文献页码格式"] = tp["pgNumType_fmt"] ?? "";
                            }, CheckPrs.Mode.EQUAL));
                        sp1_7.setDescription("WPS文字1.docx中正文章节页和参考文献页应统一应用半角阿拉伯数字页码（1,2,3...）格式且从数字1开始连续编码");
                        sp1_7.setSolution("");
                        sp1_7.setTotalScore(10);
                        sp1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_7.setWrongInfoTemplet("WPS文字1.docx中正文章节页和参考文献页未统一应用半角阿拉伯数字页码（1,2,3...）格式且从数字1开始连续编码");
                        data.Add(sp1_7.getResult());
                        totalScore += sp1_7.getUserScore();
                        foreach (string info in sp1_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点1.8
                    try
                    {
                        ScorePoint sp1_8 = new ScorePoint("1.8",
                            CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                // Page-number position is read from the footer property keyed
                                // shape_mso-position-horizontal, which is the horizontal position
                                // of a positioned shape in the footer. A footer without one gives
                                // "".
                                JObject tp = GetPrs.GetFooterProperties(ref doc, "目录", 1, "default", new List<string> { "shape_mso-position-horizontal" });
                                values["目录"] = tp["shape_mso-position-horizontal"] ?? "";
                                tp = GetPrs.GetFooterProperties(ref doc, "王小明", 1, "default", new List<string> { "shape_mso-position-horizontal" });
                                values["参考文献"] = tp["shape_mso-position-horizontal"] ?? "";
                                tp = GetPrs.GetFooterProperties(ref doc, "本世纪初", 1, "default", new List<string> { "shape_mso-position-horizontal" });
                                values["正文"] = tp["shape_mso-position-horizontal"] ?? "";
                            }, CheckPrs.Mode.EQUAL));
                        sp1_8.setDescription("WPS文字1.docx中所有页码应在页脚处居中对齐");
                        sp1_8.setSolution("");
                        sp1_8.setTotalScore(8);
                        sp1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_8.setWrongInfoTemplet("WPS文字1.docx中并非所有的页码都设置了在页脚处居中对齐");
                        data.Add(sp1_8.getResult());
                        totalScore += sp1_8.getUserScore();
                        foreach (string info in sp1_8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.8异常!(" + ex.Message + ")");
                    }
                    #endregion
                    // The answer document is closed before the user document, in the reverse order
                    // of opening. Every point catches its own exceptions, so these close calls are
                    // always reached once both documents are open.
                    Common.Close(ref answer_doc_1);
                }
                Common.Close(ref user_doc_1);
            }
            // The second pair is opened without the extra argument that the first user document
            // was given.
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors))
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors))
                {
                    #region 评分点2.1
                    try
                    {
                        // The "default" header type is the one WordprocessingML shows on odd pages
                        // when odd and even headers differ; points 2.3 and 2.4 ask for "even".
                        // Both the header text and its alignment must match.
                        ScorePoint sp2_1 = new ScorePoint("2.1", CheckPrs.CheckHeaderProperties(ref user_doc_2, ref answer_doc_2, -1, "default", new List<string> { "run_text", "jc_val" }, CheckPrs.Mode.EQUAL));
                        sp2_1.setDescription("WPS文字2.docx中奇数页的页眉应为“国色天香”，“对齐方式”应为“居中对齐”");
                        sp2_1.setSolution("");
                        sp2_1.setTotalScore(18);
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_1.setWrongInfoTemplet("WPS文字2.docx中奇数页的页眉未设置为“国色天香”，或者“对齐方式”未设置为“居中对齐”");
                        data.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        foreach (string info in sp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        };
                    }
                    catch (Exception ex)
                    {
                        // In the second group, exception messages are appended straight after the
                        // label, with no "!(" and ")" around them as in the first group.
                        wrongInfo.Add("评分点2.1异常" + ex.Message);
                    }
                    #endregion
                    #region 评分点2.2
                    try
                    {
                        ScorePoint sp2_2 = new ScorePoint("2.2", CheckPrs.CheckHeaderProperties(ref user_doc_2, ref answer_doc_2, -1, "default", new List<string> { "pBdr_bottom_val" }, CheckPrs.Mode.EQUAL));
                        sp2_2.setDescription("WPS文字2.docx中奇数页的“页眉横线”应为单细线");
                        sp2_2.setSolution("");
                        sp2_2.setTotalScore(4);
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_2.setWrongInfoTemplet("WPS文字2.docx中奇数页的“页眉横线”未设置为单细线");
                        data.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();
                        foreach (string info in sp2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常" + ex.Message);
                    }
                    #endregion
                    #region 评分点2.3
                    try
                    {
                        ScorePoint sp2_3 = new ScorePoint("2.3", CheckPrs.CheckHeaderProperties(ref user_doc_2, ref answer_doc_2, -1, "even", new List<string> { "run_text", "jc_val" }, CheckPrs.Mode.EQUAL));
                        sp2_3.setDescription("WPS文字2.docx中偶数页的页眉应为“牡丹”，“对齐方式”应为“居中对齐”");
                        sp2_3.setSolution("");
                        sp2_3.setTotalScore(18);
                        sp2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_3.setWrongInfoTemplet("WPS文字2.docx中偶数页的页眉未设置为“牡丹”，或者“对齐方式”未设置为“居中对齐”");
                        data.Add(sp2_3.getResult());
                        totalScore += sp2_3.getUserScore();
                        foreach (string info in sp2_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常" + ex.Message);
                    }
                    #endregion
                    #region 评分点2.4
                    try
                    {
                        ScorePoint sp2_4 = new ScorePoint("2.4", CheckPrs.CheckHeaderProperties(ref user_doc_2, ref answer_doc_2, -1, "even", new List<string> { "pBdr_bottom_val" }, CheckPrs.Mode.EQUAL));
                        sp2_4.setDescription("WPS文字2.docx中偶数页的“页眉横线”应为单细线");
                        sp2_4.setSolution("");
                        sp2_4.setTotalScore(4);
                        sp2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_4.setWrongInfoTemplet("WPS文字2.docx中偶数页的“页眉横线”未设置为单细线");
                        data.Add(sp2_4.getResult());
                        totalScore += sp2_4.getUserScore();
                        foreach (string info in sp2_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        };
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常" + ex.Message);
                    }
                    #endregion
                    Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }

            // Keys are added only when they have content, so a run where every point threw or
            // nothing opened has no "data", and a run without errors has no "OpenDocErrors" or
            // "WrongInfo".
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
            // Count is the number of points that finished, from 0 to 12; it drops below 12 when a
            // point throws or a document pair does not open.
            result.Add("Count", data.Count);
            // The highest reachable score is 56 from the first document (8+4+4+10+8+4+10+8) plus
            // 44 from the second (18+4+18+4), which makes 100.
            result.Add("Score", totalScore);
            // A fixed display hint added to every result, whatever the grading outcome.
            result.Add("Style", "Table");

            return result;
        }
    }
}
