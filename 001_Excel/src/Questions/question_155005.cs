/*
 * Grades a submitted Excel workbook against an answer workbook for one exam question and returns
 * the outcome as a JSON object. Check opens the user file first and opens the answer file only if
 * that succeeds. It then runs 28 scoring points in a fixed order and closes the answer document
 * before the user document. Each point builds a ScorePoint from a CheckPrs result, often through a
 * lambda that reads cells, formulas, number formats, conditional formats, charts, sheet names or
 * filters from the document it is handed. Every point appends its result, score and wrong-info
 * messages to shared instance fields, and the final JSON is assembled from those fields once both
 * documents are closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using Chart = DocumentFormat.OpenXml.Drawing.Charts.Chart;
using Title = DocumentFormat.OpenXml.Drawing.Charts.Title;

namespace Excel.Questions
{
    /// <summary>
    /// All grading state lives in instance fields that are never reset, so each Check call needs a
    /// fresh instance. A second call on the same instance would add to the previous totalScore,
    /// data and wrongInfo, and results.Add("Score") would then throw because JObject.Add rejects a
    /// key that already exists.
    /// </summary>
    class question_155005
    {
        /// <summary>
        /// Running sum of getUserScore over every point that reaches the addition line. It stays 0
        /// when the user file fails to open, because no point runs in that case.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Final JSON returned by Check. It is only written at the end, after both documents have
        /// been closed.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one getResult entry per point that reaches data.Add, in point order. Its size is
        /// what Check reports as "Count".
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by ref to both Common.Open calls so that open failures can be collected. It is
        /// written to the output as "OpenDocErrors" only when it is non-empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Gathers every message from each point's getWrongInfo, plus one exception message per
        /// point whose code threw. It is written to the output as "WrongInfo" only when it is
        /// non-empty.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Passed as the second argument of Common.Open alongside the user path; answer_file is
        /// used the same way for the answer path.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Filled through the ref argument of Common.Open and then read by every point. Check
        /// closes it and resets it to null at the end of the user branch.
        /// </summary>
        private SpreadsheetDocument user_doc = null;
        private SpreadsheetDocument source_doc = null;
        /// <summary>
        /// Filled through the ref argument of the second Common.Open call. It is closed and nulled
        /// inside the branch that opened it, before the user document is released.
        /// </summary>
        private SpreadsheetDocument answer_doc = null;

        /// <summary>
        /// 该实例是否可用，启用或停用整套试题，可以用来防止考试时试题泄密
        /// </summary>
        /// <returns>available为可用; 其他任何字符串都会导致整套试题不可用</returns>
        public string Availability()
        {
            // The method takes no input and returns this constant, so this question set always
            // reports itself as available.
            return "available";
        }

        /// <summary>
        /// 检查用户文件，返回所有评分点结果
        /// </summary>
        /// <param name="user_file_path">用户文件的绝对路径</param>
        /// <param name="source_file_path">源文件的绝对路径</param>
        /// <param name="answer_file_path">答案文件的绝对路径</param>
        /// <returns>与OOXMLTester兼容的JSON</returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 打开用户文件
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {

                // 打开答案文件
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    // 请不要修改以上代码

                    try
                    {
                        // 评分点1.1
                        ScorePoint sp1_1 = new ScorePoint("1.1",
                            CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "员工工资统计表", "A1:F1", CheckPrs.CheckMode.Equal));
                        // The outcome of this point comes entirely from CheckCellMerged, run on
                        // both documents over A1:F1 in Equal mode. The setters that follow only
                        // attach text, weight and marking mode to that outcome.
                        sp1_1.setDescription("“员工工资统计表”工作表中，A1:F1应合并为一个单元格");
                        sp1_1.setSolution("同上。");
                        // The weights set across all 28 points add up to 20. Section 1 carries 11
                        // (0.5 + 0.5 + 0.7 + 0.3 + 0.7 + 0.3 + three pairs of 0.7 + 0.3 + five
                        // points of 1.0), section 2 carries 7 and section 3 carries 2.
                        sp1_1.setTotalScore(0.5);
                        sp1_1.setWrongInfoTemplet("当前“员工工资统计表”A1:F1未合并为1个单元格");
                        // All 28 points pass this same marking mode, so changing how one point is
                        // marked means editing only that point's own call.
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Points run one after another, so the order of entries in data follows
                        // point order. A point that completes adds exactly one entry.
                        data.Add(sp1_1.getResult());
                        // Adds whatever getUserScore returns, with no cap and no rounding applied
                        // here.
                        totalScore += sp1_1.getUserScore();
                        // Copies each message into the shared array so that the messages from all
                        // points end up in one list, in point order.
                        foreach (string info in sp1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception from this point's check, lambda or setters becomes one
                        // message tagged with the point id and the exception text, and grading
                        // moves on to the next point. A throw before data.Add leaves no entry for
                        // this point, so "Count" drops by one.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    // Each point sits in its own try block, so a failing check cannot stop the
                    // points that follow it.
                    try
                    {
                        // 评分点1.2
                        ScorePoint sp1_2 = new ScorePoint("1.2",
                            CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "员工工资统计表", "A1:F1", CheckPrs.CheckMode.Equal, true, false));
                        // Same structure as 1.1, with CheckCellAlignment in place of the merge
                        // check. The two trailing booleans are passed through unchanged.
                        sp1_2.setDescription("“员工工资统计表”工作表中，A1:F1文字应居中对齐");
                        sp1_2.setTotalScore(0.5);
                        sp1_2.setWrongInfoTemplet("当前“员工工资统计表”工作表中A1:F1文字未居中");
                        sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_2.getResult());
                        totalScore += sp1_2.getUserScore();
                        foreach (string info in sp1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
                    }

                    // Point 1.3 checks the totals column F3:F24, which spans 22 cells.
                    try
                    {
                        // 评分点1.3
                        ScorePoint sp1_3 = new ScorePoint("1.3",
                            CheckPrs.CheckCellValueAndFormula(ref user_doc, ref answer_doc, "员工工资统计表", "F3:F24"));
                        // CheckCellValueAndFormula receives the range and no comparison mode,
                        // unlike the points around it. The SUM requirement in the description is
                        // not tested by any code in this method.
                        sp1_3.setDescription("“员工工资统计表”工作表中，工资合计列应使用SUM函数且结果正确");
                        sp1_3.setTotalScore(0.7);
                        sp1_3.setWrongInfoTemplet("当前“员工工资统计表”工作表中工资合计列区域未使用SUM函数或结果错误");
                        sp1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_3.getResult());
                        totalScore += sp1_3.getUserScore();
                        foreach (string info in sp1_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }

                    // Point 1.4 judges number formats with a lambda instead of a ready-made
                    // CheckPrs comparison.
                    try
                    {
                        // 评分点1.4
                        ScorePoint sp1_4 = new ScorePoint("1.4",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // The lambda writes at most one boolean per cell key returned by
                                // GetCellNumberingFormatCode for F3:F24. The two trailing integers
                                // are passed through unchanged.
                                foreach (var format in GetPrs.GetCellNumberingFormatCode(ref doc, "员工工资统计表", "F3:F24", 0, 12))
                                {
                                    // The second test overrides the first, so a cell ends up true
                                    // only if its format code contains "0" but not "0.0". For
                                    // example, "0" and "#,##0" give true; "0.0" and "0.00" are set
                                    // true and then overwritten to false; "General" matches
                                    // neither test and sets no key at all.
                                    if (format.Value.ToString().Contains("0")) values[format.Key] = true;
                                    if (format.Value.ToString().Contains("0.0")) values[format.Key] = false;
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp1_4.setDescription("“员工工资统计表”工作表中，工资合计列数据应为数值型，保留小数点后0位");
                        sp1_4.setTotalScore(0.3);
                        sp1_4.setWrongInfoTemplet("当前“员工工资统计表”工作表中工资合计列未设置为数值型且保留小数后0位");
                        sp1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_4.getResult());
                        totalScore += sp1_4.getUserScore();
                        foreach (string info in sp1_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常(" + e.Message + ")");
                    }

                    // Point 1.5 compares only the content of the single cell F25.
                    try
                    {
                        // 评分点1.5
                        ScorePoint sp1_5 = new ScorePoint("1.5",
                            CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "员工工资统计表", "F25", CheckPrs.CheckMode.Equal));
                        // No formula is inspected for this point; the check reads only the cell
                        // content, in Equal mode.
                        sp1_5.setDescription("“员工工资统计表”工作表中，F25单元格内结果应计算正确");
                        sp1_5.setTotalScore(0.7);
                        sp1_5.setWrongInfoTemplet("当前“员工工资统计表”工作表中，F25单元格结果未正确");
                        sp1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_5.getResult());
                        totalScore += sp1_5.getUserScore();
                        foreach (string info in sp1_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常(" + e.Message + ")");
                    }

                    // Point 1.6 applies the format test to F25, shifted to one decimal place.
                    try
                    {
                        // 评分点1.6
                        ScorePoint sp1_6 = new ScorePoint("1.6",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Uses the same two-step override as 1.4, one decimal place
                                // further. "0.0" gives true; "0.00" matches both tests and ends
                                // false; "0" matches neither, so the cell key is left unset rather
                                // than set to false.
                                foreach (var format in GetPrs.GetCellNumberingFormatCode(ref doc, "员工工资统计表", "F25", 0, 12))
                                {
                                    if (format.Value.ToString().Contains("0.0")) values[format.Key] = true;
                                    if (format.Value.ToString().Contains("0.00")) values[format.Key] = false;
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp1_6.setDescription("“员工工资统计表”工作表中，F25单元格数据格式应为数值型，保留小数点后1位");
                        sp1_6.setTotalScore(0.3);
                        sp1_6.setWrongInfoTemplet("当前“员工工资统计表”工作表中，F25单元格数据格式未设置正确");
                        sp1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_6.getResult());
                        totalScore += sp1_6.getUserScore();
                        foreach (string info in sp1_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常(" + e.Message + ")");
                    }

                    // Point 1.7 requires J3 to hold both a value and an AVERAGEIF formula.
                    try
                    {
                        // 评分点1.7
                        ScorePoint sp1_7 = new ScorePoint("1.7",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Formulas and values are read separately, each as a JObject keyed
                                // by cell. formuals[i.Key] is null when a cell has no formula, and
                                // the null check prevents ToString being called on it.
                                JObject formuals = GetPrs.GetCellFormula(ref doc, "员工工资统计表", "J3");
                                foreach (var i in GetPrs.GetCellValue(ref doc, "员工工资统计表", "J3", true))
                                {
                                    // Only cells whose formula text contains AVERAGEIF contribute
                                    // their value, so a correct number typed in without a formula
                                    // leaves values empty. The substring test also accepts
                                    // AVERAGEIFS and nested calls such as ROUND(AVERAGEIF(...),1).
                                    if (formuals[i.Key] != null && formuals[i.Key].ToString().Contains("AVERAGEIF"))
                                    {
                                        // JObject.Add throws ArgumentException if the key already
                                        // exists; such a throw would be reported by this point's
                                        // catch.
                                        values.Add(i.Key, i.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp1_7.setDescription("“员工工资统计表”工作表中，J3单元格应使用AVERAGEIF函数且结果正确");
                        sp1_7.setTotalScore(0.7);
                        sp1_7.setWrongInfoTemplet("当前“员工工资统计表”工作表中J3单元格未使用AVERAGEIF函数或结果错误");
                        sp1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_7.getResult());
                        totalScore += sp1_7.getUserScore();
                        foreach (string info in sp1_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }

                    // Point 1.8 runs the one-decimal format test on J3.
                    try
                    {
                        // 评分点1.8
                        ScorePoint sp1_8 = new ScorePoint("1.8",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Same override logic as 1.6: "0.0" gives true, "0.00" gives
                                // false, and a code with neither leaves J3 unset.
                                foreach (var format in GetPrs.GetCellNumberingFormatCode(ref doc, "员工工资统计表", "J3", 0, 12))
                                {
                                    if (format.Value.ToString().Contains("0.0")) values[format.Key] = true;
                                    if (format.Value.ToString().Contains("0.00")) values[format.Key] = false;
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp1_8.setDescription("“员工工资统计表”工作表中，J3单元格数据格式应为数值型，保留小数点后1位");
                        sp1_8.setTotalScore(0.3);
                        sp1_8.setWrongInfoTemplet("当前“员工工资统计表”工作表中，J3单元格数据格式未设置正确");
                        sp1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_8.getResult());
                        totalScore += sp1_8.getUserScore();
                        foreach (string info in sp1_8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.8异常(" + e.Message + ")");
                    }

                    // Point 1.9 applies the AVERAGEIF value-and-formula test of 1.7 to J4.
                    try
                    {
                        // 评分点1.9
                        ScorePoint sp1_9 = new ScorePoint("1.9",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                JObject formuals = GetPrs.GetCellFormula(ref doc, "员工工资统计表", "J4");
                                foreach (var i in GetPrs.GetCellValue(ref doc, "员工工资统计表", "J4", true))
                                {
                                    // A formula without AVERAGEIF, or no formula at all, keeps
                                    // J4's value out of values.
                                    if (formuals[i.Key] != null && formuals[i.Key].ToString().Contains("AVERAGEIF"))
                                    {
                                        values.Add(i.Key, i.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp1_9.setDescription("“员工工资统计表”工作表中，J4单元格应使用AVERAGEIF函数且结果正确");
                        sp1_9.setTotalScore(0.7);
                        sp1_9.setWrongInfoTemplet("当前“员工工资统计表”工作表中J4单元格未使用AVERAGEIF函数或结果错误");
                        sp1_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_9.getResult());
                        totalScore += sp1_9.getUserScore();
                        foreach (string info in sp1_9.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.9异常!(" + e.Message + ")");
                    }

                    // Point 1.10 runs the one-decimal format test on J4.
                    try
                    {
                        // 评分点1.10
                        ScorePoint sp1_10 = new ScorePoint("1.10",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                foreach (var format in GetPrs.GetCellNumberingFormatCode(ref doc, "员工工资统计表", "J4", 0, 12))
                                {
                                    if (format.Value.ToString().Contains("0.0")) values[format.Key] = true;
                                    if (format.Value.ToString().Contains("0.00")) values[format.Key] = false;
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp1_10.setDescription("“员工工资统计表”工作表中，J4单元格数据格式应为数值型，保留小数点后1位");
                        sp1_10.setTotalScore(0.3);
                        sp1_10.setWrongInfoTemplet("当前“员工工资统计表”工作表中，J4单元格数据格式未设置正确");
                        sp1_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_10.getResult());
                        totalScore += sp1_10.getUserScore();
                        foreach (string info in sp1_10.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.10异常(" + e.Message + ")");
                    }

                    // Point 1.11 applies the AVERAGEIF value-and-formula test to J5.
                    try
                    {
                        // 评分点1.11
                        ScorePoint sp1_11 = new ScorePoint("1.11",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                JObject formuals = GetPrs.GetCellFormula(ref doc, "员工工资统计表", "J5");
                                foreach (var i in GetPrs.GetCellValue(ref doc, "员工工资统计表", "J5", true))
                                {
                                    // A formula without AVERAGEIF, or no formula at all, keeps
                                    // J5's value out of values.
                                    if (formuals[i.Key] != null && formuals[i.Key].ToString().Contains("AVERAGEIF"))
                                    {
                                        values.Add(i.Key, i.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp1_11.setDescription("“员工工资统计表”工作表中，J5单元格应使用AVERAGEIF函数且结果正确");
                        sp1_11.setTotalScore(0.7);
                        sp1_11.setWrongInfoTemplet("当前“员工工资统计表”工作表中J5单元格未使用AVERAGEIF函数或结果错误");
                        sp1_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_11.getResult());
                        totalScore += sp1_11.getUserScore();
                        foreach (string info in sp1_11.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.11异常!(" + e.Message + ")");
                    }

                    // Point 1.12 runs the one-decimal format test on J5.
                    try
                    {
                        // 评分点1.12
                        ScorePoint sp1_12 = new ScorePoint("1.12",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                foreach (var format in GetPrs.GetCellNumberingFormatCode(ref doc, "员工工资统计表", "J5", 0, 12))
                                {
                                    if (format.Value.ToString().Contains("0.0")) values[format.Key] = true;
                                    if (format.Value.ToString().Contains("0.00")) values[format.Key] = false;
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp1_12.setDescription("“员工工资统计表”工作表中，J5单元格数据格式应为数值型，保留小数点后1位");
                        sp1_12.setTotalScore(0.3);
                        sp1_12.setWrongInfoTemplet("当前“员工工资统计表”工作表中，J5单元格数据格式未设置正确");
                        sp1_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_12.getResult());
                        totalScore += sp1_12.getUserScore();
                        foreach (string info in sp1_12.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.12异常(" + e.Message + ")");
                    }

                    // Points 1.13 to 1.15 apply the same value-and-formula pattern to K9, K10 and
                    // K11, with COUNTIFS as the required function.
                    try
                    {
                        // 评分点1.13
                        ScorePoint sp1_13 = new ScorePoint("1.13",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                JObject formuals = GetPrs.GetCellFormula(ref doc, "员工工资统计表", "K9");
                                foreach (var i in GetPrs.GetCellValue(ref doc, "员工工资统计表", "K9", true))
                                {
                                    // The text test looks for COUNTIFS, so a formula that uses
                                    // only COUNTIF adds nothing to values.
                                    if (formuals[i.Key] != null && formuals[i.Key].ToString().Contains("COUNTIFS"))
                                    {
                                        values.Add(i.Key, i.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        // The code holds no literal 4. The value read from the user document is
                        // matched through CheckCustomProperties against the answer document in
                        // Equal mode, so the expected number comes from the answer workbook.
                        sp1_13.setDescription("“员工工资统计表”工作表中，K9单元格应使用COUNTIFS函数且结果应为4");
                        sp1_13.setTotalScore(1.0);
                        sp1_13.setWrongInfoTemplet("当前“员工工资统计表”工作表中K9单元格未使用COUNTIFS函数或结果错误");
                        sp1_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_13.getResult());
                        totalScore += sp1_13.getUserScore();
                        foreach (string info in sp1_13.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.13异常!(" + e.Message + ")");
                    }

                    // Point 1.14 applies the COUNTIFS value-and-formula test to K10.
                    try
                    {
                        // 评分点1.14
                        ScorePoint sp1_14 = new ScorePoint("1.14",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                JObject formuals = GetPrs.GetCellFormula(ref doc, "员工工资统计表", "K10");
                                foreach (var i in GetPrs.GetCellValue(ref doc, "员工工资统计表", "K10", true))
                                {
                                    if (formuals[i.Key] != null && formuals[i.Key].ToString().Contains("COUNTIFS"))
                                    {
                                        values.Add(i.Key, i.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        // As with K9, the 8 in the description exists only in the text; the code
                        // takes the expected value from the answer workbook.
                        sp1_14.setDescription("“员工工资统计表”工作表中，K10单元格应使用COUNTIFS函数且结果应为8");
                        sp1_14.setTotalScore(1.0);
                        sp1_14.setWrongInfoTemplet("当前“员工工资统计表”工作表中K10单元格未使用COUNTIFS函数或结果错误");
                        sp1_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_14.getResult());
                        totalScore += sp1_14.getUserScore();
                        foreach (string info in sp1_14.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.14异常!(" + e.Message + ")");
                    }

                    // Point 1.15 applies the COUNTIFS value-and-formula test to K11.
                    try
                    {
                        // 评分点1.15
                        ScorePoint sp1_15 = new ScorePoint("1.15",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                JObject formuals = GetPrs.GetCellFormula(ref doc, "员工工资统计表", "K11");
                                foreach (var i in GetPrs.GetCellValue(ref doc, "员工工资统计表", "K11", true))
                                {
                                    if (formuals[i.Key] != null && formuals[i.Key].ToString().Contains("COUNTIFS"))
                                    {
                                        values.Add(i.Key, i.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        // As with K9, the 7 in the description exists only in the text; the code
                        // takes the expected value from the answer workbook.
                        sp1_15.setDescription("“员工工资统计表”工作表中，K11单元格应使用COUNTIFS函数且结果应为7");
                        sp1_15.setTotalScore(1.0);
                        sp1_15.setWrongInfoTemplet("当前“员工工资统计表”工作表中K11单元格未使用COUNTIFS函数或结果错误");
                        sp1_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_15.getResult());
                        totalScore += sp1_15.getUserScore();
                        foreach (string info in sp1_15.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.15异常!(" + e.Message + ")");
                    }

                    // Point 1.16 follows a conditional-format rule to its differential format and
                    // records the colours stored there.
                    try
                    {
                        // 评分点1.16
                        ScorePoint sp1_16 = new ScorePoint("1.16",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // formatId starts as "" and can become null through
                                // FormatId?.ToString(). Both outcomes are treated further down as
                                // "no rule found".
                                string formatId = "";
                                var worksheet = Common.GetWorksheet(ref doc, "员工工资统计表");
                                // When the sheet is missing, the lambda returns with values left
                                // empty.
                                if (worksheet == null) return;
                                // Only the first conditionalFormatting block whose reference text
                                // is exactly "F3:F24" is examined. A block covering "F3:F25", or
                                // one listing several ranges, does not match, and a rule held in a
                                // second "F3:F24" block is never seen.
                                var conditionalFormatting = worksheet.Elements<ConditionalFormatting>()
                                .Where(c => c.SequenceOfReferences.ToString() == "F3:F24")
                                .FirstOrDefault();
                                if (conditionalFormatting != null)
                                {
                                    // Picks the first rule in that block that is flagged as a
                                    // percent rank of 15, meaning the top 15 percent. The
                                    // comparisons use the attributes' text forms, and a null
                                    // Percent or Rank fails the test through ?. instead of
                                    // throwing.
                                    var conditionalFormattingRule = conditionalFormatting.Elements<ConditionalFormattingRule>()
                                        .Where(r => r.Percent?.ToString() == "1" && r.Rank?.ToString() == "15")
                                        .FirstOrDefault();
                                    if (conditionalFormattingRule != null)
                                    {
                                        formatId = conditionalFormattingRule.FormatId?.ToString();
                                    }
                                }
                                if (formatId != null && formatId != "")
                                {
                                    // dxfId is used as a zero-based index, so dxfId 2 selects the
                                    // third DifferentialFormat. int.Parse throws on non-numeric
                                    // text, and ElementAt throws when the index lies beyond the
                                    // available entries; either exception lands in this point's
                                    // catch.
                                    int index = int.Parse(formatId);
                                    var stylesPart = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                    // A stylesheet without differential formats returns with
                                    // values left empty.
                                    if (stylesPart.DifferentialFormats == null) return;
                                    var differentialFormat = stylesPart.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(index);
                                    // The background fill colour is recorded under one of two
                                    // keys, depending on whether it is stored as an RGB value or a
                                    // theme index. A colour that carries both yields both keys.
                                    if (differentialFormat.Descendants<BackgroundColor>().Any())
                                    {
                                        var backgroundColor = differentialFormat.Descendants<BackgroundColor>().First();
                                        if (backgroundColor.Rgb != null)
                                        {
                                            values.Add("backgroundColor", backgroundColor.Rgb.ToString());
                                        }
                                        if (backgroundColor.Theme != null)
                                        {
                                            values.Add("backgroundThemeColor", backgroundColor.Theme.ToString());
                                        }
                                    }
                                    // The first Color element found in the format is recorded as
                                    // the text colour, under fontColor for RGB or colorTheme for a
                                    // theme index. Later Color elements are ignored.
                                    if (differentialFormat.Descendants<Color>().Any())
                                    {
                                        var fontColor = differentialFormat.Descendants<Color>().First();
                                        if (fontColor.Rgb != null)
                                        {
                                            values.Add("fontColor", fontColor.Rgb.ToString());
                                        }
                                        if (fontColor.Theme != null)
                                        {
                                            values.Add("colorTheme", fontColor.Theme.ToString());
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp1_16.setDescription("“员工工资统计表”工作表中，F3:F24区域内值最大的前15%应设为“绿填充色深绿色文本”");
                        sp1_16.setSolution("");
                        sp1_16.setTotalScore(1.0);
                        sp1_16.setWrongInfoTemplet("当前“员工工资统计表”工作表F3:F24区域的条件格式未设置正确");
                        sp1_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_16.getResult());
                        totalScore += sp1_16.getUserScore();
                        foreach (string info in sp1_16.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.16异常(" + e.Message + ")");
                    }

                    // Point 1.17 reads the same range as 1.16 but selects a different rule.
                    try
                    {
                        // 评分点1.17
                        ScorePoint sp1_17 = new ScorePoint("1.17",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                string formatId = "";
                                var worksheet = Common.GetWorksheet(ref doc, "员工工资统计表");
                                if (worksheet == null) return;
                                var conditionalFormatting = worksheet.Elements<ConditionalFormatting>()
                                .Where(c => c.SequenceOfReferences.ToString() == "F3:F24")
                                .FirstOrDefault();
                                if (conditionalFormatting != null)
                                {
                                    // Selects a rule of type aboveAverage whose aboveAverage
                                    // attribute is explicitly false, meaning below average. A rule
                                    // without that attribute has AboveAverage null, and null ==
                                    // false evaluates to false in C#, so such a rule is skipped.
                                    var conditionalFormattingRule = conditionalFormatting.Elements<ConditionalFormattingRule>()
                                        .Where(r => r.Type.ToString() == "aboveAverage" && r.AboveAverage?.Value == false)
                                        .FirstOrDefault();
                                    if (conditionalFormattingRule != null)
                                    {
                                        formatId = conditionalFormattingRule.FormatId?.ToString();
                                    }
                                }
                                if (formatId != null && formatId != "")
                                {
                                    // From here on the dxf lookup and colour extraction are the
                                    // same as in 1.16; the two points differ only in which rule
                                    // they select.
                                    int index = int.Parse(formatId);
                                    var stylesPart = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                    if (stylesPart.DifferentialFormats == null) return;
                                    var differentialFormat = stylesPart.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(index);
                                    if (differentialFormat.Descendants<BackgroundColor>().Any())
                                    {
                                        var backgroundColor = differentialFormat.Descendants<BackgroundColor>().First();
                                        if (backgroundColor.Rgb != null)
                                        {
                                            values.Add("backgroundColor", backgroundColor.Rgb.ToString());
                                        }
                                        if (backgroundColor.Theme != null)
                                        {
                                            values.Add("backgroundThemeColor", backgroundColor.Theme.ToString());
                                        }
                                    }
                                    if (differentialFormat.Descendants<Color>().Any())
                                    {
                                        var fontColor = differentialFormat.Descendants<Color>().First();
                                        if (fontColor.Rgb != null)
                                        {
                                            values.Add("fontColor", fontColor.Rgb.ToString());
                                        }
                                        if (fontColor.Theme != null)
                                        {
                                            values.Add("colorTheme", fontColor.Theme.ToString());
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp1_17.setDescription("“员工工资统计表”工作表中，F3:F24区域内低于平均值的值应设为“浅红填充色深红色文本”");
                        sp1_17.setSolution("");
                        sp1_17.setTotalScore(1.0);
                        sp1_17.setWrongInfoTemplet("当前“员工工资统计表”工作表，F3:F24区域的条件格式未设置正确");
                        sp1_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_17.getResult());
                        totalScore += sp1_17.getUserScore();
                        foreach (string info in sp1_17.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.17异常(" + e.Message + ")");
                    }

                    // Points 2.1 to 2.8 all work on chart index 1 of the sheet.
                    try
                    {
                        // 评分点2.1
                        ScorePoint sp2_1 = new ScorePoint("2.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Chart-type information for chart 1 and the series references are
                                // merged into one JObject. A key present in both sources would
                                // make values.Add throw, which this point's catch would report.
                                JObject pivotChartInfo = GetPrs.GetChartType(ref doc, "员工工资统计表", 1);
                                JObject pivotSeriesRes = GetPrs.GetChartSeriesReference(ref doc, "员工工资统计表");
                                foreach (var i in pivotChartInfo) values.Add(i.Key, i.Value);
                                foreach (var i in pivotSeriesRes) values.Add(i.Key, i.Value);
                            }, CheckPrs.CheckMode.Equal));
                        sp2_1.setDescription("“员工工资统计表”工作表中，应存在“三维簇状柱形图”，且数据源来自“统计表2”");
                        sp2_1.setSolution("同上");
                        sp2_1.setTotalScore(1.0);
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_1.setWrongInfoTemplet("“员工工资统计表”工作表中数据透视图类型错误");
                        data.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        foreach (string info in sp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // 评分点2.2
                        ScorePoint sp2_2 = new ScorePoint("2.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // GetChartPart is given the worksheet object directly. If the
                                // sheet or the chart is missing, chartPart is null and nothing is
                                // stored.
                                var chartPart = Common.GetChartPart(Common.GetWorksheet(ref doc, "员工工资统计表"), 1);
                                if (chartPart != null)
                                {
                                    // First() throws when the chart space holds no Chart element,
                                    // and this point's catch reports it.
                                    var chart = chartPart.ChartSpace.Elements<Chart>().First();
                                    if (chart.Elements<Title>().Any())
                                    {
                                        // InnerText joins the text of every run in the title and
                                        // is then trimmed. A chart without a Title stores false,
                                        // so the absence of a title is compared rather than left
                                        // as a missing key.
                                        values.Add("titleContent", chart.Elements<Title>().First().InnerText.Trim());
                                    }
                                    else values.Add("titleContent", false);
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp2_2.setDescription("“员工工资统计表”工作表中，图表标题应为“员工工资统计图”");
                        sp2_2.setSolution("同上");
                        sp2_2.setTotalScore(0.5);
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_2.setWrongInfoTemplet("当前“员工工资统计表”工作表中图表标题设置错误");
                        data.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();
                        foreach (string info in sp2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // 评分点2.3
                        ScorePoint sp2_3 = new ScorePoint("2.3",
                            CheckPrs.CheckChartTitlePosition(ref user_doc, ref answer_doc, "员工工资统计表", 1, CheckPrs.CheckMode.Equal));
                        sp2_3.setDescription("“员工工资统计表”工作表中，图表标题应位于图表上方");
                        sp2_3.setSolution("同上");
                        sp2_3.setTotalScore(0.5);
                        sp2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_3.setWrongInfoTemplet("“员工工资统计表”工作表中图表标题位置设置错误");
                        data.Add(sp2_3.getResult());
                        totalScore += sp2_3.getUserScore();
                        foreach (string info in sp2_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                    }

                    try
                    {
                        // 评分点2.4
                        ScorePoint sp2_4 = new ScorePoint("2.4",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // The DrawingsPart test runs before GetChartPart, so a sheet
                                // without drawings adds nothing to values.
                                var ws = Common.GetWorksheet(ref doc, "员工工资统计表");
                                if (ws != null && ws.WorksheetPart.DrawingsPart != null)
                                {
                                    var chartPart = Common.GetChartPart(ws, 1);
                                    if (chartPart == null) return;

                                    // Only the first chart style part is read. If ChartStyleParts
                                    // is null or empty, the null-conditional chain leaves csData
                                    // null and no style key is written.
                                    var firstChartStylePart = chartPart.ChartStyleParts?.FirstOrDefault();
                                    var csData = firstChartStylePart?.ChartStyle;

                                    // When the style element has no id, a null value is stored
                                    // under "style" instead of the key being omitted.
                                    if (csData != null) values.Add("style", csData.Id?.Value);
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp2_4.setDescription("“员工工资统计表”工作表中，图表样式应为样式7");
                        sp2_4.setSolution("");
                        sp2_4.setTotalScore(1.0);
                        sp2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_4.setWrongInfoTemplet("当前“员工工资统计表”工作表中图表样式未修改为“样式7”");
                        data.Add(sp2_4.getResult());
                        totalScore += sp2_4.getUserScore();
                        foreach (string info in sp2_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
                    }

                    try
                    {
                        // 评分点2.5
                        ScorePoint sp2_5 = new ScorePoint("2.5",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Assigning through the ref parameter replaces the whole object
                                // handed in, so values holds exactly what GetChartColorStyle
                                // returns for this sheet.
                                values = GetPrs.GetChartColorStyle(ref doc, "员工工资统计表");
                            }, CheckPrs.CheckMode.Equal));
                        sp2_5.setDescription("“员工工资统计表”工作表中，图表应更改颜色为“颜色7”");
                        sp2_5.setSolution("");
                        sp2_5.setTotalScore(1.0);
                        sp2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_5.setWrongInfoTemplet("当前“员工工资统计表”工作表中图表颜色未修改为“颜色7”");
                        data.Add(sp2_5.getResult());
                        totalScore += sp2_5.getUserScore();
                        foreach (string info in sp2_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        // 评分点2.6
                        ScorePoint sp2_6 = new ScorePoint("2.6",
                            CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc, "员工工资统计表", 1, CheckPrs.CheckMode.Equal));
                        sp2_6.setDescription("“员工工资统计表”工作表中，图例应置于图表顶部");
                        sp2_6.setSolution("");
                        sp2_6.setTotalScore(0.5);
                        sp2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_6.setWrongInfoTemplet("当前“员工工资统计表”工作表中图表图例未设置为图表顶部");
                        data.Add(sp2_6.getResult());
                        totalScore += sp2_6.getUserScore();
                        foreach (string info in sp2_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常(" + e.Message + ")");
                    }

                    try
                    {
                        // 评分点2.7
                        ScorePoint sp2_7 = new ScorePoint("2.7",
                            CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, "员工工资统计表", new List<string>() {
                                "sideWall_spPr_pattFill_prst", "backWall_spPr_pattFill_prst"}, CheckPrs.CheckMode.Equal));
                        // The key list names a pattern setting for the side wall and one for the
                        // back wall, so both walls must match for this point.
                        sp2_7.setDescription("“员工工资统计表”工作表中，图表背景墙应为“虚线网格”的图案填充");
                        sp2_7.setSolution("");
                        sp2_7.setTotalScore(1.0);
                        sp2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_7.setWrongInfoTemplet("当前“员工工资统计表”工作表中图表背景墙未设置为“虚线网格”");
                        data.Add(sp2_7.getResult());
                        totalScore += sp2_7.getUserScore();
                        foreach (string info in sp2_7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常(" + e.Message + ")");
                    }

                    try
                    {
                        // 评分点2.8
                        ScorePoint sp2_8 = new ScorePoint("2.8",
                            CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "员工工资统计表", 1, CheckPrs.CheckMode.Equal, 0, 99, 0, 99));
                        // Chart position is checked for chart 1 in Equal mode. The four trailing
                        // integers are passed through to CheckChartPosition unchanged.
                        sp2_8.setDescription("“员工工资统计表”工作表中，图表应存在“H13:N27”单元格区域内");
                        sp2_8.setSolution(" ");
                        sp2_8.setTotalScore(1.0);
                        sp2_8.setWrongInfoTemplet("当前“员工工资统计表”工作表中图表插入的位置不是“H13:N27”");
                        sp2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp2_8.getResult());
                        totalScore += sp2_8.getUserScore();
                        foreach (string info in sp2_8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // 评分点2.9
                        ScorePoint sp2_9 = new ScorePoint("2.9",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // When Sheets is null, the lambda adds nothing and values stays
                                // empty.
                                Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                                if (sheets != null)
                                {
                                    foreach (Sheet sheet in sheets.Elements<Sheet>())
                                    {
                                        // Names are matched exactly and case-sensitively. Each of
                                        // the two target names that is found is recorded as true,
                                        // and every other sheet is ignored.
                                        if (sheet.Name.ToString().Equals("员工工资统计表"))
                                        {
                                            values.Add("员工工资统计表", true);
                                        }
                                        else if (sheet.Name.ToString().Equals("Sheet1"))
                                        {
                                            values.Add("Sheet1", true);
                                        }
                                    }
                                    // Missing names are filled in with false after the loop. A
                                    // renamed workbook therefore yields 员工工资统计表 true and Sheet1
                                    // false, and an untouched one yields the reverse.
                                    if (values["员工工资统计表"] == null) values.Add("员工工资统计表", false);
                                    if (values["Sheet1"] == null) values.Add("Sheet1", false);
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp2_9.setDescription("“Sheet1”工作表应重命名为“员工工资统计表”");
                        sp2_9.setSolution(" ");
                        sp2_9.setTotalScore(0.5);
                        // Points 1.1 to 2.8 all pass the new sheet name to their lookups, so
                        // without the rename those lookups look for a sheet that does not exist.
                        sp2_9.setWrongInfoTemplet("当前未将工作表Sheet1重命名为“员工工资统计表”(需将该点完成后才能检测到前面的操作)");
                        sp2_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp2_9.getResult());
                        totalScore += sp2_9.getUserScore();
                        foreach (string info in sp2_9.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.9异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // 评分点3.1
                        ScorePoint sp3_1 = new ScorePoint("3.1",
                            CheckPrs.CheckSheetSortState(ref user_doc, ref answer_doc, "图书销售统计表", CheckPrs.CheckMode.Equal));
                        // Sort state is compared as a whole by CheckSheetSortState on the 图书销售统计表
                        // sheet; no keys are built here.
                        sp3_1.setDescription("图书销售统计表中，数据内容应按主要关键字“图书类别”的降序和次要关键字“季度”的升序进行排序");
                        sp3_1.setSolution("");
                        sp3_1.setTotalScore(1.0);
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_1.setWrongInfoTemplet("当前“图书销售统计表”工作表中数据内容排序设置错误");
                        data.Add(sp3_1.getResult());
                        totalScore += sp3_1.getUserScore();
                        foreach (string info in sp3_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // 评分点3.2
                        ScorePoint sp3_2 = new ScorePoint("3.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                JObject filterValues = new JObject();
                                // Filters on column 1 are stored as a nested object under the key
                                // "1". The true flag and the column list are passed to
                                // GetSheetFilters unchanged.
                                filterValues = GetPrs.GetSheetFilters(ref doc, "图书销售统计表", true, new List<int> { 1 });
                                values.Add("1", filterValues);
                                // Filters on column 5 are read separately and reduced to a single
                                // "2" flag instead of being stored.
                                filterValues = GetPrs.GetSheetFilters(ref doc, "图书销售统计表", true, new List<int> { 5 });
                                // With more than 5 entries, the first branch walks every entry.
                                // With 5 or fewer, the second branch reads only val1 and
                                // Operator1.
                                if (filterValues.Count > 5)
                                {
                                    foreach (var i in filterValues)
                                    {
                                        // Any key containing "val" whose value parses to 45 or
                                        // more sets values["result"] to false and stops the scan.
                                        // int.Parse throws on non-integer text, which ends in the
                                        // catch.
                                        if (i.Key.ToString().Contains("val") && int.Parse(i.Value.ToString()) >= 45)
                                        {
                                            values["result"] = false;
                                            break;
                                        }
                                    }
                                    // The "2" flag is set only when there are exactly 20 entries,
                                    // whether or not result was set to false above; 19 or 21
                                    // entries leave it unset.
                                    if (filterValues.Count == 20) values.Add("2", true);
                                }
                                else if (filterValues["val1"] != null && filterValues["Operator1"] != null)
                                {
                                    // The values are parsed as integers at each comparison, so a
                                    // decimal bound such as 45.5 throws and ends up in the catch.
                                    string val = filterValues["val1"].ToString();
                                    string oper = filterValues["Operator1"].ToString();
                                    // The accepted custom conditions are lessThan with a bound
                                    // from 41 to 45, or lessThanOrEqual with a bound from 40 to
                                    // 44. For example, lessThan 45 and lessThanOrEqual 44 both set
                                    // "2", while lessThan 46 and lessThanOrEqual 45 do not. The
                                    // return skips the second test.
                                    if (oper == "lessThan" && int.Parse(val) < 46 && int.Parse(val) > 40) { values.Add("2", true); return; }
                                    if (oper == "lessThanOrEqual" && int.Parse(val) <= 44 && int.Parse(val) >= 40) { values.Add("2", true); return; }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp3_2.setDescription("图书销售统计表中，应筛选出生物科学和交通科学、销售数量排名高于45的数据");
                        sp3_2.setSolution(" ");
                        sp3_2.setTotalScore(1.0);
                        sp3_2.setWrongInfoTemplet("当前“图书销售统计表”工作表中筛选条件未设置正确");
                        sp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp3_2.getResult());
                        totalScore += sp3_2.getUserScore();
                        foreach (string info in sp3_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }

                    // 请不要修改以下代码
                    answer_doc.Close();
                    // The answer document is closed inside the branch that opened it, before the
                    // user document, and its reference is cleared.
                    answer_doc = null;
                }
                // This runs whether or not the answer file opened. If the user file fails to open,
                // neither close runs and user_doc stays as Common.Open left it.
                user_doc.Close();
                user_doc = null;
            }

            // Output is assembled only after the documents are closed, and data, OpenDocErrors and
            // WrongInfo appear only when non-empty. A failed user open therefore returns just the
            // recorded OpenDocErrors, Score 0, Count 0 and Style.
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo); // 评分点错误信息
            // The raw running sum is added without rounding, so its largest possible value is
            // whatever the 28 getUserScore calls return.
            results.Add("Score", totalScore); // 该字段不要更改
            // Count is the number of entries in data: 28 when no point throws before data.Add, and
            // one fewer for each point that does.
            results.Add("Count", data.Count); // 该字段请一直保留
            results.Add("Style", "Table"); // 页面端渲染的风格

            return results;
        }
    }
}
