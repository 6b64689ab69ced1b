using System;
using System.IO;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Xunit;
using W = DocumentFormat.OpenXml.Wordprocessing;
using S = DocumentFormat.OpenXml.Spreadsheet;
using P = DocumentFormat.OpenXml.Presentation;
using A = DocumentFormat.OpenXml.Drawing;

namespace ZalbeTo.Tests
{
    public class WorkerTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "zalbeto-" + Guid.NewGuid().ToString("N")) + "/";

        public WorkerTests() { Directory.CreateDirectory(dir); }
        public void Dispose() { Directory.Delete(dir, true); }

        static string Rules(string file, string rules)
        {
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
                pres.Presentation = new P.Presentation(new P.SlideIdList(new P.SlideId { Id = 256, RelationshipId = pres.GetIdOfPart(slide) }));
            }
            string rules = Rules("a.pptx",
                "{\"key\":\"slideTitle\",\"score\":3,\"wrongInfo\":\"标题错误\",\"slideOrder\":1,\"title\":\"我的标题\"}," +
                "{\"key\":\"slideCount\",\"score\":1,\"wrongInfo\":\"幻灯片数量不是2\",\"type\":0,\"count\":2}");

            Assert.Equal("{\"score\":3.0,\"wrongInfo\":[\"幻灯片数量不是2\"]}", new Worker().DoWork(2, rules, dir));
        }

        [Fact]
        public void Connect_AnswersOnlyTheHostKey()
        {
            Assert.Equal("v1.0.0", new Worker().Connect("tongkao"));
            Assert.Equal("wrong key!", new Worker().Connect("other"));
        }

        [Fact]
        public void EmptyRules_AreNotGraded()
        {
            Assert.Equal("{\"score\":0,\"wrongInfo\":[\"该题暂不支持评分!\"]}", new Worker().DoWork(0, "", dir));
        }

        [Fact]
        public void MissingFile_IsReportedAndScoresNothing()
        {
            string rules = Rules("none.xlsx", "{\"key\":\"cellValue\",\"score\":2,\"wrongInfo\":\"A1错误\",\"sheetOrder\":1,\"range\":\"A1\",\"value\":\"x\"}");

            Assert.Equal("{\"score\":0.0,\"wrongInfo\":[\"文件“" + dir + "none.xlsx”不存在；\"]}", new Worker().DoWork(1, rules, dir));
        }
    }
}
