/*
 * Grades a learner's workbook for one spreadsheet exercise by comparing it with a reference
 * workbook, item by item, and returns a JSON report. Check opens the learner workbook and then the
 * reference workbook through Common.OpenDoc. Only when both handles are non-null does it run 45
 * numbered scoring items, each in its own try/catch so that one throwing item does not stop the
 * rest. Each item builds a ScorePoint either from a CheckPrs comparison or from a collector lambda
 * that reads the Open XML parts directly, sets its texts and weight, then appends its result, adds
 * its user score to a running total and copies its wrong-info lines. These instance fields hold
 * the shared state until the report is assembled after both documents are closed.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Excel.Questions
{
    /// <summary>
    /// Keeps all per-run state in instance fields, so each instance supports one Check call. A
    /// second call would append to the same arrays, then call results.Add with property names that
    /// already exist, and Newtonsoft's JObject.Add throws an ArgumentException for a duplicate
    /// property name.
    /// </summary>
    class question_154687
    {
        /// <summary>
        /// The report object. It is filled only at the end of Check, after every item has run and
        /// both documents have been closed.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one entry per item that reached its result.Add call, in the order the items run.
        /// An item whose check throws adds nothing here, so positions in this array do not map to
        /// fixed item numbers.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Collects the strings yielded by Common.OpenDoc for both open attempts, in the order they
        /// happen. It appears in the report only when it is non-empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects failure text from two sources: each ScorePoint's wrong-info lines, and one line
        /// for each item that threw. That line is the item number inside fixed label text, with
        /// e.Message in parentheses.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// These names are passed to Common.OpenDoc together with each path. The learner workbook
        /// and the reference workbook are both opened under the same name, Excel.xlsx.
        /// </summary>
        const string user_file = "Excel.xlsx";
        const string source_file = "Excel素材.xlsx";
        const string answer_file = "Excel.xlsx";
        /// <summary>
        /// user_doc and answer_doc are assigned by Common.OpenDoc through ref parameters. Check
        /// closes them and resets them to null, reference workbook first, once grading ends.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc = null;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc = null;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc = null;
        /// <summary>
        /// Running sum of getUserScore over the items that reach that call. The weights set below
        /// add up to 30.0 across the 45 items. Because values such as 0.7 and 0.3 have no exact
        /// binary double form, the accumulated Score can differ from a decimal sum in its last
        /// digits.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Returns a fixed status string without reading any state or opening any file.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Order matters here: the learner workbook must open before the reference workbook is
        /// tried, and every scoring item needs both handles. The report is built only after both
        /// handles are closed. If the learner workbook fails to open, the returned object still
        /// carries Score 0 and Style Table, plus OpenDocErrors when OpenDoc produced any messages.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc yields error strings and sets user_doc through ref. The null test that
            // follows, not the presence of messages, decides whether any scoring happens.
            foreach (string openDocError in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(openDocError);
            if (user_doc != null)
            {
                // The reference path is opened only after the learner workbook succeeded. A
                // learner workbook that cannot be opened therefore never triggers an attempt to
                // open the reference file.
                foreach (string openDocError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(openDocError);
                if (answer_doc != null)
                {
                    try
                    {
                        // Every item repeats one sequence. It constructs a ScorePoint from an id
                        // and a comparison, sets the description, weight, wrong-info template and
                        // marking mode, and only then reads getResult, getUserScore and
                        // getWrongInfo. Keep any new setter above those reads. This first item
                        // asks CheckPrs.CheckSheetExist about a sheet named 销售记录 in both
                        // workbooks.
                        ScorePoint sp_2_1 = new ScorePoint("2.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "销售记录"));
                        sp_2_1.setDescription("Excel.xlsx中，应存在“销售记录”工作表");
                        sp_2_1.setTotalScore(0.3);
                        sp_2_1.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        sp_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_2_1.getResult());
                        this.totalScore += sp_2_1.getUserScore();
                        // Each line is appended to the shared array, so the final WrongInfo list
                        // keeps the items in run order, each item's lines grouped together.
                        foreach (string wrongDescription in sp_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        // When a call throws, the item's remaining steps are skipped. A throw
                        // inside the check or the constructor therefore leaves no result entry and
                        // no score for this item, only this single message built from e.Message.
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Collector for item 2.2. For the document it is handed, it reads 销售记录!B3
                        // through GetPrs.GetCellValue with the flag true and copies every returned
                        // key/value pair into values unchanged. The document and the values object
                        // both arrive by ref, matching the delegate shape CheckCustomProperties
                        // takes. The values are compared under CheckMode.Equal.
                        ScorePoint sp_2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            foreach (KeyValuePair<string, JToken> v in GetPrs.GetCellValue(ref doc, "销售记录", "B3", true))
                                values.Add(v.Key, v.Value);
                        }, CheckPrs.CheckMode.Equal));
                        sp_2_2.setDescription("“销售记录”工作表B3单元格处开始的数据来源为“数据源.txt”中的数据");
                        sp_2_2.setTotalScore(0.7);
                        sp_2_2.setWrongInfoTemplet("当前插入数据未从B3单元格开始");
                        JObject userData = sp_2_2.getUserData();
                        // Chooses the message from the user data in three cases. No entries at all
                        // gives the no-new-sheet text. Entries without a 数据源 key give the
                        // wrong-data-source text. Otherwise the B3-start template set just above
                        // is kept.
                        if (userData.HasValues == false)
                        {
                            sp_2_2.setWrongInfoTemplet("当前用户未创建新工作表");
                        }
                        else if (userData["数据源"] == null)
                        {
                            sp_2_2.setWrongInfoTemplet("当前用户设置数据源错误");
                        }
                        sp_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_2_2.getResult());
                        this.totalScore += sp_2_2.getUserScore();
                        foreach (string wrongDescription in sp_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the text of 销售记录!A3 in the two workbooks under CheckMode.Equal.
                        // Every CheckCellText call in this method passes true as its last
                        // argument.
                        ScorePoint sp_3_1 = new ScorePoint("3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售记录", "A3",
                            CheckPrs.CheckMode.Equal, true));
                        sp_3_1.setDescription("“销售记录”工作表的A3单元格内容应为“序号”");
                        // The same five-step solution text is set on each item from 3.1 to 3.8.
                        // Items 4.1 onward mostly set a short back-reference string instead; 8.3
                        // to 8.5 set an empty one, and 2.1 and 2.2 set none.
                        sp_3_1.setSolution("步骤1:在“销售记录”工作表的A3单元格中输入文字“序号”，然后先选中A列，右键“设置单元格格式”，在弹出的对话框中设置“数字”类型为“文本”。步骤2:接下来在A4单元格输入数字001,然后选中A4单元格，鼠标放到单元格右下角的正方形黑点，按住鼠标左键往下拖动填充柄至A891单元格。步骤3:选中B列，右键设置“单元格格式”，在数字选项卡中点击“日期”，然后在右边的类型中选择“3/14”。步骤4:在E3和F3单元格中，分别输入文字“价格”和“金额”，选中A3到F3单元格区域，右键“设置单元格格式” -“边框”，在边框中加上上框线和下框线后点击“确定”按钮。选中A891到F891单元格后用前面讲的方法添加上下框线。步骤5:在“视图”菜单中的“显示”组中，将“网格线”右边框中的勾去掉。");
                        sp_3_1.setTotalScore(0.5);
                        sp_3_1.setWrongInfoTemplet("当前“销售记录”工作表中A3单元格未输入“序号”");
                        // An empty user-data object is treated as the sheet being absent. The
                        // message is swapped before the marking mode and result are read.
                        if (sp_3_1.getUserData().HasValues == false)
                        {
                            sp_3_1.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        sp_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_3_1.getResult());
                        this.totalScore += sp_3_1.getUserScore();
                        foreach (string wrongDescription in sp_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Format codes accepted for the sequence cells in column A. An exception
                        // here is recorded like the other items, and the later items still run.
                        JObject formatCodes = new JObject();
                        // JObject.Add throws on a repeated property name, so each format code can
                        // appear only once here. Both pairs are passed together to
                        // CheckCellTextAndFormatCode.
                        formatCodes.Add("000", "1");
                        formatCodes.Add("文本", "001");

                        // This item uses CheckMode.Has rather than Equal, and reads only cells
                        // A4:A15 from each workbook's 销售记录 sheet.
                        ScorePoint sp_3_2 = new ScorePoint("3.2", CheckPrs.CheckCellTextAndFormatCode(ref user_doc, ref answer_doc,
                            "销售记录", "A4:A15", formatCodes, CheckPrs.CheckMode.Has));
                        sp_3_2.setDescription("“销售记录”工作表中，A4:A891区域单元格应为“001，002，003...”格式的序号");
                        sp_3_2.setSolution("步骤1:在“销售记录”工作表的A3单元格中输入文字“序号”，然后先选中A列，右键“设置单元格格式”，在弹出的对话框中设置“数字”类型为“文本”。步骤2:接下来在A4单元格输入数字001,然后选中A4单元格，鼠标放到单元格右下角的正方形黑点，按住鼠标左键往下拖动填充柄至A891单元格。步骤3:选中B列，右键设置“单元格格式”，在数字选项卡中点击“日期”，然后在右边的类型中选择“3/14”。步骤4:在E3和F3单元格中，分别输入文字“价格”和“金额”，选中A3到F3单元格区域，右键“设置单元格格式” -“边框”，在边框中加上上框线和下框线后点击“确定”按钮。选中A891到F891单元格后用前面讲的方法添加上下框线。步骤5:在“视图”菜单中的“显示”组中，将“网格线”右边框中的勾去掉。");
                        sp_3_2.setTotalScore(0.7);
                        sp_3_2.setWrongInfoTemplet("当前工作表中，A4:A891区域序号格式设置错误");
                        sp_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_3_2.getResult());
                        this.totalScore += sp_3_2.getUserScore();
                        foreach (string wrongDescription in sp_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // The two null arguments are cast to List<string> and string. The casts
                        // fix the arguments' static types, which selects the
                        // CheckCellNumberingFormatCode overload at compile time. Only B4:B15 is
                        // compared, under CheckMode.Equal.
                        ScorePoint sp_3_3 = new ScorePoint("3.3", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc,
                            "销售记录", "B4:B15",
                            CheckPrs.CheckMode.Equal, (List<string>)null, (string)null));
                        sp_3_3.setDescription("“销售记录”工作表中，B4:B891区域单元格日期格式应为“3/14”");
                        sp_3_3.setSolution("步骤1:在“销售记录”工作表的A3单元格中输入文字“序号”，然后先选中A列，右键“设置单元格格式”，在弹出的对话框中设置“数字”类型为“文本”。步骤2:接下来在A4单元格输入数字001,然后选中A4单元格，鼠标放到单元格右下角的正方形黑点，按住鼠标左键往下拖动填充柄至A891单元格。步骤3:选中B列，右键设置“单元格格式”，在数字选项卡中点击“日期”，然后在右边的类型中选择“3/14”。步骤4:在E3和F3单元格中，分别输入文字“价格”和“金额”，选中A3到F3单元格区域，右键“设置单元格格式” -“边框”，在边框中加上上框线和下框线后点击“确定”按钮。选中A891到F891单元格后用前面讲的方法添加上下框线。步骤5:在“视图”菜单中的“显示”组中，将“网格线”右边框中的勾去掉。");
                        sp_3_3.setTotalScore(0.8);
                        sp_3_3.setWrongInfoTemplet("当前工作表自B4单元格起，单元格格式设置错误");
                        sp_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Here the marking mode is set before the emptiness test, but both still
                        // come before getResult. An empty user-data object again switches the
                        // message to the sheet-missing text.
                        if (sp_3_3.getUserData().HasValues == false)
                        {
                            sp_3_3.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        this.result.Add(sp_3_3.getResult());
                        this.totalScore += sp_3_3.getUserScore();
                        foreach (string wrongDescription in sp_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Reads 销售记录!E3 from both workbooks and compares the texts with
                        // CheckMode.Equal.
                        ScorePoint sp_3_4 = new ScorePoint("3.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售记录", "E3",
                            CheckPrs.CheckMode.Equal, true));
                        sp_3_4.setDescription("“销售记录”工作表的E3单元格内容应为“价格”");
                        sp_3_4.setSolution("步骤1:在“销售记录”工作表的A3单元格中输入文字“序号”，然后先选中A列，右键“设置单元格格式”，在弹出的对话框中设置“数字”类型为“文本”。步骤2:接下来在A4单元格输入数字001,然后选中A4单元格，鼠标放到单元格右下角的正方形黑点，按住鼠标左键往下拖动填充柄至A891单元格。步骤3:选中B列，右键设置“单元格格式”，在数字选项卡中点击“日期”，然后在右边的类型中选择“3/14”。步骤4:在E3和F3单元格中，分别输入文字“价格”和“金额”，选中A3到F3单元格区域，右键“设置单元格格式” -“边框”，在边框中加上上框线和下框线后点击“确定”按钮。选中A891到F891单元格后用前面讲的方法添加上下框线。步骤5:在“视图”菜单中的“显示”组中，将“网格线”右边框中的勾去掉。");
                        sp_3_4.setTotalScore(0.5);
                        sp_3_4.setWrongInfoTemplet("当前工作表中E3单元格设置错误");
                        sp_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject userData = sp_3_4.getUserData();
                        if (userData.HasValues == false)
                        {
                            sp_3_4.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        else
                        {
                            // The message embeds the learner's current E3 text; for example, a
                            // learner E3 of 单价 ends the message with 当前为单价. If the key is absent,
                            // the Newtonsoft indexer returns null and ToString throws, which sends
                            // this item to its catch without a result entry.
                            sp_3_4.setWrongInfoTemplet("当前工作表中E3单元格设置错误,当前为" + userData["E3"].ToString());
                        }
                        this.result.Add(sp_3_4.getResult());
                        this.totalScore += sp_3_4.getUserScore();
                        foreach (string wrongDescription in sp_3_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Reads 销售记录!F3 from both workbooks and compares the texts with
                        // CheckMode.Equal.
                        ScorePoint sp_3_5 = new ScorePoint("3.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售记录", "F3",
                            CheckPrs.CheckMode.Equal, true));
                        sp_3_5.setDescription("“销售记录”工作表的F3单元格内容应为“金额”");
                        sp_3_5.setSolution("步骤1:在“销售记录”工作表的A3单元格中输入文字“序号”，然后先选中A列，右键“设置单元格格式”，在弹出的对话框中设置“数字”类型为“文本”。步骤2:接下来在A4单元格输入数字001,然后选中A4单元格，鼠标放到单元格右下角的正方形黑点，按住鼠标左键往下拖动填充柄至A891单元格。步骤3:选中B列，右键设置“单元格格式”，在数字选项卡中点击“日期”，然后在右边的类型中选择“3/14”。步骤4:在E3和F3单元格中，分别输入文字“价格”和“金额”，选中A3到F3单元格区域，右键“设置单元格格式” -“边框”，在边框中加上上框线和下框线后点击“确定”按钮。选中A891到F891单元格后用前面讲的方法添加上下框线。步骤5:在“视图”菜单中的“显示”组中，将“网格线”右边框中的勾去掉。");
                        sp_3_5.setTotalScore(0.5);
                        sp_3_5.setWrongInfoTemplet("“销售记录”工作表不存在或该表自F4单元格设置错误，题目要求设置“金额”");
                        JObject userData = sp_3_5.getUserData();
                        if (userData.HasValues == false)
                        {
                            sp_3_5.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        else
                        {
                            // Whenever any user data exists, this branch replaces the combined
                            // template set above with one that embeds the learner's F3 text. As
                            // with E3, a missing F3 key makes ToString throw and the item ends in
                            // its catch.
                            sp_3_5.setWrongInfoTemplet("当前工作表中F4单元格设置错误,当前为" + userData["F3"].ToString());
                        }
                        sp_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_3_5.getResult());
                        this.totalScore += sp_3_5.getUserScore();
                        foreach (string wrongDescription in sp_3_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the border style of each cell in A3:F3 between the workbooks
                        // with CheckMode.Equal. The final argument is false here, as it is for the
                        // row-891 border item below.
                        ScorePoint sp_3_6 = new ScorePoint("3.6", CheckPrs.CheckCellBorderStyle(ref user_doc, ref answer_doc, "销售记录", "A3:F3",
                            CheckPrs.CheckMode.Equal, false));
                        sp_3_6.setDescription("“销售记录”工作表中，A3:F3区域应添加上下框线");
                        sp_3_6.setSolution("步骤1:在“销售记录”工作表的A3单元格中输入文字“序号”，然后先选中A列，右键“设置单元格格式”，在弹出的对话框中设置“数字”类型为“文本”。步骤2:接下来在A4单元格输入数字001,然后选中A4单元格，鼠标放到单元格右下角的正方形黑点，按住鼠标左键往下拖动填充柄至A891单元格。步骤3:选中B列，右键设置“单元格格式”，在数字选项卡中点击“日期”，然后在右边的类型中选择“3/14”。步骤4:在E3和F3单元格中，分别输入文字“价格”和“金额”，选中A3到F3单元格区域，右键“设置单元格格式” -“边框”，在边框中加上上框线和下框线后点击“确定”按钮。选中A891到F891单元格后用前面讲的方法添加上下框线。步骤5:在“视图”菜单中的“显示”组中，将“网格线”右边框中的勾去掉。");
                        sp_3_6.setTotalScore(0.7);
                        sp_3_6.setWrongInfoTemplet("当前工作表A3：F3单元格区域未设置上下边框线");
                        sp_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (sp_3_6.getUserData().HasValues == false)
                        {
                            sp_3_6.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        this.result.Add(sp_3_6.getResult());
                        this.totalScore += sp_3_6.getUserScore();
                        foreach (string wrongDescription in sp_3_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the border style of the six cells A891 to F891 with
                        // CheckMode.Equal.
                        ScorePoint sp_3_7 = new ScorePoint("3.7", CheckPrs.CheckCellBorderStyle(ref user_doc, ref answer_doc, "销售记录", "A891:F891",
                            CheckPrs.CheckMode.Equal, false));
                        sp_3_7.setDescription("“销售记录”工作表中，A891:F891区域应添加下框线");
                        sp_3_7.setSolution("步骤1:在“销售记录”工作表的A3单元格中输入文字“序号”，然后先选中A列，右键“设置单元格格式”，在弹出的对话框中设置“数字”类型为“文本”。步骤2:接下来在A4单元格输入数字001,然后选中A4单元格，鼠标放到单元格右下角的正方形黑点，按住鼠标左键往下拖动填充柄至A891单元格。步骤3:选中B列，右键设置“单元格格式”，在数字选项卡中点击“日期”，然后在右边的类型中选择“3/14”。步骤4:在E3和F3单元格中，分别输入文字“价格”和“金额”，选中A3到F3单元格区域，右键“设置单元格格式” -“边框”，在边框中加上上框线和下框线后点击“确定”按钮。选中A891到F891单元格后用前面讲的方法添加上下框线。步骤5:在“视图”菜单中的“显示”组中，将“网格线”右边框中的勾去掉。");
                        sp_3_7.setTotalScore(0.7);
                        sp_3_7.setWrongInfoTemplet("当前工作表A891:F891单元格区域未设置下边框线");
                        sp_3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (sp_3_7.getUserData().HasValues == false)
                        {
                            sp_3_7.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        this.result.Add(sp_3_7.getResult());
                        this.totalScore += sp_3_7.getUserScore();
                        foreach (string wrongDescription in sp_3_7.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.7异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the sheet view properties of 销售记录 between the two workbooks
                        // with CheckMode.Equal. No cell range is involved.
                        ScorePoint sp_3_8 = new ScorePoint("3.8", CheckPrs.CheckSheetViewProperties(ref user_doc, ref answer_doc, "销售记录",
                            CheckPrs.CheckMode.Equal));
                        sp_3_8.setDescription("“销售记录”工作表中，应设置不显示“网格线”");
                        sp_3_8.setSolution("步骤1:在“销售记录”工作表的A3单元格中输入文字“序号”，然后先选中A列，右键“设置单元格格式”，在弹出的对话框中设置“数字”类型为“文本”。步骤2:接下来在A4单元格输入数字001,然后选中A4单元格，鼠标放到单元格右下角的正方形黑点，按住鼠标左键往下拖动填充柄至A891单元格。步骤3:选中B列，右键设置“单元格格式”，在数字选项卡中点击“日期”，然后在右边的类型中选择“3/14”。步骤4:在E3和F3单元格中，分别输入文字“价格”和“金额”，选中A3到F3单元格区域，右键“设置单元格格式” -“边框”，在边框中加上上框线和下框线后点击“确定”按钮。选中A891到F891单元格后用前面讲的方法添加上下框线。步骤5:在“视图”菜单中的“显示”组中，将“网格线”右边框中的勾去掉。");
                        sp_3_8.setTotalScore(0.7);
                        sp_3_8.setWrongInfoTemplet("当前工作表网格线未设置为无");
                        sp_3_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (sp_3_8.getUserData().HasValues == false)
                        {
                            sp_3_8.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        this.result.Add(sp_3_8.getResult());
                        this.totalScore += sp_3_8.getUserScore();
                        foreach (string wrongDescription in sp_3_8.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.8异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the title text in 销售记录!A1 with CheckMode.Equal.
                        ScorePoint sp_4_1 = new ScorePoint("4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售记录", "A1",
                            CheckPrs.CheckMode.Equal, true));
                        sp_4_1.setDescription("“销售记录”工作表的A1单元格内容应为“2012年销售数据”");
                        sp_4_1.setSolution("同上");
                        sp_4_1.setTotalScore(0.7);
                        sp_4_1.setWrongInfoTemplet("当前表A1单元格内容不是“2012年销售数据”");
                        sp_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject userData = sp_4_1.getUserData();
                        if (userData.HasValues == false)
                        {
                            sp_4_1.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        else
                        {
                            // The message embeds the learner's current A1 text, read through the
                            // indexer. A missing A1 key throws on ToString, and the catch below
                            // records the item instead.
                            sp_4_1.setWrongInfoTemplet("当前工作表中A1单元格设置错误,当前为" + userData["A1"].ToString());
                        }
                        this.result.Add(sp_4_1.getResult());
                        this.totalScore += sp_4_1.getUserScore();
                        foreach (string wrongDescription in sp_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Collector for item 4.2. It reads the horizontal alignment of each cell
                        // A1 to F1 on 销售记录 and stores it under the cell reference. If the sheet is
                        // missing, nothing is added, so the user data for this item is empty and
                        // the sheet-missing message is used.
                        ScorePoint sp_4_2 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet workSheet = Common.GetWorksheet(ref doc, "销售记录");
                            if (workSheet != null)
                            {
                                foreach (string cellReference in Common.GetCellReferences("A1:F1"))
                                {
                                    // The empty string stands for a cell that is absent, has no
                                    // style, or has no horizontal alignment. Every reference from
                                    // A1 to F1 therefore gets an entry whenever the sheet exists.
                                    string hAlignment = "";
                                    Cell cell = Common.GetCell(ref workSheet, cellReference);
                                    if (cell != null && cell.StyleIndex != null)
                                    {
                                        // The StyleIndex attribute text is parsed into an int and
                                        // used as a zero-based position in the stylesheet's
                                        // CellFormats list. For example, StyleIndex 5 selects the
                                        // sixth CellFormat. A position at or past the end of the
                                        // list makes ElementAt throw ArgumentOutOfRangeException.
                                        int styleIndex = Int32.Parse(cell.StyleIndex.ToString());
                                        CellFormat cellFormat = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex);
                                        // Alignment and its Horizontal attribute are both optional
                                        // in a CellFormat, so each is tested before it is read. A
                                        // missing one leaves the empty default in place.
                                        if (cellFormat != null && cellFormat.Alignment != null && cellFormat.Alignment.Horizontal != null)
                                        {
                                            hAlignment = cellFormat.Alignment.Horizontal.ToString();
                                        }
                                    }
                                    // Keying by cell reference lets the entries from the two
                                    // workbooks be matched one cell at a time.
                                    values.Add(cellReference, hAlignment);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_4_2.setDescription("“销售记录”工作表中，应为A1:F1区域设置“跨列居中”");
                        sp_4_2.setSolution("同上");
                        sp_4_2.setTotalScore(0.7);
                        sp_4_2.setWrongInfoTemplet("当前工作表A1:F1区域未居中显示在A1:F1区域上");
                        sp_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (sp_4_2.getUserData().HasValues == false)
                        {
                            sp_4_2.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        this.result.Add(sp_4_2.getResult());
                        this.totalScore += sp_4_2.getUserScore();
                        foreach (string wrongDescription in sp_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the font name of the cell style called 标题 on 销售记录, selected
                        // through Titlestyle.Font_fontName, between the two workbooks.
                        ScorePoint sp_4_3 = new ScorePoint("4.3", CheckPrs.CheckSheetTitleStyleValue(ref user_doc, ref answer_doc, "销售记录", "标题",
                            Titlestyle.Font_fontName));
                        sp_4_3.setDescription("“销售记录”工作表中，“标题”单元格样式的字体应为“微软雅黑”");
                        sp_4_3.setSolution("同上");
                        sp_4_3.setTotalScore(0.7);
                        sp_4_3.setWrongInfoTemplet("当前工作表“标题”单元格样式的字体未设置为微软雅黑");
                        sp_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (sp_4_3.getUserData().HasValues == false)
                        {
                            sp_4_3.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        this.result.Add(sp_4_3.getResult());
                        this.totalScore += sp_4_3.getUserScore();
                        foreach (string wrongDescription in sp_4_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the name of the cell style applied to 销售记录!A1 with
                        // CheckMode.Equal.
                        ScorePoint sp_4_4 = new ScorePoint("4.4", CheckPrs.CheckCellStyleName(ref user_doc, ref answer_doc, "销售记录", "A1",
                            CheckPrs.CheckMode.Equal));
                        sp_4_4.setDescription("“销售记录”工作表中，应为A1单元格应用单元格样式“标题”");
                        sp_4_4.setSolution("同上");
                        sp_4_4.setTotalScore(0.7);
                        sp_4_4.setWrongInfoTemplet("当前工作表A1单元格未应用单元格样式“标题”");
                        sp_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (sp_4_4.getUserData().HasValues == false)
                        {
                            sp_4_4.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        this.result.Add(sp_4_4.getResult());
                        this.totalScore += sp_4_4.getUserScore();
                        foreach (string wrongDescription in sp_4_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares hidden-row state on 销售记录 between the two workbooks, passing the
                        // two row arguments 1 and -1 as given.
                        ScorePoint sp_4_5 = new ScorePoint("4.5", CheckPrs.CheckHiddenRow(ref user_doc, ref answer_doc, "销售记录", 1, -1,
                            CheckPrs.CheckMode.Equal));
                        sp_4_5.setDescription("“销售记录”工作表中，应隐藏第二行");
                        sp_4_5.setSolution("同上");
                        sp_4_5.setTotalScore(0.7);
                        sp_4_5.setWrongInfoTemplet("当前工作表第2行未隐藏");
                        sp_4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (sp_4_5.getUserData().HasValues == false)
                        {
                            sp_4_5.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        this.result.Add(sp_4_5.getResult());
                        this.totalScore += sp_4_5.getUserScore();
                        foreach (string wrongDescription in sp_4_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the values of E4:E15 on 销售记录 with CheckMode.Equal. Only these
                        // twelve cells are read from each workbook.
                        ScorePoint sp_5_1 = new ScorePoint("5.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "销售记录", "E4:E15",
                            CheckPrs.CheckMode.Equal));
                        sp_5_1.setDescription("“销售记录”工作表中，E4:E891区域应使用函数，且单元格值与参考答案一致");
                        sp_5_1.setSolution("同上");
                        sp_5_1.setTotalScore(0.8);
                        // The template carries {key}, {refValue} and {userValue} placeholders
                        // instead of concrete text; nothing in this method fills them in.
                        sp_5_1.setWrongInfoTemplet("当前工作表E列输入的值错误，单元格{key}值为{refValue}, 当前值为{userValue}");
                        sp_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (sp_5_1.getUserData().HasValues == false)
                        {
                            sp_5_1.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        this.result.Add(sp_5_1.getResult());
                        this.totalScore += sp_5_1.getUserScore();
                        foreach (string wrongDescription in sp_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Collector for item 5.2. It reads the number-format codes of E20:E50 and
                        // adds the key mapped to true only for cells whose code passes the
                        // currency test below. Cells that fail add no key, so the comparison is
                        // between the sets of passing cells in each workbook.
                        ScorePoint sp_5_2 = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            foreach (KeyValuePair<string, JToken> v in GetPrs.GetCellsNumberingFormatCode(ref doc, "销售记录",
                                new string[] { "E20:E50" }))
                            {
                                // The code must contain the ¥ sign and must not contain the text
                                // 0.0. For example, ¥#,##0 passes, while ¥#,##0.00 fails because
                                // it contains 0.0 and ¥ does not appear in 0.00 at all.
                                if (v.Value.ToString().Contains("¥") && v.Value.ToString().Contains("0.0") == false)
                                {
                                    values.Add(v.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_5_2.setDescription("“销售记录”工作表中，E4:E891单元格格式为“货币”，且小数位数为“0”");
                        sp_5_2.setSolution("同上");
                        sp_5_2.setTotalScore(0.7);
                        sp_5_2.setWrongInfoTemplet("当前工作表E列输入数据格式错误");
                        sp_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (sp_5_2.getUserData().HasValues == false)
                        {
                            sp_5_2.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        this.result.Add(sp_5_2.getResult());
                        this.totalScore += sp_5_2.getUserScore();
                        foreach (string wrongDescription in sp_5_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the values of F4:F15 on 销售记录 with CheckMode.Equal, using the
                        // same placeholder template style as item 5.1.
                        ScorePoint sp_6_1 = new ScorePoint("6.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "销售记录", "F4:F15",
                            CheckPrs.CheckMode.Equal));
                        sp_6_1.setDescription("“销售记录”工作表中，F4:F891区域单元格值应与参考答案一致");
                        sp_6_1.setSolution("同上");
                        sp_6_1.setTotalScore(0.8);
                        sp_6_1.setWrongInfoTemplet("当前工作表F列输入的金额错误，单元格{key}值为{refValue}, 当前值为{userValue}");
                        sp_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (sp_6_1.getUserData().HasValues == false)
                        {
                            sp_6_1.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        this.result.Add(sp_6_1.getResult());
                        this.totalScore += sp_6_1.getUserScore();
                        foreach (string wrongDescription in sp_6_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Collector for item 6.2. It mirrors item 5.2 for F20:F50, first holding
                        // the format codes in a local JObject.
                        ScorePoint sp_6_2 = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject formatCodes = GetPrs.GetCellsNumberingFormatCode(ref doc, "销售记录",
                            new string[] { "F20:F50" });
                            // Writes the collected format-code object to standard output each time
                            // this collector runs.
                            System.Console.WriteLine(formatCodes);
                            foreach (KeyValuePair<string, JToken> v in formatCodes)
                            {
                                // Same currency rule as item 5.2: the code needs ¥ and no 0.0
                                // text. Only cells that pass get a key.
                                if (v.Value.ToString().Contains("¥") && v.Value.ToString().Contains("0.0") == false)
                                {
                                    values.Add(v.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_6_2.setDescription("“销售记录”工作表中，F4:F891单元格格式为“货币”，且小数位数为“0”");
                        sp_6_2.setSolution("同上");
                        sp_6_2.setTotalScore(0.7);
                        sp_6_2.setWrongInfoTemplet("当前工作表F列输入数据格式错误");
                        // In this item the emptiness test runs before setMarkingMode. Both still
                        // precede getResult.
                        if (sp_6_2.getUserData().HasValues == false)
                        {
                            sp_6_2.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        sp_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_6_2.getResult());
                        this.totalScore += sp_6_2.getUserScore();
                        foreach (string wrongDescription in sp_6_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Collector for item 7.1. It reads the horizontal alignment of B3:B15 on
                        // 销售记录, using the same StyleIndex-to-CellFormats lookup as item 4.2.
                        ScorePoint sp_7_1 = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet workSheet = Common.GetWorksheet(ref doc, "销售记录");
                            if (workSheet != null)
                            {
                                foreach (string cellReference in Common.GetCellReferences("B3:B15"))
                                {
                                    // Here the default is the text none rather than an empty
                                    // string. Within this item both workbooks pass through the
                                    // same collector, so the default is consistent between them.
                                    string hAlignment = "none";//Horizontal Alignment
                                    Cell cell = Common.GetCell(ref workSheet, cellReference);
                                    if (cell != null && cell.StyleIndex != null)
                                    {
                                        int styleIndex = Int32.Parse(cell.StyleIndex.ToString());
                                        CellFormat cellFormat = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex);
                                        if (cellFormat != null && cellFormat.Alignment != null && cellFormat.Alignment.Horizontal != null)
                                        {
                                            hAlignment = cellFormat.Alignment.Horizontal.ToString();
                                        }
                                    }
                                    values.Add(cellReference, hAlignment);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_7_1.setDescription("“销售记录”工作表中，A3:F891区域应修改为“居中对齐”");
                        sp_7_1.setSolution("同上");
                        sp_7_1.setTotalScore(0.7);
                        sp_7_1.setWrongInfoTemplet("当前工作表数据区域A3:F891未设置居中对齐");
                        sp_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (sp_7_1.getUserData().HasValues == false)
                        {
                            sp_7_1.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        this.result.Add(sp_7_1.getResult());
                        this.totalScore += sp_7_1.getUserScore();
                        foreach (string wrongDescription in sp_7_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Twelve sample cells spread from row 4 to row 891, with each column A to
                        // F appearing exactly twice. They are the cells whose conditional
                        // formatting is compared.
                        List<string> refPoint = new List<string> { "A4", "B32", "C92", "D188", "E299", "F371", "A466", "B559", "C689", "D751", "E863", "F891" };
                        // Each + joins its parts with no separator. The first entry is therefore
                        // the single string
                        // type=expressionformula=WEEKDAY($B4,2)>=6backgroundcolor=FFFFFF00. The
                        // list holds two such strings.
                        List<string> refFmla = new List<string>
                        {
                            "type=expression" +
                            "formula=WEEKDAY($B4,2)>=6" +
                            "backgroundcolor=FFFFFF00",
                            "type=expression" +
                            "formula=WEEKDAY($B4,2)>5" +
                            "backgroundcolor=FFFFFF00"
                        };
                        // Excel's WEEKDAY with return type 2 numbers Monday as 1 and Sunday as 7.
                        // For whole-day results, >=6 and >5 both select Saturday and Sunday; for
                        // example, a Saturday in B4 gives 6, which satisfies both. The $B anchor
                        // makes each row's rule test its own column B.
                        ScorePoint sp_7_2 = new ScorePoint("7.2", CheckPrs.CheckCellsConditionalFormatting(ref user_doc, ref answer_doc, "销售记录",
                            refPoint, refFmla,
                            CheckPrs.CheckMode.Equal));
                        sp_7_2.setDescription("“销售记录”工作表中，周六或周日的整行销售记录的单元格的填充颜色应为“标准黄色”");
                        sp_7_2.setSolution("同上");
                        sp_7_2.setTotalScore(0.8);
                        sp_7_2.setWrongInfoTemplet("当前工作表未将周六或周天的销售记录的单元格填充为“标准黄色”");
                        sp_7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (sp_7_2.getUserData().HasValues == false)
                        {
                            sp_7_2.setWrongInfoTemplet("当前“销售记录”工作表不存在");
                        }
                        this.result.Add(sp_7_2.getResult());
                        this.totalScore += sp_7_2.getUserScore();
                        foreach (string wrongDescription in sp_7_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Checks that a sheet named 销售量汇总 exists in both workbooks.
                        ScorePoint sp_8_1 = new ScorePoint("8.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "销售量汇总"));
                        sp_8_1.setDescription("Excel.xlsx中，应存在“销售量汇总”工作表");
                        sp_8_1.setSolution("同上");
                        sp_8_1.setTotalScore(0.3);
                        sp_8_1.setWrongInfoTemplet("当前不存在“销售量汇总”工作表");
                        sp_8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_8_1.getResult());
                        this.totalScore += sp_8_1.getUserScore();
                        foreach (string wrongDescription in sp_8_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Collector for item 8.2. It combines two readings: whether a defined name
                        // points at the expected source range, and where the pivot tables on 销售量汇总
                        // sit.
                        ScorePoint sp_8_2 = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // GetPivotTableLocation is called with an empty string and two false
                            // flags, passed unchanged. The resulting object is enumerated further
                            // down.
                            JObject lcs = GetPrs.GetPivotTableLocation(ref doc, "销售量汇总", "", false, false);
                            JObject dns = GetPrs.GetDefinedNames(ref doc);

                            // A defined name 数据源, or failing that one called ExternalData_1, must
                            // hold exactly the text 销售记录!$B$3:$D$891. The check tries them in that
                            // order. 数据源 is recorded as true or false, so that key is present on
                            // every path of the collector.
                            if (dns["数据源"] != null && dns["数据源"].ToString() == "销售记录!$B$3:$D$891")
                            {
                                values.Add("数据源", true);
                            }
                            else if (dns["ExternalData_1"] != null && dns["ExternalData_1"].ToString() == "销售记录!$B$3:$D$891")
                            {
                                values.Add("数据源", true);
                            }
                            else
                            {
                                values.Add("数据源", false);
                            }

                            foreach (KeyValuePair<string,JToken> lc in lcs)
                            {
                                // Each location entry whose text contains A3 adds its own key
                                // mapped to true. Because this is a substring test, A3:E25 matches
                                // and so does A30:E40. Entries that do not match add no key.
                                if (lc.Value.ToString().Contains("A3"))
                                    values.Add(lc.Key, true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_8_2.setDescription("“销售量汇总”工作表中，A3单元格处应存在“数据透视表”，且数据来源为“销售记录”工作表");
                        sp_8_2.setSolution("同上");
                        sp_8_2.setTotalScore(0.7);
                        sp_8_2.setWrongInfoTemplet("当前表中数据透视表与示例图不符，单元格{key}值为{refValue}, 当前值为{userValue}");
                        sp_8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject userData = sp_8_2.getUserData();
                        if (userData.HasValues == false)
                        {
                            sp_8_2.setWrongInfoTemplet("当前“销售量汇总”工作表不存在");
                        }
                        else if (userData["数据源"].ToString() == "false")
                        {
                            sp_8_2.setWrongInfoTemplet("当前工作表“数据源”设置错误");
                        }
                        else
                        {
                            sp_8_2.setWrongInfoTemplet("当前工作表的数据工作表未从A3单元格开始");
                        }
                        this.result.Add(sp_8_2.getResult());
                        this.totalScore += sp_8_2.getUserScore();
                        foreach (string wrongDescription in sp_8_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Collector for item 8.3. It finds the pivot table anchored at A3 on 销售量汇总
                        // and records the names of its row fields in order.
                        ScorePoint sp_8_3 = new ScorePoint("8.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                WorksheetPart workSheet = Common.GetWorksheetPart(ref doc, "销售量汇总");
                                PivotTablePart pvtTablePart = null;
                                if (workSheet != null)
                                {
                                    // The sheet's pivot table parts are scanned in order, and the
                                    // first whose location reference text contains A3 is kept.
                                    // break ends the scan at that first match.
                                    foreach (PivotTablePart pt in workSheet.PivotTableParts)
                                    {
                                        //A3表示透视表的位置
                                        if (pt.PivotTableDefinition.Location.Reference.ToString().Contains("A3"))
                                        {
                                            pvtTablePart = pt;
                                            break;
                                        }
                                    }
                                }
                                if (pvtTablePart != null)
                                {
                                    // cacheFields stays null when the pivot table has no cache
                                    // definition part, or when that part has no cache definition.
                                    IEnumerable<CacheField> cacheFields = null;
                                    if (pvtTablePart.PivotTableCacheDefinitionPart != null)
                                    {
                                        if (pvtTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                        {
                                            cacheFields = pvtTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();
                                        }
                                    }
                                    // RowFields is optional in a pivot table definition. With no
                                    // row fields nothing is added, and the collected object stays
                                    // empty.
                                    RowFields rs = pvtTablePart.PivotTableDefinition.RowFields;
                                    if (rs != null)
                                    {
                                        IEnumerable<Field> rsii = rs.Elements<Field>();
                                        for (var i = 0; i < rsii.Count(); i++)
                                        {
                                            // Each row field's Index points into the cache field
                                            // list by position. For example, row fields holding
                                            // Index 0 over cache fields 日期, 类型, 数量 give values
                                            // {"0": "日期"}.
                                            int index = Int32.Parse(rsii.ElementAt(i).Index.ToString());
                                            if (cacheFields.Count() >= index)
                                            {
                                                CacheField cacheField = cacheFields.ElementAt(index);
                                                // Keys are the row-field positions 0, 1 and so on,
                                                // so the order of the fields matters as well as
                                                // their names.
                                                values.Add(i.ToString(), cacheField.Name.ToString());
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp_8_3.setDescription("“销售量汇总”工作表中，数据透视表的行区域应为“日期”");
                        sp_8_3.setSolution("");
                        sp_8_3.setTotalScore(0.7);
                        sp_8_3.setWrongInfoTemplet("当前工作表中数据透视表的行标签设置错误");
                        sp_8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject userData = sp_8_3.getUserData();
                        this.result.Add(sp_8_3.getResult());
                        this.totalScore += sp_8_3.getUserScore();
                        foreach (string wrongDescription in sp_8_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Collector for item 8.4. It uses the same A3 pivot lookup and records the
                        // column field names, keyed by position.
                        ScorePoint sp_8_4 = new ScorePoint("8.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                WorksheetPart workSheet = Common.GetWorksheetPart(ref doc, "销售量汇总");
                                PivotTablePart pvtTablePart = null;
                                if (workSheet != null)
                                {
                                    foreach (PivotTablePart pt in workSheet.PivotTableParts)
                                    {
                                        //A3表示透视表的位置
                                        if (pt.PivotTableDefinition.Location.Reference.ToString().Contains("A3"))
                                        {
                                            pvtTablePart = pt;
                                            break;
                                        }
                                    }
                                }
                                if (pvtTablePart != null)
                                {
                                    IEnumerable<CacheField> cacheFields = null;
                                    if (pvtTablePart.PivotTableCacheDefinitionPart != null)
                                    {
                                        if (pvtTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                        {
                                            cacheFields = pvtTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();
                                        }
                                    }
                                    ColumnFields cs = pvtTablePart.PivotTableDefinition.ColumnFields;
                                    if (cs != null)
                                    {
                                        IEnumerable<Field> csii = cs.Elements<Field>();
                                        if (csii != null)
                                        {
                                            for (var i = 0; i < csii.Count(); i++)
                                            {
                                                // Like row fields, each column field's Index is a
                                                // position in the cache field list. Its name is
                                                // stored under the field's position in ColumnFields.
                                                int index = Int32.Parse(csii.ElementAt(i).Index.ToString());
                                                if (cacheFields.Count() >= index)
                                                {
                                                    CacheField cacheField = cacheFields.ElementAt(index);
                                                    values.Add(i.ToString(), cacheField.Name.ToString());
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp_8_4.setDescription("“销售量汇总”工作表中，数据透视表的列区域应为“类型”");
                        sp_8_4.setSolution("");
                        sp_8_4.setTotalScore(0.7);
                        sp_8_4.setWrongInfoTemplet("当前工作表中的数据透视表的列标签设置错误");
                        sp_8_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_8_4.getResult());
                        this.totalScore += sp_8_4.getUserScore();
                        foreach (string wrongDescription in sp_8_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Collector for item 8.5. It uses the same A3 pivot lookup and records the
                        // source field name behind each value field.
                        ScorePoint sp_8_5 = new ScorePoint("8.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                WorksheetPart workSheet = Common.GetWorksheetPart(ref doc, "销售量汇总");
                                PivotTablePart pvtTablePart = null;
                                if (workSheet != null)
                                {
                                    foreach (PivotTablePart pt in workSheet.PivotTableParts)
                                    {
                                        //A3表示透视表的位置
                                        if (pt.PivotTableDefinition.Location.Reference.ToString().Contains("A3"))
                                        {
                                            pvtTablePart = pt;
                                            break;
                                        }
                                    }
                                }
                                if (pvtTablePart != null)
                                {
                                    IEnumerable<CacheField> cacheFields = null;
                                    if (pvtTablePart.PivotTableCacheDefinitionPart != null)
                                    {
                                        if (pvtTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition != null)
                                        {
                                            cacheFields = pvtTablePart.PivotTableCacheDefinitionPart.PivotCacheDefinition.CacheFields.Elements<CacheField>();
                                        }
                                    }
                                    DataFields dfs = pvtTablePart.PivotTableDefinition.DataFields;
                                    if (dfs != null)
                                    {
                                        IEnumerable<DataField> dfsii = dfs.Elements<DataField>();
                                        for (var i = 0; i < dfsii.Count(); i++)
                                        {
                                            // Value fields carry their source position in the
                                            // Field attribute rather than Index. For example,
                                            // Field 2 over cache fields 日期, 类型, 数量 records {"0":
                                            // "数量"}.
                                            int index = Int32.Parse(dfsii.ElementAt(i).Field.ToString());
                                            if (cacheFields.Count() >= index)
                                            {
                                                CacheField cacheField = cacheFields.ElementAt(index);
                                                values.Add(i.ToString(), cacheField.Name.ToString());
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp_8_5.setDescription("“销售量汇总”工作表中，数据透视表的值区域应为“数量”");
                        sp_8_5.setSolution("");
                        sp_8_5.setTotalScore(0.7);
                        sp_8_5.setWrongInfoTemplet("当前工作表中数据透视表的值区域设置错误");
                        sp_8_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_8_5.getResult());
                        this.totalScore += sp_8_5.getUserScore();
                        foreach (string wrongDescription in sp_8_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the text of every cell in A3:A21 on 销售量汇总. These are the
                        // grouped row labels of the pivot table.
                        ScorePoint sp_8_6 = new ScorePoint("8.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售量汇总", "A3:A21", CheckPrs.CheckMode.Equal, true));
                        sp_8_6.setDescription("“销售量汇总”工作表中，参照“数据透视表和数据透视图.png”示例文件，修改A列数据的显示方式（创建组）");
                        sp_8_6.setSolution("同上");
                        sp_8_6.setTotalScore(0.8);
                        sp_8_6.setWrongInfoTemplet("当前未参照“数据透视表和数据透视图.png”示例文件，单元格{key}的数据与示例图不符");
                        sp_8_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (sp_8_6.getUserData().HasValues == false)
                        {
                            sp_8_6.setWrongInfoTemplet("当前“销售量汇总”工作表不存在");
                        }
                        this.result.Add(sp_8_6.getResult());
                        this.totalScore += sp_8_6.getUserScore();
                        foreach (string wrongDescription in sp_8_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.6异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp_8_7 = new ScorePoint("8.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // GetChartPosition is asked for chart 1 on 销售量汇总. An empty result
                                // adds nothing, which covers the case of no chart.
                                JObject jObject = GetPrs.GetChartPosition(ref doc, "销售量汇总", 1);
                                if (jObject.HasValues)
                                {
                                    System.Console.WriteLine(jObject);
                                    // The FromColId value must parse as an int of at least 5. For
                                    // example, a chart whose FromColId is 6 adds right=true, while
                                    // one at 2 adds nothing. A non-numeric value makes Int32.Parse
                                    // throw, and the item ends in its catch.
                                    if (Int32.Parse(jObject["FromColId"].ToString()) >= 5)
                                    {
                                        values.Add("right", true);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));
                        sp_8_7.setDescription("“销售量汇总”工作表中，应在数据透视表右侧创建数据透视图");
                        sp_8_7.setSolution("同上");
                        sp_8_7.setTotalScore(0.7);
                        sp_8_7.setWrongInfoTemplet("当前“销售量汇总”工作表不存在或在“销售量汇总”工作表中，应在数据透视表右侧创建数据透视图");
                        sp_8_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_8_7.getResult());
                        this.totalScore += sp_8_7.getUserScore();
                        foreach (string wrongDescription in sp_8_7.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.7异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the type of chart 1 on 销售量汇总 between the two workbooks with
                        // CheckMode.Equal.
                        ScorePoint sp_8_8 = new ScorePoint("8.8", CheckPrs.CheckChartType(ref user_doc, ref answer_doc, "销售量汇总", 1, CheckPrs.CheckMode.Equal
                            ));
                        sp_8_8.setDescription("“销售量汇总”工作表中，数据透视图应为“带数据标记的折线图”");
                        sp_8_8.setSolution("同上");
                        sp_8_8.setTotalScore(0.7);
                        sp_8_8.setWrongInfoTemplet("当前未有数据透视图，或没有“带数据标记的折线图”");
                        sp_8_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_8_8.getResult());
                        this.totalScore += sp_8_8.getUserScore();
                        foreach (string wrongDescription in sp_8_8.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.8异常(" + e.Message + ")");
                    }


                    try
                    {
                        ScorePoint sp_8_9 = new ScorePoint("8.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Finds the sheet entry by its exact name in the workbook's Sheets
                                // list. FirstOrDefault yields null when no sheet has that name,
                                // and the collector then adds nothing.
                                var workSheetLinks = doc.WorkbookPart.Workbook.Sheets
                                    .Elements<Sheet>()
                                    .Where(s => s.Name.ToString() == "销售量汇总")
                                    .FirstOrDefault();
                                if (workSheetLinks != null)
                                {
                                    string id = workSheetLinks.Id.ToString();
                                    // The sheet entry's Id is a relationship id. GetPartById
                                    // resolves it to the part that holds the sheet's content.
                                    var workSheetPart = doc.WorkbookPart.GetPartById(id);
                                    // The part's type name must contain WorksheetPart. A sheet
                                    // entry backed by another kind of part, such as a chartsheet,
                                    // collects nothing.
                                    if (workSheetPart.GetType().ToString().Contains("WorksheetPart"))
                                    {
                                        WorksheetPart workSheet = (WorksheetPart)workSheetPart;
                                        if (workSheet.DrawingsPart != null)
                                        {
                                            // Only the first chart part of the sheet's drawing is
                                            // examined. Trendlines are gathered from its whole
                                            // chart space, across all series.
                                            ChartPart chartPart = workSheet.DrawingsPart.ChartParts.FirstOrDefault();
                                            if (chartPart != null)
                                            {
                                                IEnumerable<DocumentFormat.OpenXml.Drawing.Charts.Trendline> links = 
                                                    chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Trendline>();
                                                // The first trendline whose type attribute text is
                                                // linear adds Setting=true, and return ends the
                                                // collector. No trendline, or only non-linear ones,
                                                // leaves the object empty.
                                                foreach (DocumentFormat.OpenXml.Drawing.Charts.Trendline link in links)
                                                {
                                                    if (link.TrendlineType != null)
                                                    {
                                                        if (link.TrendlineType.Val.ToString() == "linear")
                                                        {
                                                            values.Add("Setting", true);
                                                            return;
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            , CheckPrs.CheckMode.Equal));
                        sp_8_9.setDescription("“销售量汇总”工作表中，数据透视图的“产品B”系列应添加线性趋势线");
                        sp_8_9.setSolution("同上");
                        sp_8_9.setTotalScore(0.8);
                        sp_8_9.setWrongInfoTemplet("当前工作表中数据透视图“产品B”未设置趋势线或设置的趋势线与示例图不符");
                        sp_8_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject userData = sp_8_9.getUserData();
                        this.result.Add(sp_8_9.getResult());
                        this.totalScore += sp_8_9.getUserScore();
                        foreach (string wrongDescription in sp_8_9.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.9异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Collector for item 8.10. It walks the same path as item 8.9 (sheet by
                        // name, worksheet part, first chart part), then looks at trendline label
                        // settings instead of trendline type.
                        ScorePoint sp_8_10 = new ScorePoint("8.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                var workSheetLinks = doc.WorkbookPart.Workbook.Sheets
                                    .Elements<Sheet>()
                                    .Where(s => s.Name.ToString() == "销售量汇总")
                                    .FirstOrDefault();
                                if (workSheetLinks != null)
                                {
                                    string id = workSheetLinks.Id.ToString();
                                    var workSheetPart = doc.WorkbookPart.GetPartById(id);
                                    if (workSheetPart.GetType().ToString().Contains("WorksheetPart"))
                                    {
                                        WorksheetPart workSheet = (WorksheetPart)workSheetPart;
                                        if (workSheet != null)
                                        {
                                            if (workSheet.DrawingsPart != null)
                                            {
                                                ChartPart chartPart = workSheet.DrawingsPart.ChartParts.FirstOrDefault();
                                                if (chartPart != null)
                                                {
                                                    IEnumerable<DocumentFormat.OpenXml.Drawing.Charts.Trendline> links = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Trendline>();
                                                    foreach (DocumentFormat.OpenXml.Drawing.Charts.Trendline link in links)
                                                    {
                                                        if (link.DisplayEquation != null &&
                                                            link.DisplayRSquaredValue != null)
                                                        {
                                                            // Both attributes are compared by their text against
                                                            // 1. A trendline with DisplayEquation val=1 and
                                                            // DisplayRSquaredValue val=1 adds Setting=true and
                                                            // ends the scan. Trendlines lacking either element
                                                            // are passed over.
                                                            if (link.DisplayRSquaredValue.Val.ToString() == "1" &&
                                                                link.DisplayEquation.Val.ToString() == "1")
                                                            {
                                                                values.Add("Setting", true);
                                                                return;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                            , CheckPrs.CheckMode.Equal));
                        sp_8_10.setDescription("“销售量汇总”工作表中，数据透视图“产品B”系列应显示“公式”和“R2值”");
                        sp_8_10.setSolution("同上");
                        sp_8_10.setTotalScore(0.7);
                        sp_8_10.setWrongInfoTemplet("当前“销售量汇总”工作表中没有显示“公式”或“R2值”");
                        sp_8_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        JObject userData = sp_8_10.getUserData();
                        this.result.Add(sp_8_10.getResult());
                        this.totalScore += sp_8_10.getUserScore();
                        foreach (string wrongDescription in sp_8_10.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.10异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the gridline settings of chart 1 on 销售量汇总 between the two
                        // workbooks with CheckMode.Equal.
                        ScorePoint sp_8_11 = new ScorePoint("8.11", CheckPrs.CheckChartGridLines(ref user_doc, ref answer_doc, "销售量汇总", 1, CheckPrs.CheckMode.Equal
                            ));
                        sp_8_11.setDescription("“销售量汇总”工作表中，参照“数据透视表和数据透视图.png”示例文件，数据透视图的网格线应设置为不显示");
                        sp_8_11.setSolution("同上");
                        sp_8_11.setTotalScore(0.7);
                        sp_8_11.setWrongInfoTemplet("当前工作表的数据透视图的网格线未设置为不显示");
                        sp_8_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_8_11.getResult());
                        this.totalScore += sp_8_11.getUserScore();
                        foreach (string wrongDescription in sp_8_11.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.11异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the legend position of chart 1 on 销售量汇总 between the two
                        // workbooks with CheckMode.Equal.
                        ScorePoint sp_8_12 = new ScorePoint("8.12", CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc, "销售量汇总", 1, CheckPrs.CheckMode.Equal
                            ));
                        sp_8_12.setDescription("“销售量汇总”工作表中，参照“数据透视表和数据透视图.png”示例文件，应为数据透视图添加图例，且位于底部");
                        sp_8_12.setSolution("同上");
                        sp_8_12.setTotalScore(0.7);
                        sp_8_12.setWrongInfoTemplet("当前工作表添加图例未位于底部");
                        sp_8_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Empty user data here may mean a missing sheet or a missing legend, and
                        // the replacement message names both.
                        if (sp_8_12.getUserData().HasValues == false)
                        {
                            sp_8_12.setWrongInfoTemplet("当前“销售量汇总”工作表不存在或未添加图例");
                        }
                        this.result.Add(sp_8_12.getResult());
                        this.totalScore += sp_8_12.getUserScore();
                        foreach (string wrongDescription in sp_8_12.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.12异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp_8_13 = new ScorePoint("8.13", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Collector for item 8.13. It reads the tab positions of both
                                // sheets. The first local holds the position of 销售量汇总 and the
                                // second that of 销售记录.
                                JObject salesRecordPosition = GetPrs.GetSheetPosition(ref doc, "销售量汇总");
                                JObject salesPosition = GetPrs.GetSheetPosition(ref doc, "销售记录");
                                if (salesRecordPosition["sheetTabPosition"] != null)
                                {
                                    if (salesPosition["sheetTabPosition"] != null)
                                    {
                                        // 销售量汇总 must sit at a higher tab position than 销售记录. For
                                        // example, positions 1 and 0 give 1 > 0 and add
                                        // right=true. Equal positions, or a missing position for
                                        // either sheet, add nothing.
                                        if (Int32.Parse(salesRecordPosition["sheetTabPosition"].ToString()) >
                                            Int32.Parse(salesPosition["sheetTabPosition"].ToString()))
                                        {
                                            values.Add("right", true);
                                        }
                                    }
                                }
                            }
                            , CheckPrs.CheckMode.Equal));
                        sp_8_13.setDescription("Excel.xlsx中，“销售量汇总”工作表应移动到“销售记录”工作表的右侧");
                        sp_8_13.setSolution("同上");
                        sp_8_13.setTotalScore(0.5);
                        sp_8_13.setWrongInfoTemplet("当前“销售量汇总”工作表未移动到“销售记录”工作表的右侧");
                        sp_8_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_8_13.getResult());
                        this.totalScore += sp_8_13.getUserScore();
                        foreach (string wrongDescription in sp_8_13.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.13异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Checks that a sheet named 大额订单 exists in both workbooks.
                        ScorePoint sp_9_1 = new ScorePoint("9.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "大额订单"));
                        sp_9_1.setDescription("Excel.xlsx中，应存在“大额订单”工作表");
                        sp_9_1.setSolution("同上");
                        sp_9_1.setTotalScore(0.3);
                        sp_9_1.setWrongInfoTemplet("当前不存在“大额订单”工作表");
                        sp_9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_9_1.getResult());
                        this.totalScore += sp_9_1.getUserScore();
                        foreach (string wrongDescription in sp_9_1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp_9_2 = new ScorePoint("9.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Collector for item 9.2. It adds right=true only when the tab
                                // position of 大额订单 is greater than that of 销售量汇总. For example,
                                // positions 2 and 1 pass, because 1 < 2 in the comparison below.
                                JObject salesPosition = GetPrs.GetSheetPosition(ref doc, "销售量汇总");
                                JObject orderPosition = GetPrs.GetSheetPosition(ref doc, "大额订单");
                                if (salesPosition["sheetTabPosition"] != null)
                                {
                                    if (orderPosition["sheetTabPosition"] != null)
                                    {
                                        if (Int32.Parse(salesPosition["sheetTabPosition"].ToString()) <
                                            Int32.Parse(orderPosition["sheetTabPosition"].ToString()))
                                        {
                                            values.Add("right", true);
                                        }
                                    }
                                }
                            }
                            , CheckPrs.CheckMode.Equal));
                        sp_9_2.setDescription("Excel.xlsx中，“大额订单”工作表应在“销售量汇总”工作表的右侧");
                        sp_9_2.setSolution("同上");
                        sp_9_2.setTotalScore(0.5);
                        sp_9_2.setWrongInfoTemplet("当前“大额订单”工作表未放在“销售量汇总”工作表的右侧");
                        sp_9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_9_2.getResult());
                        this.totalScore += sp_9_2.getUserScore();
                        foreach (string wrongDescription in sp_9_2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Items 9.3 to 9.10 each compare one cell of the block A1:B4 on 大额订单: the
                        // four cells of column A first, then the four of column B. All use
                        // CheckMode.Equal and share the same placeholder template.
                        ScorePoint sp_9_3 = new ScorePoint("9.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "大额订单", "A1", CheckPrs.CheckMode.Equal, true));
                        sp_9_3.setDescription("“大额订单”工作表中A1单元格内容为“类型”");
                        sp_9_3.setSolution("同上");
                        sp_9_3.setTotalScore(0.7);
                        // The placeholders {key}, {refValue} and {userValue} stay literal in this
                        // method.
                        sp_9_3.setWrongInfoTemplet("当前“大额订单”工作表中条件区域里数据设置错误，单元格{key}的值应为{refValue}，当前为{userValue}");
                        // Empty user data is read as the sheet being absent. The replacement
                        // message is set before setMarkingMode and before any result is read.
                        if (sp_9_3.getUserData().HasValues == false)
                        {
                            sp_9_3.setWrongInfoTemplet("当前不存在大额订单工作表");
                        }
                        sp_9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_9_3.getResult());
                        this.totalScore += sp_9_3.getUserScore();
                        foreach (string wrongDescription in sp_9_3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.3异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Second cell of the criteria block: A2 on 大额订单.
                        ScorePoint sp_9_4 = new ScorePoint("9.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "大额订单", "A2", CheckPrs.CheckMode.Equal, true));
                        sp_9_4.setDescription("“大额订单”工作表中A2单元格内容为“产品A”");
                        sp_9_4.setSolution("同上");
                        sp_9_4.setTotalScore(0.7);
                        sp_9_4.setWrongInfoTemplet("当前“大额订单”工作表中条件区域里数据设置错误，单元格{key}的值应为{refValue}，当前为{userValue}");
                        if (sp_9_4.getUserData().HasValues == false)
                        {
                            sp_9_4.setWrongInfoTemplet("当前不存在大额订单工作表");
                        }
                        sp_9_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_9_4.getResult());
                        this.totalScore += sp_9_4.getUserScore();
                        foreach (string wrongDescription in sp_9_4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.4异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Third cell of the criteria block: A3 on 大额订单.
                        ScorePoint sp_9_5 = new ScorePoint("9.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "大额订单", "A3", CheckPrs.CheckMode.Equal, true));
                        sp_9_5.setDescription("“大额订单”工作表中A3单元格内容为“产品B”");
                        sp_9_5.setSolution("同上");
                        sp_9_5.setTotalScore(0.7);
                        sp_9_5.setWrongInfoTemplet("当前“大额订单”工作表中条件区域里数据设置错误，单元格{key}的值应为{refValue}，当前为{userValue}");
                        if (sp_9_5.getUserData().HasValues == false)
                        {
                            sp_9_5.setWrongInfoTemplet("当前不存在大额订单工作表");
                        }
                        sp_9_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_9_5.getResult());
                        this.totalScore += sp_9_5.getUserScore();
                        foreach (string wrongDescription in sp_9_5.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Last cell of the first criteria column: A4 on 大额订单.
                        ScorePoint sp_9_6 = new ScorePoint("9.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "大额订单", "A4", CheckPrs.CheckMode.Equal, true));
                        sp_9_6.setDescription("“大额订单”工作表中A4单元格内容为“产品C”");
                        sp_9_6.setSolution("同上");
                        sp_9_6.setTotalScore(0.7);
                        sp_9_6.setWrongInfoTemplet("当前“大额订单”工作表中条件区域里数据设置错误，单元格{key}的值应为{refValue}，当前为{userValue}");
                        if (sp_9_6.getUserData().HasValues == false)
                        {
                            sp_9_6.setWrongInfoTemplet("当前不存在大额订单工作表");
                        }
                        sp_9_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_9_6.getResult());
                        this.totalScore += sp_9_6.getUserScore();
                        foreach (string wrongDescription in sp_9_6.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.6异常(" + e.Message + ")");
                    }

                    try
                    {
                        // First cell of the second criteria column: B1 on 大额订单.
                        ScorePoint sp_9_7 = new ScorePoint("9.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "大额订单", "B1", CheckPrs.CheckMode.Equal, true));
                        sp_9_7.setDescription("“大额订单”工作表中B1单元格内容为“数量”");
                        sp_9_7.setSolution("同上");
                        sp_9_7.setTotalScore(0.7);
                        sp_9_7.setWrongInfoTemplet("当前“大额订单”工作表中条件区域里数据设置错误，单元格{key}的值应为{refValue}，当前为{userValue}");
                        if (sp_9_7.getUserData().HasValues == false)
                        {
                            sp_9_7.setWrongInfoTemplet("当前不存在大额订单工作表");
                        }
                        sp_9_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_9_7.getResult());
                        this.totalScore += sp_9_7.getUserScore();
                        foreach (string wrongDescription in sp_9_7.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.7异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Criteria cell B2 on 大额订单. Its text, a comparison such as >1550, is
                        // compared as text.
                        ScorePoint sp_9_8 = new ScorePoint("9.8", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "大额订单", "B2", CheckPrs.CheckMode.Equal, true));
                        sp_9_8.setDescription("“大额订单”工作表中B2单元格内容为“>1550”");
                        sp_9_8.setSolution("同上");
                        sp_9_8.setTotalScore(0.7);
                        sp_9_8.setWrongInfoTemplet("当前“大额订单”工作表中条件区域里数据设置错误，单元格{key}的值应为{refValue}，当前为{userValue}");
                        if (sp_9_8.getUserData().HasValues == false)
                        {
                            sp_9_8.setWrongInfoTemplet("当前不存在大额订单工作表");
                        }
                        sp_9_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_9_8.getResult());
                        this.totalScore += sp_9_8.getUserScore();
                        foreach (string wrongDescription in sp_9_8.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.8异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Criteria cell B3 on 大额订单, compared by text.
                        ScorePoint sp_9_9 = new ScorePoint("9.9", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "大额订单", "B3", CheckPrs.CheckMode.Equal, true));
                        sp_9_9.setDescription("“大额订单”工作表中B3单元格内容为“>1900”");
                        sp_9_9.setSolution("同上");
                        sp_9_9.setTotalScore(0.7);
                        sp_9_9.setWrongInfoTemplet("当前“大额订单”工作表中条件区域里数据设置错误，单元格{key}的值应为{refValue}，当前为{userValue}");
                        if (sp_9_9.getUserData().HasValues == false)
                        {
                            sp_9_9.setWrongInfoTemplet("当前不存在大额订单工作表");
                        }
                        sp_9_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_9_9.getResult());
                        this.totalScore += sp_9_9.getUserScore();
                        foreach (string wrongDescription in sp_9_9.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.9异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Criteria cell B4 on 大额订单, the last cell of the criteria block.
                        ScorePoint sp_9_10 = new ScorePoint("9.10", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "大额订单", "B4", CheckPrs.CheckMode.Equal, true));
                        sp_9_10.setDescription("“大额订单”工作表中B4单元格内容为“>1500”");
                        sp_9_10.setSolution("同上");
                        sp_9_10.setTotalScore(0.7);
                        sp_9_10.setWrongInfoTemplet("当前“大额订单”工作表中条件区域里数据设置错误，单元格{key}的值应为{refValue}，当前为{userValue}");
                        if (sp_9_10.getUserData().HasValues == false)
                        {
                            sp_9_10.setWrongInfoTemplet("当前不存在大额订单工作表");
                        }
                        sp_9_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        this.result.Add(sp_9_10.getResult());
                        this.totalScore += sp_9_10.getUserScore();
                        foreach (string wrongDescription in sp_9_10.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.10异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares every cell of A6:F15 on 大额订单, the area below the criteria
                        // block.
                        ScorePoint sp_9_11 = new ScorePoint("9.11", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "大额订单", "A6:F15", CheckPrs.CheckMode.Equal, true));
                        sp_9_11.setDescription("“大额订单”工作表中A6单元格开始应存在使用高级筛选后的数据，且单元格值与参考答案一致");
                        sp_9_11.setSolution("同上");
                        sp_9_11.setTotalScore(0.8);
                        sp_9_11.setWrongInfoTemplet("“大额订单”工作表中筛选数据设置错误，单元格{key}的值应为{refValue}，当前为{userValue}");
                        sp_9_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (sp_9_11.getUserData().HasValues == false)
                        {
                            sp_9_11.setWrongInfoTemplet("当前不存在大额订单工作表");
                        }
                        this.result.Add(sp_9_11.getResult());
                        this.totalScore += sp_9_11.getUserScore();
                        foreach (string wrongDescription in sp_9_11.getWrongInfo())
                        {
                            wrongInfo.Add(wrongDescription);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.11异常(" + e.Message + ")");
                    }



                    // The reference workbook is closed and its handle cleared after the last item.
                    // Every item has run by this point, since each one catches its own exceptions.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // The learner workbook is closed whether or not the reference workbook opened,
                // because this call sits outside the inner null test.
                user_doc.Close();
                user_doc = null;
            }

            // data, OpenDocErrors and WrongInfo are added only when they have content, so a
            // consumer must allow for any of them to be missing.
            if (result.HasValues)
                results.Add("data", result);
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // Count equals the number of result entries. For example, if two items throw before
            // reaching result.Add, Count is 43 of the 45 items. It is omitted when there are none.
            if (result.Count() > 0)
                results.Add("Count", result.Count());
            // Score and Style are always present, even when no document opened. In that case Score
            // is 0.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
