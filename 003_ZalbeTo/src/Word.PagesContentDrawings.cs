/*
 * Runs pass/fail checks on the Word document already open in `doc` through the Open XML SDK, each
 * reading `MainDocumentPart` and returning a bool without changing the document. The checks cover
 * page orientation, wrapping, blank lines, content controls, the table of contents, tables,
 * highlights, run colours, comments, columns, headers, a header watermark and drawings.
 * `CheckDrawingProperties` gets its drawings from `GetDrawing`, a lazy name filter, and then
 * applies only the checks whose arguments are non-empty. No call order is needed between the
 * checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Office2010.Word;
using DocumentFormat.OpenXml.Office2010.Word.DrawingShape;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Footer = DocumentFormat.OpenXml.Wordprocessing.Footer;
using DrawingGroup = DocumentFormat.OpenXml.Office2010.Word.DrawingGroup;
using SolidFill = DocumentFormat.OpenXml.Drawing.SolidFill;
using DocProperties = DocumentFormat.OpenXml.Drawing.Wordprocessing.DocProperties;

namespace ZalbeTo
{
    partial class Word
    {
        string curWrong = "";
        List<string> wrongInfo = new List<string>();
        string filePath = "";

        #region 检查页面方向


        /// <summary>
        /// 检查页面方向
        /// </summary>
        /// <returns></returns>
        bool CheckPageOrientation(string keyWords, string orientation)
        {
            // Only top-level body paragraphs are scanned, so paragraphs inside tables or text
            // boxes never start or join the page range.
            var paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
            List<Paragraph> pageParas = new List<Paragraph>();
            // Once a paragraph contains `keyWords`, collection stays switched on for every later
            // paragraph until a rendered page break is met.
            bool hasStart = false;
            foreach (var para in paras)
            {
                if (para.InnerText.Contains(keyWords))
                {
                    hasStart = true;
                }

                if (hasStart)
                {
                    // The paragraph holding the `LastRenderedPageBreak` is excluded and the scan
                    // stops. If the keyword paragraph itself holds one, no paragraphs are
                    // collected and the method returns false.
                    if (para.Descendants<LastRenderedPageBreak>().Count() > 0)
                    {
                        break;
                    }

                    pageParas.Add(para);
                }
            }

            Console.WriteLine("paragraphs in one page count:{0}", pageParas.Count());
            //在段落中查找节属性
            SectionProperties sectPr = new SectionProperties();
            // A section break is stored as `sectPr` inside a paragraph's properties, and the first
            // one in the collected range is used. If there is none, `sectPr` keeps the empty
            // placeholder with no `PageSize`, giving false. The body-level final `sectPr` is not
            // read here.
            foreach (var p in pageParas)
            {
                if (p.Descendants<SectionProperties>().Count() > 0)
                {
                    sectPr = p.Descendants<SectionProperties>().First();
                    Console.WriteLine("has founded the sectionProperties");
                    break;
                }
            }

            //检查节属性类里是否包含纸张大小属性
            if (sectPr.Elements<PageSize>().Count() > 0)
            {
                // Only the first `PageSize` counts. `orientation` is compared with the attribute's
                // string form, such as "landscape", and an absent `Orient` gives false.
                PageSize ps = sectPr.Elements<PageSize>().First();
                if (ps.Orient != null && ps.Orient.ToString() == orientation)
                {
                    Console.WriteLine("page.Orientation:{0}", ps.Orient.ToString());
                    return true;
                }
            }
            else
            {
                return false;
            }

            return false;
        }

        #endregion

        #region 检查图文环绕为紧密型


        /// <summary>
        /// 检查图文环绕为紧密型
        /// </summary>
        /// <returns></returns>
        bool CheckPic(string text, string wrapText)
        {
            // Only anchors with tight wrapping are considered, so a drawing with square or no
            // wrapping never matches `text`.
            var pictures = doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapTight>();
            foreach (var p in pictures)
            {
                // The first tight-wrapped drawing whose enclosing paragraph contains `text`
                // decides the result, and later matches are ignored.
                if (p.Ancestors<Paragraph>().First().InnerText.Contains(text))
                {
                    return p.WrapText.ToString() == wrapText;
                }
            }

            return false;
        }

        #endregion

        #region 检查几个空行放在以下位置


        /// <summary>
        /// 检查几个空行放在以下位置
        /// </summary>
        /// <param name="count"></param>
        /// <returns></returns>
        bool CheckBlankLine(int count)
        {
            // Counts top-level paragraphs with no text at all, which includes one holding only a
            // break. Paragraphs inside tables are not counted.
            int iDocParaCount = doc.MainDocumentPart.Document.Body.Elements<Paragraph>().Where(p => p.InnerText.ToString() == "").Count();

            // Passes only when fewer than `count` empty paragraphs are present: with `count` 3,
            // two empty paragraphs give true and three give false.
            return iDocParaCount < count;
        }

        #endregion

        #region 检查XX sdt块内容


        /// <summary>
        /// 检查XX sdt块内容
        /// </summary>
        /// <returns></returns>
        bool CheckSdtBlock(int aliasCount, string sdtAliasVal, string sdtContent)
        {
            // `SdtAlias` is the title of a content control. Aliased controls anywhere in the body,
            // including inside tables, are gathered.
            var sdtBlock = doc.MainDocumentPart.Document.Body.Descendants<SdtAlias>();
            // The total number of aliased controls must equal `aliasCount` exactly before any
            // alias is looked at.
            if (sdtBlock.Count() == aliasCount)
            {
                foreach (var sdt in sdtBlock)
                {
                    if (sdt.Val.ToString() == sdtAliasVal)
                    {
                        // The text searched is the whole enclosing table row, so `sdtContent` may
                        // be found in neighbouring cells as well as in the control itself.
                        return sdt.Ancestors<TableRow>().FirstOrDefault().InnerText.Contains(sdtContent);
                    }
                }
            }

            return false;
        }

        #endregion

        #region 检查目录


        /// <summary>
        /// 检查目录
        /// </summary>
        /// <returns></returns>
        bool CheckCatalog(string paraKey, string value1, string value2)
        {
            var para = GetParagraphByKey(paraKey, "");
            if (para == null)
            {
                return false;
            }

            // Both values only need to occur somewhere in the same paragraph text. Their order and
            // position are not checked.
            return para.InnerText.Contains(value1) && para.InnerText.Contains(value2);
        }

        #endregion

        #region 检查表格数目


        bool CheckTableCount(int count)
        {
            // Nested tables are included, so one table holding another inside a cell counts as 2.
            var tables = doc.MainDocumentPart.Document.Body.Descendants<Table>();

            return tables.Count() == count;
        }

        #endregion

        #region 检查黄色高亮


        bool CheckHighlight(string color, string type)
        {
            var rs = doc.MainDocumentPart.Document.Body.Descendants<Highlight>();
            // With no highlights at all the check passes at once, which is the same result the
            // loop gives for an empty set.
            if (rs.Count() == 0)
            {
                return true;
            }

            foreach (var r in rs)
            {
                // Fails at the first highlight whose value equals `color`, for example "yellow".
                // Highlights of other colours are allowed.
                if (r.Val.ToString() == color)
                    return false;
            }
            return true;
        }

        #endregion

        #region 检查字符颜色标志


        bool CheckTextColor(string text, string color)
        {
            var rs = doc.MainDocumentPart.Document.Body.Descendants<Run>().Where(r => r.Descendants<Color>().Count() > 0);

            // `text` is a comma-separated list of exact run texts, and no trimming is done: "A,B"
            // matches a run reading "B" but not "BC", and "A, B" would need " B".
            string[] types = text.Split(',');
            foreach (var r in rs)
            {
                // Fails at the first run whose whole text is a listed entry and whose run colour
                // still equals `color`. It passes otherwise.
                if (types.Contains(r.InnerText) && r.RunProperties.Color.Val.ToString() == color)
                    return false;
            }
            return true;
        }

        #endregion

        #region 检查批注数目


        bool CheckCommentReference(int count)
        {
            // Only references in the main body are counted, each mark once, and the total must
            // equal `count` exactly.
            var commentRefs = doc.MainDocumentPart.Document.Body.Descendants<CommentReference>();
            return commentRefs.Count() == count;
        }

        #endregion

        #region 检查分栏


        bool CheckColumns(string space, string num, string separator)
        {
            // Reads the body's final section properties, which hold the last section's layout.
            // Columns set in sections closed earlier by a paragraph-level `sectPr` are not
            // checked.
            Columns column = doc.MainDocumentPart.Document.Body.Elements<SectionProperties>().FirstOrDefault().Elements<Columns>().FirstOrDefault();
            if (column == null)
            {
                return false;
            }
            // Each attribute is compared with its string form as written. `Space` is in twentieths
            // of a point, for example "425". An absent attribute fails even if the expected value
            // is the default.
            if (column.Space == null || column.Space.ToString() != space)
            {
                return false;
            }
            if (column.ColumnCount == null || column.ColumnCount.ToString() != num)
            {
                return false;
            }
            if (column.Separator == null || column.Separator.ToString() != separator)
            {
                return false;
            }
            return true;
        }

        #endregion

        #region 检查页眉


        bool CheckHeaderProperties(string text = "", string jc = "")
        {
            // Every header part is tried, whatever its type or section. The first header that
            // contains `text` and whose first `Justification` equals `jc` makes the check pass.
            foreach (var header in doc.MainDocumentPart.HeaderParts)
            {
                var h = header.Header;
                // With `text` left empty no header can match, so the method returns false.
                if (text != "")
                {
                    //检查文字
                    if (h.InnerText.Contains(text))
                    {
                        //检查对齐方式
                        if (h.Descendants<Justification>().Any() && h.Descendants<Justification>().First().Val.ToString() == jc)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        #endregion

        #region 检查页眉PowerPlusWaterMark水印属性


        bool CheckPictureProperties(string shapeStyleFillColor = "", string fillOpacity = "", string textPathStyle_font = "", string textPathStyle_fontSize = "", string textPathString = "")
        {
            // Only the first header part is examined, and within it the first VML picture and its
            // first shape. A watermark placed in any other header part is not seen.
            var hs = doc.MainDocumentPart.HeaderParts;
            if (hs.Count() == 0)
            {
                return false;
            }
            var h = hs.First().Header;

            if (h.Descendants<Picture>().Count() == 0)
            {
                return false;
            }
            var picture = h.Descendants<Picture>().First();
            if (picture.Descendants<DocumentFormat.OpenXml.Vml.Shape>().Count() == 0)
            {
                return false;
            }
            var shape = picture.Descendants<DocumentFormat.OpenXml.Vml.Shape>().First();

            //检查填充颜色
            if (shapeStyleFillColor != "")
            {
                if (shape.FillColor == null)
                {
                    return false;
                }
                if (shape.FillColor.ToString() != shapeStyleFillColor)
                {
                    return false;
                }
            }

            //检查透明度
            if (fillOpacity != "")
            {
                if (shape.Descendants<DocumentFormat.OpenXml.Vml.Fill>().Count() == 0)
                {
                    return false;
                }
                // Opacity is read from the shape's first `v:fill` and compared exactly as written
                // in the XML.
                if (shape.Descendants<DocumentFormat.OpenXml.Vml.Fill>().First().Opacity == null || shape.Descendants<DocumentFormat.OpenXml.Vml.Fill>().First().Opacity.ToString() != fillOpacity)
                {
                    return false;
                }
            }

            //检查字体
            if (textPathStyle_font != "")
            {
                if (shape.Descendants<DocumentFormat.OpenXml.Vml.TextPath>().Count() == 0)
                {
                    return false;
                }
                // Font and size are matched as substrings of the text path's style. A style
                // containing "font-size:11pt" therefore also passes for "1pt".
                if (!shape.Descendants<DocumentFormat.OpenXml.Vml.TextPath>().First().Style.ToString().Contains(textPathStyle_font))
                {
                    return false;
                }
            }

            //检查字号
            if (textPathStyle_fontSize != "")
            {
                if (shape.Descendants<DocumentFormat.OpenXml.Vml.TextPath>().Count() == 0)
                {
                    return false;
                }
                if (!shape.Descendants<DocumentFormat.OpenXml.Vml.TextPath>().First().Style.ToString().Contains(textPathStyle_fontSize))
                {
                    return false;
                }
            }

            //检查水印文字
            if (textPathString != "")
            {
                if (shape.Descendants<DocumentFormat.OpenXml.Vml.TextPath>().Count() == 0)
                {
                    return false;
                }
                // The watermark text must equal `textPathString` exactly, not merely contain it.
                if (shape.Descendants<DocumentFormat.OpenXml.Vml.TextPath>().First().String.ToString() != textPathString)
                {
                    return false;
                }
            }

            // With every argument empty, this only confirms that the first header holds a VML
            // shape.
            return true;
        }


        #endregion

        #region 检查图形绘图Drawing属性


        bool CheckDrawingProperties(string docPrName, string solidFill = "", string width = "", string height = "", string outLine = "", string dash = "", string text = "", string textShape = "",
            string textBoxInfo = "", string color = "", string picCnt = "", string upArrowCnt = "")
        {
            // Drawings whose drawing properties name contains docPrName, in document order.
            var drawings = GetDrawing(docPrName);//查Drawing集合
            // The first drawing whose first shape properties have a direct solid fill equal to
            // `solidFill`, for example "FF0000", is the one checked. `width`, `height` and `text`
            // are only checked inside this branch.
            if (solidFill != "")//检查填充颜色属性
            {
                var drawing = drawings.Where(d =>
                    d.Descendants<ShapeProperties>().FirstOrDefault() != null
                    && d.Descendants<ShapeProperties>().FirstOrDefault().Elements<SolidFill>().FirstOrDefault() != null
                    && d.Descendants<ShapeProperties>().FirstOrDefault().Elements<SolidFill>().FirstOrDefault().RgbColorModelHex != null
                    && d.Descendants<ShapeProperties>().FirstOrDefault().Elements<SolidFill>().FirstOrDefault().RgbColorModelHex.Val.ToString() == solidFill).FirstOrDefault();
                if (drawing == null)
                {
                    return false;
                }
                if (width != "")
                {
                    // Extent cx/cy are in EMUs, and 360000 EMU is 1 cm, so `width` is in
                    // centimetres with a 0.01 tolerance. A cx of 1800000 gives 5.0, which passes
                    // for "5" and "5.01".
                    if (Math.Abs(double.Parse(drawing.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent>().First().Cx.ToString()) / 360000 - double.Parse(width)) > 0.01)
                    {
                        return false;
                    }
                }
                if (height != "")
                {
                    if (Math.Abs(double.Parse(drawing.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent>().First().Cy.ToString()) / 360000 - double.Parse(height)) > 0.01)
                    {
                        return false;
                    }
                }
                if (text != "")
                {
                    if (!drawing.InnerText.Contains(text))
                    {
                        return false;
                    }
                }
            }

            if (outLine != "")//检查轮廓线属性
            {
                // Picks the first drawing whose outline has a solid fill colour equal to
                // `outLine`, using the same path as the fill check but under `a:ln`.
                var drawing = drawings.Where(d =>
                    d.Descendants<ShapeProperties>().FirstOrDefault() != null
                    && d.Descendants<ShapeProperties>().FirstOrDefault().Elements<DocumentFormat.OpenXml.Drawing.Outline>().FirstOrDefault() != null
                    && d.Descendants<ShapeProperties>().FirstOrDefault().Elements<DocumentFormat.OpenXml.Drawing.Outline>().FirstOrDefault().Elements<SolidFill>().FirstOrDefault() != null
                    && d.Descendants<ShapeProperties>().FirstOrDefault().Elements<DocumentFormat.OpenXml.Drawing.Outline>().FirstOrDefault().Elements<SolidFill>().FirstOrDefault().RgbColorModelHex != null
                    && d.Descendants<ShapeProperties>().FirstOrDefault().Elements<DocumentFormat.OpenXml.Drawing.Outline>().FirstOrDefault().Elements<SolidFill>().FirstOrDefault().RgbColorModelHex.Val.ToString() == outLine
                ).FirstOrDefault();
                if (drawing == null)
                {
                    return false;
                }
                // Only the presence of a `presetDash` on the outline is required. Its value is not
                // compared with `dash`.
                if (dash != "")
                {
                    if (drawing.Descendants<ShapeProperties>().FirstOrDefault().Elements<DocumentFormat.OpenXml.Drawing.Outline>().First().Elements<DocumentFormat.OpenXml.Drawing.PresetDash>().FirstOrDefault() == null)
                    {
                        return false;
                    }
                }
            }

            // This branch runs only when `docPrName` is exactly "文本框". An empty `text` matches the
            // first drawing, since every string contains "".
            if (docPrName == "文本框")//检查文本框 默认是正常文本框  
            {
                var drawing = drawings.Where(d => d.InnerText.Contains(text)).FirstOrDefault();
                if (drawing == null)
                {
                    return false;
                }
                if (textShape != "")//检查 形状设置
                {
                    // `PresetTextWrap` is the WordArt-style transform preset of the text box body,
                    // compared by its string form.
                    var tbp = drawing.Descendants<TextBodyProperties>().FirstOrDefault();
                    if (tbp == null)
                    {
                        return false;
                    }
                    if (tbp.PresetTextWrap == null || tbp.PresetTextWrap.Preset.ToString() != textShape)
                    {
                        return false;
                    }
                }

                if (textBoxInfo != "" && color != "")//检查 字符格式
                {
                    // Takes the first run properties inside the first text box content.
                    // `textBoxInfo` only switches this check on, and `color` is compared with the
                    // run's colour value.
                    var runProperties = drawing.Descendants<TextBoxInfo2>().First().Descendants<RunProperties>().First();
                    if (runProperties == null)
                    {
                        return false;
                    }
                    if (runProperties.Color == null || runProperties.Color.Val.ToString() != color)
                    {
                        return false;
                    }
                }
            }
            if (picCnt != "")//检查 绘图中图片格式数量
            {
                // Both count checks compare the number of drawings matched by `docPrName`, so
                // which kind is counted depends on the name the caller passes. Both values must
                // parse as integers.
                if (drawings.Count() != int.Parse(picCnt))
                {
                    return false;
                }
            }
            if (upArrowCnt != "")//检查 绘图中上箭头数量
            {
                if (drawings.Count() != int.Parse(upArrowCnt))
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region 按Key值查Drawing


        /// <summary>
        /// Yields, in document order, drawings whose name contains type or, when type1 is given,
        /// type1; Word names them "文本框 1" and so on. A drawing matching both is yielded twice.
        /// </summary>
        IEnumerable<Drawing> GetDrawing(string type, string type1 = "")
        {
            // The iterator is lazy, so each enumeration of `drawings` in `CheckDrawingProperties`
            // rescans the whole body.
            foreach (var drawing in doc.MainDocumentPart.Document.Body.Descendants<Drawing>())
            {
                var docPr = drawing.Descendants<DocProperties>().FirstOrDefault();
                // For "矩形", names containing "圆角矩形" are excluded: "矩形 3" matches but "圆角矩形 2" does
                // not. The `type1` test below has no such exclusion.
                if (type == "矩形")
                {
                    if (docPr != null && docPr.Name != null && docPr.Name.Value.Contains(type) && !docPr.Name.Value.Contains("圆角矩形"))
                    {
                        yield return drawing;
                    }
                }
                else if (docPr != null && docPr.Name != null && docPr.Name.Value.Contains(type))
                {
                    yield return drawing;
                }
                if (type1 != "" && docPr != null && docPr.Name != null && docPr.Name.Value.Contains(type1))
                {
                    yield return drawing;
                }
            }
        }

        #endregion

    }
}
