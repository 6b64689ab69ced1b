/*
 * Reads properties from the notes page of a slide and from a slide's theme, and returns them as
 * JSON objects. The picture lookup collects the pictures on the notes page that lie inside a
 * rectangle, takes the one at a 1-based position, flattens its attributes with
 * Common.GetAllAttributes and adds a hash of its image. An optional attribute list then narrows
 * the result to those keys. The color scheme lookup walks each listed slide up to its theme and
 * merges the non-empty scheme attributes under keys that carry the slide order.
 */
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing.Diagrams;
using DocumentFormat.OpenXml;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using PresentationControl = DocumentFormat.OpenXml.Presentation.Control;
using Table = DocumentFormat.OpenXml.Drawing.Table;
using Picture = DocumentFormat.OpenXml.Presentation.Picture;
using Offset = DocumentFormat.OpenXml.Drawing.Offset;
using Extents = DocumentFormat.OpenXml.Drawing.Extents;
using ColorScheme = DocumentFormat.OpenXml.Drawing.ColorScheme;

namespace Ppt
{
    public partial class GetPrs
    {
        /// <summary>
        /// 获取某备注页特定区域的图片属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrder"></param>
        /// <param name="tlx"></param>
        /// <param name="tly"></param>
        /// <param name="brx"></param>
        /// <param name="bry"></param>
        /// <param name="pictureOrder"></param>
        /// <param name="attrs"></param>
        public static JObject GetPicturePropertiesInNotesSlide(ref PresentationDocument doc, int slideOrder, int tlx, int tly, int brx, int bry, int pictureOrder,List<string> attrs=null)
        {
            JObject result = new JObject();
            JObject properties = new JObject();

            // Each step of this chain is null-conditional, so a missing slide, notes part or notes
            // slide skips the search and leaves the properties empty.
            SlidePart slidePart = Common.GetSlidePart(ref doc, slideOrder);
            NotesSlidePart notesSlidePart = slidePart?.NotesSlidePart;
            NotesSlide notesSlide = notesSlidePart?.NotesSlide;
            if (notesSlide != null)
            {
                // Elements returns only direct children of the shape tree, so pictures nested
                // inside group shapes are not considered.
                var images = notesSlide.CommonSlideData.ShapeTree.Elements<Picture>();

                //先获取符合区域条件的图片s
                List<Picture> validPicList = new List<Picture>();
                foreach (Picture picture in images)
                {
                    if (picture.ShapeProperties?.Transform2D != null)
                    {
                        Offset offset = picture.ShapeProperties.Transform2D.Offset;
                        Extents pictureSize = picture.ShapeProperties.Transform2D.Extents;

                        // A picture matches only when its whole box fits inside the rectangle,
                        // with edges included; for example, offset (100,200) with size (50,60)
                        // fits the rectangle (0,0)-(150,260) because 150<=150 and 260<=260.
                        if (int.Parse(offset.X.ToString()) >= tlx && int.Parse(offset.Y.ToString()) >= tly
                            && (int.Parse(offset.X.ToString()) + int.Parse(pictureSize.Cx.ToString())) <= brx
                            && ((int.Parse(offset.Y.ToString()) + int.Parse(pictureSize.Cy.ToString())) <= bry))
                        {
                            validPicList.Add(picture);
                        }
                    }
                    //没有坐标信息的情况下，加入列表
                    else
                    {
                        // Pictures without a transform are kept whatever the rectangle is, so they
                        // also count toward pictureOrder.
                        validPicList.Add(picture);
                    }
                    
                }
                // pictureOrder is 1-based, so with three matches an order of 3 takes index 2, and
                // an order of 4 leaves the properties empty.
                if (validPicList.Count >= pictureOrder)
                {
                    var pic = validPicList.ElementAt<Picture>(pictureOrder - 1);
                    //读取图片属性
                    Common.GetAllAttributes(pic, pic.LocalName, ref properties);

                    if (pic.BlipFill != null)
                    {
                        //获取图片哈希
                        string pictureId = pic.BlipFill.Blip.Embed.ToString();
                        // The embed value is a relationship id, and it is resolved against the
                        // notes slide part because the image relationship belongs to that part.
                        ImagePart imagePart = (ImagePart)notesSlidePart.GetPartById(pictureId);
                        properties.Add("image_hash", Common.GetImageHash(imagePart));
                    }
                }
            }

            //返回属性
            if (attrs!=null)
            {
                // Requested keys that are not present are skipped silently, so an empty list
                // yields an empty object.
                foreach (string attr in attrs)
                {
                    if (properties[attr]!=null)
                    {
                        result.Add(attr, properties[attr]);
                    }
                }
                return result;
            }
            else
            {
                return properties;
            }
        }

        /// <summary>
        /// 获取一副幻灯片的主题
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="slideOrders"></param>
        public static JObject GetColorScheme(ref PresentationDocument doc, List<int> slideOrders)
        {
            JObject result = new JObject();
            foreach (int slideOrder in slideOrders)
            {
                //获取slide
                Slide slide = Common.GetSlide(ref doc, slideOrder);
                if (slide != null)
                {
                    JObject tmpProperties = new JObject();
                    // The scheme comes from the theme of the master behind this slide's own
                    // layout, so slides on different masters can give different schemes.
                    ColorScheme tmpColorScheme = slide.SlidePart.SlideLayoutPart.SlideMasterPart.ThemePart.Theme.ThemeElements.ColorScheme;
                    // Prefixing the slide order keeps keys from different slides apart; slide 3
                    // uses the prefix "3_clrScheme".
                    Common.GetAllAttributes(tmpColorScheme, slideOrder+"_"+tmpColorScheme.LocalName, ref tmpProperties);

                    foreach(var child in tmpProperties)
                    {
                        // Attributes whose value is an empty string are left out of the merged
                        // result.
                        if(child.Value.ToString().Length>0)
                        {
                            result.Add(child.Key, child.Value);
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Signature for property readers that need only the open document.
        /// </summary>
        public delegate JObject GetPropertiesDelegate(ref PresentationDocument doc);
    }
}
