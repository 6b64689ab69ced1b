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

namespace Word.Tests
{
    /// <summary>
    /// Rules the grading rests on: opening the candidate's file, the key names values are read
    /// under and their units, and comparisons compiled at run time.
    /// </summary>
    public class RulesTests : IDisposable
    {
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
            if (kind == "empty") File.WriteAllBytes(root + "Word.docx", new byte[0]);
            if (kind == "unedited") Docs.Create(root, "Word.docx", edited: false);
            WordprocessingDocument doc = null;
            JArray errors = new JArray();

            Assert.False(Common.Open(root, "Word.docx", ref doc, ref errors, true));
            Assert.Null(doc);
            Assert.StartsWith(error, (string)errors.Single());
        }

        [Fact]
        public void GetChildAttributes_NamesKeysByElementPathAndConvertsUnits()
        {
            var sectPr = new SectionProperties(new PageSize { Width = 11906U }, new PageMargin { Left = 1814U });
            var lvlPPr = new PreviousParagraphProperties(new Indentation { Left = "420", Hanging = "420" });
            JObject values = new JObject(), numbering = new JObject();

            Common.GetChildAttributes(sectPr, new List<string>(), ref values);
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
            Label("answer", 4680000);

            JToken point = JObject.Parse(new Worker().Score(0, 143061, root + "user/", root, root + "answer/"))["data"].Single(p => (string)p["id"] == "4.1.5");

            Assert.Equal("4680360", (string)point["user"]["extent_cx"]);
            Assert.Equal("WRONG", (string)point["status"]);
        }

        /// <summary>WPS文字2.docx with one inline drawing of the given width.</summary>
        void Label(string dir, long cx)
        {
            using (var doc = WordprocessingDocument.Create(Directory.CreateDirectory(root + dir).FullName + "/WPS文字2.docx", WordprocessingDocumentType.Document))
                doc.AddMainDocumentPart().Document = new Document(new Body(new Paragraph(new Run(new Drawing(new Wp.Inline(new Wp.Extent { Cx = cx, Cy = 1260000L }))))));
        }

        [Fact]
        public void CustomCompare_CompilesAtRunTimeFromAnotherFolder()
        {
            string cwd = Environment.CurrentDirectory;
            Environment.CurrentDirectory = root;
            try
            {
                JObject result = new JObject();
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
