/*
 * Returns the same result shape as a graded question but grades nothing. Check ignores all three
 * paths, adds one fixed message to WrongInfo, and reports Score 0, Count 0 and Style "Table".
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
    class question_154602
    {
        double totalScore = 0;

        JObject results = new JObject();
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();

        public string Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            wrongInfo.Add("本题无评分要求，请自行练习。");
			
            // Neither data nor openDocErrors is filled here, so only WrongInfo, Score, Count and
            // Style are returned. Count is added unconditionally, even though it is 0.
            if (data.HasValues)
            {
                results.Add("data", data);
            }

            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }

            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }

    }
}
