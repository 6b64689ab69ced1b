/*
 * Grades a submitted spreadsheet workbook against an answer workbook, one numbered scoring point
 * at a time, and returns the outcome as a JSON object. Check opens the user document and then the
 * answer document through Common.Open, runs 29 scoring points in a fixed order, each inside its
 * own try/catch, and closes both documents afterwards. Each point builds a ScorePoint from a
 * CheckPrs result, often produced by a lambda that reads cell, style, chart or sheet properties
 * into a JObject. It then appends the point's result, adds its user score to totalScore and copies
 * its wrong-info lines. The shared fields gather these outcomes until Check writes them into
 * results at the end.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Presentation;
using DocumentFormat.OpenXml.Drawing.Charts;
using D = DocumentFormat.OpenXml.Drawing;

namespace Excel.Questions
{
    /// <summary>
    /// Holds all state for one grading run. The accumulator fields are filled by Check and never
    /// cleared, so an instance supports a single Check call: a second call would add onto the first
    /// call's totals and reach results.Add with keys already present, which JObject.Add rejects
    /// with an exception.
    /// </summary>
    class question_142526
    {
        /// <summary>
        /// The JSON object Check returns. Its keys are added only at the end, in the order data,
        /// OpenDocErrors, WrongInfo, Count, Score, Style, and the first four appear only when they
        /// have content.
        /// </summary>
        private Newtonsoft.Json.Linq.JObject results = new Newtonsoft.Json.Linq.JObject();
        /// <summary>
        /// Gets one entry per scoring point that completed without an exception, in point order.
        /// Its length becomes Count, which is 29 when every point runs through.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray result = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Filled by Common.Open through its ref parameter; whatever ends up here is reported under
        /// OpenDocErrors.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray openDocErrors = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Collects every line a point reports, plus one message for each point whose check threw,
        /// so a failing point shows up here instead of in result.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray wrongInfo = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Sum of getUserScore over completed points. The total scores set below add up to 30, for
        /// example 1 each for 1.1 and 1.2, 0.5 each for 2.2 to 2.5, and 2 each for 5.1, 5.2, 6.2,
        /// 9.2 and 9.3.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// All three constants hold the same workbook file name; the user and answer names are
        /// handed to Common.Open beside their matching paths.
        /// </summary>
        private const string user_file = "开支明细表.xlsx";
        private const string source_file = "开支明细表.xlsx";
        private const string answer_file = "开支明细表.xlsx";
        /// <summary>
        /// Set by Common.Open through ref, then closed and set to null at the end of Check, the
        /// answer document first and the user document second.
        /// </summary>
        SpreadsheetDocument user_doc;
        SpreadsheetDocument source_doc;
        SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns a fixed status string without touching any document.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs every scoring point against the opened documents and returns the assembled results
        /// object. If the user document cannot be opened, no point runs and results holds only
        /// OpenDocErrors when present, Score 0 and Style.
        /// </summary>
        public Newtonsoft.Json.Linq.JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The user workbook has to open first; everything else, including opening the answer
            // workbook, sits inside this branch.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                // When the answer workbook fails to open, all points are skipped, but the user
                // document is still closed below, so Score stays 0 and only the open errors are
                // reported.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    // Every point follows this pattern. The check runs inside the ScorePoint
                    // constructor call, so an exception there skips the rest of the block and the
                    // catch records a message instead. No result entry and no score are then added
                    // for that point.
                    try
                    {
                        // Point 1.1 compares the text of A1 on the detail sheet between the user
                        // and answer documents with CheckMode.Equal.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "小赵的美好生活", "A1", CheckPrs.CheckMode.Equal, true));
                        // The description, solution and template strings are set after the check
                        // value was already computed and passed in. Editing them changes what is
                        // reported, not what was read from the workbook.
                        scorePoint.setDescription("小赵的美好生活工作表中，第一行应添加表标题“小赵2013年开支明细表”");
                        scorePoint.setSolution("步骤1：打开考生文件夹下的“开支明细表.xlsx”素材文件。步骤2：选择“小赵的美好生活”工作表，在工作表中选择“A1:M1”单元格，切换到“开始”选项卡，单击“对齐方式”下的“合并后居中”按钮。输入“小赵2013年开支明细表“文字，按Enter键完成输入。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表第一行表标题未设置为“小赵2013年开支明细表”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result is appended before the score is added, so in the normal path
                        // result and totalScore grow together.
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        // Each wrong-info line is copied one by one, so the shared array stays
                        // flat instead of nesting one array per point.
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        // The message is the point id followed by the exception message in
                        // parentheses, which lets a maintainer match a failure to its block.
                        wrongInfo.Add("评分点1.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 1.2 passes a lambda that fills values for a given document. The
                        // same lambda shape recurs in most later points, always with
                        // CheckMode.Equal applied to what it collects.
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            GetPrs.GetCellMerged(ref doc, "小赵的美好生活", "A1:M1");
                            // The sheet is looked up by name. A null result leaves CellMerged
                            // unset, and only the alignment entries below are collected.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "小赵的美好生活");
                            if (worksheet != null)
                            {
                                // Defaults to the string false, not a boolean, so a sheet with no
                                // merges still yields a key to compare.
                                values["CellMerged"] = "false";
                                // Only the first MergeCells element is searched, for a reference
                                // of exactly A1:M1 or A1:N1. A merge written as A1:L1, for
                                // example, leaves the value at false, while a merge widened by one
                                // column to N still passes.
                                if (worksheet.Elements<MergeCells>().Any())
                                {
                                    if (worksheet.Elements<MergeCells>().FirstOrDefault().Elements<MergeCell>().Where(c => c.Reference != null && (c.Reference.ToString().Equals("A1:M1") || c.Reference.ToString().Equals("A1:N1"))).Any())
                                        values["CellMerged"] = "true";
                                }
                            }
                            // The alignment entries for A1:M1 are added to the same object next to
                            // the merge flag, so both kinds of data feed the comparison for this
                            // point.
                            Newtonsoft.Json.Linq.JObject cellAlignment = GetPrs.GetCellAlignment(ref doc, "小赵的美好生活", "A1:M1", true, true);
                            foreach (var item in cellAlignment)
                                values.Add(item.Key, item.Value);
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("小赵的美好生活工作表中，第一行应合并后居中");
                        scorePoint.setSolution("步骤1：打开考生文件夹下的“开支明细表.xlsx”素材文件。步骤2：选择“小赵的美好生活”工作表，在工作表中选择“A1:M1”单元格，切换到“开始”选项卡，单击“对齐方式”下的“合并后居中”按钮。输入“小赵2013年开支明细表“文字，按Enter键完成输入。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表第一行单元格未合并或未居中");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 2.1 applies CheckMode.IsChanged to the sheet theme name instead of
                        // testing equality with the answer.
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckSheetThemName(ref user_doc, ref answer_doc, "小赵的美好生活", CheckPrs.CheckMode.IsChanged));
                        scorePoint.setDescription("小赵的美好生活工作表中，应设置一种主题");
                        scorePoint.setSolution("步骤1：选中任意单元格，在“页面布局”选项卡-“主题”组中单击“主题”下拉按钮，在下拉列表选项中选择一种主题样式即可。步骤2：选中工作表所有内容区域，在“开始”选项卡-“字体”组中适当增大字号。步骤3：选中工作表所有内容区域，在“开始”选项卡-“单元格”组中单击“格式”下拉按钮，在下拉列表选项中选择“行高”和“列宽”，适当加大。步骤4：选择“A2:M15”单元格，切换到“开始”选项卡，在“对齐方式”选项组中单击对话框启动器按钮，弹出“设置单元格格式”对话框，切换到“对齐”选项卡，将“水平对齐”设置为“居中”。步骤5：切换到“边框”选项卡，选择一种线条样式和颜色，在“预置”选项组中单击“外边框”和“内部”按钮。步骤6：切换到“填充”选项卡，选择一种背景颜色，单击“确定”按钮。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表未设置一种主题");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 2.2 reads font sizes over A1:M15 and passes null as the last
                            // argument.
                            Newtonsoft.Json.Linq.JObject cellFontSize = GetPrs.GetCellFontSize(ref doc, "小赵的美好生活", "A1:M15", null);
                            foreach (var item in cellFontSize)
                            {
                                // The first size above 11 records Add true and stops the loop. A
                                // sheet whose sizes are all 11 or less, for example 10 and 11,
                                // gets Add false from the check below. A value that does not parse
                                // as a double throws and ends in the catch.
                                if (double.Parse(item.Value.ToString()) > 11)
                                {
                                    values.Add("Add", true);
                                    break;
                                }
                            }
                            // HasValues is false only when the loop added nothing, so exactly one
                            // Add key exists either way.
                            if (!values.HasValues)
                                values.Add("Add", false);
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("小赵的美好生活工作表中，应加大字号");
                        scorePoint.setSolution("步骤1：选中任意单元格，在“页面布局”选项卡-“主题”组中单击“主题”下拉按钮，在下拉列表选项中选择一种主题样式即可。步骤2：选中工作表所有内容区域，在“开始”选项卡-“字体”组中适当增大字号。步骤3：选中工作表所有内容区域，在“开始”选项卡-“单元格”组中单击“格式”下拉按钮，在下拉列表选项中选择“行高”和“列宽”，适当加大。步骤4：选择“A2:M15”单元格，切换到“开始”选项卡，在“对齐方式”选项组中单击对话框启动器按钮，弹出“设置单元格格式”对话框，切换到“对齐”选项卡，将“水平对齐”设置为“居中”。步骤5：切换到“边框”选项卡，选择一种线条样式和颜色，在“预置”选项组中单击“外边框”和“内部”按钮。步骤6：切换到“填充”选项卡，选择一种背景颜色，单击“确定”按钮。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表未增大字体");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 2.3 reads the heights of rows 1 to 15 and uses the same
                            // first-match pattern with a threshold of 13.5. Heights 13.5 and 20
                            // give true on the 20, while heights that are all 13.5 give false.
                            Newtonsoft.Json.Linq.JObject rowHeight = GetPrs.GetRowHeight(ref doc, "小赵的美好生活", 1, 15);
                            foreach (var item in rowHeight)
                            {
                                if (double.Parse(item.Value.ToString()) > 13.5)
                                {
                                    values.Add("Add", true);
                                    break;
                                }
                            }
                            if (!values.HasValues)
                                values.Add("Add", false);
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("小赵的美好生活工作表中，应适当加大行高");
                        scorePoint.setSolution("步骤1：选中任意单元格，在“页面布局”选项卡-“主题”组中单击“主题”下拉按钮，在下拉列表选项中选择一种主题样式即可。步骤2：选中工作表所有内容区域，在“开始”选项卡-“字体”组中适当增大字号。步骤3：选中工作表所有内容区域，在“开始”选项卡-“单元格”组中单击“格式”下拉按钮，在下拉列表选项中选择“行高”和“列宽”，适当加大。步骤4：选择“A2:M15”单元格，切换到“开始”选项卡，在“对齐方式”选项组中单击对话框启动器按钮，弹出“设置单元格格式”对话框，切换到“对齐”选项卡，将“水平对齐”设置为“居中”。步骤5：切换到“边框”选项卡，选择一种线条样式和颜色，在“预置”选项组中单击“外边框”和“内部”按钮。步骤6：切换到“填充”选项卡，选择一种背景颜色，单击“确定”按钮。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表未加大至合适行高");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 2.4 reads the widths of columns 1 to 14, passing 8.375 as the
                            // fourth argument, and compares each width against a threshold chosen
                            // by its column key.
                            Newtonsoft.Json.Linq.JObject columnsWidth = GetPrs.GetColumnWidth(ref doc, "小赵的美好生活", 1, 14, 8.375);
                            foreach (var item in columnsWidth)
                            {
                                // Keys 1, 2, 4, 5 and 6 each have their own threshold, and every
                                // other key uses 8.38. A single column above its own threshold is
                                // enough to record true.
                                if (item.Key.ToString() == "1")
                                {
                                    if (double.Parse(item.Value.ToString()) > 10.75)
                                    {
                                        values.Add("Add", true);
                                        break;
                                    }
                                }
                                else if (item.Key.ToString() == "2")
                                {
                                    // Example: column 2 at 9.0 passes because 9.0 is greater than
                                    // 8.63, while column 1 at 9.0 does not, since its threshold is
                                    // 10.75, and the loop moves on to the next column.
                                    if (double.Parse(item.Value.ToString()) > 8.63)
                                    {
                                        values.Add("Add", true);
                                        break;
                                    }
                                }
                                else if (item.Key.ToString() == "4")
                                {
                                    if (double.Parse(item.Value.ToString()) > 11.75)
                                    {
                                        values.Add("Add", true);
                                        break;
                                    }
                                }
                                else if (item.Key.ToString() == "5")
                                {
                                    if (double.Parse(item.Value.ToString()) > 7.88)
                                    {
                                        values.Add("Add", true);
                                        break;
                                    }
                                }
                                else if (item.Key.ToString() == "6")
                                {
                                    if (double.Parse(item.Value.ToString()) > 9.3)
                                    {
                                        values.Add("Add", true);
                                        break;
                                    }
                                }
                                else if (double.Parse(item.Value.ToString()) > 8.38)
                                {
                                    // Keys 3 and 7 upward fall through to the general threshold;
                                    // for example, column 3 at 8.5 passes because 8.5 is greater
                                    // than 8.38.
                                    values.Add("Add", true);
                                    break;
                                }
                            }
                            if (!values.HasValues)
                                values.Add("Add", false);
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("小赵的美好生活工作表中，应适当加大列宽");
                        scorePoint.setSolution("步骤1：选中任意单元格，在“页面布局”选项卡-“主题”组中单击“主题”下拉按钮，在下拉列表选项中选择一种主题样式即可。步骤2：选中工作表所有内容区域，在“开始”选项卡-“字体”组中适当增大字号。步骤3：选中工作表所有内容区域，在“开始”选项卡-“单元格”组中单击“格式”下拉按钮，在下拉列表选项中选择“行高”和“列宽”，适当加大。步骤4：选择“A2:M15”单元格，切换到“开始”选项卡，在“对齐方式”选项组中单击对话框启动器按钮，弹出“设置单元格格式”对话框，切换到“对齐”选项卡，将“水平对齐”设置为“居中”。步骤5：切换到“边框”选项卡，选择一种线条样式和颜色，在“预置”选项组中单击“外边框”和“内部”按钮。步骤6：切换到“填充”选项卡，选择一种背景颜色，单击“确定”按钮。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表未加大至合适列宽");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 2.5 scans alignment over A3:M14 and passes as soon as one cell
                            // reports exactly the text center|center. Other strings, such as
                            // center on its own, do not match.
                            Newtonsoft.Json.Linq.JObject cellAlignment = GetPrs.GetCellAlignment(ref doc, "小赵的美好生活", "A3:M14", true, true);
                            foreach (var item in cellAlignment)
                            {
                                if (item.Value.ToString() == "center|center")
                                {
                                    values.Add("Add", true);
                                    break;
                                }
                            }
                            if (!values.HasValues)
                                values.Add("Add", false);
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("小赵的美好生活工作表中，应居中对齐");
                        scorePoint.setSolution("步骤1：选中任意单元格，在“页面布局”选项卡-“主题”组中单击“主题”下拉按钮，在下拉列表选项中选择一种主题样式即可。步骤2：选中工作表所有内容区域，在“开始”选项卡-“字体”组中适当增大字号。步骤3：选中工作表所有内容区域，在“开始”选项卡-“单元格”组中单击“格式”下拉按钮，在下拉列表选项中选择“行高”和“列宽”，适当加大。步骤4：选择“A2:M15”单元格，切换到“开始”选项卡，在“对齐方式”选项组中单击对话框启动器按钮，弹出“设置单元格格式”对话框，切换到“对齐”选项卡，将“水平对齐”设置为“居中”。步骤5：切换到“边框”选项卡，选择一种线条样式和颜色，在“预置”选项组中单击“外边框”和“内部”按钮。步骤6：切换到“填充”选项卡，选择一种背景颜色，单击“确定”按钮。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表未设置居中对齐");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 2.6 adds hasBorder true and returns at the first cell that
                            // reports hasBorder. When no cell does, values is left empty instead
                            // of holding a false entry, unlike the Add pattern of the earlier
                            // points.
                            Newtonsoft.Json.Linq.JObject cellBorder = GetPrs.GetCellBorder(ref doc, "小赵的美好生活", "A2:M15");
                            // Writes the raw border object to the console each time the lambda
                            // runs.
                            Console.WriteLine(cellBorder);
                            foreach (var item in cellBorder)
                            {
                                if (item.Value.ToString() == "hasBorder")
                                {
                                    values.Add("hasBorder", true);
                                    return;
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("小赵的美好生活工作表中，应为除表标题外的表格添加边框");
                        scorePoint.setSolution("步骤1：选中任意单元格，在“页面布局”选项卡-“主题”组中单击“主题”下拉按钮，在下拉列表选项中选择一种主题样式即可。步骤2：选中工作表所有内容区域，在“开始”选项卡-“字体”组中适当增大字号。步骤3：选中工作表所有内容区域，在“开始”选项卡-“单元格”组中单击“格式”下拉按钮，在下拉列表选项中选择“行高”和“列宽”，适当加大。步骤4：选择“A2:M15”单元格，切换到“开始”选项卡，在“对齐方式”选项组中单击对话框启动器按钮，弹出“设置单元格格式”对话框，切换到“对齐”选项卡，将“水平对齐”设置为“居中”。步骤5：切换到“边框”选项卡，选择一种线条样式和颜色，在“预置”选项组中单击“外边框”和“内部”按钮。步骤6：切换到“填充”选项卡，选择一种背景颜色，单击“确定”按钮。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表单元格未恰当设置边框");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.6异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("2.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 2.7 reads the table style name over A2:M15 and the fill of A1
                            // before deciding.
                            Newtonsoft.Json.Linq.JObject tableStyleName = GetPrs.GetTableStyleName(ref doc, "小赵的美好生活", "A2:M15");
                            Newtonsoft.Json.Linq.JObject cellFill = GetPrs.GetCellFill(ref doc, "小赵的美好生活", "A1");
                            // A table style whose name is present and not none counts as a fill
                            // for the whole range, so the per-cell scan below is skipped.
                            if (tableStyleName["name"] != null && tableStyleName["name"].ToString() != "none")
                            {
                                values.Add("Fill", true);
                            }
                            // The A2:M15 cell fills are scanned only when there is no table style;
                            // the first fill other than none sets Fill true.
                            if (!values.HasValues)
                            {
                                Newtonsoft.Json.Linq.JObject cellFill1 = GetPrs.GetCellFill(ref doc, "小赵的美好生活", "A2:M15");
                                foreach (var item in cellFill1)
                                {
                                    if (item.Value.ToString() != "none")
                                    {
                                        values.Add("Fill", true);
                                        break;
                                    }
                                }
                            }
                            // A solid fill on A1 overrides either outcome to false, and it also
                            // adds Fill false when nothing above set it. Examples: a table style
                            // present with A1 solid gives Fill false; no style, B5 solid and A1
                            // none gives Fill true; no style and no fills gives an empty object.
                            if (cellFill["A1"] != null && cellFill["A1"].ToString() == "solid")
                            {
                                values["Fill"] = false;
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("小赵的美好生活工作表中，应为除表标题外的表格添加底纹");
                        scorePoint.setSolution("步骤1：选中任意单元格，在“页面布局”选项卡-“主题”组中单击“主题”下拉按钮，在下拉列表选项中选择一种主题样式即可。步骤2：选中工作表所有内容区域，在“开始”选项卡-“字体”组中适当增大字号。步骤3：选中工作表所有内容区域，在“开始”选项卡-“单元格”组中单击“格式”下拉按钮，在下拉列表选项中选择“行高”和“列宽”，适当加大。步骤4：选择“A2:M15”单元格，切换到“开始”选项卡，在“对齐方式”选项组中单击对话框启动器按钮，弹出“设置单元格格式”对话框，切换到“对齐”选项卡，将“水平对齐”设置为“居中”。步骤5：切换到“边框”选项卡，选择一种线条样式和颜色，在“预置”选项组中单击“外边框”和“内部”按钮。步骤6：切换到“填充”选项卡，选择一种背景颜色，单击“确定”按钮。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表单元格未恰当添加底纹");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.7异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 3.1 walks C3:M15 cell by cell and records one boolean per
                            // styled cell, keyed by the cell reference. Cells that are missing or
                            // carry no StyleIndex are left out of values.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "小赵的美好生活");
                            if (worksheet != null)
                            {
                                foreach (string c in Common.GetCellReferences("C3:M15"))
                                {
                                    Cell cell = Common.GetCell(ref worksheet, c);
                                    if (cell != null && cell.StyleIndex != null)
                                    {
                                        // A workbook without a styles part throws on this chain,
                                        // and the point then ends in its catch.
                                        Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                        // StyleIndex is a position in the CellFormats list. An
                                        // index past the end of that list makes ElementAt throw,
                                        // which also ends the point in its catch.
                                        CellFormat cellFormat = stylesheet.CellFormats.Elements<CellFormat>().ElementAt((int)cell.StyleIndex.Value);
                                        // Starts from the numeric format id as text; that id is
                                        // swapped for an actual format code below.
                                        string formatCode = cellFormat.NumberFormatId.ToString();
                                        DocumentFormat.OpenXml.Spreadsheet.NumberingFormat wnumberingFormat = null;
                                        // Custom formats live in NumberingFormats and are matched
                                        // on the id text. When the stylesheet has none, or no id
                                        // matches, the id goes to SharedStrings.GetFormatCode
                                        // instead.
                                        if (stylesheet.NumberingFormats != null)
                                            wnumberingFormat = stylesheet.NumberingFormats.Elements<DocumentFormat.OpenXml.Spreadsheet.NumberingFormat>()
                                                .Where(n => n.NumberFormatId.ToString() == formatCode).FirstOrDefault();
                                        if (wnumberingFormat != null)
                                        {
                                            formatCode = wnumberingFormat.FormatCode;
                                        }
                                        else
                                        {
                                            // A new SharedStrings object is created for each cell
                                            // just to turn a format id with no custom entry into a
                                            // code.
                                            SharedStrings sharedStrings = new SharedStrings();
                                            formatCode = sharedStrings.GetFormatCode(formatCode);
                                        }
                                        // Only the section before the first semicolon is kept; for
                                        // a code such as #,##0;-#,##0 the tested text is #,##0.
                                        formatCode = formatCode.Split(';').First();
                                        Console.WriteLine(formatCode);
                                        // A cell passes when that section contains #,##0. For
                                        // example, #,##0.00 passes and 0.00 fails.
                                        if (formatCode.Contains("#,##0"))
                                            values.Add(c, true);
                                        else
                                            values.Add(c, false);
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("小赵的美好生活工作表中，B3:M15应设置货币格式");
                        scorePoint.setSolution("步骤1：选择B3:M15，在选定内容上单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，弹出“设置单元格格式”对话框，切换至“数字”选项卡，在“分类”下选择“货币”，将“小数位数”设置为0，确定“货币符号”为人民币符号（默认就是），单击“确定”按钮即可。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表中B3:M15未设置货币格式");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 3.2 repeats the format-code lookup of 3.1 over the same C3:M15
                            // cells but tests for a decimal point instead.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "小赵的美好生活");
                            if (worksheet != null)
                            {
                                foreach (string c in Common.GetCellReferences("C3:M15"))
                                {
                                    Cell cell = Common.GetCell(ref worksheet, c);
                                    if (cell != null && cell.StyleIndex != null)
                                    {
                                        Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                        CellFormat cellFormat = stylesheet.CellFormats.Elements<CellFormat>().ElementAt((int)cell.StyleIndex.Value);
                                        string formatCode = cellFormat.NumberFormatId.ToString();
                                        DocumentFormat.OpenXml.Spreadsheet.NumberingFormat wnumberingFormat = null;
                                        if (stylesheet.NumberingFormats != null)
                                            wnumberingFormat = stylesheet.NumberingFormats.Elements<DocumentFormat.OpenXml.Spreadsheet.NumberingFormat>()
                                                .Where(n => n.NumberFormatId.ToString() == formatCode).FirstOrDefault();
                                        if (wnumberingFormat != null)
                                        {
                                            formatCode = wnumberingFormat.FormatCode;
                                        }
                                        else
                                        {
                                            SharedStrings sharedStrings = new SharedStrings();
                                            formatCode = sharedStrings.GetFormatCode(formatCode);
                                        }
                                        formatCode = formatCode.Split(';').First();
                                        // A first section with no dot passes: #,##0 gives true,
                                        // and #,##0.00 gives false.
                                        if (!formatCode.Contains("."))
                                            values.Add(c, true);
                                        else
                                            values.Add(c, false);
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("小赵的美好生活工作表中，B3:M15应无小数");
                        scorePoint.setSolution("步骤1：选择B3:M15，在选定内容上单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，弹出“设置单元格格式”对话框，切换至“数字”选项卡，在“分类”下选择“货币”，将“小数位数”设置为0，确定“货币符号”为人民币符号（默认就是），单击“确定”按钮即可。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表中B3:M15未设置无小数");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 3.3 uses the same lookup and marks a cell true when the first
                            // section of its format code contains the ¥ character.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "小赵的美好生活");
                            if (worksheet != null)
                            {
                                foreach (string c in Common.GetCellReferences("C3:M15"))
                                {
                                    Cell cell = Common.GetCell(ref worksheet, c);
                                    if (cell != null && cell.StyleIndex != null)
                                    {
                                        Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                        CellFormat cellFormat = stylesheet.CellFormats.Elements<CellFormat>().ElementAt((int)cell.StyleIndex.Value);
                                        string formatCode = cellFormat.NumberFormatId.ToString();
                                        DocumentFormat.OpenXml.Spreadsheet.NumberingFormat wnumberingFormat = null;
                                        if (stylesheet.NumberingFormats != null)
                                            wnumberingFormat = stylesheet.NumberingFormats.Elements<DocumentFormat.OpenXml.Spreadsheet.NumberingFormat>()
                                                .Where(n => n.NumberFormatId.ToString() == formatCode).FirstOrDefault();
                                        if (wnumberingFormat != null)
                                        {
                                            formatCode = wnumberingFormat.FormatCode;
                                        }
                                        else
                                        {
                                            SharedStrings sharedStrings = new SharedStrings();
                                            formatCode = sharedStrings.GetFormatCode(formatCode);
                                        }
                                        formatCode = formatCode.Split(';').First();
                                        // For example, ¥#,##0 gives true and #,##0 gives false.
                                        if (formatCode.Contains("¥"))
                                            values.Add(c, true);
                                        else
                                            values.Add(c, false);
                                    }
                                }
                            }
                            // After the cell loop, the sheet theme name is read. When it equals
                            // the literal in the condition, every collected entry is removed and
                            // an empty object is passed on.
                            Newtonsoft.Json.Linq.JObject themName = GetPrs.GetSheetThemName(ref doc, "小赵的美好生活");
                            if (themName["name"] != null && themName["name"].ToString() == "平面")
                            {
                                // RemoveAll drops all properties, so for that theme the outcome no
                                // longer depends on the cells' formats.
                                values.RemoveAll();
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("小赵的美好生活工作表中，B3:M15应有人民币货币符号");
                        scorePoint.setSolution("步骤1：选择B3:M15，在选定内容上单击鼠标右键，在弹出的快捷菜单中选择“设置单元格格式”，弹出“设置单元格格式”对话框，切换至“数字”选项卡，在“分类”下选择“货币”，将“小数位数”设置为0，确定“货币符号”为人民币符号（默认就是），单击“确定”按钮即可。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表中B3:M15未有人民币货币符号");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 4.1 reads B2 first to decide where the totals column sits.
                            // When B2 holds anything other than the literal tested here, the
                            // totals are read from M3:M14.
                            Newtonsoft.Json.Linq.JObject cellValue1 = GetPrs.GetCellValue(ref doc, "小赵的美好生活", "B2", true);
                            if (cellValue1["B2"] != null && cellValue1["B2"].ToString() != "季度")
                            {
                                // Formulas and values are read separately, and a value is kept
                                // only when the same cell key also has a formula, so numbers typed
                                // in by hand are ignored.
                                Newtonsoft.Json.Linq.JObject cellFormula1 = GetPrs.GetCellFormula(ref doc, "小赵的美好生活", "M3:M14");
                                Newtonsoft.Json.Linq.JObject cellValue = GetPrs.GetCellValue(ref doc, "小赵的美好生活", "M3:M14", true);
                                // The untyped list holds the value strings so they can be sorted
                                // before keys are assigned.
                                ArrayList arrayList = new ArrayList();
                                foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> item in cellValue)
                                {
                                    if (cellFormula1[item.Key] != null)
                                    {
                                        arrayList.Add(item.Value.ToString());
                                    }
                                }
                                // Sorting makes the check independent of row order. ArrayList.Sort
                                // compares the strings as text, so for example 1200 sorts before
                                // 980.
                                arrayList.Sort();
                                int i = 0;
                                // Keys are positions 0, 1, 2 and so on, so only the sorted
                                // sequence of values matters, not which cells held them.
                                foreach (string s in arrayList)
                                    values.Add((i++).ToString(), s);
                            }
                            else if (cellValue1["B2"] != null && cellValue1["B2"].ToString() == "季度")
                            {
                                // When B2 holds that literal, a column sits at B and the totals
                                // move one column right to N3:N14. A missing B2 matches neither
                                // branch and leaves values empty.
                                Newtonsoft.Json.Linq.JObject cellFormula1 = GetPrs.GetCellFormula(ref doc, "小赵的美好生活", "N3:N14");
                                Newtonsoft.Json.Linq.JObject cellValue = GetPrs.GetCellValue(ref doc, "小赵的美好生活", "N3:N14", true);
                                ArrayList arrayList = new ArrayList();
                                foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> item in cellValue)
                                {
                                    if (cellFormula1[item.Key] != null)
                                    {
                                        arrayList.Add(item.Value.ToString());
                                    }
                                }
                                arrayList.Sort();
                                int i = 0;
                                foreach (string s in arrayList)
                                    values.Add((i++).ToString(), s);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("小赵的美好生活工作表中，M3:M14应计算每月总支出");
                        scorePoint.setSolution("步骤1：选择M3单元格，输入“=SUM(B3:L3)”后按Enter键确认，拖动M3单元格的填充柄填充至M15单元格；选择B15单元格，输入“=AVERAGE(B3:B14)”后按Enter键确认，拖动B15单元格的填充柄填充至L15单元格。步骤2：选择“A2:M14”，切换至“数据”选项卡，在“排序和筛选”选项组中单击“排序”按钮，弹出“排序”对话框，在“主要关键字”中选择“总支出”，在“次序”中选择“升序”。单击“确定”按钮。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表中M3:M14数据计算错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 4.2 uses the same B2 switch: the row-15 averages are read from
                            // B15:L15, or from C15:M15 once B2 holds the literal.
                            Newtonsoft.Json.Linq.JObject cellValue1 = GetPrs.GetCellValue(ref doc, "小赵的美好生活", "B2", true);
                            if (cellValue1["B2"] != null && cellValue1["B2"].ToString() != "季度")
                            {
                                Newtonsoft.Json.Linq.JObject cellFormula1 = GetPrs.GetCellFormula(ref doc, "小赵的美好生活", "B15:L15");
                                Newtonsoft.Json.Linq.JObject cellValue = GetPrs.GetCellValue(ref doc, "小赵的美好生活", "B15:L15", true);
                                ArrayList arrayList = new ArrayList();
                                foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> item in cellValue)
                                {
                                    if (cellFormula1[item.Key] != null)
                                    {
                                        arrayList.Add(item.Value.ToString());
                                    }
                                }
                                // Sorted as text, as in 4.1, so the averages may sit in any column
                                // order within the row.
                                arrayList.Sort();
                                int i = 0;
                                foreach (string s in arrayList)
                                    values.Add((i++).ToString(), s);
                            }
                            else if (cellValue1["B2"] != null && cellValue1["B2"].ToString() == "季度")
                            {
                                Newtonsoft.Json.Linq.JObject cellFormula1 = GetPrs.GetCellFormula(ref doc, "小赵的美好生活", "C15:M15");
                                Newtonsoft.Json.Linq.JObject cellValue = GetPrs.GetCellValue(ref doc, "小赵的美好生活", "C15:M15", true);
                                ArrayList arrayList = new ArrayList();
                                foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> item in cellValue)
                                {
                                    if (cellFormula1[item.Key] != null)
                                    {
                                        arrayList.Add(item.Value.ToString());
                                    }
                                }
                                arrayList.Sort();
                                int i = 0;
                                foreach (string s in arrayList)
                                    values.Add((i++).ToString(), s);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("小赵的美好生活工作表中，B15:L15应计算月均支出");
                        scorePoint.setSolution("步骤1：选择M3单元格，输入“=SUM(B3:L3)”后按Enter键确认，拖动M3单元格的填充柄填充至M15单元格；选择B15单元格，输入“=AVERAGE(B3:B14)”后按Enter键确认，拖动B15单元格的填充柄填充至L15单元格。步骤2：选择“A2:M14”，切换至“数据”选项卡，在“排序和筛选”选项组中单击“排序”按钮，弹出“排序”对话框，在“主要关键字”中选择“总支出”，在“次序”中选择“升序”。单击“确定”按钮。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表中B15:L15数据计算错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            Newtonsoft.Json.Linq.JObject cellValue1 = GetPrs.GetCellValue(ref doc, "小赵的美好生活", "B2", true);
                            if (cellValue1["B2"] != null && cellValue1["B2"].ToString() != "季度")
                            {
                                // Point 4.3 checks the single figure in M15, or in N15 under the
                                // same B2 switch, so the list holds at most one entry, keyed 0.
                                Newtonsoft.Json.Linq.JObject cellFormula1 = GetPrs.GetCellFormula(ref doc, "小赵的美好生活", "M15");
                                Newtonsoft.Json.Linq.JObject cellValue = GetPrs.GetCellValue(ref doc, "小赵的美好生活", "M15", true);
                                ArrayList arrayList = new ArrayList();
                                foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> item in cellValue)
                                {
                                    if (cellFormula1[item.Key] != null)
                                    {
                                        arrayList.Add(item.Value.ToString());
                                    }
                                }
                                arrayList.Sort();
                                int i = 0;
                                foreach (string s in arrayList)
                                    values.Add((i++).ToString(), s);
                            }
                            else if (cellValue1["B2"] != null && cellValue1["B2"].ToString() == "季度")
                            {
                                Newtonsoft.Json.Linq.JObject cellFormula1 = GetPrs.GetCellFormula(ref doc, "小赵的美好生活", "N15");
                                Newtonsoft.Json.Linq.JObject cellValue = GetPrs.GetCellValue(ref doc, "小赵的美好生活", "N15", true);
                                ArrayList arrayList = new ArrayList();
                                foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> item in cellValue)
                                {
                                    if (cellFormula1[item.Key] != null)
                                    {
                                        arrayList.Add(item.Value.ToString());
                                    }
                                }
                                arrayList.Sort();
                                int i = 0;
                                foreach (string s in arrayList)
                                    values.Add((i++).ToString(), s);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("小赵的美好生活工作表中，M15应计算每月平均总支出");
                        scorePoint.setSolution("步骤1：选择M3单元格，输入“=SUM(B3:L3)”后按Enter键确认，拖动M3单元格的填充柄填充至M15单元格；选择B15单元格，输入“=AVERAGE(B3:B14)”后按Enter键确认，拖动B15单元格的填充柄填充至L15单元格。步骤2：选择“A2:M14”，切换至“数据”选项卡，在“排序和筛选”选项组中单击“排序”按钮，弹出“排序”对话框，在“主要关键字”中选择“总支出”，在“次序”中选择“升序”。单击“确定”按钮。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表中M15数据计算错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            Newtonsoft.Json.Linq.JObject cellValue1 = GetPrs.GetCellValue(ref doc, "小赵的美好生活", "B2", true);
                            if (cellValue1["B2"] != null && cellValue1["B2"].ToString() != "季度")
                            {
                                // Point 4.4 reads the same totals as 4.1 but, unlike it, never
                                // sorts them.
                                Newtonsoft.Json.Linq.JObject cellFormula1 = GetPrs.GetCellFormula(ref doc, "小赵的美好生活", "M3:M14");
                                Newtonsoft.Json.Linq.JObject cellValue = GetPrs.GetCellValue(ref doc, "小赵的美好生活", "M3:M14", true);
                                ArrayList arrayList = new ArrayList();
                                foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> item in cellValue)
                                {
                                    if (cellFormula1[item.Key] != null)
                                    {
                                        arrayList.Add(item.Value.ToString());
                                    }
                                }
                                // Without a sort, position 0 holds the first formula cell in the
                                // order cellValue yields the cells, so the same figures in another
                                // row order produce a different object.
                                int i = 0;
                                foreach (string s in arrayList)
                                    values.Add((i++).ToString(), s);
                            }
                            else if (cellValue1["B2"] != null && cellValue1["B2"].ToString() == "季度")
                            {
                                Newtonsoft.Json.Linq.JObject cellFormula1 = GetPrs.GetCellFormula(ref doc, "小赵的美好生活", "N3:N14");
                                Newtonsoft.Json.Linq.JObject cellValue = GetPrs.GetCellValue(ref doc, "小赵的美好生活", "N3:N14", true);
                                ArrayList arrayList = new ArrayList();
                                foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> item in cellValue)
                                {
                                    if (cellFormula1[item.Key] != null)
                                    {
                                        arrayList.Add(item.Value.ToString());
                                    }
                                }
                                int i = 0;
                                foreach (string s in arrayList)
                                    values.Add((i++).ToString(), s);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("小赵的美好生活工作表中，应按每个月总支出升序排序且第15行不参与排序");
                        scorePoint.setSolution("步骤1：选择M3单元格，输入“=SUM(B3:L3)”后按Enter键确认，拖动M3单元格的填充柄填充至M15单元格；选择B15单元格，输入“=AVERAGE(B3:B14)”后按Enter键确认，拖动B15单元格的填充柄填充至L15单元格。步骤2：选择“A2:M14”，切换至“数据”选项卡，在“排序和筛选”选项组中单击“排序”按钮，弹出“排序”对话框，在“主要关键字”中选择“总支出”，在“次序”中选择“升序”。单击“确定”按钮。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表中未按每个月总支出升序排序或第15行参与排序");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 5.1 first looks for a conditional formatting rule covering
                            // C3:M14. When that object has no values, it retries with B3:L14,
                            // passing the same two false flags on both calls.
                            Newtonsoft.Json.Linq.JObject conditionalFormattingRuleExtra = GetPrs.GetCellConditionalFormattingRuleExtra(ref doc, "小赵的美好生活", "C3:M14", false, false);
                            if (!conditionalFormattingRuleExtra.HasValues)
                            {
                                conditionalFormattingRuleExtra = GetPrs.GetCellConditionalFormattingRuleExtra(ref doc, "小赵的美好生活", "B3:L14", false, false);
                            }
                            // Passes only when the rule operator is exactly greaterThan and its
                            // first formula is exactly 1000. A formula such as 1000.0 or =1000
                            // leaves values empty.
                            if (conditionalFormattingRuleExtra["operator"] != null && conditionalFormattingRuleExtra["operator"].ToString() == "greaterThan" &&
                                conditionalFormattingRuleExtra["formula0"] != null && conditionalFormattingRuleExtra["formula0"].ToString() == "1000")
                            {
                                values.Add("FormattingRuleExtra", true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("小赵的美好生活工作表中，应将月单项开支金额大于1000的单元格用不同的字体颜色和填充颜色突出显示");
                        scorePoint.setSolution("步骤1：选择“B3:L14”单元格，切换至“开始”选项卡，单击“样式”选项组-“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”一“大于”，在“为大于以下值的单元格设置格式”文本框中输入“1000”。在“设置为”下拉框中单击“自定义格式”按钮，打开“设置单元格格式”对话框，在“字体”选项卡下为字体设置一种醒目的颜色，在“填充”选项卡下为背景设置一种不遮挡数据的颜色。依次单击“确定”按钮。步骤2：选择“M3:M14”单元格，切换至“开始”选项卡，单击“样式”选项组-“的”“条件格式”下拉按钮，在弹出的下拉列表中选择“突出显示单元格规则”一“大于”，在“为大于以下值的单元格设置格式”文本框中输入“=$M$15*110”，在“设置为”下拉框中选择另一种字体颜色和填充颜色，要求颜色深浅不遮挡原数据。依次单击“确定”按钮。");
                        scorePoint.setTotalScore(2);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表中月单项开支金额中大于1000元的数据未突出显示");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 5.2 reads the per-cell rules for N3:N14 first.
                            Newtonsoft.Json.Linq.JObject conditionalFormattingRule = GetPrs.GetCellConditionalFormattingRule(ref doc, "小赵的美好生活", "N3:N14", true);
                            // The fallback to M3:M14 happens only when an N3 entry exists and is
                            // an empty object. If N3 has no entry at all, the N-range result is
                            // kept.
                            if (conditionalFormattingRule["N3"] != null && !conditionalFormattingRule["N3"].ToObject<Newtonsoft.Json.Linq.JObject>().HasValues)
                            {
                                conditionalFormattingRule = GetPrs.GetCellConditionalFormattingRule(ref doc, "小赵的美好生活", "M3:M14", true);
                            }
                            int i = 0;
                            // Each entry is one cell's rule object. Matching entries get
                            // consecutive keys 0, 1, 2, and entries that do not match add nothing.
                            foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> item in conditionalFormattingRule)
                            {
                                // ToObject turns each entry into a JObject; an entry that is not
                                // an object throws and ends the point in its catch.
                                Newtonsoft.Json.Linq.JObject ruleItem = item.Value.ToObject<Newtonsoft.Json.Linq.JObject>();
                                // A top10 rule with rank 2 counts as a match and skips the formula
                                // test.
                                if (ruleItem["type"] != null && ruleItem["type"].ToString() == "top10" && ruleItem["rank"] != null && ruleItem["rank"].ToString() == "2")
                                {
                                    values.Add((i++).ToString(), true);
                                    continue;
                                }
                                if (ruleItem["formula0"] != null)
                                {
                                    string formula0 = ruleItem["formula0"].ToString();
                                    // Otherwise, a first formula containing 1.1 or 110% counts.
                                    // For example, $N$15*1.1 and $M$15*110% both match, while
                                    // $M$15*2 does not.
                                    if (formula0.Contains("1.1") || formula0.Contains("110%"))
                                    {
                                        values.Add((i++).ToString(), true);
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("小赵的美好生活工作表中，应将月总支出额中大于月均总支出110%的数据所在单元格以另一种颜色显示");
                        scorePoint.setSolution("步骤1：选择“B3:L14”单元格，切换至“开始”选项卡，单击“样式”选项组-“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”一“大于”，在“为大于以下值的单元格设置格式”文本框中输入“1000”。在“设置为”下拉框中单击“自定义格式”按钮，打开“设置单元格格式”对话框，在“字体”选项卡下为字体设置一种醒目的颜色，在“填充”选项卡下为背景设置一种不遮挡数据的颜色。依次单击“确定”按钮。步骤2：选择“M3:M14”单元格，切换至“开始”选项卡，单击“样式”选项组-“的”“条件格式”下拉按钮，在弹出的下拉列表中选择“突出显示单元格规则”一“大于”，在“为大于以下值的单元格设置格式”文本框中输入“=$M$15*110”，在“设置为”下拉框中选择另一种字体颜色和填充颜色，要求颜色深浅不遮挡原数据。依次单击“确定”按钮。");
                        scorePoint.setTotalScore(2);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表中月总支出额中大于月均总支出110%的数据未突出显示");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 6.1 compares the text in B1:B3 between the two documents.
                        ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "小赵的美好生活", "B1:B3", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("小赵的美好生活工作表中，应在“年月”与“服装服饰”列之间插入新列“季度”");
                        scorePoint.setSolution("步骤1：选择“B3:L14”单元格，切换至“开始”选项卡，单击“样式”选项组-“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”一“大于”，在“为大于以下值的单元格设置格式”文本框中输入“1000”。在“设置为”下拉框中单击“自定义格式”按钮，打开“设置单元格格式”对话框，在“字体”选项卡下为字体设置一种醒目的颜色，在“填充”选项卡下为背景设置一种不遮挡数据的颜色。依次单击“确定”按钮。步骤2：选择“M3:M14”单元格，切换至“开始”选项卡，单击“样式”选项组-“的”“条件格式”下拉按钮，在弹出的下拉列表中选择“突出显示单元格规则”一“大于”，在“为大于以下值的单元格设置格式”文本框中输入“=$M$15*110”，在“设置为”下拉框中选择另一种字体颜色和填充颜色，要求颜色深浅不遮挡原数据。依次单击“确定”按钮。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表中未插入“季度”列");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 6.2 keeps each B3:B14 value whose cell holds a formula, under
                            // the same key GetCellValue used. Here the keys are not renumbered,
                            // unlike the position keys of 4.1.
                            Newtonsoft.Json.Linq.JObject cellFormula1 = GetPrs.GetCellFormula(ref doc, "小赵的美好生活", "B3:B14");
                            Newtonsoft.Json.Linq.JObject cellValue = GetPrs.GetCellValue(ref doc, "小赵的美好生活", "B3:B14", true);
                            foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> item in cellValue)
                            {
                                if (cellFormula1[item.Key] != null)
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("小赵的美好生活工作表中，在B3:B14应使用函数计算出季度");
                        scorePoint.setSolution("步骤1：选择“B3:L14”单元格，切换至“开始”选项卡，单击“样式”选项组-“条件格式”下拉按钮，在下拉列表中选择“突出显示单元格规则”一“大于”，在“为大于以下值的单元格设置格式”文本框中输入“1000”。在“设置为”下拉框中单击“自定义格式”按钮，打开“设置单元格格式”对话框，在“字体”选项卡下为字体设置一种醒目的颜色，在“填充”选项卡下为背景设置一种不遮挡数据的颜色。依次单击“确定”按钮。步骤2：选择“M3:M14”单元格，切换至“开始”选项卡，单击“样式”选项组-“的”“条件格式”下拉按钮，在弹出的下拉列表中选择“突出显示单元格规则”一“大于”，在“为大于以下值的单元格设置格式”文本框中输入“=$M$15*110”，在“设置为”下拉框中选择另一种字体颜色和填充颜色，要求颜色深浅不遮挡原数据。依次单击“确定”按钮。");
                        scorePoint.setTotalScore(2);
                        scorePoint.setWrongInfoTemplet("当前“小赵的美好生活”工作表中B3:B14未使用函数计算或计算错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 7.1 reads only the user document: it compares the positions of the
                        // two named sheets with CheckMode.Smaller.
                        ScorePoint scorePoint = new ScorePoint("7.1", CheckPrs.CheckSheetComparePosition(ref user_doc, "小赵的美好生活", "按季度汇总", CheckPrs.CheckMode.Smaller));
                        scorePoint.setDescription("小赵的美好生活工作表右侧，应存在名为“按季度汇总”工作表");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“开支明细表”中不存在“按季度汇总”表或不在小赵的美好生活工作表右侧");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 7.2 checks the tab colour of the summary sheet with CheckMode.Has,
                        // passing 1 through as given.
                        ScorePoint scorePoint = new ScorePoint("7.2", CheckPrs.CheckTabColor(ref user_doc, ref answer_doc, "按季度汇总", 1, CheckPrs.CheckMode.Has));
                        scorePoint.setDescription("按季度汇总工作表的表标签颜色应修改");
                        scorePoint.setSolution("步骤1：在“小赵的美好生活”工作表标签处单击鼠标右键，在弹出的快捷菜单中选择“移动或复制”，勾选“建立副本”，选择“（移至最后）”。单击“确定”按钮。步骤2：在“小赵的美好生活（2）”标签处单击鼠标右键，在弹出的快捷菜单中选择工作表标签颜色，为工作表标签添加一种合适的标签颜色。步骤3：在“小赵的美好生活（2）”标签处单击鼠标右键选择“重命名”，输入文本“按季度汇总”；选择“按季度汇总”工作表的第15行，鼠标定位在行号处，单击鼠标右键，在弹出的快捷菜单中选择“删除”按钮。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“开支明细表”中不存在“按季度汇总”表或该表未设置标签颜色");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("7.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 7.3 scans A2:A18 of the summary sheet for a cell equal to the
                            // literal; a hit records Del false.
                            Newtonsoft.Json.Linq.JObject cellValue = GetPrs.GetCellValue(ref doc, "按季度汇总", "A2:A18", true);
                            // If that range yields no values, for example when the sheet is absent
                            // from the result, nothing is added and values stays empty.
                            if (cellValue.HasValues)
                            {
                                foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> item in cellValue)
                                {
                                    if (item.Value.ToString() == "月均开销")
                                    {
                                        values.Add("Del", false);
                                    }
                                }
                                // Del true is added only when no cell matched.
                                if (!values.HasValues)
                                    values.Add("Del", true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("按季度汇总工作表中，应删除“月均开销”行");
                        scorePoint.setSolution("步骤1：在“小赵的美好生活”工作表标签处单击鼠标右键，在弹出的快捷菜单中选择“移动或复制”，勾选“建立副本”，选择“（移至最后）”。单击“确定”按钮。步骤2：在“小赵的美好生活（2）”标签处单击鼠标右键，在弹出的快捷菜单中选择工作表标签颜色，为工作表标签添加一种合适的标签颜色。步骤3：在“小赵的美好生活（2）”标签处单击鼠标右键选择“重命名”，输入文本“按季度汇总”；选择“按季度汇总”工作表的第15行，鼠标定位在行号处，单击鼠标右键，在弹出的快捷菜单中选择“删除”按钮。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“开支明细表”中不存在“按季度汇总”表或未删除“月均开销”行");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 8.1 lists B3:B14 of the summary sheet in order, skipping empty
                            // cells and cells containing the literal, so rows carrying that text
                            // do not shift the sequence. Keys count up from 0 over the cells that
                            // are kept.
                            Newtonsoft.Json.Linq.JObject cellValue = GetPrs.GetCellValue(ref doc, "按季度汇总", "B3:B14", true);
                            int i = 0;
                            foreach (KeyValuePair<string, Newtonsoft.Json.Linq.JToken> item in cellValue)
                            {
                                if (item.Value.ToString() != "" && !item.Value.ToString().Contains("平均值"))
                                {
                                    values.Add((i++).ToString(), item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("按季度汇总工作表中，应按季度升序排序");
                        scorePoint.setSolution("步骤1：在“按季度汇总”工作表中，选择B列，单击“开始”选项卡-“编辑”选项组中的“排序和筛选”按钮，在弹出的下拉列表中选择“升序”选项，然后在弹出的对话框中单击“排序”按钮。步骤2：选择A2：N14单元格区域，切换至“数据”选项卡，选择“分级显示”选项组下的“分类汇总”按钮，弹出“分类汇总”对话框，在“分类字段”下拉列表中选择“季度”，在“汇总方式”下拉列表中选择“平均值”，在“选定汇总项”列表中不勾选“年月”、“季度”、“总支出”，其余全选。单击“确定”按钮。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“按季度汇总”工作表中未按季度升序排序");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 8.2 compares the text over A2:M19 of the summary sheet.
                        ScorePoint scorePoint = new ScorePoint("8.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "按季度汇总", "A2:M19", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("按季度汇总工作表中，求出每个季度各类开支的月均支出金额");
                        scorePoint.setSolution("步骤1：在“按季度汇总”工作表中，选择B列，单击“开始”选项卡-“编辑”选项组中的“排序和筛选”按钮，在弹出的下拉列表中选择“升序”选项，然后在弹出的对话框中单击“排序”按钮。步骤2：选择A2：N14单元格区域，切换至“数据”选项卡，选择“分级显示”选项组下的“分类汇总”按钮，弹出“分类汇总”对话框，在“分类字段”下拉列表中选择“季度”，在“汇总方式”下拉列表中选择“平均值”，在“选定汇总项”列表中不勾选“年月”、“季度”、“总支出”，其余全选。单击“确定”按钮。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“按季度汇总”工作表中未求出每个季度各类开支的月均支出金额");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 9.1 checks the chart sheet's position relative to the summary
                        // sheet in the user document only.
                        ScorePoint scorePoint = new ScorePoint("9.1", CheckPrs.CheckSheetComparePosition(ref user_doc, "按季度汇总", "折线图", CheckPrs.CheckMode.Smaller));
                        scorePoint.setDescription("按季度汇总工作表右侧，应存在名为“折线图”工作表");
                        scorePoint.setSolution("步骤1：单击“按季度汇总”工作表左侧的标签数字“2”（在全选按钮左侧），隐藏数据明细。步骤2：选择B2:M18单元格区域，切换至“插入”选项卡，在“图表”选项组中单击“折线图”下拉按钮，在弹出的下拉列表中选择“带数据标记的折线图。步骤3：选择图表，切换至“图表工具”-“设计”选项卡，选择“数据”选项组中的“切换行/列”，使水平轴标签为各类开支。步骤4：在图表空白区域上单击鼠标右键，在弹出的快捷菜单中选择“移动图表”，弹出“移动图表”对话框，选中“新工作表”单选按钮，输入工作表名称“折线图”，单击“确定”按钮。步骤5：题目要求“给每类开支的最高季度月均支出值添加数据标签”，先看服装服饰，可看出1季度平均值最高，可选中1季度折线图，此时折线图每一项上都有选择框。步骤6：再次点击“服装服饰”选择框，则只选中当前的，切换到“布局”选项卡，在“标签”选项组中单击“数据标签”按钮，在弹出的下拉列表中选择“其他数据标签选项”选项。在弹出的“设置数据标签格式”对话框中选择“系列名称”复选框，其他保持默认设置。单击“关闭”按钮。步骤7：按同样方法给“饮食、水电气房租、交通、通信、阅读培训、社交应酬、医疗保健、休闲旅游、个人兴趣、公益活动”这几项的最高季度月均值添加数据标签。步骤8：把“折线图”工作表移至最后。保存工作簿“开支明细表.xlsx”。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“开支明细表”中不存在“折线图”表或“折线图”不在“按季度汇总”工作表的右侧");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("9.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 9.2 merges two readings of the chart sheet into values. The
                            // first is the line chart type found through
                            // GetLineChartTypeInPivotChart with the arguments 1, 1 and false; the
                            // second is the series references.
                            Newtonsoft.Json.Linq.JObject cellValue = GetPrs.GetLineChartTypeInPivotChart(ref doc, "折线图", 1, 1, false);
                            Newtonsoft.Json.Linq.JObject chartSeriesReference = GetPrs.GetChartSeriesReference(ref doc, "折线图");
                            foreach (var item in cellValue)
                            {
                                values.Add(item.Key, item.Value);
                            }
                            foreach (var item in chartSeriesReference)
                            {
                                values.Add(item.Key, item.Value);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("折线图工作表中，应存在带数据标记的折线图，数据源应为分类汇总数据结果");
                        scorePoint.setSolution("步骤1：单击“按季度汇总”工作表左侧的标签数字“2”（在全选按钮左侧），隐藏数据明细。步骤2：选择B2:M18单元格区域，切换至“插入”选项卡，在“图表”选项组中单击“折线图”下拉按钮，在弹出的下拉列表中选择“带数据标记的折线图。步骤3：选择图表，切换至“图表工具”-“设计”选项卡，选择“数据”选项组中的“切换行/列”，使水平轴标签为各类开支。步骤4：在图表空白区域上单击鼠标右键，在弹出的快捷菜单中选择“移动图表”，弹出“移动图表”对话框，选中“新工作表”单选按钮，输入工作表名称“折线图”，单击“确定”按钮。步骤5：题目要求“给每类开支的最高季度月均支出值添加数据标签”，先看服装服饰，可看出1季度平均值最高，可选中1季度折线图，此时折线图每一项上都有选择框。步骤6：再次点击“服装服饰”选择框，则只选中当前的，切换到“布局”选项卡，在“标签”选项组中单击“数据标签”按钮，在弹出的下拉列表中选择“其他数据标签选项”选项。在弹出的“设置数据标签格式”对话框中选择“系列名称”复选框，其他保持默认设置。单击“关闭”按钮。步骤7：按同样方法给“饮食、水电气房租、交通、通信、阅读培训、社交应酬、医疗保健、休闲旅游、个人兴趣、公益活动”这几项的最高季度月均值添加数据标签。步骤8：把“折线图”工作表移至最后。保存工作簿“开支明细表.xlsx”。");
                        scorePoint.setTotalScore(2);
                        scorePoint.setWrongInfoTemplet("当前“开支明细表”中不存在“折线图”表或该表折线图引用的数据设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 9.3 compares the category axis data references of the chart sheet,
                        // with all four index arguments at 0.
                        ScorePoint scorePoint = new ScorePoint("9.3", CheckPrs.CheckChartCategoryAxisDataReference(ref user_doc, ref answer_doc, "折线图", 0, 0, 0, 0, CheckPrs.CheckMode.Equal, false));
                        scorePoint.setDescription("折线图工作表中，水平轴标签应为各类开支");
                        scorePoint.setSolution("步骤1：单击“按季度汇总”工作表左侧的标签数字“2”（在全选按钮左侧），隐藏数据明细。步骤2：选择B2:M18单元格区域，切换至“插入”选项卡，在“图表”选项组中单击“折线图”下拉按钮，在弹出的下拉列表中选择“带数据标记的折线图。步骤3：选择图表，切换至“图表工具”-“设计”选项卡，选择“数据”选项组中的“切换行/列”，使水平轴标签为各类开支。步骤4：在图表空白区域上单击鼠标右键，在弹出的快捷菜单中选择“移动图表”，弹出“移动图表”对话框，选中“新工作表”单选按钮，输入工作表名称“折线图”，单击“确定”按钮。步骤5：题目要求“给每类开支的最高季度月均支出值添加数据标签”，先看服装服饰，可看出1季度平均值最高，可选中1季度折线图，此时折线图每一项上都有选择框。步骤6：再次点击“服装服饰”选择框，则只选中当前的，切换到“布局”选项卡，在“标签”选项组中单击“数据标签”按钮，在弹出的下拉列表中选择“其他数据标签选项”选项。在弹出的“设置数据标签格式”对话框中选择“系列名称”复选框，其他保持默认设置。单击“关闭”按钮。步骤7：按同样方法给“饮食、水电气房租、交通、通信、阅读培训、社交应酬、医疗保健、休闲旅游、个人兴趣、公益活动”这几项的最高季度月均值添加数据标签。步骤8：把“折线图”工作表移至最后。保存工作簿“开支明细表.xlsx”。");
                        scorePoint.setTotalScore(2);
                        scorePoint.setWrongInfoTemplet("当前“开支明细表”中不存在“折线图”表或该表折线图水平轴标签设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("9.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                        {
                            // Point 9.4 takes chart part 1 of the chart sheet; with no such part,
                            // values stays empty.
                            ChartPart chartPart = Common.GetChartPart(Common.GetWorksheet(ref doc, "折线图"), 1);
                            if (chartPart != null)
                            {
                                // Only the first Chart element of the chart space is examined;
                                // without one, values stays empty.
                                Chart chart = chartPart.ChartSpace.Elements<Chart>().FirstOrDefault();
                                if (chart != null)
                                {
                                    PlotArea plotArea = chart.PlotArea;
                                    // First throws when the chart has no LineChart, which ends the
                                    // point in its catch.
                                    LineChart chartType = chart.Descendants<LineChart>().First();
                                    // Quarter numbers 1 to 4 are tried in turn, and each series
                                    // found adds one key.
                                    string[] ss1 = { "1", "2", "3", "4" };
                                    for (int i = 0; i < ss1.Length; i++)
                                    {
                                        string s = ss1[i];
                                        // A series matches when its cached series text contains
                                        // the quarter number followed by the literal. A series
                                        // without a string reference throws on this chain, and the
                                        // point ends in its catch.
                                        LineChartSeries lineChartSeries = chartType.Elements<LineChartSeries>().Where(c => c.SeriesText.StringReference.StringCache.InnerXml.Contains(s + "季度 平均值")).FirstOrDefault();
                                        if (lineChartSeries != null)
                                        {
                                            // The recorded number is the count of DataLabel
                                            // elements anywhere under the series; for example, a
                                            // series with one labelled point holds one such
                                            // element and records 1.
                                            values.Add(s + "季度 平均值", lineChartSeries.Descendants<DataLabel>().Count());
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("折线图工作表中，应为每类开支的最高季度月均支出值添加数据标签");
                        scorePoint.setSolution("步骤1：单击“按季度汇总”工作表左侧的标签数字“2”（在全选按钮左侧），隐藏数据明细。步骤2：选择B2:M18单元格区域，切换至“插入”选项卡，在“图表”选项组中单击“折线图”下拉按钮，在弹出的下拉列表中选择“带数据标记的折线图。步骤3：选择图表，切换至“图表工具”-“设计”选项卡，选择“数据”选项组中的“切换行/列”，使水平轴标签为各类开支。步骤4：在图表空白区域上单击鼠标右键，在弹出的快捷菜单中选择“移动图表”，弹出“移动图表”对话框，选中“新工作表”单选按钮，输入工作表名称“折线图”，单击“确定”按钮。步骤5：题目要求“给每类开支的最高季度月均支出值添加数据标签”，先看服装服饰，可看出1季度平均值最高，可选中1季度折线图，此时折线图每一项上都有选择框。步骤6：再次点击“服装服饰”选择框，则只选中当前的，切换到“布局”选项卡，在“标签”选项组中单击“数据标签”按钮，在弹出的下拉列表中选择“其他数据标签选项”选项。在弹出的“设置数据标签格式”对话框中选择“系列名称”复选框，其他保持默认设置。单击“关闭”按钮。步骤7：按同样方法给“饮食、水电气房租、交通、通信、阅读培训、社交应酬、医疗保健、休闲旅游、个人兴趣、公益活动”这几项的最高季度月均值添加数据标签。步骤8：把“折线图”工作表移至最后。保存工作簿“开支明细表.xlsx”。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“开支明细表”中不存在“折线图”表或该表折线图未添加数据标签");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var info in scorePoint.getWrongInfo()) wrongInfo.Add(info);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.4异常(" + ex.Message + ")");
                    }
                    // The answer document closes inside its own branch, so it is closed only when
                    // it opened; setting the field to null drops the handle.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // The user document is closed whether or not the answer opened.
                user_doc.Close();
                user_doc = null;
            }
            // result has values only when at least one point completed, so data is left out when
            // the documents did not open or every point threw.
            if (result.HasValues)
                results.Add("data", result);
            // Included whenever Common.Open left any entry in it.
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // Count repeats result's length, which is at most 29.
            if (result.Count() > 0)
                results.Add("Count", result.Count());
            // Score and Style are added on every path, so a caller can rely on both keys being
            // present.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
