/*
 * Wraps an Open XML Drawing for read-only queries. Its name comes from the docProperties element
 * and its width from the extent element. GetAll collects every Drawing in the main document body,
 * and IsTextBox classifies one by its name alone.
 */
using System;
using System.Collections.Generic;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;


namespace Word.Utils
{
    //只读 Drawing
    public class MyDrawing : MyOpenXmlElement
    {
        public MyDrawing(Drawing drawing) : base(drawing)
        {
        }

        public string Name
        {
            get
            {
                return this.FirstElement<DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties>().Value("name");
            }
        }

        public double Width
        {
            get
            {
                // The cx value is in EMUs, at 360000 per centimetre, so cx 1800000 gives 5.0 cm,
                // rounded to two decimal places.
                return Math.Round((Common.String2Double(this.Element("extent").Value("cx")) / 360000.0),2);
            }
        }

        public static List<MyDrawing> GetAll(ref WordprocessingDocument doc)
        {
            List<MyDrawing> drawings = new List<MyDrawing>();
            foreach (var drawing in doc.MainDocumentPart.Document.Body.Descendants<Drawing>())
            {
                drawings.Add(new MyDrawing(drawing));
            }
            return drawings;
        }

        public bool IsTextBox()
        {
            // Detection rests only on the shape name containing the Chinese or the English default
            // text-box name, so a text box with neither in its name is not recognized.
            return (this.Name.Contains("文本框") || this.Name.Contains("Text Box"));
        }
    }
}
