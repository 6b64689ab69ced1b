/*
 * Reads formatting data out of a Word document and runs caller-supplied comparison code. Style
 * lookups pass one shared JObject and a list of wanted keys to GetChildAttributes layer by layer:
 * docDefaults, the basedOn chain, then the style's own run and paragraph properties, so the more
 * specific layers are gathered last. Numbering lookups go from a num instance to its abstract
 * definition, then to one level and an optional picture bullet. String helpers split inline style
 * text into keyed values. CustomCompare wraps a code fragment in a class, compiles it in memory
 * and calls it with user and reference values.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using System.Drawing.Imaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Vml;
using A = DocumentFormat.OpenXml.Drawing;
using PIC = DocumentFormat.OpenXml.Drawing.Pictures;
using System.Xml.Linq;


namespace Word
{
    public partial class Common
    {

        /// <summary>
        /// Compiles code_str as the body of a method get(user_values, ref_values) that starts with
        /// an empty JObject named result and returns it, then runs it. The fragment can read both
        /// inputs and must fill result, for example by setting result["same"] from comparing
        /// user_values["sz"] with ref_values["sz"]. The caller's result is replaced only after a
        /// successful compile and call; on compile errors it keeps whatever it held before.
        /// </summary>
        public static void CustomCompare(JObject user_values, JObject ref_values, string code_str, ref JObject result)
        {
            var provider = System.CodeDom.Compiler.CodeDomProvider.CreateProvider("CSharp");

            System.CodeDom.Compiler.CompilerParameters cp = new System.CodeDom.Compiler.CompilerParameters();

            // Generate a class library in memory.
            cp.GenerateInMemory = true;
            cp.GenerateExecutable = false;
            // These assemblies are all the fragment can use: base types, LINQ, Json.NET (located
            // through JObject's assembly), the Open XML SDK and the running assembly, which makes
            // the Word helpers callable from the fragment.
            cp.ReferencedAssemblies.Add("System.dll");
            cp.ReferencedAssemblies.Add("System.Core.dll");
            cp.ReferencedAssemblies.Add(typeof(JObject).Assembly.Location);
            cp.ReferencedAssemblies.Add(typeof(OpenXmlElement).Assembly.Location);
            cp.ReferencedAssemblies.Add(Assembly.GetExecutingAssembly().Location);

            // The head opens the namespace, class and method and declares result, and code_tail
            // closes all three. So code_str must be plain statements with balanced braces and must
            // not declare its own result.
            var code_head = "using System;using System.Linq;using System.Collections.Generic;using Newtonsoft.Json.Linq;using Word;using DocumentFormat.OpenXml;using DocumentFormat.OpenXml.Wordprocessing;";
            code_head += "namespace DynamicCompile{public class Get{public JObject get(JObject user_values, JObject ref_values){JObject result = new JObject();";
            var code_tail = "return result;}}}";

            var code = code_head + code_str + code_tail;

            // One source string yields one assembly; CompiledAssembly is read only after HasErrors
            // is checked.
            var cr = provider.CompileAssemblyFromSource(cp, new string[] { code });
            if (cr.Errors.HasErrors)
            {
                // On failure the errors go only to the console; no exception reaches the caller.
                Console.WriteLine(String.Format("CustomCompare: {0}", cr.Errors));
                return;
            }

            // These names must match the generated text: namespace DynamicCompile, class Get, and
            // method get taking two JObject parameters.
            var obj = cr.CompiledAssembly.CreateInstance("DynamicCompile.Get");
            var method = obj.GetType().GetMethod("get", new Type[] { typeof(JObject), typeof(JObject) });
            // Exceptions thrown inside the fragment come out of Invoke wrapped by reflection and
            // are not caught here.
            result = (JObject)method.Invoke(obj, new object[] { user_values, ref_values });
        }


        /// <summary>
        /// Returns the shape_index-th VML shape, counting from 1, in the body whose id contains
        /// shape_id as a substring. It returns null when the body is missing or fewer shapes match.
        /// For example, with three matches, index 2 yields the second in document order and index 4
        /// yields null.
        /// </summary>
        public static Shape GetShape(ref WordprocessingDocument doc, string shape_id, int shape_index)
        {
            var body = doc.MainDocumentPart.Document.Body;

            if (body == null)
            {
                return null;
            }
            // Matching uses Contains, so a short shape_id can match several ids. The query is lazy
            // and is enumerated again by both Count and ElementAt.
            var shape_list = body.Descendants<DocumentFormat.OpenXml.Vml.Shape>().Where(s => s.Id != null && ((StringValue)s.Id).ToString().Contains(shape_id));

            if (shape_list.Count() < shape_index)
            {
                return null;
            }

            return shape_list.ElementAt(shape_index - 1);
        }


        /// <summary>
        /// Same lookup as the overload above, except a shape must also contain shape_text somewhere
        /// in its combined inner text. This lets callers choose among shapes that share an id
        /// fragment.
        /// </summary>
        public static Shape GetShape(ref WordprocessingDocument doc, string shape_id, string shape_text, int shape_index)
        {
            var body = doc.MainDocumentPart.Document.Body;

            if (body == null)
            {
                return null;
            }
            var shape_list = body.Descendants<DocumentFormat.OpenXml.Vml.Shape>().Where(s => s.Id != null && ((StringValue)s.Id).ToString().Contains(shape_id) && s.InnerText.Contains(shape_text));

            if (shape_list.Count() < shape_index)
            {
                return null;
            }

            return shape_list.ElementAt(shape_index - 1);
        }



        /// <summary>
        /// Reads the document-wide default run size (sz under rPrDefault), which is stored in
        /// half-points, and returns points: a value of 21 gives 10.5. If any link in the chain is
        /// missing, the method returns the fixed 10.5.
        /// </summary>
        public static double DefaultFontSize(ref WordprocessingDocument doc)
        {
            // get default fonts size
            var styles = doc.MainDocumentPart.StyleDefinitionsPart.Styles;
            if (styles != null)
            {
                if (styles.DocDefaults != null)
                {
                    if (styles.DocDefaults.RunPropertiesDefault != null && styles.DocDefaults.RunPropertiesDefault.RunPropertiesBaseStyle != null)
                    {
                        var fontSize = styles.DocDefaults.RunPropertiesDefault.RunPropertiesBaseStyle.FontSize;

                        if (fontSize != null)
                        {
                            if (fontSize.Val != null)
                            {
                                return double.Parse(fontSize.Val.ToString()) / 2;
                            }
                        }
                    }
                }
            }

            return 10.5;
        }


        /// <summary>
        /// Finds the size for a paragraph with no explicit size. It takes sz from the default
        /// paragraph style, gathered together with its basedOn chain and docDefaults, and converts
        /// it through SharedStrings.GetFontSize; without it, the docDefaults size from
        /// DefaultFontSize is used.
        /// </summary>
        public static double DefaultParagraphFontSize(ref WordprocessingDocument doc)
        {
            JObject p_values_1 = new JObject();

            var p_ele_list_1 = new List<string>();
            // Only sz_val is requested, so the style walk collects nothing else into p_values_1.
            p_ele_list_1.Add("sz_val");

            // get fonts sizes in default style
            Common.GetDefaultStyleProperties(ref doc, "paragraph", p_ele_list_1, ref p_values_1);

            if (p_values_1["sz_val"] != null)
            {
                return new SharedStrings().GetFontSize(p_values_1["sz_val"].ToString());
            }

            return DefaultFontSize(ref doc);
        }



        /// <summary>
        /// Resolves numbering for a paragraph in three steps: numId selects a num, its
        /// abstractNumId selects the abstractNum, and ilvl selects the level inside it. Level
        /// attributes are collected with an empty parent, while the level's paragraph and run
        /// properties are passed with parent "numbering". Nothing is written when any step of the
        /// chain is missing.
        /// </summary>
        public static void GetParagraphNumberingProperties(ref WordprocessingDocument doc, string numId, string ilvl, List<string> ele_list, ref JObject values)
        {
            var numbering_definitions_part = doc.MainDocumentPart.NumberingDefinitionsPart;
            if (numbering_definitions_part?.Numbering != null)
            {
                NumberingInstance NumberingInstance = numbering_definitions_part.Numbering.Elements<NumberingInstance>()
                                                                                    .Where(n => n.NumberID != null && n.NumberID.ToString().Equals(numId))
                                                                                    .FirstOrDefault();
                // All ids are compared as strings, so numId "3" matches a num whose id renders as
                // 3.
                if (NumberingInstance?.AbstractNumId != null)
                {
                    String abstractNumId = NumberingInstance.AbstractNumId.Val.ToString();
                    AbstractNum AbstractNum1 = numbering_definitions_part.Numbering.Elements<AbstractNum>().Where(n => n.AbstractNumberId != null && n.AbstractNumberId.ToString().Equals(abstractNumId)).FirstOrDefault();

                    if (AbstractNum1 != null)
                    {

                        Level Level = AbstractNum1.Elements<Level>().Where(l => l.LevelIndex != null && l.LevelIndex.ToString().Equals(ilvl)).FirstOrDefault();

                        if (Level != null)
                        {
                            GetChildAttributes(Level, ele_list, ref values, ele_level: 1, parent_ele: "");
                            if (Level.PreviousParagraphProperties != null)
                            {
                                GetChildAttributes(Level.PreviousParagraphProperties, ele_list, ref values, ele_level: 1, parent_ele: "numbering");
                            }
                            if (Level.NumberingSymbolRunProperties != null)
                            {
                                GetChildAttributes(Level.NumberingSymbolRunProperties, ele_list, ref values, ele_level: 1, parent_ele: "numbering");
                            }

                            // A picture bullet refers to a numPicBullet by id. Only the first VML
                            // shape inside that bullet is handed to GetShapeProperties.
                            if (Level.LevelPictureBulletId != null)
                            {
                                String picBulletId = Level.LevelPictureBulletId.Val.ToString();
                                NumberingPictureBullet lvlPicBullet = numbering_definitions_part.Numbering.Elements<NumberingPictureBullet>().Where(n => n.NumberingPictureBulletId != null && n.NumberingPictureBulletId.ToString().Equals(picBulletId)).FirstOrDefault();
                                if (lvlPicBullet != null && lvlPicBullet.Descendants<DocumentFormat.OpenXml.Vml.Shape>().Any())
                                {
                                    Common.GetShapeProperties(lvlPicBullet.Descendants<DocumentFormat.OpenXml.Vml.Shape>().First(), ele_list, ref values);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works like GetParagraphNumberingProperties, except the level is chosen by its pStyle
        /// matching pStyleId instead of by ilvl. The first level that names the style is used.
        /// </summary>
        public static void GetStyleNumberingProperties(ref WordprocessingDocument doc, string numId, string pStyleId, List<string> ele_list, ref JObject values)
        {
            var numbering_definitions_part = doc.MainDocumentPart.NumberingDefinitionsPart;
            if (numbering_definitions_part != null)
            {
                if (numbering_definitions_part.Numbering != null)
                {
                    NumberingInstance NumberingInstance = numbering_definitions_part.Numbering.Elements<NumberingInstance>()
                                                                                        .Where(n => n.NumberID != null && n.NumberID.ToString().Equals(numId))
                                                                                        .FirstOrDefault();
                    if (NumberingInstance != null)
                    {
                        if (NumberingInstance.AbstractNumId != null)
                        {
                            String abstractNumId = NumberingInstance.AbstractNumId.Val.ToString();
                            AbstractNum AbstractNum1 = numbering_definitions_part.Numbering.Elements<AbstractNum>().Where(n => n.AbstractNumberId != null && n.AbstractNumberId.ToString().Equals(abstractNumId)).FirstOrDefault();

                            if (AbstractNum1 != null)
                            {

                                Level Level = AbstractNum1.Elements<Level>().Where(l => l.ParagraphStyleIdInLevel != null && l.ParagraphStyleIdInLevel.Val.ToString().Equals(pStyleId)).FirstOrDefault();
                                if (Level != null)
                                {
                                    // The level's paragraph and run properties are passed twice,
                                    // first with an empty parent and then with parent "numbering".
                                    // Both forms therefore reach values.
                                    GetChildAttributes(Level, ele_list, ref values, ele_level: 1, parent_ele: "");
                                    if (Level.PreviousParagraphProperties != null)
                                    {
                                        GetChildAttributes(Level.PreviousParagraphProperties, ele_list, ref values, ele_level: 1, parent_ele: "");
                                    }
                                    if (Level.NumberingSymbolRunProperties != null)
                                    {
                                        GetChildAttributes(Level.NumberingSymbolRunProperties, ele_list, ref values, ele_level: 1, parent_ele: "");
                                    }

                                    if (Level.PreviousParagraphProperties != null)
                                    {
                                        GetChildAttributes(Level.PreviousParagraphProperties, ele_list, ref values, ele_level: 1, parent_ele: "numbering");
                                    }
                                    if (Level.NumberingSymbolRunProperties != null)
                                    {
                                        GetChildAttributes(Level.NumberingSymbolRunProperties, ele_list, ref values, ele_level: 1, parent_ele: "numbering");
                                    }
                                    if (Level.LevelPictureBulletId != null)
                                    {
                                        String picBulletId = Level.LevelPictureBulletId.Val.ToString();
                                        NumberingPictureBullet lvlPicBullet = numbering_definitions_part.Numbering.Elements<NumberingPictureBullet>().Where(n => n.NumberingPictureBulletId != null && n.NumberingPictureBulletId.ToString().Equals(picBulletId)).FirstOrDefault();
                                        if (lvlPicBullet != null && lvlPicBullet.Descendants<DocumentFormat.OpenXml.Vml.Shape>().Any())
                                        {
                                            Common.GetShapeProperties(lvlPicBullet.Descendants<DocumentFormat.OpenXml.Vml.Shape>().First(), ele_list, ref values);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Accumulates a style's properties into values from least to most specific: docDefaults,
        /// then the basedOn style (recursively, which visits docDefaults again), then the style's
        /// own attributes, run properties and paragraph properties. Every step writes into the same
        /// JObject, so the style's own entries are applied after the ones it inherits. A basedOn id
        /// that resolves to no style simply ends the chain.
        /// </summary>
        public static void GetStyleProperties(ref WordprocessingDocument doc, Style style, List<string> ele_list, ref JObject values, bool ignore_numbering = false)
        {
            // https://www.microsoft.com/en-us/download/details.aspx?id=14419

            // GetDocDefaultsProperties
            // pPrDefault
            // rPrDefault
            Common.GetDocDefaultsProperties(ref doc, ele_list, ref values);

            if (style.BasedOn != null)
            {
                var BasedOnStyle = Common.GetStyleById(ref doc, style.BasedOn.Val.ToString());

                // GetStyleProperties
                // pPr
                // rPr
                if (BasedOnStyle != null)
                {
                    // ignore_numbering is passed down, so an ancestor's numPr is treated the same
                    // way as this style's.
                    Common.GetStyleProperties(ref doc, BasedOnStyle, ele_list, ref values, ignore_numbering);
                }
            }

            // The style element itself is read before its run and paragraph property children.
            GetChildAttributes(style, ele_list, ref values, ele_level: 1, parent_ele: "");

            var StyleRunProperties = style.StyleRunProperties;
            if (StyleRunProperties != null)
            {
                GetChildAttributes(StyleRunProperties, ele_list, ref values, ele_level: 1, parent_ele: "");
                // When the style names a theme font instead of an explicit ascii font, the name is
                // resolved through the theme. A theme value containing Major takes the major
                // font's latin typeface, and one containing Minor takes the minor font's. This
                // replaces whatever the preceding GetChildAttributes call stored for rFonts_ascii.
                if (ele_list.Contains("rFonts_ascii"))
                {
                    if (StyleRunProperties.RunFonts?.Ascii == null)
                    {
                        if (StyleRunProperties.RunFonts?.AsciiTheme != null)
                        {
                            if (StyleRunProperties.RunFonts.AsciiTheme.Value.ToString().Contains("Major"))
                            {
                                var majorFont = doc.MainDocumentPart.ThemePart?.Theme.Descendants<DocumentFormat.OpenXml.Drawing.MajorFont>().FirstOrDefault();
                                if (majorFont != null)
                                {
                                    if (majorFont.LatinFont != null)
                                    {
                                        values["rFonts_ascii"] = majorFont.LatinFont.Typeface?.Value?.ToString();
                                    }
                                }
                            }
                            if (StyleRunProperties.RunFonts.AsciiTheme.Value.ToString().Contains("Minor"))
                            {
                                var minorFont = doc.MainDocumentPart.ThemePart?.Theme?.Descendants<DocumentFormat.OpenXml.Drawing.MinorFont>().FirstOrDefault();
                                if (minorFont != null)
                                {
                                    if (minorFont.LatinFont != null)
                                    {
                                        values["rFonts_ascii"] = minorFont.LatinFont.Typeface?.Value?.ToString();
                                    }
                                }
                            }
                        }
                    }
                }
                // For east Asian text, the minor theme font is used. A supplemental font with
                // script Hans is preferred; otherwise the theme's eastAsian font is taken, and
                // nothing is written when the theme has neither.
                if (ele_list.Contains("rFonts_eastAsia"))
                {
                    if (StyleRunProperties.RunFonts?.EastAsia == null)
                    {
                        if (StyleRunProperties.RunFonts?.EastAsiaTheme != null)
                        {
                            var minorFont = doc.MainDocumentPart.ThemePart?.Theme?.Descendants<DocumentFormat.OpenXml.Drawing.MinorFont>().FirstOrDefault();
                            if (minorFont != null && minorFont.Elements<DocumentFormat.OpenXml.Drawing.SupplementalFont>().Where(s => s.Script == "Hans").Any())
                            {
                                values["rFonts_eastAsia"] = minorFont.Elements<DocumentFormat.OpenXml.Drawing.SupplementalFont>().Where(s => s.Script == "Hans").FirstOrDefault().Typeface?.Value?.ToString();
                            }
                            else if (minorFont != null)
                            {
                                if (minorFont.EastAsianFont != null)
                                {
                                    values["rFonts_eastAsia"] = minorFont.EastAsianFont.Typeface?.Value?.ToString();
                                }
                            }
                        }
                    }
                }
            }

            // styleId is used to pick the numbering level that names this style.
            var styleId = style.StyleId.ToString();

            var StyleParagraphProperties = style.StyleParagraphProperties;
            if (StyleParagraphProperties != null)
            {
                GetChildAttributes(StyleParagraphProperties, ele_list, ref values, ele_level: 1, parent_ele: "");
                // Default-style lookups pass ignore_numbering as true, so a list attached to a
                // default style is not pulled in.
                if (!ignore_numbering)
                {
                    if (StyleParagraphProperties.NumberingProperties?.NumberingId != null)
                    {
                        var numId = StyleParagraphProperties.NumberingProperties.NumberingId.Val.ToString();

                        Common.GetStyleNumberingProperties(ref doc, numId, styleId, ele_list, ref values);
                    }
                }
            }


            // Reports koreanDigital2 as chineseCountingThousand; no other format value is
            // rewritten.
            if (ele_list.Contains("numFmt_val"))
            {
                if (values["numFmt_val"] != null)
                {
                    if (values["numFmt_val"].ToString() == "koreanDigital2")
                    {
                        values["numFmt_val"] = "chineseCountingThousand";
                    }
                }
            }
        }


        /// <summary>
        /// Finds the style of the given type, such as "paragraph", whose default flag renders as
        /// "1", and gathers its properties with numbering ignored. If several styles of that type
        /// are marked default, the last one in the styles part is used. With none, values is left
        /// unchanged.
        /// </summary>
        public static void GetDefaultStyleProperties(ref WordprocessingDocument doc, String type, List<string> ele_list, ref JObject values)
        {
            var style_definitions_part = doc.MainDocumentPart.StyleDefinitionsPart;
            if (style_definitions_part != null)
            {
                if (style_definitions_part.Styles != null)
                {
                    Style Style = style_definitions_part.Styles.Elements<Style>()
                                        .Where(s => s.Type != null && s.Type.ToString().Equals(type) && s.Default != null && s.Default.ToString().Equals("1"))
                                        .LastOrDefault();

                    if (Style != null)
                    {
                        GetStyleProperties(ref doc, Style, ele_list, ref values, true);
                    }
                }
            }
        }

        /// <summary>
        /// Copies attributes of the run defaults first, then the paragraph defaults. This is the
        /// base layer every GetStyleProperties call starts from.
        /// </summary>
        public static void GetDocDefaultsProperties(ref WordprocessingDocument doc, List<string> ele_list, ref JObject values)
        {
            // pPrDefault
            // rPrDefault
            var style_definitions_part = doc.MainDocumentPart.StyleDefinitionsPart;
            if (style_definitions_part != null)
            {
                if (style_definitions_part.Styles != null)
                {
                    var DocDefaults = style_definitions_part.Styles.DocDefaults;
                    if (DocDefaults != null)
                    {
                        if (DocDefaults.RunPropertiesDefault != null)
                        {
                            if (DocDefaults.RunPropertiesDefault.RunPropertiesBaseStyle != null)
                            {
                                GetChildAttributes(DocDefaults.RunPropertiesDefault.RunPropertiesBaseStyle, ele_list, ref values, ele_level: 1, parent_ele: "");
                            }
                        }
                        if (DocDefaults.ParagraphPropertiesDefault != null)
                        {
                            if (DocDefaults.ParagraphPropertiesDefault.ParagraphPropertiesBaseStyle != null)
                            {
                                GetChildAttributes(DocDefaults.ParagraphPropertiesDefault.ParagraphPropertiesBaseStyle, ele_list, ref values, ele_level: 1, parent_ele: "");
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Parses inline style text, such as a VML style attribute, into values. Each
        /// semicolon-separated segment containing a colon becomes a key made of style_type, an
        /// underscore and the name, with a value computed by CalcStyleAttrVal from the text after
        /// the last colon. For example, style_type "shape" with "color:#000000;font-size:8.5pt"
        /// yields the keys shape_color and shape_font-size. Spaces around names and values are not
        /// trimmed.
        /// </summary>
        public static void GetStylesFromString(string style_type, string style_s, List<string> ele_list, ref JObject values)
        {
            // color:#000000
            // font-family:微软雅黑
            // font-size:8.5pt

            foreach (string style in style_s.Split(';'))
            {
                // Segments without a colon, such as the empty one after a trailing semicolon, are
                // skipped.
                if (style.Contains(":"))
                {
                    String style_attr = style_type + "_" + style.Split(':').First();
                    String style_attr_val = style.Split(':').Last();


                    // 计算style_attr_val

                    style_attr_val = CalcStyleAttrVal(style_attr, style_attr_val);

                    // An empty ele_list keeps every key; otherwise only listed keys are stored. A
                    // repeated name keeps the later value.
                    if (ele_list.Any())
                    {
                        if (ele_list.Contains(style_attr))
                        {
                            values[style_attr] = style_attr_val;
                        }
                    }
                    else
                    {
                        values[style_attr] = style_attr_val;
                    }
                }
            }
        }


        /// <summary>
        /// Parses exactly like GetStylesFromString, but stores the text after the last colon
        /// unchanged instead of passing it through CalcStyleAttrVal.
        /// </summary>
        public static void GetRawStylesFromString(string style_type, string style_s, List<string> ele_list, ref JObject values)
        {
            foreach (string style in style_s.Split(';'))
            {
                if (style.Contains(":"))
                {
                    String style_attr = style_type + "_" + style.Split(':').First();
                    String style_attr_val = style.Split(':').Last();

                    if (ele_list.Any())
                    {
                        if (ele_list.Contains(style_attr))
                        {
                            values[style_attr] = style_attr_val;
                        }
                    }
                    else
                    {
                        values[style_attr] = style_attr_val;
                    }
                }
            }
        }
    }
}
