/*
 * Reads the page setup, the "default" header and footer, and the SmartArt diagram of an open Word
 * document, and records what it finds in a JObject that each caller passes by reference. Each
 * method works on its own: it gets section, settings, header, footer and drawing data from the
 * GetPrs and Common helpers or from the package parts, then adds keys to values. Most methods add
 * a key only when the value they look for exists, so an absent key, not a false value, marks a
 * missing element. JObject.Add throws on an existing key, so one values object must not receive
 * the same key twice.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office2010.Word;
using DocumentFormat.OpenXml.Packaging;
using System.Collections.Generic;
using System.Drawing;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Office.Drawing;
using Shape = DocumentFormat.OpenXml.Office.Drawing.Shape;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Picture = DocumentFormat.OpenXml.Drawing.Pictures.Picture;
using DocumentFormat.OpenXml.Drawing;


namespace Word.Questions
{
    partial class question_154689
    {
        private JObject result = new JObject();
        private JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();

        public question_154689() { }
 

        /// <summary>
        /// Sets "page" to true when the page size matches the pair expected for the printTwoOnOne
        /// setting: with the setting, width "21" and height "29.7"; without it, width "42" and
        /// height "29.7". The values are compared as exact strings, so "21.0" would not match. On a
        /// mismatch nothing is added.
        /// </summary>
        void checkPageSetting(ref WordprocessingDocument doc, ref JObject values)
        {
            JObject page = GetPrs.GetSectionProperties(ref doc, -1, new List<string> { "pgSz_w", "pgSz_h" });
            // HasValues is true when GetSettings returned at least one property, which is what
            // marks the setting as present.
            if (GetPrs.GetSettings(ref doc, new List<string> { "printTwoOnOne" }).HasValues)
            {
                if (page["pgSz_w"].ToString() == "21" && page["pgSz_h"].ToString() == "29.7")
                {
                    values.Add("page", true);
                    return;
                }
            }
            else
                if (page["pgSz_w"].ToString() == "42" && page["pgSz_h"].ToString() == "29.7")
                {
                    values.Add("page", true);
                }
        }

        /// <summary>
        /// Copies the page number format from the section properties and the justification of the
        /// "default" footer. Each key is added only when the helper returned that property.
        /// </summary>
        void getFooterProperties(ref WordprocessingDocument doc, ref JObject values)
        {
            JObject footer = GetPrs.GetSectionProperties(ref doc, -1, new List<string> { "pgNumType_fmt" });
            JObject jc = GetPrs.GetFooterProperties(ref doc, -1, "default", new List<string> { "jc_val" });

            if (footer["pgNumType_fmt"] != null)
                values.Add("pgNumType_fmt", footer["pgNumType_fmt"].ToString());
            if (jc["jc_val"] != null)
                values.Add("jc_val", jc["jc_val"].ToString());
        }

        void getHeaderText(ref WordprocessingDocument doc, ref JObject values)
        {
            Header header = Common.GetHeader(ref doc, -1, "default");
            if (header != null)
            {
                // Only the first header paragraph that has text is examined, and only its first
                // run; a paragraph whose text sits solely in content controls has no Run child, so
                // no text is recorded for it.
                var ppr = header.Elements<Paragraph>().Where(p => p.InnerText.ToString().Length>0).FirstOrDefault();

                if (ppr != null)
                {
                    // The null-conditional chain leaves tmp null when the paragraph has no direct
                    // Run child, and then no "text" key is written. A run's InnerText joins all of
                    // its text pieces.
                    var tmp = ppr.Elements<Run>().FirstOrDefault()?.InnerText?.ToString();
                    if (tmp != null)
                        values.Add("text", tmp);
                }
            }
        }

        /// <summary>
        /// Adds "sdtrun" as false only when the first header paragraph that has text holds a direct
        /// content-control run followed by any sibling element, such as another run. In every other
        /// case nothing is recorded.
        /// </summary>
        void getHeaderSdtRunText(ref WordprocessingDocument doc, ref JObject values)
        {
            Header header = Common.GetHeader(ref doc, -1, "default");
            if (header != null)
            {
                var ppr = header.Elements<Paragraph>().Where(p => p.InnerText.ToString().Length > 0).FirstOrDefault();

                if (ppr != null)
                {
                    var tmp = ppr.Elements<SdtRun>().FirstOrDefault();
                    if (tmp != null && tmp.NextSibling() !=null)
                        values.Add("sdtrun",false);
                } 
            }
        }

        /// <summary>
        /// Finds the first picture anywhere in the "default" header, takes its blip's embed
        /// relationship id and hashes the image part that id names. The empty string marks "no
        /// picture found".
        /// </summary>
        void getHeaderImageHash(ref WordprocessingDocument doc, ref JObject values)
        {
            Header header = Common.GetHeader(ref doc, -1, "default");
            var headerImageId = "";
            if (header != null && header.Descendants<Picture>().Any())
            {
                var pictures = header.Descendants<Picture>().FirstOrDefault();
                if (pictures.BlipFill != null && pictures.BlipFill.Blip != null && pictures.BlipFill.Blip.Embed != null)
                {
                    headerImageId = pictures.BlipFill.Blip.Embed.ToString();
                }
            }

            // A non-empty id can only be set inside the branch above, so header is known to be
            // non-null here.
            if (headerImageId.Length > 0)
            {
                // The id is resolved on the header's own part, because a relationship id is scoped
                // to the part that holds the reference and does not exist on the main document
                // part.
                ImagePart headerImagePart = (ImagePart)header.HeaderPart.GetPartById(headerImageId);
                values.Add("image_hash", Common.GetImageHash(headerImagePart));
            }
        }

        /// <summary>
        /// Looks only at the first paragraph in document order, which by Descendants may sit inside
        /// a table or other container. It passes that paragraph's first picture to
        /// GetChildAttributes to read the shape extents cx and cy.
        /// </summary>
        void getHeaderImageSize(ref WordprocessingDocument doc, ref JObject values)
        {
            Header header = Common.GetHeader(ref doc, -1, "default");
            if (header != null)
            {
                var ppr = header.Descendants<Paragraph>().FirstOrDefault();
                if (ppr != null && ppr.Descendants<Picture>().Any())
                {
                    var p = ppr.Descendants<Picture>().First();
                    Common.GetChildAttributes(p, new List<string> { "spPr_xfrm_ext_cx", "spPr_xfrm_ext_cy" }, ref values, 1, "");
                }
            }
        }

        void getHeaderAlignment(ref WordprocessingDocument doc, ref JObject values)
        {
            Header header = Common.GetHeader(ref doc, -1, "default");
            if (header != null)
            {
                var ppr = header.Descendants<Paragraph>().FirstOrDefault();
                if (ppr != null)
                {
                    // The first paragraph's textAlignment value is read, not its justification
                    // (jc), and the result is recorded under the key "algnment". Point 3.5 asks
                    // for the picture to be centred vertically along the paragraph.
                    var tmp = ppr.ParagraphProperties?.TextAlignment?.Val?.ToString();
                    if (tmp != null)
                        values.Add("algnment", tmp);
                }
            }
        }

        /// <summary>
        /// Uses the first persisted diagram layout part. For each direct shape of its shape tree
        /// that has text, it adds that text as a key with value true, so two shapes with the same
        /// text make Add throw.
        /// </summary>
        void getChainDiagramObjects(ref WordprocessingDocument doc, ref JObject values)
        {
            var layoutPart = doc.MainDocumentPart.DiagramPersistLayoutParts?.FirstOrDefault();
            if (layoutPart != null)
            {
                var dp = layoutPart.Drawing;
                var shapes = dp?.ShapeTree?.Elements<Shape>().Where(s => s.InnerText.ToString().Length > 0);

                foreach (Shape s in shapes)
                {
                    // Tabs are removed so that a shape reading "A\tB" is stored under "AB".
                    string tmp1 = s.InnerText.ToString().Replace("\t", "");
                    values.Add(tmp1, true);
                }
            }
        }

        /// <summary>
        /// Scores the width of the shapes that match a fixed set of keys. Only the order of the
        /// keys matters here, not their string values. Results are numbered 1, 2, 3… in key order,
        /// and the number only advances when a key is found. If the second key has no shape, the
        /// third key is recorded as "2".
        /// </summary>
        void getChainDiagramObjectsRowsCount(ref WordprocessingDocument doc, ref JObject values)
        {
            JObject paras = new JObject();
            paras.Add("三峡", "4");
            paras.Add("小浪底", "1");
            paras.Add("电站", "2");
            paras.Add("三门峡", "3");
            DocumentFormat.OpenXml.Packaging.MainDocumentPart mainPart = doc.MainDocumentPart;
            DiagramPersistLayoutPart chainDiagram = mainPart?.DiagramPersistLayoutParts?.FirstOrDefault();
            if (chainDiagram != null)
            {
                DocumentFormat.OpenXml.Office.Drawing.Drawing drawing = chainDiagram.Drawing;
                if (drawing != null)
                {
                    // Descendants also reaches shapes nested in groups, unlike the direct-children
                    // lookup in getChainDiagramObjects.
                    var shapes = drawing.Descendants<Shape>().Where(s => s.InnerText.Any());
                    int i = 1;
                    foreach (var p in paras)
                    {
                        foreach (Shape shape in shapes)
                        {
                            // Only the first shape whose text contains the key is scored, so one
                            // key produces at most one numbered result, and a shape that contains
                            // two keys is scored once for each.
                            if (shape.InnerText.ToString().Contains(p.Key.ToString()))
                            {
                                var extents =shape.ShapeProperties?.Descendants<Extents>().First()?.Cx?.ToString();
                                // Divides the shape width by 360000 and rounds the result to two
                                // decimals through a string round trip. For example, a Cx of
                                // 2880000 gives 8 and passes the test. A Cx of 2879000 gives
                                // 7.997…, which rounds to 8.00 and also passes. A Cx of 2876400
                                // gives 7.99 and fails.
                                double width = double.Parse(extents) / 360000;
                                width = double.Parse(width.ToString("0.00"));

                                if (width >= 8)
                                    values.Add(i.ToString(), true);
                                else
                                    values.Add(i.ToString(), false);

                                i++;
                                break;
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Does the same width test as getChainDiagramObjectsRowsCount, but with the caller's keys.
        /// For each key it picks the first shape whose text contains that key. The numbering again
        /// advances only for keys that are found.
        /// </summary>
        void getChainDiagramShapeWidths(ref WordprocessingDocument doc, ref JObject values, JObject paras)
        {
            int i = 1;
            DocumentFormat.OpenXml.Packaging.MainDocumentPart mainPart = doc.MainDocumentPart;
            DiagramPersistLayoutPart chainDiagram = mainPart?.DiagramPersistLayoutParts?.FirstOrDefault();
            if (chainDiagram != null)
            {
                DocumentFormat.OpenXml.Office.Drawing.Drawing drawing = chainDiagram.Drawing;
                if (drawing != null)
                {
                    foreach (var p in paras)
                    {
                        Shape shape = drawing.Descendants<Shape>().Where(s => s.InnerText.ToString().Contains(p.Key.ToString())).FirstOrDefault();
                        if (shape != null)
                        {
                            var extents = shape.ShapeProperties?.Descendants<Extents>().First().Cx?.ToString();
                            double width = double.Parse(extents) / 360000;
                            width = double.Parse(width.ToString("0.00"));

                            if (width >= 8)
                                values.Add(i.ToString(), true);
                            else
                                values.Add(i.ToString(), false);

                            i++;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// paras maps a text to a 1-based occurrence number counted from the end of the body,
        /// because the list is reversed. For example, {"X": "1"} selects the last top-level body
        /// paragraph containing "X". Paragraphs inside tables are not searched. A non-numeric value
        /// makes int.Parse throw.
        /// </summary>
        void getParagraphStyleNames(ref WordprocessingDocument doc, ref JObject values, JObject paras)
        {
            var paragraphs = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Reverse();
            foreach (var item in paras)
            {
                string text = item.Key.ToString();
                int index = int.Parse(item.Value.ToString());
                var matches = paragraphs.Where(p => p.InnerText.Contains(text));
                if (matches.Count() >= index)
                {
                    Paragraph para = matches.ElementAt(index - 1);
                    if (para.ParagraphProperties != null && para.ParagraphProperties.ParagraphStyleId != null)
                    {
                        // The style's display name (StyleName) is recorded, not its id, and only
                        // when the style defines one.
                        var style = Common.GetStyleById(ref doc, para.ParagraphProperties.ParagraphStyleId.Val.ToString());
                        if (style.StyleName != null)
                            values.Add(text, style.StyleName.Val.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Follows the diagram relationship ids of the drawing returned by Common.GetDrawing to the
        /// diagram data part. For each key it takes the first data point whose text contains that
        /// key and reads the font size from that point's run properties.
        /// </summary>
        void getDiagramPointFontSize(ref WordprocessingDocument doc, ref JObject values, JObject paras)
        {
            JObject attrs = new JObject();
            DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = Common.GetDrawing(ref doc, "图示", 1);
            if (drawing != null && drawing.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().Any())
            {
                var ids = drawing.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().First();
                if (ids.DataPart != null)
                {
                    // The data part id is a relationship of the main document part, so it is
                    // resolved there.
                    var dataPart = (DiagramDataPart)doc.MainDocumentPart.GetPartById(ids.DataPart.ToString());
                    if (dataPart != null && dataPart.DataModelRoot != null && dataPart.DataModelRoot.PointList != null)
                    {
                        foreach (var p in paras)
                        {
                            var point = dataPart.DataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(pi => pi.InnerText.Contains(p.Key.ToString())).FirstOrDefault();
                            if (point != null)
                            {
                                // A fresh attrs for each key keeps the previous key's size from
                                // being reported for a point that has none.
                                attrs = new JObject();
                                foreach (DocumentFormat.OpenXml.Drawing.RunProperties rPr in point.Descendants<DocumentFormat.OpenXml.Drawing.RunProperties>())
                                    Common.GetChildAttributes(rPr, new List<string> { "rPr_sz" }, ref attrs, 1, "");

                                if (attrs["rPr_sz"] != null)
                                    values.Add(p.Key.ToString(), attrs["rPr_sz"].ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors getDiagramPointFontSize, but reads the paragraph alignment attribute of each
        /// matched data point.
        /// </summary>
        void getDiagramPointAlignment(ref WordprocessingDocument doc, ref JObject values, JObject paras)
        {
            JObject attrs = new JObject();
            DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = Common.GetDrawing(ref doc, "图示", 1);
            if (drawing != null && drawing.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().Any())
            {
                var ids = drawing.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().First();
                if (ids.DataPart != null)
                {
                    var dataPart = (DiagramDataPart)doc.MainDocumentPart.GetPartById(ids.DataPart.ToString());
                    if (dataPart != null && dataPart.DataModelRoot != null && dataPart.DataModelRoot.PointList != null)
                    {
                        foreach (var p in paras)
                        {
                            var point = dataPart.DataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(pi => pi.InnerText.Contains(p.Key.ToString())).FirstOrDefault();
                            if (point != null)
                            {
                                // Reset for each key, so a missing alignment is not filled in from
                                // the previous point.
                                attrs = new JObject();
                                foreach (DocumentFormat.OpenXml.Drawing.ParagraphProperties pPr in point.Descendants<DocumentFormat.OpenXml.Drawing.ParagraphProperties>())
                                    Common.GetChildAttributes(pPr, new List<string> { "pPr_algn" }, ref attrs, 1, "");

                                if (attrs["pPr_algn"] != null)
                                    values.Add(p.Key.ToString(), attrs["pPr_algn"].ToString());
                            }
                        }
                    }
                }
            }
        }
    }
}
