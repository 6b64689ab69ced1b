/*
 * Runs the grading Worker end to end on decks generated under a temporary root. It checks total
 * scores, wrong-answer messages and single scoring points for several question ids, plus the
 * Availability, DoWork and Check entry points. Most scenarios build an answer folder and a user
 * folder, each holding a deck with the file name the question expects. Score is then called with
 * subject, question id, user folder, root and answer folder, and the returned JSON is parsed. The
 * decks differ only in the detail one point inspects, so a changed mark ties that point to that
 * detail.
 */
using System;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Ppt.Tests
{
    public class WorkerTests : IDisposable
    {
        /// <summary>
        /// Deck folders are created under this root, and the root itself is passed to Score as its
        /// fourth argument.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "ppt-tests-" + Guid.NewGuid().ToString("N"));

        public WorkerTests()
        {
            Directory.CreateDirectory(root);
        }

        public void Dispose()
        {
            // The delete is recursive, so every answer and user folder a test made is removed.
            Directory.Delete(root, true);
        }

        // 154632 checks the preset shape of the text box on slide 6 of WPS演示.pptx.
        private string MakeDeck(string folder, string prst)
        {
            // The trailing separator lets the deck name be appended directly, and the returned
            // path keeps it for Score.
            string dir = Path.Combine(root, folder) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            // Disposing the document at the end of the using block saves the package before the
            // folder is handed to Score.
            using (var doc = Decks.Create(dir + "WPS演示.pptx"))
            {
                // Each of the six slides gets a centre title. Only slide 6 also gets the text box
                // whose preset geometry is the parameter, so two decks differ in that one shape.
                for (int i = 1; i <= 6; i++)
                {
                    var slide = Decks.AddSlide(doc);
                    Decks.AddShape(slide, "标题 1", "Slide " + i, "ctrTitle");
                    if (i == 6)
                    {
                        Decks.AddShape(slide, "文本框 3", "近期各国收紧粮食出口的消息", null, null, prst);
                    }
                }
            }
            return dir;
        }

        [Fact]
        public void ScoreGradesDeckAgainstAnswer()
        {
            string answer = MakeDeck("answer", "homePlate");
            string user = MakeDeck("user", "rect");
            var worker = new Worker();

            // Grading the answer against itself gives the full 100 and no WrongInfo key at all.
            JObject same = JObject.Parse(worker.Score(2004, 154632, answer, root, answer));
            Assert.Equal(100.0, (double)same["Score"]);
            Assert.Null(same["WrongInfo"]);

            // rect against the answer's homePlate scores 0. The first WrongInfo entry names slide
            // 6 and the text of the box.
            JObject changed = JObject.Parse(worker.Score(2004, 154632, user, root, answer));
            Assert.Equal(0.0, (double)changed["Score"]);
            Assert.Equal("(1.1) 当前第6页幻灯片的“近期各国收紧粮食出口的消息”文本框形状未修改", (string)changed["WrongInfo"][0]);

            // An id the worker does not grade still returns JSON, with a not-supported message as
            // the first WrongInfo entry.
            JObject unknown = JObject.Parse(worker.Score(2004, 156434, user, root, answer));
            Assert.Equal("该题暂不支持评分！", (string)unknown["WrongInfo"][0]);
        }

        // 142970: points 2.1 and 2.2 compare the merged slides' scheme with slide 1 of 第3-5节 and of 第1-2节.
        [Fact]
        public void MergedSlidesKeepTheirSourceScheme()
        {
            string dir = Path.Combine(root, "physics") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            // All three decks are built identically, so their themes start out the same.
            foreach (string name in new[] { "第1-2节.pptx", "第3-5节.pptx", "物理课件.pptx" })
            {
                using (var doc = Decks.Create(dir + name))
                {
                    for (int i = 1; i <= 3; i++)
                    {
                        Decks.AddShape(Decks.AddSlide(doc), "标题 1", "Slide " + i, "ctrTitle");
                    }
                }
            }
            var worker = new Worker();
            // Grades the folder against itself and picks points 2.1 and 2.2 by id. Score is called
            // anew each time, so the edit made below is seen.
            Func<double[]> marks = () => new[] { "2.1", "2.2" }.Select(id => (double)JObject.Parse(worker.Score(2004, 142970, dir, root, dir))["data"]
                .Single(d => (string)d["id"] == id)["user_score"]).ToArray();
            Assert.Equal(new[] { 1.0, 1.0 }, marks());

            // Opened for editing. Disposing it at the end of the block saves the changed theme.
            using (var doc = PresentationDocument.Open(dir + "第3-5节.pptx", true))
            {
                // Only 第3-5节 changes, in the colour scheme name of its first master's theme. Point
                // 2.1 drops to 0 while 2.2 keeps its mark.
                doc.PresentationPart.SlideMasterParts.First().ThemePart.Theme.ThemeElements.ColorScheme.Name = "华丽";
            }
            Assert.Equal(new[] { 0.0, 1.0 }, marks());
        }

        // 142632 point 4.2: slide 6 of 新员工入职培训.pptx needs an animation; a title with none gets no mark.
        [Fact]
        public void SlideWithoutAnimationLosesPoint42()
        {
            // Builds a six-slide deck in the named folder. When animated is true, the last slide
            // gets a main-sequence click entrance fade that targets shape id 2.
            Func<string, bool, string> deck = (folder, animated) =>
            {
                string dir = Path.Combine(root, folder) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(dir);
                using (var doc = Decks.Create(dir + "新员工入职培训.pptx"))
                {
                    // Declared outside the loop so it still refers to slide 6 once the loop ends.
                    SlidePart slide = null;
                    for (int i = 1; i <= 6; i++)
                    {
                        slide = Decks.AddSlide(doc);
                        Decks.AddShape(slide, "标题 1", "Slide " + i, "title");
                    }
                    if (animated)
                    {
                        string spTgt = "<p:tgtEl><p:spTgt spid=\"2\"/></p:tgtEl>";
                        // The nested par and cTn layers are the root, the mainSeq, two hold groups
                        // and then the click effect with presetClass entr.
                        slide.Slide.Append(new DocumentFormat.OpenXml.Presentation.Timing("<p:timing xmlns:p=\"http://schemas.openxmlformats.org/presentationml/2006/main\"><p:tnLst><p:par>"
                            + "<p:cTn id=\"1\" dur=\"indefinite\" restart=\"never\" nodeType=\"tmRoot\"><p:childTnLst><p:seq concurrent=\"1\" nextAc=\"seek\"><p:cTn id=\"2\" dur=\"indefinite\" nodeType=\"mainSeq\"><p:childTnLst>"
                            + "<p:par><p:cTn id=\"3\" fill=\"hold\"><p:childTnLst><p:par><p:cTn id=\"4\" fill=\"hold\"><p:childTnLst>"
                            + "<p:par><p:cTn id=\"5\" presetID=\"10\" presetClass=\"entr\" fill=\"hold\" nodeType=\"clickEffect\"><p:childTnLst>"
                            + "<p:animEffect transition=\"in\" filter=\"fade\"><p:cBhvr><p:cTn id=\"6\" dur=\"500\"/>" + spTgt + "</p:cBhvr></p:animEffect>"
                            + "</p:childTnLst></p:cTn></p:par></p:childTnLst></p:cTn></p:par></p:childTnLst></p:cTn></p:par>"
                            + "</p:childTnLst></p:cTn></p:seq></p:childTnLst></p:cTn></p:par></p:tnLst></p:timing>"));
                    }
                }
                return dir;
            };
            string answer = deck("answer", true);
            string user = deck("user", false);
            var worker = new Worker();
            // Scores the given folder against the animated answer and reads the user_score of
            // point 4.2.
            Func<string, double> mark = folder => (double)JObject.Parse(worker.Score(2004, 142632, folder, root, answer))["data"]
                .Single(d => (string)d["id"] == "4.2")["user_score"];
            // The animated deck earns the point's 2 marks and the unanimated one earns 0.
            Assert.Equal(2.0, mark(answer));
            Assert.Equal(0.0, mark(user));
        }

        // 154691 point 6.2: the title slide (slide 1) of PPT.pptx must have no slide number; slides 2-11 have one.
        [Fact]
        public void NumberedTitleSlideLosesPoint62()
        {
            // Builds eleven slides with a title each. Slides 2 to 11 always get a slide-number
            // placeholder, and slide 1 gets one only when numbered is true.
            Func<string, bool, string> deck = (folder, numbered) =>
            {
                string dir = Path.Combine(root, folder) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(dir);
                using (var doc = Decks.Create(dir + "PPT.pptx"))
                {
                    for (int i = 1; i <= 11; i++)
                    {
                        var slide = Decks.AddSlide(doc);
                        Decks.AddShape(slide, "标题 1", "Slide " + i, "title");
                        if (i > 1 || numbered)
                            Decks.AddShape(slide, "灯片编号占位符 3", i.ToString(), "sldNum");
                    }
                }
                File.SetLastWriteTime(dir + "PPT.pptx", DateTime.Now.AddHours(1));
                return dir;
            };
            string answer = deck("answer", false);
            var worker = new Worker();
            Func<string, double> mark = folder => (double)JObject.Parse(worker.Score(2004, 154691, folder, root, answer))["data"]
                .Single(d => (string)d["id"] == "6.2")["user_score"];
            // Point 6.2 is worth 0.3, and a numbered title slide loses all of it.
            Assert.Equal(0.3, mark(answer));
            Assert.Equal(0.0, mark(deck("user", true)));
        }

        // 139738 point 7.5.4 compares the data of the chart on slide 6 of PPT.pptx, here one that spans the slide's middle.
        [Fact]
        public void ChartDataOfSlide6DecidesPoint754()
        {
            // Five title slides, then a scatter chart on slide 6 placed at x 3000000 EMU. With the
            // frame 6000000 wide, it spans 3000000 to 9000000.
            Func<string, string, string> deck = (folder, y) =>
            {
                string dir = Path.Combine(root, folder) + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(dir);
                using (var doc = Decks.Create(dir + "PPT.pptx"))
                {
                    for (int i = 1; i <= 5; i++)
                        Decks.AddShape(Decks.AddSlide(doc), "标题 1", "Slide " + i, "title");
                    // The first y value is the parameter: 5 in the answer and 9 in the user deck,
                    // so only that point's data differs.
                    RulesTests.AddChart(doc, "scatterChart", RulesTests.Points("xVal", "1", "2") + RulesTests.Points("yVal", y, "6"), 3000000);
                }
                return dir;
            };
            string answer = deck("answer", "5");
            var worker = new Worker();
            Func<string, double> mark = folder => (double)JObject.Parse(worker.Score(2004, 139738, folder, root, answer))["data"]
                .Single(d => (string)d["id"] == "7.5.4")["user_score"];
            // Matching chart data earns 0.4, and the changed y value earns nothing.
            Assert.Equal(0.4, mark(answer));
            Assert.Equal(0.0, mark(deck("user", "9")));
        }

        [Fact]
        public void AvailabilityOfKnownAndUnknownId()
        {
            // 154632, graded above, is available. 156434, which Score reported as unsupported, is
            // unavailable.
            var worker = new Worker();
            Assert.Equal("available", worker.Availability(2004, 154632));
            Assert.Equal("unavailable", worker.Availability(2004, 156434));
        }

        [Fact]
        public void DoWorkAnswersEmptyObject()
        {
            // For this call DoWork returns an empty JSON object.
            Assert.Equal("{}", new Worker().DoWork(2004, 1, root, root, root));
        }

        [Fact]
        public void CheckAllowsListedExamsOfSubject2004Only()
        {
            var worker = new Worker();
            // Exam 1 of subject 2004 is accepted, exam 25 is not, and exam 1 of subject 2005 is
            // not either.
            Assert.Equal("available", worker.Check(2004, 1));
            Assert.Equal("unavailable", worker.Check(2004, 25));
            Assert.Equal("unavailable", worker.Check(2005, 1));
        }
    }
}
