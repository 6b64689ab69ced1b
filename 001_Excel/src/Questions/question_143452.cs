/*
 * Declares score and spreadsheet-document state for one part of a partial class and reports a
 * fixed availability string.
 */
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json;

namespace Excel.Questions
{
    internal partial class question_143452
    {
        private double totalScore;
        /// <summary>
        /// The user, source and answer file names are identical.
        /// </summary>
        private const string user_file = "ET.xlsx";
        private const string source_file = "ET.xlsx";
        private const string answer_file = "ET.xlsx";
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;

        public string Availability()
        {
            return "available";
        }
    }
}
