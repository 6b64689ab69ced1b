/*
 * Grades one Excel exercise by opening the user's workbook and a reference answer workbook, then
 * running nine scoring points that compare the two. These cover number formats, formula-derived
 * values and report-cell values on two sheets. Each point builds a ScorePoint from a CheckPrs
 * comparison, then adds its result row to data, its score to totalScore and its messages to
 * wrongInfo. Scoring runs only when both documents opened. The answer document is closed before
 * the user document, and the collected arrays and total are packed into the returned JObject.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
    /// <summary>
    /// One grading class per question; callers use Availability to see that it is usable and Check
    /// to grade.
    /// </summary>
    class question_142900
    {
        /// <summary>
        /// Running sum of every point's user score; the totals set below add up to 30 when every
        /// point is fully earned.
        /// </summary>
        private double totalScore = 0;//总分
        const string user_file = "Excel.xlsx";  // 用户文件路径
        const string source_file = "Excel素材.xlsx";  // 原始文件路径
        const string answer_file = "Excel.xlsx";  // 答案文件路径
        /// <summary>
        /// Set by Common.OpenDoc through ref and reset to null after Close, so a non-null value
        /// means the document is currently open.
        /// </summary>
        SpreadsheetDocument user_doc;
        SpreadsheetDocument source_doc;
        SpreadsheetDocument answer_doc;


        /// <summary>
        ///  此函数用于检查Excel文件中的数据是否正确
        /// </summary>
        /// <param name="user_file"> 用户文件中填写的内容没有被修改,检查的内容都来自用户文件 </param>
        /// <param name="source_file"> 源文件(素材）内容是固定不变的,可理解为预设条件 </param>
        /// <param name="answer_file"> 答案文件用于对比(全部评分使用通一个答案文件) </param>
        /// <returns>
        /// 以JObject类型返回检查结果,主要包括:
        /// data: 用于显示在网页上的表格(每条数据包括:评分点序号及描述、当前用户文件中检测数据、参考答案文件中检测数据、当前评分点得分等)
        /// openDocErrors: 表示无法打开文档时所出现的错误
        /// wrongInfo: 存放评分点错误提示信息,如果{wrongInfo}非空(值类型为JArray),则会显示在网页上
        /// Count: 统计总共有多少个评分点(值类型为整数)
        /// Style: 结果显示方式("Decimal"：0/浮点数(百分制) 或 "Table" 列表形式)
        /// Score: 总成绩(值类型为浮点数或整数)
        /// </returns>
        private JObject results = new JObject(); //用于存储返回结果
        /// <summary>
        /// Check appends to these arrays and to totalScore without clearing them first, so one
        /// instance holds the results of one Check call.
        /// </summary>
        private JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// Fixed status string; it does not depend on any state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// The answer document is opened only after the user document opened, and every scoring
        /// point sits in its own try/catch so that one failing check does not stop the rest.
        /// Closing therefore still runs unless OpenDoc itself throws.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            ////元素分类:文本：SharedStringItem,日期：DateTime,公式：CellFormula,数值：CellValue,比例：根据NumberingFormat

            // 共享字符串，它是所有SharedStringItem的集合，在一个文档中唯一存在
            var ss = new SharedStrings();
            // 打开用户文件
            foreach (string error in Common.OpenDoc(user_file_path, "Excel.xlsx", ref user_doc))
                openDocErrors.Add(error);
            // The null check, not the error list, decides whether grading runs; errors are still
            // collected either way.
            if (user_doc != null)
            {
                // 打开答案文件
                foreach (string error in Common.OpenDoc(answer_file_path, "Excel.xlsx", ref answer_doc))
                    openDocErrors.Add(error);
                // If only the user document opened, no points are scored and the result carries
                // just the open errors, Style and a Score of 0.
                if (answer_doc != null)
                {
                    #region 检测1.1  检查单元格数字格式
                    // An exception here only adds a numbered message to wrongInfo; no data row or
                    // score is added for that point.
                    try
                    {
                        // Compares the number format code of each cell in A3:A401 (399 rows)
                        // between user and answer with Equal mode; the two null arguments are
                        // passed as they stand.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "费用报销管理",
                            "A3:A401", CheckPrs.CheckMode.Equal, null, null));
                        scorePoint.setDescription("Excel.xlsx中，“费用报销管理”工作表“日期”列（A3:A401）的单元格格式应设置为标注每个日期属于星期几");
                        scorePoint.setSolution("");
                        // The score cap for this point; getUserScore below supplies what the user
                        // actually earned out of it.
                        scorePoint.setTotalScore(3);
                        scorePoint.setWrongInfoTemplet("当前“费用报销管理”工作表中“日期”列数字格式设置错误");
                        // The same marking mode is used for all nine points; the name indicates
                        // that every compared property must match, with only the first mismatch
                        // reported.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The row goes into data before the score is added, so Count later equals
                        // the number of points that did not throw.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string item in scorePoint.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        // The point number in the message is the first part of the point id, so
                        // 1.1 reports as 1.
                        wrongInfo.Add("评分点1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 检测2.1  检查单元格值(公式)
                    // Builds the property set compared for point 2.1: cell values from H3:H401,
                    // but only for cells that also hold a formula. Values are read with the
                    // trailing true flag, and both lookups are keyed by cell reference.
                    GetPrs.Func Function111 = (ref SpreadsheetDocument doc, ref JObject values) =>
                    {
                        JObject formulas = GetPrs.GetCellFormula(ref doc, "费用报销管理", "H3:H401");
                        JObject value = GetPrs.GetCellValue(ref doc, "费用报销管理", "H3:H401", true);
                        foreach (KeyValuePair<string, JToken> item in value)
                        {
                            // A cell with a typed constant has no formula entry and is skipped.
                            // Example: if H5 holds a formula and H6 a typed value, only H5 enters
                            // values, so that document's set lacks H6.
                            if (formulas[item.Key] != null)
                            {
                                values.Add(item.Key, item.Value);
                            }
                        }
                    };
                    try
                    {
                        // CheckCustomProperties runs the same lambda on both documents, so the
                        // user's filtered cells are compared with the answer's filtered cells.
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Function111, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("Excel.xlsx中，“费用报销管理”工作表H3:H401区域应使用公式，且单元格值应与参考答案一致");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(3);
                        scorePoint.setWrongInfoTemplet("当前“费用报销管理”工作表中，“是否加班”列未按题目要求使用公式或单元格值与参考答案不一致");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string item in scorePoint.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 检测3.1  检查单元格值(公式)
                    // Same formula-only filter as point 2.1, applied to D3:D401 for point 3.1.
                    GetPrs.Func Function312 = (ref SpreadsheetDocument doc, ref JObject values) =>
                    {
                        JObject formulas = GetPrs.GetCellFormula(ref doc, "费用报销管理", "D3:D401");
                        JObject value = GetPrs.GetCellValue(ref doc, "费用报销管理", "D3:D401", true);
                        foreach (KeyValuePair<string, JToken> item in value)
                        {
                            if (formulas[item.Key] != null)
                            {
                                values.Add(item.Key, item.Value);
                            }
                        }
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Function312, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("Excel.xlsx中，“费用报销管理”工作表D3:D401区域应使用公式，且单元格值应与参考答案一致");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(3);
                        scorePoint.setWrongInfoTemplet("当前“费用报销管理”工作表中“地区”列未使用公式或单元格值与参考答案不一致");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string item in scorePoint.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 检测4.1  检查单元格值(公式)
                    // Like the earlier filters on F3:F401, but a cell is kept only when its
                    // formula text contains VLOOKUP.
                    GetPrs.Func Function413 = (ref SpreadsheetDocument doc, ref JObject values) =>
                    {
                        JObject formulas = GetPrs.GetCellFormula(ref doc, "费用报销管理", "F3:F401");
                        JObject value = GetPrs.GetCellValue(ref doc, "费用报销管理", "F3:F401", true);
                        foreach (KeyValuePair<string, JToken> item in value)
                        {
                            if (formulas[item.Key] != null)
                            {
                                // String.Contains is ordinal and case-sensitive. A cell computed
                                // with INDEX/MATCH is left out, and so is one whose stored formula
                                // text spells the name in lower case.
                                if (formulas[item.Key].ToString().Contains("VLOOKUP"))
                                values.Add(item.Key, item.Value);
                            }
                        }
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Function413, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("Excel.xlsx中，“费用报销管理”工作表F3:F401区域应使用VLOOKUP函数，且单元格值与参考答案一致");
                        scorePoint.setSolution(" ");
                        // This point carries 3.5, the only fractional total besides 1.5 in 7.2.
                        scorePoint.setTotalScore(3.5);
                        scorePoint.setWrongInfoTemplet("当前“费用报销管理”工作表中“费用类别”列未使用VLOOKUP函数或单元格值与参考答案不一致");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string item in scorePoint.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 检测5.1  检查单元格值(公式)
                    try
                    {
                        // Points 5.1, 6.1 and 8.1 compare a single cell value on the report sheet
                        // (B3, B4, B6) with Equal mode.
                        ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "差旅成本分析报告", "B3", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("Excel.xlsx中，“差旅成本分析报告”工作表B3单元格值应与参考答案一致");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(4);
                        scorePoint.setWrongInfoTemplet("当前“差旅成本分析报告”工作表中“B3”单元格数据设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string item in scorePoint.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 检测6.1  检查单元格值(公式)
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "差旅成本分析报告", "B4", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("Excel.xlsx中，“差旅成本分析报告”工作表B4单元格值应与参考答案一致");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(4);
                        scorePoint.setWrongInfoTemplet("当前“差旅成本分析报告”工作表中“B4”单元格数据设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string item in scorePoint.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 检测7.1   检查单元格值(公式)
                    try
                    {
                        // Point 7.1 uses CheckCellText rather than CheckCellValue for B5. Its
                        // trailing true flag is passed as is, and point 7.2 separately checks B5's
                        // decimal places.
                        ScorePoint scorePoint = new ScorePoint("7.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "差旅成本分析报告", "B5", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("Excel.xlsx中，“差旅成本分析报告”工作表B5单元格值应与参考答案一致");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(4);
                        scorePoint.setWrongInfoTemplet("当前“差旅成本分析报告”工作表中“B5”单元格数据设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string item in scorePoint.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7异常!(" + e.Message + ")");
                    }

                    // Reads B5's number format code and records true only when it looks like
                    // exactly two decimal places. A cell that fails the test adds nothing, so its
                    // document's set is empty.
                    GetPrs.Func Function72 = (ref SpreadsheetDocument doc, ref JObject values) =>
                    {
                        IEnumerable<KeyValuePair<string, JToken>> numberingFormats = GetPrs.GetCellsNumberingFormatCode(ref doc, "差旅成本分析报告", new string[] { "B5" });
                        foreach (KeyValuePair<string, JToken> item in numberingFormats)
                        {
                            // Example: "0.00" and "#,##0.00" pass. "0.000" is rejected by the
                            // second test. "0.0" and "General" fail the first test.
                            if (item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000"))
                                values.Add(item.Key, true);
                        }
                    };
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Function72, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("Excel.xlsx中，“差旅成本分析报告”工作表B5单元格中的数据应保留2位小数");
                        scorePoint.setSolution(" ");
                        // Totals so far: 3 + 3 + 3 + 3.5 + 4 + 4 + 4 + 1.5, and 8.1 adds the final
                        // 4 for 30.
                        scorePoint.setTotalScore(1.5);
                        scorePoint.setWrongInfoTemplet("当前“差旅成本分析报告”工作表中“B5”单元格小数点位数设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string item in scorePoint.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        // The message text here reads 7.1 although the point id is 7.2; it is kept
                        // as it stands.
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 检测8.1  检查单元格值(公式)
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "差旅成本分析报告", "B6", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("Excel.xlsx中，“差旅成本分析报告”工作表B6单元格值应与参考答案一致");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(4);
                        scorePoint.setWrongInfoTemplet("当前“差旅成本分析报告”工作表中“B6”单元格数据设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string item in scorePoint.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8异常!(" + e.Message + ")");
                    }
                    #endregion

                    // The answer document is closed first because it is opened inside the
                    // user-document block; setting the field to null keeps the open-means-non-null
                    // rule.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Reached whether or not the answer document opened, so the user document is
                // closed on every path where it was opened.
                user_doc.Close();
                user_doc = null;
            }


            // The data, OpenDocErrors, WrongInfo and Count keys are added only when non-empty, so
            // callers must treat them as optional.
            if (data.Any())
                results.Add("data", data);
            if (openDocErrors.Count() > 0)
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Count() > 0)
                results.Add("WrongInfo", wrongInfo);
            if (data.Count > 0)
                results.Add("Count", data.Count);
            // Style and Score are always present; Score is the raw sum of points earned, and on
            // open failure it is 0.
            results.Add("Style", "Table");
            results.Add("Score", totalScore);
            return results;
        }
    }
}
