/*
 * Grades a spreadsheet exercise by comparing a user's workbooks with answer workbooks and
 * returning a JSON report. Check opens the first user/answer pair, runs four score points on the
 * A1:O32 region of the "主要城市降水量" sheet, closes both documents, then does the same for the second
 * pair with one custom score point on the "名单" sheet. Each score point is built from a CheckPrs
 * result and given a description, a 20.0 total and a wrong-info template. Its result JSON, user
 * score and wrong messages are then folded into shared fields, which are packed into results at
 * the end.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Excel.Questions
{
    class question_154600
    {
        /// <summary>
        /// Final report object; Check adds its keys once at the end, so Check must run only once
        /// per instance, because a second Add of the same key to a JObject throws.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Result JSON of each score point that completed without an exception, across both
        /// workbooks.
        /// </summary>
        private JArray result = new JArray();
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Sum of user scores of completed score points; with five points of 20.0 each, the totals
        /// add up to 100.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Collects open-document messages, per-point wrong messages and exception text in the
        /// order they occur.
        /// </summary>
        private JArray wrongInfo = new JArray();

        //4.打开文件    WPS表格1.xlsx

        const string user_file = "WPS表格1.xlsx";
        const string source_file = "WPS表格1.xlsx";
        const string answer_file = "WPS表格1.xlsx";
        /// <summary>
        /// These document fields are filled through ref by Common.OpenDoc, and Check treats a null
        /// value afterwards as a failed open.
        /// </summary>
        SpreadsheetDocument user_doc = null;
        SpreadsheetDocument source_doc = null;
        SpreadsheetDocument answer_doc = null;

        //5.修改文件    WPS表格2.xlsx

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

        /// <summary>
        /// Only user_file_path and answer_file_path are read here; each is combined with the fixed
        /// file names above by Common.OpenDoc.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The answer workbook is opened only when the user workbook opened, so a user open
            // failure skips all of part 1.
            List<string> open_result_msg = Common.OpenDoc(user_file_path, question_154600.user_file, ref user_doc);
            foreach (string error in open_result_msg)
            {
                wrongInfo.Add(error);
            }
            if (user_doc != null)
            {
                List<string> source_result_msg = Common.OpenDoc(answer_file_path, question_154600.answer_file, ref answer_doc);
                foreach (string error in source_result_msg)
                {
                    wrongInfo.Add(error);
                }
                if (answer_doc != null)
                {
                    // Each score point has its own try, so an exception in one adds "x.y评分点异常"
                    // plus the message and the rest still run; a failed point adds nothing to
                    // result or totalScore.
                    try
                    {
                        ScorePoint scorepoint1_1 = new ScorePoint("1.1", CheckPrs.CheckTableAutoFilter(ref user_doc, ref answer_doc, "主要城市降水量", "A1:O32", CheckPrs.CheckMode.Equal));
                        scorepoint1_1.setDescription("“主要城市降水量”工作表的A1:O32区域应转换为表并取消筛选");
                        scorepoint1_1.setSolution("");
                        scorepoint1_1.setTotalScore(20.0);
                        scorepoint1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint1_1.setWrongInfoTemplet("当前“主要城市降水量”工作表的A1:O32区域未转化为表并取消筛选");
                        result.Add(scorepoint1_1.getResult());
                        totalScore = totalScore + scorepoint1_1.getUserScore();
                        foreach (String wrongInfo_ in scorepoint1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfo_);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("1.1评分点异常" + e.Message);
                    }
                    try
                    {
                        // Uses CheckMode.Has instead of Equal, which fits the description asking
                        // only that some table style be applied.
                        ScorePoint scorepoint1_2 = new ScorePoint("1.2", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "主要城市降水量", "A1:O32", CheckPrs.CheckMode.Has));
                        scorepoint1_2.setDescription("“主要城市降水量”工作表的A1:O32区域应套用一种表格样式");
                        scorepoint1_2.setSolution("");
                        scorepoint1_2.setTotalScore(20.0);
                        scorepoint1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint1_2.setWrongInfoTemplet("当前“主要城市降水量”工作表的A1:O32区域未套用一种表格样式");
                        result.Add(scorepoint1_2.getResult());
                        totalScore = totalScore + scorepoint1_2.getUserScore();
                        foreach (String wrongInfo_ in scorepoint1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfo_);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("1.2评分点异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint scorepoint1_3 = new ScorePoint("1.3", CheckPrs.CheckTableRowStripes(ref user_doc, ref answer_doc, "主要城市降水量", "A1:O32", CheckPrs.CheckMode.Equal));
                        scorepoint1_3.setDescription("“主要城市降水量”工作表的A1:O32区域应取消勾选镶边行");
                        scorepoint1_3.setSolution("");
                        scorepoint1_3.setTotalScore(20.0);
                        scorepoint1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint1_3.setWrongInfoTemplet("当前“主要城市降水量”工作表的A1:O32区域未取消勾选镶边行");
                        result.Add(scorepoint1_3.getResult());
                        totalScore = totalScore + scorepoint1_3.getUserScore();
                        foreach (String wrongInfo_ in scorepoint1_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfo_);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("1.3评分点异常" + e.Message);
                    }
                    try
                    {
                        ScorePoint scorepoint1_4 = new ScorePoint("1.4", CheckPrs.CheckTableName(ref user_doc, ref answer_doc, "主要城市降水量", "A1:O32", CheckPrs.CheckMode.Equal));
                        scorepoint1_4.setDescription("“主要城市降水量”工作表的A1:O32区域的表名应为“降水量统计”");
                        scorepoint1_4.setSolution("");
                        scorepoint1_4.setTotalScore(20.0);
                        scorepoint1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The {userValue} placeholder in this template is left for ScorePoint to
                        // fill with the user's table name.
                        scorepoint1_4.setWrongInfoTemplet("当前“主要城市降水量”工作表的A1:O32区域的表名为“{userValue}”");
                        // When the user data is empty there is no name to insert, so the template
                        // is swapped for fixed text; this has to happen before getResult and
                        // getWrongInfo read it.
                        if (!scorepoint1_4.getUserData().HasValues)
                        {
                            scorepoint1_4.setWrongInfoTemplet("当前“主要城市降水量”工作表的A1:O32区域的表名未修改");
                        }
                        result.Add(scorepoint1_4.getResult());
                        totalScore = totalScore + scorepoint1_4.getUserScore();
                        foreach (String wrongInfo_ in scorepoint1_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfo_);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("1.4评分点异常" + e.Message);
                    }

                    // The answer document is closed inside its own null check; the user document
                    // is closed after it, even when the answer failed to open.
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }

            // The second pair is opened independently, so part 2 is graded even when part 1 failed
            // to open.
            List<string> open_result_msg_2 = Common.OpenDoc(user_file_path, question_154600.user_file_2, ref user_doc_2);
            foreach (string error in open_result_msg_2)
            {
                wrongInfo.Add(error);
            }
            if (user_doc_2 != null)
            {
                List<string> source_result_msg_2 = Common.OpenDoc(answer_file_path, question_154600.answer_file_2, ref answer_doc_2);
                foreach (string error in source_result_msg_2)
                {
                    wrongInfo.Add(error);
                }
                if (answer_doc_2 != null)
                {
                    try
                    {
                        // The delegate fills values from whichever document it is given;
                        // CheckCustomProperties receives both documents and compares in Equal
                        // mode, so the user's values must match the answer's key for key.
                        ScorePoint scorepoint2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            //获取单元格区域边框填充值
                            JObject result1 = GetPrs.GetHasFillBorderstyle(ref doc, "名单", "A3:K10");
                            // The bold state of the header row A3:K3 and the fill/border results
                            // for rows A1778:K1780 below and columns L1:M10 to the right are
                            // stored whole under the "区域外" keys.
                            JObject result2 = GetPrs.GetCellFontBold(ref doc, "名单", "A3:K3");
                            JObject result3 = GetPrs.GetHasFillBorderstyle(ref doc, "名单", "A1778:K1780");
                            JObject result4 = GetPrs.GetHasFillBorderstyle(ref doc, "名单", "L1:M10");

                            //先检查该区域中是否有值为true的属性
                            foreach (KeyValuePair<String, JToken> pair in result1)
                            {
                                // "区域内" is added as true as soon as any cell of A3:K10 differs
                                // from this string; when every cell matches, the key is absent
                                // rather than false.
                                if (pair.Value.ToString() != "none none|none|none|none")
                                {
                                    values.Add("区域内", true);
                                    // Breaking after the first hit keeps the key from being added
                                    // twice, since JObject.Add throws on a duplicate name.
                                    break;
                                }
                            }
                            values.Add("区域外1", result2);
                            values.Add("区域外2", result3);
                            values.Add("区域外3", result4);
                        }, CheckPrs.CheckMode.Equal));
                        scorepoint2_1.setDescription("“名单”工作表的A3:K1777区域应套用一种表格样式，并没有转换为表");
                        scorepoint2_1.setSolution("");
                        scorepoint2_1.setTotalScore(20.0);
                        scorepoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorepoint2_1.setWrongInfoTemplet("当前“名单”工作表的A3:K1777区域未套用一种表格样式，或者该区域被转换成了表");
                        result.Add(scorepoint2_1.getResult());
                        totalScore = totalScore + scorepoint2_1.getUserScore();
                        foreach (String wrongInfo_ in scorepoint2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfo_);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("2.1评分点异常" + e.Message);
                    }

                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }
                user_doc_2.Close();
                user_doc_2 = null;
            }



            // "data" appears only if at least one score point completed.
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
            // Count is the number of completed score points, from 1 to 5 when present; a count of
            // zero omits the key.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }
            // Score and Style are always written, so even a report where both workbooks failed to
            // open carries a score of 0.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
