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
            // This is a local entry point that grades one question against fixed folders.
            Worker worker = new Worker();
            string userFile = @"C:/KSWJJ/100000/";
            string sourceFile = @"C:/KSWJJ/100000_source/";
            string answerFile = @"C:/KSWJJ/Answer/";

            // The returned JSON is discarded. Score itself prints the result to the console when
            // grading succeeds.
            worker.Score(subject_id: 2004, question_id: 156434, user_file_path: userFile, source_file_path: sourceFile, answer_file_path: answerFile);
        }
    }
}
