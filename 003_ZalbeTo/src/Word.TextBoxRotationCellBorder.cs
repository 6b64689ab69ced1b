/*
 * Checks an open Word document for expected formatting and answers true or false without changing
 * anything. One check looks for a drawing transform whose rotation text equals a given value. The
 * other finds the border of one side of a table cell and compares up to six of its attributes with
 * expected strings. It reads the table's own borders first, then lets a border found inside the
 * cell replace them completely. Both checks depend on the class's GetDrawing and GetCell helpers,
 * and the border check also reads the shared doc field, which must already hold a loaded document.
 */
using System.Linq;
using DocumentFormat.OpenXml.Packaging;

namespace ZalbeTo
{
    internal partial class Word
    {
        // RotateObject
        private bool CheckBoxRotate(string value)
        {
            // Every Transform2D below each graphic is checked, not only the first, so transforms
            // nested inside groups count as well. The method returns true on the first match
            // across all graphics.
            foreach (var graphic in GetDrawing("文本框", ""))
            {
                foreach (var txfrm2d in graphic.Descendants<DocumentFormat.OpenXml.Drawing.Transform2D>())
                {
                    // A transform with no rotation attribute is skipped, so even a value of "0"
                    // never matches a drawing whose rotation is simply absent.
                    if (txfrm2d.Rotation != null)
                    {
                        // This is a plain string comparison of the integer attribute. DrawingML
                        // stores rotation in 60000ths of a degree, so a 90 degree turn must be
                        // passed as "5400000", not "90".
                        if ((txfrm2d.Rotation).ToString() == value)
                        {
                            return true;
                        }
                    }
                }
            }
            // Reached when there are no graphics, no transforms or no rotation equal to value.
            return false;
        }

        // CellBorder
        private bool CheckCellBorderEx(int tableOrder, int rowOrder, int colOrder, int type, int side, string value1 = "", string value2 = "", string value3 = "", string value4 = "", string value5 = "", string value6 = "")
        {
            // A missing cell ends the check at once with false, before any border is read.
            DocumentFormat.OpenXml.Wordprocessing.TableCell cell = GetCell(tableOrder, rowOrder, colOrder);
            if (cell == null)
            {
                return false;
            }
            // Each of the six slots holds one border attribute as text: 1 style, 2 color, 3 size,
            // 4 theme shade, 5 theme color, 6 theme tint. An attribute that was never found stays
            // "", which is what the comparisons at the end test against.
            string savevalue1 = "";
            string savevalue2 = "";
            string savevalue3 = "";
            string savevalue4 = "";
            string savevalue5 = "";
            string savevalue6 = "";
            // tableOrder is 1-based here: 1 picks the first table among all Table descendants of
            // the body in document order, and nested tables are included in that count. ElementAt
            // throws if the index is past the last table.
            DocumentFormat.OpenXml.Wordprocessing.TableProperties TableProperties = doc.MainDocumentPart.Document.Body.Descendants<DocumentFormat.OpenXml.Wordprocessing.Table>().ElementAt((tableOrder - 1)).Elements<DocumentFormat.OpenXml.Wordprocessing.TableProperties>().FirstOrDefault();

            // The table-level border is only a fallback. It is read first so that a border found
            // inside the cell later can overwrite all six slots.
            if (TableProperties != null)
            {
                if (TableProperties.TableBorders != null)
                {
                    // type chooses which table-level border to read: 0 is an outer edge chosen by
                    // side, 1 is the inside horizontal border, 2 is the inside vertical border.
                    // For type 1 or 2, side plays no part in this table-level read.
                    if (type == 0)
                    {
                        // For table outer edges, only sides 0 to 3 (top, bottom, left, right) have
                        // a table-level counterpart. For sides 4 and 5 with type 0, the slots stay
                        // empty at this stage.
                        if (side == 0)
                        {
                            DocumentFormat.OpenXml.Wordprocessing.TopBorder TopBorder = TableProperties.TableBorders.TopBorder;
                            if (TopBorder != null)
                            {
                                savevalue1 = TopBorder.Val == null ? "" : TopBorder.Val.ToString();
                                savevalue2 = TopBorder.Color == null ? "" : TopBorder.Color.ToString();
                                savevalue3 = TopBorder.Size == null ? "" : TopBorder.Size.ToString();
                                savevalue4 = TopBorder.ThemeShade == null ? "" : TopBorder.ThemeShade.ToString();
                                savevalue5 = TopBorder.ThemeColor == null ? "" : TopBorder.ThemeColor.ToString();
                                savevalue6 = TopBorder.ThemeTint == null ? "" : TopBorder.ThemeTint.ToString();
                            }
                        }
                        else if (side == 1)
                        {
                            DocumentFormat.OpenXml.Wordprocessing.BottomBorder BottomBorder = TableProperties.TableBorders.BottomBorder;
                            if (BottomBorder != null)
                            {
                                savevalue1 = BottomBorder.Val == null ? "" : BottomBorder.Val.ToString();
                                savevalue2 = BottomBorder.Color == null ? "" : BottomBorder.Color.ToString();
                                savevalue3 = BottomBorder.Size == null ? "" : BottomBorder.Size.ToString();
                                savevalue4 = BottomBorder.ThemeShade == null ? "" : BottomBorder.ThemeShade.ToString();
                                savevalue5 = BottomBorder.ThemeColor == null ? "" : BottomBorder.ThemeColor.ToString();
                                savevalue6 = BottomBorder.ThemeTint == null ? "" : BottomBorder.ThemeTint.ToString();
                            }
                        }
                        else if (side == 2)
                        {
                            DocumentFormat.OpenXml.Wordprocessing.LeftBorder LeftBorder = TableProperties.TableBorders.LeftBorder;
                            if (LeftBorder != null)
                            {
                                savevalue1 = LeftBorder.Val == null ? "" : LeftBorder.Val.ToString();
                                savevalue2 = LeftBorder.Color == null ? "" : LeftBorder.Color.ToString();
                                savevalue3 = LeftBorder.Size == null ? "" : LeftBorder.Size.ToString();
                                savevalue4 = LeftBorder.ThemeShade == null ? "" : LeftBorder.ThemeShade.ToString();
                                savevalue5 = LeftBorder.ThemeColor == null ? "" : LeftBorder.ThemeColor.ToString();
                                savevalue6 = LeftBorder.ThemeTint == null ? "" : LeftBorder.ThemeTint.ToString();
                            }
                        }
                        else if (side == 3)
                        {
                            DocumentFormat.OpenXml.Wordprocessing.RightBorder RightBorder = TableProperties.TableBorders.RightBorder;
                            if (RightBorder != null)
                            {
                                savevalue1 = RightBorder.Val == null ? "" : RightBorder.Val.ToString();
                                savevalue2 = RightBorder.Color == null ? "" : RightBorder.Color.ToString();
                                savevalue3 = RightBorder.Size == null ? "" : RightBorder.Size.ToString();
                                savevalue4 = RightBorder.ThemeShade == null ? "" : RightBorder.ThemeShade.ToString();
                                savevalue5 = RightBorder.ThemeColor == null ? "" : RightBorder.ThemeColor.ToString();
                                savevalue6 = RightBorder.ThemeTint == null ? "" : RightBorder.ThemeTint.ToString();
                            }
                        }
                    }
                    else if (type == 1)
                    {
                        // For example, with type 1 and an insideH border of single, 000000, size
                        // 4, the slots become "single", "000000", "4", and the last three stay ""
                        // unless those theme attributes are set.
                        DocumentFormat.OpenXml.Wordprocessing.InsideHorizontalBorder InsideHorizontalBorder = TableProperties.TableBorders.InsideHorizontalBorder;
                        if (InsideHorizontalBorder != null)
                        {
                            savevalue1 = InsideHorizontalBorder.Val == null ? "" : InsideHorizontalBorder.Val.ToString();
                            savevalue2 = InsideHorizontalBorder.Color == null ? "" : InsideHorizontalBorder.Color.ToString();
                            savevalue3 = InsideHorizontalBorder.Size == null ? "" : InsideHorizontalBorder.Size.ToString();
                            savevalue4 = InsideHorizontalBorder.ThemeShade == null ? "" : InsideHorizontalBorder.ThemeShade.ToString();
                            savevalue5 = InsideHorizontalBorder.ThemeColor == null ? "" : InsideHorizontalBorder.ThemeColor.ToString();
                            savevalue6 = InsideHorizontalBorder.ThemeTint == null ? "" : InsideHorizontalBorder.ThemeTint.ToString();
                        }
                    }
                    else if (type == 2)
                    {
                        DocumentFormat.OpenXml.Wordprocessing.InsideVerticalBorder InsideVerticalBorder = TableProperties.TableBorders.InsideVerticalBorder;
                        if (InsideVerticalBorder != null)
                        {
                            savevalue1 = InsideVerticalBorder.Val == null ? "" : InsideVerticalBorder.Val.ToString();
                            savevalue2 = InsideVerticalBorder.Color == null ? "" : InsideVerticalBorder.Color.ToString();
                            savevalue3 = InsideVerticalBorder.Size == null ? "" : InsideVerticalBorder.Size.ToString();
                            savevalue4 = InsideVerticalBorder.ThemeShade == null ? "" : InsideVerticalBorder.ThemeShade.ToString();
                            savevalue5 = InsideVerticalBorder.ThemeColor == null ? "" : InsideVerticalBorder.ThemeColor.ToString();
                            savevalue6 = InsideVerticalBorder.ThemeTint == null ? "" : InsideVerticalBorder.ThemeTint.ToString();
                        }
                    }
                }
            }
            // The cell-level lookup uses only side, whatever type was. So with type 1 and side 0,
            // the cell's top border still replaces the inside horizontal values whenever one is
            // found.
            if (side == 0)
            {
                // Descendants searches the whole cell subtree and returns the first TopBorder in
                // document order. Cell properties come before the cell's content, so a top border
                // in the cell's own border set is found first when it exists. Otherwise a top
                // border from a paragraph or nested table inside the cell may be read.
                DocumentFormat.OpenXml.Wordprocessing.TopBorder TopBorder = cell.Descendants<DocumentFormat.OpenXml.Wordprocessing.TopBorder>().FirstOrDefault();
                if (TopBorder != null)
                {
                    // All six slots are overwritten together, so values are not merged per
                    // attribute. For example, a table top border of single, 000000, 4 and a cell
                    // top border with only a style of double give "double", "", "". A check that
                    // expects color "000000" then fails.
                    savevalue1 = TopBorder.Val == null ? "" : TopBorder.Val.ToString();
                    savevalue2 = TopBorder.Color == null ? "" : TopBorder.Color.ToString();
                    savevalue3 = TopBorder.Size == null ? "" : TopBorder.Size.ToString();
                    savevalue4 = TopBorder.ThemeShade == null ? "" : TopBorder.ThemeShade.ToString();
                    savevalue5 = TopBorder.ThemeColor == null ? "" : TopBorder.ThemeColor.ToString();
                    savevalue6 = TopBorder.ThemeTint == null ? "" : TopBorder.ThemeTint.ToString();
                }
            }
            else if (side == 1)
            {
                DocumentFormat.OpenXml.Wordprocessing.BottomBorder BottomBorder = cell.Descendants<DocumentFormat.OpenXml.Wordprocessing.BottomBorder>().FirstOrDefault();
                if (BottomBorder != null)
                {
                    savevalue1 = BottomBorder.Val == null ? "" : BottomBorder.Val.ToString();
                    savevalue2 = BottomBorder.Color == null ? "" : BottomBorder.Color.ToString();
                    savevalue3 = BottomBorder.Size == null ? "" : BottomBorder.Size.ToString();
                    savevalue4 = BottomBorder.ThemeShade == null ? "" : BottomBorder.ThemeShade.ToString();
                    savevalue5 = BottomBorder.ThemeColor == null ? "" : BottomBorder.ThemeColor.ToString();
                    savevalue6 = BottomBorder.ThemeTint == null ? "" : BottomBorder.ThemeTint.ToString();
                }
            }
            else if (side == 2)
            {
                DocumentFormat.OpenXml.Wordprocessing.LeftBorder LeftBorder = cell.Descendants<DocumentFormat.OpenXml.Wordprocessing.LeftBorder>().FirstOrDefault();
                if (LeftBorder != null)
                {
                    savevalue1 = LeftBorder.Val == null ? "" : LeftBorder.Val.ToString();
                    savevalue2 = LeftBorder.Color == null ? "" : LeftBorder.Color.ToString();
                    savevalue3 = LeftBorder.Size == null ? "" : LeftBorder.Size.ToString();
                    savevalue4 = LeftBorder.ThemeShade == null ? "" : LeftBorder.ThemeShade.ToString();
                    savevalue5 = LeftBorder.ThemeColor == null ? "" : LeftBorder.ThemeColor.ToString();
                    savevalue6 = LeftBorder.ThemeTint == null ? "" : LeftBorder.ThemeTint.ToString();
                }
            }
            else if (side == 3)
            {
                DocumentFormat.OpenXml.Wordprocessing.RightBorder RightBorder = cell.Descendants<DocumentFormat.OpenXml.Wordprocessing.RightBorder>().FirstOrDefault();
                if (RightBorder != null)
                {
                    savevalue1 = RightBorder.Val == null ? "" : RightBorder.Val.ToString();
                    savevalue2 = RightBorder.Color == null ? "" : RightBorder.Color.ToString();
                    savevalue3 = RightBorder.Size == null ? "" : RightBorder.Size.ToString();
                    savevalue4 = RightBorder.ThemeShade == null ? "" : RightBorder.ThemeShade.ToString();
                    savevalue5 = RightBorder.ThemeColor == null ? "" : RightBorder.ThemeColor.ToString();
                    savevalue6 = RightBorder.ThemeTint == null ? "" : RightBorder.ThemeTint.ToString();
                }
            }
            else if (side == 4)
            {
                // Sides 4 and 5 are the two diagonal borders. They exist only at cell level, so
                // they can only be filled from the cell itself.
                DocumentFormat.OpenXml.Wordprocessing.TopLeftToBottomRightCellBorder TopLeftToBottomRightCellBorder = cell.Descendants<DocumentFormat.OpenXml.Wordprocessing.TopLeftToBottomRightCellBorder>().FirstOrDefault();
                if (TopLeftToBottomRightCellBorder != null)
                {
                    // Style text is the attribute's value as written in the XML, such as "single"
                    // or "double". Size is in eighths of a point, so "4" means half a point.
                    savevalue1 = TopLeftToBottomRightCellBorder.Val == null ? "" : TopLeftToBottomRightCellBorder.Val.ToString();
                    savevalue2 = TopLeftToBottomRightCellBorder.Color == null ? "" : TopLeftToBottomRightCellBorder.Color.ToString();
                    savevalue3 = TopLeftToBottomRightCellBorder.Size == null ? "" : TopLeftToBottomRightCellBorder.Size.ToString();
                    savevalue4 = TopLeftToBottomRightCellBorder.ThemeShade == null ? "" : TopLeftToBottomRightCellBorder.ThemeShade.ToString();
                    savevalue5 = TopLeftToBottomRightCellBorder.ThemeColor == null ? "" : TopLeftToBottomRightCellBorder.ThemeColor.ToString();
                    savevalue6 = TopLeftToBottomRightCellBorder.ThemeTint == null ? "" : TopLeftToBottomRightCellBorder.ThemeTint.ToString();
                }
            }
            else if (side == 5)
            {
                DocumentFormat.OpenXml.Wordprocessing.TopRightToBottomLeftCellBorder TopRightToBottomLeftCellBorder = cell.Descendants<DocumentFormat.OpenXml.Wordprocessing.TopRightToBottomLeftCellBorder>().FirstOrDefault();
                if (TopRightToBottomLeftCellBorder != null)
                {
                    savevalue1 = TopRightToBottomLeftCellBorder.Val == null ? "" : TopRightToBottomLeftCellBorder.Val.ToString();
                    savevalue2 = TopRightToBottomLeftCellBorder.Color == null ? "" : TopRightToBottomLeftCellBorder.Color.ToString();
                    savevalue3 = TopRightToBottomLeftCellBorder.Size == null ? "" : TopRightToBottomLeftCellBorder.Size.ToString();
                    savevalue4 = TopRightToBottomLeftCellBorder.ThemeShade == null ? "" : TopRightToBottomLeftCellBorder.ThemeShade.ToString();
                    savevalue5 = TopRightToBottomLeftCellBorder.ThemeColor == null ? "" : TopRightToBottomLeftCellBorder.ThemeColor.ToString();
                    savevalue6 = TopRightToBottomLeftCellBorder.ThemeTint == null ? "" : TopRightToBottomLeftCellBorder.ThemeTint.ToString();
                }
            }
            // An empty expected value means the caller does not care about that attribute. For
            // example, passing only value1 = "single" and value3 = "4" checks style and size and
            // ignores color and theme. Because "" means skip, a caller cannot require an attribute
            // to be absent.
            if (value1 != "" && savevalue1 != value1)
            {
                return false;
            }
            // Color is compared as stored, such as "auto" or a six-digit hex string. The
            // comparison is exact and case-sensitive, so "ff0000" does not match "FF0000".
            if (value2 != "" && savevalue2 != value2)
            {
                return false;
            }
            if (value3 != "" && savevalue3 != value3)
            {
                return false;
            }
            // The theme shade, theme color and theme tint slots are compared in the same way as
            // the others. They are empty unless the border carries those theme attributes.
            if (value4 != "" && savevalue4 != value4)
            {
                return false;
            }
            if (value5 != "" && savevalue5 != value5)
            {
                return false;
            }
            // Each check returns false as soon as a non-empty expectation differs, so a failure
            // does not say which attribute did not match.
            if (value6 != "" && savevalue6 != value6)
            {
                return false;
            }
            // Reached when every non-empty expected value matched. This includes the case where
            // all six are empty: any existing cell then passes, even one with no borders at all.
            return true;
        }
    }
}
