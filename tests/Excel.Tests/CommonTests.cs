using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Excel.Tests
{
    public class CommonTests : IDisposable
    {
        readonly string dir = Workbooks.NewFolder();

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OpenDoc_MissingOrEmptyFile_GivesMessageAndNoDocument()
        {
            SpreadsheetDocument doc = null;

            var missing = Common.OpenDoc(dir, "Excel.xlsx", ref doc);
            Assert.Contains("未找到\"Excel.xlsx\"文件", missing.Single());
            Assert.Null(doc);

            File.WriteAllBytes(dir + "Excel.xlsx", new byte[0]);
            var empty = Common.OpenDoc(dir, "Excel.xlsx", ref doc);
            Assert.Equal("\"Excel.xlsx\"为空文件，请操作后再次评分！", empty.Single());
            Assert.Null(doc);
        }

        [Fact]
        public void GetCellReferences_ExpandsRowByRow_WithDollarsLongColumnsAndLists()
        {
            Assert.Equal(new[] { "A1", "B1", "A2", "B2" }, Common.GetCellReferences("A1:B2"));
            Assert.Equal(new[] { "Z1", "AA1", "AB1" }, Common.GetCellReferences("$Z$1:$AB$1"));
            Assert.Equal(new[] { "A1", "C3", "C4" }, Common.GetLongReferences("A1 C3:C4"));
        }

        [Fact]
        public void GetWorksheet_SelectsByName_ByOrderOnlyWithoutName_AndNullWhenMissing()
        {
            string path = dir + "Excel.xlsx";
            Workbooks.Write(path, Workbooks.Sheet("一", "A1", "first"), Workbooks.Sheet("二", "A1", "second"));
            using (var opened = SpreadsheetDocument.Open(path, false))
            {
                var doc = opened;
                Assert.Equal("second", Text(ref doc, Common.GetWorksheet(ref doc, "二", 1)));
                Assert.Equal("second", Text(ref doc, Common.GetWorksheet(ref doc, "", 2)));
                Assert.Null(Common.GetWorksheet(ref doc, "三"));
                Assert.Null(Common.GetCell(ref doc, "三", "A1"));
                Assert.Equal("", Common.GetCellText(ref doc, "一", "B9"));
            }
        }

        static string Text(ref SpreadsheetDocument doc, DocumentFormat.OpenXml.Spreadsheet.Worksheet ws)
        {
            var cell = Common.GetCell(ref ws, "A1");
            return Common.GetSharedStrings(ref doc, int.Parse(cell.CellValue.Text));
        }

        [Fact]
        public void RangeTests_ContainmentAndOverlap()
        {
            Assert.True(Common.isInRangess("A1:A24", "A5"));
            Assert.False(Common.isInRangess("A1:A24", "B5"));
            Assert.True(Common.isInRangess("B2:C5 D3:D94", "$D$10:$D$20"));
            Assert.False(Common.isInRangess("C3:C50", "C3:C94"));
            Assert.True(Common.isInRange("C3:C50", "C3:C94"));
            Assert.False(Common.isInRange("A1:B2 D1", "C1:C9"));
        }

        [Fact]
        public void GetCellReferenceOfFormula_GivesTheReferencesWhoseRowFollowsAFill()
        {
            // GetPrs.GetCellFormula moves these to the cell's row when it reads a shared formula.
            Assert.Equal(new[] { "C3", "F3", "G3" }, Common.GetCellReferenceOfFormula("SUM($C3:$F3)+RANK(G3,$G$3:G$24)+LOG10(2)"));
        }

        [Fact]
        public void GetThemeColor_NamesPlainBlackAndWhite_GivesOtherColoursAsRgb()
        {
            // Graders compare font colours with "黑色" (CheckCellFontColor IsChanged) and "白色".
            Assert.Equal("黑色", Common.GetThemeColor(1, 0));
            Assert.Equal("白色", Common.GetThemeColor(0, 0));
            Assert.Equal("#FFED7D31", Common.GetThemeColor(5, 0));
            Assert.StartsWith("#FF", Common.GetThemeColor(1, 0.5));
        }

        [Fact]
        public void Equals_ComparesNestedValuesPerKey_AndTwoEmptyObjectsAsTrue()
        {
            var user = JObject.Parse("{\"G3\":{\"value\":\"10\",\"formula\":\"SUM(C3:F3)\"},\"G4\":{\"value\":\"12\",\"formula\":\"SUM(C4:F4)\"}}");
            var answer = JObject.Parse("{\"G3\":{\"value\":\"10\",\"formula\":\"SUM(C3:F3)\"},\"G4\":{\"value\":\"12\",\"formula\":\"\"}}");
            var result = new JObject();

            Assert.False(Common.Equals(user, answer, ref result));
            Assert.True((bool)result["G3"]);
            Assert.False((bool)result["G4"]);

            var empty = new JObject();
            Assert.True(Common.Equals(new JObject(), new JObject(), ref empty));
            Assert.True((bool)empty["result"]);
        }
    }
}
