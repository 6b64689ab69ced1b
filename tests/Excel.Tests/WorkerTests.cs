using System;
using System.IO;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Excel.Tests
{
    public class WorkerTests : IDisposable
    {
        readonly string answer = Workbooks.NewFolder(), user = Workbooks.NewFolder(), source = Workbooks.NewFolder();

        public void Dispose()
        {
            foreach (string dir in new[] { answer, user, source }) Directory.Delete(dir, true);
        }

        // Question 154601 grades WPS表格.xlsx: sheets 成绩排序, 成绩表 and 成绩筛选.
        static void Write154601(string dir, string b1)
        {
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

            JObject same = JObject.Parse(worker.Score(2004, 154601, answer, source, answer));
            Assert.Equal(100.0, (double)same["Score"]);
            Assert.Null(same["WrongInfo"]);

            Write154601(user, "线性代数");
            JObject changed = JObject.Parse(worker.Score(2004, 154601, user, source, answer));
            Assert.Equal(95.0, (double)changed["Score"]);
            Assert.Equal(new[] { "(1.3.5) 当前“成绩筛选”工作表中B1单元格输入的文字为“线性代数”" }, changed["WrongInfo"].ToObject<string[]>());
        }

        [Fact]
        public void UnknownId_AnswersInsteadOfThrowing()
        {
            var worker = new Worker();
            Assert.Equal("available", worker.Availability(2004, 154601));
            Assert.Equal("unavailable", worker.Availability(2004, 999999));
            Assert.Equal("该题暂不支持评分！", (string)JObject.Parse(worker.Score(2004, 999999, "/", "/", "/"))["WrongInfo"][0]);
        }

        [Fact]
        public void Check_AllowsOnlyListedExamsOfSubject2004()
        {
            var worker = new Worker();
            Assert.Equal("available", worker.Check(2004, 1));
            Assert.Equal("unavailable", worker.Check(2004, 4));
            Assert.Equal("unavailable", worker.Check(2005, 1));
        }

        [Fact]
        public void DoWork_ReturnsEmptyObject()
        {
            Assert.Equal("{}", new Worker().DoWork(2004, 1, "/", "/", "/"));
        }
    }
}
