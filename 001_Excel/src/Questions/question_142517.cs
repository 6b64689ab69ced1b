/*
 * Grades a spreadsheet exam task by comparing a candidate workbook with a reference answer
 * workbook, one numbered score point at a time. Check opens both documents through Common.OpenDoc
 * and then runs 28 score points in a fixed order. Each point takes a result from a CheckPrs
 * helper, wraps it in a ScorePoint, and sets its text, total and marking mode. Every point has its
 * own try/catch, so a failing check only adds a message and the remaining points still run.
 * Per-point results, open errors, messages and the running score are kept in instance fields and
 * assembled into one JObject at the end.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
    /// <summary>
    /// Check fills instance fields and never clears them, so one instance serves one Check call. A
    /// second call would carry over earlier entries and would add the same output keys again, which
    /// JObject.Add rejects.
    /// </summary>
    class question_142517
    {
        /// <summary>
        /// Returns a fixed status string, and nothing in this class changes it.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Output object returned by Check. Keys are added to it only at the end, after the
        /// documents that opened have been closed.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one entry per score point that completed without throwing, in the order the points
        /// run. Its size becomes the Count key of the output.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Collects messages from Common.OpenDoc for either document. CheckFileOpened also reads
        /// this list, so it has to be filled before point 1.1 runs.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds candidate-facing messages: each ScorePoint's wrong-info lines, plus one line for
        /// every point whose check threw.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over the points that completed. The totals set below add up to 30:
        /// twenty points at 1.1 and eight at 1.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// Expected file name, passed along with the candidate path to Common.OpenDoc.
        /// </summary>
        private const string user_file = "滨海市2015年春高二物理统考情况分析.xlsx";
        private const string source_file = "素材.xlsx";
        /// <summary>
        /// Passed to Common.OpenDoc with the answer path. It holds the same name as user_file.
        /// </summary>
        private const string answer_file = "滨海市2015年春高二物理统考情况分析.xlsx";

        /// <summary>
        /// Filled through Common.OpenDoc's ref parameter. It stays null if opening failed, and then
        /// no point runs.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        /// <summary>
        /// Opened only once user_doc is non-null. It is closed and set to null inside that same
        /// branch.
        /// </summary>
        private SpreadsheetDocument answer_doc;

        /// <summary>
        /// Opens the candidate document and records any errors, and opens the answer document only
        /// if the candidate one came back non-null. With both open, it runs every score point,
        /// closes both documents and builds the output. If user_doc is null, no point runs and no
        /// answer-side open is attempted. The output then holds OpenDocErrors (when any were
        /// reported), Score 0 and Style. Within each point, helper results are compared only
        /// between user_doc and answer_doc; source_doc plays no part.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Open failures are collected rather than thrown, and CheckFileOpened later reads this list.
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Each message is copied into the JArray as a string token, so the output lists
                // them in the order OpenDoc returned them.
                openDocErrors.Add(error);
            }
            // The answer document is opened only after the candidate one succeeds. A failed
            // candidate open therefore never produces answer-side errors.
            if (user_doc != null)
            {
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                // Points run only when both documents opened. If only the answer fails, user_doc
                // is still closed further down.
                if (answer_doc != null)
                {
                    //判断文件是否存在

                    try
                    {
                        // Passes the method CheckFileOpened as the value extractor. It is applied to both
                        // documents, and the extracted objects are compared.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckFileOpened, CheckPrs.CheckMode.Equal));
                        // Every block follows the same sequence: build the ScorePoint from a
                        // CheckPrs result, set the description, solution, total, marking mode and
                        // wrong-info template, then read getResult, getUserScore and getWrongInfo.
                        // New points should keep the setters ahead of those reads.
                        sp.setDescription("应存在“滨海市2015年春高二物理统考情况分析.xlsx”文件");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setWrongInfoTemplet("当前不存在“滨海市2015年春高二物理统考情况分析.xlsx”文档");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result is appended before the score is added, and both happen only
                        // when nothing above threw. This keeps result and totalScore in step.
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        // Wrong-info lines are appended right after the point's own result, so
                        // messages stay in point order.
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        // A throwing point adds only this message. Nothing goes into result and no
                        // score is added, so Count drops by one and the point scores zero. The
                        // text in parentheses is the exception's Message.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Extractor for 2.1.1. It keeps the values of C2:C33 on 按班级汇总 only for
                        // cells that also carry a formula, so a typed constant earns nothing. The
                        // same extractor runs on both documents, and their filtered maps are
                        // compared in Equal mode.
                        ScorePoint sp = new ScorePoint("2.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The formula map is keyed by cell reference and read first, so the
                            // value loop can test membership by key.
                            JObject formulaValues = GetPrs.GetCellFormula(ref doc, "按班级汇总", "C2:C33");
                            // The true flag is passed to GetPrs.GetCellValue unchanged. The filter
                            // below works only if this enumeration's keys use the same cell
                            // references as the formula map.
                            foreach (var v in GetPrs.GetCellValue(ref doc, "按班级汇总", "C2:C33", true))
                            {
                                // If the candidate types 30 into C5 instead of a formula, C5 has
                                // no entry in formulaValues and is skipped. The candidate map then
                                // holds 31 keys, against 32 for an answer whose cells all carry
                                // formulas.
                                if (formulaValues[v.Key] != null)
                                {
                                    // Values are stored under their cell reference, so the
                                    // comparison lines up the two documents cell by cell.
                                    values.Add(v.Key, v.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“按班级汇总”工作表中，C列“考试学生数”应使用公式且值应与参考答案一致");
                        sp.setSolution("步骤1：打开考生文件夹下的“素材.xlsx”文件。步骤2：单击“文件”选项卡->“另存为”按钮，弹出“另存为”对话框，在该对话框中将文件名改为“滨海市2015年春高二物理统考情况分析”，将其保存于考生文件夹下。(2)步骤1：切换至“按班级汇总”工作表中，选择C2单元格，在该单元格中输入“=COUNTIFS(成绩单!$A$2:$A$950,按班级汇总!$A2,成绩单!$B$2:$B$950,按班级汇总!$B2)”公式，按Enter键完成输入，使用填充柄填充到最后一行数据。本题中公式表示统计同时满足以下条件的单元格的个数：成绩单工作表A2:A950区域中等于按班级汇总工作表A2单元格内容（即滨海市第一中学），并且成绩单工作表B2:B950区域中等于按班级汇总工作表B2单元格内容（即1班）。");
                        // This and most later points weigh 1.1. Points 1.1, 2.6.1 to 2.6.4, 3.1,
                        // 3.2 and 4.1 weigh 1.
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按班级汇总”工作表中，C列未使用公式或值与参考答案不一致");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // 2.1.2 compares F2:F33 with CheckCellText directly. No formula filter is
                        // applied here, unlike 2.1.1.
                        ScorePoint sp = new ScorePoint("2.1.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "按班级汇总", "F2:F33", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“按班级汇总”工作表中，F列“平均分”单元格值应与参考答案一致");
                        sp.setSolution("步骤1：在工作表中选择D2单元格，在该单元格中输入公式“=MAX((成绩单!$A$2:$A$950=按班级汇总!$A2)*(成绩单!$B$2:$B$950=按班级汇总!$B2)*成绩单!$D$2:$D$950)”，按“Ctrl+Shift+Enter”组合键完成输入。本题中：成绩单!$A$2:$A$950=按班级汇总!$A2 返回值为逻辑值(True或False)，成绩单!$B$2:$B$950=按班级汇总!$B2返回值也为逻辑值(True或False)，将两个表达式进行乘运算时，逻辑值True转换为1，逻辑值False转换为0参加运算。也即，同时满足两个条件时，MAX中的求值区域才为非0数，最终形成的表达式只有是MAX(1 * 1 * 成绩单!$D$2:$D$950)，才会统计这个区域的最大值。当编辑完第一个公式后，此时注意，必须同时按下“Ctrl + Shift + Enter”组合键，才能显示出统计结果，之后就可以使用填充柄进行公式填充。");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按班级汇总”工作表中，F列计算结果错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // 2.1.3 applies the same formula filter to B2:B5 of 按学校汇总, the four data
                        // rows used by every check on that sheet.
                        ScorePoint sp = new ScorePoint("2.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject formulaValues = GetPrs.GetCellFormula(ref doc, "按学校汇总", "B2:B5");
                            foreach (var v in GetPrs.GetCellValue(ref doc, "按学校汇总", "B2:B5", true))
                            {
                                if (formulaValues[v.Key] != null)
                                {
                                    values.Add(v.Key, v.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“按学校汇总”工作表中，B列“考试学生数”应使用公式且值与参考答案一致");
                        sp.setSolution("步骤1：选择E2单元格，在该单元格中输入公式“=MIN(IF((成绩单!$A$2:$A$950=按班级汇总!$A2)*(成绩单!$B$2:$B$950=按班级汇总!$B2),成绩单!$D$2:$D$950))”，按“Ctrl+Shift+Enter”组合键完成输入。本题中：成绩单!$A$2:$A$950=按班级汇总!$A2 返回值为逻辑值(True或False)，成绩单!$B$2:$B$950=按班级汇总!$B2 返回值也为逻辑值(True或False)，将两个表达式进行乘运算时，逻辑值True转换为1，逻辑值False转换为0参加运算。也即，同时满足两个条件时，IF函数中的条件表达式为TRUE，才能返回表达式“成绩单!$D$2:$D$950”，此时使用MIN函数统计指定区域中的最小值");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按学校汇总”工作表中，B列未使用公式或值与参考答案不一致");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                    }

                    try
                    {
                        // 2.1.4 compares E2:E5 on 按学校汇总 through CheckCellText, without a formula
                        // filter.
                        ScorePoint sp = new ScorePoint("2.1.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "按学校汇总", "E2:E5", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“按学校汇总”工作表中，E列“平均分”单元格值应与参考答案一致");
                        sp.setSolution("步骤1：选择F2单元格，在该单元格中输入公式“=AVERAGEIFS(成绩单!$D$2:$D$950,成绩单!$A$2:$A$950,按班级汇总!$A2,成绩单!$B$2:$B$950,按班级汇总!$B2)”，按Enter键完成输入。本题中公式表示对成绩单D2:D950区域中符合以下条件的单元格的数值求平均值：成绩单工作表A2: A950区域中等于按班级汇总工作表A2单元格内容（即滨海市第一中学），并且成绩单工作表B2: B950区域中等于按班级汇总工作表B2单元格内容（即1班）。");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按学校汇总”工作表中，E列计算结果错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
                    }

                    try
                    {
                        // 2.3.1 and 2.3.2 compare columns G and H of 按班级汇总 over rows 2 to 33, the
                        // same 32 rows as column C.
                        ScorePoint sp = new ScorePoint("2.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "按班级汇总", "G2:G33", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“按班级汇总”工作表中，G列“客观题平均分”单元格值应与参考答案一致");
                        sp.setSolution("步骤1：选择G2单元格，在该单元格中输入公式“=SUM(小分统计!$C2:$AP2)”，按Enter键完成输入，使用填充柄填充数据。");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按班级汇总”工作表中，G列的计算结果错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("2.3.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "按班级汇总", "H2:H33", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“按班级汇总”工作表中，H列“主观题平均分”单元格值应与参考答案一致");
                        sp.setSolution("步骤1：选择H2单元格，在该单元格中输入公式“=SUM(小分统计!$AQ2:$AZ2)”，按Enter键完成输入，使用填充柄填充数据。步骤7：选择C、D、E列，单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”选项，在弹出的对话框中选择“分类”列表中选择“数值”选项，将“小数位数”设置为0。设置完成后，单击“确定”按钮即可。按同样的方式，将F、G、H列“小数位数”设置为2。");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按班级汇总”工作表中，H列的计算结果错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // 2.4.1 and 2.4.2 reuse the formula filter, for F2:F5 and G2:G5 on 按学校汇总.
                        ScorePoint sp = new ScorePoint("2.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Only F cells that have a formula reach values, so a pasted number in
                            // F3 leaves the candidate map one key short of an answer with four
                            // formulas.
                            JObject formulaValues = GetPrs.GetCellFormula(ref doc, "按学校汇总", "F2:F5");
                            foreach (var v in GetPrs.GetCellValue(ref doc, "按学校汇总", "F2:F5", true))
                            {
                                if (formulaValues[v.Key] != null)
                                {
                                    values.Add(v.Key, v.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“按学校汇总”工作表中，F列“客观题平均分”应使用公式且值应与参考答案一致");
                        sp.setSolution("步骤1：切换至“按学校汇总”工作表中，选择B2单元格，在该单元格中输入公式“=COUNTIF(成绩单!$A$2:$A$950,按学校汇总!$A2)”，按Enter键完成输入，使用填充柄填充数据。本题中公式表示统计成绩单工作表A2:A950区域中，等于A2单元格内容（即滨海市第一中学）的单元格的个数。");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按学校汇总”工作表中，F列未使用公式或值与参考答案不一致");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("2.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject formulaValues = GetPrs.GetCellFormula(ref doc, "按学校汇总", "G2:G5");
                            foreach (var v in GetPrs.GetCellValue(ref doc, "按学校汇总", "G2:G5", true))
                            {
                                if (formulaValues[v.Key] != null)
                                {
                                    values.Add(v.Key, v.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“按学校汇总”工作表中，G列“主观题平均分”应使用公式且值应与参考答案一致");
                        sp.setSolution("步骤1：切换至“按学校汇总”工作表中，选择B2单元格，在该单元格中输入公式“=COUNTIF(成绩单!$A$2:$A$950,按学校汇总!$A2)”，按Enter键完成输入，使用填充柄填充数据。本题中公式表示统计成绩单工作表A2:A950区域中，等于A2单元格内容（即滨海市第一中学）的单元格的个数。");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按学校汇总”工作表中，G列未使用公式或值与参考答案不一致");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // 2.5.1 covers H2:Q5: ten columns (H through Q) by four rows, or 40 cells.
                        // Points 2.5.2 to 2.5.5 split the rest of H2:BE5 into four more ten-column
                        // blocks, R–AA, AB–AK, AL–AU and AV–BE, fifty columns in all.
                        ScorePoint sp = new ScorePoint("2.5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "按学校汇总", "H2:Q5", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“按学校汇总”工作表中，H列“【1】得分率”至Q列“【10】得分率”单元格值应与参考答案一致");
                        sp.setSolution("步骤11：在H2单元格中输入“=SUM((小分统计!$A$2:$A$33=$A2)*小分统计!C$2:C$33*按班级汇总!$C$2:$C$33)/$B2/分值表!B$3”，按“Ctrl+Shift+Enter”键完成输入，拖动填充柄，横向填充到BE2单元格，紧接着从BE2单元格，拖动填充句柄，纵向填充到BE5单元格。");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按学校汇总”工作表中，H列“【1】得分率”至Q列“【10】得分率”的计算结果错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.13异常(" + e.Message + ")");
                    }
                    try
                    {
                        // From 2.5.2 on, the blocks use CheckCellContent instead of CheckCellText
                        // and pass no trailing flag. These are separate helpers.
                        ScorePoint sp = new ScorePoint("2.5.2", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "按学校汇总", "R2:AA5", CheckPrs.CheckMode.Equal));
                        sp.setDescription("“按学校汇总”工作表中，R列“【11】得分率”至AA列“【20】得分率”单元格值应与参考答案一致");
                        // The solution text here refers the candidate back to the steps of the
                        // previous point.
                        sp.setSolution("同上。");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按学校汇总”工作表中，R列“【11】得分率”至AA列“【20】得分率”的计算结果错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.14异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.5.3", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "按学校汇总", "AB2:AK5", CheckPrs.CheckMode.Equal));
                        sp.setDescription("“按学校汇总”工作表中，AB列“【21】得分率”至AK列“【30】得分率”单元格值应与参考答案一致");
                        sp.setSolution("同上。");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按学校汇总”工作表中，AB列“【21】得分率”至AK列“【30】得分率”的计算结果错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.15异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("2.5.4", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "按学校汇总", "AL2:AU5", CheckPrs.CheckMode.Equal));
                        sp.setDescription("“按学校汇总”工作表中，AL列“【31】得分率”至AU列“【40】得分率”单元格值应与参考答案一致");
                        sp.setSolution("同上。");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按学校汇总”工作表中，AL列“【31】得分率”至AU列“【40】得分率”的计算结果错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.16异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("2.5.5", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "按学校汇总", "AV2:BE5", CheckPrs.CheckMode.Equal));
                        sp.setDescription("“按学校汇总”工作表中，AV列“【41】得分率”至BE列“【50】得分率”单元格值应与参考答案一致");
                        sp.setSolution("同上。");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按学校汇总”工作表中，AV列“【41】得分率”至BE列“【50】得分率”的计算结果错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.17异常(" + e.Message + ")");
                    }

                    try
                    {
                        // 2.6.1 to 2.6.4 compare the columns described as highest and lowest
                        // scores: D and E of 按班级汇总, then C and D of 按学校汇总.
                        ScorePoint sp = new ScorePoint("2.6.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "按班级汇总", "D2:D33", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“按班级汇总”工作表中，D列“最高分”单元格值应与参考答案一致");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按班级汇总”工作表中，D列计算结果错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.6.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "按班级汇总", "E2:E33", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“按班级汇总”工作表中，E列“最低分”单元格值应与参考答案一致");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按班级汇总”工作表中，E列计算结果错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        // These use rows 2 to 5 of 按学校汇总 again, matching the other school-sheet
                        // points.
                        ScorePoint sp = new ScorePoint("2.6.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "按学校汇总", "C2:C5", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“按学校汇总”工作表中，C列“最高分”单元格值应与参考答案一致");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按学校汇总”工作表中，C列计算结果错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp = new ScorePoint("2.6.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "按学校汇总", "D2:D5", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“按学校汇总”工作表中，D列“最低分”单元格值应与参考答案一致");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按学校汇总”工作表中，D列计算结果错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.4异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Extractor for 2.6.5. It reduces the number formats of C2:E33 to one
                        // boolean, so the two documents are compared on that single value rather
                        // than cell by cell.
                        ScorePoint sp = new ScorePoint("2.6.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Format codes are keyed by cell, and each value is read back as a
                            // string below.
                            JObject nf = GetPrs.GetCellsNumberingFormatCode(ref doc, "按班级汇总", new string[] { "C2:E33" });
                            // flag turns to 1 on the first code that fails the integer test. It
                            // stays 0 when every code passed or none was returned.
                            int flag = 0;
                            foreach (var formatCode in nf)
                            {
                                // Cells reported as 常规 are skipped, so a cell left in that format
                                // does not fail the test.
                                if (formatCode.Value.ToString() == "常规")
                                {
                                    continue;
                                }
                                // A code passes only if it contains a 0 and no decimal point. For
                                // example, "0" and "#,##0" pass, "0.00" fails on the point, and
                                // "@" fails because it has no 0.
                                if (formatCode.Value.ToString().Contains("0") == false || formatCode.Value.ToString().Contains("."))
                                {
                                    flag = 1;
                                    break;
                                }
                            }
                            // An empty map also reaches this branch with flag 0, so a range that
                            // yields no codes records num as true.
                            if (flag == 0)
                            {
                                values.Add("num", true);
                                return;
                            }
                            // num is false once any non-skipped code has failed. The remaining
                            // cells are not examined after the break.
                            values.Add("num", false);

                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“按班级汇总”工作表中，C2:E33区域的单元格值应显示为整数");
                        sp.setSolution("");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按班级汇总”工作表中，C2:E33区域单元格格式设置错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("2.6.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // 2.6.6 runs the same integer-format extractor over B2:D5 of 按学校汇总.
                            JObject nf = GetPrs.GetCellsNumberingFormatCode(ref doc, "按学校汇总", new string[] { "B2:D5" });
                            int flag = 0;
                            foreach (var formatCode in nf)
                            {
                                if (formatCode.Value.ToString() == "常规")
                                {
                                    continue;
                                }
                                if (formatCode.Value.ToString().Contains("0") == false || formatCode.Value.ToString().Contains("."))
                                {
                                    flag = 1;
                                    break;
                                }
                            }
                            if (flag == 0)
                            {
                                values.Add("num", true);
                                return;
                            }
                            values.Add("num", false);
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“按学校汇总”工作表中，B2:D5区域的单元格值应显示为整数");
                        sp.setSolution("");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按学校汇总”工作表中，B2:D5区域单元格格式设置错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        // 2.6.7 and 2.6.8 pass the decimal-place check to CheckCellDecimalDigits,
                        // which takes no comparison mode here.
                        ScorePoint sp = new ScorePoint("2.6.7", CheckPrs.CheckCellDecimalDigits(ref user_doc, ref answer_doc, "按班级汇总", "F2:H33"));
                        sp.setDescription("“按班级汇总”工作表中，F2:H33区域单元格格式应为“数值”，且小数位数为“2”");
                        sp.setSolution("");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按班级汇总”工作表中，F2:H33区域单元格格式设置错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.5异常(" + e.Message + ")");
                    }


                    try
                    {
                        ScorePoint sp = new ScorePoint("2.6.8", CheckPrs.CheckCellDecimalDigits(ref user_doc, ref answer_doc, "按学校汇总", "E2:G5"));
                        sp.setDescription("“按学校汇总”工作表中，E2:G5区域单元格格式应为“数值”，且小数位数为“2”");
                        sp.setSolution("");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按学校汇总”工作表中，E2:G5区域单元格格式设置错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.8异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("2.6.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Extractor for 2.6.9. It maps each cell in H2:BE5 to a normalized
                            // number-format string. If the sheet is missing in a document, that
                            // document's map stays empty.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "按学校汇总");
                            if (worksheet != null)
                            {
                                // The range is iterated as single cell references, one per cell of
                                // the 50-column by 4-row block.
                                foreach (string cell in Common.GetLongReferences("H2:BE5"))
                                {
                                    // Each reference is written to the console as the loop runs.
                                    // This has no effect on values.
                                    Console.WriteLine(cell);
                                    Cell c = Common.GetCell(ref worksheet, cell);
                                    // Absent cells and cells without a StyleIndex add no key. Such
                                    // a cell shows up in the comparison only as a missing key.
                                    if (c != null)
                                    {
                                        if (c.StyleIndex != null)
                                        {
                                            // StyleIndex is a zero-based position in the
                                            // stylesheet's CellFormats. An index past the end
                                            // makes ElementAt throw, and the block's catch turns
                                            // that into a 2.6.9 message.
                                            int s = int.Parse(c.StyleIndex.ToString());
                                            Stylesheet styleSheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            // NumberFormatId is kept as a string and matched by
                                            // string equality against the custom format ids below.
                                            String numFmtId = styleSheet.CellFormats.Elements<CellFormat>().ElementAt(s).NumberFormatId.ToString();
                                            // With no NumberingFormats element the workbook has no
                                            // custom codes, so the id goes straight to the
                                            // fallback lookup.
                                            if (styleSheet.NumberingFormats != null)
                                            {
                                                // Custom formats are searched by id, and the first
                                                // match wins.
                                                NumberingFormat numberFormat = styleSheet.NumberingFormats.Elements<NumberingFormat>().Where(n => n.NumberFormatId.ToString() == numFmtId).FirstOrDefault();
                                                if (numberFormat != null)
                                                {
                                                    string format = numberFormat.FormatCode.ToString();
                                                    // A multi-section code keeps only its first and last
                                                    // sections. Each is trimmed at the end of spaces,
                                                    // ')', '_', backslashes and ';', then the two are
                                                    // joined. For example, "0.00%_);(0.00%)" becomes
                                                    // "0.00%" plus "(0.00%", giving "0.00%(0.00%". With
                                                    // three or more sections, the middle ones are
                                                    // dropped.
                                                    if (format.Split(';').Length > 1)
                                                    {
                                                        // A code ending in ';', such as "0.00%;", splits
                                                        // into two sections with an empty second one, so it
                                                        // comes out as "0.00%".
                                                        format = format.Split(';').First().TrimEnd(" )_\\;".ToArray()) + format.Split(';').Last().TrimEnd(" )_\\;".ToArray());
                                                    }
                                                    else
                                                    {
                                                        // A single-section code such as "0.00%" only loses
                                                        // its trailing padding characters.
                                                        format = format.Split(';').First().TrimEnd(" )_\\;".ToArray());
                                                    }
                                                    values.Add(cell, format);
                                                }
                                                else
                                                {
                                                    // An id with no custom entry gets its code from
                                                    // SharedStrings.GetFormatCode. Only the first
                                                    // section is kept, trimmed the same way as a
                                                    // single-section custom code.
                                                    SharedStrings ss = new SharedStrings();
                                                    string format = ss.GetFormatCode(numFmtId);
                                                    format = format.Split(';').First().TrimEnd(" )_\\;".ToArray());
                                                    values.Add(cell, format);
                                                }
                                            }
                                            else
                                            {
                                                // Same fallback as above, taken when the workbook
                                                // defines no custom formats at all.
                                                SharedStrings ss = new SharedStrings();
                                                string format = ss.GetFormatCode(numFmtId);
                                                format = format.Split(';').First().TrimEnd(" )_\\;".ToArray());
                                                values.Add(cell, format);
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“按学校汇总”工作表中，H2:BE5区域单元格格式应为“百分比”，且小数位数为“2”");
                        sp.setSolution("");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“按学校汇总”工作表中，H2:BE5区域单元格格式设置错误");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6.9异常(" + e.Message + ")");
                    }
                    try
                    {
                        // 3.1 only checks that a sheet named 按学校汇总2 exists.
                        ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "按学校汇总2"));
                        sp.setDescription("滨海市2015年春高二物理统考情况分析.xlsx中，应存在“按学校汇总2”工作表");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前在“滨海市2015年春高二物理统考情况分析.xlsx”中未存在“按学校汇总2”工作表");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        // This point compares only the header row A1:E1 of 按学校汇总2.
                        ScorePoint sp = new ScorePoint("3.2", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "按学校汇总2", "A1:E1", CheckPrs.CheckMode.Equal));
                        sp.setDescription("应将“按学校汇总”工作表中所有单元格数值复制到“按学校汇总2”中并转置");
                        sp.setSolution("同上。");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未新建工作表“按学校汇总2”，或者未将“按学校汇总”工作表中所有单元格的数值复制到新工作表“按学校汇总2”中并转置");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // The table style is looked up through cell A1 of 按学校汇总2.
                        ScorePoint sp = new ScorePoint("4.1", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "按学校汇总2", "A1", CheckPrs.CheckMode.Equal));
                        sp.setDescription("“按学校汇总2”工作表应套用“表样式中等深浅12”的表格样式");
                        sp.setSolution("步骤1：选择“按学校汇总2”工作表的A1:E57单元格区域，在“开始”选项卡->“样式”选项组中单击“套用表格样式”按钮，在弹出的下拉列表中选择“表样式中等深浅12”选项。步骤2：选择A8:E57单元格区域，在“样式”选项组中单击“条件格式”按钮，在弹出的下拉列表中选择“突出显示单元格规则”|“小于”选项，在弹出的对话框中在左侧文本框中输入“80%”，将“设置为”选择为“浅红填充色深红色文本”，单击“确定”按钮即可。步骤3：继续选择A8:E57单元格区域，在“样式”选项组中单击“条件格式”按钮，在弹出的下拉列表中选择“突出显示单元格规则”|“介于”选项，在弹出的对话框中在左侧文本框中分别输入“80%”、“90%”，将“设置为”选择为“黄填充色深黄色文本”。单击“确定”按钮，保存文件。。");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未新建工作表“按学校汇总2”，或者“按学校汇总2”工作表中的内容未套用表格样式“表样式中等深浅12”");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.12异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Eight sample cells are checked instead of every cell in B8:E57. There
                        // are two per column from B to E, at rows between 8 and 57.
                        List<string> cellNames = new List<string> { "B8", "C11", "D18", "E25", "B33", "C40", "D46", "E57" };
                        // Rule signatures written as concatenated key=value text: a cellIs
                        // lessThan rule on 0.8, an expression rule B8<80%, and the fill and font
                        // colors alone. All three carry the same pair of colors.
                        List<string> expectents = new List<string> { "type=cellIsoperator=lessThanformula=0.8backgroundcolor=FFFFC7CEfontcolor=FF9C0006", "type=expressionformula=B8<80%backgroundcolor=FFFFC7CEfontcolor=FF9C0006", "backgroundcolor=FFFFC7CEfontcolor=FF9C0006" };
                        // The sheet, sample cells, signatures and mode go to
                        // CheckCellsConditionalFormatting, which yields the properties this
                        // ScorePoint is marked on.
                        ScorePoint sp = new ScorePoint("4.2", CheckPrs.CheckCellsConditionalFormatting(ref user_doc, ref answer_doc, "按学校汇总2", cellNames, expectents, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“按学校汇总2”工作表中，B8:E57区域低于80%的单元格应设置“浅红填充色深红色文本”");
                        sp.setSolution("步骤1：选择“按学校汇总2”工作表的A1:E57单元格区域，在“开始”选项卡->“样式”选项组中单击“套用表格样式”按钮，在弹出的下拉列表中选择“表样式中等深浅12”选项。步骤2：选择A8:E57单元格区域，在“样式”选项组中单击“条件格式”按钮，在弹出的下拉列表中选择“突出显示单元格规则”|“小于”选项，在弹出的对话框中在左侧文本框中输入“80%”，将“设置为”选择为“浅红填充色深红色文本”，单击“确定”按钮即可。步骤3：继续选择A8:E57单元格区域，在“样式”选项组中单击“条件格式”按钮，在弹出的下拉列表中选择“突出显示单元格规则”|“介于”选项，在弹出的对话框中在左侧文本框中分别输入“80%”、“90%”，将“设置为”选择为“黄填充色深黄色文本”。单击“确定”按钮，保存文件。");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未新建工作表“按学校汇总2”，或者“按学校汇总2”工作表中得分率低于80%的单元格未标记为“浅红填充色深红色文本”");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        // The same eight sample cells as 4.2.
                        List<string> cellNames = new List<string> { "B8", "C11", "D18", "E25", "B33", "C40", "D46", "E57" };
                        // Six signatures: a cellIs between rule on 0.8 and 0.9, the equivalent AND
                        // expression, and the colors alone. Each of the three appears twice, with
                        // font colors that differ only between FF9C6500 and FF9C5700.
                        List<string> expectents = new List<string> { "type=cellIsoperator=betweenformula=0.8formula=0.9backgroundcolor=FFFFEB9Cfontcolor=FF9C6500", "type=cellIsoperator=betweenformula=0.8formula=0.9backgroundcolor=FFFFEB9Cfontcolor=FF9C5700", "type=expressionformula=AND(B8>=0.8,B8<=0.9)backgroundcolor=FFFFEB9Cfontcolor=FF9C6500", "type=expressionformula=AND(B8>=0.8,B8<=0.9)backgroundcolor=FFFFEB9Cfontcolor=FF9C5700", "backgroundcolor=FFFFEB9Cfontcolor=FF9C6500", "backgroundcolor=FFFFEB9Cfontcolor=FF9C5700" };
                        ScorePoint sp = new ScorePoint("4.3", CheckPrs.CheckCellsConditionalFormatting(ref user_doc, ref answer_doc, "按学校汇总2", cellNames, expectents, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“按学校汇总2”工作表中，B8:E57区域介于80%和90%之间的单元格应设置“黄填充色深黄色文本”");
                        sp.setSolution("步骤1：选择“按学校汇总2”工作表的A1:E57单元格区域，在“开始”选项卡->“样式”选项组中单击“套用表格样式”按钮，在弹出的下拉列表中选择“表样式中等深浅12”选项。步骤2：选择A8:E57单元格区域，在“样式”选项组中单击“条件格式”按钮，在弹出的下拉列表中选择“突出显示单元格规则”|“小于”选项，在弹出的对话框中在左侧文本框中输入“80%”，将“设置为”选择为“浅红填充色深红色文本”，单击“确定”按钮即可。步骤3：继续选择A8:E57单元格区域，在“样式”选项组中单击“条件格式”按钮，在弹出的下拉列表中选择“突出显示单元格规则”|“介于”选项，在弹出的对话框中在左侧文本框中分别输入“80%”、“90%”，将“设置为”选择为“黄填充色深黄色文本”。单击“确定”按钮，保存文件。");
                        sp.setTotalScore(1.1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前未新建工作表“按学校汇总2”，或者“按学校汇总2”工作表中得分率介于80%和90%之间的单元格未标记为“黄填充色深黄色文本”格式。");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string w in sp.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常(" + e.Message + ")");
                    }
                    // answer_doc is closed inside its own branch and set to null, so the field
                    // never keeps a closed document. user_doc is closed after this, including when
                    // the answer failed to open.
                    answer_doc.Close(); answer_doc = null;
                }
                user_doc.Close(); user_doc = null;
            }

            // data, OpenDocErrors, WrongInfo and Count appear only when non-empty, while Score and
            // Style are always present.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Count equals the number of points that completed, which is 28 when none throws.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }
            results.Add("Score", totalScore);
            // Style carries the same fixed value in every output, whether or not any point ran.
            results.Add("Style", "Table");

            return results;
        }

        /// <summary>
        /// Ignores doc and reads only the instance's openDocErrors. Within one Check call, both
        /// documents therefore yield the same File value, and any recorded open error makes it
        /// false.
        /// </summary>
        private void CheckFileOpened(ref SpreadsheetDocument doc, ref JObject values)
        {
            if (openDocErrors.Any())
            {
                // Returning right after the false entry means File is added only once. A second
                // Add of the same key would throw.
                values.Add("File", false);
                return;
            }
            values.Add("File", true);
        }

    }
}
