using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Excel.Tests
{
    /// <summary>
    /// Builds small workbooks for the tests: sheets of text cells (shared strings), written in the
    /// order given, in a fresh temp folder per test.
    /// </summary>
    public static class Workbooks
    {
        public static string NewFolder()
        {
            string dir = Path.Combine(Path.GetTempPath(), "excel-tests-" + Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            return dir;
        }

        /// <summary>
        /// sheets: sheet name -> (cell reference -> text).
        /// </summary>
        public static void Write(string path, params KeyValuePair<string, Dictionary<string, string>>[] sheets)
        {
            using (var doc = SpreadsheetDocument.Create(path, SpreadsheetDocumentType.Workbook))
            {
                var wb = doc.AddWorkbookPart();
                wb.Workbook = new Workbook(new Sheets());
                var strings = new List<string>();
                uint id = 1;
                foreach (var sheet in sheets)
                {
                    var data = new SheetData();
                    foreach (var row in sheet.Value.GroupBy(c => uint.Parse(new string(c.Key.Where(char.IsDigit).ToArray()))).OrderBy(g => g.Key))
                    {
                        var r = new Row { RowIndex = row.Key };
                        foreach (var cell in row)
                        {
                            if (!strings.Contains(cell.Value)) strings.Add(cell.Value);
                            r.Append(new Cell { CellReference = cell.Key, DataType = CellValues.SharedString, CellValue = new CellValue(strings.IndexOf(cell.Value).ToString()) });
                        }
                        data.Append(r);
                    }
                    var part = wb.AddNewPart<WorksheetPart>();
                    part.Worksheet = new Worksheet(data);
                    wb.Workbook.Sheets.Append(new Sheet { Name = sheet.Key, SheetId = id++, Id = wb.GetIdOfPart(part) });
                }
                wb.AddNewPart<SharedStringTablePart>().SharedStringTable =
                    new SharedStringTable(strings.Select(s => new SharedStringItem(new Text(s))));
            }
        }

        public static KeyValuePair<string, Dictionary<string, string>> Sheet(string name, params string[] refAndText)
        {
            var cells = new Dictionary<string, string>();
            for (int i = 0; i < refAndText.Length; i += 2) cells[refAndText[i]] = refAndText[i + 1];
            return new KeyValuePair<string, Dictionary<string, string>>(name, cells);
        }
    }
}
