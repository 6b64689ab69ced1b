/*
 * Grades a submitted workbook against an answer workbook for a spreadsheet exercise and returns
 * the outcome as a JObject. Check opens the user file first and opens the answer file only if that
 * succeeded. Only when both are open does it run 26 scoring points in a fixed order, each building
 * a ScorePoint from a CheckPrs comparison of the two documents. Every point appends its result to
 * the shared result array, adds its user score to totalScore and copies its wrong-info messages,
 * each inside its own try/catch so a throwing point does not stop the rest. After closing both
 * documents, Check packs the collected arrays, the score and a style tag into the returned object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Excel;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Drawing.Charts;
using xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;
using a = DocumentFormat.OpenXml.Drawing;

namespace Excel.Questions
{
    /// <summary>
    /// Holds the grading state for one exercise; the instance fields below are filled during Check
    /// and are not cleared by it.
    /// </summary>
    class question_142511
    {
        /// <summary>
        /// Object that Check returns; its keys are added only at the end, after both documents have
        /// been closed.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point that finished without throwing; a point whose check throws
        /// adds nothing here, so the list can be shorter than 26 and then does not line up with the
        /// point numbers.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Messages returned by Common.OpenDoc for both files; CheckFileExists also reads this
        /// list, so whatever it holds when point 1.1 runs decides that point.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Feedback strings gathered from each ScorePoint, plus one message for each point whose
        /// check threw, kept in scoring-point order.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// File name passed to Common.OpenDoc together with the user path; answer_file plays the
        /// same role for the answer path.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel素材1.xlsx";
        private const string answer_file = "Excel.xlsx";

        /// <summary>
        /// Filled by Common.OpenDoc through a ref parameter and set back to null after Close, so
        /// null means the file did not open or has already been closed.
        /// </summary>
        private SpreadsheetDocument user_doc, source_doc, answer_doc;

        /// <summary>
        /// Running sum of getUserScore over the scoring points; the configured totals of the 26
        /// points add up to 30, for example 0.5 for 1.1 plus 1.5 for 2.1 plus 2 for 3.1 and so on.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// Returns a constant status string that depends on no field and no file.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Takes the paths of the user, source and answer files and returns the aggregated grading
        /// JObject. It opens the answer document only after the user document opened, and it scores
        /// only when both are open.
        /// </summary>
        public JObject Check(string user_file_path,
                        string source_file_path, string answer_file_path)
        {
            #region 打开文件

            // OpenDoc returns its error messages and sets user_doc through the ref parameter. A
            // null user_doc skips all scoring, and the result then holds only OpenDocErrors, Score
            // 0 and Style.
            foreach (string docErr in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(docErr);
            }

            // Opening the answer file depends on the user file: if the user workbook failed to
            // open, the answer workbook is never opened and no scoring point runs.
            if (user_doc != null)
            {
                foreach (string docErr in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(docErr);
                }
                // All 26 scoring points sit inside this block, so each one can pass user_doc and
                // answer_doc by ref without a null check of its own.
                if (answer_doc != null)
                {
                    
                    
                    #region 1.1 评分点

                    // Each point follows one pattern: build a ScorePoint from a CheckPrs call, set
                    // its description, solution, weight, wrong-info template and marking mode,
                    // then collect its result, score and messages. The catch keeps one throwing
                    // check from aborting the points after it.
                    try
                    {
                        // Passes CheckFileExists as the value filler, so this point looks only at
                        // the list of open errors and at nothing inside either workbook.
                        ScorePoint scorePoint = new ScorePoint("1.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckFileExists, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("应将“Excel素材.xlsx”另存为“Excel.xlsx”");
                        scorePoint.setSolution("");
                        // The weight set here is the most this point can add to totalScore through
                        // getUserScore.
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前不存在“Excel.xlsx”文档");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // These three steps run only when nothing above threw. If construction or
                        // a setter fails, the catch adds a message, and the point gets no result
                        // entry and no score.
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // The message carries the point number and the exception text; the point
                        // contributes neither a result entry nor a score.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    #endregion
                    #region 2.1 评分点

                    try
                    {
                        // The lambda gets one document at a time through doc and writes keys into
                        // values. The same code runs for whichever document CheckCustomProperties
                        // hands it, so both documents are described with the same kind of keys.
                        ScorePoint scorePoint = new ScorePoint("2.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // Reads the formulas of the 44 cells J3:J46, so the loop below can
                                // tell calculated cells from typed constants.
                                JObject user = GetPrs.GetCellFormula(ref doc, "销售业绩表", "J3:J46");
                                // Keeps a cell's value only when that cell also has a formula. For
                                // example, if J5 holds a typed number with no formula, J5 is left
                                // out of values for that document.
                                foreach (KeyValuePair<string, JToken> temp in GetPrs.GetCellValue(ref doc, "销售业绩表", "J3:J46", true))
                                {
                                    // A null lookup means GetCellFormula returned no entry for
                                    // that cell address.
                                    if (user[temp.Key] != null)
                                    {
                                        values.Add(temp.Key, temp.Value);
                                    }
                                }

                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“销售业绩表”工作表中，“个人销售总计”列应使用公式计算每名销售人员1月~6月的销售总和");
                        scorePoint.setSolution("打开“销售业绩表”工作表，利用求和函数SUM计算。在J3单元格输入“=SUM(表1[@[一月份]:[六月份]])”，回车确认，使用填充柄，向下填充。");
                        // This point weighs 1.5 of the 30 configured points.
                        scorePoint.setTotalScore(1.5);
                        scorePoint.setWrongInfoTemplet("当前“销售业绩表”工作表的“个人销售总计”列数据未使用公式或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 3.1 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // Uses the same formula-and-value filter as 2.1, here over K3:K46,
                                // the ranking column; a ranking typed in by hand records no keys
                                // for those cells.
                                JObject user = GetPrs.GetCellFormula(ref doc, "销售业绩表", "K3:K46");
                                foreach (KeyValuePair<string, JToken> temp in GetPrs.GetCellValue(ref doc, "销售业绩表", "K3:K46", true))
                                {
                                    if (user[temp.Key] != null)
                                    {
                                        values.Add(temp.Key, temp.Value);
                                    }

                                }

                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“销售业绩表”工作表中，“销售排名”列应使用公式计算销售排行榜");
                        scorePoint.setSolution("打开“销售业绩表”工作表，利用求和函数SUM计算。在J3单元格输入“=SUM(表1[@[一月份]:[六月份]])”，回车确认，使用填充柄，向下填充。");
                        scorePoint.setTotalScore(2);
                        scorePoint.setWrongInfoTemplet("当前“销售业绩表”工作表的“销售排名”列未使用公式或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 4.1 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // Uses the same filter over the six cells B3:G3 of the monthly
                                // sheet; a month whose rate is typed in rather than calculated
                                // drops out of values.
                                JObject user = GetPrs.GetCellFormula(ref doc, "按月统计", "B3:G3");
                                foreach (KeyValuePair<string, JToken> temp in GetPrs.GetCellValue(ref doc, "按月统计", "B3:G3", true))
                                {
                                    if (user[temp.Key] != null)
                                    {
                                        values.Add(temp.Key, temp.Value);
                                    }

                                }

                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“按月统计”工作表中，在B3:G3利用公式计算1月~6月的销售达标率");
                        scorePoint.setTotalScore(2);
                        scorePoint.setWrongInfoTemplet("当前“按月统计”工作表的“销售达标率”行未使用公式或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 4.2 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // Reads the number format code of each cell in B3:G3 and writes
                                // true or false under each cell address, so every cell returned
                                // yields a key whether it is formatted or not.
                                foreach (KeyValuePair<string, JToken> temp in GetPrs.GetCellsNumberingFormatCode(ref doc, "按月统计", new string[] {"B3:G3"}))
                                {
                                    // A plain substring test: a format code such as 0.00% gives
                                    // true, while General or 0.00 gives false.
                                    if (temp.Value.ToString().Contains("%"))
                                    {
                                        values.Add(temp.Key, true);
                                    }
                                    else values.Add(temp.Key, false);
                                }

                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“按月统计”工作表中，在B3:G3应以百分比格式显示计算数据");
                        scorePoint.setSolution("打开“按月统计”工作表，利用COUNTIFS函数就是出销售额大于60000元的人数，再除以总人数(总人数用COUNTA函数):在B3单元格输入“=COUNTIFS(表1[一月份],\'60000')/COUNTA(表1[一月份])”回车确认，拖动填充柄进行横向填充至G3单元格，根据题目要求设置对应单元格的格式。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“按月统计”工作表的“销售达标率”行数据格式未以百分比显示");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 4.3 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.3",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // Reads the same B3:G3 format codes as 4.2 and applies a different
                                // test to them.
                                foreach (KeyValuePair<string, JToken> temp in GetPrs.GetCellsNumberingFormatCode(ref doc, "按月统计", new string[] { "B3:G3" }))
                                {
                                    // Accepts exactly two decimal places by requiring 0.00 and
                                    // rejecting 0.000. So 0.00% gives true, 0.0% fails the first
                                    // test and 0.000% fails the second.
                                    if (temp.Value.ToString().Contains("0.00") && (!temp.Value.ToString().Contains("0.000")))
                                    {
                                        values.Add(temp.Key, true);
                                    }
                                    else values.Add(temp.Key, false);
                                }

                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“按月统计”工作表中，在B3:G3应保留两位小数");
                        scorePoint.setSolution("打开“按月统计”工作表，利用COUNTIFS函数就是出销售额大于60000元的人数，再除以总人数(总人数用COUNTA函数):在B3单元格输入“=COUNTIFS(表1[一月份],\'60000')/COUNTA(表1[一月份])”回车确认，拖动填充柄进行横向填充至G3单元格，根据题目要求设置对应单元格的格式。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“按月统计”工作表的“销售达标率”行数据格式未保留两位小数");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 5.1 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // Ranks 1 to 3 each use the formula-and-value filter of 2.1, on
                                // B4:G4, B5:G5 and B6:G6 in turn; this point covers B4:G4.
                                JObject user = GetPrs.GetCellFormula(ref doc, "按月统计", "B4:G4");
                                foreach (KeyValuePair<string, JToken> temp in GetPrs.GetCellValue(ref doc, "按月统计", "B4:G4", true))
                                {
                                    if (user[temp.Key] != null)
                                    {
                                        values.Add(temp.Key, temp.Value);
                                    }

                                }

                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“按月统计”工作表中，在B4:G4通过公式计算各月排名第1的销售业绩");
                        scorePoint.setSolution("利用LARGE函数计算。在B4, B5, B6单元格分别输入“=LARGE(表1[一月份],1)”=LARGE(表1[一月份],2);=LARGE(表1[一月份],3)“分别回车确认后，横向填充至G4, G5, G6单元格。根据题目要求设置对应单元格的格式。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“按月统计”工作表中“B4:G4”单元格中数据未使用公式或计算值错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 5.2 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // The filter from 5.1, applied to row 5 (B5:G5).
                                JObject user = GetPrs.GetCellFormula(ref doc, "按月统计", "B5:G5");
                                foreach (KeyValuePair<string, JToken> temp in GetPrs.GetCellValue(ref doc, "按月统计", "B5:G5", true))
                                {
                                    if (user[temp.Key] != null)
                                    {
                                        values.Add(temp.Key, temp.Value);
                                    }

                                }

                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“按月统计”工作表中，在B5:G5通过公式计算各月排名第2的销售业绩");
                        scorePoint.setSolution("利用LARGE函数计算。在B4, B5, B6单元格分别输入“=LARGE(表1[一月份],1)”=LARGE(表1[一月份],2);=LARGE(表1[一月份],3)“分别回车确认后，横向填充至G4, G5, G6单元格。根据题目要求设置对应单元格的格式。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“按月统计”工作表中“B5:G5”单元格中数据未使用公式或计算值错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 5.3 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.3",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // The filter from 5.1, applied to row 6 (B6:G6).
                                JObject user = GetPrs.GetCellFormula(ref doc, "按月统计", "B6:G6");
                                foreach (KeyValuePair<string, JToken> temp in GetPrs.GetCellValue(ref doc, "按月统计", "B6:G6", true))
                                {
                                    if (user[temp.Key] != null)
                                    {
                                        values.Add(temp.Key, temp.Value);
                                    }

                                }

                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“按月统计”工作表中，在B6:G6通过公式计算各月排名第3的销售业绩");
                        scorePoint.setSolution("利用LARGE函数计算。在B4, B5, B6单元格分别输入“=LARGE(表1[一月份],1)”=LARGE(表1[一月份],2);=LARGE(表1[一月份],3)“分别回车确认后，横向填充至G4, G5, G6单元格。根据题目要求设置对应单元格的格式。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“按月统计”工作表中“B6:G6”单元格中数据未使用公式或计算值错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 5.4 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.4",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // Format codes for B4:G4; this point and 5.5 read the same range
                                // and apply different tests.
                                JObject temps = GetPrs.GetCellsNumberingFormatCode(ref doc, "按月统计", new string[] { "B4:G4" });
                                
                                // Writes the format-code object to the console; this has no effect
                                // on values.
                                Console.WriteLine(temps);

                                foreach (KeyValuePair<string, JToken> temp in temps)
                                {
                                    // Needs both the yuan sign and an asterisk fill character. The
                                    // accounting code _ ¥* #,##0.00_ passes, while a currency code
                                    // such as ¥#,##0.00 fails because it has no asterisk.
                                    if (temp.Value.ToString().Contains("¥") && temp.Value.ToString().Contains("*"))
                                    {
                                        values.Add(temp.Key, true);
                                    }
                                    else values.Add(temp.Key, false);
                                }

                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“按月统计”工作表中，在B4:G4应使用人民币会计专用数据格式");
                        scorePoint.setSolution("利用LARGE函数计算。在B4, B5, B6单元格分别输入“=LARGE(表1[一月份],1)”=LARGE(表1[一月份],2);=LARGE(表1[一月份],3)“分别回车确认后，横向填充至G4, G5, G6单元格。根据题目要求设置对应单元格的格式。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“按月统计”工作表中“B4:G4”单元格中未使用人民币会计专用数据格式");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 5.5 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.5",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // Reads B4:G4 again, this time for the two-decimal test that 4.3
                                // uses.
                                JObject temps = GetPrs.GetCellsNumberingFormatCode(ref doc, "按月统计", new string[] { "B4:G4" });

                                Console.WriteLine(temps);

                                foreach (KeyValuePair<string, JToken> temp in temps)
                                {
                                    // Same two-decimal rule as 4.3, so _ ¥* #,##0.00_ also passes
                                    // here because it contains 0.00 but not 0.000.
                                    if (temp.Value.ToString().Contains("0.00") && (!temp.Value.ToString().Contains("0.000")))
                                    {
                                        values.Add(temp.Key, true);
                                    }
                                    else values.Add(temp.Key, false);
                                }

                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“按月统计”工作表中，在B4:G4应保留两位小数");
                        scorePoint.setSolution("利用LARGE函数计算。在B4, B5, B6单元格分别输入“=LARGE(表1[一月份],1)”=LARGE(表1[一月份],2);=LARGE(表1[一月份],3)“分别回车确认后，横向填充至G4, G5, G6单元格。根据题目要求设置对应单元格的格式。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“按月统计”工作表中“B4:G4”单元格中未保留两位小数");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.5异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 5.6 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.6",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // The accounting-format test of 5.4, applied to row 5.
                                foreach (KeyValuePair<string, JToken> temp in GetPrs.GetCellsNumberingFormatCode(ref doc, "按月统计", new string[] { "B5:G5" }))
                                {
                                    if (temp.Value.ToString().Contains("¥") && temp.Value.ToString().Contains("*"))
                                    {
                                        values.Add(temp.Key, true);
                                    }
                                    else values.Add(temp.Key, false);
                                }

                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“按月统计”工作表中，在B5:G5应使用人民币会计专用数据格式");
                        scorePoint.setSolution("利用LARGE函数计算。在B4, B5, B6单元格分别输入“=LARGE(表1[一月份],1)”=LARGE(表1[一月份],2);=LARGE(表1[一月份],3)“分别回车确认后，横向填充至G4, G5, G6单元格。根据题目要求设置对应单元格的格式。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“按月统计”工作表中“B5:G5”单元格中未使用人民币会计专用数据格式");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.6异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 5.7 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.7",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // The two-decimal test of 4.3, applied to row 5.
                                foreach (KeyValuePair<string, JToken> temp in GetPrs.GetCellsNumberingFormatCode(ref doc, "按月统计", new string[] { "B5:G5" }))
                                {
                                    if (temp.Value.ToString().Contains("0.00") && (!temp.Value.ToString().Contains("0.000")))
                                    {
                                        values.Add(temp.Key, true);
                                    }
                                    else values.Add(temp.Key, false);
                                }

                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“按月统计”工作表中，在B5:G5应保留两位小数");
                        scorePoint.setSolution("利用LARGE函数计算。在B4, B5, B6单元格分别输入“=LARGE(表1[一月份],1)”=LARGE(表1[一月份],2);=LARGE(表1[一月份],3)“分别回车确认后，横向填充至G4, G5, G6单元格。根据题目要求设置对应单元格的格式。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“按月统计”工作表中“B5:G5”单元格中未保留两位小数");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.7异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 5.8 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.8",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // The accounting-format test of 5.4, applied to row 6.
                                foreach (KeyValuePair<string, JToken> temp in GetPrs.GetCellsNumberingFormatCode(ref doc, "按月统计", new string[] { "B6:G6" }))
                                {
                                    if (temp.Value.ToString().Contains("¥") && temp.Value.ToString().Contains("*"))
                                    {
                                        values.Add(temp.Key, true);
                                    }
                                    else values.Add(temp.Key, false);
                                }

                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“按月统计”工作表中，在B6:G6应使用人民币会计专用数据格式");
                        scorePoint.setSolution("利用LARGE函数计算。在B4, B5, B6单元格分别输入“=LARGE(表1[一月份],1)”=LARGE(表1[一月份],2);=LARGE(表1[一月份],3)“分别回车确认后，横向填充至G4, G5, G6单元格。根据题目要求设置对应单元格的格式。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“按月统计”工作表中“B6:G6”单元格中未使用人民币会计专用数据格式");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.8异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 5.9 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.9",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // The two-decimal test of 4.3, applied to row 6; like 5.4 and 5.5,
                                // it also echoes the codes to the console.
                                JObject temps = GetPrs.GetCellsNumberingFormatCode(ref doc, "按月统计", new string[] { "B6:G6" });

                                Console.WriteLine(temps);

                                foreach (KeyValuePair<string, JToken> temp in temps)
                                {
                                    if (temp.Value.ToString().Contains("0.00") && (!temp.Value.ToString().Contains("0.000")))
                                    {
                                        values.Add(temp.Key, true);
                                    }
                                    else values.Add(temp.Key, false);
                                }

                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“按月统计”工作表中，在B6:G6应保留两位小数");
                        scorePoint.setSolution("利用LARGE函数计算。在B4, B5, B6单元格分别输入“=LARGE(表1[一月份],1)”=LARGE(表1[一月份],2);=LARGE(表1[一月份],3)“分别回车确认后，横向填充至G4, G5, G6单元格。根据题目要求设置对应单元格的格式。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“按月统计”工作表中“B6:G6”单元格中未保留两位小数");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.9异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 6.1 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // Looks up the worksheet part by sheet name; if the sheet is
                                // missing, values stays empty for that document.
                                WorksheetPart wsp = Common.GetWorksheetPart(ref doc, "按部门统计");
                                if (wsp != null)
                                {
                                    // Scans the pivot tables on that sheet and stops at the first
                                    // one whose location reference contains the text A1, for
                                    // example a location of A1:C5.
                                    foreach (PivotTablePart ptp in wsp.PivotTableParts)
                                    {
                                        if (ptp.PivotTableDefinition.Location.Reference.ToString().Contains("A1"))
                                        {
                                            // Only true is ever written. A sheet with no matching
                                            // pivot table yields an empty values object rather
                                            // than a false entry.
                                            values.Add("pivotTableDefinition", true);
                                            break;
                                        }
                                        
                                    }
                                }


                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“按部门统计”工作表中，创建一个数据透视表并将其放置于A1单元格");
                        scorePoint.setSolution(
                            "步骤1:任选“按部门统计”工作表中的一个单元格，在点击“插入”选项卡，插入“数据透视表”。在弹出创建数据透视表对话框中，表/区域项选择销售业绩表整个数据区域。在“现有工作表”位置上设置为按部门统计工作表的A1单元格。按确定。" +
                            "步骤2:在数据透视表字段列表中，分别把销售团队字段拖动到行标签框内和数值中内。把个人销售总计字段拖动到数值框内，记下总计行的结果:20515800,删除数值框内的个人销售总计字段。" +
                            "步骤3:添加计算字段。点击数据透视表内的任意单元，在“数据透视表工具”选项卡中的“选项”-“计算”点击“域、项目和集”下三角，选择“计算字段”。在弹出的对话框中的公式框里删除掉。双击字段列表里的个人销售总计字段，在字段后输入/20515800确定即可。" +
                            "步骤4:按照题目要求，修改透视表中字段名称:点击字段，在函数编辑栏里修改即可。" +
                            "步骤5:按照题目要求设置数据透视表相应单元格的格式。 " +
                            "注意:题目给的参考图数据不对，不要受参考图的影响。");
                        scorePoint.setTotalScore(2);
                        scorePoint.setWrongInfoTemplet("当前“按部门统计”工作表中数据透视表未放置于A1单元格");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 6.2 评分点

                    try
                    {
                        // Compares the cell text of B1:B5 on the pivot sheet between the two
                        // documents; the solution text for this point is empty.
                        ScorePoint scorePoint = new ScorePoint("6.2",
                            CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "按部门统计",
                                "B1:B5", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“按部门统计”工作表中，数据透视表应统计各部门的人员数量");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(2);
                        scorePoint.setWrongInfoTemplet("当前“按部门统计”工作表中，数据透视表未统计各部门的人员数量");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 6.3 评分点

                    try
                    {
                        // Same cell-text comparison for C1:C5, the column the description ties to
                        // each department's share of total sales.
                        ScorePoint scorePoint = new ScorePoint("6.3",
                            CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "按部门统计",
                                "C1:C5", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“按部门统计”工作表中，数据透视表应统计各部门的销售额占销售总额的比例");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(2);
                        scorePoint.setWrongInfoTemplet("当前“按部门统计”工作表中，数据透视表未统计各部门的销售额占销售总额的比例");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 7.1 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // Records the series references and the type of chart 1 on the
                                // sheet, so both the data source and the chart kind feed this
                                // point.
                                JObject ChartSeriesReference = GetPrs.GetChartSeriesReference(ref doc, "销售评估");

                                JObject ChartType = GetPrs.GetChartType(ref doc, "销售评估", 1);
                                values.Add("ChartSeriesReference", ChartSeriesReference);
                                values.Add("ChartType", ChartType);

                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“销售评估”工作表中，应依据上方数据创建堆积柱形图");
                        scorePoint.setSolution("步骤1:选择销售评估工作表的数据区域，“插入”-“插入二维柱形图”-“堆积柱形图”。" +
                            "步骤2:点击计划销售额对应的任一色块图形即可选中所有的色块，在“图表工具”选项卡中的“格式”里去掉形状填充，形状轮廓里选择线条，颜色为红色。" +
                            "步骤3:在以上设置的图形内，单击鼠标右键，选择设置数据系列格式，在弹出的对话框中，选择系列绘制在“次坐标轴”，同时拉动分类间距至35%左右。让图形跟产品的图形分开。" +
                            "步骤4:设置图例在底端。单击“图例”，选择设置图例格式，在对话框中设置为底部。点击关闭即可。" +
                            "步骤5:添加图标标题。在“图标工具”选项卡中的布局，在图表的上方添加标题并修改标题为销售评估。适当调整图表的大小即可。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“销售评估”工作表中图表数据来源错误或图表类型错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 7.2 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // Records the chart type again next to the title, so a wrong chart
                                // type also costs this point, not only a wrong title.
                                JObject ChartType = GetPrs.GetChartType(ref doc, "销售评估", 1);
                                values.Add("ChartType", ChartType);

                                JObject title = GetPrs.GetChartTitle(ref doc, "销售评估", 1, false);
                                values.Add("Title", title);
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“销售评估”工作表中，堆积柱形图标题应为“销售评估”");
                        scorePoint.setSolution("步骤1:选择销售评估工作表的数据区域，“插入”-“插入二维柱形图”-“堆积柱形图”。" +
                            "步骤2:点击计划销售额对应的任一色块图形即可选中所有的色块，在“图表工具”选项卡中的“格式”里去掉形状填充，形状轮廓里选择线条，颜色为红色。" +
                            "步骤3:在以上设置的图形内，单击鼠标右键，选择设置数据系列格式，在弹出的对话框中，选择系列绘制在“次坐标轴”，同时拉动分类间距至35%左右。让图形跟产品的图形分开。" +
                            "步骤4:设置图例在底端。单击“图例”，选择设置图例格式，在对话框中设置为底部。点击关闭即可。" +
                            "步骤5:添加图标标题。在“图标工具”选项卡中的布局，在图表的上方添加标题并修改标题为销售评估。适当调整图表的大小即可。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“销售评估”工作表中图表标题设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 7.3 评分点

                    try
                    {
                        // Uses a dedicated CheckPrs method on the sheet's chart; the description
                        // ties this point to the planned-sales series sitting on the secondary
                        // axis.
                        ScorePoint scorePoint = new ScorePoint("7.3",
                            CheckPrs.CheckChartNumOfBarChart(ref user_doc, ref answer_doc, "销售评估"));
                        scorePoint.setDescription("“销售评估”工作表中，“计划销售额”系列应为次坐标轴");
                        scorePoint.setSolution("步骤1:选择销售评估工作表的数据区域，“插入”-“插入二维柱形图”-“堆积柱形图”。" +
                            "步骤2:点击计划销售额对应的任一色块图形即可选中所有的色块，在“图表工具”选项卡中的“格式”里去掉形状填充，形状轮廓里选择线条，颜色为红色。" +
                            "步骤3:在以上设置的图形内，单击鼠标右键，选择设置数据系列格式，在弹出的对话框中，选择系列绘制在“次坐标轴”，同时拉动分类间距至35%左右。让图形跟产品的图形分开。" +
                            "步骤4:设置图例在底端。单击“图例”，选择设置图例格式，在对话框中设置为底部。点击关闭即可。" +
                            "步骤5:添加图标标题。在“图标工具”选项卡中的布局，在图表的上方添加标题并修改标题为销售评估。适当调整图表的大小即可。");
                        scorePoint.setTotalScore(1.5);
                        scorePoint.setWrongInfoTemplet("当前“销售评估”工作表中未将“计划销售额”设置为次坐标");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 7.4 评分点

                    try
                    {
                        // Points 7.4, 7.5 and 7.6 call the same method and differ only in which
                        // one of the three flags is true. Here the second flag is set, which the
                        // description ties to the red outline.
                        ScorePoint scorePoint = new ScorePoint("7.4",
                            CheckPrs.CheckChartBarChartShapeProperties(ref user_doc, ref answer_doc, "销售评估",
                                false, true, false));
                        scorePoint.setDescription("“销售评估”工作表中，“计划销售额”柱形图的形状轮廓为红色");
                        scorePoint.setSolution("步骤1:选择销售评估工作表的数据区域，“插入”-“插入二维柱形图”-“堆积柱形图”。" +
                            "步骤2:点击计划销售额对应的任一色块图形即可选中所有的色块，在“图表工具”选项卡中的“格式”里去掉形状填充，形状轮廓里选择线条，颜色为红色。" +
                            "步骤3:在以上设置的图形内，单击鼠标右键，选择设置数据系列格式，在弹出的对话框中，选择系列绘制在“次坐标轴”，同时拉动分类间距至35%左右。让图形跟产品的图形分开。" +
                            "步骤4:设置图例在底端。单击“图例”，选择设置图例格式，在对话框中设置为底部。点击关闭即可。" +
                            "步骤5:添加图标标题。在“图标工具”选项卡中的布局，在图表的上方添加标题并修改标题为销售评估。适当调整图表的大小即可。");
                        scorePoint.setTotalScore(1.5);
                        scorePoint.setWrongInfoTemplet("当前“销售评估”工作表中未将“计划销售额”设置为次坐标或次坐标的边框样式未设置为“实线-红色”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 7.5 评分点

                    try
                    {
                        // Here the first flag is set, which the description ties to the no-fill
                        // requirement.
                        ScorePoint scorePoint = new ScorePoint("7.5",
                            CheckPrs.CheckChartBarChartShapeProperties(ref user_doc, ref answer_doc, "销售评估",
                                true, false, false));
                        scorePoint.setDescription("“销售评估”工作表中，“计划销售额”柱形图的形状填充为无");
                        scorePoint.setSolution("步骤1:选择销售评估工作表的数据区域，“插入”-“插入二维柱形图”-“堆积柱形图”。" +
                            "步骤2:点击计划销售额对应的任一色块图形即可选中所有的色块，在“图表工具”选项卡中的“格式”里去掉形状填充，形状轮廓里选择线条，颜色为红色。" +
                            "步骤3:在以上设置的图形内，单击鼠标右键，选择设置数据系列格式，在弹出的对话框中，选择系列绘制在“次坐标轴”，同时拉动分类间距至35%左右。让图形跟产品的图形分开。" +
                            "步骤4:设置图例在底端。单击“图例”，选择设置图例格式，在对话框中设置为底部。点击关闭即可。" +
                            "步骤5:添加图标标题。在“图标工具”选项卡中的布局，在图表的上方添加标题并修改标题为销售评估。适当调整图表的大小即可。");
                        scorePoint.setTotalScore(1.5);
                        scorePoint.setWrongInfoTemplet("当前“销售评估”工作表中未将“计划销售额”设置为次坐标或次坐标的填充样式未设置为“无填充”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.5异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 7.6 评分点

                    try
                    {
                        // Here the third flag is set, which the description ties to a reduced gap
                        // width.
                        ScorePoint scorePoint = new ScorePoint("7.6",
                            CheckPrs.CheckChartBarChartShapeProperties(ref user_doc, ref answer_doc, "销售评估",
                                false, false, true));
                        scorePoint.setDescription("“销售评估”工作表中，“计划销售额”柱形图的分类间距适当减小");
                        scorePoint.setSolution("步骤1:选择销售评估工作表的数据区域，“插入”-“插入二维柱形图”-“堆积柱形图”。" +
                            "步骤2:点击计划销售额对应的任一色块图形即可选中所有的色块，在“图表工具”选项卡中的“格式”里去掉形状填充，形状轮廓里选择线条，颜色为红色。" +
                            "步骤3:在以上设置的图形内，单击鼠标右键，选择设置数据系列格式，在弹出的对话框中，选择系列绘制在“次坐标轴”，同时拉动分类间距至35%左右。让图形跟产品的图形分开。" +
                            "步骤4:设置图例在底端。单击“图例”，选择设置图例格式，在对话框中设置为底部。点击关闭即可。" +
                            "步骤5:添加图标标题。在“图标工具”选项卡中的布局，在图表的上方添加标题并修改标题为销售评估。适当调整图表的大小即可。");
                        scorePoint.setTotalScore(1.5);
                        scorePoint.setWrongInfoTemplet("当前“销售评估”工作表中未将“计划销售额”柱形图的分类间距适当减小");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.6异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 7.7 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.7",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // Takes chart 1 of the sheet through the Common helpers; a null
                                // chart part leaves values empty.
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "销售评估");
                                ChartPart chartPart = Common.GetChartPart(worksheet, 1);
                                if (chartPart != null)
                                {
                                    // First throws if the chart space holds no plot area; the
                                    // catch then turns that into a wrong-info message and the
                                    // point gets no result.
                                    PlotArea plotArea = chartPart.ChartSpace.Descendants<PlotArea>().First();
                                    // Only the first value axis in the plot area is examined.
                                    if (plotArea.Elements<ValueAxis>().Any())
                                    {
                                        ValueAxis valueAxis = plotArea.Elements<ValueAxis>().First();
                                        // Without a scaling element, orientation, minimum and
                                        // maximum are all skipped, and values can hold only
                                        // majorUnit.
                                        if (valueAxis.Scaling != null)
                                        {
                                            Scaling scaling = valueAxis.Scaling;
                                            // Orientation is read without a null check, so a
                                            // scaling element that lacks it throws into the catch
                                            // of this point.
                                            values.Add("orientation", scaling.Orientation.Val.ToString());
                                            if (scaling.MinAxisValue != null)
                                            {
                                                values.Add("minAxisValue",
                                                    scaling.MinAxisValue.Val.ToString());
                                            }

                                            if (scaling.MaxAxisValue != null)
                                            {
                                                values.Add("maxAxisValue",
                                                    scaling.MaxAxisValue.Val.ToString());
                                            }

                                            // A missing maximum is recorded as the number 5000000,
                                            // so an axis left on automatic maximum is recorded the
                                            // same way whether or not the file sets that value. A
                                            // maximum that is set is recorded as text from
                                            // ToString, as the minimum and major unit are.
                                            if (scaling.MaxAxisValue == null)
                                            {
                                                values.Add("maxAxisValue", 5000000);
                                            }

                                        }

                                        // The major unit is recorded only when the axis has one,
                                        // so an axis on the default unit leaves the key out.
                                        if (valueAxis.Elements<MajorUnit>().Count() > 0)
                                        {
                                            MajorUnit majorUnit = valueAxis.Elements<MajorUnit>().First();
                                            values.Add("majorUnit", majorUnit.Val.ToString());
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“销售评估”工作表中，堆积柱形图的主坐标轴最大值应为￥5,000,000.00");
                        scorePoint.setSolution("步骤1:选择销售评估工作表的数据区域，“插入”-“插入二维柱形图”-“堆积柱形图”。" +
                            "步骤2:点击计划销售额对应的任一色块图形即可选中所有的色块，在“图表工具”选项卡中的“格式”里去掉形状填充，形状轮廓里选择线条，颜色为红色。" +
                            "步骤3:在以上设置的图形内，单击鼠标右键，选择设置数据系列格式，在弹出的对话框中，选择系列绘制在“次坐标轴”，同时拉动分类间距至35%左右。让图形跟产品的图形分开。" +
                            "步骤4:设置图例在底端。单击“图例”，选择设置图例格式，在对话框中设置为底部。点击关闭即可。" +
                            "步骤5:添加图标标题。在“图标工具”选项卡中的布局，在图表的上方添加标题并修改标题为销售评估。适当调整图表的大小即可。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“销售评估”工作表中主坐标最大值不为￥5,000,000,00");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.7异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 7.8 评分点

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.8",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc,
                                    ref JObject values) =>
                            {
                                // Reaches the chart through the sheet's drawings part directly,
                                // taking its first chart part or nothing, instead of going through
                                // Common.GetChartPart.
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "销售评估");
                                // A missing sheet or a sheet without drawings leaves values empty.
                                if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                                {
                                    ChartPart chartPart = worksheet.WorksheetPart.DrawingsPart.ChartParts.FirstOrDefault();
                                    if (chartPart != null)
                                    {
                                        PlotArea plotArea = chartPart.ChartSpace.Descendants<PlotArea>().First();
                                        if (plotArea.Elements<ValueAxis>().Any())
                                        {
                                            // Picks the value axis whose position text is r, the
                                            // right-hand axis. AxisPosition is read on every value
                                            // axis, so an axis that lacks it throws into the
                                            // catch.
                                            ValueAxis axis = plotArea.Elements<ValueAxis>().Where(
                                                c => c.AxisPosition.Val.ToString() == "r").FirstOrDefault();
                                            if (axis != null)
                                            {
                                                // A deleted axis (delete value text 1) and tick
                                                // labels set to none both count as labels removed
                                                // and both write the same tickLabel key; an axis
                                                // that still shows labels writes nothing.
                                                if (axis.Delete != null && axis.Delete.Val.ToString() == "1")
                                                {
                                                    values.Add("tickLabel","1");
                                                }
                                                else if (axis.TickLabelPosition != null && axis.TickLabelPosition.Val.ToString() == "none")
                                                {
                                                    values.Add("tickLabel", "1");
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“销售评估”工作表中，堆积柱形图的次坐标轴标签设置为无");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“销售评估”工作表中未删除次要纵坐标，与图例不符");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.8异常(" + e.Message + ")");
                    }
                    #endregion
                    
                    
                    
                    
                    // Closes the answer document before the user document and nulls both fields,
                    // so the next Check call on this instance goes through OpenDoc again.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Also runs when the answer file failed to open, so the user document is closed in
                // that case as well.
                user_doc.Close();
                user_doc = null;
            }

            #endregion

            // data and Count are added only when at least one point produced a result, and
            // OpenDocErrors and WrongInfo only when they are non-empty, so callers must allow for
            // absent keys.
            if (result.HasValues)
            {
                results.Add("data", result);
            }

            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }

            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // Count is the number of points that finished without throwing, so it is at most 26.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }

            // Score and Style are always present; when no file opened, Score is 0.
            results.Add("Score", totalScore);
            results.Add("Style","Table");
            return results;
        }

        /// <summary>
        /// Value filler for point 1.1. It ignores doc and reads the shared openDocErrors list, so
        /// it writes the same File value for whichever document it is given.
        /// </summary>
        private void CheckFileExists(ref SpreadsheetDocument doc, ref JObject values)
        {
            // Any recorded open error, from the user file or the answer file, gives File false,
            // and the early return keeps File as the only key.
            if (openDocErrors.Any())
            {
                values.Add("File", false);
                return;
            }
            // Reached only when the error list is empty.
            values.Add("File", true);

        }


    }
}
