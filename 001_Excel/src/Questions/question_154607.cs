/*
 * Grades two student workbooks against reference answer workbooks and returns a JSON report. Check
 * handles each task in turn. It opens the user's workbook, and only if that worked, the answer
 * workbook. It then runs that task's scoring points, each in its own try block, and closes the
 * answer workbook before the user workbook. Every scoring point appends its result to the shared
 * result array, adds its user score to totalScore and copies its messages into wrongInfo; messages
 * returned by Common.OpenDoc also go to wrongInfo. At the end the shared arrays and the score are
 * packed into the results object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;

namespace Excel.Questions
{
    /// <summary>
    /// One instance grades one submission: the report fields below are never reset, so a second
    /// Check call would keep appending to them, and JObject.Add would throw on the repeated Score
    /// key.
    /// </summary>
    class question_154607
    {
        /// <summary>
        /// Final report returned by Check, filled only at the end of Check from the other fields.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One result per scoring point that ran, in run order; its length becomes the Count entry
        /// of the report.
        /// </summary>
        private JArray result = new JArray();
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects every message shown to the user: strings returned by Common.OpenDoc, each
        /// point's wrong info, and the text of any exception caught around a point.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of earned points; the full scores of the points in Check add to 100
        /// (20+20+30+10+10+10).
        /// </summary>
        private double totalScore = 0;

        //锻炼任务一要打开的excel
        private const string user_file = "WPS表格1.xlsx";
        private const string source_file = "WPS表格1.xlsx";
        /// <summary>
        /// The user and answer workbooks share one file name and differ only in the path passed
        /// with it to Common.OpenDoc.
        /// </summary>
        private const string answer_file = "WPS表格1.xlsx";

        /// <summary>
        /// Task one handles, null whenever no workbook is open; Check closes and nulls each one
        /// before it moves on.
        /// </summary>
        private SpreadsheetDocument user_doc = null;
        private SpreadsheetDocument source_doc = null;
        private SpreadsheetDocument answer_doc = null;

        //锻炼任务二要打开的excel
        private const string user_file_2 = "WPS表格2.xlsx";
        private const string source_file_2 = "WPS表格2.xlsx";
        private const string answer_file_2 = "WPS表格2.xlsx";

        /// <summary>
        /// Task two handles, opened, closed and nulled in the same way as the task one handles.
        /// </summary>
        private SpreadsheetDocument user_doc_2 = null;
        private SpreadsheetDocument source_doc_2 = null;
        private SpreadsheetDocument answer_doc_2 = null;

        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Task two runs even when task one's workbooks did not open, so the report can hold
        /// anywhere from zero to six point results.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //<-----------------------------------------------锻炼任务一--------------------------------------------------------->
            //测评点一
            foreach (string str in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                wrongInfo.Add(str);
            }
            // Every task one point needs the user workbook; without it no 1.x point is scored and
            // no result row is added.
            if (user_doc != null)
            {
                //再打开参考答案excel
                foreach (string str in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    wrongInfo.Add(str);
                }
                // The answer workbook is opened only after the user workbook, and points are
                // scored only when both are open.
                if (answer_doc != null)
                {
                    try
                    {
                        // Scores the text of H2:H20 in the user workbook against the same range in
                        // the answer workbook; CheckPrs is given both documents by ref.
                        ScorePoint SP1_1 = new ScorePoint("1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工绩效汇总", "H2:H20", CheckPrs.CheckMode.Equal, true));
                        {
                            SP1_1.setDescription("“员工绩效汇总”工作表的H2:H201区域应使用查找引用类函数且单元格的值应与参考答案一致");
                            SP1_1.setSolution("");
                            SP1_1.setTotalScore(20);
                            SP1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        }
                        // The default message says the range has no lookup function. The loop
                        // below swaps in the values-differ message as soon as any user entry is
                        // non-empty, so only an all-blank range keeps the first message.
                        SP1_1.setWrongInfoTemplet("当前“员工绩效汇总”工作表的H2:H201区域不存在查找引用类函数");

                        foreach (KeyValuePair<string, JToken> oneProperty in SP1_1.getUserData())
                        {
                            if (oneProperty.Value.ToString().Length != 0)
                            {
                                SP1_1.setWrongInfoTemplet("当前“员工绩效汇总”工作表的H2:H201区域单元格的值与参考答案不一致");
                                break;
                            }
                        }
                        // Result, score and messages are read after the template is settled, so
                        // the message chosen above is the one that is reported.
                        result.Add(SP1_1.getResult());
                        totalScore += SP1_1.getUserScore();
                        foreach (string str in SP1_1.getWrongInfo())
                            wrongInfo.Add(str);
                    }
                    catch (Exception ex)
                    {
                        // A failing point only logs the exception text: it adds no result row and
                        // no score, and point 1.2 still runs.
                        wrongInfo.Add("1.1评分点异常" + ex.Message);
                    }
                    //测评点二
                    try
                    {
                        ScorePoint SP1_2 = new ScorePoint("1.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工绩效汇总", "I2:I20", CheckPrs.CheckMode.Equal, true));
                        {
                            SP1_2.setDescription("“员工绩效汇总”工作表的I2:I201区域应使用查找引用类函数且单元格的值应与参考答案一致");
                            SP1_2.setSolution("");
                            SP1_2.setTotalScore(20);
                            SP1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        }
                        SP1_2.setWrongInfoTemplet("当前“员工绩效汇总”工作表的I2:I201区域不存在查找引用类函数");
                        foreach (KeyValuePair<string, JToken> oneProperty in SP1_2.getUserData())
                        {
                            if (oneProperty.Value.ToString().Length != 0)
                            {
                                SP1_2.setWrongInfoTemplet("当前“员工绩效汇总”工作表的I2:I201区域单元格的值与参考答案不一致");
                                break;
                            }
                        }
                        result.Add(SP1_2.getResult());
                        totalScore += SP1_2.getUserScore();
                        foreach (string str in SP1_2.getWrongInfo())
                            wrongInfo.Add(str);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.2评分点异常" + ex.Message);
                    }

                    // Closing happens inside the branch that opened each workbook, answer before
                    // user, so only workbooks opened here are closed.
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }

            //<-----------------------------------------------锻炼任务二 --------------------------------------------------------->

            foreach (string str in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2))
            {
                wrongInfo.Add(str);
            }
            if (user_doc_2 != null)
            {
                //再打开参考答案excel
                foreach (string str in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2))
                {
                    wrongInfo.Add(str);
                }
                if (answer_doc_2 != null)
                {
                    //测评点一
                    try
                    {
                        JArray answerArray = new JArray();
                        answerArray.Add("INDEX(降水量统计[[城市（毫米）]:[12月]],MATCH(R3,降水量统计[城市（毫米）],0),MATCH(S2,降水量统计[[#标题],[城市（毫米）]:[12月]],0))");
                        answerArray.Add("INDEX(降水量统计[[1月]:[12月]],MATCH(R3,降水量统计[城市（毫米）],0),MATCH(S2,降水量统计[[#标题],[1月]:[12月]],0))");
                        answerArray.Add("INDEX(降水量统计[[城市（毫米）]:[12月]],MATCH($R$3,降水量统计[城市（毫米）],0),MATCH($S$2,降水量统计[[#标题],[城市（毫米）]:[12月]],0))");
                        answerArray.Add("INDEX(降水量统计[[1月]:[12月]],MATCH($R$3,降水量统计[城市（毫米）],0),MATCH($S$2,降水量统计[[#标题],[1月]:[12月]],0))");
                        answerArray.Add("INDEX(降水量统计[[城市（毫米）]:[12月]],MATCH(R3,降水量统计[城市（毫米）],0),MATCH(S2,降水量统计[[#Headers],[城市（毫米）]:[12月]],0))");
                        answerArray.Add("INDEX(降水量统计[[1月]:[12月]],MATCH(R3,降水量统计[城市（毫米）],0),MATCH(S2,降水量统计[[#Headers],[1月]:[12月]],0))");
                        answerArray.Add("INDEX(降水量统计[[城市（毫米）]:[12月]],MATCH($R$3,降水量统计[城市（毫米）],0),MATCH($S$2,降水量统计[[#Headers],[城市（毫米）]:[12月]],0))");
                        answerArray.Add("INDEX(降水量统计[[1月]:[12月]],MATCH($R$3,降水量统计[城市（毫米）],0),MATCH($S$2,降水量统计[[#Headers],[1月]:[12月]],0))");
                        answerArray.Add("INDEX(B2:M32,MATCH(R3,A2:A32,0),MATCH(S2,B1:M1,0))");

                        // The same delegate runs on both workbooks, and Equal then compares the
                        // two value sets. For each key reported for S3's value, true is recorded
                        // only when the formula under that key contains both INDEX and MATCH.
                        // Example: a typed 170.3 with no formula yields no entries, while
                        // =INDEX(...,MATCH(...),MATCH(...)) yields one true entry.
                        ScorePoint SP2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject formula = GetPrs.GetCellFormula(ref doc, "主要城市降水量", "S3");
                            JObject cell = GetPrs.GetCellValue(ref doc, "主要城市降水量", "S3", true);
                            foreach (KeyValuePair<string, JToken> pr in cell)
                            {
                                // The null check skips keys that have a value but no formula.
                                // String.Contains is case-sensitive, so lowercase function names
                                // fail the test.
                                if ((formula[pr.Key] != null) && (formula[pr.Key].ToString().Contains("INDEX") && formula[pr.Key].ToString().Contains("MATCH")))
                                    values.Add(pr.Key, true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        {
                            SP2_1.setDescription("“主要城市降水量”工作表的S3单元格使用的公式应包含Index和Match函数，并且可以根据R3单元格中的城市名称和S2单元格中的月份名称，查询对应的降水量");
                            SP2_1.setSolution("同上。");
                            SP2_1.setTotalScore(30);
                            SP2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        }
                        SP2_1.setWrongInfoTemplet("当前“主要城市降水量”工作表的S3单元格中使用的公式错误");
                        // An empty user result means no key passed the INDEX and MATCH test, and
                        // this is reported as the cell having no formula.
                        if (!SP2_1.getUserData().HasValues)
                        {
                            SP2_1.setWrongInfoTemplet("当前“主要城市降水量”工作表的S3单元格不存在公式");
                        }
                        result.Add(SP2_1.getResult());
                        totalScore += SP2_1.getUserScore();
                        foreach (string str in SP2_1.getWrongInfo())
                            wrongInfo.Add(str);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                    }
                    //测评点二
                    try
                    {
                        // Points 2.2 and 2.3 check R3 and S2, the two inputs that the S3 lookup in
                        // point 2.1 reads.
                        ScorePoint SP2_2 = new ScorePoint("2.2", CheckPrs.CheckCellText(ref user_doc_2, ref answer_doc_2, "主要城市降水量", "R3", CheckPrs.CheckMode.Equal, true));
                        {
                            SP2_2.setDescription("“主要城市降水量”工作表的R3单元格应显示为“广州市”");
                            SP2_2.setSolution("同上。");
                            SP2_2.setTotalScore(10);
                            SP2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        }
                        // The template keeps a {userValue} placeholder rather than a literal
                        // value.
                        SP2_2.setWrongInfoTemplet("当前“主要城市降水量”工作表的R3单元格显示为“{userValue}”");
                        JObject res2 = SP2_2.getUserData();
                        // A user value of 北京市 in R3 is treated as never edited and gets the
                        // unchanged message instead of the value message.
                        if (res2["R3"] != null && res2["R3"].ToString() == "北京市")
                        {
                            SP2_2.setWrongInfoTemplet("当前“主要城市降水量”工作表的R3单元格的值未修改");
                        }
                        result.Add(SP2_2.getResult());
                        totalScore += SP2_2.getUserScore();
                        foreach (string str in SP2_2.getWrongInfo())
                            wrongInfo.Add(str);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常(" + ex.Message + ")");
                    }
                    //测评点三
                    try
                    {
                        ScorePoint SP2_3 = new ScorePoint("2.3", CheckPrs.CheckCellText(ref user_doc_2, ref answer_doc_2, "主要城市降水量", "S2", CheckPrs.CheckMode.Equal, true));
                        {
                            SP2_3.setDescription("“主要城市降水量”工作表的S2单元格应显示为“7月”");
                            SP2_3.setSolution("同上。");
                            SP2_3.setTotalScore(10);
                            SP2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        }
                        SP2_3.setWrongInfoTemplet("当前“主要城市降水量”工作表的S2单元格显示为“{userValue}”");
                        JObject res3 = SP2_3.getUserData();
                        // In the same way, 1月 in S2 counts as unedited.
                        if (res3["S2"] != null && res3["S2"].ToString() == "1月")
                        {
                            SP2_3.setWrongInfoTemplet("当前“主要城市降水量”工作表的S2单元格的值未修改");
                        }
                        result.Add(SP2_3.getResult());
                        totalScore += SP2_3.getUserScore();
                        foreach (string str in SP2_3.getWrongInfo())
                            wrongInfo.Add(str);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常(" + ex.Message + ")");
                    }
                    //测评点四
                    try
                    {
                        // Uses CheckCellValue, unlike the text comparisons of points 2.2 and 2.3,
                        // on the cell that holds the lookup result.
                        ScorePoint SP2_4 = new ScorePoint("2.4", CheckPrs.CheckCellValue(ref user_doc_2, ref answer_doc_2, "主要城市降水量", "S3", CheckPrs.CheckMode.Equal));
                        {
                            SP2_4.setDescription("“主要城市降水量”工作表的S3单元格应显示为“170.3”。");
                            SP2_4.setSolution("同上。");
                            SP2_4.setTotalScore(10);
                            SP2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        }
                        SP2_4.setWrongInfoTemplet("当前“主要城市降水量”工作表的S3单元格显示为“{userValue}”");
                        JObject res4 = SP2_4.getUserData();
                        if (res4["S3"] != null && res4["S3"].ToString().Length != 0)
                        {
                            SP2_4.setWrongInfoTemplet("当前“主要城市降水量”工作表的S3单元格的值未修改");
                        }

                        result.Add(SP2_4.getResult());
                        totalScore += SP2_4.getUserScore();
                        foreach (string str in SP2_4.getWrongInfo())
                            wrongInfo.Add(str);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常(" + ex.Message + ")");
                    }

                    // Answer workbook closed before the user workbook, as in task one.
                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }
                user_doc_2.Close();
                user_doc_2 = null;
            }
            // data and Count appear only when at least one point produced a result, while Score
            // and Style are always present. For example, if only task two's workbooks open and all
            // four of its points run, Count is 4 and Score is at most 60.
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
        }

    }
}
