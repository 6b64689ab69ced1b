/*
 * Grades two workbooks on conditional formatting by comparing each submitted file with the answer
 * file of the same name, and returns a JSON summary. Check opens the user copy and then, only if
 * that opened, the answer copy. It runs the score points for that pair, closes both documents, and
 * repeats these steps for the second workbook. Open errors, wrong-answer messages and exception
 * messages all go to wrongInfo, while scores add up in totalScore. The shared fields are never
 * cleared, so one instance serves one Check call.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;

namespace Excel.Questions
{
    class question_154599 : Question
    {
        JObject results = new JObject();
        JArray result = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
        /// <summary>
        /// The totals set below are 30, 35 and 35, which add up to 100.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// These names use the ASCII digit "1", so a file named with a full-width digit would not
        /// match.
        /// </summary>
        const string user_file = "WPS表格1.xlsx";
        const string source_file = "WPS表格1.xlsx";
        const string answer_file = "WPS表格1.xlsx";
        SpreadsheetDocument user_doc = null;
        SpreadsheetDocument source_doc = null;
        SpreadsheetDocument answer_doc = null;

        const string user_file_2 = "WPS表格2.xlsx";
        const string source_file_2 = "WPS表格2.xlsx";
        const string answer_file_2 = "WPS表格2.xlsx";
        SpreadsheetDocument user_doc_2 = null;
        SpreadsheetDocument source_doc_2 = null;
        SpreadsheetDocument answer_doc_2 = null;
        
        public string Availability()
        {
            return "available";
        }
        
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            foreach (string strError in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                wrongInfo.Add(strError);
            }
            // Without a user document, the answer file is not opened and point 1.1 adds nothing to
            // result; the second workbook is still tried.
            if (user_doc != null)
            {
                foreach (string strError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    wrongInfo.Add(strError);
                }
                if (answer_doc != null)
                {
                    // An exception here drops only point 1.1: it adds no result entry and no
                    // score, only "1.1评分点异常" plus the exception text in wrongInfo.
                    try
                    {
                        ScorePoint scorePoint1_1 = new ScorePoint("1.1", CheckPrs.CheckCellConditionalFormattingRule(ref user_doc, ref answer_doc, "员工绩效汇总", "B2:B201", true, CheckPrs.CheckMode.Equal));
                        scorePoint1_1.setDescription("“员工绩效汇总”工作表的B2:B201区域应使用条件格式且包含重复值的单元格应突出显示为“浅红填充色深红色文本”");
                        scorePoint1_1.setSolution("");
                        scorePoint1_1.setTotalScore(30);
                        scorePoint1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1.setWrongInfoTemplet("当前“员工绩效汇总”工作表的B2:B201区域包含重复值的单元格未突出显示为“浅红填充色深红色文本”");
                        result.Add(scorePoint1_1.getResult());
                        totalScore += scorePoint1_1.getUserScore();
                        foreach (string info in scorePoint1_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("1.1评分点异常" + e.Message);
                    }
                    // Closing inside the answer_doc check releases the file even when the point
                    // threw, because the catch absorbs the exception.
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;;
            }








            foreach (string strError in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2))
            {
                wrongInfo.Add(strError);
            }
            if (user_doc_2 != null)
            {
                foreach (string strError in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2))
                {
                    wrongInfo.Add(strError);
                }
                if (answer_doc_2 != null)
                {
                    try
                    {
                        // Points 2.1 and 2.2 examine the same range I2:I20 but pass different
                        // operator and threshold strings: "greaterThanOrEqual" with "20000", and
                        // "lessThan" with "10000". Each has its own try block, so one throwing
                        // does not stop the other.
                        ScorePoint scorePoint2_1 = new ScorePoint("2.1", CheckPrs.CheckCellConditionalFormattingRuleExt(ref user_doc_2, ref answer_doc_2, "销售记录", "I2:I20","greaterThanOrEqual","20000", CheckPrs.CheckMode.Equal));
                        scorePoint2_1.setDescription("“销售记录”工作表的I2:I20区域应使用条件格式且大于等于20000的单元格底纹颜色应为浅蓝色");
                        scorePoint2_1.setSolution("");
                        scorePoint2_1.setTotalScore(35);
                        scorePoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_1.setWrongInfoTemplet("当前“销售记录”工作表的I2:I20区域大于等于20000的单元格底纹颜色未设置为“浅蓝色”");
                        result.Add(scorePoint2_1.getResult());
                        totalScore += scorePoint2_1.getUserScore();
                        foreach (string info in scorePoint2_1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("2.1评分点异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint scorePoint2_2 = new ScorePoint("2.2", CheckPrs.CheckCellConditionalFormattingRuleExt(ref user_doc_2, ref answer_doc_2, "销售记录", "I2:I20", "lessThan", "10000", CheckPrs.CheckMode.Equal));
                        scorePoint2_2.setDescription("“销售记录”工作表的I2:I20区域应使用条件格式且小于10000的单元格底纹颜色应为浅橙色");
                        scorePoint2_2.setSolution("");
                        scorePoint2_2.setTotalScore(35);
                        scorePoint2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_2.setWrongInfoTemplet("当前“销售记录”工作表的I2:I20区域小于10000的单元格底纹颜色未设置为“浅橙色”");
                        result.Add(scorePoint2_2.getResult());
                        totalScore += scorePoint2_2.getUserScore();
                        foreach (string info in scorePoint2_2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("2.2评分点异常" + e.Message);
                    }
                    // Both file-2 points read the same open documents, so the pair is closed only
                    // after both have run.
                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }
                user_doc_2.Close();
                user_doc_2 = null; ;
            }

            // "data" and "Count" appear only when at least one point completed. "Score" and
            // "Style" are always added, so a run where neither workbook opened returns a score of
            // 0.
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
