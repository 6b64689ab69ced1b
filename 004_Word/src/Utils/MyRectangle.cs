/*
 * Wraps VML rectangle and rounded-rectangle shapes for read-only queries. Size comes from the
 * style attribute in points, colors and the fill and stroke flags come from attributes, and stroke
 * details come from the first stroke descendant. MyRoundRectangle reuses every getter by storing
 * its element directly. Each class has a GetAll that collects its own shape type from the main
 * document body.
 */
using System.Collections.Generic;

using Newtonsoft.Json.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Vml;

namespace Word.Utils
{
    //只读 Rectangle，即矩形
    public class MyRectangle : MyOpenXmlElement
    {
        public MyRectangle(Rectangle rect):base(rect)
        {
        }

        //宽(磅)
        public double Width
        {
            get
            {
                // Reads the width key that the style parser produces from the style attribute,
                // then converts that text to a number.
                return Common.String2Double(this.GetStyle("style_width"));
            }
        }

        //高(磅)
        public double Height
        {
            get
            {
                return Common.String2Double(this.GetStyle("style_height"));
            }
        }

        public string FillColor
        {
            get
            {
                return this.Value("fillcolor");
            }
        }

        public string StrokeColor
        {
            get
            {
                // Taken from the first stroke descendant; without one, the result is an empty
                // string, as it is for dashstyle below.
                return this.Element("stroke").Value("color");
            }
        }

        public string StrokeDashStyle
        {
            get
            {
                return this.Element("stroke").Value("dashstyle");
            }
        }

        /// <summary>
        /// 是否填充
        /// </summary>
        public bool IsFilled()
        {
            // Only the exact value "t" counts as filled. A missing filled attribute reads as an
            // empty string and so gives false; IsStroked follows the same rule.
            return Value("filled") == "t";
        }

        /// <summary>
        /// 是否绘制边框
        /// </summary>
        public bool IsStroked()
        {
            return Value("stroked") == "t";
        }

        public static List<MyRectangle> GetAll(ref WordprocessingDocument doc)
        {
            List<MyRectangle> rects = new List<MyRectangle>();
            foreach (var rect in doc.MainDocumentPart.Document.Body.Descendants<Rectangle>())
            {
                rects.Add(new MyRectangle(rect));
            }
            return rects;
        }
    }

    //只读 RoundRect，即圆角矩形
    public class MyRoundRectangle : MyRectangle
    {
        /// <summary>
        /// The base constructor accepts only a VML Rectangle, and RoundRectangle is a separate
        /// type, so null is passed and the field is set afterwards. The inherited getters then read
        /// the rounded rectangle's own attributes.
        /// </summary>
        public MyRoundRectangle(RoundRectangle rect):base(null)
        {
            this.element_ = rect;
        }

        public static List<MyRoundRectangle> GetAll(ref WordprocessingDocument doc)
        {
            List<MyRoundRectangle> rects = new List<MyRoundRectangle>();
            foreach (var rect in doc.MainDocumentPart.Document.Body.Descendants<RoundRectangle>())
            {
                rects.Add(new MyRoundRectangle(rect));
            }
            return rects;
        }
    }
}
