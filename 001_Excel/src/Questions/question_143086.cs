/*
 * Grades a submitted workbook against a reference workbook through a fixed run of 27 scoring
 * points, mostly on the "成本分析" and "经济订货批量分析" sheets. Check opens the user file first and opens
 * the answer file only if that worked. Each point then builds a ScorePoint from a CheckPrs
 * comparison of the two open documents, often through a lambda that reads chosen facts into a
 * JObject. Every point appends its result to data, adds its user score to totalScore and copies
 * its messages into wrongInfo. An exception in a point becomes one message, so the remaining
 * points still run. At the end both documents are closed and the collected arrays and score are
 * packed into the JObject that Check returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Charts;


namespace Excel.Questions
{
    /// <summary>
    /// Holds all of its grading state in instance fields that Check fills and never resets, so one
    /// instance serves one Check call. The point descriptions and messages passed to ScorePoint are
    /// fixed text and do not change with the documents.
    /// </summary>
    class question_143086
    {
        /// <summary>
        /// Running sum of each point's getUserScore. The values passed to setTotalScore below add
        /// up to 30 over the 27 points: the 1.5 of 2.1, 3.1 and 4.1, the 2 of 7.1, 8.1 and 9.1, the
        /// 0.8 of 5.4 to 5.7 and the 0.3 of 1.1 are the amounts that differ from 1. Because it is a
        /// double fed with values such as 0.3 and 0.8, the sum may not land on an exact decimal.
        /// </summary>
        private double totalScore = 0.0;

		/// <summary>
		/// Assembled only after every point has run. Newtonsoft's JObject.Add throws when a
		/// property of that name already exists, so a second Check on the same instance fails at
		/// the first key that is added again.
		/// </summary>
		private JObject results = new JObject();
		/// <summary>
		/// Gets one entry per point that reaches data.Add, in the order the points run. Its Count
		/// later becomes the "Count" field, so a point that throws before data.Add lowers that
		/// count by one.
		/// </summary>
		private JArray data = new JArray();
		/// <summary>
		/// Shared by both OpenDoc calls and read later by CheckFileOpened. Its contents therefore decide the
		/// "File" flag of point 1.1.
		/// </summary>
		private JArray openDocErrors = new JArray();
		/// <summary>
		/// Mixes two kinds of text: the messages a ScorePoint returns from getWrongInfo, and the
		/// one-line "评分点…异常(message)" entries written by the catch blocks.
		/// </summary>
		private JArray wrongInfo = new JArray();
		
        /// <summary>
        /// Given to Common.OpenDoc together with the caller's path. user_file and answer_file hold
        /// the same name, so both open calls are given the same expected file name.
        /// </summary>
        private const string user_file = "WPS表格.xlsx";
        private const string source_file = "WPS表格素材.xlsx";
        private const string answer_file = "WPS表格.xlsx";
        
		/// <summary>
		/// user_doc and answer_doc are filled through ref by Common.OpenDoc. Check treats a null
		/// after that call as "did not open". Check closes each document it used and sets it back
		/// to null before it returns.
		/// </summary>
		private SpreadsheetDocument user_doc, source_doc, answer_doc;

        /// <summary>
        /// Returns a fixed string. Nothing in this class ever changes it.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// The result always holds "Score" and "Style". It holds "data", "Count", "OpenDocErrors"
        /// and "WrongInfo" only when they have content. If the user file does not open, no point
        /// runs, Score is 0 and only the open errors are reported. If the answer file does not
        /// open, the user document is still closed before the result is built.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //判断用户文档是否能正常打开
			foreach (string errors in Common.OpenDoc(user_file_path, user_file, ref user_doc))
				openDocErrors.Add(errors);
			
			// The answer file is opened only inside this branch. Its open errors can therefore
			// show up only together with a usable user document.
			if(user_doc != null)
            {
                //判断答案文档是否能正常打开
                foreach (string errors in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
					openDocErrors.Add(errors);
				
                // Every scoring point below needs both documents open. Each point sits in its own
                // try block, so a throwing check costs only that point, and the next point still
                // runs against the same open documents.
                if(answer_doc != null)
                {
                    //评分点1.1
                    try
                    {				
                        // CheckFileOpened passes a method group with the same delegate shape as the lambdas
                        // used by the other points.
                        ScorePoint tempScPt = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckFileOpened, CheckPrs.CheckMode.Equal));													
                                                                                    
                        // For every point, the description, solution, total and wrong-info
                        // template are set after the CheckPrs call has returned. All of this
                        // happens before getResult, getUserScore and getWrongInfo are called.
                        tempScPt.setDescription("应将“WPS表格素材,xlsx”另存为“WPS表格,xlsx”");
                        tempScPt.setSolution("");
                        tempScPt.setTotalScore(0.3);
                        tempScPt.setWrongInfoTemplet("当前不存在“WPS表格.xlsx”文件");
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // The result is stored first, then the score is added, then the messages
                        // are copied. If getUserScore or getWrongInfo throws, the result is
                        // already in data and the catch adds an error line beside it.
                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
							wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
						// The message is the fixed label plus the exception text. If the throw
						// came before data.Add, the point adds nothing to data or to totalScore.
						wrongInfo.Add("评分点1.1异常(" + e.Message + ")");	
                    }
                    
                    //评分点2.1
                    try
                    {				
                        // The lambda is given one document and a values object, and reports the
                        // F3:F15 cells of "成本分析" that hold a formula, keyed by cell, with their
                        // values. The same lambda is passed along with both user_doc and
                        // answer_doc under CheckMode.Equal.
                        ScorePoint tempScPt = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Formulas and values are read over the same range, so the two
                            // JObjects share cell keys and can be matched key by key in the loop
                            // below.
                            JObject getFormula = GetPrs.GetCellFormula(ref doc, "成本分析", "F3:F15");
                            JObject getValues = GetPrs.GetCellValue(ref doc, "成本分析", "F3:F15", true);
                            foreach (KeyValuePair<string, JToken> kv in getValues)
                            {
                                // On a JObject, the Newtonsoft indexer returns null for a missing
                                // property, so a cell keeps its value only if it also has a
                                // formula. For example, if the user types a constant into F7, F7
                                // is dropped from values, and the user's set lacks a key that a
                                // formula-filled answer produces.
                                if (getFormula[kv.Key] != null)
                                    values.Add(kv.Key, kv.Value);
                            }

                        }, CheckPrs.CheckMode.Equal));													
                                                                                    
                        tempScPt.setDescription("“成本分析”工作表中，F3:F15区域应使用公式，且单元格数值与参考答案一致");
                        tempScPt.setSolution("");
                        // 2.1, 3.1 and 4.1 each carry 1.5, more than the format points that follow
                        // them.
                        tempScPt.setTotalScore(1.5);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						tempScPt.setWrongInfoTemplet("当前“成本分析”工作表中，F3:F15区域未使用公式，或单元格值与参考答案不一致");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
							wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
						wrongInfo.Add("评分点2.1异常(" + e.Message + ")");	
                    }
                    
                    
                    //评分点2.2
                    try
                    {				
                        ScorePoint tempScPt = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Reads the number format code of every cell in F3:F15. The range is
                            // passed as an array, which is the form this getter takes.
                            JObject getNumberingFormats = GetPrs.GetCellsNumberingFormatCode(ref doc, "成本分析", new string[] { "F3:F15" });
                            foreach (KeyValuePair<string, JToken> kv in getNumberingFormats)
                            {
                                // Folds every integer-style grouped format into one token, so the
                                // currency symbol and the negative-number section do not matter.
                                // For example, "¥#,##0;[Red]-¥#,##0" contains "#,##0" but not
                                // "#,##0.0" and becomes "#,##0". "#,##0.00" contains "#,##0.0" and
                                // is kept as it is, as is a code without grouping such as
                                // "General".
                                if (kv.Value.ToString().Contains("#,##0") && !kv.Value.ToString().Contains("#,##0.0"))
                                    values.Add(kv.Key, "#,##0");
                                else
                                    values.Add(kv.Key, kv.Value);
                            }
                        }, CheckPrs.CheckMode.Equal));													
                                                                                    
                        tempScPt.setDescription("“成本分析”工作表中，F3:F15区域的数值应设置货币格式且保留整数");
                        tempScPt.setSolution("");
                        tempScPt.setTotalScore(1);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						tempScPt.setWrongInfoTemplet("当前“成本分析”工作表单元格F3:F15区域单元格格式设置错误");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
							wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
						wrongInfo.Add("评分点2.2异常(" + e.Message + ")");	
                    }

                    //评分点3.1
                    try
                    {
                        // Same formula-and-value filter as point 2.1, applied to G3:G15. A G cell
                        // holding a constant is left out of values.
                        ScorePoint tempScPt = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject getFormula = GetPrs.GetCellFormula(ref doc, "成本分析", "G3:G15");
                            JObject getValues = GetPrs.GetCellValue(ref doc, "成本分析", "G3:G15", true);
                            foreach (KeyValuePair<string, JToken> kv in getValues)
                            {
                                // As in 2.1, only cells found in both the formula lookup and the
                                // value lookup are kept.
                                if (getFormula[kv.Key] != null)
                                    values.Add(kv.Key, kv.Value);
                            }

                        }, CheckPrs.CheckMode.Equal));

                        tempScPt.setDescription("“成本分析”工作表中，G3:G15区域应使用公式，且单元格数值与参考答案一致");
                        tempScPt.setSolution("");
                        tempScPt.setTotalScore(1.5);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“成本分析”工作表单元格G3:G15区域未使用公式，或单元格值与参考答案不一致");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }


                    //评分点3.2
                    try
                    {
                        ScorePoint tempScPt = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Same format folding as point 2.2, over G3:G15. Any code with "#,##0"
                            // but without "#,##0.0" becomes "#,##0".
                            JObject getNumberingFormats = GetPrs.GetCellsNumberingFormatCode(ref doc, "成本分析", new string[] { "G3:G15" });
                            foreach (KeyValuePair<string, JToken> kv in getNumberingFormats)
                            {
                                if (kv.Value.ToString().Contains("#,##0") && !kv.Value.ToString().Contains("#,##0.0"))
                                    values.Add(kv.Key, "#,##0");
                                else
                                    values.Add(kv.Key, kv.Value);
                            }
                        }, CheckPrs.CheckMode.Equal));

                        tempScPt.setDescription("“成本分析”工作表中，G3:G15区域的数值应设置货币格式且保留整数");
                        tempScPt.setSolution("");
                        tempScPt.setTotalScore(1);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“成本分析”工作表单元格G3:G15区域单元格格式设置错误");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
                    }


                    //评分点4.1
                    try
                    {
                        // Same formula-and-value filter as 2.1, over H3:H15 of "成本分析".
                        ScorePoint tempScPt = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject getFormula = GetPrs.GetCellFormula(ref doc, "成本分析", "H3:H15");
                            JObject getValues = GetPrs.GetCellValue(ref doc, "成本分析", "H3:H15", true);
                            foreach (KeyValuePair<string, JToken> kv in getValues)
                            {
                                if (getFormula[kv.Key] != null)
                                    values.Add(kv.Key, kv.Value);
                            }

                        }, CheckPrs.CheckMode.Equal));

                        tempScPt.setDescription("“成本分析”工作表中，H3:H15区域应使用公式，且单元格数值与参考答案一致");
                        tempScPt.setSolution("");
                        tempScPt.setTotalScore(1.5);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“成本分析”工作表单元格H3:H15区域未使用公式或单元格值与参考答案不一样");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }


                    //评分点4.2
                    try
                    {
                        ScorePoint tempScPt = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Same format folding as 2.2, over H3:H15. The three column ranges F,
                            // G and H are graded separately, so a mistake in one column costs only
                            // that column's points.
                            JObject getNumberingFormats = GetPrs.GetCellsNumberingFormatCode(ref doc, "成本分析", new string[] { "H3:H15" });
                            foreach (KeyValuePair<string, JToken> kv in getNumberingFormats)
                            {
                                if (kv.Value.ToString().Contains("#,##0") && !kv.Value.ToString().Contains("#,##0.0"))
                                    values.Add(kv.Key, "#,##0");
                                else
                                    values.Add(kv.Key, kv.Value);
                            }
                        }, CheckPrs.CheckMode.Equal));

                        tempScPt.setDescription("“成本分析”工作表中，H3:H15区域的数值应设置货币格式且保留整数");
                        tempScPt.setSolution("");
                        tempScPt.setTotalScore(1);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“成本分析”工作表单元格H3:H15区域单元格格式设置错误");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }


                    //评分点5.1
                    try
                    {
                        ScorePoint tempScPt = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Collects the table style name found for E2:H15. The loop below only
                            // asks whether any of the names differs from "none".
                            JObject tableStyleNames = GetPrs.GetTableStyleName(ref doc, "成本分析", "E2:H15");
                            foreach (KeyValuePair<string, JToken> kv in tableStyleNames)
                            {
                                // The first name other than "none" adds TableStyle and breaks, so
                                // JObject.Add never meets the key twice. If every name is "none",
                                // or no name comes back, the key is missing rather than false.
                                if (kv.Value.ToString() != "none")
                                {
                                    values.Add("TableStyle", true);
                                    break;
                                }
                            }
                            // The whole auto-filter JObject is stored under one key. Every field
                            // it holds must therefore match between the two documents.
                            JObject tableAutoFilter = GetPrs.GetTableAutoFilter(ref doc, "成本分析", "E2:H15");
                            values.Add("AutoFilter", tableAutoFilter);
                        }, CheckPrs.CheckMode.Equal));

                        tempScPt.setDescription("“成本分析”工作表中，单元格区域E2:H15应套用一种表格格式且勾选表包含标题与筛选按钮");
                        tempScPt.setSolution("步骤1：选中“成本分析”工作表的单元格区域E2:H15，单击“开始”选项卡-“样式”组中的“套用表格格式”按钮，在下拉列表中选择一种表格样式，弹出“套用表格式”对话框，采用默认设置，单击“确定”按钮。");
                        tempScPt.setTotalScore(1);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("“成本分析”工作表单元格E2:H15区域未套用表格样式");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                    }
                    //评分点5.2
                    try
                    {
                        // Compares the table name on E2:H15 directly through CheckTableName, with
                        // no lambda.
                        ScorePoint tempScPt = new ScorePoint("5.2", CheckPrs.CheckTableName(ref user_doc, ref answer_doc, "成本分析", "E2:H15", CheckPrs.CheckMode.Equal));

                        tempScPt.setDescription("“成本分析”工作表中，单元格区域E2:H15应修改表名称为“成本分析”");
                        tempScPt.setSolution("步骤2：在“表格工具/设计”选项卡-“属性”组中，将表名称修改为“成本分析”。");
                        tempScPt.setTotalScore(1);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“成本分析”工作表单元格E2:H15区域未为设置表名为“成本分析”");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint tempScPt = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Stores the position of chart 1 on "成本分析" as one object. The chart's
                            // anchor has to match the answer's anchor as a whole.
                            JObject position = GetPrs.GetChartPosition(ref doc, "成本分析", 1);
                            values.Add("Position", position);
                            Console.WriteLine(GetPrs.GetChartValuesReference(ref doc, "成本分析", 10, 2, 17, 18));
                            // The series check needs the worksheet, its drawing part and at least
                            // one chart part. If any of them is missing, values ends up holding
                            // only "Position".
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "成本分析");
                            if (worksheet != null)
                            {
                                // Both guards are needed: DrawingsPart is null on a sheet with no
                                // drawings, and ChartParts can be empty when the drawing holds no
                                // chart.
                                if (worksheet.WorksheetPart.DrawingsPart != null
                                && worksheet.WorksheetPart.DrawingsPart.ChartParts.Count() > 0)
                                {
                                    // Only the first chart part is read. The count was checked
                                    // just above, so FirstOrDefault does not return null here.
                                    ChartSpace chartSpace
                                       = worksheet.WorksheetPart.DrawingsPart.ChartParts.FirstOrDefault().ChartSpace;
                                    if (chartSpace != null && chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().Any())
                                    {
                                        // Walks every scatter series under the first chart. A
                                        // chart of another type has no ScatterChartSeries, so it
                                        // adds no series keys.
                                        foreach (ScatterChartSeries scatterChartSeries in chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault().Descendants<ScatterChartSeries>())
                                        {
                                            if (scatterChartSeries.Elements<XValues>().Any())
                                            {
                                                XValues xValues = scatterChartSeries.Elements<XValues>().First();
                                                // The reference must name the "成本分析" sheet followed
                                                // by "!". A reference that points at another sheet
                                                // adds nothing for this series.
                                                if (xValues != null && xValues.NumberReference != null && xValues.NumberReference.Formula != null && xValues.NumberReference.Formula.Text.Contains("成本分析!"))
                                                {
                                                    // The part after "!" is taken and its "$" signs are
                                                    // removed. For example, "成本分析!$F$3:$F$15" becomes
                                                    // "F3:F15".
                                                    string target = xValues.NumberReference.Formula.Text.Split('!')[1].Replace("$", "");
                                                    char first = target.First();
                                                    // The first character is used as the column letter,
                                                    // and the target is tested against rows 3 to 15 of
                                                    // that column. For "F3:F15" the range built is
                                                    // "F3:F15", and Common.isInRangess decides whether
                                                    // the key is added.
                                                    if (Common.isInRangess(target, first + "3:" + first + "15"))
                                                    {
                                                        // The key is the series index followed by "X", for
                                                        // example "0X". Each series therefore gets its own
                                                        // key, and the answer's series indexes decide which
                                                        // keys are expected.
                                                        values.Add(scatterChartSeries.Index.Val.ToString() + "X", true);
                                                    }
                                                }
                                                // This block sits inside the XValues check, so Y
                                                // values are examined only for a series that has an
                                                // XValues element.
                                                if (scatterChartSeries.Elements<YValues>().Any())
                                                {
                                                    YValues yValues = scatterChartSeries.Elements<YValues>().First();
                                                    if (yValues != null && yValues.NumberReference != null && yValues.NumberReference.Formula != null && yValues.NumberReference.Formula.Text.Contains("成本分析!"))
                                                    {
                                                        // Same trimming as for X. "成本分析!$G$3:$G$15" gives
                                                        // "G3:G15", and if the check passes the series index
                                                        // plus "Y" is recorded, for example "0Y".
                                                        string target = yValues.NumberReference.Formula.Text.Split('!')[1].Replace("$", "");
                                                        char first = target.First();
                                                        if (Common.isInRangess(target, first + "3:" + first + "15"))
                                                        {
                                                            values.Add(scatterChartSeries.Index.Val.ToString() + "Y", true);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        tempScPt.setDescription("“成本分析”工作表中，单元格区域J2:Q18中应存在以表“成本分析”中的数据为数据源的图表");
                        tempScPt.setSolution(" ");
                        tempScPt.setTotalScore(1);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“成本分析”工作表中图表的位置错误或图表的数据来源不是表格“成本分析”");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint tempScPt = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Chart 1 of "成本分析" is fetched in one call. A null result leaves
                            // values empty on that side.
                            ChartPart Chart = Common.GetChartPart(Common.GetWorksheet(ref doc, "成本分析"), 1);
                            if (Chart != null)
                            {
                                // First throws InvalidOperationException when the chart has no
                                // plot area. That exception ends in the catch below as a "评分点…异常"
                                // message.
                                PlotArea PlotArea = Chart.ChartSpace.Descendants<PlotArea>().First();

                                if (PlotArea.Elements<ScatterChart>().Any())
                                {
                                    ScatterChart ScatterChart = PlotArea.Elements<ScatterChart>().First();
                                    // The scatter style value, such as "smoothMarker" versus
                                    // "lineMarker", is what tells a smooth-line scatter chart from
                                    // other scatter variants. It is stored only when the element
                                    // is present.
                                    if (ScatterChart.ScatterStyle != null) values.Add("scatterChart", ScatterChart.ScatterStyle.Val.InnerText);
                                    if (ScatterChart.Elements<ScatterChartSeries>().Any())
                                    {
                                        // Only the first series' marker symbol is recorded. The
                                        // style and symbol together have to match the answer
                                        // chart.
                                        ScatterChartSeries ScatterChartSeries = ScatterChart.Elements<ScatterChartSeries>().First();
                                        if (ScatterChartSeries.Marker != null && ScatterChartSeries.Marker.Symbol != null)
                                            values.Add("symbol", ScatterChartSeries.Marker.Symbol.Val.ToString());
                                    }
                                }

                            }
                        }, CheckPrs.CheckMode.Equal));

                        tempScPt.setDescription("“成本分析”工作表中，图表类型应为“带平滑线的散点图”");
                        tempScPt.setSolution("");
                        tempScPt.setTotalScore(0.8);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“成本分析”工作表中图表的类型不是“带平滑线的散点图”");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares the title of chart 1 on "成本分析" through CheckChartTitle. The
                        // trailing false is passed as it stands.
                        ScorePoint tempScPt = new ScorePoint("5.5", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "成本分析", 1, CheckPrs.CheckMode.Equal, false));
                        tempScPt.setDescription("“成本分析”工作表中，图表的标题应为“采购成本分析”");
                        tempScPt.setSolution("");
                        tempScPt.setTotalScore(0.8);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“成本分析”工作表中图表标题内容设置错误");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares the legend position of chart 1 on "成本分析" directly through
                        // CheckChartLegendPosition.
                        ScorePoint tempScPt = new ScorePoint("5.6", CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc, "成本分析", 1, CheckPrs.CheckMode.Equal));
                        tempScPt.setDescription("“成本分析”工作表中，图表的图例位置应位于图表下方");
                        tempScPt.setSolution(" ");
                        tempScPt.setTotalScore(0.8);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“成本分析”工作表中图例位置设置错误");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.5异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint tempScPt = new ScorePoint("5.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "成本分析");
                            // "l" and "b" are the axis-position codes for left and bottom. A
                            // scatter chart plots against two value axes, so both are looked up
                            // among the ValueAxis elements.
                            string[] axes = new string[] { "l", "b" };
                            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                            {
                                ChartPart Chart = Common.GetChartPart(worksheet, 1);
                                if (Chart != null)
                                {
                                    PlotArea PlotArea = Chart.ChartSpace.Descendants<PlotArea>().First();
                                    foreach (string axis in axes)
                                    {
                                        // The check is done once per position. It only tests that
                                        // some value axis exists, and then selects the one whose
                                        // position code matches.
                                        if (PlotArea.Elements<ValueAxis>().Any())
                                        {
                                            ValueAxis ValueAxis = PlotArea.Elements<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == axis).FirstOrDefault();
                                            if (ValueAxis.MajorGridlines != null) // l意思是左边
                                            {
                                                // The suffix keeps the two axes apart. For example,
                                                // a left axis with gridlines gives
                                                // "majorGridlines_hasl" and a bottom axis gives
                                                // "majorGridlines_hasb".
                                                values.Add("majorGridlines_has" + axis, true);
                                                MajorGridlines MajorGridlines = ValueAxis.Elements<MajorGridlines>().First();
                                                if (MajorGridlines.Elements<ChartShapeProperties>().Any())
                                                {
                                                    ChartShapeProperties ChartShapeProperties = MajorGridlines.Elements<ChartShapeProperties>().First();
                                                    // A gridline counts as styled only if it has a
                                                    // preset dash whose value does not contain "solid".
                                                    // Gridlines with no preset dash, or with a solid
                                                    // one, get only the "_has" key.
                                                    if (ChartShapeProperties.Descendants<PresetDash>().Any()
                                                     && !ChartShapeProperties.Descendants<PresetDash>().First().Val.InnerText.Contains("solid"))
                                                    {
                                                        values.Add("majorGridlines" + axis, true);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        tempScPt.setDescription("“成本分析”工作表中，应参考效果图设置网格线");
                        tempScPt.setSolution(" ");
                        tempScPt.setTotalScore(0.8);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“成本分析”工作表中未设置网格线或设置网格线错误");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.6异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint tempScPt = new ScorePoint("5.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "成本分析");
                            // The same left and bottom lookup as in 5.7. This time it records each
                            // axis's scaling: orientation and minimum and maximum bounds.
                            string[] axes = new string[] { "l", "b" };
                            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                            {
                                ChartPart Chart = Common.GetChartPart(worksheet, 1);
                                if (Chart != null)
                                {
                                    PlotArea PlotArea = Chart.ChartSpace.Descendants<PlotArea>().First();
                                    foreach (string axis in axes)
                                    {
                                        if (PlotArea.Elements<ValueAxis>().Any())
                                        {
                                            ValueAxis ValueAxis = PlotArea.Elements<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == axis).FirstOrDefault();
                                            if (ValueAxis.Scaling != null)
                                            {
                                                Scaling Scaling = ValueAxis.Scaling;
                                                // Orientation is recorded for each axis that has a
                                                // Scaling element, for example "orientationl" with
                                                // the axis's orientation value.
                                                values.Add("orientation" + axis, Scaling.Orientation.Val.ToString());
                                                if (Scaling.MinAxisValue != null)
                                                {
                                                    // Each bound is added either here from the axis or
                                                    // in the fallbacks below. The checks exclude each
                                                    // other, so every axis gets exactly one min key and
                                                    // one max key and JObject.Add never meets a key
                                                    // twice.
                                                    values.Add("minAxisValue" + axis, Scaling.MinAxisValue.Val.ToString());
                                                }
                                                if (Scaling.MaxAxisValue != null)
                                                {
                                                    values.Add("maxAxisValue" + axis, Scaling.MaxAxisValue.Val.ToString());
                                                }
                                                // When the maximum is missing, the fixed "45000" is
                                                // recorded. An axis with no explicit maximum then
                                                // yields the same entry as an axis whose stored
                                                // maximum turns into "45000".
                                                if (Scaling.MaxAxisValue == null)
                                                {
                                                    values.Add("maxAxisValue" + axis, "45000");
                                                }
                                                if (Scaling.MinAxisValue == null)
                                                {
                                                    // When the minimum is missing, 0 is recorded under
                                                    // the same key the explicit value would have used.
                                                    values.Add("minAxisValue" + axis, 0);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        tempScPt.setDescription("“成本分析”工作表中，应参考效果图设置垂直轴和水平轴的大小值");
                        tempScPt.setSolution(" ");
                        tempScPt.setTotalScore(1);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“成本分析”工作表中图的垂直轴或水平轴的大小值设置错误");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.7异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint tempScPt = new ScorePoint("5.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "成本分析");
                            string[] axes = new string[] { "l", "b" };
                            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                            {
                                ChartPart Chart = Common.GetChartPart(worksheet, 1);
                                if (Chart != null)
                                {
                                    PlotArea PlotArea = Chart.ChartSpace.Descendants<PlotArea>().First();
                                    foreach (string axis in axes)
                                    {
                                        if (PlotArea.Elements<ValueAxis>().Any())
                                        {
                                            ValueAxis ValueAxis = PlotArea.Elements<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == axis).FirstOrDefault();
                                            // Stores the major unit per axis, for example
                                            // "majorUnitl", only when the axis carries a MajorUnit
                                            // element.
                                            if (ValueAxis.Elements<MajorUnit>().Count() > 0)
                                            {
                                                MajorUnit MajorUnit = ValueAxis.Elements<MajorUnit>().First();
                                                values.Add("majorUnit" + axis, MajorUnit.Val.ToString());
                                                
                                            }
                                            if (ValueAxis.Elements<MajorTickMark>().Count() > 0)
                                            {
                                                MajorTickMark MajorTickMark = ValueAxis.Elements<MajorTickMark>().First();
                                                // The "in" and "none" tick marks both collapse to
                                                // true, so either one matches the other. Any other
                                                // value, such as "out" or "cross", leaves
                                                // "MajorTickMark" plus the axis code missing.
                                                if (MajorTickMark.Val.ToString() == "in" || MajorTickMark.Val.ToString() == "none")
                                                {
                                                    values.Add("MajorTickMark" + axis, true);
                                                }
                                            }
                                            if(ValueAxis.Elements<TickLabelPosition>().Count() > 0)
                                            {
                                                TickLabelPosition val = ValueAxis.Elements<TickLabelPosition>().First();
                                                // The tick label position is stored as its raw
                                                // value, keyed per axis, for example
                                                // "tickLabelPositionb".
                                                values.Add("tickLabelPosition"+axis, val.Val.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        tempScPt.setDescription("“成本分析”工作表中，应参考效果图设置刻度单位和刻度线");
                        tempScPt.setSolution(" ");
                        tempScPt.setTotalScore(1);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“成本分析”工作表中图的刻度单位或刻度线设置错误");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.5异常(" + e.Message + ")");
                    }

                    //评分点6.1
                    try
                    {
                        ScorePoint tempScPt = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // The whole B2:B5 content lookup is stored as one entry under "cell",
                            // so every cell's content in the range has to match as a unit. The 0
                            // argument is passed as it stands.
                            JObject getCell = GetPrs.GetCellContent(ref doc, "经济订货批量分析", "B2:B5", 0);
                            values.Add("cell", getCell);
                            
                        }, CheckPrs.CheckMode.Equal));

                        tempScPt.setDescription("“经济订货批量分析”工作表中，B2:B5单元格区域的内容应分为两行显示，且括号中的内容（含括号）应显示于第2行");
                        tempScPt.setSolution("");
                        tempScPt.setTotalScore(1);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“经济订货批量分析”工作表中B2:B5单元格区域的内容未添加分行符");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }
                    //6.2
                    try
                    {
                        // Compares the alignment of B2:B5 on "经济订货批量分析" through
                        // CheckCellAlignment. The two true flags are passed as they stand.
                        ScorePoint tempScPt = new ScorePoint("6.2", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "经济订货批量分析", "B2:B5", CheckPrs.CheckMode.Equal, true, true));

                        tempScPt.setDescription("“经济订货批量分析”工作表中，B2:B5单元格区域应设置对齐方式为居中");
                        tempScPt.setSolution("");
                        tempScPt.setTotalScore(1);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“经济订货批量分析”工作表中B2:B5单元格区域对齐方式设置错误");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常(" + e.Message + ")");
                    }

                    //6.3
                    try
                    {
                        // Unlike most points, this one uses CheckMode.IsChanged rather than Equal,
                        // so column B is judged by CheckColumnWidth against the figures given
                        // rather than by matching the answer's width exactly.
                        ScorePoint tempScPt = new ScorePoint("6.3", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "经济订货批量分析", 2, 2, CheckPrs.CheckMode.IsChanged, 28.0078125, 40));

                        tempScPt.setDescription("“经济订货批量分析”工作表中，应适当调整B列的列宽");
                        tempScPt.setSolution("");
                        tempScPt.setTotalScore(1);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“经济订货批量分析”工作表中未适当调整B列的列宽");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常(" + e.Message + ")");
                    }
                    //评分点7.1
                    try
                    {
                        ScorePoint tempScPt = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // A single-cell form of the filter from 2.1. If C5 has no formula,
                            // values stays empty on that side, so a constant in C5 fails even when
                            // the number is right.
                            JObject getFormula = GetPrs.GetCellFormula(ref doc, "经济订货批量分析", "C5");
                            JObject getValues = GetPrs.GetCellValue(ref doc, "经济订货批量分析", "C5", true);
                            foreach (KeyValuePair<string, JToken> kv in getValues)
                            {
                                if (getFormula[kv.Key] != null)
                                    values.Add(kv.Key, kv.Value);
                            }

                        }, CheckPrs.CheckMode.Equal));													
                                                                                    
                        tempScPt.setDescription("“经济订货批量分析”工作表中，C5单元格应使用公式，且单元格的数值与参考答案一致");
                        tempScPt.setSolution("");
                        tempScPt.setTotalScore(2);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“经济订货批量分析”工作表C5单元格未使用公式或值与参考答案不一致");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
							wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
						wrongInfo.Add("评分点7.1异常(" + e.Message + ")");	
                    }
                    //评分点8.1
                    try
                    {
                        // Compares the cell text of C8:M27, which is 11 columns by 20 rows, or 220
                        // cells, on "经济订货批量分析".
                        ScorePoint tempScPt = new ScorePoint("8.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "经济订货批量分析", "C8:M27", CheckPrs.CheckMode.Equal,true));

                        tempScPt.setDescription("“经济订货批量分析”工作表中，C8:M27单元格值应与参考答案一致");
                        tempScPt.setSolution("步骤1：在“经济订货批量分析”工作表中，单击选中B7单元格，输入公式“=SQRT(2*C2*C3/C4)”，将单元格格式设置为数值，保留0位小数。步骤2：选中数据区域B7:M27，单击“数据”选项卡-“数据工具”组中的“模拟分析”按钮，在下拉列表中选择“模拟运算表”，弹出“模拟运算表”对话框，进行设置，单击“确定”按钮。");
                        tempScPt.setTotalScore(2);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“经济订货批量分析”工作表单元格区域C8:M27与参考答案不一致");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常(" + e.Message + ")");
                    }
                    //评分点9.1
                    try
                    {
                        // Compares the conditional formatting on C8:M27 through
                        // CheckCellConditionalFormattingRuleExtralv2. The null and the four flags
                        // are passed as they stand.
                        ScorePoint tempScPt = new ScorePoint("9.1", CheckPrs.CheckCellConditionalFormattingRuleExtralv2(ref user_doc, ref answer_doc, "经济订货批量分析", "C8:M27", CheckPrs.CheckMode.Equal, null, false, false, false, true));

                        tempScPt.setDescription("“经济订货批量分析”工作表中，C8:M27区域介于650与750之间的值所在单元格的底纹应显示为红色，字体颜色显示为“白色，背景1”");
                        tempScPt.setSolution("");
                        tempScPt.setTotalScore(2);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“经济订货批量分析”工作表中单元格区域C8:M27应用的条件格式设置错误");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常(" + e.Message + ")");
                    }
                    //评分点10.1
                    try
                    {
                        // "_xlnm.Print_Area" is the reserved defined name that holds a print area.
                        // It is looked up in the workbook rather than under a sheet argument.
                        ScorePoint tempScPt = new ScorePoint("10.1", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "_xlnm.Print_Area", CheckPrs.CheckMode.Equal));

                        tempScPt.setDescription("“经济订货批量分析”工作表中，单元格区域B7:M27应设置为打印区域");
                        tempScPt.setSolution(" ");
                        tempScPt.setTotalScore(1);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“方案摘要”工作表打印区域设置错误");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点13.1异常(" + e.Message + ")");
                    }
                    //评分点10.2
                    try
                    {
                        ScorePoint tempScPt = new ScorePoint("10.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // The page direction and the size-adjust lookup for the sheet are each
                            // stored whole, so both objects have to match the answer.
                            JObject Direction = GetPrs.GetSheetDirection(ref doc, "经济订货批量分析");
                            values.Add("Direction", Direction);
                            JObject AdJust = GetPrs.GetSheetSizeAdjust(ref doc, "经济订货批量分析", false);
                            values.Add("AdJust", AdJust);

                        }, CheckPrs.CheckMode.Equal));

                        tempScPt.setDescription("“经济订货批量分析”工作表中，纸张方向应修改为横向，且整个工作表打印在一页上");
                        tempScPt.setSolution("步骤1：在“方案摘要”工作表中，选中数据区域“B2：G10”，单击“页面布局”选项卡-“页面设置”组中的“打印区域”，在下拉列表中选择“设置打印区域”");
                        tempScPt.setTotalScore(1);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“经济订货批量分析”纸张方向错误或未打印在一页上");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.1异常(" + e.Message + ")");
                    }
                    //评分点10.3
                    try
                    {
                        // The two true flags go with the description's horizontal and vertical
                        // centering of the printed page.
                        ScorePoint tempScPt = new ScorePoint("10.3", CheckPrs.CheckSheetPrintOptions(ref user_doc, ref answer_doc, "经济订货批量分析", true, true, CheckPrs.CheckMode.Equal));

                        tempScPt.setDescription("“经济订货批量分析”工作表中，打印内容在页面水平和垂直方向应均为居中对齐");
                        tempScPt.setSolution(" ");
                        tempScPt.setTotalScore(1);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“经济订货批量分析”工作表页面设置中的“居中方式”设置错误");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点13.4异常(" + e.Message + ")");
                    }
                    //评分点10.4
                    try
                    {
                        // Compares the sheet's header through CheckHeader. The centered header
                        // text set in the answer workbook is what the user's header is compared
                        // with.
                        ScorePoint tempScPt = new ScorePoint("10.4", CheckPrs.CheckHeader(ref user_doc, ref answer_doc, "经济订货批量分析", CheckPrs.CheckMode.Equal));

                        tempScPt.setDescription("“经济订货批量分析”工作表中，应在页眉正中位置添加”经济订货批量分析“文字");
                        tempScPt.setSolution(" ");
                        tempScPt.setTotalScore(1);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“经济订货批量分析”工作表中页眉内容设置错误");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点13.5异常(" + e.Message + ")");
                    }
                    //评分点10.5
                    try
                    {
                        // Only the fifth of the six flags is true. Which margin that selects is
                        // decided inside CheckPageMargin.
                        ScorePoint tempScPt = new ScorePoint("10.5", CheckPrs.CheckPageMargin(ref user_doc, ref answer_doc, "经济订货批量分析", false, false, false, false, true, false, CheckPrs.CheckMode.Equal));

                        tempScPt.setDescription("“经济订货批量分析”工作表中，应将页眉到上边距的距离值修改为3");
                        tempScPt.setSolution(" ");
                        tempScPt.setTotalScore(1);
                        tempScPt.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        tempScPt.setWrongInfoTemplet("当前“经济订货批量分析”工作表中页眉到上边距的距离设置错误");

                        data.Add(tempScPt.getResult());
                        totalScore += tempScPt.getUserScore();
                        foreach (string wrong in tempScPt.getWrongInfo())
                            wrongInfo.Add(wrong);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点13.6异常(" + e.Message + ")");
                    }

                    // The answer document is closed before the user document. Setting the field to
                    // null matches the null tests in Check.
                    answer_doc.Close();
					answer_doc = null;
				}
				
				// This line runs whether or not the answer file opened, so an open user document
				// is always closed before the result is built.
				user_doc.Close();
				user_doc = null;
			}
			
			// data is added only when it has entries. A run in which every point threw, or no
			// point ran, therefore has no "data" key.
			if (data.HasValues)					 results.Add("data", data);
			if (openDocErrors.Any()) 			 results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) 				 results.Add("WrongInfo", wrongInfo);
			

			// Score is always present and stays 0 when no point ran or every point threw before
			// adding its score.
			results.Add("Score", totalScore);
            // Count reports how many points reached data.Add. It is written only when there is at
            // least one, which matches the condition on "data" above.
            if (data.Count > 0) 				 results.Add("Count", data.Count);
			results.Add("Style", "Table");
            return results;
        }

        /// <summary>
        /// Serves as point 1.1's value reader but never reads doc. Its output depends only on the
        /// shared error list, so it is the same whichever document it is called with.
        /// </summary>
        void CheckFileOpened(ref SpreadsheetDocument doc, ref JObject values)
        {
            // Any entry from either OpenDoc call makes "File" false. Only an error-free open of
            // both files gives true.
            if(openDocErrors.Any())
            {
                values.Add("File", false);
            }
            else
            {
                values.Add("File", true);
            }
                
        }
    }
}
