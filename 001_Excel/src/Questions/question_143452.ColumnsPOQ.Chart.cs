/*
 * Reads columns O, P and Q of the month sheets "1月" to "12月" and the first chart on the "5月"
 * sheet, and records the findings in a JObject the caller passes in. Each column method gets a
 * range's formulas and its values from GetPrs, and keeps only the cells that have a formula. The
 * September methods read four more rows and store each formula cell's value as a flag instead of
 * storing the cell key. The chart methods find a value axis by its position, test whether the line
 * or bar chart group uses that axis, and store the first series' name reference. The style method
 * stores a flag when the chart style id is present and is not "201".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
	internal partial class question_143452
	{
		private sealed partial class Checks
		{
			/// <summary>
			/// The formula lookup is only a membership test, so a cell that holds a typed constant
			/// is left out even when its value matches. The values are then read from the same
			/// range, so every key looked up in formulas comes from the same range.
			/// </summary>
			internal void CollectColumnPFebruary(ref SpreadsheetDocument doc, ref JObject values)
			{
				// The JObject indexer returns null for a key it lacks, and that null is what the
				// test below uses to skip non-formula cells.
				JObject formulas = GetPrs.GetCellFormula(ref doc, "2月", "P2:P17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "2月", "P2:P17", true))
				{
					if (formulas[cell.Key] != null)
					{
						// JObject.Add throws if the key is already present. A values object that
						// already holds a key produced by this range makes the call fail partway,
						// and the cells added before that point stay in the object.
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Same steps as the February method, on the "3月" sheet, rows 2 to 17 of column P.
			/// </summary>
			internal void CollectColumnPMarch(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "3月", "P2:P17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "3月", "P2:P17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Same steps on the "4月" sheet. The range size is fixed at 16 rows, so rows below 17
			/// are never read.
			/// </summary>
			internal void CollectColumnPApril(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "4月", "P2:P17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "4月", "P2:P17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Same steps on the "5月" sheet, which is also the sheet that every chart check reads.
			/// </summary>
			internal void CollectColumnPMay(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "5月", "P2:P17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "5月", "P2:P17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Same steps on the "6月" sheet, column P.
			/// </summary>
			internal void CollectColumnPJune(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "6月", "P2:P17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "6月", "P2:P17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Same steps on the "7月" sheet, column P.
			/// </summary>
			internal void CollectColumnPJuly(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "7月", "P2:P17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "7月", "P2:P17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Same steps on the "8月" sheet, column P.
			/// </summary>
			internal void CollectColumnPAugust(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "8月", "P2:P17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "8月", "P2:P17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Differs from the other P methods in two ways. It reads rows 2 to 21, which is 20
			/// cells instead of 16, and it keys the result by the cell's value text rather than by
			/// the cell key.
			/// </summary>
			internal void MarkColumnPSeptember(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "9月", "P2:P21");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "9月", "P2:P21", true))
				{
					if (formulas[cell.Key] != null)
					{
						// The indexer assignment overwrites instead of throwing, so repeated
						// values become a single entry. For example, two formula cells that both
						// evaluate to 150 leave only "150": true. An existing key with the same
						// text is also replaced by true.
						values[cell.Value.ToString()] = true;
					}
				}
			}

			/// <summary>
			/// Same steps as the other P methods, on the "10月" sheet.
			/// </summary>
			internal void CollectColumnPOctober(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "10月", "P2:P17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "10月", "P2:P17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Same steps on the "11月" sheet, column P.
			/// </summary>
			internal void CollectColumnPNovember(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "11月", "P2:P17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "11月", "P2:P17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Same steps on the "12月" sheet, column P.
			/// </summary>
			internal void CollectColumnPDecember(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "12月", "P2:P17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "12月", "P2:P17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column O version of the formula-cell collection, starting with the "1月" sheet. The
			/// steps and the Add rule are the same as for column P.
			/// </summary>
			internal void CollectColumnOJanuary(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "1月", "O2:O17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "1月", "O2:O17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column O on the "2月" sheet. If it shares a values object with a P method, the keys
			/// are distinct only if GetPrs includes the column in each key.
			/// </summary>
			internal void CollectColumnOFebruary(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "2月", "O2:O17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "2月", "O2:O17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column O on the "3月" sheet, rows 2 to 17.
			/// </summary>
			internal void CollectColumnOMarch(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "3月", "O2:O17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "3月", "O2:O17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column O on the "4月" sheet, rows 2 to 17.
			/// </summary>
			internal void CollectColumnOApril(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "4月", "O2:O17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "4月", "O2:O17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column O on the "5月" sheet, rows 2 to 17.
			/// </summary>
			internal void CollectColumnOMay(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "5月", "O2:O17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "5月", "O2:O17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column O on the "6月" sheet, rows 2 to 17.
			/// </summary>
			internal void CollectColumnOJune(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "6月", "O2:O17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "6月", "O2:O17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column O on the "7月" sheet, rows 2 to 17.
			/// </summary>
			internal void CollectColumnOJuly(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "7月", "O2:O17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "7月", "O2:O17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column O on the "8月" sheet, rows 2 to 17.
			/// </summary>
			internal void CollectColumnOAugust(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "8月", "O2:O17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "8月", "O2:O17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// September variant for column O. It reads O2:O21 and stores each formula cell's value
			/// text as a key set to true, so equal values collapse into one key.
			/// </summary>
			internal void MarkColumnOSeptember(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "9月", "O2:O21");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "9月", "O2:O21", true))
				{
					if (formulas[cell.Key] != null)
					{
						values[cell.Value.ToString()] = true;
					}
				}
			}

			/// <summary>
			/// Column O on the "10月" sheet, rows 2 to 17.
			/// </summary>
			internal void CollectColumnOOctober(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "10月", "O2:O17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "10月", "O2:O17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column O on the "11月" sheet, rows 2 to 17.
			/// </summary>
			internal void CollectColumnONovember(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "11月", "O2:O17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "11月", "O2:O17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column O on the "12月" sheet, rows 2 to 17.
			/// </summary>
			internal void CollectColumnODecember(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "12月", "O2:O17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "12月", "O2:O17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column Q version of the formula-cell collection, starting with the "1月" sheet and
			/// rows 2 to 17.
			/// </summary>
			internal void CollectColumnQJanuary(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "1月", "Q2:Q17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "1月", "Q2:Q17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column Q on the "2月" sheet.
			/// </summary>
			internal void CollectColumnQFebruary(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "2月", "Q2:Q17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "2月", "Q2:Q17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column Q on the "3月" sheet.
			/// </summary>
			internal void CollectColumnQMarch(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "3月", "Q2:Q17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "3月", "Q2:Q17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column Q on the "4月" sheet.
			/// </summary>
			internal void CollectColumnQApril(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "4月", "Q2:Q17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "4月", "Q2:Q17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column Q on the "5月" sheet.
			/// </summary>
			internal void CollectColumnQMay(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "5月", "Q2:Q17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "5月", "Q2:Q17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column Q on the "6月" sheet.
			/// </summary>
			internal void CollectColumnQJune(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "6月", "Q2:Q17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "6月", "Q2:Q17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column Q on the "7月" sheet.
			/// </summary>
			internal void CollectColumnQJuly(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "7月", "Q2:Q17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "7月", "Q2:Q17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column Q on the "8月" sheet.
			/// </summary>
			internal void CollectColumnQAugust(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "8月", "Q2:Q17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "8月", "Q2:Q17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// September variant for column Q. It reads Q2:Q21 and flags each formula cell's value
			/// text with true, overwriting instead of throwing on repeats.
			/// </summary>
			internal void MarkColumnQSeptember(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "9月", "Q2:Q21");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "9月", "Q2:Q21", true))
				{
					if (formulas[cell.Key] != null)
					{
						values[cell.Value.ToString()] = true;
					}
				}
			}

			/// <summary>
			/// Column Q on the "10月" sheet.
			/// </summary>
			internal void CollectColumnQOctober(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "10月", "Q2:Q17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "10月", "Q2:Q17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column Q on the "11月" sheet.
			/// </summary>
			internal void CollectColumnQNovember(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "11月", "Q2:Q17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "11月", "Q2:Q17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Column Q on the "12月" sheet.
			/// </summary>
			internal void CollectColumnQDecember(ref SpreadsheetDocument doc, ref JObject values)
			{
				JObject formulas = GetPrs.GetCellFormula(ref doc, "12月", "Q2:Q17");
				foreach (KeyValuePair<string, JToken> cell in GetPrs.GetCellValue(ref doc, "12月", "Q2:Q17", true))
				{
					if (formulas[cell.Key] != null)
					{
						values.Add(cell.Key, cell.Value);
					}
				}
			}

			/// <summary>
			/// Writes nothing to values when the sheet, its drawings part, the chart or a
			/// right-hand value axis is missing, and returns quietly in those cases. Otherwise it
			/// can add "linechart" and "reference". Both keys go in through Add, so this method and
			/// the bar-chart check need separate values objects whenever both could find a series
			/// reference.
			/// </summary>
			internal void CheckLineChartOnRightAxis(ref SpreadsheetDocument doc, ref JObject values)
			{
				Worksheet sheet = Common.GetWorksheet(ref doc, "5月");
				// Testing DrawingsPart first keeps GetChartPart from being called on a sheet that
				// has no drawing at all.
				if (sheet == null || sheet.WorksheetPart.DrawingsPart == null)
				{
					return;
				}

				ChartPart chartPart = Common.GetChartPart(sheet, 1);
				if (chartPart == null)
				{
					return;
				}

				// First() throws if the chart space has no plot area, so a chart without one ends
				// the call with an exception rather than a silent return.
				PlotArea plotArea = chartPart.ChartSpace.Descendants<PlotArea>().First();
				// Axis positions are compared through their string form, so a value axis counts as
				// right-hand only when its position text is "r". When several axes match, the
				// first one in document order wins.
				ValueAxis rightAxis = plotArea.Elements<ValueAxis>()
					.Where(axis => axis.AxisPosition.Val.ToString() == "r")
					.FirstOrDefault();
				if (rightAxis == null)
				{
					return;
				}

				// Only the first line-chart group in the plot area is checked, so a second line
				// group that uses the right axis is not seen.
				if (plotArea.Elements<LineChart>().Any())
				{
					LineChart lineChart = plotArea.Elements<LineChart>().First();
					// Console output is diagnostic only and has no effect on values.
					Console.WriteLine(lineChart.Elements<AxisId>().Last().Val.ToString());

					// A chart group lists the ids of the axes it plots on. A match with the right
					// axis's id, compared as text such as "500000" against "500000", is what shows
					// the line series sit on the secondary axis.
					foreach (AxisId axisId in lineChart.Elements<AxisId>())
					{
						if (axisId.Val.ToString() == rightAxis.AxisId.Val.ToString())
						{
							values.Add("linechart", true);
							break;
						}
					}

					// Only the first series' name is recorded. The chained null checks cover a
					// series whose name is typed text instead of a cell reference, and in that
					// case no "reference" key is added.
					LineChartSeries series = lineChart.Elements<LineChartSeries>().First();
					if (series != null && series.SeriesText?.StringReference?.Formula != null)
					{
						// The stored value is the reference formula text as written in the chart
						// XML, not the cell's contents.
						values.Add("reference", series.SeriesText.StringReference.Formula.InnerText);
					}
				}

				Console.WriteLine(rightAxis.AxisId.Val.ToString());
			}

			/// <summary>
			/// Mirror of the line-chart check for the bar-chart group on the left-hand axis ("l").
			/// It adds "barchart" on an id match and "reference" for the first bar series' name
			/// formula.
			/// </summary>
			internal void CheckBarChartOnLeftAxis(ref SpreadsheetDocument doc, ref JObject values)
			{
				Worksheet sheet = Common.GetWorksheet(ref doc, "5月");
				if (sheet == null || sheet.WorksheetPart.DrawingsPart == null)
				{
					return;
				}

				ChartPart chartPart = Common.GetChartPart(sheet, 1);
				if (chartPart == null)
				{
					return;
				}

				// As in the line check, a chart without a plot area throws here instead of
				// returning.
				PlotArea plotArea = chartPart.ChartSpace.Descendants<PlotArea>().First();
				ValueAxis leftAxis = plotArea.Elements<ValueAxis>()
					.Where(axis => axis.AxisPosition.Val.ToString() == "l")
					.FirstOrDefault();
				if (leftAxis == null)
				{
					return;
				}

				if (plotArea.Elements<BarChart>().Any())
				{
					BarChart barChart = plotArea.Elements<BarChart>().First();
					Console.WriteLine(barChart.Elements<AxisId>().Last().Val.ToString());

					foreach (AxisId axisId in barChart.Elements<AxisId>())
					{
						if (axisId.Val.ToString() == leftAxis.AxisId.Val.ToString())
						{
							values.Add("barchart", true);
							break;
						}
					}

					// FirstOrDefault lets a bar group with no series skip the reference step
					// instead of throwing.
					BarChartSeries series = barChart.Elements<BarChartSeries>().FirstOrDefault();
					if (series != null && series.SeriesText?.StringReference?.Formula != null)
					{
						values.Add("reference", series.SeriesText.StringReference.Formula.InnerText);
					}
				}

				Console.WriteLine(leftAxis.AxisId.Val.ToString());
			}

			/// <summary>
			/// Finds the chart through the worksheet part's first chart part directly rather than
			/// through Common.GetChartPart. It reads the first chart style part attached to that
			/// chart.
			/// </summary>
			internal void CheckChartStyle(ref SpreadsheetDocument doc, ref JObject values)
			{
				ChartPart chartPart = null;
				WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "5月");
				if (worksheetPart != null && worksheetPart.DrawingsPart != null && worksheetPart.DrawingsPart.ChartParts.Any())
				{
					chartPart = worksheetPart.DrawingsPart.ChartParts.First();
				}

				if (chartPart != null && chartPart.ChartStyleParts.Any())
				{
					// The style element comes from the Office 2013 chart style part, a separate
					// part from the chart XML read by the axis checks.
					DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.ChartStyle style = chartPart.ChartStyleParts.First().ChartStyle;
					Console.WriteLine(style.Id.ToString());
					// Any present id other than "201" counts. The key is built from the element's
					// local name plus "_id", so for a chartStyle element the key is
					// "chartStyle_id".
					if (style.Id != null && style.Id.ToString() != "201")
					{
						values.Add(style.LocalName + "_id", true);
					}
				}
			}
		}
	}
}
