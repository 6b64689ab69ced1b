/*
 * Runs Worker.Score end to end and asserts on its JSON reply: the total Score, the WrongInfo
 * lines, OpenDocErrors and the per-point entries under data. Each test writes only the sheets and
 * cells that a question's checks read, into separate answer and user folders. Often the same
 * workbook goes into both folders and only the user copy differs, so a named point is lost. The
 * tests of Availability, Check and DoWork pass both accepted and rejected ids.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using Xunit;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;

namespace Excel.Tests
{
    public class WorkerTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets three fresh folders; source is never written, so every question
        /// is graded with an empty source folder.
        /// </summary>
        readonly string answer = Workbooks.NewFolder(), user = Workbooks.NewFolder(), source = Workbooks.NewFolder();

        public void Dispose()
        {
            // No documents are kept open across a test, so the folders can be deleted directly.
            foreach (string dir in new[] { answer, user, source }) Directory.Delete(dir, true);
        }

        // Question 154601 grades WPS表格.xlsx: sheets 成绩排序, 成绩表 and 成绩筛选.
        static void Write154601(string dir, string b1)
        {
            // b1 is the only cell that differs between the answer and user copies; the filter
            // criteria and headings are the same in both.
            Workbooks.Write(dir + "WPS表格.xlsx",
                Workbooks.Sheet("成绩排序", "A1", "班级", "A2", "一班", "A3", "二班"),
                Workbooks.Sheet("成绩表", "A1", "学号", "C1", "班级"),
                Workbooks.Sheet("成绩筛选", "A1", "班级", "A2", "二班", "A3", "六班", "B1", b1, "B2", ">=95", "B3", ">=95", "A6", "学号"));
        }

        [Fact]
        public void Score_FullMarksAgainstItself_AndLosesThePointOfAChangedCell()
        {
            Write154601(answer, "高等数学");
            var worker = new Worker();

            // Grading the answer folder against itself must give full marks, and the reply then
            // has no WrongInfo key at all.
            JObject same = JObject.Parse(worker.Score(2004, 154601, answer, source, answer));
            Assert.Equal(100.0, (double)same["Score"]);
            Assert.Null(same["WrongInfo"]);

            Write154601(user, "线性代数");
            JObject changed = JObject.Parse(worker.Score(2004, 154601, user, source, answer));
            // Only B1 differs, so only point 1.3.5 is lost: 100 − 95 means it is worth 5.
            Assert.Equal(95.0, (double)changed["Score"]);
            Assert.Equal(new[] { "(1.3.5) 当前“成绩筛选”工作表中B1单元格输入的文字为“线性代数”" }, changed["WrongInfo"].ToObject<string[]>());
        }

        // The user's workbook differs from the answer in one cell that the point's message names.
        [Theory]
        [InlineData(139737, "Excel.xlsx", "品名", "B1", "品牌", "商品名称", "“品名”表中“B1”单元格内容未修改为“品牌”。")]
        [InlineData(156433, "ET.xlsx", "平安银行数据分析", "G9", "1250", "1520", "(4.4.6) 当前“平安银行数据分析”工作表中，F2:I15区域单元格的值应与参考答案一致")]
        public void Score_LosesThePointOfAWrongCellInItsRange(int id, string file, string sheet, string cell, string right, string wrong, string line)
        {
            // The answer and user workbooks differ only in the one cell given.
            Workbooks.Write(answer + file, Workbooks.Sheet(sheet, "F2", "行标签", cell, right));
            Workbooks.Write(user + file, Workbooks.Sheet(sheet, "F2", "行标签", cell, wrong));
            var worker = new Worker();

            JObject same = JObject.Parse(worker.Score(2004, id, answer, source, answer));
            JObject changed = JObject.Parse(worker.Score(2004, id, user, source, answer));
            // A fully correct reply may omit WrongInfo, so a missing list is treated as empty.
            Assert.DoesNotContain(line, same["WrongInfo"]?.ToObject<string[]>() ?? new string[0]);
            // For 156433, G9 lies inside F2:I15, so its changed value must report the range
            // message.
            Assert.Contains(line, changed["WrongInfo"].ToObject<string[]>());
        }

        // 155016: 2.10 asks to rename Sheet1, 3.6 to rename Sheet2 to 产品销售情况表.
        [Fact]
        public void Score_155016_GradesTheSheet2RenameApartFromSheet1()
        {
            // The answer renames both sheets, while the user renames only the second; the reply
            // must blame 2.10 and not 3.6.
            Workbooks.Write(answer + "Excel.xlsx", Workbooks.Sheet("某单位人员工资统计表", "A1", "姓名"), Workbooks.Sheet("产品销售情况表", "A1", "产品"));
            Workbooks.Write(user + "Excel.xlsx", Workbooks.Sheet("Sheet1", "A1", "姓名"), Workbooks.Sheet("产品销售情况表", "A1", "产品"));

            string[] wrong = JObject.Parse(new Worker().Score(2004, 155016, user, source, answer))["WrongInfo"].ToObject<string[]>();
            Assert.Contains("(2.10) 当前未将工作表Sheet1重命名为“某单位人员工资统计表”(需将该点完成后才能检测到前面的操作)", wrong);
            Assert.DoesNotContain("(3.6) 当前未将工作表Sheet2重命名为“产品销售情况表”(需将该点完成后才能检测到前面的操作)", wrong);
        }

        // 154604: J3:J94 must hold formulas (point 1.4, 40 of 100), like I3:I94.
        [Fact]
        public void Score_154604_TypedValuesInPlaceOfFormulasLosePoint14()
        {
            Workbooks.Write(answer + "WPS表格.xlsx", Workbooks.Sheet("全部统计结果", "J2", "报告奖金", "J3", "800"));
            Workbooks.Write(user + "WPS表格.xlsx", Workbooks.Sheet("全部统计结果", "J2", "报告奖金", "J3", "800"));
            // Only the answer's J3 gets a formula, which is saved when the writable document
            // closes, so the user's typed 800 matches in value but not in kind.
            using (var doc = SpreadsheetDocument.Open(answer + "WPS表格.xlsx", true))
                doc.WorkbookPart.WorksheetParts.First().Worksheet.Descendants<Cell>().Single(c => c.CellReference == "J3").CellFormula = new CellFormula("IF(H3>=3,800,0)");

            JObject reply = JObject.Parse(new Worker().Score(2004, 154604, user, source, answer));
            // Point 1.4 is worth 40, so losing it leaves 100 − 40 = 60.
            Assert.Equal(60.0, (double)reply["Score"]);
            Assert.Equal(new[] { "(1.4) 当前J3:J94区域单元格的值与参考答案不一致" }, reply["WrongInfo"].ToObject<string[]>());
        }

        // 155027: a missing user file still gives a reply with a score and the open error.
        [Fact]
        public void Score_155027_MissingUserFileRepliesWithScoreAndError()
        {
            // Only the answer folder gets a workbook; the user folder stays empty.
            Workbooks.Write(answer + "Excel.xlsx", Workbooks.Sheet("员工销售情况表", "A1", "员工"));

            JObject reply = JObject.Parse(new Worker().Score(2004, 155027, user, source, answer));
            Assert.Equal(0.0, (double)reply["Score"]);
            Assert.StartsWith("未找到\"Excel.xlsx\"文件", (string)reply["OpenDocErrors"][0]);
        }

        // 143452: with two value fields the pivot at A6 gets the Values field (index -2) on an axis.
        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void Score_143452_ReadsAPivotWithTwoValueFields(bool valuesOnRows)
        {
            // Both folders get the same pivot, so the compared point must match in full.
            foreach (string dir in new[] { answer, user })
            {
                Workbooks.Write(dir + "ET.xlsx", Workbooks.Sheet("工资数据分析", "A6", "行标签"));
                using (var doc = SpreadsheetDocument.Open(dir + "ET.xlsx", true))
                {
                    // The pivot part hangs under the first sheet's part, and the location below
                    // puts it at A6:C8.
                    var pivot = doc.WorkbookPart.WorksheetParts.First().AddNewPart<PivotTablePart>();
                    var values = new Field { Index = -2 };
                    // One row field with one item and two data fields. The Values field goes
                    // either after field 0 on the rows or alone on the columns, depending on
                    // valuesOnRows.
                    pivot.PivotTableDefinition = new PivotTableDefinition(
                        new Location { Reference = "A6:C8", FirstHeaderRow = 1, FirstDataRow = 2, FirstDataColumn = 1 },
                        new PivotFields(new PivotField(new Items(new Item { Index = 0 })) { Axis = PivotTableAxisValues.AxisRow }, new PivotField { DataField = true }, new PivotField { DataField = true }),
                        valuesOnRows ? new RowFields(new Field { Index = 0 }, values) : new RowFields(new Field { Index = 0 }),
                        valuesOnRows ? null : new ColumnFields(values)) { Name = "数据透视表1", CacheId = 1, DataCaption = "值" };
                    // The cache definition hangs under the pivot part and names three cache
                    // fields, one for each pivot field in order.
                    pivot.AddNewPart<PivotTableCacheDefinitionPart>().PivotCacheDefinition = new PivotCacheDefinition(
                        new CacheSource(new WorksheetSource { Reference = "A1:C2", Sheet = "9月" }) { Type = SourceValues.Worksheet },
                        new CacheFields(new CacheField(new SharedItems(new StringItem { Val = "张三" })) { Name = "姓名" },
                            new CacheField(new SharedItems()) { Name = "基本工资" }, new CacheField(new SharedItems()) { Name = "奖金" }));
                }
            }

            File.SetLastWriteTime(user + "ET.xlsx", DateTime.Now.AddMinutes(1)); // 143452 skips a file never saved after it was made
            JObject reply = JObject.Parse(new Worker().Score(2004, 143452, user, source, answer));
            // In both layouts point 5.1.2 must be granted its full 0.4.
            Assert.Contains(reply["data"], point => (string)point["id"] == "5.1.2" && (double)point["user_score"] == 0.4);
        }

        // 141388 2.4 asks for a sheet background picture, 142555 5.2.3 for a texture fill of the chart.
        [Theory]
        [InlineData(141388, "行政区划代码", "2.4")]
        [InlineData(142555, "销售情况统计", "5.2.3")]
        public void Score_LosesThePointOfAMissingBackgroundPictureOrTextureFill(int id, string sheet, string point)
        {
            foreach (string dir in new[] { answer, user })
            {
                Workbooks.Write(dir + "Excel.xlsx", Workbooks.Sheet(sheet, "A1", "名称"));
                using (var doc = SpreadsheetDocument.Open(dir + "Excel.xlsx", true))
                {
                    var part = doc.WorkbookPart.WorksheetParts.First();
                    // SheetProperties has to be the first child of the worksheet in schema order,
                    // so it is inserted at index 0 rather than appended.
                    part.Worksheet.InsertAt(new SheetProperties(new TabColor { Rgb = "FF7030A0" }), 0);
                    // Both copies get the same chart with a left value axis shown in thousands, so
                    // only the fill and the picture differ.
                    var chart = part.AddNewPart<DrawingsPart>().AddNewPart<ChartPart>();
                    chart.ChartSpace = new C.ChartSpace(new C.Chart(new C.PlotArea(new C.ValueAxis(new C.AxisPosition { Val = C.AxisPositionValues.Left },
                        new C.DisplayUnits(new C.BuiltInUnit { Val = C.BuiltInUnitValues.Thousands })))));
                    // The user copy stops here, without the texture fill and the background
                    // picture.
                    if (dir == user) continue;
                    // A blip fill with a tile element is a tiled texture fill for the chart space.
                    chart.ChartSpace.Append(new C.ShapeProperties(new A.BlipFill(new A.Blip(), new A.Tile())));
                    var png = new MemoryStream();
                    // An 8-by-8 blank bitmap saved as PNG is enough image data for the background
                    // picture.
                    new System.Drawing.Bitmap(8, 8).Save(png, System.Drawing.Imaging.ImageFormat.Png);
                    png.Position = 0;
                    var picture = part.AddImagePart(ImagePartType.Png);
                    picture.FeedData(png);
                    // The sheet's picture element refers to the image part by its relationship id,
                    // which sets the sheet background.
                    part.Worksheet.Append(new Picture { Id = part.GetIdOfPart(picture) });
                }
            }

            JObject reply = JObject.Parse(new Worker().Score(2004, id, user, source, answer));
            // The user lacks the required item, so the point is scored 0.
            Assert.Contains(reply["data"], p => (string)p["id"] == point && (double)p["user_score"] == 0);
        }

        [Fact]
        public void UnknownId_AnswersInsteadOfThrowing()
        {
            var worker = new Worker();
            // Availability answers "available" for a known question id and "unavailable" for an
            // unknown one, without throwing.
            Assert.Equal("available", worker.Availability(2004, 154601));
            Assert.Equal("unavailable", worker.Availability(2004, 999999));
            // Scoring an unknown id still returns JSON, with a not-supported message as the first
            // WrongInfo line.
            Assert.Equal("该题暂不支持评分！", (string)JObject.Parse(worker.Score(2004, 999999, "/", "/", "/"))["WrongInfo"][0]);
            // 143673 has no Check: the failure still answers JSON.
            Assert.Equal("Object reference not set to an instance of an object", (string)JObject.Parse(worker.Score(2004, 143673, "/", "/", "/"))["WrongInfo"][0]);
        }

        [Fact]
        public void Check_AllowsOnlyListedExamsOfSubject2004()
        {
            var worker = new Worker();
            // With 2004 as the first argument, 1 is accepted and 4 is refused; with 2005, even 1
            // is refused.
            Assert.Equal("available", worker.Check(2004, 1));
            Assert.Equal("unavailable", worker.Check(2004, 4));
            Assert.Equal("unavailable", worker.Check(2005, 1));
        }

        [Fact]
        public void DoWork_ReturnsEmptyObject()
        {
            // DoWork returns an empty JSON object whatever folders it is given.
            Assert.Equal("{}", new Worker().DoWork(2004, 1, "/", "/", "/"));
        }
    }
}
