/*
 * Checks slides 1, 3, 4 and 5 of an opened presentation and returns each slide's findings as a
 * small JObject. Each static method takes the PresentationDocument by ref and passes it to GetPrs
 * and Common helpers. It then adds a key only when its condition holds, so a missing key means the
 * condition was not met. The methods share no state and can run in any order.
 * CheckSlide5ChartSeries calls AddAxisPosition twice: once for the bar group with "l" and once for
 * the line group with "r".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using P = DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using Newtonsoft.Json.Serialization;
using System.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using System.Diagnostics.Eventing.Reader;
using Ppt;
using Ppt.Questions;

namespace Ppt.Questions
{
    partial class wps_143453
    {
        /// <summary>
        /// Each field starts as an empty JSON container when an instance is created.
        /// </summary>
        private JObject results = new JObject();
        private JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();

        public wps_143453()
        {
        }

        /// <summary>
        /// Returns at most two keys taken from the animation data of slide 1's ctrTitle shape. A
        /// filter value is reduced to the plain string "plus" whenever it contains that text, so
        /// "plus(in)" is stored as "plus". The transition token is copied unchanged.
        /// </summary>
        private static JObject CheckSlide1TitleAnimation(ref PresentationDocument doc)
        {
            JObject c = new JObject();
            JObject anim = GetPrs.GetShapeAnimationsR(ref doc, 1, "", "ctrTitle", new List<string>() { "标题" }, 1, 1, new List<int>() { 1 }, true);
            if (anim["1_animEffect_filter"] != null && anim["1_animEffect_filter"].ToString().Contains("plus"))
            {
                c.Add("1_animEffect_filter", "plus");
            }
            if (anim["1_animEffect_transition"] != null)
            {
                c["1_animEffect_transition"] = anim["1_animEffect_transition"];
            }
            return c;
        }

        /// <summary>
        /// Each flag is set only when its helper returns more than one entry, so a result with
        /// exactly one entry adds nothing. The picture search covers the area bounded by 4000000,
        /// 1000000 and 12192000, 6858000.
        /// </summary>
        private static JObject CheckSlide3Animations(ref PresentationDocument doc)
        {
            JObject c = new JObject();
            if (GetPrs.GetShapeAnimations(ref doc, 3, "", "", new List<string>() { "内容" }, 1, 1, new List<int>() { 1 }, true).Count > 1)
            {
                c.Add("body", true);
            }
            if (GetPrs.GetPictureAnimations(ref doc, 3, 4000000, 1000000, 12192000, 6858000, 1, 1, new List<int>() { 2 }).Count > 1)
            {
                c.Add("pic", true);
            }
            return c;
        }

        /// <summary>
        /// The layout entries are copied first. The title entries are assigned through the indexer,
        /// so a title key that matches a layout key replaces its value instead of throwing.
        /// </summary>
        private static JObject CheckSlide4LayoutAndTitle(ref PresentationDocument doc)
        {
            JObject c = new JObject();
            foreach (KeyValuePair<string, JToken> item in GetPrs.GetSlideLayout(ref doc, new List<int>() { 4 }, false))
            {
                c.Add(item.Key, item.Value.ToString());
            }
            foreach (KeyValuePair<string, JToken> item in GetPrs.GetShapeProperties(ref doc, new List<int>() { 4 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "4_sp" }))
            {
                c[item.Key] = item.Value.ToString();
            }
            return c;
        }

        /// <summary>
        /// Collects texts from two places: the non-empty SmartArt data points, then the slide 4
        /// shapes found by each of three text fragments.
        /// </summary>
        private static JObject CheckSlide4SmartArtTexts(ref PresentationDocument doc)
        {
            JObject c = new JObject();
            DiagramDataPart dataPart = Common.GetSmartArtDataPart(ref doc, 4, 0, 0, 12192000, 6858000, 1);
            // The null-conditional chain leaves points null when slide 4 has no SmartArt data
            // part, and then only the shape checks below add keys.
            IEnumerable<DocumentFormat.OpenXml.Drawing.Diagrams.Point> points = dataPart?.DataModelRoot?.PointList?
                .Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>()
                .Where(p => p.InnerText.Length > 0);
            if (points != null)
            {
                foreach (DocumentFormat.OpenXml.Drawing.Diagrams.Point point in points)
                {
                    // Using the indexer means two points with the same text produce a single key.
                    c[point.InnerText] = true;
                }
            }
            foreach (string text in new List<string>() { "2003-", "2008-", "2015至今" })
            {
                JObject shape = GetPrs.GetShapeProperties(ref doc, new List<int>() { 4 }, text, "", null, 1, new List<string>() { "4_sp" });
                // The helper's "4_sp" value reads "False" when no shape matched; any other value
                // becomes a key set to true.
                if (shape["4_sp"].ToString() != "False")
                {
                    c.Add(shape["4_sp"].ToString(), true);
                }
            }
            return c;
        }

        /// <summary>
        /// For each stage name, finds the first non-empty SmartArt paragraph containing it and
        /// records its alignment and first-run bold values as "&lt;stage&gt;_algn" and
        /// "&lt;stage&gt;_b". The search height here is 9144000, not the 6858000 used by the other
        /// methods.
        /// </summary>
        private static JObject CheckSlide4SmartArtParagraphs(ref PresentationDocument doc)
        {
            JObject c = new JObject();
            JObject attributes = new JObject();
            DiagramDataPart dataPart = Common.GetSmartArtDataPart(ref doc, 4, 0, 0, 12192000, 9144000, 1);
            IEnumerable<A.Paragraph> paragraphs = dataPart?.DataModelRoot?.PointList?
                .Descendants<A.Paragraph>()
                .Where(p => p.InnerText.Length > 0);
            foreach (string stage in new List<string>() { "价格阶段", "品牌阶段", "品质阶段" })
            {
                // The attributes object is filled by ref and reused for every stage. Without this
                // reset, a stage whose paragraph lacks an alignment would report the previous
                // stage's value.
                attributes.RemoveAll();
                // paragraphs is null when no data part exists, and then every stage is skipped.
                A.Paragraph paragraph = paragraphs?.Where(p => p.InnerText.Contains(stage)).FirstOrDefault();
                if (paragraph != null)
                {
                    Common.GetAllAttributes(paragraph, paragraph.LocalName, ref attributes);
                    if (attributes["p_pPr_algn"] != null)
                    {
                        c.Add(stage + "_algn", attributes["p_pPr_algn"]);
                    }
                    if (attributes["p0_r0_rPr_b"] != null)
                    {
                        c.Add(stage + "_b", attributes["p0_r0_rPr_b"]);
                    }
                }
            }
            return c;
        }

        /// <summary>
        /// Builds on the layout object the helper returns, setting "5_sp" only when the title
        /// lookup yielded that key.
        /// </summary>
        private static JObject CheckSlide5LayoutAndTitle(ref PresentationDocument doc)
        {
            JObject c = GetPrs.GetSlideLayout(ref doc, new List<int>() { 5 }, false);
            JObject shape = GetPrs.GetShapeProperties(ref doc, new List<int>() { 5 }, "", "title", new List<string>() { "标题" }, 1, new List<string>() { "5_sp" });
            if (shape["5_sp"] != null)
            {
                c["5_sp"] = shape["5_sp"].ToString();
            }
            return c;
        }

        /// <summary>
        /// Sets the flag only when a style id is present and differs from the fixed id in the
        /// condition. A table with no style id adds nothing.
        /// </summary>
        private static JObject CheckSlide5TableStyle(ref PresentationDocument doc)
        {
            JObject c = new JObject();
            JObject table = GetPrs.GetTablePropertiesInSlide(ref doc, 5, "", 0, 0, 12192000, 6858000, 1, new List<string>() { "tblPr_tableStyleId" });
            if (table["tblPr_tableStyleId"] != null && table["tblPr_tableStyleId"].ToString() != "{5C22544A-7EE6-4342-B048-85BDC9FD1C3A}")
            {
                c["tblPr_tableStyleId"] = true;
            }
            return c;
        }

        /// <summary>
        /// Reads two chart series from slide 5, passing index 0 for the first and 1 for the second.
        /// Each key is prefixed with the series name and an underscore.
        /// </summary>
        private static JObject CheckSlide5ChartData(ref PresentationDocument doc)
        {
            JObject c = new JObject();
            foreach (KeyValuePair<string, JToken> item in GetPrs.GetChartData(ref doc, 5, 0, 0, 12192000, 6858000, 1, "交易规模（万亿元）", 0))
            {
                double value = 0d;
                // Numeric values of the first series are rounded to two decimals, so "3.14159" is
                // stored as 3.14. Non-numeric values are kept as text.
                if (double.TryParse(item.Value.ToString(), out value))
                {
                    c["交易规模（万亿元）_" + item.Key] = Math.Round(value, 2);
                }
                else
                {
                    c["交易规模（万亿元）_" + item.Key] = item.Value.ToString();
                }
            }
            foreach (KeyValuePair<string, JToken> item in GetPrs.GetChartData(ref doc, 5, 0, 0, 12192000, 6858000, 1, "增长率（%）", 1))
            {
                // Values of the second series are stored as strings without parsing or rounding.
                c["增长率（%）_" + item.Key] = item.Value.ToString();
            }
            return c;
        }

        /// <summary>
        /// Inspects only the first bar series and the first line series of slide 5's chart. Each is
        /// checked for its series name, for a category text, and for whether its group uses the
        /// value axis on the expected side.
        /// </summary>
        private static JObject CheckSlide5ChartSeries(ref PresentationDocument doc)
        {
            JObject c = new JObject();
            ChartPart chartPart = Common.GetChartPart(ref doc, 5, 0, 0, 12192000, 6858000, 1);
            DocumentFormat.OpenXml.Drawing.Charts.Chart chart = chartPart?.ChartSpace?.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
            if (chart == null)
            {
                // Without a chart part or chart element, the result is empty.
                return c;
            }

            BarChart barChart = chart.PlotArea.Elements<BarChart>().FirstOrDefault();
            BarChartSeries barSeries = barChart?.Elements<BarChartSeries>().FirstOrDefault();
            SeriesText barText = barSeries?.Elements<SeriesText>().FirstOrDefault();
            if (barText != null && barText.InnerText.Contains("交易规模（万亿元）"))
            {
                c.Add("交易规模（万亿元）", true);
            }
            CategoryAxisData barCategories = barSeries?.Elements<CategoryAxisData>().FirstOrDefault();
            if (barCategories != null && barCategories.InnerText.Contains("2013年"))
            {
                c.Add("2013年", true);
            }
            // The bar group is expected to use the left value axis.
            AddAxisPosition(c, barChart, chart.PlotArea, "l");

            LineChart lineChart = chart.PlotArea.Elements<LineChart>().FirstOrDefault();
            LineChartSeries lineSeries = lineChart?.Elements<LineChartSeries>().FirstOrDefault();
            SeriesText lineText = lineSeries?.Elements<SeriesText>().FirstOrDefault();
            if (lineText != null && lineText.InnerText.Contains("增长率（%）"))
            {
                c.Add("增长率（%）", true);
            }
            CategoryAxisData lineCategories = lineSeries?.Elements<CategoryAxisData>().FirstOrDefault();
            if (lineCategories != null && lineCategories.InnerText.Contains("2019年"))
            {
                c.Add("2019年", true);
            }
            // The line group is expected to use the right value axis.
            AddAxisPosition(c, lineChart, chart.PlotArea, "r");

            return c;
        }

        /// <summary>
        /// Takes the first value axis whose position text equals position. It adds position as true
        /// when the chart group lists that axis id among its own AxisId elements. For example, a
        /// bar group listing ids 10 and 20 with a left axis of id 20 gives "l": true. A null
        /// chartGroup or no matching axis adds nothing.
        /// </summary>
        private static void AddAxisPosition(JObject c, OpenXmlElement chartGroup, OpenXmlElement plotArea, string position)
        {
            IEnumerable<AxisId> axisIds = chartGroup?.Elements<AxisId>();
            ValueAxis valueAxis = plotArea.Elements<ValueAxis>().Where(vA => vA.AxisPosition.Val.ToString() == position).FirstOrDefault();
            if (axisIds != null && valueAxis?.AxisId != null)
            {
                foreach (AxisId axisId in axisIds)
                {
                    if (axisId.Val.ToString() == valueAxis.AxisId.Val.ToString())
                    {
                        c.Add(position, true);
                    }
                }
            }
        }
    }
}
