/*
 * Grades a pivot-table task on the "成绩表" sheet by comparing the user's workbook with an answer
 * workbook across four scoring points of 25 each. Check opens the user document first and opens
 * the answer document only if that worked. It runs each point in its own try block, so an
 * exception in one point still lets the later points run. Each point appends its result to result,
 * its earned score to totalScore and its messages to wrongInfo. Check then closes both documents
 * and builds the reply; because these fields are instance state, a second Check on the same object
 * would add to the earlier values.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;


namespace Excel.Questions
{
    class question_154612
    {
        /// <summary>
        /// Running sum of getUserScore from each point that finishes without an exception; the four
        /// points are each given a total of 25.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Returns a fixed string and never touches the documents.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Reply object; keys are added only at the end of Check, and JObject.Add throws if a key
        /// is already present.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One result object per scoring point that completed, in the order 1.1 to 1.4.
        /// </summary>
        private JArray result = new JArray();
        private JArray openDocErrors = new JArray();

        private const string user_file = "WPS表格.xlsx";
        private const string source_file = "WPS表格.xlsx";
        private const string answer_file = "WPS表格.xlsx";

        /// <summary>
        /// Held in fields so the helpers can take them by ref; Check closes them and sets them back
        /// to null before it returns.
        /// </summary>
        private SpreadsheetDocument user_doc = null;
        private SpreadsheetDocument source_doc = null;
        private SpreadsheetDocument answer_doc = null;
        /// <summary>
        /// Collects open-document messages, per-point wrong-info messages and exception texts, in
        /// that order.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// The reply always carries Score and Style; data, WrongInfo and Count appear only when
        /// they have entries.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {


            // user_doc
            foreach (string msg in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Open failures for this question are reported through WrongInfo.
                wrongInfo.Add(msg);
            }
            // Without a user document, no points run and the reply holds only Score 0, Style and
            // any open messages.
            if (user_doc != null)
            {
                foreach (string msg in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    wrongInfo.Add(msg);
                }

                if (answer_doc != null)
                {
                    // 1.1 评分点
                    try
                    {
                        // 创建评分对象
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // The callback fills values with at most one key, and
                            // CheckCustomProperties compares the values it collects using Equal
                            // mode.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "成绩表");
                            if (worksheet != null)
                            {
                                // Only the first pivot table part on the sheet is looked at.
                                PivotTablePart pivotTablePart = worksheet.WorksheetPart.PivotTableParts.FirstOrDefault();
                                if (pivotTablePart != null)
                                {
                                    PivotTableDefinition pivotTableDefinition = pivotTablePart.PivotTableDefinition;
                                    if (pivotTableDefinition != null)
                                    {
                                        Location pivotTableLocation = pivotTableDefinition.Location;
                                        if (pivotTableLocation != null)
                                        {
                                            // Only the top-left cell is kept: a reference of
                                            // "A505:C510" splits into "A505" and "C510", and
                                            // First() gives "A505". Pivot tables of any size
                                            // therefore match as long as their starting cell
                                            // matches. When the sheet or pivot table is missing,
                                            // values stays empty.
                                            values.Add("pivotTableLocation", pivotTableLocation.Reference.InnerText.Split(':').First().TrimEnd(":".ToArray()));
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        // 设置描述
                        scorePoint.setDescription("WPS表格.xlsx中，“成绩表”中应存在一个数据透视表，且放置在当前工作表的A505单元格");

                        // 设置解析
                        scorePoint.setSolution("");

                        // 设置总分值
                        scorePoint.setTotalScore(25);

                        // 设置判分模式
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // 设置错误信息模板
                        scorePoint.setWrongInfoTemplet("WPS表格.xlsx中，“成绩表”中应存在一个数据透视表，且放置在当前工作表的A505单元格");

                        // 将评分结果保存至最终结果result中
                        result.Add(scorePoint.getResult());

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
                        // When a point throws, its result and score are not added; only this
                        // message is recorded.
                        wrongInfo.Add("1.1评分点异常" + err.Message);
                    }

                    // 1.2 评分点
                    try
                    {
                        // 创建评分对象
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckPivotTableColField(ref user_doc, ref answer_doc, "成绩表", 1, 1, CheckPrs.CheckMode.Equal));

                        // 设置描述
                        scorePoint.setDescription("WPS表格.xlsx中，数据透视表中“列”标签应设置为“班级”字段");

                        // 设置解析
                        scorePoint.setSolution("");

                        // 设置总分值
                        scorePoint.setTotalScore(25);

                        // 设置判分模式
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // 设置错误信息模板
                        scorePoint.setWrongInfoTemplet("WPS表格.xlsx中，数据透视表中“列”标签为“{userValue}”,应设置为“班级”字段");

                        // 将评分结果保存至最终结果result中
                        result.Add(scorePoint.getResult());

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
                        wrongInfo.Add("1.2评分点异常" + err.Message);
                    }

                    // 1.3 评分点
                    try
                    {
                        // 创建评分对象
                        ScorePoint scorePoint = new ScorePoint("1.3", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "成绩表", 1, 1, CheckPrs.CheckMode.Equal));

                        // 设置描述
                        scorePoint.setDescription("WPS表格.xlsx中，数据透视表中“行”标签应设置为“性别”字段");

                        // 设置解析
                        scorePoint.setSolution("");

                        // 设置总分值
                        scorePoint.setTotalScore(25);

                        // 设置判分模式
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // 设置错误信息模板
                        scorePoint.setWrongInfoTemplet("WPS表格.xlsx中，数据透视表中“行”标签为“{userValue}”,应设置为“性别”字段");

                        // 将评分结果保存至最终结果result中
                        result.Add(scorePoint.getResult());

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
                        wrongInfo.Add("1.3评分点异常" + err.Message);
                    }

                    // 1.4 评分点
                    try
                    {
                        // 创建评分对象
                        ScorePoint scorePoint = new ScorePoint("1.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩表", "H507:H509", CheckPrs.CheckMode.Equal, true));

                        // 设置描述
                        scorePoint.setDescription("WPS表格.xlsx中，数据透视表中应汇总各班级男女生人数");

                        // 设置解析
                        scorePoint.setSolution("");

                        // 设置总分值
                        scorePoint.setTotalScore(25);

                        // 设置判分模式
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // 设置错误信息模板
                        scorePoint.setWrongInfoTemplet("WPS表格.xlsx中，“{userValue}”数据透视表中应汇总各班级男女生人数");

                        // 将评分结果保存至最终结果result中
                        result.Add(scorePoint.getResult());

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
                        wrongInfo.Add("1.4评分点异常" + err.Message);
                    }



                    // The answer document is closed first, then the user document; setting each to
                    // null leaves no closed document in the fields.
                    answer_doc.Close();
                    answer_doc = null;
                }

                user_doc.Close();
                user_doc = null;
            }

            // data is left out entirely when no point produced a result.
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



            // Count表示满足要求的成果个数
            if (result.Count() > 0)
            {
                // Count is the number of point results added, whether they passed or not, so it is
                // at most 4 here.
                results.Add("Count", result.Count());
            }

            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
