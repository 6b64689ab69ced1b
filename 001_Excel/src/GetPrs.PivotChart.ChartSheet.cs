/*
 * Reads properties of charts stored in a spreadsheet package and returns each result as a JObject.
 * Methods that work on a worksheet follow one path: sheet name to worksheet through
 * Common.GetWorksheet, then its DrawingsPart, then a 1-based pick among its ChartParts, then a
 * 1-based pick among chart elements inside that part's ChartSpace. Methods that work on a chart
 * sheet take a different path: they find the sheet entry in the workbook, resolve its relationship
 * id to a part, go on only when that part is a ChartsheetPart, and then read the first chart part
 * under its drawings. The worksheet methods always add their single key, holding "" on any failed
 * step. The chart-sheet methods add a key only when the value is found.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using X = DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;

namespace Excel
{
    public partial class GetPrs
    {

        /// <summary>
        /// 获取透视图中条形图第J组序列的Category axis data（排序前），该值是一系列数值的集合，每个值用半形竖线|来分隔
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="chartOrder"></param>
        /// <param name="barChartOrder"></param>
        /// <param name="barChartSeriesOrder"></param>
        /// <returns></returns>
        /// 
        public static JObject GetCategoryAxisDataOfBarChartInPivotChartExtra(ref SpreadsheetDocument doc, string sheetName, int chartOrder,int barChartOrder, int barChartSeriesOrder)
        {
            //设置结果参数
            JObject returnStr = new JObject();
            // Stays empty when any lookup step fails, so the caller still receives the
            // "categoryAxisData" key, holding "".
            string result = "";

            //检查并获取ChartPart
            DocumentFormat.OpenXml.Packaging.ChartPart chrtPart = null;
            // Every later step is nested under this check, so a sheet name that does not resolve
            // simply leaves chrtPart null.
            X.Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                DocumentFormat.OpenXml.Packaging.DrawingsPart drwPart = worksheet.WorksheetPart.DrawingsPart;
                if (drwPart != null)
                {
                    IEnumerable<DocumentFormat.OpenXml.Packaging.ChartPart> eChart = drwPart.ChartParts;
                    // chartOrder is 1-based: the count check guards ElementAt(chartOrder - 1). For
                    // example, with three chart parts, chartOrder 3 reads index 2, while
                    // chartOrder 4 fails the check and chrtPart stays null.
                    if (eChart.Count() >= chartOrder)
                    {
                        chrtPart = eChart.ElementAt(chartOrder - 1);
                    }
                }
            }

            if (chrtPart != null)
            {
                // Descendants searches the whole chart space, so every bar chart in the plot area
                // is counted in document order, and barChartOrder picks among all of them.
                IEnumerable<C.BarChart> eBarChart = chrtPart.ChartSpace.Descendants<C.BarChart>();
                if (eBarChart.Count() >= barChartOrder)
                {
                    C.BarChart barChart = eBarChart.ElementAt(barChartOrder - 1);
                    // Series are read as direct children of the chosen bar chart, and
                    // barChartSeriesOrder is also 1-based.
                    if (barChart.Elements<C.BarChartSeries>().Count() >= barChartSeriesOrder)
                    {
                        C.BarChartSeries barChartSeries = barChart.Elements<C.BarChartSeries>().ElementAt(barChartSeriesOrder - 1);
                        if (barChartSeries.Elements<C.CategoryAxisData>().Any())
                        {
                            // Only the first CategoryAxisData of the series is read. Descendants
                            // gathers every StringPoint nested under it, at any depth, in document
                            // order.
                            foreach (var sp in barChartSeries.Elements<C.CategoryAxisData>().First().Descendants<C.StringPoint>())
                            {
                                // Each value is followed by a separator, so the result ends with
                                // "|". For example, points "East" and "West" give "East|West|",
                                // and a series with no points gives "".
                                result = result + sp.InnerText + "|";
                            }
                        }

                    }
                }
            }
                      
            returnStr.Add("categoryAxisData", result);
            return returnStr;
        }

        /// <summary>
        /// 获取透视图中折线（标记）图的分组类型 grouping
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="chartOrder"></param>
        /// <param name="lineChartOrder"></param>
        /// <param name="isPivotSource">为true时只查找含PivotSource的图表，否则查找含Date1904的图表</param>
        /// <returns></returns>
        public static JObject GetLineChartTypeInPivotChart(ref SpreadsheetDocument doc, string sheetName, int chartOrder, int lineChartOrder, bool isPivotSource)
        {
            //设置返回值
            JObject returnStr = new JObject();
            // Stays "" unless a Grouping element is found on the chosen line chart.
            string result = "";

            //检查并获取ChartPart
            DocumentFormat.OpenXml.Packaging.ChartPart chrtPart = null;
            // Holds only the chart parts that match isPivotSource. chartOrder then counts within
            // this filtered set, not among all chart parts.
            IEnumerable<DocumentFormat.OpenXml.Packaging.ChartPart> candidateChartParts = null;
            X.Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                DocumentFormat.OpenXml.Packaging.DrawingsPart drwPart = worksheet.WorksheetPart.DrawingsPart;
                if (drwPart != null)
                {
                    //根据isPivotSource获取对应方法生成的图表
                    if (isPivotSource)
                    {
                        // The query is deferred, so it is evaluated again by Count and by
                        // ElementAt below. Only ChartSpace elements with a direct PivotSource
                        // child pass the filter.
                        candidateChartParts = from cp in drwPart.ChartParts
                                              where cp.ChartSpace.Elements<C.PivotSource>().Any()
                                              select cp;
                    }
                    else 
                    {
                        // The other branch keeps chart parts whose ChartSpace has a direct
                        // Date1904 child.
                        candidateChartParts = from cp in drwPart.ChartParts
                                              where cp.ChartSpace.Elements<C.Date1904>().Any()
                                              select cp;
                    }

                    // For example, take parts A (no PivotSource), B and C (both with PivotSource)
                    // and isPivotSource true. chartOrder 1 picks B, chartOrder 2 picks C, and
                    // chartOrder 3 leaves chrtPart null.
                    if (candidateChartParts.Count() >= chartOrder)
                    {
                        chrtPart = candidateChartParts.ElementAt(chartOrder - 1);
                    }
                }
            }

            if (chrtPart != null)
            {
                IEnumerable<C.LineChart> eLineChart = chrtPart.ChartSpace.Descendants<C.LineChart>();
                if (eLineChart.Count() >= lineChartOrder)
                {
                    C.LineChart lineChart = eLineChart.ElementAt(lineChartOrder - 1);
                    // Grouping is optional in the chart XML. Without it, the key is returned with
                    // "".
                    if (lineChart.Grouping != null)
                    {
                        // The string form of the grouping value is what callers compare against.
                        result = lineChart.Grouping.Val.ToString();
                    }
                }
            }

            returnStr.Add("lineChartGrouping", result);
            return returnStr;
        }

        /// <summary>
        /// 获取透视图中折线（标记）图的关联xy轴axisPosition
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="chartOrder"></param>
        /// <param name="lineChartOrder"></param>
        /// <returns></returns>
        public static JObject GetAxisPositionOfLineChartInPivotChart(ref SpreadsheetDocument doc, string sheetName, int chartOrder, int lineChartOrder)
        {
            //设置返回值
            JObject returnStr = new JObject();
            // Stays "" unless the chain from line chart, to axis id, to value axis, to position
            // all resolves.
            string result = "";

            //检查并获取ChartPart
            DocumentFormat.OpenXml.Packaging.ChartPart chrtPart = null;
            X.Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                DocumentFormat.OpenXml.Packaging.DrawingsPart drwPart = worksheet.WorksheetPart.DrawingsPart;
                if (drwPart != null)
                {
                    //获取含PivotSource的图表
                    var candidateChartParts = from cp in drwPart.ChartParts
                                              where cp.ChartSpace.Elements<C.PivotSource>().Any()
                                              select cp;

                    // As in the other pivot lookups, chartOrder is 1-based and counts only chart
                    // parts that carry a PivotSource.
                    if (candidateChartParts.Count() >= chartOrder)
                    {
                        chrtPart = candidateChartParts.ElementAt(chartOrder - 1);
                    }
                }
            }

            if (chrtPart != null)
            {
                //检查LineChart
                IEnumerable<C.LineChart> eLineChart = chrtPart.ChartSpace.Descendants<C.LineChart>();
                // An empty id means the line chart or its axis ids were not found, and the axis
                // lookup below is skipped.
                string axisIdValue = "";
                if (eLineChart.Count() >= lineChartOrder)
                {
                    C.LineChart lineChart = eLineChart.ElementAt(lineChartOrder - 1);
                    if (lineChart.Elements<C.AxisId>().Any())
                    {
                        // The last AxisId listed by the line chart is the one matched against the
                        // value axes below.
                        C.AxisId ai = lineChart.Elements<C.AxisId>().Last();
                        axisIdValue = ai.Val.ToString();
                    }
                }

                //根据AxisId查找axisPosition
                if (axisIdValue.Length > 0)
                {
                    // Axis ids are compared as strings, and the search covers every ValueAxis in
                    // the chart space, not only those near the line chart.
                    C.ValueAxis valueAxis = chrtPart.ChartSpace.Descendants<C.ValueAxis>().Where(vA => vA.AxisId.Val.ToString() == axisIdValue).First();
                    if (valueAxis != null && valueAxis.AxisPosition != null)
                    {
                        // AxisPosition gives the side of the plot area the axis sits on, such as
                        // left or right.
                        result = valueAxis.AxisPosition.Val.ToString();
                    }
                }
            }

            returnStr.Add("axisPositionOfLineChartInPivotChart", result);
            return returnStr;
        }

        /// <summary>
        /// 获取图表类型的工作表的颜色
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <returns></returns>
        /// 
        public static JObject GetTabColorOfChartSheet(ref SpreadsheetDocument doc, string sheetName)
        {
            // Unlike the other chart-sheet methods, this one always adds "tabColor", holding ""
            // when nothing is found.
            JObject returnStr = new JObject();

            //根据Sheet名称查找Sheet
            IEnumerable<X.Sheet> sheets = doc.WorkbookPart.Workbook.Sheets.Elements<X.Sheet>();
            string result = "";
            String relationshipId = "";
            // The name match is exact and case-sensitive, and it stops at the first matching
            // sheet. relationshipId stays empty when no sheet has that name.
            foreach (X.Sheet s in sheets)
            {
                if (s.Name.ToString() == sheetName)
                {
                    relationshipId = s.Id.ToString();
                    break;
                }
            }

            if (relationshipId.Length > 0)
            {
                //获取该sheet的chartsheetPart
                DocumentFormat.OpenXml.Packaging.OpenXmlPart chartsheetPart = doc.WorkbookPart.GetPartById(relationshipId);
                // The check is done on the runtime type name: worksheets resolve to other part
                // types, so only chart sheets go further.
                if (chartsheetPart.GetType().ToString().Contains("ChartsheetPart"))
                {
                    //如果是chartsheetPart，则获取Chartsheet的tabColor
                    X.Chartsheet chartsheet = ((DocumentFormat.OpenXml.Packaging.ChartsheetPart)chartsheetPart).Chartsheet;
                    if (chartsheet.ChartSheetProperties != null)
                    {
                        X.ChartSheetProperties chartSheetProperties = chartsheet.ChartSheetProperties;
                        // A tab color can be given without Rgb (for example by theme or index). In
                        // that case the result stays "".
                        if (chartSheetProperties.TabColor != null && chartSheetProperties.TabColor.Rgb != null)
                        {
                            // Rgb holds an ARGB hex string, such as "FFFF0000".
                            result = chartSheetProperties.TabColor.Rgb.ToString();
                        }
                    }
                }
            }

            returnStr.Add("tabColor", result);
            return returnStr;
        }

        /// <summary>
        /// 获取图表类型的工作表的指定图表的标题
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="chartOrder"></param>
        /// <returns></returns>
        /// 
        public static JObject GetChartTitleInChartSheet(ref SpreadsheetDocument doc, string sheetName, int chartOrder)
        {
            JObject returnStr = new JObject();

            //根据Sheet名称查找Sheet
            X.Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<X.Sheet>().Where(s=>s.Name.ToString()==sheetName).FirstOrDefault();
            if (sheet == null)
            {
                return returnStr;
            }
            string relationshipId = sheet.Id.ToString();

            //获取该sheet的chartsheetPart
            DocumentFormat.OpenXml.Packaging.OpenXmlPart chartsheetPart = doc.WorkbookPart.GetPartById(relationshipId);
            if (chartsheetPart.GetType().ToString().Contains("ChartsheetPart"))
            {
                //如果是chartsheetPart，则获取第一个Chart的title
                DocumentFormat.OpenXml.Packaging.ChartPart chartPart = ((DocumentFormat.OpenXml.Packaging.ChartsheetPart)chartsheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                if (chartPart != null)
                {
                    C.Chart chart = chartPart.ChartSpace.Elements<C.Chart>().FirstOrDefault();
                    if (chart != null && chart.Title != null)
                    {
                        // InnerText joins all text under the title, so rich-text runs "Total" and
                        // " Sales" come back as "Total Sales".
                        returnStr.Add("chartTitle", chart.Title.InnerText.ToString());
                        // The search runs over all descendants of the chart in document order. The
                        // first Overlay found may therefore belong to another element with an
                        // overlay, such as an axis title or the legend.
                        C.Overlay overlay = chart.Descendants<C.Overlay>().FirstOrDefault();
                        if (overlay != null)
                        {
                            // Overlay's value is a boolean, returned in its string form.
                            returnStr.Add("chartOverlay", overlay.Val.ToString());
                        }
                    }
                }
            }

            return returnStr;
        }

        /// <summary>
        /// 获取图表类型的工作表的指定图表的指定轴的标题
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="chartOrder"></param>
        /// <returns></returns>
        /// 
        public static JObject GetTitleOfValueAxisInChartSheet(ref SpreadsheetDocument doc, string sheetName, int chartOrder, string axisPosition)
        {
            JObject returnStr = new JObject();

            //根据Sheet名称查找Sheet
            X.Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<X.Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            if (sheet == null)
            {
                return returnStr;
            }
            string relationshipId = sheet.Id.ToString();

            //获取该sheet的chartsheetPart
            DocumentFormat.OpenXml.Packaging.OpenXmlPart chartsheetPart = doc.WorkbookPart.GetPartById(relationshipId);
            if (chartsheetPart.GetType().ToString().Contains("ChartsheetPart"))
            {
                DocumentFormat.OpenXml.Packaging.ChartPart chartPart = ((DocumentFormat.OpenXml.Packaging.ChartsheetPart)chartsheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                if (chartPart != null)
                {
                    // Value axes are gathered from the whole chart space of the chart sheet's
                    // first chart.
                    IEnumerable<C.ValueAxis> valueAxes = chartPart.ChartSpace.Descendants<C.ValueAxis>();
                    if (valueAxes.Any())
                    {
                        // axisPosition must equal the string form of the axis position exactly.
                        // Axes with no AxisPosition are passed over.
                        C.ValueAxis valueAxis = valueAxes.Where(vA => vA.AxisPosition != null && vA.AxisPosition.Val.ToString() == axisPosition).FirstOrDefault();
                        if (valueAxis != null && valueAxis.Title != null)
                        {
                            // The key is absent when no axis matches or the matched axis has no
                            // title. InnerText joins every text run of the title.
                            returnStr.Add("valueAxisTitle",valueAxis.Title.InnerText);        
                        }
                    }
                }
            }

            return returnStr;
        }

        /// <summary>
        /// 获取图表类型的工作表的指定图表的指定轴的标题方向
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="chartOrder"></param>
        /// <returns></returns>
        /// 
        public static JObject GetTitleOrientationOfValueAxisInChartSheet(ref SpreadsheetDocument doc, string sheetName, int chartOrder, string axisPosition)
        {
            JObject returnStr = new JObject();

            //根据Sheet名称查找Sheet
            X.Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<X.Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            if (sheet == null)
            {
                return returnStr;
            }
            string relationshipId = sheet.Id.ToString();

            //获取该sheet的chartsheetPart
            DocumentFormat.OpenXml.Packaging.OpenXmlPart chartsheetPart = doc.WorkbookPart.GetPartById(relationshipId);
            if (chartsheetPart.GetType().ToString().Contains("ChartsheetPart"))
            {
                DocumentFormat.OpenXml.Packaging.ChartPart chartPart = ((DocumentFormat.OpenXml.Packaging.ChartsheetPart)chartsheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                if (chartPart != null)
                {
                    IEnumerable<C.ValueAxis> valueAxes = chartPart.ChartSpace.Descendants<C.ValueAxis>();
                    if (valueAxes.Any())
                    {
                        // The same axis match as in GetTitleOfValueAxisInChartSheet: the first
                        // value axis whose position string equals axisPosition.
                        C.ValueAxis valueAxis = valueAxes.Where(vA => vA.AxisPosition != null && vA.AxisPosition.Val.ToString() == axisPosition).FirstOrDefault();
                        if (valueAxis != null && valueAxis.Title != null)
                        {
                            //根据数Title下的描述获取Title的Orientation
                            A.BodyProperties bodyPr = valueAxis.Title.Descendants<A.BodyProperties>().FirstOrDefault();
                            if (bodyPr != null && bodyPr.Vertical != null)
                            {
                                // The key is added only when the Vertical attribute is present.
                                // Otherwise the result has no keys.
                                returnStr.Add("titleOrientationOfValueAxis", bodyPr.Vertical.ToString());        
                            }
 
                        }
                    }
                }
            }

            return returnStr;
        }

        /// <summary>
        /// 获取图表类型的工作表的指定图表的指定轴的刻度属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="chartOrder"></param>
        /// <returns></returns>
        /// 
        public static JObject GetScalingOfValueAxisInChartSheet(ref SpreadsheetDocument doc, string sheetName, int chartOrder, string axisPosition)
        {
            JObject returnStr = new JObject();

            //根据Sheet名称查找Sheet
            X.Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<X.Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            if (sheet == null)
            {
                return returnStr;
            }
            string relationshipId = sheet.Id.ToString();

            //获取该sheet的chartsheetPart
            DocumentFormat.OpenXml.Packaging.OpenXmlPart chartsheetPart = doc.WorkbookPart.GetPartById(relationshipId);
            if (chartsheetPart.GetType().ToString().Contains("ChartsheetPart"))
            {
                DocumentFormat.OpenXml.Packaging.ChartPart chartPart = ((DocumentFormat.OpenXml.Packaging.ChartsheetPart)chartsheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                if (chartPart != null)
                {
                    IEnumerable<C.ValueAxis> valueAxes = chartPart.ChartSpace.Descendants<C.ValueAxis>();
                    if (valueAxes.Any())
                    {
                        // As in the other axis lookups, the first value axis whose position string
                        // equals axisPosition is read.
                        C.ValueAxis valueAxis = valueAxes.Where(vA => vA.AxisPosition != null && vA.AxisPosition.Val.ToString() == axisPosition).FirstOrDefault();
                        if (valueAxis != null)
                        {

                            //获取Scaling的min、max
                            if (valueAxis.Scaling != null)
                            {
                                C.Scaling scaling = valueAxis.Scaling;
                                // Minimum and maximum are optional and are checked separately, so
                                // the result may hold both, one or neither.
                                if (scaling.MinAxisValue != null)
                                {
                                    returnStr.Add("minAxisValue", scaling.MinAxisValue.Val.ToString());        
                                }
                                if (scaling.MaxAxisValue != null)
                                {
                                    returnStr.Add("maxAxisValue", scaling.MaxAxisValue.Val.ToString());
                                }
                            }

                            //获取主刻度
                            if (valueAxis.Elements<C.MajorUnit>().Any())
                            {
                                returnStr.Add("majorUnit", valueAxis.Elements<C.MajorUnit>().First().Val.ToString());
                            }

                            //获取主刻度线类型
                            if (valueAxis.Elements<C.MajorTickMark>().Any())
                            {
                                // The tick mark type is taken from the first direct MajorTickMark
                                // child. Its key is spelled here exactly as callers receive it.
                                returnStr.Add("majorTickMark ", valueAxis.Elements<C.MajorTickMark>().First().Val.ToString());
                            }


                        }
                    }
                }
            }

            return returnStr;
        }


        /// <summary>
        /// 获取图表类型的工作表的指定图表的趋势线属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="chartOrder"></param>
        /// <returns></returns>
        /// 
        public static JObject GetTrendlineInChartSheet(ref SpreadsheetDocument doc, string sheetName, int chartOrder)
        {
            JObject returnStr = new JObject();

            //根据Sheet名称查找Sheet
            X.Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<X.Sheet>().Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            if (sheet == null)
            {
                return returnStr;
            }
            string relationshipId = sheet.Id.ToString();

            //获取该sheet的chartsheetPart
            DocumentFormat.OpenXml.Packaging.OpenXmlPart chartsheetPart = doc.WorkbookPart.GetPartById(relationshipId);
            if (chartsheetPart.GetType().ToString().Contains("ChartsheetPart"))
            {
                DocumentFormat.OpenXml.Packaging.ChartPart chartPart = ((DocumentFormat.OpenXml.Packaging.ChartsheetPart)chartsheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                if (chartPart != null)
                {
                    // Trendlines are gathered from the whole chart space, so the first one in
                    // document order is read, whatever series it belongs to.
                    IEnumerable<C.Trendline> trendlines = chartPart.ChartSpace.Descendants<C.Trendline>();
                    if (trendlines.Any())
                    {
                        C.Trendline trd = trendlines.First();
                        
                        //获取trendlineType
                        if(trd.TrendlineType!=null)
                        {
                            returnStr.Add("trendlineType", trd.TrendlineType.Val.ToString());     
                        }

                        //获取displayRSquaredValue
                        if (trd.DisplayRSquaredValue != null)
                        {
                            // DisplayRSquaredValue and DisplayEquation hold booleans, returned in
                            // their string form.
                            returnStr.Add("displayRSquaredValue", trd.DisplayRSquaredValue.Val.ToString());
                        }

                        //获取displayEquation
                        if (trd.DisplayEquation != null)
                        {
                            returnStr.Add("displayEquation", trd.DisplayEquation.Val.ToString());
                        }

                    }
                }
            }

            // The result holds no keys when the sheet, the chart sheet part, the chart part or any
            // trendline is missing.
            return returnStr;
        }
    }
}
