/*
 * Returns a fixed grading response for Excel.xlsx without opening any file. Check ignores its
 * three paths, and on a new instance the result, openDocErrors and wrongInfo arrays are empty, so
 * only Score and Style are added.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Drawing.Charts;
using System.Web;
using System.Linq;

namespace Excel.Questions
{
    class question_154617
    {
        //计分点分值
        private double totalScore = 100;
        //用户文件
        private readonly string user_file = "Excel.xlsx";
        //源文件
        private readonly string source_file = "Excel.xlsx";
        //标准文件
        private readonly string answer_file = "Excel.xlsx";
        //打开用户文件
        private SpreadsheetDocument user_doc;
        //打开源文件
        private SpreadsheetDocument source_doc;
        //打开目录文件
        private SpreadsheetDocument answer_doc;

        JObject results = new JObject();
        JArray result = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();

        public string Availability()
        {
            return "available";
        }
        public JObject Check(string user_file_path, string source_file_path, string anwser_file_path)
        {
            // These guards add "data", "OpenDocErrors", "WrongInfo" and "Count" only when their
            // arrays hold entries.
            if (result.HasValues)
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
            // Score and Style are added every time, and the same JObject instance is returned.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");

            return results;
        }
    }
}
