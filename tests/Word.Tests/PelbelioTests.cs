// Tests of the Pelbelio.Doc stand-in (stubs/Pelbelio) through the Word part's own callers:
// Common.Open/ZGet, question 154635's ZCheck points and 154593's caption field codes through Worker.Score.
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
    /// Each test builds .docx files in its own temp directory, with user and answer subfolders, and
    /// reads them through Common.Open, ZGet and Worker.Score. xUnit constructs the class anew for
    /// each test, so the GUID keeps runs apart. Dispose removes the whole tree.
    /// </summary>
    public class PelbelioTests : IDisposable
    {
        private readonly string dir = Path.Combine(Path.GetTempPath(), "pelbelio-" + Guid.NewGuid().ToString("N"));

        public PelbelioTests()
        {
            // MakeDocx writes straight into these folders, and creating a file in a missing
            // directory throws.
            Directory.CreateDirectory(Path.Combine(dir, "user"));
            Directory.CreateDirectory(Path.Combine(dir, "answer"));
        }

        public void Dispose()
        {
            Directory.Delete(dir, true);
        }

        /// <summary>
        /// Space is preserved so that runs such as " 温度场云图" keep their leading space.
        /// </summary>
        private static Run R(string text) => new Run(new Text(text) { Space = SpaceProcessingModeValues.Preserve });

        /// <summary>
        /// This run holds only a field char. Begin, Separate and End runs bracket a complex field's
        /// code and its cached result.
        /// </summary>
        private static Run Fld(FieldCharValues type) => new Run(new FieldChar { FieldCharType = type });

        /// <summary>
        /// BasedOn is appended before props so the children keep schema order: name, then basedOn,
        /// then paragraph and run properties. Pass null for a root style.
        /// </summary>
        private static Style ParaStyle(string id, string name, string basedOn, params OpenXmlElement[] props)
        {
            Style s = new Style(new StyleName { Val = name }) { Type = StyleValues.Paragraph, StyleId = id };
            if (basedOn != null) s.Append(new BasedOn { Val = basedOn });
            s.Append(props);
            return s;
        }

        /// <summary>
        /// A WPS.docx like the one question 154635 grades: Normal and heading 1-3 styles, numbered
        /// headings, a body paragraph with direct formatting and a caption with two fields (one 154593 reads).
        /// </summary>
        private static void MakeDocx(string path, string normalEastAsiaFont)
        {
            using (WordprocessingDocument doc = WordprocessingDocument.Create(path, WordprocessingDocumentType.Document))
            {
                MainDocumentPart main = doc.AddMainDocumentPart();
                main.AddNewPart<StyleDefinitionsPart>().Styles = new Styles(
                    ParaStyle("a", "Normal", null, new StyleParagraphProperties(new OverflowPunctuation { Val = false }),
                        new StyleRunProperties(new RunFonts { Ascii = "Times New Roman", EastAsia = normalEastAsiaFont }, new FontSize { Val = "32" })),
                    ParaStyle("1", "heading 1", "a", new StyleParagraphProperties(new NumberingProperties(new NumberingId { Val = 1 }),
                        new SpacingBetweenLines { Line = "240", LineRule = LineSpacingRuleValues.Auto }), new StyleRunProperties(new RunFonts { EastAsia = "黑体" })),
                    ParaStyle("2", "heading 2", "1", new StyleParagraphProperties(new NumberingProperties(new NumberingLevelReference { Val = 1 }, new NumberingId { Val = 1 })),
                        new StyleRunProperties(new RunFonts { EastAsia = "楷体" })),
                    ParaStyle("3", "heading 3", "2", new StyleRunProperties(new Bold())));
                ((Style)main.StyleDefinitionsPart.Styles.FirstChild).Default = true;
                // One abstract list has two Chinese-counting levels labelled "%1、" and "（%2）". It
                // is reached through numbering instance 1, the id the heading styles name.
                main.AddNewPart<NumberingDefinitionsPart>().Numbering = new Numbering(
                    new AbstractNum(
                        new Level(new StartNumberingValue { Val = 1 }, new NumberingFormat { Val = NumberFormatValues.ChineseCounting }, new LevelText { Val = "%1、" }) { LevelIndex = 0 },
                        new Level(new StartNumberingValue { Val = 1 }, new NumberingFormat { Val = NumberFormatValues.ChineseCounting }, new LevelText { Val = "（%2）" }) { LevelIndex = 1 }) { AbstractNumberId = 0 },
                    new NumberingInstance(new AbstractNumId { Val = 0 }) { NumberID = 1 });
                // Body order drives the list labels: heading 1, two heading 2s, then a second
                // heading 1. The fifth paragraph carries direct spacing, indents and mark
                // formatting. The sixth is a caption that mixes a complex STYLEREF field and a
                // simple SEQ field, each with cached result "1".
                main.Document = new Document(new Body(
                    new Paragraph(new ParagraphProperties(new ParagraphStyleId { Val = "1" }), R("检查对象和时间")),
                    new Paragraph(new ParagraphProperties(new ParagraphStyleId { Val = "2" }), R("检查对象")),
                    new Paragraph(new ParagraphProperties(new ParagraphStyleId { Val = "2" }), R("检查时间")),
                    new Paragraph(new ParagraphProperties(new ParagraphStyleId { Val = "1" }), R("检查内容和方式")),
                    new Paragraph(new ParagraphProperties(
                            new SpacingBetweenLines { Before = "150", BeforeLines = 50, Line = "360", LineRule = LineSpacingRuleValues.Auto },
                            new Indentation { Left = "420", LeftChars = 200, FirstLine = "480", FirstLineChars = 200 },
                            new ParagraphMarkRunProperties(new RunFonts { EastAsia = "楷体" }, new FontSize { Val = "28" })),
                        R("正文段落")),
                    new Paragraph(R("图"), Fld(FieldCharValues.Begin), new Run(new FieldCode(" STYLEREF 1 \\s ")), Fld(FieldCharValues.Separate), R("1"),
                        Fld(FieldCharValues.End), R("-"), new SimpleField(R("1")) { Instruction = " SEQ 图 \\* ARABIC \\s 1 " }, R(" 温度场云图"))));
            }
        }

        [Fact]
        public void OpenAndZGetReadFormatsFromTheDocument()
        {
            string path = Path.Combine(dir, "user", "WPS.docx");
            MakeDocx(path, "仿宋");
            JArray errors = new JArray();
            Pelbelio.Doc.Document doc;
            // Open returns true when the document loads. The finally block still closes it if an
            // assertion throws.
            Assert.True(Common.Open(Path.Combine(dir, "user"), "WPS.docx", out doc, ref errors));
            try
            {
                // Direct formatting of the paragraph (points, characters, lines; paragraph mark font).
                JObject para = ZGet.GetParagraphFormats(doc, "正文", ParagraphFormat.LeftIndent, ParagraphFormat.LeftCharsIndent,
                    ParagraphFormat.FirstLineIndent, ParagraphFormat.FirstLineCharsIndent, ParagraphFormat.BeforeSpacing, ParagraphFormat.BeforeLinesSpacing,
                    ParagraphFormat.LineSpacing, ParagraphFormat.LineSpacingRule, ParagraphFormat.FontCN, ParagraphFormat.FontEN, ParagraphFormat.FontSize,
                    ParagraphFormat.OverflowPunctuation, ParagraphFormat.StyleName);
                // Point values are twentieths of a point divided by 20: 420 → 21.0, 480 → 24.0,
                // 150 → 7.5, 360 → 18.0. Character and line values are hundredths: 200 → 2.0, 50 →
                // 0.5. The Chinese font 楷体 and size 28 half-points (14 pt) come from the paragraph
                // mark, not from Normal's 仿宋. The Western font and the overflow flag come from
                // Normal.
                Assert.Equal(JObject.Parse(@"{'左侧缩进(磅)':21.0,'左侧缩进(字符)':2.0,'首行缩进(磅)':24.0,'首行缩进(字符)':2.0,'段前间距(磅)':7.5,
                    '段前间距(行)':0.5,'行距':18.0,'行距类型':'Multiple','中文字体':'楷体','西文字体':'Times New Roman','字号':'四号',
                    '允许标点溢出边界':false,'样式名':'Normal'}").ToString(), para.ToString());

                // A style found by name, ignoring case; what it does not set comes from the style it is based on.
                JObject style = ZGet.GetStyleParagraphFormats(doc, "Heading 1", ParagraphFormat.FontCN, ParagraphFormat.FontEN,
                    ParagraphFormat.FontSize, ParagraphFormat.Bold, ParagraphFormat.LineSpacing, ParagraphFormat.LineSpacingRule);
                // Heading 1 sets only its Chinese font and line spacing, where 240 auto gives
                // 12.0. The Western font and size 32 half-points come from Normal. Bold reads
                // false because no style in the chain sets it.
                Assert.Equal(JObject.Parse("{'中文字体':'黑体','西文字体':'Times New Roman','字号':'三号','加粗':false,'行距':12.0,'行距类型':'Multiple'}").ToString(),
                    style.ToString());

                // List labels counted in document order; heading 2 numbering restarts under each heading 1.
                Assert.Equal("（二）", ZGet.GetParagraphFormats(doc, "检查时间", ParagraphFormat.ListText)["编号"]);
                Assert.Equal("二、", ZGet.GetParagraphFormats(doc, "检查内容和方式", ParagraphFormat.ListText)["编号"]);
            }
            finally
            {
                Common.Close(ref doc);
            }
        }

        [Fact]
        public void Score154635GradesStylePointsAndLeavesFilesUnchanged()
        {
            string user = Path.Combine(dir, "user", "WPS.docx");
            string answer = Path.Combine(dir, "answer", "WPS.docx");
            MakeDocx(answer, "仿宋");
            // Normal's Chinese font is 仿宋 in the answer and 宋体 in the user file, so the two files
            // differ only there.
            MakeDocx(user, "宋体");
            // Common.Open(..., checkEdited: true) takes a file whose last write equals its creation time as unedited.
            File.SetLastWriteTime(user, DateTime.Now.AddMinutes(5));
            // Bytes and write time are taken after the edit mark, so the last two asserts show
            // that scoring neither saves nor touches the user file.
            byte[] before = File.ReadAllBytes(user);
            DateTime written = File.GetLastWriteTime(user);

            // Folder paths are built with "/" and a trailing slash rather than Path.Combine. The
            // user folder is passed twice, with the answer folder last.
            JObject result = JObject.Parse(new Worker().Score(0, 154635, dir + "/user/", dir + "/user/", dir + "/answer/"));

            // Only points under 1.1, 1.2 and 1.3 are kept. 28 are expected, and only 1.1.1,
            // Normal's Chinese font, is not CORRECT.
            JToken[] points = result["data"].Where(p => p["id"].ToString().StartsWith("1.1.") || p["id"].ToString().StartsWith("1.2.")
                || p["id"].ToString().StartsWith("1.3.")).ToArray();
            Assert.Equal(28, points.Length);
            Assert.Equal(new[] { "1.1.1" }, points.Where(p => p["status"].ToString() != "CORRECT").Select(p => p["id"].ToString()));
            Assert.Contains(result["WrongInfo"], w => w.ToString() == "(1.1.1) 当前“正文”样式的中文字体为宋体");
            Assert.Equal(before, File.ReadAllBytes(user));
            Assert.Equal(written, File.GetLastWriteTime(user));
        }

        [Fact]
        public void Score154593ReadsTheCaptionsFieldCodes()
        {
            // Both sides get identical files named WPS文字1.docx, which question 154593 reads.
            MakeDocx(Path.Combine(dir, "user", "WPS文字1.docx"), "仿宋");
            MakeDocx(Path.Combine(dir, "answer", "WPS文字1.docx"), "仿宋");

            JToken data = JObject.Parse(new Worker().Score(0, 154593, dir + "/user/", dir + "/user/", dir + "/answer/"))["data"];

            // The caption's field codes joined (1.1), and its text with field results, not codes, starts 图1-1 (1.2).
            Assert.Equal("STYLEREF 1 \\sSEQ 图 \\* ARABIC \\s 1", (string)data.Single(p => (string)p["id"] == "1.1")["user"]["3"]);
            // Read with field results, the caption is 图 + 1 + - + 1 + " 温度场云图", which starts 图1-1.
            Assert.True((bool)data.Single(p => (string)p["id"] == "1.2")["user"]["3"]);
        }
    }
}
