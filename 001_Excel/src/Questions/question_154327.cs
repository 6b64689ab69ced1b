/*
 * Grades one spreadsheet task with a single scoring point worth 100. CheckPrs.CheckCellContent
 * compares the values in M3:M336 of the named sheet in the student workbook with those in the
 * reference workbook. The student file is opened first, and the reference file only when that
 * succeeds. Both are closed, reference first, before the JSON response is built.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;

namespace Excel.Questions
{
    class question_154327
    {
        private double totalScore = 0;
        private const String user_file = "Excel.xlsx";
        private const String source_file = "Excel.xlsx";
        private const String answer_file = "Excel.xlsx";
        private SpreadsheetDocument user_doc = null;
        private SpreadsheetDocument source_doc = null;
        private SpreadsheetDocument answer_doc = null;

        public String Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string anwser_file_path)
        {
            // Open errors are collected as strings rather than thrown. A null document skips all
            // grading below.
            foreach (String item in Common.OpenDoc(user_file_path, user_file, ref user_doc)) openDocErrors.Add(item);
            if (user_doc != null)
            {
                foreach (String item in Common.OpenDoc(anwser_file_path, answer_file, ref answer_doc)) openDocErrors.Add(item);
                if (answer_doc != null)
                {
                    try //评分点1
                    {
                        ScorePoint Point = new ScorePoint("1.1", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "成绩单", "M3:M336", CheckPrs.CheckMode.Equal));
                        Point.setDescription("Excel.xlsx中，“成绩单”工作表的M3:M336区域单元格的值应与参考答案一致");
                        Point.setSolution("同上。");
                        Point.setTotalScore(100);
                        Point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        Point.setWrongInfoTemplet("当前M3:M336数据区域的值未设置正确");
                        // If the comparison throws, no entry reaches data and Score stays 0. The
                        // exception message goes into WrongInfo, prefixed with the point id.
                        result.Add(Point.getResult());
                        totalScore += Point.getUserScore();
                        foreach (String item in Point.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1异常" + ex.Message); }
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }
            if (result.HasValues) results.Add("data", result);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            if (result.Count() > 0) results.Add("Count", result.Count());
            // Score is always present, even when no document opened. Count equals the number of
            // entries in data.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }

        private JObject results = new JObject();
        private JArray result = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();
    }
}
