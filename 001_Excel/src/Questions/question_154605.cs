/*
 * Grades two spreadsheet tasks by comparing the candidate's workbooks with reference workbooks,
 * with one 50-point score point per workbook. Check opens the candidate copy of WPS表格1.xlsx, and
 * opens the reference copy only if that worked. It then builds a ScorePoint from a lambda that
 * extracts comparable values from whichever document it is given, and closes both documents before
 * running the same sequence for WPS表格2.xlsx. Open messages, per-point messages and exception texts
 * all go into the shared wrongInfo array. Point results and scores accumulate in instance fields
 * that are packed into the returned JObject at the end.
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
    internal class question_154605
    {
        /// <summary>
        /// Output assembled at the end of Check. JObject.Add rejects an existing key and Score is
        /// always added, so Check can run only once per instance.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one entry per score point that was actually graded, so a workbook that fails to
        /// open adds nothing here.
        /// </summary>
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

            // OpenDoc yields messages and sets user_doc_1 through ref. Every yielded message is
            // kept, and a null document skips the whole first task.
            foreach (var item in Common.OpenDoc(user_file_path, user_file_1, ref user_doc_1))
                wrongInfo.Add(item);

            if (user_doc_1 != null)
            {
                // The reference workbook is read only after the candidate workbook has opened.
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file_1, ref answer_doc_1))
                    wrongInfo.Add(item);
                #region 判断excel阅读 1

                if (answer_doc_1 != null)
                {
                    #region 1.1 “员工基础档案”工作表的G2:G102区域需包含函数公式且单元格的值与参考答案一致 (50分)


                    try
                    {
                        // The lambda reads only its doc argument, so the same extraction shapes
                        // both the candidate values and the reference values that Equal mode
                        // compares.
                        ScorePoint scorePoint1 = new ScorePoint("1.1",
                            CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                ((ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    Worksheet ws1 = Common.GetWorksheet(ref doc, "员工基础档案");
                                    // Cells absent from the sheet are skipped and add no key at
                                    // all.
                                    foreach (string name in Common.GetCellReferences("G2:G102"))
                                    {
                                        Cell cell1 = Common.GetCell(ref ws1, name);
                                        if (cell1 != null)
                                        {
                                            if (cell1.CellValue != null)
                                            {
                                                string value1 = cell1.CellValue.Text;
                                                // Shared-string cells store an index in CellValue.
                                                // For example, a CellValue of 7 becomes the text of
                                                // shared string 7, so text results compare by
                                                // content rather than by table position.
                                                if (cell1.DataType != null && cell1.DataType == CellValues.SharedString)
                                                    value1 = Common.GetSharedStrings(ref doc, int.Parse(value1));
                                                values.Add(name, value1);
                                            }

                                            // A cell without a formula is marked false even if its
                                            // value is right. For example, G5 typed as a constant
                                            // 3 ends as false instead of 3. An existing cell with
                                            // neither a value nor a formula gains a false entry
                                            // here.
                                            if (cell1.CellFormula == null)
                                                values[name] = false;
                                        }
                                    }
                                }), (CheckPrs.CheckMode.Equal)
                            ));
                        scorePoint1.setDescription("“员工基础档案”工作表的G2:G102区域应包含函数公式且单元格的值应与参考答案一致");
                        scorePoint1.setSolution("");
                        scorePoint1.setTotalScore(50);
                        scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1.setWrongInfoTemplet("当前“员工基础档案”工作表的G2:G102区域单元格的值与参考答案不一致");
                        
                        // Empty user data means no cell in G2:G102 produced an entry, so the
                        // message switches from the mismatch wording to the missing-formula
                        // wording.
                        if (!scorePoint1.getUserData().HasValues)
                        {
                            scorePoint1.setWrongInfoTemplet("当前“员工基础档案”工作表的G2:G102区域不存在函数公式");
                        }

                        // The point's result, score and messages are recorded only when every step
                        // above succeeded. An exception leaves the point out of result and adds
                        // only its error text.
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

                    // Each workbook pair is closed and nulled before the next is opened, so at
                    // most one candidate and one reference document are open at a time.
                    answer_doc_1.Close();
                    answer_doc_1 = null;
                }

                #endregion

                user_doc_1.Close();
                user_doc_1 = null;
            }

            // The second task runs the same open, grade and close sequence independently, so a
            // failure on the first workbook does not stop it.
            foreach (var item in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2))
                wrongInfo.Add(item);

            if (user_doc_2 != null)
            {
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2))
                    wrongInfo.Add(item);
                #region 判断excel阅读 2

                if (answer_doc_2 != null)
                {

                    #region 2.1 “名单”工作表的B4:B1777区域中不是12位的文本以标准红色标出(50分)


                    try
                    {
                        ScorePoint scorePoint1 = new ScorePoint("2.1",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                ((ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    JObject temp = new JObject();
                                    // Direct font colors are sampled from nine cells: B4, B5, B94
                                    // to B98, B1749 and B1770. These ranges do not overlap, which
                                    // the Add calls rely on, since a repeated key would throw.
                                    temp = GetPrs.GetCellFontColor(ref doc, "名单", "B4:B5");
                                    foreach (var item in temp)
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                    temp = GetPrs.GetCellFontColor(ref doc, "名单", "B94:B98");
                                    foreach (var item in temp)
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                    temp = GetPrs.GetCellFontColor(ref doc, "名单", "B1749");
                                    foreach (var item in temp)
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                    temp = GetPrs.GetCellFontColor(ref doc, "名单", "B1770");
                                    foreach (var item in temp)
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                    // If a conditional-format rule over B4:B1777 supplies a font
                                    // color, that color overrides the sampled direct colors. Every
                                    // entry becomes "#" followed by the rule's color text, so such
                                    // a workbook is compared by its rule rather than by cell
                                    // formatting.
                                    temp = GetPrs.GetCellConditionalFormattingRuleExtra(ref doc, "名单", "B4:B1777", false, false);
                                    if (temp["fontColor"] != null)
                                    {
                                        foreach (var item in values)
                                        {
                                            values[item.Key] = "#" + temp["fontColor"].ToString();
                                        }
                                    }
                                }), (CheckPrs.CheckMode.Equal)
                            ));
                        scorePoint1.setDescription("“名单”工作表的B4:B1777区域中不是12位的文本应以标准红色标出");
                        scorePoint1.setSolution("");
                        scorePoint1.setTotalScore(50);
                        scorePoint1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1.setWrongInfoTemplet("当前“名单”工作表的B4:B1777区域中不是12位的文本未以标准红色标出");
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

            // data and Count appear only when at least one point was graded, while Score and Style
            // are always present. A run where neither workbook opened therefore returns Score 0
            // plus whatever messages were collected.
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
