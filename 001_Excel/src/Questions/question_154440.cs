/*
 * Grades a submitted workbook on one score point, worth the full 100, that compares the frozen
 * panes of the "名单" sheet with the answer workbook. Check opens the submission and then the
 * answer, runs the point inside a try block, closes both documents and packs the rows, score and
 * messages into one JObject.
 */
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using A = DocumentFormat.OpenXml.Drawing;
using Ap = DocumentFormat.OpenXml.ExtendedProperties;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using Vt = DocumentFormat.OpenXml.VariantTypes;
namespace Excel.Questions
{
    class question_154440
    {
        private JObject results = new JObject();
        private JArray result = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();
        private double totalScore = 0.0;

        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";

        SpreadsheetDocument user_doc;
        SpreadsheetDocument source_doc;
        SpreadsheetDocument answer_doc;

        public string Availability()
        {
            return "available";
        }


        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            var openDocErrors1 = Common.OpenDoc(user_file_path, Excel.Questions.question_154440.user_file, ref user_doc);
            foreach (var i in openDocErrors1)
                wrongInfo.Add(i);
            // The answer is opened and graded only if the submission opened; otherwise the
            // response holds only the open messages and a score of 0.
            if (user_doc != null)
            {
                var openDocErrors3 = Common.OpenDoc(answer_file_path, Excel.Questions.question_154440.answer_file, ref answer_doc);
                foreach (var i in openDocErrors3)
                    wrongInfo.Add(i);
                if (answer_doc != null)
                {
                    try
                    {
                        // Pane freezing is compared with CheckMode.Equal, so the user's frozen
                        // rows must match the answer workbook's setting, with no row count fixed
                        // in code.
                        ScorePoint scorePoint_1_1 = new ScorePoint("1.1", CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "名单", CheckPrs.CheckMode.Equal));
                        scorePoint_1_1.setDescription("Excel.xlsx中，“名单”工作表中应锁定工作表的第1～3行");
                        scorePoint_1_1.setSolution("");
                        // The single point carries the whole 100, so an exception before the score
                        // is added leaves totalScore at 0.
                        scorePoint_1_1.setTotalScore(100.0);
                        scorePoint_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_1_1.setWrongInfoTemplet("当前“名单”工作表未锁定工作表的第1～3行");
                        result.Add(scorePoint_1_1.getResult());
                        totalScore += scorePoint_1_1.getUserScore();
                        foreach (var wrong in scorePoint_1_1.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex)
                    {
                        // The exception message is returned under WrongInfo with the point number
                        // in front of it.
                        wrongInfo.Add("1.1评分点异常" + ex.Message);
                    }

                    // The answer is closed before the submission, and both fields are nulled after
                    // closing.
                    answer_doc.Close();
                    answer_doc = null;
                   
                }
                user_doc.Close();
                user_doc = null;
            }

            if (result.HasValues)
            {
                results.Add("data", result);
            }
            if (openDocErrors.Any())
            {
                results.Add("openDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // With one point, Count is 1 when the point completed, and the key is absent when it
            // threw before result.Add.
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
