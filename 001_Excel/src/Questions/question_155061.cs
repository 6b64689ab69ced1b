/*
 * Grades a submitted workbook against an answer workbook for one spreadsheet exercise and returns
 * a JSON report. Check opens the user file first and the answer file second, and runs its fixed
 * run of score points only when both are open. The points cover title merging and alignment,
 * formula use and results in several ranges, a number format, conditional-format fill and pattern,
 * a table style, a chart's type, source, legend, title, style and position, the sheet name, and a
 * pivot table's fields, style and location. Each point is built from a CheckPrs result, either a
 * named check or an inline extractor that fills a JObject from one SpreadsheetDocument. Results,
 * scores and messages pile up in instance fields, both documents are closed, and the report is
 * assembled from those fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using System.Text.RegularExpressions;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

using Charts = DocumentFormat.OpenXml.Drawing.Charts;
using Newtonsoft.Json;

namespace Excel.Questions
{
    /// <summary>
    /// Holds the grading state for one run of Check; every field below is written during Check and
    /// none is cleared, so a second call on the same instance starts from the first call's data,
    /// totals, messages and results object.
    /// </summary>
    class question_155061
    {
        /// <summary>
        /// Report object returned by Check; its keys are only added in the final block, after both
        /// documents are closed, so nothing in the score points reads or writes it.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point whose ScorePoint was built and reported; a point whose check
        /// throws before data.Add leaves no entry here, so data.Count can be smaller than the
        /// number of regions below.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Collects every string Common.OpenDoc yields for either file; it is reported under
        /// "OpenDocErrors" only when it holds at least one message.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Gathers both the messages each ScorePoint reports through getWrongInfo and the text
        /// built in each catch block, so a report can mix grading messages and exception messages
        /// in point order.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that completed; the setTotalScore values
        /// used in Check add up to 20 (10.1 for the first twelve points, 4.5 for the next seven,
        /// 5.4 for the last eight).
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// These name strings go to Common.OpenDoc as its second argument, next to the path the
        /// caller supplies.
        /// </summary>
        string user_file = @"Excel.xlsx";
        string source_file = @"Excel.xlsx";
        string answer_file = @"Excel.xlsx";
        /// <summary>
        /// Opened by Common.OpenDoc through ref inside Check; a null after the call is what tells
        /// Check the file could not be opened, and both are closed and set back to null before the
        /// report is built.
        /// </summary>
        SpreadsheetDocument user_doc, source_doc, answer_doc;

        /// <summary>
        /// Fixed status string for callers that probe whether this question's checker can be used;
        /// it reads no state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs every score point in order and returns the report; the extractors all look sheets
        /// up by name, so a renamed or missing sheet makes them record nothing rather than throw.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            SharedStrings share = new SharedStrings();

            //打开用户文件
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Errors are copied out one by one because OpenDoc returns a sequence of strings,
                // while the report needs them in the JArray.
                openDocErrors.Add(error);
            }
            // When the user file fails to open, the answer file is never opened and no point runs;
            // the report then still carries "Score" 0 and "Style", plus any open errors.
            if (user_doc != null)
            {
                // The answer document is opened only after the user document succeeded, so an
                // answer-file error never appears without the user file having opened.
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                //打开Answer文件
                if (answer_doc != null)
                {

                    #region 评分点1: “选修课程统计表”工作表中，A1:F1应合并为一个单元格
                    // Every point follows the same shape: build a ScorePoint from a CheckPrs
                    // result, set its text and weight, then copy its result, score and messages
                    // into the shared fields; the try keeps a failing point from stopping the
                    // later ones.
                    try
                    {
                        // CheckCellMerged receives both documents, the sheet name and the range,
                        // so the merge state of A1:F1 is judged by that helper under
                        // CheckMode.Equal.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "选修课程统计表", "A1:F1", CheckPrs.CheckMode.Equal));
                        sp.setDescription("“选修课程统计表”工作表中，A1:F1应合并为一个单元格");
                        sp.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        sp.setTotalScore(0.5); //评分点总分
                        sp.setWrongInfoTemplet("当前“选修课程统计表”表标题行A1:F1单元格未合并");
                        // Every point in Check uses this same marking mode, so the only per-point
                        // differences are the check itself, the texts and the weight.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result is added before the score so that, if getUserScore or
                        // getWrongInfo throws, the point still has its row in data while its score
                        // is missing.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // The exception message is wrapped with the point label so the user-facing
                        // list shows which point failed; nothing is added to totalScore for that
                        // point.
                        wrongInfo.Add("评分点1.1异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                   
                    #region 评分点2:“选修课程统计表”工作表中，A1:F1文字应居中对齐
                    try
                    {
                        // Inline extractor handed to CheckCustomProperties together with both
                        // documents; it reads one document and writes keys into values, and the
                        // keys it writes are what the point's comparison sees.
                        ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // A null worksheet leaves values empty, which is what a missing or
                            // renamed sheet produces for this point.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "选修课程统计表");
                            if (worksheet != null)
                            {
                                // The helper's list of references for A1:F1 drives one key per
                                // entry, so each title cell is judged on its own.
                                List<string> list_of_cells = Common.GetCellReferences("A1:F1");

                                foreach (var ref_of_cells in list_of_cells)
                                {
                                    // The default "none" makes a cell with no style, or with no
                                    // horizontal alignment, still produce a key instead of being
                                    // silently skipped.
                                    string hori = "none";
                                    var cell = Common.GetCell(ref worksheet, ref_of_cells);
                                    if (cell != null && cell.StyleIndex != null)
                                    {
                                        // StyleIndex is a position in the stylesheet's CellFormats
                                        // list; ElementAt throws when the index is past the end,
                                        // and the point's catch then reports it.
                                        int temp = int.Parse(cell.StyleIndex.ToString());

                                        var cellformat = doc.WorkbookPart.WorkbookStylesPart
                                                    .Stylesheet.CellFormats
                                                    .Elements<CellFormat>().ElementAt(temp);

                                        // Alignment and its Horizontal attribute are both optional
                                        // in the format, so either being absent keeps the "none"
                                        // default.
                                        if (cellformat != null && cellformat.Alignment != null
                                            && cellformat.Alignment.Horizontal != null)
                                        {
                                            hori = cellformat.Alignment.Horizontal.ToString();
                                        }
                                    }

                                    // Keys are the cell references, so values for this point look
                                    // like A1 through F1 each mapped to the text form of that
                                    // cell's horizontal alignment.
                                    values.Add(ref_of_cells, hori);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        // The description and wrong-info text are what the report shows for this
                        // point; the check itself is the alignment extractor above.
                        sp.setDescription("“选修课程统计表”工作表中，A1:F1文字应居中对齐");
                        sp.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        sp.setTotalScore(0.5); //评分点总分
                        sp.setWrongInfoTemplet("当前“选修课程统计表”表标题行A1:F1单元格未居中对齐");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Same accumulation as point 1.1: result row first, then score, then the
                        // point's own messages.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // Label 1.2 ties the exception text to the alignment point.
                        wrongInfo.Add("评分点1.2异常!" + "(" + e.Message + ")");
                    }
                    #endregion


                    #region 评分点3: “选修课程统计表”工作表中，B3:B34应使用VLOOKUP函数且结果正确
                    try
                    {
                        // Extractor that records a cell's value only when its formula uses the
                        // required function, so a correct value typed in as a constant adds no
                        // key.
                        ScorePoint sp = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // The value and formula objects share cell references as keys, which
                            // is why cellformula can be indexed with each key from cellvalues
                            // below.
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "选修课程统计表", "B3:B34", true);
                            JObject cellformula = GetPrs.GetCellFormula(ref doc, "选修课程统计表", "B3:B34");
                            foreach (var item in cellvalues)
                            {
                                // A cell with no formula gives a null lookup and is skipped; one
                                // whose formula text contains VLOOKUP has its computed value
                                // recorded, so both function use and result feed the comparison.
                                if (cellformula[item.Key] != null && cellformula[item.Key].ToString().Contains("VLOOKUP"))
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“选修课程统计表”工作表中，“班级”列应使用VLOOKUP函数且结果正确");
                        sp.setSolution("");
                        // Weight 1.2 for the 32 cells of B3:B34; the marking mode makes the whole
                        // range count as one pass or fail.
                        sp.setTotalScore(1.2); //评分点总分
                        sp.setWrongInfoTemplet("当前“选修课程统计表”工作表中，“班级”列未利用VLOOKUP函数或计算结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // Label 1.3 marks exceptions from reading B3:B34 values or formulas.
                        wrongInfo.Add("评分点1.3异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点4: “选修课程统计表”工作表中，E3:E34应使用IF函数且结果正确
                    try
                    {
                        // Same value-if-formula pattern as point 1.3, applied to E3:E34 and the
                        // substring IF.
                        ScorePoint sp = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "选修课程统计表", "E3:E34", true);
                            JObject cellformula = GetPrs.GetCellFormula(ref doc, "选修课程统计表", "E3:E34");
                            foreach (var item in cellvalues)
                            {
                                // The test is a plain substring match on the formula text, so any
                                // formula whose text contains the letters IF passes this gate and
                                // has its value recorded.
                                if (cellformula[item.Key] != null && cellformula[item.Key].ToString().Contains("IF"))
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“选修课程统计表”工作表中，“成绩等级”列应使用IF函数且结果正确");
                        sp.setSolution("");
                        // Weight 1.3, the largest single point in Check.
                        sp.setTotalScore(1.3); //评分点总分
                        sp.setWrongInfoTemplet("当前“选修课程统计表”工作表中，“成绩等级”列未利用IF函数或计算结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点5: “选修课程统计表”工作表中，H14:H17应使用COUNTIFS函数且结果正确
                    try
                    {
                        // Value-if-formula extractor for the four cells H14:H17, gated on COUNTIFS
                        // in the formula text.
                        ScorePoint sp = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "选修课程统计表", "H14:H17", true);
                            JObject cellformula = GetPrs.GetCellFormula(ref doc, "选修课程统计表", "H14:H17");
                            foreach (var item in cellvalues)
                            {
                                // Only cells that pass this gate get a key; for H14:H17 a fully
                                // correct sheet yields four keys, one per row 14 to 17.
                                if (cellformula[item.Key] != null && cellformula[item.Key].ToString().Contains("COUNTIFS"))
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“选修课程统计表”工作表中，H14:H17应使用COUNTIFS函数且结果正确");
                        sp.setSolution("");
                        sp.setTotalScore(1.0); //评分点总分
                        sp.setWrongInfoTemplet("当前“选修课程统计表”工作表中，H14:H17未利用COUNTIFS函数或计算结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点6: “选修课程统计表”工作表中，I14:I17应使用COUNTIFS函数且结果正确
                    try
                    {
                        // Same COUNTIFS extractor as point 1.5, moved to column I.
                        ScorePoint sp = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "选修课程统计表", "I14:I17", true);
                            JObject cellformula = GetPrs.GetCellFormula(ref doc, "选修课程统计表", "I14:I17");
                            foreach (var item in cellvalues)
                            {
                                if (cellformula[item.Key] != null && cellformula[item.Key].ToString().Contains("COUNTIFS"))
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        // Description and wrong-info text name I14:I17 directly instead of a
                        // column heading.
                        sp.setDescription("“选修课程统计表”工作表中，I14:I17应使用COUNTIFS函数且结果正确");
                        sp.setSolution("");
                        sp.setTotalScore(1.0); //评分点总分
                        sp.setWrongInfoTemplet("当前“选修课程统计表”工作表中，I14:I17未利用COUNTIFS函数或计算结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点7: “选修课程统计表”工作表中，J14:J17应使用COUNTIFS函数且结果正确
                    try
                    {
                        // Same COUNTIFS extractor again, for J14:J17.
                        ScorePoint sp = new ScorePoint("1.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "选修课程统计表", "J14:J17", true);
                            JObject cellformula = GetPrs.GetCellFormula(ref doc, "选修课程统计表", "J14:J17");
                            foreach (var item in cellvalues)
                            {
                                if (cellformula[item.Key] != null && cellformula[item.Key].ToString().Contains("COUNTIFS"))
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“选修课程统计表”工作表中，J14:J17应使用COUNTIFS函数且结果正确");
                        sp.setSolution("");
                        sp.setTotalScore(1.0); //评分点总分
                        sp.setWrongInfoTemplet("当前“选修课程统计表”工作表中，J14:J17未利用COUNTIFS函数或计算结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点8: “选修课程统计表”工作表中，K14:K17应使用AVERAGEIF函数且结果正确
                    try
                    {
                        // Value-if-formula extractor for K14:K17, gated on AVERAGEIF in the
                        // formula text.
                        ScorePoint sp = new ScorePoint("1.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject cellvalues = GetPrs.GetCellValue(ref doc, "选修课程统计表", "K14:K17", true);
                            JObject cellformula = GetPrs.GetCellFormula(ref doc, "选修课程统计表", "K14:K17");
                            foreach (var item in cellvalues)
                            {
                                // Recorded values are the computed averages, so an AVERAGEIF over
                                // the wrong range still fails through its result.
                                if (cellformula[item.Key] != null && cellformula[item.Key].ToString().Contains("AVERAGEIF"))
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“选修课程统计表”工作表中，K14:K17应使用AVERAGEIF函数且结果正确");
                        sp.setSolution("");
                        sp.setTotalScore(1.0); //评分点总分
                        sp.setWrongInfoTemplet("当前“选修课程统计表”工作表中，K14:K17未利用AVERAGEIF函数或计算结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点9: “选修课程统计表”工作表中，“成绩等级”列平均分数字格式保留小数点后1位
                    try
                    {
                        // Records a key only for cells in K14:K17 whose number-format code shows
                        // exactly one decimal place.
                        ScorePoint sp = new ScorePoint("1.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // The helper takes an array of ranges and yields one item per cell,
                            // keyed by reference, with the format code as the value.
                            foreach (var item in GetPrs.GetCellsNumberingFormatCode(ref doc, "选修课程统计表", new string[] { "K14:K17" }))
                            {
                                // Worked cases: "0.0" passes, "#,##0.0" passes, "0.00" fails
                                // because it contains "0.00", and "General" fails because it lacks
                                // "0.0".
                                if (item.Value.ToString().Contains("0.0") && !item.Value.ToString().Contains("0.00"))
                                {
                                    // Only passing cells get a key, each set to true, so a failing
                                    // cell shows up as a missing key rather than a false value.
                                    values.Add(item.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“选修课程统计表”工作表中，K14:K17数据格式应为数值型，保留小数点后1位");
                        sp.setSolution("");
                        // Weight 0.5 for the one-decimal format on the four average cells.
                        sp.setTotalScore(0.5); //评分点总分
                        sp.setWrongInfoTemplet("当前“选修课程统计表”工作表中，K14:K17的数据格式设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // Label 1.9 marks exceptions from reading number formats.
                        wrongInfo.Add("评分点1.9异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点10: “选修课程统计表”工作表中，成绩等级列中为“A”的单元格颜色应为“水绿色，个性色5，淡色40%”
                    try
                    {
                        // Extractor that finds the conditional-format rule for grade "A" in column
                        // E and records the fill it applies; it first searches classic rules,
                        // then, only if nothing was recorded, the worksheet extension list.
                        ScorePoint sp = new ScorePoint("1.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // The worksheet can be null here; the fallback condition further down
                            // checks it again before touching the extension list.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "选修课程统计表");
                            if (worksheet != null)
                            {
                                // Picks the first conditional-format block whose reference list,
                                // in text form, contains E3:E110, so a block covering that range
                                // together with others also matches.
                                ConditionalFormatting conditionalformatting = worksheet.Elements<ConditionalFormatting>()
                                                                            .Where(c => c.SequenceOfReferences.ToString().Contains("E3:E110")).FirstOrDefault();
                                if (conditionalformatting != null)
                                {
                                    // Rules are read in document order; the first rule that
                                    // matches one of the three shapes below is the one whose
                                    // format is recorded.
                                    IEnumerable<ConditionalFormattingRule> conditionnforattingrules = conditionalformatting.Elements<ConditionalFormattingRule>();

                                    if (conditionnforattingrules.Any())
                                    {
                                        // Priority is parsed from the first rule; if that rule
                                        // lacks the attribute, ToString on null throws and the
                                        // point's catch reports it.
                                        int priority = int.Parse(conditionnforattingrules.First().Priority.ToString());

                                        // Stays null until one of the three rule shapes matches;
                                        // each break below tests it to leave the outer loop early.
                                        ConditionalFormattingRule conditionalformattingrule = null;

                                        //外层循环：针对该工作表下所有条件格式

                                        foreach (var item in conditionnforattingrules)
                                        {
                                            //每个ConditionalFormatting可能包含的规则有：containsText（包含特定文字）、cellIs（单元格的值等于某个值）及Expression（公式约束）

                                            //containsText类型
                                            //containsText包含的必然是Text为“A”且Operator为containsText且Formula包含A"的规则

                                            if (item.Type != null && item.Type.ToString() == "containsText" && item.Text != null && item.Text.ToString() == "A"
                                                   && item.Operator != null && item.Operator.ToString() == "containsText" && item.Elements<Formula>().Any())
                                            {
                                                //Formula若首字母为$则可能是表明引用
                                                //在containsText中，Formula不可能引用原生的值（如“博士”）,因此采用另一种判断

                                                for (int i = 0; i < item.Elements<Formula>().Count(); i++)
                                                {
                                                    // For a containsText rule whose Text is already "A",
                                                    // any formula child whose text contains A confirms
                                                    // the match.
                                                    if (item.Elements<Formula>().ElementAt(i).Text.Contains("A"))
                                                    {
                                                        // The key "for" marks that a matching rule was
                                                        // found; the fill keys added later depend on this
                                                        // rule.
                                                        values.Add("for", true);
                                                        conditionalformattingrule = item;
                                                        break;
                                                    }
                                                }

                                            }
                                            // Stops scanning further rules once a containsText
                                            // rule matched, so later rules cannot overwrite the
                                            // choice.
                                            if (conditionalformattingrule != null) break;

                                            //cellIs类型
                                            //cellIs中的制定条件必然包含Text为A/"A"的规则

                                            if (item.Type != null && item.Type.ToString() == "cellIs" && item.Operator != null && item.Operator.ToString() == "equal" && item.Elements<Formula>().Any())
                                            {
                                                //Formula若首字母为$则可能是表明引用
                                                //在cellIs中，Formula可能是直接引用单元格中的值，因此需要采用“Common类的GetCellValue来判断”

                                                for (int i = 0; i < item.Elements<Formula>().Count(); i++)
                                                {
                                                    // cellIs rules with operator equal compare the cell
                                                    // with the formula, which can be either a reference
                                                    // or a literal.
                                                    string source_formula = item.Elements<Formula>().ElementAt(i).Text;

                                                    // A dollar sign is taken to mean a cell reference:
                                                    // "$E$3" becomes "E3" once the dollars are removed,
                                                    // and that cell's value is looked up.
                                                    if (source_formula.Contains("$"))
                                                    {
                                                        try
                                                        {
                                                            // The stripped formula is used as a range on the
                                                            // same sheet; the returned object is keyed by that
                                                            // same stripped reference.
                                                            JObject cell_value_json = GetPrs.GetCellValue(ref doc, "选修课程统计表", source_formula.Replace("$", ""), true);
                                                            // The rule matches only when the referenced cell's
                                                            // value is exactly "A".
                                                            if (cell_value_json[source_formula.Replace("$", "")] != null && cell_value_json[source_formula.Replace("$", "")].ToString() == "A")
                                                            {
                                                                values.Add("for", true);
                                                                conditionalformattingrule = item;
                                                                break;
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            // A formula that cannot be read as a reference is
                                                            // skipped so the next formula of the same rule can
                                                            // still be tried.
                                                            continue;
                                                        }
                                                    }

                                                    else
                                                    {
                                                        // Without a dollar sign the formula is a literal,
                                                        // such as "\"A\"" with its quotes, and containing A
                                                        // is enough to match.
                                                        if (source_formula.Contains("A"))
                                                        {
                                                            values.Add("for", true);
                                                            conditionalformattingrule = item;
                                                            break;
                                                        }
                                                    }
                                                }

                                            }

                                            // Leaves the outer loop once a cellIs rule matched.
                                            if (conditionalformattingrule != null) break;

                                            //expression类型
                                            //该类型的规则写法比较灵活，看一看是否能找到"A"

                                            if (item.Type != null && item.Type.ToString() == "expression" && item.Elements<Formula>().Any())
                                            {
                                                // Expression rules are only matched when a formula
                                                // contains a dollar sign; formulas without one are
                                                // passed over.
                                                for (int i = 0; i < item.Elements<Formula>().Count(); i++)
                                                {
                                                    string source_formula = item.Elements<Formula>().ElementAt(i).Text;

                                                    if (source_formula.Contains("$"))  //直接引用，需要判断是否只是引用
                                                    {
                                                        try
                                                        {
                                                            // Takes the text left of the first '=' as a
                                                            // reference: "$E3=\"A\"" becomes "E3=\"A\"", then
                                                            // "E3", and the value of E3 is fetched.
                                                            JObject cell_value_json = GetPrs.GetCellValue(ref doc, "选修课程统计表", source_formula.Replace("$", "").Split('=')[0], true);
                                                            // The match needs the referenced cell itself to hold
                                                            // "A", not the right side of the comparison.
                                                            if (cell_value_json[source_formula.Replace("$", "").Split('=')[0]] != null && cell_value_json[source_formula.Replace("$", "").Split('=')[0]].ToString() == "A")
                                                            {
                                                                values.Add("for", true);
                                                                conditionalformattingrule = item;
                                                                break;
                                                            }
                                                        }
                                                        catch { }
                                                    }
                                                }
                                            }

                                            // Leaves the outer loop once an expression rule
                                            // matched.
                                            if (conditionalformattingrule != null) break;
                                        }

                                        // A classic rule points at its fill through FormatId, an
                                        // index into the stylesheet's differential formats; a
                                        // matched rule without it records only "for".
                                        if (conditionalformattingrule != null && conditionalformattingrule.FormatId != null)
                                        {
                                            // The index is parsed from the attribute text, so
                                            // FormatId 0 selects the first differential format.
                                            int formatid = int.Parse(conditionalformattingrule.FormatId.ToString());

                                            Stylesheet styleSheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;


                                            // Without a DifferentialFormats list there is nothing
                                            // to resolve the index against, and only the "for" key
                                            // is recorded.
                                            if (styleSheet.DifferentialFormats != null)
                                            {
                                                // ElementAt throws when FormatId is past the end of
                                                // the list, which the point's catch reports.
                                                var differentiaformat = styleSheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatid);

                                                // The first BackgroundColor anywhere under the
                                                // differential format is read, and only when it
                                                // carries an RGB value.
                                                if (differentiaformat.Descendants<BackgroundColor>().Any() && differentiaformat.Descendants<BackgroundColor>().First().Rgb != null)
                                                {
                                                    values.Add("backgroundColor", differentiaformat.Descendants<BackgroundColor>().First().Rgb.ToString());
                                                }

                                                // The first PatternFill under the differential
                                                // format supplies the theme, tint and foreground
                                                // keys below; any absent attribute just leaves its
                                                // key out.
                                                if (differentiaformat.Descendants<PatternFill>().Any())
                                                {
                                                    PatternFill pattern = differentiaformat.Descendants<PatternFill>().First();

                                                    // The pattern background's theme index is recorded
                                                    // as text.
                                                    if (pattern.BackgroundColor != null && pattern.BackgroundColor.Theme != null)
                                                    {
                                                        values.Add("patternFill_Theme", pattern.BackgroundColor.Theme.ToString());
                                                    }
                                                    // Tint is rounded to two places before recording, so
                                                    // a stored 0.3998 becomes 0.4 and matches the
                                                    // rounded value.
                                                    if (pattern.BackgroundColor != null && pattern.BackgroundColor.Tint != null)
                                                    {
                                                        DoubleValue tint = pattern.BackgroundColor.Tint;
                                                        //由于EXCLE中的Tint为0.3998，而JSON中的Tint为0.4（就是round问题）
                                                        values.Add("patternFill_Tint", Math.Round(double.Parse(tint), 2));
                                                    }


                                                    // Foreground RGB, theme and tint are each recorded
                                                    // only when present; tint here keeps its raw text
                                                    // form with no rounding.
                                                    if (pattern.ForegroundColor != null && pattern.ForegroundColor.Rgb != null)
                                                    {
                                                        values.Add("patternFill_Forge_Rgb", pattern.ForegroundColor.Rgb.ToString());
                                                    }
                                                    // Theme index of the foreground colour, as text.
                                                    if (pattern.ForegroundColor != null && pattern.ForegroundColor.Theme != null)
                                                    {
                                                        values.Add("patternFill_Forge_Theme", pattern.ForegroundColor.Theme.ToString());
                                                    }
                                                    // Foreground tint is kept unrounded, unlike the
                                                    // background tint above.
                                                    if (pattern.ForegroundColor != null && pattern.ForegroundColor.Tint != null)
                                                    {
                                                        values.Add("patternFill_Forge_Tint", pattern.ForegroundColor.Tint.ToString());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // The extension list is read only when the classic search recorded
                            // nothing at all; a classic match that found "for" but no fill keeps
                            // this fallback from running.
                            if (!values.HasValues && worksheet != null && worksheet.Elements<WorksheetExtensionList>().Any())
                            {
                                // The first extension list of the worksheet is used.
                                WorksheetExtensionList extensionlist = worksheet.Elements<WorksheetExtensionList>().First();
                                if (extensionlist != null)
                                {
                                    // Extension-list conditional formats use the Office2010 Excel
                                    // types, which are separate classes from the Spreadsheet ones
                                    // used above.
                                    if (extensionlist.Descendants<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().Any())
                                    {
                                        // Matches on InnerText containing E3:E110, since the range
                                        // is held as child text in these elements rather than as
                                        // an attribute list.
                                        DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting conditionalformatting_ext = extensionlist.Descendants<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().FirstOrDefault().Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting>()
                                                                                    .Where(c => c.InnerText.ToString().Contains("E3:E110")).FirstOrDefault();
                                        if (conditionalformatting_ext != null)
                                        {
                                            // Rules are again scanned in order with the same
                                            // first-match-wins breaks as the classic search.
                                            IEnumerable<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule> conditionnforattingrules = conditionalformatting_ext.Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule>();

                                            if (conditionnforattingrules.Any())
                                            {
                                                // As above, a rule without a Priority attribute
                                                // makes this throw.
                                                int priority = int.Parse(conditionnforattingrules.First().Priority.ToString());
                                                // Holds the matched extension rule, whose own
                                                // descendants carry its fill.
                                                DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule conditionalformattingrule = null;

                                                //外层循环：针对该工作表下所有条件格式

                                                foreach (var item in conditionnforattingrules)
                                                {
                                                    //每个ConditionalFormatting可能包含的规则有：containsText（包含特定文字）、cellIs（单元格的值等于某个值）及Expression（公式约束）

                                                    //containsText类型

                                                    if (item.Type != null && item.Type.ToString() == "containsText"
                                                           && item.Operator != null && item.Operator.ToString() == "containsText" && item.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Any())
                                                    {
                                                        //Formula若首字母为$则可能是表明引用

                                                        for (int i = 0; i < item.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Count(); i++)
                                                        {
                                                            // Unlike the classic containsText branch, this one
                                                            // does not require Text to be "A"; the formula
                                                            // decides the match.
                                                            string source_formula = item.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().ElementAt(i).Text;
                                                            // Dollar-sign formulas are resolved as cell
                                                            // references in the same way as the classic cellIs
                                                            // branch.
                                                            if (source_formula.Contains("$"))
                                                            {
                                                                try
                                                                {
                                                                    // "$E$3" becomes "E3" and that cell's value is read.
                                                                    JObject cell_value_json = GetPrs.GetCellValue(ref doc, "选修课程统计表", source_formula.Replace("$", ""), true);

                                                                    // The referenced cell must hold exactly "A".
                                                                    if (cell_value_json[source_formula.Replace("$", "")] != null && cell_value_json[source_formula.Replace("$", "")].ToString() == "A")
                                                                    {
                                                                        values.Add("for", true);
                                                                        conditionalformattingrule = item;
                                                                        break;
                                                                    }
                                                                }
                                                                catch
                                                                {
                                                                    // An unreadable reference moves on to the next
                                                                    // formula of the rule.
                                                                    continue;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (source_formula.Contains("A"))
                                                                {
                                                                    // The key carries the formula index, so a literal
                                                                    // match in the first formula records "for0" instead
                                                                    // of "for".
                                                                    values.Add("for" + i.ToString(), true);
                                                                    conditionalformattingrule = item;
                                                                    break;
                                                                }
                                                            }
                                                        }

                                                    }
                                                    // Leaves the outer loop once a containsText rule
                                                    // matched.
                                                    if (conditionalformattingrule != null) break;

                                                    //cellIs类型
                                                    //cellIs中的制定条件必然包含Text为A/"A"的规则

                                                    if (item.Type != null && item.Type.ToString() == "cellIs" && item.Operator != null && item.Operator.ToString() == "equal" && item.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Any())
                                                    {
                                                        //Formula若首字母为$则可能是表明引用
                                                        //在cellIs中，Formula可能是直接引用单元格中的值，因此需要采用“Common类的GetCellValue来判断”

                                                        for (int i = 0; i < item.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Count(); i++)
                                                        {
                                                            // Same reference-or-literal handling as the classic
                                                            // cellIs branch, but with the Office Excel formula
                                                            // type.
                                                            string source_formula = item.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().ElementAt(i).Text;
                                                            if (source_formula.Contains("$"))
                                                            {
                                                                // This lookup has no local try, so a failure here
                                                                // goes straight to the point's catch instead of
                                                                // moving to the next formula.
                                                                JObject cell_value_json = GetPrs.GetCellValue(ref doc, "选修课程统计表", source_formula.Replace("$", ""), true);

                                                                // The referenced cell must hold "A" exactly.
                                                                if (cell_value_json[source_formula.Replace("$", "")] != null && cell_value_json[source_formula.Replace("$", "")].ToString() == "A")
                                                                {
                                                                    values.Add("for", true);
                                                                    conditionalformattingrule = item;
                                                                    break;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // A literal formula containing A is enough, as in
                                                                // the classic branch.
                                                                if (source_formula.Contains("A"))
                                                                {
                                                                    values.Add("for", true);
                                                                    conditionalformattingrule = item;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // Leaves the outer loop once a cellIs rule matched.
                                                    if (conditionalformattingrule != null) break;

                                                    //expression类型
                                                    //该类型的规则写法比较灵活，看一看是否能找到"A"

                                                    if (item.Type != null && item.Type.ToString() == "expression" && item.Elements<DocumentFormat.OpenXml.Spreadsheet.Formula>().Any())
                                                    {
                                                        // This branch looks for Spreadsheet.Formula
                                                        // children, the same element type the classic search
                                                        // uses, rather than the Office Excel formula type of
                                                        // the two branches above.
                                                        for (int i = 0; i < item.Elements<DocumentFormat.OpenXml.Spreadsheet.Formula>().Count(); i++)
                                                        {
                                                            // Only dollar-sign formulas are tried, as in the
                                                            // classic expression branch.
                                                            string source_formula = item.Elements<DocumentFormat.OpenXml.Spreadsheet.Formula>().ElementAt(i).Text;

                                                            if (source_formula.Contains("$"))  //直接引用，需要判断是否只是引用
                                                            {
                                                                try
                                                                {
                                                                    // The text before the first '=' is taken as the
                                                                    // reference, e.g. "$E3=\"A\"" gives "E3".
                                                                    JObject cell_value_json = GetPrs.GetCellValue(ref doc, "选修课程统计表", source_formula.Replace("$", "").Split('=')[0], true);
                                                                    // Matches only when that cell holds "A".
                                                                    if (cell_value_json[source_formula.Replace("$", "").Split('=')[0]] != null && cell_value_json[source_formula.Replace("$", "").Split('=')[0]].ToString() == "A")
                                                                    {
                                                                        values.Add("for", true);
                                                                        conditionalformattingrule = item;
                                                                        break;
                                                                    }
                                                                }
                                                                catch { }
                                                            }
                                                        }
                                                    }

                                                    // Leaves the outer loop once an expression rule
                                                    // matched.
                                                    if (conditionalformattingrule != null) break;
                                                }

                                                // Extension rules carry their formatting inside the
                                                // rule, so colours are read from the rule's own
                                                // descendants with no FormatId lookup.
                                                if (conditionalformattingrule != null && conditionalformattingrule.Descendants<BackgroundColor>().Any() && conditionalformattingrule.Descendants<BackgroundColor>().First().Rgb != null)
                                                {
                                                    values.Add("backgroundColor", conditionalformattingrule.Descendants<BackgroundColor>().First().Rgb.ToString());
                                                }

                                                // Only the foreground RGB, theme and tint are
                                                // recorded here; the pattern background keys of the
                                                // classic branch have no counterpart in this
                                                // fallback.
                                                if (conditionalformattingrule != null && conditionalformattingrule.Descendants<PatternFill>().Any())
                                                {
                                                    PatternFill pattern = conditionalformattingrule.Descendants<PatternFill>().First();
                                                    // Each foreground attribute is recorded only when
                                                    // present, as text.
                                                    if (pattern.ForegroundColor != null && pattern.ForegroundColor.Rgb != null)
                                                    {
                                                        values.Add("patternFill_Forge_Rgb", pattern.ForegroundColor.Rgb.ToString());
                                                    }
                                                    if (pattern.ForegroundColor != null && pattern.ForegroundColor.Theme != null)
                                                    {
                                                        values.Add("patternFill_Forge_Theme", pattern.ForegroundColor.Theme.ToString());
                                                    }
                                                    // The tint stays unrounded in text form.
                                                    if (pattern.ForegroundColor != null && pattern.ForegroundColor.Tint != null)
                                                    {
                                                        values.Add("patternFill_Forge_Tint", pattern.ForegroundColor.Tint.ToString());
                                                    }
                                                }

                                            }
                                        }
                                    }
                                }
                            }


                        }, CheckPrs.CheckMode.Equal));
                        // Describes the grade-A fill colour point; the recorded keys above are
                        // what get judged.
                        sp.setDescription("“选修课程统计表”工作表中，成绩等级列中为“A”的单元格颜色应为“水绿色，个性色5，淡色40%”");
                        sp.setSolution("");
                        // Weight 0.8, the same as the pattern-style point that follows.
                        sp.setTotalScore(0.8); //评分点总分
                        sp.setWrongInfoTemplet("当前“选修课程统计表”工作表中成绩等级列条件格式的单元格颜色设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // Label 1.10 ties extractor failures, including ElementAt and Priority
                        // exceptions, to this point.
                        wrongInfo.Add("评分点1.10异常!" + "(" + e.Message + ")");
                  
                    }
                    #endregion

                    #region 评分点11: “选修课程统计表”工作表中，成绩等级列中为“A”的图案样式应为“25%灰色”
                    try
                    {
                        // Same rule search as point 1.10, but this extractor records the pattern
                        // type of the matched fill instead of the foreground colour.
                        ScorePoint sp = new ScorePoint("1.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // A missing sheet leaves values empty, and the extension-list fallback
                            // is also skipped since worksheet is null.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "选修课程统计表");
                            if (worksheet != null)
                            {
                                // Same first-block-containing-E3:E110 selection as point 1.10.
                                ConditionalFormatting conditionalformatting = worksheet.Elements<ConditionalFormatting>()
                                                                            .Where(c => c.SequenceOfReferences.ToString().Contains("E3:E110")).FirstOrDefault();
                                if (conditionalformatting != null)
                                {
                                    IEnumerable<ConditionalFormattingRule> conditionnforattingrules = conditionalformatting.Elements<ConditionalFormattingRule>();

                                    if (conditionnforattingrules.Any())
                                    {
                                        // A missing Priority on the first rule throws here too.
                                        int priority = int.Parse(conditionnforattingrules.First().Priority.ToString());

                                        // Holds the first rule that matches one of the three
                                        // shapes.
                                        ConditionalFormattingRule conditionalformattingrule = null;

                                        //外层循环：针对该工作表下所有条件格式

                                        foreach (var item in conditionnforattingrules)
                                        {
                                            //每个ConditionalFormatting可能包含的规则有：containsText（包含特定文字）、cellIs（单元格的值等于某个值）及Expression（公式约束）

                                            //containsText类型
                                            //containsText包含的必然是Text为“A”且Operator为containsText且Formula包含A"的规则

                                            if (item.Type != null && item.Type.ToString() == "containsText" && item.Text != null && item.Text.ToString() == "A"
                                                   && item.Operator != null && item.Operator.ToString() == "containsText" && item.Elements<Formula>().Any())
                                            {
                                                //Formula若首字母为$则可能是表明引用
                                                //在containsText中，Formula不可能引用原生的值（如“博士”）,因此采用另一种判断

                                                for (int i = 0; i < item.Elements<Formula>().Count(); i++)
                                                {
                                                    // containsText with Text "A" matches on any formula
                                                    // containing A.
                                                    if (item.Elements<Formula>().ElementAt(i).Text.Contains("A"))
                                                    {
                                                        values.Add("for", true);
                                                        conditionalformattingrule = item;
                                                        break;
                                                    }
                                                }

                                            }
                                            // Leaves the outer loop once a containsText rule
                                            // matched.
                                            if (conditionalformattingrule != null) break;

                                            //cellIs类型
                                            //cellIs中的制定条件必然包含Text为A/"A"的规则

                                            if (item.Type != null && item.Type.ToString() == "cellIs" && item.Operator != null && item.Operator.ToString() == "equal" && item.Elements<Formula>().Any())
                                            {
                                                //Formula若首字母为$则可能是表明引用
                                                //在cellIs中，Formula可能是直接引用单元格中的值，因此需要采用“Common类的GetCellValue来判断”

                                                for (int i = 0; i < item.Elements<Formula>().Count(); i++)
                                                {
                                                    // cellIs formulas are resolved as references when
                                                    // they hold a dollar sign, literals otherwise.
                                                    string source_formula = item.Elements<Formula>().ElementAt(i).Text;

                                                    if (source_formula.Contains("$"))
                                                    {
                                                        try
                                                        {
                                                            // "$E$3" is looked up as "E3" on the same sheet.
                                                            JObject cell_value_json = GetPrs.GetCellValue(ref doc, "选修课程统计表", source_formula.Replace("$", ""), true);
                                                            if (cell_value_json[source_formula.Replace("$", "")] != null && cell_value_json[source_formula.Replace("$", "")].ToString() == "A")
                                                            {
                                                                values.Add("for", true);
                                                                conditionalformattingrule = item;
                                                                break;
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            // An unreadable reference moves to the next formula.
                                                            continue;
                                                        }
                                                    }

                                                    else
                                                    {
                                                        // A literal formula containing A matches.
                                                        if (source_formula.Contains("A"))
                                                        {
                                                            values.Add("for", true);
                                                            conditionalformattingrule = item;
                                                            break;
                                                        }
                                                    }
                                                }

                                            }

                                            // Leaves the outer loop once a cellIs rule matched.
                                            if (conditionalformattingrule != null) break;

                                            //expression类型
                                            //该类型的规则写法比较灵活，看一看是否能找到"A"

                                            if (item.Type != null && item.Type.ToString() == "expression" && item.Elements<Formula>().Any())
                                            {
                                                for (int i = 0; i < item.Elements<Formula>().Count(); i++)
                                                {
                                                    // Expression formulas are only tried when they
                                                    // contain a dollar sign.
                                                    string source_formula = item.Elements<Formula>().ElementAt(i).Text;

                                                    if (source_formula.Contains("$"))  //直接引用，需要判断是否只是引用
                                                    {
                                                        try
                                                        {
                                                            // The text left of the first '=' is the reference to
                                                            // check.
                                                            JObject cell_value_json = GetPrs.GetCellValue(ref doc, "选修课程统计表", source_formula.Replace("$", "").Split('=')[0], true);
                                                            if (cell_value_json[source_formula.Replace("$", "").Split('=')[0]] != null && cell_value_json[source_formula.Replace("$", "").Split('=')[0]].ToString() == "A")
                                                            {
                                                                values.Add("for", true);
                                                                conditionalformattingrule = item;
                                                                break;
                                                            }
                                                        }
                                                        catch { }
                                                    }
                                                }
                                            }

                                            // Leaves the outer loop once an expression rule
                                            // matched.
                                            if (conditionalformattingrule != null) break;
                                        }

                                        // The fill is resolved through FormatId into the
                                        // differential formats, exactly as in point 1.10.
                                        if (conditionalformattingrule != null && conditionalformattingrule.FormatId != null)
                                        {
                                            int formatid = int.Parse(conditionalformattingrule.FormatId.ToString());

                                            Stylesheet styleSheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;


                                            if (styleSheet.DifferentialFormats != null)
                                            {
                                                // ElementAt throws when the index is past the end,
                                                // which the point's catch reports.
                                                var differentiaformat = styleSheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatid);

                                                // Background RGB is recorded when present, so this
                                                // point also reflects the fill colour, not only the
                                                // pattern.
                                                if (differentiaformat.Descendants<BackgroundColor>().Any() && differentiaformat.Descendants<BackgroundColor>().First().Rgb != null)
                                                {
                                                    values.Add("backgroundColor", differentiaformat.Descendants<BackgroundColor>().First().Rgb.ToString());
                                                }

                                                // The first PatternFill supplies the theme, the
                                                // rounded tint and the pattern type.
                                                if (differentiaformat.Descendants<PatternFill>().Any())
                                                {
                                                    PatternFill pattern = differentiaformat.Descendants<PatternFill>().First();

                                                    if (pattern.BackgroundColor != null && pattern.BackgroundColor.Theme != null)
                                                    {
                                                        values.Add("patternFill_Theme", pattern.BackgroundColor.Theme.ToString());
                                                    }
                                                    // Rounding to two places turns 0.3998 into 0.4, as
                                                    // in point 1.10.
                                                    if (pattern.BackgroundColor != null && pattern.BackgroundColor.Tint != null)
                                                    {
                                                        DoubleValue tint = pattern.BackgroundColor.Tint;
                                                        //由于EXCLE中的Tint为0.3998，而JSON中的Tint为0.4（就是round问题）
                                                        values.Add("patternFill_Tint", Math.Round(double.Parse(tint), 2));
                                                    }


                                                    // The pattern type's value is recorded in its text
                                                    // form, so a solid fill and a gray pattern produce
                                                    // different values.
                                                    if (pattern.PatternType != null)
                                                    {
                                                        values.Add("patternType", pattern.PatternType.Value.ToString());
                                                    }
                                                    
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            // Extension-list fallback, taken only when the classic search recorded
                            // nothing.
                            if (!values.HasValues && worksheet != null && worksheet.Elements<WorksheetExtensionList>().Any())
                            {
                                WorksheetExtensionList extensionlist = worksheet.Elements<WorksheetExtensionList>().First();
                                if (extensionlist != null)
                                {
                                    if (extensionlist.Descendants<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().Any())
                                    {
                                        // Extension blocks are matched on InnerText containing
                                        // E3:E110.
                                        DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting conditionalformatting_ext = extensionlist.Descendants<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().FirstOrDefault().Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting>()
                                                                                    .Where(c => c.InnerText.ToString().Contains("E3:E110")).FirstOrDefault();
                                        if (conditionalformatting_ext != null)
                                        {
                                            IEnumerable<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule> conditionnforattingrules = conditionalformatting_ext.Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule>();

                                            if (conditionnforattingrules.Any())
                                            {
                                                // Throws when the first extension rule has no
                                                // Priority.
                                                int priority = int.Parse(conditionnforattingrules.First().Priority.ToString());
                                                DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule conditionalformattingrule = null;

                                                //外层循环：针对该工作表下所有条件格式

                                                foreach (var item in conditionnforattingrules)
                                                {
                                                    //每个ConditionalFormatting可能包含的规则有：containsText（包含特定文字）、cellIs（单元格的值等于某个值）及Expression（公式约束）

                                                    //containsText类型

                                                    if (item.Type != null && item.Type.ToString() == "containsText"
                                                           && item.Operator != null && item.Operator.ToString() == "containsText" && item.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Any())
                                                    {
                                                        //Formula若首字母为$则可能是表明引用

                                                        for (int i = 0; i < item.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Count(); i++)
                                                        {
                                                            // Same reference-or-literal handling as point 1.10's
                                                            // extension branch.
                                                            string source_formula = item.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().ElementAt(i).Text;
                                                            if (source_formula.Contains("$"))
                                                            {
                                                                try
                                                                {
                                                                    // "$E$3" becomes "E3" and its value is compared with
                                                                    // "A".
                                                                    JObject cell_value_json = GetPrs.GetCellValue(ref doc, "选修课程统计表", source_formula.Replace("$", ""), true);

                                                                    if (cell_value_json[source_formula.Replace("$", "")] != null && cell_value_json[source_formula.Replace("$", "")].ToString() == "A")
                                                                    {
                                                                        values.Add("for", true);
                                                                        conditionalformattingrule = item;
                                                                        break;
                                                                    }
                                                                }
                                                                catch
                                                                {
                                                                    // An unreadable reference skips to the next formula.
                                                                    continue;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                if (source_formula.Contains("A"))
                                                                {
                                                                    // Literal match records "for" plus the formula
                                                                    // index, e.g. "for0".
                                                                    values.Add("for" + i.ToString(), true);
                                                                    conditionalformattingrule = item;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Leaves the outer loop once a containsText rule
                                                    // matched.
                                                    if (conditionalformattingrule != null) break;

                                                    //cellIs类型
                                                    //cellIs中的制定条件必然包含Text为A/"A"的规则

                                                    if (item.Type != null && item.Type.ToString() == "cellIs" && item.Operator != null && item.Operator.ToString() == "equal" && item.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Any())
                                                    {
                                                        //Formula若首字母为$则可能是表明引用
                                                        //在cellIs中，Formula可能是直接引用单元格中的值，因此需要采用“Common类的GetCellValue来判断”

                                                        for (int i = 0; i < item.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Count(); i++)
                                                        {
                                                            string source_formula = item.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().ElementAt(i).Text;
                                                            if (source_formula.Contains("$"))
                                                            {
                                                                // No local try here, so a failed lookup ends the
                                                                // whole extractor through the point's catch.
                                                                JObject cell_value_json = GetPrs.GetCellValue(ref doc, "选修课程统计表", source_formula.Replace("$", ""), true);

                                                                if (cell_value_json[source_formula.Replace("$", "")] != null && cell_value_json[source_formula.Replace("$", "")].ToString() == "A")
                                                                {
                                                                    values.Add("for", true);
                                                                    conditionalformattingrule = item;
                                                                    break;
                                                                }
                                                            }
                                                            else
                                                            {
                                                                // A literal formula containing A matches.
                                                                if (source_formula.Contains("A"))
                                                                {
                                                                    values.Add("for", true);
                                                                    conditionalformattingrule = item;
                                                                    break;
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // Leaves the outer loop once a cellIs rule matched.
                                                    if (conditionalformattingrule != null) break;

                                                    //expression类型
                                                    //该类型的规则写法比较灵活，看一看是否能找到"A"

                                                    if (item.Type != null && item.Type.ToString() == "expression" && item.Elements<DocumentFormat.OpenXml.Spreadsheet.Formula>().Any())
                                                    {
                                                        // Spreadsheet.Formula children are searched, as in
                                                        // the other extension expression branch.
                                                        for (int i = 0; i < item.Elements<DocumentFormat.OpenXml.Spreadsheet.Formula>().Count(); i++)
                                                        {
                                                            string source_formula = item.Elements<DocumentFormat.OpenXml.Spreadsheet.Formula>().ElementAt(i).Text;

                                                            if (source_formula.Contains("$"))  //直接引用，需要判断是否只是引用
                                                            {
                                                                try
                                                                {
                                                                    // The reference is the text before the first '='.
                                                                    JObject cell_value_json = GetPrs.GetCellValue(ref doc, "选修课程统计表", source_formula.Replace("$", "").Split('=')[0], true);
                                                                    if (cell_value_json[source_formula.Replace("$", "").Split('=')[0]] != null && cell_value_json[source_formula.Replace("$", "").Split('=')[0]].ToString() == "A")
                                                                    {
                                                                        values.Add("for", true);
                                                                        conditionalformattingrule = item;
                                                                        break;
                                                                    }
                                                                }
                                                                catch { }
                                                            }
                                                        }
                                                    }

                                                    // Leaves the outer loop once an expression rule
                                                    // matched.
                                                    if (conditionalformattingrule != null) break;
                                                }

                                                // Fill is read from the rule's own descendants,
                                                // since extension rules carry it inline.
                                                if (conditionalformattingrule != null && conditionalformattingrule.Descendants<BackgroundColor>().Any() && conditionalformattingrule.Descendants<BackgroundColor>().First().Rgb != null)
                                                {
                                                    values.Add("backgroundColor", conditionalformattingrule.Descendants<BackgroundColor>().First().Rgb.ToString());
                                                }


                                                if (conditionalformattingrule != null && conditionalformattingrule.Descendants<PatternFill>().Any())
                                                {
                                                    // Only the pattern type is taken from the rule's
                                                    // first PatternFill in this fallback.
                                                    PatternFill pattern = conditionalformattingrule.Descendants<PatternFill>().First();

                                                    //pattern.PatternType.Value可能为solid、Gray125及lightGray（JSON中对应的是SOLID,GRAY_125,LIGHT_GRAY）

                                                    if (pattern.PatternType != null)
                                                    {
                                                        // Recorded as the text form of the pattern type
                                                        // value.
                                                        values.Add("patternType", pattern.PatternType.Value.ToString());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“选修课程统计表”工作表中，成绩等级列中为“A”图案样式应为“25%灰色”");
                        sp.setSolution("");
                        // Weight 0.8, matching the fill colour point.
                        sp.setTotalScore(0.8); //评分点总分
                        sp.setWrongInfoTemplet("当前“选修课程统计表”工作表中成绩等级列条件格式的图案样式设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // Exceptions from this pattern point are reported with the label 1.9.
                        wrongInfo.Add("评分点1.9异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点12: “选修课程统计表”工作表中，G13:K17表格样式应为“表样式浅色2”
                    try
                    {
                        // CheckTableStyleName compares the table style over G13:K17 on the named
                        // sheet between both documents.
                        ScorePoint sp = new ScorePoint("1.12", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "选修课程统计表", "G13:K17", CheckPrs.CheckMode.Equal));
                        sp.setDescription("“选修课程统计表”工作表中，G13:K17表格样式应为“表样式浅色2”");
                        // The solution text is only shown to the user; the check above does not
                        // read it.
                        sp.setSolution("步骤1：选中“成本分析”工作表的单元格区域E2:H15，单击“开始”选项卡-“样式”组中的“套用表格格式”按钮，在下拉列表中选择一种表格样式，弹出“套用表格式”对话框，采用默认设置，单击“确定”按钮。");
                        sp.setTotalScore(0.5); //评分点总分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“选修课程统计表”工作表，G13:K17表格样式设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.12异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点13: “选修课程统计表”工作表中，应建立“簇状柱形图”
                    try
                    {
                        // Records only the chart type read from the named sheet with the argument
                        // 1.
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject charttype = GetPrs.GetChartType(ref doc, "选修课程统计表", 1);
                            // The chart type arrives as a JObject and is nested under one key, so
                            // the whole object counts as one property.
                            values.Add("chartType", charttype);
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“选修课程统计表”工作表中，应建立“簇状柱形图”");
                        sp.setSolution("见解析。");
                        sp.setTotalScore(1.0); //评分点总分
                        sp.setWrongInfoTemplet("当前“选修课程统计表”工作表中未插入“簇状柱形图”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点14: “选修课程统计表”工作表中，“簇状柱形图”的数据来源应为G13:J17
                    try
                    {
                        // Records the chart type, then walks the chart's series value and category
                        // formulas to judge whether every referenced range lies inside G13:J17.
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "选修课程统计表");
                            Workbook workbook = doc.WorkbookPart.Workbook;

                            // The chart type is recorded before the sheet check below, so a point
                            // with no sheet still carries this key.
                            JObject charttype = GetPrs.GetChartType(ref doc, "选修课程统计表", 1);
                            values.Add("chartType", charttype);

                            // Stops early when no sheet carries the name, leaving only the chart
                            // type recorded.
                            if (workbook.Sheets.Elements<Sheet>().Where(c => c.Name.ToString() == "选修课程统计表").FirstOrDefault() == null)
                            {
                                return;
                            }

                            // Without a drawings part there is no chart, so no source keys are
                            // written.
                            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                            {
                                // The chart part comes from the helper with the argument 1.
                                ChartPart chartpart = Common.GetChartPart(worksheet, 1);

                                if (chartpart != null)
                                {
                                    // First throws when the chart space holds no Chart element,
                                    // which the point's catch reports.
                                    Charts.Chart chart = chartpart.ChartSpace.Elements<Charts.Chart>().First();

                                    if (chart.Elements<Charts.PlotArea>().Any())
                                    {
                                        Charts.PlotArea plotarea = chart.Elements<Charts.PlotArea>().First();
                                        // Collects formula texts from all series values and then
                                        // all category data into one string.
                                        string formula = "";

                                        //系列的值
                                        if (plotarea.Descendants<Charts.Values>().Any())
                                        {
                                            // Each Values element is a series' numeric data; its
                                            // formula children are appended in document order.
                                            foreach (Charts.Values item in plotarea.Descendants<Charts.Values>())
                                            {
                                                if (item.Descendants<Charts.Formula>().Any())
                                                {
                                                    foreach (var item1 in item.Descendants<Charts.Formula>())
                                                    {
                                                        // Pieces are joined with no separator, so splitting
                                                        // on commas later only breaks where a single formula
                                                        // text itself contains commas.
                                                        formula = formula + item1.InnerText;
                                                    }
                                                }
                                            }
                                        }

                                        //分类的值(区域内容)
                                        if (plotarea.Descendants<Charts.CategoryAxisData>().Any())
                                        {
                                            // Category data formulas are appended after every
                                            // series value formula.
                                            foreach (Charts.CategoryAxisData item in plotarea.Descendants<Charts.CategoryAxisData>())
                                            {
                                                if (item.Descendants<Charts.Formula>().Any())
                                                {
                                                    foreach (var item2 in item.Descendants<Charts.Formula>())
                                                    {
                                                        formula = formula + item2.InnerText;
                                                    }
                                                }
                                            }
                                        }

                                        // Each comma-separated piece is checked on its own against
                                        // the allowed range.
                                        var source_formulas = formula.Split(',');

                                        for (int i = 0; i < source_formulas.Length; i++)
                                        {
                                            string source_formula = source_formulas[i];

                                            // Keeps only ASCII letters and digits, so a piece like
                                            // "Sheet1!$G$14:$G$17" becomes "Sheet1G14G17";
                                            // characters outside that class, such as a non-Latin
                                            // sheet name, are dropped.
                                            string reg = "[A-Za-z0-9]";
                                            string source_formula_letter = "";

                                            MatchCollection mc = Regex.Matches(source_formula, reg);
                                            foreach (var item in mc)
                                                source_formula_letter += item.ToString();

                                            // Records that some piece reaches J17, i.e. the last
                                            // cell of the expected source range appears in the
                                            // references.
                                            if (source_formula_letter.Contains("J17"))
                                            {
                                                values.Add("J17", true);
                                            }

                                            // Common.isInRangess judges the letters-and-digits
                                            // form of the piece against G13:J17.
                                            if (Common.isInRangess("G13:J17", source_formula_letter))
                                            {
                                                // The indexer sets or overwrites the key, so after
                                                // the loop "source" is true only if every piece
                                                // passed.
                                                values["source"] = true;
                                            }
                                            else
                                            {
                                                // The first piece outside the range sets false and
                                                // stops the loop, so later pieces cannot turn it
                                                // back to true.
                                                values["source"] = false;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“选修课程统计表”工作表中，“簇状柱形图”的数据来源应为G13:J17");
                        sp.setSolution("见解析。");
                        // Weight 1.0 for the chart source check.
                        sp.setTotalScore(1.0); //评分点总分
                        sp.setWrongInfoTemplet("当前“选修课程统计表”工作表中未插入“簇状柱形图”或数据来源错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // Label 2.2 marks exceptions from reading the chart or its formulas.
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点15: “选修课程统计表”工作表中，图例应为四门课程的课程号
                    try
                    {
                        // Records legend data from GetChartLegend, then adds one key per bar-chart
                        // series taken from that series' first cached value.
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject haslegend = GetPrs.GetChartLegend(ref doc, "选修课程统计表", 1);
                            // The legend result is nested as one JObject under "haslegend".
                            values.Add("haslegend", haslegend);

                            Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(c => c.Name.ToString() == "选修课程统计表").FirstOrDefault();

                            // Stops after the legend key when the named sheet is absent.
                            if (sheet == null)
                            {
                                return;
                            }

                            // The sheet's relationship id leads to its part in the workbook.
                            string worksheetId = sheet.Id.ToString();
                            OpenXmlPart part = doc.WorkbookPart.GetPartById(worksheetId);

                            // The part's type name is checked before the cast, so a sheet that is
                            // not a WorksheetPart records only the legend key.
                            if (part.GetType().ToString().Contains("WorksheetPart"))
                            {
                                WorksheetPart worksheetpart = (WorksheetPart)part;

                                // Only the first chart part of the drawings part is read.
                                if (worksheetpart != null && worksheetpart.DrawingsPart != null)
                                {
                                    //得到图表部件
                                    ChartPart chartpart = worksheetpart.DrawingsPart.ChartParts.FirstOrDefault();

                                    //得到图表数据
                                    if (chartpart != null)
                                    {
                                        Charts.ChartSpace chartspace = chartpart.ChartSpace;

                                        // Only BarChartSeries are read, so series of any other
                                        // chart type add no keys.
                                        if (chartspace.Descendants<Charts.BarChartSeries>().Any())
                                        {
                                            foreach (Charts.BarChartSeries item in chartspace.Descendants<Charts.BarChartSeries>())
                                            {
                                                // A series with no NumericValue descendant adds no
                                                // key.
                                                if (item.Descendants<Charts.NumericValue>().Any())
                                                {
                                                    // The first NumericValue text becomes a key set to
                                                    // true through the indexer, so two series with the
                                                    // same text collapse into one key.
                                                    values[item.Descendants<Charts.NumericValue>().FirstOrDefault().InnerText] = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“选修课程统计表”工作表中，图例应为四门课程的课程号");
                        sp.setSolution("见解析9");
                        // Weight 0.5 for the legend point.
                        sp.setTotalScore(0.5); //评分点总分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“选修课程统计表”工作表中，图例设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // Exceptions here are reported with the label 5.4.4.
                        wrongInfo.Add("评分点5.4.4异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点16: “选修课程统计表”工作表中，图表标题应为“各班选课人数统计图”
                    try
                    {
                        // CheckChartTitle compares the title of the chart selected by the argument
                        // 1 between both documents, with false as its last argument.
                        ScorePoint sp = new ScorePoint("2.4", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "选修课程统计表", 1, CheckPrs.CheckMode.Equal, false));
                        sp.setDescription("“选修课程统计表”工作表中，图表标题应为“各班选课人数统计图”");
                        sp.setSolution("步骤4：选中插入的图表对象，单击“图表工具/布局”选项卡-“标签”组中的“图表标题”按钮，在下拉列表中选择“图表上方”。在文本框中输入图表标题“采购成本分析”。");
                        // Weight 0.5 for the title.
                        sp.setTotalScore(0.5); //评分点总分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“选修课程统计表”工作表中图表标题内容设置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // Exceptions from the title check are reported with the label 5.6.
                        wrongInfo.Add("评分点5.6异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点17: “选修课程统计表”工作表中，图表样式应为“样式7”
                    try
                    {
                        // Records the id of the chart's first style part, which is what this point
                        // compares.
                        ScorePoint sp = new ScorePoint("2.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            //获得图表文件
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "选修课程统计表");

                            // No drawings part means no chart, so nothing is recorded.
                            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                            {
                                // The chart part comes from the helper with the argument 1; a null
                                // stops the extractor with no keys.
                                ChartPart chartpart = Common.GetChartPart(worksheet, 1);

                                if (chartpart == null)
                                {
                                    return;
                                }

                                // The null-conditional chain below returns null when the
                                // collection is null or empty, or when the first style part has no
                                // ChartStyle.
                                var enmur = chartpart.ChartStyleParts;

                                // 获得图表的样式part

                                DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.ChartStyle chartstyle = enmur?.FirstOrDefault<ChartStylePart>()?.ChartStyle;

                                // Without a style part no "style" key is written.
                                if (chartstyle != null)
                                {
                                    // The Id value is recorded as the style key; the
                                    // null-conditional form keeps a missing Id from throwing.
                                    values.Add("style", chartstyle.Id?.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“选修课程统计表”工作表中，图表样式应为“样式7”");
                        sp.setSolution("见解析9");
                        sp.setTotalScore(0.5); //评分点总分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“选修课程统计表”工作表中，图表的样式错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // Exceptions from the style point are also reported with the label 5.4.4.
                        wrongInfo.Add("评分点5.4.4异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点18: “选修课程统计表”工作表中，图表应存在G19:K34单元格区域                    
                    try
                    {
                        // CheckChartPosition compares the chart's position between both documents,
                        // with the four numeric arguments 0, 99, 0 and 99.
                        ScorePoint sp = new ScorePoint("2.6", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "选修课程统计表", 1, CheckPrs.CheckMode.Equal, 0, 99, 0, 99));
                        sp.setDescription("“选修课程统计表”工作表中，图表应存在G19:K34单元格区域");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.5); //评分点总分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“选修课程统计表”工作表中图表的位置错误");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // Exceptions from the position check are reported with the label 2.5.
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点19: “Sheet1”工作表应重命名为“选修课程统计表”
                    try
                    {
                        // CheckSheetExist tests for the sheet by name; all earlier points look the
                        // sheet up by this same name, so they record nothing until it exists.
                        ScorePoint sp = new ScorePoint("2.7", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "选修课程统计表"));
                        sp.setDescription("“Sheet1”工作表应重命名为“选修课程统计表”（需将该点完成后才能检测到前面的操作）");
                        sp.setSolution(" ");
                        sp.setTotalScore(0.5); //评分点总分
                        sp.setWrongInfoTemplet("当前“选修课程统计表”工作表不存在或工作表名称设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // Label 2.7 marks exceptions from the sheet-existence check.
                        wrongInfo.Add("评分点2.7异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点20: 产品销售情况表中，应建立数据透视表
                    try
                    {
                        // Records true when the pivot sheet's worksheet part has any pivot table
                        // part.
                        ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品销售情况表");
                            if (worksheet != null)
                            {
                                // Any pivot table part counts, regardless of where it sits or what
                                // it summarises; the points after this one inspect those details.
                                if (worksheet.WorksheetPart.PivotTableParts.Any())
                                {
                                    values.Add("pivotTable", true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("产品销售情况表中，应建立数据透视表");
                        sp.setSolution(" ");
                        // Weight 1.0 for creating the pivot table.
                        sp.setTotalScore(1.0); //评分点总分
                        sp.setWrongInfoTemplet("当前“产品销售情况表”工作表中未创建数据透视表");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!" + "(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点21: 产品销售情况表中，数据透视表行应为“分公司”
                    try
                    {
                        // CheckPivotTableRowField compares the pivot table's row field between
                        // both documents, with the arguments 1 and 1.
                        ScorePoint sp = new ScorePoint("3.2", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "产品销售情况表", 1, 1, CheckPrs.CheckMode.Equal));
                        sp.setDescription("产品销售情况表中，数据透视表行应为“分公司”");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.8); //评分点总分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“产品销售情况表”工作表中未创建数据透视表，或者数据透视表的行标签未添加“分公司”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点22: 产品销售情况表中，数据透视表列应为“季度”
                    try
                    {
                        // CheckPivotTableColField does the same for the column field, again with 1
                        // and 1.
                        ScorePoint sp = new ScorePoint("3.3", CheckPrs.CheckPivotTableColField(ref user_doc, ref answer_doc, "产品销售情况表", 1, 1, CheckPrs.CheckMode.Equal));
                        sp.setDescription("产品销售情况表中，数据透视表列应为“季度”");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.8); //评分点总分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“产品销售情况表”工作表中未创建数据透视表，或者数据透视表的列标签未添加“季度”");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点23: “产品销售情况表”工作表中，数据透视表值应为“销售额（万元）”求和布局
                    try
                    {
                        // CheckPivotTableDataFieldName compares the data field name, with 1 and 1.
                        ScorePoint sp = new ScorePoint("3.4", CheckPrs.CheckPivotTableDataFieldName(ref user_doc, ref answer_doc, "产品销售情况表", 1, 1, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“产品销售情况表”工作表中，数据透视表值应为“销售额（万元）”求和布局");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.8); //评分点总分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“产品销售情况表”工作表中，未设置“销售额（万元）”求和布局");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点24: “产品销售情况表”工作表中，应以“数据透视表样式浅色9”修饰图表
                    try
                    {
                        // CheckPivotTableStyle with only the first of its three boolean flags set;
                        // the next two points set the second and third flag instead.
                        ScorePoint sp = new ScorePoint("3.5", CheckPrs.CheckPivotTableStyle(ref user_doc, ref answer_doc, "产品销售情况表", 1, CheckPrs.CheckMode.Equal, true, false, false));
                        sp.setDescription("产品销售情况表中，应以“数据透视表样式浅色9”修饰图表");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.5); //评分点总分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“产品销售情况表”工作表中，数据透视表的样式未设置为“数据透视表样式浅色9”。");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.12异常(" + e.Message + ")");
                    }
                    #endregion

                    #region 评分点25: “产品销售情况表”工作表中，图表应添加“镶边行”
                    try
                    {
                        // Same style check with only the second flag set, so this point judges a
                        // different aspect of the pivot style than 3.5.
                        ScorePoint sp = new ScorePoint("3.6", CheckPrs.CheckPivotTableStyle(ref user_doc, ref answer_doc, "产品销售情况表", 1, CheckPrs.CheckMode.Equal, false, true, false));
                        sp.setDescription("产品销售情况表中，图表应添加“镶边行”");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.5); //评分点总分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“产品销售情况表”工作表中，未添加镶边行");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.12异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点26: “产品销售情况表”工作表中，图表应添加“镶边列”
                    try
                    {
                        // Same style check with only the third flag set.
                        ScorePoint sp = new ScorePoint("3.7", CheckPrs.CheckPivotTableStyle(ref user_doc, ref answer_doc, "产品销售情况表", 1, CheckPrs.CheckMode.Equal, false, false, true));
                        sp.setDescription("产品销售情况表中，图表应添加“镶边列”");
                        sp.setSolution("同上。");
                        sp.setTotalScore(0.5); //评分点总分
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“产品销售情况表”工作表中，未添加镶边列");
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.12异常(" + e.Message + ")");
                    }
                    #endregion
                    #region 评分点27: “产品销售情况表”工作表中，数据透视表应置于I2单元格
                    try
                    {
                        // Records the pivot table's location only when its reference starts with
                        // I2.
                        ScorePoint sp = new ScorePoint("3.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            WorksheetPart worksheetpart = Common.GetWorksheetPart(ref doc, "产品销售情况表");
                            if (worksheetpart != null)
                            {
                                // Each null-conditional step returns null when there is no pivot
                                // table part, definition, location or reference, and no key is
                                // written then.
                                string location_ref = worksheetpart.PivotTableParts.FirstOrDefault()?.PivotTableDefinition?.Location?.Reference?.ToString();

                                // The reference is a range such as "I2:N9"; only its start is
                                // tested, so the table's size does not matter.
                                if (location_ref != null && location_ref.StartsWith("I2"))
                                {
                                    // The fixed value "I2" is recorded instead of the full
                                    // reference, so any size of table anchored there gives the
                                    // same key.
                                    values.Add("location_ref", "I2");
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("产品销售情况表中，数据透视表应置于I2单元格");
                        sp.setSolution(" ");
                        sp.setTotalScore(0.5); //评分点总分
                        sp.setWrongInfoTemplet("当前产品销售情况表中，数据透视表位置设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (var wrong in sp.getWrongInfo()) wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // Exceptions from the location check are reported with the label 4.4.
                        wrongInfo.Add("评分点4.4异常!" + "(" + e.Message + ")");
                    }
                    #endregion
                }
                // The answer document is closed inside the user-document branch because it is only
                // opened there.
                answer_doc?.Close();
                // Setting the field to null afterwards leaves no closed document reachable through
                // the instance.
                answer_doc = null;
            }
            // The user document is closed whether or not the answer document opened.
            user_doc?.Close();
            user_doc = null;
            // "data" appears only when at least one point completed, so a report for an unopened
            // file has no "data" key.
            if (data.Any()) results.Add("data", data);
            // Open errors are reported only when OpenDoc yielded any.
            if (openDocErrors.Count() > 0) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Count() > 0) results.Add("WrongInfo", wrongInfo);
            // "Count" is the number of completed points, not the number of points attempted.
            if (data.Count > 0) results.Add("Count", data.Count);
            // "Score" is always present, 0 when no point ran.
            results.Add("Score", totalScore);
            // "Style" is always the fixed string "Table" for this checker's report.
            results.Add("Style", "Table");
            return results;
        }
    }
}
