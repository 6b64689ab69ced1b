/*
 * Reads a submitted workbook with the Open XML SDK and supplies the lookups and comparisons that
 * scoring code builds on. Open or OpenDoc checks that the file exists and is not empty, then opens
 * it read-only into the caller's doc. GetSheetPart resolves a sheet by name or by position, and
 * worksheets, cells, rows, charts and pivot tables are reached from the part it returns.
 * GetChildAttributes and GetAllAttributes flatten elements into JObject keys, which Equals
 * compares key by key with a small numeric tolerance. The private parsers at the end turn A1-style
 * text into {first column, first row, last column, last row} boxes that range expansion and the
 * overlap and containment tests share. Apart from a fixed table of theme colors, no state is kept
 * between calls.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using Xdr = DocumentFormat.OpenXml.Drawing.Spreadsheet;

namespace Excel
{
    /// <summary>
    /// 表格评分的公共方法：打开文档、查找工作表/单元格/图表、展开单元格引用、比较读取到的属性。
    /// </summary>
    public static partial class Common
    {
        /// <summary>
        /// 打开文档
        /// </summary>
        public static List<string> OpenDoc(string fileDir, string fileName, ref SpreadsheetDocument doc)
        {
            // Errors come back as a list, and an empty list means doc was opened. Each failing
            // check returns at once with a single message.
            List<string> errors = new List<string>();
            // 路径由fileDir与fileName直接拼接，fileDir须以路径分隔符结尾
            string fileFullName = fileDir + fileName;
            if (!File.Exists(fileFullName))
            {
                errors.Add("未找到\"" + fileName + "\"文件，请检查是否已正确设置文件名并保存在考试文件夹(" + fileDir + ")下!");
                return errors;
            }
            // A zero-byte file exists but holds no package, so it gets its own message before Open
            // is ever tried.
            FileInfo fileInfo = new FileInfo(fileFullName);
            if (fileInfo.Length == 0)
            {
                errors.Add("\"" + fileName + "\"为空文件，请操作后再次评分！");
                return errors;
            }

            try
            {
                // 以只读方式打开；打开失败时doc仍为null
                doc = SpreadsheetDocument.Open(fileFullName, false);
            }
            catch (Exception ex)
            {
                // Any exception from Open ends here, such as a sharing violation or a file that is
                // not a valid package. Its message is appended for the user.
                errors.Add("\"" + fileName + "\"读取失败, 请检查是否已关闭该文件!(" + ex.Message + ")");
                return errors;
            }

            return errors;
        }

        /// <summary>
        /// 打开文档
        /// </summary>
        public static bool Open(string fileDir, string fileName, ref SpreadsheetDocument doc, ref JArray errors, bool checkEdited = false)
        {
            // Runs the same checks as OpenDoc, but errors are appended to the caller's JArray and
            // the outcome is the return value, so several files can share one error list.
            string fileFullName = fileDir + fileName;
            if (!File.Exists(fileFullName))
            {
                errors.Add("未找到\"" + fileName + "\"文件，请检查是否已正确设置文件名并保存在考试文件夹(" + fileDir + ")下!");
                return false;
            }
            FileInfo fileInfo = new FileInfo(fileFullName);
            if (fileInfo.Length == 0)
            {
                errors.Add("\"" + fileName + "\"为空文件，请检查后重试!");
                return false;
            }
            // checkEdited is off by default. When it is on, an unchanged file is rejected before
            // any parsing.
            if (checkEdited)
            {
                // 修改时间与创建时间相同（精确到秒）的文件视为未操作
                if (fileInfo.LastWriteTime.ToString() == fileInfo.CreationTime.ToString())
                {
                    errors.Add("\"" + fileName + "\"未操作，请操作后再次评分！");
                    return false;
                }
            }

            try
            {
                // Opens the file read-only, as OpenDoc does. On any failure doc is not assigned
                // and keeps whatever the caller passed in.
                doc = SpreadsheetDocument.Open(fileFullName, false);
            }
            catch (Exception ex)
            {
                errors.Add("\"" + fileName + "\"读取失败, 请检查是否已关闭该文件!(" + ex.Message + ")");
                return false;
            }

            // Open returns a document or throws, so this is true whenever the try block completed.
            return doc != null;
        }

        /// <summary>
        /// 获取工作表。按名称（区分大小写）查找；名称为空时按顺序号（从1开始）查找。
        /// 找不到或该表为图表工作表时返回null。
        /// </summary>
        public static Worksheet GetWorksheet(ref SpreadsheetDocument doc, string sheetName, int sheetOrder = 0)
        {
            // The as-cast gives null for a ChartsheetPart, so a chart sheet with the wanted name
            // comes back as null rather than as an error.
            return (GetSheetPart(doc, sheetName, sheetOrder) as WorksheetPart)?.Worksheet;
        }

        /// <summary>
        /// 获取工作表部件，找不到时返回null
        /// </summary>
        public static WorksheetPart GetWorksheetPart(ref SpreadsheetDocument doc, string sheetName)
        {
            // Looks up by name only. With an empty sheetName the order is 0, which maps to index
            // -1 and finds no sheet.
            return GetSheetPart(doc, sheetName, 0) as WorksheetPart;
        }

        /// <summary>
        /// 获取图表工作表，找不到或该表为普通工作表时返回null
        /// </summary>
        public static Chartsheet GetChartsheet(ref SpreadsheetDocument doc, string sheetName)
        {
            // Mirrors GetWorksheet for chart sheets: a worksheet with that name casts to null.
            return (GetSheetPart(doc, sheetName, 0) as ChartsheetPart)?.Chartsheet;
        }

        /// <summary>
        /// Shared lookup behind GetWorksheet, GetWorksheetPart and GetChartsheet. It finds the
        /// Sheet entry in the workbook's sheet list, then resolves that entry's relationship id to
        /// whatever part it points at.
        /// </summary>
        private static OpenXmlPart GetSheetPart(SpreadsheetDocument doc, string sheetName, int sheetOrder)
        {
            // The null-conditional steps let a null doc, or a workbook without a sheet list, end
            // in null instead of an exception.
            WorkbookPart workbookPart = doc?.WorkbookPart;
            Sheets sheets = workbookPart?.Workbook?.Sheets;
            if (sheets == null)
            {
                return null;
            }
            // The name match is exact and case-sensitive. The order is 1-based: 2 takes the second
            // Sheet element as listed in the workbook, while 0 or an order past the end gives
            // null.
            Sheet sheet = string.IsNullOrEmpty(sheetName)
                ? sheets.Elements<Sheet>().ElementAtOrDefault(sheetOrder - 1)
                : sheets.Elements<Sheet>().FirstOrDefault(s => s.Name != null && s.Name.Value == sheetName);
            if (sheet?.Id?.Value == null)
            {
                return null;
            }
            OpenXmlPart part;
            // A relationship id that the workbook part cannot resolve also gives null.
            return workbookPart.TryGetPartById(sheet.Id.Value, out part) ? part : null;
        }

        /// <summary>
        /// 获取单元格，没有该单元格元素时返回null
        /// </summary>
        public static Cell GetCell(ref Worksheet worksheet, string cellReference)
        {
            // Normalizes the reference first. "$b$5" parses to {2,5} and is rebuilt as "B5", so $
            // signs and lower case do not stop the comparison below.
            int[] pos = ParseCell(cellReference);
            SheetData sheetData = worksheet?.GetFirstChild<SheetData>();
            // A reference that is not a single cell, such as "B" or "A1:B2", parses to null. A
            // worksheet without sheet data has no cells. Both cases give null.
            if (pos == null || sheetData == null)
            {
                return null;
            }
            string name = ColumnName(pos[0]) + pos[1];
            // Rows and cells are matched on their explicit RowIndex and CellReference. Elements
            // that omit these attributes are skipped, and a cell that was never written has no
            // element at all.
            Row row = sheetData.Elements<Row>().FirstOrDefault(r => r.RowIndex != null && r.RowIndex.Value == pos[1]);
            return row?.Elements<Cell>().FirstOrDefault(c => c.CellReference != null && c.CellReference.Value == name);
        }

        /// <summary>
        /// 获取指定工作表的单元格，工作表或单元格不存在时返回null
        /// </summary>
        public static Cell GetCell(ref SpreadsheetDocument doc, string sheetName, string cellReference)
        {
            // Uses name lookup only, so sheetName must be non-empty for a cell to be found.
            Worksheet worksheet = GetWorksheet(ref doc, sheetName);
            return GetCell(ref worksheet, cellReference);
        }

        /// <summary>
        /// 获取单元格显示的文本（共享字符串、内联字符串或值），单元格不存在时返回空字符串
        /// </summary>
        public static string GetCellText(ref SpreadsheetDocument doc, string sheetName, string cellReference)
        {
            Cell cell = GetCell(ref doc, sheetName, cellReference);
            if (cell == null)
            {
                return "";
            }
            // For a shared string the stored value is an index into the shared string table: "3"
            // reads the fourth item.
            if (cell.DataType != null && cell.DataType == CellValues.SharedString && cell.CellValue != null)
            {
                return GetSharedStrings(ref doc, int.Parse(cell.CellValue.Text));
            }
            if (cell.DataType != null && cell.DataType == CellValues.InlineString && cell.InlineString != null)
            {
                return cell.InlineString.InnerText;
            }
            // Numbers, booleans and formula results come back as the raw stored text, with no
            // number format applied: "0.5" for a cell shown as 50%, "1" for TRUE.
            return cell.CellValue?.Text ?? "";
        }

        /// <summary>
        /// 将单元格区域展开为单个单元格，逐行排列，例如"A1:B2"得到A1,B1,A2,B2。
        /// 可含"$"，可为以空格或逗号分隔的多个区域。
        /// </summary>
        public static List<string> GetCellReferences(string range)
        {
            // Parts that ParseRange rejects are skipped silently, so an empty or unparsable range
            // gives an empty list.
            List<string> cells = new List<string>();
            foreach (string part in SplitRanges(range))
            {
                int[] box = ParseRange(part);
                if (box == null)
                {
                    continue;
                }
                // A reversed part such as "B2:A1" expands the same way as "A1:B2", because
                // ParseRange orders the corners. A whole-column part such as "A:A" expands to
                // every row up to 1048576.
                for (int r = box[1]; r <= box[3]; r++)
                {
                    for (int c = box[0]; c <= box[2]; c++)
                    {
                        cells.Add(ColumnName(c) + r);
                    }
                }
            }
            return cells;
        }

        /// <summary>
        /// 展开长区域或条件格式的sqref（多个区域以空格分隔，列可为多个字母）
        /// </summary>
        public static List<string> GetLongReferences(string sqref)
        {
            // Uses the same expansion as GetCellReferences: "A1:A2 C5" gives A1, A2, C5.
            return GetCellReferences(sqref);
        }

        /// <summary>
        /// 获取工作表的第chartOrder个图表（从1开始），工作表为null、没有绘图或超出范围时返回null
        /// </summary>
        public static ChartPart GetChartPart(Worksheet worksheet, int chartOrder = 1)
        {
            // The drawing part hangs off the worksheet's own part, so a Worksheet that was not
            // loaded from a package gives null.
            DrawingsPart drawingsPart = worksheet?.WorksheetPart?.DrawingsPart;
            if (drawingsPart == null || chartOrder < 1)
            {
                return null;
            }
            // chartOrder counts from 1 over the chart parts in the order the SDK enumerates them.
            // An order past the end gives null.
            return drawingsPart.ChartParts.ElementAtOrDefault(chartOrder - 1);
        }

        /// <summary>
        /// 按图表锚点的起止列、行（Open XML 标记，从0开始）查找图表
        /// </summary>
        public static ChartPart GetChartPartByRowsAndColumns(Worksheet worksheet, int fromCol, int fromRow, int toCol, int toRow)
        {
            // Only two-cell anchors are searched, so charts placed with other anchor types are not
            // found here.
            DrawingsPart drawingsPart = worksheet?.WorksheetPart?.DrawingsPart;
            if (drawingsPart?.WorksheetDrawing == null)
            {
                return null;
            }
            foreach (Xdr.TwoCellAnchor anchor in drawingsPart.WorksheetDrawing.Elements<Xdr.TwoCellAnchor>())
            {
                // Example: a chart whose anchor runs from cell B2 to cell H15 has markers col 1,
                // row 1 and col 7, row 14, so the call is (1, 1, 7, 14).
                if (MarkerIs(anchor.FromMarker, fromCol, fromRow) && MarkerIs(anchor.ToMarker, toCol, toRow))
                {
                    C.ChartReference chartReference = anchor.Descendants<C.ChartReference>().FirstOrDefault();
                    OpenXmlPart part;
                    // An anchor whose markers match but which holds no chart reference, such as a
                    // picture, does not end the search.
                    if (chartReference?.Id?.Value != null && drawingsPart.TryGetPartById(chartReference.Id.Value, out part))
                    {
                        return part as ChartPart;
                    }
                }
            }
            return null;
        }

        private static bool MarkerIs(OpenXmlElement marker, int col, int row)
        {
            // Marker contents are compared as text against the decimal form of the integer.
            return marker != null
                && marker.GetFirstChild<Xdr.ColumnId>()?.Text == col.ToString()
                && marker.GetFirstChild<Xdr.RowId>()?.Text == row.ToString();
        }

        /// <summary>
        /// 获取共享字符串表中第index项的文本（富文本的各段连接，不含拼音）
        /// </summary>
        public static string GetSharedStrings(ref SpreadsheetDocument doc, int index)
        {
            // ElementAt throws for an index past the end of the table.
            SharedStringItem item = doc.WorkbookPart.SharedStringTablePart.SharedStringTable.Elements<SharedStringItem>().ElementAt(index);
            if (item.Text != null)
            {
                return item.Text.Text;
            }
            // Used when the item has no direct text element: the texts of its rich-text runs are
            // joined in order, and a run with no text adds nothing.
            return string.Concat(item.Elements<Run>().Select(r => r.Text?.Text));
        }

        /// <summary>
        /// 获取共享字符串，flag为false时去掉其中添加的文本addText，使余下部分可按数值比较
        /// </summary>
        public static string GetSharedStringsByIndexAndText(ref SpreadsheetDocument doc, int index, string addText, bool flag)
        {
            string text = GetSharedStrings(ref doc, index);
            // Example: with addText "元" and flag false, "120元" becomes "120". With flag true the
            // text is returned as stored.
            if (!flag && !string.IsNullOrEmpty(addText))
            {
                text = text.Replace(addText, "");
            }
            return text;
        }

        /// <summary>
        /// target（单元格或区域）与sqrefList中以空格分隔的某个区域有重叠时为true
        /// </summary>
        public static bool isInRange(string sqrefList, string target)
        {
            // Each side is split on spaces and commas and parsed into boxes, and unparsable parts
            // drop out. An empty or unparsable target therefore gives false.
            List<int[]> boxes = SplitRanges(sqrefList).Select(ParseRange).Where(b => b != null).ToList();
            List<int[]> targets = SplitRanges(target).Select(ParseRange).Where(b => b != null).ToList();
            // Example: sqrefList "A1:C3 E5" with target "C3:D4" gives true, because C3 lies in the
            // first box. Target "D1" gives false.
            return targets.Any() && targets.Any(t => boxes.Any(b => Overlaps(b, t)));
        }

        /// <summary>
        /// target（单元格或区域）的每一部分都完全位于container的某个区域之内时为true
        /// </summary>
        public static bool isInRangess(string container, string target)
        {
            List<int[]> boxes = SplitRanges(container).Select(ParseRange).Where(b => b != null).ToList();
            List<int[]> targets = SplitRanges(target).Select(ParseRange).Where(b => b != null).ToList();
            // Edges count as inside: "B2:C3" lies within container "A1:C3", but "B2:D3" does not.
            // Each part must fit inside one box, so a part that spans two adjacent boxes such as
            // "A1:A2 B1:B2" is not contained.
            return targets.Any() && targets.All(t => boxes.Any(b => b[0] <= t[0] && b[1] <= t[1] && t[2] <= b[2] && t[3] <= b[3]));
        }

        /// <summary>
        /// 递归获取元素下所有子元素的属性
        /// </summary>
        /// <param name="element">子元素</param>
        /// <param name="ele_list">要获取的元素范围（子元素_属性名），为空时获取全部</param>
        /// <param name="values">获取到的属性值</param>
        /// <param name="ele_level">默认层数为1</param>
        /// <param name="parent_ele">父元素（若层数大于1）</param>
        public static void GetChildAttributes(OpenXmlElement element, List<string> ele_list, ref JObject values, int ele_level = 1, string parent_ele = "")
        {
            // Example: a top element rPr with children b and color rgb="FFFF0000" gives "b" =
            // "true" and "color_rgb" = "FFFF0000". The top element's own attributes would be keyed
            // "rPr_<attribute>".
            if (element == null)
            {
                return;
            }
            // An element that has attributes records only those attributes. Its inner text is not
            // recorded, even when it has no children.
            if (element.HasAttributes)
            {
                foreach (OpenXmlAttribute att in element.GetAttributes())
                {
                    string ele_name = (parent_ele == "" ? "" : parent_ele + "_") + element.LocalName + "_" + att.LocalName;
                    // An empty ele_list takes every key. Otherwise only keys listed in full, such
                    // as "color_rgb", are written. A repeated key overwrites the earlier value.
                    if (!ele_list.Any() || ele_list.Contains(ele_name))
                    {
                        values[ele_name] = att.Value;
                    }
                }
            }
            else if (!element.HasChildren)
            {
                // 有文字的叶子元素记在 "_text" 下，空的叶子元素（开关标记）记为 "true"。
                string ele_name = (parent_ele == "" ? "" : parent_ele + "_") + element.LocalName;
                if (!ele_list.Any() || ele_list.Contains(ele_name))
                {
                    if (!element.InnerText.Equals(""))
                    {
                        values[ele_name + "_text"] = element.InnerText;
                    }
                    else
                    {
                        values[ele_name] = "true";
                    }
                }
            }

            if (element.HasChildren)
            {
                // 顶层元素自身的名称不计入键名；从第二层起，名称才接到前缀上。
                if (ele_level > 1)
                {
                    parent_ele = parent_ele == "" ? element.LocalName : parent_ele + "_" + element.LocalName;
                }
                foreach (OpenXmlElement child_ele in element.ChildElements)
                {
                    GetChildAttributes(child_ele, ele_list, ref values, ele_level + 1, parent_ele);
                }
            }
        }

        /// <summary>
        /// 递归获取元素及其所有子元素的文本和属性，键为 elementName_子元素…_属性名
        /// </summary>
        public static void GetAllAttributes(OpenXmlElement element, string elementName, ref JObject values)
        {
            if (element == null)
            {
                return;
            }
            // An existing key keeps its first value. JObject.Add would throw on a duplicate, which
            // is why the key is checked first.
            if (values[elementName] == null)
            {
                values.Add(elementName, element.InnerText);
            }
            foreach (OpenXmlAttribute att in element.GetAttributes())
            {
                if (values[elementName + "_" + att.LocalName] == null)
                {
                    values.Add(elementName + "_" + att.LocalName, att.Value);
                }
                else
                {
                    // When an attribute key is already taken, the attribute's position in the
                    // element is appended; the first attribute gives a key such as "font_val0".
                    values.Add(elementName + "_" + att.LocalName + element.GetAttributes().IndexOf(att).ToString(), att.Value);
                }
            }
            foreach (OpenXmlElement child_ele in element.ChildElements)
            {
                // 同类型的重复兄弟元素在名称后加上其位置，使每条路径各不相同。
                List<OpenXmlElement> sameElements = element.ChildElements.Where(ele => ele.GetType() == child_ele.GetType()).ToList();
                string name = elementName + "_" + child_ele.LocalName + (sameElements.Count > 1 ? sameElements.IndexOf(child_ele).ToString() : "");
                GetAllAttributes(child_ele, name, ref values);
            }
        }

        /// <summary>
        /// 两个对象中出现的每个键都相等时为true，两个空对象视为相等
        /// </summary>
        public static bool Equals(JObject a, JObject b)
        {
            // result is discarded; only the overall bool is returned.
            JObject result = new JObject();
            return Equals(a, b, ref result);
        }

        /// <summary>
        /// 为两边出现的每个键在result中写入一个bool（嵌套对象递归比较，数值允许0.01的误差，
        /// 颜色按文本比较）。两个空对象时写入result["result"] = true
        /// </summary>
        public static bool Equals(JObject a, JObject b, ref JObject result)
        {
            // Two empty objects are equal. One empty and one non-empty falls through to the loops,
            // where each key of the non-empty side is compared against null and writes false.
            if (!a.HasValues && !b.HasValues)
            {
                result["result"] = true;
                return true;
            }
            foreach (KeyValuePair<string, JToken> e in a)
            {
                result[e.Key] = TokenEquals(e.Key, e.Value, b[e.Key]);
            }
            // The second pass catches keys found only in b. Keys present in both are compared
            // twice and get the same outcome.
            foreach (KeyValuePair<string, JToken> e in b)
            {
                result[e.Key] = TokenEquals(e.Key, a[e.Key], e.Value);
            }
            // Entries the caller already placed in result also count. Any non-bool or false entry
            // makes the result false.
            foreach (KeyValuePair<string, JToken> r in result)
            {
                if (r.Value.Type != JTokenType.Boolean || !(bool)r.Value)
                {
                    return false;
                }
            }
            return true;
        }

        private static bool TokenEquals(string key, JToken a, JToken b)
        {
            // A key present on only one side compares as unequal.
            if (a == null || b == null)
            {
                return false;
            }
            // The type check runs before the casts, so an object compared with a non-object is
            // unequal without a cast being attempted.
            if (a.Type == JTokenType.Object || b.Type == JTokenType.Object)
            {
                return a.Type == b.Type && Equals((JObject)a, (JObject)b);
            }
            double x, y;
            // Example: "1.005" and "1" count as equal, while "1.02" and "1" do not. Keys
            // containing "color" skip this branch, so an all-digit hex value such as "00000000" is
            // not equated with "0". The check is case-sensitive.
            if (!key.Contains("color") && IsDouble(a.ToString(), out x) && IsDouble(b.ToString(), out y))
            {
                return Math.Round(Math.Abs(x - y), 2) <= 0.01;
            }
            // Otherwise the texts must match exactly, ordinally, so "Arial" and "arial" differ.
            return a.ToString() == b.ToString();
        }

        private static bool IsDouble(string s, out double d)
        {
            d = 0;
            // Rejecting letters and a trailing dot before TryParse keeps "1E3", "NaN" and "5." as
            // text. TryParse uses the current culture.
            return !Regex.IsMatch(s, @"[a-zA-Z]") && !s.EndsWith(".") && double.TryParse(s, out d);
        }

        /// <summary>
        /// 列字母转换为列号，例如"A"=1，"AB"=28
        /// </summary>
        public static int FromStringToInt(string columnLetters)
        {
            // Each letter is a digit from 1 to 26. For "XFD": (24*26 + 6)*26 + 4 = 16384. An empty
            // string gives 0.
            int number = 0;
            foreach (char ch in columnLetters.ToUpper())
            {
                number = number * 26 + (ch - 'A' + 1);
            }
            return number;
        }

        /// <summary>
        /// 数值格式代码中小数点后连续字符ch的个数（即保留的小数位数），例如"0.00"为2，"#,##0"为0
        /// </summary>
        public static int GetNumberOfContinuousCharacter(string formatCode, string ch)
        {
            // 只看第一节（正数部分）；引号中的文字和 [..] 部分不计。
            string code = Regex.Replace((formatCode ?? "").Split(';')[0], "\"[^\"]*\"|\\[[^\\]]*\\]", "");
            // Example: "0.00;-0.0" gives 2, because only the first section counts. A code with no
            // decimal point gives 0.
            int point = code.IndexOf('.');
            if (point < 0)
            {
                return 0;
            }
            int count = 0;
            // Counting stops at the first character after the point that is not ch, so "0.0#" with
            // ch "0" gives 1.
            for (int i = point + 1; i + ch.Length <= code.Length && code.Substring(i, ch.Length) == ch; i += ch.Length)
            {
                count++;
            }
            return count;
        }

        /// <summary>
        /// 获取工作表中位置从cellReference开始的数据透视表，找不到时返回null
        /// </summary>
        public static PivotTablePart GetPivotTablePart(ref SpreadsheetDocument doc, string sheetName, string cellReference)
        {
            // Looks up by name only, as GetWorksheetPart does.
            WorksheetPart worksheetPart = GetWorksheetPart(ref doc, sheetName);
            if (worksheetPart == null)
            {
                return null;
            }
            // The first cell of the location ref is compared as text. For ref "A3:C20", only "A3"
            // finds the table; "$A$3" and "a3" do not.
            return worksheetPart.PivotTableParts.FirstOrDefault(p =>
                p.PivotTableDefinition?.Location?.Reference?.Value != null
                && p.PivotTableDefinition.Location.Reference.Value.Split(':')[0] == cellReference);
        }

        /// <summary>
        /// 图片的平均哈希：缩为8x8灰度图，每个像素不低于平均值记'1'，否则记'0'
        /// </summary>
        public static string GetImageHash(ImagePart imagePart)
        {
            using (Stream stream = imagePart.GetStream())
            using (System.Drawing.Image img = System.Drawing.Image.FromStream(stream))
            using (System.Drawing.Image thumb = img.GetThumbnailImage(8, 8, () => false, IntPtr.Zero))
            using (System.Drawing.Bitmap bitMap = new System.Drawing.Bitmap(thumb))
            {
                // Pixels are stored column by column, at index i*Height + j. Two hashes are
                // comparable position by position only when both come from this method.
                byte[] grayValues = new byte[thumb.Width * thumb.Height];
                for (int i = 0; i < thumb.Width; i++)
                {
                    for (int j = 0; j < thumb.Height; j++)
                    {
                        System.Drawing.Color color = bitMap.GetPixel(i, j);
                        // Gray uses the integer weights 30, 59 and 11 per hundred for R, G and B.
                        // Pure red (255,0,0) gives 7650/100 = 76.
                        grayValues[i * thumb.Height + j] = (byte)((color.R * 30 + color.G * 59 + color.B * 11) / 100);
                    }
                }
                // The integer average truncates. Every pixel at or above it becomes '1', so a
                // uniform image hashes to 64 ones.
                int average = grayValues.Sum(g => (int)g) / grayValues.Length;
                return new string(grayValues.Select(g => g < average ? '0' : '1').ToArray());
            }
        }

        /// <summary>
        /// 默认Office主题的颜色，按SpreadsheetML的主题色序号排列：lt1、dk1、lt2、dk2、
        /// accent1-6、hlink、folHlink
        /// </summary>
        private static readonly string[] DefaultThemeColors =
        {
            "FFFFFF", "000000", "E7E6E6", "44546A", "4472C4", "ED7D31",
            "A5A5A5", "FFC000", "5B9BD5", "70AD47", "0563C1", "954F72"
        };

        /// <summary>
        /// 主题色（默认Office主题）加上色调tint后的颜色，格式同单元格RGB颜色："#FFRRGGBB"；
        /// 纯黑、纯白按名称返回"黑色"、"白色"（评分点以这两个名称比较字体颜色）
        /// </summary>
        public static string GetThemeColor(int themeIndex, double tint)
        {
            // An index outside the table gives an empty string rather than a color.
            if (themeIndex < 0 || themeIndex >= DefaultThemeColors.Length)
            {
                return "";
            }
            int rgb = Convert.ToInt32(DefaultThemeColors[themeIndex], 16);
            double r = (rgb >> 16 & 0xFF) / 255.0, g = (rgb >> 8 & 0xFF) / 255.0, b = (rgb & 0xFF) / 255.0;
            // A tint of 0 keeps the base color, so index 4 gives "#FF4472C4".
            if (tint != 0)
            {
                // tint 在 HLS 空间中改变亮度（ECMA-376 18.8.19）。
                double max = Math.Max(r, Math.Max(g, b)), min = Math.Min(r, Math.Min(g, b));
                double h = 0, s = 0, l = (max + min) / 2;
                if (max != min)
                {
                    double d = max - min;
                    s = l > 0.5 ? d / (2 - max - min) : d / (max + min);
                    // Hue is found by HSL sectors. The +6 when g < b keeps a red-dominant hue
                    // positive before h /= 6 scales it to the range 0..1.
                    h = max == r ? (g - b) / d + (g < b ? 6 : 0) : max == g ? (b - r) / d + 2 : (r - g) / d + 4;
                    h /= 6;
                }
                // A negative tint scales lightness toward 0, and a positive tint moves it toward
                // 1. White (index 0) with tint -0.5 gets l = 0.5. Black (index 1) with tint 0.5
                // gets l = 0*0.5 + 0.5 = 0.5. Both have s = 0, so each channel is 0.5.
                l = tint < 0 ? l * (1 + tint) : l * (1 - tint) + tint;
                double q = l < 0.5 ? l * (1 + s) : l + s - l * s, p = 2 * l - q;
                r = HueToRgb(p, q, h + 1.0 / 3);
                g = HueToRgb(p, q, h);
                b = HueToRgb(p, q, h - 1.0 / 3);
            }
            // Math.Round rounds half to even, so 0.5*255 = 127.5 becomes 128, and both examples
            // above give "#FF808080".
            string color = "#FF" + ((int)Math.Round(r * 255)).ToString("X2") + ((int)Math.Round(g * 255)).ToString("X2") + ((int)Math.Round(b * 255)).ToString("X2");
            // Only exact black and exact white are renamed; a near-black such as "#FF000001" stays
            // hex.
            return color == "#FF000000" ? "黑色" : color == "#FFFFFFFF" ? "白色" : color;
        }

        private static double HueToRgb(double p, double q, double t)
        {
            // With h between 0 and 1, t ranges from -1/3 to 4/3, so a single wrap brings it into
            // 0..1.
            if (t < 0) t += 1;
            if (t > 1) t -= 1;
            if (t < 1.0 / 6) return p + (q - p) * 6 * t;
            if (t < 1.0 / 2) return q;
            if (t < 2.0 / 3) return p + (q - p) * (2.0 / 3 - t) * 6;
            return p;
        }

        /// <summary>
        /// 公式中出现的A1样式单元格引用（不重复，按出现顺序），例如"B1-A1"得到B1、A1。
        /// 只取行号为相对引用的（"$C3"得到C3），"$G$3"、"G$3"不随公式填充而变，不计
        /// </summary>
        public static List<string> GetCellReferenceOfFormula(string formula)
        {
            // 跳过字符串常量；后面跟 "(" 的名称是函数，不是单元格。
            string text = Regex.Replace(formula ?? "", "\"[^\"]*\"", "\"\"");
            // Examples: "SUM(A1:B2)*$C3" gives A1, B2, C3, and a range yields only its two
            // corners. In "$G$3" and "G$3" a "$" follows the letters, so neither matches. In
            // "LOG10(A1)" the function name is rejected by the "(" after it. References keep the
            // case they were typed in.
            return Regex.Matches(text, @"(?<![A-Za-z0-9_.$])\$?([A-Za-z]{1,3}[0-9]+)(?![A-Za-z0-9_(])")
                .Cast<Match>().Select(m => m.Groups[1].Value).Distinct().ToList();
        }

        /// <summary>
        /// 共享公式：键为共享公式主单元格的ref区域（与reference有重叠的），值为主公式文本
        /// </summary>
        public static JObject GetSharedFormula(ref Worksheet worksheet, string reference)
        {
            // Only the master cell of a shared formula carries ref; dependent cells hold just the
            // si index, so filtering on Reference picks the masters.
            JObject result = new JObject();
            foreach (CellFormula f in worksheet.Descendants<CellFormula>())
            {
                // Example: reference "D2:D10" and a master with ref "D2:D20" overlap, so key
                // "D2:D20" gets that master's text. A later master with the same ref is ignored.
                if (f.FormulaType != null && f.FormulaType == CellFormulaValues.Shared && f.Reference?.Value != null
                    && isInRange(reference, f.Reference.Value) && result[f.Reference.Value] == null)
                {
                    result.Add(f.Reference.Value, f.Text);
                }
            }
            return result;
        }

        /// <summary>
        /// 行区域展开为行号，例如"1:3"得到1,2,3，"5"得到5
        /// </summary>
        public static List<uint> GetRowRange(string rows)
        {
            // Example: "$2:$4" gives 2, 3, 4. A reversed "5:3" gives an empty list. Text that is
            // not a whole number makes uint.Parse throw.
            string[] ends = rows.Replace("$", "").Split(':');
            uint first = uint.Parse(ends.First().Trim()), last = uint.Parse(ends.Last().Trim());
            List<uint> result = new List<uint>();
            for (uint i = first; i <= last; i++)
            {
                result.Add(i);
            }
            return result;
        }

        /// <summary>
        /// 获取工作表中行号为rowIndex的行，找不到时返回null
        /// </summary>
        public static Row GetRow(ref SpreadsheetDocument doc, string sheetName, uint rowIndex)
        {
            Worksheet worksheet = GetWorksheet(ref doc, sheetName);
            // Looks up by name only and matches the explicit RowIndex. A row absent from the sheet
            // data gives null.
            return worksheet?.GetFirstChild<SheetData>()?.Elements<Row>().FirstOrDefault(r => r.RowIndex != null && r.RowIndex.Value == rowIndex);
        }

        /// <summary>
        /// 获取单元格的格式（cellXfs中第StyleIndex项）
        /// </summary>
        public static CellFormat GetCellFormat(Cell cell, ref SpreadsheetDocument doc)
        {
            // A cell without StyleIndex uses format 0. An index past the end of the cellXfs list
            // makes ElementAt throw.
            int index = cell.StyleIndex == null ? 0 : (int)cell.StyleIndex.Value;
            return doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(index);
        }

        #region 单元格引用的解析

        /// <summary>
        /// Example: "A1:B2, D4" gives "A1:B2" and "D4"; null gives nothing.
        /// </summary>
        private static IEnumerable<string> SplitRanges(string ranges)
        {
            return (ranges ?? "").Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>
        /// "A1"、"$A$1:$C$5"、"Sheet!A1:B2"、"A:C"或"3:5"的列、行范围{起始列, 起始行, 结束列, 结束行}；
        /// 不是其中任何一种时返回null
        /// </summary>
        private static int[] ParseRange(string range)
        {
            // Only the text after the last "!" is kept, so a sheet prefix is dropped:
            // "Sheet1!$a$1:$c$5" becomes "A1:C5".
            string text = range.Substring(range.LastIndexOf('!') + 1).Replace("$", "").Trim().ToUpper();
            string[] ends = text.Split(':');
            if (ends.Length == 2 && Regex.IsMatch(text, "^[A-Z]{1,3}:[A-Z]{1,3}$"))
            {
                // Whole columns span rows 1 to 1048576, and whole rows span columns 1 to 16384,
                // the last row and column of a worksheet. "A:C" gives {1,1,3,1048576}; "3:5" gives
                // {1,3,16384,5}.
                return Box(FromStringToInt(ends[0]), 1, FromStringToInt(ends[1]), 1048576);
            }
            if (ends.Length == 2 && Regex.IsMatch(text, "^[0-9]+:[0-9]+$"))
            {
                return Box(1, int.Parse(ends[0]), 16384, int.Parse(ends[1]));
            }
            // Otherwise the first and last A1 tokens set the corners: "C5:A1" gives {1,1,3,5} once
            // Box orders them, and "B2" gives {2,2,2,2}. Text with no token gives null.
            List<int[]> cells = Regex.Matches(text, "[A-Z]{1,3}[0-9]+").Cast<Match>().Select(m => ParseCell(m.Value)).ToList();
            if (cells.Count == 0)
            {
                return null;
            }
            return Box(cells.First()[0], cells.First()[1], cells.Last()[0], cells.Last()[1]);
        }

        private static int[] Box(int col1, int row1, int col2, int row2)
        {
            // The result always has col1 <= col2 and row1 <= row2, which Overlaps and the
            // containment test rely on.
            return new[] { Math.Min(col1, col2), Math.Min(row1, row2), Math.Max(col1, col2), Math.Max(row1, row2) };
        }

        private static bool Overlaps(int[] a, int[] b)
        {
            // Bounds are inclusive on both axes, so boxes that share one cell overlap: {1,1,2,2}
            // and {2,2,3,3} meet at B2.
            return a[0] <= b[2] && b[0] <= a[2] && a[1] <= b[3] && b[1] <= a[3];
        }

        /// <summary>
        /// 单个单元格（例如"B5"或"$AA$10"）的{列号, 行号}，不是单个单元格时返回null
        /// </summary>
        private static int[] ParseCell(string cellReference)
        {
            // The pattern is anchored: one to three letters, then digits, after $ removal and
            // upper-casing. "A1:B2" and "1A" give null.
            Match m = Regex.Match((cellReference ?? "").Replace("$", "").Trim().ToUpper(), "^([A-Z]{1,3})([0-9]+)$");
            if (!m.Success)
            {
                return null;
            }
            return new[] { FromStringToInt(m.Groups[1].Value), int.Parse(m.Groups[2].Value) };
        }

        private static string ColumnName(int column)
        {
            string name = "";
            // Reverses FromStringToInt: 28 gives "B" from 27 % 26, then 27 / 26 = 1 gives "A", so
            // the result is "AB". Zero or less gives "".
            for (; column > 0; column = (column - 1) / 26)
            {
                name = (char)('A' + (column - 1) % 26) + name;
            }
            return name;
        }

        #endregion
    }
}
