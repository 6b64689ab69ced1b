/*
 * Runs the Worker's Score and Availability calls on Word packages the tests build in a temporary
 * folder of their own, then reads the JSON reply. Most tests write an answer document and a user
 * document with Dir and Write. The two differ only in the property one grading point checks. Score
 * then receives the user folder, a source folder and the answer folder, and Point picks that
 * grading point out of the reply's data array to check its status. The constructor creates the
 * root folder and Dispose deletes it with everything under it, so no test sees another test's
 * files.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Word.Tests
{
    /// <summary>
    /// The Worker's jobs, as the exam host calls them: Score on documents the test makes, and
    /// Availability.
    /// </summary>
    public class WorkerTests : IDisposable
    {
        /// <summary>
        /// Each instance gets its own folder under the system temp path, named with a fresh GUID.
        /// The trailing separator lets Dir append names by plain concatenation.
        /// </summary>
        readonly string root = Path.Combine(Path.GetTempPath(), "WordTests_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public WorkerTests()
        {
            Directory.CreateDirectory(root);
        }

        public void Dispose()
        {
            // The recursive delete removes every document and subfolder the test wrote. Without
            // it, a folder would be left in the temp path after every test.
            Directory.Delete(root, true);
        }

        string Dir(string name)
        {
            // Calling Dir again with the same name, as several tests do with "source", returns the
            // same folder, because CreateDirectory does nothing when the folder exists. Such
            // source folders stay empty unless a test writes into them.
            string dir = root + name + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void Score_GivesFullMarksForTheAnswerItselfAndLosesTheChangedMargin()
        {
            // There are four folders: the answer, a copy expected to match it, one whose left
            // margin differs, and a source folder that stays empty.
            string answer = Dir("answer"), same = Dir("same"), changed = Dir("changed"), source = Dir("source");
            // Only the answer passes edited: false; same and changed keep the call's default.
            Docs.Create(answer, "Word.docx", edited: false);
            Docs.Create(same, "Word.docx");
            // At 567 twips per centimetre, 1701 twips is 3 cm (3 × 567 = 1701), the value the
            // expected wrong-info line reports.
            Docs.Create(changed, "Word.docx", leftMargin: 1701);

            // Both calls pass the same arguments apart from the user folder, so any difference
            // between the two replies comes from the margin alone.
            JObject full = JObject.Parse(new Worker().Score(2004, 142633, same, source, answer));
            JObject lost = JObject.Parse(new Worker().Score(2004, 142633, changed, source, answer));

            // Count is pinned at 13, and a matching copy earns 30.0 with no WrongInfo key at all.
            // That is why the assert checks for null and not for an empty array.
            Assert.Equal(13, (int)full["Count"]);
            Assert.Equal(30.0, (double)full["Score"]);
            Assert.Null(full["WrongInfo"]);
            // Only the margin point is lost, so 30.0 − 29.5 shows it is worth 0.5. WrongInfo must
            // then hold exactly one line, since Single throws on zero or several.
            Assert.Equal(29.5, (double)lost["Score"]);
            Assert.Equal("(2.4) 当前【页面左边距】设置错误,当前为3cm", (string)lost["WrongInfo"].Single());
        }

        /// <summary>
        /// Writes a document with the given body (and optional styles, numbering and further parts)
        /// as the file <paramref name="name"/> in <paramref name="dir"/>, with a write time that
        /// reads as edited.
        /// </summary>
        static void Write(string dir, string name, Body body, Styles styles = null, Numbering numbering = null, Action<MainDocumentPart> parts = null)
        {
            string path = Path.Combine(dir, name);
            using (var doc = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                var main = doc.AddMainDocumentPart();
                // A styles part is added even when none is given, holding an empty Styles element.
                main.AddNewPart<StyleDefinitionsPart>().Styles = styles ?? new Styles();
                if (numbering != null)
                {
                    main.AddNewPart<NumberingDefinitionsPart>().Numbering = numbering;
                }
                // The callback receives the main part so it can add header or footer parts and
                // take their relationship ids. Tests append those ids to a SectionProperties
                // object that already sits inside body.
                parts?.Invoke(main);
                main.Document = new Document(body);
            }
            // The write time is set after the using block, because saving the package on dispose
            // writes the file and would replace a time set earlier.
            File.SetLastWriteTime(path, DateTime.Now.AddMinutes(2));
        }

        static Paragraph Text(string text)
        {
            return new Paragraph(new Run(new Text(text)));
        }

        static JObject Point(JObject result, string id)
        {
            // Returns the data entry whose id matches. SingleOrDefault gives null for an absent
            // id, which the callers' ?. turns into a null status and a failed Equal rather than an
            // exception. It throws if the id appears twice.
            return result["data"].Children<JObject>().SingleOrDefault(d => (string)d["id"] == id);
        }

        [Fact]
        public void Score_154588_ReadsTheTypeOfTheSectionThatTheBreakStarts()
        {
            // A section's w:type tells how that section starts, and it sits in the sectPr that
            // closes it: for the break before 目录 the next paragraph's sectPr, for the break before
            // 摘要 the body's final one.
            Func<SectionType, SectionType, Body> make = (contentsType, summaryType) => new Body(Text("封面"),
                new Paragraph(new ParagraphProperties(new SectionProperties(new PageSize { Width = 11906U, Height = 16838U }))),
                Text("目录"),
                new Paragraph(new ParagraphProperties(new SectionProperties(contentsType, new PageSize { Width = 11906U, Height = 16838U }))),
                Text("摘要"),
                new SectionProperties(summaryType, new PageSize { Width = 11906U, Height = 16838U }));
            string answer = Dir("answer"), page = Dir("page"), contents = Dir("contents"), summary = Dir("summary");
            // answer and page are written the same, so page must pass both points. contents and
            // summary each change the start type of one section only.
            Write(answer, "WPS文字.docx", make(null, null));
            Write(page, "WPS文字.docx", make(null, null));
            Write(contents, "WPS文字.docx", make(new SectionType { Val = SectionMarkValues.Continuous }, null));
            Write(summary, "WPS文字.docx", make(null, new SectionType { Val = SectionMarkValues.Continuous }));

            JObject right = JObject.Parse(new Worker().Score(2004, 154588, page, Dir("source"), answer));
            JObject contentsContinuous = JObject.Parse(new Worker().Score(2004, 154588, contents, Dir("source"), answer));
            JObject summaryContinuous = JObject.Parse(new Worker().Score(2004, 154588, summary, Dir("source"), answer));

            // The WRONG results for the two continuous variants tie point 1.1 to the break before
            // 目录 and point 1.2 to the break before 摘要.
            Assert.Equal("CORRECT", (string)Point(right, "1.1")?["status"]);
            Assert.Equal("CORRECT", (string)Point(right, "1.2")?["status"]);
            Assert.Equal("WRONG", (string)Point(contentsContinuous, "1.1")?["status"]);
            Assert.Equal("WRONG", (string)Point(summaryContinuous, "1.2")?["status"]);
        }

        [Fact]
        public void Score_TypelessLineBreaksAndBareParagraphsAreGradedNotThrown()
        {
            // 154594 1.1: a soft line break (w:br with no type) in the index title and in the blank
            // line above it.
            string index = Dir("index");
            Write(index, "WPS文字.docx", new Body(new Paragraph(new Run(new Break())),
                new Paragraph(new Run(new Break()), new Run(new Text("画家与作品名称索引"))),
                new Paragraph(new Run(new FieldChar { FieldCharType = FieldCharValues.Begin }), new Run(new FieldCode(" INDEX ")),
                    new Run(new FieldChar { FieldCharType = FieldCharValues.End })),
                new SectionProperties()));
            // The same folder serves as user and answer, so the document is compared with itself.
            // CORRECT means the typeless breaks were read through to a result.
            JObject indexResult = JObject.Parse(new Worker().Score(2004, 154594, index, Dir("source"), index));
            Assert.Equal("CORRECT", (string)Point(indexResult, "1.1")?["status"]);

            // 154689 7.1-7.4: appendix headings typed as plain paragraphs, with no w:pPr.
            string appendix = Dir("appendix");
            Write(appendix, "Word.docx", new Body(Text("附件1：学校、托幼机构“一小”缴费经办流程图"),
                Text("附件2：家长网上修改扣款信息操作步骤示意图"), Text("附件3：学生儿童“一小”银行缴费常见问题"),
                Text("附件4：关于办理学生医保缴费银行卡通知的回执"), new SectionProperties()));
            // The document is again scored against itself, and each of 7.1 to 7.4 must come back
            // CORRECT although no paragraph carries properties.
            JObject appendixResult = JObject.Parse(new Worker().Score(2004, 154689, appendix, Dir("source"), appendix));
            foreach (string id in new[] { "7.1", "7.2", "7.3", "7.4" })
            {
                Assert.Equal("CORRECT", (string)Point(appendixResult, id)?["status"]);
            }
        }

        [Fact]
        public void Score_154995_NumberPositionOfHeading1IsLeftMinusHangingInCentimetres()
        {
            // Left 432/hanging 432 and left 567/hanging 567 both put the number at 0 cm.
            string answer = Dir("answer"), user = Dir("user");
            // Both documents share the body and the styles; only the level-0 indentation differs,
            // 432 against 567 twips.
            Write(answer, "Word.docx", HeadingDoc(), HeadingStyles(), HeadingNumbering("432"));
            Write(user, "Word.docx", HeadingDoc(), HeadingStyles(), HeadingNumbering("567"));

            JObject result = JObject.Parse(new Worker().Score(2004, 154995, user, Dir("source"), answer));

            // The raw left and hanging values differ by 135 twips, so a check comparing either one
            // directly would fail. Only their difference, 0 in both documents, is equal.
            Assert.Equal("CORRECT", (string)Point(result, "4.1.3")?["status"]);
        }

        static Body HeadingDoc()
        {
            // Style id "1" ties this paragraph to the heading 1 style below, whose numbering
            // reference gives it the level-0 number.
            return new Body(new Paragraph(new ParagraphProperties(new ParagraphStyleId { Val = "1" }), new Run(new Text("第一章"))),
                new SectionProperties());
        }

        static Styles HeadingStyles()
        {
            // Numbering id 1 at level 0 points to the instance that HeadingNumbering declares.
            // That instance uses abstract numbering 0.
            return new Styles(new Style(new StyleName { Val = "heading 1" },
                new StyleParagraphProperties(new NumberingProperties(new NumberingLevelReference { Val = 0 }, new NumberingId { Val = 1 })))
            { Type = StyleValues.Paragraph, StyleId = "1" });
        }

        static Numbering HeadingNumbering(string indent)
        {
            // There is one abstract definition with a single decimal level "%1", linked back to
            // style "1", and one instance with id 1 that uses it. The indent string is written as
            // both left and hanging.
            return new Numbering(
                new AbstractNum(new Level(new StartNumberingValue { Val = 1 }, new NumberingFormat { Val = NumberFormatValues.Decimal },
                    new ParagraphStyleIdInLevel { Val = "1" }, new LevelText { Val = "%1" }, new LevelJustification { Val = LevelJustificationValues.Left },
                    new PreviousParagraphProperties(new Indentation { Left = indent, Hanging = indent })) { LevelIndex = 0 })
                { AbstractNumberId = 0 },
                new NumberingInstance(new AbstractNumId { Val = 0 }) { NumberID = 1 });
        }

        [Fact]
        public void Score_155055_PageBreakMustFallBetweenTheTwoParagraphs()
        {
            Func<Body> make = () => new Body(Text("wind数据库以及国泰安数据库"), Text("本文选取145家软件"), Text("其后"), new SectionProperties());
            string answer = Dir("answer"), late = Dir("late");
            // The two bodies are built by separate make calls, so each has its own element tree to
            // edit.
            Body answerBody = make(), lateBody = make();
            // Index 1 is "本文选取145家软件". Prepending the break run there makes the answer's page
            // break open the second paragraph, between the first two.
            answerBody.Elements<Paragraph>().ElementAt(1).PrependChild(new Run(new Break { Type = BreakValues.Page }));
            // The late copy puts the break at the start of the third paragraph, one paragraph too
            // far, so 3.6 must be WRONG.
            lateBody.Elements<Paragraph>().ElementAt(2).PrependChild(new Run(new Break { Type = BreakValues.Page }));
            Write(answer, "WORD.docx", answerBody);
            Write(late, "WORD.docx", lateBody);

            Assert.Equal("CORRECT", (string)Point(JObject.Parse(new Worker().Score(2004, 155055, answer, Dir("source"), answer)), "3.6")?["status"]);
            Assert.Equal("WRONG", (string)Point(JObject.Parse(new Worker().Score(2004, 155055, late, Dir("source"), answer)), "3.6")?["status"]);
        }

        [Fact]
        public void Score_155060_VerticalInnerLinesTakeTheInsideVerticalWidth()
        {
            // Cells with no borders of their own take the table's inside borders: the top edges
            // insideH, the left edges insideV.
            Func<uint, Body> make = insideV =>
            {
                // Only inside borders are set, with no outer or cell borders. The horizontal width
                // is fixed at 6 while insideV varies.
                var table = new Table(new TableProperties(new TableBorders(
                    new InsideHorizontalBorder { Val = BorderValues.Single, Size = 6U },
                    new InsideVerticalBorder { Val = BorderValues.Single, Size = insideV })));
                // 9 rows of 8 cells give inner vertical edges between every pair of adjacent
                // columns.
                for (int row = 0; row < 9; row++)
                {
                    table.Append(new TableRow(Enumerable.Range(0, 8).Select(c => new TableCell(Text("格")))));
                }
                return new Body(table, new SectionProperties());
            };
            string answer = Dir("answer"), user = Dir("user");
            Write(answer, "Word.docx", make(6U));
            // Border sizes are in eighths of a point, so the answer's 6 is 0.75 pt and the user's
            // 4 is 0.5 pt. That mismatch is what makes 5.5 WRONG.
            Write(user, "Word.docx", make(4U));

            JObject result = JObject.Parse(new Worker().Score(2004, 155060, user, Dir("source"), answer));

            Assert.Equal("WRONG", (string)Point(result, "5.5")?["status"]);
        }

        [Fact]
        public void Score_142624_TextBoxDirectionAndCentring()
        {
            // An A4 page with 3 cm margins: 8504 twips between them, 5400040 EMU. A box 1800000
            // wide centred there has its left edge 1800020 from the margin, 2880155 from the page.
            Func<string, string, string, Body> make = (from, offset, vert) => new Body(
                new Paragraph(new Run(new Drawing("<w:drawing xmlns:w='http://schemas.openxmlformats.org/wordprocessingml/2006/main' " +
                    "xmlns:wp='http://schemas.openxmlformats.org/drawingml/2006/wordprocessingDrawing' xmlns:a='http://schemas.openxmlformats.org/drawingml/2006/main' " +
                    "xmlns:wps='http://schemas.microsoft.com/office/word/2010/wordprocessingShape'><wp:anchor distT='0' distB='0' distL='0' distR='0' simplePos='0' " +
                    "relativeHeight='1' behindDoc='0' locked='0' layoutInCell='1' allowOverlap='1'><wp:simplePos x='0' y='0'/><wp:positionH relativeFrom='" + from +
                    "'><wp:posOffset>" + offset + "</wp:posOffset></wp:positionH><wp:positionV relativeFrom='paragraph'><wp:posOffset>0</wp:posOffset></wp:positionV>" +
                    "<wp:extent cx='1800000' cy='3000000'/><wp:wrapNone/><wp:docPr id='1' name='文本框 1'/><a:graphic><a:graphicData " +
                    "uri='http://schemas.microsoft.com/office/word/2010/wordprocessingShape'><wps:wsp><wps:cNvSpPr txBox='1'/><wps:spPr/><wps:txbx><w:txbxContent>" +
                    "<w:p><w:r><w:t>会议秩序册</w:t></w:r></w:p></w:txbxContent></wps:txbx><wps:bodyPr vert='" + vert + "'/></wps:wsp></a:graphicData></a:graphic>" +
                    "</wp:anchor></w:drawing>"))),
                Text("二〇一三年三月"),
                new SectionProperties(new PageSize { Width = 11906U, Height = 16838U }, new PageMargin { Top = 1440, Bottom = 1440, Left = 1701U, Right = 1701U }));
            string answer = Dir("answer"), margin = Dir("margin"), page = Dir("page"), horizontal = Dir("horizontal");
            // (5400040 − 1800000) / 2 = 1800020, the offset that centres the 1800000-wide box
            // between the margins.
            Write(answer, "Word.docx", make("margin", "1800020", "eaVert"));
            Write(margin, "Word.docx", make("margin", "1800020", "eaVert"));
            // 1701 twips × 635 EMU per twip = 1080135. Then 1800020 + 1080135 = 2880155, so this
            // box lands where the margin-measured one does.
            Write(page, "Word.docx", make("page", "2880155", "eaVert"));
            // This copy matches margin in position and changes only the text direction, from
            // eaVert to horz.
            Write(horizontal, "Word.docx", make("margin", "1800020", "horz"));
            // The answer names its box centred; the user boxes are measured.
            using (var doc = WordprocessingDocument.Open(Path.Combine(answer, "Word.docx"), true))
            {
                // The package is opened for editing. RemoveAllChildren drops the posOffset, and
                // the appended align center becomes the position's only child. The change is saved
                // when the package is disposed.
                var position = doc.MainDocumentPart.Document.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalPosition>().Single();
                position.RemoveAllChildren();
                position.Append(new DocumentFormat.OpenXml.Drawing.Wordprocessing.HorizontalAlignment("center"));
            }

            JObject byMargin = JObject.Parse(new Worker().Score(2004, 142624, margin, Dir("source"), answer));
            JObject byPage = JObject.Parse(new Worker().Score(2004, 142624, page, Dir("source"), answer));
            JObject horizontalText = JObject.Parse(new Worker().Score(2004, 142624, horizontal, Dir("source"), answer));

            // 4.3 follows the text direction and 4.8 the centring. Both offset forms pass 4.8,
            // while the horz box fails 4.3.
            Assert.Equal("CORRECT", (string)Point(byMargin, "4.3")?["status"]);
            Assert.Equal("CORRECT", (string)Point(byMargin, "4.8")?["status"]);
            Assert.Equal("CORRECT", (string)Point(byPage, "4.8")?["status"]);
            Assert.Equal("WRONG", (string)Point(horizontalText, "4.3")?["status"]);
        }

        [Fact]
        public void Score_143498_CoverFontMustDifferFromTheSourceFont()
        {
            // Each run gets its own clone of rPr, because an element in the tree can have only one
            // parent.
            Func<RunProperties, Body> make = rPr => new Body(new[] { "学校名称", "毕业论文", "题目" }.Select(t => new Paragraph(new Run(rPr.CloneNode(true), new Text(t)))));
            string source = Dir("source"), size = Dir("size"), font = Dir("font");
            Write(source, "Word.docx", make(new RunProperties()));
            // FontSize is in half-points, so 44 is 22 pt. The size copy changes only the size; the
            // font copy adds 黑体 as the East Asian font at the same size.
            Write(size, "Word.docx", make(new RunProperties(new FontSize { Val = "44" })));
            Write(font, "Word.docx", make(new RunProperties(new RunFonts { EastAsia = "黑体" }, new FontSize { Val = "44" })));

            // The font folder is the answer. A size change alone leaves 3.3 WRONG, and the 黑体 copy
            // passes.
            Assert.Equal("WRONG", (string)Point(JObject.Parse(new Worker().Score(2004, 143498, size, source, font)), "3.3")?["status"]);
            Assert.Equal("CORRECT", (string)Point(JObject.Parse(new Worker().Score(2004, 143498, font, source, font)), "3.3")?["status"]);
        }

        [Fact]
        public void Score_155045_HeaderDateMustBeToday()
        {
            // Word stores the picked date with a time part.
            Action<string, DateTime> write = (dir, date) =>
            {
                // sectPr is created before Write so the parts callback can append the header
                // reference to the same object already placed in the body.
                var sectPr = new SectionProperties();
                Write(dir, "WORD.docx", new Body(Text("正文"), sectPr), parts: main =>
                {
                    var header = main.AddNewPart<HeaderPart>();
                    // The content control is aliased 日期 and stores the chosen date, including its
                    // time part, in FullDate. The cell shows it as yyyy-MM-dd.
                    header.Header = new Header(new Table(new TableRow(new SdtCell(new SdtProperties(new SdtAlias { Val = "日期" }, new SdtContentDate { FullDate = date }),
                        new SdtContentCell(new TableCell(Text(date.ToString("yyyy-MM-dd"))))))), Text(""));
                    // The reference is the default header and points at the header part by the
                    // relationship id just issued.
                    sectPr.Append(new HeaderReference { Type = HeaderFooterValues.Default, Id = main.GetIdOfPart(header) });
                });
            };
            string today = Dir("today"), old = Dir("old");
            write(today, DateTime.Today);
            // The old copy uses a fixed past date and is scored against today's document. Only the
            // date differs, so 3.9 must be WRONG.
            write(old, new DateTime(2000, 1, 2));

            Assert.Equal("CORRECT", (string)Point(JObject.Parse(new Worker().Score(2004, 155045, today, Dir("source"), today)), "3.9")?["status"]);
            Assert.Equal("WRONG", (string)Point(JObject.Parse(new Worker().Score(2004, 155045, old, Dir("source"), today)), "3.9")?["status"]);
        }

        [Fact]
        public void Score_155604_PageNumberFieldSmallCapsAndSideCellMargins()
        {
            // The answer puts "第{PAGE}页" in a footer text box, the user in a footer paragraph. Small
            // caps on shows every letter as a capital, off only the capitals; 7.1.5 reads the left
            // and right cell margins.
            string field = "<w:r><w:t>第</w:t></w:r><w:r><w:fldChar w:fldCharType='begin'/></w:r><w:r><w:instrText> PAGE </w:instrText></w:r>" +
                "<w:r><w:fldChar w:fldCharType='separate'/></w:r><w:r><w:t>1</w:t></w:r><w:r><w:fldChar w:fldCharType='end'/></w:r><w:r><w:t>页</w:t></w:r>";
            // isAnswer picks the answer's form of both the capitals paragraph and the footer.
            // sides sets the left and right cell margins in twips.
            Action<string, bool, short> write = (dir, isAnswer, sides) =>
            {
                var sectPr = new SectionProperties();
                // The answer types ABC and D as capitals. The user types abc with small caps on
                // and De with small caps off.
                Write(dir, "wps.docx", new Body(isAnswer ? new Paragraph(new Run(new Text("ABC")), new Run(new Text("D")))
                        : new Paragraph(new Run(new RunProperties(new SmallCaps()), new Text("abc")), new Run(new RunProperties(new SmallCaps { Val = false }), new Text("De"))),
                    new Table(new TableProperties(new TableCellMarginDefault(new TopMargin { Width = "57", Type = TableWidthUnitValues.Dxa },
                        new TableCellLeftMargin { Width = sides, Type = TableWidthValues.Dxa }, new BottomMargin { Width = "57", Type = TableWidthUnitValues.Dxa },
                        new TableCellRightMargin { Width = sides, Type = TableWidthValues.Dxa })), new TableRow(new TableCell(Text("格")))), sectPr), parts: main =>
                {
                    var footer = main.AddNewPart<FooterPart>();
                    // The answer wraps the PAGE field runs in a VML text box; the user writes the
                    // same runs straight into the footer paragraph. 2.2 must accept both.
                    footer.Footer = new Footer("<w:ftr xmlns:w='http://schemas.openxmlformats.org/wordprocessingml/2006/main' xmlns:v='urn:schemas-microsoft-com:vml'><w:p>" +
                        (isAnswer ? "<w:r><w:pict><v:shape><v:textbox><w:txbxContent><w:p>" + field + "</w:p></w:txbxContent></v:textbox></v:shape></w:pict></w:r>" : field) + "</w:p></w:ftr>");
                    sectPr.Append(new FooterReference { Type = HeaderFooterValues.Default, Id = main.GetIdOfPart(footer) });
                });
            };
            string answer = Dir("answer"), user = Dir("user");
            // Top and bottom margins are 57 in both documents; the sides are 283 twips against
            // 108. That difference alone makes 7.1.5 WRONG.
            write(answer, true, 283);
            write(user, false, 108);

            JObject result = JObject.Parse(new Worker().Score(2004, 155604, user, Dir("source"), answer));

            Assert.Equal("CORRECT", (string)Point(result, "2.2")?["status"]);
            Assert.Equal("CORRECT", (string)Point(result, "3.2")?["status"]);
            Assert.Equal("WRONG", (string)Point(result, "7.1.5")?["status"]);
        }

        [Fact]
        public void Availability_KnowsQuestionIdsOnly()
        {
            var worker = new Worker();
            Assert.Equal("available", worker.Availability(2004, 142633));
            Assert.Equal("unavailable", worker.Availability(2004, 999999));
            // For the unknown id, Score still returns JSON holding a single WrongInfo line, with
            // root passed as user, source and answer folder.
            Assert.Equal("该题暂不支持评分!", (string)JObject.Parse(worker.Score(2004, 999999, root, root, root))["WrongInfo"].Single());
        }
    }
}
