/*
 * Grades a submitted Excel workbook against a reference answer workbook for one exercise and
 * returns a JSON report. Check opens the user workbook first, and opens the answer workbook only
 * if that worked. It then runs a fixed sequence of score points over the sheets “2015年8月”, “分类汇总”
 * and “收入分布”, each in its own try/catch so that one failing point does not stop the rest. Each
 * point passes both documents to a CheckPrs helper, or to a lambda given to CheckCustomProperties
 * that fills a JObject with readings. It wraps that result in a ScorePoint with a weight and a
 * message, then appends the point's JSON, score and wrong-info lines to shared instance fields.
 * After both documents are closed, Check packs those fields into the returned object together with
 * Score, Count and Style.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;
using A = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;

namespace Excel.Questions
{

    /// <summary>
    /// All grading state lives in instance fields that Check fills and never clears, so each
    /// workbook needs a fresh instance. A second Check on the same instance would keep the earlier
    /// points in data and totalScore, and would then reach results.Add for “data” or “Score” again,
    /// which JObject rejects because the key already exists.
    /// </summary>
    class question_155002
    {
        /// <summary>
        /// Receives getResult() from each score point that gets past its data.Add; its Count is
        /// reported as “Count”, so a point that threw lowers both the count and the score.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Report object assembled only at the end of Check; its keys are added with JObject.Add,
        /// which throws on a repeated key.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Running sum of getUserScore() over completed points; the weights passed to setTotalScore
        /// in Check add up to 30 across 35 points.
        /// </summary>
        private double totalScore = 0.0;
        /// <summary>
        /// File name passed to Common.OpenDoc together with user_file_path.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel素材.xlsx";
        /// <summary>
        /// File name passed to Common.OpenDoc together with answer_file_path; it is the same text
        /// as user_file, so the two workbooks differ only by the path each is opened from.
        /// </summary>
        private const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Collects every string yielded by Common.OpenDoc for either workbook, with no label
        /// saying which workbook it came from; it is reported under “OpenDocErrors” only when it
        /// holds at least one entry.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds the lines from each point's getWrongInfo plus one message for each point that
        /// threw; it is reported under “WrongInfo” only when it holds at least one entry.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Assigned by Common.OpenDoc through a ref argument; a null value after that call is what
        /// skips all grading. It is closed and reset to null near the end of Check.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        /// <summary>
        /// Opened only after user_doc is non-null and closed before user_doc. The 5.4.1 lambda
        /// compares its document argument against this field to learn which workbook it was given.
        /// </summary>
        private SpreadsheetDocument answer_doc;

        /// <summary>
        /// Always returns the fixed text “available”, without reading any field or opening any
        /// file.
        /// </summary>
        public String Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs every score point and returns the report. user_file_path and answer_file_path go to
        /// Common.OpenDoc, and the 5.4.1 lambda also uses them directly as prefixes for a chart
        /// template file. If the user workbook fails to open, no point runs, and the report holds
        /// only the open errors plus Score 0, Count 0 and Style.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //Same as transaction, must be opened successively
            foreach (string e in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(e);
            // Every check compares the user workbook with the answer, so with no user workbook
            // there is nothing to grade, and the answer workbook is never opened.
            if (user_doc != null)
            {
                // Errors from opening the answer workbook go into the same openDocErrors list as
                // the user's.
                foreach (string e in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(e);
                // Both workbooks must be open before any point runs. If only the answer workbook
                // failed, user_doc is still closed below, and the report carries no data key.
                if (answer_doc != null)
                {
                    #region Score Points
                    // The check helper runs inside the argument list of the ScorePoint
                    // constructor. An exception from the helper, from a lambda, or from any
                    // ScorePoint call is therefore caught by this block's catch, and the next
                    // point still runs.
                    try
                    {
                        //Begin 2.1.1 check
                        ScorePoint sp_2_1_1 = new ScorePoint("2.1.1", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "2015年8月", "A1:M1", CheckPrs.CheckMode.Equal, true, true));
                        // Every block below keeps this order: configure the ScorePoint with
                        // description, solution, weight, marking mode and wrong-info template
                        // first, and only then read its result, score and wrong info. The two
                        // trailing true flags in the call above are passed to CheckCellAlignment
                        // unchanged.
                        sp_2_1_1.setDescription("“2015年8月”工作表中，A1单元格中的标题内容应在A1：M1区域中跨列居中对齐");
                        sp_2_1_1.setSolution("");
                        // Weight 0.6 of the 30 available.
                        sp_2_1_1.setTotalScore(0.6);
                        // All 35 points in this method use this same marking mode.
                        sp_2_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_1_1.setWrongInfoTemplet("当前“2015年8月”工作表A1单元格中的标题内容未在A1：M1区域跨列居中");

                        // The point's JSON goes into data before its score is added, so data and
                        // totalScore stay in step for every point that gets past this line.
                        data.Add(sp_2_1_1.getResult()); //添加小分点JSON
                        totalScore += sp_2_1_1.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_2_1_1.getWrongInfo())
                        {
                            // Lines are copied one at a time because getWrongInfo yields plain
                            // strings, while wrongInfo is a JArray.
                            wrongInfo.Add(w);
                        } //End 2.1.1 check
                    }
                    catch (Exception e)
                    {
                        // A point that throws adds nothing to data or totalScore; only this
                        // message, with the exception text in parentheses, shows that it ran.
                        wrongInfo.Add("评分点2.1.1异常(" + e.Message + ")");
                    }
                    // 2.2.1 passes the style name “标题” and the sheet “2015年8月” to
                    // CheckSheetTitleStyle; the description says this point is about that style's
                    // font.
                    try
                    {
                        //Begin 2.2.1 check
                        ScorePoint sp_2_2_1 = new ScorePoint("2.2.1", CheckPrs.CheckSheetTitleStyle(ref user_doc, ref answer_doc, "2015年8月", "标题"));
                        sp_2_2_1.setDescription("“2015年8月”工作表中，“标题”样式的字体应设置为“微软雅黑”");
                        sp_2_2_1.setSolution("");
                        // 0.5 of the 30 available, the same as 2.2.2.
                        sp_2_2_1.setTotalScore(0.5);
                        sp_2_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_2_1.setWrongInfoTemplet("当前“2015年8月”工作表中未修改标题样式为微软雅黑");

                        data.Add(sp_2_2_1.getResult()); //添加小分点JSON
                        totalScore += sp_2_2_1.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_2_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 2.2.1 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }

                    // 2.2.2 reads the style name of A1 only, the cell that 2.1.1 treats as the
                    // title cell.
                    try
                    {
                        //Begin 2.2.2 check
                        ScorePoint sp_2_2_2 = new ScorePoint("2.2.2", CheckPrs.CheckCellStyleName(ref user_doc, ref answer_doc, "2015年8月", "A1", CheckPrs.CheckMode.Equal));
                        sp_2_2_2.setDescription("“2015年8月”工作表中，第1行的标题内容应应用“标题”样式");
                        sp_2_2_2.setSolution("");
                        sp_2_2_2.setTotalScore(0.5);
                        sp_2_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_2_2.setWrongInfoTemplet("当前“2015年8月”工作表中第1行内容未应用样式“标题”");

                        data.Add(sp_2_2_2.getResult()); //添加小分点JSON
                        totalScore += sp_2_2_2.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_2_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 2.2.2 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                    }
                    // 2.3.1 hands D3:D30 of both workbooks to CheckCellText; the trailing true
                    // goes to the helper unchanged.
                    try
                    {
                        //Begin 2.3.1 check
                        ScorePoint sp_2_3_1 = new ScorePoint("2.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2015年8月", "D3:D30", CheckPrs.CheckMode.Equal, true));
                        sp_2_3_1.setDescription("“2015年8月”工作表中，D3:D351区域单元格的数值应与参考答案一致");
                        sp_2_3_1.setSolution("");
                        // The four column points 2.3.1 to 2.6.1 weigh 2 each, 8 of the 30
                        // together.
                        sp_2_3_1.setTotalScore(2);
                        sp_2_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_3_1.setWrongInfoTemplet("当前“2015年8月”工作表“部门”列数据填入错误");

                        data.Add(sp_2_3_1.getResult()); //添加小分点JSON
                        totalScore += sp_2_3_1.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_2_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 2.3.1 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
                    }
                    // 2.4.1 reads K3:K30 with the same helper and flag as 2.3.1 uses for the D
                    // column.
                    try
                    {
                        //Begin 2.4.1 check
                        ScorePoint sp_2_4_1 = new ScorePoint("2.4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2015年8月", "K3:K30", CheckPrs.CheckMode.Equal, true));
                        sp_2_4_1.setDescription("“2015年8月”工作表中，K3:K351区域单元格的数值应与参考答案一致");
                        sp_2_4_1.setSolution("");
                        sp_2_4_1.setTotalScore(2);
                        sp_2_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_4_1.setWrongInfoTemplet("当前“2015年8月”工作表“应纳税所得额”列数据填入错误");

                        data.Add(sp_2_4_1.getResult()); //添加小分点JSON
                        totalScore += sp_2_4_1.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_2_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 2.4.1 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }
                    // 2.5.1 and 2.6.1 use CheckCellValue instead of CheckCellText and pass no
                    // trailing flag; their L and M ranges also stop at row 30.
                    try
                    {
                        //Begin 2.5 check
                        ScorePoint sp_2_5_1 = new ScorePoint("2.5.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "2015年8月", "L3:L30", CheckPrs.CheckMode.Equal));
                        sp_2_5_1.setDescription("“2015年8月”工作表中，L3:L351区域单元格的数值应与参考答案一致");
                        sp_2_5_1.setSolution("");
                        sp_2_5_1.setTotalScore(2);
                        sp_2_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_5_1.setWrongInfoTemplet("当前“2015年8月”工作表“应交个人所得税”列数据填入错误");

                        data.Add(sp_2_5_1.getResult());
                        totalScore += sp_2_5_1.getUserScore();
                        foreach (string w in sp_2_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 2.5 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常(" + e.Message + ")");
                    }
                    // 2.6.1 repeats 2.5.1 for column M.
                    try
                    {
                        //Begin 2.6 check
                        ScorePoint sp_2_6_1 = new ScorePoint("2.6.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "2015年8月", "M3:M30", CheckPrs.CheckMode.Equal));
                        sp_2_6_1.setDescription("“2015年8月”工作表中，M3:M351区域单元格的数值应与参考答案一致");
                        sp_2_6_1.setSolution("");
                        sp_2_6_1.setTotalScore(2);
                        sp_2_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_6_1.setWrongInfoTemplet("当前“2015年8月”工作表“实发工资”列数据填入错误");

                        data.Add(sp_2_6_1.getResult()); //添加小分点JSON
                        totalScore += sp_2_6_1.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_2_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 2.6 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常(" + e.Message + ")");
                    }
                    // 2.7.1 builds its own property set. The lambda runs for each workbook it is
                    // handed, and it adds a cell key only when that cell's value fits the running
                    // sequence number under one of two recognized format codes.
                    try
                    {
                        //Begin 2.7 check
                        ScorePoint sp_2_7_1 = new ScorePoint("2.7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // The loop below indexes this object with keys taken from the
                                // format-code object, so both helpers must key cells in the same
                                // way; a key missing here yields null, and that cell is skipped
                                // without using up a sequence number.
                                JObject values1 = GetPrs.GetCellValue(ref doc, "2015年8月", "A3:A10", true);
                                // Format code for each cell in A3:A10. The loop follows this
                                // object's key order, and that order decides which cell is
                                // expected to hold which sequence number.
                                JObject cvs_1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "2015年8月", new string[] { "A3:A10" });

                                // Counts only cells that have a recognized format code and a
                                // value. For example, values 1 to 8 in A3:A10, all with code 000,
                                // give sequence 1 to 8 and eight true keys.
                                int sequence = 0;
                                // A cell whose format code is neither 000 nor 文本 is skipped
                                // entirely, so it leaves the sequence where it was and adds no
                                // key.
                                foreach (KeyValuePair<String, JToken> kvp_num in cvs_1)
                                {
                                    // The custom code 000 pads the display to three digits while
                                    // the stored value can stay the bare number, so this branch
                                    // accepts both the plain form and the 00-prefixed form.
                                    if (kvp_num.Value.ToString() == "000")
                                    {
                                        if (values1[kvp_num.Key] != null)
                                        {
                                            // The sequence advances before the comparison, whether
                                            // or not the value matches, so one wrong cell does not
                                            // shift the expected numbers of the cells after it.
                                            // Example: A5 holding 4 is compared with 3 and fails,
                                            // and A6 holding 4 still matches 4.
                                            sequence++;
                                            // "00" plus the number gives three digits only for 1
                                            // to 9. A3:A10 has eight cells, so the largest
                                            // expected value is 8 or 008.
                                            if (values1[kvp_num.Key].ToString() == sequence.ToString() || values1[kvp_num.Key].ToString() == "00" + sequence.ToString())
                                            {
                                                // Only matches are recorded; a failing cell is left
                                                // out rather than set to false. Each key comes from
                                                // the loop once, so JObject.Add never meets a
                                                // repeated key here.
                                                values.Add(kvp_num.Key,true);
                                            }

                                        }

                                    }
                                    // For a cell with the format code 文本, the value must be the
                                    // padded text form; the bare number is not accepted in this
                                    // branch.
                                    if (kvp_num.Value.ToString() == "文本")
                                    {
                                        if (values1[kvp_num.Key] != null)
                                        {
                                            sequence++;
                                            // Writes each such value to the console; the result
                                            // does not depend on it.
                                            System.Console.WriteLine(values1[kvp_num.Key].ToString() );
                                            // Example: the third counted cell must read exactly
                                            // 003 here, whereas 3 would pass only under the 000
                                            // branch.
                                            if ( values1[kvp_num.Key].ToString() == "00" + sequence.ToString())
                                            {
                                                values.Add(kvp_num.Key, true);
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));

                        // Weight 1, like the other custom-property points 2.8.1 and 3.1.1.
                        sp_2_7_1.setDescription("“2015年8月”工作表中，“序号”列中的数值应设置为“001，002...”格式");
                        sp_2_7_1.setSolution("");
                        sp_2_7_1.setTotalScore(1);
                        sp_2_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_7_1.setWrongInfoTemplet("当前“2015年8月”工作表“序号”列数据格式错误");

                        data.Add(sp_2_7_1.getResult()); //添加小分点JSON
                        totalScore += sp_2_7_1.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_2_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 2.7 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 2.8 check
                        ScorePoint sp_2_8_1 = new ScorePoint("2.8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // 2.8.1 reads format codes of E5:M7 and keeps a true key for each
                                // cell whose code passes three tests: it contains the accounting
                                // pattern with the ¥ symbol, it contains 0.00, and it does not
                                // contain 0.000. The last test limits a match to exactly two
                                // decimals: a code ending in #,##0.00 passes, while one ending in
                                // #,##0.000 or #,##0.0000 fails, because both contain 0.000. Cells
                                // that fail are simply absent from values.
                                JObject cvs = GetPrs.GetCellsNumberingFormatCode(ref doc, "2015年8月", new string[] { "E5:M7" });
                                //check every cell
                                foreach (KeyValuePair<String, JToken> kvp_num in cvs)
                                    if (kvp_num.Value.ToString().Contains("_ \"¥\"* #,") && kvp_num.Value.ToString().Contains("0.00") && !kvp_num.Value.ToString().Contains("0.000"))
                                        values.Add(kvp_num.Key, true);
                            }, CheckPrs.CheckMode.Equal));

                        // The description speaks of columns E to M; the lambda samples rows 5 to 7
                        // of those columns.
                        sp_2_8_1.setDescription("“2015年8月”工作表中，E列到M列中的数值应设置为会计专用格式，货币符号为¥，保留两位小数");
                        sp_2_8_1.setSolution("");
                        sp_2_8_1.setTotalScore(1);
                        sp_2_8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_8_1.setWrongInfoTemplet("当前“2015年8月”工作表E列到M列的数值未设置为会计专用格式");

                        data.Add(sp_2_8_1.getResult()); //添加小分点JSON
                        totalScore += sp_2_8_1.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_2_8_1.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 2.8 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.9异常(" + e.Message + ")");
                    }

                    try
                    {
                        //Begin 2.9 check
                        ScorePoint sp_2_9_1 = new ScorePoint("2.9.1", CheckPrs.CheckCellBorderStyle(ref user_doc, ref answer_doc, "2015年8月", "A2:M6", CheckPrs.CheckMode.Equal, false));
                        sp_2_9_1.setDescription("“2015年8月”工作表中，A2:M351区域所有单元格应添加边框线");
                        sp_2_9_1.setSolution("");
                        sp_2_9_1.setTotalScore(1);
                        sp_2_9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_9_1.setWrongInfoTemplet("当前“2015年8月”工作表中，A2:M351区域所有单元格未添加边框线");

                        data.Add(sp_2_9_1.getResult()); //添加小分点JSON
                        totalScore += sp_2_9_1.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_2_9_1.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 2.9 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.10异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 3.1.1 check
                        ScorePoint sp_3_1_1 = new ScorePoint("3.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // 3.1.1 stores A1 of “分类汇总” as a nested object under “cellvalue”,
                                // so a missing sheet or different A1 content changes this entry
                                // for that workbook.
                                JObject values1 = GetPrs.GetCellValue(ref doc, "分类汇总", "A1", true);
                                values.Add("cellvalue", values1);

                                // Tab positions of the copied sheet and of its source sheet, read
                                // from the same document.
                                JObject values2 = GetPrs.GetSheetPosition(ref doc, "分类汇总");
                                JObject values3 = GetPrs.GetSheetPosition(ref doc, "2015年8月");
                                // “right” is added only when both positions exist and the copy's
                                // number is larger. Example: source at 1 and copy at 2 gives
                                // right, and a copy at 0 does not. int.Parse throws on non-numeric
                                // text, which ends this point in its catch.
                                if (values2["sheetTabPosition"] != null && values3["sheetTabPosition"] != null &&
                                    int.Parse(values2["sheetTabPosition"].ToString()) > int.Parse(values3["sheetTabPosition"].ToString()))
                                    values.Add("right", true);
                            }, CheckPrs.CheckMode.Equal));

                        // The description combines the copy, its name and its tab placement into
                        // one point worth 1.
                        sp_3_1_1.setDescription("“Excel.xlsx”中，应复制工作表“2015年8月”置于原工作表右侧，且新复制工作表名称为“分类汇总”");
                        sp_3_1_1.setSolution("");
                        sp_3_1_1.setTotalScore(1);
                        sp_3_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_1_1.setWrongInfoTemplet("当前未找到工作表“分类汇总”，或“分类汇总”不是复制的“2015年8月”工作表，或“分类汇总”不在原工作表右侧");

                        data.Add(sp_3_1_1.getResult()); //添加小分点JSON
                        totalScore += sp_3_1_1.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_3_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 3.1.1 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        //Begin 3.2.1 check
                        ScorePoint sp_3_2_1 = new ScorePoint("3.2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "分类汇总", "M3:M10", CheckPrs.CheckMode.Equal, true));
                        // 3.2.1 reads M3:M10 of “分类汇总”. After a sort, these values move with their
                        // rows, so the reading reflects the row order that the description ties
                        // this point to.
                        sp_3_2_1.setDescription("“分类汇总”工作表中，应按照部门首字拼音的字母顺序进行升序排序");
                        sp_3_2_1.setSolution("");
                        sp_3_2_1.setTotalScore(1);
                        sp_3_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_2_1.setWrongInfoTemplet("当前“分类汇总”工作表中，应按照部门首字拼音的字母顺序进行升序排序");

                        data.Add(sp_3_2_1.getResult()); //添加小分点JSON
                        totalScore += sp_3_2_1.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_3_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 3.2.1 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 3.2.2 check
                        ScorePoint sp_3_2_2 = new ScorePoint("3.2.2", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "分类汇总", "M37", CheckPrs.CheckMode.Equal));
                        sp_3_2_2.setDescription("“分类汇总”工作表中，应按照部门进行分类，计算每个部门员工实发工资的平均值，汇总结果显示在数据下方");
                        sp_3_2_2.setSolution("");
                        // 1.5, the same weight as the chart point 5.1.1.
                        sp_3_2_2.setTotalScore(1.5);
                        sp_3_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_2_2.setWrongInfoTemplet("当前“分类汇总”工作表中，未按照部门进行分类，或未计算每个部门员工实发工资的平均值");

                        data.Add(sp_3_2_2.getResult()); //添加小分点JSON
                        totalScore += sp_3_2_2.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_3_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 3.2.2 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 4.1 check
                        ScorePoint sp_4_1 = new ScorePoint("4.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "收入分布"));
                        sp_4_1.setDescription("“Excel.xlsx”中，应存在工作表“收入分布”");
                        sp_4_1.setSolution("");
                        sp_4_1.setTotalScore(0.5);
                        sp_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_1.setWrongInfoTemplet("当前未找到工作表“收入分布”");

                        data.Add(sp_4_1.getResult()); //添加小分点JSON
                        totalScore += sp_4_1.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 4.1 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        //Begin 4.2 check
                        ScorePoint sp_4_2 = new ScorePoint("4.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "收入分布", "A1", CheckPrs.CheckMode.Equal, true));
                        sp_4_2.setDescription("“收入分布”工作表中，A1单元格应为“收入分组”");
                        sp_4_2.setSolution("");
                        sp_4_2.setTotalScore(0.1);
                        sp_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_2.setWrongInfoTemplet("当前“收入分布”工作表中，A1单元格内容输入错误");

                        data.Add(sp_4_2.getResult()); //添加小分点JSON
                        totalScore += sp_4_2.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 4.2 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 4.3 check
                        ScorePoint sp_4_3 = new ScorePoint("4.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "收入分布", "B1", CheckPrs.CheckMode.Equal, true));
                        sp_4_3.setDescription("“收入分布”工作表中，B1单元格应为“人数”");
                        sp_4_3.setSolution("");
                        sp_4_3.setTotalScore(0.1);
                        sp_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_3.setWrongInfoTemplet("当前“收入分布”工作表中，B1单元格内容输入错误");

                        data.Add(sp_4_3.getResult()); //添加小分点JSON
                        totalScore += sp_4_3.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_4_3.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 4.3 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 4.4 check
                        ScorePoint sp_4_4 = new ScorePoint("4.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "收入分布", "C1", CheckPrs.CheckMode.Equal, true));
                        sp_4_4.setDescription("“收入分布”工作表中，C1单元格应为“比例”");
                        sp_4_4.setSolution("");
                        sp_4_4.setTotalScore(0.1);
                        sp_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_4.setWrongInfoTemplet("当前“收入分布”工作表中，C1单元格内容输入错误");

                        data.Add(sp_4_4.getResult()); //添加小分点JSON
                        totalScore += sp_4_4.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_4_4.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 4.4 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 4.5 check
                        ScorePoint sp_4_5 = new ScorePoint("4.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "收入分布", "A2", CheckPrs.CheckMode.Equal, true));
                        sp_4_5.setDescription("“收入分布”工作表中，A2单元格应为“3500元以下”");
                        sp_4_5.setSolution("");
                        sp_4_5.setTotalScore(0.1);
                        sp_4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_5.setWrongInfoTemplet("当前“收入分布”工作表中，A2单元格内容输入错误");

                        data.Add(sp_4_5.getResult()); //添加小分点JSON
                        totalScore += sp_4_5.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_4_5.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 4.5 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 4.6 check
                        ScorePoint sp_4_6 = new ScorePoint("4.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "收入分布", "A3", CheckPrs.CheckMode.Equal, true));
                        sp_4_6.setDescription("“收入分布”工作表中，A3单元格应为“3500元-7999.99元”");
                        sp_4_6.setSolution("");
                        sp_4_6.setTotalScore(0.1);
                        sp_4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_6.setWrongInfoTemplet("当前“收入分布”工作表中，A3单元格内容输入错误");

                        data.Add(sp_4_6.getResult()); //添加小分点JSON
                        totalScore += sp_4_6.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_4_6.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 4.6 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 4.7 check
                        ScorePoint sp_4_7 = new ScorePoint("4.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "收入分布", "A4", CheckPrs.CheckMode.Equal, true));
                        sp_4_7.setDescription("“收入分布”工作表中，A4单元格应为“8000元-12999.99元”");
                        sp_4_7.setSolution("");
                        sp_4_7.setTotalScore(0.1);
                        sp_4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_7.setWrongInfoTemplet("当前“收入分布”工作表中，A4单元格内容输入错误");

                        data.Add(sp_4_7.getResult()); //添加小分点JSON
                        totalScore += sp_4_7.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_4_7.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 4.7 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 4.8 check
                        ScorePoint sp_4_8 = new ScorePoint("4.8", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "收入分布", "A5", CheckPrs.CheckMode.Equal, true));
                        sp_4_8.setDescription("“收入分布”工作表中，A5单元格应为“13000元及以上”");
                        sp_4_8.setSolution("");
                        sp_4_8.setTotalScore(0.1);
                        sp_4_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_8.setWrongInfoTemplet("当前“收入分布”工作表中，A5单元格内容输入错误");

                        data.Add(sp_4_8.getResult()); //添加小分点JSON
                        totalScore += sp_4_8.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_4_8.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 4.8 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 4.9 check
                        ScorePoint sp_4_9 = new ScorePoint("4.9", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "收入分布", "B2", CheckPrs.CheckMode.Equal, true));
                        sp_4_9.setDescription("“收入分布”工作表中，B2单元格的数值应与参考答案一致");
                        sp_4_9.setSolution("");
                        sp_4_9.setTotalScore(1);
                        sp_4_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_9.setWrongInfoTemplet("当前“收入分布”工作表中，B2单元格数值与参考答案不一致");

                        data.Add(sp_4_9.getResult()); //添加小分点JSON
                        totalScore += sp_4_9.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_4_9.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 4.9 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 4.10 check
                        ScorePoint sp_4_10 = new ScorePoint("4.10", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "收入分布", "B3", CheckPrs.CheckMode.Equal, true));
                        sp_4_10.setDescription("“收入分布”工作表中，B3单元格的数值应与参考答案一致");
                        sp_4_10.setSolution("");
                        sp_4_10.setTotalScore(1);
                        sp_4_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_10.setWrongInfoTemplet("当前“收入分布”工作表中，B3单元格数值与参考答案不一致");

                        data.Add(sp_4_10.getResult()); //添加小分点JSON
                        totalScore += sp_4_10.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_4_10.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 4.10 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 4.11 check
                        ScorePoint sp_4_11 = new ScorePoint("4.11", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "收入分布", "B4", CheckPrs.CheckMode.Equal, true));
                        sp_4_11.setDescription("“收入分布”工作表中，B4单元格的数值应与参考答案一致");
                        sp_4_11.setSolution("");
                        sp_4_11.setTotalScore(1);
                        sp_4_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_11.setWrongInfoTemplet("当前“收入分布”工作表中，B4单元格数值与参考答案不一致");

                        data.Add(sp_4_11.getResult()); //添加小分点JSON
                        totalScore += sp_4_11.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_4_11.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 4.11 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 4.12 check
                        ScorePoint sp_4_12 = new ScorePoint("4.12", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "收入分布", "B5", CheckPrs.CheckMode.Equal, true));
                        sp_4_12.setDescription("“收入分布”工作表中，B5单元格的数值应与参考答案一致");
                        sp_4_12.setSolution("");
                        sp_4_12.setTotalScore(1);
                        sp_4_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_12.setWrongInfoTemplet("当前“收入分布”工作表中，B5单元格数值与参考答案不一致");

                        data.Add(sp_4_12.getResult()); //添加小分点JSON
                        totalScore += sp_4_12.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_4_12.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 4.12 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 4.13 check
                        ScorePoint sp_4_13 = new ScorePoint("4.13", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "收入分布", "C2:C5", CheckPrs.CheckMode.Equal, true));
                        sp_4_13.setDescription("“收入分布”工作表中，C2:C5区域单元格的数值应与参考答案一致");
                        sp_4_13.setSolution("");
                        sp_4_13.setTotalScore(1);
                        sp_4_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_13.setWrongInfoTemplet("当前“收入分布”工作表中，C2:C5单元格数值与参考答案不一致");

                        data.Add(sp_4_13.getResult()); //添加小分点JSON
                        totalScore += sp_4_13.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_4_13.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 4.13 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 4.14 check
                        ScorePoint sp_4_14 = new ScorePoint("4.14", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // 4.14 keeps cells whose format code contains % and no dot. For
                                // example, 0% passes, 0.0% and 0.00% fail on the dot, and General
                                // fails for lacking %.
                                JObject cvs = GetPrs.GetCellsNumberingFormatCode(ref doc, "收入分布", new string[] { "C2:C5" });
                                //check every cell
                                foreach (KeyValuePair<String, JToken> kvp_num in cvs)
                                    if (kvp_num.Value.ToString().Contains("%")&& !kvp_num.Value.ToString().Contains("."))
                                        values.Add(kvp_num.Key, true);
                            }, CheckPrs.CheckMode.Equal));

                        // Cells that fail the format test are simply absent from values, the same
                        // as in 2.8.1.
                        sp_4_14.setDescription("“收入分布”工作表中，C2:C5区域单元格应应用百分比格式并保留0位小数");
                        sp_4_14.setSolution("");
                        sp_4_14.setTotalScore(1);
                        sp_4_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_14.setWrongInfoTemplet("当前“收入分布”工作表中，C2:C5单元格数值格式设置错误");

                        data.Add(sp_4_14.getResult()); //添加小分点JSON
                        totalScore += sp_4_14.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_4_14.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 4.14 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 5.1.1 check
                        //check: a chart should exist between A6 and G25 in sheet "收入分布", with type "cluster bar chart"
                        ScorePoint sp_5_1_1 = new ScorePoint("5.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                //get chart type, check if it's cluster bar chart
                                JObject values_type = GetPrs.GetChartType(ref doc, "收入分布", 1);
                                // Chart index 1 is used for both lookups, and each reading is
                                // stored as a nested object under “Type” and “position”.
                                values.Add("Type", values_type);
                                //get chart position, check if it's between A6:G25
                                JObject values_position = GetPrs.GetChartPosition(ref doc, "收入分布", 1);
                                // An empty or missing chart yields whatever GetChartPosition
                                // returns for that index, stored as it comes.
                                values.Add("position", values_position);
                            }, CheckPrs.CheckMode.Equal));

                        sp_5_1_1.setDescription("“收入分布”工作表中，A6:G25单元格区域中应存在簇状柱形图");
                        sp_5_1_1.setSolution("");
                        // 1.5 points, the heaviest weight of the chart section.
                        sp_5_1_1.setTotalScore(1.5);
                        sp_5_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_1_1.setWrongInfoTemplet("当前“收入分布”工作表中图表的位置未位于“A6：G25”单元格区域中，或插入图形类型错误");

                        data.Add(sp_5_1_1.getResult()); //添加小分点JSON
                        totalScore += sp_5_1_1.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_5_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 5.1.1 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        // 5.1.2 walks the first chart on “收入分布” by hand to read the fill and
                        // outline of the series named “人数”.
                        ScorePoint sp_5_1_2 = new ScorePoint("5.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // A null worksheet, or a sheet with no drawings part, leaves
                                // values empty for that workbook.
                                Worksheet ws = Common.GetWorksheet(ref doc, "收入分布");
                                
                                if(ws != null && ws.WorksheetPart.DrawingsPart != null)
                                {
                                    // Same chart index 1 as 5.1.1 and 5.3.2.
                                    ChartPart chartPart = Common.GetChartPart(ws, 1);
                                    
                                    if ((chartPart != null))
                                    {
                                        // First throws when the chart space holds no Chart
                                        // element, and the catch of this point then records the
                                        // message.
                                        Chart chart = chartPart.ChartSpace.Elements<Chart>().First();
                                        if (chart.Elements<PlotArea>().Any())
                                        {
                                            PlotArea plotArea = chart.Elements<PlotArea>().First();
                                            // Only the first BarChart in the plot area is
                                            // examined; any further bar groups are not read.
                                            if (plotArea.Elements<BarChart>().Any())
                                            {
                                                BarChart barChart = plotArea.Elements<BarChart>().ElementAt(0);
                                                if (barChart.Elements<BarChartSeries>().Any())
                                                {
                                                    // Every series is visited, but only those with shape
                                                    // properties and a name containing “人数” are read.
                                                    // The keys below are set with the indexer rather
                                                    // than Add, so a second matching series overwrites
                                                    // the value instead of throwing.
                                                    foreach (BarChartSeries series in barChart.Elements<BarChartSeries>())
                                                    {
                                                        if (series.ChartShapeProperties != null)
                                                        {
                                                            ChartShapeProperties chartShapeProperties = series.ChartShapeProperties;

                                                            //only the series named "人数" is checked
                                                            if (series.Elements<SeriesText>().Any() && 
                                                                series.Elements<SeriesText>().FirstOrDefault().InnerText.Contains("人数") && 
                                                                chartShapeProperties.Descendants<A.SolidFill>().Any())
                                                            {
                                                                // Reads the solid fills that are direct children of
                                                                // the series shape properties.
                                                                foreach (A.SolidFill fill in chartShapeProperties.Elements<A.SolidFill>())
                                                                {
                                                                    if (fill.RgbColorModelHex != null)
                                                                    {
                                                                        // This is an exact, case-sensitive text match on the
                                                                        // hex value, so 0070c0 in lower case would not
                                                                        // count.
                                                                        if (fill.RgbColorModelHex.Val.ToString() == "0070C0")
                                                                        {
                                                                            values["ChartBarChartSolidFill_rgbColorModelHex"] = true;
                                                                        }
                                                                        else
                                                                        {
                                                                            values["ChartBarChartSolidFill_rgbColorModelHex"] = false;
                                                                            // Any other color sets false and stops the loop, so
                                                                            // a later matching fill cannot turn the key back to
                                                                            // true.
                                                                            break;
                                                                        }
                                                                    }
                                                                }

                                                                // The outline test runs only when at least one
                                                                // outline exists; with none, the outline key is
                                                                // never set.
                                                                if (chartShapeProperties.Descendants<A.Outline>().Any())
                                                                {
                                                                    foreach (A.Outline otl in chartShapeProperties.Descendants<A.Outline>())
                                                                    {
                                                                        // An outline passes when it has a solid fill, has a
                                                                        // scheme color somewhere below it, and its first
                                                                        // solid fill uses scheme color bg1, the slot the
                                                                        // description calls “白色，背景1”.
                                                                        if(otl.Elements<A.SolidFill>().Any()&& 
                                                                            otl.Descendants<A.SchemeColor>().Any() &&
                                                                            otl.Elements<A.SolidFill>().First().SchemeColor.Val.ToString() == "bg1")
                                                                        {
                                                                            values["ChartBarChartOutlineSolidFill"] = true;
                                                                        }
                                                                        else
                                                                        {
                                                                            values["ChartBarChartOutlineSolidFill"] = false;
                                                                            // The first outline that fails sets false and ends
                                                                            // the loop, the same pattern as the fill test above.
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));

                        // Fill and outline are judged together in this one point worth 0.5.
                        sp_5_1_2.setDescription("“收入分布”工作表中，簇状柱形图的柱形填充颜色应为标准蓝色，边框为“白色，背景1”");
                        sp_5_1_2.setSolution("");
                        sp_5_1_2.setTotalScore(0.5);
                        sp_5_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_1_2.setWrongInfoTemplet("当前“收入分布”工作表中，簇状柱形图的柱形填充颜色或边框设置错误");

                        data.Add(sp_5_1_2.getResult()); //添加小分点JSON
                        totalScore += sp_5_1_2.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_5_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 5.1.2 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 5.2.1 check
                        ScorePoint sp_5_2_1 = new ScorePoint("5.2.1", CheckPrs.CheckChartBarChartShapePropertiesValue(ref user_doc, ref answer_doc, "收入分布", false, false, true));
                        sp_5_2_1.setDescription("“收入分布”工作表中，簇状柱形图的分类间距应为0%");
                        sp_5_2_1.setSolution("");
                        sp_5_2_1.setTotalScore(0.5);
                        sp_5_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_2_1.setWrongInfoTemplet("当前“收入分布”工作表中，簇状柱形图的分类间距不为0%");

                        data.Add(sp_5_2_1.getResult()); //添加小分点JSON
                        totalScore += sp_5_2_1.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_5_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 5.2.1 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 5.3.1 check
                        ScorePoint sp_5_3_1 = new ScorePoint("5.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // 5.3.1 finds the chart through GetChartPartByRowsAndColumns with
                                // the arguments 1, 6, 7 and 25 rather than by index. A null part
                                // leaves values empty.
                                ChartPart chartPart = Common.GetChartPartByRowsAndColumns(Common.GetWorksheet(ref doc, "收入分布"), 1, 6, 7, 25);
                                if (chartPart != null)
                                {
                                    // Descendants finds a plot area at any depth under the chart
                                    // space; First throws if there is none, which ends the point
                                    // in its catch.
                                    PlotArea plotArea = chartPart.ChartSpace.Descendants<PlotArea>().First();
                                    if (plotArea != null && plotArea.Elements<ValueAxis>().Any())
                                    {
                                        ValueAxis valueAxis = plotArea.Elements<ValueAxis>().First();
                                        // The tick-mark setting is recorded only when the axis has
                                        // a MajorTickMark element, stored as the text of its
                                        // value.
                                        if (valueAxis.Elements<MajorTickMark>().Count() > 0)
                                        {
                                            MajorTickMark mtm = valueAxis.Elements<MajorTickMark>().First();
                                            values.Add("majorTickY", mtm.Val.ToString());
                                        }
                                        // Gridlines are searched for among all descendants of the
                                        // axis. The key is always added here, true or false, so
                                        // the indexer read just below always finds it.
                                        if (valueAxis.Descendants<MajorGridlines>().Any())
                                        {
                                            values.Add("hasHMajorGridLinesY", true);
                                        }
                                        else
                                        {
                                            values.Add("hasHMajorGridLinesY", false);
                                        }
                                        // A JToken holding true prints as “True”, which this text
                                        // test relies on. Gridlines that exist are then recorded
                                        // as absent when the axis's first shape properties have a
                                        // first outline containing NoFill.
                                        if (values["hasHMajorGridLinesY"].ToString() == "True" && valueAxis.Elements<ChartShapeProperties>().Any())
                                        {
                                            ChartShapeProperties chartShapeProperties = valueAxis.Elements<ChartShapeProperties>().First();
                                            if (chartShapeProperties.Elements<A.Outline>().Any() && chartShapeProperties.Elements<A.Outline>().First().Elements<A.NoFill>().Any())
                                            {
                                                // Overwritten with the indexer because the key was
                                                // already added; Add would throw here.
                                                values["hasHMajorGridLinesY"] = false;
                                            }
                                        }

                                    }

                                    // The same readings for the first category axis, under keys
                                    // ending in X; the local named valueAxis holds a CategoryAxis
                                    // here.
                                    if (plotArea != null && plotArea.Elements<CategoryAxis>().Any())
                                    {
                                        CategoryAxis valueAxis = plotArea.Elements<CategoryAxis>().First();
                                        if (valueAxis.Elements<MajorTickMark>().Count() > 0)
                                        {
                                            MajorTickMark mtm = valueAxis.Elements<MajorTickMark>().First();
                                            // The X and Y keys are distinct, so both axes can be
                                            // recorded in one values object without a duplicate
                                            // key.
                                            values.Add("majorTickX",  mtm.Val.ToString());
                                        }
                                        if (valueAxis.Descendants<MajorGridlines>().Any())
                                        {
                                            values.Add("hasHMajorGridLinesX", true);
                                        }
                                        else
                                        {
                                            values.Add("hasHMajorGridLinesX", false);
                                        }
                                        if (values["hasHMajorGridLinesX"].ToString() == "True" && valueAxis.Elements<ChartShapeProperties>().Any())
                                        {
                                            ChartShapeProperties chartShapeProperties = valueAxis.Elements<ChartShapeProperties>().First();
                                            if (chartShapeProperties.Elements<A.Outline>().Any() && chartShapeProperties.Elements<A.Outline>().First().Elements<A.NoFill>().Any())
                                            {
                                                // Same NoFill override as for the Y axis, applied to
                                                // the category axis's own shape properties.
                                                values["hasHMajorGridLinesX"] = false;
                                            }
                                        }

                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));

                        // Lines and ticks of both axes share this one point worth 0.6.
                        sp_5_3_1.setDescription("“收入分布”工作表中，簇状柱形图的垂直轴和水平轴都应不显示线条和刻度");
                        sp_5_3_1.setSolution("");
                        sp_5_3_1.setTotalScore(0.6);
                        sp_5_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_3_1.setWrongInfoTemplet("当前“收入分布”工作表中，簇状柱形图的垂直轴和水平轴的线条和刻度设置错误");

                        data.Add(sp_5_3_1.getResult()); //添加小分点JSON
                        totalScore += sp_5_3_1.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_5_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 5.3.1 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.7异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 5.3.2 check
                        ScorePoint sp_5_3_2 = new ScorePoint("5.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // 5.3.2 reads the scale settings of the value axis that sits on
                                // the left of chart 1.
                                Worksheet ws = Common.GetWorksheet(ref doc, "收入分布");
                                
                                if(ws != null && ws.WorksheetPart.DrawingsPart != null)
                                {
                                    ChartPart chartPart = Common.GetChartPart(ws, 1);
                                    if ((chartPart != null))
                                    {
                                        PlotArea plotArea = chartPart.ChartSpace.Descendants<PlotArea>().First();
                                        if (plotArea.Elements<ValueAxis>().Any())
                                        {
                                            ValueAxis valueAxis = null;
                                            // Picks the value axis whose position is “l”. If none
                                            // has it, the lambda returns with values empty. An
                                            // axis with no AxisPosition element throws inside this
                                            // filter.
                                            valueAxis = plotArea.Elements<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                            if (valueAxis == null)
                                                return;
                                            // majorUnit is recorded only when present; the
                                            // description expects a unit of 35.
                                            if (valueAxis.Elements<MajorUnit>().Count() > 0)
                                            {
                                                MajorUnit majorUnit = valueAxis.Elements<MajorUnit>().First();
                                                values.Add("majorUnit", majorUnit.Val.ToString());
                                            }

                                            // Without a Scaling element, only majorUnit can end up
                                            // in values.
                                            if (valueAxis.Scaling != null)
                                            {
                                                Scaling scaling = valueAxis.Scaling;
                                                // Orientation is recorded whenever scaling exists,
                                                // before the minimum and maximum.
                                                values.Add("orientation", scaling.Orientation.Val.ToString());

                                                // The minimum and maximum are stored as text; the
                                                // description expects the axis to run from 0 to 140.
                                                if (scaling.MinAxisValue != null)
                                                {
                                                    values.Add("minAxisValue", scaling.MinAxisValue.Val.ToString());
                                                }
                                                if (scaling.MaxAxisValue != null)
                                                {
                                                    values.Add("maxAxisValue", scaling.MaxAxisValue.Val.ToString());
                                                }
                                                // An axis with no explicit minimum is recorded as
                                                // the integer 0, not as text. This branch and the
                                                // one above exclude each other, so minAxisValue is
                                                // added once.
                                                if(scaling.MinAxisValue == null)
                                                {
                                                    values.Add("minAxisValue", 0);
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));

                        // Worth 0.6, like 5.3.1.
                        sp_5_3_2.setDescription("“收入分布”工作表中，簇状柱形图的垂直轴应在0-140之间，刻度单位为35");
                        sp_5_3_2.setSolution("");
                        sp_5_3_2.setTotalScore(0.6);
                        sp_5_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_3_2.setWrongInfoTemplet("当前“收入分布”工作表中，簇状柱形图的垂直轴设置错误");

                        data.Add(sp_5_3_2.getResult()); //添加小分点JSON
                        totalScore += sp_5_3_2.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_5_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 5.3.2 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.5异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 5.4.1 check
                        ScorePoint sp_5_4_1 = new ScorePoint("5.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // 5.4.1 looks on disk rather than in the workbook for a non-empty
                                // 分布图.crtx next to each path.
                                string fileName = "";
                                // Reference comparison with the fields tells which workbook the
                                // lambda was given. The answer workbook is therefore looked up
                                // under answer_file_path, and the user workbook under
                                // user_file_path.
                                if (doc == answer_doc)
                                    fileName = answer_file_path + "分布图.crtx";
                                if (doc == user_doc)
                                    fileName = user_file_path + "分布图.crtx";
                                // The name is appended straight to the path text, so the path must
                                // end with a directory separator for the lookup to land inside
                                // that folder. Example: a folder path ending in a separator, plus
                                // 分布图.crtx, names a file inside that folder.
                                FileInfo file = new FileInfo(fileName);
                                // Existence is tested before Length is read, so a missing file
                                // never reaches the Length call. A zero-length file is treated
                                // like a missing one.
                                if (System.IO.File.Exists(fileName) && file.Length > 0)
                                {
                                    // With no file, the key is absent and values stays empty for
                                    // that workbook.
                                    values.Add("分布图", true);
                                }
                            }, CheckPrs.CheckMode.Equal));

                        // This is the only point whose evidence lies outside both workbooks.
                        sp_5_4_1.setDescription("应将簇状柱形图另存为“图表模板文件”，文件名称为“分布图”，并保存在考生文件夹下");
                        sp_5_4_1.setSolution("");
                        sp_5_4_1.setTotalScore(1);
                        sp_5_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_4_1.setWrongInfoTemplet("当前考生文件夹不存在名称为“分布图”的图表模板文件");

                        data.Add(sp_5_4_1.getResult()); //添加小分点JSON
                        totalScore += sp_5_4_1.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_5_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 5.4.1 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.8异常(" + e.Message + ")");
                    }

                    try
                    {
                        //Begin 5.5 check
                        ScorePoint sp_5_5_1 = new ScorePoint("5.5.1", CheckPrs.CheckChartTableName(ref user_doc, ref answer_doc, "收入分布", CheckPrs.CheckMode.Equal, false,true));
                        sp_5_5_1.setDescription("“收入分布”工作表中，应设置图表属性，使工作表被保护的情况下，仍可以编辑图表中的元素");
                        sp_5_5_1.setSolution("");
                        sp_5_5_1.setTotalScore(1);
                        sp_5_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_5_1.setWrongInfoTemplet("当前“收入分布”工作表中，图表属性设置错误");

                        data.Add(sp_5_5_1.getResult()); //添加小分点JSON
                        totalScore += sp_5_5_1.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_5_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 5.5 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.9异常(" + e.Message + ")");
                    }
                    try
                    {
                        //Begin 6.1 check
                        ScorePoint sp_6_1 = new ScorePoint("6.1", CheckPrs.CheckDefinedNameByCellZone(ref user_doc, ref answer_doc, "收入分布!$A$1:$G$25", CheckPrs.CheckMode.Equal));
                        // This is the last point; it is worth 1.
                        sp_6_1.setDescription("“收入分布”工作表中，单元格区域A1:G25应设置为打印区域");
                        sp_6_1.setSolution("");
                        sp_6_1.setTotalScore(1);
                        sp_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_1.setWrongInfoTemplet("当前“收入分布”工作表中，单元格区域A1:G25未设置为打印区域");

                        data.Add(sp_6_1.getResult()); //添加小分点JSON
                        totalScore += sp_6_1.getUserScore(); //将当前得分添加到总分中
                        //获取小分点中的附加信息用于生成 WrongInfo
                        foreach (string w in sp_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(w);
                        } //End 6.1 check
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }
                    #endregion
                    // The answer workbook is closed before the user workbook, the reverse of the
                    // opening order, and each field is set to null after Close.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Reached whether or not the answer workbook opened, so the user workbook is
                // always closed once it was opened.
                user_doc.Close();
                user_doc = null;
            }

            // data is added only when at least one point finished. With none, the report has no
            // “data” key but still reports Score and Count.
            if (data.HasValues)
            {
                results.Add("data", data);
            } //Add Data
            // Open errors from either workbook are reported together under one key.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            } //Add OpenDocErrors
            // Holds both the lines from the ScorePoints and the messages from points that threw.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            } //Add WrongInfo
            // Score is the plain sum of the point scores, with no rounding applied.
            results.Add("Score", totalScore);
            // Count is the number of points that reached data.Add: up to 35 when both workbooks
            // opened and no point threw.
            results.Add("Count", data.Count);
            // Style is the fixed text “Table” in every report.
            results.Add("Style", "Table");

            // Returns the results field itself, not a fresh object.
            return results;
        }
    }
}
