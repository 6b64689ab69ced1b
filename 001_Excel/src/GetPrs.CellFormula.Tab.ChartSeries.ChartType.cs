/*
 * Reads text rotation, formulas, a tab image hash, tab colors, sheet relationship ids and chart
 * details from a spreadsheet package, and returns each result as a JObject keyed by cell
 * reference, sheet name or property name. Several methods first look up a worksheet through Common
 * and return an empty object when it is null, so a missing sheet looks the same as a sheet without
 * the property. The two formula methods share ShiftReferenceRows, which moves each relative row
 * reference by an offset from a range's first row. GetCellFormula uses it to expand shared
 * formulas, and GetReferenceFormula uses it to build the formulas expected in each cell. The chart
 * methods walk the first plot area of a chart part and add keys for each chart type they find.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Excel
{
	public partial class GetPrs
	{
		/// <summary>
		/// 获取单元格中文字的文字方向
		/// </summary>
		/// <param name="doc">the target excel document</param>
		/// <param name="sheetName">工作簿的名字，例如Sheet1，Sheet2</param>
		/// <param name="reference">要处理的表格范围，例如A1:D1</param>
		/// <returns>一个jObject，里面是每个单元格的textRotation</returns>
		public static JObject GetCellTextDirection(
			ref SpreadsheetDocument doc,
			string sheetName,
			string reference)
		{
			var retObj = new JObject();
			var worksheet = Common.GetWorksheet(ref doc, sheetName);
			if (worksheet != null)
			{
				var list = Common.GetCellReferences(reference);
				foreach (var cellReference in list)
				{
					var cell = Common.GetCell(ref worksheet, cellReference);
					// A cell with no StyleIndex has no cell format to read, so it is skipped.
					if (cell != null && cell.StyleIndex != null)
					{
						var cellFormat = Common.GetCellFormat(cell, ref doc);
						if (cellFormat.Alignment != null && cellFormat.Alignment.TextRotation != null)
						{
							// Keys join the reference and a suffix, e.g. "B2textRotation". Cells
							// that are missing, unstyled or unrotated add nothing, so the object
							// can be empty.
							retObj.Add(cellReference + "textRotation", cellFormat.Alignment.TextRotation.ToString());
						}
					}
				}
			}
			return retObj;

		}
		/// <summary>
		/// 获取单个单元格或单元格区域的公式，对于区域来说，里面的每个单元格对应的公式并不相同。
		/// </summary>
		/// <param name="doc">the target excel document</param>
		/// <param name="sheetName">工作簿的名字，例如Sheet1，Sheet2</param>
		/// <param name="reference">要处理的表格范围，例如A1:D1</param>
		/// <returns>一个JObject，里面是每个单元格的公式</returns>
		public static JObject GetCellFormula(
			ref SpreadsheetDocument doc,
			string sheetName,
			string reference
			)
		{
			var retObj = new JObject();
			var worksheet = Common.GetWorksheet(ref doc, sheetName);
			if (worksheet != null)
			{
				var formUla = "";
				// Read once for the whole range. Each key is parsed below as a range such as
				// "C1:C5", and each value's text is used as that range's master formula.
				var formulaJson = Common.GetSharedFormula(ref worksheet, reference);
				var list = Common.GetCellReferences(reference);
				foreach (var cellReference in list)
				{
					var cell = Common.GetCell(ref worksheet, cellReference);
					if (cell != null && cell.CellFormula != null)
					{
						var cellFormula = cell.CellFormula;
						// A cell with its own formula text is reported as written. Cells in a
						// shared formula other than its master carry only the shared type with
						// empty text, so they take the other branch.
						if (cellFormula.Text != "")
						{
							formUla = cellFormula.Text;
						}
						else if (cellFormula.FormulaType != null && cellFormula.FormulaType == CellFormulaValues.Shared)
						{

							// Because of the break, the first key whose range covers the cell is
							// the one used.
							foreach (var kvp in formulaJson)
							{
								var key = kvp.Key;
								// The leading letters are taken as the column and the trailing
								// digits as the row, so multi-letter columns such as "AA10" split
								// into "AA" and "10".
								var first = key.Split(':').First().TrimEnd("0123456789".ToCharArray());
								var last = key.Split(':').Last().TrimEnd("0123456789".ToCharArray());
								var firstRow = key.Split(':').First().Substring(first.Length);
								var lastRow = key.Split(':').Last().Substring(last.Length);
								var rightCellColunm = cellReference.TrimEnd("0123456789".ToCharArray());
								var rightfirstRow = cellReference.Substring(rightCellColunm.Length);
								// Only the column of the range's first cell is compared, plus the
								// cell's row against the first and last rows. For key "C1:C5",
								// cell "C3" gives column "C" and 1 <= 3 <= 5, so it matches, while
								// "D3" does not. A key without ':' splits into one part and acts
								// as a single-cell range.
								if (rightCellColunm.Equals(first) == true
									&& int.Parse(rightfirstRow) >= int.Parse(firstRow)
									&& int.Parse(rightfirstRow) <= int.Parse(lastRow))
								{
									formUla = kvp.Value.ToString();
									var needReplacelist = Common.GetCellReferenceOfFormula(formUla);
									// Each reference's row is shifted by the target cell's offset
									// from the range's first row, e.g. master "A1+B1" for cell "C3"
									// in range "C1:C5" becomes "A3+B3". Only the row shifts;
									// columns are never adjusted, so this holds for formulas
									// filled down a column.
									var rowOffset = int.Parse(rightfirstRow) - int.Parse(firstRow);
									formUla = ShiftReferenceRows(formUla, needReplacelist, rowOffset);
									break;
								}
							}

						}
						// JObject.Add throws on a repeated key, so the reference list must hold
						// distinct cells.
						retObj.Add(cellReference, formUla);
					}
				}
			}
			return retObj;
		}
		/// <summary>
		/// Rewrites each occurrence of the given references in the formula, moving its row by
		/// rowOffset, and returns the new text. Both formula methods call it.
		/// </summary>
		private static string ShiftReferenceRows(string formula, IEnumerable<string> references, int rowOffset)
		{
			// Alternatives are escaped and ordered longest first, so for references "A1" and "A10"
			// the regex tries "A10" first. Duplicates are dropped because they add nothing.
			var pattern = string.Join("|", references.Distinct().OrderByDescending(r => r.Length).Select(r => Regex.Escape(r)));
			// An empty alternation would match empty text at many positions, so the formula is
			// returned unchanged.
			if (pattern == "")
			{
				return formula;
			}
			// The lookbehind stops a match inside a longer name, such as "A1" within "AA1" or
			// "G10" within "LOG10". The lookahead stops "A1" from matching the start of "A12".
			return Regex.Replace(formula, "(?<![A-Za-z0-9_])(?:" + pattern + ")(?![0-9])", m =>
			{
				var col = m.Value.TrimEnd("0123456789".ToCharArray());
				// A column part ending in '$' means the row is absolute, as in "B$2", so the match
				// is kept as it is.
				if (col.EndsWith("$"))
				{
					return m.Value;
				}
				// Only the digits change, and a '$' before the column stays. With rowOffset 2,
				// "$A1" becomes "$A3" and "B4" becomes "B6".
				return col + (int.Parse(m.Value.Substring(col.Length)) + rowOffset);
			});
		}
		/// <summary>
		/// 获取符合输入参数的单元格范围的公式
		/// </summary>
		/// <param name="reference">公式的范围，例如A1:B1</param>
		/// <param name="refFormulas">分割后的单个公式，例如"B1-A1","C1+D1"</param>
		/// <returns>一个jObject，里面是(reference,list of formula)，例如(B1,JArray:[{"B1-A1","B1+B2"})，(C1,JArray:[{"C1-A1","C1+D2"})</returns>
		public static JObject GetReferenceFormula(
			string reference,
			JArray refFormulas
			)
		{
			// Produces the formulas expected for each cell by shifting the row of every relative
			// reference in each given formula (written for the range's first cell) by the target
			// cell's offset from that cell, e.g. "B1-A2" in "C1:C5" gives "B4-A5" for "C4".
			var retObj = new JObject();
			// The order of this list decides the base cell, because every offset is measured from
			// its first element.
			var referenceList = Common.GetCellReferences(reference);
			foreach (var rangeStr in referenceList)
			{
				var firstCell = referenceList.First();
				// For range "C1:C5" and cell "C4", the row parts are 4 and 1, so rowOffset is 3.
				var rowOffset = int.Parse(rangeStr.Substring(rangeStr.TrimEnd("0123456789".ToCharArray()).Length))
					- int.Parse(firstCell.Substring(firstCell.TrimEnd("0123456789".ToCharArray()).Length));
				var arrayFormula = new JArray();
				// Every cell gets the full list of formulas in the given order, each shifted
				// separately, so the arrays line up index by index across cells.
				foreach (var formula in refFormulas)
				{
					var needReplaceFormula = formula.ToString();
					var needReplacelist = Common.GetCellReferenceOfFormula(needReplaceFormula);
					needReplaceFormula = ShiftReferenceRows(needReplaceFormula, needReplacelist, rowOffset);
					arrayFormula.Add(needReplaceFormula);
				}

				retObj.Add(rangeStr, arrayFormula);
			}
			return retObj;
		}


		/// <summary>
		/// 获取工作簿的图片的Hash值
		/// </summary>
		/// <param name="doc">the target excel document</param>
		/// <param name="sheetName">工作簿的名字</param>
		/// <returns>返回该图片的Hash值 </returns>
		public static JObject GetTabImage(
			ref SpreadsheetDocument doc,
			string sheetName)
		{
			var retObj = new JObject();
			var worksheet = Common.GetWorksheet(ref doc, sheetName);
			if (worksheet != null)
			{
				// Only the first image part directly under the worksheet part is hashed, so a
				// sheet with several images reports just that one.
				var imagePart = worksheet.WorksheetPart.ImageParts.FirstOrDefault();
				if (imagePart != null)
				{
					retObj.Add(sheetName, Common.GetImageHash(imagePart));
				}
				else
				{
					// An empty string marks a sheet that was found but has no image. A sheet that
					// isn't found leaves the object empty.
					retObj.Add(sheetName, "");
				}
			}
			return retObj;
		}

		/// <summary>
		/// 取得工作簿的Tab颜色
		/// </summary>
		/// <param name="doc">要取得颜色的目标文件</param>
		/// <param name="sheetName">工作簿的名字，例如工作簿1或Sheet1</param>
		/// <param name="sheetOrder">工作簿的顺序号（从1开始），只在sheetName为空时用于查找工作簿</param>
		/// <returns>表示tab颜色的Json字符串</returns>
		public static JObject GetTabColor(
			ref SpreadsheetDocument doc,
			string sheetName,
			int sheetOrder
			)
		{
			// Each attribute of the tab color is checked on its own, so "color", "themeColor" and
			// "tint" may appear together.
			var retObj = new JObject();
			var worksheet = Common.GetWorksheet(ref doc, sheetName, sheetOrder);
			if (worksheet != null)
			{
				var properties = worksheet.SheetProperties;
				if (properties != null && properties.TabColor != null)
				{
					var tabColor = properties.TabColor;
					if (tabColor.Rgb != null)
					{
						// This is the raw ARGB hex text stored in the file.
						retObj.Add("color", tabColor.Rgb.ToString());
					}
					if (tabColor.Theme != null)
					{
						// The theme index is used as a position among the color scheme's child
						// elements; indexes 0 to 3 swap each light and dark pair against document
						// order. ElementAt throws if the index is past the end, and ThemePart
						// is dereferenced with no null check.
						var themeColorIndex = int.Parse(tabColor.Theme.ToString());
						var colorScheme = doc.WorkbookPart.ThemePart.Theme.ThemeElements.ColorScheme;
						if (colorScheme != null)
						{
							// Only an srgbClr child is read, so a scheme entry stored another way,
							// such as a system color, adds no themeColor key. For example, theme 1
							// reads element 0 and theme 5 reads element 5.
							var rgbColorModelHex = colorScheme.ElementAt(themeColorIndex < 4 ? themeColorIndex ^ 1 : themeColorIndex).Elements<DocumentFormat.OpenXml.Drawing.RgbColorModelHex>().FirstOrDefault();
							if (rgbColorModelHex != null)
							{
								var themeColor = rgbColorModelHex.Val.ToString();
								retObj.Add("themeColor", themeColor);
							}
						}

					}
					if (tabColor.Tint != null)
					{
						// Tint is a double, so it is added as a number rather than as text.
						var tint = tabColor.Tint.Value;
						retObj.Add("tint", tint);
					}
				}
			}
			return retObj;
		}
		/// <summary>
		/// 获取指定工作簿对应的RId值,该方法并不取得实际ID，应当通过DocumentFormat.OpenXml.Packaging.OpenXmlPartContainer.GetPartById()
		/// 传入该字符串真正取得ID
		/// </summary>
		/// <param name="doc">the target excel document</param>
		/// <param name="sheet1">第一个工作簿的名称，例如工作簿1</param>
		/// <param name="sheet2">第二个工作簿的名称，例如工作簿2</param>
		/// <returns> 返回一个JObject，里面包含sheet1和sheet2的Id值，以Key，Value方式存储 </returns>
		public static JObject GetSheetId(
			ref SpreadsheetDocument doc,
			string sheet1,
			string sheet2
			)
		{
			var retObj = new JObject();
			// Names are matched by substring, so "Sheet1" also matches "Sheet10". The null checks
			// keep the first match in workbook order for each key, and when sheet1 equals sheet2
			// only one key is written.
			foreach (var sheet in doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>())
			{
				if (sheet.Name.ToString().Contains(sheet1) && retObj[sheet1] == null)
				{
					retObj.Add(sheet1, sheet.Id.ToString());
				}
				if (sheet.Name.ToString().Contains(sheet2) && retObj[sheet2] == null)
				{
					retObj.Add(sheet2, sheet.Id.ToString());
				}

			}
			return retObj;
		}

		/// <summary>
		/// 获取图表数据系列引用之前的引用
		/// </summary>
		/// <param name="doc">the target excel document</param>
		/// <param name="sheetName">图表所在工作簿的名字</param>
		/// <returns>返回一个JObject，Key是图表系列名字， Value是具体引用 </returns>
		public static JObject GetChartSeriesReference(
			ref SpreadsheetDocument doc,
			string sheetName)
		{
			var retObj = new JObject();
			var worksheet = Common.GetWorksheet(ref doc, sheetName);
			if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null && worksheet.WorksheetPart.DrawingsPart.ChartParts.Count() > 0)
			{
				// Only the first chart part of the sheet's drawing, and the first Chart element in
				// it, are read.
				var chartSpace = worksheet.WorksheetPart.DrawingsPart.ChartParts.FirstOrDefault().ChartSpace;
				if (chartSpace != null && chartSpace.Elements<Chart>().Any())
				{
					var series = chartSpace.Elements<Chart>().FirstOrDefault().Descendants<SeriesText>();
					foreach (SeriesText seriestext in series)
					{
						// A series named by literal text has no StringReference and is skipped.
						if (seriestext.StringReference != null)
						{
							var stringReference = seriestext.StringReference;
							if (stringReference != null && stringReference.StringCache != null && stringReference.Formula != null)
							{
								// The key is the cached series name and the value is the formula
								// with its sheet prefix removed, e.g. "Sheet1!$B$1" gives "$B$1".
								// When two series share a name, the first one is kept.
								var key = stringReference.StringCache.InnerText;
								var reference = stringReference.Formula.Text.Split('!').Last();
								if (retObj[key] == null)
								{
									retObj.Add(key, reference);
								}
							}
						}
					}
				}
			}
			return retObj;
		}
		/// <summary>
		/// 获取图表数据系列引用之前引用的文本 
		/// </summary>
		/// <param name="doc">the target excel document</param>
		/// <param name="sheetName">图表所在工作簿的名字</param>
		/// <returns>返回一个JObject，Key是seriesText， Value是所有系列文本连接成的字符串 </returns>
		public static JObject GetChartSeriesText(
			ref SpreadsheetDocument doc,
			string sheetName)
		{
			var retObj = new JObject();
			var worksheet = Common.GetWorksheet(ref doc, sheetName);
			if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null && worksheet.WorksheetPart.DrawingsPart.ChartParts.Count() > 0)
			{
				var chartSpace = worksheet.WorksheetPart.DrawingsPart.ChartParts.FirstOrDefault().ChartSpace;
				if (chartSpace != null && chartSpace.Elements<Chart>().Any())
				{
					var seriesText = chartSpace.Elements<Chart>().FirstOrDefault().Descendants<SeriesText>();
					var seriesTextString = "";
					foreach (var text in seriesText)
					{
						// InnerText joins all text beneath each series text element. For a
						// referenced name, the formula and the cached value both end up in the
						// string, e.g. "Sheet1!$B$1" followed by "Sales".
						seriesTextString += text.InnerText;
					}
					// The key is written whenever the chart has a Chart element, holding an empty
					// string if there is no series text.
					retObj.Add("seriesText", seriesTextString);
				}
			}
			return retObj;
		}
		/// <summary>
		/// 获取图表类型
		/// </summary>
		/// <param name="doc">the target excel document</param>
		/// <param name="sheetName">图表所在工作簿的名字</param>
		/// <param name="chartOrder">在该工作簿中图表的顺序</param>
		/// <returns>返回一个JObject，key是chartType，value是具体类型，例如以下代码返回：{
		///																											"barChart": "DocumentFormat.OpenXml.Drawing.Charts.BarChart",
		///																											"barChartGrouping": "Standard",
		///																											"barDirection": "Column"
		///																										}
		///</returns>
		public static JObject GetChartType(
			ref SpreadsheetDocument doc,
			string sheetName,
			int chartOrder = 1)

		{
			var retObj = new JObject();
			// The worksheet lookup result goes straight into GetChartPart together with
			// chartOrder, and a null chart part gives an empty object.
			var chartPart = Common.GetChartPart(Common.GetWorksheet(ref doc, sheetName), chartOrder);
			if (chartPart != null)
			{
				// First throws when the chart space holds no plot area.
				var plotArea = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
				// Each chart type is tested on its own, so a combination chart adds keys for every
				// type it contains, and only the first chart of each type is read. Most values are
				// the CLR type name, followed by optional property keys.
				if (plotArea.Elements<BarChart>().Any())
				{
					var barChart = plotArea.Elements<BarChart>().First();
					retObj.Add("barChart", barChart.GetType().ToString());
					if (barChart.BarGrouping != null)
					{
						retObj.Add("barChartGrouping", barChart.BarGrouping.Val.ToString());
					}
					if (barChart.BarDirection != null)
					{
						retObj.Add("barDirection", barChart.BarDirection.Val.ToString());
					}
				}


				if (plotArea.Elements<Bar3DChart>().Any())
				{
					var bar3DChart = plotArea.Elements<Bar3DChart>().First();
					retObj.Add("bar3DChart", bar3DChart.GetType().ToString());
					if (bar3DChart.BarGrouping != null)
					{
						retObj.Add("barChartGrouping", bar3DChart.BarGrouping.Val.ToString());
					}
				}

				if (plotArea.Elements<LineChart>().Any())
				{
					var lineChart = plotArea.Elements<LineChart>().First();
					retObj.Add("lineChart", lineChart.GetType().ToString());
					if (lineChart.Grouping != null)
					{
						retObj.Add("lineChartGrouping", lineChart.Grouping.Val.ToString());
					}
				}

				if (plotArea.Elements<ScatterChart>().Any())
				{
					var scatterChart = plotArea.Elements<ScatterChart>().First();
					// Scatter and of-pie charts record their style or type value instead of a type
					// name, and add nothing when that child is absent.
					if (scatterChart.ScatterStyle != null)
					{
						retObj.Add("scatterChart", scatterChart.ScatterStyle.Val.InnerText);
					};
				}

				if (plotArea.Elements<PieChart>().Any())
				{
					var pieChart = plotArea.Elements<PieChart>().First();
					retObj.Add("pieChart", pieChart.GetType().ToString());
				}
				if (plotArea.Elements<Pie3DChart>().Any())
				{
					var pie3DChart = plotArea.Elements<Pie3DChart>().First();
					retObj.Add("pie3DChart", pie3DChart.GetType().ToString());
					if (pie3DChart.VaryColors != null)
					{
						retObj.Add("varyColors", pie3DChart.VaryColors.Val.ToString());
					}
				}
				if (plotArea.Elements<OfPieChart>().Any())
				{
					var ofPieChart = plotArea.Elements<OfPieChart>().First();
					if (ofPieChart.OfPieType != null)
					{
						retObj.Add("ofPieChart", ofPieChart.OfPieType.Val.ToString());
					}
				}
				if (plotArea.Elements<BubbleChart>().Any())
				{
					var bubbleChart = plotArea.Elements<BubbleChart>().First();
					retObj.Add("bubbleChart", bubbleChart.GetType().ToString());
				}
				if (plotArea.Elements<StockChart>().Any())
				{
					var stockChart = plotArea.Elements<StockChart>().First();
					retObj.Add("stockChart", stockChart.GetType().ToString());
					// These two keys only show that the element is present; their values are fixed
					// text.
					if (stockChart.Elements<HighLowLines>().Any())
					{
						retObj.Add("hiLowLines", "HighLowLines");
					}
					if (stockChart.Elements<UpDownBars>().Any())
					{
						retObj.Add("upDownBars", "UpDownBars");
					}
				}
			}
			return retObj;
		}
		/// <summary>
		/// 获取图表类型(用一种全面的方式)
		/// </summary>
		/// <param name="doc">the target excel document</param>
		/// <param name="sheetName">图表所在工作簿的名字</param>
		/// <param name="fromMarkerCol">图表的起始列</param>
		/// <param name="fromMarkerRow">图表的起始行</param>
		/// <param name="toMarkerCol">图表的终止列</param>
		/// <param name="toMarkerRow">图表的终止行</param>
		/// <returns>返回一个JObject，key是chartType，value是具体类型，例如以下代码返回：{
		///																											"barChart": Stacked
		///																										}
		///</returns>
		public static JObject GetChartType(
			ref SpreadsheetDocument doc,
			string sheetName,
			int fromMarkerCol,
			int fromMarkerRow,
			int toMarkerCol,
			int toMarkerRow)

		{
			var retObj = new JObject();
			// The chart is chosen by the from and to markers of its anchor rather than by order.
			// Only a bar chart's grouping is reported, under "barChart".
			var chartPart = Common.GetChartPartByRowsAndColumns(Common.GetWorksheet(ref doc, sheetName), fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);
			if (chartPart != null)
			{
				var plotArea = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
				if (plotArea.Elements<BarChart>().Any())
				{
					var barChart = plotArea.Elements<BarChart>().First();
					retObj.Add("barChart", barChart.BarGrouping.Val.ToString());
				}
			}
			return retObj;
		}
		/// <summary>
		/// 获取图表工作表中的图表类型
		/// </summary>
		/// <param name="doc">the target excel document</param>
		/// <param name="sheetName">图表工作表的名字</param>
		/// <param name="chartOrder">在该工作簿中图表的顺序</param>
		/// <returns>返回一个JObject，key是图表类型的属性，value是具体值，例如以下代码返回：{
		///																											"barChartGrouping": "Standard"
		///																										}
		///</returns>
		public static JObject GetChartTypeInChartSheet(
			ref SpreadsheetDocument doc,
			string sheetName, int chartOrder
			)
		{
			var retObj = new JObject();
			// Sheet names must match exactly here, unlike the substring match in GetSheetId.
			var sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
			if (sheet == null)
			{
				return retObj;
			}
			string relationshipId = sheet.Id.ToString();
			OpenXmlPart openXmlPart = doc.WorkbookPart.GetPartById(relationshipId);
			// The sheet's relationship id resolves to a part. Only a part whose type name contains
			// "ChartsheetPart" is read, so the name of an ordinary worksheet returns an empty
			// object.
			if (openXmlPart.GetType().ToString().Contains("ChartsheetPart"))
			{
				var charts = (openXmlPart as ChartsheetPart).DrawingsPart.ChartParts;
				// The first chart part of the chartsheet's drawing is used.
				var chartPart = charts.FirstOrDefault();
				if (chartPart != null)
				{
					var plotArea = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
					if (plotArea.Elements<BarChart>().Any())
					{
						var barChart = plotArea.Elements<BarChart>().First();
						retObj.Add("barChartGrouping", barChart.BarGrouping.Val.ToString());
					}
					if (plotArea.Elements<LineChart>().Any())
					{
						var lineChart = plotArea.Elements<LineChart>().First();
						retObj.Add("lineChartGrouping", lineChart.Grouping.Val.ToString());
					}
					if (plotArea.Elements<ScatterChart>().Any())
					{
						var scatterChart = plotArea.Elements<ScatterChart>().First();
						// The scatter key holds the type name, and the style goes under its own
						// key, unlike GetChartType, which puts the style under "scatterChart".
						retObj.Add("scatterPart", scatterChart.GetType().ToString());
						if (scatterChart.ScatterStyle != null)
						{
							retObj.Add("scatterChartStyle", scatterChart.ScatterStyle.Val.ToString());
						}
					}

				}
			}
			return retObj;
		}
	}
}
