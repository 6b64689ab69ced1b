/*
 * Grades two spreadsheet tasks, one 50-point score point per workbook, by running extraction
 * lambdas over the candidate and reference copies of WPS表格1.xlsx and WPS表格2.xlsx. Check handles
 * the workbooks in turn: it opens the candidate document, opens the reference only if that worked,
 * grades, then closes both before moving on. The first point compares formula results cell by
 * cell. The second turns each formula in a column into true or false by matching it against a
 * fixed set of accepted texts. Messages and exception texts collect in wrongInfo, and the results
 * and summed score are packed into the returned JObject.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
namespace Excel.Questions
{
    //考生文件夹下存在文件WPS表格1.xlsx，且能被Microsoft Excel正常打开
    //考生文件夹下存在文件WPS表格2.xlsx，且能被Microsoft Excel正常打开
    internal class question_154606
    {
        /// <summary>
        /// JObject.Add rejects an existing key and Score is always added, so Check can run only
        /// once per instance.
        /// </summary>
        private JObject results = new JObject();
        private JArray result = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();
        private double totalScore = new double();
        private const string user_file_1 = "WPS表格1.xlsx";
        private const string source_file_1 = "WPS表格1.xlsx";
        private const string answer_file_1 = "WPS表格1.xlsx";
        private const string user_file_2 = "WPS表格2.xlsx";
        private const string source_file_2 = "WPS表格2.xlsx";
        private const string answer_file_2 = "WPS表格2.xlsx";
        private SpreadsheetDocument user_doc_1, source_doc_1, answer_doc_1;
        private SpreadsheetDocument user_doc_2, source_doc_2, answer_doc_2;
        public string Availability()
        {
            return "available";
        }
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region Open文件

            // OpenDoc sets user_doc_1 through ref and yields messages, which are all kept. A null
            // document skips the first task entirely.
            foreach (var item in Common.OpenDoc(user_file_path, user_file_1, ref user_doc_1))
                wrongInfo.Add(item);

            if (user_doc_1 != null)
            {
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file_1, ref answer_doc_1))
                    wrongInfo.Add(item);
                #region 判断excel阅读 1

                if (answer_doc_1 != null)
                {
                    #region 1.1 “费用报销管理”工作表的H3:H401区域需包含函数公式且单元格的值与参考答案一致 (50分)


                    try
                    {
                        ScorePoint scorePoint1 = new ScorePoint("1.1",
                            CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                ((ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    Worksheet ws1 = Common.GetWorksheet(ref doc, "费用报销管理");
                                    // Cells absent from the sheet are skipped and add no key.
                                    foreach (string name in Common.GetCellReferences("H3:H401"))
                                    {
                                        Cell cell1 = Common.GetCell(ref ws1, name);
                                        if (cell1 != null)
                                        {
                                            if (cell1.CellValue != null)
                                            {
                                                string value1 = cell1.CellValue.Text;
                                                // The CellValue of a shared-string cell is an index,
                                                // so a CellValue of 4 is replaced by the text of
                                                // shared string 4 before comparison.
                                                if (cell1.DataType != null && cell1.DataType == CellValues.SharedString)
                                                    value1 = Common.GetSharedStrings(ref doc, int.Parse(value1));
                                                values.Add(name, value1);
                                            }

                                            // A formula-less cell ends as false even when its
                                            // value matches, and an existing empty cell gains a
                                            // false entry.
                                            if (cell1.CellFormula == null)
                                                values[name] = false;
                                        }
                                    }
                                }), (CheckPrs.CheckMode.Equal)
                            ));
                        scorePoint1.setDescription("“费用报销管理”工作表的H3:H401区域应包含函数公式且单元格的值应与参考答案一致");
                        scorePoint1.setSolution("");
                        scorePoint1.setTotalScore(50);
                        scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The missing-formula wording is the default. The loop below switches to
                        // the mismatch wording as soon as any user entry is not false: H3 holding
                        // 12 flips it, while data made only of false entries, or no entries at
                        // all, keeps the missing-formula wording.
                        scorePoint1.setWrongInfoTemplet("当前“费用报销管理”工作表的H3:H401区域不存在函数公式");
                        foreach (var item in scorePoint1.getUserData())
                        {
                            // A JSON false prints as False, so this test detects the entries set
                            // by the missing-formula rule.
                            if (item.Value.ToString() != "False")
                            {
                                scorePoint1.setWrongInfoTemplet("当前“费用报销管理”工作表的H3:H401区域单元格的值与参考答案不一致");
                                break;
                            }   
                        }
                        result.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (var item in scorePoint1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("1.1评分点异常" + e.Message);
                    }

                    #endregion

                    // Closing and nulling each pair before the next open keeps at most two
                    // documents open at once.
                    answer_doc_1.Close();
                    answer_doc_1 = null;
                }

                #endregion

                user_doc_1.Close();
                user_doc_1 = null;
            }

            foreach (var item in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2))
                wrongInfo.Add(item);

            if (user_doc_2 != null)
            {
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2))
                    wrongInfo.Add(item);
                #region 判断excel阅读 2

                if (answer_doc_2 != null)
                {

                    #region 2.1 “初三学生档案”工作表的F2:F56区域需包含函数公式且单元格的值与参考答案一致 (50分)


                    try
                    {
                        ScorePoint scorePoint1 = new ScorePoint("2.1",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                ((ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    // Assigning to the ref parameter replaces the caller's object,
                                    // so the formulas returned for F2:F56, keyed by cell
                                    // reference, become the compared values.
                                    values = GetPrs.GetCellFormula(ref doc, "初三学生档案", "F2:F56");
                                    foreach (var item in values)
                                    {
                                        // The date source is the E cell on the same row, so F12
                                        // gives E12. Replace swaps every F, which in these
                                        // references is only the column letter.
                                        string ageCellName = item.Key.Replace('F', 'E');
                                        string formular = item.Value.ToString();
                                        // Only these three exact texts pass. For F12,
                                        // INT((TODAY()-E12)/365) is true, while an equivalent
                                        // formula with other spacing or a different expression is
                                        // false. Every entry ends as a plain true or false.
                                        if (formular == $"INT((TODAY()-{ageCellName})/365)" || formular == $"ROUNDDOWN((TODAY()-{ageCellName})/365,0)" || formular == $"DATEDIF({ageCellName},TODAY(),\"Y\")")
                                        {
                                            values[item.Key] = true;
                                        }
                                        else
                                        {
                                            values[item.Key] = false;
                                        }
                                    }
                                }), (CheckPrs.CheckMode.Equal)
                            ));
                        scorePoint1.setDescription("“初三学生档案”工作表的F2:F56区域应包含函数公式且单元格的值应与参考答案一致");
                        scorePoint1.setSolution("");
                        scorePoint1.setTotalScore(50);
                        scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1.setWrongInfoTemplet("当前“初三学生档案”工作表的F2:F56区域单元格的值与参考答案不一致");

                        // Empty user data means no formulas were returned for F2:F56, so the
                        // missing-formula wording replaces the mismatch wording.
                        if (!scorePoint1.getUserData().HasValues)
                        {
                            scorePoint1.setWrongInfoTemplet("当前“初三学生档案”工作表的F2:F56区域不存在函数公式");
                        }
                        // Result, score and messages are recorded only if nothing above threw.
                        // Otherwise only the exception text is kept.
                        result.Add(scorePoint1.getResult());
                        totalScore += scorePoint1.getUserScore();
                        foreach (var item in scorePoint1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("2.1评分点异常" + e.Message);
                    }

                    #endregion

                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }

                #endregion

                user_doc_2.Close();
                user_doc_2 = null;
            }

            #endregion

            #region 返回

            // data and Count require at least one graded point, while Score and Style are always
            // added, so a run with no opened workbook still returns Score 0.
            if (result.HasValues)
                results.Add("data", result);
            if (openDocErrors.Any())
                results.Add("openDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            if (result.Count() > 0)
                results.Add("Count", result.Count());
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
            #endregion
        }
    }
}
