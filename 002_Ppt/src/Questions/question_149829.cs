using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Ppt.Questions
{
    class question_149829
    {
        private JObject results = new JObject();
        private JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();
        private double totalScore = 0.0;

        public string Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // This is the only entry ever added, so the result always carries this notice, a zero
            // score and a count of zero.
            wrongInfo.Add("本题无评分要求，请自行练习。");
            
            // Nothing fills data, so the "data" key is left out of the result.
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
            // Results live in fields, so call Check only once per instance, because a second
            // call's Add finds existing keys and throws.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");

            return results;
        }

    }
}
