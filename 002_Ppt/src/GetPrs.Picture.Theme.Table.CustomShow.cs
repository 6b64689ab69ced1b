/*
 * Reads a PresentationDocument and returns JObject summaries of pictures, theme names, tables,
 * table cells and custom shows. Picture and table queries first find a slide, layout or master
 * through the Common helpers. They then pick elements by a bounding box or a 1-based order and
 * pass a shared body object by ref to Common.GetAllAttributes. Most methods end the same way: a
 * non-null attrs list copies only the named keys from body into a new object, and a null list
 * returns body whole. Every method is static and keeps no state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;

namespace Ppt
{
    public partial class GetPrs
    {
         /// <summary>
         /// Returns details of the first picture on the slide at slideOrder that lies wholly inside
         /// the box from (tlx, tly) to (brx, bry). Coordinates are compared in the same units as
         /// the picture's Transform2D offset and extents. With no slide or no matching picture, the
         /// result is an empty object.
         /// </summary>
         public static JObject GetPicturePropertiesInSlide(ref PresentationDocument doc, int slideOrder, int tlx, int tly, int brx, int bry, List<string> attrs = null)
         {
             JObject jobj = new JObject();
             JObject body = new JObject();
             // A null slide part skips all picture work, so the method falls through to the attrs
             // projection with an empty body.
             var slidePart = Common.GetSlidePart(ref doc, slideOrder);
             if (slidePart != null)
             {
                 var pics = from pic in slidePart.Slide.CommonSlideData.ShapeTree.Elements<Picture>()
                            select pic;
                 List<Picture> listPic = new List<Picture>();
                 foreach (var pic in pics)
                 {
                     // Only pictures with both ShapeProperties and Transform2D are tested against
                     // the box. All others take the else branch.
                     if (pic.ShapeProperties != null && pic.ShapeProperties.Transform2D != null)
                     {
                         var offset = pic.ShapeProperties.Transform2D.Offset;
                         var extent = pic.ShapeProperties.Transform2D.Extents;
                         // The picture's whole rectangle must fit in the box. Example: a box
                         // (0,0)-(100,100) and a picture at offset (10,20) with extents (50,90)
                         // give 10>=0, 20>=0, 10+50=60<=100, but 20+90=110>100, so the picture is
                         // rejected.
                         if (int.Parse(offset.X.ToString()) >= tlx
                             && int.Parse(offset.Y.ToString()) >= tly
                             && int.Parse(offset.X.ToString()) + int.Parse(extent.Cx.ToString()) <= brx
                             && int.Parse(offset.Y.ToString()) + int.Parse(extent.Cy.ToString()) <= bry)
                         {
                             listPic.Add(pic);
                         }
                     }
                     else
                     {
                         // A picture without a position cannot be tested, so it is counted as
                         // inside the box. It can then be chosen ahead of a positioned picture
                         // that comes later in the shape tree.
                         listPic.Add(pic);
                     }
                 }
                 // Only the first match in shape-tree order is described; later matches are
                 // ignored.
                 if (listPic.Any())
                 {
                     Common.GetAllAttributes(listPic.First(), listPic.First().LocalName, ref body);

                     if (listPic.First().BlipFill != null)
                     {
                         // The Blip's Embed value is a relationship id, so it is resolved against
                         // this slide's part to reach the image data that is hashed.
                         var embed = listPic.First().BlipFill.Blip.Embed.ToString();
                         ImagePart imagePart = (ImagePart)slidePart.GetPartById(embed);
                         body.Add("image_hash", Common.GetImageHash(imagePart));
                     }
                     // The hyperlink is looked up through the same slide part that owns the
                     // picture's relationships. It is added only when non-empty.
                     var hlink = Common.GetHyperlink(ref doc, slidePart, listPic.First(), "", 1);
                     if (hlink.Length > 0)
                     {
                         // The key carries the slide order as a prefix, so slide 3 yields
                         // "3_hlink". The layout and master variants use a plain "hlink" key.
                         body.Add(slideOrder.ToString() + "_hlink", hlink);
                     }
                 }
             }

             // Requested keys missing from body are skipped silently. An empty attrs list
             // therefore returns an empty object rather than the full body.
             if (attrs != null)
             {
                 foreach (string attr in attrs)
                 {
                     if (body[attr] != null)
                     {
                         jobj.Add(attr, body[attr]);
                     }
                 }
                 return jobj;
             }
             else
             {
                 return body;
             }
         }

         public static JObject GetPicturePropertiesInSlideLayout(ref PresentationDocument doc, 
                                                                List<string> themeNames,
                                                                string formatName,
                                                                int topLeftX, int topLeftY, int bottomRightX, int bottomRightY, List<string> attrs = null)
         {
             JObject jobj = new JObject();
             JObject body = new JObject();
             // The layout is chosen by theme names and a format name instead of a slide. The box
             // filter and the first-match rule are the same as in the slide variant.
             var slideLayout = Common.GetSlideLayout(ref doc, themeNames, formatName);
             if (slideLayout != null)
             {
                 var pics = from pic in slideLayout.CommonSlideData.ShapeTree.Elements<Picture>()
                            select pic;
                 List<Picture> listPic = new List<Picture>();
                 foreach (var pic in pics)
                 {
                     if (pic.ShapeProperties != null && pic.ShapeProperties.Transform2D != null)
                     {
                         var offset = pic.ShapeProperties.Transform2D.Offset;
                         var extent = pic.ShapeProperties.Transform2D.Extents;
                         if (int.Parse(offset.X.ToString()) >= topLeftX
                             && int.Parse(offset.Y.ToString()) >= topLeftY
                             && int.Parse(offset.X.ToString()) + int.Parse(extent.Cx.ToString()) <= bottomRightX
                             && int.Parse(offset.Y.ToString()) + int.Parse(extent.Cy.ToString()) <= bottomRightY)
                         {
                             listPic.Add(pic);
                         }
                     }
                     else
                     {
                         listPic.Add(pic);
                     }
                 }
                 if (listPic.Any())
                 {
                     Common.GetAllAttributes(listPic.First(), listPic.First().LocalName, ref body);

                     if (listPic.First().BlipFill != null)
                     {
                         var embed = listPic.First().BlipFill.Blip.Embed.ToString();
                         // Relationship ids are local to a part, so the embed id is resolved on
                         // the layout's own part, not on a slide.
                         ImagePart imagePart = (ImagePart)slideLayout.SlideLayoutPart.GetPartById(embed);
                         body.Add("image_hash", Common.GetImageHash(imagePart));
                     }
                     var hlink = Common.GetHyperlink(ref doc, slideLayout.SlideLayoutPart, listPic.First(), "", 1);
                     if (hlink.Length > 0)
                     {
                         // This key has no slide prefix, unlike the slide variant's result.
                         body.Add("hlink", hlink);
                     }
                 }
             }

             if (attrs != null)
             {
                 foreach (string attr in attrs)
                 {
                     if (body[attr] != null)
                     {
                         jobj.Add(attr, body[attr]);
                     }
                 }
                 return jobj;
             }
             else
             {
                 return body;
             }
         }

         public static JObject GetPicturePropertiesInSlideLayout(ref PresentationDocument doc, int slideOrder, int topLeftX, int topLeftY, int bottomRightX, int bottomRightY, List<string> attrs = null)
         {
             JObject jobj = new JObject();
             JObject body = new JObject();
             // This overload reaches the layout through the slide at slideOrder. Its output keys
             // match the theme-name overload, so callers can read either result the same way.
             var slideLayout = Common.GetSlideLayout(ref doc, slideOrder);
             if (slideLayout != null)
             {
                 var pics = from pic in slideLayout.CommonSlideData.ShapeTree.Elements<Picture>()
                            select pic;
                 List<Picture> listPic = new List<Picture>();
                 foreach (var pic in pics)
                 {
                     if (pic.ShapeProperties != null && pic.ShapeProperties.Transform2D != null)
                     {
                         var offset = pic.ShapeProperties.Transform2D.Offset;
                         var extent = pic.ShapeProperties.Transform2D.Extents;
                         if (int.Parse(offset.X.ToString()) >= topLeftX
                             && int.Parse(offset.Y.ToString()) >= topLeftY
                             && int.Parse(offset.X.ToString()) + int.Parse(extent.Cx.ToString()) <= bottomRightX
                             && int.Parse(offset.Y.ToString()) + int.Parse(extent.Cy.ToString()) <= bottomRightY)
                         {
                             listPic.Add(pic);
                         }
                     }
                     else
                     {
                         listPic.Add(pic);
                     }
                 }
                 if (listPic.Any())
                 {
                     Common.GetAllAttributes(listPic.First(), listPic.First().LocalName, ref body);

                     if (listPic.First().BlipFill != null)
                     {
                         var embed = listPic.First().BlipFill.Blip.Embed.ToString();
                         ImagePart imagePart = (ImagePart)slideLayout.SlideLayoutPart.GetPartById(embed);
                         body.Add("image_hash", Common.GetImageHash(imagePart));
                     }
                     var hlink = Common.GetHyperlink(ref doc, slideLayout.SlideLayoutPart, listPic.First(), "", 1);
                     if (hlink.Length > 0)
                     {
                         body.Add("hlink", hlink);
                     }
                 }
             }

             if (attrs != null)
             {
                 foreach (string attr in attrs)
                 {
                     if (body[attr] != null)
                     {
                         jobj.Add(attr, body[attr]);
                     }
                 }
                 return jobj;
             }
             else
             {
                 return body;
             }
         }

         /// <summary>
         /// Unlike the slide and layout variants, this requires ShapeProperties, and a picture
         /// without them is skipped, not matched. A picture without Transform2D is skipped too.
         /// </summary>
         public static JObject GetPicturePropertiesInSlideMaster(ref PresentationDocument doc,
                                                                    List<string> themeNames,
                                                                    int topLeftX, int topLeftY, int bottomRightX, int bottomRightY, List<string> attrs = null)
         {
             JObject jobj = new JObject();
             JObject body = new JObject();
             // A null master leaves body empty, and the attrs projection still runs.
             var slideMaster = Common.GetSlideMaster(ref doc, themeNames);
             if (slideMaster != null)
             {
                 var pics = from pic in slideMaster.CommonSlideData.ShapeTree.Elements<Picture>()
                            select pic;

                 foreach (var pic in pics)
                 {
                     if (pic.ShapeProperties != null && pic.ShapeProperties.Transform2D != null)
                     {
                         var offset = pic.ShapeProperties.Transform2D.Offset;
                         var extent = pic.ShapeProperties.Transform2D.Extents;
                         if (int.Parse(offset.X.ToString()) >= topLeftX
                             && int.Parse(offset.Y.ToString()) >= topLeftY
                             && int.Parse(offset.X.ToString()) + int.Parse(extent.Cx.ToString()) <= bottomRightX
                             && int.Parse(offset.Y.ToString()) + int.Parse(extent.Cy.ToString()) <= bottomRightY)
                         {
                             // Attributes are collected inside the loop for the matching picture
                             // itself. No list of matches is built first.
                             Common.GetAllAttributes(pic, pic.LocalName, ref body);

                             if (pic.BlipFill != null)
                             {
                                 var embed = pic.BlipFill.Blip.Embed.ToString();
                                 ImagePart imagePart = (ImagePart)slideMaster.SlideMasterPart.GetPartById(embed);
                                 body.Add("image_hash", Common.GetImageHash(imagePart));
                             }
                             var hlink = Common.GetHyperlink(ref doc, slideMaster.SlideMasterPart, pic, "", 1);
                             if (hlink.Length > 0)
                             {
                                 body.Add("hlink", hlink);
                             }
                             // Breaking here keeps the result to the first match. Without it, a
                             // second match would add attributes on top of the first, and the
                             // repeated "image_hash" Add would throw because the key already
                             // exists.
                             break;
                         }
                     }
                 }
             }

             if (attrs != null)
             {
                 foreach (string attr in attrs)
                 {
                     if (body[attr] != null)
                     {
                         jobj.Add(attr, body[attr]);
                     }
                 }
                 return jobj;
             }
             else
             {
                 return body;
             }
         }

        /// <summary>
        /// Maps each slide order, as a string key, to the name of the theme reached through that
        /// slide's layout and master. Slide orders must not repeat, because JObject.Add throws on a
        /// key already present.
        /// </summary>
        public static JObject GetThemeOfSlide(ref PresentationDocument doc, List<int> slideOrders)
        {
            JObject jobj = new JObject();
            foreach(int slideOrder in slideOrders)
            {
                var slidePart = Common.GetSlidePart(ref doc, slideOrder);
                ThemePart themePart = null;
                // Each step of the slide, layout, master and theme chain is checked. A slide
                // missing any link is left out of the result instead of stopping the loop.
                if (slidePart != null)
                    if (slidePart.SlideLayoutPart != null)
                        if (slidePart.SlideLayoutPart.SlideMasterPart != null)
                            themePart = slidePart.SlideLayoutPart.SlideMasterPart.ThemePart;
                if (themePart != null)
                {
                    A.Theme theme = themePart.Theme;
                    // Example: if slide 2 uses a master whose theme name is "Office Theme", the
                    // result gains "2": "Office Theme".
                    jobj.Add(slideOrder.ToString(), theme.Name.ToString());
                }
            }
            return jobj;
        }

        /// <summary>
        /// Here slideOrder counts only the slides whose shape-tree text contains text, starting at
        /// 1. Example: if slides 2, 5 and 7 contain the text, slideOrder 2 selects slide 5. The
        /// theme name is then returned under "theme_name".
        /// </summary>
        public static JObject GetThemeOfSlide(ref PresentationDocument doc, string text, int slideOrder)
        {
            JObject jobj = new JObject();
            List<SlidePart> listSlidePart = new List<SlidePart>();
            if (doc.PresentationPart.Presentation.SlideIdList != null)
            {
                var slideIds = doc.PresentationPart.Presentation.SlideIdList.Elements<SlideId>();
                if (slideIds != null)
                {
                    foreach (SlideId slideId in slideIds)
                    {
                        SlidePart slidePart = (SlidePart)doc.PresentationPart.GetPartById(slideId.RelationshipId);
                        // InnerText joins all text in the shape tree, so a match can span several
                        // runs inside one shape.
                        if (slidePart != null && slidePart.Slide.CommonSlideData.ShapeTree.InnerText.Contains(text))
                        {
                            listSlidePart.Add(slidePart);
                        }
                    }
                }
            }
            // If fewer slides match than slideOrder asks for, the object comes back empty.
            if (listSlidePart.Count() >= slideOrder)
            {
                // The layout and master are not null-checked on this path. Only the theme part is
                // checked before the theme name is read.
                var slideLayoutPart = listSlidePart.ElementAt(slideOrder - 1).SlideLayoutPart;
                if (slideLayoutPart.SlideMasterPart.ThemePart != null)
                {
                    A.Theme theme = slideLayoutPart.SlideMasterPart.ThemePart.Theme;
                    jobj.Add("theme_name", theme.Name.ToString());
                }
            }
            return jobj;
        }

         /// <summary>
         /// Describes the table that Common.GetGraphicFrameOfTable finds from the slide order,
         /// text, box and table order. The result holds row and grid-column counts, each column
         /// width and per-cell attributes. If no frame is found, an empty object is returned
         /// whatever attrs holds.
         /// </summary>
         public static JObject GetTablePropertiesInSlide(ref PresentationDocument doc, int slideOrder, string text, 
                                                     int tlx, int tly, int brx, int bry, 
                                                     int tableOrder, List<string> attrs)
         {
             JObject jobj = new JObject();
             JObject body = new JObject();
             GraphicFrame graphicFrame = Common.GetGraphicFrameOfTable(ref doc, slideOrder, text, tlx, tly, brx, bry, tableOrder);
             if (graphicFrame != null)
             {
                 // Only the first table inside the frame is read.
                 A.Table firstTable = graphicFrame.Descendants<A.Table>().First();
                 body.Add("tbl_tr_cnt", firstTable.Elements<A.TableRow>().Count());
                 // Rows are counted as direct children of the table. Grid columns are counted
                 // among all descendants.
                 body.Add("tbl_gridCol_cnt", firstTable.Descendants<A.GridColumn>().Count());
                 var gridCols = firstTable.TableGrid.Elements<A.GridColumn>();
                 for (int i = 1; i <= gridCols.Count(); ++i)
                 {
                     // Widths are numbered from 1, so a three-column grid yields gridCol1,
                     // gridCol2 and gridCol3.
                     body.Add("gridCol" + i.ToString(), gridCols.ElementAt(i - 1).Width.ToString());
                 }

                 if (firstTable.TableProperties != null)
                 {
                     Common.GetAllAttributes(firstTable.TableProperties, firstTable.TableProperties.LocalName, ref body);
                 }
                 var tableRows = firstTable.Elements<A.TableRow>();
                 for (int i = 1; i <= tableRows.Count(); ++i)
                 {
                     A.TableRow tr = tableRows.ElementAt(i - 1);
                     for (int n = 1; n <= tr.Elements<A.TableCell>().Count(); ++n)
                     {
                         A.TableCell tc = tr.Elements<A.TableCell>().ElementAt(n - 1);
                         // Cell keys combine the 1-based row and cell positions with the element's
                         // local name, so row 2, cell 3 gets the prefix "2_3tc". This keeps
                         // same-named attributes of different cells apart.
                         Common.GetAllAttributes(tc, i.ToString() + "_" + n.ToString() + tc.LocalName, ref body);
                     }
                 }
                 // With attrs the projection is returned at the end; without attrs, body is
                 // returned directly from inside this block.
                 if (attrs != null)
                 {
                     foreach (string attr in attrs)
                     {
                         if (body[attr] != null)
                         {
                             jobj.Add(attr, body[attr]);
                         }
                     }
                 }
                 else
                 {
                     return body;
                 }
             }

             return jobj;
        }

         /// <summary>
         /// Collects attributes for the cells in the inclusive 1-based range rowStart..rowEnd by
         /// colStart..colEnd of one table. tableOrder counts only the graphic frames on the slide
         /// that contain a table. Cell keys use the same row_column prefix as
         /// GetTablePropertiesInSlide.
         /// </summary>
         public static JObject GetTableCellProperties(ref PresentationDocument doc, int slideOrder, int tableOrder,
                                                    int rowStart, int colStart, int rowEnd, int colEnd, List<string> attrs)
         {
             JObject jobj = new JObject();
             JObject body = new JObject();
             Slide slide = Common.GetSlide(ref doc, slideOrder);
             if (slide != null)
             {
                 // Graphic frames holding charts or other content are filtered out here, so
                 // tableOrder 2 means the second frame that contains a table.
                 var graphicFrames = slide.CommonSlideData.ShapeTree.Elements<DocumentFormat.OpenXml.Presentation.GraphicFrame>()
                                     .Where(gf => gf.Descendants<A.Table>().Any());
                 if (graphicFrames.Count() >= tableOrder)
                 {
                     // Within the chosen frame only the first table is used.
                     A.Table firstTable = graphicFrames.ElementAt(tableOrder-1).Descendants<A.Table>().FirstOrDefault();

                     if (firstTable != null)
                     {
                         var tableRows = firstTable.Elements<A.TableRow>();

                         // Positions past the table's end are skipped, not reported as errors.
                         // Example: rows 2..4 on a three-row table read rows 2 and 3. A start
                         // greater than its end reads nothing.
                         for (int i = rowStart; i <= rowEnd; ++i)
                         {
                             if (i <= tableRows.Count())
                             {
                                 A.TableRow tr = tableRows.ElementAt(i - 1);
                                 for (int n = colStart; n <= colEnd; ++n)
                                 {
                                     // The column bound is checked per row, so a row with fewer
                                     // cells contributes only the cells it has.
                                     if (n <= tr.Elements<A.TableCell>().Count())
                                     {
                                         A.TableCell tc = tr.Elements<A.TableCell>().ElementAt(n - 1);
                                         Common.GetAllAttributes(tc, i.ToString() + "_" + n.ToString() + tc.LocalName, ref body);
                                     }
                                 }
                             }
                         }
                     }
                 }
             }

             if (attrs != null)
             {
                 foreach (string attr in attrs)
                 {
                     if (body[attr] != null)
                     {
                         jobj.Add(attr, body[attr]);
                     }
                 }
                 return jobj;
             }
             else
             {
                 return body;
             }
         }

         /// <summary>
         /// Finds the first custom show whose name exactly equals customShowName. It returns the
         /// file names of that show's slides, joined in show order under "slideName". With no such
         /// show, the object has no keys.
         /// </summary>
         public static JObject GetCustomShow(ref PresentationDocument doc, string customShowName)
         {
             JObject jobj = new JObject();
             var part = doc.PresentationPart;
             var prs = part.Presentation;
             CustomShow cs = null;
             if (prs.CustomShowList != null)
             {
                 foreach (CustomShow csTemp in prs.CustomShowList.Elements<CustomShow>())
                 {
                     // The comparison is ordinal and case-sensitive. Only the first show with the
                     // name is used.
                     if (csTemp.Name.ToString() == customShowName)
                     {
                         cs = csTemp;
                         break;
                     }
                 }
             }
             if (cs != null)
             {
                 // Each entry's Id is a relationship id on the presentation part. An id that
                 // resolves to something other than a slide part is skipped.
                 var slides = cs.Descendants<SlideListEntry>();
                 string fileName = "";
                 foreach (var slide in slides)
                 {
                     var slidePart = part.GetPartById(slide.Id.ToString()) as SlidePart;
                     if (slidePart != null)
                     {
                         // Only the last segment of the part URI is kept. Example: slides whose
                         // URIs end in slide2.xml and slide5.xml give "slide2.xmlslide5.xml", with
                         // no separator between names.
                         var slideUri = slidePart.Uri.ToString().Split('/');
                         fileName += slideUri.Last();
                     }
                 }
                 // A show that exists but lists no slides still adds the key, with an empty string
                 // as its value.
                 jobj.Add("slideName", fileName);
             }

             return jobj;
         }

    }
}
