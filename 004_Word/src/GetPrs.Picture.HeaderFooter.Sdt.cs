/*
 * Static query methods that read parts of an open WordprocessingDocument and return what they find
 * as a JObject. Each method first finds its target through a Common helper: a drawing, picture,
 * header, footer, paragraph, table cell, style or content control. It then copies the properties
 * named in ele_list into one result object, which is passed by ref to every helper that adds to
 * it. When the target is not found, most methods return an empty object rather than throwing. The
 * header-or-footer methods rely on that emptiness to fall back from header to footer. The batch
 * methods take a JObject that maps a key to an index and convert each index with Int32.Parse.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;


namespace Word
{
    public partial class GetPrs
    {
        /// <summary>
        /// 获得DiagramColors多标签
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="drawing_type"></param>
        /// <param name="drawing_index"></param>
        /// <returns></returns>
        public static JObject GetDiagramColors(ref WordprocessingDocument doc, string drawing_type, int drawing_index = 1)
        {
            // Keys are "1", "2" and so on, in document order. Each value joins the category's Type
            // and Priority with an underscore, so a category with Type "accent1" and Priority 1
            // becomes "1": "accent1_1".
            var diagram_colors = new JObject();

            DocumentFormat.OpenXml.Wordprocessing.Drawing drawing = Common.GetDrawing(ref doc, drawing_type, drawing_index);
            // Only the first dgm:relIds element in the drawing is used, so a drawing that has no
            // diagram relationship ids returns an empty object.
            if (drawing != null && drawing.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().Any())
            {
                DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds rid = drawing.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().First();
                if (rid.ColorPart != null)
                {
                    // The colour relationship id is resolved through the main document part, and
                    // the explicit cast requires the related part to be a DiagramColorsPart.
                    var colors_part = ((DiagramColorsPart)doc.MainDocumentPart.GetPartById(rid.ColorPart.ToString()));
                    if (colors_part != null && colors_part.ColorsDefinition != null)
                    {
                        // Only the first category list in the colour definition is read; any later
                        // lists are ignored.
                        DocumentFormat.OpenXml.Drawing.Diagrams.ColorTransformCategories ctc = colors_part.ColorsDefinition.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.ColorTransformCategories>().FirstOrDefault();
                        if (ctc != null)
                        {
                            int index = 0;
                            // index counts only the categories that are accepted.
                            foreach (DocumentFormat.OpenXml.Drawing.Diagrams.ColorTransformCategory ct in ctc.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.ColorTransformCategory>())
                            {
                                // A category that lacks Type or Priority is skipped without using
                                // up a number. If the second category has no Priority, the third
                                // one gets key "2", so the keys have no gaps.
                                if (ct.Type != null && ct.Priority != null)
                                {
                                    // The pre-increment makes the first key "1", not "0".
                                    diagram_colors.Add((++index).ToString(), ct.Type + "_" + ct.Priority);
                                }
                            }
                        }
                    } 
                } 
            }

            return diagram_colors;
        }

        /// <summary>
        /// 获得Drawing的Picturepr属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="drawing_type"></param>
        /// <param name="drawing_index"></param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetDrawingPictureProperties(ref WordprocessingDocument doc, string drawing_type, int drawing_index, List<string> ele_list)
        {
            // The anchor or inline attributes and the picture attributes are all written into this
            // one object, so a single result describes the whole drawing.
            JObject properties = new JObject();
            DocumentFormat.OpenXml.Wordprocessing.Drawing drawint = Common.GetDrawing(ref doc, drawing_type, drawing_index);
            if (drawint != null)
            {
                //基本Drawing属性
                if (drawint.Anchor != null)
                {
                    // Both the anchor and the inline wrapper are checked on their own, so the
                    // result is filled whichever layout the drawing uses.
                    Common.GetChildAttributes(drawint.Anchor, ele_list, ref properties);
                }
                if (drawint.Inline != null)
                {
                    Common.GetChildAttributes(drawint.Inline, ele_list, ref properties);
                }

                //Picture属性
                DocumentFormat.OpenXml.Drawing.Pictures.Picture picture = drawint.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault();
                if (picture != null)
                {
                    // The document is passed along with the picture so that the helper can read
                    // parts of the document package.
                    Common.GetPictureProperties(ref doc, picture, ele_list, ref properties);
                }
            }
            return properties;
        }

        /// <summary>
        /// 获得Picture属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="pic_name"></param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetPictureProperties(ref WordprocessingDocument doc, string pic_name, List<string> ele_list)
        {
            JObject properties = new JObject();
            // The picture is looked up by name through Common.GetPicture. If no picture matches,
            // the method returns an empty object.
            DocumentFormat.OpenXml.Drawing.Pictures.Picture picture = Common.GetPicture(ref doc, pic_name);
            if (picture != null)
            {
                Common.GetPictureProperties(ref doc, picture, ele_list, ref properties);
            }
            return properties;
        }

        /// <summary>
        /// 获得获得Paragraph所在Section的索引位置
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="paras"></param>
        /// <returns></returns>
        public static JObject GetSectionIndexOfParagraphs(ref WordprocessingDocument doc, JObject paras)
        {
            // The input maps each paragraph key to its index. The index may be a JSON number or a
            // numeric string, because both give the same text through ToString.
            JObject sections = new JObject();
            foreach (KeyValuePair<string, JToken> para in paras)
            {
                // Int32.Parse throws a FormatException when an index value is not an integer,
                // which stops the whole batch.
                int section = Common.GetSectionIndexOfParagraph(ref doc, para.Key, Int32.Parse(para.Value.ToString()));
                // Only positive section numbers are kept. A paragraph whose lookup gives zero or
                // less is left out, so the result can have fewer keys than the input.
                if (section > 0)
                {
                    sections.Add(para.Key, section);
                }
            }
            return sections;
        }

        /// <summary>
        /// 获得Header属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sectPr_index"></param>
        /// <param name="type"></param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetHeaderProperties(ref WordprocessingDocument doc, int sectPr_index, string type, List<string> ele_list)
        {
            JObject header = new JObject();
            // The header is chosen by section number and by the header type string, which
            // Common.GetHeader interprets.
            Header head = Common.GetHeader(ref doc, sectPr_index, type);
            if (head != null)
            {
                //Header属性
                Paragraph head_para = (Paragraph)head.Descendants<Paragraph>().FirstOrDefault();
                if (head_para != null)
                {
                    Common.GetParagraphStyleProperties(ref doc, head_para, ele_list, ref header);

                    //Picture
                    if (head_para.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().Any())
                    {
                        // The picture is taken from the first paragraph only. The whole Header
                        // element is passed along with it to GetHeaderPictureProperties.
                        DocumentFormat.OpenXml.Drawing.Pictures.Picture picture = head_para.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault();
                        Common.GetHeaderPictureProperties(head, picture, ele_list, ref header);
                    }
                }

                //Shape属性
                if (head.Descendants<DocumentFormat.OpenXml.Vml.Shape>().Any())
                {
                    Common.GetShapeProperties(head.Descendants<DocumentFormat.OpenXml.Vml.Shape>().First(), ele_list, ref header);
                }
            }
            return header;
        }

        /// <summary>
        /// 获得Header属性
        /// </summary>
        /// <param name="sectPr"></param>
        /// <param name="type">Header type</param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetHeaderProperties(SectionProperties sectPr, Common.HeaderFooterType type, List<string> ele_list)
        {
            JObject header = new JObject();
            // A null section returns an empty object at once, before any document lookup is tried.
            if (sectPr == null) return header;

            // The owning document is found from the section element itself, so this overload needs
            // no document parameter. That document is needed for reading paragraph styles.
            WordprocessingDocument doc = Common.Document(sectPr);
            // Here the header type is the Common.HeaderFooterType enum rather than a string.
            // Everything after this line works as in the section-index overload.
            Header head = Common.GetHeader(sectPr, type);
            if (head != null)
            {
                //Header属性
                Paragraph head_para = (Paragraph)head.Descendants<Paragraph>().FirstOrDefault();
                // As in the other overloads, only the header's first paragraph supplies style and
                // picture properties.
                if (head_para != null)
                {
                    Common.GetParagraphStyleProperties(ref doc, head_para, ele_list, ref header);

                    //Picture
                    if (head_para.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().Any())
                    {
                        DocumentFormat.OpenXml.Drawing.Pictures.Picture picture = head_para.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault();
                        Common.GetHeaderPictureProperties(head, picture, ele_list, ref header);
                    }
                }

                //Shape属性
                if (head.Descendants<DocumentFormat.OpenXml.Vml.Shape>().Any())
                {
                    Common.GetShapeProperties(head.Descendants<DocumentFormat.OpenXml.Vml.Shape>().First(), ele_list, ref header);
                }
            }
            return header;
        }

        /// <summary>
        /// 获得Header属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key"></param>
        /// <param name="para_index"></param>
        /// <param name="type"></param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetHeaderProperties(ref WordprocessingDocument doc, string para_key, int para_index, string type, List<string> ele_list)
        {
            JObject header = new JObject();
            // This overload finds the header from a paragraph key and index instead of a section
            // number. It also reads page-number galleries, horizontal positions and graphics.
            Header head = Common.GetHeader(ref doc, para_key, para_index, type);
            if (head != null)
            {
                //Header属性
                Paragraph head_para = (Paragraph)head.Descendants<Paragraph>().FirstOrDefault();
                if (head_para != null)
                {
                    Common.GetParagraphStyleProperties(ref doc, head_para, ele_list, ref header);

                    //Picture
                    if (head_para.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().Any())
                    {
                        DocumentFormat.OpenXml.Drawing.Pictures.Picture picture = head_para.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault();
                        Common.GetHeaderPictureProperties(head, picture, ele_list, ref header);
                    }
                }

                //PageNumber属性
                if (head.Descendants<DocPartGallery>().Any())
                {
                    Common.GetChildAttributes(head.Descendants<DocPartGallery>().First(), ele_list, ref header);
                }

                //HorizontalPosition属性
                if (head.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition>().Any())
                {
                    Common.GetChildAttributes(head.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition>().First(), ele_list, ref header);
                }

                //Shape属性
                if (head.Descendants<DocumentFormat.OpenXml.Vml.Shape>().Any())
                {
                    Common.GetShapeProperties(head.Descendants<DocumentFormat.OpenXml.Vml.Shape>().First(), ele_list, ref header);                   
                }

                //Drawing属性
                if (head.Descendants<DocumentFormat.OpenXml.Drawing.Graphic>().Any())
                {
                    Common.GetChildAttributes(head.Descendants<DocumentFormat.OpenXml.Drawing.Graphic>().First(), ele_list, ref header);
                }
            }
            return header;
        }

        /// <summary>
        /// 获得Footer属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sectPr_index"></param>
        /// <param name="type"></param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetFooterProperties(ref WordprocessingDocument doc, int sectPr_index, string type, List<string> ele_list)
        {
            JObject footer = new JObject();

            // Unlike the header methods, this one first copies the attributes of the section
            // properties themselves. The result can therefore hold values even when the section
            // has no footer of the given type.
            SectionProperties sectionProperties = Common.GetSectionProperties(ref doc, sectPr_index);
            if (sectionProperties != null)
            {
                Common.GetChildAttributes(sectionProperties, ele_list, ref footer);
            }

            // The footer is looked up by the same section number and type string as the section
            // properties above.
            Footer foot = Common.GetFooter(ref doc, sectPr_index, type);
            if (foot != null)
            {
                // The first paragraph with visible text is used, so empty paragraphs at the top of
                // the footer are skipped. The header methods and the key-based footer overload
                // take the first paragraph whatever its text.
                Paragraph foot_para = (Paragraph)foot.Descendants<Paragraph>().Where(p1 => p1.InnerText.Length > 0).FirstOrDefault();
                if (foot_para != null)
                {
                    Common.GetParagraphStyleProperties(ref doc, foot_para, ele_list, ref footer);
                }

                // The first VML shape anywhere in the footer supplies its properties.
                if (foot.Descendants<DocumentFormat.OpenXml.Vml.Shape>().Any())
                {
                    Common.GetShapeProperties(foot.Descendants<DocumentFormat.OpenXml.Vml.Shape>().First(), ele_list, ref footer);
                }
            }
            return footer;
        }

        /// <summary>
        /// 获得Footer属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key"></param>
        /// <param name="para_index"></param>
        /// <param name="type"></param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetFooterProperties(ref WordprocessingDocument doc, string para_key, int para_index, string type, List<string> ele_list)
        {
            JObject footer = new JObject();
            // The footer is found from a paragraph key and index. The same extra elements are read
            // as in the key-based header overload.
            Footer foot = Common.GetFooter(ref doc, para_key, para_index, type);
            if (foot != null)
            {
                // This overload takes the first paragraph even if it is empty, unlike the
                // section-index overload.
                Paragraph foot_para = (Paragraph)foot.Descendants<Paragraph>().FirstOrDefault();
                if (foot_para != null)
                {
                    Common.GetParagraphStyleProperties(ref doc, foot_para, ele_list, ref footer);
                }

                //PageNumber属性
                if (foot.Descendants<DocPartGallery>().Any())
                {
                    Common.GetChildAttributes(foot.Descendants<DocPartGallery>().First(), ele_list, ref footer);
                }

                //HorizontalPosition属性
                if (foot.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition>().Any())
                {
                    Common.GetChildAttributes(foot.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition>().First(), ele_list, ref footer);
                }

                //Shape属性
                if (foot.Descendants<DocumentFormat.OpenXml.Vml.Shape>().Any())
                {
                    Common.GetShapeProperties(foot.Descendants<DocumentFormat.OpenXml.Vml.Shape>().First(), ele_list, ref footer);
                }

                //Drawing属性
                if (foot.Descendants<DocumentFormat.OpenXml.Drawing.Graphic>().Any())
                {
                    Common.GetChildAttributes(foot.Descendants<DocumentFormat.OpenXml.Drawing.Graphic>().First(), ele_list, ref footer);
                }
            }
            return footer;
        }

        /// <summary>
        /// 获得Header或Footer属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key"></param>
        /// <param name="para_index"></param>
        /// <param name="type"></param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetHeaderOrFooterProperties(ref WordprocessingDocument doc, string para_key, int para_index, string type, List<string> ele_list)
        {
            //header or footer
            JObject head_or_foot = GetHeaderProperties(ref doc, para_key, para_index, type, ele_list);
            // HasValues is false both when no header is found and when a header exists but yields
            // none of the requested properties. In both cases the footer is tried next.
            if (!head_or_foot.HasValues)
            {
                // The footer result replaces the empty header result; the two are never merged.
                head_or_foot = GetFooterProperties(ref doc, para_key, para_index, type, ele_list);
            }
            return head_or_foot;
        }

        /// <summary>
        /// 获得Header或Footer属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sectPr_index"></param>
        /// <param name="type"></param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetHeaderOrFooterProperties(ref WordprocessingDocument doc, int sectPr_index, string type, List<string> ele_list)
        {
            //header or footer
            JObject head_or_foot = GetHeaderProperties(ref doc, sectPr_index, type, ele_list);
            // The same fallback applies here. The footer overload it calls adds section property
            // attributes, so the fallback result is often non-empty even without a footer.
            if (!head_or_foot.HasValues)
            {
                head_or_foot = GetFooterProperties(ref doc, sectPr_index, type, ele_list);
            }
            return head_or_foot;
        }

        /// <summary>
        /// 获得Paragraph的文本
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="paras">{key, value}</param>
        /// <param name="mode"></param>
        /// <returns></returns>
        public static JObject GetParagraphsRunText(ref WordprocessingDocument doc, JObject paras, Common.MatchMode mode = Common.MatchMode.Text)
        {
            // Paragraphs that are not found are left out, so the output keys are a subset of the
            // input keys.
            JObject objs = new JObject();
            foreach (KeyValuePair<string, JToken> para in paras)
            {
                // The index is parsed from the value's text, and mode decides how
                // Common.GetParagraph matches the key. Text is the default mode.
                Paragraph objpara = Common.GetParagraph(ref doc, para.Key, Int32.Parse(para.Value.ToString()), mode);
                if (objpara != null)
                {
                    // Each value is whatever text Common.ParagraphRunText builds from the
                    // paragraph's runs.
                    objs.Add(para.Key, Common.ParagraphRunText(objpara));
                }
            }
            return objs;
        }

        /// <summary>
        /// 获得Paragraph是否存在
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="para_key"></param>
        /// <param name="para_index"></param>
        /// <returns></returns>
        public static JObject GetParagraphExists(ref WordprocessingDocument doc, string para_key, int para_index, Common.MatchMode mode = Common.MatchMode.Text)
        {
            JObject objs = new JObject();
            // The result always holds exactly one key, set to true or false, so a missing
            // paragraph still gives a value.
            objs[para_key] = Common.GetParagraph(ref doc, para_key, para_index, mode) != null;
            return objs;
        }

        /// <summary>
        /// 获得Paragraph是否存在
        /// 默认值：Mode.Text
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="paras">{key, value}</param>
        /// <returns></returns>
        public static JObject GetParagraphsExists(ref WordprocessingDocument doc, JObject paras, Common.MatchMode mode = Common.MatchMode.Text)
        {
            JObject objs = new JObject();
            foreach (KeyValuePair<string, JToken> para in paras)
            {
                // The indexer sets each key to true or false, so every input key appears in the
                // output.
                objs[para.Key] = Common.GetParagraph(ref doc, para.Key, Int32.Parse(para.Value.ToString()), mode) != null;
            }
            return objs;
        }
        

        /// <summary>
        /// 获得Style值
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="pattern">正则表达式</param>
        /// <returns></returns>
        public static JObject GetMatchedStyleNames(ref WordprocessingDocument doc, String pattern)
        {
            JObject names = new JObject();
            // Only the styles part is searched. Styles defined only in the styles-with-effects
            // part are not listed.
            StyleDefinitionsPart styleDefinitionsPart = doc.MainDocumentPart.StyleDefinitionsPart;
            if (styleDefinitionsPart != null && styleDefinitionsPart.Styles != null)
            {
                foreach (Style style in styleDefinitionsPart.Styles.Elements<Style>())
                {
                    // Styles without a w:name element or without its value are skipped.
                    if (style.StyleName != null && style.StyleName.Val != null)
                    {
                        var strname = style.StyleName.Val.ToString();
                        // IsMatch succeeds on a match anywhere in the name and is case-sensitive.
                        // The pattern "^Heading" matches "Heading 1" but not "heading 1". An
                        // invalid pattern throws ArgumentException.
                        if (Regex.IsMatch(strname, pattern))
                        {
                            // Each matching style name becomes a key with the value true. Add
                            // throws if two matched styles carry the same name.
                            names.Add(strname, true);
                        }
                    }
                }
            }
            return names;
        }

        /// <summary>
        /// 获得ExtendedProperties属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="ele_list"></param>
        /// <returns></returns>
        public static JObject GetExtendedProperties(ref WordprocessingDocument doc, List<string> ele_list)
        {
            JObject properties = new JObject();
            // The extended properties part is optional in a package. When it is absent, the method
            // returns an empty object.
            DocumentFormat.OpenXml.ExtendedProperties.Properties extendedProperties = doc.ExtendedFilePropertiesPart != null ? doc.ExtendedFilePropertiesPart.Properties : null;
            if (extendedProperties != null)
            {
                Common.GetChildAttributes(extendedProperties, ele_list, ref properties);
            }
            return properties;
        }

        /// <summary>
        /// 获得表格单元格的域代码
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="tbl_index"></param>
        /// <param name="tr_index"></param>
        /// <param name="tc_index"></param>
        /// <param name="para_index"></param>
        /// <returns></returns>
        public static JObject GetTableCellParagraphFieldCodes(ref WordprocessingDocument doc, int tbl_index, int tr_index, int tc_index, int para_index)
        {
            var objs = new JObject();
            // The cell is addressed by table, row and cell indexes through Common.GetTableCell. An
            // empty object is returned if it cannot be found.
            TableCell cell = Common.GetTableCell(ref doc, tbl_index, tr_index, tc_index);
            if (cell != null)
            {
                // Only paragraphs that are direct children of the cell are counted. Paragraphs
                // inside a nested table do not shift the index.
                IEnumerable<Paragraph> list_paras = cell.Elements<Paragraph>();
                // para_index is 1-based. With three paragraphs, index 3 reads ElementAt(2), and
                // index 4 returns the empty object.
                if (list_paras.Count<Paragraph>() < para_index)
                {
                    return objs;
                }
                Paragraph para = list_paras.ElementAt(para_index - 1);
                // Trim removes the leading and trailing spaces that surround field instructions in
                // the combined text.
                objs.Add("field_codes", Common.GetParagraphFieldCodes(para).Trim());
            }
            
            return objs;
        }

        /// <summary>
        /// 获得结构化文档控件的内容
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sdtblock_index"></param>
        /// <param name="alias"></param>
        /// <returns></returns>
        public static JObject GetSdtContent(ref WordprocessingDocument doc, int sdtblock_index, string alias)
        {
            JObject objs = new JObject();
            // The "content" key is always added, even when no control matches. Its value is
            // whatever Common.GetSdtContent returns for that case.
            objs.Add("content", Common.GetSdtContent(ref doc, sdtblock_index, alias));
            return objs;
        }

        /// <summary>
        /// 获得结构化文档控件的属性
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sdtblock_index">SdtBlock索引值</param>
        /// <param name="alias">Alias</param>
        /// <param name="ele_list">属性元素集合</param>
        /// <returns></returns>
        public static JObject GetSdtProperties(ref WordprocessingDocument doc, int sdtblock_index, string alias, List<string> ele_list)
        {
            JObject properties = new JObject();
            // Only block-level content controls that are direct children of the body are counted.
            Body body = doc.MainDocumentPart.Document.Body;
            if (body != null)
            {
                IEnumerable<SdtBlock> sdtblocks = body.Elements<SdtBlock>();
                // sdtblock_index is 1-based. An index greater than the number of blocks returns
                // the empty object.
                if (sdtblocks.Count<SdtBlock>() < sdtblock_index)
                {
                    return properties;
                }
                // The alias must match exactly, with ordinal case-sensitive comparison. The first
                // matching alias anywhere inside the block is used, so it can belong to a control
                // nested in that block.
                SdtAlias sdtalias = sdtblocks.ElementAt(sdtblock_index - 1).Descendants<SdtAlias>().Where(s => s.Val != null && s.Val.ToString().Equals(alias)).FirstOrDefault();
                if (sdtalias != null)
                {
                    // Ancestors lists elements from the parent upward, so the nearest enclosing
                    // SdtProperties is the one read.
                    SdtProperties sdtproperties = sdtalias.Ancestors<SdtProperties>().FirstOrDefault();
                    if (sdtproperties != null)
                    {
                        // The control's own properties are copied first. The attributes of its
                        // first run properties element are then added to the same object.
                        Common.GetChildAttributes(sdtproperties, ele_list, ref properties);
                        if (sdtproperties.Elements<RunProperties>().Any())
                        {
                            Common.GetChildAttributes(sdtproperties.Elements<RunProperties>().First(), ele_list, ref properties);
                        }
                    }
                }
            }
            return properties;
        }

        /// <summary>
        /// 获得结构化文档控件的内容
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="alias_list">Alias集合</param>
        /// <returns></returns>
        public static JObject GetSdtsContent(ref WordprocessingDocument doc, int sdtblock_index, List<string> alias_list)
        {
            // Each alias in the list becomes one key. A repeated alias makes Add throw, because
            // the key already exists.
            var contents = new JObject();
            foreach (string alias in alias_list)
            {
                // Every alias is looked up in the same block, given by sdtblock_index.
                contents.Add(alias, Common.GetSdtContent(ref doc, sdtblock_index, alias));
            }
            return contents;
        }
    }
}
