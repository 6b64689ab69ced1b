/*
 * Reads formatting, protection, view, slicer and chart settings out of an open SpreadsheetDocument
 * and returns each result as a flat JObject keyed by cell reference or property name. Each method
 * finds its sheet through Common.GetWorksheet and then walks the Open XML tree: the comments part,
 * the stylesheet's cell formats, workbook and sheet views, slicer cache parts, or the chart part
 * chosen by Common.GetChartPart. In most cases it takes the first matching element. A missing
 * attribute usually comes back as an empty string, while a missing part either leaves the object
 * empty or triggers a per-method fallback. The methods share no state and can be called in any
 * order.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Charts;
using Color = DocumentFormat.OpenXml.Spreadsheet.Color;
using Protection = DocumentFormat.OpenXml.Spreadsheet.Protection;
using Chart = DocumentFormat.OpenXml.Drawing.Charts.Chart;
using PlotArea = DocumentFormat.OpenXml.Drawing.Charts.PlotArea;
using NumberingFormat = DocumentFormat.OpenXml.Drawing.Charts.NumberingFormat;
using Formula = DocumentFormat.OpenXml.Drawing.Charts.Formula;
using Values = DocumentFormat.OpenXml.Drawing.Charts.Values;
using ShapeProperties = DocumentFormat.OpenXml.Drawing.Charts.ShapeProperties;
using BlipFill = DocumentFormat.OpenXml.Drawing.BlipFill;
using TabularSlicerCacheItem = DocumentFormat.OpenXml.Office2010.Excel.TabularSlicerCacheItem;

namespace Excel
{
	public partial class GetPrs
	{
		//GetCellCommentTextColor
		public static JObject GetCellCommentTextColor(ref SpreadsheetDocument doc, string sheetName, string reference)
		{
			// Holds at most one entry, keyed by the given reference, and stays empty when the
			// sheet, the comments part or a matching comment is missing.
			JObject result = new JObject();
			Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
			if (worksheet != null)
			{
				WorksheetCommentsPart worksheetCommentsPart = worksheet.WorksheetPart.WorksheetCommentsPart;
				if (worksheetCommentsPart != null)
				{
					// The match is an exact string comparison, so "a1" does not find a comment
					// stored as "A1". Only the first comment with that reference is used.
					Comment comment = (from c in worksheetCommentsPart.Comments.CommentList.Elements<Comment>()
					                   where c.Reference.ToString() == reference
					                   select c).FirstOrDefault<Comment>();
					if (comment != null)
					{
						if (comment.Descendants<Color>().Any<Color>())
						{
							// Takes the first Color anywhere inside the comment's rich text and
							// reports its Indexed palette number. A colour given only as rgb or
							// theme has no Indexed value and gives "".
							result.Add(reference, comment.Descendants<Color>().FirstOrDefault<Color>().Indexed?.ToString() ?? "");
						}
						else
						{
							result.Add(reference, "");
						}
					}
				}
			}
			return result;
		}
		
		//GetCellWrapText
		public static JObject GetCellWrapText(ref SpreadsheetDocument doc, string sheetName, string reference)
		{
			JObject result = new JObject();
			Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
			if (worksheet != null)
			{
				// Each reference yielded by Common.GetCellReferences gets its own key. Cells that
				// are absent or have no StyleIndex are left out of the result entirely rather than
				// reported as "".
				foreach (string reference2 in Common.GetCellReferences(reference))
				{
					Cell cell = Common.GetCell(ref worksheet, reference2);
					if (cell != null && cell.StyleIndex != null)
					{
						// StyleIndex is a zero-based position in the stylesheet's cellXfs list, so
						// StyleIndex 3 selects the fourth CellFormat. An index past the end of the
						// list throws from ElementAt instead of returning null.
						int index = int.Parse(cell.StyleIndex.ToString());
						CellFormat cellFormat = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(index);
						if (cellFormat != null && cellFormat.Elements<Alignment>().Any<Alignment>() && cellFormat.Elements<Alignment>().FirstOrDefault<Alignment>().WrapText != null)
						{
							// Only the first Alignment child is read. The value is the attribute's
							// text form, and a format with no alignment or no wrapText attribute
							// gives "".
							string value = cellFormat.Elements<Alignment>().FirstOrDefault<Alignment>().WrapText.ToString();
							result.Add(reference2, value);
						}
						else
						{
							result.Add(reference2, "");
						}
					}
				}
			}
			return result;
		}
		
		
		//GetCellProtection
		public static JObject GetCellProtection(ref SpreadsheetDocument doc, string sheetName, string reference)
		{
			JObject result = new JObject();
			Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
			if (worksheet != null)
			{
				foreach (string reference2 in Common.GetCellReferences(reference))
				{
					Cell cell = Common.GetCell(ref worksheet, reference2);
					if (cell != null && cell.StyleIndex != null)
					{
						int index = int.Parse(cell.StyleIndex.ToString());
						CellFormat cellFormat = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(index);
						// Reads the Hidden flag of the format's Protection child, which hides
						// formulas once the sheet is protected, not the Locked flag. The
						// StyleIndex lookup works as in GetCellWrapText.
						if (cellFormat != null && cellFormat.Elements<Protection>().Any<Protection>() && cellFormat.Elements<Protection>().FirstOrDefault<Protection>().Hidden != null)
						{
							string value = cellFormat.Elements<Protection>().FirstOrDefault<Protection>().Hidden.ToString();
							result.Add(reference2, value);
						}
						else
						{
							result.Add(reference2, "");
						}
					}
				}
			}
			return result;
		}
		
		
		//GetShowSheetTabs
		public static JObject GetShowSheetTabs(ref SpreadsheetDocument doc)
		{
			JObject result = new JObject();
			// Only the first bookView is consulted. The ShowSheetTabs key is written only when the
			// attribute is present, so an empty object means the file leaves it at its default.
			WorkbookView workbookView = (from x in doc.WorkbookPart.Workbook.Descendants<WorkbookView>()
			                             select x).FirstOrDefault<WorkbookView>();
			if (workbookView != null && workbookView.ShowSheetTabs != null)
			{
				result.Add("ShowSheetTabs", workbookView.ShowSheetTabs.Value.ToString());
			}
			return result;
		}
		
		//GetCurrentTabSelected
		public static JObject GetCurrentTabSelected(ref SpreadsheetDocument doc)
		{
			JObject result = new JObject();
			// Walks the sheets in workbook order and stops at the first one whose first SheetView
			// carries a TabSelected attribute. Presence of the attribute decides the match, not
			// its value.
			foreach (Sheet sheet in doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>())
			{
				string text = sheet.Name.ToString();
				Worksheet worksheet = Common.GetWorksheet(ref doc, text);
				if (worksheet != null && worksheet.SheetViews != null)
				{
					SheetView sheetView = (from x in worksheet.SheetViews.Elements<SheetView>()
					                       select x).FirstOrDefault<SheetView>();
					if (sheetView != null && sheetView.TabSelected != null)
					{
						result.Add("sheetName", text);
						result.Add("TabSelected", sheetView.TabSelected.ToString());
						break;
					}
				}
			}
			return result;
		}
		
		//GetSlicerCachePart
		public static JObject GetSlicerCachePart(ref SpreadsheetDocument doc)
		{
			JObject result = new JObject();
			string value = "";
			// Only the first slicer cache part is examined. With no part or no definition, Atom is
			// still added as "".
			SlicerCachePart slicerCachePart = (from x in doc.WorkbookPart.SlicerCacheParts
			                                   select x).FirstOrDefault<SlicerCachePart>();
			if (slicerCachePart != null && slicerCachePart.SlicerCacheDefinition != null)
			{
				foreach (TabularSlicerCacheItem tabularSlicerCacheItem in slicerCachePart.SlicerCacheDefinition.Descendants<TabularSlicerCacheItem>())
				{
					if (tabularSlicerCacheItem.Atom != null)
					{
						// Atom indices from every tabular item are concatenated with no separator,
						// so items with atoms 0, 1 and 2 give "012".
						value += tabularSlicerCacheItem.Atom.ToString();
					}
				}
			}
			result.Add("Atom", value);
			return result;
		}
		
		//GetSheetProtection
		public static JObject GetSheetProtection(ref SpreadsheetDocument doc, string sheetName)
		{
			JObject result = new JObject();
			Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
			// The four keys are written only when a sheetProtection element exists; otherwise the
			// object is empty. Each attribute that is absent is reported as "".
			if (worksheet != null && worksheet.Elements<SheetProtection>().Any<SheetProtection>())
			{
				if (worksheet.Elements<SheetProtection>().FirstOrDefault<SheetProtection>().Password != null)
				{
					// This is the hash text stored in the file, not the password as typed.
					string value = worksheet.Elements<SheetProtection>().FirstOrDefault<SheetProtection>().Password.InnerText;
					result.Add("Password", value);
				}
				else
				{
					result.Add("Password", "");
				}
				
				// Sheet, Objects and Scenarios are read the same way, each time from the first
				// sheetProtection element.
				if (worksheet.Elements<SheetProtection>().FirstOrDefault<SheetProtection>().Sheet != null)
				{
					string value = worksheet.Elements<SheetProtection>().FirstOrDefault<SheetProtection>().Sheet.InnerText;
					result.Add("Sheet", value);
				}
				else
				{
					result.Add("Sheet", "");
				}
				if (worksheet.Elements<SheetProtection>().FirstOrDefault<SheetProtection>().Objects != null)
				{
					string value = worksheet.Elements<SheetProtection>().FirstOrDefault<SheetProtection>().Objects.InnerText;
					result.Add("Objects", value);
				}
				else
				{
					result.Add("Objects", "");
				}
				if (worksheet.Elements<SheetProtection>().FirstOrDefault<SheetProtection>().Scenarios != null)
				{
					string value = worksheet.Elements<SheetProtection>().FirstOrDefault<SheetProtection>().Scenarios.InnerText;
					result.Add("Scenarios", value);
				}
				else
				{
					result.Add("Scenarios", "");
				}
			}
			return result;
		}
		
		//GetPie3DChart
		public static JObject GetPie3DChart(ref SpreadsheetDocument doc, string sheetName)
		{
			JObject result = new JObject();
			Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
			if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
			{
				// Only the chart part that Common.GetChartPart returns for index 1 is examined.
				// The other chart methods below use the same call.
				ChartPart chartPart = Common.GetChartPart(worksheet, 1);
				if (chartPart != null)
				{
					// First throws if the chart space has no chart element, so the later Any
					// checks do not cover that case.
					Chart chart = chartPart.ChartSpace.Elements<Chart>().First<Chart>();
					if (chart.Elements<PlotArea>().Any<PlotArea>())
					{
						PlotArea plotArea = chart.Elements<PlotArea>().First<PlotArea>();
						if (plotArea.Descendants<CategoryAxisData>().Any<CategoryAxisData>())
						{
							CategoryAxisData categoryAxisData = plotArea.Descendants<CategoryAxisData>().First<CategoryAxisData>();
							// Descendants searches across all series, so with several series only
							// the first series' ranges are returned. For example,
							// "Sheet1!$A$2:$A$5" is the category formula.
							result.Add("CategoryAxisData", categoryAxisData.Descendants<Formula>().First<Formula>().InnerText);
						}
						if (plotArea.Descendants<Values>().Any<Values>())
						{
							Values values = plotArea.Descendants<Values>().First<Values>();
							result.Add("Values", values.Descendants<Formula>().First<Formula>().InnerText);
						}
					}
				}
			}
			// The fallback runs only when nothing was found. If just one of the two keys was
			// added, the other key stays absent.
			if (result.Count == 0)
			{
				  result.Add("CategoryAxisData", "");
				  result.Add("Values", "");
			}
			return result;
		}
		
		//GetPie3DChartDataLabels
		public static JObject GetPie3DChartDataLabels(ref SpreadsheetDocument doc, string sheetName)
		{
			JObject result = new JObject();
			Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
			if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
			{
				ChartPart chartPart = Common.GetChartPart(worksheet, 1);
				if (chartPart != null)
				{
					Chart chart = chartPart.ChartSpace.Elements<Chart>().First<Chart>();
					if (chart.Elements<PlotArea>().Any<PlotArea>())
					{
						PlotArea plotArea = chart.Elements<PlotArea>().First<PlotArea>();
						if (plotArea.Descendants<PieChartSeries>().Any<PieChartSeries>())
						{
							PieChartSeries pieChartSeries = plotArea.Descendants<PieChartSeries>().First<PieChartSeries>();
							if (pieChartSeries.Descendants<NumberingFormat>().Any<NumberingFormat>())
							{
								NumberingFormat numberingFormat = pieChartSeries.Descendants<NumberingFormat>().First<NumberingFormat>();
								// The first numFmt anywhere under the first pie series is used, so
								// it may come from that series' data labels.
								result.Add("numberingFormat",numberingFormat.FormatCode.InnerText);
							}
							if (pieChartSeries.Descendants<ShowValue>().Any<ShowValue>())
							{
								ShowValue showValue = pieChartSeries.Descendants<ShowValue>().First<ShowValue>();
								result.Add("showValue", showValue.Val.InnerText);
							}
							if (pieChartSeries.Descendants<ShowPercent>().Any<ShowPercent>())
							{
								ShowPercent showPercent = pieChartSeries.Descendants<ShowPercent>().First<ShowPercent>();
								result.Add("showPercent", showPercent.Val.InnerText);
							}
						}
					}
				}
			}
			// The fallback supplies numberingFormat and showPercent but no showValue key.
			if (result.Count == 0)
			{
				  result.Add("numberingFormat", "");
				  result.Add("showPercent", "");
			}
			return result;
		}
		
		//GetChartNumOfBarChart
		public static JObject GetChartNumOfBarChart(ref SpreadsheetDocument doc, string sheetName)
		{
			JObject result = new JObject();
			Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
			if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
			{
				ChartPart chartPart = Common.GetChartPart(worksheet, 1);
				if (chartPart != null)
				{
					Chart chart = chartPart.ChartSpace.Elements<Chart>().First<Chart>();
					if (chart.Elements<PlotArea>().Any<PlotArea>())
					{
						PlotArea plotArea = chart.Elements<PlotArea>().First<PlotArea>();
						if (plotArea.Elements<BarChart>().Any<BarChart>())
						{
							// Only barChart elements that are direct children of the plot area are
							// counted. This branch stores an integer, so two bar charts give the
							// number 2, while the else branch stores the string "0".
							result.Add("BarChartNum", plotArea.Elements<BarChart>().Count<BarChart>());
						}
						else
						{
							result.Add("BarChartNum", "0");
						}
						
					}
				}
			}
			// "" means no chart part or plot area was reached, which is distinct from "0" (a plot
			// area with no bar chart).
			if (result.Count == 0)
			{
				  result.Add("BarChartNum", "");
			}
			return result;
		}
		
		//GetChartShapeProperties
		public static JObject GetChartShapeProperties(ref SpreadsheetDocument doc, string sheetName, bool isBlipFill = false)
		{
			JObject result = new JObject();
			Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
			if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
			{
				ChartPart chartPart = Common.GetChartPart(worksheet, 1);
				if (chartPart != null)
				{
					ShapeProperties shapeProperties = chartPart.ChartSpace.Elements<ShapeProperties>().FirstOrDefault<ShapeProperties>();
					// Only the chart space's own spPr is checked, not the plot area's. When
					// isBlipFill is false or there is no picture fill, the object stays empty
					// rather than reporting false.
					if (isBlipFill && shapeProperties != null && shapeProperties.Elements<BlipFill>().Any<BlipFill>())
					{
						result.Add("BlipFill_has", true);
					}
				}
			}
			return result;
		}
	}
}
