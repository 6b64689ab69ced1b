/*
 * Grades one submitted workbook against its answer copy and returns the same JSON report layout as
 * the other question checkers. Check opens the user file and then the answer file through
 * Common.OpenDoc. It runs a single score point that compares the values of H5:H24 on one sheet,
 * closes both documents, and packs data, errors, wrong info, count and score into results.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;

namespace Excel.Questions
{
    class question_154433
    {
        JObject results = new JObject();
        JArray data = new JArray();
        double totalScore = 0;
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
        public string Availability()
        {
            return "available";
        }
        const string user_file1 = "Excel.xlsx";
        const string source_file1 = "Excel素材.xlsx";
        const string answer_file1 = "Excel.xlsx";
        SpreadsheetDocument user_doc1 = null;
        SpreadsheetDocument source_doc1 = null;
        SpreadsheetDocument answer_doc1 = null;
        const string user_file2 = "Excel2.xlsx";
        const string source_file2 = "Excel2素材.xlsx";
        const string answer_file2 = "Excel2.xlsx";
        SpreadsheetDocument user_doc2 = null;
        SpreadsheetDocument source_doc2 = null;
        SpreadsheetDocument answer_doc2 = null;
        const string user_file3 = "Excel3.xlsx";
        const string source_file3 = "Excel3素材.xlsx";
        const string answer_file3 = "Excel3.xlsx";
        SpreadsheetDocument user_doc3 = null;
        SpreadsheetDocument source_doc3 = null;
        SpreadsheetDocument answer_doc3 = null;
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // If the user copy can't be opened, the answer copy is never opened, no point runs,
            // and Score stays 0.
            foreach (string error in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
                openDocErrors.Add(error);
            if (user_doc1 != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                    openDocErrors.Add(error);
                if (answer_doc1 != null)
                {
                    #region 评分点1.1 -- Excel.xlsx

                    try
                    {
                        // Only cell values are compared, so any formula or typed number producing
                        // the same results passes. This single point carries the whole weight of
                        // 100.
                        ScorePoint sp1_1 = new ScorePoint("1.1", CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "统计分析", "H5:H24", CheckPrs.CheckMode.Equal, true));
                        sp1_1.setDescription("Excel.xlsx中，“统计分析”工作表的H5:H24区域单元格的值应与参考答案一致");
                        sp1_1.setSolution(" ");
                        sp1_1.setTotalScore(100);
                        sp1_1.setWrongInfoTemplet("当前“笔试最低分数线”列的数据与参考答案不一致，当前{key}单元格的值为{userValue}");
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        foreach (string wrong in sp1_1.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")"); }
                    #endregion 评分点1.1 -- Excel.xlsx
                    // The answer document is closed first, then the user document, and both are
                    // reset to null.
                    answer_doc1.Close(); answer_doc1 = null;
                }
                user_doc1.Close(); user_doc1 = null;
            }

            #region 返回结果
            // Optional keys appear only when non-empty, while Score and Style are always present.
            if (data.Any()) results.Add("data", data);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            if (data.Count > 0) results.Add("Count", data.Count);
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
            #endregion 返回结果
        }
    }
}
