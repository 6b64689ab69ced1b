/*
 * Tests the shared reading and checking rules end to end through small workbooks built for each
 * test. Book writes the sheets and optionally edits the first worksheet's XML in a writable
 * session, which is saved when it closes. It then reopens the file read-only and keeps that
 * document in docs. Assertions run on the JSON objects the readers and checks return, usually
 * flattened by Values into one space-separated string. Dispose closes every kept document before
 * deleting the folder, because open packages still hold their files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Excel.Tests
{
    /// <summary>
    /// The rules of Excel.Common, reached through the readers and checks that use them.
    /// </summary>
    public class CommonTests : IDisposable
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so each test writes into its own
        /// folder; paths are built as dir + name, so this value is used directly as a path prefix.
        /// </summary>
        readonly string dir = Workbooks.NewFolder();
        /// <summary>
        /// Read-only documents handed out by Book stay open for the whole test, because the readers
        /// take them by ref; Dispose closes them.
        /// </summary>
        readonly List<SpreadsheetDocument> docs = new List<SpreadsheetDocument>();

        public void Dispose()
        {
            // Documents are closed first so that the recursive delete below does not meet files
            // that are still open.
            docs.ForEach(d => d.Dispose());
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Writes the sheets, lets edit change the first one, and opens the workbook read-only.
        /// </summary>
        SpreadsheetDocument Book(string name, Action<WorkbookPart, Worksheet> edit, params KeyValuePair<string, Dictionary<string, string>>[] sheets)
        {
            Workbooks.Write(dir + name, sheets);
            // The writable session must close before the read-only reopen; disposing it saves the
            // edits, and without the using block the second Open would see the file without them.
            using (var doc = SpreadsheetDocument.Open(dir + name, true))
            {
                // edit is optional and sees only the first worksheet part enumerated, so every
                // test that edits builds a single sheet.
                edit?.Invoke(doc.WorkbookPart, doc.WorkbookPart.WorksheetParts.First().Worksheet);
            }
            // The read-only copy is registered before being returned, so Dispose can close it even
            // if an assertion fails.
            docs.Add(SpreadsheetDocument.Open(dir + name, false));
            return docs.Last();
        }

        /// <summary>
        /// Property values are joined in insertion order, so a reader's result over A1:B1 compares
        /// as "valueA1 valueB1".
        /// </summary>
        static string Values(JObject o) => string.Join(" ", o.PropertyValues());

        [Fact]
        public void Score_MissingOrEmptyFile_GivesTheOpenDocMessage()
        {
            // The same empty folder serves as user, source and answer folder; no workbook exists
            // yet, so the reply carries the not-found message and a score of 0.
            JObject missing = JObject.Parse(new Worker().Score(2004, 154601, dir, dir, dir));
            Assert.Contains("未找到\"WPS表格.xlsx\"文件", (string)missing["WrongInfo"].Single());
            Assert.Equal(0.0, (double)missing["Score"]);

            // A zero-byte file now exists under the expected name, which must give the separate
            // empty-file message rather than the not-found one.
            File.WriteAllBytes(dir + "WPS表格.xlsx", new byte[0]);
            JObject empty = JObject.Parse(new Worker().Score(2004, 154601, dir, dir, dir));
            Assert.Equal("\"WPS表格.xlsx\"为空文件，请操作后再次评分！", (string)empty["WrongInfo"].Single());
        }

        [Fact]
        public void GetCellContent_SelectsSheetByNameElseOrder_ExpandsRowByRowWithDollarsLongColumnsAndLists()
        {
            var doc = Book("Excel.xlsx", null, Workbooks.Sheet("一", "A1", "first"),
                Workbooks.Sheet("二", "A1", "second", "B1", "b1", "A2", "a2", "B2", "b2", "Z1", "z1", "AA1", "aa1", "AB1", "ab1"));

            // An empty sheet name falls back to the order argument 2, the sheet 二. Ranges expand
            // row by row: A1:B2 gives A1, B1, A2, B2. The dollars are dropped, and $Z$1:$AB$1 runs
            // from Z into two-letter columns as Z1, AA1, AB1.
            Assert.Equal("second b1 a2 b2 z1 aa1 ab1", Values(GetPrs.GetCellContent(ref doc, "", "A1:B2 $Z$1:$AB$1", 2)));
            // A sheet name that exists takes precedence over the order argument, so "二" is read
            // even though the order given is 1.
            Assert.Equal("second", Values(GetPrs.GetCellContent(ref doc, "二", "A1", 1)));
            // An unknown name with no order argument finds no sheet and yields an object without
            // properties.
            Assert.False(GetPrs.GetCellContent(ref doc, "三", "A1").HasValues);
        }

        [Fact]
        public void GetCellConditionalFormattingRuleExtras_TakesTheBlockWhoseRangesContainTheWholeSqref()
        {
            // Builds one conditional-formatting block with a single rule of the given type,
            // covering a space-separated list of ranges.
            Func<string, ConditionalFormatValues, ConditionalFormatting> cf = (sqref, type) => new ConditionalFormatting(
                new ConditionalFormattingRule { Type = type, Priority = 1 }) { SequenceOfReferences = new ListValue<StringValue> { InnerText = sqref } };
            var doc = Book("Excel.xlsx", (wb, ws) => ws.Append(cf("A1:A24", ConditionalFormatValues.CellIs), cf("B2:C5 D3:D94", ConditionalFormatValues.Expression)),
                Workbooks.Sheet("表"));
            Func<string, string> typeOf = sqref => (string)GetPrs.GetCellConditionalFormattingRuleExtras(ref doc, "表", sqref, false)["type"];

            // A5 lies inside A1:A24, so the first block's rule is found.
            Assert.Equal("cellIs", typeOf("A5"));
            // Dollars are ignored, and D10:D20 lies wholly inside D3:D94, the second range of the
            // second block.
            Assert.Equal("expression", typeOf("$D$10:$D$20"));
            // A20:A30 runs past A24, so no block contains the whole reference and no type is
            // returned.
            Assert.Null(typeOf("A20:A30"));
            // Without the range test the reference text must not run on into a longer cell name.
            Assert.Null(GetPrs.GetCellConditionalFormattingRuleExtras(ref doc, "表", "D9", false, false, false)["type"]);
        }

        [Fact]
        public void Checks_MoveSharedFormulasWithDollarsToTheRow_CompareNestedValuesPerCell_AndTwoEmptyAsEqual()
        {
            // Builds a row holding a single G cell with the given formula; the cells carry no
            // values.
            Func<uint, CellFormula, Row> g = (row, f) => new Row(new Cell { CellReference = "G" + row, CellFormula = f }) { RowIndex = row };
            // The two formulas differ only in their relative rows: $C3 becomes $C5 and G3 becomes
            // G5. $G$3 and G$24 keep their rows, because a $ fixes the row.
            string g3 = "SUM($C3:$F3)+RANK(G3,$G$3:G$24)+LOG10(2)", g5 = "SUM($C5:$F5)+RANK(G5,$G$3:G$24)+LOG10(2)";
            // G3 is the master of shared formula 0 over G3:G5, and G4 and G5 carry only the shared
            // index, with no formula text.
            var user = Book("user.xlsx", (wb, ws) => ws.GetFirstChild<SheetData>().Append(
                g(3, new CellFormula(g3) { FormulaType = CellFormulaValues.Shared, Reference = "G3:G5", SharedIndex = 0 }),
                g(4, new CellFormula { FormulaType = CellFormulaValues.Shared, SharedIndex = 0 }),
                g(5, new CellFormula { FormulaType = CellFormulaValues.Shared, SharedIndex = 0 })), Workbooks.Sheet("表"));
            // The answer spells every formula out; G4 holds a shorter formula than the user's
            // shared one expands to.
            var answer = Book("answer.xlsx", (wb, ws) => ws.GetFirstChild<SheetData>().Append(
                g(3, new CellFormula(g3)), g(4, new CellFormula("SUM($C4:$F4)")), g(5, new CellFormula(g5))), Workbooks.Sheet("表"));

            JObject check = CheckPrs.CheckCellValueAndFormula(ref user, ref answer, "表", "G4:G5");
            // G5 is two rows below the master, so moving each relative row of g3 down by 2
            // reproduces g5 exactly.
            Assert.Equal(g5, (string)check["user"]["G5"]["formula"]);
            // The user's G4 expands to SUM($C4:$F4)+RANK(G4,$G$3:G$24)+LOG10(2), which is not the
            // answer's SUM($C4:$F4).
            Assert.False((bool)check["result"]["G4"]);
            Assert.True((bool)check["result"]["G5"]);
            // G4 has no style in either workbook, so comparing its empty properties with empty
            // properties counts as a match.
            Assert.True((bool)CheckPrs.CheckCellProperties(ref user, ref answer, "无", new List<string>(), "G4")["result"]["result"]);
        }

        [Fact]
        public void Readers_TakeOmittedOptionalAttributesAsDefaults_InsteadOfThrowing()
        {
            // A page setup without orientation, a built-in heading style without alignment and an
            // "equals" custom filter (no operator attribute) are what office programs write by default.
            var doc = Book("Excel.xlsx", (wb, ws) =>
            {
                // The filter names only a value for column 1 and the page setup names only the
                // paper size; the readers have to supply the missing attributes.
                ws.Append(new AutoFilter(new FilterColumn(new CustomFilters(new CustomFilter { Val = "二班" })) { ColumnId = 1 }) { Reference = "A1:B3" },
                    new PageSetup { PaperSize = 9 });
                // The style 标题 1 points at cell style format 1, which points at font 1, so reading
                // its font follows two indexes.
                wb.AddNewPart<WorkbookStylesPart>().Stylesheet = new Stylesheet(
                    new Fonts(new Font(), new Font(new Bold(), new FontSize { Val = 15 }, new FontName { Val = "微软雅黑" })),
                    new CellStyleFormats(new CellFormat { NumberFormatId = 0, FontId = 0, FillId = 0, BorderId = 0 },
                        new CellFormat { NumberFormatId = 0, FontId = 1, FillId = 0, BorderId = 0 }),
                    new CellStyles(new CellStyle { Name = "常规", FormatId = 0, BuiltinId = 0 }, new CellStyle { Name = "标题 1", FormatId = 1, BuiltinId = 16 }));
            }, Workbooks.Sheet("名单", "A1", "学号", "B1", "班级", "B2", "二班", "B3", "一班"));

            // With no orientation attribute, the page reads as portrait.
            Assert.Equal("portrait", (string)GetPrs.GetSheetDirection(ref doc, "名单")["pageOrientation"]);
            Assert.Equal("微软雅黑", (string)GetPrs.GetSheetTitleStyle(ref doc, "名单", "标题 1")["Font-fontName "]);
            // Only column 1 is asked for, and an equals filter gives val1 with no operator key.
            Assert.Equal("{\"val1\":\"二班\"}", GetPrs.GetSheetFilters(ref doc, "名单", true, new List<int> { 1 }).ToString(Newtonsoft.Json.Formatting.None));
        }

        [Fact]
        public void GetCellBorder_BorderZeroIsNoBorder()
        {
            // Cell formats of plain styled cells (here: centred) point at border 0, the empty default.
            var doc = Book("Excel.xlsx", (wb, ws) =>
            {
                // Border 0 is empty and border 1 has a thin left edge. Cell format 1 centres text
                // on border 0, and cell format 2 uses border 1.
                wb.AddNewPart<WorkbookStylesPart>().Stylesheet = new Stylesheet(new Fonts(new Font()), new Fills(new Fill()),
                    new Borders(new Border(), new Border(new LeftBorder { Style = BorderStyleValues.Thin })),
                    new CellFormats(new CellFormat(), new CellFormat(new Alignment { Horizontal = HorizontalAlignmentValues.Center }) { BorderId = 0, ApplyAlignment = true },
                        new CellFormat { BorderId = 1, ApplyBorder = true }));
                // A2 uses style 1, which points at border 0, and must read as noBorder.
                ws.Descendants<Cell>().First(c => c.CellReference == "A2").StyleIndex = 1;
                // B2 uses style 2, which points at border 1, and must read as hasBorder.
                ws.Descendants<Cell>().First(c => c.CellReference == "B2").StyleIndex = 2;
            }, Workbooks.Sheet("表", "A2", "a", "B2", "b"));

            Assert.Equal("noBorder hasBorder", Values(GetPrs.GetCellBorder(ref doc, "表", "A2:B2")));
        }

        [Fact]
        public void GetCellFormula_ShiftsSharedFormulaRowsByTheOffset_AlsoInLongColumns()
        {
            Func<string, uint, CellFormula, Row> cell = (col, row, f) => new Row(new Cell { CellReference = col + row, CellFormula = f }) { RowIndex = row };
            Func<uint, CellFormula> shared = si => new CellFormula { FormulaType = CellFormulaValues.Shared, SharedIndex = si };
            // C3 is the master of shared formula 0 over C3:C5, and AA7 is the master of shared
            // formula 1 over AA7:AA8.
            var doc = Book("Excel.xlsx", (wb, ws) => ws.GetFirstChild<SheetData>().Append(
                cell("C", 3, new CellFormula("C2+B3") { FormulaType = CellFormulaValues.Shared, Reference = "C3:C5", SharedIndex = 0 }),
                cell("C", 4, shared(0)), cell("C", 5, shared(0)),
                cell("AA", 7, new CellFormula("Z7*2") { FormulaType = CellFormulaValues.Shared, Reference = "AA7:AA8", SharedIndex = 1 }),
                cell("AA", 8, shared(1))), Workbooks.Sheet("表"));

            // Each row below the master shifts every relative row by the same offset. C4 is one
            // row down, so C2+B3 becomes C3+B4; C5 is two rows down and gives C4+B5.
            Assert.Equal("C2+B3 C3+B4 C4+B5", Values(GetPrs.GetCellFormula(ref doc, "表", "C3:C5")));
            // Column letters past Z still parse, so the AA8 follower turns Z7*2 into Z8*2.
            Assert.Equal("Z7*2 Z8*2", Values(GetPrs.GetCellFormula(ref doc, "表", "AA7:AA8")));
        }

        [Fact]
        public void CheckCellFormula_MovesEachAcceptedReferenceByTheRowOffset_NotIntoALongerReference()
        {
            Func<uint, string, Row> cell = (row, f) => new Row(new Cell { CellReference = "C" + row, CellFormula = new CellFormula(f) }) { RowIndex = row };
            // C3's formula is C2's formula moved down one row.
            var doc = Book("Excel.xlsx", (wb, ws) => ws.GetFirstChild<SheetData>().Append(cell(2, "A2+A3+A20"), cell(3, "A3+A4+A21")), Workbooks.Sheet("表"));

            // The accepted answer is written for C2. Moved by one row for C3, A2 becomes A3 while
            // A20 becomes A21; replacing the text "A2" inside "A20" would instead give A30 and
            // fail C3.
            Assert.Equal("True True", Values((JObject)CheckPrs.CheckCellFormula(ref doc, "表", "C2:C3", new JArray("A2+A3+A20"))["result"]));
        }

        [Fact]
        public void GetSheetDataValidation_TakesTheRuleOfTheNamedCells_NotOfALongerCellName()
        {
            // Builds one validation rule of the given type, with a constant first formula, over a
            // space-separated reference list.
            Func<string, DataValidationValues, DataValidation> dv = (sqref, type) => new DataValidation(new Formula1("1")) { Type = type, SequenceOfReferences = new ListValue<StringValue> { InnerText = sqref } };
            // The A10 rule comes before the A1 rule, so a prefix match on "A1" would find the
            // decimal rule first.
            var doc = Book("Excel.xlsx", (wb, ws) => ws.Append(new DataValidations(
                dv("A10", DataValidationValues.Decimal), dv("A1", DataValidationValues.Whole), dv("J2:J20", DataValidationValues.List))), Workbooks.Sheet("表"));
            Func<string, string> typeOf = sqref => (string)GetPrs.GetSheetDataValidation(ref doc, "表", sqref)["type"];

            // A1 must take the whole-number rule even though A10 starts with the same text.
            Assert.Equal("whole", typeOf("A1"));
            // Question 143429 asks for the rule of J2:J20 by its last cell J20.
            Assert.Equal("list", typeOf("J20"));
        }

        [Fact]
        public void GetCellFontColor_NamesPlainBlackAndWhite_GivesOtherThemeColoursAsTintedRgb()
        {
            // Graders compare font colours with "黑色" (CheckCellFontColor IsChanged) and "白色".
            // Accent 1 (4472C4) 40% lighter: HLS (218.4°, 51.8%, 52.0%), L = 0.518 * 0.6 + 0.4 = 0.711, which is 8FAADC.
            var doc = Book("Excel.xlsx", (wb, ws) =>
            {
                // Four fonts use theme colours 1, 0, 5 and 4 in that order, and only theme 4
                // carries a tint.
                var fonts = new[] { 1, 0, 5, 4 }.Select(theme => new Font(new Color { Theme = (uint)theme, Tint = theme == 4 ? 0.39997558519241921 : 0 }));
                // Cell format i uses font i, so style 0 gives theme 1, and so on up to style 3,
                // which gives tinted theme 4.
                wb.AddNewPart<WorkbookStylesPart>().Stylesheet = new Stylesheet(new Fonts(fonts), new CellFormats(Enumerable.Range(0, 4).Select(i => new CellFormat { FontId = (uint)i })));
                uint style = 0;
                // The cells are enumerated in document order, so A1 to D1 get styles 0 to 3.
                foreach (Cell cell in ws.Descendants<Cell>()) cell.StyleIndex = style++;
            }, Workbooks.Sheet("表", "A1", "a", "B1", "b", "C1", "c", "D1", "d"));

            // Theme 1 reads as 黑色 and theme 0 as 白色. Untinted theme 5 is given as opaque RGB, and
            // tinted theme 4 as the lightened 8FAADC worked out above.
            Assert.Equal("黑色 白色 #FFED7D31 #FF8FAADC", Values(GetPrs.GetCellFontColor(ref doc, "表", "A1:D1")));
        }
    }
}
