/*
 * Grades one spreadsheet exercise by comparing a user's workbook with an answer workbook, and
 * returns a JSON report. Check opens the user file first and the answer file second. Only when
 * both open does it run thirty scoring points in order: twenty on the sheet "会员信息表", eight on the
 * chart in "按月统计", and two on sorting and filtering in "销售清单". Each point builds a ScorePoint from
 * a CheckPrs comparison of the two documents, stores its result in data, adds its user score to
 * totalScore and copies its wrong-info lines into wrongInfo. Each document that was opened is
 * closed at the end, and the collected fields become the returned JObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Values = DocumentFormat.OpenXml.Drawing.Charts.Values;

namespace Excel.Questions
{
    /// <summary>
    /// Keeps the report pieces in instance fields that Check fills as it goes, so one instance
    /// serves one Check call. A second call would append to the same arrays, and results.Add would
    /// throw on keys such as "Score" that already exist, because JObject.Add rejects a duplicate
    /// property name.
    /// </summary>
    class question_155037
    {
        /// <summary>
        /// Final report object. Keys are added only after every scoring point has run, so nothing
        /// partial is exposed while grading is in progress.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one entry per scoring point that finished without throwing. Its length becomes the
        /// report's "Count", so a point that threw reduces Count as well as the score.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by reference to Common.Open so a workbook that cannot be opened can be recorded
        /// here. It is added to the report under "OpenDocErrors" only when it has at least one
        /// element.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the wrong-info lines of every point, plus one message for each point whose
        /// check threw. A failure in one point therefore never stops the points after it.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that completed. It starts at 0, and 0 is
        /// what gets reported when either workbook fails to open, because no point runs in that
        /// case.
        /// </summary>
        private double totalScore;
        /// <summary>
        /// Handed to Common.Open together with the caller's path for the user workbook. The three
        /// file-name constants all hold the same text.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Document handles filled by reference through Common.Open and passed by reference to
        /// every CheckPrs helper. Check closes each opened handle and sets it to null before
        /// building the report.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns a constant that does not depend on any file or field.
        /// </summary>
        public string Availability()
        {
            return "available"; //"available" 表示可以使用，"unavailable" 表示不可使用
        }
        /// <summary>
        /// Runs the whole grading pass and returns the report. "Score", "Count" and "Style" are
        /// always present. "data", "OpenDocErrors" and "WrongInfo" appear only when they have
        /// content.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The path, the file-name constant and the false flag go to Common.Open. If this call
            // returns false, none of the grading below runs, and the report carries only score 0,
            // count 0, the style and any open errors.
            if(Common.Open(user_file_path, question_155037.user_file, ref user_doc, ref openDocErrors, false))
            {
                // The answer workbook is opened only after the user workbook succeeded. If this
                // open fails, no point is scored, but user_doc is still closed further down
                // because that close sits outside this block.
                if (Common.Open(answer_file_path, question_155037.answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    // Every scoring point has its own try block. A throw adds a message with the
                    // point number to wrongInfo, skips that point's data entry and score, and lets
                    // grading continue with the next point.
                    try
                    {
                        // Compares the text of G1 between the workbooks. Points 1.2 to 1.4 expect
                        // the new headers in D1, E1 and F1, so once three columns are inserted the
                        // age header is pushed from D1 to G1, and that single cell shows whether
                        // the insertion happened.
                        ScorePoint p11 = new ScorePoint("1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "会员信息表", "G1", CheckPrs.CheckMode.Equal, true));
                        p11.setDescription("“会员信息表”工作表中，“年龄”列前应插入3列");
                        p11.setSolution("同上。");
                        p11.setTotalScore(0.5);
                        p11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p11.setWrongInfoTemplet("当前未在“年龄”列前插入3列");
                        // getResult is read only after every setter has run, so whatever
                        // ScorePoint builds from the description, total and template is in place
                        // by then.
                        data.Add(p11.getResult());
                        // The score is added before the wrong-info lines are copied. Both steps
                        // run only if nothing above threw, so data, totalScore and wrongInfo stay
                        // consistent for this point.
                        totalScore += p11.getUserScore();
                        // Wrong-info lines are copied one at a time into the report's single
                        // JArray, so the messages from all points end up in one flat list in point
                        // order.
                        foreach (string item in p11.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message is the point number, then "异常", then the exception text.
                        // Later points wrap the exception text in parentheses, and a few add "!".
                        wrongInfo.Add("评分点1.1异常" + ex.Message);
                    }
                    try
                    {
                        // Together with 1.3 and 1.4, this checks the headers of the three inserted
                        // columns D, E and F, one cell each and half a point per cell, using the
                        // same CheckCellText call as 1.1.
                        ScorePoint p12 = new ScorePoint("1.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "会员信息表", "D1", CheckPrs.CheckMode.Equal, true));
                        p12.setDescription("“会员信息表”工作表中，在D1单元格输入文字“出生年”");
                        p12.setSolution("同上。");
                        p12.setTotalScore(0.5);
                        p12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p12.setWrongInfoTemplet("当前D1单元格内容错误");
                        data.Add(p12.getResult());
                        totalScore += p12.getUserScore();
                        foreach (string item in p12.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常" + ex.Message);
                    }
                    try
                    {
                        // Same single-cell text comparison as 1.2, moved to E1.
                        ScorePoint p13 = new ScorePoint("1.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "会员信息表", "E1", CheckPrs.CheckMode.Equal, true));
                        p13.setDescription("“会员信息表”工作表中，在E1单元格输入文字“出生月”");
                        p13.setSolution("同上。");
                        p13.setTotalScore(0.5);
                        p13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p13.setWrongInfoTemplet("当前E1单元格内容错误");
                        data.Add(p13.getResult());
                        totalScore += p13.getUserScore();
                        foreach (string item in p13.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常" + ex.Message);
                    }
                    try
                    {
                        // Same single-cell text comparison as 1.2, moved to F1.
                        ScorePoint p14 = new ScorePoint("1.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "会员信息表", "F1", CheckPrs.CheckMode.Equal, true));
                        p14.setDescription("“会员信息表”工作表中，在F1单元格输入文字“出生日”");
                        p14.setSolution("同上。");
                        p14.setTotalScore(0.5);
                        p14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p14.setWrongInfoTemplet("当前F1单元格内容错误");
                        data.Add(p14.getResult());
                        totalScore += p14.getUserScore();
                        foreach (string item in p14.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.4异常" + ex.Message);
                    }

                    try
                    {
                        // The callback fills a cell-to-bool map from whichever workbook it is
                        // given. CheckCustomProperties receives both workbooks and
                        // CheckMode.Equal, so the maps produced for the two documents are what it
                        // works on, not a fixed expected value written here.
                        ScorePoint p15 = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // GetCellNumberingFormatCode yields one entry per cell of D2:D30,
                                // keyed by cell, with the cell's format code as the value. The 0
                                // and 12 arguments are passed through unchanged.
                                foreach (var item in GetPrs.GetCellNumberingFormatCode(ref doc, "会员信息表", "D2:D30", 0, 12))
                                {
                                    // The order of the two tests matters, because the second one
                                    // overrides the first. "0" or "#,##0" gives true. "0.00"
                                    // matches both tests and ends false. "General" matches neither
                                    // and leaves that cell out of the map entirely.
                                    if (item.Value.ToString().Contains("0"))
                                    {
                                        values[item.Key] = true;
                                    }
                                    if (item.Value.ToString().Contains("0.0"))
                                    {
                                        values[item.Key] = false;  // 不匹配的单元格
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        p15.setDescription("“会员信息表”工作表中，D列的数字格式应为数值型，小数位数0位");
                        p15.setTotalScore(0.5);
                        p15.setWrongInfoTemplet("当前D列的数字格式未设置正确");
                        p15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p15.getResult());
                        totalScore += p15.getUserScore();
                        foreach (string item in p15.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint p16 = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Same format rule as 1.5, applied to E2:E30: a code containing
                                // "0" is true unless it also contains "0.0".
                                foreach (var item in GetPrs.GetCellNumberingFormatCode(ref doc, "会员信息表", "E2:E30", 0, 12))
                                {
                                    if (item.Value.ToString().Contains("0"))
                                    {
                                        values[item.Key] = true;
                                    }
                                    if (item.Value.ToString().Contains("0.0"))
                                    {
                                        values[item.Key] = false;  // 不匹配的单元格
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        p16.setDescription("“会员信息表”工作表中，E列的数字格式应为数值型，小数位数0位");
                        p16.setTotalScore(0.5);
                        p16.setWrongInfoTemplet("当前E列的数字格式未设置正确");
                        p16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p16.getResult());
                        totalScore += p16.getUserScore();
                        foreach (string item in p16.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.6异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint p17 = new ScorePoint("1.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Same format rule as 1.5 and 1.6, applied to F2:F30.
                                foreach (var item in GetPrs.GetCellNumberingFormatCode(ref doc, "会员信息表", "F2:F30", 0, 12))
                                {
                                    if (item.Value.ToString().Contains("0"))
                                    {
                                        values[item.Key] = true;
                                    }
                                    if (item.Value.ToString().Contains("0.0"))
                                    {
                                        values[item.Key] = false;  // 不匹配的单元格
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        p17.setDescription("“会员信息表”工作表中，F列的数字格式应为数值型，小数位数0位");
                        p17.setTotalScore(0.5);
                        p17.setWrongInfoTemplet("当前F列的数字格式未设置正确");
                        p17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p17.getResult());
                        totalScore += p17.getUserScore();
                        foreach (string item in p17.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.7异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the cell values of D2:D15 between the workbooks. This range is
                        // shorter than the D2:D30 range that 1.5 uses for formats, so rows 16 to
                        // 30 affect only the format point.
                        ScorePoint p18 = new ScorePoint("1.8", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "会员信息表", "D2:D15", CheckPrs.CheckMode.Equal));
                        p18.setDescription("“会员信息表”工作表中，D列数据应计算正确");
                        p18.setSolution("同上。");
                        p18.setTotalScore(1);
                        p18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Unlike the fixed-text templates above, this template contains a {key}
                        // placeholder.
                        p18.setWrongInfoTemplet("当前{key}单元格数据计算错误");
                        data.Add(p18.getResult());
                        totalScore += p18.getUserScore();
                        foreach (string item in p18.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.8异常" + ex.Message);
                    }
                    try
                    {
                        // Same value comparison as 1.8, over E2:E15.
                        ScorePoint p19 = new ScorePoint("1.9", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "会员信息表", "E2:E15", CheckPrs.CheckMode.Equal));
                        p19.setDescription("“会员信息表”工作表中，E列数据应计算正确");
                        p19.setSolution("同上。");
                        p19.setTotalScore(1);
                        p19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p19.setWrongInfoTemplet("当前{key}单元格数据计算错误");
                        data.Add(p19.getResult());
                        totalScore += p19.getUserScore();
                        foreach (string item in p19.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.9异常" + ex.Message);
                    }
                    try
                    {
                        // Column F is compared with CheckCellContent, while columns D and E in 1.8
                        // and 1.9 use CheckCellValue.
                        ScorePoint p110 = new ScorePoint("1.10", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "会员信息表", "F2:F15", CheckPrs.CheckMode.Equal));
                        p110.setDescription("“会员信息表”工作表中，F列数据应计算正确");
                        p110.setSolution("同上。");
                        p110.setTotalScore(1);
                        p110.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p110.setWrongInfoTemplet("当前{key}单元格数据计算错误");
                        data.Add(p110.getResult());
                        totalScore += p110.getUserScore();
                        foreach (string item in p110.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.10异常" + ex.Message);
                    }
                    try
                    {
                        ScorePoint p111 = new ScorePoint("1.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Builds a two-key map from the workbook's sheet list. Each of
                                // "会员信息表" and "Sheet1" is true when a sheet of that exact name
                                // exists and false otherwise, so a workbook where Sheet1 was
                                // renamed gives {会员信息表: true, Sheet1: false}. If Sheets is null,
                                // the map stays empty.
                                Sheets Sheets = doc.WorkbookPart.Workbook.Sheets;
                                if (Sheets != null)
                                {
                                    foreach (Sheet sheet in Sheets.Elements<Sheet>())
                                    {
                                        // string.Equals is exact and case-sensitive, so "sheet1",
                                        // or a name with a trailing space, counts as absent.
                                        if (sheet.Name.ToString().Equals("会员信息表"))
                                        {
                                            values.Add("会员信息表", true);
                                        }
                                        else if (sheet.Name.ToString().Equals("Sheet1"))
                                        {
                                            values.Add("Sheet1", true);
                                        }
                                    }
                                    // JObject's indexer returns null for a missing key, which is
                                    // how an absent sheet is detected. Add does not meet a
                                    // duplicate here, because the loop adds each name at most once
                                    // and Excel does not allow two sheets with the same name.
                                    if (values["会员信息表"] == null)
                                    {
                                        values.Add("会员信息表", false);
                                    }
                                    if (values["Sheet1"] == null)
                                    {
                                        values.Add("Sheet1", false);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        p111.setDescription("“Sheet1”工作表应重命名为“会员信息表”");
                        p111.setSolution(" ");
                        p111.setTotalScore(0.5);
                        // Every check in points 1.1 to 1.20 looks the sheet up by the name
                        // "会员信息表", so those checks find nothing until the rename is done, which
                        // this template tells the user.
                        p111.setWrongInfoTemplet("当前未将工作表Sheet1重命名为“会员信息表”(需将该点完成后才能检测到前面的操作)");
                        p111.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p111.getResult());
                        totalScore += p111.getUserScore();
                        foreach (string item in p111.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.11异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint p112 = new ScorePoint("1.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Only cells of Q2:Q15 that hold a formula go into the map, keyed
                                // by cell, with the value GetCellValue returns. A number typed in
                                // directly is left out, so the user's map lacks that cell.
                                var cellFormulas = GetPrs.GetCellFormula(ref doc, "会员信息表", "Q2:Q15");
                                foreach (var item in GetPrs.GetCellValue(ref doc, "会员信息表", "Q2:Q15", true))
                                {
                                    // cellFormulas is indexed by the same cell keys that
                                    // GetCellValue returns. A null result means that cell has no
                                    // formula.
                                    if (cellFormulas[item.Key] != null)
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        p112.setDescription("会员信息表中，应利用公式计算“平均购买金额”列");
                        p112.setTotalScore(1);
                        p112.setWrongInfoTemplet("当前“会员信息表”工作表中未利用公式计算“平均购买金额”列");
                        p112.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p112.getResult());
                        totalScore += p112.getUserScore();
                        foreach (string item in p112.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.12异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint p113 = new ScorePoint("1.13", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Two-decimal rule for Q2:Q30. "0.00" or "¥#,##0.00" gives true.
                                // "0.000" passes the first test but is reset to false. "0.0" or
                                // "0" matches neither test and is left out. The currency symbol
                                // itself is never inspected.
                                foreach (var item in GetPrs.GetCellNumberingFormatCode(ref doc, "会员信息表", "Q2:Q30", 0, 12))
                                {
                                    if (item.Value.ToString().Contains("0.00"))
                                    {
                                        values[item.Key] = true;
                                    }
                                    if (item.Value.ToString().Contains("0.000"))
                                    {
                                        values[item.Key] = false;  // 不匹配的单元格
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        p113.setDescription("会员信息表中，“平均购买金额”列的数据格式应为货币型，保留小数点后2位");
                        p113.setTotalScore(0.5);
                        p113.setWrongInfoTemplet("当前“平均购买金额”列的数字格式未设置正确");
                        p113.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p113.getResult());
                        totalScore += p113.getUserScore();
                        foreach (string item in p113.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.13异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the single header cell R1 with CheckCellContent, the same
                        // method that 1.10 uses for column F.
                        ScorePoint p114 = new ScorePoint("1.14", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "会员信息表", "R1", CheckPrs.CheckMode.Equal));
                        p114.setDescription("会员信息表中，R1单元格应输入文字“客户等级”");                        
                        p114.setSolution("同上。");
                        p114.setTotalScore(0.5);
                        p114.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p114.setWrongInfoTemplet("当前R1单元格内容错误");
                        data.Add(p114.getResult());
                        totalScore += p114.getUserScore();
                        foreach (string item in p114.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.14异常" + ex.Message);
                    }
                    try
                    {
                        ScorePoint p115 = new ScorePoint("1.15", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Same formula filter as 1.12, over R2:R15, but the formula text
                                // must also pass the IF test below before the cell's value is
                                // recorded.
                                var cellFormulas = GetPrs.GetCellFormula(ref doc, "会员信息表", "R2:R15");
                                foreach (var item in GetPrs.GetCellValue(ref doc, "会员信息表", "R2:R15", true))
                                {
                                    // Matching is case-sensitive substring matching.
                                    // "IF(Q2>=500,"A","B")" is kept and "IFS(...)" is dropped. A
                                    // formula using COUNTIF or SUMIF also passes the first test,
                                    // because those names contain "IF", while SUMIFS fails the
                                    // second.
                                    if (cellFormulas[item.Key] != null && cellFormulas[item.Key].ToString().Contains("IF") && !cellFormulas[item.Key].ToString().Contains("IFS"))
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        p115.setDescription("会员信息表中，应利用IF函数计算客户等级列的内容");
                        p115.setTotalScore(1);
                        p115.setWrongInfoTemplet("当前{key}单元格未使用IF函数或结果错误");
                        p115.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p115.getResult());
                        totalScore += p115.getUserScore();
                        foreach (string item in p115.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.15异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the alignment of A1:R10 in the two workbooks. The true and
                        // false flags are passed to CheckCellAlignment as they stand.
                        ScorePoint p116 = new ScorePoint("1.16", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "会员信息表", "A1:R10", CheckPrs.CheckMode.Equal, true, false));
                        p116.setDescription("会员信息表中，（A1:R108）所有单元格文字应居中对齐");
                        p116.setTotalScore(0.5);
                        p116.setWrongInfoTemplet("当前“会员信息表”工作表中A1:R108文字未居中");
                        p116.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p116.getResult());
                        totalScore += p116.getUserScore();
                        foreach (string item in p116.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.16异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the border styles of A1:R10 in the two workbooks, passing the
                        // false flag through to CheckCellBorderStyle.
                        ScorePoint p117 = new ScorePoint("1.17", CheckPrs.CheckCellBorderStyle(ref user_doc, ref answer_doc, "会员信息表", "A1:R10", CheckPrs.CheckMode.Equal, false));
                        p117.setDescription("会员信息表中，应添加所有框线");
                        p117.setSolution("");
                        p117.setTotalScore(0.5);
                        p117.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p117.setWrongInfoTemplet("当前“会员信息表”工作表中未添加所有框线");
                        data.Add(p117.getResult());
                        totalScore += p117.getUserScore();
                        foreach (string item in p117.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.17异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint p118 = new ScorePoint("1.18", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Widths of columns 1 to 8 (A to H) and 10 to 18 (J to R) go into
                                // one map, and column 9 (I) is left for 1.19 to check on its own.
                                // The value 8.375 is passed to GetColumnWidth with each range.
                                var collection = GetPrs.GetColumnWidth(ref doc, "会员信息表", 1, 8, 8.375);
                                foreach (var item in collection)
                                {
                                    values.Add(item.Key, item.Value);
                                }
                                // The second range is merged into the same map with Add, which
                                // throws on a repeated key. The two column ranges must therefore
                                // not overlap, or the whole point fails into its catch.
                                collection = GetPrs.GetColumnWidth(ref doc, "会员信息表", 10, 18, 8.375);
                                foreach (var item in collection)
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }, CheckPrs.CheckMode.Equal));
                        p118.setDescription("会员信息表中，A:R列中除I列外的所有列的列宽应为12");
                        p118.setSolution("");
                        p118.setTotalScore(0.5);
                        p118.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p118.setWrongInfoTemplet("当前未将除I列外所有列列宽设置为12");
                        data.Add(p118.getResult());
                        totalScore += p118.getUserScore();
                        foreach (string item in p118.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.18异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Checks column 9 alone, from 9 to 9, and hands the bounds 1.00 and 40.00
                        // to CheckColumnWidth.
                        ScorePoint p119 = new ScorePoint("1.19", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "会员信息表", 9, 9, CheckPrs.CheckMode.Equal, 1.00, 40.00));
                        p119.setDescription("会员信息表中，I列列宽应为18");
                        p119.setSolution("");
                        p119.setTotalScore(0.5);
                        p119.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p119.setWrongInfoTemplet("当前未将I列的列宽设置为18");
                        data.Add(p119.getResult());
                        totalScore += p119.getUserScore();
                        foreach (string item in p119.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.19异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Duplicate removal is judged from the column A text of rows 2 to 108. If
                        // duplicates remain, or extra rows were deleted, later rows shift position
                        // and their cells stop matching the answer.
                        ScorePoint p120 = new ScorePoint("1.20", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "会员信息表", "A2:A108", CheckPrs.CheckMode.Equal, true));
                        p120.setDescription("会员信息表中，应删除数据区域（A1:R108）中的数据重复项");
                        p120.setSolution("");
                        p120.setTotalScore(0.5);
                        p120.setWrongInfoTemplet("当前“会员信息表”表中，未删除所有重复项或者误删了某些项");
                        p120.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p120.getResult());
                        totalScore += p120.getUserScore();
                        foreach (string item in p120.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.20异常(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint p21 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Same two-key rename map as 1.11, for "按月统计" and "Sheet2". After
                                // a correct rename this gives {按月统计: true, Sheet2: false}.
                                Sheets Sheets = doc.WorkbookPart.Workbook.Sheets;
                                if (Sheets != null)
                                {
                                    foreach (Sheet sheet in Sheets.Elements<Sheet>())
                                    {
                                        if (sheet.Name.ToString().Equals("按月统计"))
                                        {
                                            values.Add("按月统计", true);
                                        }
                                        else if (sheet.Name.ToString().Equals("Sheet2"))
                                        {
                                            values.Add("Sheet2", true);
                                        }
                                    }
                                    if (values["按月统计"] == null)
                                    {
                                        values.Add("按月统计", false);
                                    }
                                    if (values["Sheet2"] == null)
                                    {
                                        values.Add("Sheet2", false);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        p21.setDescription("“Sheet2”工作表应重命名为“按月统计”");
                        p21.setSolution(" ");
                        p21.setTotalScore(0.5);
                        p21.setWrongInfoTemplet("当前未将工作表Sheet2重命名为“按月统计”(需将该点完成后才能检测到前面的操作)");
                        p21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p21.getResult());
                        totalScore += p21.getUserScore();
                        foreach (string item in p21.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint p22 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // The map starts as the chart-type JObject for chart 1 of "按月统计".
                                // Assigning to the ref parameter replaces the caller's map rather
                                // than filling it. "count" is added only when the worksheet, chart
                                // part and plot area are all found, and otherwise the chart-type
                                // entries stand alone.
                                values = GetPrs.GetChartType(ref doc, "按月统计", 1);
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "按月统计");
                                if (worksheet == null)
                                {
                                    return;
                                }
                                ChartPart chartPart = Common.GetChartPart(worksheet, 1);
                                if (chartPart == null)
                                {
                                    return;
                                }
                                PlotArea plotArea = chartPart.ChartSpace.Descendants<PlotArea>().First();
                                if (plotArea != null)
                                {
                                    IEnumerable<LineChartSeries> series = plotArea.Descendants<LineChartSeries>();
                                    // Counts the line series anywhere under the plot area, so a
                                    // line chart with a different number of series than the
                                    // answer's still produces a different map.
                                    values.Add("count", series.Count());
                                }
                            }, CheckPrs.CheckMode.Equal));
                        p22.setDescription("按月统计工作表中，应建立折线图（“月份”作为横坐标）");
                        p22.setSolution("同上");
                        p22.setTotalScore(1);
                        p22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p22.setWrongInfoTemplet("当前“按月统计”工作表中图表类型错误");
                        data.Add(p22.getResult());
                        totalScore += p22.getUserScore();
                        foreach (string item in p22.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint p23 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Each step down to the first chart part is guarded. Any missing
                                // piece, from the sheet to the drawings part, leaves the map
                                // empty.
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "按月统计");
                                if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null && worksheet.WorksheetPart.DrawingsPart.ChartParts.Count() > 0)
                                {
                                    // Takes the first chart part of the sheet's drawing directly,
                                    // while the other chart points go through
                                    // Common.GetChartPart(worksheet, 1).
                                    ChartSpace space = worksheet.WorksheetPart.DrawingsPart.ChartParts.FirstOrDefault().ChartSpace;
                                    // Chart is fully qualified because
                                    // DocumentFormat.OpenXml.Drawing, which is also imported, has
                                    // its own Chart type.
                                    if (space != null && space.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().Any())
                                    {
                                        // Only the first LineChart is read. A chart without a line
                                        // chart leaves the map empty.
                                        LineChart lineChart = space.Descendants<LineChart>().FirstOrDefault();
                                        if (lineChart == null)
                                        {
                                            return;
                                        }
                                        IEnumerable<LineChartSeries> series = lineChart.Descendants<LineChartSeries>();

                                        int count = 0;
                                        // Series are keyed by position "0", "1" and so on. Their
                                        // order in the chart therefore has to line up with the
                                        // answer's, as well as their sources.
                                        foreach (LineChartSeries item in series)
                                        {
                                            // Values here is the chart Values element through the
                                            // alias at the top of the file. A series without one
                                            // ends the callback, keeping only the entries already
                                            // added.
                                            Values values2 = item.Elements<Values>().FirstOrDefault();
                                            if (values2 == null)
                                            {
                                                return;
                                            }
                                            // InnerText joins the text of all descendants. For a
                                            // number reference this is the range formula followed
                                            // by the cached format and point values, so both the
                                            // source range and the cached numbers take part.
                                            values.Add(count.ToString(), values2.InnerText);
                                            count++;
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));
                        p23.setDescription("按月统计工作表中，折线图的数据来源应为“月份”、“B级人数”和“C级人数”列");
                        p23.setSolution("同上");
                        p23.setTotalScore(1);
                        p23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p23.setWrongInfoTemplet("当前“按月统计”工作表中,折线图数据来源错误");
                        data.Add(p23.getResult());
                        totalScore += p23.getUserScore();
                        foreach (string item in p23.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the title of chart 1 on "按月统计", passing the false flag through
                        // to CheckChartTitle.
                        ScorePoint p24 = new ScorePoint("2.4", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "按月统计", 1, CheckPrs.CheckMode.Equal, false));
                        p24.setDescription("按月统计工作表中，图表标题应为“人数统计图”");
                        p24.setSolution("");
                        p24.setTotalScore(0.6);
                        p24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p24.setWrongInfoTemplet("当前“按月统计”工作表中图表标题内容设置错误");
                        data.Add(p24.getResult());
                        totalScore += p24.getUserScore();
                        foreach (string item in p24.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint p25 = new ScorePoint("2.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // The single path string names the value-axis title text run
                                // inside the plot area. GetChartProperties returns entries keyed
                                // by such paths.
                                foreach (var item in GetPrs.GetChartProperties(ref doc, "按月统计", new List<string>() { "plotArea_valAx_title_tx_rich_p_r_t" }))
                                {
                                    // Spaces are stripped before storing, so " 人 数 " and "人数"
                                    // become the same value. Only the ASCII space is removed, and
                                    // a full-width space stays.
                                    values.Add(item.Key, item.Value.ToString().Replace(" ", ""));
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));
                        p25.setDescription("按月统计工作表中，纵坐标标题应为“人数”");
                        p25.setSolution("");
                        p25.setTotalScore(0.6);
                        p25.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p25.setWrongInfoTemplet("当前“按月统计”工作表中纵坐标标题内容设置错误");
                        data.Add(p25.getResult());
                        totalScore += p25.getUserScore();
                        foreach (string item in p25.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint p26 = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Same guarded lookup of chart 1 as in 2.2. Any missing part
                                // leaves the map empty.
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "按月统计");
                                if (worksheet == null)
                                {
                                    return;
                                }
                                ChartPart chartPart = Common.GetChartPart(worksheet, 1);
                                if (chartPart == null)
                                {
                                    return;
                                }
                                PlotArea plotArea1 = chartPart.ChartSpace.Descendants<PlotArea>().First();
                                if (plotArea1 != null)
                                {
                                    // "Y" is added only when the first value axis has neither
                                    // major nor minor gridlines, and "X" the same way for the
                                    // first category axis. An axis that still shows gridlines
                                    // leaves its key out, so the map lacks that entry.
                                    ValueAxis valueAxis = plotArea1.Elements<ValueAxis>().FirstOrDefault();
                                    if (valueAxis != null && valueAxis.MajorGridlines == null && valueAxis.MinorGridlines == null)
                                    {
                                        values.Add("Y", true);
                                    }
                                    CategoryAxis categoryAxis = plotArea1.Elements<CategoryAxis>().FirstOrDefault();
                                    if (categoryAxis != null && categoryAxis.MajorGridlines == null && categoryAxis.MinorGridlines == null)
                                    {
                                        values.Add("X", true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));
                        p26.setDescription("按月统计工作表中，应删除网格线");
                        p26.setSolution("");
                        p26.setTotalScore(0.6);
                        p26.setWrongInfoTemplet("当前在“按月统计”工作表中，图表未取消所有网格线");
                        p26.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p26.getResult());
                        totalScore += p26.getUserScore();
                        foreach (string item in p26.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.6异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint p27 = new ScorePoint("2.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Starts empty and is filled only from the property lookup below.
                                // An empty result skips the image lookup just like a missing key
                                // does.
                                string embed = "";
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "按月统计");
                                if (worksheet == null)
                                {
                                    return;
                                }
                                ChartPart chartPart = Common.GetChartPart(worksheet, 1);
                                if (chartPart == null)
                                {
                                    return;
                                }
                                // The path names the embed attribute of a picture fill on the plot
                                // area's shape properties. When the plot area has no picture fill,
                                // the key is absent and no entry is written.
                                JObject collection = GetPrs.GetChartProperties(ref doc, "按月统计", new List<string>() { "plotArea_spPr_blipFill_blip_embed" });
                                if (collection["plotArea_spPr_blipFill_blip_embed"] != null)
                                {
                                    embed = collection["plotArea_spPr_blipFill_blip_embed"].ToString();
                                    if (embed != null && embed != "")
                                    {
                                        // The embed value is a relationship id resolved on the
                                        // chart part. GetPartById throws when the id is not one of
                                        // this part's relationships, and the cast throws when the
                                        // target is not an ImagePart.
                                        var imagePart = (ImagePart)chartPart.GetPartById(embed);
                                        // The texture is compared through a hash of the image part
                                        // rather than by relationship id, because relationship ids
                                        // are assigned per file and need not agree between two
                                        // workbooks that hold the same picture.
                                        values.Add("image_hash", Common.GetImageHash(imagePart));
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));
                        p27.setDescription("按月统计工作表中，绘图区填充效果应为“羊皮纸”的纹理填充");
                        p27.setSolution("");
                        p27.setTotalScore(0.6);
                        p27.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p27.setWrongInfoTemplet("当前“按月统计”工作表中绘图区填充效果未设置为“羊皮纸”");
                        data.Add(p27.getResult());
                        totalScore += p27.getUserScore();
                        foreach (string item in p27.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.7异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint p28 = new ScorePoint("2.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // GetChartPosition yields named anchor fields for chart 1. Each
                                // field that lies within its bound sets a true entry, and a field
                                // outside its bound leaves its key absent.
                                foreach (var item in GetPrs.GetChartPosition(ref doc, "按月统计", 1))
                                {
                                    // int.Parse throws FormatException on a non-integer value. If
                                    // the positions are the zero-based anchor indices that OpenXML
                                    // stores, I2 is column 8 and row 1 and S16 is column 18 and
                                    // row 15, so a chart starting in column H (7) leaves FromColId
                                    // unset.
                                    if (item.Key.ToString()== "FromRowId" && int.Parse(item.Value.ToString()) >= 1)
                                    {
                                        values["FromRowId"] = true;
                                    }
                                    if (item.Key.ToString() == "FromColId" && (int.Parse(item.Value.ToString()) >= 8)) 
                                    {
                                        values["FromColId"] = true;
                                    }
                                    if (item.Key.ToString() == "ToRowId" && int.Parse(item.Value.ToString()) <= 15)
                                    {
                                        values["ToRowId"] = true;
                                    }
                                    if (item.Key.ToString() == "ToColId" && (int.Parse(item.Value.ToString()) <= 18))
                                    {
                                        values["ToColId"] = true;
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));
                        p28.setDescription("按月统计工作表中，图表应置于“I2:S16”单元格区域内");
                        p28.setSolution(" ");
                        p28.setTotalScore(0.6);
                        p28.setWrongInfoTemplet("当前“按月统计”工作表中图表插入的位置不是“I2:S16”");
                        p28.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p28.getResult());
                        totalScore += p28.getUserScore();
                        foreach (string item in p28.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the sort state of "销售清单" in the two workbooks with
                        // CheckSheetSortState.
                        ScorePoint p31 = new ScorePoint("3.1", CheckPrs.CheckSheetSortState(ref user_doc, ref answer_doc, "销售清单", CheckPrs.CheckMode.Equal));
                        p31.setDescription("销售清单工作表中，应按主要关键字“类别”的降序和次要关键字“销售额”的升序排序");
                        p31.setSolution("");
                        p31.setTotalScore(1);
                        p31.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p31.setWrongInfoTemplet("当前“销售清单”工作表中数据内容排序设置错误");
                        data.Add(p31.getResult());
                        totalScore += p31.getUserScore();
                        foreach (string item in p31.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // The column list {1, 9} and the true flag are passed to CheckSheetFilter
                        // as they stand.
                        ScorePoint p32 = new ScorePoint("3.2", CheckPrs.CheckSheetFilter(ref user_doc, ref answer_doc, "销售清单", new List<int>() { 1, 9 }, true, CheckPrs.CheckMode.Equal));
                        p32.setDescription("销售清单工作表中，筛选结果应只包含A4和A6销售员销售彩电和空调的数据");
                        p32.setSolution(" ");
                        p32.setTotalScore(1);
                        p32.setWrongInfoTemplet("当前“销售清单”工作表中筛选条件未设置正确");
                        p32.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(p32.getResult());
                        totalScore += p32.getUserScore();
                        foreach (string item in p32.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }
                    // Closing releases the package. Setting the field to null keeps any later use
                    // of it from reaching a closed document.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // This close sits outside the answer block, so the user workbook is closed whether
                // or not the answer workbook opened.
                user_doc.Close();
                user_doc = null;
            }
            // "data" is written only when at least one point completed, so a run where either
            // workbook failed to open has no "data" key.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            // Open errors are reported even when grading ran, so a report can hold both scores and
            // errors.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score and Count are always written. Count is the number of entries in data, which is
            // 30 when no point threw, and the totals set above add up to 20.
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table"); //判分结果的风格，为string类型，使用"Table"表示按表格风格输出，或使用"List"表示按列表风格输出
            return results;
        }
    }
}
