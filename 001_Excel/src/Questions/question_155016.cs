/*
 * Grades a submitted spreadsheet against an answer spreadsheet for a three-part exercise and
 * returns the outcome as JSON. Check opens the user file first and the answer file second. Only
 * when both open does it run forty scoring points in a fixed order. They cover a merged and
 * centered title, COUNTIF and AVERAGEIF formulas with their number formats, a color-scale rule, a
 * combination chart, a pivot table and two sheet renames. Each point builds a ScorePoint from a
 * comparison of the two documents and adds its result, score and messages to shared instance
 * fields, which become the returned object after both documents are closed.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Charts;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Excel.Questions
{
    /// <summary>
    /// Keeps all grading state in instance fields that are never reset, so an instance serves a
    /// single Check call. A second call would append to the same arrays and totals, and would then
    /// Add Score, Count and Style to the same results object again; JObject.Add rejects duplicate
    /// property names with an exception. Create a fresh instance for each submission.
    /// </summary>
    class question_155016
    {
        /// <summary>
        /// The object Check returns. It is filled only at the very end of Check, after both
        /// documents have been closed, so nothing in it depends on the documents still being open.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Receives one result entry for each scoring point that got as far as data.Add, in the
        /// order the points run. Its size becomes the Count field, so a point that throws earlier
        /// lowers Count by one.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to both Common.Open calls. Open failures for the user file and for the
        /// answer file therefore gather in this one array and come back together under
        /// OpenDocErrors.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Flat list of strings. It holds each point's wrong-answer messages plus one message for
        /// every point whose block threw. It is returned as WrongInfo only when it is non-empty.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore. The maximum scores set below add up to 20.0 over the forty
        /// points: 8.7 for question 1, 6.9 for question 2 and 4.4 for question 3. A point that
        /// throws before its score is added contributes nothing.
        /// </summary>
        double totalScore = 0.0;
        ///用户操作文件的路径
        string user_file = "Excel.xlsx";
        ///模板源文件路径
        string source_file = "Excel.xlsx";
        ///正确答案文件路径
        string answer_file = "Excel.xlsx";
        ///用户操作的文档对象
        SpreadsheetDocument user_doc;
        ///模板源文档对象
        SpreadsheetDocument source_doc;
        ///正确答案文档对象
        SpreadsheetDocument answer_doc;

        #region 外部调用方法
        /// <summary>
        /// 询问服务器本套卷子是否可用
        /// </summary>
        /// <returns>如果可用返回 "available"否则返回 "notavailable" </returns>
        public string Availability()
        {
            // Constant reply. No condition in this class ever produces notavailable, so callers
            // always see the paper as usable.
            return "available";
        }

        /// <summary>
        /// 检测用户文档
        /// </summary>
        /// <param name="user_file_path">用户文档存储路径</param>
        /// <param name="source_file_path">模板文档存储路径</param>
        /// <param name="answer_file_path">答案文件存储路径</param>
        /// <returns>JSON 对象</returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 尝试打开用户文件
            if (Common.Open(user_file_path, this.user_file, ref user_doc, ref openDocErrors, false))
            {
                // 如果完成前面的操作才尝试打开答案文件
                if (Common.Open(answer_file_path, this.answer_file, ref answer_doc, ref openDocErrors, false))
                {

                    #region 第1题：文字居中对齐、公式应用
                    #region 评分点1.1
                    // Every scoring point has the same shape. It builds the ScorePoint from a
                    // check result, sets its text, maximum score and marking mode, then copies
                    // getResult into data, getUserScore into totalScore and each wrong message
                    // into wrongInfo. An exception reaching the catch affects only this point: the
                    // message records the point id and the next point still runs, so one broken
                    // check never stops the grading of the rest.
                    try
                    {
                        // Compares the merge state of A1:D1 on the named sheet between the user
                        // and answer documents in Equal mode. The sheet is found by its exact
                        // name, so this point can only succeed after the rename checked in 2.10.
                        ScorePoint point1_1 = new ScorePoint("1.1", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc,"某单位人员工资统计表", "A1:D1", CheckPrs.CheckMode.Equal));
                        point1_1.setDescription("“某单位人员工资统计表”工作表中，A1:D1应合并为一个单元格");
                        point1_1.setSolution("同上。");
                        // Points 1.1 to 1.5 are worth 0.5 each, 2.5 in total for the title and the
                        // three COUNTIF cells.
                        point1_1.setTotalScore(0.5);
                        point1_1.setWrongInfoTemplet("当前“某单位人员工资统计表”A1:D1未合并为1个单元格");
                        // Set the same way on all forty points in this file, so every point is
                        // marked under one rule. A change here affects only this point.
                        point1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // These three steps run only when construction and configuration
                        // succeeded. A point that throws before this line leaves no entry in data
                        // and adds nothing to totalScore; only its exception message appears.
                        data.Add(point1_1.getResult());
                        totalScore += point1_1.getUserScore();
                        // A point may report several messages. Each one is appended on its own so
                        // that WrongInfo stays a flat array of strings rather than nested arrays.
                        foreach (string wrong in point1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        // The message joins the point id with the exception text, which tells a
                        // grader which check failed. The surrounding wording differs slightly from
                        // point to point and carries no meaning.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.2
                    try
                    {
                        // Same range as 1.1, but now alignment is compared instead of merge state.
                        // The two points are scored separately, so a title that is merged but not
                        // centered earns 0.5 of the 1.0 available for A1:D1.
                        ScorePoint point1_2 = new ScorePoint("1.2", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc,"某单位人员工资统计表", "A1:D1", CheckPrs.CheckMode.Equal, true, false));
                        point1_2.setDescription("“某单位人员工资统计表”工作表中，A1:D1内容应居中对齐");
                        point1_2.setTotalScore(0.5);
                        point1_2.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中A1:D1文字未居中");
                        point1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_2.getResult());
                        totalScore += point1_2.getUserScore();
                        foreach (string wrong in point1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.3
                    try
                    {
                        // The lambda receives a document and an empty JObject and fills it with
                        // the properties to be compared. It is passed together with both documents
                        // and Equal mode, so this one extraction rule defines what counts as
                        // matching. Here G5's value is kept only when its formula is a COUNTIF;
                        // otherwise no key is added.
                        ScorePoint point1_3 = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // Formulas and values come back as JObjects with matching keys. That
                            // lets the loop look up the formula for each value by its key; a key
                            // with no formula yields null and its value is skipped.
                            JObject formulas = GetPrs.GetCellFormula(ref user_li, "某单位人员工资统计表", "G5");
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref user_li, "某单位人员工资统计表", "G5", true))
                            {

                                // Substring test. COUNTIFS also contains the text COUNTIF, so it
                                // is excluded explicitly. Example: =COUNTIF(B3:B20,"x") keeps the
                                // value, while =COUNTIFS(B3:B20,"x") and a typed constant do not.
                                if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("COUNTIF") && !formulas[item.Key].ToString().Contains("COUNTIFS"))
                                {
                                    // Adds the computed value, not the formula text. Once the
                                    // function test passes, only the value takes part in the
                                    // comparison, so different but equivalent arguments are
                                    // accepted.
                                    empty_b.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        // The expected result 8 appears only in this text. Nothing in the lambda
                        // hardcodes it; the value is judged against the answer document.
                        point1_3.setDescription("“某单位人员工资统计表”工作表中，G5单元格应使用COUNTIF函数且结果应为8");
                        point1_3.setTotalScore(0.5);
                        point1_3.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中G5单元格未使用COUNTIF函数或结果错误");
                        point1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_3.getResult());
                        totalScore += point1_3.getUserScore();
                        foreach (string wrong in point1_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.4
                    try
                    {
                        ScorePoint point1_4 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // Same COUNTIF extraction as 1.3, applied to G6. The count of 9 stated
                            // in the description is likewise taken from the answer, not from code.
                            JObject formulas = GetPrs.GetCellFormula(ref user_li, "某单位人员工资统计表", "G6");
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref user_li, "某单位人员工资统计表", "G6", true))
                            {
                                // Same inclusion and exclusion pair as G5: COUNTIF must appear and
                                // COUNTIFS must not, so a plural-function formula is rejected here
                                // too.
                                if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("COUNTIF") && !formulas[item.Key].ToString().Contains("COUNTIFS"))
                                {
                                    empty_b.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_4.setDescription("“某单位人员工资统计表”工作表中，G6单元格应使用COUNTIF函数且结果应为9");
                        point1_4.setTotalScore(0.5);
                        point1_4.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中G6单元格未使用COUNTIF函数或结果错误");
                        point1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_4.getResult());
                        totalScore += point1_4.getUserScore();
                        foreach (string wrong in point1_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.5
                    try
                    {
                        ScorePoint point1_5 = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // Third COUNTIF cell, G7. Together with G5 and G6 this completes the
                            // three count cells worth 1.5 in total.
                            JObject formulas = GetPrs.GetCellFormula(ref user_li, "某单位人员工资统计表", "G7");
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref user_li, "某单位人员工资统计表", "G7", true))
                            {
                                // Because the value is added only after the formula test passes, a
                                // correct number typed into G7 without a formula yields an empty
                                // JObject for the user side.
                                if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("COUNTIF") && !formulas[item.Key].ToString().Contains("COUNTIFS"))
                                {
                                    empty_b.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_5.setDescription("“某单位人员工资统计表”工作表中，G7单元格应使用COUNTIF函数且结果应为3");
                        point1_5.setTotalScore(0.5);
                        point1_5.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中G7单元格未使用COUNTIF函数或结果错误");
                        point1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_5.getResult());
                        totalScore += point1_5.getUserScore();
                        foreach (string wrong in point1_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.6
                    try
                    {
                        // Start of the H column averages. Each average cell is followed by a
                        // separate point for its number format, so a cell can earn its formula
                        // score without its format score and the other way round.
                        ScorePoint point1_6 = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            JObject formulas = GetPrs.GetCellFormula(ref user_li, "某单位人员工资统计表", "H5");
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref user_li, "某单位人员工资统计表", "H5", true))
                            {
                                // Plain substring test with no exclusion, unlike the COUNTIF
                                // points. A formula using AVERAGEIFS also contains the text
                                // AVERAGEIF, so its value is kept as well.
                                if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("AVERAGEIF"))
                                {
                                    empty_b.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_6.setDescription("“某单位人员工资统计表”工作表中，H5单元格应使用AVERAGEIF函数且结果正确");
                        // From 1.6 on, each point is worth 0.3. The eighteen formula and format
                        // points from H5 through L8 add up to 5.4.
                        point1_6.setTotalScore(0.3);
                        point1_6.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中H5单元格未使用AVERAGEIF函数或结果错误");
                        point1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_6.getResult());
                        totalScore += point1_6.getUserScore();
                        foreach (string wrong in point1_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.7
                    try
                    {
                        // Builds one boolean per key from H5's number format code rather than from
                        // its value. The second test runs after the first and can override it, so
                        // the order of the two if blocks matters.
                        ScorePoint point1_7 = new ScorePoint("1.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // The 0 and 7 arguments are passed through as given. Only the keys and
                            // format strings that come back are used.
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellNumberingFormatCode(ref user_li, "某单位人员工资统计表", "H5", 0, 7) )
                            {
                                // Examples: code 0 gives true; #,##0 gives true; 0.00 is set true
                                // here and then false by the next test; a code with no 0 at all,
                                // such as General, adds no key.
                                if (item.Value.ToString().Contains("0"))
                                {
                                    // Uses indexer assignment instead of Add, so the override
                                    // below replaces the value for the same key rather than
                                    // throwing on a duplicate.
                                    empty_b[item.Key] = true;
                                }
                                // Any code containing 0.0 ends as false, which matches the
                                // description's requirement of zero decimal places. One decimal
                                // place or more fails this point.
                                if (item.Value.ToString().Contains("0.0"))
                                {
                                    empty_b[item.Key] = false;
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_7.setDescription("“某单位人员工资统计表”工作表中，H5单元格数据格式应为数值型，保留小数点后0位");
                        point1_7.setTotalScore(0.3);
                        point1_7.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中，H5单元格数据格式未设置正确");
                        point1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_7.getResult());
                        totalScore += point1_7.getUserScore();
                        foreach (string wrong in point1_7.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.8
                    try
                    {
                        ScorePoint point1_8 = new ScorePoint("1.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // H6 average, checked with the same AVERAGEIF substring rule as H5.
                            JObject formulas = GetPrs.GetCellFormula(ref user_li, "某单位人员工资统计表", "H6");
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref user_li, "某单位人员工资统计表", "H6", true))
                            {
                                // An AVERAGE or SUMIF formula that happens to produce the right
                                // number is still rejected here, because the text AVERAGEIF is
                                // required before the value is recorded.
                                if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("AVERAGEIF"))
                                {
                                    empty_b.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_8.setDescription("“某单位人员工资统计表”工作表中，H6单元格应使用AVERAGEIF函数且结果正确");
                        point1_8.setTotalScore(0.3);
                        point1_8.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中H6单元格未使用AVERAGEIF函数或结果错误");
                        point1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_8.getResult());
                        totalScore += point1_8.getUserScore();
                        foreach (string wrong in point1_8.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.8异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.9
                    try
                    {
                        ScorePoint point1_9 = new ScorePoint("1.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // Format rule for H6, identical to 1.7: true for a code containing 0,
                            // then overridden to false when it contains 0.0.
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellNumberingFormatCode(ref user_li, "某单位人员工资统计表", "H6", 0, 7))
                            {
                                // A key whose format string has no 0 gets no entry at all, so the
                                // user side then lacks a key rather than holding false.
                                if (item.Value.ToString().Contains("0"))
                                {
                                    empty_b[item.Key] = true;
                                }
                                if (item.Value.ToString().Contains("0.0"))
                                {
                                    empty_b[item.Key] = false;
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_9.setDescription("“某单位人员工资统计表”工作表中，H6单元格数据格式应为数值型，保留小数点后0位");
                        point1_9.setTotalScore(0.3);
                        point1_9.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中，H6单元格数据格式未设置正确");
                        point1_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_9.getResult());
                        totalScore += point1_9.getUserScore();
                        foreach (string wrong in point1_9.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.9异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.10
                    try
                    {
                        ScorePoint point1_10 = new ScorePoint("1.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // H7 average, the last of the three H cells. Together with H5 and H6
                            // and their formats this block is worth 1.8.
                            JObject formulas = GetPrs.GetCellFormula(ref user_li, "某单位人员工资统计表", "H7");
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref user_li, "某单位人员工资统计表", "H7", true))
                            {
                                if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("AVERAGEIF"))
                                {
                                    empty_b.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_10.setDescription("“某单位人员工资统计表”工作表中，H7单元格应使用AVERAGEIF函数且结果正确");
                        point1_10.setTotalScore(0.3);
                        point1_10.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中H7单元格未使用AVERAGEIF函数或结果错误");
                        point1_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_10.getResult());
                        totalScore += point1_10.getUserScore();
                        foreach (string wrong in point1_10.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.10异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.11
                    try
                    {
                        ScorePoint point1_11 = new ScorePoint("1.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // Format rule for H7, same override order as the other format points.
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellNumberingFormatCode(ref user_li, "某单位人员工资统计表", "H7", 0, 7))
                            {
                                if (item.Value.ToString().Contains("0"))
                                {
                                    empty_b[item.Key] = true;
                                }
                                if (item.Value.ToString().Contains("0.0"))
                                {
                                    empty_b[item.Key] = false;
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_11.setDescription("“某单位人员工资统计表”工作表中，H7单元格数据格式应为数值型，保留小数点后0位");
                        point1_11.setTotalScore(0.3);
                        point1_11.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中，H7单元格数据格式未设置正确");
                        point1_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_11.getResult());
                        totalScore += point1_11.getUserScore();
                        foreach (string wrong in point1_11.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.11异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.12
                    try
                    {
                        ScorePoint point1_12 = new ScorePoint("1.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // Start of the L column, which requires the multi-criteria average.
                            // Each of L3 to L8 is again paired with a format point.
                            JObject formulas = GetPrs.GetCellFormula(ref user_li, "某单位人员工资统计表", "L3");
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref user_li, "某单位人员工资统计表", "L3", true))
                            {
                                // Requires the plural name, so a plain AVERAGEIF formula in L3
                                // does not contain AVERAGEIFS and its value is not kept.
                                if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("AVERAGEIFS"))
                                {
                                    // JObject.Add would throw on a repeated key, but each key
                                    // arrives once from the enumeration of one JObject, so a
                                    // duplicate cannot occur here.
                                    empty_b.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_12.setDescription("“某单位人员工资统计表”工作表中，L3单元格应使用AVERAGEIFS函数且结果正确");
                        point1_12.setTotalScore(0.3);
                        point1_12.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中L3单元格未使用AVERAGEIFS函数或结果错误");
                        point1_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_12.getResult());
                        totalScore += point1_12.getUserScore();
                        foreach (string wrong in point1_12.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.12异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.13
                    try
                    {
                        ScorePoint point1_13 = new ScorePoint("1.13", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // Format rule for L3. For example, a code of 0 passes, while 0.0 or
                            // 0.00 is written true and then false.
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellNumberingFormatCode(ref user_li, "某单位人员工资统计表", "L3", 0, 7))
                            {
                                if (item.Value.ToString().Contains("0"))
                                {
                                    empty_b[item.Key] = true;
                                }
                                if (item.Value.ToString().Contains("0.0"))
                                {
                                    empty_b[item.Key] = false;
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_13.setDescription("“某单位人员工资统计表”工作表中，L3单元格数据格式应为数值型，保留小数点后0位");
                        point1_13.setTotalScore(0.3);
                        point1_13.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中，L3单元格数据格式未设置正确");
                        point1_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_13.getResult());
                        totalScore += point1_13.getUserScore();
                        foreach (string wrong in point1_13.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.13异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.14
                    try
                    {
                        ScorePoint point1_14 = new ScorePoint("1.14", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // L4 multi-criteria average, same rule as L3.
                            JObject formulas = GetPrs.GetCellFormula(ref user_li, "某单位人员工资统计表", "L4");
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref user_li, "某单位人员工资统计表", "L4", true))
                            {
                                if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("AVERAGEIFS"))
                                {
                                    empty_b.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_14.setDescription("“某单位人员工资统计表”工作表中，L4单元格应使用AVERAGEIFS函数且结果正确");
                        point1_14.setTotalScore(0.3);
                        point1_14.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中L4单元格未使用AVERAGEIFS函数或结果错误");
                        point1_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_14.getResult());
                        totalScore += point1_14.getUserScore();
                        foreach (string wrong in point1_14.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.14异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.15
                    try
                    {
                        ScorePoint point1_15 = new ScorePoint("1.15", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // Format rule for L4.
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellNumberingFormatCode(ref user_li, "某单位人员工资统计表", "L4", 0, 7))
                            {
                                if (item.Value.ToString().Contains("0"))
                                {
                                    empty_b[item.Key] = true;
                                }
                                if (item.Value.ToString().Contains("0.0"))
                                {
                                    empty_b[item.Key] = false;
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_15.setDescription("“某单位人员工资统计表”工作表中，L4单元格数据格式应为数值型，保留小数点后0位");
                        point1_15.setTotalScore(0.3);
                        point1_15.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中，L4单元格数据格式未设置正确");
                        point1_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_15.getResult());
                        totalScore += point1_15.getUserScore();
                        foreach (string wrong in point1_15.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.15异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.16
                    try
                    {
                        ScorePoint point1_16 = new ScorePoint("1.16", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // L5 multi-criteria average, same rule as L3.
                            JObject formulas = GetPrs.GetCellFormula(ref user_li, "某单位人员工资统计表", "L5");
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref user_li, "某单位人员工资统计表", "L5", true))
                            {
                                if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("AVERAGEIFS"))
                                {
                                    empty_b.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_16.setDescription("“某单位人员工资统计表”工作表中，L5单元格应使用AVERAGEIFS函数且结果正确");
                        point1_16.setTotalScore(0.3);
                        point1_16.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中L5单元格未使用AVERAGEIFS函数或结果错误");
                        point1_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_16.getResult());
                        totalScore += point1_16.getUserScore();
                        foreach (string wrong in point1_16.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.16异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.17
                    try
                    {
                        ScorePoint point1_17 = new ScorePoint("1.17", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // Format rule for L5.
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellNumberingFormatCode(ref user_li, "某单位人员工资统计表", "L5", 0, 7))
                            {
                                if (item.Value.ToString().Contains("0"))
                                {
                                    empty_b[item.Key] = true;
                                }
                                if (item.Value.ToString().Contains("0.0"))
                                {
                                    empty_b[item.Key] = false;
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_17.setDescription("“某单位人员工资统计表”工作表中，L5单元格数据格式应为数值型，保留小数点后0位");
                        point1_17.setTotalScore(0.3);
                        point1_17.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中，L5单元格数据格式未设置正确");
                        point1_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_17.getResult());
                        totalScore += point1_17.getUserScore();
                        foreach (string wrong in point1_17.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.17异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.18
                    try
                    {
                        ScorePoint point1_18 = new ScorePoint("1.18", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // L6 multi-criteria average, same rule as L3.
                            JObject formulas = GetPrs.GetCellFormula(ref user_li, "某单位人员工资统计表", "L6");
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref user_li, "某单位人员工资统计表", "L6", true))
                            {
                                if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("AVERAGEIFS"))
                                {
                                    empty_b.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_18.setDescription("“某单位人员工资统计表”工作表中，L6单元格应使用AVERAGEIFS函数且结果正确");
                        point1_18.setTotalScore(0.3);
                        point1_18.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中L6单元格未使用AVERAGEIFS函数或结果错误");
                        point1_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_18.getResult());
                        totalScore += point1_18.getUserScore();
                        foreach (string wrong in point1_18.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.18异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.19
                    try
                    {
                        ScorePoint point1_19 = new ScorePoint("1.19", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // Format rule for L6.
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellNumberingFormatCode(ref user_li, "某单位人员工资统计表", "L6", 0, 7))
                            {
                                if (item.Value.ToString().Contains("0"))
                                {
                                    empty_b[item.Key] = true;
                                }
                                if (item.Value.ToString().Contains("0.0"))
                                {
                                    empty_b[item.Key] = false;
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_19.setDescription("“某单位人员工资统计表”工作表中，L6单元格数据格式应为数值型，保留小数点后0位");
                        point1_19.setTotalScore(0.3);
                        point1_19.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中，L6单元格数据格式未设置正确");
                        point1_19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_19.getResult());
                        totalScore += point1_19.getUserScore();
                        foreach (string wrong in point1_19.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.19异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.20
                    try
                    {
                        ScorePoint point1_20 = new ScorePoint("1.20", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // L7 multi-criteria average, same rule as L3.
                            JObject formulas = GetPrs.GetCellFormula(ref user_li, "某单位人员工资统计表", "L7");
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref user_li, "某单位人员工资统计表", "L7", true))
                            {
                                if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("AVERAGEIFS"))
                                {
                                    empty_b.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_20.setDescription("“某单位人员工资统计表”工作表中，L7单元格应使用AVERAGEIFS函数且结果正确");
                        point1_20.setTotalScore(0.3);
                        point1_20.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中L7单元格未使用AVERAGEIFS函数或结果错误");
                        point1_20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_20.getResult());
                        totalScore += point1_20.getUserScore();
                        foreach (string wrong in point1_20.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.20异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.21
                    try
                    {
                        ScorePoint point1_21 = new ScorePoint("1.21", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // Format rule for L7.
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellNumberingFormatCode(ref user_li, "某单位人员工资统计表", "L7", 0, 7))
                            {
                                if (item.Value.ToString().Contains("0"))
                                {
                                    empty_b[item.Key] = true;
                                }
                                if (item.Value.ToString().Contains("0.0"))
                                {
                                    empty_b[item.Key] = false;
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_21.setDescription("“某单位人员工资统计表”工作表中，L7单元格数据格式应为数值型，保留小数点后0位");
                        point1_21.setTotalScore(0.3);
                        point1_21.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中，L7单元格数据格式未设置正确");
                        point1_21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_21.getResult());
                        totalScore += point1_21.getUserScore();
                        foreach (string wrong in point1_21.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.21异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.22
                    try
                    {
                        ScorePoint point1_22 = new ScorePoint("1.22", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // L8 multi-criteria average, the last formula cell of question 1.
                            JObject formulas = GetPrs.GetCellFormula(ref user_li, "某单位人员工资统计表", "L8");
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref user_li, "某单位人员工资统计表", "L8", true))
                            {
                                if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("AVERAGEIFS"))
                                {
                                    empty_b.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_22.setDescription("“某单位人员工资统计表”工作表中，L8单元格应使用AVERAGEIFS函数且结果正确");
                        point1_22.setTotalScore(0.3);
                        point1_22.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中L8单元格未使用AVERAGEIFS函数或结果错误");
                        point1_22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_22.getResult());
                        totalScore += point1_22.getUserScore();
                        foreach (string wrong in point1_22.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.22异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.23
                    try
                    {
                        ScorePoint point1_23 = new ScorePoint("1.23", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // Format rule for L8, the last of the eighteen 0.3 points.
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellNumberingFormatCode(ref user_li, "某单位人员工资统计表", "L8", 0, 7))
                            {
                                if (item.Value.ToString().Contains("0"))
                                {
                                    empty_b[item.Key] = true;
                                }
                                if (item.Value.ToString().Contains("0.0"))
                                {
                                    empty_b[item.Key] = false;
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point1_23.setDescription("“某单位人员工资统计表”工作表中，L8单元格数据格式应为数值型，保留小数点后0位");
                        point1_23.setTotalScore(0.3);
                        point1_23.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中，L8单元格数据格式未设置正确");
                        point1_23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_23.getResult());
                        totalScore += point1_23.getUserScore();
                        foreach (string wrong in point1_23.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.23异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点1.24
                    try
                    {
                        ScorePoint point1_24 = new ScorePoint("1.24", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // If the named sheet cannot be found, the lambda returns with nothing
                            // added and the JObject stays empty.
                            Worksheet worksheetPart = Common.GetWorksheet(ref user_li, "某单位人员工资统计表");
                            if (worksheetPart == null) { return; }
                            // Picks the first conditional formatting block whose reference list is
                            // exactly F4:H7. A rule on a wider range such as F4:H8, or a block
                            // covering several ranges, does not match and leaves the JObject
                            // empty.
                            ConditionalFormatting conditionalFormatting = worksheetPart.Elements<ConditionalFormatting>()
                                .Where(c => c.SequenceOfReferences.ToString() == "F4:H7").FirstOrDefault();

                            if (conditionalFormatting != null)
                            {
                                // Within that block only the first colorScale rule is read. Rules
                                // of other types on the same range, such as data bars, are
                                // ignored.
                                ConditionalFormattingRule conditionalFormattingRule = conditionalFormatting.Elements<ConditionalFormattingRule>()
                                .Where(r => r.Type.ToString() == "colorScale").FirstOrDefault();

                                // A block with no color-scale rule stops the lambda with an empty
                                // JObject, the same outcome as a missing block.
                                if (conditionalFormattingRule == null) { return; }

                                // A rule without a ColorScale child also leaves the JObject empty.
                                ColorScale colorScale = conditionalFormattingRule.Elements<ColorScale>().FirstOrDefault();

                                if (colorScale != null)
                                {
                                    //type
                                    var conditionalFormatValueObjectList = colorScale.Elements<ConditionalFormatValueObject>();
                                    // Records each stop in document order: type0, type1 and so on
                                    // for the stop type, plus type_val_0, type_val_1 and so on
                                    // only for stops that carry a value. Example: a three-stop
                                    // scale whose middle stop alone has a value yields type0,
                                    // type_val_1, type1, type2.
                                    for (int i = 0; i < conditionalFormatValueObjectList.Count(); i++)
                                    {
                                        ConditionalFormatValueObject conditionalFormatValueObject = conditionalFormatValueObjectList.ElementAt(i);
                                        if (conditionalFormatValueObject != null)
                                        {
                                            if (conditionalFormatValueObject.Val != null)
                                            {
                                                // The val key is added before the type key for the
                                                // same stop, so the key order in the JObject follows
                                                // the stops.
                                                empty_b.Add("type_val_" + i.ToString(), conditionalFormatValueObject.Val?.ToString());
                                            }
                                            empty_b.Add("type" + i.ToString(), conditionalFormatValueObject.Type?.Value.ToString());
                                        }
                                    }
                                    //rgb
                                    var colorList = colorScale.Elements<Color>();
                                    // Colors are keyed rgb0, rgb1 and so on in the same positional
                                    // order as the stops. A scale with its end colors swapped
                                    // therefore differs from the answer in rgb0 and in its last
                                    // rgb key.
                                    for (int i = 0; i < colorList.Count(); i++)
                                    {
                                        Color color = colorList.ElementAt(i);
                                        if (color != null)
                                        {
                                            // A color with no RGB attribute stores null under its
                                            // key, so theme-based colors do not match an RGB
                                            // answer color.
                                            empty_b.Add("rgb" + i.ToString(), color.Rgb?.Value.ToString());
                                        }
                                    }
                                }

                            }

                        }, CheckPrs.CheckMode.Equal));
                        point1_24.setDescription("“某单位人员工资统计表”工作表中，应利用条件格式对F4:H7设置“红-黄-绿色阶”");
                        point1_24.setSolution("");
                        // Worth 0.8, the largest single point in question 1. That brings question
                        // 1 to 8.7.
                        point1_24.setTotalScore(0.8);
                        point1_24.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表，F4:H7区域的条件格式未设置正确");
                        point1_24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point1_24.getResult());
                        totalScore += point1_24.getUserScore();
                        foreach (string wrong in point1_24.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.24异常(" + e.Message + ")");
                    }
                    #endregion
                    #endregion

                    #region 第2题：图表 
                    #region 评分点2.1
                    try
                    {
                        // Decides whether the sheet's chart is a combination chart and records its
                        // series references for comparison.
                        ScorePoint point2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            DocumentFormat.OpenXml.Drawing.Charts.Chart chart = null;
                            // Only the first chart part of the sheet's drawing is examined. With
                            // several charts on the sheet, the one that part refers to decides the
                            // result.
                            WorksheetPart worksheetPart = Common.GetWorksheetPart(ref user_li, "某单位人员工资统计表");
                            if (worksheetPart != null && worksheetPart.DrawingsPart != null && worksheetPart.DrawingsPart.ChartParts.Any())
                            {
                                ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.First();
                                // Takes the first Chart element of that chart part's ChartSpace.
                                // If there is none, chart stays null.
                                if (chartPart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().Any())
                                    chart = chartPart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().First();
                            }

                            // Without a chart the JObject stays empty, so no Chart flag or series
                            // keys are recorded.
                            if (chart != null)
                            {
                                // i counts chart-type groups inside the plot area across seven
                                // kinds. Each foreach adds one per group, so one bar group plus
                                // one line group gives i = 2.
                                int i = 0;
                                DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea =
                                    chart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                //Bar Chart Only Charts
                                if (plotArea.Elements<BarChart>().Any())
                                {
                                    foreach(var BarChartitem in plotArea.Elements<BarChart>())
                                    {
                                        i = i + 1;
                                    }
                                }

                                //All Line Charts
                                if (plotArea.Elements<LineChart>().Any())
                                {
                                    foreach (var LineChartitem in plotArea.Elements<LineChart>())
                                    {
                                        i = i + 1;
                                    }
                                }

                                //All XY Charts (Scatter Charts)
                                if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ScatterChart>().Any())
                                {
                                    foreach (var Scatteritem in plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ScatterChart>())
                                    {
                                        i = i + 1;
                                    }
                                }

                                //Pie Chart Only Charts
                                if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.PieChart>().Any())
                                {
                                    foreach (var PieChartitem in plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.PieChart>())
                                    {
                                        i = i + 1;
                                    }
                                }

                                //3DPie Chart Only Charts
                                if (plotArea.Elements<Pie3DChart>().Any())
                                {
                                    foreach (var Pie3DChartitem in plotArea.Elements<Pie3DChart>())
                                    {
                                        i = i + 1;
                                    }
                                }

                                //OfPie Chart Only Charts
                                if (plotArea.Elements<OfPieChart>().Any())
                                {
                                    foreach (var OfPieChartitem in plotArea.Elements<OfPieChart>())
                                    {
                                        i = i + 1;
                                    }
                                }

                                //Bubble Chart Only Charts
                                if (plotArea.Elements<BubbleChart>().Any())
                                {
                                    foreach (var BubbleChartitem in plotArea.Elements<BubbleChart>())
                                    {
                                        i = i + 1;
                                    }
                                }

                                // More than one group marks the chart as combined. Bar plus line
                                // gives true; a single clustered bar chart with several series
                                // gives false, because its series share one BarChart group.
                                if (i > 1)
                                    empty_b.Add("Chart", true);
                                else
                                    empty_b.Add("Chart", false);

                                // The series references are added next to the Chart flag, so the
                                // data source and the combination are judged in the same
                                // comparison. The keys are taken from the helper's result as they
                                // are.
                                foreach (KeyValuePair<string, JToken> item in GetPrs.GetChartSeriesReference(ref user_li, "某单位人员工资统计表"))
                                {
                                    empty_b.Add(item.Key, item.Value);
                                }
                            }
                            
                        }, CheckPrs.CheckMode.Equal));
                        point2_1.setDescription("“某单位人员工资统计表”工作表中，应建立组合图，且数据来源为F4:H7");
                        point2_1.setSolution(" ");
                        // Worth 1.0. Together with 2.2 and 2.3 (1.2 each), the chart's structure
                        // carries 3.4 of question 2's 6.9.
                        point2_1.setTotalScore(1.0);
                        point2_1.setWrongInfoTemplet("当前未插入一个组合图表,或者数据来源错误");
                        point2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_1.getResult());
                        totalScore += point2_1.getUserScore();
                        foreach (string wrong in point2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点2.2
                    try
                    {
                        // Checks that the bar group is plotted on the left value axis and records
                        // its grouping and first cached text.
                        ScorePoint point2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) => {
                            // Both the worksheet and its drawings part must exist. Otherwise the
                            // final else records chart false.
                            Worksheet worksheetPart = Common.GetWorksheet(ref user_li, "某单位人员工资统计表");
                            if (worksheetPart != null && worksheetPart.WorksheetPart.DrawingsPart != null)
                            {
                                // Chart index 1 is passed to GetChartPart here and in 2.3, 2.4,
                                // 2.5 and 2.9, so these points all address the same chart.
                                ChartPart plotArea = Common.GetChartPart(worksheetPart, 1);
                                if (plotArea != null)
                                {
                                    // axId stays null unless a value axis with position l exists.
                                    // When several do, the last one in document order wins,
                                    // because the loop keeps overwriting it.
                                    string axId = null;
                                    PlotArea plot = plotArea.ChartSpace.Descendants<PlotArea>().First();
                                    if (plot.Elements<ValueAxis>().Any())
                                    {
                                        foreach (var r in plot.Elements<ValueAxis>())
                                        {
                                            // Position l is the left side. This point takes the
                                            // left axis as the primary axis, while 2.3 takes the
                                            // right axis (r) as the secondary one.
                                            if (r.AxisPosition.Val != null && r.AxisPosition.Val == "l")
                                            {
                                                axId = r.AxisId?.Val;
                                            }
                                        }
                                    }
                                    // Only the first BarChart group is inspected. Without any bar
                                    // group nothing is added and the JObject stays empty.
                                    if (plot.Elements<BarChart>().Any())
                                    {
                                        BarChart barChart = plot.Elements<BarChart>().FirstOrDefault();
                                        if (barChart.Elements<AxisId>().Any())
                                        {
                                            // The group's last AxisId is compared with the left
                                            // axis found above. That is how the code decides which
                                            // value axis the bars are plotted against.
                                            string currentId = barChart.Elements<AxisId>().LastOrDefault()?.Val;
                                            // On a match, the grouping value and the numeric-value
                                            // text of the first string point in the group are
                                            // recorded. A clustered group on the left axis thus
                                            // records its grouping alongside that text.
                                            if (currentId == axId)
                                            {
                                                string greping = barChart.BarGrouping?.Val;
                                                empty_b.Add("grouping", greping);
                                                // The first StringPoint in document order supplies
                                                // the text. With several series, only the first
                                                // cached string found in the group counts.
                                                var textp = barChart.Descendants<StringPoint>().FirstOrDefault();
                                                string text = textp.NumericValue?.Text.ToString();
                                                empty_b.Add("text", text);
                                            }
                                            // A mismatch adds axposition false and ends the
                                            // lambda. When no left axis exists, axId is null, so
                                            // any group with a non-null axis id lands here.
                                            if (currentId != axId)
                                            {
                                                empty_b.Add("axposition", false);
                                                return;
                                            }
                                        }
                                    }

                                }
                                else
                                {
                                    // The drawing exists but GetChartPart found no chart: a single
                                    // chart false entry.
                                    empty_b.Add("chart", false);
                                    return ;
                                }
                            }
                            else
                            {
                                // No worksheet or no drawings part: the same chart false entry as
                                // above, so both failures look alike to the comparison.
                                empty_b.Add("chart", false);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point2_2.setDescription("“某单位人员工资统计表”工作表中，“基本工资平均值”系列应为主坐标，图表类型应为“簇状柱形图”");
                        point2_2.setSolution("");
                        // Worth 1.2, like 2.3. These are the two most valuable points in question
                        // 2.
                        point2_2.setTotalScore(1.2);
                        point2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_2.setWrongInfoTemplet("当前图表中“基本工资平均值”未设为主坐标，或图表类型错误");
                        data.Add(point2_2.getResult());
                        totalScore += point2_2.getUserScore();
                        foreach (string wrong in point2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }catch (Exception e)
                    {
                        wrongInfo.Add("2.2评分点异常" + e.Message);
                    }
                    #endregion
                    #region 评分点2.3
                    try
                    {
                        // Mirror of 2.2 for the line group on the right axis. The key names are
                        // the same, so both points produce grouping and text, or axposition or
                        // chart false.
                        ScorePoint point2_3 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) => {
                            Worksheet worksheetPart = Common.GetWorksheet(ref user_li, "某单位人员工资统计表");
                            if (worksheetPart != null && worksheetPart.WorksheetPart.DrawingsPart != null)
                            {
                                ChartPart plotArea = Common.GetChartPart(worksheetPart, 1);
                                if (plotArea != null)
                                {
                                    string axId = null;
                                    PlotArea plot = plotArea.ChartSpace.Descendants<PlotArea>().First();
                                    if (plot.Elements<ValueAxis>().Any())
                                    {
                                        foreach (var r in plot.Elements<ValueAxis>())
                                        {
                                            // Position r is the right side, taken here as the
                                            // secondary axis for the line series.
                                            if (r.AxisPosition.Val != null && r.AxisPosition.Val == "r")
                                            {
                                                axId = r.AxisId?.Val;
                                            }
                                        }
                                    }
                                    // Only the first LineChart group is examined. A chart with no
                                    // line group adds nothing.
                                    if (plot.Elements<LineChart>().Any())
                                    {
                                        LineChart lineChart = plot.Elements<LineChart>().FirstOrDefault();
                                        if (lineChart.Elements<AxisId>().Any())
                                        {
                                            // The line group's last axis id must equal the right
                                            // axis id for its grouping and text to be recorded.
                                            string currentId = lineChart.Elements<AxisId>().LastOrDefault()?.Val;
                                            if (currentId == axId)
                                            {
                                                string greping = lineChart.Grouping?.Val;
                                                empty_b.Add("grouping", greping);
                                                var textp = lineChart.Descendants<StringPoint>().FirstOrDefault();
                                                string text = textp.NumericValue?.Text.ToString();
                                                empty_b.Add("text", text);
                                            }
                                            // If the line series sits on the left axis instead,
                                            // this records axposition false and stops.
                                            if (currentId != axId)
                                            {
                                                empty_b.Add("axposition", false);
                                                return;
                                            }
                                        }
                                    }
                                   

                                }
                                else
                                {
                                    empty_b.Add("chart", false);
                                    return;
                                }
                            }
                            else
                            {
                                empty_b.Add("chart", false);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point2_3.setDescription("“某单位人员工资统计表”工作表中，“人数”系列应为次坐标，图表类型应为“折线图”");
                        point2_3.setSolution("");
                        point2_3.setTotalScore(1.2);
                        point2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_3.setWrongInfoTemplet("当前图表中“人数”未设为次坐标，或图表类型错误");
                        data.Add(point2_3.getResult());
                        totalScore += point2_3.getUserScore();
                        foreach (string wrong in point2_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }catch (Exception e)
                    {
                        wrongInfo.Add("2.3评分点异常" + e.Message);
                    }
                    #endregion
                    #region 评分点2.4
                    try
                    {
                        // Compares the title position of chart 1 on the sheet with the answer
                        // chart in Equal mode.
                        ScorePoint point2_4 = new ScorePoint("2.4", CheckPrs.CheckChartTitlePosition(ref user_doc, ref answer_doc, "某单位人员工资统计表", 1, CheckPrs.CheckMode.Equal));
                        point2_4.setDescription("“某单位人员工资统计表”工作表中，图表标题应位于图表上方");
                        point2_4.setSolution("同上");
                        point2_4.setTotalScore(0.5);
                        point2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_4.setWrongInfoTemplet("“某单位人员工资统计表”工作表中图表标题位置设置错误");
                        data.Add(point2_4.getResult());
                        totalScore += point2_4.getUserScore();
                        foreach (string wrong in point2_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点2.5
                    try
                    {
                        ScorePoint point2_5 = new ScorePoint("2.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // GetWorksheet feeds GetChartPart directly, with chart index 1 as
                            // elsewhere. A null chart part leaves the JObject empty.
                            ChartPart chartpart = Common.GetChartPart(Common.GetWorksheet(ref user_li, "某单位人员工资统计表"), 1);
                            if (chartpart != null)
                            {
                                // Takes the first Chart element of the part. Its Title children
                                // decide the recorded value.
                                DocumentFormat.OpenXml.Drawing.Charts.Chart chart = chartpart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().First();
                                //Chart has Title
                                if (chart.Elements<Title>().Any())
                                {
                                    // The whole inner text of the first title is trimmed. Spaces
                                    // at either end are tolerated, but spaces inside the title
                                    // still count against an exact match.
                                    empty_b.Add("titleContent", chart.Elements<Title>().First().InnerText.Trim());
                                }
                                else
                                    empty_b.Add("titleContent", false);
                            }


                        }, CheckPrs.CheckMode.Equal));
                        point2_5.setDescription("“某单位人员工资统计表”工作表中，图表标题应为“人员工资统计图”");
                        point2_5.setSolution("同上");
                        point2_5.setTotalScore(0.5);
                        point2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_5.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中图表标题设置错误");
                        data.Add(point2_5.getResult());
                        totalScore += point2_5.getUserScore();
                        foreach (string wrong in point2_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }

                    #endregion
                    #region 评分点2.6
                    try
                    {
                        // All four listed data-table flags are compared with the answer chart. The
                        // description names a single setting, but the point depends on all four
                        // keys.
                        ScorePoint point2_6 = new ScorePoint("2.6", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, "某单位人员工资统计表", new List<string>() {
                            "dTable_showHorzBorder_val",
                            "dTable_showVertBorder_val",
                            "dTable_showOutline_val",
                            "dTable_showKeys_val"
                        }, CheckPrs.CheckMode.Equal));
                        point2_6.setDescription("“某单位人员工资统计表”工作表中，应设置“显示图例项标示”");
                        point2_6.setSolution("同上");
                        point2_6.setTotalScore(0.5);
                        point2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_6.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中未设置“显示图例项标示”");
                        data.Add(point2_6.getResult());
                        totalScore += point2_6.getUserScore();
                        foreach (string wrong in point2_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点2.7
                    try
                    {
                        ScorePoint point2_7 = new ScorePoint("2.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // Reads the chart's color style part, which holds the palette choice,
                            // rather than the chart XML.
                            Worksheet workSheet = Common.GetWorksheet(ref user_li, "某单位人员工资统计表");
                            if (workSheet != null && workSheet.WorksheetPart.DrawingsPart != null)
                            {
                                // Takes the first color style part of the first chart part.
                                // ElementAt(0) throws when either collection is empty, and the
                                // catch below turns that into a 2.7 message.
                                ChartColorStylePart chartPart
                                    = workSheet.WorksheetPart.DrawingsPart.ChartParts.ElementAt(0).ChartColorStyleParts.ElementAt(0);

                                if (chartPart != null)
                                {
                                    DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.ColorStyle chartStyle = chartPart.ColorStyle;
                                    var schemecolor = chartStyle?.Descendants<DocumentFormat.OpenXml.Drawing.SchemeColor>();
                                    // Scheme colors are numbered from 1 (color_1, color_2 and so
                                    // on) in document order. The palette is compared position by
                                    // position, so the same colors in another order do not match.
                                    for (int i = 1; i <= schemecolor.Count(); i++)
                                    {
                                        DocumentFormat.OpenXml.Drawing.SchemeColor sc = schemecolor.ElementAt(i - 1);
                                        if (sc != null)
                                        {
                                            string color = sc.Val?.ToString();
                                            empty_b.Add("color_"+i.ToString(), color);
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point2_7.setDescription("“某单位人员工资统计表”工作表中，图表颜色应为“彩色/颜色2”");
                        point2_7.setSolution("");
                        point2_7.setTotalScore(0.5);
                        point2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_7.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中图表颜色未修改为“彩色/颜色2”");
                        data.Add(point2_7.getResult());
                        totalScore += point2_7.getUserScore();
                        foreach (string wrong in point2_7.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.8
                    try {
                        // A single key, the preset of the plot area's pattern fill. Any other fill
                        // type or pattern gives a different value.
                        ScorePoint point2_8 = new ScorePoint("2.8", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, "某单位人员工资统计表", new List<string>()
                        {
                            "plotArea_spPr_pattFill_prst"
                        }, CheckPrs.CheckMode.Equal));
                        point2_8.setDescription("“某单位人员工资统计表”工作表中，绘图区填充格式应为“图案填充/虚线网格”");
                        point2_8.setSolution("");
                        point2_8.setTotalScore(0.5);
                        point2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point2_8.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中图表背景墙未设置为“虚线网格”");
                        data.Add(point2_8.getResult());
                        totalScore += point2_8.getUserScore();
                        foreach (string wrong in point2_8.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.9
                    try
                    {
                        // Chart 1's anchor on the sheet is compared with the answer's in Equal
                        // mode, with the four numeric arguments passed as given. The range F9:K24
                        // in the description appears nowhere in the call.
                        ScorePoint point2_9 = new ScorePoint("2.9", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "某单位人员工资统计表", 1, CheckPrs.CheckMode.Equal, 0, 99, 0, 99));
                        point2_9.setDescription("“某单位人员工资统计表”工作表中，图表应存在F9:K24单元格区域");
                        point2_9.setSolution(" ");
                        point2_9.setTotalScore(0.5);
                        point2_9.setWrongInfoTemplet("当前“某单位人员工资统计表”工作表中图表插入的位置不是“F9:K24”");
                        point2_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_9.getResult());
                        totalScore += point2_9.getUserScore();
                        foreach (string wrong in point2_9.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.9异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点2.10
                    try
                    {
                        ScorePoint point2_10 = new ScorePoint("2.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // Reads sheet names straight from the workbook rather than through
                            // GetWorksheet. This point can therefore still report results when the
                            // rename has not been done.
                            Sheets sheets = user_li.WorkbookPart.Workbook.Sheets;
                            if (sheets != null) 
                            {
                                foreach (Sheet sheet in sheets.Elements<Sheet>())
                                {
                                    // The else-if means each sheet adds at most one key, under its
                                    // own name.
                                    if(sheet.Name.ToString().Equals("某单位人员工资统计表"))
                                    {
                                        empty_b.Add("某单位人员工资统计表",true);
                                    }else if(sheet.Name.ToString().Equals("Sheet1"))
                                    {
                                        empty_b.Add("Sheet1", true);
                                    }
                                    
                                }
                               // The JObject indexer returns null for a missing key, which is how
                               // an absent name is found; absent names are then added as false.
                               // Example: after a correct rename the result holds the new name
                               // true and Sheet1 false, before it the reverse.
                               if(empty_b["某单位人员工资统计表"] == null)
                                {
                                    empty_b.Add("某单位人员工资统计表", false);
                                }
                                if (empty_b["Sheet1"] == null)
                                {
                                    empty_b.Add("Sheet1", false);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point2_10.setDescription("“Sheet1”工作表应重命名为“某单位人员工资统计表”");
                        point2_10.setSolution(" ");
                        point2_10.setTotalScore(0.5);
                        // Every other point in questions 1 and 2 finds its sheet by the new name.
                        // That is why this message warns that the rename must be done before the
                        // other points can be detected.
                        point2_10.setWrongInfoTemplet("当前未将工作表Sheet1重命名为“某单位人员工资统计表”(需将该点完成后才能检测到前面的操作)");
                        point2_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point2_10.getResult());
                        totalScore += point2_10.getUserScore();
                        foreach (string wrong in point2_10.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.10异常!(" + e.Message + ")");
                    }
                    #endregion
                    #endregion

                    #region 第3题：数据透视表
                    #region 评分点3.1
                    try
                    {
                        ScorePoint point3_1 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            // Only the presence of any pivot table part on the sheet is recorded.
                            // The data source in the description is not read here.
                            Worksheet workSheet = Common.GetWorksheet(ref user_li, "产品销售情况表");
                            if (workSheet != null && workSheet.WorksheetPart.PivotTableParts.Any())
                            {
                                // Without a pivot table the JObject stays empty rather than
                                // holding pivotTable false.
                                empty_b.Add("pivotTable", true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point3_1.setDescription("“产品销售情况表”工作表中，应建立数据透视表，且数据来源为“产品销售情况表”工作表");
                        point3_1.setSolution(" ");
                        // Worth 1 of question 3's 4.4. The row, column and value fields that
                        // follow are 0.8 each.
                        point3_1.setTotalScore(1);
                        point3_1.setWrongInfoTemplet("当前“产品销售情况表”工作表中未创建数据透视表，或者数据透视表数据来源错误");
                        point3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point3_1.getResult());
                        totalScore += point3_1.getUserScore();
                        foreach (string wrong in point3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.2
                    try
                    {
                        // Row field of the pivot table compared with the answer in Equal mode. The
                        // two 1 arguments are passed as given, as in 3.3 and 3.4.
                        ScorePoint point3_2 = new ScorePoint("3.2", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "产品销售情况表", 1, 1, CheckPrs.CheckMode.Equal));
                        point3_2.setDescription("“产品销售情况表”工作表中，数据透视表行应为“季度”");
                        point3_2.setSolution("同上。");
                        point3_2.setTotalScore(0.8);
                        point3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point3_2.setWrongInfoTemplet("当前“产品销售情况表”工作表中未创建数据透视表，或者数据透视表的行标签未添加“季度”");
                        data.Add(point3_2.getResult());
                        totalScore += point3_2.getUserScore();
                        foreach (string wrong in point3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.3
                    try
                    {
                        // Column field, compared the same way as the row field above.
                        ScorePoint point3_3 = new ScorePoint("3.3", CheckPrs.CheckPivotTableColField(ref user_doc, ref answer_doc, "产品销售情况表", 1, 1, CheckPrs.CheckMode.Equal));
                        point3_3.setDescription("“产品销售情况表”工作表中，数据透视表列应为“产品类别”");
                        point3_3.setSolution("同上。");
                        point3_3.setTotalScore(0.8);
                        point3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point3_3.setWrongInfoTemplet("当前“产品销售情况表”工作表中未创建数据透视表，或者数据透视表的列标签未添加“产品类别”");
                        data.Add(point3_3.getResult());
                        totalScore += point3_3.getUserScore();
                        foreach (string wrong in point3_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.4
                    try
                    {
                        // Data field name, which is where a sum layout over the sales amount is
                        // judged against the answer.
                        ScorePoint point3_4 = new ScorePoint("3.4", CheckPrs.CheckPivotTableDataFieldName(ref user_doc, ref answer_doc, "产品销售情况表", 1, 1, CheckPrs.CheckMode.Equal));
                        point3_4.setDescription("“产品销售情况表”工作表中，数据透视表值应为“销售额（万元）”求和布局");
                        point3_4.setSolution("同上。");
                        point3_4.setTotalScore(0.8);
                        point3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point3_4.setWrongInfoTemplet("当前“产品销售情况表”工作表中，未设置“销售额（万元）”求和布局");
                        data.Add(point3_4.getResult());
                        totalScore += point3_4.getUserScore();
                        foreach (string wrong in point3_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点3.5
                    try
                    {
                        // The location check passes only I10 and two false flags. The full I10:N15
                        // extent in the description is not passed to the call.
                        ScorePoint point3_5 = new ScorePoint("3.5", CheckPrs.CheckPivotTableLocation(ref user_doc, ref answer_doc, "产品销售情况表", "I10", false, false, CheckPrs.CheckMode.Equal));
                        point3_5.setDescription("“产品销售情况表”工作表中，数据透视表应置于现工作表的I10:N15单元格区域");
                        point3_5.setSolution("");
                        point3_5.setTotalScore(0.5);
                        point3_5.setWrongInfoTemplet("当前I10:N15数据区域未插入一个数据透视表");
                        point3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point3_5.getResult());
                        totalScore += point3_5.getUserScore();
                        foreach (string wrong in point3_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点3.6
                    try
                    {
                        ScorePoint point3_6 = new ScorePoint("3.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument user_li, ref JObject empty_b) =>
                        {
                            Sheets sheets = user_li.WorkbookPart.Workbook.Sheets;
                            if (sheets != null)
                            {
                                // This follows the same presence and absence pattern as 2.10,
                                // using "Sheet2" as the absent name.
                                foreach (Sheet sheet in sheets.Elements<Sheet>())
                                {
                                    // The 产品销售情况表 key matters beyond this point, because 3.1 to
                                    // 3.5 look the sheet up by exactly this name.
                                    if (sheet.Name.ToString().Equals("产品销售情况表"))
                                    {
                                        empty_b.Add("产品销售情况表", true);
                                    }
                                    else if (sheet.Name.ToString().Equals("Sheet2"))
                                    {
                                        empty_b.Add("Sheet2", true);
                                    }

                                }
                                // The indexer again returns null for a name that was not seen, so
                                // the name is added as false only after the loop has covered every
                                // sheet.
                                if (empty_b["产品销售情况表"] == null)
                                {
                                    empty_b.Add("产品销售情况表", false);
                                }
                                if (empty_b["Sheet2"] == null)
                                {
                                    empty_b.Add("Sheet2", false);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        point3_6.setDescription("“Sheet2”工作表应重命名为“产品销售情况表”");
                        point3_6.setSolution(" ");
                        point3_6.setTotalScore(0.5);
                        point3_6.setWrongInfoTemplet("当前未将工作表Sheet2重命名为“产品销售情况表”(需将该点完成后才能检测到前面的操作)");
                        point3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(point3_6.getResult());
                        totalScore += point3_6.getUserScore();
                        foreach (string wrong in point3_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + e.Message + ")");
                    }
                    #endregion
                    #endregion

                    // 关闭处理答案文件的对象
                    answer_doc.Close(); answer_doc = null;
                }
                // The user document is closed whether or not the answer file opened. The answer
                // document is closed earlier, inside the inner block.
                user_doc.Close(); user_doc = null;
            }

            // 生成返回结果
            if (data.HasValues) results.Add("data", data);
            // Optional keys appear only when non-empty, and data is handled the same way at the
            // line above. A caller must allow for missing data, OpenDocErrors or WrongInfo keys.
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            //这些字段是可选的
            results.Add("Score", totalScore);
            // Count is the number of results appended, at most forty. When either file failed to
            // open, Count is 0 and Score is still written as 0.0.
            results.Add("Count", data.Count);
            //Table:用表格方式显示所有得分情况
            results.Add("Style", "Table");

            // Returns the instance's results object itself, so the caller receives the same object
            // this instance filled.
            return results;
        }
        #endregion


    }
}
