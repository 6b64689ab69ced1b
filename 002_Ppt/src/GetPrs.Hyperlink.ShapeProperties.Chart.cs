/*
 * Reads hyperlinks, shape formatting and chart series details out of a PowerPoint package through
 * the Open XML SDK and returns each result as a flat JSON object of string keys. Finding shapes,
 * charts and series, flattening an element's attributes into keys, resolving hyperlinks and
 * hashing images all go through Common helpers. The methods here choose which elements to read,
 * merge slide, layout and master values, and name the keys. Keys carry a slide order, the shape's
 * local name or a series index as prefix, so results from several slides or series can share one
 * object. Every method is static and keeps no state between calls.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using Shape = DocumentFormat.OpenXml.Presentation.Shape;
using Index = DocumentFormat.OpenXml.Drawing.Charts.Index;
using Marker = DocumentFormat.OpenXml.Drawing.Charts.Marker;

namespace Ppt
{
    public partial class GetPrs
    {
        /// <summary>
        /// Returns an empty object when no shape matches. Otherwise it may hold "sp_hlink" for a
        /// link on the shape itself, plus one entry per paragraph whose key is the trimmed text of
        /// that paragraph's linked runs.
        /// </summary>
        public static JObject GetHyperlink(ref PresentationDocument doc, int slideOrder, string text, string phType = "", List<string> elementNames = null, int elementOrder = 1, string linkType = "")
        {
            JObject pj = new JObject();
            SlidePart sp = Common.GetSlidePart(ref doc, slideOrder);
            Shape tgShape = Common.GetShapeInSlide(ref doc, slideOrder, text, phType, elementNames, elementOrder);
            if (tgShape != null)
            {
                // Link children of the shape's non-visual properties are matched by the end of
                // their type name. This covers click and hover links without listing each SDK
                // class.
                if (tgShape.NonVisualShapeProperties.NonVisualDrawingProperties.Elements().Where(e => e.GetType().ToString().EndsWith("HyperlinkOnClick") || e.GetType().ToString().EndsWith("HyperlinkOnHover") || e.GetType().ToString().EndsWith("HyperlinkOnMouseHover")).Any())
                {
                    // The shape-level lookup forwards elementOrder, while the paragraph lookups
                    // below always pass 1.
                    pj.Add("sp_hlink", Common.GetHyperlink(ref doc, sp, tgShape.NonVisualShapeProperties, linkType, elementOrder));
                }
                // A shape with no text body gives an empty sequence, so only its shape-level link,
                // if any, is reported.
                var ps = tgShape.TextBody?.Elements<DocumentFormat.OpenXml.Drawing.Paragraph>() ?? Enumerable.Empty<DocumentFormat.OpenXml.Drawing.Paragraph>();
                for (int pc = 0; pc < ps.Count(); pc++)
                {
                    DocumentFormat.OpenXml.Drawing.Paragraph p = ps.ElementAt(pc) as DocumentFormat.OpenXml.Drawing.Paragraph;
                    // Only runs with a click hyperlink take part. Runs that carry just a hover
                    // link are not gathered into the paragraph key.
                    var runsHps = p.Elements<DocumentFormat.OpenXml.Drawing.Run>().Where(r => r.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().Any());
                    string subSpHt = "";
                    string prvRunHpid = "";
                    string prvRunHpAct = "";
                    // The first linked run fixes the reference id and action. Later runs are
                    // appended only when both match, and others are skipped without starting a new
                    // group. Example: runs "Go " (rId2), "here" (rId2) and "other" (rId3) give "Go
                    // here".
                    bool isFirstRunWithHpLk = true;
                    foreach (DocumentFormat.OpenXml.Drawing.Run runsHp in runsHps)
                    {
                        DocumentFormat.OpenXml.Drawing.HyperlinkOnClick hpElem = runsHp.Descendants<DocumentFormat.OpenXml.Drawing.HyperlinkOnClick>().First();
                        if (isFirstRunWithHpLk)
                        {
                            prvRunHpid = hpElem.Id?.ToString();
                            prvRunHpAct = hpElem.Action?.ToString();
                            subSpHt += runsHp.InnerText;
                            isFirstRunWithHpLk = false;
                        }
                        else
                        {
                            if (prvRunHpid == hpElem.Id && prvRunHpAct == hpElem.Action)
                            {
                                subSpHt += runsHp.InnerText;
                            }
                        }
                    }
                    // Paragraphs whose linked text is empty or only whitespace add nothing. Two
                    // paragraphs with the same trimmed text share a key, so the later one
                    // overwrites the earlier.
                    if (subSpHt.Trim().Length > 0)
                    {
                        // The whole paragraph is passed with order 1, so the link is looked up
                        // from the paragraph element rather than from a particular run.
                        pj[subSpHt.Trim()] = Common.GetHyperlink(ref doc, sp, p, linkType, 1);
                    }
                }
                
            }
            return pj;
        }

        /// <summary>
        /// For each slide order, this flattens the matched shape's attributes, replaces embedded
        /// picture ids with image hashes, borrows missing list-style keys from the layout
        /// placeholder and adds the shape's hyperlink. All slides are merged into one object, which
        /// attrs can then narrow.
        /// </summary>
        public static JObject GetShapeProperties(ref PresentationDocument doc, List<int> slideOrders, string text, string phType="", List<string> elementNames=null,
            int shapeOrder = 1, List<string> attrs = null)
        {
            JObject retJObj = new JObject();
            foreach (int slideOrder in slideOrders)
            {
                JObject spjJObj = new JObject();
                JObject spIltpJObj = new JObject();
                JObject spRefJObj = new JObject();
                Slide slide = Common.GetSlide(ref doc, slideOrder);
                if (slide != null)
                {
                    //Shape Properties
                    Shape spShape = Common.GetShape(slide, text, phType, elementNames, shapeOrder);
                    if (spShape != null)
                    {
                        // Every key gets the prefix "<slideOrder>_sp", for example "3_sp…", so
                        // several slides can sit in one result.
                        Common.GetAllAttributes(spShape, slideOrder.ToString() + "_sp", ref spjJObj);
                        // Hashes are gathered in a separate object and copied in after the loop,
                        // so spjJObj is not changed while it is being enumerated.
                        foreach (KeyValuePair<string, JToken> kp in spjJObj)
                        {
                            if (kp.Key.EndsWith("blip_embed"))
                            {
                                // The value of a blip_embed key is a relationship id, so it is
                                // resolved against the slide's own part.
                                ImagePart imPart = slide.SlidePart.GetPartById(kp.Value.ToString()) as ImagePart;
                                // Example: "2_sp_blip_embed" becomes "2_sp_blip_image_hash".
                                // Replace changes every "embed" in the key, and the original id
                                // key stays beside the new hash key.
                                spRefJObj.Add(kp.Key.Replace("embed", "image_hash"), Common.GetImageHash(imPart));
                            }

                        }
                        foreach (KeyValuePair<string, JToken> kp in spRefJObj)
                        {
                            spjJObj[kp.Key] = kp.Value;
                        }
                        //Inherited from slide Layout
                        Shape spIltpShape = Common.GetShape(slide.SlidePart.SlideLayoutPart.SlideLayout, "", phType, elementNames, 1);
                        if (spIltpShape != null)
                        {
                            // The same slide prefix is used so layout keys line up with slide keys
                            // for the comparison further down.
                            Common.GetAllAttributes(spIltpShape, slideOrder.ToString() + "_sp", ref spIltpJObj);
                            // The scratch object is cleared first. Otherwise the slide's hashes
                            // would be copied into the layout object, and a repeated key would
                            // make Add fail.
                            spRefJObj.RemoveAll();
                            foreach (KeyValuePair<string, JToken> kp in spIltpJObj)
                            {
                                if (kp.Key.EndsWith("blip_embed"))
                                {
                                    // Layout images are resolved through the layout part, because
                                    // the relationship id belongs to the layout's relationships.
                                    ImagePart imPart = slide.SlidePart.SlideLayoutPart.GetPartById(kp.Value.ToString()) as ImagePart;
                                    spRefJObj.Add(kp.Key.Replace("embed", "image_hash"), Common.GetImageHash(imPart));
                                }

                            }
                            foreach (KeyValuePair<string, JToken> kp in spRefJObj)
                            {
                                spIltpJObj[kp.Key] = kp.Value;
                            }
                        }

                        //Get the lstStyle ignored by slideshape over
                        foreach (KeyValuePair<string, JToken> iP in spIltpJObj)
                        {
                            // Only keys the slide lacks and whose name contains "lstStyle" are
                            // taken from the layout, so slide values always win. No other layout
                            // attribute is merged.
                            if (spjJObj[iP.Key] == null && iP.Key.Contains("lstStyle"))
                            {
                                spjJObj.Add(iP.Key, iP.Value);
                            }
                        }

                        //Get hlink
                        string hlinkStr = Common.GetHyperlink(ref doc, slide.SlidePart, spShape, "", 1);
                        if (hlinkStr.Length > 0)
                        {
                            spjJObj.Add(slideOrder.ToString() + "_hlink", hlinkStr);
                        }
                    }
                    else
                    {
                        // A slide that exists but has no matching shape is recorded as
                        // "<slideOrder>_sp": false. A slide that cannot be found adds no key at
                        // all.
                        spjJObj.Add(slideOrder.ToString() + "_sp", false);
                    }

                }

                foreach (KeyValuePair<string, JToken> kp in spjJObj)
                {
                    // Slide orders must be distinct, because JObject.Add rejects a key that is
                    // already present.
                    retJObj.Add(kp.Key, kp.Value);
                }
            }
            // With attrs given, only the listed keys that exist are returned. A missing key
            // containing "pPr_lvl" is filled with "0", and other missing keys are left out.
            if (attrs != null)
            {
                JObject retSelJObj = new JObject();
                foreach (string att in attrs)
                {
                    if (retJObj[att] != null)
                    {
                        retSelJObj.Add(att, retJObj[att]);
                    }
                    else
                    {
                        if (att.Contains("pPr_lvl"))
                        {
                            retSelJObj.Add(att, "0");
                        }
                    }
                }
                return retSelJObj;
            }
            else
            {
                return retJObj;
            }
        }

        /// <summary>
        /// Flattens the matching layout placeholder's attributes and fills gaps from the matching
        /// master shape. If no layout shape is found, the result is empty even when the master has
        /// one. A null ele_list returns the whole merged object.
        /// </summary>
        public static JObject GetShapePropertiesInSlideLayout(ref PresentationDocument doc, List<string> themeNames, string formatName, string text, string ph_type, List<string> elementNames,
            int shapeOrder = 1, List<string> ele_list = null)
        {
            JObject sl_layout_Phob_jOjb = new JObject();
            Shape sl_layout_Phob_shape = Common.GetShapeInSlideLayout(ref doc, themeNames, formatName, text, ph_type, elementNames, shapeOrder);
            if (sl_layout_Phob_shape != null)
            {
                JObject ptp_jOjb = new JObject();
                JObject mstr_jOjb = new JObject();
                // The prefix is the shape's local name, so layout and master keys share it and can
                // be matched one to one.
                Common.GetAllAttributes(sl_layout_Phob_shape, sl_layout_Phob_shape.LocalName, ref ptp_jOjb);
                Shape sl_master_Phob_shape = Common.GetShapeInSlideMaster(ref doc, themeNames, text, ph_type, elementNames, shapeOrder);
                if (sl_master_Phob_shape != null)
                {
                    Common.GetAllAttributes(sl_master_Phob_shape, sl_master_Phob_shape.LocalName, ref mstr_jOjb);
                    foreach (KeyValuePair<string, JToken> kp in mstr_jOjb)
                    {
                        // Layout values take priority, and master values only fill keys the layout
                        // lacks.
                        if (ptp_jOjb[kp.Key] == null)
                        {
                            ptp_jOjb[kp.Key] = kp.Value;
                        }
                    }
                }
                if (ele_list != null)
                {
                    foreach (string str in ele_list)
                    {
                        // Names in ele_list that have no value are skipped rather than added as
                        // null.
                        if (ptp_jOjb[str] != null)
                        {
                            sl_layout_Phob_jOjb.Add(str, ptp_jOjb[str]);
                        }
                    }
                }
                else
                {
                    return ptp_jOjb;
                }
            }
            return sl_layout_Phob_jOjb;
        }

        /// <summary>
        /// Works like the layout method but reads only the master shape, with no fallback. The
        /// result is empty when no master shape matches.
        /// </summary>
        public static JObject GetShapePropertiesInSlideMaster(ref PresentationDocument doc, List<string> themeNames, string text, string phType, List<string> elementNames,
            int shapeOrder, List<string> ele_list)
        {
            JObject sl_master_Phob_jOjb = new JObject();
            Shape sl_master_Phob_shape = Common.GetShapeInSlideMaster(ref doc, themeNames, text, phType, elementNames, shapeOrder);
            if (sl_master_Phob_shape != null)
            {
                JObject ptp_jOjb = new JObject();
                Common.GetAllAttributes(sl_master_Phob_shape, sl_master_Phob_shape.LocalName, ref ptp_jOjb);
                if (ele_list != null)
                {
                    foreach (string str in ele_list)
                    {
                        if (ptp_jOjb[str] != null)
                        {
                            sl_master_Phob_jOjb.Add(str, ptp_jOjb[str]);
                        }
                    }
                }
                else
                {
                    return ptp_jOjb;
                }
            }
            return sl_master_Phob_jOjb;
        }
        /// <summary>
        /// Locates a chart by slide, a bounding rectangle and frame order, then a series by text or
        /// index. The rectangle defaults cover a standard 16:9 slide in EMU. It reports marker and
        /// smoothing settings plus the series' parent chart type, keyed by the series' idx value.
        /// </summary>
        public static JObject GetChartSeriesLayout(ref PresentationDocument doc, int slideOrder, int tlx = 0, int tly = 0, int brx = 12192000, int bry = 6858000, int graphicFrameOrder = 1, string seriesText = "", int seriesIndex = 0)
        {
            JObject chartJObj = new JObject();
            OpenXmlElement chartSer = Common.GetChartSeries(Common.GetChartPart(ref doc, slideOrder, tlx, tly, brx, bry, graphicFrameOrder), seriesText, seriesIndex);
            UnsignedIntegerType idx = chartSer?.Elements<Index>().FirstOrDefault();
            // Nothing is reported for a series without an idx element, since every per-series key
            // is built from its value.
            if (chartSer != null && idx != null)
            {
                if (chartSer.GetType().ToString().EndsWith("ScatterChartSeries"))
                {
                    Marker marker = chartSer.Elements<DocumentFormat.OpenXml.Drawing.Charts.Marker>().FirstOrDefault();
                    // Only a symbol of "none" is written. Any other symbol, or a missing marker or
                    // symbol, gives an empty string, so callers can test a scatter series for
                    // markers being turned off.
                    if (marker?.Symbol?.Val.ToString() == "none")
                    {
                        chartJObj.Add("marker_symbol_val", marker.Symbol.Val.ToString());
                    }
                    else
                    {
                        chartJObj.Add("marker_symbol_val", "");
                    }
                }

                if (chartSer.GetType().ToString().EndsWith("LineChartSeries"))
                {
                    Smooth lineSmooth = chartSer.Elements<DocumentFormat.OpenXml.Drawing.Charts.Smooth>().FirstOrDefault();
                    // smooth_val is added only when the line series has a smooth element with a
                    // value.
                    if (lineSmooth?.Val != null)
                    {
                        chartJObj.Add("smooth_val", lineSmooth.Val.ToString());
                    }
                }
                // The parent is the chart-type element that holds the series, for example a line
                // or scatter chart.
                OpenXmlElement ser_Lay_rch_Elem = chartSer.Parent;
                if (ser_Lay_rch_Elem != null)
                {

                    // Records the parent's class name without its namespace. Example: series idx 0
                    // in a line chart gives "0_ser": "LineChart".
                    chartJObj.Add(idx.Val.ToString() + "_ser", ser_Lay_rch_Elem.GetType().ToString().Split('.').Last());
                    if (ser_Lay_rch_Elem.Elements<DocumentFormat.OpenXml.Drawing.Charts.ShowMarker>().Any())
                    {
                        chartJObj.Add(idx.Val.ToString() + "_marker", ser_Lay_rch_Elem.Elements<DocumentFormat.OpenXml.Drawing.Charts.ShowMarker>().First().Val.ToString());
                    }
                    else
                    {
                        // A chart type without a showMarker child is recorded as "0".
                        chartJObj.Add(idx.Val.ToString() + "_marker", "0");
                    }
                    //<c:grouping val="standard"/>
                    OpenXmlElement ser_Lay_rch_Elem_grouping = ser_Lay_rch_Elem.ChildElements.Where(xmle => xmle.GetType().ToString().EndsWith("Grouping")).FirstOrDefault();
                    if (ser_Lay_rch_Elem_grouping != null)
                    {
                        foreach (OpenXmlAttribute atb in ser_Lay_rch_Elem_grouping.GetAttributes())
                        {
                            chartJObj[idx.Val.ToString() + "_" + ser_Lay_rch_Elem_grouping.LocalName + "_" + atb.LocalName] = atb.Value.ToString();
                        }
                    }
                    // The scatter style is read the same way, for example "0_scatterStyle_val".
                    OpenXmlElement ser_Lay_rch_Elem_style = ser_Lay_rch_Elem.ChildElements.Where(xmle => xmle.GetType().ToString().EndsWith("ScatterStyle")).FirstOrDefault();
                    if (ser_Lay_rch_Elem_style != null)
                    {
                        foreach (OpenXmlAttribute atb in ser_Lay_rch_Elem_style.GetAttributes())
                        {
                            chartJObj[idx.Val.ToString() + "_" + ser_Lay_rch_Elem_style.LocalName + "_" + atb.LocalName] = atb.Value.ToString();
                        }
                    }
                }
            }
            return chartJObj;
        }
        /// <summary>
        /// Builds a map from category label to value for one series. Category points are first
        /// stored by point index, then each value point with the same index swaps that entry for
        /// label → value. Example: categories 0 "Q1" and 1 "Q2" with values 10 and 20 give
        /// {"Q1":"10","Q2":"20"}.
        /// </summary>
        public static JObject GetChartData(ref PresentationDocument doc, int slideOrder, int tlx = 0, int tly = 0, int brx = 12192000, int bry = 6858000, int chartOrder = 1, string seriesText = "", int seriesIndex = 0)
        {
            JObject retJObj = new JObject();
            OpenXmlElement chartSer = Common.GetChartSeries(Common.GetChartPart(ref doc, slideOrder, tlx, tly, brx, bry, chartOrder), seriesText, seriesIndex);
            if (chartSer != null)
            {
                DocumentFormat.OpenXml.Drawing.Charts.CategoryAxisData cads = chartSer.Elements<DocumentFormat.OpenXml.Drawing.Charts.CategoryAxisData>().FirstOrDefault();

                if (cads != null)
                {
                    var nsp = cads.Descendants<DocumentFormat.OpenXml.Drawing.Charts.StringPoint>();
                    var nnp = cads.Descendants<DocumentFormat.OpenXml.Drawing.Charts.NumericPoint>();
                    // String category points are used when present. Numeric categories are read
                    // only when there are no string points.
                    if (nsp.Any())
                    {
                        foreach (var sp in cads.Descendants<DocumentFormat.OpenXml.Drawing.Charts.StringPoint>())
                        {
                            //anchor index as the key to match
                            if (sp.Index != null)
                            {
                                retJObj[sp.Index.ToString()] = sp.InnerText;
                            }
                        }
                    }
                    else if (nnp.Any())
                    {
                        foreach (var sp in cads.Descendants<DocumentFormat.OpenXml.Drawing.Charts.NumericPoint>())
                        {
                            if (sp.Index != null)
                            {
                                retJObj[sp.Index.ToString()] = sp.InnerText;
                            }
                        }
                    }
                }

                DocumentFormat.OpenXml.Drawing.Charts.Values values = chartSer.Elements<DocumentFormat.OpenXml.Drawing.Charts.Values>().FirstOrDefault();
                if (values != null)
                {
                    var npvs = values.Descendants<DocumentFormat.OpenXml.Drawing.Charts.NumericPoint>();
                    var si = values.Descendants<DocumentFormat.OpenXml.Drawing.Charts.StringPoint>();
                    if (npvs.Any())
                    {
                        // Pairs are gathered and index keys removed before any label is added.
                        // This keeps a label such as "1" from clashing with an index key still
                        // waiting to be processed.
                        var catVals = new List<KeyValuePair<string, string>>();
                        foreach (var np in values.Descendants<DocumentFormat.OpenXml.Drawing.Charts.NumericPoint>())
                        {
                            // Value points with no category at the same index are ignored.
                            // Categories with no value point stay keyed by their index.
                            if (np.Index != null && retJObj[np.Index.ToString()] != null)
                            {
                                string dataVal = retJObj[np.Index.ToString()].ToString();
                                catVals.Add(new KeyValuePair<string, string>(dataVal, np.InnerText));
                                if (retJObj[np.Index.ToString()] != null)
                                {
                                    retJObj.Remove(np.Index.ToString());
                                }
                            }
                        }
                        foreach (var cv in catVals)
                        {
                            // When two categories share a label, the first pair is kept and the
                            // later one is dropped.
                            if (retJObj[cv.Key] == null)
                            {
                                retJObj.Add(cv.Key, cv.Value);
                            }
                        }
                    }
                    else if (si.Any())
                    {
                        // This path is the same as the numeric one but reads string value points,
                        // used only when no numeric value points exist.
                        var catVals = new List<KeyValuePair<string, string>>();
                        foreach (var np in values.Descendants<DocumentFormat.OpenXml.Drawing.Charts.StringPoint>())
                        {
                            if (np.Index != null && retJObj[np.Index.ToString()] != null)
                            {
                                string dataVal = retJObj[np.Index.ToString()].ToString();
                                catVals.Add(new KeyValuePair<string, string>(dataVal, np.InnerText));
                                if (retJObj[np.Index.ToString()] != null)
                                {
                                    retJObj.Remove(np.Index.ToString());
                                }
                            }
                        }
                        foreach (var cv in catVals)
                        {
                            if (retJObj[cv.Key] == null)
                            {
                                retJObj.Add(cv.Key, cv.Value);
                            }
                        }
                    }
                }
                //XValues and YValues for scatter chart
                DocumentFormat.OpenXml.Drawing.Charts.XValues xValues = chartSer.Elements<DocumentFormat.OpenXml.Drawing.Charts.XValues>().FirstOrDefault();
                // X values are stored by point index with the indexer, overwriting any index entry
                // already there, and are then used as keys for the Y values.
                if (xValues != null)
                {
                    foreach (DocumentFormat.OpenXml.Drawing.Charts.NumericPoint np in xValues.Descendants<DocumentFormat.OpenXml.Drawing.Charts.NumericPoint>())
                    {
                        if (np.Index != null)
                        {
                            retJObj[np.Index.ToString()] = np.InnerText;
                        }
                    }
                }
                DocumentFormat.OpenXml.Drawing.Charts.YValues yValues = chartSer.Elements<DocumentFormat.OpenXml.Drawing.Charts.YValues>().FirstOrDefault();
                if (yValues != null)
                {
                    // Example: x idx 0 "1.5" with y idx 0 "3" gives "1.5": "3". Removing index
                    // keys before adding pairs avoids clashes, and for a repeated x value the
                    // first y is kept.
                    var xyVals = new List<KeyValuePair<string, string>>();
                    foreach (DocumentFormat.OpenXml.Drawing.Charts.NumericPoint np in yValues.Descendants<DocumentFormat.OpenXml.Drawing.Charts.NumericPoint>())
                    {
                        if (np.Index != null && retJObj[np.Index.ToString()] != null)
                        {
                            string dataVal = retJObj[np.Index.ToString()].ToString();
                            xyVals.Add(new KeyValuePair<string, string>(dataVal, np.InnerText));
                            if (retJObj[np.Index.ToString()] != null)
                            {
                                retJObj.Remove(np.Index.ToString());
                            }
                        }
                    }
                    foreach (var xy in xyVals)
                    {
                        if (retJObj[xy.Key] == null)
                        {
                            retJObj.Add(xy.Key, xy.Value);
                        }
                    }
                }
            }
            return retJObj;
        }
    }
}
