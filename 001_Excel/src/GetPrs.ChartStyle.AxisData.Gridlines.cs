/*
 * Reads chart settings out of an open spreadsheet package and returns them as JSON objects, for
 * use by whatever compares or reports chart properties. Each method finds a sheet by name through
 * the Common helpers and picks one chart part: by its anchor cell range, by its 1-based order, or
 * as the first match. It then walks that chart's XML and adds a value under a fixed key only when
 * the element exists. When the sheet or chart cannot be found, the result is an empty JObject, so
 * callers must check for keys rather than assume them.
 */
using System;
using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using X = DocumentFormat.OpenXml.Spreadsheet;

using Newtonsoft.Json.Linq;
using D = DocumentFormat.OpenXml.Drawing;
using DO = DocumentFormat.OpenXml;
using DGC = DocumentFormat.OpenXml.Drawing.Charts;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DSP = DocumentFormat.OpenXml.Drawing.Spreadsheet;
using DX = DocumentFormat.OpenXml.Drawing;

namespace Excel {
    public partial class GetPrs {

        /// <summary>
        /// Resolves the sheet's relationship id to its package part and handles only chartsheets.
        /// For those it reads the Val of the first SchemeColor found under the chart space's own
        /// ShapeProperties, which is the chart-area formatting rather than series formatting.
        /// </summary>
        public static JObject GetChartStyleInChartSheet(ref SpreadsheetDocument doc, string sheetName) {
            JObject res = new JObject();

            var sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();

            if (sheet == null) return res;

            string relationshipId = sheet.Id.ToString();
            OpenXmlPart openXmlPart = doc.WorkbookPart.GetPartById(relationshipId);

            // The part's runtime type name is matched as text, so ordinary worksheet parts skip
            // this block and return the empty result.
            if (openXmlPart.GetType().ToString().Contains("ChartsheetPart")) {
                var chartPart = (((ChartsheetPart)openXmlPart).DrawingsPart.ChartParts).FirstOrDefault();
                if (chartPart != null) {
                    var chartSpace = chartPart.ChartSpace;
                    // Only direct ShapeProperties children of the chart space are considered, so
                    // colours set inside the plot area or on series are ignored here.
                    if (chartSpace.Elements<DGC.ShapeProperties>().Any()) {
                        var sp = chartSpace.Elements<DGC.ShapeProperties>().FirstOrDefault();
                        if (sp.Descendants<D.SchemeColor>().Any()) {
                            var color = sp.Descendants<D.SchemeColor>().FirstOrDefault();
                            if (color.Val != null) {
                                res.Add("schemeColor", color.Val.ToString());
                            }
                        }
                    }
                }
            }

            return res;
        }
        /// <summary>
        /// Looks only at the first chart on the worksheet (index 1 passed to Common.GetChartPart).
        /// The style number comes from the markup-compatibility fallback branch, and the theme
        /// colour is read only on request.
        /// </summary>
        public static JObject GetChartStyle(ref SpreadsheetDocument doc, string sheetName, bool isSchemeColor = false) {
            JObject res = new JObject();

            var ws = Common.GetWorksheet(ref doc, sheetName);
            if (ws != null && ws.WorksheetPart.DrawingsPart != null) {
                ChartPart chartPart = Common.GetChartPart(ws, 1);

                if (chartPart != null) {
                    var chartSpace = chartPart.ChartSpace;

                    if (chartSpace.Elements<DO.AlternateContent>().Any()) {
                        var alternateContent = chartSpace.Elements<DO.AlternateContent>().FirstOrDefault();
                        // A Choice element must be present, but the Style value reported is the
                        // one inside the Fallback branch.
                        if (alternateContent.Elements<DO.AlternateContentChoice>().Any()) {
                            var style = alternateContent.Elements<DO.AlternateContentFallback>().FirstOrDefault().Elements<DGC.Style>().FirstOrDefault();

                            res.Add("alternateContentFallback", style.Val.ToString());
                        }
                    }
                    // Both sides of the non-short-circuit & are evaluated. The key is added only
                    // when isSchemeColor is true and any SchemeColor exists anywhere in the chart
                    // space, including inside series, so the first one in document order wins.
                    if (chartSpace.Descendants<DX.SchemeColor>().Any() & isSchemeColor) {
                        var color = chartSpace.Descendants<DX.SchemeColor>().FirstOrDefault();
                        if (color.Val != null) {
                            res.Add("schemeColor", color.Val.ToString());
                        }
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// isMarker selects how the chart is found. With true, it is the chart anchored at the
        /// given from/to column and row markers. With false, it is the first chart part whose chart
        /// space has a Date1904 child.
        /// </summary>
        public static JObject GetChartCategoryAxisDataReference(ref SpreadsheetDocument doc, string sheetName, int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow, bool isMarker) {

            JObject res = new JObject();
            ChartPart chartPart = null;

            var ws = Common.GetWorksheet(ref doc, sheetName);
            if (ws != null) {
                if (isMarker) {
                    chartPart = Common.GetChartPartByRowsAndColumns(ws, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);
                } else {
                    var drawingsPart = ws.WorksheetPart.DrawingsPart;
                    if (drawingsPart != null) {
                        // ElementAt(0) throws when no chart part has a Date1904 element, so the
                        // false branch needs at least one such chart on the sheet.
                        chartPart = drawingsPart.ChartParts.Where(cp => cp.ChartSpace.Elements<DGC.Date1904>().Any()).ElementAt(0);
                    }
                }
            }

            if (chartPart != null) {
                var chartSpace = chartPart.ChartSpace;

                // date x axis
                DGC.Chart chart = chartSpace.Elements<DGC.Chart>().First();
                // Takes the first CategoryAxisData in document order, normally that of the first
                // series. Only a string reference's formula text is reported, so numeric category
                // references produce no key.
                if (chart.Descendants<DGC.CategoryAxisData>().Any()) {
                    var catAxData1 = chart.Descendants<DGC.CategoryAxisData>().First();
                    if (catAxData1.StringReference != null && catAxData1.StringReference.Formula != null) {
                        res.Add("stringReference", catAxData1.StringReference.Formula.Text.ToString());
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Returns the formula of the first series' Values reference for the chart anchored at the
        /// given cell markers. The worksheet result is passed on without a null check, leaving that
        /// case to Common.GetChartPartByRowsAndColumns.
        /// </summary>
        public static JObject GetChartValuesReference(ref SpreadsheetDocument doc, string sheetName, int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow) {

            JObject res = new JObject();

            var ws = Common.GetWorksheet(ref doc, sheetName);

            ChartPart chartPart = Common.GetChartPartByRowsAndColumns(ws, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);

            if (chartPart != null) {
                var chartSpace = chartPart.ChartSpace;

                DGC.Chart chart = chartSpace.Elements<DGC.Chart>().First();
                if (chart.Descendants<DGC.Values>().Any()) {
                    var values1 = chart.Descendants<DGC.Values>().First();
                    // NumberReference is dereferenced directly, so a Values element holding a
                    // literal cache instead of a reference is not handled by this check.
                    if (values1.NumberReference.Formula != null) {
                        res.Add("numberReference", values1.NumberReference.Formula.Text);
                    }
                }
            }
            return res;
        }

        /// <summary>
        /// Reports whether the first category axis of the first plot area has major gridlines. The
        /// key is written as true or false only when a category axis exists, so a chart without
        /// one, such as a pie, yields an empty object.
        /// </summary>
        public static JObject GetChartHMajorGridLines(ref SpreadsheetDocument doc, string sheetName, int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow) {
            JObject res = new JObject();

            var ws = Common.GetWorksheet(ref doc, sheetName);

            ChartPart chartPart = Common.GetChartPartByRowsAndColumns(ws, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);

            if (chartPart != null) {
                var chartSpace = chartPart.ChartSpace;

                DGC.PlotArea plotArea = chartSpace.Descendants<DGC.PlotArea>().First();
                if (plotArea.Elements<DGC.CategoryAxis>().Any()) {
                    var majorGridLines = plotArea.Elements<DGC.CategoryAxis>().First().Descendants<DGC.MajorGridlines>();
                    if (majorGridLines.Any()) {
                        res.Add("hasHMajorGridLines", true);
                    } else {
                        res.Add("hasHMajorGridLines", false);
                    }
                }
            }

            return res;
        }
        /// <summary>
        /// Same check, but the chart is chosen by 1-based position among the sheet's chart parts:
        /// chartOrder 1 maps to ElementAt(0). An out-of-range order throws inside ElementAt before
        /// the null check below is reached.
        /// </summary>
        public static JObject GetChartHMajorGridLines(ref SpreadsheetDocument doc, string sheetName, int chartOrder) {
            JObject res = new JObject();

            var ws = Common.GetWorksheet(ref doc, sheetName);

            if (ws != null && ws.WorksheetPart.DrawingsPart != null) {  
                var chartPart = ws.WorksheetPart.DrawingsPart.ChartParts.ElementAt(chartOrder - 1);

                if (chartPart != null) {
                    var chartSpace = chartPart.ChartSpace;

                    DGC.PlotArea plotArea = chartSpace.Descendants<DGC.PlotArea>().First();
                    if (plotArea.Elements<DGC.CategoryAxis>().Any()) {
                        var majorGridLines = plotArea.Elements<DGC.CategoryAxis>().First().Descendants<DGC.MajorGridlines>();
                        if (majorGridLines.Any()) {
                            res.Add("hasHMajorGridLines", true);
                        } else {
                            res.Add("hasHMajorGridLines", false);
                        }
                    }
                }
            }

            return res;
        }
        /// <summary>
        /// Checks major gridlines on the first value axis instead of the category axis. The result
        /// is still stored under the key hasHMajorGridLines, so callers read that same key for both
        /// directions.
        /// </summary>
        public static JObject GetChartVMajorGridLines(ref SpreadsheetDocument doc, string sheetName, int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow) {
            JObject res = new JObject();

            var ws = Common.GetWorksheet(ref doc, sheetName);

            ChartPart chartPart = Common.GetChartPartByRowsAndColumns(ws, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);

            if (chartPart != null) {
                var chartSpace = chartPart.ChartSpace;

                DGC.PlotArea plotArea = chartSpace.Descendants<DGC.PlotArea>().First();
                if (plotArea.Elements<DGC.ValueAxis>().Any()) {
                    var majorGridLines = plotArea.Elements<DGC.ValueAxis>().First().Descendants<DGC.MajorGridlines>();
                    if (majorGridLines.Any()) {
                        res.Add("hasHMajorGridLines", true);
                    } else {
                        res.Add("hasHMajorGridLines", false);
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Collects the first value axis's scaling and major unit as strings. For example, an axis
        /// fixed at 0 to 100 with step 20 gives orientation, minAxisValue "0", maxAxisValue "100"
        /// and majorUnit "20".
        /// </summary>
        public static JObject GetChartValueAxis(ref SpreadsheetDocument doc, string sheetName, int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow) {
            JObject res = new JObject();

            var ws = Common.GetWorksheet(ref doc, sheetName);

            ChartPart chartPart = Common.GetChartPartByRowsAndColumns(ws, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);

            if (chartPart != null) {
                var chartSpace = chartPart.ChartSpace;

                DGC.PlotArea plotArea = chartSpace.Descendants<DGC.PlotArea>().First();
                if (plotArea.Elements<DGC.ValueAxis>().Any()) {
                    var valueAxis1 = plotArea.Elements<DGC.ValueAxis>().First();
                    if (valueAxis1.Scaling != null) {
                        var scaling = valueAxis1.Scaling;
                        // Orientation is read without a null check whenever Scaling exists, while
                        // min and max are added only when the file sets them explicitly;
                        // auto-scaled bounds are absent.
                        res.Add("orientation", scaling.Orientation.Val.ToString());
                        if (scaling.MinAxisValue != null) {
                            res.Add("minAxisValue", scaling.MinAxisValue.Val.ToString());
                        }
                        if (scaling.MaxAxisValue != null) {
                            res.Add("maxAxisValue", scaling.MaxAxisValue.Val.ToString());
                        }
                    }
                    // Only a direct MajorUnit child counts; when the unit is automatic the key is
                    // omitted.
                    if (valueAxis1.Elements<DGC.MajorUnit>().Count() > 0) {
                        var majorUnit1 = valueAxis1.Elements<DGC.MajorUnit>().First();
                        res.Add("majorUnit", majorUnit1.Val.ToString());
                    }
                }
            }

            return res;
        }
    }
}
