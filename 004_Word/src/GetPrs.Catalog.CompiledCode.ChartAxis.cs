/*
 * Reads formatting facts out of a Word package and returns them as JSON objects: a paragraph's
 * field code text, the page background, tab stops, theme elements, section membership, header and
 * footer emptiness, per-section page setup, and several chart axis and marker values. Most methods
 * first find their target through Common helpers (a paragraph matched by text, a drawing, a
 * section or a chart). They then read the nullable Open XML properties and add only the values
 * that exist, so a missing target usually yields an empty JObject. Two overloads compile
 * caller-supplied C# snippets at run time into a wrapper method and call it by reflection, so
 * callers can extract arbitrary properties.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Charts;
using Newtonsoft.Json.Linq;
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Linq;
using System.CodeDom.Compiler;
using Word;
using Word.Utils;

namespace Word
{
    public partial class GetPrs
    {
        /// <summary>
        /// Concatenates the text of every run after the first run whose leading FieldChar is
        /// 'begin', stopping at the first 'separate'. The result is the field's instruction text
        /// without its displayed result: runs [begin][ TOC \o "1-3" ][separate][Contents] give '
        /// TOC \o "1-3" '. Only the first FieldChar in each run is examined. If no paragraph
        /// matches, the object has no keys; if the paragraph has no field, field_codes is an empty
        /// string.
        /// </summary>
        public static JObject GetCatalogFieldCodes(ref WordprocessingDocument doc, string para_key, int para_index = 1)
        {
            var Root = new JObject();
            var para = Common.GetParagraph(ref doc, para_key, para_index, Common.MatchMode.Text);
            if (para != null)
            {
                string field_codes = string.Empty;
                bool start = false;
                foreach (var run in para.Descendants<Run>())
                {
                    // FieldCharType is an enum value whose ToString gives the XML name such as
                    // 'begin', 'separate' or 'end'.
                    if (run.Elements<FieldChar>().Any() && run.Elements<FieldChar>().First().FieldCharType != null)
                    {
                        string fieldCharType = run.Elements<FieldChar>().First().FieldCharType.ToString();
                        if (fieldCharType == "begin")
                        {
                            start = true;
                            // The begin run itself is skipped; a later 'begin' only sets start
                            // again and is not collected either.
                            continue;
                        }

                        if (fieldCharType == "separate")
                        {
                            // Stopping here keeps the cached field result out of the code text.
                            // Without a 'separate', collection runs to the end of the paragraph,
                            // and the 'end' run's text is included like any other run.
                            break;
                        }
                    }

                    if (start == true)
                    {
                        field_codes += run.InnerText;
                    }
                }

                Root.Add("field_codes", field_codes);
            }
            return Root;
        }

        /// <summary>
        /// Copies the child attributes named in ele_list from the document background element; a
        /// document without a background gives an empty object.
        /// </summary>
        public static JObject GetDocumentBackgroundProperties(ref WordprocessingDocument doc, List<string> ele_list)
        {
            JObject Root = new JObject();
            DocumentBackground background = doc.MainDocumentPart.Document.DocumentBackground;
            if (background != null)
            {
                Common.GetChildAttributes(background, ele_list, ref Root);
            }
            return Root;
        }

        /// <summary>
        /// Returns one entry per tab stop of the matched paragraph, keyed by its position converted
        /// to a character count, with the alignment and leader as values when they are set.
        /// </summary>
        public static JObject GetParagraphTabsProperties(ref WordprocessingDocument doc, string para_key,int para_index)
        {
            JObject Root = new JObject();
            Paragraph para = Common.GetParagraph(ref doc, para_key, para_index,Common.MatchMode.Text);
            if (para != null)
            {
                if (para.ParagraphProperties!=null)
                {
                    if (para.ParagraphProperties.Tabs!=null)
                    {
                        foreach (TabStop tabstop in para.ParagraphProperties.Tabs.Elements<TabStop>())
                        {
                            if (tabstop.Position!=null)
                            {
                                // Position is in twentieths of a point, so dividing by 20 gives
                                // points, and dividing by the default font size gives characters.
                                // For example, 840 / 20 = 42 pt, and if DefaultFontSize returns
                                // 10.5 the key is '4' followed by the suffix. Two tab stops that
                                // convert to the same key would make Root.Add throw, because
                                // JObject rejects duplicate names.
                                string key = string.Format("{0}字符", Common.String2Double(tabstop.Position.ToString()) / 20 / Common.DefaultFontSize(ref doc));

                                JObject values = new JObject();
                                if (tabstop.Val!=null)
                                {
                                    values.Add("tab_val", tabstop.Val.ToString());
                                }
                                if (tabstop.Leader != null)
                                {
                                    values.Add("tab_leader", tabstop.Leader.ToString());
                                }
                                Root.Add(key, values);
                            }
                        }                        
                    }
                }
            }
            return Root;
        }

        /// <summary>
        /// Each property name in paras is the paragraph text to match, and its value is the
        /// occurrence index, parsed with int.Parse, so a non-integer value throws. Results are
        /// nested under the same names.
        /// </summary>
        public static JObject GetParagraphsTabsProperties(ref WordprocessingDocument doc, JObject paras)
        {
            JObject Root = new JObject();
            foreach (KeyValuePair<string, JToken> para in paras)
            {
                Root.Add(para.Key, GetParagraphTabsProperties(ref doc, para.Key, int.Parse(para.Value.ToString())));
            }
            return Root;
        }

        /// <summary>
        /// Compiles a wrapper class around code_str and runs it against element, so callers can
        /// extract any property without new code here. The snippet sees element and ele_list and
        /// must store its output in the local JObject named values, which is returned.
        /// </summary>
        public static JObject GetOpenXmlElementProperties(OpenXmlElement element, string using_str, string code_str, List<string> ele_list)
        {
            JObject Root = new JObject();
            var codeProvider = CodeDomProvider.CreateProvider("CSharp");
            var cParams = new CompilerParameters
            {
                GenerateInMemory = true,
                GenerateExecutable = false
            };
            cParams.ReferencedAssemblies.Add("System.dll");
            cParams.ReferencedAssemblies.Add("System.Core.dll");
            cParams.ReferencedAssemblies.Add(typeof(JObject).Assembly.Location);
            cParams.ReferencedAssemblies.Add(typeof(OpenXmlElement).Assembly.Location);
            // This assembly is referenced by its location so the compiled code can use types from
            // the Word namespace, whatever the current folder.
            cParams.ReferencedAssemblies.Add(Assembly.GetExecutingAssembly().Location);//引用本身
            // using_str is pasted directly before the namespace, so it must contain complete using
            // directives ending in semicolons. code_str becomes the body of an if block that runs
            // only when element is not null; a null element therefore returns an empty JObject.
            string getAttriCode = "using System;using System.Linq;using System.Collections.Generic;" +
                                "using Newtonsoft.Json.Linq;" +
                                "using Word;" +
                                "using DocumentFormat.OpenXml;" +
                                "using DocumentFormat.OpenXml.Wordprocessing;" +
                                 using_str +
                                   "namespace DynamicCompile{" +
                                   "public class Get{" +
                                        "public JObject get(OpenXmlElement element,List<string> ele_list){" +
                                            "JObject values=new JObject();" +
                                             " if(element!=null){"+
                                                code_str+
                                             "}" +
                                            "return values;" +
                                        "}" +
                                   "}" +
                                "}";
            // A new in-memory assembly is compiled on every call.
            var cr = codeProvider.CompileAssemblyFromSource(cParams, getAttriCode);
            if (cr.Errors.HasErrors)
            {
                // On compile errors the error collection is written to the console and the empty
                // Root is returned, so callers cannot tell a failed compile from a snippet that
                // found nothing.
                Console.WriteLine(cr.Errors);
            }
            else
            {
                Assembly reflectAssembly = cr.CompiledAssembly;
                // The type name must match the namespace and class written into the generated
                // source above.
                object AppHost = reflectAssembly.CreateInstance("DynamicCompile.Get");
                // Arguments are passed in the order of the generated get signature. An exception
                // thrown inside the snippet reaches the caller wrapped in a
                // TargetInvocationException, as reflection Invoke does.
                Root = (JObject)AppHost.GetType().GetMethod("get").Invoke(AppHost, new object[] { element, ele_list });

            }
            return Root;
        }

        /// <summary>
        /// Same compile-and-invoke scheme, but the snippet receives the whole document plus an
        /// optional untyped arg0 that it must cast itself. The Word.Utils and Packaging namespaces
        /// are also imported, and the snippet runs only when doc is not null.
        /// </summary>
        public static JObject GetOpenXmlElementProperties(WordprocessingDocument doc, string using_str, string code_str, object arg0 = null)
        {
            JObject Root = new JObject();
            var codeProvider = CodeDomProvider.CreateProvider("CSharp");
            var cParams = new CompilerParameters
            {
                GenerateInMemory = true,
                GenerateExecutable = false
            };
            cParams.ReferencedAssemblies.Add("System.dll");
            cParams.ReferencedAssemblies.Add("System.Core.dll");
            cParams.ReferencedAssemblies.Add(typeof(JObject).Assembly.Location);
            cParams.ReferencedAssemblies.Add(typeof(OpenXmlElement).Assembly.Location);
            cParams.ReferencedAssemblies.Add(Assembly.GetExecutingAssembly().Location);//引用本身
            string getAttriCode = "using System;using System.Linq;using System.Collections.Generic;" +
                                "using Newtonsoft.Json.Linq;" +
                                "using Word;" +
                                "using Word.Utils;" +
                                "using DocumentFormat.OpenXml;" +
                                "using DocumentFormat.OpenXml.Packaging;" +
                                "using DocumentFormat.OpenXml.Wordprocessing;" +
                                using_str +
                                   "namespace DynamicCompile{" +
                                   "public class Get{" +
                                        "public JObject get(WordprocessingDocument doc,object arg0){" +
                                            "JObject values=new JObject();" +
                                             " if(doc!=null){" +
                                                code_str +
                                             "}" +
                                            "return values;" +
                                        "}" +
                                   "}" +
                                "}";
            var cr = codeProvider.CompileAssemblyFromSource(cParams, getAttriCode);
            if (cr.Errors.HasErrors)
            {
                Console.WriteLine(cr.Errors);
            }
            else
            {
                Assembly reflectAssembly = cr.CompiledAssembly;
                object AppHost = reflectAssembly.CreateInstance("DynamicCompile.Get");
                Root = (JObject)AppHost.GetType().GetMethod("get").Invoke(AppHost, new object[] { doc, arg0 });

            }
            return Root;
        }

        /// <summary>
        /// Reads the attributes listed in ele_list from the theme's ThemeElements; a missing theme
        /// part, theme or element list yields an empty object.
        /// </summary>
        public static JObject GetThemeProperties(ref WordprocessingDocument doc, List<string> ele_list)
        {
            JObject Root = new JObject();
            var themePart = doc.MainDocumentPart.ThemePart;
            if (themePart!=null)
            {
                if (themePart.Theme!=null)
                {
                    if (themePart.Theme.ThemeElements!=null)
                    {
                        Common.GetChildAttributes(themePart.Theme.ThemeElements, ele_list, ref Root);
                    }
                }
            }
            return Root;
        }

        /// <summary>
        /// Walks paras in order and marks a paragraph true when its section properties were not
        /// already seen for an earlier paragraph. If A and B lie in section 1 and C in section 2,
        /// the result is A true, B false, C true. A paragraph whose section cannot be found gets
        /// false and is not recorded. The answer therefore depends on the key order of paras.
        /// </summary>
        public static JObject IsParagraphsInDifferentSection(ref WordprocessingDocument doc, JObject paras,Common.MatchMode mode = Common.MatchMode.Text)
        {
            JObject Root = new JObject();
            List<SectionProperties> sectionlist = new List<SectionProperties>();
            foreach (KeyValuePair<string, JToken> para in paras)
            {
                SectionProperties section=Common.GetSectionProperties(ref doc, para.Key, int.Parse(para.Value.ToString()),mode);
                if (section==null)
                {
                    Root.Add(para.Key, false);
                    continue;
                }
                Root.Add(para.Key, !sectionlist.Contains(section));
                sectionlist.Add(section);
            }
            return Root;
        }

        /// <summary>
        /// Reports true when the header is null, has no paragraph, or its first paragraph has empty
        /// run text. Only the first paragraph is checked, so text in later paragraphs does not
        /// change the result.
        /// </summary>
        public static JObject NoHeaderFooter(Header header)
        {
            JObject Root = new JObject() { { "result", true } };
            var paragraph = header != null ? header.Descendants<Paragraph>().FirstOrDefault() : null;
            if (paragraph!=null && Common.GetParagraphRunText(paragraph)!=string.Empty)
            {
                Root["result"] = false;
            }            
            return Root;
        }

        /// <summary>
        /// Footer counterpart of the header overload, with the same first-paragraph-only rule.
        /// </summary>
        public static JObject NoHeaderFooter(Footer footer)
        {
            JObject Root = new JObject() { { "result", true } };
            var paragraph = footer != null ? footer.Descendants<Paragraph>().FirstOrDefault() : null;
            if (paragraph != null && Common.GetParagraphRunText(paragraph) != string.Empty)
            {
                Root["result"] = false;
            }
            return Root;
        }
        /// <summary>
        /// 页眉中是否无内容	NoHeaderFooter	取得doc文档中，所有节中页眉中是否无内容的属性
        //页脚中是否无内容	NoHeaderFooter	取得doc文档中，所有节中页脚中是否无内容的属性
        //首页页眉是否无内容	NoHeaderFooter	取得doc文档中，所有节首页页眉是否无内容的属性
        //首页页脚是否无内容	NoHeaderFooter	取得doc文档中，所有节首页页脚是否无内容的属性
        //偶数页页眉是否无内容	NoHeaderFooter	取得doc文档中，所以节偶数页页眉是否无内容的属性
        //偶数页页脚是否无内容	NoHeaderFooter	取得doc文档中，所有节偶数页页脚是否无内容的属性
        /// </summary>
        /// <param name="sectPr"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static JObject NoHeaderFooter(SectionProperties sectPr,Common.HeaderFooterType type)
        {
            // A missing section gives false, not true, so callers cannot read a null section as
            // 'no content'.
            JObject Root = new JObject() { { "result", true } };
            if (sectPr==null)
            {
                Root["result"] = false;
                return Root;
            }
            // The four header kinds are handled here; every other type value falls through to the
            // footer branch.
            if (type==Common.HeaderFooterType.DefaultHeader || type == Common.HeaderFooterType.OddHeader || type == Common.HeaderFooterType.EvenHeader || type == Common.HeaderFooterType.FirstHeader)
            {
                // When the section has a TitlePage element, the requested type is replaced by the
                // first-page header, so the even or default header of such a section is never
                // checked.
                if (sectPr.Elements<TitlePage>().Count() > 0)
                {
                    type = Common.HeaderFooterType.FirstHeader;
                }
                var header = Common.GetHeader(sectPr, type);
                var paragraph = header != null ? header.Descendants<Paragraph>().FirstOrDefault() : null;
                if (paragraph != null && Common.GetParagraphRunText(paragraph) != string.Empty)
                {
                    Root["result"] = false;
                }
            }
            else
            {
                // Same substitution for footers: a section with a title page always checks its
                // first-page footer.
                if (sectPr.Elements<TitlePage>().Count() > 0)
                {
                    type = Common.HeaderFooterType.FirstFooter;
                }
                var footer = Common.GetFooter(sectPr, type);
                var paragraph = footer != null ? footer.Descendants<Paragraph>().FirstOrDefault() : null;
                if (paragraph != null && Common.GetParagraphRunText(paragraph) != string.Empty)
                {
                    Root["result"] = false;
                }
            }
            return Root;
        }

        /// <summary>
        /// Hands the document and an empty result object by ref to the caller's delegate, which
        /// fills in whatever it reads; a null delegate gives an empty object.
        /// </summary>
        public static JObject GetCustomProperties(ref WordprocessingDocument doc, Func func)
        {
            JObject Root = new JObject();
            if (func!=null)
            {
                func.Invoke(ref doc, ref Root);
            }
            return Root;
        }

        /// <summary>
        /// Builds one entry per section, keyed '1' to the section count, each holding
        /// GetSectionProperties for that 1-based section number filtered by ele_list.
        /// </summary>
        public static JObject GetPageSetupProperties(ref WordprocessingDocument doc, List<string> ele_list)
        {
            JObject Root = new JObject();
            int section_count=Common.GetSectionCount(ref doc);
            for (int i = 1; i <= section_count; i++)
            {
                var sectPr = GetSectionProperties(ref doc, i, ele_list);
                Root.Add(i.ToString(), sectPr);
            }
            return Root;
        }

        /// <summary>
        /// 根据数值轴的位置获得折线图系列名称
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="chartOrder">图表序号，从1开始</param>
        /// <param name="axisPos">轴的位置</param>
        /// <returns></returns>
        public static JObject GetAxisPositionOfLineChartInPivotChart(ref WordprocessingDocument doc, int chartOrder, string axisPos)
        {
            JObject Root = new JObject();
            ChartPart part = null;
            // chartOrder is 1-based over the enumeration order of the main part's chart parts; a
            // number beyond the count leaves part null and the result empty.
            if (doc.MainDocumentPart.ChartParts.Count() >= chartOrder)
            {
                part = doc.MainDocumentPart.ChartParts.ElementAt(chartOrder - 1);
            }

            if (part != null)
            {
                string axisIdValue = "";
                int i = 0;
                //找到指定位置的数值轴，获取对应的id
                var valueAxis = part.ChartSpace?.Descendants<ValueAxis>().Where(r => r.AxisPosition.Val.ToString().Equals(axisPos)).FirstOrDefault();
                if(valueAxis != null && valueAxis.AxisId != null)
                {
                    axisIdValue = valueAxis.AxisId.Val.ToString();
                }
                // 找到指定维度下的折线图
                if (axisIdValue != "")
                {
                    // Keeps only line charts whose first ShowMarker has the value text '1' and
                    // that list an AxisId equal to the chosen axis id, so charts plotted on the
                    // other axis are excluded.
                    var lineCharts = part.ChartSpace.Descendants<LineChart>().Where(l => l.Elements<ShowMarker>().Any() && l.Elements<ShowMarker>().FirstOrDefault().Val.InnerText == "1")?.Where(l => l.Elements<AxisId>().FirstOrDefault(a => a.Val.ToString().Equals(axisIdValue)) != null);

                    foreach (var lineChart in lineCharts)
                    {
                        foreach (var lineChartSeries in lineChart.Elements<LineChartSeries>())
                        {
                            if (lineChartSeries.SeriesText != null && lineChartSeries.SeriesText.Descendants<StringPoint>().Any())
                            {
                                // Keys run '1', '2', ... across all matching charts and series.
                                // Each value is the first cached string point of the series text,
                                // which holds the series name; a series without one is skipped and
                                // takes no number.
                                Root.Add(string.Format("{0}", ++i), lineChartSeries.SeriesText.Descendants<StringPoint>().First().InnerText);
                            }
                       }
                    }
                }
            }
            return Root;
        }

        /// <summary>
        /// Returns the major tick mark setting of one value axis of the chart in the chartIndex-th
        /// drawing of drawing_type. position 1 selects the axis at 'l', 2 the one at 'r' and 3 the
        /// one at 'b'.
        /// </summary>
        public static JObject GetChartValueAxisTickMark(ref WordprocessingDocument doc, string drawing_type, int chartIndex, int position)
        {
            JObject Root = new JObject();
            var drawing = Common.GetDrawing(ref doc, drawing_type, chartIndex);
            if (drawing != null)
            {
                var chartRef = drawing.Descendants<ChartReference>().FirstOrDefault();
                if (chartRef != null && chartRef.Id != null)
                {
                    var chart = Common.GetChart(ref doc, chartRef.Id.ToString());
                    if (chart.Descendants<ValueAxis>().Any())
                    {
                        ValueAxis axis = null;
                        if(position ==  1)
                        {
                            axis = chart.Descendants<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                            if (axis == null)
                            {
                                // A chart without a value axis at the requested side returns an
                                // empty object rather than another axis's setting.
                                return Root;
                            }
                        }else if (position == 2)
                        {
                            axis = chart.Descendants<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "r").FirstOrDefault();
                            if (axis == null)
                            {
                                return Root;
                            }
                        }else if (position == 3)
                        {
                            axis = chart.Descendants<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "b").FirstOrDefault();
                            if (axis == null)
                            {
                                return Root;
                            }
                        }
                        // The setting is reported only when the axis has a MajorTickMark element;
                        // otherwise the object stays empty.
                        if (axis.Elements<MajorTickMark>().Count() > 0)
                        {
                            var mtm = axis.Elements<MajorTickMark>().First();
                            Root.Add("majorTick", mtm.Val.ToString());
                        }
                    }
                }
            }
            return Root;
        }

        /// <summary>
        /// 图表中折线图上点的样式
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="drawing_type"></param>
        /// <param name="chartIndex"></param>
        /// <returns></returns>
        public static JObject GetMarkerOfLineChartInChart(ref WordprocessingDocument doc, string drawing_type, int chartIndex, bool isSymbol = true, bool isSize = true, bool isSolidFill = true)
        {
            // Reads the first Marker in the whole chart, whichever series it belongs to. The flags
            // let the caller omit the symbol, the size or the fill colour from the result.
            JObject Root = new JObject();
            var drawing = Common.GetDrawing(ref doc, drawing_type, chartIndex);
            if (drawing != null)
            {
                var chartRef = drawing.Descendants<ChartReference>().FirstOrDefault();
                if (chartRef != null && chartRef.Id != null)
                {
                    var chart = Common.GetChart(ref doc, chartRef.Id.ToString());
                    if (chart.Descendants<Marker>().Any())
                    {
                        Marker mk = chart.Descendants<Marker>().First();
                        // The single & evaluates both sides, but since the flag has no side
                        // effects the result equals a short-circuit test.
                        if (mk.Symbol != null & isSymbol)
                        {
                            Root.Add("markerSymbol", mk.Symbol.Val.ToString());
                        }
                        if (mk.Size != null & isSize)
                        {
                            Root.Add("markerSize", mk.Size.Val.ToString());
                        }
                        if (mk.ChartShapeProperties != null)
                        {
                            DocumentFormat.OpenXml.Drawing.SolidFill solidFill = mk.ChartShapeProperties.Elements<DocumentFormat.OpenXml.Drawing.SolidFill>().FirstOrDefault();
                            // Only an RGB hex fill is reported; a solid fill that uses another
                            // colour model adds nothing.
                            if(solidFill != null & isSolidFill && solidFill.RgbColorModelHex != null)
                            {
                                Root.Add("SolidFill", solidFill.RgbColorModelHex.Val.ToString()); 
                            }
                        }

                    }
                }
            }
            return Root;
        }
    }
}
