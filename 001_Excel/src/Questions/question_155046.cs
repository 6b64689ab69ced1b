/*
 * Grades a submitted workbook against an answer workbook and returns the outcome as one JSON
 * object. Check opens the user file and then the answer file through Common.Open, and runs 21
 * scoring points in a fixed order. Each point builds a ScorePoint from a CheckPrs comparison of
 * the two documents. It appends that point's result to data, adds its user score to totalScore,
 * and copies its wrong-info messages into wrongInfo. Each point has its own try/catch, so an
 * exception only drops that point and logs a message. After the points run, both documents are
 * closed and the collected arrays and totals are added to results.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using System;
using System.Linq;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Drawing.Charts;
using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
	class question_155046
	{
		/// <summary>
		/// Passed to Common.Open together with the user path. It travels with the path and is not
		/// used on its own here.
		/// </summary>
		const string user_file = "Excel.xlsx";
		const string source_file = "Excel.xlsx";
		const string answer_file = "Excel.xlsx";

		/// <summary>
		/// Filled by Common.Open through ref. It stays open while every scoring point reads it, and
		/// is closed and set back to null before Check builds the result.
		/// </summary>
		SpreadsheetDocument user_doc = null;

		SpreadsheetDocument source_doc = null;

		/// <summary>
		/// Opened only after the user document opens. It is closed and nulled inside the inner
		/// branch, before the user document, so it is never left open past the scoring points.
		/// </summary>
		SpreadsheetDocument answer_doc = null;

		/// <summary>
		/// The object Check returns. Keys are only added at the end of Check, after all scoring
		/// points have run.
		/// </summary>
		private JObject results = new JObject();
		/// <summary>
		/// One entry per scoring point that finished without an exception. Its Count becomes the
		/// "Count" value, and it is added as "data" only when non-empty.
		/// </summary>
		private JArray data = new JArray();
		/// <summary>
		/// Common.Open appends to this array through ref when a file cannot be opened. It is
		/// reported as "OpenDocErrors" only when it holds at least one entry.
		/// </summary>
		private JArray openDocErrors = new JArray();
		/// <summary>
		/// Gathers each point's wrong-info messages, plus one "评分点x.y异常" message for each point
		/// that threw. It is reported as "WrongInfo" only when non-empty.
		/// </summary>
		private JArray wrongInfo = new JArray();
		/// <summary>
		/// The running sum of getUserScore over the points that completed. The totals set across
		/// all 21 points add up to 20 (6.6 for part 1, 11.2 for part 2, 2.2 for part 3).
		/// </summary>
		private double totalScore = 0.0;

		/// <summary>
		/// Returns a fixed string and reads no state, so it can be called before or without Check.
		/// </summary>
		public string Availability()
		{
			return "available";
		}

		/// <summary>
		/// Runs every scoring point against the user and answer documents and returns the assembled
		/// report. If the user file fails to open, no point runs and the report holds only Score 0,
		/// Count 0, Style and any open errors. The collectors start empty at construction and Check
		/// only ever appends to them.
		/// </summary>
		public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
		{
			// 开始评分
			if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
			{
				// The answer file is opened only after the user file succeeds. If it fails,
				// scoring is skipped, but the user document is still closed below.
				if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
				{
                    /**** 评分点1.1 ****/
                    try
                    {
                        // Two columns inserted before column A push the original first-column
                        // header from A1 to C1. Comparing C1's text with the answer's C1 therefore
                        // shows whether the shift happened.
                        ScorePoint score_1_1 = new ScorePoint("1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "每日门店销售", "C1", CheckPrs.CheckMode.Equal, true));
                        score_1_1.setDescription("每日门店销售表中，第一列前应插入2列");
                        score_1_1.setSolution("同上。");
                        score_1_1.setTotalScore(0.8);
                        score_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_1_1.setWrongInfoTemplet("当前未在第1列前插入2列");

                        // The result is stored before the score and messages are collected. The
                        // score is added only if ScorePoint was built and configured without
                        // throwing.
                        data.Add(score_1_1.getResult());
                        totalScore += score_1_1.getUserScore();
                        foreach (var item in score_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        // Catching here keeps one failing point from stopping the rest. The point
                        // then adds nothing to data or totalScore, so Count drops by one.
                        wrongInfo.Add("评分点1.1异常" + e.Message);
                    }
                    /**** 评分点1.2 ****/
                    try
                    {
                        // Compares A1's text on the sales sheet with the answer's A1, using the
                        // same Equal mode and flag as point 1.1.
                        ScorePoint score_1_2 = new ScorePoint("1.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "每日门店销售", "A1", CheckPrs.CheckMode.Equal, true));
                        score_1_2.setDescription("每日门店销售表中，在A1中应输入“年份”");
                        score_1_2.setSolution("同上。");
                        score_1_2.setTotalScore(0.8);
                        score_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_1_2.setWrongInfoTemplet("当前A1单元格内容错误");

                        data.Add(score_1_2.getResult());
                        totalScore += score_1_2.getUserScore();
                        foreach (var item in score_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常" + e.Message);
                    }
                    /**** 评分点1.3 ****/
                    try
                    {
                        ScorePoint score_1_3 = new ScorePoint("1.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "每日门店销售", "B1", CheckPrs.CheckMode.Equal, true));
                        score_1_3.setDescription("每日门店销售表中，在B1中应输入“月份”");
                        score_1_3.setSolution("同上。");
                        score_1_3.setTotalScore(0.8);
                        score_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_1_3.setWrongInfoTemplet("当前B1单元格内容错误");

                        data.Add(score_1_3.getResult());
                        totalScore += score_1_3.getUserScore();
                        foreach (var item in score_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常" + e.Message);
                    }
                    /**** 评分点1.4 ****/
                    try
                    {
                        // The lambda fills values only from the document it is handed, so the same
                        // extraction can be applied to either workbook passed into
                        // CheckCustomProperties.
                        ScorePoint score_1_4 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Formulas and values are read for the same range, so the keys of both
                            // objects are cell references such as "A2" and can be matched one to
                            // one.
                            JObject formulas = GetPrs.GetCellFormula(ref doc, "每日门店销售", "A2:A20");

                            JObject cellValue = GetPrs.GetCellValue(ref doc, "每日门店销售", "A2:A20", true);
                            foreach (var item in cellValue)
                            {
                                // A value is kept only when its cell holds a formula containing
                                // "TEXT". For example, A2 computed by a TEXT formula with value
                                // "2019" yields values["A2"] = "2019", while a typed constant 2019
                                // has no formula and adds nothing.
                                if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("TEXT"))
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        score_1_4.setDescription("每日门店销售表中，年份列应使用TEXT函数且结果正确");
                        score_1_4.setTotalScore(0.8);
                        score_1_4.setWrongInfoTemplet("当前年份列未使用TEXT函数或者结果错误");
                        score_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score_1_4.getResult());
                        totalScore += score_1_4.getUserScore();
                        foreach (var item in score_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    /**** 评分点1.5 ****/
                    try
                    {
                        // Reads column B's raw cell text directly instead of through
                        // GetPrs.GetCellValue. Only cells with a CellValue are collected.
                        ScorePoint score_1_5 = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject formula = GetPrs.GetCellFormula(ref doc, "每日门店销售", "B2:B20");

                            JObject cellValue = new JObject();

                            // The worksheet is looked up once, so each of the 19 cells in B2:B20
                            // can be fetched from it inside the loop.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "每日门店销售");

                            // Common.GetCellReferences expands the range into individual
                            // references, B2 through B20. Cells that do not exist or have no value
                            // are skipped.
                            foreach (var cellReference in Common.GetCellReferences("B2:B20"))
                            {
                                Cell cell = Common.GetCell(ref worksheet, cellReference);
                                if (cell != null && cell.CellValue != null)
                                {
                                    string text = cell.CellValue.Text;

                                    // For shared-string cells, CellValue holds an index into the
                                    // shared string table, so it is parsed and resolved to the
                                    // real text. A non-numeric index makes Int32.Parse throw, and
                                    // the point's catch logs it.
                                    if (cell.DataType != null && cell.DataType == CellValues.SharedString)
                                    {
                                        text = Common.GetSharedStrings(ref doc, Int32.Parse(text));
                                    }
                                    cellValue.Add(cellReference, text);
                                }
                            }

                            // Only cells that appear in both the value map and the formula map can
                            // contribute. Cells without a formula are ignored even when their text
                            // is correct.
                            foreach (var cell in cellValue)
                            {
                                if (formula[cell.Key] != null)
                                {
                                    // The formula must contain "TEXT" and must not contain "mm".
                                    // For example, a TEXT call with format "m" is kept, while one
                                    // with format "mm" leaves the cell out of values.
                                    if (formula[cell.Key].ToString().Contains("TEXT") && !formula[cell.Key].ToString().Contains("mm"))
                                    {
                                        values.Add(cell.Key, cell.Value);
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        score_1_5.setDescription("每日门店销售表中，月份列应使用TEXT函数且结果正确");
                        score_1_5.setTotalScore(0.8);
                        score_1_5.setWrongInfoTemplet("当前月份列未使用TEXT函数或者结果错误");
                        score_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score_1_5.getResult());
                        totalScore += score_1_5.getUserScore();
                        foreach (var item in score_1_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }

                    /**** 评分点1.6 ****/
                    try
                    {
                        // Same pattern as point 1.4, applied to N2:N20, with "IF" as the required
                        // substring.
                        ScorePoint score_1_6 = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject formulas = GetPrs.GetCellFormula(ref doc, "每日门店销售", "N2:N20");

                            JObject cellValue = GetPrs.GetCellValue(ref doc, "每日门店销售", "N2:N20", true);
                            foreach (var item in cellValue)
                            {
                                // Contains is a plain substring test, so any formula whose text
                                // includes "IF" qualifies, including names such as SUMIF or
                                // IFERROR.
                                if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("IF"))
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        score_1_6.setDescription("每日门店销售表中，业绩表现列应使用IF函数且结果正确");
                        score_1_6.setTotalScore(1.6);
                        score_1_6.setWrongInfoTemplet("当前业绩表现列未使用IF函数或者结果错误");
                        score_1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score_1_6.getResult());
                        totalScore += score_1_6.getUserScore();
                        foreach (var item in score_1_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                    }

                    /**** 评分点1.7 ****/
                    try
                    {
                        // Builds at most one property, "backgroundColor". It is filled only when a
                        // conditional format on N2:N128 targets the text 业绩差 and its differential
                        // format carries an RGB background color.
                        ScorePoint score_1_7 = new ScorePoint("1.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            string formatString = "";

                            Worksheet worksheet = Common.GetWorksheet(ref doc, "每日门店销售");
                            if (worksheet == null) { return; }

                            // The sqref must equal "N2:N128" exactly as text. A block covering a
                            // different or multi-part range is not found, and values stays empty.
                            ConditionalFormatting conditionalFormatting = worksheet.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString() == "N2:N128").FirstOrDefault();
                            if (conditionalFormatting != null)
                            {
                                // A cellIs rule with operator equal is preferred. The && keeps
                                // Operator from being read on rules of other types, where it may
                                // be absent.
                                ConditionalFormattingRule cellIsOperatorRule = conditionalFormatting.Elements<ConditionalFormattingRule>().Where(r => r.Type.InnerText == "cellIs" && r.Operator.InnerText == "equal").FirstOrDefault();
                                if (cellIsOperatorRule == null)
                                {
                                    // Falls back to the first expression-type rule in the same
                                    // block when no cellIs/equal rule exists.
                                    cellIsOperatorRule = conditionalFormatting.Elements<ConditionalFormattingRule>().Where(r => r.Type.InnerText == "expression").FirstOrDefault();
                                }
                                // First case: the rule's formula text itself contains 业绩差, so its
                                // dxfId is taken directly.
                                if (cellIsOperatorRule != null && cellIsOperatorRule.InnerText.Contains("业绩差"))
                                {
                                    formatString = cellIsOperatorRule.FormatId?.ToString();
                                }
                                else if (cellIsOperatorRule != null && cellIsOperatorRule.InnerText.Contains("$N"))
                                {
                                    // Second case: the rule points at a cell in column N. The text
                                    // after the last '=' is taken as the reference. For an
                                    // expression such as N2=$N$5 this gives "$N$5", and a bare
                                    // "$N$5" stays as is. Once the dollar signs are stripped, that
                                    // becomes N5.
                                    var cellReference = cellIsOperatorRule.InnerText.Split('=').LastOrDefault();
                                    // The referenced cell's text must contain 业绩差 before the
                                    // rule's format is accepted.
                                    if (Common.GetCellText(ref doc, "每日门店销售", cellReference.Replace("$", "")).Contains("业绩差"))
                                    {
                                        formatString = cellIsOperatorRule.FormatId?.ToString();
                                    }
                                }
                            }

                            // FormatId?.ToString() yields null when the rule has no dxfId, so both
                            // null and empty mean no matching rule. Nothing is added in that case.
                            if (formatString != null && formatString != "")
                            {
                                // Based on conditional formatting rule, look for the format applicable
                                int formatId = Int32.Parse(formatString);

                                Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;

                                if (stylesheet.DifferentialFormats == null) { return; }
                                // dxfId is a zero-based index into the stylesheet's differential
                                // formats. An index past the end makes ElementAt throw, and the
                                // catch logs it for this point.
                                DifferentialFormat differentialFormat = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);
                                // Only the first BackgroundColor inside the format is used. A fill
                                // without an Rgb attribute adds nothing.
                                if (differentialFormat.Descendants<BackgroundColor>().Any())
                                {
                                    BackgroundColor backgroundColor = differentialFormat.Descendants<BackgroundColor>().First();
                                    if (backgroundColor.Rgb != null)
                                    {
                                        values.Add("backgroundColor", backgroundColor.Rgb.ToString());
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        score_1_7.setDescription("每日门店销售表中，应将N2:N128“业绩差”的单元格设置为“浅红色填充”");
                        score_1_7.setSolution("");
                        score_1_7.setTotalScore(1.0);
                        score_1_7.setWrongInfoTemplet("当前“每日门店销售”工作表N2:N128区域的条件格式未设置正确");
                        score_1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score_1_7.getResult());
                        totalScore += score_1_7.getUserScore();
                        foreach (var item in score_1_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常(" + e.Message + ")");
                    }
                    /**** 评分点2.1 ****/
                    try
                    {
                        // Keeps C3's value on the yearly sheet only when its formula uses SUMIF.
                        ScorePoint score_2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject formulas = GetPrs.GetCellFormula(ref doc, "按年统计", "C3");

                            JObject cellValue = GetPrs.GetCellValue(ref doc, "按年统计", "C3", true);
                            foreach (var item in cellValue)
                            {
                                // "SUMIFS" also contains "SUMIF", so it is excluded explicitly. A
                                // formula using SUMIFS therefore leaves values empty for C3.
                                if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("SUMIF") && !formulas[item.Key].ToString().Contains("SUMIFS"))
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        score_2_1.setDescription("按年统计表中，C3应使用SUMIF函数且结果正确");
                        score_2_1.setTotalScore(1.0);
                        score_2_1.setWrongInfoTemplet("当前“按年统计”工作表中C3单元格未使用SUMIF函数或结果错误");
                        score_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score_2_1.getResult());
                        totalScore += score_2_1.getUserScore();
                        foreach (var item in score_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    /**** 评分点2.2 ****/
                    try
                    {
                        ScorePoint score_2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject formulas = GetPrs.GetCellFormula(ref doc, "按年统计", "C4");

                            JObject cellValue = GetPrs.GetCellValue(ref doc, "按年统计", "C4", true);
                            foreach (var item in cellValue)
                            {
                                if (formulas[item.Key] != null  && formulas[item.Key].ToString().Contains("SUMIF") && !formulas[item.Key].ToString().Contains("SUMIFS"))
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        score_2_2.setDescription("按年统计表中，C4应使用SUMIF函数且结果正确");
                        score_2_2.setTotalScore(1.0);
                        score_2_2.setWrongInfoTemplet("当前“按年统计”工作表中C4单元格未使用SUMIF函数或结果错误");
                        score_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score_2_2.getResult());
                        totalScore += score_2_2.getUserScore();
                        foreach (var item in score_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                    /**** 评分点2.3 ****/
                    try
                    {
                        ScorePoint score_2_3 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Gathers the number format codes for C3, keyed by cell. The two
                            // numeric arguments are passed through unchanged.
                            JObject formulas = GetPrs.GetCellNumberingFormatCode(ref doc, "按年统计", "C3", 0, 15);
                            foreach (var item in formulas)
                            {
                                // A code containing "0.00", such as "#,##0.00", marks the cell
                                // true.
                                if (item.Value.ToString().Contains("0.00"))
                                {
                                    values[item.Key] = true;
                                }
                                // This check runs after the "0.00" test on purpose. "0.000" also
                                // contains "0.00", so a three-decimal code such as "#,##0.000" is
                                // first set true and then overwritten to false. Codes containing
                                // neither leave no entry.
                                if (item.Value.ToString().Contains("0.000"))
                                {
                                    values[item.Key] = false;
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        score_2_3.setDescription("按年统计表中，C3数据格式应为货币型，保留小数点后2位");
                        score_2_3.setTotalScore(0.8);
                        score_2_3.setWrongInfoTemplet("当前“按年统计”工作表中，C3数据格式未设置正确");
                        score_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score_2_3.getResult());
                        totalScore += score_2_3.getUserScore();
                        foreach (var item in score_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                    }

                    /**** 评分点2.4 ****/
                    try
                    {
                        // Same format check as point 2.3, applied to C4.
                        ScorePoint score_2_4 = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject formulas = GetPrs.GetCellNumberingFormatCode(ref doc, "按年统计", "C4", 0, 15);
                            foreach (var item in formulas)
                            {
                                if (item.Value.ToString().Contains("0.00"))
                                {
                                    values[item.Key] = true;
                                }
                                if (item.Value.ToString().Contains("0.000"))
                                {
                                    values[item.Key] = false;
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        score_2_4.setDescription("按年统计表中，C4数据格式应为货币型，保留小数点后2位");
                        score_2_4.setTotalScore(0.8);
                        score_2_4.setWrongInfoTemplet("当前“按年统计”工作表中，C4数据格式未设置正确");
                        score_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score_2_4.getResult());
                        totalScore += score_2_4.getUserScore();
                        foreach (var item in score_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
                    }

                    /**** 评分点2.5 ****/
                    try
                    {
                        // Compares the two chart settings named by these keys between the user's
                        // and the answer's yearly-sheet chart.
                        ScorePoint score_2_5 = new ScorePoint("2.5", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, "按年统计", new List<string>() { "barChart_barDir_val", "barChart_grouping_val" }, CheckPrs.CheckMode.Equal));
                        score_2_5.setDescription("按年统计表中，应建立簇状柱形图");
                        score_2_5.setSolution("同上");
                        score_2_5.setTotalScore(1.2);
                        score_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_2_5.setWrongInfoTemplet("当前“按年统计”工作表中图表类型错误");

                        data.Add(score_2_5.getResult());
                        totalScore += score_2_5.getUserScore();
                        foreach (var item in score_2_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }

                    /**** 评分点2.6 ****/
                    try
                    {
                        // Compares the chart's setup together with the numbers cached inside it,
                        // rather than the formula text of its data range.
                        ScorePoint score_2_6 = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Because values is passed by ref, this assignment replaces the
                            // caller's object with the chart properties. The cached points found
                            // below are then added to that same object.
                            values = GetPrs.GetChartProperties(ref doc, "按年统计", new List<string>() { "barChart_barDir_val", "barChart_grouping_val" });
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "按年统计");
                            // Only the first chart part of the sheet's drawing is examined. A
                            // sheet with no drawing or no chart keeps just the properties from
                            // GetChartProperties.
                            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null && worksheet.WorksheetPart.DrawingsPart.ChartParts.Count() > 0)
                            {
                                ChartSpace chartSpace = worksheet.WorksheetPart.DrawingsPart.ChartParts.FirstOrDefault().ChartSpace;
                                if (chartSpace != null && chartSpace.Elements<Chart>().Any())
                                {
                                    var barChart = chartSpace.Descendants<BarChart>().FirstOrDefault();
                                    if (barChart == null) { return; }
                                    // Reads every NumericPoint under the first bar chart, covering
                                    // the cached numbers of all its series.
                                    foreach (var numericPoint in barChart.Descendants<NumericPoint>())
                                    {
                                        // Each cached number becomes a key set to true. Two
                                        // charted values of 21000 and 25000 produce keys "21000"
                                        // and "25000". If a number repeats, JObject.Add throws on
                                        // the duplicate key and the point is logged as an
                                        // exception.
                                        values.Add(numericPoint.InnerText, true);
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        score_2_6.setDescription("按年统计表中，簇状柱形图的数据来源应为B2:C4");
                        score_2_6.setSolution("同上");
                        score_2_6.setTotalScore(1.0);
                        score_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_2_6.setWrongInfoTemplet("当前“按年统计”工作表中簇状柱形图数据来源错误");

                        data.Add(score_2_6.getResult());
                        totalScore += score_2_6.getUserScore();
                        foreach (var item in score_2_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常(" + e.Message + ")");
                    }

                    /**** 评分点2.7 ****/
                    try
                    {
                        // Compares the title of the yearly sheet's chart with the answer's,
                        // passing the flag and index as given.
                        ScorePoint score_2_7 = new ScorePoint("2.7", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "按年统计", 1, CheckPrs.CheckMode.Equal, false));
                        score_2_7.setDescription("按年统计表中，图表应无标题");
                        score_2_7.setSolution("同上");
                        score_2_7.setTotalScore(0.8);
                        score_2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_2_7.setWrongInfoTemplet("当前“按年统计”工作表中图表标题设置错误");

                        data.Add(score_2_7.getResult());
                        totalScore += score_2_7.getUserScore();
                        foreach (var item in score_2_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常(" + e.Message + ")");
                    }

                    /**** 评分点2.8 ****/
                    try
                    {
                        // Reads the value-axis title text from the chart and normalizes it before
                        // the comparison.
                        ScorePoint score_2_8 = new ScorePoint("2.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject result = GetPrs.GetChartProperties(ref doc, "按年统计", new List<string>() { "plotArea_valAx_title_tx_rich_p_r_t" });
                            foreach (var item in result)
                            {
                                // Only ASCII spaces are removed, so "年 收入" compares equal to
                                // "年收入". Other whitespace, such as full-width spaces, is kept.
                                values.Add(item.Key, item.Value.ToString().Replace(" ", ""));
                            }
                        }, CheckPrs.CheckMode.Equal));
                        score_2_8.setDescription("按年统计表中，纵坐标标题应为“年收入”");
                        score_2_8.setSolution("");
                        score_2_8.setTotalScore(1.0);
                        score_2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_2_8.setWrongInfoTemplet("当前图表纵坐标标题内容设置错误");

                        data.Add(score_2_8.getResult());
                        totalScore += score_2_8.getUserScore();
                        foreach (var item in score_2_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常(" + e.Message + ")");
                    }

                    /**** 评分点2.9 ****/
                    try
                    {
                        // Compares the value axis's maximum with the answer chart's. The required
                        // number comes from the answer workbook, not from this code.
                        ScorePoint score_2_9 = new ScorePoint("2.9", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, "按年统计", new List<string>() { "valAx_scaling_max_val" }, CheckPrs.CheckMode.Equal));
                        score_2_9.setDescription("按年统计表中，坐标轴最大值应为28000");
                        score_2_9.setSolution("同上");
                        score_2_9.setTotalScore(1.0);
                        score_2_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_2_9.setWrongInfoTemplet("当前图表坐标轴最大值设置错误");

                        data.Add(score_2_9.getResult());
                        totalScore += score_2_9.getUserScore();
                        foreach (var item in score_2_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点2.9异常(" + e.Message + ")");
                    }

                    /**** 评分点2.10 ****/
                    try
                    {
                        // Compares the value axis's minimum with the answer chart's, in the same
                        // way as point 2.9.
                        ScorePoint score_2_10 = new ScorePoint("2.10", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, "按年统计", new List<string>() { "valAx_scaling_min_val" }, CheckPrs.CheckMode.Equal));
                        score_2_10.setDescription("按年统计表中，坐标轴最小值应为0");
                        score_2_10.setSolution("同上");
                        score_2_10.setTotalScore(1.0);
                        score_2_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_2_10.setWrongInfoTemplet("当前图表坐标轴最小值设置错误");

                        data.Add(score_2_10.getResult());
                        totalScore += score_2_10.getUserScore();
                        foreach (var item in score_2_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点2.10异常(" + e.Message + ")");
                    }

                    /**** 评分点2.11 ****/
                    try
                    {
                        // 检查数据标签，显示数据标签
                        ScorePoint score_2_11 = new ScorePoint("2.11", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "按年统计", 1, false, false, true, false, false, false, false, false, false, false, CheckPrs.CheckMode.Equal));
                        score_2_11.setDescription("按年统计表中，应显示数据标签");
                        score_2_11.setSolution("同上。");
                        score_2_11.setTotalScore(0.8);
                        score_2_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_2_11.setWrongInfoTemplet("当前未显示数据标签");
                        data.Add(score_2_11.getResult());
                        totalScore += score_2_11.getUserScore();
                        foreach (var item in score_2_11.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点2.11异常(" + e.Message + ")");
                    }
                    /**** 评分点2.12 ****/
                    try
                    {
                        // Compares the chart's anchor position with the answer's. The four numeric
                        // arguments are passed to CheckChartPosition as they are.
                        ScorePoint score_2_12 = new ScorePoint("2.12", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "按年统计", 1, CheckPrs.CheckMode.Equal, 0, 99, 0, 99));
                        score_2_12.setDescription("按年统计表中，图表应插入“A7:F22”单元格区域内");
                        score_2_12.setSolution(" ");
                        score_2_12.setTotalScore(0.8);
                        score_2_12.setWrongInfoTemplet("当前“按年统计”工作表中图表插入的位置不是“A7:F22”");
                        score_2_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score_2_12.getResult());
                        totalScore += score_2_12.getUserScore();
                        foreach (var item in score_2_12.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点2.12异常!(" + e.Message + ")");
                    }

                    /**** 评分点3.1 ****/
                    try
                    {
                        // Compares the sort state recorded on the 销售清单 sheet with the answer's,
                        // rather than the order of the rows themselves.
                        ScorePoint score_3_1 = new ScorePoint("3.1", CheckPrs.CheckSheetSortState(ref user_doc, ref answer_doc, "销售清单", CheckPrs.CheckMode.Equal));
                        score_3_1.setDescription("销售清单表中，应按主要关键字“类别”的降序和次要关键字“销售额”的升序排序");
                        score_3_1.setSolution("");
                        score_3_1.setTotalScore(1.1);
                        score_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_3_1.setWrongInfoTemplet("当前“销售清单”工作表中数据内容排序设置错误");

                        data.Add(score_3_1.getResult());
                        totalScore += score_3_1.getUserScore();
                        foreach (var item in score_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }

                    /**** 评分点3.2 ****/
                    try
                    {
                        // Turns the sheet's filter settings into three properties: val1, val2 and
                        // val3.
                        ScorePoint score_3_2 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // val1 and val2 are set only when some returned filter value contains
                            // 空调 or 冰箱. A missing item leaves its key absent, not false.
                            foreach (var val in GetPrs.GetSheetFilters(ref doc, "销售清单", true, new List<int>() { 1 }))
                            {
                                if (val.Value.ToString().Contains("空调"))
                                {
                                    values["val1"] = true;
                                }
                                if (val.Value.ToString().Contains("冰箱"))
                                {
                                    values["val2"] = true;
                                }
                            }
                            // Each returned value overwrites val3, so only the last entry's text
                            // survives. If nothing is returned, val3 is never set.
                            foreach (var val in GetPrs.GetSheetFilters(ref doc, "销售清单", true, new List<int>() { 9 }))
                            {
                                values["val3"] = val.Value.ToString();
                            }
                        }, CheckPrs.CheckMode.Equal));
                        score_3_2.setDescription("销售清单表中，应筛选出A1销售员销售的空调和冰箱数据");
                        score_3_2.setSolution(" ");
                        score_3_2.setTotalScore(1.1);
                        score_3_2.setWrongInfoTemplet("当前“销售清单”工作表中筛选条件未设置正确");
                        score_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score_3_2.getResult());
                        totalScore += score_3_2.getUserScore();
                        foreach (var item in score_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (System.Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }

                    // Runs only after all 21 points, since every point reads both documents.
                    answer_doc.Close();
                    answer_doc = null;
                }
				// Reached whether or not the answer file opened, so the user document is never
				// left open after Check.
				user_doc.Close();
                user_doc = null;
			}
			// A run where every point threw, or where no file opened, leaves data empty. In that
			// case the "data" key is omitted.
			if (this.data.HasValues)
			{
				this.results.Add("data", this.data);
			}
			// Errors raised by Common.Open are reported separately from per-point failures.
			if (this.openDocErrors.Any())
			{
				this.results.Add("OpenDocErrors", this.openDocErrors);
			}
			if (this.wrongInfo.Any())
			{
				this.results.Add("WrongInfo", this.wrongInfo);
			}
			// Score, Count and Style are always present, even when nothing could be graded. In
			// that case they hold 0, 0 and "Table".
			this.results.Add("Score", this.totalScore);
			// Count is the number of points that produced a result. For example, if point 1.7
			// throws, Count is 20 instead of 21.
			this.results.Add("Count", this.data.Count);
			this.results.Add("Style", "Table");
			return this.results;
		}
	}
}
