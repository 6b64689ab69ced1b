/*
 * Grades a submitted workbook against an answer workbook for one spreadsheet exercise and returns
 * a JSON object holding per-point results, messages and a total score. Check opens the user
 * workbook and then the answer workbook through Common.Open. Only when both open does it run a
 * fixed sequence of 37 score points. Each point is built from a CheckPrs comparison or from a
 * custom lambda that reads cells, number formats, tables, borders, row heights or font sizes
 * through GetPrs and Common. Every point has its own try/catch, so a failure becomes one message
 * and the rest still run. Results, messages and the running score live in instance fields, and
 * both documents are closed before those fields are packed into the returned object.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;

namespace Excel.Questions
{
    /// <summary>
    /// Holds the state for one grading run. The result array, message lists and running score are
    /// fields rather than locals, so a second Check on the same instance would append to the first
    /// run's arrays. It would then throw when results.Add meets a property name that already
    /// exists, because JObject.Add rejects duplicate names. Use one instance per Check call.
    /// </summary>
    class question_154690
    {
        /// <summary>
        /// Output object assembled at the end of Check. Each key is added once, in the order data,
        /// OpenDocErrors, WrongInfo, Count, Score, Style. The first four appear only when they have
        /// content.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Gets one entry per score point whose block reached its result.Add, in block order. A
        /// block that throws before that line adds nothing here, so the length of this array is the
        /// Count reported at the end.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Passed by ref into both Common.Open calls, so whatever either open records lands here.
        /// It is copied into the output as OpenDocErrors only when it is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the wrong-info strings each score point returns. It also gets one line per
        /// block that threw, made from a fixed label plus the exception message.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the completed score points. The totals passed to
        /// setTotalScore across all 37 blocks add up to 30. The sum stays 0 when nothing runs.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// Handed to Common.Open as its second argument, next to the caller's path. The user and
        /// answer names are the same string, so any difference between the two opened workbooks
        /// comes from the paths given to Check.
        /// </summary>
        const string user_file = "Excel.xlsx";
        const string source_file = "Excel素材1.xlsx";
        const string answer_file = "Excel.xlsx";

        /// <summary>
        /// Filled by Common.Open through a ref argument. Every CheckPrs call receives it by ref
        /// together with answer_doc, and Check closes it and sets it back to null before returning.
        /// </summary>
        SpreadsheetDocument user_doc;
        SpreadsheetDocument source_doc;
        SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns a constant status string. The result does not depend on any file or on the state
        /// of this instance.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the whole grading pass in one call and always returns an object with at least Score
        /// and Style. The answer workbook is opened only after the user workbook opened, and the
        /// score-point blocks run only when both are open. If either open fails, only the packing
        /// at the end executes and Score comes back as 0, plus whatever Common.Open put into
        /// openDocErrors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // When this open returns false, everything down to the packing is skipped: no score
            // point runs and no document needs closing.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                    // Nested inside the user-open branch. If the answer file fails to open, no
                    // score point runs, but user_doc is still closed after this branch.
                    if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                    {
                        #region Question1
                        try
                        {
                            // Score point 2.1.1, weight 0.5. The ScorePoint wraps what
                            // CheckSheetPosition returns for the sheet 员工基础档案 from both documents
                            // under CheckMode.Equal. The first argument of every ScorePoint is the
                            // label that identifies the point in the output.
                            ScorePoint sp = new ScorePoint("2.1.1", CheckPrs.CheckSheetPosition(ref user_doc, ref answer_doc,"员工基础档案", CheckPrs.CheckMode.Equal));
                            sp.setDescription("Excel.xlsx中，应在最左侧插入一个表名为“员工基础档案”的空白工作表");
                            sp.setSolution("步骤1：在工作簿底部，鼠标右击“年终奖金”工作表表名，在弹出的快捷菜单中选择“插入”命令，弹出“插入”对话框，默认选中“工作表”，单击“确定”按钮。步骤2：双击新插入的工作表名，对工作表进行重命名，输入“员工基础档案。”步骤3：在该工作表表名处单击鼠标右键，在弹出的快捷菜单中鼠标指向“工作表标签颜色”，在级联菜单中选择“标准色”-“红色”。");   //修改解析

                            sp.setTotalScore(0.5);                             //修改总分
                            sp.setWrongInfoTemplet("未找到“员工基础档案”表");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            // The user data has to carry a hasSheet entry, and its text is
                            // compared with lowercase "false". An absent sheet gets the not-found
                            // message; any other value gets the message about the sheet's
                            // position. If the entry is missing, the indexer yields null, ToString
                            // throws, and the catch below records a 2.1.1 exception instead of a
                            // result.
                            if (sp.getUserData()["hasSheet"].ToString() == "false")
                            {
                                sp.setWrongInfoTemplet("当前未找到“员工基础档案”表");      //修改错误信息
                            }
                            else
                            {
                                sp.setWrongInfoTemplet("当前未在最左侧插入“员工基础档案”");      //修改错误信息
                            }
                            // Common tail of every block. The result object goes into result, its
                            // score into totalScore, and each wrong-info string into wrongInfo.
                            // These steps run in this order, so an exception thrown while reading
                            // the wrong info leaves the result and the score already counted.
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            // Any exception in this block, from CheckPrs, the user-data lookups or
                            // the ScorePoint calls, becomes one wrongInfo line carrying the label
                            // and the message. No result entry or score is added for it, and the
                            // next block still runs.
                            wrongInfo.Add("评分点2.1.1异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 2.1.2, weight 0.5. It calls CheckTabColor on the same
                            // sheet with the extra argument 1 and CheckMode.Equal. The solution
                            // text it carries is the same three-step text as 2.1.1 and 2.2.1.
                            ScorePoint sp = new ScorePoint("2.1.2", CheckPrs.CheckTabColor(ref user_doc, ref answer_doc, "员工基础档案", 1, CheckPrs.CheckMode.Equal));
                            sp.setDescription("“员工基础档案”工作表的标签颜色应为标准红色");
                            sp.setSolution("步骤1：在工作簿底部，鼠标右击“年终奖金”工作表表名，在弹出的快捷菜单中选择“插入”命令，弹出“插入”对话框，默认选中“工作表”，单击“确定”按钮。步骤2：双击新插入的工作表名，对工作表进行重命名，输入“员工基础档案。”步骤3：在该工作表表名处单击鼠标右键，在弹出的快捷菜单中鼠标指向“工作表标签颜色”，在级联菜单中选择“标准色”-“红色”。");   //修改解析

                            sp.setTotalScore(0.5);                             //修改总分
                            sp.setWrongInfoTemplet("未找到“员工基础档案”或该表的标签颜色未设置为“标准色”-“红色”");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            // HasValues on a JObject is false only when it has no properties at
                            // all. So empty user data is read as the sheet not being found, and
                            // any data at all switches the message to the tab colour.
                            if (!sp.getUserData().HasValues)
                            {
                                sp.setWrongInfoTemplet("当前未找到“员工基础档案”");      //修改错误信息
                            }
                            else
                            {
                                sp.setWrongInfoTemplet("当前标签颜色设置错误");      //修改错误信息
                            }
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.1.2异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 2.2.1, weight 1. It uses a custom lambda instead of a
                            // fixed check. The lambda receives a document and a values object to
                            // fill, and CheckCustomProperties is given both workbooks and
                            // CheckMode.Equal along with it.
                            ScorePoint sp = new ScorePoint("2.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Only cell C5 of 员工基础档案 is sampled for this point, with true
                                // passed through to GetCellValue. The rest of the imported range
                                // is not looked at here.
                                JObject cellValues = GetPrs.GetCellValue(ref doc, "员工基础档案", "C5", true);
                                // When GetCellValue returns nothing, values stays empty. The code
                                // after the ScorePoint is built reads that as the sheet not
                                // existing.
                                if(cellValues.HasValues)
                                {
                                    // The text must equal one of two exact strings; anything else,
                                    // including extra characters, records false. For example, text
                                    // 研发 gives cell=true and text 研发部 gives cell=false. If the
                                    // returned object has values but no C5 key, ToString on null
                                    // throws and the catch reports 2.2.1.
                                    if(cellValues["C5"].ToString()=="研发" || cellValues["C5"].ToString()=="员工")
                                        values.Add("cell",true);
                                    else
                                        values.Add("cell", false);
                                }
                            }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("“员工基础档案”工作表中，自A1单元格开始应显示“员工档案.csv”的内容");
                            sp.setSolution("步骤1：在工作簿底部，鼠标右击“年终奖金”工作表表名，在弹出的快捷菜单中选择“插入”命令，弹出“插入”对话框，默认选中“工作表”，单击“确定”按钮。步骤2：双击新插入的工作表名，对工作表进行重命名，输入“员工基础档案。”步骤3：在该工作表表名处单击鼠标右键，在弹出的快捷菜单中鼠标指向“工作表标签颜色”，在级联菜单中选择“标准色”-“红色”。");   //修改解析

                            sp.setTotalScore(1);                             //修改总分
                            sp.setWrongInfoTemplet("当前工作表内容显示错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            // Only the missing-sheet case gets its own message. Any returned data
                            // keeps the general message about the sheet's content.
                            if (!sp.getUserData().HasValues)
                            {
                                sp.setWrongInfoTemplet("当前“员工基础档案”不存在");      //修改错误信息
                            }
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.2.1异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 2.3.1, weight 1. It compares cell text over A1:A102 of
                            // 员工基础档案 through CheckCellText with CheckMode.Equal and a trailing
                            // true. That range is the header row plus 101 data rows, the same rows
                            // as the A1:N102 table expected by 2.6.1.
                            ScorePoint sp = new ScorePoint("2.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工基础档案", "A1:A102", CheckPrs.CheckMode.Equal,true));
                            sp.setDescription("“员工基础档案”工作表中，A列应为“工号”");
                            sp.setSolution("");
                            sp.setTotalScore(1);                             //修改总分
                            sp.setWrongInfoTemplet("当前工作表A列显示错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            if (!sp.getUserData().HasValues)
                            {
                                sp.setWrongInfoTemplet("当前“员工基础档案”不存在");      //修改错误信息
                            }
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.3.1异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 2.3.2, weight 1. It uses the same call on B2:B10, which
                            // is nine cells from row 2 down, so only those name cells take part
                            // rather than the whole column.
                            ScorePoint sp = new ScorePoint("2.3.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工基础档案", "B2:B10", CheckPrs.CheckMode.Equal, true));
                            sp.setDescription("“员工基础档案”工作表中，B列应为“姓名”");
                            sp.setSolution("");
                            sp.setTotalScore(1);                             //修改总分
                            sp.setWrongInfoTemplet("当前工作表B列显示错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            if (!sp.getUserData().HasValues)
                            {
                                sp.setWrongInfoTemplet("当前“员工基础档案”不存在");      //修改错误信息
                            }
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.3.2异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score points 2.4.1 to 2.4.6 share one pattern. Each reads the number
                            // format codes of rows 2 to 20 in one of the columns L, M and N, and
                            // records a key only for cells whose code passes the test. Cells that
                            // fail get no entry at all, not a false entry.
                            ScorePoint sp = new ScorePoint("2.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // GetCellsNumberingFormatCode takes an array of ranges. Only
                                // L2:L20 is passed here, 19 cells, so at most 19 keys can be
                                // added.
                                JObject objValue = GetPrs.GetCellsNumberingFormatCode(ref doc, "员工基础档案", new string[] { "L2:L20" });
                                foreach (var item in objValue)
                                {
                                    // Two-decimal test: the code must contain 0.00 but not 0.000.
                                    // For example, #,##0.00 passes, 0.000 fails the second
                                    // condition, and 0.0 or General fail the first.
                                    if (item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000"))
                                    {
                                        values.Add(item.Key, true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("“员工基础档案”工作表中，L列应保留两位小数");
                            sp.setSolution("");
                            sp.setTotalScore(0.5);
                            sp.setWrongInfoTemplet("当前工作表L列未保留两位小数");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            // Only passing cells are added, so empty user data covers two cases: a
                            // missing sheet, or a column where no cell in L2:L20 passed. That is
                            // why the message names both.
                            if (!sp.getUserData().HasValues)
                            {
                                sp.setWrongInfoTemplet("当前“员工基础档案”不存在或L列未设置数字格式");      //修改错误信息
                            }
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.4.1异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 2.4.2, weight 0.5. It reads the same L2:L20 codes as
                            // 2.4.1 but applies the accounting-format test, so one column earns
                            // two separate half points.
                            ScorePoint sp = new ScorePoint("2.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                            {
                                JObject objValue = GetPrs.GetCellsNumberingFormatCode(ref doc, "员工基础档案", new string[] { "L2:L20" });
                                foreach (var item in objValue)
                                {
                                    // Accounting test: the code must contain the fragment "_ * #,"
                                    // and must not contain the ¥ sign. A code beginning _ *
                                    // #,##0.00_ passes, while the same layout with ¥ inside it is
                                    // left out.
                                    if (item.Value.ToString().Contains("_ * #,") && !item.Value.ToString().Contains("¥"))
                                    {
                                        values.Add(item.Key, true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("“员工基础档案”工作表中，L列应为不带货币符号的会计专用格式");
                            sp.setSolution("");
                            sp.setTotalScore(0.5);
                            sp.setWrongInfoTemplet("当前工作表L列不为不带货币符号的会计专用格式");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            JObject a = sp.getUserData();
                            if (!a.HasValues)
                            {
                                sp.setWrongInfoTemplet("当前“员工基础档案”不存在或L列未设置数字格式");      //修改错误信息
                            }
                            else
                            {
                                // Walks the returned entries and switches to the currency-sign
                                // message when any value's text contains ¥. There is no break, but
                                // every match sets the same text, so the outcome equals stopping
                                // at the first match.
                                foreach (var item in a)
                                {
                                    if (item.Value.ToString().Contains("¥"))
                                    {
                                        sp.setWrongInfoTemplet("当前L列的格式带有货币符号");      //修改错误信息
                                    }
                                }
                            }
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.4.2异常(" + e.Message + ")");
                        }
                        try
                        {
                            ScorePoint sp = new ScorePoint("2.4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Same two-decimal test as 2.4.1, applied to M2:M20 with weight
                                // 0.5. The six format blocks share no helper, so a change to one
                                // test has to be copied into its siblings by hand.
                                JObject objValue = GetPrs.GetCellsNumberingFormatCode(ref doc, "员工基础档案", new string[] { "M2:M20" });
                                foreach (var item in objValue)
                                {
                                    if (item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000"))
                                    {
                                        values.Add(item.Key, true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("“员工基础档案”工作表中，M列应保留两位小数");
                            sp.setSolution("");
                            sp.setTotalScore(0.5);
                            sp.setWrongInfoTemplet("当前工作表M列未保留两位小数");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            // An empty result here again means either no sheet or no cell in
                            // M2:M20 with a passing code. The message names both cases.
                            if (!sp.getUserData().HasValues)
                            {
                                sp.setWrongInfoTemplet("当前“员工基础档案”不存在或M列未设置数字格式");      //修改错误信息
                            }
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.4.3异常(" + e.Message + ")");
                        }
                        try
                        {
                            ScorePoint sp = new ScorePoint("2.4.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                              {
                                  // Mirrors 2.4.2 on M2:M20. Only format codes with the accounting
                                  // fragment and without ¥ create entries.
                                  JObject objValue = GetPrs.GetCellsNumberingFormatCode(ref doc, "员工基础档案", new string[] { "M2:M20" });
                                  foreach (var item in objValue)
                                  {
                                      if (item.Value.ToString().Contains("_ * #,") && !item.Value.ToString().Contains("¥"))
                                      {
                                          values.Add(item.Key, true);
                                      }
                                  }
                              }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("“员工基础档案”工作表中，M列应为不带货币符号的会计专用格式");
                            sp.setSolution("");
                            sp.setTotalScore(0.5);
                            sp.setWrongInfoTemplet("当前工作表L列不为不带货币符号的会计专用格式");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            JObject a = sp.getUserData();
                            // Empty data gets the missing-sheet-or-format message for column M.
                            // Otherwise the scan below looks for ¥ in the returned values.
                            if (!a.HasValues)
                            {
                                sp.setWrongInfoTemplet("当前“员工基础档案”不存在或M列未设置数字格式");      //修改错误信息
                            }
                            else
                            {
                                foreach (var item in a)
                                {
                                    if (item.Value.ToString().Contains("¥"))
                                    {
                                        sp.setWrongInfoTemplet("当前M列的格式带有货币符号");      //修改错误信息
                                    }
                                }
                            }
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.4.4异常(" + e.Message + ")");
                        }
                        try
                        {
                            ScorePoint sp = new ScorePoint("2.4.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                              {
                                  // Two-decimal test on N2:N20, weight 0.5. Rows 2 to 20 are 19
                                  // cells, so at most 19 keys are added.
                                  JObject objValue = GetPrs.GetCellsNumberingFormatCode(ref doc, "员工基础档案", new string[] { "N2:N20" });
                                  foreach (var item in objValue)
                                  {
                                      if (item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000"))
                                      {
                                          values.Add(item.Key, true);
                                      }
                                  }
                              }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("“员工基础档案”工作表中，N列应保留两位小数");
                            sp.setSolution("");
                            sp.setTotalScore(0.5);
                            sp.setWrongInfoTemplet("当前工作表N列未保留两位小数");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            if (!sp.getUserData().HasValues)
                            {
                                sp.setWrongInfoTemplet("当前“员工基础档案”不存在或N列未设置数字格式");      //修改错误信息
                            }
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.4.5异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 2.4.6, weight 0.5: the accounting test on N2:N20,
                            // completing the three L/M/N pairs.
                            ScorePoint sp = new ScorePoint("2.4.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                              {
                                  JObject objValue = GetPrs.GetCellsNumberingFormatCode(ref doc, "员工基础档案", new string[] { "N2:N20" });

                                  // Writes the format-code object to the console for whichever
                                  // document the lambda is run on. This output has no effect on
                                  // the score or on the returned object.
                                  Console.WriteLine(objValue);
                                  foreach (var item in objValue)
                                  {
                                      if (item.Value.ToString().Contains("_ * #,") && !item.Value.ToString().Contains("¥"))
                                      {
                                          values.Add(item.Key, true);
                                      }
                                  }
                              }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("“员工基础档案”工作表中，N列应为不带货币符号的会计专用格式");
                            sp.setSolution("");
                            sp.setTotalScore(0.5);
                            sp.setWrongInfoTemplet("当前工作表L列不为不带货币符号的会计专用格式");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            JObject a = sp.getUserData();
                            // Empty data gets the missing-sheet-or-format message for column N,
                            // and a value containing ¥ switches it to the currency message for
                            // column N.
                            if (!a.HasValues)
                            {
                                sp.setWrongInfoTemplet("当前“员工基础档案”不存在或N列未设置数字格式");      //修改错误信息
                            }
                            else
                            {
                                foreach (var item in a)
                                {
                                    if (item.Value.ToString().Contains("¥"))
                                    {
                                        sp.setWrongInfoTemplet("当前N列的格式带有货币符号");      //修改错误信息
                                    }
                                }
                            }
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.4.6异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 2.5.1, weight 1. It passes the range A2:N23 and an empty
                            // expected font name to CheckCellFontName with CheckMode.Equal. The
                            // range spans 14 columns and 22 rows, 308 cells in all.
                            ScorePoint sp = new ScorePoint("2.5.1", CheckPrs.CheckCellFontName(ref user_doc, ref answer_doc, "员工基础档案", "A2:N23", "", CheckPrs.CheckMode.Equal));
                            sp.setDescription("“员工基础档案”工作表中，所有数据的字体应为“微软雅黑”");
                            sp.setSolution("同上");
                            sp.setTotalScore(1);                             //设置总共分数1
                            sp.setWrongInfoTemplet("当前数据的字体设置错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            JObject a = sp.getUserData();
                            if (!a.HasValues)
                            {
                                sp.setWrongInfoTemplet("当前“员工基础档案”不存在");      //修改错误信息
                            }
                            else
                            {
                                // Finds the first returned entry whose font text differs from the
                                // expected font name and writes that cell key and font into the
                                // message. The break keeps only the first mismatch, so a sheet
                                // with many wrong cells still names just one.
                                foreach (var item in a)
                                {
                                    if (item.Value.ToString() != "微软雅黑")
                                    {
                                        sp.setWrongInfoTemplet("当前单元格" + item.Key.ToString() + "设置的字体为" + item.Value.ToString());      //修改错误信息
                                        break;
                                    }
                                }
                            }
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.5.1异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 2.5.2, weight 1. It calls CheckCellFontSize on the same
                            // A2:N23 range with the value "11", CheckMode.Equal and a null last
                            // argument.
                            ScorePoint sp = new ScorePoint("2.5.2", CheckPrs.CheckCellFontSize(ref user_doc, ref answer_doc, "员工基础档案", "A2:N23", "11", CheckPrs.CheckMode.Equal, null));
                            sp.setDescription("“员工基础档案”工作表中，所有数据的字号应为10磅");
                            sp.setSolution("同上");
                            sp.setTotalScore(1);                             //设置总共分数1
                            sp.setWrongInfoTemplet("当前数据字号设置错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            JObject a = sp.getUserData();
                            if (!a.HasValues)
                            {
                                sp.setWrongInfoTemplet("当前“员工基础档案”不存在");      //修改错误信息
                            }
                            else
                            {
                                // The message builder compares each returned value's text with
                                // "10". The first entry whose text differs is named together with
                                // its size, and later mismatches are not reported.
                                foreach (var item in a)
                                {
                                    if (item.Value.ToString() != "10")
                                    {
                                        sp.setWrongInfoTemplet("当前单元格" + item.Key.ToString() + "设置的字号为" + item.Value.ToString());      //修改错误信息
                                        break;
                                    }
                                }
                            }
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.5.1异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 2.5.3, weight 0.5. It calls CheckRowHeight on 员工基础档案
                            // with the arguments 1 and 13, CheckMode.Between and the numbers 5 and
                            // 25.
                            ScorePoint sp = new ScorePoint("2.5.3", CheckPrs.CheckRowHeight(ref user_doc, ref answer_doc, "员工基础档案", 1,13, CheckPrs.CheckMode.Between, 5, 25));
                            sp.setDescription("“员工基础档案”工作表中，适当调整表格的行高");
                            sp.setSolution("同上");
                            sp.setTotalScore(0.5);
                            sp.setWrongInfoTemplet("当前为调整行高");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            if (!sp.getUserData().HasValues)
                            {
                                sp.setWrongInfoTemplet("当前“员工基础档案”不存在");      //修改错误信息
                            }
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.5.3异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 2.5.4, weight 0.5. It calls CheckColumnWidth with the
                            // same 1, 13, Between, 5 and 25 arguments as the row-height point
                            // above. Only the missing-sheet case gets a different message.
                            ScorePoint sp = new ScorePoint("2.5.4", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "员工基础档案", 1, 13, CheckPrs.CheckMode.Between, 5, 25));
                            sp.setDescription("“员工基础档案”工作表中，适当调整表格的列宽");
                            sp.setSolution("同上");
                            sp.setTotalScore(0.5);
                            sp.setWrongInfoTemplet("当前表的列宽设置不合适");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            if (!sp.getUserData().HasValues)
                            {
                                sp.setWrongInfoTemplet("当前“员工基础档案”不存在");      //修改错误信息
                            }
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.5.4异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 2.6.1, weight 1. The lambda looks the worksheet up by
                            // name and, when it is found, reads the first table part attached to
                            // it. A sheet holding several tables is judged only by the part
                            // FirstOrDefault returns.
                            ScorePoint sp = new ScorePoint("2.6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                            {
                                Worksheet objSheet = Common.GetWorksheet(ref doc, "员工基础档案");
                                if (objSheet != null)
                                {
                                    TableDefinitionPart objTableDefinitionPart = objSheet.WorksheetPart.TableDefinitionParts.FirstOrDefault();
                                    // The guard allows for a table part without a loaded Table
                                    // element. Name and reference are added separately, so a table
                                    // lacking one of them yields data with only the other key.
                                    if (objTableDefinitionPart != null && objTableDefinitionPart.Table != null)
                                    {
                                        Table _Table = objTableDefinitionPart.Table;
                                        if (_Table.Name != null)
                                            values.Add("tableName", _Table.Name.ToString());
                                        // Reference.InnerText is the table range as stored in the
                                        // file. For example, A1:N102 is a header row plus 101 data
                                        // rows over columns A to N.
                                        if (_Table.Reference != null)
                                            values.Add("TableReference", _Table.Reference.InnerText);

                                    }
                                }
                                 
                            }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("“员工基础档案”工作表中，应存在包含数据区域A1:N102、包含标题的“表”，且表名称为“档案”");
                            sp.setSolution("同上");
                            sp.setTotalScore(1);                             //设置总共分数1
                            sp.setWrongInfoTemplet("未找到“员工基础档案”表或该表的表格名称未设置为“档案”或数据区域不是“A1:N102”");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            JObject a = sp.getUserData();
                            // Message choice, in order: no data means no sheet or no table; a name
                            // other than 档案 reports the actual name; a range of A1:N103, one row
                            // longer than A1:N102, gets the header-option message; any other range
                            // is reported with its value. A missing tableName or TableReference
                            // key makes ToString throw and lands in the catch.
                            if (!a.HasValues) { sp.setWrongInfoTemplet("当前未找到“员工基础档案”表或未建立“表”"); }
                            else if (a["tableName"].ToString() != "档案") { sp.setWrongInfoTemplet("当前表名设置错误，当前表名为“" + a["tableName"].ToString() + "”,应为“档案”"); }
                            else if (a["TableReference"].ToString() == "A1:N103") { sp.setWrongInfoTemplet("当前表未设置“表包含标题”"); }
                            else { sp.setWrongInfoTemplet("当前表的范围设置错误，当前表范围为“" + a["TableReference"].ToString() + "”,应为“A1:N102”"); }
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.6.1异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 2.6.2, weight 0.5. It samples cell L4 only: non-empty
                            // text gives connection=true, empty text gives false, and no returned
                            // values leaves values empty. No branch follows, so the one message
                            // set below is used for every outcome.
                            ScorePoint sp = new ScorePoint("2.6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                            {
                                JObject cellValues = GetPrs.GetCellValue(ref doc, "员工基础档案", "L4", true);
                                if (cellValues.HasValues)
                                {
                                    if (cellValues["L4"].ToString() != "")
                                        values.Add("connection", true);
                                    else
                                        values.Add("connection", false);
                                }
                            }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("“员工基础档案”工作表中，“档案”表应删除外部链接");
                            sp.setSolution(" ");
                            sp.setTotalScore(0.5);
                            sp.setWrongInfoTemplet("当前“档案”表外部链接未删除");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点2.6.2异常(" + e.Message + ")");
                        }
                        #endregion

                        #region Question3
                        try
                        {
                            // Score points 3.1.1 to 3.5.1 compare the computed columns F, G, H, M
                            // and N over rows 2 to 102 of 员工基础档案. Each uses CheckCellText with
                            // CheckMode.Equal and true and covers 101 cells, and none changes its
                            // message after construction. Their weights are 1, 1, 1.5, 1.5 and 1.
                            ScorePoint sp = new ScorePoint("3.1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工基础档案", "F2:F102", CheckPrs.CheckMode.Equal, true));
                            sp.setDescription("“员工基础档案”工作表中，在F列中应得出性别“男”或“女”");
                            sp.setSolution("步骤1：在F2单元格中输入公式“=IF(MOD(MID(E2,17,1),2)=1,‘男’,‘女’)”，按Enter键确认输入，拖动F2单元格中右下角的填充柄向下填充到其他单元格中。步骤2：在G2单元格中输入公式“=MID(E2,7,4);‘年’MID(E2,11,2)‘月’MID(E2,13,2)‘日’，按Enter键确认输入，拖动G2单元格右下角的填充柄向下填充到其他单元格中。 步骤3：在H2单元格中输入公式“=INT(DAYS360([@出生日期],DATE(2015,9,30))/360)”， 按Enter键确认输入，拖动H2单元格右下角的填充柄向下填充到其他单元格中。步骤4：在M2单元格中输入公式“=IF(K2&lt;1,0,IF(K2&lt;10,K2*20,IF(K2&lt;30,K2*30,K2*50)))”，按Enter键确认输入，拖动M2单元格右下角的填充柄向下填充到其他单元格中。步骤5：在N2单元格中输入公式“=L2+M2”，按Enter键确认输入，拖动N2单元格右下角的填充柄向下填充到其他单元格中。 ");
                            sp.setTotalScore(1);
                            sp.setWrongInfoTemplet("当前F列设置错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 3.2.1, weight 1. Column G over the same 101 rows is
                            // compared as text, so the date text has to match the answer
                            // workbook's cell text, not just its value.
                            ScorePoint sp = new ScorePoint("3.2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工基础档案", "G2:G102", CheckPrs.CheckMode.Equal, true));
                            sp.setDescription("“员工基础档案”工作表中，在G列中应得出“XXXX年XX月XX日”的出生日期");
                            sp.setSolution("步骤1：在F2单元格中输入公式“=IF(MOD(MID(E2,17,1),2)=1,‘男’,‘女’)”，按Enter键确认输入，拖动F2单元格中右下角的填充柄向下填充到其他单元格中。步骤2：在G2单元格中输入公式“=MID(E2,7,4);‘年’MID(E2,11,2)‘月’MID(E2,13,2)‘日’，按Enter键确认输入，拖动G2单元格右下角的填充柄向下填充到其他单元格中。 步骤3：在H2单元格中输入公式“=INT(DAYS360([@出生日期],DATE(2015,9,30))/360)”， 按Enter键确认输入，拖动H2单元格右下角的填充柄向下填充到其他单元格中。步骤4：在M2单元格中输入公式“=IF(K2&lt;1,0,IF(K2&lt;10,K2*20,IF(K2&lt;30,K2*30,K2*50)))”，按Enter键确认输入，拖动M2单元格右下角的填充柄向下填充到其他单元格中。步骤5：在N2单元格中输入公式“=L2+M2”，按Enter键确认输入，拖动N2单元格右下角的填充柄向下填充到其他单元格中。 ");
                            sp.setTotalScore(1);
                            sp.setWrongInfoTemplet("当前G列设置错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.1.2异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 3.3.1, weight 1.5. Together with 3.4.1 it is one of the
                            // two heaviest points in this group. The answer workbook's H values
                            // are the reference for the comparison.
                            ScorePoint sp = new ScorePoint("3.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工基础档案", "H2:H102", CheckPrs.CheckMode.Equal, true));
                            sp.setDescription("“员工基础档案”工作表中，在H列中计算每位员工截止2015年9月30日的年龄");
                            sp.setSolution("步骤1：在F2单元格中输入公式“=IF(MOD(MID(E2,17,1),2)=1,‘男’,‘女’)”，按Enter键确认输入，拖动F2单元格中右下角的填充柄向下填充到其他单元格中。步骤2：在G2单元格中输入公式“=MID(E2,7,4);‘年’MID(E2,11,2)‘月’MID(E2,13,2)‘日’，按Enter键确认输入，拖动G2单元格右下角的填充柄向下填充到其他单元格中。 步骤3：在H2单元格中输入公式“=INT(DAYS360([@出生日期],DATE(2015,9,30))/360)”， 按Enter键确认输入，拖动H2单元格右下角的填充柄向下填充到其他单元格中。步骤4：在M2单元格中输入公式“=IF(K2&lt;1,0,IF(K2&lt;10,K2*20,IF(K2&lt;30,K2*30,K2*50)))”，按Enter键确认输入，拖动M2单元格右下角的填充柄向下填充到其他单元格中。步骤5：在N2单元格中输入公式“=L2+M2”，按Enter键确认输入，拖动N2单元格右下角的填充柄向下填充到其他单元格中。 ");
                            sp.setTotalScore(1.5);
                            sp.setWrongInfoTemplet("当前H列设置错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.3.1异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 3.4.1, weight 1.5. M2:M102 is compared as text here,
                            // while 2.4.3 and 2.4.4 check the number format of the same column.
                            // The three points are scored independently.
                            ScorePoint sp = new ScorePoint("3.4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工基础档案", "M2:M102", CheckPrs.CheckMode.Equal, true));
                            sp.setDescription("“员工基础档案”工作表中，在M列中应得出月工龄工资");
                            sp.setSolution("步骤1：在F2单元格中输入公式“=IF(MOD(MID(E2,17,1),2)=1,‘男’,‘女’)”，按Enter键确认输入，拖动F2单元格中右下角的填充柄向下填充到其他单元格中。步骤2：在G2单元格中输入公式“=MID(E2,7,4);‘年’MID(E2,11,2)‘月’MID(E2,13,2)‘日’，按Enter键确认输入，拖动G2单元格右下角的填充柄向下填充到其他单元格中。 步骤3：在H2单元格中输入公式“=INT(DAYS360([@出生日期],DATE(2015,9,30))/360)”， 按Enter键确认输入，拖动H2单元格右下角的填充柄向下填充到其他单元格中。步骤4：在M2单元格中输入公式“=IF(K2&lt;1,0,IF(K2&lt;10,K2*20,IF(K2&lt;30,K2*30,K2*50)))”，按Enter键确认输入，拖动M2单元格右下角的填充柄向下填充到其他单元格中。步骤5：在N2单元格中输入公式“=L2+M2”，按Enter键确认输入，拖动N2单元格右下角的填充柄向下填充到其他单元格中。 ");
                            sp.setTotalScore(1.5);
                            sp.setWrongInfoTemplet("当前M列设置错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.4.1异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 3.5.1, weight 1. N2:N102 is compared as text, so the
                            // result depends on the column M values as well, through the formula
                            // in the solution.
                            ScorePoint sp = new ScorePoint("3.5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工基础档案", "N2:N102", CheckPrs.CheckMode.Equal, true));
                            sp.setDescription("“员工基础档案”工作表中，在N列中应得出基本月工资");
                            sp.setSolution("步骤1：在F2单元格中输入公式“=IF(MOD(MID(E2,17,1),2)=1,‘男’,‘女’)”，按Enter键确认输入，拖动F2单元格中右下角的填充柄向下填充到其他单元格中。步骤2：在G2单元格中输入公式“=MID(E2,7,4);‘年’MID(E2,11,2)‘月’MID(E2,13,2)‘日’，按Enter键确认输入，拖动G2单元格右下角的填充柄向下填充到其他单元格中。 步骤3：在H2单元格中输入公式“=INT(DAYS360([@出生日期],DATE(2015,9,30))/360)”， 按Enter键确认输入，拖动H2单元格右下角的填充柄向下填充到其他单元格中。步骤4：在M2单元格中输入公式“=IF(K2&lt;1,0,IF(K2&lt;10,K2*20,IF(K2&lt;30,K2*30,K2*50)))”，按Enter键确认输入，拖动M2单元格右下角的填充柄向下填充到其他单元格中。步骤5：在N2单元格中输入公式“=L2+M2”，按Enter键确认输入，拖动N2单元格右下角的填充柄向下填充到其他单元格中。 ");
                            sp.setTotalScore(1);
                            sp.setWrongInfoTemplet("当前N列设置错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点3.5.1异常(" + e.Message + ")");
                        }
                        #endregion

                        #region Question4
                        try
                        {
                            // Score points 4.1.1 to 4.2.1 move to the sheet 年终奖金, rows 4 to 71,
                            // which is 68 rows. Columns B and C are compared as text with
                            // CheckCellText and a trailing true, while D and G use CheckCellValue,
                            // which takes no trailing flag.
                            ScorePoint sp = new ScorePoint("4.1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "年终奖金", "B4:B71", CheckPrs.CheckMode.Equal, true));
                            sp.setDescription("“年终奖金”工作表中，在B列中应得出对应的姓名");
                            sp.setSolution("步骤1：在“年终奖金”工作表B4单元格中输入公式“=VLOOKUP(A4,档案,2,0)”，按Enter键确认输入，拖动B4单元格右下角的填充柄向下填充到其他单元格中。步骤2：在“年终奖金”工作表C4单元格中输入公式“=VLOOKUP(A4,档案,3,0)”，按Enter键确认输入，拖动C4单元格右下角的填充柄向下填充到其他单元格中。步骤3：在“年终奖金”工作表D4单元格中输入公式“=VLOOKUP(A4,档案,14,0)”，按Enter键确认输入，拖动D4单元格右下角的填充柄向下填充到其他单元格中。步骤4：在“年终奖金”工作表E4单元格中输入公式“=D4*12*0.15”，按Enter键确认输入，拖动E4单元格右下角的填充柄向下填充到其他单元格中。");
                            sp.setTotalScore(1);
                            // This message also covers the case where the sheet cannot be found.
                            // The later points on this sheet only mention wrong data.
                            sp.setWrongInfoTemplet("当前未找到“年终奖金”表或该表中“姓名”列输入的数据错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                        }
                        try
                        {
                            ScorePoint sp = new ScorePoint("4.1.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "年终奖金", "C4:C71", CheckPrs.CheckMode.Equal, true));
                            sp.setDescription("“年终奖金”工作表中，在C列中应得出对应的部门");
                            sp.setSolution("步骤1：在“年终奖金”工作表B4单元格中输入公式“=VLOOKUP(A4,档案,2,0)”，按Enter键确认输入，拖动B4单元格右下角的填充柄向下填充到其他单元格中。步骤2：在“年终奖金”工作表C4单元格中输入公式“=VLOOKUP(A4,档案,3,0)”，按Enter键确认输入，拖动C4单元格右下角的填充柄向下填充到其他单元格中。步骤3：在“年终奖金”工作表D4单元格中输入公式“=VLOOKUP(A4,档案,14,0)”，按Enter键确认输入，拖动D4单元格右下角的填充柄向下填充到其他单元格中。步骤4：在“年终奖金”工作表E4单元格中输入公式“=D4*12*0.15”，按Enter键确认输入，拖动E4单元格右下角的填充柄向下填充到其他单元格中。");
                            sp.setTotalScore(1);
                            sp.setWrongInfoTemplet("当前“年终奖金”表中“部门”列输入的数据错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.1.2异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 4.1.3, weight 1. D4:D71 goes through CheckCellValue
                            // instead of CheckCellText, so this column is compared by a different
                            // CheckPrs routine from B and C above.
                            ScorePoint sp = new ScorePoint("4.1.3", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "年终奖金", "D4:D71", CheckPrs.CheckMode.Equal));
                            sp.setDescription("“年终奖金”工作表中，在D列中应得出对应的月基础工资");
                            sp.setSolution("步骤1：在“年终奖金”工作表B4单元格中输入公式“=VLOOKUP(A4,档案,2,0)”，按Enter键确认输入，拖动B4单元格右下角的填充柄向下填充到其他单元格中。步骤2：在“年终奖金”工作表C4单元格中输入公式“=VLOOKUP(A4,档案,3,0)”，按Enter键确认输入，拖动C4单元格右下角的填充柄向下填充到其他单元格中。步骤3：在“年终奖金”工作表D4单元格中输入公式“=VLOOKUP(A4,档案,14,0)”，按Enter键确认输入，拖动D4单元格右下角的填充柄向下填充到其他单元格中。步骤4：在“年终奖金”工作表E4单元格中输入公式“=D4*12*0.15”，按Enter键确认输入，拖动E4单元格右下角的填充柄向下填充到其他单元格中。");
                            sp.setTotalScore(1);
                            sp.setWrongInfoTemplet("当前“年终奖金”表中“月基本工资”列输入的数据错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.1.3异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 4.2.1, weight 1. Only G4:G71 is graded from the second
                            // solution text, although that text also walks through columns F and
                            // H; those columns have no score point of their own here.
                            ScorePoint sp = new ScorePoint("4.2.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "年终奖金", "G4:G71", CheckPrs.CheckMode.Equal));
                            sp.setDescription("“年终奖金”工作表中，在G列中应得出应交个税");
                            sp.setSolution(@"步骤1: 在“年终奖金”工作表F4单元格中输入公式“=E4/12”，按Enter键确认输入，拖动E4单元格右下角的填充柄向下填充到其他单元格中。步骤2：在“年终奖金”工作表G4单元格中输入公式“=IF(F4=1500,E4*0.03,IF(F4=4500,E4*0.1-105,IF(F4=9000,E4*0.2-555,IF(F4=35000,E4*0.25-1005,IF(F4=55000,E4*0.3-2755,IF(F4&lt;=80000,E4*0.35-5505,E4*0.45-13505))))))，按Enter键确认输入，拖动G4单元格右下角的填充柄向下填充到其他单元格中。步骤3：在“年终奖金”工作表H4单元格中输入公式“=E4-G4”，按Enter键确认输入，拖动H4单元格右下角的填充柄向下填充到其他单元格中");
                            sp.setTotalScore(1);
                            sp.setWrongInfoTemplet("当前表中“应交个税”列输入的数据错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点4.2.1异常(" + e.Message + ")");
                        }
                        #endregion
                        #region Question8
                        try
                        {
                            // Score point 5.1, weight 1, in the region labelled Question8. It
                            // checks M4:M71 on the sheet 12月工资表 with CheckCellValue and sets no
                            // solution text.
                            ScorePoint sp = new ScorePoint("5.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "12月工资表", "M4:M71", CheckPrs.CheckMode.Equal));
                            sp.setDescription("“12月工资表”工作表中，在M列中计算员工的“实发工资奖金”总额 ");
                            sp.setTotalScore(1);
                            sp.setWrongInfoTemplet("当前“12月工资表”表中“实发工资奖金”列输入的数据错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);

                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点8.1异常(" + e.Message + ")");
                        }
                        #endregion
                        #region Question6
                        try
                        {
                            // The points on 工资条 assume a three-row cycle: rows 1, 4, 7 and so on
                            // are spacer rows, and the two rows after each one form one slip.
                            // 6.1.1, 6.2.1, 6.1.3, 6.1.4 and 6.3.2 all pick their rows from that
                            // layout.
                            ScorePoint sp = new ScorePoint("6.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Reads A4:A6 and counts cells with empty text. Exactly one empty
                                // cell gives RowTwo=true: A4 empty with A5 and A6 filled gives a
                                // count of 1 and true, while zero or two empty cells give false.
                                // This lambda always adds RowTwo, even when nothing was returned,
                                // since the count then stays 0.
                                JObject cellValues = GetPrs.GetCellValue(ref doc, "工资条", "A4:A6", true);

                                // Console output only. It prints the three cell values read for
                                // whichever document is being examined.
                                Console.WriteLine(cellValues);
                                int emptyrow = 0;
                                foreach (var item in cellValues)
                                {
                                    if (item.Value.ToString() == "")
                                        emptyrow++;

                                }
                                if (emptyrow == 1)
                                    values.Add("RowTwo", true);
                                else
                                    values.Add("RowTwo", false);
                            }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("“工资条”工作表中，每张工资条应占用两行 ");
                            sp.setTotalScore(1);
                            sp.setWrongInfoTemplet("当前每张工资条未占用两行");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.1.1异常(" + e.Message + ")");
                        }
                        try
                        {
                            ScorePoint sp = new ScorePoint("6.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Score point 6.1.2, weight 1. It works out the effective border
                                // on all four sides of B2 from the stylesheet, taking a shared
                                // edge from the neighbour when B2's own side is unset. The four
                                // sides are stored as one string under key B2, so the workbooks
                                // must agree on all four at once.
                                Worksheet objSheet = Common.GetWorksheet(ref doc, "工资条");
                                if (objSheet != null)
                                {
                                    string topBorderRow2 = "",BottomBorderRow2="";
                                    string styleBottomBorderRow1 = "none";
                                    // The first pass walks B1, B2 and B3 in that order. The order
                                    // is needed because B1's bottom must be known when B2 is
                                    // handled, and B2's bottom must be known when B3 is
                                    // considered.
                                    foreach (var cellRef in Common.GetCellReferences("B1:B3"))
                                    {
                                        string styleTopBorder = "none";
                                        string styleBottomBorder = "none";
                                        Cell cell = Common.GetCell(ref objSheet, cellRef);
                                        if (cell != null)
                                        {
                                            if (cell.StyleIndex != null)
                                            {
                                                // StyleIndex picks a CellFormat by position in
                                                // CellFormats, and its BorderId picks a Border by
                                                // position in Borders. An index past the end makes
                                                // ElementAt throw, and so does a null BorderId or a
                                                // missing styles part; the block's catch reports any
                                                // of these.
                                                int styleIndex = int.Parse(cell.StyleIndex.ToString());
                                                Stylesheet currentStyleSheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                                int borderindex = int.Parse(currentStyleSheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex).BorderId.ToString());
                                                if (currentStyleSheet.Borders != null)
                                                {
                                                    Border border = currentStyleSheet.Borders.Elements<Border>().ElementAt(borderindex);
                                                    if (border.TopBorder != null && border.TopBorder.Style != null)
                                                        styleTopBorder = border.TopBorder.Style.ToString();
                                                    if (border.BottomBorder != null && border.BottomBorder.Style != null)
                                                        styleBottomBorder = border.BottomBorder.Style.ToString();
                                                    // B1 contributes only its bottom edge, and only when
                                                    // that edge is set, so the fallback stays "none"
                                                    // otherwise.
                                                    if (styleBottomBorder != "none")
                                                    {
                                                        if (cellRef == "B1") 
                                                        {
                                                            styleBottomBorderRow1 = styleBottomBorder;
                                                        }
                                                    }
                                                    // B2's own top edge wins; otherwise B1's bottom
                                                    // stands in, which can itself be "none". B2's own
                                                    // bottom is taken as it is, possibly "none".
                                                    if (cellRef == "B2")
                                                    {
                                                        if (styleTopBorder != "none")
                                                            topBorderRow2 = styleTopBorder;
                                                        else
                                                            topBorderRow2 = styleBottomBorderRow1;
                                                        BottomBorderRow2 = styleBottomBorder;
                                                    }
                                                    // B3's top fills in only when B2's bottom was read
                                                    // as "none". If B2 had no cell or no style, the
                                                    // bottom is still the empty string and B3 is not
                                                    // consulted. For example, B2 bottom none with B3 top
                                                    // thin gives a bottom of thin.
                                                    if (cellRef == "B3" && BottomBorderRow2 == "none")
                                                    {
                                                        BottomBorderRow2 = styleTopBorder;
                                                    }

                                                }
                                            }

                                        }


                                    }
                                    // The second pass does the same horizontally across A2, B2 and
                                    // C2. B2's left falls back to A2's right, and B2's right falls
                                    // back to C2's left when B2's own right is "none".
                                    string leftBorderColumn1 = "";
                                    string rightBorderColumn1 = "";
                                    string styleRightBorderColumn0 = "none";
                                    foreach (var cellRef in Common.GetCellReferences("A2:C2"))
                                    {
                                        string styleLeftBorder = "none";
                                        string styleRightBorder = "none";
                                        Cell cell = Common.GetCell(ref objSheet, cellRef);
                                        if (cell != null)
                                        {
                                            if (cell.StyleIndex != null)
                                            {
                                                int styleIndex = int.Parse(cell.StyleIndex.ToString());
                                                Stylesheet currentStyleSheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                                int borderindex = int.Parse(currentStyleSheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex).BorderId.ToString());
                                                if (currentStyleSheet.Borders != null)
                                                {
                                                    Border border = currentStyleSheet.Borders.Elements<Border>().ElementAt(borderindex);
                                                    if (border.LeftBorder != null && border.LeftBorder.Style != null)
                                                        styleLeftBorder = border.LeftBorder.Style.ToString();
                                                    if (border.RightBorder != null && border.RightBorder.Style != null)
                                                        styleRightBorder = border.RightBorder.Style.ToString();
                                                    if (styleRightBorder != "none")
                                                    {
                                                        if (cellRef == "A2")
                                                        {
                                                            styleRightBorderColumn0 = styleRightBorder;
                                                        }
                                                    }
                                                    if (cellRef == "B2")
                                                    {
                                                        if (styleLeftBorder != "none")
                                                            leftBorderColumn1 = styleLeftBorder;
                                                        else
                                                            leftBorderColumn1 = styleRightBorderColumn0;
                                                        rightBorderColumn1 = styleRightBorder;
                                                    }
                                                    if(cellRef=="C2"&& rightBorderColumn1=="none")
                                                    {
                                                        rightBorderColumn1 = styleLeftBorder;

                                                    }

                                                }
                                            }

                                        }


                                    }
                                    // Joins the four sides as top|bottom|left|right. For example,
                                    // B2 with thin top and left but no bottom or right, B3 with a
                                    // thin top and C2 with a thin left gives
                                    // "thin|thin|thin|thin". If the sheet is not found, no key is
                                    // added.
                                    values.Add("B2", topBorderRow2+"|"+BottomBorderRow2 + "|" + leftBorderColumn1 + "|" + rightBorderColumn1);

                                }
                            }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("“工资条”工作表中，工资条应内外均加框线");
                            sp.setSolution("见解析 ");
                            sp.setTotalScore(1);
                            sp.setWrongInfoTemplet("当前“工资条”表中的样式和示例图或工作条的内外框线设置错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.1.2异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 6.1.3, weight 1. It compares row 173 across columns A to
                            // M as text. Since 173 = 3 × 57 + 2, the three-row cycle makes it the
                            // first row of a slip, the header row.
                            ScorePoint sp = new ScorePoint("6.1.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "工资条", "A173:M173", CheckPrs.CheckMode.Equal, true));
                            sp.setDescription("“工资条”工作表中，第1行应为工号、姓名、部门等列标题");
                            sp.setSolution("见解析 ");
                            sp.setTotalScore(1);
                            sp.setWrongInfoTemplet("当前表中的样式和示例图不符或工资条第1行的数据错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.1.3异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 6.1.4, weight 1. Row 174 = 3 × 58, the second row of the
                            // same slip, compared as text across A to M.
                            ScorePoint sp = new ScorePoint("6.1.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "工资条", "A174:M174", CheckPrs.CheckMode.Equal, true));
                            sp.setDescription("“工资条”工作表中，第2行应为相应工资奖金及个税金额");
                            sp.setSolution("见解析 ");
                            sp.setTotalScore(1);
                            sp.setWrongInfoTemplet("当前表中的样式和示例图不符或工资条第2行的数据错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.1.3异常(" + e.Message + ")");
                        }
                        try
                        {
                            ScorePoint sp = new ScorePoint("6.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Visits rows 1, 4, 7 up to 97, which is 33 spacer rows, one row
                                // per GetRowHeight call. Each returned height is parsed and
                                // recorded as true when it is within 0.05 of 40, so 40.0 and 40.04
                                // pass and 39.9 gets no entry. Rows that do not match are left out
                                // rather than marked false.
                                for (int row = 1; row < 100; row += 3)
                                    foreach (var item in GetPrs.GetRowHeight(ref doc, "工资条", row, row))
                                    {
                                        double a = double.Parse(item.Value.ToString());
                                        double b = double.Parse("40.0");
                                        double e = 0.05;
                                        if (Math.Abs(a - b) <= e)
                                            values.Add(item.Key, true);
                                    }
                            }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("“工资条”工作表中，两张工资条之间空一行，且空行行高设为40默认单位");
                            sp.setSolution("见解析 ");
                            sp.setTotalScore(1);
                            sp.setWrongInfoTemplet("当前表中的样式和示例图不符或空白行的行高未设置为40");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.2.1异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 6.3.1, weight 0.5. It calls CheckColumnWidth on 工资条 with
                            // the arguments 1 and 7, CheckMode.IsChanged and the numbers 8.375 and
                            // 40, unlike 2.5.4, which uses Between.
                            ScorePoint sp = new ScorePoint("6.3.1", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "工资条", 1, 7, CheckPrs.CheckMode.IsChanged, 8.375,40));
                            sp.setDescription("“工资条”工作表中，自动调整工资条的各列列宽到最合适大小");
                            sp.setSolution("见解析 ");
                            sp.setTotalScore(0.5);
                            sp.setWrongInfoTemplet("当前表中的样式和示例图不符或未调整各列列宽");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.3.1异常(" + e.Message + ")");
                        }
                        try
                        {
                            ScorePoint sp = new ScorePoint("6.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Visits rows 1 to 19 but skips those with remainder 1 when
                                // divided by 3 (1, 4 up to 19), leaving the 12 slip rows 2, 3, 5,
                                // 6 up to 17, 18. Each row becomes a range such as A5:L5, and only
                                // font sizes of 10 or more are recorded, so a 9-point cell gets no
                                // entry. Column M lies outside these ranges.
                                for (int row = 1; row < 20; row++)
                                    if (row % 3 != 1)
                                        foreach (var item in GetPrs.GetCellFontSize(ref doc, "工资条", string.Format("A{0}:L{1}", row, row), null))
                                        {
                                            if (double.Parse(item.Value.ToString()) >= 10)
                                                values.Add(item.Key, true);
                                        }
                            }, CheckPrs.CheckMode.Equal));
                            sp.setDescription("“工资条”工作表中，字号不得小于10磅");
                            sp.setSolution("见解析 ");
                            sp.setTotalScore(0.5);
                            sp.setWrongInfoTemplet("当前“工资条”表中的样式和示例图不符或字号设置小于10磅");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点6.3异常(" + e.Message + ")");
                        }
                        #endregion
                        #region Question7
                        try
                        {
                            // Score points 7.1 to 7.3 check the page setup of 工资条, 0.5 each.
                            // CheckSheetDirection takes only the documents and the sheet name,
                            // with no CheckMode.
                            ScorePoint sp = new ScorePoint("7.1", CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "工资条"));
                            sp.setDescription("“工资条”工作表中，纸张方向应为横向");
                            sp.setSolution(@"步骤1：选中“工资条”工作表A1:M205区域，单击“页面布局”选项卡-“页面设置”组中的“打印区域”下拉按钮，在下拉列表中选择“设置打印区域”。然后单击“页面设置”组中的“纸张方向”下拉按钮，在下拉列表中选择&ldquo;横向。步骤2：单击“页面设置”组中的“页边距”下拉按钮，在下拉列表中选择“自定义边距”，弹出“页面设置”对话框，在“页边距”选项卡中，勾选居中方式中的“水平”。步骤3：切换到“页面”选项卡，选择“缩放”下的“调整为”单选按钮，设置为“1页宽1页高”，使所有列显示在一页中，单击“确定”按钮。步骤4：选择“文件”菜单中的“保存”命令，保存修改的文件。 ");
                            sp.setTotalScore(0.5);
                            sp.setWrongInfoTemplet("当前“工资条”表中纸张方向设置错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点9.1异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 7.2 passes false and CheckMode.Equal to
                            // CheckSheetSizeAdjust. It shares its solution text with 7.1 and 7.3.
                            ScorePoint sp = new ScorePoint("7.2", CheckPrs.CheckSheetSizeAdjust(ref user_doc, ref answer_doc, "工资条",false, CheckPrs.CheckMode.Equal));
                            sp.setDescription("“工资条”工作表中，所有列应只占一个页面宽");
                            sp.setSolution(@"步骤1：选中“工资条”工作表A1:M205区域，单击“页面布局”选项卡-“页面设置”组中的“打印区域”下拉按钮，在下拉列表中选择“设置打印区域”。然后单击“页面设置”组中的“纸张方向”下拉按钮，在下拉列表中选择&ldquo;横向。步骤2：单击“页面设置”组中的“页边距”下拉按钮，在下拉列表中选择“自定义边距”，弹出“页面设置”对话框，在“页边距”选项卡中，勾选居中方式中的“水平”。步骤3：切换到“页面”选项卡，选择“缩放”下的“调整为”单选按钮，设置为“1页宽1页高”，使所有列显示在一页中，单击“确定”按钮。步骤4：选择“文件”菜单中的“保存”命令，保存修改的文件。 ");
                            sp.setTotalScore(0.5);
                            sp.setWrongInfoTemplet("当前“工资条”表中纸张大小设置错误");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点9.2异常(" + e.Message + ")");
                        }
                        try
                        {
                            // Score point 7.3 passes true, true and CheckMode.Equal to
                            // CheckSheetPrintOptions. It is the last score point before the
                            // documents are closed.
                            ScorePoint sp = new ScorePoint("7.3", CheckPrs.CheckSheetPrintOptions(ref user_doc, ref answer_doc, "工资条", true, true, CheckPrs.CheckMode.Equal));
                            sp.setDescription("“工资条”工作表中，水平居中打印在纸上");
                            sp.setSolution(@"步骤1：选中“工资条”工作表A1:M205区域，单击“页面布局”选项卡-“页面设置”组中的“打印区域”下拉按钮，在下拉列表中选择“设置打印区域”。然后单击“页面设置”组中的“纸张方向”下拉按钮，在下拉列表中选择&ldquo;横向。步骤2：单击“页面设置”组中的“页边距”下拉按钮，在下拉列表中选择“自定义边距”，弹出“页面设置”对话框，在“页边距”选项卡中，勾选居中方式中的“水平”。步骤3：切换到“页面”选项卡，选择“缩放”下的“调整为”单选按钮，设置为“1页宽1页高”，使所有列显示在一页中，单击“确定”按钮。步骤4：选择“文件”菜单中的“保存”命令，保存修改的文件。 ");
                            sp.setTotalScore(0.5);
                            sp.setWrongInfoTemplet("当前未勾选页边距选项卡下的居中方式为“水平”");      //修改错误信息
                            sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp.getResult());                      //把结果添加到结果数组
                            totalScore += sp.getUserScore();                 //计算累计得分
                            foreach (string info in sp.getWrongInfo())       //添加错误信息
                                wrongInfo.Add(info);
                        }
                        catch (Exception e)
                        {
                            wrongInfo.Add("评分点7.3异常(" + e.Message + ")");
                        }
                        #endregion

                        // Closed inside the answer branch, after every score point. Each block
                        // catches its own exceptions, so nothing thrown by a check can skip this
                        // close. Setting the field to null leaves the instance with no handle to a
                        // closed document.
                        answer_doc.Close();
                        answer_doc = null;
                    }
                // Runs whether or not the answer workbook opened, because it sits after the answer
                // branch but inside the user branch.
                user_doc.Close();
                user_doc = null;
            }

            // Packing: data is added only when at least one score point completed. OpenDocErrors
            // and WrongInfo are added only when they are non-empty.
            if (result.HasValues)
                results.Add("data", result);
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // Count is at most 37, reached when every block gets as far as its result.Add.
            if (result.Count() > 0)
                results.Add("Count", result.Count());
            // Score and Style are always present. Score stays 0 when either workbook failed to
            // open, because no block ran.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
