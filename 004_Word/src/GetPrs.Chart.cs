/*
 * Gathers the requested attributes of a chart into one JSON object. It finds the chart the same
 * way as the gridline reader, through Common.GetDrawing and the first chart reference, then runs
 * Common.GetChildAttributes over the chart, its legend and its plot area in that order, all into
 * the same object. The title text is added separately, and only when "title" is requested.
 */
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Word
{
    public partial class GetPrs
    {
        /// <summary>
        /// 获取图表属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="chartIndex">图表序号</param>
        /// <param name="ele_list">需要获取的属性名列表</param>
        /// <returns>返回一个JObject对象，是由属性名和属性值组成的键值对集合</returns>
        public static JObject GetChartProperties(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, int chartIndex, List<string> ele_list)
        {
            JObject prs_obj = new JObject();
            Drawing drawing = Common.GetDrawing(ref doc, "图表", chartIndex);
            if (drawing != null)
            {
                ChartReference chartRef = drawing.Descendants<ChartReference>().FirstOrDefault();
                if (chartRef != null && chartRef.Id != null)
                {
                    DocumentFormat.OpenXml.Drawing.Charts.Chart chart = Common.GetChart(ref doc, chartRef.Id.ToString());
                    if (chart != null)
                    {
                        // The chart, legend and plot area share one result object, so a key that
                        // more than one of them supplies ends up holding whatever the later call
                        // writes.
                        Common.GetChildAttributes(chart, ele_list, ref prs_obj, 1);
                        if (chart.Legend != null)
                        {
                            Common.GetChildAttributes(chart.Legend, ele_list, ref prs_obj, 1);
                        }
                        if (chart.PlotArea != null)
                        {
                            Common.GetChildAttributes(chart.PlotArea, ele_list, ref prs_obj, 1);
                        }
                        // The title goes in as plain inner text, all its runs joined, and this
                        // happens after the attribute passes, so it sets the "title" key last.
                        if (ele_list.Contains("title") && chart.Title != null)
                        {
                            prs_obj["title"] = chart.Title.InnerText;
                        }
                    }
                }
            }
            return prs_obj;
        }
    }
}
