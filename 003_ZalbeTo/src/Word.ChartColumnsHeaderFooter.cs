/*
 * Verifies properties of the Word document held in the shared doc field; each private check
 * returns true only when the inspected element exists and matches an expected string. Most checks
 * take a 1-based order, count the matching elements first, return false when there are too few,
 * and then compare an attribute or text in its stored string form. CheckChartData leaves the Word
 * package for the workbook embedded in a chart, using GetOrderByRange and ColumnOfReference to
 * find a cell. CheckFileExists alone looks outside the document, under filePath. None of the
 * checks changes the document, so they can be called in any order.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Vml;
using DocumentFormat.OpenXml.Wordprocessing;
using Bold = DocumentFormat.OpenXml.Wordprocessing.Bold;
using Color = DocumentFormat.OpenXml.Wordprocessing.Color;
using Columns = DocumentFormat.OpenXml.Wordprocessing.Columns;
using FontSize = DocumentFormat.OpenXml.Wordprocessing.FontSize;
using Footer = DocumentFormat.OpenXml.Wordprocessing.Footer;
using Header = DocumentFormat.OpenXml.Wordprocessing.Header;
using Hyperlink = DocumentFormat.OpenXml.Wordprocessing.Hyperlink;
using SpacingBetweenLines = DocumentFormat.OpenXml.Wordprocessing.SpacingBetweenLines;
using Table = DocumentFormat.OpenXml.Wordprocessing.Table;
using Text = DocumentFormat.OpenXml.Wordprocessing.Text;
using TextBox = DocumentFormat.OpenXml.Vml.TextBox;

namespace ZalbeTo
{
    partial class Word
    {
        /// <summary>
        /// Takes the chartOrder-th chart part, opens its embedded workbook read-only, finds the
        /// cell named by range on the sheetOrder-th worksheet part (in the order WorksheetParts
        /// enumerates them), and compares the cell's text with value; shared-string cells are first
        /// resolved through the shared string table.
        /// </summary>
        private bool CheckChartData(int chartOrder, int sheetOrder, string range, string value)
        {
            var chartParts = doc.MainDocumentPart.ChartParts;
            // chartOrder is 1-based, so with three charts an order of 4 gives false. An order
            // below 1 is not caught here and makes ElementAt throw ArgumentOutOfRangeException.
            if (chartParts.Count() < chartOrder)
            {
                return false;
            }
            var chartPart = chartParts.ElementAt(chartOrder - 1);
            var embeddedPart = chartPart.EmbeddedPackagePart;
            // A chart whose data is not embedded as a package has nothing to read, so the check
            // fails rather than throws.
            if (embeddedPart == null)
            {
                return false;
            }
            var document = SpreadsheetDocument.Open(embeddedPart.GetStream(), false);
            if (document == null)
            {
                return false;
            }
            //取得图表第sheetOrder顺序sheet，工作簿分区
            var workbookPart = document.WorkbookPart;
            var worksheetParts = workbookPart.WorksheetParts;
            if (worksheetParts.Count() < sheetOrder)
            {
                return false;
            }
            var worksheetPart = worksheetParts.ElementAt(sheetOrder - 1);
            var sheetData = worksheetPart.Worksheet.Elements<SheetData>().FirstOrDefault();
            if (sheetData == null)
            {
                return false;
            }
            int row = 0, col = 0;
            // row and col come back 1-based. They are matched against the row index and the cell
            // reference's column, or taken by position when the sheet omits them.
            GetOrderByRange(range, ref row, ref col);
            //取得range单元格
            var rows = sheetData.Elements<Row>();
            // Sheets may skip empty rows, so when any row carries a RowIndex the row is matched by
            // that index. For example, with rows indexed 1, 3 and 7, row 3 is the second element.
            // Only when no row is indexed does the position row - 1 apply.
            var rowElement = rows.Any(r => r.RowIndex != null) ? rows.FirstOrDefault(r => r.RowIndex != null && r.RowIndex.Value == row) : rows.ElementAtOrDefault(row - 1);
            if (rowElement == null)
            {
                return false;
            }
            var cells = rowElement.Elements<Cell>();
            // Cells follow the same rule, matched by the column letters of their reference. For
            // "B3", ColumnOfReference gives 2.
            var cell = cells.Any(c => c.CellReference != null) ? cells.FirstOrDefault(c => c.CellReference != null && ColumnOfReference(c.CellReference.Value) == col) : cells.ElementAtOrDefault(col - 1);
            if (cell == null)
            {
                return false;
            }
            // For shared strings, CellValue holds a zero-based index into the shared string table.
            // int.Parse throws if that text is not an integer.
            if (cell.DataType != null && cell.DataType == CellValues.SharedString)
            {
                //读取共享字符串表值
                int sharedId = int.Parse(cell.CellValue.InnerText);
                var sharedItems = document.WorkbookPart.SharedStringTablePart.SharedStringTable.Elements<SharedStringItem>();
                // The index must be below the item count; with 5 items, a sharedId of 5 returns
                // false.
                if (sharedItems.Count() < sharedId + 1)
                {
                    return false;
                }
                return sharedItems.ElementAt(sharedId).Text.InnerText == value;
            }
            else
            {
                //比较值数值
                return cell.CellValue.InnerText == value;
            }

        }

        /// <summary>
        /// Converts the leading letters of an A1-style reference to a 1-based column number in
        /// bijective base 26. Lowercase letters are accepted. Reading stops at the first
        /// non-letter, and a reference with no leading letters gives 0. Example: "AB12" gives A =
        /// 1, then 1*26 + 2 = 28.
        /// </summary>
        private static int ColumnOfReference(string reference)
        {
            int index = 0;
            foreach (char ch in reference.ToUpperInvariant())
            {
                if (ch < 'A' || ch > 'Z')
                {
                    break;
                }
                index = index * 26 + (ch - 'A' + 1);
            }
            return index;
        }
        //检查添加分区文本,1表示检测不含text
        private bool CheckSectionText(int sectionOrder, string text, int type = 0)
        {
            // Sections are delimited by SectionProperties elements. Every section but the last
            // keeps its sectPr inside its final paragraph, and the body's own sectPr, which comes
            // last, closes the final section.
            var body = doc.MainDocumentPart.Document.Body;
            var sectionList = body.Descendants<SectionProperties>();
            if (sectionList.Count() < sectionOrder)
            {
                Console.WriteLine("sectionOrder:{0}",sectionOrder);
                return false;
            }
            Paragraph paragraph = null;
            if (sectionOrder == 1)
            {
                // Section 1 starts at the body's first paragraph. First() throws if the body has
                // no paragraphs.
                paragraph = body.Elements<Paragraph>().First();
            }
            else
            {
                var pSection = sectionList.ElementAt(sectionOrder - 2);
                // A later section's scan starts at the paragraph holding the previous section's
                // sectPr, so that paragraph's text is included too.
                paragraph = pSection.Ancestors<Paragraph>().First();
            }
            // The scan does not stop at the section's end; it goes on through every following
            // sibling paragraph of its parent.
            while(paragraph != null)
            {

                // Each paragraph's InnerText is searched on its own, so text split across two
                // paragraphs is never found. An empty text matches the first paragraph.
                if (type == 0)
                {
                    if (paragraph.InnerText.Contains(text))
                    {
                        return true;
                    }
                }
                else if (type == 1)
                {
                    if (paragraph.InnerText.Contains(text))
                    {
                        return false;
                    }
                }
                paragraph = paragraph.NextSibling<Paragraph>();
            }
            // Type 0 reaches here only when nothing matched, and type 1 only when no paragraph
            // contained the text, so only type 1 returns true here. Any other type returns false.
            return type == 1;
        }

        //超链接字符
        private bool CheckHyperLink(int linkOrder, string text, string addr)
        {
            // Only hyperlinks without an Anchor are counted, which are the ones pointing through a
            // relationship id; links to bookmarks inside the document do not affect linkOrder.
            var hyperLinks = doc.MainDocumentPart.Document.Body.Descendants<Hyperlink>().Where(l => l.Anchor == null);
            if (hyperLinks.Count() < linkOrder)
            {
                return false;
            }
            var hyperLink = hyperLinks.ElementAt(linkOrder-1);
            if (hyperLink.InnerText != text)
            {
                return false;
            }
            string rid = hyperLink.Id.ToString();
            foreach (var relation in doc.MainDocumentPart.HyperlinkRelationships)
            {
                if (relation.Id.ToString() == rid)
                {
                    // The relationship's URI only has to contain addr, so a partial address
                    // passes.
                    return relation.Uri.ToString().Contains(addr);
                }
            }
            return false;
        }
        //脚注
        private bool CheckFootnote(int noteOrder, string text)
        {
            // Footnote references are counted in body order. Each is paired with its Footnote by
            // comparing Id values as strings.
            var refers = doc.MainDocumentPart.Document.Body.Descendants<FootnoteReference>();
            if (refers.Count() < noteOrder)
            {
                return false;
            }
            var refer = refers.ElementAt(noteOrder-1);
            foreach (var note in doc.MainDocumentPart.FootnotesPart.Footnotes.Elements<Footnote>())
            {
                if (note.Id.ToString() == refer.Id.ToString())
                {
                    // The note's text is the concatenation of all its runs, trimmed before an
                    // exact comparison.
                    return note.InnerText.Trim() == text;
                }
            }
            return false;
        }
        //分栏，第几分区栏数，第几分区分栏线
        private bool CheckTextColumn(int sectionOrder, string value, int type)
        {
            // Descendants come in document order, so the body's final sectPr is last, and an order
            // equal to the count names the document's last section.
            var sectionProps = doc.MainDocumentPart.Document.Body.Descendants<SectionProperties>();
            if (sectionProps.Count() < sectionOrder)
            {
                return false;
            }
            var columns = sectionProps.ElementAt(sectionOrder-1).Elements<Columns>().FirstOrDefault();
            if (type == 0)
            {
                //列数
                if (columns == null || columns.ColumnCount == null)
                {
                    // When there is no cols element or no num attribute, the section has a single
                    // column, so only "1" matches.
                    return value == "1";
                }
                return columns.ColumnCount.ToString() == value;
            }
            else if (type == 1)
            {
                //分割线
                if (columns == null || columns.Separator == null)
                {
                    // A missing separator attribute counts as no line, so only "0" matches.
                    // Otherwise the attribute is compared in its stored text form, which must be
                    // spelled the way the file spells it.
                    return value == "0";
                }
                return columns.Separator.ToString() == value;
            }
            // Type values other than 0 and 1 always return false.
            return false;
        }
        //第几个段落栏数
        private bool CheckShapeColumn(int shapeOrder,string value)
        {
            // Counts ChartReference elements in body order and checks the column count of the
            // paragraph that contains the chosen one.
            var shapes = doc.MainDocumentPart.Document.Body.Descendants<ChartReference>();
            if (shapes.Count() < shapeOrder)
            {
                return false;
            }
            var paragraph = shapes.ElementAt(shapeOrder-1).Ancestors<Paragraph>().FirstOrDefault();
            if (paragraph == null)
            {
                return false;
            }
            // A paragraph holds a Columns element only inside its own section properties, so a
            // count is found only when that paragraph ends a section; otherwise one column is
            // assumed.
            var columns = paragraph.Descendants<Columns>().FirstOrDefault();
            if (columns == null || columns.ColumnCount == null)
            {
                return value == "1";
            }
            return columns.ColumnCount.ToString() == value;
        }
        //第几个表格后的段落栏数
        private bool CheckTableColumn(int tableOrder, string value)
        {
            // Only tables that are direct children of the body are counted; nested tables are not.
            var tables = doc.MainDocumentPart.Document.Body.Elements<Table>();
            if (tables.Count() < tableOrder)
            {
                return false;
            }
            // NextSibling<Paragraph> skips any non-paragraph siblings, so the first paragraph
            // after the table is used even if something else comes between them.
            var paragraph = tables.ElementAt(tableOrder - 1).NextSibling<Paragraph>();
            if (paragraph == null)
            {
                return false;
            }
            var columns = paragraph.Descendants<Columns>().FirstOrDefault();
            if (columns == null || columns.ColumnCount == null)
            {
                return value == "1";
            }
            return columns.ColumnCount.ToString() == value;
        }
        //检测路径
        private bool CheckFileExists(string filename)
        {
            // Plain string concatenation, so filePath must already end with a directory separator
            // for the name to land inside it.
            filename = filePath + filename;
            return File.Exists(filename);
        }
        private bool CheckCover(string text = "")
        {
            // Only the first block-level content control in the body is examined. It counts as a
            // cover page when its gallery is "Cover Pages"; a nonempty text must also appear in
            // it.
            var sdt = doc.MainDocumentPart.Document.Body.Elements<SdtBlock>().FirstOrDefault();
            if (sdt == null)
            {
                return false;
            }
            var gal = sdt.SdtProperties.Descendants<DocPartGallery>().FirstOrDefault();
            if (gal == null)
            {
                return false;
            }
            if (gal.Val != "Cover Pages")
            {
                return false;
            }
            if (text != "")
            {
                return sdt.InnerText.Contains(text);
            }
            return true;
        }
        /// <summary>
        /// type selects the property: 0 is the ASCII font name, 1 is the size in points, 2 is the
        /// color, and 3 is bold, where "1" means present. Table, row, cell and paragraph orders are
        /// all 1-based.
        /// </summary>
        private bool CheckCellFont(int tableOrder,int rowOrder,int colOrder,int paraOrder,int type,string value)
        {
            var tables = doc.MainDocumentPart.Document.Body.Elements<Table>();
            if (tables.Count() < tableOrder)
            {
                return false;
            }
            var rows = tables.ElementAt(tableOrder-1).Elements<TableRow>();
            if (rows.Count() < rowOrder)
            {
                return false;
            }
            var cols = rows.ElementAt(rowOrder-1).Elements<TableCell>();
            if (cols.Count() < colOrder)
            {
                return false;
            }
            var paras = cols.ElementAt(colOrder-1).Elements<Paragraph>();
            if (paras.Count() < paraOrder)
            {
                return false;
            }
            // The whole paragraph is searched, so the first matching property anywhere in it is used,
            // whether from paragraph mark or run properties.
            var para = paras.ElementAt(paraOrder - 1);
            if (type == 0)
            {
                var fonts = para.Descendants<RunFonts>();
                if (fonts.Count() == 0)
                {
                    return false;
                }
                return fonts.First().Ascii == value;
            }
            else if (type == 1)
            {
                var sizes = para.Descendants<FontSize>();
                if (sizes.Count() == 0)
                {
                    return false;
                }
                // Word stores sizes in half-points, so the value, parsed with the current culture,
                // is doubled. "10.5" becomes 21 and matches a stored "21"; "12" matches "24".
                return sizes.First().Val == (Convert.ToDouble(value) * 2).ToString();
            }
            else if (type == 2)
            {
                var colors = para.Descendants<Color>();
                if (colors.Count() == 0)
                {
                    return false;
                }
                return colors.First().Val == value;
            }
            else if (type == 3)
            {
                var bolds = para.Descendants<Bold>();
                if (value == "1")
                {
                    // Any Bold element counts, whatever its val attribute says.
                    return bolds.Count() > 0;
                }
                else
                {
                    return bolds.Count() == 0;
                }
            }

            return false;
        }
        //分割线
        private bool CheckLine(int paraOrder,int type,string value,string content = "")
        {
            // Looks in the paraOrder-th body paragraph for its first VML rectangle. type 0 checks
            // the style for "height:" followed by value, 1 the horizontal percentage, 2 the fill
            // color, and 3 the id together with contained text.
            var paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();
            if (paras.Count() < paraOrder)
            {
                return false;
            }
            var rects = paras.ElementAt(paraOrder-1).Descendants<Rectangle>();
            if (rects.Count() == 0)
            {
                return false;
            }
            var rect = rects.First();
            if(type == 0)
            {
                if(rect.Style == null)
                {
                    return false;
                }
                return rect.Style.ToString().Contains("height:" + value);
            }
            else if(type == 1)
            {
                if(rect.HorizontalPercentage == null)
                {
                    return false;
                }
                return rect.HorizontalPercentage.ToString() == value;
            }
            else if (type == 2)
            {
                if (rect.FillColor == null)
                {
                    return false;
                }
                return rect.FillColor.ToString() == value;
            } else if (type == 3)
            {
                // content defaults to an empty string, which every text contains, so by default
                // only the id decides.
                return rect.Id.ToString() == value && rect.InnerText.ToString().Contains(content);
            }
            return false;
        }

        //页眉--图片 可以指定图片名称
        private bool CheckHeaderImage(string imgName = "", int headerOrder = 0)
        {
            // Searches every header part. An empty imgName accepts any picture whose non-visual
            // name contains "Picture"; otherwise the name must match exactly.
            foreach (var headPart in doc.MainDocumentPart.HeaderParts)
            {
                foreach (var props in headPart.Header.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.NonVisualDrawingProperties>())
                {
                    if (imgName == "")
                    {
                        if (props.Name != null && props.Name.ToString().Contains("Picture"))
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (props.Name == imgName)
                        {
                            return true;
                        }
                    }

                }
            }
            return false;
        }
        //页眉分隔线,分别是宽度、颜色
        private bool CheckHeaderBorder(int headerOrder,int type, string value = "", string color = "", string size = "")
        {
            // headerOrder indexes HeaderParts in the order the package enumerates them. Only the
            // first ParagraphBorders element in that header is read.
            var headers = doc.MainDocumentPart.HeaderParts;
            if (headers.Count() < headerOrder)
            {
                return false;
            }
            var header = headers.ElementAt(headerOrder - 1).Header;
            var paraBord = header.Descendants<ParagraphBorders>().FirstOrDefault();
            if (paraBord == null)
            {
                return false;
            }
            // Only type 1, the bottom border, is handled. Each nonempty argument must equal the
            // border's val, color or size; the size is in eighths of a point, so "12" means 1.5
            // points.
            if(type == 1)
            {
                if (paraBord.BottomBorder == null)
                {
                    return false;
                }
                if (value != "" && paraBord.BottomBorder.Val.ToString() != value)
                {
                    return false;
                }
                if (color != "" && paraBord.BottomBorder.Color.ToString() != color)
                {
                    return false;
                }
                if (size != "" && paraBord.BottomBorder.Size.ToString() != size)
                {
                    return false;
                }
                return true;
            }
            return false;
        }
        //页脚
        private bool CheckFooterText(string text, int footerOrder = 0)
        {
            var footers = doc.MainDocumentPart.FooterParts;
            // The text is split on ';' into alternatives, and any one found in any footer gives
            // true. An empty alternative, as left by a trailing ';', matches any footer.
            string[] texts = text.Split(';');
            foreach (var footer in footers)
            {
                string content = "";
                // All text elements are joined without separators, so text split across runs is
                // still found, but paragraphs run straight into one another.
                foreach (var t in footer.Footer.Descendants<Text>())
                {
                    content += t.Text;
                }
                foreach (string t in texts)
                {
                    if (content.Contains(t))
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        //表格宽度--100表示百分之百
        private bool CheckTableWidth(int tableOrder,string value, string value1 = "")
        {
            var tables = doc.MainDocumentPart.Document.Body.Elements<Table>();
            if (tables.Count() < tableOrder)
            {
                return false;
            }
            var table = tables.ElementAt(tableOrder - 1);
            // The first TableWidth under the table is the one in its own properties, which come
            // before its rows.
            var width = table.Descendants<TableWidth>().FirstOrDefault();
            if (width == null || width.Type ==null)
            {
                return false;
            }
            if (value1 != "")
            {
                if (width.Width == null || width.Width.ToString() != value1)
                {
                    return false;
                }
            }
            // Type is compared as its stored unit text, and value1 as the stored width text, so
            // the expected strings must use the units the file uses.
            return width.Type.ToString() == value;
        }
    }
}
