/*
 * Console entry point: reads a question id and the user, source and answer folder paths from up to
 * four arguments, each falling back to a built-in default, then prints Worker.Score for a fixed
 * subject.
 */
using Newtonsoft.Json.Linq;

namespace Excel
{
    class Test
    {
        static void Main(string[] args)
        {
            var worker = new Worker();
            // 用法: Excel.exe <题号> <考生文件夹> <素材文件夹> <答案文件夹>
            // 路径一定要以 / 结束
            var questionId = args.Length > 0 ? int.Parse(args[0]) : 156429;
            var userPath = args.Length > 1 ? args[1] : "C:/KSWJJ/100000/";
            var sourcePath = args.Length > 2 ? args[2] : "C:/KSWJJ/100000_source/";
            var answerPath = args.Length > 3 ? args[3] : "C:/KSWJJ/Answer/";

            // 初级题
            System.Console.WriteLine(worker.Score(2004, questionId, userPath, sourcePath, answerPath));
        }
    }
}
