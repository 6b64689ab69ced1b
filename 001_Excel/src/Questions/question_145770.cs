/*
 * Grades one Excel exercise by opening a submitted workbook and a reference answer workbook,
 * running a fixed sequence of 25 score points over them, and returning one JSON summary. Each
 * score point builds a ScorePoint from a CheckPrs call. That call is either a ready-made check on
 * a sheet and range, or CheckCustomProperties with a lambda that gathers values into a JObject.
 * The point then records its result, adds its user score to totalScore and copies its wrong-info
 * messages. Both documents stay in instance fields while the points run, and each point sits in
 * its own try/catch so a failure costs only that point. Both documents are closed before the
 * summary JObject is assembled.
 */
namespace Excel.Questions
{
    using System;
    using Newtonsoft.Json.Linq;
    using System.Linq;
    using DocumentFormat.OpenXml.Spreadsheet;
    using System.Collections;
    using System.Collections.Generic;
    using System.Text.RegularExpressions;


    /// <summary>
    /// An instance holds the state of a single grading pass: the score accumulator, the JSON
    /// collections and the open documents are fields that Check fills and never resets. A fresh
    /// instance is therefore needed per call, because a second Check on the same instance would add
    /// "Score" to results again, which JObject.Add rejects with an exception.
    /// </summary>
    class question_145770
    {
        /// <summary>
        /// Sum of getUserScore over every score point that ran without an exception. The point
        /// values set in Check add up to 30, so this reaches 30 only when every ScorePoint reports
        /// its full value.
        /// </summary>
        private double totalScore=0;
        /// <summary>
        /// Expected file name passed together with the user path to Common.OpenDoc. The answer
        /// workbook is opened with the same name through answer_file.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";

        /// <summary>
        /// Summary returned by Check. The three arrays below are attached to it under data,
        /// OpenDocErrors and WrongInfo only when they are non-empty.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point whose ScorePoint was built and whose getResult was added. A
        /// point that throws before its result.Add leaves no entry, which also lowers the Count
        /// written at the end.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Errors yielded by Common.OpenDoc for either workbook, kept apart from the grading
        /// messages.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages from each ScorePoint's getWrongInfo, plus one line for each score point that
        /// threw, made of a fixed label followed by the exception message in parentheses.
        /// </summary>
        JArray wrongInfo = new JArray();
            /// <summary>
            /// Set through ref by Common.OpenDoc and passed by ref into every CheckPrs call. Check
            /// closes it and sets it back to null when grading ends.
            /// </summary>
            private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc = null;
            private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc = null;
            /// <summary>
            /// Opened only after the user document has opened, and closed before user_doc.
            /// </summary>
            private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc = null;

        /// <summary>
        /// Returns a constant status string without looking at any file.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Opens the user workbook, then the answer workbook, runs the score points in order and
        /// builds the summary. If the user workbook fails to open, nothing is graded and the answer
        /// workbook is never opened. The result then carries only OpenDocErrors (when errors were
        /// yielded), Score 0 and Style.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Every yielded error is kept. Success is judged afterwards by whether user_doc was
            // assigned, not by whether any error was yielded.
            foreach (var error in Common.OpenDoc(user_file_path, question_145770.user_file, ref this.user_doc))
            {
                openDocErrors.Add(error);
            }
            if (this.user_doc != null)
            {
                
                // The answer workbook is opened only inside the user branch. If it fails to open,
                // no score point runs, but the user document is still closed below.
                foreach (var error in Common.OpenDoc(answer_file_path, question_145770.answer_file, ref this.answer_doc))
                {
                    openDocErrors.Add(error);
                }
                if (this.answer_doc != null)
                {
                    // Each score point has its own try/catch, so an exception in one (a missing
                    // sheet, a failed parse, a duplicate JObject key) adds a message to wrongInfo
                    // and the following points still run. The point that threw contributes neither
                    // a result entry nor score.
                    try
                    {
                        #region Score Point 2.1
                        // CheckCustomProperties receives both documents and a lambda that fills
                        // the JObject it is given for a document; that JObject is what gets judged
                        // in CheckMode.Equal. Here the lambda nests one JObject per weekly sheet,
                        // so values has four keys, each holding that sheet's cells keyed by cell
                        // address, the same keying point 3.3 relies on.
                        var scorePoint_2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // The four weekly sheets are read in this order. Any exception raised
                            // for one of them ends the whole point through the catch, not just
                            // that sheet.
                            string[] sheetNames = new string[] { "第1周", "第2周", "第3周", "第4周"};
                            foreach (var sheetName in sheetNames)
                            {
                                // Rows 2 to 20 of columns C to F are gathered, so blank cells that
                                // should now hold 0 show up when compared with the answer
                                // workbook.
                                JObject values1 = GetPrs.GetCellValue(ref doc, sheetName, "C2:F20", true); ;
                                // The sheet name is the property key, so every sheet's cells stay
                                // separate in the comparison.
                                values.Add(sheetName, values1);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        // The check has already run as the constructor argument by this line. The
                        // setters only configure how the ScorePoint reports and scores that
                        // outcome.
                        scorePoint_2_1.setDescription("“第1周”～“第4周”工作表中C、D、E、F四个销量列的空白单元格应填充数字“0”");
                        scorePoint_2_1.setSolution(@" ");
                        // Point values in this file are 0.5 for each header cell in 3.1.1 to
                        // 3.1.4, 4 for 5.1, 2 for 2.5.1, 3.2, 6.3 and 6.4, and 1 for every other
                        // point, 30 in total.
                        scorePoint_2_1.setTotalScore(1);
                        scorePoint_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_1.setWrongInfoTemplet(@"当前“第1周”～“第4周”工作表中，C-F列空白单元格未全部填入数字0");
                        // getResult is added before the score and messages are read, so a result
                        // entry already exists even if a later line in this block throws.
                        // totalScore then receives this point's user score.
                        result.Add(scorePoint_2_1.getResult());
                        totalScore += scorePoint_2_1.getUserScore();
                        foreach (var info in scorePoint_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // This line is the only trace of a point that threw, since neither result
                        // nor totalScore has been touched for it.
                        wrongInfo.Add(@"评分点2.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 2.2
                        var scorePoint_2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            string[] sheetNames = new string[] { "第1周", "第2周", "第3周", "第4周"};
                            foreach (var sheetName in sheetNames)
                            {
                                // Column G is read down to row 30, further than the C2:F20 range
                                // of 2.1, so values in rows 21 to 30 also take part in the
                                // comparison.
                                JObject values1 = GetPrs.GetCellValue(ref doc, sheetName, "G2:G30", true);
                                values.Add(sheetName, values1);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_2_2.setDescription("“第1周”～“第4周”工作表中G列单元格的数值应与参考答案一致");
                        scorePoint_2_2.setSolution(@" ");
                        scorePoint_2_2.setTotalScore(1);
                        scorePoint_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_2.setWrongInfoTemplet(@"当前“第1周”～“第4周”工作表中，G列单元格的数值与参考答案不一致");
                        result.Add(scorePoint_2_2.getResult());
                        totalScore += scorePoint_2_2.getUserScore();
                        foreach (var info in scorePoint_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点2.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 2.3
                        var scorePoint_2_3 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            string[] sheetNames = new string[] { "第1周", "第2周", "第3周", "第4周"};
                            foreach (var sheetName in sheetNames)
                            {
                                // Same shape as point 2.2, applied to column H, with each weekly
                                // sheet contributing its own nested JObject.
                                JObject values1 = GetPrs.GetCellValue(ref doc, sheetName, "H2:H30", true);
                                values.Add(sheetName, values1);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_2_3.setDescription("“第1周”～“第4周”工作表中H列单元格的数值应与参考答案一致");
                        scorePoint_2_3.setSolution(@" ");
                        scorePoint_2_3.setTotalScore(1);
                        scorePoint_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_3.setWrongInfoTemplet(@"当前“第1周”～“第4周”工作表中，H列单元格的数值与参考答案不一致");
                        result.Add(scorePoint_2_3.getResult());
                        totalScore += scorePoint_2_3.getUserScore();
                        foreach (var info in scorePoint_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点2.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 2.4
                        var scorePoint_2_4 = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            string[] sheetNames = new string[] { "第1周", "第2周", "第3周", "第4周"};
                            foreach (var sheetName in sheetNames)
                            {
                                // GetDefinedName is queried with the sheet's own name, so each
                                // nested entry covers the name that should match that sheet. The
                                // answer workbook supplies the expected content for the Equal
                                // comparison.
                                JObject values1 = GetPrs.GetDefinedName(ref doc, sheetName);
                                values.Add(sheetName, values1);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_2_4.setDescription("“第1周”～“第4周”工作表中的数据区域应分别定义名称为与工作表名相同的名称");
                        scorePoint_2_4.setSolution(@" ");
                        scorePoint_2_4.setTotalScore(1);
                        scorePoint_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_4.setWrongInfoTemplet(@"当前“第1周”～“第4周”工作表中的数据区域未分别定义名称为与工作表名相同的名称");
                        result.Add(scorePoint_2_4.getResult());
                        totalScore += scorePoint_2_4.getUserScore();
                        foreach (var info in scorePoint_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点2.4异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 2.5.1
                        var scorePoint_2_5_1 = new ScorePoint("2.5.1", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // When the sheet is absent the lambda adds nothing, and values stays
                            // empty for this document.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "月销售合计");
                            if (worksheet != null)
                            {
                                if (worksheet.Elements<DataConsolidate>().Any())
                                {
                                    // Any() has just confirmed an element exists, so First() has
                                    // something to return. Only this first DataConsolidate element
                                    // is inspected.
                                    DataConsolidate dataConsolidate = worksheet.Elements<DataConsolidate>().First();
                                    //DataConsolidate 有两个子节点，但是只有DataReferences定义了来源工作表
                                    if (dataConsolidate.DataReferences != null)
                                    {
                                        foreach (var dataReference in dataConsolidate.DataReferences.Elements<DataReference>())
                                        {
                                            // References lacking either the sheet or the range
                                            // attribute are skipped instead of failing the point.
                                            if (dataReference.Sheet != null && dataReference.Reference != null)
                                            {
                                                // Each consolidation source becomes one property
                                                // mapping sheet name to range. JObject.Add throws on
                                                // a repeated name, so two references to the same
                                                // sheet end this point through the catch.
                                                values.Add(dataReference.Sheet.Value.ToString(), dataReference.Reference.Value.ToString());
                                            }

                                        }
                                    }
                                }
                            }


                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_2_5_1.setDescription("Excel.xlsx中，4个工作表的数据应合并到名为“月销售合计”的新工作表中");
                        scorePoint_2_5_1.setSolution(@" ");
                        scorePoint_2_5_1.setTotalScore(2);
                        scorePoint_2_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_5_1.setWrongInfoTemplet(@"当前Excel.xlsx中，4个工作表的数据未合并到名为“月销售合计”的新工作表中");
                        result.Add(scorePoint_2_5_1.getResult());
                        totalScore += scorePoint_2_5_1.getUserScore();
                        foreach (var info in scorePoint_2_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点2.5.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 2.5.2
                        var scorePoint_2_5_2 = new ScorePoint("2.5.2", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "月销售合计");
                            if (worksheet != null)
                            {
                                // A sheet without a dimension element adds nothing, leaving values
                                // empty.
                                if (worksheet.SheetDimension != null)
                                {
                                    // The dimension ref is tested as a substring. For example,
                                    // "A1:I152" contains "A1" and adds A1=true, while "B2:I152"
                                    // adds nothing and leaves values empty.
                                    if (worksheet.SheetDimension.Reference.ToString().Contains("A1"))
                                    {
                                        values.Add("A1", true);
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_2_5_2.setDescription("Excel.xlsx中，合并数据应自“月销售合计”工作表的A1单元格开始");
                        scorePoint_2_5_2.setSolution(@" ");
                        scorePoint_2_5_2.setTotalScore(1);
                        scorePoint_2_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_5_2.setWrongInfoTemplet(@"当前Excel.xlsx中，合并数据未从“月销售合计”工作表的A1单元格开始");
                        result.Add(scorePoint_2_5_2.getResult());
                        totalScore += scorePoint_2_5_2.getUserScore();
                        foreach (var info in scorePoint_2_5_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点2.5.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 3.1.1
                        // CheckCellText compares the single cell A1 of 月销售合计 between both
                        // workbooks, with no custom lambda.
                        var scorePoint_3_1_1 = new ScorePoint("3.1.1", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "月销售合计", "A1", CheckPrs.CheckMode.Equal, true));
                        scorePoint_3_1_1.setDescription("“月销售合计”工作表中A1单元格的内容应设置为“名称”");
                        scorePoint_3_1_1.setSolution(@" ");
                        scorePoint_3_1_1.setTotalScore(0.5);
                        scorePoint_3_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_3_1_1.setWrongInfoTemplet(@"当前“月销售合计”工作表中，A1单元格未填入内容为“名称”");
                        result.Add(scorePoint_3_1_1.getResult());
                        totalScore += scorePoint_3_1_1.getUserScore();
                        foreach (var info in scorePoint_3_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点3.1.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 3.1.2
                        var scorePoint_3_1_2 = new ScorePoint("3.1.2", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // B1:C1 is scanned so the 平均单价 header counts whether it still sits in
                            // B1 or has moved to C1 after the 类别 column of point 3.4 is inserted.
                            // Either way the stored key is B1, so the user and answer values line
                            // up.
                            var values1 = GetPrs.GetCellValue(ref doc, "月销售合计", "B1:C1", true);
                            foreach (var item in values1)
                            {

                                // This is an exact string match: extra spaces or different
                                // characters leave values empty for that document.
                                if (item.Value.ToString() == "平均单价")
                                {
                                    values.Add("B1", true);
                                    // The break stops at the first match, so a header found in
                                    // both B1 and C1 still adds the key once and avoids a
                                    // duplicate Add.
                                    break;
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_1_2.setDescription("“月销售合计”工作表中B1单元格的内容应设置为“平均单价”");
                        scorePoint_3_1_2.setSolution(@" ");
                        scorePoint_3_1_2.setTotalScore(0.5);
                        scorePoint_3_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_3_1_2.setWrongInfoTemplet(@"当前“月销售合计”工作表中，B1单元格未填入内容为“平均单价”");
                        result.Add(scorePoint_3_1_2.getResult());
                        totalScore += scorePoint_3_1_2.getUserScore();
                        foreach (var info in scorePoint_3_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点3.1.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 3.1.3
                        var scorePoint_3_1_3 = new ScorePoint("3.1.3", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Same pattern as 3.1.2 for the 月销量 header, accepted in either G1 or
                            // H1 and stored under one fixed key.
                            var values1 = GetPrs.GetCellValue(ref doc, "月销售合计", "G1:H1", true);
                            foreach (var item in values1)
                            {

                                if (item.Value.ToString() == "月销量")
                                {
                                    values.Add("G1", true);
                                    break;
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_1_3.setDescription("“月销售合计”工作表中G1单元格的内容应设置为“月销量”");
                        scorePoint_3_1_3.setSolution(@" ");
                        scorePoint_3_1_3.setTotalScore(0.5);
                        scorePoint_3_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_3_1_3.setWrongInfoTemplet(@"当前“月销售合计”工作表中，G1单元格未填入内容为“月销量”");
                        result.Add(scorePoint_3_1_3.getResult());
                        totalScore += scorePoint_3_1_3.getUserScore();
                        foreach (var info in scorePoint_3_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点3.1.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 3.1.4
                        var scorePoint_3_1_4 = new ScorePoint("3.1.4", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // The 月销售额 header is sought in H1:I1. The key written is the same
                            // literal in both workbooks, so the comparison depends only on whether
                            // the header was found.
                            var values1 = GetPrs.GetCellValue(ref doc, "月销售合计", "H1:I1", true);
                            foreach (var item in values1)
                            {

                                if (item.Value.ToString() == "月销售额")
                                {
                                    values.Add("G1", true);
                                    break;
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_1_4.setDescription("“月销售合计”工作表中H1单元格的内容应设置为“月销售额”");
                        scorePoint_3_1_4.setSolution(@" ");
                        scorePoint_3_1_4.setTotalScore(0.5);
                        scorePoint_3_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_3_1_4.setWrongInfoTemplet(@"当前“月销售合计”工作表中，H1单元格未填入内容为“月销售额”");
                        result.Add(scorePoint_3_1_4.getResult());
                        totalScore += scorePoint_3_1_4.getUserScore();
                        foreach (var info in scorePoint_3_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点3.1.4异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 3.1.5

                        // A2:A11 of the 名称 column is compared cell by cell with the answer. A
                        // correct ascending sort therefore shows as matching names in the first
                        // ten data rows.
                        var scorePoint_3_1_5 = new ScorePoint("3.1.5", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "月销售合计", "A2:A11", CheckPrs.CheckMode.Equal, true));
                        scorePoint_3_1_5.setDescription("“月销售合计”工作表中应按“名称”列“升序”排列数据区域");
                        scorePoint_3_1_5.setSolution(@"同上。");
                        scorePoint_3_1_5.setTotalScore(1);
                        scorePoint_3_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_3_1_5.setWrongInfoTemplet(@"当前“月销售合计”工作表中，数据区域未按照第一列“名称”进行升序排列。");
                        result.Add(scorePoint_3_1_5.getResult());
                        totalScore += scorePoint_3_1_5.getUserScore();
                        foreach (var info in scorePoint_3_1_5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点3.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 3.2
                        var scorePoint_3_2 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // H2:I152 covers the two monthly columns down to row 152, the same
                            // last row that the data source range in point 6.1 expects.
                            var values1 = GetPrs.GetCellValue(ref doc, "月销售合计", "H2:I152", true);
                            foreach (var value in values1)
                            {
                                // An empty text or exactly "0" stops the scan and records
                                // has0=false. Only the literal text "0" counts as zero here.
                                if (value.Value.ToString() == "")
                                {
                                    values.Add("has0", false);
                                    break;
                                }
                                if (value.Value.ToString()=="0")
                                {
                                    values.Add("has0", false);
                                    break;
                                }     
                            }
                            // An empty range, as returned when the sheet or the rows hold nothing,
                            // also records has0=false.
                            if (!values1.HasValues)
                            {
                                values.Add("has0", false);
                            }
                            // has0 becomes true only when nothing was added above, meaning the
                            // range was non-empty and held no empty text or "0". For example, a
                            // single 0 in I40 gives has0=false, while no such cell gives
                            // has0=true.
                            if (!values.HasValues)
                            {
                                values.Add("has0", true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_2.setDescription("“月销售合计”工作表数据区域中应删除月销量为零的菜品行");
                        scorePoint_3_2.setSolution(@" ");
                        scorePoint_3_2.setTotalScore(2);
                        scorePoint_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_3_2.setWrongInfoTemplet(@"当前“月销售合计”工作表中，未删除月销量为“0”的行。");
                        result.Add(scorePoint_3_2.getResult());
                        totalScore += scorePoint_3_2.getUserScore();
                        foreach (var info in scorePoint_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点3.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 3.3
                        var scorePoint_3_3 = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Finds which header cell, B1 or C1, holds 平均单价. If neither does,
                            // column_name stays empty and values stays empty.
                            JObject values1 = GetPrs.GetCellValue(ref doc, "月销售合计", "B1:C1", true);
                            string column_name = "";
                            foreach (var item in values1)
                            {
                                if (item.Value.ToString() == @"平均单价")
                                {
                                    column_name = item.Key.ToString();
                                    break;
                                }
                            }
                            int index;
                            if (column_name == "B1")
                            {
                                // The data column follows the header: B2:B20 when the header is in
                                // B1, C2:C20 when it is in C1.
                                JObject values2 = GetPrs.GetCellValue(ref doc, "月销售合计", "B2:B20", true);
                                int i = 0;
                                foreach (var item in values2)
                                {
                                    // Keys are running positions "0", "1" and so on rather than
                                    // cell addresses. Values read from column C in one workbook
                                    // are therefore compared with column B in the other by row
                                    // order; for example, the third data cell is key "2" in either
                                    // case.
                                    index = i++;
                                    values.Add(index.ToString(), item.Value);
                                }
                            }
                            else if (column_name == "C1")
                            {
                                JObject values2 = GetPrs.GetCellValue(ref doc, "月销售合计", "C2:C20", true);
                                int i = 0;
                                foreach (var item in values2)
                                {
                                    index = i++;
                                    values.Add(index.ToString(), item.Value);
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_3.setDescription("“月销售合计”工作表中“平均单价”列的单元格数值应与参考答案一致");
                        scorePoint_3_3.setSolution(@" ");
                        scorePoint_3_3.setTotalScore(1);
                        scorePoint_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_3_3.setWrongInfoTemplet(@"当前“月销售合计”工作表中，“平均单价”列的单元格数值与参考答案不一致");
                        result.Add(scorePoint_3_3.getResult());
                        totalScore += scorePoint_3_3.getUserScore();
                        foreach (var info in scorePoint_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点3.1.4异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 3.4
                        // The three header cells A1:C1 are compared with the answer. Per the
                        // wrong-info text, this detects a missing 类别 column or a wrong B1 entry.
                        var scorePoint_3_4 = new ScorePoint("3.4", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "月销售合计", "A1:C1", CheckPrs.CheckMode.Equal, true));
                        scorePoint_3_4.setDescription("“月销售合计”工作表中“名称”列与“平均单价”列之间应存在“类别”列");
                        scorePoint_3_4.setSolution(@" ");
                        scorePoint_3_4.setTotalScore(1);
                        scorePoint_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_3_4.setWrongInfoTemplet(@"当前“月销售合计”工作表中，A、B列两列之间未插入新的B列“类别”列,或者B1单元格未输入“类别”");
                        result.Add(scorePoint_3_4.getResult());
                        totalScore += scorePoint_3_4.getUserScore();
                        foreach (var info in scorePoint_3_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点3.8异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 3.5.1
                        // CheckMode.Has is used here instead of Equal, with A1 as the anchor cell
                        // for the table style check on 月销售合计.
                        var scorePoint_3_5_1 = new ScorePoint("3.5.1", CheckPrs.CheckTableStyleName(ref this.user_doc, ref this.answer_doc, "月销售合计", "A1", CheckPrs.CheckMode.Has));
                        scorePoint_3_5_1.setDescription("“月销售合计”工作表中整个数据区域应套用一个表格格式");
                        scorePoint_3_5_1.setSolution(@" ");
                        scorePoint_3_5_1.setTotalScore(1);
                        scorePoint_3_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_3_5_1.setWrongInfoTemplet(@"当前“月销售合计”工作表的数据区域未套用一个表格样式。");
                        result.Add(scorePoint_3_5_1.getResult());
                        totalScore += scorePoint_3_5_1.getUserScore();
                        foreach (var info in scorePoint_3_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点3.9异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 3.5.2
                        var scorePoint_3_5_2 = new ScorePoint("3.5.2", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // The worksheet is fetched up front so the column check further down
                            // can run on the same document.
                            Worksheet workSheet = Common.GetWorksheet(ref doc, "月销售合计");
                            // Heights for the rows selected by 1 and 9 come back keyed by row
                            // number as text, which the comparison with "1" below relies on.
                            JObject values1 = GetPrs.GetRowHeight(ref doc, "月销售合计", 1, 9);
                            foreach (var item in values1)
                            {
                                if (item.Key.ToString() == "1")
                                {
                                    // Any row whose height is strictly greater than 13.5 adds
                                    // Row=true; exactly 13.5 does not count. double.Parse uses the
                                    // current culture and throws on non-numeric text, which ends
                                    // the point in the catch.
                                    if (double.Parse(item.Value.ToString()) > 13.5)
                                    {
                                        values.Add("Row", true);
                                        // The break after the first qualifying row keeps Row from
                                        // being added twice.
                                        break;
                                    }
                                }
                                else
                                {
                                    if (double.Parse(item.Value.ToString()) > 13.5)
                                    {
                                        values.Add("Row", true);
                                        break;
                                    }
                                }

                            }

                            if (workSheet != null)
                            {
                                // Only the first Columns element is examined. A sheet with no
                                // column definitions adds no best key.
                                if (workSheet.Elements<Columns>().Any())
                                {
                                    Columns columns = workSheet.Elements<Columns>().First();
                                    foreach (Column column in columns.Descendants<Column>())
                                    {
                                        //列中至少有一个设置了自动拓宽
                                        if (column.BestFit != null)
                                        {
                                            // The test is on the presence of the bestFit
                                            // attribute, not on its value. The first such column
                                            // adds best=true and ends the loop.
                                            values.Add("best", true);
                                            break;
                                        }
                                    }
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_3_5_2.setDescription("“月销售合计”工作表中应适当加大行高并设置自动调整列宽");
                        scorePoint_3_5_2.setSolution(@" ");
                        scorePoint_3_5_2.setTotalScore(1);
                        scorePoint_3_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_3_5_2.setWrongInfoTemplet(@"当前“月销售合计”工作表未适当加大行高，或未自动调整列宽");
                        result.Add(scorePoint_3_5_2.getResult());
                        totalScore += scorePoint_3_5_2.getUserScore();
                        foreach (var info in scorePoint_3_5_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点3.9异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 3.6
                        // CheckPaneFrozen compares the frozen-pane settings of 月销售合计 between both
                        // documents.
                        var scorePoint_3_6 = new ScorePoint("3.6", CheckPrs.CheckPaneFrozen(ref this.user_doc, ref this.answer_doc, "月销售合计", CheckPrs.CheckMode.Equal));
                        scorePoint_3_6.setDescription("“月销售合计”工作表中应锁定表格的第1行和第1列，使之始终可见");
                        scorePoint_3_6.setSolution(@" ");
                        scorePoint_3_6.setTotalScore(1);
                        scorePoint_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_3_6.setWrongInfoTemplet(@"当前“月销售合计”工作表首行首列未锁定。");
                        result.Add(scorePoint_3_6.getResult());
                        totalScore += scorePoint_3_6.getUserScore();
                        foreach (var info in scorePoint_3_6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点3.6异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 4.1
                        var scorePoint_4_1 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Sheets are enumerated in workbook order, which in the spreadsheet
                            // format is the tab order from left to right.
                            IEnumerable<Sheet> sheets = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>();
                            int i = 0;
                            int j = 0;
                            foreach (var item in sheets)
                            {
                                // i ends as the total sheet count and j as the 1-based position of
                                // the last sheet named 品种目录, or 0 when there is none.
                                i++;
                                if (item.Name.ToString()=="品种目录")
                                {
                                    values.Add("hasSheet", true);
                                    j = i;
                                }
                            }
                            // The JObject indexer returns null for a missing property, so this
                            // adds hasSheet=false only when the loop found no match.
                            if (values["hasSheet"]==null)
                            {
                                values.Add("hasSheet", false);
                            }
                            // Right is true only when the target sheet is last. With 5 sheets and
                            // 品种目录 fifth, i=5 and j=5, giving true; fifth of six gives i=6 > j=5,
                            // giving false. With no match j=0, so Right is false unless the
                            // workbook has no sheets at all.
                            if (i>j)
                            {
                                values.Add("Right", false);
                            }
                            else
                            {
                                values.Add("Right", true);
                            }
                            // The header row A1:D1 of the new sheet is nested under the key page.
                            JObject values1 = GetPrs.GetCellValue(ref doc, "品种目录", "A1:D1", true);
                            values.Add("page",values1);
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_4_1.setDescription("“Excel.xlsx”的最右侧应存在工作表“品种目录”，且表中内容正确");
                        scorePoint_4_1.setSolution(@" ");
                        scorePoint_4_1.setTotalScore(1);
                        scorePoint_4_1.setWrongInfoTemplet(@"当前未找到“品种目录”工作表或工作表不在最右侧或表中内容不正确");
                        scorePoint_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4_1.getResult());
                        totalScore += scorePoint_4_1.getUserScore();
                        foreach (var info in scorePoint_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)                        
                    {
                        wrongInfo.Add(@"评分点6.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 4.2
                        // CheckTabColor compares the tab color of 品种目录 in both workbooks.
                        var scorePoint_4_2 = new ScorePoint("4.2", CheckPrs.CheckTabColor(ref this.user_doc, ref this.answer_doc, "品种目录", 1, CheckPrs.CheckMode.Equal));
                        scorePoint_4_2.setDescription("“品种目录”工作表标签颜色应设置为标准红色");
                        scorePoint_4_2.setSolution(@" ");
                        scorePoint_4_2.setTotalScore(1);
                        scorePoint_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_4_2.setWrongInfoTemplet(@"当前未新建“品种目录”工作表，或者标签颜色未设置为“红色”。");
                        result.Add(scorePoint_4_2.getResult());
                        totalScore += scorePoint_4_2.getUserScore();
                        foreach (var info in scorePoint_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点4.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 4.3
                        var scorePoint_4_3 = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Cell values A1:D12 and the number formats of column A1:A12 are
                            // gathered side by side, so both the imported text and the kept 编号
                            // format are compared with the answer.
                            JObject values1 = GetPrs.GetCellValue(ref doc, "品种目录", "A1:D12", true);
                            values.Add("cell",values1);
                            JObject values2 = GetPrs.GetCellsNumberingFormatCode(ref doc, "品种目录", new string[] { "A1:A12" });
                            values.Add("numfmt", values2);

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_4_3.setDescription("导入的“蔬菜主要品种目录.txt”文本应自“品种目录”工作表的A1单元格开始且“编号”列的格式不变");
                        scorePoint_4_3.setSolution(@"同上。");
                        scorePoint_4_3.setTotalScore(1);
                        scorePoint_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_4_3.setWrongInfoTemplet(@"当前“品种目录”工作表中，导入的数据错误。");
                        result.Add(scorePoint_4_3.getResult());
                        totalScore += scorePoint_4_3.getUserScore();
                        foreach (var info in scorePoint_4_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点4.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 5.1
                        // B2:B100 is compared with the answer, so every 类别 entry in rows 2 to 100
                        // must match. This point alone carries 4 of the 30 marks.
                        var scorePoint_5_1 = new ScorePoint("5.1", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "月销售合计", "B2:B100", CheckPrs.CheckMode.Equal, true));
                        scorePoint_5_1.setDescription("“月销售合计”工作表的B列中应为属于“品种目录”中的菜品填入相应的“类别”，不属于“品种目录”中的菜品填入文本“其他”");
                        scorePoint_5_1.setSolution(@"");
                        scorePoint_5_1.setTotalScore(4);
                        scorePoint_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_5_1.setWrongInfoTemplet(@"当前“月销售合计”工作表中，B列“类别”列填入的数据错误");
                        result.Add(scorePoint_5_1.getResult());
                        totalScore += scorePoint_5_1.getUserScore();
                        foreach (var info in scorePoint_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点5.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 6.1
                        var scorePoint_6_1 = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject values1 = GetPrs.GetPivotTableLocation(ref doc, "数据透视", "", false, false);
                            if (values1["location"] != null)
                            {
                                // Only the start of the location matters: "A3:C24" adds
                                // location=true, while any location not beginning with A3 leaves
                                // the key out.
                                if (values1["location"].ToString().StartsWith("A3"))
                                {
                                    values.Add("location", true);
                                }
                            }
                            JObject values2 = GetPrs.GetPivotTableDataSource(ref doc, "数据透视", "");
                            // When the pivot source names both a sheet and a range, both must
                            // contain the expected texts. A mismatch here does not fall through to
                            // the table check below.
                            if (values2["worksheetSource_sheet"] != null&& values2["worksheetSource_ref"] != null)
                            {
                                if (values2["worksheetSource_sheet"].ToString().Contains("月销售合计") && values2["worksheetSource_ref"].ToString().Contains("A1:I152"))
                                {
                                    values.Add("DataSource", true);
                                }
                            }
                            else
                            {
                                // When there is no sheet and range source, a table on 月销售合计 is
                                // accepted as the data source instead. Its name must contain the
                                // sheet name and its reference must be exactly A1:I152.
                                JObject values3 = GetPrs.GetTableNameNoRefer(ref doc,"月销售合计");
                                if (values3["tableName"] != null&&values3["tableName"].ToString().Contains("月销售合计")&&values3["TableReference"]!=null&&values3["TableReference"].ToString()=="A1:I152")
                                {
                                    values.Add("DataSource", true);
                                }

                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_6_1.setDescription("“数据透视”工作表中应存在以“月销售合计”为数据源的数据透视表，且生成的数据透视表自A3单元格开始");
                        scorePoint_6_1.setSolution(@" ");
                        scorePoint_6_1.setTotalScore(1);
                        scorePoint_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_6_1.setWrongInfoTemplet(@"当前“数据透视”工作表中不存在以“月销售合计”为数据源的数据透视表，或透视表的位置不在A3单元格开始");
                        result.Add(scorePoint_6_1.getResult());
                        totalScore += scorePoint_6_1.getUserScore();
                        foreach (var info in scorePoint_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点6.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 6.2
                        // The header cells A3:C3 of the pivot area are compared directly with the
                        // answer.
                        var scorePoint_6_2 = new ScorePoint("6.2", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, "数据透视", "A3:C3", CheckPrs.CheckMode.Equal, true));
                        scorePoint_6_2.setDescription("“数据透视”工作表的列标题应与示例一致");
                        scorePoint_6_2.setSolution(@"同上。");
                        scorePoint_6_2.setTotalScore(1);
                        scorePoint_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_6_2.setWrongInfoTemplet(@"当前“数据透视”工作表中，数据透视表的列标题与示例不一致");
                        result.Add(scorePoint_6_2.getResult());
                        totalScore += scorePoint_6_2.getUserScore();
                        foreach (var info in scorePoint_6_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点6.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 6.3
                        var scorePoint_6_3 = new ScorePoint("6.3", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject values1= GetPrs.GetCellValue(ref doc,"数据透视","A5:A24",true);
                            // The labels from A5:A24 are sorted before being keyed by position, so
                            // their order within this range does not affect the comparison; only
                            // which labels appear does. Reading X then Y, or Y then X, yields the
                            // same keys.
                            ArrayList arrayList = new ArrayList();
                            foreach (var item in values1)
                            {
                                arrayList.Add(item.Value.ToString());
                            }
                            arrayList.Sort();
                            int i = 0;
                            foreach (string item in arrayList)
                            {
                               // i++ yields "0" for the first sorted label, "1" for the next, and
                               // so on.
                               values.Add(i++.ToString(), item);
                            }
                            // A25:A38 is kept unsorted under the key cell, so this part must match
                            // the answer row for row.
                            JObject values2 = GetPrs.GetCellValue(ref doc,"数据透视","A25:A38",true);
                            values.Add("cell",values2);
                            


                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_6_3.setDescription("“数据透视”工作表中“月销售额”列应降序排列，且“茄果类”展开");
                        scorePoint_6_3.setSolution(@"同上。");
                        scorePoint_6_3.setTotalScore(2);
                        scorePoint_6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_6_3.setWrongInfoTemplet(@"当前“数据透视”工作表中，数据透视表中的“茄果类”未展开，或者“月销售额”列未降序排列");
                        result.Add(scorePoint_6_3.getResult());
                        totalScore += scorePoint_6_3.getUserScore();
                        foreach (var info in scorePoint_6_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点6.10异常(" + ex.Message + ")");
                    }
                    try
                    {
                        #region Score Point 6.4
                        var scorePoint_6_4 = new ScorePoint("6.4", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject values1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "数据透视", new string[] { "B4:C7" });
                            // The pattern is #,##0.00 followed by one non-digit character anywhere
                            // in the code. For example, "#,##0.00_ " matches and is stored as
                            // "#,##0.00". A bare "#,##0.00" does not match but is stored
                            // unchanged, so both forms compare equal.
                            Regex reg = new Regex("\\#,\\#\\#0\\.00\\D");
                            foreach (var item in values1)
                            {
                               if (reg.IsMatch(item.Value.ToString()))
                                {
                                    values.Add(item.Key.ToString(),"#,##0.00");
                                }
                                else
                                {
                                    // Any other format code is kept exactly as returned and must
                                    // equal the answer's.
                                    values.Add(item.Key.ToString(), item.Value);
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_6_4.setDescription("“数据透视”工作表中“销售额”列和“销售量”列应设置单元格格式为数值，保留两位且勾选千位分隔符");
                        scorePoint_6_4.setSolution(@"。");
                        scorePoint_6_4.setTotalScore(2);
                        scorePoint_6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_6_4.setWrongInfoTemplet(@"当前“数据透视”工作表中，“销售额”列和“销售量”列数字格式未设置正确");
                        result.Add(scorePoint_6_4.getResult());
                        totalScore += scorePoint_6_4.getUserScore();
                        foreach (var info in scorePoint_6_4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add(@"评分点6.11异常(" + ex.Message + ")");
                    }
                    // The answer document is closed inside the branch where it was opened, and the
                    // user document after it. Both fields are reset to null.
                    this.answer_doc.Close(); this.answer_doc = null;
                }
                this.user_doc.Close(); this.user_doc = null;
            }
            // data is added only when at least one score point produced a result.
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
            if (result.Count() > 0)
            {
                // Count is the number of result entries: 25 when every score point completes,
                // fewer for each point that threw before its result.Add.
                results.Add("Count", result.Count());
            }
            // Score and Style are always added, so a run that could not open the user workbook
            // still returns Score 0.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
