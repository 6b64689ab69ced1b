/*
 * Grades a submitted workbook against an answer workbook by running a fixed, ordered sequence of
 * scoring points, and returns the outcome as one JSON object. Check opens the user document first,
 * then the answer document, and runs the points only when both have opened. A third source
 * document is opened partway through, solely for the row-height point, and closed straight after.
 * Each point wraps a CheckPrs result in a ScorePoint inside its own try/catch, then appends that
 * point's result, user score and wrong-info messages to the shared instance fields. The final
 * block copies those fields into the returned object.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Excel.Questions
{
    /// <summary>
    /// Grading state lives in instance fields rather than locals, and Check never clears them. A
    /// second call on the same instance therefore appends to the arrays and adds to whatever
    /// totalScore the first call left.
    /// </summary>
    class question_145754
    {
        /// <summary>
        /// This is the object Check returns. It stays empty until the final block adds "data",
        /// "OpenDocErrors", "WrongInfo" and "Count" when each has content; "Score" and "Style" are
        /// added every time.
        /// </summary>
        Newtonsoft.Json.Linq.JObject results = new Newtonsoft.Json.Linq.JObject();
        /// <summary>
        /// Holds one entry per scoring point that ran to completion, in the order the points run. A
        /// point whose try block throws adds nothing here, so its label is missing from "data" and
        /// it is not counted in "Count".
        /// </summary>
        Newtonsoft.Json.Linq.JArray result = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Collects every message returned by Common.OpenDoc for the user, answer and source
        /// documents, in the order those documents are opened.
        /// </summary>
        Newtonsoft.Json.Linq.JArray openDocErrors = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Receives the messages each ScorePoint reports through getWrongInfo. For a point that
        /// throws, it instead receives one line built from a point label and the exception message.
        /// </summary>
        Newtonsoft.Json.Linq.JArray wrongInfo = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Running sum of getUserScore over the completed points. A point that throws, or one that
        /// is skipped, contributes 0.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// All three expected-name constants hold the same file name. Each is passed to
        /// Common.OpenDoc together with the matching path argument of Check.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Each document field stays null until Common.OpenDoc assigns it through its ref
        /// parameter, and it is set back to null right after Close. A null here is the only signal
        /// Check uses to decide whether the checks that need that document may run.
        /// </summary>
        private SpreadsheetDocument user_doc = null;
        private SpreadsheetDocument source_doc = null;
        private SpreadsheetDocument answer_doc = null;
        /// <summary>
        /// Returns a fixed string and touches no state, so it gives the same answer before, during
        /// or after a call to Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        //在此检查操作
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {

            // The user document is opened first and any messages from Common.OpenDoc are recorded.
            // Only the ref result, not whether messages came back, decides if grading continues.
            foreach (string i in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(i);
            }
            // If the user workbook could not be opened, no other document is opened and no point
            // runs. The returned object then holds only the open errors (if any), a Score of 0 and
            // the Style.
            if (user_doc != null)
            {
                // The answer workbook is opened only after the user workbook succeeded, so its
                // errors land after the user's in openDocErrors.
                foreach (string i in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(i);
                }
                // Every scoring point below needs both documents. If the answer workbook failed to
                // open, the user workbook is still closed at the end of the enclosing block.
                if (answer_doc != null)
                {

                    // Each point is isolated in its own try/catch. An exception inside one reader,
                    // for example a missing sheet or element, loses only that point, and the
                    // remaining points still run.
                    try
                    {
                        // The lambda fills values for whichever document it is handed;
                        // CheckCustomProperties receives both documents and CheckMode.Equal. Keys
                        // are added only on success, so a document where the sheet is missing or
                        // out of place yields an empty object. It looks for the renamed sheet
                        // first and falls back to "Sheet1".
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // The returned JObject is read through the keys "hasSheet", "B2" and
                            // "sheetTabPosition". "hasSheet" is compared as the text "True" or
                            // "False", which is how a JSON boolean prints through ToString.
                            JObject u = GetPrs.GetSheetPositionAndText(ref doc, "行政区划代码", "B2", true);
                            Console.WriteLine(u);

                            // The sheet must be present and have a B2 entry before tab order is
                            // examined. A sheet found without a B2 entry adds nothing, and it does
                            // not trigger the "Sheet1" fallback either.
                            if (u["hasSheet"] != null && u["hasSheet"].ToString() == "True" && u["B2"] != null)
                            {
                                // The position of "名单" comes from a separate lookup. If either
                                // position key is missing, the comparison is skipped and values
                                // stays empty.
                                JObject z = GetPrs.GetSheetPosition(ref doc, "名单");
                                // The sheet must sit strictly left of "名单": positions 0 and 2
                                // pass, while equal positions or a larger left-hand value add
                                // nothing. Both sides go through double.Parse, so a non-numeric
                                // position throws and the point is logged as an exception.
                                if (u["sheetTabPosition"] != null && z["sheetTabPosition"] != null && double.Parse(u["sheetTabPosition"].ToString()) < double.Parse(z["sheetTabPosition"].ToString()))
                                {
                                    // "position" and the B2 text are added together, so they are
                                    // either both present or both absent.
                                    values.Add("position", true);
                                    values.Add("B2", u["B2"].ToString());
                                }
                            }
                            else if (u["hasSheet"] != null && u["hasSheet"].ToString() == "False")
                            {
                                // This reuses u for the "Sheet1" lookup, so the result for
                                // "行政区划代码" is no longer available for the rest of this lambda.
                                u = GetPrs.GetSheetPositionAndText(ref doc, "Sheet1", "B2", true);
                                if (u["hasSheet"] != null && u["hasSheet"].ToString() == "True" && u["B2"] != null)
                                {
                                    // Applies the same left-of-"名单" rule as the first branch, now
                                    // to "Sheet1". For example, tab position 1 against 3 passes,
                                    // while 3 against 1 adds nothing.
                                    JObject z = GetPrs.GetSheetPosition(ref doc, "名单");
                                    if (u["sheetTabPosition"] != null && z["sheetTabPosition"] != null && double.Parse(u["sheetTabPosition"].ToString()) < double.Parse(z["sheetTabPosition"].ToString()))
                                    {
                                        values.Add("position", true);
                                        values.Add("B2", u["B2"].ToString());
                                    }
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        // Every point follows the same order: build the ScorePoint from a check
                        // result, then set description, solution, total, marking mode and
                        // wrong-info template, then read getResult, getUserScore and getWrongInfo.
                        // The reads come after all the setters, so any new point should keep that
                        // order.
                        scorePoint.setDescription("“Excel.xlsx”中，“名单”工作表左侧应存在“行政区划代码对照表.xlsx”中的工作表“Sheet1”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前未找到“行政区划代码对照表.xlsx”中的工作表Sheet1或其未位于“名单”的左侧");
                        // Almost every point uses this marking mode. 4.5.1 is the one point in
                        // this method that uses
                        // AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY instead.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        // Each message is copied into the shared wrongInfo array, so messages from
                        // all points end up in one flat list, in point order.
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // On failure the point adds neither a result entry nor a score. Only this
                        // line reaches the output, carrying its label text and the exception
                        // message.
                        wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                    }

                    try
                    {

                        // Asks CheckSheetExist about the same sheet name in both workbooks. Unlike
                        // 2.1, this ignores tab position and has no "Sheet1" fallback.
                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "行政区划代码"));
                        scorePoint.setDescription("“Excel.xlsx”中，应将“Sheet1”工作表重命名为“行政区划代码”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“行政区划代码”工作表不存在");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Compares the tab color of "行政区划代码" in both workbooks with
                        // CheckMode.Equal. The integer argument 1 is passed through as given.
                        ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckTabColor(ref user_doc, ref answer_doc, "行政区划代码", 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“Excel.xlsx”中，“行政区划代码”工作表标签颜色应修改为“标准紫色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“行政区划代码”工作表标签颜色设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Compares the background image setting of "行政区划代码" between the two
                        // workbooks in Equal mode.
                        ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckTabImage(ref user_doc, ref answer_doc, "行政区划代码", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“行政区划代码”工作表中，应将图片“map.jpg”修改为工作表的背景");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“行政区划代码”工作表背景图片设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Compares the sheet view properties of "行政区划代码" between the workbooks.
                        // The check receives only the sheet name and the mode.
                        ScorePoint scorePoint = new ScorePoint("2.5", CheckPrs.CheckSheetViewProperties(ref user_doc, ref answer_doc, "行政区划代码", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“行政区划代码”工作表中，应设置不显示网格线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“行政区划代码”工作表的网格线未设置为“无”");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Compares cell text over A4:A34 only, a 31-row window, rather than the
                        // whole column. The trailing true is passed through to CheckCellText
                        // unchanged.
                        ScorePoint scorePoint = new ScorePoint("3.1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "名单", "A4:A34", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“名单”工作表中，“序号”列单元格值应为顺序号");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表的“序号”列单元格值错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // The number format is sampled on A100:A120, well inside the data, with
                        // both optional arguments left null.
                        ScorePoint scorePoint = new ScorePoint("3.1.2", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "名单", "A100:A120", CheckPrs.CheckMode.Equal, null, null));
                        scorePoint.setDescription("“名单”工作表中，“序号”列单元格格式应修改为自定义类型的”00000“");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表的“序号”列顺序号的格式设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Only rows 1500 to 1550 of column D are compared. Blanks filled anywhere
                        // else in the column do not affect this point.
                        ScorePoint scorePoint = new ScorePoint("3.2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "名单", "D1500:D1550", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“名单”工作表中，“性别”列的空白单元格中应输入“男”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表的“性别”列文本输入错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Rather than testing a column directly, the lambda stores the whole
                        // JObjects for D3 and F3 under "D" and "F". The point therefore passes or
                        // fails on whatever GetCellValue reports for those two cells in each
                        // document.
                        ScorePoint scorePoint = new ScorePoint("3.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject D3 = GetPrs.GetCellValue(ref doc, "名单", "D3", true);
                            JObject F3 = GetPrs.GetCellValue(ref doc, "名单", "F3", true);
                            values.Add("D", D3);
                            values.Add("F", F3);
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“名单”工作表中，应在“性别”和“部门代码”之间插入一个空列");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表未在“性别”和“部门代码”之间插入一个空列");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // A single cell, E3, is compared here, so the header text alone decides
                        // this point.
                        ScorePoint scorePoint = new ScorePoint("3.3.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "名单", "E3", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“名单”工作表中，空列的列标题应修改为“地区”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表E3单元格未输入标题“地区”");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Column E, rows 1500 to 1550, is compared with the answer. Like 3.4.1 and
                        // 3.6.1, this point carries 0.7 instead of 0.5.
                        ScorePoint scorePoint = new ScorePoint("3.3.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "名单", "E1500:E1550", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“名单”工作表中，“地区”列单元格值应与参考答案一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表“地区”列数据输入有误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Column F uses the same row window as the D and E checks, so the three
                        // columns are compared over identical rows.
                        ScorePoint scorePoint = new ScorePoint("3.4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "名单", "F1500:F1550", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“名单”工作表中，“部门代码”列单元格值应与参考答案一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表“部门代码”列数据输入有误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // One range spans J through L, so three columns are graded together as a
                        // single point.
                        ScorePoint scorePoint = new ScorePoint("3.5.1", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "名单", "J1500:L1520", CheckPrs.CheckMode.Equal, null, null));
                        scorePoint.setDescription("“名单”工作表中，“笔试分数、面试分数、总成绩”3列应设置为“123.320分”类型的数字格式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表中笔试分数、面试分数、总成绩3列的数字格式设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Column L is compared over rows 1500 to 1550 with CheckCellText, the same
                        // as the other column points in this section.
                        ScorePoint scorePoint = new ScorePoint("3.6.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "名单", "L1500:L1550", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“名单”工作表中，“总成绩”列单元格值应与参考答案一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表“总成绩”列数据输入有误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.7异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Reads the "标题 1" style as it applies on "名单", and adds "fontName" only
                        // when the font name matches exactly. Otherwise values stays empty.
                        ScorePoint scorePoint = new ScorePoint("4.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {

                            JObject s = GetPrs.GetSheetTitleStyle(ref doc, "名单", "标题 1");
                            // The key is looked up exactly as written, trailing space included. A
                            // missing key and a different font both leave values without
                            // "fontName".
                            if (s["Font-fontName "] != null && s["Font-fontName "].ToString() == "微软雅黑")
                            {
                                values.Add("fontName", true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“名单”工作表中，“标题1”的单元格格式字体应修改为“微软雅黑”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表单元格样式“标题 1”的字体设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {

                            JObject s = GetPrs.GetSheetTitleStyle(ref doc, "名单", "标题 1");
                            // The size is compared as text, so "14" matches but a value printing
                            // as "14.0" or "14.5" does not.
                            if (s["Font-sz"] != null && s["Font-sz"].ToString() == "14")
                            {
                                values.Add("Font-sz", true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“名单”工作表中，“标题1”的单元格格式字号应修改为“14磅”，字形为“常规”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表单元格样式“标题 1”的字号或字形设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("4.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {

                            JObject s = GetPrs.GetSheetTitleStyle(ref doc, "名单", "标题 1");
                            // Only "centerContinuous" counts. A plain "center" alignment adds
                            // nothing.
                            if (s["Horizontal"] != null && s["Horizontal"].ToString() == "centerContinuous")
                            {
                                values.Add("Horizontal", true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“名单”工作表中，“标题1”的单元格格式的水平对齐方式应修改为“跨列居中”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表单元格样式“标题 1”的对齐方式设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Style names are compared across A1:L1, the full width of the title row,
                        // in Equal mode.
                        ScorePoint scorePoint = new ScorePoint("4.2.1", CheckPrs.CheckCellStyleName(ref user_doc, ref answer_doc, "名单", "A1:L1", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“名单”工作表中，应为第1行中的标题文字应用单元格样式“标题1”，令其在所有数据上方居中排列");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表标题行的样式名称未设置为“标题 1”");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Only the sheet name is passed. Which comments are examined is decided
                        // inside CheckCommentsStatu.
                        ScorePoint scorePoint = new ScorePoint("4.2.2", CheckPrs.CheckCommentsStatu(ref user_doc, ref answer_doc, "名单"));
                        scorePoint.setDescription("“名单”工作表中，标题行的批注应修改为“隐藏”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表标题行的批注未隐藏");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Accepts three validation shapes on the column, each expressing a length
                        // of 12, and records a single "DataValidation" flag. Any other type or
                        // formula leaves values empty.
                        ScorePoint scorePoint = new ScorePoint("4.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {

                            // Validation is read for B4:B1777, the same range the warning point
                            // and the conditional-format point use. All three 4.3.x points on this
                            // column therefore look at one range.
                            JObject s = GetPrs.GetSheetDataValidation(ref doc, "名单", "B4:B1777");
                            if (s["type"] != null)
                            {
                                // The custom type passes only when formula1 is exactly
                                // "LEN(B4)=12". A form such as "LEN($B4)=12", or one with added
                                // spaces, does not match.
                                if (s["type"].ToString() == "custom")
                                {
                                    if (s["formula1"] != null && s["formula1"].ToString() == "LEN(B4)=12")
                                    {
                                        values.Add("DataValidation", true);
                                    }
                                }
                                else if (s["type"].ToString() == "textLength")
                                {
                                    // The text-length type passes when formula1 is "12" and the
                                    // operator is "equal". The branch below also accepts the LEN
                                    // formula under the same operator.
                                    if (s["formula1"] != null && s["formula1"].ToString() == "12" && s["operator"] != null && s["operator"].ToString() == "equal")
                                    {
                                        values.Add("DataValidation", true);
                                    }
                                    else if (s["formula1"] != null && s["formula1"].ToString() == "LEN(B4)=12" && s["operator"] != null && s["operator"].ToString() == "equal")
                                    {
                                        values.Add("DataValidation", true);
                                    }
                                }
                            }



                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“名单”工作表中，应为“准考证号”列设置数据有效性");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表“准考证号”列的数据有效性设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Reads the error-alert settings of the B4:B1777 validation and compares
                        // them with the answer in Equal mode.
                        ScorePoint scorePoint = new ScorePoint("4.3.2", CheckPrs.CheckDataValidationWarning(ref user_doc, ref answer_doc, "名单", "B4:B1777", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“名单”工作表中，“准考证号”列的数据有效性出错提醒应为“超出范围请重新输入！”");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表“准考证号”列的数据有效性出错时提醒设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Both the relative and the column-absolute spelling of the formula are
                        // accepted. The check runs in Has mode against this list, with the three
                        // trailing flags passed as false.
                        List<string> expectConditionalFormattingFormula1 = new List<string>() { "LEN(B4)<>12", "LEN($B4)<>12" };
                        ScorePoint scorePoint = new ScorePoint("4.3.3", CheckPrs.CheckCellConditionalFormattingRuleExtra(ref user_doc, ref answer_doc, "名单", "B4:B1777", CheckPrs.CheckMode.Has, expectConditionalFormattingFormula1, false, false, false));
                        scorePoint.setDescription("“名单”工作表中，应为“准考证号”列设置条件格式，且字体颜色应修改为“标准红色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表“准考证号”列单元格条件格式设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常(" + ex.Message + ")");
                    }
                    try
                    {

                        // Compares the validation on K4:K1777 with the answer, with both optional
                        // arguments null.
                        ScorePoint scorePoint = new ScorePoint("4.3.4", CheckPrs.CheckSheetDataValidation(ref user_doc, ref answer_doc, "名单", "K4:K1777", CheckPrs.CheckMode.Equal, null, null));
                        scorePoint.setDescription("“名单”工作表中，应为“面试分数”列设置数据有效性");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表“面试分数”列的数据有效性设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.7异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Applies the same error-alert comparison as 4.3.2, this time to K4:K1777.
                        ScorePoint scorePoint = new ScorePoint("4.3.5", CheckPrs.CheckDataValidationWarning(ref user_doc, ref answer_doc, "名单", "K4:K1777", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“名单”工作表中，“面试分数”列的数据有效性出错提醒应为“超出范围请重新输入！”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表“面试分数”列的数据有效性出错时提醒设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.8异常(" + ex.Message + ")");
                    }

                    try
                    {
                        List<string> expectConditionalFormattingWarning = new List<string>();
                        expectConditionalFormattingWarning.Add("0");
                        expectConditionalFormattingWarning.Add("100");
                        // Builds its own view of the conditional format on K4:K1777: the rule
                        // type, a data bar's ShowValue, a "formula" flag, and the colors of the
                        // applied format. Any part that is missing simply leaves its key out.
                        ScorePoint scorePoint = new ScorePoint("4.3.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // If the sheet is not found, worksheet is null and the lambda adds
                            // nothing.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "名单");
                            string firstCell = "";
                            if (worksheet != null)
                            {
                                // Takes the first conditional-format block whose reference
                                // Common.isInRangess accepts against K4:K1777. Any later matching
                                // blocks are ignored.
                                ConditionalFormatting conditionalFormatting = worksheet.Elements<ConditionalFormatting>().Where(c => Common.isInRangess(c.SequenceOfReferences.ToString(), "K4:K1777")).FirstOrDefault();
                                if (conditionalFormatting != null)
                                {
                                    // The anchor cell is the text before the first colon, with '$'
                                    // removed. "$K$4:$K$1777" gives "K4", and a single-cell
                                    // reference such as "K4" is kept whole.
                                    firstCell = conditionalFormatting.SequenceOfReferences.ToString().Split(':')[0].Replace("$", "");
                                    IEnumerable<ConditionalFormattingRule> rules = conditionalFormatting.Elements<ConditionalFormattingRule>();
                                    // A block with no rules adds nothing. The minimum search below
                                    // needs at least one rule to seed its starting value.
                                    if (rules.Any())
                                    {
                                        // Finds the lowest priority number by a linear scan. With
                                        // priorities 3, 1 and 2 the result is 1, the rule that
                                        // takes precedence.
                                        int priotity = int.Parse(rules.First().Priority.ToString());
                                        foreach (ConditionalFormattingRule r in rules)
                                        {
                                            if (int.Parse(r.Priority.ToString()) < priotity)
                                            {
                                                priotity = int.Parse(r.Priority.ToString());
                                            }
                                        }
                                        // The match is made on the printed priority, so the rule
                                        // chosen is the first one carrying that lowest value.
                                        ConditionalFormattingRule rule = rules.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                                        // Type is recorded only when present. ShowValue is read
                                        // only for a rule that contains a DataBar element.
                                        if (rule.Type != null)
                                        {
                                            string type = rule.Type.ToString();
                                            values.Add("type", type);
                                            if (rule.Elements<DataBar>().Any())
                                            {
                                                DataBar dataBar = rule.Elements<DataBar>().FirstOrDefault();
                                                if (dataBar.ShowValue != null)
                                                {
                                                    values.Add("ShowValue", dataBar.ShowValue.ToString());
                                                }
                                            }
                                        }
                                        // Keeps formulas that mention the anchor without an
                                        // absolute row on its column. With anchor "K4", "K4>100"
                                        // and "$K4>100" are kept, while "K$4>100" lacks the text
                                        // "K4" and is dropped.
                                        ArrayList formulas = new ArrayList();
                                        if (rule.Elements<Formula>().Any())
                                        {
                                            for (int k = 0; k < rule.Elements<Formula>().Count(); k++)
                                            {
                                                string text = rule.Elements<Formula>().ElementAt(k).Text;
                                                if (text.Contains(firstCell) && !text.Contains(firstCell.Substring(0, 1) + "$"))
                                                {
                                                    // Dollar signs are stripped from kept formulas, so
                                                    // "$K4>100" is stored as "K4>100" and the substring
                                                    // tests below compare against the plain anchor.
                                                    formulas.Add(text.Replace("$", ""));
                                                }
                                            }
                                        }
                                        // When no formula was kept, "formula" stays absent from
                                        // values.
                                        if (formulas.Count > 0)
                                        {
                                            foreach (string formula in formulas)
                                            {
                                                // A kept formula passes only if it contains "OR"
                                                // plus all three tests on the anchor. For "K4",
                                                // "OR(MOD(K4,1)<>0,K4>100,K4<0)" passes, with its
                                                // arguments in any order.
                                                if (formula.Contains("OR") && formula.Contains("MOD(" + firstCell + ",1)<>0") && formula.Contains(firstCell + ">100") && formula.Contains(firstCell + "<0"))
                                                {
                                                    // The flag is set through the indexer instead of
                                                    // Add, so two matching formulas still leave a single
                                                    // "formula" entry.
                                                    values["formula"] = true;
                                                }
                                            }
                                        }
                                        // Colors are looked up only when the rule refers to a
                                        // differential format and the stylesheet defines a
                                        // DifferentialFormats list.
                                        if (rule.FormatId != null)
                                        {
                                            // FormatId is used as a zero-based index into the
                                            // differential formats, so an id of 2 selects the
                                            // third entry. An id past the end makes ElementAt
                                            // throw, and the point is logged as an exception.
                                            int formatId = int.Parse(rule.FormatId.ToString());
                                            Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            if (stylesheet.DifferentialFormats != null)
                                            {
                                                DifferentialFormat differentialFormat = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);
                                                // The fill is recorded only when the first
                                                // BackgroundColor in the format has an RGB value. A
                                                // theme-only fill adds no key.
                                                if (differentialFormat.Descendants<BackgroundColor>().Any() && differentialFormat.Descendants<BackgroundColor>().First().Rgb != null)
                                                {
                                                    values.Add("backgroundColor", differentialFormat.Descendants<BackgroundColor>().First().Rgb.ToString());
                                                }
                                                if (differentialFormat.Descendants<Color>().Any())
                                                {
                                                    // The first Color element found anywhere in the
                                                    // format is recorded as the font color. Its RGB form
                                                    // and its theme form are each added when present.
                                                    Color fontColor = differentialFormat.Descendants<Color>().First();
                                                    if (fontColor.Rgb != null)
                                                    {
                                                        values.Add("fontColor", fontColor.Rgb.ToString());
                                                    }
                                                    if (fontColor.Theme != null)
                                                    {
                                                        values.Add("colorTheme", fontColor.Theme.ToString());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“名单”工作表中，应为“面试”列设置条件格式，且字体颜色应修改为“标准红色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表“面试分数”列单元格条件格式设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.9异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Decides "table" from two signals. A table name found by
                        // GetTableNameNoRefer on "名单" settles it as true. Otherwise, any fill
                        // other than "none" on A3 or A4 counts as true, and no fill counts as
                        // false.
                        ScorePoint scorePoint = new ScorePoint("4.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject table = GetPrs.GetCellFill(ref doc, "名单", "A3:A4");
                            Console.WriteLine(table);
                            if (GetPrs.GetTableNameNoRefer(ref doc, "名单")["tableName"] == null)
                            {
                                if (table != null)
                                {
                                    // Either cell having a fill is enough for true; both must
                                    // print "none" for false. A missing "A3" or "A4" key throws
                                    // here, and the point is logged as an exception.
                                    if (table["A3"].ToString() != "none" || table["A4"].ToString() != "none")
                                    {
                                        values.Add("table", true);
                                    }
                                    else
                                    {

                                        values.Add("table", false);
                                    }
                                }
                            }
                            else
                            {
                                values.Add("table", true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“名单”工作表中，应为整个数据区域套用一个表格格式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表未套用表格样式");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Records two flags. "autoFilter" is true when the sheet has no AutoFilter
                        // element. "change" is true when any cell in A5:D5 or A6:D6 still reports
                        // a fill other than "none".
                        ScorePoint scorePoint = new ScorePoint("4.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // If GetWorksheet returns null, the Descendants call throws and the
                            // point is logged as an exception instead of being scored.
                            if (Common.GetWorksheet(ref doc, "名单").Descendants<AutoFilter>().FirstOrDefault() == null)
                            {
                                values.Add("autoFilter", true);
                            }
                            else
                            {
                                values.Add("autoFilter", false);
                            }
                            JObject table1 = GetPrs.GetCellFill(ref doc, "名单", "A5:D5");
                            JObject table2 = GetPrs.GetCellFill(ref doc, "名单", "A6:D6");
                            // The flag starts at 0 and becomes 1 at the first filled cell. Each
                            // break leaves only its own loop, so the second loop still runs but
                            // can never reset the flag.
                            int flag = 0;// table1不是无填充为1
                            foreach (var item in table1)
                            {
                                if (item.Value.ToString() != "none")
                                {
                                    flag = 1;
                                    break;
                                }
                            }
                            foreach (var item in table2)
                            {
                                if (item.Value.ToString() != "none")
                                {
                                    flag = 1;
                                    break;
                                }
                            }
                            // For example, rows 5 and 6 reporting "none" everywhere give change
                            // false. A single fill on B6 gives change true.
                            if (flag == 1)
                            {
                                values.Add("change", true);
                            }
                            else
                            {
                                values.Add("change", false);
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“名单”工作表中，应取消筛选，并将整个数据区域转换为普通区域");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表未将其转换为普通区域或未取消筛选");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4.2异常(" + ex.Message + ")");
                    }

                    // The source workbook is opened only here, after the answer-based points
                    // through 4.4.2. Its open errors are appended after any earlier ones.
                    foreach (string i in Common.OpenDoc(source_file_path, source_file, ref source_doc))
                    {
                        openDocErrors.Add(i);
                    }
                    // If the source workbook fails to open, 4.5.1 is skipped altogether and leaves
                    // no entry in result.
                    if (source_doc != null)
                    {
                        try
                        {
                            
                            // Row heights are compared with the source workbook rather than the
                            // answer, in Greater mode. The numeric arguments 1, 19, 1 and 40 are
                            // passed through as given.
                            ScorePoint scorePoint = new ScorePoint("4.5.1", CheckPrs.CheckRowHeight(ref user_doc, ref source_doc, "名单", 1, 19, CheckPrs.CheckMode.Greater, 1, 40));
                            scorePoint.setDescription("“名单”工作表中，应适当加大行高");
                            scorePoint.setSolution("");
                            scorePoint.setTotalScore(0.5);
                            scorePoint.setWrongInfoTemplet("当前“名单”工作表中，未适当加大行高");
                            // This is the only point in the method graded with the
                            // at-least-one-true mode.
                            scorePoint.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(scorePoint.getResult());
                            totalScore += scorePoint.getUserScore();
                            foreach (string info in scorePoint.getWrongInfo())
                            {
                                wrongInfo.Add(info);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点4.5.1异常!(" + ex.Message + ")");
                        }

                        // The source workbook is closed and cleared as soon as 4.5.1 finishes, so
                        // no later point can read it.
                        source_doc.Close();
                        source_doc = null;
                    }


                    try
                    {

                        // Column widths are compared with the answer in Equal mode. The arguments
                        // 2, 2, 1 and 40 are passed through as given.
                        ScorePoint scorePoint = new ScorePoint("4.5.2", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "名单", 2, 2, CheckPrs.CheckMode.Equal, 1, 40));
                        scorePoint.setDescription("“名单”工作表中，应自动调整各列列宽至合适的大小");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表中，未自动调整各列列宽");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5.2异常!(" + ex.Message + ")");
                    }


                    try
                    {
                        // Compares the freeze-pane state of "名单" with the answer in Equal mode.
                        ScorePoint scorePoint = new ScorePoint("4.6.1", CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "名单", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“名单”工作表中，应为工作表的第1～3行设置冻结拆分窗格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表“冻结窗口”设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Looks up "部门代码" and sets "defindname" when an entry refers to "名单" over
                        // rows 4 to 1777 of column E or F, for example "名单!$F$4:$F$1777".
                        ScorePoint scorePoint = new ScorePoint("4.7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {

                            JObject m = GetPrs.GetDefinedName(ref doc, "部门代码");
                            foreach (KeyValuePair<string, JToken> item in m)
                            {
                                if (item.Value.ToString().Contains("名单"))
                                {
                                    // Both the E and the F form are accepted. A relative reference
                                    // such as "名单!F4:F1777" contains neither string and adds
                                    // nothing.
                                    if (item.Value.ToString().Contains("!$E$4:$E$1777")|| item.Value.ToString().Contains("!$F$4:$F$1777"))
                                    {
                                        values.Add("defindname", true);
                                    }
                                }
                            }


                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“名单”工作表中，应将数据区域各列的首行修改为各列的名称");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“名单”工作表数据区域各列首行的名称设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.7.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares values in B5:B24 of "统计分析" as text with the answer.
                        ScorePoint scorePoint = new ScorePoint("5.1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计分析", "B5:B24", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“统计分析”工作表中，B5:B24区域单元格值应与参考答案一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“统计分析”工作表B2:B24单元格值与参考答案不一致");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Applies the same text comparison to C5:C24.
                        ScorePoint scorePoint = new ScorePoint("5.1.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计分析", "C5:C24", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“统计分析”工作表中，C5:C24区域单元格值应与参考答案一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“统计分析”工作表C2:C24单元格值与参考答案不一致");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Builds values from D5:D24, keyed by cell, but only for keys that
                        // GetCellFormula also returned. A cell holding a typed constant therefore
                        // contributes no key, while a formula cell contributes its value.
                        ScorePoint scorePoint = new ScorePoint("5.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {

                            JObject s = GetPrs.GetCellFormula(ref doc, "统计分析", "D5:D24");
                            // The loop runs over the value lookup, so a cell that has a formula
                            // but no entry in the value lookup is also left out.
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref doc, "统计分析", "D5:D24", true))
                            {
                                if (s[item.Key] != null)
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“统计分析”工作表中，D5:D24区域应使用函数，应用已定义的名称，且单元格值应与参考答案一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“统计分析”工作表“D5:D24”区域未使用公式，或单元格值与参考答案不一致");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Collects formula-gated values over E5:E24, in the same way as 5.2.1.
                        ScorePoint scorePoint = new ScorePoint("5.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {

                            JObject s = GetPrs.GetCellFormula(ref doc, "统计分析", "E5:E24");
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref doc, "统计分析", "E5:E24", true))
                            {
                                if (s[item.Key] != null)
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“统计分析”工作表中，E5:E24区域应使用函数，应用已定义的名称，且单元格值应与参考答案一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“统计分析”工作表“E5:E24”区域未使用公式，或单元格值与参考答案不一致");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // F5:F24 uses a plain text comparison, so this point does not require a
                        // formula.
                        ScorePoint scorePoint = new ScorePoint("5.2.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计分析", "F5:F24", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“统计分析”工作表中，F5:F24区域单元格值应与参考答案一致");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“统计分析”工作表F5:F24区域单元格值与参考答案不一致");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // G5:G24 is compared with CheckCellValue rather than CheckCellText.
                        ScorePoint scorePoint = new ScorePoint("5.2.4", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "统计分析", "G5:G24", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“统计分析”工作表中，G5:G24区域单元格值应与参考答案一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“统计分析”工作表G5:G24区域单元格值与参考答案不一致");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.4异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // H5:H24 is compared with CheckCellValue, the same as column G.
                        ScorePoint scorePoint = new ScorePoint("5.2.5", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "统计分析", "H5:H24", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“统计分析”工作表中，H5:H24区域单元格值应与参考答案一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.7);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“统计分析”工作表H5:H24区域单元格值与参考答案不一致");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Inspects the conditional format on "统计分析". It records "formula" for an
                        // accepted even-row, non-empty formula, "Border" for top and bottom border
                        // styles, and "patternFill_Tint" for a theme fill that is not darkened.
                        ScorePoint scorePoint = new ScorePoint("5.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "统计分析");
                            string firstCell = "";
                            if (worksheet != null)
                            {
                                // Takes the first conditional-format block whose reference
                                // Common.isInRangess accepts for B4:H24.
                                ConditionalFormatting conditionalFormatting = worksheet.Elements<ConditionalFormatting>().Where(c => Common.isInRangess(c.SequenceOfReferences.ToString(), "B4:H24")).FirstOrDefault();
                                if (conditionalFormatting != null)
                                {
                                    // The anchor cell is the text before the first colon, with '$'
                                    // turned into a space and the result trimmed. "B5:H24" gives
                                    // "B5", and the accepted formulas below are built from it. It
                                    // stays empty when no block was found.
                                    firstCell = conditionalFormatting.SequenceOfReferences.ToString().Split(':')[0].Replace('$', ' ').Trim();
                                }
                            }
                            // Rule details come from a separate helper over the same range. Its
                            // "formula0" key is compared with text built from the anchor found
                            // above.
                            JObject o = GetPrs.GetCellConditionalFormattingRuleExtras(ref doc, "统计分析", "B4:H24", false, false, true);
                            if (o["formula0"] != null)
                            {
                                // Four spellings pass. With anchor "B5", these are
                                // "AND(B5<>\"\",MOD(ROW(),2)=0)", the same two terms swapped, and
                                // the two orders of ISEVEN(ROW(B5)) with the non-empty test. Extra
                                // spaces or a different anchor do not match.
                                if (o["formula0"].ToString() == "AND(" + firstCell + "<>\"\",MOD(ROW(),2)=0)" ||
                                    o["formula0"].ToString() == "AND(MOD(ROW(),2)=0," + firstCell + "<>\"\")" ||
                                    o["formula0"].ToString() == "AND(" + firstCell + "<>\"\",ISEVEN(ROW(" + firstCell + ")))" ||
                                    o["formula0"].ToString() == "AND(ISEVEN(ROW(" + firstCell + "))," + firstCell + "<>\"\")")
                                {
                                    values.Add("formula", true);
                                }
                            }
                            // Both border-style keys must be present, and neither may print as the
                            // text "False".
                            if (o["TopBorder style"] != null && o["BottomBorder style"] != null && o["TopBorder style"].ToString() != "False" && o["BottomBorder style"].ToString() != "False")
                            {
                                values.Add("Border", true);
                            }
                            // Set to true when a theme fill exists, then overwritten with false
                            // below if the tint is negative, so these two tests must stay in this
                            // order. A tint of -0.25 gives false; a tint of 0.6 with a theme stays
                            // true.
                            if (o["patternFill_Theme"] != null)
                            {
                                values["patternFill_Tint"] = true;
                            }
                            // A negative tint without a theme also writes false. A non-negative
                            // tint without a theme leaves no key at all.
                            if (o["patternFill_Tint"] != null && double.Parse(o["patternFill_Tint"].ToString()) < 0)
                            {
                                values["patternFill_Tint"] = false;
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“统计分析”工作表中，应为数据区域设置条件格式为：单元格非空、且处于偶数行时，该单元格自动以某一浅色填充并添加上下边框线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“统计分析”工作表条件格式设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // The format is checked over G4:G26, which runs one row above and two rows
                        // below G5:G24.
                        ScorePoint scorePoint = new ScorePoint("5.4.1", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "统计分析", "G4:G26", CheckPrs.CheckMode.Equal, null, null));
                        scorePoint.setDescription("“统计分析”工作表中，G5:G24区域单元格格式应修改为“百分比”，小数位数为“3”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“统计分析”工作表G5:G24区域单元格格式设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Concatenates the text of every series name in the first chart of the
                        // "分析图表" chart sheet, in document order; series named "A", "B" and "C"
                        // give "ABC". A missing sheet, a sheet that is not a chart sheet, or a
                        // missing chart leaves values empty.
                        ScorePoint scorePoint = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Sheets are matched by exact name. If the sheet is absent, the lambda
                            // returns before touching any part.
                            Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (sheet == null)
                            {
                                return;
                            }
                            string relationshipId = sheet.Id.ToString();
                            // The sheet's relationship id resolves its part. Only a part whose
                            // type name contains "ChartsheetPart" is examined, so a chart placed
                            // on an ordinary worksheet yields nothing.
                            var chartPart = doc.WorkbookPart.GetPartById(relationshipId);
                            if (chartPart.GetType().ToString().Contains("ChartsheetPart"))
                            {
                                // Only the first chart part in the chart sheet's drawing is read.
                                ChartPart chartPart1 = ((ChartsheetPart)chartPart).DrawingsPart.ChartParts.FirstOrDefault();
                                if (chartPart1 != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.ChartSpace chartSpace = chartPart1.ChartSpace;
                                    if (chartSpace != null)
                                    {
                                        if (chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().Any())
                                        {
                                            // Descendants collects series names from every chart
                                            // group inside the first chart, so bar and line series
                                            // are gathered together.
                                            var seriesText = chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault().Descendants<DocumentFormat.OpenXml.Drawing.Charts.SeriesText>();

                                            // s starts empty, so a chart with no series names
                                            // still records "seriesText", as an empty string.
                                            string s = "";
                                            foreach (var item in seriesText)
                                            {
                                                s += item.InnerText;
                                            }

                                            values.Add("seriesText", s);

                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“分析图表”工作表中，应存在组合图的图表，数据来源为“报考部门，女性人数，男性人数，其中：女性所占比例”四列数据");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“分析图表”工作表中不存在组合图的图表，或图表数据来源错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Reads the first bar chart in the plot area. It records that chart's
                        // grouping under "lineChart", plus a "barChartSeries" flag when one of its
                        // series names refers to "女性人数".
                        ScorePoint scorePoint = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {

                            Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (sheet == null)
                            {
                                return;
                            }
                            string relationshipId = sheet.Id.ToString();

                            var chartPart = doc.WorkbookPart.GetPartById(relationshipId);
                            if (chartPart.GetType().ToString().Contains("ChartsheetPart"))
                            {
                                ChartPart chartPart1 = ((ChartsheetPart)chartPart).DrawingsPart.ChartParts.FirstOrDefault();
                                if (chartPart1 != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.ChartSpace chartSpace = chartPart1.ChartSpace;
                                    if (chartSpace != null)
                                    {
                                        if (chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().Any())
                                        {
                                            Object chart = chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                                            // The plot area is taken with First(), so a chart with
                                            // no plot area throws and the point is logged as an
                                            // exception.
                                            DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = chartPart1.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();

                                            // If the plot area has no bar chart, neither key is
                                            // added.
                                            if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().Any())
                                            {
                                                var lineChart = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().FirstOrDefault();
                                                // BarGrouping is read without a null test, so a bar
                                                // chart lacking that element throws into the catch.
                                                values.Add("lineChart", lineChart.BarGrouping.Val.ToString());
                                                // The series match is a substring test over the
                                                // whole inner XML of the reference, which includes
                                                // its formula and any cached text. A series without
                                                // a string reference throws inside the Where.
                                                var v = lineChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries>().Where(c => c.SeriesText.StringReference.InnerXml.Contains("女性人数")).FirstOrDefault();
                                                if (v != null)
                                                {
                                                    values.Add("barChartSeries", true);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“分析图表”工作表中，组合图表中“女性人数”系列图表类型应为“堆积柱形图”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“分析图表”工作表中组合图表中“女性人数”系列图表类型错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Reads the chart the same way as 6.2, but for "男性人数". Both points look
                        // only at the first bar chart, so both series must sit in that one bar
                        // group for both points to find them.
                        ScorePoint scorePoint = new ScorePoint("6.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {

                            Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (sheet == null)
                            {
                                return;
                            }
                            string relationshipId = sheet.Id.ToString();

                            var chartPart = doc.WorkbookPart.GetPartById(relationshipId);
                            if (chartPart.GetType().ToString().Contains("ChartsheetPart"))
                            {
                                ChartPart chartPart1 = ((ChartsheetPart)chartPart).DrawingsPart.ChartParts.FirstOrDefault();
                                if (chartPart1 != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.ChartSpace chartSpace = chartPart1.ChartSpace;
                                    if (chartSpace != null)
                                    {
                                        if (chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().Any())
                                        {
                                            Object chart = chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                                            DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = chartPart1.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();

                                            if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().Any())
                                            {
                                                var lineChart = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().FirstOrDefault();
                                                values.Add("lineChart", lineChart.BarGrouping.Val.ToString());
                                                var v = lineChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries>().Where(c => c.SeriesText.StringReference.InnerXml.Contains("男性人数")).FirstOrDefault();
                                                if (v != null)
                                                {
                                                    values.Add("barChartSeries", true);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“分析图表”工作表中，组合图表中“男性人数”系列图表类型应为“堆积柱形图”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“分析图表”工作表中组合图表中“男性人数”系列图表类型错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Finds the value axis positioned at "r". In the first line chart, it
                        // records the grouping as "lineChart", sets "linechart" when one of the
                        // chart's axis ids equals that axis's id, and stores the first line
                        // series' name formula as "reference1". JSON keys are case-sensitive, so
                        // "lineChart" and "linechart" coexist.
                        ScorePoint scorePoint = new ScorePoint("6.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {

                            Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (sheet == null)
                            {
                                return;
                            }
                            string relationshipId = sheet.Id.ToString();
                            var chartPart = doc.WorkbookPart.GetPartById(relationshipId);
                            if (chartPart.GetType().ToString().Contains("ChartsheetPart"))
                            {
                                ChartPart chartPart1 = ((ChartsheetPart)chartPart).DrawingsPart.ChartParts.FirstOrDefault();

                                if (chartPart1 != null)
                                {

                                    DocumentFormat.OpenXml.Drawing.Charts.ChartSpace chartSpace = chartPart1.ChartSpace;
                                    if (chartSpace != null)
                                    {
                                        if (chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().Any())
                                        {

                                            Object chart = chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                                            DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = chartPart1.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                            // Only an axis whose position prints as "r" is used.
                                            // If there is no right-hand value axis, nothing below
                                            // is recorded.
                                            var ValueAxis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "r").FirstOrDefault();
                                            if (ValueAxis != null)
                                            {
                                                if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.LineChart>().Any())
                                                {
                                                    var lineChart = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.LineChart>().FirstOrDefault();
                                                    // Grouping is read without a null test, so a line
                                                    // chart lacking that element throws into the catch.
                                                    values.Add("lineChart", lineChart.Grouping.Val.ToString());
                                                    Object o = lineChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.AxisId>().Last();
                                                    foreach (var item in lineChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.AxisId>())
                                                    {
                                                        // The ids are compared as text. A line chart listing
                                                        // axis ids 500 and 600 matches a right axis with id
                                                        // 600, which ties the line series to that axis.
                                                        if (((DocumentFormat.OpenXml.Drawing.Charts.UnsignedIntegerType)item).Val.ToString() == ((DocumentFormat.OpenXml.Drawing.Charts.UnsignedIntegerType)ValueAxis.AxisId).Val.ToString())
                                                        {
                                                            values.Add("linechart", true);
                                                            break;
                                                        }
                                                    }
                                                    // Takes the first line series, whose name must come
                                                    // from a string reference with a formula. A series
                                                    // named by a literal value throws, and the point is
                                                    // logged as an exception.
                                                    DocumentFormat.OpenXml.Drawing.Charts.LineChartSeries s = lineChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.LineChartSeries>().First();
                                                    if (s != null)
                                                    {
                                                        values.Add("reference1", s.SeriesText.StringReference.Formula.Text);
                                                    }
                                                }
                                            }

                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“分析图表”工作表中，组合图表中“其中：女性所占比例”系列图表类型应为“带数据标记的折线图”，且为次坐标轴");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“分析图表”工作表中组合图表中“其中：女性所占比例”系列图表类型错误,或不为次坐标轴");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the chart title on "分析图表" with the answer. The argument 1 is
                        // passed through as given.
                        ScorePoint scorePoint = new ScorePoint("6.5", CheckPrs.CheckChartTitleInChartSheet(ref user_doc, ref answer_doc, "分析图表", 1, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“分析图表”工作表中，图表标题应修改为与数据上方第1行中的标题内容一致，并可同步变化");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“分析图表”工作表标题内容未按题目要求设置");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // The chart-type check runs in Has mode with argument 1, unlike the Equal
                        // comparisons around it.
                        ScorePoint scorePoint = new ScorePoint("6.6", CheckPrs.CheckChartTypeInChartSheet(ref user_doc, ref answer_doc, "分析图表", 1, CheckPrs.CheckMode.Has));
                        scorePoint.setDescription("“分析图表”工作表中，参照“图表示例.png”图片，为图表应用一种样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“分析图表”图表工作表图表样式设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares line-series markers in Equal mode. The trailing true is passed
                        // through unchanged.
                        ScorePoint scorePoint = new ScorePoint("6.7", CheckPrs.CheckMarkerOfLineChartInChartSheet(ref user_doc, ref answer_doc, "分析图表", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("“分析图表”工作表中，参照“图表示例.png”图片，图表的折线图系列数据标记为内置“菱形”，大小为“10”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“分析图表”图表工作表中未设置特定的数据系列数据标记为内置“菱形”，大小为“10”");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.7异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares the chart's legend settings with the answer in Equal mode.
                        ScorePoint scorePoint = new ScorePoint("6.8", CheckPrs.CheckChartLegendInChartSheet(ref user_doc, ref answer_doc, "分析图表", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“分析图表”工作表中，参照“图表示例.png”图片，图表图例应修改为“顶部”");
                        scorePoint.setSolution("。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“分析图表”图表工作表图列位置设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Reads the first value axis: major unit, orientation, minimum and
                        // maximum. When the file stores no maximum, "330" is recorded, so an
                        // automatic maximum compares the same as an explicit 330; an explicit 300
                        // records "300". No default is supplied for the minimum.
                        ScorePoint scorePoint = new ScorePoint("6.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {

                            Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (sheet == null)
                            {
                                return;
                            }
                            string relationshipId = sheet.Id.ToString();
                            var chartPart = doc.WorkbookPart.GetPartById(relationshipId);
                            if (chartPart.GetType().ToString().Contains("ChartsheetPart"))
                            {
                                ChartPart chartPart1 = ((ChartsheetPart)chartPart).DrawingsPart.ChartParts.FirstOrDefault();
                                if (chartPart1 != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = chartPart1.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                    if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.ValueAxis axis = null;

                                        // This point reads the first ValueAxis, while 6.11 and
                                        // 6.12 read the last. With a single value axis, they all
                                        // read the same one.
                                        axis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().First();
                                        if (axis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorUnit>().Count() > 0)
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.MajorUnit majorUnit = axis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorUnit>().First();
                                            values.Add("majorUnit", ((DocumentFormat.OpenXml.Drawing.Charts.AxisUnitType)(majorUnit)).Val.ToString());
                                        }
                                        if (axis.Scaling != null)
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.Scaling scaling = axis.Scaling;
                                            // Orientation is read without a null test, so a
                                            // Scaling element lacking it throws into the catch.
                                            values.Add("orientation", scaling.Orientation.Val.ToString());
                                            if (scaling.MinAxisValue != null)
                                            {
                                                values.Add("minAxisValue", ((DocumentFormat.OpenXml.Drawing.Charts.DoubleType)(scaling.MinAxisValue)).Val.ToString());
                                            }
                                            if (scaling.MaxAxisValue != null)
                                            {
                                                values.Add("maxAxisValue", ((DocumentFormat.OpenXml.Drawing.Charts.DoubleType)(scaling.MaxAxisValue)).Val.ToString());
                                            }
                                            if (scaling.MaxAxisValue == null)
                                            {
                                                values.Add("maxAxisValue", "330");
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“分析图表”工作表中，组合图表的左侧纵坐标轴格式应修改最大值为“330”，最小值为“0”，单位为“30”");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“分析图表”图表工作表左侧纵坐标轴格式设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.9异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Records the major tick-mark type of the first value axis, when it has
                        // one. The check requires a chart part, but not the chart-element test
                        // used in 6.1 to 6.4.
                        ScorePoint scorePoint = new ScorePoint("6.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {

                            Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (sheet == null)
                            {
                                return;
                            }
                            string relationshipId = sheet.Id.ToString();
                            var chartPart = doc.WorkbookPart.GetPartById(relationshipId);
                            if (chartPart.GetType().ToString().Contains("ChartsheetPart"))
                            {
                                ChartPart chartPart1 = ((ChartsheetPart)chartPart).DrawingsPart.ChartParts.FirstOrDefault();
                                if (chartPart1 != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = chartPart1.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                    if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.ValueAxis axis = null;

                                        axis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().First();
                                        if (axis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark>().Count() > 0)
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark majorTick = axis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark>().First();
                                            values.Add("majorTick", ((DocumentFormat.OpenXml.Drawing.Charts.TickMarkType)(majorTick)).Val.ToString());
                                        }

                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“分析图表”工作表中，组合图表的左侧纵坐标轴刻度线类型为“外部”，且颜色应做适当修改");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“分析图表”图表工作表左侧纵坐标轴格式设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.10异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Reads the same fields as 6.9, but from the last value axis. It records
                        // "0" and "0.6" when the minimum or maximum is absent; a stored maximum of
                        // 0.5 records "0.5".
                        ScorePoint scorePoint = new ScorePoint("6.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {

                            Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (sheet == null)
                            {
                                return;
                            }
                            string relationshipId = sheet.Id.ToString();
                            var chartPart = doc.WorkbookPart.GetPartById(relationshipId);
                            if (chartPart.GetType().ToString().Contains("ChartsheetPart"))
                            {
                                ChartPart chartPart1 = ((ChartsheetPart)chartPart).DrawingsPart.ChartParts.FirstOrDefault();
                                if (chartPart1 != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = chartPart1.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                    if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.ValueAxis axis = null;

                                        // Last() picks the value axis that appears latest in the
                                        // plot area. With one value axis, this is the same axis
                                        // 6.9 reads.
                                        axis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Last();
                                        if (axis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorUnit>().Count() > 0)
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.MajorUnit majorUnit = axis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorUnit>().First();
                                            values.Add("majorUnit", ((DocumentFormat.OpenXml.Drawing.Charts.AxisUnitType)(majorUnit)).Val.ToString());
                                        }
                                        if (axis.Scaling != null)
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.Scaling scaling = axis.Scaling;
                                            values.Add("orientation", scaling.Orientation.Val.ToString());
                                            if (scaling.MinAxisValue != null)
                                            {
                                                values.Add("minAxisValue", ((DocumentFormat.OpenXml.Drawing.Charts.DoubleType)(scaling.MinAxisValue)).Val.ToString());
                                            }
                                            if (scaling.MaxAxisValue != null)
                                            {
                                                values.Add("maxAxisValue", ((DocumentFormat.OpenXml.Drawing.Charts.DoubleType)(scaling.MaxAxisValue)).Val.ToString());
                                            }
                                            if (scaling.MinAxisValue == null)
                                            {
                                                values.Add("minAxisValue", "0");
                                            }
                                            if (scaling.MaxAxisValue == null)
                                            {
                                                values.Add("maxAxisValue", "0.6");
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“分析图表”工作表中，组合图表的右侧纵坐标轴格式应修改最大值为“0.6”，最小值为“0”，单位为“0.1”");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“分析图表”图表工作表右侧纵坐标轴格式设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.11异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Reads the major tick mark of the last value axis, mirroring 6.10 for the
                        // other side.
                        ScorePoint scorePoint = new ScorePoint("6.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {

                            Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (sheet == null)
                            {
                                return;
                            }
                            string relationshipId = sheet.Id.ToString();
                            var chartPart = doc.WorkbookPart.GetPartById(relationshipId);
                            if (chartPart.GetType().ToString().Contains("ChartsheetPart"))
                            {
                                ChartPart chartPart1 = ((ChartsheetPart)chartPart).DrawingsPart.ChartParts.FirstOrDefault();
                                if (chartPart1 != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = chartPart1.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                    if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.ValueAxis axis = null;

                                        axis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Last();
                                        if (axis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark>().Count() > 0)
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark majorTick = axis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark>().First();
                                            values.Add("majorTick", ((DocumentFormat.OpenXml.Drawing.Charts.TickMarkType)(majorTick)).Val.ToString());
                                        }

                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“分析图表”工作表中，组合图表的右侧纵坐标轴刻度线类型为“外部”，且颜色应做适当修改");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“分析图表”图表工作表右侧纵坐标轴格式设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.12异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // The guard tests for a value axis, but the tick mark is then read from
                        // the first category axis. A chart that has value axes but no category
                        // axis throws at First() and is logged as an exception.
                        ScorePoint scorePoint = new ScorePoint("6.13", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {

                            Sheet sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (sheet == null)
                            {
                                return;
                            }
                            string relationshipId = sheet.Id.ToString();
                            var chartPart = doc.WorkbookPart.GetPartById(relationshipId);
                            if (chartPart.GetType().ToString().Contains("ChartsheetPart"))
                            {
                                ChartPart chartPart1 = ((ChartsheetPart)chartPart).DrawingsPart.ChartParts.FirstOrDefault();
                                if (chartPart1 != null)
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = chartPart1.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                    if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any())
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.CategoryAxis axis = null;

                                        axis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.CategoryAxis>().First();
                                        if (axis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark>().Count() > 0)
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark majorTick = axis.Elements<DocumentFormat.OpenXml.Drawing.Charts.MajorTickMark>().First();
                                            values.Add("majorTick", ((DocumentFormat.OpenXml.Drawing.Charts.TickMarkType)(majorTick)).Val.ToString());
                                        }

                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“分析图表”工作表中，组合图表的横坐标轴刻度线类型为“外部”，且颜色应做适当修改");
                        scorePoint.setSolution(" ");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“分析图表”图表组合图表的横坐标轴格式设置错误");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.13异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Compares sheet existence with CheckSheetExist. This point runs last,
                        // while each 6.x lambda above already returns with no values when "分析图表"
                        // is absent.
                        ScorePoint scorePoint = new ScorePoint("6.14", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "分析图表"));
                        scorePoint.setDescription("“统计分析”工作表中图表的位置应移动至新工作表中，且名称为“分析图表”（需将该点完成后，才能检测到关于图表的操作）");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前图表的位置未移动到“分析图表”中");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.14异常(" + ex.Message + ")");
                    }
                    // The answer workbook is closed only after the last point, because every point
                    // from 2.1 onward reads it.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // The user workbook is closed whether or not the answer workbook opened, because
                // this line sits outside the answer-document block.
                user_doc.Close();
                user_doc = null;
            }



            // "data" appears only when at least one point completed. "Score" and "Style" are
            // always added, so even a failed open returns a Score of 0.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // "Count" is the number of completed points. It falls below the number of points
            // attempted whenever any point threw or 4.5.1 was skipped.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }
            // totalScore is added as a double. For example, two completed points worth 0.5 and
            // 0.7, both awarded in full, give 1.2.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
