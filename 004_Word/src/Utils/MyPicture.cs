/*
 * Wraps a picture element together with the document it came from. Its width and height in
 * centimetres come from the transform extents, and its image hash comes from the embedded image.
 * The document is kept because the image bytes live in a separate part that is reached by
 * relationship id.
 */
using System;
using System.Collections.Generic;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Pictures;
using DocumentFormat.OpenXml.Packaging;


namespace Word.Utils
{
    //只读 Pic
    public class MyPicture : MyOpenXmlElement
    {
        public MyPicture(ref WordprocessingDocument doc,Picture pic) : base(pic)
        {
            doc_ = doc;
        }

        public double Width
        {
            get
            {
                // Extents are in EMUs at 360000 per centimetre, so cx 1800000 gives 5.0 cm and cy
                // 720000 gives 2.0 cm.
                return Math.Round(Common.String2Double(this.Element("xfrm").Element("ext").Value("cx")) / 360000.0, 2);
            }
        }

        public double Height
        {
            get
            {
                return Math.Round(Common.String2Double(this.Element("xfrm").Element("ext").Value("cy")) / 360000.0, 2);
            }
        }

        public string ImageHash
        {
            get
            {
                // The blip's embed attribute holds a relationship id into the main document part.
                // Without an id, the result is an empty string and the document is never touched.
                string picr_Id = this.Element("blip").Value("embed");
                if(picr_Id != string.Empty)
                {
                    var iPart = (ImagePart)doc_.MainDocumentPart.GetPartById(picr_Id);
                    if(iPart != null)
                    {
                        // The hash is computed from the referenced image part rather than from
                        // anything inside the picture element.
                        return Common.GetImageHash(iPart);
                    }
                }
                return "";
            }
        }

        public static List<MyPicture> GetAll(ref WordprocessingDocument doc)
        {
            List<MyPicture> pics = new List<MyPicture>();
            foreach (var pic in doc.MainDocumentPart.Document.Body.Descendants<Picture>())
            {
                pics.Add(new MyPicture(ref doc,pic));
            }
            return pics;
        }

        private WordprocessingDocument doc_;
    }
}
