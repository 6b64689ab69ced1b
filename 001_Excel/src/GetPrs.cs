/*
 * Reads sheet-level settings and per-cell formatting from an Open XML spreadsheet and returns each
 * result as a JObject keyed by attribute name or by cell reference. The cell-level methods all
 * follow the same path. They locate the worksheet through Common.GetWorksheet and expand the
 * reference string with Common.GetCellReferences. They fetch each cell with Common.GetCell, then
 * use the cell's StyleIndex as a position in the stylesheet's CellFormats list, and from that
 * CellFormat reach the NumberingFormats or Fonts lists. Format ids with no custom NumberingFormat
 * entry are resolved through SharedStrings.GetFormatCode. When data is absent, fixed defaults are
 * reported: "portrait", "show", "none", "宋体" or 11.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Excel
{
    public partial class GetPrs
    {
        /// <summary>
        /// 获取sheet页签属性
        /// </summary>
        /// <param name="doc">excel文档</param>
        /// <param name="sheetName">sheet名称（唯一性）</param>
        /// <param name="sheetOrder">sheet顺序号（[1-31]），只在sheet名称为空时使用</param>
        /// <param name="attrs">指定sheet属性（空或不传则返回所有属性）</param>
        /// <returns></returns>
        public static JObject GetTabProperties(ref SpreadsheetDocument doc, string sheetName, int sheetOrder, List<string> attrs)
        {
            // Stays empty and is returned as is when no worksheet is found or the worksheet has no
            // SheetProperties element.
            JObject pairs = new JObject();
            // The sheet order is passed through with the name, so the lookup rule between the two
            // belongs to Common.GetWorksheet.
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName, sheetOrder);
            if (worksheet?.SheetProperties != null)
            {
                JObject items = new JObject();
                // Collects the attributes of the SheetProperties element into items, using the
                // element's local name; the filtering below only selects keys from this set.
                Common.GetAllAttributes(worksheet.SheetProperties, worksheet.SheetProperties.LocalName, ref items);
                // Only a null list returns the full set; an empty list matches no key, so the
                // method then returns an empty object.
                if (attrs != null)
                {
                    foreach (var key in attrs)
                    {
                        // Requested names missing from items are skipped silently, so the result
                        // can have fewer keys than attrs.
                        if (items[key] != null)
                        {
                            pairs[key] = items[key];
                        }
                    }
                }
                else
                {
                    // With no filter the collected object itself is returned rather than a copy in
                    // pairs.
                    return items;
                }
            }
            return pairs;
        }
        /// <summary>
        /// 获取sheet页打印方向（目前暂支持横/纵）
        /// </summary>
        /// <param name="doc">excel文档</param>
        /// <param name="sheetName">sheet名称（唯一性）</param>
        /// <returns></returns>
        public static JObject GetSheetDirection(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject jsObj = new JObject();
            // Default reported when the sheet has no PageSetup element or its PageSetup carries no
            // orientation attribute.
            string pageOrientation = "portrait";
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            // Only direct children of the worksheet are checked, and only the first PageSetup is
            // read when several exist.
            if (worksheet != null && worksheet.Elements<PageSetup>().Any())
            {
                // The null-conditional plus ?? keeps the default when the Orientation attribute is
                // missing, so the key is always written.
                pageOrientation = worksheet.Elements<PageSetup>().First().Orientation?.ToString() ?? pageOrientation;
            }
            // The result always has exactly one key, pageOrientation, whatever the sheet lookup
            // found.
            jsObj.Add("pageOrientation", pageOrientation);
            return jsObj;
        }
        /// <summary>
        /// 获取sheet页签展示状态（展示、隐藏）
        /// </summary>
        /// <param name="doc">excel文档</param>
        /// <param name="sheetName">sheet名称（唯一性）</param>
        /// <returns></returns>
        public static JObject GetSheetState(ref SpreadsheetDocument doc, string sheetName)
        {
            JObject jsObj = new JObject();
            string state;
            // Unlike the other methods, the sheet is matched here by exact name in the workbook's
            // Sheets list, not through Common.GetWorksheet, because the visibility state lives on
            // the Sheet entry and not on the worksheet part.
            Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>()
                .Where(s => s.Name.ToString() == sheetName).FirstOrDefault();
            // The State attribute is optional in the workbook XML; when it is present its text is
            // reported unchanged.
            if (sheet.State != null)
            {
                state = sheet.State.ToString();
                jsObj.Add("sheetState", state);
            }
            else
            {
                // An absent State attribute is reported as "show", so callers see "show" rather
                // than the attribute's own value names for the default case.
                state = "show";
                jsObj.Add("sheetState", state);
            }
            return jsObj;
        }
        /// <summary>
        /// 获取数值格式化代码
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="references"></param>
        /// <returns></returns>
        public static JObject GetCellsNumberingFormatCode(ref SpreadsheetDocument doc, string sheetName, params string[] references)
        {
            // Keyed by each expanded cell reference; cells without a StyleIndex produce no key at
            // all.
            JObject jsObj = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                // Every argument in references may itself be a range, and each is expanded
                // separately; a cell produced by two arguments makes JObject.Add throw on the
                // duplicate key.
                foreach (var item in references)
                {
                    foreach (var reference in Common.GetCellReferences(item))
                    {
                        Cell cell = Common.GetCell(ref worksheet, reference);
                        // A cell with no StyleIndex uses the workbook default format and is left
                        // out of the result instead of being reported.
                        if (cell != null && cell.StyleIndex != null)
                        {
                            // StyleIndex is a zero-based position in CellFormats; for example
                            // index 3 selects the fourth CellFormat, and ElementAt throws when the
                            // index is past the end of the list.
                            int stylenum = int.Parse(cell.StyleIndex.ToString());
                            Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                            // The id is kept as text so it can be compared with the NumberFormatId
                            // text of custom formats and passed to GetFormatCode unchanged.
                            var numFmtId = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(stylenum).NumberFormatId.ToString();
                            // Custom format codes are stored only in NumberingFormats; when that
                            // list is absent, or has no entry for the id, the id is resolved
                            // through SharedStrings.GetFormatCode instead.
                            if (stylesheet.NumberingFormats != null)
                            {
                                // The first custom entry with a matching id wins.
                                var numberingFormat = stylesheet.NumberingFormats.Elements<NumberingFormat>().Where(n => n.NumberFormatId.ToString() == numFmtId)
                                    .FirstOrDefault();
                                if (numberingFormat != null)
                                {
                                    var formatcode = numberingFormat.FormatCode.ToString();
                                    // A format code holds up to four sections split by ';'
                                    // (positive, negative, zero, text); the multi-section case
                                    // keeps only the first and last sections.
                                    if (formatcode.Split(';').Length > 1)
                                    {
                                        // Each kept section has trailing spaces, ')', '_', '\' and
                                        // ';' removed before the two are joined. For example
                                        // "#,##0.00_);(#,##0.00)" splits into "#,##0.00_)" and
                                        // "(#,##0.00)", which trim to "#,##0.00" and "(#,##0.00",
                                        // giving "#,##0.00(#,##0.00".
                                        formatcode = formatcode.Split(';').First().TrimEnd(new char[] { ' ', ')', '_', '\\', ';' }) + formatcode.Split(';').Last().TrimEnd(new char[] { ' ', ')', '_', '\\', ';' });
                                    }
                                    else
                                    {
                                        // Single-section codes lose only their trailing padding
                                        // characters; for example "0.00_ " becomes "0.00".
                                        formatcode = formatcode.Split(';').First().TrimEnd(new char[] { ' ', ')', '_', '\\', ';' });
                                    }
                                    jsObj.Add(reference, formatcode);
                                }
                                else
                                {
                                    // For ids with no custom entry, only the first section of the
                                    // returned code is kept, with the same trailing characters
                                    // trimmed.
                                    SharedStrings shared = new SharedStrings();
                                    var formatcode = shared.GetFormatCode(numFmtId);
                                    formatcode = formatcode.Split(';').First().TrimEnd(new char[] { ' ', ')', '_', '\\', ';' });
                                    jsObj.Add(reference, formatcode);
                                }
                            }
                            else
                            {
                                // Same resolution as the branch above, used when the stylesheet
                                // has no NumberingFormats list at all.
                                SharedStrings shared = new SharedStrings();
                                var formatcode = shared.GetFormatCode(numFmtId);
                                formatcode = formatcode.Split(';').First().TrimEnd(new char[] { ' ', ')', '_', '\\', ';' });
                                jsObj.Add(reference, formatcode);
                            }
                        }
                    }
                }
            }
            return jsObj;
        }
        /// <summary>
        /// 获取数值保留小数位长度
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="reference"></param>
        /// <returns></returns>
        public static JObject GetCellDecimalDigits(ref SpreadsheetDocument doc, string sheetName, string reference)
        {
            // Takes a single reference string, which may expand to several cells; each styled cell
            // gets one key.
            JObject jsObj = new JObject();
            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                // Cells that are missing or have no StyleIndex produce no key.
                foreach (var item in Common.GetCellReferences(reference))
                {
                    Cell cell = Common.GetCell(ref worksheet, item);
                    if (cell != null && cell.StyleIndex != null)
                    {
                        int stylenum = int.Parse(cell.StyleIndex.ToString());
                        Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                        // Same StyleIndex to CellFormat to NumberFormatId path as
                        // GetCellsNumberingFormatCode, but here the full format code is passed to
                        // the helper without splitting it into sections.
                        var numFmtId = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(stylenum).NumberFormatId.ToString();
                        if (stylesheet.NumberingFormats != null)
                        {
                            var numberingFormat = stylesheet.NumberingFormats.Elements<NumberingFormat>().Where(n => n.NumberFormatId.ToString() == numFmtId)
                                .FirstOrDefault();
                            if (numberingFormat != null)
                            {
                                var formatcode = numberingFormat.FormatCode.ToString();
                                // The stored value is whatever
                                // Common.GetNumberOfContinuousCharacter returns for the character
                                // "0" in the raw format code.
                                jsObj.Add(item, Common.GetNumberOfContinuousCharacter(formatcode, "0"));
                            }
                            else
                            {
                                // No custom entry matched this id, so the code comes from
                                // SharedStrings.GetFormatCode before the same count is taken.
                                SharedStrings shared = new SharedStrings();
                                var formatcode = shared.GetFormatCode(numFmtId);
                                jsObj.Add(item, Common.GetNumberOfContinuousCharacter(formatcode, "0"));
                            }
                        }
                        else
                        {
                            SharedStrings shared = new SharedStrings();
                            var formatcode = shared.GetFormatCode(numFmtId);
                            jsObj.Add(item, Common.GetNumberOfContinuousCharacter(formatcode, "0"));
                        }
                    }
                }
            }
            return jsObj;
        }
        /// <summary>
        /// 获取数值格式化代码（几位数）
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="reference"></param>
        /// <param name="startIndex"></param>
        /// <param name="length"></param>
        /// <returns></returns>
        public static JObject GetCellNumberingFormatCode(ref SpreadsheetDocument doc, string sheetName, string reference, int startIndex = 0, int length = 7)
        {
            // Returns a fixed-width slice of each styled cell's format code, starting at
            // startIndex, with length characters (0 and 7 by default).
            JObject jsObj = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                foreach (var item in Common.GetCellReferences(reference))
                {
                    Cell cell = Common.GetCell(ref worksheet, item);
                    if (cell != null && cell.StyleIndex != null)
                    {
                        int stylenum = int.Parse(cell.StyleIndex.ToString());
                        Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                        var numFmtId = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(stylenum).NumberFormatId.ToString();
                        if (stylesheet.NumberingFormats != null)
                        {
                            var numberingFormat = stylesheet.NumberingFormats.Elements<NumberingFormat>().Where(n => n.NumberFormatId.ToString() == numFmtId)
                                .FirstOrDefault();
                            if (numberingFormat != null)
                            {
                                var formatcode = numberingFormat.FormatCode.ToString();

                                // The slice is taken only when the code is long enough. With the
                                // defaults, "#,##0.00_);(#,##0.00)" becomes "#,##0.0", while a
                                // shorter code such as "0.00" is returned whole.
                                if (formatcode.Length >= startIndex + length)
                                {
                                    // Substring can only be reached with startIndex plus length
                                    // within the code's length, so it cannot run past the end
                                    // here.
                                    formatcode = formatcode.Substring(startIndex, length);
                                }
                                
                                jsObj.Add(item, formatcode);
                            }
                            else
                            {
                                // Ids with no custom entry follow the same length check on the
                                // code returned by SharedStrings.GetFormatCode.
                                SharedStrings shared = new SharedStrings();
                                var formatcode = shared.GetFormatCode(numFmtId);
                                if (formatcode.Length >= startIndex + length)
                                {
                                    formatcode = formatcode.Substring(startIndex, length);
                                }
                                
                                jsObj.Add(item, formatcode);
                            }
                        }
                        else
                        {
                            // Used when the stylesheet has no NumberingFormats list; the slice
                            // rule is the same.
                            SharedStrings shared = new SharedStrings();
                            var formatcode = shared.GetFormatCode(numFmtId);
                            if (formatcode.Length >= startIndex + length)
                            {
                                formatcode = formatcode.Substring(startIndex, length);
                            }
                            jsObj.Add(item, formatcode);
                        }
                    }
                }
            }
            return jsObj;
        }
        /// <summary>
        /// 获取单元格对齐方式（横向、纵向）
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="reference"></param>
        /// <param name="ishorizontal">获取横向对齐方式</param>
        /// <param name="isvertical">获取纵向对齐方式</param>
        /// <returns></returns>
        public static JObject GetCellAlignment(ref SpreadsheetDocument doc, string sheetName, string reference, 
            bool ishorizontal = true, bool isvertical = true)
        {
            // Unlike the format methods, every expanded reference gets a key, even for missing or
            // unstyled cells.
            JObject jsObj = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                foreach (var item in Common.GetCellReferences(reference))
                {
                    // Both parts start as "none" and are reset for each cell, so values from one
                    // cell never carry over to the next.
                    string data = "none";
                    string datav = "none";
                    Cell cell = Common.GetCell(ref worksheet, item);
                    if (cell != null && cell.StyleIndex != null)
                    {
                        int stylenum = int.Parse(cell.StyleIndex.ToString());
                        // ElementAt throws if StyleIndex points past the end of CellFormats; the
                        // null check below guards only the Alignment element.
                        var cellFormat = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(stylenum);
                        if (cellFormat != null && cellFormat.Alignment != null)
                        {
                            // The flags only stop a part from being read; a disabled part still
                            // appears as "none" in the joined value.
                            if (cellFormat.Alignment.Horizontal != null && ishorizontal)
                            {
                                data = cellFormat.Alignment.Horizontal.ToString();
                            }
                            if (cellFormat.Alignment.Vertical != null && isvertical)
                            {
                                datav = cellFormat.Alignment.Vertical.ToString();
                            }
                        }
                    }
                    // The value is "horizontal|vertical", for example "center|none" for a cell
                    // centred horizontally with no vertical alignment, or "none|none" when both
                    // flags are false.
                    jsObj.Add(item, data + "|" + datav);
                }
            }
            return jsObj;
        }
        /// <summary>
        /// 获取单元格横向对齐方式（不包括纵向对齐，纵向对齐方式请使用[GetCellAlignment]）
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="reference"></param>
        /// <returns></returns>
        public static JObject GetCellHorizontalAlignment(ref SpreadsheetDocument doc, string sheetName, string reference)
        {
            // Reports only the horizontal part of the same CellFormat Alignment used by
            // GetCellAlignment, without the "|" joiner.
            JObject jsObj = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                foreach (var item in Common.GetCellReferences(reference))
                {
                    // Missing cells, unstyled cells and formats without a horizontal setting all
                    // report "none".
                    string data = "none";
                    Cell cell = Common.GetCell(ref worksheet, item);
                    if (cell != null && cell.StyleIndex != null)
                    {
                        int stylenum = int.Parse(cell.StyleIndex.ToString());
                        var cellFormat = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(stylenum);
                        // All three levels are checked because Alignment and its Horizontal
                        // attribute are both optional in a CellFormat.
                        if (cellFormat != null && cellFormat.Alignment != null
                            && cellFormat.Alignment.Horizontal != null)
                        {
                            data = cellFormat.Alignment.Horizontal.ToString();
                        }
                    }
                    jsObj.Add(item, data);
                }
            }
            return jsObj;
        }
        /// <summary>
        /// 获取单元格字体名称
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="reference"></param>
        /// <returns></returns>
        public static JObject GetCellFontName(ref SpreadsheetDocument doc, string sheetName, string reference)
        {
            // Resolves a font name per cell: first through the cell's style, then through the
            // shared string's phonetic font, and otherwise "宋体".
            JObject jsObj = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                foreach (var item in Common.GetCellReferences(reference))
                {
                    Cell cell = Common.GetCell(ref worksheet, item);
                    if (cell != null && cell.StyleIndex != null)
                    {
                        // The style branch is taken whenever StyleIndex is present, so a styled
                        // shared-string cell never reaches the phonetic branch below.
                        int stylenum = int.Parse(cell.StyleIndex.ToString());
                        var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                        // FontId is a zero-based position in the stylesheet's Fonts list, read
                        // from the CellFormat chosen by StyleIndex.
                        int fontId = int.Parse(stylesheet.CellFormats.Elements<CellFormat>().ElementAt(stylenum).FontId.ToString());
                        if (stylesheet.Fonts != null)
                        {
                            // ElementAt throws if FontId points past the end of Fonts; when Fonts
                            // is missing or the font has no name, the cell gets no key.
                            var font = stylesheet.Fonts.Elements<Font>().ElementAt(fontId);
                            if (font.FontName != null)
                            {
                                var fontname = font.FontName.Val.ToString();
                                jsObj.Add(item, fontname);
                            }
                        }
                    }
                    else if (cell != null && cell.DataType != null && cell.DataType == CellValues.SharedString)
                    {
                        //共享字符串，找到对应索引的字符串
                        int ssid = int.Parse(cell.CellValue.Text);
                        // An unstyled shared-string cell keeps its text index in CellValue, used
                        // here as a zero-based position in the shared string table.
                        SharedStringItem sstr = doc.WorkbookPart.SharedStringTablePart.SharedStringTable.Elements<SharedStringItem>().ElementAt(ssid);
                        //字符串存在多个段时，phoneticProperties取第一个
                        int sum_id = -1;
                        // Only the first PhoneticProperties element is read, and -1 stays as the
                        // marker for "no font id found".
                        if (sstr.Elements<PhoneticProperties>().Count() > 0)
                        {
                            var phoneticProperties = sstr.Elements<PhoneticProperties>().First();
                            if (phoneticProperties.FontId != null)
                            {
                                sum_id = int.Parse(phoneticProperties.FontId.ToString());
                            }
                        }
                        // A phonetic font id is looked up in the same Fonts list used by the style
                        // branch.
                        if (sum_id != -1)
                        {
                            var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                            if (stylesheet.Fonts != null)
                            {
                                var font = stylesheet.Fonts.Elements<Font>().ElementAt(sum_id);
                                if (font.FontName != null)
                                {
                                    var fontname = font.FontName.Val.ToString();
                                    jsObj.Add(item, fontname);
                                }
                            }
                        }
                        else
                        {
                            // No phonetic font id was found, so the default name is reported.
                            jsObj.Add(item, "宋体");
                        }
                    }
                    else
                    {
                        // Missing cells and unstyled cells that are not shared strings get the
                        // default name.
                        jsObj.Add(item, "宋体");
                    }
                }
            }
            return jsObj;
        }
        /// <summary>
        /// 获取单元格字体大小
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="sheetName"></param>
        /// <param name="reference"></param>
        /// <param name="runKey">支持含有RunProperties属性的复杂格式文本集定位（复杂文本集具有多段文本，使用runKey进行定位）</param>
        /// <returns></returns>
        public static JObject GetCellFontSize(ref SpreadsheetDocument doc, string sheetName, string reference, string runKey = null)
        {
            // Values are written with mixed JSON types: run sizes as strings, stylesheet sizes as
            // doubles and defaults as the integer 11.
            JObject jsObj = new JObject();

            Worksheet worksheet = Common.GetWorksheet(ref doc, sheetName);
            if (worksheet != null)
            {
                foreach (var item in Common.GetCellReferences(reference))
                {
                    Cell cell = Common.GetCell(ref worksheet, item);
                    // When runKey is given, a shared-string cell is resolved through its rich-text
                    // runs before any style lookup, so for such cells the run size takes priority
                    // over the style font.
                    if (runKey != null && cell != null && cell.DataType != null && cell.DataType == CellValues.SharedString)
                    {
                        int ssid = int.Parse(cell.CellValue.Text);
                        //匹配runKey到的run，取该run的size值
                        var curRun = doc.WorkbookPart.SharedStringTablePart.SharedStringTable.Elements<SharedStringItem>().ElementAt(ssid).Elements<Run>()
                            .Where(r => r.InnerText.Contains(runKey)).FirstOrDefault();
                        // The first run whose text contains runKey is used; for example with
                        // runKey "Total" a run reading "Grand Total" matches.
                        if (curRun != null)
                        {
                            // The first FontSize among the run's descendants is taken; a matching
                            // run with no FontSize adds no key.
                            var isize = curRun.Descendants<FontSize>().FirstOrDefault();
                            if (isize != null)
                            {
                                // The size attribute's text is stored as is.
                                jsObj.Add(item, isize.Val.ToString());
                            }
                        }
                        else
                        {
                            // No run contains runKey, so the default size 11 is reported.
                            jsObj.Add(item, 11);
                        }
                    }
                    else if (cell != null && cell.StyleIndex != null)
                    {
                        // Style path, as in GetCellFontName: StyleIndex selects a CellFormat,
                        // whose FontId selects a Font in Fonts.
                        int stylenum = int.Parse(cell.StyleIndex.ToString());
                        var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                        int fontId = int.Parse(stylesheet.CellFormats.Elements<CellFormat>().ElementAt(stylenum).FontId.ToString());
                        if (stylesheet.Fonts != null)
                        {
                            var font = stylesheet.Fonts.Elements<Font>().ElementAt(fontId);
                            if (font.FontSize != null)
                            {
                                // The size text is parsed into a double so fractional sizes such
                                // as 10.5 are kept.
                                double fontsize = double.Parse(font.FontSize.Val.ToString());
                                jsObj.Add(item, fontsize);
                            }
                        }
                    }
                    else if (cell != null && cell.DataType != null && cell.DataType == CellValues.SharedString)
                    {
                        //共享字符串，找到对应索引的字符串
                        int ssid = int.Parse(cell.CellValue.Text);
                        // Reached only for unstyled shared-string cells when runKey is null or did
                        // not apply; the value text is the item's position in the shared string
                        // table.
                        SharedStringItem sstr = doc.WorkbookPart.SharedStringTablePart.SharedStringTable.Elements<SharedStringItem>().ElementAt(ssid);
                        //字符串存在多个段时，phoneticProperties取FirstOrDefault
                        int sum_id = -1;
                        // FirstOrDefault gives null when the item has no PhoneticProperties, which
                        // leaves sum_id at -1.
                        var phoneticProperties = sstr.Elements<PhoneticProperties>().FirstOrDefault();
                        if (phoneticProperties != null)
                        {
                            // The phonetic font id replaces the -1 marker and is then used as a
                            // position in Fonts.
                            sum_id = int.Parse(phoneticProperties.FontId.ToString());
                        }
                        if (sum_id != -1)
                        {
                            var stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                            if (stylesheet.Fonts != null)
                            {
                                var font = stylesheet.Fonts.Elements<Font>().ElementAt(sum_id);
                                if (font.FontSize != null)
                                {
                                    double fontsize = double.Parse(font.FontSize.Val.ToString());
                                    jsObj.Add(item, fontsize);
                                }
                            }
                        }
                        else
                        {
                            // No phonetic font id, so the default size 11 is used.
                            jsObj.Add(item, 11);
                        }
                    }
                    else
                    {
                        // Missing cells and unstyled cells that are not shared strings also report
                        // 11.
                        jsObj.Add(item, 11);
                    }
                }
            }
            return jsObj;
        }
    }
}
