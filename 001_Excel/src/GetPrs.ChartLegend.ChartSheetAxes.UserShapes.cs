/*
 * Reads chart properties out of an open spreadsheet package and returns them as JSON objects. The
 * two GetChartLegend overloads and GetChartColorStyle reach a chart through a worksheet and the
 * Common helpers. The other methods look up a named chart sheet through the workbook's sheet list
 * and its relationship id, then use the first chart in that sheet's drawings part. From that chart
 * they read the legend, the axis tick marks and gridlines, the series line dash, or the text and
 * fill of user shapes. A key is added only when the code reaches the element it reports on, so
 * callers must allow for a missing key.
 */
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.ChartDrawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using Chart = DocumentFormat.OpenXml.Drawing.Charts.Chart;
using Shape = DocumentFormat.OpenXml.Drawing.ChartDrawing.Shape;
using UserShapes = DocumentFormat.OpenXml.Drawing.Charts.UserShapes;
using Outline = DocumentFormat.OpenXml.Drawing.Outline;

namespace Excel
{
    public partial class GetPrs
    {
        /// <summary>
        /// Checks whether the chart that Common returns for the four marker coordinates has a
        /// legend. If no chart part comes back, the object is returned empty instead of holding
        /// hasLegend false.
        /// </summary>
        public static JObject GetChartLegend(ref SpreadsheetDocument doc,string sheetName, int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow)
        {
            JObject jb = new JObject();
            Worksheet ws = Common.GetWorksheet(ref doc, sheetName);
            ChartPart chartPart = Common.GetChartPartByRowsAndColumns(ws, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);
            if (chartPart != null)
            {
                // Only the first c:chart child of the chart space is checked, and only its direct
                // children are searched for a legend. First() throws InvalidOperationException if
                // the chart space has no chart element.
                if (chartPart.ChartSpace.Elements<Chart>().First().Elements<Legend>().Any())
                {
                    jb.Add("hasLegend", true);
                }
                else
                {
                    jb.Add("hasLegend", false);
                }
            }
            return jb;
        }
        /// <summary>
        /// Gives the same result as the marker-based overload, but picks the chart by the order
        /// value passed to Common.GetChartPart.
        /// </summary>
        public static JObject GetChartLegend(ref SpreadsheetDocument doc, string sheetName,int chartOrder)
        {
            JObject jb = new JObject();
            Worksheet ws = Common.GetWorksheet(ref doc, sheetName);
            ChartPart chartPart = Common.GetChartPart(ws, chartOrder);
            if (chartPart != null)
            {
                if (chartPart.ChartSpace.Elements<Chart>().First().Elements<Legend>().Any())
                {
                    jb.Add("hasLegend", true);
                }
                else
                {
                    jb.Add("hasLegend", false);
                }
            }
            return jb;
        }
        /// <summary>
        /// Reads the major tick mark setting of the first category axis in a chart sheet's chart.
        /// It returns an empty object when the sheet name is unknown, when the part is not a chart
        /// sheet, or when there is no chart, plot area or category axis.
        /// </summary>
        public static JObject GetMajorTickMarkOfCategoryAxisInChartSheet(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject jb = new JObject();
            // Sheet names are compared as exact, case-sensitive strings, and the first sheet with
            // a matching name is used.
            Sheet theSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            if (theSheet == null)
            {
                return jb;
            }
            // The sheet's Id is a relationship id from the workbook part. Resolving it returns the
            // part behind the sheet, which can be a worksheet or a chart sheet.
            string relationshipId = theSheet.Id.ToString();
            OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(relationshipId);
            // Chart sheets are told apart from worksheets by the runtime type name of the part. A
            // worksheet name therefore yields an empty object here.
            if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
            {
                ChartsheetPart cs = (ChartsheetPart)sheetPart;
                // A chart sheet's drawing holds the chart, and only the first chart part is read.
                ChartPart cp = cs.DrawingsPart.ChartParts.FirstOrDefault();
                if (cp != null)
                {
                    ChartSpace csp = cp.ChartSpace;
                    // The plot area is searched among all descendants of the chart space, not only
                    // its direct children, and the first one found is used.
                    if (csp.Descendants<PlotArea>().Any())
                    {
                        PlotArea pa = csp.Descendants<PlotArea>().FirstOrDefault();
                        if (pa.Elements<CategoryAxis>().Any())
                        {
                            CategoryAxis ca = pa.Elements<CategoryAxis>().FirstOrDefault();
                            // Val is the tick mark enumeration, written out through its string
                            // form.
                            jb.Add("majorTickMarkOfCategoryAxis", ca.MajorTickMark.Val.ToString());
                        }
                    }
                }
            }
            return jb;
        }
        /// <summary>
        /// Mirrors the category axis method but reads the first value axis of the plot area, so the
        /// same lookup chain and empty-object cases apply.
        /// </summary>
        public static JObject GetMajorTickMarkOfValueAxisInChartSheet(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject jb = new JObject();
            Sheet theSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            if (theSheet == null)
            {
                return jb;
            }
            string relationshipId = theSheet.Id.ToString();
            OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(relationshipId);
            if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
            {
                ChartsheetPart cs = (ChartsheetPart)sheetPart;
                ChartPart cp = cs.DrawingsPart.ChartParts.FirstOrDefault();
                if (cp != null)
                {
                    ChartSpace csp = cp.ChartSpace;
                    if (csp.Descendants<PlotArea>().Any())
                    {
                        PlotArea pa = csp.Descendants<PlotArea>().FirstOrDefault();
                        if (pa.Elements<ValueAxis>().Any())
                        {
                            ValueAxis va = pa.Elements<ValueAxis>().FirstOrDefault();
                            jb.Add("majorTickMarkOfCategoryAxis", va.MajorTickMark.Val.ToString());
                        }
                    }
                }
            }
            return jb;
        }
        /// <summary>
        /// Reports whether the first value axis of a chart sheet's chart has major gridlines. The
        /// value is "1" when they exist and "none" when they do not, and no key is added when there
        /// is no value axis.
        /// </summary>
        public static JObject GetMajorGridLinesOfValueAxisInChartSheet(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject jb = new JObject();
            Sheet theSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            if (theSheet == null)
            {
                return jb;
            }
            string relationshipId = theSheet.Id.ToString();
            OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(relationshipId);
            if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
            {
                ChartsheetPart cs = (ChartsheetPart)sheetPart;
                ChartPart cp = cs.DrawingsPart.ChartParts.FirstOrDefault();
                if (cp != null)
                {
                    ChartSpace csp = cp.ChartSpace;
                    if (csp.Descendants<PlotArea>().Any())
                    {
                        PlotArea pa = csp.Descendants<PlotArea>().FirstOrDefault();
                        if (pa.Elements<ValueAxis>().Any())
                        {
                            // Only whether the majorGridlines element exists is checked. Its line
                            // formatting is not read.
                            if (pa.Elements<ValueAxis>().FirstOrDefault().MajorGridlines != null)
                            {
                                jb.Add("majorGridLinesOfValueAxis", "1");
                            }
                            else
                            {
                                jb.Add("majorGridLinesOfValueAxis", "none");
                            }
                        }
                    }
                }
            }
            return jb;
        }
        /// <summary>
        /// Does the same presence check as the value axis method, but on the first category axis.
        /// </summary>
        public static JObject GetMajorGridLinesOfCategoryAxisInChartSheet(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject jb = new JObject();
            Sheet theSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            if (theSheet == null)
            {
                return jb;
            }
            string relationshipId = theSheet.Id.ToString();
            OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(relationshipId);
            if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
            {
                ChartsheetPart cs = (ChartsheetPart)sheetPart;
                ChartPart cp = cs.DrawingsPart.ChartParts.FirstOrDefault();
                if (cp != null)
                {
                    ChartSpace csp = cp.ChartSpace;
                    if (csp.Descendants<PlotArea>().Any())
                    {
                        PlotArea pa = csp.Descendants<PlotArea>().FirstOrDefault();
                        if (pa.Elements<CategoryAxis>().Any())
                        {
                            // The result is stored under the same key and uses the same "1" or
                            // "none" values as the value axis method.
                            if (pa.Elements<CategoryAxis>().FirstOrDefault().MajorGridlines != null)
                            {
                                jb.Add("majorGridLinesOfValueAxis", "1");
                            }
                            else
                            {
                                jb.Add("majorGridLinesOfValueAxis", "none");
                            }
                        }
                    }
                }
            }
            return jb;
        }
        /// <summary>
        /// Reports whether a chart sheet's chart has a legend and, when it has a legend position
        /// element, that position.
        /// </summary>
        public static JObject GetChartLegendInChartSheet(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject jb = new JObject();
            var wbPart = doc.WorkbookPart;
            var workbook = wbPart.Workbook;
            // The flag changes from its initial value only after a chart part is found. If the
            // part is not a chart sheet or has no chart, hasLegend is still added with the value
            // it started with.
            string lengendValue = "";
            Sheet theSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            if (theSheet == null)
            {
                return jb;
            }
            string relationshipId = theSheet.Id.ToString();
            OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(relationshipId);
            // This is the only chart sheet lookup that checks the resolved part for null before
            // reading its type.
            if (sheetPart != null)
            {
                if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
                {
                    ChartsheetPart cs = (ChartsheetPart)sheetPart;
                    ChartPart cp = cs.DrawingsPart.ChartParts.FirstOrDefault();
                    if (cp != null)
                    {
                        ChartSpace csp = cp.ChartSpace;
                        // Unlike the worksheet overloads, the legend is searched among all
                        // descendants of the chart space, and the first one found is used.
                        if (csp.Descendants<Legend>().Any())
                        {
                            lengendValue = "true";
                            Legend lege = csp.Descendants<Legend>().FirstOrDefault();
                            // A legend can exist without a legendPos child. In that case only
                            // hasLegend is reported.
                            if (lege.LegendPosition != null)
                            {
                                // The position enumeration is written out through its string form,
                                // next to hasLegend.
                                jb.Add("legendPos", lege.LegendPosition.Val.ToString());
                            }
                        }
                        else
                        {
                            lengendValue = "false";
                        }
                    }
                }
            }
            jb.Add("hasLegend", lengendValue);
            return jb;
        }
        /// <summary>
        /// Reads the preset dash style of the first series lines element in a chart sheet's chart.
        /// The path runs from series lines to its shape properties, then to the a:ln outline, then
        /// to a:prstDash. If any step is missing, no seriesLinesShape key is added.
        /// </summary>
        public static JObject GetChartSeriesLinesInChartSheet(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject jb = new JObject();
            Sheet theSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            if (theSheet == null)
            {
                return jb;
            }
            string relationshipId = theSheet.Id.ToString();
            OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(relationshipId);
            if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
            {
                ChartsheetPart cs = (ChartsheetPart)sheetPart;
                ChartPart cp = cs.DrawingsPart.ChartParts.FirstOrDefault();
                if (cp != null)
                {
                    ChartSpace csp = cp.ChartSpace;
                    // Series lines are looked up anywhere in the chart space, so the first one in
                    // document order is used whatever chart group holds it.
                    if (csp.Descendants<SeriesLines>().Any())
                    {
                        SeriesLines sl = csp.Descendants<SeriesLines>().FirstOrDefault();
                        if (sl.ChartShapeProperties != null)
                        {
                            ChartShapeProperties csrpr = sl.ChartShapeProperties;
                            // The Outline type used here is the DrawingML a:ln element, through
                            // the alias at the top of the file.
                            if (csrpr.Elements<Outline>().Any())
                            {
                                Outline ou = csrpr.Elements<Outline>().FirstOrDefault();
                                if (ou.Elements<PresetDash>().Any())
                                {
                                    PresetDash pda = ou.Elements<PresetDash>().FirstOrDefault();
                                    jb.Add("seriesLinesShape", pda.Val.ToString());
                                }
                            }
                        }
                    }
                }
            }
            return jb;
        }
        /// <summary>
        /// Searches the user shapes drawn over a chart sheet's chart for one whose text contains
        /// the given string. It sets text to true on a match and leaves the key out otherwise.
        /// </summary>
        public static JObject GetTextOfUserShapesInChartSheet(ref SpreadsheetDocument doc, string sheetName,string text)
        {
            JObject jb = new JObject();
            Sheet theSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            if (theSheet == null)
            {
                return jb;
            }
            string relationshipId = theSheet.Id.ToString();
            OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(relationshipId);
            if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
            {
                ChartsheetPart cs = (ChartsheetPart)sheetPart;
                ChartPart cp = cs.DrawingsPart.ChartParts.FirstOrDefault();
                if (cp!=null)
                {
                    // User shapes are kept in a separate chart drawing part linked from the chart
                    // part, so a chart without that part has nothing to search.
                    if (cp.ChartDrawingPart!=null)
                    {
                        ChartDrawingPart cdp = cp.ChartDrawingPart;
                        if (cdp.UserShapes!=null)
                        {
                            UserShapes us = cdp.UserShapes;
                            if (us.Elements<RelativeAnchorSize>().Any())
                            {
                                // Every relative-anchored user shape is visited. A match sets the
                                // same key again, so several matches still give a single true.
                                foreach (RelativeAnchorSize ras in us.Elements<RelativeAnchorSize>())
                                {
                                    // Only the first sp element in each anchor is tested.
                                    // InnerText joins all of its text runs, so text split across
                                    // runs still matches, and Contains compares with case
                                    // sensitivity.
                                    if (ras.Elements<Shape>().Any()&&ras.Elements<Shape>().FirstOrDefault().InnerText.Contains(text))
                                    {
                                        jb["text"] = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return jb;
        }
        /// <summary>
        /// Returns the first scheme color named in the color style part of the first chart on a
        /// worksheet. Chart sheets are not handled here, because the chart is reached through the
        /// worksheet's drawings part.
        /// </summary>
        public static JObject GetChartColorStyle(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject jb = new JObject();
            Worksheet ws = Common.GetWorksheet(ref doc, sheetName);
            if (ws != null)
            {
                if (ws.WorksheetPart.DrawingsPart!=null)
                {
                    ChartPart firstChart = ws.WorksheetPart.DrawingsPart.ChartParts.FirstOrDefault();
                    // A worksheet drawing that has no charts gives a null color style part rather
                    // than an exception, and the object stays empty.
                    ChartColorStylePart ccsp = firstChart == null ? null : firstChart.ChartColorStyleParts.FirstOrDefault();
                    if (ccsp!=null)
                    {
                        // Only the first scheme color in document order is reported. First()
                        // throws InvalidOperationException if the color style has none.
                        SchemeColor sc = ccsp.ColorStyle.Descendants<SchemeColor>().First();
                        jb.Add("color", sc.Val.ToString());
                    }
                }
            }
            return jb;
        }
        /// <summary>
        /// Finds user shapes on a chart sheet's chart whose first shape's text contains the given
        /// string, and reports the hex RGB of their solid fill. The chart lookup and shape matching
        /// are the same as in the text search method.
        /// </summary>
        public static JObject GetSolidFillOfUserShapesInChartSheet(ref SpreadsheetDocument doc,string sheetName,string text)
        {
            JObject jb = new JObject();
            Sheet theSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            if (theSheet == null)
            {
                return jb;
            }
            string relationshipId = theSheet.Id.ToString();
            OpenXmlPart sheetPart = doc.WorkbookPart.GetPartById(relationshipId);
            if (sheetPart.GetType().ToString().Contains("ChartsheetPart"))
            {
                ChartsheetPart cs = (ChartsheetPart)sheetPart;
                ChartPart cp = cs.DrawingsPart.ChartParts.FirstOrDefault();
                if (cp != null)
                {
                    if (cp.ChartDrawingPart != null)
                    {
                        ChartDrawingPart cdp = cp.ChartDrawingPart;
                        if (cdp.UserShapes != null)
                        {
                            UserShapes us = cdp.UserShapes;
                            if (us.Elements<RelativeAnchorSize>().Any())
                            {
                                // Each matching shape writes to the same key, so the last match
                                // wins. For example, if two shapes contain the text and have fills
                                // FF0000 and then 00FF00, solidFill ends as "00FF00".
                                foreach (RelativeAnchorSize ras in us.Elements<RelativeAnchorSize>())
                                {
                                    if (ras.Elements<Shape>().Any())
                                    {
                                        Shape s = ras.Elements<Shape>().FirstOrDefault();
                                        if (s.InnerText.Contains(text))
                                        {
                                            // Only a solid fill set directly in the shape's
                                            // properties counts. Fills from a theme or style
                                            // reference are not read.
                                            if (s.ShapeProperties.Elements<SolidFill>().Any())
                                            {
                                                SolidFill sf = s.ShapeProperties.Elements<SolidFill>().FirstOrDefault();
                                                // A solid fill can use a scheme color instead of
                                                // srgbClr. In that case no solidFill key is added
                                                // for that shape.
                                                if (sf.RgbColorModelHex!=null)
                                                {
                                                    jb["solidFill"] = sf.RgbColorModelHex.Val.ToString();
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return jb;
        }
    }
}
