/*
 * Console entry point that grades one question through Worker.Score, using command-line arguments
 * or built-in defaults. It also holds two debugging helpers that print the 1-based position of
 * each paragraph or run whose text contains a given string, followed by the total count.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using DocumentFormat.OpenXml.Drawing.Charts;

namespace Word
{
    class Test
    {
        public static void GetParagraphOrder(ref WordprocessingDocument doc, string paraKey)
        {
            int order = 0;
            // Elements takes only direct children of the body, so paragraphs inside tables are
            // neither matched nor counted.
            var paras = doc.MainDocumentPart.Document.Body.Elements<Paragraph>();

            foreach (var para in paras)
            {
                order += 1;
                if (para.InnerText.Contains(paraKey))
                {
                    // Each match prints its position, its text and its paragraph-properties
                    // revision id, so a test can target it by index.
                    Console.WriteLine(string.Format("{0},{1}{2}", order, para.InnerText, para.RsidParagraphProperties));
                }
            }
            Console.WriteLine(order);
        }

        public static void GetRunIndex(ref WordprocessingDocument doc, string run_text)
        {
            int index = 0;
            // Descendants includes runs nested anywhere, such as inside tables. That makes the
            // index count every run in the body in document order.
            var runs = doc.MainDocumentPart.Document.Body.Descendants<Run>();
            foreach (var run in runs)
            {
                index += 1;
                if (run.InnerText.Contains(run_text))
                {
                    Console.WriteLine(string.Format("{0},{1}({2})", index, run.InnerText, run.RsidRunProperties));

                }
            }
            Console.WriteLine(index);
        }


        static void Main(string[] args)
        {
            // Word.exe <questionId> <userDir> <sourceDir> <answerDir>; the values below are the
            // defaults. The paths end with a separator, as Score expects.
            Worker worker = new Worker();
            // A non-numeric first argument makes int.Parse throw before grading starts.
            int question_id = args.Length > 0 ? int.Parse(args[0]) : 156432;
            string user_path = args.Length > 1 ? args[1] : @"C:/KSWJJ/100000/";
            string source_path = args.Length > 2 ? args[2] : @"C:/KSWJJ/100000_source/";
            string answer_path = args.Length > 3 ? args[3] : @"C:/KSWJJ/Answer/";

            // Score also prints the result itself when grading succeeds.
            string result = worker.Score(2004, question_id, user_path, source_path, answer_path);
            Console.WriteLine(result);

        }
    }

}
