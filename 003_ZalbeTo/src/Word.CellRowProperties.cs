/*
 * Checks whether a table cell, a table row or a cell's borders in the loaded Word document carry
 * an expected formatting value, returning true only on a match. Each method first finds its target
 * through GetCell or GetRow and returns false when the target or its property element is missing.
 * An integer type code then picks the property to read, and its string form is compared with the
 * caller's value strings. The border check reads the cell's own borders first and, when they do
 * not settle the answer, falls back to the borders of the whole table.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace ZalbeTo
{
    partial class Word
    {
        /**
        type0 验证文字垂直对齐
        type1 验证列合并数
        type2 验证纵向合并单元格
        type3 验证底纹属性
        type4 验证单元格宽度
        type5 验证单元格字体*/
        private bool CheckCellProperty(int tableOrder, int rowOrder, int colOrder, int type, string value1 = "", string value2 = "", string value3 = "")
        {
            TableCell cell;
            TableCellProperties cellProps;

            // A null from GetCell means there is no such cell, and this is reported as a failed
            // check rather than an exception.
            cell = GetCell(tableOrder, rowOrder, colOrder);
            if (cell == null)
                return false;

            // Every type reads from the cell properties element, so a cell without one fails every
            // check, type 5 included.
            cellProps = cell.TableCellProperties;
            if (cellProps == null)
                return false;

            if (type == 0)
            {
                // Type 0 needs the vertical alignment element and its value to exist, and the
                // value's text must equal value1 exactly.
                TableCellVerticalAlignment align = cellProps.TableCellVerticalAlignment;
                if (align == null)
                    return false;
                if (align.Val != null && align.Val.ToString() == value1)
                    return true;
                else
                    return false;
            }
            // An unmerged cell usually has no GridSpan element, so it fails here even when value1
            // is "1".
            if (type == 1)
            {
                //文档列合并数
                GridSpan span = cellProps.GridSpan;
                if (span == null)
                    return false;
                if (span.Val != null && span.Val.ToString() == value1)
                    return true;
                else
                    return false;
            }
            if (type == 2)
            {
                //文档纵向合并
                VerticalMerge merge = cellProps.VerticalMerge;
                if (merge == null)
                    return false;
                // An empty value1 asks only that a vertical merge element exists. A value1 that is
                // given must equal the merge value, so a vMerge without a value fails.
                if (value1 != "")
                {
                    if (merge.Val == null || merge.Val.ToString() != value1)
                        return false;
                }
                return true;
            }
            if (type == 3)
            {
                //文档底纹
                Shading shade = cellProps.Shading;
                if (shade == null)
                    return false;
                // Colour, fill and theme fill are separate optional criteria, and an empty string
                // skips one. With all three empty, any shading element passes.
                if (value1 != "")
                {
                    if (shade.Color == null || shade.Color.ToString() != value1)
                        return false;
                }
                if (value2 != "")
                {
                    if (shade.Fill == null || shade.Fill.ToString() != value2)
                        return false;
                }
                if (value3 != "")
                {
                    if (shade.ThemeFill == null || shade.ThemeFill.ToString() != value3)
                        return false;
                }
                return true;
            }
            if (type == 4)
            {
                //文档单元格宽度
                TableCellWidth tableCellWidth = cellProps.TableCellWidth;
                if (tableCellWidth == null || tableCellWidth.Width == null)
                    return false;
                string s = tableCellWidth.Width.ToString();
                // The equality keyword is the only comparison supported, and any other value1
                // returns false. The width is treated as twentieths of a point and turned into
                // centimetres, so 1440 gives 1440 / 1440 * 2.54 = 2.54. Then value2 "2.545"
                // matches (difference 0.005) and "2.56" does not.
                if (value1 == "等于")
                {
                    // double.Parse uses the current culture and throws on text that is not
                    // numeric, so a malformed value2 raises an exception instead of returning
                    // false.
                    if (Math.Abs(double.Parse(s) / 1440.00 * 2.54 - double.Parse(value2)) <= 0.01)
                        return true;
                }
                return false;
            }
            if (type == 5)
            {
                //文档单元格字体
                FontSize fontsize = cell.Descendants<FontSize>().FirstOrDefault();
                // Both the vertical alignment and the font size must match. A missing one becomes
                // null and never equals a string, so it fails even for an empty value1. Font size
                // values are in half-points, so value2 "24" means 12 pt.
                if (cell.TableCellProperties.TableCellVerticalAlignment?.Val?.ToString() == value1 &&
                    fontsize?.Val?.ToString() == value2)
                    return true;
                return false;
            }
            // An unknown type code falls through every branch to here.
            return false;
        }

        /**
        type0 验证行高
        */
        private bool CheckRowProperty(int tableOrder, int rowOrder, int type, string value1 = "", string value2 = "")
        {
            TableRow row;
            TableRowProperties rowProps;

            // A null from GetRow means there is no such row, and this is reported as a failed
            // check rather than an exception.
            row = GetRow(tableOrder, rowOrder);
            if (row == null)
                return false;

            rowProps = row.TableRowProperties;
            if (rowProps == null)
                return false;

            if (type == 0)
            {
                // Only the first height element is read, and its height rule attribute is not
                // examined.
                TableRowHeight height = rowProps.Elements<TableRowHeight>().FirstOrDefault();
                if (height == null || height.Val == null)
                    return false;
                string s = height.Val.ToString();
                if (value1 == "大于等于")
                {
                    // This is a greater-or-equal test with a tolerance of 0.01 cm. For example,
                    // 567 twentieths of a point is about 1.0001 cm, so value2 "1" passes and "1.2"
                    // fails.
                    if (double.Parse(s) / 1440.00 * 2.54 - double.Parse(value2) >= -0.01)
                        return true;
                    else
                        return false;
                }
                if (value1 == "等于")
                {
                    // This uses the same twentieths-of-a-point-to-centimetre conversion and 0.01
                    // tolerance as the cell width check.
                    if (Math.Abs(double.Parse(s) / 1440.00 * 2.54 - double.Parse(value2)) <= 0.01)
                        return true;
                    else
                        return false;
                }
            }
            // Reached for any type other than 0, or for a comparison keyword that is neither of
            // the two above.
            return false;
        }

        /**
        type 1边框颜色 2边框类型 3内边框颜色 4内边框尺寸 5内边框类型 6边框尺寸 7边框类型
        */
        private bool CheckCellBorder(int tableOrder, int rowOrder, int colOrder, int side, int type, string value1 = "")
        {
            TableCell cell;
            Table table;

            // A missing cell ends the check at once, with no table-level fallback.
            cell = GetCell(tableOrder, rowOrder, colOrder);
            if (cell == null)
                return false;
            // The table-level fallback below is also used when the cell has a border element that
            // lacks the requested edge or attribute.
            if (cell.TableCellProperties != null && cell.TableCellProperties.TableCellBorders != null)
            {
                TableCellBorders borders = cell.TableCellProperties.TableCellBorders;
                // Types 1 to 5 return here, before side is looked at, when the cell has the edge
                // and attribute; otherwise the table-level borders below decide. Only the top and
                // inside-horizontal borders are consulted, so side matters only for types 6 and 7.
                if (type == 1 && borders.TopBorder?.Color != null)
                {
                    //边框颜色
                    return borders.TopBorder.Color.ToString() == value1 ? true : false;
                }
                if (type == 2 && borders.TopBorder?.Val != null)
                {
                    //边框类型
                    return borders.TopBorder.Val.ToString() == value1 ? true : false;
                }
                if (type == 3 && borders.InsideHorizontalBorder?.Color != null)
                {
                    //内边框颜色
                    return borders.InsideHorizontalBorder.Color.ToString() == value1 ? true : false;
                }
                if (type == 4 && borders.InsideHorizontalBorder?.Size != null)
                {
                    //内边框尺寸
                    return borders.InsideHorizontalBorder.Size.ToString() == value1 ? true : false;
                }
                if (type == 5 && borders.InsideHorizontalBorder?.Val != null)
                {
                    //内边框类型
                    return borders.InsideHorizontalBorder.Val.ToString() == value1 ? true : false;
                }
                // Sides 0 to 3 select the top, bottom, left and right edges. Any other side value
                // skips straight to the table-level check.
                if (side == 0)
                {
                    if (borders.TopBorder != null)
                    {
                        if (type == 6 && borders.TopBorder.Size != null)
                        {
                            return borders.TopBorder.Size.ToString() == value1 ? true : false;
                        }
                        else if (type == 7 && borders.TopBorder.Val != null)
                        {
                            return borders.TopBorder.Val.ToString() == value1 ? true : false;
                        }
                    }
                }
                else if (side == 1)
                {
                    if (borders.BottomBorder != null)
                    {
                        if (type == 6 && borders.BottomBorder.Size != null)
                        {
                            return borders.BottomBorder.Size.ToString() == value1 ? true : false;
                        }
                        else if (type == 7 && borders.BottomBorder.Val != null)
                        {
                            return borders.BottomBorder.Val.ToString() == value1 ? true : false;
                        }
                    }
                }
                else if (side == 2)
                {
                    if (borders.LeftBorder != null)
                    {
                        if (type == 6 && borders.LeftBorder.Size != null)
                        {
                            return borders.LeftBorder.Size.ToString() == value1 ? true : false;
                        }
                        else if (type == 7 && borders.LeftBorder.Val != null)
                        {
                            return borders.LeftBorder.Val.ToString() == value1 ? true : false;
                        }
                    }
                }
                else if (side == 3)
                {
                    if (borders.RightBorder != null)
                    {
                        if (type == 6 && borders.RightBorder.Size != null)
                        {
                            return borders.RightBorder.Size.ToString() == value1 ? true : false;
                        }
                        else if (type == 7 && borders.RightBorder.Val != null)
                        {
                            return borders.RightBorder.Val.ToString() == value1 ? true : false;
                        }
                    }
                }

            }
            //如果单元格没设置边框，采用表格的边框设置
            table = doc.MainDocumentPart.Document.Body.Descendants<Table>().ElementAt<Table>(tableOrder - 1);
            TableProperties tableProps;
            tableProps = table.Elements<TableProperties>().FirstOrDefault();
            // With neither cell nor table borders there is nothing to compare, so the check fails.
            if (tableProps == null || tableProps.TableBorders == null)
                return false;

            {
                TableBorders borders = tableProps.TableBorders;
                // Unlike at cell level, types 1 to 5 return here whether or not the attribute
                // exists. A missing edge or attribute yields null, which never equals value1, so
                // the check fails.
                if (type == 1)
                {
                    //边框颜色
                    return borders.TopBorder?.Color?.ToString() == value1 ? true : false;
                }
                if (type == 2)
                {
                    //边框类型
                    return borders.TopBorder?.Val?.ToString() == value1 ? true : false;
                }
                if (type == 3)
                {
                    //内边框颜色
                    return borders.InsideHorizontalBorder?.Color?.ToString() == value1 ? true : false;
                }
                if (type == 4)
                {
                    //内边框尺寸
                    return borders.InsideHorizontalBorder?.Size?.ToString() == value1 ? true : false;
                }
                if (type == 5)
                {
                    //内边框类型
                    return borders.InsideHorizontalBorder?.Val?.ToString() == value1 ? true : false;
                }
                // As at cell level, side selects the edge whose size (type 6) or style (type 7) is
                // compared.
                if (side == 0)
                {
                    if (borders.TopBorder != null)
                    {
                        if (type == 6 && borders.TopBorder.Size != null)
                        {
                            return borders.TopBorder.Size.ToString() == value1 ? true : false;
                        }
                        else if (type == 7 && borders.TopBorder.Val != null)
                        {
                            return borders.TopBorder.Val.ToString() == value1 ? true : false;
                        }
                    }
                }
                else if (side == 1)
                {
                    if (borders.BottomBorder != null)
                    {
                        if (type == 6 && borders.BottomBorder.Size != null)
                        {
                            return borders.BottomBorder.Size.ToString() == value1 ? true : false;
                        }
                        else if (type == 7 && borders.BottomBorder.Val != null)
                        {
                            return borders.BottomBorder.Val.ToString() == value1 ? true : false;
                        }
                    }
                }
                else if (side == 2)
                {
                    if (borders.LeftBorder != null)
                    {
                        if (type == 6 && borders.LeftBorder.Size != null)
                        {
                            return borders.LeftBorder.Size.ToString() == value1 ? true : false;
                        }
                        else if (type == 7 && borders.LeftBorder.Val != null)
                        {
                            return borders.LeftBorder.Val.ToString() == value1 ? true : false;
                        }
                    }
                }
                else if (side == 3)
                {
                    if (borders.RightBorder != null)
                    {
                        if (type == 6 && borders.RightBorder.Size != null)
                        {
                            return borders.RightBorder.Size.ToString() == value1 ? true : false;
                        }
                        else if (type == 7 && borders.RightBorder.Val != null)
                        {
                            return borders.RightBorder.Val.ToString() == value1 ? true : false;
                        }
                    }
                }
            }
            // Reached for a type outside 1 to 7, a side outside 0 to 3, or a missing edge or
            // attribute for type 6 or 7.
            return false;
        }
    }
}
