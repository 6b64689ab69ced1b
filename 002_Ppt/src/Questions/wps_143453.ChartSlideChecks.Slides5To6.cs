/*
 * Each method reads one setting from the chart on slide 5 or slide 6 and returns it as a JObject.
 * The chart is found by Common.GetChartPart with the same fixed arguments in every call, and every
 * lookup then walks down from the chart space with FirstOrDefault, so only the first matching
 * chart, axis, series or label block is read. Keys are mostly the Open XML local name of the
 * element read, and values are its attribute in string form. When any element on the path is
 * absent the key is left out, so an empty object means nothing was found. The animation check uses
 * GetPrs.GetChartAnimations instead and copies back only the entries it tests.
 */
#nullable disable
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using Paragraph = DocumentFormat.OpenXml.Drawing.Paragraph;
using DefaultRunProperties = DocumentFormat.OpenXml.Drawing.DefaultRunProperties;

namespace Ppt.Questions
{
    internal partial class wps_143453
    {
        private sealed partial class ChartSlideChecks
        {
            /// <summary>
            /// Reports the category-axis label size under "sz", taken from the default run
            /// properties of the first paragraph in the axis text properties. DrawingML stores this
            /// size in hundredths of a point, so 1400 means 14 pt.
            /// </summary>
            internal JObject CheckSlide5CategoryAxisFontSize(ref PresentationDocument doc)
            {
                var result = new JObject();
                var cPart = Common.GetChartPart(ref doc, 5, 0, 0, 12192000, 6858000, 1);
                if (cPart != null)
                {
                    var chart = cPart.ChartSpace?.Elements<Chart>().FirstOrDefault();
                    var categoryAxis = chart?.PlotArea?.Elements<CategoryAxis>().FirstOrDefault();
                    var categoryAxisTextProperties = categoryAxis?.TextProperties;
                    if (categoryAxisTextProperties != null)
                    {
                        var paragraph = categoryAxisTextProperties.Elements<Paragraph>().FirstOrDefault();
                        var defaultRunProperties = paragraph?.ParagraphProperties?.Elements<DefaultRunProperties>().FirstOrDefault();
                        // An axis can have text properties with no explicit size, in which case no
                        // key is written.
                        if (defaultRunProperties is not null && defaultRunProperties.FontSize is not null)
                        {
                            result.Add("sz", defaultRunProperties.FontSize.ToString());
                        }
                    }
                }
                return result;
            }
            /// <summary>
            /// Reports the number format of the value axis whose position is "r", so on a chart
            /// with two value axes the left one is skipped.
            /// </summary>
            internal JObject CheckSlide5RightValueAxisNumberFormat(ref PresentationDocument doc)
            {
                var result = new JObject();
                var cPart = Common.GetChartPart(ref doc, 5, 0, 0, 12192000, 6858000, 1);
                if (cPart != null)
                {
                    var chart = cPart.ChartSpace?.Elements<Chart>().FirstOrDefault();
                    // EnumValue.ToString yields the XML text of the position, which is why it is
                    // compared with the literal "r".
                    var valueAxis = chart?.PlotArea?.Elements<ValueAxis>().Where(vA => vA.AxisPosition.Val.ToString() == "r").FirstOrDefault();
                    if (valueAxis is not null && valueAxis.NumberingFormat?.FormatCode != null)
                    {
                        // The key is the element's local name, "numFmt", and the value is the raw
                        // format code.
                        result.Add(valueAxis.NumberingFormat.LocalName, valueAxis.NumberingFormat.FormatCode.ToString());
                    }
                }
                return result;
            }
            /// <summary>
            /// Reports where the data labels of the first line series sit, under "dLblPos". Only
            /// labels set for the whole series are read, not those on single points, because only
            /// the first DataLabels child is taken.
            /// </summary>
            internal JObject CheckSlide5LineLabelPosition(ref PresentationDocument doc)
            {
                var result = new JObject();
                var cPart = Common.GetChartPart(ref doc, 5, 0, 0, 12192000, 6858000, 1);
                if (cPart != null)
                {
                    var chart = cPart.ChartSpace?.Elements<Chart>().FirstOrDefault();
                    var lineChart = chart?.PlotArea?.Elements<LineChart>().FirstOrDefault();
                    var lineChartSeries = lineChart?.Elements<LineChartSeries>().FirstOrDefault();
                    var dataLabels = lineChartSeries?.Elements<DataLabels>().FirstOrDefault();
                    var dataLabelPosition = dataLabels?.Elements<DataLabelPosition>().FirstOrDefault();
                    if (dataLabelPosition != null)
                    {
                        result.Add(dataLabelPosition.LocalName, dataLabelPosition.Val.ToString());
                    }
                }
                return result;
            }
            /// <summary>
            /// Reports the format code of the first line series' data labels, using the same path
            /// as the label position check.
            /// </summary>
            internal JObject CheckSlide5LineLabelNumberFormat(ref PresentationDocument doc)
            {
                var result = new JObject();
                var cPart = Common.GetChartPart(ref doc, 5, 0, 0, 12192000, 6858000, 1);
                if (cPart != null)
                {
                    var chart = cPart.ChartSpace?.Elements<Chart>().FirstOrDefault();
                    var lineChart = chart?.PlotArea?.Elements<LineChart>().FirstOrDefault();
                    var lineChartSeries = lineChart?.Elements<LineChartSeries>().FirstOrDefault();
                    var dataLabels = lineChartSeries?.Elements<DataLabels>().FirstOrDefault();
                    var valueAxisNumbering = dataLabels?.Elements<NumberingFormat>().FirstOrDefault();
                    if (valueAxisNumbering is not null && valueAxisNumbering.FormatCode is not null)
                    {
                        result.Add(valueAxisNumbering.LocalName, valueAxisNumbering.FormatCode.ToString());
                    }
                }
                return result;
            }
            /// <summary>
            /// Reports the label position of the first bar series' data labels.
            /// </summary>
            internal JObject CheckSlide5BarLabelPosition(ref PresentationDocument doc)
            {
                var result = new JObject();
                var cPart = Common.GetChartPart(ref doc, 5, 0, 0, 12192000, 6858000, 1);
                if (cPart != null)
                {
                    var chart = cPart.ChartSpace?.Elements<Chart>().FirstOrDefault();
                    var barChart = chart?.PlotArea?.Elements<BarChart>().FirstOrDefault();
                    var barChartSeries = barChart?.Elements<BarChartSeries>().FirstOrDefault();
                    var dataLabels = barChartSeries?.Elements<DataLabels>().FirstOrDefault();
                    var valueAxisNumbering = dataLabels?.Elements<DataLabelPosition>().FirstOrDefault();
                    if (valueAxisNumbering is not null)
                    {
                        result.Add(valueAxisNumbering.LocalName, valueAxisNumbering.Val.ToString());
                    }
                }
                return result;
            }
            /// <summary>
            /// Reports "0.00" only when the first bar series' labels show exactly two decimals. The
            /// check is on the text of the format code rather than on an exact match.
            /// </summary>
            internal JObject CheckSlide5BarLabelTwoDecimals(ref PresentationDocument doc)
            {
                var result = new JObject();
                var cPart = Common.GetChartPart(ref doc, 5, 0, 0, 12192000, 6858000, 1);
                if (cPart != null)
                {
                    var chart = cPart.ChartSpace?.Elements<Chart>().FirstOrDefault();
                    var barChart = chart?.PlotArea?.Elements<BarChart>().FirstOrDefault();
                    var barChartSeries = barChart?.Elements<BarChartSeries>().FirstOrDefault();
                    var dataLabels = barChartSeries?.Elements<DataLabels>().FirstOrDefault();
                    var valueAxisNumbering = dataLabels?.Elements<NumberingFormat>().FirstOrDefault();
                    if (valueAxisNumbering != null && valueAxisNumbering.FormatCode != null)
                    {
                        // Only the section before the first ';' is kept, which is the section for
                        // positive numbers. For example, "#,##0.00;-#,##0.00" becomes "#,##0.00"
                        // and passes.
                        string processedElement = valueAxisNumbering.FormatCode.ToString().Split(';').First();
                        // Rejecting "0.000" excludes three or more decimals. Rejecting "%"
                        // excludes percentages such as "0.00%", which also contain "0.00".
                        if (processedElement.Contains("0.00") && !processedElement.Contains("0.000") && !processedElement.Contains("%"))
                        {
                            // The value is fixed to "0.00" rather than the raw code, so formats
                            // such as "0.00" and "#,##0.00" give the same result.
                            result.Add(valueAxisNumbering.LocalName, "0.00");
                        }
                    }
                }
                return result;
            }
            /// <summary>
            /// Reports the id of the first chart style part attached to the chart. A chart with no
            /// style part gives an empty object.
            /// </summary>
            internal JObject CheckSlide5ChartStyle(ref PresentationDocument doc)
            {
                var result = new JObject();
                var cPart = Common.GetChartPart(ref doc, 5, 0, 0, 12192000, 6858000, 1);
                if (cPart != null && cPart.ChartStyleParts.Any() is true)
                {
                    result.Add("chartStyle_id", cPart.ChartStyleParts.First().ChartStyle.Id.ToString());
                }
                return result;
            }
            /// <summary>
            /// Reports whether the automatic title is deleted and where the legend sits. Unlike the
            /// methods above, it has no outer null check on the part. The null-conditional chain
            /// makes a missing part skip both keys instead.
            /// </summary>
            internal JObject CheckSlide5TitleDeletedAndLegend(ref PresentationDocument doc)
            {
                var result = new JObject();
                var cPart = Common.GetChartPart(ref doc, 5, 0, 0, 12192000, 6858000, 1);
                var chart = cPart?.ChartSpace?.Elements<Chart>().FirstOrDefault();
                DocumentFormat.OpenXml.OpenXmlElement autoTitleDeleted = chart?.AutoTitleDeleted;
                if (autoTitleDeleted is not null)
                {
                    // AutoTitleDeleted is read through its BooleanType base so that its Val can be
                    // printed, which gives the key "autoTitleDeleted".
                    result.Add(autoTitleDeleted.LocalName, ((BooleanType)autoTitleDeleted).Val.ToString());
                }
                var legend = chart?.Legend;
                // A legend without an explicit position element adds no "legendPos" key.
                if (legend is not null && legend.LegendPosition is not null)
                {
                    result.Add(legend.LegendPosition.LocalName, legend.LegendPosition.Val.ToString());
                }
                return result;
            }
            /// <summary>
            /// Reports the entrance effect of the slide 5 chart animation. It reads only the
            /// entries for the first animation that GetChartAnimations returns, keyed with the
            /// prefix "1_".
            /// </summary>
            internal JObject CheckSlide5ChartAnimation(ref PresentationDocument doc)
            {
                var result = new JObject();
                var asFilter = GetPrs.GetChartAnimations(ref doc, 5, 0, 0, 12192000, 6858000, 1, 1, new List<int> { 1 });
                // The JObject indexer returns null for a missing key, so an absent entry is
                // skipped rather than throwing. Any filter text containing "box", such as a box-in
                // or box-out variant, is reduced to "box".
                if (asFilter["1_animEffect_filter"] is not null && asFilter["1_animEffect_filter"].ToString().Contains("box"))
                {
                    result.Add("1_animEffect_filter", "box");
                }
                if (asFilter["1_animEffect_transition"] is not null)
                {
                    // The transition value is copied as it is, without being normalised.
                    result.Add("1_animEffect_transition", asFilter["1_animEffect_transition"]);
                }
                return result;
            }
            /// <summary>
            /// Builds a map from each pie category name to its value for the first pie series on
            /// slide 6. The pairs are matched by point index, not by document order.
            /// </summary>
            internal JObject CheckSlide6PieData(ref PresentationDocument doc)
            {
                var result = new JObject();
                var justSources = new JObject();
                var justRes = new JObject();
                var cPart = Common.GetChartPart(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                var chart = cPart?.ChartSpace?.Elements<Chart>().FirstOrDefault();
                var pieChart = chart?.PlotArea?.Elements<PieChart>().FirstOrDefault();
                var pieChartSeries = pieChart?.Elements<PieChartSeries>().FirstOrDefault();
                var categoryAxisData = pieChartSeries?.Elements<CategoryAxisData>().FirstOrDefault();
                var values = pieChartSeries?.Elements<Values>().FirstOrDefault();
                // Category names are collected from the string points, keyed by their idx
                // attribute. For example, idx 0 "North" and idx 1 "South" become
                // {"0":"North","1":"South"}.
                if (categoryAxisData is not null)
                {
                    foreach(OpenXmlElement i in categoryAxisData.Descendants<StringPoint>())
                    {
                        justSources.Add(((StringPoint)i).Index.ToString(), i.InnerText);
                    }
                }
                // Values are keyed the same way, so with idx 0 "30" and idx 1 "70" the result is
                // {"North":"30","South":"70"}.
                if (values is not null)
                {
                    foreach(OpenXmlElement i in values.Descendants<NumericPoint>())
                    {
                        justRes.Add(((NumericPoint)i).Index.ToString(), i.InnerText);
                    }
                }
                // The assignment uses the indexer rather than Add, so a repeated category name
                // keeps the value of its last index instead of throwing.
                foreach(var k in justSources)
                {
                    result[k.Value.ToString()] = justRes[k.Key];
                }
                return result;
            }
            /// <summary>
            /// Reports the chart style id for slide 6 in the same way as the slide 5 style check,
            /// so both results use the key "chartStyle_id".
            /// </summary>
            internal JObject CheckSlide6ChartStyle(ref PresentationDocument doc)
            {
                var result = new JObject();
                var cPart = Common.GetChartPart(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                if (cPart != null && cPart.ChartStyleParts.Any() is true)
                {
                    result.Add("chartStyle_id", cPart.ChartStyleParts.First().ChartStyle.Id.ToString());
                }
                return result;
            }
            /// <summary>
            /// Reports the title-deletion flag and legend position for the slide 6 chart, producing
            /// the same keys as the slide 5 check.
            /// </summary>
            internal JObject CheckSlide6TitleDeletedAndLegend(ref PresentationDocument doc)
            {
                var result = new JObject();
                var cPart = Common.GetChartPart(ref doc, 6, 0, 0, 12192000, 6858000, 1);
                var chart = cPart?.ChartSpace?.Elements<Chart>().FirstOrDefault();
                DocumentFormat.OpenXml.OpenXmlElement autoTitleDeleted = chart?.AutoTitleDeleted;
                if (autoTitleDeleted is not null)
                {
                    result.Add(autoTitleDeleted.LocalName, ((BooleanType)autoTitleDeleted).Val.ToString());
                }
                var legend = chart?.Legend;
                if (legend is not null && legend.LegendPosition is not null)
                {
                    result.Add(legend.LegendPosition.LocalName, legend.LegendPosition.Val.ToString());
                }
                return result;
            }
        }
    }
}
