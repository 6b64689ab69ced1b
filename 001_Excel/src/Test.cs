using Newtonsoft.Json.Linq;

namespace Excel
{
    class Test
    {
        static void Main(string[] args)
        {
            var worker = new Worker();
            // 路径一定要以 / 结束
            var userPath = "C:/KSWJJ/100000/";
            var sourcePath = "C:/KSWJJ/100000_source/";
            var answerPath = "C:/KSWJJ/Answer/";

            // 初级题
            worker.Score(2004, 156429, userPath, sourcePath, answerPath);
        }
    }
}
