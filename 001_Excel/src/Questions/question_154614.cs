/*
 * Grades the sorting and subtotal task in WPS表格1.xlsx by comparing the user workbook with the
 * answer workbook, one score point at a time. Check opens the user file first and opens the answer
 * file only if that works. Each score point runs a CheckPrs comparison on the sheet “成绩汇总”, wraps
 * the outcome in a ScorePoint, and adds its result, score and wrong-info lines to the shared
 * instance fields. Both documents are closed before those fields are gathered into the returned
 * JObject. The four points carry 30, 20, 20 and 30, so a full result is 100.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Drawing.Charts;
using System.Web;
using System.Runtime.Remoting.Messaging;


namespace Excel.Questions
{
    class question_154614
    {
        //计分点分值
        private double totalScore = 0;
        //用户文件
        private readonly string user_file = "WPS表格1.xlsx";
        //源文件
        private readonly string source_file = "WPS表格1.xlsx";
        //标准文件
        private readonly string answer_file = "WPS表格1.xlsx";
        //打开用户文件
        private SpreadsheetDocument user_doc;
        //打开源文件
        private SpreadsheetDocument source_doc;
        //打开目录文件
        private SpreadsheetDocument answer_doc;

        //用户文件
        private readonly string user_file_2 = "WPS表格2.xlsx";
        //源文件
        private readonly string source_file_2 = "WPS表格2.xlsx";
        //标准文件
        private readonly string answer_file_2 = "WPS表格2.xlsx";
        //打开用户文件
        private SpreadsheetDocument user_doc_2;
        //打开源文件
        private SpreadsheetDocument source_doc_2;
        //打开目录文件
        private SpreadsheetDocument answer_doc_2;


        /// <summary>
        /// Holds the response. Each instance serves a single Check call, because JObject.Add throws
        /// ArgumentException when a property name such as "data" is already present.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Gets one entry per score point that finished without an exception; its size becomes
        /// "Count" in the response.
        /// </summary>
        JArray data = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Returns a fixed marker and checks no files or state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Open problems are collected as strings. Grading goes on only when user_doc was set,
            // so a failed open still returns a response, with Score left at 0.
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(error);
            }
            if (user_doc != null)
            {
                // The answer workbook is opened only after the user workbook, and it is closed
                // before it.
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                if (answer_doc != null)
                {
                    /*****《数据处理与分析》******/
                    try//题号一 1.1  
                    {
                        // Compares cell text in A3:D10 of both workbooks, so the sort is judged by
                        // the resulting cell contents in that range.
                        ScorePoint sp_1_1 = new ScorePoint("1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩汇总", "A3:D10", CheckPrs.CheckMode.Equal, true));
                        sp_1_1.setDescription("WPS表格1.xlsx中，“成绩汇总”表中“性别”列应按“升序”进行排序");
                        sp_1_1.setSolution(" ");
                        sp_1_1.setTotalScore(30);
                        sp_1_1.setWrongInfoTemplet("当前工作表中“性别”列未按“升序”进行排序");
                        sp_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp_1_1.getResult());
                        totalScore += sp_1_1.getUserScore();
                        foreach (string info in sp_1_1.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        // An exception in one point is recorded as a numbered message and the
                        // remaining points still run; the failed point adds nothing to data or to
                        // the score.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    try//题号四 1.2
                    {
                        // Compares formulas, not computed values, in E267:G267 of the user and
                        // answer sheets.
                        ScorePoint sp_1_2 = new ScorePoint("1.2", CheckPrs.CheckCellFormula(ref user_doc, ref answer_doc, "成绩汇总", "E267:G267", CheckPrs.CheckMode.Equal));
                        sp_1_2.setDescription("WPS表格1.xlsx中，“成绩汇总”表中应按“性别”分类统计男生和女生的“高等数学”这门课程的平均分");
                        sp_1_2.setSolution(" ");
                        sp_1_2.setTotalScore(20);
                        sp_1_2.setWrongInfoTemplet("WPS表格1.xlsx中，“成绩汇总”表中未按“性别”分类统计男生和女生的“高等数学”这门课程的平均分");
                        sp_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Picks the message after the check has run: empty user data is reported
                        // as no averages calculated, and anything else is reported as a wrong
                        // formula.
                        if (!sp_1_2.getUserData().HasValues)
                        {
                            sp_1_2.setWrongInfoTemplet("当前工作表未统计男生女生“高等数学”平均分");
                        }
                        else
                        {
                            sp_1_2.setWrongInfoTemplet("当前工作表统计“高等数学”平均分时公式设置错误");
                        }
                        data.Add(sp_1_2.getResult());
                        totalScore += sp_1_2.getUserScore();
                        foreach (string info in sp_1_2.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }
                    try//题号四 1.3
                    {
                        // Uses the same approach as 1.2 for H505:I505: formulas are compared, and
                        // the message depends on whether any user data came back.
                        ScorePoint sp_1_3 = new ScorePoint("1.3", CheckPrs.CheckCellFormula(ref user_doc, ref answer_doc, "成绩汇总", "H505:I505", CheckPrs.CheckMode.Equal));
                        sp_1_3.setDescription("WPS表格1.xlsx中，“成绩汇总”表中应按“性别”分类统计男生和女生的“应用文写作”这门课程的平均分");
                        sp_1_3.setSolution(" ");
                        sp_1_3.setTotalScore(20);
                        sp_1_3.setWrongInfoTemplet("WPS表格1.xlsx中，“成绩汇总”表中未按“性别”分类统计男生和女生的“应用文写作”这门课程的平均分");
                        sp_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!sp_1_3.getUserData().HasValues)
                        {
                            sp_1_3.setWrongInfoTemplet("当前工作表未统计男生女生“应用文写作”平均分");
                        }
                        else
                        {
                            sp_1_3.setWrongInfoTemplet("当前工作表统计“应用文写作”平均分时公式设置错误");
                        }
                        data.Add(sp_1_3.getResult());
                        totalScore += sp_1_3.getUserScore();
                        foreach (string info in sp_1_3.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }
                    try//题号四 1.4
                    {
                        // CheckCustomProperties gets both documents and this one delegate. The
                        // delegate stores the hidden state of rows 266 to 267 as value1 and the
                        // values of E506:H506 as value2.
                        ScorePoint sp_1_4 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject Hidden266 = GetPrs.GetHiddenRow(ref doc, "成绩汇总", 266, 267);
                                JObject E506_H506 = GetPrs.GetCellValue(ref doc, "成绩汇总", "E506:H506", true);
                                values.Add("value1", Hidden266);
                                values.Add("value2", E506_H506);
                            }, CheckPrs.CheckMode.Equal));
                        sp_1_4.setDescription("WPS表格1.xlsx中，“成绩汇总”表中分类统计应最终显示级别为“2”的分级汇总结果且汇总结果与参考答案一致");
                        sp_1_4.setSolution(" ");
                        sp_1_4.setTotalScore(30);
                        sp_1_4.setWrongInfoTemplet("WPS表格1.xlsx中，“成绩汇总”表中分类统计应最终显示级别不为“2”的分级汇总结果或汇总结果与参考答案不一致");
                        sp_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject user_data = sp_1_4.getUserData();
                        // Picks the message from the user's Hidden266 entry: a string other than
                        // "false" or "1" is reported as the wrong outline level, and anything else
                        // as totals that differ from the answer. If value1 or Hidden266 is
                        // missing, the lookup yields null, the next access throws, and the catch
                        // records an exception for 1.4.
                        if (((user_data["value1"])["Hidden266"]).ToString() != "false"
                            && ((user_data["value1"])["Hidden266"]).ToString() != "1")
                        {
                            sp_1_4.setWrongInfoTemplet("当前工作表分类统计最终显示级别不为“2”");
                        }
                        else
                        {
                            sp_1_4.setWrongInfoTemplet("当前汇总结果与参考答案不一致");
                        }
                        data.Add(sp_1_4.getResult());
                        totalScore += sp_1_4.getUserScore();
                        foreach (string info in sp_1_4.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + ex.Message + ")");
                    }
                    // Closing the document and nulling the field releases the file before the
                    // response is built.
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }
            // "data" and "Count" appear only when at least one point produced a result;
            // "OpenDocErrors" and "WrongInfo" appear only when they are non-empty.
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
            if (data.Count > 0)
            {
                results.Add("Count", data.Count);
            }
            // Score and Style are always present. Score is the sum of the points' user scores: for
            // example, 30 + 0 + 20 + 30 = 80 when only 1.2 earns nothing.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
