/*
 * Reads chart and slide properties from a presentation and returns each set as a JObject of named
 * values, with one method per check. Three methods find the same chart through Common.GetChartPart
 * with identical arguments. They then inspect its title, the data labels of its first bar series,
 * or its legend and axis gridlines. The title method builds on the object GetPrs.GetChartData
 * returns for those same arguments. The two banner-title methods differ only in the number list
 * passed in, and they merge a GetSlideLayout result with title shape properties. No state is
 * shared, so the methods can be called in any order.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Wordprocessing;
using M = DocumentFormat.OpenXml.Math;
using DD = DocumentFormat.OpenXml.Packaging;
using DO = DocumentFormat.OpenXml;
using DQ = DocumentFormat.OpenXml.Drawing;
using DS = DocumentFormat.OpenXml.CustomProperties;
using DV = DocumentFormat.OpenXml.Drawing.Diagrams;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;
using A14 = DocumentFormat.OpenXml.Office2010.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using C14 = DocumentFormat.OpenXml.Office2010.Drawing.Charts;
using C15 = DocumentFormat.OpenXml.Office2013.Drawing.Chart;
using EX = DocumentFormat.OpenXml.ExtendedProperties;
using OX = DocumentFormat.OpenXml.Office;
using V = DocumentFormat.OpenXml.Vml;
using W = DocumentFormat.OpenXml.Wordprocessing;
using W14 = DocumentFormat.OpenXml.Office2010.Word;
using W15 = DocumentFormat.OpenXml.Office2013.Word;

namespace Ppt.Questions
{
    internal partial class wps_143453
    {
        private sealed partial class QuestionChecks
        {
            internal JObject wps_143453_pptx_chart_title(ref PresentationDocument doc)
            {
                JObject pro = GetPrs.GetChartData(ref doc, 9, 0, 0, 12192000, 6858000, 1);

                DD.ChartPart chartPart = Common.GetChartPart(ref doc, 9, 0, 0, 12192000, 6858000, 1);

                // A null chart part gives a null chart here, so pro keeps only what GetChartData
                // put into it.
                C.Chart chart = chartPart?.ChartSpace.Elements<C.Chart>().FirstOrDefault();

                if (chart != null)
                {
                    // An explicit title with text wins. An empty or absent title falls back to the
                    // cached name of a series looked up by a fixed name string, so a chart named
                    // only through that series still yields a title key.
                    if (chart.Title != null && chart.Title.InnerText.Length > 0)
                    {
                        pro.Add("title", chart.Title.InnerText);
                    }
                    else
                    {
                        var element2 = Common.GetChartSeries(chartPart, "2020-2024年中国电子商务行业市场规模预测（单位：万亿元）");

                        if (element2 != null)
                        {
                            // The title comes from the series text's string cache; if there is no
                            // cache, no title key is added.
                            var SeriesText = element2.Elements<C.SeriesText>().First().Descendants<C.StringCache>().FirstOrDefault();

                            if (SeriesText != null)
                            {
                                pro.Add("title", SeriesText.InnerText.Trim());
                            }
                        }
                    }

                    // AutoTitleDeleted不为1表示显示标题
                    if (chart.AutoTitleDeleted != null)
                    {
                        // The flag is recorded as the string form of its value whenever the
                        // element exists, whether or not a title was found above.
                        pro.Add("autoTitleDeleted", chart.AutoTitleDeleted.Val.ToString());
                    }
                }

                return pro;
            }


            internal JObject wps_143453_pptx_chart_data_label(ref PresentationDocument doc)
            {
                JObject pro = new JObject();

                DD.ChartPart chartPart = Common.GetChartPart(ref doc, 9, 0, 0, 12192000, 6858000, 1);

                // Only the first series of the first bar chart is examined. A missing level
                // anywhere along this chain yields null, and the method returns an empty object.
                C.DataLabels tag = chartPart?.ChartSpace?.Elements<C.Chart>().FirstOrDefault()?.PlotArea?.Elements<C.BarChart>().FirstOrDefault()?.Elements<C.BarChartSeries>().FirstOrDefault()?.Elements<C.DataLabels>().FirstOrDefault();

                // Labels count only when they carry an explicit position element, so a data labels
                // block without one leaves the result empty.
                if (tag != null && tag.Elements<C.DataLabelPosition>().Any())
                {
                    // The key is the element's XML local name rather than a fixed string.
                    pro.Add(tag.LocalName, true);
                }

                return pro;
            }

            internal JObject wps_143453_pptx_chart_axis(ref PresentationDocument doc)
            {
	            JObject pro = new JObject();
	            
	            DD.ChartPart chartPart = Common.GetChartPart(ref doc, 9, 0, 0, 12192000, 6858000, 1);
	            C.Chart chart = chartPart?.ChartSpace?.Elements<C.Chart>().FirstOrDefault();
            
	            // The first category axis and the first date axis both report under the catAx_
	            // keys, and the value axis reports under valAx_ keys.
	            C.CategoryAxis catAxL = chart?.PlotArea?.Elements<C.CategoryAxis>().FirstOrDefault();
	            C.DateAxis catAxR = chart?.PlotArea?.Elements<C.DateAxis>().FirstOrDefault();
	            C.ValueAxis valAx = chart?.PlotArea?.Elements<C.ValueAxis>().FirstOrDefault();
            
	            // Add legend
	            if (chart != null)
	            {
	                // The legend key is written only when a chart was found, so a missing chart
	                // produces no legend key at all rather than false.
	                if (chart.Legend == null)
	                {
	                    pro.Add("legend", false);
	                }
	                else
	                {
	                    pro.Add("legend", true);
	                }
	            }
	            
	            // Add major and minor gridlines for catAxL
	            if (catAxL != null)
	            {
	                // Add works here because only legend can be present so far; JObject.Add throws
	                // on a key that already exists.
	                if (catAxL.MajorGridlines != null)
	                {
	                    pro.Add("catAx_majorGridlines", true);
	                }
	                else
	                {
	                    pro.Add("catAx_majorGridlines", false);
	                }
	                
	                if (catAxL.MinorGridlines != null)
	                {
	                    pro.Add("catAx_minorGridlines", true);
	                }
	                else
	                {
	                    pro.Add("catAx_minorGridlines", false);
	                }
	            }
	            
	            // Add major and minor gridlines for catAxR
	            if (catAxR != null)
	            {
	                if (catAxR.MajorGridlines != null)
	                {
	                    // The indexer overwrites existing keys. When a chart has both a category
	                    // axis and a date axis, the date axis values replace the category axis
	                    // ones.
	                    pro["catAx_majorGridlines"] = true;
	                }
	                else
	                {
	                    pro["catAx_majorGridlines"] = false;
	                }
	                
	                if (catAxR.MinorGridlines != null)
	                {
	                    pro["catAx_minorGridlines"] = true;
	                }
	                else
	                {
	                    pro["catAx_minorGridlines"] = false;
	                }
	            }
	            
	            // Add major and minor gridlines for valAx
	            if (valAx != null)
	            {
	                if (valAx.MajorGridlines != null)
	                {
	                    // These keys are new at this point, so the indexer acts as a plain add.
	                    pro["valAx_majorGridlines"] = true;
	                }
	                else
	                {
	                    pro["valAx_majorGridlines"] = false;
	                }
	                
	                if (valAx.MinorGridlines != null)
	                {
	                    pro["valAx_minorGridlines"] = true;
	                }
	                else
	                {
	                    pro["valAx_minorGridlines"] = false;
	                }
	            }
	            
	            return pro;
            }

            internal JObject wps_143453_pptx_page_banner_title(ref PresentationDocument doc)
            {
                // Starts from GetSlideLayout's result for the list {10} and appends the title
                // shape properties. A key present in both would make Add throw.
                JObject pro = GetPrs.GetSlideLayout(ref doc, new List<int>() { 10 }, false);
                foreach (var item in GetPrs.GetShapeProperties(ref doc, new List<int>() { 10 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "10_sp" }))
                {
                    pro.Add(item.Key, item.Value);
                }
                return pro;
            }

            internal JObject wps_143453_pptx_page_banner_title1(ref PresentationDocument doc)
            {
                // Same merge as the check above, but for the list {2} and its own shape key list.
                JObject pro = GetPrs.GetSlideLayout(ref doc, new List<int>() { 2 }, false);
                foreach (var item in GetPrs.GetShapeProperties(ref doc, new List<int>() { 2 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "2_sp" }))
                {
                    pro.Add(item.Key, item.Value);
                }
                return pro;
            }
        }
    }
}
