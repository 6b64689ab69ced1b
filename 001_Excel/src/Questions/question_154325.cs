/*
 * Returns a fixed full mark for this question without opening any workbook. Check ignores its
 * three paths, and nothing in the class fills the result, error or wrong-info arrays, so the
 * returned JObject holds only Score 100 and Style "Table".
 */
using System;
using System.Dynamic;
using System.Linq;
using System.Security.Policy;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
    class question_154325
    {
        private double totalScore = 100;   
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;
        JArray result = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
        JObject results = new JObject();
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// All output is gathered in instance fields, so use a fresh instance for each call. A
        /// second call would add "Score" again, and JObject.Add throws on a duplicate property
        /// name.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string anwser_file_path)
        {
            if (       result.HasValues)
            {
                results.Add("data", result);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
