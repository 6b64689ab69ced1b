/*
 * Reads settings out of an open spreadsheet package and reports them as JSON objects: custom
 * document properties, odd-page header and footer text, page margins, whether a cell range holds a
 * given text, a named data connection, a cell's hyperlink, line-chart marker style, pivot chart
 * drop-zone visibility, and sparkline type, ranges and high/low flags. Every method takes the
 * document by reference, reaches a worksheet, chartsheet, chart part or workbook-level part
 * through Common helpers or the package's part properties, and walks down to the wanted element,
 * mostly the first match. It copies selected attributes into a fresh JObject. The methods share no
 * state, and each call builds its own result. Several of them fill in a fixed default key when
 * nothing was found, so callers can read that key without testing for its absence.
 */
using System;
using System.Linq;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.ExtendedProperties;
using DocumentFormat.OpenXml.CustomProperties;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using A14 = DocumentFormat.OpenXml.Office2010.Drawing;
using C14 = DocumentFormat.OpenXml.Office2010.Drawing.Charts;
using C15 = DocumentFormat.OpenXml.Office2013.Drawing.Chart;
using C16 = DocumentFormat.OpenXml.Office2016.Drawing.ChartDrawing;
using SparklineGroups = DocumentFormat.OpenXml.Office2010.Excel.SparklineGroups;
using SparklineGroup = DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup;
using Sparkline = DocumentFormat.OpenXml.Office2010.Excel.Sparkline;

namespace Excel
{
    public partial class GetPrs
    {
        /// <summary>
        /// 获取自定义属性
        /// </summary>
        /// <param name="doc">指定工作簿</param>
        /// <param name="nameStr">属性名称</param>
        /// <param name="isRead">属性类型，true:布尔型 false:文本型</param>
        public static JObject GetCustomDocumentProperty(ref SpreadsheetDocument doc, string nameStr, bool isRead)
        {
            // The result stays empty when the package has no custom properties part, the part
            // holds no properties, or no property matches the requested name and value type.
            JObject retobj = new JObject();

            if (doc.CustomFilePropertiesPart != null)
            {
                CustomFilePropertiesPart customPropertiesPart = doc.CustomFilePropertiesPart;
                if (customPropertiesPart.Properties != null)
                {
                    if (customPropertiesPart.Properties != null)
                    {
                        DocumentFormat.OpenXml.CustomProperties.Properties properties = customPropertiesPart.Properties;
                        // Without at least one property element, both branches are skipped and an
                        // empty object comes back.
                        if (properties.Elements<CustomDocumentProperty>().Any())
                        {
                            //VTBool
                            if (isRead)
                            {
                                // The boolean branch takes the named property that carries a
                                // VTBool value.
                                CustomDocumentProperty customDocumentProperty = properties.Elements<CustomDocumentProperty>().Where(n => n.VTBool != null && (String)n.Name == nameStr).FirstOrDefault();
                                if (customDocumentProperty != null)
                                {
                                    retobj.Add("VTBool ", customDocumentProperty.VTBool.Text.ToString());
                                }
                            }
                            else
                            {
                                // The text branch matches on the name alone, whatever value type
                                // the property carries. Only a VTLPWSTR value is copied, so a
                                // matching property of another type yields just the "name" key.
                                CustomDocumentProperty customDocumentProperty = properties.Elements<CustomDocumentProperty>().Where(n => n.Name.ToString() == nameStr).FirstOrDefault();
                                if (customDocumentProperty != null && customDocumentProperty.Name != null)
                                {
                                    retobj.Add("name", customDocumentProperty.Name.ToString());
                                }

                                if (customDocumentProperty != null && customDocumentProperty.VTLPWSTR != null && customDocumentProperty != null)
                                {
                                    retobj.Add("VTLPWSTR", customDocumentProperty.VTLPWSTR.Text.ToString());
                                }
                            }
                        }
                    }
                }
            }
            return retobj;
        }

        /// <summary>
        ///  获取指定工作簿的页眉
        /// </summary>
        public static JObject GetHeader(ref SpreadsheetDocument doc, string sheetName)
        {
            // The first header/footer element of the named worksheet is used. A missing sheet, or
            // a sheet without one, gives an empty object.
            JObject retObj = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null && worksheet.Elements<HeaderFooter>().Any())
            {
                HeaderFooter headerFooter = worksheet.Elements<HeaderFooter>().First();
                if (headerFooter.OddHeader != null)
                {
                    OddHeader oddHeader = headerFooter.OddHeader;
                    // The header text is flattened by removing every space, every ampersand and
                    // every capital C, which strips section codes such as "&C". For example,
                    // "&CSales Report" becomes "&CSalesReport", then "CSalesReport", then
                    // "SalesReport". A capital C inside the text itself is removed as well, so
                    // "&CCost" yields "ost".
                    retObj.Add("oddFooter", (oddHeader.Text.Replace(" ", "").Replace("&", "").Replace("C", "")));
                }
            }
            return retObj;
        }

        public static JObject GetHeaderInChartsheet(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject retObj = new JObject();

            // This is the same flattening as for worksheets, but the header/footer element is
            // taken from a chartsheet found by name through Common.GetChartsheet.
            Chartsheet chartsheet = Common.GetChartsheet(ref doc, sheetName);
            if (chartsheet != null && chartsheet.Elements<HeaderFooter>().Any())
            {
                HeaderFooter headerFooter = chartsheet.Elements<HeaderFooter>().First();
                if (headerFooter.OddHeader != null)
                {
                    OddHeader oddHeader = headerFooter.OddHeader;
                    retObj.Add("oddFooter", (oddHeader.Text.Replace(" ", "").Replace("&", "").Replace("C", "")));
                }
            }
            return retObj;
        }

        /// <summary>
        /// 获取工作簿页边距
        /// </summary>
        public static JObject GetPageMargin(ref SpreadsheetDocument doc, string sheetName, bool isLeft, bool isRight, bool isTop, bool isBottom, bool isHeader, bool isFooter)
        {
            JObject retObj = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            // Only the first page-margins element is read. An absent sheet or element leaves the
            // result empty.
            if (worksheet != null && worksheet.Elements<DocumentFormat.OpenXml.Spreadsheet.PageMargins>().Any())
            {
                DocumentFormat.OpenXml.Spreadsheet.PageMargins pageMargins = worksheet.Elements<DocumentFormat.OpenXml.Spreadsheet.PageMargins>().First();
                // Each flag gates one key. A margin is added only when its attribute exists and
                // its flag is true, so with every flag false the result is always empty. Values
                // are the attribute's string form.
                if (pageMargins.Left != null && isLeft) { retObj.Add("Left", pageMargins.Left.ToString()); }
                if (pageMargins.Right != null && isRight) { retObj.Add("Right", pageMargins.Right.ToString()); }
                if (pageMargins.Top != null && isTop) { retObj.Add("Top", pageMargins.Top.ToString()); }
                if (pageMargins.Bottom != null && isBottom) { retObj.Add("Bottom", pageMargins.Bottom.ToString()); }
                if (pageMargins.Header != null && isHeader) { retObj.Add("Header", pageMargins.Header.ToString()); }
                if (pageMargins.Footer != null && isFooter) { retObj.Add("Footer", pageMargins.Footer.ToString()); }
            }
            return retObj;
        }

        /// <summary>
        /// 获取工作簿页脚
        /// </summary>
        public static JObject GetFooter(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject retObj = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null && worksheet.Elements<HeaderFooter>().Any())
            {
                HeaderFooter headerFooter = worksheet.Elements<HeaderFooter>().First();
                if (headerFooter.OddFooter != null)
                {
                    OddFooter oddFooter = headerFooter.OddFooter;
                    // Like the header, spaces, ampersands and capital C are removed. Trim
                    // additionally drops leading and trailing whitespace other than spaces, such
                    // as tabs or line breaks. The final space removal changes nothing, because
                    // spaces are already gone.
                    retObj.Add("oddFooter", (oddFooter.Text.Replace(" ", "").Replace("&", "").Replace("C", "").Trim()).Replace(" ", ""));
                }
            }
            return retObj;
        }

        public static JObject GetFooterInChartsheet(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject retObj = new JObject();

            Chartsheet chartsheet = Common.GetChartsheet(ref doc, sheetName);
            if (chartsheet != null && chartsheet.Elements<HeaderFooter>().Any())
            {
                HeaderFooter headerFooter = chartsheet.Elements<HeaderFooter>().First();
                if (headerFooter.OddFooter != null)
                {
                    OddFooter oddFooter = headerFooter.OddFooter;
                    // Unlike the worksheet footer, no Trim is applied here, so tabs or line breaks
                    // at either end survive.
                    retObj.Add("oddFooter", (oddFooter.Text.Replace(" ", "").Replace("&", "").Replace("C", "")));
                }
            }
            return retObj;
        }


        /// <summary>
        /// 判断指定区域是否有指定文字
        /// </summary>
        public static JObject GetTextInCells(ref SpreadsheetDocument doc, string sheetName, string text, string sqref)
        {
            JObject retObj = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                // The sqref text is turned by Common.GetCellReferences into single references that
                // are checked in order. Cells that do not exist or have no stored value are passed
                // over.
                string[] refList = Common.GetCellReferences(sqref).ToArray();
                foreach (string item in refList)
                {
                    Cell cell = Common.GetCell(ref worksheet, item);
                    if (cell != null && cell.CellValue != null)
                    {
                        string tempValue = cell.CellValue.Text;
                        // A shared-string cell stores an index into the shared string table, not
                        // its text. For example, a CellValue of "3" is parsed to 3 and resolved
                        // through Common.GetSharedStrings before the comparison.
                        if (cell.DataType != null && cell.DataType == CellValues.SharedString)
                        {
                            tempValue = Common.GetSharedStrings(ref doc, int.Parse(tempValue));
                        }

                        // The comparison is exact and case-sensitive. A numeric cell is compared
                        // by its stored text, so searching for "5" matches a cell holding the
                        // number 5 stored as "5".
                        if (tempValue == text)
                        {
                            // On a hit, "hasText" holds the searched text itself rather than true,
                            // and the scan stops at the first matching cell.
                            retObj.Add("hasText", text);
                            break;
                        }
                    }
                }
            }

            // A missing sheet, an empty range or no matching cell all end with "hasText" set to
            // boolean false.
            if (retObj["hasText"] == null)
            {
                retObj.Add("hasText", false);
            }
            return retObj;
        }

        /// <summary>
        /// 获取链接工作簿内容
        /// </summary>
        public static JObject GetConnection(ref SpreadsheetDocument doc, string connectionName)
        {
            JObject retObj = new JObject();
            // The connections part hangs off the workbook part. Without it the result is empty, as
            // it also is when no connection carries the requested name.
            var connectionsPart = doc.WorkbookPart.ConnectionsPart;
            if (connectionsPart != null)
            {
                var connections = connectionsPart.Connections;
                if (connections != null)
                {
                    foreach (Connection connection in connections)
                    {
                        // Casting a missing name attribute gives null, so an unnamed connection
                        // never matches a non-null name. Only the first match is reported.
                        if ((String)connection.Name == connectionName)
                        {
                            retObj.Add("connectionName", connectionName);
                            if (connection.Deleted != null)
                            {
                                // The deleted flag is added only when the attribute is written, as
                                // its string form.
                                retObj.Add("deleted", connection.Deleted.ToString());
                            }
                            break;
                        }
                    }
                }
            }
            return retObj;
        }

        public static JObject GetHyperLink(ref SpreadsheetDocument doc, string sheetName, string reference, bool isLoaction = false)
        {
            JObject retObj = new JObject();
            
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            // Only the first hyperlinks collection of the sheet is searched.
            if (worksheet.Elements<Hyperlinks>().Any())
            {
                Hyperlinks hyperlinks = worksheet.Elements<Hyperlinks>().First();
                var list = hyperlinks.ToList();
                foreach (Hyperlink hyperlink in list)
                {
                    // The match is on the exact reference text, e.g. "B2". A link stored for a
                    // range such as "B2:C3" matches only when that same range text is passed.
                    if ((String)hyperlink.Reference == reference)
                    {
                        // Display falls back to an empty string, so a matched link always yields
                        // this key. Location is added only when requested and present.
                        retObj.Add("hyperLink_Display", (String)hyperlink.Display ?? string.Empty);
                        if (hyperlink.Location != null && isLoaction)
                        {
                            retObj.Add("hyperLink_Location", hyperlink.Location.ToString());
                        }
                        break;
                    }
                }
            }

            // With no matching link or no hyperlinks at all, the result is exactly one key,
            // "hyperLink" with the value "none".
            if (!retObj.HasValues)
            {
                retObj.Add("hyperLink", "none");
            }

            return retObj;
        }

        /// <summary>
        /// 获取折线图标记
        /// </summary>
        public static JObject GetMarkerOfLineChart(ref SpreadsheetDocument doc, string sheetName, int chartOrder)
        {
            JObject retObj = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            // The chart is chosen by chartOrder through Common.GetChartPart. When no chart part
            // comes back, only the defaults below are returned.
            ChartPart chartPart = Common.GetChartPart(worksheet, chartOrder);

            if (chartPart != null)
            {
                var plotArea = chartPart.ChartSpace.Elements<C.Chart>().First();
                // Only the first marker anywhere under the chart element is read. In a chart with
                // several series, the result reflects whichever series or data point declares a
                // marker first in document order.
                if (plotArea.Descendants<C.Marker>().Any())
                {
                    var marker = plotArea.Descendants<C.Marker>().First();
                    if (marker.Symbol != null)
                    {
                        retObj.Add("markerSymbol", marker.Symbol.Val.ToString());
                    }

                    if (marker.Size != null)
                    {
                        retObj.Add("markerSize", marker.Size.Val.ToString());
                    }
                }
            }

            // Absent values are replaced with "default" for the symbol and 5 for the size. Found
            // values are strings, but the default size is the integer 5.
            if (retObj["markerSymbol"] == null)
            {
                retObj.Add("markerSymbol", "default");
            }

            if (retObj["markerSize"] == null)
            {
                retObj.Add("markerSize", 5);
            }

            return retObj;
        }

        public static JObject GetMarkerOfLineChartInChartSheet(ref SpreadsheetDocument doc, string sheetName, bool size = true)
        {
            JObject retObj = new JObject();

            // The sheet is looked up by name in the workbook's sheet list. An unknown name returns
            // an empty object without the defaults that other misses receive.
            Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            if (sheet == null)
            {
                return retObj;
            }

            string relId = (String)sheet.Id;
            OpenXmlPart part = doc.WorkbookPart.GetPartById(relId);

            // The part type name decides whether the sheet is a chartsheet. For a worksheet part,
            // the block is skipped and only the defaults come back.
            if (part.GetType().ToString().Contains("ChartsheetPart"))
            {
                var drawingPart = ((ChartsheetPart)part).DrawingsPart;

                // Only the first chart part of the chartsheet's drawing is examined.
                var chartPart = drawingPart.ChartParts.FirstOrDefault();
                if (chartPart != null)
                {
                    var plotArea = chartPart.ChartSpace.Elements<C.Chart>().First();

                    if (plotArea.Descendants<C.Marker>().Any())
                    {
                        var marker = plotArea.Descendants<C.Marker>().First();
                        if (marker.Symbol != null)
                        {
                            retObj.Add("markerSymbol", marker.Symbol.Val.ToString());
                        }

                        // Passing size as false skips the stored size, so the result then always
                        // carries the default size 5.
                        if (marker.Size != null && size)
                        {
                            retObj.Add("markerSize", marker.Size.Val.ToString());
                        }
                    }
                }
            }

            if (retObj["markerSymbol"] == null)
            {
                retObj.Add("markerSymbol", "default");
            }

            if (retObj["markerSize"] == null)
            {
                retObj.Add("markerSize", 5);
            }

            return retObj;
        }

        /// <summary>
        /// 获取数据透视图字段按钮显示状态
        /// </summary>
        public static JObject GetChartSpaceExtension(ref SpreadsheetDocument doc, string sheetName, int chartOrder)
        {
            JObject retObj = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            // The chart is selected the same way as for line-chart markers, by chartOrder through
            // Common.GetChartPart.
            ChartPart chartPart = Common.GetChartPart(worksheet, chartOrder);

            if (chartPart != null && chartPart.ChartSpace != null)
            {
                var chartSpace = chartPart.ChartSpace;
                if (chartSpace.Elements<C.ChartSpaceExtensionList>().Any())
                {
                    var extensionList = chartSpace.Elements<C.ChartSpaceExtensionList>().First();
                    if (extensionList.Elements<C.ChartSpaceExtension>().Any())
                    {
                        // Only the first extension in the chart space's extension list is
                        // inspected. If that extension holds no pivot options, the result falls
                        // through to "none".
                        C14.PivotOptions pivotOption = extensionList.Elements<C.ChartSpaceExtension>().First().Elements<C14.PivotOptions>().FirstOrDefault();
                        if (pivotOption != null)
                        {
                            if (pivotOption.DropZonesVisible != null)
                            {
                                // There are three outcomes. The value's string form is returned
                                // when the drop-zone element exists, the integer 0 when pivot
                                // options exist without it, and "none" when no pivot options were
                                // found.
                                retObj.Add("dropZonesVisible", pivotOption.DropZonesVisible.Val.ToString());
                            }
                            else
                            {
                                retObj.Add("dropZonesVisible", 0);
                            }
                        }
                    }
                }
            }

            if (retObj["dropZonesVisible"] == null)
            {
                retObj.Add("dropZonesVisible", "none");
            }

            return retObj;
        }
        
        /// <summary>
        /// 获取迷你图类型
        /// </summary>
        public static JObject GetSparklineGroupType(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject retObj = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            // Sparkline groups sit inside the worksheet's extension list. Only the first
            // sparkline-groups element found in it is read.
            if (worksheet.Elements<WorksheetExtensionList>().Any())
            {
                WorksheetExtensionList worksheetExtensionList = worksheet.Elements<WorksheetExtensionList>().First();
                if (worksheetExtensionList.Descendants<SparklineGroups>().Any())
                {
                    SparklineGroups sparklineGroups = worksheetExtensionList.Descendants<SparklineGroups>().First();
                    if (sparklineGroups.Elements<SparklineGroup>().Any())
                    {
                        SparklineGroup sparklineGroup = sparklineGroups.Elements<SparklineGroup>().First();
                        if (sparklineGroup.Type != null)
                        {
                            // The type comes from the first group only. Other groups in the same
                            // collection are not consulted for it.
                            retObj.Add("miniChartType", sparklineGroup.Type.ToString());
                        }
                    }

                    if (sparklineGroups.Descendants<Sparkline>().Any())
                    {
                        // Every sparkline under the collection is listed, across all groups. Each
                        // is keyed by its reference sequence, with its formula as the value, e.g.
                        // key "F2" with value "Sheet1!A2:E2". The indexer assignment lets a
                        // repeated reference overwrite the earlier entry.
                        foreach (Sparkline sparkline in sparklineGroups.Descendants<Sparkline>())
                        {
                            if (sparkline.ReferenceSequence != null && sparkline.Formula != null)
                            {
                                retObj[sparkline.ReferenceSequence.InnerText] = sparkline.Formula.InnerText;
                            }
                        }
                    }
                }
            }

            // When no first group declares a type, "miniChartType" falls back to "row". The
            // sparkline range entries are not given defaults.
            if (retObj["miniChartType"] == null)
            {
                retObj.Add("miniChartType", "row");
            }

            return retObj;
        }

        public static JObject GetSparklineGroupHighOrLow(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject retObj = new JObject();

            // The high and low flags are read from the first sparkline group only. With no
            // extension list or no groups, the result is an empty object.
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet.Elements<WorksheetExtensionList>().Any())
            {
                WorksheetExtensionList worksheetExtensionList = worksheet.Elements<WorksheetExtensionList>().First();
                if (worksheetExtensionList.Descendants<SparklineGroups>().Any())
                {
                    SparklineGroups sparklineGroups = worksheetExtensionList.Descendants<SparklineGroups>().First();
                    if (sparklineGroups.Elements<SparklineGroup>().Any())
                    {
                        SparklineGroup sparklineGroup = sparklineGroups.Elements<SparklineGroup>().First();
                        if (sparklineGroup.High != null)
                        {
                            // Each flag is copied as its XML text, and an absent attribute leaves
                            // its key out entirely.
                            retObj["high"] = sparklineGroup.High.InnerText;
                        }

                        if (sparklineGroup.Low != null)
                        {
                            retObj["low"] = sparklineGroup.Low.InnerText;
                        }
                    }
                }
            }

            return retObj;
        }

    }
}
