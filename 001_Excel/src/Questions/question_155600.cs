/*
 * Grades one spreadsheet exercise by opening the user's workbook and the answer workbook and
 * running 28 scoring points. Each point compares one feature of the two files, such as sheet
 * names, header formatting, conditional formats, formulas, a pivot table, page setup, a table or
 * protection. Check drives everything: each point builds a ScorePoint from a CheckPrs comparison,
 * appends its result to the shared data array, adds its score to totalScore and copies its
 * messages into wrongInfo. Several points pass CheckPrs.CheckCustomProperties one of the private
 * callbacks below, each of which reads values from a document into a JObject. At the end Check
 * packs the arrays and the score into one JObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using PT = DocumentFormat.OpenXml.Packaging;
using SS = DocumentFormat.OpenXml.Spreadsheet;

namespace Excel.Questions
{
    /// <summary>
    /// The instance keeps all grading state in fields that are filled only at construction, so one
    /// instance serves one Check call; a second call would reuse the arrays and meet keys already
    /// present in results.
    /// </summary>
    class question_155600
    {
        /// <summary>
        /// Gets its keys only at the end of Check. JObject.Add throws when a name already exists,
        /// so adding Score a second time on the same instance would fail.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one entry for each scoring point that got as far as data.Add. Its count becomes
        /// the Count field, so a point whose check threw is missing from both.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by ref to each Common.Open call, which can append to it when a workbook cannot be
        /// opened. It is reported as OpenDocErrors only when it is not empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the messages from every point, including the text of any exception caught
        /// around a point. It is reported as WrongInfo only when it is not empty.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points. The totals configured below add up to 20;
        /// for example, the first six points give 1 + 0.5 × 5 = 3.5.
        /// </summary>
        private double totalScore = 0;

        // doc文件对应题目管理工具条目中的文件，在本地机器上因为后缀名管理设置，显示的后缀可能不同。请按照条目要求改写文件名！
        private const string user_file = "ET.xlsx"; // 【答题文件】用户文件对应题目管理工具，条目的文件
        private const string source_file = "ET.xlsx";//【源文件】给用户分发的文件，对应题目管理工具，条目的模板
        /// <summary>
        /// Paired with answer_file_path in the second Common.Open call; the answer workbook
        /// supplies the expected values for every comparison.
        /// </summary>
        private const string answer_file = "ET.xlsx";//【解析文件】人工答案文件，对应题目管理工具，条目的答案
                                                  //文件的类型（doc，docx）是指当前系统正在使用的真实文件类型，而不是文件的扩展名！

        SpreadsheetDocument user_doc = null;//答题文档
        SpreadsheetDocument source_doc = null;//原始文档
        /// <summary>
        /// Opened only after the user workbook has opened, and closed and set to null at the end of
        /// that inner block. Every check receives it by ref together with user_doc.
        /// </summary>
        SpreadsheetDocument answer_doc = null;//解析文档

        /// <summary>
        /// 评分函数
        /// 请在本条目题目管理信息的“条目描述”栏目，填写说明文件，告知用户如何正确命名文件，让本代码可以打开对应的文件
        /// </summary>
        /// <param name="user_file_path">考生存储答题文件的默认路径名</param>
        /// <param name="source_file_path">系统给考生的原始文件默认路径名</param>
        /// <param name="answer_file_path">解析文件默认路径名</param>
        /// <returns>本条目的评分结果，是一个json集合，可序列化到字符串</returns>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {

            // The user workbook is opened first. If this fails, nothing is scored and no document
            // is left open, yet the result still carries Score 0, Count 0 and Style, plus any
            // OpenDocErrors entries.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // The answer workbook is opened only once the user workbook is open. If this
                // fails, no point runs, Score stays 0, and the user workbook is still closed
                // below.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    //【1.1.1】
                    try
                    {
                        // Every point follows the same pattern: a CheckPrs call compares user_doc
                        // with answer_doc, the ScorePoint is configured, and then its result,
                        // score and messages are collected. Here GetSheetCount is the callback, so
                        // the values for this point are the sheet-name flags it writes.
                        ScorePoint scorePoint1_1_1 = new ScorePoint("1.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetSheetCount, CheckPrs.CheckMode.Equal));
                        scorePoint1_1_1.setDescription("“sheet1”工作表应重命名为“员工信息表”");
                        scorePoint1_1_1.setSolution(" ");
                        scorePoint1_1_1.setTotalScore(1);
                        scorePoint1_1_1.setWrongInfoTemplet("当前未将工作表Sheet1重命名为“员工信息表”");
                        scorePoint1_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // All setters run before getResult, getUserScore and getWrongInfo are
                        // read. A setter moved below these reads could be left out of what they
                        // report.
                        data.Add(scorePoint1_1_1.getResult());
                        totalScore += scorePoint1_1_1.getUserScore();
                        // getWrongInfo can yield several messages. Each one is copied separately,
                        // so WrongInfo stays a flat array of strings.
                        foreach (string wrong in scorePoint1_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        // An exception in any step of this point skips its remaining steps. The
                        // point then adds no data entry, and no score unless the failure came
                        // after data.Add. The message is recorded and the next point still runs.
                        wrongInfo.Add("评分点1.1.1异常!(" + e.Message + ")");
                    }

                    //【1.2.1】
                    //检查“员工信息表”工作表中，A1:K1单元格文本内容应设置为“居中对齐”
                    try
                    {
                        // Alignment is compared only over the range passed in this call. The two
                        // trailing flags go to CheckCellAlignment unchanged.
                        ScorePoint scorePoint1_2_1 = new ScorePoint("1.2.1", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "员工信息表", "A1:E1", CheckPrs.CheckMode.Equal, true, false));
                        scorePoint1_2_1.setDescription("“员工信息表”工作表中，A1:K1单元格文本内容应设置为“居中对齐”");
                        scorePoint1_2_1.setTotalScore(0.5);
                        scorePoint1_2_1.setWrongInfoTemplet("当前A1:K1内容未居中");
                        scorePoint1_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1_2_1.getResult());
                        totalScore += scorePoint1_2_1.getUserScore();
                        foreach (string wrong in scorePoint1_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.1异常!(" + e.Message + ")");
                    }
                    //【1.2.2】
                    //检查“员工信息表”工作表中，A1:K1单元格文本字体应设置为“加粗”
                    try
                    {
                        // CheckCellProperties takes a list of style property names and a list of
                        // ranges. Here it compares the single property font_b over A1:K1.
                        ScorePoint scorePoint1_2_2 = new ScorePoint("1.2.2", CheckPrs.CheckCellProperties(
                            ref user_doc,
                            ref answer_doc,
                            "员工信息表",
                            new List<string>() { "font_b" },
                            new string[] { "A1:K1" }
                        ));
                        scorePoint1_2_2.setDescription("“员工信息表”工作表中，A1:K1单元格文本字体应设置为“加粗”");
                        scorePoint1_2_2.setTotalScore(0.5);
                        scorePoint1_2_2.setWrongInfoTemplet("当前A1:K1单元格文字未设置为“加粗”");
                        scorePoint1_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1_2_2.getResult());
                        totalScore += scorePoint1_2_2.getUserScore();
                        foreach (string wrong in scorePoint1_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.2异常!(" + e.Message + ")");
                    }
                    //【1.2.3】
                    //检查“员工信息表”工作表中，A1:K1单元格背景颜色应设置为主题颜色“黑色，文本1”
                    try
                    {
                        // Both property names, the theme entry and the tint entry, take part in
                        // this comparison. A fill with the same theme but a different tint
                        // therefore counts as a mismatch.
                        ScorePoint scorePoint1_2_3 = new ScorePoint("1.2.3", CheckPrs.CheckCellProperties(
                            ref user_doc,
                            ref answer_doc,
                            "员工信息表",
                            new List<string>() { "fill_patternFill_fgColor_theme", "fill_patternFill_fgColor_tint" },
                            new string[] { "A1:K1" }
                        ));
                        scorePoint1_2_3.setDescription("“员工信息表”工作表中，A1:K1单元格背景颜色应设置为主题颜色“黑色，文本1”");
                        scorePoint1_2_3.setTotalScore(0.5);
                        scorePoint1_2_3.setWrongInfoTemplet("当前A1:K1单元格背景颜色设置错误");
                        scorePoint1_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1_2_3.getResult());
                        totalScore += scorePoint1_2_3.getUserScore();
                        foreach (string wrong in scorePoint1_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.3异常!(" + e.Message + ")");
                    }
                    //【1.2.4】
                    //检查“员工信息表”工作表中，A1:K1单元格字体颜色应设置为主题颜色“白色，背景1”
                    try
                    {
                        ScorePoint scorePoint1_2_4 = new ScorePoint("1.2.4", CheckPrs.CheckCellFontColor(
                            ref user_doc,
                            ref answer_doc,
                            "员工信息表",
                            "A1:K1",
                            "",
                            CheckPrs.CheckMode.Equal
                        ));
                        scorePoint1_2_4.setDescription("“员工信息表”工作表中，A1:K1单元格字体颜色应设置为主题颜色“白色，背景1”");
                        scorePoint1_2_4.setTotalScore(0.5);
                        scorePoint1_2_4.setWrongInfoTemplet("当前A1:K1单元格字体颜色设置错误");
                        scorePoint1_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1_2_4.getResult());
                        totalScore += scorePoint1_2_4.getUserScore();
                        foreach (string wrong in scorePoint1_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.4异常!(" + e.Message + ")");
                    }
                    //【1.2.5】
                    //检查“员工信息表”工作表中，A1:K1单元格行高应设置为25磅
                    try
                    {
                        ScorePoint scorePoint1_2_5 = new ScorePoint("1.2.5", CheckPrs.CheckRowHeight(ref user_doc, ref answer_doc, "员工信息表", 1, 1, CheckPrs.CheckMode.Equal, 1, 40));
                        scorePoint1_2_5.setDescription("“员工信息表”工作表中，A1:K1单元格行高应设置为25磅");
                        scorePoint1_2_5.setTotalScore(0.5);
                        scorePoint1_2_5.setWrongInfoTemplet("当前A1:K1单元格行高设置错误");
                        scorePoint1_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1_2_5.getResult());
                        totalScore += scorePoint1_2_5.getUserScore();
                        foreach (string wrong in scorePoint1_2_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.5异常!(" + e.Message + ")");
                    }

                    //【1.3.1】
                    //检查“员工信息表”工作表中，A2:K31单元格应删除重复的员工信息
                    try
                    {
                        // Removing duplicates is judged indirectly: the text in A22:A31 of the
                        // user's sheet must equal that of the answer file. Any difference in that
                        // block, such as rows that should have been removed, fails the point.
                        ScorePoint scorePoint1_3_1 = new ScorePoint("1.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工信息表", "A22:A31", CheckPrs.CheckMode.Equal, true));
                        scorePoint1_3_1.setDescription("“员工信息表”工作表中，A2:K31单元格应删除重复的员工信息");
                        scorePoint1_3_1.setSolution("");
                        scorePoint1_3_1.setTotalScore(1);
                        scorePoint1_3_1.setWrongInfoTemplet("当前未删除重复的员工信息");
                        scorePoint1_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1_3_1.getResult());
                        totalScore += scorePoint1_3_1.getUserScore();
                        foreach (string wrong in scorePoint1_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.1异常(" + e.Message + ")");
                    }
                    //【1.3.2】
                    //检查“员工信息表”工作表中，A2:K31单元格应根据“部门名称”进行“升序”排序
                    try
                    {
                        ScorePoint scorePoint1_3_2 = new ScorePoint("1.3.2", CheckPrs.CheckSheetSortState(ref user_doc, ref answer_doc, "员工信息表", CheckPrs.CheckMode.Equal));
                        scorePoint1_3_2.setDescription("“员工信息表”工作表中，A2:K31单元格应根据“部门名称”进行“升序”排序");
                        scorePoint1_3_2.setTotalScore(0.8);
                        scorePoint1_3_2.setWrongInfoTemplet("当前未按“部门名称”进行“升序”排序");
                        scorePoint1_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint1_3_2.getResult());
                        totalScore += scorePoint1_3_2.getUserScore();
                        foreach (string wrong in scorePoint1_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3.2异常(" + e.Message + ")");
                    }

                    //【2.1】
                    //检查“员工信息表”工作表中，“工资”高于平均值的单元格是否被格式化为“浅红”色
                    try
                    {
                        // GetAboveAvgXGF reads the colours of the above-average rule on J2:J21.
                        // The key/value pairs it writes are what this point compares between the
                        // two files.
                        ScorePoint scorePoint2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetAboveAvgXGF, CheckPrs.CheckMode.Equal));
                        scorePoint2_1.setDescription("“员工信息表”工作表中，“工资”所在列高于平均值的单元格应设置为“浅红填充色深红色文本”");
                        scorePoint2_1.setSolution("");
                        scorePoint2_1.setTotalScore(0.8);
                        scorePoint2_1.setWrongInfoTemplet("当前“工资”所在列的条件格式未设置正确");
                        scorePoint2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_1.getResult());
                        totalScore += scorePoint2_1.getUserScore();
                        foreach (string wrong in scorePoint2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }

                    //【2.2】
                    //检查“员工信息表”工作表中，“工资”低于平均值的单元格是否被格式化为“绿色”
                    try
                    {
                        // Uses the same lookup as the previous point but selects the below-average
                        // rule. Both callbacks write the same key names, so only the rule filter
                        // separates the two points.
                        ScorePoint scorePoint2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetLowAvgXGF, CheckPrs.CheckMode.Equal));
                        scorePoint2_2.setDescription("“员工信息表”工作表中，“工资”所在列低于平均值的单元格应设置为“绿填充色深绿色文本”");
                        scorePoint2_2.setSolution("");
                        scorePoint2_2.setTotalScore(0.8);
                        scorePoint2_2.setWrongInfoTemplet("当前“工资”所在列的条件格式未设置正确");
                        scorePoint2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_2.getResult());
                        totalScore += scorePoint2_2.getUserScore();
                        foreach (string wrong in scorePoint2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }
                    //【2.3】
                    //检查“员工信息表”工作表中，“当前状态”的离职是否被格式化为“黄色”
                    try
                    {
                        // GetlzXGF selects the rule on K2:K21 by its text rather than by its type,
                        // then reads colours the same way as the salary rules.
                        ScorePoint scorePoint2_3 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetlzXGF, CheckPrs.CheckMode.Equal));
                        scorePoint2_3.setDescription("“员工信息表”工作表中，“当前状态”所在列内容为“离职”的单元格应设置为“黄填充色深黄色文本”");
                        scorePoint2_3.setSolution("");
                        scorePoint2_3.setTotalScore(0.8);
                        scorePoint2_3.setWrongInfoTemplet("当前“当前状态”所在列的条件格式未设置正确");
                        scorePoint2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint2_3.getResult());
                        totalScore += scorePoint2_3.getUserScore();
                        foreach (string wrong in scorePoint2_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                    }

                    //【3.1.1】
                    //检查“员工信息表”工作表中，B33单元格是否使用COUNT函数且计算结果是否正确
                    try
                    {
                        // GetB33 writes a key only when the formula of B33 contains COUNT, and the
                        // key is the cell's value. Both the function used and the computed result
                        // must therefore agree with the answer file.
                        ScorePoint scorePoint3_1_1 = new ScorePoint("3.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetB33, CheckPrs.CheckMode.Equal));
                        scorePoint3_1_1.setDescription("“员工信息表”工作表中，B33单元格应使用COUNT函数且计算结果应正确");
                        scorePoint3_1_1.setTotalScore(1);
                        scorePoint3_1_1.setWrongInfoTemplet("当前B33单元格未使用COUNT函数，或结果错误");
                        scorePoint3_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_1_1.getResult());
                        totalScore += scorePoint3_1_1.getUserScore();
                        foreach (string wrong in scorePoint3_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1.1异常!(" + e.Message + ")");
                    }
                    //【3.2.1】
                    //检查“员工信息表”工作表中，D33单元格是否使用SUM函数且计算结果是否正确
                    try
                    {
                        // GetD33 keys on the value of D33 and requires SUM but not SUMIF in its
                        // formula, so SUMIF and SUMIFS answers fail.
                        ScorePoint scorePoint3_2_1 = new ScorePoint("3.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetD33, CheckPrs.CheckMode.Equal));
                        scorePoint3_2_1.setDescription("“员工信息表”工作表中，D33单元格应使用SUM函数且计算结果应正确");
                        scorePoint3_2_1.setTotalScore(1);
                        scorePoint3_2_1.setWrongInfoTemplet("当前D33单元格未使用SUM函数，或结果错误");
                        scorePoint3_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_2_1.getResult());
                        totalScore += scorePoint3_2_1.getUserScore();
                        foreach (string wrong in scorePoint3_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2.1异常!(" + e.Message + ")");
                    }
                    //【3.3.1】
                    try
                    {
                        // Unlike B33 and D33, F33 is graded on its value alone; its formula is not
                        // inspected.
                        ScorePoint scorePoint3_3_1 = new ScorePoint("3.3.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "员工信息表", "F33", CheckPrs.CheckMode.Equal));
                        scorePoint3_3_1.setDescription("“员工信息表”工作表中，F33单元格计算结果应正确");
                        scorePoint3_3_1.setTotalScore(1);
                        scorePoint3_3_1.setWrongInfoTemplet("当前F33单元格结果错误");
                        scorePoint3_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint3_3_1.getResult());
                        totalScore += scorePoint3_3_1.getUserScore();
                        foreach (string wrong in scorePoint3_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3.1异常!(" + e.Message + ")");
                    }

                    //【4.1.1】
                    // 检查“统计表”工作表中是否存在数据透视表
                    try
                    {
                        // Get41 writes pivotTable only when 统计表 has a pivot table part. With none,
                        // no key is written at all, not even false.
                        ScorePoint scorePoint4_1_1 = new ScorePoint("4.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get41, CheckPrs.CheckMode.Equal));
                        scorePoint4_1_1.setDescription("“统计表”工作表中应存在数据透视表");
                        scorePoint4_1_1.setSolution(" ");
                        scorePoint4_1_1.setTotalScore(1);
                        scorePoint4_1_1.setWrongInfoTemplet("当前“统计表”工作表中未存在数据透视表");
                        scorePoint4_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_1_1.getResult());
                        totalScore += scorePoint4_1_1.getUserScore();
                        foreach (string wrong in scorePoint4_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1.1异常!(" + e.Message + ")");
                    }

                    //【4.2.1】
                    try
                    {
                        // The pivot table's row field, column field and data field name are graded
                        // as three separate points of 0.5 each, so one wrong field costs only its
                        // own point.
                        ScorePoint scorePoint4_2_1 = new ScorePoint("4.2.1", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "统计表",1,1, CheckPrs.CheckMode.Equal));
                        scorePoint4_2_1.setDescription("“统计表”工作表中，行标签应为“部门名称”");
                        scorePoint4_2_1.setSolution("同上。");
                        scorePoint4_2_1.setTotalScore(0.5);
                        scorePoint4_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_2_1.setWrongInfoTemplet("当前“统计表”工作表中，数据透视表的行标签未设置为“部门名称”");
                        data.Add(scorePoint4_2_1.getResult());
                        totalScore += scorePoint4_2_1.getUserScore();
                        foreach (string wrong in scorePoint4_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2.1异常(" + e.Message + ")");
                    }
                    //【4.2.2】
                    try
                    {
                        ScorePoint scorePoint4_2_2 = new ScorePoint("4.2.2", CheckPrs.CheckPivotTableColField(ref user_doc, ref answer_doc, "统计表",1,1, CheckPrs.CheckMode.Equal));
                        scorePoint4_2_2.setDescription("“统计表”工作表中，列标签应为“当前状态”");
                        scorePoint4_2_2.setSolution("同上。");
                        scorePoint4_2_2.setTotalScore(0.5);
                        scorePoint4_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_2_2.setWrongInfoTemplet("当前“统计表”工作表中，数据透视表的列标签未设置为“当前状态”");
                        data.Add(scorePoint4_2_2.getResult());
                        totalScore += scorePoint4_2_2.getUserScore();
                        foreach (string wrong in scorePoint4_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2.2异常(" + e.Message + ")");
                    }
                    //【4.2.3】
                    try
                    {
                        ScorePoint scorePoint4_2_3 = new ScorePoint("4.2.3", CheckPrs.CheckPivotTableDataFieldName(ref user_doc, ref answer_doc, "统计表",1,1, CheckPrs.CheckMode.Equal));
                        scorePoint4_2_3.setDescription("“统计表”工作表中，值应为“当前状态”");
                        scorePoint4_2_3.setSolution("同上。");
                        scorePoint4_2_3.setTotalScore(0.5);
                        scorePoint4_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint4_2_3.setWrongInfoTemplet("当前值设置错误");
                        data.Add(scorePoint4_2_3.getResult());
                        totalScore += scorePoint4_2_3.getUserScore();
                        foreach (string wrong in scorePoint4_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2.3异常(" + e.Message + ")");
                    }

                    //【4.3.1】
                    try
                    {
                        // The descending sort is judged through the row-label texts in A2:A6 of
                        // 统计表, which a re-sort moves to other cells. They must equal the answer
                        // file's texts in that range.
                        ScorePoint scorePoint4_3_1 = new ScorePoint("4.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计表", "A2:A6", CheckPrs.CheckMode.Equal, true));
                        scorePoint4_3_1.setDescription("“统计表”工作表，“部门名称”列应根据“计数项：当前状态”进行“降序”排序");
                        scorePoint4_3_1.setSolution("见解析");
                        scorePoint4_3_1.setTotalScore(0.8);
                        scorePoint4_3_1.setWrongInfoTemplet("当前未根据“计数项：当前状态”进行“降序”排序");
                        scorePoint4_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint4_3_1.getResult());
                        totalScore += scorePoint4_3_1.getUserScore();
                        foreach (string wrong in scorePoint4_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3.1异常(" + e.Message + ")");
                    }
                    
                    //【5.1.1】
                    try
                    {
                        ScorePoint scorePoint5_1_1 = new ScorePoint("5.1.1", CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "员工信息表"));
                        scorePoint5_1_1.setDescription("“员工信息表”工作表应设置为“横向”");
                        scorePoint5_1_1.setSolution("");
                        scorePoint5_1_1.setTotalScore(0.5);
                        scorePoint5_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_1_1.setWrongInfoTemplet("当前“员工信息表”工作表纸张方向设置错误");
                        data.Add(scorePoint5_1_1.getResult());
                        totalScore += scorePoint5_1_1.getUserScore();
                        foreach (string wrong in scorePoint5_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("5.1.1评分点异常" + e.Message);
                    }
                    //【5.1.2】
                    try
                    {
                        // No scale value appears in this call, so the expected 120% is whatever
                        // the comparison reads from answer_doc.
                        ScorePoint scorePoint5_1_2 = new ScorePoint("5.1.2", CheckPrs.CheckSheetSizeAdjust(ref user_doc, ref answer_doc, "员工信息表",  true,CheckPrs.CheckMode.Equal));
                        scorePoint5_1_2.setDescription("“员工信息表”工作表应设置缩放比例为“120%”");
                        scorePoint5_1_2.setSolution("");
                        scorePoint5_1_2.setTotalScore(0.5);
                        scorePoint5_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_1_2.setWrongInfoTemplet("当前“员工信息表”工作表纸张“缩放比例”未设置为“120%”");
                        data.Add(scorePoint5_1_2.getResult());
                        totalScore += scorePoint5_1_2.getUserScore();
                        foreach (string wrong in scorePoint5_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.2异常(" + e.Message + ")");
                    }
                    //【5.1.3】
                    try
                    {
                        ScorePoint scorePoint5_1_3 = new ScorePoint("5.1.3", CheckPrs.CheckPaperSize(ref user_doc, ref answer_doc, "员工信息表", CheckPrs.CheckMode.Equal));
                        scorePoint5_1_3.setDescription("“员工信息表”工作表应设置纸张大小应为“A5纸”");
                        scorePoint5_1_3.setTotalScore(0.5);
                        scorePoint5_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_1_3.setWrongInfoTemplet("当前“员工信息表”的纸张大小未设置为“A5纸”");
                        data.Add(scorePoint5_1_3.getResult());
                        totalScore += scorePoint5_1_3.getUserScore();
                        foreach (string wrong in scorePoint5_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.3异常(" + e.Message + ")");
                    }
                    //【5.2.1】
                    try
                    {
                        // _xlnm.Print_Area is the reserved defined name that spreadsheet files use
                        // to hold a print area. The print range is therefore compared as a
                        // workbook defined name.
                        ScorePoint scorePoint5_2_1 = new ScorePoint("5.2.1", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "_xlnm.Print_Area", CheckPrs.CheckMode.Equal));
                        scorePoint5_2_1.setDescription("“员工信息表”工作表中应设置A1:K21区域为打印区域");
                        scorePoint5_2_1.setSolution(" ");
                        scorePoint5_2_1.setTotalScore(1);
                        scorePoint5_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint5_2_1.setWrongInfoTemplet("当前“员工信息表”工作表打印区域设置错误");
                        data.Add(scorePoint5_2_1.getResult());
                        totalScore += scorePoint5_2_1.getUserScore();
                        foreach (string wrong in scorePoint5_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2.1异常(" + e.Message + ")");
                    }
                    //【6.1】
                    try
                    {
                        // GetBeTable reports the reference of the first table on 员工信息表, for
                        // example A1:K21. A table over any other range gives a different value.
                        ScorePoint scorePoint6_1 = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetBeTable, CheckPrs.CheckMode.Equal));
                        scorePoint6_1.setDescription("“员工信息表”工作表中应在A1:K21区域插入一个表格");
                        scorePoint6_1.setSolution(" ");
                        scorePoint6_1.setTotalScore(0.5);
                        scorePoint6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint6_1.setWrongInfoTemplet("当前未在A1:K21区域插入一个表格");
                        data.Add(scorePoint6_1.getResult());
                        totalScore += scorePoint6_1.getUserScore();
                        foreach (string wrong in scorePoint6_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常("+e.Message+")");
                    }
                    //【6.2】
                    try
                    {
                        // The style name is taken from the table covering A1:K21 on 员工信息表 and
                        // compared with the answer file's.
                        ScorePoint scorePoint6_2 = new ScorePoint("6.2", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "员工信息表", "A1:K21", CheckPrs.CheckMode.Equal));
                        scorePoint6_2.setDescription("“员工信息表”工作表中应为A1:K21区域的表格应用“中等-表样式中等深浅4”的表格样式");
                        scorePoint6_2.setSolution("");
                        scorePoint6_2.setTotalScore(1);
                        scorePoint6_2.setWrongInfoTemplet("当前表格样式设置错误");
                        scorePoint6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint6_2.getResult());
                        totalScore += scorePoint6_2.getUserScore();
                        foreach (string wrong in scorePoint6_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + e.Message + ")");
                    }
                    //【7.1.1】
                    try
                    {
                        // No column is named in this call; the hidden columns of the whole sheet
                        // are compared with those of the answer file.
                        ScorePoint scorePoint7_1_1 = new ScorePoint("7.1.1", CheckPrs.CheckHiddenColumns(ref user_doc, ref answer_doc, "员工信息表", CheckPrs.CheckMode.Equal));
                        scorePoint7_1_1.setDescription("“员工信息表”工作表中，“联系电话”所在列应设为“隐藏”");
                        scorePoint7_1_1.setSolution("");
                        scorePoint7_1_1.setTotalScore(0.5);
                        scorePoint7_1_1.setWrongInfoTemplet("当前“联系电话”所在列未设置为“隐藏”");
                        scorePoint7_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_1_1.getResult());
                        totalScore += scorePoint7_1_1.getUserScore();
                        foreach (string wrong in scorePoint7_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1.1异常!(" + e.Message + ")");
                    }
                    //【7.1.2】
                    try
                    {
                        ScorePoint scorePoint7_1_2 = new ScorePoint("7.1.2", CheckPrs.CheckSheetProtection(ref user_doc, ref answer_doc, "员工信息表", null));
                        scorePoint7_1_2.setDescription("“员工信息表”工作表应设置“保护工作表”，无密码");
                        scorePoint7_1_2.setSolution(" ");
                        scorePoint7_1_2.setTotalScore(1);
                        scorePoint7_1_2.setWrongInfoTemplet("当前将员工信息表”设置为“保护工作表”且无密码");
                        scorePoint7_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint7_1_2.getResult());
                        totalScore += scorePoint7_1_2.getUserScore();
                        foreach (string wrong in scorePoint7_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1.2异常!(" + e.Message + ")");
                    }
                    //【7.2.1】
                    try
                    {
                        // No expected state is passed; the state of 统计表 in answer_doc is the
                        // reference value.
                        ScorePoint scorePoint7_2_1 = new ScorePoint("7.2.1", CheckPrs.CheckSheetState(ref user_doc, ref answer_doc, "统计表", CheckPrs.CheckMode.Equal));
                        scorePoint7_2_1.setDescription("“统计表”工作表应设为“隐藏”");
                        scorePoint7_2_1.setSolution("");
                        scorePoint7_2_1.setTotalScore(0.5);
                        scorePoint7_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint7_2_1.setWrongInfoTemplet("当前“统计表”工作表未设置为“隐藏”");
                        data.Add(scorePoint7_2_1.getResult());
                        totalScore += scorePoint7_2_1.getUserScore();
                        foreach (string wrong in scorePoint7_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("7.2.1评分点异常" + e.Message );
                    }
                    // This is reached only inside the branch where the answer workbook opened, so
                    // Close is never called on a document that failed to open. Clearing the field
                    // drops the reference to the closed document.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Reached whether or not the answer workbook opened, so the user workbook is
                // released on both paths.
                user_doc.Close();
                user_doc = null;
            }

            // data is attached only when at least one point produced a result. With no scored
            // points the key is absent rather than holding an empty array.
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            // Score, Count and Style are always present. When no workbook opens the caller sees
            // Score 0 and Count 0. When no point throws, Count is 28 and the configured maximum is
            // 20.
            results.Add("Score", totalScore);//本题目实际得分，可以为小数！！！
            results.Add("Count", data.Count);//客观评分点的总数
            results.Add("Style", "Table");//采用何种方式展示评分点细节。不能省略！

            return results;
        }

        /// <summary>
        /// 按需实施检查的函数，获取“员工信息表”工作表中第一个表格的引用区域
        /// </summary>
        private void GetBeTable(ref SpreadsheetDocument doc, ref JObject values)
        {
            // Returns with values untouched when the sheet is missing, so a workbook without 员工信息表
            // yields an empty object for this point.
            WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "员工信息表");
            if (worksheetPart == null) return;
            IEnumerable<TableDefinitionPart> tableDefinitionParts = worksheetPart.TableDefinitionParts;
            // Only the first table part is read. With several tables on the sheet, the order of
            // TableDefinitionParts decides which one counts.
            Table table = tableDefinitionParts == null ? null : tableDefinitionParts.FirstOrDefault()?.Table;
            if (table != null)
            {
                // Reference holds the table's cell range as text, such as A1:K21; this string is
                // the single value the point compares.
                values.Add("tblrefer", table.Reference?.InnerText);
            }
        }

        /// <summary>
        /// 按需实施检查的函数，检查“统计表”工作表中是否存在数据透视表
        /// </summary>
        private void Get41(ref SpreadsheetDocument doc, ref JObject values)
        {
            Worksheet worksheet = Common.GetWorksheet(ref doc, "统计表");
            // worksheet.WorksheetPart is the part that owns this sheet, and PivotTableParts lists
            // the pivot table parts linked to it. One or more parts give the same single flag.
            if (worksheet != null && worksheet.WorksheetPart.PivotTableParts.Any())
            {
                values.Add("pivotTable", true);
            }
        }

        /// <summary>
        /// Enumerates the key/value pairs GetCellValue returns for B33 and writes the value text as
        /// a key with true, but only for pairs whose formula entry with the same key contains
        /// COUNT. Contains is a case-sensitive substring test, so COUNTA and COUNTIF also pass.
        /// Example: the formula COUNT(A2:A21) with result 20 gives {"20": true}, while a typed 20
        /// without a formula gives nothing.
        /// </summary>
        private void GetB33(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject formula = GetPrs.GetCellFormula(ref doc, "员工信息表", "B33");
            // Values and formulas are matched by key. A value whose key has no formula entry reads
            // as null and is skipped.
            foreach (var item in GetPrs.GetCellValue(ref doc,"员工信息表","B33", true))
            {
                if (formula[item.Key] != null && formula[item.Key].ToString().Contains("COUNT"))
                {
                    // JObject.Add throws on a repeated key, so two pairs with the same value text
                    // would end the callback with an exception.
                    values.Add(item.Value.ToString(), true);
                }
            }
        }
        /// <summary>
        /// Uses the same scheme as GetB33, applied to D33. The formula must contain SUM but not
        /// SUMIF: SUMIFS is rejected because it contains SUMIF, while SUMPRODUCT passes. Example:
        /// SUM(J2:J21) evaluating to 98765 yields {"98765": true}.
        /// </summary>
        private void GetD33(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject formula = GetPrs.GetCellFormula(ref doc, "员工信息表", "D33");
            foreach (var item in GetPrs.GetCellValue(ref doc, "员工信息表", "D33", true))
            {
                if (formula[item.Key] != null && formula[item.Key].ToString().Contains("SUM") && !formula[item.Key].ToString().Contains("SUMIF")) {
                    values.Add(item.Value.ToString(), true);
                }
            }
        }

        /// <summary>
        /// 按需实施检查的函数，获取工资高于所有工资的平均值的条件格式
        /// </summary>
        private void GetAboveAvgXGF(ref SpreadsheetDocument doc, ref JObject values)
        {

            // An empty string means no matching rule was found. FormatId?.ToString() can also set
            // it to null when the rule has no dxfId. Both cases skip the colour lookup and leave
            // values empty.
            String formatId = "";
            // 获取指定工作表
            var worksheet = Common.GetWorksheet(ref doc, "员工信息表");
            // Without the sheet, values stays empty for this document.
            if (worksheet == null) return;

            // 查找与指定单元格区域关联的条件格式
            var conditionalFormatting = worksheet.Elements<ConditionalFormatting>()
                .Where(c => c.SequenceOfReferences.ToString() == "J2:J21")
                .FirstOrDefault();

            // 如果找到相关的条件格式，进一步检查是否为高于平均值的规则
            if (conditionalFormatting != null)
            {
                // The formatting block was found by comparing its sqref text with J2:J21 exactly,
                // so a rule covering J2:J22 or several ranges is not found. Among its rules, the
                // first of type aboveAverage without an aboveAverage attribute is chosen. By the
                // spreadsheet standard that attribute defaults to true, so its absence marks the
                // above-average case.
                var aboveAverageRule = conditionalFormatting.Elements<ConditionalFormattingRule>()
                    .Where(r => r.Type.ToString() == "aboveAverage" && r.AboveAverage == null)
                    .FirstOrDefault();
                if (aboveAverageRule != null)
                {
                    formatId = aboveAverageRule.FormatId?.ToString();
                }
            }
            if (formatId != null && formatId != "")
            {
                // The dxfId is a zero-based index into the stylesheet's differential formats, so
                // dxfId 2 selects the third DifferentialFormat. int.Parse and ElementAt throw on a
                // non-numeric or out-of-range id, which ends the callback with an exception.
                int ind = int.Parse(formatId);
                Stylesheet styleSheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                // A workbook without a dxfs list leaves values empty even though a rule was found.
                if(styleSheet.DifferentialFormats == null)
                {
                    return;
                }
                DifferentialFormat drxformat = styleSheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(ind);
                // Only the first bgColor inside the format is read. In differential formats
                // written by Excel, the visible colour of a solid fill is stored there.
                if (drxformat.Descendants<BackgroundColor>().Any())
                {
                    var backgroundColor = drxformat.Descendants<BackgroundColor>().First();
                    if (backgroundColor.Rgb != null)
                    {
                        // RGB and theme colours go under separate keys. A colour given as a theme
                        // index in one file and as RGB in the other therefore produces different
                        // key sets.
                        values.Add("backgroundColor", backgroundColor.Rgb.ToString());
                    }
                    if (backgroundColor.Theme != null)
                    {
                        values.Add("backgroundThemeColor", backgroundColor.Theme.ToString());
                    }
                }

                // Descendants<Color> matches only plain color elements, not the ForegroundColor or
                // BackgroundColor fill colours. In a differential format the font comes first, so
                // the first match is the font colour when the font sets one.
                if (drxformat.Descendants<Color>().Any())
                {
                    var color = drxformat.Descendants<Color>().First();
                    if (color.Rgb != null)
                    {
                        values.Add("fontColor", color.Rgb.ToString());
                    }
                    if (color.Theme != null)
                    {
                        values.Add("colorTheme", color.Theme.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 按需实施检查的函数，获取工资低于所有工资的平均值的条件格式
        /// </summary>
        private void GetLowAvgXGF(ref SpreadsheetDocument doc, ref JObject values)
        {

            String formatId = "";
            // 获取指定工作表
            var worksheet = Common.GetWorksheet(ref doc, "员工信息表");
            // Without the sheet, values stays empty for this document.
            if (worksheet == null) return;

            // 查找与指定单元格区域关联的条件格式
            var conditionalFormatting = worksheet.Elements<ConditionalFormatting>()
                .Where(c => c.SequenceOfReferences.ToString() == "J2:J21")
                .FirstOrDefault();

            // 如果找到相关的条件格式，进一步检查是否为低于平均值的规则
            if (conditionalFormatting != null)
            {
                // Within the block whose sqref is exactly J2:J21, this selects the aboveAverage
                // rule whose aboveAverage attribute is explicitly false, the below-average form.
                // An absent attribute gives null here and does not match.
                var aboveAverageRule = conditionalFormatting.Elements<ConditionalFormattingRule>()
                    .Where(r => r.Type.ToString() == "aboveAverage" && r.AboveAverage?.Value == false)
                    .FirstOrDefault();
                if (aboveAverageRule != null)
                {
                    formatId = aboveAverageRule.FormatId?.ToString();
                }
            }
            if (formatId != null && formatId != "")
            {
                // This uses the same zero-based lookup: dxfId 0 is the first differential format,
                // and a non-numeric or out-of-range id throws.
                int ind = int.Parse(formatId);
                Stylesheet styleSheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                if (styleSheet.DifferentialFormats == null)
                {
                    return;
                }
                DifferentialFormat drxformat = styleSheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(ind);
                // Same fill-colour reading as for the above-average rule: the first bgColor, with
                // RGB and theme under separate keys.
                if (drxformat.Descendants<BackgroundColor>().Any())
                {
                    var backgroundColor = drxformat.Descendants<BackgroundColor>().First();
                    if (backgroundColor.Rgb != null)
                    {
                        values.Add("backgroundColor", backgroundColor.Rgb.ToString());
                    }
                    if (backgroundColor.Theme != null)
                    {
                        values.Add("backgroundThemeColor", backgroundColor.Theme.ToString());
                    }
                }

                // The first plain color element found is taken as the font colour, as in the
                // above-average case.
                if (drxformat.Descendants<Color>().Any())
                {
                    var color = drxformat.Descendants<Color>().First();
                    if (color.Rgb != null)
                    {
                        values.Add("fontColor", color.Rgb.ToString());
                    }
                    if (color.Theme != null)
                    {
                        values.Add("colorTheme", color.Theme.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// 按需实施检查的函数，获取离职的条件格式
        /// </summary>
        private void GetlzXGF(ref SpreadsheetDocument doc, ref JObject values)
        {

            String formatId = "";
            // 获取指定工作表
            var worksheet = Common.GetWorksheet(ref doc, "员工信息表");
            // Without the sheet, values stays empty for this document.
            if (worksheet == null) return;

            // 查找与指定单元格区域关联的条件格式
            var conditionalFormatting = worksheet.Elements<ConditionalFormatting>()
                .Where(c => c.SequenceOfReferences.ToString() == "K2:K21")
                .FirstOrDefault();

            // 如果找到相关的条件格式，进一步检查
            if (conditionalFormatting != null)
            {
                // Takes the first rule on exactly K2:K21 whose text content, such as its formula,
                // contains 离职. No rule type is checked, so any rule kind whose text holds that
                // word qualifies. Attributes are not part of InnerText, so a word stored only in
                // an attribute is not seen.
                var aboveAverageRule = conditionalFormatting.Elements<ConditionalFormattingRule>()
                    .Where(r => r.InnerText.Contains("离职"))
                    .FirstOrDefault();
                if (aboveAverageRule != null)
                {
                    formatId = aboveAverageRule.FormatId?.ToString();
                }
            }
            if (formatId != null && formatId != "")
            {
                // The dxfId is parsed and used as a zero-based index, as in the two salary
                // callbacks, and throws on a bad id in the same way.
                int ind = int.Parse(formatId);
                Stylesheet styleSheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                if (styleSheet.DifferentialFormats == null)
                {
                    return;
                }
                DifferentialFormat drxformat = styleSheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(ind);
                // The fill colour comes from the first bgColor and the font colour from the first
                // plain color element, stored under the same four keys as the other rules.
                if (drxformat.Descendants<BackgroundColor>().Any())
                {
                    var backgroundColor = drxformat.Descendants<BackgroundColor>().First();
                    if (backgroundColor.Rgb != null)
                    {
                        values.Add("backgroundColor", backgroundColor.Rgb.ToString());
                    }
                    if (backgroundColor.Theme != null)
                    {
                        values.Add("backgroundThemeColor", backgroundColor.Theme.ToString());
                    }
                }
                if (drxformat.Descendants<Color>().Any())
                {
                    var color = drxformat.Descendants<Color>().First();
                    if (color.Rgb != null)
                    {
                        values.Add("fontColor", color.Rgb.ToString());
                    }
                    if (color.Theme != null)
                    {
                        values.Add("colorTheme", color.Theme.ToString());
                    }
                }
            }
        }


        public String Availability()
        {
            // Returns a fixed status string; nothing here depends on the documents or on whether
            // Check has run.
            return "available";
        }
        /// <summary>
        /// 检查答题文件中是否存在“员工信息表”和“Sheet1”工作表
        /// </summary>
        private void GetSheetCount(ref SpreadsheetDocument doc, ref JObject values)
        {
            // doc.WorkbookPart is dereferenced without a check, so the workbook must have a
            // workbook part. A missing Sheets element leaves values empty.
            Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
            if (sheets != null)
            {
                // Names are compared with ordinal, case-sensitive Equals, so a sheet called sheet1
                // counts for neither key.
                foreach (Sheet sheet in sheets.Elements<Sheet>())
                {
                    if (sheet.Name.ToString().Equals("员工信息表"))
                    {
                        values.Add("员工信息表", true);
                    }
                    else if (sheet.Name.ToString().Equals("Sheet1"))
                    {
                        values.Add("Sheet1", true);
                    }
                }
                // Missing flags are filled with false, so both keys are present once the Sheets
                // element exists. Example: a workbook whose sheets are 员工信息表 and 统计表 gives {员工信息表:
                // true, Sheet1: false}.
                if (values["员工信息表"] == null) values.Add("员工信息表", false);
                if (values["Sheet1"] == null) values.Add("Sheet1", false);
              }
        }


    }
}
