/*
 * Reads chart details, a custom document property, paragraphs in a named style and footnote data
 * from an open Word document, and returns each result as a JObject that stays empty when nothing
 * matches. The chart readers find their chart in one of three ways: through Common.GetDrawing and
 * the drawing's ChartReference, by position in MainDocumentPart.ChartParts, or through the nth
 * body paragraph holding a ChartReference. From there they walk the chart's PlotArea to series
 * names, axis titles, category labels or axis scaling. The other methods search custom file
 * properties, top-level body paragraphs by style id, footnote references that follow a key text,
 * and the footnote numbering format.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml.Vml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.CustomProperties;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using System;
using System.Linq;
using Style = DocumentFormat.OpenXml.Wordprocessing.Style;
namespace Word
{
    public partial class GetPrs
    {
        #region 获取元素左右轴predicate、图表predicate、Chart对象等
        /// <summary>
        /// 折线图的数据Series
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="chartIndex"></param>
        /// <returns></returns>
        public static JObject GetLineChartSeries(ref WordprocessingDocument doc, int chartIndex)
        {
            // Series names get keys "1", "2", … in document order. A series with no text point is
            // skipped and does not use up a number, so the keys have no gaps: three series where
            // the second has no name give keys "1" and "2".
            JObject ret = new JObject();
            int i = 0;
            //绘图对象
            Drawing draw = Common.GetDrawing(ref doc, "图表", chartIndex);
            if (draw != null)
            {
                //图表索引对象
                var chartRef = draw.Descendants<ChartReference>().FirstOrDefault();
                if (chartRef != null && chartRef.Id != null)
                {
                    //获取图表对象
                    Chart chart = Common.GetChart(ref doc, chartRef.Id.ToString());
                    if (chart != null && chart.PlotArea != null)
                    {
                        //图表中的折线图表
                        var lineChart = chart.PlotArea.Elements<LineChart>().FirstOrDefault();
                        if (lineChart != null)
                        {
                            foreach (var series in lineChart.Elements<LineChartSeries>())
                            {
                                //数据项Series
                                if (series.SeriesText != null && series.SeriesText.Descendants<StringPoint>().Any())
                                {
                                    //数据项Series名称
                                    ret.Add(string.Format("{0}", ++i), series.SeriesText.Descendants<StringPoint>().First().InnerText);
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 柱状图的数据Series
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="chartIndex"></param>
        /// <returns></returns>
        public static JObject GetBarChartSeries(ref WordprocessingDocument doc, int chartIndex)
        {
            // Same steps as GetLineChartSeries, but reads the BarChartSeries of the first BarChart
            // group.
            JObject ret = new JObject();
            int i = 0;
            //绘图对象
            Drawing draw = Common.GetDrawing(ref doc, "图表", chartIndex);
            if (draw != null)
            {
                //图表索引对象
                var chartRef = draw.Descendants<ChartReference>().FirstOrDefault();
                if (chartRef != null && chartRef.Id != null)
                {
                    //获取图表对象
                    Chart chart = Common.GetChart(ref doc, chartRef.Id.ToString());
                    if (chart != null && chart.PlotArea != null)
                    {
                        //图表中的柱状图表
                        var barChart = chart.PlotArea.Elements<BarChart>().FirstOrDefault();
                        if (barChart != null)
                        {
                            foreach (var series in barChart.Elements<BarChartSeries>())
                            {
                                //数据项Series
                                if (series.SeriesText != null && series.SeriesText.Descendants<StringPoint>().Any())
                                {
                                    //数据项Series名称
                                    ret.Add(string.Format("{0}", ++i), series.SeriesText.Descendants<StringPoint>().First().InnerText);
                                }
                            }
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 获取折线图的左轴标题
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="chartOrder">折线图顺序</param>
        /// <returns></returns>
        public static JObject GetLeftValueAxisTitle(ref WordprocessingDocument doc, int chartOrder)
        {
            JObject ret = new JObject();
            // chartOrder is 1-based and counts charts in the order MainDocumentPart.ChartParts
            // enumerates them, not by chart paragraphs in the body. A chartOrder below 1 still
            // passes this check and makes ElementAt throw.
            if (doc.MainDocumentPart.ChartParts.Count() >= chartOrder)
            {
                // Only the first Chart element inside the part's ChartSpace is read.
                PlotArea plotArea = doc.MainDocumentPart.ChartParts.ElementAt(chartOrder - 1).ChartSpace.Elements<Chart>().FirstOrDefault().PlotArea;
                if (plotArea.Elements<ValueAxis>().Any())
                {
                    //左侧纵坐标轴
                    ValueAxis npaLeft = plotArea.Elements<ValueAxis>().Where(vA => vA.AxisPosition.Val == AxisPositionValues.Left).FirstOrDefault();
                    if (npaLeft != null && npaLeft.Title != null)
                    {
                        // Title.InnerText joins all text under the title, so a title split over
                        // several runs comes back as one string with no separators.
                        ret.Add("leftValueAxisTitle", npaLeft.Title.InnerText);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 获取折线图的右轴标题
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="chartOrder">折线图顺序</param>
        /// <returns></returns>
        public static JObject GetRightValueAxisTitle(ref WordprocessingDocument doc, int chartOrder)
        {
            JObject ret = new JObject();
            if (doc.MainDocumentPart.ChartParts.Count() >= chartOrder)
            {
                PlotArea plotArea = doc.MainDocumentPart.ChartParts.ElementAt(chartOrder - 1).ChartSpace.Elements<Chart>().FirstOrDefault().PlotArea;
                if (plotArea.Elements<ValueAxis>().Any())
                {
                    //右侧坐标轴
                    ValueAxis npaRight = plotArea.Elements<ValueAxis>().Where(vA => vA.AxisPosition.Val == AxisPositionValues.Right).FirstOrDefault();
                    if (npaRight != null && npaRight.Title != null)
                    {
                        ret.Add("rightValueAxisTitle", npaRight.Title.InnerText);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 图表类别指标
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="chartOrder">图表顺序</param>
        /// <returns></returns>
        public static JObject GetChartCategoryAxisData(ref WordprocessingDocument doc, int chartOrder)
        {
            JObject ret = new JObject();
            // Stays empty when the body has fewer chart paragraphs than chartOrder. The check
            // below then skips all chart work and an empty object is returned.
            string _chart_rid = "";
            //具有图表的段落

            var paras = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Where(p => p.Descendants<ChartReference>().Any());

            // The candidates are body paragraphs holding at least one ChartReference, in document
            // order. A paragraph with two charts counts once, and only its first reference is
            // used.
            if (paras.Count() >= chartOrder)
            {
                _chart_rid = paras.ElementAt(chartOrder - 1).Descendants<ChartReference>().First().Id.ToString();
            }
            if (_chart_rid.Length > 0)
            {
                //获取图表对象
                ChartPart cp = (ChartPart)doc.MainDocumentPart.GetPartById(_chart_rid);
                // The reference's relationship id resolves the ChartPart, and only the first Chart
                // in its ChartSpace is examined.
                PlotArea plotArea = cp.ChartSpace.Elements<Chart>().FirstOrDefault().PlotArea;
                if (plotArea.Elements<BarChart>().Any())
                {
                    BarChart bc = plotArea.Elements<BarChart>().First();
                    if (bc.Elements<BarChartSeries>().Any())
                    {
                        // Category labels are taken from the first bar series only.
                        BarChartSeries bcs = bc.Elements<BarChartSeries>().First();
                        if (bcs.Elements<CategoryAxisData>().Any())
                        {
                            var spds = bcs.Elements<CategoryAxisData>().First().Descendants<StringPoint>();
                            string category = "";
                            foreach (StringPoint sp in spds)
                            {
                                // Each point's value text is appended with no separator, so points
                                // "Q1", "Q2", "Q3" give "Q1Q2Q3".
                                category += sp.NumericValue.Text;
                            }
                            ret.Add("categoryInfo", category);
                        }
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// 图表数据数据单位
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="chartOrder"></param>
        /// <param name="position"></param>
        /// <returns></returns>
        public static JObject GetChartValueAxis(ref WordprocessingDocument doc, int chartOrder, int position)
        {
            JObject ret = new JObject();
            string _chart_rid = "";
            // Uses the same chart-paragraph lookup as GetChartCategoryAxisData: the nth paragraph
            // holding a ChartReference, counted from 1.
            var paras = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Where(p => p.Descendants<ChartReference>().Any());//获取图表索引对象

            if (paras.Count() >= chartOrder)
            {
                _chart_rid = paras.ElementAt(chartOrder - 1).Descendants<ChartReference>().First().Id.ToString();
            }
            if (_chart_rid.Length > 0)
            {
                ChartPart cp = (ChartPart)doc.MainDocumentPart.GetPartById(_chart_rid);//获取图表对象
                // Only the first Chart in the part is used. Later the axis search uses
                // chart.Descendants, while this guard looks only at the plot area's direct
                // ValueAxis children.
                Chart chart = cp.ChartSpace.Elements<Chart>().FirstOrDefault();
                if (chart.PlotArea.Elements<ValueAxis>().Any())
                {
                    ValueAxis valueAxis = null;
                    // position 1 selects the axis whose position string is "l" and 2 selects "r".
                    // Any other value leaves the result empty.
                    if (position == 1)
                    {
                        valueAxis = chart.Descendants<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "l").FirstOrDefault();

                        if (valueAxis != null && valueAxis.Scaling != null)
                        {
                            Scaling scaling = valueAxis.Scaling;
                            if (scaling.MinAxisValue != null)
                            {
                                // Each key is added only when its element exists, so callers must
                                // treat a missing "minAxisValue", "maxAxisValue" or "majorUnit" as
                                // unset rather than zero.
                                ret.Add("minAxisValue", scaling.MinAxisValue.Val.ToString());
                            }
                            if (scaling.MaxAxisValue != null)
                            {
                                ret.Add("maxAxisValue", scaling.MaxAxisValue.Val.ToString());
                            }
                            if (valueAxis.Elements<MajorUnit>().Any())
                            {
                                // Only the first MajorUnit element of the axis is read, and it is
                                // reported only when it has a value.
                                var MajorUnit = valueAxis.Elements<MajorUnit>().FirstOrDefault();
                                if (MajorUnit.Val != null)
                                {
                                    ret.Add("majorUnit", MajorUnit.Val.ToString());
                                }

                            }
                        }
                    }
                    else if (position == 2)
                    {
                        // Same reading as the left-axis branch, applied to the axis whose position
                        // string is "r".
                        valueAxis = chart.Descendants<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "r").FirstOrDefault();
                        if (valueAxis != null && valueAxis.Scaling != null)
                        {
                            Scaling scaling = valueAxis.Scaling;
                            if (scaling.MinAxisValue != null)
                            {
                                ret.Add("minAxisValue", scaling.MinAxisValue.Val.ToString());
                            }
                            if (scaling.MaxAxisValue != null)
                            {
                                ret.Add("maxAxisValue", scaling.MaxAxisValue.Val.ToString());
                            }
                            if (valueAxis.Elements<MajorUnit>().Any())
                            {
                                var MajorUnit = valueAxis.Elements<MajorUnit>().FirstOrDefault();
                                if (MajorUnit.Val != null)
                                {
                                    ret.Add("majorUnit", MajorUnit.Val.ToString());
                                }

                            }
                        }
                    }
                }
            }
            return ret;
        }
        #endregion


        #region 获取自定义文档属性
        /// <summary>
        /// 获取Word自定义文档属性
        /// </summary>
        /// <param name="doc"></param>
        /// <returns>JSON对象</returns>
        public static JObject GetCustomDocumentProperty(ref WordprocessingDocument doc, string name)
        {
            // Returns {name: value} for the first custom property whose Name equals name exactly.
            // The result is empty when the package has no custom properties part or no match.
            // InnerText is the text of the property's typed value child, so every value comes back
            // as a string.
            JObject ret = new JObject();
            CustomFilePropertiesPart cfpp = doc.CustomFilePropertiesPart;
            if (cfpp != null)
            {
                if (cfpp.Properties != null)
                {
                    foreach (var p in cfpp.Properties.Elements<CustomDocumentProperty>())
                    {
                        if (p.Name.ToString() == name)
                        {
                            ret.Add(name, p.InnerText);
                            // Stops at the first match. This also keeps JObject.Add from throwing
                            // on a duplicate key if two properties share a name.
                            break;
                        }
                    }
                }
            }
            return ret;
        }
        #endregion


        #region 获取具有特定格式的段落文字


        /// <summary>
        /// 返回特定格式段
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="style_name"></param>
        /// <returns></returns>
        public static JObject GetParagraphsWithSpecifiedStyle(ref WordprocessingDocument doc, string style_name)
        {
            JObject ret = new JObject();

            // The style is resolved by its display name through Common.GetStyleByName. Paragraphs
            // are then compared against its StyleId, because that id is what a paragraph's pStyle
            // refers to.
            Style style = Common.GetStyleByName(ref doc, style_name);

            if (style != null)
            {
                string style_id = style.StyleId.ToString();
                // Elements rather than Descendants means only top-level body paragraphs are
                // checked, so paragraphs inside tables are not seen. Paragraphs with no text are
                // filtered out.
                var paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.Length > 0);

                int i = 1;
                //段落
                foreach (var para in paras)
                {
                    if (para.ParagraphProperties != null && para.ParagraphProperties.ParagraphStyleId != null && para.ParagraphProperties.ParagraphStyleId.Val.ToString().Equals(style_id))
                    {
                        //Run对象
                        var runs = para.Descendants<Run>().Where(r => r.Elements<Text>().Any());
                        // The text is built only from runs that have Text children, and the key is
                        // the joined text after TrimAll.
                        string _temp = "";
                        //文本长度 check
                        foreach (Run r in runs)
                        {
                            _temp += r.InnerText;
                        }
                        if (_temp.Length > 0)
                        {
                            _temp = _temp.TrimAll();
                            // Repeated texts get a suffix from counter i, which starts at 1 and is
                            // shared by all duplicates. Paragraphs "A", "A", "B", "B" give keys A,
                            // A(2), B, B(3).
                            if (ret[_temp] != null)
                            {
                                // Each value is always true, so the JObject serves as an ordered
                                // set of paragraph texts.
                                ret.Add(string.Format("{0}({1})", _temp, ++i), true);
                            }
                            else
                            {
                                ret.Add(_temp, true);
                            }
                        }
                    }
                }
            }
            return ret;
        }
        #endregion


        #region 获取脚注文字，拿出脚注文字
        /// <summary>
        /// 获取脚注文本，仅获取脚注的文本
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key"></param>
        /// <param name="para_index"></param>
        /// <returns></returns>
        public static JObject GetParagraphTextFootnote(ref WordprocessingDocument doc, string para_key, int para_index = 1)
        {
            JObject ret = new JObject();

            // All footnote references in the body, in document order. A match's position in this
            // list becomes its key, so the second footnote in the body is reported under "1".
            var fncCollection = doc.MainDocumentPart.Document.Body.Descendants<FootnoteReference>().ToList();

            // The paragraph is found by its text containing para_key, using para_index among
            // matches (default 1), through Common.GetParagraph.
            Paragraph p = Common.GetParagraph(ref doc, para_key, para_index, Common.MatchMode.Text);
            if (p != null)
            {
                var runs = p.Descendants<Run>();
                string _run_text = "";
                foreach (Run r in runs)
                {
                    // Trimmed run text is accumulated and tested after every run. A footnote
                    // marker run usually carries no text of its own, so when the previous run
                    // completed para_key, the accumulated text still ends with it and the marker
                    // that directly follows the key is matched.
                    _run_text += r.InnerText.TrimAll();
                    if (_run_text.EndsWith(para_key) && r.Elements<FootnoteReference>().Any())
                    {
                        var frCollection = r.Elements<FootnoteReference>().First();
                        var fr_id = r.Elements<FootnoteReference>().First().Id.ToString();
                        // IndexOf finds the same element object in the body-wide list, giving its
                        // 0-based position among all footnote references.
                        var i = fncCollection.IndexOf(frCollection).ToString();
                        // The reference Id selects the footnote content through
                        // Common.GetFootnoteText, and Common.TrimBlank is applied before storing.
                        ret.Add(i, Common.TrimBlank(Common.GetFootnoteText(ref doc, fr_id)));
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// 从文档起始和节信息中获取脚注编号样式
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        public static JObject GetFootnoteNumberingFormat(ref WordprocessingDocument doc, int sectPr_index = 1)
        {
            // The document-wide footnote settings are checked first, and a section's footnote
            // properties are used only as a fallback.
            JObject ret = new JObject();
            DocumentSettingsPart dsp = doc.MainDocumentPart.DocumentSettingsPart;
            if (dsp != null)
            {
                if (dsp.Settings != null)
                {
                    //文档设置脚注属性，有可能没有！，那么将到后面节设置中去找样式
                    FootnoteDocumentWideProperties fdwp = dsp.Settings.Elements<FootnoteDocumentWideProperties>().FirstOrDefault();
                    if (fdwp != null && fdwp.NumberingFormat != null)
                    {
                        // The stored value is the NumberingFormat value converted with ToString.
                        ret.Add("numFmt", fdwp.NumberingFormat.Val.ToString());
                    }
                }
            }
            //在文档设置脚注属性里面没有找到的话，去节属性中去找
            if (ret["numFmt"] == null)
            {
                // Reached only when the settings gave no "numFmt". sectPr_index (default 1) is
                // passed to Common.GetSectionProperties, and that section's footnotePr is read.
                SectionProperties sectPr = Common.GetSectionProperties(ref doc, sectPr_index);
                if (sectPr != null)
                {
                    FootnoteProperties fp = sectPr.Elements<FootnoteProperties>().FirstOrDefault();
                    if (fp != null && fp.NumberingFormat != null)
                    {
                        ret.Add("numFmt", fp.NumberingFormat.Val.ToString());
                    }
                }
            }
            // At most one "numFmt" key is ever present. The result is empty when neither source
            // defines a numbering format.
            return ret;
        }
        #endregion
    }
}
