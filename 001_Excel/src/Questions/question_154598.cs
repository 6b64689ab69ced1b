/*
 * Grades two spreadsheet workbooks by comparing each submitted copy with the answer copy of the
 * same name, and returns a JSON summary of per-point results, messages and total score. Check
 * opens the user workbook and, only if that succeeds, the answer workbook. It then runs that
 * pair's score points, closes both documents, and repeats the same steps for the second workbook.
 * Open errors, wrong-answer messages and exception messages all end up as strings in wrongInfo
 * instead of stopping the run. The fields are never reset, so each instance serves a single Check
 * call.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Collections.Generic;
using DocumentFormat.OpenXml;

namespace Excel.Questions
{
    class question_154598 : Question
    {
        /// <summary>
        /// Filled only at the end of Check. JObject.Add rejects a key that already exists, so a
        /// second call on the same instance throws when it adds "Score".
        /// </summary>
        JObject results = new JObject();
        JArray result = new JArray();
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Receives, in order of occurrence, the errors from Common.OpenDoc, each point's
        /// wrong-answer messages, and exception messages prefixed with the point id.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over the points that completed. The totals set below are 40, 20, 20
        /// and 20, which add up to 100.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// These names use the full-width digit "１", so they match only a file named with that
        /// exact character, not with the ASCII "1".
        /// </summary>
        const string user_file = "WPS表格１.xlsx";
        const string source_file = "WPS表格１.xlsx";
        const string answer_file = "WPS表格１.xlsx";
        SpreadsheetDocument user_doc = null;
        SpreadsheetDocument source_doc = null;
        SpreadsheetDocument answer_doc = null;

        /// <summary>
        /// The second pair is opened only after the first pair is closed, so at most one user
        /// document and one answer document are open at a time.
        /// </summary>
        const string user_file_2 = "WPS表格２.xlsx";
        const string source_file_2 = "WPS表格２.xlsx";
        const string answer_file_2 = "WPS表格２.xlsx";
        SpreadsheetDocument user_doc_2 = null;
        SpreadsheetDocument source_doc_2 = null;
        SpreadsheetDocument answer_doc_2 = null;
        
        public string Availability()
        {
            return "available";
        }
        
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //file1
            foreach (string strError in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                wrongInfo.Add(strError);
            }
            // The answer file is opened only when the user file opened. Without a user document,
            // this block's points are neither scored nor listed in data, and the second workbook
            // is still tried.
            if (user_doc != null)
            {
                foreach (string strError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    wrongInfo.Add(strError);
                }
                if (answer_doc != null)
                {
                    // Each point has its own try block, so an exception drops only that point. It
                    // adds no entry to result and no score, and its id plus "评分点异常" and the
                    // exception text go to wrongInfo.
                    try
                    {
                        // set ScorePoint
                        ScorePoint scorePoint1_1 = new ScorePoint("1.1", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "员工绩效汇总", "F2:F201", CheckPrs.CheckMode.Equal));
                        scorePoint1_1.setDescription("WPS表格1.xlsx的“员工绩效汇总”工作表中，F2:F201区域的日期格式应设置为“yyyy-mm-dd”");
                        scorePoint1_1.setSolution("");
                        scorePoint1_1.setTotalScore(40);
                        scorePoint1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1.setWrongInfoTemplet("当前“员工绩效汇总”工作表的F2:F201区域的日期格式未修改");
                        // Swaps the generic message for the "not all set" message as soon as one
                        // user value differs from the exact text "mm-dd-yy". For example, with two
                        // entries where the first is "mm-dd-yy" and the second is anything else,
                        // the second triggers the swap and the loop stops. This runs before
                        // getWrongInfo is read, so the chosen message is the one reported.
                        foreach (KeyValuePair<string, JToken> pair in scorePoint1_1.getUserData())
                        {
                            if (pair.Value.ToString()!= "mm-dd-yy")
                            {
                                scorePoint1_1.setWrongInfoTemplet("当前“员工绩效汇总”工作表的F2:F201区域的日期格式未全部设置为“yyyy-mm-dd”");
                                break;
                            }
                        }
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
                    // Closing here releases the answer file even when the point threw, because the
                    // catch above absorbs the exception.
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }

            //file2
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
                        // set ScorePoint
                        ScorePoint scorePoint2_1 = new ScorePoint("2.1", CheckPrs.CheckColumnWidth(ref user_doc_2, ref answer_doc_2, "1月", 1, 18, CheckPrs.CheckMode.Equal));
                        scorePoint2_1.setDescription("WPS表格2.xlsx“1月”工作表中，A到R列的列宽应设置为8字符");
                        scorePoint2_1.setSolution("");
                        scorePoint2_1.setTotalScore(20);
                        scorePoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_1.setWrongInfoTemplet("当前“1月”工作表A到R列的列宽未设置为8字符");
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
                        // set ScorePoint
                        ScorePoint scorePoint2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                            delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {

                                JObject alignments = GetPrs.GetCellAlignment(
                                    ref doc,
                                    "1月",
                                    "A1:R1",
                                    true,
                                    true);
                                // The header row A1:R1 and the first column A2:A17 are stored
                                // under separate keys, so each range's alignment is compared as
                                // its own property.
                                values.Add("AlimentRow", alignments);

                                JObject alignments2 = GetPrs.GetCellAlignment(
                                    ref doc,
                                    "1月",
                                    "A2:A17",
                                    true,
                                    true);
                                values.Add("AlimentCol", alignments2);

                            },
                            CheckPrs.CheckMode.Equal));
                        scorePoint2_2.setDescription("WPS表格2.xlsx的“1月”工作表中，所有单元格应设置为居中对齐");
                        scorePoint2_2.setSolution("");
                        scorePoint2_2.setTotalScore(20);
                        scorePoint2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_2.setWrongInfoTemplet("当前“1月”工作表数据区域的单元格未全部设置为居中对齐");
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



                    try
                    {
                        // set ScorePoint
                        ScorePoint scorePoint2_3 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                            delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {

                                JObject cellsNumberingFormat = GetPrs.GetCellsNumberingFormatCode(
                                    ref doc,
                                    "1月",
                                    new string[] {"D2:N17" });
                                JObject cellsNumberingFormat2 = GetPrs.GetCellsNumberingFormatCode(
                                    ref doc,
                                    "1月",
                                    new string[] {"R2:R17" });

                                // Records true only for formats that contain "0.00" but not
                                // "0.000". "0.00" and "#,##0.00" pass, while "0.000" and "0.0" are
                                // left out. A failing cell gets no key at all rather than false,
                                // so it shows up only as a difference in which keys exist.
                                foreach (KeyValuePair<string, JToken> pair in cellsNumberingFormat)
                                {
                                    if (pair.Value.ToString().Contains("0.00") && !pair.Value.ToString().Contains("0.000"))
                                    {
                                        values.Add(pair.Key, true);
                                    }
                                }
                                // Applies the same test to R2:R17, writing into the same values
                                // object. JObject.Add throws on a key that is already present,
                                // which would end in the 2.3 catch.
                                foreach (KeyValuePair<string, JToken> pair in cellsNumberingFormat2)
                                {
                                    if (pair.Value.ToString().Contains("0.00") && !pair.Value.ToString().Contains("0.000"))
                                    {
                                        values.Add(pair.Key, true);
                                    }
                                }

                            },
                            CheckPrs.CheckMode.Equal));
                        scorePoint2_3.setDescription("WPS表格2.xlsx的“1月”工作表中，所有数字单元格的格式应设置为“数值型，小数位数2位”");
                        scorePoint2_3.setSolution("");
                        scorePoint2_3.setTotalScore(20);
                        scorePoint2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint2_3.setWrongInfoTemplet("当前“1月”工作表所有数字单元格的格式未全部设置为“数值型，小数位数2位”");
                        result.Add(scorePoint2_3.getResult());
                        totalScore += scorePoint2_3.getUserScore();
                        foreach (string info in scorePoint2_3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("2.3评分点异常" + e.Message);
                    }


                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }
                user_doc_2.Close();
                user_doc_2 = null;
            }

            // "data" and "Count" appear only when at least one point completed. "Score" and
            // "Style" are always added, so a run in which nothing opened still returns a score of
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
