/*
 * Scores a submitted workbook against a reference answer workbook for one spreadsheet exercise.
 * The exercise covers three yearly ledger sheets, a category summary sheet and a pivot analysis
 * sheet. Check opens the user file, then the answer file, and only when both open does it run 46
 * score points in a fixed order, each in its own try/catch so one failure does not stop the rest.
 * Every point builds a ScorePoint from a CheckPrs comparison, sets its text and weight, then
 * appends its result to data, its score to totalScore and its messages to wrongInfo. The documents
 * are then closed and these shared fields are folded into the returned JObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Office2010.Excel;
using DocumentFormat.OpenXml.Office.Drawing;
using DocumentFormat.OpenXml.Office2013.Excel;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing.Charts;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections;
using System.Text.RegularExpressions; 

namespace Excel.Questions
{
    /// <summary>
    /// An instance serves one grading run. The collections and the score below only grow, and the
    /// final keys are added to results with JObject.Add, which throws on a key that already exists,
    /// so a second Check call on the same instance fails when it adds Score.
    /// </summary>
    class question_141422
    {
        /// <summary>
        /// Response object assembled at the very end of Check from the other fields; nothing is
        /// written to it while points run.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point whose block finished without an exception, in execution order.
        /// Its length becomes Count, so with all 46 points succeeding Count is 46, and each point
        /// whose block throws lowers it by one.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Collects the error strings from all three Common.OpenDoc calls. Point 1.1 reads it while
        /// grading, when it holds only the user and answer errors, because the source file is
        /// opened only after every point has run.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages for the user: each point's getWrongInfo strings, plus one line for each point
        /// whose block threw, built from a fixed label and the exception message.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over completed points. The weights set below add up to 30
        /// across the 46 points. The sum is a plain double with no rounding, so adding tenths such
        /// as 0.3 and 0.8 can leave a tiny binary remainder in the reported Score.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// File names handed to Common.OpenDoc with each path. The user and answer entries share
        /// one name, and the source entry has its own.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel素材.xlsx";
        private const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Open package handles, each set through the ref parameter of Common.OpenDoc, then closed
        /// and reset to null once no longer needed. The score-point delegates receive them by ref,
        /// so closing or replacing one inside a point would leave every later point working on a
        /// closed or different package.
        /// </summary>
        SpreadsheetDocument user_doc;
        SpreadsheetDocument source_doc;
        SpreadsheetDocument answer_doc;
        /// <summary>
        /// Returns a constant status string without touching any file or field, so it can be called
        /// before or after Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Takes the paths of the user, source and answer files. The returned JObject always has
        /// Score, Count and Style; data appears only when at least one point completed, and
        /// OpenDocErrors and WrongInfo only when non-empty. If the user file does not open, nothing
        /// is graded and the result carries Score 0 and Count 0 with the open errors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {

            // The user document is opened first. Its errors are copied into openDocErrors whatever
            // the handle ends up as, so a partly failed open still reports its messages.
            List<string> openDocError = Common.OpenDoc(user_file_path, user_file, ref this.user_doc);
            foreach (string error in openDocError)
            {
                this.openDocErrors.Add(error);
            }
            // Grading and the opening of the answer and source files all depend on a usable user
            // document; without one, control goes straight to assembling the result.
            if (this.user_doc != null)
            {
                // The answer document is opened only after the user document succeeded, because
                // every CheckPrs call below receives user_doc and answer_doc together.
                openDocError = Common.OpenDoc(answer_file_path, answer_file, ref this.answer_doc);
                foreach (string error in openDocError)
                {
                    this.openDocErrors.Add(error);
                }
                // Every score point lives inside this branch. A missing answer file therefore
                // yields no data entries and a Score of 0, though the source file is still opened
                // and closed afterwards.
                if (this.answer_doc != null)
                {

                    //题目开始点

                    /******评分点 1.1 “Excel素材.xlsx”应另存为“Excel.xlsx”**********/
                    try
                    {
                        //后缀检测
                        ScorePoint sp_1_1 = new ScorePoint("1.1",CheckPrs.CheckCustomProperties(ref user_doc,ref  answer_doc,
                            delegate(ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // The File flag ignores the doc argument and reads only the shared
                                // openDocErrors list. At this moment that list holds only messages
                                // from opening the user and answer files, so an error from either
                                // sets File to false whichever document the delegate is run on.
                                if (this.openDocErrors.Any())
                                {
                                    values.Add("File", false);
                                }
                                else
                                {
                                    values.Add("File", true);
                                }
                            }
                            , CheckPrs.CheckMode.Equal));
                        // Every point follows this sequence: build the ScorePoint, set
                        // description, solution, weight, wrong-info template and marking mode,
                        // then read getResult, getUserScore and getWrongInfo. The reads always
                        // come after all setters, so new points should keep that order.
                        sp_1_1.setDescription("“Excel素材.xlsx”应另存为“Excel.xlsx”");
                        sp_1_1.setSolution("");
                        sp_1_1.setTotalScore(0.5);
                        sp_1_1.setWrongInfoTemplet("当前不存在“Excel.xlsx”文档");
                        sp_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // An exception raised by the CheckPrs call or by a setter skips all three
                        // updates of data, totalScore and wrongInfo, and the catch below reports
                        // it instead.
                        this.data.Add(sp_1_1.getResult());
                        this.totalScore += sp_1_1.getUserScore();
                        foreach (string info in sp_1_1.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception message is wrapped in a fixed label and added to
                        // wrongInfo. The point adds neither a data entry nor a score, so Count
                        // drops by one and the maximum reachable Score drops by this point's
                        // weight.
                        this.wrongInfo.Add("评分点1.1异常(" + ex.Message + ")");
                    }

                    /******评分点 2.1 “2016年”工作表中，A列“交易日期”中的数据应转换为“yyyy-mm-dd”形式的日期格式**********/
                    try
                    {
                        ScorePoint sp_2_1 = new ScorePoint("2.1.1",CheckPrs.CheckCustomProperties(ref user_doc,ref  answer_doc,
                            delegate(ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // Number format codes for the transaction dates A5:A92 of the 2016
                                // sheet come back as one JObject, and its keys are reused
                                // unchanged as keys in values.
                                JObject numberingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref doc, "2016年", new string[] { "A5:A92" });
                                foreach (KeyValuePair<string, JToken> kvp in numberingFormatCode)
                                {
                                    // Substring tests accept a code containing a four-letter year,
                                    // a dash before a two-letter month and a dash before a
                                    // two-letter day. Traces: yyyy-mm-dd passes; yyyy-mmm-dd fails
                                    // on -mmm; yyyy/mm/dd fails because -mm is absent. yyyy-mm-dd
                                    // hh:mm still passes, since only these substrings are tested
                                    // and not the whole code.
                                    if (kvp.Value.ToString().Contains("yyyy") && !kvp.Value.ToString().Contains("yyyyy") && kvp.Value.ToString().Contains("-mm") && !kvp.Value.ToString().Contains("-mmm") && kvp.Value.ToString().Contains("-dd") && !kvp.Value.ToString().Contains("-ddd"))
                                    {
                                        // Only passing cells get a key, with true; a failing cell
                                        // is left out rather than stored as false. A wrong format
                                        // therefore shows up as a missing key, not as a different
                                        // value.
                                        values.Add(kvp.Key, true);
                                    }
                                }
                            }
                            , CheckPrs.CheckMode.Equal));
                        sp_2_1.setDescription("“2016年”工作表中，A列“交易日期”中的数据应转换为“yyyy-mm-dd”形式的日期格式");
                        sp_2_1.setSolution("步骤1：在“2016年”工作表中，选中A列下的所有日期，切换到“数据”选项卡，单击“数据”组中的“分列”按钮。弹出“文本分列向导”对话框，连续两次点击“下一步”，勾选“日期”复选框，单击“完成”。\r\n步骤2：选中A列下的所有日期，单击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，选择“自定义”，在“类型”文本框中输入“yyyy-mm-dd”，点击“确定”。");
                        sp_2_1.setTotalScore(0.5);
                        sp_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_1.setWrongInfoTemplet("当前表“2016年”第A列日期格式设置错误");
                        this.data.Add(sp_2_1.getResult());
                        this.totalScore += sp_2_1.getUserScore();
                        foreach (string info in sp_2_1.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                    }

                    /******评分点 2.2 “2016年”工作表中，F5:F92区域应设置数据验证，使该区域单元格中只能输入“收支分类”序列中的内容**********/
                    try
                    {
                        // Compares the data validation on F5:F92 of the 2016 sheet through
                        // CheckSheetDataValidation, with no custom delegate. What counts as the
                        // same rule is whatever that helper extracts from each file.
                        ScorePoint sp_2_2 = new ScorePoint("2.2.1", CheckPrs.CheckSheetDataValidation(ref user_doc, ref answer_doc,
                        "2016年",
                        "F5:F92",
                       CheckPrs.CheckMode.Equal));
                        sp_2_2.setDescription("“2016年”工作表中，F5:F92区域应设置数据验证，使该区域单元格中只能输入“收支分类”序列中的内容");
                        sp_2_2.setSolution("选中F5:F92数据区域，切换到“数据”选项卡，单击“数据工具”组中的“数据有效性”按钮。弹出“数据有效性”对话框，在“允许”文本框中选择“序列”，在“来源”文本框中输入“=收支分类”，点击“确定”。");
                        sp_2_2.setTotalScore(1);
                        sp_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_2.setWrongInfoTemplet("当前表“2016年”收支分类列数据验证设置错误");
                        this.data.Add(sp_2_2.getResult());
                        this.totalScore += sp_2_2.getUserScore();
                        foreach (string info in sp_2_2.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点2.2异常(" + ex.Message + ")");
                    }

                    /******评分点 2.3 “2016年”工作表中，F5:F92区域的空白单元格中应输入“费用”**********/
                    try
                    {
                        // The text of F5:F92 is compared cell by cell with the answer file rather
                        // than checked against one fixed word. The filled-in blanks pass only if
                        // every cell in the range matches, including cells that already held a
                        // category.
                        ScorePoint sp_2_3 = new ScorePoint("2.2.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                        "2016年",
                        "F5:F92",
                        CheckPrs.CheckMode.Equal,
                       true));//不区分大小写
                        sp_2_3.setDescription("“2016年”工作表中，F5:F92区域的空白单元格中应输入“费用”");
                        sp_2_3.setSolution("选中F5:F92数据区域，切换到“开始”选项卡，点击“编辑”组中的“查找和选择”下拉按钮，在下拉列表中选择“替换”。弹出“查找和替换”对话框，切换到“替换”选项卡，在“替换为”文本框中输入“费用”，点击“全部替换”，再次点击“确定”，关闭掉“查找和替换”对话框。");
                        sp_2_3.setTotalScore(0.5);
                        sp_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_3.setWrongInfoTemplet("当前表“2016年”收支分类列数据错误");
                        this.data.Add(sp_2_3.getResult());
                        this.totalScore += sp_2_3.getUserScore();
                        foreach (string info in sp_2_3.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点2.3异常(" + ex.Message + ")");
                    }

                    /******评分点 2.3.1 “2016年”工作表中，D5:D92区域单元格的数值应与参考答案一致**********/
                    try
                    {
                        //内容检测（不区分大小）
                        ScorePoint sp_3_1_01 = new ScorePoint("2.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                        "2016年",
                        "D5:D92",
                        CheckPrs.CheckMode.Equal,
                        true));//不区分大小写
                        // D5:D92 is every data row of the 2016 balance column. A running balance
                        // that goes wrong at one row carries into every later row, so a single bad
                        // entry makes many cells mismatch here.
                        sp_3_1_01.setDescription("“2016年”工作表中，D5:D92区域单元格的数值应与参考答案一致");
                        sp_3_1_01.setSolution("选中D5单元格，输入公式“=N(D4)+N(C5)-N(B5)”，将光标放到D5单元格右下角，当光标变为“+”时，双击填充柄向下填充。");
                        sp_3_1_01.setTotalScore(0.8);
                        sp_3_1_01.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_1_01.setWrongInfoTemplet("当前表“2016年”中D5:D92区域单元格的数值与参考答案不一致");
                        this.data.Add(sp_3_1_01.getResult());
                        this.totalScore += sp_3_1_01.getUserScore();
                        foreach (string info in sp_3_1_01.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点2.3.1异常(" + ex.Message + ")");
                    }

                    /******评分点 2.4.1 “2016年”工作表中，收入列数据的数字格式应设置为数值、保留两位小数、使用千位分隔符**********/
                    try
                    {
                        // The income column is C, per the range read just below; the expense and
                        // balance columns follow in the next two points with the same logic.
                        ScorePoint sp_5_3_02 = new ScorePoint("2.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                               delegate (ref SpreadsheetDocument doc, ref JObject values)
                                               {
                                                   JObject numberingFormatCode = new JObject();
                                                   numberingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref doc, "2016年", new string[] { "C5:C92" });
                                                   // The pattern needs #,##0.00 followed by one
                                                   // non-digit character. #,##0.00_ and
                                                   // #,##0.00;[Red]-#,##0.00 match and are stored as
                                                   // plain #,##0.00. A bare #,##0.00 has no trailing
                                                   // character and does not match, but its raw stored
                                                   // value is the same text. #,##0.000 fails because
                                                   // the next character is a digit, and is stored as
                                                   // is.
                                                   Regex r = new Regex(@"\#,\#\#0\.00\D");
                                                   foreach (KeyValuePair<string, JToken> kvp in numberingFormatCode)
                                                   {
                                                       if (r.IsMatch(kvp.Value.ToString()))
                                                       {
                                                           // Normalising every match to one string lets the
                                                           // padded and two-section variants end up as the same
                                                           // stored value as the bare code.
                                                           values.Add(kvp.Key.ToString(), "#,##0.00");
                                                       }
                                                       else
                                                       {
                                                           // A code that does not match is stored unchanged. A
                                                           // cell in General or a currency format still gets a
                                                           // key, so unlike the date checks the mismatch
                                                           // appears as a different value, not as a missing
                                                           // key.
                                                           values.Add(kvp.Key.ToString(), kvp.Value);
                                                       }

                                                   }
                                               }
                                               ,
                        CheckPrs.CheckMode.Equal));
                        sp_5_3_02.setDescription("“2016年”工作表中，收入列数据的数字格式应设置为数值、保留两位小数、使用千位分隔符");
                        sp_5_3_02.setSolution("选中收入、支出、账户余额3列的数据区域，点击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，选择“数值”，设置小数位数为2，勾选“千位分隔符”复选框，点击“确定”。");
                        sp_5_3_02.setTotalScore(0.3);
                        sp_5_3_02.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_3_02.setWrongInfoTemplet("当前表“2016年”收入列数字格式设置错误");
                        this.data.Add(sp_5_3_02.getResult());
                        this.totalScore += sp_5_3_02.getUserScore();
                        foreach (string info in sp_5_3_02.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点2.4.1异常(" + ex.Message + ")");
                    }

                    /******评分点 2.4.2 “2016年”工作表中，支出列数据的数字格式应设置为数值、保留两位小数、使用千位分隔符**********/
                    try
                    {
                        ScorePoint sp_5_3_03 = new ScorePoint("2.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                               delegate (ref SpreadsheetDocument doc, ref JObject values)
                                               {
                                                   JObject numberingFormatCode = new JObject();
                                                   // Column B holds the expense figures. The logic is
                                                   // the same as in the column C block, so a change to
                                                   // the pattern has to be repeated in every block that
                                                   // copies it: C, B, D and the pivot range C5:D19.
                                                   numberingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref doc, "2016年", new string[] { "B5:B92" });
                                                   Regex r = new Regex(@"\#,\#\#0\.00\D");
                                                   foreach (KeyValuePair<string, JToken> kvp in numberingFormatCode)
                                                   {
                                                       if (r.IsMatch(kvp.Value.ToString()))
                                                       {
                                                           values.Add(kvp.Key.ToString(), "#,##0.00");
                                                       }
                                                       else
                                                       {
                                                           values.Add(kvp.Key.ToString(), kvp.Value);
                                                       }

                                                   }
                                               }
                                               ,
                        CheckPrs.CheckMode.Equal));
                        sp_5_3_03.setDescription("“2016年”工作表中，支出列数据的数字格式应设置为数值、保留两位小数、使用千位分隔符");
                        sp_5_3_03.setSolution("选中收入、支出、账户余额3列的数据区域，点击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，选择“数值”，设置小数位数为2，勾选“千位分隔符”复选框，点击“确定”。");
                        sp_5_3_03.setTotalScore(0.3);
                        sp_5_3_03.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_3_03.setWrongInfoTemplet("当前表“2016年”支出列数字格式设置错误");
                        this.data.Add(sp_5_3_03.getResult());
                        this.totalScore += sp_5_3_03.getUserScore();
                        foreach (string info in sp_5_3_03.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点2.4.2异常(" + ex.Message + ")");
                    }

                    /******评分点 2.4.3 “2016年”工作表中，账户余额列数据的数字格式应设置为数值、保留两位小数、使用千位分隔符**********/
                    try
                    {
                        ScorePoint sp_5_3_04 = new ScorePoint("2.4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                               delegate (ref SpreadsheetDocument doc, ref JObject values)
                                               {
                                                   JObject numberingFormatCode = new JObject();
                                                   // Only D5:D30 is read, so balance cells from D31 to
                                                   // D92 take no part in this point.
                                                   numberingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref doc, "2016年", new string[] { "D5:D30" });
                                                   Regex r = new Regex(@"\#,\#\#0\.00\D");
                                                   foreach (KeyValuePair<string, JToken> kvp in numberingFormatCode)
                                                   {
                                                       if (r.IsMatch(kvp.Value.ToString()))
                                                       {
                                                           values.Add(kvp.Key.ToString(), "#,##0.00");
                                                       }
                                                       else
                                                       {
                                                           values.Add(kvp.Key.ToString(), kvp.Value);
                                                       }

                                                   }
                                               }
                                               ,
                        CheckPrs.CheckMode.Equal));
                        sp_5_3_04.setDescription("“2016年”工作表中，账户余额列数据的数字格式应设置为数值、保留两位小数、使用千位分隔符");
                        sp_5_3_04.setSolution("选中收入、支出、账户余额3列的数据区域，点击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，选择“数值”，设置小数位数为2，勾选“千位分隔符”复选框，点击“确定”。");
                        sp_5_3_04.setTotalScore(0.3);
                        sp_5_3_04.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_3_04.setWrongInfoTemplet("当前表“2016年”账户余额列数字格式设置错误");
                        this.data.Add(sp_5_3_04.getResult());
                        this.totalScore += sp_5_3_04.getUserScore();
                        foreach (string info in sp_5_3_04.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点2.4.3异常(" + ex.Message + ")");
                    }

                    /******评分点 2.5.1 “2016年”工作表中，数据区域A3:F92应套用一个表格格式**********/
                    try
                    {
                        //内容检测
                        ScorePoint sp_2_5_01 = new ScorePoint("2.5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // If no sheet has this name, the delegate writes nothing and values
                            // stays empty.
                            DocumentFormat.OpenXml.Spreadsheet.Worksheet worksheet = Common.GetWorksheet(ref doc, "2016年");
                            if (worksheet != null)
                            {
                                // Only the first table part on the sheet is examined. When several
                                // tables exist, the one whose part enumerates first decides the
                                // result.
                                DocumentFormat.OpenXml.Packaging.TableDefinitionPart tableDefinitionPart = worksheet.WorksheetPart.TableDefinitionParts.FirstOrDefault();
                                if (tableDefinitionPart != null)
                                {
                                    DocumentFormat.OpenXml.Spreadsheet.Table table = tableDefinitionPart.Table;
                                    //检测是否部分指定区域
                                    if (table != null && table.Reference != null && Common.isInRangess(table.Reference.ToString(), "A3:F92") &&
                                       table.TableStyleInfo != null && table.TableStyleInfo.Name != null)//表明定义表格的对象 DocumentFormat.OpenXml.Spreadsheet
                                    {
                                        values.Add("name", true);
                                    }

                                }

                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                        sp_2_5_01.setDescription("“2016年”工作表中，数据区域A3:F92应套用一个表格格式");
                        sp_2_5_01.setSolution("选中A3:F92数据区域，切换到“开始”选项卡，点击“样式”组中的“套用表格格式”下拉按钮，在下拉列表中选择任意表格样式。");
                        sp_2_5_01.setTotalScore(0.5);
                        // Unlike every other point, this one uses the
                        // ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES marking
                        // mode.
                        sp_2_5_01.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_2_5_01.setWrongInfoTemplet("当前“2016年”工作表中，数据区域A3:F92未套用表格格式");
                        this.data.Add(sp_2_5_01.getResult());
                        this.totalScore += sp_2_5_01.getUserScore();
                        foreach (string info in sp_2_5_01.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点2.6异常(" + ex.Message + ")");
                    }

                    /******评分点 2.7 “2016年”工作表中，数据区域最下方应存在“汇总行”**********/
                    try
                    {
                        // A93 is the first row below A3:F92. Its text is compared with the same
                        // cell in the answer file, so a total row must exist exactly there and
                        // carry the same label.
                        ScorePoint sp_7_1_01 = new ScorePoint("2.6.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                        "2016年",
                       "A93",
                        CheckPrs.CheckMode.Equal,
                       true));//不区分大小写
                        sp_7_1_01.setDescription("“2016年”工作表中，数据区域最下方应存在“汇总行”");
                        sp_7_1_01.setSolution("选中A3:F92数据区域，切换到“表格工具|设计”选项卡，在“表格样式选项”组中，勾选“汇总行”复选框。并分别计算本年的收入和支出总额，取消对其他列的计算。");
                        sp_7_1_01.setTotalScore(0.3);
                        sp_7_1_01.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_7_1_01.setWrongInfoTemplet("当前“2016年”工作表中，数据区域最下方不存在“汇总行”");
                        this.data.Add(sp_7_1_01.getResult());
                        this.totalScore += sp_7_1_01.getUserScore();
                        foreach (string info in sp_7_1_01.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点2.7异常(" + ex.Message + ")");
                    }

                    /******评分点 2.8 “2016年”工作表中，汇总行中应计算本年的收入和支出总额**********/
                    try
                    {
                        // Only B93 and C93, the expense and income totals, are compared. Other
                        // cells of row 93 are not read, so a leftover total in another column does
                        // not affect this point.
                        ScorePoint sp_7_1_02 = new ScorePoint("2.6.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "2016年",
                            "B93:C93",
                            CheckPrs.CheckMode.Equal,
                           true));//不区分大小写
                        sp_7_1_02.setDescription("“2016年”工作表中，汇总行中应计算本年的收入和支出总额");
                        sp_7_1_02.setSolution("选中A3:F92数据区域，切换到“表格工具|设计”选项卡，在“表格样式选项”组中，勾选“汇总行”复选框。并分别计算本年的收入和支出总额，取消对其他列的计算。");
                        sp_7_1_02.setTotalScore(0.8);
                        sp_7_1_02.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_7_1_02.setWrongInfoTemplet("当前表“2016年”收入和支出总额计算错误");
                        this.data.Add(sp_7_1_02.getResult());
                        this.totalScore += sp_7_1_02.getUserScore();
                        foreach (string info in sp_7_1_02.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点2.8异常(" + ex.Message + ")");
                    }
                    /******评分点 3.1.1 “2017年”工作表中，A列的交易日期应设置为“yyyy-mm-dd”形式的日期格式，且居中显示**********/
                    try
                    {
                        ScorePoint sp_9_1_01 = new ScorePoint("3.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                               delegate (ref SpreadsheetDocument doc, ref JObject values)
                                               {
                                                   //1.对齐方式
                                                   JObject Aliment = GetPrs.GetCellHorizontalAlignment(ref doc, "2017年", "A4:A35");
                                                   // The alignment result for A4:A35 is stored as one
                                                   // nested object under a single key, while the
                                                   // date-format results below are spread as separate
                                                   // top-level keys in values.
                                                   values.Add("Aliment", Aliment);

                                                   //2.格式检测
                                                   JObject numberingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref doc, "2017年", new string[] { "A4:A35" });
                                                   foreach (KeyValuePair<string, JToken> kvp in numberingFormatCode)
                                                   {
                                                       // Same substring rules as the 2016 date check. Cells
                                                       // with a non-conforming format are omitted, and only
                                                       // rows 4 to 35 are read.
                                                       if (kvp.Value.ToString().Contains("yyyy") && !kvp.Value.ToString().Contains("yyyyy") && kvp.Value.ToString().Contains("-mm") && !kvp.Value.ToString().Contains("-mmm") && kvp.Value.ToString().Contains("-dd") && !kvp.Value.ToString().Contains("-ddd"))
                                                       {
                                                           values.Add(kvp.Key, true);
                                                       }
                                                   }
                                               }
                                               ,
                        CheckPrs.CheckMode.Equal));
                        sp_9_1_01.setDescription("“2017年”工作表中，A列的交易日期应设置为“yyyy-mm-dd”形式的日期格式，且居中显示");
                        sp_9_1_01.setSolution("在“2017年”工作表中，选中A4:A350数据区域，单击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，选择“自定义”，将“类型”设置为“yyyy-mm-dd”，点击“确定”。保持选中日期状态，点击“对齐方式”组中的“居中”按钮，将日期居中。");
                        sp_9_1_01.setTotalScore(0.5);
                        sp_9_1_01.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_9_1_01.setWrongInfoTemplet("当前表“2017年”A列日期格式设置错误或未居中显示");
                        this.data.Add(sp_9_1_01.getResult());
                        this.totalScore += sp_9_1_01.getUserScore();
                        foreach (string info in sp_9_1_01.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点3.1异常(" + ex.Message + ")");
                    }
                    /******评分点 3.1.2 “2018年”工作表中，A列的交易日期应设置为“yyyy-mm-dd”形式的日期格式，且居中显示**********/
                    try
                    {
                        ScorePoint sp_9_1_02 = new ScorePoint("3.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                               delegate (ref SpreadsheetDocument doc, ref JObject values)
                                               {
                                                   //1.对齐方式
                                                   JObject Aliment = GetPrs.GetCellHorizontalAlignment(ref doc, "2018年", "A4:A35");
                                                   // Mirrors the 2017 block on the 2018 sheet with the
                                                   // same A4:A35 range and the same key layout.
                                                   values.Add("Aliment", Aliment);

                                                   //2.格式检测
                                                   JObject numberingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref doc, "2018年", new string[] { "A4:A35" });
                                                   foreach (KeyValuePair<string, JToken> kvp in numberingFormatCode)
                                                   {
                                                       if (kvp.Value.ToString().Contains("yyyy") && !kvp.Value.ToString().Contains("yyyyy") && kvp.Value.ToString().Contains("-mm") && !kvp.Value.ToString().Contains("-mmm") && kvp.Value.ToString().Contains("-dd") && !kvp.Value.ToString().Contains("-ddd"))
                                                       {
                                                           values.Add(kvp.Key, true);
                                                       }
                                                   }
                                               }
                                               ,
                        CheckPrs.CheckMode.Equal));
                        sp_9_1_02.setDescription("“2018年”工作表中，A列的交易日期应设置为“yyyy-mm-dd”形式的日期格式，且居中显示");
                        sp_9_1_02.setSolution("在“2018年”工作表中，选中A4:A350数据区域，单击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，选择“自定义”，将“类型”设置为“yyyy-mm-dd”，点击“确定”。保持选中日期状态，点击“对齐方式”组中的“居中”按钮，将日期居中。");
                        sp_9_1_02.setTotalScore(0.5);
                        sp_9_1_02.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_9_1_02.setWrongInfoTemplet("当前表“2018年”A列日期格式设置错误或未居中显示");
                        this.data.Add(sp_9_1_02.getResult());
                        this.totalScore += sp_9_1_02.getUserScore();
                        foreach (string info in sp_9_1_02.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点3.1异常(" + ex.Message + ")");
                    }

                    /******评分点 3.2.1 “2017年”工作表中，D4单元格中应填入上年度的余额，且单元格数值应与参考答案一致**********/
                    try
                    {
                        // Only the opening balance in D4 is compared here; D5 onward has its own
                        // point. When the later balances are formulas built on D4, a wrong D4
                        // spreads down and costs both points.
                        ScorePoint sp_9_2_01 = new ScorePoint("3.2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                        "2017年",
                        "D4",
                        CheckPrs.CheckMode.Equal,
                       true));//不区分大小写
                        sp_9_2_01.setDescription("“2017年”工作表中，D4单元格中应填入上年度的余额，且单元格数值应与参考答案一致");
                        sp_9_2_01.setSolution("在“2017年”工作表中，选中D4单元格，输入公式“='2016年'!D92”，再选中D5单元格，输入公式“=N(D4)+N(C5)-N(B5)”，将光标放到D5单元格右下角，当光标变为“+”时，双击填充柄向下填充。");
                        sp_9_2_01.setTotalScore(0.5);
                        sp_9_2_01.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_9_2_01.setWrongInfoTemplet("当前表“2017年”中，D4单元格输入错误");
                        this.data.Add(sp_9_2_01.getResult());
                        this.totalScore += sp_9_2_01.getUserScore();
                        foreach (string info in sp_9_2_01.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点3.3异常(" + ex.Message + ")");
                    }
                    /******评分点 3.2.2 “2018年”工作表中，D4单元格中应填入上年度的余额，且单元格数值应与参考答案一致**********/
                    try
                    {
                        // Same single-cell comparison of the opening balance on the 2018 sheet.
                        ScorePoint sp_9_2_02 = new ScorePoint("3.2.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                        "2018年",
                        "D4",
                        CheckPrs.CheckMode.Equal,
                       true));//不区分大小写
                        sp_9_2_02.setDescription("“2018年”工作表中，D4单元格中应填入上年度的余额，且单元格数值应与参考答案一致");
                        sp_9_2_02.setSolution("在“2017年”工作表中，选中D4单元格，输入公式“='2016年'!D92”，再选中D5单元格，输入公式“=N(D4)+N(C5)-N(B5)”，将光标放到D5单元格右下角，当光标变为“+”时，双击填充柄向下填充。");
                        sp_9_2_02.setTotalScore(0.5);
                        sp_9_2_02.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_9_2_02.setWrongInfoTemplet("当前表“2018年”中，D4单元格输入错误");
                        this.data.Add(sp_9_2_02.getResult());
                        this.totalScore += sp_9_2_02.getUserScore();
                        foreach (string info in sp_9_2_02.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点3.3异常(" + ex.Message + ")");
                    }
                    /******评分点 3.2.3 “2017年”工作表中，D5:D350区域单元格的数值应与参考答案一致**********/
                    try
                    {
                        // Compares balances D5:D35 of the 2017 sheet; rows after 35 are outside
                        // this check.
                        ScorePoint sp_9_2_03 = new ScorePoint("3.2.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                        "2017年",
                        "D5:D35",
                        CheckPrs.CheckMode.Equal,
                       true));//不区分大小写
                        sp_9_2_03.setDescription("“2017年”工作表中，D5:D350区域单元格的数值应与参考答案一致");
                        sp_9_2_03.setSolution("在“2017年”工作表中，选中D4单元格，输入公式“='2016年'!D92”，再选中D5单元格，输入公式“=N(D4)+N(C5)-N(B5)”，将光标放到D5单元格右下角，当光标变为“+”时，双击填充柄向下填充。");
                        sp_9_2_03.setTotalScore(0.8);
                        sp_9_2_03.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_9_2_03.setWrongInfoTemplet("当前表“2017年”中，D5:D350区域单元格的数值与参考答案不一致");
                        this.data.Add(sp_9_2_03.getResult());
                        this.totalScore += sp_9_2_03.getUserScore();
                        foreach (string info in sp_9_2_03.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点3.3异常(" + ex.Message + ")");
                    }
                    /******评分点 3.2.4 “2018年”工作表中，D5:D219区域单元格的数值应与参考答案一致**********/
                    try
                    {
                        // Same balance comparison over D5:D35 of the 2018 sheet.
                        ScorePoint sp_9_2_04 = new ScorePoint("3.2.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                        "2018年",
                        "D5:D35",
                        CheckPrs.CheckMode.Equal,
                       true));//不区分大小写
                        sp_9_2_04.setDescription("“2018年”工作表中，D5:D219区域单元格的数值应与参考答案一致");
                        sp_9_2_04.setSolution("在“2018年”工作表中，选中D4单元格，输入公式“='2016年'!D92”，再选中D5单元格，输入公式“=N(D4)+N(C5)-N(B5)”，将光标放到D5单元格右下角，当光标变为“+”时，双击填充柄向下填充。");
                        sp_9_2_04.setTotalScore(0.8);
                        sp_9_2_04.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_9_2_04.setWrongInfoTemplet("当前表“2018年”中，D5:D219区域单元格的数值与参考答案不一致");
                        this.data.Add(sp_9_2_04.getResult());
                        this.totalScore += sp_9_2_04.getUserScore();
                        foreach (string info in sp_9_2_04.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点3.3异常(" + ex.Message + ")");
                    }
                    /******评分点 3.2.5 “2017年”工作表中，应适当设置收入、支出、账户余额3列数据的数字格式**********/
                    try
                    {
                        // These two points are the only ones using CheckCellNumberingFormatCode
                        // and CheckMode.Has instead of Equal. They cover the three money columns B
                        // to D at once over rows 5 to 35.
                        ScorePoint sp_9_2_5 = new ScorePoint("3.2.5", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc,
                          "2017年",
                         "B5:D35",
                          CheckPrs.CheckMode.Has));
                        sp_9_2_5.setDescription("“2017年”工作表中，应适当设置收入、支出、账户余额3列数据的数字格式");
                        sp_9_2_5.setSolution("在“2018年”工作表中，选中D4单元格，输入公式“='2016年'!D92”，再选中D5单元格，输入公式“=N(D4)+N(C5)-N(B5)”，将光标放到D5单元格右下角，当光标变为“+”时，双击填充柄向下填充。");
                        sp_9_2_5.setTotalScore(0.3);
                        sp_9_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_9_2_5.setWrongInfoTemplet("当前“2017年”工作表中，未适当设置收入、支出、账户余额3列数据的数字格式");
                        this.data.Add(sp_9_2_5.getResult());
                        this.totalScore += sp_9_2_5.getUserScore();
                        foreach (string info in sp_9_2_5.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点3.3异常(" + ex.Message + ")");
                    }
                    /******评分点 3.2.6 “2018年”工作表中，应适当设置收入、支出、账户余额3列数据的数字格式**********/
                    try
                    {
                        ScorePoint sp_9_2_6 = new ScorePoint("3.2.6", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc,
                          "2018年",
                         "B5:D35",
                          CheckPrs.CheckMode.Has));
                        sp_9_2_6.setDescription("“2018年”工作表中，应适当设置收入、支出、账户余额3列数据的数字格式");
                        sp_9_2_6.setSolution("在“2018年”工作表中，选中D4单元格，输入公式“='2016年'!D92”，再选中D5单元格，输入公式“=N(D4)+N(C5)-N(B5)”，将光标放到D5单元格右下角，当光标变为“+”时，双击填充柄向下填充。");
                        sp_9_2_6.setTotalScore(0.3);
                        sp_9_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_9_2_6.setWrongInfoTemplet("当前“2018年”工作表中，未适当设置收入、支出、账户余额3列数据的数字格式");
                        this.data.Add(sp_9_2_6.getResult());
                        this.totalScore += sp_9_2_6.getUserScore();
                        foreach (string info in sp_9_2_6.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点3.3异常(" + ex.Message + ")");
                    }
                    /******评分点 3.3.1 “2017年”和“2018年”工作表的数据区域应套用不同的表格格式**********/
                    try
                    {
                        //检测样式名称(细化)
                        ScorePoint sp_9_3_01 = new ScorePoint("3.3.1", CheckPrs.CheckCustomProperties(ref user_doc,ref  answer_doc,
                        delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // GetTableStyleName is first asked about the range that includes the
                            // total row. If it reports none, the call is repeated one row shorter,
                            // so the 2017 table is found whether its reference ends at F351 or at
                            // F350.
                            JObject property_2017 = GetPrs.GetTableStyleName(ref doc, "2017年", "A3:F351");
                            if(property_2017["name"]!=null && property_2017["name"].ToString()=="none")
                            {
                               property_2017=GetPrs.GetTableStyleName(ref doc, "2017年", "A3:F350");
                            }
                            // Same fallback for the 2018 sheet, trying A3:F220 and then A3:F219.
                            JObject property_2018 = GetPrs.GetTableStyleName(ref doc, "2018年", "A3:F220");
                            if(property_2018["name"]!=null && property_2018["name"].ToString() == "none")
                            {
                                property_2018 = GetPrs.GetTableStyleName(ref doc, "2018年", "A3:F219");
                            }
                              //分析表格属性--->数据透视分析的名称必须不一致(隐含情况:如果以上2张都没做表格,检测出来默认是none)
                              if (Common.Equals(property_2017, property_2018))
                              {
                                  // diff is false when Common.Equals reports the two style results
                                  // equal, and true otherwise. The key depends only on that
                                  // comparison, not on which style names were chosen.
                                  values.Add("diff", false);
                              }
                              else
                              {
                                  values.Add("diff", true);
                              }
                            
                        }
                        , CheckPrs.CheckMode.Equal));
                        sp_9_3_01.setDescription("“2017年”和“2018年”工作表的数据区域应套用不同的表格格式");
                        sp_9_3_01.setSolution("选中“2017年”工作表中的数据区域，在“开始”选项卡下，点击“样式”组中的“套用表格格式”下拉按钮，在下拉列表中为表格选择一种表格样式。用同样的方法，为“2018年”工作表套用不同的表格格式。");
                        sp_9_3_01.setTotalScore(0.5);
                        sp_9_3_01.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_9_3_01.setWrongInfoTemplet("当前两张工作表未套用不同的表格格式");
                        this.data.Add(sp_9_3_01.getResult());
                        this.totalScore += sp_9_3_01.getUserScore();
                        foreach (string info in sp_9_3_01.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点3.4异常(" + ex.Message + ")");
                    }
                    /******评分点 3.4.1 “2017年”工作表中，数据区域最下方应添加“汇总行”，计算出收入及支出列的合计值**********/
                    try
                    {
                        // A351:C351 holds the label and both totals of the 2017 total row, the row
                        // right after the A3:F350 range used in the style check. All three cells
                        // are compared as text with the answer file.
                        ScorePoint sp_7_3_02 = new ScorePoint("3.4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                        "2017年",
                       "A351:C351",
                        CheckPrs.CheckMode.Equal,
                       true));//不区分大小写
                        sp_7_3_02.setDescription("“2017年”工作表中，数据区域最下方应添加“汇总行”，计算出收入及支出列的合计值");
                        sp_7_3_02.setSolution("选中“2017年”工作表中的数据区域，切换到“表格工具|设计”选项卡，在“表格样式选项”组中，勾选“汇总行”复选框，并分别计算出收入及支出列的合计值，取消多余合计值的计算。");
                        sp_7_3_02.setTotalScore(0.8);
                        sp_7_3_02.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_7_3_02.setWrongInfoTemplet("当前表“2017年”中，未添加汇总行，或计算值错误");
                        this.data.Add(sp_7_3_02.getResult());
                        this.totalScore += sp_7_3_02.getUserScore();
                        foreach (string info in sp_7_3_02.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点3.5异常(" + ex.Message + ")");
                    }
                    /******评分点 3.4.2 “2018年”工作表中，数据区域最下方应添加“汇总行”，计算出收入及支出列的合计值**********/
                    try
                    {
                        // The 2018 total row is row 220, one past A3:F219, and its label and two
                        // totals are compared the same way.
                        ScorePoint sp_7_3_03 = new ScorePoint("3.4.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                        "2018年",
                        "A220:C220",
                        CheckPrs.CheckMode.Equal,
                       true));//不区分大小写
                        sp_7_3_03.setDescription("“2018年”工作表中，数据区域最下方应添加“汇总行”，计算出收入及支出列的合计值");
                        sp_7_3_03.setSolution("选中“2017年”工作表中的数据区域，切换到“表格工具|设计”选项卡，在“表格样式选项”组中，勾选“汇总行”复选框，并分别计算出收入及支出列的合计值，取消多余合计值的计算。");
                        sp_7_3_03.setTotalScore(0.8);
                        sp_7_3_03.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_7_3_03.setWrongInfoTemplet("当前表“2018年”中，未添加汇总行，或计算值错误");
                        this.data.Add(sp_7_3_03.getResult());
                        this.totalScore += sp_7_3_03.getUserScore();
                        foreach (string info in sp_7_3_03.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点3.6异常(" + ex.Message + ")");
                    }

                    /******评分点 3.5.1  “2017年”工作表中，应隐藏数据区域以外的行列**********/
                    try
                    {
                        ScorePoint sp_7_3_04 = new ScorePoint("3.5.1", CheckPrs.CheckCustomProperties(ref user_doc,ref  answer_doc,
                        delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Hidden columns and hidden rows come from two separate helpers. Each
                            // result is stored whole under col and row rather than reduced to a
                            // yes/no flag.
                            JObject hiddenCols =GetPrs.GetHiddenColumns(ref doc, "2017年");
                            JObject hiddenRows = GetPrs.GetHiddenRowOrCol(ref doc, "2017年",1);
                            values.Add("row", hiddenRows);
                            values.Add("col", hiddenCols);
                        }
                        ,
                       CheckPrs.CheckMode.Equal));
                        sp_7_3_04.setDescription("“2017年”工作表中，应隐藏数据区域以外的行列");
                        sp_7_3_04.setSolution("在“2017年”工作表中，选中G列，按Ctrl+→组合键，单击鼠标右键，在下拉列表中选择“隐藏”。选中第352行，按Ctrl+↓组合键，单击鼠标右键，在下拉列表中选择“隐藏”。用同样的方法，对“2018年”工作表进行相应的设置。");
                        sp_7_3_04.setTotalScore(0.3);
                        sp_7_3_04.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_7_3_04.setWrongInfoTemplet("当前表“2017年”中未将数据区域以外的行列隐藏");
                        this.data.Add(sp_7_3_04.getResult());
                        this.totalScore += sp_7_3_04.getUserScore();
                        foreach (string info in sp_7_3_04.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点3.5.1异常(" + ex.Message + ")");
                    }

                    /******评分点 3.5.2  “2018年”工作表中，应隐藏数据区域以外的行列**********/
                    try
                    {
                        ScorePoint sp_7_3_05 = new ScorePoint("3.5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                         delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same collection of hidden rows and columns for the 2018 sheet.
                            JObject hiddenCols = GetPrs.GetHiddenColumns(ref doc, "2018年");
                            JObject hiddenRows = GetPrs.GetHiddenRowOrCol(ref doc, "2018年",1);
                            values.Add("row", hiddenRows);
                            values.Add("col", hiddenCols);
                        }
                        ,
                       CheckPrs.CheckMode.Equal));
                        sp_7_3_05.setDescription("“2018年”工作表中，应隐藏数据区域以外的行列");
                        sp_7_3_05.setSolution("在“2017年”工作表中，选中G列，按Ctrl+→组合键，单击鼠标右键，在下拉列表中选择“隐藏”。选中第352行，按Ctrl+↓组合键，单击鼠标右键，在下拉列表中选择“隐藏”。用同样的方法，对“2018年”工作表进行相应的设置。");
                        sp_7_3_05.setTotalScore(0.3);
                        sp_7_3_05.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_7_3_05.setWrongInfoTemplet("当前表“2018年”中未将数据区域以外的行列隐藏");
                        this.data.Add(sp_7_3_05.getResult());
                        this.totalScore += sp_7_3_05.getUserScore();
                        foreach (string info in sp_7_3_05.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点3.5.2异常(" + ex.Message + ")");
                    }

                    /******评分点 3.6.1  “2017年”工作表中，应冻结 B4 单元格上方及左侧行列 **********/
                    try
                    {
                        // CheckPaneFrozen receives only the sheet name, no cell, so the frozen
                        // position to match comes from the answer file's pane settings; the
                        // description names B4.
                        ScorePoint sp_8_1_01 = new ScorePoint("3.6.1", CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc,
                               "2017年",
                               CheckPrs.CheckMode.Equal));
                        sp_8_1_01.setDescription("“2017年”工作表中，应冻结B4单元格上方及左侧行列");
                        sp_8_1_01.setSolution("在“2017年”工作表中，选中B4单元格，切换到“视图”选项卡，点击“窗口”组中的“冻结窗口”下拉按钮，在下拉列表中选择“冻结拆分窗格”。用同样的方法，对“2018年”工作表进行相应的设置。");
                        sp_8_1_01.setTotalScore(0.5);
                        sp_8_1_01.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_8_1_01.setWrongInfoTemplet("当前表“2017年”冻结窗格设置错误");
                        this.data.Add(sp_8_1_01.getResult());
                        this.totalScore += sp_8_1_01.getUserScore();
                        foreach (string info in sp_8_1_01.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点3.6.1异常(" + ex.Message + ")");
                    }
                    /******评分点 3.6.2  “2018年”工作表中，应冻结 B4 单元格上方及左侧行列 **********/
                    try
                    {
                        // Same frozen-pane comparison for the 2018 sheet.
                        ScorePoint sp_8_1_02 = new ScorePoint("3.6.2", CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc,
                               "2018年",
                               CheckPrs.CheckMode.Equal));
                        sp_8_1_02.setDescription("“2018年”工作表中，应冻结B4单元格上方及左侧行列");
                        sp_8_1_02.setSolution("在“2017年”工作表中，选中B4单元格，切换到“视图”选项卡，点击“窗口”组中的“冻结窗口”下拉按钮，在下拉列表中选择“冻结拆分窗格”。用同样的方法，对“2018年”工作表进行相应的设置。");
                        sp_8_1_02.setTotalScore(0.5);
                        sp_8_1_02.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_8_1_02.setWrongInfoTemplet("当前表“2018年”冻结窗格设置错误");
                        this.data.Add(sp_8_1_02.getResult());
                        this.totalScore += sp_8_1_02.getUserScore();
                        foreach (string info in sp_8_1_02.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点3.6.2异常(" + ex.Message + ")");
                    }
                    /******评分点 4.1.1 “分类统计”工作表中，应不显示网格线**********/
                    try
                    {
                        // Compares sheet view properties of the summary sheet between the two
                        // files; no cell range is involved.
                        ScorePoint sp_11_3 = new ScorePoint("4.1.1", CheckPrs.CheckSheetViewProperties(ref user_doc, ref answer_doc,
                        "分类统计",
                        CheckPrs.CheckMode.Equal));
                        sp_11_3.setDescription("“分类统计”工作表中，应不显示网格线");
                        sp_11_3.setSolution("在“分类统计”工作表中，切换到“视图”选项卡， 在“显示”组中，取消“网格线”的勾选。");
                        sp_11_3.setTotalScore(0.5);
                        sp_11_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_11_3.setWrongInfoTemplet("当前工作表“分类统计”不应显示网格线");
                        this.data.Add(sp_11_3.getResult());
                        this.totalScore += sp_11_3.getUserScore();
                        foreach (string info in sp_11_3.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点4.1.1异常(" + ex.Message + ")");
                    }
                    /******评分点 4.2.1 “分类统计”工作表中，C5:F7区域单元格的数值应与参考答案一致**********/
                    try
                    {
                        // The summary sheet's values are split into separately weighted blocks:
                        // C5:F7, H5:H7, I5:I7 and G5:G7 at 1.3 each, then row C8:I8 and column
                        // J5:J8 at 0.8. An error confined to one block costs only that block's
                        // weight.
                        ScorePoint sp_12_3_01 = new ScorePoint("4.2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                        "分类统计",
                        "C5:F7",
                       CheckPrs.CheckMode.Equal,
                       true));//不区分大小写
                        sp_12_3_01.setDescription("“分类统计”工作表中，C5:F7区域单元格的数值应与参考答案一致");
                        sp_12_3_01.setSolution("");
                        sp_12_3_01.setTotalScore(1.3);
                        sp_12_3_01.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_12_3_01.setWrongInfoTemplet("当前“分类统计”工作表中，C5:F7区域单元格的数值输入错误");
                        this.data.Add(sp_12_3_01.getResult());
                        this.totalScore += sp_12_3_01.getUserScore();
                        foreach (string info in sp_12_3_01.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点4.2.1异常(" + ex.Message + ")");
                    }
                    /******评分点 4.2.2 “分类统计”工作表中，H5:H7区域单元格的数值应与参考答案一致**********/
                    try
                    {
                        ScorePoint sp_12_3_02 = new ScorePoint("4.2.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                        "分类统计",
                        "H5:H7",
                       CheckPrs.CheckMode.Equal,
                       true));//不区分大小写
                        sp_12_3_02.setDescription("“分类统计”工作表中，H5:H7区域单元格的数值应与参考答案一致");
                        sp_12_3_02.setSolution("");
                        sp_12_3_02.setTotalScore(1.3);
                        sp_12_3_02.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_12_3_02.setWrongInfoTemplet("当前“分类统计”工作表中，H5:H7区域单元格的数值输入错误");
                        this.data.Add(sp_12_3_02.getResult());
                        this.totalScore += sp_12_3_02.getUserScore();
                        foreach (string info in sp_12_3_02.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点4.2.2异常(" + ex.Message + ")");
                    }
                    /******评分点 4.2.3 “分类统计”工作表中，I5:I7区域单元格的数值应与参考答案一致**********/
                    try
                    {
                        ScorePoint sp_12_3_03 = new ScorePoint("4.2.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                        "分类统计",
                        "I5:I7",
                       CheckPrs.CheckMode.Equal,
                       true));//不区分大小写
                        sp_12_3_03.setDescription("“分类统计”工作表中，I5:I7区域单元格的数值应与参考答案一致");
                        sp_12_3_03.setSolution("");
                        sp_12_3_03.setTotalScore(1.3);
                        sp_12_3_03.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_12_3_03.setWrongInfoTemplet("当前“分类统计”工作表中，I5:I7区域单元格的数值输入错误");
                        this.data.Add(sp_12_3_03.getResult());
                        this.totalScore += sp_12_3_03.getUserScore();
                        foreach (string info in sp_12_3_03.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点4.2.3异常(" + ex.Message + ")");
                    }
                    /******评分点 4.3.1 “分类统计”工作表中，G5:G7区域单元格的数值应与参考答案一致**********/
                    try
                    {
                        ScorePoint sp_12_3_04 = new ScorePoint("4.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                        "分类统计",
                        "G5:G7",
                       CheckPrs.CheckMode.Equal,
                       true));//不区分大小写
                        sp_12_3_04.setDescription("“分类统计”工作表中，G5:G7区域单元格的数值应与参考答案一致");
                        sp_12_3_04.setSolution("");
                        sp_12_3_04.setTotalScore(1.3);
                        sp_12_3_04.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_12_3_04.setWrongInfoTemplet("当前“分类统计”工作表中，G5:G7区域单元格的数值输入错误");
                        this.data.Add(sp_12_3_04.getResult());
                        this.totalScore += sp_12_3_04.getUserScore();
                        foreach (string info in sp_12_3_04.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点4.3.1异常(" + ex.Message + ")");
                    }
                    /******评分点 4.3.2 “分类统计”工作表中，C8:I8区域单元格的数值应与参考答案一致**********/
                    try
                    {
                        ScorePoint sp_12_3_05 = new ScorePoint("4.3.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                        "分类统计",
                        "C8:I8",
                       CheckPrs.CheckMode.Equal,
                       true));//不区分大小写
                        sp_12_3_05.setDescription("“分类统计”工作表中，C8:I8区域单元格的数值应与参考答案一致");
                        sp_12_3_05.setSolution("");
                        sp_12_3_05.setTotalScore(0.8);
                        sp_12_3_05.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_12_3_05.setWrongInfoTemplet("当前“分类统计”工作表中，C8:I8区域单元格的数值输入错误");
                        this.data.Add(sp_12_3_05.getResult());
                        this.totalScore += sp_12_3_05.getUserScore();
                        foreach (string info in sp_12_3_05.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点4.3.2异常(" + ex.Message + ")");
                    }
                    /******评分点 4.4.1 “分类统计”工作表中，J5:J8区域单元格的数值应与参考答案一致**********/
                    try
                    {
                        // J5:J8 is the one range compared with CheckCellValue instead of
                        // CheckCellText.
                        ScorePoint sp_12_3_06 = new ScorePoint("4.4.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc,
                        "分类统计",
                        "J5:J8",
                       CheckPrs.CheckMode.Equal));
                        sp_12_3_06.setDescription("“分类统计”工作表中，J5:J8区域单元格的数值应与参考答案一致");
                        sp_12_3_06.setSolution("");
                        sp_12_3_06.setTotalScore(0.8);
                        sp_12_3_06.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_12_3_06.setWrongInfoTemplet("当前“分类统计”工作表中，J5:J8区域单元格的数值输入错误");
                        this.data.Add(sp_12_3_06.getResult());
                        this.totalScore += sp_12_3_06.getUserScore();
                        foreach (string info in sp_12_3_06.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点4.4.1异常(" + ex.Message + ")");
                    }
                    /******评分点 4.4.2 “分类统计”工作表中，C9:J9区域单元格中应插入线条颜色为红色、标记为绿色的折线图**********/
                    try
                    {
                        ScorePoint sp_12_3_07 = new ScorePoint("4.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                                delegate (ref SpreadsheetDocument doc, ref JObject values)
                                                {
                                                    // Each reference returned for C9:J9 gets its own key
                                                    // holding the sparkline properties that
                                                    // GetSparklineProperties finds in that cell. A cell
                                                    // without a sparkline still gets a key, holding
                                                    // whatever the helper returns for it.
                                                    foreach (string cellref in Common.GetCellReferences("C9:J9"))
                                                    {
                                                        JObject get_result = GetPrs.GetSparklineProperties(ref doc, "分类统计", cellref);

                                                        values.Add(cellref, get_result);
                                                    }
                                                    // The values of C5:J8 are added under cellval. The
                                                    // point can therefore fail because the sparklines'
                                                    // source data differs from the answer, even when the
                                                    // sparkline colours match.
                                                    JObject cellval_result = GetPrs.GetCellValue(ref doc, "分类统计", "C5:J8", true);
                                                    values.Add("cellval", cellval_result);
                                                }
                                                , CheckPrs.CheckMode.Equal));
                        sp_12_3_07.setDescription("“分类统计”工作表中，C9:J9区域单元格中应插入线条颜色为红色、标记为绿色的折线图");
                        sp_12_3_07.setSolution("选中C9单元格，切换到“插入”选项卡，在“迷你图”组中，单击“折线图”按钮。弹出“创建迷你图”对话框，选择数据范围为C5:C7，点击“确定”，向右拖拽填充到J9单元格。切换到“迷你图工具|设计”选项卡，在“样式”组中，将线条颜色修改为红色，标记为绿色。");
                        sp_12_3_07.setTotalScore(1.1);
                        sp_12_3_07.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_12_3_07.setWrongInfoTemplet("当前“分类统计”工作表中“迷你图”属性设置错误");
                        this.data.Add(sp_12_3_07.getResult());
                        this.totalScore += sp_12_3_07.getUserScore();
                        foreach (string info in sp_12_3_07.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点4.4.2异常(" + ex.Message + ")");
                    }
                    /******评分点 5.1.1 “Excel.xlsx”中，应存在新工作表“透视分析”**********/
                    try
                    {
                        // Checks only that the sheet exists; its contents are judged by the points
                        // that follow.
                        ScorePoint sp_13_vital_01 = new ScorePoint("5.1.1", CheckPrs.CheckSheetExist(ref user_doc,ref answer_doc,
                        "透视分析"));
                        sp_13_vital_01.setDescription("“Excel.xlsx”中，应存在新工作表“透视分析”");
                        sp_13_vital_01.setSolution("见解析2");
                        sp_13_vital_01.setTotalScore(0.5);
                        sp_13_vital_01.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_13_vital_01.setWrongInfoTemplet("当前未找到“透视分析”工作表");
                        this.data.Add(sp_13_vital_01.getResult());
                        this.totalScore += sp_13_vital_01.getUserScore();
                        foreach (string info in sp_13_vital_01.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点5.1.1异常(" + ex.Message + ")");
                    }
                    /******评分点 5.1.2 “透视分析”工作表中，自A3单元格开始应存在一个以2016年、2017年、2018年3张工作表为数据源的数据透视表**********/
                    try
                    {
                        ScorePoint sp_13_vital_02 = new ScorePoint("5.1.2", CheckPrs.CheckCustomProperties(ref user_doc,ref  answer_doc,
                            delegate(ref SpreadsheetDocument doc, ref JObject values)
                            {
                                //检测数据实体源
                                DocumentFormat.OpenXml.Spreadsheet.Worksheet worksheet = Common.GetWorksheet(ref doc, "透视分析");
                                // Each nested condition only narrows the search. If any step finds
                                // nothing (no sheet, no pivot part, none at A3, no cache source,
                                // no pages or range sets), values stays empty.
                                if (worksheet != null)
                                {
                                    // Accessing Pivot Tables through WorksheetPart.
                                    WorksheetPart worksheetPart = worksheet.WorksheetPart;
                                    // At least one pivot table part must exist. The loop then
                                    // looks for a table whose location reference contains the text
                                    // A3, as a reference such as A3:E19 does.
                                    if (worksheetPart.PivotTableParts.Count() >= 1)
                                    {
                                        // Getting the PivotCacheDefinition from the PivotTablePart.
                                        PivotTablePart pivotTablePart = null;
                                        if (worksheetPart != null)
                                        {
                                            foreach (PivotTablePart tempPivotTablePart in worksheetPart.PivotTableParts)
                                            {
                                                // break keeps the first matching table in
                                                // enumeration order.
                                                if (tempPivotTablePart.PivotTableDefinition.Location.Reference.ToString().Contains("A3"))
                                                {
                                                    pivotTablePart = tempPivotTablePart;
                                                    break;
                                                }
                                            }
                                        }

                                        //检测数据源(只考虑英文环境下excel)
                                        if (pivotTablePart != null)
                                        {
                                            // The cache definition part linked to the chosen table
                                            // supplies CacheSource, which describes where the
                                            // pivot data comes from.
                                            DocumentFormat.OpenXml.Spreadsheet.CacheSource cacheSource = pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheSource;//取出数据源
                                            if (cacheSource != null)//过滤掉 其他来源情况
                                            {
                                                //第一种方法 通过定义 最大匹配 允许2017年:2018年 顺序不一致，且区分大小写
                                                DocumentFormat.OpenXml.Spreadsheet.Pages pages = cacheSource.Consolidation.Pages;//筛选顺序1
                                                // A consolidation source carries page filters and a
                                                // RangeSets list with one RangeSet per source range.
                                                // Both must be present before anything is recorded.
                                                DocumentFormat.OpenXml.Spreadsheet.RangeSets rangeSets = cacheSource.Consolidation.RangeSets;//this sheet name and name 筛选顺序2

                                                if (rangeSets != null && pages != null)
                                                {
                                                    var sourceSheetName_sourceRange = rangeSets.Elements<DocumentFormat.OpenXml.Spreadsheet.RangeSet>();//定义
                                                    // First() throws if Pages holds no Page element. The
                                                    // point's catch then turns the exception into a
                                                    // wrong-info line and the point scores nothing.
                                                    DocumentFormat.OpenXml.Spreadsheet.Page page = pages.Elements<DocumentFormat.OpenXml.Spreadsheet.Page>().First();
                                                    foreach (DocumentFormat.OpenXml.Spreadsheet.RangeSet kbp in sourceSheetName_sourceRange)
                                                    {
                                                        // Each source range is keyed by its sheet name, with
                                                        // its reference text as value, for example a key
                                                        // 2016年 holding the range used on that sheet. The
                                                        // order of the RangeSets does not change the keys
                                                        // produced, and two ranges from one sheet make
                                                        // JObject.Add throw on the repeated key.
                                                        values.Add(kbp.Sheet.Value.ToString(), kbp.Reference.Value.ToString());
                                                    }
                                                }
                                            }
                                        }
                                    }

                                }
                            }

                        , CheckPrs.CheckMode.Equal));
                        sp_13_vital_02.setDescription("“透视分析”工作表中，自A3单元格开始应存在一个以2016年、2017年、2018年3张工作表为数据源的数据透视表");
                        sp_13_vital_02.setSolution("");
                        sp_13_vital_02.setTotalScore(2);
                        sp_13_vital_02.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_13_vital_02.setWrongInfoTemplet("当前“透视分析”工作表中，数据透视表的数据来源错误");
                        this.data.Add(sp_13_vital_02.getResult());
                        this.totalScore += sp_13_vital_02.getUserScore();
                        foreach (string info in sp_13_vital_02.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点5.1.2异常(" + ex.Message + ")");
                    }
                    /******评分点 5.1.3 “透视分析”工作表中，应统计各年每个季度的收支总和,且只有列合计**********/
                    try
                    {
                        //检测行列汇总方式
                        ScorePoint sp_13_vital_03 = new ScorePoint("5.1.3", CheckPrs.CheckCustomProperties(ref user_doc,ref  answer_doc,
                            delegate(ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // Unlike 5.1.2, this point uses pivot table part zero whatever its
                                // location. On a sheet with several pivot tables, enumeration
                                // order decides which one is checked.
                                DocumentFormat.OpenXml.Spreadsheet.Worksheet worksheet = Common.GetWorksheet(ref doc, "透视分析");
                                // column is a flag: 1 when a grand-total label is found among the
                                // row labels, 0 otherwise. It is reset before the scans below.
                                int column = 0;
                                if (worksheet != null)
                                {
                                    // Accessing Pivot Tables through WorksheetPart.
                                    WorksheetPart worksheetPart = worksheet.WorksheetPart;
                                    if (worksheetPart.PivotTableParts.Count() >= 1)
                                    {
                                        // If DataFields is absent, no subtotal key is written and
                                        // only UseColOnly reaches values.
                                        DocumentFormat.OpenXml.Spreadsheet.DataFields datafield = worksheetPart.PivotTableParts.ElementAt(0).PivotTableDefinition.DataFields;
                                        //第一步：检测2个数据字段分别进行分类汇总
                                        if (datafield != null)
                                        {
                                            // datafield.Count() counts every child of DataFields
                                            // while ElementAt indexes only DataField children. The
                                            // two agree because a dataFields element contains only
                                            // dataField children.
                                            for (int i = 0; i < datafield.Count(); i++)
                                            {
                                                DocumentFormat.OpenXml.Spreadsheet.DataField subField = datafield.Elements<DocumentFormat.OpenXml.Spreadsheet.DataField>().ElementAt(i);
                                                // A dataField's subtotal attribute defaults to sum
                                                // in the spreadsheet schema. Only an explicit choice
                                                // such as count produces an indexed key, for example
                                                // 1dataFieldSubTotal for the second field.
                                                if (subField.Subtotal != null)
                                                {
                                                    values.Add(i.ToString() + "dataFieldSubTotal", subField.Subtotal.ToString());
                                                }
                                            }
                                            // values is empty here only when no data field had an
                                            // explicit subtotal, since nothing else has written to
                                            // it yet. In that case a single dataFieldSubTotal key
                                            // of sum stands for all defaults. Two fields without
                                            // the attribute give that one key; a second field set
                                            // to count gives only 1dataFieldSubTotal, with no sum
                                            // key.
                                            if (values.HasValues == false)
                                            {
                                                values.Add("dataFieldSubTotal", "sum");
                                            }
                                        }

                                    }

                                }
                                //第二步：列合计检测
                                //判断一下列标签匹配是否有 总计 列
                                JObject testValues = GetPrs.GetCellValue(ref doc, "透视分析", "A4:B19", true);
                                // Two scans decide UseColOnly: A4:B19 must contain 总计 and C1:E4
                                // must not. Traces: 总计 in A19 and none in the header gives true;
                                // 总计 in A19 and also in E4 gives false; no 总计 anywhere gives
                                // false.
                                column = 0;
                                foreach (KeyValuePair<string, JToken> testKVP in testValues)
                                {
                                    if (testKVP.Value.ToString() == "总计")
                                    {
                                        column = 1;
                                        break;

                                    }
                                }
                                // Finding the label in this header block clears the flag even
                                // after a match in the row-label area, which is why this scan has
                                // to run second.
                                JObject colValues = GetPrs.GetCellValue(ref doc, "透视分析", "C1:E4", true);
                                foreach (KeyValuePair<string, JToken> colValuesKVP in colValues)
                                {
                                    if (colValuesKVP.Value.ToString() == "总计")
                                    {
                                        column = 0;
                                        break;

                                    }
                                }
                                if (column == 1)
                                {
                                    values.Add("UseColOnly", true);
                                }
                                else
                                {
                                    values.Add("UseColOnly", false);
                                }
                            }

                        , CheckPrs.CheckMode.Equal));
                        sp_13_vital_03.setDescription("“透视分析”工作表中，应统计各年每个季度的收支总和，且只有列合计");
                        sp_13_vital_03.setSolution("见解析2");
                        sp_13_vital_03.setTotalScore(0.5);
                        sp_13_vital_03.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_13_vital_03.setWrongInfoTemplet("当前“透视分析”工作表未统计各年每个季度的收支总和，或列合计设置错误");
                        this.data.Add(sp_13_vital_03.getResult());
                        this.totalScore += sp_13_vital_03.getUserScore();
                        foreach (string info in sp_13_vital_03.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点5.1.3异常(" + ex.Message + ")");
                    }
                    /******评分点 5.2.1 “透视分析”工作表中，行、列标题应与示例相同**********/
                    try
                    {
                        // Row and column headings in A1:D4 are compared with CheckCellContent, the
                        // only use of that helper in this file.
                        ScorePoint sp_13_02_01 = new ScorePoint("5.2.1", CheckPrs.CheckCellContent(ref user_doc, ref answer_doc,
                        "透视分析",
                        "A1:D4",
                        CheckPrs.CheckMode.Equal));
                        sp_13_02_01.setDescription("“透视分析”工作表中，行、列标题应与示例相同");
                        sp_13_02_01.setSolution("见解析2");
                        sp_13_02_01.setTotalScore(0.5);
                        sp_13_02_01.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_13_02_01.setWrongInfoTemplet("当前“透视分析”工作表行列标签与示例图不一致");
                        this.data.Add(sp_13_02_01.getResult());
                        this.totalScore += sp_13_02_01.getUserScore();
                        foreach (string info in sp_13_02_01.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点5.2.1异常(" + ex.Message + ")");
                    }

                    /******评分点 5.2.2 “透视分析”工作表中，应不显示展开/折叠按钮，筛选项包含3个年度**********/
                    try
                    {
                        ScorePoint sp_13_02_02 = new ScorePoint("5.2.2", CheckPrs.CheckCustomProperties(ref user_doc,ref  answer_doc,
                            delegate(ref SpreadsheetDocument doc, ref JObject values)
                            {
                                //第三步：检测收支分类非显示按扭、筛选1
                                WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "透视分析");
                                PivotTablePart pivotTablePart = null;
                                // When the sheet is absent, the delegate writes no keys at all.
                                if (worksheetPart != null)
                                {
                                    foreach (PivotTablePart tempPivotTablePart in worksheetPart.PivotTableParts)
                                    {
                                        DocumentFormat.OpenXml.Spreadsheet.PivotTableDefinition pivotTableDefinition = tempPivotTablePart.PivotTableDefinition;
                                        if (pivotTableDefinition.Location.Reference.ToString().Contains("A3"))
                                        {
                                            // dirll records only whether the showDrill attribute
                                            // is written, not its value. Because that attribute
                                            // defaults to true in the schema, a written attribute
                                            // normally carries false, meaning the buttons are
                                            // hidden.
                                            if (pivotTableDefinition.ShowDrill != null)
                                            {
                                                values.Add("dirll", true);
                                            }
                                            else
                                            {
                                                values.Add("dirll", false);
                                            }
                                            // The loop stops at the first pivot table whose
                                            // location contains A3. If none does, pivotTablePart
                                            // stays null, the field access below throws, and the
                                            // point's catch reports the message.
                                            pivotTablePart = tempPivotTablePart;
                                            break;
                                        }
                                    }

                                    //检测透视图的字段顺序
                                    IEnumerable<DocumentFormat.OpenXml.Spreadsheet.CacheField> cacheFields = null;
                                    if (pivotTablePart.PivotTableCacheDefinitionPart != null && pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                    {
                                        cacheFields = pivotTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<DocumentFormat.OpenXml.Spreadsheet.CacheField>();
                                    }
                                    // Pivot fields and cache fields share one index order, so the
                                    // items of pivot field i are resolved through the shared items
                                    // of cache field i.
                                    IEnumerable<DocumentFormat.OpenXml.Spreadsheet.PivotField> pivotFields = pivotTablePart.PivotTableDefinition.PivotFields.Elements<DocumentFormat.OpenXml.Spreadsheet.PivotField>();
                                    if (pivotFields != null)
                                    {
                                        for (int i = 0; i < pivotFields.Count(); i++)
                                        {
                                            DocumentFormat.OpenXml.Spreadsheet.PivotField pivotField = pivotFields.ElementAt(i);
                                            // Only fields on the page (filter) axis contribute;
                                            // row, column and data fields are skipped.
                                            if (pivotField.Axis != null && pivotField.Axis.ToString() == "axisPage")
                                            {
                                                // 大纲轴顺序可设置 设置的该检测为字母序，如果想无视这种情况,通过KbpsList.Sort();排序一下
                                                IEnumerable<DocumentFormat.OpenXml.Spreadsheet.Item> itemList = pivotField.Items.Elements<DocumentFormat.OpenXml.Spreadsheet.Item>();
                                                ArrayList KbpsList = new ArrayList();
                                                foreach (DocumentFormat.OpenXml.Spreadsheet.Item tempItemList in itemList)
                                                {
                                                    //过滤异常情况(为空或者为隐藏)
                                                    if (tempItemList.Hidden == null && tempItemList.Index != null)
                                                    {
                                                        // An item's Index points into the cache field's
                                                        // shared items. Hidden items and items without an
                                                        // index are skipped, so only the entries offered in
                                                        // the filter list are recorded.
                                                        int n = int.Parse(tempItemList.Index.ToString());
                                                        Console.WriteLine(n);
                                                        IEnumerable<DocumentFormat.OpenXml.Spreadsheet.StringItem> stringItemList = cacheFields.ElementAt(i).SharedItems.Elements<DocumentFormat.OpenXml.Spreadsheet.StringItem>();
                                                        Console.WriteLine(stringItemList.Count());
                                                        // An index past the end of the shared string list is
                                                        // ignored instead of throwing. Only StringItem
                                                        // entries are listed, so index n selects the nth
                                                        // string item.
                                                        if (stringItemList != null && stringItemList.Count() >= n + 1)
                                                        {
                                                            DocumentFormat.OpenXml.Spreadsheet.StringItem stringItem = stringItemList.ElementAt(n);
                                                            if (stringItem != null && stringItem.Val != null)
                                                            {
                                                                KbpsList.Add(stringItem.Val.ToString());
                                                            }
                                                        }
                                                    }
                                                }
                                                // Sorting with ArrayList's default comparer makes
                                                // the stored item order irrelevant. Items resolving
                                                // to 2018年, 2016年, 2017年 become keys 0, 1 and 2
                                                // holding 2016年, 2017年 and 2018年.
                                                KbpsList.Sort();
                                                // newi starts again at 0 for every page field, so a
                                                // second page field would add key 0 again and
                                                // JObject.Add would throw. The check works with a
                                                // single filter field.
                                                int newi = 0;
                                                foreach (object pb in KbpsList)
                                                {
                                                    values.Add((newi++).ToString(), pb.ToString());
                                                }
                                            }

                                        }
                                    }

                                }
                            }

                        , CheckPrs.CheckMode.Equal));
                        sp_13_02_02.setDescription("“透视分析”工作表中，应不显示展开/折叠按钮，筛选项包含3个年度");
                        sp_13_02_02.setSolution("见解析3");
                        sp_13_02_02.setTotalScore(0.5);
                        sp_13_02_02.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_13_02_02.setWrongInfoTemplet("当前“透视分析”工作表中，未设置不显示展开/折叠按钮，或筛选项错误");
                        this.data.Add(sp_13_02_02.getResult());
                        this.totalScore += sp_13_02_02.getUserScore();
                        foreach (string info in sp_13_02_02.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点5.2.2异常(" + ex.Message + ")");
                    }
                    /******评分点 5.3.1 “透视分析”工作表中，收入和支出的数字格式应保留两位小数、使用千位分隔符的数值**********/
                    try
                    {
                        ScorePoint sp_8_3_01 = new ScorePoint("5.3.1", CheckPrs.CheckCustomProperties(ref user_doc,ref answer_doc,
                        delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject numberingFormatCode = new JObject();
                            // Same #,##0.00 normalisation as the 2016 column checks, applied to
                            // C5:D19 of the pivot sheet, which covers both value columns of the
                            // pivot table.
                            numberingFormatCode = GetPrs.GetCellsNumberingFormatCode(ref doc, "透视分析", new string[] { "C5:D19" });
                            Regex r = new Regex(@"\#,\#\#0\.00\D");
                            foreach (KeyValuePair<string, JToken> kvp in numberingFormatCode)
                            {
                                if (r.IsMatch(kvp.Value.ToString()))
                                {
                                    values.Add(kvp.Key.ToString(), "#,##0.00");
                                }
                                else
                                {
                                    values.Add(kvp.Key.ToString(), kvp.Value);
                                }

                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                        sp_8_3_01.setDescription("“透视分析”工作表中，收入和支出的数字格式应保留两位小数、使用千位分隔符的数值");
                        sp_8_3_01.setSolution("见解析4");
                        sp_8_3_01.setTotalScore(0.3);
                        sp_8_3_01.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_8_3_01.setWrongInfoTemplet("当前“透视分析”工作表中，收入和支出的数字格式设置错误");
                        this.data.Add(sp_8_3_01.getResult());
                        this.totalScore += sp_8_3_01.getUserScore();
                        foreach (string info in sp_8_3_01.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点5.3.1异常(" + ex.Message + ")");
                    }
                    /******评分点 5.3.2 “透视分析”工作表中，应适当改变透视表样式**********/
                    try
                    {
                        ScorePoint sp_10_3_02 = new ScorePoint("5.3.2", CheckPrs.CheckCustomProperties(ref user_doc,ref answer_doc,
                        delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The style result is copied key by key into values. A styleName other
                            // than PivotStyleLight16 is first replaced with true, so every other
                            // style name yields the same value, while PivotStyleLight16 stays a
                            // distinct string. The remaining keys are copied unchanged.
                            JObject result = GetPrs.GetPivotTableStyle(ref doc, "透视分析", 1,true,false,false);//删减构建法
                            if (result["styleName"] != null && result["styleName"].ToString() != "PivotStyleLight16")
                            {
                                result["styleName"] = true;
                            }
                            foreach (KeyValuePair<string, JToken> kvp in result)
                            {
                                values.Add(kvp.Key, kvp.Value);
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                        sp_10_3_02.setDescription("“透视分析”工作表中，应适当改变透视表样式");
                        sp_10_3_02.setSolution("见解析6");
                        sp_10_3_02.setTotalScore(0.5);
                        sp_10_3_02.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_10_3_02.setWrongInfoTemplet("当前“透视分析”表中，透视分析表未适当改变透视表样式");
                        this.data.Add(sp_10_3_02.getResult());
                        this.totalScore += sp_10_3_02.getUserScore();
                        foreach (string info in sp_10_3_02.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点5.3.2异常(" + ex.Message + ")");
                    }

                    /******评分点 5.4.1 “透视分析”工作表中，应存在数据透视图**********/
                    try
                    {
                        ScorePoint sp_11_1 = new ScorePoint("5.4.1", CheckPrs.CheckCustomProperties(ref user_doc,ref answer_doc,
                        delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Only whether GetChartType returns anything matters. The chart type
                            // is not recorded, and an empty result leaves values empty.
                            JObject result = GetPrs.GetChartType(ref doc, "透视分析", 1);
                            if (result.HasValues)
                            {
                                values.Add("chart", true);
                            }
                        }
                        , CheckPrs.CheckMode.Equal));
                        sp_11_1.setDescription("“透视分析”工作表中，应存在数据透视图");
                        sp_11_1.setSolution(" ");
                        sp_11_1.setTotalScore(1.3);
                        sp_11_1.setWrongInfoTemplet("当前“透视分析”工作表中不存在数据透视图");
                        sp_11_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.data.Add(sp_11_1.getResult());
                        this.totalScore += sp_11_1.getUserScore();
                        foreach (string info in sp_11_1.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点5.4.1异常!(" + ex.Message + ")");
                    }


                    /******评分点 5.4.2 “透视分析”工作表中，数据透视图的图例应位于右上角**********/
                    try
                    {
                        // Compares the legend position of chart 1 on the pivot sheet with the
                        // answer file's.
                        ScorePoint sp_11_2 = new ScorePoint("5.4.2", CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc,
                        "透视分析",
                        1,
                        CheckPrs.CheckMode.Equal));
                        sp_11_2.setDescription("“透视分析”工作表中，数据透视图的图例应位于右上角");
                        sp_11_2.setSolution("见解析7");
                        sp_11_2.setTotalScore(0.3);
                        sp_11_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_11_2.setWrongInfoTemplet("当前“透视分析”工作表中，透视图图例位置未位于右上角");
                        this.data.Add(sp_11_2.getResult());
                        this.totalScore += sp_11_2.getUserScore();
                        foreach (string info in sp_11_2.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点5.4.2异常(" + ex.Message + ")");
                    }
                    /******评分点 5.4.3 “透视分析”工作表中，数据透视图的图表类型应为组合图，支出为“簇状柱形图”，收入为“带数据标记的折线图”**********/
                    try
                    {
                        ScorePoint sp_11_3 = new ScorePoint("5.4.3", CheckPrs.CheckCustomProperties(ref user_doc,ref answer_doc,
                        delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            //检测一个工作表的第一个透视图情况
                            DocumentFormat.OpenXml.Spreadsheet.Worksheet worksheet = Common.GetWorksheet(ref doc, "透视分析");
                            // DrawingsPart must exist before a chart is looked up;
                            // Common.GetChartPart is then asked for chart 1 of the sheet.
                            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                            {
                                DocumentFormat.OpenXml.Packaging.ChartPart chartPart = Common.GetChartPart(worksheet, 1);
                                if (chartPart != null)
                                {
                                    // First() throws when the chart has no PlotArea, and the
                                    // point's catch reports the message.
                                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                    DocumentFormat.OpenXml.Drawing.Charts.ValueAxis valueAxis = null;
                                    // The bar series is inspected only when a value axis at
                                    // position l exists, and the line series only when one at
                                    // position r exists. A combo chart with both series on one
                                    // axis records only one of the two groups of keys.
                                    valueAxis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "l").FirstOrDefault();
                                    if (valueAxis != null)
                                    {
                                        //检测条形图
                                        if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().Any())
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.BarChart barChart = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().First();
                                            // The last AxisId is itself one of the elements the
                                            // loop walks, so barchart becomes true as soon as the
                                            // bar chart has any AxisId.
                                            DocumentFormat.OpenXml.Drawing.Charts.AxisId axisId = barChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.AxisId>().Last();
                                            foreach (DocumentFormat.OpenXml.Drawing.Charts.AxisId axisId2 in barChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.AxisId>())
                                            {
                                                if (axisId.Val == axisId2.Val)
                                                {
                                                    values.Add("barchart", true);
                                                    break;
                                                }
                                            }
                                            // reference stores the formula text naming the first
                                            // bar series. This records which field is drawn as
                                            // columns, not only that columns exist.
                                            DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries barchartSeries = barChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries>().First();
                                            if (barchartSeries != null)
                                            {
                                                values.Add("reference", barchartSeries.SeriesText.StringReference.Formula.InnerText);
                                            }
                                        }
                                        Console.WriteLine(valueAxis.AxisId.Val.ToString());

                                    }
                                    //检测折线图
                                    valueAxis = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "r").FirstOrDefault();
                                    if (valueAxis != null)
                                    {
                                        if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.LineChart>().Any())
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.LineChart barChart = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.LineChart>().First();
                                            Console.WriteLine(barChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.AxisId>().Last().Val.Value.ToString());
                                            // The loop adds linechart true on its first pass and
                                            // breaks, so any AxisId in the line chart is enough.
                                            foreach (DocumentFormat.OpenXml.Drawing.Charts.AxisId axisId in barChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.AxisId>())
                                            {
                                                values.Add("linechart", true);
                                                break;
                                            }
                                            // reference1 records the name formula of the first
                                            // line series, which shows which field is drawn as a
                                            // line.
                                            DocumentFormat.OpenXml.Drawing.Charts.LineChartSeries lineChartSeries = barChart.Elements<DocumentFormat.OpenXml.Drawing.Charts.LineChartSeries>().First();
                                            if (lineChartSeries != null)
                                            {
                                                values.Add("reference1", lineChartSeries.SeriesText.StringReference.Formula.InnerText);
                                            }
                                        }
                                    }

                                }
                            }

                        }
                        , CheckPrs.CheckMode.Equal));
                        sp_11_3.setDescription("“透视分析”工作表中，数据透视图的图表类型应为组合图，支出为“簇状柱形图”，收入为“带数据标记的折线图”");
                        sp_11_3.setSolution("见解析8");
                        sp_11_3.setTotalScore(0.5);
                        sp_11_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_11_3.setWrongInfoTemplet("当前“透视分析”工作表中，透视图的类型设置错误");
                        this.data.Add(sp_11_3.getResult());
                        this.totalScore += sp_11_3.getUserScore();
                        foreach (string info in sp_11_3.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点5.4.3异常(" + ex.Message + ")");
                    }

                    /******评分点 5.4.4 “透视分析”工作表中，数据透视图的样式应设置为“样式6”**********/
                    try
                    {
                        // CheckChartStyle receives no chart index, unlike the legend and
                        // field-button checks, which pass 1.
                        ScorePoint sp_11_4 = new ScorePoint("5.4.4", CheckPrs.CheckChartStyle(ref user_doc,ref answer_doc,
                        "透视分析",
                        CheckPrs.CheckMode.Equal,false));
                        sp_11_4.setDescription("“透视分析”工作表中，数据透视图的样式应设置为“样式6”");
                        sp_11_4.setSolution("见解析9");
                        sp_11_4.setTotalScore(0.5);
                        sp_11_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_11_4.setWrongInfoTemplet("当前“透视分析”工作表中，透视图的样式设置错误");
                        this.data.Add(sp_11_4.getResult());
                        this.totalScore += sp_11_4.getUserScore();
                        foreach (string info in sp_11_4.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点5.4.4异常(" + ex.Message + ")");
                    }

                    /******评分点 5.4.5 “透视分析”工作表中，数据透视图中应不显示字段按钮**********/
                    try
                    {
                        // Field-button visibility is compared through the chart space extension of
                        // chart 1 on the pivot sheet.
                        ScorePoint sp_11_5 = new ScorePoint("5.4.5", CheckPrs.CheckChartSpaceExtension(ref user_doc,ref answer_doc,
                        "透视分析",
                        1,
                        CheckPrs.CheckMode.Equal));
                        sp_11_5.setDescription("“透视分析”工作表中，数据透视图中应不显示字段按钮");
                        sp_11_5.setSolution("见解析10");
                        sp_11_5.setTotalScore(0.5);
                        sp_11_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_11_5.setWrongInfoTemplet("当前“透视分析”工作表中，透视图未设置“不显示字段按钮”");
                        this.data.Add(sp_11_5.getResult());
                        this.totalScore += sp_11_5.getUserScore();
                        foreach (string info in sp_11_5.getWrongInfo())
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点5.4.5异常(" + ex.Message + ")");
                    }

                    // The answer file is closed right after the last point, inside the branch
                    // where it was opened, and its field is reset.
                    answer_doc.Close();
                    this.answer_doc = null;
                    //题目结束点
                }
                // The source file is opened only to add its open errors to openDocErrors and is
                // closed straight away. No score point reads it, and because this runs after
                // grading, its errors cannot change point 1.1.
                openDocError = Common.OpenDoc(source_file_path, source_file, ref this.source_doc);
                foreach (string error in openDocError)
                {
                    this.openDocErrors.Add(error);
                }
                if (this.source_doc != null)
                {
                    source_doc.Close();
                    this.source_doc = null;

                }
                // The user document is closed last and its field reset, so no open package remains
                // in the instance.
                user_doc.Close();
                this.user_doc = null;
            }
            // data is attached only if some point completed, and OpenDocErrors and WrongInfo only
            // when non-empty. Score, Count and Style are always added, so a caller can rely on
            // those three keys even when nothing was graded.
            if (data.HasValues) results.Add("data", this.data);
            if (openDocErrors.Count() > 0) results.Add("OpenDocErrors", this.openDocErrors);
            if (wrongInfo.Count() > 0) results.Add("WrongInfo", this.wrongInfo);
            results.Add("Score", totalScore);
            // Count is the number of completed points, not the number attempted: 46 when every
            // block succeeds, 44 if two blocks throw.
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
