/*
 * Grades two spreadsheet tasks by comparing a user's workbooks against answer workbooks and
 * returns one JSON report. Check opens each user workbook, then the answer workbook of the same
 * name from the answer folder, runs a fixed sequence of scoring points on the pair, and closes
 * both before moving on. Each point builds a ScorePoint from a CheckPrs comparison, appends its
 * result to a shared array, adds its user score to a running total and copies its wrong-info
 * messages. At the end the arrays and the total are assembled into a single JObject.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Vml;

using System.Linq;

namespace Excel.Questions
{
    /// <summary>
    /// All grading state lives in instance fields that Check fills and never clears, so one
    /// instance is used for one Check call; the final results.Add calls expect keys such as "data"
    /// and "Score" to be absent.
    /// </summary>
    class question_149815
    {
        // 定义返回结果数据("Style"是Table类型样式，List为列表类型，有关数值单位的话，定义Score时去掉“，”，变成“Score”)
        JObject results = new JObject();
        /// <summary>
        /// Holds one JSON result for each scoring point that finished without throwing, in the
        /// order the points run; its count becomes the report's "Count".
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Collects every message yielded by Common.OpenDoc, for user and answer files alike; it
        /// appears in the report only when non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Gathers the wrong-info messages of the completed points, plus one line for each point
        /// whose check threw.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over completed points. The configured maximums are 5+5+10+10+15+10 =
        /// 55 for the first workbook and 15+15+15 = 45 for the second, so a full score adds up to
        /// 100.
        /// </summary>
        double totalScore = 0;

        // 定义文件名常量
        const string user_file1 = "Excel1.xlsx";
        /// <summary>
        /// Each user file and its answer file share a name; only the folder passed to OpenDoc tells
        /// them apart.
        /// </summary>
        const string answer_file1 = "Excel1.xlsx";
        const string user_file2 = "Excel2.xlsx";
        const string answer_file2 = "Excel2.xlsx";

        // 文档变量

        SpreadsheetDocument user_doc1 = null;
        /// <summary>
        /// Each document is open only inside its block in Check and is set back to null after
        /// Close, so the null test after OpenDoc decides whether that document's points run.
        /// </summary>
        SpreadsheetDocument answer_doc1 = null;
        SpreadsheetDocument user_doc2 = null;
        SpreadsheetDocument answer_doc2 = null;

        #region "所有题目通用函数"
        /// <summary>
        /// Returns a constant status string without reading any state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        #endregion


        /// <summary>
        /// Grades the two workbooks independently: if Excel1 cannot be opened, Excel2 is still
        /// graded. The returned object always has "Score" and "Style", while "data", "Count",
        /// "OpenDocErrors" and "WrongInfo" appear only when they have content.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // 对用户文档进行评分
            // 打开文档
            foreach (string msg in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                openDocErrors.Add(msg);
            }
            // OpenDoc's messages are recorded first, and grading depends only on whether user_doc1
            // was set. A user workbook that did not open therefore gives no points and no score
            // for its six items.
            if (user_doc1 != null)
            {


                // The answer workbook is opened only once the user workbook is available. If the
                // answer fails to open, its points are skipped but the user document is still
                // closed below.
                foreach (string msg in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(msg);
                }
                if (answer_doc1 != null)
                {

                    // Each point has its own try so that an exception skips only that point.
                    // Nothing is added to result or totalScore for it, and a line naming the point
                    // and the exception message goes into wrongInfo instead.
                    try
                    {
                        // The column insertion is graded through the text of B3:B83 matching the
                        // answer file in Equal mode, rather than by inspecting column A.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "sheet1",
                                                                            "B3:B83", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("Excel1.xlsx中，“店铺”列左侧应插入一个空列");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setWrongInfoTemplet("当前“sheet1”工作表“店铺”列左侧未插入一个空白列。");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // Result, score and wrong-info are read from the ScorePoint only after all
                        // its settings, including the marking mode, have been applied.
                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ss in sp.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常(" + e.Message + ")");
                    }


                    // 得分点1.2
                    try
                    {
                        ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "sheet1",
                                                                            "A3", CheckPrs.CheckMode.Equal, true));
                        sp.setDescription("Excel1.xlsx中，插入列的列标题应设置为“序号”");
                        sp.setSolution("");
                        sp.setTotalScore(5);
                        sp.setWrongInfoTemplet("当前“sheet1”工作表新插入列标题未设置为“序号”。");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ss in sp.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Three string pairs handed to CheckCellTextAndFormatCode together with
                        // Has mode. Only that helper reads their keys and values.
                        JObject customArray = new JObject();
                        customArray.Add("000", "1");
                        customArray.Add("文本", "001");
                        customArray.Add("常规", "001");

                        // The range starts at A4, which leaves out the A3 header graded separately
                        // in point 1.2.
                        ScorePoint sp = new ScorePoint("1.3", CheckPrs.CheckCellTextAndFormatCode(ref user_doc1, ref answer_doc1, "sheet1",
                                                                            "A4:A83", customArray, CheckPrs.CheckMode.Has));

                        sp.setDescription("Excel1.xlsx中，“序号”列的数据应以“001、002、003……”的格式填充");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setWrongInfoTemplet("当前“sheet1”工作表“A列的编号内容格式未设置成001。");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ss in sp.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Unlike point 1.3, the alignment range A3:A83 includes the header row.
                        ScorePoint sp = new ScorePoint("1.4", CheckPrs.CheckCellAlignment(ref user_doc1, ref answer_doc1, "sheet1",
                                                                            "A3:A83", CheckPrs.CheckMode.Equal, true, true));
                        sp.setDescription("Excel1.xlsx中，“序号”列的数据应“居中显示”");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setWrongInfoTemplet("当前“sheet1”工作表A列的编号内容未设置居中显示。");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ss in sp.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Two decimal digits are required over the single range F4:F83, passed in
                        // an array of ranges.
                        ScorePoint sp = new ScorePoint("1.5", CheckPrs.CheckCellsNumberWithDecimalDigit(ref user_doc1, ref answer_doc1, "sheet1",
                                                                                                        2, new string[] { "F4:F83" }));
                        sp.setDescription("Excel1.xlsx中，F列的销售额数值格式应设置为保留两位小数");
                        sp.setSolution("");
                        sp.setTotalScore(15);
                        sp.setWrongInfoTemplet("当前“sheet1”工作表中F列的销售额数值格式未设置为保留两位小数。");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ss in sp.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Covers the same F4:F83 cells as point 1.5 but is scored separately, so
                        // the decimal-place and thousands-separator requirements earn 15 and 10 on
                        // their own.
                        ScorePoint sp = new ScorePoint("1.6", CheckPrs.CheckCellNumberThousandsSeparator(ref user_doc1, ref answer_doc1, "sheet1",
                            "F4:F83"));
                        sp.setDescription("Excel1.xlsx中，F列的销售额应使用“千位分隔符”的数值格式");
                        sp.setSolution("");
                        sp.setTotalScore(10);
                        sp.setWrongInfoTemplet("当前“sheet1”工作表F列的数据格式未使用“千位分隔符”的数值格式。");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ss in sp.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                    }

                    // The answer document is closed before the user document, and both references
                    // are reset to null.
                    answer_doc1.Close();
                    answer_doc1 = null;
                }


                // 关闭文档
                user_doc1.Close();
                user_doc1 = null;
            }


            // The second workbook follows the same open, grade and close pattern, whatever
            // happened with the first.
            foreach (string msg in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
            {
                openDocErrors.Add(msg);
            }
            if (user_doc2 != null)
            {


                foreach (string msg in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                {
                    openDocErrors.Add(msg);
                }
                if (answer_doc2 != null)
                {

                    try
                    {
                        // The format codes accepted for the birth-date range H2:H51 on sheet 19年末.
                        // They are passed with Between mode and a null final argument.
                        List<string> originFormatCode = new List<string>() { "[$-F800]dddd\\,\\ mmmm\\ dd\\,\\ yyyy", "yyyy\"年\"m\"月\"d\"日\"", "yyyy\"年\"m\"月\"d\"日\"@" };
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckCellNumberingFormatCode(ref user_doc2, ref answer_doc2, "19年末",
                                                                            "H2:H51", CheckPrs.CheckMode.Between, originFormatCode, null));
                        sp.setDescription("Excel2.xlsx中，“19年末”工作表中“出生日期”列中的数据应转换为“yyyy年m月d日”的日期格式");
                        sp.setSolution("");
                        sp.setTotalScore(15);
                        sp.setWrongInfoTemplet("当前“19年末”工作表中“出生日期”列的数据未转换为日期格式。");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ss in sp.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // This point is graded through a callback rather than a built-in check.
                        // The callback reads the format codes of the phone column F2:F51 and
                        // writes a single verdict under "number" into values.
                        // CheckCustomProperties receives both documents, the callback and Equal
                        // mode.
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2, 
                                (ref SpreadsheetDocument doc, ref JObject values) => {
                                    JObject itemsFormatCode = GetPrs.GetCellsNumberingFormatCode(ref doc, "19年末", new string[] { "F2:F51" });
                                    // This local shadows the field of the same name and only
                                    // collects a failure flag. Outside the callback, result still
                                    // refers to the field.
                                    JObject result = new JObject();
                                    foreach (var item in itemsFormatCode)
                                    {
                                        if (item.Value != null)
                                        {
                                            // Splitting on double quotes leaves the condition
                                            // prefix in [0] and the quoted section texts at odd
                                            // indexes. For example,
                                            // [<100000000]"********";"***********" splits into
                                            // "[<100000000]", "********", ";", "***********" and
                                            // "", so [1] is the first quoted section and [3] the
                                            // second.
                                            string[] formatCodes = item.Value.ToString().Split( '"' );
                                            // Only these three thresholds are accepted, exactly as
                                            // written, and any other prefix marks the column
                                            // wrong. Under an Excel "less than" condition the
                                            // first section serves the smaller values, so the
                                            // eleven-asterisk text must sit in the second section,
                                            // [3].
                                            if (formatCodes[0] == "[<100000000]" || formatCodes[0] == "[<1000000000]" || formatCodes[0] == "[<10000000000]")
                                            {
                                                // If [0] matches but the code splits into fewer than
                                                // four parts, indexing [3] throws. The point is then
                                                // reported through the outer catch.
                                                if (formatCodes[3] != "***********")
                                                {
                                                    result["number"] = false;
                                                    break;
                                                }
                                            }
                                            else if (formatCodes[0] == "[>100000000]" || formatCodes[0] == "[>1000000000]" || formatCodes[0] == "[>10000000000]")
                                            {
                                                // Under a "greater than" condition the section order
                                                // flips, so the first quoted section, [1], must hold
                                                // the eleven asterisks.
                                                if (formatCodes[1] != "***********")
                                                {
                                                    result["number"] = false;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                // A single failed cell decides the verdict, so the
                                                // loop stops at the first one.
                                                result["number"] = false;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            // A null format code sets the flag without breaking.
                                            // The remaining cells are still examined, but the
                                            // verdict is already false.
                                            result["number"] = false;
                                        }
                                    }

                                    // The verdict is true only when no cell set a flag. That
                                    // includes an empty result from GetCellsNumberingFormatCode,
                                    // which also counts as correct.
                                    if (!result.HasValues)
                                    {
                                        values["number"] = true;
                                    }
                                    else
                                    {
                                        values["number"] = false;
                                    }
                                }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("Excel2.xlsx中，“电话”列中的数据如果是“手机号码”应显示“11个星号”");
                        sp.setSolution("");
                        sp.setTotalScore(15);
                        sp.setWrongInfoTemplet("当前“19年末”工作表中“电话”列的手机类数据格式未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ss in sp.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc2, ref answer_doc2,
                                (ref SpreadsheetDocument doc, ref JObject values) => {
                                    JObject itemsFormatCode = GetPrs.GetCellsNumberingFormatCode(ref doc, "19年末", new string[] { "F2:F51" });
                                    JObject result = new JObject();
                                    foreach (var item in itemsFormatCode)
                                    {
                                        if (item.Value != null)
                                        {
                                            string[] formatCodes = item.Value.ToString().Split('"');
                                            if (formatCodes[0] == "[<100000000]" || formatCodes[0] == "[<1000000000]" || formatCodes[0] == "[<10000000000]")
                                            {
                                                // Mirrors point 2.2 with the roles swapped: the
                                                // eight asterisks must be the section for smaller
                                                // values, [1] under "<" and [3] under ">". A code
                                                // such as [<100000000]"********";"***********"
                                                // satisfies both 2.2 and 2.3.
                                                if (formatCodes[1] != "********")
                                                {
                                                    result["number"] = false;
                                                    break;
                                                }
                                            }
                                            else if (formatCodes[0] == "[>100000000]" || formatCodes[0] == "[>1000000000]" || formatCodes[0] == "[>10000000000]")
                                            {
                                                if (formatCodes[3] != "********")
                                                {
                                                    result["number"] = false;
                                                    break;
                                                }
                                            }
                                            else
                                            {
                                                result["number"] = false;
                                                break;
                                            }
                                        }
                                        else
                                        {
                                            result["number"] = false;
                                        }
                                    }

                                    if (!result.HasValues)
                                    {
                                        values["number"] = true;
                                    }
                                    else
                                    {
                                        values["number"] = false;
                                    }
                                }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("Excel2.xlsx中，“电话”列中的数据如果是“座机号码”应显示“8个星号”");
                        sp.setSolution("");
                        sp.setTotalScore(15);
                        sp.setWrongInfoTemplet("当前“19年末”工作表中“电话”列的座机类数据格式未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string ss in sp.getWrongInfo())
                            wrongInfo.Add(ss);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + e.Message + ")");
                    }

                    // The second pair is released in the same order as the first, answer before
                    // user.
                    answer_doc2.Close();
                    answer_doc2 = null;
                }


                // 关闭文档
                user_doc2.Close();
                user_doc2 = null;
            }

            // "data" and "Count" appear only when at least one point completed. If every point
            // threw or no workbook opened, the report holds "Score" 0, "Style" and any collected
            // messages.
            if (result.HasValues)
                results.Add("data", result);
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);

            // 计算最终分值
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }

            // The score is the plain sum of the user scores, with no scaling, so it ranges from 0
            // up to the configured 100.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");

            return results;
        }
    }
}
