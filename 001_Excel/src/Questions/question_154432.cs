/*
 * Grades two submitted spreadsheets against their answer copies and returns a JSON report. Check
 * opens the first user workbook and then its answer copy through Common.OpenDoc, runs three score
 * points on one sheet, and closes both. It then repeats this for the second workbook with three
 * more points. Each score point wraps a CheckPrs comparison and sets a description, weight and
 * wrong-info template; its result, score and messages go into the shared data, totalScore and
 * wrongInfo fields. Open failures are collected in openDocErrors, and the final block packs
 * everything into results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Excel.Questions
{
    class question_154432
    {
        /// <summary>
        /// These accumulators are filled by Check and never cleared, so an instance gives a correct
        /// report only for its first Check call. A second call would append to the same arrays and
        /// add the same keys to results again.
        /// </summary>
        JObject results = new JObject();
        JArray data = new JArray();
        double totalScore = 0;
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// File names passed with the caller's folder path to Common.OpenDoc. The user and answer
        /// copies share a name and are told apart only by the folder they come from.
        /// </summary>
        const string user_file1 = "年级期末成绩分析.xlsx";
        const string source_file1 = "Excel素材.xlsx";
        const string answer_file1 = "年级期末成绩分析.xlsx";
        /// <summary>
        /// Documents are held in fields so they can be passed by ref. Check closes each one and
        /// resets it to null once its score points finish.
        /// </summary>
        SpreadsheetDocument user_doc1 = null;
        SpreadsheetDocument source_doc1 = null;
        SpreadsheetDocument answer_doc1 = null;
        const string user_file2 = "Excel.xlsx";
        const string source_file2 = "Excel素材.xlsx";
        const string answer_file2 = "Excel.xlsx";
        SpreadsheetDocument user_doc2 = null;
        SpreadsheetDocument source_doc2 = null;
        SpreadsheetDocument answer_doc2 = null;
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc returns its problems as strings, and the code treats a document that is
            // still null as not opened. In that case points 1.1 to 1.3 are skipped and add nothing
            // to Score.
            foreach (string error in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
                openDocErrors.Add(error);
            if (user_doc1 != null)
            {
                // The answer copy is opened only after the user copy succeeded. If the answer copy
                // fails, the user document is still closed below.
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                    openDocErrors.Add(error);
                if (answer_doc1 != null)
                {
                    #region 评分点1.1 -- 年级期末成绩分析.xlsx

                    // Each score point has its own try, so an exception only records a message for
                    // that point. It adds no score for that point, and the later points still run.
                    try
                    {
                        // CheckCustomProperties receives both documents, CheckMode.Equal and this
                        // delegate. For the document it is given, the delegate records a Formula
                        // flag and, under text, the values of M3:M102.
                        ScorePoint sp1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            //公式
                            JObject forms = GetPrs.GetCellFormula(ref doc, "2012级法律", "M3:M102");
                            //值
                            JObject targetValues = GetPrs.GetCellValue(ref doc, "2012级法律", "M3:M102", true);
                            // Formula ends false only when some non-empty formula lacks SUM,
                            // because true is written after each passing cell and a failing cell
                            // breaks right after writing false. For example, M3 holding SUM(D3:L3)
                            // and M4 blank leave true, while M5 holding D5+E5 sets false and
                            // stops. If the range yields no entries, the key is never written.
                            // Contains is ordinal and case-sensitive.
                            foreach (KeyValuePair<string, JToken> pair in forms)
                            {
                                if (!string.IsNullOrEmpty(forms[pair.Key].ToString()))
                                {
                                    if (pair.Value.ToString().Contains("SUM") == false)
                                    {
                                        values["Formula"] = false;
                                        break;
                                    }
                                }
                                values["Formula"] = true;
                            }
                            values.Add("text", targetValues);
                        }, CheckPrs.CheckMode.Equal));
                        sp1_1.setDescription("年级期末成绩分析.xlsx中，“2012级法律”工作表M3:M102区域应使用函数公式，且单元格数值与参考答案一致");
                        sp1_1.setSolution(" ");
                        // Weights 16, 17, 17, 17, 17 and 16 for points 1.1 through 2.3 add up to
                        // 100, the highest Score reachable.
                        sp1_1.setTotalScore(16);
                        sp1_1.setWrongInfoTemplet("当前“总分”列未按题目要求使用函数公式，或者单元格数值与参考答案不一致");
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // getResult is appended to data and getUserScore to the running total. The
                        // point's wrong-info strings are then copied one by one into the shared
                        // array.
                        data.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        foreach (string wrong in sp1_1.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")"); }
                    #endregion 评分点1.1 -- 年级期末成绩分析.xlsx

                    #region 评分点1.2 -- 年级期末成绩分析.xlsx

                    try
                    {
                        // Follows the scheme of 1.1 on column N with its own weight of 17.
                        ScorePoint sp1_2 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            //公式
                            JObject forms = GetPrs.GetCellFormula(ref doc, "2012级法律", "N3:N102");
                            //值
                            JObject targetValues = GetPrs.GetCellValue(ref doc, "2012级法律", "N3:N102", true);
                            foreach (KeyValuePair<string, JToken> pair in forms)
                            {
                                // Reads the formula through pair.Value rather than indexing forms
                                // as 1.1 does, which gives the same string. Here each non-empty
                                // formula must contain AVERAGE.
                                if (!string.IsNullOrEmpty(pair.Value.ToString()))
                                {
                                    if (pair.Value.ToString().Contains("AVERAGE") == false)
                                    {
                                        values["Formula"] = false;
                                        break;
                                    }
                                }
                                values["Formula"] = true;
                            }
                            values.Add("text", targetValues);
                        }, CheckPrs.CheckMode.Equal));
                        sp1_2.setDescription("年级期末成绩分析.xlsx中，“2012级法律”工作表N3:N102区域应使用函数公式，且单元格数值与参考答案一致");
                        sp1_2.setSolution(" ");
                        sp1_2.setTotalScore(17);
                        sp1_2.setWrongInfoTemplet("当前“平均分”列未按题目要求使用函数公式，或者单元格数值与参考答案不一致");
                        sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_2.getResult());
                        totalScore += sp1_2.getUserScore();
                        foreach (string wrong in sp1_2.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")"); }
                    #endregion 评分点1.2 -- 年级期末成绩分析.xlsx

                    #region 评分点1.3 -- 年级期末成绩分析.xlsx

                    try
                    {
                        ScorePoint sp1_3 = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc1, ref answer_doc1, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            //公式
                            JObject forms = GetPrs.GetCellFormula(ref doc, "2012级法律", "O3:O102");
                            //值
                            JObject targetValues = GetPrs.GetCellValue(ref doc, "2012级法律", "O3:O102", true);
                            foreach (KeyValuePair<string, JToken> pair in forms)
                            {
                                if (!string.IsNullOrEmpty(pair.Value.ToString()))
                                {
                                    // The check is a substring match, so any formula text
                                    // containing RANK passes, including RANK.EQ and RANK.AVG.
                                    if (pair.Value.ToString().Contains("RANK") == false)
                                    {
                                        values["Formula"] = false;
                                        break;
                                    }
                                }
                                values["Formula"] = true;
                            }
                            values.Add("text", targetValues);
                        }, CheckPrs.CheckMode.Equal));
                        sp1_3.setDescription("年级期末成绩分析.xlsx中，“2012级法律”工作表O3:O102区域应使用函数公式，且单元格数值与参考答案一致");
                        sp1_3.setSolution(" ");
                        sp1_3.setTotalScore(17);
                        sp1_3.setWrongInfoTemplet("当前“年级排名”列未按题目要求使用函数公式，或者单元格数值与参考答案不一致");
                        sp1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1_3.getResult());
                        totalScore += sp1_3.getUserScore();
                        foreach (string wrong in sp1_3.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")"); }
                    #endregion 评分点1.3 -- 年级期末成绩分析.xlsx
                    // The answer document is closed before the user document, and both are reset
                    // to null so the fields never hold a closed document.
                    answer_doc1.Close(); answer_doc1 = null;
                }
                user_doc1.Close(); user_doc1 = null;
            }

            // The second workbook is opened on its own, so its points run even when the first
            // workbook failed to open.
            foreach (string error in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
                openDocErrors.Add(error);
            if (user_doc2 != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                    openDocErrors.Add(error);
                if (answer_doc2 != null)
                {
                    #region 评分点2.1 -- Excel.xlsx

                    try
                    {
                        // This point also uses the custom-property route, but its delegate stores
                        // Formula as an object of per-cell tags instead of a single flag.
                        ScorePoint sp2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            //公式
                            JObject forms = GetPrs.GetCellFormula(ref doc, "统计分析", "D5:D24");
                            //值
                            JObject targetValues = GetPrs.GetCellValue(ref doc, "统计分析", "D5:D24", true);
                            // Each cell's formula is reduced to a tag that lists which required
                            // keywords it mentions, appended in a fixed order: 性别, then 女, then
                            // the department part. A formula that mentions all three gives all
                            // three parts joined together, a formula that mentions only the
                            // department column gives just that part, and a blank or unrelated
                            // formula gives an empty string. Formulas that differ in function or
                            // argument order therefore give the same tag.
                            JObject newForms = new JObject();
                            foreach (KeyValuePair<string, JToken> pair in forms)
                            {
                                string value = "";
                                if (pair.Value.ToString().Contains("性别"))
                                {
                                    value += "性别";
                                }
                                if (pair.Value.ToString().Contains("女"))
                                {
                                    value += "女";
                                }
                                // Either department wording adds the same text, so a formula can
                                // name the column by either header.
                                if (pair.Value.ToString().Contains("部门代码") || pair.Value.ToString().Contains("报考部门"))
                                {
                                    value += "部门代码/报考部门";
                                }
                                newForms.Add(pair.Key, value);
                            }
                            // Formula is added once, after the loop, as a whole object. Add would
                            // throw if values already held that key.
                            values.Add("Formula", newForms);
                            values.Add("text", targetValues);
                        }, CheckPrs.CheckMode.Equal));
                        sp2_1.setDescription("Excel.xlsx中，“统计分析”工作表D5:D24区域应使用函数公式，且单元格数值与参考答案一致");
                        sp2_1.setSolution(" ");
                        sp2_1.setTotalScore(17);
                        sp2_1.setWrongInfoTemplet("当前D5:D24区域未使用函数公式，或者单元格数值与参考答案不一致");
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        foreach (string wrong in sp2_1.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")"); }
                    #endregion 评分点2.1 -- Excel.xlsx

                    #region 评分点2.2 -- Excel.xlsx

                    try
                    {
                        ScorePoint sp2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            //公式
                            JObject forms = GetPrs.GetCellFormula(ref doc, "统计分析", "E5:E24");
                            //值
                            JObject targetValues = GetPrs.GetCellValue(ref doc, "统计分析", "E5:E24", true);
                            // Uses the same tagging as 2.1 on column E, with 男 as the second
                            // keyword instead of 女.
                            JObject newForms = new JObject();
                            foreach (KeyValuePair<string, JToken> pair in forms)
                            {
                                string value = "";
                                if (pair.Value.ToString().Contains("性别"))
                                {
                                    value += "性别";
                                }
                                if (pair.Value.ToString().Contains("男"))
                                {
                                    value += "男";
                                }
                                if (pair.Value.ToString().Contains("部门代码") || pair.Value.ToString().Contains("报考部门"))
                                {
                                    value += "部门代码/报考部门";
                                }
                                newForms.Add(pair.Key, value);
                            }
                            values.Add("Formula", newForms);
                            values.Add("text", targetValues);
                        }, CheckPrs.CheckMode.Equal));
                        sp2_2.setDescription("Excel.xlsx中，“统计分析”工作表E5:E24区域应使用函数公式，且单元格数值与参考答案一致");
                        sp2_2.setSolution(" ");
                        sp2_2.setTotalScore(17);
                        sp2_2.setWrongInfoTemplet("当前E5:E24区域未使用函数公式，或者单元格数值与参考答案不一致");
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();
                        foreach (string wrong in sp2_2.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")"); }
                    #endregion 评分点2.2 -- Excel.xlsx

                    #region 评分点2.3 -- Excel.xlsx

                    try
                    {
                        // Unlike the other points, this one compares cell values in F5:F24
                        // directly and does not look at formulas at all.
                        ScorePoint sp2_3 = new ScorePoint("2.3", CheckPrs.CheckCellText(ref user_doc2, ref answer_doc2, "统计分析", "F5:F24", CheckPrs.CheckMode.Equal, true));
                        sp2_3.setDescription("Excel.xlsx中，“统计分析”工作表F5:F24所有单元格数值应与参考答案一致");
                        sp2_3.setSolution(" ");
                        sp2_3.setTotalScore(16);
                        // {key} and {userValue} are placeholders for the failing cell's reference
                        // and its value.
                        sp2_3.setWrongInfoTemplet("当前“合计面试总人数”列的数值与参考答案不一致，当前{key}单元格的数值为{userValue}");
                        sp2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp2_3.getResult());
                        totalScore += sp2_3.getUserScore();
                        foreach (string wrong in sp2_3.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")"); }
                    #endregion 评分点2.3 -- Excel.xlsx
                    answer_doc2.Close(); answer_doc2 = null;
                }
                user_doc2.Close(); user_doc2 = null;
            }

            #region 返回结果
            // The data, OpenDocErrors, WrongInfo and Count keys appear only when they have
            // content, while Score and Style are always added. A run where nothing opened
            // therefore returns Score 0 together with the open errors.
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
