/*
 * Grades a user's Excel.xlsx against an answer workbook for the worksheet "经济订货批量分析" and returns
 * the outcome as a JObject. Check first opens the user document and then the answer document
 * through Common.OpenDoc. It then runs eight scoring points in sequence: each builds a ScorePoint
 * from a CheckPrs comparison of the two documents, appends its result, adds its user score to
 * totalScore and copies its wrong-info messages. Both documents are closed before the collected
 * arrays and the score are packed into the returned object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Policy;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
    class question_154447
    {
        /// <summary>
        /// Starts at 0 and grows only through the scoring points, whose maxima
        /// 15+15+10+10+10+7+17+16 add up to 100.
        /// </summary>
        private double totalScore=0;
        /// <summary>
        /// Each name is passed to Common.OpenDoc as the second argument, next to the path it goes
        /// with.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";
        /// <summary>
        /// These stay open only while Check runs and are closed and set back to null before it
        /// returns.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;

        /// <summary>
        /// These are per-instance accumulators, so Check gives a correct result only once per
        /// instance: a second call would append to the same arrays and re-add existing keys.
        /// </summary>
        JObject results = new JObject();
        JArray result = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();
        public string Availability()
        {
            return "available";
        }
        public JObject Check(string user_file_path,string source_file_path, string answer_file_path)
        {
            // Open-file messages go into wrongInfo, not openDocErrors. All scoring runs only if
            // this leaves user_doc non-null; otherwise Check returns Score 0 along with the
            // collected messages.
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                wrongInfo.Add(error);

            if (user_doc != null)
            {
                // The answer workbook is opened only after the user workbook. If it stays null, no
                // points are scored, but user_doc is still closed further down.
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    wrongInfo.Add(error);
                if (answer_doc != null)
                {
                    #region 评分点、评分点总体情况
                    // Each scoring point has its own try block. A point that throws adds
                    // "评分点x.x异常(message)" to wrongInfo and, if it throws before the totalScore
                    // line, contributes nothing, while the later points still run.
                    try
                    {
                        //1.1 工作表经济订货批量分析,B7公式应与答案一致
                        ScorePoint sp1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // The lambda receives one document and fills values with what is
                            // compared. Because both documents are passed in, the same extraction
                            // is applied to the user and the answer workbook.
                            Worksheet sheet = Common.GetWorksheet(ref doc, "经济订货批量分析");
                             // Loops over whatever cell names the reference expands to; here that
                             // is just B7.
                             foreach(var cell_name in Common.GetCellReferences("B7"))
                            {
                                Cell cell = Common.GetCell(ref sheet, cell_name);
                                // A missing cell adds no key, so its absence is left to the
                                // comparison with the answer's values.
                                if (cell != null)
                                {
                                    if (cell.CellValue != null)
                                    {
                                        string value = cell.CellValue.Text;
                                        // In a shared-string cell, CellValue holds an index into
                                        // the workbook's shared string table, so the index is
                                        // replaced by the actual text.
                                        if (cell.DataType != null && cell.DataType == CellValues.SharedString)
                                        {
                                            value = Common.GetSharedStrings(ref doc, int.Parse(value));
                                        }
                                        values.Add(cell_name, value);                    
                                    }
                                    // A cell without a formula has its value overwritten with
                                    // false. A typed-in constant that matches the answer therefore
                                    // still fails, and a formula-less cell with no CellValue gets
                                    // the key added here.
                                    if (cell.CellFormula == null)
                                    { 
                                        values[cell_name] = false;
                                        continue; 
                                    }
                                }


                            }
                        },
                        CheckPrs.CheckMode.Equal));
                        sp1.setDescription("Excel.xlsx中，“经济订货批量分析”工作表中B7单元格应使用函数公式且单元格数值与参考答案一致");
                        sp1.setSolution("步骤：选中C5单元格，输入公式“=SQRT(2*C2*C3/C4)”，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，弹出“设置单元格格式”对话框，选择“数值”，保留“0”位小数，单击“确定”按钮。");
                        sp1.setTotalScore(15);
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1.setWrongInfoTemplet("当前B7单元格未使用函数公式，或者单元格数值与参考答案不一致");
                        result.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string wi in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        //1.2 C8:M27数据区域应创建模拟运算表且单元格数值与参考答案一致
                        ScorePoint sp1 = new ScorePoint("1.2", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc,
                        "经济订货批量分析", "C8:M27", CheckPrs.CheckMode.Equal));
                        sp1.setDescription("Excel.xlsx中，应在“经济订货批量分析”工作表中为B7:M27单元格区域创建模拟运算表且单元格数值与参考答案一致");
                        sp1.setSolution("步骤1：在“经济订货批量分析”工作表中，单击选中B7单元格，输入公式“=SQRT(2*C2*C3/C4)”，将单元格格式设置为数值，保留0位小数。" +
                        "步骤2：选中数据区域B7:M27，单击“数据”选项卡-“数据工具”组中的“模拟分析”按钮，在下拉列表中选择“模拟运算表”，弹出“模拟运算表”对话框，进行设置，单击“确定”按钮。");
                        sp1.setTotalScore(15);
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1.setWrongInfoTemplet("当前B7:M27数据区域未进行模拟运算表运算，或者{key}单元格的数值与参考答案不一致");
                        result.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string wi in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        //1.3 工作表经济订货批量分析中应为C2:C4数据区域创建方案“需求下降”
                        List<string> scenario_names = new List<string>() { "需求下降" };
                        ScorePoint sp1 = new ScorePoint("1.3", CheckPrs.CheckSheeetScenarios(ref user_doc, ref answer_doc,
                        "经济订货批量分析", scenario_names, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("Excel.xlsx中，“经济订货批量分析”工作表中应为C2:C4单元格区域创建方案“需求下降”");
                        sp1.setSolution("");
                        sp1.setTotalScore(10);
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1.setWrongInfoTemplet("当前C2:C4单元格区域未创建方案“需求下降”");
                        result.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string wi in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常(" + e.Message + ")");
                    }

                    try
                    {
                        //1.4 工作表经济订货批量分析中应为C2:C4数据区域创建方案“需求持平”
                        List<string> scenario_names = new List<string>() { "需求持平" };
                        ScorePoint sp1 = new ScorePoint("1.4", CheckPrs.CheckSheeetScenarios(ref user_doc, ref answer_doc,
                        "经济订货批量分析", scenario_names, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("Excel.xlsx中，“经济订货批量分析”工作表中应为C2:C4单元格区域创建方案“需求持平”");
                        sp1.setSolution("");
                        sp1.setTotalScore(10);
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1.setWrongInfoTemplet("当前C2:C4单元格区域未创建方案“需求持平”");
                        result.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string wi in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常(" + e.Message + ")");
                    }

                    try
                    {
                        //1.5 工作表经济订货批量分析中应为C2:C4数据区域创建方案“需求上升”
                        List<string> scenario_names = new List<string>() { "需求上升" };
                        ScorePoint sp1 = new ScorePoint("1.5", CheckPrs.CheckSheeetScenarios(ref user_doc, ref answer_doc,
                        "经济订货批量分析", scenario_names, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("Excel.xlsx中，“经济订货批量分析”工作表中应为C2:C4单元格区域创建方案“需求上升”");
                        sp1.setSolution("");
                        sp1.setTotalScore(10);
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1.setWrongInfoTemplet("当前C2:C4单元格区域未创建方案“需求上升”");
                        result.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string wi in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        //1.6 工作表经济订货批量分析中最终显示方案应为“需求持平”
                       
                        ScorePoint sp1 = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet sheet = Common.GetWorksheet(ref doc, "经济订货批量分析");
                            // Replaces, through the ref parameter, whatever object was passed in
                            // with the values of C8:M27. Those values depend on the inputs the
                            // sheet currently shows, so they match the answer only if the same
                            // scenario is displayed.
                            values = GetPrs.GetCellValue(ref doc, "经济订货批量分析", "C8:M27", true);
                            var tmp = GetPrs.GetSheeetScenarios(ref doc, "经济订货批量分析", new List<string>() { "需求持平" });
                            foreach(var property in tmp)
                            {
                                // JObject.Add throws if a scenario property name repeats a cell
                                // key. The catch below then reports this as a 1.6 exception.
                                values.Add(property.Key, property.Value);
                            }
                        },
                        CheckPrs.CheckMode.Equal));
                        sp1.setDescription("Excel.xlsx中，“经济订货批量分析”工作表中最终显示方案应为“需求持平”");
                        sp1.setSolution("");
                        sp1.setTotalScore(7);
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1.setWrongInfoTemplet("当前“经济订货批量分析”工作表的最终显示方案不是“需求持平”");
                        result.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string wi in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常(" + e.Message + ")");
                    }

                    try
                    {
                        //1.7 工作表经济订货批量分析中应以C5单元格为结果单元格创建方案摘要
                        ScorePoint sp1 = new ScorePoint("1.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                        "方案摘要", "B5:G10", CheckPrs.CheckMode.Equal, true));
                        sp1.setDescription("Excel.xlsx中，“经济订货批量分析”工作表中应以C5单元格为结果单元格创建方案摘要");
                        sp1.setSolution("步骤1：在“经济订货批量分析”工作表中，选中C5单元格，单击“数据”选项卡-“数据工具”组中的“模拟分析”按钮，在下拉列表中选择“方案管理器”命令，" +
                            "弹出“方案管理器”对话框，单击“摘要”按钮，弹出“方案摘要”对话框，采用默认设置。单击“确定”按钮。");
                        sp1.setTotalScore(17);
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1.setWrongInfoTemplet("当前未以C5单元格为结果单元格创建方案摘要");
                        result.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string wi in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常(" + e.Message + ")");
                    }

                    try
                    {
                        //1.8 方案摘要工作表应置于经济订货批量分析右侧
                        ScorePoint sp1 = new ScorePoint("1.8", CheckPrs.CheckSheetPosition(ref user_doc, ref answer_doc,
                        "方案摘要", CheckPrs.CheckMode.Equal));
                        sp1.setDescription("Excel.xlsx中，应将“方案摘要”工作表置于工作表“经济订货批量分析”右侧");
                        sp1.setSolution("");
                        sp1.setTotalScore(16);
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1.setWrongInfoTemplet("当前未将“方案摘要”工作表置于工作表“经济订货批量分析”的右侧");
                        result.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string wi in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.8异常(" + e.Message + ")");
                    }
                    #endregion

                    // The answer document is released before the user document, and the field is
                    // cleared so it never refers to a closed package.
                    answer_doc.Close();
                    answer_doc = null;
                }
                user_doc.Close();
                user_doc = null;
            }

            // "data" appears only if at least one point produced a result. "Count" is then the
            // number of results, eight when every point reached result.Add.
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
            // Score is the sum of the user scores of the points, from 0 to 100. For example,
            // passing only 1.1 and 1.8 gives 15 + 16 = 31.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
