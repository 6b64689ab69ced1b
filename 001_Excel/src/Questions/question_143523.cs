/*
 * Grades one spreadsheet exercise. It opens the submitted workbook and the reference workbook,
 * then runs thirty scoring points against them in a fixed order. Each point is a ScorePoint built
 * from a CheckPrs call, or from a delegate that reads values out of a document through the GetPrs
 * and Common helpers. Every point gets its description, wrong-answer template, marking mode and
 * weight, then adds its result to the shared data array, its user score to totalScore and its
 * messages to wrongInfo. Each point has its own try/catch, so a failing check leaves a message and
 * grading goes on. All accumulators are instance fields that Check assembles into the returned
 * JObject at the end.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Charts;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using DocumentFormat.OpenXml.Wordprocessing;
using System.Xml.XPath;
using System.Net.Mail;

namespace Excel.Questions
{
    /// <summary>
    /// Grading class for one exercise: Availability reports readiness and Check does all the
    /// grading, keeping its results in the instance fields declared at the bottom of the class.
    /// </summary>
    class question_143523
    {
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";


        /// <summary>
        /// Filled through the ref argument of Common.OpenDoc. Check closes user_doc and answer_doc
        /// and sets them back to null before it returns, so they hold open documents only during a
        /// call.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;

        /// <summary>
        /// 题目是否可用
        /// </summary>
        public string Availability()
        {
            // Returns a fixed status string; nothing is checked before answering.
            return "available";
        }


        /// <summary>
        /// Sum of the user scores of every point that finished without throwing. It starts at zero
        /// only when the instance is created and Check never resets it, so a second Check on the
        /// same instance would add onto the first run's total.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// 批阅主程序
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //载入共享字典，读取文档
            SharedStrings shared_strings = new SharedStrings();
   

            // Common.OpenDoc reports problems as a sequence of strings while it assigns user_doc
            // through the ref argument; every string is kept in openDocErrors so the caller can
            // see why grading may have been skipped.
            foreach (string error in Common.OpenDoc(user_file_path, "Excel.xlsx", ref user_doc))
            {
                openDocErrors.Add(error);
            }
            // A null user_doc after opening means no scoring point runs; the result then carries
            // only OpenDocErrors (if any), Style and a Score of zero.
            if (user_doc != null)
            {
                // The reference workbook is opened the same way, and only once the submitted one
                // is available; its errors go into the same openDocErrors array.
                foreach (string error in Common.OpenDoc(answer_file_path, "Excel.xlsx", ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                // From here until answer_doc is closed, the thirty scoring points run in a fixed
                // order, and their setTotalScore weights add up to 30. No point uses another
                // point's result, so the order only decides the order of entries in data and
                // wrongInfo.
                if (answer_doc != null)
                {
                    //*****************************************************************************************************  第2.1小题（1分）
                    try
                    {
                        // CheckCustomProperties receives both documents, the delegate and
                        // CheckMode.Equal. The delegate reads only the doc it is handed. Here it
                        // collects rows 2 to 7 of columns A:E on the sheet 19年入职 and flattens each
                        // row into one string, so the point works on whole rows rather than on
                        // single cells.
                        ScorePoint sp2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Template range in which every '1' is replaced by the row number: for
                            // i = 2 it becomes A2:E2, for i = 7 it becomes A7:E7. This works
                            // because the template contains no other '1' characters.
                            string title = "A1:E1";
                            System.Collections.ArrayList list = new System.Collections.ArrayList();
                            for (int i = 2; i < 8; i++)
                            {
                                string temp = "";
                                // GetCellValue is asked for the row range with true as its last
                                // argument. The values of the cells it returns are joined with no
                                // separator, so one row becomes a single string. A row with no
                                // returned cells gives an empty string, which is still added to
                                // the list.
                                foreach (KeyValuePair<string, JToken> kvp in GetPrs.GetCellValue(ref doc, "19年入职", title.Replace("1", i.ToString()), true))
                                {
                                    temp += kvp.Value.ToString();
                                }
                                list.Add(temp);
                            }
                            // Sorting with ArrayList's default comparer discards the row order, so
                            // this point depends on which rows are present, not where they sit;
                            // order is read separately by point 4.1. Empty strings from blank rows
                            // sort to the front.
                            list.Sort();
                            int j = 0;
                            foreach (string item in list)
                            {
                                // Keys are the positions after sorting, "0" to "5" here, so two
                                // workbooks with the same six row strings yield identical
                                // key/value pairs whatever their original row order.
                                values.Add((j++).ToString(), item);
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                        // Description, solution text, weight, wrong-answer template and marking
                        // mode are all set after construction and before getResult and
                        // getUserScore are read; every point below follows the same sequence.
                        sp2_1.setDescription("Excel.xlsx中，“19年入职”工作表中的A列到E列中，应正确填入19年新入职的员工信息（填入数据应与答案文件保持一致）");
                        sp2_1.setSolution(" ");
                        sp2_1.setTotalScore(1);
                        sp2_1.setWrongInfoTemplet("当前“19年入职”工作表中未正确填入19年新入职的员工信息");
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The point's result object goes into data, its score into totalScore and
                        // its messages into wrongInfo, so data gets exactly one entry per point
                        // that did not throw.
                        data.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        foreach (string error in sp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception from building or reading this point becomes a message in
                        // wrongInfo. The point then adds nothing to data or totalScore, and
                        // grading moves on to the next block.
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第3.1小题（1分）
                    try
                    {
                        // Same row collection as point 2.1, applied to the sheet 19年离职 over rows 2
                        // to 11: ten row strings, keyed "0" to "9" after sorting. For i = 11 the
                        // template becomes A11:E11.
                        ScorePoint sp3_1 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            string title = "A1:E1";
                            System.Collections.ArrayList list = new System.Collections.ArrayList();
                            for (int i = 2; i < 12; i++)
                            {
                                string temp = "";
                                foreach (KeyValuePair<string, JToken> kvp in GetPrs.GetCellValue(ref doc, "19年离职", title.Replace("1", i.ToString()), true))
                                {
                                    temp += kvp.Value.ToString();
                                }
                                list.Add(temp);
                            }
                            list.Sort();
                            int j = 0;
                            foreach (string item in list)
                            {
                                values.Add((j++).ToString(), item);
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                        sp3_1.setDescription("Excel.xlsx中，“19年离职”工作表中的A列到E列中，填入19年离职的员工信息（填入数据应与答案文件保持一致）");
                        sp3_1.setSolution(" ");
                        sp3_1.setTotalScore(1);
                        sp3_1.setWrongInfoTemplet("当前“19年离职”工作表中未正确填入19年离职的员工信息");
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp3_1.getResult());
                        totalScore += sp3_1.getUserScore();
                        foreach (string error in sp3_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第4.1小题（1分）“19年入职”工作表中的表格应排序存放
                    try
                    {
                        // Rows are not re-sorted before this call, so unlike point 2.1 the block
                        // A1:E7 reaches CheckCellText as it stands in each workbook, header row
                        // included, with CheckMode.Equal and true as the last flag.
                        ScorePoint sp4_1 = new ScorePoint("4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "19年入职", "A1:E7", CheckPrs.CheckMode.Equal, true));
                        sp4_1.setDescription("Excel.xlsx中，“19年入职”工作表中的A1:E7单元格区域，应设置首先按照“部门”拼音首字母“升序”排序，如果部门相同则按照“工号”“升序”排序");
                        sp4_1.setSolution(" ");
                        sp4_1.setTotalScore(1);
                        sp4_1.setWrongInfoTemplet("当前“19年入职”工作表中排序方式设置错误");
                        sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4_1.getResult());
                        totalScore += sp4_1.getUserScore();
                        foreach (string error in sp4_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第4.2小题（1分）“19年离职”工作表中的表格应排序存放
                    try
                    {
                        // Same as 4.1 for 19年离职, covering A1:E11 to match the ten data rows read
                        // by point 3.1.
                        ScorePoint sp4_2 = new ScorePoint("4.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "19年离职", "A1:E11", CheckPrs.CheckMode.Equal, true));
                        sp4_2.setDescription("Excel.xlsx中，“19年离职”工作表中A1:E11单元格区域，应设置首先按照“部门”拼音首字母“升序”排序，如果部门相同则按照“工号”“升序”排序");
                        sp4_2.setSolution(" ");
                        sp4_2.setTotalScore(1);
                        sp4_2.setWrongInfoTemplet("当前“19年离职”工作表中排序方式设置错误");
                        sp4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp4_2.getResult());
                        totalScore += sp4_2.getUserScore();
                        foreach (string error in sp4_2.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第5.1.1小题（1分）"修正出生日期的格式"要满足要求
                    try
                    {
                        // Four number format codes for the birth-date column: one starting with a
                        // bracketed tag followed by a weekday, month, day and year pattern, and
                        // three year-month-day patterns with Chinese literals. Of those three, one
                        // ends in the text placeholder '@' and one uses a two-digit month.
                        List<string> numberingformat = new List<string>() { "[$-F800]dddd\\,\\ mmmm\\ dd\\,\\ yyyy", "yyyy\"年\"m\"月\"d\"日\"", "yyyy\"年\"m\"月\"d\"日\"@", "yyyy\"年\"mm\"月\"d\"日\"" };
                        // The code list goes to CheckCellNumberingFormatCode with
                        // CheckMode.Between for H2:H51 on 19年末. That 50-row span under the header
                        // is reused by points 5.2.1, 5.3.1, 5.4.1, 5.4.2 and 7.1 for columns I, G
                        // and F.
                        ScorePoint sp5_1_1 = new ScorePoint("5.1.1", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "19年末", "H2:H51", CheckPrs.CheckMode.Between, numberingformat));
                        sp5_1_1.setDescription("Excel.xlsx中，“19年末”工作表中应将“出生日期”列中的数据转换为日期格式");
                        sp5_1_1.setSolution(" ");
                        sp5_1_1.setTotalScore(1);
                        sp5_1_1.setWrongInfoTemplet("当前“19年末”工作表中“出生日期”列数据格式设置错误");
                        sp5_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5_1_1.getResult());
                        totalScore += sp5_1_1.getUserScore();
                        foreach (string error in sp5_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第5.2.1小题（1分）年龄搞定
                    try
                    {
                        ScorePoint sp5_2_1 = new ScorePoint("5.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The values of I2:I51 are copied under the keys GetCellValue returns,
                            // so each cell is recorded under its own key. JObject.Add throws on a
                            // repeated key, which would send this point to its catch.
                            foreach (KeyValuePair<string, JToken> kvp in GetPrs.GetCellValue(ref doc, "19年末", "I2:I51", true))
                            {
                                values.Add(kvp.Key, kvp.Value);
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                        sp5_2_1.setDescription("Excel.xlsx中，“19年末”工作表中，“年龄”列中的I2:I51数据区域单元格的值应与参考答案一致");
                        sp5_2_1.setSolution(" ");
                        sp5_2_1.setTotalScore(1);
                        sp5_2_1.setWrongInfoTemplet("当前“19年末”工作表中“年龄”列计算值与参考答案不一致");
                        sp5_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5_2_1.getResult());
                        totalScore += sp5_2_1.getUserScore();
                        foreach (string error in sp5_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第5.3.1小题（1分）电话类型
                    try
                    {
                        ScorePoint sp5_3_1 = new ScorePoint("5.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same copying as 5.2.1 for the phone-type column G2:G51 on 19年末.
                            foreach (KeyValuePair<string, JToken> kvp in GetPrs.GetCellValue(ref doc, "19年末", "G2:G51", true))
                            {
                                values.Add(kvp.Key, kvp.Value);
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                        sp5_3_1.setDescription("Excel.xlsx中，“19年末”工作表中，“电话类型”列中的G2:G51数据区域单元格的值应与参考答案一致");
                        sp5_3_1.setSolution(" ");
                        sp5_3_1.setTotalScore(1);
                        sp5_3_1.setWrongInfoTemplet("当前“19年末”工作表中“电话类型”列计算值与参考答案不一致");
                        sp5_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5_3_1.getResult());
                        totalScore += sp5_3_1.getUserScore();
                        foreach (string error in sp5_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第5.4.1小题（1.5分） 手机类电话数据格式
                    try
                    {
                        ScorePoint sp5_4_1 = new ScorePoint("5.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
        
                            // Reads the format codes of F2:F51 on 19年末 from the given document.
                            // The loop stops at the first cell whose code does not pass. thevalues
                            // stays empty while every cell passes, and its emptiness alone decides
                            // the single flag recorded at the end.
                            JObject numberingformatcodes = GetPrs.GetCellsNumberingFormatCode(ref doc, "19年末", new string[] { "F2:F51" });
                            JObject thevalues = new JObject();
                            foreach (KeyValuePair<string, JToken> kvp in numberingformatcodes)
                            {
                                // kvp.Value is compared with C# null. A JSON null token is a
                                // JValue, not null here, so its ToString is empty; it splits into
                                // one empty part and falls into the final else.
                                if (kvp.Value != null)
                                {
                                    // Splitting on double quotes separates the bracketed
                                    // conditions from the quoted literals. For a code shaped like
                                    // [<100000000]"A";"B" the parts are [<100000000], A, ;, B and
                                    // an empty string, so parts[1] holds the first section's
                                    // literal and parts[3] the second's. parts[0] is only the text
                                    // before the first quote, so only the first section's
                                    // condition is tested.
                                    string[] parts = kvp.Value.ToString().Split('\"');
                                    // When the first section has one of the three '<' conditions,
                                    // the second section, parts[3], must be exactly the
                                    // eleven-asterisk literal for the cell to pass. The continue
                                    // then moves on to the next cell.
                                    if (parts[0].Contains("[<100000000]") || parts[0].Contains("[<1000000000]") || parts[0].Contains("[<10000000000]"))
                                    {
                                        if (parts[3] == "***********")
                                            continue;
                                        thevalues["number"] = false;
                                        break;
                                    }
                                    else if (parts[0].Contains("[>100000000]") || parts[0].Contains("[>1000000000]") || parts[0].Contains("[>10000000000]"))
                                    {
                                        // With a '>' condition first, the order flips: the first
                                        // literal, parts[1], must be the asterisk string for the
                                        // cell to pass.
                                        if (parts[1] == "***********")
                                            continue;
                                        thevalues["number"] = false;
                                        break;
                                    }
                                    else {
                                        thevalues["number"] = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    // A null format marks the column as failed but does not break,
                                    // unlike the other failures, so later cells are still
                                    // examined. The outcome is the same because thevalues is
                                    // already non-empty.
                                    thevalues["number"] = false;
                                }
                            }
                            // values gets exactly one key, number: true only when no cell failed.
                            // An empty F2:F51 result also gives true, since the loop never runs.
                            if (!thevalues.HasValues)
                                values["number"] = true;
                            else
                                values["number"] = false;
                        }
                        , CheckPrs.CheckMode.Equal));
                        sp5_4_1.setDescription("Excel.xlsx中，“19年末”工作表中，“电话”列中的数据是“手机号码”，应显示“11个”星号");
                        sp5_4_1.setSolution(" ");
                        sp5_4_1.setTotalScore(1.5);
                        sp5_4_1.setWrongInfoTemplet("当前“19年末”工作表中“电话”列的手机类数据格式未设置正确");
                        sp5_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5_4_1.getResult());
                        totalScore += sp5_4_1.getUserScore();
                        foreach (string error in sp5_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第5.4.2小题（1.5分）座机类电话数据格式
                    try
                    {
                        ScorePoint sp5_4_2 = new ScorePoint("5.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same parse as 5.4.1 with the roles of the sections swapped: under a
                            // '<' condition the first literal, parts[1], must be the
                            // eight-asterisk string, and under a '>' condition the second,
                            // parts[3]. Take [<100000000] followed by eight stars, then eleven
                            // stars: 5.4.1 reads parts[3] and finds eleven, 5.4.2 reads parts[1]
                            // and finds eight. So one code can pass both points.
                            JObject numberingformatcodes = GetPrs.GetCellsNumberingFormatCode(ref doc, "19年末", new string[] { "F2:F51" });
                            JObject thevalues = new JObject();
                            foreach (KeyValuePair<string, JToken> kvp in numberingformatcodes)
                            {
                                if (kvp.Value != null)
                                {
                                    string[] parts = kvp.Value.ToString().Split('\"');
                                    if (parts[0].Contains("[<100000000]") || parts[0].Contains("[<1000000000]") || parts[0].Contains("[<10000000000]"))
                                    {
                                        if (parts[1] == "********")
                                            continue;
                                        thevalues["number"] = false;
                                        break;
                                    }
                                    else if (parts[0].Contains("[>100000000]") || parts[0].Contains("[>1000000000]") || parts[0].Contains("[>10000000000]"))
                                    {
                                        if (parts[3] == "********")
                                            continue;
                                        thevalues["number"] = false;
                                        break;
                                    }
                                    else
                                    {
                                        thevalues["number"] = false;
                                        break;
                                    }
                                }
                                else
                                {
                                    thevalues["number"] = false;
                                }
                            }
                            // As in 5.4.1, a single number flag records whether every cell in
                            // F2:F51 passed.
                            if (!thevalues.HasValues)
                                values["number"] = true;
                            else
                                values["number"] = false;
                        }
                        , CheckPrs.CheckMode.Equal));
                        sp5_4_2.setDescription("Excel.xlsx中，“19年末”工作表中，“电话”列中的数据是“座机号码”，应显示“8个”星号");
                        sp5_4_2.setSolution("");
                        sp5_4_2.setTotalScore(1.5);
                        sp5_4_2.setWrongInfoTemplet("当前“19年末”工作表中“电话”列的座机类数据格式未设置正确");
                        sp5_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp5_4_2.getResult());
                        totalScore += sp5_4_2.getUserScore();
                        foreach (string error in sp5_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }

                    //*****************************************************************************************************  第6.1.1小题（1分）存在名为“员工数据分析”的工作表
                    try
                    {
                        // Only the existence of the sheet 员工数据分析 by name is graded here; the later
                        // points on that sheet run whether or not this one passes.
                        ScorePoint sp6_1_1 = new ScorePoint("6.1.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "员工数据分析"));
                        sp6_1_1.setDescription("Excel.xlsx中，应存在一个名为“员工数据分析”的新工作表");
                        sp6_1_1.setSolution(" ");
                        sp6_1_1.setTotalScore(1);
                        sp6_1_1.setWrongInfoTemplet("当前“员工数据分析”工作表不存在");
                        sp6_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp6_1_1.getResult());
                        totalScore += sp6_1_1.getUserScore();
                        foreach (string error in sp6_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.0异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第6.1.2小题（1分）数据透视表，应是（，数据来源于'19年末）
                    try
                    {
                        ScorePoint sp6_1_2 = new ScorePoint("6.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // values is replaced outright by the object GetPivotTableDataSource
                            // returns for the sheet, called with an empty string as its third
                            // argument. Because values is passed by ref, the caller sees this new
                            // object rather than the one it supplied.
                            values = GetPrs.GetPivotTableDataSource(ref doc, "员工数据分析", "");
                            // GetPivotTableLocation is read with the same empty third argument and
                            // two false flags; only its location entry is used below.
                            JObject location = GetPrs.GetPivotTableLocation(ref doc, "员工数据分析", "", false, false);
                            // The location flag is added only when the location text begins with
                            // A6, as in A6:C16. When the location entry is missing or starts
                            // elsewhere, no key is added, and the recorded object differs by that
                            // absent key.
                            if (location["location"] != null && location["location"].ToString().StartsWith("A6"))
                                values.Add("location", true);
                        }
                        , CheckPrs.CheckMode.Equal));
                        sp6_1_2.setDescription("Excel.xlsx中，“员工数据分析”工作表中A6单元格应存在数据透视表（数据来源于“19年末”工作表中的数据）");
                        sp6_1_2.setSolution(" ");
                        sp6_1_2.setTotalScore(1);
                        sp6_1_2.setWrongInfoTemplet("当前“员工数据分析”工作表中A6单元格不存在数据透视表，或数据透视图位置错误，或数据来源错误");
                        sp6_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp6_1_2.getResult());
                        totalScore += sp6_1_2.getUserScore();
                        foreach (string error in sp6_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.0异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第6.1.3小题（4分）统计了各部门员工数量和占比（保留整数）
                    try
                    {
                        ScorePoint sp6_1_3 = new ScorePoint("6.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // First part: every cell in C7:C16 whose format code contains no
                            // decimal point gets a key made of the cell key plus "C". A code such
                            // as 0% adds the key and 0.0% does not, so the keys present record
                            // which cells show whole numbers.
                            foreach (KeyValuePair<string, JToken> kvp in GetPrs.GetCellsNumberingFormatCode(ref doc, "员工数据分析", new string[] { "C7:C16" }))
                            {
                                if (!kvp.Value.ToString().Contains("."))
                                {
                                    values.Add(kvp.Key + "C", true);
                                }
                            }
                            // Second part: each value read from A7:A15 becomes a key set to true.
                            // The indexer, unlike Add, lets a repeated label overwrite instead of
                            // throwing. Because labels rather than positions form the keys, the
                            // same set of department names in any order gives the same object.
                            foreach (KeyValuePair<string, JToken> kvp in GetPrs.GetCellValue(ref doc, "员工数据分析", "A7:A15", true))
                            {
                                values[kvp.Value.ToString()] = true;
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                        sp6_1_3.setDescription("Excel.xlsx中，“员工数据分析”工作表中应统计每个部门中员工的数量和占比，并且占比保留整数");
                        sp6_1_3.setSolution(" ");
                        sp6_1_3.setTotalScore(4);
                        sp6_1_3.setWrongInfoTemplet("当前“员工数据分析”工作表中未统计每个部门员工的数量和占比，或占比未保留整数");
                        sp6_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(sp6_1_3.getResult());
                        totalScore += sp6_1_3.getUserScore();
                        foreach (string error in sp6_1_3.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.0异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第6.2.1小题（0.5分）A6的名称应修改为部门
                    try
                    {
                        ScorePoint sp6_2_1 = new ScorePoint("6.2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工数据分析", "A6", CheckPrs.CheckMode.Equal, true));
                        sp6_2_1.setDescription("Excel.xlsx中，“员工数据分析”工作表中的数据透视表中的A6单元格的名称应修改为“部门“");
                        sp6_2_1.setSolution(" ");
                        sp6_2_1.setTotalScore(0.5);
                        sp6_2_1.setWrongInfoTemplet("当前“员工数据分析”工作表数据透视表中A6单元格名称设置错误");
                        sp6_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp6_2_1.getResult());
                        totalScore += sp6_2_1.getUserScore();
                        foreach (string error in sp6_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第6.2.2小题（0.5分）B6的名称应修改为人数
                    try
                    {
                        ScorePoint sp6_2_2 = new ScorePoint("6.2.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工数据分析", "B6", CheckPrs.CheckMode.Equal, true));
                        sp6_2_2.setDescription("Excel.xlsx中，“员工数据分析”工作表中的数据透视表中的B6单元格的名称应修改为“人数“");
                        sp6_2_2.setSolution(" ");
                        sp6_2_2.setTotalScore(0.5);
                        sp6_2_2.setWrongInfoTemplet("当前“员工数据分析”工作表数据透视表中B6单元格名称设置错误");
                        sp6_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp6_2_2.getResult());
                        totalScore += sp6_2_2.getUserScore();
                        foreach (string error in sp6_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第6.2.3小题（0.5分）C6的名称应修改为占比
                    try
                    {
                        ScorePoint sp6_2_3 = new ScorePoint("6.2.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "员工数据分析", "C6", CheckPrs.CheckMode.Equal, true));
                        sp6_2_3.setDescription("Excel.xlsx中，“员工数据分析”工作表中的数据透视表中的C6单元格的名称应修改为“占比”");
                        sp6_2_3.setSolution(" ");
                        sp6_2_3.setTotalScore(0.5);
                        sp6_2_3.setWrongInfoTemplet("当前“员工数据分析”工作表数据透视表中C6单元格名称设置错误");
                        sp6_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp6_2_3.getResult());
                        totalScore += sp6_2_3.getUserScore();
                        foreach (string error in sp6_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常!(" + ex.Message + ")");
                    }

                    //*****************************************************************************************************  第6.3.1小题（1分）数据透视图存在且位于指定区域
                    try
                    {
                        ScorePoint sp6_3_1 = new ScorePoint("6.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Chart 1's position object is stored under Position; the same index 1
                            // is passed to Common.GetChartPart below.
                            JObject position = GetPrs.GetChartPosition(ref doc, "员工数据分析", 1);
                            values.Add("Position", position);
                            // Chart-type flags are read only when the sheet exists and its
                            // worksheet part has a drawings part; otherwise values holds just
                            // Position.
                            DocumentFormat.OpenXml.Spreadsheet.Worksheet worksheet = Common.GetWorksheet(ref doc, "员工数据分析");
                            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                            {
                                ChartPart part = Common.GetChartPart(worksheet, 1);
                                if (part != null)
                                {
                                    // First() takes the first PlotArea anywhere in the chart space
                                    // and throws when there is none, which ends this point in its
                                    // catch.
                                    PlotArea node = part.ChartSpace.Descendants<PlotArea>().First();
                                    // A bar chart element directly under the plot area records
                                    // barchart; only its presence is recorded, not its direction
                                    // or grouping.
                                    if (node.Elements<BarChart>().Any())
                                    {
                                        BarChart barchart_node = node.Elements<BarChart>().First();
                                        values.Add("barchart", true);
                                    }
                                    // A line chart records linechart and, when it has a grouping
                                    // element, the grouping value as text under group, so the
                                    // grouping text is part of what this point records alongside
                                    // both chart types.
                                    if (node.Elements<LineChart>().Any())
                                    {
                                        values.Add("linechart", true);
                                        LineChart linechart_node = node.Elements<LineChart>().FirstOrDefault();
                                        if (linechart_node.Grouping != null)
                                        {
                                            values.Add("group", linechart_node.Grouping.Val.ToString());
                                        }

                                    }
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                        sp6_3_1.setDescription("Excel.xlsx中，“员工数据分析”工作表中D6:L16数据区域存在的数据透视图，应是1个组合图（簇状柱形图和带数据标记的折线图）");
                        sp6_3_1.setSolution("");
                        sp6_3_1.setTotalScore(1);
                        sp6_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_3_1.setWrongInfoTemplet("当前“员工数据分析”工作表中数据透视图位置错误，或者数据透视图不是簇状柱形图和带数据标记的折线图的组合图");
                        data.Add(sp6_3_1.getResult());
                        totalScore += sp6_3_1.getUserScore();
                        foreach (string error in sp6_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.12异常(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第6.3.2小题（1分）主坐标轴人数，次坐标轴为占比
                    try
                    {
                        ScorePoint sp6_3_2 = new ScorePoint("6.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject values1 = new JObject();
                            DocumentFormat.OpenXml.Spreadsheet.Worksheet worksheet = Common.GetWorksheet(ref doc, "员工数据分析");
                            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                            {
                                ChartPart part = Common.GetChartPart(worksheet, 1);
                                if (part != null)
                                {
                                    PlotArea node = part.ChartSpace.Descendants<PlotArea>().First();
                                    ValueAxis valueAxis = null;
                                    // The value axis whose axPos is "l" (left, in the chart XML)
                                    // is taken as the primary axis. The bar chart counts as
                                    // plotted on it when one of its AxisId children carries the
                                    // same id as that axis, and barchart is then recorded.
                                    valueAxis = node.Elements<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                    if (valueAxis != null)
                                    {
                                        if (node.Elements<BarChart>().Any())
                                        {
                                            BarChart barchart_node = node.Elements<BarChart>().First();
                                            var axisid_value = barchart_node.Elements<AxisId>().Last();
                                            foreach (var axisid in barchart_node.Elements<AxisId>())
                                            {
                                                if (axisid.Val.ToString() == valueAxis.AxisId.Val.ToString())
                                                {
                                                    values.Add("barchart", true);
                                                    break;
                                                }

                                            }
                                            BarChartSeries barchartseries = barchart_node.Elements<BarChartSeries>().First();
                                            if (barchartseries != null)
                                            {
                                                // The first bar series' name formula is stored under
                                                // reference, which ties the primary-axis series to a
                                                // specific header cell in the pivot output.
                                                values.Add("reference", barchartseries.SeriesText.StringReference.Formula.InnerText);
                                            }
                                        }
                                    }
                                    // The same search runs for the value axis at position "r",
                                    // which must carry the line chart for linechart to be
                                    // recorded; the first line series' name formula goes under
                                    // reference1. The left and right searches are independent, so
                                    // either half can be recorded without the other.
                                    valueAxis = node.Elements<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "r").FirstOrDefault();
                                    if (valueAxis != null)
                                    {
                                        if (node.Elements<LineChart>().Any())
                                        {


                                            LineChart linechart_node = node.Elements<LineChart>().First();
                                            // Writes the line chart's last axis id to the console;
                                            // it has no effect on values or the score.
                                            Console.WriteLine(linechart_node.Elements<AxisId>().Last().Val.ToString());
                                            foreach (var axisid in linechart_node.Elements<AxisId>())
                                            {
                                                if (axisid.Val.ToString() == valueAxis.AxisId.Val.ToString())
                                                {
                                                    values.Add("linechart", true);
                                                    break;
                                                }

                                            }
                                            LineChartSeries linechartseries = linechart_node.Elements<LineChartSeries>().First();
                                            if (linechartseries != null)
                                            {
                                                values.Add("reference1", linechartseries.SeriesText.StringReference.Formula.InnerText);
                                            }
                                        }
                                    }

                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                        sp6_3_2.setDescription("Excel.xlsx中，“员工数据分析”工作表中的数据透视图，主坐标轴应是“人数”，次坐标轴应是“占比”");
                        sp6_3_2.setSolution("");
                        sp6_3_2.setTotalScore(1);
                        sp6_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_3_2.setWrongInfoTemplet("当前“员工数据分析”工作表中主次坐标轴设置错误");
                        data.Add(sp6_3_2.getResult());
                        totalScore += sp6_3_2.getUserScore();
                        foreach (string error in sp6_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.12异常(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第6.3.3小题（0.5分）图表取消所有网格线
                    try
                    {
                        ScorePoint sp6_3_3 = new ScorePoint("6.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Horizontal and vertical major-gridline results for the sheet are
                            // read with the same four numeric arguments and nested under X and Y,
                            // so both orientations are part of what this point records.
                            JObject Xvalues = GetPrs.GetChartHMajorGridLines(ref doc, "员工数据分析", 4, 6, 12, 16);
                            JObject Yvalues = GetPrs.GetChartVMajorGridLines(ref doc, "员工数据分析", 4, 6, 12, 16);
                            values.Add("X", Xvalues);
                            values.Add("Y", Yvalues);
                        }
                        , CheckPrs.CheckMode.Equal));
                        sp6_3_3.setDescription("Excel.xlsx中，“员工数据分析”工作表中的数据透视图，应取消勾选网格线");
                        sp6_3_3.setSolution("");
                        sp6_3_3.setTotalScore(0.5);
                        sp6_3_3.setWrongInfoTemplet("当前在“员工数据分析”工作表中，图表未取消所有网格线");
                        sp6_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp6_3_3.getResult());
                        totalScore += sp6_3_3.getUserScore();
                        foreach (string error in sp6_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3.3异常(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第6.3.4小题（0.5分）员工数据分析'图表删除所有字段按钮
                    try
                    {
                        // CheckChartSpaceExtension reads chart 1 of the sheet with
                        // CheckMode.Equal; the point's description ties it to the pivot chart's
                        // field buttons.
                        ScorePoint sp6_3_4 = new ScorePoint("6.3.4", CheckPrs.CheckChartSpaceExtension(ref user_doc, ref answer_doc, "员工数据分析", 1, CheckPrs.CheckMode.Equal));
                        sp6_3_4.setDescription("Excel.xlsx中，“员工数据分析”工作表中的数据透视图，应删除所有字段按钮");
                        sp6_3_4.setSolution(" ");
                        sp6_3_4.setTotalScore(0.5);
                        sp6_3_4.setWrongInfoTemplet("当前“员工数据分析”工作表数据透视图中没有删除所有字段按钮");
                        sp6_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp6_3_4.getResult());
                        totalScore += sp6_3_4.getUserScore();
                        foreach (string error in sp6_3_4.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.9异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第6.3.5小题（0.5分）数据透视图，应将图例置于底部
                    try
                    {
                        // Legend position of chart 1 on the sheet, checked with CheckMode.Equal.
                        ScorePoint sp6_3_5 = new ScorePoint("6.3.5", CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc, "员工数据分析", 1, CheckPrs.CheckMode.Equal));
                        sp6_3_5.setDescription("Excel.xlsx中，“员工数据分析”工作表中的数据透视图，应将“图例”置于“底部”");
                        sp6_3_5.setSolution(" ");
                        sp6_3_5.setTotalScore(0.5);
                        sp6_3_5.setWrongInfoTemplet("当前“员工数据分析”工作表数据透视图中图例没有位于底部");
                        sp6_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp6_3_5.getResult());
                        totalScore += sp6_3_5.getUserScore();
                        foreach (string error in sp6_3_5.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.10异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第6.4.1小题（1分）插入学历切片器
                    try
                    {
                        // Slicer for the field 学历 on 员工数据分析, read with the flags true and false.
                        ScorePoint sp6_4_1 = new ScorePoint("6.4.1", CheckPrs.CheckSlicersProperty(ref user_doc, ref answer_doc, "员工数据分析", "学历", true, false, CheckPrs.CheckMode.Equal));
                        sp6_4_1.setDescription("Excel.xlsx中，“员工数据分析”工作表中，应为“学历”字段插入切片器");
                        sp6_4_1.setSolution(" ");
                        sp6_4_1.setTotalScore(1);
                        sp6_4_1.setWrongInfoTemplet("当前“员工数据分析”工作表未插入“学历”切片器");
                        sp6_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp6_4_1.getResult());
                        totalScore += sp6_4_1.getUserScore();
                        foreach (string error in sp6_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4.1异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第6.4.2小题（1分）切片器应显示5列1行
                    try
                    {
                        // Identical call to 6.4.1 except the second flag is true; the description
                        // for this point concerns the slicer's five-column, one-row layout.
                        ScorePoint sp6_4_2 = new ScorePoint("6.4.2", CheckPrs.CheckSlicersProperty(ref user_doc, ref answer_doc, "员工数据分析", "学历", true, true,CheckPrs.CheckMode.Equal));
                        sp6_4_2.setDescription("Excel.xlsx中，“员工数据分析”工作表中，插入的切片器应显示为“5列1行”");
                        sp6_4_2.setSolution(" ");
                        sp6_4_2.setTotalScore(1);
                        sp6_4_2.setWrongInfoTemplet("当前“员工数据分析”工作表中“学历”切片器未显示为5列1行");
                        sp6_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp6_4_2.getResult());
                        totalScore += sp6_4_2.getUserScore();
                        foreach (string error in sp6_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4.2异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第6.4.3小题（1分）切片器放置在上方A1:E5区域
                    try
                    {
                        // Position of drawing index 2 on the sheet, checked with CheckMode.Equal
                        // and the bounds 0, 99, 0, 99.
                        ScorePoint sp6_4_3 = new ScorePoint("6.4.3", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "员工数据分析", 2, CheckPrs.CheckMode.Equal, 0, 99, 0, 99));
                        sp6_4_3.setDescription("Excel.xlsx中，“员工数据分析”工作表中，插入的切片器应放置在上方A1:E5区域");
                        sp6_4_3.setSolution(" ");
                        sp6_4_3.setTotalScore(1);
                        sp6_4_3.setWrongInfoTemplet("当前“员工数据分析”工作表中切片位置没有位于A1:E5。");
                        sp6_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp6_4_3.getResult());
                        totalScore += sp6_4_3.getUserScore();
                        foreach (string error in sp6_4_3.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4.3异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第6.4.4小题（1分）切片器从左到右按钮顺序
                    try
                    {
                        ScorePoint sp6_4_4 = new ScorePoint("6.4.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc1, ref JObject values)
                        {
                            // Takes the workbook's first slicer cache part, whichever sheet or
                            // field it belongs to; with no slicer cache part, values stays empty.
                            SlicerCachePart part = doc1.WorkbookPart.SlicerCacheParts.FirstOrDefault();
                            if (part != null)
                            {
                                if (part.SlicerCacheDefinition != null)
                                {
                                    DocumentFormat.OpenXml.Office2010.Excel.SlicerCacheData data1 = part.SlicerCacheDefinition.SlicerCacheData;
                                    int i = 0;
                                    // Each TabularSlicerCacheItem is recorded in document order
                                    // under "0", "1" and so on. Unlike the sorted rows of 2.1, the
                                    // order of the items is what this point records.
                                    if (data1.Descendants<DocumentFormat.OpenXml.Office2010.Excel.TabularSlicerCacheItem>().Any())
                                    {
                                        foreach (var atom in data1.Descendants<DocumentFormat.OpenXml.Office2010.Excel.TabularSlicerCacheItem>())
                                        {
                                            // Atom is the item's x attribute, an index into the
                                            // pivot cache's items for the field, so what is
                                            // recorded is a sequence of indices, for example 3, 2,
                                            // 0, 1, 4, rather than captions.
                                            values.Add((i++).ToString(), atom.Atom.InnerText);
                                        }
                                    }
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                        sp6_4_4.setDescription("Excel.xlsx中，“员工数据分析”工作表中，插入的切片器按钮，从左到右应按照“博士、硕士、本科、大专和中专”的顺序显示");
                        sp6_4_4.setSolution(" ");
                        sp6_4_4.setTotalScore(1);
                        sp6_4_4.setWrongInfoTemplet("当前“员工数据分析”工作表中切片按钮顺序设置错误");
                        sp6_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp6_4_4.getResult());
                        totalScore += sp6_4_4.getUserScore();
                        foreach (string error in sp6_4_4.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.13异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第6.5.1小题（1分）
                    try
                    {
                        // _xlnm.Print_Area is Excel's built-in defined name for a print area. Only
                        // the name is passed, not the sheet, so the check works from the defined
                        // name itself.
                        ScorePoint sp6_5_1 = new ScorePoint("6.5.1", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "_xlnm.Print_Area", CheckPrs.CheckMode.Equal));
                        sp6_5_1.setDescription("Excel.xlsx中，“员工数据分析”工作表中，应将A1:L17数据区域设置为打印区域");
                        sp6_5_1.setSolution(" ");
                        sp6_5_1.setTotalScore(1);
                        sp6_5_1.setWrongInfoTemplet("当前“员工数据分析”工作表中打印区域设置错误。");
                        sp6_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
   
                        data.Add(sp6_5_1.getResult());
                        totalScore += sp6_5_1.getUserScore();
                        foreach (string error in sp6_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.15异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第6.5.2小题（0.5分）
                    try
                    {
                        // CheckSheetDirection receives just the two documents and the sheet name,
                        // with no mode argument.
                        ScorePoint sp6_5_2 = new ScorePoint("6.5.2", CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "员工数据分析"));
                        sp6_5_2.setDescription("Excel.xlsx中，“员工数据分析”工作表中，应将打印区域的“页面方向”设置为“横向”");
                        sp6_5_2.setSolution(" ");
                        sp6_5_2.setTotalScore(0.5);
                        sp6_5_2.setWrongInfoTemplet("当前“员工数据分析”工作表中页面方向设置错误。");
                        sp6_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp6_5_2.getResult());
                        totalScore += sp6_5_2.getUserScore();
                        foreach (string error in sp6_5_2.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.14异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第6.5.3小题（1分）
                    try
                    {
                        // Fit-to-page setting of 员工数据分析, read with false as the flag and
                        // CheckMode.Equal.
                        ScorePoint sp6_5_3 = new ScorePoint("6.5.3", CheckPrs.CheckSheetSizeAdjust(ref user_doc, ref answer_doc, "员工数据分析", false,CheckPrs.CheckMode.Equal));
                        sp6_5_3.setDescription("Excel.xlsx中，“员工数据分析”工作表中，应将打印区域“调整为1页宽1页高”确保内容在一个页面中");
                        sp6_5_3.setSolution(" ");
                        sp6_5_3.setTotalScore(1);
                        sp6_5_3.setWrongInfoTemplet("当前“员工数据分析”工作表中打印内容不在一个页面中");
                        sp6_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp6_5_3.getResult());
                        totalScore += sp6_5_3.getUserScore();
                        foreach (string error in sp6_5_3.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.16异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第6.5.4小题（1分）
                    try
                    {
                        // Both centering flags are passed as true, matching the description's
                        // horizontal and vertical centering.
                        ScorePoint sp6_5_4 = new ScorePoint("6.5.4", CheckPrs.CheckSheetPrintOptions(ref user_doc, ref answer_doc, "员工数据分析", true,true, CheckPrs.CheckMode.Equal));
                        sp6_5_4.setDescription("Excel.xlsx中，“员工数据分析”工作表中，应将打印区域设置为垂直和水平方向都居中对齐");
                        sp6_5_4.setSolution(" ");
                        sp6_5_4.setTotalScore(1);
                        sp6_5_4.setWrongInfoTemplet("当前“员工数据分析”工作表中垂直或水平方向未居中对齐");
                        sp6_5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp6_5_4.getResult());
                        totalScore += sp6_5_4.getUserScore();
                        foreach (string error in sp6_5_4.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.17异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第7.1小题（1分）19年末的F列F2到F51隐藏
                    try
                    {
                        // Cell protection of F2:F51 on 19年末, the same cells whose format codes
                        // points 5.4.1 and 5.4.2 read.
                        ScorePoint sp7_1 = new ScorePoint("7.1", CheckPrs.CheckCellProtection(ref user_doc, ref answer_doc, "19年末", "F2:F51"));
                        sp7_1.setDescription("Excel.xlsx中，“19年末”工作表中，“电话”列数据在“设置单元格格式”对话框的“保护”选项卡下，应勾选“隐藏”复选框”");
                        sp7_1.setSolution(" ");
                        sp7_1.setTotalScore(1);
                        sp7_1.setWrongInfoTemplet("当前“19年末”工作表未隐藏“电话”列数据");
                        sp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp7_1.getResult());
                        totalScore += sp7_1.getUserScore();
                        foreach (string error in sp7_1.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }
                    //*****************************************************************************************************  第7.2小题（0.5分）保护“19年末”工作表
                    try
                    {
                        // Sheet protection of 19年末, with null as the last argument.
                        ScorePoint sp7_2 = new ScorePoint("7.2", CheckPrs.CheckSheetProtection(ref user_doc, ref answer_doc, "19年末", null));
                        sp7_2.setDescription("Excel.xlsx中，应保护工作表“19年末”（不要使用密码）");
                        sp7_2.setSolution(" ");
                        sp7_2.setTotalScore(0.5);
                        sp7_2.setWrongInfoTemplet("当前未保护“19年末”工作表");
                        sp7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp7_2.getResult());
                        totalScore += sp7_2.getUserScore();
                        foreach (string error in sp7_2.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }
                    // The reference workbook is closed and the field cleared after the last point,
                    // so answer_doc holds no open document once Check returns.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // user_doc is closed whether or not the reference workbook opened, because this
                // step sits outside the answer_doc check.
                user_doc.Close();
                user_doc = null;
            }
            // Optional keys appear only when their collections are non-empty, so a missing data,
            // OpenDocErrors or WrongInfo key means none were produced.
            if (data.Any())
            { results.Add("data", data); }
            if (openDocErrors.Count() > 0)
            { results.Add("OpenDocErrors", openDocErrors); }
            if (wrongInfo.Count() > 0)
            { results.Add("WrongInfo", wrongInfo); }
            // Count is the number of points that produced a result: 30 when none threw, and one
            // less for each point that ended in its catch.
            if (data.Count > 0)
            {
                results.Add("Count", data.Count);
            }
            // Style and Score are always present. With weights of 4, 1.5 and 0.5, Score can be
            // fractional, for example 28.5 when every point scores in full except one 1.5 point
            // that scores nothing.
            results.Add("Style", "Table");
            results.Add("Score", totalScore);

            // Returns the instance's own results object itself, not a copy.
            return results;
        }

        /// <summary>
        /// Result container built up by Check. JObject.Add throws on an existing key, and these
        /// fields are never cleared, so a second Check on the same instance would throw at the
        /// first key already present; one instance grades one submission.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One result entry per point that did not throw, in grading order.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Messages from Common.OpenDoc for either workbook, in the order they were reported.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Wrong-answer messages from each point, plus one message for each point that threw.
        /// </summary>
        JArray wrongInfo = new JArray();
    }
}
