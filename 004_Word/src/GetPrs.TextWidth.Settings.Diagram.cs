/*
 * Reads formatting and layout facts from a Wordprocessing document and returns them as JSON
 * objects. It covers per-cell table properties, break types near a paragraph, fit-text widths,
 * page line counts, settings attributes, and SmartArt data, layout and style categories. Each
 * lookup first finds its target through a Common helper (GetTable, GetParagraph,
 * GetSectionProperties, GetDrawing or the settings part) and returns an empty object when the
 * target is absent. The diagram methods share one path: take the first dgm:relIds under the
 * drawing, resolve the referenced id with MainDocumentPart.GetPartById, then read the data, layout
 * or style part. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Wordprocessing;

using Newtonsoft.Json.Linq;

using W = DocumentFormat.OpenXml.Wordprocessing;
using D = DocumentFormat.OpenXml.Drawing.Diagrams;

namespace Word
{
    public partial class GetPrs
    {
        /// <summary>
        /// Walks the direct TableRow children of the table and, inside each, its direct TableCell
        /// children, counting both from 1. It passes tbl_index, those counts and ele_list to
        /// GetTableCellProperties for each cell. The key joins the counts with 行 and 列, so the
        /// second cell of the third row is stored under "3行2列". Rows with fewer cells simply yield
        /// fewer keys, and an unknown table gives an empty object.
        /// </summary>
        public static JObject GetAllTableCellProperties(ref WordprocessingDocument doc, int tbl_index, List<string> ele_list)
        {
            JObject jo = new JObject();
            W.Table tbl = Common.GetTable(ref doc, tbl_index);  // tbl_index 1开始
            if (tbl != null)
            {
                int row_index = 0;
                foreach (W.TableRow tr in tbl.Elements<W.TableRow>())
                {
                    row_index++;
                    int cell_index = 0;
                    foreach (W.TableCell tc in tr.Elements<W.TableCell>())
                    {
                        cell_index++;
                        // JObject.Add throws on a duplicate name, but the row counter and the
                        // per-row cell counter make each key distinct here.
                        jo.Add(string.Format("{0}行{1}列", row_index, cell_index), GetTableCellProperties(ref doc, tbl_index, row_index, cell_index, ele_list));
                    }
                }
            }
            return jo;
        }


        /// <summary>
        /// Returns the type of the first Break inside the paragraph found by text match. If that
        /// paragraph has no break, it looks back to the nearest earlier sibling paragraph that has
        /// text or a break and reports that paragraph's first break instead. A missing paragraph, a
        /// break without a type attribute, or an earlier paragraph with text but no break all give
        /// an empty object.
        /// </summary>
        public static JObject GetBreakType(ref WordprocessingDocument doc, string para_key, int para_index)
        {
            JObject jo = new JObject();

            Paragraph p = Common.GetParagraph(ref doc, para_key, para_index, Common.MatchMode.Text);

            if (p == null)
            {
                return jo;
            }
            if (p.Descendants<Break>().Any())
            {
                Break rPr_break = p.Descendants<Break>().First();
                if (rPr_break.Type != null)
                {
                    jo.Add("type", rPr_break.Type.ToString());
                }
                return jo;
            }

            
            // Only sibling paragraphs are checked, so the walk stops at the start of the parent
            // element instead of crossing into content outside it.
            Paragraph previousPara = p.PreviousSibling<Paragraph>();
            // Empty paragraphs without breaks are skipped. With two empty paragraphs and then one
            // holding a page break before P, the loop ends on the page-break paragraph. A
            // paragraph holding only spaces has non-empty InnerText and stops the walk.
            while (previousPara != null && (previousPara.InnerText.Equals("") && !previousPara.Descendants<Break>().Any()))
            {
                previousPara = previousPara.PreviousSibling<Paragraph>();
            }
            // 查找段前前一个段落是否有尾分节符
            if(previousPara != null && previousPara.Descendants<Break>().Any())
            {
                Break rPr_break = previousPara.Descendants<Break>().First();
                if (rPr_break.Type != null)
                {
                    jo.Add("type", rPr_break.Type.ToString());
                }
            }
            return jo;
        }

        // 计算段落文本长度
        public static JObject GetParagraphTextWidth(ref WordprocessingDocument doc, string para_key, int para_index)
        {
            JObject jo = new JObject();

            SharedStrings s = new SharedStrings();

            // Both values persist across the fit-text groups below. A group whose first run lacks
            // a font size or character scale keeps the value left by the style lookup or by the
            // previous group. A font size of 0 means the document default is used in the width
            // formula.
            double defaultFontSize = 0;
            double characterScale = 1;
            Paragraph p = Common.GetParagraph(ref doc, para_key, para_index, Common.MatchMode.Text);
            if(p != null)
            {
                JObject je = new JObject();
                // Reads the paragraph's style font size; sz_val, when present, is converted
                // through GetFontSize and becomes the starting font size.
                Common.GetParagraphStyleProperties(ref doc, p, new List<string>() { "sz_val" }, ref je);
                if (je["sz_val"] != null)
                {
                    defaultFontSize = s.GetFontSize(je["sz_val"].ToString());
                }

                // 根据标签FitText_Id分组，存储JObject FitText_Id(Key) Run_text(Value.ToString())
                var fitTextGroups = from r in p.Elements<DocumentFormat.OpenXml.Wordprocessing.Run>()
                                    where r.RunProperties != null && r.RunProperties.FitText != null
                                    select r;
                // Groups runs that share a fitText id by concatenating their text in document
                // order, so runs "ab" and "cd" with the same id become "abcd". Only direct Run
                // children of the paragraph are considered, and runs whose fitText has no id are
                // dropped here.
                JObject joRunText = new JObject();
                foreach (var runs in fitTextGroups)
                {
                    if (runs.RunProperties != null && runs.RunProperties.FitText != null && runs.RunProperties.FitText.Id != null)
                    {
                        string fitTextId = runs.RunProperties.FitText.Id.ToString();
                        if (joRunText[fitTextId] == null)
                        {
                            joRunText[fitTextId] = runs.InnerText;
                        }
                        else
                        {
                            joRunText[fitTextId] = joRunText[fitTextId].ToString() + runs.InnerText;
                        }
                    }
                }

                // fitTextGroups is a deferred query, so it is re-evaluated for each group. The
                // first run of a group supplies the scale, size and fitText width for the whole
                // group.
                foreach (var r_text in joRunText)
                {
                    var run = from r in fitTextGroups
                              where r.RunProperties != null && r.RunProperties.FitText != null && r.RunProperties.FitText.Id != null && r.RunProperties.FitText.Id.ToString().Equals(r_text.Key)
                              select r;

                    Run run_first = run.FirstOrDefault();
                    if (run_first != null)
                    {
                        if (run_first.RunProperties.CharacterScale != null && run_first.RunProperties.CharacterScale.Val != null)
                        {
                            // w:w is a percentage, so 150 becomes a scale of 1.5.
                            characterScale = double.Parse(run_first.RunProperties.CharacterScale.Val.ToString()) / 100;

                        }
                        if (run_first.RunProperties.FontSize != null && run_first.RunProperties.FontSize.Val != null)
                        {
                            // Run size is given in half-points, so sz 21 gives 10.5 points.
                            defaultFontSize = Common.String2Double(run_first.RunProperties.FontSize.Val.ToString()) / 2;
                        }
                        FitText fitText = run_first.RunProperties.FitText;
                        if (fitText.Val != null)
                        {
                            // fitText val is in twentieths of a point: dividing by 20 gives
                            // points, dividing by the font size gives a width in characters, and
                            // dividing by the scale removes horizontal stretching. Example: val
                            // 2400, sz 24 and w 100 give 2400/20 = 120 points, then 120/12 = 10,
                            // then 10/1 = 10.0 characters.
                            var needWidth = Math.Round((double.Parse(fitText.Val.ToString()) / 20.0) / (defaultFontSize != 0 ? defaultFontSize : Common.DefaultParagraphFontSize(ref doc)) / characterScale, 1);
                            // The width is keyed by the group's text, so two groups with identical
                            // text leave only the later width.
                            jo[r_text.Value.ToString()] = needWidth;
                        }
                        
                    }

                }
            }

            return jo;
        }

        // 计算段落文本长度
        public static JObject GetParagraphsTextWidth(ref WordprocessingDocument doc, JObject paras)
        {
            JObject jo = new JObject();

            foreach (var item in paras)
            {
                // paras maps each lookup text to its paragraph index, and the output reuses those
                // keys. Each value must parse as an int, otherwise int.Parse throws
                // FormatException.
                jo.Add(item.Key, GetParagraphTextWidth(ref doc, item.Key, int.Parse(item.Value.ToString())));
            }

            return jo;
        }

        // 统计行数
        public static JObject GetDocGridLineCount(ref WordprocessingDocument doc, int sectPr_index)
        {
            JObject result = new JObject();
            SectionProperties sectPr = Common.GetSectionProperties(ref doc, sectPr_index);
            if (sectPr != null)
            {
                // Height and margins are in twentieths of a point; any missing value counts as 0.
                int h_total = 0, v_dis, upVal = 0, downVal = 0;
                if (sectPr.Elements<PageSize>().Any())
                {
                    PageSize pagesz = sectPr.Elements<PageSize>().First();
                    if (pagesz.Height != null)
                    {
                        h_total = int.Parse(pagesz.Height.ToString());
                    }
                } // 纸张高度
                if (sectPr.Elements<PageMargin>().Any())
                {
                    PageMargin pgmar = sectPr.Elements<PageMargin>().First();
                    if (pgmar.Top != null)
                    {
                        upVal = int.Parse(pgmar.Top.ToString());
                    }
                    if (pgmar.Bottom != null)
                    {
                        downVal = int.Parse(pgmar.Bottom.ToString());
                    }
                } // 纸张上下距离pageMargin 内外侧边距

                if (sectPr.Elements<DocGrid>().Any())
                {
                    DocGrid docGrid = sectPr.Elements<DocGrid>().First();
                    if (docGrid.LinePitch != null)
                    {
                        int linePitch = int.Parse(docGrid.LinePitch.ToString());
                        // Integer division truncates. A height of 16838 with top and bottom
                        // margins of 1440 leaves 13958, and a linePitch of 312 gives 44 lines.
                        // lineCount is only written when the section has a docGrid with linePitch,
                        // and a linePitch of 0 throws DivideByZeroException.
                        result.Add("lineCount", (h_total - upVal - downVal) / linePitch);
                    }
                } // 纸张文档网格
            }

            return result;
        }


        /// <summary>
        /// 获取文档设置 
        /// </summary>
        /// <param name="ele_list">感兴趣属性列表</param>
        /// <returns></returns>
        public static JObject GetSettings(ref WordprocessingDocument doc, List<string> ele_list)
        {
            JObject result = new JObject();
            DocumentSettingsPart dspart = doc.MainDocumentPart.DocumentSettingsPart; // 文档设置
            if(dspart != null)
            {
                if (dspart.Settings != null)
                {
                    // The settings root is passed to GetChildAttributes, with ele_list choosing
                    // which attributes are copied into result. A document without a settings part
                    // or settings element returns an empty object.
                    Common.GetChildAttributes(dspart.Settings, ele_list, ref result, 1, "");
                }
            }
            return result;
        }
        // 根据类型获取所有SmartArt数据 新增加的控制内容SmartArt也算作drawing
        public static JObject GetDiagramData(ref WordprocessingDocument doc, string drawing_type, int drawing_index = 1)
        {
            JObject jo = new JObject();
            
            Drawing drawing = Common.GetDrawing(ref doc, drawing_type, drawing_index);
            // 处理drawing
            if (drawing != null)
            {
                // ids
                if (drawing.Descendants<D.RelationshipIds>().Any())
                {
                    // Only the first dgm:relIds under the drawing is read. Its data id is resolved
                    // through the main document part, so the part must be related there, and a
                    // part of another type makes the cast throw InvalidCastException.
                    D.RelationshipIds relIds = drawing.Descendants<D.RelationshipIds>().First();
                    if (relIds.DataPart != null)
                    {
                        // data文件
                        DiagramDataPart diagramDataPart = (DiagramDataPart)doc.MainDocumentPart.GetPartById(relIds.DataPart.ToString());
                        if (diagramDataPart != null && diagramDataPart.DataModelRoot != null && diagramDataPart.DataModelRoot.PointList != null)
                        {

                            foreach (D.Point point in diagramDataPart.DataModelRoot.PointList.Elements<D.Point>())
                            {
                                if (point.TextBody != null && !point.TextBody.InnerText.Equals(""))
                                {
                                    // Point texts become keys with the value true, so the object
                                    // acts as a set. Duplicate texts collapse to one key, and
                                    // points with no text body or empty text are skipped.
                                    jo[point.TextBody.InnerText] = true;
                                }
                            }
                        }
                    }

                    
                }
            }
            return jo;
        }

        // 根据文本内容获取所有SmartArt数据 新增加的控制内容SmartArt也算作drawing
        public static JObject GetDiagramDataPointProperties(ref WordprocessingDocument doc, string drawing_type, int drawing_index, string point_text, List<string> ele_list)
        {
            JObject jo = new JObject();
            
            Drawing drawing = Common.GetDrawing(ref doc, drawing_type, drawing_index);

            // 处理drawing
            if (drawing != null)
            {
                // ids
                if (drawing.Descendants<D.RelationshipIds>().Any())
                {
                    D.RelationshipIds relIds = drawing.Descendants<D.RelationshipIds>().First();
                    if (relIds.DataPart != null)
                    {
                        // data文件
                        DiagramDataPart diagramDataPart = (DiagramDataPart)doc.MainDocumentPart.GetPartById(relIds.DataPart.ToString());
                        if (diagramDataPart != null && diagramDataPart.DataModelRoot != null && diagramDataPart.DataModelRoot.PointList != null)
                        {
                            // 根据文本查找SmartArt对象
                            D.Point pointTextBody = (from p in diagramDataPart.DataModelRoot.PointList.Elements<D.Point>() where p.InnerText.Contains(point_text) select p).FirstOrDefault();
                            if(pointTextBody != null)
                            {
                                // Attributes of every a:rPr under the matched point are gathered
                                // into the same object through GetChildAttributes.
                                foreach(var v in pointTextBody.Descendants<A.RunProperties>())
                                {
                                    Common.GetChildAttributes(v, ele_list, ref jo, 1, "");
                                }
                            }
                        }
                    }


                }
            }
            return jo;
        }


        // 根据文本内容获取所有SmartArt数据的列表 ["文本对象1": {JProperties}, ["文本对象2": {JProperties}]
        public static JObject GetDiagramDataPointsProperties(ref WordprocessingDocument doc, string drawing_type, int drawing_index, List<string> point_texts, List<string> ele_list)
        {
            // Repeats the single-text lookup for each entry of point_texts against one shared
            // point list. Results are keyed by the requested text, not by the point's full text,
            // and texts with no matching point are left out.
            JObject result = new JObject();
            
            Drawing drawing = Common.GetDrawing(ref doc, drawing_type, drawing_index);

            // 处理drawing
            if (drawing != null)
            {
                // ids
                if (drawing.Descendants<D.RelationshipIds>().Any())
                {
                    D.RelationshipIds relIds = drawing.Descendants<D.RelationshipIds>().First();
                    if (relIds.DataPart != null)
                    {
                        // data文件
                        DiagramDataPart diagramDataPart = (DiagramDataPart)doc.MainDocumentPart.GetPartById(relIds.DataPart.ToString());
                        if (diagramDataPart != null && diagramDataPart.DataModelRoot != null && diagramDataPart.DataModelRoot.PointList != null)
                        {
                            D.PointList pointList = diagramDataPart.DataModelRoot.PointList;
                            foreach (string point_text in point_texts)
                            {
                                // 根据文本查找SmartArt对象
                                D.Point pointTextBody = (from p in pointList.Elements<D.Point>() where p.InnerText.Contains(point_text) select p).FirstOrDefault();
                                if (pointTextBody != null)
                                {
                                    JObject point_prop = new JObject();
                                    foreach (var v in pointTextBody.Descendants<A.RunProperties>())
                                    {
                                        Common.GetChildAttributes(v, ele_list, ref point_prop, 1, "");
                                    }
                                    // JObject.Add throws ArgumentException if point_texts repeats
                                    // a text that matched a point.
                                    result.Add(point_text, point_prop);
                                }
                            }
                            
                        }
                    }


                }
            }
            return result;
        }

        // 根据类型获取所有SmartArt数据布局信息 type_priority "primKey_100", "sibTrans_200"
        public static JObject GetDiagramLayout(ref WordprocessingDocument doc, string drawing_type, int drawing_index = 1)
        {
            JObject jo = new JObject();
            Drawing drawing = Common.GetDrawing(ref doc, drawing_type, drawing_index);
            // 处理drawing
            if (drawing != null)
            {
                // ids
                if (drawing.Descendants<D.RelationshipIds>().Any())
                {
                    D.RelationshipIds relIds = drawing.Descendants<D.RelationshipIds>().First();
                    if (relIds.LayoutPart != null)
                    {
                        // The layout id resolves the layout definition part, and only its first
                        // category list is read.
                        DiagramLayoutDefinitionPart diagramLayoutDefinitionPart = (DiagramLayoutDefinitionPart)doc.MainDocumentPart.GetPartById(relIds.LayoutPart.ToString());
                        if (diagramLayoutDefinitionPart != null 
                            && diagramLayoutDefinitionPart.LayoutDefinition != null)
                        {
                            D.CategoryList categoryList = diagramLayoutDefinitionPart.LayoutDefinition.Elements<D.CategoryList>().FirstOrDefault();
                            if (categoryList != null && categoryList.Elements<D.Category>().Any())
                            {
                                // i only advances for categories that have both a type and a
                                // priority, so keys run "1", "2", "3" without gaps even when
                                // categories are skipped. For example, a category with type "list"
                                // and priority 400 becomes "list_400".
                                int i = 0;
                                foreach(D.Category category in categoryList.Elements<D.Category>())
                                {
                                    if (category.Type != null && category.Priority != null)
                                    {
                                        jo.Add((++i).ToString(), string.Format("{0}_{1}", category.Type, category.Priority));
                                    }
                                }
                            }

                        }
                    }

                }
            }
            return jo;
        }

        // 根据类型获取所有SmartArt样式信息  type_priority "primKey_100", "sibTrans_200"
        public static JObject GetDiagramStyle(ref WordprocessingDocument doc, string drawing_type, int drawing_index = 1)
        {
            JObject jo = new JObject();
            Drawing drawing = Common.GetDrawing(ref doc, drawing_type, drawing_index);
            // 处理drawing
            if (drawing != null)
            {
                // ids
                if (drawing.Descendants<D.RelationshipIds>().Any())
                {
                    D.RelationshipIds relIds = drawing.Descendants<D.RelationshipIds>().First();
                    if (relIds.StylePart != null)
                    {
                        // The style id resolves the style part, and its style display categories
                        // are numbered the same way as in GetDiagramLayout. Keys stay contiguous
                        // from "1", and values take the type_priority form.
                        DiagramStylePart diagramStylePart = (DiagramStylePart)doc.MainDocumentPart.GetPartById(relIds.StylePart.ToString());
                        if (diagramStylePart != null 
                            && diagramStylePart.StyleDefinition != null)
                        {
                            D.StyleDisplayCategories styleDisplayCategories = diagramStylePart.StyleDefinition.Elements<D.StyleDisplayCategories>().FirstOrDefault();
                            if (styleDisplayCategories != null && styleDisplayCategories.Elements<D.StyleDisplayCategory>().Any())
                            {
                                int i = 0;
                                foreach (D.StyleDisplayCategory category in styleDisplayCategories.Elements<D.StyleDisplayCategory>())
                                {
                                    if (category.Type != null && category.Priority != null)
                                    {
                                        jo.Add((++i).ToString(), string.Format("{0}_{1}", category.Type, category.Priority));
                                    }
                                }
                            }

                        }
                    }

                }
            }
            return jo;
        }

        
    }

}
