/*
 * Checks the presentation helpers against decks built on the fly in a temporary folder. The areas
 * covered are opening a file, comparing run colours, looking up shapes and groups by text, reading
 * chart series, reading audio timing values and hashing images. xUnit creates a new instance for
 * each test, so each test gets its own empty folder, and Dispose deletes it recursively with every
 * deck written there. Decks come from the Decks helpers and from raw PresentationML strings.
 * AddChart and Points are internal static so the worker tests can reuse them to put a chart on a
 * chosen slide.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json;
using Xunit;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using P = DocumentFormat.OpenXml.Presentation;

namespace Ppt.Tests
{
    public class RulesTests : IDisposable
    {
        /// <summary>
        /// The path ends in a directory separator so tests can append file names by plain
        /// concatenation. The Guid gives each test instance a folder of its own.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "ppt-rules-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public RulesTests()
        {
            Directory.CreateDirectory(dir);
        }

        public void Dispose()
        {
            // The delete is recursive, so every deck a test wrote goes with the folder. Tests
            // close their documents in using blocks before this runs.
            Directory.Delete(dir, true);
        }

        [Fact]
        public void OpenDocReportsMissingAndEmptyFiles()
        {
            // OpenDoc returns problems as a list of messages and hands any opened document back
            // through the ref argument. Starting from null lets the test see that nothing was
            // opened.
            PresentationDocument doc = null;
            List<string> missing = Common.OpenDoc(dir, "PPT.pptx", ref doc);
            // With no file in the folder, the single message starts with the not-found text naming
            // the file. StartsWith allows any text after it.
            Assert.StartsWith("未找到\"PPT.pptx\"文件", Assert.Single(missing));
            Assert.Null(doc);

            // A zero-byte file exists but is not a package, and OpenDoc reports it with its own
            // exact message instead of the not-found one.
            File.WriteAllBytes(dir + "PPT.pptx", new byte[0]);
            List<string> empty = Common.OpenDoc(dir, "PPT.pptx", ref doc);
            Assert.Equal("\"PPT.pptx\"为空文件，请检查后重试!", Assert.Single(empty));
            Assert.Null(doc);
        }

        // The answer's slide 2 run is accent2 where the user's is accent1; slide 3 takes the master's body colour.
        private PresentationDocument ColourDeck(string file, A.SchemeColorValues accent)
        {
            // Three slides each get a subtitle placeholder with the same text. Slide 1 gets an
            // explicit RGB colour through AddShape, slide 2 gets a scheme colour appended below,
            // and slide 3 gets no run colour.
            var doc = Decks.Create(dir + file);
            Decks.AddShape(Decks.AddSlide(doc), "副标题 2", "中国汽车工业协会", "subTitle", "FF0000");
            var run = Decks.AddShape(Decks.AddSlide(doc), "副标题 2", "中国汽车工业协会", "subTitle").Descendants<A.RunProperties>().First();
            // LuminanceModulation is in thousandths of a percent, so 75000 means the accent at 75%
            // luminance. The checker reports it as accent1,lumMod=75000.
            run.Append(new A.SolidFill(new A.SchemeColor(new A.LuminanceModulation { Val = 75000 }) { Val = accent }));
            Decks.AddShape(Decks.AddSlide(doc), "副标题 2", "中国汽车工业协会", "subTitle");
            // Saved before returning so the checker reads the built content. The caller owns and
            // disposes the document.
            doc.Save();
            return doc;
        }

        [Fact]
        public void CheckColorComparesRunColourElseMasterStyle()
        {
            using (var user = ColourDeck("user.pptx", A.SchemeColorValues.Accent1))
            using (var answer = ColourDeck("answer.pptx", A.SchemeColorValues.Accent2))
            {
                // CheckColor takes its documents by ref, and a using variable is read-only and
                // cannot be passed by ref, hence these locals.
                var u = user;
                var a = answer;
                // Slides 1 to 3 are checked on the subTitle placeholder. Both the user values and
                // the pass flags are keyed by slide number followed by _color.
                var check = CheckPrs.CheckColor(ref u, ref a, new List<int> { 1, 2, 3 }, "", "subTitle", new List<string> { "文本" });
                // Slide 1 reports the RGB hex given to AddShape, slide 2 the scheme name with its
                // modifier, and slide 3 tx1 because its run has no fill.
                Assert.Equal("{\"1_color\":\"FF0000\",\"2_color\":\"accent1,lumMod=75000\",\"3_color\":\"tx1\"}", check["user"].ToString(Formatting.None));
                // Slides 1 and 3 are built the same in both decks and match. Only slide 2 differs,
                // accent1 against accent2.
                Assert.Equal("{\"1_color\":true,\"2_color\":false,\"3_color\":true}", check["result"].ToString(Formatting.None));
            }
        }

        [Fact]
        public void ShapeLookupFiltersByText()
        {
            using (var doc = Decks.Create(dir + "PPT.pptx"))
            {
                var slide = Decks.AddSlide(doc);
                Decks.AddShape(slide, "标题 1", "汽化", "title");
                Decks.AddShape(slide, "文本框 2", "升华", null);
                // The group's third text box is created through AddShape, which appends it to the
                // shape tree. It is then moved into the group so it can only be found as a group
                // child.
                var group = new P.GroupShape(new P.NonVisualGroupShapeProperties(new P.NonVisualDrawingProperties { Id = 9, Name = "组合 9" },
                    new P.NonVisualGroupShapeDrawingProperties(), new P.ApplicationNonVisualDrawingProperties()), new P.GroupShapeProperties());
                slide.Slide.CommonSlideData.ShapeTree.Append(group);
                var inner = Decks.AddShape(slide, "文本框 10", "凝华", null);
                // An element that still has a parent cannot be appended elsewhere, so it is
                // detached from the shape tree first.
                inner.Remove();
                group.Append(inner);
                doc.Save();

                var d = doc;
                // An empty search text gives the same id as a search for the title's text, as the
                // next assertion shows. That id serves as the baseline.
                string titleId = GetPrs.GetShapeId(ref d, 1, "", "", null, 1);
                Assert.Equal(titleId, GetPrs.GetShapeId(ref d, 1, "汽化", "", null, 1));
                Assert.NotEqual(titleId, GetPrs.GetShapeId(ref d, 1, "升华", "", null, 1));
                // Text that no shape holds gives an empty string, not null.
                Assert.Equal("", GetPrs.GetShapeId(ref d, 1, "熔化", "", null, 1));
                // GetGroupShapeId returns the id of the group holding the text, 9 here, not the
                // inner box's id. A shape outside any group gives an empty string.
                Assert.Equal("9", GetPrs.GetGroupShapeId(ref d, 1, "凝华", "", null, 1));
                Assert.Equal("", GetPrs.GetGroupShapeId(ref d, 1, "升华", "", null, 1));
            }
        }

        /// <summary>
        /// Each raw p: element string below is parsed on its own, so the p, a and r prefixes must
        /// be declared inside the string itself.
        /// </summary>
        private const string PNs = "xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\" xmlns:a=\"http://schemas.openxmlformats.org/drawingml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"";

        // A chart frame (6000000 EMU wide, from x) on a new slide whose one series is the given c:ser body inside the given chart type.
        internal static void AddChart(PresentationDocument doc, string chartType, string series, int x = 0)
        {
            var slide = Decks.AddSlide(doc);
            var chart = slide.AddNewPart<ChartPart>();
            // The series sits inside the chart-type element, followed by two axis ids. idx and
            // order 0 make it the first and only series.
            chart.ChartSpace = new C.ChartSpace("<c:chartSpace xmlns:c=\"http://schemas.openxmlformats.org/drawingml/2006/chart\"><c:chart><c:plotArea><c:layout/><c:" + chartType
                + "><c:ser><c:idx val=\"0\"/><c:order val=\"0\"/>" + series + "</c:ser><c:axId val=\"1\"/><c:axId val=\"2\"/></c:" + chartType + "></c:plotArea></c:chart></c:chartSpace>");
            // The frame points to the chart through the relationship id from GetIdOfPart, so the
            // chart part must exist before this string is built.
            slide.Slide.CommonSlideData.ShapeTree.Append(new P.GraphicFrame("<p:graphicFrame " + PNs + "><p:nvGraphicFramePr><p:cNvPr id=\"9\" name=\"图表 8\"/><p:cNvGraphicFramePr/><p:nvPr/></p:nvGraphicFramePr>"
                + "<p:xfrm><a:off x=\"" + x + "\" y=\"0\"/><a:ext cx=\"6000000\" cy=\"4000000\"/></p:xfrm><a:graphic><a:graphicData uri=\"http://schemas.openxmlformats.org/drawingml/2006/chart\">"
                + "<c:chart xmlns:c=\"http://schemas.openxmlformats.org/drawingml/2006/chart\" r:id=\"" + slide.GetIdOfPart(chart) + "\"/></a:graphicData></a:graphic></p:graphicFrame>"));
        }

        /// <summary>
        /// Builds a numRef element named by tag, whose cache has ptCount equal to the number of
        /// values and one pt per value indexed from 0. For example, Points("cat", "1", "2") gives
        /// ptCount 2 and points idx 0 and 1.
        /// </summary>
        internal static string Points(string tag, params string[] values)
        {
            return "<c:" + tag + "><c:numRef><c:f>Sheet1!$A$2</c:f><c:numCache><c:ptCount val=\"" + values.Length + "\"/>"
                + string.Concat(values.Select((v, i) => "<c:pt idx=\"" + i + "\"><c:v>" + v + "</c:v></c:pt>")) + "</c:numCache></c:numRef></c:" + tag + ">";
        }

        [Fact]
        public void ChartDataKeepsNumericCategories()
        {
            using (var doc = Decks.Create(dir + "PPT.pptx"))
            {
                // The expected object maps each category to its value: 1 to 10, 2 to 20 and 3 to
                // 30.
                AddChart(doc, "barChart", Points("cat", "1", "2", "3") + Points("val", "10", "20", "30"));
                // In the scatter chart the x values stand where categories would, so the y values
                // 5, 6 and 7 appear under keys 1, 2 and 3.
                AddChart(doc, "scatterChart", Points("xVal", "1", "2", "3") + Points("yVal", "5", "6", "7"));
                doc.Save();

                var d = doc;
                // Slide numbers count from 1, so slide 1 holds the bar chart that was added first.
                Assert.Equal("{\"1\":\"10\",\"2\":\"20\",\"3\":\"30\"}", GetPrs.GetChartData(ref d, 1).ToString(Formatting.None));
                Assert.Equal("{\"1\":\"5\",\"2\":\"6\",\"3\":\"7\"}", GetPrs.GetChartData(ref d, 2).ToString(Formatting.None));
            }
        }

        // Two sound pictures on one slide, the second (older form) without the p14:media extension.
        [Fact]
        public void AudioPropertiesOfTheNamedClip()
        {
            using (var doc = Decks.Create(dir + "PPT.pptx"))
            {
                var slide = Decks.AddSlide(doc);
                var tree = slide.Slide.CommonSlideData.ShapeTree;
                // Only the first picture, id 2, gets this extension with its embed reference.
                string ext = "<p:extLst><p:ext uri=\"{DAA4B4D4-6D71-4841-9C94-3DE7FCFB9230}\"><p14:media xmlns:p14=\"http://schemas.microsoft.com/office/powerpoint/2010/main\" r:embed=\"rId98\"/></p:ext></p:extLst>";
                for (int id = 2; id <= 3; id++)
                {
                    // Each picture's cNvPr id is what a timing spTgt refers to. This ties 音频 2 to
                    // volume 50000 and 音频 3 to volume 80000.
                    tree.Append(new P.Picture("<p:pic " + PNs + "><p:nvPicPr><p:cNvPr id=\"" + id + "\" name=\"音频 " + id + "\"/><p:cNvPicPr/><p:nvPr><a:audioFile r:link=\"rId99\"/>"
                        + (id == 2 ? ext : "") + "</p:nvPr></p:nvPicPr><p:blipFill/><p:spPr/></p:pic>"));
                }
                // The timing has two audio nodes, each targeting one picture by spid. The lookup
                // has to follow the picture's id to its own node, not take the first node.
                slide.Slide.Append(new P.Timing("<p:timing " + PNs + "><p:tnLst><p:par><p:cTn id=\"1\" dur=\"indefinite\" restart=\"never\" nodeType=\"tmRoot\"><p:childTnLst>"
                    + "<p:audio><p:cMediaNode vol=\"50000\"><p:cTn id=\"2\" fill=\"hold\" display=\"0\"/><p:tgtEl><p:spTgt spid=\"2\"/></p:tgtEl></p:cMediaNode></p:audio>"
                    + "<p:audio><p:cMediaNode vol=\"80000\"><p:cTn id=\"3\" fill=\"hold\" display=\"0\"/><p:tgtEl><p:spTgt spid=\"3\"/></p:tgtEl></p:cMediaNode></p:audio>"
                    + "</p:childTnLst></p:cTn></p:par></p:tnLst></p:timing>"));
                doc.Save();

                var d = doc;
                // The second clip lacks the extension, so media_embed is null, while its volume
                // still comes from its own audio node.
                var second = GetPrs.GetAudioProperties(ref d, 1, "音频 3");
                Assert.Equal("80000", (string)second["audio_cMediaNode_vol"]);
                Assert.Null(second["media_embed"]);
                Assert.Equal("50000", (string)GetPrs.GetAudioProperties(ref d, 1, "音频 2")["audio_cMediaNode_vol"]);
            }
        }

        [Fact]
        public void PictureHashTellsPicturesApart()
        {
            using (var doc = Decks.Create(dir + "PPT.pptx"))
            {
                var slide = Decks.AddSlide(doc);
                // The flag passed to AddPicture selects which image is written, and the two images
                // written differ.
                Decks.AddPicture(slide, "图片 1", true);
                Decks.AddPicture(slide, "图片 2", false);
                var images = slide.ImageParts.ToList();

                string left = Common.GetImageHash(images[0]);
                // The hash is compared against an exact 64-character string, so any change in how
                // it is formed fails here.
                Assert.Equal(new string('0', 32) + new string('1', 32), left);
                Assert.NotEqual(left, Common.GetImageHash(images[1]));
            }
        }
    }
}
