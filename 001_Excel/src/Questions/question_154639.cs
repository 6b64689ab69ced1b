/*
 * Grades one spreadsheet exercise by opening a submitted workbook and a reference answer workbook,
 * then running 38 score points in a fixed order. Each point is built either from a CheckPrs
 * comparison or from a delegate that reads facts out of a document into a JObject. Every point
 * sits in its own try/catch, so an exception in one adds a message to wrongInfo and the remaining
 * points still run. Results, earned scores and messages build up in instance fields shared by all
 * points. Both documents are closed before those fields are packed into the JObject that Check
 * returns.
 */
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing;
using System;
using A = DocumentFormat.OpenXml.Drawing;
using System.Text.RegularExpressions;

namespace Excel.Questions
{
    /// <summary>
    /// Grader with two public entry points: Availability, which reports a fixed status, and Check,
    /// which does all the work. Check fills the instance fields below but never clears them. A
    /// second Check on the same instance would therefore start with the first call's data, messages
    /// and score already in place.
    /// </summary>
    class question_154639
    {
        /// <summary>
        /// Output object returned by Check. Keys are added only after both documents are closed, in
        /// the order data, OpenDocErrors, WrongInfo, Count, Score, Style. The first four appear
        /// only when they have content.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point, holding whatever that point's getResult returned. A point
        /// whose block throws before its data.Add contributes no entry. The "Count" written at the
        /// end therefore equals the number of points that got that far, which is 38 when none fails
        /// early.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Error strings yielded by Common.OpenDoc, first for the submitted workbook and then for
        /// the answer workbook. They go into the output under "OpenDocErrors" only if at least one
        /// was collected.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages for the candidate. It holds each point's getWrongInfo strings, plus one
        /// "评分点&lt;id&gt;异常" line carrying the exception message for any point whose block throws.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that complete. For example, if point 1.1
        /// yields 0.5 and point 2.1 yields 1, the sum is 1.5 after those two. The totals set across
        /// all 38 points add up to 30.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// Workbook file name handed to Common.OpenDoc together with the matching path argument.
        /// The user, source and answer names are the same text, so only the path tells the files
        /// apart.
        /// </summary>
        const string user_file = "ET.xlsx";
        const string source_file = "ET.xlsx";
        const string answer_file = "ET.xlsx";

        /// <summary>
        /// Documents assigned by reference inside Common.OpenDoc. Check closes user_doc and
        /// answer_doc and resets both to null once grading ends.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc, source_doc, answer_doc;

        /// <summary>
        /// Reports a constant status string; it reads no field and gives the same answer whether or
        /// not Check has run.
        /// </summary>
        public string Availability()
        {
            // The status is a literal; no file or document check stands behind it.
            return "available";
        }
        /// <summary>
        /// Opens the submitted workbook, then opens the answer workbook only if the first one
        /// opened. It runs every score point against the pair, closes both, and builds the result.
        /// The result always carries "Score" and "Style". When the submitted workbook fails to
        /// open, the result holds only the open errors, a score of 0 and the style tag.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {

            SharedStrings ss = new SharedStrings();
            // OpenDoc both returns error strings and sets user_doc through ref. Every string is
            // kept whether or not the document opened, so the reason a file could not be read
            // reaches the output.
            foreach (string errInfo in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // Errors are appended as plain strings; the answer workbook's errors follow later
                // in the same array, so submitted-file errors come first.
                openDocErrors.Add(errInfo);
            }
            // Nothing else runs unless OpenDoc left user_doc non-null. When it is null, the answer
            // workbook is never opened, so no answer-file errors can appear either.
            if (user_doc != null)
            {
                //打开参考文件
                foreach (string errInfo in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(errInfo);
                }

                // Every score point reads both documents, so without the answer workbook none of
                // them runs. The submitted document is still closed further down.
                if (answer_doc != null)
                {
                    // Every score point follows the same order. It builds the ScorePoint from an
                    // id and a comparison result, then sets the description, solution, total and
                    // wrong-info template, and then the marking mode. Finally it appends getResult
                    // to data, adds getUserScore to totalScore and copies getWrongInfo into
                    // wrongInfo. An exception anywhere in a block skips only the rest of that
                    // block.
                    try
                    {
                        // The delegate receives one document and the values object, both by ref,
                        // and records what it finds as named properties. The same extraction code
                        // runs for whichever document CheckCustomProperties passes in.
                        // CheckMode.Equal is the comparison mode requested.
                        ScorePoint score1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Reads the tab colour of the "入库明细" sheet as a JObject of properties;
                            // the trailing 1 is passed through as given.
                            JObject tabColors = GetPrs.GetTabColor(ref doc, "入库明细", 1);
                            // The tint1 flag records whether the colour came back as at most one
                            // property. One property gives true, and so does an empty result; two
                            // or more give false. Any extra colour attribute returned beside the
                            // first therefore turns the flag false.
                            if (tabColors.Count > 1)
                            {
                                values.Add("tint1", false);
                            }
                            else
                            {
                                values.Add("tint1", true);
                            }

                            // The colour properties are copied after the flag, so values ends up
                            // holding tint1 plus every property GetTabColor returned. For example,
                            // a one-property result yields two entries in values.
                            foreach (KeyValuePair<string, JToken> property in tabColors)
                            {
                                values.Add(property.Key, property.Value);
                            }
                        }, CheckPrs.CheckMode.Equal));

                        // The expected colour named in the message is orange, accent 4 (橙色，着色4).
                        score1_1.setDescription("在“ET.xlsx”工作簿中，“入库明细”表的标签颜色应设置为“橙色，着色4”");
                        // This point's solution text is empty; other points use a single space or
                        // "同上" instead.
                        score1_1.setSolution("");
                        // Each of the six tab-colour points is worth 0.5, which is 3 in total.
                        score1_1.setTotalScore(0.5);
                        // Default wrong-info message; the empty-data test below may set a
                        // different one.
                        score1_1.setWrongInfoTemplet("当前“入库明细”表的标签颜色设置错误");
                        // All 38 points in this class set this same marking mode, and each sets it
                        // before getResult is read.
                        score1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // getUserData is read only after the other setters have run. When it holds
                        // no properties, the template is set again to the "not modified" message
                        // for this sheet.
                        if (!score1_1.getUserData().HasValues)
                        {
                            score1_1.setWrongInfoTemplet("当前未修改“入库明细”表的标签颜色");
                        }

                        // The result entry is appended before the score and the messages. An
                        // exception raised by getUserScore or getWrongInfo therefore leaves a data
                        // entry whose score is never counted.
                        data.Add(score1_1.getResult());
                        totalScore += score1_1.getUserScore();
                        // Messages are copied one at a time, so a point can add several lines to
                        // wrongInfo, or none at all.
                        foreach (string wrong_info in score1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The point id goes into the message. For example, an exception whose
                        // message is "X" in point 1.1 is reported as "评分点1.1异常!(X)".
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same tab-colour extraction as point 1.1, applied to the "出库明细" sheet;
                        // its description again names orange, accent 4.
                        ScorePoint score1_2 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject tabColors = GetPrs.GetTabColor(ref doc, "出库明细", 1);
                            // For this sheet too, a colour result of more than one property
                            // records tint1 as false before the properties are copied.
                            if (tabColors.Count > 1)
                            {
                                values.Add("tint1", false);
                            }
                            else
                            {
                                values.Add("tint1", true);
                            }

                            foreach (KeyValuePair<string, JToken> property in tabColors)
                            {
                                values.Add(property.Key, property.Value);
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score1_2.setDescription("在“ET.xlsx”工作簿中，“出库明细”表的标签颜色应设置为“橙色，着色4”");
                        score1_2.setSolution("");
                        score1_2.setTotalScore(0.5);
                        score1_2.setWrongInfoTemplet("当前“出库明细”表的标签颜色设置错误");
                        score1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!score1_2.getUserData().HasValues)
                        {
                            score1_2.setWrongInfoTemplet("当前未修改“出库明细”表的标签颜色");
                        }

                        data.Add(score1_2.getResult());
                        totalScore += score1_2.getUserScore();
                        foreach (string wrong_info in score1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Tab-colour extraction for the "产品库存" sheet; its description names steel
                        // blue, accent 5 (钢蓝，着色5).
                        ScorePoint score1_3 = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject tabColors = GetPrs.GetTabColor(ref doc, "产品库存", 1);
                            if (tabColors.Count > 1)
                            {
                                values.Add("tint1", false);
                            }
                            else
                            {
                                values.Add("tint1", true);
                            }

                            foreach (KeyValuePair<string, JToken> property in tabColors)
                            {
                                values.Add(property.Key, property.Value);
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score1_3.setDescription("在“ET.xlsx”工作簿中，“产品库存”表的标签颜色应设置为“钢蓝，着色5”");
                        score1_3.setSolution("");
                        score1_3.setTotalScore(0.5);
                        score1_3.setWrongInfoTemplet("当前“产品库存”表的标签颜色设置错误");
                        score1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!score1_3.getUserData().HasValues)
                        {
                            score1_3.setWrongInfoTemplet("当前未修改“产品库存”表的标签颜色");
                        }

                        data.Add(score1_3.getResult());
                        totalScore += score1_3.getUserScore();
                        foreach (string wrong_info in score1_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Tab-colour extraction for the "产品查询" sheet; its description also names
                        // steel blue, accent 5.
                        ScorePoint score1_4 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject tabColors = GetPrs.GetTabColor(ref doc, "产品查询", 1);
                            if (tabColors.Count > 1)
                            {
                                values.Add("tint1", false);
                            }
                            else
                            {
                                values.Add("tint1", true);
                            }

                            foreach (KeyValuePair<string, JToken> property in tabColors)
                            {
                                values.Add(property.Key, property.Value);
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score1_4.setDescription("在“ET.xlsx”工作簿中，“产品查询”表的标签颜色应设置为“钢蓝，着色5”");
                        score1_4.setSolution("");
                        score1_4.setTotalScore(0.5);
                        score1_4.setWrongInfoTemplet("当前“产品查询”表的标签颜色设置错误");
                        score1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!score1_4.getUserData().HasValues)
                        {
                            score1_4.setWrongInfoTemplet("当前未修改“产品查询”表的标签颜色");
                        }

                        data.Add(score1_4.getResult());
                        totalScore += score1_4.getUserScore();
                        foreach (string wrong_info in score1_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Tab-colour extraction for the "产品信息" sheet; its description names light
                        // green, accent 6 (浅绿，着色6).
                        ScorePoint score1_5 = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject tabColors = GetPrs.GetTabColor(ref doc, "产品信息", 1);
                            if (tabColors.Count > 1)
                            {
                                values.Add("tint1", false);
                            }
                            else
                            {
                                values.Add("tint1", true);
                            }

                            foreach (KeyValuePair<string, JToken> property in tabColors)
                            {
                                values.Add(property.Key, property.Value);
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score1_5.setDescription("在“ET.xlsx”工作簿中，“产品信息”表的标签颜色应设置为“浅绿，着色6”");
                        score1_5.setSolution("");
                        score1_5.setTotalScore(0.5);
                        score1_5.setWrongInfoTemplet("当前“产品信息”表的标签颜色设置错误");
                        score1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!score1_5.getUserData().HasValues)
                        {
                            score1_5.setWrongInfoTemplet("当前未修改“产品信息”表的标签颜色");
                        }

                        data.Add(score1_5.getResult());
                        totalScore += score1_5.getUserScore();
                        foreach (string wrong_info in score1_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Last of the six tab-colour points, for the "使用帮助" sheet; its description
                        // also names light green, accent 6.
                        ScorePoint score1_6 = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject tabColors = GetPrs.GetTabColor(ref doc, "使用帮助", 1);
                            if (tabColors.Count > 1)
                            {
                                values.Add("tint1", false);
                            }
                            else
                            {
                                values.Add("tint1", true);
                            }

                            foreach (KeyValuePair<string, JToken> property in tabColors)
                            {
                                values.Add(property.Key, property.Value);
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score1_6.setDescription("在“ET.xlsx”工作簿中，“使用帮助”表的标签颜色应设置为“浅绿，着色6”");
                        score1_6.setSolution("");
                        score1_6.setTotalScore(0.5);
                        score1_6.setWrongInfoTemplet("当前“使用帮助”表的标签颜色设置错误");
                        score1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!score1_6.getUserData().HasValues)
                        {
                            score1_6.setWrongInfoTemplet("当前未修改“使用帮助”表的标签颜色");
                        }

                        data.Add(score1_6.getResult());
                        totalScore += score1_6.getUserScore();
                        foreach (string wrong_info in score1_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Records a single "table" flag for the "产品信息" sheet. The flag is true
                        // when GetTableName returns any property for range A1:F9, and false
                        // otherwise.
                        ScorePoint score2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            //获取表 产品信息 是否存在名称
                            JObject tableName = GetPrs.GetTableName(ref doc, "产品信息", "A1:F9");
                            // HasValues is true as soon as the returned object holds one property,
                            // so a single table found for the range is enough.
                            if (tableName.HasValues)
                            {
                                //存在则标记
                                values.Add("table", true);
                            }
                            else
                            {
                                // The false branch also adds the key, so values always contains
                                // "table" and a missing table shows up as false rather than as an
                                // absent key.
                                values.Add("table", false);
                            }
                        }, CheckPrs.CheckMode.Equal));

                        // The description asks for the sheet to be converted into a table; the
                        // message says it was not converted.
                        score2_1.setDescription("在“ET.xlsx”工作簿中，“产品信息”工作表应转换成表格");
                        score2_1.setSolution("");
                        // Worth 1 point, twice a tab-colour point.
                        score2_1.setTotalScore(1);
                        score2_1.setWrongInfoTemplet("当前“产品信息”表未转化为表格");
                        score2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score2_1.getResult());
                        totalScore += score2_1.getUserScore();
                        foreach (string wrong_info in score2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Table style comparison for the table on "产品信息" over A1:F9, with both
                        // documents passed in. The description names Table Style Medium 6
                        // (表样式中等深浅6).
                        ScorePoint score2_2_1 = new ScorePoint("2.2.1", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "产品信息", "A1:F9", CheckPrs.CheckMode.Equal));

                        score2_2_1.setDescription("在“ET.xlsx”工作簿中，应将“产品信息”表的表格样式设置为“表样式中等深浅6”");
                        score2_2_1.setSolution("");
                        score2_2_1.setTotalScore(1);
                        score2_2_1.setWrongInfoTemplet("当前“产品信息”表的表格样式设置错误");
                        score2_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score2_2_1.getResult());
                        totalScore += score2_2_1.getUserScore();
                        foreach (string wrong_info in score2_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Column-width comparison for "产品信息", with the numeric arguments passed
                        // through as given. The description asks for a width of 10 characters.
                        ScorePoint score2_2_2 = new ScorePoint("2.2.2", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "产品信息", 1, 6, CheckPrs.CheckMode.Equal, 1, 40));

                        // The expected width of 10 characters appears only in the description
                        // text.
                        score2_2_2.setDescription("在“ET.xlsx”工作簿中，应将“产品信息”表的列宽设置为“10字符”");
                        score2_2_2.setSolution("");
                        score2_2_2.setTotalScore(1);
                        score2_2_2.setWrongInfoTemplet("当前“产品信息”表的列宽设置错误");
                        score2_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Scans the user data to tell an untouched sheet from a wrongly set one;
                        // each entry whose text exactly equals "9.04166666666667" is counted.
                        JObject checkColumnWidth = score2_2_2.getUserData();
                        int num = 0;
                        foreach (KeyValuePair<string, JToken> Result in checkColumnWidth)
                        {
                            // The match is on the exact string form of the token, so a value
                            // written with different rounding, such as "9.0416666666667", is not
                            // counted.
                            if (Result.Value.ToString() == "9.04166666666667")
                            {
                                num++;
                            }
                        }
                        // The template switches to "not modified" only when exactly six entries
                        // match. For example, five matches plus one width of 10 give num 5, and
                        // the message stays "设置错误".
                        if (num==6)
                        {
                            score2_2_2.setWrongInfoTemplet("当前未修改“产品信息”表的列宽");
                        }

                        // Whichever template was chosen, the point is then appended and scored
                        // like the others.
                        data.Add(score2_2_2.getResult());
                        totalScore += score2_2_2.getUserScore();
                        foreach (string wrong_info in score2_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2.2异常!(" + ex.Message + ")");
                    }


                    try
                    {
                        // Checks picture embedding in F2:F9 of "产品信息". For each cell value it
                        // looks for table-name keys contained in the cell's text, and records that
                        // table entry's value under the cell's key.
                        ScorePoint score2_3 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            //获取表 产品信息 中的表格名称
                            JObject tableNames = GetPrs.GetTableNameNoRefer(ref doc, "产品信息");
                            //获取表 产品信息 F列单元格的值
                            JObject cellValues = GetPrs.GetCellValue(ref doc, "产品信息", "F2:F9", true);
                            // Prints the table-name object to the console; this does not change
                            // values.
                            Console.WriteLine(tableNames);
                            // A cell whose text contains no key adds nothing, so that cell is
                            // absent from values rather than false. If one cell's text contains
                            // two keys, the second Add uses the same cell key and JObject.Add
                            // throws. The catch below then reports the point as an exception.
                            foreach (KeyValuePair<string, JToken> result in cellValues)
                            {
                                foreach (KeyValuePair<string, JToken> result1 in tableNames)
                                {
                                    // Matching is by substring, so a key "p1" also matches a cell
                                    // whose text holds "p10".
                                    if (result.Value.ToString().Contains(result1.Key.ToString()))
                                    {
                                        values.Add(result.Key, result1.Value);
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        // The description asks for the pictures to be embedded into the F cells by
                        // name; the point is worth 1.
                        score2_3.setDescription("在“产品信息”表中，应将考生文件夹下的图片分别按名称“嵌入”F列单元格中");
                        score2_3.setSolution("");
                        score2_3.setTotalScore(1);
                        score2_3.setWrongInfoTemplet("当前“产品信息”表的图片“嵌入”错误");
                        score2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject userData = score2_3.getUserData();

                        data.Add(score2_3.getResult());
                        totalScore += score2_3.getUserScore();
                        foreach (string wrong_info in score2_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }


                    try
                    {
                        // Collects number-format codes for A5:A9 of "入库明细" and records a cell as
                        // true only when its code contains "yyyy", "mm" and "dd".
                        ScorePoint score3_1_1 = new ScorePoint("3.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject cells = GetPrs.GetCellsNumberingFormatCode(ref doc, "入库明细", new string[] { "A5:A9" });
                            foreach (KeyValuePair<string, JToken> Result in cells)
                            {
                                // Contains is case-sensitive and ordinal. So "yyyy/mm/dd" and
                                // "yyyy-mm-dd" pass, "YYYY/MM/DD" fails, and "yyyy/m/d" fails
                                // because "mm" is missing. A code such as "yyyy/mm/dd hh:mm" also
                                // passes, since only the presence of the three parts is tested.
                                if (Result.Value.ToString().Contains("yyyy") && Result.Value.ToString().Contains("mm") && Result.Value.ToString().Contains("dd"))
                                {
                                    // Cells that fail the test add nothing, so values holds only
                                    // the passing cells. For example, three passing cells out of
                                    // five give three true entries.
                                    values.Add(Result.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score3_1_1.setDescription("“入库明细”表A列的单元格格式应设置为自定义下的“yyyy/mm/dd”");
                        score3_1_1.setSolution("");
                        score3_1_1.setTotalScore(1);
                        score3_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score3_1_1.setWrongInfoTemplet("当前表“入库明细”第A列日期格式设置错误");

                        data.Add(score3_1_1.getResult());
                        totalScore += score3_1_1.getUserScore();
                        foreach (string wrong_info in score3_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // This point's exception message carries no "!" after 异常, unlike the
                        // tab-colour points.
                        wrongInfo.Add("评分点3.1.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same date-format test as point 3.1.1, run on A5:A9 of "出库明细".
                        ScorePoint score3_1_2 = new ScorePoint("3.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject cells = GetPrs.GetCellsNumberingFormatCode(ref doc, "出库明细", new string[] { "A5:A9" });
                            foreach (KeyValuePair<string, JToken> result in cells)
                            {
                                if (result.Value.ToString().Contains("yyyy") && result.Value.ToString().Contains("mm") && result.Value.ToString().Contains("dd"))
                                {
                                    values.Add(result.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score3_1_2.setDescription("“出库明细”表A列的单元格格式应设置为自定义下的“yyyy/mm/dd”");
                        score3_1_2.setSolution("");
                        score3_1_2.setTotalScore(1);
                        score3_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score3_1_2.setWrongInfoTemplet("当前表“出库明细”第A列日期格式设置错误");

                        data.Add(score3_1_2.getResult());
                        totalScore += score3_1_2.getUserScore();
                        foreach (string wrong_info in score3_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Reads the data validation attached to B2:B17 of "入库明细". It records the
                        // validation's type, its operator, whether its list source points into
                        // A2:A9 of "产品信息", and its second formula text. A key is added only for
                        // parts that exist.
                        ScorePoint score3_2_1 = new ScorePoint("3.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {

                            //获取工作表 入库明细 所有数据有效性验证
                            Worksheet selectSheet = Common.GetWorksheet(ref doc, "入库明细");
                            // Any is tested before First, so a sheet without a DataValidations
                            // element adds nothing instead of throwing. A missing sheet also
                            // leaves values empty.
                            if (selectSheet != null && selectSheet.Elements<DataValidations>().Any())

                            {

                                // Only the first DataValidations element is scanned, child by
                                // child.
                                foreach (var item in selectSheet.Elements<DataValidations>().First())

                                {
                                    // Each child is cast directly to DataValidation before its
                                    // attributes are read.
                                    DataValidation singleRameData = (DataValidation)item;

                                    // The sqref text is tested by containment. A validation whose
                                    // reference list is "B2:B17 D2:D17" is also taken, as is any
                                    // reference text with "B2:B17" inside it.
                                    if (singleRameData.SequenceOfReferences.ToString().Contains("B2:B17"))
                                    {
                                        //当前数据有效性的有效性条件：允许（任何值、序列、日期、时间、文本长度、自定义）
                                        if (singleRameData.Type != null)
                                        {
                                            // The type is stored as text; with no type attribute,
                                            // no "type" key is recorded.
                                            values.Add("type", singleRameData.Type.ToString());
                                        }

                                        //当前数据有效性规则里的“数据”条件，条件包括：（介于，未介于，等于，不等于，大于，小于，大于或等于，小于或等于）
                                        if (singleRameData.Operator != null)
                                        {
                                            // The operator is stored as text in the same way, and
                                            // is absent when the attribute is missing.
                                            values.Add("operator", singleRameData.Operator.ToString());
                                        }

                                        //判断序列条目，要么就是一段序列文字，要么就是一段产品信息!A2:A9（考生可能输入的也会出现绝对引用和相对引用的问题，A列产品名称，必须在A2:A9）
                                        if (singleRameData.Formula1 != null)
                                        {
                                            // Prints the first formula to the console; this does
                                            // not change values.
                                            Console.WriteLine(singleRameData.Formula1.Text);
                                            // The && order guarantees the text contains a "!"
                                            // before Split runs, so index 1 exists. For example,
                                            // "产品信息!$A$2:$A$9" splits to "$A$2:$A$9", and the
                                            // regex removes every "$" to give "A2:A9". That range
                                            // is then tested against A2:A9 with
                                            // Common.isInRangess. A literal list such as "a,b,c"
                                            // never contains the sheet prefix.
                                            if (singleRameData.Formula1.Text.Contains("产品信息!") && Common.isInRangess(Regex.Replace(singleRameData.Formula1.Text.Split('!')[1], "[$]", ""), "A2:A9"))
                                            {
                                                // Only true is ever recorded. A source outside A2:A9
                                                // therefore shows up as a missing "formula1" key,
                                                // not as false.
                                                values.Add("formula1", true);
                                            }
                                        }
                                        //获取其他类型的数据时，序列条目
                                        if (singleRameData.Formula2 != null)
                                        {
                                            values.Add("formula2", singleRameData.Formula2.Text);
                                        }
                                        // The loop stops at the first validation whose reference
                                        // matches, so a later validation covering the same cells
                                        // is ignored.
                                        break;
                                    }

                                }
                            }

                        }, CheckPrs.CheckMode.Equal));

                        // The description asks for a dropdown on B2:B17 that matches the reference
                        // answer; the point is worth 1.
                        score3_2_1.setDescription("在“入库明细”表中，应为B2:B17区域插入下拉列表且与参考答案一致");
                        score3_2_1.setSolution(" ");
                        score3_2_1.setTotalScore(1);
                        score3_2_1.setWrongInfoTemplet("当前在“入库明细”表中，在B2:B17插入下拉列表错误");
                        score3_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score3_2_1.getResult());
                        totalScore += score3_2_1.getUserScore();
                        foreach (string wrong_info in score3_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2.1异常!(" + ex.Message + ")");
                    }


                    try
                    {
                        // Same validation extraction as point 3.2.1, applied to B2:B17 of "出库明细".
                        // Its list source is still expected inside A2:A9 of "产品信息".
                        ScorePoint score3_2_2 = new ScorePoint("3.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            //获取工作表 出库明细 所有数据有效性验证
                            Worksheet selectSheet = Common.GetWorksheet(ref doc, "出库明细");
                            if (selectSheet != null && selectSheet.Elements<DataValidations>().Any())
                            {
                                foreach (var item in selectSheet.Elements<DataValidations>().First())
                                {
                                    DataValidation singleRameData = (DataValidation)item;

                                    if (singleRameData.SequenceOfReferences.ToString().Contains("B2:B17"))
                                    {
                                        //当前数据有效性的有效性条件：允许（任何值、序列、日期、时间、文本长度、自定义）
                                        if (singleRameData.Type != null)
                                        {
                                            values.Add("type", singleRameData.Type.ToString());
                                        }
                                        //当前数据有效性规则里的“数据”条件，条件包括：（介于，未介于，等于，不等于，大于，小于，大于或等于，小于或等于）
                                        if (singleRameData.Operator != null)
                                        {
                                            values.Add("operator", singleRameData.Operator.ToString());
                                        }
                                        //判断序列条目，要么就是一段序列文字，要么就是一段产品信息!A2:A9（考生可能输入的也会出现绝对引用和相对引用的问题）
                                        if (singleRameData.Formula1 != null)
                                        {
                                            Console.WriteLine(singleRameData.Formula1.Text);
                                            // The same "$" removal lets both "产品信息!A2:A9" and
                                            // "产品信息!$A$2:$A$9" reach the range test as "A2:A9".
                                            if (singleRameData.Formula1.Text.Contains("产品信息!") && Common.isInRangess(Regex.Replace(singleRameData.Formula1.Text.Split('!')[1], "[$]", ""), "A2:A9"))
                                            {
                                                values.Add("formula1", true);
                                            }
                                        }
                                        if (singleRameData.Formula2 != null)
                                        {
                                            values.Add("formula2", singleRameData.Formula2.Text);
                                        }
                                        // As in point 3.2.1, only the first matching validation in
                                        // the first DataValidations element is read.
                                        break;
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score3_2_2.setDescription("在“出库明细”表中，应为B2:B17区域插入下拉列表且与参考答案一致");
                        score3_2_2.setSolution(" ");
                        score3_2_2.setTotalScore(1);
                        score3_2_2.setWrongInfoTemplet("当前在“出库明细”表中，在B2:B17插入下拉列表错误");
                        score3_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score3_2_2.getResult());
                        totalScore += score3_2_2.getUserScore();
                        foreach (string wrong_info in score3_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // For C2:F17 of "入库明细", keeps only the cells that have a formula and
                        // records each one's value. The score thus depends on computed results,
                        // not on typed constants.
                        ScorePoint score3_3_1 = new ScorePoint("3.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            //判断是否包含公式
                            JObject Formulas = GetPrs.GetCellFormula(ref doc, "入库明细", "C2:F17");
                            //判断文本值
                            JObject CellValues = GetPrs.GetCellValue(ref doc, "入库明细", "C2:F17", true);
                            foreach (KeyValuePair<string, JToken> CellValues1 in CellValues)
                            {
                                // The JObject indexer returns null for a missing key, so a cell
                                // with no formula entry is skipped. For example, a formula cell
                                // showing 5 is recorded with 5, while a typed 5 in the next cell
                                // is left out.
                                if (Formulas[CellValues1.Key] != null)
                                {
                                    values.Add(CellValues1.Key, CellValues1.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score3_3_1.setDescription("在“入库明细”表中，C2:F17区域应包含公式和函数且单元格的值应与参考答案一致");
                        score3_3_1.setSolution(" ");
                        score3_3_1.setTotalScore(1);
                        // The message covers both failure kinds at once, a missing formula and a
                        // differing value.
                        score3_3_1.setWrongInfoTemplet("当前在“入库明细”表中，C2:F17区域未包含公式或函数且单元格的值应与参考答案不一致");
                        score3_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score3_3_1.getResult());
                        totalScore += score3_3_1.getUserScore();
                        foreach (string wrong_info in score3_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same formula-and-value extraction over C2:F17 of "出库明细".
                        ScorePoint score3_3_2 = new ScorePoint("3.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            //判断是否包含公式
                            JObject Formulas = GetPrs.GetCellFormula(ref doc, "出库明细", "C2:F17");
                            //判断文本值
                            JObject CellValues = GetPrs.GetCellValue(ref doc, "出库明细", "C2:F17", true);
                            foreach (KeyValuePair<string, JToken> CellValues1 in CellValues)
                            {
                                if (Formulas[CellValues1.Key] != null)
                                {
                                    values.Add(CellValues1.Key, CellValues1.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score3_3_2.setDescription("在“出库明细”表中，C2:F17区域应包含公式和函数且单元格的值应与参考答案一致");
                        score3_3_2.setSolution(" ");
                        score3_3_2.setTotalScore(1);
                        score3_3_2.setWrongInfoTemplet("当前在“出库明细”表中，C2:F17区域未包含公式或函数且单元格的值应与参考答案不一致");
                        score3_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score3_3_2.getResult());
                        totalScore += score3_3_2.getUserScore();
                        foreach (string wrong_info in score3_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Formula-and-value extraction over G2:I9 of "产品库存". It is written as a
                        // lambda rather than an anonymous delegate; both forms fit the same ref
                        // signature.
                        ScorePoint score4 = new ScorePoint("4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            //判断是否包含公式
                            JObject Formulas = GetPrs.GetCellFormula(ref doc, "产品库存", "G2:I9");
                            //判断文本值
                            JObject CellValues = GetPrs.GetCellValue(ref doc, "产品库存", "G2:I9", true);
                            foreach (KeyValuePair<string, JToken> CellValues1 in CellValues)
                            {
                                if (Formulas[CellValues1.Key] != null)
                                {
                                    values.Add(CellValues1.Key, CellValues1.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score4.setDescription("在“产品库存”表中，G2:I9区域应包含公式和函数且单元格的值应与参考答案一致");
                        score4.setSolution(" ");
                        score4.setTotalScore(1);
                        score4.setWrongInfoTemplet("当前在“产品库存”表中，G2:I9区域未包含公式或函数且单元格的值应与参考答案不一致");
                        score4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score4.getResult());
                        totalScore += score4.getUserScore();
                        foreach (string wrong_info in score4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Records "comment" as true only when GetCellCommentText finds anything
                        // for J1 of "产品库存". With no comment, values stays empty rather than
                        // holding false.
                        ScorePoint score5_1_1 = new ScorePoint("5.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // HasValues is true for any returned property, so a comment with any
                            // text, or none, counts here; its wording is tested in point 5.1.2.
                            if (GetPrs.GetCellCommentText(ref doc, "产品库存", "J1").HasValues)
                            {
                                values.Add("comment", true);
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score5_1_1.setDescription("在“产品库存”表中，应为J1单元格插入批注");
                        score5_1_1.setSolution(" ");
                        score5_1_1.setTotalScore(0.5);
                        score5_1_1.setWrongInfoTemplet("当前在“产品库存”表中，未在J1单元格插入批注");
                        score5_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score5_1_1.getResult());
                        totalScore += score5_1_1.getUserScore();
                        foreach (string wrong_info in score5_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Records "commentText" only when the J1 comment contains the full
                        // threshold sentence. The sentence maps quantity N to sufficient at N≥500,
                        // normal at 200≤N<500, warning at 50≤N<200 and short below 50.
                        ScorePoint score5_1_2 = new ScorePoint("5.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject Arr1 = GetPrs.GetCellCommentText(ref doc, "产品库存", "J1");
                            // The null test runs first, so a missing "commentText" entry skips the
                            // check instead of calling ToString on null. Matching is by substring,
                            // so extra text around the sentence is accepted. Every character must
                            // still match, including the full-width commas and the ≥ and < signs.
                            if (Arr1["commentText"] != null && Arr1["commentText"].ToString().Contains("库存数量N对应库存状态：N≥500充足，200≤N<500正常，50≤N<200预警，N<50紧缺"))
                            {
                                values.Add("commentText", true);
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score5_1_2.setDescription("在“产品库存”表中，J1单元格批注内容应为L7单元格中的文本");
                        score5_1_2.setSolution(" ");
                        score5_1_2.setTotalScore(0.5);
                        score5_1_2.setWrongInfoTemplet("当前在“产品库存”表中，J1单元格批注内容设置错误");
                        score5_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score5_1_2.getResult());
                        totalScore += score5_1_2.getUserScore();
                        foreach (string wrong_info in score5_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1.2异常!(" + ex.Message + ")");
                    }


                    try
                    {
                        // Examines conditional formatting on "产品库存". For each block covering
                        // exactly I2:I9, it takes the rule with the lowest priority number and
                        // records that rule's type. It also records "iconsize" when the rule's XML
                        // mentions the 4Rating icon set.
                        ScorePoint score5_2_1 = new ScorePoint("5.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品库存");
                            if (worksheet != null)
                            {
                                IEnumerable<DocumentFormat.OpenXml.Spreadsheet.ConditionalFormatting> conditionalFormattings = worksheet.Elements<DocumentFormat.OpenXml.Spreadsheet.ConditionalFormatting>();
                                List<string> cellReferences = Common.GetLongReferences("I2:I9");

                                List<JObject> allRules = new List<JObject>();

                                foreach (DocumentFormat.OpenXml.Spreadsheet.ConditionalFormatting conditionalFormatting in conditionalFormattings)
                                {
                                    JObject rule = new JObject();
                                    // This is equality, not containment, so a block whose sqref is
                                    // "I2:I10" or "I2:I9 K2:K9" is not examined.
                                    if (conditionalFormatting.SequenceOfReferences.ToString() == "I2:I9")
                                    {
                                        IEnumerable<DocumentFormat.OpenXml.Spreadsheet.ConditionalFormattingRule> formattingRules = conditionalFormatting.Elements<DocumentFormat.OpenXml.Spreadsheet.ConditionalFormattingRule>();
                                        // The minimum starts at 99 and is lowered rule by rule;
                                        // for priorities 3, 1 and 2 it ends at 1. If every rule's
                                        // priority is above 99, no rule matches and FirstOrDefault
                                        // returns null. Reading Type then throws, and the catch
                                        // reports this point as an exception.
                                        int priority = 99;
                                        foreach (DocumentFormat.OpenXml.Spreadsheet.ConditionalFormattingRule formattingRule in formattingRules)
                                        {
                                            // Priority is parsed from its text each time it is
                                            // compared and again when it is stored.
                                            if (int.Parse(formattingRule.Priority.ToString()) < priority)
                                            {
                                                priority = int.Parse(formattingRule.Priority.ToString());
                                            }
                                        }
                                        // Priorities are matched through their string forms, so
                                        // the rule taken is the first one whose priority text
                                        // equals the minimum.
                                        DocumentFormat.OpenXml.Spreadsheet.ConditionalFormattingRule conditionalFormattingRule = formattingRules.Where(c => c.Priority.ToString() == priority.ToString()).FirstOrDefault();
                                        if (conditionalFormattingRule.Type != null)
                                        {
                                            String type = conditionalFormattingRule.Type.ToString();
                                            // The type is recorded before the icon test, so a rule
                                            // of the right type with the wrong icon set still
                                            // contributes "type".
                                            values.Add("type", type);
                                            Console.WriteLine(conditionalFormattingRule.InnerXml);
                                            // The icon set name is found by substring in the
                                            // rule's inner XML, where SpreadsheetML writes it as
                                            // the iconSet attribute of the child iconSet element.
                                            if (conditionalFormattingRule.InnerXml.Contains("4Rating"))
                                            {
                                                values.Add("iconsize", true);
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        // The description asks for the four-rating (四等级) icon set on column I; the
                        // point is worth 1.
                        score5_2_1.setDescription("在“产品库存”表中，应为第I列设置条件格式为图标集下的“四等级”");
                        score5_2_1.setSolution(" ");
                        score5_2_1.setTotalScore(1);
                        score5_2_1.setWrongInfoTemplet("当前在“产品库存”表中，第I列设置条件格式错误");
                        score5_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score5_2_1.getResult());
                        totalScore += score5_2_1.getUserScore();
                        foreach (string wrong_info in score5_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Uses the same rule selection as point 5.2.1. Instead of the icon set, it
                        // checks that the chosen rule's XML holds the numeric thresholds 50, 200
                        // and 500, the values in the comment sentence of point 5.1.2.
                        ScorePoint score5_2_2 = new ScorePoint("5.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品库存");
                            if (worksheet != null)
                            {
                                IEnumerable<DocumentFormat.OpenXml.Spreadsheet.ConditionalFormatting> conditionalFormattings = worksheet.Elements<DocumentFormat.OpenXml.Spreadsheet.ConditionalFormatting>();
                                List<string> cellReferences = Common.GetLongReferences("I2:I9");

                                List<JObject> allRules = new List<JObject>();

                                foreach (DocumentFormat.OpenXml.Spreadsheet.ConditionalFormatting conditionalFormatting in conditionalFormattings)
                                {
                                    JObject rule = new JObject();
                                    if (conditionalFormatting.SequenceOfReferences.ToString() == "I2:I9")
                                    {
                                        IEnumerable<DocumentFormat.OpenXml.Spreadsheet.ConditionalFormattingRule> formattingRules = conditionalFormatting.Elements<DocumentFormat.OpenXml.Spreadsheet.ConditionalFormattingRule>();
                                        int priority = 99;
                                        foreach (DocumentFormat.OpenXml.Spreadsheet.ConditionalFormattingRule formattingRule in formattingRules)
                                        {
                                            if (int.Parse(formattingRule.Priority.ToString()) < priority)
                                            {
                                                priority = int.Parse(formattingRule.Priority.ToString());
                                            }
                                        }
                                        DocumentFormat.OpenXml.Spreadsheet.ConditionalFormattingRule conditionalFormattingRule = formattingRules.Where(c => c.Priority.ToString() == priority.ToString()).FirstOrDefault();
                                        if (conditionalFormattingRule.Type != null)
                                        {
                                            String type = conditionalFormattingRule.Type.ToString();
                                            // The type is recorded even when the thresholds fail,
                                            // so this point can differ from the reference on
                                            // "formatting" alone.
                                            values.Add("type", type);
                                            // The three nested tests amount to one test that all
                                            // three are present. Each pattern includes the closing
                                            // quote, so val="500" does not satisfy the val="50"
                                            // test. A threshold stored with any cfvo type other
                                            // than "num" also fails.
                                            if (conditionalFormattingRule.InnerXml.Contains(@" type=""num"" val=""50"""))
                                            {
                                                if (conditionalFormattingRule.InnerXml.Contains(@" type=""num"" val=""200"""))
                                                {
                                                    if (conditionalFormattingRule.InnerXml.Contains(@" type=""num"" val=""500"""))
                                                    {
                                                        // Only true is ever recorded, so wrong thresholds
                                                        // show up as a missing "formatting" key.
                                                        values.Add("formatting", true);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score5_2_2.setDescription("在“产品库存”表中，第I列条件格式的规则应设置为L7单元格中的条件");
                        score5_2_2.setSolution(" ");
                        score5_2_2.setTotalScore(1);
                        score5_2_2.setWrongInfoTemplet("当前在“产品库存”表中，第I列设置条件格式规则设置错误");
                        score5_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score5_2_2.getResult());
                        totalScore += score5_2_2.getUserScore();
                        foreach (string wrong_info in score5_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Reads the same sheet, range and filtering as point 4, so both points
                        // score the formula results in G2:I9 of "产品库存".
                        ScorePoint score5_3 = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            //判断是否包含公式
                            JObject Formulas = GetPrs.GetCellFormula(ref doc, "产品库存", "G2:I9");
                            //判断文本值
                            JObject CellValues = GetPrs.GetCellValue(ref doc, "产品库存", "G2:I9", true);
                            // Prints the formula object to the console; this does not change
                            // values.
                            Console.WriteLine(Formulas);
                            foreach (KeyValuePair<string, JToken> CellValues1 in CellValues)
                            {
                                if (Formulas[CellValues1.Key] != null)
                                {
                                    values.Add(CellValues1.Key, CellValues1.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score5_3.setDescription("在“产品库存”表中，G2:I9区域应包含公式和函数且单元格的值应与参考答案一致");
                        score5_3.setSolution(" ");
                        score5_3.setTotalScore(1);
                        score5_3.setWrongInfoTemplet("当前在“产品库存”表中，G2:I9区域未包含公式或函数且单元格的值应与参考答案不一致");
                        score5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score5_3.getResult());
                        totalScore += score5_3.getUserScore();
                        foreach (string wrong_info in score5_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Gets the pivot table locations and the data source on "产品库存". values is
                        // replaced by the data source object, which the ref parameter hands back
                        // to the caller. Location entries containing "A15" are then added to it as
                        // true.
                        ScorePoint score6_1 = new ScorePoint("6.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The empty name and the two false flags are passed through as given.
                            JObject Locations = GetPrs.GetPivotTableLocation(ref doc, "产品库存", "", false, false);
                            // Reassigning values discards the object the caller passed in, so
                            // anything added to it before this line would be lost. The location
                            // flags below go into the new object.
                            values = GetPrs.GetPivotTableDataSource(ref doc, "产品库存", "");
                            foreach (KeyValuePair<string, JToken> Location in Locations)
                            {
                                // Location text is tested by containment, so a reference such as
                                // "A15:G26" counts as starting at A15.
                                if (Location.Value.ToString().Contains("A15"))
                                {
                                    values.Add(Location.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score6_1.setDescription("在“产品库存”表中，为A1:J9区域插入数据透视表且位置在本表的A15单元格中");
                        score6_1.setSolution("同上");
                        score6_1.setTotalScore(1);
                        score6_1.setWrongInfoTemplet("当前表中数据透视表设置错误");
                        score6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The message is chosen from the user data once the point is set up. Empty
                        // data means no pivot table was found. Data whose JSON text lacks "A15"
                        // means the table starts elsewhere. Anything else is reported as a data
                        // source mismatch.
                        JObject userData = score6_1.getUserData();
                        if (!userData.HasValues)
                        {
                            // Message for a sheet with no pivot output at all.
                            score6_1.setWrongInfoTemplet("当前在“产品库存”表中，不存在数据透视图");
                        }
                        else if (!userData.ToString().Contains("A15"))
                        {
                            // The "A15" search runs over the whole serialized text, keys and
                            // values alike, so the text can appear anywhere in the data.
                            score6_1.setWrongInfoTemplet("当前工作表的数据工作表未从A15单元格开始");
                        }
                        else
                        {
                            // Reached when a location containing A15 exists, so the message points
                            // at the data source.
                            score6_1.setWrongInfoTemplet("当前数据透视图数据源错误");
                        }

                        data.Add(score6_1.getResult());
                        totalScore += score6_1.getUserScore();
                        foreach (string wrong_info in score6_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Finds the pivot table on "产品库存" whose location contains "A15". It turns
                        // that table's row fields into cache field names, joins them into one
                        // string, sorts the characters and stores the result under key "11".
                        ScorePoint score6_1_2 = new ScorePoint("6.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "产品库存");
                            PivotTablePart pivotTablePart = null;
                            if (worksheetPart != null)
                            {
                                // Only the first pivot table whose location mentions A15 is used.
                                // A sheet without such a table leaves values empty.
                                foreach (var part in worksheetPart.PivotTableParts)
                                {
                                    // Containment again, so the location "A15:F30" qualifies.
                                    if (part.PivotTableDefinition.Location.Reference.ToString().Contains("A15"))
                                    {
                                        pivotTablePart = part;
                                        break;
                                    }
                                }
                            }
                            if (pivotTablePart != null)
                            {
                                IEnumerable<DocumentFormat.OpenXml.Spreadsheet.CacheField> cashFields = null;
                                if (pivotTablePart.PivotTableCacheDefinitionPart != null && pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    cashFields = pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<DocumentFormat.OpenXml.Spreadsheet.CacheField>();
                                }
                                // With no RowFields element, no "11" key is recorded.
                                DocumentFormat.OpenXml.Spreadsheet.RowFields rowFields = pivotTablePart.PivotTableDefinition.RowFields;
                                if (rowFields != null)
                                {
                                    String result = "";
                                    IEnumerable<DocumentFormat.OpenXml.Spreadsheet.Field> fields = rowFields.Elements<DocumentFormat.OpenXml.Spreadsheet.Field>();
                                    // Each row field's Index picks the cache field at that
                                    // zero-based position, and its name is appended. For example,
                                    // rows 产品名称 then 产品规格 build "产品名称产品规格".
                                    for (int i = 0; i < fields.Count(); i++)
                                    {

                                        // The index is read by parsing the attribute's text.
                                        int index = int.Parse(fields.ElementAt(i).Index.ToString());
                                        if (cashFields.Count() >= index)
                                        {
                                            DocumentFormat.OpenXml.Spreadsheet.CacheField cashField = cashFields.ElementAt(index);
                                            result += cashField.Name.ToString();
                                        }
                                    }
                                    // Sorting the characters makes the key independent of field
                                    // order. "产品名称产品规格" and "产品规格产品名称" sort to the same string, as
                                    // would any names built from the same characters.
                                    char[] tmp = result.ToCharArray() ;
                                    Array.Sort(tmp); 
                                    // Key "11" holds the sorted string; it is the only property
                                    // this delegate adds.
                                    values.Add("11", string.Join("", tmp));
                                }

                            }


                        }, CheckPrs.CheckMode.Equal));


                        score6_1_2.setDescription("在“产品库存”表中，数据透视表行区域应为“产品名称”和“产品规格”");
                        score6_1_2.setSolution("");
                        score6_1_2.setTotalScore(0.5);
                        score6_1_2.setWrongInfoTemplet("当前工作表中数据透视表的行标签设置错误");
                        score6_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject userData1 = score6_1_2.getUserData();

                        data.Add(score6_1_2.getResult());
                        totalScore += score6_1_2.getUserScore();
                        foreach (string wrong_info in score6_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Same pivot lookup as point 6.1.2, but it reads the column fields. Each
                        // cache field name is stored under its position, "0", "1" and so on, so
                        // field order matters here.
                        ScorePoint score6_1_3 = new ScorePoint("6.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "产品库存");
                            PivotTablePart pivotTablePart = null;
                            if (worksheetPart != null)
                            {
                                foreach (var part in worksheetPart.PivotTableParts)
                                {
                                    if (part.PivotTableDefinition.Location.Reference.ToString().Contains("A15"))
                                    {
                                        pivotTablePart = part;
                                        break;
                                    }
                                }
                            }
                            if (pivotTablePart != null)
                            {
                                IEnumerable<DocumentFormat.OpenXml.Spreadsheet.CacheField> cashFields = null;
                                if (pivotTablePart.PivotTableCacheDefinitionPart != null && pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    cashFields = pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<DocumentFormat.OpenXml.Spreadsheet.CacheField>();
                                }
                                // A table without a ColumnFields element records nothing.
                                DocumentFormat.OpenXml.Spreadsheet.ColumnFields columnFields = pivotTablePart.PivotTableDefinition.ColumnFields;
                                if (columnFields != null)
                                {
                                    IEnumerable<DocumentFormat.OpenXml.Spreadsheet.Field> fields = columnFields.Elements<DocumentFormat.OpenXml.Spreadsheet.Field>();
                                    if (fields != null)
                                    {
                                        // With one column field, for example 库存状态 as the
                                        // description expects, values holds "0" → "库存状态".
                                        for (int i = 0; i < fields.Count(); i++)
                                        {
                                            int index = int.Parse(fields.ElementAt(i).Index.ToString());

                                            if (cashFields.Count() >= index)
                                            {
                                                DocumentFormat.OpenXml.Spreadsheet.CacheField cashField = cashFields.ElementAt(index);

                                                // Positions come from the loop counter, so two
                                                // column fields in swapped order give different
                                                // values.
                                                values.Add(i.ToString(), cashField.Name.ToString());
                                            }
                                        }
                                    }
                                }

                            }


                        }, CheckPrs.CheckMode.Equal));

                        score6_1_3.setDescription("在“产品库存”表中，数据透视表列区域应为“库存状态”");
                        score6_1_3.setSolution("");
                        score6_1_3.setTotalScore(0.5);
                        score6_1_3.setWrongInfoTemplet("当前工作表中的数据透视表的列标签设置错误");
                        score6_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score6_1_3.getResult());
                        totalScore += score6_1_3.getUserScore();
                        foreach (string wrong_info in score6_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1.3异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same pivot lookup, reading the data fields instead. Each DataField's
                        // Field attribute is used as the cache field index, and the name is stored
                        // under the field's position. The description expects 库存数量 alone, which is
                        // one entry, "0".
                        ScorePoint score6_1_4 = new ScorePoint("6.1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "产品库存");
                            PivotTablePart pivotTablePart = null;
                            if (worksheetPart != null)
                            {
                                foreach (var part in worksheetPart.PivotTableParts)
                                {
                                    if (part.PivotTableDefinition.Location.Reference.ToString().Contains("A15"))
                                    {
                                        pivotTablePart = part;
                                        break;
                                    }
                                }
                            }
                            if (pivotTablePart != null)
                            {
                                IEnumerable<DocumentFormat.OpenXml.Spreadsheet.CacheField> cashFields = null;
                                if (pivotTablePart.PivotTableCacheDefinitionPart != null && pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                {
                                    cashFields = pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<DocumentFormat.OpenXml.Spreadsheet.CacheField>();
                                }
                                // A table without a DataFields element records nothing.
                                DocumentFormat.OpenXml.Spreadsheet.DataFields dataFields = pivotTablePart.PivotTableDefinition.DataFields;
                                if (dataFields != null)
                                {
                                    IEnumerable<DocumentFormat.OpenXml.Spreadsheet.DataField> fields = dataFields.Elements<DocumentFormat.OpenXml.Spreadsheet.DataField>();
                                    for (int i = 0; i < fields.Count(); i++)
                                    {

                                        // DataField uses its Field attribute, not Index, to point
                                        // at the cache field.
                                        int index = int.Parse(fields.ElementAt(i).Field.ToString());
                                        if (cashFields.Count() >= index)
                                        {
                                            DocumentFormat.OpenXml.Spreadsheet.CacheField cashField = cashFields.ElementAt(index);
                                            values.Add(i.ToString(), cashField.Name.ToString());
                                        }
                                    }
                                }

                            }


                        }, CheckPrs.CheckMode.Equal));


                        score6_1_4.setDescription("在“产品库存”表中，数据透视表值区域应为“库存数量”");
                        score6_1_4.setSolution("");
                        score6_1_4.setTotalScore(0.5);
                        score6_1_4.setWrongInfoTemplet("当前工作表中数据透视表的值区域设置错误");
                        score6_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score6_1_4.getResult());
                        totalScore += score6_1_4.getUserScore();
                        foreach (string wrong_info in score6_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1.4异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Compares the cell text of C16:F16 on "产品库存", the row the description
                        // ties to the pivot table's column labels. The label order after sorting
                        // is what this text captures.
                        ScorePoint score6_2 = new ScorePoint("6.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品库存", "C16:F16", CheckPrs.CheckMode.Equal, true));

                        score6_2.setDescription("在“产品库存”表中，为数据透视表的列标签进行排序且与参考答案一致");
                        score6_2.setSolution("同上");
                        score6_2.setTotalScore(1);
                        score6_2.setWrongInfoTemplet("当前在“产品库存”表中，未为数据透视表的列标签进行排序或与参考答案不一致");
                        score6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score6_2.getResult());
                        totalScore += score6_2.getUserScore();
                        foreach (string wrong_info in score6_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Checks that subtotals are hidden. When any pivot table exists on "产品库存",
                        // the values in B17:F17 are copied and A18:A28 is scanned for "汇总".
                        // Finding the word records "汇总" as false; its absence records true. With
                        // no pivot table, values stays empty.
                        ScorePoint score6_3_1 = new ScorePoint("6.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            //判断数据透析表的位置
                            JObject PosOfPivots = GetPrs.GetPivotTableLocation(ref doc, "产品库存", "", false, false);
                            JObject PivotTableResult = GetPrs.GetCellValue(ref doc, "产品库存", "B17:F17", true);
                            JObject PivotTableResult1 = new JObject();
                            // Only column A from row 18 to row 28 is scanned for subtotal labels.
                            JObject TableResult = GetPrs.GetCellValue(ref doc, "产品库存", "A18:A28", true);
                            if (PosOfPivots.HasValues)
                            {
                                foreach (KeyValuePair<string, JToken> resultVal in PivotTableResult)
                                {
                                    values.Add(resultVal.Key, resultVal.Value);
                                }
                                foreach (KeyValuePair<string, JToken> resultVal in TableResult)
                                {
                                    // The scan stops at the first cell containing "汇总";
                                    // PivotTableResult1 serves only as a found-flag. For example,
                                    // a row label "产品A 汇总" in A20 leads to false.
                                    if (resultVal.Value.ToString().Contains("汇总"))
                                    {
                                        PivotTableResult1.Add("汇总", true);
                                        break;

                                    }
                                }

                                // A found subtotal gives false and no subtotal gives true, so the
                                // flag reads as "subtotals hidden".
                                if (PivotTableResult1.HasValues)
                                {
                                    values.Add("汇总", false);
                                }
                                else
                                {
                                    values.Add("汇总", true);
                                }

                            }
                        }, CheckPrs.CheckMode.Equal));

                        score6_3_1.setDescription("在“产品库存”表中，应将数据透视表分类汇总设置为“不显示分类汇总”");
                        score6_3_1.setSolution("同上");
                        score6_3_1.setTotalScore(1);
                        score6_3_1.setWrongInfoTemplet("当前在“产品库存”表中，未将数据透视表分类汇总设置为“不显示分类汇总”");
                        score6_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score6_3_1.getResult());
                        totalScore += score6_3_1.getUserScore();
                        foreach (string wrong_info in score6_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3.1异常(" + ex.Message + ")");
                    }


                    try
                    {
                        // Checks that grand totals are off for both rows and columns. It looks for
                        // "总计" in the header row A16:H16 and in column A from row 18 to row 36.
                        // The flag "行和列禁用" is true only when neither range contains the word.
                        ScorePoint score6_3_2 = new ScorePoint("6.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            //判断数据透析表的位置
                            JObject PosOfPivots = GetPrs.GetPivotTableLocation(ref doc, "产品库存", "", false, false);
                            JObject PivotTableResult = GetPrs.GetCellValue(ref doc, "产品库存", "A16:H16", true);
                            JObject PivotTableResult1 = new JObject();
                            // This scan reaches A36, further down than the A28 limit of point
                            // 6.3.1.
                            JObject TableResult = GetPrs.GetCellValue(ref doc, "产品库存", "A18:A36", true);
                            JObject TableResult1 = new JObject();
                            if (PosOfPivots.HasValues)
                            {

                                foreach (KeyValuePair<string, JToken> resultVal in PivotTableResult)
                                {
                                    // Each scan stops at its first hit; only the presence of "总计"
                                    // matters, not which cell holds it.
                                    if (resultVal.Value.ToString().Contains("总计"))
                                    {
                                        TableResult1.Add("汇总", true);
                                        break;
                                    }
                                }
                                foreach (KeyValuePair<string, JToken> resultVal in TableResult)
                                {
                                    if (resultVal.Value.ToString().Contains("总计"))
                                    {
                                        PivotTableResult1.Add("汇总", true);
                                        break;
                                    }
                                }

                                // For example, "总计" in H16 alone makes TableResult1 non-empty, so
                                // the flag is false even when A18:A36 has none.
                                if (!(TableResult1.HasValues == true || PivotTableResult1.HasValues == true))
                                {
                                    values.Add("行和列禁用", true);
                                }
                                else
                                {
                                    values.Add("行和列禁用", false);
                                }

                            }
                        }, CheckPrs.CheckMode.Equal));

                        score6_3_2.setDescription("在“产品库存”表中，应将数据透视表的总计设置为“对行和列禁用”");
                        score6_3_2.setSolution("同上");
                        score6_3_2.setTotalScore(1);
                        score6_3_2.setWrongInfoTemplet("当前在“产品库存”表中，未将数据透视表总计设置为“对行和列禁用”");
                        score6_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score6_3_2.getResult());
                        totalScore += score6_3_2.getUserScore();
                        foreach (string wrong_info in score6_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3.2异常(" + ex.Message + ")");
                    }
                    //评分点7
                    try
                    {
                        // Chart type comparison on "产品库存", with the numeric argument passed
                        // through as given. The description expects a stacked column pivot chart.
                        ScorePoint score7_1_1 = new ScorePoint("7.1.1", CheckPrs.CheckChartType(ref user_doc, ref answer_doc, "产品库存", 1, CheckPrs.CheckMode.Equal));
                        score7_1_1.setDescription("在“产品库存”表中，应为数据透视表区域插入数据透视图下的堆积柱形图");
                        score7_1_1.setSolution("同上");
                        score7_1_1.setTotalScore(1);
                        score7_1_1.setWrongInfoTemplet("当前在“产品库存”表中，没有“堆积柱形图”");
                        score7_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score7_1_1.getResult());
                        totalScore += score7_1_1.getUserScore();
                        foreach (string wrong_info in score7_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint score7_1_2 = new ScorePoint("7.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Records "Position" only when FromRowId reads "14" and FromColId
                            // reads "0". As zero-based anchor indexes, which is how drawing
                            // anchors store them, these are row 15 and column A, the A15 named in
                            // the description. An empty position leaves values empty.
                            JObject Position = GetPrs.GetChartPosition(ref doc, "产品库存", 1);
                            if (Position.HasValues && Position["FromRowId"].ToString() == "14" && Position["FromColId"].ToString() == "0")
                            {
                                values.Add("Position", true);
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score7_1_2.setDescription("在“产品库存”表中，应将插入的堆积柱形图移动至A15单元格使其覆盖在数据透视表之上");
                        score7_1_2.setSolution("同上");
                        score7_1_2.setTotalScore(1);
                        score7_1_2.setWrongInfoTemplet("当前在“产品库存”表中,“堆积柱形图”未移动至A15单元格");
                        score7_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score7_1_2.getResult());
                        totalScore += score7_1_2.getUserScore();
                        foreach (string wrong_info in score7_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.2异常(" + ex.Message + ")");
                    }


                    try
                    {
                        ScorePoint score7_2_1 = new ScorePoint("7.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Copies every property GetChartColorStyle returns for "产品库存" into
                            // values. The description expects the second-to-last preset
                            // monochromatic palette.
                            JObject TabColors = GetPrs.GetChartColorStyle(ref doc, "产品库存");
                            foreach (KeyValuePair<string, JToken> TabColor in TabColors)
                            {
                                values.Add(TabColor.Key, TabColor.Value);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        score7_2_1.setDescription("在“产品库存”表中，应将数据透视图的更改颜色设置为“预设的单色倒数第二种”");
                        score7_2_1.setSolution("同上");
                        score7_2_1.setTotalScore(0.5);
                        score7_2_1.setWrongInfoTemplet("当前在“产品库存”表中，数据透视图的颜色设置错误");
                        score7_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score7_2_1.getResult());
                        totalScore += score7_2_1.getUserScore();
                        foreach (string wrong_info in score7_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Data label comparison for the pivot chart, with the boolean arguments
                        // passed through as given. The description asks for centered data labels.
                        ScorePoint score7_2_2 = new ScorePoint("7.2.2", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "产品库存", 1, true, false, true, true, true, false, false, false, false, false, CheckPrs.CheckMode.Equal));
                        score7_2_2.setDescription("在“产品库存”表中，应为数据透视图添加居中的数据标签");
                        score7_2_2.setSolution("同上");
                        score7_2_2.setTotalScore(0.5);
                        score7_2_2.setWrongInfoTemplet("当前在“产品库存”表中，未添加居中的数据标签");
                        score7_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score7_2_2.getResult());
                        totalScore += score7_2_2.getUserScore();
                        foreach (string wrong_info in score7_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.2异常(" + ex.Message + ")");
                    }


                    try
                    {
                        // Gridline comparison for the chart on "产品库存"; the description expects the
                        // gridlines removed.
                        ScorePoint score7_2_3 = new ScorePoint("7.2.3", CheckPrs.CheckChartGridLines(ref user_doc, ref answer_doc, "产品库存", 1, CheckPrs.CheckMode.Equal));
                        score7_2_3.setDescription("在“产品库存”表中，应将数据透视图的网格线删除");
                        score7_2_3.setSolution("同上");
                        score7_2_3.setTotalScore(0.5);
                        score7_2_3.setWrongInfoTemplet("当前工作表的数据透视图的网格线未设置为不显示");
                        score7_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score7_2_3.getResult());
                        totalScore += score7_2_3.getUserScore();
                        foreach (string wrong_info in score7_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Formula-and-value extraction over B2:J2 of "产品查询", with the same
                        // filtering as points 3.3.1 and 4.
                        ScorePoint score8 = new ScorePoint("8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            //判断是否包含公式
                            JObject Formulas = GetPrs.GetCellFormula(ref doc, "产品查询", "B2:J2");
                            //判断文本值
                            JObject CellValues = GetPrs.GetCellValue(ref doc, "产品查询", "B2:J2", true);
                            foreach (KeyValuePair<string, JToken> CellValues1 in CellValues)
                            {
                                if (Formulas[CellValues1.Key] != null)
                                {
                                    values.Add(CellValues1.Key, CellValues1.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score8.setDescription("在“产品查询”表中，B2:J2区域应包含公式和函数且单元格的值应与参考答案一致");
                        score8.setSolution(" ");
                        score8.setTotalScore(1);
                        score8.setWrongInfoTemplet("当前在“产品查询”表中，B2:J2区域未包含公式或函数且单元格的值应与参考答案不一致");
                        score8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score8.getResult());
                        totalScore += score8.getUserScore();
                        foreach (string wrong_info in score8.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Sheet view comparison for "首页"; the description asks for hidden
                        // gridlines on that sheet.
                        ScorePoint score9_1 = new ScorePoint("9.1", CheckPrs.CheckSheetViewProperties(ref user_doc, ref answer_doc, "首页", CheckPrs.CheckMode.Equal));
                        score9_1.setDescription("在“首页”表中，应将网格线设置为不显示");
                        score9_1.setSolution("同上");
                        score9_1.setTotalScore(0.5);
                        score9_1.setWrongInfoTemplet("当前在“首页”表中的数据透视图的网格线未设置为不显示");
                        score9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score9_1.getResult());
                        totalScore += score9_1.getUserScore();
                        foreach (string wrong_info in score9_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Reads the first sheet view of "首页" and records ShowRowColHeaders. A
                        // missing sheet, sheet views element or sheet view records nothing.
                        ScorePoint score9_2 = new ScorePoint("9.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "首页");
                            if (worksheet != null && worksheet.SheetViews != null)
                            {

                                DocumentFormat.OpenXml.Spreadsheet.SheetView SheetView = worksheet.SheetViews.Elements<DocumentFormat.OpenXml.Spreadsheet.SheetView>().FirstOrDefault();
                                if (SheetView != null)
                                {
                                    if (SheetView.ShowRowColHeaders != null)
                                    {
                                        // When the attribute exists, its text form is stored as a
                                        // string.
                                        values.Add("ShowRowColHeaders", SheetView.ShowRowColHeaders.ToString());
                                    }
                                    else
                                    {
                                        // When the attribute is absent, a JSON boolean false is
                                        // stored instead, so the two cases give values of
                                        // different JSON types.
                                        values.Add("ShowRowColHeaders", false);
                                    }

                                }
                            }
                        }, CheckPrs.CheckMode.Equal));

                        score9_2.setDescription("在“首页”表中，应将行号列标设置为不显示");
                        score9_2.setSolution(" ");
                        score9_2.setTotalScore(0.5);
                        score9_2.setWrongInfoTemplet("当前在“首页”表中，未将行号列标设置为不显示");
                        score9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score9_2.getResult());
                        totalScore += score9_2.getUserScore();
                        foreach (string wrong_info in score9_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + ex.Message + ")");
                    }
                    try
                    {
                        // Hyperlink comparison for the shapes on "首页"; the description counts six
                        // buttons that must each jump to their own sheet.
                        ScorePoint score10 = new ScorePoint("10", CheckPrs.CheckChartTableHinks(ref user_doc, ref answer_doc, "首页", CheckPrs.CheckMode.Equal, true));

                        score10.setDescription("在“首页”表中，应为各形状按钮（6个）添加超链接使其可以跳转至相对应的工作表中");
                        score10.setSolution("同上");
                        score10.setTotalScore(1);
                        score10.setWrongInfoTemplet("当前在“首页”表超链接设置错误");
                        score10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(score10.getResult());
                        totalScore += score10.getUserScore();
                        foreach (string wrong_info in score10.getWrongInfo())
                        {
                            wrongInfo.Add(wrong_info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10异常(" + ex.Message + ")");
                    }
                    // Closed only after the last score point, because every point reads it.
                    // Nulling the field leaves no closed document reachable from the instance.
                    answer_doc.Close();
                    answer_doc = null;
                }

                // Also reached when the answer workbook failed to open, so an opened submitted
                // document is closed in that case too.
                user_doc.Close();
                user_doc = null;
            }

            // Empty collections are left out of the output. If every point threw before data.Add,
            // there is no "data" and no "Count", only the messages, the score and the style.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // Count mirrors data.Count, which is 38 when every point reached data.Add.
            if (data.Count > 0)
            {
                results.Add("Count", data.Count);
            }

            // Score and Style are written in every case; Score is 0 when nothing was earned or no
            // document opened.
            results.Add("Score", totalScore);
            // The style tag is the constant "Table".
            results.Add("Style", "Table");

            return results;
        }
    }
}
