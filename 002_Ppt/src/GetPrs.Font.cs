/*
 * Works out the Latin and East Asian typeface that applies to a given text on each requested
 * slide, and turns theme font references into real face names. It first reads the theme's major
 * (heading) and minor (body) fonts, then overwrites a candidate pair of typefaces level by level.
 * The levels are the theme default for the placeholder type, the slide master's text style, the
 * layout placeholder's level-1 default run, and finally the first matching paragraph on the slide.
 * The layout and slide levels are read from a flattened JObject filled by Common.GetAllAttributes.
 * References such as +mj-lt are then swapped for theme faces before both names are stored per
 * slide.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using Newtonsoft.Json.Linq;

namespace Ppt
{
    public partial class GetPrs
    {
        /********************************************************************
        * 函数名称：GetFont
        * 函数功能：获取指定Run或者Run集体字体
        * 开发时间：2017/08/09
        * 参数说明：
        * <param name="doc">PPT文档对象</param>
        * <param name="slideOrders">需要判断的幻灯片页面数</param>
        * <param name="text">要判断的文本</param>
        * <param name="shapeType">要判断的占位符类型</param>
        * <param name="shapeNames">要判断的PHOTO名称</param>
        * <param name="shapeOrder">同名Shape的第几个</param>
        *
        * 返回值：
        *      ea_typeface : 指定文本字体类型
        *      latin_typeface : 指定文本西文字体类型
        ********************************************************************/
        public static JObject GetFont(ref PresentationDocument doc, List<int> slideOrders, string text, string shapeType, List<string> shapeNames, int shapeOrder = 1)
        {
            // One object collects every slide's two keys; a repeated slide number makes the second
            // JObject.Add throw.
            var numbers = new JObject();

            var defaultchinesefont = "";
            var defaultenglishfont = "";
            var chinesefont = "";
            var englishfont = "";
            // These six strings live outside the slide loop. When nothing on a slide sets typef or
            // etypef, the previous slide's values carry over.
            var typef = "";
            var etypef = "";

            // Sanity check
            if (slideOrders != null)
            {
                foreach (int slideOrder in slideOrders)
                {
                    // props is filled from the layout shape, then cleared before the slide
                    // paragraph is flattened into it.
                    var props = new JObject();

                    var slidePart = Common.GetSlidePart(ref doc, slideOrder);
                    // A slide that cannot be resolved produces no keys.
                    if (slidePart != null)
                    {
                        // 1.7 主题字体
                        var fonts = slidePart.SlideLayoutPart.SlideMasterPart.ThemePart.Theme.ThemeElements.FontScheme;

                        // 1.7 母版字体
                        englishfont = fonts.MajorFont.LatinFont.Typeface.ToString();
                        // The major fonts are the theme's heading faces. An empty East Asian
                        // typeface means the face has to come from a script-specific supplemental
                        // font.
                        chinesefont = fonts.MajorFont.EastAsianFont.Typeface.ToString();
                        if (chinesefont.Length == 0)
                        {
                            // Hans is the script code for Simplified Chinese, and the first
                            // supplemental font for it stands in for the heading's East Asian
                            // face. With no such font, chinesefont stays "".
                            var MajorFonts = fonts.MajorFont.Elements<SupplementalFont>().Where(sFont => sFont.Script == "Hans");
                            if (MajorFonts != null)
                            {
                                var MajorFont = MajorFonts.FirstOrDefault();
                                if (MajorFont != null)
                                {
                                    chinesefont = MajorFont.Typeface.ToString();
                                }

                            }
                        }
                        // The minor fonts are the body faces, with the same Hans fallback when
                        // their East Asian typeface is empty.
                        defaultenglishfont = fonts.MinorFont.LatinFont.Typeface.ToString();
                        defaultchinesefont = fonts.MinorFont.EastAsianFont.Typeface.ToString();
                        if (defaultchinesefont.Length == 0)
                        {
                            var MinorFonts = fonts.MinorFont.Elements<SupplementalFont>().Where(sFont => sFont.Script == "Hans");
                            if (MinorFonts != null)
                            {
                                var MinorFont = MinorFonts.FirstOrDefault();
                                if (MinorFont != null)
                                {
                                    defaultchinesefont = MinorFont.Typeface.ToString();
                                }

                            }
                        }

                        // 1.7 默认字体
                        if (shapeType.Contains("ctrTitle") || shapeType.Contains("title"))
                        {
                            // Title types start from the heading faces and body or subtitle types
                            // from the body faces. Other types keep whatever typef and etypef
                            // already hold.
                            typef = englishfont;
                            etypef = chinesefont;
                        }
                        else if (shapeType.Contains("body") || shapeType.Contains("subTitle"))
                        {
                            typef = defaultenglishfont;
                            etypef = defaultchinesefont;
                        }

                        var slideMaster = slidePart.SlideLayoutPart.SlideMasterPart.SlideMaster;

                        // 1.9 获取母版中的面版
                        if (shapeType.Contains("ctrTitle") || shapeType.Contains("title"))
                        {
                            // First() takes the first latin element anywhere in titleStyle in
                            // document order, so an earlier level wins over later ones. The name
                            // may still be a theme reference that is resolved further down.
                            if (slideMaster.TextStyles.TitleStyle.Descendants<LatinFont>().Any())
                            {
                                typef = slideMaster.TextStyles.TitleStyle.Descendants<LatinFont>().First().Typeface.ToString();
                            }
                            if (slideMaster.TextStyles.TitleStyle.Descendants<EastAsianFont>().Any())
                            {
                                etypef = slideMaster.TextStyles.TitleStyle.Descendants<EastAsianFont>().First().Typeface.ToString();
                            }
                        }
                        else if (shapeType.Contains("body") || shapeType.Contains("subTitle"))
                        {
                            if (slideMaster.TextStyles.BodyStyle.Descendants<LatinFont>().Any())
                            {
                                typef = slideMaster.TextStyles.BodyStyle.Descendants<LatinFont>().First().Typeface.ToString();
                            }
                            if (slideMaster.TextStyles.BodyStyle.Descendants<EastAsianFont>().Any())
                            {
                                etypef = slideMaster.TextStyles.BodyStyle.Descendants<EastAsianFont>().First().Typeface.ToString();
                            }
                        }
                        else
                        {
                            // Types that are neither title nor body read the master's otherStyle
                            // instead.
                            if (slideMaster.TextStyles.OtherStyle.Descendants<LatinFont>().Any())
                            {
                                typef = slideMaster.TextStyles.OtherStyle.Descendants<LatinFont>().First().Typeface.ToString();
                            }
                            if (slideMaster.TextStyles.OtherStyle.Descendants<EastAsianFont>().Any())
                            {
                                etypef = slideMaster.TextStyles.OtherStyle.Descendants<EastAsianFont>().First().Typeface.ToString();
                            }
                        }

                        // 1.10 获取版式中的面版
                        var lShape = Common.GetShape(slidePart.SlideLayoutPart.SlideLayout, "", shapeType, shapeNames, shapeOrder);
                        if (lShape != null)
                        {
                            // The lookups below use path-style keys for the layout shape's
                            // lstStyle level-1 defRPr latin and ea typefaces. A key that is absent
                            // leaves the master value in place.
                            Common.GetAllAttributes(lShape, lShape.LocalName, ref props);
                            if (props["sp_txBody_lstStyle_lvl1pPr_defRPr_latin_typeface"] != null)
                            {
                                typef = props["sp_txBody_lstStyle_lvl1pPr_defRPr_latin_typeface"].ToString();
                            }
                            if (props["sp_txBody_lstStyle_lvl1pPr_defRPr_ea_typeface"] != null)
                            {
                                etypef = props["sp_txBody_lstStyle_lvl1pPr_defRPr_ea_typeface"].ToString();
                            }
                        }

                        // 1.11 获取幻灯片中的字体
                        var curShape = Common.GetShapeInSlide(ref doc, slideOrder, text, shapeType, shapeNames, shapeOrder);
                        if (curShape != null)
                        {
                            // 常规
                            var curParas = curShape.Descendants<Paragraph>().Where(p => p.InnerText.Contains(text));
                            if (curParas.Any())
                            {
                                // Clearing first means the key scans below see only the
                                // paragraph's own attributes, never the layout's.
                                props.RemoveAll();
                                // Only the first paragraph whose text contains text is flattened;
                                // text "" selects the first paragraph of the shape.
                                Common.GetAllAttributes(curParas.First(), curParas.First().LocalName, ref props);

                                // The first key containing latin_typeface, in insertion order,
                                // wins. When several runs name a face, the one flattened first
                                // decides.
                                foreach (var prop in props)
                                {
                                    if (prop.Key.Contains("latin_typeface"))
                                    {
                                        typef = prop.Value.ToString();
                                        break;
                                    }
                                }
                                // A separate pass for ea_typeface; each loop stops at its first
                                // hit.
                                foreach (var prop in props)
                                {
                                    if (prop.Key.Contains("ea_typeface"))
                                    {
                                        etypef = prop.Value.ToString();
                                        break;
                                    }
                                }

                            }
                        }

                        // 1.11 格式转换
                        if (typef.Contains("mj-lt"))
                        {
                            // 西文主要字体
                            typef = englishfont;
                        }
                        else if (typef.Contains("mn-lt"))
                        {
                            // 英文默认字体
                            typef = defaultenglishfont;
                        }
                        else if (typef.Contains("mj-ea"))
                        {
                            // 默认主要中文字体
                            typef = chinesefont;
                        }
                        else if (typef.Contains("mn-ea"))
                        {
                            // 默认中文字体
                            typef = defaultchinesefont;
                        }

                        // Only East Asian references are mapped here. typef above also maps East
                        // Asian references, so a Latin slot holding +mn-ea becomes the body East
                        // Asian face. For example, typef "+mn-lt" becomes defaultenglishfont, the
                        // theme's minor Latin face.
                        if (etypef.Contains("mj-ea"))
                        {
                            // 默认主要中文字体
                            etypef = chinesefont;
                        }
                        else if (etypef.Contains("mn-ea"))
                        {
                            // 默认中文字体
                            etypef = defaultchinesefont;
                        }

                        // Both keys are written for every resolved slide, even when a value is
                        // still "".
                        numbers.Add(slideOrder + "_ea_typeface", etypef);
                        numbers.Add(slideOrder + "_latin_typeface", typef);
                    }
                }
            }
            // An empty object results when slideOrders is null or no slide resolves.
            return numbers;
        }
    }
}
