/*
 * Gathers facts from a spreadsheet into a shared JObject: the number format and scaling of the
 * value axes in the chart on sheet 5月, the results of formula cells on 9月, and the layout of the
 * pivot tables on 工资数据分析. Each method receives the document and the result object by reference and
 * only adds or sets keys on it. The pivot-table methods find their table by testing whether its
 * location reference text contains "A6" or "H6". They then read the pivot definition, its cache
 * definition or sheet cells through GetPrs.GetCellValue. Newtonsoft's JObject.Add throws when a
 * key already exists, so a method that uses Add can add a given key only once per result object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Charts;
using Drawing = DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json;
using System.Runtime.InteropServices;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using Field = DocumentFormat.OpenXml.Spreadsheet.Field;
using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
	partial class question_143452
	{
		/// <summary>
		/// Returns the elements that say where the pivot cache's data comes from: every range set
		/// of a consolidation source, otherwise the single worksheet source, otherwise an empty
		/// sequence, so callers can loop without testing for null.
		/// </summary>
		private static IEnumerable<OpenXmlElement> GetCacheSourceElements(CacheSource source)
		{
			if (source.Consolidation != null)
				return source.Consolidation.RangeSets;
			if (source.WorksheetSource != null)
				return new OpenXmlElement[] { source.WorksheetSource };
			return Enumerable.Empty<OpenXmlElement>();
		}
		/// <summary>
		/// 工作表“5月”图表的左侧数值轴数字格式不含小数
		/// </summary>
		/// <param name="doc"></param>
		/// <param name="values"></param>
		internal void CheckLeftAxisNumberFormat(ref SpreadsheetDocument doc, ref JObject values)
		{
			JObject arrydata = new JObject();
			var worksheet = Common.GetWorksheet(ref doc, "5月");
			if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
			{
				// Takes the chart part that Common.GetChartPart returns for position 1. With no
				// drawings part or no chart part, nothing is recorded.
				var chartpart = Common.GetChartPart(worksheet, 1);
				if (chartpart != null)
				{
					// First throws if the chart space has no plot area.
					var plotarea = chartpart.ChartSpace.Descendants<PlotArea>().First();
					ValueAxis valueaxis = null;
					// Only the axis drawn on the left is checked; the dual-axis chart's right axis
					// is handled in CollectRightAxisScaling.
					valueaxis = plotarea.Elements<ValueAxis>().Where<ValueAxis>(c => c.AxisPosition.Val.ToString() == "l").FirstOrDefault();
					// A format code without a period, such as "0" or "#,##0", shows no decimals
					// and records formatcode = true. A code like "0.00", or a chart with no left
					// axis, records nothing, so the key is simply absent.
					if (valueaxis != null && !valueaxis.NumberingFormat.FormatCode.InnerText.Contains("."))
					{
						values.Add("formatcode", true);
					}
				}
			}
		}

		internal void CollectRightAxisScaling(ref SpreadsheetDocument doc, ref JObject values)
		{
			WorksheetPart worksheetpart = Common.GetWorksheetPart(ref doc, "5月");
			DocumentFormat.OpenXml.Drawing.Charts.Chart chart = null;
			if (worksheetpart != null && worksheetpart.DrawingsPart != null && worksheetpart.DrawingsPart.ChartParts.Any())
			{
				// Only the first chart part of the sheet's drawing is examined, and only its first
				// chart element.
				ChartPart chartpart = worksheetpart.DrawingsPart.ChartParts.First();
				if (chartpart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().Any())
				{
					chart = chartpart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().First();
				}
			}
			if (chart != null && chart.Descendants<ValueAxis>().Any())
			{
				// Selects the value axis positioned on the right ("r"); only the first such axis
				// is used.
				var valuAxis = chart.Descendants<ValueAxis>().Where(VA => VA.AxisPosition.Val.ToString() == "r").FirstOrDefault();
				if (valuAxis != null && valuAxis.Scaling != null)
				{
					// Each child of scaling (for example orientation, max or min) gives one key
					// per attribute, named child_attribute. A max element with val 5000 stores
					// "max_val" = "5000". The indexer overwrites, so repeated names don't throw.
					foreach (var element in valuAxis.Scaling)
					{
						if (element.HasAttributes)
						{
							foreach (var attribute in element.GetAttributes())
							{
								values[element.LocalName + "_" + attribute.LocalName] = attribute.Value.ToString();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 	工作表“9月”单元格C26:C29中含公式的单元格的运行结果
		/// </summary>
		/// <param name="doc"></param>
		/// <param name="values"></param>
		internal void CollectSeptemberStatistics(ref SpreadsheetDocument doc, ref JObject values)
		{
			// Values are looked up by the same keys as the formulas. A value is kept only when its
			// key also has a formula, so constant cells in C26:C29 are left out.
			var expression = GetPrs.GetCellFormula(ref doc, "9月", "C26:C29");
			var retValue = GetPrs.GetCellValue(ref doc, "9月", "C26:C29", true);
			foreach (KeyValuePair<string, JToken> item in retValue)
			{
				if (expression[item.Key] != null)
					values.Add(item.Key, item.Value);
			}
		}

		/// <summary>
		/// 工作表“工资数据分析”单元格A6中数据透视表的数据源区域
		/// </summary>
		/// <param name="doc"></param>
		/// <param name="values"></param>
		internal void CollectPivotTableA6Source(ref SpreadsheetDocument doc, ref JObject values)
		{
			var sheet = Common.GetWorksheet(ref doc, "工资数据分析");
			if (sheet != null)
			{
				var sheetPart = sheet.WorksheetPart;
				if (sheetPart.PivotTableParts.Count() >= 1)
				{
					DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart = null;
					if (sheetPart != null)
						foreach (DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart1 in sheetPart.PivotTableParts)
							if (pivottablepart1.PivotTableDefinition.Location.Reference.ToString().Contains("A6"))
							{
								pivottablepart = pivottablepart1;
								break;
							}
					if (pivottablepart != null)
					{
						foreach (OpenXmlElement element in GetCacheSourceElements(pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheSource))
						{
							// Splitting the element's XML on spaces gives attribute tokens such as
							// ref="A1:R17" and sheet="9月". The last token holding each attribute
							// name is kept verbatim, quotes included.
							string[] sets = element.OuterXml.Split(' ');
							string rst = "";
							string sheetst = "";
							foreach (string et in sets)
							{
								if (et.Contains("ref="))
									rst = et;
								if (et.Contains("sheet="))
									sheetst = et;
								// When the source is sheet 9月 with range A1:R17 or A1:R21, the ref
								// token is replaced by "true". The check runs after every token,
								// so it works whichever of ref or sheet comes first.
								if (sheetst == "sheet=\"9月\"" && (rst == "ref=\"A1:R17\"" || rst == "ref=\"A1:R21\""))
								{
									rst = "true";
								}
							}
							// The key is the raw sheet token. A matching source stores sheet="9月"
							// → "true", while range A1:R30 would store sheet="9月" → ref="A1:R30".
							values.Add(sheetst, rst);
						}
					}
				}
			}
		}

		/// <summary>
		/// 工作表“工资数据分析”单元格A6中数据透视表的总计、行字段、列字段及其显示项
		/// </summary>
		/// <param name="doc"></param>
		/// <param name="values"></param>
		internal void CollectPivotTableA6Fields(ref SpreadsheetDocument doc, ref JObject values)
		{
			var runKeyValues1 = GetPrs.GetCellValue(ref doc, "工资数据分析", "A7:G7", true);
			WorksheetPart wsPart = Common.GetWorksheetPart(ref doc, "工资数据分析");
			var row0 = GetPrs.GetCellValue(ref doc, "工资数据分析", "A6:A26", true);     //取出A6:A26 所有列值
			// 总计 is set to false if any cell in A6:A26 holds exactly the text 总计. The scan stops
			// at the first match.
			foreach (KeyValuePair<string, JToken> item1 in row0)
			{
				if (item1.Value.ToString() == "总计")
				{
					values.Add("总计", false);
					break;
				}

			}
			// The indexer returns null for a missing key, so true is written only when the scan
			// above added nothing.
			if (values["总计"] == null)
			{
				values["总计"] = true;
			}
			// Repeats the same scan under the key 总计1, so 总计1 ends with the same value as 总计.
			foreach (KeyValuePair<string, JToken> item1 in row0)
			{
				if (item1.Value.ToString() == "总计")
				{
					values.Add("总计1", false);
					break;
				}

			}
			if (values["总计1"] == null)
			{
				values["总计1"] = true;
			}
			DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart = null;
			if (wsPart != null)
				foreach (DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart1 in wsPart.PivotTableParts)
					if (pivottablepart1.PivotTableDefinition.Location.Reference.ToString().Contains("A6"))
					{
						pivottablepart = pivottablepart1;
						break;
					}
			if (pivottablepart != null)
			{
				IEnumerable<CacheField> cachefields = null;
				if (pivottablepart.PivotTableCacheDefinitionPart != null && pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
				{
					// cachefields stays null when the pivot has no cache definition.
					cachefields = pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();
				}
				var ColFields = pivottablepart.PivotTableDefinition.ColumnFields;
				if (ColFields != null)
				{
					var col = ColFields.Elements<Field>();
					int count = col.Count();
					for (int i = 0; i < count; i++)
					{
						// Negative indexes name no cache field and are skipped; the format uses -2
						// for the Values pseudo-field. Because i still counts skipped entries,
						// keys can have gaps: column fields -2 then 3 record only col1.
						int x = int.Parse(col.ElementAt(i).Index.ToString());
						if (x < 0)
							continue;
						// A field index is a position in the cache's field list, so ElementAt maps
						// it to the field's name.
						var field = cachefields.ElementAt(x);
						values.Add("col" + i.ToString(), field.Name.ToString());
					}
				}
				else
				{
					// With no column fields at all, col0 is set to "none" so the key always exists
					// in that case.
					values.Add("col0", "none");
				}
				var RowFields = pivottablepart.PivotTableDefinition.RowFields;
				if (RowFields != null)
				{
					var row = RowFields.Elements<Field>();
					int count = row.Count();
					for (int i = 0; i < count; i++)
					{
						// Same rule as for columns, producing row0, row1 and so on from the row
						// field list.
						int x = int.Parse(row.ElementAt(i).Index.ToString());
						if (x < 0)
							continue;
						var field = cachefields.ElementAt(x);
						values.Add("row" + i.ToString(), field.Name.ToString());
					}
				}
				//PivotFields
				var PivotFields = pivottablepart.PivotTableDefinition.PivotFields;
				if (PivotFields != null)
				{
					var fields = PivotFields.Elements<PivotField>();
					if (fields != null)
					{
						int fieldCount = fields.Count();
						for (int i = 0; i < fieldCount; i++)
						{
							var field = fields.ElementAt(i);
							// The axis is compared by its XML text, so only fields placed on the
							// row axis are listed here.
							if (field.Axis != null && field.Axis.ToString() == "axisRow")
							{
								var items = field.Items.Elements<Item>();

								ArrayList arr = new ArrayList();
								foreach (var item in items)
								{
									// Hidden items are skipped, so only the labels still shown are
									// recorded. An item's index points into that field's shared
									// items.
									if (item.Hidden == null && item.Index != null)
									{
										// Pivot field i and cache field i describe the same source
										// column, so the item index is looked up in cache field
										// i's shared items. Shared items that are not strings,
										// such as numbers, are dropped by the cast.
										int index = int.Parse(item.Index.ToString());
										Console.WriteLine(index);
										StringItem stringitem = cachefields.ElementAt(i).SharedItems.ElementAt(index) as StringItem;
										if (stringitem != null && stringitem.Val != null)
										{
											arr.Add(stringitem.Val.ToString());
										}
									}
								}

								// Sorting makes the result independent of item order in the file.
								// Keys join the sorted position and the field position as digits,
								// so the labels of field 2 become keys 02, 12 and 22.
								arr.Sort();
								int j = 0;
								foreach (var ele in arr)
								{
									values.Add(j.ToString() + i.ToString(), ele.ToString());
									j++;
								}
							}
						}
					}
				}
				if (PivotFields != null)
				{
					var fields = PivotFields.Elements<PivotField>();
					if (fields != null)
					{
						int fieldCount = fields.Count();
						for (int i = 0; i < fieldCount; i++)
						{
							var field = fields.ElementAt(i);
							// Same procedure for fields on the column axis, with keys prefixed
							// "col": the labels of field 1 become col01, col11 and so on.
							if (field.Axis != null && field.Axis.ToString() == "axisCol")
							{
								var items = field.Items.Elements<Item>();
								ArrayList arr = new ArrayList();
								foreach (var item in items)
								{
									if (item.Hidden == null && item.Index != null)
									{
										int index = int.Parse(item.Index.ToString());
										Console.WriteLine(index);
										StringItem stringitem = cachefields.ElementAt(i).SharedItems.ElementAt(index) as StringItem;
										if (stringitem != null && stringitem.Val != null)
										{
											arr.Add(stringitem.Val.ToString());
										}
									}
								}

								arr.Sort();
								{
									int j = 0;
									foreach (var ele in arr)
									{
										values.Add("col" + j.ToString() + i.ToString(), ele.ToString());
										j++;
									}
								}
							}
						}
					}
				}
			}

		}
		/// <summary>
		/// 工作表“工资数据分析”单元格A6中有数据透视表时，取单元格A6的值
		/// </summary>
		/// <param name="doc"></param>
		/// <param name="values"></param>
		internal void CollectPivotTableA6CellA6(ref SpreadsheetDocument doc, ref JObject values)
		{
			var sheet = Common.GetWorksheet(ref doc, "工资数据分析");

			if (sheet != null)
			{
				var sheetPart = sheet.WorksheetPart;
				if (sheetPart.PivotTableParts.Count() >= 1)
				{
					if (sheetPart != null)
						foreach (DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart in sheetPart.PivotTableParts)
							if (pivottablepart.PivotTableDefinition.Location.Reference.ToString().Contains("A6"))
							{
								var runKeyValues = GetPrs.GetCellValue(ref doc, "工资数据分析", "A6", true);
								foreach (KeyValuePair<string, JToken> item in runKeyValues)
									values.Add(item.Key, item.Value);
							}
				}
			}
		}
		/// <summary>
		/// 2、选择数据透视表的可选字段列表中“出勤天数”字段前的复选框
		/// </summary>
		/// <param name="doc"></param>
		/// <param name="values"></param>
		internal void CollectPivotTableA6CellA7(ref SpreadsheetDocument doc, ref JObject values)
		{
			var sheet = Common.GetWorksheet(ref doc, "工资数据分析");

			if (sheet != null)
			{
				var sheetPart = sheet.WorksheetPart;
				if (sheetPart.PivotTableParts.Count() >= 1)
				{
					if (sheetPart != null)
						foreach (DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart in sheetPart.PivotTableParts)
							if (pivottablepart.PivotTableDefinition.Location.Reference.ToString().Contains("A6"))
							{
								var runKeyValues = GetPrs.GetCellValue(ref doc, "工资数据分析", "A7", true);
								foreach (KeyValuePair<string, JToken> item in runKeyValues)
									values.Add(item.Key, item.Value);
							}
				}
			}
		}

		/// <summary>
		///  (1)在工作表“工资数据分析”的单元格A6中插入数据透视表；                     
		/// </summary>
		/// <param name="doc"></param>
		/// <param name="values"></param>
		internal void CollectPivotTableA6CellB6(ref SpreadsheetDocument doc, ref JObject values)
		{
			var sheet = Common.GetWorksheet(ref doc, "工资数据分析");

			if (sheet != null)
			{
				var sheetPart = sheet.WorksheetPart;
				if (sheetPart.PivotTableParts.Count() >= 1)
				{
					if (sheetPart != null)
						foreach (DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart in sheetPart.PivotTableParts)
							if (pivottablepart.PivotTableDefinition.Location.Reference.ToString().Contains("A6"))
							{
								var runKeyValues = GetPrs.GetCellValue(ref doc, "工资数据分析", "B6", true);
								foreach (KeyValuePair<string, JToken> item in runKeyValues)
									values.Add(item.Key, item.Value);
							}
				}
			}
		}

		internal void CollectPivotTableA6SubTotal(ref SpreadsheetDocument doc, ref JObject values)
		{

			var sheet = Common.GetWorksheet(ref doc, "工资数据分析");
			if (sheet != null)
			{
				var sheetPart = sheet.WorksheetPart;
				if (sheetPart != null)
				{
					foreach (PivotTablePart pivotPart in sheetPart.PivotTableParts)
					{
						PivotTableDefinition pivotDefinition = pivotPart.PivotTableDefinition;
						if (pivotDefinition.Location.Reference.ToString().Contains("A6"))
						{
							DataFields datafields = pivotDefinition.DataFields;
							// Only the first data field of the matching pivot table is examined.
							if (datafields != null && datafields.Count() >= 0)
							{
								var Items = datafields.Elements<DataField>();
								DataField dataItem = Items.ElementAt(0);
								// A written subtotal is stored as its XML text, for example
								// "average". When the attribute is absent the format's default
								// applies, which is recorded here as "Sum".
								if (dataItem.Subtotal != null)
								{
									values.Add("dataFieldSubTotal", dataItem.Subtotal.ToString());
								}
								else
								{
									values.Add("dataFieldSubTotal", "Sum");
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// 工作表“工资数据分析”单元格H6中数据透视表的数据源区域
		/// </summary>
		/// <param name="doc"></param>
		/// <param name="values"></param>
		internal void CollectPivotTableH6Source(ref SpreadsheetDocument doc, ref JObject values)
		{
			var sheet = Common.GetWorksheet(ref doc, "工资数据分析");
			if (sheet != null)
			{
				var sheetPart = sheet.WorksheetPart;
				if (sheetPart.PivotTableParts.Count() >= 1)
				{
					DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart = null;
					if (sheetPart != null)
						foreach (DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart1 in sheetPart.PivotTableParts)
							if (pivottablepart1.PivotTableDefinition.Location.Reference.ToString().Contains("H6"))
							{
								pivottablepart = pivottablepart1;
								break;
							}
					if (pivottablepart != null)
					{
						foreach (OpenXmlElement element in GetCacheSourceElements(pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheSource))
						{
							string[] sets = element.OuterXml.Split(' ');
							string rst = "";
							string sheetst = "";
							foreach (string et in sets)
							{
								if (et.Contains("ref="))
									rst = et;
								if (et.Contains("sheet="))
									sheetst = et;
							}
							// Unlike the A6 version, the raw sheet and ref tokens are stored
							// without being compared to an expected range, e.g. sheet="9月" →
							// ref="A1:R21".
							values.Add(sheetst, rst);
						}
					}
				}
			}
		}
	}
}
