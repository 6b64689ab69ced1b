/*
 * Tests the Worker's DoWork and Connect replies. DoWork takes a JSON rules string that names files
 * in a folder and lists weighted rules for each file. Each test writes small Word, Excel or
 * PowerPoint packages into a fresh temporary folder and passes type 0, 1 or 2, paired with .docx,
 * .xlsx and .pptx. It then compares the whole reply: the summed score of passing rules and a
 * wrongInfo array of failing rules' messages. The folder keeps a trailing slash, because files are
 * named by concatenation and expected messages embed the path the same way.
 */
using System;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;
using S = DocumentFormat.OpenXml.Spreadsheet;
using P = DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;

namespace ZalbeTo.Tests
{
    public class WorkerTests : IDisposable
    {
        /// <summary>
        /// A GUID names a folder for each instance. Every dir + name path, and the folder paths
        /// quoted in the expected messages, rely on the "/" suffix.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "zalbeto-" + Guid.NewGuid().ToString("N")) + "/";

        public WorkerTests() { Directory.CreateDirectory(dir); }
        /// <summary>
        /// Deletes the folder with every package and text file the test wrote.
        /// </summary>
        public void Dispose() { Directory.Delete(dir, true); }

        static string Rules(string file, string rules)
        {
            // Wraps one file's rules in a one-element array. Nothing is escaped, so file and rules
            // must already be valid JSON fragments.
            return "[{\"file\":\"" + file + "\",\"rules\":[" + rules + "]}]";
        }

        [Fact]
        public void Word_PassesBorderAndTextBoxRules_ReportsFailedAlignment()
        {
            // A paragraph at 1.5 lines with a red left border, a text box named the way Word names it, "文本框 1", rotated 90°,
            // and a header holding the "Page Numbers (Top of Page)" building block with a centred text box.
            using (var doc = WordprocessingDocument.Create(dir + "a.docx", WordprocessingDocumentType.Document))
            {
                var main = doc.AddMainDocumentPart();
                // pageNumbersType must equal this docPartGallery value. The anchor inside it is
                // aligned center relative to the margin, which the align rule checks.
                main.AddNewPart<HeaderPart>().Header = new W.Header(
                    "<w:hdr xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\">" +
                    "<w:sdt><w:sdtPr><w:docPartObj><w:docPartGallery w:val=\"Page Numbers (Top of Page)\"/></w:docPartObj></w:sdtPr><w:sdtContent><w:p><w:r><w:drawing>" +
                    "<wp:anchor><wp:positionH relativeFrom=\"margin\"><wp:align>center</wp:align></wp:positionH></wp:anchor></w:drawing></w:r></w:p></w:sdtContent></w:sdt></w:hdr>");
                main.Document = new W.Document(new W.Body(
                    new W.Paragraph(
                        new W.ParagraphProperties(new W.ParagraphBorders(new W.LeftBorder { Val = W.BorderValues.Single, Color = "FF0000" }),
                            new W.SpacingBetweenLines { Line = "360" }),
                        new W.Run(new W.Text("边框段落"))),
                    new W.Paragraph(new W.Run(new W.Drawing(
                        "<w:drawing xmlns:w=\"http://schemas.openxmlformats.org/wordprocessingml/2006/main\" xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:wps=\"http://schemas.microsoft.com/office/word/2010/wordprocessingShape\">" +
                        "<wp:anchor><wp:docPr id=\"1\" name=\"文本框 1\"/><a:graphic><a:graphicData uri=\"http://schemas.microsoft.com/office/word/2010/wordprocessingShape\">" +
                        "<wps:wsp><wps:spPr><a:xfrm rot=\"5400000\"/></wps:spPr></wps:wsp></a:graphicData></a:graphic></wp:anchor></w:drawing>")))));
            }
            // The rules are worth 2, 1, 8, 16 and 4, a total of 31. Paragraph 1 sets no
            // justification, so only the alignment rule fails: 31 − 4 = 27.
            string rules = Rules("a.docx",
                "{\"key\":\"paragraphBorder\",\"score\":2,\"wrongInfo\":\"边框颜色错误\",\"paraKey\":\"边框段落\",\"type\":0,\"borderColor\":\"FF0000\"}," +
                "{\"key\":\"boxRotate\",\"score\":1,\"wrongInfo\":\"文本框未旋转\",\"value\":\"5400000\"}," +
                "{\"key\":\"lineSpace\",\"score\":8,\"wrongInfo\":\"第1段不是1.5倍行距\",\"paraOrder\":1,\"value\":\"1.5\"}," +
                "{\"key\":\"pageNumbers\",\"score\":16,\"wrongInfo\":\"页码未居中\",\"pageNumbersType\":\"Page Numbers (Top of Page)\",\"align\":\"center\"}," +
                "{\"key\":\"paragraph\",\"score\":4,\"wrongInfo\":\"第1段未居中\",\"paraOrder\":1,\"type\":0,\"value\":\"center\"}");

            Assert.Equal("{\"score\":27.0,\"wrongInfo\":[\"第1段未居中\"]}", new Worker().DoWork(0, rules, dir));
        }

        [Fact]
        public void Excel_PassesSharedStringCell_ReportsWrongNumber()
        {
            using (var doc = SpreadsheetDocument.Create(dir + "a.xlsx", SpreadsheetDocumentType.Workbook))
            {
                var wb = doc.AddWorkbookPart();
                var ws = wb.AddNewPart<WorksheetPart>();
                ws.Worksheet = new S.Worksheet(new S.SheetData(
                    new S.Row(new S.Cell { CellReference = "A1", DataType = S.CellValues.SharedString, CellValue = new S.CellValue("0") }) { RowIndex = 1 },
                    new S.Row(new S.Cell { CellReference = "B3", CellValue = new S.CellValue("100") }) { RowIndex = 3 }));
                wb.AddNewPart<SharedStringTablePart>().SharedStringTable = new S.SharedStringTable(new S.SharedStringItem(new S.Text("姓名")));
                wb.Workbook = new S.Workbook(new S.Sheets(new S.Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1, Name = "Sheet1" }));
            }
            string rules = Rules("a.xlsx",
                "{\"key\":\"cellValue\",\"score\":2,\"wrongInfo\":\"A1错误\",\"sheetOrder\":1,\"range\":\"A1\",\"value\":\"姓名\"}," +
                "{\"key\":\"cellValue\",\"score\":3,\"wrongInfo\":\"B3错误\",\"sheetOrder\":1,\"range\":\"B3\",\"value\":\"99\"}");

            // A1 passes for 2 points. B3's 100 is not 99, so that rule's 3 points are lost.
            Assert.Equal("{\"score\":2.0,\"wrongInfo\":[\"B3错误\"]}", new Worker().DoWork(1, rules, dir));
        }

        [Fact]
        public void Ppt_PassesSlideTitle_ReportsWrongSlideCount()
        {
            using (var doc = PresentationDocument.Create(dir + "a.pptx", PresentationDocumentType.Presentation))
            {
                var pres = doc.AddPresentationPart();
                var slide = pres.AddNewPart<SlidePart>();
                slide.Slide = new P.Slide(new P.CommonSlideData(new P.ShapeTree(new P.Shape(
                    new P.NonVisualShapeProperties(new P.NonVisualDrawingProperties { Id = 2, Name = "标题 1" },
                        new P.NonVisualShapeDrawingProperties(), new P.ApplicationNonVisualDrawingProperties()),
                    new P.ShapeProperties(),
                    new P.TextBody(new A.BodyProperties(), new A.Paragraph(new A.Run(new A.Text("我的标题"))))))));
                // The id list holds one slide; 256 is the lowest slide id the format allows.
                pres.Presentation = new P.Presentation(new P.SlideIdList(new P.SlideId { Id = 256, RelationshipId = pres.GetIdOfPart(slide) }));
            }
            string rules = Rules("a.pptx",
                "{\"key\":\"slideTitle\",\"score\":3,\"wrongInfo\":\"标题错误\",\"slideOrder\":1,\"title\":\"我的标题\"}," +
                "{\"key\":\"slideCount\",\"score\":1,\"wrongInfo\":\"幻灯片数量不是2\",\"type\":0,\"count\":2}");

            // The title rule passes for 3 points. One slide is not the 2 that slideCount asks for,
            // so its 1 point is lost.
            Assert.Equal("{\"score\":3.0,\"wrongInfo\":[\"幻灯片数量不是2\"]}", new Worker().DoWork(2, rules, dir));
        }

        [Fact]
        public void Word_FirstSectionRangeEndsAndLaterParagraphs_AreGraded()
        {
            // One section with centred paragraph 1 (after-spacing 1 line), two "关键" paragraphs of which only the second
            // has the 黑体 font, "删除词" still in paragraph 4, and columns without a separator line.
            using (var doc = WordprocessingDocument.Create(dir + "a.docx", WordprocessingDocumentType.Document))
            {
                var main = doc.AddMainDocumentPart();
                main.AddNewPart<StyleDefinitionsPart>().Styles = new W.Styles(
                    new W.Style(new W.StyleName { Val = "Normal" }) { Type = W.StyleValues.Paragraph, StyleId = "a" });
                // AfterLines counts hundredths of a line, so 100 is 1 line, inside the rule's
                // 50;100 span.
                main.Document = new W.Document(new W.Body(
                    new W.Paragraph(new W.ParagraphProperties(new W.SpacingBetweenLines { AfterLines = 100 },
                        new W.Justification { Val = W.JustificationValues.Center }), new W.Run(new W.Text("第一节标题"))),
                    new W.Paragraph(new W.Run(new W.RunProperties(new W.RunFonts { Ascii = "Arial" }), new W.Text("正文关键"))),
                    new W.Paragraph(new W.Run(new W.RunProperties(new W.RunFonts { EastAsia = "黑体" }), new W.Text("正文关键"))),
                    new W.Paragraph(new W.Run(new W.Text("删除词"))),
                    new W.SectionProperties(new W.Columns { Space = "425" })));
            }
            // The scores 1, 2, 4, 8, 16 and 32 are powers of two, so the total pins the passing
            // set. 47 = 1 + 2 + 4 + 8 + 32, which is every rule except sectionText, since 删除词
            // remains.
            string rules = Rules("a.docx",
                "{\"key\":\"paragraph\",\"score\":1,\"wrongInfo\":\"第1节第1段未居中\",\"paraOrder\":1,\"type\":0,\"value\":\"center\",\"sectionOrder\":1}," +
                "{\"key\":\"textContent\",\"score\":2,\"wrongInfo\":\"第1节第1段文字错误\",\"paraOrder\":1,\"text\":\"第一节标题\",\"sectionOrder\":1}," +
                "{\"key\":\"paragraphEx\",\"score\":4,\"wrongInfo\":\"段后不在0.5到1行\",\"paraKey\":\"第一节标题\",\"type\":1,\"compare\":4,\"value1\":\"50;100\"}," +
                "{\"key\":\"fontEx\",\"score\":8,\"wrongInfo\":\"关键段落不是黑体\",\"paraKey\":\"关键\",\"type\":0,\"compare\":0,\"value1\":\"黑体\"}," +
                "{\"key\":\"sectionText\",\"score\":16,\"wrongInfo\":\"删除词未删除\",\"sectionOrder\":1,\"text\":\"删除词\",\"type\":1}," +
                "{\"key\":\"textColumn\",\"score\":32,\"wrongInfo\":\"分栏线错误\",\"sectionOrder\":1,\"type\":1,\"value\":\"0\"}");

            Assert.Equal("{\"score\":47.0,\"wrongInfo\":[\"删除词未删除\"]}", new Worker().DoWork(0, rules, dir));
        }

        [Fact]
        public void Word_ChartData_FindsCellsWhenTheBlankCornerCellIsOmitted()
        {
            // The chart's data sheet leaves out A1, as Excel does for the blank corner of a chart table.
            var xlsx = new MemoryStream();
            using (var book = SpreadsheetDocument.Create(xlsx, SpreadsheetDocumentType.Workbook))
            {
                var wb = book.AddWorkbookPart();
                var ws = wb.AddNewPart<WorksheetPart>();
                ws.Worksheet = new S.Worksheet(new S.SheetData(
                    new S.Row(new S.Cell { CellReference = "B1", DataType = S.CellValues.String, CellValue = new S.CellValue("销售额") }) { RowIndex = 1 },
                    new S.Row(new S.Cell { CellReference = "A2", DataType = S.CellValues.String, CellValue = new S.CellValue("一月") },
                        new S.Cell { CellReference = "B2", CellValue = new S.CellValue("120") }) { RowIndex = 2 }));
                wb.Workbook = new S.Workbook(new S.Sheets(new S.Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1, Name = "Sheet1" }));
            }
            using (var doc = WordprocessingDocument.Create(dir + "a.docx", WordprocessingDocumentType.Document))
            {
                var main = doc.AddMainDocumentPart();
                main.Document = new W.Document(new W.Body(new W.Paragraph()));
                var chart = main.AddNewPart<ChartPart>();
                chart.ChartSpace = new C.ChartSpace();
                // The spreadsheet is saved into the stream when its package is disposed. Rewinding
                // lets FeedData copy it from the start.
                xlsx.Position = 0;
                // The stream is attached under the chart part as an embedded xlsx package;
                // chartOrder 1 and sheetOrder 1 address its first sheet.
                chart.AddEmbeddedPackagePart(EmbeddedPackagePartType.Xlsx).FeedData(xlsx);
            }
            string rules = Rules("a.docx",
                "{\"key\":\"chartData\",\"score\":2,\"wrongInfo\":\"B1错误\",\"chartOrder\":1,\"sheetOrder\":1,\"range\":\"B1\",\"value\":\"销售额\"}," +
                "{\"key\":\"chartData\",\"score\":4,\"wrongInfo\":\"B2错误\",\"chartOrder\":1,\"sheetOrder\":1,\"range\":\"B2\",\"value\":\"130\"}");

            // B1 is still found although row 1 has no A1 cell. B2 holds 120 where 130 is asked,
            // costing 4 points.
            Assert.Equal("{\"score\":2.0,\"wrongInfo\":[\"B2错误\"]}", new Worker().DoWork(0, rules, dir));
        }

        [Fact]
        public void Word_CellBorder_ComparesTheTableEdgeWhenTheCellHasNone()
        {
            using (var doc = WordprocessingDocument.Create(dir + "a.docx", WordprocessingDocumentType.Document))
            {
                // The cell carries no borders of its own; only the table's top border is set,
                // single at size 12.
                doc.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Table(
                    new W.TableProperties(new W.TableBorders(new W.TopBorder { Val = W.BorderValues.Single, Size = 12 })),
                    new W.TableRow(new W.TableCell(new W.Paragraph())))));
            }
            string rules = Rules("a.docx",
                "{\"key\":\"cellBorder\",\"score\":1,\"wrongInfo\":\"上边框尺寸错误\",\"tableOrder\":1,\"rowOrder\":1,\"colOrder\":1,\"side\":0,\"type\":6,\"value1\":\"12\"}," +
                "{\"key\":\"cellBorder\",\"score\":2,\"wrongInfo\":\"上边框类型错误\",\"tableOrder\":1,\"rowOrder\":1,\"colOrder\":1,\"side\":0,\"type\":7,\"value1\":\"single\"}");

            // Both rules pass from the table edge (1 + 2 = 3), with an empty wrongInfo array.
            Assert.Equal("{\"score\":3.0,\"wrongInfo\":[]}", new Worker().DoWork(0, rules, dir));
        }

        // A rule with an empty wrongInfo adds no line when its check fails, but a check that throws adds an empty one.
        [Theory]
        [InlineData("\"key\":\"checkStylesByParagraphText\",\"paragraphText\":\"标题\",\"leftIndentation\":\"0.5\"")]
        [InlineData("\"key\":\"checkStylesByParagraphText\",\"paragraphText\":\"标题\",\"rightIndentation\":\"0.5\"")]
        [InlineData("\"key\":\"checkStylesByParagraphText\",\"paragraphText\":\"标题\",\"spacingBeforeLines\":\"50\"")]
        [InlineData("\"key\":\"checkStylesByParagraphText\",\"paragraphText\":\"标题\",\"spacingAfterLines\":\"50\"")]
        [InlineData("\"key\":\"styleChange\",\"style\":\"heading 2\",\"type\":0,\"value1\":\"黑体\"")]
        [InlineData("\"key\":\"styleChange\",\"style\":\"heading 2\",\"type\":4,\"value1\":\"FFFF00\"")]
        [InlineData("\"key\":\"checkStylesByName\",\"styleName\":\"heading 2\",\"fontSize\":\"28\"")]
        [InlineData("\"key\":\"checkStylesByName\",\"styleName\":\"heading 2\",\"fontEastAsia\":\"黑体\"")]
        public void Word_ValueThatTheParagraphOrStyleLeavesUnset_FailsTheCheck(string rule)
        {
            // Heading 2 sets neither fonts, size nor shading, nor does Normal it is based on; the paragraph sets
            // only a line spacing and a first-line indent.
            using (var doc = WordprocessingDocument.Create(dir + "a.docx", WordprocessingDocumentType.Document))
            {
                var main = doc.AddMainDocumentPart();
                main.AddNewPart<StyleDefinitionsPart>().Styles = new W.Styles(
                    new W.Style(new W.StyleName { Val = "Normal" }) { Type = W.StyleValues.Paragraph, StyleId = "a" },
                    new W.Style(new W.StyleName { Val = "heading 2" }, new W.BasedOn { Val = "a" }) { Type = W.StyleValues.Paragraph, StyleId = "2" });
                main.Document = new W.Document(new W.Body(new W.Paragraph(
                    new W.ParagraphProperties(new W.ParagraphStyleId { Val = "2" }, new W.SpacingBetweenLines { Line = "360" }, new W.Indentation { FirstLine = "480" }),
                    new W.Run(new W.Text("标题")))));
            }

            // Every rule has score 1 and an empty wrongInfo. An empty array, not one holding "",
            // shows that each check returned a failure rather than throwing.
            Assert.Equal("{\"score\":0.0,\"wrongInfo\":[]}", new Worker().DoWork(0, Rules("a.docx", "{\"score\":1,\"wrongInfo\":\"\"," + rule + "}"), dir));
        }

        [Fact]
        public void FileThatIsNotAPackage_IsReportedAndLaterFilesAreGraded()
        {
            using (var doc = WordprocessingDocument.Create(dir + "b.docx", WordprocessingDocumentType.Document))
            {
                doc.AddMainDocumentPart().Document = new W.Document(new W.Body(new W.Paragraph(new W.Run(new W.Text("正文")))));
            }
            using (var doc = SpreadsheetDocument.Create(dir + "b.xlsx", SpreadsheetDocumentType.Workbook))
            {
                var wb = doc.AddWorkbookPart();
                var ws = wb.AddNewPart<WorksheetPart>();
                ws.Worksheet = new S.Worksheet(new S.SheetData(new S.Row(new S.Cell { CellReference = "A1", CellValue = new S.CellValue("5") }) { RowIndex = 1 }));
                wb.Workbook = new S.Workbook(new S.Sheets(new S.Sheet { Id = wb.GetIdOfPart(ws), SheetId = 1, Name = "Sheet1" }));
            }
            using (var doc = PresentationDocument.Create(dir + "b.pptx", PresentationDocumentType.Presentation))
            {
                // An empty slide list gives a count of 0, which the slideCount rule asks for.
                doc.AddPresentationPart().Presentation = new P.Presentation(new P.SlideIdList());
            }
            string[] exts = { "docx", "xlsx", "pptx" };
            string[] rules = {
                "{\"key\":\"textContent\",\"score\":3,\"wrongInfo\":\"正文错误\",\"paraOrder\":1,\"text\":\"正文\"}",
                "{\"key\":\"cellValue\",\"score\":3,\"wrongInfo\":\"A1错误\",\"sheetOrder\":1,\"range\":\"A1\",\"value\":\"5\"}",
                "{\"key\":\"slideCount\",\"score\":3,\"wrongInfo\":\"幻灯片数量错误\",\"type\":0,\"count\":0}" };
            // For each type, the a file is plain text under an Office name and cannot be read as a
            // package. The b file's rule still earns its 3.0.
            for (int type = 0; type < 3; type++)
            {
                // A text file saved under an Office name, before a good file in the same rules string.
                File.WriteAllText(dir + "a." + exts[type], "hello");
                string json = "[{\"file\":\"a." + exts[type] + "\",\"rules\":[" + rules[type] + "]},{\"file\":\"b." + exts[type] + "\",\"rules\":[" + rules[type] + "]}]";

                string reply = new Worker().DoWork(type, json, dir);

                // StartsWith is used because only the text up to 读取失败 is pinned.
                Assert.StartsWith("{\"score\":3.0,\"wrongInfo\":[\"文件“" + dir + "a." + exts[type] + "”读取失败", reply);
            }
        }

        [Fact]
        public void Connect_AnswersOnlyTheHostKey()
        {
            // Only this exact key receives the version string; any other key gets "wrong key!".
            Assert.Equal("v1.0.0", new Worker().Connect("tongkao"));
            Assert.Equal("wrong key!", new Worker().Connect("other"));
        }

        [Fact]
        public void EmptyRules_AreNotGraded()
        {
            // Empty rules give a score written as 0, without the .0 that graded replies carry, and
            // the string comparison pins that format.
            Assert.Equal("{\"score\":0,\"wrongInfo\":[\"该题暂不支持评分!\"]}", new Worker().DoWork(0, "", dir));
        }

        [Fact]
        public void MissingFile_IsReportedAndScoresNothing()
        {
            string rules = Rules("none.xlsx", "{\"key\":\"cellValue\",\"score\":2,\"wrongInfo\":\"A1错误\",\"sheetOrder\":1,\"range\":\"A1\",\"value\":\"x\"}");

            // The missing file costs its 2 points and is named by its full folder path, followed
            // by 不存在 and a full-width semicolon.
            Assert.Equal("{\"score\":0.0,\"wrongInfo\":[\"文件“" + dir + "none.xlsx”不存在；\"]}", new Worker().DoWork(1, rules, dir));
        }
    }
}
