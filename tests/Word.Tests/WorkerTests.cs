using System;
using System.IO;
using System.Linq;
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
        readonly string root = Path.Combine(Path.GetTempPath(), "WordTests_" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

        public WorkerTests()
        {
            Directory.CreateDirectory(root);
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        string Dir(string name)
        {
            string dir = root + name + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            return dir;
        }

        [Fact]
        public void Score_GivesFullMarksForTheAnswerItselfAndLosesTheChangedMargin()
        {
            string answer = Dir("answer"), same = Dir("same"), changed = Dir("changed"), source = Dir("source");
            Docs.Create(answer, "Word.docx", edited: false);
            Docs.Create(same, "Word.docx");
            Docs.Create(changed, "Word.docx", leftMargin: 1701);

            JObject full = JObject.Parse(new Worker().Score(2004, 142633, same, source, answer));
            JObject lost = JObject.Parse(new Worker().Score(2004, 142633, changed, source, answer));

            Assert.Equal(13, (int)full["Count"]);
            Assert.Equal(30.0, (double)full["Score"]);
            Assert.Null(full["WrongInfo"]);
            Assert.Equal(29.5, (double)lost["Score"]);
            Assert.Equal("(2.4) 当前【页面左边距】设置错误,当前为3cm", (string)lost["WrongInfo"].Single());
        }

        [Fact]
        public void Availability_KnowsQuestionIdsOnly()
        {
            var worker = new Worker();
            Assert.Equal("available", worker.Availability(2004, 142633));
            Assert.Equal("unavailable", worker.Availability(2004, 999999));
            Assert.Equal("该题暂不支持评分!", (string)JObject.Parse(worker.Score(2004, 999999, root, root, root))["WrongInfo"].Single());
        }
    }
}
