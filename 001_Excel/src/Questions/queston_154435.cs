/*
 * Grades a submitted workbook against an answer workbook for one spreadsheet exercise about a
 * combination chart, and returns the outcome as a JSON object. Check opens the user document first
 * and the answer document second through Common.OpenDoc, and runs the score points only when both
 * have opened. There are fourteen score points, each in its own try/catch. Every point builds a
 * ScorePoint from CheckPrs.CheckCustomProperties, which receives both documents, a lambda and
 * CheckMode.Equal. The lambda finds the chart, either on a chartsheet named "分析图表" or else on the
 * worksheet "统计分析", and writes a few of its properties into a JObject. Each point's result, score
 * and wrong-info lines are appended to shared instance fields, which are assembled into the
 * returned object after both documents are closed.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Ch = DocumentFormat.OpenXml.Drawing.Charts;

namespace Excel.Questions
{
    /// <summary>
    /// Holds the grading state in instance fields rather than locals. Check appends to these
    /// collections and adds to totalScore without ever clearing them, so the object Check returns
    /// reflects every Check call made on the same instance, not just the latest one.
    /// </summary>
    class queston_154435
    {
        /// <summary>
        /// Root object that Check builds and returns. Only "Score" and "Style" are always present.
        /// "data", "OpenDocErrors", "WrongInfo" and "Count" are added only when their source
        /// collections hold something.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point, taken from sp.getResult(), in the order the points run. A
        /// point whose try block throws adds nothing here, so Count can be lower than fourteen.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Collects every string that Common.OpenDoc yields for the user document and for the
        /// answer document. It is written to the output under "OpenDocErrors" only when it holds at
        /// least one entry.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Receives the strings from each ScorePoint's getWrongInfo() and the exception messages
        /// built in the catch blocks, which start with "评分点" followed by the point id.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore() over the points that completed. It stays 0 when either
        /// document fails to open, and "Score" is still written with that 0.
        /// </summary>
        Double totalScore = 0;
        /// <summary>
        /// File name passed to Common.OpenDoc together with user_file_path. The answer side passes
        /// answer_file the same way, alongside answer_file_path.
        /// </summary>
        readonly string user_file = "Excel.xlsx";
        readonly string source_file = "Excel.xlsx";
        readonly string answer_file = "Excel.xlsx";
        /// <summary>
        /// Filled by Common.OpenDoc through its ref parameter. A null value after that call is how
        /// Check decides the user document could not be opened. Check closes it and resets it to
        /// null before formatting the output.
        /// </summary>
        SpreadsheetDocument user_doc;
        SpreadsheetDocument source_doc;
        /// <summary>
        /// Opened only after user_doc has opened, and closed before user_doc. It is reset to null
        /// so the field does not keep a closed document.
        /// </summary>
        SpreadsheetDocument answer_doc;
        /// <summary>
        /// 题目可用性检测
        /// </summary>
        /// <returns>返回available</returns>
        public string Availability()
        {
            // Returns the constant unconditionally. Nothing about the files or documents is
            // inspected here.
            return "available";
        }
        /// <summary>
        /// 评分点赋分统一使用浮点数
        /// </summary>
        public JObject Check(
            string user_file_path, 
            string sourece_file_path, 
            string answer_file_path)
        {
            //打开评分需要的文档
            foreach (string s in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(s);

            // When the user document did not open, no score point runs. The output then holds only
            // OpenDocErrors (if any), Score 0 and Style "Table".
            if (user_doc != null)
            {
                // Errors from opening the answer document go into the same openDocErrors list as
                // the user document's errors, so the output does not separate the two sources.
                foreach (string s in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(s);

                // The points below run in a fixed order. Each one catches its own exceptions, so a
                // failure in one point never stops the later ones. A failing point adds only an
                // exception message and contributes no result entry and no score.
                if (answer_doc != null)
                {
                    //逐评分点处理
                    try
                    {
                        // Point 1.1.1, worth 10. The lambda receives a document and a JObject and
                        // records a single boolean "Chart" key. It stays empty when no chart is
                        // found. How the recorded values are judged is left to
                        // CheckCustomProperties under CheckMode.Equal.
                        ScorePoint sp = new ScorePoint("1.1.1",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    // The empty string is the signal for the branch below: it
                                    // stays empty when the workbook has no Sheets element or no
                                    // sheet named "分析图表". In that case the worksheet "统计分析" is
                                    // searched instead.
                                    string chartsheetId = "";
                                    if (doc.WorkbookPart.Workbook != null
                                        && doc.WorkbookPart.Workbook.Sheets != null)
                                    {
                                        Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                                        if (sheets != null && sheets.HasChildren)
                                        {
                                            // Sheet names are compared exactly, so any difference
                                            // in characters or spacing counts as no match. Only
                                            // the first sheet with that name is used.
                                            Sheet sheet = sheets.Elements<Sheet>().Where(
                                                sht => sht.Name.ToString() == "分析图表").FirstOrDefault();
                                            // The Sheet's Id is the relationship id linking the
                                            // workbook part to that sheet's own part. GetPartById
                                            // resolves it below.
                                            if (sheet != null)
                                                chartsheetId = sheet.Id.ToString();
                                        }
                                    }

                                    Ch.Chart chart = null;
                                    // The chart is looked for in exactly one place. If a sheet
                                    // named "分析图表" exists but is an ordinary worksheet, the type
                                    // test below fails and chart stays null. The "统计分析" fallback
                                    // runs only when no sheet of that name exists at all.
                                    if (chartsheetId.Length > 0)
                                    {
                                        // Resolves the sheet's relationship id to its package
                                        // part. This can be a ChartsheetPart or a WorksheetPart
                                        // depending on how the sheet was created.
                                        OpenXmlPart part = doc.WorkbookPart.GetPartById(chartsheetId);
                                        // The part kind is tested by the ending of its runtime
                                        // type name. A WorksheetPart's name ends in
                                        // "WorksheetPart", so only a genuine chartsheet passes
                                        // into this branch.
                                        if (part.GetType().ToString().EndsWith("ChartsheetPart"))
                                        {
                                            // The cast is reached only after the type-name test
                                            // has passed, so it matches the part's actual type.
                                            ChartsheetPart chartsheetPart = (ChartsheetPart)part;
                                            if (chartsheetPart != null && chartsheetPart.DrawingsPart != null
                                            && chartsheetPart.DrawingsPart.ChartParts.Any())
                                            {
                                                // Only the first chart part of the chartsheet's
                                                // drawing is used. Any further charts in that
                                                // drawing are ignored by every point in this method.
                                                ChartPart chartPart = chartsheetPart.DrawingsPart.ChartParts.First();
                                                // A chart part can lack a c:chart element. Reading
                                                // First() only after Any() keeps chart at null in
                                                // that case instead of throwing.
                                                if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                    chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Fallback for a workbook where the chart still sits on
                                        // "统计分析". Common.GetWorksheetPart may return null, and
                                        // that is guarded on the next line.
                                        WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "统计分析");
                                        if (worksheetPart != null && worksheetPart.DrawingsPart != null
                                           && worksheetPart.DrawingsPart.ChartParts.Any())
                                        {
                                            // As on the chartsheet path, only the first chart part
                                            // in the worksheet's drawing is considered, so a
                                            // second embedded chart on "统计分析" is never graded.
                                            ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.First();
                                            if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                        }
                                    }

                                    // With no chart found, values stays empty and the lambda
                                    // records nothing for this document.
                                    if (chart != null)
                                    {
                                        // pa counts chart-type groups directly under the plot
                                        // area, not series. Groups of kinds other than the seven
                                        // listed, such as area, radar, doughnut or the 3-D bar and
                                        // line groups, are not counted.
                                        int pa = 0;
                                        // Only the first PlotArea found among the chart's
                                        // descendants is examined. First() throws when there is
                                        // none, and the catch block turns that into a "评分点1.1.1异常"
                                        // message.
                                        Ch.PlotArea plot = chart.Descendants<Ch.PlotArea>().First();
                                        if (plot.Elements<Ch.BarChart>().Any())
                                        {
                                            foreach(var b in plot.Elements<Ch.BarChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.LineChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.LineChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.ScatterChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.ScatterChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.PieChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.PieChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.Pie3DChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.Pie3DChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.OfPieChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.OfPieChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.BubbleChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.BubbleChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        // A combination chart holds more than one chart-type
                                        // group. Example: one bar group plus one line group gives
                                        // pa = 2, so "Chart" is true. A single bar group holding
                                        // two series gives pa = 1, so "Chart" is false. Two
                                        // separate bar groups, one per axis, also give pa = 2.
                                        if (pa > 1)
                                            values.Add("Chart", true);
                                        else
                                            values.Add("Chart", false);
                                    }
                                },
                                CheckPrs.CheckMode.Equal));
                        // The description and the wrong-info template hold the Chinese text shown
                        // to the candidate. The template is used when the point fails.
                        sp.setDescription("Excel.xlsx中，“统计分析”工作表中应插入一个组合图表");
                        sp.setSolution(" ");
                        // The totals set on the fourteen points are 10, 5, 5, 5, 5, 10, 10, 10,
                        // 10, 8, 5, 5, 5 and 7, which add up to 100.
                        sp.setTotalScore(10);
                        sp.setWrongInfoTemplet("当前未插入一个组合图表");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // These three steps run only after every setter has been called.
                        // getResult, getUserScore and getWrongInfo are read from the fully
                        // configured ScorePoint.
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        // Unlike the other points, this message adds an exclamation mark and wraps
                        // the exception text in parentheses.
                        wrongInfo.Add("评分点1.1.1异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 1.1.2, worth 5. It locates the chart and counts groups exactly as
                        // 1.1.1 does, then records the bar grouping of the group that carries the
                        // "女性人数" series.
                        ScorePoint sp = new ScorePoint("1.1.2",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    // This chart lookup is repeated verbatim in every point except
                                    // 1.2.1, which keeps the ChartPart instead, and 1.5, which
                                    // does no lookup. A change to where the chart is searched
                                    // therefore has to be made in each copy.
                                    string chartsheetId = "";
                                    if (doc.WorkbookPart.Workbook != null
                                        && doc.WorkbookPart.Workbook.Sheets != null)
                                    {
                                        Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                                        if (sheets != null && sheets.HasChildren)
                                        {
                                            Sheet sheet = sheets.Elements<Sheet>().Where(
                                                sht => sht.Name.ToString() == "分析图表").FirstOrDefault();
                                            if (sheet != null)
                                                chartsheetId = sheet.Id.ToString();
                                        }
                                    }

                                    Ch.Chart chart = null;
                                    if (chartsheetId.Length > 0)
                                    {
                                        OpenXmlPart part = doc.WorkbookPart.GetPartById(chartsheetId);
                                        if (part.GetType().ToString().EndsWith("ChartsheetPart"))
                                        {
                                            ChartsheetPart chartsheetPart = (ChartsheetPart)part;
                                            if (chartsheetPart != null && chartsheetPart.DrawingsPart != null
                                            && chartsheetPart.DrawingsPart.ChartParts.Any())
                                            {
                                                ChartPart chartPart = chartsheetPart.DrawingsPart.ChartParts.First();
                                                if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                    chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "统计分析");
                                        if (worksheetPart != null && worksheetPart.DrawingsPart != null
                                           && worksheetPart.DrawingsPart.ChartParts.Any())
                                        {
                                            ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.First();
                                            if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                        }
                                    }

                                    if (chart != null)
                                    {
                                        // Same group count as in 1.1.1. It decides below whether
                                        // the chart is a combination chart at all.
                                        int pa = 0;
                                        Ch.PlotArea plot = chart.Descendants<Ch.PlotArea>().First();
                                        if (plot.Elements<Ch.BarChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.BarChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.LineChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.LineChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.ScatterChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.ScatterChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.PieChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.PieChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.Pie3DChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.Pie3DChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.OfPieChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.OfPieChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.BubbleChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.BubbleChart>())
                                            {
                                                pa++;
                                            }
                                        }

                                        // When the chart holds one group or fewer, nothing is
                                        // recorded. A plain stacked column chart therefore leaves
                                        // values empty, even though its grouping is stacked.
                                        if (pa > 1)
                                        {
                                            // InnerText concatenates all text under the group,
                                            // including cached series names and the text of
                                            // formula references. The first bar group whose text
                                            // contains "女性人数" anywhere is taken.
                                            Ch.BarChart chart1 = chart?.PlotArea?.Elements<Ch.BarChart>().Where(
                                                (b) => b.InnerText.ToString().Contains("女性人数")).FirstOrDefault();
                                            if (chart1 != null)
                                            {
                                                // Reads the c:grouping value of the whole bar group,
                                                // such as stacked or clustered. If "女性人数" and "男性人数"
                                                // share one bar group, points 1.1.2 and 1.1.3 read
                                                // the same value.
                                                string bgv = chart1.BarGrouping?.Val?.ToString();
                                                // When the matched group has no grouping element,
                                                // bgv is null and the key is still added, just with
                                                // an empty value.
                                                values.Add("grouping", bgv);
                                            }
                                        }
                                    }
                                },
                                CheckPrs.CheckMode.Equal));
                        // Worth 5. The wrong-info template is set after the marking mode here,
                        // while 1.1.1 sets it before. The shown code does not depend on that
                        // order.
                        sp.setDescription("Excel.xlsx中，组合图表内“女性人数”数据系列的图表类型应设置为“堆积柱形图”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“女性人数”数据系列的图表类型未设置为“堆积柱形图”");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        // The exception text is appended directly after "异常", with no separator.
                        wrongInfo.Add("评分点1.1.2异常" + ex.Message);
                    }

                    try
                    {
                        // Point 1.1.3, worth 5. It mirrors 1.1.2 step for step but looks for the
                        // bar group that contains "男性人数".
                        ScorePoint sp = new ScorePoint("1.1.3",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    string chartsheetId = "";
                                    if (doc.WorkbookPart.Workbook != null
                                        && doc.WorkbookPart.Workbook.Sheets != null)
                                    {
                                        Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                                        if (sheets != null && sheets.HasChildren)
                                        {
                                            Sheet sheet = sheets.Elements<Sheet>().Where(
                                                sht => sht.Name.ToString() == "分析图表").FirstOrDefault();
                                            if (sheet != null)
                                                chartsheetId = sheet.Id.ToString();
                                        }
                                    }

                                    Ch.Chart chart = null;
                                    if (chartsheetId.Length > 0)
                                    {
                                        OpenXmlPart part = doc.WorkbookPart.GetPartById(chartsheetId);
                                        if (part.GetType().ToString().EndsWith("ChartsheetPart"))
                                        {
                                            ChartsheetPart chartsheetPart = (ChartsheetPart)part;
                                            if (chartsheetPart != null && chartsheetPart.DrawingsPart != null
                                            && chartsheetPart.DrawingsPart.ChartParts.Any())
                                            {
                                                ChartPart chartPart = chartsheetPart.DrawingsPart.ChartParts.First();
                                                if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                    chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "统计分析");
                                        if (worksheetPart != null && worksheetPart.DrawingsPart != null
                                           && worksheetPart.DrawingsPart.ChartParts.Any())
                                        {
                                            ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.First();
                                            if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                        }
                                    }

                                    if (chart != null)
                                    {
                                        // Group count as in 1.1.1. Only the result "more than one
                                        // group" is used below.
                                        int pa = 0;
                                        Ch.PlotArea plot = chart.Descendants<Ch.PlotArea>().First();
                                        if (plot.Elements<Ch.BarChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.BarChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.LineChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.LineChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.ScatterChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.ScatterChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.PieChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.PieChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.Pie3DChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.Pie3DChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.OfPieChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.OfPieChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.BubbleChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.BubbleChart>())
                                            {
                                                pa++;
                                            }
                                        }

                                        if (pa > 1)
                                        {
                                            // Matching is by substring of the group's whole text,
                                            // so a bar group that contains this series alongside
                                            // others still matches.
                                            Ch.BarChart chart1 = chart?.PlotArea?.Elements<Ch.BarChart>().Where(
                                                (b) => b.InnerText.ToString().Contains("男性人数")).FirstOrDefault();
                                            if (chart1 != null)
                                            {
                                                // Records the grouping of the matched bar group
                                                // under the same key "grouping" that 1.1.2 uses.
                                                // Each point fills its own JObject.
                                                string bgv = chart1.BarGrouping?.Val?.ToString();
                                                values.Add("grouping", bgv);
                                            }
                                        }
                                    }
                                },
                                CheckPrs.CheckMode.Equal));
                        sp.setDescription("Excel.xlsx中，组合图表内“男性人数”数据系列的图表类型应设置为“堆积柱形图”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“男性人数”数据系列的图表类型未设置为“堆积柱形图”");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        // Exception message for point 1.1.3, in the same format as 1.1.2.
                        wrongInfo.Add("评分点1.1.3异常" + ex.Message);
                    }
                    try
                    {
                        // Point 1.1.4, worth 5. It records the grouping of the line group that
                        // carries the "其中：女性所占比例" series, once the chart is known to be a
                        // combination.
                        ScorePoint sp = new ScorePoint("1.1.4",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    string chartsheetId = "";
                                    if (doc.WorkbookPart.Workbook != null
                                        && doc.WorkbookPart.Workbook.Sheets != null)
                                    {
                                        Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                                        if (sheets != null && sheets.HasChildren)
                                        {
                                            Sheet sheet = sheets.Elements<Sheet>().Where(
                                                sht => sht.Name.ToString() == "分析图表").FirstOrDefault();
                                            if (sheet != null)
                                                chartsheetId = sheet.Id.ToString();
                                        }
                                    }

                                    Ch.Chart chart = null;
                                    if (chartsheetId.Length > 0)
                                    {
                                        OpenXmlPart part = doc.WorkbookPart.GetPartById(chartsheetId);
                                        if (part.GetType().ToString().EndsWith("ChartsheetPart"))
                                        {
                                            ChartsheetPart chartsheetPart = (ChartsheetPart)part;
                                            if (chartsheetPart != null && chartsheetPart.DrawingsPart != null
                                            && chartsheetPart.DrawingsPart.ChartParts.Any())
                                            {
                                                ChartPart chartPart = chartsheetPart.DrawingsPart.ChartParts.First();
                                                if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                    chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "统计分析");
                                        if (worksheetPart != null && worksheetPart.DrawingsPart != null
                                           && worksheetPart.DrawingsPart.ChartParts.Any())
                                        {
                                            ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.First();
                                            if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                        }
                                    }

                                    if (chart != null)
                                    {
                                        // Same group count as in 1.1.1. It gates the line-group
                                        // lookup below.
                                        int pa = 0;
                                        Ch.PlotArea plot = chart.Descendants<Ch.PlotArea>().First();
                                        if (plot.Elements<Ch.BarChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.BarChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.LineChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.LineChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.ScatterChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.ScatterChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.PieChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.PieChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.Pie3DChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.Pie3DChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.OfPieChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.OfPieChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.BubbleChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.BubbleChart>())
                                            {
                                                pa++;
                                            }
                                        }

                                        if (pa > 1)
                                        {
                                            // Searches line groups only. If that series was left
                                            // in a bar group, no line group contains its name, so
                                            // no "grouping" key is recorded.
                                            Ch.LineChart chart1 = chart?.PlotArea?.Elements<Ch.LineChart>().Where(
                                                (l) => l.InnerText.ToString().Contains("其中：女性所占比例")).FirstOrDefault();
                                            if (chart1 != null)
                                            {
                                                // Records the line group's c:grouping value, which
                                                // distinguishes standard, stacked and
                                                // percent-stacked lines. Whether markers are shown
                                                // is not read here. Marker settings are read by
                                                // point 1.2.2.
                                                string gv = chart1.Grouping?.Val?.ToString();
                                                values.Add("grouping", gv);
                                            }
                                        }
                                    }
                                },
                                CheckPrs.CheckMode.Equal));
                        sp.setDescription("Excel.xlsx中，组合图表内“其中：女性所占比例”数据系列的图表类型应设置为“带数据标记的折线图”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“其中：女性所占比例”数据系列的图表类型未设置为“带数据标记的折线图”");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        // Exception message for point 1.1.4.
                        wrongInfo.Add("评分点1.1.4异常" + ex.Message);
                    }
                    try
                    {
                        // Point 1.1.5, worth 5. It tests whether the "其中：女性所占比例" line group is
                        // plotted against the right-hand value axis, recording "postion" = true
                        // only when it is.
                        ScorePoint sp = new ScorePoint("1.1.5",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    string chartsheetId = "";
                                    if (doc.WorkbookPart.Workbook != null
                                        && doc.WorkbookPart.Workbook.Sheets != null)
                                    {
                                        Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                                        if (sheets != null && sheets.HasChildren)
                                        {
                                            Sheet sheet = sheets.Elements<Sheet>().Where(
                                                sht => sht.Name.ToString() == "分析图表").FirstOrDefault();
                                            if (sheet != null)
                                                chartsheetId = sheet.Id.ToString();
                                        }
                                    }

                                    Ch.Chart chart = null;
                                    if (chartsheetId.Length > 0)
                                    {
                                        OpenXmlPart part = doc.WorkbookPart.GetPartById(chartsheetId);
                                        if (part.GetType().ToString().EndsWith("ChartsheetPart"))
                                        {
                                            ChartsheetPart chartsheetPart = (ChartsheetPart)part;
                                            if (chartsheetPart != null && chartsheetPart.DrawingsPart != null
                                            && chartsheetPart.DrawingsPart.ChartParts.Any())
                                            {
                                                ChartPart chartPart = chartsheetPart.DrawingsPart.ChartParts.First();
                                                if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                    chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "统计分析");
                                        if (worksheetPart != null && worksheetPart.DrawingsPart != null
                                           && worksheetPart.DrawingsPart.ChartParts.Any())
                                        {
                                            ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.First();
                                            if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                        }
                                    }

                                    if (chart != null)
                                    {
                                        // Group count as in 1.1.1. A chart with a single group
                                        // cannot have the line on a secondary axis, so such a
                                        // chart records nothing.
                                        int pa = 0;
                                        Ch.PlotArea plot = chart.Descendants<Ch.PlotArea>().First();
                                        if (plot.Elements<Ch.BarChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.BarChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.LineChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.LineChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.ScatterChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.ScatterChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.PieChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.PieChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.Pie3DChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.Pie3DChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.OfPieChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.OfPieChart>())
                                            {
                                                pa++;
                                            }
                                        }
                                        if (plot.Elements<Ch.BubbleChart>().Any())
                                        {
                                            foreach (var b in plot.Elements<Ch.BubbleChart>())
                                            {
                                                pa++;
                                            }
                                        }

                                        if (pa > 1)
                                        {
                                            // Both ids start empty. They stay empty when their
                                            // element is missing, and the comparison below never
                                            // treats two empty values as a match.
                                            string primAxis = "";
                                            string secAxis = "";
                                            // axPos "r" marks the right-hand value axis, which is
                                            // where the secondary axis is drawn. A value axis
                                            // without an axPos element throws here, and the catch
                                            // block reports it.
                                            Ch.ValueAxis valaxis = chart.PlotArea?.Elements<Ch.ValueAxis>().Where(
                                                    (v) => v.AxisPosition.Val.ToString() == "r").FirstOrDefault();
                                            if (valaxis != null)
                                            {
                                                secAxis = valaxis.AxisId?.Val?.ToString();
                                            }

                                            Ch.LineChart chart1 = chart.PlotArea?.Elements<Ch.LineChart>().Where(
                                                (l) => l.InnerText.ToString().Contains("其中：女性所占比例")).FirstOrDefault();
                                            if (chart1 != null)
                                            {
                                                // A chart group lists its axis ids in c:axId
                                                // elements, the category axis first and the value
                                                // axis last. LastOrDefault therefore picks the value
                                                // axis that the line group plots against.
                                                primAxis = chart1.Elements<Ch.AxisId>().LastOrDefault()?.Val?.ToString();
                                            }

                                            // Example: right axis id 200 and line group axis ids
                                            // 100 and 200 give primAxis = secAxis = "200", so the
                                            // key is added. If the line stays on the primary axis,
                                            // its last id is the left axis and no key is recorded.
                                            // The key is spelled "postion".
                                            if (!string.IsNullOrEmpty(primAxis) && primAxis == secAxis)
                                                values.Add("postion", true);
                                        }
                                    }
                                },
                                CheckPrs.CheckMode.Equal));
                        sp.setDescription("Excel.xlsx中，组合图表内“其中：女性所占比例”数据系列的图表类型设置，应勾选“次坐标轴”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“其中：女性所占比例”数据系列未绘制于“次坐标轴”上");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        // Exception message for point 1.1.5.
                        wrongInfo.Add("评分点1.1.5异常" + ex.Message);
                    }
                    try
                    {
                        // Point 1.1.6, worth 10. It records the formula behind the chart title,
                        // which exists only when the title is linked to a cell rather than typed
                        // in.
                        ScorePoint sp = new ScorePoint("1.1.6",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    string chartsheetId = "";
                                    if (doc.WorkbookPart.Workbook != null
                                        && doc.WorkbookPart.Workbook.Sheets != null)
                                    {
                                        Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                                        if (sheets != null && sheets.HasChildren)
                                        {
                                            Sheet sheet = sheets.Elements<Sheet>().Where(
                                                sht => sht.Name.ToString() == "分析图表").FirstOrDefault();
                                            if (sheet != null)
                                                chartsheetId = sheet.Id.ToString();
                                        }
                                    }

                                    Ch.Chart chart = null;
                                    if (chartsheetId.Length > 0)
                                    {
                                        OpenXmlPart part = doc.WorkbookPart.GetPartById(chartsheetId);
                                        if (part.GetType().ToString().EndsWith("ChartsheetPart"))
                                        {
                                            ChartsheetPart chartsheetPart = (ChartsheetPart)part;
                                            if (chartsheetPart != null && chartsheetPart.DrawingsPart != null
                                            && chartsheetPart.DrawingsPart.ChartParts.Any())
                                            {
                                                ChartPart chartPart = chartsheetPart.DrawingsPart.ChartParts.First();
                                                if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                    chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "统计分析");
                                        if (worksheetPart != null && worksheetPart.DrawingsPart != null
                                           && worksheetPart.DrawingsPart.ChartParts.Any())
                                        {
                                            ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.First();
                                            if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                        }
                                    }

                                    // A typed title has no c:f element, so it records nothing. The
                                    // whole title subtree is searched, so the first formula found
                                    // anywhere under the title is used.
                                    if (chart != null && chart.Title != null
                                        && chart.Title.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Formula>().Any())
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.Formula formula = chart.Title.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Formula>().First();
                                        // The key is the formula element's local name, "f". The
                                        // value is the reference text, such as a sheet-qualified
                                        // cell address, so two workbooks agree only when their
                                        // titles point to the same written reference.
                                        values.Add(formula.LocalName, formula.InnerText);
                                    }
                                },
                                CheckPrs.CheckMode.Equal));
                        sp.setDescription("Excel.xlsx中，图表标题与数据上方第1行中的标题内容应一致，并可同步变化");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图表的标题未设置为与数据上方第1行中的标题内容一致，并可同步变化");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        // Exception message for point 1.1.6.
                        wrongInfo.Add("评分点1.1.6异常" + ex.Message);
                    }
                    try
                    {
                        // Point 1.2.1, worth 10. Unlike the other points, it keeps the ChartPart
                        // itself, because the chart style lives in a separate part related to the
                        // chart part, not inside the chart XML.
                        ScorePoint sp = new ScorePoint("1.2.1",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    string chartsheetId = "";
                                    if (doc.WorkbookPart.Workbook != null
                                        && doc.WorkbookPart.Workbook.Sheets != null)
                                    {
                                        Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                                        if (sheets != null && sheets.HasChildren)
                                        {
                                            Sheet sheet = sheets.Elements<Sheet>().Where(
                                                sht => sht.Name.ToString() == "分析图表").FirstOrDefault();
                                            if (sheet != null)
                                                chartsheetId = sheet.Id.ToString();
                                        }
                                    }

                                    // It stays null when neither the "分析图表" chartsheet nor the
                                    // "统计分析" worksheet has a chart part.
                                    ChartPart chartPart = null;
                                    if (chartsheetId.Length > 0)
                                    {
                                        OpenXmlPart part = doc.WorkbookPart.GetPartById(chartsheetId);
                                        if (part.GetType().ToString().EndsWith("ChartsheetPart"))
                                        {
                                            ChartsheetPart chartsheetPart = (ChartsheetPart)part;
                                            if (chartsheetPart != null && chartsheetPart.DrawingsPart != null
                                            && chartsheetPart.DrawingsPart.ChartParts.Any())
                                            {
                                                // The chart part is taken whether or not its
                                                // ChartSpace holds a c:chart element, because only
                                                // its style part is inspected.
                                                chartPart = chartsheetPart.DrawingsPart.ChartParts.First();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "统计分析");
                                        if (worksheetPart != null && worksheetPart.DrawingsPart != null
                                           && worksheetPart.DrawingsPart.ChartParts.Any())
                                        {
                                            chartPart = worksheetPart.DrawingsPart.ChartParts.First();
                                        }
                                    }

                                    // A chart part without a chart style part records nothing.
                                    // Only the first style part is read.
                                    if (chartPart != null && chartPart.ChartStyleParts.Any())
                                    {
                                        var cs = chartPart.ChartStyleParts.First().ChartStyle;
                                        // Any style id other than 201 records "chartStyle_id" =
                                        // true, the element's local name plus "_id". An id of 201,
                                        // or no id at all, leaves values empty.
                                        if (cs.Id != null && cs.Id.ToString() != "201")
                                        {
                                            values.Add(cs.LocalName + "_id", true);
                                        }
                                    }
                                },
                                CheckPrs.CheckMode.Equal));
                        sp.setDescription("Excel.xlsx中，适当改变图表样式");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图表样式未改变");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        // Exception message for point 1.2.1.
                        wrongInfo.Add("评分点1.2.1异常" + ex.Message);
                    }
                    try
                    {
                        // Point 1.2.2, worth 10. It records the marker symbol and marker size of a
                        // line series.
                        ScorePoint sp = new ScorePoint("1.2.2",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    string chartsheetId = "";
                                    if (doc.WorkbookPart.Workbook != null
                                        && doc.WorkbookPart.Workbook.Sheets != null)
                                    {
                                        Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                                        if (sheets != null && sheets.HasChildren)
                                        {
                                            Sheet sheet = sheets.Elements<Sheet>().Where(
                                                sht => sht.Name.ToString() == "分析图表").FirstOrDefault();
                                            if (sheet != null)
                                                chartsheetId = sheet.Id.ToString();
                                        }
                                    }

                                    Ch.Chart chart = null;
                                    if (chartsheetId.Length > 0)
                                    {
                                        OpenXmlPart part = doc.WorkbookPart.GetPartById(chartsheetId);
                                        if (part.GetType().ToString().EndsWith("ChartsheetPart"))
                                        {
                                            ChartsheetPart chartsheetPart = (ChartsheetPart)part;
                                            if (chartsheetPart != null && chartsheetPart.DrawingsPart != null
                                            && chartsheetPart.DrawingsPart.ChartParts.Any())
                                            {
                                                ChartPart chartPart = chartsheetPart.DrawingsPart.ChartParts.First();
                                                if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                    chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "统计分析");
                                        if (worksheetPart != null && worksheetPart.DrawingsPart != null
                                           && worksheetPart.DrawingsPart.ChartParts.Any())
                                        {
                                            ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.First();
                                            if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                        }
                                    }

                                    // Descendants finds line groups at any depth under the chart,
                                    // not only directly under the plot area as in the group count.
                                    if (chart != null && chart.Descendants<Ch.LineChart>().Any())
                                    {
                                        foreach (Ch.LineChart chart1 in chart.Descendants<Ch.LineChart>())
                                        {
                                            if (chart1.Elements<Ch.LineChartSeries>().Any())
                                            {
                                                foreach (var chart2 in chart1.Elements<Ch.LineChartSeries>())
                                                {
                                                    // The indexer assignment lets later series overwrite
                                                    // earlier ones within the same group. The keys are
                                                    // the element local names, "symbol" and "size".
                                                    // Example: series one has diamond and size 10,
                                                    // series two has circle and size 5, so the recorded
                                                    // values are circle and 5.
                                                    if (chart2.Marker != null)
                                                    {
                                                        if (chart2.Marker.Symbol != null)
                                                            values[chart2.Marker.Symbol.LocalName] = chart2.Marker.Symbol.Val.ToString();
                                                        if (chart2.Marker.Size != null)
                                                            values[chart2.Marker.Size.LocalName] = chart2.Marker.Size.Val.ToString();
                                                    }
                                                }
                                            }

                                            // Stops after the first line group that filled any
                                            // key, so markers in later line groups are never read.
                                            // A group whose series have no markers does not stop
                                            // the loop.
                                            if (values.HasValues)
                                                break;
                                        }
                                    }
                                },
                                CheckPrs.CheckMode.Equal));
                        sp.setDescription("Excel.xlsx中，“带数据标记的折线图”的数据标记应为内置“菱形”，大小为“10”");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图表中折线图的数据标记未设置为“菱形”，大小为“10”");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        // Exception message for point 1.2.2.
                        wrongInfo.Add("评分点1.2.2异常" + ex.Message);
                    }
                    try
                    {
                        // Point 1.3, worth 10. It records the legend position.
                        ScorePoint sp = new ScorePoint("1.3",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    string chartsheetId = "";
                                    if (doc.WorkbookPart.Workbook != null
                                        && doc.WorkbookPart.Workbook.Sheets != null)
                                    {
                                        Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                                        if (sheets != null && sheets.HasChildren)
                                        {
                                            Sheet sheet = sheets.Elements<Sheet>().Where(
                                                sht => sht.Name.ToString() == "分析图表").FirstOrDefault();
                                            if (sheet != null)
                                                chartsheetId = sheet.Id.ToString();
                                        }
                                    }

                                    Ch.Chart chart = null;
                                    if (chartsheetId.Length > 0)
                                    {
                                        OpenXmlPart part = doc.WorkbookPart.GetPartById(chartsheetId);
                                        if (part.GetType().ToString().EndsWith("ChartsheetPart"))
                                        {
                                            ChartsheetPart chartsheetPart = (ChartsheetPart)part;
                                            if (chartsheetPart != null && chartsheetPart.DrawingsPart != null
                                            && chartsheetPart.DrawingsPart.ChartParts.Any())
                                            {
                                                ChartPart chartPart = chartsheetPart.DrawingsPart.ChartParts.First();
                                                if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                    chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "统计分析");
                                        if (worksheetPart != null && worksheetPart.DrawingsPart != null
                                           && worksheetPart.DrawingsPart.ChartParts.Any())
                                        {
                                            ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.First();
                                            if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                        }
                                    }

                                    if (chart != null)
                                    {
                                        // Chart.Legend returns the chart's legend child, or null
                                        // when the legend is deleted. The null-conditional check
                                        // on the next line covers both that case and a legend with
                                        // no position element.
                                        Ch.Legend chart1 = chart.Legend;
                                        if (chart1?.LegendPosition != null)
                                        {
                                            // The key is "legendPos" and the value is the OOXML
                                            // code, for example t for top, b for bottom or r for
                                            // right.
                                            values.Add(chart1.LegendPosition.LocalName, chart1.LegendPosition.Val.ToString());
                                        }
                                    }
                                },
                                CheckPrs.CheckMode.Equal));
                        sp.setDescription("Excel.xlsx中，图例的位置应位于图表“顶部”");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图表图例的位置未设置为“顶部”");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        // Exception message for point 1.3.
                        wrongInfo.Add("评分点1.3异常" + ex.Message);
                    }
                    try
                    {
                        // Point 1.4.1, worth 8. It records the scaling settings and major unit of
                        // the left value axis, so that minimum, maximum and unit can be compared.
                        ScorePoint sp = new ScorePoint("1.4.1",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    string chartsheetId = "";
                                    if (doc.WorkbookPart.Workbook != null
                                        && doc.WorkbookPart.Workbook.Sheets != null)
                                    {
                                        Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                                        if (sheets != null && sheets.HasChildren)
                                        {
                                            Sheet sheet = sheets.Elements<Sheet>().Where(
                                                sht => sht.Name.ToString() == "分析图表").FirstOrDefault();
                                            if (sheet != null)
                                                chartsheetId = sheet.Id.ToString();
                                        }
                                    }

                                    Ch.Chart chart = null;
                                    if (chartsheetId.Length > 0)
                                    {
                                        OpenXmlPart part = doc.WorkbookPart.GetPartById(chartsheetId);
                                        if (part.GetType().ToString().EndsWith("ChartsheetPart"))
                                        {
                                            ChartsheetPart chartsheetPart = (ChartsheetPart)part;
                                            if (chartsheetPart != null && chartsheetPart.DrawingsPart != null
                                            && chartsheetPart.DrawingsPart.ChartParts.Any())
                                            {
                                                ChartPart chartPart = chartsheetPart.DrawingsPart.ChartParts.First();
                                                if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                    chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "统计分析");
                                        if (worksheetPart != null && worksheetPart.DrawingsPart != null
                                           && worksheetPart.DrawingsPart.ChartParts.Any())
                                        {
                                            ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.First();
                                            if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                        }
                                    }

                                    if (chart != null)
                                    {
                                        // Picks the first value axis whose position is "l". Any
                                        // value axis without an axPos element makes the predicate
                                        // throw, and the catch block reports it.
                                        Ch.ValueAxis chart1 = chart.Descendants<Ch.ValueAxis>().Where(
                                            (VA) => VA.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                        if (chart1 != null)
                                        {
                                            if (chart1.Scaling != null)
                                            {
                                                // Every attribute of every scaling child becomes a
                                                // key named element_attribute. Example: a c:max
                                                // element with val 330 gives "max_val" = "330", and
                                                // the orientation element gives "orientation_val".
                                                // Unset limits have no element and so no key.
                                                foreach (OpenXmlElement ele in chart1.Scaling)
                                                {
                                                    if (ele.HasAttributes)
                                                    {
                                                        foreach (OpenXmlAttribute atb in
                                                            ele.GetAttributes())
                                                        {
                                                            values[ele.LocalName + "_" + atb.LocalName] = atb.Value.ToString();
                                                        }
                                                    }
                                                }
                                            }

                                            // The key "majorUnit " ends with a space. Anything
                                            // matching against it must use exactly that spelling.
                                            if (chart1.Elements<Ch.MajorUnit>().Any())
                                            {
                                                string majorUnit = chart1.Elements<Ch.MajorUnit>().FirstOrDefault().Val?.ToString();
                                                values.Add("majorUnit ", majorUnit);
                                            }

                                            // The JObject indexer yields null for a missing key,
                                            // so an axis with no explicit minimum is recorded as
                                            // "0". An automatic minimum and a typed 0 therefore
                                            // produce the same values.
                                            if (values["min_val"] == null)
                                                values["min_val"] = "0";
                                        }
                                    }
                                },
                                CheckPrs.CheckMode.Equal));
                        sp.setDescription("Excel.xlsx中，图表左侧主要纵坐标轴的刻度“最小值”应为0，“最大值”为330，“单位”为30");
                        sp.setSolution("");
                        sp.setTotalScore(8);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图表左侧主要纵坐标轴的刻度未设置“最小值”为0、“最大值”为330、“单位”为30");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        // Exception message for point 1.4.1.
                        wrongInfo.Add("评分点1.4.1异常" + ex.Message);
                    }
                    try
                    {
                        // Point 1.4.2, worth 5. It records the major tick mark type of the left
                        // value axis.
                        ScorePoint sp = new ScorePoint("1.4.2",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    string chartsheetId = "";
                                    if (doc.WorkbookPart.Workbook != null
                                        && doc.WorkbookPart.Workbook.Sheets != null)
                                    {
                                        Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                                        if (sheets != null && sheets.HasChildren)
                                        {
                                            Sheet sheet = sheets.Elements<Sheet>().Where(
                                                sht => sht.Name.ToString() == "分析图表").FirstOrDefault();
                                            if (sheet != null)
                                                chartsheetId = sheet.Id.ToString();
                                        }
                                    }

                                    Ch.Chart chart = null;
                                    if (chartsheetId.Length > 0)
                                    {
                                        OpenXmlPart part = doc.WorkbookPart.GetPartById(chartsheetId);
                                        if (part.GetType().ToString().EndsWith("ChartsheetPart"))
                                        {
                                            ChartsheetPart chartsheetPart = (ChartsheetPart)part;
                                            if (chartsheetPart != null && chartsheetPart.DrawingsPart != null
                                            && chartsheetPart.DrawingsPart.ChartParts.Any())
                                            {
                                                ChartPart chartPart = chartsheetPart.DrawingsPart.ChartParts.First();
                                                if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                    chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "统计分析");
                                        if (worksheetPart != null && worksheetPart.DrawingsPart != null
                                           && worksheetPart.DrawingsPart.ChartParts.Any())
                                        {
                                            ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.First();
                                            if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                        }
                                    }

                                    if (chart != null)
                                    {
                                        // Same left-axis selection as 1.4.1. A chart without a
                                        // left value axis records nothing.
                                        Ch.ValueAxis chart1 = chart.Descendants<Ch.ValueAxis>().Where(
                                            (VA) => VA.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                        // A missing majorTickMark element records nothing.
                                        // Otherwise the key is "majorTickMark" and the value is
                                        // the OOXML code, such as out, in, cross or none.
                                        if (chart1?.MajorTickMark != null)
                                        {
                                            values.Add(chart1.MajorTickMark.LocalName, 
                                                ((Ch.TickMarkType)chart1.MajorTickMark).Val.ToString());
                                        }
                                    }
                                },
                                CheckPrs.CheckMode.Equal));
                        sp.setDescription("Excel.xlsx中，图表左侧主要纵坐标轴的“主刻度线类型”应设置为外部");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图表左侧主要纵坐标轴的“主刻度线类型”未设置为外部");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        // Exception message for point 1.4.2.
                        wrongInfo.Add("评分点1.4.2异常" + ex.Message);
                    }
                    try
                    {
                        // Point 1.4.3, worth 5. It records the major tick mark type of the bottom
                        // category axis.
                        ScorePoint sp = new ScorePoint("1.4.3",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    string chartsheetId = "";
                                    if (doc.WorkbookPart.Workbook != null
                                        && doc.WorkbookPart.Workbook.Sheets != null)
                                    {
                                        Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                                        if (sheets != null && sheets.HasChildren)
                                        {
                                            Sheet sheet = sheets.Elements<Sheet>().Where(
                                                sht => sht.Name.ToString() == "分析图表").FirstOrDefault();
                                            if (sheet != null)
                                                chartsheetId = sheet.Id.ToString();
                                        }
                                    }

                                    Ch.Chart chart = null;
                                    if (chartsheetId.Length > 0)
                                    {
                                        OpenXmlPart part = doc.WorkbookPart.GetPartById(chartsheetId);
                                        if (part.GetType().ToString().EndsWith("ChartsheetPart"))
                                        {
                                            ChartsheetPart chartsheetPart = (ChartsheetPart)part;
                                            if (chartsheetPart != null && chartsheetPart.DrawingsPart != null
                                            && chartsheetPart.DrawingsPart.ChartParts.Any())
                                            {
                                                ChartPart chartPart = chartsheetPart.DrawingsPart.ChartParts.First();
                                                if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                    chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "统计分析");
                                        if (worksheetPart != null && worksheetPart.DrawingsPart != null
                                           && worksheetPart.DrawingsPart.ChartParts.Any())
                                        {
                                            ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.First();
                                            if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                        }
                                    }

                                    if (chart != null)
                                    {
                                        // Only c:catAx elements are searched. A horizontal axis
                                        // stored as a date axis, or one not positioned at "b", is
                                        // not found, and nothing is recorded.
                                        Ch.CategoryAxis chart1 = chart.Descendants<Ch.CategoryAxis>().Where(
                                            (VA) => VA.AxisPosition.Val.ToString() == "b").FirstOrDefault();
                                        if (chart1?.MajorTickMark != null)
                                        {
                                            // Uses the same key and value form as 1.4.2, but each
                                            // point fills its own JObject, so the keys do not
                                            // collide.
                                            values.Add(chart1.MajorTickMark.LocalName, 
                                                ((Ch.TickMarkType)chart1.MajorTickMark).Val.ToString());
                                        }
                                    }
                                },
                                CheckPrs.CheckMode.Equal));
                        sp.setDescription("Excel.xlsx中，图表主要横坐标轴的“主刻度线类型”应设置为外部");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图表主要横坐标轴的“主刻度线类型”未设置为外部");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        // Exception message for point 1.4.3.
                        wrongInfo.Add("评分点1.4.3异常" + ex.Message);
                    }
                    try
                    {
                        // Point 1.4.4, worth 5. It records the major tick mark type of the
                        // right-hand value axis.
                        ScorePoint sp = new ScorePoint("1.4.4",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    string chartsheetId = "";
                                    if (doc.WorkbookPart.Workbook != null
                                        && doc.WorkbookPart.Workbook.Sheets != null)
                                    {
                                        Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                                        if (sheets != null && sheets.HasChildren)
                                        {
                                            Sheet sheet = sheets.Elements<Sheet>().Where(
                                                sht => sht.Name.ToString() == "分析图表").FirstOrDefault();
                                            if (sheet != null)
                                                chartsheetId = sheet.Id.ToString();
                                        }
                                    }

                                    Ch.Chart chart = null;
                                    if (chartsheetId.Length > 0)
                                    {
                                        OpenXmlPart part = doc.WorkbookPart.GetPartById(chartsheetId);
                                        if (part.GetType().ToString().EndsWith("ChartsheetPart"))
                                        {
                                            ChartsheetPart chartsheetPart = (ChartsheetPart)part;
                                            if (chartsheetPart != null && chartsheetPart.DrawingsPart != null
                                            && chartsheetPart.DrawingsPart.ChartParts.Any())
                                            {
                                                ChartPart chartPart = chartsheetPart.DrawingsPart.ChartParts.First();
                                                if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                    chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "统计分析");
                                        if (worksheetPart != null && worksheetPart.DrawingsPart != null
                                           && worksheetPart.DrawingsPart.ChartParts.Any())
                                        {
                                            ChartPart chartPart = worksheetPart.DrawingsPart.ChartParts.First();
                                            if (chartPart.ChartSpace.Elements<Ch.Chart>().Any())
                                                chart = chartPart.ChartSpace.Elements<Ch.Chart>().First();
                                        }
                                    }

                                    if (chart != null)
                                    {
                                        // The right value axis exists only when some series is
                                        // plotted on a secondary axis. Without one, this point
                                        // records nothing.
                                        Ch.ValueAxis chart1 = chart.Descendants<Ch.ValueAxis>().Where(
                                            (VA) => VA.AxisPosition.Val.ToString() == "r").FirstOrDefault();
                                        if (chart1?.MajorTickMark != null)
                                        {
                                            values.Add(chart1.MajorTickMark.LocalName,
                                                ((Ch.TickMarkType)chart1.MajorTickMark).Val.ToString());
                                        }
                                    }
                                },
                                CheckPrs.CheckMode.Equal));
                        sp.setDescription("Excel.xlsx中，图表右侧次要纵坐标轴的“主刻度线类型”应设置为外部");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图表右侧次要纵坐标轴的“主刻度线类型”未设置为外部");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        // Exception message for point 1.4.4.
                        wrongInfo.Add("评分点1.4.4异常" + ex.Message);
                    }
                    try
                    {
                        // Point 1.5, worth 7. It checks only the sheet structure, not the chart's
                        // content: a sheet named "分析图表" has to exist and be backed by a chartsheet
                        // part.
                        ScorePoint sp = new ScorePoint("1.5",
                            CheckPrs.CheckCustomProperties(
                                ref user_doc, ref answer_doc,
                                (ref SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    if (doc.WorkbookPart.Workbook != null
                                        && doc.WorkbookPart.Workbook.Sheets != null)
                                    {
                                        Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                                        if (sheets != null && sheets.HasChildren)
                                        {
                                            Sheet sheet = sheets.Elements<Sheet>().Where(
                                                sht => sht.Name.ToString() == "分析图表").FirstOrDefault();
                                            // The name alone is not enough. An ordinary worksheet
                                            // named "分析图表" fails the type-name test and records
                                            // nothing, because moving a chart to a new sheet
                                            // produces a chartsheet.
                                            if (sheet != null && doc.WorkbookPart.GetPartById(
                                                sheet.Id.ToString()).GetType().ToString().EndsWith("ChartsheetPart"))
                                            {
                                                // The key is the Sheet element's local name,
                                                // "sheet", and the value is the sheet name that
                                                // matched.
                                                values.Add(sheet.LocalName, sheet.Name.ToString());
                                            }
                                        }
                                    }

                                },
                                CheckPrs.CheckMode.Equal));
                        sp.setDescription("Excel.xlsx中，“统计分析”工作表中的图表应移动到新工作表“分析图表”中");
                        sp.setSolution("");
                        // With this 7, the totals of all fourteen points come to 100.
                        sp.setTotalScore(7);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前图表未移动到新工作表“分析图表”中");
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string s in sp.getWrongInfo()) wrongInfo.Add(s);
                    }
                    catch (Exception ex)
                    {
                        // Exception message for point 1.5.
                        wrongInfo.Add("评分点1.5异常" + ex.Message);
                    }
                    // The answer document is closed only after all fourteen points have run,
                    // because every point's lambda reads from it.
                    answer_doc.Close();
                    answer_doc = null;
                }

                // The user document is closed whether or not the answer document opened, since
                // this sits outside the answer_doc branch.
                user_doc.Close();
                user_doc = null;
            }

            //output格式化
            if (result.HasValues) results.Add("data", result);
            // 在json根节点上输出openDocErrors
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            //在json根节点上输出wrongInfo
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            //在json根节点上输出result的结果数
            if (result.Count() > 0) results.Add("Count", result.Count());
            //输出评分点分数的总和
            results.Add("Score", totalScore);
            //输出评分点结果格式(Table)
            results.Add("Style", "Table");
            
            // Example: if the user file cannot be opened, the result holds OpenDocErrors with
            // OpenDoc's messages, Score 0 and Style "Table", and has no data, WrongInfo or Count
            // keys.
            return results;
        }

    }
}
