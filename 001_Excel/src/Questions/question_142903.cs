/*
 * Grades one spreadsheet exercise. It compares a submitted workbook against an answer workbook
 * using the Open XML SDK and reports the outcome as a Newtonsoft JObject. Check opens the user
 * document first and opens the answer document only if that succeeded. It then runs 44 scoring
 * points in a fixed order, each inside its own try/catch, so one failing check does not stop the
 * rest. Each point's result, earned score and wrong-info messages are appended to shared instance
 * fields, both documents are closed, and those fields are copied into the returned object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Excel.Questions
{
    /// <summary>
    /// Grading state lives in instance fields, so one instance serves a single Check call. The
    /// arrays and the total are never reset, and JObject.Add throws when a key such as Score
    /// already exists in results, so a second call on the same instance cannot complete.
    /// </summary>
    class question_142903
    {
        /// <summary>
        /// Response object assembled only after every scoring point has run; each of its keys is
        /// added once, at the end of Check.
        /// </summary>
        JObject results = new JObject();

        /// <summary>
        /// One entry per scoring point that finished without an exception, in execution order. Its
        /// length becomes the Count key.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Error strings from both Common.OpenDoc calls, user document first. A non-empty array is
        /// also what makes point 1.1 record File as false.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the strings from ScorePoint.getWrongInfo, plus one message for each scoring
        /// point whose code threw. Each of those messages is built from the literal label in its
        /// catch block and the exception text.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Running sum of getUserScore over the points that completed. The setTotalScore values of
        /// all 44 points add up to 30, which bounds this sum if each point earns at most its own
        /// total.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// Workbook file name passed to Common.OpenDoc together with the caller's user path. The
        /// answer workbook is opened with the same name and its own path.
        /// </summary>
        const string user_file = @"WPS表格.xlsx";
        const string source_file = @"";
        const string answer_file = @"WPS表格.xlsx";

        /// <summary>
        /// Filled through the ref argument of Common.OpenDoc. When it is still null after that
        /// call, Check skips every scoring point.
        /// </summary>
        SpreadsheetDocument user_doc = null;
        SpreadsheetDocument source_doc = null;
        /// <summary>
        /// Opened only after user_doc is available. Both documents are passed by ref to the
        /// CheckPrs calls, then closed and set back to null at the end of Check.
        /// </summary>
        SpreadsheetDocument answer_doc = null;

        /// <summary>
        /// Returns a constant status string. It reads no state and does not depend on Check having
        /// run.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs every scoring point and returns the summary object. If the user document does not
        /// open, the result holds only OpenDocErrors (when there are any), Score 0 and Style. If
        /// the answer document does not open, the user document is still closed before returning. A
        /// point that throws adds no data entry and no score, only a wrongInfo line.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //Common Envirnoment
            SharedStrings sharedStrings = new SharedStrings();

            // open all need docs
            foreach (string err in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Every error string is kept regardless of whether OpenDoc also produced a
                // document. These are the errors that the 1.1 callback later inspects.
                openDocErrors.Add(err);
            }
            // All scoring needs the user document. When it is null, control falls straight through
            // to building the results.
            if (user_doc != null)
            {
                // Same file name constant as the user document, but resolved against the answer
                // path argument.
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(err);
                }
                if (answer_doc != null)
                {
                    #region 在此之下开始编写每个评分点的对应程序
                    // This shape repeats for every point below. Construct a ScorePoint from an id
                    // and a CheckPrs result, then set its texts, total and marking mode. Finally
                    // copy its result, score and messages into the shared fields. The check itself
                    // runs while the constructor argument is evaluated, before any setter is
                    // called.
                    try
                    {
                        // The callback ignores the document it is handed and reads openDocErrors
                        // instead, so it produces the same values whichever workbook
                        // CheckCustomProperties passes in.
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Returning right after adding File=false keeps the key from being
                            // added twice, which JObject.Add would reject.
                            if (openDocErrors.Any()) { values.Add("File", false); return; }
                            values.Add("File", true);
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription(@"考生文件夹下应存在“WPS表格.xlsx”文件");
                        scorePoint.setSolution(@"");
                        // 0.2 is the smallest weight of any point. It is part of the 30-point
                        // total.
                        scorePoint.setTotalScore(0.2);
                        // Plain wrong-info text with no placeholder, unlike the templates of the
                        // 7.x cell points.
                        scorePoint.setWrongInfoTemplet(@"当前不存在“WPS表格.xlsx”文件");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Nothing is recorded until the check and every setter have returned. An
                        // exception before this line leaves data, totalScore and the ScorePoint
                        // messages untouched; only the catch message is added.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        // getWrongInfo may yield several strings. Each one is added separately, so
                        // wrongInfo stays a flat array of strings.
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        // The exception message is appended and execution moves on to the next
                        // point, so one broken check never aborts grading.
                        wrongInfo.Add(@"评分点1.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        // CheckSheetExist receives both documents and the new sheet name only.
                        // Whether the rename happened is judged by that name being present, not by
                        // the old sheet name being absent.
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, @"第五次普查数据"));
                        scorePoint.setDescription(@"“WPS表格.xlsx”中应将工作表“sheet1”更名为“第五次普查数据”");
                        scorePoint.setSolution(@"");
                        // Each of the two rename points weighs 1.0.
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setWrongInfoTemplet(@"当前“第五次普查数据”工作表不存在");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same existence check as 1.2, applied to the second renamed sheet. The
                        // two points are independent, so one can pass while the other fails.
                        ScorePoint scorePoint = new ScorePoint("1.3", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, @"第六次普查数据"));
                        scorePoint.setDescription(@"“WPS表格.xlsx”中应将工作表“sheet2”更名为“第六次普查数据”");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setWrongInfoTemplet(@"当前“第六次普查数据”工作表不存在");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares the cell text of A1:C34 on 第五次普查数据 with the answer workbook
                        // under Equal mode. The trailing true is passed to CheckCellText as given,
                        // and every cell-text point in this method uses it.
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, @"第五次普查数据", @"A1:C34", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription(@"“第五次普查数据”工作表的A1:C34区域单元格的值应与参考答案一致");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setWrongInfoTemplet(@"当前“第五次普查数据”工作表中A1:C34区域单元格的值与参考答案不一致");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same range, mode and flag as 2.1, applied to the sheet name that 1.3
                        // looks for.
                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, @"第六次普查数据", @"A1:C34", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription(@"“第六次普查数据”工作表的A1:C34区域单元格的值应与参考答案一致");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setWrongInfoTemplet(@"当前“第六次普查数据”工作表的A1:C34区域单元格的值与参考答案不一致");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // CheckTableStyleName gets IsBigThanOrigin instead of Equal, the mode most
                        // other points use. The range is the same A1:C34 that 2.1 compares by
                        // text.
                        ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, @"第五次普查数据", @"A1:C34", CheckPrs.CheckMode.IsBigThanOrigin));
                        scorePoint.setDescription(@"“第五次普查数据”工作表的A1:C34区域应套用一种四周有边框，偶数行有底纹的表格样式，且转换为表格");
                        scorePoint.setSolution(@"");
                        // Half weight, like each of the four formatting points 3.1 to 3.4, which
                        // together give 2 of the 30.
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“第五次普查数据”工作表未套用表格样式或未按照题目要求设置四周有边框，且偶数行有底纹的表格样式");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点3.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same style check and mode as 3.1, on 第六次普查数据.
                        ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, @"第六次普查数据", @"A1:C34", CheckPrs.CheckMode.IsBigThanOrigin));
                        scorePoint.setDescription(@"“第六次普查数据”工作表的A1:C34区域应套用一种四周有边框，偶数行有底纹的表格样式，且转换为表格");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“第六次普查数据”工作表未套用表格样式或未按照题目要求设置四周有边框，且偶数行有底纹的表格样式");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点3.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The callback records only qualifying cells. Whichever document it is run
                        // on, values ends up holding a set of true flags keyed by cell, and Equal
                        // is the mode passed for that object.
                        ScorePoint scorePoint = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Number-format codes for B2:B34 come back as a JObject. Its keys are
                            // whatever GetCellsNumberingFormatCode uses for each cell, and they
                            // are reused unchanged as keys in values.
                            JObject numberingCodes = GetPrs.GetCellsNumberingFormatCode(ref doc, @"第五次普查数据", "B2:B34");
                            foreach (var pair in numberingCodes)
                            {
                                // A cell qualifies when its code contains #,##0 and has no decimal
                                // point. For example, #,##0 passes, #,##0.00 fails because of the
                                // dot, and 0 fails because it lacks the separator pattern. Cells
                                // that fail are left out of values rather than stored as false.
                                if (pair.Value.ToString().Contains(@"#,##0") && !pair.Value.ToString().Contains("."))
                                {
                                    // Each key appears only once in the object being enumerated,
                                    // so this Add cannot collide.
                                    values.Add(pair.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription(@"“第五次普查数据”工作表的B2:B34区域单元格的数字格式应为带千位分隔符的整数");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“第五次普查数据”工作表B列数据格式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点3.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Identical format rule to 3.3, applied to 第六次普查数据. A change to the format
                        // test has to be made in both callbacks.
                        ScorePoint scorePoint = new ScorePoint("3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject numberingCodes = GetPrs.GetCellsNumberingFormatCode(ref doc, @"第六次普查数据", "B2:B34");
                            foreach (var pair in numberingCodes)
                            {
                                if (pair.Value.ToString().Contains(@"#,##0") && !pair.Value.ToString().Contains("."))
                                {
                                    values.Add(pair.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription(@"“第六次普查数据”工作表的B2:B34区域单元格的数字格式应为带千位分隔符的整数");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“第六次普查数据”工作表B列数据格式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点3.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Only existence of 比较数据 is tested here. Its contents, layout and
                        // formatting are graded by points 4.2 to 5.5.
                        ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, @"比较数据"));
                        scorePoint.setDescription(@"“WPS表格.xlsx”中应存在“比较数据”工作表");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“比较数据”工作表不存在");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Records up to two flags from 比较数据. source is set when the header area
                        // shows both year-share headings, and Left is set when column A holds the
                        // exact text 安徽省. A missing flag means the key is absent.
                        ScorePoint scorePoint = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // A1:E4 is scanned rather than row 1 alone, so headings placed
                            // anywhere in the first four rows still count.
                            JObject headRowNames = GetPrs.GetCellValue(ref doc, @"比较数据", "A1:E4");
                            // d1 and d2 count the cells that contain each heading. They keep their
                            // values across loop iterations.
                            int d1 = 0;
                            int d2 = 0;
                            foreach (var pair in headRowNames)
                            {
                                if (pair.Value.ToString().Contains(@"2000年比重")) d1++;
                                if (pair.Value.ToString().Contains(@"2010年比重")) d2++;
                                // Both counts must equal 1 at the same moment, tested after each
                                // cell in the order GetCellValue returned them. Example: 2000年比重
                                // in B1 and then 2010年比重 in D1 gives 1 and 1 at D1, so source is
                                // added. If 2000年比重 appears in two cells before the other heading,
                                // d1 reaches 2 and source is never added.
                                if (d1 == 1 && d2 == 1)
                                {
                                    values.Add(@"source", true);
                                    // The break ensures source is added at most once, which
                                    // JObject.Add requires.
                                    break;
                                }
                            }
                            // A separate scan of A1:A34. Unlike the heading scan, it needs an
                            // exact string match, so a cell containing more text around 安徽省 does
                            // not set Left.
                            JObject leftColumnNames = GetPrs.GetCellValue(ref doc, @"比较数据", "A1:A34");
                            foreach (var pair in leftColumnNames)
                            {
                                // The break again keeps Left from being added a second time.
                                if (pair.Value.ToString() == @"安徽省") { values.Add(@"Left", true); break; }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription(@"“比较数据”工作表的数据来源应为“第五次普查数据”与“第六次普查数据”工作表的合并数据，且保持最左列为地区名称");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setWrongInfoTemplet(@"当前“比较数据”工作表数据来源错误，或未保持最左列为地区名称");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // A single-cell Equal text comparison with the answer workbook, using the
                        // same true flag as the range checks.
                        ScorePoint scorePoint = new ScorePoint("4.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, @"比较数据", @"A1", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription(@"“比较数据”工作表中A1单元格的值应为“地区”");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“比较数据”工作表A1单元格数据填入有误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Row-height check on 比较数据 with mode IsChanged. The numeric arguments go
                        // to CheckRowHeight exactly as written.
                        ScorePoint scorePoint = new ScorePoint("4.4", CheckPrs.CheckRowHeight(ref user_doc, ref answer_doc, @"比较数据", 1, 1, CheckPrs.CheckMode.IsChanged, 13.5, 13.5));
                        scorePoint.setDescription(@"“比较数据”工作表的行高应做适当调整");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“比较数据”工作表未调整行高");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // GetColumnWidth receives 1, 7 and 8.375. The same literal 8.375 is the
                        // text that every returned width is compared against.
                        ScorePoint scorePoint = new ScorePoint("4.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject colWidths = GetPrs.GetColumnWidth(ref doc, @"比较数据", 1, 7, 8.375);
                            // Writes the widths to the console only. It has no effect on values or
                            // the score.
                            Console.WriteLine(colWidths);
                            foreach (var pair in colWidths)
                            {
                                // The comparison is on the string form, so a width counts as
                                // unchanged only if it renders exactly as 8.375. One differing
                                // width is enough, and the break keeps change a single key.
                                if (pair.Value.ToString() != "8.375") { values.Add("change", true); break; }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription(@"“比较数据”工作表的列宽应做适当调整");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“比较数据”工作表未调整列宽");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Font-name check over A1:C3 under IsChanged, with 宋体 passed as the name
                        // to compare against.
                        ScorePoint scorePoint = new ScorePoint("4.6", CheckPrs.CheckCellFontName(ref user_doc, ref answer_doc, @"比较数据", "A1:C3", @"宋体", CheckPrs.CheckMode.IsChanged));
                        scorePoint.setDescription(@"“比较数据”工作表中字体不能为宋体");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“比较数据”工作表未调整字体");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The size 11 is passed as a string. The 5.5 callback compares sizes
                        // against the same text 11.
                        ScorePoint scorePoint = new ScorePoint("4.7", CheckPrs.CheckCellFontSize(ref user_doc, ref answer_doc, @"比较数据", @"A1:C3", @"11", CheckPrs.CheckMode.IsChanged));
                        scorePoint.setDescription(@"“比较数据”工作表中字号应不等于11号");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“比较数据”工作表未调整字号");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.7异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // A1:G34 also covers the added F and G columns. CheckCellBorderStyle gets
                        // the Has mode and a final false argument, passed as given.
                        ScorePoint scorePoint = new ScorePoint("4.8", CheckPrs.CheckCellBorderStyle(ref user_doc, ref answer_doc, "比较数据", "A1:G34", CheckPrs.CheckMode.Has, false));
                        scorePoint.setDescription(@"“比较数据”工作表的A1:E34区域应设置任意一种边框");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“比较数据”工作表未设置边框");
                        // One of only two points using the mode named for needing at least one
                        // true property. Every other point uses the all-properties mode.
                        scorePoint.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.8异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same range and marking mode as 4.8, checking the pattern fill under Has.
                        ScorePoint scorePoint = new ScorePoint("4.9", CheckPrs.CheckCellPatternFillType(ref user_doc, ref answer_doc, @"比较数据", "A1:G34", CheckPrs.CheckMode.Has));
                        scorePoint.setDescription(@"“比较数据”工作表的A1:E34区域应设置任意一种底纹");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“比较数据”工作表未设置底纹");
                        scorePoint.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.9异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // No sort settings are read. The point depends only on A2:A34 matching the
                        // answer workbook's text under Equal, and A1 is left to 4.3.
                        ScorePoint scorePoint = new ScorePoint("4.10", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, @"比较数据", "A2:A34", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription(@"“比较数据”工作表中应以“地区”列为关键字设置排序方式为“升序”");
                        scorePoint.setSolution(@"");
                        // Weighs 1.0, twice the other 比较数据 layout points.
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setWrongInfoTemplet(@"当前“比较数据”工作表排序方式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.10异常!(" + e.Message + ")");
                    }
                    #endregion
                    try
                    {
                        // Header text of the first added column. Its formulas and values are
                        // graded separately by 5.3.
                        ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, @"比较数据", @"F1", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription(@"“比较数据”工作表中F1单元格的值应为“人口增长数”");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“比较数据”工作表F1单元格数据填入有误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点5.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Header text of the second added column, paired with the formula check in
                        // 5.4.
                        ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, @"比较数据", @"G1", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription(@"“比较数据”工作表中G1单元格的值应为“比重变化”");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“比较数据”工作表G1单元格数据填入有误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点5.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Only F2:F34 cells that carry a formula enter values, keyed by cell and
                        // holding the computed value. A cell with a typed constant is left out, so
                        // its key is missing from that side.
                        ScorePoint scorePoint = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject formulas = GetPrs.GetCellFormula(ref doc, @"比较数据", "F2:F34");
                            JObject cellValues = GetPrs.GetCellValue(ref doc, @"比较数据", "F2:F34");
                            foreach (var pair in cellValues)
                            {
                                // The JObject indexer returns null for a missing key. For example,
                                // a cell with a formula and value 1000 adds its key with 1000,
                                // while a typed constant 1000 adds nothing.
                                if (formulas[pair.Key] != null) values.Add(pair.Key, pair.Value);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription(@"“比较数据”工作表中F2:F34区域应包含公式且单元格的值应与参考答案一致");
                        scorePoint.setSolution(@"");
                        // One of the two heaviest points at 1.5 each. Together with 5.4 it
                        // accounts for 3 of the 30.
                        scorePoint.setTotalScore(1.5);
                        scorePoint.setWrongInfoTemplet(@"当前“比较数据”工作表F2:F34区域未包含公式，或单元格值与参考答案不一致");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点5.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same formula-and-value capture as 5.3, applied to G2:G34.
                        ScorePoint scorePoint = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject formulas = GetPrs.GetCellFormula(ref doc, @"比较数据", "G2:G34");
                            JObject cellValues = GetPrs.GetCellValue(ref doc, @"比较数据", "G2:G34");
                            foreach (var pair in cellValues)
                            {
                                if (formulas[pair.Key] != null) values.Add(pair.Key, pair.Value);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription(@"“比较数据”工作表中G2:G34区域应包含公式且单元格的值应与参考答案一致");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(1.5);
                        scorePoint.setWrongInfoTemplet(@"当前“比较数据”工作表G2:G34区域未包含公式，或单元格值与参考答案不一致");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点5.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Marks a cell in F2:G34 true when its number format is anything other
                        // than 常规, or when its font is neither 宋体 nor size 11. Cells that meet
                        // neither rule are absent.
                        ScorePoint scorePoint = new ScorePoint("5.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject numberingCodes;
                            numberingCodes = GetPrs.GetCellsNumberingFormatCode(ref doc, @"比较数据", "F2:G34");
                            foreach (var pair in numberingCodes)
                            {
                                // Assigning through the indexer overwrites an existing key. A cell
                                // that passes both the format rule and the font rule therefore
                                // still yields one key, instead of the exception Add would raise.
                                if (pair.Value.ToString() != "常规") { values[pair.Key] = true; }
                            }
                            JObject sizes, names;
                            sizes = GetPrs.GetCellFontSize(ref doc, @"比较数据", "F2:G34");
                            names = GetPrs.GetCellFontName(ref doc, @"比较数据", "F2:G34");
                            foreach (var pair in sizes)
                            {
                                // Both font conditions must hold. A 宋体 cell at size 14 does not
                                // qualify, and neither does a non-宋体 cell at size 11. A cell with
                                // no entry in names is skipped.
                                if (names[pair.Key] != null && names[pair.Key].ToString() != @"宋体" && pair.Value.ToString() != @"11")
                                    values[pair.Key] = true;
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription(@"“比较数据”工作表中F列和G列区域单元格格式应做适当调整");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“比较数据”工作表F列和G列的单元格格式未适当调整");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点5.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Only the user document is examined. The positions of 比较数据 and 统计数据 are
                        // compared under Smaller mode, and the answer workbook plays no part.
                        ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckSheetComparePosition(ref user_doc, @"比较数据", @"统计数据", CheckPrs.CheckMode.Smaller));
                        scorePoint.setDescription(@"“WPS表格.xlsx”中“比较数据”工作表右侧应存在“统计指标.xlsx”中的“统计数据”工作表");
                        scorePoint.setSolution(@"");
                        // 0.3 is a weight no other point uses. The remaining points use 0.2, 0.5,
                        // 1.0 or 1.5.
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet(@"当前“统计数据”工作表不存在或位置放置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点6.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // The ten 统计数据 points each compare one cell with the answer workbook under
                        // Equal and flag true, at 0.5 apiece for 5 of the 30 in total.
                        ScorePoint scorePoint = new ScorePoint("7.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, @"统计数据", @"C3", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription(@"“统计数据”工作表中C3单元格的值应为126,583或126583");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        // This template carries a {userValue} placeholder, which the earlier
                        // templates lack. The text is handed to ScorePoint as written.
                        scorePoint.setWrongInfoTemplet(@"当前“统计数据”工作表C3单元格为{userValue}");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same single-cell comparison for C5. Each cell is its own point, so one
                        // wrong cell costs only its own 0.5.
                        ScorePoint scorePoint = new ScorePoint("7.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, @"统计数据", @"C5", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription(@"“统计数据”工作表中C5单元格的值应为“河南省”");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“统计数据”工作表C5单元格为{userValue}");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same single-cell comparison for C6.
                        ScorePoint scorePoint = new ScorePoint("7.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, @"统计数据", @"C6", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription(@"“统计数据”工作表中C6单元格的值应为“西藏自治区”");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“统计数据”工作表C6单元格为{userValue}");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Column D, rows 3 to 9, is graded one cell per point from here on, in the
                        // same form as the C cells.
                        ScorePoint scorePoint = new ScorePoint("7.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, @"统计数据", @"D3", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription(@"“统计数据”工作表中D3单元格的值应为133,973或133973");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“统计数据”工作表D3单元格为{userValue}");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same single-cell comparison for D4.
                        ScorePoint scorePoint = new ScorePoint("7.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, @"统计数据", @"D4", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription(@"“统计数据”工作表中D4单元格的值应为7,390或7390");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“统计数据”工作表D4单元格为{userValue}");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same single-cell comparison for D5.
                        ScorePoint scorePoint = new ScorePoint("7.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, @"统计数据", @"D5", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription(@"“统计数据”工作表中D5单元格的值应为“广东省”");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“统计数据”工作表D5单元格为{userValue}");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.7异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same single-cell comparison for D6.
                        ScorePoint scorePoint = new ScorePoint("7.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, @"统计数据", @"D6", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription(@"“统计数据”工作表中D6单元格的值应为“西藏自治区”");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“统计数据”工作表D6单元格为{userValue}");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.8异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same single-cell comparison for D7.
                        ScorePoint scorePoint = new ScorePoint("7.8", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, @"统计数据", @"D7", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription(@"“统计数据”工作表中D7单元格的值应为“广东省”");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“统计数据”工作表D7单元格为{userValue}");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.9异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same single-cell comparison for D8.
                        ScorePoint scorePoint = new ScorePoint("7.9", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, @"统计数据", @"D8", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription(@"“统计数据”工作表中D8单元格的值应为“湖北省”");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“统计数据”工作表D8单元格为{userValue}");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.10异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same single-cell comparison for D9, the last of the 统计数据 points.
                        ScorePoint scorePoint = new ScorePoint("7.10", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, @"统计数据", @"D9", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription(@"“统计数据”工作表中D9单元格的值应为6");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“统计数据”工作表D9单元格为{userValue}");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.11异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Existence of the pivot sheet. Points 8.2 to 8.9 read this same sheet,
                        // and the hand-written callbacks among them add nothing to values when it
                        // is missing.
                        ScorePoint scorePoint = new ScorePoint("8.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, @"透视分析"));
                        scorePoint.setDescription(@"“WPS表格.xlsx”中应存在“透视分析”工作表");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setWrongInfoTemplet(@"当前“透视分析”工作表不存在");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点8.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Row field of the pivot table is compared with the answer under Equal.
                        // The two 1 arguments are passed to CheckPivotTableRowField as given.
                        ScorePoint scorePoint = new ScorePoint("8.2", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, @"透视分析", 1, 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription(@"“透视分析”工作表中数据透视表的行区域应为“地区”字段");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setWrongInfoTemplet(@"当前“透视分析”工作表中数据透视表行标签不是“地区”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点8.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Collects the data fields at positions 1, 2 and 3 of pivot table 1 under
                        // the keys "1" to "3". Each value is the nested JObject that
                        // GetPivotTableDataField returns, so every position is recorded
                        // separately.
                        ScorePoint scorePoint = new ScorePoint("8.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            for (int i = 1; i < 4; i++)
                            {
                                JObject valueOne = GetPrs.GetPivotTableDataField(ref doc, @"透视分析", 1, i);
                                // The key is the loop index as text, so the three Adds never
                                // collide.
                                values.Add(i.ToString(), valueOne);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription(@"“透视分析”工作表中数据透视表值区域应依次为“求和项:2010年人口数（万人）”，“求和项:2010年比重”，“求和项:人口增长数”三个字段");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setWrongInfoTemplet(@"当前“透视分析”工作表中数据透视表“值”字段的第一项设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点8.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Finds the data field that the first pivot filter measures and records
                        // its name. d starts at 0, so with no PivotFilters the first data field's
                        // name is taken. A filter whose MeasureField is 2 records the third data
                        // field's name.
                        ScorePoint scorePoint = new ScorePoint("8.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            var sheet = Common.GetWorksheet(ref doc, @"透视分析");
                            if (sheet != null)
                            {
                                WorksheetPart sheetPart = sheet.WorksheetPart;
                                // Count() enumerates this worksheet's pivot table parts. Only the
                                // first part is read below.
                                if (sheetPart.PivotTableParts.Count() >= 1 && sheetPart != null)
                                {
                                    IEnumerable<PivotTablePart> pivotTableParts = sheetPart.PivotTableParts;
                                    int d = 0;
                                    if (pivotTableParts != null)
                                    {
                                        if (pivotTableParts.FirstOrDefault().PivotTableDefinition != null)
                                        {
                                            if (pivotTableParts.FirstOrDefault().PivotTableDefinition.PivotFilters != null)
                                            {
                                                // MeasureField's text is parsed into an int used as
                                                // a position in DataFields. If any step here throws,
                                                // the point's catch records the message and the
                                                // point scores nothing.
                                                d = int.Parse(pivotTableParts.FirstOrDefault().PivotTableDefinition.PivotFilters.Elements<PivotFilter>().FirstOrDefault().MeasureField.ToString());
                                            }
                                        }
                                    }
                                    if (sheetPart.PivotTableParts.Count() >= 1)
                                    {
                                        // ElementAt(0) is the same first part that FirstOrDefault
                                        // returned above.
                                        DataFields dataFields = sheetPart.PivotTableParts.ElementAt(0).PivotTableDefinition.DataFields;
                                        if (dataFields != null && dataFields.Count() >= d)
                                        {
                                            // ElementAt(d) picks the data field by its zero-based
                                            // position among the DataField children.
                                            var dataField = dataFields.Elements<DataField>().ElementAt(d);
                                            values.Add("dataFieldName", dataField.Name.ToString());
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription(@"“透视分析”工作表中对数据透视表进行筛选依据的值字段应为“求和项：2010年人口数（万人）”");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setWrongInfoTemplet(@"当前“透视分析”工作表中，数据透视表的筛选依据的值字段设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点8.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Records the operator and value of the first custom filter on the first
                        // pivot filter. It reaches that filter through AutoFilter, FilterColumn
                        // and CustomFilters, and a null at any checked step leaves values empty.
                        ScorePoint scorePoint = new ScorePoint("8.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            var sheet = Common.GetWorksheet(ref doc, @"透视分析");
                            if (sheet != null)
                            {
                                WorksheetPart sheetPart = sheet.WorksheetPart;
                                if (sheetPart.PivotTableParts.Count() >= 1 && sheetPart != null)
                                {
                                    IEnumerable<PivotTablePart> pivotTableParts = sheetPart.PivotTableParts;
                                    if (pivotTableParts != null)
                                    {
                                        if (pivotTableParts.FirstOrDefault().PivotTableDefinition != null)
                                        {
                                            var filter = pivotTableParts.FirstOrDefault().PivotTableDefinition.PivotFilters;
                                            if (filter != null)
                                            {
                                                PivotFilter pivotField = filter.Elements<PivotFilter>().FirstOrDefault();
                                                // Console output only; values are not affected.
                                                Console.WriteLine(pivotField.AutoFilter);
                                                if (pivotField.AutoFilter != null)
                                                {
                                                    var con = pivotField.AutoFilter.Elements<FilterColumn>().FirstOrDefault();
                                                    if (con != null)
                                                    {
                                                        var cons = con.CustomFilters.Elements<CustomFilter>().FirstOrDefault();
                                                        if (cons != null)
                                                        {
                                                            // Operator and Val are stored as text, so the two
                                                            // documents must produce the same strings for this
                                                            // point to match.
                                                            values.Add("operator", cons.Operator.Value.ToString());
                                                            values.Add("Val", cons.Val.Value.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription(@"“透视分析”工作表中对数据透视表进行筛选作为筛选条件的值应为“大于5000”");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setWrongInfoTemplet(@"当前“透视分析”工作表中，数据透视表的筛选条件的值设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点8.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Reads SortType from the first PivotField only and stores it as text
                        // under sortType. When the attribute is absent, nothing is added.
                        ScorePoint scorePoint = new ScorePoint("8.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            var sheet = Common.GetWorksheet(ref doc, @"透视分析");
                            if (sheet != null)
                            {
                                WorksheetPart sheetPart = sheet.WorksheetPart;
                                if (sheetPart.PivotTableParts.Count() >= 1 && sheetPart != null)
                                {
                                    IEnumerable<PivotTablePart> pivotTableParts = sheetPart.PivotTableParts;
                                    if (pivotTableParts != null)
                                    {
                                        if (pivotTableParts.FirstOrDefault().PivotTableDefinition != null)
                                        {
                                            var pivotFields = pivotTableParts.FirstOrDefault().PivotTableDefinition.PivotFields;
                                            if (pivotFields != null)
                                            {
                                                PivotField pivotField = pivotFields.Elements<PivotField>().FirstOrDefault();
                                                if (pivotField != null && pivotField.SortType != null)
                                                    values.Add("sortType", pivotField.SortType.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription(@"“透视分析”工作表中对数据透视表应进行降序排序");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“透视分析”工作表中，数据透视表未进行降序排序");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点8.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Finds which data field drives the automatic sort. index stays -1 unless
                        // the first PivotField has the chain AutoSortScope, PivotArea,
                        // PivotAreaReferences, PivotAreaReference and FieldItem. When it does, the
                        // FieldItem value selects a data field by position.
                        ScorePoint scorePoint = new ScorePoint("8.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            var sheet = Common.GetWorksheet(ref doc, @"透视分析");
                            int index = -1;
                            if (sheet != null)
                            {
                                WorksheetPart sheetPart = sheet.WorksheetPart;
                                if (sheetPart.PivotTableParts.Count() >= 1 && sheetPart != null)
                                {
                                    IEnumerable<PivotTablePart> pivotTableParts = sheetPart.PivotTableParts;
                                    if (pivotTableParts != null)
                                    {
                                        if (pivotTableParts.FirstOrDefault().PivotTableDefinition != null)
                                        {
                                            var pivotFields = pivotTableParts.FirstOrDefault().PivotTableDefinition.PivotFields;
                                            if (pivotFields != null)
                                            {
                                                var d = pivotFields.Elements<PivotField>().FirstOrDefault().AutoSortScope;
                                                if (d != null)
                                                {
                                                    var pivotArea = d.Elements<PivotArea>().FirstOrDefault();
                                                    if (pivotArea != null)
                                                    {
                                                        var pivotAreas = pivotArea.Elements<PivotAreaReferences>().FirstOrDefault();
                                                        if (pivotAreas != null)
                                                        {
                                                            var pivotAreaRef = pivotAreas.Elements<PivotAreaReference>().FirstOrDefault();
                                                            var fieldItem = pivotAreaRef.Elements<FieldItem>().FirstOrDefault();
                                                            if (fieldItem != null)
                                                            {
                                                                // Example: a FieldItem value of 0 selects the first
                                                                // data field, whose name is then recorded as
                                                                // dataFieldName.
                                                                index = int.Parse(fieldItem.Val.ToString());
                                                            }
                                                        }
                                                    }
                                                }
                                            }

                                        }
                                    }

                                    // index >= 0 skips the lookup when no sort scope was found,
                                    // which leaves dataFieldName out of values.
                                    if (sheetPart.PivotTableParts.Count() >= 1 && index >= 0)
                                    {
                                        DataFields dataFields = pivotTableParts.FirstOrDefault().PivotTableDefinition.DataFields;
                                        if (dataFields != null && dataFields.Count() >= index)
                                        {
                                            var dataField = dataFields.Elements<DataField>().ElementAt(index);
                                            values.Add("dataFieldName", dataField.Name.ToString());
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription(@"“透视分析”工作表中对数据透视表进行排序依据的字段应为“求和项：2010年人口数（万人）”");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setWrongInfoTemplet(@"当前“透视分析”工作表中，数据透视表排序字段设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点8.7异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Flags every cell in B2:B12 and D2:D12 whose format code differs from the
                        // text 常规. Both loops use Add, so the two ranges must yield distinct keys;
                        // a repeated key throws and ends in the catch.
                        ScorePoint scorePoint = new ScorePoint("8.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject numberingCodes;
                            numberingCodes = GetPrs.GetCellsNumberingFormatCode(ref doc, @"透视分析", "B2:B12");
                            JObject numberingCodes_d = GetPrs.GetCellsNumberingFormatCode(ref doc, @"透视分析", "D2:D12");
                            // Console output only; values are not affected.
                            Console.WriteLine(numberingCodes);
                            foreach (var pair in numberingCodes)
                            {
                                if (pair.Value.ToString() != "常规") { values.Add(pair.Key,true); }
                            }
                            foreach (var pair in numberingCodes_d)
                            {
                                if (pair.Value.ToString() != "常规") { values.Add(pair.Key, true); }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription(@"“透视分析”工作表中B列、D列数据区域单元格的数字格式应适当调整");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(1.0);
                        scorePoint.setWrongInfoTemplet(@"当前“透视分析”工作表中数据透视表B列和D列数字格式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点8.8异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same 常规 rule as 8.8, applied to C2:C12 alone.
                        ScorePoint scorePoint = new ScorePoint("8.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject numberingCodes;
                            numberingCodes = GetPrs.GetCellsNumberingFormatCode(ref doc, @"透视分析", "C2:C12");
                            Console.WriteLine(numberingCodes);
                            foreach (var pair in numberingCodes)
                            {
                                if (pair.Value.ToString() != "常规") { values.Add(pair.Key, true); }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription(@"“透视分析”工作表中C列数据区域单元格的数字格式应适当调整");
                        scorePoint.setSolution(@"");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet(@"当前“透视分析”工作表中数据透视表C列未调整数字格式");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string errInfo in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(errInfo);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点8.9异常!(" + e.Message + ")");
                    }
                    // The answer document is closed only inside this branch, the only place it
                    // could have been opened. Setting the field to null drops the reference to the
                    // closed document.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // The user document is closed whether or not the answer document opened.
                user_doc.Close();
                user_doc = null;
            }
            // HasValues is false for an empty array, so data is omitted when no point completed.
            if (data.HasValues)
                results.Add("data", data);
            // OpenDocErrors appears only when at least one open error was collected, and it can be
            // the only diagnostic key when the user document failed to open.
            if (openDocErrors.Count() > 0)
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Count() > 0)
                results.Add("WrongInfo", wrongInfo);
            // Score is always present, and is 0 when the user document failed to open.
            results.Add("Score", totalScore);
            // Count equals the number of completed points, at most 44. Points that threw are not
            // counted.
            if (data.Count > 0)
                results.Add("Count", data.Count);
            // Style is a fixed value, Table, added on every path.
            results.Add("Style", "Table");
            return results;
        }
    }
}
