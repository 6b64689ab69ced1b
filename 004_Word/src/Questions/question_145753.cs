/*
 * Grades a submission of three Word documents against reference copies and returns a JSON summary
 * of marks and messages. Check opens each user document and its counterpart from the answer folder
 * through Common.Open, and runs that document's scoring points only when both open. It closes the
 * answer copy before the user copy. Each scoring point builds a ScorePoint from a CheckPrs
 * comparison, sometimes fed by a delegate that extracts and normalises values, then appends its
 * result to data, adds its score to totalScore and copies its messages into wrongInfo. These
 * accumulators are instance fields, and the returned JObject is assembled from whatever the three
 * document sections left in them.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Word.Utils;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using ImageData = DocumentFormat.OpenXml.Vml.ImageData;

namespace Word.Questions
{
    /// <summary>
    /// Instances hold their accumulators in fields that Check fills and never clears. Only one
    /// Check call per instance gives a correct result: a second call would add the earlier scores
    /// and entries again. It would also call result.Add with keys already present, which
    /// Newtonsoft's JObject rejects with an exception.
    /// </summary>
    class question_145753
    {
        /// <summary>
        /// Running sum of getUserScore over every point that finished without an exception; a point
        /// whose code throws adds nothing. Most weights are 0.8, so a double sum of them can carry
        /// binary rounding residue rather than an exact decimal.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Output object; it stays empty until the end of Check, where data, OpenDocErrors,
        /// WrongInfo, Count, Score and Style are added.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// Holds one getResult JObject per scoring point that completed. Its length becomes Count,
        /// so a point that threw, or one in a section whose documents did not open, leaves no entry
        /// here.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by ref to every Common.Open call, which is where any open errors come from; it is
        /// reported as OpenDocErrors only when it has entries.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Flat list of readable messages: the getWrongInfo strings of each completed point, plus
        /// one text per point whose code threw, carrying the exception message.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// File names resolved inside user_file_path; each one drives one of the three sections of
        /// Check.
        /// </summary>
        private const string user_file = "准考证.docx";
        private const string user_file1 = "个人准考证.docx";
        private const string user_file2 = "Word.docx";
        /// <summary>
        /// Handles set through ref by Common.Open and released by Common.Close inside the same
        /// section; they are only meaningful between those two calls.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc1;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument user_doc2;

        /// <summary>
        /// The same three names as the user files, but resolved against answer_file_path, so every
        /// comparison pairs a submission with the reference copy of the same document.
        /// </summary>
        private const string answer_file = "准考证.docx";
        private const string answer_file1 = "个人准考证.docx";
        private const string answer_file2 = "Word.docx";
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc1;
        private DocumentFormat.OpenXml.Packaging.WordprocessingDocument answer_doc2;


        /// <summary>
        /// Returns a fixed string; nothing in the class changes it.
        /// </summary>
        public string Availability()
        {
            return "available";
        }



        /// <summary>
        /// Runs 35 scoring points in three independent sections. There are 22 points on 准考证.docx,
        /// one on 个人准考证.docx and 12 on Word.docx. A failed open in one section skips only that
        /// section's points, so the others are still graded. Each point is wrapped in its own try,
        /// so an exception in one comparison becomes a message and the next point still runs.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region  准考证.docx
            // Nested opens: the answer copy is tried only after the user copy succeeded, and the
            // matching closes at the end of the block run in reverse order. If either open fails,
            // none of the 22 points below reach data or totalScore; the only trace is what
            // Common.Open put into openDocErrors.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                {
                    #region 1.1.1 当前是否将文字转换为表格
                    // Each point repeats the same sequence: build the ScorePoint from a CheckPrs
                    // result, set description, weight, marking mode and message template, then add
                    // getResult to data, getUserScore to totalScore and the getWrongInfo strings
                    // to wrongInfo.
                    try
                    {
                        // Compares table 1 of both documents on row_count and column_count under
                        // Mode.HASVALUES. Point 1.1.2 reads the same two keys under Mode.EQUAL, so
                        // the pair is graded twice under different modes, 0.8 each.
                        ScorePoint score1_1_1 = new ScorePoint
                        (
                            "1.1.1",
                            CheckPrs.CheckTableProperties
                            (
                                    ref user_doc, ref answer_doc, 1, new List<string>() { "row_count", "column_count" }, CheckPrs.Mode.HASVALUES
                            )
                        );
                        score1_1_1.Description = "“准考证.docx”中，应参照“准考证示例.png”图片，将文字转换为表格";
                        score1_1_1.TotalScore = 0.8;
                        // Configured through property setters here; later points set the same
                        // things through setX methods or an object initializer, and the three
                        // styles are interchangeable in this method.
                        score1_1_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        score1_1_1.WrongInfoTemplate = "当前未将文字转换为表格";
                        // getResult is taken before getUserScore and getWrongInfo, and only its
                        // JObject goes into data; the score and messages are collected separately
                        // into the other accumulators.
                        JObject result1_1_1 = score1_1_1.getResult();
                        data.Add(result1_1_1);
                        totalScore += score1_1_1.getUserScore();
                        foreach (string info1_1_1 in score1_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info1_1_1);
                        }
                    }
                    catch (Exception exception1_1_1)
                    {
                        // The exception text is folded into the message so the cause shows up in
                        // WrongInfo. The point never reaches data, so it adds nothing to Count and
                        // contributes zero to the score.
                        wrongInfo.Add("评分点1.1异常!(" + exception1_1_1.Message + ")");
                    }
                    #endregion
                    #region 1.1.2 当前是否对表格做适当修改
                    try
                    {
                        // Same table and keys as 1.1.1 but with Mode.EQUAL, so the row and column
                        // counts must match the reference table rather than merely be present.
                        ScorePoint score1_1_2 = new ScorePoint
                        (
                            "1.1.2",
                            CheckPrs.CheckTableProperties
                            (
                                    ref user_doc, ref answer_doc, 1, new List<string>() { "row_count", "column_count" }, CheckPrs.Mode.EQUAL
                            )
                        );
                        score1_1_2.Description = "“准考证.docx”中，应参照“准考证示例.png”图片，对表格做适当修改";
                        score1_1_2.TotalScore = 0.8;
                        score1_1_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        score1_1_2.WrongInfoTemplate = "当前未参照“准考证示例.png”对表格做适当调整";
                        JObject result1_1_2 = score1_1_2.getResult();
                        data.Add(result1_1_2);
                        totalScore += score1_1_2.getUserScore();
                        foreach (string info1_1_2 in score1_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info1_1_2);
                        }
                    }
                    catch (Exception exception1_1_2)
                    {
                        wrongInfo.Add("评分点1.1.2异常!(" + exception1_1_2.Message + ")");
                    }
                    #endregion
                    #region  1.1.3 当前表格对齐方式是否设置为水平、垂直方向均位于页面的中间位置
                    try
                    {
                        // Four keys with the tblpPr_ prefix, named after the floating-table
                        // position element of WordprocessingML: the vertical and horizontal
                        // anchors and the X and Y alignment specifiers. All four must equal the
                        // reference table's values.
                        ScorePoint score1_1_3 = new ScorePoint
                        (
                                "1.1.3",
                                CheckPrs.CheckTableProperties
                                (
                                        ref user_doc, ref answer_doc, 1, new List<string>() { "tblpPr_vertAnchor", "tblpPr_horzAnchor", "tblpPr_tblpXSpec", "tblpPr_tblpYSpec" }, CheckPrs.Mode.EQUAL
                                )
                        );
                        // From here on the points are configured through setX methods instead of
                        // properties.
                        score1_1_3.setDescription("“准考证.docx”中，表格对齐方式应修改为水平、垂直方向均位于页面的中间位置");
                        score1_1_3.setSolution("");
                        score1_1_3.setTotalScore(0.8);
                        score1_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score1_1_3.setWrongInfoTemplet("当前表格【对齐方式】设置错误");
                        JObject result1_1_3 = score1_1_3.getResult();
                        data.Add(result1_1_3);
                        totalScore += score1_1_3.getUserScore();
                        foreach (string wrong1_1_3 in score1_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong1_1_3);
                        }
                    }
                    catch (Exception e1_1_3)
                    {
                        wrongInfo.Add("评分点1.1.3异常!(" + e1_1_3.Message + ")");
                    }
                    #endregion

                    #region  1.2.1 当前表格宽度是否设置为“根据窗口自动调整”
                    try
                    {
                        // CheckCustomProperties takes a delegate instead of a key list. The
                        // delegate fills a JObject for a document, and the result is compared
                        // under Mode.EQUAL. The delegate is the place to normalise values whose
                        // exact form may legitimately differ between documents.
                        ScorePoint score1_2_1 = new ScorePoint
                        (
                            "1.2.1",
                            CheckPrs.CheckCustomProperties
                            (
                                ref user_doc, ref answer_doc,
                                delegate (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values)
                                {
                                    // values is replaced by the JObject from GetTableProperties,
                                    // which is why the delegate takes it by ref; anything in
                                    // values beforehand is discarded. Only tblW_w is normalised
                                    // below, while tblW_type stays as read and must still match.
                                    values = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblW_w", "tblW_type" });
                                    if (values["tblW_w"] != null)
                                    {
                                        // Trim('%') strips percent signs from both ends before
                                        // parsing, so "100%" becomes 100. A value with no number
                                        // in it makes double.Parse throw, and the outer catch then
                                        // reports this point as an exception.
                                        double w = double.Parse(values["tblW_w"].ToString().Trim('%'));
                                        // Widths from 99.5 to 100.0 inclusive count as full width
                                        // and are replaced by true, so 99.8 and 100 both become
                                        // true. Any other number stays numeric and then has to
                                        // equal the value on the other side; 5000, for example, is
                                        // kept as 5000.
                                        if (w >= 99.5 && w <= 100.0)
                                        {
                                            values["tblW_w"] = true;
                                        }
                                    }
                                },
                                CheckPrs.Mode.EQUAL
                            )
                        );
                        score1_2_1.setDescription("“准考证.docx”中，表格宽度应修改为“根据窗口自动调整”");
                        score1_2_1.setSolution("");
                        score1_2_1.setTotalScore(0.8);
                        score1_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score1_2_1.setWrongInfoTemplet("当前表格未根据窗口自动调整");
                        JObject result1_2_1 = score1_2_1.getResult();
                        data.Add(result1_2_1);
                        totalScore += score1_2_1.getUserScore();
                        foreach (string wrong1_2_1 in score1_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong1_2_1);
                        }
                    }
                    catch (Exception exception1_2_1)
                    {
                        wrongInfo.Add("评分点1.2.1异常!(" + exception1_2_1.Message + ")");
                    }
                    #endregion

                    #region 1.2.2 当前是否为表格添加任意一个图案样式的底纹
                    try
                    {
                        // Five shading keys of table 1 (pattern value, colour, theme colour, theme
                        // tint and fill) are checked under Mode.HASVALUES rather than EQUAL,
                        // matching the description's demand for any pattern shading.
                        ScorePoint score1_2_2 = new ScorePoint
                        (
                            "1.2.2",
                            CheckPrs.CheckTableProperties
                            (
                                    ref user_doc, ref answer_doc, 1,
                                    new List<string>() {
                                    "shd_val",
                                    "shd_color",
                                    "shd_themeColor",
                                    "shd_themeTint",
                                    "shd_fill"
                                }
                                , CheckPrs.Mode.HASVALUES
                            )
                        );
                        score1_2_2.setDescription("“准考证.docx”中，应为表格添加任意一个图案样式的底纹");
                        score1_2_2.setSolution("");
                        score1_2_2.setTotalScore(0.8);
                        score1_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score1_2_2.setWrongInfoTemplet("当前表格未设置一种底纹");
                        JObject result1_2_2 = score1_2_2.getResult();
                        data.Add(result1_2_2);
                        totalScore += score1_2_2.getUserScore();
                        foreach (string wrong1_2_2 in score1_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong1_2_2);
                        }
                    }
                    catch (Exception e1_2_2)
                    {
                        wrongInfo.Add("评分点1.2.2异常!(" + e1_2_2.Message + ")");
                    }
                    #endregion

                    #region 1.3.1 当前是否适当加大表格第一行中标题文本的字号
                    try
                    {
                        ScorePoint score1_3_1 = new ScorePoint
                        (
                            "1.3.1",
                            CheckPrs.CheckCustomProperties
                            (
                                    ref user_doc, ref answer_doc,
                                    delegate (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values)
                                    {
                                        // Reads sz_val of row 1, column 1 of table 1, the title
                                        // cell that 1.3.1 and 1.3.2 both inspect.
                                        values = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 1, 1, new List<string>() { "sz_val" });
                                        // Keeps only a boolean. The stored size is converted by
                                        // SharedStrings.GetFontSize and must be strictly greater
                                        // than 11, so 12 gives true and 11 gives false. A missing
                                        // sz_val gives false without an exception, because the
                                        // null test short-circuits before ToString is reached.
                                        values["sz_val"] = values["sz_val"] != null && new SharedStrings().GetFontSize(values["sz_val"].ToString()) > 11;
                                    },
                                    CheckPrs.Mode.EQUAL
                            ))
                            {
                                // Object-initializer form; the template carries a {key}
                                // placeholder rather than a fixed message.
                                Description = "“准考证.docx”中，表格第一行中标题文本的字号应适当加大",
                                TotalScore = 0.8,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前未适当加大表格第一行中标题文本的{key}"
                            }

                        ;
                        JObject result1_3_1 = score1_3_1.getResult();
                        data.Add(result1_3_1);
                        totalScore += score1_3_1.getUserScore();
                        foreach (string wrong1_3_1 in score1_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong1_3_1);
                        }
                    }
                    catch (Exception e1_3_1)
                    {
                        wrongInfo.Add("评分点1.3.1异常!(" + e1_3_1.Message + ")");
                    }
                    #endregion
                    #region 1.3.2 当前是否适当加大表格第一行中标题文本的字符间距
                    try
                    {
                        ScorePoint score1_3_2 = new ScorePoint
                        (
                            "1.3.2",
                                CheckPrs.CheckCustomProperties
                                (
                                        ref user_doc, ref answer_doc,
                                        delegate (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values)
                                        {
                                            // Same title cell as 1.3.1, now with spacing_val.
                                            values = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 1, 1, new List<string>() { "spacing_val" });
                                            // Common.String2Double must return at least 1.0 for
                                            // true, so 1.0 passes and 0.5 fails. A missing
                                            // spacing_val gives false through the same
                                            // short-circuit as the font-size check.
                                            values["spacing_val"] = values["spacing_val"] != null && Common.String2Double(values["spacing_val"].ToString()) >= 1.0;
                                        },
                                        CheckPrs.Mode.EQUAL
                                ))
                            {
                                Description = "“准考证.docx”中，表格第一行中标题文本的字符间距应适当加大",
                                TotalScore = 0.8,
                                MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                WrongInfoTemplate = "当前未适当加大表格第一行中标题文本的{key}"
                            }
                            ;
                        JObject result1_3_2 = score1_3_2.getResult();
                        data.Add(result1_3_2);
                        totalScore += score1_3_2.getUserScore();
                        foreach (string wrong1_3_2 in score1_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong1_3_2);
                        }
                    }
                    catch (Exception e1_3_2)
                    {
                        wrongInfo.Add("评分点1.3.2异常!(" + e1_3_2.Message + ")");
                    }
                    #endregion

                    #region 1.4.1 当前文字方向是否设置为“竖排”
                    try
                    {
                        // Cell properties of table 1, row 9, column 1, the 考生须知 cell named in the
                        // description; textDirection_val must equal the reference's value.
                        ScorePoint score1_4_1 = new ScorePoint
                    (
                            "1.4.1",
                                CheckPrs.CheckTableCellProperties
                                (
                                        ref user_doc, ref answer_doc, 1, 9, 1, new List<string>() { "textDirection_val" }, CheckPrs.Mode.EQUAL
                                )
                    );
                        score1_4_1.setDescription("“准考证.docx”中，文本“考生须知”的文字方向应修改为“竖排”");
                        score1_4_1.setSolution("");
                        score1_4_1.setTotalScore(0.8);
                        score1_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score1_4_1.setWrongInfoTemplet("当前“考生须知”的文字方向未设置为“竖排”");
                        JObject result1_4_1 = score1_4_1.getResult();
                        data.Add(result1_4_1);
                        totalScore += score1_4_1.getUserScore();
                        foreach (string wrong1_4_1 in score1_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong1_4_1);
                        }
                    }
                    catch (Exception e1_4_1)
                    {
                        wrongInfo.Add("评分点1.4.1异常!(" + e1_4_1.Message + ")");
                    }
                    #endregion
                    #region 1.4.2 当前“考生须知”是否设置水平、垂直方向均在单元格内“居中”
                    try
                    {
                        // Same row 9, column 1 cell. vAlign_val is the cell's vertical alignment
                        // and jc_val its horizontal justification, and both must match.
                        ScorePoint score1_4_2 = new ScorePoint
                    (
                            "1.4.2",
                            CheckPrs.CheckTableCellProperties
                            (
                                    ref user_doc, ref answer_doc, 1, 9, 1, new List<string>() { "vAlign_val", "jc_val" }, CheckPrs.Mode.EQUAL
                            )
                    );
                        score1_4_2.setDescription("“准考证.docx”中，“考生须知”四字应设置水平、垂直方向均在单元格内“居中”");
                        score1_4_2.setSolution("");
                        score1_4_2.setTotalScore(0.8);
                        score1_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // A JObject template maps each property key to its own message, so
                        // vertical and horizontal misalignment are reported with different texts
                        // instead of one shared one.
                        score1_4_2.setWrongInfoTemplet(
                            new JObject{ { "vAlign_val", "当前“考生须知”垂直方向【对齐方式】设置错误" },{ "jc_val", "当前“考生须知”水平方向【对齐方式】设置错误" } }
                            );
                        JObject result1_4_2 = score1_4_2.getResult();
                        data.Add(result1_4_2);
                        totalScore += score1_4_2.getUserScore();
                        foreach (string wrong1_4_2 in score1_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong1_4_2);
                        }
                    }
                    catch (Exception e1_4_2)
                    {
                        wrongInfo.Add("评分点1.4.2异常!(" + e1_4_2.Message + ")");
                    }
                    #endregion

                    #region 1.4.3 当前“考生须知”下包含的文本是否以自动编号排列
                    try
                    {
                        // Row 9, column 2 holds the instruction text beside the heading cell.
                        // numFmt_val and lvlText_val are the numbering-format and level-text keys
                        // of WordprocessingML numbering, checked under HASVALUES.
                        ScorePoint score1_4_3 = new ScorePoint
                    (
                            "1.4.3",
                            CheckPrs.CheckTableCellParagraphProperties
                            (
                                    ref user_doc, ref answer_doc, 1, 9, 2, new List<string>() { "numFmt_val", "lvlText_val" }, 1, CheckPrs.Mode.HASVALUES
                            )
                    );
                        score1_4_3.setDescription("“准考证.docx”中，“考生须知”下包含的文本应以自动编号排列");
                        score1_4_3.setSolution("");
                        score1_4_3.setTotalScore(0.8);
                        score1_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score1_4_3.setWrongInfoTemplet("当前表格“考生须知”下包含的文本未以自动编号排列");
                        JObject result1_4_3 = score1_4_3.getResult();
                        data.Add(result1_4_3);
                        totalScore += score1_4_3.getUserScore();
                        foreach (string wrong1_4_3 in score1_4_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong1_4_3);
                        }
                    }
                    catch (Exception e1_4_3)
                    {
                        wrongInfo.Add("评分点1.4.3异常!(" + e1_4_3.Message + ")");
                    }
                    #endregion

                    #region 2.1.1 当前表格第2行2列红色文字是否替换为相应的考生信息
                    try
                    {
                        // Points 2.1.1 to 2.1.5 differ only in the row, 2 to 6, of column 2 in
                        // table 1. In each, text_with_field_codes must equal the reference, and
                        // the marking mode is the SHOW_ALL_FALSE_PROPERTIES variant rather than
                        // the FIRST one used by most points.
                        ScorePoint score2_1_1 = new ScorePoint
                    (
                            "2.1.1",
                            CheckPrs.CheckTableCellParagraphProperties
                            (
                                    ref user_doc, ref answer_doc, 1, 2, 2, new List<string>() { "text_with_field_codes" }, 1, CheckPrs.Mode.EQUAL
                            )
                    );
                        score2_1_1.setDescription("“准考证.docx”中，表格第2行2列红色文字应替换为相应的考生信息");
                        score2_1_1.setSolution("");
                        score2_1_1.setTotalScore(0.8);
                        score2_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score2_1_1.setWrongInfoTemplet("当前表格第2行2列单元格未正确设置考生信息");
                        JObject result2_1_1 = score2_1_1.getResult();
                        data.Add(result2_1_1);
                        totalScore += score2_1_1.getUserScore();
                        foreach (string wrong2_1_1 in score2_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong2_1_1);
                        }
                    }
                    catch (Exception e2_1_1)
                    {
                        wrongInfo.Add("评分点2.1.1异常!(" + e2_1_1.Message + ")");
                    }
                    #endregion
                    #region 2.1.2 当前表格第3行2列红色文字是否替换为相应的考生信息 
                    try
                    {
                        ScorePoint score2_1_2 = new ScorePoint
                    (
                            "2.1.2",
                            CheckPrs.CheckTableCellParagraphProperties
                            (
                                    ref user_doc, ref answer_doc, 1, 3, 2, new List<string>() { "text_with_field_codes" }, 1, CheckPrs.Mode.EQUAL
                            )
                    );
                        score2_1_2.setDescription("“准考证.docx”中，表格第3行2列红色文字应替换为相应的考生信息");
                        score2_1_2.setSolution("");
                        score2_1_2.setTotalScore(0.8);
                        score2_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score2_1_2.setWrongInfoTemplet("当前表格第3行2列单元格未正确设置考生信息");
                        JObject result2_1_2 = score2_1_2.getResult();
                        data.Add(result2_1_2);
                        totalScore += score2_1_2.getUserScore();
                        foreach (string wrong2_1_2 in score2_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong2_1_2);
                        }
                    }
                    catch (Exception e2_1_2)
                    {
                        wrongInfo.Add("评分点2.1.2异常!(" + e2_1_2.Message + ")");
                    }
                    #endregion
                    #region 2.1.3 当前表格第4行2列红色文字是否替换为相应的考生信息
                    try
                    {
                        ScorePoint score2_1_3 = new ScorePoint
                  (
                          "2.1.3",
                          CheckPrs.CheckTableCellParagraphProperties
                          (
                                  ref user_doc, ref answer_doc, 1, 4, 2, new List<string>() { "text_with_field_codes" }, 1, CheckPrs.Mode.EQUAL
                          )
                  );
                        score2_1_3.setDescription("“准考证.docx”中，表格第4行2列红色文字应替换为相应的考生信息");
                        score2_1_3.setSolution("");
                        score2_1_3.setTotalScore(0.8);
                        score2_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score2_1_3.setWrongInfoTemplet("当前表格第4行2列单元格未正确设置考生信息");
                        JObject result2_1_3 = score2_1_3.getResult();
                        data.Add(result2_1_3);
                        totalScore += score2_1_3.getUserScore();
                        foreach (string wrong2_1_3 in score2_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong2_1_3);
                        }
                    }
                    catch (Exception e2_1_3)
                    {
                        wrongInfo.Add("评分点2.1.3异常!(" + e2_1_3.Message + ")");
                    }
                    #endregion
                    #region 2.1.4 当前表格第5行2列红色文字是否替换为相应的考生信息
                    try
                    {
                        ScorePoint score2_1_4 = new ScorePoint
                (
                        "2.1.4",
                        CheckPrs.CheckTableCellParagraphProperties
                        (
                                ref user_doc, ref answer_doc, 1, 5, 2, new List<string>() { "text_with_field_codes" }, 1, CheckPrs.Mode.EQUAL
                        )
                );
                        score2_1_4.setDescription("“准考证.docx”中，表格第5行2列红色文字应替换为相应的考生信息");
                        score2_1_4.setSolution("");
                        score2_1_4.setTotalScore(0.8);
                        score2_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score2_1_4.setWrongInfoTemplet("当前表格第5行2列单元格未正确设置考生信息");
                        JObject result2_1_4 = score2_1_4.getResult();
                        data.Add(result2_1_4);
                        totalScore += score2_1_4.getUserScore();
                        foreach (string wrong2_1_4 in score2_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong2_1_4);
                        }
                    }
                    catch (Exception e2_1_4)
                    {
                        wrongInfo.Add("评分点2.1.4异常!(" + e2_1_4.Message + ")");
                    }
                    #endregion
                    #region 2.1.5 当前表格第6行2列红色文字是否替换为相应的考生信息
                    try
                    {
                        ScorePoint score2_1_5 = new ScorePoint
                (
                        "2.1.5",
                        CheckPrs.CheckTableCellParagraphProperties
                        (
                                ref user_doc, ref answer_doc, 1, 6, 2, new List<string>() { "text_with_field_codes" }, 1, CheckPrs.Mode.EQUAL
                        )
                );
                        score2_1_5.setDescription("“准考证.docx”中，表格第6行2列红色文字应替换为相应的考生信息");
                        score2_1_5.setSolution("");
                        score2_1_5.setTotalScore(0.8);
                        score2_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score2_1_5.setWrongInfoTemplet("当前表格第6行2列单元格未正确设置考生信息");
                        JObject result2_1_5 = score2_1_5.getResult();
                        data.Add(result2_1_5);
                        totalScore += score2_1_5.getUserScore();
                        foreach (string wrong2_1_5 in score2_1_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong2_1_5);
                        }
                    }
                    catch (Exception e2_1_5)
                    {
                        wrongInfo.Add("评分点2.1.5异常!(" + e2_1_5.Message + ")");
                    }
                    #endregion

                    #region 2.2.1 标题中的考试级别信息是否与参考答案中一致
                    try
                    {
                        // Back to the title cell at row 1, column 1, now comparing all_field_codes
                        // with the reference; this point is weighted 1.0 instead of 0.8.
                        ScorePoint score2_2_1 = new ScorePoint
                (
                        "2.2.1",
                        CheckPrs.CheckTableCellParagraphProperties
                        (
                                ref user_doc, ref answer_doc, 1, 1, 1, new List<string>() { "all_field_codes" }, 1, CheckPrs.Mode.EQUAL
                        )
                );
                        score2_2_1.setDescription("“准考证.docx”中，标题中的考试级别信息应与参考答案一致");
                        score2_2_1.setSolution("");
                        score2_2_1.setTotalScore(1.0);
                        score2_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score2_2_1.setWrongInfoTemplet("当前标题中的考试级别信息设置错误");
                        JObject result2_2_1 = score2_2_1.getResult();
                        data.Add(result2_2_1);
                        totalScore += score2_2_1.getUserScore();
                        foreach (string wrong2_2_1 in score2_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong2_2_1);
                        }
                    }
                    catch (Exception e2_2_1)
                    {
                        wrongInfo.Add("评分点2.2.1异常!(" + e2_2_1.Message + ")");
                    }
                    #endregion

                    #region 2.3.1 科目名称“财务管理”的字符宽度是否设置为“6个字符”
                    try
                    {
                        // CheckParagraphTextWidth is driven by a literal subject name. Points
                        // 2.3.1 to 2.3.3 repeat it for 财务管理, 经济法 and 中级会计实务, which are 4, 3 and 6
                        // characters long, and each description gives six characters as the target
                        // width.
                        ScorePoint score2_3_1 = new ScorePoint
                    (
                            "2.3.1",
                            CheckPrs.CheckParagraphTextWidth
                            (
                               ref user_doc, ref answer_doc, "财务管理"
                             )
                    );
                        score2_3_1.setDescription("“准考证.docx”中，“财务管理”科目名称应修改字符宽度为“6个字符”");
                        score2_3_1.setSolution("");
                        score2_3_1.setTotalScore(0.8);
                        score2_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The template's {key} sits inside the quotation marks where the subject
                        // name appears in the message.
                        score2_3_1.setWrongInfoTemplet("当前考试时间栏中级科目“{key}”字符宽度设置错误");
                        JObject result2_3_1 = score2_3_1.getResult();
                        data.Add(result2_3_1);
                        totalScore += score2_3_1.getUserScore();
                        foreach (string wrong2_3_1 in score2_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong2_3_1);
                        }
                    }
                    catch (Exception e2_3_1)
                    {
                        wrongInfo.Add("评分点2.3.1异常!(" + e2_3_1.Message + ")");
                    }
                    #endregion
                    #region 2.3.2 科目名称“经济法”的字符宽度是否设置为“6个字符”
                    try
                    {
                        ScorePoint score2_3_2 = new ScorePoint
                    (
                            "2.3.2",
                            CheckPrs.CheckParagraphTextWidth
                            (
                               ref user_doc, ref answer_doc, "经济法"
                             )
                    );
                        score2_3_2.setDescription("“准考证.docx”中，“经济法”科目名称应修改字符宽度为“6个字符”");
                        score2_3_2.setSolution("");
                        score2_3_2.setTotalScore(0.8);
                        score2_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score2_3_2.setWrongInfoTemplet("当前考试时间栏中级科目“{key}”字符宽度设置错误");
                        JObject result2_3_2 = score2_3_2.getResult();
                        data.Add(result2_3_2);
                        totalScore += score2_3_2.getUserScore();
                        foreach (string wrong2_3_2 in score2_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong2_3_2);
                        }
                    }
                    catch (Exception e2_3_2)
                    {
                        wrongInfo.Add("评分点2.3.2异常!(" + e2_3_2.Message + ")");
                    }
                    #endregion
                    #region  2.3.3 科目名称“中级会计实务”的字符宽度是否设置为“6个字符”
                    try
                    {
                        ScorePoint score2_3_3 = new ScorePoint
                    (
                            "2.3.3",
                            CheckPrs.CheckParagraphTextWidth
                            (
                               ref user_doc, ref answer_doc, "中级会计实务"
                             )
                    );
                        score2_3_3.setDescription("“准考证.docx”中，“中级会计实务”科目名称应修改字符宽度为“6个字符”");
                        score2_3_3.setSolution("");
                        score2_3_3.setTotalScore(0.8);
                        score2_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score2_3_3.setWrongInfoTemplet("当前考试时间栏中级科目“{key}”字符宽度设置错误");
                        JObject result2_3_3 = score2_3_3.getResult();
                        data.Add(result2_3_3);
                        totalScore += score2_3_3.getUserScore();
                        foreach (string wrong2_3_3 in score2_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong2_3_3);
                        }
                    }
                    catch (Exception e2_3_3)
                    {
                        wrongInfo.Add("评分点2.3.3异常!(" + e2_3_3.Message + ")");
                    }
                    #endregion

                    #region 2.4.1 表格中的文本字体是否均修改为“微软雅黑”，颜色是否均为“黑色”
                    try
                    {
                        // A range of cells in table 1, given by the numeric arguments, is checked
                        // together. rFonts_eastAsia is the East Asian slot of the run-font
                        // element, the one applied to Chinese characters, and color_val is the run
                        // colour; both must equal the reference.
                        ScorePoint score2_4_1 = new ScorePoint
                (
                        "2.4.1",
                        CheckPrs.CheckTableCellsParagraphProperties
                        (
                                ref user_doc, ref answer_doc, 1, 1, 1, 8, 1, new List<string>() { "rFonts_eastAsia", "color_val" }, 1, CheckPrs.Mode.EQUAL
                        )
                );
                        score2_4_1.setDescription("“准考证.docx”中，表格中的文本字体应均修改为“微软雅黑”，颜色为“黑色”");
                        score2_4_1.setSolution("");
                        score2_4_1.setTotalScore(0.8);
                        score2_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // {key} sits where a cell position appears in the message, so a failure is
                        // reported for a particular cell.
                        score2_4_1.setWrongInfoTemplet("当前表格第{key}单元格文本字体格式设置错误");
                        JObject result2_4_1 = score2_4_1.getResult();
                        data.Add(result2_4_1);
                        totalScore += score2_4_1.getUserScore();
                        foreach (string wrong2_4_1 in score2_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong2_4_1);
                        }
                    }
                    catch (Exception e2_4_1)
                    {
                        wrongInfo.Add("评分点2.4.1异常!(" + e2_4_1.Message + ")");
                    }
                    #endregion
                    #region 2.4.2 表格中的文本字号是否适当修改
                    try
                    {
                        ScorePoint score2_4_2 = new ScorePoint
                (
                        "2.4.2",
                         CheckPrs.CheckCustomProperties
                         (
                                 ref user_doc, ref answer_doc,
                                 delegate (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values)
                                 {
                                     // Scans rows 1 to 9 and columns 1 to 3 of table 1. values is
                                     // not reassigned here, and it gains sz_val only when some
                                     // cell's size differs from the literal "11磅". A cell with no
                                     // sz_val is skipped rather than counted as different.
                                     for (int r = 1; r <= 9; r++)
                                     {
                                         for (int x = 1; x <= 3; x++)
                                         {
                                             JObject jo = GetPrs.GetTableCellParagraphProperties(ref doc, 1, r, x, new List<string>() { "sz_val" });
                                             if (jo["sz_val"] != null)
                                             {
                                                 if (jo["sz_val"].ToString() != "11磅")
                                                 {
                                                     values["sz_val"] = true;
                                                     // break leaves only the column loop, and the row
                                                     // loop keeps running, but nothing later can clear
                                                     // the flag already set. If every size found equals
                                                     // "11磅", sz_val never appears and the EQUAL
                                                     // comparison is made with the key absent.
                                                     break;
                                                 }
                                             }
                                         }
                                     }
                                 },
                                 CheckPrs.Mode.EQUAL
                         )
                );
                        score2_4_2.setDescription("“准考证.docx”中，表格中的文本字号应做适当修改");
                        score2_4_2.setSolution("");
                        score2_4_2.setTotalScore(0.8);
                        score2_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score2_4_2.setWrongInfoTemplet("当前表格中的文本字号未适当修改");
                        JObject result2_4_2 = score2_4_2.getResult();
                        data.Add(result2_4_2);
                        totalScore += score2_4_2.getUserScore();
                        foreach (string wrong2_4_2 in score2_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong2_4_2);
                        }
                    }
                    catch (Exception e2_4_2)
                    {
                        wrongInfo.Add("评分点2.4.2异常!(" + e2_4_2.Message + ")");
                    }
                    #endregion

                    #region 2.5.1 当前在“贴照片处”是否插入考生照片，且插入的照片保持原图大小
                    try
                    {
                        ScorePoint score2_5_1 = new ScorePoint
                    (
                            "2.5.1",
                            CheckPrs.CheckCustomProperties
                            (
                                    ref user_doc, ref answer_doc,
                                    delegate (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values)
                                    {
                                        // Reads all field codes of the paragraph in row 2, column
                                        // 3 of table 1, the cell named 贴照片处 in the description.
                                        values = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 2, 3, new List<string>() { "all_field_codes" }, 1);
                                        // Both markers must appear in the same field-code text:
                                        // INCLUDEPICTURE and the literal {MERGEFIELD照片}, matched
                                        // character for character with spaces included. A null
                                        // value gives false instead of throwing.
                                        values["all_field_codes"] = (values["all_field_codes"] != null) && (values["all_field_codes"].ToString().Contains("INCLUDEPICTURE") && values["all_field_codes"].ToString().Contains("{MERGEFIELD照片}"));
                                    },
                                    CheckPrs.Mode.EQUAL
                            )
                    );
                        score2_5_1.setDescription("“准考证.docx”中，参照“准考证示例.png”图片，在“贴照片处”插入考生照片，且插入的照片保持原图大小");
                        score2_5_1.setSolution("");
                        score2_5_1.setTotalScore(1.0);
                        score2_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score2_5_1.setWrongInfoTemplet("当前表格中的考生照片未设置正确");
                        JObject result2_5_1 = score2_5_1.getResult();
                        data.Add(result2_5_1);
                        totalScore += score2_5_1.getUserScore();
                        foreach (string wrong2_5_1 in score2_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong2_5_1);
                        }
                    }
                    catch (Exception e2_5_1)
                    {
                        wrongInfo.Add("评分点2.5.1异常!(" + e2_5_1.Message + ")");
                    }
                    #endregion

                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }
            #endregion

            #region 个人准考证.docx

            // Second section, opened and closed the same way as the first; it carries one point,
            // so a failed open here costs at most 1.8.
            if (Common.Open(user_file_path, user_file1, ref user_doc1, ref openDocErrors))
            {
                if (Common.Open(answer_file_path, answer_file1, ref answer_doc1, ref openDocErrors))
                {
                    #region 2.6.1 当前是否为所属“门头沟区”、且报考中级全部三个科目（中级会计实务、财务管理、经济法）或报考高级科目（高级会计实务）的考生每人生成一份准考证，并以“个人准考证.docx”为文件名保存到考生文件夹下
                    try
                    {
                        ScorePoint score2_6_1 = new ScorePoint
                    (
                            "2.6.1",
                               CheckPrs.CheckCustomProperties
                                (
                                        ref user_doc1, ref answer_doc1,
                                        delegate (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values)
                                        {
                                            // Ten candidate names, each with value 1, are handed
                                            // to GetParagraphsExists. Its result replaces values,
                                            // so each name becomes a key whose result is compared
                                            // with the answer document.
                                            JObject keyValuePairs = new JObject { { "赵一", 1 }, { "钱二", 1 }, { "孙三", 1 }, { "周四", 1 }, { "吴五", 1 }, { "郑六", 1 }, { "王七", 1 }, { "冯八", 1 }, { "陈九", 1 }, { "褚十", 1 } };
                                            values = GetPrs.GetParagraphsExists(ref doc, keyValuePairs);
                                            // Adds a count key next to the name keys.
                                            // Elements<Table>() counts only tables that are direct
                                            // children of Body, so a table nested inside another
                                            // table is not included.
                                            values["count"] = doc.MainDocumentPart.Document.Body.Elements<Table>().Count();
                                        },
                                        CheckPrs.Mode.EQUAL
                                ))
                        {
                            // TotalScore 1.8 is the largest single weight in Check.
                            // WrongInfoTemplates gives count its own message and sends every other
                            // key to the default text, whose {key} names the candidate.
                            Description = "为所属“门头沟区”、且报考中级全部三个科目（中级会计实务、财务管理、经济法）或报考高级科目（高级会计实务）的考生每人生成一份准考证，并以“个人准考证.docx”为文件名保存到考生文件夹下",
                            TotalScore = 1.8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplates = new JObject { { "count", "当前生成的准考证数量错误" }, { "default", "当前未为考生“{key}”生成准考证" } }
                        }
                    ;
                        JObject result2_6_1 = score2_6_1.getResult();
                        data.Add(result2_6_1);
                        totalScore += score2_6_1.getUserScore();
                        foreach (string wrong2_6_1 in score2_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong2_6_1);
                        }
                    }
                    catch (Exception e2_6_1)
                    {
                        wrongInfo.Add("评分点2.6.1异常!(" + e2_6_1.Message + ")");
                    }
                    #endregion
                    Common.Close(ref answer_doc1);
                }
                Common.Close(ref user_doc1);
            }
            #endregion

            #region Word.docx

            // Third section: 12 points on Word.docx, with TotalScore values summing to 10.2.
            if (Common.Open(user_file_path, user_file2, ref user_doc2, ref openDocErrors))
            {
                if (Common.Open(answer_file_path, answer_file2, ref answer_doc2, ref openDocErrors))
                {
                    #region 3.1.1 文档中的所有手动换行符（软回车）是否已替换为段落标记（硬回车）
                    try
                    {
                        // Break counts of the two Word.docx copies are compared under Mode.EQUAL.
                        ScorePoint score3_1_1 = new ScorePoint
                    (
                        "3.1.1",
                            CheckPrs.CheckBreakCount
                            (
                                   ref user_doc2, ref answer_doc2, "", CheckPrs.Mode.EQUAL
                            )
                    );
                        score3_1_1.setDescription("“Word.docx”中，应将文档中的所有手动换行符（软回车）替换为段落标记（硬回车）");
                        score3_1_1.setSolution("");
                        score3_1_1.setTotalScore(1.0);
                        score3_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score3_1_1.setWrongInfoTemplet("当前未将所有“手动换行符”替换为“段落标记”");
                        JObject result3_1_1 = score3_1_1.getResult();
                        data.Add(result3_1_1);
                        totalScore += score3_1_1.getUserScore();
                        foreach (string wrong3_1_1 in score3_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong3_1_1);
                        }
                    }
                    catch (Exception e3_1_1)
                    {
                        wrongInfo.Add("评分点3.1.1异常!(" + e3_1_1.Message + ")");
                    }
                    #endregion

                    #region 3.2.1 在文号与通知标题之间是否存在横线
                    try
                    {
                        ScorePoint score3_2_1 = new ScorePoint
                   (
                           "3.2.1",
                            CheckPrs.CheckCustomProperties
                            (
                                ref user_doc2, ref answer_doc2,
                                delegate (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values)
                                {
                                    // Selects a paragraph with Common.GetParagraph and the index
                                    // 3. isNull guards a missing paragraph; when it returns early,
                                    // values keeps no rect key and the comparison is made without
                                    // it.
                                    MyOpenXmlElement myElement = new MyOpenXmlElement(Common.GetParagraph(ref doc, 3));
                                    if (myElement.isNull()) return;
                                    // Only the element name is tested here. Points 3.2.2 and 3.2.3
                                    // read attributes from the first rect of the same paragraph.
                                    values["rect"] = myElement.HasElement("rect");
                                },
                                CheckPrs.Mode.EQUAL
                            )
                   );
                        score3_2_1.setDescription("“Word.docx”中，在文号与通知标题之间应存在横线");
                        score3_2_1.setTotalScore(0.8);
                        score3_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score3_2_1.setWrongInfoTemplet("当前未插入横线或者插入横线的位置不正确");
                        JObject result3_2_1 = score3_2_1.getResult();
                        data.Add(result3_2_1);
                        totalScore += score3_2_1.getUserScore();
                        foreach (string wrong3_2_1 in score3_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong3_2_1);
                        }
                    }
                    catch (Exception e3_2_1)
                    {
                        wrongInfo.Add("评分点3.2.1异常!(" + e3_2_1.Message + ")");
                    }
                    #endregion
                    #region 3.2.2 横线的颜色是否修改为“标准红色”
                    try
                    {
                        ScorePoint score3_2_2 = new ScorePoint
                   (
                        "3.2.2",
                       CheckPrs.CheckCustomProperties
                        (
                                ref user_doc2, ref answer_doc2,
                                delegate (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values)
                                {
                                    MyOpenXmlElement myElement = new MyOpenXmlElement(Common.GetParagraph(ref doc, 3));
                                    if (myElement.isNull()) return;
                                    // Element("rect", 1) picks the first rect, and its fillcolor
                                    // attribute is read as written.
                                    values["颜色"] = myElement.Element("rect", 1).Value("fillcolor");
                                    // A fill given as the word red is rewritten to #FF0000, so the
                                    // named and hexadecimal forms of the same colour compare
                                    // equal. Other colour names are left as written.
                                    if (values["颜色"] != null && values["颜色"].ToString() == "red")
                                    {
                                        values["颜色"] = "#FF0000";
                                    }
                                },
                                CheckPrs.Mode.EQUAL
                        )
                   );
                        score3_2_2.setDescription("“Word.docx”中，横线的颜色应修改为“标准红色”");
                        score3_2_2.setTotalScore(0.8);
                        score3_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score3_2_2.setWrongInfoTemplet("当前插入横线的颜色设置错误");
                        JObject result3_2_2 = score3_2_2.getResult();
                        data.Add(result3_2_2);
                        totalScore += score3_2_2.getUserScore();
                        foreach (string wrong3_2_2 in score3_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong3_2_2);
                        }
                    }
                    catch (Exception e3_2_2)
                    {
                        wrongInfo.Add("评分点3.2.2异常!(" + e3_2_2.Message + ")");
                    }
                    #endregion
                    #region 3.2.3 横线的高度是否修改为“2磅”，宽为“40%”，对齐方式为“居中”
                    try
                    {
                        ScorePoint score3_2_3 = new ScorePoint
                   (
                        "3.2.3",
                        CheckPrs.CheckCustomProperties
                        (
                                ref user_doc2, ref answer_doc2,
                                delegate (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values)
                                {
                                    MyOpenXmlElement myElement = new MyOpenXmlElement(Common.GetParagraph(ref doc, 3));
                                    if (myElement.isNull()) return;
                                    // Height comes from the rect's style attribute, width from
                                    // hrpct and alignment from hralign, all from the first rect.
                                    // The keys are the Chinese labels that the 【{key}】 template
                                    // puts into the message.
                                    values["高度"] = myElement.Element("rect", 1).GetStyle("style_height");
                                    values["宽度"] = myElement.Element("rect", 1).Value("hrpct");
                                    values["对齐方式"] = myElement.Element("rect", 1).Value("hralign");
                                },
                                CheckPrs.Mode.EQUAL
                        )
                   );
                        score3_2_3.setDescription("“Word.docx”中，横线的高度应修改为“2磅”，宽为“40%”，对齐方式为“居中”");
                        score3_2_3.setTotalScore(0.8);
                        score3_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        score3_2_3.setWrongInfoTemplet("当前插入横线的【{key}】设置错误");
                        JObject result3_2_3 = score3_2_3.getResult();
                        data.Add(result3_2_3);
                        totalScore += score3_2_3.getUserScore();
                        foreach (string wrong3_2_3 in score3_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong3_2_3);
                        }
                    }
                    catch (Exception e3_2_3)
                    {
                        wrongInfo.Add("评分点3.2.3异常!(" + e3_2_3.Message + ")");
                    }
                    #endregion

                    #region 3.3.1 是否将“样式模板.docx”中的样式“标题、标题1、标题2、标题3、正文、项目符号、编号”替换本文档中的同名样式
                    try
                    {
                        // Seven styles are looked up by name: Word's built-in names for title,
                        // three headings and normal, plus two custom-named styles. Each is
                        // compared on ten paragraph and run keys.
                        ScorePoint score3_3_1 = new ScorePoint
                    (
                            "3.3.1",
                                CheckPrs.CheckStylesProperties
                                    (
                                            ref user_doc2, ref answer_doc2, new List<string> { "Title", "heading 1", "heading 2", "heading 3", "Normal", "项目符号", "编号" },
                                            new List<string>
                                            {
                                                            "spacing_beforeLines",
                                                            "spacing_after",
                                                            "ind_leftChars",
                                                            "ind_rightChars",
                                                            "contextualSpacing",
                                                            "numFmt_val",
                                                            "lvlJc_val",
                                                            "jc_val",
                                                            "smallCaps",
                                                            "sz_val"
                                            },
                                            true,
                                            CheckPrs.Mode.EQUAL
                                    )
                    );
                        score3_3_1.setDescription("“Word.docx”中，应将“样式模板.docx”中的样式“标题、标题1、标题2、标题3、正文、项目符号、编号”替换本文档中的同名样式");
                        score3_3_1.setSolution("");
                        score3_3_1.setTotalScore(1.0);
                        score3_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The per-key template covers the five built-in styles by name. The
                        // default entry, with {key}, covers any other style.
                        score3_3_1.setWrongInfoTemplet(new JObject { { "Title", "当前未将文档“样式模板.docx”中的【标题】样式的格式应用到“Word.docx”文档中的同名样式" }, { "heading 1", "当前未将文档“样式模板.docx”中的【标题1】样式的格式应用到“Word.docx”文档中的同名样式" }, { "heading 2", "当前未将文档“样式模板.docx”中的【标题2】样式的格式应用到“Word.docx”文档中的同名样式" }, { "heading 3", "当前未将文档“样式模板.docx”中的【标题3】样式的格式应用到“Word.docx”文档中的同名样式" }, { "Normal", "当前未将文档“样式模板.docx”中的【正文】样式的格式应用到“Word.docx”文档中的同名样式" }, { "default", "当前未将文档“样式模板.docx”中的【{key}】样式的格式应用到“Word.docx”文档中的同名样式" } });
                        score3_3_1.setWrongInfoTemplet("当前未将文档“样式模板.docx”中的样式的格式应用到“Word.docx”文档中的同名样式");
                        JObject result3_3_1 = score3_3_1.getResult();
                        data.Add(result3_3_1);
                        totalScore += score3_3_1.getUserScore();
                        foreach (string wrong3_3_1 in score3_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong3_3_1);
                        }
                    }
                    catch (Exception e3_3_1)
                    {
                        wrongInfo.Add("评分点3.3.1异常!(" + e3_3_1.Message + ")");
                    }
                    #endregion

                    #region 3.4.1 是否将文档中的蓝色文本转换为“分段流程”的SmartArt图形
                    try
                    {
                        ScorePoint score3_4_1 = new ScorePoint
                    (
                        "3.4.1",
                            CheckPrs.CheckCustomProperties
                            (
                                ref user_doc2, ref answer_doc2,
                                delegate (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values)
                                {
                                    // values starts as the layout read from the drawing named 图示.
                                    // The node texts found below are added to the same object, so
                                    // one comparison covers the layout and the texts together.
                                    values = GetPrs.GetDiagramLayout(ref doc, "图示");
                                    // The same drawing is looked up again to reach its diagram
                                    // relationship ids. Without a drawing, or without a
                                    // RelationshipIds element, only the layout values remain.
                                    Drawing drawing = Common.GetDrawing(ref doc, "图示");
                                    if (drawing != null && drawing.Descendants<RelationshipIds>().Any())
                                    {
                                        // The first RelationshipIds element carries the diagram's
                                        // part ids. DataPart is the id of the data-model part that
                                        // holds the node texts.
                                        var ids = drawing.Descendants<RelationshipIds>().First();
                                        if (ids.DataPart != null)
                                        {
                                            /*获取smartart图形数据*/
                                            DiagramDataPart dataPart = (DiagramDataPart)doc.MainDocumentPart.GetPartById(ids.DataPart + "");
                                            // Each link in the chain is tested before use, so a
                                            // diagram without a data model or point list simply
                                            // adds no text keys.
                                            if (dataPart != null && dataPart.DataModelRoot != null && dataPart.DataModelRoot.PointList != null)
                                            {
                                                /*获取所有文本内容 */
                                                foreach (var item in dataPart.DataModelRoot.PointList.Elements<Point>())
                                                {
                                                    // Points without a text body are skipped. Each
                                                    // remaining text becomes a key set to true, with
                                                    // trailing whitespace removed, so identical node
                                                    // texts collapse into one key.
                                                    if (item.TextBody != null && !item.TextBody.InnerText.Equals(""))
                                                    {
                                                        values[item.TextBody.InnerText.TrimEnd()] = true;
                                                    }
                                                }

                                            }
                                        }
                                    }
                                },
                                CheckPrs.Mode.EQUAL
                        )
                    );
                        score3_4_1.setDescription("“Word.docx”中，参考“流程图示例.png”图片，应将文档中的蓝色文本转换为“分段流程”的SmartArt图形");
                        score3_4_1.setSolution("");
                        score3_4_1.setTotalScore(1.0);
                        score3_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score3_4_1.setWrongInfoTemplet("当前蓝色文本未转换为“分段流程”流程图");
                        JObject result3_4_1 = score3_4_1.getResult();
                        data.Add(result3_4_1);
                        totalScore += score3_4_1.getUserScore();
                        foreach (string wrong3_4_1 in score3_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong3_4_1);
                        }
                    }
                    catch (Exception e3_4_1)
                    {
                        wrongInfo.Add("评分点3.4.1异常!(" + e3_4_1.Message + ")");
                    }
                    #endregion
                    #region 3.4.2 是否为SmartArt图形更改样式
                    try
                    {
                        ScorePoint score3_4_2 = new ScorePoint
                    (
                        "3.4.2",
                            CheckPrs.CheckCustomProperties
                            (
                                ref user_doc2, ref answer_doc2,
                                delegate (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values)
                                {
                                    // Each pair from GetDiagramStyle is tested against the literal
                                    // simple_10100. Any pair with another value sets type to true,
                                    // and an empty result leaves type unset.
                                    foreach (KeyValuePair<string, JToken> pair in GetPrs.GetDiagramStyle(ref doc, "图示"))
                                    {
                                        if (pair.Value.ToString() != "simple_10100")
                                        {
                                            values["type"] = true;
                                        }
                                    }
                                },
                                CheckPrs.Mode.EQUAL
                            )
                   );
                        score3_4_2.setDescription("“Word.docx”中，参考“流程图示例.png”图片，应为SmartArt图形更改样式");
                        score3_4_2.setSolution("");
                        score3_4_2.setTotalScore(0.8);
                        score3_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score3_4_2.setWrongInfoTemplet("当前SmartArt图形的样式未适当更改");
                        JObject result3_4_2 = score3_4_2.getResult();
                        data.Add(result3_4_2);
                        totalScore += score3_4_2.getUserScore();
                        foreach (string wrong3_4_2 in score3_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong3_4_2);
                        }
                    }
                    catch (Exception e3_4_2)
                    {
                        wrongInfo.Add("评分点3.4.2异常!(" + e3_4_2.Message + ")");
                    }
                    #endregion
                    #region 3.4.3 是否为SmartArt图形更改颜色
                    try
                    {
                        ScorePoint score3_4_3 = new ScorePoint
                         (
                         "3.4.3",
                              CheckPrs.CheckCustomProperties
                              (
                                  ref user_doc2, ref answer_doc2,
                                  delegate (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values)
                                  {
                                      foreach (KeyValuePair<string, JToken> pair in GetPrs.GetDiagramColors(ref doc, "图示"))
                                      {
                                          // A substring test rather than equality: a colour value
                                          // that contains accent1_11200 anywhere counts as
                                          // unchanged, and any other value sets color to true.
                                          if (!pair.Value.ToString().Contains("accent1_11200"))
                                          {
                                              values["color"] = true;
                                          }
                                      }
                                  },
                                  CheckPrs.Mode.EQUAL
                              )
                         );
                        score3_4_3.setDescription("“Word.docx”中，参考“流程图示例.png”图片，应为SmartArt图形更改颜色");
                        score3_4_3.setSolution("");
                        score3_4_3.setTotalScore(0.8);
                        score3_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score3_4_3.setWrongInfoTemplet("当前SmartArt图形的颜色未更改");
                        JObject result3_4_3 = score3_4_3.getResult();
                        data.Add(result3_4_3);
                        totalScore += score3_4_3.getUserScore();
                        foreach (string wrong3_4_3 in score3_4_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong3_4_3);
                        }
                    }
                    catch (Exception e3_4_3)
                    {
                        wrongInfo.Add("评分点3.4.3异常!(" + e3_4_3.Message + ")");
                    }
                    #endregion

                    #region 3.5.1 是否为附件标题“1.北京市......条件”添加超链接至考生文件夹下的同名文档；
                    try
                    {
                        ScorePoint score3_5_1 = new ScorePoint
                (
                                "3.5.1",
                                    CheckPrs.CheckCustomProperties
                                    (
                                            ref user_doc2, ref answer_doc2,
                                            delegate (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values)
                                            {
                                                // Finds the paragraph by its text using
                                                // Common.MatchMode.Text, with -1 passed through. Two
                                                // forms of link are accepted, a hyperlink element or
                                                // a HYPERLINK field, and either one sets hyperlink
                                                // to true.
                                                MyOpenXmlElement myElement = new MyOpenXmlElement(Common.GetParagraph(ref doc, "北京市会计专业技术中、高级资格考试报名条件", -1, Common.MatchMode.Text));
                                                if (!myElement.isNull() && myElement.HasElement("hyperlink") && myElement.Element("hyperlink", 1).InnerText.Contains("北京市会计专业技术中、高级资格考试报名条件"))
                                                {
                                                    // Takes the relationship id of the first hyperlink
                                                    // element and looks up the matching
                                                    // HyperlinkRelationship. Its URI only has to contain
                                                    // the file name, so relative and absolute targets
                                                    // ending in that name both pass.
                                                    var rId = myElement.Element("hyperlink", 1).Value("id");
                                                    HyperlinkRelationship hyperlinkRelation = doc.MainDocumentPart.HyperlinkRelationships.Where(h => h.Id == rId).FirstOrDefault();
                                                    if (hyperlinkRelation.Uri.ToString().Contains("高级资格考试报名条件.docx"))
                                                    {
                                                        values["hyperlink"] = true;
                                                    }
                                                }

                                                // Second route, for a link stored as a field rather
                                                // than a hyperlink element. It runs even when the
                                                // first route already succeeded, which can only
                                                // write the same true again.
                                                if (!myElement.isNull())
                                                {
                                                    string fieldCodeValue = "";
                                                    // Field-code text can be split across several runs,
                                                    // so non-empty pieces are joined in document order
                                                    // before searching. The joined text must contain
                                                    // both HYPERLINK and the title.
                                                    foreach (FieldCode item in (myElement.OpenXmlElement as Paragraph).Descendants<FieldCode>().Where(para => para.InnerText.Length > 0))
                                                    {
                                                        fieldCodeValue += item.InnerText;
                                                    }
                                                    if (fieldCodeValue.Contains("HYPERLINK") && fieldCodeValue.Contains("北京市会计专业技术中、高级资格考试报名条件"))
                                                    {
                                                        values["hyperlink"] = true;
                                                    }
                                                }
                                            },
                                            CheckPrs.Mode.EQUAL
                                    ))
                                    {
                                        Description = "“Word.docx”中，应为附件标题“1.北京市......条件”添加超链接至考生文件夹下的同名文档",
                                        TotalScore = 0.8,
                                        MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                        WrongInfoTemplate = "当前第1个附件标题超链接设置错误"
                                    }
                            ;
                        JObject result3_5_1 = score3_5_1.getResult();
                        data.Add(result3_5_1);
                        totalScore += score3_5_1.getUserScore();
                        foreach (string wrong3_5_1 in score3_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong3_5_1);
                        }
                    }
                    catch (Exception e3_5_1)
                    {
                        wrongInfo.Add("评分点3.5.1异常!(" + e3_5_1.Message + ")");
                    }
                    #endregion
                    #region 3.5.2 是否为附件标题“2.北京市......地点”添加超链接至考生文件夹下的同名文档
                    try
                    {
                        ScorePoint score3_5_2 = new ScorePoint
                (
                    "3.5.2",
                        CheckPrs.CheckCustomProperties
                        (
                                ref user_doc2, ref answer_doc2,
                                delegate (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values)
                                {
                                    // Same two routes as 3.5.1 for the second title, with 1 passed
                                    // instead of -1, but the field-code route sits in an else. It
                                    // runs only when the hyperlink-element test fails, so a
                                    // hyperlink element with the right text but a non-matching URI
                                    // leaves hyperlink unset.
                                    MyOpenXmlElement myElement = new MyOpenXmlElement(Common.GetParagraph(ref doc, "北京市会计专业技术中、高级资格考试现场审核地点", 1, Common.MatchMode.Text));
                                    if (!myElement.isNull() && myElement.HasElement("hyperlink") && myElement.Element("hyperlink", 1).InnerText.Contains("北京市会计专业技术中、高级资格考试现场审核地点"))
                                    {
                                        var rId = myElement.Element("hyperlink", 1).Value("id");
                                        HyperlinkRelationship hyperlinkRelation = doc.MainDocumentPart.HyperlinkRelationships.Where(h => h.Id == rId).FirstOrDefault();
                                        if (hyperlinkRelation.Uri.ToString().Contains("高级资格考试现场审核地点.docx"))
                                        {
                                            // return ends the delegate as soon as the hyperlink
                                            // element route credits the link.
                                            values["hyperlink"] = true; return;
                                        }
                                    }
                                    else if (!myElement.isNull())
                                    {
                                        string fieldCodeValue = "";
                                        foreach (FieldCode item in (myElement.OpenXmlElement as Paragraph).Descendants<FieldCode>().Where(para => para.InnerText.Length > 0))
                                        {
                                            fieldCodeValue += item.InnerText;
                                        }
                                        if (fieldCodeValue.Contains("HYPERLINK") && fieldCodeValue.Contains("北京市会计专业技术中、高级资格考试现场审核地点"))
                                        {
                                            values["hyperlink"] = true;
                                        }

                                    }
                                },
                                CheckPrs.Mode.EQUAL
                        ))
                        {
                            Description = "“Word.docx”中，应为附件标题“2.北京市......地点”添加超链接至考生文件夹下的同名文档",
                            TotalScore = 0.8,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前第2个附件标题超链接设置错误"
                        }
                ;
                        JObject result3_5_2 = score3_5_2.getResult();
                        data.Add(result3_5_2);
                        totalScore += score3_5_2.getUserScore();
                        foreach (string wrong3_5_2 in score3_5_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong3_5_2);
                        }
                    }
                    catch (Exception e3_5_2)
                    {
                        wrongInfo.Add("评分点3.5.2异常!(" + e3_5_2.Message + ")");
                    }
                    #endregion
                    #region 3.5.3 访问前、访问后超链接的颜色格式是否设置正确
                    try
                    {
                        ScorePoint score3_5_3 = new ScorePoint
                   (
                       "3.5.3",
                            CheckPrs.CheckThemeProperties
                            (
                                    ref user_doc2, ref answer_doc2, new List<string>() { "clrScheme_hlink_srgbClr_val", "clrScheme_folHlink_srgbClr_val" }, CheckPrs.Mode.EQUAL
                            )
                   );
                        score3_5_3.setDescription("“Word.docx”中，应将超链接格式修改为访问前“标准紫色”，访问后为“标准红色”");
                        score3_5_3.setSolution("");
                        score3_5_3.setTotalScore(0.8);
                        score3_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score3_5_3.setWrongInfoTemplet("当前超链接格式设置错误");
                        JObject result3_5_3 = score3_5_3.getResult();
                        data.Add(result3_5_3);
                        totalScore += score3_5_3.getUserScore();
                        foreach (string wrong3_5_3 in score3_5_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong3_5_3);
                        }
                    }
                    catch (Exception e3_5_3)
                    {
                        wrongInfo.Add("评分点3.5.3异常!(" + e3_5_3.Message + ")");
                    }
                    #endregion

                    #region 3.6.1 是否在文档的最后存在图标形式的“个人准考证.docx”
                    try
                    {
                        ScorePoint score3_6_1 = new ScorePoint
                (
                        "3.6.1",
                            CheckPrs.CheckCustomProperties
                            (
                                    ref user_doc2, ref answer_doc2,
                                    delegate (ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, ref JObject values)
                                    {
                                        // Locates the paragraph containing 准考证打印 with -1 passed
                                        // through. If none is found, values gets no OleObject key.
                                        Paragraph paraph = Common.GetParagraph(ref doc, "准考证打印", -1, Common.MatchMode.Text);
                                        if (paraph == null) return;
                                        string relationShipId = "", oleRelationShipId = "";
                                        // The object may sit in that paragraph or the next one.
                                        // When the found paragraph has no OLEObject, only its next
                                        // sibling paragraph is examined instead.
                                        if (!(new MyOpenXmlElement(paraph).HasElement("OLEObject")))
                                        {
                                            paraph = paraph.NextSibling<Paragraph>();
                                        }

                                        // When the object is displayed as an icon, the last VML
                                        // ImageData in the paragraph supplies the relationship id
                                        // of the icon picture. Other display aspects leave that id
                                        // empty.
                                        if (new MyOpenXmlElement(paraph).Element("OLEObject", 1).Value("DrawAspect") == "Icon")
                                        {
                                            if (paraph.Descendants<ImageData>().Any())
                                            {
                                                relationShipId = paraph.Descendants<ImageData>().LastOrDefault().RelationshipId + "";
                                            }
                                        }
                                        // An embedded object passes when the icon picture's id
                                        // resolves to an ImagePart. The embedded file's name is
                                        // not tested on this route.
                                        if (new MyOpenXmlElement(paraph).Element("OLEObject", 1).Value("Type") == "Embed")
                                        {
                                            oleRelationShipId = new MyOpenXmlElement(paraph).Element("OLEObject", 1).Value("id");
                                            if (relationShipId != "" && relationShipId != null)
                                            {
                                                ImagePart imagePart = (ImagePart)doc.MainDocumentPart.GetPartById(relationShipId + "");
                                                if (imagePart != null) { values["OleObject"] = true; return; }
                                            }
                                        }
                                        else if (new MyOpenXmlElement(paraph).Element("OLEObject", 1).Value("Type") == "Link")
                                        {
                                            oleRelationShipId = new MyOpenXmlElement(paraph).Element("OLEObject", 1).Value("id");
                                            // A linked object passes when its OLE relationship is
                                            // a reference relationship whose URI contains
                                            // 个人准考证.docx. Icon display is not required on this
                                            // route, because relationShipId is not consulted.
                                            if (oleRelationShipId != "" && oleRelationShipId != null && doc.MainDocumentPart.GetReferenceRelationship(oleRelationShipId).Uri.ToString().Contains("个人准考证.docx"))
                                            {
                                                values["OleObject"] = true;
                                            }
                                        }
                                    },
                                    CheckPrs.Mode.EQUAL
                            )
                );

                        score3_6_1.setDescription("“Word.docx”中，在文档的最后应存在图标形式的“个人准考证.docx”");
                        score3_6_1.setSolution("");
                        score3_6_1.setTotalScore(0.8);
                        score3_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score3_6_1.setWrongInfoTemplet("当前文档最后，未正确以图标形式嵌入“个人准考证.docx”");
                        JObject result3_6_1 = score3_6_1.getResult();
                        data.Add(result3_6_1);
                        totalScore += score3_6_1.getUserScore();
                        foreach (string wrong3_6_1 in score3_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong3_6_1);
                        }
                    }
                    catch (Exception e3_6_1)
                    {
                        wrongInfo.Add("评分点3.6.1异常!(" + e3_6_1.Message + ")");
                    }
                    #endregion
                    // Closing the answer copy first mirrors the nested open order, and the user
                    // copy is released after it.
                    Common.Close(ref answer_doc2);
                }
                Common.Close(ref user_doc2);
            }

            #endregion

            //返回处理结果
            if (data.HasValues)
            {
                // data is added only when at least one point completed. If every open failed, the
                // result has no data key at all, yet Count and Score are still present as 0.
                result.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                // Present only when an open failed; a consumer must treat a missing key as no
                // errors.
                result.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                // Likewise present only when some point produced a message or an exception.
                result.Add("WrongInfo", wrongInfo);
            }
            // Number of completed points, at most 35 when all three sections open and nothing
            // throws.
            result.Add("Count", data.Count);
            // The TotalScore values set above add up to 30.0: 18.0 for the first section, 1.8 for
            // the second and 10.2 for the third.
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }

    }
}
