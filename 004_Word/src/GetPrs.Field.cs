/*
 * Reads field codes and field results from paragraphs and returns them in JSON objects. Each
 * single-paragraph method finds its paragraph with Common.GetParagraph in text-match mode, using a
 * key and an index. It then hands the paragraph to a matching Common helper: either by field
 * result, by field index or over all fields. The two batch methods repeat the all-fields lookup
 * for every key and index pair in an input object, keyed by the paragraph key.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;

namespace Word
{
    public partial class GetPrs
    {
        /// <summary>
        /// 获取文档段落的域(Field)的域代码
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key"></param>
        /// <param name="para_index"></param>
        /// <param name="field_result">域结果</param>
        /// <returns></returns>
        public static JObject GetParagraphFieldCodes(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, string para_key, int para_index, string field_result)
        {
            JObject prs_obj = new JObject();
            // Paragraphs are matched by text against para_key, and para_index chooses among the
            // matches; if none is found, an empty object is returned.
            Paragraph para = Common.GetParagraph(ref doc, para_key, para_index, Common.MatchMode.Text);
            if (para != null)
            {
                // This overload picks the field whose displayed result matches field_result and
                // returns its codes under "field_codes".
                prs_obj.Add("field_codes", Common.GetParagraphFieldCodes(para, field_result));
            }
            return prs_obj;
        }


        /// <summary>
        /// 获取文档段落的域(Field)的域代码
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key"></param>
        /// <param name="para_index"></param>
        /// <param name="field_index">域序号</param>
        /// <returns></returns>
        public static JObject GetParagraphFieldCodes(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, string para_key, int para_index, int field_index)
        {
            JObject prs_obj = new JObject();
            Paragraph para = Common.GetParagraph(ref doc, para_key, para_index, Common.MatchMode.Text);
            if (para != null)
            {
                // Same lookup as the overload above, but the field is chosen by its position in
                // the paragraph rather than by its result text.
                prs_obj.Add("field_codes", Common.GetParagraphFieldCodes(para, field_index));
            }
            return prs_obj;
        }


        /// <summary>
        /// 获取文档段落的指定域(Field)的域结果
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key"></param>
        /// <param name="para_index"></param>
        /// <param name="field_index">域序号</param>
        public static JObject GetParagraphFieldResult(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, string para_key, int para_index, int field_index)
        {
            JObject prs_obj = new JObject();
            Paragraph para = Common.GetParagraph(ref doc, para_key, para_index, Common.MatchMode.Text);
            if (para != null)
            {
                // The result of the chosen field is stored under "field_result"; the key is added
                // only when the paragraph was found.
                prs_obj.Add("field_result", Common.GetParagraphFieldResult(para, field_index));
            }
            return prs_obj;
        }


        /// <summary>
        /// 获取文档段落的所有域(Field)的域代码
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key"></param>
        /// <param name="para_index"></param>
        public static JObject GetParagraphAllFieldCodes(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, string para_key, int para_index)
        {
            JObject prs_obj = new JObject();
            Paragraph para = Common.GetParagraph(ref doc, para_key, para_index, Common.MatchMode.Text);
            if (para != null)
            {
                // Codes for every field in the paragraph go under the same "field_codes" key that
                // the single-field methods use, so callers read one key whatever the call.
                prs_obj.Add("field_codes", Common.GetParagraphAllFieldCodes(para));
            }
            return prs_obj;
        }


        /// <summary>
        /// 获取文档段落的所有域(Field)的域结果
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key"></param>
        /// <param name="para_index"></param>
        public static JObject GetParagraphAllFieldResult(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, string para_key, int para_index)
        {
            JObject prs_obj = new JObject();
            Paragraph para = Common.GetParagraph(ref doc, para_key, para_index, Common.MatchMode.Text);
            if (para != null)
            {
                prs_obj.Add("field_result", Common.GetParagraphAllFieldResult(para));
            }
            return prs_obj;
        }


        /// <summary>
        /// 批量获取文档多个段落的所有域(Field)的域代码
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static JObject GetParagraphsAllFieldCodes(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, JObject paras)
        {
            JObject prs_obj = new JObject();
            // Each property of the input maps a paragraph key to its index, for example {"Total":
            // 2} asks for the second paragraph matching "Total".
            foreach (var para in paras)
            {
                // The index is parsed from the value's text, so a value that is not an integer,
                // such as "two", makes int.Parse throw and stops the whole batch.
                Paragraph p = Common.GetParagraph(ref doc, para.Key, int.Parse(para.Value.ToString()), Common.MatchMode.Text);
                if (p != null)
                {
                    // Input keys are unique within a JObject, so the Add calls can't collide.
                    // Paragraphs that are not found are left out rather than reported as empty.
                    prs_obj.Add(para.Key, Common.GetParagraphAllFieldCodes(p));
                }
            }
            return prs_obj;
        }


        /// <summary>
        /// 批量获取文档多个段落的所有域(Field)的域结果
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static JObject GetParagraphsAllFieldResult(ref DocumentFormat.OpenXml.Packaging.WordprocessingDocument doc, JObject paras)
        {
            JObject prs_obj = new JObject();
            foreach (var para in paras)
            {
                // Same parsing and lookup as the batch codes method, but each found paragraph
                // stores its field results instead of its codes.
                Paragraph p = Common.GetParagraph(ref doc, para.Key, int.Parse(para.Value.ToString()), Common.MatchMode.Text);
                if (p != null)
                {
                    prs_obj.Add(para.Key, Common.GetParagraphAllFieldResult(p));
                }
            }
            return prs_obj;
        }
    }
}
