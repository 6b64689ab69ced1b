/*
 * Reads the font color, bold flag, named style, borders, fill and column widths of cells in a
 * named worksheet of an Open XML spreadsheet, and returns them as a JObject keyed by cell
 * reference or column number. Each cell method finds the sheet with Common.GetWorksheet, expands
 * the reference into single cells with Common.GetCellReferences, and looks each one up with
 * Common.GetCell. It then follows the cell's StyleIndex to a CellFormat and uses that format's id
 * as a zero-based position into the Fonts, Borders, Fills or CellStyles lists. If the sheet is not
 * found, every method returns an empty object.
 */
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;

namespace Excel
{
    /// <summary>
    /// 取得屬性
    /// </summary>
    public partial class GetPrs
    {

        #region 儲存格屬性

        /// <summary>
        /// 取得儲存格文字顏色
        /// </summary>
        /// <param name="doc">SpreadsheetDocument</param>
        /// <param name="sheetName">工作表名稱</param>
        /// <param name="reference">儲存格參照</param>
        public static JObject GetCellFontColor(ref SpreadsheetDocument doc, string sheetName, string reference)
        {
            // Each cell reference maps to a color string: "#" followed by the font's stored RGB
            // attribute, or whatever Common.GetThemeColor returns for a theme index and tint.
            var jsonResult = new JObject();

            var ws = Common.GetWorksheet(ref doc, sheetName);

            if (ws != null)
            {
                var cellReferences = Common.GetCellReferences(reference); //取得所有儲存格
                // Keys are added in the order Common.GetCellReferences yields them. JObject.Add
                // throws on a key that is already present, so a repeated reference in that list
                // would abort the call.
                foreach (var cellReference in cellReferences)
                {
                    var cell = Common.GetCell(ref ws, cellReference); //取得儲存格
                    // A cell's own StyleIndex takes priority. When it is present, the
                    // shared-string branch below is never consulted, even for text cells.
                    if (cell != null && cell.StyleIndex != null)
                    {
                        // StyleIndex is a zero-based position into CellFormats. For example,
                        // StyleIndex 3 selects the fourth CellFormat, and ElementAt throws if the
                        // index is past the end of the list.
                        int styleIndex = int.Parse(cell.StyleIndex.ToString());
                        var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                        var cellFormat = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex);
                        var fontID = int.Parse(cellFormat.FontId.ToString());
                        if (stylesheet.Fonts != null)
                        {
                            // FontId is also a zero-based position, here into the Fonts list.
                            var font = stylesheet.Fonts.Elements<Font>().ElementAt(fontID);
                            // A font without a Color element adds no entry, so that cell is
                            // missing from the result rather than reported as black.
                            if (font.Color != null)
                            {
                                var fontColor = font.Color;
                                // An RGB value wins over a theme value and is copied as stored. In
                                // SpreadsheetML that is an ARGB hex string, so FFFF0000 becomes
                                // "#FFFF0000".
                                if (fontColor.Rgb != null)
                                {
                                    jsonResult.Add(cellReference, "#" + fontColor.Rgb.ToString());
                                }
                                else if (fontColor.Theme != null)
                                {
                                    // The tint defaults to 0.0 when absent, so an untinted theme
                                    // color is passed to Common.GetThemeColor unchanged.
                                    var theme = int.Parse(fontColor.Theme.ToString());
                                    var tint = 0.0;
                                    if (fontColor.Tint != null)
                                    {
                                        tint = fontColor.Tint.Value;
                                    }
                                    jsonResult.Add(cellReference, Common.GetThemeColor(theme, tint));
                                }
                            }
                        }
                    }
                    else if (cell != null && cell.DataType != null && cell.DataType == CellValues.SharedString)
                    {
                        // For example, CellValue "5" selects the sixth SharedStringItem.
                        var ssid = int.Parse(cell.CellValue.Text);
                        var item = doc.WorkbookPart.SharedStringTablePart.SharedStringTable.Elements<SharedStringItem>().ElementAt(ssid);
                        var fontId = -1;
                        // The phonetic properties' FontId is the only font source in this branch.
                        // Rich-text runs inside the item are not examined.
                        var pp = item.Elements<PhoneticProperties>().FirstOrDefault(); //注音
                        if (pp != null)
                        {
                            fontId = int.Parse(pp.FontId.ToString());
                        }

                        // -1 stands for "item has no phonetic properties"; such text falls through
                        // to the black default below.
                        if (fontId != -1)
                        {
                            var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                            if (stylesheet.Fonts != null)
                            {
                                var font = stylesheet.Fonts.Elements<Font>().ElementAt(fontId);
                                if (font.Color != null)
                                {
                                    var fontColor = font.Color;
                                    if (fontColor.Rgb != null)
                                    {
                                        jsonResult.Add(cellReference, "#" + fontColor.Rgb.ToString());
                                    }
                                    else if (fontColor.Theme != null)
                                    {
                                        var theme = int.Parse(fontColor.Theme.ToString());
                                        var tint = 0.0;
                                        if (fontColor.Tint != null)
                                        {
                                            tint = fontColor.Tint.Value;
                                        }
                                        jsonResult.Add(cellReference, Common.GetThemeColor(theme, tint));
                                    }
                                }
                            }
                        }
                        else
                        {
                            jsonResult.Add(cellReference, "#000000");
                        }
                    }
                    else
                    {
                        // Missing cells, and unstyled cells that are not shared strings, are
                        // reported as black.
                        jsonResult.Add(cellReference, "#000000");
                    }
                }
            }

            return jsonResult;
        }

        /// <summary>
        /// 取得儲存格文字是否粗體
        /// </summary>
        /// <param name="doc">SpreadsheetDocument</param>
        /// <param name="sheetName">工作表名稱</param>
        /// <param name="reference">儲存格參照</param>
        public static JObject GetCellFontBold(ref SpreadsheetDocument doc, string sheetName, string reference)
        {
            // Only cells whose font carries a Bold element get an entry, always with the value
            // "bold". Callers therefore test whether a key is present; non-bold, missing and
            // unstyled non-shared-string cells produce no key at all.
            var jsonResult = new JObject();

            var ws = Common.GetWorksheet(ref doc, sheetName);

            if (ws != null)
            {
                var cellReferences = Common.GetCellReferences(reference); //取得所有儲存格
                foreach (var cellReference in cellReferences)
                {
                    var cell = Common.GetCell(ref ws, cellReference); //取得儲存格
                    if (cell != null && cell.StyleIndex != null)
                    {
                        int styleIndex = int.Parse(cell.StyleIndex.ToString());
                        var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                        var cellFormat = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex);
                        var fontID = int.Parse(cellFormat.FontId.ToString());
                        if (stylesheet.Fonts != null)
                        {
                            var font = stylesheet.Fonts.Elements<Font>().ElementAt(fontID);
                            // Only the presence of the Bold element is tested; its Val attribute
                            // is not read.
                            if (font.Bold != null)
                            {
                                jsonResult.Add(cellReference, "bold");
                            }
                        }
                    }
                    else if (cell != null && cell.DataType != null && cell.DataType == CellValues.SharedString)
                    {
                        var ssid = int.Parse(cell.CellValue.Text);
                        var item = doc.WorkbookPart.SharedStringTablePart.SharedStringTable.Elements<SharedStringItem>().ElementAt(ssid);
                        var fontId = -1;
                        var pp = item.Elements<PhoneticProperties>().FirstOrDefault(); //注音
                        if (pp != null)
                        {
                            fontId = int.Parse(pp.FontId.ToString());
                        }

                        if (fontId != -1)
                        {
                            var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                            if (stylesheet.Fonts != null)
                            {
                                var font = stylesheet.Fonts.Elements<Font>().ElementAt(fontId);
                                if (font.Bold != null)
                                {
                                    jsonResult.Add(cellReference, "bold");
                                }
                            }
                        }
                    }
                }
            }

            return jsonResult;
        }

        /// <summary>
        /// 取得儲存格依樣式名稱
        /// </summary>
        /// <param name="doc">SpreadsheetDocument</param>
        /// <param name="sheetName">工作表名稱</param>
        /// <param name="reference">儲存格參照</param>
        public static JObject GetCellStyleName(ref SpreadsheetDocument doc, string sheetName, string reference)
        {
            // Maps each styled cell to the Name of the first named cell style whose FormatId
            // equals the cell format's FormatId. Unstyled or missing cells, and formats with no
            // matching named style, get no entry.
            var jsonResult = new JObject();

            var ws = Common.GetWorksheet(ref doc, sheetName);
            if (ws != null)
            {
                var cellReferences = Common.GetCellReferences(reference); //取得所有儲存格
                foreach (var cellReference in cellReferences)
                {
                    var cell = Common.GetCell(ref ws, cellReference); //取得儲存格
                    if (cell != null && cell.StyleIndex != null)
                    {
                        int styleIndex = int.Parse(cell.StyleIndex.ToString());
                        var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;

                        var cellFormat = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex);

                        var formatId = int.Parse(cellFormat.FormatId.ToString());
                        // CellStyles are scanned in document order, and the break keeps only the
                        // first match, so two styles sharing a FormatId cannot add a duplicate
                        // key.
                        foreach (var xfs in stylesheet.CellStyles.Elements<CellStyle>())
                        {
                            if (xfs.FormatId == formatId)
                            {
                                jsonResult.Add(cellReference, xfs.Name.ToString());
                                break;
                            }
                        }
                    }
                }
            }

            return jsonResult;
        }

        /// <summary>
        /// 取得儲存格框線樣式
        /// </summary>
        /// <param name="doc">SpreadsheetDocument</param>
        /// <param name="sheetName">工作表名稱</param>
        /// <param name="reference">儲存格參照</param>
        /// <param name="isCheckFill">檢查是否有填滿色</param>
        public static JObject GetCellBorderStyle(ref SpreadsheetDocument doc, string sheetName, string reference, bool isCheckFill = false)
        {
            // Each cell maps to "left|right|top|bottom". Every side is the border style's text,
            // with the theme color index appended when one is set. For example, a thin left border
            // in theme color 1 with no other sides gives "thin1|none|none|none".
            var jsonResult = new JObject();

            var ws = Common.GetWorksheet(ref doc, sheetName);
            if (ws != null)
            {
                var cellReferences = Common.GetCellReferences(reference); //取得所有儲存格
                foreach (var cellReference in cellReferences)
                {
                    // These defaults are reset for every cell, so a missing or unstyled cell still
                    // gets an entry of "none|none|none|none".
                    var leftBorder = "none";
                    var rightBorder = "none";
                    var topBorder = "none";
                    var bottomBorder = "none";

                    var cell = Common.GetCell(ref ws, cellReference); //取得儲存格
                    if (cell != null && cell.StyleIndex != null)
                    {
                        int styleIndex = int.Parse(cell.StyleIndex.ToString());
                        var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;

                        var cellFormat = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex);
                        var borderID = int.Parse(cellFormat.BorderId.ToString());
                        if (stylesheet.Borders != null)
                        {
                            var border = stylesheet.Borders.Elements<Border>().ElementAt(borderID);
                            if (border.LeftBorder != null && border.LeftBorder.Style != null)
                            {
                                leftBorder = border.LeftBorder.Style.ToString();
                            }
                            // The theme index is appended even when Style is absent, which yields
                            // values such as "none1". RGB or indexed border colors add nothing.
                            if (border.LeftBorder != null && border.LeftBorder.Color != null
                                && border.LeftBorder.Color.Theme != null)
                            {
                                leftBorder += border.LeftBorder.Color.Theme.ToString();
                            }

                            if (border.RightBorder != null && border.RightBorder.Style != null)
                            {
                                rightBorder = border.RightBorder.Style.ToString();
                            }
                            if (border.RightBorder != null && border.RightBorder.Color != null
                                && border.RightBorder.Color.Theme != null)
                            {
                                rightBorder += border.RightBorder.Color.Theme.ToString();
                            }

                            if (border.TopBorder != null && border.TopBorder.Style != null)
                            {
                                topBorder = border.TopBorder.Style.ToString();
                            }
                            if (border.TopBorder != null && border.TopBorder.Color != null 
                                && border.TopBorder.Color.Theme != null)
                            {
                                topBorder += border.TopBorder.Color.Theme.ToString();
                            }

                            if (border.BottomBorder != null && border.BottomBorder.Style != null)
                            {
                                bottomBorder = border.BottomBorder.Style.ToString();
                            }
                            if (border.BottomBorder != null && border.BottomBorder.Color != null
                                && border.BottomBorder.Color.Theme != null)
                            {
                                bottomBorder += border.BottomBorder.Color.Theme.ToString();
                            }
                        }
                    }

                    // Unlike the font methods, every expanded reference receives a border entry.
                    jsonResult.Add(cellReference, leftBorder + "|" + rightBorder + "|" + topBorder + "|" + bottomBorder);
                }

                //檢查填色
                if (isCheckFill)
                {
                    var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                    foreach (var cellReference in Common.GetCellReferences(reference))
                    {
                        var cell = Common.GetCell(ref ws, cellReference); //取得儲存格
                        // -1 marks a missing cell, no StyleIndex, or a format without FillId. Only
                        // those cases are reported as "none".
                        var fillId = -1;
                        if (cell != null && cell.StyleIndex != null)
                        {
                            var styleIndex = int.Parse(cell.StyleIndex.ToString());
                            var cellFormat = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex);
                            if (cellFormat.FillId != null)
                            {
                                fillId = int.Parse(cellFormat.FillId.ToString());
                            }
                        }
                        if (fillId != -1)
                        {
                            // ElementAt is applied to all child elements of Fills and cast to
                            // Fill. A fill without a PatternFill, such as a gradient fill, adds no
                            // _HasFill key.
                            var fill = (Fill)stylesheet.Fills.ElementAt(fillId);
                            if (fill.PatternFill != null)
                            {
                                jsonResult.Add(cellReference + "_HasFill", fill.PatternFill.PatternType.ToString());
                            }
                        }
                        else
                        {
                            jsonResult.Add(cellReference + "_HasFill", "none");
                        }
                    }
                }
            }

            return jsonResult;
        }

        /// <summary>
        /// 取得儲存格框線
        /// </summary>
        /// <param name="doc">SpreadsheetDocument</param>
        /// <param name="sheetName">工作表名稱</param>
        /// <param name="reference">儲存格參照</param>
        public static JObject GetCellBorder(ref SpreadsheetDocument doc, string sheetName, string reference)
        {
            // Every expanded reference gets either "hasBorder" or "noBorder". Missing cells and
            // cells without a StyleIndex are always "noBorder".
            var jsonResult = new JObject();

            var ws = Common.GetWorksheet(ref doc, sheetName);
            if (ws != null)
            {
                var cellReferences = Common.GetCellReferences(reference); //取得所有儲存格
                foreach (var cellReference in cellReferences)
                {
                    var cell = Common.GetCell(ref ws, cellReference); //取得儲存格
                    if (cell != null && cell.StyleIndex != null)
                    {
                        int styleIndex = int.Parse(cell.StyleIndex.ToString());
                        var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;

                        var cellFormat = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex);
                        // Only the BorderId attribute is tested, not what the border it points
                        // to contains. A cell format that references border 0, the empty
                        // default, counts as "noBorder".
                        if (cellFormat.BorderId != null && cellFormat.BorderId.Value != 0U)
                        {
                            jsonResult.Add(cellReference, "hasBorder");
                        }
                        else
                        {
                            jsonResult.Add(cellReference, "noBorder");
                        }
                    }
                    else
                    {
                        jsonResult.Add(cellReference, "noBorder");
                    }
                }
            }

            return jsonResult;
        }

        /// <summary>
        /// 取得儲存格底圖填滿樣式
        /// </summary>
        /// <param name="doc">SpreadsheetDocument</param>
        /// <param name="sheetName">工作表名稱</param>
        /// <param name="reference">儲存格參照</param>
        public static JObject GetCellPatternFillType(ref SpreadsheetDocument doc, string sheetName, string reference)
        {
            // Each cell maps to the pattern type of the fill its format points at, or "none".
            // Unlike GetCellFill, this method skips the lookup when Fills is absent and always
            // adds an entry, keeping the "none" default when no PatternFill exists.
            var jsonResult = new JObject();

            var ws = Common.GetWorksheet(ref doc, sheetName);
            if (ws != null)
            {
                var cellReferences = Common.GetCellReferences(reference); //取得所有儲存格
                foreach (var cellReference in cellReferences)
                {
                    var patternFillType = "none";
                    var cell = Common.GetCell(ref ws, cellReference); //取得儲存格
                    if (cell != null && cell.StyleIndex != null)
                    {
                        int styleIndex = int.Parse(cell.StyleIndex.ToString());
                        var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;

                        var cellFormat = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex);
                        // FillId is a zero-based position into Fills. For example, FillId 2
                        // selects the third Fill.
                        var fillID = int.Parse(cellFormat.FillId.ToString());
                        if (stylesheet.Fills != null)
                        {
                            var fill = stylesheet.Fills.Elements<Fill>().ElementAt(fillID);
                            if (fill.PatternFill != null)
                            {
                                patternFillType = fill.PatternFill.PatternType.ToString();
                            }
                        }
                    }

                    jsonResult.Add(cellReference, patternFillType);
                }
            }

            return jsonResult;
        }

        /// <summary>
        /// 取得儲存格底圖
        /// </summary>
        /// <param name="doc">SpreadsheetDocument</param>
        /// <param name="sheetName">工作表名稱</param>
        /// <param name="reference">儲存格參照</param>
        public static JObject GetCellFill(ref SpreadsheetDocument doc, string sheetName, string reference)
        {
            // Produces the same values as the _HasFill pass of GetCellBorderStyle, but keyed by
            // the plain cell reference. The stylesheet is read once per call, before the loop.
            var jsonResult = new JObject();

            var ws = Common.GetWorksheet(ref doc, sheetName);
            if (ws != null)
            {
                var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                var cellReferences = Common.GetCellReferences(reference); //取得所有儲存格
                foreach (var cellReference in cellReferences)
                {
                    var cell = Common.GetCell(ref ws, cellReference); //取得儲存格
                    // -1 means no fill id could be read from the cell's format. Only in that case
                    // is "none" written.
                    var fillId = -1;
                    if (cell != null && cell.StyleIndex != null)
                    {
                        var styleIndex = int.Parse(cell.StyleIndex.ToString());
                        var cellFormat = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex);

                        if (cellFormat.FillId != null)
                        {
                            fillId = int.Parse(cellFormat.FillId.ToString());
                        }
                    }

                    if (fillId != -1)
                    {
                        var fill = (Fill)stylesheet.Fills.ElementAt(fillId);
                        // A fill without a PatternFill leaves the cell out, so the result can hold
                        // fewer keys than the reference expands to.
                        if (fill.PatternFill != null)
                        {
                            jsonResult.Add(cellReference, fill.PatternFill.PatternType.ToString());
                        }
                    }
                    else
                    {
                        jsonResult.Add(cellReference, "none");
                    }
                }
            }

            return jsonResult;
        }

        #endregion

        #region 欄行設定及屬性

        /// <summary>
        /// 取得欄寬
        /// </summary>
        /// <param name="doc">SpreadsheetDocument</param>
        /// <param name="sheetName">工作表名稱</param>
        /// <param name="min">從此欄開始取得欄寬</param>
        /// <param name="max">取得欄寬至此欄為止</param>
        /// <param name="defaultColumnWidth">預設欄寬</param>
        /// <returns>單位公分</returns>
        public static JObject GetColumnWidth(ref SpreadsheetDocument doc, string sheetName, int min, int max, double defaultColumnWidth = 8.375)
        {
            // Keys are 1-based column numbers as strings, for example "1" for column A. Every
            // column from min to max gets a value: the width of the col element covering it, or
            // otherwise the default. When min exceeds max, or the sheet is missing, the object
            // stays empty.
            var jsonResult = new JObject();

            var ws = Common.GetWorksheet(ref doc, sheetName);
            if (ws != null)
            {
                if (ws.SheetFormatProperties != null
                    && ws.SheetFormatProperties.DefaultColumnWidth != null)
                {
                    // The same 0.625 is subtracted from the sheet default and from each explicit
                    // width. For example, a defaultColWidth of 9 becomes 8.375, which equals the
                    // parameter's default.
                    defaultColumnWidth = double.Parse(ws.SheetFormatProperties.DefaultColumnWidth) - 0.625; //預設的欄寬
                }

                // Only the first Columns element of the worksheet is read.
                var columns = ws.Elements<Columns>().FirstOrDefault();
                if (columns != null)
                {
                    foreach (var col in columns.Elements<Column>())
                    {
                        // Min and Max are 1-based and inclusive, and one col element can cover
                        // several columns.
                        int minColNum = int.Parse(col.Min.ToString()); //Column 起始頁
                        int maxColNum = int.Parse(col.Max.ToString()); //Column 結束頁

                        // For example, col min=2 max=4 width=12.625 with a requested range of 1 to
                        // 5 adds keys "2", "3" and "4", each set to 12.0. If two col ranges
                        // covered the same column, the second Add would throw.
                        for (int i = min; i <= max; i++)
                        {
                            if (i >= minColNum && i <= maxColNum)
                            {
                                double width = double.Parse(col.Width.ToString()) - 0.625;
                                jsonResult.Add(i.ToString(), width); //單位公分
                            }
                        }
                    }
                }

                for (int i = min; i <= max; i++)
                {
                    // The indexer returns null for an absent key, so this pass fills only the
                    // gaps. The defaulted keys end up after the explicit ones in the object's
                    // order.
                    if (jsonResult[i.ToString()] == null)
                    {
                        jsonResult.Add(i.ToString(), defaultColumnWidth);
                    }
                }
            }

            return jsonResult;
        }

        #endregion
    }
}
