/*
 * Scores one spreadsheet exercise by comparing a submitted workbook with an answer workbook, one
 * scoring point at a time. Check opens the user document first and opens the answer document only
 * if that succeeds. It then runs sixteen scoring points in a fixed order, and each one is wrapped
 * in its own try/catch. Each point builds a ScorePoint from a CheckPrs comparison, adds its result
 * to data and its user score to totalScore, and copies its wrong-info messages. At the end both
 * documents are closed and the collected arrays, score and count are packed into one JObject.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Excel.Questions
{
    /// <summary>
    /// Grades a single exercise whose cell, format, sort, sheet-name and chart settings are all
    /// read from one worksheet name. The result arrays and the running score are instance fields
    /// that Check appends to and never resets, so a fresh instance keeps one call's results apart
    /// from another's.
    /// </summary>
    class question_155590
    {
        /// <summary>
        /// The three file names are passed to Common.Open alongside the caller's path for that
        /// document; all three hold the same workbook name.
        /// </summary>
        const string user_file = "Book.xlsx";
        const string source_file = "Book.xlsx";
        const string answer_file = "Book.xlsx";
        /// <summary>
        /// The JObject that Check fills and returns; keys are added with Add, so each key can be
        /// written once per instance.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point that finished without an exception; its Count becomes the
        /// "Count" field of the result.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to Common.Open, which may append open failures to it; copied into the
        /// result only when non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects every message from the scoring points plus one message for each point that
        /// threw.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over the points that completed; a point that throws adds nothing.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// Each document is held only while Check runs and is set back to null after Close.
        /// </summary>
        SpreadsheetDocument user_doc = null;
        SpreadsheetDocument source_doc = null;
        SpreadsheetDocument answer_doc = null;

        /// <summary>
        /// Reports a fixed status string and reads no state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Returns a JObject that always has Score, Count and Style, and has data, OpenDocErrors
        /// and WrongInfo only when those arrays hold something. If the user file fails to open, no
        /// point runs, Score is 0 and Count is 0. The setTotalScore values of the sixteen points
        /// add up to 20.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The answer document is opened inside this branch, so a user file that fails to open
            // means the answer file is never touched.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {

                    // Each point has its own try/catch so that an exception in one comparison only
                    // drops that point; later points still run and the documents are still closed
                    // below.
                    try
                    {
                        // Checks that A1:E1 on the named sheet is merged in the same way in both
                        // documents.
                        ScorePoint sp1 = new ScorePoint("1.1", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "设备销售情况表", "A1:E1", CheckPrs.CheckMode.Equal));
                        sp1.setDescription("book.xlsx中，A1:E1单元格应合并");
                        sp1.setSolution("同上。");
                        sp1.setTotalScore(0.5);
                        sp1.setWrongInfoTemplet("当前A1:E1未合并为1个单元格");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string info in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // The point id goes into the message so the failure can be traced to its
                        // point; no data entry or score is recorded for it.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The two trailing booleans go to CheckCellAlignment as given; only the
                        // description tells the expected result, centred alignment.
                        ScorePoint sp1 = new ScorePoint("1.2", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "设备销售情况表", "A1:E1", CheckPrs.CheckMode.Equal, true, false));
                        sp1.setDescription("book.xlsx中，A1:E1单元格应居中对齐");
                        sp1.setTotalScore(0.5);
                        sp1.setWrongInfoTemplet("当前A1:E1内容未居中");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string info in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The delegate gets a document and the values object to fill. Each cell
                        // value in D3:D6 becomes a key set to true, so the outcome depends on the
                        // computed numbers and not on the cell addresses. If two cells hold the
                        // same value, JObject.Add throws on the repeated key and the catch below
                        // records an exception for this point.
                        ScorePoint sp1 = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(
                            delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                foreach (var dic in GetPrs.GetCellValue(ref doc, "设备销售情况表", "D3:D6", true))
                                {
                                    values.Add(dic.Value.ToString(), true);
                                }
                            }),
                            CheckPrs.CheckMode.Equal));
                        sp1.setDescription("book.xlsx中，应计算各种设备的销售额");
                        sp1.setTotalScore(2);
                        // The {key} placeholder is left in the template text for ScorePoint to
                        // fill.
                        sp1.setWrongInfoTemplet("当前{key}单元格结果错误");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string info in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Only the single total cell D7 is compared, so its value has to match the
                        // answer's value for this point to pass.
                        ScorePoint sp1 = new ScorePoint("1.4", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "设备销售情况表", "D7", CheckPrs.CheckMode.Equal));
                        sp1.setDescription("book.xlsx中，应计算各种设备销售额的总计值");
                        sp1.setTotalScore(2);
                        sp1.setWrongInfoTemplet("当前{key}单元格结果错误");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string info in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Grades the number format code of each cell in D3:D7, keyed by the cell
                        // key that GetCellNumberingFormatCode returns. The numeric arguments are
                        // passed through as given.
                        ScorePoint sp1 = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(
                            delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                var cellformat = GetPrs.GetCellNumberingFormatCode(ref doc, "设备销售情况表", "D3:D7", 0, 12);
                                foreach (var dic in cellformat)
                                {
                                    // A code containing both "0" and the yen sign marks the cell
                                    // true. A code that matches neither test below leaves the key
                                    // absent, and it is not set to false.
                                    if (dic.Value.ToString().Contains("0") && dic.Value.ToString().Contains("￥"))
                                    {
                                        values[dic.Key] = true;
                                    }
                                    // This test runs after the yen test and overrides it. For
                                    // example, "￥#,##0" is set true and stays true, while
                                    // "￥#,##0.00" is first set true and then turned false because
                                    // it contains "0.0", so any code with decimals fails.
                                    if (dic.Value.ToString().Contains("0.0"))
                                    {
                                        values[dic.Key] = false;
                                    }
                                }
                            }),
                            CheckPrs.CheckMode.Equal));
                        sp1.setDescription("book.xlsx中，D3:D7区域的数字格式应设置为“货币、货币符号为￥，小数点位数为0”");
                        sp1.setTotalScore(1.5);
                        sp1.setWrongInfoTemplet("当前D3:D7区域的数字格式未设置正确");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string info in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        // A cell counts only when it has both a value and a formula. The value
                        // string becomes the key, so a typed-in constant equal to the right result
                        // adds no key.
                        ScorePoint sp1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(
                            delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject cellformula = GetPrs.GetCellFormula(ref doc, "设备销售情况表", "E3:E6");
                                JObject cellvalues = GetPrs.GetCellValue(ref doc, "设备销售情况表", "E3:E6", true);
                                foreach (var dic in cellvalues)
                                {
                                    // Indexing a JObject with a missing key returns null, so a
                                    // cell without a formula is skipped and adds no key.
                                    if (cellformula[dic.Key] != null)
                                    {
                                        // As in point 1.3, two equal ratios produce the same key,
                                        // and Add throws on it.
                                        values.Add(dic.Value.ToString(), true);
                                    }
                                }
                            }),
                            CheckPrs.CheckMode.Equal));
                        sp1.setDescription("book.xlsx中，应使用公式计算各种设备的销售额占比");
                        sp1.setTotalScore(2);
                        sp1.setWrongInfoTemplet("当前{key}单元格未使用公式或结果错误");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string info in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp1 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(
                            delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // Requires an exact match of the whole format code: "0.00%" sets
                                // the cell true, while "0.0%" or "0.000%" leaves the key absent.
                                // The numeric arguments are passed through as given.
                                var cellformat = GetPrs.GetCellNumberingFormatCode(ref doc, "设备销售情况表", "E3:E6", 0, 13);
                                foreach (var dic in cellformat)
                                {
                                    if (dic.Value.ToString().Equals("0.00%"))
                                    {
                                        values[dic.Key] = true;
                                    }
                                }
                            }),
                            CheckPrs.CheckMode.Equal));
                        sp1.setDescription("book.xlsx中，E3:E6区域的数字格式应设置为“百分比，保留2位小数”");
                        sp1.setTotalScore(1.5);
                        sp1.setWrongInfoTemplet("当前第{key}单元格数据格式未设置正确");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string info in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the sheet's stored sort state with the answer's. This is a
                        // setting kept in the sheet, not a check of row order.
                        ScorePoint sp1 = new ScorePoint("3.1", CheckPrs.CheckSheetSortState(ref user_doc, ref answer_doc, "设备销售情况表", CheckPrs.CheckMode.Equal));
                        sp1.setDescription("book.xlsx中，应按主要关键字“销售额”对表格（总计行除外）进行降序排序");
                        sp1.setTotalScore(1.5);
                        sp1.setWrongInfoTemplet("当前“设备销售情况表”工作表中排序设置错误");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string info in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Records for both sheet names whether a sheet with that name exists. A
                        // correctly renamed workbook gives {the required name: true, "Sheet1":
                        // false}, and an untouched one gives the reverse. If the workbook has no
                        // Sheets element, values stays empty.
                        ScorePoint sp1 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(
                            delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                Sheets s = doc.WorkbookPart.Workbook.Sheets;
                                if (s != null)
                                {
                                    foreach (Sheet sheet in s.Elements<Sheet>())
                                    {
                                        // Name is an attribute value, so ToString gives the plain
                                        // name used in the comparison.
                                        if (sheet.Name.ToString().Equals("设备销售情况表"))
                                        {
                                            values.Add("设备销售情况表", true);
                                        }
                                        else if (sheet.Name.ToString().Equals("Sheet1"))
                                        {
                                            values.Add("Sheet1", true);
                                        }
                                    }
                                    // The JObject indexer returns null for a missing key, so these
                                    // two checks fill in false for each name the loop did not
                                    // find. Both keys are then always present whenever Sheets
                                    // exists.
                                    if (values["设备销售情况表"] == null)
                                    {
                                        values.Add("设备销售情况表", false);
                                    }
                                    if (values["Sheet1"] == null)
                                    {
                                        values.Add("Sheet1", false);
                                    }
                                }
                            }),
                            CheckPrs.CheckMode.Equal));
                        sp1.setDescription("book.xlsx中，工作表Sheet1应重命名为“设备销售情况表”");
                        sp1.setSolution(" ");
                        sp1.setTotalScore(1);
                        // Every earlier point finds the worksheet by its new name, so a sheet
                        // still called Sheet1 makes those points find nothing to compare. The
                        // message tells the user this.
                        sp1.setWrongInfoTemplet("当前未将工作表Sheet1重命名为“设备销售情况表”(需将该点完成后才能检测到前面的操作)");
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string info in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // These property paths are handed to CheckChartProperties, which compares
                        // those chart settings between the two documents.
                        List<string> list = new List<string>() { "plotArea_barChart_barDir_val", "plotArea_barChart_grouping_val" };
                        ScorePoint sp1 = new ScorePoint("4.1", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, "设备销售情况表", list, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("book.xlsx中，应创建簇状柱形图");
                        sp1.setSolution("同上");
                        sp1.setTotalScore(1);
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1.setWrongInfoTemplet("当前图表类型错误");
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string info in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp1 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(
                            delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // values is a ref parameter, so assigning it replaces the caller's
                                // object with the chart properties from GetChartProperties. The
                                // numeric points below are then added to that new object and not
                                // to the original.
                                values = GetPrs.GetChartProperties(ref doc, "设备销售情况表", new List<string>() { "plotArea_barChart_barDir_val", "plotArea_barChart_grouping_val" });
                                var worksheet = Common.GetWorksheet(ref doc, "设备销售情况表");
                                // Count on ChartParts is only reached once DrawingsPart is
                                // non-null; without a drawing or chart the properties read above
                                // are kept and nothing is added.
                                if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null && worksheet.WorksheetPart.DrawingsPart.ChartParts.Count() > 0)
                                {
                                    // Only the first chart part on the sheet is read, and only the
                                    // first BarChart inside it, so the numeric points of a second
                                    // chart are never compared.
                                    var chartSpace = worksheet.WorksheetPart.DrawingsPart.ChartParts.FirstOrDefault().ChartSpace;
                                    if (chartSpace != null && chartSpace.Elements<Chart>().Any())
                                    {
                                        var barChart = chartSpace.Descendants<BarChart>().FirstOrDefault();
                                        if (barChart == null)
                                        {
                                            return;
                                        }
                                        // Descendants takes the NumericPoint elements of every
                                        // series in that bar chart. Each point's cached text
                                        // becomes a key. A repeated number, or a text equal to a
                                        // key already in values, makes Add throw.
                                        var series = barChart.Descendants<NumericPoint>();

                                        foreach (var point in series)
                                        {
                                            values.Add(point.InnerText, true);
                                        }
                                    }
                                }
                            }),
                            CheckPrs.CheckMode.Equal));
                        sp1.setDescription("book.xlsx中，簇状柱形图的数据来源应为“设备销售情况表”的“设备名称”和“销售额”两列的内容（总计行除外）");
                        sp1.setSolution("同上");
                        sp1.setTotalScore(1.5);
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1.setWrongInfoTemplet("当前“设备销售情况表”工作表中簇状柱形图数据来源错误");
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string info in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp1 = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(
                            delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // The null-conditional chain gives null when the sheet, drawing,
                                // chart part, chart space or chart is missing, and the early
                                // return then leaves values empty for that document.
                                WorksheetPart sheetPart = Common.GetWorksheetPart(ref doc, "设备销售情况表");
                                var chart = sheetPart?.DrawingsPart?.ChartParts.FirstOrDefault()?.ChartSpace?.Elements<Chart>().FirstOrDefault();
                                if (chart == null)
                                {
                                    return;
                                }
                                // Only the first series is read, so its category labels are taken
                                // to be the X axis for this comparison.
                                var barChartSeries = chart.Descendants<BarChartSeries>().FirstOrDefault();
                                if (barChartSeries == null)
                                {
                                    return;
                                }
                                var categoryAxisData = barChartSeries.Elements<CategoryAxisData>().FirstOrDefault();
                                if (categoryAxisData != null)
                                {
                                    var stringPoints = categoryAxisData.Descendants<StringPoint>();
                                    foreach (var point in stringPoints)
                                    {
                                        // Keys are point indexes and values are the label texts.
                                        // Both order and text are therefore compared, for example
                                        // {"0": first label, "1": second label}.
                                        values.Add(point.Index?.ToString(), point.InnerText);
                                    }
                                }
                            }),
                            CheckPrs.CheckMode.Equal));
                        sp1.setDescription("book.xlsx中，图表的X轴应为设备名称");
                        sp1.setSolution("");
                        sp1.setTotalScore(1);
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1.setWrongInfoTemplet("当前X轴设置错误");
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string info in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Passes the chart number and the final flag to CheckChartTitle as given;
                        // only the description tells the expected title.
                        ScorePoint sp1 = new ScorePoint("4.4", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "设备销售情况表", 1, CheckPrs.CheckMode.Equal, false));
                        sp1.setDescription("book.xlsx中，图表标题应为“设备销售情况图”");
                        sp1.setSolution("同上");
                        sp1.setTotalScore(1);
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1.setWrongInfoTemplet("当前图表标题设置错误");
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string info in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the legend setting of the chart passed by number with the
                        // answer's.
                        ScorePoint sp1 = new ScorePoint("4.5", CheckPrs.CheckChartLegend(ref user_doc, ref answer_doc, "设备销售情况表", 1, CheckPrs.CheckMode.Equal));
                        sp1.setDescription("book.xlsx中，应设置不显示图例");
                        sp1.setSolution("同上。");
                        sp1.setTotalScore(1);
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1.setWrongInfoTemplet("当前未设置为不显示图例");
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string info in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp1 = new ScorePoint("4.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, new GetPrs.Func(
                            delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // A missing worksheet or chart part makes the delegate return
                                // early, so that document's values stays empty.
                                var worksheet = Common.GetWorksheet(ref doc, "设备销售情况表");
                                if (worksheet == null)
                                {
                                    return;
                                }
                                ChartPart chart = Common.GetChartPart(worksheet, 1);
                                if (chart == null)
                                {
                                    return;
                                }
                                // First() throws when the chart has no PlotArea, and the catch
                                // below records that as an exception for this point.
                                PlotArea plotArea = chart.ChartSpace.Descendants<PlotArea>().First();
                                // Only the first ValueAxis is checked; gridlines on it set
                                // "hasVMajorGridLines". With no value axis the key is left out,
                                // not set to false.
                                if (plotArea.Elements<ValueAxis>().Any())
                                {
                                    if (plotArea.Elements<ValueAxis>().First().Descendants<MajorGridlines>().Any())
                                    {
                                        values.Add("hasVMajorGridLines", true);
                                    }
                                    else
                                    {
                                        values.Add("hasVMajorGridLines", false);
                                    }
                                }
                                // In the same way, the first CategoryAxis controls
                                // "hasHMajorGridLines", and that key is also left out when the
                                // chart has no category axis.
                                if (plotArea.Elements<CategoryAxis>().Any())
                                {
                                    if (plotArea.Elements<CategoryAxis>().First().Descendants<MajorGridlines>().Any())
                                    {
                                        values.Add("hasHMajorGridLines", true);
                                    }
                                    else
                                    {
                                        values.Add("hasHMajorGridLines", false);
                                    }
                                }
                            }),
                            CheckPrs.CheckMode.Equal));
                        sp1.setDescription("book.xlsx中，主轴主要水平和主轴主要垂直应显示网格线");
                        sp1.setSolution("同上。");
                        sp1.setTotalScore(1);
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1.setWrongInfoTemplet("当前网格线未设置正确");
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string info in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常(" + e.Message + ")");
                    }
                    try
                    {
                        // The four numbers after the check mode are passed to CheckChartPosition
                        // as given; only the description names the target range A9:F22.
                        ScorePoint sp1 = new ScorePoint("4.7", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "设备销售情况表", 1, CheckPrs.CheckMode.Equal, 0, 99, 0, 99));
                        sp1.setDescription("book.xlsx中，应适当调整图片大小并将图表放置在A9:F22单元格区域");
                        sp1.setSolution("同上。");
                        sp1.setTotalScore(1);
                        sp1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1.setWrongInfoTemplet("当前图表位置未设置正确");
                        data.Add(sp1.getResult());
                        totalScore += sp1.getUserScore();
                        foreach (string info in sp1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常(" + e.Message + ")");
                    }

                    // Closing comes after all the answer-based points because each of them reads
                    // answer_doc. Setting the field to null leaves no closed document behind in
                    // the instance.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Reached whether or not the answer file opened, so the user document is closed on
                // both paths.
                user_doc.Close();
                user_doc = null;
            }
            // The data and error arrays are added only when non-empty, but Score, Count and Style
            // are always added, so a run that failed to open still returns Score 0 and Count 0.
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            results.Add("Score", totalScore);
            // Count is the number of points that completed without an exception. At most it is 16,
            // and a point whose comparison threw lowers it.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");

            return results;
        }
    }
}
