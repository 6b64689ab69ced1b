/*
 * Reads print setup, sheet position, cell text, sort, pivot table, chart, sparkline and slicer
 * settings from an open spreadsheet package and returns each result as a new JObject. Most methods
 * find the worksheet by name through Common.GetWorksheet and then walk one branch of the OpenXML
 * tree. Keys are usually added only for attributes that are present, so absent data tends to show
 * up as a missing key. A few methods instead fill in defaults such as "none", "", false or 0. The
 * cell-reading methods share one pattern: Common.GetCellReferences expands the reference,
 * Common.GetCell fetches each cell, and Common.GetSharedStrings resolves shared-string indexes. No
 * state is kept between calls, and every ordinal parameter counts from 1.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using O15 = DocumentFormat.OpenXml.Office2013.Excel;
using O14 = DocumentFormat.OpenXml.Office2010.Excel;
using DocumentFormat.OpenXml.Drawing.Charts;
using PageSetup = DocumentFormat.OpenXml.Spreadsheet.PageSetup;

namespace Excel
{
    /// <summary>
    /// 得属性
    /// </summary>
    public partial class GetPrs
    {
        /// <summary>
        /// 获取Sparkline 属性
        /// </summary>
        public static JObject GetSparklineGroupProperties(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, string sheetName)
        {
            // Only the first worksheet extension list, the first SparklineGroups among its
            // descendants and that element's first SparklineGroup are inspected. The object stays
            // empty unless that group has a high marker color carrying an Rgb attribute.
            JObject ret = new JObject();
            Worksheet workSheet1 = Common.GetWorksheet(ref doc, sheetName);
            if (workSheet1 != null && workSheet1.Elements<WorksheetExtensionList>().Any())
            {
                WorksheetExtensionList wel = workSheet1.Elements<WorksheetExtensionList>().First();
                if (wel.Descendants<O14.SparklineGroups>().Any())
                {
                    O14.SparklineGroups sparklineGroups = wel.Descendants<O14.SparklineGroups>().First();
                    if (sparklineGroups.Elements<O14.SparklineGroup>().Any())
                    {
                        O14.SparklineGroup sparklineGroup = sparklineGroups.Elements<O14.SparklineGroup>().First();
                        if (sparklineGroup.HighMarkerColor != null)
                        {
                            O14.HighMarkerColor highMarkerColor = sparklineGroup.HighMarkerColor;
                            if (highMarkerColor.Rgb != null)
                            {
                                ret.Add("highMarkerColor", highMarkerColor.Rgb.ToString());
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 获得工作表缩放、及调整
        /// </summary>
        /// <param name="isScale">是否要获得缩放参数</param>
        public static JObject GetSheetSizeAdjust(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, string sheetName, bool isScale)
        {
            JObject ret = new JObject();
            Worksheet workSheet = Common.GetWorksheet(ref doc, sheetName);

            if (workSheet != null)
            {
                if (workSheet.SheetProperties != null)
                {
                    SheetProperties sheetProperties = workSheet.SheetProperties;
                    // Only the presence of FitToPage is checked: the key is added with true
                    // whatever the attribute holds, and is simply left out when the attribute is
                    // absent.
                    if (sheetProperties.PageSetupProperties != null && sheetProperties.PageSetupProperties.FitToPage != null)
                    {
                        ret.Add("fitToPage", true);//调整为适应页面
                    }
                }
                if (workSheet.Elements<PageSetup>().Any())
                {
                    PageSetup pageSetup = workSheet.Elements<PageSetup>().First();
                    // Scale is reported only when the caller passes isScale, while fitToWidth and
                    // fitToHeight are reported whenever present. All three come back as attribute
                    // strings, not numbers.
                    if (pageSetup.Scale != null && isScale)
                    {
                        ret.Add("scale", pageSetup.Scale.ToString());//缩放值
                    }
                    if (pageSetup.FitToWidth != null)
                    {
                        ret.Add("fitToWidth", pageSetup.FitToWidth.ToString());//缩放到宽
                    }
                    if (pageSetup.FitToHeight != null)
                    {
                        ret.Add("fitToHeight", pageSetup.FitToHeight.ToString());//缩放到高
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 获得工作表纸张大小
        /// </summary>
        public static JObject GetPaperSize(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, string sheetName)
        {
            JObject ret = new JObject();
            Worksheet workSheet2 = Common.GetWorksheet(ref doc, sheetName);
            if (workSheet2 != null)
            {
                if (workSheet2.Elements<PageSetup>().Any())
                {
                    PageSetup pageSetup2 = workSheet2.Elements<PageSetup>().First();
                    if (pageSetup2.PaperSize != null)
                    {
                        ret.Add("paperSize", pageSetup2.PaperSize.ToString());//纸张大小
                    }
                }
            }
            // When the sheet, its PageSetup or the PaperSize attribute is missing, paperSize is
            // set to "none", so callers always find the key.
            if (ret["paperSize"] == null)
            {
                ret["paperSize"] = "none";
            }
            return ret;
        }

        /// <summary>
        /// 获得工作表的打印标题
        /// </summary>
        /// <param name="isHor">是否要获得横向数据</param>
        /// <param name="isVer">是否要获得纵向数据</param>
        public static JObject GetSheetPrintOptions(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, string sheetName, bool isHor, bool isVer)
        {
            JObject ret = new JObject();
            Worksheet workSheet = Common.GetWorksheet(ref doc, sheetName);
            if (workSheet != null)
            {
                // With no sheet or no PrintOptions element the object is empty. Otherwise both
                // keys are always written.
                if (workSheet.Elements<PrintOptions>().Any())
                {
                    PrintOptions printOptions = workSheet.Elements<PrintOptions>().First();
                    // When the flag is false or the attribute is absent, the key gets boolean
                    // false. When present, it gets the attribute's string form, so the JSON type
                    // differs between the two branches.
                    if (printOptions.HorizontalCentered != null && isHor)
                    {
                        ret.Add("horizontalCentered", printOptions.HorizontalCentered.ToString());//打印标题水平居中
                    }
                    else
                    {
                        ret.Add("horizontalCentered", false);//打印标题水平居中
                    }
                    if (printOptions.VerticalCentered != null && isVer)
                    {
                        ret.Add("verticalCentered", printOptions.VerticalCentered.ToString());//打印标题垂直居中
                    }
                    else
                    {
                        ret.Add("verticalCentered", false);//打印标题垂直居中
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 获得工作表配置属性
        /// </summary>
        public static JObject GetSheetPositionAndText(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, string sheetName, string reference, bool flag = false)
        {
            JObject ret = new JObject();
            IEnumerable<Sheet> sheets = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>();
            // j counts sheets in workbook order starting at 1, and the loop breaks on a match, so
            // j is the tab position. With no match j ends at the total sheet count. For sheets A,
            // B, C, asking for "B" gives 2, while "Z" gives 3 with hasSheet false, so
            // sheetTabPosition must be read together with hasSheet.
            int j = 0;
            foreach (Sheet sheet in sheets)
            {
                j++;
                if (sheet.Name.ToString() == sheetName)
                {
                    Worksheet workSheet = Common.GetWorksheet(ref doc, sheetName);
                    if (workSheet != null)
                    {
                        // Each expanded reference becomes its own key in the result, holding that
                        // cell's value.
                        IEnumerable<string> reflist = Common.GetCellReferences(reference);
                        foreach (string rf in reflist)
                        {
                            Cell cel = Common.GetCell(ref workSheet, rf);
                            if (cel != null && cel.CellValue != null)
                            {
                                String celValStr = cel.CellValue.Text;
                                // For shared-string cells, CellValue holds an index into the
                                // shared string table, so it is parsed to int and looked up to get
                                // the visible text.
                                if (cel.DataType != null && cel.DataType == CellValues.SharedString)
                                {
                                    celValStr = Common.GetSharedStrings(ref doc, int.Parse(celValStr));
                                }
                                // With flag set, the raw text is kept. Otherwise a numeric parse
                                // rounded to two places is tried: "3.14159" gives 3.14. Math.Round
                                // rounds halves to even, so 0.125 gives 0.12. Text such as "abc"
                                // makes double.Parse throw, and the catch stores the text
                                // unchanged.
                                if (flag)
                                {
                                    ret.Add(rf, celValStr);
                                }
                                else
                                {
                                    try
                                    {
                                        ret.Add(rf, Math.Round(double.Parse(celValStr), 2));
                                    }
                                    catch (Exception)
                                    {
                                        ret.Add(rf, celValStr);
                                    }
                                }
                                
                            }
                            else
                            {
                                // Cells that do not exist or have no value map to an empty string
                                // rather than being left out.
                                ret.Add(rf, "");
                            }
                        }

                    }
                    // hasSheet is true once the name matches, even if GetWorksheet returned null
                    // and no cells were read.
                    ret.Add("hasSheet", true);
                    break;
                }
            }
            if (ret["hasSheet"] == null)
            {
                ret.Add("hasSheet", false);
            }
            ret.Add("sheetTabPosition", j);
            return ret;
        }

        /// <summary>
        /// 获得是否存在工作表及工作表标签位置
        /// </summary>
        public static JObject GetSheetPosition(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, string sheetName)
        {
            JObject ret = new JObject();
            IEnumerable<Sheet> sheets = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>();
            // Counting works as in GetSheetPositionAndText: position is 1-based, and with no match
            // j equals the number of sheets.
            int j = 0;
            foreach (Sheet sheet in sheets)
            {
                j++;
                if (sheet.Name.ToString() == sheetName)
                {
                    ret.Add("hasSheet", true);
                    break;
                }
            }
            if (ret["hasSheet"] == null)
            {
                ret.Add("hasSheet", false);
            }
            ret.Add("sheetTabPosition", j);
            return ret;
        }
        /// <summary>
        /// 获得工作表指定单元格的值为指定文本的引用
        /// </summary>
        public static JObject GetCellReferenceWithText(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, string sheetName, string reference, string text)
        {
            // Comparison is exact, case-sensitive string equality against the resolved cell text.
            JObject ret = new JObject();
            string resultStr = "";
            Worksheet workSheet = Common.GetWorksheet(ref doc, sheetName);
            if (workSheet != null)
            {
                IEnumerable<string> reflist = Common.GetCellReferences(reference);
                foreach (string rf in reflist)
                {
                    Cell cel = Common.GetCell(ref workSheet, rf);
                    if (cel != null && cel.CellValue != null)
                    {
                        String celValStr = cel.CellValue.Text;
                        if (cel.DataType != null && cel.DataType == CellValues.SharedString)
                        {
                            celValStr = Common.GetSharedStrings(ref doc, int.Parse(celValStr));
                        }
                        if (celValStr == text)
                        {
                            // Matching references are joined with no separator: matches at A1 and
                            // B3 give "A1B3". No matches, or a missing sheet, give "".
                            resultStr += rf;
                        }
                    }
                }
            }
            ret.Add("cellReference", resultStr);
            return ret;
        }

        /// <summary>
        /// 获得工作表指定单元格的值为指定文本的个数
        /// </summary>
        public static JObject GetCellCountWithText(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, string sheetName, string reference, string text)
        {
            JObject ret = new JObject();
            // Cells that are absent or have no CellValue are skipped, so they never count, even
            // when text is empty. A missing sheet yields cellCount 0.
            int count = 0;
            Worksheet workSheet = Common.GetWorksheet(ref doc, sheetName);
            if (workSheet != null)
            {
                IEnumerable<string> reflist = Common.GetCellReferences(reference);
                foreach (string rf in reflist)
                {
                    Cell cel = Common.GetCell(ref workSheet, rf);
                    if (cel != null && cel.CellValue != null)
                    {
                        String celValStr = cel.CellValue.Text;
                        if (cel.DataType != null && cel.DataType == CellValues.SharedString)
                        {
                            celValStr = Common.GetSharedStrings(ref doc, int.Parse(celValStr));
                        }
                        if (celValStr == text)
                        {
                            count++;
                        }
                    }
                }
            }
            ret.Add("cellCount", count);
            return ret;
        }

        /// <summary>
        /// 获得工作表的排序属性
        /// </summary>
        public static JObject GetSheetSortState(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, string sheetName)
        {
            JObject ret = new JObject();
            Worksheet workSheet = Common.GetWorksheet(ref doc, sheetName);
            if (workSheet != null)
            {
                if (workSheet.Elements<SortState>().Any())
                {
                    // Only the first SortState is read. Each key gets the 0-based index of its
                    // condition as a suffix, so the second condition's range is stored under
                    // "sortConditionReference1".
                    IEnumerable<SortCondition> sortConditions = workSheet.Elements<SortState>().First().Elements<SortCondition>();
                    // Each ElementAt call walks the child enumeration again from the start.
                    // Conditions without a given attribute simply leave that indexed key out.
                    for (int i = 0; i < sortConditions.Count(); i++)
                    {
                        if (sortConditions.ElementAt(i).Reference != null)
                        {
                            ret.Add("sortConditionReference" + i, sortConditions.ElementAt(i).Reference.ToString());
                        }
                        if (sortConditions.ElementAt(i).CustomList != null)
                        {
                            ret.Add("sortCoditionCustomList" + i, sortConditions.ElementAt(i).CustomList.ToString());
                        }
                        if (sortConditions.ElementAt(i).Descending != null)
                        {
                            ret.Add("descending" + i, sortConditions.ElementAt(i).Descending.ToString());
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 获得去除前后空格的指定单元格的值
        /// </summary>
        public static JObject GetTextInCellsWithoutSpace(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, string sheetName, string text, string sqref)
        {
            JObject ret = new JObject();
            Worksheet workSheet = Common.GetWorksheet(ref doc, sheetName);
            if (workSheet != null)
            {
                IEnumerable<string> reflist = Common.GetCellReferences(sqref);
                foreach (string rf in reflist)
                {
                    Cell cel = Common.GetCell(ref workSheet, rf);
                    if (cel != null && cel.CellValue != null)
                    {
                        String celValStr = cel.CellValue.Text;
                        if (cel.DataType != null && cel.DataType == CellValues.SharedString)
                        {
                            celValStr = Common.GetSharedStrings(ref doc, int.Parse(celValStr));
                        }

                        // Only ASCII spaces are trimmed from both ends of the cell text, not tabs
                        // or other whitespace, and the search text itself is not trimmed. The
                        // first match stops the loop.
                        if (celValStr.Trim(' ') == text)
                        {
                            ret.Add("hasText", text);
                            break;
                        }
                    }
                }
            }
            // On a match hasText holds the search string itself. Otherwise it holds boolean false,
            // so callers must handle both types.
            if (ret["hasText"] == null)
            {
                ret.Add("hasText", false);
            }
            return ret;
        }

        /// <summary>
        /// 获得数据透视表的这个数据列字段的分类汇总属性/行字段属性
        /// </summary>
        public static JObject GetPivotTableDataFieldSubTotal(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, string sheetName, int pivotOrder = 1, int dataFieldOrder = 1)
        {
            JObject ret = new JObject();

            Worksheet workSheet = Common.GetWorksheet(ref doc, sheetName);
            if (workSheet != null)
            {

                WorksheetPart workSheetPart = workSheet.WorksheetPart;
                // pivotOrder is 1-based over the sheet part's PivotTableParts in enumeration
                // order, so pivotOrder 2 selects the second pivot table part.
                if (workSheetPart.PivotTableParts.Count() >= pivotOrder)
                {
                    PivotTablePart pivotPart = workSheetPart.PivotTableParts.ElementAt(pivotOrder - 1);
                    DataFields dataFields = pivotPart.PivotTableDefinition.DataFields;
                    // Count() here counts all child elements of DataFields, while the lookup below
                    // indexes only the DataField children.
                    if (dataFields != null && dataFields.Count() >= dataFieldOrder)
                    {
                        var cacheFieldIndex = -1;
                        var dataField = dataFields.Elements<DataField>().ElementAt(dataFieldOrder - 1);
                        if (dataField.Subtotal != null)
                        {
                            // When Subtotal is written, its value is reported. When it is omitted,
                            // the field's cache name is reported instead, so exactly one of the
                            // two keys appears for a found data field.
                            ret.Add("dataFieldSubTotal", dataField.Subtotal.ToString());
                        }
                        else
                        {
                            // 汇总被省略、即不存在，则看这一行的Field属性来看是不是被用于行字段了。
                            // 获取DataField在cacheFields里面的coordindex.
                            cacheFieldIndex = int.Parse(dataField.Field.InnerText);
                            // The index is applied to CacheFields in the pivot cache definition
                            // linked to this pivot table part.
                            if (cacheFieldIndex >= 0)
                            {
                                var cacheField = pivotPart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>().ElementAt(cacheFieldIndex);
                                ret.Add("cacheFieldName", cacheField.Name.ToString());
                            }
                        }
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 获得指定顺序图表的图例位置,不存在则返回""
        /// </summary>
        public static JObject GetChartLegendPosition(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, string sheetName, int chartOrder)
        {
            JObject ret = new JObject();
            // There are three outcomes: "" when no chart part is found for chartOrder, "none" when
            // the chart has no legend or no legend position, and otherwise the position value's
            // string.
            string legendPosition = "";
            Worksheet workSheet = Common.GetWorksheet(ref doc, sheetName);
            // The chart part is looked up by its 1-based order through Common.GetChartPart. It is
            // called even when the worksheet lookup returned null.
            ChartPart chartPart = Common.GetChartPart(workSheet, chartOrder);
            if (chartPart != null)
            {

                Chart chart = chartPart.ChartSpace.Elements<Chart>().First();
                legendPosition = "none";
                if (chart != null && chart.Legend != null)
                {
                    Legend legend = chart.Legend;

                    if (legend.LegendPosition != null)
                    {
                        legendPosition = legend.LegendPosition.Val.ToString();
                    }
                }
            }
            ret.Add("legendPosition", legendPosition);
            return ret;
        }

        /// <summary>
        /// 获得指定工作表及切片器名的切片器的属性
        /// </summary>
        /// <param name="SlicerName">切片器名</param>
        /// <param name="isCache">是否要获取引用数据缓存名称的属性</param>
        /// <param name="ColumnCount">是否要获取所需列数属性</param>
        public static JObject GetSlicersProperty(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, string sheetName, string SlicerName, bool isCache = false, bool ColumnCount = false)
        {
            JObject ret = new JObject();
            Worksheet workSheet = Common.GetWorksheet(ref doc, sheetName);
            if (workSheet != null)
            {
                if (workSheet.WorksheetPart.SlicersParts != null)
                {
                    // Only the sheet's first slicers part is searched, and the slicer is matched
                    // by exact name. A missing slicer yields an empty object.
                    var slicersPart = workSheet.WorksheetPart.SlicersParts.FirstOrDefault();
                    if (slicersPart != null)
                    {
                        if (slicersPart.Slicers != null)
                        {
                            var slicer = slicersPart.Slicers.Elements<O14.Slicer>().Where(c => c.Name.ToString() == SlicerName).FirstOrDefault();
                            if (slicer != null)
                            {
                                if (isCache)
                                {
                                    if (slicer.Cache != null)
                                    {
                                        ret.Add("cache", slicer.Cache.ToString());
                                    }
                                }
                                // ColumnCount here is a flag saying whether to report the column
                                // count. The key is written with a trailing space, so readers must
                                // look it up as "ColumnCount " exactly.
                                if (ColumnCount)
                                {
                                    if (slicer.ColumnCount != null)
                                    {
                                        ret.Add("ColumnCount ", slicer.ColumnCount.ToString());
                                    }
                                }
                            }
                        }


                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 获取指定顺序数据透视图中，指定顺序柱形图（非簇顺序）指定顺序柱形图系列中的类别轴数据
        /// </summary>
        public static JObject GetCategoryAxisDataOfBarChartInPivotChart(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, string sheetName, int chartOrder, int barChartOrder, int barChartSeriesOrder)
        {
            JObject ret = new JObject();
            string resultString = "";

            ChartPart chartPart = null;
            Worksheet workSheet = Common.GetWorksheet(ref doc, sheetName);
            if (workSheet != null)
            {
                DrawingsPart drawingPart = workSheet.WorksheetPart.DrawingsPart;
                if (drawingPart != null)
                {
                    // A chart part counts as a pivot chart only when its ChartSpace has a
                    // PivotSource child. chartOrder is 1-based among those parts only, in
                    // DrawingsPart enumeration order.
                    var chartList = drawingPart.ChartParts.Where((cp) => cp.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.PivotSource>().Any());
                    if (chartList.Count() >= chartOrder)
                    {
                        chartPart = chartList.ElementAt(chartOrder - 1);
                    }
                }

            }
            if (chartPart != null)
            {
                // Bar charts are taken as descendants in document order, so barChartOrder counts
                // across all plot areas. barChartSeriesOrder counts only the direct series of the
                // chosen bar chart.
                var barChartList = chartPart.ChartSpace.Descendants<BarChart>();
                if (barChartList.Count() >= barChartOrder)
                {
                    var barChart = barChartList.ElementAt(barChartOrder - 1);
                    if (barChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries>().Count() >= barChartSeriesOrder)
                    {
                        var series = barChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries>().ElementAt(barChartSeriesOrder - 1);
                        if (series.Elements<CategoryAxisData>().Any())
                        {
                            // Every StringPoint under the first category data element is appended
                            // followed by "|": categories East and West give "East|West|".
                            // Category data held as numeric points has no StringPoint and adds
                            // nothing.
                            foreach (StringPoint sp in series.Elements<CategoryAxisData>().First().Descendants<StringPoint>())
                            {
                                resultString += sp.InnerText + "|";
                            }
                        }
                    }
                }
            }
            // The value is "" whenever the sheet, drawing part, pivot chart, bar chart, series or
            // category data is missing.
            ret.Add("categoryAxisData", resultString);
            return ret;
        }
    }


}
