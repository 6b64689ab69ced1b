/*
 * Holds a running score that starts at zero, file names and document handles for user, source and
 * reference Word files, and an availability check.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Data.SqlTypes;
using System.Security.Cryptography;


namespace Word.Questions
{
    partial class question_154689
    {
        private double totalScore = 0;
        private const string user_file = "Word.docx";
        private const string user_file2 = "正式通知.docx";
        private const string source_file = "Word素材.docx";
        /// <summary>
        /// Holds the same file name as user_file, just as ref_file2 matches user_file2.
        /// </summary>
        private const string ref_file = "Word.docx";
        private const string ref_file2 = "正式通知.docx";

        /// <summary>
        /// WordprocessingDocument is IDisposable, so each opened handle needs disposing when done.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument user_doc2;
        private WordprocessingDocument source_doc;
        private WordprocessingDocument ref_doc;
        private WordprocessingDocument ref_doc2;
        /// <summary>
        /// Returns the same constant whatever the fields hold.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
    }
}
