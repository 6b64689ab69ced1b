/*
 * Boolean checks that read the open word-processing package in doc and report whether one
 * formatting property matches an expected value. Each method first finds its target: paragraphs
 * from GetParagraphsByKey, the boxOrder-th drawing from GetDrawing, the sectionOrder-th section
 * from GetParaSections, the tableOrder-th body table, or parts such as numbering, styles, endnotes
 * and settings. It then compares the property's text form with the given string. Where a method
 * takes an integer type, that value picks which property is compared, and a type the method does
 * not handle returns false. Expected values are raw attribute strings, and an empty string means
 * either "skip this comparison" or "property absent", depending on the method.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using ZalbeTo;
using Newtonsoft.Json;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using A = DocumentFormat.OpenXml.Drawing;

using Drawing = DocumentFormat.OpenXml.Wordprocessing.Drawing;
namespace ZalbeTo
{
    partial class Word
    {
        /// <summary>
        /// Follows a paragraph's numbering chain from numId to num instance, then abstractNum, then
        /// level, and compares each nonempty expected value against that level. The first matching
        /// paragraph that has a numbering id, directly or through its style, decides the result.
        /// Later paragraphs are not examined.
        /// </summary>
        private bool CheckNumbering(string paraKey, string numFormat = "", string startValue = "", string levelText = "", string fontSize = "")
        {
            string numID, level;
            Numbering numbering;
            string abstractNumID;

            List<Paragraph> listPara = GetParagraphsByKey(paraKey).ToList();
            foreach (Paragraph p in listPara)
            {
                // Reset for each paragraph so values from a skipped paragraph do not carry over.
                numID = ""; level = "";
                NumberingId numIDValue = p.Descendants<NumberingId>().FirstOrDefault();
                NumberingLevelReference levelValue = p.Descendants<NumberingLevelReference>().FirstOrDefault();
                // Without direct numPr, the paragraph's own style is consulted. Paragraphs with no
                // style id, or whose id is not found in the styles part, are skipped.
                if (numIDValue == null)
                {
                    ParagraphStyleId pStyle = p.Descendants<ParagraphStyleId>().FirstOrDefault();
                    if (pStyle == null) continue;
                    Style styleByID = doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<Style>().Where(s => s.StyleId.ToString() == pStyle.Val).FirstOrDefault();
                    if (styleByID == null) continue;
                    numIDValue = styleByID.Descendants<NumberingId>().FirstOrDefault(); levelValue = styleByID.Descendants<NumberingLevelReference>().FirstOrDefault();
                }
                if (numIDValue != null)
                {
                    // A missing ilvl is treated as level "0". For example, numId 3 with no ilvl
                    // looks up the first level of its abstract definition.
                    numID = numIDValue.Val.ToString(); level = levelValue == null ? "0" : levelValue.Val.ToString();
                    numbering = doc.MainDocumentPart.NumberingDefinitionsPart.Numbering;
                    IEnumerable<NumberingInstance> list = numbering.Elements<NumberingInstance>();
                    abstractNumID = "";
                    // Maps the numId to its abstractNumId. The first num instance with that id
                    // wins.
                    foreach (NumberingInstance ni in list)
                    {
                        if (ni.NumberID != null && ni.NumberID.ToString() == numID)
                        {
                            if (ni.AbstractNumId == null) abstractNumID = ""; else abstractNumID = ni.AbstractNumId.Val.ToString();
                            break;
                        }
                    }
                    // An unknown or unlinked num instance ends the whole check with false rather
                    // than trying the next paragraph.
                    if (abstractNumID == "") return false;

                    IEnumerable<AbstractNum> abstractNumList = numbering.Elements<AbstractNum>();
                    foreach (AbstractNum an in abstractNumList)
                    {
                        if (an.AbstractNumberId.ToString() == abstractNumID)
                        {
                            // Levels are matched by comparing the ilvl text, so level "1" selects
                            // the definition whose LevelIndex is 1.
                            Level l = an.Elements<Level>().Where(s => s.LevelIndex.ToString() == level).FirstOrDefault();
                            if (l == null) return false;
                            if (numFormat != "")
                            {
                                if ((l.NumberingFormat == null || l.NumberingFormat.Val.ToString() != numFormat)) return false;
                            }
                            if (startValue != "")
                            {
                                if ((string)l.StartNumberingValue.Val != startValue) return false;
                            }
                            if (levelText != "")
                            {
                                if ((l.LevelText == null || l.LevelText.Val != levelText)) return false;
                            }
                            if (fontSize != "")
                            {
                                // Numbering symbol size is in half-points, so fontSize "21" means
                                // 10.5 pt.
                                if ((l.NumberingSymbolRunProperties == null || l.NumberingSymbolRunProperties.FontSize == null || l.NumberingSymbolRunProperties.FontSize.Val != fontSize)) return false;
                            }
                            return true;
                        }
                    }
                    // The abstractNumId named by the instance was not found among the abstract
                    // definitions.
                    return false;
                }
            }
            // Reached only when no matching paragraph carried a numbering id.
            return false;
        }
        /// <summary>
        /// Returns true as soon as any paragraph matching paraKey has the given outline level,
        /// either set directly or on its own style. Only the directly referenced style is read, not
        /// the styles it is based on.
        /// </summary>
        private bool CheckOutlineLevel(string paraKey, string level)
        {
            List<Paragraph> listPara = GetParagraphsByKey(paraKey).ToList();
            string styleID;
            Style styleByID;
            foreach (Paragraph p in listPara)
            {
                OutlineLevel l = p.Descendants<OutlineLevel>().FirstOrDefault();
                if (l != null && l.Val != null && l.Val.ToString() == level) return true;
                ParagraphStyleId pStyle = p.Descendants<ParagraphStyleId>().FirstOrDefault();
                if (pStyle != null)
                {
                    styleID = pStyle.Val;
                    styleByID = doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<Style>().Where(s => s.StyleId.ToString() == styleID).FirstOrDefault();
                    if (styleByID != null)
                    {
                        l = styleByID.Descendants<OutlineLevel>().FirstOrDefault();
                        if (l != null && l.Val != null && l.Val.ToString() == level) return true;
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// boxOrder is a 1-based index into the drawings returned by GetDrawing("文本框", ""). Type 0
        /// compares the anchor's horizontal alignment text, such as "center". Type 1 with "四周型"
        /// succeeds when a square wrap element is present. Every other combination returns false.
        /// </summary>
        private bool CheckBoxAlign(int boxOrder, int type, string value1 = "")
        {
            IEnumerable<Drawing> drawList = GetDrawing("文本框", "");
            // An index past the end fails quietly. For example, two boxes with boxOrder 3 returns
            // false. boxOrder must be at least 1.
            if (drawList.Count() < boxOrder) return false;

            Drawing d = drawList.ElementAt(boxOrder - 1);

            if (type == 0)
            {
                // Only anchored drawings carry a horizontal position. Inline drawings, or
                // positions given by offset instead of alignment, return false.
                DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition ha = d.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition>().FirstOrDefault();
                if (ha == null || ha.HorizontalAlignment == null) return false;
                return ha.HorizontalAlignment.InnerText == value1;
            }
            else if (type == 1 && value1 == "四周型")
            {
                if (d.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapSquare>().FirstOrDefault() != null) return true;
            }
            return false;
        }
        /// <summary>
        /// Inside the boxOrder-th drawing, only the first paragraph whose text contains paraKey is
        /// judged. Type 0 checks justification, 1 checks font name, 2 checks font size, and 3
        /// checks for bold.
        /// </summary>
        private bool CheckBoxPara(int boxOrder, string paraKey, int type, string value1 = "")
        {
            IEnumerable<Drawing> drawList = GetDrawing("文本框", "");
            if (drawList.Count() < boxOrder) return false;
            Drawing d = drawList.ElementAt(boxOrder - 1);
            IEnumerable<Paragraph> listPara = d.Descendants<Paragraph>();
            foreach (Paragraph p in listPara)
            {
                if (p.InnerText.Contains(paraKey))
                {
                    if (type == 0)
                    {
                        Justification pa = p.Descendants<Justification>().FirstOrDefault();
                        // A paragraph with no justification counts as "left".
                        if (pa == null)
                            return value1 == "left";
                        if (pa.Val != null && pa.Val.ToString() == value1) return true;
                    }
                    else if (type == 1)
                    {
                        RunFonts ff = p.Descendants<RunFonts>().FirstOrDefault();
                        if (ff == null) return false;
                        // Takes the first RunFonts in document order, which may come from the
                        // paragraph mark's properties before any run. Either the ASCII or the East
                        // Asian font name may match.
                        if (ff.Ascii != null && ff.Ascii.ToString() == value1 || ff.EastAsia != null && ff.EastAsia.ToString() == value1) return true;
                    }
                    else if (type == 2)
                    {
                        // Size is in half-points, so value1 "28" means 14 pt.
                        FontSize fo = p.Descendants<FontSize>().FirstOrDefault();
                        if (fo != null && fo.Val != null && fo.Val.ToString() == value1) return true;
                    }
                    else if (type == 3)
                    {
                        Bold b = p.Descendants<Bold>().FirstOrDefault();
                        // Only the presence of a Bold element is tested. Its val attribute is not
                        // read.
                        if (b != null) return true;
                    }
                    // A matching paragraph that fails its test ends the search, even if a later
                    // paragraph would pass.
                    return false;
                }
            }

            return false;
        }
        /// <summary>
        /// Type 0 compares the number of sections, as text, with value1. Type 1 compares the break
        /// type of the sectionOrder-th section, counted from 1.
        /// </summary>
        private bool CheckSection(int type, int sectionOrder = 0, string value1 = "")
        {
            IEnumerable<SectionProperties> sectionList = GetParaSections();
            if (type == 0)
            {
                if (sectionList.Count().ToString() == value1) return true;
            }
            else
            {
                if (sectionList.Count() < sectionOrder) return false;

                if (type == 1)
                {
                    SectionProperties sm = sectionList.ElementAt(sectionOrder - 1);
                    SectionType st = sm.Elements<SectionType>().FirstOrDefault();
                    // A section with no type element matches "下一页".
                    if (st == null)
                        return value1 == "下一页";
                    // Otherwise the raw attribute value is compared, for example "continuous" or
                    // "oddPage".
                    if (st.Val != null && st.Val.ToString() == value1) return true;
                }
            }
            return false;
        }
        /// <summary>
        /// With paraKey, only endnotes referenced from the matching paragraphs are searched,
        /// matched by endnote id. Without it, every endnote in the endnotes part is scanned,
        /// including separator entries.
        /// </summary>
        private bool CheckEndnoteText(string text, string paraKey = "")
        {
            if (paraKey != "")
            {
                List<Paragraph> listPara = GetParagraphsByKey(paraKey).ToList();
                foreach (Paragraph p in listPara)
                {
                    IEnumerable<EndnoteReference> listEndnote = p.Descendants<EndnoteReference>();
                    // Paragraphs without endnote references are skipped.
                    if (listEndnote.Count() == 0)
                        continue;
                    Endnotes endnotes = doc.MainDocumentPart.EndnotesPart.Endnotes;
                    foreach (EndnoteReference er in listEndnote)
                    {
                        // The endnote whose id equals the reference's id is looked up, and its
                        // full text is searched for the given substring.
                        if (endnotes.Elements<Endnote>().Where(s => s.Id.ToString() == er.Id.ToString()).FirstOrDefault().InnerText.Contains(text))
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
            else
            {
                // A document with no endnotes part cannot match.
                if (doc.MainDocumentPart.EndnotesPart == null) return false;
                IEnumerable<Endnote> listEndnote = doc.MainDocumentPart.EndnotesPart.Endnotes.Elements<Endnote>();
                foreach (Endnote f in listEndnote)
                {
                    if (f.InnerText.Contains(text)) return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Reads the document-wide endnote properties in the settings part. Type 0 compares the
        /// endnote position. An empty value1 matches when no position element is present.
        /// </summary>
        private bool CheckEndnoteSetting(int type, string value1 = "")
        {
            Settings objSett = doc.MainDocumentPart.DocumentSettingsPart.Settings;

            if (objSett == null) return false;

            // Each endnote-properties element is checked, and the first match returns true.
            foreach (EndnoteDocumentWideProperties pr in objSett.Elements<EndnoteDocumentWideProperties>())
            {
                if (type == 0)
                {
                    EndnotePosition p = pr.Elements<EndnotePosition>().FirstOrDefault();
                    if (p == null && value1 == "") return true;
                    if (p != null && p.Val.ToString() == value1) return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Counts field codes containing "TOC". num 0 asks for at least one, and any other value
        /// requires that exact count. The test is case-sensitive, so PAGEREF entries pointing at
        /// "_Toc" bookmarks are not counted.
        /// </summary>
        private bool CheckHasToc(int num = 0)
        {
            IEnumerable<FieldCode> r = doc.MainDocumentPart.Document.Body.Descendants<FieldCode>();
            int count = 0;
            foreach (FieldCode f in r)
            {
                if (f.InnerText.Contains("TOC")) count++;
            }
            if (num == 0)
                return count > 0;
            return count == num;
        }
        /// <summary>
        /// Counts body field codes whose instruction text contains the given text. Type 0 compares
        /// that count with value1, so three matching index entries and value1 "3" gives true.
        /// </summary>
        private bool CheckIndexText(string text, int type, string value1 = "")
        {
            IEnumerable<FieldCode> listField = doc.MainDocumentPart.Document.Body.Descendants<FieldCode>();
            int i = 0;
            foreach (FieldCode f in listField)
            {
                if (f.InnerText.Contains(text)) i += 1;
            }
            if (type == 0)
            {
                return i.ToString() == value1;
            }
            return false;
        }
        private bool CheckPageBorder(int side, int type, string value1 = "", string value2 = "")
        {
            // Only SectionProperties that are direct children of the body are read, so borders of
            // sections ending inside paragraphs are not seen.
            SectionProperties sPro = doc.MainDocumentPart.Document.Body.Elements<SectionProperties>().FirstOrDefault();
            if (sPro == null) return false;
            PageBorders pageBorders = sPro.Elements<PageBorders>().FirstOrDefault();
            if (pageBorders == null) return false;
            BorderType sideBT;
            // side selects the edge: 0 top, 1 bottom, 2 left, 3 right.
            if (side == 0) sideBT = pageBorders.TopBorder;
            else if (side == 1) sideBT = pageBorders.BottomBorder;
            else if (side == 2) sideBT = pageBorders.LeftBorder;
            else if (side == 3) sideBT = pageBorders.RightBorder;
            else return false;
            if (sideBT == null) return false;
            if (type == 0)
            {
                // With no shadow attribute, only an empty value1 matches. Otherwise the
                // attribute's text form is compared.
                if (sideBT.Shadow == null) return value1 == "";
                return sideBT.Shadow.ToString() == value1;
            }
            else if (type == 1)
            {
                // Type 1 compares the border style, such as "single" or "double".
                return sideBT.Val != null && sideBT.Val.ToString() == value1;
            }
            else if (type == 2)
            {
                // Type 2 checks color and size independently, and an empty value skips that test.
                // Border size is in eighths of a point, so value2 "12" means 1.5 pt.
                if (value1 != "")
                {
                    if (sideBT.Color == null || sideBT.Color.ToString() != value1) return false;
                }
                if (value2 != "")
                {
                    if (sideBT.Size == null || sideBT.Size.ToString() != value2) return false;
                }
                return true;
            }

            return false;
        }
        /// <summary>
        /// Succeeds when any East Asian layout element in any paragraph matching paraKey passes.
        /// Type 0 compares the combine attribute, and an empty value1 matches when that attribute
        /// is absent.
        /// </summary>
        private bool CheckEastAsianLayout(string paraKey, int type, string value1 = "")
        {
            List<Paragraph> listPara = GetParagraphsByKey(paraKey).ToList();
            foreach (Paragraph p in listPara)
            {
                IEnumerable<EastAsianLayout> listLayout = p.Descendants<EastAsianLayout>();
                if (listLayout.Count() != 0)
                {
                    foreach (EastAsianLayout l in listLayout)
                    {
                        if (type == 0)
                        {
                            if (l.Combine == null && value1 == "")
                                return true;
                            if (l.Combine != null && l.Combine.ToString() == value1)
                                return true;
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// tableOrder counts from 1 over all tables in document order, nested ones included. Only
        /// the table's own properties are read, not its style. Type 0 checks the caption, 1 checks
        /// justification, and 2 checks borders.
        /// </summary>
        private bool CheckTblProperty(int tableOrder, int type, string value1 = "", string value2 = "", string value3 = "")
        {
            IEnumerable<Table> tables = doc.MainDocumentPart.Document.Body.Descendants<Table>();
            if (tables.Count() < tableOrder) return false;
            TableProperties tp = tables.ElementAt(tableOrder - 1).Elements<TableProperties>().FirstOrDefault();
            if (tp == null) return false;
            if (type == 0)
            {
                TableCaption caption = tp.TableCaption;
                return caption != null && caption.Val == value1;
            }
            else if (type == 1)
            {
                TableJustification table = tp.TableJustification;
                // A table with no justification counts as "left".
                if (table == null)
                    return value1 == "left";
                if (table.Val != null && table.Val.ToString() == value1) return true;
            }
            else if (type == 2)
            {
                TableBorders table = tp.TableBorders;
                if (table == null) return false;
                // value1 names the edge: "上" top, "下" bottom, "左" left, "右" right, "水平" inside
                // horizontal, "垂直" inside vertical. value2 must be "val" for a comparison to
                // happen, and value3 is the expected border style, such as "single".
                if (value1 == "上")
                {
                    if (value2 == "val")
                    {
                        if (table.TopBorder != null && table.TopBorder.Val != null && table.TopBorder.Val.ToString() == value3) return true;
                    }
                }
                else if (value1 == "下")
                {
                    if (value2 == "val")
                    {
                        if (table.BottomBorder != null && table.BottomBorder.Val != null && table.BottomBorder.Val.ToString() == value3) return true;
                    }
                }
                else if (value1 == "左")
                {
                    if (value2 == "val")
                    {
                        if (table.LeftBorder != null && table.LeftBorder.Val != null && table.LeftBorder.Val.ToString() == value3) return true;
                    }
                }
                else if (value1 == "右")
                {
                    if (value2 == "val")
                    {
                        if (table.RightBorder != null && table.RightBorder.Val != null && table.RightBorder.Val.ToString() == value3) return true;
                    }
                }
                else if (value1 == "水平")
                {
                    if (value2 == "val")
                    {
                        if (table.InsideHorizontalBorder != null && table.InsideHorizontalBorder.Val != null && table.InsideHorizontalBorder.Val.ToString() == value3) return true;
                    }
                }
                else if (value1 == "垂直")
                {
                    if (value2 == "val")
                    {
                        if (table.InsideVerticalBorder != null && table.InsideVerticalBorder.Val != null && table.InsideVerticalBorder.Val.ToString() == value3) return true;
                    }
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Counts breaks of type column anywhere in the body and requires an exact match. num 0 is
        /// therefore true only when there are none.
        /// </summary>
        private bool CheckBrColumn(int num)
        {
            IEnumerable<Break> listBr = doc.MainDocumentPart.Document.Body.Descendants<Break>();
            int i = 0;
            foreach (Break b in listBr)
            {
                if (b.Type != null && b.Type.ToString() == "column") i += 1;
            }
            return i == num;
        }
    }
}
