/*
 * Grades a submitted ET.xlsx workbook against a reference answer workbook and returns a JSON
 * report. Check opens the user file and then the answer file through Common.Open, and runs thirty
 * score points in a fixed order, each inside its own try/catch. Each point builds a ScorePoint
 * from a CheckPrs comparison, or from a custom delegate passed to CheckCustomProperties, and gives
 * it a description, a maximum score, a wrong-answer template and a marking mode. Every point that
 * finishes appends its result to data, its score to totalScore and its messages to wrongInfo.
 * These instance fields are the shared state that Check copies into results at the end, after
 * closing the answer document and then the user document.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Office.Excel;
using DocumentFormat.OpenXml.Office2010.Excel;
using DrawingC = DocumentFormat.OpenXml.Drawing.Charts;
using SpreadSheetValues = DocumentFormat.OpenXml.Drawing.Charts.Values; // Solved conflict "Values" reference.
using Filter = DocumentFormat.OpenXml.Spreadsheet.Filter;
using CustomFilters = DocumentFormat.OpenXml.Spreadsheet.CustomFilters;
using CustomFilter = DocumentFormat.OpenXml.Spreadsheet.CustomFilter;

namespace Excel.Questions
{
    /// <summary>
    /// Grading state lives in instance fields rather than locals, so one Check call fills data,
    /// wrongInfo, openDocErrors and totalScore on the same instance. A second Check on the same
    /// object would start from the first call's totals and arrays. Its results.Add("data", ...)
    /// would then throw, because Newtonsoft's JObject.Add rejects a property name that already
    /// exists.
    /// </summary>
    class question_143406
    {
        /// <summary>
        /// The report that Check returns. data, OpenDocErrors, WrongInfo and Count are added only
        /// when there is something to put in them, while Score and Style are added whenever control
        /// reaches the end of Check.
        /// </summary>
        JObject results = new JObject();
        JArray data = new JArray();             // Score point data info.
        JArray openDocErrors = new JArray();    // File open error info.
        JArray wrongInfo = new JArray();        // Wrong information description.
        /// <summary>
        /// Starts at the default 0.0. Each score point adds its getUserScore after its result has
        /// been recorded in data. The maximums set through setTotalScore add up to 30: ten
        /// column-width points at 0.5 give 5, and the other twenty points give 25.
        /// </summary>
        double totalScore;                 // Get score in this question.

        /// <summary>
        /// user_file and answer_file are passed to Common.Open along with the matching path
        /// argument, and all three constants hold the same workbook name.
        /// </summary>
        private const string user_file = @"ET.xlsx";
        private const string source_file = @"ET.xlsx";
        private const string answer_file = @"ET.xlsx";

        /// <summary>
        /// Filled by Common.Open through its ref parameter, read by ref in every score point while
        /// open, then closed and set to null at the end of the outer branch of Check.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        /// <summary>
        /// Filled by the second Common.Open call only after the user workbook opened. It is closed
        /// and cleared inside that branch, before the user workbook is closed.
        /// </summary>
        private SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns the same constant text on every call and inspects neither files nor state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Scoring runs only when both workbooks open. If the user file fails to open, no point
        /// runs and the answer file is never opened. If only the answer file fails, the user file
        /// is still closed. In both cases the method still reaches the result assembly below, so
        /// the report carries Score (0 on a fresh instance) and Style, plus OpenDocErrors if
        /// Common.Open put entries in the array it received by ref. Every point is isolated by its
        /// own catch, so one failing point never stops the later ones.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region
            SharedStrings score_point_meta_data = new SharedStrings();
            #endregion

            // 校验并打开用户提交的答题文件.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {
                // 校验并打开参考答案文件.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors,false))
                {
                    #region 评分点

                    /// 第1部分：列宽
                    //评分点1.1
                    try
                    {
                        // Columns are numbered from 1 here, matching the letters in each
                        // description: 1 is A and 10 is J. The same column appears as both the
                        // start and the end index, so each point looks at a single column.
                        // CheckColumnWidth runs as the argument of the ScorePoint constructor. Any
                        // exception it throws therefore reaches the catch below before anything
                        // has been added to data or totalScore.
                        ScorePoint sp_1_1 = new ScorePoint("1.1", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "员工绩效汇总", 1, 1, CheckPrs.CheckMode.Equal, 1, 40));
                        sp_1_1.setDescription("在“ET.xlsx”工作簿中，“员工绩效汇总”工作表的A列列宽应设置为“8字符”");
                        sp_1_1.setSolution(" ");
                        sp_1_1.setTotalScore(0.5);
                        // {userValue} marks the slot for the user's width inside the message.
                        // Points 7.1.2 and later use the same brace style for {key} and
                        // {refValue}.
                        sp_1_1.setWrongInfoTemplet("当前A列列宽为{userValue}字符");
                        // Every score point in this method uses this same marking mode, so the
                        // points differ only in what they collect and how they word their
                        // messages.
                        sp_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Walks every entry the check collected for the user workbook. If any
                        // entry's text is exactly "8.5", the message switches to one saying column
                        // A was not changed. The test compares ToString output, so only that exact
                        // text triggers it: a width read as 8.4999 keeps the default template with
                        // its {userValue} slot.
                        foreach (var item in sp_1_1.getUserData())
                        {
                            if (item.Value.ToString() == "8.5")
                            {
                                // This call comes after the default template was set, so the later
                                // call's text is the one left in place for this point.
                                sp_1_1.setWrongInfoTemplet("当前A列列宽未做修改");
                            }
                        }
                        // The result is recorded in data before the score is added and before the
                        // messages are copied. If getUserScore or getWrongInfo throws, data
                        // already holds this point while totalScore and wrongInfo may not reflect
                        // it.
                        data.Add(sp_1_1.getResult());
                        totalScore += sp_1_1.getUserScore();
                        // Each string from getWrongInfo is copied into the shared wrongInfo array,
                        // so the final report lists messages in score-point order. Exception
                        // messages from the catch blocks are interleaved in the same order.
                        foreach (string item in sp_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception from the steps above becomes a single message that names
                        // the point and carries the exception's Message. The point adds nothing to
                        // totalScore unless the exception came after the score had already been
                        // added.
                        wrongInfo.Add($"评分点1.1异常!({e.Message})");
                    }
                    //评分点1.2
                    try
                    {
                        // Same pattern as 1.1, for column 2 (B). Exactly "8.5" again switches to
                        // the unchanged-width message, and the maximum is again 0.5.
                        ScorePoint sp_1_2 = new ScorePoint("1.2", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "员工绩效汇总", 2, 2, CheckPrs.CheckMode.Equal, 1, 40));
                        sp_1_2.setDescription("“员工绩效汇总”工作表的B列列宽应设置为“10字符”");
                        sp_1_2.setSolution(" ");
                        sp_1_2.setTotalScore(0.5);
                        sp_1_2.setWrongInfoTemplet("当前B列的列宽为{userValue}字符");
                        sp_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        foreach (var item in sp_1_2.getUserData())
                        {
                            if (item.Value.ToString() == "8.5")
                            {
                                sp_1_2.setWrongInfoTemplet("当前B列列宽未做修改");
                            }
                        }
                        data.Add(sp_1_2.getResult());
                        totalScore += sp_1_2.getUserScore();
                        foreach (string item in sp_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)

                    {
                        wrongInfo.Add($"评分点1.2异常!({e.Message})");
                    }
                    //评分点1.3
                    try
                    {
                        // Same pattern for column 3 (C), with "8.5" as the text that selects the
                        // unchanged-width message.
                        ScorePoint sp_1_3 = new ScorePoint("1.3", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "员工绩效汇总", 3, 3, CheckPrs.CheckMode.Equal, 1, 40));
                        sp_1_3.setDescription("“员工绩效汇总”工作表的C列列宽应设置为“6字符”");
                        sp_1_3.setSolution(" ");
                        sp_1_3.setTotalScore(0.5);
                        sp_1_3.setWrongInfoTemplet("当前C列的列宽为{userValue}字符");
                        sp_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        foreach (var item in sp_1_3.getUserData())
                        {
                            if (item.Value.ToString() == "8.5")
                            {
                                sp_1_3.setWrongInfoTemplet("当前C列列宽未做修改");
                            }
                        }
                        data.Add(sp_1_3.getResult());
                        totalScore += sp_1_3.getUserScore();
                        foreach (string item in sp_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点1.3异常!({e.Message})");
                    }
                    //评分点1.4
                    try
                    {
                        // Same pattern for column 4 (D), with "8.5" as the trigger text.
                        ScorePoint sp_1_4 = new ScorePoint("1.4", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "员工绩效汇总", 4, 4, CheckPrs.CheckMode.Equal, 1, 40));
                        sp_1_4.setDescription("“员工绩效汇总”工作表的D列列宽应设置为“8字符”");
                        sp_1_4.setSolution(" ");
                        sp_1_4.setTotalScore(0.5);
                        sp_1_4.setWrongInfoTemplet("当前D列的列宽为{userValue}字符");
                        sp_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        foreach (var item in sp_1_4.getUserData())
                        {
                            if (item.Value.ToString() == "8.5")
                            {
                                sp_1_4.setWrongInfoTemplet("当前D列列宽未做修改");
                            }
                        }
                        data.Add(sp_1_4.getResult());
                        totalScore += sp_1_4.getUserScore();
                        foreach (string item in sp_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点1.4异常!({e.Message})");
                    }
                    //评分点1.5
                    try
                    {
                        // Same pattern for column 5 (E), still triggered by "8.5".
                        ScorePoint sp_1_5 = new ScorePoint("1.5", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "员工绩效汇总", 5, 5, CheckPrs.CheckMode.Equal, 1, 40));
                        sp_1_5.setDescription("“员工绩效汇总”工作表的E列列宽应设置为“16字符”");
                        sp_1_5.setSolution(" ");
                        sp_1_5.setTotalScore(0.5);
                        sp_1_5.setWrongInfoTemplet("当前E列的列宽为{userValue}字符");
                        sp_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        foreach (var item in sp_1_5.getUserData())
                        {
                            if (item.Value.ToString() == "8.5")
                            {
                                sp_1_5.setWrongInfoTemplet("当前E列列宽未做修改");
                            }
                        }
                        data.Add(sp_1_5.getResult());
                        totalScore += sp_1_5.getUserScore();
                        foreach (string item in sp_1_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点1.5异常!({e.Message})");
                    }
                    //评分点1.6
                    try
                    {
                        // Same pattern for column 6 (F), but the text that selects the
                        // unchanged-width message differs from A–E.
                        ScorePoint sp_1_6 = new ScorePoint("1.6", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "员工绩效汇总", 6, 6, CheckPrs.CheckMode.Equal, 1, 40));
                        sp_1_6.setDescription("“员工绩效汇总”工作表的F列列宽应设置为“12字符”");
                        sp_1_6.setSolution(" ");
                        sp_1_6.setTotalScore(0.5);
                        sp_1_6.setWrongInfoTemplet("当前F列的列宽为{userValue}字符");
                        sp_1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        foreach (var item in sp_1_6.getUserData())
                        {
                            // For F the exact text compared is "12.5" rather than "8.5", so a user
                            // width of 8.5 in this column keeps the default template.
                            if (item.Value.ToString() == "12.5")
                            {
                                sp_1_6.setWrongInfoTemplet("当前F列列宽未做修改");
                            }
                        }
                        data.Add(sp_1_6.getResult());
                        totalScore += sp_1_6.getUserScore();
                        foreach (string item in sp_1_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点1.6异常!({e.Message})");
                    }
                    //评分点1.7
                    try
                    {
                        // Same pattern for column 7 (G). From G through J the unchanged-width
                        // trigger is "7.375".
                        ScorePoint sp_1_7 = new ScorePoint("1.7", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "员工绩效汇总", 7, 7, CheckPrs.CheckMode.Equal, 1, 40));
                        sp_1_7.setDescription("“员工绩效汇总”工作表的G列列宽应设置为“8字符”");
                        sp_1_7.setSolution(" ");
                        sp_1_7.setTotalScore(0.5);
                        sp_1_7.setWrongInfoTemplet("当前G列的列宽为{userValue}字符");
                        sp_1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        foreach (var item in sp_1_7.getUserData())
                        {
                            // The comparison is on ToString text, so only exactly "7.375" selects
                            // the unchanged message for G.
                            if (item.Value.ToString() == "7.375")
                            {
                                sp_1_7.setWrongInfoTemplet("当前G列列宽未做修改");
                            }
                        }
                        data.Add(sp_1_7.getResult());
                        totalScore += sp_1_7.getUserScore();
                        foreach (string item in sp_1_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点1.7异常!({e.Message})");
                    }
                    //评分点1.8
                    try
                    {
                        // Same pattern for column 8 (H), with "7.375" as the trigger text.
                        ScorePoint sp_1_8 = new ScorePoint("1.8", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "员工绩效汇总", 8, 8, CheckPrs.CheckMode.Equal, 1, 40));
                        sp_1_8.setDescription("“员工绩效汇总”工作表的H列列宽应设置为“8字符”");
                        sp_1_8.setSolution(" ");
                        sp_1_8.setTotalScore(0.5);
                        sp_1_8.setWrongInfoTemplet("当前H列的列宽为{userValue}字符");
                        sp_1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        foreach (var item in sp_1_8.getUserData())
                        {
                            if (item.Value.ToString() == "7.375")
                            {
                                sp_1_8.setWrongInfoTemplet("当前H列列宽未做修改");
                            }
                        }
                        data.Add(sp_1_8.getResult());
                        totalScore += sp_1_8.getUserScore();
                        foreach (string item in sp_1_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点1.8异常!({e.Message})");
                    }
                    //评分点1.9
                    try
                    {
                        // Same pattern for column 9 (I), with "7.375" as the trigger text.
                        ScorePoint sp_1_9 = new ScorePoint("1.9", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "员工绩效汇总", 9, 9, CheckPrs.CheckMode.Equal, 1, 40));
                        sp_1_9.setDescription("“员工绩效汇总”工作表的I列列宽应设置为“32字符”");
                        sp_1_9.setSolution(" ");
                        sp_1_9.setTotalScore(0.5);
                        sp_1_9.setWrongInfoTemplet("当前I列的列宽为{userValue}字符");
                        sp_1_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        foreach (var item in sp_1_9.getUserData())
                        {
                            if (item.Value.ToString() == "7.375")
                            {
                                sp_1_9.setWrongInfoTemplet("当前I列列宽未做修改");
                            }
                        }
                        data.Add(sp_1_9.getResult());
                        totalScore += sp_1_9.getUserScore();
                        foreach (string item in sp_1_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点1.9异常!({e.Message})");
                    }
                    //评分点1.10
                    try
                    {
                        // Same pattern for column 10 (J), with "7.375" as the trigger text. This
                        // is the last of the ten 0.5-point width checks, which together are worth
                        // 5.
                        ScorePoint sp_1_10 = new ScorePoint("1.10", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "员工绩效汇总", 10, 10, CheckPrs.CheckMode.Equal, 1, 40));
                        sp_1_10.setDescription("“员工绩效汇总”工作表的J列列宽应设置为“8字符”");
                        sp_1_10.setSolution(" ");
                        sp_1_10.setTotalScore(0.5);
                        sp_1_10.setWrongInfoTemplet("当前J列的列宽为{userValue}字符");
                        sp_1_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        foreach (var item in sp_1_10.getUserData())
                        {
                            if (item.Value.ToString() == "7.375")
                            {
                                sp_1_10.setWrongInfoTemplet("当前J列列宽未做修改");
                            }
                        }
                        data.Add(sp_1_10.getResult());
                        totalScore += sp_1_10.getUserScore();
                        foreach (string item in sp_1_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点1.10异常!({e.Message})");
                    }

                    /// 第2部分：单元格格式
                    //评分点2
                    try
                    {
                        // No format string is passed, only the two documents, the sheet and the
                        // range F2:F201. The expected yyyy-mm-dd code must therefore come from the
                        // answer workbook, and the comparison uses CheckMode.Equal.
                        ScorePoint sp_2 = new ScorePoint("2", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "员工绩效汇总", "F2:F201", CheckPrs.CheckMode.Equal));
                        sp_2.setDescription("在“员工绩效汇总”工作表中，F2:F201区域的单元格格式应设置为自定义类型的“yyyy-mm-dd”");
                        sp_2.setSolution(" ");
                        sp_2.setTotalScore(1);
                        sp_2.setWrongInfoTemplet("当前在“员工绩效汇总”工作表中，F2:F201区域的单元格格式设置错误");
                        sp_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_2.getResult());
                        totalScore += sp_2.getUserScore();
                        foreach (string item in sp_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点2异常!({e.Message})");
                    }

                    /// 第3部分：条件格式
                    //评分点3
                    try
                    {
                        // The conditional formatting on B2:B201 is compared with the answer
                        // workbook using CheckMode.Equal. The duplicate-value rule and its fill
                        // and text colours are taken from the answer, not from this code. The true
                        // argument is passed as it stands.
                        ScorePoint sp_3 = new ScorePoint("3", CheckPrs.CheckCellConditionalFormattingAllRuleExtra(ref user_doc, ref answer_doc, "员工绩效汇总", "B2:B201", true, CheckPrs.CheckMode.Equal));
                        sp_3.setDescription("在“员工绩效汇总”工作表中，B2:B201区域包含重复值的单元格应显示为“浅红填充色深红色文本”");
                        sp_3.setSolution(" ");
                        sp_3.setTotalScore(1.5);
                        sp_3.setWrongInfoTemplet("当前“员工绩效汇总”工作表中“姓名”列中包含重复值的条件格式设置错误");
                        sp_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_3.getResult());
                        totalScore += sp_3.getUserScore();
                        foreach (string item in sp_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点3异常!({e.Message})");
                    }

                    /// 第4部分：数据有效性
                    //评分点4.1
                    try
                    {
                        // The delegate's only inputs are the document it is handed and the values
                        // object it fills, so what it adds depends on that document alone.
                        ScorePoint sp_4_1 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // dataV holds the validation that GetSheetDataValidations reports for
                            // J2:J201. A missing key reads as null through the JObject indexer,
                            // which is why each lookup is checked for null before ToString.
                            JObject dataV = GetPrs.GetSheetDataValidations(ref doc, "员工绩效汇总", "J2:J201");
                            // The list type must match exactly. Any other validation type, or
                            // none, leaves values empty.
                            if (dataV["type"] != null && dataV["type"].ToString() == "list")
                            {
                                // Both options are accepted in either order by substring. A
                                // formula1 of "确认,待确认" or "待确认,确认" passes, as does a list holding
                                // more items around the pair. "确认, 待确认" with a space after the
                                // comma matches neither substring and fails.
                                if (dataV["formula1"] != null && (dataV["formula1"].ToString().Contains("待确认,确认") || dataV["formula1"].ToString().Contains("确认,待确认")))
                                {
                                    // At most one key is added, and only when both conditions
                                    // hold, so JObject.Add never meets a duplicate here. The key
                                    // text is used as it stands.
                                    values.Add("type,formulal", true);
                                }
                            }
                        }
                        ));
                        sp_4_1.setDescription("“员工绩效汇总”工作表的“状态”列（J2:J201）插入的下拉列表中，应包括“确认”和“待确认”两个选项");
                        sp_4_1.setSolution(" ");
                        sp_4_1.setTotalScore(1.0);
                        sp_4_1.setWrongInfoTemplet("当前“员工绩效汇总”工作表中“状态”列中未插入下拉列表，或其下拉列表内容与答案不一致");
                        sp_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_4_1.getResult());
                        totalScore += sp_4_1.getUserScore();
                        foreach (string item in sp_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.1异常!({e.Message})");
                    }
                    //评分点4.2
                    try
                    {
                        // Compares the error-alert settings of the validation on J2:J201 with
                        // those in the answer workbook. The expected message text comes from the
                        // answer, not from this code.
                        ScorePoint sp_4_2 = new ScorePoint("4.2", CheckPrs.CheckDataValidationWarnings(ref user_doc, ref answer_doc, "员工绩效汇总", "J2:J201", CheckPrs.CheckMode.Equal));
                        sp_4_2.setDescription("“员工绩效汇总”工作表的“状态”列（J2:J201）设置的出错警告，错误信息应显示为“输入内容不规范，请通过下拉列表选择”字样");
                        sp_4_2.setSolution(" ");
                        sp_4_2.setTotalScore(1.0);
                        sp_4_2.setWrongInfoTemplet("当前“员工绩效汇总”工作表中当“状态”列输入无效数据时，错误信息未按题目要求设置");
                        sp_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_4_2.getResult());
                        totalScore += sp_4_2.getUserScore();
                        foreach (string item in sp_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点4.2异常!({e.Message})");
                    }

                    /// 第5部分：批注
                    //评分点5
                    try
                    {
                        ScorePoint sp_5 = new ScorePoint("5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // values is replaced outright, not added to. Through the ref
                            // parameter, the caller's variable ends up pointing at the JObject
                            // that GetCellCommentText returned for G1.
                            values = GetPrs.GetCellCommentText(ref doc, "员工绩效汇总", "G1");
                            // Contains is used rather than equality, so a comment that has other
                            // text before or after the required sentence still counts. The next
                            // line then rewrites commentText to the bare sentence, so the stored
                            // value no longer carries that extra text.
                            if (values["commentText"] != null && values["commentText"].ToString().Contains("工龄计算，满一年才加1。例如：2018-11-22入职，到2020-10-01，工龄为1年。"))
                            {
                                // After this rewrite, any G1 comment that contains the sentence
                                // yields the same commentText value. A comment missing even one
                                // character keeps its own text.
                                values["commentText"] = "工龄计算，满一年才加1。例如：2018-11-22入职，到2020-10-01，工龄为1年。";
                            }
                        }
                        ));
                        sp_5.setDescription("在“员工绩效汇总”工作表中，G1单元格应添加批注，且批注内容为“工龄计算，满一年才加1。例如：2018-11-22入职，到2020-10-01，工龄为1年。”");
                        sp_5.setSolution(" ");
                        sp_5.setTotalScore(1);
                        sp_5.setWrongInfoTemplet("当前“员工绩效汇总”工作表中G1单元格批注内容设置错误。");
                        sp_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_5.getResult());
                        totalScore += sp_5.getUserScore();
                        foreach (string item in sp_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点5异常!({e.Message})");
                    }

                    /// 第6部分：函数
                    //评分点6
                    try
                    {
                        ScorePoint sp_6 = new ScorePoint("6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The G column is read as three ranges, G2:G96, G98:G139 and
                            // G141:G201, so G97 and G140 are not read. Formulas and values are
                            // fetched separately for each range.
                            JObject funcValues = GetPrs.GetCellFormula(ref doc, "员工绩效汇总", "G2:G96");
                            JObject valueDidValues = GetPrs.GetCellValue(ref doc, "员工绩效汇总", "G2:G96");
                            JObject funcResult = GetPrs.GetCellFormula(ref doc, "员工绩效汇总", "G98:G139");
                            JObject valueResult = GetPrs.GetCellValue(ref doc, "员工绩效汇总", "G98:G139");
                            JObject funcResults = GetPrs.GetCellFormula(ref doc, "员工绩效汇总", "G141:G201");
                            JObject valueResults = GetPrs.GetCellValue(ref doc, "员工绩效汇总", "G141:G201");
                            Console.WriteLine(funcValues);
                            // Keys come from the value map and are looked up in the formula map,
                            // so a cell counts only if it has a value and its formula text
                            // contains DATEDIF. The test is case-sensitive. For example, G5
                            // holding =DATEDIF(F5,TODAY(),"y") adds G5: true, while G5 holding a
                            // typed number adds nothing.
                            foreach (var item in valueDidValues)
                            {
                                if (funcValues[item.Key] != null && funcValues[item.Key].ToString().Contains("DATEDIF"))
                                {
                                    // JObject.Add throws on a repeated key. That cannot happen
                                    // across the three loops, because their ranges do not overlap
                                    // and each cell address appears once.
                                    values.Add(item.Key, true);
                                }
                            }
                            // Same test for the middle range. Its keys are cell addresses distinct
                            // from those of the first range.
                            foreach (var item in valueResult)
                            {
                                if (funcResult[item.Key] != null && funcResult[item.Key].ToString().Contains("DATEDIF"))
                                {
                                    values.Add(item.Key, true);
                                }
                            }
                            // Same test for the last range, G141:G201.
                            foreach (var item in valueResults)
                            {
                                if (funcResults[item.Key] != null && funcResults[item.Key].ToString().Contains("DATEDIF"))
                                {
                                    values.Add(item.Key, true);
                                }
                            }
                        }
                        ));
                        sp_6.setDescription("在“员工绩效汇总”工作表中，G2:G201区域应包含DATEDIF函数公式");
                        sp_6.setSolution(" ");
                        sp_6.setTotalScore(2);
                        sp_6.setWrongInfoTemplet("当前“员工绩效汇总”工作表中“工龄”列公式输入错误");
                        sp_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_6.getResult());
                        totalScore += sp_6.getUserScore();
                        foreach (string item in sp_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点6异常!({e.Message})");
                    }
                    //评分点7.1.1
                    try
                    {
                        ScorePoint sp_7_1_1 = new ScorePoint("7.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Two layouts of Sheet3 are accepted. In the first, A1 holds the whole
                            // header joined by commas. In the second, the header has been split so
                            // that A1 is 工号 and B1 is 姓名.
                            JObject value = GetPrs.GetCellValue(ref doc, "Sheet3", "A1");
                            // The joined header must match exactly, commas included. "工号, 姓名,…"
                            // with spaces fails this branch and falls through to the split check.
                            if (value["A1"] != null && value["A1"].ToString() == "工号,姓名,级别,本期绩效,本期绩效评价")
                            {
                                values.Add("text", true);
                            }
                            // HasValues is false only when the first test added nothing, so the
                            // second lookup can never add a second "text" key, which JObject.Add
                            // would reject.
                            if (!values.HasValues)
                            {
                                JObject values2 = GetPrs.GetCellValue(ref doc, "Sheet3", "A1:E1");
                                // Only A1 and B1 are examined, although A1:E1 is read. Point 7.1.2
                                // compares all five header cells with the answer.
                                if (values2["A1"] != null && values2["A1"].ToString() == "工号" && values2["B1"] != null && values2["B1"].ToString() == "姓名")
                                {
                                    values.Add("text", true);
                                }
                            }
                        }
                        ));
                        sp_7_1_1.setDescription("在“ET.xlsx”工作簿中，“Sheet3”工作表从A1中应包含“绩效后台数据.txt”中的全部内容");
                        sp_7_1_1.setSolution(" ");
                        sp_7_1_1.setTotalScore(1);
                        sp_7_1_1.setWrongInfoTemplet("当前“Sheet3”工作表中A1未包含“绩效后台数据.txt”中的全部内容");
                        sp_7_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_7_1_1.getResult());
                        totalScore += sp_7_1_1.getUserScore();
                        foreach (string item in sp_7_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点7.1.1异常!({e.Message})");
                    }
                    //评分点7.1.2
                    try
                    {
                        // Compares the text of each cell in A1:E1 with the answer workbook using
                        // CheckMode.Equal. The true argument is passed as it stands.
                        ScorePoint sp_7_1_2 = new ScorePoint("7.1.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "Sheet3", "A1:E1", CheckPrs.CheckMode.Equal, true));
                        sp_7_1_2.setDescription("“Sheet3”工作表中，A-E列应分别为“工号，姓名，级别，本期绩效，本期绩效评价”");
                        sp_7_1_2.setSolution(" ");
                        sp_7_1_2.setTotalScore(1);
                        // The template names the cell ({key}), the answer's text ({refValue}) and
                        // the user's text ({userValue}), so one message can describe a single
                        // mismatched header cell.
                        sp_7_1_2.setWrongInfoTemplet("当前“Sheet3”工作表中A-E列中数据拆分错误，题目要求{key}单元格数据为{refValue}，当前为{userValue}");
                        sp_7_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_7_1_2.getResult());
                        totalScore += sp_7_1_2.getUserScore();
                        foreach (string item in sp_7_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点7.1.2异常!({e.Message})");
                    }
                    //评分点7.1.3
                    try
                    {
                        // Compares number format codes over C1:C201 of Sheet3 with the answer
                        // workbook. The text format being required comes from the answer, not from
                        // this code.
                        ScorePoint sp_7_1_3 = new ScorePoint("7.1.3", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "Sheet3", "C1:C201", CheckPrs.CheckMode.Equal));
                        sp_7_1_3.setDescription("“Sheet3”工作表中，C列的数据类型应设置为“文本”");
                        sp_7_1_3.setSolution(" ");
                        sp_7_1_3.setTotalScore(0.5);
                        sp_7_1_3.setWrongInfoTemplet("当前“Sheet3”工作表中C列的数据类型设置错误");
                        sp_7_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_7_1_3.getResult());
                        totalScore += sp_7_1_3.getUserScore();
                        foreach (string item in sp_7_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点7.1.3异常!({e.Message})");
                    }
                    //评分点7.2.1
                    try
                    {
                        ScorePoint sp_7_2_1 = new ScorePoint("7.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Formulas and values for H2:H201 are fetched separately and then
                            // joined by cell address.
                            JObject funcValues = GetPrs.GetCellFormula(ref doc, "员工绩效汇总", "H2:H201");
                            JObject valueDidValues = GetPrs.GetCellValue(ref doc, "员工绩效汇总", "H2:H201");
                            // A cell is collected only if it appears in the value map and also has
                            // a formula. A typed-in value with no formula produces no entry for
                            // that cell.
                            foreach (var item in valueDidValues)
                            {
                                if (funcValues[item.Key] != null)
                                {
                                    // The computed value itself is stored, not true. What is
                                    // compared for each cell is its result, and the formula only
                                    // decides whether the cell is included.
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }
                        ));
                        sp_7_2_1.setDescription("在“员工绩效汇总”工作表中，H2:H201区域应包含查找引用类函数公式且单元格值与参考答案一致");
                        sp_7_2_1.setSolution(" ");
                        sp_7_2_1.setTotalScore(2);
                        sp_7_2_1.setWrongInfoTemplet("当前“员工绩效汇总”工作表中“绩效”列数据填入错误");
                        sp_7_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_7_2_1.getResult());
                        totalScore += sp_7_2_1.getUserScore();
                        foreach (string item in sp_7_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点7.2.1异常!({e.Message})");
                    }
                    //评分点7.2.2
                    try
                    {
                        // Same extraction as 7.2.1, applied to I2:I201: cells with a formula
                        // contribute their value, and other cells are left out.
                        ScorePoint sp_7_2_2 = new ScorePoint("7.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                     delegate (ref SpreadsheetDocument doc, ref JObject values)
                     {
                         JObject funcValues = GetPrs.GetCellFormula(ref doc, "员工绩效汇总", "I2:I201");
                         JObject valueDidValues = GetPrs.GetCellValue(ref doc, "员工绩效汇总", "I2:I201");
                         foreach (var item in valueDidValues)
                         {
                             if (funcValues[item.Key] != null)
                             {
                                 values.Add(item.Key, item.Value);
                             }
                         }
                     }
                     ));
                        sp_7_2_2.setDescription("在“员工绩效汇总”工作表中，I2:I201区域应包含查找引用类函数公式且单元格值与参考答案一致");
                        sp_7_2_2.setSolution(" ");
                        sp_7_2_2.setTotalScore(2);
                        sp_7_2_2.setWrongInfoTemplet("当前“员工绩效汇总”工作表中“评分”列数据填入错误");
                        sp_7_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_7_2_2.getResult());
                        totalScore += sp_7_2_2.getUserScore();
                        foreach (string item in sp_7_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点7.2.2异常!({e.Message})");
                    }

                    /// 第8部分：冻结窗口
                    //评分点8
                    try
                    {
                        // Compares the frozen-pane setup of the summary sheet with the answer
                        // workbook. The first-row freeze that the description requires comes from
                        // the answer, not from this code.
                        ScorePoint sp_8 = new ScorePoint("8", CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "员工绩效汇总", CheckPrs.CheckMode.Equal));
                        sp_8.setDescription("在“员工绩效汇总”工作表中，应设置“冻结首行”");
                        sp_8.setSolution(" ");
                        sp_8.setTotalScore(1);
                        sp_8.setWrongInfoTemplet("当前“员工绩效汇总”工作表中冻结窗口设置错误");
                        sp_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_8.getResult());
                        totalScore += sp_8.getUserScore();
                        foreach (string item in sp_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点8异常!({e.Message})");
                    }

                    /// 第9部分：页面布局
                    //评分点9.1
                    try
                    {
                        // The orientation is compared with the answer workbook. This call takes no
                        // CheckMode argument, unlike most checks here.
                        ScorePoint sp_9_1 = new ScorePoint("9.1", CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "员工绩效汇总"));
                        sp_9_1.setDescription("在“员工绩效汇总”工作表中，纸张方向应设置为“纵向”");
                        sp_9_1.setSolution(" ");
                        sp_9_1.setTotalScore(1);
                        sp_9_1.setWrongInfoTemplet("当前“员工绩效汇总”工作表打印方向未设置为纵向");
                        sp_9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_9_1.getResult());
                        totalScore += sp_9_1.getUserScore();
                        foreach (string item in sp_9_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点9.1异常!({e.Message})");
                    }
                    //评分点9.2
                    try
                    {
                        ScorePoint sp_9_2 = new ScorePoint("9.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The false argument is passed as it stands. Of the returned object,
                            // only its fitToPage entry is used.
                            JObject printTitleCells = GetPrs.GetSheetSizeAdjust(ref doc, "员工绩效汇总", false);
                            if (printTitleCells["fitToPage"] != null)
                            {
                                // The entry is stored as a string, so the comparison is on its
                                // text form. If the key is absent, values stays empty and the
                                // point has nothing to match.
                                values.Add("fitToPage", printTitleCells["fitToPage"].ToString());
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                        sp_9_2.setDescription("在“员工绩效汇总”工作表中，应进行打印缩放设置使所有列打印在一页上");
                        sp_9_2.setSolution(" ");
                        sp_9_2.setTotalScore(1);
                        sp_9_2.setWrongInfoTemplet("当前“员工绩效汇总”工作表中所有列未打印在一页");
                        sp_9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_9_2.getResult());
                        totalScore += sp_9_2.getUserScore();
                        foreach (string item in sp_9_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点9.2异常!({e.Message})");
                    }

                    /// 第10部分：函数统计
                    //评分点10
                    try
                    {
                        ScorePoint sp_10 = new ScorePoint("10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // B2:G4 on the 统计 sheet spans 3 rows by 6 columns, so at most 18 cells
                            // can be collected.
                            JObject funcValues = GetPrs.GetCellFormula(ref doc, "统计", "B2:G4");
                            JObject valueDidValues = GetPrs.GetCellValue(ref doc, "统计", "B2:G4");
                            // As in 7.2.1, only cells that carry a formula contribute, and each
                            // contributes its computed value rather than true.
                            foreach (var item in valueDidValues)
                            {
                                if (funcValues[item.Key] != null)
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }
                        ));
                        sp_10.setDescription("在“统计”工作表中，B2:G4区域应包含函数公式且单元格值与参考答案一致");
                        sp_10.setSolution(" ");
                        sp_10.setTotalScore(2);
                        sp_10.setWrongInfoTemplet("当前“统计”工作表中B2:G4区域公式输入错误，或单元格值与参考答案不一致");
                        sp_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_10.getResult());
                        totalScore += sp_10.getUserScore();
                        foreach (string item in sp_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点10异常!({e.Message})");
                    }

                    /// 第11部分：图表
                    //评分点11.1
                    try
                    {
                        ScorePoint sp_11_1 = new ScorePoint("11.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject chartValue = new JObject();
                            // GetChartPart receives whatever GetWorksheet returned for the 统计
                            // sheet. A null chart part adds no keys, and the no-pie-chart message
                            // is then chosen further down.
                            ChartPart chartPart = Common.GetChartPart(Common.GetWorksheet(ref doc, "统计"));

                            // Inside this branch, each First() call throws
                            // InvalidOperationException when its sequence is empty, for example
                            // when the chart space has no plot area.
                            if (chartPart != null)
                            {
                                //获取所有图表类型
                                var plotArea = chartPart.ChartSpace.Descendants<PlotArea>().First();
                                //判断是否有饼图
                                if (plotArea.Elements<PieChart>().Any())
                                {
                                    // Only the first pie chart in the first plot area is examined.
                                    // Its runtime type name is stored under pieChart, and the
                                    // template switch after the check tests for that key.
                                    var pieChart = plotArea.Elements<PieChart>().First();
                                    values.Add("pieChart", pieChart.GetType().ToString());
                                    // Walks from the first series to its values element and then
                                    // to its numeric reference. A series whose values are literal
                                    // numbers rather than a cell reference has no NumberReference,
                                    // so this First() throws.
                                    OpenXmlElement dataSource = pieChart.Elements<PieChartSeries>().First().Elements<SpreadSheetValues>().First().Elements<NumberReference>().First();
                                    Console.WriteLine(dataSource.InnerText);
                                    // InnerText joins the reference formula with any cached
                                    // numbers, so Contains looks for the formula text inside that
                                    // string. 统计!$H$2:$H$4 matches, but relative addresses such as
                                    // 统计!H2:H4 do not.
                                    if (dataSource.InnerText.Contains("统计!$H$2:$H$4")) //如果饼图数据来源单元格为H2:H4，给出分数
                                    {
                                        // "来源" is added only alongside "pieChart". A pie chart
                                        // with the wrong source still yields one key, and the
                                        // default data-source message then applies.
                                        values.Add("来源", true);
                                    }
                                }
                            }
                        }
                        ));
                        sp_11_1.setDescription("在“统计”工作表中，应包含一个饼图且数据来源为三个部门总人数");
                        sp_11_1.setSolution(" ");
                        sp_11_1.setTotalScore(1);
                        sp_11_1.setWrongInfoTemplet("当前“统计”工作表中的饼图数据来源错误");
                        // This runs after the default template is set. When the user side produced
                        // no pieChart key, the message switches to saying the sheet has no pie
                        // chart; otherwise the data-source message stays.
                        if (sp_11_1.getUserData()["pieChart"] == null)
                        {
                            sp_11_1.setWrongInfoTemplet("当前“统计”工作表中未包含饼图");
                        }
                        sp_11_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_11_1.getResult());
                        totalScore += sp_11_1.getUserScore();
                        foreach (string item in sp_11_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点11.1异常!({e.Message})");
                    }
                    //评分点11.2
                    try
                    {
                        ScorePoint sp_11_2 = new ScorePoint("11.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                       delegate (ref SpreadsheetDocument doc, ref JObject values)
                       {
                           // Reads the legend of chart 1 on the 统计 sheet.
                           JObject chartValue = GetPrs.GetChartLegendPosition(ref doc, "统计", 1);
                           Console.WriteLine(chartValue);
                           // Any position other than "none" or an empty string counts. Only true
                           // is stored, not the position itself, so every visible legend placement
                           // passes alike.
                           if (chartValue["legendPosition"] != null && chartValue["legendPosition"].ToString() != "none"
                           && chartValue["legendPosition"].ToString() != "")
                           {
                               values.Add("legendPosition", true);
                           }
                       }
                       ));
                        sp_11_2.setDescription("在“统计”工作表中，饼图中应显示3个部门图例");
                        sp_11_2.setSolution(" ");
                        sp_11_2.setTotalScore(1);
                        sp_11_2.setWrongInfoTemplet("当前“统计”工作表图表中未显示3个部门的图例");
                        sp_11_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_11_2.getResult());
                        totalScore += sp_11_2.getUserScore();
                        foreach (string item in sp_11_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点11.2异常!({e.Message})");
                    }
                    //评分点11.3.1
                    try
                    {
                        ScorePoint sp_11_3_1 = new ScorePoint("11.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Only whether a dataLabelPos entry exists is used. Its value is
                            // ignored, and the flag arguments are passed as they stand.
                            JObject chartValue = GetPrs.GetChartDataLabels(ref doc, "统计", 1, true, false, false, false, false, false, false, false, false, false);
                            Console.WriteLine(chartValue);
                            // A chart without that entry leaves values empty, and the point has
                            // nothing to match.
                            if (chartValue["dataLabelPos"] != null)
                            {
                                values.Add("dataLabelPos", true);
                            }
                        }
                        ));
                        sp_11_3_1.setDescription("在“统计”工作表中，饼图中每个部门对应的扇形应设置数据标签");
                        sp_11_3_1.setSolution(" ");
                        sp_11_3_1.setTotalScore(1);
                        sp_11_3_1.setWrongInfoTemplet("当前“统计”工作表图表中,饼图中每个部门对应的扇形未设置数据标签");
                        sp_11_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_11_3_1.getResult());
                        totalScore += sp_11_3_1.getUserScore();
                        foreach (string item in sp_11_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点11.3.1异常!({e.Message})");
                    }
                    //评分点11.3.2
                    try
                    {
                        // Compares the data-label settings of chart 1 on 统计 with the answer
                        // workbook using CheckMode.Equal. The flag arguments are passed as they
                        // stand, and the percentage setting comes from the answer.
                        ScorePoint sp_11_3_2 = new ScorePoint("11.3.2", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "统计", 1, false, false, false, false, false, true, false, false, false, false, CheckPrs.CheckMode.Equal));
                        sp_11_3_2.setDescription("在“统计”工作表中，饼图中每个部门的数据标签格式应为“百分比”");
                        sp_11_3_2.setSolution(" ");
                        sp_11_3_2.setTotalScore(1);
                        sp_11_3_2.setWrongInfoTemplet("当前“统计”工作表图表中数据标签未设置成以百分比形式显示");
                        sp_11_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_11_3_2.getResult());
                        totalScore += sp_11_3_2.getUserScore();
                        foreach (string item in sp_11_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点11.3.2异常!({e.Message})");
                    }

                    /// 第12部分：自定义筛选
                    //评分点12
                    try
                    {
                        ScorePoint sp_12 = new ScorePoint("12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // May be null when the sheet is not found. The ?. operators below then
                            // turn that into a null filter column and no key.
                            var worksheetPart = Common.GetWorksheet(ref doc, "员工绩效汇总");
                            // The accepted strings have the same shape that filterPrs is built in
                            // below. They cover both orders of 陈* and 张*, with no operator text or
                            // with equal, and with either name preceded by *.
                            List<string> cofs = new List<string>
                            {
                            "陈*;张*;","张*;陈*;",
                            "equal张*;equal陈*;","equal陈*;equal张*;",
                            "equal*陈*;equal*张*;","equal*张*;equal*陈*;",
                            "equal*张*;equal陈*;","equal*陈*;equal张*;",
                            "equal陈*;equal*张*;","equal张*;equal*陈*;"
                            };
                            // Only an AutoFilter whose range is exactly A1:J201 is considered. A
                            // filter over A1:J200, or over the whole sheet, is not found.
                            AutoFilter autoFilter = worksheetPart?.Elements<AutoFilter>().Where(autoF => (string)autoF.Reference == "A1:J201").FirstOrDefault();
                            // ColumnId counts from zero within the filter range, so 1 is column B
                            // of A1:J201, the 姓名 column that point 3 also checks.
                            FilterColumn filterColumn = autoFilter?.Elements<FilterColumn>().Where(fc => (UInt32)fc.ColumnId == 1).FirstOrDefault();
                            if (filterColumn != null)
                            {
                                // Plain value filters are concatenated first, with no separator
                                // between them.
                                IEnumerable<Filter> filters = filterColumn.Descendants<Filter>();
                                string filterPrs = "";
                                foreach (Filter item in filters)
                                {
                                    // For example, two value filters 陈三 and 张四 produce "陈三张四".
                                    // That string is not in cofs, so ticking names one by one does
                                    // not pass.
                                    filterPrs += (string)item.Val;
                                }
                                // The custom-filter group, if any, is appended after the value
                                // filters.
                                CustomFilters customFilters = filterColumn.CustomFilters;
                                if (customFilters != null)
                                {
                                    if (customFilters.And != null)
                                    {
                                        // No accepted string begins with "and", so any custom
                                        // group that carries the And attribute fails the match,
                                        // whatever its conditions are.
                                        filterPrs += "and" + customFilters.And.ToString();
                                    }
                                    // Each condition appends its operator text if present, then
                                    // its value and a semicolon. For two conditions with operator
                                    // equal and values 陈* and 张*, filterPrs becomes
                                    // "equal陈*;equal张*;", which is in cofs.
                                    foreach (CustomFilter customFilter in customFilters.Elements<CustomFilter>())
                                    {
                                        // 除了=和*，&lt; , &gt;存储都是用=,*存储是用equal
                                        if (customFilter.Operator != null)
                                        {
                                            filterPrs += customFilter.Operator.ToString();
                                        }
                                        if (customFilter.Val != null)
                                        {
                                            // The semicolon closes every value, which is why every
                                            // accepted string ends with ";".
                                            filterPrs += customFilter.Val.ToString() + ";";
                                        }
                                    }
                                }
                                Console.WriteLine(filterPrs);
                                // List<string>.Contains is an exact ordinal match, so a third
                                // condition or any extra value filter makes the string miss, and
                                // the point scores nothing.
                                if (cofs.Contains(filterPrs))
                                {
                                    values.Add("autoFilter", true);
                                }
                            }
                        }
                        ));
                        sp_12.setDescription("在“员工绩效汇总”工作表中，在数据区域中应把“姓名”列中姓“陈”和“张”的名字筛选出来");
                        sp_12.setSolution(" ");
                        sp_12.setTotalScore(2);
                        sp_12.setWrongInfoTemplet("当前“员工绩效汇总”工作表的数据列表区域筛选条件设置错误");
                        sp_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_12.getResult());
                        totalScore += sp_12.getUserScore();
                        foreach (string item in sp_12.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add($"评分点12异常!({e.Message})");
                    }
                    #endregion

                    // 关闭答案Excel文件.
                    answer_doc.Close();
                    // Runs only inside the branch where the answer file opened. The user document
                    // is closed afterwards in the outer branch either way.
                    answer_doc = null;
                }
                // 关闭用户Excel文件.
                user_doc.Close();
                // Cleared after closing so the field no longer refers to a closed document.
                user_doc = null;
            }

            // data holds one entry for each score point that got as far as data.Add, in the order
            // the points ran.
            if (data.Any())
            {
                results.Add("data", data);
            }

            // OpenDocErrors appears only when Common.Open left entries in the array it was given
            // by ref.
            if (openDocErrors.Count() > 0)
            {
                results.Add("OpenDocErrors", openDocErrors);
            }

            // WrongInfo mixes each point's own messages with the exception texts from the catch
            // blocks, in point order.
            if (wrongInfo.Count() > 0)
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // Count is the number of recorded results. It can be below 30 when points threw before
            // data.Add, and the key is absent when nothing was recorded.
            if (data.Count > 0)
            {
                results.Add("Count", data.Count);
            }

            // Score is the sum of the per-point scores and is present even when nothing was
            // graded. With an unopened user file it is 0 on a fresh instance.
            results.Add("Score", totalScore);
            // Style is the fixed text "Table" on every return.
            results.Add("Style", "Table");
            return results;
        }
    }
}
