/*
 * Returns a fixed result for an exercise with no grading: it never opens any file, adds one notice
 * to the feedback, and reports a score of 0 with a count of 0.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Ppt.Questions
{
    class question_154621
    {
        JObject results = new JObject();
        JArray data = new JArray();   //用来存储每个评分点的结果
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
        double totalScore = 0;

        /// <summary>
        /// 表示题目是否实现，available为已实现，其他值为未实现
        /// </summary>
        /// <returns></returns>
        public string Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // This notice is the only content, so WrongInfo is always present and the data and
            // OpenDocErrors branches never add anything.
            wrongInfo.Add(@"本题无评分要求，请自行练习。");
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
            // Score stays 0 and Count stays 0 because nothing is ever added to totalScore or data.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", @"Table");
            return results;
        }
    }
}
