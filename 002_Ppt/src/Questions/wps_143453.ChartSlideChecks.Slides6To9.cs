/*
 * Reads chart, animation, layout and shape settings from slides 6 through 9 of an open
 * presentation and returns each finding as a small JObject of key/value pairs. Most chart checks
 * fetch the chart part with Common.GetChartPart and walk down a null-conditional chain (chart,
 * plot area, chart type, first series, data labels), so a missing level at any depth leaves the
 * result empty instead of throwing. Animation and layout checks delegate to GetPrs helpers and
 * then copy, normalize or replace their keys. Each method is independent and only reads the
 * document passed by reference, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml;
using C = DocumentFormat.OpenXml.Drawing.Charts;

namespace Ppt.Questions
{
    partial class wps_143453
    {
        private sealed partial class ChartSlideChecks
        {
            /// <summary>
            /// Returns the data label position of the first pie series, keyed by the element's
            /// local name; if the chart, pie chart, series, labels or position element is absent,
            /// the object stays empty.
            /// </summary>
            internal JObject CheckSlide6PieLabelPosition(ref PresentationDocument doc)
            {
                var jo = new JObject();

                var chartPart = Common.GetChartPart(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                var chartEle = chartPart?.ChartSpace?.Elements<C.Chart>().FirstOrDefault();
                var plotArea = chartEle?.PlotArea;
                var pieChart = plotArea?.Elements<C.PieChart>().FirstOrDefault();
                var pieChartSeries = pieChart?.Elements<C.PieChartSeries>().FirstOrDefault();
                var dLbls = pieChartSeries?.Elements<C.DataLabels>().FirstOrDefault();
                var dLblPos = dLbls?.Elements<C.DataLabelPosition>().FirstOrDefault();

                if (dLblPos != null)
                {
                    // LocalName is the element's XML name, so the key comes from the document's
                    // markup rather than a literal in this method.
                    jo.Add(dLblPos.LocalName, dLblPos.Val.ToString());
                }

                return jo;
            }

            /// <summary>
            /// Returns only the first section of the first pie series' label number format, or
            /// nothing when the labels carry no numFmt or it has no formatCode.
            /// </summary>
            internal JObject CheckSlide6PieLabelNumberFormat(ref PresentationDocument doc)
            {
                var jo = new JObject();

                var chartPart = Common.GetChartPart(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                var chartEle = chartPart?.ChartSpace?.Elements<C.Chart>().FirstOrDefault();
                var plotArea = chartEle?.PlotArea;
                var pieChart = plotArea?.Elements<C.PieChart>().FirstOrDefault();
                var pieChartSeries = pieChart?.Elements<C.PieChartSeries>().FirstOrDefault();
                var dLbls = pieChartSeries?.Elements<C.DataLabels>().FirstOrDefault();
                var numFmt = dLbls?.Elements<C.NumberingFormat>().FirstOrDefault();

                if (numFmt != null && numFmt.FormatCode != null)
                {
                    // Format codes can hold several ';'-separated sections; splitting keeps the
                    // first, e.g. "0.00%;-0.00%" becomes "0.00%", and a code without ';' is kept
                    // whole.
                    var numFmtCode = numFmt.FormatCode.ToString().Split(';').First();
                    jo.Add(numFmt.LocalName, numFmtCode);
                }
                return jo;
            }

            /// <summary>
            /// Reports the entrance effect of the slide 6 chart, asking the helper for the
            /// animation at position 1.
            /// </summary>
            internal JObject CheckSlide6ChartAnimation(ref PresentationDocument doc)
            {
                var jo = new JObject();

                JObject efect = GetPrs.GetChartAnimationsR(ref doc, 6, 0, 0, 12192000, 6858000, 1, 1, new List<int>() { 1 });
                // The raw filter string is reduced to the bare word "barn", so any variant that
                // contains it, e.g. "barn(inVertical)", records the same value; any other filter
                // adds no key.
                if (efect["1_animEffect_filter"] != null && efect["1_animEffect_filter"].ToString().Contains("barn"))
                {
                    jo.Add("1_animEffect_filter", "barn");
                }
                // The transition token is copied as returned, with no normalization.
                if (efect["1_animEffect_transition"] != null)
                {
                    jo.Add("1_animEffect_transition", efect["1_animEffect_transition"]);
                }

                return jo;
            }

            /// <summary>
            /// Reports the wipe effect and animated property values for the shape found through the
            /// "内容" name filter at animation position 1.
            /// </summary>
            internal JObject CheckSlide6ContentAnimation(ref PresentationDocument doc)
            {
                var jo = new JObject();

                JObject efect = GetPrs.GetShapeAnimationsR(ref doc, 6, "", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true);
                // Keys expected from the helper's output; each one is written to the result below,
                // so the result holds all six keys whatever the slide contains.
                List<string> attributes = new List<string>
                {
                    "1_anim_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav0_val_strVal_val", "1_anim0_tavLst_tav1_val_strVal_val",
                    "1_anim1_tavLst_tav0_val_strVal_val", "1_anim1_tavLst_tav1_val_strVal_val", "1_animEffect_transition"
                };

                // As with the chart check, any filter containing "wipe" collapses to "wipe"; other
                // filters leave the key out.
                if (efect["1_animEffect_filter"] != null && efect["1_animEffect_filter"].ToString().Contains("wipe"))
                {
                    jo.Add("1_animEffect_filter", "wipe");
                }
                foreach (string attribute in attributes)
                {
                    if (efect[attribute] != null)
                    {
                        jo.Add(attribute, efect[attribute]);
                    }
                    else
                    {
                        // A missing attribute is stored as false rather than omitted, so an absent
                        // value and a present one stay distinguishable by key lookup.
                        jo.Add(attribute, false);
                    }
                }
                return jo;
            }

            /// <summary>
            /// Records which of the title, body and chart have animations, querying each with its
            /// own number in the list argument (1, 2 and 3).
            /// </summary>
            internal JObject CheckSlide6AnimationOrder(ref PresentationDocument doc)
            {
                var jo = new JObject();

                JObject efect = GetPrs.GetShapeAnimations(ref doc, 6, "", "title", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
                // A result with more than one entry is treated as "animation found"; zero or one
                // entry adds no key, and the helper's values are not copied.
                if (efect.Count > 1)
                {
                    jo.Add("title", true);
                }
                // The body lookup accepts either of two name filters, "内容" or "文本", in a single
                // call.
                efect = GetPrs.GetShapeAnimations(ref doc, 6, "", "", new List<string>() { "内容", "文本" }, 1, 1, new List<int>() { 2 }, true);
                if (efect.Count > 1)
                {
                    jo.Add("body", true);
                }
                // The chart query uses the non-R chart helper here, unlike
                // CheckSlide6ChartAnimation.
                efect = GetPrs.GetChartAnimations(ref doc, 6, 0, 0, 12192000, 6858000, 1, 1, new List<int>() { 3 });
                if (efect.Count > 1)
                {
                    jo.Add("chart", true);
                }
                return jo;
            }

            /// <summary>
            /// Returns the slide 7 chart data with numeric values rounded, plus an areaChart flag
            /// when the plot area holds an area chart.
            /// </summary>
            internal JObject CheckSlide7ChartDataAndAreaChart(ref PresentationDocument doc)
            {
                var jo = GetPrs.GetChartData(ref doc, 7, 0, 0, 12192000, 6858000, 1, "", 0);
                // Each value that parses as a double is replaced by its rounded number, e.g.
                // "3.14159" becomes 3.14; values that do not parse keep their original token.
                foreach (var value in jo)
                {
                    double n = 0;
                    if (double.TryParse(value.Value.ToString(), out n))
                    {
                        jo[value.Key] = Math.Round(n, 2);
                    }
                }

                var chartPart = Common.GetChartPart(ref doc, 7, 0, 0, 12192000, 6858000, 1);
                var chartEle = chartPart?.ChartSpace?.Elements<C.Chart>().FirstOrDefault();
                var plotArea = chartEle?.PlotArea;
                // Comparing to true covers a null plot area too, since the null-conditional result
                // is then null and not true.
                if (plotArea?.Elements<AreaChart>().Any() == true)
                {
                    jo.Add("areaChart", true);
                }
                return jo;
            }

            /// <summary>
            /// Returns the Id of the first chart style part linked to the slide 7 chart; charts
            /// with no style part give an empty object.
            /// </summary>
            internal JObject CheckSlide7ChartStyle(ref PresentationDocument doc)
            {
                var jo = new JObject();

                var chartPart = Common.GetChartPart(ref doc, 7, 0, 0, 12192000, 6858000, 1);
                if (chartPart != null && chartPart.ChartStyleParts.Any())
                {
                    var id = chartPart.ChartStyleParts.First().ChartStyle.Id;
                    jo.Add("chartStyle_id", id.ToString());
                }
                return jo;
            }

            /// <summary>
            /// Collects the chart title text, the autoTitleDeleted flag and a legend indicator for
            /// the slide 7 chart.
            /// </summary>
            internal JObject CheckSlide7TitleAndLegend(ref PresentationDocument doc)
            {
                var jo = new JObject();

                var chartPart = Common.GetChartPart(ref doc, 7, 0, 0, 12192000, 6858000, 1);
                var chartEle = chartPart?.ChartSpace?.Elements<C.Chart>().FirstOrDefault();
                if (chartEle != null)
                {
                    var title = chartEle.Title;
                    if (title?.ChartText != null)
                    {
                        // InnerText joins the text of all runs inside the title, so a title split
                        // over several runs is reported as one string.
                        jo.Add(title.LocalName, title.ChartText.InnerText);
                    }
                    var autoTitleDeleted = chartEle.AutoTitleDeleted;
                    if (autoTitleDeleted != null)
                    {
                        jo.Add(autoTitleDeleted.LocalName, autoTitleDeleted.Val.ToString());
                    }
                    var legend = chartEle.Legend;
                    if (legend == null)
                    {
                        // A chart with no legend reports "legend": false, so absence is recorded
                        // explicitly.
                        jo.Add("legend", false);
                    }
                    else
                    {
                        // When a legend exists, the key is the position element's local name with
                        // the value true; the position value itself is not recorded.
                        jo.Add(legend.LegendPosition.LocalName, true);
                    }
                }
                return jo;
            }
            /// <summary>
            /// Returns whether the first area series' data labels show the category name, taken
            /// from the showCatName Val; absent at any level means an empty result.
            /// </summary>
            internal JObject CheckSlide7AreaLabelCategoryName(ref PresentationDocument doc)
            {
                var jo = new JObject();

                var chartPart = Common.GetChartPart(ref doc, 7, 0, 0, 12192000, 6858000, 1);
                var chartEle = chartPart?.ChartSpace?.Elements<C.Chart>().FirstOrDefault();
                var plotArea = chartEle?.PlotArea;
                var areaChart = plotArea?.Elements<AreaChart>().FirstOrDefault();
                var areaChartSeries = areaChart?.Elements<AreaChartSeries>().FirstOrDefault();
                var dLbls = areaChartSeries?.Elements<DataLabels>().FirstOrDefault();
                var showCatName = dLbls?.Elements<ShowCategoryName>().FirstOrDefault();

                if (showCatName != null)
                {
                    jo.Add(showCatName.LocalName, showCatName.Val.ToString());
                }
                return jo;
            }

            /// <summary>
            /// Returns the number format of the first area series' data labels, keeping the whole
            /// format code, unlike the pie check on slide 6, which keeps only the first section.
            /// </summary>
            internal JObject CheckSlide7AreaLabelNumberFormat(ref PresentationDocument doc)
            {
                var jo = new JObject();

                var chartPart = Common.GetChartPart(ref doc, 7, 0, 0, 12192000, 6858000, 1);
                var chartEle = chartPart?.ChartSpace?.Elements<C.Chart>().FirstOrDefault();
                var plotArea = chartEle?.PlotArea;
                var areaChart = plotArea?.Elements<AreaChart>().FirstOrDefault();
                var areaChartSeries = areaChart?.Elements<AreaChartSeries>().FirstOrDefault();
                var dLbls = areaChartSeries?.Elements<DataLabels>().FirstOrDefault();

                if (dLbls != null)
                {
                    var numFmt = dLbls?.Elements<NumberingFormat>().FirstOrDefault();
                    if (numFmt != null && numFmt.FormatCode != null)
                    {
                        jo.Add(numFmt.LocalName, numFmt.FormatCode.ToString());
                    }
                    else
                    {
                        // Labels with no numFmt, or one without a format code, are reported as
                        // "General"; when there are no data labels at all, no key is added.
                        jo.Add("numFmt", "General");
                    }
                }
                return jo;
            }

            /// <summary>
            /// Reports whether the slide 7 content shape's animation at position 1 uses a strips
            /// filter, plus its transition.
            /// </summary>
            internal JObject CheckSlide7ContentAnimation(ref PresentationDocument doc)
            {
                var jo = new JObject();

                JObject efect = GetPrs.GetShapeAnimationsR(ref doc, 7, "", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true);

                if (efect["1_animEffect_filter"] != null && efect["1_animEffect_filter"].ToString().Contains("strips"))
                {
                    jo.Add("1_animEffect_filter", "strips");
                }
                if (efect["1_animEffect_transition"] != null)
                {
                    jo.Add("1_animEffect_transition", efect["1_animEffect_transition"]);
                }
                return jo;
            }

            /// <summary>
            /// Starts from the slide 8 layout result and merges in the properties of the shape
            /// found through the "标题" name filter.
            /// </summary>
            internal JObject CheckSlide8LayoutAndTitle(ref PresentationDocument doc)
            {
                var jo = GetPrs.GetSlideLayout(ref doc, new List<int>() { 8 }, false);
                foreach (KeyValuePair<string, JToken> attribute in GetPrs.GetShapeProperties(ref doc, new List<int>() { 8 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "8_sp" }))
                {
                    // JObject.Add throws if a key already exists, so the layout and shape results
                    // must not share key names.
                    jo.Add(attribute.Key, attribute.Value);
                }
                return jo;

            }

            /// <summary>
            /// Same pattern as CheckSlide6ContentAnimation but for a picture at animation position
            /// 3, so every key carries the "3_" prefix.
            /// </summary>
            internal JObject CheckSlide8PictureAnimation(ref PresentationDocument doc)
            {
                var jo = new JObject();

                JObject efect = GetPrs.GetPictureAnimations(ref doc, 8, 0, 0, 9144000, 6858000, 1, 1, new List<int>() { 3 });
                List<string> attributes = new List<string>
                {
                    "3_anim_tavLst_tav0_val_strVal_val", "3_anim0_tavLst_tav0_val_strVal_val", "3_anim0_tavLst_tav1_val_strVal_val",
                    "3_anim1_tavLst_tav0_val_strVal_val", "3_anim1_tavLst_tav1_val_strVal_val", "3_animEffect_transition"
                };

                if (efect["3_animEffect_filter"] != null && efect["3_animEffect_filter"].ToString().Contains("wipe"))
                {
                    jo.Add("3_animEffect_filter", "wipe");
                }
                foreach (string attribute in attributes)
                {
                    if (efect[attribute] != null)
                    {
                        jo.Add(attribute, efect[attribute]);
                    }
                    else
                    {
                        jo.Add(attribute, false);
                    }
                }
                return jo;
            }

            internal JObject CheckSlide8TextAnimation(ref PresentationDocument doc)
            {
                var jo = new JObject();

                // The shape is located by the text filter "近年来" with a null name list; only
                // presence of the two animated values is recorded, as true, not their contents.
                JObject efect = GetPrs.GetShapeAnimations(ref doc, 8, "近年来", "", null, 1, 1, new List<int>() { 1 }, true);
                if (efect["1_anim_tavLst_tav0_val_strVal_val"] != null)
                {
                    jo.Add("1_anim_tavLst_tav0_val_strVal_val", true);
                }
                if (efect["1_anim_tavLst_tav1_val_strVal_val"] != null)
                {
                    jo.Add("1_anim_tavLst_tav1_val_strVal_val", true);
                }
                if (efect["1_animEffect_filter"] != null && efect["1_animEffect_filter"].ToString().Contains("wipe"))
                {
                    jo.Add("1_animEffect_filter", "wipe");
                }
                if (efect["1_animEffect_transition"] != null)
                {
                    jo.Add("1_animEffect_transition", efect["1_animEffect_transition"]);
                }
                return jo;
            }

            /// <summary>
            /// Records whether the slide 8 body text and pictures are animated, using the same
            /// more-than-one-entry test as CheckSlide6AnimationOrder.
            /// </summary>
            internal JObject CheckSlide8AnimationOrder(ref PresentationDocument doc)
            {
                var jo = new JObject();

                JObject efect = GetPrs.GetShapeAnimations(ref doc, 8, "近年来", "body", new List<string>() { "文本", }, 1, 1, new List<int>() { 1 }, true);
                if (efect.Count > 1)
                {
                    jo.Add("body", true);
                }
                // Both positions 2 and 3 are requested in one call, so a single "pic" flag covers
                // both entries.
                efect = GetPrs.GetPictureAnimations(ref doc, 8, 0, 0, 12192000, 6858000, 1, 1, new List<int>() { 2, 3 });
                if (efect.Count > 1)
                {
                    jo.Add("pic", true);
                }
                return jo;
            }
            /// <summary>
            /// Returns the bar grouping of the first bar chart on slide 9, keyed by the element's
            /// local name; a missing chart or grouping element yields an empty object.
            /// </summary>
            internal JObject CheckSlide9BarGrouping(ref PresentationDocument doc)
            {
                var jo = new JObject();
                var chartPart = Common.GetChartPart(ref doc, 9, 0, 0, 12192000, 6858000, 1);
                var chartEle = chartPart?.ChartSpace?.Elements<C.Chart>().FirstOrDefault();
                var plotArea = chartEle?.PlotArea;
                var barChart = plotArea?.Elements<BarChart>().FirstOrDefault();
                if (barChart?.BarGrouping != null)
                {
                    var barGrouping = barChart.BarGrouping;
                    jo.Add(barGrouping.LocalName, barGrouping.Val.ToString());
                }
                return jo;
            }
        }
    }
}
