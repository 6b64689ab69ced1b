/*
 * Grades a submitted Excel workbook for one spreadsheet exercise by comparing it, point by point,
 * against an answer workbook. Check opens the user document first and the answer document second,
 * and runs thirty scoring blocks in a fixed order only when both are open. Each block wraps a
 * CheckPrs comparison in a ScorePoint that carries its description, solution text, weight,
 * wrong-info template and marking mode. Many blocks hand CheckPrs one of the private getter
 * methods, which read cells, number formats, conditional formats, chart parts or filter criteria
 * from a document into a JObject. Scores, results and messages build up in instance fields and are
 * packed into one JObject after both documents are closed.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;
using DocumentFormat.OpenXml.Spreadsheet;
using System.Linq;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Office2010.Excel;
using ConditionalFormatting = DocumentFormat.OpenXml.Spreadsheet.ConditionalFormatting;
using ConditionalFormattingRule = DocumentFormat.OpenXml.Spreadsheet.ConditionalFormattingRule;
using DataBar = DocumentFormat.OpenXml.Spreadsheet.DataBar;
using Color = DocumentFormat.OpenXml.Spreadsheet.Color;
using Formula = DocumentFormat.OpenXml.Spreadsheet.Formula;
using BackgroundColor = DocumentFormat.OpenXml.Spreadsheet.BackgroundColor;
using PatternFill = DocumentFormat.OpenXml.Spreadsheet.PatternFill;
using Font = DocumentFormat.OpenXml.Spreadsheet.Font;
using Bold = DocumentFormat.OpenXml.Spreadsheet.Bold;
using Italic = DocumentFormat.OpenXml.Spreadsheet.Italic;
using Chart = DocumentFormat.OpenXml.Drawing.Charts.Chart;
using Values = DocumentFormat.OpenXml.Drawing.Charts.Values;
using X14 = DocumentFormat.OpenXml.Office2010.Excel;
using TopBorder = DocumentFormat.OpenXml.Spreadsheet.TopBorder;
using BottomBorder = DocumentFormat.OpenXml.Spreadsheet.BottomBorder;
using LeftBorder = DocumentFormat.OpenXml.Spreadsheet.LeftBorder;
using RightBorder = DocumentFormat.OpenXml.Spreadsheet.RightBorder;
namespace Excel.Questions
{
    /// <summary>
    /// Per-run state lives in fields and is never reset, so an instance serves a single Check call.
    /// A second call would add to the same arrays and then fail, because "Score" and "Style" are
    /// already in results and JObject.Add throws on a property name that is already present.
    /// </summary>
    class question_155011
    {
        /// <summary>
        /// Report returned by Check. It is filled only at the very end, after both documents are
        /// closed. "Score" and "Style" are always present; "data", "OpenDocErrors", "WrongInfo" and
        /// "Count" appear only when their source is non-empty.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Running sum of every ScorePoint's user score, added in block order. The weights given to
        /// setTotalScore add up to 20: 13.2 for the twenty-one 1.x points, 4.1 for the seven 2.x
        /// points and 2.7 for the two 3.x points. It stays 0 when either document fails to open.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// Returns a constant and does no document work, so it reports "available" whatever files
        /// exist.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// One getResult entry for each score point whose block reached data.Add. A block that
        /// throws earlier, for example inside the CheckPrs call, leaves nothing here and shows up
        /// only as a message in wrongInfo.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Collects every string that Common.OpenDoc yields for either document, in the order the
        /// documents are opened: user first, then answer.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Mixes two sources in block order: the wrong-info strings each ScorePoint returns and the
        /// exception messages from the catch blocks, each prefixed with a score-point label.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Each constant goes to Common.OpenDoc as its second argument, next to the caller-supplied
        /// path for the same document. All three hold the same text.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";

        /// <summary>
        /// Filled by Common.OpenDoc through ref and passed by ref into every CheckPrs call. Check
        /// closes them and sets them back to null before it returns, so no open package outlives
        /// the call.
        /// </summary>
        SpreadsheetDocument user_doc, source_doc, answer_doc;

        /// <summary>
        /// Returns the report JObject. If the user document does not open, the answer document is
        /// never attempted and the report holds only the open errors, a Score of 0 and the Style.
        /// Each scoring block has its own try/catch, so one failure does not stop the points after
        /// it. Such a failure can be a getter calling First() on an empty sequence, or an index
        /// past the end of a style list. The exception message goes into wrongInfo and scoring
        /// carries on.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            SharedStrings ss = new SharedStrings();
           
            // OpenDoc reports problems as strings rather than throwing, and leaves the ref
            // document null on failure. That null is what gates the checks below.
            foreach (string openDocError in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(openDocError);
            }
            // Opening the answer file is nested inside this test, so a failed user open leaves
            // answer_doc as it was, null, and the closing of answer_doc below is reached only on
            // this path.
            if (user_doc != null)
            {
                foreach (string openDocError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(openDocError);
                }
                if (answer_doc != null)
                {
                    // Every block below follows the same order. It builds the ScorePoint from a
                    // CheckPrs result, sets its description, solution, weight, template and
                    // marking mode, then appends getResult to data, adds getUserScore to
                    // totalScore and copies each wrong-info string. The getters are read only
                    // after all setters have run. Keep that order when adding or changing a point.
                    try
                    {
                        // Point 1.1, weight 0.5: passes the sheet name to
                        // CheckPrs.CheckSheetExist. Every later 1.x and 2.x block reads this same
                        // sheet. The getters that call Common.GetWorksheet skip their body when it
                        // returns null, so without the sheet they add few or no keys.
                        ScorePoint sp = new ScorePoint("1.1",
                           CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "成绩统计表"));
                        sp.setDescription("“Sheet1”工作表应重命名为“成绩统计表”");
                        sp.setSolution(" ");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表不存在");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        // The catch turns any exception from the block into a text entry. Nothing
                        // is added to data or totalScore for the point, so the report's Count
                        // drops by one.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.2, weight 0.5: asks CheckPrs.CheckCellMerged about the range
                        // A1:G1 on the score sheet in Equal mode.
                        ScorePoint sp = new ScorePoint("1.2",
                            CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "成绩统计表", "A1:G1", CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，A1:G1应合并为一个单元格");
                        sp.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前“成绩统计表”表标题行A1:G1单元格未合并");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }   
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.3, weight 0.5: the get_1_3 delegate is passed with both
                        // documents to CheckPrs.CheckCustomProperties. The getter records the
                        // horizontal alignment of each title cell from A1 to G1, or "none" when
                        // there is none.
                        ScorePoint sp = new ScorePoint("1.3",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, get_1_3, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，A1:G1文字应居中对齐");
                        sp.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前“成绩统计表”表标题行A1:G1单元格未居中对齐");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.4, weight 0.8: compares the text of F3:F32 through
                        // CheckPrs.CheckCellText in Equal mode. The trailing true flag is passed
                        // through as given.
                        ScorePoint sp = new ScorePoint("1.4",
                            CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩统计表", "F3:F32", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“成绩统计表”工作表中，“平均成绩（按百分制计算）”列结果应正确");
                        sp.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        sp.setTotalScore(0.8);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，“平均成绩”列结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.5, weight 0.5: Get_1_5 keeps only the cells of F3:F32 whose
                        // number format code looks like one decimal place.
                        ScorePoint sp = new ScorePoint("1.5",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get_1_5, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，“平均成绩（按百分制计算）”格式应为数值型，保留小数点后1位");
                        sp.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，“平均成绩”列格式设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.6, weight 1.2, the largest among the 1.x points. Get_1_6 records
                        // G3:G32 values only for cells whose formula text contains "IF".
                        ScorePoint sp = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get_1_6, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，应利用IF函数计算“备注”列且结果正确");
                        sp.setSolution("");
                        sp.setTotalScore(1.2);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，“备注”列未利用IF函数或计算结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Points 1.7 to 1.9 read J4, J5 and J6 through Get_1_7, Get_1_8 and
                        // Get_1_9. Each getter keeps the cell value only when the formula contains
                        // "COUNTIF". Each point weighs 0.8.
                        ScorePoint sp = new ScorePoint("1.7",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get_1_7, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，J4单元格应使用COUNTIF函数且结果应为8");
                        sp.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        sp.setTotalScore(0.8);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，J4单元格未使用COUNTIF函数或计算结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.8, weight 0.8: same pattern as 1.7, applied to J5 through
                        // Get_1_8.
                        ScorePoint sp = new ScorePoint("1.8",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get_1_8, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，J5单元格应使用COUNTIF函数且结果应为12");
                        sp.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        sp.setTotalScore(0.8);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，J5单元格未使用COUNTIF函数或计算结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.8异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.9, weight 0.8: same pattern, applied to J6 through Get_1_9.
                        ScorePoint sp = new ScorePoint("1.9",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get_1_9, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，J6单元格应使用COUNTIF函数且结果应为10");
                        sp.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        sp.setTotalScore(0.8);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，J6单元格未使用COUNTIF函数或计算结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.10, weight 0.6: Get_1_10 keeps J7's value when its formula
                        // contains "SUM". The test is a substring match, so a formula such as
                        // SUMIF also passes it.
                        ScorePoint sp = new ScorePoint("1.10",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get_1_10, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，J7单元格应使用SUM函数且结果应为30");
                        sp.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        sp.setTotalScore(0.6);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，J7单元格未使用SUM函数或计算结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Points 1.11 to 1.13, each weight 0.8, read K13, K14 and K15. Their
                        // getters test for "COUNTIF", which is also a substring of "COUNTIFS", so
                        // both function names let the value through.
                        ScorePoint sp = new ScorePoint("1.11",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get_1_11, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，K13单元格应使用COUNTIFS函数且结果应为5");
                        sp.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        sp.setTotalScore(0.8);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，K13单元格未使用COUNTIF函数或计算结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.11异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.12, weight 0.8: K14 through Get_1_12, with the same COUNTIF
                        // substring test.
                        ScorePoint sp = new ScorePoint("1.12",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get_1_12, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，K14单元格应使用COUNTIFS函数且结果应为9");
                        sp.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        sp.setTotalScore(0.8);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，K14单元格未使用COUNTIF函数或计算结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.12异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.13, weight 0.8: K15 through Get_1_13, with the same COUNTIF
                        // substring test.
                        ScorePoint sp = new ScorePoint("1.13",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get_1_13, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，K15单元格应使用COUNTIFS函数且结果应为7");
                        sp.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        sp.setTotalScore(0.8);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，K15单元格未使用COUNTIF函数或计算结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }   
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.13异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Points 1.14, 1.16 and 1.18, each weight 0.6, compare the displayed text
                        // of J13, J14 and J15 through CheckCellText. Each is paired with a format
                        // point, 1.15, 1.17 and 1.19, that checks the same cell's percentage
                        // format.
                        ScorePoint sp = new ScorePoint("1.14",
                            CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩统计表", "J13", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“成绩统计表”工作表中，J13单元格结果应正确");
                        sp.setSolution("");
                        sp.setTotalScore(0.6);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，J13单元格值错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.14异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.15, weight 0.3: Get_1_15 marks J13 true only when its format
                        // code contains "%" and "0.00" but not "0.000".
                        ScorePoint sp = new ScorePoint("1.15",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get_1_15, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，J13单元格数据格式应为百分比型，保留小数点后2位");
                        sp.setSolution("");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，J13单元格格式错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.15异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.16, weight 0.6: the J14 text comparison.
                        ScorePoint sp = new ScorePoint("1.16",
                            CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩统计表", "J14", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“成绩统计表”工作表中，J14单元格结果应正确");
                        sp.setSolution("");
                        sp.setTotalScore(0.6);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，J14单元格值错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.14异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.17, weight 0.3: the J14 percentage-format test through Get_1_17.
                        ScorePoint sp = new ScorePoint("1.17",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get_1_17, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，J14单元格数据格式应为百分比型，保留小数点后2位");
                        sp.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，J14单元格格式错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.15异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.18, weight 0.6: the J15 text comparison.
                        ScorePoint sp = new ScorePoint("1.18",
                            CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "成绩统计表", "J15", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“成绩统计表”工作表中，J15单元格结果应正确");
                        sp.setSolution("");
                        sp.setTotalScore(0.6);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，J15单元格值错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.14异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.19, weight 0.3: the J15 percentage-format test through Get_1_19.
                        ScorePoint sp = new ScorePoint("1.19",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get_1_19, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，J15单元格数据格式应为百分比型，保留小数点后2位");
                        sp.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        sp.setTotalScore(0.3);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，J15单元格格式错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.19异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.20, weight 0.6: get_1_20 reads the sheet-level conditional
                        // format covering F3:F32. It gathers the type, data bar colour and any
                        // linked differential format of the rule with the lowest priority number.
                        ScorePoint sp = new ScorePoint("1.20",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, get_1_20, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，应利用条件格式将F3:F32设置为“紫色，个性色4，淡色40%”数据条");
                        sp.setSolution("");
                        sp.setTotalScore(0.6);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，条件格式设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.19异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 1.21, weight 0.5: Get_1_21 reads the Office 2010 extension copy of
                        // the F3:F32 conditional format. That copy is where the data bar's
                        // gradient setting is kept.
                        ScorePoint sp = new ScorePoint("1.21",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get_1_21, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，F3:F32数据条应为渐变填充");
                        sp.setSolution("");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中，条件格式设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.21异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 2.1, weight 1: Get_2_1 records the first chart's type from
                        // GetPrs.GetChartType and the formula of the first series' values. The
                        // chart index 1 is also what points 2.3, 2.4, 2.5 and 2.7 pass to
                        // CheckPrs.
                        ScorePoint sp = new ScorePoint("2.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get_2_1, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，应存在“三维饼图”，且数据源来自I12:J15数据区域");
                        sp.setSolution("见解析。");
                        sp.setTotalScore(1);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中未插入“三维饼图”或“三维饼图”数据来源错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 2.2, weight 0.5: Get_2_2 copies every key that
                        // GetPrs.GetChartColorStyle returns for the score sheet.
                        ScorePoint sp = new ScorePoint("2.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get_2_2, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，饼图应更改颜色为“彩色/颜色4”");
                        sp.setSolution("见解析。");
                        sp.setTotalScore(0.5);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中未插入“三维饼图”或颜色设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 2.3, weight 0.5: CheckChartTitle on chart 1 of the score sheet in
                        // Equal mode, with the last flag false. From here on, the marking mode is
                        // set before the wrong-info template; both are set before getResult is
                        // read.
                        ScorePoint sp = new ScorePoint("2.3",
                            CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "成绩统计表", 1, CheckPrs.CheckMode.Equal, false));
                        sp.setDescription("“成绩统计表”工作表中，图表标题应为“成绩百分比图”");
                        sp.setSolution("步骤4：选中插入的图表对象，单击“图表工具/布局”选项卡-“标签”组中的“图表标题”按钮，在下拉列表中选择“图表上方”。在文本框中输入图表标题“采购成本分析”。");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中图表标题内容设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.6异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 2.4, weight 0.5: CheckChartTitlePosition on the same chart index
                        // 1.
                        ScorePoint sp = new ScorePoint("2.4",
                            CheckPrs.CheckChartTitlePosition(ref user_doc, ref answer_doc, "成绩统计表", 1, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，图表标题应位于图表上方");
                        sp.setSolution("步骤4：选中插入的图表对象，单击“图表工具/布局”选项卡-“标签”组中的“图表标题”按钮，在下拉列表中选择“图表上方”。在文本框中输入图表标题“采购成本分析”。");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中图表标题位置设置错误，应设置标题位置为“图表上方”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.8异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 2.5, weight 0.5: CheckChartLegendPosition on chart 1.
                        ScorePoint sp = new ScorePoint("2.5",
                            CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc, "成绩统计表", 1, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，图例位置应靠上");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中图例位置应靠上");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Point 2.6, weight 0.5: Get_2_6 inspects data labels, but only when the
                        // plot area holds a 3-D pie chart. Any other chart type leaves the
                        // getter's object empty.
                        ScorePoint sp = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Get_2_6, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩统计表”工作表中，饼图外应显示数据标签");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“成绩统计表”的图表外未添加数据标签。");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 2.7, weight 0.6: CheckChartPosition on chart 1 with four numeric
                        // bounds, 0, 99, 0 and 99, passed through as given.
                        ScorePoint sp = new ScorePoint("2.7",
                            CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc,
                            "成绩统计表", 1, CheckPrs.CheckMode.Equal, 0, 99, 0, 99));
                        sp.setDescription("“成绩统计表”工作表中，饼图应存在“H20:L34”单元格区域内");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.6);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“成绩统计表”工作表中饼图位置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 3.1, weight 0.5: moves to the second sheet. The inserted rows are
                        // judged through the text found in A5:G5 rather than through any row
                        // structure.
                        ScorePoint sp = new ScorePoint("3.1",
                            CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "图书销售统计表", "A5:G5", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("“图书销售统计表”中，应在数据清单前插入四行");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“图书销售统计表”工作表中，未在数据清单前插入四行");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 3.2, weight 2.2, the heaviest single point: get_3_2 combines the
                        // filter data read for the criteria defined name with the text of A1:G3 on
                        // the book sales sheet.
                        ScorePoint sp = new ScorePoint("3.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, get_3_2, CheckPrs.CheckMode.Equal));
                        sp.setDescription("图书销售统计表中，筛选条件应设在A1:G3单元格区域，并进行筛选");
                        sp.setSolution("见解析。");
                        sp.setTotalScore(2.2);
                        sp.setWrongInfoTemplet("当前“图书销售统计表”工作表中筛选条件设置错误或筛选结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }
                }
                // The answer document is closed inside the user_doc branch because that is the
                // only path that can open it. The null-conditional call covers a failed open, and
                // resetting the field drops the reference to the closed package.
                answer_doc?.Close();
                answer_doc = null;
            }
            // The user document closes last, whether scoring ran or not. Both documents are closed
            // before the report is built, so nothing below touches them.
            user_doc?.Close();
            user_doc = null;
            // Optional keys are added only when they have content. A run where the user file fails
            // to open gives a report with just OpenDocErrors, Score and Style.
            if (data.Any())
            {
                results.Add("data", data);
            }
            if (openDocErrors.Count() > 0)
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Count() > 0)
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Count equals the number of score points that reached data.Add. That is 30 when no
            // block threw before that line.
            if (data.Count() > 0)
                results.Add("Count", data.Count());
            // Score and Style are added on every path, so a caller can always read them. Score is
            // 0 when no point ran.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
        /// <summary>
        /// Records one entry per reference in A1:G1, keyed by the cell reference, with the cell
        /// format's horizontal alignment text as its value. A cell that is missing, has no style,
        /// or whose format sets no horizontal alignment is recorded as "none", so the key set is
        /// the same whatever the alignment. If the sheet is missing, no keys are added at all.
        /// </summary>
        void get_1_3(ref SpreadsheetDocument doc, ref JObject values)
        {
            Worksheet worksheet = Common.GetWorksheet(ref doc, "成绩统计表");
            if (worksheet != null)
            {
                // Common.GetCellReferences expands the range string. Each reference it yields gets
                // exactly one values.Add, so duplicated references from the helper would throw on
                // the second Add.
                foreach (string cellReference in Common.GetCellReferences("A1:G1"))
                {
                    string alignment = "none";
                    Cell cell = Common.GetCell(ref worksheet, cellReference);
                    if (cell != null && cell.StyleIndex != null)
                    {
                        // StyleIndex is a zero-based position in the stylesheet's cellXfs list.
                        // For example, a StyleIndex of 3 selects the fourth CellFormat. An index
                        // past the end makes ElementAt throw, and that exception is reported
                        // through the catch around point 1.3.
                        int styleIndex = int.Parse(cell.StyleIndex.ToString());
                        var cellFormat = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex);
                        if (cellFormat != null && cellFormat.Alignment != null && cellFormat.Alignment.Horizontal != null)
                        {
                            alignment = cellFormat.Alignment.Horizontal.ToString();
                        }
                    }
                    values.Add(cellReference, alignment);
                }
            }
        }
        /// <summary>
        /// Adds key = cell reference, value = true for each cell of F3:F32 whose format code
        /// contains "0.0" but not "0.00". Cells that fail are left out rather than set to false.
        /// Examples: "0.0" and "#,##0.0" pass; "0.00" and "General" do not.
        /// </summary>
        void Get_1_5(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject numFms = GetPrs.GetCellsNumberingFormatCode(ref doc, "成绩统计表", "F3:F32");
            foreach (var x in numFms)
            {
                // Plain ordinal substring tests. Any code containing "0.0" without a second
                // trailing zero qualifies, so "0.0%" also passes here.
                if (x.Value.ToString().Contains("0.0") && !x.Value.ToString().Contains("0.00"))
                {
                    values.Add(x.Key, true);
                }
            }
        }
        /// <summary>
        /// Copies the value of each G3:G32 cell whose formula contains "IF". Cells with no formula,
        /// or a formula without that substring, are left out. A correct value typed in by hand
        /// therefore adds no key.
        /// </summary>
        void Get_1_6(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject cellValue = GetPrs.GetCellValue(ref doc, "成绩统计表", "G3:G32", true);
            JObject formulas = GetPrs.GetCellFormula(ref doc, "成绩统计表", "G3:G32");
            foreach (var x in cellValue)
            {
                // The formula lookup is by the same cell reference key that GetCellValue used. The
                // null test skips cells the formula object has no entry for, instead of calling
                // ToString on null.
                if (formulas[x.Key] != null && formulas[x.Key].ToString().Contains("IF"))
                {
                    values.Add(x.Key, x.Value);
                }
            }
        }
        /// <summary>
        /// Keeps J4's value only when the cell has a formula containing "COUNTIF". Otherwise values
        /// stays empty for this point.
        /// </summary>
        void Get_1_7(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject cellValue = GetPrs.GetCellValue(ref doc, "成绩统计表", "J4", true);
            JObject formulas = GetPrs.GetCellFormula(ref doc, "成绩统计表", "J4");
            foreach (var x in cellValue)
            {
                if (formulas[x.Key] != null && formulas[x.Key].ToString().Contains("COUNTIF"))
                {
                    values.Add(x.Key, x.Value);
                }
            }
        }
        /// <summary>
        /// Same value-and-formula test as Get_1_7, applied to J5.
        /// </summary>
        void Get_1_8(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject cellValue = GetPrs.GetCellValue(ref doc, "成绩统计表", "J5", true);
            JObject formulas = GetPrs.GetCellFormula(ref doc, "成绩统计表", "J5");
            foreach (var x in cellValue)
            {
                if (formulas[x.Key] != null && formulas[x.Key].ToString().Contains("COUNTIF"))
                {
                    values.Add(x.Key, x.Value);
                }
            }
        }
        /// <summary>
        /// Same value-and-formula test as Get_1_7, applied to J6.
        /// </summary>
        void Get_1_9(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject cellValue = GetPrs.GetCellValue(ref doc, "成绩统计表", "J6", true);
            JObject formulas = GetPrs.GetCellFormula(ref doc, "成绩统计表", "J6");
            foreach (var x in cellValue)
            {
                if (formulas[x.Key] != null && formulas[x.Key].ToString().Contains("COUNTIF"))
                {
                    values.Add(x.Key, x.Value);
                }
            }
        }
        /// <summary>
        /// Keeps J7's value only when its formula contains "SUM". Because the test is a substring
        /// match, SUM, SUMIF and SUMIFS all pass it.
        /// </summary>
        void Get_1_10(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject cellValue = GetPrs.GetCellValue(ref doc, "成绩统计表", "J7", true);
            JObject formulas = GetPrs.GetCellFormula(ref doc, "成绩统计表", "J7");
            foreach (var x in cellValue)
            {
                if (formulas[x.Key] != null && formulas[x.Key].ToString().Contains("SUM"))
                {
                    values.Add(x.Key, x.Value);
                }
            }
        }
        /// <summary>
        /// Keeps K13's value when its formula contains "COUNTIF". For example,
        /// "=COUNTIFS(B3:B32,...)" contains that text and passes.
        /// </summary>
        void Get_1_11(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject cellValue = GetPrs.GetCellValue(ref doc, "成绩统计表", "K13", true);
            JObject formulas = GetPrs.GetCellFormula(ref doc, "成绩统计表", "K13");
            foreach (var x in cellValue)
            {
                if (formulas[x.Key] != null && formulas[x.Key].ToString().Contains("COUNTIF"))
                {
                    values.Add(x.Key, x.Value);
                }
            }
        }
        /// <summary>
        /// Same COUNTIF substring test as Get_1_11, applied to K14.
        /// </summary>
        void Get_1_12(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject cellValue = GetPrs.GetCellValue(ref doc, "成绩统计表", "K14", true);
            JObject formulas = GetPrs.GetCellFormula(ref doc, "成绩统计表", "K14");
            foreach (var x in cellValue)
            {
                if (formulas[x.Key] != null && formulas[x.Key].ToString().Contains("COUNTIF"))
                {
                    values.Add(x.Key, x.Value);
                }
            }
        }
        /// <summary>
        /// Same COUNTIF substring test as Get_1_11, applied to K15.
        /// </summary>
        void Get_1_13(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject cellValue = GetPrs.GetCellValue(ref doc, "成绩统计表", "K15", true);
            JObject formulas = GetPrs.GetCellFormula(ref doc, "成绩统计表", "K15");
            foreach (var x in cellValue)
            {
                if (formulas[x.Key] != null && formulas[x.Key].ToString().Contains("COUNTIF"))
                {
                    values.Add(x.Key, x.Value);
                }
            }
        }

        /// <summary>
        /// Marks J13 true when its format code looks like a two-decimal percentage. For example,
        /// "0.00%" passes; "0.0%" lacks "0.00" and fails; "0.000%" contains "0.000" and fails.
        /// Failing formats add no key.
        /// </summary>
        void Get_1_15(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject numFms = GetPrs.GetCellsNumberingFormatCode(ref doc, "成绩统计表", "J13");
            foreach (var x in numFms)
            {
                if (x.Value.ToString().Contains("%") && x.Value.ToString().Contains("0.00") && !x.Value.ToString().Contains("0.000"))
                {
                    values.Add(x.Key, true);
                }
            }
        }
        /// <summary>
        /// Same two-decimal percentage test as Get_1_15, applied to J14.
        /// </summary>
        void Get_1_17(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject numFms = GetPrs.GetCellsNumberingFormatCode(ref doc, "成绩统计表", "J14");
            foreach (var x in numFms)
            {
                if (x.Value.ToString().Contains("%") && x.Value.ToString().Contains("0.00") && !x.Value.ToString().Contains("0.000"))
                {
                    values.Add(x.Key, true);
                }
            }
        }
        /// <summary>
        /// Same two-decimal percentage test as Get_1_15, applied to J15.
        /// </summary>
        void Get_1_19(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject numFms = GetPrs.GetCellsNumberingFormatCode(ref doc, "成绩统计表", "J15");
            foreach (var x in numFms)
            {
                if (x.Value.ToString().Contains("%") && x.Value.ToString().Contains("0.00") && !x.Value.ToString().Contains("0.000"))
                {
                    values.Add(x.Key, true);
                }
            }
        }
        /// <summary>
        /// Picks the sheet-level conditional format for F3:F32 and its rule with the lowest
        /// priority number, the rule Excel applies first. Each attribute that rule actually carries
        /// becomes a key. The linked differential format, found through FormatId, adds styling
        /// keys. Missing attributes add nothing, so the key set itself shows what the user set.
        /// </summary>
        void get_1_20(ref SpreadsheetDocument doc, ref JObject values)
        {
            Worksheet worksheet = Common.GetWorksheet(ref doc, "成绩统计表");
            if (worksheet != null)
            {
                // Matches on the text of the sqref list with a substring test. The first element
                // whose text contains "F3:F32" wins, even when the list names further ranges
                // besides this one.
                ConditionalFormatting conditionalFormatting = worksheet.Elements<ConditionalFormatting>().Where(
                    c => c.SequenceOfReferences.ToString().Contains("F3:F32")).FirstOrDefault();
                if (conditionalFormatting != null)
                {
                    IEnumerable<ConditionalFormattingRule> conditionalFormattingRules = conditionalFormatting.Elements<ConditionalFormattingRule>();
                    if (conditionalFormattingRules.Any())
                    {
                        // Finds the smallest priority by parsing each rule's Priority text. For
                        // example, rules with priorities 3, 1 and 2 leave priotity at 1. A rule
                        // without a priority attribute would throw here and be reported through
                        // the catch around point 1.20.
                        int priotity = int.Parse(conditionalFormattingRules.First().Priority.ToString());
                        foreach (ConditionalFormattingRule c in conditionalFormattingRules)
                        {
                            if (int.Parse(c.Priority.ToString()) < priotity)
                            {
                                priotity = int.Parse(c.Priority.ToString());
                            }
                        }
                        // Rules are matched back by comparing priority text. When two rules share
                        // the lowest number, the first in document order is taken. The preceding
                        // loop ensures a match exists, so rule is not null here.
                        ConditionalFormattingRule rule
                            = conditionalFormattingRules.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();


                        if (rule.Type != null)
                        {
                            string type = rule.Type.ToString();
                            values.Add("type", type);

                            // Only the first data bar child and its first colour are read. The
                            // colour is stored as theme text followed directly by tint text with
                            // no separator. For example, theme 7 with tint 0.4 gives "70.4".
                            if (rule.Elements<DataBar>().Any())
                            {
                                DataBar dataBar = rule.Elements<DataBar>().FirstOrDefault();
                                if (dataBar.ShowValue != null)
                                {
                                    values.Add("ShowValue", dataBar.ShowValue.ToString());
                                }
                                if (dataBar.Elements<Color>().Any())
                                {
                                    Color color = dataBar.Elements<Color>().FirstOrDefault();
                                    string color_value = "";
                                    if (color.Theme != null)
                                    {
                                        color_value += color.Theme.ToString();
                                    }
                                    if (color.Tint != null)
                                    {
                                        color_value += color.Tint.ToString();
                                    }
                                    values.Add("databar_color", color_value);
                                }
                            }
                        }
                        // Operator, rank and formulas are recorded only when present. Formulas are
                        // keyed by position as "formula0", "formula1" and so on, in document
                        // order.
                        if (rule.Operator != null)
                        {
                            string operat = rule.Operator.ToString();
                            values.Add("operator", operat);
                        }
                        if (rule.Rank != null)
                        {
                            values.Add("rank", rule.Rank.ToString());
                        }
                        if (rule.Elements<Formula>().Any())
                        {
                            for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                            {
                                string formula = rule.Elements<Formula>().ElementAt(i).Text;
                                values.Add("formula" + i.ToString(), formula);
                            }
                        }
                        // FormatId is a zero-based index into the stylesheet's dxfs list. For
                        // example, FormatId 0 is the first DifferentialFormat. When the rule has
                        // no FormatId, none of the styling keys below are added.
                        if (rule.FormatId != null)
                        {
                            int formatId = int.Parse(rule.FormatId.ToString());
                            Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                            if (stylesheet.DifferentialFormats != null)
                            {
                                // ElementAt throws when FormatId points past the end of the list.
                                // That exception surfaces through the catch block in Check rather
                                // than being handled here.
                                DifferentialFormat differentialFormat = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);
                                if (differentialFormat.Descendants<BackgroundColor>().Any() && differentialFormat.Descendants<BackgroundColor>().First().Rgb != null)
                                {
                                    values.Add("backgroundColor", differentialFormat.Descendants<BackgroundColor>().First().Rgb.ToString());
                                }
                                // Descendants looks at the whole differential format, so the first
                                // Color may sit under the font or under the fill, whichever comes
                                // first in the XML.
                                if (differentialFormat.Descendants<Color>().Any())
                                {
                                    Color color = differentialFormat.Descendants<Color>().First();
                                    if (color.Rgb != null)
                                    {
                                        values.Add("fontColor", color.Rgb.ToString());
                                    }
                                    if (color.Theme != null)
                                    {
                                        values.Add("colorTheme", color.Theme.ToString());
                                    }
                                }
                                if (differentialFormat.Descendants<Bold>().Any())
                                {
                                    Bold bold = differentialFormat.Descendants<Bold>().First();
                                    if (bold.Val != null)
                                    {
                                        values.Add("bold", bold.Val.ToString());
                                    }
                                }

                                if (differentialFormat.Descendants<Italic>().Any())
                                {
                                    Italic italic = differentialFormat.Descendants<Italic>().First();
                                    if (italic.Val != null)
                                    {
                                        values.Add("italic", italic.Val.ToString());
                                    }
                                }
                                if (differentialFormat.Descendants<PatternFill>().Any())
                                {
                                    PatternFill patternFill = differentialFormat.Descendants<PatternFill>().First();
                                    if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Rgb != null)
                                    {
                                        values.Add("patternFill_Rgb", patternFill.BackgroundColor.Rgb.ToString());
                                    }
                                    if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Theme != null)
                                    {
                                        values.Add("patternFill_Theme", patternFill.BackgroundColor.Theme.ToString());
                                    }
                                    if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Tint != null)
                                    {
                                        var tint = patternFill.BackgroundColor.Tint;
                                        // The tint is rounded to two places so that long stored
                                        // fractions compare as short numbers. For example,
                                        // 0.39997558519241921 becomes 0.4 and -0.249977111117893
                                        // becomes -0.25.
                                        values.Add("patternFill_Tint", Math.Round(double.Parse(tint), 2));
                                    }
                                }
                                // Each border side present in the differential format is recorded
                                // either with its style text or with false. The false case marks
                                // an element that exists but has no style attribute, which is
                                // different from the key being absent altogether.
                                if (differentialFormat.Descendants<TopBorder>().Any())
                                {
                                    TopBorder topBorder = differentialFormat.Descendants<TopBorder>().First();
                                    if (topBorder != null && topBorder.Style != null)
                                    {
                                        values.Add("TopBorder style", topBorder.Style.ToString());
                                    }
                                    else
                                    {
                                        values.Add("TopBorder style", false);
                                    }
                                }
                                if (differentialFormat.Descendants<BottomBorder>().Any())
                                {
                                    BottomBorder bottomBorder = differentialFormat.Descendants<BottomBorder>().First();
                                    if (bottomBorder != null && bottomBorder.Style != null)
                                    {
                                        values.Add("BottomBorder style", bottomBorder.Style.ToString());
                                    }
                                    else
                                    {
                                        values.Add("BottomBorder style", false);
                                    }
                                }
                                if (differentialFormat.Descendants<LeftBorder>().Any())
                                {
                                    LeftBorder leftBorder = differentialFormat.Descendants<LeftBorder>().First();
                                    if (leftBorder != null && leftBorder.Style != null)
                                    {
                                        values.Add("LeftBorder style", leftBorder.Style.ToString());
                                    }
                                    else
                                    {
                                        values.Add("LeftBorder style", false);
                                    }
                                }
                                if (differentialFormat.Descendants<RightBorder>().Any())
                                {
                                    RightBorder rightBorder = differentialFormat.Descendants<RightBorder>().First();
                                    if (rightBorder != null && rightBorder.Style != null)
                                    {
                                        values.Add("RightBorder style", rightBorder.Style.ToString());
                                    }
                                    else
                                    {
                                        values.Add("RightBorder style", false);
                                    }
                                }
                                // The font colour is built the same way as the data bar colour:
                                // theme text and then tint text, concatenated with no separator.
                                // The key is added only when the font has a colour element.
                                if (differentialFormat.Descendants<Font>().Any())
                                {
                                    string font_color_value = "";
                                    Font font = differentialFormat.Descendants<Font>().First();
                                    if(font!=null && font.Color!=null)
                                    {
                                        if(font.Color.Theme != null)
                                        {
                                            font_color_value += font.Color.Theme.ToString();
                                        }
                                        if(font.Color.Tint != null)
                                        {
                                            font_color_value += font.Color.Tint.ToString();
                                        }
                                        values.Add("font color", font_color_value);
                                    }
                                }
                            }
                        }


                    }
                }
            }
        }
        /// <summary>
        /// Reads the Office 2010 extension block in the worksheet's extension list, where the
        /// extended conditional formats live. It records the first rule's type, its data bar
        /// ShowValue, an "Ungrad" flag and the data bar colour. Without an extension list, or
        /// without an entry covering F3:F32, values stays empty.
        /// </summary>
        void Get_1_21(ref SpreadsheetDocument doc, ref JObject values)
        {
            Worksheet worksheet = Common.GetWorksheet(ref doc, "成绩统计表");
            if (worksheet != null)
            {
                WorksheetExtensionList worksheetExtensionList = worksheet.Elements<WorksheetExtensionList>().FirstOrDefault();
                if (worksheetExtensionList != null && worksheetExtensionList.Descendants<ConditionalFormattings>().Any())
                {
                    // Matches on the concatenated inner text of each extended conditional format.
                    // That text includes its sqref child, so a substring containing "F3:F32"
                    // selects the entry. Only the first ConditionalFormattings container in the
                    // extension list is searched.
                    X14.ConditionalFormatting conditionalFormatting = worksheetExtensionList.Descendants<ConditionalFormattings>().FirstOrDefault().Elements<X14.ConditionalFormatting>().Where(
                        c =>
                            c.InnerText.ToString().Contains("F3:F32")
                        ).FirstOrDefault();
                    if (conditionalFormatting != null)
                    {
                        IEnumerable<X14.ConditionalFormattingRule> conditionalFormattingRules = conditionalFormatting.Elements<X14.ConditionalFormattingRule>();
                        if (conditionalFormattingRules.Any())
                        {
                            // Takes the rule by position, first in document order, rather than by
                            // priority as get_1_20 does.
                            X14.ConditionalFormattingRule rule = conditionalFormattingRules.ElementAt(0);
                            if (rule.Type != null)
                            {
                                string type = rule.Type.ToString();
                                values.Add("type", type);

                                if (rule.Elements<X14.DataBar>().Any())
                                {
                                    X14.DataBar dataBar = rule.Elements<X14.DataBar>().FirstOrDefault();
                                    if (dataBar.ShowValue != null)
                                    {
                                        values.Add("ShowValue", dataBar.ShowValue.ToString());
                                    }
                                    // "Ungrad" is added only when the gradient attribute is absent
                                    // from the data bar. An explicit gradient value, true or
                                    // false, adds no key.
                                    if (dataBar.Gradient == null)
                                    {
                                        values.Add("Ungrad", true);
                                    }
                                    // Colour handling mirrors get_1_20: the first Color child is
                                    // read, and its theme and tint texts are concatenated into one
                                    // string.
                                    if (dataBar.Elements<Color>().Any())
                                    {
                                        Color color = dataBar.Elements<Color>().FirstOrDefault();
                                        string color_value="";
                                        if (color.Theme != null)
                                        {
                                            color_value += color.Theme.ToString();
                                        }
                                        if (color.Tint != null)
                                        {
                                            color_value += color.Tint.ToString();
                                        }
                                        values.Add("databar_color", color_value);
                                    }
                                }                          
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Stores the first chart's type object under "chartType" whether or not a chart exists.
        /// When the score sheet has a drawings part and chart 1 with a plot area, it adds the
        /// formula text of the first values series. For example, that text could read
        /// "成绩统计表!$J$13:$J$15" if the chart uses J13:J15.
        /// </summary>
        void Get_2_1(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject chartType = GetPrs.GetChartType(ref doc, "成绩统计表", 1);
            values.Add("chartType", chartType);
            Worksheet worksheet = Common.GetWorksheet(ref doc, "成绩统计表");
            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
            {
                ChartPart chartPart = Common.GetChartPart(worksheet, 1);
                if (chartPart != null)
                {
                    // First() assumes the chart space contains a chart element. If it does not,
                    // the exception is caught by the block around point 2.1.
                    Chart chart = chartPart.ChartSpace.Elements<Chart>().First();
                    if (chart.Elements<PlotArea>().Any())
                    {
                        var plotArea = chart.Elements<PlotArea>().First();
                        if (plotArea.Descendants<Values>().Any())
                        {
                            // Only the first Values descendant is read, which is the first series'
                            // values. Its first formula child must exist; values given as literal
                            // numbers with no formula make First() throw.
                            Values values1 = plotArea.Descendants<Values>().First();
                            values.Add("Values", values1.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Formula>().First().InnerText);
                        }
                    }
                }
            }
            if (values == null)
            {
                values.Add("Values", "");
            }
        }
        /// <summary>
        /// Copies every key and value from GetPrs.GetChartColorStyle into values unchanged. Which
        /// keys exist is decided entirely by that helper.
        /// </summary>
        void Get_2_2(ref SpreadsheetDocument doc, ref JObject values)
        {
            var ChartColorStyle = GetPrs.GetChartColorStyle(ref doc, "成绩统计表");
            foreach (var x in ChartColorStyle)
            {
                values.Add(x.Key, x.Value);
            }
        }

        /// <summary>
        /// Works only with chart 1 on the score sheet, and only when it is a 3-D pie chart. From
        /// the first DataLabels element it records the showValue and label-position texts. Then any
        /// DataLabels element in the pie chart that has a ShowValue child sets showValue to "1".
        /// </summary>
        void Get_2_6(ref SpreadsheetDocument doc, ref JObject values)
        {
            ChartPart chartPart = Common.GetChartPart(Common.GetWorksheet(ref doc, "成绩统计表"), 1);
            if (chartPart == null)
            {
                return;
            }
            Chart chart = chartPart.ChartSpace.Elements<Chart>().FirstOrDefault();
            if (chart != null)
            {
                PlotArea plotArea = chart.PlotArea;
                // Only a Pie3DChart is examined. A flat pie or any other chart type leaves values
                // empty, so the comparison for point 2.6 sees no label keys.
                if (plotArea.Elements<Pie3DChart>().Any())
                {
                    OpenXmlElement pieChart = plotArea.Elements<Pie3DChart>().FirstOrDefault();
                    // Descendants returns the first data-labels element found in the pie chart's
                    // subtree, series level or per-point, whichever comes first in the XML.
                    DataLabels _dataLabels = pieChart.Descendants<DataLabels>().FirstOrDefault();
                    if (_dataLabels != null)
                    {
                        if (_dataLabels.Elements<ShowValue>().Any())
                        {
                            values.Add("showValue", _dataLabels.Elements<ShowValue>().First().Val.ToString());
                        }
                        if (_dataLabels.Elements<DataLabelPosition>().Any())
                        {
                            values.Add("dataLabelPos", _dataLabels.Elements<DataLabelPosition>().First().Val.ToString());
                        }
                    }
                    // The indexer assigns rather than adds, so this overwrites or creates
                    // showValue without a duplicate-key error. For example, a series-level showVal
                    // of "0" followed by a point-level element that has a ShowValue child ends as
                    // "1", whatever that child's value is.
                    foreach (var x in pieChart.Descendants<DataLabels>())
                    {
                        if (x.Elements<ShowValue>().Any())
                        {
                            values["showValue"] = "1";
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Collects two kinds of evidence for the advanced-filter point. First come the keys
        /// GetPrs.GetFilterData returns for the "_xlnm.Criteria" defined name, which Excel uses for
        /// an advanced filter's criteria range. Then each criteria token that appears as a whole
        /// cell text somewhere in A1:G3 of the book sales sheet is flagged as true.
        /// </summary>
        void get_3_2(ref SpreadsheetDocument doc, ref JObject values)
        {
            // values.Add throws if a key returned here is added again. The later token flags use
            // the indexer instead, so they can safely overwrite keys with the same name.
            JObject filterData = GetPrs.GetFilterData(ref doc, new List<string> { "_xlnm.Criteria" });
            foreach (var x in filterData)
            {
                values.Add(x.Key, x.Value);
            }
            // Reads every cell in A1:G3 as text, so where each criteria token sits inside the
            // range does not affect the flags, only whether it appears.
            JObject conditionValues = GetPrs.GetCellValue(ref doc, "图书销售统计表", "A1:G3", true);
            // Only the keys of this object are read; the 0 values are placeholders. Each key is a
            // cell text the criteria range is expected to contain.
            JObject conditionValues_1 = new JObject() {
                { "销售数量排名" ,0},
                { "<=30" ,0},
                { "经销部门" ,0},
                { "第1分部" ,0},
                { "第3分部" ,0}
            };

            int less30 = 0;
            // Compares every cell value with every token key by exact string equality. A match
            // sets values[token] to true; tokens never matched add no key. For example, a cell
            // holding "第1分部" marks that token true.
            foreach (var x in conditionValues)
            {
                foreach (var y in conditionValues_1)
                {
                    if (y.ToString() == "<=30")
                    {
                        less30++;
                    }
                    else
                    {
                        if (x.Value.ToString() == y.Key.ToString())
                        {
                            values[y.Key] = true;
                        }
                    }
                }
            }
            if (less30 == 2)
            {
                values["<=30"] = true;
            }
        }

    }
}
