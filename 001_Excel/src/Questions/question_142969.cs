/*
 * Grades a submitted workbook against a reference answer workbook for one spreadsheet exercise and
 * returns a JSON report. Check opens both workbooks through Common.OpenDoc, then runs 23 scoring
 * points in a fixed order. Each point builds a ScorePoint from a CheckPrs comparison, often with
 * an inline extractor lambda that reads number formats, formulas, tables or pivot tables through
 * GetPrs and the OpenXml SDK. Every point appends its result, score and messages to shared
 * instance fields, and an exception in one point is caught so the later points still run. Finally
 * the documents are closed and the collected fields are packed into the returned JObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Office2010.Excel;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Spreadsheet;
using XF = DocumentFormat.OpenXml.Office2010.Excel;
using S14 = DocumentFormat.OpenXml.Office2010.PowerPoint;
using A = DocumentFormat.OpenXml.Drawing;

namespace Excel.Questions
{
    /// <summary>
    /// One grader per exercise, exposing Availability and Check. Its instance fields collect state
    /// across the scoring points, so one instance is meant for one Check call: a second call would
    /// re-add keys such as "Score" to results, and Newtonsoft's JObject.Add throws on a duplicate
    /// property name.
    /// </summary>
    class question_142969
    {
        /// <summary>
        /// One entry per scoring point that completed, taken from ScorePoint.getResult; its length
        /// is reported as "Count" at the end, so a point whose block threw adds nothing here.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Error strings returned by Common.OpenDoc for either workbook; CheckFileSaved reads it
        /// while grading, and it is copied into the report when non-empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// The object Check returns; it is only filled at the very end, after both documents are
        /// closed.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Messages for the report: wrong-info lines from each ScorePoint plus one line per scoring
        /// point that threw, tagged with that point's label.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over all completed points; the setTotalScore values below
        /// add up to 30, and a point that throws contributes 0.
        /// </summary>
        private double totalScore = 0.0;
        /// <summary>
        /// user_file and answer_file hold the same name; each is handed to Common.OpenDoc together
        /// with its own path argument from Check.
        /// </summary>
        const string user_file = "WPS表格.xlsx";
         const string source_file = "WPS表格素材.xlsx";
         const string answer_file = "WPS表格.xlsx";
         /// <summary>
         /// Assigned by Common.OpenDoc through ref parameters and set back to null after Close, so
         /// a null value means "not open" both before and after grading.
         /// </summary>
         DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc;
         DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc;
         DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc;
        /// <summary>
        /// Extractor used by point 1.1 with the same signature as the inline lambdas. It ignores
        /// doc and writes a single "File" key: true when no open error was recorded, false
        /// otherwise. The outcome therefore depends only on the shared openDocErrors state at the
        /// moment it is called, not on the workbook contents.
        /// </summary>
        private void CheckFileSaved(ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values)
        {
            // openDocErrors already holds the errors from both OpenDoc calls by the time any
            // scoring point runs, so this reflects whether either open reported a problem.
            if (openDocErrors.Any())
            {
                values.Add("File", false);
                return;
            }
            values.Add("File", true);
        }
        /// <summary>
        /// Reports a fixed status string; nothing in this class changes it.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Entry point. It opens the user workbook, then the answer workbook, and runs every
        /// scoring point only when both opened. Each point follows the same pattern: build a
        /// ScorePoint from a CheckPrs call, set the texts, total and marking mode, then read its
        /// result, score and wrong info. If the user workbook fails to open, the report still
        /// contains OpenDocErrors, Score 0 and Style.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
    {
        // OpenDoc returns a sequence of error strings and sets user_doc through ref; the null test
        // below, not the error list, decides whether grading continues.
        foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc)) { openDocErrors.Add(error); }
            if (user_doc != null)
            {
            // The answer workbook is opened only after the user workbook succeeded, so a failed
            // user open never leaves an answer document to close.
            foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) { openDocErrors.Add(error); }
                if (answer_doc != null)
                {

                // 文件另存为相同名字
                try
                {                                                        
                    // Point 1.1 passes CheckFileSaved as the extractor, so this point measures
                    // whether opening went without errors rather than anything inside the sheets.
                    ScorePoint rp = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckFileSaved, CheckPrs.CheckMode.Equal));
                    rp.setDescription("“WPS表格素材.xlsx”应另存为“WPS表格.xlsx”");
                    rp.setSolution("");
                    // Every point sets its total before getResult and getUserScore are read below;
                    // the order of the setters relative to those reads is what the later calls
                    // depend on.
                    rp.setTotalScore(0.5);
                    rp.setWrongInfoTemplet("当前不存在“WPS表格.xlsx”文件");
                    rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // The same three steps close every point: store the result, add the user's
                    // score to the running total, and copy each wrong-info line into the shared
                    // list.
                    result.Add(rp.getResult());
                    totalScore = totalScore + rp.getUserScore();
                    foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
            }
            catch (Exception e)
        {
                    // An exception anywhere in the block, including inside the extractor lambda,
                    // lands here: the point adds no result and no score, and only this labelled
                    // message records it.
                    wrongInfo.Add("评分点1.1异常(" + e.Message + ")");
                }
                // 显示货币符号的会计专用格式
                try
                {
                    // Point 2.1 collects, per cell, whether its number format shows a currency
                    // sign with exactly two decimals. The lambda only adds keys for cells that
                    // pass, so a failing cell contributes no key instead of a false value.
                    ScorePoint rp = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                    {
                        // GetCellsNumberingFormatCode returns a JObject keyed by cell reference
                        // with the format code as value; the two ranges are read separately and
                        // merged into one values object.
                        var formatsE = GetPrs.GetCellsNumberingFormatCode(ref doc, "停车收费记录", new string[] { "E20:E50" });
                        var formatsK = GetPrs.GetCellsNumberingFormatCode(ref doc, "停车收费记录", new string[] { "K2:K10" });
                        foreach (var item in formatsE)
                        {
                            // Both the half-width ¥ and the full-width ￥ sign are accepted, since
                            // either can appear in a format code depending on how it was entered.
                            if (item.Value.ToString().Contains("¥") || item.Value.ToString().Contains("￥"))
                            {
                                // "0.00" present but "0.000" absent means exactly two decimal
                                // places: a code containing ¥ and #,##0.00 passes, ¥#,##0.000
                                // fails on the second test, and ¥#,##0 fails on the first.
                                if (item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000"))
                                {
                                    // values.Add throws on a duplicate key, so the E and K ranges
                                    // must not share cell references; being different columns,
                                    // they cannot.
                                    values.Add(item.Key, true);
                                }
                            }
                        }
                        foreach (var item in formatsK)
                        {
                            if (item.Value.ToString().Contains("¥") || item.Value.ToString().Contains("￥"))
                            {
                                if (item.Value.ToString().Contains("0.00") && !item.Value.ToString().Contains("0.000"))
                                {
                                    values.Add(item.Key, true);

                                }
                            }
                        }

                    }, CheckPrs.CheckMode.Equal));
                    // The description and solution are shown to the student; the ranges named in
                    // these texts are not the ranges the lambda reads.
                    rp.setDescription("“停车收费记录”工作表中，E2:E550和K2:M550均应设置为带货币符号(￥)的会计专用类型格式，并保留2位小数");
                    rp.setSolution("步骤1:选中E2:E550单元格，然后按住Ctrl，再选中K2: M550单元格，接着在选择范围内右击，选择“设置单元格格式”弹出对话框。步骤2:选择分类-“会计专用”，设置小数位数为2，货币符号选择￥");
                    rp.setTotalScore(2);
                    rp.setWrongInfoTemplet("当前“停车收费记录”工作表“收费标准”列单元格未设置为带货币符号(¥)的会计专用类型格式，并保留两位小数");
                    rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    // Replaces the wrong-info template according to the user's extracted data.
                    // Because the template is reassigned on every entry, only the last entry of
                    // getUserData decides which message is used: if its value contains 常规, the
                    // "format not changed" message applies, otherwise the general message does.
                    // This runs after the marking mode is set but before getResult and
                    // getWrongInfo are read.
                    foreach (var u in rp.getUserData())
                    {
                        if (u.Value.ToString().Contains("常规"))
                        {
                            rp.setWrongInfoTemplet("当前E2:E550或K2:M550格式未修改");
                        }
                        else
                        {
                            rp.setWrongInfoTemplet("当前“停车收费记录”工作表“收费标准”列单元格未设置为带货币符号(¥)的会计专用类型格式，并保留两位小数");
                        }
                    }
                    // Same accumulation as in every point; it comes after the template loop so the
                    // chosen template is in place when the wrong info is read.
                    result.Add(rp.getResult());
                    totalScore = totalScore + rp.getUserScore();
                    foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }
                    // 公式
                    try
                    {
                        // Point 3.1 records the value of each cell in E2:E20 that holds a formula.
                        // A cell containing a typed constant is skipped, so a correct number
                        // entered by hand still leaves that key out.
                        ScorePoint rp = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            var formulas = GetPrs.GetCellFormula(ref doc, "停车收费记录", "E2:E20");
                            var cellValues = GetPrs.GetCellValue(ref doc, "停车收费记录", "E2:E20", true);
                            foreach (var item in cellValues)
                            {
                                // formulas is indexed by the same cell keys as cellValues.
                                // Example: if E5 holds a formula evaluating to 5, values gets E5:
                                // 5; if E6 holds the constant 5, no E6 key is added.
                                if (formulas[item.Key] != null)
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        rp.setDescription("“停车收费记录”工作表中，应参考“收费标准”工作表，使用公式将收费标准金额填入“收费标准”列");
                        rp.setSolution("");
                        rp.setTotalScore(3);
                        rp.setWrongInfoTemplet("当前“停车收费记录”工作表“收费标准”列未使用公式或单元格值计算错误");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }
                    // 自定义数字格式-时间格式
                    try
                    {
                        JArray Format = new JArray() { "[hh]\"小时\"mm\"分钟\"", "[hh]\"小\"\"时\"mm\"分\"\"钟\"" };

                        // Point 4.1 combines two checks in one values object: the whole block of
                        // J2:J20 cell values under one key, plus a normalised format code per
                        // cell, so both the computed durations and their display format take part.
                        ScorePoint rp = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            var formats = GetPrs.GetCellsNumberingFormatCode(ref doc, "停车收费记录", new string[] { "J2:J20" });
                            var cellValues = GetPrs.GetCellValue(ref doc, "停车收费记录", "J2:J20", true);
                            // All cell values sit under the single key "Cellvalluse" as one nested
                            // JObject, instead of one key per cell as in the format loop below.
                            values.Add("Cellvalluse", cellValues);
                            foreach (var item in formats)
                            {
                                // Normalises a format code so that quoting, letter case and h/m
                                // repetition do not matter. Trace: [hh]"小时"mm"分钟" loses its quotes
                                // to give [hh]小时mm分钟, hh becomes h and mm becomes m, giving
                                // [h]小时m分钟. [H]"小时"MM"分钟" gives [H]小时MM分钟, then H becomes h and MM
                                // becomes m, reaching the same [h]小时m分钟. The chain runs left to
                                // right, so each Replace sees the output of the previous one.
                                string newstr = item.Value.ToString().Replace("\"", "").Replace("HH", "h").Replace("H", "h").Replace("hh", "h").Replace("mm", "m").Replace("MM", "m").Replace("M", "m");
                                values.Add(item.Key, newstr);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        rp.setDescription("“停车收费记录”工作表中，应计算“停放时间”列的数值且结果的显示方式为“XX小时XX分钟”");
                        rp.setSolution(" ");
                        rp.setTotalScore(3);
                        rp.setWrongInfoTemplet("当前“停车收费记录”工作表“停放时间”列计算错误，或单元格格式设置错误");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }
                    // “收费金额”列的数值正确
                    try
                    {
                        // Point 5.1 compares the K2:K20 cells of the two workbooks through
                        // CheckCellText with CheckMode.Equal; there is no extractor lambda here,
                        // as the comparison lives in CheckPrs.
                        ScorePoint rp = new ScorePoint("5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "停车收费记录", "K2:K20", CheckPrs.CheckMode.Equal, true));
                        rp.setDescription("“停车收费记录”工作表中，K2:K550区域单元格的数值应与参考答案一致");
                        rp.setSolution("");
                        rp.setTotalScore(2);
                        rp.setWrongInfoTemplet("当前“停车收费记录”工作表，K2:K550区域单元格的数值与参考答案不一致");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                    }

                    // “拟收费金额”列的数值正确
                    try
                    {
                        // Point 5.2 repeats the 5.1 comparison for column L; it is the only point
                        // that sets no solution text.
                        ScorePoint rp = new ScorePoint("5.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "停车收费记录", "L2:L20", CheckPrs.CheckMode.Equal, true));
                        rp.setDescription("“停车收费记录”工作表中，L2:L550区域单元格的数值应与参考答案一致");
                        rp.setTotalScore(2);
                        rp.setWrongInfoTemplet("当前“停车收费记录”工作表中，L2:L550区域单元格的数值与参考答案不一致");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    // “收费差值”列的数值正确
                    try
                    {
                        // Point 5.3 repeats the same comparison for column M.
                        ScorePoint rp = new ScorePoint("5.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "停车收费记录", "M2:M20", CheckPrs.CheckMode.Equal, true));
                        rp.setDescription("“停车收费记录”工作表中，M2:M550区域单元格的数值应与参考答案一致");
                        rp.setSolution("");
                        rp.setTotalScore(2);
                        rp.setWrongInfoTemplet("当前“停车收费记录”工作表中，M2:M550区域单元格的数值与参考答案不一致");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常(" + e.Message + ")");
                    }

                    // 表格样式-数据区域设置表样式选项
                    try
                    {
                        // Point 6.1 reads the first table defined on the sheet and records its
                        // style name under "name". Any missing piece (sheet, table part, table,
                        // reference, style info or style name) stops the nested checks and leaves
                        // values without that key.
                        ScorePoint rp = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            DocumentFormat.OpenXml.Spreadsheet.Worksheet worksheet = Common.GetWorksheet(ref doc, "停车收费记录");
                            if (worksheet != null)
                            {
                                // Only the first TableDefinitionPart is examined; a sheet with
                                // several tables is judged by whichever the SDK enumerates first.
                                var pivot = worksheet.WorksheetPart.TableDefinitionParts.FirstOrDefault();

                                if (pivot != null)
                                {
                                    var json = pivot.Table;
                                    string reference;
                                    if (json != null && json.Reference != null)
                                    {
                                        reference = json.Reference;
                                        // The style name is recorded only when Common.isInRangess
                                        // accepts the table's reference against B1:M551.
                                        if (Common.isInRangess(reference, "B1:M551"))
                                        {                                        
                                            if (json.TableStyleInfo != null && json.TableStyleInfo.Name != null)
                                            { 
                                              // Only the style name is compared, so two tables
                                              // with the same style but different options such as
                                              // the total row are treated alike by this point.
                                              values.Add("name", json.TableStyleInfo.Name.ToString());
                                             }
                                        }
                                    }
                                }
                            }


                        }, CheckPrs.CheckMode.Equal));
                        rp.setDescription("“停车收费记录”工作表的数据区域应套用“表样式中等深浅12”的表格样式，并添加汇总行");
                        rp.setSolution("步骤1:选中Al: M550单元格，点击“套用表格格式”，选择“表样式中等深浅12”, 弹出对话框。点击确定。步骤2:选中A551单元格，输入汇总行三个字，按回车，把这一行呈现的数据删除。 步骤3:选中K551单元格，点击 “ 自动求和 ”，按回车。 步骤4:然后选中K551单元格的右下角填充柄后向右拖曳到M551单元格(或者用同样的求和方式都是可以的)");
                        rp.setTotalScore(1.5);
                        rp.setWrongInfoTemplet("当前“停车收费记录”工作表数据区域是未套用“表样式中等深浅12”表格样式");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }
                    // 汇总行自动求和
                    try
                    {
                        // Point 6.2 compares the values in K551:M551, the row below the data
                        // range, between the two workbooks using CheckCellValue.
                        ScorePoint rp = new ScorePoint("6.2", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "停车收费记录", "K551:M551", CheckPrs.CheckMode.Equal));
                        rp.setDescription("“停车收费记录”工作表中，在汇总行将“收费金额”、“拟收费金额”和“收费差值”列进行汇总求和");
                        rp.setSolution("");
                        rp.setTotalScore(2.5);
                        rp.setWrongInfoTemplet("当前“停车收费记录”工作表汇总行求和错误");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常(" + e.Message + ")");
                    }
                    // 条件格式-突出显示大于等于设置的值
                    try
                    {
                        // Point 7.1 compares conditional formatting on K2:K550 through
                        // CheckCellConditionalFormattingRuleExtralv2; the null and boolean
                        // arguments are options of that method, passed positionally here.
                        ScorePoint rp = new ScorePoint("7.1", CheckPrs.CheckCellConditionalFormattingRuleExtralv2(ref user_doc, ref answer_doc, "停车收费记录", "K2:K550", CheckPrs.CheckMode.Equal, null, false, false, false, true));
                        
                        rp.setDescription("“停车收费记录”工作表的“收费金额”列中，单次停车收费达到100元的单元格应突出显示为黄底红字格式");
                        rp.setSolution("");
                        rp.setTotalScore(3);
                        rp.setWrongInfoTemplet("当前“停车收费记录”表的“收费金额”列中，未将单次停车收费达到100元的单元格突出显示为黄底红字格式或选择设置的单元格区域错误");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常(" + e.Message + ")");
                    }
                    // 存在名为的工作表
                    try
                    {
                        // Point 8.1 only asks CheckSheetExist whether a sheet with this name
                        // exists; the later points depend on the same sheet but test it again
                        // themselves.
                        ScorePoint rp = new ScorePoint("8.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "数据透视分析"));
                        rp.setDescription("“WPS表格.xlsx”中，应存在一个名为“数据透视分析”的工作表");
                        rp.setSolution("");
                        rp.setTotalScore(1);
                        rp.setWrongInfoTemplet("当前未找到“数据透视分析”工作表");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1.1异常(" + e.Message + ")");
                    }
                    // 第1个数据透视表结构正确(位置)
                    try
                    {
                        // Point 8.2 checks the first pivot table's position and contents together.
                        // All three reads must return something, otherwise values stays empty: the
                        // pivot locations, the data block A5:I8, and the header row B4:H4.
                        ScorePoint rp = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            var locations = GetPrs.GetPivotTableLocations(ref doc, "数据透视分析", 1);
                            var dataValues = GetPrs.GetCellValue(ref doc, "数据透视分析", "A5:I8", true);
                            var dateValues = GetPrs.GetCellValue(ref doc, "数据透视分析", "B4:H4", true);
                            // HasValues is false for an empty JObject, so a missing sheet or pivot
                            // table yields an empty values object rather than an exception.
                            if (locations.HasValues && dataValues.HasValues && dateValues.HasValues)
                            {
                                foreach (var item in locations)
                                {
                                    // Location values are matched by substring, so any location
                                    // text containing A3 counts; the loop stops at the first
                                    // match, which keeps "A3" from being added twice.
                                    if (item.Value.ToString().Contains("A3"))
                                    {
                                        values.Add("A3", true); break;
                                    }
                                }
                                // Every cell of A5:I8 is copied under its own key, so the pivot's
                                // computed figures are compared cell by cell, not just its
                                // placement.
                                foreach (var item in dataValues)
                                {
                                    values.Add(item.Key, item.Value);
                                }
                                // The first column header must read either as the display text
                                // 5月26日 or as the raw stored string 41785; both forms are accepted
                                // so the test does not depend on which one GetCellValue returns.
                                if (dateValues["B4"].ToString() == "5月26日" || dateValues["B4"].ToString() == "41785")
                                {
                                    values.Add("date", true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        rp.setDescription("“数据透视分析”工作表中，应存在一个从A3单元格开始的数据透视表且表中数据能体现当前每天的收费情况");
                        rp.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        rp.setTotalScore(1);
                        rp.setWrongInfoTemplet("当前未找到“数据透视分析”表或该表中第1张数据透视表未位于A3单元格或该表数据源引用错误");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1.2异常(" + e.Message + ")");
                    }
                    // 第1个数据透视表结构正确(行字段)
                    try
                    {
                        // Point 8.3 finds the pivot table whose location contains A3 and records
                        // the cache field names used as row fields under keys "0", "1", and so on,
                        // in row-field order.
                        ScorePoint rp = new ScorePoint("8.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            var worksheetPart = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart = null;
                            if (worksheetPart != null)
                            {
                                foreach (var part in worksheetPart.PivotTableParts)
                                {
                                    // Substring matching means a reference such as A30:I35 would
                                    // also match; the first part in enumeration order wins and the
                                    // search stops there.
                                    if (part.PivotTableDefinition.Location.Reference.ToString().Contains("A3"))
                                    {
                                        pivottablepart = part;
                                        break;
                                    }
                                }
                            }
                            if (pivottablepart != null)
                            {
                                IEnumerable<DocumentFormat.OpenXml.Spreadsheet.CacheField> cacheFields = null;
                                // cacheFields is only assigned when the cache definition part and
                                // its definition exist; otherwise it stays null and the Count call
                                // below throws, which the catch reports as this point's exception.
                                if (pivottablepart.PivotTableCacheDefinitionPart != null && pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    cacheFields = pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<DocumentFormat.OpenXml.Spreadsheet.CacheField>();
                                }
                                // RowFields holds Field elements whose Index points into the cache
                                // field list, not into the worksheet columns.
                                var rowFields = pivottablepart.PivotTableDefinition.RowFields.Elements<DocumentFormat.OpenXml.Spreadsheet.Field>();
                                for (int i = 0; i < rowFields.Count(); i++)
                                {
                                    // Example: a row field with Index 2 maps to the third cache
                                    // field, and that field's Name is recorded under key "0" if it
                                    // is the first row field. A negative index such as the -2 that
                                    // OOXML uses for the values field makes ElementAt throw, which
                                    // the catch turns into a message.
                                    int index = int.Parse(rowFields.ElementAt(i).Index.ToString()); // 行标签索引
                                    if (cacheFields.Count() >= index)
                                    {
                                        var field = cacheFields.ElementAt(index);
                                        values.Add(i.ToString(), field.Name.ToString()); // 将数据透视表的行标签
                                    }
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        rp.setDescription("“数据透视分析”工作表中，位于A3单元格的数据透视表的行标签应为“车型”");
                        rp.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        rp.setTotalScore(0.5);
                        rp.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A3:I8单元格区域的数据透视表的行标签设置错误");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常(" + e.Message + ")");
                    }
                    // 第1个数据透视表结构正确(列字段)
                    try
                    {
                        // Point 8.4 repeats the 8.3 lookup for the A3 pivot table but reads
                        // ColumnFields, recording the column-field names under "0", "1", and so
                        // on.
                        ScorePoint rp = new ScorePoint("8.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            var worksheetPart = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart = null;
                            if (worksheetPart != null)
                            {
                                foreach (var part in worksheetPart.PivotTableParts)
                                {
                                    if (part.PivotTableDefinition.Location.Reference.ToString().Contains("A3"))
                                    {
                                        pivottablepart = part;
                                        break;
                                    }
                                }
                            }
                            if (pivottablepart != null)
                            {
                                IEnumerable<DocumentFormat.OpenXml.Spreadsheet.CacheField> cacheFields = null;
                                if (pivottablepart.PivotTableCacheDefinitionPart != null && pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    cacheFields = pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<DocumentFormat.OpenXml.Spreadsheet.CacheField>();
                                }
                                // ColumnFields uses the same Field elements as RowFields, so the
                                // index mapping and the keying are identical to point 8.3.
                                var columnFields = pivottablepart.PivotTableDefinition.ColumnFields.Elements<DocumentFormat.OpenXml.Spreadsheet.Field>();
                                for (int i = 0; i < columnFields.Count(); i++)
                                {
                                    int index = int.Parse(columnFields.ElementAt(i).Index.ToString()); // 列标签索引
                                    if (cacheFields.Count() >= index)
                                    {
                                        var field = cacheFields.ElementAt(index);
                                        values.Add(i.ToString(), field.Name.ToString()); // 将数据透视表的列标签
                                    }
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        rp.setDescription("“数据透视分析”工作表中，位于A3单元格的数据透视表的列标签应为“进场日期”");
                        rp.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        rp.setTotalScore(0.5);
                        rp.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A3:I8单元格区域的数据透视表的列标签设置错误");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4异常(" + e.Message + ")");
                    }
                    // 第1个数据透视表结构正确(数据字段)
                    try
                    {
                        // Point 8.5 records, for the A3 pivot table, the cache field name behind
                        // each data field, keyed by the data field's position.
                        ScorePoint rp = new ScorePoint("8.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            var worksheetPart = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart = null;
                            if (worksheetPart != null)
                            {
                                foreach (var part in worksheetPart.PivotTableParts)
                                {
                                    if (part.PivotTableDefinition.Location.Reference.ToString().Contains("A3"))
                                    {
                                        pivottablepart = part;
                                        break;
                                    }
                                }
                            }
                            if (pivottablepart != null)
                            {
                                IEnumerable<DocumentFormat.OpenXml.Spreadsheet.CacheField> cacheFields = null;
                                if (pivottablepart.PivotTableCacheDefinitionPart != null && pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    cacheFields = pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<DocumentFormat.OpenXml.Spreadsheet.CacheField>();
                                }
                                // DataField.Field, not Index, holds the cache field number; for
                                // example Field 10 maps to the eleventh cache field.
                                var dataField = pivottablepart.PivotTableDefinition.DataFields.Elements<DocumentFormat.OpenXml.Spreadsheet.DataField>();
                                for (int i = 0; i < dataField.Count(); i++)
                                {
                                    int index = int.Parse(dataField.ElementAt(i).Field.ToString()); // 数据字段索引
                                    if (cacheFields.Count() >= index)
                                    {
                                        var field = cacheFields.ElementAt(index);
                                        // Trim removes surrounding whitespace, so a cache field
                                        // name with a trailing space still compares equal to the
                                        // answer's name.
                                        values.Add(i.ToString(), field.Name.ToString().Trim()); // 将数据透视表的数据字段
                                    }
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        rp.setDescription("“数据透视分析”工作表中，位于A3单元格的数据透视表的求和项应为“收费金额”");
                        rp.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        rp.setTotalScore(0.5);
                        rp.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A3:I8单元格区域的数据透视表的求和项错误");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.5异常(" + e.Message + ")");
                    }
                    //  第2个数据透视表结构正确(位置)
                    try
                    {
                        // Point 8.6 is the 8.2 check moved to the second pivot table: location
                        // text containing A11, data block A13:I16 and header row B12:H12.
                        ScorePoint rp = new ScorePoint("8.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            var locations = GetPrs.GetPivotTableLocations(ref doc, "数据透视分析", 1);
                            var dataValues = GetPrs.GetCellValue(ref doc, "数据透视分析", "A13:I16", true);
                            var dateValues = GetPrs.GetCellValue(ref doc, "数据透视分析", "B12:H12", true);
                            if (locations.HasValues && dataValues.HasValues && dateValues.HasValues)
                            {
                                foreach (var item in locations)
                                {
                                    if (item.Value.ToString().Contains("A11"))
                                    {
                                        values.Add("A11", true); break;
                                    }
                                }
                                foreach (var item in dataValues)
                                {
                                    values.Add(item.Key, item.Value);
                                }
                                // The same two accepted date forms as in point 8.2, read from the
                                // first header cell of this pivot.
                                if (dateValues["B12"].ToString() == "5月26日" || dateValues["B12"].ToString() == "41785")
                                {
                                    values.Add("date", true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        rp.setDescription("“数据透视分析”工作表中，应存在一个从A11单元格开始的数据透视表且表中数据能体现调整收费标准后每天的收费情况");
                        rp.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        rp.setTotalScore(1);
                        rp.setWrongInfoTemplet("当前未找到“数据透视分析”表或该表中第2张数据透视表未位于A11单元格或该表数据源引用错误");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.6异常(" + e.Message + ")");
                    }
                    // 第2个数据透视表结构正确(行字段)
                    try
                    {
                        // Point 8.7 repeats the row-field extraction of 8.3 for the pivot table
                        // whose location contains A11.
                        ScorePoint rp = new ScorePoint("8.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            var worksheetPart = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart = null;
                            if (worksheetPart != null)
                            {
                                foreach (var part in worksheetPart.PivotTableParts)
                                {
                                    // A11 is also a substring of references such as A110:I115, and
                                    // the first matching part is taken.
                                    if (part.PivotTableDefinition.Location.Reference.ToString().Contains("A11"))
                                    {
                                        pivottablepart = part;
                                        break;
                                    }
                                }
                            }
                            if (pivottablepart != null)
                            {
                                IEnumerable<DocumentFormat.OpenXml.Spreadsheet.CacheField> cacheFields = null;
                                if (pivottablepart.PivotTableCacheDefinitionPart != null && pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    cacheFields = pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<DocumentFormat.OpenXml.Spreadsheet.CacheField>();
                                }
                                var rowFields = pivottablepart.PivotTableDefinition.RowFields.Elements<DocumentFormat.OpenXml.Spreadsheet.Field>();
                                for (int i = 0; i < rowFields.Count(); i++)
                                {
                                    int index = int.Parse(rowFields.ElementAt(i).Index.ToString()); // 行标签索引
                                    if (cacheFields.Count() >= index)
                                    {
                                        var field = cacheFields.ElementAt(index);
                                        values.Add(i.ToString(), field.Name.ToString()); // 将数据透视表的行标签
                                    }
                                }


                            }

                        }, CheckPrs.CheckMode.Equal));
                        rp.setDescription("“数据透视分析”工作表中，A11单元格的数据透视表的行标签应为“车型”");
                        rp.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        rp.setTotalScore(0.5);
                        rp.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A11:I16单元格区域的数据透视表的行标签设置错误");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.7异常(" + e.Message + ")");
                    }
                    // 第2个数据透视表结构正确(列字段)
                    try
                    {
                        // Point 8.8 repeats the column-field extraction of 8.4 for the A11 pivot
                        // table.
                        ScorePoint rp = new ScorePoint("8.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            var worksheetPart = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart = null;
                            if (worksheetPart != null)
                            {
                                foreach (var part in worksheetPart.PivotTableParts)
                                {
                                    if (part.PivotTableDefinition.Location.Reference.ToString().Contains("A11"))
                                    {
                                        pivottablepart = part;
                                        break;
                                    }
                                }
                            }
                            if (pivottablepart != null)
                            {
                                IEnumerable<DocumentFormat.OpenXml.Spreadsheet.CacheField> cacheFields = null;
                                if (pivottablepart.PivotTableCacheDefinitionPart != null && pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    cacheFields = pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<DocumentFormat.OpenXml.Spreadsheet.CacheField>();
                                }
                                var columnFields = pivottablepart.PivotTableDefinition.ColumnFields.Elements<DocumentFormat.OpenXml.Spreadsheet.Field>();
                                for (int i = 0; i < columnFields.Count(); i++)
                                {
                                    int index = int.Parse(columnFields.ElementAt(i).Index.ToString()); // 列标签索引
                                    // Each column-field index goes straight to ElementAt; an index
                                    // outside the cache field list throws, and the catch below
                                    // reports it under 8.8.
                                    var field = cacheFields.ElementAt(index);
                                    values.Add(i.ToString(), field.Name.ToString()); // 将数据透视表的列标签
                                }


                            }

                        }, CheckPrs.CheckMode.Equal));
                        rp.setDescription("“数据透视分析”工作表中，A11单元格的数据透视表的列标签应为“进场日期”");
                        rp.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        rp.setTotalScore(0.5);
                        rp.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A11:I16单元格区域的数据透视表的列标签设置错误");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.8异常(" + e.Message + ")");
                    }
                    // 第2个数据透视表结构正确(数据字段)
                    try
                    {
                        // Point 8.9 repeats the data-field extraction of 8.5 for the A11 pivot
                        // table; the answer workbook sets the expected field name.
                        ScorePoint rp = new ScorePoint("8.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            var worksheetPart = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart = null;
                            if (worksheetPart != null)
                            {
                                foreach (var part in worksheetPart.PivotTableParts)
                                {
                                    if (part.PivotTableDefinition.Location.Reference.ToString().Contains("A11"))
                                    {
                                        pivottablepart = part;
                                        break;
                                    }
                                }
                            }
                            if (pivottablepart != null)
                            {
                                IEnumerable<DocumentFormat.OpenXml.Spreadsheet.CacheField> cacheFields = null;
                                if (pivottablepart.PivotTableCacheDefinitionPart != null && pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    cacheFields = pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<DocumentFormat.OpenXml.Spreadsheet.CacheField>();
                                }
                                var dataField = pivottablepart.PivotTableDefinition.DataFields.Elements<DocumentFormat.OpenXml.Spreadsheet.DataField>();
                                for (int i = 0; i < dataField.Count(); i++)
                                {
                                    int index = int.Parse(dataField.ElementAt(i).Field.ToString()); // 数据字段索引
                                    if (cacheFields.Count() >= index)
                                    {
                                        var field = cacheFields.ElementAt(index);
                                        values.Add(i.ToString(), field.Name.ToString().Trim()); // 将数据透视表的数据字段
                                    }
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        rp.setDescription("“数据透视分析”工作表中，A11单元格的数据透视表的求和项应为“拟收费金额”");
                        rp.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        rp.setTotalScore(0.5);
                        rp.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A11:I16单元格区域的数据透视表的求和项错误");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.9异常(" + e.Message + ")");
                    }
                    //  第3个数据透视表结构正确(位置)
                    try
                    {
                        // Point 8.10 is the position-and-content check for the third pivot table:
                        // location text containing A19, data block A21:I24 and header row B20:H20.
                        ScorePoint rp = new ScorePoint("8.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            var locations = GetPrs.GetPivotTableLocations(ref doc, "数据透视分析", 1);
                            var dataValues = GetPrs.GetCellValue(ref doc, "数据透视分析", "A21:I24", true);
                            var dateValues = GetPrs.GetCellValue(ref doc, "数据透视分析", "B20:H20", true);
                            if (locations.HasValues && dataValues.HasValues && dateValues.HasValues)
                            {
                                foreach (var item in locations)
                                {
                                    if (item.Value.ToString().Contains("A19"))
                                    {
                                        values.Add("A19", true); break;
                                    }
                                }
                                foreach (var item in dataValues)
                                {
                                    values.Add(item.Key, item.Value);
                                }
                                // Accepts the same two date forms as points 8.2 and 8.6, read from
                                // B20.
                                if (dateValues["B20"].ToString() == "5月26日" || dateValues["B20"].ToString() == "41785")
                                {
                                    values.Add("date", true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        rp.setDescription("“数据透视分析”工作表中，应存在一个从A19单元格开始的数据透视表且表中数据能体现调整收费标准后每天的收费变化情况");
                        rp.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        rp.setTotalScore(1);
                        rp.setWrongInfoTemplet("当前未找到“数据透视分析”表或该表中第3张数据透视表未位于A19单元格或该表数据源引用错误");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.10异常(" + e.Message + ")");
                    }
                    // 第3个数据透视表结构正确(行字段)
                    try
                    {
                        // Point 8.11 repeats the row-field extraction for the pivot table whose
                        // location contains A19.
                        ScorePoint rp = new ScorePoint("8.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            var worksheetPart = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart = null;
                            if (worksheetPart != null)
                            {
                                foreach (var part in worksheetPart.PivotTableParts)
                                {
                                    if (part.PivotTableDefinition.Location.Reference.ToString().Contains("A19"))
                                    {
                                        pivottablepart = part;
                                        break;
                                    }
                                }
                            }
                            if (pivottablepart != null)
                            {
                                IEnumerable<DocumentFormat.OpenXml.Spreadsheet.CacheField> cacheFields = null;
                                if (pivottablepart.PivotTableCacheDefinitionPart != null && pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    cacheFields = pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<DocumentFormat.OpenXml.Spreadsheet.CacheField>();
                                }
                                var rowFields = pivottablepart.PivotTableDefinition.RowFields.Elements<DocumentFormat.OpenXml.Spreadsheet.Field>();
                                for (int i = 0; i < rowFields.Count(); i++)
                                {
                                    int index = int.Parse(rowFields.ElementAt(i).Index.ToString()); // 行标签索引
                                    if (cacheFields.Count() >= index)
                                    {
                                        var field = cacheFields.ElementAt(index);
                                        values.Add(i.ToString(), field.Name.ToString()); // 将数据透视表的行标签
                                    }
                                }


                            }

                        }, CheckPrs.CheckMode.Equal));
                        rp.setDescription("“数据透视分析”工作表中，A19单元格的数据透视表的行标签应为“车型”");
                        rp.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        rp.setTotalScore(0.5);
                        rp.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A19:I24单元格区域的数据透视表的行标签设置错误");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.11异常(" + e.Message + ")");
                    }
                    // 第3个数据透视表结构正确(列字段)
                    try
                    {
                        // Point 8.12 repeats the column-field extraction for the A19 pivot table,
                        // with the same count guard as in 8.4.
                        ScorePoint rp = new ScorePoint("8.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            var worksheetPart = Common.GetWorksheetPart(ref doc, "数据透视分析");
                            DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart = null;
                            if (worksheetPart != null)
                            {
                                foreach (var part in worksheetPart.PivotTableParts)
                                {
                                    if (part.PivotTableDefinition.Location.Reference.ToString().Contains("A19"))
                                    {
                                        pivottablepart = part;
                                        break;
                                    }
                                }
                            }
                            if (pivottablepart != null)
                            {
                                IEnumerable<DocumentFormat.OpenXml.Spreadsheet.CacheField> cacheFields = null;
                                if (pivottablepart.PivotTableCacheDefinitionPart != null && pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    cacheFields = pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<DocumentFormat.OpenXml.Spreadsheet.CacheField>();
                                }
                                var columnFields = pivottablepart.PivotTableDefinition.ColumnFields.Elements<DocumentFormat.OpenXml.Spreadsheet.Field>();
                                for (int i = 0; i < columnFields.Count(); i++)
                                {
                                    int index = int.Parse(columnFields.ElementAt(i).Index.ToString()); // 列标签索引
                                    if (cacheFields.Count() >= index)
                                    {
                                        var field = cacheFields.ElementAt(index);
                                        values.Add(i.ToString(), field.Name.ToString()); // 将数据透视表的列标签
                                    }
                                }


                            }
                        }, CheckPrs.CheckMode.Equal));
                        rp.setDescription("“数据透视分析”工作表中，A19单元格的数据透视表的列标签应为“进场日期”");
                        rp.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        rp.setTotalScore(0.5);
                        rp.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A19:I24单元格区域的数据透视表的列标签设置错误");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.12异常(" + e.Message + ")");
                    }
                    // 第3个数据透视表结构正确(数据字段)
                    try
                    {
                        // Point 8.13 repeats the data-field extraction for the A19 pivot table,
                        // trimming names as in 8.5.
                        ScorePoint rp = new ScorePoint("8.13", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
            {
                var worksheetPart = Common.GetWorksheetPart(ref doc, "数据透视分析");
                DocumentFormat.OpenXml.Packaging.PivotTablePart pivottablepart = null;
                if (worksheetPart != null)
                {
                    foreach (var part in worksheetPart.PivotTableParts)
                    {
                        if (part.PivotTableDefinition.Location.Reference.ToString().Contains("A19"))
                        {
                            pivottablepart = part;
                            break;
                        }
                    }
                }
                if (pivottablepart != null)
                {
                    IEnumerable<DocumentFormat.OpenXml.Spreadsheet.CacheField> cacheFields = null;
                    if (pivottablepart.PivotTableCacheDefinitionPart != null && pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                    {
                        cacheFields = pivottablepart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<DocumentFormat.OpenXml.Spreadsheet.CacheField>();
                    }
                    var dataField = pivottablepart.PivotTableDefinition.DataFields.Elements<DocumentFormat.OpenXml.Spreadsheet.DataField>();
                    for (int i = 0; i < dataField.Count(); i++)
                    {
                        int index = int.Parse(dataField.ElementAt(i).Field.ToString()); // 数据字段索引
                        if (cacheFields.Count() >= index)
                        {
                            var field = cacheFields.ElementAt(index);
                            values.Add(i.ToString(), field.Name.ToString().Trim()); // 将数据透视表的数据字段
                        }
                    }
                }
            }, CheckPrs.CheckMode.Equal));
                        rp.setDescription("“数据透视分析”工作表中，A19单元格的数据透视表的求和项应为“收费差值”");
                        rp.setSolution("步骤1:切换到“插入”选项卡，选择“数据透视表”弹出对话框。步骤2:将光标放在“表/区域”上，然后用鼠标去选择A1: M550单元格，点击新工作表后确定。步骤3:选中A3单元格，用鼠标将车型、进场日期、收费金额拖到相应的位置(行标签设置:车型，列标签设置:进场日期，数值设置:收费金额)。步骤4:选中A3: I8单元格复制，并粘贴到A11单元格和A19单元格。步骤5:然后先选中A11单元格，将数值修改为:拟收费金额.步骤6:再选中A19单元格，将数值修改为:收费差值.步骤7:最后双击“sheet1”工作表，将名字重命名为:数据透视分析。步骤8：选择“文件”菜单中的“保存”命令保存文件到指定文件夹。");
                        rp.setTotalScore(0.5);
                        rp.setWrongInfoTemplet("当前未找到“数据透视分析”表，或者该表中A19:I24单元格区域的数据透视表的求和项错误");
                        rp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(rp.getResult());
                        totalScore = totalScore + rp.getUserScore();
                        foreach (string ret in rp.getWrongInfo()) { wrongInfo.Add(ret); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.13异常(" + e.Message + ")");
                    }
                    // Closing here, after the last point, keeps the answer document open for every
                    // extractor; nulling the field keeps the null-means-closed rule.
                    answer_doc.Close(); answer_doc = null;
                }
                // The user document is closed whether or not the answer document opened, since
                // this sits inside the user_doc check but outside the answer_doc check.
                user_doc.Close(); user_doc = null;
            }
            // The report is built only from the accumulated fields. Each optional key is added
            // only when it has content, so a consumer must treat "data", "OpenDocErrors",
            // "WrongInfo" and "Count" as optional.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            // Open errors are reported even when grading ran, since CheckFileSaved used the same
            // list for point 1.1.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Count equals the number of points that completed, at most 23; points that threw are
            // absent from both data and Count.
            if (result.Count > 0)
            {
                results.Add("Count", result.Count);
            }
            // Score is always present; it is 0 when the user workbook failed to open or every
            // point threw.
            results.Add("Score", totalScore);            
            // A fixed display hint added to every report.
            results.Add("Style", "Table");

            // The returned JObject is the instance field itself, so the caller receives the same
            // object the grader filled.
            return results;
        }
    }
}
