/*
 * Opens Word documents read-only, flattens parts of their WordprocessingML into JSON key/value
 * maps, and finds paragraphs, runs, tables, sections, pictures, styles and notes by position or
 * text. A caller opens a document with OpenDoc or an Open overload. These report problems as
 * user-facing messages instead of throwing. The caller then passes the same document by ref to the
 * Get* lookups and releases it with Close. The attribute readers build keys from local names
 * joined by underscores, and CalcAttrVal converts raw units according to those exact keys, so the
 * two must stay in step. GetScoreStatus turns a points result into a status word.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using A = DocumentFormat.OpenXml.Drawing;
using M = DocumentFormat.OpenXml.Math;

namespace Word
{
    public partial class Common
    {
        /// <summary>
        /// 打开文档
        /// </summary>
        public static List<string> OpenDoc(string fileDir, string fileName, ref WordprocessingDocument doc)
        {
            // An empty returned list means the open succeeded and doc now holds the document; on
            // any message doc is left as the caller passed it.
            List<string> errors = new List<string>();
            // fileDir and fileName are joined by plain concatenation, so fileDir must already end
            // with a path separator, e.g. "C:\\exam\\" + "a.docx".
            string fileFullName = fileDir + fileName;
            if (!File.Exists(fileFullName))
            {
                errors.Add("未找到\"" + fileName + "\"文件，请检查是否已正确设置文件名并保存在考试文件夹(" + fileDir + ")下!");
                return errors;
            }
            FileInfo fileInfo = new FileInfo(fileFullName);
            // A zero-byte file is reported with its own message rather than as a failed open.
            if (fileInfo.Length == 0)
            {
                errors.Add("\"" + fileName + "\"为空文件，请操作后再次评分！");
                return errors;
            }

            try
            {
                // The second argument false opens the package read-only, so nothing done through
                // doc can be saved back to the file.
                doc = WordprocessingDocument.Open(fileFullName, false);
            }
            catch (Exception ex)
            {
                // The exception text is appended so the cause of the failure, for example a file
                // held open elsewhere or not a valid package, reaches the user.
                errors.Add("\"" + fileName + "\"读取失败, 请检查是否已关闭该文件!(" + ex.Message + ")");
                return errors;
            }

            return errors;
        }

        /// <summary>
        /// 打开文档
        /// </summary>
        public static bool Open(string fileDir, string fileName, ref WordprocessingDocument doc, ref JArray errors, bool checkEdited = false)
        {
            // Same existence and size checks as OpenDoc, but messages go into the caller's JArray
            // and success comes back as a bool.
            string fileFullName = fileDir + fileName;
            if (!File.Exists(fileFullName))
            {
                errors.Add("未找到\"" + fileName + "\"文件，请检查是否已正确设置文件名并保存在考试文件夹(" + fileDir + ")下!");
                return false;
            }
            FileInfo fileInfo = new FileInfo(fileFullName);
            if (fileInfo.Length == 0)
            {
                errors.Add("\"" + fileName + "\"为空文件，请检查后重试!");
                return false;
            }
            if (checkEdited)
            {
                // Both timestamps are compared through their default string form, which drops
                // fractions of a second. A file last written in the same second it was created
                // therefore counts as untouched and is rejected.
                if (fileInfo.LastWriteTime.ToString() == fileInfo.CreationTime.ToString())
                {
                    errors.Add("\"" + fileName + "\"未操作，请操作后再次评分！");
                    return false;
                }
            }

            try
            {
                doc = WordprocessingDocument.Open(fileFullName, false);
            }
            catch (Exception ex)
            {
                errors.Add("\"" + fileName + "\"读取失败, 请检查是否已关闭该文件!(" + ex.Message + ")");
                return false;
            }

            return doc != null;
        }

        /// <summary>
        /// 打开兼容模式文档
        /// </summary>
        public static bool Open(string fileDir, string filename, out Pelbelio.Doc.Document doc, ref JArray errors, bool checkEdited = false)
        {
            // The out parameter must be assigned on every path, so it starts as null. The early
            // return for an untouched file therefore yields false with doc null and no message
            // added.
            doc = null;
            // Path.Combine is used here, so fileDir need not end with a separator. There is no
            // existence or size check; problems arrive only through the reason TryOpen returns.
            FileInfo fileInfo = new FileInfo(Path.Combine(fileDir, filename));
            if (checkEdited)
            {
                if (fileInfo.LastWriteTime.ToString() == fileInfo.CreationTime.ToString())
                {
                    return false;
                }
            }
            string error_reason = string.Empty;
            doc = Pelbelio.Doc.Document.TryOpen(Path.Combine(fileDir, filename), false, out error_reason);
            // Any non-empty reason is recorded even if a document was also returned; success is
            // judged only by doc not being null.
            if (error_reason != string.Empty)
            {
                errors.Add(error_reason);
            }

            return doc != null;
        }

        /// <summary>
        /// 关闭文档
        /// </summary>
        public static void Close(ref WordprocessingDocument doc)
        {
            // Clearing the caller's reference through ref makes a second Close a no-op and lets
            // later null checks see that the document is closed.
            if (doc != null)
            {
                doc.Close();
                doc = null;
            }
        }

        /// <summary>
        /// 关闭老版本文档
        /// </summary>
        public static void Close(ref Pelbelio.Doc.Document doc)
        {
            // Same pattern for the compatibility-mode document: close once, then null the caller's
            // reference.
            if (doc != null)
            {
                doc.Close();
                doc = null;
            }
        }

        /// <summary>
        /// Scores are compared as exact doubles. With totalScore 10, a score of 0 gives "Wrong", 5
        /// gives "Halfcorrect" and 10 gives "Correct". A negative score or one above the total,
        /// such as 12, falls through to "Wrong".
        /// </summary>
        public static string GetScoreStatus(double totalScore, double userScore)
        {
            if (userScore == 0)
            {
                return "Wrong";
            }
            else if (userScore > 0 && userScore < totalScore)
            {
                return "Halfcorrect";
            }
            else if (userScore == totalScore)
            {
                return "Correct";
            }
            else
            {
                return "Wrong";
            }
        }

        /// <summary>
        /// 递归获取元素下所有子元素的属性
        /// </summary>
        /// <param name="element">子元素</param>
        /// <param name="ele_list">要获取的元素范围（子元素.属性名）</param>
        /// <param name="values">获取到的属性值</param>
        /// <param name="ele_level">默认层数为1</param>
        /// <param name="parent_ele">父元素（若层数大于1）</param>
        /// <param name="scale">与unit一起给出时：原始值乘以scale，不做单位换算</param>
        /// <param name="unit">不为null时取原始值（乘以scale）并加上此单位，例如scale: 1, unit: "" 为原始EMU值</param>
        public static void GetChildAttributes(OpenXmlElement element, List<string> ele_list, ref JObject values, int ele_level = 1, string parent_ele = "", double scale = 0, string unit = null)
        {
            // 如果子元素还有属性，则获取子元素的属性
            if (element.HasAttributes)
            {
                // Each attribute key is the accumulated parent prefix, the element's local name
                // and the attribute name. For example, an ind element with firstLine and no prefix
                // yields "ind_firstLine", the kind of name CalcAttrVal converts.
                foreach (OpenXmlAttribute att in element.GetAttributes())
                {
                    string ele_name;
                    if (parent_ele == "")
                    {
                        ele_name = element.LocalName + "_" + att.LocalName;
                    }
                    else
                    {
                        ele_name = parent_ele + "_" + element.LocalName + "_" + att.LocalName;
                    }
                    // With unit null the value goes through CalcAttrVal's conversions. Otherwise
                    // it is scaled and suffixed, and with the default scale of 0 any numeric value
                    // comes out as 0.
                    string att_val = (unit == null ? CalcAttrVal(ele_name, att.Value) : ScaleAttrVal(att.Value, scale, unit));
                    // An empty ele_list means no filter, so every key is stored; a non-empty list
                    // keeps only exact key matches. A later element producing the same key
                    // overwrites the earlier value.
                    if (ele_list.Any())
                    {
                        if (ele_list.Contains(ele_name))
                        {
                            values[ele_name] = att_val;
                        }
                    }
                    else
                    {
                        values[ele_name] = att_val;
                    }
                }
            }
            // 如果没有子元素，则取当前元素为最终元素
            else if (!element.HasChildren)
            {
                // Reached only for a leaf without attributes. An element with no attributes but
                // with children stores nothing for itself and is represented only by its
                // descendants.
                string ele_name;
                if (parent_ele == "")
                {
                    ele_name = element.LocalName;
                }
                else
                {
                    ele_name = parent_ele + "_" + element.LocalName;
                }
                if (ele_list.Any())
                {
                    if (ele_list.Contains(ele_name))
                    {
                        // 为文本
                        if (!element.InnerText.Equals(""))
                        {
                            // A leaf with text is stored under its key plus "_text". An empty
                            // leaf, such as a bare on/off tag, is stored as "true" so that its
                            // presence is recorded.
                            values[ele_name + "_text"] = (unit == null ? CalcAttrVal(ele_name, element.InnerText) : ScaleAttrVal(element.InnerText, scale, unit));
                        }
                        // 为空标签
                        else
                        {
                            values[ele_name] = "true";
                        }
                    }
                }
                else
                {
                    // 为文本
                    if (!element.InnerText.Equals(""))
                    {
                        values[ele_name + "_text"] = (unit == null ? CalcAttrVal(ele_name, element.InnerText) : ScaleAttrVal(element.InnerText, scale, unit));
                    }
                    // 为空标签
                    else
                    {
                        values[ele_name] = "true";
                    }
                }
            }

            // 如果子元素下还有孩子，则继续递归
            if (element.HasChildren)
            {
                // The prefix grows only from the second level down, so the element the caller
                // passed never appears in a key. Starting at pPr, its child ind is keyed with no
                // prefix ("ind_left"), while a child of ind gets the prefix "ind".
                if (ele_level > 1)
                {
                    if (parent_ele == "")
                    {
                        parent_ele = parent_ele + element.LocalName;
                    }
                    else
                    {
                        parent_ele = parent_ele + "_" + element.LocalName;
                    }
                }
                // parent_ele and ele_level are local copies, so every child of this element
                // receives the same prefix and level, and siblings do not affect each other's
                // keys.
                ele_level = ele_level + 1;
                // 根据属性名添加
                OpenXmlElementList child_eles = element.ChildElements;
                foreach (OpenXmlElement child_ele in child_eles)
                {
                    GetChildAttributes(child_ele, ele_list, ref values, ele_level, parent_ele, scale, unit);
                }
            }
        }

        /// <summary>
        /// The raw value times scale, followed by unit. A value that is not a number is kept as it is.
        /// </summary>
        static string ScaleAttrVal(string value, double scale, string unit)
        {
            double d;
            if (double.TryParse(value, out d))
            {
                // Example: "914400" with scale 1 and unit "" gives "914400"; with scale 0.5 and
                // unit "pt" it gives "457200pt".
                return (d * scale).ToString() + unit;
            }
            return value + unit;
        }

        /// <summary>
        /// 递归获取元素下所有子元素的属性
        /// </summary>
        /// <param name="element"></param>
        /// <param name="elementName"></param>
        /// <param name="values"></param>
        public static void GetAllAttributes(OpenXmlElement element, string elementName, ref JObject values)
        {
            // 如果子元素还有属性，则获取子元素的属性
            if (element != null)
            {
                // Unlike GetChildAttributes, keys carry the full path from the caller's
                // elementName, and existing keys are never overwritten. The element's InnerText is
                // stored under its own name only when that key is still free.
                if (values[elementName] == null)
                {
                    values.Add(elementName, element.InnerText);
                }
                if (element.HasAttributes)
                {
                    foreach (OpenXmlAttribute att in element.GetAttributes())
                    {
                        if (values[elementName + "_" + att.LocalName] == null)
                        {
                            values.Add(elementName + "_" + att.LocalName, att.Value);
                        }
                        else
                        {
                            // On a name clash, the attribute's position among the element's
                            // attributes is appended, so a clashing "x_val" at position 0 becomes
                            // "x_val0". JObject.Add throws if that key is taken too.
                            values.Add(elementName + "_" + att.LocalName + element.GetAttributes().IndexOf(att).ToString(), att.Value);
                        }
                    }
                }

                // 如果子元素下还有孩子，则继续递归
                if (element.HasChildren)
                {
                    foreach (OpenXmlElement child_ele in element.ChildElements)
                    {
                        // Siblings of the same CLR type are counted to decide whether this child
                        // needs a zero-based position suffix, which keeps repeated siblings under
                        // distinct keys.
                        List<OpenXmlElement> sameElements = element.ChildElements.Where(ele => ele.GetType() == child_ele.GetType()).ToList();
                        // Paragraphs and runs are always numbered, even when alone. Called with
                        // elementName "body", a single paragraph becomes "body_p0" and its two
                        // runs become "body_p0_r0" and "body_p0_r1", while a lone rPr is just
                        // "..._rPr".
                        if (sameElements.Count > 1 || child_ele.LocalName == "p" || child_ele.LocalName == "r")
                        {
                            GetAllAttributes(child_ele, elementName + "_" + child_ele.LocalName + sameElements.IndexOf(child_ele).ToString(), ref values);
                        }
                        else
                        {
                            GetAllAttributes(child_ele, elementName + "_" + child_ele.LocalName, ref values);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取所有子元素
        /// </summary>
        /// <param name="element">父元素</param>
        /// <param name="ele_list">要获取的元素范围</param>
        /// <param name="values">获取到的值</param>
        public static void GetDescendantsElement(OpenXmlElement ele, List<string> ele_list, ref JObject values)
        {
            // A null element leaves values unchanged. Every descendant at any depth is recorded as
            // boolean true under its local name, so the result shows which element kinds occur,
            // not how many or where.
            if (null != ele)
            {
                var children = ele.Descendants();
                foreach (var child in children)
                {
                    if (ele_list.Any())
                    {
                        if (ele_list.Contains(child.LocalName))
                        {
                            values[child.LocalName] = true;
                        }
                    }
                    else
                    {
                        values[child.LocalName] = true;
                    }
                }
            }
        }

        /// <summary>
        /// 计算换算属性值
        /// </summary>
        /// <param name="name">属性名</param>
        /// <param name="value">属性值</param>
        public static string CalcAttrVal(string name, string value)
        {
            // The first matching branch wins, and the names are keys as built by
            // GetChildAttributes. These values are twentieths of a point (1440 per inch) converted
            // to centimetres: a pgSz_w of 11906 gives 11906 / 1440 * 2.54 = 21.0008, rounded to
            // 21. double.Parse throws FormatException on non-numeric text.
            if (name.Equals("pgSz_w") || name.Equals("pgSz_h") || name.Equals("pgMar_top") || name.Equals("pgMar_right") ||
            name.Equals("pgMar_bottom") || name.Equals("pgMar_left") || name.Equals("pgMar_header") || name.Equals("pgMar_footer") ||
            name.Equals("pgMar_gutter") || name.Equals("trHeight_val") || name.Equals("ind_firstLine") || name.Equals("ind_left") ||
            name.Equals("ind_right") || name.Equals("numbering_ind_firstLine") || name.Equals("numbering_ind_left"))
            {
                return Math.Round(double.Parse(value) / 1440 * 2.54, 2).ToString();
            }
            // 以半磅为单位需除2，保存磅值，不再转为字号
            else if (name.Equals("sz_val") || name.Equals("szCs_val") || name.Equals("numbering_sz_val"))
            {
                // Font sizes are stored in half-points, so 24 becomes "12" before GetFontSizeVal
                // produces the final text.
                return new SharedStrings().GetFontSizeVal((double.Parse(value) / 2).ToString());
            }
            else if (name.Equals("cols_space"))
            {
                // Column spacing is in twentieths of a point, so 425 gives 21.25 points.
                return Math.Round(double.Parse(value) / 20, 2).ToString();
            }
            else if (name.Equals("tcBorders_top_sz") || name.Equals("tcBorders_left_sz") || name.Equals("tcBorders_bottom_sz") || name.Equals("tcBorders_right_sz") ||
            name.Equals("pBdr_left_sz") || name.Equals("pBdr_bottom_sz") || name.Equals("pBdr_top_sz") || name.Equals("pBdr_right_sz"))
            {
                // Border widths are in eighths of a point: 4 gives 0.5 and 12 gives 1.5.
                return Math.Round(double.Parse(value) / 8, 2).ToString();
            }
            // 特殊字符单位为1/100字符=0.1个字符
            else if (name.Equals("ind_firstLineChars") || name.Equals("ind_leftChars") || name.Equals("ind_rightChars") || name.Equals("ind_hangingChars"))
            {
                // For example, 200 becomes 2 characters and 150 becomes 1.5.
                return Math.Round(double.Parse(value) / 100, 2).ToString();
            }
            else if (name.Equals("spacing_line"))
            {
                // Line spacing is in 240ths of a line, so 360 gives 1.5 and 240 gives 1.
                return Math.Round(double.Parse(value) / 240, 2).ToString();
            }
            else if (name.Equals("spacing_before") || name.Equals("spacing_after") || name.Equals("spacing_val"))
            {
                // Spacing before and after is in twentieths of a point, so 156 gives 7.8.
                return Math.Round(double.Parse(value) / 20, 2).ToString();
            }
            else if (name.Equals("spacing_beforeLines") || name.Equals("spacing_afterLines") || name.Equals("rPr_sz"))
            {
                // These are hundredths, so a beforeLines of 50 gives 0.5 lines.
                return Math.Round(double.Parse(value) / 100, 2).ToString();
            }
            else if (name.Equals("tcW_w") || name.Equals("tblW_w"))
            {
                // Widths here are fiftieths of a percent: 5000 gives "100%" and 2500 gives "50%".
                // String2Double is used here instead of double.Parse.
                return Math.Round(String2Double(value) / 50, 1).ToString() + "%";
            }
            else if (name.Equals("tblInd_w") || name.Equals("tblCellMar_left_w") || name.Equals("tblCellMar_right_w") || name.Equals("tblCellMar_top_w") || name.Equals("tblCellMar_bottom_w"))
            {
                // 567 twentieths of a point are about one centimetre, so 567 gives 1 and 284 gives
                // 0.5 after rounding to one place.
                return Math.Round(String2Double(value) / 567, 1).ToString();
            }
            else if (name.EndsWith("ext_cx") || name.EndsWith("ext_cy") || name.Equals("bodyPr_lIns") || name.Equals("bodyPr_tIns") ||
            name.Equals("bodyPr_rIns") || name.Equals("bodyPr_bIns") || name.Equals("ln_w") || name.Contains("posOffset"))
            {
                // These are EMU values, 360000 per centimetre, so 914400 gives 2.54. Every inner
                // branch divides by the same figure, so the result does not depend on which one
                // matches. EndsWith("ext_cx") also catches "extent_cx".
                if (name.Equals("extent_cx") || name.Equals("extent_cy"))
                {
                    return Math.Round(String2Double(value) / 360000, 2).ToString();
                }
                else if (name.EndsWith("extent_cx") || name.EndsWith("extent_cy") || name.Contains("posOffset"))
                {
                    return Math.Round(String2Double(value) / 360000, 2).ToString();
                }
                else
                {
                    return Math.Round(String2Double(value) / 360000, 2).ToString();
                }

            }
            else if (name.Contains("color") || name.Equals("color_val") || name.Equals("pBdr_bottom_color") || name.Equals("pBdr_top_color") ||
            name.Equals("pBdr_left_color") || name.Equals("pBdr_right_color"))
            {
                // "auto" is reported as "000000", so automatic colour compares equal to explicit
                // black. Any name containing "color" arrives here, which already covers the exact
                // names listed after it.
                if (!value.Equals("auto"))
                {
                    return value;
                }
                else
                {
                    return "000000";
                }
            }
            else if (name.Equals("lvlText_val"))
            {
                // Only the first "%" and the character after it are replaced by "1": "%1." becomes
                // "1." and "%2)" becomes "1)", so every level's placeholder reads as 1. The result
                // then passes through CheckString.
                for (int i = 0; i < value.Length; i++)
                {
                    if (value.Substring(i, 1) == "%")
                    {
                        value = value.Substring(0, i) + "1" + value.Substring(i + 2, (value.Length - i - 2));
                        break;
                    }
                }
                return CheckString(value);
            }
            else
            {
                // Names not listed above are returned unchanged, so unconverted raw values still
                // reach the caller.
                return value;
            }
        }

        /// <summary>
        /// Converts shape and style sizes given in points to centimetres: "72pt" loses its suffix
        /// and gives 72 / 72 * 2.54 = 2.54. Other names are returned unchanged.
        /// </summary>
        public static string CalcStyleAttrVal(string name, string value)
        {
            if (name.Equals("shape_width") || name.Equals("shape_height") || name.Equals("style_width") || name.Equals("style_height"))
            {
                return Math.Round(String2Double(value.Replace("pt", "")) / 72 * 2.54, 2).ToString();
            }
            else
            {
                return value;
            }
        }

        /// <summary>
        /// 递归获取元素下所有子元素的属性
        /// </summary>
        /// <param name="element">父元素</param>
        public static void GetOfficeMath(OpenXmlElement element, ref string value)
        {
            // Walks only the direct children and appends a linear text form to the caller's value.
            // Child types other than those handled below add nothing and are not descended into.
            if (element.HasChildren)
            {
                OpenXmlElementList child_eles = element.ChildElements;
                foreach (OpenXmlElement child_ele in child_eles)
                {
                    // 如果元素是文本，则获取文本
                    if (child_ele.GetType().FullName.Equals("DocumentFormat.OpenXml.Math.Run"))
                    {
                        // A math run contributes its plain text as it stands.
                        value = value + child_ele.InnerText;
                    }
                    // 如果元素是下标，则拼接符号
                    if (child_ele.GetType().FullName.Equals("DocumentFormat.OpenXml.Math.Subscript"))
                    {
                        M.Subscript subscript = (M.Subscript)child_ele;
                        // 下标有基
                        string subscript_base = subscript.Base.InnerText;
                        if (subscript_base.Length > 1 && !subscript_base.StartsWith("("))
                        {
                            subscript_base = "(" + subscript_base + ")";
                        }
                        // 下标值
                        string subscript_arg = subscript.SubArgument.InnerText;
                        // Example: base "x" with argument "ij" gives "x<sub>(ij)</sub>", while
                        // base "ab" with argument "ij" gives "(ab)<sub>ij</sub>", because this
                        // test checks the base after its own wrapping.
                        if (subscript_arg.Length > 1 && !subscript_base.StartsWith("("))
                        {
                            subscript_arg = "(" + subscript_arg + ")";
                        }
                        subscript_arg = "<sub>" + subscript_arg + "</sub>";
                        value = value + subscript_base + subscript_arg;
                    }
                    // 如果元素是上标，则拼接符号
                    if (child_ele.GetType().FullName.Equals("DocumentFormat.OpenXml.Math.Superscript"))
                    {
                        M.Superscript superscript = (M.Superscript)child_ele;
                        // 上标有基
                        string superscript_base = superscript.Base.InnerText;
                        // Same wrapping rule as for subscripts: base "x" with argument "2" gives
                        // "x<sup>2</sup>".
                        if (superscript_base.Length > 1 && !superscript_base.StartsWith("("))
                        {
                            superscript_base = "(" + superscript_base + ")";
                        }
                        // 上标值
                        string superscript_arg = superscript.SuperArgument.InnerText;
                        // As with subscripts, the test looks at the wrapped base, so base "ab"
                        // with argument "10" gives "(ab)<sup>10</sup>".
                        if (superscript_arg.Length > 1 && !superscript_base.StartsWith("("))
                        {
                            superscript_arg = "(" + superscript_arg + ")";
                        }
                        superscript_arg = "<sup>" + superscript_arg + "</sup>";
                        value = value + superscript_base + superscript_arg;
                    }
                    // 如果元素是分数
                    if (child_ele.GetType().FullName.Equals("DocumentFormat.OpenXml.Math.Fraction"))
                    {
                        M.Fraction fraction = (M.Fraction)child_ele;
                        // 分数的分子根据后缀拼接
                        M.Numerator numerator = fraction.Numerator;
                        // 分数的分母根据后缀拼接
                        M.Denominator denominator = fraction.Denominator;
                        // Numerator and denominator are walked recursively, so nested structures
                        // inside them are formatted too; runs "a" over "b" give "((a)/(b))".
                        value = value + "((";
                        GetOfficeMath(numerator, ref value);
                        value = value + ")/(";
                        GetOfficeMath(denominator, ref value);
                        value = value + "))";
                    }
                    //如果元素是分割线，找到分割线内部的所有文本
                    if (child_ele.GetType().FullName.Equals("DocumentFormat.OpenXml.Math.Delimiter"))
                    {
                        // Only the first base of the delimiter is used. It is always wrapped in
                        // round parentheses, whatever characters the delimiter declares, and a
                        // delimiter without a base adds nothing.
                        M.Base delimiter = ((M.Delimiter)child_ele).Elements<M.Base>().FirstOrDefault();
                        if (delimiter!= null)
                        {
                            value = value + "(";
                            GetOfficeMath(delimiter, ref value);
                            value = value + ")";
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 将文本包含的特殊符号转成xml能读取的形式
        /// </summary>
        /// <param name="oldValue">原始xml中文本</param>
        /// <returns></returns>
        public static string CheckString(string oldValue)
        {
            // Each character with a code above 256 is replaced by a decimal character reference,
            // e.g. "α" becomes "&#945;". Characters at or below 256 are kept.
            string newValue = oldValue;
            string[] strArr = oldValue.Select(s => s.ToString()).ToArray();
            foreach (string str in strArr)
            {
                char c = ((IEnumerable<char>)str.ToCharArray()).FirstOrDefault();
                if (c > 256)
                {
                    // The reference is inserted after the character's first remaining occurrence,
                    // and the character itself is then removed. Because the inserted text is
                    // ASCII, a repeated character is handled one copy per loop pass until every
                    // copy is converted.
                    newValue = newValue.Insert(newValue.IndexOf(c) + 1, string.Format("&#{0};", (int)c)).Remove(newValue.IndexOf(c), 1);
                }
            }
            // After all replacements, the reference for code 8729 is turned back into the middle
            // dot "·".
            return newValue.Replace("&#8729;", "·");
        }

        /// <summary>
        /// 提取mergefield文本中{}内的字符作为key
        /// </summary>
        /// <param name="mergeField"></param>
        /// <returns></returns>
        public static string GetFieldKey(string mergeField)
        {
            // Matches a "?", one or more non-space characters and a "?", greedily, so "a ?Name? b"
            // yields "?Name?" with both marks included. No match gives an empty string.
            string pattern = @"(\?\S+\?)";
            return Regex.Match(mergeField, pattern).Value;
        }

        /// <summary>
        /// 转换为UTF8编码
        /// </summary>
        /// <param name="srcStr"></param>
        /// <returns></returns>
        public static string ToUTF8(string srcStr)
        {
            // Encodes the string with Encoding.Default, converts those bytes to UTF-8 and decodes
            // them as UTF-8.
            Byte[] SrcBytes = Encoding.Default.GetBytes(srcStr);
            Byte[] DestBytes = Encoding.Convert(Encoding.Default, Encoding.UTF8, SrcBytes);
            return Encoding.UTF8.GetString(DestBytes);
        }

        #region "段落

        /// <summary>
        /// 根据id获取段落样式
        /// </summary>
        public static Style GetStyleById(ref WordprocessingDocument doc, string styleId)
        {
            // Returns the first style whose id matches exactly, or null. Styles without an id are
            // skipped, and the document must have a style definitions part.
            return ((StylesPart)doc.MainDocumentPart.StyleDefinitionsPart).Styles.Elements<Style>().Where(s => s.StyleId != null && s.StyleId.ToString().Equals(styleId)).FirstOrDefault();
        }

        /// <summary>
        /// 根据name获取段落样式
        /// </summary>
        public static Style GetStyleByName(ref WordprocessingDocument doc, string style_name)
        {
            // Matches the style's name value (StyleName.Val), not its id, e.g. "heading 1", and
            // returns the first match or null.
            return ((StylesPart)doc.MainDocumentPart.StyleDefinitionsPart).Styles.Elements<Style>().Where(s => s.StyleName != null && s.StyleName.Val.ToString().Equals(style_name)).FirstOrDefault();
        }

        /// <summary>
        /// 获取第index个段落
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public static Paragraph GetParagraph(ref WordprocessingDocument doc, int index)
        {
            // Only paragraphs directly under the body are counted, so paragraphs inside tables or
            // content controls are skipped. The key-based overload below counts those as well.
            IEnumerable<Paragraph> all_paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
            return ElementAt<Paragraph>(ref all_paras, index);
        }

        /// <summary>
        /// 获取第index个段落
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key"></param>
        /// <param name="para_index"></param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static Paragraph GetParagraph(ref WordprocessingDocument doc, string para_key, int para_index = 1, MatchMode mode = MatchMode.Text)
        {
            List<Paragraph> paras = new List<Paragraph>();
            // Text mode keeps paragraphs whose text contains para_key, and Regex mode treats
            // para_key as a pattern. Any other mode leaves the list empty, so the index lookup has
            // nothing to pick.
            switch (mode)
            {
                case MatchMode.Text:
                    paras = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Where(p => p.InnerText.Contains(para_key)).ToList();
                    break;
                case MatchMode.Regex:
                    foreach (Paragraph p in doc.MainDocumentPart.Document.Body.Descendants<Paragraph>())
                    {
                        if (Regex.IsMatch(p.InnerText, para_key))
                        {
                            paras.Add(p);
                        }
                    }
                    break;
            }

            return ElementAt<Paragraph>(ref paras, para_index);
        }

        /// <summary>
        /// 获取指定段落指定顺序前（包含指定段落）的段落
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key">段落中可能会包含的文本</param>
        /// <param name="para_index">前Nth个段落</param>
        /// <param name="full_match">是否需要match整个段落文本</param>
        /// <returns></returns>
        public static Paragraph GetParagraphBackward(ref WordprocessingDocument doc, string para_key, int para_index = 1, bool full_match = false)
        {
            IEnumerable<Paragraph> eligible_paras;
            if (full_match)
            {
                // Full matching compares the paragraph's whole text, including text split across
                // runs, with para_key.
                eligible_paras = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Where(p => p.InnerText == para_key);
            }
            else
            {
                eligible_paras = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Where(p => p.InnerText.Contains(para_key));
            }

            // Counting goes from the end, so para_index 1 is the last match. With three matches
            // and para_index 2, ElementAt(3 - 2) returns the middle one; asking for 4 returns
            // null.
            if (eligible_paras.Count() >= para_index)
            {
                return eligible_paras.ElementAt(eligible_paras.Count() - para_index);
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region "图片"

        public static A.Graphic GetGraphicBackward(ref WordprocessingDocument doc, int graphic_index = 1)
        {
            // Uses the same backward counting over every drawing graphic in the body, so
            // graphic_index 1 is the last picture in document order.
            IEnumerable<A.Graphic> graphics = doc.MainDocumentPart.Document.Body.Descendants<A.Graphic>();
            if (graphics.Count() >= graphic_index)
            {
                return graphics.ElementAt(graphics.Count() - graphic_index);
            }
            else
            {
                return null;
            }
        }

        #endregion

        #region "表格"

        public static Run GetRun(ref WordprocessingDocument doc, string run_text, int run_index = 1, bool full_match = true)
        {
            // Runs are counted forward, so run_index 1 is the first matching run. Text split
            // across several runs is never seen as one run by either matching mode.
            Body body = doc.MainDocumentPart.Document.Body;
            if (body == null)
            {
                return null;
            }

            IEnumerable<Run> runs;
            if (full_match)
            {
                runs = body.Descendants<Run>().Where(r => r.InnerText == run_text);
            }
            else
            {
                runs = body.Descendants<Run>().Where(r => r.InnerText.Contains(run_text));
            }

            // Fewer matches than requested returns null, e.g. two matches and run_index 3.
            if (runs.Count() < run_index)
            {
                return null;
            }
            return runs.ElementAt(run_index - 1);
        }
        #endregion

        /// <summary>
        /// 获取脚注内容
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetFootnoteText(ref WordprocessingDocument doc, string id)
        {
            // Notes are matched by comparing their id attribute as text with id, e.g. "1". A
            // missing part or unknown id gives "", and the result is the note's whole InnerText
            // across all its paragraphs.
            var footnotes = doc.MainDocumentPart.FootnotesPart;
            if (footnotes != null && footnotes.Footnotes != null)
            {
                var footnote = footnotes.Footnotes.Elements<Footnote>().Where(f => f.Id.ToString() == id).FirstOrDefault();
                if (footnote != null)
                {
                    return footnote.InnerText;
                }
            }

            return "";
        }

        /// <summary>
        /// 获取尾注内容
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        public static string GetEndnoteText(ref WordprocessingDocument doc, string id)
        {
            // Same lookup as for footnotes, on the endnotes part.
            var endnotes = doc.MainDocumentPart.EndnotesPart;
            if (endnotes != null && endnotes.Endnotes != null)
            {
                var endnote = endnotes.Endnotes.Elements<Endnote>().Where(e => e.Id.ToString() == id).FirstOrDefault();
                if (endnote != null)
                {
                    return endnote.InnerText;
                }
            }

            return "";
        }

        #region "节"

        /// <summary>
        /// 根据index获取SectionProperties
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sectPr_index">节的索引</param>
        /// <returns></returns>
        public static SectionProperties GetSectionProperties(ref WordprocessingDocument doc, int sectPr_index)
        {
            Body body = doc.MainDocumentPart.Document.Body;
            if (body == null)
            {
                return null;
            }

            // Descendants finds section properties both inside paragraph properties and directly
            // in the body, in document order, so the body-level one that closes the document comes
            // last.
            IEnumerable<SectionProperties> sects = body.Descendants<SectionProperties>();
            return ElementAt<SectionProperties>(ref sects, sectPr_index);
        }

        /// <summary>
        /// 根据index获取SectionProperties
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key"></param>
        /// <param name="para_index">节所属段落的索引</param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static SectionProperties GetSectionProperties(ref WordprocessingDocument doc, string para_key, int para_index, MatchMode mode = MatchMode.Text)
        {
            Body body = doc.MainDocumentPart.Document.Body;
            if (body == null)
            {
                return null;
            }

            // 获取属于docx的第para_index个段落
            Paragraph para = GetParagraph(ref doc, para_key, para_index, mode);
            if (para == null)
            {
                return null;
            }

            // 获取所有段落
            IEnumerable<Paragraph> paras = body.Descendants<Paragraph>();

            // 根据段落获取节，因为wps节都是塞在段落的pPr里，所以不能直接用
            // 遍历段落到para出现，然后遍历到
            // 如果当前段落没有SectionProperties，则往下找
            // 如果当前段落有SectionProperties，则表示para属于该节内
            bool begin_check = false;
            // In WordprocessingML a section's properties sit on the last paragraph of that
            // section, and the final section's sit on the body. So the first paragraph from para
            // onward, para included, that holds one identifies para's section.
            foreach (Paragraph p in paras)
            {
                if (p == para)
                {
                    begin_check = true;
                }
                if (begin_check && p.Descendants<SectionProperties>().Any())
                {
                    return p.Descendants<SectionProperties>().First();
                }
            }

            // 默认获取最后一节
            return GetSectionProperties(ref doc, -1);
        }
        #endregion

        #region "表格"

        /// <summary>
        /// 获取第index个表格
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tbl_index"></param>
        /// <returns></returns>
        public static Table GetTable(ref WordprocessingDocument doc, int tbl_index = 1, bool scanAll = false)
        {
            // A document without a body yields null instead of throwing.
            Body body = doc.MainDocumentPart.Document.Body;
            if (body != null)
            {
                // Only top-level tables are counted, unless scanAll also counts nested tables and
                // tables inside content controls, in document order.
                IEnumerable<Table> tbls = scanAll ? body.Descendants<Table>() : body.Elements<Table>();
                return ElementAt<Table>(ref tbls, tbl_index);
            }

            return null;
        }

        #endregion
    }
}
