/*
 * Grades one Excel exercise by opening the student workbook and the answer workbook and running
 * twenty scoring points against the pair. Each point either uses a ready-made CheckPrs comparison
 * or passes CheckPrs.CheckCustomProperties a lambda that pulls keyed values out of whichever
 * document it is given. Every point runs inside its own try/catch, so an exception becomes a
 * WrongInfo message and the later points still run. A finished point appends its result to data,
 * adds its earned score to totalScore and copies its messages into wrongInfo. At the end Check
 * closes both documents and folds these shared fields into one JObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using ChartStyle = DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.ChartStyle;

namespace Excel.Questions
{
    /// <summary>
    /// All grading state lives in instance fields. Check fills them and does not reset them at its
    /// start.
    /// </summary>
    class question_155076
    {
        /// <summary>
        /// Output object, built only at the end of Check from the arrays below plus the Score,
        /// Count and Style entries.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Gets one entry per scoring point that finished without throwing. Its length becomes the
        /// Count entry of the result.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to each Common.Open call, which may append to it. It is reported as
        /// OpenDocErrors only when it is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the messages from ScorePoint.getWrongInfo and the 异常 messages of points that
        /// threw, in the order the points run.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over the finished points. The setTotalScore values below add up to
        /// 20.0: 8.0 for the 1.x points, 6.5 for the 2.x points and 5.5 for the 3.x points.
        /// </summary>
        double totalScore = 0.0;

        /// <summary>
        /// All three names hold the same string. Each one is passed to Common.Open together with
        /// its matching path argument, and its use is decided there.
        /// </summary>
        const string user_file = "Excel.xlsx";    //用户文档（路径由调度模块给出）
        const string source_file = "Excel.xlsx";  //（标准化后的）原始文档（路径由调度模块给出）
        const string answer_file = "Excel.xlsx";  //答案文档（路径由调度模块给出）

        /// <summary>
        /// user_doc and answer_doc are filled by Common.Open through ref. They are closed and set
        /// back to null at the end of Check.
        /// </summary>
        SpreadsheetDocument user_doc = null;    //用户文档
        SpreadsheetDocument source_doc = null;  //（标准化后的）原始文档
        SpreadsheetDocument answer_doc = null;  //答案文档

        /// <summary>
        /// 检测功能模块可用性
        /// </summary>
        /// <returns>功能模块可用性状态标识：available/unavailable</returns>
        public string Availability()
        {
            // Returns a constant, so every call reports available without looking at any document
            // or helper.
            return "available";
        }

        /// <summary>
        /// 检测入口
        /// </summary>
        /// <param name="user_file_path">用户文件路径</param>
        /// <param name="source_file_path">标准化后的文件路径</param>
        /// <param name="answer_file_path">答案文件路径</param>
        /// <returns></returns>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Both opens must succeed before any point runs. If the user file fails to open, no
            // point runs, and the result holds only Score 0, Count 0, Style and any OpenDocErrors.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))  //打开用户文件
            {
                    if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))  //打开答案文件
                    {
                        // Every point below follows one pattern: build a ScorePoint from its ID
                        // and a CheckPrs result, set the description, total and message template,
                        // then record the result, the score and the messages. A point that throws
                        // reaches neither data nor totalScore. For example, if only 1.3 throws,
                        // Count is 19 and that point's 1.0 cannot be earned.
                        try  //评分点1.1
                        {
                            // Merging is compared against the answer document in Equal mode. The
                            // sheet is given by its name, as it is for every 1.x and 2.x point.
                            ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc,
                            "成绩统计表", "A1:E1", CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“成绩统计表”工作表中，A1:E1应合并为一个单元格");
                            scorePoint.setSolution("同上。");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setWrongInfoTemplet("当前“成绩统计表”A1:E1未合并为1个单元格");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.1异常!" + "(" + ex.Message + ")");
                        }
                        try  //评分点 1.2
                        {
                            ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc,
                       "成绩统计表", "A1:E1", CheckPrs.CheckMode.Equal, true, false));
                            scorePoint.setDescription("“成绩统计表”工作表中，A1:E1文字应居中对齐");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setWrongInfoTemplet("当前“成绩统计表”工作表中A1:E1内容未居中");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.2异常" + "(" + ex.Message + ")");
                        }
                        try  //评分点 1.3
                        {
                            // The lambda reads the document handed to it through doc. It keeps
                            // only cells whose formula text contains VLOOKUP, keyed by cell
                            // reference. A cell holding a typed constant has no formula, so it is
                            // left out of values rather than stored as a wrong value. For example,
                            // a hand-typed C5 produces no C5 key at all.
                            ScorePoint scorePoint = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                           (ref SpreadsheetDocument doc, ref JObject values) =>
                           {
                               // formulas and value cover the same range and are keyed by cell
                               // reference, so formulas[item.Key] pairs each computed value with
                               // its formula. The JObject indexer yields null for a key that is
                               // not present, which the null test guards.
                               JObject formulas = GetPrs.GetCellFormula(ref doc, "成绩统计表", "C3:C23");  //单元格范围对应JObject
                               JObject value = GetPrs.GetCellValue(ref doc, "成绩统计表", "C3:C23", true);  //解析公式后的计算结果，单元格范围对应JObject
                               foreach (KeyValuePair<string, JToken> item in value)
                               {
                                   // String.Contains is an ordinal, case-sensitive substring test.
                                   // Any formula whose text includes VLOOKUP qualifies, whatever
                                   // else it calls.
                                   if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("VLOOKUP"))
                                   {
                                       values.Add(item.Key, item.Value);
                                   }
                               }
                           }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“成绩统计表”工作表中，C3:C110应使用VLOOKUP函数且结果正确");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setWrongInfoTemplet("当前“成绩统计表”工作表中类别列未使用VLOOKUP函数或结果错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.3异常!" + "(" + ex.Message + ")");
                        }
                        try  //评分点 1.4
                        {
                            ScorePoint scorePoint = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                          (ref SpreadsheetDocument doc, ref JObject values) =>
                          {
                              // Same filtering shape as 1.3, applied to the E column.
                              JObject formulas = GetPrs.GetCellFormula(ref doc, "成绩统计表", "E3:E35");  //单元格范围对应JObject
                              JObject value = GetPrs.GetCellValue(ref doc, "成绩统计表", "E3:E35", true);  //解析公式后的计算结果，单元格范围对应JObject
                              foreach (KeyValuePair<string, JToken> item in value)
                              {
                                  // This is a plain substring test, so any formula whose text
                                  // contains IF qualifies. That includes formulas built on
                                  // COUNTIF, SUMIF or IFERROR.
                                  if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("IF"))
                                  {
                                      // Unlike 1.3, the value is stored as trimmed text. A result
                                      // of "Pass " and one of "Pass" therefore compare equal, and
                                      // numbers are compared by their string form.
                                      values.Add(item.Key, item.Value.ToString().Trim());
                                  }
                              }
                          }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“成绩统计表”工作表中，E3:E110应使用IF函数且结果正确");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setWrongInfoTemplet("当前“成绩统计表”工作表中类别列未使用IF函数或结果错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.4异常!" + "(" + ex.Message + ")");
                        }
                        try  //评分点 1.5
                        {
                            ScorePoint scorePoint = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Same filtering shape as 1.3, over the four cells H14:H17.
                                JObject formulas = GetPrs.GetCellFormula(ref doc, "成绩统计表", "H14:H17");  //单元格范围对应JObject
                                JObject value = GetPrs.GetCellValue(ref doc, "成绩统计表", "H14:H17", true);  //解析公式后的计算结果，单元格范围对应JObject
                                foreach (KeyValuePair<string, JToken> item in value)
                                {
                                    // Every COUNTIFS text also contains COUNTIF, so the second
                                    // test is what rejects COUNTIFS. =COUNTIF(D:D,">=90") is kept,
                                    // =COUNTIFS(...) is dropped, and a formula using both
                                    // functions is dropped too.
                                    if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("COUNTIF") && !formulas[item.Key].ToString().Contains("COUNTIFS"))
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“成绩统计表”工作表中，H14:H17应使用COUNTIF函数且结果正确");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setWrongInfoTemplet("当前“成绩统计表”工作表中类别列未使用COUNTIF函数或结果错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.5异常!" + "(" + ex.Message + ")");
                        }
                        try  //评分点 1.6
                        {
                            ScorePoint scorePoint = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                JObject formulas = GetPrs.GetCellFormula(ref doc, "成绩统计表", "I14:I17");  //单元格范围对应JObject
                                JObject value = GetPrs.GetCellValue(ref doc, "成绩统计表", "I14:I17", true);  //解析公式后的计算结果，单元格范围对应JObject
                                foreach (KeyValuePair<string, JToken> item in value)
                                {
                                    // AVERAGEIFS also contains AVERAGEIF and there is no exclusion
                                    // test here, so formulas using either function qualify.
                                    if (formulas[item.Key] != null && formulas[item.Key].ToString().Contains("AVERAGEIF"))
                                    {
                                        values.Add(item.Key, item.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“成绩统计表”工作表中，I14:I17应使用AVERAGEIF函数且结果正确");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setWrongInfoTemplet("当前“成绩统计表”工作表中类别列未使用AVERAGEIF函数或结果错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.6异常!" + "(" + ex.Message + ")");
                        }
                        try  //评分点 1.7
                        {
                            ScorePoint scorePoint = new ScorePoint("1.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Each format code of I14:I17 is mapped to true or false under its
                            // cell key. The trailing 0 and 7 are passed unchanged to GetPrs.
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellNumberingFormatCode(ref doc, "成绩统计表", "I14:I17", 0, 7))
                            {
                                // The two tests run in order, and the second overwrites the first
                                // through the indexer. "0.0" gives true. "0.00" or "0.000" match
                                // both tests and end as false. "0" or General match neither, so
                                // the cell is left out of values.
                                if (item.Value.ToString().Contains("0.0"))
                                {
                                    values[item.Key] = true;
                                }
                                if (item.Value.ToString().Contains("0.00"))
                                {
                                    values[item.Key] = false;
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“成绩统计表”工作表中，I14:I17数据格式应为数值型，保留小数点后1位");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setWrongInfoTemplet("当前“成绩统计表”工作表中，I14:I17单元格数据格式未设置正确");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.7异常" + "(" + ex.Message + ")");
                        }
                        try  //评分点 1.8
                        {
                            var scorePoint = new ScorePoint("1.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // formatId starts empty so that a sheet without a matching rule
                                // skips the style lookup. FormatId?.ToString() yields null when
                                // the rule has no dxfId, which the test at the style lookup also
                                // rejects.
                                string formatId = "";
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "成绩统计表");
                                // When GetWorksheet returns null, the lambda returns with values
                                // still empty.
                                if (worksheet == null) return;
                                // Only a conditional-formatting block whose sqref text is exactly
                                // D3:D110 is used. A rule on D3:D100, or on a list of several
                                // ranges, has different text and is not found.
                                var conditionalFormatting = worksheet.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString() == "D3:D110").FirstOrDefault();
                                if (conditionalFormatting != null)
                                {
                                    // 获取条件格式规则列表
                                    ConditionalFormattingRule conditionalFormattingRule = conditionalFormatting.Elements<ConditionalFormattingRule>().Where(r => r.Type?.InnerText == "cellIs" && r.Operator?.InnerText == "lessThan").FirstOrDefault();
                                    // A cellIs rule with the lessThan operator is preferred. If
                                    // none exists, the first expression rule is taken, such as one
                                    // whose formula is D3<60.
                                    if (conditionalFormattingRule == null)
                                    {
                                        conditionalFormattingRule = conditionalFormatting.Elements<ConditionalFormattingRule>().Where(r => r.Type?.InnerText == "expression").FirstOrDefault();
                                    }
                                    // InnerText of the rule is its formula content. The test only
                                    // asks that the characters 60 appear somewhere in it.
                                    if (conditionalFormattingRule != null && conditionalFormattingRule.InnerText.Contains("60"))
                                    {
                                        formatId = conditionalFormattingRule.FormatId?.ToString();
                                    }
                                }
                                if (formatId != null && formatId != "")
                                {
                                    // FormatId is the dxfId, a zero-based position among the
                                    // stylesheet's differential formats, so dxfId 2 selects the
                                    // third dxf element. A non-numeric id makes int.Parse throw,
                                    // and an id past the end makes ElementAt throw. Either way the
                                    // outer catch reports 评分点1.8异常.
                                    int num = int.Parse(formatId);
                                    Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                    if (stylesheet.DifferentialFormats == null) return;
                                    DifferentialFormat differentialFormat = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(num);
                                    // Only explicit RGB values are recorded. A fill given by a
                                    // theme or indexed color adds no backgroundColor key.
                                    if (differentialFormat.Descendants<BackgroundColor>().Any())
                                    {
                                        BackgroundColor backgroundColor = differentialFormat.Descendants<BackgroundColor>().First();
                                        if (backgroundColor.Rgb != null)
                                        {
                                            // Fixed key names mean the same keys come out of both
                                            // documents whenever their rules have the same parts.
                                            values.Add("backgroundColor", backgroundColor.Rgb.ToString());
                                        }
                                    }
                                    // Descendants walks in document order, so the first Color
                                    // element found in the dxf is the one taken as fontColor.
                                    if (differentialFormat.Descendants<Color>().Any())
                                    {
                                        Color color = differentialFormat.Descendants<Color>().First();
                                        if (color.Rgb != null)
                                        {
                                            values.Add("fontColor", color.Rgb.ToString());
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“成绩统计表”工作表中，D3:D110应将成绩小于60分的单元格设置颜色为“浅红色填充”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setWrongInfoTemplet("当前“成绩统计表”工作表D3:D110区域的条件格式未设置正确");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.8异常" + "(" + ex.Message + ")");
                        }
                        try  //评分点 1.9
                        {
                            ScorePoint scorePoint = new ScorePoint("1.9", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc,
                            "成绩统计表", "G13:I17", CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“成绩统计表”工作表中，G13:I17表格样式应为“表样式中等深浅6”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setWrongInfoTemplet("当前“成绩统计表”表的表格样式设置错误");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.9异常!" + "(" + ex.Message + ")");
                        }
                        try  //评分点 2.1
                        {
                            // In chart XML a clustered column chart has barDir col and grouping
                            // clustered. Together these two keys separate it from horizontal bars
                            // and from stacked or percent-stacked columns.
                            ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc,
                              "成绩统计表", new List<string> { "plotArea_barChart_barDir_val", "plotArea_barChart_grouping_val" }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“成绩统计表”工作表中，应建立“簇状柱形图”");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(1.5);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“成绩统计表”工作表中图表类型错误");
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.1异常" + "(" + ex.Message + ")");
                        }
                        try  //评分点 2.2
                        {
                            ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                 (ref SpreadsheetDocument doc, ref JObject values) =>
                                 {
                                     // Assigning to the ref parameter replaces the JObject the
                                     // caller handed in. The point therefore starts from the same
                                     // two chart properties that 2.1 reads, then adds the plotted
                                     // numbers.
                                     values = GetPrs.GetChartProperties(ref doc, "成绩统计表", new List<string> { "plotArea_barChart_barDir_val", "plotArea_barChart_grouping_val" });
                                     Worksheet worksheet = Common.GetWorksheet(ref doc, "成绩统计表");
                                     // The lambda looks only at the first chart part of the
                                     // sheet's drawing, and only when a drawing with at least one
                                     // chart exists.
                                     if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null && worksheet.WorksheetPart.DrawingsPart.ChartParts.Count() > 0)
                                     {
                                         // 获取图表部分
                                         ChartSpace chartSpace = worksheet.WorksheetPart.DrawingsPart.ChartParts.FirstOrDefault().ChartSpace;
                                         if (chartSpace != null && chartSpace.Elements<Chart>().Any())
                                         {
                                             // 记录柱形图中引用的各个数据点
                                             BarChart barChart = chartSpace.Descendants<BarChart>().FirstOrDefault();
                                             if (barChart == null) return;
                                             // NumericPoint elements hold the cached numbers under
                                             // the bar chart. The data source is therefore judged
                                             // by the plotted values rather than by the range
                                             // formula text, and each value's text becomes a key
                                             // mapped to true. JObject.Add throws on a repeated
                                             // key, so two equal numbers make the catch report
                                             // 评分点2.2异常.
                                             foreach (NumericPoint point in barChart.Descendants<NumericPoint>())
                                             {
                                                 values.Add(point.InnerText, true);
                                             }
                                         }
                                     }
                                 }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“成绩统计表”工作表中，簇状柱形图数据来源应为G13:I17");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“成绩统计表”工作表中簇状柱形图数据来源错误");
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.2异常" + "(" + ex.Message + ")");
                        }
                        try  //评分点 2.3
                        {
                            ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc,
                           "成绩统计表", 1, CheckPrs.CheckMode.Equal, false));
                            scorePoint.setDescription("“成绩统计表”工作表中，图表标题应为“选课人数与成绩统计图”");
                            scorePoint.setSolution("同上");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“成绩统计表”工作表中图表标题设置错误");
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.3异常" + "(" + ex.Message + ")");
                        }
                        try  //评分点 2.4
                        {
                            ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                 (ref SpreadsheetDocument doc, ref JObject values) =>
                                 {
                                     Worksheet worksheet = Common.GetWorksheet(ref doc, "成绩统计表");
                                     if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                                     {
                                         // Chart orders count from 1, so index 1 is the first
                                         // chart. The same index is passed to 2.3 and 2.5, so all
                                         // three points look at the same chart.
                                         ChartPart chartPart = Common.GetChartPart(worksheet, 1);  //获取第一张图
                                         if (chartPart == null) return;
                                         // The chart style is stored in a separate chart-style
                                         // part under the chart part. When that part is absent,
                                         // values stays empty. ChartStyle here is the Office 2013
                                         // type named by the alias at the top, and its Id is a
                                         // number, so styles are compared by id rather than by
                                         // display name.
                                         ChartStyle chartStyle = chartPart.ChartStyleParts?.FirstOrDefault()?.ChartStyle;
                                         if (chartStyle != null)
                                         {
                                             values.Add("style", chartStyle.Id?.Value);
                                         }
                                     }
                                 }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("“成绩统计表”工作表中，图表样式应为“样式11”");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“成绩统计表”工作表中图表样式未修改为“样式11”");
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.4异常" + "(" + ex.Message + ")");
                        }
                        try  //评分点 2.5
                        {
                            ScorePoint scorePoint = new ScorePoint("2.5", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc,
                            "成绩统计表", 1, CheckPrs.CheckMode.Equal, 0, 99, 0,99));
                            scorePoint.setDescription("“成绩统计表”工作表中，图表应置于G19:K33");
                            scorePoint.setSolution(" ");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setWrongInfoTemplet("当前“成绩统计表”工作表中图表插入的位置不是“G19:K33”");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.5异常!" + "(" + ex.Message + ")");
                        }
                        try  //评分点 2.6
                        {
                            ScorePoint scorePoint = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                             (ref SpreadsheetDocument doc, ref JObject values) =>
                             {
                                 // The lambda records each of the two sheet names it finds as
                                 // true, then fills in the missing one as false. A renamed
                                 // workbook yields {成绩统计表: true, Sheet1: false}, and an untouched
                                 // one yields the reverse. A workbook without a Sheets element
                                 // leaves values empty.
                                 Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                                 if (sheets != null)
                                 {
                                     foreach (Sheet sheet in sheets.Elements<Sheet>())
                                     {
                                         if (sheet.Name.ToString().Equals("成绩统计表"))
                                             values.Add("成绩统计表", true);
                                         else if (sheet.Name.ToString().Equals("Sheet1"))
                                             values.Add("Sheet1", true);
                                     }
                                     // The JObject indexer returns null for a missing key, which
                                     // is how absence is detected after the loop. Add cannot
                                     // collide here because only missing keys reach it.
                                     if (values["成绩统计表"] == null)
                                     {
                                         values.Add("成绩统计表", false);
                                     }
                                     if (values["Sheet1"] == null)
                                     {
                                         values.Add("Sheet1", false);
                                     }
                                 }
                             }, CheckPrs.CheckMode.Equal));
                            // The other 1.x and 2.x points look up their sheet by the new name,
                            // which is why this point's message says it must be done before the
                            // earlier ones can be detected.
                            scorePoint.setDescription("“Sheet1”工作表应重命名为“成绩统计表”");
                            scorePoint.setSolution(" ");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setWrongInfoTemplet("当前未将工作表Sheet1重命名为“成绩统计表”(需将该点完成后才能检测到前面的操作)");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.6异常!" + "(" + ex.Message + ")");
                        }
                        try  //评分点 3.1
                        {
                            ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                          (ref SpreadsheetDocument doc, ref JObject values) =>
                          {
                              Worksheet worksheet = Common.GetWorksheet(ref doc, "图书销售统计表");
                              // Only the presence of at least one pivot table part on the sheet is
                              // recorded. Without one, values stays empty rather than holding
                              // false.
                              if (worksheet != null && worksheet.WorksheetPart.PivotTableParts.Any())
                              {
                                  values.Add("pivotTable", true);
                              }
                          }, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("图书销售统计表中，应建立数据透视表");
                            scorePoint.setSolution(" ");
                            scorePoint.setTotalScore(1.5);
                            scorePoint.setWrongInfoTemplet("当前“图书销售统计表”工作表中未创建数据透视表");
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.1异常!" + "(" + ex.Message + ")");
                        }
                        try  //评分点 3.2
                        {
                            // Points 3.2 to 3.4 pass the same sheet name and the same pair of 1
                            // arguments on to CheckPrs. Each one compares a different aspect: row
                            // field, column field and data field name.
                            ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc,
                          "图书销售统计表", 1, 1, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("图书销售统计表中，行标签应为“图书类别”");
                            scorePoint.setSolution("同上。");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“图书销售统计表”工作表中，数据透视表的行标签未设置为“图书类别”");
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.2异常" + "(" + ex.Message + ")");
                        }
                        try  //评分点 3.3
                        {
                            ScorePoint scorePoint = new ScorePoint("3.3", CheckPrs.CheckPivotTableColField(ref user_doc, ref answer_doc,
                        "图书销售统计表", 1, 1, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("图书销售统计表中，列标签为“经销部门”");
                            scorePoint.setSolution("同上。");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“图书销售统计表”工作表中，数据透视表的列标签未设置为“经销部门”");
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.3异常" + "(" + ex.Message + ")");
                        }
                        try  //评分点 3.4
                        {
                            ScorePoint scorePoint = new ScorePoint("3.4", CheckPrs.CheckPivotTableDataFieldName(ref user_doc, ref answer_doc,
                        "图书销售统计表", 1, 1, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("图书销售统计表中，数值应为“销售额（元）”求和布局");
                            scorePoint.setSolution("同上。");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“图书销售统计表”工作表中，未设置“销售额（元）”求和布局");
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.4异常" + "(" + ex.Message + ")");
                        }
                        try  //评分点 3.5
                        {
                            ScorePoint scorePoint = new ScorePoint("3.5", CheckPrs.CheckPivotTableLocation(ref user_doc, ref answer_doc,
                        "图书销售统计表", "I5", false, false, CheckPrs.CheckMode.Equal));
                            scorePoint.setDescription("图书销售统计表中，数据透视表应置于I5:N11");
                            scorePoint.setSolution("同上。");
                            scorePoint.setTotalScore(1.0);
                            scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            scorePoint.setWrongInfoTemplet("当前“图书销售统计表”工作表中，数据透视表位置未设置正确");
                            data.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (var info in scorePoint.getWrongInfo())
                                wrongInfo.Add(info);
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.5异常" + "(" + ex.Message + ")");
                        }
                        // The answer document is closed only inside the branch that opened it.
                        // Setting the field to null drops the reference to the closed package.
                        answer_doc.Close();
                        answer_doc = null;
                    }
                // The user document is closed whether or not the answer file opened.
                user_doc.Close();
                user_doc = null;
            }
            // data, OpenDocErrors and WrongInfo appear only when they hold something, so a reader
            // of the result must treat those keys as optional. Score, Count and Style are always
            // written.
            if (data.HasValues) results.Add("data", data);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            // Score is the raw sum of earned points; full marks on every point would give 20.0.
            results.Add("Score", totalScore);
            // Count is the number of points that finished, which is less than twenty whenever any
            // point threw.
            results.Add("Count", data.Count);
            // Style is the same constant for every result this class produces.
            results.Add("Style", "Table");
            return results;
        }
    }
}
