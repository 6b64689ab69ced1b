/*
 * Grades a task where two census sheets are merged into a new "比较数据" sheet by comparing the user's
 * workbook with an answer workbook over four scoring points worth 20, 50, 15 and 15. Check opens
 * the user document and then the answer document, sending any open messages to openDocErrors. It
 * runs each point in a separate try block, so one failing point does not stop the others, and
 * closes both documents at the end. Points 1.2 and 1.3 use callbacks that turn cells of the new
 * sheet into key/value pairs for CheckCustomProperties to compare in Equal mode. Points 1.2 to 1.4
 * switch to a "sheet missing" message when the user data comes back empty.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;


namespace Excel.Questions
{
    class question_154613
    {
        /// <summary>
        /// Sum of the earned scores; the totals set below add up to 20 + 50 + 15 + 15 = 100.
        /// </summary>
        private double totalScore = 0;
        public string Availability()
        {
            return "available";
        }

        private JObject results = new JObject();
        /// <summary>
        /// Per-point result objects, reported under "data".
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Receives the OpenDoc messages for both files and is reported under the key
        /// "OpenDocErrors".
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Per-point wrong-info messages and exception texts.
        /// </summary>
        private JArray wrongInfo = new JArray();
        private const string user_file = "WPS表格.xlsx";
        private const string source_file = "WPS表格.xlsx";
        private const string answer_file = "WPS表格.xlsx";

        /// <summary>
        /// Passed by ref to the helpers, and closed and reset to null inside Check.
        /// </summary>
        private SpreadsheetDocument user_doc = null;
        private SpreadsheetDocument source_doc = null;
        private SpreadsheetDocument answer_doc = null;
        private const string user_file_2 = "WPS表格2.xlsx";
        private const string source_file_2 = "WPS表格2.xlsx";
        private const string answer_file_2 = "WPS表格2.xlsx";

        private SpreadsheetDocument user_doc_2 = null;
        private SpreadsheetDocument source_doc_2 = null;
        private SpreadsheetDocument answer_doc_2 = null;
        /// <summary>
        /// The reply always has Score and Style; data, OpenDocErrors, WrongInfo and Count are added
        /// only when they are non-empty.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {


            // user_doc
            foreach (string msg in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(msg);
            }
            // The answer document is opened only if the user document opened, and no point runs
            // unless both are open.
            if (user_doc != null)
            {
                foreach (string msg in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(msg);
                }

                if (answer_doc != null)
                {
                    // 1.1 评分点
                    try
                    {
                        // 创建评分对象
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "比较数据"));

                        // 设置描述
                        scorePoint.setDescription("WPS表格.xlsx中，应存在一个名为“比较数据”的新工作表");

                        // 设置解析
                        scorePoint.setSolution(" ");

                        // 设置总分值
                        scorePoint.setTotalScore(20);

                        // 设置错误信息模板
                        scorePoint.setWrongInfoTemplet("当前未存在一个名为“比较数据”的新工作表");

                        // 设置判分模式
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // 将评分结果保存至最终结果result中
                        data.Add(scorePoint.getResult());

                        // 总分增加当前评分分数
                        totalScore += scorePoint.getUserScore();

                        // 将当前评分错误信息保存至错误信息数组
                        foreach (string msg in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(msg);
                        }

                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + err.Message + ")");
                    }

                    // 1.2 评分点
                    try
                    {
                        // 创建评分对象
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Reads columns A to E over rows 1 to 34. Each result is keyed by cell
                            // reference, as the B1 lookup below relies on. The lists built from
                            // them are matched by position, so row i of every column must land at
                            // the same index.
                            JObject userData = GetPrs.GetCellValue(ref doc, "比较数据", "A1:A34", true);
                            JObject userData1 = GetPrs.GetCellValue(ref doc, "比较数据", "B1:B34", true);
                            JObject userData2 = GetPrs.GetCellValue(ref doc, "比较数据", "C1:C34", true);
                            JObject userData3 = GetPrs.GetCellValue(ref doc, "比较数据", "D1:D34", true);
                            JObject userData4 = GetPrs.GetCellValue(ref doc, "比较数据", "E1:E34", true);
                            List<string> titles = new List<string>();
                            List<string> a1 = new List<string>();
                            List<string> b1 = new List<string>();
                            List<string> c1 = new List<string>();
                            List<string> d1 = new List<string>();
                            foreach (var cells in userData)
                            {
                                // Column A supplies the region names, with the header at index 0.
                                titles.Add(cells.Value.ToString());
                            }

                            // The text in B1 decides the column order. If B1 contains "2000",
                            // columns B, C, D and E map to a1, b1, c1 and d1. Otherwise B and C go
                            // to c1 and d1, and D and E go to a1 and b1. Both layouts therefore
                            // produce the same concatenation order.
                            if (userData1["B1"] != null && userData1["B1"].ToString().Contains("2000"))
                            {
                                foreach (var cells in userData1)
                                {
                                    a1.Add(cells.Value.ToString());
                                }
                                foreach (var cells in userData2)
                                {
                                    b1.Add(cells.Value.ToString());
                                }
                                foreach (var cells in userData3)
                                {
                                    c1.Add(cells.Value.ToString());
                                }
                                foreach (var cells in userData4)
                                {
                                    d1.Add(cells.Value.ToString());
                                }

                            }
                            else
                            {
                                foreach (var cells in userData1)
                                {
                                    c1.Add(cells.Value.ToString());
                                }
                                foreach (var cells in userData2)
                                {
                                    d1.Add(cells.Value.ToString());
                                }
                                foreach (var cells in userData3)
                                {
                                    a1.Add(cells.Value.ToString());
                                }
                                foreach (var cells in userData4)
                                {
                                    b1.Add(cells.Value.ToString());
                                }
                            }
                            // Starts at 1 to skip the header row and skips blank region names. For
                            // a region "X" whose four parts are "1", "2", "3" and "4", values["X"]
                            // becomes "1234". Because this is an indexer assignment, a repeated
                            // region name overwrites the earlier entry instead of throwing. An
                            // index beyond a shorter column list throws.
                            for (int i = 1; i < titles.Count; i++)
                            {
                                if (titles[i].Length > 0)
                                {
                                    values[titles[i]] = a1[i] + b1[i] + c1[i] + d1[i];
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        // 设置描述
                        scorePoint.setDescription("WPS表格.xlsx中，应将“第五次普查数据”和“第六次普查数据”两个工作表内容合并到“比较数据”工作表当中");

                        // 设置解析
                        scorePoint.setSolution(" ");

                        // 设置总分值
                        scorePoint.setTotalScore(50);

                        // 设置错误信息模板
                        scorePoint.setWrongInfoTemplet("当前未将“第五次普查数据”和“第六次普查数据”两个工作表内容合并到“比较数据”工作表当中");
                        // This runs after the normal template is set, so it replaces that template
                        // when the callback gave no user values, for example when the sheet is
                        // absent.
                        if (!scorePoint.getUserData().HasValues)
                        {
                            scorePoint.setWrongInfoTemplet("当前不存在“比较数据”工作表");
                        }
                        // 设置判分模式
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // 将评分结果保存至最终结果result中
                        data.Add(scorePoint.getResult());

                        // 总分增加当前评分分数
                        totalScore += scorePoint.getUserScore();

                        // 将当前评分错误信息保存至错误信息数组
                        foreach (string msg in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(msg);
                        }

                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + err.Message + ")");
                    }

                    // 1.3 评分点
                    try
                    {
                        // 创建评分对象
                        ScorePoint scorePoint = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Only the first two data rows of column A are read.
                            JObject userData = GetPrs.GetCellValue(ref doc, "比较数据", "A2:A3", true);
                            // && binds tighter than ||, so each side is a complete null-checked
                            // pair. Either the pair 安徽省/北京市 or the pair 北京市/天津市 in A2 and A3 is
                            // accepted. When neither matches, values stays empty.
                            if (userData["A2"] != null && userData["A3"] != null && userData["A2"].ToString() == "安徽省" && userData["A3"].ToString() == "北京市"
                                || userData["A2"] != null && userData["A3"] != null && userData["A2"].ToString() == "北京市" && userData["A3"].ToString() == "天津市")
                            {
                                values.Add("地区合并", true);
                            }
                        }, CheckPrs.CheckMode.Equal));

                        // 设置描述
                        scorePoint.setDescription("WPS表格.xlsx中，“比较数据”工作表最左列应为地区名称");

                        // 设置解析
                        scorePoint.setSolution(" ");

                        // 设置总分值
                        scorePoint.setTotalScore(15);

                        // 设置错误信息模板
                        scorePoint.setWrongInfoTemplet("当前“比较数据”工作表最左列地区名称错误，单元格{key}的数据应该为{refValue}，当前为{userValue}");
                        // 设置判分模式
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // An empty user result swaps in the missing-sheet message, in the same way
                        // as point 1.2.
                        if (!scorePoint.getUserData().HasValues)
                        {
                            scorePoint.setWrongInfoTemplet("当前不存在“比较数据”工作表");
                        }
                        // 将评分结果保存至最终结果result中
                        data.Add(scorePoint.getResult());

                        // 总分增加当前评分分数
                        totalScore += scorePoint.getUserScore();

                        // 将当前评分错误信息保存至错误信息数组
                        foreach (string msg in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(msg);
                        }

                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + err.Message + ")");
                    }


                    // 1.4 评分点
                    try
                    {
                        // 创建评分对象
                        ScorePoint scorePoint = new ScorePoint("1.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "比较数据", "A1", CheckPrs.CheckMode.Equal, true));

                        // 设置描述
                        scorePoint.setDescription("WPS表格.xlsx中，“比较数据”工作表A1单元格中的列标题应为“地区”");

                        // 设置解析
                        scorePoint.setSolution(" ");

                        // 设置总分值
                        scorePoint.setTotalScore(15);

                        // 设置错误信息模板
                        scorePoint.setWrongInfoTemplet("当前“比较数据”工作表A1单元格中的列标题应为“地区”，当前为{userValue}");
                        // 设置判分模式
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!scorePoint.getUserData().HasValues)
                        {
                            scorePoint.setWrongInfoTemplet("当前不存在“比较数据”工作表");
                        }
                        // 将评分结果保存至最终结果result中
                        data.Add(scorePoint.getResult());

                        // 总分增加当前评分分数
                        totalScore += scorePoint.getUserScore();

                        // 将当前评分错误信息保存至错误信息数组
                        foreach (string msg in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(msg);
                        }

                    }
                    catch (Exception err)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + err.Message + ")");
                    }


                    // Closing happens inside the guard blocks, so only documents that were opened
                    // are closed, and each field is reset to null.
                    answer_doc.Close();
                    answer_doc = null;
                }

                user_doc.Close();
                user_doc = null;
            }

            // data is omitted when no point finished.
            if (data.Any())
            {
                results.Add("data", data);
            }

            if (openDocErrors.Count() > 0)
            {
                results.Add("OpenDocErrors", openDocErrors);
            }

            if (wrongInfo.Count() > 0)
            {
                results.Add("WrongInfo", wrongInfo);
            }


            // Count表示满足要求的成果个数
            if (data.Count > 0)
            {
                // Count is the number of points that produced a result, up to 4, whether or not
                // they scored.
                results.Add("Count", data.Count);
            }

            // Score is always present, and is 0 when neither document opened.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
