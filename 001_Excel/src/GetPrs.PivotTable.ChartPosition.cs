/*
 * Reads pivot table and chart settings from an open spreadsheet and returns them as flat JSON
 * objects for a caller to inspect. Each method finds a worksheet by name through Common, picks one
 * pivot table part or chart part by a 1-based order, reads a few attributes and copies them as
 * strings into a new JObject. The field lookups share a two-step path: a row, column, page or data
 * field holds a numeric index, and that index selects the CacheField whose name is returned. The
 * methods keep no state between calls, and when a sheet, part or element is absent most of them
 * return the object with fewer keys or none at all.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using System.Linq;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Drawing.Charts;
using Newtonsoft.Json.Linq;

namespace Excel
{
    public partial class GetPrs
    {
        /// <summary>
        /// Returns the cache field name behind one page (filter) field. Both orders are 1-based, so
        /// pivotOrder 2 with pageFieldOrder 1 reads the first page field of the sheet's second
        /// pivot table part. A missing sheet, too few pivot tables or too few page fields gives an
        /// empty object.
        /// </summary>
        public static JObject GetPivotTablePageField(ref SpreadsheetDocument doc, string sheetName, int pivotOrder = 1, int pageFieldOrder = 1)
        {
            JObject jObjOut = new JObject();

            //get worksheet
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);

            if (worksheet != null)
            {
                WorksheetPart worksheetPart = worksheet.WorksheetPart;

                // Holds the cache field index found below; -1 means no page field exists at the
                // requested order, so no key is written.
                int pivotTableIndex = -1;

                //get pivotTable
                if (worksheetPart.PivotTableParts.Count() >= pivotOrder)
                {
                    // The 1-based pivotOrder becomes a 0-based position, so callers must pass 1 or
                    // more.
                    PivotTablePart pivotTablePart = worksheetPart.PivotTableParts.ElementAt(pivotOrder - 1);

                    //get page field 
                    PageFields pageFields = pivotTablePart.PivotTableDefinition.PageFields;
                    // Count() enumerates the child elements of the pageFields element, and that
                    // number is checked against the requested order.
                    if (pageFields != null && pageFields.Count() >= pageFieldOrder)
                    {
                        // The page field's Field attribute is parsed to an int and used as a
                        // 0-based position in the cache field list, so Field "3" selects the
                        // fourth CacheField.
                        pivotTableIndex = Int32.Parse(pageFields.Elements<PageField>().ElementAt(pageFieldOrder - 1).Field.ToString());
                    }

                    //下级Name节点存储字段标题
                    if (pivotTableIndex != -1)
                    {
                        //get name in cache filed
                        CacheField cacheField = pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>().ElementAt(pivotTableIndex);
                        // The output key is cacheFieldName here and in the row, column and data
                        // field methods, so callers read one shape of result.
                        jObjOut.Add("cacheFieldName", cacheField.Name.ToString());
                    }
                }
            }

            return jObjOut;
        }

        /// <summary>
        /// Same lookup as the page field method, but it reads the Index attribute of the Field
        /// element at rowFieldOrder inside the row fields.
        /// </summary>
        public static JObject GetPivotTableRowField(ref SpreadsheetDocument doc, string sheetName, int pivotOrder = 1, int rowFieldOrder = 1)
        {
            JObject jObjOut = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);

            if (worksheet != null)
            {
                WorksheetPart worksheetPart = worksheet.WorksheetPart;

                int pivotTableIndex = -1;

                //get pivotTable
                if (worksheetPart.PivotTableParts.Count() >= pivotOrder)
                {
                    PivotTablePart pivotTablePart = worksheetPart.PivotTableParts.ElementAt(pivotOrder - 1);

                    //get row field 
                    RowFields fields = pivotTablePart.PivotTableDefinition.RowFields;
                    if (fields != null && fields.Count() >= rowFieldOrder)
                    {
                        // Index is the attribute that points into the cache fields; it is parsed
                        // from its string form.
                        pivotTableIndex = Int32.Parse(fields.Elements<Field>().ElementAt(rowFieldOrder - 1).Index.ToString());
                    }

                    // Only non-negative indices are looked up, so a negative index such as the -2
                    // that marks the values pseudo-field leaves the object empty.
                    if (pivotTableIndex >= 0)
                    {
                        //get name in cache filed
                        CacheField cacheField = pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>().ElementAt(pivotTableIndex);
                        jObjOut.Add("cacheFieldName", cacheField.Name.ToString());
                    }
                }
            }

            return jObjOut;
        }

        /// <summary>
        /// Column counterpart of the row field method: it reads the Index of the Field element at
        /// colFieldOrder in the column fields and resolves it to a cache field name.
        /// </summary>
        public static JObject GetPivotTableColField(ref SpreadsheetDocument doc, string sheetName, int pivotOrder = 1, int colFieldOrder = 1)
        {
            JObject jObjOut = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);

            if (worksheet != null)
            {
                WorksheetPart worksheetPart = worksheet.WorksheetPart;

                int pivotTableIndex = -1;

                //get pivotTable
                if (worksheetPart.PivotTableParts.Count() >= pivotOrder)
                {
                    PivotTablePart pivotTablePart = worksheetPart.PivotTableParts.ElementAt(pivotOrder - 1);

                    // get column field 
                    ColumnFields fields = pivotTablePart.PivotTableDefinition.ColumnFields;
                    if (fields != null && fields.Count() >= colFieldOrder)
                    {
                        pivotTableIndex = Int32.Parse(fields.Elements<Field>().ElementAt(colFieldOrder - 1).Index.ToString());
                    }

                    // As with row fields, a negative index skips the cache lookup and the result
                    // stays empty.
                    if (pivotTableIndex >= 0)
                    {
                        //get name in cache filed
                        CacheField cacheField = pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>().ElementAt(pivotTableIndex);
                        jObjOut.Add("cacheFieldName", cacheField.Name.ToString());
                    }
                }
            }

            return jObjOut;
        }

        /// <summary>
        /// Resolves the data field at dataFieldOrder to the source cache field it summarises, using
        /// the DataField's Field attribute as the cache field position.
        /// </summary>
        public static JObject GetPivotTableDataField(ref SpreadsheetDocument doc, string sheetName, int pivotOrder = 1, int dataFieldOrder = 1)
        {
            JObject jObjOut = new JObject();

            //get worksheet
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);

            if (worksheet != null)
            {
                WorksheetPart worksheetPart = worksheet.WorksheetPart;

                int pivotTableIndex = -1;

                //get pivotTable
                if (worksheetPart.PivotTableParts.Count() >= pivotOrder)
                {
                    PivotTablePart pivotTablePart = worksheetPart.PivotTableParts.ElementAt(pivotOrder - 1);

                    // get data field 
                    DataFields fields = pivotTablePart.PivotTableDefinition.DataFields;
                    if (fields != null && fields.Count() >= dataFieldOrder)
                    {
                        pivotTableIndex = Int32.Parse(fields.Elements<DataField>().ElementAt(dataFieldOrder - 1).Field.ToString());
                    }

                    // Unlike the row and column methods, this check only rejects -1, so any other
                    // parsed value goes straight to ElementAt.
                    if (pivotTableIndex != -1)
                    {
                        //get name in cache filed
                        CacheField cacheField = pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>().ElementAt(pivotTableIndex);
                        jObjOut.Add("cacheFieldName", cacheField.Name.ToString());
                    }
                }
            }

            return jObjOut;
        }

        /// <summary>
        /// Returns the data field's own Name attribute, which is the caption shown in the pivot
        /// table, instead of the cache field name it points to.
        /// </summary>
        public static JObject GetPivotTableDataFieldName(ref SpreadsheetDocument doc, string sheetName, int pivotOrder = 1, int dataFieldOrder = 1)
        {
            JObject jObjOut = new JObject();

            //get worksheet
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);

            if (worksheet != null)
            {
                WorksheetPart worksheetPart = worksheet.WorksheetPart;

                //get pivotTable
                if (worksheetPart.PivotTableParts.Count() >= pivotOrder)
                {
                    PivotTablePart pivotTablePart = worksheetPart.PivotTableParts.ElementAt(pivotOrder - 1);

                    // get data field 
                    DataFields fields = pivotTablePart.PivotTableDefinition.DataFields;
                    if (fields != null && fields.Count() >= dataFieldOrder)
                    {
                        DataField dataField = fields.Elements<DataField>().ElementAt(dataFieldOrder - 1);
                        jObjOut.Add("dataFieldName", dataField.Name.ToString());
                    }
                }
            }

            return jObjOut;
        }

        /// <summary>
        /// Returns the ShowDataAs setting of one data field as its enum text; the key is left out
        /// when the attribute is not set.
        /// </summary>
        public static JObject GetPivotTableDataFieldShowAs(ref SpreadsheetDocument doc, string sheetName, int pivotOrder = 1, int dataFieldOrder = 1)
        {
            JObject jObjOut = new JObject();

            //get worksheet
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);

            if (worksheet != null)
            {
                WorksheetPart worksheetPart = worksheet.WorksheetPart;

                //get pivotTable
                if (worksheetPart.PivotTableParts.Count() >= pivotOrder)
                {
                    PivotTablePart pivotTablePart = worksheetPart.PivotTableParts.ElementAt(pivotOrder - 1);

                    // get data field 
                    DataFields fields = pivotTablePart.PivotTableDefinition.DataFields;
                    if (fields != null && fields.Count() >= dataFieldOrder)
                    {
                        DataField dataField = fields.Elements<DataField>().ElementAt(dataFieldOrder - 1);
                        if (dataField.ShowDataAs != null)
                        {
                            jObjOut.Add("dataFieldShowAs", dataField.ShowDataAs.ToString());
                        }

                    }
                }
            }

            return jObjOut;
        }

        /// <summary>
        /// Reports the pivot style of the pivot table at pivotOrder. The flags choose optional
        /// keys: styleName is included by default, and the stripe keys only when asked for and
        /// present in the file. Nothing is written when the pivot table has no style element.
        /// </summary>
        public static JObject GetPivotTableStyle(ref SpreadsheetDocument doc, string sheetName, int pivotOrder = 1, bool showstyleName = true, bool showRowStripes = false, bool showColStripes = false)
        {
            JObject jObjOut = new JObject();

            Worksheet workSheet = Common.GetWorksheet(ref doc, sheetName);

            if (workSheet != null)
            {
                WorksheetPart worksheetPart = workSheet.WorksheetPart;

                //get pivotTable
                if (worksheetPart.PivotTableParts.Count() >= pivotOrder)
                {
                    PivotTableDefinition pivotTableDefinition = worksheetPart.PivotTableParts.ElementAt(pivotOrder - 1).PivotTableDefinition;

                    PivotTableStyle pivotTableStyle = pivotTableDefinition.PivotTableStyle;

                    if (pivotTableStyle != null)
                    {
                        // Absent attributes become empty strings, so the header keys below are
                        // written whenever the style element exists.
                        string strStyleName = pivotTableStyle.Name?.ToString() ?? "";
                        string strShowRowHeaders = pivotTableStyle.ShowRowHeaders?.ToString() ?? "";
                        string strShowColHeaders = pivotTableStyle.ShowColumnHeaders?.ToString() ?? "";

                        if (showstyleName)
                        {
                            jObjOut.Add("styleName", strStyleName);
                        }

                        jObjOut.Add("showRowHeaders", strShowRowHeaders);
                        jObjOut.Add("showColumnHeaders", strShowColHeaders);

                        // A stripe key needs both the caller's flag and the attribute; either one
                        // missing leaves the key out.
                        if (pivotTableStyle.ShowRowStripes != null && showRowStripes)
                        {
                            string strShowRowStripes = pivotTableStyle.ShowRowStripes.ToString();
                            jObjOut.Add("showRowStripes", strShowRowStripes);
                        }


                        if (pivotTableStyle.ShowColumnStripes != null && showColStripes)
                        {
                            string strShowColStripes = pivotTableStyle.ShowColumnStripes.ToString();
                            // The key is spelled showColumnsStripes, which differs from the row
                            // key pattern.
                            jObjOut.Add("showColumnsStripes", strShowColStripes);
                        }

                    }
                }
            }

            return jObjOut;
        }

        /// <summary>
        /// Finds a pivot table by where it starts rather than by order. The test is a plain string
        /// prefix on the location reference: startCell "A3" matches "A3:C20" but also "A30:B40",
        /// and the default "" matches every pivot table, so the first part in enumeration order is
        /// taken.
        /// </summary>
        public static JObject GetPivotTableLocation(ref SpreadsheetDocument doc, string sheetName, string startCell = "", bool isShowDrill = false, bool isShowError = false)
        {
            JObject jObjOut = new JObject();

            WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, sheetName);
            PivotTablePart pivotTablePart = null;

            //寻找以POS为起始的表
            if (worksheetPart?.PivotTableParts != null)
            {
                foreach (PivotTablePart pivotTable in worksheetPart.PivotTableParts)
                {
                    if (pivotTable.PivotTableDefinition.Location.Reference.ToString().StartsWith(startCell))
                    {
                        pivotTablePart = pivotTable;
                        break;
                    }
                }
            }

            if (pivotTablePart != null)
            {
                //获取pivot定义
                PivotTableDefinition pivotTableDefinition = pivotTablePart.PivotTableDefinition;
                //获取location节点
                Location location = pivotTableDefinition.Location;
                if (location != null)
                {
                    // The key comes from the element's XML local name, so the reference is stored
                    // under "location".
                    jObjOut.Add(location.LocalName, location.Reference.ToString());

                }

                // With the flag set, the ShowDrill key is always written and holds an empty string
                // when the attribute is absent.
                if (isShowDrill)
                {
                    jObjOut.Add("ShowDrill", pivotTableDefinition.ShowDrill != null ? pivotTableDefinition.ShowDrill.ToString() : "");
                }

                if (isShowError)
                {
                    // ShowError and ErrorCaption are written together; each is empty when its
                    // attribute is not set.
                    jObjOut.Add("ShowError", pivotTableDefinition.ShowError != null ? pivotTableDefinition.ShowError.ToString() : "");

                    jObjOut.Add("ErrorCaption", pivotTableDefinition.ErrorCaption != null ? pivotTableDefinition.ErrorCaption.ToString() : "");
                }
            }

            return jObjOut;
        }

        /// <summary>
        /// Lists the location of every pivot table on the sheet. Keys get the 0-based loop position
        /// as suffix, so two tables produce pivotTableLocation0 and pivotTableLocation1, with
        /// matching ShowDrill0 and ShowDrill1 when the flag is set.
        /// </summary>
        public static JObject GetPivotTableLocations(ref SpreadsheetDocument doc, string sheetName, int pivotOrder = 1, bool isShowDrill = false) {
            JObject jObjOut = new JObject();

            //作业表
            Worksheet workSheet = Common.GetWorksheet(ref doc, sheetName);

            if (workSheet != null)
            {

                WorksheetPart worksheetPart = workSheet.WorksheetPart;

                // Get the PivotTableParts (there is one instance of this part for each pivot table).
                for (int index = 0; index < worksheetPart.PivotTableParts.Count(); index++)
                {
                    // Get the pivottable definition
                    PivotTableDefinition pivotTableDefinition = worksheetPart.PivotTableParts.ElementAt(index).PivotTableDefinition;

                    // ShowDrill is only written when the attribute exists and the flag is set, so
                    // some suffixes may be missing from the result.
                    if (pivotTableDefinition.ShowDrill != null && isShowDrill)
                    {
                        jObjOut.Add(string.Format("ShowDrill{0}", index), pivotTableDefinition.ShowDrill.ToString());
                    }

                    Location location = pivotTableDefinition.Location;
                    jObjOut.Add(string.Format("pivotTableLocation{0}", index), location.Reference.ToString());
                }

            }
            return jObjOut;
        }

        /// <summary>
        /// Reads the numeric grouping range of a named cache field in the pivot table at
        /// pivotOrder. There is no default order here, and it is 1-based like the other methods.
        /// </summary>
        public static JObject GetPivotTableFieldGroupInCacheField(ref SpreadsheetDocument doc, string sheetName, string cacheFieldName, int pivotOrder)
        {
            JObject jObjOut = new JObject();
            //get worksheet
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);

            if (worksheet != null)
            {
                WorksheetPart worksheetPart = worksheet.WorksheetPart;
                if (worksheetPart.PivotTableParts.Count() >= pivotOrder)
                {
                    {
                        // Names are compared with ==, so the match is exact and case-sensitive,
                        // and only the first field with that name is used.
                        IEnumerable<CacheField> cacheFields = worksheetPart.PivotTableParts.ElementAt(pivotOrder - 1).PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>().Where(cf => cf.Name.ToString() == cacheFieldName);
                        CacheField cacheField = cacheFields.FirstOrDefault();
                        if (cacheField != null && cacheField.FieldGroup != null)
                        {
                            // Only the first range properties element under the field group is
                            // read; a group without one yields an empty object.
                            RangeProperties fieldGroupRangePr = cacheField.FieldGroup.Elements<RangeProperties>().FirstOrDefault();
                            if (fieldGroupRangePr != null)
                            {
                                // Each of the four range keys is added on its own when its
                                // attribute is present, so the result can hold any subset of them.
                                if (fieldGroupRangePr.StartNumber != null)
                                {
                                    jObjOut.Add("rangeStartNum", fieldGroupRangePr.StartNumber.ToString());
                                }

                                if (fieldGroupRangePr.EndNum != null)
                                {
                                    jObjOut.Add("rangeEndNum", fieldGroupRangePr.EndNum.ToString());
                                }

                                if (fieldGroupRangePr.GroupInterval != null)
                                {
                                    jObjOut.Add("groupInterval", fieldGroupRangePr.GroupInterval.ToString());
                                }

                                if (fieldGroupRangePr.GroupBy != null)
                                {
                                    jObjOut.Add("groupBy", fieldGroupRangePr.GroupBy.ToString());
                                }
                            }
                        }
                    }
                }
            }

                    return jObjOut;
        }

        /// <summary>
        /// Reads the split settings of the chart at chartOrder, taken from the chart parts of the
        /// sheet's drawing. These elements sit in pie-of-pie and bar-of-pie chart groups, so other
        /// chart types return an empty object.
        /// </summary>
        public static JObject GetChartSplitPosition(ref SpreadsheetDocument doc, string sheetName, int chartOrder = 1)
        {
            JObject jObjOut = new JObject();

            // Get the worksheet
            Worksheet workSheet = Common.GetWorksheet(ref doc, sheetName);
            if (workSheet != null)
            {
                // Get the associated worksheetPart of the worksheet
                WorksheetPart worksheetPart = workSheet.WorksheetPart;
                if (worksheetPart.DrawingsPart != null && worksheetPart.DrawingsPart.ChartParts.Count() >= chartOrder)
                {
                    // First, get the chart part from the drawings part of the worksheet. 
                    ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.ElementAt(chartOrder - 1);


                    // Check Statement Part
                    PlotArea plotArea = chartPart.ChartSpace.Elements<Chart>().FirstOrDefault().PlotArea;
                    // Descendants searches the whole plot area, so the first SplitType found is
                    // reported whatever chart group holds it.
                    if (plotArea.Descendants<SplitType>().Any())
                    {
                        SplitType splitType = plotArea.Descendants<SplitType>().FirstOrDefault();
                        jObjOut.Add("splitType", splitType.Val.ToString());
                    }

                    // Check Statement Part
                    if (plotArea.Descendants<SplitPosition>().Any())
                    {
                        SplitPosition splitPosition = plotArea.Descendants<SplitPosition>().FirstOrDefault();
                        jObjOut.Add("splitPosition", splitPosition.Val.ToString());

                    }
                }
            }

            return jObjOut;
        }

        /// <summary>
        /// Returns the anchor cells of the chartOrder-th two-cell anchor in the sheet's drawing.
        /// Anchors are counted in drawing order and by anchor type only, so any two-cell-anchored
        /// drawing object counts toward chartOrder.
        /// </summary>
        public static JObject GetChartPosition(ref SpreadsheetDocument doc, string sheetName, int chartOrder = 1)
        {
            JObject jObjOut = new JObject();

            Worksheet workSheet = Common.GetWorksheet(ref doc, sheetName);
            if (workSheet == null)
            {
                return jObjOut;
            }

            // Get the associated worksheetPart of the worksheet
            if (workSheet.WorksheetPart.DrawingsPart != null && workSheet.WorksheetPart.DrawingsPart.WorksheetDrawing != null)
            {
                // Only TwoCellAnchor children are listed, so objects placed with one-cell or
                // absolute anchors are not counted.
                IEnumerable<DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor> twoCellAnchorList = workSheet.WorksheetPart.DrawingsPart.WorksheetDrawing.Elements<DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor>();
                if (twoCellAnchorList.Count() >= chartOrder)
                {
                    DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor topLeftChartArea = twoCellAnchorList.ElementAt(chartOrder - 1);

                    DocumentFormat.OpenXml.Drawing.Spreadsheet.FromMarker fromMarker = topLeftChartArea.FromMarker;
                    // Marker row and column ids are 0-based text, so FromRowId "0" with FromColId
                    // "0" means the top-left corner sits in cell A1.
                    jObjOut.Add("FromRowId", fromMarker.RowId.Text);

                    jObjOut.Add("FromColId", fromMarker.ColumnId.Text);


                    // The to marker gives the cell holding the bottom-right corner in the same
                    // 0-based form.
                    DocumentFormat.OpenXml.Drawing.Spreadsheet.ToMarker toMarker = topLeftChartArea.ToMarker;
                    jObjOut.Add("ToRowId", toMarker.RowId.Text);

                    jObjOut.Add("ToColId", toMarker.ColumnId.Text);
                }
            }

            return jObjOut;
        }

        /// <summary>
        /// Reports whether the chart title overlays the plot, using Common.GetChartPart to pick the
        /// chart by order. A chart with a title but no overlay element still gets the key, with an
        /// empty value; a chart without a title gets no key.
        /// </summary>
        public static JObject GetChartTitlePosition(ref SpreadsheetDocument doc, string sheetName, int chartOrder = 1)
        {
            JObject jObjOut = new JObject();

            Worksheet workSheet = Common.GetWorksheet(ref doc, sheetName);
            if (workSheet == null)
            {
                return jObjOut;
            }

            ChartPart chartPart = Common.GetChartPart(workSheet, chartOrder);
            if (chartPart != null)
            {
                Chart chart = chartPart.ChartSpace.Elements<Chart>().First();
                if (chart != null && chart.Title != null)
                {
                    Title chartTitle = chart.Title;
                    if (chartTitle.Descendants<Overlay>().Any())
                    {
                        // InnerText returns the attribute text as stored in the file, not a
                        // converted boolean.
                        jObjOut.Add("Overlay", chartTitle.Descendants<Overlay>().First().Val.InnerText);
                    }
                    else
                    {
                        jObjOut.Add("Overlay", "");
                    }
                }
            }

            return jObjOut;
        }
    }
}
