/*
 * Grades a candidate's saved Excel workbook against a reference workbook for one spreadsheet
 * exercise and returns the outcome as a JSON object. Check opens the candidate file first and the
 * reference file second. Only when both open does it run 35 score points in a fixed order. Each
 * point builds a ScorePoint from a CheckPrs comparison of the two documents, appends its result to
 * data, adds its earned score to totalScore and copies its messages into wrongInfo. Custom points
 * pass a delegate that reads facts from one document into a JObject using GetPrs and Common
 * helpers. All state lives in instance fields, and the result object is assembled from them once
 * the documents are closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Excel.Questions
{
    /// <summary>
    /// Holds the grading state for a single call to Check. The fields below are filled during that
    /// call and never reset, so one instance supports one Check; a second call would add to the
    /// same totals, and JObject.Add would reject the result keys that are already present.
    /// </summary>
    public class question_141419
    {
        /// <summary>
        /// Returns a fixed status string that does not depend on the documents or on any grading
        /// state.
        /// </summary>
        public string Availability() 
        {
            return "available";
        }
        #region 初始化区域
        
        #region double型变量
        /// <summary>
        /// Running sum of getUserScore over every point whose block completed. Every maximum passed
        /// to setTotalScore is a multiple of 0.5, and such values add exactly in a double, so the
        /// reported Score has no rounding drift.
        /// </summary>
        double totalScore = 0;//存储总得分
        #endregion

        #region string型变量
        //用户提交
        const string user_file = "Excel.xlsx";
        const string user_file_source = "Excel素材.xlsx";
        //参考答案
        const string source_file = "Excel素材.xlsx";

        /// <summary>
        /// Same file name as user_file, but it is opened from answer_file_path, so every point
        /// compares two different files that share a name.
        /// </summary>
        const string answer_file = "Excel.xlsx";
        #endregion

        #region SpreadsheetDocument型变量
        /// <summary>
        /// Handles set by Common.OpenDoc through ref. A null value means the open failed or the
        /// handle has already been closed and released at the end of Check.
        /// </summary>
        SpreadsheetDocument user_doc;
        SpreadsheetDocument user_doc_source;
        SpreadsheetDocument source_doc;
        SpreadsheetDocument answer_doc;
        #endregion

        #region JArray型变量
        /// <summary>
        /// Collects the messages from opening the candidate and reference files. CheckFileOpened reads this
        /// list, so the 1.1 result depends on what has been added here before scoring starts.
        /// </summary>
        JArray openDocErrors = new JArray();

        /// <summary>
        /// Filled only at the end of Check. Its keys are added with JObject.Add, which rejects a
        /// name that is already present, so this object can be filled once per instance.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point whose try block completed, in evaluation order. Its count
        /// becomes the Count field of the result, so a point that threw is missing both here and
        /// from Count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Flat list of message strings: the messages each ScorePoint reports, followed by one
        /// catch message for each point whose block threw.
        /// </summary>
        JArray wrongInfo = new JArray();
        #endregion

        #endregion

        #region 主函数
        //主函数参数为考生提交的文档路径，校验文件存放的路径
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            #region 打开文档

            // Errors from opening the candidate's file are kept. They surface as "OpenDocErrors"
            // and also make CheckFileOpened report false for point 1.1.
            foreach (String error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(error);
            }
            // Nothing is graded when the candidate file did not open. In that case the result
            // carries only OpenDocErrors, a Score of 0, a Count of 0 and the Style marker.
            if (user_doc != null)
            {
                //--------------------------------------------------------------------------------
                //打开原始文件
                Common.OpenDoc(user_file_path, user_file_source, ref user_doc_source);

                //尝试解决算法评分的格式问题，此处学习算法评分多个评分点覆盖的思想，并且没有清空wrongInfo和data，这样在输出算法评分的时候，它始终有数据
                ScorePoint score = new ScorePoint(null);

                if (user_doc_source != null)
                {
                    user_doc_source.Close();
                    user_doc_source = null;
                }

                // The reference file is opened only after the candidate's file succeeds. Its open
                // errors join the same list that CheckFileOpened inspects.
                foreach (String error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                //--------------------------------------------------------------------------------
                if (answer_doc != null)
                {
                    #region 评分点1.1

                    // Every score point has the same shape. It constructs a ScorePoint from a
                    // checker result, sets the description, solution, maximum, message template
                    // and marking mode, then records getResult, getUserScore and getWrongInfo. An
                    // exception anywhere in the block skips all later steps of that block, so the
                    // point adds nothing to data or Count and only the catch message reaches
                    // wrongInfo.
                    try
                    {
                        // CheckFileOpened ignores the document it is given. Both the candidate side and the
                        // answer side get the same "File" flag from openDocErrors, so with Equal
                        // this point passes only when the flags agree.
                        score = new ScorePoint("1.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckFileOpened, CheckPrs.CheckMode.Equal));

                        score.setDescription("文档“Excel素材.xlsx”应另存为“Excel.xlsx”");
                        score.setSolution("");
                        // Maximum for this point. The maxima passed to setTotalScore across all 35
                        // points add up to 30, which is the highest Score the result can report if
                        // getUserScore stays within each maximum.
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前不存在“Excel.xlsx”文档");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // The result is stored before the score is read, so data and totalScore
                        // stay in step only while both calls succeed inside this try block.
                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        // Messages are copied one by one, so wrongInfo stays a single flat array
                        // of strings across all points instead of an array of arrays.
                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        // ex.Message is appended to a fixed label, so the report names the block
                        // that failed even though no result exists for it.
                        wrongInfo.Add("评分点1.1异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.1.1

                    try
                    {
                        // The delegate turns one document into a map of true values. It adds a key
                        // from GetCellsNumberingFormatCode only for cells whose format code
                        // contains the date pattern. A cell with any other format adds nothing, so
                        // differences between the documents show up as missing keys rather than
                        // false values.
                        score = new ScorePoint("2.1.1",
                                CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate(ref SpreadsheetDocument doc, ref JObject values)
                                    {
                                        // The single range is passed inside an array. The returned
                                        // JObject has one property per entry the helper reports,
                                        // and each value is read as text with ToString.
                                        JObject js = GetPrs.GetCellsNumberingFormatCode(ref doc, "销售资料", new string[] { "B2:B117" });
                                        Console.WriteLine(js);
                                        foreach (KeyValuePair<string, JToken> pair in js)
                                        {
                                            // This is a plain substring test on the format code
                                            // text. Anything before or after the pattern still
                                            // matches, while the backslash escapes must appear
                                            // exactly as written here.
                                            if (pair.Value.ToString().Contains("mmmm\\ d\\,\\ yyyy@"))
                                            {
                                                // Add cannot meet a duplicate here because the keys
                                                // come from one JObject, whose property names are
                                                // already distinct.
                                                values.Add(pair.Key, true);
                                            }
                                        }

                                    },
                                    CheckPrs.CheckMode.Equal));

                        score.setDescription("“销售资料”工作表中，应将B列中不规范的日期修改为“January1,2014”数字格式");
                        score.setSolution("步骤1：在“销售资料”工作表中，选中“日期”列，在【开始】选项卡下，点击【编辑】组中的“查找和选择”下拉按钮，在下拉列表中选择“替换”。弹出“查找和替换”对话框，在“查找内容”文本框中输入“.”，在“替换为”文本框中输入“-”，点击“全部替换”，单击“确定”，关闭“查找和替换”对话框。步骤2：选中“日期”列，单击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，选择“日期”，设置“区域设置”为“英语（美国）”，“类型”为“March 14,2001”，点击“确定”。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前销售资料”表：B列日期格式设置错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.1.2

                    try
                    {
                        // Column bounds 2 to 2 select column B alone. Between compares its width
                        // with 16.5 and 28.5; for example, a width of 20 falls inside and a width
                        // of 10 does not.
                        score = new ScorePoint("2.1.2", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "销售资料", 2, 2, CheckPrs.CheckMode.Between, 16.5, 28.5));
                        score.setDescription("“销售资料”工作表中，应适当调整B列列宽");
                        score.setSolution("步骤1：适当调整“日期”列的列宽");
                        score.setTotalScore(0.5);
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score.setWrongInfoTemplet("当前销售资料”表：未适当调整B列的列宽");

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.1.3

                    try
                    {
                        // Compares the alignment of the whole B2:B117 range between the documents
                        // with Equal. The two trailing true flags are CheckCellAlignment options
                        // and are passed as they are.
                        score = new ScorePoint("2.1.3", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "销售资料", "B2:B117", CheckPrs.CheckMode.Equal, true, true));
                        score.setDescription("“销售资料”工作表中，B列数据应右对齐");
                        score.setSolution("步骤1：选中B2:B117单元格区域，在“开始”选项卡下，点击“对齐方式”组中的“文本右对齐”按钮。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前销售资料”表：B列日期列中数据的对齐方式错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.2.1

                    try
                    {
                        // Text comparison over C2:C117. The candidate must end with the same cell
                        // text as the reference whether it came from a formula or from pasted
                        // values. The trailing true is a CheckCellText option and is passed as it
                        // is.
                        score = new ScorePoint("2.2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售资料", "C2:C117", CheckPrs.CheckMode.Equal, true));
                        score.setDescription("“销售资料”工作表中，C列中的客户编号前应添加地区代码");
                        score.setSolution("步骤1：选中“客户编号”列，单击鼠标右键，在下拉列表中选择“插入”，选中C1单元格，输入“客户编号”。步骤2：切换至“地区代码”工作表，选中B2:B5单元格区域，将其复制在A7:A10单元格区域；选中A2:A5单元格区域，将其复制在B7:B10单元格区域。步骤3：切换至“销售资料”工作表，选中C2单元格，输入公式“=VLOOKUP(销售资料!E2,地区代码!$A$7:$B$10,2,0)&D2”;,将光标移至C2右下角，当光标变成“+”时，双击填充柄进行填充。步骤4：选中C2:C117单元格区域，使用快捷键Ctrl+C快速复制，然后单击鼠标右键，在下拉列表中选择“粘贴选项”中的“值”。最后删除D列。");
                        score.setTotalScore(1.5);
                        score.setWrongInfoTemplet("当前“销售资料”表：C列添加的区域代码错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.3.1

                    try
                    {
                        // Same text comparison as the previous point, applied to H2:H117, the
                        // column the solution fills with a lookup of each product's price.
                        score = new ScorePoint("2.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售资料", "H2:H117", CheckPrs.CheckMode.Equal, true));
                        score.setDescription("“销售资料”工作表中，H列中应填入每种产品的价格");
                        score.setSolution("步骤1：选中H2单元格，输入公式“=VLOOKUP(G2,产品信息!$B$2:$C$26,2,0)”，将光标移至H2右下角，当光标变成“+”时，双击填充柄进行填充。");
                        score.setTotalScore(1.5);
                        score.setWrongInfoTemplet("当前销售资料”表：H列数据输入错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.4.1

                    try
                    {
                        // Uses CheckCellValue rather than the CheckCellText used for columns C and
                        // H. The number format of column J is graded separately by the next two
                        // points.
                        score = new ScorePoint("2.4.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "销售资料", "J2:J117", CheckPrs.CheckMode.Equal));
                        score.setDescription("“销售资料”工作表中，J列中应计算每个订单的金额");
                        score.setSolution("步骤1：选中J2单元格，输入公式：“=H2*I2”，将光标放到J2右下角，当光标变成“+”时，双击填充柄进行填充。");
                        score.setTotalScore(1.5);
                        score.setWrongInfoTemplet("当前销售资料”表：J列数据输入错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.6异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.4.2

                    try
                    {
                        // Reads the same J2:J117 format codes that the next point reads, but tests
                        // a different property. A cell can therefore pass the currency test and
                        // still fail the decimal-places test, or the reverse.
                        score = new ScorePoint("2.4.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate(ref SpreadsheetDocument doc, ref JObject values)
                                    {
                                        JObject js = GetPrs.GetCellsNumberingFormatCode(ref doc, "销售资料", new string[] { "J2:J117" });
                                        foreach (KeyValuePair<string, JToken> pair in js)
                                        {
                                            // The code must contain a dollar sign and neither an
                                            // asterisk nor an at sign. For example, "$"#,##0
                                            // passes and its cell gets a key, while _("$"* #,##0_)
                                            // contains an asterisk and its cell gets none.
                                            if (pair.Value.ToString().Contains("$") && !pair.Value.ToString().Contains("*") && !pair.Value.ToString().Contains("@"))
                                            {
                                                values.Add(pair.Key, true);
                                            }
                                        }

                                    },
                                    CheckPrs.CheckMode.Equal));

                        score.setDescription("“销售资料”工作表中，J列中数据应为货币格式，货币符号为“$”");
                        score.setSolution("步骤1：选中J列数据区域，单击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，<strong>选择“货币”，设置货币符号为“$”</strong>，点击“确定”。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“销售资料”表：J列（“订购金额”列）数据格式使用错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.7异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.4.3

                    try
                    {
                        score = new ScorePoint("2.4.3",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate(ref SpreadsheetDocument doc, ref JObject values)
                                    {
                                        JObject js = GetPrs.GetCellsNumberingFormatCode(ref doc, "销售资料", new string[] { "J2:J117" });
                                        foreach (KeyValuePair<string, JToken> pair in js)
                                        {
                                            // Zero decimals is judged by the absence of a dot. For
                                            // example, "$"#,##0 has no dot and gets a key, while
                                            // "$"#,##0.00 has one and gets none. The literal 常规 is
                                            // excluded by name because it also contains no dot.
                                            if (!pair.Value.ToString().Contains(".") && pair.Value.ToString() != "常规")
                                            {
                                                values.Add(pair.Key, true);
                                            }
                                        }

                                    },
                                    CheckPrs.CheckMode.Equal));

                        score.setDescription("“销售资料”工作表中，J列中数据应保留0位小数");
                        score.setSolution("步骤1：选中J列数据区域，单击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，选择“货币”，设置货币符号为“$”，<strong>保留0位小数</strong>，点击“确定”。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“销售资料”表：J列数据保留小数位数设置不正确");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.8异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.5.1

                    try
                    {
                        score = new ScorePoint("2.5.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate(ref SpreadsheetDocument doc, ref JObject values)
                                    {
                                        // Common.GetWorksheet can give null, in which case the
                                        // guard below leaves values empty for this document.
                                        Worksheet ws = Common.GetWorksheet(ref doc, "销售资料");
                                        // Only the first DataValidations element of the worksheet
                                        // is searched for a matching rule.
                                        if (ws != null && ws.Elements<DataValidations>().Any())
                                        {
                                            foreach (DocumentFormat.OpenXml.OpenXmlElement element in ws.Elements<DataValidations>().First())
                                            {
                                                DataValidation dataValidation = (DataValidation)element;
                                                // SequenceOfReferences holds the space-separated
                                                // ranges the rule applies to. A substring test means
                                                // a rule whose list contains E2:E117 next to other
                                                // ranges still matches.
                                                if (dataValidation.SequenceOfReferences.ToString().Contains("E2:E117"))
                                                {
                                                    // Type and Operator are recorded as text only when
                                                    // present, so a rule without an operator lacks that
                                                    // key and the key set itself differs from one that
                                                    // has it.
                                                    if (dataValidation.Type != null)
                                                        values.Add("type", dataValidation.Type.ToString());
                                                    if (dataValidation.Operator != null)
                                                        values.Add("operator", dataValidation.Operator.ToString());
                                                    if (dataValidation.Formula1 != null)
                                                    {
                                                        Console.WriteLine(dataValidation.Formula1.Text);
                                                        // Only two exact formula spellings count, with or
                                                        // without the dollar sign before D. Any other text
                                                        // adds no formula1 key. The stored formula text has
                                                        // no leading equals sign.
                                                        if (dataValidation.Formula1.Text == "INDIRECT($D2)" || dataValidation.Formula1.Text == "INDIRECT(D2)")
                                                            values.Add("formula1", true);
                                                    }
                                                    // The second formula is recorded as raw text when
                                                    // present, so the two rules must agree on it as
                                                    // well.
                                                    if (dataValidation.Formula2 != null)
                                                        values.Add("formula2", dataValidation.Formula2.Text);
                                                    // Stops at the first matching rule. Without the
                                                    // break, a second matching rule would Add the same
                                                    // keys again and JObject.Add would throw.
                                                    break;
                                                }
                                            }
                                        }
                                    },
                                    CheckPrs.CheckMode.Equal));

                        score.setDescription("“销售资料”工作表中，E列中应修改数据有效性");
                        score.setSolution("步骤1：选中E2单元格，切换到“数据”选项卡，在“数据工具”组中，点击“数据有效性”按钮。弹出“数据有效性”对话框，勾选“对有同样设置的所有其他...”复选框，在“来源”文本框输入公式“=INDIRECT(D2)”，点击“确定”。");
                        score.setTotalScore(1.5);
                        score.setWrongInfoTemplet("“销售资料”表：E列数据有效性设置有误");
                        // Like 4.3.3 to 4.3.5, this point uses the ALL_FALSE_PROPERTIES marking
                        // mode. Every other point in Check uses the FIRST_FALSE variant.
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);


                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.9异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.6.1

                    try
                    {
                        // Only the sheet name is given, so CheckPaneFrozen decides which pane
                        // properties are compared under Equal.
                        score = new ScorePoint("2.6.1", CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "销售资料", CheckPrs.CheckMode.Equal));
                        score.setDescription("“销售资料”工作表中，应冻结工作表的首行");
                        score.setSolution("步骤1：切换到“视图”选项卡，点击“窗口”组中的“冻结窗格”下拉按钮，在下拉列表中选择“冻结首行”。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“销售资料”表：冻结工作表首行错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.10异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点3.1.1

                    try
                    {
                        // Checks the single cell A3 rather than a range.
                        score = new ScorePoint("3.1.1", CheckPrs.CheckCellTextDirection(ref user_doc, ref answer_doc, "销售汇总", "A3", CheckPrs.CheckMode.Equal));
                        score.setDescription("“销售汇总”工作表中，A列中的文本“销售地区”的文字方向应为竖排");
                        score.setSolution("步骤1：在“销售汇总”工作表中，选中A3单元格，切换到“开始”选项卡，点击“对齐方式”组中的“方向”下拉按钮，在下拉列表中选择“竖排文字”。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“销售汇总”表：A列“销售地区”的文本文字方向设置错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点3.2.1

                    try
                    {
                        score = new ScorePoint("3.2.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate(ref SpreadsheetDocument doc, ref JObject values)
                                    {
                                        // Formulas and values of C3:F6 are read by separate calls
                                        // and joined on the cell key.
                                        JObject jo = GetPrs.GetCellFormula(ref doc, "销售汇总", "C3:F6");
                                        // The trailing true of GetCellValue is passed as it is.
                                        // The loop walks the value entries, so a key absent from
                                        // the value result is never examined.
                                        foreach (KeyValuePair<string, JToken> pair in GetPrs.GetCellValue(ref doc, "销售汇总", "C3:F6", true))
                                        {
                                            // A cell with no formula entry, or whose formula lacks
                                            // SUMIFS, is skipped. A correct number typed in by
                                            // hand therefore earns no key, while a SUMIFS cell
                                            // adds its key with its computed value.
                                            if (jo[pair.Key] != null && jo[pair.Key].ToString().Contains("SUMIFS"))
                                            {
                                                // The value is stored rather than true, so the
                                                // comparison also requires the same sums as the
                                                // reference across the 16 cells of the four-by-four
                                                // block.
                                                values.Add(pair.Key, pair.Value);
                                            }
                                        }
                                    },
                                    CheckPrs.CheckMode.Equal));

                        score.setDescription("“销售汇总”工作表中，C3:F6应使用SUMIFS计算销往不同地区各个类别商品的总金额");
                        score.setSolution("步骤1：选中C3单元格，输入公式“=SUMIFS(销售资料!$J$2:$J$117,销售资料!$D$2:$D$117,$B3,销售资料!$F$2:$F$117,C$2)”，点击“输入”按钮，向右和向下拖拽填充数据。");
                        score.setTotalScore(1.5);
                        score.setWrongInfoTemplet("当前“销售汇总”表：C3:F6区域未使用SUMIFS计算或计算结果错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点3.2.2

                    try
                    {
                        score = new ScorePoint("3.2.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate(ref SpreadsheetDocument doc, ref JObject values)
                                    {
                                        JObject js = GetPrs.GetCellsNumberingFormatCode(ref doc, "销售汇总", new string[] { "C3:F6" });
                                        foreach (KeyValuePair<string, JToken> pair in js)
                                        {
                                            // Same currency test as in 2.4.2, here over the 16
                                            // cells of C3:F6 on 销售汇总.
                                            if (pair.Value.ToString().Contains("$") && !pair.Value.ToString().Contains("*") && !pair.Value.ToString().Contains("@"))
                                            {
                                                values.Add(pair.Key, true);
                                            }
                                        }

                                    },
                                    CheckPrs.CheckMode.Equal));

                        score.setDescription("“销售汇总”工作表中，C3:F6应为货币格式，货币符号为“$”");
                        score.setSolution("步骤1：选中J列数据区域，单击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，<strong>选择“货币”，设置货币符号为“$”</strong>，点击“确定”。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“销售汇总”表中C3:F6数据格式使用错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.7异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点3.2.3

                    try
                    {
                        score = new ScorePoint("3.2.3",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate(ref SpreadsheetDocument doc, ref JObject values)
                                    {
                                        JObject js = GetPrs.GetCellsNumberingFormatCode(ref doc, "销售汇总", new string[] { "C3:F6" });
                                        Console.WriteLine(js);
                                        foreach (KeyValuePair<string, JToken> pair in js)
                                        {
                                            // Same dot and 常规 test as in 2.4.3, applied to C3:F6.
                                            if (!pair.Value.ToString().Contains(".") && pair.Value.ToString() != "常规")
                                            {
                                                values.Add(pair.Key, true);
                                            }
                                        }

                                    },
                                    CheckPrs.CheckMode.Equal));

                        score.setDescription("“销售汇总”工作表中，C3:F6应保留0位小数");
                        score.setSolution("步骤1：选中J列数据区域，单击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，选择“货币”，设置货币符号为“$”，<strong>保留0位小数</strong>，点击“确定”。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“销售汇总”表C3:F6数据保留小数位数设置不正确");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.8异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点3.3.1

                    try
                    {
                        score = new ScorePoint("3.3.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate(ref SpreadsheetDocument doc, ref JObject values)
                                    {

                                        // The whole value result for B8 is nested under "value",
                                        // so the category shown in B8 must match the reference's
                                        // as well as its validation rule.
                                        JObject js = GetPrs.GetCellValue(ref doc, "销售汇总", "B8", true);
                                        values.Add("value", js);

                                        Worksheet ws = Common.GetWorksheet(ref doc, "销售汇总");
                                        if (ws != null && ws.Elements<DataValidations>().Any())
                                        {
                                            foreach (DocumentFormat.OpenXml.OpenXmlElement element in ws.Elements<DataValidations>().First())
                                            {
                                                DataValidation dataValidation = (DataValidation)element;
                                                // Takes the first rule whose reference list contains
                                                // the text B8, and the break below ends the search,
                                                // for the same duplicate-key reason as in 2.5.1.
                                                if (dataValidation.SequenceOfReferences.ToString().Contains("B8"))
                                                {
                                                    if (dataValidation.Type != null)
                                                        values.Add("type", dataValidation.Type.ToString());
                                                    if (dataValidation.Operator != null)
                                                        values.Add("operator", dataValidation.Operator.ToString());
                                                    if (dataValidation.Formula1 != null)
                                                    {
                                                        // Accepts either the header range $C$2:$F$2 or an
                                                        // inline list of four names. The key here is
                                                        // formula, not the formula1 used in 2.5.1.
                                                        if (dataValidation.Formula1.Text == "$C$2:$F$2" || dataValidation.Formula1.Text == "\"服饰配件,日用品,自行车款,自行车配件\"")
                                                            values.Add("formula", true);
                                                    }
                                                    if (dataValidation.Formula2 != null)
                                                        values.Add("formula2", dataValidation.Formula2.Text);
                                                    break;
                                                }
                                            }
                                        }
                                    },
                                    CheckPrs.CheckMode.Equal));

                        score.setDescription("“销售汇总”工作表中，B8单元格中应设置数据有效性，且结果显示为“日用品”");
                        score.setSolution("步骤1：选中B8单元格，切换到“数据”选项卡，点击“数据工具”组中的“数据有效性”下拉按钮。弹出“数据有效性”对话框，点击“允许”下拉按钮，选择“序列”，在“来源”文本框中输入公式“=$C$2:$F$2”，点击“确定”。");
                        score.setTotalScore(1.5);
                        score.setWrongInfoTemplet("当前“销售汇总”表：B8单元格数据有效性设置有误,或结果显示错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点3.4.1

                    try
                    {
                        score = new ScorePoint("3.4.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate(ref SpreadsheetDocument doc, ref JObject values)
                                    {
                                        // GetDefinedName returns a JObject for the named range.
                                        // Each property whose text holds one of four function
                                        // names leads to the definedname key.
                                        JObject js = GetPrs.GetDefinedName(ref doc, "各类别销售汇总");
                                        Console.WriteLine(js);
                                        foreach (KeyValuePair<string, JToken> pair in js)
                                        {
                                            // These are substring tests, so VLOOKUP or HLOOKUP
                                            // also satisfy LOOKUP. A name defined as a plain fixed
                                            // range holds none of the four and adds nothing, which
                                            // requires the defined name to be formula driven.
                                            if (pair.Value.ToString().Contains("INDIRECT") || pair.Value.ToString().Contains("LOOKUP") || pair.Value.ToString().Contains("OFFSET") || pair.Value.ToString().Contains("CHOOSE"))
                                            {
                                                values.Add("definedname", true);
                                            }
                                        }

                                    },
                                    CheckPrs.CheckMode.Equal));

                        score.setDescription("“销售汇总”工作表中，应定义新的名称“各类别销售汇总”");
                        score.setTotalScore(1.5);
                        score.setWrongInfoTemplet("当前“销售汇总”表：C2:F6单元格区域新定义名称有误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点3.5.1

                    try
                    {
                        // The four numbers give a cell box from column 3, row 8 to column 6, row
                        // 20, which is C8:F20 in 1-based numbering. Every chart point below uses
                        // the same box.
                        score = new ScorePoint("3.5.1", CheckPrs.CheckChartType(ref user_doc, ref answer_doc, "销售汇总", 3, 8, 6, 20, CheckPrs.CheckMode.Equal));
                        score.setDescription("“销售汇总”工作表中，在C8:F20单元格区域中创建簇状柱形图");
                        score.setSolution("步骤1：<strong>在“销售汇总”工作表中，选中任意空白单元格，切换到“插入”选项卡，点击“图表”组中的“柱形图”下拉按钮，在下拉列表中选择“簇状柱形图”，并将图表放置到C8:F20区域内。</strong>");
                        score.setTotalScore(1.5);
                        score.setWrongInfoTemplet("当前在“销售汇总”工作表中，未在C8:F20单元格区域中插入图表，或插入的图类型不正确");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.7异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点3.5.2

                    try
                    {
                        score = new ScorePoint("3.5.2",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate(ref SpreadsheetDocument doc, ref JObject values)
                                    {
                                        // Finds the chart part placed in that box. If no chart
                                        // sits there, values stays empty for this document.
                                        DocumentFormat.OpenXml.Packaging.ChartPart chartPart = Common.GetChartPartByRowsAndColumns(Common.GetWorksheet(ref doc, "销售汇总"), 3, 8, 6, 20);

                                        if (chartPart != null)
                                        {
                                            // Only the first Chart in the chart space is read.
                                            // Each Values descendant under it is the value source
                                            // of one series.
                                            Chart chart = chartPart.ChartSpace.Elements<Chart>().First();
                                            if (chart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Values>().Any())
                                            {
                                                foreach (DocumentFormat.OpenXml.Drawing.Charts.Values value in chart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Values>())
                                                {
                                                    // Only series whose values come from a formula
                                                    // reference are examined. The first series whose
                                                    // formula names the defined name in one of the two
                                                    // accepted spellings records DataRef.
                                                    if (value.NumberReference.Formula != null)
                                                    {
                                                        //[0]!各类别销售汇总
                                                        //销售汇总!各类别销售汇总
                                                        if (value.NumberReference.Formula.Text == "[0]!各类别销售汇总" || value.NumberReference.Formula.Text == "销售汇总!各类别销售汇总")
                                                        {
                                                            values.Add("DataRef", true);
                                                            // Leaving the loop after the first match means a
                                                            // second matching series cannot repeat the Add of
                                                            // DataRef.
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    },
                                    CheckPrs.CheckMode.Equal));

                        score.setDescription("“销售汇总”工作表中，图表的图例项（数据系列）的值来自名称“各类别销售汇总”");
                        score.setSolution("步骤1：<strong>选中图表，切换到“图表工具|设计”选项卡，点击“数据”组中的“选择数据”按钮。弹出“选择数据源”对话框，单击“添加”按钮；弹出“编辑数据系列”对话框，在“系列值”文本框中输入公式“=销售汇总!各类别销售汇总”，点击“确定”。</strong>步骤2：在“水平（分类）轴标签”文本框中，点击“编辑”按钮，弹出“轴标签”对话框，在“轴标签区域”文本框中输入公式“销售汇总!$B$3:$B$6”，连续两次点击“确定”。");
                        score.setTotalScore(1.5);

                        score.setWrongInfoTemplet("当前“销售汇总”工作表中，图表的图例项的值来自名称设置错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.8异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点3.5.3

                    try
                    {
                        // Same C8:F20 box as the other chart points. The trailing true is a
                        // CheckChartCategoryAxisDataReference option and is passed as it is.
                        score = new ScorePoint("3.5.3", CheckPrs.CheckChartCategoryAxisDataReference(ref user_doc, ref answer_doc, "销售汇总", 3, 8, 6, 20, CheckPrs.CheckMode.Equal,true));
                        score.setDescription("“销售汇总”工作表中，图表的水平（分类）轴标签应为各个销往地区的名称");
                        score.setSolution("步骤1：选中图表，切换到“图表工具|设计”选项卡，点击“数据”组中的“选择数据”按钮。弹出“选择数据源”对话框，单击“添加”按钮；弹出“编辑数据系列”对话框，在“系列值”文本框中输入公式“=销售汇总!各类别销售汇总”，点击“确定”。<strong>步骤2：在“水平（分类）轴标签”文本框中，点击“编辑”按钮，弹出“轴标签”对话框，在“轴标签区域”文本框中输入公式“销售汇总!$B$3:$B$6”</strong>，连续两次点击“确定”。");
                        score.setTotalScore(1.5);

                        score.setWrongInfoTemplet("当前“销售汇总”工作表中，图表水平轴标签设置错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.9异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点3.5.4

                    try
                    {
                        score = new ScorePoint("3.5.4",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate(ref SpreadsheetDocument doc, ref JObject values)
                                    {
                                        // Horizontal and vertical major gridline data are read
                                        // from the same chart box.
                                        JObject js = GetPrs.GetChartHMajorGridLines(ref doc, "销售汇总", 3, 8, 6, 20);
                                        JObject jo = GetPrs.GetChartVMajorGridLines(ref doc, "销售汇总", 3, 8, 6, 20);
                                        // The two results are nested under X and Y, so Equal
                                        // compares each direction with the reference chart on its
                                        // own.
                                        values.Add("X", js);
                                        values.Add("Y", jo);

                                    },
                                    CheckPrs.CheckMode.Equal));

                        score.setDescription("“销售汇总”工作表中，图表应取消网格线");
                        score.setSolution("步骤1：<strong>选中图表，切换到“图表工具|布局”选项卡，点击“坐标轴”组中的“网格线”下拉按钮，在下拉列表中选择“主要横网格线”中的“无”。</strong>用同样的方法，将“主要纵网格线”设置为“无”。再点击“标签”组中的“图例”下拉按钮，在下拉列表中选择“无”，单击“图表标题”下拉按钮，在下拉列表中，选择“无”。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前在“销售汇总”工作表中，图表未取消所有网格线");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.10异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点3.5.5

                    try
                    {
                        // Compares the legend of the chart in C8:F20 with the reference's.
                        score = new ScorePoint("3.5.5", CheckPrs.CheckChartLegend(ref user_doc, ref answer_doc, "销售汇总", 3, 8, 6, 20, CheckPrs.CheckMode.Equal));
                        score.setDescription("“销售汇总”工作表中，图表应取消图例");
                        score.setSolution("步骤1：选中图表，切换到“图表工具|布局”选项卡，点击“坐标轴”组中的“网格线”下拉按钮，在下拉列表中选择“主要横网格线”中的“无”。用同样的方法，将“主要纵网格线”设置为“无”。再点击“标签”组中的“图例”下拉按钮，在下拉列表中选择“无”，<strong>单击“图表标题”下拉按钮，在下拉列表中，选择“无”。</strong>");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“销售汇总”工作表中，图表未取消图例");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.13异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点3.5.6

                    try
                    {
                        score = new ScorePoint("3.5.6",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate(ref SpreadsheetDocument doc, ref JObject values)
                                    {

                                        DocumentFormat.OpenXml.Packaging.ChartPart chartPart = Common.GetChartPartByRowsAndColumns(Common.GetWorksheet(ref doc, "销售汇总"), 3, 8, 6, 20);

                                        if (chartPart != null)
                                        {
                                            // Reads the first PlotArea anywhere in the chart
                                            // space. A chart with no value axis leaves values
                                            // empty for this document.
                                            PlotArea plotArea = chartPart.ChartSpace.Descendants<PlotArea>().First();
                                            if (plotArea.Elements<ValueAxis>().Any())
                                            {
                                                // Only the first value axis in document order is
                                                // read. With a secondary axis, that second axis is
                                                // not graded.
                                                ValueAxis valueAxis = plotArea.Elements<ValueAxis>().First();
                                                if (valueAxis.Scaling != null)
                                                {
                                                    Scaling scaling = valueAxis.Scaling;
                                                    // Orientation is recorded whenever Scaling exists,
                                                    // as its enum text.
                                                    values.Add("orientation", scaling.Orientation.Val.ToString());
                                                    if (scaling.MinAxisValue != null)
                                                        values.Add("minAxisValue", scaling.MinAxisValue.Val.ToString());
                                                    // A missing minimum is written as "0". An axis left
                                                    // on an automatic minimum therefore compares equal
                                                    // to a reference that set 0 explicitly.
                                                    if (scaling.MinAxisValue == null)
                                                        values.Add("minAxisValue", "0");

                                                    if (scaling.MaxAxisValue != null)
                                                        values.Add("maxAxisValue", scaling.MaxAxisValue.Val.ToString());
                                                    // Same substitution for the maximum: an absent value
                                                    // becomes "900000". For example, a candidate with
                                                    // automatic minimum and maximum but a major unit of
                                                    // 300000 records "0", "900000" and "300000" and
                                                    // matches a reference that fixed all three.
                                                    if (scaling.MaxAxisValue == null)
                                                        values.Add("maxAxisValue", "900000");
                                                }
                                                // The major unit gets no default. An automatic unit
                                                // leaves majorUnit out, so it differs from a
                                                // reference that fixed the unit.
                                                if (valueAxis.Elements<MajorUnit>().Count() > 0)
                                                {
                                                    MajorUnit majorUnit = valueAxis.Elements<MajorUnit>().First();
                                                    values.Add("majorUnit", majorUnit.Val.ToString());
                                                }
                                            }
                                        }
                                    },
                                    CheckPrs.CheckMode.Equal));

                        score.setDescription("“销售汇总”工作表中，根据样例设置垂直轴最小值为0，最大值为900000，主要单位为300000");
                        score.setSolution("步骤1：<strong>双击纵坐标轴，弹出“设置坐标轴格式”对话框，将最小值设为固定0.0，最大值为固定900000.0，主要刻度单位为固定300000.0，点击“关闭”。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“销售汇总”工作表中，垂直轴的刻度线设置错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.14异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点3.5.7

                    try
                    {
                        score = new ScorePoint("3.5.7",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate(ref SpreadsheetDocument doc, ref JObject values)
                                    {

                                        DocumentFormat.OpenXml.Packaging.ChartPart chartPart = Common.GetChartPartByRowsAndColumns(Common.GetWorksheet(ref doc, "销售汇总"), 3, 8, 6, 20);

                                        if (chartPart != null)
                                        {
                                            PlotArea plotArea = chartPart.ChartSpace.Descendants<PlotArea>().First();
                                            if (plotArea.Elements<ValueAxis>().Any())
                                            {
                                                // Reads the major tick mark of the first value axis,
                                                // the vertical axis this point grades.
                                                ValueAxis valueAxis = plotArea.Elements<ValueAxis>().First();
                                                if (valueAxis.Elements<MajorTickMark>().Count() > 0)
                                                {
                                                    // The tick mark is recorded as its enum text. If the
                                                    // element is missing, there is no majorTick key,
                                                    // which differs from a reference that has one.
                                                    MajorTickMark majorTick = valueAxis.Elements<MajorTickMark>().First();
                                                    values.Add("majorTick", majorTick.Val.ToString());
                                                }
                                            }
                                        }
                                    },
                                    CheckPrs.CheckMode.Equal));

                        score.setDescription("“销售汇总”工作表中，根据样例设置垂直轴的刻度线应在外侧");
                        score.setSolution("步骤1：<strong>双击纵坐标轴，弹出“设置坐标轴格式”对话框，将最小值设为固定0.0，最大值为固定900000.0，主要刻度单位为固定300000.0，点击“关闭”。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“销售汇总”工作表中，垂直轴的刻度线未设置在外侧");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.14异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点3.5.8

                    try
                    {
                        score = new ScorePoint("3.5.8",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                    delegate(ref SpreadsheetDocument doc, ref JObject values)
                                    {

                                        DocumentFormat.OpenXml.Packaging.ChartPart chartPart = Common.GetChartPartByRowsAndColumns(Common.GetWorksheet(ref doc, "销售汇总"), 3, 8, 6, 20);

                                        if (chartPart != null)
                                        {
                                            PlotArea plotArea = chartPart.ChartSpace.Descendants<PlotArea>().First();
                                            if (plotArea.Elements<ValueAxis>().Any())
                                            {
                                                // Reads the major tick mark of the first category
                                                // axis, the horizontal axis of the column chart. The
                                                // key name majorTick is the same as in 3.5.7, but
                                                // the two points are scored separately.
                                                CategoryAxis categoryAxis = plotArea.Elements<CategoryAxis>().First();
                                                if (categoryAxis.Elements<MajorTickMark>().Count() > 0)
                                                {
                                                    MajorTickMark majorTick = categoryAxis.Elements<MajorTickMark>().First();
                                                    values.Add("majorTick", majorTick.Val.ToString());
                                                }
                                            }
                                        }
                                    },
                                    CheckPrs.CheckMode.Equal));

                        score.setDescription("“销售汇总”工作表中，根据样例设置水平轴的刻度线应在外侧");
                        score.setSolution("步骤1：<strong>双击纵坐标轴，弹出“设置坐标轴格式”对话框，将最小值设为固定0.0，最大值为固定900000.0，主要刻度单位为固定300000.0，点击“关闭”。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“销售汇总”工作表中，水平的刻度线未设置在外侧");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.14异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点3.6.1

                    try
                    {

                        // Both orderings of the comparison are listed, so a rule written as
                        // C$2=$B$8 or as $B$8=C$2 is accepted. The row-anchored C$2 follows each
                        // column's header, while $B$8 stays fixed.
                        List<string> keys = new List<string>() { "C$2=$B$8", "$B$8=C$2" };

                        // Has mode is used with the key list. The four trailing booleans are
                        // CheckCellConditionalFormattingRuleExtralv2 options and are passed as
                        // they are.
                        score = new ScorePoint("3.6.1",
                            CheckPrs.CheckCellConditionalFormattingRuleExtralv2(ref user_doc, ref answer_doc, "销售汇总", "C3:F6", CheckPrs.CheckMode.Has, keys, false, false, false, true));

                        score.setDescription("“销售汇总”工作表中，C3:F6中应设置条件格式");
                        score.setSolution("步骤1：<strong>选中C3:F6数据区域，切换到“开始”选项卡，点击“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“新建规则”。弹出“新建格式规则”对话框，选择“使用公式确定要设置格式的单元格”，在“为符合此公式的值设置格式”编辑栏中输入公式“=$B$8=C$2”，单击“格式”按钮。弹出“设置单元格格式”对话框，切换到“填充”选项卡，选择红色；再切换到“字体”选项卡，将字体颜色修改为“白色，背景1”，连续两次点击“确定”</strong>。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“销售汇总”工作表中，C3:F6设置条件格式错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.15异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.1.1

                    try
                    {
                        // Compares where the named sheet sits in the workbook's sheet order, with
                        // Equal against the reference.
                        score = new ScorePoint("4.1.1", CheckPrs.CheckSheetPosition(ref user_doc, ref answer_doc, "销售情况报告", CheckPrs.CheckMode.Equal));
                        score.setDescription("所有工作表的左侧应存在“销售情况报告”的新工作表");
                        score.setSolution("步骤1：<strong>单击“插入工作表”按钮，双击“sheet1”工作表标签，修改工作表名称为“销售情况报告”，并将其拖拽至所有工作表的左侧。切换到“页面布局”选项卡，点击“页面设置”组中的“纸张方向”下拉按钮，在下拉列表中选择“横向”</strong>。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前未创建“销售情况报告”表或者“销售情况报告”表的位置不在最左侧");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.1.2

                    try
                    {
                        // The only CheckPrs call in Check that takes no CheckMode argument.
                        score = new ScorePoint("4.1.2", CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "销售情况报告"));
                        score.setDescription("“销售情况报告”工作表中，纸张方向应为横向");
                        score.setSolution("步骤1：<strong>单击“插入工作表”按钮，双击“sheet1”工作表标签，修改工作表名称为“销售情况报告”，并将其拖拽至所有工作表的左侧。切换到“页面布局”选项卡，点击“页面设置”组中的“纸张方向”下拉按钮，在下拉列表中选择“横向”</strong>。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“销售情况报告”工作表的纸张方向不是横向。");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.2.1

                    try
                    {
                        score = new ScorePoint("4.2.1",
                       CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                               delegate(ref SpreadsheetDocument doc, ref JObject values)
                               {
                                   // The SmartArt is looked up through the worksheet's drawings
                                   // part. A missing sheet or a sheet without drawings leaves
                                   // values empty.
                                   Worksheet ws = Common.GetWorksheet(ref doc, "销售情况报告");

                                   // The empty string marks that no anchor matched. The layout
                                   // lookup below runs only after a matching anchor has set it.
                                   String relIdTemp = "";
                                   //查找SmartArt图形drawing
                                   if (ws != null && ws.WorksheetPart.DrawingsPart != null)
                                   {
                                       DocumentFormat.OpenXml.Packaging.DrawingsPart drawingsPart = ws.WorksheetPart.DrawingsPart;
                                       if (drawingsPart.WorksheetDrawing != null)
                                       {
                                           foreach (DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor twoCellAnchor in ws.WorksheetPart.DrawingsPart.WorksheetDrawing.Elements<DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor>())
                                           {
                                               // Marker ColumnId and RowId are zero-based in the
                                               // drawing XML. From column 1, row 10 to column 12,
                                               // row 24 is the cell range B11:M25 named in the
                                               // description. int.Parse throws on non-numeric text,
                                               // and the catch below turns that into a message.
                                               int fromMarkerColumn = int.Parse(twoCellAnchor.FromMarker.ColumnId.InnerText.ToString());
                                               int fromMarkerRow = int.Parse(twoCellAnchor.FromMarker.RowId.InnerText.ToString());
                                               int toMarkerColumn = int.Parse(twoCellAnchor.ToMarker.ColumnId.InnerText.ToString());
                                               int toMarkerRow = int.Parse(twoCellAnchor.ToMarker.RowId.InnerText.ToString());

                                               // Only an anchor with exactly these four corners
                                               // counts. A graphic shifted by one cell records
                                               // nothing.
                                               if (fromMarkerColumn == 1 && fromMarkerRow == 10 && toMarkerColumn == 12 && toMarkerRow == 24)
                                               {
                                                   values.Add("smartArtPosition", true);

                                                   DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds relationshipIds =
                                                                     twoCellAnchor.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().First();
                                                   //暂时通过布局部件的ID判断是否是 表格列表类型
                                                   relIdTemp = relationshipIds.LayoutPart.ToString();//布局部件ID
                                                   String dataPartId = relationshipIds.DataPart.ToString();//数据部件ID
                                               }
                                           }
                                       }

                                       // The layout part id found in the anchor's relationship ids
                                       // is resolved through the drawings part, and the part is
                                       // cast to its layout type.
                                       if (relIdTemp != "")
                                       {
                                           //使用布局部件的ID找回布局部件
                                           DocumentFormat.OpenXml.Drawing.Diagrams.LayoutDefinition layoutDefinition =
                                              ((DocumentFormat.OpenXml.Packaging.DiagramLayoutDefinitionPart)drawingsPart.GetPartById(relIdTemp)).LayoutDefinition;
                                           //得到布局定义中第一个分类对象中的type属性
                                           DocumentFormat.OpenXml.Drawing.Diagrams.Category category = layoutDefinition.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.CategoryList>().First().Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Category>().First();
                                           // Type and Priority of the first category in the first
                                           // category list are joined with no separator. Both must
                                           // equal the reference's values for Equal to match.
                                           values.Add("smartArtType", (category.Type).ToString() + (category.Priority).ToString());
                                       }
                                   }
                               },
                               CheckPrs.CheckMode.Equal));
                        score.setDescription("“销售情况报告”工作表中，B11:M25中插入布局为“表格列表”的SmartArt图形");
                        score.setSolution("步骤1：切换到“插入”选项卡，点击“插图”组中的“SmartArt”按钮，弹出“选择SmartArt图形”对话框，选择“列表”下的“表格列表”，点击“确定”。步骤2：参考“报告封面.jpg”图片，将相应的文字输入到SmartArt图形文本框中，并将其置于B11:M25单元格区域中。然后选中整个SmartArt图形，将字体修改为黑体。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“销售情况报告”工作表中，未在B11:M25中插入SmartArt图形，或图形布局设置错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.2.2

                    try
                    {
                        score = new ScorePoint("4.2.2",
                       CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                               delegate(ref SpreadsheetDocument doc, ref JObject values)
                               {
                                   Worksheet ws = Common.GetWorksheet(ref doc, "销售情况报告");

                                   // Same anchor search as in 4.2.1, but this point grades the
                                   // text held in the SmartArt data.
                                   String relIdTemp = "";
                                   //查找SmartArt图形drawing
                                   if (ws != null && ws.WorksheetPart.DrawingsPart != null)
                                   {
                                       DocumentFormat.OpenXml.Packaging.DrawingsPart drawingsPart = ws.WorksheetPart.DrawingsPart;
                                       if (drawingsPart.WorksheetDrawing != null)
                                       {
                                           foreach (DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor twoCellAnchor in ws.WorksheetPart.DrawingsPart.WorksheetDrawing.Elements<DocumentFormat.OpenXml.Drawing.Spreadsheet.TwoCellAnchor>())
                                           {
                                               int fromMarkerColumn = int.Parse(twoCellAnchor.FromMarker.ColumnId.InnerText.ToString());
                                               int fromMarkerRow = int.Parse(twoCellAnchor.FromMarker.RowId.InnerText.ToString());
                                               int toMarkerColumn = int.Parse(twoCellAnchor.ToMarker.ColumnId.InnerText.ToString());
                                               int toMarkerRow = int.Parse(twoCellAnchor.ToMarker.RowId.InnerText.ToString());

                                               if (fromMarkerColumn == 1 && fromMarkerRow == 10 && toMarkerColumn == 12 && toMarkerRow == 24)
                                               {
                                                   DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds relationshipIds =
                                                                     twoCellAnchor.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().First();
                                                   String layoutId = relationshipIds.LayoutPart.ToString();//布局部件ID
                                                   // Here relIdTemp holds the data part id, unlike
                                                   // 4.2.1, where it holds the layout part id.
                                                   relIdTemp = relationshipIds.DataPart.ToString();//数据部件ID
                                               }
                                           }

                                           // Runs only when a matching anchor was found. The id is
                                           // resolved to the SmartArt data part and its
                                           // DataModelRoot.
                                           if (relIdTemp != "")
                                           {
                                               //使用数据部件的ID找回数据部件
                                               DocumentFormat.OpenXml.Drawing.Diagrams.DataModelRoot dataModelRoot =
                                                  ((DocumentFormat.OpenXml.Packaging.DiagramDataPart)drawingsPart.GetPartById(relIdTemp)).DataModelRoot;

                                               // A data model without a point list leaves values
                                               // empty.
                                               if (dataModelRoot.PointList != null)
                                               {
                                                   var pointList = dataModelRoot.PointList.Elements<DocumentFormat.OpenXml.Drawing.Diagrams.Point>();
                                                   // Fewer than two points leaves values empty for this
                                                   // document.
                                                   if (pointList.Count() >= 2)
                                                   {
                                                       foreach (DocumentFormat.OpenXml.Drawing.Diagrams.Point point in pointList)
                                                       {
                                                           // Each non-empty point text becomes a key. The
                                                           // indexer sets rather than adds, so two points with
                                                           // the same text collapse into one key instead of
                                                           // throwing. Equal then compares the set of texts
                                                           // with the reference's.
                                                           if ((point).InnerText != "")
                                                               values[(point).InnerText] = true;
                                                       }
                                                   }
                                               }
                                           }
                                       }
                                   }
                               },
                               CheckPrs.CheckMode.Equal));
                        score.setDescription("“销售情况报告”工作表中，SmartArt图形中应参考样例输入相应内容");
                        score.setSolution("步骤1：切换到“插入”选项卡，点击“插图”组中的“SmartArt”按钮，弹出“选择SmartArt图形”对话框，选择“列表”下的“表格列表”，点击“确定”。步骤2：参考“报告封面.jpg”图片，将相应的文字输入到SmartArt图形文本框中，并将其置于B11:M25单元格区域中。然后选中整个SmartArt图形，将字体修改为黑体。");
                        score.setTotalScore(1);
                        score.setWrongInfoTemplet("当前“销售情况报告”工作表中，SmartArt图形的内容输入错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.3.1

                    try
                    {
                        // The box 2, 11, 13, 25 is B11:M25 in 1-based column and row numbers, the
                        // same area 4.2.1 finds through zero-based markers 1, 10, 12, 24. The text
                        // argument selects the shape whose link is compared.
                        score = new ScorePoint("4.3.1", CheckPrs.CheckSmartArtHyperLink(ref user_doc, ref answer_doc, "销售情况报告", 2, 11, 13, 25, "销售资料", CheckPrs.CheckMode.Equal));
                        score.setDescription("“销售情况报告”工作表中，“销售资料”所在形状应链接到“销售资料”工作表的A2单元格");
                        score.setSolution("步骤1：选中“销售资料”文本框，单击鼠标右键，在下拉列表中选择“超链接”。弹出“插入超链接”对话框，选择“本文档中的位置”，选中“销售资料”工作表，在“请键入单元格引用”文本框中输入“A2”，点击“确定”，用同样的方法为其他SmartArt文本框插入超链接。步骤2：点击“保存”按钮，关闭掉Excel工作簿。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“销售情况报告”表：“销售资料”文本框的超链接设置错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.3.2

                    try
                    {
                        // Same box and sheet as 4.3.1. Across 4.3.1 to 4.3.5 only the shape text
                        // changes, one sheet name each.
                        score = new ScorePoint("4.3.2", CheckPrs.CheckSmartArtHyperLink(ref user_doc, ref answer_doc, "销售情况报告", 2, 11, 13, 25, "销往国家", CheckPrs.CheckMode.Equal));
                        score.setDescription("“销售情况报告”工作表中，“销往国家”所在形状应链接到“销往国家”工作表的A2单元格");
                        score.setSolution("步骤1：选中“销售资料”文本框，单击鼠标右键，在下拉列表中选择“超链接”。弹出“插入超链接”对话框，选择“本文档中的位置”，选中“销售资料”工作表，在“请键入单元格引用”文本框中输入“A2”，点击“确定”，用同样的方法为其他SmartArt文本框插入超链接。步骤2：点击“保存”按钮，关闭掉Excel工作簿。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“销售情况报告”表：“销往国家”文本框的超链接设置错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.3.3

                    try
                    {
                        score = new ScorePoint("4.3.3", CheckPrs.CheckSmartArtHyperLink(ref user_doc, ref answer_doc, "销售情况报告", 2, 11, 13, 25, "产品信息", CheckPrs.CheckMode.Equal));
                        score.setDescription("“销售情况报告”工作表中，“产品信息”所在形状应链接到“产品信息”工作表的A2单元格");
                        score.setSolution("步骤1：选中“销售资料”文本框，单击鼠标右键，在下拉列表中选择“超链接”。弹出“插入超链接”对话框，选择“本文档中的位置”，选中“销售资料”工作表，在“请键入单元格引用”文本框中输入“A2”，点击“确定”，用同样的方法为其他SmartArt文本框插入超链接。步骤2：点击“保存”按钮，关闭掉Excel工作簿。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“销售情况报告”表：“产品信息”文本框的超链接设置错误");
                        // From this point through 4.3.5 the marking mode switches to
                        // ALL_FALSE_PROPERTIES, while 4.3.1 and 4.3.2 use the FIRST_FALSE variant.
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.3.4

                    try
                    {
                        score = new ScorePoint("4.3.4", CheckPrs.CheckSmartArtHyperLink(ref user_doc, ref answer_doc, "销售情况报告", 2, 11, 13, 25, "地区代码", CheckPrs.CheckMode.Equal));
                        score.setDescription("“销售情况报告”工作表中，“地区代码”所在形状应链接到“地区代码”工作表的A2单元格");
                        score.setSolution("步骤1：选中“销售资料”文本框，单击鼠标右键，在下拉列表中选择“超链接”。弹出“插入超链接”对话框，选择“本文档中的位置”，选中“销售资料”工作表，在“请键入单元格引用”文本框中输入“A2”，点击“确定”，用同样的方法为其他SmartArt文本框插入超链接。步骤2：点击“保存”按钮，关闭掉Excel工作簿。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“销售情况报告”表：“地区代码”文本框的超链接设置错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.7异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.3.5

                    try
                    {
                        score = new ScorePoint("4.3.5", CheckPrs.CheckSmartArtHyperLink(ref user_doc, ref answer_doc, "销售情况报告", 2, 11, 13, 25, "销售汇总", CheckPrs.CheckMode.Equal));
                        score.setDescription("“销售情况报告”工作表中，“销售汇总”所在形状应链接到“销售汇总”工作表的A2单元格");
                        score.setSolution("步骤1：选中“销售资料”文本框，单击鼠标右键，在下拉列表中选择“超链接”。弹出“插入超链接”对话框，选择“本文档中的位置”，选中“销售资料”工作表，在“请键入单元格引用”文本框中输入“A2”，点击“确定”，用同样的方法为其他SmartArt文本框插入超链接。步骤2：点击“保存”按钮，关闭掉Excel工作簿。");
                        score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("当前“销售情况报告”表：“销售汇总”文本框的超链接设置错误");
                        score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);

                        data.Add(score.getResult());//得分点正确的情况
                        totalScore += score.getUserScore();//计算用户成绩

                        foreach (String error in score.getWrongInfo())
                        {
                            wrongInfo.Add(error);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.8异常(" + ex.Message + ")");
                    }
                    #endregion

                  

                    //--------------------------------------------------------------------------------
                    //关闭参考答案文档
                    answer_doc.Close();
                    // Closed only after the last point, because every point reads answer_doc
                    // through ref and a closed document cannot be read.
                    answer_doc = null;
                }
              

                //--------------------------------------------------------------------------------
                //关闭用户提交文档
                user_doc.Close();
                // The candidate document is closed on both paths, whether or not the reference
                // opened.
                user_doc = null;
            }
            #endregion

            #region 给返回的JObject赋值
            // data is added only when at least one point produced a result. When grading did not
            // run, callers see no "data" key at all rather than an empty array.
            if (data.HasValues)
            {
                results.Add("data", data);//评分数据结果
            }

            // Open errors from both files are reported under one key, in the order they were
            // collected: candidate first, then reference.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);//评分数据结果
            }
            // Absent when no point reported a message and no block threw.
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // Score and Count are present in every result. When nothing was graded, both are 0.
            results.Add("Score", totalScore);
            // Count is the number of data entries, 35 when every point's block completed, and
            // lower by one for each block that threw.
            results.Add("Count", data.Count());
            // Constant marker added to every result, whatever the outcome.
            results.Add("Style", "Table");
            #endregion

            //--------------------------------------------------------------------------------

            return results;
        }
        #endregion

        #region 设置文档打开错误时的处理
        /// <summary>
        /// Matches the delegate shape CheckCustomProperties takes, but never reads doc. The single
        /// "File" key depends only on openDocErrors at call time. This runs only after both handles
        /// are non-null, so "File" is false only when Common.OpenDoc returned messages and still
        /// supplied a document.
        /// </summary>
        private void CheckFileOpened(ref SpreadsheetDocument doc, ref JObject values)
        {
            if (openDocErrors.Any())
            {
                values.Add("File", false);
            }
            else
            {
                values.Add("File", true);
            }
        }
        #endregion
    }
}
