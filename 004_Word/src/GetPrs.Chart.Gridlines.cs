/*
 * Reports the line style of the major and minor gridlines on a chart's category and value axes as
 * a JSON object. The chart is found in two steps: Common.GetDrawing locates the drawing, then the
 * chart reference inside that drawing goes to Common.GetChart. For each gridline, the fill element
 * found inside its outline picks the label. When the chart and its plot area exist, all four keys
 * are present in the result, because any gridline left unset is filled in with "无" at the end.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System.Linq;
using Wp = DocumentFormat.OpenXml.Wordprocessing;
using Dc = DocumentFormat.OpenXml.Drawing.Charts;

namespace Word
{
    public partial class GetPrs
    {
        /// <summary>
        /// 获取图表坐标轴的网格线
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="chart_index">图表序号</param>
        /// <returns></returns>
        public static JObject GetChartGridlines(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, int chart_index)
        {
            // Filled only when a chart with a plot area is found; otherwise the object comes back
            // with no keys at all.
            JObject prs_obj = new JObject();
            // The drawing is looked up by the type string "图表" and the caller's chart index, so
            // the index counts only drawings that Common.GetDrawing matches for that type.
            Drawing drawing = Common.GetDrawing(ref doc, "图表", chart_index);
            if (drawing != null)
            {
                // Only the first chart reference under the drawing is used; a drawing with several
                // charts reports on the first one only.
                Dc.ChartReference chartRef = drawing.Descendants<Dc.ChartReference>().FirstOrDefault();
                if (chartRef != null && chartRef.Id != null)
                {
                    // The reference's relationship id is passed as a string so Common.GetChart can
                    // resolve the chart it points to.
                    Dc.Chart chart = Common.GetChart(ref doc, chartRef.Id.ToString());
                    // Gridlines hang off axes inside the plot area, so without a plot area none of
                    // the four keys is written, not even the "无" defaults below.
                    if (chart != null && chart.PlotArea != null)
                    {
                        if (chart.PlotArea.Elements<Dc.CategoryAxis>().Any())
                        {
                            // Only the first category axis is read; on a chart with a secondary
                            // category axis, the second one is ignored.
                            Dc.CategoryAxis cat_axis = chart.PlotArea.Elements<Dc.CategoryAxis>().First();
                            // All three links of the chain must exist: the gridline element, its
                            // shape properties and an outline. A gridline that is present but has
                            // no explicit outline writes nothing here and later defaults to "无".
                            if (cat_axis.MajorGridlines != null && cat_axis.MajorGridlines.ChartShapeProperties != null &&
                            cat_axis.MajorGridlines.ChartShapeProperties.Elements<DocumentFormat.OpenXml.Drawing.Outline>().Any())
                            {
                                var outline = cat_axis.MajorGridlines.ChartShapeProperties.Elements<DocumentFormat.OpenXml.Drawing.Outline>().First();
                                // The checks run in a fixed order (no fill, then solid, then
                                // gradient), and the first match decides. An outline holding both
                                // NoFill and SolidFill reports "无".
                                if (outline.Elements<DocumentFormat.OpenXml.Drawing.NoFill>().Any())
                                {
                                    prs_obj["CategoryAxisMajorGridlines"] = "无";
                                }
                                else if (outline.Elements<DocumentFormat.OpenXml.Drawing.SolidFill>().Any())
                                {
                                    prs_obj["CategoryAxisMajorGridlines"] = "实线";
                                }
                                else if (outline.Elements<DocumentFormat.OpenXml.Drawing.GradientFill>().Any())
                                {
                                    prs_obj["CategoryAxisMajorGridlines"] = "渐变线";
                                }
                            }
                            // Same test as the major gridline above, applied to the minor gridline
                            // of the same category axis and written to its own key.
                            if (cat_axis.MinorGridlines != null && cat_axis.MinorGridlines.ChartShapeProperties != null &&
                            cat_axis.MinorGridlines.ChartShapeProperties.Elements<DocumentFormat.OpenXml.Drawing.Outline>().Any())
                            {
                                var outline = cat_axis.MinorGridlines.ChartShapeProperties.Elements<DocumentFormat.OpenXml.Drawing.Outline>().First();
                                if (outline.Elements<DocumentFormat.OpenXml.Drawing.NoFill>().Any())
                                {
                                    prs_obj["CategoryAxisMinorGridlines"] = "无";
                                }
                                else if (outline.Elements<DocumentFormat.OpenXml.Drawing.SolidFill>().Any())
                                {
                                    prs_obj["CategoryAxisMinorGridlines"] = "实线";
                                }
                                else if (outline.Elements<DocumentFormat.OpenXml.Drawing.GradientFill>().Any())
                                {
                                    prs_obj["CategoryAxisMinorGridlines"] = "渐变线";
                                }
                            }
                        }
                        // Handled apart from the category axis, so a chart that has a value axis
                        // but no category axis still gets its value-axis gridlines reported.
                        if (chart.PlotArea.Elements<Dc.ValueAxis>().Any())
                        {
                            Dc.ValueAxis val_axis = chart.PlotArea.Elements<Dc.ValueAxis>().First();
                            // An outline whose fill is none of the three handled kinds (for
                            // example, a pattern fill) matches no branch, leaves the key unset and
                            // falls through to the "无" default.
                            if (val_axis.MajorGridlines != null && val_axis.MajorGridlines.ChartShapeProperties != null &&
                            val_axis.MajorGridlines.ChartShapeProperties.Elements<DocumentFormat.OpenXml.Drawing.Outline>().Any())
                            {
                                var outline = val_axis.MajorGridlines.ChartShapeProperties.Elements<DocumentFormat.OpenXml.Drawing.Outline>().First();
                                if (outline.Elements<DocumentFormat.OpenXml.Drawing.NoFill>().Any())
                                {
                                    prs_obj["ValueAxisMajorGridlines"] = "无";
                                }
                                else if (outline.Elements<DocumentFormat.OpenXml.Drawing.SolidFill>().Any())
                                {
                                    prs_obj["ValueAxisMajorGridlines"] = "实线";
                                }
                                else if (outline.Elements<DocumentFormat.OpenXml.Drawing.GradientFill>().Any())
                                {
                                    prs_obj["ValueAxisMajorGridlines"] = "渐变线";
                                }
                            }
                            // Same as the major value-axis gridline above, but for the minor
                            // gridline.
                            if (val_axis.MinorGridlines != null && val_axis.MinorGridlines.ChartShapeProperties != null &&
                            val_axis.MinorGridlines.ChartShapeProperties.Elements<DocumentFormat.OpenXml.Drawing.Outline>().Any())
                            {
                                var outline = val_axis.MinorGridlines.ChartShapeProperties.Elements<DocumentFormat.OpenXml.Drawing.Outline>().First();
                                if (outline.Elements<DocumentFormat.OpenXml.Drawing.NoFill>().Any())
                                {
                                    prs_obj["ValueAxisMinorGridlines"] = "无";
                                }
                                else if (outline.Elements<DocumentFormat.OpenXml.Drawing.SolidFill>().Any())
                                {
                                    prs_obj["ValueAxisMinorGridlines"] = "实线";
                                }
                                else if (outline.Elements<DocumentFormat.OpenXml.Drawing.GradientFill>().Any())
                                {
                                    prs_obj["ValueAxisMinorGridlines"] = "渐变线";
                                }
                            }
                        }
                        // These defaults make sure a found chart always yields all four keys,
                        // whether the axis was missing, the gridline was absent or the fill was
                        // not recognised.
                        if (prs_obj["CategoryAxisMajorGridlines"] == null) prs_obj["CategoryAxisMajorGridlines"] = "无";
                        if (prs_obj["CategoryAxisMinorGridlines"] == null) prs_obj["CategoryAxisMinorGridlines"] = "无";
                        if (prs_obj["ValueAxisMajorGridlines"] == null) prs_obj["ValueAxisMajorGridlines"] = "无";
                        if (prs_obj["ValueAxisMinorGridlines"] == null) prs_obj["ValueAxisMinorGridlines"] = "无";
                    }
                }
            }
            // The result is either an empty object (no drawing, reference, chart or plot area) or
            // one with exactly the four gridline keys.
            return prs_obj;
        }
    }
}
