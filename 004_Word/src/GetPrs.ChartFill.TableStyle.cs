/*
 * Reads chart and table formatting from a Word document and returns each finding as a JObject
 * keyed by property name. Each method finds its target, either through the Common helpers or by a
 * direct search of the body. It then walks down the Open XML tree and adds a key only when the
 * element it needs is present, so an empty object usually means the target was not found. Chart
 * methods follow the drawing's chart reference to its chart part, and nested data such as color
 * styles and images is resolved against that part.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Wordprocessing;
using SchemeColor = DocumentFormat.OpenXml.Drawing.SchemeColor;
using Blip = DocumentFormat.OpenXml.Drawing.Blip;

namespace Word
{
    public partial class GetPrs
    {
        #region 第10题

        /// <summary>
        /// Reports the overlap setting of one bar chart inside the chart at chartIndex.
        /// barcharOrder is 1-based because a chart can hold several bar charts.
        /// </summary>
        public static JObject GetOverlapOfBarChartInChart(ref WordprocessingDocument doc, string drawing_type, int chartIndex, int barcharOrder)
        {
            JObject returnObj = new JObject();

            var drawing = Common.GetDrawing(ref doc, drawing_type, chartIndex);
            if (drawing != null)
            {
                var chartReference = drawing.Descendants<ChartReference>().FirstOrDefault();
                if (chartReference != null && chartReference.Id != null)
                {
                    var chart = Common.GetChart(ref doc, chartReference.Id.ToString());
                    // When the chart has no bar chart at all, the result stays empty and gets no
                    // overlap key.
                    if (chart.Descendants<BarChart>().Any())
                    {
                        // ElementAtOrDefault returns null for an index below zero or past the end,
                        // so barcharOrder 0, or 3 when there are two bar charts, gives null here.
                        var barChart = chart.Descendants<BarChart>().ElementAtOrDefault(barcharOrder - 1);
                        if (barChart != null)
                        {
                            var overlap = barChart.Elements<Overlap>().FirstOrDefault();
                            if (overlap != null && overlap.Val != null)
                            {
                                // Three value types mark three cases: the stored overlap as a
                                // string, integer 0 when the element or its value is absent, and
                                // boolean false when the bar chart index was out of range.
                                returnObj.Add("overlap", overlap.Val.ToString());
                            }
                            else
                            {
                                returnObj.Add("overlap", 0);
                            }

                        }
                        else
                        {
                            returnObj.Add("overlap", false);
                        }
                    }

                }
            }

            return returnObj;
        }

        #endregion

        #region 第11题

        /// <summary>
        /// Returns the first scheme color named in the chart's color style part, which is the part
        /// holding the chart's palette.
        /// </summary>
        public static JObject GetChartColor(ref WordprocessingDocument doc, string drawing_type, int chartIndex)
        {
            JObject returnObj = new JObject();
            var drawing = Common.GetDrawing(ref doc, drawing_type, chartIndex);
            if (drawing != null)
            {
                var chartReference = drawing.Descendants<ChartReference>().FirstOrDefault();
                if (chartReference != null && chartReference.Id != null)
                {
                    // The chart reference's relationship id is looked up on the main document
                    // part, because the chart part is related to the document and not to the
                    // drawing.
                    var chartPart = (ChartPart)doc.MainDocumentPart.GetPartById(chartReference.Id.ToString());

                    if (chartPart != null)
                    {
                        var colorStyle = chartPart.ChartColorStyleParts.FirstOrDefault();
                        if (colorStyle != null)
                        {
                            // Only direct SchemeColor children of the color style root are
                            // considered, and only the first of them. ColorStyle may be null,
                            // which the null-conditional turns into no key.
                            var color = colorStyle.ColorStyle?.Elements<SchemeColor>().FirstOrDefault();

                            if (color != null && color.Val != null)
                            {
                                returnObj.Add("schemeColor", color.Val.ToString());
                            }
                        }
                    }
                }
            }

            return returnObj;
        }


        /// <summary>
        /// Detects a picture fill on the chart area, meaning the chart space's own shape
        /// properties, and returns a hash of that image rather than the image bytes.
        /// </summary>
        public static JObject GetChartBlipFill(ref WordprocessingDocument doc, string drawing_type, int chartIndex)
        {
            JObject returnObj = new JObject();
            var drawing = Common.GetDrawing(ref doc, drawing_type, chartIndex);
            if (drawing != null)
            {
                var chartReference = drawing.Descendants<ChartReference>().FirstOrDefault();
                if (chartReference != null && chartReference.Id != null)
                {
                    var chartPart = (ChartPart)doc.MainDocumentPart.GetPartById(chartReference.Id.ToString());
                    var chartSpace = chartPart.ChartSpace;
                    // Only ShapeProperties that are direct children of the chart space are read,
                    // so fills on the plot area or on series are not reached.
                    if (chartSpace != null && chartSpace.Elements<ShapeProperties>().Any())
                    {
                        var shapeProperties = chartSpace.Elements<ShapeProperties>().FirstOrDefault();
                        if (shapeProperties != null)
                        {
                            var blipFill = shapeProperties.Descendants<Blip>().FirstOrDefault();
                            if (blipFill != null && blipFill.Embed != null)
                            {
                                // The blip's embed id is resolved against the chart part, since
                                // the image relationship belongs to the chart part and not to the
                                // main document part.
                                var imagePart = (ImagePart)chartPart.GetPartById(blipFill.Embed.ToString());
                                if (imagePart != null)
                                {
                                    returnObj["image_hash"] = Common.GetImageHash(imagePart);
                                }
                            }
                        }
                    }
                }
            }

            return returnObj;
        }




        #endregion

        #region 第12题
        /// <summary>
        /// 提取图表的系列名称
        /// </summary>
        public static JObject GetBarChartSeriesText(ref WordprocessingDocument doc, int chartOrder)
        {
            JObject returnObj = new JObject();
            JObject seriesTextObj = new JObject();
            int count = 0;
            string id = "";
            // The chart is found without Common.GetDrawing. The method counts body paragraphs that
            // contain a chart reference, and chartOrder is a 1-based index among them. A paragraph
            // with two charts counts once and yields only its first chart.
            var drawings = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Where(p => p.Descendants<ChartReference>().Any());
            // If chartOrder exceeds the number of chart paragraphs, id stays empty and the method
            // returns an empty object.
            if (drawings.Count() >= chartOrder)
            {
                id = drawings.ElementAt(chartOrder - 1).Descendants<ChartReference>().First().Id.ToString();
            }

            if (id.Length > 0)
            {

                var plotAreas = ((ChartPart)doc.MainDocumentPart.GetPartById(id)).ChartSpace.Elements<Chart>().FirstOrDefault().PlotArea;
                if (plotAreas.Descendants<SeriesText>().Any())
                {
                    foreach (var seriesText in plotAreas.Descendants<SeriesText>())
                    {
                        // Series text inside bar chart extension elements is skipped, so names
                        // repeated in extension data are not counted.
                        if (!seriesText.Ancestors<BarChartExtension>().Any())
                        {
                            // The name comes from the first cached value with non-empty text. A
                            // series whose name has no cached value is passed over.
                            var numValue = seriesText.Descendants<NumericValue>().Where(t => t.InnerText.Any()).FirstOrDefault();
                            if (numValue != null)
                            {
                                count += 1;
                                // Keys are numbered only for names kept. For example, with three
                                // series where the second has no cached value, the keys are text1
                                // and text2.
                                seriesTextObj.Add("text" + count.ToString(), numValue.InnerText.ToString());
                            }

                        }
                    }
                }

                // The seriesText key is added even when no names were found, unlike the not-found
                // case, which leaves the object empty.
                returnObj.Add("seriesText", seriesTextObj);
            }
            return returnObj;
        }

        #endregion

        #region 第13题

        /// <summary>
        /// Returns the width in centimetres of each requested 1-based column, read from the table
        /// grid and not from the cells.
        /// </summary>
        public static JObject GetTableColumnWidth(ref WordprocessingDocument doc, int tbl_index, List<int> columns)
        {
            JObject returnObj = new JObject();
            var table = Common.GetTable(ref doc, tbl_index);

            if (table != null)
            {
                var gridColumns = table.Descendants<GridColumn>();
                if (gridColumns != null)
                {
                    foreach (var column in columns)
                    {
                        // Column numbers past the number of grid columns are skipped silently and
                        // give no key.
                        if (gridColumns.Count() >= column)
                        {
                            // Grid widths are in twentieths of a point: dividing by 1440 gives
                            // inches, and multiplying by 2.54 gives centimetres. For example, 2268
                            // becomes 1.575 in, then 4.0005 cm, which rounds to 4 and is written
                            // as "4cm".
                            var width = double.Parse(gridColumns.ElementAt(column - 1).Width.ToString()) / 1440 * 2.54;

                            width = Math.Round(width, 2);
                            returnObj.Add($"第{column}列列宽", width.ToString() + "cm");
                        }
                    }
                }
            }
            return returnObj;
        }

        #endregion

        #region 第14题

        /// <summary>
        /// Returns the display name of the style applied to the table, not the style id stored on
        /// the table.
        /// </summary>
        public static JObject GetTableStyle(ref WordprocessingDocument doc, int tbl_index)
        {
            string styleId = "";
            JObject returnObj = new JObject();
            var table = Common.GetTable(ref doc, tbl_index);
            if (table != null)
            {
                // The style id is taken from the table's style element. When the table has none,
                // styleId stays empty and is still passed to the lookup.
                var tableStyle = table.Descendants<TableStyle>().FirstOrDefault();
                if (tableStyle != null && tableStyle.Val != null)
                {
                    styleId = tableStyle.Val.ToString();
                }

                var style = Common.GetStyleById(ref doc, styleId);
                if (style != null)
                {
                    if (style.StyleName != null)
                    {
                        // A style name element without a value adds StyleName as a null token.
                        returnObj.Add("StyleName", (style.StyleName.Val)?.ToString());
                    }
                }

            }



            return returnObj;
        }

        #endregion
    }
}
