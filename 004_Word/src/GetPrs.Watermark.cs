/*
 * Reads the requested properties of watermark shapes from a header or, failing that, a footer.
 * Both are looked up through Common with the same key, index and watermark type. Each VML shape
 * found contributes its inline style string, through Common.GetStylesFromString, and its child
 * attributes, through Common.GetChildAttributes, to one shared JSON object.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System.Collections.Generic;
using System.Linq;

namespace Word
{
    public partial class GetPrs
    {
        /// <summary>
        /// 获取水印属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key"></param>
        /// <param name="para_index"></param>
        /// <param name="type">水印类型，图片还是文本</param>
        /// <param name="ele_list">需要获取的属性名列表</param>
        /// <returns>返回一个JObject对象，是由属性名和属性值组成的键值对集合</returns>
        public static JObject GetWatermarkProperties(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, string para_key, int para_index, string type, List<string> ele_list)
        {
            JObject prs_obj = new JObject();
            // Both header and footer are looked up before either is checked; the footer is used
            // only when the header is missing or has no shapes.
            Header header = Common.GetHeader(ref doc, para_key, para_index, type);
            Footer footer = Common.GetFooter(ref doc, para_key, para_index, type);
            if (header != null && header.Descendants<Shape>().Any())
            {
                foreach (var shape in header.Descendants<Shape>())
                {
                    if (shape.Style != null)
                    {
                        // The VML style attribute is one delimited string, so it is handed to a
                        // parser along with the shape's element name instead of being read as
                        // separate attributes.
                        Common.GetStylesFromString(shape.LocalName, shape.Style.ToString(), ele_list, ref prs_obj);
                    }

                    // Every shape in the header writes into the same object, so when several
                    // shapes supply the same key, the later shape's value is what remains.
                    Common.GetChildAttributes(shape, ele_list, ref prs_obj, 1);
                }
            }
            else if (footer != null && footer.Descendants<Shape>().Any())
            {
                foreach (var shape in footer.Descendants<Shape>())
                {
                    if (shape.Style != null)
                    {
                        Common.GetStylesFromString(shape.LocalName, shape.Style.ToString(), ele_list, ref prs_obj);
                    }

                    Common.GetChildAttributes(shape, ele_list, ref prs_obj, 1);
                }
            }
            return prs_obj;
        }
    }
}
