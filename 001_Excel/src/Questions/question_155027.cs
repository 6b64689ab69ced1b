/*
 * Grades a spreadsheet exercise by comparing a user's workbook with an answer workbook across 28
 * scoring points in three groups: cell merging, alignment, formulas, number formats and a data bar
 * on two sales sheets; a bar chart and a sheet rename; and a pivot table on a third sheet. Check
 * opens both documents through Common.Open, then runs each point in its own try block. In each
 * point a CheckPrs routine, or a lambda that reads one document into a values object, produces an
 * outcome that a ScorePoint wraps with a description, weight and message template. Each point's
 * result, earned score and messages are appended to the shared data, totalScore and wrongInfo
 * fields in a fixed order. At the end both documents are closed and the fields are packed into the
 * returned JObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Bibliography;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.CustomProperties;
using DocumentFormat.OpenXml.CustomXmlDataProperties;
using DocumentFormat.OpenXml.CustomXmlSchemaReferences;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml.Office2013.PowerPoint.Roaming;
using DocumentFormat.OpenXml.VariantTypes;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Drawing.Charts;
using System.Security.Cryptography;
using DocumentFormat.OpenXml.Office.CustomUI;

namespace Excel.Questions
{
    /// <summary>
    /// Grading state lives in instance fields that Check fills and never resets at its start, so
    /// anything left from an earlier call on the same instance would still be there when results
    /// are packed.
    /// </summary>
    class question_155027
    {
        /// <summary>
        /// Returned object; Check adds its keys only at the end or on the early exit, in the order
        /// data, OpenDocErrors, WrongInfo, Score, Count and Style, with the first three present
        /// only when they have content.
        /// </summary>
        private JObject results = new JObject();                  // 用于存储结果  
        /// <summary>
        /// One entry per scoring point that finished without throwing, taken from
        /// ScorePoint.getResult; its Count is reported as the Count key, so at most 28.
        /// </summary>
        private JArray data = new JArray();                       // 用于存储结果  
        /// <summary>
        /// Passed by ref to Common.Open for both the user and the answer document, so opening
        /// messages from either end up in this one array.
        /// </summary>
        private JArray openDocErrors = new JArray();                // 用于存储文档打开异常错误
        /// <summary>
        /// Collects the messages of every completed point from getWrongInfo, plus one line for each
        /// point whose block threw, carrying the point id and the exception message.
        /// </summary>
        private JArray wrongInfo = new JArray();                  // 用于存储异常信息
        /// <summary>
        /// Sum of getUserScore over completed points; the weights set with setTotalScore below add
        /// to 20, namely 11.5 for group 1, 4.7 for group 2 and 3.8 for group 3.
        /// </summary>
        private double totalScore = 0;                              // 总分
        /// <summary>
        /// Passed as the second argument of Common.Open together with the user path; answer_file
        /// plays the same part for the answer path.
        /// </summary>
        private const string user_file = "Excel.xlsx";            // 操作文件（用户最终保存的文件）  
        private const string source_file = "Excel.xlsx";          // 题目原始文件（初始文件，未经更改过的原始文件）  
        private const string answer_file = "Excel.xlsx";          // 答案文件（保存正确操作后的文件） 
        /// <summary>
        /// Filled by Common.Open through its ref parameter, then handed by ref to every CheckPrs
        /// call and closed near the end of Check.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc;                            //操作文件
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc;                          //原始文件
        /// <summary>
        /// Opened from answer_file_path after the user document; every check receives it next to
        /// user_doc.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc;                          //答案文件 
       
        // 可用性评估
        public String Availability()
        {
            // Constant result; nothing in this class changes it.
            return "available";
        }

        /// <summary>
        /// 评分方法
        /// </summary>
        /// <param name="user_file_path">用户文件的绝对地址</param>
        /// <param name="source_file_path">原始文件的绝对地址</param>
        /// <param name="answer_file_path">解答文件的绝对地址</param>
        /// <returns>评分结果,包含数据、各种错误等</returns>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            // 判断文档是否可以被打开
            if (!Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {
                // The user workbook could not be opened, so no point runs: the result carries any
                // open errors, totalScore (0 on a fresh instance), a Count of 0 and the Table
                // style.
                if (openDocErrors.Any())
                    results.Add("OpenDocErrors", openDocErrors);
                results.Add("Score", totalScore);
                results.Add("Count", data.Count);
                results.Add("Style", "Table");
                return results;
            }
            // source_doc不是必须的,此处不进行检测
            if (!Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                return results;

            #region 评分点：1

            #region 评分点：1.1
            // Every point sits in its own try block, so a failing check adds one message to
            // wrongInfo and lets the following points run; a point that throws adds nothing to
            // data or totalScore.
            try
            {
                // Merge check on A1:E1 of the sales sheet, with both documents passed by ref and
                // compared in Equal mode.
                ScorePoint point1_1 = new ScorePoint("1.1", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "员工销售情况表", "A1:E1", CheckPrs.CheckMode.Equal));
                point1_1.setDescription("“员工销售情况表”工作表中，A1:E1应合并为一个单元格");
                point1_1.setSolution("同上。");
                point1_1.setTotalScore(0.5);
                point1_1.setWrongInfoTemplet("当前“员工销售情况表”A1:E1未合并为1个单元格");
                point1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                // Recording a point always takes these three steps: the result goes to data, the
                // earned score to totalScore and each message to wrongInfo; every point below
                // repeats them in the same order.
                data.Add(point1_1.getResult());
                totalScore += point1_1.getUserScore();
                foreach (string message in point1_1.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                // The message keeps the point id, so the failing check can be traced from
                // wrongInfo alone.
                wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
            }
            #endregion 评分点：1.1

            #region 评分点：1.2
            try
            {
                // The two boolean arguments are passed straight through to
                // CheckPrs.CheckCellAlignment together with the sheet name and range.
                ScorePoint point1_2 = new ScorePoint("1.2", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "员工销售情况表", "A1:D1", CheckPrs.CheckMode.Equal, true, false));
                point1_2.setDescription("“员工销售情况表”工作表中，A1:E1内容应居中对齐");
                point1_2.setTotalScore(0.5);
                point1_2.setWrongInfoTemplet("当前“员工销售情况表”工作表中A1:E1内容未居中");
                point1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(point1_2.getResult());
                totalScore += point1_2.getUserScore();
                foreach (string message in point1_2.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
            }
            #endregion 评分点：1.2

            #region 评分点：1.3
            try
            {
                // The lambda receives one document and fills values, which it gets by ref; here it
                // keeps only the cells of C3:C57 whose formula contains VLOOKUP, each keyed by the
                // cell key from GetCellValue and holding that cell's value.
                ScorePoint point1_3 = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Formulas are read for the same range so they can be looked up by the value's
                    // key; a cell with no formula gives null from the JObject indexer and is
                    // skipped by the test below.
                    JObject formulas = GetPrs.GetCellFormula(ref doc, "员工销售情况表", "C3:C57");
                    foreach (KeyValuePair<String, JToken> v in GetPrs.GetCellValue(ref doc, "员工销售情况表", "C3:C57"))
                    {
                        //判断是否包含了VLOOKUP函数
                        if (formulas[v.Key] != null && formulas[v.Key].ToString().Contains("VLOOKUP"))
                        {
                            // A cell holding a typed constant or a result from another function
                            // never gets a key, so only VLOOKUP results take part; the Contains
                            // test is ordinal and case-sensitive.
                            values.Add(v.Key, v.Value);
                        }
                    }
                }, CheckPrs.CheckMode.Equal));
                point1_3.setDescription("“员工销售情况表”工作表中，产品单价（万元）列应使用VLOOKUP函数且结果正确");
                point1_3.setTotalScore(1.2);
                point1_3.setWrongInfoTemplet("当前“员工销售情况表”工作表中产品单价（万元）列未使用VLOOKUP函数或结果错误");
                point1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(point1_3.getResult());
                totalScore += point1_3.getUserScore();
                foreach (string message in point1_3.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
            }
            #endregion 评分点：1.3

            #region 评分点：1.4
            try
            {
                ScorePoint point1_4 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // The two trailing numbers are passed through to GetCellNumberingFormatCode;
                    // each returned entry pairs a cell key with a format code string.
                    foreach (KeyValuePair<String, JToken> v in GetPrs.GetCellNumberingFormatCode(ref doc, "员工销售情况表", "C3:C57", 0, 13))
                    {
                        //判断是否保留小数点后两维
                        if (v.Value.ToString().Contains("0.00"))
                        {
                            // A code such as 0.00 marks the cell true.
                            values[v.Key] = true;
                        }
                        //判断是否保留小数点后三位
                        if (v.Value.ToString().Contains("0.000"))
                        {
                            // A code with three decimals also contains 0.00, so it is first set
                            // true above and then overwritten with false here, which is why the
                            // two tests run in this order: 0.00 gives true, 0.000 gives false, and
                            // a code with neither pattern leaves the key unset.
                            values[v.Key] = false;
                        }
                    }
                }, CheckPrs.CheckMode.Equal));
                point1_4.setDescription("“员工销售情况表”工作表中，产品单价（万元）列数据应为数值型，保留小数点后2位");
                point1_4.setTotalScore(0.5);
                point1_4.setWrongInfoTemplet("当前“员工销售情况表”工作表中，产品单价（万元）列数据格式未设置正确");
                point1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(point1_4.getResult());
                totalScore += point1_4.getUserScore();
                foreach (string message in point1_4.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.4异常(" + e.Message + ")");
            }
            #endregion 评分点：1.4

            #region 评分点：1.5
            try
            {
                // Plain value comparison over E3:E57 with no formula requirement, so a correct
                // typed number and a correct formula result are treated alike.
                ScorePoint point1_5 = new ScorePoint("1.5", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "员工销售情况表", "E3:E57", CheckPrs.CheckMode.Equal));
                point1_5.setDescription("“员工销售情况表”工作表中，销售额（万元）列结果应正确");
                point1_5.setTotalScore(1);
                point1_5.setWrongInfoTemplet("当前“员工销售情况表”工作表中,第{key}单元格结果错误");
                point1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(point1_5.getResult());
                totalScore += point1_5.getUserScore();
                foreach (string message in point1_5.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
            }
            #endregion 评分点：1.5

            #region 评分点：1.6
            try
            {
                ScorePoint point1_6 = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Same pattern as point 1.4, one decimal place lower, over E3:E57.
                    foreach (KeyValuePair<String, JToken> v in GetPrs.GetCellNumberingFormatCode(ref doc, "员工销售情况表", "E3:E57", 0, 12))
                    {
                        //判断是否保留小数点后一维
                        if (v.Value.ToString().Contains("0.0"))
                        {
                            // A code such as 0.0 marks the cell true.
                            values[v.Key] = true;
                        }
                        //判断是否保留小数点后两位
                        if (v.Value.ToString().Contains("0.00"))
                        {
                            // Every code containing 0.00 also contains 0.0, so two-decimal formats
                            // are set true above and turned false here: 0.0 gives true, 0.00 gives
                            // false, and General adds no key.
                            values[v.Key] = false;
                        }
                    }
                }, CheckPrs.CheckMode.Equal));
                point1_6.setDescription("“员工销售情况表”工作表中，销售额（万元）列数据应为数值型，保留小数点后1位");
                point1_6.setTotalScore(0.5);
                point1_6.setWrongInfoTemplet("当前“员工销售情况表”工作表中，销售额（万元）列数据格式未设置正确");
                point1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(point1_6.getResult());
                totalScore += point1_6.getUserScore();
                foreach (string message in point1_6.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.6异常(" + e.Message + ")");
            }
            #endregion 评分点：1.6

            #region 评分点：1.7
            try
            {
                ScorePoint point1_7 = new ScorePoint("1.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Formula and value are both read for the single cell H11, so values ends with
                    // at most one key.
                    JObject formulas = GetPrs.GetCellFormula(ref doc, "员工销售情况表", "H11");
                    foreach (KeyValuePair<String, JToken> v in GetPrs.GetCellValue(ref doc, "员工销售情况表", "H11"))
                    {
                        //判断是否包含了SUMIF函数
                        if (formulas[v.Key] != null && formulas[v.Key].ToString().Contains("SUMIF")&&!formulas[v.Key].ToString().Contains("SUMIFS"))
                        {
                            // SUMIFS contains SUMIF as a substring, so the second clause is what
                            // rejects it: =SUMIF(...) passes, =SUMIFS(...) fails, and a formula
                            // using both functions fails as well.
                            values.Add(v.Key, v.Value);
                        }
                    }
                }, CheckPrs.CheckMode.Equal));
                point1_7.setDescription("“员工销售情况表”工作表中，H11单元格应使用SUMIF函数且结果为1180");
                point1_7.setTotalScore(0.8);
                point1_7.setWrongInfoTemplet("当前“员工销售情况表”工作表中H11单元格未使用SUMIF函数或结果错误");
                point1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(point1_7.getResult());
                totalScore += point1_7.getUserScore();
                foreach (string message in point1_7.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
            }
            #endregion 评分点：1.7

            #region 评分点：1.8
            try
            {
                // Same SUMIF-but-not-SUMIFS test as point 1.7, applied to H12; the figure named in
                // the description appears only in text, and the lambda matches no number itself.
                ScorePoint point1_8 = new ScorePoint("1.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    JObject formulas = GetPrs.GetCellFormula(ref doc, "员工销售情况表", "H12");
                    foreach (KeyValuePair<String, JToken> v in GetPrs.GetCellValue(ref doc, "员工销售情况表", "H12"))
                    {
                        //判断是否包含了SUMIF函数
                        if (formulas[v.Key] != null && formulas[v.Key].ToString().Contains("SUMIF") && !formulas[v.Key].ToString().Contains("SUMIFS"))
                        {
                            values.Add(v.Key, v.Value);
                        }
                    }
                }, CheckPrs.CheckMode.Equal));
                point1_8.setDescription("“员工销售情况表”工作表中，H12单元格应使用SUMIF函数且结果为1328");
                point1_8.setTotalScore(0.8);
                point1_8.setWrongInfoTemplet("当前“员工销售情况表”工作表中H12单元格未使用SUMIF函数或结果错误");
                point1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(point1_8.getResult());
                totalScore += point1_8.getUserScore();
                foreach (string message in point1_8.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.8异常!(" + e.Message + ")");
            }
            #endregion 评分点：1.8

            #region 评分点：1.9
            try
            {
                // Same test again for H13; as with H12, the expected figure lives only in the
                // description string.
                ScorePoint point1_9 = new ScorePoint("1.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    JObject formulas = GetPrs.GetCellFormula(ref doc, "员工销售情况表", "H13");
                    foreach (KeyValuePair<String, JToken> v in GetPrs.GetCellValue(ref doc, "员工销售情况表", "H13"))
                    {
                        //判断是否包含了SUMIF函数
                        if (formulas[v.Key] != null && formulas[v.Key].ToString().Contains("SUMIF") && !formulas[v.Key].ToString().Contains("SUMIFS"))
                        {
                            values.Add(v.Key, v.Value);
                        }
                    }
                }, CheckPrs.CheckMode.Equal));
                point1_9.setDescription("“员工销售情况表”工作表中，H13单元格应使用SUMIF函数且结果为1118");
                point1_9.setTotalScore(0.8);
                point1_9.setWrongInfoTemplet("当前“员工销售情况表”工作表中H13单元格未使用SUMIF函数或结果错误");
                point1_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(point1_9.getResult());
                totalScore += point1_9.getUserScore();
                foreach (string message in point1_9.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.9异常!(" + e.Message + ")");
            }
            #endregion 评分点：1.9

            #region 评分点：1.10
            try
            {
                // Same test again for H14, the last of the four single-cell SUMIF points worth 0.8
                // each.
                ScorePoint point1_10 = new ScorePoint("1.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    JObject formulas = GetPrs.GetCellFormula(ref doc, "员工销售情况表", "H14");
                    foreach (KeyValuePair<String, JToken> v in GetPrs.GetCellValue(ref doc, "员工销售情况表", "H14"))
                    {
                        //判断是否包含了SUMIF函数
                        if (formulas[v.Key] != null && formulas[v.Key].ToString().Contains("SUMIF") && !formulas[v.Key].ToString().Contains("SUMIFS"))
                        {
                            values.Add(v.Key, v.Value);
                        }
                    }
                }, CheckPrs.CheckMode.Equal));
                point1_10.setDescription("“员工销售情况表”工作表中，H14单元格应使用SUMIF函数且结果为1181");
                point1_10.setTotalScore(0.8);
                point1_10.setWrongInfoTemplet("当前“员工销售情况表”工作表中H14单元格未使用SUMIF函数或结果错误");
                point1_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(point1_10.getResult());
                totalScore += point1_10.getUserScore();
                foreach (string message in point1_10.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.10异常!(" + e.Message + ")");
            }
            #endregion 评分点：1.10

            #region 评分点：1.11
            try
            {
                // Same SUMIF test as points 1.7 to 1.10, but over B2:B26 of the statistics sheet,
                // so each of up to 25 cells becomes its own key.
                ScorePoint point1_11 = new ScorePoint("1.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    JObject formulas = GetPrs.GetCellFormula(ref doc, "员工销售额统计表", "B2:B26");
                    foreach (KeyValuePair<String, JToken> v in GetPrs.GetCellValue(ref doc, "员工销售额统计表", "B2:B26"))
                    {
                        //判断是否包含了SUMIF函数
                        if (formulas[v.Key] != null && formulas[v.Key].ToString().Contains("SUMIF") && !formulas[v.Key].ToString().Contains("SUMIFS"))
                        {
                            values.Add(v.Key, v.Value);
                        }
                    }
                }, CheckPrs.CheckMode.Equal));
                point1_11.setDescription("员工销售额统计表，总销售额（万元）列应使用SUMIF函数且结果正确");
                point1_11.setTotalScore(1.2);
                point1_11.setWrongInfoTemplet("当前“员工销售额统计表”工作表中,第{key}单元格未使用SUMIF函数或结果错误");
                point1_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(point1_11.getResult());
                totalScore += point1_11.getUserScore();
                foreach (string message in point1_11.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.11异常!(" + e.Message + ")");
            }
            #endregion 评分点：1.11

            #region 评分点：1.12
            try
            {
                // Same one-decimal format test as point 1.6, applied to B2:B26 of the statistics
                // sheet, with the same override order: 0.0 gives true, 0.00 gives false.
                ScorePoint point1_12 = new ScorePoint("1.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    foreach (KeyValuePair<String, JToken> v in GetPrs.GetCellNumberingFormatCode(ref doc, "员工销售额统计表", "B2:B26", 0, 12))
                    {
                        //判断是否保留小数点后一位
                        if (v.Value.ToString().Contains("0.0"))
                        {
                            values[v.Key] = true;
                        }
                        //判断是否保留小数点后两位
                        if (v.Value.ToString().Contains("0.00"))
                        {
                            values[v.Key] = false;
                        }
                    }
                }, CheckPrs.CheckMode.Equal));
                point1_12.setDescription("员工销售额统计表，总销售额（万元）列数据格式应为数值型，保留小数点后1位");
                point1_12.setTotalScore(0.5);
                point1_12.setWrongInfoTemplet("当前“员工销售额统计表”工作表中，销售额（万元）列数据格式未设置正确");
                point1_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(point1_12.getResult());
                totalScore += point1_12.getUserScore();
                foreach (string message in point1_12.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.12异常(" + e.Message + ")");
            }
            #endregion 评分点：1.12

            #region 评分点：1.13
            try
            {
                // RANK.EQ is matched as a substring, so a formula using plain RANK( without .EQ
                // adds no key for that cell.
                ScorePoint point1_13 = new ScorePoint("1.13", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    JObject formulas = GetPrs.GetCellFormula(ref doc, "员工销售额统计表", "C2:C26");
                    foreach (KeyValuePair<String, JToken> v in GetPrs.GetCellValue(ref doc, "员工销售额统计表", "C2:C26"))
                    {
                        //判断是否包含了RANK.EQ函数
                        if (formulas[v.Key] != null && formulas[v.Key].ToString().Contains("RANK.EQ"))
                        {
                            values.Add(v.Key, v.Value);
                        }
                    }
                }, CheckPrs.CheckMode.Equal));
                point1_13.setDescription("员工销售额统计表，销售排名列应利用RANK.EQ函数由高到低排名");
                point1_13.setTotalScore(1.2);
                point1_13.setWrongInfoTemplet("当前“员工销售额统计表”工作表中,第{key}单元格未使用RANK.EQ函数或结果错误");
                point1_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(point1_13.getResult());
                totalScore += point1_13.getUserScore();
                foreach (string message in point1_13.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.13异常!(" + e.Message + ")");
            }
            #endregion 评分点：1.13

            #region 评分点：1.14
            try
            {
                ScorePoint point1_14 = new ScorePoint("1.14", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // extLst collects the data bar rule's flattened child attributes; it starts
                    // empty for each call of the lambda, so its keys come only from the rule read
                    // below.
                    JObject extLst = new JObject();
                    var sheet = Common.GetWorksheet(ref doc, "员工销售情况表");
                    if (sheet != null)
                    {
                        // Only a conditional-format block whose reference text is exactly E3:E57
                        // is examined; a rule over E3:E58, or one listing several ranges, has
                        // different text and is not found.
                        var cf = sheet.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString() == "E3:E57").FirstOrDefault();
                        if (cf != null)
                        {
                            // The first dataBar rule in that block is taken; without one the
                            // lambda returns and values stays empty.
                            var cfRule = cf.Elements<ConditionalFormattingRule>().Where(r => r.Type.InnerText == "dataBar").FirstOrDefault();
                            if (cfRule == null)
                                return;
                            // The keys read next, dataBar_color_rgb and extLst_ext_id_text, are
                            // looked up in extLst as filled by this call; a missing key gives null
                            // and the branch is skipped.
                            Common.GetChildAttributes(cfRule, new List<string>(), ref extLst, 1, "");
                            // The bar colour text must equal one of the two listed strings
                            // exactly; the comparison is ordinal, so a different letter case does
                            // not match.
                            if (extLst["dataBar_color_rgb"] != null && (extLst["dataBar_color_rgb"].ToString() == "FF638EC6" || extLst["dataBar_color_rgb"].ToString() == "FF0070C0"))
                            {
                                if (extLst["extLst_ext_id_text"] != null)
                                {
                                    // The id links this base rule to its Office 2010 extension
                                    // rule, which holds the data bar's gradient setting.
                                    var cfId = extLst["extLst_ext_id_text"].ToString();
                                    // Only the first worksheet extension is searched, and the
                                    // matching rule must be both of type dataBar and carry the
                                    // same id.
                                    var ext = sheet.Descendants<WorksheetExtension>().FirstOrDefault();
                                    if (ext == null)
                                        return;
                                    var conditionalFormattingRule = ext.Descendants<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule>().Where(c => c.Type.InnerText == "dataBar" && c.Id.InnerText == cfId).FirstOrDefault();
                                    if (conditionalFormattingRule == null)
                                        return;
                                    var dataBar = conditionalFormattingRule.Elements<DocumentFormat.OpenXml.Office2010.Excel.DataBar>().FirstOrDefault();
                                    // A data bar with no gradient attribute records color true;
                                    // one whose gradient is set to true records false; one set to
                                    // false records nothing, leaving values empty.
                                    if (dataBar != null && dataBar.Gradient == null)
                                    {
                                        values["color"] = true;
                                        return;
                                    }
                                    else if (dataBar != null && dataBar.Gradient != null && dataBar.Gradient.Value)
                                    {
                                        values["color"] = false;
                                        return;
                                    }
                                }

                            }
                        }
                    }


                }, CheckPrs.CheckMode.Equal));
                point1_14.setDescription("“员工销售情况表”工作表中，销售额（万元）列应使用条件格式蓝色数据条渐变填充修饰");
                point1_14.setSolution("");
                point1_14.setTotalScore(1.2);
                point1_14.setWrongInfoTemplet("当前“员工销售情况表”工作表销售额（万元）列的条件格式未设置正确");
                point1_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(point1_14.getResult());
                totalScore += point1_14.getUserScore();
                foreach (string message in point1_14.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点1.14异常(" + e.Message + ")");
            }
            #endregion 评分点：1.14

            #endregion 评分点：1
            
            #region 评分点：2  

            #region 评分点：2.1
            try
            {
                // Chart type is judged from the bar direction and grouping values that
                // GetChartProperties-style keys name for the bar chart.
                ScorePoint point2_1 = new ScorePoint("2.1", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, "员工销售情况表", new List<string>() { "barChart_barDir_val", "barChart_grouping_val" }, CheckPrs.CheckMode.Equal));
                point2_1.setDescription("“员工销售情况表”工作表中，应建立“簇状条形图”");
                point2_1.setSolution("同上");
                point2_1.setTotalScore(0.5);
                point2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                point2_1.setWrongInfoTemplet("当前“员工销售情况表”工作表中图表类型错误");
                data.Add(point2_1.getResult());
                totalScore += point2_1.getUserScore();
                foreach (string message in point2_1.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
            }
            #endregion 评分点：2.1

            #region 评分点：2.2
            try
            {
                ScorePoint point2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // values is a ref parameter, so this assignment replaces the whole object the
                    // caller sees; it runs first so that the points added below land in the new
                    // object rather than being discarded.
                    values = GetPrs.GetChartProperties(ref doc, "员工销售情况表", new List<string>() { "barChart_barDir_val", "barChart_grouping_val" });
                    var sheet = Common.GetWorksheet(ref doc, "员工销售情况表");
                    if (sheet != null)
                    {
                        // Only the first chart part of the drawing is read, even when the sheet
                        // holds several charts.
                        if (sheet.WorksheetPart.DrawingsPart != null && sheet.WorksheetPart.DrawingsPart.ChartParts.Count() > 0)
                        {
                            var chartSpace = sheet.WorksheetPart.DrawingsPart.ChartParts.FirstOrDefault().ChartSpace;
                            if (chartSpace != null && chartSpace.Elements<Chart>().Any())
                            {
                                var barChart = chartSpace.Descendants<BarChart>().FirstOrDefault();
                                if (barChart == null) return;
                                // Every numeric point under the first bar chart becomes a key set
                                // to true, so the recorded set is the chart's cached numbers;
                                // cached values 1180 and 1328, for example, add the keys 1180 and
                                // 1328, and a chart built from another range yields other keys.
                                foreach (var point in barChart.Descendants<NumericPoint>())
                                {
                                    values.Add(point.InnerText, true);
                                }
                            }
                        }
                    }
                }, CheckPrs.CheckMode.Equal));
                point2_2.setDescription("“员工销售情况表”工作表中，簇状条形图的数据来源应为G10:H14");
                point2_2.setSolution("同上");
                point2_2.setTotalScore(1.2);
                point2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                point2_2.setWrongInfoTemplet("当前“员工销售情况表”工作表中,簇状条形图数据来源错误");
                data.Add(point2_2.getResult());
                totalScore += point2_2.getUserScore();
                foreach (string message in point2_2.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
            }
            #endregion 评分点：2.2

            #region 评分点：2.3
            try
            {
                // Title check for chart 1 of the sales sheet, compared in Equal mode.
                ScorePoint point2_3 = new ScorePoint("2.3", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "员工销售情况表", 1, CheckPrs.CheckMode.Equal));
                point2_3.setDescription("“员工销售情况表”工作表中，图表标题应为“产品销售数量统计图”");
                point2_3.setSolution("同上");
                point2_3.setTotalScore(0.5);
                point2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                point2_3.setWrongInfoTemplet("当前“员工销售情况表”工作表中图表标题设置错误");
                data.Add(point2_3.getResult());
                totalScore += point2_3.getUserScore();
                foreach (string message in point2_3.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
            }
            #endregion 评分点：2.3

            #region 评分点：2.4
            try
            {
                // Layout is judged only through the bar chart's gap width and overlap values.
                ScorePoint point2_4 = new ScorePoint("2.4", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, "员工销售情况表", new List<string>() { "barChart_gapWidth_val", "barChart_overlap_val" }, CheckPrs.CheckMode.Equal));
                point2_4.setDescription("“员工销售情况表”工作表中，图表应为“布局2”");
                point2_4.setSolution("同上");
                point2_4.setTotalScore(0.5);
                point2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                point2_4.setWrongInfoTemplet("当前“员工销售情况表”工作表中,图表布局设置错误");
                data.Add(point2_4.getResult());
                totalScore += point2_4.getUserScore();
                foreach (string message in point2_4.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
            }
            #endregion 评分点：2.4

            #region 评分点：2.5
            try
            {
                ScorePoint point2_5 = new ScorePoint("2.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    var sheet = Common.GetWorksheet(ref doc, "员工销售情况表");
                    if (sheet != null && sheet.WorksheetPart.DrawingsPart != null)
                    {
                        // If Common.GetChartPart returns no part, the lambda ends with values
                        // empty.
                        var chartPart = Common.GetChartPart(sheet, 1);
                        if (chartPart == null) return;
                        // The null-conditional chain yields null when the chart has no style part,
                        // in which case no style key is added.
                        var chartStyle = chartPart.ChartStyleParts?.FirstOrDefault()?.ChartStyle;
                        if (chartStyle != null)
                        {
                            // The style element's Id value is recorded; a style element without an
                            // Id records null under style.
                            values.Add("style", chartStyle.Id?.Value);
                        }
                    }
                }, CheckPrs.CheckMode.Equal));
                point2_5.setDescription("“员工销售情况表”工作表中，图表应为“样式8”");
                point2_5.setSolution("");
                point2_5.setTotalScore(0.5);
                point2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                point2_5.setWrongInfoTemplet("当前“员工销售情况表”工作表中图表样式未修改为“样式8”");
                data.Add(point2_5.getResult());
                totalScore += point2_5.getUserScore();
                foreach (string message in point2_5.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
            }
            #endregion 评分点：2.5

            #region 评分点：2.6
            try
            {
                ScorePoint point2_6 = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    var sheet = Common.GetWorksheet(ref doc, "员工销售情况表");
                    if (sheet != null && sheet.WorksheetPart.DrawingsPart != null)
                    {
                        // ElementAt(0) throws rather than returning null when the drawing has no
                        // chart part or the chart has no color style part.
                        var chartColorStyle = sheet.WorksheetPart.DrawingsPart.ChartParts.ElementAt(0).ChartColorStyleParts.ElementAt(0);
                        if (chartColorStyle != null)
                        {
                            // The colour style's Id is stored first, and every scheme colour
                            // follows, so both the palette id and its colour list enter values.
                            values.Add("Styleid", chartColorStyle.ColorStyle?.Id?.InnerText);

                            var schemeColors = chartColorStyle.ColorStyle?.Descendants<DocumentFormat.OpenXml.Drawing.SchemeColor>();
                            // Keys are numbered from 1 in document order, so three scheme colours
                            // give color_1, color_2 and color_3; Count() and each ElementAt call
                            // walk the descendants again.
                            for (int i = 1; i <= schemeColors.Count(); i++)
                            {
                                var color = schemeColors.ElementAt(i - 1);
                                if (color != null)
                                {
                                    var val = color.Val?.ToString();
                                    values.Add($"color_{i.ToString()}", val);
                                }
                            }
                        }
                    }
                }, CheckPrs.CheckMode.Equal));
                point2_6.setDescription("“员工销售情况表”工作表中，图表数据条颜色应为“彩色/颜色3”");
                point2_6.setSolution("");
                point2_6.setTotalScore(0.5);
                point2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                point2_6.setWrongInfoTemplet("当前“员工销售情况表”工作表中图表颜色未修改为“彩色/颜色3”");
                data.Add(point2_6.getResult());
                totalScore += point2_6.getUserScore();
                foreach (string message in point2_6.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.6异常(" + e.Message + ")");
            }
            #endregion 评分点：2.6

            #region 评分点：2.7
            try
            {
                // Position check for chart 1; the four trailing numbers are passed straight
                // through to CheckPrs.CheckChartPosition.
                ScorePoint point2_7 = new ScorePoint("2.7", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "员工销售情况表", 1, CheckPrs.CheckMode.Equal, 0,99, 0,99));
                point2_7.setDescription("“员工销售情况表”工作表中，图表应存在当前工作表的“G16:J28”");
                point2_7.setSolution(" ");
                point2_7.setTotalScore(0.5);
                point2_7.setWrongInfoTemplet("当前“员工销售情况表”工作表中图表插入的位置不是“G16:J28”");
                point2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(point2_7.getResult());
                totalScore += point2_7.getUserScore();
                foreach (string message in point2_7.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.7异常!(" + e.Message + ")");
            }
            #endregion 评分点：2.7

            #region 评分点：2.8
            try
            {
                ScorePoint point2_8 = new ScorePoint("2.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Sheet names are read from the workbook's sheet list rather than through
                    // Common.GetWorksheet, so the check still runs when the renamed sheet does not
                    // exist.
                    var sheets = doc.WorkbookPart.Workbook.Sheets;
                    if (sheets != null)
                    {
                        foreach (Sheet sheet in sheets.Elements<Sheet>())
                        {
                            // string.Equals here is ordinal and case-sensitive, so a name
                            // differing only in case does not count.
                            if (sheet.Name.ToString().Equals("员工销售情况表"))
                            {
                                values.Add("员工销售情况表", true);

                            }
                            else if (sheet.Name.ToString().Equals("Sheet1"))
                            {
                                values.Add("Sheet1", true);

                            }
                        }
                        // The JObject indexer returns null for a missing key, so names not seen
                        // get false: a workbook still using Sheet1 ends with 员工销售情况表 false and
                        // Sheet1 true.
                        if (values["员工销售情况表"] == null) values.Add("员工销售情况表", false);
                        if (values["Sheet1"] == null) values.Add("Sheet1", false);
                    }

                }, CheckPrs.CheckMode.Equal));
                point2_8.setDescription("“Sheet1”工作表应重命名为“员工销售情况表”");
                point2_8.setSolution(" ");
                point2_8.setTotalScore(0.5);
                // The points above reach the sales sheet by its new name, which the message
                // template states for the user.
                point2_8.setWrongInfoTemplet("当前未将工作表Sheet1重命名为“员工销售情况表”(需将该点完成后才能检测到前面的操作)");
                point2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(point2_8.getResult());
                totalScore += point2_8.getUserScore();
                foreach (string message in point2_8.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点2.8异常!(" + e.Message + ")");
            }
            #endregion 评分点：2.8

            #endregion 评分点：2

            #region 评分点：3

            #region 评分点：3.1
            try
            {
                ScorePoint point3_1 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                {
                    // Only the presence of at least one pivot table part on this sheet is
                    // recorded; with none, values stays empty.
                    var sheet = Common.GetWorksheet(ref doc, "图书销售统计表");
                    if (sheet != null)
                    {
                        if (sheet.WorksheetPart.PivotTableParts.Any())
                            values.Add("pivotTable", true);
                    }
                }, CheckPrs.CheckMode.Equal));

                point3_1.setDescription("图书销售统计表中，应建立数据透视表");
                point3_1.setSolution(" ");
                point3_1.setTotalScore(0.6);
                point3_1.setWrongInfoTemplet("当前“图书销售统计表”工作表中未创建数据透视表");
                point3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(point3_1.getResult());
                totalScore += point3_1.getUserScore();
                foreach (string message in point3_1.getWrongInfo())
                    wrongInfo.Add(message);

            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");

            }
            #endregion 评分点：3.1

            #region 评分点：3.2
            try
            {
                // The empty string argument is passed through unchanged to
                // CheckPrs.CheckPivotTableDataSource.
                ScorePoint point3_2 = new ScorePoint("3.2", CheckPrs.CheckPivotTableDataSource(ref user_doc, ref answer_doc, "图书销售统计表", "", CheckPrs.CheckMode.Equal));
                point3_2.setDescription("图书销售统计表中，数据透视表数据来源应为“图书销售统计表”内数据");
                point3_2.setSolution("");
                point3_2.setTotalScore(1.2);
                point3_2.setWrongInfoTemplet("当前数据透视表的数据来源设置错误");
                point3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                data.Add(point3_2.getResult());
                totalScore += point3_2.getUserScore();
                foreach (string message in point3_2.getWrongInfo())
                    wrongInfo.Add(message);

            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");

            }
            #endregion 评分点：3.2

            #region 评分点：3.3
            try
            {
                // Row field check; the two 1 arguments are passed through to
                // CheckPrs.CheckPivotTableRowField.
                ScorePoint point3_3 = new ScorePoint("3.3", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "图书销售统计表", 1, 1, CheckPrs.CheckMode.Equal));
                point3_3.setDescription("图书销售统计表中，行标签应为“经销部门”");
                point3_3.setSolution("同上。");
                point3_3.setTotalScore(0.5);
                point3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                point3_3.setWrongInfoTemplet("当前“图书销售统计表”工作表中，数据透视表的行标签未设置为“经销部门”");
                data.Add(point3_3.getResult());
                totalScore += point3_3.getUserScore();
                foreach (string message in point3_3.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.3异常(" + e.Message + ")");
            }
            #endregion 评分点：3.3

            #region 评分点：3.4
            try
            {
                // Column field check, with the same two arguments as the row field check above.
                ScorePoint point3_4 = new ScorePoint("3.4", CheckPrs.CheckPivotTableColField(ref user_doc, ref answer_doc, "图书销售统计表", 1, 1, CheckPrs.CheckMode.Equal));
                point3_4.setDescription("图书销售统计表中，列标签应为“图书类别”");
                point3_4.setSolution("同上。");
                point3_4.setTotalScore(0.5);
                point3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                point3_4.setWrongInfoTemplet("当前“图书销售统计表”工作表中，数据透视表的列标签未设置为“产品类别”");
                data.Add(point3_4.getResult());
                totalScore += point3_4.getUserScore();
                foreach (string message in point3_4.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.4异常(" + e.Message + ")");
            }
            #endregion 评分点：3.4

            #region 评分点：3.5
            try
            {
                // Data field name check, with the same two arguments as the row and column checks.
                ScorePoint point3_5 = new ScorePoint("3.5", CheckPrs.CheckPivotTableDataFieldName(ref user_doc, ref answer_doc, "图书销售统计表", 1, 1, CheckPrs.CheckMode.Equal));
                point3_5.setDescription("图书销售统计表中，数值应为“销售额（万元）”求和布局");
                point3_5.setSolution("同上。");
                point3_5.setTotalScore(0.5);
                point3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                point3_5.setWrongInfoTemplet("当前“图书销售统计表”工作表中，未设置“销售额（万元）”求和布局");
                data.Add(point3_5.getResult());
                totalScore += point3_5.getUserScore();
                foreach (string message in point3_5.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.5异常(" + e.Message + ")");
            }
            #endregion 评分点：3.5

            #region 评分点：3.6
            try
            {
                // Location check anchored at I11; the two false flags are passed through to
                // CheckPrs.CheckPivotTableLocation.
                ScorePoint point3_6 = new ScorePoint("3.6", CheckPrs.CheckPivotTableLocation(ref user_doc, ref answer_doc, "图书销售统计表", "I11", false, false, CheckPrs.CheckMode.Equal));
                point3_6.setDescription("图书销售统计表中，数据透视表应置于I11:N19单元格区域");
                point3_6.setSolution("同上。");
                point3_6.setTotalScore(0.5);
                point3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                point3_6.setWrongInfoTemplet("当前“图书销售统计表”工作表中，数据透视表位置未设置正确");
                data.Add(point3_6.getResult());
                totalScore += point3_6.getUserScore();
                foreach (string message in point3_6.getWrongInfo())
                    wrongInfo.Add(message);
            }
            catch (Exception e)
            {
                wrongInfo.Add("评分点3.6异常(" + e.Message + ")");
            }
            #endregion 评分点：3.6

            #endregion 评分点：3

            // Both packages are closed only after every point has run, since all checks read them;
            // setting the fields to null leaves them referring to no closed document.
            if (answer_doc != null)
            {
                answer_doc.Close();
                answer_doc = null;
            }
            if (user_doc != null)
            {
                user_doc.Close();
                user_doc = null;
            }

            // data is attached only when at least one point finished, while Count is added
            // regardless, so a run in which every point threw reports Count 0 and no data key.
            if (data.HasValues)
                results.Add("data", data);
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // Score is the running sum built by the points, at most the 20 set by the weights if
            // no point earns more than its weight.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            // Style is a constant label returned with every result, including the early exit.
            results.Add("Style", "Table");
            return results;
        }
    }
}
