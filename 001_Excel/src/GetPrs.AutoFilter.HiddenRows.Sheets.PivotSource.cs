/*
 * Reads filter, hidden row and column, sparkline, merge, sheet-list and pivot-source settings from
 * an open spreadsheet package and reports each finding as keys in a new JObject. Each method is
 * independent: it finds the target worksheet by name through Common, walks the Open XML elements
 * of that sheet or of the workbook's sheet list, and adds only the keys it can resolve. No state
 * is kept between calls. The code shown here only reads from the document it receives. When a
 * sheet or element is absent, a method usually returns an empty object or a false flag, so callers
 * must handle keys that are missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Excel
{
    /// <summary>
    /// 获取各种Excel相关属性的实现类
    /// </summary>
    public partial class GetPrs
    {
        /// <summary>
        /// 获取表的自动筛选状态
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="reference"></param>
        /// <returns></returns>
        public static JObject GetTableAutoFilter(ref SpreadsheetDocument doc, string sheetName, string reference)
        {
            // The result stays empty if the sheet or its table is missing, so callers must check
            // whether "hasAutoFilter" is present.
            JObject jObject = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                // Only the first table part on the sheet is examined, so on a sheet with several
                // tables the later ones are never compared with the reference.
                TableDefinitionPart tableDefinitionPart = worksheet.WorksheetPart.TableDefinitionParts.FirstOrDefault();
                if (tableDefinitionPart != null)
                {
                    Table table = tableDefinitionPart.Table;
                    if (table != null)
                    {
                        // The match is an exact string comparison on the range text, so "A1:C10"
                        // does not match "a1:c10" or "$A$1:$C$10". A mismatch is reported under a
                        // separate "reference" key instead of "hasAutoFilter".
                        if (table.Reference.ToString().Equals(reference))
                        {
                            if (table.Reference.ToString().Equals(reference))
                            {
                                // The table must carry its own autoFilter element, and that
                                // element must cover exactly the same range; if either condition
                                // fails, the table is reported as having no filter.
                                if (table.AutoFilter != null && table.AutoFilter.Reference.ToString().Equals(reference))
                                {
                                    FilterColumn filterColumn = table.AutoFilter.Elements<FilterColumn>().FirstOrDefault();
                                    if (filterColumn != null)
                                    {
                                        // A hiddenButton value of "1" hides the drop-down arrow on
                                        // that column, so the filter is reported as absent even
                                        // though the element exists. Only the first filter column
                                        // is checked.
                                        if (filterColumn.HiddenButton != null && filterColumn.HiddenButton.ToString() == "1")
                                        {
                                            jObject.Add("hasAutoFilter", false);
                                        }
                                        else
                                        {
                                            jObject.Add("hasAutoFilter", true);
                                        }
                                    }
                                    else
                                    {
                                        // The autoFilter exists but no column has criteria, so the
                                        // filter buttons are visible and the table counts as
                                        // filtered.
                                        jObject.Add("hasAutoFilter", true);
                                    }
                                }
                                else
                                {
                                    jObject.Add("hasAutoFilter", false);
                                }
                            }
                        }
                        else
                        { 
                            jObject.Add("reference", false);
                        }
                    }
                }
            }

            return jObject;
        }

        /// <summary>
        /// 获取工作表的自动筛选状态
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="reference"></param>
        /// <param name="isCustomFilter"></param>
        /// <param name="colId">只查看指定列</param>
        /// <returns></returns>
        public static JObject GetSheetAutoFilter(ref SpreadsheetDocument doc, string sheetName, string reference, bool isCustomFilter, int colId)
        {
            JObject jObject = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                // Only an autoFilter element that sits directly under the worksheet and whose
                // range text equals the reference is used; filters defined on tables are not seen
                // here.
                AutoFilter autoFilter = worksheet.WorksheetPart.Worksheet.Elements<AutoFilter>()
                .Where(a => a.Reference != null && a.Reference.ToString().Equals(reference)).FirstOrDefault();
                if (autoFilter != null)
                {
                    FilterColumn filterColumn = null;
                    // A colId of -1 means no particular column was requested, so the first filter
                    // column is taken. Otherwise ColumnId is compared as text, and it is
                    // zero-based within the filter range; for example, colId 2 selects the third
                    // column of "A1:E20".
                    if (colId != -1)
                    {
                        filterColumn = autoFilter.Elements<FilterColumn>().Where(c => c.ColumnId.InnerText == colId.ToString()).FirstOrDefault();
                    }
                    else
                    {
                        filterColumn = autoFilter.Elements<FilterColumn>().FirstOrDefault();
                    }


                    if (filterColumn != null)
                    {
                        // As in the table variant, a hidden drop-down button on the chosen column
                        // makes the result "hasAutoFilter": false.
                        if (filterColumn.HiddenButton != null && filterColumn.HiddenButton.ToString() == "1")
                        {
                            jObject.Add("hasAutoFilter", false);
                        }
                        else
                        {
                            jObject.Add("hasAutoFilter", true);

                            IEnumerable<CustomFilter> customFilters = filterColumn.Descendants<CustomFilter>();
                            // Custom criteria are read only when the caller asks for them and the
                            // column has at least one of them. Both operands of the single & are
                            // evaluated.
                            if (customFilters.Count() > 0 & isCustomFilter)
                            {
                                // Keys are numbered from zero in document order; two custom
                                // filters give Operator0, val0, Operator1 and val1. An operator or
                                // value that is absent simply leaves its key out.
                                int i = 0;
                                foreach (CustomFilter customFilter in customFilters)
                                { 
                                    if(customFilter.Operator != null)
                                    {
                                        jObject.Add("Operator" + i, customFilter.Operator.ToString());
                                    }
                                    if(customFilter.Val != null)
                                    {
                                        jObject.Add("val" + i, customFilter.Val.ToString());
                                    }
                                    i++;
                                }
                            }
                        }
                    }
                    else
                    {
                        // The range matched, but the requested column has no filter entry, or
                        // there is none at all. The sheet still counts as having an autoFilter.
                        jObject.Add("hasAutoFilter", true);
                    }
                }
                else
                {
                    jObject.Add("hasAutoFilter", false);
                }
            }

            return jObject;
        }

        /// <summary>
        /// 获取工作表指定筛选列的筛选值
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="isCustomFilter"></param>
        /// <param name="colIds"></param>
        /// <returns></returns>
        public static JObject GetSheetFilters(ref SpreadsheetDocument doc, string sheetName, bool isCustomFilter, List<int> colIds)
        {
            JObject jObject = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                // Unlike GetSheetAutoFilter, this takes the sheet's first autoFilter without
                // checking its range.
                AutoFilter autoFilter = worksheet.WorksheetPart.Worksheet.Elements<AutoFilter>().FirstOrDefault();
                if (autoFilter != null)
                {
                    IEnumerable<FilterColumn> filterColumns = autoFilter.Elements<FilterColumn>();
                    // One counter runs across all requested columns, so keys stay unique within
                    // the object. For example, if column 0 has two value filters they give val1
                    // and val2, and a custom filter on column 2 then gives Operator3 and val3.
                    int i = 1;

                    // Output order follows the order of colIds, not the order in the file. A
                    // requested column with no filter entry adds nothing.
                    foreach (int colId in colIds)
                    {
                        foreach (FilterColumn filterColumn in filterColumns)
                        {
                            if (filterColumn != null && filterColumn.ColumnId == colId)
                            {
                                IEnumerable<CustomFilter> customFilters = filterColumn.Descendants<CustomFilter>();
                                IEnumerable<Filter> filters = filterColumn.Descendants<Filter>();

                                foreach (Filter filter in filters)
                                {
                                    if (filter != null)
                                    {
                                        // Plain value filters are always listed. The
                                        // isCustomFilter flag applies only to custom criteria.
                                        jObject.Add("val" + i, filter.Val.ToString());
                                        i++;
                                    }
                                }

                                // A custom filter uses the same counter as the plain values, so
                                // its operator and value share one index, and the counter moves on
                                // by one for each custom filter.
                                if (customFilters.Count() > 0 & isCustomFilter)
                                {
                                    foreach (CustomFilter customFilter in customFilters)
                                    {
                                        if (customFilter.Operator != null)
                                        {
                                            jObject.Add("Operator" + i, customFilter.Operator.ToString());
                                        }
                                        if (customFilter.Val != null)
                                        {
                                            jObject.Add("val" + i, customFilter.Val.ToString());
                                        }
                                        i++;
                                    }
                                }
                            }
                            if (filterColumn == null)
                            {
                                jObject.Add("hasAutoFilter", false);
                            }
                        }
                    }
                }
                else
                {
                    // A missing autoFilter and a missing sheet both give the same "hasAutoFilter":
                    // false result.
                    jObject.Add("hasAutoFilter", false);
                }
            }
            else
            {
                jObject.Add("hasAutoFilter", false);
            }

            return jObject;
        }

        /// <summary>
        /// 获取是否是隐藏列
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static JObject GetHiddenColumns(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject jObject = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            // Only the first cols element is examined, and a sheet with no column definitions
            // returns an empty object.
            if (worksheet != null && worksheet.Elements<Columns>().Count() > 0)
            {
                // Only the first column range marked hidden with the text "1" is reported. Min and
                // max are 1-based column numbers, so min 2 with max 3 means columns B through C
                // are hidden. A later hidden range is not reported.
                Column column = worksheet.Elements<Columns>().First().Elements<Column>()
                    .Where(c => c.Hidden != null && c.Hidden.ToString().Equals("1")).FirstOrDefault();
                if (column != null)
                {
                    if (column.Min != null)
                    {
                        jObject.Add("min", column.Min.ToString());
                    }
                    if (column.Max != null)
                    {
                        jObject.Add("max", column.Max.ToString());
                    }
                }
            }

            return jObject;
        }

        /// <summary>
        /// 获取是否是隐藏行
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="rowId"></param>
        /// <param name="rowID"></param>
        /// <returns></returns>

        public static JObject GetHiddenRow(ref SpreadsheetDocument doc, string sheetName, int rowId, int rowID)
        {
            JObject jObject = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            // rowId and rowID are zero-based positions among the row elements actually present in
            // sheetData, not spreadsheet row numbers. Empty rows are often not stored, so position
            // 5 may be a much later row.
            if (worksheet != null && worksheet.Elements<SheetData>().Count() > 0)
            {
                SheetData sheetData = worksheet.Elements<SheetData>().FirstOrDefault();
                Row row = sheetData.Elements<Row>().ElementAt(rowId);

                if (row != null && row.Hidden != null)
                {
                    // The key includes the position, for example "Hidden3". The stored hidden text
                    // is copied as it is, and "false" is written when the attribute is absent.
                    jObject.Add("Hidden" + rowId, row.Hidden.ToString());
                }
                else 
                {
                    jObject.Add("Hidden" + rowId, "false");
                }

                // A second position is checked only when rowID is not -1. If it equals rowId, the
                // same key would be added twice.
                if (rowID != -1)
                {
                    Row row2 = sheetData.Elements<Row>().ElementAt(rowID);
                    if (row2 != null && row2.Hidden != null)
                    {
                        jObject.Add("Hidden" + rowID, row2.Hidden.ToString());
                    }
                    else
                    {
                        jObject.Add("Hidden" + rowID, "false");
                    }
                }
            }

            return jObject;
        }

        /// <summary>
        /// The type argument chooses what is read: 1 reads the sheet-wide default row setting and 2
        /// reads a column range. Any other value returns an empty object.
        /// </summary>
        public static JObject GetHiddenRowOrCol(ref SpreadsheetDocument doc, string sheetName, int type)
        {
            JObject jObject = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                //row
                if (worksheet.Elements<SheetFormatProperties>().Count() > 0 && type == 1)
                {
                    SheetFormatProperties sheetFormatProperties = worksheet.Elements<SheetFormatProperties>().FirstOrDefault();
                    // zeroHeight on sheetFormatPr means that rows are hidden by default, so rows
                    // without their own height stay invisible. Its text is returned as it is.
                    if (sheetFormatProperties.ZeroHeight != null)
                    {
                        jObject.Add("zeroHeight", sheetFormatProperties.ZeroHeight.ToString());
                    }
                }

                if (worksheet.Elements<Columns>().Count() > 0 && type == 2)
                {
                    // 16384 is the number of columns in an .xlsx sheet, so a range whose max
                    // reaches it runs to the last column. Its min gives the first column of that
                    // trailing range. The check is on the text, so it accepts any max that
                    // contains those digits.
                    Column column = worksheet.Elements<Columns>().First().Elements<Column>()
                        .Where(c => c.Max != null && c.Max.ToString().Contains("16384")).FirstOrDefault();

                    if (column != null)
                    {
                        jObject.Add("min", column.Min.ToString());
                    }
                }
            }

            return jObject;
        }

        /// <summary>
        /// 获取迷你图属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="sqref"></param>
        /// <returns></returns>
        public static JObject GetSparklineProperties(ref SpreadsheetDocument doc, string sheetName, string sqref)
        {
            JObject jObject = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                // Only the first sparkline group found anywhere under the worksheet is read.
                // Sparklines in other groups are ignored, even if their location matches.
                DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup sparklineGroup = worksheet.Descendants<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>().FirstOrDefault();
                if (sparklineGroup != null)
                {
                    DocumentFormat.OpenXml.Office2010.Excel.Sparklines sparklines = sparklineGroup.Sparklines;
                    if (sparklines != null)
                    {
                        // sqref is the cell where the sparkline is drawn, and it must match
                        // exactly. Formula is the data range that the sparkline plots, such as
                        // "Sheet1!A1:E1".
                        DocumentFormat.OpenXml.Office2010.Excel.Sparkline sparkline = sparklines.Elements<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>()
                            .Where(s => s.ReferenceSequence != null && s.ReferenceSequence.Text.Equals(sqref)).FirstOrDefault();
                        if (sparkline != null && sparkline.Formula != null)
                        {
                            jObject.Add("formula", sparkline.Formula.Text);
                        }

                    }

                    // The series and marker colors belong to the group, so they are reported even
                    // when no sparkline matched sqref.
                    DocumentFormat.OpenXml.Office2010.Excel.SeriesColor SeriesColor = sparklineGroup.SeriesColor;
                    if (SeriesColor != null && SeriesColor.Rgb != null)
                    {
                        jObject.Add("seriesColor", SeriesColor.Rgb.ToString());
                    }

                    DocumentFormat.OpenXml.Office2010.Excel.MarkersColor markersColor = sparklineGroup.MarkersColor;
                    if (markersColor != null && markersColor.Rgb != null)
                    {
                        jObject.Add("markersColor", markersColor.Rgb.ToString());
                    }
                }
            }

            return jObject;
        }

        public static JObject GetCellMerged(ref SpreadsheetDocument doc, string sheetName, string reference)
        {
            JObject jObject = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                // The default "false" is set only once the sheet is found, so an unknown sheet
                // name gives an empty object rather than "false".
                jObject["CellMerged"] = "false";

                // The merged range must match the text exactly, for example "A1:B2". Passing only
                // the top-left cell "A1" will not find that merge.
                if (worksheet.Elements<MergeCells>().Any() && worksheet.Elements<MergeCells>().FirstOrDefault().Elements<MergeCell>().Where(c => c.Reference != null && c.Reference.ToString().Equals(reference)).Any())
                {
                    jObject["CellMerged"] = "true";
                }
            }

           return jObject;
        }

        public static JObject GetSheetCounts(ref SpreadsheetDocument doc) 
        {
            // This counts every child of the sheets element, which is one per sheet entry in the
            // workbook, including hidden sheets.
            return new JObject
            {
                {"sheetCounts", doc.WorkbookPart.Workbook.Sheets.Count()}
            };
        }

        public static JObject GetSheetName(ref SpreadsheetDocument doc, string sheetName) 
        {
            JObject jObject = new JObject();
            Sheets sheets = doc.WorkbookPart.Workbook.Sheets;

            // The sheet's relationship id is collected so that its worksheet part can be resolved
            // through the workbook part.
            string sheetId = "";
            foreach (Sheet sheet in sheets)
            {
                if (sheet.Name.ToString() == sheetName)
                {
                    sheetId = sheet.Id.ToString();
                    break;
                }
            }

            if (sheetId != "")
            {
                // The sheet's dimension covers its used range, for example "B2:F30". The text
                // before the colon gives the first cell, "B2". A single-cell dimension such as
                // "A1" has no colon and is returned as it is.
                string firstCellRef = ((WorksheetPart)doc.WorkbookPart.GetPartById(sheetId)).Worksheet.SheetDimension.Reference.ToString().Split(':').First();

                jObject.Add("FirstCellReference", firstCellRef);
            }

            return jObject;
        }

        public static JObject GetSheetName(ref SpreadsheetDocument doc, int beginNum, int endNum)
        {
            JObject jObject = new JObject();

            Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
            string sheetNames = "";
            // beginNum and endNum are 1-based and inclusive, and positions past the last sheet are
            // skipped. Names are joined with no separator, so sheets "A", "B" and "C" with a range
            // of 2 to 3 give "BC".
            for(int i = beginNum; i <= endNum; i++) 
            {
                if (i <= sheets.Count())
                {
                    Sheet sheet = (Sheet)sheets.ElementAt(i - 1);
                    sheetNames += sheet.Name.ToString();
                }
            }

            jObject.Add("sheetNames", sheetNames);

            return jObject;
        }

        public static JObject GetSheetExist(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject jObject = new JObject();

            Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
            
            // If the workbook has no sheets element, the object stays empty rather than reporting
            // false.
            if (sheets != null)
            {
                if (sheets.Elements<Sheet>().Where(s => s.Name != null && s.Name.ToString().Equals(sheetName)).Any())
                {
                    jObject.Add("SheetExist", true);
                }
                else
                {
                    jObject.Add("SheetExist", false);
                }
            }

            return jObject;
        }


        /// <summary>
        /// 获取数据透视表数据源
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static JObject GetPivotTableDataSource(ref SpreadsheetDocument doc, string sheetName, string startCell = "")
        {
            JObject jObject = new JObject();

            var workSheetPart = Common.GetWorksheetPart(ref doc, sheetName);
            PivotTablePart pivotTablePart = null;
            // The match is on the prefix of each pivot table's location text, and the first match
            // wins. The default empty startCell matches every location, so it selects the first
            // pivot table on the sheet.
            if (workSheetPart?.PivotTableParts != null)
            {
                foreach (var item in workSheetPart.PivotTableParts)
                {
                    if (item.PivotTableDefinition.Location.Reference.ToString().StartsWith(startCell))
                    {
                        pivotTablePart = item;
                        break;
                    }
                }
            }

            if (pivotTablePart != null)
            {
                // The data source is stored in the pivot cache definition that the table part
                // points to, not in the pivot table itself.
                var cacheSource = pivotTablePart.PivotTableCacheDefinitionPart?.PivotCacheDefinition?.CacheSource;
                if (cacheSource != null)
                {
                    if (cacheSource.Type != null)
                    {
                        jObject.Add("cacheSource_type", cacheSource.Type.ToString());
                    }

                    // A worksheet source gives either a defined name or a sheet-and-range pair, so
                    // only the attributes that exist become keys.
                    var worksheetSource = cacheSource.WorksheetSource;
                    if (worksheetSource != null)
                    {
                        if (worksheetSource.Name != null)
                        {
                            jObject.Add("worksheetSource_name", worksheetSource.Name.ToString());
                        }
                        if (worksheetSource.Sheet != null)
                        {
                            jObject.Add("worksheetSource_sheet", worksheetSource.Sheet.ToString());
                        }
                        if (worksheetSource.Reference != null)
                        {
                            jObject.Add("worksheetSource_ref", worksheetSource.Reference.ToString());
                        }
                    }
                }
            }

            return jObject;
        }
    }
}
