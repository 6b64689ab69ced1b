/*
 * Reads SmartArt diagrams and presentation sections from an Open XML presentation and returns flat
 * JSON objects, with diagram nodes keyed by underscore-joined paths such as "0_1_2". The diagram
 * data part is located from a slide order, corner coordinates and a frame order through
 * Common.GetSmartArtDataPart. GetSmartArtData builds the path-keyed text map through
 * Common.GetNodeData, then adds picture keys and renumbers assistant nodes. GetHyperlinkInSmartArt
 * calls GetSmartArtData again and uses its values to match points back to their path keys.
 * GetSmartArtParagraphLink finds a point by its text, and GetSectionSetting reads only the
 * presentation part.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office2010.PowerPoint;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml.Validation;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Linq;

namespace Ppt
{
    public partial class GetPrs
    {
        /// <summary>
        /// 獲取smartart資料
        /// </summary>
        public static JObject GetSmartArtData(ref PresentationDocument doc, int slideOrder, int tlx = 0, int tly = 0, int brx = 12192000, int bry = 6858000, int graphicFrameOrder = 1)
        {
            // Returns an empty object when no diagram data part is found; otherwise text keys come
            // from Common.GetNodeData, picture keys end in "_blip_alphaModFix" or "_image_hash",
            // and "dir_val" holds the layout direction of the root.
            JObject jdata = new JObject();
            DiagramDataPart dataPart = Common.GetSmartArtDataPart(ref doc, slideOrder, tlx, tly, brx, bry, graphicFrameOrder);
            if (dataPart != null)
            {
                List<DocumentFormat.OpenXml.Drawing.Diagrams.Point> points = dataPart.DataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().ToList();
                // Only connections without a type attribute are kept; in DrawingML diagrams an
                // absent type means the default parent-of link, so these are the tree edges handed
                // to Common.GetNodeData.
                List<Connection> connections = dataPart.DataModelRoot.ConnectionList.Elements<Connection>().Where(cxn => cxn.Type == null).ToList();
                if (points.First() != null)
                {
                    // The first point is taken as the root; mpt is the presentation point whose
                    // presentation element id refers back to it, and its layout variables carry
                    // the diagram's direction.
                    DocumentFormat.OpenXml.Drawing.Diagrams.Point mpt = points.Where(pt => pt.PropertySet?.PresentationElementId != null && (string)pt.PropertySet.PresentationElementId == (string)points.First().ModelId).FirstOrDefault();
                    if (mpt?.PropertySet?.PresentationLayoutVariables?.Direction?.Val != null)
                    {
                        jdata.Add("dir_val", ((LayoutVariablePropertySetType)mpt.PropertySet.PresentationLayoutVariables).Direction.Val.ToString());
                    }
                    // Walks the tree from the root, passing the root's model id as both the
                    // current and the parent id and "0" as the starting path, and writes the node
                    // keys into jdata.
                    Common.GetNodeData(ref dataPart, ref points, ref connections, points.First().ModelId, points.First().ModelId, "0", ref jdata);
                }
                // Picture-bearing points are presentation points; each is mapped back to the data
                // point it presents, and that point's text is used to find its path key among the
                // keys already written.
                foreach (DocumentFormat.OpenXml.Drawing.Diagrams.Point etype in points.Where(picp => picp.Descendants<Blip>().Any()))
                {
                    string presId = etype.PropertySet?.PresentationElementId;
                    if (presId != null)
                    {
                        DocumentFormat.OpenXml.Drawing.Diagrams.Point bp = points.Where(pt => (string)pt.ModelId == presId).First();
                        string shape_path = "";
                        // The first key whose value equals the data point's text wins, so two
                        // nodes with the same text both resolve to the earlier key; with no match
                        // shape_path stays empty.
                        foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> s in jdata)
                        {
                            if (s.Value.ToString() == bp.InnerText)
                            {
                                shape_path = s.Key;
                                break;
                            }
                        }
                        // The alpha amount is written whether or not a path key was found, while
                        // the image hash below is written only for a non-empty path.
                        AlphaModulationFixed amod = etype.Descendants<AlphaModulationFixed>().FirstOrDefault();
                        if (amod?.Amount != null)
                        {
                            jdata[shape_path + "_blip_alphaModFix"] = amod.Amount.ToString();
                        }
                        string embedId = etype.Descendants<Blip>().First().Embed?.ToString();
                        if (embedId != null)
                        {
                            ImagePart imgPart = dataPart.GetPartById(embedId) as ImagePart;

                            if (shape_path.Length > 0)
                            {
                                if (etype.Type != null)
                                {
                                    // The point type is appended to the path, and the "_pres"
                                    // suffix stripped when keys are compared below matches this
                                    // part of such keys.
                                    shape_path = shape_path + "_" + etype.Type.ToString();
                                }
                                jdata[shape_path + "_image_hash"] = Common.GetImageHash(imgPart);
                            }
                        }
                    }
                }
                // Collects the path of every assistant node, so that the siblings after each
                // assistant can be renumbered and the assistant moved to the end of its level.
                List<string> paths = new List<string> { };
                foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> s in jdata)
                {
                    if (s.Key.EndsWith("_asst"))
                    {
                        // Only the text keys of assistant nodes, which end in "_asst", are taken;
                        // picture keys of an assistant such as "0_1_asst_blip_alphaModFix" are not.
                        paths.Add(s.Key.Replace("_asst", ""));
                    }
                }
                // Exchange sort into descending weight, where each part folds in as a = (a + part
                // + 1) * 10: "0_1" gives 10 then 120, "0_2" gives 130 and "0_1_0" gives 1210, so
                // deeper paths and later siblings are handled first.
                for (int i = 0; i < paths.Count - 1; i++)
                {
                    for (int j = i + 1; j < paths.Count; j++)
                    {
                        int a = 0;
                        string[] istr = paths[i].Split('_');
                        for (int k = 0; k < istr.Count(); k++)
                        {
                            a = (a + int.Parse(istr[k]) + 1) * 10;

                        }
                        int b = 0;
                        string[] jstr = paths[j].Split('_');
                        for (int k = 0; k < jstr.Count(); k++)
                        {
                            b = (b + int.Parse(jstr[k]) + 1) * 10;
                        }
                        if (b > a)
                        {
                            var temp = paths[i];
                            paths[i] = paths[j];
                            paths[j] = temp;
                        }
                    }
                }
                Regex word = new Regex("_");
                foreach (string path in paths)
                {
                    List<string> removeKeys = new List<string>() { };
                    // length is the depth of the assistant: "0_1" has one underscore, so part
                    // index 1 of each key is that key's position on the assistant's level.
                    int length = word.Matches(path).Count;
                    foreach (KeyValuePair<string, JToken> jt in jdata)
                    {
                        // Collects non-assistant keys at least as deep as the assistant path,
                        // counting underscores after stripping the "_pres" and "_image_hash"
                        // and "_blip_alphaModFix" suffixes. Keys that are not made only of
                        // numeric parts after that, such as "dir_val", are skipped.
                        string stripped = jt.Key.Replace("_blip_alphaModFix", "").Replace("_pres", "").Replace("_image_hash", "");
                        if (word.Matches(stripped).Count >= length && !jt.Key.Contains("asst") && Regex.IsMatch(stripped, "^[0-9]+(_[0-9]+)*$"))
                        {
                            removeKeys.Add(jt.Key);
                        }
                    }
                    // Sorted ascending by the same weight, so that "0_2" is moved to "0_1" before
                    // "0_3" is moved to "0_2" and no key is overwritten before its own value has
                    // been moved.
                    for (int i = 0; i < removeKeys.Count() - 1; i++)
                    {
                        for (int j = i + 1; j < removeKeys.Count(); j++)
                        {
                            int a = 0;
                            string[] istr = removeKeys[i].Replace("_blip_alphaModFix", "").Replace("_pres", "").Replace("_image_hash", "").Split('_');
                            for (int k = 0; k < istr.Count(); k++)
                            {
                                a = (a + int.Parse(istr[k]) + 1) * 10;
                            }
                            int b = 0;
                            string[] jstr = removeKeys[j].Replace("_blip_alphaModFix", "").Replace("_pres", "").Replace("_image_hash", "").Split('_');
                            for (int k = 0; k < jstr.Count(); k++)
                            {
                                b = (b + int.Parse(jstr[k]) + 1) * 10;
                            }
                            if (b < a)
                            {
                                var temp = removeKeys[i];
                                removeKeys[i] = removeKeys[j];
                                removeKeys[j] = temp;
                            }
                        }
                    }
                    // mp is the assistant's own index on its level, and maxp ends as the largest
                    // index seen on that level before any shift.
                    int mp = int.Parse(path.Split('_').Last());
                    int maxp = mp;
                    foreach (string remove in removeKeys)
                    {
                        string[] rs = remove.Split('_');
                        // The stripped key has at least length + 1 numeric parts and any suffixes
                        // come after them, so part index length of the raw key is always a number.
                        int k = int.Parse(rs.ElementAt(length));
                        if (k > mp)
                        {
                            // Each key on this level whose index is past the assistant's moves
                            // back one place, keeping its suffix and deeper parts, e.g.
                            // "0_3_pres_image_hash" becomes "0_2_pres_image_hash".
                            rs[length] = (k - 1).ToString();
                            string path_ = rs.First();
                            for (int x = 1; x < rs.Count(); x++)
                            {
                                path_ = path_ + "_" + rs[x];
                            }
                            jdata[path_] = jdata[remove];

                            jdata.Remove(remove);
                        }
                        if (k > maxp)
                        {
                            maxp = k;
                        }
                    }
                    // If any sibling followed the assistant, the assistant's text key takes the
                    // freed last index: with "0_1_asst", "0_2" and "0_3", the siblings become
                    // "0_1" and "0_2" and the assistant becomes "0_3_asst".
                    if (maxp > int.Parse(path.Split('_').Last()))
                    {
                        string[] tmp = path.Split('_');
                        string path_ = "";
                        for (int x = 0; x < tmp.Count() - 1; x++)
                        {
                            path_ = path_ + tmp[x] + "_";
                        }
                        jdata[path_ + maxp.ToString() + "_asst"] = jdata[path + "_asst"];
                        jdata.Remove(path + "_asst");
                    }
                }
            }
            return jdata;
        }



        /// <summary>
        /// 獲取smartart中的超連結
        /// </summary>
        public static JObject GetHyperlinkInSmartArt(ref PresentationDocument doc, int slideOrder, int tlx, int tly, int brx, int bry, int smartOrder = 1)
        {
            // Keys are either the trimmed text of a group of hyperlinked runs, holding the
            // paragraph's link from Common.GetHyperlink, or a GetSmartArtData path key plus
            // "_hlink" for links stored in a point's extension list.
            JObject jdata = new JObject();
            DiagramDataPart dataPart = Common.GetSmartArtDataPart(ref doc, slideOrder, tlx, tly, brx, bry, smartOrder);
            if (dataPart != null)
            {
                // sdata is built from the same slide, coordinates and order, so its path keys line
                // up with the points of dataPart.
                JObject sdata = GetSmartArtData(ref doc, slideOrder, tlx, tly, brx, bry, smartOrder);
                foreach (DocumentFormat.OpenXml.Drawing.Diagrams.Point point in dataPart.DataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>())
                {
                    IEnumerable<Paragraph> paragraphs = point.TextBody?.Elements<Paragraph>();
                    if (paragraphs != null)
                    {
                        for (int i = 0; i < paragraphs.Count(); i++)
                        {
                            Paragraph paragraph = paragraphs.ElementAt(i);
                            // Runs without an on-click hyperlink are ignored; the text joins the
                            // first linked run with any later ones whose relationship id and
                            // action both match it, so a second, different link in the same
                            // paragraph adds no text.
                            IEnumerable<Run> runs = paragraph.Elements<Run>().Where(r => r.Descendants<HyperlinkOnClick>().Any());
                            string hlink = "";
                            string rid = "";
                            string rAction = "";
                            bool isFirst = true;
                            foreach (Run run in runs)
                            {
                                HyperlinkOnClick hlc = run.Descendants<HyperlinkOnClick>().First();
                                if (isFirst)
                                {
                                    rid = hlc.Id?.ToString();
                                    rAction = hlc.Action?.ToString();
                                    hlink += run.InnerText;
                                    isFirst = false;
                                }
                                else
                                {
                                    if (rid == hlc.Id && rAction == hlc.Action)
                                    {
                                        hlink += run.InnerText;
                                    }
                                }
                            }
                            if (hlink.Trim().Length > 0)
                            {
                                // The link is read from the paragraph as a whole, and when two
                                // paragraphs have equal linked text, only the later link is kept
                                // under that key.
                                jdata[hlink.Trim()] = Common.GetHyperlink(ref doc, dataPart, paragraph, "", 1);
                            }
                        }
                    }
                    if (point.Elements<PtExtensionList>().Any())
                    {
                        PtExtensionList ext = point.Elements<PtExtensionList>().First();
                        // Matches by the suffix of the type name, so hyperlink elements of any
                        // namespace inside the extension list count, hover links included; the
                        // link itself is still requested with "OnClick".
                        if (ext.Descendants<OpenXmlElement>().Where(e => e.GetType().ToString().EndsWith("HyperlinkOnClick") || e.GetType().ToString().EndsWith("HyperlinkOnHover") || e.GetType().ToString().EndsWith("HyperlinkOnMouseHover")).Any())
                        {

                            string hlink = Common.GetHyperlink(ref doc, dataPart, ext, "OnClick", 1);
                            foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> jt in sdata)
                            {
                                // The point is tied to the first sdata key whose value equals its
                                // text; a point whose text matches no key adds nothing.
                                if (jt.Value.ToString() == point.InnerText)
                                {
                                    jdata[jt.Key + "_hlink"] = hlink;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            return jdata;
        }
        /// <summary>
        /// 獲取smartart指定Shape中的段落
        /// </summary>
        public static JObject GetSmartArtParagraphLink(ref PresentationDocument doc, int slideOrder, int tlx, int tly, int brx, int bry, int smartArtOrder, string text, int paraOrder)
        {
            // Returns "text" and "hlink" for the paraOrder-th matching paragraph, counting from 1,
            // in the first point whose text contains text; "text" is absent and "hlink" empty when
            // there is no such paragraph, and the object is empty without a data part.
            JObject jdata = new JObject();
            string hlink = "";
            Common.GetSlidePart(ref doc, slideOrder);
            DiagramDataPart dataPart = Common.GetSmartArtDataPart(ref doc, slideOrder, tlx, tly, brx, bry, smartArtOrder);
            if (dataPart != null)
            {
                DocumentFormat.OpenXml.Drawing.Diagrams.Point shape = null;
                foreach (DocumentFormat.OpenXml.Drawing.Diagrams.Point point in dataPart.DataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(pt => pt.InnerText != null))
                {
                    if (point.InnerText.Contains(text))
                    {
                        shape = point;
                        break;
                    }
                }
                if (shape != null)
                {
                    // Paragraphs are filtered by the same text, so paraOrder counts only matching
                    // paragraphs: with paraOrder 2, where the first and third of three paragraphs
                    // contain text, the third is taken.
                    IEnumerable<Paragraph> paragraphs = shape.Descendants<Paragraph>().Where(p => p.InnerText.Contains(text));
                    if (paragraphs.Count() >= paraOrder)
                    {
                        Paragraph paragraph = paragraphs.ElementAt(paraOrder - 1);
                        IEnumerable<Run> runs = paragraph.Elements<Run>().Where(r => r.Descendants<HyperlinkOnClick>().Any());
                        string ptext = "";
                        string rid = "";
                        string rAction = "";
                        bool isFirst = true;
                        foreach (Run run in runs)
                        {
                            HyperlinkOnClick hlc = run.Descendants<HyperlinkOnClick>().First();
                            if (isFirst)
                            {
                                rid = hlc.Id?.ToString();
                                rAction = hlc.Action?.ToString();
                                ptext += run.InnerText;
                                isFirst = false;
                            }
                            else
                            {
                                if (rid == hlc.Id && rAction == hlc.Action)
                                {
                                    ptext += run.InnerText;
                                }
                            }

                        }
                        // text holds only the joined hyperlinked runs, not the whole paragraph,
                        // and is empty when the paragraph has no on-click link.
                        jdata.Add("text", ptext.Trim());
                        hlink += Common.GetHyperlink(ref doc, dataPart, paragraph, "", 1);
                    }
                }
                jdata.Add("hlink", hlink);
            }
            return jdata;
        }

        /// <summary>
        /// 獲取章節資訊
        /// </summary>
        public static JObject GetSectionSetting(ref PresentationDocument doc, List<int> sectionOrders)
        {
            // For each section number requested, counting from 1, "N_section_name" holds the
            // section name and "N" holds the sorted zero-based positions of its slides in the
            // slide list, each followed by ";", e.g. "0;1;4;"; numbers past the last section get
            // empty strings.
            JObject jdata = new JObject();
            DocumentFormat.OpenXml.Presentation.Presentation presentation = doc.PresentationPart.Presentation;
            var slides = presentation.SlideIdList?.Elements<SlideId>().ToList();
            if (slides != null)
            {
                // Sections are read only from the first presentation extension; with no slide list
                // or no section list the result stays empty.
                var sectionList = presentation.PresentationExtensionList?.Elements<PresentationExtension>()?.FirstOrDefault()?.Elements<SectionList>()?.FirstOrDefault();
                var sections = sectionList?.Elements<Section>();
                if (sections != null)
                {
                    foreach (int sectionOrder in sectionOrders)
                    {
                        if (sections.Count() >= sectionOrder)
                        {
                            Section section = sections.ElementAt(sectionOrder - 1);
                            jdata.Add(sectionOrder.ToString() + "_section_name", section.Name.ToString());
                            IEnumerable<SectionSlideIdListEntry> sectionIds = section.SectionSlideIdList.Elements<SectionSlideIdListEntry>();
                            List<int> sids = new List<int>() { };
                            foreach (SectionSlideIdListEntry sectionId in sectionIds)
                            {
                                // Section entries are matched to slides by slide id, and an entry
                                // with no matching slide is skipped.
                                SlideId sid = slides.Where(sId => sId.Id == sectionId.Id).FirstOrDefault();
                                if (sid != null)
                                {
                                    sids.Add(slides.IndexOf(sid));
                                }
                            }
                            sids.Sort();
                            string sectionSlisdes = "";
                            foreach (int s in sids)
                            {
                                sectionSlisdes += s.ToString() + ";";
                            }
                            // JObject.Add throws when the key already exists, so a section number
                            // listed twice in sectionOrders fails on its second pass.
                            jdata.Add(sectionOrder.ToString(), sectionSlisdes);
                        }
                        else
                        {
                            jdata.Add(sectionOrder.ToString(), "");
                            jdata.Add(sectionOrder.ToString() + "_section_name", "");
                        }
                    }
                }
            }
            return jdata;
        }
    }
}
