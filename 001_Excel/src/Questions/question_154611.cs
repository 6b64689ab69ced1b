/*
 * Grades two spreadsheet workbooks, 'WPS表格1.xlsx' and 'WPS表格2.xlsx', by opening the user's copy
 * and the answer copy of each and running scoring points against the pair. Each point builds a
 * ScorePoint from a CheckPrs comparison of the two documents, then appends its result to result,
 * adds its user score to totalScore and copies its messages into wrongInfo. The answer copy is
 * opened only after the user copy opens, and both are closed and set back to null once their
 * points have run. Check then turns the shared fields into one JObject. It fills those fields
 * without clearing them first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using Chart = DocumentFormat.OpenXml.Drawing.Charts.Chart;


namespace Excel.Questions
{
    /// <summary>
    /// Holds the file names, open documents and accumulators for a grading run; Check is the only
    /// member that reads or changes them.
    /// </summary>
    class question_154611
    {
        /// <summary>
        /// Sum of getUserScore over every point that ran without throwing. The maximums set below
        /// add up to 100: 70 for the first workbook (two points of 10 and ten of 5) and 30 for the
        /// second (three of 10).
        /// </summary>
        double totalScore = 0;

        //题干
        #region
        const string user_file = "WPS表格1.xlsx";
        /// <summary>
        /// The user, source and answer names are the same; only the folder path given to
        /// Common.OpenDoc with each name differs.
        /// </summary>
        const string source_file = "WPS表格1.xlsx";
        /// <summary>
        /// Passed to Common.OpenDoc together with answer_file_path, so the answer copy is found by
        /// folder, not by a different name.
        /// </summary>
        const string answer_file = "WPS表格1.xlsx";
        /// <summary>
        /// Null outside Check; Check fills them through ref arguments to Common.OpenDoc and sets
        /// them back to null after closing.
        /// </summary>
        SpreadsheetDocument user_doc, source_doc, answer_doc;
        #endregion
        #region

        /// <summary>
        /// The same naming scheme as the first workbook, used by the second block of Check.
        /// </summary>
        const string user_file_2 = "WPS表格2.xlsx";
        /// <summary>
        /// Same name as the user file; the folder passed with it decides which copy is meant.
        /// </summary>
        const string source_file_2 = "WPS表格2.xlsx";
        /// <summary>
        /// Paired with answer_file_path in the second block, the same way answer_file is in the
        /// first.
        /// </summary>
        const string answer_file_2 = "WPS表格2.xlsx";
        /// <summary>
        /// The documents for the second workbook, opened, closed and nulled in the second block the
        /// same way as the first.
        /// </summary>
        SpreadsheetDocument user_doc_2, source_doc_2, answer_doc_2;
        #endregion
        /// <summary>
        /// Returns the same fixed string on every call, reading no fields and opening no files.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the first workbook's twelve points (1.1.1 to 1.3.4) and then the second workbook's
        /// three (2.1 to 2.3), each inside its own try block. It returns a JObject that always has
        /// "Score" and "Style", and has "data", "Count", "WrongInfo" and "openDocErrors" only when
        /// those have entries. source_file_path is not read in the body.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region
            // Common.OpenDoc returns messages, which go into wrongInfo, and hands the document
            // back through the ref argument. If user_doc is still null afterwards, the whole first
            // block is skipped, so no 1.x point appears in data and none adds to the score.
            foreach (String item in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                wrongInfo.Add(item);
            }
            // Guards every use of user_doc below; the points dereference it through CheckPrs and
            // the delegates.
            if (user_doc != null)
            {
                // The answer copy is opened only after the user copy is open, so a missing user
                // file never leaves an open answer document behind.
                foreach (String item in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    wrongInfo.Add(item);
                }
                // Without an answer document nothing can be compared, so every 1.x point is
                // skipped, but user_doc is still closed below.
                if (answer_doc != null)
                {
                    // Each point has its own try so that an exception inside one check records a
                    // message and the remaining points still run. A point that throws adds nothing
                    // to result or totalScore.
                    try
                    {
                        // Compares chart number 1 on sheet "5月" of both documents with Equal mode.
                        // The four trailing numbers are passed through to CheckChartPosition
                        // unchanged.
                        ScorePoint score = new ScorePoint("1.1.1", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "5月", 1, CheckPrs.CheckMode.Equal, 0, 99, 0, 99));
                        score.setDescription("WPS表格1.xlsx中，“5月”工作表“B19:N33”单元格区域内应存在一个图表");
                        score.setSolution("");
                        // Maximum for this point; whatever getUserScore returns below is what
                        // reaches totalScore.
                        score.setTotalScore(10);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("WPS表格1.xlsx中，“5月”工作表“B19:N33”单元格区域内应存在一个图表");
                        // The setters above all run before getResult, getUserScore and
                        // getWrongInfo read the point, so the description, maximum and template
                        // are in place when the result is built.
                        result.Add(score.getResult());
                        // Accumulated right after the result is stored, so a point counts toward
                        // Score only if it also has an entry in data.
                        totalScore += score.getUserScore();
                        foreach (String item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The point id and exception text go into wrongInfo; the point contributes
                        // no entry to data and nothing to Score.
                        wrongInfo.Add("1.1.1评分点异常" + ex.Message);
                    }
                    try
                    {
                        // Compares category-axis data of chart number 1 on sheet "5月"; the three 1
                        // arguments go to CheckCategoryAxisDataOfBarChartInPivotChartExtra as they
                        // are.
                        ScorePoint score = new ScorePoint("1.1.2", CheckPrs.CheckCategoryAxisDataOfBarChartInPivotChartExtra(ref user_doc, ref answer_doc, "5月", 1, 1, 1, CheckPrs.CheckMode.Equal));
                        score.setDescription("图表的横坐标应为“姓名”");
                        score.setSolution("");
                        score.setTotalScore(5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("图表的横坐标应为“姓名”");
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (String item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.1.2评分点异常" + ex.Message);
                    }
                    try
                    {
                        // The delegate gets one document and a JObject and writes the facts it
                        // finds as keys, so the properties this point compares are the keys below.
                        // Here it checks that the line chart is plotted on the right-hand value
                        // axis and records its grouping and first string label.
                        ScorePoint score = new ScorePoint("1.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "5月");
                            // A missing sheet or a sheet without a drawings part records only
                            // chart=false (the else branch at the end).
                            if (ws != null && ws.WorksheetPart.DrawingsPart != null)
                            {
                                ChartPart chartPart = Common.GetChartPart(ws, 1);
                                if (chartPart == null)
                                {
                                    // Returning here leaves chart=false as the only key, so a
                                    // sheet whose drawings hold no such chart is told apart from
                                    // one with a chart.
                                    values.Add("chart", false);
                                    return;
                                }
                                // Stays null when no value axis is placed on the right; a line
                                // chart is then never matched, because its axis id string is
                                // compared with null.
                                string AxisId_Right=null;
                                // First() throws if the chart space has no plot area; the
                                // surrounding catch then records the 1.1.3 exception.
                                PlotArea pt = chartPart.ChartSpace.Descendants<PlotArea>().First();
                                if (pt.Elements<ValueAxis>().Any())
                                {
                                    // When several value axes sit on the right, the last one in
                                    // document order sets the id.
                                    foreach(ValueAxis VA in pt.Elements<ValueAxis>())
                                    {
                                        // The cast yields the attribute text of axPos, so "r"
                                        // means right; "l", "t" and "b" are the other positions.
                                        if (VA.AxisPosition.Val != null && (string)VA.AxisPosition.Val == "r")
                                        {
                                            AxisId_Right = (string)VA.AxisId?.Val;
                                        }
                                    }
                                }
                                // Only the first line chart group in the plot area is examined.
                                // With no line chart, values stays empty.
                                if (pt.Elements<LineChart>().Any())
                                {
                                    var lc = pt.Elements<LineChart>().FirstOrDefault();
                                    if(lc.Elements<AxisId>().Any())
                                    {
                                        // A chart group lists its category axis id first and its
                                        // value axis id last. For example, ids 111 (category) and
                                        // 222 (value) with a right axis of id 222 give a match; a
                                        // line chart on the left axis gives axposition=false.
                                        string linechartID = (string)lc.Elements<AxisId>().LastOrDefault().Val;
                                        if (linechartID == AxisId_Right)
                                        {
                                            // Grouping text such as "standard" or "stacked"; null
                                            // is stored when the element is absent.
                                            string linechartgrouping = (string)lc.Grouping?.Val;
                                            values.Add("grouping", linechartgrouping);
                                            // The first string-cache point under the line chart in
                                            // document order. This comes from the first series'
                                            // name cache when the series has one, otherwise from
                                            // its category labels.
                                            var n = lc.Descendants<StringPoint>()?.FirstOrDefault().NumericValue?.Text.ToString();
                                            values.Add("text", n);
                                        }
                                        else
                                        {
                                            // The line chart exists but uses another axis, so
                                            // grouping and text are not recorded and this key
                                            // alone decides the point.
                                            values.Add("axposition", false);
                                            return;
                                        }
                                    }
                                }
                            }
                            else
                                values.Add("chart", false);
                        }, CheckPrs.CheckMode.Equal));
                        score.setDescription("图表的次坐标应为“奖金”列，且是“带数据标记的折线图”");
                        score.setSolution("");
                        score.setTotalScore(10);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("图表的次坐标应为“奖金”列，且是“带数据标记的折线图”");
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (String item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.1.3评分点异常" + ex.Message);
                    }
                    try
                    {
                        // Same shape as 1.1.3, but for the bar chart on the left-hand value axis,
                        // recording its bar grouping and first string label.
                        ScorePoint score = new ScorePoint("1.1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "5月");

                            // No sheet or no drawings part leads to the final else and a single
                            // chart=false key.
                            if (ws != null && ws.WorksheetPart.DrawingsPart != null)
                            {
                                ChartPart chartPart = Common.GetChartPart(ws, 1);
                                if (chartPart == null)
                                {
                                    values.Add("chart", false);
                                    return;
                                }
                                // Stays null when no value axis is on the left, so the bar chart's
                                // axis id cannot match.
                                string AxisId_Left = null;
                                PlotArea pt = chartPart.ChartSpace.Descendants<PlotArea>().First();
                                if (pt.Elements<ValueAxis>().Any())
                                {
                                    foreach (ValueAxis VA in pt.Elements<ValueAxis>())
                                    {
                                        // "l" is the axPos text of a left-hand axis; the last left
                                        // axis in document order wins.
                                        if (VA.AxisPosition.Val != null && (string)VA.AxisPosition.Val == "l")
                                        {
                                            AxisId_Left = (string)VA.AxisId?.Val;
                                        }
                                    }
                                }
                                // Only the first bar chart group is considered; with none, values
                                // is left empty.
                                if (pt.Elements<BarChart>().Any())
                                {
                                    var bc = pt.Elements<BarChart>().FirstOrDefault();
                                    if (bc.Elements<AxisId>().Any())
                                    {
                                        // The last axis id of the bar group is its value axis. If
                                        // it equals the left axis id, the bar chart is plotted on
                                        // the primary axis.
                                        string barchartID = (string)bc.Elements<AxisId>().LastOrDefault().Val;
                                        if (barchartID == AxisId_Left)
                                        {
                                            // Grouping text such as "clustered" or "stacked" from
                                            // the barGrouping element, or null if it is absent.
                                            string barchartgrouping = (string)bc.BarGrouping?.Val;
                                            values.Add("grouping", barchartgrouping);
                                            // As in 1.1.3, the first string-cache point under the
                                            // bar group: the first series name when cached,
                                            // otherwise its first category label.
                                            var n = bc.Descendants<StringPoint>()?.FirstOrDefault().NumericValue?.Text.ToString();
                                            values.Add("text", n);
                                        }
                                        else
                                        {
                                            // Bar chart on a different axis: axposition=false is
                                            // the only key written.
                                            values.Add("axposition", false);
                                            return;
                                        }
                                    }
                                }
                            }
                            else
                                values.Add("chart", false);
                        }, CheckPrs.CheckMode.Equal));
                        score.setDescription("图表中主坐标应为“应发合计”列，且是“簇状柱形”");
                        score.setSolution("");
                        score.setTotalScore(5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("图表中主坐标应为“应发合计”列，且是“簇状柱形”");
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (String item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.1.4评分点异常" + ex.Message);
                    }
                    try
                    {
                        // Records chartStyle=true when chart number 1 has a chart style part whose
                        // style id is not empty. No key is written when the sheet, drawings, chart
                        // or style part is missing.
                        ScorePoint score = new ScorePoint("1.1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "5月");
                            if (ws != null && ws.WorksheetPart.DrawingsPart != null)
                            {
                                ChartPart chartPart = Common.GetChartPart(ws, 1);
                                if (chartPart != null)
                                {
                                    // Only the first style part attached to the chart part is
                                    // read.
                                    ChartStylePart chartStylePart = (chartPart.ChartStyleParts).FirstOrDefault();

                                    if (chartStylePart != null)
                                    {
                                        // Id.Value is read directly, so a style part without an id
                                        // attribute throws and is reported as a 1.1.5 exception.
                                        if (chartStylePart.ChartStyle.Id.Value.ToString() != "")
                                            values.Add("chartStyle", true);
                                        else
                                        {
                                            values.Add("chartStyle", false);
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        score.setDescription("应为图表应用一种恰当的样式");
                        score.setSolution("");
                        score.setTotalScore(5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("应为图表应用一种恰当的样式");
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (String item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.1.5评分点异常" + ex.Message);
                    }
                    try
                    {
                        // Records the left value axis's number format, cut down to its first
                        // positive section, as "numfmt".
                        ScorePoint score = new ScorePoint("1.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "5月");
                            if (ws != null && ws.WorksheetPart.DrawingsPart != null)
                            {
                                ChartPart chartPart = Common.GetChartPart(ws, 1);
                                if (chartPart != null)
                                {
                                    PlotArea pt = chartPart.ChartSpace.Descendants<PlotArea>().First();
                                    if (pt.Elements<ValueAxis>().Any())
                                    {
                                        // Picks the first value axis whose position text is "l";
                                        // if none exists, no key is written.
                                        ValueAxis VA = pt.Elements<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "l").FirstOrDefault();//找出主坐标轴
                                        if (VA != null)
                                        {
                                            // FormatCode is taken as stored on the axis's numFmt
                                            // element, for example "#,##0_ " or "0;[Red]0".
                                            string va_format = VA.NumberingFormat?.FormatCode?.Value.ToString();
                                            // Formats that contain '_' keep the part before the
                                            // first '_', with spaces, underscores, backslashes and
                                            // semicolons trimmed from its end. "#,##0_ " becomes
                                            // "#,##0" and "#,##0.00_);(#,##0.00)" becomes
                                            // "#,##0.00".
                                            if (va_format.Split('_').Length > 1)
                                                va_format = va_format.Split('_').First().TrimEnd(" _\\;".ToArray());
                                            else
                                                va_format = va_format.Split(';').First().TrimEnd(" _\\;".ToArray());
                                            values.Add("numfmt", va_format);
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        score.setDescription("图表的主纵坐标的数字保留小数位数应为“0”");
                        score.setSolution(" ");
                        score.setTotalScore(5);
                        score.setWrongInfoTemplet("图表的主纵坐标的数字保留小数位数应为“0”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (String item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Records the maximum of the right-hand value axis as "max_val". Unlike
                        // the earlier points, it takes the first chart part of the drawings part
                        // instead of calling Common.GetChartPart.
                        ScorePoint score = new ScorePoint("1.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Worksheet part lookup by sheet name; a null part, no drawings part
                            // or no chart parts leaves chart null and values empty.
                            WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "5月");
                            Chart chart = null;

                            if (worksheetPart != null && worksheetPart.DrawingsPart != null && worksheetPart.DrawingsPart.ChartParts.Any())
                            {
                                ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.First();
                                if (chartPart.ChartSpace.Elements<Chart>().Any())
                                {
                                    chart = chartPart.ChartSpace.Elements<Chart>().First();
                                }
                            }
                            // Runs only when a chart element was found and it contains at least
                            // one value axis somewhere below it.
                            if (chart != null )if (chart.Descendants<ValueAxis>().Any())
                                {
                                    // The first value axis positioned "r", searched through all
                                    // descendants of the chart, not only direct children of the
                                    // plot area.
                                    ValueAxis VA = chart.Descendants<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "r").FirstOrDefault();
                                    if (VA != null)
                                    {
                                        if (VA.Scaling != null)
                                        {
                                            // With scaling present but no max element, no key is
                                            // written, which differs from the explicit
                                            // max_val=false cases below.
                                            if (VA.Scaling.MaxAxisValue!= null)
                                            {
                                                // Stored as the number's text, for example "600", so
                                                // the comparison works on the text form.
                                                values.Add("max_val", VA.Scaling.MaxAxisValue.Val.ToString());
                                            }
                                        }
                                        else values.Add("max_val", false);
                                    }
                                    else values.Add("max_val", false);
                                }
                        }, CheckPrs.CheckMode.Equal));
                        score.setDescription("图表的次纵坐标的最大值应为“600”");
                        score.setSolution(" ");
                        score.setTotalScore(5);
                        score.setWrongInfoTemplet("图表的次纵坐标的最大值应为“600”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (String item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Mirrors 1.2.2 for the minimum of the right-hand value axis, stored as
                        // "min_val", for example "200".
                        ScorePoint score = new ScorePoint("1.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "5月");
                            Chart chart = null;

                            // The same first-chart-part lookup as 1.2.2; any missing part leaves
                            // values empty.
                            if (worksheetPart != null && worksheetPart.DrawingsPart != null && worksheetPart.DrawingsPart.ChartParts.Any())
                            {
                                ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.First();
                                if (chartPart.ChartSpace.Elements<Chart>().Any())
                                {
                                    chart = chartPart.ChartSpace.Elements<Chart>().First();
                                }
                            }
                            if (chart != null)
                                if (chart.Descendants<ValueAxis>().Any())
                                {
                                    // The first value axis on the right among all chart
                                    // descendants; none gives min_val=false.
                                    ValueAxis VA = chart.Descendants<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "r").FirstOrDefault();
                                    if (VA != null)
                                    {
                                        if (VA.Scaling != null)
                                        {
                                            // Scaling without a min element adds nothing; a
                                            // missing scaling element adds min_val=false.
                                            if (VA.Scaling.MinAxisValue != null)
                                            {
                                                values.Add("min_val", VA.Scaling.MinAxisValue.Val.ToString());
                                            }
                                        }
                                        else values.Add("min_val", false);
                                    }
                                    else values.Add("min_val", false);
                                }
                        }, CheckPrs.CheckMode.Equal));
                        score.setDescription("图表的次纵坐标的最小值应为“200”");
                        score.setSolution(" ");
                        score.setTotalScore(5);
                        score.setWrongInfoTemplet("图表的次纵坐标的最小值应为“200”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (String item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Records postion=true when the first bar series in the plot area has data
                        // labels with a position element. Any other case, including labels without
                        // a position, leaves values empty.
                        ScorePoint score = new ScorePoint("1.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "5月");
                            if (ws != null && ws.WorksheetPart.DrawingsPart != null)
                            {
                                ChartPart chartPart = Common.GetChartPart(ws, 1);
                                if (chartPart != null)
                                {
                                    PlotArea pt = chartPart.ChartSpace.Descendants<PlotArea>().First();
                                    // Requires a bar chart group, but the series is then searched
                                    // among all plot-area descendants, so it is the first bar
                                    // series in document order.
                                    if (pt.Elements<BarChart>().Any())
                                    {
                                        BarChartSeries bcs = pt.Descendants<BarChartSeries>().FirstOrDefault();
                                        if (bcs != null)
                                        {
                                            var datalabels = bcs.Elements<DataLabels>().FirstOrDefault();
                                            // Both the data labels element and a dLblPos child
                                            // must exist; labels set with no explicit position do
                                            // not count here.
                                            if (datalabels != null && datalabels.Elements<DataLabelPosition>().FirstOrDefault() != null)
                                            {
                                                values.Add("postion", true);
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        score.setDescription("图表的“应发合计”系列（即簇状柱形图），应添加数据标签");
                        score.setSolution("");
                        score.setTotalScore(5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("图表的“应发合计”系列（即簇状柱形图），应添加数据标签");
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (String item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.3.1评分点异常" + ex.Message);
                    }
                    try
                    {
                        // Compares the bar chart series fill on sheet "5月"; the three booleans are
                        // handed to CheckChartBarChartShapePropertiesValue unchanged.
                        ScorePoint score = new ScorePoint("1.3.2", CheckPrs.CheckChartBarChartShapePropertiesValue(ref user_doc, ref answer_doc, "5月", true, false, false));
                        score.setDescription("图表的“应发合计”系列（即簇状柱形图），系列填充颜色应设置为“巧克力黄，着色6，深色25%”");
                        score.setSolution(" ");
                        score.setTotalScore(5);
                        score.setWrongInfoTemplet("“图表的“应发合计”系列（即簇状柱形图），系列填充颜色应设置为“巧克力黄，着色6，深色25%”");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (String item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the title of chart number 1 on sheet "5月" in Equal mode; the
                        // final false goes to CheckChartTitle as is.
                        ScorePoint score = new ScorePoint("1.3.3", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "5月", 1, CheckPrs.CheckMode.Equal, false));
                        score.setDescription("图表应设置为无标题");
                        score.setSolution(" ");
                        score.setTotalScore(5);
                        score.setWrongInfoTemplet("图表应设置为无标题");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (String item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3.3异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Writes one majorGridlines_hasN flag per value axis (N counting from 0)
                        // and one unnumbered flag for the bottom category axis. It adds
                        // majorGridlinesN=true wherever those gridlines use a dashed preset line.
                        ScorePoint score = new ScorePoint("1.3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "5月");
                            if (ws != null && ws.WorksheetPart.DrawingsPart != null)
                            {
                                ChartPart chartPart = Common.GetChartPart(ws, 1);
                                if (chartPart != null)
                                {
                                    PlotArea pt = chartPart.ChartSpace.Descendants<PlotArea>().First();
                                    // Entered when the plot area has either kind of axis. The
                                    // bottom category axis is then read without a null check, so
                                    // an exception here is reported as a 1.3.4 exception.
                                    if (pt.Elements<ValueAxis>().Any() || pt.Elements<CategoryAxis>().Any())
                                    {
                                        IEnumerable<ValueAxis> VA = pt.Elements<ValueAxis>();
                                        CategoryAxis CA = pt.Elements<CategoryAxis>().Where(c => c.AxisPosition.Val.ToString()=="b").FirstOrDefault();
                                        int num = 0;
                                        // num counts value axes in document order. Two value axes
                                        // give majorGridlines_has0 and majorGridlines_has1, and
                                        // num ends at 2.
                                        foreach (var item in VA)
                                        {
                                            if (item.MajorGridlines != null)
                                            {
                                                values.Add("majorGridlines_has" + num, true);
                                                MajorGridlines mg = item.Elements<MajorGridlines>().First();
                                                if (mg.Elements<ChartShapeProperties>().Any())
                                                {
                                                    ChartShapeProperties sp = mg.Elements<ChartShapeProperties>().First();
                                                    if (sp.Descendants<PresetDash>().Any())
                                                    {
                                                        // The preset dash name as text. "sysDash" and
                                                        // "lgDashDot" match through "Dash", "dash" matches
                                                        // through "dash", and "solid" matches neither.
                                                        string dash = sp.Descendants<PresetDash>().First().Val.InnerText;
                                                        if (dash.Contains("Dash") || dash.Contains("dash"))
                                                        {
                                                            // Written only for a dashed preset; solid or
                                                            // unstyled gridlines leave just the _has flag.
                                                            values.Add("majorGridlines" + num, true);
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                values.Add("majorGridlines_has" + num, false);
                                            }
                                            num++;
                                        }
                                        // The category axis uses the key "majorGridlines_has"
                                        // without a number, so it cannot collide with the numbered
                                        // value-axis keys.
                                        if (CA.MajorGridlines != null)
                                        {
                                            values.Add("majorGridlines_has", true);
                                            MajorGridlines mg = CA.Elements<MajorGridlines>().First();
                                            if (mg.Elements<ChartShapeProperties>().Any())
                                            {
                                                ChartShapeProperties sp = mg.Elements<ChartShapeProperties>().First();
                                                if (sp.Descendants<PresetDash>().Any())
                                                {
                                                    string dash = sp.Descendants<PresetDash>().First().Val.InnerText;
                                                    if (dash.Contains("Dash") || dash.Contains("dash"))
                                                    {
                                                        // Uses num after the loop, so with two value axes
                                                        // the category axis's dash flag is
                                                        // "majorGridlines2", one past the value-axis keys,
                                                        // and JObject.Add finds no duplicate.
                                                        values.Add("majorGridlines" + num, true);
                                                        return;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            values.Add("majorGridlines_has", false);
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        score.setDescription("图表应设置为无网格线");
                        score.setSolution("");
                        score.setTotalScore(5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("图表应设置为无网格线");
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (String item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("1.3.4评分点异常" + ex.Message);
                    }
                    // The answer document is closed before the user document and set to null, so
                    // the field no longer refers to a closed package.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Reached whether or not the answer document opened, so the user file is always
                // released once it was opened.
                user_doc.Close();
                user_doc = null;
            }
            #endregion
            #region

            // The second workbook block runs whether or not the first workbook opened; its open
            // messages also go into wrongInfo.
            foreach (String item in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2))
            {
                wrongInfo.Add(item);
            }
            if (user_doc_2 != null)
            {
                // As in the first block, the answer copy is opened only once the user copy is
                // open.
                foreach (String item in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2))
                {
                    wrongInfo.Add(item);
                }
                if (answer_doc_2 != null)
                {
                    try
                    {
                        // Compares the chart type of chart number 1 on sheet "统计" in both
                        // documents.
                        ScorePoint score = new ScorePoint("2.1", CheckPrs.CheckChartType(ref user_doc_2, ref answer_doc_2, "统计", 1, CheckPrs.CheckMode.Equal));
                        score.setDescription("WPS表格2.xlsx中，“统计”工作表中应存在一个饼图");
                        score.setSolution("");
                        score.setTotalScore(10);
                        score.setWrongInfoTemplet("WPS表格2.xlsx中，“统计”工作表中应存在一个饼图");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (String item in score.getWrongInfo())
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
                        // Compares the legend of chart number 1 on sheet "统计" in Equal mode.
                        ScorePoint score = new ScorePoint("2.2", CheckPrs.CheckChartLegend(ref user_doc_2, ref answer_doc_2, "统计", 1, CheckPrs.CheckMode.Equal));
                        score.setDescription("WPS表格2.xlsx中，“统计”工作表插入的饼图内，应显示3个部门的图例");
                        score.setSolution("");
                        score.setTotalScore(10);
                        score.setWrongInfoTemplet("WPS表格2.xlsx中，“统计”工作表插入的饼图内，应显示3个部门的图例");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (String item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);

                        }

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the data labels of chart number 1 on sheet "统计"; of the ten
                        // booleans passed, only the sixth is true.
                        ScorePoint score = new ScorePoint("2.3", CheckPrs.CheckChartDataLabels(ref user_doc_2, ref answer_doc_2, "统计", 1, false, false, false, false, false, true, false, false, false, false, CheckPrs.CheckMode.Equal));
                        score.setDescription("WPS表格2.xlsx中，“统计”工作表插入的饼图内每个部门对应的扇形，应以百分比的形式显示数据标签");
                        score.setSolution("");
                        score.setTotalScore(10);
                        score.setWrongInfoTemplet("WPS表格2.xlsx中，“统计”工作表插入的饼图内每个部门对应的扇形，应以百分比的形式显示数据标签");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score.getResult());
                        totalScore += score.getUserScore();
                        foreach (String item in score.getWrongInfo())
                        {
                            wrongInfo.Add(item);

                        }

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }
                    // Closed and nulled in the same order as the first block: answer first, then
                    // user.
                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }
                user_doc_2.Close();
                user_doc_2 = null;
            }
            #endregion
            // data appears only when at least one point produced a result; if neither workbook
            // opened, the output has no data key.
            if (result.HasValues)
            {
                results.Add("data", result);
            }

            // Added only when the array has entries; the open messages collected above go to
            // wrongInfo, not here.
            if (openDocErrors.Any())
            {
                results.Add("openDocErrors", openDocErrors);
            }

            // Collects open messages, wrong-info lines from the points and exception texts in the
            // order they occurred.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // Number of points that produced a result. All 15 give 15; one throwing point gives
            // 14.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }
            // Always present, 0 when nothing ran; JObject.Add throws if the key already exists, so
            // each key is added once per output object.
            results.Add("Score", totalScore);

            // Fixed value written on every call, after all scoring has finished.
            results.Add("Style", "Table");
            return results;
        }

        /// <summary>
        /// The object returned by Check. It is created once per instance and only added to, never
        /// reset.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per point that ran without throwing, in the order the points run.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Copied into the output under "openDocErrors" only when non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Shared by both workbook blocks and every point, so messages from all of them end up in
        /// one list.
        /// </summary>
        JArray wrongInfo = new JArray();
    }
}
