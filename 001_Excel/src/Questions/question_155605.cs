/*
 * Grades an Excel exercise by opening the candidate's workbook and an answer workbook and running
 * 28 score points over them. The points check formatting, formulas, filters, a chart, a table and
 * page setup on two sheets named 基础数据 and 上月数据. Check drives the whole flow: each point builds a
 * ScorePoint from a CheckPrs result, sets its texts and weight, then adds its result, score and
 * wrong messages to shared instance fields. When a point needs properties that no direct CheckPrs
 * call reads, a private collector method fills a JObject from one document and is handed to
 * CheckCustomProperties. Both workbooks must stay open until the last point has run, and the
 * collected fields are packed into the returned JObject only after they are closed.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using A = DocumentFormat.OpenXml.Drawing;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using X = DocumentFormat.OpenXml.Office;
using X14 = DocumentFormat.OpenXml.Office2010.Excel;

namespace Excel.Questions
{
    /// <summary>
    /// Holds the state of one grading pass. Check fills the JArray and score fields without
    /// clearing them first, so each instance serves a single Check call. On a second call,
    /// results.Add would meet keys such as "Score" that are already present and throw.
    /// </summary>
    class question_155605
    {
        /// <summary>
        /// The payload that Check returns. Its keys are added only in the closing region, after the
        /// workbooks have been handled.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one entry per score point that reached data.Add, in grading order. Its Count
        /// becomes the "Count" key of the result.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Filled by Common.Open through its ref argument. Check copies it into the result as
        /// "OpenDocErrors" only when it has entries.
        /// </summary>
        private JArray openDocErrors = new JArray(); //记录打开文件时的错误信息

        /// <summary>
        /// Collects every wrong-info line from the score points, plus one message for each point
        /// whose block threw. A failing check is therefore reported here instead of stopping the
        /// points after it.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the completed points. The weights set in Check add up
        /// to 20.0 across the 28 points.
        /// </summary>
        private double totalScore = 0.0;       //总分
        /// <summary>
        /// Passed as the second argument of Common.Open together with the matching path. The
        /// constants beside it hold the same file name.
        /// </summary>
        private const string user_file = "ET.xlsx";
        private const string source_file = "ET.xlsx";
        private const string answer_file = "ET.xlsx";
        /// <summary>
        /// Assigned by Common.Open through ref, and set back to null after Close at the end of
        /// Check.
        /// </summary>
        private SpreadsheetDocument user_doc;     //考生文件标记
        private SpreadsheetDocument source_doc;   //对应原始文件
        /// <summary>
        /// Opened only after the user workbook has opened. It is closed before the user workbook.
        /// </summary>
        private SpreadsheetDocument answer_doc;   //对应答案文件
        /// <summary>
        /// Returns a fixed string. It reads no field and opens no workbook, so it can be called
        /// before Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Grades one submission. The user workbook is opened first, and the answer workbook only
        /// if that succeeds. Each score point runs inside its own try/catch, so one throwing check
        /// cannot stop the rest. The result JObject is assembled whatever happened during grading.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region 对考生文件进行评分的代码
            // If the user workbook fails to open, no point runs. The result still carries Score 0,
            // Count 0 and Style, plus whatever errors Common.Open recorded.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {
                // Every check below reads both documents through ref, so the answer workbook must
                // remain open for the entire scoring block.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                {
                    // Each block follows the same order: build the ScorePoint from a CheckPrs
                    // result, set description, solution, weight, template and marking mode, then
                    // copy the result, the score and the wrong messages into the shared fields. An
                    // exception anywhere in a block skips the rest of that block, and only the
                    // catch message survives.
                    try
                    {
                        //Excel：表格操作----批量选单元格-设置--单元格格式--字形「加粗」（1.1）
                        ScorePoint score1_1 = new ScorePoint("1.1", CheckPrs.CheckCellFontBold(ref user_doc, ref answer_doc, "基础数据", "A1:G1"));
                        // CheckCellFontBold receives the sheet name and the range as one string.
                        // It resolves the A1:G1 cells itself and reads them from both workbooks.
                        score1_1.setDescription("“基础数据”工作表中，A1:G1区域应设置加粗");
                        score1_1.setSolution("");
                        score1_1.setTotalScore(0.5);
                        score1_1.setWrongInfoTemplet("当前“基础数据”工作表中，A1:G1区域未设置加粗");
                        score1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score1_1.getResult());
                        totalScore += score1_1.getUserScore();
                        // getWrongInfo can yield several messages. Each one is flattened into the
                        // single wrongInfo array instead of being nested per point.
                        foreach (var wrong in score1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        // Only the exception message is kept. When the CheckPrs call itself
                        // throws, the point adds nothing to data or totalScore.
                        wrongInfo.Add("评分点1.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        //Excel：表格操作----批量选单元格-设置--单元格格式--「自动换行」（1.2）
                        ScorePoint score1_2 = new ScorePoint("1.2", CheckPrs.CheckCellWrapText(ref user_doc, ref answer_doc, "基础数据", "A1:G1"));
                        score1_2.setDescription("“基础数据”工作表中，A1:G1区域应设置自动换行");
                        score1_2.setSolution("");
                        score1_2.setTotalScore(0.5);
                        score1_2.setWrongInfoTemplet("当前“基础数据”工作表中A1:G1区域未设置为自动换行。");
                        score1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score1_2.getResult());
                        totalScore += score1_2.getUserScore();
                        foreach (var wrong in score1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
                    }

                    //Excel：表格操作----批量选A1:G1区域单元格-设置--单元格格式--「字号」（1.3）
                    try
                    {
                        // In the default Equal mode the sizes are compared with the answer
                        // workbook; "11" is only the origin size that the IsBigThanOrigin and
                        // IsChanged modes use.
                        ScorePoint score1_3 = new ScorePoint("1.3", CheckPrs.CheckCellFontSize(ref user_doc, ref answer_doc, "基础数据", "A1:G1", "11"));
                        score1_3.setDescription("“基础数据”工作表中，A1:G1区域的字号应为14磅");
                        score1_3.setSolution("");
                        score1_3.setTotalScore(0.5);
                        score1_3.setWrongInfoTemplet("当前“基础数据”工作表中，A1:G1区域字号设置错误");
                        score1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score1_3.getResult());
                        totalScore += score1_3.getUserScore();
                        foreach (var wrong in score1_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常(" + e.Message + ")");
                    }

                    //Excel：表格操作----批量选A1:G1区域单元格-设置--单元格格式--「填充颜色」（1.4）
                    try
                    {
                        // GetCellsFillThemeColor builds one fill string per cell of A1:G1.
                        // CheckCustomProperties is given both workbooks, that collector and
                        // CheckMode.Equal.
                        ScorePoint score1_4 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetCellsFillThemeColor, CheckPrs.CheckMode.Equal));
                        score1_4.setDescription("“基础数据”工作表中，A1:G1区域的填充颜色应为白色，背景1，深色5%");
                        score1_4.setSolution("。");
                        score1_4.setTotalScore(0.5);
                        score1_4.setWrongInfoTemplet("当前“A1:G1”工作表中，A1:G1区域的填充颜色设置错误");
                        score1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score1_4.getResult());
                        totalScore += score1_4.getUserScore();
                        foreach (var wrong in score1_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常(" + e.Message + ")");
                    }

                    //Excel：表格操作----批量选A1:G1区域单元格-设置--单元格格式--「外侧框线」「内部框线」（1.5.7.8）
                    try
                    {
                        // GetCellsBorders records only the outer edges of A1:G1: the left edge of
                        // A1, the right edge of G1, and the top and bottom of every cell. The
                        // vertical lines between neighbouring cells are not part of this point.
                        ScorePoint score1_5 = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetCellsBorders, CheckPrs.CheckMode.Equal));
                        score1_5.setDescription("“基础数据”工作表中，A1:G1区域应设置外侧框线");
                        score1_5.setSolution("");
                        score1_5.setTotalScore(0.5);
                        score1_5.setWrongInfoTemplet("当前“基础数据”工作表中A1:G1区域未设置外框线");
                        score1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score1_5.getResult());
                        totalScore += score1_5.getUserScore();
                        foreach (var wrong in score1_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
                    }


                    //Excel：表格操作----拖动B列和C列之间--双击（1.6）
                    try
                    {
                        // Column 2 is passed as both the first and the last column, so only column
                        // B is examined. The two trailing numbers are handed to CheckColumnWidth
                        // unchanged.
                        ScorePoint score1_6 = new ScorePoint("1.6", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "基础数据", 2, 2, CheckPrs.CheckMode.Equal, 1.0, 40.0));
                        score1_6.setDescription("“基础数据”工作表中，B列的列宽应设置为最合适的列宽");
                        score1_6.setSolution("");
                        score1_6.setTotalScore(0.5);
                        score1_6.setWrongInfoTemplet("当前“基础数据”工作表中，B列的列宽未设置为最合适的列宽");
                        score1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score1_6.getResult());
                        totalScore += score1_6.getUserScore();
                        foreach (var wrong in score1_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常(" + e.Message + ")");
                    }

                    //Excel：表格操作----在单元格 ---批量选区域--设置单元格格式--数字（2.1.1.2）
                    try
                    {
                        // The collector marks only those G2:G30 cells whose format code passes its
                        // pattern test. A cell with a wrong format therefore shows up as a missing
                        // key rather than as a false value.
                        ScorePoint score2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetCellsNumberingFormatCode, CheckPrs.CheckMode.Equal));
                        score2_1.setDescription("“基础数据”工作表中，G2:G30区域的数字格式应为数值、保留1位小数、使用千位分隔符");
                        score2_1.setSolution(" ");
                        score2_1.setTotalScore(1.5);
                        score2_1.setWrongInfoTemplet("当前“基础数据”工作表中，G2:G30区域的单元格数字格式设置错误");
                        score2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score2_1.getResult());
                        totalScore += score2_1.getUserScore();
                        foreach (var wrong in score2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }


                    //Excel：表格操作----批量选定B2:B30--开始--样式--条件格式（2.2.1）
                    try
                    {
                        // The collector accepts several ways of building the rule: text contains,
                        // cell equals, and formula. It searches the sheet's regular conditional
                        // formats first and then the extension list.
                        ScorePoint score2_2_1 = new ScorePoint("2.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetB2B30Conditional_1, CheckPrs.CheckMode.Equal));
                        score2_2_1.setDescription("“基础数据”工作表中，B2:B30区域内容为“昆山科技开发公司”的单元格字体颜色应为钢蓝，着色5");
                        score2_2_1.setSolution("");
                        score2_2_1.setTotalScore(1.0);
                        score2_2_1.setWrongInfoTemplet("当前“基础数据”中，条件格式设置错误");
                        score2_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score2_2_1.getResult());
                        totalScore += score2_2_1.getUserScore();
                        foreach (var wrong in score2_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.1异常!(" + e.Message + ")");
                    }

                    //Excel：表格操作----选中F32单元格--输入数值（2.3.1）
                    try
                    {
                        // F32 is read on its own here. Whether F32 is merged with F33 is judged
                        // separately by point 2.3.2.
                        ScorePoint score2_4_1 = new ScorePoint("2.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "基础数据", "F32", CheckPrs.CheckMode.Equal, true));
                        score2_4_1.setDescription("“基础数据”工作表中，F32单元格中应存在“公式计算结果：”");
                        score2_4_1.setSolution("");
                        score2_4_1.setTotalScore(0.5);
                        score2_4_1.setWrongInfoTemplet("当前“基础数据”工作表中，F32单元格值输入错误");
                        score2_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score2_4_1.getResult());
                        totalScore += score2_4_1.getUserScore();
                        foreach (var wrong in score2_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.1异常(" + e.Message + ")");
                    }

                    //Excel：表格操作----选中F32:F33区域--开始--对齐方式--「合并单元格」（2.3.2）
                    try
                    {
                        // The range "F32:F33" is passed whole, so CheckCellMerged is given the
                        // expected merge area rather than single cells.
                        ScorePoint score2_4_2 = new ScorePoint("2.3.2", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "基础数据", "F32:F33"));
                        score2_4_2.setDescription("“基础数据”工作表中，F32:F33区域应合并单元格");
                        score2_4_2.setSolution("");
                        score2_4_2.setTotalScore(0.5);
                        score2_4_2.setWrongInfoTemplet("当前“基础数据”工作表中，F32:F33单元格未合并");
                        score2_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score2_4_2.getResult());
                        totalScore += score2_4_2.getUserScore();
                        foreach (var wrong in score2_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.2异常(" + e.Message + ")");
                    }

                    //Excel：表格操作------选中G32单元格--输入SUBTOTAL（3.1）
                    try
                    {
                        // IsG32ContentValue writes true only when the formula uses SUBTOTAL and
                        // the value equals one of two fixed strings. In every other case it writes
                        // nothing.
                        ScorePoint score3_1 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, IsG32ContentValue, CheckPrs.CheckMode.Equal));
                        score3_1.setDescription("“基础数据”工作表中，G32单元格应使用SUBTOTAL函数且计算结果正确");
                        score3_1.setSolution("");
                        score3_1.setTotalScore(1.0);
                        score3_1.setWrongInfoTemplet("当前“基础数据”工作表中，G32单元格未利用SUBTOTAL函数或计算结果错误");
                        score3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score3_1.getResult());
                        totalScore += score3_1.getUserScore();
                        foreach (var wrong in score3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.11异常!(" + e.Message + ")");
                    }

                    //Excel：表格操作----选中G33单元格--输入COUNTIF（3.2）
                    try
                    {
                        // Unlike the G32 collector, IsG33ContentValue stores the calculated value
                        // itself. This point therefore rests on that value agreeing between the
                        // two workbooks under Equal mode.
                        ScorePoint score3_2 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, IsG33ContentValue, CheckPrs.CheckMode.Equal));
                        score3_2.setDescription("“基础数据”工作表中，G33单元格应使用COUNTIF函数且计算结果正确");
                        score3_2.setSolution("");
                        score3_2.setTotalScore(1.0);
                        score3_2.setWrongInfoTemplet("当前“基础数据”工作表中，G33单元格未利用COUNTIF函数或计算结果错误");
                        score3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score3_2.getResult());
                        totalScore += score3_2.getUserScore();
                        foreach (var wrong in score3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.11异常!(" + e.Message + ")");
                    }

                    //Excel：表格操作----选中D1单元格，数据-排序和筛选-筛选（3.3.1）
                    try
                    {
                        // Any sheet-level AutoFilter on 基础数据 satisfies this point. The range the
                        // filter covers is not inspected.
                        ScorePoint score3_3_1 = new ScorePoint("3.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, IsD1SetAutoFilter, CheckPrs.CheckMode.Equal));
                        score3_3_1.setDescription("“基础数据”工作表中，D1单元格应设置自动筛选");
                        score3_3_1.setSolution("");
                        score3_3_1.setTotalScore(0.5);
                        score3_3_1.setWrongInfoTemplet("当前“基础数据”工作表中，D1单元格未设置自动筛选");
                        score3_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score3_3_1.getResult());
                        totalScore += score3_3_1.getUserScore();
                        foreach (var wrong in score3_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.11异常!(" + e.Message + ")");
                    }

                    //Excel：表格操作----选中D2:D30区域，设置筛选（3.3.2）
                    try
                    {
                        // The collector looks at the fourth filter column and records the year of
                        // its single date-group item.
                        ScorePoint score3_3_2 = new ScorePoint("3.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, IsD2D30FilterIs2009s, CheckPrs.CheckMode.Equal));
                        score3_3_2.setDescription("“基础数据”工作表中，D2:D30区域应仅显示“2009”年的数据");
                        score3_3_2.setSolution("");
                        score3_3_2.setTotalScore(0.5);
                        score3_3_2.setWrongInfoTemplet("当前“基础数据”工作表中，D2:D30区域未设置仅显示“2009”年的数据");
                        score3_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score3_3_2.getResult());
                        totalScore += score3_3_2.getUserScore();
                        foreach (var wrong in score3_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.11异常!(" + e.Message + ")");
                    }

                    //Excel：表格操作----插入--图表--堆积折线图（4.1.1）
                    try
                    {
                        // IsChartLineStackedSheetMonth replaces the JObject it is given with the
                        // one GetChartType returns for 上月数据.
                        ScorePoint score4_1_1 = new ScorePoint("4.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, IsChartLineStackedSheetMonth, CheckPrs.CheckMode.Equal));
                        score4_1_1.setDescription("“上月数据”工作表中，图表类型应为堆积折线图");
                        score4_1_1.setSolution("同上");
                        score4_1_1.setTotalScore(1.0);
                        score4_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score4_1_1.setWrongInfoTemplet("当前“上月数据”工作表中未创建堆积折线图");
                        data.Add(score4_1_1.getResult());
                        totalScore += score4_1_1.getUserScore();
                        foreach (var wrong in score4_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }

                    //Excel：表格操作----图表标题文字设置加粗（4.1.2）
                    try
                    {
                        // This point and the three after it read only the first chart part of the
                        // drawing on 上月数据. A chart held in another chart part is not looked at.
                        ScorePoint score4_1_2 = new ScorePoint("4.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, IsChartMonthTitleBold, CheckPrs.CheckMode.Equal));
                        score4_1_2.setDescription("“上月数据”工作表中，图表标题应设置加粗");
                        score4_1_2.setSolution("同上");
                        score4_1_2.setTotalScore(0.5);
                        score4_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); ;
                        score4_1_2.setWrongInfoTemplet("当前“上月数据”工作表中，图表标题未设置加粗");
                        data.Add(score4_1_2.getResult());
                        totalScore += score4_1_2.getUserScore();
                        foreach (var wrong in score4_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }

                    //Excel：表格操作----图表区填充颜色设置(4.2.1)
                    try
                    {
                        // The chart area is the chart space's own shape properties, not the plot
                        // area. A fill applied only to the plot area does not count here.
                        ScorePoint score4_2_1 = new ScorePoint("4.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, IsAreaMonthFillThemeColor, CheckPrs.CheckMode.Equal));
                        score4_2_1.setDescription("“上月数据”工作表中，图表填充颜色应为灰色-25%，背景2");
                        score4_2_1.setSolution("同上");
                        score4_2_1.setTotalScore(1.0);
                        score4_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score4_2_1.setWrongInfoTemplet("当前“上月数据”工作表中,图表填充颜色设置错误");
                        data.Add(score4_2_1.getResult());
                        totalScore += score4_2_1.getUserScore();
                        foreach (var wrong in score4_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }

                    //Excel：表格操作----图表区文字设置（4.2.2）
                    try
                    {
                        // "Horizontal" means the first category axis of the plot area. A chart
                        // whose horizontal axis is a date axis has no category axis and yields an
                        // empty result.
                        ScorePoint score4_2_2 = new ScorePoint("4.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, IsChartMonthAxisHorizontalFillThemeColor, CheckPrs.CheckMode.Equal));
                        score4_2_2.setDescription("“上月数据”工作表中，图表水平轴的文本颜色应为巧克力黄，着色2");
                        score4_2_2.setSolution("同上");
                        score4_2_2.setTotalScore(0.5);
                        score4_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score4_2_2.setWrongInfoTemplet("当前“上月数据”工作表中,图表水平轴的文本颜色设置错误");
                        data.Add(score4_2_2.getResult());
                        totalScore += score4_2_2.getUserScore();
                        foreach (var wrong in score4_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }

                    //Excel：表格操作----图表区文字设置（4.2.3）
                    try
                    {
                        // "Vertical" means the first value axis of the plot area. Any further
                        // value axis is ignored.
                        ScorePoint score4_2_3 = new ScorePoint("4.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, IsChartMonthAxisVertFillThemeColor, CheckPrs.CheckMode.Equal));
                        score4_2_3.setDescription("“上月数据”工作表中，图表垂直轴的文本颜色应为橙色，着色4，深色25%");
                        score4_2_3.setSolution("同上");
                        score4_2_3.setTotalScore(0.5);
                        score4_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score4_2_3.setWrongInfoTemplet("当前“上月数据”工作表中,图表垂直轴的文本颜色设置错误");
                        data.Add(score4_2_3.getResult());
                        totalScore += score4_2_3.getUserScore();
                        foreach (var wrong in score4_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }

                    //Excel：表格操作----图例位置设置---展开「图例选项」--通过「图例位置」单选框请按要求进行设置--「靠上」（4.3）
                    try
                    {
                        // The 1 is passed through to CheckChartLegendPosition as given, alongside
                        // the sheet 上月数据.
                        ScorePoint score4_3 = new ScorePoint("4.3", CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc, "上月数据", 1));
                        score4_3.setDescription("“上月数据”工作表中，图表中的图例应显示在顶部");
                        score4_3.setSolution("");
                        score4_3.setTotalScore(0.5);
                        score4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score4_3.setWrongInfoTemplet("当前“上月数据”工作表中图表图例未设置为图表顶部");
                        data.Add(score4_3.getResult());
                        totalScore += score4_3.getUserScore();
                        foreach (var wrong in score4_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常(" + e.Message + ")");
                    }



                    //Excel：表格操作----在A列之前插入一列（5.1.1）
                    try
                    {
                        // Inserting a column is detected indirectly. B2 of 上月数据 is checked in
                        // Equal mode, which matches the answer only once the content of the
                        // original column A has moved into column B.
                        ScorePoint score5_1_1 = new ScorePoint("5.1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "上月数据", "B2", CheckPrs.CheckMode.Equal, true));
                        score5_1_1.setDescription("“上月数据”工作表中，应在A列之前插入一列");
                        score5_1_1.setSolution("同上");
                        score5_1_1.setTotalScore(0.5);
                        score5_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score5_1_1.setWrongInfoTemplet("当前“上月数据”工作表中，未在A列之前插入一列");
                        data.Add(score5_1_1.getResult());
                        totalScore += score5_1_1.getUserScore();
                        foreach (var wrong in score5_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.1异常(" + e.Message + ")");
                    }

                    //Excel：表格操作----在A3:A28区域填充内容（5.1.2）
                    try
                    {
                        // The whole range A3:A28 goes into one CheckCellText call, so all 26 cells
                        // are judged together as a single point.
                        ScorePoint score5_1_2 = new ScorePoint("5.1.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "上月数据", "A3:A28", CheckPrs.CheckMode.Equal, true));
                        score5_1_2.setDescription("“上月数据”工作表中，A3:A28区域应依次填充1、2、3...");
                        score5_1_2.setSolution("同上");
                        score5_1_2.setTotalScore(0.5);
                        score5_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score5_1_2.setWrongInfoTemplet("当前“上月数据”工作表中，未在A3:A28区域应依次填充1、2、3...");
                        data.Add(score5_1_2.getResult());
                        totalScore += score5_1_2.getUserScore();
                        foreach (var wrong in score5_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.2异常(" + e.Message + ")");
                    }

                    //Excel：表格操作----通过「表数据的来源」项目框选A2:D29单元格区域--确定（5.2.1）
                    try
                    {
                        // The collector accepts the table range A2:D28 or A2:D29, although the
                        // description names only $A$2:$D$28.
                        ScorePoint score5_2_1 = new ScorePoint("5.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, IsA2D28SetATable, CheckPrs.CheckMode.Equal));
                        score5_2_1.setDescription("“上月数据”工作表中，应“调整表格大小”，表区域设置为“$A$2:$D$28”");
                        score5_2_1.setSolution("");
                        score5_2_1.setTotalScore(1.0);
                        score5_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score5_2_1.setWrongInfoTemplet("当前“上月数据”工作表中，表区域设置错误");
                        data.Add(score5_2_1.getResult());
                        totalScore += score5_2_1.getUserScore();
                        foreach (var wrong in score5_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
                    }
                    //Excel：表格操作----A2单元格输入ID
                    try
                    {
                        // A2 is checked by itself in Equal mode. This is separate from the
                        // table-range check made by point 5.2.1.
                        ScorePoint score5_2_2 = new ScorePoint("5.2.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "上月数据", "A2", CheckPrs.CheckMode.Equal, true));
                        score5_2_2.setDescription("“上月数据”工作表中，A2单元格中应存在文字“ID”");
                        score5_2_2.setSolution("同上");
                        score5_2_2.setTotalScore(0.5);
                        score5_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score5_2_2.setWrongInfoTemplet("当前“上月数据”工作表中，A2单元格内容设置错误");
                        data.Add(score5_2_2.getResult());
                        totalScore += score5_2_2.getUserScore();
                        foreach (var wrong in score5_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.2异常(" + e.Message + ")");
                    }

                    //Excel：表格操作----选中D2:D29区域，设置筛选（5.3.1）
                    try
                    {
                        // The collector looks in the first table's own AutoFilter before the
                        // sheet-level one, because filtering inside a table stores the filter in
                        // the table part.
                        ScorePoint score5_3_1 = new ScorePoint("5.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, IsD2D29FilterMean, CheckPrs.CheckMode.Equal));
                        score5_3_1.setDescription("“上月数据”工作表中，D2:D28区域应显示高于平均值的数据");
                        score5_3_1.setSolution("");
                        score5_3_1.setTotalScore(1.0);
                        score5_3_1.setWrongInfoTemplet("当前“上月数据”工作表中，D2:D28区域未设置仅显示高于平均值的数据");
                        score5_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score5_3_1.getResult());
                        totalScore += score5_3_1.getUserScore();
                        foreach (var wrong in score5_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.11异常!(" + e.Message + ")");
                    }

                    //Excel：表格操作----工作表的页面设置--打印区域——选定区域--标记（6.1）
                    try
                    {
                        // _xlnm.Print_Area is Excel's built-in defined name for a print area.
                        // Matching its sheet and range against the answer is left to
                        // CheckDefinedName.
                        ScorePoint score6_1 = new ScorePoint("6.1", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "_xlnm.Print_Area"));
                        score6_1.setDescription("“上月数据”工作表中，打印区域应设置为A2:D28区域");
                        score6_1.setSolution("");
                        score6_1.setTotalScore(1.0);
                        score6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score6_1.setWrongInfoTemplet("当前未将“上月数据”工作表中的A2:D28区域设置为打印区域");
                        data.Add(score6_1.getResult());
                        totalScore += score6_1.getUserScore();
                        foreach (var wrong in score6_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("6.1评分点异常" + e.Message);
                    }

                    //Excel：表格操作----页边距按要求进行设置---上边距--输入数值--确定（6.2.1）
                    try
                    {
                        // Of the six flags, only the third is set, while point 6.2.2 sets only the
                        // fourth. Each call thus asks CheckPageMargin about a single margin.
                        ScorePoint score6_2_1 = new ScorePoint("6.2.1", CheckPrs.CheckPageMargin(ref user_doc, ref answer_doc, "上月数据",
                            false, false, true, false, false, false));
                        score6_2_1.setDescription("“上月数据”工作表中，上边距应为2厘米");
                        score6_2_1.setSolution("");
                        score6_2_1.setTotalScore(1.0);
                        score6_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score6_2_1.setWrongInfoTemplet("当前“上月数据”工作表中，上边距设置错误");
                        data.Add(score6_2_1.getResult());
                        totalScore += score6_2_1.getUserScore();
                        foreach (var wrong in score6_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点13.6异常(" + e.Message + ")");
                    }

                    //Excel：表格操作----页边距按要求进行设置---下边距--输入数值--确定（6.2.2）
                    try
                    {
                        // Same call as point 6.2.1 except that the fourth flag is the only one
                        // set.
                        ScorePoint score6_2_2 = new ScorePoint("6.2.2", CheckPrs.CheckPageMargin(ref user_doc, ref answer_doc, "上月数据",
                            false, false, false, true, false, false));
                        score6_2_2.setDescription("“上月数据”工作表中，下边距应为5厘米");
                        score6_2_2.setSolution("");
                        score6_2_2.setTotalScore(1.0);
                        score6_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score6_2_2.setWrongInfoTemplet("当前“上月数据”工作表中，下边距设置错误");
                        data.Add(score6_2_2.getResult());
                        totalScore += score6_2_2.getUserScore();
                        foreach (var wrong in score6_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点13.6异常(" + e.Message + ")");
                    }

                    // The answer workbook is closed only after the last point has run. Closing it
                    // earlier would leave the remaining checks reading a closed document.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // This runs whether or not the answer workbook opened, so the user workbook is
                // released on both paths.
                user_doc.Close();
                user_doc = null;
            }
            #endregion
            #region 返回评分结果
            // The optional keys are added only when they have content. A consumer must treat
            // "data", "OpenDocErrors" and "WrongInfo" as possibly absent.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score, Count and Style are always present. Count is the number of entries in data,
            // not the number of points attempted, so a point that threw before data.Add is not
            // counted.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);   //给出本题评分点总数
            results.Add("Style", "Table");
            #endregion
            return results;
        }

        /*--------------以下为代码区--------------*/

        //以下调用函数

        /// <summary>
        /// “基础数据”工作表中，A1:G1区域各单元格的填充颜色
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        private void GetCellsFillThemeColor(ref SpreadsheetDocument doc, ref JObject values)
        {
            // Builds one string per cell. It starts as "none", then the foreground and background
            // Rgb, Theme and Tint are appended in that order. For example, a foreground with Theme
            // 0 and Tint -0.05 gives "none0-0.05". The "none" prefix stays even when colours
            // follow it.
            Worksheet worksheet = Common.GetWorksheet(ref doc, "基础数据");
            if (worksheet == null) return;
            // The cell references come from expanding "A1:G1", so each of the seven cells gets one
            // key unless the method returns early.
            foreach (string cellRef in Common.GetCellReferences("A1:G1"))
            {
                // Stays "none" for a cell that is absent or has no style index. That is the only
                // value an unstyled cell can get.
                string fillInfo = "none";
                Cell cell = Common.GetCell(ref worksheet, cellRef);
                if (cell != null && cell.StyleIndex != null)
                {
                    // StyleIndex is a zero-based position in the stylesheet's cellXfs list, so
                    // ElementAt picks the cell's format. The format's FillId is in turn a
                    // zero-based position in the fills list.
                    int styleIndex = int.Parse(cell.StyleIndex.ToString());
                    Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                    int fillId = int.Parse(stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex).FillId.ToString());
                    // This return and the PatternFill one below leave the whole method, not just
                    // the current cell. Cells after the current one then get no key at all.
                    if (stylesheet.Fills == null) return;
                    Fill fill = stylesheet.Fills.Elements<Fill>().ElementAt(fillId);
                    if (fill.PatternFill == null) return;
                    if (fill.PatternFill.ForegroundColor != null)
                    {
                        if (fill.PatternFill.ForegroundColor.Rgb != null)
                            fillInfo += fill.PatternFill.ForegroundColor.Rgb.ToString();
                        if (fill.PatternFill.ForegroundColor.Theme != null)
                            fillInfo += fill.PatternFill.ForegroundColor.Theme.ToString();
                        if (fill.PatternFill.ForegroundColor.Tint != null)
                            fillInfo += fill.PatternFill.ForegroundColor.Tint.ToString();
                    }
                    if (fill.PatternFill.BackgroundColor != null)
                    {
                        if (fill.PatternFill.BackgroundColor.Rgb != null)
                            fillInfo += fill.PatternFill.BackgroundColor.Rgb.ToString();
                        if (fill.PatternFill.BackgroundColor.Theme != null)
                            fillInfo += fill.PatternFill.BackgroundColor.Theme.ToString();
                        if (fill.PatternFill.BackgroundColor.Tint != null)
                            fillInfo += fill.PatternFill.BackgroundColor.Tint.ToString();
                    }
                }
                // JObject.Add throws on a repeated key. Each reference occurs once in the expanded
                // range, so each is added once.
                values.Add(cellRef, fillInfo);
            }
        }

        /// <summary>
        /// “基础数据”工作表中，A1:G1区域的外侧框线
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        private void GetCellsBorders(ref SpreadsheetDocument doc, ref JObject values)
        {
            // With no 基础数据 sheet, the JObject stays empty.
            Worksheet worksheet = Common.GetWorksheet(ref doc, "基础数据");
            if (worksheet == null) return;
            // Keys join the cell reference and the edge, such as "A1left", "C1top" or "G1right",
            // and each is true when that edge has a style. When every cell has a border entry, A1
            // and G1 give three keys and B1 to F1 give two each, 16 in all.
            foreach (string cellRef in Common.GetCellReferences("A1:G1"))
            {
                Cell cell = Common.GetCell(ref worksheet, cellRef);
                if (cell != null && cell.StyleIndex != null)
                {
                    // The same zero-based lookup as for fills: StyleIndex picks the cellXfs entry,
                    // whose BorderId then picks the borders entry.
                    int styleIndex = int.Parse(cell.StyleIndex.ToString());
                    Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                    CellFormat cellFormat = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex);
                    // A format without a BorderId is recorded as "noBorder" under the bare cell
                    // reference, the same as a cell without a style.
                    if (cellFormat.BorderId != null)
                    {
                        // ElementAt throws when BorderId is past the end of the borders list
                        // rather than returning null. The null test below covers only a null
                        // element.
                        Border border = stylesheet.Borders.Elements<Border>().ElementAt(int.Parse(cellFormat.BorderId.Value.ToString()));
                        if (border != null)
                        {
                            //左侧框线只检查A1
                            if (Common.isInRangess("A1", cellRef))
                            {
                                // Style?.Value.ToString() is null only when the edge has no style.
                                // The stored flag therefore says whether the edge is drawn at all,
                                // not which line style it uses.
                                values.Add(cellRef + "left", border.LeftBorder?.Style?.Value.ToString() != null);
                            }
                            //上下框线检查A1:G1
                            if (Common.isInRangess("A1:G1", cellRef))
                            {
                                // Every cell of A1:G1 passes this range test, so top and bottom
                                // are recorded for all seven cells.
                                values.Add(cellRef + "top", border.TopBorder?.Style?.Value.ToString() != null);
                                values.Add(cellRef + "bottom", border.BottomBorder?.Style?.Value.ToString() != null);
                            }
                            //右侧框线只检查G1
                            if (Common.isInRangess("G1", cellRef))
                            {
                                // Only G1 reports a right edge. The right edges of A1 to F1 are
                                // the inner lines and are left out.
                                values.Add(cellRef + "right", border.RightBorder?.Style?.Value.ToString() != null);
                            }
                        }
                    }
                    else
                    {
                        values.Add(cellRef, "noBorder");
                    }
                }
                else
                {
                    values.Add(cellRef, "noBorder");
                }
            }
        }

        /// <summary>
        /// “基础数据”工作表中，G2:G30区域为保留1位小数并使用千位分隔符的数值格式
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        private void GetCellsNumberingFormatCode(ref SpreadsheetDocument doc, ref JObject values)
        {
            // GetPrs returns one format code per cell of G2:G30. A code passes when it contains
            // "0.0" and "#,##0" but not "0.00". So "#,##0.0" passes, "#,##0.00" fails on its
            // second decimal, and "0.0" fails for lacking the thousands separator.
            foreach (KeyValuePair<string, JToken> one in GetPrs.GetCellsNumberingFormatCode(ref doc, "基础数据", new string[] { "G2:G30" }))
            {
                string formatCode = one.Value.ToString();
                if (formatCode.Contains("0.0") && !formatCode.Contains("0.00") && formatCode.Contains("#,##0"))
                {
                    // Failing cells are simply left out, so the JObject lists only the passing
                    // cells.
                    values.Add(one.Key, true);
                }
            }
        }

        /// <summary>
        /// “基础数据”工作表中，B2:B30区域内容为“昆山科技开发公司”的条件格式及字体颜色
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        private void GetB2B30Conditional_1(ref SpreadsheetDocument doc, ref JObject values)
        {
            // With no 基础数据 sheet, both the regular search and the extension-list search are
            // skipped.
            Worksheet worksheet = Common.GetWorksheet(ref doc, "基础数据");
            if (worksheet != null)
            {
                // Picks the first block whose sqref text contains "B2:B30". The match is by
                // substring, so a block covering "B2:B30 D2:D5" also qualifies.
                ConditionalFormatting conditional = worksheet.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString().Contains("B2:B30")).FirstOrDefault();
                if (conditional != null)
                {
                    IEnumerable<ConditionalFormattingRule> rules = conditional.Elements<ConditionalFormattingRule>();
                    if (rules.Any())
                    {
                        int priority = int.Parse(rules.First().Priority.ToString());
                        // Holds the first rule that matches. The breaks below stop at that rule,
                        // so the "for" key is added only once; a second JObject.Add with the same
                        // key would throw.
                        ConditionalFormattingRule matched = null;
                        foreach (ConditionalFormattingRule rule in rules)
                        {
                            //文本包含
                            if (rule.Type != null && rule.Type.ToString() == "containsText" && rule.Text != null && rule.Text.ToString() == "昆山科技开发公司" && rule.Operator != null && (rule.Operator.ToString() == "containsText" || rule.Operator.ToString() == "between") && rule.Elements<Formula>().Any())
                            {
                                // Text-contains form: the rule's text must equal the company name
                                // exactly, the operator may be containsText or between, and one of
                                // the rule's formulas must also contain the name.
                                for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                                {
                                    if (rule.Elements<Formula>().ElementAt(i).Text.Contains("昆山科技开发公司"))
                                    {
                                        values.Add("for", true);
                                        matched = rule;
                                        break;
                                    }
                                }
                            }
                            // Each rule is tried against the three accepted forms in turn, and the
                            // first match ends the rule loop.
                            if (matched != null) break;

                            //单元格值等于
                            if (rule.Type != null && rule.Type.ToString() == "cellIs" && rule.Operator != null && rule.Operator.ToString() == "equal" && rule.Elements<Formula>().Any())
                            {
                                // Cell-equals form: a formula holding "$" is treated as a cell
                                // reference. For example, "$H$1" is read as H1 and passes when
                                // that cell holds the company name. A formula without "$" passes
                                // when it contains the name literally.
                                for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                                {
                                    string formula = rule.Elements<Formula>().ElementAt(i).Text;
                                    if (formula.Contains("$"))
                                    {
                                        try
                                        {
                                            // An exception while reading the referenced cell is
                                            // swallowed, so a "$" formula that is not a plain
                                            // reference simply fails for this rule.
                                            JObject cellValue = GetPrs.GetCellValue(ref doc, "基础数据", formula.Replace("$", ""), true);
                                            if (cellValue[formula.Replace("$", "")] != null && cellValue[formula.Replace("$", "")].ToString() == "昆山科技开发公司")
                                            {
                                                values.Add("for", true);
                                                matched = rule;
                                                break;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                        // A "$" formula is never given the literal-name test.
                                        // After a match, the break has already left the loop, so
                                        // this continue only runs on a miss.
                                        continue;
                                    }
                                    if (formula.Contains("昆山科技开发公司"))
                                    {
                                        values.Add("for", true);
                                        matched = rule;
                                        break;
                                    }
                                }
                            }
                            if (matched != null) break;

                            //公式
                            if (rule.Type != null && rule.Type.ToString() == "expression" && rule.Elements<Formula>().Any())
                            {
                                // Formula form: only formulas holding "$" are tried. The text is
                                // split on '=' and the first piece with "$" is taken. So
                                // "$B2=$H$1" yields B2, "B2=$H$1" yields H1, and that cell must
                                // hold the company name.
                                for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                                {
                                    string formula = rule.Elements<Formula>().ElementAt(i).Text;
                                    if (formula.Contains("$"))
                                    {
                                        try
                                        {
                                            string cellRef = formula.Split('=').Where(s => s.Contains("$")).FirstOrDefault().Replace("$", "");
                                            JObject cellValue = GetPrs.GetCellValue(ref doc, "基础数据", cellRef, true);
                                            if (cellValue[cellRef] != null && cellValue[cellRef].ToString() == "昆山科技开发公司")
                                            {
                                                values.Add("for", true);
                                                matched = rule;
                                                break;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                            if (matched != null) break;
                        }

                        //读取条件格式的字体颜色
                        if (matched != null && matched.FormatId != null)
                        {
                            // FormatId is a zero-based index into the stylesheet's dxfs list,
                            // which holds the formatting that the rule applies.
                            int formatId = int.Parse(matched.FormatId.ToString());
                            Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                            if (stylesheet.DifferentialFormats != null)
                            {
                                DifferentialFormat format = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);
                                // The first Color anywhere in that differential format is taken.
                                // Its Rgb, Theme and Tint each become a key only when present, so
                                // a theme colour yields colorTheme and possibly colorTint, but no
                                // fontColor.
                                if (format.Descendants<Color>().Any())
                                {
                                    Color color = format.Descendants<Color>().First();
                                    if (color.Rgb != null)
                                        values.Add("fontColor", color.Rgb.ToString());
                                    if (color.Theme != null)
                                        values.Add("colorTheme", color.Theme.ToString());
                                    if (color.Tint != null)
                                        values.Add("colorTint", color.Tint.ToString());
                                }
                            }
                        }
                    }
                }
            }

            //扩展列表中的条件格式
            if (!values.HasValues && worksheet != null && worksheet.Elements<WorksheetExtensionList>().Any())
            {
                // Runs only when the regular conditional formats produced no keys. In that case,
                // the rules stored in the x14 extension list are searched instead.
                WorksheetExtensionList extList = worksheet.Elements<WorksheetExtensionList>().First();
                if (extList != null && extList.Descendants<X14.ConditionalFormattings>().Any())
                {
                    // Only the first x14 conditionalFormattings group is searched. A block in it
                    // qualifies when its inner text, which includes its sqref, contains "B2:B30".
                    X14.ConditionalFormatting conditional14 = extList.Descendants<X14.ConditionalFormattings>().FirstOrDefault().Elements<X14.ConditionalFormatting>().Where(c => c.InnerText.ToString().Contains("B2:B30")).FirstOrDefault();
                    if (conditional14 != null)
                    {
                        IEnumerable<X14.ConditionalFormattingRule> rules14 = conditional14.Elements<X14.ConditionalFormattingRule>();
                        if (rules14.Any())
                        {
                            int priority14 = int.Parse(rules14.First().Priority.ToString());
                            X14.ConditionalFormattingRule matched14 = null;
                            foreach (X14.ConditionalFormattingRule rule in rules14)
                            {
                                // In the extension list, the text-contains form is accepted only
                                // with the between operator. Its formula tests follow the same
                                // "$"-reference and literal-name rules as the cell-equals form
                                // above.
                                if (rule.Type != null && rule.Type.ToString() == "containsText" && rule.Operator != null && rule.Operator.ToString() == "between" && rule.Elements<X.Excel.Formula>().Any())
                                {
                                    for (int i = 0; i < rule.Elements<X.Excel.Formula>().Count(); i++)
                                    {
                                        string formula = rule.Elements<X.Excel.Formula>().ElementAt(i).Text;
                                        if (formula.Contains("$"))
                                        {
                                            try
                                            {
                                                JObject cellValue = GetPrs.GetCellValue(ref doc, "基础数据", formula.Replace("$", ""), true);
                                                if (cellValue[formula.Replace("$", "")] != null && cellValue[formula.Replace("$", "")].ToString() == "昆山科技开发公司")
                                                {
                                                    values.Add("for", true);
                                                    matched14 = rule;
                                                    break;
                                                }
                                            }
                                            catch
                                            {
                                            }
                                            continue;
                                        }
                                        if (formula.Contains("昆山科技开发公司"))
                                        {
                                            values.Add("for", true);
                                            matched14 = rule;
                                            break;
                                        }
                                    }
                                }
                                if (matched14 != null) break;

                                // This lookup of a "$" reference has no try/catch around it. An
                                // exception here propagates to Check and is recorded as an
                                // exception of point 2.2.1.
                                if (rule.Type != null && rule.Type.ToString() == "cellIs" && rule.Operator != null && rule.Operator.ToString() == "equal" && rule.Elements<X.Excel.Formula>().Any())
                                {
                                    for (int i = 0; i < rule.Elements<X.Excel.Formula>().Count(); i++)
                                    {
                                        string formula = rule.Elements<X.Excel.Formula>().ElementAt(i).Text;
                                        if (formula.Contains("$"))
                                        {
                                            JObject cellValue = GetPrs.GetCellValue(ref doc, "基础数据", formula.Replace("$", ""), true);
                                            if (cellValue[formula.Replace("$", "")] != null && cellValue[formula.Replace("$", "")].ToString() == "昆山科技开发公司")
                                            {
                                                values.Add("for", true);
                                                matched14 = rule;
                                                break;
                                            }
                                            continue;
                                        }
                                        if (formula.Contains("昆山科技开发公司"))
                                        {
                                            values.Add("for", true);
                                            matched14 = rule;
                                            break;
                                        }
                                    }
                                }
                                if (matched14 != null) break;
                            }

                            // x14 rules carry their formatting inline, so the colour is read from
                            // the rule's own descendants rather than through a FormatId.
                            if (matched14 != null && matched14.Descendants<Color>().Any())
                            {
                                Color color = matched14.Descendants<Color>().First();
                                if (color.Rgb != null)
                                    values.Add("fontColor", color.Rgb.ToString());
                                if (color.Theme != null)
                                    values.Add("colorTheme", color.Theme.ToString());
                                if (color.Tint != null)
                                    values.Add("colorTint", color.Tint.ToString());
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// “基础数据”工作表中，G32单元格结果为472039或500440
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        private void IsG32ContentValue(ref SpreadsheetDocument doc, ref JObject values)
        {
            //计算结果为472039或500440
            JObject g32_value = GetPrs.GetCellValue(ref doc, "基础数据", "G32", true);
            //确定函数为SUBTOTAL
            JObject g32_formula = GetPrs.GetCellFormula(ref doc, "基础数据", "G32");

            // Both lookups return JObjects keyed by cell reference, so the formula is found under
            // the same key as the value. The value is compared as a string, which means only the
            // exact text of one of the two literals passes.
            foreach (KeyValuePair<string, JToken> one in g32_value)
            {
                if (g32_formula[one.Key] != null && g32_formula[one.Key].ToString().Contains("SUBTOTAL"))
                {
                    //状态转变
                    if (one.Value.ToString() == "472039" || one.Value.ToString() == "500440")
                        values.Add(one.Key, true);
                }
            }
        }


        /// <summary>
        /// “基础数据”工作表中，G33单元格使用COUNTIF函数的计算结果
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        private void IsG33ContentValue(ref SpreadsheetDocument doc, ref JObject values)
        {
            //计算结果
            JObject g33_value = GetPrs.GetCellValue(ref doc, "基础数据", "G33", true);
            //确定函数为COUNTIF
            JObject g33_formula = GetPrs.GetCellFormula(ref doc, "基础数据", "G33");

            // The calculated value itself is stored, so the point depends on it agreeing with the
            // answer workbook's G33 under Equal mode.
            foreach (KeyValuePair<string, JToken> one in g33_value)
            {
                // A COUNTIFS formula also contains "COUNTIF". The inner test below is what
                // excludes it.
                if (g33_formula[one.Key] != null && g33_formula[one.Key].ToString().Contains("COUNTIF"))
                {
                    //状态转变
                    if (!g33_formula[one.Key].ToString().Contains("COUNTIFS"))
                        values.Add(one.Key, one.Value);
                }
            }
        }


        /// <summary>
        /// D1是否设置筛选
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        private void IsD1SetAutoFilter(ref SpreadsheetDocument doc, ref JObject values)
        {
            Worksheet worksheet = Common.GetWorksheet(ref doc, "基础数据");
            if (worksheet == null) return;
            // worksheet.WorksheetPart.Worksheet resolves back to the same worksheet element. Its
            // first AutoFilter child, whatever range it covers, is enough to store D1 as true.
            AutoFilter first = worksheet.WorksheetPart.Worksheet.Elements<AutoFilter>().FirstOrDefault();
            if (first != null)
            {
                values.Add("D1", true);
            }
        }


        /// <summary>
        /// 输入条件的的D2:D30单元格
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        private void IsD2D30FilterIs2009s(ref SpreadsheetDocument doc, ref JObject values)
        {

            Worksheet worksheet = Common.GetWorksheet(ref doc, "基础数据");
            if (worksheet == null)
                return;
            // Only the sheet-level AutoFilter is read here. A filter stored inside a table part is
            // not seen.
            AutoFilter autoFilter = worksheet.WorksheetPart.Worksheet.Elements<AutoFilter>().FirstOrDefault();

            if (autoFilter != null)
            {
                // colId is a zero-based offset from the filter's first column. So 3 is the fourth
                // column, which is column D when the filter starts at column A.
                FilterColumn fc = autoFilter.Elements<FilterColumn>().Where(b => b.ColumnId == 3).FirstOrDefault();

                if (fc != null && fc != null)
                {
                    // Exactly one date-group item is required. Choosing several years or single
                    // dates produces more items, and then nothing is recorded.
                    if (fc.Filters.Elements<DateGroupItem>().Count() == 1)
                    {
                        DateGroupItem dgi = fc.Filters.Elements<DateGroupItem>().FirstOrDefault();

                        if (dgi.Year != null)
                        {
                            // Stored as text, for example "2009". The point therefore depends on
                            // this string matching the one read from the answer workbook.
                            values.Add("year", dgi.Year.Value.ToString());
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Because values is passed by ref, assigning GetChartType's result replaces the caller's
        /// JObject instead of adding keys to it.
        /// </summary>
        private void IsChartLineStackedSheetMonth(ref SpreadsheetDocument doc, ref JObject values)
        {
            // 检查是否存在 堆积折线图 类型
            values = GetPrs.GetChartType(ref doc, "上月数据", 1);
        }

        /// <summary>
        /// Reads the first chart of the drawing on 上月数据. The path names the chain title, txPr, p,
        /// pPr, defRPr and then its b attribute, which is where chart XML keeps the bold flag of
        /// the title's default run.
        /// </summary>
        private void IsChartMonthTitleBold(ref SpreadsheetDocument doc, ref JObject values)
        {
            // 检查图表标题文字是否加粗
            C.Chart mychart = Common.GetWorksheetPart(ref doc, "上月数据")?.DrawingsPart?.ChartParts.FirstOrDefault()?.ChartSpace?.Elements<C.Chart>().FirstOrDefault();
            if (mychart != null)
            {
                Common.GetChildAttributes(mychart, new List<string>() { "title_txPr_p_pPr_defRPr_b" }, ref values);
            }
        }

        /// <summary>
        /// The chart space's direct spPr child describes the chart area. Its solidFill scheme
        /// colour, together with the lumMod and lumOff modifiers, defines a shade of a theme
        /// colour.
        /// </summary>
        private void IsAreaMonthFillThemeColor(ref SpreadsheetDocument doc, ref JObject values)
        {
            // 检查图表区的填充颜色
            C.ShapeProperties chartshappro = Common.GetWorksheetPart(ref doc, "上月数据")?.DrawingsPart?.ChartParts.FirstOrDefault()?.ChartSpace?.Elements<C.ShapeProperties>().FirstOrDefault();
            if (chartshappro != null)
            {
                Common.GetChildAttributes(chartshappro, new List<string>() { "solidFill_schemeClr_val", "solidFill_schemeClr_lumMod_val", "solidFill_schemeClr_lumOff_val" }, ref values);
            }
        }

        /// <summary>
        /// Reads the text colour of the first category axis from its txPr default run properties.
        /// The colour is read as a scheme colour with its lumMod and lumOff values.
        /// </summary>
        private void IsChartMonthAxisHorizontalFillThemeColor(ref SpreadsheetDocument doc, ref JObject values)
        {
            // 检查水平轴文字的填充颜色
            C.PlotArea plotarea = Common.GetWorksheetPart(ref doc, "上月数据")?.DrawingsPart?.ChartParts.FirstOrDefault()?.ChartSpace?.Descendants<C.PlotArea>().FirstOrDefault();
            if (plotarea == null) return;
            if (plotarea.Elements<C.CategoryAxis>().Count() > 0)//类别轴
            {
                Common.GetChildAttributes(plotarea.Elements<C.CategoryAxis>().FirstOrDefault(), new List<string>() { "txPr_p_pPr_defRPr_solidFill_schemeClr_val", "txPr_p_pPr_defRPr_solidFill_schemeClr_lumMod_val", "txPr_p_pPr_defRPr_solidFill_schemeClr_lumOff_val" }, ref values);
            }
        }

        /// <summary>
        /// Uses the same paths as the horizontal-axis reader, but applied to the first value axis
        /// of the plot area.
        /// </summary>
        private void IsChartMonthAxisVertFillThemeColor(ref SpreadsheetDocument doc, ref JObject values)
        {
            // 检查垂直轴文字的填充颜色
            C.PlotArea plotarea = Common.GetWorksheetPart(ref doc, "上月数据")?.DrawingsPart?.ChartParts.FirstOrDefault()?.ChartSpace?.Descendants<C.PlotArea>().FirstOrDefault();
            if (plotarea == null) return;
            if (plotarea.Elements<C.ValueAxis>().Count() > 0)//垂直轴
            {
                Common.GetChildAttributes(plotarea.Elements<C.ValueAxis>().FirstOrDefault(), new List<string>() { "txPr_p_pPr_defRPr_solidFill_schemeClr_val", "txPr_p_pPr_defRPr_solidFill_schemeClr_lumMod_val", "txPr_p_pPr_defRPr_solidFill_schemeClr_lumOff_val" }, ref values);
            }
        }

        /// <summary>
        /// “上月数据”工作表中，A2:D28区域为表区域
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        private void IsA2D28SetATable(ref SpreadsheetDocument doc, ref JObject values)
        {
            //获取表
            JObject tableJb = GetPrs.GetTableNameNoRefer(ref doc, "上月数据");
            // TableReference is compared as text and accepts A2:D28 or A2:D29. Any other range
            // stores false, and a result without that key stores nothing.
            if (tableJb != null)
            {

                //获取区域为A2D29或者A2:D28
                if (tableJb["TableReference"] != null)
                {
                    if ((tableJb["TableReference"]).ToString() == "A2:D28" || (tableJb["TableReference"]).ToString() == "A2:D29")
                    {
                        values.Add("TableReference", true);
                    }
                    else
                        values.Add("TableReference", false);
                }
            }
            else
            {
                // A sheet without a table is recorded as false rather than left empty.
                values.Add("TableReference", false);
            }

        }

        private void IsD2D29FilterMean(ref SpreadsheetDocument doc, ref JObject values)
        {
            WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "上月数据");
            if (worksheetPart == null) return;
            // The AutoFilter of the first table part is preferred, since a filter applied inside a
            // table is stored there. The sheet-level AutoFilter is only the fallback when there is
            // none.
            AutoFilter autoFilter = worksheetPart?.TableDefinitionParts.FirstOrDefault()?.Table?.Descendants<AutoFilter>().FirstOrDefault();

            if (autoFilter == null)
            {
                Worksheet worksheet = Common.GetWorksheet(ref doc, "上月数据");
                if (worksheet == null)
                    return;
                autoFilter = worksheet.WorksheetPart.Worksheet.Elements<AutoFilter>().FirstOrDefault();
            }

            if (autoFilter != null)
            {
                // ColumnId 3 is the fourth column of the filtered range, which is column D for a
                // range starting at column A.
                FilterColumn fc = autoFilter.Elements<FilterColumn>().Where(b => b.ColumnId == 3).FirstOrDefault();
                if (fc != null)
                {
                    // A single DynamicFilter of type AboveAverage is accepted. Calling ToString on
                    // the enum value gives the member name, which is why it is compared with
                    // "AboveAverage".
                    if (fc != null && fc.Elements<DynamicFilter>().Count() == 1)
                    {
                        DynamicFilter df = fc.Elements<DynamicFilter>().FirstOrDefault();

                        if (df.Type != null)
                        {
                            if (df.Type.Value.ToString() == "AboveAverage")
                            {
                                values.Add("Type", true);
                            }
                        }
                    }
                    else if (fc != null && fc.Descendants<CustomFilter>().Count() == 1)
                    {
                        // Otherwise, exactly one CustomFilter is accepted when its operator is
                        // GreaterThan and its value lies strictly between 5141 and 5142. For
                        // example, 5141.5 passes and 5142 fails.
                        CustomFilter cf = fc.Descendants<CustomFilter>().FirstOrDefault();

                        if (cf.Operator != null)
                        {
                            if (cf.Operator.Value.ToString() == "GreaterThan" && double.Parse(cf.Val.ToString()) > 5141 && double.Parse(cf.Val.ToString()) < 5142)
                            {
                                values.Add("Type", true);
                            }
                        }
                    }
                }
            }
        }
    }
}
