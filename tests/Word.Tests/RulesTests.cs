/*
 * Drives the word-processing helpers and the Worker against documents written into a temporary
 * folder for each test instance. The areas covered are file rejection messages, attribute
 * harvesting with unit conversion, and header and footer lookup by section. Field-code extraction,
 * page counting, table cell comparison, several single scoring points and comparisons compiled at
 * run time are covered too. Small builders each produce the minimal document one check needs.
 * Score is called with user and answer subfolders of the root, and the point under test is picked
 * from the data array by id.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using Xunit;
using Wp = DocumentFormat.OpenXml.Drawing.Wordprocessing;
using M = DocumentFormat.OpenXml.Math;

namespace Word.Tests
{
    /// <summary>
    /// Rules the grading rests on: opening the candidate's file, the key names values are read
    /// under and their units, and comparisons compiled at run time.
    /// </summary>
    public class RulesTests : IDisposable
    {
        /// <summary>
        /// Ends with a separator so file names and subfolders can be concatenated directly.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "WordRules_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public RulesTests()
        {
            Directory.CreateDirectory(root);
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        [Theory]
        [InlineData("missing", "未找到\"Word.docx\"文件")]
        [InlineData("empty", "\"Word.docx\"为空文件")]
        [InlineData("unedited", "\"Word.docx\"未操作")]
        public void Open_RejectsMissingEmptyAndUneditedFiles(string kind, string error)
        {
            // Each kind prepares the folder differently. For missing nothing is written, for empty
            // a zero-byte file, and for unedited Docs.Create with edited set to false.
            if (kind == "empty") File.WriteAllBytes(root + "Word.docx", new byte[0]);
            if (kind == "unedited") Docs.Create(root, "Word.docx", edited: false);
            WordprocessingDocument doc = null;
            JArray errors = new JArray();

            // In all three cases Open returns false, leaves doc null and adds exactly one message
            // to errors.
            Assert.False(Common.Open(root, "Word.docx", ref doc, ref errors, true));
            Assert.Null(doc);
            // Messages are matched by their opening text only.
            Assert.StartsWith(error, (string)errors.Single());
        }

        [Fact]
        public void GetChildAttributes_NamesKeysByElementPathAndConvertsUnits()
        {
            // The width and margin are in twentieths of a point and come back in centimetres.
            // 11906 / 1440 × 2.54 ≈ 21.0, and 1814 / 1440 × 2.54 ≈ 3.2.
            var sectPr = new SectionProperties(new PageSize { Width = 11906U }, new PageMargin { Left = 1814U });
            var lvlPPr = new PreviousParagraphProperties(new Indentation { Left = "420", Hanging = "420" });
            JObject values = new JObject(), numbering = new JObject();

            // With an empty list, the attributes of both children are recorded under
            // element_attribute names such as pgSz_w and pgMar_left.
            Common.GetChildAttributes(sectPr, new List<string>(), ref values);
            // With a list and parent_ele set to numbering, only the listed key is kept, with the
            // numbering prefix, and Hanging is dropped.
            Common.GetChildAttributes(lvlPPr, new List<string> { "numbering_ind_left" }, ref numbering, ele_level: 1, parent_ele: "numbering");

            Assert.Equal("21", (string)values["pgSz_w"]);
            Assert.Equal("3.2", (string)values["pgMar_left"]);
            Assert.Equal(new[] { "numbering_ind_left" }, numbering.Properties().Select(p => p.Name));
        }

        [Fact]
        public void Score143061_ComparesTheLabelWidthInRawEmu()
        {
            // 4680360 and 4680000 EMU both round to 13 cm; point 4.1.5 reads them unrounded.
            Label("user", 4680360);
            // The two widths differ by 360 EMU, which is 0.001 cm.
            Label("answer", 4680000);

            // The user and answer folders each hold WPS文字2.docx written by Label.
            JToken point = JObject.Parse(new Worker().Score(0, 143061, root + "user/", root, root + "answer/"))["data"].Single(p => (string)p["id"] == "4.1.5");

            // The user's width is reported as the raw EMU number, and the small difference is
            // enough to mark the point WRONG.
            Assert.Equal("4680360", (string)point["user"]["extent_cx"]);
            Assert.Equal("WRONG", (string)point["status"]);
        }

        /// <summary>WPS文字2.docx with one inline drawing of the given width.</summary>
        void Label(string dir, long cx)
        {
            // Creates the subfolder under root. The document holds one drawing with only an
            // extent, and is saved when the using block disposes it.
            using (var doc = WordprocessingDocument.Create(Directory.CreateDirectory(root + dir).FullName + "/WPS文字2.docx", WordprocessingDocumentType.Document))
                doc.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(new Run(new Drawing(new Wp.Inline(new Wp.Extent { Cx = cx, Cy = 1260000L }))))));
        }

        [Fact]
        public void GetHeaderAndFooter_TakeTheSectionThatTheParagraphItselfEnds()
        {
            // "封面" carries the break that ends section 1; "正文" lies in the last section.
            string path = root + "sections.docx";
            using (var doc = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                var main = doc.AddMainDocumentPart();
                // The first paragraph's own sectPr closes section 1, and the body-level sectPr at
                // the end describes the last section. Each section gets its own header and footer
                // parts.
                main.Document = new Document(new Body(
                    new Paragraph(new ParagraphProperties(Section(main, "封面")), new Run(new Text("封面"))),
                    new Paragraph(new Run(new Text("正文"))),
                    Section(main, "正文")));
            }
            using (var doc = WordprocessingDocument.Open(path, false))
            {
                var d = doc;
                // The header returned is that of the section containing the paragraph with this
                // text. For 封面 that is the section its own sectPr ends.
                Assert.Equal("封面页眉", Common.GetHeader(ref d, "封面").InnerText);
                Assert.Equal("封面页脚", Common.GetFooter(ref d, "封面").InnerText);
                Assert.Equal("正文页眉", Common.GetHeader(ref d, "正文").InnerText);
            }
        }

        static SectionProperties Section(MainDocumentPart main, string name)
        {
            // Each call adds a new header part and footer part whose text carries the name, so
            // sections can be told apart by InnerText. Both references use the default type and
            // the part's relationship id.
            var header = main.AddNewPart<HeaderPart>();
            header.Header = new Header(new Paragraph(new Run(new Text(name + "页眉"))));
            var footer = main.AddNewPart<FooterPart>();
            footer.Footer = new Footer(new Paragraph(new Run(new Text(name + "页脚"))));
            return new SectionProperties(
                new HeaderReference { Type = HeaderFooterValues.Default, Id = main.GetIdOfPart(header) },
                new FooterReference { Type = HeaderFooterValues.Default, Id = main.GetIdOfPart(footer) });
        }

        [Fact]
        public void GetParagraphFieldCodes_PassesOverTheRunsOfAnEquation()
        {
            // A math run holding x comes before the field. The expected result is only the field
            // instruction text, with its surrounding spaces kept.
            var p = new Paragraph(new M.OfficeMath(new M.Run(new M.Text("x"))), new Run(new FieldChar { FieldCharType = FieldCharValues.Begin }),
                new Run(new FieldCode(" MERGEFIELD 性别 ")), new Run(new FieldChar { FieldCharType = FieldCharValues.End }));

            Assert.Equal(" MERGEFIELD 性别 ", Common.GetParagraphFieldCodes(p));
        }

        [Fact]
        public void GetPageCounts_CountsAManualPageBreakOnceAndNoLineBreak()
        {
            // Word marks the page that a manual page break starts with a rendered page break too.
            using (var doc = WordprocessingDocument.Create(root + "pages.docx", WordprocessingDocumentType.Document))
            {
                // The plain Break is a line break and adds no page. The page break and the
                // LastRenderedPageBreak after it mark the same page boundary, so the count is 2,
                // not 3.
                doc.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(new Run(new Text("一"), new Break(), new Text("二"), new Break { Type = BreakValues.Page })),
                    new Paragraph(new Run(new LastRenderedPageBreak(), new Text("三")))));
                var d = doc;
                Assert.Equal(2, (int)GetPrs.GetPageCounts(ref d)["pageCounts"]);
            }
        }

        [Fact]
        public void CheckTableRowData_FailsAnEmptyCellAgainstAnsweredText()
        {
            // 141421 3.2.x and 139730 read table rows this way: an empty cell is not the answer's text.
            WordprocessingDocument user = Table("user", ""), answer = Table("answer", "单位名称");
            try
            {
                // The result is keyed by cell position counting from 1. Cell 1 fails because the
                // user's cell is empty against 单位名称, and cell 2 passes because both hold 电话.
                JObject result = (JObject)CheckPrs.CheckTableRowData(ref user, ref answer, "", 1, 1)["result"];
                Assert.False((bool)result["1"]);
                Assert.True((bool)result["2"]);
            }
            finally
            {
                // Both documents were created without using blocks, so they are disposed here even
                // when an assertion throws.
                user.Dispose();
                answer.Dispose();
            }
        }

        WordprocessingDocument Table(string name, string text)
        {
            // Returned still open, and the caller disposes it. It holds a one-row table of two
            // cells, the first holding the given text and the second 电话.
            var doc = WordprocessingDocument.Create(root + name + ".docx", WordprocessingDocumentType.Document);
            doc.AddMainDocumentPart().Document = new Document(new Body(new Table(new TableRow(
                new TableCell(new Paragraph(new Run(new Text(text)))), new TableCell(new Paragraph(new Run(new Text("电话"))))))));
            return doc;
        }

        [Theory]
        [InlineData("48", "CORRECT")]
        [InlineData("21", "WRONG")]
        public void Score142630_PassesTheTitleOnlyWhenEnlarged(string size, string status)
        {
            // Point 2.3: the title "请柬" must be larger than the default 10.5 pt; the answer's is 22 pt.
            Invitation("answer", "44");
            // FontSize is in half-points. 48 is 24 pt and passes, while 21 is 10.5 pt, the default
            // size, and fails.
            Invitation("user", size);

            JToken point = JObject.Parse(new Worker().Score(0, 142630, root + "user/", root, root + "answer/"))["data"].Single(p => (string)p["id"] == "2.3");

            Assert.Equal(status, (string)point["status"]);
        }

        void Invitation(string dir, string size)
        {
            // Adds an empty styles part next to the document, and the title run sets its size
            // directly.
            using (var doc = WordprocessingDocument.Create(Directory.CreateDirectory(root + dir).FullName + "/请柬1.docx", WordprocessingDocumentType.Document))
            {
                var main = doc.AddMainDocumentPart();
                main.AddNewPart<StyleDefinitionsPart>().Styles = new Styles();
                main.Document = new Document(new Body(new Paragraph(new Run(new RunProperties(new FontSize { Val = size }), new Text("请柬")))));
            }
        }

        [Fact]
        public void Score142525_PassesAFullPageRectangleAlignedToThePageEdge()
        {
            // Point 2.2: a page-relative, left-aligned rectangle of A4 size fills the page as the
            // answer's centred one does.
            Rectangle("answer", "<wp:align>center</wp:align>");
            // The user's rectangle differs from the answer's only in its horizontal alignment,
            // left instead of centre.
            Rectangle("user", "<wp:align>left</wp:align>");

            JToken point = JObject.Parse(new Worker().Score(0, 142525, root + "user/", root, root + "answer/"))["data"].Single(p => (string)p["id"] == "2.2");

            Assert.Equal("CORRECT", (string)point["status"]);
        }

        void Rectangle(string dir, string horizontal)
        {
            using (var doc = WordprocessingDocument.Create(Directory.CreateDirectory(root + dir).FullName + "/WORD.docx", WordprocessingDocumentType.Document))
            {
                // 7560000 by 10692000 EMU is 21 by 29.7 cm, the same as the 11906 by 16838 twip
                // page below. Placed relative to the page at vertical offset 0, it covers the page
                // under either alignment.
                var anchor = new Wp.Anchor("<wp:anchor xmlns:wp=\"http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:wps=\"http://schemas.microsoft.com/office/word/2010/wordprocessingShape\" distT=\"0\" distB=\"0\" distL=\"0\" distR=\"0\" simplePos=\"0\" relativeHeight=\"1\" behindDoc=\"1\" locked=\"0\" layoutInCell=\"1\" allowOverlap=\"1\">"
                    + "<wp:simplePos x=\"0\" y=\"0\"/><wp:positionH relativeFrom=\"page\">" + horizontal + "</wp:positionH>"
                    + "<wp:positionV relativeFrom=\"page\"><wp:posOffset>0</wp:posOffset></wp:positionV><wp:extent cx=\"7560000\" cy=\"10692000\"/><wp:wrapNone/><wp:docPr id=\"1\" name=\"矩形 1\"/>"
                    + "<a:graphic><a:graphicData uri=\"http://schemas.microsoft.com/office/word/2010/wordprocessingShape\"><wps:wsp><wps:spPr><a:prstGeom prst=\"rect\"><a:avLst/></a:prstGeom>"
                    + "<a:solidFill><a:srgbClr val=\"FFC000\"/></a:solidFill></wps:spPr><wps:bodyPr/></wps:wsp></a:graphicData></a:graphic></wp:anchor>");
                doc.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(new Run(new Drawing(anchor))),
                    new SectionProperties(new PageSize { Width = 11906U, Height = 16838U })));
            }
        }

        [Fact]
        public void CustomCompare_CompilesAtRunTimeFromAnotherFolder()
        {
            // The working directory is moved to the temporary root while the snippet compiles. It
            // is put back in finally so later tests see the original.
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = root;
            try
            {
                JObject result = new JObject();
                // The snippet refers to user_values, ref_values, result and Common. Since 44 > 32,
                // result["sz"] becomes true.
                Common.CustomCompare(new JObject { { "sz", "44" } }, new JObject { { "sz", "32" } },
                    "result[\"sz\"] = Common.String2Double(user_values[\"sz\"].ToString()) > Common.String2Double(ref_values[\"sz\"].ToString());", ref result);
                Assert.True((bool)result["sz"]);
            }
            finally
            {
                Environment.CurrentDirectory = cwd;
            }
        }
    }
}
