using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json;

using Run = DocumentFormat.OpenXml.Drawing.Run;
using Table = DocumentFormat.OpenXml.Drawing.Table;

namespace Ppt
{
    class Test
    {
        static void Main(string[] args)
        {
            // This is a local entry point that grades one question:
            // Ppt.exe <questionId> <userDir> <sourceDir> <answerDir>; the folders end with a separator.
            Worker worker = new Worker();
            int questionId = args.Length > 0 ? int.Parse(args[0]) : 156434;
            string userFile = args.Length > 1 ? args[1] : @"C:/KSWJJ/100000/";
            string sourceFile = args.Length > 2 ? args[2] : @"C:/KSWJJ/100000_source/";
            string answerFile = args.Length > 3 ? args[3] : @"C:/KSWJJ/Answer/";

            // Score also prints the result itself when grading succeeds.
            string result = worker.Score(subject_id: 2004, question_id: questionId, user_file_path: userFile, source_file_path: sourceFile, answer_file_path: answerFile);
            System.Console.WriteLine(result);
        }
    }
}
