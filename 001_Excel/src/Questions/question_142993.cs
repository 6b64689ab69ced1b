/*
 * Grades one submitted spreadsheet against a reference answer workbook for a multi-sheet payroll
 * exercise and returns a JSON report. Check opens the user workbook and then the answer workbook.
 * Only when both open does it run 37 score points in a fixed order. Each point builds a ScorePoint
 * from a CheckPrs comparison, or from a lambda that reads both documents through GetPrs and
 * Common, then adds its result, earned score and messages to shared accumulators. Every point sits
 * in its own try/catch, so one failing point does not stop the rest. After closing both documents,
 * Check assembles the report from those accumulators and the open errors.
 */
using System;
using System.Linq;

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using Newtonsoft.Json.Linq;
using System.IO;
using Newtonsoft.Json;

namespace Excel.Questions
{
    /// <summary>
    /// Holds the grading state for one run of Check, and nothing here resets it. Use one instance
    /// per Check call: a second call would append to the same arrays and add keys such as "Score"
    /// to results a second time, which JObject.Add rejects with an exception.
    /// </summary>
    class question_142993
    {
        /// <summary>
        /// Running sum of getUserScore over the points that reach that call. The weights set on the
        /// 37 points add up to 30.0. The sum goes into the report under "Score" even when no point
        /// ran, in which case it is 0.0.
        /// </summary>
        double totalScore = 0.0;
        /// <summary>
        /// The report object that Check returns. Keys are added to it only at the tail of Check,
        /// after both documents have been closed.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Holds one getResult entry per score point, in the order the points run. Its length
        /// becomes "Count" in the report, and the array itself is published as "data".
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Messages from opening the two documents. The CheckFileOpened callback reads this array, so every open
        /// error has to be recorded before checkpoint 1.1 runs.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects messages from failed points, plus one line for each point whose check threw.
        /// That line is the point label followed by the exception message in parentheses.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// This name is handed to Common.OpenDoc along with the user path. user_file and
        /// answer_file hold the same text, so both open calls pass the same expected file name.
        /// </summary>
        const String user_file = "WPS表格.xlsx";
        const String source_file = "WPS表格素材.xlsx";
        const String answer_file = "WPS表格.xlsx";
        /// <summary>
        /// Set through the ref argument of Common.OpenDoc and still null if opening failed, which
        /// is the test Check makes before grading anything. Check closes it and resets it to null
        /// before building the report.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        /// <summary>
        /// Opened only after user_doc is available, and closed and nulled before user_doc is
        /// closed.
        /// </summary>
        private SpreadsheetDocument answer_doc;
        // WPS-4：WPS表格－广州市2021 年物流企业员工档案表

        /**
        * 试题名称：WPS表格

            步骤1：在“员工基础档案”工作表F2单元格 中输入公式“=IF(MOD(MID(E2,17,1),2)=1,'男','女')” ，按Enter键确认输入，拖动F2单元格中右下角的填充柄向下填充到其他单元格中。

        步骤2：在G2单元格中输入公式“=MID(E2,7,4)&'年'&MID(E2,11,2)&'月'&MID(E2,13,2)&'日'” ，按Enter键确认输入，拖动G2单元格右下角 的填充柄向下填充到其他单元格中。

        步骤3：在H2单元格中输入公式“=INT(DAYS360(G2,DATE(2015,9,30))/360)” ，按Enter键确认输入，拖动H2单元格右下角的填充柄向下填充到其他 单元格中。


        步骤4：在M2单元格中输入公式“=IF(K2<1,0,IF(K2<10,K2*20,IF(K2<30,K2*30,K2*50)))” ，按Enter键确认输入，拖动M2单元格右下角的填充柄向下填充到其他单元格中。

        步骤5：在N2单元格中输入公式“=L2+M2” ，按Enter键确认输入，拖动N2单元格右下角的填充柄向下填充到其他单元格中。

        步骤6：选中“员工基础档案”工作表区域A1:N102，单击“开始”选项卡-“样式”组中的“套用表格格式”下拉按钮， 在下拉列表中选择表样 式为“表样式中等深浅2”，在弹出的“套用表格式”对话框中连续单击两次“确定”按钮。

        步骤7：右键单击A列列标，在弹出的快捷菜单中选择“插入”命令。将鼠标光标定位于B1单元格，输入“工号”文本；将鼠标光标定位于A3单元格，输入序列“1,2,3,4……”，下拉填充至A列末尾。

        步骤8：选中“年终奖金”工作表 A4单元格，输入公式“=SUBTOTAL(3,B4)”，向右拖动至H4，再向下拖动至71行。选中全列，向右复制，粘贴合并格式。

        步骤9：在“12月工资表”工作表的E4单元格中输入公式“=VLOOKUP(A4,年终奖金!$A$4:$H$71,5,0)”，按Enter键确认输入，拖动E4单元格右下角的填充柄向下填充到其他单元格中。

            步骤10：在“12月工资表”工作表的L4单元格中输入公式“=VLOOKUP(A4,年终奖金!$A$4:$H$71,7,0)”，按Enter键确认输入，拖动L4单元格右下角的填充柄 向下填充到其他单元格中。

        步骤11：在“12月工资表”工作表的M4单元格中输入公式“=H4-I4-K4-L4”，按Enter键确认输入，拖动M4单元格右下角的填充柄向下填充到其他单元格中。
        “选项”标签页，在“编辑选项”区域下，勾选“单元格拖放功能”复选框，单击“确定”按钮，保存修改的文件。
        选中工资条工作表A1:M200区域，单击“布局” 选项卡-“页面设置”组中的“打印区域”下拉按钮，在下拉列表中选择“设置打印区域”。然后单击“纸张方向”下拉按钮，在下拉列表中选择“横向”。 单击“页边距”下拉按钮，在下拉列表中选择“自定义边距”，弹出“页面设置”对话框，在“页边距”标签页中，勾选居中方式中的“水平”。切换到 “页面”标签，选择“缩放”下的“调整为”单选按钮，设置为“1页宽1页高”，使所有列显示在一页中，单击“确定”按钮，保存修改的文件。

            
        */

        public string Availability()
        {
            // Returns a fixed status text. It reads no fields, so it may be called before or after
            // Check.
            return "available";
        }

        /// <summary>
        /// Opens the user workbook, then the answer workbook, runs every score point against the
        /// pair and returns the report. user_file_path and answer_file_path go straight to
        /// Common.OpenDoc. The report always has "Score" and "Style"; "data", "Count",
        /// "OpenDocErrors" and "WrongInfo" appear only when they have content. Example: if the user
        /// workbook cannot be opened, no point runs, and the report holds any open messages, Score
        /// 0 and Style "Table".
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc returns its problems as a sequence of messages instead of throwing, and sets
            // user_doc through the ref argument. The loop below copies each message into
            // openDocErrors, keeping their order.
            var docErrors = Common.OpenDoc(user_file_path, question_142993.user_file, ref user_doc);
            foreach (var docErr in docErrors)
            {
                openDocErrors.Add(docErr);
            }
            // When user_doc is null, everything inside is skipped, including the attempt to open
            // the answer workbook, and control falls straight through to building the report.
            if (user_doc != null)
            {
                // Reuses docErrors for the answer workbook's messages, which join the same
                // openDocErrors array after the user workbook's messages.
                docErrors = Common.OpenDoc(answer_file_path, question_142993.answer_file, ref answer_doc);
                foreach (var docErr in docErrors)
                {
                    openDocErrors.Add(docErr);
                }
                // If the answer workbook did not open, no point runs, but user_doc is still closed
                // after this block.
                if (answer_doc != null)
                {
                    

                    // Every point below has the same shape. It builds the ScorePoint from a
                    // comparison of both documents, sets the description, solution, weight,
                    // wrong-info template and marking mode, and then reads getResult, getUserScore
                    // and getWrongInfo in that order. The template is set before those reads,
                    // which lets points 3.1 to 3.6 replace it after inspecting getUserData.
                    try
                    {
                        /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                        ScorePoint sp_1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc, CheckFileOpened, CheckPrs.CheckMode.Equal));
                        // The comparison for this point comes from CheckFileOpened. Both documents get "File"
                        // set the same way, because CheckFileOpened looks only at openDocErrors and not at the
                        // document it is given.
                        sp_1_1.setDescription(@"应将“WPS表格素材.xlsx”另存为“WPS表格.xlsx”");
                        sp_1_1.setSolution(@"");
                        // Point 1.1 has the smallest weight of all the points.
                        sp_1_1.setTotalScore(0.3);
                        sp_1_1.setWrongInfoTemplet(@"当前不存在“WPS表格.xlsx”文件");
                        sp_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result is added before the score and messages. An exception thrown
                        // by getUserScore or getWrongInfo would therefore leave this point in
                        // "data" without its score.
                        result.Add(sp_1_1.getResult());
                        totalScore += sp_1_1.getUserScore();
                        foreach (var wrongItem in sp_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception abandons whatever this point had not yet added to result,
                        // totalScore or wrongInfo. The next point still runs against the same open
                        // documents.
                        wrongInfo.Add($"评分点1.1异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // Equal mode compares what CheckSheetPosition reads for the sheet named
                        // 员工基础档案 in the user workbook with what it reads for the same name in the
                        // answer workbook.
                        ScorePoint sp_2_1 = new ScorePoint("2.1", CheckPrs.CheckSheetPosition(ref this.user_doc, ref this.answer_doc, @"员工基础档案", CheckPrs.CheckMode.Equal));
                        sp_2_1.setDescription(@"WPS表格.xlsx中，应在最左侧插入一个表名为“员工基础档案”的空白工作表");
                        sp_2_1.setSolution(@"步骤1：在工作簿底部，鼠标右击“年终奖金”工作表表名，在弹出的快捷菜单中选择“插入”命令，弹出“插入”对话框，默认选中“工作表”，单击“确定”按钮。步骤2：双击新插入的工作表名，对工作表进行重命名，输入“员工基础档案。”步骤3：在该工作表表名处单击鼠标右键，在弹出的快捷菜单中鼠标指向“工作表标签颜色”，在级联菜单中选择“标准色”-“红色”。");
                        // Points 2.1 and 2.2 share one solution text but are scored separately, at
                        // 0.5 each.
                        sp_2_1.setTotalScore(0.5);
                        sp_2_1.setWrongInfoTemplet(@"当前未找到“员工基础档案”或该表的位置未在最左侧");
                        sp_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_2_1.getResult());
                        totalScore += sp_2_1.getUserScore();
                        foreach (var wrongItem in sp_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.3异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // CheckTabColor gets the same sheet name plus the argument 1, and is again
                        // compared in Equal mode against the answer workbook.
                        ScorePoint sp_2_2 = new ScorePoint("2.2", CheckPrs.CheckTabColor(ref this.user_doc, ref this.answer_doc, @"员工基础档案",1,CheckPrs.CheckMode.Equal));
                        sp_2_2.setDescription(@"“员工基础档案”工作表的标签颜色应为标准红色");
                        sp_2_2.setSolution(@"步骤1：在工作簿底部，鼠标右击“年终奖金”工作表表名，在弹出的快捷菜单中选择“插入”命令，弹出“插入”对话框，默认选中“工作表”，单击“确定”按钮。步骤2：双击新插入的工作表名，对工作表进行重命名，输入“员工基础档案。”步骤3：在该工作表表名处单击鼠标右键，在弹出的快捷菜单中鼠标指向“工作表标签颜色”，在级联菜单中选择“标准色”-“红色”。");    
                        sp_2_2.setTotalScore(0.5);
                        sp_2_2.setWrongInfoTemplet(@"当前未找到“员工基础档案”或该表的标签颜色未设置为“标准色”-“红色”");
                        sp_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_2_2.getResult());
                        totalScore += sp_2_2.getUserScore();
                        foreach (var wrongItem in sp_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.2异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // CheckCustomProperties runs the lambda once per document, and each run
                        // fills values for that document. Equal mode then compares the user's
                        // values with the answer's, which is why the lambda reads doc and never
                        // this.user_doc or this.answer_doc directly.
                        ScorePoint sp_3_1 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Reads only C5, with the GetCellValue flag set to true. An empty
                                // result, for example when the sheet is absent, adds nothing, so
                                // values stays empty for that document.
                                JObject res_1 = GetPrs.GetCellValue(ref doc, "员工基础档案", "C5", true);
                                if (res_1.HasValues)
                                {
                                    // Either of the two listed texts counts as a match. Example:
                                    // C5 holding 研发 gives {"cell": true}. C5 holding any other
                                    // text gives {"cell": false}, which fails Equal whenever the
                                    // answer side gives true.
                                    if (res_1["C5"].ToString() == "研发" || res_1["C5"].ToString() == "员工")
                                    {
                                        values.Add("cell", true);
                                    }
                                    else
                                    {
                                        values.Add("cell", false);
                                    }
                                }                                
                            }, CheckPrs.CheckMode.Equal
                        ));
                        sp_3_1.setDescription(@"“员工基础档案”工作表中，自A1单元格开始应显示“员工档案.csv”的内容");
                        sp_3_1.setSolution(@"");    
                        // Point 3.1 weighs 1.0, twice the other 3.x points except 3.9.
                        sp_3_1.setTotalScore(1.0);
                        sp_3_1.setWrongInfoTemplet(@"当前“员工基础档案”工作表中，内容显示错误");
                        sp_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // An empty user side means the lambda found nothing to read in the user
                        // workbook, so the template is switched to the sheet-missing message. The
                        // switch has to come before getResult below to take effect in the result.
                        if (!sp_3_1.getUserData().HasValues)
                        {
                            sp_3_1.setWrongInfoTemplet(@"当前“员工基础档案”不存在");
                        }
                        result.Add(sp_3_1.getResult());
                        totalScore += sp_3_1.getUserScore();
                        foreach (var wrongItem in sp_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点3.1异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // CheckCellText compares the text of A1:A32 between the two workbooks in
                        // Equal mode, passing true as its last argument. This range starts at row
                        // 1 and so includes the header cell, while 3.3 starts column B at row 2.
                        ScorePoint sp_3_2 = new ScorePoint("3.2", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, @"员工基础档案", "A1:A32", CheckPrs.CheckMode.Equal, true));
                        sp_3_2.setDescription(@"“员工基础档案”工作表中，A列应为“工号”");
                        sp_3_2.setSolution(@""); 
                        sp_3_2.setTotalScore(0.5);
                        sp_3_2.setWrongInfoTemplet(@"当前工作表A列显示错误");
                        sp_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Same fallback as in 3.1: when nothing was read from the user side, the
                        // template is replaced before the result is taken.
                        if (!sp_3_2.getUserData().HasValues)
                        {
                            sp_3_2.setWrongInfoTemplet(@"当前“员工基础档案”不存在");
                        }
                        result.Add(sp_3_2.getResult());
                        totalScore += sp_3_2.getUserScore();
                        foreach (var wrongItem in sp_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.3.1异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // B2:B32 leaves out the header row that A1:A32 in point 3.2 includes.
                        ScorePoint sp_3_3 = new ScorePoint("3.3", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, @"员工基础档案", "B2:B32", CheckPrs.CheckMode.Equal, true));
                        sp_3_3.setDescription(@"“员工基础档案”工作表中，B列应为“姓名”");
                        sp_3_3.setSolution(@""); 
                        sp_3_3.setTotalScore(0.5);
                        sp_3_3.setWrongInfoTemplet(@"当前工作表B列显示错误");
                        sp_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!sp_3_3.getUserData().HasValues)
                        {
                            sp_3_3.setWrongInfoTemplet(@"当前“员工基础档案”不存在");
                        }
                        result.Add(sp_3_3.getResult());
                        totalScore += sp_3_3.getUserScore();
                        foreach (var wrongItem in sp_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.3.2异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // Points 3.4, 3.5 and 3.6 run one format test over columns L, M and N,
                        // rows 2 to 20, as three separate points of 0.5 each.
                        ScorePoint sp_3_4 = new ScorePoint("3.4", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // The format codes for L2:L20 come back as key/value pairs. Each
                                // value is tested as text below.
                                JObject res = GetPrs.GetCellsNumberingFormatCode(ref doc, "员工基础档案", new string[] { "L2:L20" });
                                foreach (var p in res)
                                {
                                    // A cell qualifies when its code contains the pattern "_ * #,"
                                    // and contains no "¥". Example: "_ * #,##0.00_ " qualifies,
                                    // while "_ ¥* #,##0.00_ " fails both tests. A cell that fails
                                    // is left out rather than recorded as false, so it shows up as
                                    // a missing key when Equal compares the two sides.
                                    if (p.Value.ToString().Contains("_ * #,") && !p.Value.ToString().Contains("¥"))
                                    {
                                        values.Add($"{p.Key}", true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));
                        sp_3_4.setDescription(@"“员工基础档案”工作表中，L列应为不带货币符号的会计专用格式");
                        sp_3_4.setSolution(@""); 
                        sp_3_4.setTotalScore(0.5);
                        sp_3_4.setWrongInfoTemplet(@"当前工作表L列不为不带货币符号的会计专用格式");
                        sp_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The user side is read back once here, so the two branches below inspect
                        // the same object.
                        JObject sp_3_4_user = sp_3_4.getUserData();
                        if (!sp_3_4_user.HasValues)
                        {
                            // With no qualifying cell, the user side is empty, and the template
                            // names both possible causes: a missing sheet or a column with no
                            // number format.
                            sp_3_4.setWrongInfoTemplet(@"当前“员工基础档案”不存在或L列未设置数字格式");
                        }
                        else
                        {
                            // Otherwise each user value is scanned for "¥", and a match swaps in
                            // the currency-symbol template. The last match seen wins, and every
                            // match sets the same text.
                            foreach (var x in sp_3_4_user)
                            {
                                if (x.Value.ToString().Contains("¥"))
                                {
                                    sp_3_4.setWrongInfoTemplet(@"当前“员工基础档案”工作表中，L列的格式带有货币符号");
                                }
                            }
                        }
                        result.Add(sp_3_4.getResult());
                        totalScore += sp_3_4.getUserScore();
                        foreach (var wrongItem in sp_3_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点2.4.2异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        ScorePoint sp_3_5 = new ScorePoint("3.5", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Same test as in 3.4, applied to M2:M20.
                                JObject res = GetPrs.GetCellsNumberingFormatCode(ref doc, "员工基础档案", new string[] { "M2:M20" });
                                foreach (var p in res)
                                {
                                    if (p.Value.ToString().Contains("_ * #,") && !p.Value.ToString().Contains("¥"))
                                    {
                                        values.Add($"{p.Key}", true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));
                        sp_3_5.setDescription(@"“员工基础档案”工作表中，M列应为不带货币符号的会计专用格式");
                        sp_3_5.setSolution(@""); 
                        sp_3_5.setTotalScore(0.5);
                        sp_3_5.setWrongInfoTemplet(@"当前工作表L列不为不带货币符号的会计专用格式");
                        sp_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Same empty and "¥" handling as in 3.4, with M-column texts for the two
                        // cases.
                        JObject sp_3_5_user = sp_3_5.getUserData();
                        if (!sp_3_5_user.HasValues)
                        {
                            sp_3_5.setWrongInfoTemplet(@"当前“员工基础档案”不存在或M列未设置数字格式");
                        }
                        else
                        {
                            foreach (var x in sp_3_5_user)
                            {
                                if (x.Value.ToString().Contains("¥"))
                                {
                                    sp_3_5.setWrongInfoTemplet(@"当前M列的格式带有货币符号");
                                }
                            }
                        }
                        result.Add(sp_3_5.getResult());
                        totalScore += sp_3_5.getUserScore();
                        foreach (var wrongItem in sp_3_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点3.5异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        ScorePoint sp_3_6 = new ScorePoint("3.6", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Same test again, applied to N2:N20.
                                JObject res = GetPrs.GetCellsNumberingFormatCode(ref doc, "员工基础档案", new string[] { "N2:N20" });
                                foreach (var p in res)
                                {
                                    if (p.Value.ToString().Contains("_ * #,") && !p.Value.ToString().Contains("¥"))
                                    {
                                        values.Add($"{p.Key}", true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));
                        sp_3_6.setDescription(@"“员工基础档案”工作表中，N列应为不带货币符号的会计专用格式");
                        sp_3_6.setSolution(@""); 
                        sp_3_6.setTotalScore(0.5);
                        sp_3_6.setWrongInfoTemplet(@"当前“员工基础档案”工作表中，L列不为不带货币符号的会计专用格式");
                        sp_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Same branching as in 3.4 and 3.5, with N-column texts for the two cases.
                        JObject sp_3_6_user = sp_3_6.getUserData();
                        if (!sp_3_6_user.HasValues)
                        {
                            sp_3_6.setWrongInfoTemplet(@"当前“员工基础档案”不存在或N列未设置数字格式");
                        }
                        else
                        {
                            foreach (var x in sp_3_6_user)
                            {
                                if (x.Value.ToString().Contains("¥"))
                                {
                                    sp_3_6.setWrongInfoTemplet(@"当前N列的格式带有货币符号");
                                }
                            }
                        }
                        result.Add(sp_3_6.getResult());
                        totalScore += sp_3_6.getUserScore();
                        foreach (var wrongItem in sp_3_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点3.6异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // Point 3.7 records which of the first ten rows of 员工基础档案 have a height
                        // other than 13.5. Point 3.8 does the same for the widths of columns L to
                        // N against 8.375.
                        ScorePoint sp_3_7 = new ScorePoint("3.7", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Reads row heights for rows 1 through 10. A row is recorded, as
                                // true under its key, only when its height text differs from
                                // "13.5", so rows left at 13.5 are absent from values.
                                JObject res_1 = GetPrs.GetRowHeight(ref doc, "员工基础档案", 1, 10);
                                GetPrs.GetColumnWidth(ref doc, "员工基础档案", 1, 15, 8.375);
                                foreach (var p in res_1)
                                {
                                    // The comparison is on text. Example: a height read as 20.25
                                    // adds that row's key, and a height read as 13.5 adds nothing.
                                    // A sheet where all ten rows are 13.5 yields an empty object
                                    // for that document.
                                    if (p.Value.ToString() != "13.5")
                                    {
                                        values.Add($"{p.Key}", true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));
                        sp_3_7.setDescription(@"“员工基础档案”工作表中，应适当调整L、M、N三列的行高");
                        sp_3_7.setSolution(@"");
                        sp_3_7.setTotalScore(0.5);
                        sp_3_7.setWrongInfoTemplet(@"当前“员工基础档案”工作表中，未调整L、M、N三列的行高");
                        sp_3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Unlike 3.1 to 3.6, this point sets no separate template when the user
                        // side is empty, so the single template covers every failure.
                        result.Add(sp_3_7.getResult());
                        totalScore += sp_3_7.getUserScore();
                        foreach (var wrongItem in sp_3_7.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点3.7异常({ex.Message})");
                    }

                    try
                    {
                        // Column widths are compared the same way as the row heights in 3.7, but
                        // over columns 12 to 14, which are L, M and N.
                        ScorePoint sp_3_8 = new ScorePoint("3.8", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Columns 12 to 14 are read with 8.375 as the last argument. The
                                // same figure is also the text a width must differ from to be
                                // recorded below.
                                JObject res = GetPrs.GetColumnWidth(ref doc, "员工基础档案", 12, 14, 8.375);
                                foreach (var p in res)
                                {
                                    // Example: a width read as 12.5 adds its key with true, and a
                                    // width read as 8.375 is left out, so an untouched column is
                                    // simply missing from values.
                                    if (p.Value.ToString() != "8.375")
                                    {
                                        values.Add($"{p.Key}", true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));
                        sp_3_8.setDescription(@"“员工基础档案”工作表中，应适当调整L、M、N三列的列宽");
                        sp_3_8.setSolution(@"");
                        sp_3_8.setTotalScore(0.5);
                        sp_3_8.setWrongInfoTemplet(@"当前“员工基础档案”工作表中，未调整L、M、N三列的列宽");
                        sp_3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_3_8.getResult());
                        totalScore += sp_3_8.getUserScore();
                        foreach (var wrongItem in sp_3_8.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点3.7异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // Records the table found on 员工基础档案 and the sheet's auto filter over
                        // A1:N102, under three keys that Equal compares with the answer
                        // workbook's.
                        ScorePoint sp_3_9 = new ScorePoint("3.9", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // A null worksheet skips the table lookup entirely. The AutoFilter
                                // entry further down is still added, so values is never empty.
                                Worksheet user_ws = Common.GetWorksheet(ref doc, "员工基础档案");
                                if (user_ws != null)
                                {
                                    // Only the first table part on the sheet is read. Any further
                                    // tables are not looked at.
                                    var tableDefinitionPart = user_ws.WorksheetPart.TableDefinitionParts.FirstOrDefault();
                                    if (tableDefinitionPart != null && tableDefinitionPart.Table != null)
                                    {
                                        // The table element is taken from its definition part only
                                        // after both the part and its Table were checked for null
                                        // above.
                                        var table = tableDefinitionPart.Table;

                                        // Name and Reference may be null on the SDK object, so
                                        // each key is added only when present. A missing one
                                        // leaves its key out rather than storing null.
                                        if (table.Name != null)
                                            values.Add("tableName", table.Name.ToString());
                                        // The reference is stored as its InnerText, the range text
                                        // such as "A1:N102".
                                        if (table.Reference != null)
                                            values.Add("TableReference", table.Reference.InnerText);
                                    }
                                }
                                // GetTableAutoFilter is always called, whether or not a table was
                                // found, and its whole result is nested under one key.
                                JObject autoFilter = GetPrs.GetTableAutoFilter(ref doc, "员工基础档案", "A1:N102");
                                values.Add("AutoFilter", autoFilter);
                            }, CheckPrs.CheckMode.Equal
                        ));
                        sp_3_9.setDescription(@"“员工基础档案”工作表中，应将数据区域A1:N102转换为包含标题与筛选按钮的表，并删除外部链接，且表名称为“档案”");
                        sp_3_9.setSolution(@"同上");
                        // Point 3.9 weighs 1.0 for the table name, range and filter together.
                        sp_3_9.setTotalScore(1.0);
                        sp_3_9.setWrongInfoTemplet(@"当前“员工基础档案”表中，未将数据区域A1:N102转换为包含标题与筛选按钮的表，或表名称设置错误”");
                        sp_3_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_3_9.getResult());
                        totalScore += sp_3_9.getUserScore();
                        foreach (var wrongItem in sp_3_9.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点3.9异常({ex.Message})");
                    }

                    try
                    {
                        // Points 4.1 to 4.5 check that columns F, G, H, M and N of 员工基础档案, rows 2
                        // to 102, hold formulas whose results match the answer workbook.
                        ScorePoint sp_4_1 = new ScorePoint("4.1.1", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Values and formulas over F2:F102 are read separately. A value is
                                // kept only when the formula lookup has an entry under the same
                                // key.
                                JObject res = GetPrs.GetCellValue(ref doc, "员工基础档案", "F2:F102",true);
                                JObject res_1 = GetPrs.GetCellFormula(ref doc, "员工基础档案", "F2:F102");

                                foreach (var kv in res)
                                {
                                    // Example: if F2 holds a formula that shows 男, it is kept
                                    // under its key with that value. If F2 holds 男 typed as plain
                                    // text, the formula lookup has no entry for it, the cell is
                                    // dropped, and the user side no longer lines up with the
                                    // answer's keys.
                                    if(res_1[kv.Key] != null)
                                    {
                                        values.Add($"{kv.Key}", kv.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));
                        sp_4_1.setDescription(@"“员工基础档案”工作表中，F2:F102区域应使用公式或函数，且单元格值应与参考答案一致");
                        sp_4_1.setSolution(@"步骤1：在F2单元格中输入公式“=IF(MOD(MID(E2,17,1),2)=1,‘男’,‘女’)”，按Enter键确认输入，拖动F2单元格中右下角的填充柄向下填充到其他单元格中。步骤2：在G2单元格中输入公式“=MID(E2,7,4);‘年’MID(E2,11,2)‘月’MID(E2,13,2)‘日’，按Enter键确认输入，拖动G2单元格右下角的填充柄向下填充到其他单元格中。 步骤3：在H2单元格中输入公式“=INT(DAYS360([@出生日期],DATE(2015,9,30))/360)”，按Enter键确认输入，拖动H2单元格右下角的填充柄向下填充到其他单元格中。步骤4：在M2单元格中输入公式“=IF(K2&lt;1,0,IF(K2&lt;10,K2*20,IF(K2&lt;30,K2*30,K2*50)))”，按Enter键确认输入，拖动M2单元格右下角的填充柄向下填充到其他单元格中。步骤5：在N2单元格中输入公式“=L2+M2”，按Enter键确认输入，拖动N2单元格右下角的填充柄向下填充到其他单元格中。");
                        sp_4_1.setTotalScore(1.0);
                        sp_4_1.setWrongInfoTemplet(@"当前“员工基础档案”表F2:F102区域未使用公式，或单元格值与参考答案不一致");
                        sp_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_4_1.getResult());
                        totalScore += sp_4_1.getUserScore();
                        foreach (var wrongItem in sp_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.1异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        ScorePoint sp_4_2 = new ScorePoint("4.2.1", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Same formula-backed value filter as in 4.1, applied to G2:G102.
                                JObject res = GetPrs.GetCellValue(ref doc, "员工基础档案", "G2:G102",true);
                                JObject res_1 = GetPrs.GetCellFormula(ref doc, "员工基础档案", "G2:G102");

                                foreach (var kv in res)
                                {
                                    if (res_1[kv.Key] != null)
                                    {
                                        values.Add($"{kv.Key}", kv.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));
                        sp_4_2.setDescription(@"“员工基础档案”工作表中，G2:G102区域应使用公式或函数，且单元格值应与参考答案一致");
                        sp_4_2.setSolution(@"步骤1：在F2单元格中输入公式“=IF(MOD(MID(E2,17,1),2)=1,‘男’,‘女’)”，按Enter键确认输入，拖动F2单元格中右下角的填充柄向下填充到其他单元格中。步骤2：在G2单元格中输入公式“=MID(E2,7,4);‘年’MID(E2,11,2)‘月’MID(E2,13,2)‘日’，按Enter键确认输入，拖动G2单元格右下角的填充柄向下填充到其他单元格中。 步骤3：在H2单元格中输入公式“=INT(DAYS360([@出生日期],DATE(2015,9,30))/360)”， 按Enter键确认输入，拖动H2单元格右下角的填充柄向下填充到其他单元格中。步骤4：在M2单元格中输入公式“=IF(K2&lt;1,0,IF(K2&lt;10,K2*20,IF(K2&lt;30,K2*30,K2*50)))”，按Enter键确认输入，拖动M2单元格右下角的填充柄向下填充到其他单元格中。步骤5：在N2单元格中输入公式“=L2+M2”，按Enter键确认输入，拖动N2单元格右下角的填充柄向下填充到其他单元格中。 ");
                        sp_4_2.setTotalScore(1.0);
                        sp_4_2.setWrongInfoTemplet(@"当前“员工基础档案”表G2:G102区域未使用公式，或单元格值与参考答案不一致");
                        sp_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_4_2.getResult());
                        totalScore += sp_4_2.getUserScore();
                        foreach (var wrongItem in sp_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.2异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        ScorePoint sp_4_3 = new ScorePoint("4.3.1", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // H2:H102 uses the same filter. A cell holding a literal number
                                // instead of a formula is dropped, even when the number matches
                                // the answer.
                                JObject res = GetPrs.GetCellValue(ref doc, "员工基础档案", "H2:H102",true);
                                JObject res_1 = GetPrs.GetCellFormula(ref doc, "员工基础档案", "H2:H102");

                                foreach (var kv in res)
                                {
                                    if (res_1[kv.Key] != null)
                                    {
                                        values.Add($"{kv.Key}", kv.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));
                        sp_4_3.setDescription(@"“员工基础档案”工作表中，H2:H102区域应使用公式或函数，且单元格值应与参考答案一致");
                        sp_4_3.setSolution(@"步骤1：在F2单元格中输入公式“=IF(MOD(MID(E2,17,1),2)=1,‘男’,‘女’)”，按Enter键确认输入，拖动F2单元格中右下角的填充柄向下填充到其他单元格中。步骤2：在G2单元格中输入公式“=MID(E2,7,4);‘年’MID(E2,11,2)‘月’MID(E2,13,2)‘日’，按Enter键确认输入，拖动G2单元格右下角的填充柄向下填充到其他单元格中。 步骤3：在H2单元格中输入公式“=INT(DAYS360([@出生日期],DATE(2015,9,30))/360)”， 按Enter键确认输入，拖动H2单元格右下角的填充柄向下填充到其他单元格中。步骤4：在M2单元格中输入公式“=IF(K2&lt;1,0,IF(K2&lt;10,K2*20,IF(K2&lt;30,K2*30,K2*50)))”，按Enter键确认输入，拖动M2单元格右下角的填充柄向下填充到其他单元格中。步骤5：在N2单元格中输入公式“=L2+M2”，按Enter键确认输入，拖动N2单元格右下角的填充柄向下填充到其他单元格中。 ");
                        sp_4_3.setTotalScore(1.0);
                        sp_4_3.setWrongInfoTemplet(@"当前“员工基础档案”表H2:H102区域未使用公式，或单元格值与参考答案不一致");
                        sp_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_4_3.getResult());
                        totalScore += sp_4_3.getUserScore();
                        foreach (var wrongItem in sp_4_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.3异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        ScorePoint sp_4_4 = new ScorePoint("4.4.1", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // M2:M102 uses the same filter. A cell appears in values only if
                                // GetCellValue returns it and the formula lookup has an entry for
                                // the same key.
                                JObject res = GetPrs.GetCellValue(ref doc, "员工基础档案", "M2:M102",true);
                                JObject res_1 = GetPrs.GetCellFormula(ref doc, "员工基础档案", "M2:M102");

                                foreach (var kv in res)
                                {
                                    if (res_1[kv.Key] != null)
                                    {
                                        values.Add($"{kv.Key}", kv.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));
                        sp_4_4.setDescription(@"“员工基础档案”工作表中，M2:M102区域应使用公式或函数，且单元格值应与参考答案一致");
                        sp_4_4.setSolution(@"步骤1：在F2单元格中输入公式“=IF(MOD(MID(E2,17,1),2)=1,‘男’,‘女’)”，按Enter键确认输入，拖动F2单元格中右下角的填充柄向下填充到其他单元格中。步骤2：在G2单元格中输入公式“=MID(E2,7,4);‘年’MID(E2,11,2)‘月’MID(E2,13,2)‘日’，按Enter键确认输入，拖动G2单元格右下角的填充柄向下填充到其他单元格中。 步骤3：在H2单元格中输入公式“=INT(DAYS360([@出生日期],DATE(2015,9,30))/360)”， 按Enter键确认输入，拖动H2单元格右下角的填充柄向下填充到其他单元格中。步骤4：在M2单元格中输入公式“=IF(K2&lt;1,0,IF(K2&lt;10,K2*20,IF(K2&lt;30,K2*30,K2*50)))”，按Enter键确认输入，拖动M2单元格右下角的填充柄向下填充到其他单元格中。步骤5：在N2单元格中输入公式“=L2+M2”，按Enter键确认输入，拖动N2单元格右下角的填充柄向下填充到其他单元格中。 ");
                        sp_4_4.setTotalScore(1.0);
                        sp_4_4.setWrongInfoTemplet(@"当前“员工基础档案”表M2:M102区域未使用公式，或单元格值与参考答案不一致");
                        sp_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_4_4.getResult());
                        totalScore += sp_4_4.getUserScore();
                        foreach (var wrongItem in sp_4_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.4异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        ScorePoint sp_4_5 = new ScorePoint("4.5.1", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // N2:N102 is the last of the five formula-backed columns, and it
                                // is filtered the same way.
                                JObject res = GetPrs.GetCellValue(ref doc, "员工基础档案", "N2:N102",true);
                                JObject res_1 = GetPrs.GetCellFormula(ref doc, "员工基础档案", "N2:N102");

                                foreach (var kv in res)
                                {
                                    if (res_1[kv.Key] != null)
                                    {
                                        values.Add($"{kv.Key}", kv.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));
                        sp_4_5.setDescription(@"“员工基础档案”工作表中，N2:N102区域应使用公式或函数，且单元格值应与参考答案一致");
                        sp_4_5.setSolution(@"步骤1：在F2单元格中输入公式“=IF(MOD(MID(E2,17,1),2)=1,‘男’,‘女’)”，按Enter键确认输入，拖动F2单元格中右下角的填充柄向下填充到其他单元格中。步骤2：在G2单元格中输入公式“=MID(E2,7,4);‘年’MID(E2,11,2)‘月’MID(E2,13,2)‘日’，按Enter键确认输入，拖动G2单元格右下角的填充柄向下填充到其他单元格中。 步骤3：在H2单元格中输入公式“=INT(DAYS360([@出生日期],DATE(2015,9,30))/360)”， 按Enter键确认输入，拖动H2单元格右下角的填充柄向下填充到其他单元格中。步骤4：在M2单元格中输入公式“=IF(K2&lt;1,0,IF(K2&lt;10,K2*20,IF(K2&lt;30,K2*30,K2*50)))”，按Enter键确认输入，拖动M2单元格右下角的填充柄向下填充到其他单元格中。步骤5：在N2单元格中输入公式“=L2+M2”，按Enter键确认输入，拖动N2单元格右下角的填充柄向下填充到其他单元格中。 ");
                        sp_4_5.setTotalScore(1.0);
                        sp_4_5.setWrongInfoTemplet(@"当前“员工基础档案”表N2:N102区域未使用公式，或单元格值与参考答案不一致");
                        sp_4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_4_5.getResult());
                        totalScore += sp_4_5.getUserScore();
                        foreach (var wrongItem in sp_4_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点4.5异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // Points 5.1 to 5.4 each compare the text of one column of 年终奖金, rows 4 to
                        // 71, using CheckCellText in Equal mode with true as the last argument.
                        // They share one solution text and weigh 1.0 each.
                        ScorePoint sp_5_1 = new ScorePoint("5.1", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, @"年终奖金", "B4:B71", CheckPrs.CheckMode.Equal, true));
                        sp_5_1.setDescription(@"“年终奖金”工作表中，B4:B71区域单元格值应与参考答案一致");
                        sp_5_1.setSolution(@"步骤1：在“年终奖金”工作表B4单元格中输入公式“=VLOOKUP(A4,档案,2,0)”，按Enter键确认输入，拖动B4单元格右下角的填充柄向下填充到其他单元格中。步骤2：在“年终奖金”工作表C4单元格中输入公式“=VLOOKUP(A4,档案,3,0)”，按Enter键确认输入，拖动C4单元格右下角的填充柄向下填充到其他单元格中。步骤3：在“年终奖金”工作表D4单元格中输入公式“=VLOOKUP(A4,档案,14,0)”，按Enter键确认输入，拖动D4单元格右下角的填充柄向下填充到其他单元格中。步骤4：在“年终奖金”工作表E4单元格中输入公式“=D4*12*0.15”，按Enter键确认输入，拖动E4单元格右下角的填充柄向下填充到其他单元格中。");
                        sp_5_1.setTotalScore(1.0);
                        sp_5_1.setWrongInfoTemplet(@"当前“年终奖金”工作表中，B4:B71区域单元格值与参考答案不一致");
                        sp_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_5_1.getResult());
                        totalScore += sp_5_1.getUserScore();
                        foreach (var wrongItem in sp_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点5.1异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // Same comparison as in 5.1, over C4:C71.
                        ScorePoint sp_5_2 = new ScorePoint("5.2", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, @"年终奖金", "C4:C71", CheckPrs.CheckMode.Equal, true));
                        sp_5_2.setDescription(@"“年终奖金”工作表中，C4:C71区域单元格值应与参考答案一致");
                        sp_5_2.setSolution(@"步骤1：在“年终奖金”工作表B4单元格中输入公式“=VLOOKUP(A4,档案,2,0)”，按Enter键确认输入，拖动B4单元格右下角的填充柄向下填充到其他单元格中。步骤2：在“年终奖金”工作表C4单元格中输入公式“=VLOOKUP(A4,档案,3,0)”，按Enter键确认输入，拖动C4单元格右下角的填充柄向下填充到其他单元格中。步骤3：在“年终奖金”工作表D4单元格中输入公式“=VLOOKUP(A4,档案,14,0)”，按Enter键确认输入，拖动D4单元格右下角的填充柄向下填充到其他单元格中。步骤4：在“年终奖金”工作表E4单元格中输入公式“=D4*12*0.15”，按Enter键确认输入，拖动E4单元格右下角的填充柄向下填充到其他单元格中。");
                        sp_5_2.setTotalScore(1.0);
                        sp_5_2.setWrongInfoTemplet(@"当前“年终奖金”工作表中，C4:C71区域单元格值与参考答案不一致");
                        sp_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_5_2.getResult());
                        totalScore += sp_5_2.getUserScore();
                        foreach (var wrongItem in sp_5_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点5.2异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // Same comparison as in 5.1, over D4:D71.
                        ScorePoint sp_5_3 = new ScorePoint("5.3", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, @"年终奖金", "D4:D71", CheckPrs.CheckMode.Equal, true));
                        sp_5_3.setDescription(@"“年终奖金”工作表中，D4:D71区域单元格值应与参考答案一致");
                        sp_5_3.setSolution(@"步骤1：在“年终奖金”工作表B4单元格中输入公式“=VLOOKUP(A4,档案,2,0)”，按Enter键确认输入，拖动B4单元格右下角的填充柄向下填充到其他单元格中。步骤2：在“年终奖金”工作表C4单元格中输入公式“=VLOOKUP(A4,档案,3,0)”，按Enter键确认输入，拖动C4单元格右下角的填充柄向下填充到其他单元格中。步骤3：在“年终奖金”工作表D4单元格中输入公式“=VLOOKUP(A4,档案,14,0)”，按Enter键确认输入，拖动D4单元格右下角的填充柄向下填充到其他单元格中。步骤4：在“年终奖金”工作表E4单元格中输入公式“=D4*12*0.15”，按Enter键确认输入，拖动E4单元格右下角的填充柄向下填充到其他单元格中。");
                        sp_5_3.setTotalScore(1.0);
                        sp_5_3.setWrongInfoTemplet(@"当前“年终奖金”工作表中，D4:D71区域单元格值与参考答案不一致");
                        sp_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_5_3.getResult());
                        totalScore += sp_5_3.getUserScore();
                        foreach (var wrongItem in sp_5_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点5.3异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // Same comparison as in 5.1, over E4:E71.
                        ScorePoint sp_5_4 = new ScorePoint("5.4", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, @"年终奖金", "E4:E71", CheckPrs.CheckMode.Equal, true));
                        sp_5_4.setDescription(@"“年终奖金”工作表中，E4:E71区域单元格值应与参考答案一致");
                        sp_5_4.setSolution(@"步骤1：在“年终奖金”工作表B4单元格中输入公式“=VLOOKUP(A4,档案,2,0)”，按Enter键确认输入，拖动B4单元格右下角的填充柄向下填充到其他单元格中。步骤2：在“年终奖金”工作表C4单元格中输入公式“=VLOOKUP(A4,档案,3,0)”，按Enter键确认输入，拖动C4单元格右下角的填充柄向下填充到其他单元格中。步骤3：在“年终奖金”工作表D4单元格中输入公式“=VLOOKUP(A4,档案,14,0)”，按Enter键确认输入，拖动D4单元格右下角的填充柄向下填充到其他单元格中。步骤4：在“年终奖金”工作表E4单元格中输入公式“=D4*12*0.15”，按Enter键确认输入，拖动E4单元格右下角的填充柄向下填充到其他单元格中。");
                        sp_5_4.setTotalScore(1.0);
                        sp_5_4.setWrongInfoTemplet(@"当前“年终奖金”工作表中，E4:E71区域单元格值与参考答案不一致");
                        sp_5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_5_4.getResult());
                        totalScore += sp_5_4.getUserScore();
                        foreach (var wrongItem in sp_5_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点5.4异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // Point 6.1 compares the text of F4:F71 on 年终奖金, the same way as the 5.x
                        // points.
                        ScorePoint sp_6_1 = new ScorePoint("6.1.1", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, @"年终奖金", "F4:F71", CheckPrs.CheckMode.Equal, true));
                        sp_6_1.setDescription(@"“年终奖金”工作表中，F4:F71区域单元格值应与参考答案一致");
                        sp_6_1.setSolution(@"步骤1: 在“年终奖金”工作表F4单元格中输入公式“=E4/12”，按Enter键确认输入，拖动E4单元格右下角的填充柄向下填充到其他单元格中。步骤2：在“年终奖金”工作表G4单元格中输入公式“=IF(F4=1500,E4*0.03,IF(F4=4500,E4*0.1-105,IF(F4=9000,E4*0.2-555,IF(F4=35000,E4*0.25-1005,IF(F4=55000,E4*0.3-2755,IF(F4&lt;=80000,E4*0.35-5505,E4*0.45-13505))))))，按Enter键确认输入，拖动G4单元格右下角的填充柄向下填充到其他单元格中。步骤3：在“年终奖金”工作表H4单元格中输入公式“=E4-G4”，按Enter键确认输入，拖动H4单元格右下角的填充柄向下填充到其他单元格中");
                        sp_6_1.setTotalScore(1.0);
                        sp_6_1.setWrongInfoTemplet(@"当前“年终奖金”工作表中，F4:F71区域单元格值与参考答案不一致");
                        sp_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_6_1.getResult());
                        totalScore += sp_6_1.getUserScore();
                        foreach (var wrongItem in sp_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点6.1异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // G4:G71 is compared with CheckCellValue rather than the CheckCellText
                        // used by its neighbours, and no trailing flag is passed.
                        ScorePoint sp_6_2 = new ScorePoint("6.3.1", CheckPrs.CheckCellValue(ref this.user_doc, ref this.answer_doc,  @"年终奖金", "G4:G71", CheckPrs.CheckMode.Equal));
                        sp_6_2.setDescription(@"“年终奖金”工作表中，G4:G71区域单元格值应与参考答案一致");
                        sp_6_2.setSolution(@"步骤1: 在“年终奖金”工作表F4单元格中输入公式“=E4/12”，按Enter键确认输入，拖动E4单元格右下角的填充柄向下填充到其他单元格中。步骤2：在“年终奖金”工作表G4单元格中输入公式“=IF(F4=1500,E4*0.03,IF(F4=4500,E4*0.1-105,IF(F4=9000,E4*0.2-555,IF(F4=35000,E4*0.25-1005,IF(F4=55000,E4*0.3-2755,IF(F4&lt;=80000,E4*0.35-5505,E4*0.45-13505))))))，按Enter键确认输入，拖动G4单元格右下角的填充柄向下填充到其他单元格中。步骤3：在“年终奖金”工作表H4单元格中输入公式“=E4-G4”，按Enter键确认输入，拖动H4单元格右下角的填充柄向下填充到其他单元格中");
                        sp_6_2.setTotalScore(1.0);
                        sp_6_2.setWrongInfoTemplet(@"当前“年终奖金”工作表中，G4:G71区域单元格值与参考答案不一致");
                        sp_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_6_2.getResult());
                        totalScore += sp_6_2.getUserScore();
                        foreach (var wrongItem in sp_6_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点6.2异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // H4:H71 goes back to CheckCellText with the trailing true.
                        ScorePoint sp_6_3 = new ScorePoint("6.4.1", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, @"年终奖金", "H4:H71", CheckPrs.CheckMode.Equal, true));
                        sp_6_3.setDescription(@"“年终奖金”工作表中，H4:H71区域单元格值应与参考答案一致");
                        sp_6_3.setSolution(@"步骤1: 在“年终奖金”工作表F4单元格中输入公式“=E4/12”，按Enter键确认输入，拖动E4单元格右下角的填充柄向下填充到其他单元格中。步骤2：在“年终奖金”工作表G4单元格中输入公式“=IF(F4=1500,E4*0.03,IF(F4=4500,E4*0.1-105,IF(F4=9000,E4*0.2-555,IF(F4=35000,E4*0.25-1005,IF(F4=55000,E4*0.3-2755,IF(F4&lt;=80000,E4*0.35-5505,E4*0.45-13505))))))，按Enter键确认输入，拖动G4单元格右下角的填充柄向下填充到其他单元格中。步骤3：在“年终奖金”工作表H4单元格中输入公式“=E4-G4”，按Enter键确认输入，拖动H4单元格右下角的填充柄向下填充到其他单元格中");
                        sp_6_3.setTotalScore(1.0);
                        sp_6_3.setWrongInfoTemplet(@"当前“年终奖金”工作表中，H4:H71区域单元格值与参考答案不一致");
                        sp_6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_6_3.getResult());
                        totalScore += sp_6_3.getUserScore();
                        foreach (var wrongItem in sp_6_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点6.3异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // Points 7.1 to 7.3 compare three columns of 12月工资表, rows 4 to 71, as text
                        // with the same trailing flag as the 年终奖金 points.
                        ScorePoint sp_7_1 = new ScorePoint("7.1", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, @"12月工资表", "E4:E71", CheckPrs.CheckMode.Equal, true));
                        sp_7_1.setDescription(@"“12月工资表”工作表中，E4:E71区域单元格值应与参考答案一致");
                        sp_7_1.setSolution(@"步骤1：在“12月工资表”工作表E4单元格中输入公式“=VLOOKUP(A4,年终奖金!$A$4:$H$71,5,0)”，按Enter键确认输入，拖动E4单元格右下角的填充柄向下填充到其他单元格中。步骤2：在“12月工资表”工作表L4单元格中输入公式“=VLOOKUP(A4,年终奖金!$A$4:$H$71,7,0)”，按Enter键确认输入，拖动L4单元格右下角的填充柄向下填充到其他单元格中。步骤3：在“12月工资表”工作表M4单元格中输入公式“=H4-I4-K4-L4&rdquo”，按Enter键确认输入，拖动M4单元格右下角的填充柄向下填充到其他单元格中。 ");
                        sp_7_1.setTotalScore(1.0);
                        sp_7_1.setWrongInfoTemplet(@"当前“12月工资表”工作表中，E4:E71区域单元格值与参考答案不一致");
                        sp_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_7_1.getResult());
                        totalScore += sp_7_1.getUserScore();
                        foreach (var wrongItem in sp_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点7.1异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // Same comparison as in 7.1, over L4:L71.
                        ScorePoint sp_7_2 = new ScorePoint("7.2", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, @"12月工资表", "L4:L71", CheckPrs.CheckMode.Equal, true));
                        sp_7_2.setDescription(@"“12月工资表”工作表中，L4:L71区域单元格值应与参考答案一致");
                        sp_7_2.setSolution(@"步骤1：在“12月工资表”工作表E4单元格中输入公式“=VLOOKUP(A4,年终奖金!$A$4:$H$71,5,0)”，按Enter键确认输入，拖动E4单元格右下角的填充柄向下填充到其他单元格中。步骤2：在“12月工资表”工作表L4单元格中输入公式“=VLOOKUP(A4,年终奖金!$A$4:$H$71,7,0)”，按Enter键确认输入，拖动L4单元格右下角的填充柄向下填充到其他单元格中。步骤3：在“12月工资表”工作表M4单元格中输入公式“=H4-I4-K4-L4&rdquo”，按Enter键确认输入，拖动M4单元格右下角的填充柄向下填充到其他单元格中。 ");
                        sp_7_2.setTotalScore(1.0);
                        sp_7_2.setWrongInfoTemplet(@"当前“12月工资表”工作表中，L4:L71区域单元格值与参考答案不一致");
                        sp_7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_7_2.getResult());
                        totalScore += sp_7_2.getUserScore();
                        foreach (var wrongItem in sp_7_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点7.2异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // Same comparison as in 7.1, over M4:M71.
                        ScorePoint sp_7_3 = new ScorePoint("7.3", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, @"12月工资表", "M4:M71", CheckPrs.CheckMode.Equal, true));
                        sp_7_3.setDescription(@"“12月工资表”工作表中，M4:M71区域单元格值应与参考答案一致");
                        sp_7_3.setSolution(@"步骤1：在“12月工资表”工作表E4单元格中输入公式“=VLOOKUP(A4,年终奖金!$A$4:$H$71,5,0)”，按Enter键确认输入，拖动E4单元格右下角的填充柄向下填充到其他单元格中。步骤2：在“12月工资表”工作表L4单元格中输入公式“=VLOOKUP(A4,年终奖金!$A$4:$H$71,7,0)”，按Enter键确认输入，拖动L4单元格右下角的填充柄向下填充到其他单元格中。步骤3：在“12月工资表”工作表M4单元格中输入公式“=H4-I4-K4-L4&rdquo”，按Enter键确认输入，拖动M4单元格右下角的填充柄向下填充到其他单元格中。 ");
                        sp_7_3.setTotalScore(1.0);
                        sp_7_3.setWrongInfoTemplet(@"当前“12月工资表”工作表中，M4:M71区域单元格值与参考答案不一致");
                        sp_7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_7_3.getResult());
                        totalScore += sp_7_3.getUserScore();
                        foreach (var wrongItem in sp_7_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点7.3异常({ex.Message})");
                    }

                    try
                    {
                        // Produces one boolean, "RowTwo", for each document, from how many of
                        // A4:A6 on 工资条 are empty.
                        ScorePoint sp_8_1 = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Reads A4:A6 with the GetCellValue flag set to true. A cell
                                // counts as empty only when its value text is exactly "".
                                JObject cells = GetPrs.GetCellValue(ref doc, "工资条", "A4:A6", true);
                                Console.WriteLine(cells);
                                // num counts the empty cells among the returned entries. A cell
                                // that GetCellValue does not return at all is not counted.
                                int num = 0;
                                foreach(var cell in cells)
                                {
                                    if (cell.Value.ToString() == "")
                                    {
                                        num++;
                                    }
                                }
                                // Exactly one empty cell among the three passes. Example: values
                                // "3", "", "4" give num 1 and true. Three filled cells give 0 and
                                // false, and two empty cells give 2 and false.
                                if(num == 1)
                                {
                                    values.Add("RowTwo", true);
                                }
                                else
                                {
                                    values.Add("RowTwo", false);
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));
                        sp_8_1.setDescription(@"“工资条”工作表中，每张工资条应占用两行 ");
                        sp_8_1.setTotalScore(1.0);
                        sp_8_1.setWrongInfoTemplet(@"当前每张工资条未占用两行");
                        sp_8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_1.getResult());
                        totalScore += sp_8_1.getUserScore();
                        foreach (var wrongItem in sp_8_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点6.1.1异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // Point 8.2 compares the border styles around B2 of 工资条 between the two
                        // workbooks.
                        ScorePoint sp_8_2 = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc,
                            (ref SpreadsheetDocument doc,ref JObject values) =>
                            {
                                // Derives the four border styles around B2 and stores them as one
                                // string, "top|below|left|right", under "B2". Each side of B2
                                // falls back to the facing side of its neighbour: the top to B1's
                                // bottom, the bottom to B3's top, the left to A2's right and the
                                // right to C2's left.
                                Worksheet ws = Common.GetWorksheet(ref doc, "工资条");
                                if(ws != null)
                                {
                                    // top and below start as "" and change only while B2 (or B3,
                                    // for below) is processed. above starts as "none", so B2 falls
                                    // back to "none" when B1 has no bottom border.
                                    String top = "";
                                    String below = "";
                                    String above = "none";
                                    // Relies on B1, B2 and B3 being visited in that order. above
                                    // must be set before B2 reads it, and below must be set from
                                    // B2 before B3 checks it.
                                    foreach (var cellReference in Common.GetCellReferences("B1:B3"))
                                    {
                                        String cell_top = "none";
                                        String cell_bottom = "none";
                                        Cell cell = Common.GetCell(ref ws, cellReference);
                                        // A missing cell, or a cell without a style index, keeps
                                        // both its sides at "none" and changes none of the shared
                                        // strings.
                                        if(cell != null&& cell.StyleIndex != null)
                                        {
                                            // The style index selects a CellFormat by position,
                                            // and that format's BorderId selects a Border by
                                            // position. ElementAt throws for an index past the
                                            // end, and the point's catch handles it.
                                            int styleIndex = int.Parse(cell.StyleIndex.ToString());
                                            Stylesheet styleSheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            int boradIndex = int.Parse(styleSheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex).BorderId.ToString());
                                            // Without a Borders collection in the stylesheet, this
                                            // cell contributes nothing, even though its style
                                            // index was read.
                                            if(styleSheet.Borders!=null)
                                            {
                                                Border border = styleSheet.Borders.Elements<Border>().ElementAt(boradIndex);
                                                // A side with no element, or with no style, stays
                                                // "none". Otherwise the style's text is used, for
                                                // example "thin".
                                                if(border.TopBorder != null && border.TopBorder.Style !=null)
                                                {
                                                    cell_top = border.TopBorder.Style.ToString();
                                                }
                                                if (border.BottomBorder != null && border.BottomBorder.Style != null)
                                                {
                                                    cell_bottom = border.BottomBorder.Style.ToString();
                                                }
                                                // Only B1's bottom is remembered, and only when it
                                                // is set, so a B1 without a bottom border leaves
                                                // above at "none".
                                                if(cell_bottom!="none" && cellReference == "B1")
                                                {
                                                    above = cell_bottom;
                                                }
                                                // B2's own top border wins over B1's bottom. B2's
                                                // bottom is taken as it is, possibly "none", so that
                                                // B3 can still fill it in.
                                                if(cellReference == "B2")
                                                {
                                                    if (cell_top !="none")
                                                    {
                                                        top = cell_top;
                                                    }
                                                    else
                                                    {
                                                        top = above;
                                                    }
                                                    below = cell_bottom;
                                                }
                                                // B3 fills below only when B2 left it at "none". If
                                                // B2 had no style, below is still "", so B3 is
                                                // ignored. Example: B2 with no bottom border and B3
                                                // with a thin top gives below "thin".
                                                if (cellReference == "B3" && below == "none")
                                                {
                                                    below = cell_top;
                                                }
                                            }
                                        }
                                    }
                                    // right and left start as "", and beside starts as "none",
                                    // mirroring top, below and above in the vertical pass.
                                    String right = "";
                                    String left = "";
                                    String beside = "none";
                                    // The same scheme runs across A2, B2 and C2 for the left and
                                    // right sides, with beside playing the part of above. The
                                    // order A2, B2, C2 matters in the same way.
                                    foreach (var cellReference in Common.GetCellReferences("A2:C2"))
                                    {
                                        String cell_left = "none";
                                        String cell_right = "none";
                                        Cell cell = Common.GetCell(ref ws, cellReference);
                                        if (cell != null && cell.StyleIndex != null)
                                        {
                                            int styleIndex = int.Parse(cell.StyleIndex.ToString());
                                            Stylesheet styleSheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            int boradIndex = int.Parse(styleSheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex).BorderId.ToString());
                                            if (styleSheet.Borders != null)
                                            {
                                                Border border = styleSheet.Borders.Elements<Border>().ElementAt(boradIndex);
                                                if (border.LeftBorder != null && border.LeftBorder.Style != null)
                                                {
                                                    cell_left = border.LeftBorder.Style.ToString();
                                                }
                                                if (border.RightBorder != null && border.RightBorder.Style != null)
                                                {
                                                    cell_right = border.RightBorder.Style.ToString();
                                                }
                                                // Only A2's right border is remembered, and only
                                                // when it is set.
                                                if (cell_right != "none" && cellReference == ("A2"))
                                                {
                                                    beside = cell_right;
                                                }
                                                if (cellReference == "B2")
                                                {
                                                    if (cell_left != "none")
                                                    {
                                                        left = cell_left;
                                                    }
                                                    else
                                                    {
                                                        left = beside;
                                                    }
                                                    right = cell_right;
                                                }
                                                // C2's left border fills right only when B2 left it
                                                // at "none". The "" case is skipped, as with B3
                                                // above.
                                                if (cellReference == "C2" && right == "none")
                                                {
                                                    right = cell_left;
                                                }
                                            }
                                        }
                                    }
                                    // Example: B2 with thin top and bottom and no left or right,
                                    // A2 with a thin right and C2 with a thin left give
                                    // "thin|thin|thin|thin". If B2 has no style at all, the string
                                    // is "|||".
                                    values.Add("B2", top+"|"+below+"|"+left+"|"+right);
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp_8_2.setDescription(@"“工资条”工作表中，工资条应内外均加框线");
                        sp_8_2.setSolution(@"见解析 ");
                        sp_8_2.setTotalScore(1.0);
                        sp_8_2.setWrongInfoTemplet(@"当前“工资条”表中,工资条未在内外添加框线");
                        sp_8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_2.getResult());
                        totalScore += sp_8_2.getUserScore();
                        foreach (var wrongItem in sp_8_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点6.1.2异常({ex.Message})");
                    }

                    /**
                总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                */
                    try
                    {
                        // Points 8.3 and 8.4 compare the text of rows 173 and 174, columns A to M,
                        // with the answer sheet. Each weighs 1.5, the largest weight of any point.
                        ScorePoint sp_8_3 = new ScorePoint("8.3", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, @"工资条", "A173:M173", CheckPrs.CheckMode.Equal, true));
                        sp_8_3.setDescription(@"“工资条”工作表中，第1行应为工号、姓名、部门等列标题");
                        sp_8_3.setSolution(@"见解析 ");
                        sp_8_3.setTotalScore(1.5);
                        sp_8_3.setWrongInfoTemplet(@"当前表中的样式和示例图不符或工资条第1行的数据错误");
                        sp_8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_3.getResult());
                        totalScore += sp_8_3.getUserScore();
                        foreach (var wrongItem in sp_8_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点6.1.3异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // Same comparison as in 8.3, one row lower.
                        ScorePoint sp_8_4 = new ScorePoint("8.4", CheckPrs.CheckCellText(ref this.user_doc, ref this.answer_doc, @"工资条", "A174:M174", CheckPrs.CheckMode.Equal, true));
                        sp_8_4.setDescription(@"“工资条”工作表中，第2行应为相应工资奖金及个税金额");
                        sp_8_4.setSolution(@"见解析 ");
                        sp_8_4.setTotalScore(1.5);
                        sp_8_4.setWrongInfoTemplet(@"当前表中的样式和示例图不符或工资条第2行的数据错误");
                        sp_8_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_4.getResult());
                        totalScore += sp_8_4.getUserScore();
                        foreach (var wrongItem in sp_8_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点6.1.3异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // Point 8.5 records each checked row of 工资条 whose height is close to 40.
                        ScorePoint sp_8_5 = new ScorePoint("8.5", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                            // Checks rows 1, 4, 7 and so on up to 97, 33 rows in all, each read
                            // alone through GetRowHeight(row, row). A height within 0.05 of 40
                            // records true under its key, and any other height is left out.
                            for(int row = 1;row<100;row+=3) { foreach (var res in GetPrs.GetRowHeight(ref doc, "工资条", row,row))
                                {
                                    // Example: 39.97 differs from 40 by 0.03 and passes, while
                                    // 40.5 differs by 0.5 and is dropped. double.Parse uses the
                                    // current culture's number format for both the read height and
                                    // "40.0".
                                    if(Math.Abs(double.Parse(res.Value.ToString())-double.Parse("40.0")) <= 0.05)
                                    {
                                        values.Add(res.Key, true);
                                    }
                                }
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));

                        sp_8_5.setDescription(@"“工资条”工作表中，两张工资条之间空一行，且空行行高设为40默认单位");
                        sp_8_5.setSolution(@"见解析 ");
                        sp_8_5.setTotalScore(1.0);
                        sp_8_5.setWrongInfoTemplet(@"当前表中的样式和示例图不符或空白行的行高未设置为40");
                        sp_8_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_5.getResult());
                        totalScore += sp_8_5.getUserScore();
                        foreach (var wrongItem in sp_8_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点6.2.1异常({ex.Message})");
                    }

                    try
                    {
                        // CheckColumnWidth is given columns 1 to 7, IsChanged mode and the values
                        // 8.375 and 40.0. Most other points use Equal mode instead.
                        ScorePoint sp_8_6 = new ScorePoint("8.6", CheckPrs.CheckColumnWidth(ref this.user_doc, ref this.answer_doc, "工资条", 1, 7, CheckPrs.CheckMode.IsChanged,8.375,40.0));
                        sp_8_6.setDescription(@"“工资条”工作表中，自动调整工资条的各列列宽到最合适大小");
                        sp_8_6.setSolution(@"见解析 ");
                        sp_8_6.setTotalScore(0.5);
                        sp_8_6.setWrongInfoTemplet(@"当前表中的样式和示例图不符或未调整各列列宽");
                        sp_8_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_6.getResult());
                        totalScore += sp_8_6.getUserScore();
                        foreach (var wrongItem in sp_8_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点6.3.1异常({ex.Message})");
                    }

                    try
                    {
                        // Point 8.7 records the cells on 工资条 whose font size is 10 or more, over
                        // the rows picked below.
                        ScorePoint sp_8_7 = new ScorePoint("8.7", CheckPrs.CheckCustomProperties(ref this.user_doc, ref this.answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Scans rows 1 to 19 but skips those where row % 3 == 1 (1, 4, 7,
                                // 10, 13, 16, 19), which leaves twelve rows. Each row is read as
                                // the range A{row}:L{row}, for example "A2:L2", and null is passed
                                // as the last argument.
                                for (int row = 1; row < 20; row++)
                                {
                                    if (row % 3 != 1)
                                    {
                                        foreach (var res in GetPrs.GetCellFontSize(ref doc, "工资条", string.Format("A{0}:L{1}", row, row), null))
                                        {
                                            // A size of 10 or more records true under its key. A
                                            // smaller size, for example 9, is left out, so the gap
                                            // shows when the user side is compared with the
                                            // answer's.
                                            if (double.Parse(res.Value.ToString()) >= 10)
                                            {
                                                values.Add(res.Key, true);
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal
                        ));

                        sp_8_7.setDescription(@"“工资条”工作表中，字号不得小于10磅");
                        sp_8_7.setSolution(@"见解析 ");
                        sp_8_7.setTotalScore(0.5);
                        sp_8_7.setWrongInfoTemplet(@"当前“工资条”表中的样式和示例图不符或字号设置小于10磅");
                        sp_8_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_8_7.getResult());
                        totalScore += sp_8_7.getUserScore();
                        foreach (var wrongItem in sp_8_7.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点6.3异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // Points 9.1 to 9.3 check the page setup of 工资条 at 0.4 each.
                        // CheckSheetDirection is the one comparison here that takes no mode
                        // argument.
                        ScorePoint sp_9_1 = new ScorePoint("9.1", CheckPrs.CheckSheetDirection(ref this.user_doc, ref this.answer_doc, "工资条"));
                        sp_9_1.setDescription(@"“工资条”工作表中，纸张方向应为横向");
                        sp_9_1.setSolution(@"步骤1：选中“工资条”工作表A1:M205区域，单击“页面布局”选项卡-“页面设置”组中的“打印区域”下拉按钮，在下拉列表中选择“设置打印区域”。然后单击“页面设置”组中的“纸张方向”下拉按钮，在下拉列表中选择&ldquo;横向。步骤2：单击“页面设置”组中的“页边距”下拉按钮，在下拉列表中选择“自定义边距”，弹出“页面设置”对话框，在“页边距”选项卡中，勾选居中方式中的“水平”。步骤3：切换到“页面”选项卡，选择“缩放”下的“调整为”单选按钮，设置为“1页宽1页高”，使所有列显示在一页中，单击“确定”按钮。步骤4：选择“文件”菜单中的“保存”命令，保存修改的文件。 ");
                        sp_9_1.setTotalScore(0.4);
                        sp_9_1.setWrongInfoTemplet(@"当前“工资条”表中纸张方向设置错误");
                        sp_9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_9_1.getResult());
                        totalScore += sp_9_1.getUserScore();
                        foreach (var wrongItem in sp_9_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点9.1异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // CheckSheetSizeAdjust gets the sheet name, false and Equal mode, and is
                        // compared against the answer workbook like the other points.
                        ScorePoint sp_9_2 = new ScorePoint("9.2", CheckPrs.CheckSheetSizeAdjust(ref this.user_doc, ref this.answer_doc, "工资条",false, CheckPrs.CheckMode.Equal));
                        sp_9_2.setDescription(@"“工资条”工作表中，所有列应只占一个页面宽");
                        sp_9_2.setSolution(@"步骤1：选中“工资条”工作表A1:M205区域，单击“页面布局”选项卡-“页面设置”组中的“打印区域”下拉按钮，在下拉列表中选择“设置打印区域”。然后单击“页面设置”组中的“纸张方向”下拉按钮，在下拉列表中选择&ldquo;横向。步骤2：单击“页面设置”组中的“页边距”下拉按钮，在下拉列表中选择“自定义边距”，弹出“页面设置”对话框，在“页边距”选项卡中，勾选居中方式中的“水平”。步骤3：切换到“页面”选项卡，选择“缩放”下的“调整为”单选按钮，设置为“1页宽1页高”，使所有列显示在一页中，单击“确定”按钮。步骤4：选择“文件”菜单中的“保存”命令，保存修改的文件。 ");
                        sp_9_2.setTotalScore(0.4);
                        sp_9_2.setWrongInfoTemplet(@"当前“工资条”表中纸张大小设置错误");
                        sp_9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_9_2.getResult());
                        totalScore += sp_9_2.getUserScore();
                        foreach (var wrongItem in sp_9_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点9.2异常({ex.Message})");
                    }

                    /**
                    总评分点，states同一index里为并列关系，不同index为或关系，在这种情况下，check-result为一个index满足条件则为true
                    均为PASS时才为PASS，否则显示第一个False的状态的详细信息
                    */
                    try
                    {
                        // CheckSheetPrintOptions gets the sheet name, true, true and Equal mode.
                        ScorePoint sp_9_3 = new ScorePoint("9.3", CheckPrs.CheckSheetPrintOptions(ref this.user_doc, ref this.answer_doc, "工资条",true,true, CheckPrs.CheckMode.Equal));
                        sp_9_3.setDescription(@"“工资条”工作表中，水平居中打印在纸上");
                        sp_9_3.setSolution(@"步骤1：选中“工资条”工作表A1:M205区域，单击“页面布局”选项卡-“页面设置”组中的“打印区域”下拉按钮，在下拉列表中选择“设置打印区域”。然后单击“页面设置”组中的“纸张方向”下拉按钮，在下拉列表中选择&ldquo;横向。步骤2：单击“页面设置”组中的“页边距”下拉按钮，在下拉列表中选择“自定义边距”，弹出“页面设置”对话框，在“页边距”选项卡中，勾选居中方式中的“水平”。步骤3：切换到“页面”选项卡，选择“缩放”下的“调整为”单选按钮，设置为“1页宽1页高”，使所有列显示在一页中，单击“确定”按钮。步骤4：选择“文件”菜单中的“保存”命令，保存修改的文件。 ");
                        sp_9_3.setTotalScore(0.4);
                        sp_9_3.setWrongInfoTemplet(@"当前未勾选页边距选项卡下的居中方式为“水平”");
                        sp_9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp_9_3.getResult());
                        totalScore += sp_9_3.getUserScore();
                        foreach (var wrongItem in sp_9_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongItem);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add($"评分点7.3异常({ex.Message})");
                    }

                    // The answer workbook is closed inside the branch that opened it, after its
                    // last use, and the field is nulled so it no longer refers to a closed
                    // document.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // The user workbook is closed whether or not the answer workbook opened, and after
                // every point has finished with it.
                user_doc.Close();
                user_doc = null;
            }
            // "data" is added only when at least one point got as far as adding its result.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            // Open errors are reported whether or not grading ran, so a failed open still explains
            // an empty report.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // "WrongInfo" is left out entirely when no point failed or threw.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // "Count" is the number of entries in "data", 37 when every point completes, and it is
            // omitted together with "data" when there are none.
            if (result.Count > 0)
            {
                results.Add("Count", result.Count);
            }
            // "Score" is always present, 0.0 when nothing ran. "Style" is a fixed marker added
            // last.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
        /// <summary>
        /// Has the same signature as the lambdas passed to CheckCustomProperties, so it can serve
        /// as point 1.1's callback. Example: with openDocErrors holding one message, each call adds
        /// "File": false; with none, each call adds "File": true.
        /// </summary>
        private void CheckFileOpened(ref SpreadsheetDocument doc,ref JObject values)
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
    }
}
