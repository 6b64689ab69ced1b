/*
 * Grades a submitted macro-enabled workbook against an answer workbook for one Excel task: a
 * recorded macro, its shortcut key, and a bottom-10 conditional format on the customer sheet.
 * Check opens the user file first and opens the answer file only if that succeeded, then runs four
 * scoring points worth 25 each. Each point builds a ScorePoint from a CheckPrs comparison, appends
 * its result, adds its user score to the running total and copies its wrong-info messages. Every
 * point sits in its own try block, so one failure turns into a message while the later points
 * still run. Both documents are closed before the JSON summary is built.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using System.Drawing;

namespace Excel.Questions
{
    /// <summary>
    /// Keeps its results in instance fields that are never reset, so each instance is meant for a
    /// single Check call; a second call would add to the old arrays and to totalScore.
    /// </summary>
    class question_154438
    {
        /// <summary>
        /// The JSON object Check returns, filled only at the end of Check.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point that finished without an exception, in the order 1.1 to 1.4.
        /// </summary>
        JArray result = new JArray();
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects open-document messages, each point's wrong-info strings and the text of any
        /// exception, all in one flat list.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Starts at the default 0 and only grows by each completed point's user score.
        /// </summary>
        double totalScore;
        /// <summary>
        /// Passed to Common.OpenDoc together with the caller's path for the user workbook.
        /// </summary>
        const string user_file = "Excel.xlsm";   //需要识别的文件
        const string source_file = "Excel.xlsm";  //比较的文件，原始文件
        /// <summary>
        /// Passed to Common.OpenDoc together with the caller's path for the answer workbook.
        /// </summary>
        const string answer_file = "Excel.xlsm";  //比较的文件，正确文件

        // 得到WorkBook对象
        SpreadsheetDocument user_doc = null;
        SpreadsheetDocument source_doc = null;
        SpreadsheetDocument answer_doc = null;

        /// <summary>
        /// Returns a fixed status string and has no dependency on any document.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Compares the workbook at user_file_path with the one at answer_file_path and returns a
        /// JSON summary with the keys data, openDocErrors, WrongInfo, Count, Score and Style.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc sets user_doc through ref and yields messages; when the open fails user_doc
            // stays null and the messages become wrong info.
            foreach (string i in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                wrongInfo.Add(i);
            }

            // With no user document nothing is graded, so the result holds only Score 0, Style and
            // any open messages.
            if (user_doc != null)
            {
                foreach (string i in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    wrongInfo.Add(i);
                }

                // Every comparison below reads its expected values from the answer document, so
                // grading is skipped when it failed to open; the user document is still closed
                // below.
                if (answer_doc != null)
                {
                    try
                    {
                        // The single entry names the macro that CheckVbaProjectAttribute looks up
                        // in both documents.
                        JArray properties = new JArray(); properties.Add("最小年龄");
                        ScorePoint scorePoint1_1 = new ScorePoint("1.1", CheckPrs.CheckVbaProjectAttribute(ref user_doc, ref answer_doc, properties));
                        scorePoint1_1.setDescription("Excel.xlsm中，“客户资料”工作表中应录制名为“最小年龄”宏");
                        scorePoint1_1.setSolution("");
                        scorePoint1_1.setTotalScore(25);
                        scorePoint1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_1.setWrongInfoTemplet("当前“客户资料”工作表中未录制名为“最小年龄”宏");
                        result.Add(scorePoint1_1.getResult());
                        totalScore = totalScore + scorePoint1_1.getUserScore();
                        foreach (string i in scorePoint1_1.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    
                    catch (Exception e)
                    {
                        // A point that throws adds no entry to data and nothing to totalScore, so
                        // it counts as 0 and only the exception text is reported.
                        wrongInfo.Add("1.1评分点异常" + e.Message);
                    }

                    try
                    {
                        // The lambda pulls formatting facts from one document into values, and
                        // CheckCustomProperties compares what it gets from the user and answer
                        // documents in Equal mode.
                        ScorePoint scorePoint1_2 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // A workbook without a VBA project part leaves values empty, so a
                            // plain .xlsx-style save cannot match an answer file that does have
                            // one.
                            if (doc.WorkbookPart.VbaProjectPart != null)
                            {
                                IEnumerable<ConditionalFormatting> conditionalFormattings  = Common.GetWorksheet(ref doc, "客户资料").Elements<ConditionalFormatting>();
                                if (conditionalFormattings != null)
                                {
                                    foreach (ConditionalFormatting i in conditionalFormattings)
                                    {
                                        IEnumerable<ConditionalFormattingRule> conditionalFormattingRule = i.Elements<ConditionalFormattingRule>();
                                        if (conditionalFormattingRule != null)
                                        {
                                            foreach (ConditionalFormattingRule j in conditionalFormattingRule)
                                            {
                                                // The first rule that lacks Type, Bottom or Rank
                                                // records vba false and returns, which ends the scan
                                                // of all remaining rules and formattings; rules that
                                                // have all three but don't match are skipped.
                                                if (j.Type != null && j.Bottom != null && j.Rank != null)
                                                {
                                                    // Type top10 with Bottom 1 and Rank 10 is Excel's
                                                    // bottom-N rule with N = 10, the "smallest 10 items"
                                                    // format the task asks for.
                                                    if (j.Type.ToString() == "top10" && j.Bottom.ToString() == "1" && j.Rank.ToString() == "10")
                                                    {
                                                        // A matching rule with no FormatId records vba
                                                        // false, because there is no differential format to
                                                        // read the colours from.
                                                        if (j.FormatId != null)
                                                        {
                                                            // FormatId is a zero-based index into the
                                                            // stylesheet's differential formats, for example 0
                                                            // selects the first one; an index past the end makes
                                                            // ElementAt throw, which the outer catch reports as
                                                            // a 1.2 exception.
                                                            int formatId = int.Parse(j.FormatId.ToString());

                                                            Stylesheet styleSheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;

                                                            if (styleSheet.DifferentialFormats != null)
                                                            {
                                                                DocumentFormat.OpenXml.Spreadsheet.DifferentialFormat differentialFormat = styleSheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);

                                                                // Only the first BackgroundColor under the format is
                                                                // read; an RGB value is stored and a theme-only
                                                                // colour is ignored here.
                                                                if (differentialFormat.Descendants<BackgroundColor>().Any())
                                                                {
                                                                    if (differentialFormat.Descendants<BackgroundColor>().First().Rgb != null)
                                                                    {
                                                                        values.Add("backgroundColor", differentialFormat.Descendants<BackgroundColor>().First().Rgb.ToString());
                                                                    }
                                                                }

                                                                // The first Color descendant is taken as the font
                                                                // colour; an RGB value and a theme index are stored
                                                                // under separate keys, so both files must use the
                                                                // same colour kind to compare equal.
                                                                if (differentialFormat.Descendants<DocumentFormat.OpenXml.Spreadsheet.Color>().Any())
                                                                {
                                                                    var color = differentialFormat.Descendants<DocumentFormat.OpenXml.Spreadsheet.Color>().First();
                                                                    if (color.Rgb != null)
                                                                    {
                                                                        values.Add("fontColor", color.Rgb.ToString());
                                                                    }
                                                                    if (color.Theme != null)
                                                                    {
                                                                        values.Add("colorTheme", color.Theme.ToString());
                                                                    }
                                                                }

                                                                // Bold and italic are stored only when their Val
                                                                // attribute is present, so a bare element adds no
                                                                // key.
                                                                if (differentialFormat.Descendants<Bold>().Any())
                                                                {
                                                                    var font = differentialFormat.Descendants<Bold>().First();
                                                                    if (font.Val != null)
                                                                    {
                                                                        values.Add("bold", font.Val.ToString());
                                                                    }
                                                                }

                                                                if (differentialFormat.Descendants<Italic>().Any())
                                                                {
                                                                    var font = differentialFormat.Descendants<Italic>().First();
                                                                    if (font.Val != null)
                                                                    {
                                                                        values.Add("italic", font.Val.ToString());
                                                                    }
                                                                }

                                                                // The fill's background colour can be RGB, theme or
                                                                // theme plus tint, and each part gets its own key.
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
                                                                        DoubleValue value = patternFill.BackgroundColor.Tint;
                                                                        // The tint is rounded to two places, so for example
                                                                        // -0.249977111117893 becomes -0.25 and tiny float
                                                                        // differences between files still compare equal.
                                                                        values.Add("patternFill_Tint", Math.Round(Double.Parse(value), 2));
                                                                    }
                                                                }


                                                            }

                                                            // vba true is recorded for the first matching rule
                                                            // even when the stylesheet has no differential
                                                            // formats, and the return means later rules are
                                                            // never examined.
                                                            values.Add("vba", true);
                                                            return;
                                                        }
                                                        values.Add("vba", false);
                                                        return;

                                                    }
                                                }
                                                else
                                                {
                                                    values.Add("vba", false);
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                    
                                }
                                else
                                {
                                    values.Add("vba", false);
                                }

                            }

                        }, CheckPrs.CheckMode.Equal));
                        // If no rule matches at all, the lambda returns without adding vba, and
                        // the point then depends on how CheckCustomProperties treats that.
                        scorePoint1_2.setDescription("Excel.xlsm中，“客户资料”工作表中，应在录制宏的状态下为单元格区域中数值最小的10项应用“浅红填充色深红色文本”的条件格式");

                        scorePoint1_2.setSolution("");
                        scorePoint1_2.setTotalScore(25);
                        scorePoint1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_2.setWrongInfoTemplet("当前“客户资料”工作表中，未在录制宏的状态下设置题目要求条件格式");

                        
                        result.Add(scorePoint1_2.getResult());
                        totalScore = totalScore + scorePoint1_2.getUserScore();
                        foreach (string i in scorePoint1_2.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }
                    
                    catch (Exception e)
                    {
                        wrongInfo.Add("1.2评分点异常" + e.Message);
                    }


                    try
                    {
                        JArray properties = new JArray(); properties.Add("Ctrl+Shift+U");
                        // The same helper as point 1.1 is reused, this time asking for the
                        // shortcut key string instead of the macro name.
                        ScorePoint scorePoint1_3 = new ScorePoint("1.3", CheckPrs.CheckVbaProjectAttribute(ref user_doc, ref answer_doc, properties));
                        scorePoint1_3.setDescription("Excel.xlsm中，录制的宏应指定到快捷键“Ctrl+Shift+U”");
                        scorePoint1_3.setSolution("");
                        scorePoint1_3.setTotalScore(25);
                        scorePoint1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_3.setWrongInfoTemplet("当前“客户资料”工作表的宏快捷键未设置正确");
                        result.Add(scorePoint1_3.getResult());
                        totalScore = totalScore + scorePoint1_3.getUserScore();
                        foreach (string i in scorePoint1_3.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }

                    catch (Exception e)
                    {
                        wrongInfo.Add("1.3评分点异常" + e.Message);
                    }

                    try
                    {
                        // Checks conditional formatting on D2:D101 of the customer sheet against
                        // the answer in Equal mode; the extra arguments are passed as given.
                        ScorePoint scorePoint1_4 = new ScorePoint("1.4", CheckPrs.CheckCellConditionalFormattingRuleExtralv2(ref user_doc, ref answer_doc, "客户资料", "D2:D101", CheckPrs.CheckMode.Equal, null, false, false, false, true));
                        scorePoint1_4.setDescription("Excel.xlsm中，应对“客户资料”工作表中的数值列应用此宏");
                        scorePoint1_4.setSolution("");
                        scorePoint1_4.setTotalScore(25);
                        scorePoint1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint1_4.setWrongInfoTemplet("当前“客户资料”工作表数值列条件格式未设置正确");
                        result.Add(scorePoint1_4.getResult());
                        totalScore = totalScore + scorePoint1_4.getUserScore();
                        foreach (string i in scorePoint1_4.getWrongInfo())
                        {
                            wrongInfo.Add(i);
                        }
                    }

                    catch (Exception e)
                    {
                        wrongInfo.Add("1.4评分点异常" + e.Message);
                    }
                    // The answer document is closed only on the path where it was opened, and it
                    // is nulled so the field no longer holds a closed document.
                    answer_doc.Close(); answer_doc = null;
                }
                // The user document is closed whether or not the answer document opened.
                user_doc.Close(); user_doc = null;
            }

            // data is left out when no point finished, for example when either document failed to
            // open.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            
            // Added only when at least one entry is present.
            if (openDocErrors.Any())
            {
                results.Add("openDocErrors", openDocErrors);
            }
            
            // The messages are exposed under the key WrongInfo, and the key is left out when there
            // are none.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            
            // Count equals the number of completed points; if 1.2 throws and the others succeed,
            // Count is 3.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }
            
            // Score is always present; with four points of 25 each, the total the points can award
            // is 100.
            results.Add("Score", totalScore);
            // A fixed display hint added to every result, whatever the outcome.
            results.Add("Style", "Table");
            return results;
        }
    }
}
