/*
 * Declares the file names, Open XML document handles and a zero-initialised score for one Word
 * question, and reports the question as available.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Word.Questions
{
    internal partial class question_156432
    {
        //①文件名
        const string user_file = @"WPS.docx";
        /// <summary>
        /// Source and answer names match the user file name, so all three refer to one document.
        /// </summary>
        const string source_file = @"WPS.docx";
        const string answer_file = @"WPS.docx";

        //②声明要使用的对象。
        //用户文件对应 user_doc
        //原始文件对应 source_doc
        //答案文件对应 answer_doc
        private WordprocessingDocument user_doc;

        private WordprocessingDocument source_doc;

        private WordprocessingDocument answer_doc;

        double totalScore = 0;

        public string Availability()
        {
            // Returns a fixed string whatever the documents hold.
            return "available";
        }
    }
}
