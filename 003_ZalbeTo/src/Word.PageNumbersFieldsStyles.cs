using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.CustomProperties;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace ZalbeTo
{
    partial class Word
    {
        /// <summary>
        /// Table, row and column orders are 1-based and count only tables directly under the body
        /// and cells directly under each row. Widths pass if they differ by at most one unit: 2000
        /// against 2001 gives true, 2000 against 2002 gives false. Any missing table, row, cell or
        /// width gives false.
        /// </summary>
        private bool CheckCellWidthCompare(int tableOrder, int rowOrder1, int colOrder1, int rowOrder2, int colOrder2)
        {
            IEnumerable<Table> ts = doc.MainDocumentPart.Document.Body.Elements<Table>();
            if (ts.Count() < tableOrder)
            {
                return false;
            }
            IEnumerable<TableRow> trs = ts.ElementAt(tableOrder - 1).Elements<TableRow>();
            // Both rows are bounds-checked here, before either is read, so ElementAt cannot go
            // past the end.
            if (trs.Count() < rowOrder2 || trs.Count() < rowOrder1)
            {
                return false;
            }
            TableRow tr1 = trs.ElementAt(rowOrder1 - 1);
            TableRow tr2 = trs.ElementAt(rowOrder2 - 1);
            IEnumerable<TableCell> tcs1 = tr1.Elements<TableCell>();
            if (tcs1.Count() < colOrder1)
            {
                return false;
            }
            // Descendants is used, so the first width element anywhere inside the cell counts, not
            // only the one in the cell's own properties.
            TableCellWidth tcWidth1 = tcs1.ElementAt(colOrder1 - 1).Descendants<TableCellWidth>().FirstOrDefault();
            if(tcWidth1 == null || tcWidth1.Width == null)
            {
                return false;
            }
            IEnumerable<TableCell> tcs2 = tr2.Elements<TableCell>();
            if (tcs2.Count() < colOrder2)
            {
                return false;
            }
            TableCellWidth tcWidth2 = tcs2.ElementAt(colOrder2 - 1).Descendants<TableCellWidth>().FirstOrDefault();
            if(tcWidth2 == null || (tcWidth2.Width == null))
            {
                return false;
            }
            return Math.Abs(int.Parse(tcWidth1.Width.ToString()) - int.Parse(tcWidth2.Width.ToString())) <= 1;
        }

        /// <summary>
        /// Only type 0 does any checking, against the custom file properties part; any other type
        /// returns false. A property matches when its name equals name and its value element, as
        /// chosen by valueType, has inner text equal to value.
        /// </summary>
        private bool CheckDocProperty(string name, string valueType, string value, int type = 0)
        {
            if (type == 0)
            {
                CustomFilePropertiesPart customFilePart = this.doc.CustomFilePropertiesPart;
                if (customFilePart == null)
                {
                    return false;
                }

                IEnumerable<CustomDocumentProperty> properties = customFilePart.Properties.Elements<CustomDocumentProperty>();
                if (properties.Count() == 0)
                {
                    return false;
                }
                foreach (CustomDocumentProperty property in properties)
                {
                    // A property with the right name but the wrong value or kind does not end the
                    // loop, so a later property with the same name can still match.
                    if (property.Name == name)
                    {
                        // Each valueType label pairs with one value element: this label reads
                        // VTBool, the next reads VTLPWSTR. Any other valueType never matches.
                        if (property.VTBool != null && valueType == "是或否")
                        {
                            if (property.VTBool.InnerText == value)
                            {
                                return true;
                            }
                        }

                        if (property.VTLPWSTR != null && valueType == "文本")
                        {
                            if (property.VTLPWSTR.InnerText == value)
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
        /// Walks the footer parts in order and returns on the first one that has a page number and
        /// a matching alignment. A footer without a page number is skipped. With align "all", the
        /// first footer that has a gallery entry decides the result alone.
        /// </summary>
        private bool CheckFooterNumAlign(string align)
        {
            IEnumerable<FooterPart> fps = this.doc.MainDocumentPart.FooterParts;
            if (fps.Count() == 0)
            {
                return false;
            }
            foreach (FooterPart fp in fps)
            {
                DocPartGallery dpg = fp.Footer.Descendants<DocPartGallery>().FirstOrDefault();
                if (dpg != null && align == "all")
                {
                    return dpg.Val.ToString().Contains("Page Numbers (Bottom of Page)");
                }
                // A footer counts as holding a page number when its gallery name contains "Page
                // Numbers", or, failing that, when any field code in it contains "PAGE".
                if (dpg == null || (dpg.Val == null || !(dpg.Val.ToString().Contains("Page Numbers"))))
                {
                    bool fieldCodeFind = false;
                    foreach (var fieldCode in fp.Footer.Descendants<FieldCode>())
                    {
                        if (fieldCode.InnerText.Contains("PAGE"))
                        {
                            fieldCodeFind = true;
                        }
                    }
                    if (!fieldCodeFind)
                    {
                        continue;
                    }
                }
                // Only the first Justification in the footer is read. A footer with none counts as
                // left-aligned, so align "left" passes there.
                Justification j = fp.Footer.Descendants<Justification>().FirstOrDefault();
                if (j == null && (align == "left"))
                {
                    return true;
                }
                if (j != null && j.Val.ToString() == align)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// With an empty pageNumbersType, any header part at all gives true. Otherwise a header
        /// must have its first gallery entry equal to pageNumbersType. When align is given, the
        /// first DrawingML horizontal alignment in that header must also have inner text equal to
        /// align. No header parts give false.
        /// </summary>
        private bool CheckPageNumbers(string pageNumbersType, string align)
        {
            IEnumerable<HeaderPart> headerParts = this.doc.MainDocumentPart.HeaderParts;
            foreach (HeaderPart headerPart in headerParts)
            {
                Header h = headerPart.Header;
                DocPartGallery dpg = h.Descendants<DocPartGallery>().FirstOrDefault();
                DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalAlignment ha = h.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalAlignment>().FirstOrDefault();
                if (pageNumbersType != "")
                {
                    if (dpg == null || (dpg.Val.ToString() != pageNumbersType))
                    {
                        continue;
                    }
                    if (align != "")
                    {
                        if (ha == null || (ha.InnerText != align))
                        {
                            continue;
                        }
                        return true;
                    }
                    else
                    {
                        return true;
                    }
                }
                else
                {
                    return true;
                }

            }

            return false;
        }


        /// <summary>
        /// Compares start and format against a PageNumberType element. A positive sectionOrder
        /// picks that 1-based section from GetParaSections. Zero uses the first PageNumberType
        /// anywhere in the body. An empty argument skips its comparison, with one exception noted
        /// below.
        /// </summary>
        private bool CheckFooterNumType(string start = "", string format = "", int sectionOrder = 0)
        {
            if (sectionOrder > 0)
            {
                IEnumerable<SectionProperties> sects = GetParaSections();
                if (sects.Count() < sectionOrder)
                {
                    return false;
                }
                PageNumberType pnt = sects.ElementAt(sectionOrder - 1).Descendants<PageNumberType>().FirstOrDefault();
                if (pnt == null)
                {
                    return false;
                }
                if (start != "")
                {
                    if (pnt.Start == null || pnt.Start.ToString() != start)
                    {
                        return false;
                    }
                }
                else
                {
                    if (pnt.Start != null)
                    {
                        return false;
                    }
                }
                if (format != "")
                {
                    if (pnt.Format == null || pnt.Format.ToString() != format)
                    {
                        return false;
                    }
                }
                return true;

            }
            else
            {
                // This path has no such rule: an empty start skips the start check, whatever the
                // document holds.
                PageNumberType pnt = doc.MainDocumentPart.Document.Body.Descendants<PageNumberType>().FirstOrDefault();
                if (pnt == null)
                {
                    return false;
                }
                if (start != "")
                {
                    if (pnt.Start == null || pnt.Start.ToString() != start)
                    {
                        return false;
                    }
                }
                if (format != "")
                {
                    if (pnt.Format == null || pnt.Format.ToString() != format)
                    {
                        return false;
                    }
                }
                return true;
            }

        }

        /// <summary>
        /// Only the first field code whose text contains "INDEX" decides the result. cols and order
        /// are matched as substrings of that field's instruction text, so the caller passes switch
        /// fragments exactly as they appear there.
        /// </summary>
        private bool CheckIndex(string cols = "", string order = "")
        {
            IEnumerable<FieldCode> fcs = doc.MainDocumentPart.Document.Body.Descendants<FieldCode>();
            if (fcs.Count() == 0)
            {
                return false;
            }
            foreach (FieldCode fc in fcs)
            {
                if (fc.InnerText.Contains("INDEX"))
                {
                    if (cols != "" && !fc.InnerText.Contains(cols))
                    {
                        return false;
                    }
                    if (order != "" && !fc.InnerText.Contains(order))
                    {
                        return false;
                    }
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Counts only breaks whose type is page, throughout the body, and needs the count to equal
        /// num exactly. With num 0, a document without page breaks passes.
        /// </summary>
        private bool CheckBrPage(int num)
        {
            IEnumerable<Break> bks = doc.MainDocumentPart.Document.Body.Descendants<Break>();
            int finded = 0;
            foreach (Break bk in bks)
            {
                if (bk.Type != null && (bk.Type.ToString() == "page"))
                {
                    finded++;
                }
            }

            return finded == num;
        }

        /// <summary>
        /// Counts field code elements whose text contains "BIBLIOGRAPHY" and compares the count
        /// with num. A document with no field codes at all returns false, even when num is 0.
        /// </summary>
        private bool CheckBibliography(int num)
        {
            IEnumerable<FieldCode> fcs = doc.MainDocumentPart.Document.Body.Descendants<FieldCode>();
            if (fcs.Count() == 0)
            {
                return false;
            }
            int finded = 0;
            foreach (FieldCode fc in fcs)
            {
                // Counting is per FieldCode element, so an instruction split across several
                // elements that each hold the word is counted once for each.
                if (fc.InnerText.Contains("BIBLIOGRAPHY"))
                {
                    finded++;
                }
            }
            return finded == num;
        }

        /// <summary>
        /// Looks up the style by display name; if names repeat, the last match wins. If nothing
        /// matches, an empty Style is used, so most types return false.
        /// </summary>
        private bool CheckStyleChange(string style, int type, string value1 = "", string value2 = "", string value3 = "", string value4 = "", string value5 = "")
        {
            IEnumerable<Style> ss = doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<Style>();
            Style myStyle = new Style();
            foreach (Style s in ss)
            {
                if (s.StyleName != null && s.StyleName.Val == style)
                {
                    myStyle = s;
                }
            }

            // The run fonts are read from the style first. When they are missing or lack an East
            // Asian font, the style named by BasedOn is tried, one level only. If several styles
            // share that id, the last one is used.
            if (type == 0)//字体
            {
                RunFonts rf = myStyle.Descendants<RunFonts>().FirstOrDefault();
                if (rf == null || rf.EastAsia == null)
                {
                    if (myStyle.Elements<BasedOn>().Count() > 0)
                    {
                        string basedStyleId = myStyle.Elements<BasedOn>().FirstOrDefault().Val.ToString();
                        foreach (Style s in ss)
                        {
                            if (s.StyleId.ToString() == basedStyleId)
                            {
                                myStyle = s;
                            }
                        }
                        rf = myStyle.Descendants<RunFonts>().FirstOrDefault();
                    }
                }
                // When no run fonts are found even after the fallback, rf is null, so any
                // non-empty value1 or value2 fails.
                if (value1 != "" && rf?.EastAsia != value1)
                {
                    return false;
                }
                if (value2 != "" && rf?.Ascii != value2)
                {
                    return false;
                }
                return true;
            }
            else if (type == 1)//大小
            {
                // FontSize values are in half-points, so a 12-point style is checked with value1
                // "24". value1 is always compared, so it cannot be left empty.
                FontSize fs = myStyle.Descendants<FontSize>().FirstOrDefault();
                if (fs == null || fs.Val != value1)
                {
                    return false;
                }
                return true;
            }
            else if (type == 2)//颜色
            {
                // value1 is always compared with the color's Val, for example "FF0000". Theme
                // color and shade are checked only when given.
                Color c = myStyle.Descendants<Color>().FirstOrDefault();
                if (c == null || c.Val != value1)
                {
                    return false;
                }
                if (value2 != "")
                {
                    if (c.ThemeColor == null || c.ThemeColor.ToString() != value2)
                    {
                        return false;
                    }
                }
                if (value3 != "" && c.ThemeShade != value3)
                {
                    return false;
                }
                return true;
            }
            else if (type == 3)//加粗
            {
                Bold b = myStyle.Descendants<Bold>().FirstOrDefault();
                if (b == null)
                {
                    return false;
                }
                return true;
            }
            else if (type == 4)//底纹
            {
                // The style may have no shading. Null-conditional access then turns each given
                // value into a failed comparison, while empty values still pass; with all values
                // empty this type returns true.
                Shading s = myStyle.Descendants<Shading>().FirstOrDefault();
                if (value1 != "" && s?.Fill != value1)
                {
                    return false;
                }
                if (value2 != "")
                {
                    if (s?.ThemeFill == null || s.ThemeFill.ToString() != value2)
                    {
                        return false;
                    }
                }
                if (value3 != "" && s?.ThemeFillShade != value3)
                {
                    return false;
                }
                return true;
            }
            else if (type == 5)//段落
            {
                // A style without a Justification counts as left-aligned, so "left" passes. Any
                // other alignment must match Val exactly.
                if (value1 != "")
                {
                    Justification j = myStyle.Descendants<Justification>().FirstOrDefault();
                    if (j == null && value1 != "left")
                    {
                        return false;
                    }
                    if (j != null)
                    {
                        if (j.Val == null || j.Val.ToString() != value1)
                        {
                            return false;
                        }
                    }

                }
                // value2 only switches the keep-with-next check on; its content is not compared.
                if (value2 != "")
                {
                    KeepNext kn = myStyle.Descendants<KeepNext>().FirstOrDefault();
                    if (kn == null)
                    {
                        return false;
                    }
                }
                return true;
            }
            else if (type == 6)//边框线
            {
                // Only the first bottom border in the style is read, and it must exist even when
                // every value is empty. Size is in eighths of a point: "12" means 1.5 pt. Space is
                // in points.
                BottomBorder bb = myStyle.Descendants<BottomBorder>().FirstOrDefault();
                if (bb == null)
                {
                    return false;
                }

                if (value1 != "")
                {
                    if (bb.Size == null || bb.Size.ToString() != value1)
                    {
                        return false;
                    }
                }
                if (value2 != "" && bb.Color != value2)
                {
                    return false;
                }
                if (value3 != "")
                {
                    if (bb.ThemeColor == null || bb.ThemeColor.ToString() != value3)
                    {
                        return false;
                    }
                }
                if (value4 != "" && bb.ThemeShade != value4)
                {
                    return false;
                }
                if (value5 != "")
                {
                    if ((bb.Space == null) || (bb.Space.ToString() != value5))
                    {
                        return false;
                    }
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// Counts field code elements containing "SEQ", such as caption numbering, and needs the
        /// count to equal num. No field codes at all returns false, even when num is 0.
        /// </summary>
        private bool CheckSeq(int num)
        {
            IEnumerable<FieldCode> fcs = doc.MainDocumentPart.Document.Body.Descendants<FieldCode>();
            if (fcs.Count() == 0)
            {
                return false;
            }
            int finded = 0;
            foreach (FieldCode fc in fcs)
            {
                if (fc.InnerText.Contains("SEQ"))
                {
                    finded++;
                }
            }
            return finded == num;
        }

        /// <summary>
        /// Counts field code elements whose text contains "_Ref" and compares the count with num.
        /// This matches REF fields or any other field that names a _Ref bookmark. As above, a
        /// document without field codes returns false even for num 0.
        /// </summary>
        private bool CheckRef(int num)
        {
            IEnumerable<FieldCode> fcs = doc.MainDocumentPart.Document.Body.Descendants<FieldCode>();
            if (fcs.Count() == 0)
            {
                return false;
            }
            int finded = 0;
            foreach (FieldCode fc in fcs)
            {
                if (fc.InnerText.Contains("_Ref"))
                {
                    finded++;
                }
            }
            return finded == num;
        }


        private bool CheckParaStyle2(string paraKey, int type, string value1 = "", string value2 = "", string value3 = "", string value4 = "", string value5 = "")
        {
            ParagraphProperties pp = GetParagraphByKey(paraKey, "").ParagraphProperties;
            if (pp == null)
            {
                return false;
            }
            ParagraphStyleId pStyle = pp.ParagraphStyleId;
            if (pStyle == null || pStyle.Val == null)
            {
                return false;
            }

            // The query matches the first style whose id equals the paragraph's style id. A
            // missing style or display name stops the check with false.
            var sd = from s in doc.MainDocumentPart.StyleDefinitionsPart.Styles.Elements<Style>()
                     where s.StyleId.ToString() == (string)pStyle.Val
                     select s;
            if (sd.Count() == 0)
            {
                return false;
            }
            StyleName pStyleName = sd.First().StyleName;
            if (pStyleName == null || pStyleName.Val == null)
            {
                return false;
            }
            string pStyleNameStr = pStyleName.Val.ToString();

            return CheckStyleChange(pStyleNameStr, type, value1, value2, value3, value4, value5);

        }

        /// <summary>
        /// Reads only the body's direct-child section properties, which hold the last section, and
        /// checks its DocGrid. Empty arguments skip their comparison. linePitch is in twentieths of
        /// a point, so "312" means 15.6 pt.
        /// </summary>
        private bool CheckDocGrid(string type = "", string linePitch = "")
        {
            SectionProperties sectPr = doc.MainDocumentPart.Document.Body.Elements<SectionProperties>().FirstOrDefault();
            if (sectPr == null)
            {
                return false;
            }
            DocGrid dg = sectPr.Elements<DocGrid>().FirstOrDefault();
            if (dg == null)
            {
                return false;
            }
            if (type != "")
            {
                if (dg.Type == null || dg.Type.ToString() != type)
                {
                    return false;
                }
            }
            if (linePitch != "")
            {
                if (dg.LinePitch == null || dg.LinePitch.ToString() != linePitch)
                {
                    return false;
                }
            }
            return true;
        }


    }
}
