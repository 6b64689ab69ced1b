/*
 * Reads formatting, text and field values from Word paragraphs, VML shapes and pictures into a
 * JObject whose keys are the attribute names the caller lists in ele_list, and locates paragraphs,
 * runs, content-control text and other body elements relative to a reference paragraph or element.
 * The paragraph readers call their sources in a fixed order: the bound style or the document
 * defaults, then numbering, then direct paragraph properties, then run properties. After that come
 * derived keys such as field codes and text. The locators share one sibling-walk pattern. The
 * ElementAt overloads give the 1-based and negative-from-end indexing that GetRun uses to pick its
 * result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Pictures;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml.Office2010.Drawing;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Reflection;
using System.CodeDom.Compiler;
using System.Collections;
using System.Drawing.Imaging;
using NumberingFormat = DocumentFormat.OpenXml.Wordprocessing.NumberingFormat;
using Paragraph = DocumentFormat.OpenXml.Wordprocessing.Paragraph;
using Run = DocumentFormat.OpenXml.Wordprocessing.Run;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;
using Style = DocumentFormat.OpenXml.Wordprocessing.Style;
using Picture = DocumentFormat.OpenXml.Drawing.Pictures.Picture;
using Shape = DocumentFormat.OpenXml.Vml.Shape;
using TextPath = DocumentFormat.OpenXml.Vml.TextPath;
using ParagraphProperties = DocumentFormat.OpenXml.Wordprocessing.ParagraphProperties;
using System.CodeDom;


namespace Word
{
    public partial class Common
    {
        /// <summary>
        /// Fills values for one paragraph using the document's styles. The order of reads is: the
        /// bound style (or the paragraph defaults when no style id is set), numbering, direct pPr
        /// children, theme-font fallbacks, and finally the rPr of the first run that has text.
        /// After these it adds default and derived keys. The derived keys go in through
        /// JObject.Add, which throws on a key already present, so values must not already hold
        /// them.
        /// </summary>
        public static void GetParagraphStyleProperties(ref WordprocessingDocument doc, Paragraph p, List<string> ele_list, ref JObject values)
        {
            ParagraphProperties pProp = p.ParagraphProperties;
            if (pProp != null)
            {
                // Numbering only needs a numId here; the level reference is checked later, before
                // the numbering lookup.
                bool has_num = false;
                if (pProp.NumberingProperties?.NumberingId != null)
                {
                    has_num = true;
                }

                //绑定的style attributes
                if (pProp.ParagraphStyleId != null)
                {
                    string styleid = pProp.ParagraphStyleId.Val.ToString();
                    Style style = GetStyleById(ref doc, styleid);
                    if (style != null)
                    {
                        // has_num is passed on, so the style reader knows whether the paragraph
                        // also carries its own numbering.
                        GetStyleProperties(ref doc, style, ele_list, ref values, has_num);
                    }
                }
                else
                {
                    GetDefaultStyleProperties(ref doc, "paragraph", ele_list, ref values);
                }

                //绑定的编号 attributes
                if (has_num)
                {
                    // Both ids fall back to "", so numbering is read only when numId and ilvl are
                    // both present; a paragraph with numId but no ilvl skips the numbering step.
                    string nid = pProp.NumberingProperties.NumberingId?.Val?.ToString() ?? "";
                    string level = pProp.NumberingProperties.NumberingLevelReference?.Val?.ToString() ?? "";
                    if (nid.Length > 0 && level.Length > 0)
                    {
                        GetParagraphNumberingProperties(ref doc, nid, level, ele_list, ref values);
                    }
                }

                //从paragraph properties里面取
                GetChildAttributes(pProp, ele_list, ref values);
            }
            else
            {
                //没有直接指定Paragraph styles 需要从styles.xml document default paragraph里面拿属性
                GetDefaultStyleProperties(ref doc, "paragraph", ele_list, ref values);
            }

            //如果是中文，没有绑定East asia font，需要取当前主题的minor East asia font
            if (pProp != null && ele_list.Contains("rFonts_eastAsia"))
            {
                // The theme-font fallback runs only when the paragraph has pPr and no earlier
                // source gave a non-empty east-asian font; a paragraph without pPr never reaches
                // it.
                if (values["rFonts_eastAsia"] == null || values["rFonts_eastAsia"].ToString() == "")
                {
                    GetEastAsiaThemeFont(ref doc, pProp, ref values);
                }
            }
            if (pProp != null && ele_list.Contains("rFonts_ascii"))
            {
                if (values["rFonts_ascii"] == null || values["rFonts_ascii"].ToString() == "")
                {
                    GetAsciiThemeFont(ref doc, pProp, ref values);
                }
            }

            //从第一个run中取run properties
            //只取非empty的run
            var runs = p.Descendants<Run>().Where(r => r.Elements<Text>().Any());
            if (runs.Any())
            {
                Run r = runs.First();
                if (r.RunProperties != null)
                {
                    GetChildAttributes(r.RunProperties, ele_list, ref values);
                }
            }

            // 如果有color字段，且为空的话，需要补充一下为黑色
            if (ele_list.Contains("color_val") && values["color_val"] == null)
            {
                values.Add("color_val", "000000");
            }

            //段落中的filed code和result
            if (ele_list.Contains("all_field_codes"))
            {
                values.Add("all_field_codes", GetParagraphAllFieldCodes(p));
            }
            if (ele_list.Contains("all_field_result"))
            {
                values.Add("all_field_result", GetParagraphAllFieldResult(p));
            }
            if (ele_list.Contains("first_field_result"))
            {
                values.Add("first_field_result", GetParagraphFirstFieldResult(p));
            }
            if (ele_list.Contains("last_field_result"))
            {
                values.Add("last_field_result", GetParagraphLastFieldResult(p));
            }
            if (ele_list.Contains("first_field_codes"))
            {
                // The arguments 1 and -1 are what the first and last field-code keys pass to the
                // same helper.
                values.Add("first_field_codes", GetParagraphFieldCodes(p, 1));
            }
            if (ele_list.Contains("last_field_codes"))
            {
                values.Add("last_field_codes", GetParagraphFieldCodes(p, -1));
            }
            if (ele_list.Contains("text_no_field"))
            {
                values.Add("text_no_field", GetParagraphText(p));
            }
            if (ele_list.Contains("text_with_field_codes"))
            {
                values.Add("text_with_field_codes", GetParagraphTextWithFieldCodes(p, false));
            }
            if (ele_list.Contains("text"))
            {
                // The inner text is trimmed before TrimBlank is applied to it.
                values.Add("text", TrimBlank(p.InnerText.Trim()));
            }
            if (ele_list.Contains("run_text"))
            {
                // The run-based text is stored under the "text" key, not "run_text", so callers
                // read it from "text".
                values.Add("text", TrimBlank(GetParagraphRunText(p)));
            }
            // A numFmt of koreanDigital2 is reported as chineseCountingThousand; every other
            // format is left as read.
            if (ele_list.Contains("numFmt_val") && values["numFmt_val"] != null && values["numFmt_val"].ToString()=="koreanDigital2")
            {
                values["numFmt_val"] = "chineseCountingThousand";
            }
            if (ele_list.Contains("outlineLvl_val"))
            {
                // A missing outline level is reported as "9", so the key is always present when it
                // was requested.
                if (values["outlineLvl_val"] == null || values["outlineLvl_val"].ToString()=="9")
                {
                    values["outlineLvl_val"] = "9";
                }
            }
        }
        /// <summary>
        /// A variant of the reader above with several differences. Numbering needs both numId and
        /// ilvl. Direct pPr children are read before numbering, not after it. The paragraph-mark
        /// rPr is read instead of the first run's rPr, and ignore_rPr can skip it. There is no
        /// theme-font fallback, no colour default and no outline-level default. "text" is the raw
        /// InnerText.
        /// </summary>
        public static void GetParagraphStyleProperties(ref WordprocessingDocument doc, Paragraph p, List<string> ele_list, ref JObject values, bool ignore_rPr)
        {
            ParagraphProperties pProp = p.ParagraphProperties;
            if (pProp != null)
            {
                bool has_num = false;
                if (pProp.NumberingProperties != null && pProp.NumberingProperties.NumberingId != null && pProp.NumberingProperties.NumberingLevelReference != null)
                {
                    has_num = true;
                }

                //绑定的style attributes
                if (pProp.ParagraphStyleId != null)
                {
                    string styleid = pProp.ParagraphStyleId.Val.ToString();
                    Style style = GetStyleById(ref doc, styleid);
                    if (style != null)
                    {
                        GetStyleProperties(ref doc, style, ele_list, ref values, has_num);
                    }
                }
                else
                {
                    GetDefaultStyleProperties(ref doc, "paragraph", ele_list, ref values);
                }

                // paragraph properties attributes
                GetChildAttributes(pProp, ele_list, ref values);

                //绑定的编号 attributes
                if (has_num)
                {
                    // has_num guarantees that both elements exist, so they are dereferenced
                    // without null-conditional operators.
                    string nid = pProp.NumberingProperties.NumberingId.Val.ToString();
                    string level = pProp.NumberingProperties.NumberingLevelReference.Val.ToString();
                    GetParagraphNumberingProperties(ref doc, nid, level, ele_list, ref values);
                }

                //从run properties取
                if (!ignore_rPr && pProp.ParagraphMarkRunProperties != null)
                {
                    GetChildAttributes(pProp.ParagraphMarkRunProperties, ele_list, ref values);
                }
            }
            else
            {
                GetDefaultStyleProperties(ref doc, "paragraph", ele_list, ref values);
            }

            //段落中的filed code和result
            if (ele_list.Contains("all_field_codes"))
            {
                values.Add("all_field_codes", GetParagraphAllFieldCodes(p));
            }
            if (ele_list.Contains("all_field_result"))
            {
                values.Add("all_field_result", GetParagraphAllFieldResult(p));
            }
            if (ele_list.Contains("first_field_codes"))
            {
                values.Add("first_field_codes", GetParagraphFieldCodes(p, 1));
            }
            if (ele_list.Contains("last_field_codes"))
            {
                values.Add("last_field_codes", GetParagraphFieldCodes(p, -1));
            }
            if (ele_list.Contains("text_no_field"))
            {
                values.Add("text_no_field", GetParagraphText(p));
            }
            if (ele_list.Contains("text"))
            {
                values.Add("text", p.InnerText);
            }
        }
        /// <summary>
        /// Needs no document, so it never consults styles, defaults or numbering. It collects only
        /// the direct pPr and paragraph-mark rPr values plus the field and text keys, and returns
        /// them in a new JObject.
        /// </summary>
        public static JObject GetParagraphStyleProperties(Paragraph p, List<string> ele_list)
        {
            JObject values = new JObject();
            ParagraphProperties pProp = p.ParagraphProperties;
            if (pProp != null)
            {
                GetChildAttributes(pProp, ele_list, ref values);
                if (pProp.ParagraphMarkRunProperties != null)
                {
                    GetChildAttributes(pProp.ParagraphMarkRunProperties, ele_list, ref values);
                }
            }
            if (ele_list.Contains("all_field_codes"))
            {
                values.Add("all_field_codes", GetParagraphAllFieldCodes(p));
            }
            if (ele_list.Contains("all_field_result"))
            {
                values.Add("all_field_result", GetParagraphAllFieldResult(p));
            }
            if (ele_list.Contains("last_field_codes"))
            {
                values.Add("last_field_codes", GetParagraphFieldCodes(p, -1));
            }
            if (ele_list.Contains("text_no_field"))
            {
                values.Add("text_no_field", GetParagraphText(p));
            }
            if (ele_list.Contains("text"))
            {
                values.Add("text", p.InnerText);
            }
            return values;
        }

        /// <summary>
        /// 取word中的content control中的文本
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sdtblock_index"></param>
        /// <param name="alias"></param>
        /// <returns></returns>
        public static string GetSdtContent(ref WordprocessingDocument doc, int sdtblock_index, string alias)
        {
            // Only SdtBlock elements that are direct children of the body are counted; controls
            // nested inside tables or other blocks are not indexed.
            var body = doc.MainDocumentPart.Document.Body;
            if (body!=null)
            {
                var sdts = body.Elements<SdtBlock>();
                // sdtblock_index is 1-based; an index beyond the count gives "".
                if (sdts.Count()<sdtblock_index)
                {
                    return "";
                }
                // Takes the first alias anywhere inside the chosen block whose value equals alias
                // exactly, case-sensitively.
                var sa = sdts.ElementAt<SdtBlock>(sdtblock_index-1).Descendants<SdtAlias>().Where(s => s.Val != null && s.Val.ToString().Equals(alias)).FirstOrDefault<SdtAlias>();
                if (sa!=null)
                {
                    var sp = sa.Ancestors<SdtProperties>().FirstOrDefault();
                    // Text is returned only for plain-text controls, meaning the sdtPr holds a
                    // text element; rich-text or other control kinds give "".
                    if (sp!=null&&sp.Elements<SdtContentText>().Any())
                    {
                        // The first ancestor of sdtPr is its direct parent, the content control
                        // that owns the alias, whose whole inner text is returned.
                        var sdt = sp.Ancestors().FirstOrDefault();
                        if (sdt != null)
                        {
                            return sdt.InnerText;
                        }
                    }
                }
            }

            return "";
        }

        /// <summary>
        /// 去掉字符串中数字
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string RemoveNumber(string str)
        {
            // Every match's digit is replaced across the whole string, so "a1b2c1" becomes "abc";
            // repeated digits are just replaced again with no effect.
            MatchCollection matches = Regex.Matches(str, @"\d");
            foreach (Match match in matches)
            {
                str = str.Replace(match.Value, "");
            }
            return str;
        }
        /// <summary>
        /// eg. descendant_name: "w:p"、"w:tbl"
        /// </summary>
        /// <param name="ele"></param>
        /// <param name="descendant_name"></param>
        /// <returns></returns>
        public static bool HasDescendant(OpenXmlElement element, string descendant_name)
        {
            // Compares LocalName only, which has no namespace prefix, so "p" matches w:p. The
            // element itself is not checked, only its descendants.
            foreach (var ele in element.Descendants())
            {
               if (ele.LocalName.Equals(descendant_name))
               {
                   return true;
               }
            }
            return false;
        }

        /// <summary>
        /// 在文档的正文中查找
        /// 以指定的paragraph为参照点(首次或首末)
        /// 得到被指定的ele_localName的ele_index个element (首次或末次)
        /// 要先根据paragraph的text找到第para_index个paragraph
        /// 然后从第para_index个paragraph开始按direction方向找第ele_index个ele_localName
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key">第一次按text匹配，第二次按innerxml匹配，之后按xpath匹配</param>
        /// <param name="para_index"></param>
        /// <param name="ele_localName"></param>
        /// <param name="ele_index"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        public static OpenXmlElement GetElementStartWithParagraph(ref WordprocessingDocument doc, string para_key, int para_index = 1, string ele_localName = "p", int ele_index = 1, Direction direction= Direction.Down, MatchMode mode = MatchMode.Text)
        {
            // The reference paragraph comes from GetParagraph, with para_key interpreted according
            // to mode and para_index picking among the matches.
            Paragraph p = GetParagraph(ref doc, para_key, para_index, mode);
            OpenXmlElement cursor = null;
            if (p != null)
            {
                if (direction == Direction.Up)
                {
                    cursor = p.PreviousSibling();
                    if (ele_localName == "p")
                    {
                        int para_index_tmp = 0;
                        // Skips non-paragraph siblings, such as tables, and empty paragraphs, and
                        // counts non-empty ones. With ele_index 2 the first non-empty paragraph
                        // makes the counter 1, which is below 2, so it is passed. The second makes
                        // it 2 and stops the loop. The result is returned directly and may be
                        // null.
                        while (cursor != null && (!cursor.LocalName.Equals("p") || cursor.InnerText.Equals("") || (cursor.LocalName.Equals(ele_localName) && !cursor.InnerText.Equals("") && ++para_index_tmp < ele_index)))
                        {
                            cursor = cursor.PreviousSibling();
                        }
                        return cursor;
                    }
                    else
                    {
                        // Stops at the first earlier sibling that has any text or contains a
                        // descendant with the wanted local name.
                        while (cursor != null && (cursor.InnerText.Equals("") && !HasDescendant(cursor,ele_localName)))
                        {
                            cursor = cursor.PreviousSibling();
                        }
                    }
                }
                else if (direction == Direction.Down)
                {
                    cursor = p.NextSibling();
                    if (ele_localName == "p")
                    {
                        int para_index_tmp = 0;
                        while (cursor != null && (!cursor.LocalName.Equals("p") || cursor.InnerText.Equals("") || (cursor.LocalName.Equals(ele_localName) && !cursor.InnerText.Equals("") && ++para_index_tmp < ele_index)))
                        {
                            cursor = cursor.NextSibling();
                        }
                        return cursor;
                    }
                    else
                    {
                        // Stops at the first later sibling that has text, is itself the wanted
                        // element, or contains one. When looking for "tbl", a non-empty paragraph
                        // in between stops the walk, and the code below then returns null.
                        while (cursor!=null&&(cursor.InnerText.Equals("") && !cursor.LocalName.Equals(ele_localName) && !HasDescendant(cursor, ele_localName)))
                        {
                            cursor = cursor.NextSibling();
                        }
                    }
                }
                if (cursor!=null)
                {
                    // When the stopping sibling is the wanted element itself it is returned as is,
                    // and ele_index plays no part.
                    if (cursor.LocalName.Equals(ele_localName))
                    {
                        return cursor;
                    }
                    else
                    {
                        // Otherwise ele_index picks, 1-based, among the matching descendants of
                        // that one sibling, and null is returned if there are fewer.
                        var eles = cursor.Descendants().Where(e=>e.LocalName.Equals(ele_localName));
                        if (eles.Count() < ele_index)
                        {
                            return null;
                        }
                        return eles.ElementAt(ele_index-1);
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// 在文档的正文中查找
        /// 以指定的element为参照点
        /// 得到被指定的ele_localName的ele_index个element 
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="start"></param>
        /// <param name="ele_localName"></param>
        /// <param name="ele_index"></param>
        /// <param name="direction"></param>
        /// <returns></returns>
        public static OpenXmlElement GetElementStartWithElement(ref WordprocessingDocument doc, OpenXmlElement start, string ele_localName, int ele_index, Direction direction = Direction.Down)
        {
            // Uses the same sibling walk and selection as GetElementStartWithParagraph, but starts
            // from the given element instead of a paragraph found by text.
            OpenXmlElement cursor = null;
            if (start != null)
            {
                if (direction == Direction.Up)
                {
                    cursor = start.PreviousSibling();
                    if (ele_localName == "p")
                    {
                        int para_index = 0;
                        while (cursor != null && (!cursor.LocalName.Equals("p") || cursor.InnerText.Equals("") || (cursor.LocalName.Equals(ele_localName) && !cursor.InnerText.Equals("") && ++para_index < ele_index)))
                        {
                            cursor = cursor.PreviousSibling();
                        }
                        return cursor;
                    }
                    else
                    {
                        while (cursor != null && (cursor.InnerText.Equals("") && !HasDescendant(cursor, ele_localName)))
                        {
                            cursor = cursor.PreviousSibling();
                        }
                    }
                }
                else if (direction == Direction.Down)
                {
                    cursor = start.NextSibling();
                    if (ele_localName == "p")
                    {
                        int para_index = 0;
                        while (cursor != null && (!cursor.LocalName.Equals("p") || cursor.InnerText.Equals("") || (cursor.LocalName.Equals(ele_localName) && !cursor.InnerText.Equals("") && ++para_index < ele_index)))
                        {
                            cursor = cursor.NextSibling();
                        }
                        return cursor;
                    }
                    else
                    {
                        while (cursor != null && (cursor.InnerText.Equals("") && !cursor.LocalName.Equals(ele_localName) && !HasDescendant(cursor, ele_localName)))
                        {
                            cursor = cursor.NextSibling();
                        }
                    }
                }
                if (cursor != null)
                {
                    if (cursor.LocalName.Equals(ele_localName))
                    {
                        return cursor;
                    }
                    else
                    {
                        var eles = cursor.Descendants().Where(e => e.LocalName.Equals(ele_localName));
                        if (eles.Count() < ele_index)
                        {
                            return null;
                        }
                        return eles.ElementAt(ele_index - 1);
                    }
                }
            }
            return null;
        }
        public static void GetShapeProperties(Shape shape, List<string> ele_list, ref JObject values)
        {
            if (shape.Style != null)
            {
                // The VML style attribute is a CSS-like string; it is parsed under the element's
                // local name, "shape" here, so its keys stay apart from the textpath ones.
                GetStylesFromString(shape.LocalName, shape.Style.ToString(), ele_list, ref values);
            }
            // Only the first textpath child is read, for WordArt-style text shapes.
            var text_path = shape.Elements<TextPath>().FirstOrDefault();
            if (text_path != null && text_path.Style!=null)
            {
                GetStylesFromString(text_path.LocalName, text_path.Style.ToString(), ele_list, ref values);
            }             
            GetChildAttributes(shape, ele_list, ref values);      
        }
        public static string RemoveDrive(string str)
        {
            // Removes the case-sensitive prefixes C: to G: wherever they occur. For example,
            // "D:\\a\\b.docx" becomes "\\a\\b.docx"; other drive letters and lower-case forms are
            // left unchanged.
            return str.Replace("C:", "").Replace("D:", "").Replace("E:", "").Replace("F:", "").Replace("G:", "");
        }

        public static Run GetRun(ref WordprocessingDocument doc, string run_text, int para_index,string cond_code, int run_index)
        {
            // The paragraph is found by text match. cond_code is then compiled at run time as the
            // body of a lambda over a Run named r, for example r.InnerText.Contains("x").
            Paragraph p = GetParagraph(ref doc, run_text, para_index, MatchMode.Text);
            if (p != null)
            {
                //动态编译(string.Format中不能用大括号，所以这里用加号隔开几个段落生成字符串)
                CodeDomProvider compiler = CodeDomProvider.CreateProvider("CSharp");
                CompilerParameters para = new CompilerParameters();
                para.GenerateInMemory = true;        //不生成文件，在内存中执行
                para.GenerateExecutable = false;     //不生成可执行文件，生成的是一个类
                // System.Core is needed for the Linq Where call, and the OpenXml assembly location
                // is needed for Run and Paragraph.
                para.ReferencedAssemblies.Add("System.dll");
                para.ReferencedAssemblies.Add("System.Core.dll");
                para.ReferencedAssemblies.Add(typeof(OpenXmlElement).Assembly.Location);
                // The generated class filters the paragraph's descendant runs with cond_code. A
                // new assembly is compiled on every call.
                string code = "using System;" +
                "using System.Linq;" +
                "using System.Collections.Generic;" +
                "using DocumentFormat.OpenXml;" +
                "using DocumentFormat.OpenXml.Wordprocessing;" +
                "namespace DynamicCompile" +
                "{" +
                "public class Get" +
                "{" +
                    "public IEnumerable<Run> get(Paragraph p)" +
                    "{" +
                    "return p.Descendants<Run>().Where(r => " + cond_code + ");" +
                    "}" +
                "}" +
                "}";
                CompilerResults _result = compiler.CompileAssemblyFromSource(para, new string[] { code });
                if (_result.Errors.HasErrors)
                {
                    // When compilation fails the errors are printed and the method falls through
                    // to return null.
                    Console.WriteLine(_result.Errors.ToString());
                }
                else
                {

                    // The type exists only in the in-memory assembly, so it is created and invoked
                    // by reflection.
                    object calculator = _result.CompiledAssembly.CreateInstance("DynamicCompile.Get");
                    IEnumerable<Run> list = calculator.GetType().GetMethod("get").Invoke(calculator, new object[] { p }) as IEnumerable<Run>;
                    // run_index is 1-based; negative values count from the end, and 0 gives null.
                    return ElementAt<Run>(ref list, run_index);

                }


            }
            return null;
        }
        public static void GetPictureProperties(ref WordprocessingDocument doc,Picture pic,List<string> ele_list, ref JObject values)
        {
            //nvPr
            if (pic.NonVisualPictureProperties != null)
            {
                GetChildAttributes(pic.NonVisualPictureProperties, ele_list, ref values);
            }

            //BlipFill
            if (pic.BlipFill!=null)
            {
                GetChildAttributes(pic.BlipFill, ele_list, ref values);
                if (ele_list.Contains("image_hash") && pic.BlipFill.Blip != null && pic.BlipFill.Blip.Embed != null)
                {
                    // The r:embed id is resolved against the main document part, so this overload
                    // suits pictures in the body; header pictures use GetHeaderPictureProperties.
                    ImagePart ip = (ImagePart)doc.MainDocumentPart.GetPartById(pic.BlipFill.Blip.Embed.ToString());
                    if (ip != null)
                    {
                        // image_hash is set by indexer rather than Add, so an existing value is
                        // replaced.
                        values["image_hash"] = GetImageHash(ip);
                    }
                }
            }

            //ShapeProperties
            if (pic.ShapeProperties != null)
            {
                GetChildAttributes(pic.ShapeProperties, ele_list, ref values);
            }

            //图片颜色调整信息需要从 Duotone SchemeColor 列表的第一个取
            if (pic.Descendants<Duotone>().Any())
            {
                // Only the first Duotone in the picture is read.
                GetChildAttributes(pic.Descendants<Duotone>().First(), ele_list, ref values);
            }

            //图片图文框属性
            foreach (var image_effect in pic.Descendants<ImageEffect>())
            {
                GetChildAttributes(image_effect, ele_list,ref values);
            }
        }
        /// <summary>
        /// Same reads as GetPictureProperties, except that the image relationship is resolved
        /// against the header's own part, where header images are related.
        /// </summary>
        public static void GetHeaderPictureProperties(Header header, Picture pic, List<string> ele_list, ref JObject values)
        {
            //nvPr
            if (pic.NonVisualPictureProperties != null)
            {
                GetChildAttributes(pic.NonVisualPictureProperties, ele_list, ref values);
            }

            //BlipFill
            if (pic.BlipFill != null)
            {
                GetChildAttributes(pic.BlipFill, ele_list, ref values);
                if (ele_list.Contains("image_hash") && pic.BlipFill.Blip != null && pic.BlipFill.Blip.Embed != null)
                {
                    ImagePart ip = (ImagePart)header.HeaderPart.GetPartById(pic.BlipFill.Blip.Embed.ToString());
                    if (ip!=null)
                    {
                        values["image_hash"] = GetImageHash(ip);
                    }
                }
            }

            //ShapeProperties
            if (pic.ShapeProperties != null)
            {
                GetChildAttributes(pic.ShapeProperties, ele_list, ref values);
            }

            //图片颜色调整信息需要从 Duotone SchemeColor 列表的第一个取
            if (pic.Descendants<Duotone>().Any())
            {
                GetChildAttributes(pic.Descendants<Duotone>().First(), ele_list, ref values);
            }

            //图片图文框属性
            foreach (var image_effect in pic.Descendants<ImageEffect>())
            {
                GetChildAttributes(image_effect, ele_list, ref values);
            }
        }

        /// <summary>
        /// Index is 1-based; negative values count from the end. For a list of 3: index 2 gives
        /// item [1], -1 gives [2], -3 gives [0], and 4, -4 or 0 give default(T).
        /// </summary>
        public static T ElementAt<T>(ref List<T> list, int index)
        {
            if (index > 0)
            {
                if (list.Count() < index)
                {
                    return default(T);
                }
                return list.ElementAt(index - 1);
            }
            else if (index < 0)
            {
                if (list.Count() + index < 0)
                {
                    return default(T);
                }
                return list.ElementAt(list.Count() + index);
            }
            else
            {
                return default(T);
            }
        }
        /// <summary>
        /// Same indexing as the ref overload: 1-based, negative values from the end, and default(T)
        /// for 0 or out of range.
        /// </summary>
        public static T ElementAt<T>(List<T> list, int index)
        {
            if (index > 0)
            {
                if (list.Count() < index)
                {
                    return default(T);
                }
                return list.ElementAt(index - 1);
            }
            else if (index < 0)
            {
                if (list.Count() + index < 0)
                {
                    return default(T);
                }
                return list.ElementAt(list.Count() + index);
            }
            else
            {
                return default(T);
            }
        }
        /// <summary>
        /// Same indexing as the list overloads. On a lazy query, such as the one GetRun passes,
        /// Count and ElementAt each re-run the enumeration.
        /// </summary>
        public static T ElementAt<T>(ref IEnumerable<T> list, int index)
        {
            if (index > 0)
            {
                if (list.Count() < index)
                {
                    return default(T);
                }
                return list.ElementAt(index - 1);
            }
            else if (index<0)
            {
                if (list.Count() + index < 0)
                {
                    return default(T);
                }
                return list.ElementAt(list.Count()+ index);
            }
            else
            {
                return default(T);
            }

        }

        public static string ParagraphRunText(Paragraph p)
        {
            string str = "";
            // Only runs that have a Text child are included, and only each run's first Text
            // element is used. Later Text elements in the same run, and field instructions, are
            // not part of the result.
            var runs = p.Descendants<Run>().Where(r => r.Elements<Text>().Any());
            foreach (var run in runs)
            {
                str += run.Elements<Text>().First().Text;
            }            
            return str;
        }

        public static bool IsParagraphEmpty(Paragraph p)
        {
            // Counts as empty when the runs give no text. This covers paragraphs that have only
            // empty Text elements, tabs, breaks or drawings.
            return ParagraphRunText(p) == "";
        }
    }
}
