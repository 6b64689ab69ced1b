/*
 * Grades a student workbook against an answer workbook for one spreadsheet exercise. The exercise
 * covers a sheet named 税收情况统计, and the score points check title formatting, sorting, table style,
 * number formats, formulas and a chart. Check opens the user document first and the answer
 * document second, then runs sixteen score points in a fixed order. Each point builds a ScorePoint
 * from a CheckPrs comparison of the two documents, appends its result to the shared data array,
 * adds the user's score to totalScore and copies any wrong-answer messages. The documents are
 * closed afterwards, and everything is gathered into one JObject with the keys data,
 * OpenDocErrors, WrongInfo, Score, Count and Style.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Excel.Questions
{
	/// <summary>
	/// Holds the grading state for a single run: the score and the result arrays are fields that
	/// Check fills and never resets, so each instance is meant for one Check call (a second call
	/// would add an already present key to results, which JObject.Add rejects).
	/// </summary>
	class question_155595
	{
		/// <summary>
		/// Running sum of ScorePoint.getUserScore over the points that complete; the totals set on
		/// the sixteen points add up to 20 (1.3 + five at 0.9 + six at 1.7 + four at 1).
		/// </summary>
		double totalScore = 0;
		/// <summary>
		/// Passed to Common.Open together with the matching path argument; all three file-name
		/// constants hold the same name.
		/// </summary>
		private const string user_file = "book1.xlsx";
		private const string source_file = "book1.xlsx";
		private const string answer_file = "book1.xlsx";
		/// <summary>
		/// Opened by Common.Open through a ref argument and closed and set to null at the end of
		/// Check once every point has run.
		/// </summary>
		private SpreadsheetDocument user_doc;
		private SpreadsheetDocument source_doc;
		/// <summary>
		/// Open only inside the inner block of Check; the score-point collectors read it through
		/// ref while it is open.
		/// </summary>
		private SpreadsheetDocument answer_doc;

		/// <summary>
		/// Reports a fixed status string and reads no state.
		/// </summary>
		public string Availability()
		{
			return "available";
		}

		/// <summary>
		/// Grades by comparing the user workbook with the answer workbook; the score points only
		/// run when both documents opened, and the result object is built in every case.
		/// </summary>
		public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
		{
			bool openFlag = true;
			// The returned flag gates all grading; the open-error array is handed over by ref and
			// is reported under OpenDocErrors whenever it ends up non-empty.
			openFlag = Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false);
			if (openFlag)
			{
				// The answer document is opened only after the user document succeeded, so a
				// failure here still reaches the user_doc.Close call below.
				openFlag = Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false);
				if (openFlag)
				{
					#region 评分点1 - 套用格式 - 1.1合并及居中
					// Every score point sits in its own try block, so a point that throws adds
					// nothing to data or totalScore but lets the following points still run.
					try
					{
						// The lambda is a collector that fills values from whichever document it
						// receives: the horizontal alignment of A1 plus the merge entries for
						// A1:K1, compared under the Equal mode.
						ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
						{
							Cell cell = Common.GetCell(ref doc, "税收情况统计", "A1");
							if (cell != null && cell.StyleIndex != null)
							{
								// StyleIndex is read as a position in the CellFormats list; an
								// index beyond that list makes ElementAt throw, which ends this
								// point in the catch below.
								int styleId = int.Parse(cell.StyleIndex.ToString());
								CellFormat format = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleId);
								if (format != null && format.Alignment != null && format.Alignment.Horizontal != null)
								{
									// The key is the local name of the alignment element, and the
									// value is the horizontal alignment as text, for example a
									// centred title gives the value center.
									values.Add(format.Alignment.LocalName, format.Alignment.Horizontal.ToString());
								}
							}
							// Merge information from GetCellMerged is copied key by key into the
							// same values object, so the alignment and the merge state are
							// compared together.
							foreach (var item in GetPrs.GetCellMerged(ref doc, "税收情况统计", "A1:K1"))
							{
								values.Add(item.Key, item.Value);
							}
						}, CheckPrs.CheckMode.Equal));
						sp.setDescription("“税收情况统计”工作表中，A1单元格中的文字“近十年国家财政各项税收情况统计”应在A1:K1区域内合并居中");
						sp.setSolution("同上。");
						sp.setTotalScore(1.3);
						sp.setWrongInfoTemplet("当前“税收情况统计”工作表中，A1:K1未合并为1个单元格并居中");
						sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						// The result is appended and the score added only after all settings are
						// made, so a throw earlier in the block leaves both untouched.
						data.Add(sp.getResult());
						totalScore += sp.getUserScore();
						foreach (string item in sp.getWrongInfo())
						{
							wrongInfo.Add(item);
						}
					}
					catch (System.Exception ex)
					{
						// The exception message is kept in the wrong-answer list, so the failure
						// still shows in the output even though this point adds no data entry.
						wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
					}
					#endregion
					#region 评分点2 - 套用格式 - 1.4底纹填充
					try
					{
						// Collects the fill colour of A1 for comparison under the Equal mode.
						ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
						{
							var ws = Common.GetWorksheet(ref doc, "税收情况统计");
							// A missing sheet returns with values empty, and that empty object is
							// then what gets compared.
							if (ws == null) return;
							foreach (var navString in Common.GetCellReferences("A1"))
							{
								// Cells that have no style, or whose fill has no foreground RGB,
								// are recorded as none rather than being left out.
								String value = "none";
								Cell cell = Common.GetCell(ref ws, navString);
								if (cell != null && cell.StyleIndex != null)
								{
									int styleId = int.Parse(cell.StyleIndex.ToString());
									// The chain goes from the cell's style position to its
									// CellFormat, then to the FillId of that format, which is a
									// position in the Fills list.
									int fillId = int.Parse(doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleId).FillId.ToString());
									// Returning here drops every entry for this point, not just
									// the current cell.
									if (doc.WorkbookPart.WorkbookStylesPart.Stylesheet.Fills == null) return;
									Fill fill = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.Fills.Elements<Fill>().ElementAt(fillId);
									if (fill.PatternFill != null && fill.PatternFill.BackgroundColor != null && fill.PatternFill.ForegroundColor.Rgb != null)
									{
										// Only the foreground RGB is recorded; a colour given only
										// by theme or tint keeps the value none.
										value = fill.PatternFill.ForegroundColor.Rgb.ToString();
									}
								}
								values.Add(navString, value);
							}
						}, CheckPrs.CheckMode.Equal));
						sp.setDescription("“税收情况统计”工作表中，应为合并后的单元格填充“紫色”");
						sp.setSolution("。");
						sp.setTotalScore(0.9);
						sp.setWrongInfoTemplet("当前“税收情况统计”工作表中，合并后的单元格的底纹填充设置错误");
						sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(sp.getResult());
						totalScore += sp.getUserScore();
						foreach (string item in sp.getWrongInfo())
						{
							wrongInfo.Add(item);
						}
					}
					catch (System.Exception ex)
					{
						wrongInfo.Add("评分点3.4异常(" + ex.Message + ")");
					}
					#endregion
					#region 评分点3 - 套用格式 - 1.3字体
					try
					{
						// Delegates the font-name comparison of A1 to CheckPrs with the Equal
						// mode; the empty string argument is passed through unchanged.
						ScorePoint sp = new ScorePoint("1.3", CheckPrs.CheckCellFontName(ref user_doc, ref answer_doc,
            				"税收情况统计", "A1", "", CheckPrs.CheckMode.Equal));
						sp.setDescription("“税收情况统计”工作表中，“近十年国家财政各项税收情况统计”字体应为黑体");
						sp.setSolution("");
						sp.setTotalScore(0.9);
						sp.setWrongInfoTemplet("当前“税收情况统计”工作表中，A1单元格字体设置错误");
						sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(sp.getResult());
						totalScore += sp.getUserScore();
						foreach (string item in sp.getWrongInfo())
						{
							wrongInfo.Add(item);
						}
					}
					catch (System.Exception ex)
					{
						wrongInfo.Add("评分点1.3异常(" + ex.Message + ")");
					}
					#endregion
					#region 评分点4 - 套用格式 - 1.4字体颜色
					try
					{
						ScorePoint sp = new ScorePoint("1.4", CheckPrs.CheckCellFontColor(ref user_doc, ref answer_doc,
            				"税收情况统计", "A1", "", CheckPrs.CheckMode.Equal));
						sp.setDescription("“税收情况统计”工作表中，“近十年国家财政各项税收情况统计”字体颜色应为黄色");
						sp.setSolution("");
						sp.setTotalScore(0.9);
						sp.setWrongInfoTemplet("当前“税收情况统计”工作表中，A1单元格字体颜色设置错误");
						sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(sp.getResult());
						totalScore += sp.getUserScore();
						foreach (string item in sp.getWrongInfo())
						{
							wrongInfo.Add(item);
						}
					}
					catch (System.Exception ex)
					{
						wrongInfo.Add("评分点1.4异常(" + ex.Message + ")");
					}
					#endregion
					#region 评分点5 - 套用格式 - 1.6字号
					try
					{
						// The font-size check of A1 passes the string 11 to CheckCellFontSize
						// together with the Equal mode.
						ScorePoint sp = new ScorePoint("1.5", CheckPrs.CheckCellFontSize(ref user_doc, ref answer_doc,
            				"税收情况统计", "A1", "11", CheckPrs.CheckMode.Equal));
						sp.setDescription("“税收情况统计”工作表中，“近十年国家财政各项税收情况统计”字体字号应为20磅");
						sp.setSolution("");
						sp.setTotalScore(0.9);
						sp.setWrongInfoTemplet("当前“税收情况统计”工作表中，A1单元格字体字号设置错误");
						sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(sp.getResult());
						totalScore += sp.getUserScore();
						foreach (string item in sp.getWrongInfo())
						{
							wrongInfo.Add(item);
						}
					}
					catch (System.Exception ex)
					{
						wrongInfo.Add("评分点1.5异常(" + ex.Message + ")");
					}
					#endregion
					#region 评分点6 - 套用格式 - 1.9排序
					try
					{
						// Sorting is graded by comparing the cell text of A5:A18 in the two
						// workbooks, so only the order of that column is looked at.
						ScorePoint sp = new ScorePoint("1.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
            				"税收情况统计", "A5:A18", CheckPrs.CheckMode.Equal, true));
						sp.setDescription("“税收情况统计”工作表中，数据列表应按年度升序排序（平均值和合计值不能参加排序）");
						sp.setSolution("");
						sp.setTotalScore(1.7);
						sp.setWrongInfoTemplet("当前“税收情况统计”工作表中，数据列表排序错误");
						sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(sp.getResult());
						totalScore += sp.getUserScore();
						foreach (string item in sp.getWrongInfo())
						{
							wrongInfo.Add(item);
						}
					}
					catch (System.Exception ex)
					{
						wrongInfo.Add("评分点1.6异常(" + ex.Message + ")");
					}
					#endregion
					#region 评分点7 - 套用格式 - 1.5自动套用格式
					try
					{
						// This point uses the Has mode rather than Equal, and its values come from
						// one of two sources: a table style or a cell-by-cell colour fingerprint.
						ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
						{
							var t = GetPrs.GetTableStyleName(ref doc, "税收情况统计", "A4:K18");
							// A table over A4:K18 whose style name is exactly TableStyleMedium6
							// reduces values to a single style entry set to true.
							if (t != null && t["name"] != null && t["name"].ToString() == "TableStyleMedium6")
							{
								values["style"] = true;
							}
							// The fallback runs only when no matching table style was found, so a
							// range formatted by hand can still be compared through its fill
							// colours.
							if (!values.HasValues)
							{
								var ws = Common.GetWorksheet(ref doc, "税收情况统计");
								if (ws == null) return;
								foreach (var navString in Common.GetCellReferences("A4:K18"))
								{
									// Each cell's text starts as none, and the foreground and
									// background RGB, theme and tint are appended in that order;
									// for example, a foreground with only theme 4 and a background
									// with none of these attributes gives none4.
									String value = "none";
									Cell cell = Common.GetCell(ref ws, navString);
									if (cell != null && cell.StyleIndex != null)
									{
										int styleId = int.Parse(cell.StyleIndex.ToString());
										int fillId = int.Parse(doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleId).FillId.ToString());
										// A workbook without Fills, or a cell whose fill has no
										// PatternFill, stops the whole loop and leaves only the
										// cells gathered so far.
										if (doc.WorkbookPart.WorkbookStylesPart.Stylesheet.Fills == null) return;
										Fill fill = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.Fills.Elements<Fill>().ElementAt(fillId);
										if (fill.PatternFill == null) return;
										if (fill.PatternFill.ForegroundColor != null)
										{
											if (fill.PatternFill.ForegroundColor.Rgb != null)
											{
												value += fill.PatternFill.ForegroundColor.Rgb.ToString();
											}
											if (fill.PatternFill.ForegroundColor.Theme != null)
											{
												value += fill.PatternFill.ForegroundColor.Theme.ToString();
											}
											if (fill.PatternFill.ForegroundColor.Tint != null)
											{
												value += fill.PatternFill.ForegroundColor.Tint.ToString();
											}
										}
										if (fill.PatternFill.BackgroundColor != null)
										{
											if (fill.PatternFill.BackgroundColor.Rgb != null)
											{
												value += fill.PatternFill.BackgroundColor.Rgb.ToString();
											}
											if (fill.PatternFill.BackgroundColor.Theme != null)
											{
												value += fill.PatternFill.BackgroundColor.Theme.ToString();
											}
											if (fill.PatternFill.BackgroundColor.Tint != null)
											{
												value += fill.PatternFill.BackgroundColor.Tint.ToString();
											}
										}
									}
									// Add is safe here because GetCellReferences yields each cell
									// reference once for a rectangular range.
									values.Add(navString, value);
								}
							}
						}, CheckPrs.CheckMode.Has));
						sp.setDescription("“税收情况统计”工作表中，排序后的数据区域A4:K18应套用表格样式“表样式中等深浅6”");
						sp.setSolution("。");
						sp.setTotalScore(1);
						sp.setWrongInfoTemplet("当前“税收情况统计”工作表中，A4:K18未套用表格样式“表样式中等深浅6”");
						sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(sp.getResult());
						totalScore += sp.getUserScore();
						foreach (string item in sp.getWrongInfo())
						{
							wrongInfo.Add(item);
						}
					}
					catch (System.Exception ex)
					{
						wrongInfo.Add("评分点3.4异常(" + ex.Message + ")");
					}
					#endregion
					#region 评分点8 - 采编数据 - 2.1数字格式1
					try
					{
						ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
						{
							// Gathers number-format codes for B5:J18 and keeps only the cells that
							// pass the text test below.
							var list = GetPrs.GetCellsNumberingFormatCode(ref doc, "税收情况统计", new String[] { "B5:J18" });
							foreach (var item in list)
							{
								// A code passes when it contains 0.00, does not contain 0.000 and
								// contains #,##0: #,##0.00 passes, while #,##0.000 and a plain
								// 0.00 fail; failing cells are left out rather than stored as
								// false.
								if (item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000") && item.Value.ToString().Contains("#,##0"))
								{
									values.Add(item.Key, true);
								}
							}
						}, CheckPrs.CheckMode.Equal));
						sp.setDescription("“税收情况统计”工作表中，数据区域B5:J18的数字格式应为数值、保留两位小数、使用千位分隔符");
						sp.setSolution(" ");
						sp.setTotalScore(1);
						sp.setWrongInfoTemplet("当前“税收情况统计”工作表中，B5:J18区域的单元格数字格式设置错误");
						sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(sp.getResult());
						totalScore += sp.getUserScore();
						foreach (string item in sp.getWrongInfo())
						{
							wrongInfo.Add(item);
						}
					}
					catch (System.Exception ex)
					{
						wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
					}
					#endregion
					#region 评分点9 - 采编数据 - 2.1数字格式2
					try
					{
						ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
						{
							var list = GetPrs.GetCellsNumberingFormatCode(ref doc, "税收情况统计", new String[] { "K5:K14" });
							foreach (var item in list)
							{
								// Percent test: 0.00% passes, while 0.0% fails for lacking 0.00
								// and 0.000% fails for containing 0.000.
								if (item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000") && item.Value.ToString().Contains("%"))
								{
									values.Add(item.Key, true);
								}
							}
						}, CheckPrs.CheckMode.Equal));
						sp.setDescription("“税收情况统计”工作表中，数据区域K5:K14的数字格式应为百分比、保留两位小数");
						sp.setSolution(" ");
						sp.setTotalScore(1);
						sp.setWrongInfoTemplet("当前“税收情况统计”工作表中，K5:K14区域的单元格数字格式设置错误");
						sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(sp.getResult());
						totalScore += sp.getUserScore();
						foreach (string item in sp.getWrongInfo())
						{
							wrongInfo.Add(item);
						}
					}
					catch (System.Exception ex)
					{
						wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
					}
					#endregion
					#region 评分点10 - 公式计算 - 3.1I列
					try
					{
						ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
						{
							// The final argument of GetCellValue is passed as true; the values and
							// the formulas are both read for I5:I14.
							JObject jsonCellValues = GetPrs.GetCellValue(ref doc, "税收情况统计", "I5:I14", true);
							JObject jsonCellFormulaTexts = GetPrs.GetCellFormula(ref doc, "税收情况统计", "I5:I14");
							foreach (var item in jsonCellValues)
							{
								// A cell enters values only if GetCellFormula returned an entry
								// for it, so a correct number typed in without a formula is
								// missing from values and cannot match a formula cell of the
								// answer.
								if (jsonCellFormulaTexts[item.Key] != null)
								{
									values.Add(item.Key, item.Value);
								}
							}
						}, CheckPrs.CheckMode.Equal));
						sp.setDescription("“税收情况统计”工作表中，I5:I14区域应使用公式或函数且计算结果应正确");
						sp.setSolution("");
						sp.setTotalScore(1.7);
						sp.setWrongInfoTemplet("当前“税收情况统计”工作表中，I5:I14区域单元格未使用公式或函数或计算结果错误");
						sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(sp.getResult());
						totalScore += sp.getUserScore();
						foreach (string item in sp.getWrongInfo())
						{
							wrongInfo.Add(item);
						}
					}
					catch (System.Exception ex)
					{
						wrongInfo.Add("评分点1.6异常(" + ex.Message + ")");
					}
					#endregion
					#region 评分点11 - 公式计算 - 3.2B17:I18
					try
					{
						ScorePoint sp = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
						{
							// Same formula-then-value filter as the previous point, applied to the
							// two rows B17:I18.
							JObject jsonCellValues = GetPrs.GetCellValue(ref doc, "税收情况统计", "B17:I18", true);
							JObject jsonCellFormulaTexts = GetPrs.GetCellFormula(ref doc, "税收情况统计", "B17:I18");
							foreach (var item in jsonCellValues)
							{
								if (jsonCellFormulaTexts[item.Key] != null)
								{
									values.Add(item.Key, item.Value);
								}
							}
						}, CheckPrs.CheckMode.Equal));
						sp.setDescription("“税收情况统计”工作表中，B17:I18区域应使用公式或函数且计算结果应正确");
						sp.setSolution("");
						sp.setTotalScore(1.7);
						sp.setWrongInfoTemplet("当前“税收情况统计”工作表中，B17:I18区域单元格未使用公式或函数或计算结果错误");
						sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(sp.getResult());
						totalScore += sp.getUserScore();
						foreach (string item in sp.getWrongInfo())
						{
							wrongInfo.Add(item);
						}
					}
					catch (System.Exception ex)
					{
						wrongInfo.Add("评分点1.6异常(" + ex.Message + ")");
					}
					#endregion
					#region 评分点12 - 公式计算 - 3.3J列
					try
					{
						ScorePoint sp = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
						{
							// The range starts at row 6, so row 5 of column J is not compared.
							JObject jsonCellValues = GetPrs.GetCellValue(ref doc, "税收情况统计", "J6:J14", true);
							JObject jsonCellFormulaTexts = GetPrs.GetCellFormula(ref doc, "税收情况统计", "J6:J14");
							foreach (var item in jsonCellValues)
							{
								if (jsonCellFormulaTexts[item.Key] != null)
								{
									values.Add(item.Key, item.Value);
								}
							}
						}, CheckPrs.CheckMode.Equal));
						sp.setDescription("“税收情况统计”工作表中，J列应使用公式且计算结果应正确");
						sp.setSolution("");
						sp.setTotalScore(1.7);
						sp.setWrongInfoTemplet("当前“税收情况统计”工作表中，J列单元格未使用公式或计算结果错误");
						sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(sp.getResult());
						totalScore += sp.getUserScore();
						foreach (string item in sp.getWrongInfo())
						{
							wrongInfo.Add(item);
						}
					}
					catch (System.Exception ex)
					{
						wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
					}
					#endregion
					#region 评分点13 - 公式计算 - 3.4K列
					try
					{
						ScorePoint sp = new ScorePoint("3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
						{
							// Same filter on K6:K14; the number format of K5:K14 is graded
							// separately by point 2.3.
							JObject jsonCellValues = GetPrs.GetCellValue(ref doc, "税收情况统计", "K6:K14", true);
							JObject jsonCellFormulaTexts = GetPrs.GetCellFormula(ref doc, "税收情况统计", "K6:K14");
							foreach (var item in jsonCellValues)
							{
								if (jsonCellFormulaTexts[item.Key] != null)
								{
									values.Add(item.Key, item.Value);
								}
							}
						}, CheckPrs.CheckMode.Equal));
						sp.setDescription("“税收情况统计”工作表中，K列应使用公式且计算结果应正确");
						sp.setSolution("");
						sp.setTotalScore(1.7);
						sp.setWrongInfoTemplet("当前“税收情况统计”工作表中，K列单元格未使用公式或计算结果错误");
						sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						data.Add(sp.getResult());
						totalScore += sp.getUserScore();
						foreach (string item in sp.getWrongInfo())
						{
							wrongInfo.Add(item);
						}
					}
					catch (System.Exception ex)
					{
						wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
					}
					#endregion
					#region 评分点14 - 图表织化 - 4.2堆积柱形图
					try
					{
						ScorePoint sp = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
						{
							// Assigning through the ref parameter replaces the values object with
							// the direction and grouping properties of the bar chart, and the
							// entries below are added to that new object.
							values = GetPrs.GetChartProperties(ref doc, "税收情况统计", new List<String>() { "barChart_barDir_val", "barChart_grouping_val" });
							var worksheet = Common.GetWorksheet(ref doc, "税收情况统计");
							if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null && worksheet.WorksheetPart.DrawingsPart.ChartParts.Count() > 0)
							{
								// Only the first chart part of the sheet's drawing is inspected,
								// so with several charts the others are ignored.
								DocumentFormat.OpenXml.Drawing.Charts.ChartSpace chartSpace1 = worksheet.WorksheetPart.DrawingsPart.ChartParts.FirstOrDefault().ChartSpace;
								if (chartSpace1 != null && chartSpace1.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().Any())
								{
									BarChart barChart1 = chartSpace1.Descendants<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().FirstOrDefault();
									// Without a bar chart the collector stops, keeping only the
									// properties read above.
									if (barChart1 == null) return;
									foreach (var item in barChart1.Descendants<DocumentFormat.OpenXml.Drawing.Charts.NumericPoint>())
									{
										// Every numeric point text becomes a key set to true; the
										// indexer is used because series values can repeat, and
										// Add would throw on a second identical key.
										values[item.InnerText] = true;
									}
									foreach (var item in barChart1.Descendants<DocumentFormat.OpenXml.Drawing.Charts.CategoryAxisData>())
									{
										foreach (var item2 in item.Descendants<DocumentFormat.OpenXml.Drawing.Charts.StringPoint>())
										{
											// Category labels such as the years are added the same
											// way, so the data source and the X-axis categories
											// are compared as a set of texts.
											values[item2.InnerText] = true;
										}
									}
								}
							}
						}, CheckPrs.CheckMode.Equal));
						sp.setDescription("“税收情况统计”工作表中，应存在“堆积柱形图”，且数据来源为数据区域A4:H14（以年度为分类X轴）");
						sp.setSolution("同上");
						sp.setTotalScore(1.7);
						sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						sp.setWrongInfoTemplet("当前“税收情况统计”工作表中未创建堆积柱形图或堆积柱形图数据来源错误，或未以年度为分类X轴");
						data.Add(sp.getResult());
						totalScore += sp.getUserScore();
						foreach (string item in sp.getWrongInfo())
						{
							wrongInfo.Add(item);
						}
					}
					catch (System.Exception ex)
					{
						wrongInfo.Add("评分点4.2异常(" + ex.Message + ")");
					}
					#endregion
					#region 评分点15 - 图表织化 - 4.3设置标题
					try
					{
						// Chart index 1 is passed to the title check, and the final false flag is
						// forwarded unchanged.
						ScorePoint sp = new ScorePoint("4.2", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc,
            				"税收情况统计", 1, CheckPrs.CheckMode.Equal, false));
						sp.setDescription("“税收情况统计”工作表中，图表标题应为“近十年各项税收比较”");
						sp.setSolution("同上");
						sp.setTotalScore(0.9);
						sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						sp.setWrongInfoTemplet("当前“税收情况统计”工作表中图表标题设置错误");
						data.Add(sp.getResult());
						totalScore += sp.getUserScore();
						foreach (string item in sp.getWrongInfo())
						{
							wrongInfo.Add(item);
						}
					}
					catch (System.Exception ex)
					{
						wrongInfo.Add("评分点4.3异常(" + ex.Message + ")");
					}
					#endregion
					#region 评分点16 - 图表织化 - 4.5嵌入位置
					try
					{
						// The four numeric arguments after the mode are passed unchanged to
						// CheckChartPosition.
						ScorePoint sp = new ScorePoint("4.3", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc,
                                        "税收情况统计", 1, CheckPrs.CheckMode.Equal, 0, 99, 0, 99));
						sp.setDescription("“税收情况统计”工作表中，图表应置于A20:K48单元格区域内");
						sp.setSolution("同上。");
						sp.setTotalScore(1);
						sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
						sp.setWrongInfoTemplet("当前“税收情况统计”工作表中图表的位置错误");
						data.Add(sp.getResult());
						totalScore += sp.getUserScore();
						foreach (string item in sp.getWrongInfo())
						{
							wrongInfo.Add(item);
						}
					}
					catch (System.Exception ex)
					{
						wrongInfo.Add("评分点4.5异常(" + ex.Message + ")");
					}
					#endregion
					// Closed only after all score points, because every collector reads this
					// document through the ref argument.
					answer_doc.Close();
					answer_doc = null;
				}
				// Closed whether or not the answer document opened, because this line is outside
				// the inner block.
				user_doc.Close();
				user_doc = null;
			}
			// The data key is omitted when no point produced a result, for example when a document
			// failed to open.
			if (data.HasValues)
			{
				results.Add("data", data);
			}
			//添加打开文档错误信息
			if (openDocErrors.Any())
			{
				// The open errors are reported only when Common.Open recorded at least one.
				results.Add("OpenDocErrors", openDocErrors);
			}
			//添加检测出错信息
			if (wrongInfo.Any())
			{
				// Includes both the ScorePoint messages and the exception texts from failed
				// points.
				results.Add("WrongInfo", wrongInfo);
			}

			//总得分
			results.Add("Score", totalScore);
			//计算有几个评分点
			results.Add("Count", data.Count);
			// Score and Count are always present; Count is the number of point results in data, so
			// it can be below sixteen when points threw.
			results.Add("Style", "Table");

			// The same results instance is returned, so the caller receives the object this
			// instance keeps.
			return results;
		}

		/// <summary>
		/// Initialised at construction and filled by Check; it is not cleared between calls.
		/// </summary>
		JObject results = new JObject();
		/// <summary>
		/// One entry per score point that completed, in the order the points run.
		/// </summary>
		JArray data = new JArray();
		/// <summary>
		/// Handed to Common.Open by ref, so the open calls can add their errors to this array.
		/// </summary>
		JArray openDocErrors = new JArray();
		/// <summary>
		/// Collects the wrong-answer messages from ScorePoint.getWrongInfo and the exception
		/// messages from the catch blocks.
		/// </summary>
		JArray wrongInfo = new JArray();
	}
}
