/*
 * Reads the bold flag, font size and text colour that apply to a given text on each requested
 * slide, and returns one JObject per call with a key for each slide. Each method follows the same
 * inheritance chain. It reads the slide master's title or body text style at level 1, then the
 * matching placeholder on the slide layout, then the first matching paragraph on the slide itself.
 * A level that sets the property overwrites the value from the level before, so the slide beats
 * the layout and the layout beats the master. Slide parts and shapes are located through
 * Common.GetSlidePart and Common.GetShape, and every value is stored as a string.
 */
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;

namespace Ppt
{
    public partial class GetPrs
    {
        /********************************************************************
        * 函数名称：GetBold
        * 函数功能：获取文本的粗体
        * 开发时间：2017/08/21
        * 参数说明：
        * <param name="doc">PPT文件对象</param>
        * <param name="slideOrders">幻灯片编号列表</param>
        * <param name="text">指定文本</param>
        * <param name="shapeType">指定占位符类型</param>
        * <param name="shapeNames">指定文本所在的文本框名称</param>
        * <param name="shapeOrder">文本框中，指定文本框的第几个段落</param>
        *
        * 返回值：
        *      类型为 JObject ，bold为true或false等等
        ********************************************************************/
        public static JObject GetBold(ref PresentationDocument doc, List<int> slideOrders, string text, string shapeType, List<string> shapeNames, int shapeOrder)
        {
            // Keys are "<slideOrder>_b". JObject.Add throws when the key already exists, so a
            // slide number listed twice in slideOrders raises an exception instead of overwriting
            // the first result.
            var numbers = new JObject();

            foreach (int slideOrder in slideOrders)
            {
                // Reset for each slide, so a slide whose chain sets no bold reports "" rather than
                // the previous slide's value.
                string flag = "";

                var slidePart = Common.GetSlidePart(ref doc, slideOrder);
                // A slide that cannot be resolved is skipped and gets no key at all.
                if (slidePart != null)
                {
                    //  1.1 获取母版中的粗体
                    var slideMaster = slidePart.SlideLayoutPart.SlideMasterPart.SlideMaster;

                    //  1.2  各样式段落
                    if ((shapeNames.Contains("标题") && !shapeNames.Contains("副标题")) || (shapeType.Contains("ctrTitle") || shapeType.Contains("title")))
                    {
                        // The title branch is taken for a name list containing 标题 but not 副标题, or
                        // for a type containing ctrTitle or title. Contains is case-sensitive, so
                        // "subTitle" fails the "title" test and falls through to the body branch.
                        var lPara = slideMaster.TextStyles.TitleStyle.Level1ParagraphProperties;
                        if (lPara != null)
                        {
                            // Only the first defRPr of level 1 is read, so levels 2 to 9 of the
                            // style never influence the result.
                            var props = lPara.Elements<DefaultRunProperties>().FirstOrDefault();

                            if (props?.Bold != null)
                            {
                                flag = props.Bold.ToString();
                            }
                        }
                    }
                    else if (shapeNames.Contains("副标题") || shapeNames.Contains("文本") || shapeNames.Contains("内容") || shapeType.Contains("subTitle") || shapeType.Contains("body"))
                    {
                        // Subtitle, text and content placeholders read the master's bodyStyle. A
                        // shape matching neither branch skips the master level and starts from "".
                        var lPara = slideMaster.TextStyles.BodyStyle.Level1ParagraphProperties;
                        if (lPara != null)
                        {
                            var props = lPara.Elements<DefaultRunProperties>().FirstOrDefault();

                            if (props?.Bold != null)
                            {
                                flag = props.Bold.ToString();
                            }
                        }
                    }

                    //  1.3 获取 layout 粗体
                    var lShape = Common.GetShape(slidePart.SlideLayoutPart.SlideLayout, "", shapeType, shapeNames, shapeOrder);
                    // The layout shape is looked up with empty text, so only the placeholder type,
                    // names and order decide the match. Its lstStyle level-1 defRPr overrides the
                    // master when it sets b.
                    if (lShape != null)
                    {
                        if (lShape.TextBody.ListStyle.Level1ParagraphProperties != null)
                        {
                            if (lShape.TextBody.ListStyle.Level1ParagraphProperties.Elements<DefaultRunProperties>().FirstOrDefault()?.Bold != null)
                            {
                                flag = lShape.TextBody.ListStyle.Level1ParagraphProperties.Elements<DefaultRunProperties>().FirstOrDefault()?.Bold.ToString();
                            }
                        }
                    }

                    //  1.4 获取幻灯片中指定文本的粗体
                    var curShape = Common.GetShape(slidePart.Slide, text, shapeType, shapeNames, shapeOrder);
                    if (curShape != null)
                    {
                        // Uses the first paragraph whose InnerText contains text, and within it
                        // the first rPr in document order. With text "" every paragraph matches,
                        // so the first paragraph decides.
                        var curProp = curShape.Descendants<Paragraph>().Where(p => p.InnerText.Contains(text)).FirstOrDefault()?.Descendants<RunProperties>().FirstOrDefault();
                        if (curProp != null)
                        {
                            if (curProp.Bold != null)
                            {
                                flag = curProp.Bold.ToString();
                            }
                        }
                    }

                    // The key is added even when flag is still "", so every resolved slide appears
                    // in the result.
                    numbers.Add(slideOrder.ToString() + "_b", flag);
                }
            }
            return numbers;
        }

        /********************************************************************
        * 函数名称：GetFontSize
        * 函数功能：获取指定文本的字号,单位是百分之一磅
        * 开发时间：2017/08/21
        * 参数说明：
        * <param name="doc">PPT文件对象</param>
        * <param name="slideOrders">幻灯片的页码</param>
        * <param name="text">要获取字号的文本</param>
        * <param name="phType">占位符类型</param>
        * <param name="shapeNames">要获取字号的文本框名称</param>
        * <param name="shapeOrder">文本框中的第几个段落</param>
        *
        * 返回值：
        *      在返回的 JObject 中,key 为 "幻灯片编号_sz"
        ********************************************************************/
        public static JObject GetFontSize(ref PresentationDocument doc, List<int> slideOrders, string text, string phType, List<string> shapeNames, int shapeOrder)
        {
            // Keys are "<slideOrder>_sz", and values are in hundredths of a point. For example,
            // sz="2400" in the XML is returned as "2400", meaning 24 pt.
            var numbers = new JObject();

            foreach (var slideOrder in slideOrders)
            {
                string szStr = "";

                var slidePart = Common.GetSlidePart(ref doc, slideOrder);
                if (slidePart != null)
                {
                    // 字号
                    var slideMaster = slidePart.SlideLayoutPart.SlideMasterPart.SlideMaster;

                    // 1.1 在母版文字样式中获取字号
                    if (phType.Contains("ctrTitle") || phType.Contains("title"))
                    {
                        // Unlike GetBold, this master branch is chosen by phType alone; shapeNames
                        // only take part in the Common.GetShape lookups.
                        var lPara = slideMaster.TextStyles.TitleStyle.Level1ParagraphProperties;
                        if (lPara != null)
                        {
                            var props = lPara.Elements<DefaultRunProperties>().FirstOrDefault();

                            if (props?.FontSize != null)
                            {
                                szStr = (props.FontSize).ToString();
                            }
                        }
                    }
                    else if (phType.Contains("subTitle") || phType.Contains("body"))
                    {
                        // Subtitle and body types read the master's bodyStyle. Any other type
                        // starts with "" and relies on the layout or slide.
                        var lPara = slideMaster.TextStyles.BodyStyle.Level1ParagraphProperties;
                        if (lPara != null)
                        {
                            var props = lPara.Elements<DefaultRunProperties>().FirstOrDefault();

                            if (props?.FontSize != null)
                            {
                                szStr = (props.FontSize).ToString();
                            }
                        }
                    }

                    // 1.2 获取 layout 字号
                    var lShape = Common.GetShape(slidePart.SlideLayoutPart.SlideLayout, "", phType, shapeNames, shapeOrder);
                    if (lShape != null)
                    {
                        // The layout's list style overrides the master value whenever its level-1
                        // defRPr carries sz.
                        var lPara = lShape.TextBody.ListStyle.Level1ParagraphProperties;
                        if (lPara != null)
                        {
                            var props = lPara.Elements<DefaultRunProperties>().FirstOrDefault();

                            if (props?.FontSize != null)
                            {
                                szStr = (props.FontSize).ToString();
                            }
                        }
                    }

                    // 1.4 在幻灯片中获取字号
                    var curShape = Common.GetShape(slidePart.Slide, text, phType, shapeNames, shapeOrder);
                    if (curShape != null)
                    {
                        // Same paragraph rule as GetBold: the first paragraph containing text,
                        // then the first rPr inside it.
                        var curProp = curShape.Descendants<Paragraph>().Where(p => p.InnerText.Contains(text)).FirstOrDefault()?.Descendants<RunProperties>().FirstOrDefault();
                        if (curProp != null)
                        {
                            if (curProp.FontSize != null)
                            {
                                szStr = (curProp.FontSize).ToString();
                            }
                        }
                        // The key is written only inside the found-shape branch. A slide whose
                        // shape is not found is therefore missing from the result, even when the
                        // master or layout supplied a size.
                        numbers.Add(slideOrder + "_sz", szStr);
                    }
                }
            }
            return numbers;
        }

        /********************************************************************
        * 函数名称：GetColor
        * 函数功能：获取指定文本的字体颜色
        * 参数说明：
        * <param name="doc">PPT文件对象</param>
        * <param name="slideOrders">幻灯片编号列表</param>
        * <param name="text">指定文本</param>
        * <param name="shapeType">指定占位符类型</param>
        * <param name="shapeNames">指定文本所在的文本框名称</param>
        * <param name="shapeOrder">同名Shape的第几个</param>
        *
        * 返回值：
        *      在返回的 JObject 中,key 为 "幻灯片编号_color"。sRGB 颜色为十六进制值(如 "FF0000")，
        *      主题颜色为 val 加上其修饰(如 "accent1,lumMod=75000")
        ********************************************************************/
        public static JObject GetColor(ref PresentationDocument doc, List<int> slideOrders, string text, string shapeType, List<string> shapeNames, int shapeOrder)
        {
            // The colour of a solidFill: the colour element's val, then each modifier as name=val.
            string FillColor(OpenXmlCompositeElement runProps)
            {
                // FirstChild of solidFill is the colour element itself, such as srgbClr or
                // schemeClr. The null-conditional chain yields null when the properties or the
                // fill are absent.
                var clr = runProps?.GetFirstChild<SolidFill>()?.FirstChild;
                if (clr == null)
                {
                    // Null, not "", means this level sets no colour, so the caller's ?? keeps the
                    // value from the previous level.
                    return null;
                }
                // OpenXmlAttribute is a struct, so FirstOrDefault gives a default attribute with a
                // null Value when val is absent, and ?? turns that into "".
                var color = clr.GetAttributes().FirstOrDefault(a => a.LocalName == "val").Value ?? "";
                foreach (var modifier in clr.ChildElements)
                {
                    // Modifiers are appended in document order. For example, srgbClr val=FF0000
                    // with an alpha child val=50000 gives "FF0000,alpha=50000". A modifier without
                    // val contributes "name=".
                    color += "," + modifier.LocalName + "=" + modifier.GetAttributes().FirstOrDefault(a => a.LocalName == "val").Value;
                }
                return color;
            }

            // As in GetBold, each later level overwrites the colour: master, then layout, then
            // slide. A key is added for every slide found, "" when no level sets a colour.
            var numbers = new JObject();

            foreach (int slideOrder in slideOrders)
            {
                string color = "";

                var slidePart = Common.GetSlidePart(ref doc, slideOrder);
                if (slidePart != null)
                {
                    // 1.1 获取母版中的颜色
                    var slideMaster = slidePart.SlideLayoutPart.SlideMasterPart.SlideMaster;
                    OpenXmlCompositeElement lPara = null;
                    // shapeNames is null-checked here, so GetColor accepts a null name list;
                    // shapeType must still be non-null.
                    if ((shapeNames != null && shapeNames.Contains("标题") && !shapeNames.Contains("副标题")) || shapeType.Contains("ctrTitle") || shapeType.Contains("title"))
                    {
                        lPara = slideMaster.TextStyles?.TitleStyle?.Level1ParagraphProperties;
                    }
                    else if ((shapeNames != null && (shapeNames.Contains("副标题") || shapeNames.Contains("文本") || shapeNames.Contains("内容"))) || shapeType.Contains("subTitle") || shapeType.Contains("body"))
                    {
                        lPara = slideMaster.TextStyles?.BodyStyle?.Level1ParagraphProperties;
                    }
                    // A level that returns null keeps the colour so far. A colour element lacking
                    // val returns "" and does replace the earlier value.
                    color = FillColor(lPara?.GetFirstChild<DefaultRunProperties>()) ?? color;

                    // 1.2 获取 layout 颜色
                    var lShape = Common.GetShape(slidePart.SlideLayoutPart.SlideLayout, "", shapeType, shapeNames, shapeOrder);
                    // A missing layout shape, txBody, lstStyle or lvl1pPr collapses to null and
                    // leaves the master colour in place.
                    color = FillColor(lShape?.TextBody?.ListStyle?.Level1ParagraphProperties?.GetFirstChild<DefaultRunProperties>()) ?? color;

                    // 1.3 获取幻灯片中指定文本的颜色
                    var curShape = Common.GetShape(slidePart.Slide, text, shapeType, shapeNames, shapeOrder);
                    var curPara = curShape?.Descendants<Paragraph>().Where(p => p.InnerText.Contains(text)).FirstOrDefault();
                    // Same paragraph rule as the other methods: the first paragraph whose text
                    // contains text, then its first rPr; text "" selects the first paragraph.
                    color = FillColor(curPara?.Descendants<RunProperties>().FirstOrDefault()) ?? color;

                    // Add throws if slideOrders repeats a slide number.
                    numbers.Add(slideOrder + "_color", color);
                }
            }
            return numbers;
        }
    }
}
