/*
 * Reads formatting and content details from a Word document through the Open XML SDK and returns
 * them as Newtonsoft JObjects. Each method first finds a target through a Common lookup helper: a
 * chart, the endnotes, an endnote paragraph, a drawing, a VML shape, a text box, or an element
 * reached from a paragraph. It then copies the properties named in ele_list into a fresh JObject,
 * mostly through Common.GetChildAttributes. Several overloads take a JObject that maps search keys
 * to 1-based indexes and call the single-target version once per key. When a lookup finds nothing,
 * the methods shown return an empty or partly filled JObject.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml.Vml.Wordprocessing;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Drawing = DocumentFormat.OpenXml.Drawing;
using Charts = DocumentFormat.OpenXml.Drawing.Charts;
using Pictures = DocumentFormat.OpenXml.Drawing.Pictures;
using DrawingShape = DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using OfficeMath = DocumentFormat.OpenXml.Math.OfficeMath;



namespace Word
{
    public partial class GetPrs
    {
        /// <summary>
        /// Reads the pie chart in the chart_index-th drawing of type "图表" and returns categories
        /// and values together in one object. Category text goes under the point index, and the
        /// numeric value goes under the index plus "_", so both share one JObject without key
        /// clashes. For example, category "A" with value 12 at index 0 gives {"0":"A","0_":"12"}.
        /// The category and val flags choose which of the two halves is filled. Because JObject.Add
        /// is used, two points with the same index in one cache would throw.
        /// </summary>
        public static JObject GetPieChartCategoryAxisData(ref WordprocessingDocument doc, int chart_index, bool category, bool val)
        {
            JObject category_data = new JObject();

            DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = Common.GetDrawing(ref doc, "图表", chart_index);
            if (drawing != null)
            {
                // Only the first chart reference inside the drawing is followed.
                var chart_reference = drawing.Descendants<Charts.ChartReference>().FirstOrDefault();
                if (chart_reference != null && chart_reference.Id != null)
                {
                    Charts.Chart chart = Common.GetChart(ref doc, chart_reference.Id.ToString());
                    // A chart without any PieChartSeries, such as a bar chart, leaves the result
                    // empty.
                    if (chart != null && chart.PlotArea != null && chart.PlotArea.Descendants<Charts.PieChartSeries>().Any())
                    {
                        // Only the first pie series is read, even if the plot area holds more.
                        Charts.PieChartSeries pieSeries = chart.PlotArea.Descendants<Charts.PieChartSeries>().First();
                        var axisdata = pieSeries.Elements<Charts.CategoryAxisData>().FirstOrDefault();
                        // Only cached string categories are read, so categories stored as a number
                        // reference produce no category keys.
                        if (axisdata != null && axisdata.StringReference != null && axisdata.StringReference.StringCache != null &&
                            category == true)
                        {
                            foreach (Charts.StringPoint point in axisdata.StringReference.StringCache.Elements<Charts.StringPoint>())
                            {
                                category_data.Add(point.Index.ToString(), point.InnerText);
                            }
                        }

                        // Each NumericPoint's InnerText is its cached value text, so values are
                        // stored as strings, not numbers.
                        Charts.Values values = pieSeries.Elements<Charts.Values>().FirstOrDefault();
                        if (values != null && values.NumberReference != null && values.NumberReference.NumberingCache != null &&
                            val == true)
                        {
                            foreach (Charts.NumericPoint point in values.NumberReference.NumberingCache.Elements<Charts.NumericPoint>())
                            {
                                category_data.Add(point.Index.ToString() + "_", point.InnerText);
                            }
                        }
                    }
                }
            }
            return category_data;
        }

        /// <summary>
        /// Returns the set of endnote texts, each trimmed and mapped to true. Endnotes with the
        /// same text collapse into one key because the indexer overwrites.
        /// </summary>
        public static JObject GetEndnotes(ref WordprocessingDocument doc)
        {
            JObject endnotes_paras = new JObject();
            EndnotesPart endnotesPart = doc.MainDocumentPart.EndnotesPart;
            if (endnotesPart != null && endnotesPart.Endnotes != null)
            {
                foreach (Endnote endnote in endnotesPart.Endnotes.Elements<Endnote>())
                {
                    // Only the exact strings "" and " " are skipped. Text of two spaces passes
                    // this check and is stored under the empty key after Trim.
                    if (endnote.InnerText != "" && endnote.InnerText != " ")
                    {
                        endnotes_paras[endnote.InnerText.Trim()] = true;
                    }
                }
            }
            return endnotes_paras;
        }

        /// <summary>
        /// Gathers endnote settings in two steps into one object: first the document-wide
        /// properties in the settings part, then the endnote properties of the last body-level
        /// section. The section step runs second, so its values are written after the document-wide
        /// ones.
        /// </summary>
        public static JObject GetEndnoteProperties(ref WordprocessingDocument doc, List<string> ele_list)
        {
            JObject ep_properties = new JObject();
            Settings setting = doc.MainDocumentPart.DocumentSettingsPart.Settings;
            if (setting.Elements<EndnoteDocumentWideProperties>().Count() > 0)
            {
                // Only the first document-wide element is read.
                EndnoteDocumentWideProperties ewps = setting.Elements<EndnoteDocumentWideProperties>().First();
                Common.GetChildAttributes(ewps, ele_list, ref ep_properties, 1);

            }
            // LastOrDefault() returns null when the body has no direct SectionProperties child.
            // The null check below skips the section-level step in that case.
            SectionProperties sectProps = doc.MainDocumentPart.Document.Body.Elements<SectionProperties>().LastOrDefault();
            if (sectProps != null)
            {
                if (sectProps.Elements<EndnoteProperties>().Count() > 0)
                {
                    // Only the first EndnoteProperties child of the section is read.
                    EndnoteProperties epProps = sectProps.Elements<EndnoteProperties>().First();
                    Common.GetChildAttributes(epProps, ele_list, ref ep_properties, 1);

                }
            }
            return ep_properties;
        }
        
        /// <summary>
        /// Finds every paragraph in the endnotes whose text contains para_key and picks the
        /// para_index-th, counting from 1. For example, three matches and para_index 2 select
        /// ElementAt(1). An empty para_key matches every paragraph.
        /// </summary>
        public static JObject GetEndnoteParagraphProperties(ref WordprocessingDocument doc, string para_key, int para_index, List<string> ele_list)
        {
            JObject para_prs = new JObject();
            EndnotesPart endnotesPart = doc.MainDocumentPart.EndnotesPart;
            if (endnotesPart != null && endnotesPart.Endnotes != null)
            {
                var endnote_paras = endnotesPart.Endnotes.Descendants<Paragraph>().Where(p => p.InnerText.Contains(para_key));
                // Too few matches returns an empty object. para_index must be at least 1 for the
                // ElementAt below.
                if (endnote_paras.Count() < para_index)
                {
                    return para_prs;
                }
                var p_element = endnote_paras.ElementAt(para_index - 1);
                // Only the first RunProperties found in the paragraph is inspected, so later runs
                // with other formatting are not reported.
                RunProperties runProperties = p_element.Descendants<RunProperties>().FirstOrDefault();
                if (runProperties != null)
                {
                    if (runProperties.RunStyle != null && runProperties.RunStyle.Val != null)
                    {
                        // Properties of the referenced run style are gathered before the direct
                        // run properties, so direct formatting is written second.
                        Style run_style = Common.GetStyleById(ref doc, runProperties.RunStyle.Val.ToString());
                        if (run_style != null)
                        {
                            Common.GetStyleProperties(ref doc, run_style, ele_list, ref para_prs, true);
                        }
                    }
                    Common.GetChildAttributes(runProperties, ele_list, ref para_prs, 1);
                }
            }
            return para_prs;
        }
        
        /// <summary>
        /// Builds one entry per endnote, keyed by the endnote's id attribute, describing its first
        /// paragraph. Endnotes whose first paragraph has no text are left out. Because Add is used,
        /// duplicate ids would throw.
        /// </summary>
        public static JObject GetEndnotesParagraphProperties(ref WordprocessingDocument doc, List<string> ele_list)
        {
            JObject endnotes_paras = new JObject();
            EndnotesPart endnotesPart = doc.MainDocumentPart.EndnotesPart;
            if (endnotesPart != null && endnotesPart.Endnotes != null)
            {
                foreach (Endnote endnote in endnotesPart.Endnotes.Elements<Endnote>())
                {
                    if (endnote.Elements<Paragraph>().Any() && endnote.Elements<Paragraph>().First().InnerText != "")
                    {
                        endnotes_paras.Add(endnote.Id.ToString(), Common.GetParagraphStyleProperties(endnote.Elements<Paragraph>().First(), ele_list));
                    }
                }
            }
            return endnotes_paras;
        }

        /// <summary>
        /// paras maps a search text to a 1-based index, and each value must parse as an int. For
        /// example, {"see":2} yields {"see": properties of the second endnote paragraph containing
        /// "see"}.
        /// </summary>
        public static JObject GetEndnotesParagraphProperties(ref WordprocessingDocument doc, JObject paras, List<string> ele_list)
        {
            JObject endnote_paras = new JObject();
            foreach (var p in paras)
            {
                endnote_paras.Add(p.Key, GetEndnoteParagraphProperties(ref doc, p.Key, int.Parse(p.Value.ToString()), ele_list));
            }
            return endnote_paras;
        }

        /// <summary>
        /// Collects properties of the drawing_index-th drawing of drawing_type into one object. It
        /// reads the anchor or inline wrapper, then the first extent, the first shape properties,
        /// the first text body properties, and finally the first picture. Later steps write into
        /// the same object as earlier ones, so the order of the steps matters when their keys
        /// overlap.
        /// </summary>
        public static JObject GetDrawingProperties(ref WordprocessingDocument doc, string drawing_type, int drawing_index, List<string> ele_list)
        {
            JObject dp_properties = new JObject();
            DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = Common.GetDrawing(ref doc, drawing_type, drawing_index);
            if (drawing != null)
            {
                if (drawing.Anchor != null)
                {
                    Common.GetChildAttributes(drawing.Anchor, ele_list, ref dp_properties, 1);
                }
                if (drawing.Inline != null)
                {
                    Common.GetChildAttributes(drawing.Inline, ele_list, ref dp_properties, 1);
                }
                if (drawing.Descendants<Drawing.Wordprocessing.Extent>().Any())
                {
                    Common.GetChildAttributes(drawing.Descendants<Drawing.Wordprocessing.Extent>().First(), ele_list, ref dp_properties, 1);
                }
                if (drawing.Descendants<DrawingShape.ShapeProperties>().Any())
                {
                    Common.GetChildAttributes(drawing.Descendants<DrawingShape.ShapeProperties>().First(), ele_list, ref dp_properties, 1);
                }
                if (drawing.Descendants<DrawingShape.TextBodyProperties>().Any())
                {
                    Common.GetChildAttributes(drawing.Descendants<DrawingShape.TextBodyProperties>().First(), ele_list, ref dp_properties, 1);
                }
                if (drawing.Descendants<Pictures.Picture>().Any())
                {
                    Common.GetPictureProperties(ref doc, drawing.Descendants<Pictures.Picture>().First(), ele_list, ref dp_properties);
                }
            }
            return dp_properties;
        }
        /// <summary>
        /// Runs the same steps as the type-and-index overload, but the drawing is chosen by a
        /// predicate over Utils.MyDrawing wrappers. The "as" cast turns a match whose element is
        /// not a Drawing, or no match at all, into null, which gives an empty result.
        /// </summary>
        public static JObject GetDrawingProperties(DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, Func<Utils.MyDrawing, bool> predicate, List<string> ele_list)
        {
            JObject dp_properties = new JObject();
            var drawing = Common.GetDrawing(doc, predicate)?.OpenXmlElement as DocumentFormat.OpenXml.Wordprocessing.Drawing;
            if (drawing != null)
            {
                if (drawing.Anchor != null)
                {
                    Common.GetChildAttributes(drawing.Anchor, ele_list, ref dp_properties, 1);
                }
                if (drawing.Inline != null)
                {
                    Common.GetChildAttributes(drawing.Inline, ele_list, ref dp_properties, 1);
                }
                if (drawing.Descendants<Drawing.Wordprocessing.Extent>().Any())
                {
                    Common.GetChildAttributes(drawing.Descendants<Drawing.Wordprocessing.Extent>().First(), ele_list, ref dp_properties, 1);
                }
                if (drawing.Descendants<DrawingShape.ShapeProperties>().Any())
                {
                    Common.GetChildAttributes(drawing.Descendants<DrawingShape.ShapeProperties>().First(), ele_list, ref dp_properties, 1);
                }
                if (drawing.Descendants<DrawingShape.TextBodyProperties>().Any())
                {
                    Common.GetChildAttributes(drawing.Descendants<DrawingShape.TextBodyProperties>().First(), ele_list, ref dp_properties, 1);
                }
                if (drawing.Descendants<Pictures.Picture>().Any())
                {
                    // doc is a by-value parameter here, so the ref passes this method's own copy
                    // of the reference.
                    Common.GetPictureProperties(ref doc, drawing.Descendants<Pictures.Picture>().First(), ele_list, ref dp_properties);
                }
            }
            return dp_properties;
        }

        /// <summary>
        /// Selects the drawing by type, text and index, and runs the same steps as the other
        /// overloads except that picture properties are not read.
        /// </summary>
        public static JObject GetDrawingProperties(ref WordprocessingDocument doc, string drawing_type, string drawing_text, int drawing_index, List<string> ele_list)
        {
            JObject dp_properties = new JObject();
            DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = Common.GetDrawing(ref doc, drawing_type, drawing_text, drawing_index);
            if (drawing != null)
            {
                if (drawing.Anchor != null)
                {
                    Common.GetChildAttributes(drawing.Anchor, ele_list, ref dp_properties, 1);
                }
                if (drawing.Inline != null)
                {
                    Common.GetChildAttributes(drawing.Inline, ele_list, ref dp_properties, 1);
                }
                if (drawing.Descendants<Drawing.Wordprocessing.Extent>().Any())
                {
                    Common.GetChildAttributes(drawing.Descendants<Drawing.Wordprocessing.Extent>().First(), ele_list, ref dp_properties, 1);
                }
                if (drawing.Descendants<DrawingShape.ShapeProperties>().Any())
                {
                    Common.GetChildAttributes(drawing.Descendants<DrawingShape.ShapeProperties>().First(), ele_list, ref dp_properties, 1);
                }
                if (drawing.Descendants<DrawingShape.TextBodyProperties>().Any())
                {
                    Common.GetChildAttributes(drawing.Descendants<DrawingShape.TextBodyProperties>().First(), ele_list, ref dp_properties, 1);
                }
            }
            return dp_properties;
        }

        // shape
        public static JObject GetShapeProperties(ref WordprocessingDocument doc, string shape_id, string shape_text, int shape_index, List<string> ele_list)
        {
            // Reads a VML shape chosen by id, text and index. Its inline style string, and that of
            // its first direct TextBox child, are parsed into properties, with each element's
            // local name passed along to GetStylesFromString.
            JObject shape_ps = new JObject();
            Shape shape = Common.GetShape(ref doc, shape_id, shape_text, shape_index);
            if (shape != null)
            {
                if (shape.Style != null)
                {
                    Common.GetStylesFromString(shape.LocalName, shape.Style.ToString(), ele_list, ref shape_ps);
                }
                if (shape.Elements<TextBox>().Any())
                {
                    TextBox tbox = shape.Elements<TextBox>().First();
                    if (tbox.Style != null)
                    {
                        Common.GetStylesFromString(tbox.LocalName, tbox.Style.ToString(), ele_list, ref shape_ps);
                    }
                }
                if (ele_list.Contains("shape_text"))
                {
                    // The shape's InnerText includes the text inside its text box.
                    shape_ps.Add("shape_text", shape.InnerText);
                }
            }
            return shape_ps;
        }

        /// <summary>
        /// Finds the textbox_index-th text box content in the body, counting from 1, among those
        /// whose text contains the search text. Only the body is searched, and "text" is the only
        /// key this method can report.
        /// </summary>
        public static JObject GetTextBoxContentProperties(ref WordprocessingDocument doc, string text, int textbox_index, List<string> ele_list)
        {
            JObject textbox_prs = new JObject();
            
            Body body = doc.MainDocumentPart.Document.Body;
            if (body != null)
            {
                var textbox_content_paras = body.Descendants<TextBoxContent>().Where(t => t.InnerText.Contains(text));
                // Too few matches returns an empty object. textbox_index must be at least 1 for
                // the ElementAt below.
                if (textbox_content_paras.Count() < textbox_index)
                {
                    return textbox_prs;
                }
                var p_element = textbox_content_paras.ElementAt(textbox_index - 1);
                if (ele_list.Contains("text"))
                {
                    textbox_prs.Add("text", p_element.InnerText);
                }
            }
            return textbox_prs;
        }

        /// <summary>
        /// Locates an element with the given local name by starting from the para_index-th
        /// paragraph matching para_key and moving in the given direction. Its generic attributes
        /// are read first, and then type-specific details chosen by ele_localName. Each cast
        /// assumes the element found under that local name has the matching SDK type, for example a
        /// VML Shape for "shape".
        /// </summary>
        public static JObject GetOpenXmlElementProperties(ref WordprocessingDocument doc, string para_key, int para_index, string ele_localName, int ele_index, Common.Direction direction, List<string> ele_list)
        {
            JObject element_prs = new JObject();
            OpenXmlElement openXmlElement = Common.GetElementStartWithParagraph(ref doc, para_key, para_index, ele_localName, ele_index, direction);
            if (openXmlElement != null)
            {
                Common.GetChildAttributes(openXmlElement, ele_list, ref element_prs, 1);
                if (ele_localName == "shape")
                {
                    Shape shape = (Shape)openXmlElement;
                    Common.GetShapeProperties(shape, ele_list, ref element_prs);
                }
                if (ele_localName == "pic")
                {
                    Pictures.Picture pic = (Pictures.Picture)openXmlElement;
                    Common.GetPictureProperties(ref doc, pic, ele_list, ref element_prs);
                }
                if (ele_localName == "p")
                {
                    Paragraph pa = (Paragraph)openXmlElement;
                    Common.GetParagraphStyleProperties(ref doc, pa, ele_list, ref element_prs);
                }
                if (ele_localName == "oMath")
                {
                    OfficeMath om = (OfficeMath)openXmlElement;
                    string res = "";
                    // GetOfficeMath builds the formula text into res through the ref parameter,
                    // and the result is stored after passing through CheckString.
                    Common.GetOfficeMath(om, ref res);
                    element_prs.Add("officeMath", Common.CheckString(res));
                }
                if (ele_list.Contains("text"))
                {
                    // The indexer is used here instead of Add, so this value replaces any "text"
                    // key that an earlier helper already wrote.
                    element_prs["text"] = openXmlElement.InnerText;
                }
            }
            return element_prs;
        }

        /// <summary>
        /// For each local name in ele_list, records whether at least one such element can be
        /// reached from the matching paragraph in the given direction. For example, ["pic","oMath"]
        /// might give {"pic":true,"oMath":false}.
        /// </summary>
        public static JObject GetOpenXmlElementExists(ref WordprocessingDocument doc, string para_key, int para_index, Common.Direction direction, List<string> ele_list, Common.MatchMode mode = Common.MatchMode.Text)
        {
            JObject exist_prs = new JObject();
            foreach (string ele in ele_list)
            {
                OpenXmlElement openXmlElement = Common.GetElementStartWithParagraph(ref doc, para_key, para_index, ele, 1, direction, mode);
                exist_prs.Add(ele, openXmlElement != null);
            }
            return exist_prs;
        }

        /// <summary>
        /// Performs the same existence check as the paragraph overload, but starts from the element
        /// passed in instead of a paragraph lookup.
        /// </summary>
        public static JObject GetOpenXmlElementExists(ref WordprocessingDocument doc, OpenXmlElement elem, Common.Direction direction, List<string> ele_list, Common.MatchMode mode = Common.MatchMode.Text)
        {
            JObject exist_prs = new JObject();
            foreach (string ele in ele_list)
            {
                OpenXmlElement openXmlElement = Common.GetElementStartWithElement(ref doc, elem, ele, 1, direction);
                exist_prs.Add(ele, openXmlElement != null);
            }
            return exist_prs;
        }

        /// <summary>
        /// Runs the paragraph-based existence check once per key in paras, with each value parsed
        /// as that key's 1-based index, and nests each result under its key. Each inner call uses
        /// the default text match mode.
        /// </summary>
        public static JObject GetOpenXmlElementExists(ref WordprocessingDocument doc, JObject paras, Common.Direction direction, List<string> ele_list)
        {
            JObject exist_prs = new JObject();
            foreach (var p in paras)
            {
                exist_prs.Add(p.Key, GetOpenXmlElementExists(ref doc, p.Key, int.Parse(p.Value.ToString()), direction, ele_list));
            }
            return exist_prs;
        }

        /// <summary>
        /// Returns whatever Common.GetDescendantsElement writes for the names in descendants_list,
        /// with the element's descendants as the search scope.
        /// </summary>
        public static JObject GetOpenXmlElementDescendants(OpenXmlElement element, List<string> descendants_list)
        {
            JObject descendant_prs = new JObject();
            Common.GetDescendantsElement(element, descendants_list, ref descendant_prs);
            return descendant_prs;
        }

    }
}
