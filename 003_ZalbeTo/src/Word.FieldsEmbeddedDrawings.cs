/*
 * Read-only predicates that inspect the open Word package in the class's doc field and report
 * whether paragraphs, table cells, headers, footers, drawings, numbering, the theme, fields or
 * embedded objects match the expected values. Paragraphs come from GetParagraphsByKey, cells from
 * GetCell and drawings from GetDrawing, and each method tests them with string comparisons on Open
 * XML attribute values. In most parameters an empty string means that property is not checked.
 * Several methods take an integer code that chooses which property to test, and an unrecognised
 * code yields false.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using DW = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml.Vml.Office;
using DocumentFormat.OpenXml.Drawing;

namespace ZalbeTo
{
    partial class Word
    {
        /// <summary>
        /// Code 0 asks whether any matched paragraph contains a FitText element, 1 whether one has
        /// shading matching the given pattern, fill and colour, and 2 whether one has the alignment
        /// value1. A paragraph that fails a test only moves the loop on to the next paragraph, and
        /// the first full match returns true.
        /// </summary>
        private bool CheckParaProperty(string paraKey, int type, string value1 = "", string value2 = "", string value3 = "")//检验段落属性,type:0适应文字宽度1底纹(类型,填充,颜色)2对齐方式
        {
            if (type == 0)
            {
                foreach (var item in GetParagraphsByKey(paraKey))
                {
                    // Descendants searches the whole paragraph, so fit-text set on a run inside it
                    // also counts.
                    DocumentFormat.OpenXml.Wordprocessing.FitText fitText = item.Descendants<DocumentFormat.OpenXml.Wordprocessing.FitText>().FirstOrDefault<DocumentFormat.OpenXml.Wordprocessing.FitText>();
                    if (fitText != null)
                    {
                        return true;
                    }
                }
            }
            if (type == 1)
            {
                foreach (var item in GetParagraphsByKey(paraKey))
                {
                    DocumentFormat.OpenXml.Wordprocessing.Shading shading;
                    // Only the first Shading below the paragraph is compared, whether it sits in
                    // the paragraph properties or in a run.
                    shading = item.Descendants<DocumentFormat.OpenXml.Wordprocessing.Shading>().FirstOrDefault<DocumentFormat.OpenXml.Wordprocessing.Shading>();
                    if (shading != null)
                    {
                        // Each non-empty value narrows the match. For example value1 "", value2
                        // "FFFF00", value3 "" accepts any paragraph whose first shading has fill
                        // FFFF00, whatever its pattern or colour.
                        if (value1 != "")
                        {
                            if (shading.Val == null || shading.Val.ToString() != value1)
                            {
                                continue;
                            }
                        }
                        if (value2 != "")
                        {
                            if (shading.Fill == null || shading.Fill.ToString() != value2)
                            {
                                continue;
                            }
                        }
                        if (value3 != "")
                        {
                            if (shading.Color == null || shading.Color.ToString() != value3)
                            {
                                continue;
                            }
                        }
                        return true;
                    }
                }
            }
            if (type == 2)
            {
                foreach (var item in GetParagraphsByKey(paraKey))
                {
                    DocumentFormat.OpenXml.Wordprocessing.Justification just;
                    just = item.Descendants<DocumentFormat.OpenXml.Wordprocessing.Justification>().FirstOrDefault<DocumentFormat.OpenXml.Wordprocessing.Justification>();
                    // A paragraph with no Justification element has default alignment, so it
                    // satisfies a request for "left" but nothing else.
                    if (ReferenceEquals(just, null))
                    {
                        if (value1 == "left")
                        {
                            return true;
                        }
                        continue;
                    }
                    // Val is compared as its XML string, so value1 must be spelled as it appears
                    // in the markup.
                    if (just.Val != null && just.Val.ToString() == value1)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Counts the Break elements in the main body that have no type attribute and compares the
        /// count exactly with num. Page and column breaks carry a type and are left out. Breaks in
        /// headers, footers and other parts are never counted.
        /// </summary>
        private bool CheckBr(int num)//检查文档换行符个数
        {
            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Break> BrList = doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Break>();
            int sum=0;
            foreach (var item in BrList)
            {
                // A break written with an explicit type, even the text-wrapping kind, is skipped
                // here.
                if (item.Type == null)
                    sum++;
            }
            if (sum == num)                    
                return true;            
            return false;
        }

        /// <summary>
        /// Returns true as soon as the text of any single FieldCode element in any header part
        /// contains value. The test looks at one element at a time, so an instruction split across
        /// several FieldCode elements is not joined before the search.
        /// </summary>
        private bool CheckHeaderField(string value)//页眉是否有域XX
        {
            foreach (var head in doc.MainDocumentPart.HeaderParts)
            {
                foreach (var fieldCode in head.Header.Descendants<DocumentFormat.OpenXml.Wordprocessing.FieldCode>())
                {
                    if (fieldCode.InnerText.Contains(value))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// locate 0 searches field codes in the body and locate 1 those in every footer part. type
        /// 0 looks for the substring "TIME" and type 1 for "DATE".
        /// </summary>
        private bool CheckUpdatedTime(int locate, int type)//判断最后保存日期或时间是否作为文档域
        {
            if (locate == 0)
            {
                foreach (var fieldCode in doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.FieldCode>())
                {
                    if (type == 0)
                    {
                        // This is a substring test, so any instruction whose name contains TIME or
                        // DATE satisfies it; for example SAVEDATE also matches "DATE".
                        if (fieldCode.InnerText.Contains("TIME"))
                        {
                            return true;
                        }
                    }
                    if (type == 1)
                    {
                        if (fieldCode.InnerText.Contains("DATE"))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            // Footers are searched across all footer parts, with no regard to which section they
            // belong to.
            if (locate == 1)
            {
                foreach (var foot in doc.MainDocumentPart.FooterParts)
                {
                    foreach (var fieldCode in foot.Footer.Descendants<DocumentFormat.OpenXml.Wordprocessing.FieldCode>())
                    {
                        if (type == 0)
                        {
                            if (fieldCode.InnerText.Contains("TIME"))
                            {
                                return true;
                            }
                        }
                        if (type == 1)
                        {
                            if (fieldCode.InnerText.Contains("DATE"))
                            {
                                return true;
                            }
                        }
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Finds the cell through GetCell, which returns null when the position does not exist, and
        /// then tests the field instructions inside it.
        /// </summary>
        private bool CheckCellField(int tableOrder, int rowOrder, int colOrder, int type, string value1 = "", string value2 = "")//检验表格单元格域
        {
            DocumentFormat.OpenXml.Wordprocessing.TableCell tabCell;
            tabCell = GetCell(tableOrder, rowOrder, colOrder);
            if (ReferenceEquals(tabCell, null))
                return false;
            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.FieldCode> FldList = tabCell.Descendants<DocumentFormat.OpenXml.Wordprocessing.FieldCode>();
            string sFldCode = "";
            // The cell's field codes are joined in document order, so an instruction split over
            // runs is matched as a whole. For example " MERGEFIELD " followed by "Name " gives "
            // MERGEFIELD Name ".
            foreach (var item in FldList)
            {
                sFldCode += item.InnerText;
            }
            // For type 0 the joined code must contain MERGEFIELD, plus value1 when it is given.
            if (type == 0)//检查单元格合并域
            {
                if (!sFldCode.Contains("MERGEFIELD"))
                {
                    return false;
                }
                if (value1 != "" && !sFldCode.Contains(value1))
                {
                    return false;
                }
                return true;
            }
            // For type 1 an empty value1 always passes, because Contains("") is true. value2 is
            // searched in the cell's inner text, which also includes the text of its field-code
            // elements.
            if (type == 1)
            {
                if (!sFldCode.Contains(value1))
                {
                    return false;
                }
                if (value2 != "" && !tabCell.InnerText.Contains(value2))
                {
                    return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reads the name of the main part's theme. With no argument, true means a theme exists
        /// whose name lacks "Office 主题"; otherwise the name must equal themeName exactly. A missing
        /// theme part or an unnamed theme gives false.
        /// </summary>
        private bool CheckTheme(string themeName = "")//判断文档主题
        {
            DocumentFormat.OpenXml.Packaging.ThemePart part = doc.MainDocumentPart.ThemePart;
            if (ReferenceEquals(part, null))
            {
                return false;
            }
            if (part.Theme.Name == null)
            {
                return false;
            }
            string sName = part.Theme.Name.ToString();
            if (themeName == "")
            {
                // The empty-argument mode tells whether the document uses a theme other than the
                // one named here.
                if (sName.Contains("Office 主题"))
                {
                    return false;
                }
                return true;
            }
            if (sName == themeName)
                return true;
            return false;
        }
        /// <summary>
        /// Only the first key-matched paragraph that contains any field code is judged. Its joined
        /// instruction text must contain every non-empty value, and on the first miss the method
        /// returns false without looking at later paragraphs. If no matched paragraph has a field,
        /// the result is false.
        /// </summary>
        private bool CheckParaField(string paraKey, string value1 = "", string value2 = "", string value3 = "", string value4 = "", string value5 = "")//判断带域段落信息
        {
            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Paragraph> paraList = GetParagraphsByKey(paraKey);
            foreach (var para in paraList)
            {
                IEnumerable<DocumentFormat.OpenXml.Wordprocessing.FieldCode> FldList = para.Descendants<DocumentFormat.OpenXml.Wordprocessing.FieldCode>();
                // Count() enumerates the query once, and the loop below enumerates it again.
                if (FldList.Count() != 0)
                {
                    string sFldCode = "";
                    foreach (var item in FldList)
                    {
                        sFldCode += item.InnerText;
                    }
                    if (value1 != "")
                    {
                        if (!sFldCode.Contains(value1))
                        {
                            return false;
                        }
                    }
                    if (value2 != "")
                    {
                        if (!sFldCode.Contains(value2))
                        {
                            return false;
                        }
                    }
                    if (value3 != "")
                    {
                        if (!sFldCode.Contains(value3))
                        {
                            return false;
                        }
                    }
                    if (value4 != "")
                    {
                        if (!sFldCode.Contains(value4))
                        {
                            return false;
                        }
                    }
                    if (value5 != "")
                    {
                        if (!sFldCode.Contains(value5))
                        {
                            return false;
                        }
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Scans drawings in every header part. A drawing counts when its DocProperties name
        /// contains "文本框" and its inner text contains text; an empty text accepts any such drawing.
        /// The loop keeps going after a hit, which changes nothing but the amount of work done.
        /// </summary>
        private bool CheckHeaderBoxText(string text)//检验指定页眉文本框
        {
            bool bResult = false;
            foreach (var header in doc.MainDocumentPart.HeaderParts)
            {
                foreach (var box in header.Header.Descendants<DocumentFormat.OpenXml.Wordprocessing.Drawing>())
                {
                    // Only the first DocProperties inside the drawing is consulted for the name.
                    DW.DocProperties docbox = box.Descendants<DW.DocProperties>().FirstOrDefault<DW.DocProperties>();
                    if (docbox != null)
                    {
                        if (docbox.Name != null)
                        {
                            if ((docbox.Name).ToString().Contains("文本框"))
                            {
                                if (box.InnerText.Contains(text))
                                {
                                    bResult = true;
                                }
                            }
                        }
                    }
                }
            }
            return bResult;
        }

        /// <summary>
        /// Checks the drawings GetDrawing returns for "直接连接符". type 0 compares the horizontal
        /// alignment keyword with value1, type 1 compares the vertical one, and type 2 asks for any
        /// preset dash other than solid. Any one matching drawing gives true.
        /// </summary>
        private bool CheckDrawingLine(int type, string value1 = "")//检验文章中直线属性
        {
            foreach (var item in GetDrawing("直接连接符", ""))
            {
                if (type == 0)
                {
                    DW.HorizontalPosition HPosition;
                    HPosition = item.Descendants<DW.HorizontalPosition>().FirstOrDefault<DW.HorizontalPosition>();
                    // A drawing placed by offset instead of alignment has no alignment value here,
                    // so it can never satisfy types 0 or 1.
                    if (HPosition != null && HPosition.HorizontalAlignment != null)
                    {
                        if (HPosition.HorizontalAlignment.InnerText == value1)
                        {
                            return true;
                        }
                    }
                }
                if (type == 1)
                {
                    DW.VerticalPosition VPosition;
                    VPosition = item.Descendants<DW.VerticalPosition>().FirstOrDefault<DW.VerticalPosition>();
                    if (VPosition != null && VPosition.VerticalAlignment != null)
                    {
                        if (VPosition.VerticalAlignment.InnerText == value1)
                        {
                            return true;
                        }
                    }
                }
                if (type == 2)
                {
                    PresetDash dash;
                    dash = item.Descendants<PresetDash>().FirstOrDefault<PresetDash>();
                    if (dash != null)
                    {
                        if (dash.Val != null)
                        {
                            // value1 plays no part for type 2. For example a dash of "dash" or
                            // "sysDot" passes, while "solid" or a missing dash element fails.
                            if (dash.Val.ToString() != "solid")
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Resolves the numbering of each paragraph in the cell through the chain numId → w:num →
        /// abstractNum → level. The first paragraph that yields a NumberingId decides the result.
        /// For example numId 3 with ilvl 1 leads to the num whose id is 3, its abstractNumId such
        /// as 0, and level 1 of that abstract definition, where numFmt and lvlText are compared.
        /// </summary>
        private bool CheckCellNumbering(int tableOrder, int rowOrder, int colOrder, string numFormat = "", string levelText = "")//检验单元格段落的编号类型和级别
        {
            DocumentFormat.OpenXml.Wordprocessing.TableCell tabCell;
            tabCell = GetCell(tableOrder, rowOrder, colOrder);
            if (ReferenceEquals(tabCell, null))
                return false;
            foreach (var para in tabCell.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>())
            {
                DocumentFormat.OpenXml.Wordprocessing.NumberingId numId = para.Descendants<DocumentFormat.OpenXml.Wordprocessing.NumberingId>().FirstOrDefault<DocumentFormat.OpenXml.Wordprocessing.NumberingId>();
                DocumentFormat.OpenXml.Wordprocessing.NumberingLevelReference lvlref = para.Descendants<DocumentFormat.OpenXml.Wordprocessing.NumberingLevelReference>().FirstOrDefault<DocumentFormat.OpenXml.Wordprocessing.NumberingLevelReference>();
                // With no direct numbering, the paragraph's own style is consulted. Only that
                // style is read, not the styles it is based on, and a direct ilvl without a numId
                // is replaced by the style's value.
                if (numId == null)
                {
                    DocumentFormat.OpenXml.Wordprocessing.ParagraphStyleId pStyle = para.Descendants<DocumentFormat.OpenXml.Wordprocessing.ParagraphStyleId>().FirstOrDefault<DocumentFormat.OpenXml.Wordprocessing.ParagraphStyleId>();
                    if (pStyle == null)
                    {
                        continue;
                    }
                    // Styles are matched by StyleId string against the paragraph's pStyle value.
                    DocumentFormat.OpenXml.Wordprocessing.Style pS = doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<DocumentFormat.OpenXml.Wordprocessing.Style>().Where(s => s.StyleId.ToString() == (string)pStyle.Val).FirstOrDefault();
                    if (pS == null)
                    {
                        continue;
                    }
                    numId = pS.Descendants<DocumentFormat.OpenXml.Wordprocessing.NumberingId>().FirstOrDefault<DocumentFormat.OpenXml.Wordprocessing.NumberingId>();
                    lvlref = pS.Descendants<DocumentFormat.OpenXml.Wordprocessing.NumberingLevelReference>().FirstOrDefault<DocumentFormat.OpenXml.Wordprocessing.NumberingLevelReference>();
                }
                if (numId != null)
                {
                    string nId = numId.Val.ToString();
                    // A missing level reference means level 0.
                    string level = (lvlref == null) ? "0" : lvlref.Val.ToString();
                    DocumentFormat.OpenXml.Wordprocessing.Numbering numbering = doc.MainDocumentPart.NumberingDefinitionsPart.Numbering;
                    IEnumerable<DocumentFormat.OpenXml.Wordprocessing.NumberingInstance> instanceList = numbering.Elements<DocumentFormat.OpenXml.Wordprocessing.NumberingInstance>();
                    string anId = "";

                    foreach (var item in instanceList)
                    {
                        if (item.NumberID != null && item.NumberID.ToString() == nId)
                        {
                            if (item.AbstractNumId == null)
                            {
                                break;
                            }
                            anId = item.AbstractNumId.Val.ToString();
                            break;
                        }
                    }
                    // If the num is not found or has no abstract reference, the method returns
                    // false at once instead of trying the remaining paragraphs.
                    if (anId == "")
                        return false;
                    IEnumerable<DocumentFormat.OpenXml.Wordprocessing.AbstractNum> absList = numbering.Elements<DocumentFormat.OpenXml.Wordprocessing.AbstractNum>();

                    foreach (var item in absList)
                    {
                        if (item.AbstractNumberId.ToString() == anId)
                        {
                            // Levels are matched by comparing the ilvl attribute string with the
                            // resolved level.
                            DocumentFormat.OpenXml.Wordprocessing.Level lev = item.Elements<DocumentFormat.OpenXml.Wordprocessing.Level>().Where(s => s.LevelIndex.ToString() == level).FirstOrDefault();
                            if (lev == null)
                                return false;
                            // Each non-empty expectation must match exactly; a missing numFmt or
                            // lvlText element counts as a mismatch.
                            if (numFormat != "")
                            {
                                if (lev.NumberingFormat == null || lev.NumberingFormat.Val.ToString() != numFormat)
                                    return false;
                            }
                            if (levelText != "")
                            {
                                if (lev.LevelText == null || (string)lev.LevelText.Val != levelText)
                                    return false;
                            }
                            return true;
                        }
                    }
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Searches every w:object in the body and, for type 0, reads its first direct o:OLEObject
        /// child. Either test is enough: a ProgId containing value1, or a Type equal to value2.
        /// With no embedded objects, or with another type code, the result is false.
        /// </summary>
        private bool CheckEmbeddedObject(int type, string value1 = "", string value2 = "", string value3 = "")//检验文档包含嵌入的OLE对象
        {
            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.EmbeddedObject> EOList = doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.EmbeddedObject>();
            if (EOList.Count() == 0)
            {
                return false;
            }
            foreach (var item in EOList)
            {
                if (type == 0)//检验对象类型
                {
                    OleObject oleObject = item.Elements<OleObject>().FirstOrDefault();
                    if (oleObject != null)
                    {
                        // Containment allows a partial ProgId. For example value1 "Excel" matches
                        // "Excel.Sheet.12".
                        if (value1 != "" && oleObject.ProgId != null && oleObject.ProgId.ToString().Contains(value1))
                        {
                            return true;
                        }
                        if (value2 != "" && oleObject.Type != null && oleObject.Type.ToString() == value2)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// paraOrder is a 1-based position among top-level body paragraphs only, so paragraphs
        /// inside tables do not count. The first OLEObject in that paragraph must match type, draw
        /// aspect, relationship id and field codes exactly. Then the external relationship with
        /// that id must point to a file whose name is fileName.
        /// </summary>
        private bool CheckEmbeddedObject(int paraOrder, string type, string drawAspect, string rId, string fieldCodes, string fileName)
        {
            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Paragraph> paraList = doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>();
            // A position beyond the last paragraph gives false.
            if (paraList.Count() >= paraOrder)
            {
                DocumentFormat.OpenXml.Wordprocessing.Paragraph para = paraList.ElementAt(paraOrder - 1);
                if (para.Descendants<OleObject>().Count() > 0)
                {
                    OleObject ole = para.Descendants<OleObject>().First();
                    string stype = "", sdrawAspect = "", srId = "", sfldCodes = "";
                    if (ole.Type != null)
                    {
                        stype = ole.Type.ToString();
                    }
                    if (ole.DrawAspect != null)
                    {
                        sdrawAspect = ole.DrawAspect.ToString();
                    }
                    if (ole.Id != null)
                    {
                        srId = ole.Id.ToString();
                    }
                    if (ole.FieldCodes != null && ole.FieldCodes.InnerText != null)
                    {
                        sfldCodes = ole.FieldCodes.InnerText.ToString();
                    }
                    // Prints the values read from the document to the console before comparing
                    // them.
                    Console.WriteLine("{0},{1},{2},{3}", stype, sdrawAspect, srId, sfldCodes);
                    if (stype == type && sdrawAspect == drawAspect && srId == rId && sfldCodes == fieldCodes)
                    {
                        // Only external relationships are searched, so an object stored inside the
                        // package finds none here and sFile stays empty.
                        ExternalRelationship er = doc.MainDocumentPart.ExternalRelationships.Where(ex => ex.Id == rId).FirstOrDefault<ExternalRelationship>();
                        string sFile = "";
                        if (er != null)
                        {
                            sFile = er.Uri.ToString().Split('/').Last();
                        }
                        Console.WriteLine("{0}", sFile);
                        if (sFile == fileName)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
              return false;
            }
        }
        /// <summary>
        /// Same paragraph lookup as the overload above, but the size is read from the first VML
        /// shape's style and compared with tolerances, and the relationship id is taken from the
        /// OLE object instead of being passed in. A paragraph without an OLEObject gives false; one
        /// without a shape keeps width and height at 0.
        /// </summary>
        private bool CheckEmbeddedObject(int paraOrder, string type, string drawAspect, float width, float height, string fileName)
        {
            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Paragraph> paraList = doc.MainDocumentPart.Document.Body.Elements<DocumentFormat.OpenXml.Wordprocessing.Paragraph>();
            if (paraList.Count() >= paraOrder)
            {
                float flWidth = 0, flHeight = 0;
                string stype = "", sdrawAspect = "", srId="", sfileName="";

                DocumentFormat.OpenXml.Wordprocessing.Paragraph para = paraList.ElementAt(paraOrder - 1);
                if (para.Descendants<DocumentFormat.OpenXml.Vml.Shape>().Count() > 0)
                {
                    DocumentFormat.OpenXml.Vml.Shape shape = para.Descendants<DocumentFormat.OpenXml.Vml.Shape>().First();
                    if (shape.Style != null)
                    {
                        // The style is a ';'-separated list of CSS-like pairs, and every pair is
                        // examined.
                        foreach (var item in shape.Style.ToString().Split(';'))
                        {
                            if (item.Contains("width:"))
                            {
                                // Relies on the item starting with "width:" and ending with a
                                // two-letter unit. For example "width:414.75pt" becomes "414.75pt"
                                // and then 414.75.
                                string s = item.Remove(0, 6);
                                flWidth=float.Parse(s.Remove(s.Length-2,2));
                            }
                            if (item.Contains("height:"))
                            {
                                // The height item is cut the same way, after the seven characters
                                // of "height:".
                                string s = item.Remove(0, 7);
                                flHeight = float.Parse(s.Remove(s.Length - 2, 2));
                            }
                        }
                    }
                }
                if (para.Descendants<OleObject>().Count() > 0)
                {
                    Console.WriteLine("has OleObject");
                    OleObject ole = para.Descendants<OleObject>().First();
                    if (ole.Type != null)
                    {
                        stype = ole.Type.ToString();
                    }
                    if (ole.DrawAspect != null)
                    {
                        sdrawAspect = ole.DrawAspect.ToString();
                    }
                    if (ole.Id != null)
                    {
                        srId = ole.Id.ToString();
                    }
                }
                else
                {
                    return false;
                }
                // When the id is not found among the external relationships, sfileName stays
                // empty, so only fileName "" can match.
                ExternalRelationship er = doc.MainDocumentPart.ExternalRelationships.Where(ex => ex.Id == srId).FirstOrDefault<ExternalRelationship>();
                if (er != null)
                {
                    sfileName = er.Uri.ToString().Split('/').Last();
                }
                // Width may differ by less than 1.55 and height by less than 3.3 in the style's
                // units. Type, draw aspect and file name must be equal.
                if (type == stype && drawAspect == sdrawAspect && (Math.Abs(flWidth - width) < 1.55) && (Math.Abs(flHeight - height) < 3.3) && fileName == sfileName)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// True when any diagram layout part of the main part has a uniqueId containing value1. An
        /// empty value1 accepts any layout part that has a uniqueId, so it effectively asks whether
        /// such a diagram exists.
        /// </summary>
        private bool CheckSAType(string value1 = "")//检验智能图形类型是否匹配
        {
            foreach ( var diag in doc.MainDocumentPart.DiagramLayoutDefinitionParts)
            {
                if (diag.LayoutDefinition.UniqueId != null)
                {
                    if (diag.LayoutDefinition.UniqueId.ToString().Contains(value1))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Tests the text-wrapping distances of the drawings GetDrawing returns for "文本框" and "矩形".
        /// Each non-empty value must be within 0.01 of the stored distance divided by 360045. A
        /// drawing that fails moves on to the next one, and the first that passes gives true.
        /// </summary>
        private bool CheckBoxDist(string value1 = "", string value2 = "", string value3 = "", string value4 = "")//检验文本框文字边距
        {
            foreach (var item in GetDrawing("文本框", "矩形"))
            {
                DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor TBox = item.Anchor;
                // A drawing with no Anchor, such as an inline one, ends the whole method with
                // false, even if later drawings would match.
                if (TBox == null)
                    return false;
                if (value1 != "")
                {
                    // Example: distT 114300 / 360045 ≈ 0.3175. Against value1 "0.32" the
                    // difference is about 0.0025, which passes.
                    if (TBox.DistanceFromTop == null || Math.Abs(Double.Parse(TBox.DistanceFromTop.ToString()) / 360045 - Double.Parse(value1)) > 0.01)
                    {
                        continue;
                    }
                }
                if (value2 != "")
                {
                    if (TBox.DistanceFromBottom == null || Math.Abs(Double.Parse(TBox.DistanceFromBottom.ToString()) / 360045 - Double.Parse(value2)) > 0.01)
                    {
                        continue;
                    }
                }
                if (value3 != "")
                {
                    if (TBox.DistanceFromLeft == null || Math.Abs(Double.Parse(TBox.DistanceFromLeft.ToString()) / 360045 - Double.Parse(value3)) > 0.01)
                    {
                        continue;
                    }
                }
                if (value4 != "")
                {
                    if (TBox.DistanceFromRight == null || Math.Abs(Double.Parse(TBox.DistanceFromRight.ToString()) / 360045 - Double.Parse(value4)) > 0.01) 
                    {
                        continue;
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// type picks the drawing category: 0 for text box or rectangle, 1 for canvas, 2 for
        /// picture. Any other code leaves the list null, which gives false. side 0 tests the width
        /// Cx; any other side tests the height Cy.
        /// </summary>
        private bool CheckDrawingSize(int type,int side, string value1,string value2="")
        {
            IEnumerable<DocumentFormat.OpenXml.Wordprocessing.Drawing> bdList = null;
            if (type == 0)
            {
                bdList = GetDrawing("文本框", "矩形");
            }
            else
                if (type == 1)
                {
                    bdList = GetDrawing("画布", "");
                }
                else
                    if (type == 2)
                    {
                        bdList = GetDrawing("图片", "");
                    }
            if (bdList == null)
            {
                return false;
            }
            foreach (var item in bdList)
            {
                DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent ext;
                // Only the first Extent in each drawing is read, which holds the drawing's outer
                // size in EMU.
                ext = item.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent>().FirstOrDefault<DocumentFormat.OpenXml.Drawing.Wordprocessing.Extent>();
                if (ext != null)
                {
                    string sTemp = "";
                    if (side == 0)
                    {
                        sTemp = ext.Cx.ToString();
                    }
                    else
                    {
                        sTemp = ext.Cy.ToString();
                    }
                    // Dividing by 360000 turns EMU into centimetres. With no value2, the size must
                    // be within 0.01 of value1; for example Cx 1800000 gives 5.0, so value1 "5"
                    // passes.
                    if (value2 == "")
                    {
                        if (Math.Abs(Double.Parse(sTemp) / 360000 - Double.Parse(value1)) <= 0.01)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        // "小于等于" makes the test one-sided: the size may be at most 0.01 above
                        // value1. Any other non-empty value2 never returns true.
                        if (value2 == "小于等于")
                        {
                            if (Double.Parse(sTemp) / 360000 - Double.Parse(value1) <= 0.01)
                            {
                                return true;
                            }
                        }
                    }
                }
            }
            return false;
        }
    }
}
