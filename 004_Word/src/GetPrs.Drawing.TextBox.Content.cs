/*
 * Returns the plain text of the first text-box content found inside a drawing, which is picked by
 * type and index through Common.GetDrawing.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System.Linq;
using Wp = DocumentFormat.OpenXml.Wordprocessing;

namespace Word
{
    public partial class GetPrs
    {
        /// <summary>
        /// 获取Drawing内容控件的内容
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="drawing_type">文本框，形状，图表，图片，SmartArt</param>
        /// <param name="drawing_index">文本框序号</param>
        /// <returns></returns>
        public static JObject GetDrawingTextBoxContent(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, string drawing_type, int drawing_index)
        {
            JObject prs_obj = new JObject();
            Drawing drawing = Common.GetDrawing(ref doc, drawing_type, drawing_index);
            if (drawing != null && drawing.Descendants<TextBoxContent>().Any())
            {
                // Inner text joins the text of every paragraph in the text box without separators,
                // and only the first text-box content is read when there are several.
                prs_obj.Add("content", drawing.Descendants<TextBoxContent>().First().InnerText);
            }
            return prs_obj;
        }
    }
}
