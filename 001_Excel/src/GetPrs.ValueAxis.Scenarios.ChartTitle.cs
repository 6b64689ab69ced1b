/*
 * Reads chart axis, chart title and what-if scenario settings from an opened spreadsheet package
 * and returns each as a flat JObject of named values that callers can compare against expected
 * settings. Each method first resolves a sheet by name, then finds a chart part in one of four
 * ways: a fixed index, a one-based order, the anchor cells of the drawing, or a chartsheet's own
 * drawing. It then walks the chart XML and adds a key only for elements it finds. A missing sheet,
 * chart or element usually yields an empty or partly filled object rather than an error, though a
 * few methods add a fallback value for a key that was never found. The doc parameter is passed by
 * ref but is only read in these methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
namespace Excel
{
    public partial class GetPrs
    {

        /// <summary>
        /// 获得图表中数值轴的属性值（左侧）
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static JObject GetChartValueAxisProperty(ref SpreadsheetDocument doc, string sheetName, int position)
        {
            // The result stays empty when the sheet, its drawings part, the chart or the requested
            // axis is missing, so callers must read an empty object as "not found".
            JObject result = new JObject();
            var wsPart = Common.GetWorksheet(ref doc, sheetName);
            if (wsPart != null)
            {
                if (wsPart.WorksheetPart.DrawingsPart != null)
                {
                    // Always takes chart 1 of the sheet through the helper; position only selects
                    // an axis within that chart.
                    var chartPart = Common.GetChartPart(wsPart, 1);
                    if (chartPart != null)
                    {
                        // First() assumes the chart space contains a plot area and throws if it
                        // has none.
                        var plotArea = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                        //数值轴是否存在
                        if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                        {
                            DocumentFormat.OpenXml.Drawing.Charts.ValueAxis valueAxis = null;
                            if (position == 1)//左侧数值轴
                            {
                                // The axis is chosen by its axPos value as written in the XML, and
                                // the enum's ToString yields that short form, so position 1
                                // matches an axis placed at "l", the left edge.
                                valueAxis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                if (valueAxis == null) return result;
                            }
                            else if (position == 2)
                            {
                                // Position 2 looks for a value axis placed at "r", the right-hand
                                // side.
                                valueAxis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "r").FirstOrDefault();
                                if (valueAxis == null) return result;
                            }
                            else if (position == 3)
                            {
                                // Position 3 matches a value axis placed at "b", the bottom, as in
                                // a bar chart whose value axis runs horizontally.
                                valueAxis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "b").FirstOrDefault();
                                if (valueAxis == null) return result;
                            }
                            #region 获得各个属性的值
                            //majorUnit
                            if (valueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorUnit>().Count() > 0)
                            {
                                var valueMajorUnit = valueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorUnit>().First();
                                result.Add("majorUnit", valueMajorUnit.Val.ToString());
                            }
                            //获得标度的相关属性
                            if (valueAxis.Scaling != null)
                            {
                                var scaling = valueAxis.Scaling;
                                //orientation
                                result.Add("orientation", scaling.Orientation.Val.ToString());
                                //minMinAxisValue
                                if (scaling.MinAxisValue != null)
                                {
                                    result.Add("minAxisValue", scaling.MinAxisValue.Val.ToString());
                                }
                                //maxMaxAxisValue
                                if (scaling.MaxAxisValue != null)
                                {
                                    result.Add("maxAxisValue", scaling.MaxAxisValue.Val.ToString());
                                }
                                // An explicit minimum is stored as a string such as "0", while an
                                // automatic minimum is added as the integer 0, so the two differ
                                // by JToken type even when they look equal.
                                if (scaling.MinAxisValue == null) result.Add("minAxisValue", 0);
                            }

                            //主坐标线
                            if (valueAxis.MajorGridlines != null)
                            {
                                // majorGridlines_has only records that gridlines exist; the
                                // separate majorGridlines key records whether they are dashed.
                                result.Add("majorGridlines_has", true);
                                var majorGridLine = valueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorGridlines>().First();
                                if (majorGridLine.Elements<DocumentFormat.OpenXml.Drawing.Charts.ChartShapeProperties>().Any())
                                {
                                    var chartShapeProperties = majorGridLine.Elements<DocumentFormat.OpenXml.Drawing.Charts.ChartShapeProperties>().First();
                                    if (chartShapeProperties.Descendants<DocumentFormat.OpenXml.Drawing.PresetDash>().Any())
                                    {
                                        string majorGridFormat = chartShapeProperties.Descendants<DocumentFormat.OpenXml.Drawing.PresetDash>().First().Val.InnerText; ;
                                        // Any preset dash name containing "dash" in either case
                                        // counts, so "dash", "lgDash", "sysDash" or "dashDot" set
                                        // majorGridlines to true, while "solid" or "sysDot" leave
                                        // the key absent.
                                        if (majorGridFormat.Contains("Dash") || majorGridFormat.Contains("dash"))
                                        {
                                            result.Add("majorGridlines", true);
                                        }
                                    }
                                }
                            }
                            //Major-Tick
                            if (valueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark>().Count() > 0)
                            {
                                var axisMajorTick = valueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark>().First();
                                // Tick mark values are the XML names, such as "out", "in", "cross"
                                // or "none".
                                result.Add("majorTick", axisMajorTick.Val.ToString());

                            }
                            //TickLabel
                            if (valueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.TickLabelPosition>().Count() > 0)
                            {
                                var axisTickLabel = valueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.TickLabelPosition>().First();
                                // Values such as "nextTo", "low", "high" or "none" tell where the
                                // tick labels sit relative to the axis.
                                result.Add("tickLabelPosition", axisTickLabel.Val.ToString());

                            }
                            //Dis-Unit
                            if (valueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.DisplayUnits>().Count() > 0)
                            {
                                // Display units scale the axis labels; for example, builtInUnit
                                // "thousands" shows 5000 as 5.
                                var dispUnits = valueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.DisplayUnits>().First();
                                if (dispUnits.Elements<DocumentFormat.OpenXml.Drawing.Charts.BuiltInUnit>().Count() > 0)
                                {
                                    var dispUnitsBuild = dispUnits.Elements<DocumentFormat.OpenXml.Drawing.Charts.BuiltInUnit>().First();
                                    result.Add("builtInUnit", dispUnitsBuild.Val.ToString());
                                }
                                // Text properties are searched among all descendants, so the
                                // display units label's body settings are found even though they
                                // sit nested below it.
                                if (dispUnits.Descendants<DocumentFormat.OpenXml.Drawing.Charts.TextProperties>().Count() > 0)
                                {
                                    var dispUnitsTextProp = dispUnits.Descendants<DocumentFormat.OpenXml.Drawing.Charts.TextProperties>().First();
                                    // DrawingML rotation is in 60000ths of a degree, so a stored
                                    // -5400000 means -90 degrees.
                                    if (dispUnitsTextProp.BodyProperties.Rotation != null) result.Add("rot", dispUnitsTextProp.BodyProperties.Rotation.ToString());
                                    if (dispUnitsTextProp.BodyProperties.Vertical != null) result.Add("vert", dispUnitsTextProp.BodyProperties.Vertical.ToString());
                                }
                            }
                            #endregion
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 获得图表中数值轴的属性值（左侧）
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static JObject GetChartValueAxisPropertyInChartSheet(ref SpreadsheetDocument doc, string sheetName, int position)
        {
            // Chart-sheet counterpart: the chart sits on its own chart sheet rather than in a
            // worksheet drawing, so the sheet entry is looked up in the workbook directly.
            JObject result = new JObject();
            // The name match is exact and case-sensitive; an unknown name returns an empty object.
            DocumentFormat.OpenXml.Spreadsheet.Sheet wsheet = doc.WorkbookPart.Workbook.Sheets.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            if (wsheet == null)
            {
                return result;
            }
            String relId = wsheet.Id;
            // The sheet's relationship id leads to its part, which may be either a worksheet part
            // or a chartsheet part.
            DocumentFormat.OpenXml.Packaging.OpenXmlPart myPart = doc.WorkbookPart.GetPartById(relId);
            string myType = myPart.GetType().ToString();
            // Because the runtime type name is compared, passing a worksheet's name here gives an
            // empty result instead of a cast exception.
            if (myType.Contains("ChartsheetPart"))
            {
                ChartsheetPart myChartsheetPart = (ChartsheetPart)myPart;
                // Only the first chart in the chart sheet's drawing is examined.
                var myChartPart = myChartsheetPart.DrawingsPart.ChartParts.FirstOrDefault();
                if (myChartPart != null)
                {

                    // First() throws if the chart space holds no plot area.
                    var plotArea = myChartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                    //数值轴是否存在
                    if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                    {
                        DocumentFormat.OpenXml.Drawing.Charts.ValueAxis valueAxis = null;
                        // Position 1 takes the first value axis in document order and any other
                        // value takes the last, with no axPos check; when there is only one value
                        // axis, both choices give the same axis.
                        if (position == 1)//左侧数值轴
                            valueAxis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().First();
                        else valueAxis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Last();
                        #region 获得各个属性的值
                        //majorUnit
                        if (valueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorUnit>().Count() > 0)
                        {
                            var valueMajorUnit = valueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorUnit>().First();
                            result.Add("majorUnit", valueMajorUnit.Val.ToString());
                        }
                        //获得标度的相关属性
                        if (valueAxis.Scaling != null)
                        {
                            var scaling = valueAxis.Scaling;
                            //orientation
                            result.Add("orientation", scaling.Orientation.Val.ToString());
                            //minMinAxisValue
                            if (scaling.MinAxisValue != null)
                            {
                                result.Add("minAxisValue", scaling.MinAxisValue.Val.ToString());
                            }
                            //maxMaxAxisValue
                            if (scaling.MaxAxisValue != null)
                            {
                                result.Add("maxAxisValue", scaling.MaxAxisValue.Val.ToString());
                            }
                        }
                        //majorGridlines
                        if (valueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorGridlines>().Count() > 0)
                        {
                            var majorGridLine = valueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorGridlines>().First();
                            if (majorGridLine.Elements<DocumentFormat.OpenXml.Drawing.Charts.ChartShapeProperties>().Any())
                            {
                                var chartShapeProperties = majorGridLine.Elements<DocumentFormat.OpenXml.Drawing.Charts.ChartShapeProperties>().First();
                                if (chartShapeProperties.Descendants<DocumentFormat.OpenXml.Drawing.PresetDash>().Any())
                                {
                                    result.Add("majorGridlines", chartShapeProperties.Descendants<DocumentFormat.OpenXml.Drawing.PresetDash>().First().Val.InnerText);
                                }
                            }
                        }
                        //Major-Tick
                        if (valueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark>().Count() > 0)
                        {
                            var axisMajorTick = valueAxis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark>().First();
                            result.Add("majorTick", axisMajorTick.Val.ToString());

                        }
                        #endregion
                    }

                }
            }

            return result;
        }


        /// <summary>
        /// 获得情景方案的信息
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="scenarioNames"></param>
        /// <returns></returns>
        public static JObject GetSheeetScenarios(ref SpreadsheetDocument doc, string sheetName, List<string> scenarioNames)
        {
            // Keys are built from scenario names and input cell references, so one object
            // describes several scenarios at once.
            JObject result = new JObject();
            var wsPart = Common.GetWorksheet(ref doc, sheetName);
            // The null-conditional chain leaves u null when the sheet or its scenarios element is
            // missing, and the method then returns an empty object.
            var senarios = wsPart?.Elements<DocumentFormat.OpenXml.Spreadsheet.Scenarios>()?.FirstOrDefault();
            var u = senarios?.Elements<DocumentFormat.OpenXml.Spreadsheet.Scenario>();
            if (u != null)
            {
                #region 指定情景方案的名称
                // With a name list, each requested scenario found in the sheet gets a true flag
                // under its own name plus one key per input cell; requested names that are not
                // found are simply absent.
                if (scenarioNames != null)
                {
                    foreach (var item in u)
                    {
                        if (scenarioNames.Contains(item.Name.ToString()))
                        {
                            string name = item.Name.ToString();
                            result[name] = true;
                            // Input cells lacking either a reference or a value are skipped.
                            foreach (var item1 in item?.Elements<DocumentFormat.OpenXml.Spreadsheet.InputCells>())
                            {
                                if (item1.CellReference != null && item1.Val != null)
                                {
                                    // The key joins name and cell reference with no separator, so
                                    // scenario "Best" with input cell B2 set to 100 gives
                                    // "BestB2": "100"; indexer assignment overwrites a repeated
                                    // key.
                                    result[name + item1.CellReference] = item1.Val.ToString();
                                }

                            }
                        }
                    }
                }
                #endregion
                #region 遍历所有情景
                else
                {
                    foreach (var item in u)
                    {
                        string name = item.Name.ToString();
                        // Each pass overwrites scenario_name, so after the loop it holds the name
                        // of the last scenario only.
                        result["scenario_name"] = name;
                        foreach (var item1 in item?.Elements<DocumentFormat.OpenXml.Spreadsheet.InputCells>())
                        {
                            if (item1.CellReference != null && item1.Val != null)
                            {
                                // Add throws on a key that is already present, so each pairing of
                                // scenario name and cell is expected to occur once.
                                result.Add(name + item1.CellReference, item1.Val.ToString());
                            }
                        }
                    }
                }
                #endregion
            }
            return result;
        }

        /// <summary>
        /// 获得图表指定坐标轴自动设置
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static JObject GetChartValueAxisDelete(ref SpreadsheetDocument doc, string sheetName, int chartOrder, int postion)
        {
            // Reports whether the left or right value axis of a chosen chart carries a delete
            // flag, which hides the axis.
            JObject result = new JObject();
            var wsPart = Common.GetWorksheet(ref doc, sheetName);
            if (wsPart != null)
            {
                if (wsPart.WorksheetPart.DrawingsPart != null)
                {
                    // chartOrder is one-based; ElementAt throws if it exceeds the number of charts
                    // in the drawing.
                    var chartPart = wsPart.WorksheetPart.DrawingsPart.ChartParts.ElementAt(chartOrder - 1);//第几个图表 shape。
                    if (chartPart != null)
                    {
                        var plotArea = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                        //数值轴是否存在
                        if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                        {
                            DocumentFormat.OpenXml.Drawing.Charts.ValueAxis valueAxis = null;
                            // Positions 1 and 2 pick the left and right axes by axPos; any other
                            // value leaves valueAxis null, so the method falls through to the
                            // default.
                            if (postion == 1)//左侧数值轴
                            {
                                valueAxis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                            }
                            else if (postion == 2)
                            {
                                valueAxis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "r").FirstOrDefault();
                            }
                            #region 获得各个属性的值
                            if (valueAxis != null && valueAxis.Delete != null) result.Add("delete", valueAxis.Delete.Val.ToString());
                            #endregion
                        }
                    }
                }
            }
            // The JObject indexer returns null for a missing key, so every path that found no
            // delete element reports "0", and a chart with no right axis looks the same as one
            // with a visible right axis.
            if (result["delete"] == null) result.Add("delete", "0");
            return result;

        }


        /// <summary>
        /// 获得图表名称
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static JObject GetChartTitle(ref SpreadsheetDocument doc, string sheetName, int chartOrder, bool isAutoTitleDeleted = false)
        {
            // With isAutoTitleDeleted false the result has only titleContent; with true it also
            // carries the chart's autoTitleDeleted flag.
            JObject result = new JObject();
            var wsPart = Common.GetWorksheet(ref doc, sheetName);
            var chPart = Common.GetChartPart(wsPart, chartOrder);
            if (chPart != null)
            {
                // The chart space's first chart element holds both the title and the
                // autoTitleDeleted flag.
                var u = chPart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().First();
                if (u.Elements<DocumentFormat.OpenXml.Drawing.Charts.Title>().Any())
                {
                    // InnerText joins the text of every node under the title, so runs "Sales" and
                    // " Total" become "Sales Total", while a title linked to a cell runs its
                    // formula text and cached value together.
                    result.Add("titleContent", u.Elements<DocumentFormat.OpenXml.Drawing.Charts.Title>().First().InnerText.Trim());
                }
                else
                {
                    // A missing title is reported as boolean false rather than a string, so
                    // callers can tell "no title" from a blank one.
                    result.Add("titleContent", false);

                }
                if (isAutoTitleDeleted)
                {
                    // The autoTitleDeleted element is assumed to exist whenever the flag is
                    // requested.
                    result.Add("autoTitleDeleted", u.AutoTitleDeleted.Val.ToString());

                }
            }
            return result;
        }


        /// <summary>
        /// 获得图表的标题引用区域
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static JObject GetChartTitleStringRef(ref SpreadsheetDocument doc, string sheetName, int chartOrder)
        {
            // Returns the cell formula a chart title is linked to, such as "Sheet1!$A$1", or
            // "none".
            JObject result = new JObject();
            var wsPart = Common.GetWorksheet(ref doc, sheetName);
            var chPart = Common.GetChartPart(wsPart, chartOrder);
            if (chPart != null)
            {
                var galleryChart = chPart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().First();
                if (galleryChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.Title>().Any())
                {
                    var title = galleryChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.Title>().First();
                    // Only a title whose text is a string reference has a formula; typed or
                    // rich-text titles end up as "none".
                    if (title.ChartText != null && title.ChartText.StringReference != null)
                    {
                        var stringReference = title.ChartText.StringReference;
                        if (stringReference.Formula != null)
                        {
                            result.Add("stringReference", stringReference.Formula.Text);
                        }
                    }
                }
            }
            // Same default pattern as the delete lookup: a missing sheet, chart, title or formula
            // all yield "none".
            if (result["stringReference"] == null) result.Add("stringReference", "none");
            return result;
        }

        /// <summary>
        /// 获得图表名称
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        public static JObject GetChartTitle(ref SpreadsheetDocument doc, string sheetName, int fromMarkerCol, int fromMarkerRow, int toMarkerCol, int toMarkerRow)
        {
            // This overload locates the chart by the anchor cells of its drawing instead of by
            // order, passing the four marker values to the helper unchanged.
            JObject result = new JObject();
            var wsPart = Common.GetWorksheet(ref doc, sheetName);
            var chPart = Common.GetChartPartByRowsAndColumns(wsPart, fromMarkerCol, fromMarkerRow, toMarkerCol, toMarkerRow);
            if (chPart != null)
            {
                var u = chPart.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().First();
                if (u.Elements<DocumentFormat.OpenXml.Drawing.Charts.Title>().Count() > 0)
                {
                    // Only the title's presence is recorded here, not its text.
                    result.Add("hasTitle", true);
                }
                else result.Add("hasTitle", false);
                // autoTitleDeleted is read whenever a chart is found, so that element is assumed
                // to be present in the chart.
                result.Add("autoTitleDeleted", u.AutoTitleDeleted.Val.ToString());
            }
            return result;
        }

    }
}
