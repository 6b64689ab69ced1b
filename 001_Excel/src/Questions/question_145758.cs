/*
 * Grades a submitted Excel workbook against a reference answer workbook for one exam question and
 * returns a JSON report. Check opens the candidate file first and the answer file second, runs 39
 * score points in a fixed order, then closes both files. Each point builds a ScorePoint from a
 * CheckPrs comparison. Often that comparison is CheckCustomProperties with an inline delegate that
 * gathers cell, format, chart or scenario properties into a JObject. The point then gets its
 * description, full score and messages before its result is read. All points write into the same
 * instance fields for results, messages and the running score, and an exception inside one point
 * is logged and skips only that point.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Office2013.Drawing;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.VariantTypes;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Excel.Questions
{
	/// <summary>
	/// Holds grading state for a single Check run. The collecting fields start empty and are never
	/// cleared, so a second Check call on the same instance would add onto the first call's score
	/// and arrays.
	/// </summary>
	class question_145758
	{
		/// <summary>
		/// Running sum of every point's getUserScore. The full scores set below add up to 30, so a
		/// fully correct workbook reaches 30.0.
		/// </summary>
		private double totalScore = 0;
		/// <summary>
		/// File names passed to Common.OpenDoc next to each path. The user and answer documents are
		/// opened with the same workbook name.
		/// </summary>
		private const string user_file = "Excel.xlsx";
		private const string source_file = "Excel.xlsx";
		private const string answer_file = "Excel.xlsx";
		/// <summary>
		/// Filled through ref by Common.OpenDoc and left null when opening fails. Check uses that
		/// null as the signal to skip grading.
		/// </summary>
		private SpreadsheetDocument user_doc;
		private SpreadsheetDocument source_doc;
		private SpreadsheetDocument answer_doc;
		/// <summary>
		/// Final report object returned by Check, assembled only after every point has run.
		/// </summary>
		private JObject results = new JObject();
		/// <summary>
		/// One entry per score point whose ScorePoint was built and configured without throwing. A
		/// point that throws adds nothing here.
		/// </summary>
		private JArray result = new JArray();
		/// <summary>
		/// Messages yielded by Common.OpenDoc for either file, reported under "OpenDocErrors" when
		/// there are any.
		/// </summary>
		private JArray openDocErrors = new JArray();
		/// <summary>
		/// Wrong-answer messages from each point's getWrongInfo, plus one exception line for each
		/// point that threw.
		/// </summary>
		private JArray wrongInfo = new JArray();

		/// <summary>
		/// Returns a fixed status string and reads no state.
		/// </summary>
		public string Availability()
		{
			return "available";
		}

		/// <summary>
		/// Each score point follows the same steps: build the ScorePoint from a check, set its
		/// texts, full score and marking mode, add getResult to result, add getUserScore to
		/// totalScore, and copy getWrongInfo. The setters run before getResult and getUserScore.
		/// The try/catch around each point keeps a failure from stopping the points after it.
		/// </summary>
		public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
		{
			/**************************** 打开文件 ***************************************/
			foreach (var item in Common.OpenDoc(user_file_path, user_file, ref user_doc))
				openDocErrors.Add(item);									//打开考生文件
			// When the candidate file cannot be opened, the answer file is never opened and no
			// point runs. The report then holds only the open errors, a Score of 0 and the Style
			// tag.
			if (user_doc != null)
			{
				foreach (var item in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
					openDocErrors.Add(item);									//打开参考答案
				// Grading needs both documents. If only the answer fails to open, the candidate
				// document is still closed further down.
				if (answer_doc != null)
				{
					/**************************** 开始评分 ***************************************/

					//评分点2.1
					#region
					try
					{
						// The delegate receives a document and fills values with the properties to
						// compare. Every key it adds is part of what CheckCustomProperties
						// compares in Equal mode, so a key present for one workbook and missing
						// for the other counts as a difference.
						ScorePoint scorePoint2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Only cells that carry a formula go into values. A cell holding a
							// typed constant produces no key, even when its displayed number is
							// right, so it does not match a formula cell in the answer file.
							JObject formulas = GetPrs.GetCellFormula(ref doc, "成本分析", "F3:F15");

							// GetCellValue is called with true and its keys are looked up in the
							// formula object, so each recorded key is a cell reference that has
							// both a value and a formula.
							foreach (var item in GetPrs.GetCellValue(ref doc, "成本分析", "F3:F15", true))
								if (formulas[item.Key] != null)
									values.Add(item.Key, item.Value);

						}, CheckPrs.CheckMode.Equal));
						// The description, solution and wrong-info template are text for the
						// report and do not affect the score.
						scorePoint2_1.setDescription("“成本分析”工作表中，F3:F15区域应使用公式，且单元格数值与参考答案一致");
						scorePoint2_1.setSolution("");
						// Full marks for this point. For comparison, points 2.1, 3.1, 4.1 and 7.1
						// are each worth 1.5, and the whole question totals 30.
						scorePoint2_1.setTotalScore(1.5);
						scorePoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint2_1.setWrongInfoTemplet("当前“成本分析”工作表中，F3:F15区域未使用公式，或单元格值与参考答案不一致");
						// getResult is read only after every setter has run, so the stored entry
						// carries the description, score and marking mode set above.
						result.Add(scorePoint2_1.getResult());
						// Only the user's earned score is added here; the full score set above is
						// not summed anywhere in this method.
						totalScore += scorePoint2_1.getUserScore();

						// Messages are copied item by item into the shared wrongInfo array so that
						// all points report through one list.
						foreach (var item in scorePoint2_1.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						// The exception message is tagged with the point number. This point adds
						// no score and no result entry, and grading moves on to the next region.
						wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
					}
					#endregion

					//评分点2.2
					#region
					try
					{
						ScorePoint scorePoint2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Each cell's number format code is normalized before comparison, so
							// any format carrying a whole-number thousands pattern compares equal
							// regardless of currency symbol or negative section.
							foreach (var item in GetPrs.GetCellsNumberingFormatCode(ref doc, "成本分析", "F3:F15"))
							{
								// Example: "¥#,##0;¥-#,##0" contains "#,##0" and not "#,##0.0", so
								// it is stored as "#,##0". "¥#,##0.00" contains "#,##0.0" and is
								// stored raw. A plain "0" lacks "#,##0" and is also stored raw.
								if (item.Value.ToString().Contains("#,##0") && !item.Value.ToString().Contains("#,##0.0"))
								{
									values.Add(item.Key, "#,##0");
								}
								else
									values.Add(item.Key, item.Value);
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint2_2.setDescription("“成本分析”工作表中，F3:F15区域的数值应设置货币格式且保留整数");
						scorePoint2_2.setSolution("");
						scorePoint2_2.setTotalScore(0.5);
						scorePoint2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint2_2.setWrongInfoTemplet("当前“成本分析”工作表单元格F3:F15区域单元格格式设置错误");
						result.Add(scorePoint2_2.getResult());
						totalScore += scorePoint2_2.getUserScore();

						foreach (var item in scorePoint2_2.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点2.2异常(" + ex.Message + ")");
					}
					#endregion

					//评分点3.1
					#region
					try
					{
						ScorePoint scorePoint3_1 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Same formula-only value check as 2.1, applied to G3:G15 on the same
							// sheet.
							JObject formulas = GetPrs.GetCellFormula(ref doc, "成本分析", "G3:G15");

							foreach (var item in GetPrs.GetCellValue(ref doc, "成本分析", "G3:G15", true))
								if (formulas[item.Key] != null)
									values.Add(item.Key, item.Value);
						}, CheckPrs.CheckMode.Equal));
						scorePoint3_1.setDescription("“成本分析”工作表中，G3:G15区域应使用公式，且单元格数值与参考答案一致");
						scorePoint3_1.setSolution("");
						scorePoint3_1.setTotalScore(1.5);
						scorePoint3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint3_1.setWrongInfoTemplet("当前“成本分析”工作表单元格G3:G15区域未使用公式，或单元格值与参考答案不一致");
						result.Add(scorePoint3_1.getResult());
						totalScore += scorePoint3_1.getUserScore();

						foreach (var item in scorePoint3_1.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点3.1异常(" + ex.Message + ")");
					}
					#endregion

					//评分点3.2
					#region
					try
					{
						ScorePoint scorePoint3_2 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Same format normalization as 2.2, applied to G3:G15. Integer
							// thousands formats collapse to "#,##0", and formats with decimals or
							// without the pattern stay as written.
							foreach (var item in GetPrs.GetCellsNumberingFormatCode(ref doc, "成本分析", "G3:G15"))
							{
								if (item.Value.ToString().Contains("#,##0") && !item.Value.ToString().Contains("#,##0.0"))
								{
									values.Add(item.Key, "#,##0");
								}
								else
									values.Add(item.Key, item.Value);
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint3_2.setDescription("“成本分析”工作表中，G3:G15区域的数值应设置货币格式且保留整数");
						scorePoint3_2.setSolution("");
						scorePoint3_2.setTotalScore(0.5);
						scorePoint3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint3_2.setWrongInfoTemplet("当前“成本分析”工作表单元格G3:G15区域单元格格式设置错误");
						result.Add(scorePoint3_2.getResult());
						totalScore += scorePoint3_2.getUserScore();

						foreach (var item in scorePoint3_2.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点3.2异常(" + ex.Message + ")");
					}
					#endregion

					//评分点4.1
					#region
					try
					{
						ScorePoint scorePoint4_1 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Same formula-only value check as 2.1, applied to H3:H15.
							JObject formulas = GetPrs.GetCellFormula(ref doc, "成本分析", "H3:H15");

							foreach (var item in GetPrs.GetCellValue(ref doc, "成本分析", "H3:H15", true))
								if (formulas[item.Key] != null)
									values.Add(item.Key, item.Value);
						}, CheckPrs.CheckMode.Equal));
						scorePoint4_1.setDescription("“成本分析”工作表中，H3:H15区域应使用公式，且单元格数值与参考答案一致");
						scorePoint4_1.setSolution("");
						scorePoint4_1.setTotalScore(1.5);
						scorePoint4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint4_1.setWrongInfoTemplet("当前“成本分析”工作表单元格H3:H15区域未使用公式或单元格值与参考答案不一样");
						result.Add(scorePoint4_1.getResult());
						totalScore += scorePoint4_1.getUserScore();

						foreach (var item in scorePoint4_1.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点4.1异常(" + ex.Message + ")");
					}
					#endregion

					//评分点4.2
					#region
					try
					{
						ScorePoint scorePoint4_2 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Same format normalization as 2.2, applied to H3:H15.
							foreach (var item in GetPrs.GetCellsNumberingFormatCode(ref doc, "成本分析", "H3:H15"))
							{
								if (item.Value.ToString().Contains("#,##0") && !item.Value.ToString().Contains("#,##0.0"))
								{
									values.Add(item.Key, "#,##0");
								}
								else
									values.Add(item.Key, item.Value);
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint4_2.setDescription("“成本分析”工作表中，H3:H15区域的数值应设置货币格式且保留整数");
						scorePoint4_2.setSolution("");
						scorePoint4_2.setTotalScore(0.5);
						scorePoint4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint4_2.setWrongInfoTemplet("当前“成本分析”工作表单元格H3:H15区域单元格格式设置错误");
						result.Add(scorePoint4_2.getResult());
						totalScore += scorePoint4_2.getUserScore();

						foreach (var item in scorePoint4_2.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点4.2异常(" + ex.Message + ")");
					}
					#endregion

					//评分点5.1
					#region
					try
					{
						ScorePoint scorePoint5_1 = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Records TableStyle only for the first style name that is not "none",
							// then stops. With no styled table over E2:H15 the key is absent, so
							// the comparison sees a missing property rather than false.
							foreach (var item in GetPrs.GetTableStyleName(ref doc, "成本分析", "E2:H15"))
							{
								if (item.Value.ToString() != "none")
								{
									values.Add("TableStyle", true);
									break;
								}
							}

							// The table name object is stored whole under "Name", so all of its
							// contents take part in the comparison.
							JObject tableName = GetPrs.GetTableName(ref doc, "成本分析", "E2:H15");
							values.Add("Name", tableName);
						}, CheckPrs.CheckMode.Equal));
						scorePoint5_1.setDescription("“成本分析”工作表中，单元格区域E2:H15应套用一种表格格式且表名称为“成本分析”");
						scorePoint5_1.setTotalScore(0.8);
						scorePoint5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint5_1.setWrongInfoTemplet("当前“成本分析”工作表单元格E2:H15区域未套用表格样式或表名设置错误");
						result.Add(scorePoint5_1.getResult());
						totalScore += scorePoint5_1.getUserScore();

						foreach (var item in scorePoint5_1.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点5.1异常(" + ex.Message + ")");
					}
					#endregion

					//评分点5.2
					#region
					try
					{
						ScorePoint scorePoint5_2 = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// The position of chart 1 on the sheet is stored as one object,
							// separately from the series data read below.
							JObject chartPosition = GetPrs.GetChartPosition(ref doc, "成本分析", 1);
							values.Add("Position", chartPosition);
							// Each nested null check returns without adding series keys when the
							// sheet, drawings part, chart part, chart space or chart element is
							// missing. Only the "Position" key then remains.
							Worksheet worksheet = Common.GetWorksheet(ref doc, "成本分析");
							if (worksheet != null)
							{
								if (worksheet.WorksheetPart.DrawingsPart != null)
								{
									if (worksheet.WorksheetPart.DrawingsPart.ChartParts.Count() > 0)
									{
										ChartSpace chartSpace = worksheet.WorksheetPart.DrawingsPart.ChartParts.FirstOrDefault().ChartSpace;
										if (chartSpace != null)
										{
											if (chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().Any())
											{
												// Walks every scatter series inside the first Chart
												// element of the first chart part. Series of other
												// chart types add no keys.
												foreach (var scatterChartSeries in chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault().Descendants<ScatterChartSeries>())
												{
													// The Y check sits inside this X check, so a series
													// with no XValues element contributes neither an X
													// nor a Y key.
													if (scatterChartSeries.Elements<XValues>().Any())
													{
														XValues xValue = scatterChartSeries.Elements<XValues>().First();
														if (xValue != null)
														{
															if (xValue.NumberReference != null)
															{
																if (xValue.NumberReference.Formula != null)
																{
																	// Keys combine the series index with an axis letter.
																	// For example, series index 0 yields "0X" and "0Y",
																	// whose values are the reference formula texts.
																	// Formulas must therefore point at the same ranges
																	// as the answer file, not just hold equal numbers.
																	values.Add(scatterChartSeries.Index.Val.ToString() + "X", xValue.NumberReference.Formula.Text);
																}
															}
														}
														if (scatterChartSeries.Elements<YValues>().Any())
														{
															YValues yValue = scatterChartSeries.Elements<YValues>().First();
															if (yValue != null)
															{
																if (yValue.NumberReference != null)
																{
																	if (yValue.NumberReference.Formula != null)
																	{
																		values.Add(scatterChartSeries.Index.Val.ToString() + "Y", yValue.NumberReference.Formula.Text);
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint5_2.setDescription("“成本分析”工作表中，单元格区域J2:Q18中应存在以表“成本分析”中的数据为数据源的图表");
						scorePoint5_2.setSolution(" ");
						scorePoint5_2.setTotalScore(1.0);
						scorePoint5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint5_2.setWrongInfoTemplet("当前“成本分析”工作表中图表的位置错误或图表的数据来源不是表格“成本分析”");
						result.Add(scorePoint5_2.getResult());
						totalScore += scorePoint5_2.getUserScore();

						foreach (var item in scorePoint5_2.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点5.2异常(" + ex.Message + ")");
					}
					#endregion

					//评分点5.3
					#region
					try
					{
						ScorePoint scorePoint5_3 = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Looks up chart 1 on the sheet. When it is absent, values stays empty
							// for this document.
							ChartPart chartPart = Common.GetChartPart(Common.GetWorksheet(ref doc, "成本分析"), 1);
							if (chartPart != null)
							{
								// First throws if the chart space has no plot area. The catch for
								// point 5.3 then records the exception.
								PlotArea plotArea = chartPart.ChartSpace.Descendants<PlotArea>().First();
								if (plotArea.Elements<ScatterChart>().Any())
								{
									ScatterChart scatterChart = plotArea.Elements<ScatterChart>().First();
									if (scatterChart.ScatterStyle != null)
									{
										// Stores the scatter style's raw attribute text, which
										// tells apart the variants of scatter chart such as smooth
										// lines with markers.
										values.Add("scatterChart", scatterChart.ScatterStyle.Val.InnerText);
									}
									if (scatterChart.Elements<ScatterChartSeries>().Any())
									{
										ScatterChartSeries scatterChartSeries = scatterChart.Elements<ScatterChartSeries>().First();
										if (scatterChartSeries.Marker != null)
										{
											if (scatterChartSeries.Marker.Symbol != null)
											{
												// Takes the marker symbol of only the first series.
												// The key is added only when both Marker and its
												// Symbol element exist.
												values.Add("symbol", scatterChartSeries.Marker.Symbol.Val.ToString());
											}
										}
									}
								}
							}

						}, CheckPrs.CheckMode.Equal));
						scorePoint5_3.setDescription("“成本分析”工作表中，图表类型应为“带平滑线的散点图”");
						scorePoint5_3.setSolution("");
						scorePoint5_3.setTotalScore(0.5);
						scorePoint5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint5_3.setWrongInfoTemplet("当前“成本分析”工作表中图表的类型不是“带平滑线的散点图”");
						result.Add(scorePoint5_3.getResult());
						totalScore += scorePoint5_3.getUserScore();

						foreach (var item in scorePoint5_3.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点5.3异常(" + ex.Message + ")");
					}
					#endregion

					//评分点5.4
					#region
					try
					{
						// Compares the title of chart 1 on the sheet with the answer file using a
						// library check instead of a delegate.
						ScorePoint scorePoint5_4 = new ScorePoint("5.4", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "成本分析", 1, CheckPrs.CheckMode.Equal, false));

						scorePoint5_4.setDescription("“成本分析”工作表中，图表的标题应为“采购成本分析”");
						scorePoint5_4.setSolution("");
						scorePoint5_4.setTotalScore(0.5);
						scorePoint5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint5_4.setWrongInfoTemplet("当前“成本分析”工作表中图表标题内容设置错误");
						result.Add(scorePoint5_4.getResult());
						totalScore += scorePoint5_4.getUserScore();

						foreach (var item in scorePoint5_4.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点5.4异常(" + ex.Message + ")");
					}
					#endregion

					//评分点5.5
					#region
					try
					{
						// Compares the legend position of chart 1 with the answer file's legend
						// position.
						ScorePoint scorePoint5_5 = new ScorePoint("5.5", CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc, "成本分析", 1, CheckPrs.CheckMode.Equal));

						scorePoint5_5.setDescription("“成本分析”工作表中，图表的图例位置应位于图表下方");
						scorePoint5_5.setSolution(" ");
						scorePoint5_5.setTotalScore(0.5);
						scorePoint5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint5_5.setWrongInfoTemplet("当前“成本分析”工作表中图例位置设置错误");
						result.Add(scorePoint5_5.getResult());
						totalScore += scorePoint5_5.getUserScore();

						foreach (var item in scorePoint5_5.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点5.5异常(" + ex.Message + ")");
					}
					#endregion

					//评分点5.6
					#region
					try
					{
						ScorePoint scorePoint5_6 = new ScorePoint("5.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							Worksheet worksheet = Common.GetWorksheet(ref doc, "成本分析");
							// "l" and "b" are the axis positions left and bottom from the chart
							// XML's axPos attribute. A scatter chart uses two value axes, one at
							// each of these positions.
							string[] Axes = { "l", "b" };
							if (worksheet != null)
							{
								if (worksheet.WorksheetPart.DrawingsPart != null)
								{
									ChartPart chartPart = Common.GetChartPart(worksheet, 1);
									if (chartPart != null)
									{
										PlotArea plotArea = chartPart.ChartSpace.Descendants<PlotArea>().First();
										foreach (var Axs in Axes)
										{
											if (plotArea.Elements<ValueAxis>().Any())
											{
												// Selects the value axis whose axPos matches the
												// current letter, so each loop pass reads one axis.
												ValueAxis valueAxis = plotArea.Elements<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == Axs).FirstOrDefault();
												if (valueAxis.MajorGridlines != null)
												{
													// Example keys: "majorGridlines_hasl" when the left
													// axis shows major gridlines, and
													// "majorGridlines_hasb" for the bottom axis.
													values.Add("majorGridlines_has" + Axs, true);
													MajorGridlines majorGridlines = valueAxis.Elements<MajorGridlines>().First();
													if (majorGridlines.Elements<ChartShapeProperties>().Any())
													{
														ChartShapeProperties chartShapeProperties = majorGridlines.Elements<ChartShapeProperties>().First();
														if (chartShapeProperties.Descendants<PresetDash>().Any())
														{
															// A second key, such as "majorGridlinesb", is added
															// only when the gridline's preset dash exists and
															// its name does not contain "solid". The point
															// therefore tracks whether each axis has gridlines
															// and whether they are dashed.
															if (!chartShapeProperties.Descendants<PresetDash>().First().Val.InnerText.Contains("solid"))
															{
																values.Add("majorGridlines" + Axs, true);
															}
														}
													}
												}

											}
										}
									}
								}
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint5_6.setDescription("“成本分析”工作表中，应参考效果图设置网格线");
						scorePoint5_6.setSolution(" ");
						scorePoint5_6.setTotalScore(0.5);
						scorePoint5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint5_6.setWrongInfoTemplet("当前“成本分析”工作表中未设置网格线或设置网格线错误");
						result.Add(scorePoint5_6.getResult());
						totalScore += scorePoint5_6.getUserScore();

						foreach (var item in scorePoint5_6.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点5.6异常(" + ex.Message + ")");
					}
					#endregion

					//评分点5.7
					#region
					try
					{
						ScorePoint scorePoint5_7 = new ScorePoint("5.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							Worksheet worksheet = Common.GetWorksheet(ref doc, "成本分析");
							string[] Axes = { "l", "b" };
							if (worksheet != null)
							{
								if (worksheet.WorksheetPart.DrawingsPart != null)
								{
									ChartPart chartPart = Common.GetChartPart(worksheet, 1);
									if (chartPart != null)
									{
										PlotArea plotArea = chartPart.ChartSpace.Descendants<PlotArea>().First();
										foreach (var Axs in Axes)
										{
											if (plotArea.Elements<ValueAxis>().Any())
											{
												// Same axis lookup as 5.6. Here the axis's Scaling
												// element supplies orientation and bounds.
												ValueAxis valueAxis = plotArea.Elements<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == Axs).FirstOrDefault();
												if (valueAxis.Scaling != null)
												{
													Scaling scaling = valueAxis.Scaling;
													// Orientation is always recorded when Scaling
													// exists. Min and max are then recorded either from
													// the file or from the fixed defaults below.
													values.Add("orientation" + Axs, scaling.Orientation.Val.ToString());
													if (scaling.MinAxisValue != null)
													{
														values.Add("minAxisValue" + Axs, scaling.MinAxisValue.Val.ToString());
													}
													if (scaling.MaxAxisValue != null)
													{
														values.Add("maxAxisValue" + Axs, scaling.MaxAxisValue.Val.ToString());
													}
													// An absent maximum or minimum is filled with a
													// fixed value, so the same keys exist for an axis
													// with an automatic bound and one with an explicit
													// bound equal to that value.
													if (scaling.MaxAxisValue == null)
													{
														values.Add("maxAxisValue" + Axs, "45000");
													}
													if (scaling.MinAxisValue == null)
													{
														values.Add("minAxisValue" + Axs, 0);
													}
												}
											}
										}
									}
								}
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint5_7.setDescription("“成本分析”工作表中，应参考效果图设置垂直轴和水平轴的大小值");
						scorePoint5_7.setSolution(" ");
						scorePoint5_7.setTotalScore(0.5);
						scorePoint5_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint5_7.setWrongInfoTemplet("当前“成本分析”工作表中图的垂直轴或水平轴的大小值设置错误");
						result.Add(scorePoint5_7.getResult());
						totalScore += scorePoint5_7.getUserScore();

						foreach (var item in scorePoint5_7.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点5.7异常(" + ex.Message + ")");
					}
					#endregion

					//评分点5.8
					#region
					try
					{
						ScorePoint scorePoint5_8 = new ScorePoint("5.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							Worksheet worksheet = Common.GetWorksheet(ref doc, "成本分析");
							string[] Axes = { "l", "b" };
							if (worksheet != null)
							{
								if (worksheet.WorksheetPart.DrawingsPart != null)
								{
									ChartPart chartPart = Common.GetChartPart(worksheet, 1);
									if (chartPart != null)
									{
										PlotArea plotArea = chartPart.ChartSpace.Descendants<PlotArea>().First();
										foreach (var Axs in Axes)
										{
											if (plotArea.Elements<ValueAxis>().Any())
											{
												ValueAxis valueAxis = plotArea.Elements<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == Axs).FirstOrDefault();
												// Records the major unit for each axis present at
												// "l" or "b". The key is missing when the axis
												// leaves the unit automatic.
												if (valueAxis.Elements<MajorUnit>().Count() > 0)
												{
													MajorUnit majorUnit = valueAxis.Elements<MajorUnit>().First();
													values.Add("majorUnit" + Axs, majorUnit.Val.ToString());
												}
												// Tick label position is stored as its enum text,
												// one key per axis, for example
												// "tickLabelPositionl".
												if (valueAxis.Elements<TickLabelPosition>().Count() > 0)
												{
													TickLabelPosition tickLabelPos = valueAxis.Elements<TickLabelPosition>().First();
													values.Add("tickLabelPosition" + Axs, tickLabelPos.Val.ToString());
												}
											}
										}
									}
								}
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint5_8.setDescription("“成本分析”工作表中，应参考效果图设置刻度单位和刻度线");
						scorePoint5_8.setSolution(" ");
						scorePoint5_8.setTotalScore(0.5);
						scorePoint5_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint5_8.setWrongInfoTemplet("当前“成本分析”工作表中图的刻度单位或刻度线设置错误");
						result.Add(scorePoint5_8.getResult());
						totalScore += scorePoint5_8.getUserScore();

						foreach (var item in scorePoint5_8.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点5.8异常(" + ex.Message + ")");
					}
					#endregion

					//评分点6.1
					#region
					try
					{
						ScorePoint scorePoint6_1 = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Cell contents and alignment are read for the same range. Contents
							// drive the line-break test and alignment is compared as one object.
							JObject jo = GetPrs.GetCellContent(ref doc, "经济订货批量分析", "B2:B5", 0);
							JObject aligment = GetPrs.GetCellAlignment(ref doc, "经济订货批量分析", "B2:B5", true, true);
							foreach (var item in jo)
							{
								// A cell counts as split onto two lines when its text contains a
								// newline character. Every cell in B2:B5 gets a true or false key,
								// so a missing break shows up as a false value.
								if (item.Value.ToString().Contains("\n"))
								{
									values.Add(item.Key, true);
								}
								else
									values.Add(item.Key, false);
							}
							// The whole alignment result sits under one key, so any alignment
							// difference in any cell fails this point.
							values.Add("Aliment", aligment);
						}, CheckPrs.CheckMode.Equal));
						scorePoint6_1.setDescription("“经济订货批量分析”工作表中，B2:B5单元格区域的内容应分为两行显示并居中对齐");
						scorePoint6_1.setSolution("");
						scorePoint6_1.setTotalScore(0.5);
						scorePoint6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint6_1.setWrongInfoTemplet("当前“经济订货批量分析”工作表中B2:B5单元格区域的内容未添加分行符或未居中");
						result.Add(scorePoint6_1.getResult());
						totalScore += scorePoint6_1.getUserScore();

						foreach (var item in scorePoint6_1.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点6.1异常(" + ex.Message + ")");
					}
					#endregion

					//评分点6.2
					#region
					try
					{
						ScorePoint scorePoint6_2 = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// The full text of B2:B5 is compared as one object. Where the line
							// break falls therefore matters, not just whether it is present.
							JObject jo = GetPrs.GetCellContent(ref doc, "经济订货批量分析", "B2:B5", 0);
							values.Add("cell", jo);
						}, CheckPrs.CheckMode.Equal));
						scorePoint6_2.setDescription("“经济订货批量分析”工作表中，B2:B5单元格区域括号中的内容（含括号）应显示于第2行");
						scorePoint6_2.setSolution("");
						scorePoint6_2.setTotalScore(0.5);
						scorePoint6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint6_2.setWrongInfoTemplet("当前“经济订货批量分析”工作表中B2:B5单元格区域换行内容设置错误");
						result.Add(scorePoint6_2.getResult());
						totalScore += scorePoint6_2.getUserScore();

						foreach (var item in scorePoint6_2.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点6.2异常(" + ex.Message + ")");
					}
					#endregion

					//评分点6.3
					#region
					try
					{
						// The only point in this file that uses IsChanged mode, so it looks at
						// column B's width through CheckColumnWidth rather than asking for an
						// exact match. The numeric arguments are passed to that check as they
						// stand.
						ScorePoint scorePoint6_3 = new ScorePoint("6.3", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "经济订货批量分析", 2, 2, CheckPrs.CheckMode.IsChanged, 28.0078125, 40));
						scorePoint6_3.setDescription("“经济订货批量分析”工作表中，应适当调整B列的列宽");
						scorePoint6_3.setSolution("");
						scorePoint6_3.setTotalScore(0.5);
						scorePoint6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint6_3.setWrongInfoTemplet("当前“经济订货批量分析”工作表中未适当调整B列的列宽");
						result.Add(scorePoint6_3.getResult());
						totalScore += scorePoint6_3.getUserScore();

						foreach (var item in scorePoint6_3.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点6.3异常(" + ex.Message + ")");
					}
					#endregion

					//评分点7.1
					#region
					try
					{
						ScorePoint scorePoint7_1 = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Same formula-only value check as 2.1, limited to the single cell C5
							// on the second sheet.
							JObject formulas = GetPrs.GetCellFormula(ref doc, "经济订货批量分析", "C5");

							foreach (var item in GetPrs.GetCellValue(ref doc, "经济订货批量分析", "C5", true))
								if (formulas[item.Key] != null)
									values.Add(item.Key, item.Value);
						}, CheckPrs.CheckMode.Equal));
						scorePoint7_1.setDescription("“经济订货批量分析”工作表中，C5单元格应使用公式，且单元格的数值与参考答案一致");
						scorePoint7_1.setSolution("");
						scorePoint7_1.setTotalScore(1.5);
						scorePoint7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint7_1.setWrongInfoTemplet("当前“经济订货批量分析”工作表C5单元格未使用公式或值与参考答案不一致");
						result.Add(scorePoint7_1.getResult());
						totalScore += scorePoint7_1.getUserScore();

						foreach (var item in scorePoint7_1.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点7.1异常(" + ex.Message + ")");
					}
					#endregion

					//评分点7.2
					#region
					try
					{
						ScorePoint scorePoint7_2 = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							foreach (var item in GetPrs.GetCellsNumberingFormatCode(ref doc, "经济订货批量分析", "C5"))
							{
								// A cell passes when its format is neither "常规" nor contains a
								// decimal point. Example: "0" and "#,##0" give true. "0.00" and
								// "常规" add no key, so that cell is missing from values.
								if (item.Value.ToString() != "常规" && !item.Value.ToString().Contains("."))
								{
									values.Add(item.Key, true);
								}
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint7_2.setDescription("“经济订货批量分析”工作表中，C5单元格的数值应保留整数");
						scorePoint7_2.setSolution("");
						scorePoint7_2.setTotalScore(0.5);
						scorePoint7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint7_2.setWrongInfoTemplet("当前“经济订货批量分析”工作表C5单元格未保留整数");
						result.Add(scorePoint7_2.getResult());
						totalScore += scorePoint7_2.getUserScore();

						foreach (var item in scorePoint7_2.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点7.2异常(" + ex.Message + ")");
					}
					#endregion

					//评分点8.1
					#region
					try
					{
						// Compares the text of B7 with the answer file. The true argument is
						// passed to CheckCellText as it stands.
						ScorePoint scorePoint8_1 = new ScorePoint("8.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "经济订货批量分析", "B7", CheckPrs.CheckMode.Equal, true));
						scorePoint8_1.setDescription("“经济订货批量分析”工作表中，B7单元格的数值应与参考答案一致");
						scorePoint8_1.setSolution("");
						scorePoint8_1.setTotalScore(0.5);
						scorePoint8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint8_1.setWrongInfoTemplet("当前“经济订货批量分析”工作表B7单元格单元格值不正确");
						result.Add(scorePoint8_1.getResult());
						totalScore += scorePoint8_1.getUserScore();

						foreach (var item in scorePoint8_1.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点8.1异常(" + ex.Message + ")");
					}
					#endregion

					//评分点8.2
					#region
					try
					{
						ScorePoint scorePoint8_2 = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Same formula-only check over B7:M27, so only cells that carry a
							// formula, such as a data table's output, are compared by value.
							JObject formulas = GetPrs.GetCellFormula(ref doc, "经济订货批量分析", "B7:M27");

							foreach (var item in GetPrs.GetCellValue(ref doc, "经济订货批量分析", "B7:M27", true))
								if (formulas[item.Key] != null)
									values.Add(item.Key, item.Value);
						}, CheckPrs.CheckMode.Equal));
						scorePoint8_2.setDescription("“经济订货批量分析”工作表中，B7:M27区域应创建模拟运算表，且单元格的数值与参考答案一致");
						scorePoint8_2.setSolution("。");
						scorePoint8_2.setTotalScore(2.0);
						scorePoint8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint8_2.setWrongInfoTemplet("当前“经济订货批量分析”工作表模拟运算结果不正确");
						result.Add(scorePoint8_2.getResult());
						totalScore += scorePoint8_2.getUserScore();

						foreach (var item in scorePoint8_2.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点8.2异常(" + ex.Message + ")");
					}
					#endregion

					//评分点8.3
					#region
					try
					{
						ScorePoint scorePoint8_3 = new ScorePoint("8.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Three format lookups cover row 7, column B from row 8, and the body
							// C8:M27. The three ranges share no cell, so each key is added only
							// once; JObject.Add throws on a repeated name.
							JObject dataNumbering = GetPrs.GetCellsNumberingFormatCode(ref doc, "经济订货批量分析", "C8:M27");
							JObject labelNumbering = GetPrs.GetCellsNumberingFormatCode(ref doc, "经济订货批量分析", "B7:M7");
							JObject labelNumbering2 = GetPrs.GetCellsNumberingFormatCode(ref doc, "经济订货批量分析", "B8:B27");
							Console.WriteLine(dataNumbering);
							foreach (var item in dataNumbering)
							{

								// Body cells must avoid both a decimal point and "常规". Label cells
								// in the next two loops only need to avoid a decimal point, so
								// "常规" passes for them.
								if (!item.Value.ToString().Contains(".") && item.Value.ToString() != "常规")
								{
									values.Add(item.Key, true);
								}

							}
							foreach (var item in labelNumbering)
							{

								if (!item.Value.ToString().Contains("."))
								{
									values.Add(item.Key, true);
								}

							}
							foreach (var item in labelNumbering2)
							{
								if (!item.Value.ToString().Contains("."))
								{
									values.Add(item.Key, true);
								}

							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint8_3.setDescription("“经济订货批量分析”工作表中，B7:M27区域的数字格式应显示为保留整数");
						scorePoint8_3.setSolution("");
						scorePoint8_3.setTotalScore(0.5);
						scorePoint8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint8_3.setWrongInfoTemplet("当前“经济订货批量分析”工作表B7:M27区域的数字格式设置错误");
						result.Add(scorePoint8_3.getResult());
						totalScore += scorePoint8_3.getUserScore();

						foreach (var item in scorePoint8_3.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点8.3异常(" + ex.Message + ")");
					}
					#endregion

					//评分点9.1
					#region
					try
					{
						// Conditional formatting on C8:M27 is checked by
						// CheckCellConditionalFormattingRuleExtralv2. The null and boolean
						// arguments select what it compares and are passed as they stand.
						ScorePoint scorePoint9_1 = new ScorePoint("9.1", CheckPrs.CheckCellConditionalFormattingRuleExtralv2(ref user_doc, ref answer_doc, "经济订货批量分析", "C8:M27", CheckPrs.CheckMode.Equal, null, false, false, false, true));
						scorePoint9_1.setDescription("“经济订货批量分析”工作表中，C8:M27区域所有小于等于750且大于等于650的值所在单元格的底纹应显示为红色，字体颜色显示为“白色，背景1”");
						scorePoint9_1.setSolution("");
						scorePoint9_1.setTotalScore(1.5);
						scorePoint9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint9_1.setWrongInfoTemplet("当前“经济订货批量分析”工作表中单元格区域C8:M27应用的条件格式设置错误");
						result.Add(scorePoint9_1.getResult());
						totalScore += scorePoint9_1.getUserScore();

						foreach (var item in scorePoint9_1.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点9.1异常(" + ex.Message + ")");
					}
					#endregion

					//评分点10.1
					#region
					try
					{
						ScorePoint scorePoint10_1 = new ScorePoint("10.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Reads the sheet's Scenarios element and its Scenario children. The
							// null-conditional chain leaves Scene null when the sheet or the
							// Scenarios element is missing, and the null check below then adds
							// nothing.
							var Scene = Common.GetWorksheet(ref doc, "经济订货批量分析")?.Elements<DocumentFormat.OpenXml.Spreadsheet.Scenarios>().FirstOrDefault()?.Elements<Scenario>();
							if (Scene != null)
							{
								foreach (var scenario in Scene)
								{
									// Matching uses Contains, so any scenario name that includes
									// the text is accepted, not only an exact name.
									if (scenario.Name.ToString().Contains("需求下降"))
									{
										string name = scenario.Name.ToString();
										// Setting through the indexer overwrites the entry. A
										// second matching scenario with the same name sets the
										// same key to true again instead of throwing.
										values[name] = true;
										// Each input cell of the matched scenario adds its
										// reference and stored value. For example, an input cell
										// at C2 yields the key "需求下降C2" holding that cell's
										// scenario value.
										foreach (var cell in scenario?.Elements<InputCells>())
										{
											// Uses Add, which in Json.NET throws when the key
											// already exists. That exception ends this point
											// through its catch.
											values.Add("需求下降" + cell.CellReference.ToString(), cell.Val.ToString());
										}
									}
								}
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint10_1.setDescription("“经济订货批量分析”工作表中，应以C2:C4区域作为可变单元格创建方案“需求下降”");
						scorePoint10_1.setSolution("");
						scorePoint10_1.setTotalScore(1.0);
						scorePoint10_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint10_1.setWrongInfoTemplet("当前“经济订货批量分析”工作表中未以C2:C4区域作为可变单元格创建方案“需求下降”");
						result.Add(scorePoint10_1.getResult());
						totalScore += scorePoint10_1.getUserScore();

						foreach (var item in scorePoint10_1.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点10.1异常(" + ex.Message + ")");
					}
					#endregion

					//评分点10.2
					#region
					try
					{
						ScorePoint scorePoint10_2 = new ScorePoint("10.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Same scenario extraction as 10.1, matching the "需求持平" name and
							// prefixing its input-cell keys with it.
							var Scene = Common.GetWorksheet(ref doc, "经济订货批量分析")?.Elements<DocumentFormat.OpenXml.Spreadsheet.Scenarios>().FirstOrDefault()?.Elements<Scenario>();
							if (Scene != null)
							{
								foreach (var scenario in Scene)
								{
									if (scenario.Name.ToString().Contains("需求持平"))
									{
										string name = scenario.Name.ToString();
										values[name] = true;
										foreach (var cell in scenario?.Elements<InputCells>())
										{
											values.Add("需求持平" + cell.CellReference.ToString(), cell.Val.ToString());
										}
									}
								}
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint10_2.setDescription("“经济订货批量分析”工作表中，应以C2:C4区域作为可变单元格创建方案“需求持平”");
						scorePoint10_2.setSolution("");
						scorePoint10_2.setTotalScore(1.0);
						scorePoint10_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint10_2.setWrongInfoTemplet("当前“经济订货批量分析”工作表中未以C2:C4区域作为可变单元格创建方案“需求持平”");
						result.Add(scorePoint10_2.getResult());
						totalScore += scorePoint10_2.getUserScore();

						foreach (var item in scorePoint10_2.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点10.2异常(" + ex.Message + ")");
					}
					#endregion

					//评分点10.3
					#region
					try
					{
						ScorePoint scorePoint10_3 = new ScorePoint("10.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Same scenario extraction as 10.1, for the "需求上升" scenario.
							var Scene = Common.GetWorksheet(ref doc, "经济订货批量分析")?.Elements<DocumentFormat.OpenXml.Spreadsheet.Scenarios>().FirstOrDefault()?.Elements<Scenario>();
							if (Scene != null)
							{
								foreach (var scenario in Scene)
								{
									if (scenario.Name.ToString().Contains("需求上升"))
									{
										string name = scenario.Name.ToString();
										values[name] = true;
										foreach (var cell in scenario?.Elements<InputCells>())
										{
											values.Add("需求上升" + cell.CellReference.ToString(), cell.Val.ToString());
										}
									}
								}
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint10_3.setDescription("“经济订货批量分析”工作表中，应以C2:C4区域作为可变单元格创建方案“需求上升”");
						scorePoint10_3.setSolution("");
						scorePoint10_3.setTotalScore(1.0);
						scorePoint10_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint10_3.setWrongInfoTemplet("当前“经济订货批量分析”工作表中未以C2:C4区域作为可变单元格创建方案“需求上升”");
						result.Add(scorePoint10_3.getResult());
						totalScore += scorePoint10_3.getUserScore();

						foreach (var item in scorePoint10_3.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点10.3异常(" + ex.Message + ")");
					}
					#endregion

					//评分点10.4
					#region
					try
					{
						// Reads C5's displayed value instead of the scenario list. The point is
						// judged by which scenario's inputs currently drive C5, compared with the
						// answer file's C5.
						ScorePoint scorePoint10_4 = new ScorePoint("10.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "经济订货批量分析", "C5", CheckPrs.CheckMode.Equal, true));
						scorePoint10_4.setDescription("“经济订货批量分析”工作表中，最终显示的方案应为“需求持平”");
						scorePoint10_4.setSolution(" ");
						scorePoint10_4.setTotalScore(0.7);
						scorePoint10_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint10_4.setWrongInfoTemplet("当前“经济订货批量分析”工作表中最终显示方案错误");
						result.Add(scorePoint10_4.getResult());
						totalScore += scorePoint10_4.getUserScore();

						foreach (var item in scorePoint10_4.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点10.4异常(" + ex.Message + ")");
					}
					#endregion

					//评分点11.1
					#region
					try
					{
						// Compares the defined name with the answer file's name of the same text,
						// including what it refers to as far as CheckDefinedName compares it.
						ScorePoint scorePoint11_1 = new ScorePoint("11.1", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "年需求量", CheckPrs.CheckMode.Equal));
						scorePoint11_1.setDescription("“经济订货批量分析”工作表中，C2单元格应定义名称为“年需求量”");
						scorePoint11_1.setSolution(" ");
						scorePoint11_1.setTotalScore(0.5);
						scorePoint11_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint11_1.setWrongInfoTemplet("当前“经济订货批量分析”工作表中C2单元格定义名称错误");
						result.Add(scorePoint11_1.getResult());
						totalScore += scorePoint11_1.getUserScore();

						foreach (var item in scorePoint11_1.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点11.1异常(" + ex.Message + ")");
					}
					#endregion

					//评分点11.2
					#region
					try
					{
						ScorePoint scorePoint11_2 = new ScorePoint("11.2", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "单次订货成本", CheckPrs.CheckMode.Equal));
						scorePoint11_2.setDescription("“经济订货批量分析”工作表中，C3单元格应定义名称为“单次订货成本”");
						scorePoint11_2.setSolution("");
						scorePoint11_2.setTotalScore(0.5);
						scorePoint11_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint11_2.setWrongInfoTemplet("当前“经济订货批量分析”工作表中C3单元格定义名称错误");
						result.Add(scorePoint11_2.getResult());
						totalScore += scorePoint11_2.getUserScore();

						foreach (var item in scorePoint11_2.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点11.2异常(" + ex.Message + ")");
					}
					#endregion

					//评分点11.3
					#region
					try
					{
						ScorePoint scorePoint11_3 = new ScorePoint("11.3", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "单位年储存成本", CheckPrs.CheckMode.Equal));
						scorePoint11_3.setDescription("“经济订货批量分析”工作表中，C4单元格应定义名称为“单位年储存成本”");
						scorePoint11_3.setSolution("");
						scorePoint11_3.setTotalScore(0.5);
						scorePoint11_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint11_3.setWrongInfoTemplet("当前“经济订货批量分析”工作表中C4单元格定义名称错误");
						result.Add(scorePoint11_3.getResult());
						totalScore += scorePoint11_3.getUserScore();

						foreach (var item in scorePoint11_3.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点11.3异常(" + ex.Message + ")");
					}
					#endregion

					//评分点11.4
					#region
					try
					{
						ScorePoint scorePoint11_4 = new ScorePoint("11.4", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "经济订货批量", CheckPrs.CheckMode.Equal));
						scorePoint11_4.setDescription("“经济订货批量分析”工作表中，C5单元格应定义名称为“经济订货批量”");
						scorePoint11_4.setSolution("");
						scorePoint11_4.setTotalScore(0.5);
						scorePoint11_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint11_4.setWrongInfoTemplet("当前“经济订货批量分析”工作表中C5单元格定义名称错误");
						result.Add(scorePoint11_4.getResult());
						totalScore += scorePoint11_4.getUserScore();

						foreach (var item in scorePoint11_4.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点11.4异常(" + ex.Message + ")");
					}
					#endregion

					//评分点12.1
					#region
					try
					{
						ScorePoint scorePoint12_1 = new ScorePoint("12.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
						{
							// Values of D6:G10 on the summary sheet are compared as one object, so
							// any cell that differs from the answer fails the point.
							JObject cell = GetPrs.GetCellValue(ref doc, "方案摘要", "D6:G10", true);
							values.Add("cell", cell);
							// The row D10:G10 is also tested with the same integer-format rule as
							// 7.2. A cell left at "常规" or with decimals adds no key.
							foreach (var item in GetPrs.GetCellsNumberingFormatCode(ref doc, "方案摘要", "D10:G10"))
							{
								if (item.Value.ToString() != "常规" && !item.Value.ToString().Contains("."))
								{
									values.Add(item.Key, true);
								}
							}
						}, CheckPrs.CheckMode.Equal));
						scorePoint12_1.setDescription("“经济订货批量分析”工作表中，应以C5单元格为结果单元格创建方案摘要");
						scorePoint12_1.setSolution("");
						scorePoint12_1.setTotalScore(2.0);
						scorePoint12_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint12_1.setWrongInfoTemplet("当前“方案摘要”工作表创建错误或其内容与答案文件不符");
						result.Add(scorePoint12_1.getResult());
						totalScore += scorePoint12_1.getUserScore();

						foreach (var item in scorePoint12_1.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点12.1异常(" + ex.Message + ")");
					}
					#endregion

					//评分点12.2
					#region
					try
					{
						// Compares the summary sheet's position in the workbook's sheet order with
						// its position in the answer file.
						ScorePoint scorePoint12_2 = new ScorePoint("12.2", CheckPrs.CheckSheetPosition(ref user_doc, ref answer_doc, "方案摘要", CheckPrs.CheckMode.Equal));
						scorePoint12_2.setDescription("“Excel.xlsx”中，“方案摘要”工作表应位于“经济订货批量分析”工作表右侧");
						scorePoint12_2.setSolution("");
						scorePoint12_2.setTotalScore(0.5);
						scorePoint12_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint12_2.setWrongInfoTemplet("当前“Excel.xlsx”中，“方案摘要”工作表位置设置错误");
						result.Add(scorePoint12_2.getResult());
						totalScore += scorePoint12_2.getUserScore();

						foreach (var item in scorePoint12_2.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点12.2异常(" + ex.Message + ")");
					}
					#endregion

					//评分点13.1
					#region
					try
					{
						// "_xlnm.Print_Area" is the built-in defined name in which Excel stores a
						// sheet's print area, so comparing it compares the print range.
						ScorePoint scorePoint13_1 = new ScorePoint("13.1", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "_xlnm.Print_Area", CheckPrs.CheckMode.Equal));
						scorePoint13_1.setDescription("“方案摘要”工作表中，单元格区域B2:G10应设置为打印区域");
						scorePoint13_1.setSolution(" ");
						scorePoint13_1.setTotalScore(0.5);
						scorePoint13_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint13_1.setWrongInfoTemplet("当前“方案摘要”工作表打印区域设置错误");
						result.Add(scorePoint13_1.getResult());
						totalScore += scorePoint13_1.getUserScore();

						foreach (var item in scorePoint13_1.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点13.1异常(" + ex.Message + ")");
					}
					#endregion

					//评分点13.2
					#region
					try
					{
						// Compares page orientation of the summary sheet with the answer file.
						// This call takes no CheckMode argument.
						ScorePoint scorePoint13_2 = new ScorePoint("13.2", CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "方案摘要"));
						scorePoint13_2.setDescription("“方案摘要”工作表中，纸张方向应设置为横向");
						scorePoint13_2.setSolution("");
						scorePoint13_2.setTotalScore(0.5);
						scorePoint13_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint13_2.setWrongInfoTemplet("当前“方案摘要”工作表纸张方向未设置为“横向”");
						result.Add(scorePoint13_2.getResult());
						totalScore += scorePoint13_2.getUserScore();

						foreach (var item in scorePoint13_2.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点13.2异常(" + ex.Message + ")");
					}
					#endregion

					//评分点13.3
					#region
					try
					{
						// Compares the page scaling setting of the summary sheet. The true flag is
						// passed to CheckSheetSizeAdjust as it stands.
						ScorePoint scorePoint13_3 = new ScorePoint("13.3", CheckPrs.CheckSheetSizeAdjust(ref user_doc, ref answer_doc, "方案摘要", true, CheckPrs.CheckMode.Equal));
						scorePoint13_3.setDescription("“方案摘要”工作表中，缩放比例应设置为正常尺寸的200%");
						scorePoint13_3.setSolution("");
						scorePoint13_3.setTotalScore(0.5);
						scorePoint13_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint13_3.setWrongInfoTemplet("当前“方案摘要”工作表纸张“缩放比例”未设置为“200%”");
						result.Add(scorePoint13_3.getResult());
						totalScore += scorePoint13_3.getUserScore();

						foreach (var item in scorePoint13_3.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点13.3异常(" + ex.Message + ")");
					}
					#endregion

					//评分点13.4
					#region
					try
					{
						// The two true flags ask CheckSheetPrintOptions for both centering
						// options, matching the horizontal and vertical centering in the
						// description.
						ScorePoint scorePoint13_4 = new ScorePoint("13.4", CheckPrs.CheckSheetPrintOptions(ref user_doc, ref answer_doc, "方案摘要", true, true, CheckPrs.CheckMode.Equal));
						scorePoint13_4.setDescription("“方案摘要”工作表中，打印内容应在页面中水平和垂直方向都居中对齐");
						scorePoint13_4.setSolution(" ");
						scorePoint13_4.setTotalScore(0.5);
						scorePoint13_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint13_4.setWrongInfoTemplet("当前“方案摘要”工作表页面设置中的“居中方式”设置错误");
						result.Add(scorePoint13_4.getResult());
						totalScore += scorePoint13_4.getUserScore();

						foreach (var item in scorePoint13_4.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点13.4异常(" + ex.Message + ")");
					}
					#endregion

					//评分点13.5
					#region
					try
					{
						// Compares the summary sheet's page header with the answer file's header.
						ScorePoint scorePoint13_5 = new ScorePoint("13.5", CheckPrs.CheckHeader(ref user_doc, ref answer_doc, "方案摘要", CheckPrs.CheckMode.Equal));
						scorePoint13_5.setDescription("“方案摘要”工作表中，应在页眉正中央添加文字“不同方案比较分析”");
						scorePoint13_5.setSolution(" ");
						scorePoint13_5.setTotalScore(0.5);
						scorePoint13_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint13_5.setWrongInfoTemplet("当前“方案摘要”工作表中页眉内容设置错误");
						result.Add(scorePoint13_5.getResult());
						totalScore += scorePoint13_5.getUserScore();

						foreach (var item in scorePoint13_5.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点13.5异常(" + ex.Message + ")");
					}
					#endregion

					//评分点13.6
					#region
					try
					{
						// Of the six flags, only the fifth is true. It selects which margin
						// CheckPageMargin compares; the others are left unchecked.
						ScorePoint scorePoint13_6 = new ScorePoint("13.6", CheckPrs.CheckPageMargin(ref user_doc, ref answer_doc, "方案摘要", false, false, false, false, true, false, CheckPrs.CheckMode.Equal));
						scorePoint13_6.setDescription("“方案摘要”工作表中，页眉到上边距的距离应为3");
						scorePoint13_6.setSolution(" ");
						scorePoint13_6.setTotalScore(0.5);
						scorePoint13_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						scorePoint13_6.setWrongInfoTemplet("当前“方案摘要”工作表中页眉到上边距的距离设置错误");
						result.Add(scorePoint13_6.getResult());
						totalScore += scorePoint13_6.getUserScore();

						foreach (var item in scorePoint13_6.getWrongInfo())
							wrongInfo.Add(item);
					}
					catch (Exception ex)
					{
						wrongInfo.Add("评分点13.6异常(" + ex.Message + ")");
					}
					#endregion

					/**************************** 结束评分 ***************************************/

					answer_doc.Close();
					// The answer document is closed and its field cleared before the candidate
					// document, inside the branch where it was opened.
					answer_doc = null;
				}
				// The candidate document is closed even when the answer file failed to open,
				// because this sits outside the answer_doc branch.
				user_doc.Close();
				user_doc = null;
			}
			// Keys are added only when they have content, so a run where no point completed has no
			// "data" key and no "Count" key.
			if (result.HasValues) results.Add("data", result);
			if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
			if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
			// Count is the number of result entries, at most 39. It is lower by one for each point
			// that threw before its result was added.
			if (result.Count() > 0) results.Add("Count", result.Count());
			// Score is always present. It is 0 when either file could not be opened, and otherwise
			// it is the sum of earned scores, at most 30.
			results.Add("Score", totalScore);
			results.Add("Style", "Table");
			return results;
		}
	}
}
