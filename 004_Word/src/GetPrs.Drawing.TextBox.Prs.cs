/*
 * Gathers the requested properties of a drawing, the text box within it, its first paragraph and
 * its text body settings into one JSON object. It finds the drawing by type, text and index, and
 * then three readers fill the same object in turn: Common.GetDrawingProperties, the
 * paragraph-style reader and the body-property attribute reader.
 */
using DocumentFormat.OpenXml.Office.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;
using Wp = DocumentFormat.OpenXml.Wordprocessing;

namespace Word
{
    public partial class GetPrs
    {
        /// <summary>
        /// 获取Drawing属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="drawing_type">文本框，形状，图表，图片，SmartArt</param>
        /// <param name="drawing_index">文本框序号</param>
        /// <param name="ele_list">需要获取的属性名列表</param>
        /// <returns>返回一个JObject对象，是由属性名和属性值组成的键值对集合</returns>
        public static JObject GetDrawingTextBoxProperties(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, string drawing_type, string drawing_text, int drawing_index, List<string> ele_list)
        {
            JObject prs_obj = new JObject();
            // This overload of GetDrawing also takes the drawing text, so the drawing is picked by
            // type, text and index together.
            Wp.Drawing drawing = Common.GetDrawing(ref doc, drawing_type, drawing_text, drawing_index);
            if (drawing != null)
            {
                Common.GetDrawingProperties(drawing, ele_list, ref prs_obj);
                TextBoxContent content = drawing.Descendants<TextBoxContent>().FirstOrDefault();
                if (content != null && content.Elements<Paragraph>().Any())
                {
                    // Only the first paragraph of the text box feeds the paragraph-style
                    // properties, so formatting that differs in later paragraphs does not show up.
                    Paragraph p = content.Elements<Paragraph>().First();
                    Common.GetParagraphStyleProperties(ref doc, p, ele_list, ref prs_obj);
                }
                // These body properties belong to a Word 2010 drawing shape; a drawing without
                // them skips this step and keeps only the keys added above.
                DocumentFormat.OpenXml.Office2010.Word.DrawingShape.TextBodyProperties textBody = drawing.Descendants<DocumentFormat.OpenXml.Office2010.Word.DrawingShape.TextBodyProperties>().FirstOrDefault();
                if (textBody != null)
                {
                    Common.GetChildAttributes(textBody, ele_list, ref prs_obj, 1);
                }
            }
            return prs_obj;
        }
    }
}
