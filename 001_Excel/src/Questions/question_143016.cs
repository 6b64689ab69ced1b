/*
 * Grades one spreadsheet exam task by opening the candidate's workbook and a reference workbook,
 * then running a fixed sequence of score points against the two. Each score point gets its
 * properties from a CheckPrs helper, and some of those helpers are fed a collector that reads
 * values straight out of a SpreadsheetDocument. Check drives everything. It appends each point's
 * result to one array, adds its user score to a running total and copies its messages into a
 * feedback array, while errors from opening files go to a separate array. The source workbook is
 * opened only around the row-height point. Documents are closed in reverse order of opening, and
 * the arrays, score and a style tag are packed into the JObject that Check returns.
 */
using System.IO;
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Spreadsheet;
using a = DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml;
using System.Collections;

namespace Excel.Questions
{
    /// <summary>
    /// Keeps all grading state in instance fields. Check fills them and reads them back when it
    /// builds its return value, and CheckFileOpened also reads openDocErrors while point 1.1 is
    /// being evaluated.
    /// </summary>
    class question_143016
    {
        /// <summary>
        /// Final output object. Check adds the keys data, OpenDocErrors, WrongInfo, Count, Score
        /// and Style to it at the end, and adds the first four only when their sources are
        /// non-empty.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Running sum of the user scores of the score points. The addition happens inside each
        /// point's try block after getResult, so a point whose check throws adds nothing to it.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// Holds one entry for each score point that got as far as getResult. Its size becomes the
        /// Count key in the output.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Collects the messages yielded by Common.OpenDoc for the user, reference and source
        /// workbooks, in that order of opening. When point 1.1 runs it can hold only user and
        /// reference messages, because the source workbook is opened later.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Feedback lines. They are the wrong-info messages of each point, plus one line for each
        /// point whose check threw, built from a hand-written point label and the exception
        /// message.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Expected file name of the candidate workbook, passed to Common.OpenDoc together with the
        /// user path.
        /// </summary>
        const String user_file = "WPS表格.xlsx";

        /// <summary>
        /// File name used when opening the source workbook, which only point 4.5.1 reads.
        /// </summary>
        const String source_file = "WPS表格素材.xlsx";
        /// <summary>
        /// Opened late in Check, just before point 4.5.1, and closed and nulled right after that
        /// point, so it is not held open while the remaining points run.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc;

        /// <summary>
        /// Same file name as user_file. The reference workbook is told apart from the candidate's
        /// only by the path it is opened from.
        /// </summary>
        const String answer_file = "WPS表格.xlsx";

        /// <summary>
        /// Candidate workbook. It is passed by ref as the first document to every check and is
        /// closed last, after the reference workbook.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc;
        /// <summary>
        /// Reference workbook, passed as the second document to every check except 4.5.1. It is
        /// opened only after the candidate workbook opened.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc;

        /// <summary>
        /// Reports readiness to the caller with a fixed string. It does not look at files or at any
        /// field.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Returns a JObject that sums up the grading. Common.OpenDoc yields error messages and
        /// sets the ref document, and a null document after its loop is what stops further work.
        /// The user workbook gates the opening of the reference workbook, and the reference
        /// workbook gates every score point. If either fails to open, the output on a fresh
        /// instance carries only OpenDocErrors, a Score of 0 and the Style tag.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            //打开答题文件
            foreach (var item in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(item);
            }

            // Nothing else runs for a candidate workbook that failed to open; the reference file
            // is not opened at all in that case.
            if (user_doc != null)
            {
                //打开参考文件
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(item);
                }

                // Every score point sits inside this block, so a missing reference workbook leaves
                // result empty. The user workbook is still closed further below.
                if (answer_doc != null)
                {
                    #region 第1题

                    // Each score point follows one shape. It builds a ScorePoint from a label and
                    // the property object returned by a check, sets its texts, weight and marking
                    // mode, then collects the result, score and messages. Each point has its own
                    // try so that the remaining points still run when one check throws.
                    try
                    {
                        // CheckFileOpened is passed as the property collector, so this point depends only on
                        // whether opening the files reported errors.
                        ScorePoint sp1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,CheckFileOpened));
                        sp1_1.setDescription("“WPS表格素材.xlsx”应另存为“WPS表格.xlsx”");
                        sp1_1.setSolution("");
                        // Point 1.1 runs before the source workbook is opened, so a failure to
                        // open the source file cannot affect what CheckFileOpened reports for this
                        // point.
                        sp1_1.setTotalScore(0.5);                      
                        sp1_1.setWrongInfoTemplet("当前不存在“WPS表格.xlsx”文件");
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // getResult is added before getUserScore is summed, so result and
                        // totalScore advance together for each point that reaches here. The
                        // point's wrong-info messages are then copied one by one into the shared
                        // array.
                        result.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        foreach (var item in sp1_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex1)
                    {
                        // A throwing check leaves no entry in result and adds no score. The only
                        // trace is this message, whose point label is written by hand for each
                        // catch.
                        wrongInfo.Add("评分点1.1异常(" + ex1.Message + ")");
                    }

                    #endregion

                    #region 第2题
                    try
                    {
                        // Point 2.1 passes the sheet name 行政区划代码 to CheckPrs.CheckSheetExist
                        // together with both workbooks. Point 6.4.1 uses the same helper for the
                        // chart sheet.
                        ScorePoint sp2_1 = new ScorePoint("2.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "行政区划代码"));
                        sp2_1.setDescription("“WPS表格.xlsx”中，应将“Sheet1”工作表重命名为“行政区划代码”");
                        sp2_1.setSolution("步骤1：点击“文件”按钮，在下拉列表中选择“打开”，在弹出的对话框中，找到考生文件夹下的“行政区划代码对照表.xlsx”，点击“打开”。选中工作表名“Sheet1”，单击鼠标右键，在下拉列表中，选择“移动或复制”。弹出“移动或复制工作表”对话框，勾选“建立副本”，在“将选定工作表移至工作簿”下拉列表中选择“Excel.xlsx”，选中“名单”，点击“确定”。步骤2：关闭打开的“行政区划代码对照表.xlsx”工作簿，在“Excel.xlsx”工作簿中，选中“Sheet1”，单击鼠标右键，在下拉列表中，点击“重命名”，将其名称修改为“行政区划代码”。再次单击鼠标右键，在下拉列表中，选择“工作表标签颜色”中的“标准，紫色”。");
                        sp2_1.setTotalScore(0.3);
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_1.setWrongInfoTemplet("当前“行政区划代码”工作表不存在");
                        result.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        foreach (var item in sp2_1.getWrongInfo())
                            wrongInfo.Add(item);

                    }
                    catch (Exception ex3)
                    {
                        wrongInfo.Add("评分点2.1异常(" + ex3.Message + ")");
                    }

                    try
                    {
                        // Point 2.2 passes the same sheet name and Equal mode to
                        // CheckSheetPosition, with the candidate and reference workbooks as the
                        // two documents.
                        ScorePoint sp2_2 = new ScorePoint("2.2", CheckPrs.CheckSheetPosition(ref user_doc, ref answer_doc,"行政区划代码",CheckPrs.CheckMode.Equal));
                        sp2_2.setDescription("“WPS表格.xlsx”中，“名单”工作表左侧应存在“行政区划代码”工作表");
                        sp2_2.setSolution("步骤1：点击“文件”按钮，在下拉列表中选择“打开”，在弹出的对话框中，找到考生文件夹下的“行政区划代码对照表.xlsx”，点击“打开”。选中工作表名“Sheet1”，单击鼠标右键，在下拉列表中，选择“移动或复制”。弹出“移动或复制工作表”对话框，勾选“建立副本”，在“将选定工作表移至工作簿”下拉列表中选择“Excel.xlsx”，选中“名单”，点击“确定”。步骤2：关闭打开的“行政区划代码对照表.xlsx”工作簿，在“Excel.xlsx”工作簿中，选中“Sheet1”，单击鼠标右键，在下拉列表中，点击“重命名”，将其名称修改为“行政区划代码”。再次单击鼠标右键，在下拉列表中，选择“工作表标签颜色”中的“标准，紫色”。");
                        sp2_2.setTotalScore(0.5);
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_2.setWrongInfoTemplet("当前“行政区划代码”工作表未放在“名单”工作表的左侧");
                        result.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();
                        foreach (var item in sp2_2.getWrongInfo())
                            wrongInfo.Add(item);

                    }
                    catch (Exception ex4)
                    {
                        wrongInfo.Add("评分点2.2异常(" + ex4.Message + ")");
                    }

                    try
                    {
                        // Point 2.3 passes the sheet name, the literal 1 and Equal mode to
                        // CheckTabColor. The tab colour is judged entirely inside that helper.
                        ScorePoint sp2_3 = new ScorePoint("2.3", CheckPrs.CheckTabColor(ref user_doc,ref answer_doc,"行政区划代码",1,CheckPrs.CheckMode.Equal));
                        sp2_3.setDescription("“WPS表格.xlsx”中，“行政区划代码”工作表标签颜色应设置为“标准紫色”");
                        sp2_3.setSolution("步骤1：点击“文件”按钮，在下拉列表中选择“打开”，在弹出的对话框中，找到考生文件夹下的“行政区划代码对照表.xlsx”，点击“打开”。选中工作表名“Sheet1”，单击鼠标右键，在下拉列表中，选择“移动或复制”。弹出“移动或复制工作表”对话框，勾选“建立副本”，在“将选定工作表移至工作簿”下拉列表中选择“Excel.xlsx”，选中“名单”，点击“确定”。步骤2：关闭打开的“行政区划代码对照表.xlsx”工作簿，在“Excel.xlsx”工作簿中，选中“Sheet1”，单击鼠标右键，在下拉列表中，点击“重命名”，将其名称修改为“行政区划代码”。再次单击鼠标右键，在下拉列表中，选择“工作表标签颜色”中的“标准，紫色”。");
                        sp2_3.setTotalScore(0.3);
                        sp2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_3.setWrongInfoTemplet("当前“行政区划代码”工作表标签颜色未设置为“标准，紫色”");
                        result.Add(sp2_3.getResult());
                        totalScore += sp2_3.getUserScore();
                        foreach (var item in sp2_3.getWrongInfo())
                            wrongInfo.Add(item);

                    }
                    catch (Exception ex5)
                    {
                        wrongInfo.Add("评分点2.3异常(" + ex5.Message + ")");
                    }

                    try
                    {
                        // Point 2.4 hands the same sheet to CheckTabImage in Equal mode. It shares
                        // its solution text with point 2.5.
                        ScorePoint sp26 = new ScorePoint("2.4", CheckPrs.CheckTabImage(ref user_doc,ref answer_doc,"行政区划代码", CheckPrs.CheckMode.Equal));
                        sp26.setDescription("“行政区划代码”工作表中，应将图片“map.jpg”设置为工作表的背景");
                        sp26.setSolution("步骤3：在“行政区划代码”工作表中，切换到“页面布局”选项卡，单击“页面设置”组中的“背景”按钮。在考生文件夹中，选择“map.jpg”，点击“插入”。取消勾选“工作选项”组中网格线的“查看”。");
                        sp26.setTotalScore(0.5);
                        sp26.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp26.setWrongInfoTemplet("当前“行政区划代码”工作表背景图片设置错误");
                        result.Add(sp26.getResult());
                        totalScore += sp26.getUserScore();
                        foreach (var item in sp26.getWrongInfo())
                            wrongInfo.Add(item);

                    }
                    catch (Exception ex6)
                    {
                        wrongInfo.Add("评分点2.4异常(" + ex6.Message + ")");
                    }

                    try
                    {
                        // Point 2.5 asks CheckSheetViewProperties about the sheet. In
                        // SpreadsheetML, gridline display is an attribute of a worksheet's sheet
                        // view.
                        ScorePoint sp27 = new ScorePoint("2.5", CheckPrs.CheckSheetViewProperties(ref user_doc,ref answer_doc,"行政区划代码", CheckPrs.CheckMode.Equal));
                        sp27.setDescription("“行政区划代码”工作表中，应不显示网格线");
                        sp27.setSolution("步骤3：在“行政区划代码”工作表中，切换到“页面布局”选项卡，单击“页面设置”组中的“背景”按钮。在考生文件夹中，选择“map.jpg”，点击“插入”。取消勾选“工作选项”组中网格线的“查看”。");
                        sp27.setTotalScore(0.5);
                        sp27.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp27.setWrongInfoTemplet("当前“行政区划代码”工作表的网格线未设置为“无”");
                        result.Add(sp27.getResult());
                        totalScore += sp27.getUserScore();
                        foreach (var item in sp27.getWrongInfo())
                            wrongInfo.Add(item);

                    }
                    catch (Exception ex7)
                    {
                        wrongInfo.Add("评分点2.5异常(" + ex7.Message + ")");
                    }

                    #endregion

                    #region 第3题

                    #region 3.1#A列
                    try
                    {

                        // The collector for point 3.1.1 works on whichever workbook it is handed,
                        // so the same code reads both the candidate and the reference. It records
                        // the values of A100:A120 and one true flag for each entry whose number
                        // format qualifies.
                        ScorePoint sp3_1 = new ScorePoint("3.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // The whole value object is stored under a single key, cellvalues,
                                // so every value in the block becomes part of this point's
                                // properties.
                                JObject jObject1 = GetPrs.GetCellValue(ref doc, "名单", "A100:A120");
                                values.Add("cellvalues", jObject1);

                                // The array holds a single range. Each entry in the returned
                                // object pairs a key with a format text, and that key is reused as
                                // the flag name below.
                                JObject jAlignment = GetPrs.GetCellsNumberingFormatCode(ref doc, "名单", new String[] {"A100:A120" });
                                foreach (var item  in jAlignment)
                                {
                                    // Only the format text 文本 or the code 00000 earns a flag. An
                                    // entry with any other format adds nothing, so a block where
                                    // half the cells use General yields flags for the other half
                                    // only.
                                    if (item.Value.ToString() == "文本" || item.Value.ToString() == "00000")
                                    {
                                        values.Add(item.Key, true);
                                    }

                                }
                            }));
                        sp3_1.setDescription("“名单”工作表中，“序号”列中应输入格式为“00001、00002、00003......”的顺序号");
                        sp3_1.setSolution("步骤1：在“名单”工作表中，选中A4单元格，在编辑栏中输入“00001”，选中A4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。。");
                        sp3_1.setTotalScore(0.5);
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_1.setWrongInfoTemplet("当前“名单”工作表的A列顺序号输入错误");
                        result.Add(sp3_1.getResult());
                        totalScore += sp3_1.getUserScore();
                        foreach (var item in sp3_1.getWrongInfo())
                            wrongInfo.Add(item);

                    }
                    catch (Exception ex8)
                    {
                        wrongInfo.Add("评分点3.1异常(" + ex8.Message + ")");
                    }
                    #endregion

                    #region 3.2#D列

                    try
                    {
                        // Point 3.2.1 compares the text of D4:D80 on 名单 between the two workbooks
                        // in Equal mode.
                        ScorePoint sp3_2 = new ScorePoint("3.2.1", CheckPrs.CheckCellText(ref user_doc,ref answer_doc,"名单","D4:D80",CheckPrs.CheckMode.Equal));
                        sp3_2.setDescription("“名单”工作表中，“性别”列的空白单元格中应输入“男”");
                        sp3_2.setSolution("骤2：在“名单”工作表中，选中D4:D1777区域，切换到“开始”选项卡，单击“编辑”组中的“查找和替换”下拉按钮，在下拉列表中，点击“替换”选项。弹出“查找和替换”对话框，在“查找内容”文本框为空，“替换为”文本框输入“男”点击“全部替换”，点击“确定”，点击“关闭”。");
                        sp3_2.setTotalScore(0.5);
                        sp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_2.setWrongInfoTemplet("当前“名单”工作表的“性别”列文本输入错误");
                        result.Add(sp3_2.getResult());
                        totalScore += sp3_2.getUserScore();
                        foreach (var item in sp3_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex9)
                    {
                        wrongInfo.Add("评分点3.3异常(" + ex9.Message + ")");
                    }

                    #endregion

                    #region 3.3#E列

                    try
                    {

                        // Point 3.3.1 passes a single cell, E3, to CheckCellText. That cell
                        // carries the heading of the inserted column.
                        ScorePoint sp3_3 = new ScorePoint("3.3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "名单","E3", CheckPrs.CheckMode.Equal));
                        sp3_3.setDescription("“名单”工作表中，“性别”和“部门代码”列之间应插入一个空列，列标题为“地区”");
                        sp3_3.setSolution("步骤3：选中E列，单击鼠标右键，在下拉列表中，选择“插入”。选中E3单元格，在编辑栏中输入标题“地区”");
                        sp3_3.setTotalScore(0.5);
                        sp3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_3.setWrongInfoTemplet("当前“名单”工作表E3单元格未输入标题“地区”");
                        result.Add(sp3_3.getResult());
                        totalScore += sp3_3.getUserScore();
                        foreach (var item in sp3_3.getWrongInfo())
                            wrongInfo.Add(item);

                    }
                    catch (Exception ex10)
                    {
                        wrongInfo.Add("评分点3.4异常(" + ex10.Message + ")");
                    }

                    try
                    {
                        // Point 3.3.2 checks E4:E120 with CheckCellText in Equal mode and is worth
                        // a full mark of 1.
                        ScorePoint sp3_4 = new ScorePoint("3.3.2", CheckPrs.CheckCellText(ref user_doc,ref answer_doc, "名单", "E4:E120", CheckPrs.CheckMode.Equal));
                        sp3_4.setSolution("步骤4：在“名单”工作表中，选中E4单元格，在编辑栏中输入公式“=LOOKUP(MID(B4,5,2),LEFT(行政区划代码!B$4:B$38,2),MID(行政区划代码!B$4:B$38,4,LEN(行政区划代码!B$4:B$38)-3))”。选中E4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        sp3_4.setDescription("“名单”工作表中，“地区”列单元格的数值应与参考答案一致");
                        sp3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_4.setTotalScore(1);
                        sp3_4.setWrongInfoTemplet("当前“名单”工作表“地区”列数据输入有误");
                        result.Add(sp3_4.getResult());
                        totalScore += sp3_4.getUserScore();
                        foreach (var item in sp3_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex11)
                    {
                        wrongInfo.Add("评分点3.5异常(" + ex11.Message + ")");
                    }

                    #endregion

                    #region 3.4#F列

                    try
                    {
                        // Point 3.4.1 checks F4:F150 with CheckCellText in Equal mode. Its
                        // solution text covers both the formula and switching the column to a
                        // general format.
                        ScorePoint sp3_5 = new ScorePoint("3.4.1", CheckPrs.CheckCellText(ref user_doc,ref answer_doc,"名单","F4:F150",CheckPrs.CheckMode.Equal));
                        sp3_5.setDescription("“名单”工作表中，“部门代码”列单元格的数值应与参考答案一致");
                        sp3_5.setSolution("骤6：选中F4单元格，在编辑栏中输入公式“=LEFT(B4,3)”。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤5：在“名单”工作表中，选中F列，切换到“开始”选项卡，单击“数字”组中下拉按钮，在下拉列表中，点击“常规”选项。");
                        sp3_5.setTotalScore(1);
                        sp3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_5.setWrongInfoTemplet("当前“名单”工作表“部门代码”列数据输入有误");
                        result.Add(sp3_5.getResult());
                        totalScore += sp3_5.getUserScore();
                        foreach (var item in sp3_5.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex12)
                    {
                        wrongInfo.Add("评分点3.6异常(" + ex12.Message + ")");
                    }

                    #endregion

                    #region 3.5#L列

                    try
                    {
                        // Point 3.5.1 checks L4:L54 of the total column with CheckCellText in
                        // Equal mode.
                        ScorePoint sp3_6 = new ScorePoint("3.5.1", CheckPrs.CheckCellText(ref user_doc,ref answer_doc,"名单","L4:L54",CheckPrs.CheckMode.Equal));
                        sp3_6.setDescription("“名单”工作表中，“总成绩”列单元格值应与参考答案一致");
                        sp3_6.setSolution("步骤7：选中L4单元格，在编辑栏中输入公式“=IF(MID(B4,4,1)=1,J4*0.5+K4*0.5,J4*0.6+K4*0.4)”。选中L4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        sp3_6.setTotalScore(1);
                        sp3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp3_6.setWrongInfoTemplet("当前“名单”工作表“总成绩”列数据输入有误");
                        result.Add(sp3_6.getResult());
                        totalScore += sp3_6.getUserScore();
                        foreach (var item in sp3_6.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex13)
                    {
                        wrongInfo.Add("评分点3.7异常(" + ex13.Message + ")");
                    }

                    #endregion


                    #endregion


                    #region 第4题

                    #region 4.1#标题1样式

                    try
                    {
                        // Points 4.1.1 to 4.1.3 each call GetSheetTitleStyle for the style named
                        // 标题 1 on 名单 and read one aspect of it. Because each point repeats the
                        // call, a failed lookup costs only the point that made it.
                        ScorePoint sp4_1_1 = new ScorePoint("4.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                            JObject jObject = GetPrs.GetSheetTitleStyle(ref doc, "名单", "标题 1");

                            // The key is looked up exactly as written, trailing space included. If
                            // the entry is absent or names another font, no fontName flag is added
                            // and values stays empty.
                            if (jObject["Font-fontName "] != null && jObject["Font-fontName "].ToString() == "微软雅黑")
                            {
                                values.Add("fontName", true);
                            }
                        }));
                        sp4_1_1.setDescription("“名单”工作表中，“标题1”样式的字体应为“微软雅黑”");
                        sp4_1_1.setSolution("");
                        sp4_1_1.setTotalScore(0.5);
                        sp4_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_1_1.setWrongInfoTemplet("当前“名单”工作表单元格样式“标题 1”的字体设置错误");
                        result.Add(sp4_1_1.getResult());
                        totalScore += sp4_1_1.getUserScore();
                        foreach (var item in sp4_1_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex14)
                    {
                        wrongInfo.Add("评分点4.1.1异常(" + ex14.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp4_1_2 = new ScorePoint("4.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject jObject = GetPrs.GetSheetTitleStyle(ref doc, "名单", "标题 1");

                            // The font size entry must read as the text 14 for the Font-sz flag to
                            // be added.
                            if (jObject["Font-sz"] != null && jObject["Font-sz"].ToString() == "14")
                            {
                                values.Add("Font-sz", true);
                            }

                            // The regular-style flag needs both the bold and the italic entries
                            // present and neither equal to True. For example, Bold False with
                            // Italic False adds 常规, while Bold True, or a style that has no Italic
                            // entry, adds nothing.
                            if (jObject["Bold "] != null && jObject["Italic "] != null && jObject["Bold "].ToString() != "True" && jObject["Italic "].ToString() != "True")
                            {
                                values.Add("常规", true);
                            }


                        }));
                        sp4_1_2.setDescription("“名单”工作表中，“标题1”样式的字号应为“14磅”，字形为“常规”");
                        sp4_1_2.setSolution("");
                        sp4_1_2.setTotalScore(0.5);
                        sp4_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_1_2.setWrongInfoTemplet("当前“名单”工作表单元格样式“标题 1”的字号或字形设置错误");
                        result.Add(sp4_1_2.getResult());
                        totalScore += sp4_1_2.getUserScore();
                        foreach (var item in sp4_1_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex15)
                    {
                        wrongInfo.Add("评分点4.1.2异常(" + ex15.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp4_1_3 = new ScorePoint("4.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject jObject = GetPrs.GetSheetTitleStyle(ref doc, "名单", "标题 1");

                            // The horizontal alignment must be exactly centerContinuous, the
                            // SpreadsheetML value for centring across a selection.
                            if (jObject["Horizontal"] != null && jObject["Horizontal"].ToString() == "centerContinuous")
                            {
                                values.Add("Horizontal", true);
                            }
                        }));
                        sp4_1_3.setDescription("“名单”工作表中，“标题1”样式的水平对齐方式应为“跨列居中”");
                        sp4_1_3.setSolution("");
                        sp4_1_3.setTotalScore(0.5);
                        sp4_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_1_3.setWrongInfoTemplet("当前“名单”工作表单元格样式“标题 1”的对齐方式设置错误");
                        result.Add(sp4_1_3.getResult());
                        totalScore += sp4_1_3.getUserScore();
                        foreach (var item in sp4_1_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex16)
                    {
                        wrongInfo.Add("评分点4.1.1异常(" + ex16.Message + ")");
                    }

                    try
                    {
                        // Point 4.1.4 compares the cell style names of A1:L1 on 名单 in Equal mode.
                        ScorePoint sp4_1_4 = new ScorePoint("4.1.4", CheckPrs.CheckCellStyleName(ref user_doc,ref answer_doc,"名单","A1:L1",CheckPrs.CheckMode.Equal));
                        sp4_1_4.setDescription("“名单”工作表中，应为第1行中的标题文字应用单元格样式“标题1”");
                        sp4_1_4.setSolution("步骤2：选中A1:L1单元格区域，切换到“开始”选项卡，单击“样式”组中的“单元格样式”按钮，在下拉列表中，选择“标题1”样式。");
                        sp4_1_4.setTotalScore(0.5);
                        sp4_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_1_4.setWrongInfoTemplet("当前“名单”工作表标题行的样式名称未设置为“标题 1”");
                        result.Add(sp4_1_4.getResult());
                        totalScore += sp4_1_4.getUserScore();
                        foreach (var item in sp4_1_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex17)
                    {
                        wrongInfo.Add("评分点4.2异常(" + ex17.Message + ")");
                    }

                    try
                    {
                        // Point 4.1.5 reads the comment state of 名单 through CheckCommentsStatu,
                        // which takes no range or mode argument.
                        ScorePoint sp4_1_5 = new ScorePoint("4.1.5", CheckPrs.CheckCommentsStatu(ref user_doc,ref answer_doc,"名单"));
                        sp4_1_5.setDescription("“名单”工作表中，应“隐藏”标题行的批注");
                        sp4_1_5.setSolution("步骤2：选中A1:L1单元格区域，切换到“开始”选项卡，单击“样式”组中的“单元格样式”按钮，在下拉列表中，选择“标题1”样式。");
                        sp4_1_5.setTotalScore(0.3);
                        sp4_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_1_5.setWrongInfoTemplet("当前“名单”工作表标题行的批注未隐藏");
                        result.Add(sp4_1_5.getResult());
                        totalScore += sp4_1_5.getUserScore();
                        foreach (var item in sp4_1_5.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex18)
                    {
                        wrongInfo.Add("评分点4.3异常(" + ex18.Message + ")");
                    }

                    #endregion

                    #region 4.2#数字格式

                    try
                    {
                        // Point 4.2.1 compares number format codes over J1500:L1510 in Equal mode.
                        // That block is the only range this call examines.
                        ScorePoint sp4_2_1 = new ScorePoint("4.2.1", CheckPrs.CheckCellNumberingFormatCode(ref user_doc,ref answer_doc,"名单", "J1500:L1510", CheckPrs.CheckMode.Equal));
                        sp4_2_1.setDescription("“名单”工作表中，“笔试分数、面试分数、总成绩”3列应设置为形如“123.320分”，且能正确参与运算的数值类数字格式");
                        sp4_2_1.setSolution("步骤4：选中J4:L1777数据区域，单击J4单元格左上角的下拉列表，选择“转换为数字”选项。在选中区域的任意位置，点击鼠标右键，在下拉列表中，选择“设置单元格格式”，弹出“设置单元格格式”对话框，选择“数字”选项卡，点击“自定义”，在右侧的“类型”下拉列表中选择“0.00”，在文本框中将其修改为“0.000分”，单击“确定”按钮。");
                        sp4_2_1.setTotalScore(0.5);
                        sp4_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_2_1.setWrongInfoTemplet("当前“名单”工作表数据区域J4:L1777的单元格格式设置错误");
                        result.Add(sp4_2_1.getResult());
                        totalScore += sp4_2_1.getUserScore();
                        foreach (var item in sp4_2_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex19)
                    {
                        wrongInfo.Add("评分点4.4异常(" + ex19.Message + ")");
                    }

                    #endregion

                    #region 4.3#数据有效性

                    try
                    {
                        // The collector for 4.3.1 reads the validation rule and its error warning
                        // for B4:B1777. The warning object is stored whatever the rule type, so it
                        // is part of the properties even when no DataValidation flag is added.
                        ScorePoint sp4_3_1 = new ScorePoint("4.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject jObject = GetPrs.GetSheetDataValidation(ref doc, "名单", "B4:B1777");
                            JObject warning = GetPrs.GetDataValidationWarning(ref doc, "名单", "B4:B1777");
                            values.Add("Warning", warning);
                            // Three rule shapes earn the DataValidation flag. They are a custom
                            // rule with formula LEN(B4)=12, or a textLength rule whose operator is
                            // equal and whose formula is either 12 or LEN(B4)=12. A whole-number
                            // rule, a textLength rule with operator between, or a rule with no
                            // type adds no flag.
                            if (jObject["type"] != null)
                            {
                                if (jObject["type"].ToString() == "custom")
                                {
                                    if (jObject["formula1"] != null && jObject["formula1"].ToString() == "LEN(B4)=12")
                                    {
                                        values.Add("DataValidation", true);
                                    }
                                }
                                else if (jObject["type"].ToString() == "textLength")
                                {
                                    // The branches are exclusive, so at most one DataValidation
                                    // key is added per run and Add never meets an existing key
                                    // here.
                                    if (jObject["formula1"] != null && jObject["formula1"].ToString() == "12" && jObject["operator"] != null && jObject["operator"].ToString() == "equal")
                                    {
                                        values.Add("DataValidation", true);
                                    }
                                    else if (jObject["formula1"] != null && jObject["formula1"].ToString() == "LEN(B4)=12" && jObject["operator"] != null && jObject["operator"].ToString() == "equal")
                                    {
                                        values.Add("DataValidation", true);
                                    }
                                }
                            }
                        }));
                        sp4_3_1.setDescription("“名单”工作表中，“准考证号”列应设置数据有效性，错误信息为“超出范围请重新输入！”");
                        sp4_3_1.setSolution(" ");
                        sp4_3_1.setTotalScore(0.7);
                        sp4_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_3_1.setWrongInfoTemplet("当前“名单”工作表“准考证号”列的数据有效性设置错误");
                        result.Add(sp4_3_1.getResult());
                        totalScore += sp4_3_1.getUserScore();
                        foreach (var item in sp4_3_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex20)
                    {
                        wrongInfo.Add("评分点4.4异常(" + ex20.Message + ")");
                    }

                    try
                    {
                        // Point 4.3.2 lists both the relative and the column-absolute spelling of
                        // the length formula for B4:B1777 in Has mode. The three trailing false
                        // arguments go to the helper unchanged.
                        ScorePoint sp4_3_2 = new ScorePoint("4.3.2", CheckPrs.CheckCellConditionalFormattingRuleExtra(ref user_doc, ref answer_doc, "名单", "B4:B1777", CheckPrs.CheckMode.Has, new List<string>() { "LEN(B4)<>12", "LEN($B4)<>12" }, false, false, false));
                        sp4_3_2.setDescription("“名单”工作表中，应为“准考证号”列设置条件格式，错误数据以“标准红色”文本标出");
                        sp4_3_2.setSolution("步骤6：选中B4:B1777单元格区域，切换到“开始”选项卡，单击“样式”组下的“条件格式”下拉按钮，在下拉列表中，选择“新建规则”。弹出“新建格式规则”对话框，在“选择规则类型”列表框中选择“使用公式确定要设置格式的单元格”，在下方的文本框中输入“=(len(B4)<>12)”，单击下方的“格式”按钮，弹出“设置单元格格式”对话框，切换到“字体”选项卡，将“颜色”设置为标准色的红色，设置完成后，单击“确定”按钮。");
                        sp4_3_2.setTotalScore(1);
                        sp4_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_3_2.setWrongInfoTemplet("当前“名单”工作表“准考证号”列单元格条件格式设置错误");
                        result.Add(sp4_3_2.getResult());
                        totalScore += sp4_3_2.getUserScore();
                        foreach (var item in sp4_3_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex23)
                    {
                        wrongInfo.Add("评分点4.9异常(" + ex23.Message + ")");
                    }

                    #region 4.11

                    try
                    {
                        // The collector for 4.3.3 does no filtering. It stores the whole
                        // validation object and the whole warning object for K4:K1777 under two
                        // keys, so every field those getters return becomes part of this point's
                        // properties.
                        ScorePoint sp4_3_3 = new ScorePoint("4.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject jObject1 = GetPrs.GetSheetDataValidation(ref doc, "名单", "K4:K1777");
                            JObject warning = GetPrs.GetDataValidationWarning(ref doc, "名单", "K4:K1777");

                            values.Add("validation", jObject1);
                            values.Add("warning", warning);
                        }));
                        sp4_3_3.setDescription("“名单”工作表中，“面试分数”列应设置数据有效性，错误信息为“超出范围请重新输入！”");
                        sp4_3_3.setSolution("步骤7：选中K4:K1777单元格区域，切换到“数据”选项卡，单击“数据工具”组中的“数据有效性”下拉按钮，在下拉列表中，选择“数据有效性”。弹出“数据有效性”对话框，在“设置”选项卡下，选择“允许”为“整数”，“数据”为“介于”，“最小值”为0，“最大值”为100。在“出错警告”选项卡下，“样式”里面选择“信息”，在“错误信息”里面输入“超出范围请重新输入！”，点击“确定”。");
                        sp4_3_3.setTotalScore(0.7);
                        sp4_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_3_3.setWrongInfoTemplet("当前“名单”工作表“面试分数”列的数据有效性设置错误或错误信息设置错误");
                        result.Add(sp4_3_3.getResult());
                        totalScore += sp4_3_3.getUserScore();
                        foreach (var item in sp4_3_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex24)
                    {
                        wrongInfo.Add("评分点4.10异常(" + ex24.Message + ")");
                    }

                    try
                    {
                        // The collector for 4.3.4 finds the conditional-formatting block on 名单
                        // that covers K4:K1777 and picks its rule with the highest precedence. It
                        // records that rule's type, an optional data-bar ShowValue, a formula flag
                        // and the colours of its differential format. Nothing is recorded when the
                        // sheet or the block is missing.
                        ScorePoint sp4_3_4 = new ScorePoint("4.3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            DocumentFormat.OpenXml.Spreadsheet.Worksheet workSheet = Common.GetWorksheet(ref doc, "名单");
                            string first = "";
                            if (workSheet != null)
                            {
                                // Blocks are tested in document order, and the first whose sqref
                                // Common.isInRangess accepts against K4:K1777 is used; any later
                                // matching block is ignored.
                                ConditionalFormatting conditionRange = workSheet.Elements<ConditionalFormatting>().Where(c => Common.isInRangess(c.SequenceOfReferences.ToString(), "K4:K1777")).FirstOrDefault();
                                if (conditionRange != null)
                                {
                                    // first is the top-left cell of the block's first reference
                                    // with dollar signs removed, so $K$4:$K$1777 becomes K4. The
                                    // formulas below are searched for that cell name.
                                    first = conditionRange.SequenceOfReferences.ToString().Split(':')[0].Replace("$", "");
                                    IEnumerable<ConditionalFormattingRule> rules = conditionRange.Elements<ConditionalFormattingRule>();
                                    if (rules.Any())
                                    {
                                        // The loop finds the smallest priority number among the
                                        // rules, and in SpreadsheetML the smallest number is
                                        // applied first. For priorities 3, 1 and 2 it starts at 3,
                                        // drops to 1 and stays there.
                                        int priority = int.Parse(rules.First().Priority.ToString());
                                        foreach (var rule in rules)
                                        {
                                            if (int.Parse(rule.Priority.ToString()) < priority)
                                            {
                                                priority = int.Parse(rule.Priority.ToString());
                                            }
                                        }
                                        // Priority is matched as text against the minimum. If two
                                        // rules share that priority, the first in document order
                                        // is taken.
                                        ConditionalFormattingRule topRule = rules.Where(c => c.Priority.ToString() == priority.ToString()).FirstOrDefault();

                                        // A rule without a type attribute records neither type nor
                                        // ShowValue, but its formulas and format are still
                                        // examined below.
                                        if (topRule.Type != null)
                                        {
                                            values.Add("type", topRule.Type.ToString());
                                            if (topRule.Elements<DataBar>().Any())
                                            {
                                                DataBar dataBar = topRule.Elements<DataBar>().FirstOrDefault();
                                                if (dataBar.ShowValue != null)
                                                {
                                                    values.Add("ShowValue", dataBar.ShowValue.ToString());
                                                }
                                            }
                                        }

                                        // A formula from the top rule is kept when it mentions the
                                        // anchor cell and does not contain the column letter
                                        // followed by a dollar sign; every dollar sign is then
                                        // removed. With first K4, OR($K4<0,$K4>100) is kept as
                                        // OR(K4<0,K4>100), while OR($K4<0,K$4>100) is dropped
                                        // because it contains K$.
                                        ArrayList formulas = new ArrayList();
                                        foreach (var formula in topRule.Elements<DocumentFormat.OpenXml.Spreadsheet.Formula>())
                                        {
                                            if (formula.Text.Contains(first) && !formula.Text.Contains(first.Substring(0, 1) + "$"))
                                            {
                                                formulas.Add(formula.Text.Replace("$", ""));
                                            }
                                        }
                                        foreach (string formula in formulas)
                                        {
                                            // A kept formula sets the flag when it contains OR,
                                            // MOD(K4,1)<>0, K4>100 and K4<0 in any order, for
                                            // example OR(K4<0,K4>100,MOD(K4,1)<>0).
                                            if (formula.Contains("OR") && formula.Contains("MOD(" + first + ",1)<>0") && formula.Contains(first + ">100") && formula.Contains(first + "<0"))
                                            {
                                                // The indexer is used instead of Add because several
                                                // formulas may match. JObject.Add would throw on a
                                                // second match, while assignment simply sets true
                                                // again.
                                                values["formula"] = true;
                                            }
                                        }

                                        // FormatId is a zero-based index into the stylesheet's
                                        // differential formats, so a formatId of 0 picks the first
                                        // DifferentialFormat element.
                                        if (topRule.FormatId != null)
                                        {
                                            int formatId = int.Parse(topRule.FormatId.ToString());
                                            Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            if (stylesheet.DifferentialFormats != null)
                                            {
                                                DifferentialFormat format = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);
                                                // The background entry is recorded only when the
                                                // first BackgroundColor found carries an RGB value;
                                                // a themed background adds nothing here.
                                                if (format.Descendants<BackgroundColor>().Any() && format.Descendants<BackgroundColor>().First().Rgb != null)
                                                {
                                                    values.Add("backgroundColor", format.Descendants<BackgroundColor>().First().Rgb.ToString());
                                                }
                                                // The first Color descendant of the differential
                                                // format is recorded under the font keys. It may
                                                // yield an RGB value, a theme index, both or
                                                // neither.
                                                if (format.Descendants<DocumentFormat.OpenXml.Spreadsheet.Color>().Any())
                                                {
                                                    DocumentFormat.OpenXml.Spreadsheet.Color fontColor = format.Descendants<DocumentFormat.OpenXml.Spreadsheet.Color>().First();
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
                        }));
                        sp4_3_4.setDescription("“名单”工作表中，应为“面试”列设置条件格式，错误数据以“标准红色”文本标出");
                        sp4_3_4.setSolution("步骤8：选中K4:K1777单元格区域，切换到“开始”选项卡，单击“样式”组下的“条件格式”下拉按钮，在下拉列表中，选择“新建规则”。弹出“新建格式规则”对话框，在“选择规则类型”列表框中选择“只为包含以下内容的单元格设置格式”，在“只为满足以下条件单元格设置格式”中设置“单元格值”，“未介于”“0”到“100”。点击“格式”，设置字体颜色为“标准，红色”，点击“确定”。");
                        sp4_3_4.setTotalScore(1);
                        sp4_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_3_4.setWrongInfoTemplet("当前“名单”工作表“面试分数”列单元格条件格式设置错误");
                        result.Add(sp4_3_4.getResult());
                        totalScore += sp4_3_4.getUserScore();
                        foreach (var item in sp4_3_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex25)
                    {
                        wrongInfo.Add("评分点4.3.4异常(" + ex25.Message + ")");
                    }
                    try
                    {
                        // The collector for 4.4.1 records table as true when 名单 has a table.
                        // Otherwise it judges by the fills of A3 and A4: a fill other than none on
                        // either cell gives true, and none on both gives false. With no table and
                        // a null fill object, no key is added.
                        ScorePoint sp4_4_1 = new ScorePoint("4.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject fill = GetPrs.GetCellFill(ref doc, "名单", "A3:A4");
                            if (GetPrs.GetTableNameNoRefer(ref doc, "名单")["tableName"] == null)
                            {
                                if (fill != null)
                                {
                                    // One filled cell is enough, so A3 reading none while A4 reads
                                    // anything else still yields true.
                                    if (fill["A3"].ToString() != "none" || fill["A4"].ToString() != "none")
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
                        }));
                        sp4_4_1.setDescription("“名单”工作表中，应为整个数据区域套用一个表格格式");
                        sp4_4_1.setSolution("");
                        sp4_4_1.setTotalScore(0.5);
                        sp4_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_4_1.setWrongInfoTemplet("当前“名单”工作表未套用表格样式");
                        result.Add(sp4_4_1.getResult());
                        totalScore += sp4_4_1.getUserScore();
                        foreach (var item in sp4_4_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex26)
                    {
                        wrongInfo.Add("评分点4.4.1异常(" + ex26.Message + ")");
                    }

                    try
                    {
                        // The collector for 4.4.2 records autoFilter as true when 名单 contains no
                        // AutoFilter element and false otherwise. It also stores the bold state of
                        // A3:I3 as a nested object.
                        ScorePoint sp4_4_2 = new ScorePoint("4.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Descendants searches the whole worksheet tree, so an AutoFilter
                            // anywhere under the sheet counts.
                            if (Common.GetWorksheet(ref doc, "名单").Descendants<AutoFilter>().FirstOrDefault() == null)
                            {
                                values.Add("autoFilter", true);
                            }
                            else
                            {
                                values.Add("autoFilter", false);
                            }

                            JObject jObject = GetPrs.GetCellFontBold(ref doc, "名单", "A3:I3");
                            values.Add("bold", jObject);
                        }));
                        sp4_4_2.setDescription("“名单”工作表中，应取消筛选，并将整个数据区域转换为普通区域");
                        sp4_4_2.setSolution("步骤9：单击工作区域任意单元格，按住Ctrl+A组合键全选中单元格，切换到“开始”选项卡，单击“样式”组中的“套用表格格式”下拉按钮，在下拉列表中，为表格选择一种表格样式，点击“确定”。");
                        sp4_4_2.setTotalScore(0.5);
                        sp4_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_4_2.setWrongInfoTemplet("“名单”工作表未套用表格样式并将其转换为普通区域");
                        result.Add(sp4_4_2.getResult());
                        totalScore += sp4_4_2.getUserScore();
                        foreach (var item in sp4_4_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex27)
                    {
                        wrongInfo.Add("评分点4.4.2异常(" + ex27.Message + ")");
                    }
                    #endregion

                    #endregion

                    #region 4.5#行高 列宽

                    // The source workbook is opened here rather than at the start. Its errors
                    // therefore join openDocErrors only after points 1.1 through 4.4.2 have run.
                    foreach (var item in Common.OpenDoc(source_file_path, source_file, ref source_doc))
                    {
                        openDocErrors.Add(item);
                    }

                    // When the source file fails to open, point 4.5.1 is skipped and adds no
                    // result entry, while the later points still run.
                    if (source_doc != null)
                    {
                        try
                        {
                            // Point 4.5.1 compares the candidate's row heights on 名单 with the
                            // source workbook instead of the reference workbook, in Greater mode.
                            // The numeric arguments go to CheckRowHeight as given.
                            ScorePoint sp4_5_1 = new ScorePoint("4.5.1", CheckPrs.CheckRowHeight(ref user_doc,ref source_doc,"名单",1, 19,CheckPrs.CheckMode.Greater, 1, 40));
                            sp4_5_1.setDescription("“名单”工作表中，应适当加大行高");
                            sp4_5_1.setSolution("");
                            sp4_5_1.setTotalScore(0.3);
                            sp4_5_1.setWrongInfoTemplet("当前“名单”工作表中，未适当加大行高");
                            // This point uses a different marking mode from every other point in
                            // Check.
                            sp4_5_1.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp4_5_1.getResult());
                            totalScore += sp4_5_1.getUserScore();
                            foreach (var item in sp4_5_1.getWrongInfo())
                                wrongInfo.Add(item);
                        }
                        catch (Exception ex28)
                        {
                            wrongInfo.Add("评分点4.5.1异常!(" + ex28.Message + ")");
                        }

                        // Close runs after the try block, so the source workbook is released even
                        // when the row-height check throws. Setting the field to null drops the
                        // closed document.
                        source_doc.Close();
                        source_doc = null;
                    }
                    #endregion
                    #region 自动调整各列列宽
                    try
                    {
                        // Point 4.5.2 compares the column widths on 名单 with the reference workbook
                        // in Equal mode. Its numeric arguments go to CheckColumnWidth unchanged.
                        ScorePoint sp2_ = new ScorePoint("4.5.2", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "名单", 2,2, CheckPrs.CheckMode.Equal,1,40));
                        sp2_.setDescription("“名单”工作表中，应自动调整各列列宽至合适的大小");
                        sp2_.setSolution("");
                        sp2_.setTotalScore(0.3);
                        sp2_.setWrongInfoTemplet("当前“名单”工作表中，未自动调整各列列宽");
                        sp2_.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_.getResult());
                        totalScore += sp2_.getUserScore();
                        foreach (var item in sp2_.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex29)
                    {
                        wrongInfo.Add("评分点4.5.2异常!(" + ex29.Message + ")");
                    }
                    #endregion
                    #region rg

                    try
                    {
                        // Point 4.6.1 compares the frozen-pane setup of 名单 with the reference
                        // workbook in Equal mode.
                        ScorePoint sp4_6_1 = new ScorePoint("4.6.1", CheckPrs.CheckPaneFrozen(ref user_doc,ref answer_doc,"名单",CheckPrs.CheckMode.Equal));
                        sp4_6_1.setDescription("“名单”工作表中，应为工作表的第1～3行设置冻结拆分窗格");
                        sp4_6_1.setSolution("");
                        sp4_6_1.setTotalScore(0.5);
                        sp4_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_6_1.setWrongInfoTemplet("当前“名单”工作表“冻结窗口”设置错误");
                        result.Add(sp4_6_1.getResult());
                        totalScore += sp4_6_1.getUserScore();
                        foreach (var item in sp4_6_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex30)
                    {
                        wrongInfo.Add("评分点4.6.1异常(" + ex30.Message + ")");
                    }
                    #endregion


                    #region 4.7#首行

                    try
                    {
                        // The collector for 4.7.1 scans the entries GetDefinedName returns for
                        // 部门代码. It flags a definition that refers to 名单 with the absolute range
                        // E4:E1777 or F4:F1777, and both ranges are accepted.
                        ScorePoint sp4_7_1 = new ScorePoint("4.7.1", CheckPrs.CheckCustomProperties(ref user_doc,ref answer_doc,(ref SpreadsheetDocument doc, ref JObject values) => {
                            JObject jObject = GetPrs.GetDefinedName(ref doc, "部门代码");
                            foreach (var item in jObject)
                            {
                                // The tests check only for containment, so text around the
                                // reference is allowed: '名单'!$F$4:$F$1777 passes as well as
                                // 名单!$F$4:$F$1777.
                                if (item.Value.ToString().Contains("名单"))
                                {
                                    if (item.Value.ToString().Contains("!$E$4:$E$1777") || item.Value.ToString().Contains("!$F$4:$F$1777"))
                                    {
                                        values.Add("defindname", true);
                                    }
                                }
                            }
                        }));
                        sp4_7_1.setDescription("“名单”工作表中，应将数据区域各列的首行修改为各列的名称");
                        sp4_7_1.setSolution("");
                        sp4_7_1.setTotalScore(0.5);
                        sp4_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp4_7_1.setWrongInfoTemplet("当前“名单”工作表数据区域各列首行的名称设置错误");
                        result.Add(sp4_7_1.getResult());
                        totalScore += sp4_7_1.getUserScore();
                        foreach (var item in sp4_7_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex31)
                    {
                        wrongInfo.Add("评分点4.7.1异常(" + ex31.Message + ")");
                    }
                    #endregion

                    #endregion

                    #region 第5题

                    #region 5.1#

                    try
                    {
                        // Points 5.1.1 and 5.1.2 compare the text of B5:B24 and C5:C24 on 统计分析
                        // with the reference workbook in Equal mode.
                        ScorePoint sp5_1_1 = new ScorePoint("5.1.1", CheckPrs.CheckCellText(ref user_doc,ref answer_doc,"统计分析","B5:B24",CheckPrs.CheckMode.Equal));
                        sp5_1_1.setDescription("“统计分析”工作表中，B5:B24区域单元格值应与参考答案一致");
                        sp5_1_1.setSolution("");
                        sp5_1_1.setTotalScore(0.8);
                        sp5_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_1_1.setWrongInfoTemplet("当前“统计分析”工作表B5:B24单元格值与参考答案不一致");
                        result.Add(sp5_1_1.getResult());
                        totalScore += sp5_1_1.getUserScore();
                        foreach (var item in sp5_1_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex32)
                    {
                        wrongInfo.Add("评分点5.1.1异常(" + ex32.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp5_1_2 = new ScorePoint("5.1.2", CheckPrs.CheckCellText(ref user_doc,ref answer_doc,"统计分析","C5:C24",CheckPrs.CheckMode.Equal));
                        sp5_1_2.setDescription("“统计分析”工作表中，C5:C24区域单元格值应与参考答案一致");
                        sp5_1_2.setSolution("");
                        sp5_1_2.setTotalScore(0.8);
                        sp5_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_1_2.setWrongInfoTemplet("当前“统计分析”工作表C5:C24单元格值与参考答案不一致");
                        result.Add(sp5_1_2.getResult());
                        totalScore += sp5_1_2.getUserScore();
                        foreach (var item in sp5_1_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex33)
                    {
                        wrongInfo.Add("评分点5.1.2异常(" + ex33.Message + ")");
                    }
                    #endregion

                    #region 5.2#
                    try
                    {
                        // The collector for 5.2.1 keeps a cell's value only when that cell also
                        // has a formula, keyed the way GetCellValue keys it. If D5 holds a formula
                        // with value 12 and D6 holds a typed 8, only D5's 12 is recorded.
                        ScorePoint sp5_2_1 = new ScorePoint("5.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                            JObject jObject = GetPrs.GetCellFormula(ref doc, "统计分析", "D5:D24");
                            JObject jObject1 = GetPrs.GetCellValue(ref doc, "统计分析", "D5:D24");
                            foreach (var item in jObject1)
                            {
                                // The test looks up the value's key in the formula object, so the
                                // two getters must key cells alike for a value to be kept.
                                if (jObject[item.Key] != null)
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }));
                        sp5_2_1.setDescription("“统计分析”工作表中，D5:D24区域应使用函数，应用已定义的名称，且单元格值应与参考答案一致");
                        sp5_2_1.setSolution("");
                        sp5_2_1.setTotalScore(1);
                        sp5_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_2_1.setWrongInfoTemplet("当前“统计分析”工作表“D5:D24”区域未使用公式，或单元格值与参考答案不一致");
                        result.Add(sp5_2_1.getResult());
                        totalScore += sp5_2_1.getUserScore();
                        foreach (var item in sp5_2_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex34)
                    {
                        wrongInfo.Add("评分点5.2.1异常(" + ex34.Message + ")");
                    }

                    try
                    {
                        // Applies the same rule as 5.2.1 to E5:E24: only cells that have a formula
                        // contribute their values.
                        ScorePoint sp5_2_2 = new ScorePoint("5.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                            JObject jObject = GetPrs.GetCellFormula(ref doc, "统计分析", "E5:E24");
                            JObject jObject1 = GetPrs.GetCellValue(ref doc, "统计分析", "E5:E24");
                            foreach (var item in jObject1)
                            {
                                if (jObject[item.Key] != null)
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                        }));
                        sp5_2_2.setDescription("“统计分析”工作表中，E5:E24区域应使用函数，应用已定义的名称，且单元格值应与参考答案一致");
                        sp5_2_2.setSolution("");
                        sp5_2_2.setTotalScore(1);
                        sp5_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_2_2.setWrongInfoTemplet("当前“统计分析”工作表“E5:E24”区域未使用公式，或单元格值与参考答案不一致");
                        result.Add(sp5_2_2.getResult());
                        totalScore += sp5_2_2.getUserScore();
                        foreach (var item in sp5_2_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex35)
                    {
                        wrongInfo.Add("评分点5.2.2异常(" + ex35.Message + ")");
                    }

                    try
                    {
                        // Point 5.2.3 checks F5:F24 on 统计分析 with CheckCellText in Equal mode.
                        ScorePoint sp5_5 = new ScorePoint("5.2.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计分析", "F5:F24", CheckPrs.CheckMode.Equal));
                        sp5_5.setDescription("“统计分析”工作表中，F5:F24区域单元格值应与参考答案一致");
                        sp5_5.setSolution(" ");
                        sp5_5.setTotalScore(0.9);
                        sp5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_5.setWrongInfoTemplet("当前“统计分析”工作表F5:F24区域单元格值与参考答案不一致");
                        result.Add(sp5_5.getResult());
                        totalScore += sp5_5.getUserScore();
                        foreach (var item in sp5_5.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex36)
                    {
                        wrongInfo.Add("评分点5.5异常(" + ex36.Message + ")");
                    }

                    try
                    {
                        // Points 5.2.4 and 5.2.5 use CheckCellValue rather than CheckCellText, for
                        // G5:G24 and H5:H24.
                        ScorePoint sp5_6 = new ScorePoint("5.2.4", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "统计分析", "G5:G24", CheckPrs.CheckMode.Equal));
                        sp5_6.setDescription("“统计分析”工作表中，G5:G24区域单元格值应与参考答案一致");
                        sp5_6.setSolution("");
                        sp5_6.setTotalScore(0.9);
                        sp5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_6.setWrongInfoTemplet("当前“统计分析”工作表G5:G24区域单元格值与参考答案不一致");
                        result.Add(sp5_6.getResult());
                        totalScore += sp5_6.getUserScore();
                        foreach (var item in sp5_6.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex37)
                    {
                        wrongInfo.Add("评分点5.2.4异常(" + ex37.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp5_7 = new ScorePoint("5.2.5", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "统计分析", "H5:H24", CheckPrs.CheckMode.Equal));
                        sp5_7.setDescription("“统计分析”工作表中，H5:H24区域单元格值应与参考答案一致");
                        sp5_7.setSolution("");
                        sp5_7.setTotalScore(1);
                        sp5_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_7.setWrongInfoTemplet("当前“统计分析”工作表H5:H24区域单元格值与参考答案不一致");
                        result.Add(sp5_7.getResult());
                        totalScore += sp5_7.getUserScore();
                        foreach (var item in sp5_7.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex38)
                    {
                        wrongInfo.Add("评分点5.2.5异常(" + ex38.Message + ")");
                    }

                    #endregion

                    #region 5.3#

                    try
                    {
                        // The collector for 5.3.1 locates the conditional-formatting block inside
                        // B4:H24 on 统计分析 to learn its anchor cell. It then reads the rule details
                        // through GetCellConditionalFormattingRuleExtras and records a formula
                        // flag, a border flag and a fill flag.
                        ScorePoint sp5_8 = new ScorePoint("5.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                            DocumentFormat.OpenXml.Spreadsheet.Worksheet workSheet = Common.GetWorksheet(ref doc, "统计分析");
                            string first = "";
                            ConditionalFormatting conditionRanges=null;
                            if (workSheet != null)
                            {
                                // As in 4.3.4, the first block in document order that isInRangess
                                // accepts is used. If none matches, first stays empty and the
                                // expected formula texts below are built around an empty anchor.
                                conditionRanges = workSheet.Elements<ConditionalFormatting>().Where(c => Common.isInRangess(c.SequenceOfReferences.ToString(), "B4:H24")).FirstOrDefault();
                                // The anchor comes from the block's first reference; its dollar
                                // signs are replaced with spaces and then trimmed from the ends.
                                if (conditionRanges != null) first = conditionRanges.SequenceOfReferences.ToString().Split(':').First().Replace('$',' ').Trim();
                            }
                            // The three boolean arguments are passed as given. The returned object
                            // supplies formula0, the border style entries and the fill theme and
                            // tint that are read below.
                            JObject jObject = GetPrs.GetCellConditionalFormattingRuleExtras(ref doc, "统计分析", "B4:H24",false,false,true);
                            if (jObject["formula0"] != null)
                            {
                                // Four spellings earn the flag: the non-empty test and the
                                // even-row test in either order, with the even row written as
                                // MOD(ROW(),2)=0 or as ISEVEN(ROW(anchor)). Only formula0 is
                                // compared, and it must match one of them as exact text.
                                if (jObject["formula0"].ToString() == "AND(" + first + "<>\"\",MOD(ROW(),2)=0)" || jObject["formula0"].ToString() == "AND(MOD(ROW(),2)=0," + first + "<>\"\")"|| jObject["formula0"].ToString() == "AND("+first+ "<>\"\",ISEVEN(ROW("+first+ ")))" || jObject["formula0"].ToString() == "AND(ISEVEN(ROW(" + first + "))," + first + "<>\"\")")
                                {
                                   values.Add("formula",true) ;
                                }
                            }

                            // Both the top and the bottom border style entries must exist and
                            // differ from False; a left or right border alone does not set Border.
                            if (jObject["TopBorder style"]!=null&&jObject["BottomBorder style"] != null && jObject["TopBorder style"].ToString() != "False" && jObject["BottomBorder style"].ToString() != "False")
                            {
                                values.Add("Border", true);
                            }
                            // A themed fill first sets the fill flag to true, and the next step
                            // can overwrite it, so the order of these two checks decides the
                            // outcome.
                            if (jObject["patternFill_Theme"] != null)
                            {
                                values["patternFill_Tint"]=true;
                            }

                            // A negative tint darkens a theme colour and turns the flag false. For
                            // example, theme 4 with tint 0.8 leaves true, the same theme with tint
                            // -0.25 gives false, a negative tint with no theme still adds false,
                            // and a fill with neither entry adds no key.
                            if(jObject["patternFill_Tint"] != null && double.Parse(jObject["patternFill_Tint"].ToString()) < 0)
                            {
                                values["patternFill_Tint"] = false;
                            }
                            
                        }));
                        sp5_8.setDescription("“统计分析”工作表中，应为数据区域设置条件格式为：单元格非空、且处于偶数行时，该单元格自动以某一浅色填充并添加上下边框线");
                        sp5_8.setSolution("");
                        sp5_8.setTotalScore(1.5);
                        sp5_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_8.setWrongInfoTemplet("当前“统计分析”工作表条件格式设置错误");
                        result.Add(sp5_8.getResult());
                        totalScore += sp5_8.getUserScore();
                        foreach (var item in sp5_8.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex39)
                    {
                        wrongInfo.Add("评分点5.3.1异常(" + ex39.Message + ")");
                    }
                    #endregion

                    #region 5.4#
                    try
                    {
                        // Point 5.4.1 compares number format codes over G4:G26 on 统计分析 in Equal
                        // mode.
                        ScorePoint sp5_9 = new ScorePoint("5.4.1", CheckPrs.CheckCellNumberingFormatCode(ref user_doc,ref answer_doc,"统计分析","G4:G26", CheckPrs.CheckMode.Equal));
                        sp5_9.setDescription("“统计分析”工作表中，G5:G24区域单元格格式应修改为“百分比”，小数位数为“3”");
                        sp5_9.setSolution("");
                        sp5_9.setTotalScore(0.5);
                        sp5_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp5_9.setWrongInfoTemplet("当前“统计分析”工作表G5:G24区域单元格格式设置错误");
                        result.Add(sp5_9.getResult());
                        totalScore += sp5_9.getUserScore();
                        foreach (var item in sp5_9.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex40)
                    {
                        wrongInfo.Add("评分点5.4.1异常(" + ex40.Message + ")");
                    }
                    #endregion

                    #endregion

                    #region 第6题

                    #region 6.1#1

                    try
                    {
                        // The chart points from 6.1.1 to 6.3.5 repeat the same lookup. Each finds
                        // the sheet named 分析图表, resolves its part by relationship id, goes on only
                        // for a worksheet part and takes the first chart part of its drawing. If
                        // no sheet has that name, the collector records nothing.
                        ScorePoint sp6_1 = new ScorePoint("6.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                            Sheet obSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (obSheet == null) { return; }

                            string relId = obSheet.Id;
                            // Sheet.Id is the relationship id from the workbook part to the
                            // sheet's own part, which GetPartById resolves.
                            OpenXmlPart opart = doc.WorkbookPart.GetPartById(relId);


                            // The part is recognised by its type name. A chart sheet resolves to a
                            // ChartsheetPart, whose name does not contain WorksheetPart, so a
                            // chart placed on a chart sheet records nothing here.
                            if (opart.GetType().ToString().Contains("WorksheetPart"))
                            {
                                // Only the first chart part of the drawing is examined, so any
                                // further charts on the sheet are ignored.
                                ChartPart chartpart = (opart as WorksheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                if (chartpart != null)
                                {
                                    ChartSpace chartSpace = chartpart.ChartSpace;
                                    if (chartSpace != null && chartSpace.Elements<Chart>().Any())
                                    {
                                        // The InnerText of each series title is appended in
                                        // document order with no separator. That text includes any
                                        // reference formula as well as the cached title text, so
                                        // the result is one long string covering every series.
                                        IEnumerable<SeriesText> seriesTexts = chartSpace.Elements<Chart>().FirstOrDefault().Descendants<SeriesText>();
                                        string seriesText = "";
                                        foreach (var item in seriesTexts)
                                        {
                                            seriesText += item.InnerText;
                                        }
                                        values.Add("seriesText", seriesText);
                                    }
                                }
                            }
                        }));
                        sp6_1.setDescription("“分析图表”工作表中，应存在以“报考部门，女性人数，男性人数，其中：女性所占比例”四列数据为数据源的组合图");
                        sp6_1.setSolution("");
                        sp6_1.setTotalScore(1);
                        sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_1.setWrongInfoTemplet("当前“分析图表”工作表中不存在组合图的图表，或图表数据来源错误");
                        result.Add(sp6_1.getResult());
                        totalScore += sp6_1.getUserScore();
                        foreach (var item in sp6_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex41)
                    {
                        wrongInfo.Add("评分点6.1异常(" + ex41.Message + ")");
                    }

                    try
                    {
                        // The collector for 6.1.2 records the grouping of the first bar chart in
                        // the plot area under the key lineChart. It flags barChartSeries when one
                        // of that bar chart's series has a text reference mentioning 女性人数.
                        ScorePoint sp6_3 = new ScorePoint("6.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                            Sheet obSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (obSheet == null) { return; }

                            string relId = obSheet.Id;
                            OpenXmlPart opart = doc.WorkbookPart.GetPartById(relId);


                            if (opart.GetType().ToString().Contains("WorksheetPart"))
                            {
                                ChartPart chartpart = (opart as WorksheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                if (chartpart != null)
                                {
                                    Chart chart = chartpart.ChartSpace.Elements<Chart>().FirstOrDefault();
                                    if (chart != null)
                                    {
                                        // Only the first plot area is read, and only its first
                                        // BarChart, so a second bar-chart group in the same plot
                                        // area is not searched.
                                        IEnumerable<PlotArea> plotArea = chartpart.ChartSpace.Descendants<PlotArea>();
                                        if (plotArea.First().Elements<BarChart>().Any())
                                        {
                                            // The grouping is stored as its attribute text, such
                                            // as stacked or clustered.
                                            values.Add("lineChart", plotArea.First().Elements<BarChart>().First().BarGrouping.Val.ToString());
                                            // The series title is matched by searching the
                                            // StringReference's inner XML, which holds both the
                                            // cell formula and the cached text, so either one
                                            // mentioning 女性人数 passes.
                                            if (plotArea.First().Elements<BarChart>().First().Elements<BarChartSeries>().Where(c => c.SeriesText.StringReference.InnerXml.Contains("女性人数")).FirstOrDefault() != null)
                                            {
                                                values.Add("barChartSeries", true); ;
                                            }
                                        }
                                    }
                                }
                            }
                        }));
                        sp6_3.setDescription("“分析图表”工作表中，组合图表中“女性人数”系列图表类型应为“堆积柱形图”");
                        sp6_3.setSolution("");
                        sp6_3.setTotalScore(0.3);
                        sp6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_3.setWrongInfoTemplet("当前“分析图表”工作表中组合图表中“女性人数”系列图表类型错误");
                        result.Add(sp6_3.getResult());
                        totalScore += sp6_3.getUserScore();
                        foreach (var item in sp6_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex42)
                    {
                        wrongInfo.Add("评分点6.2异常(" + ex42.Message + ")");
                    }
                    #endregion

                    #region 6.2#男性人数
                    try
                    {
                        // 6.1.3 repeats 6.1.2 for the series 男性人数, recording the same grouping
                        // under the same key.
                        ScorePoint sp6_4 = new ScorePoint("6.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                            Sheet obSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (obSheet == null) { return; }

                            string relId = obSheet.Id;
                            OpenXmlPart opart = doc.WorkbookPart.GetPartById(relId);


                            if (opart.GetType().ToString().Contains("WorksheetPart"))
                            {
                                ChartPart chartpart = (opart as WorksheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                if (chartpart != null)
                                {
                                    Chart chart = chartpart.ChartSpace.Elements<Chart>().FirstOrDefault();
                                    if (chart != null)
                                    {
                                        IEnumerable<PlotArea> plotArea = chartpart.ChartSpace.Descendants<PlotArea>();

                                        if (plotArea.First().Elements<BarChart>().Any())
                                        {
                                            values.Add("lineChart", plotArea.First().Elements<BarChart>().First().BarGrouping.Val.ToString());
                                            if (plotArea.First().Elements<BarChart>().First().Elements<BarChartSeries>().Where(c => c.SeriesText.StringReference.InnerXml.Contains("男性人数")).FirstOrDefault() != null)
                                            {
                                                values.Add("barChartSeries", true); ;
                                            }
                                        }

                                    }
                                }
                            }
                        }));
                        sp6_4.setDescription("“分析图表”工作表中，组合图表中“男性人数”系列图表类型应为“堆积柱形图”");
                        sp6_4.setSolution("");
                        sp6_4.setTotalScore(0.3);
                        sp6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_4.setWrongInfoTemplet("当前“分析图表”工作表中组合图表中“男性人数”系列图表类型错误");
                        result.Add(sp6_4.getResult());
                        totalScore += sp6_4.getUserScore();
                        foreach (var item in sp6_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex43)
                    {
                        wrongInfo.Add("评分点6.3异常(" + ex43.Message + ")");
                    }

                    #endregion

                    #region 6.3#其中：女性所占比例
                    try
                    {
                        // The collector for 6.1.4 looks for a value axis on the right and a line
                        // chart in the first plot area. It records the line grouping, a flag when
                        // the line chart is bound to that right-hand axis, and the formula behind
                        // the first line series title.
                        ScorePoint sp6_5 = new ScorePoint("6.1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                            Sheet obSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (obSheet == null) { return; }

                            string relId = obSheet.Id;
                            OpenXmlPart opart = doc.WorkbookPart.GetPartById(relId);


                            if (opart.GetType().ToString().Contains("WorksheetPart"))
                            {
                                ChartPart chartpart = (opart as WorksheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                if (chartpart != null)
                                {
                                    Chart chart = chartpart.ChartSpace.Elements<Chart>().FirstOrDefault();
                                    if (chart != null)
                                    {
                                        IEnumerable<PlotArea> plotArea = chartpart.ChartSpace.Descendants<PlotArea>();
                                        // A value axis at position r sits on the right of the
                                        // plot. When there is none, or no line chart, no key is
                                        // added.
                                        ValueAxis valueAxis = plotArea.First().Elements<ValueAxis>().Where(c => c.AxisPosition.Val.ToString() == "r").FirstOrDefault();

                                        if (valueAxis != null && plotArea.First().Elements<LineChart>().Any())
                                        {
                                            LineChart lineChart = plotArea.First().Elements<LineChart>().First();
                                            // The keys lineChart and linechart differ only in
                                            // case. JObject keys are case-sensitive, so both can
                                            // sit in the same object.
                                            values.Add("lineChart", lineChart.Grouping.Val.ToString());
                                            foreach (var item in lineChart.Elements<AxisId>())
                                            {

                                                // A line chart lists the ids of the axes it uses, so
                                                // a match with the right axis's id shows the line is
                                                // plotted against it. The loop breaks at the first
                                                // match, so linechart is added once.
                                                if (item.Val.ToString() == valueAxis.AxisId.Val.ToString())
                                                {
                                                    values.Add("linechart", true);
                                                    break;
                                                }
                                            }

                                            var lineChartSeries = lineChart.Elements<LineChartSeries>().First();
                                            if (lineChartSeries != null)
                                            {
                                                // reference1 holds the formula text of the first
                                                // line series' title reference, typically a
                                                // sheet-qualified cell address.
                                                values.Add("reference1", lineChartSeries.SeriesText.StringReference.Formula.Text);
                                            }

                                        }
                                    }
                                }
                            }
                        }));
                        sp6_5.setDescription("“分析图表”工作表中，组合图表中“其中：女性所占比例”系列图表类型应为“带数据标记的折线图”，且为次坐标轴");
                        sp6_5.setSolution("");
                        sp6_5.setTotalScore(0.3);
                        sp6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_5.setWrongInfoTemplet("当前“分析图表”工作表中组合图表中“其中：女性所占比例”系列图表类型错误,或不为次坐标轴");
                        result.Add(sp6_5.getResult());
                        totalScore += sp6_5.getUserScore();
                        foreach (var item in sp6_5.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex46)
                    {
                        wrongInfo.Add("评分点6.4异常(" + ex46.Message + ")");
                    }
                    #endregion

                    #region 图表标题
                    try
                    {
                        // The collector for 6.1.5 records the chart title's text and, when there
                        // is one, the first Overlay value found under the chart. A chart with no
                        // title records nothing.
                        ScorePoint sp6_6 = new ScorePoint("6.1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                            Sheet obSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (obSheet != null)
                            {
                                string relId = obSheet.Id;
                                OpenXmlPart opart = doc.WorkbookPart.GetPartById(relId);


                                if (opart.GetType().ToString().Contains("WorksheetPart"))
                                {
                                    ChartPart chartpart = (opart as WorksheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                    if (chartpart != null)
                                    {
                                        Chart chart = chartpart.ChartSpace.Elements<Chart>().FirstOrDefault();
                                        // InnerText joins all text under the title element; for a
                                        // title linked to a cell, it also includes that
                                        // reference's text.
                                        if (chart != null && chart.Title != null)
                                        {
                                            values.Add("chartTitle", chart.Title.InnerText.ToString());
                                            // Descendants searches the whole chart, so the first
                                            // overlay found may belong to the title or to a later
                                            // element such as the legend.
                                            Overlay overlay = chart.Descendants<Overlay>().FirstOrDefault();
                                            if (overlay != null)
                                            {
                                                values.Add("chartOverlay", overlay.Val.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }));
                        sp6_6.setDescription("“分析图表”工作表中，图表标题应与数据上方第1行中的标题内容一致");
                        sp6_6.setSolution(" ");
                        sp6_6.setTotalScore(0.5);
                        sp6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_6.setWrongInfoTemplet("当前“分析图表”工作表标题内容未按题目要求设置");
                        result.Add(sp6_6.getResult());
                        totalScore += sp6_6.getUserScore();
                        foreach (var item in sp6_6.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex47)
                    {
                        wrongInfo.Add("评分点6.5异常(" + ex47.Message + ")");
                    }
                    #endregion

                    #region 图表样式
                    try
                    {
                        // The collector for 6.2.1 tests presence only: a grouping element on the
                        // first bar chart and one on the first line chart of the first plot area
                        // each add a true flag, and their values are not read.
                        ScorePoint sp6_7 = new ScorePoint("6.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                            Sheet obSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (obSheet != null)
                            {
                                string relId = obSheet.Id;
                                OpenXmlPart opart = doc.WorkbookPart.GetPartById(relId);
                                if (opart.GetType().ToString().Contains("WorksheetPart"))
                                {
                                    ChartPart chartpart = (opart as WorksheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                    if (chartpart != null)
                                    {
                                        PlotArea plotArea = chartpart.ChartSpace.Descendants<PlotArea>().First();
                                        if (plotArea.Elements<BarChart>().Any() && plotArea.Elements<BarChart>().First().BarGrouping != null)
                                        {
                                            values.Add("barChartGrouping", true);
                                        }
                                        if (plotArea.Elements<LineChart>().Any() && plotArea.Elements<LineChart>().First().Grouping != null)
                                        {
                                            values.Add("lineChartGrouping", true);
                                        }
                                    }
                                }
                            }
                        }));
                        sp6_7.setDescription("“分析图表”工作表中，应为图表应用一种样式");
                        sp6_7.setSolution("");
                        sp6_7.setTotalScore(0.3);
                        sp6_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_7.setWrongInfoTemplet("当前“分析图表”图表工作表图表样式设置错误");
                        result.Add(sp6_7.getResult());
                        totalScore += sp6_7.getUserScore();
                        foreach (var item in sp6_7.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex50)
                    {
                        wrongInfo.Add("评分点6.4异常(" + ex50.Message + ")");
                    }

                    try
                    {
                        // The collector for 6.2.2 records the symbol of the first Marker under the
                        // chart, for example circle. It does not check which series that marker
                        // belongs to.
                        ScorePoint sp6_2 = new ScorePoint("6.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                            Sheet obSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (obSheet != null)
                            {
                                string relId = obSheet.Id;
                                OpenXmlPart opart = doc.WorkbookPart.GetPartById(relId);


                                if (opart.GetType().ToString().Contains("WorksheetPart"))
                                {
                                    ChartPart chartpart = (opart as WorksheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                    if (chartpart != null)
                                    {
                                        Chart chart = chartpart.ChartSpace.Elements<Chart>().First();
                                        // Only the first marker anywhere in the chart is read, and
                                        // a marker without a symbol child adds nothing.
                                        if (chart.Descendants<Marker>().Any())
                                        {
                                            Marker marker = chart.Descendants<Marker>().First();
                                            if (marker.Symbol != null)
                                            {
                                                values.Add("markerSymbol", marker.Symbol.Val.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }));
                        sp6_2.setDescription("“分析图表”工作表中，图表的折线图系列数据标记应为内置“圆”");
                        sp6_2.setSolution("");
                        sp6_2.setTotalScore(0.3);
                        sp6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_2.setWrongInfoTemplet("当前“分析图表”工作表中未设置特定数据系列的数据标记为内置“圆”");
                        result.Add(sp6_2.getResult());
                        totalScore += sp6_2.getUserScore();
                        foreach (var item in sp6_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex48)
                    {
                        wrongInfo.Add("评分点6.7异常(" + ex48.Message + ")");
                    }

                    try
                    {
                        // The collector for 6.2.3 records the position of the first legend in the
                        // chart space, such as t for top.
                        ScorePoint sp6_8 = new ScorePoint("6.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                            Sheet obSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (obSheet != null)
                            {
                                string relId = obSheet.Id;
                                OpenXmlPart opart = doc.WorkbookPart.GetPartById(relId);


                                if (opart != null && opart.GetType().ToString().Contains("WorksheetPart"))
                                {
                                    ChartPart chartpart = (opart as WorksheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                    if (chartpart != null)
                                    {
                                        ChartSpace chartSpace = chartpart.ChartSpace;
                                        if (chartSpace != null && chartSpace.Descendants<Legend>().Any())
                                        {
                                            Legend legend = chartSpace.Descendants<Legend>().FirstOrDefault();
                                            if (legend.LegendPosition != null)
                                            {
                                                values.Add("legendPos", legend.LegendPosition.Val.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }));
                        sp6_8.setDescription("“分析图表”工作表中，参照“图表示例.png”图片，图表图例应修改为“顶部”");
                        sp6_8.setSolution("。");
                        sp6_8.setTotalScore(0.3);
                        sp6_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_8.setWrongInfoTemplet("当前“分析图表”工作表图例位置设置错误");
                        result.Add(sp6_8.getResult());
                        totalScore += sp6_8.getUserScore();
                        foreach (var item in sp6_8.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex49)
                    {
                        wrongInfo.Add("评分点6.3异常(" + ex49.Message + ")");
                    }

                    #endregion

                    #region 纵左
                    try
                    {
                        // The collector for 6.3.1 reads the first value axis of the first plot
                        // area. It records the major unit, the orientation, and the minimum and
                        // maximum bounds when they are present.
                        ScorePoint sp6_9 = new ScorePoint("6.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                            Sheet obSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (obSheet != null)
                            {
                                string relId = obSheet.Id;
                                OpenXmlPart opart = doc.WorkbookPart.GetPartById(relId);


                                if (opart.GetType().ToString().Contains("WorksheetPart"))
                                {
                                    ChartPart chartpart = (opart as WorksheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                    if (chartpart != null)
                                    {
                                        IEnumerable<PlotArea> plotArea = chartpart.ChartSpace.Descendants<PlotArea>();
                                        if (plotArea.First().Elements<ValueAxis>().Any())
                                        {
                                            ValueAxis valueAxis = null;
                                            // First is taken as the left axis here, and 6.3.3
                                            // takes Last as the right one, so the order of the
                                            // axis elements in the plot area decides which is
                                            // which.
                                            valueAxis = plotArea.First().Elements<ValueAxis>().First();
                                            if (valueAxis.Elements<MajorUnit>().Count() > 0)
                                            {
                                                MajorUnit majorUnit = valueAxis.Elements<MajorUnit>().First();
                                                values.Add("majorUnit", majorUnit.Val.ToString());
                                            }
                                            if (valueAxis.Scaling != null)
                                            {
                                                Scaling scaling = valueAxis.Scaling;
                                                // Orientation is stored as its attribute text,
                                                // minMax or maxMin.
                                                values.Add("orientation", scaling.Orientation.Val.ToString());
                                                if (scaling.MinAxisValue != null)
                                                {
                                                    values.Add("minAxisValue", scaling.MinAxisValue.Val.ToString());

                                                }
                                                if (scaling.MaxAxisValue != null)
                                                {
                                                    values.Add("maxAxisValue", scaling.MaxAxisValue.Val.ToString());
                                                }
                                                // When the axis has no explicit maximum, the text
                                                // 330 is recorded instead, so an automatic maximum
                                                // reads the same as a maximum set to 330. No default
                                                // is supplied for a missing minimum on this axis.
                                                if (scaling.MaxAxisValue == null)
                                                {
                                                    values.Add("maxAxisValue", "330");
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }));
                        sp6_9.setDescription("“分析图表”工作表中，组合图表的左侧纵坐标轴格式应修改最大值为“330”，最小值为“0”，单位为“30”");
                        sp6_9.setSolution(" ");
                        sp6_9.setTotalScore(0.5);
                        sp6_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_9.setWrongInfoTemplet("当前“分析图表”图表工作表左侧纵坐标轴格式设置错误");
                        result.Add(sp6_9.getResult());
                        totalScore += sp6_9.getUserScore();
                        foreach (var item in sp6_9.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex51)
                    {
                        wrongInfo.Add("评分点6.9异常(" + ex51.Message + ")");
                    }

                    try
                    {
                        // The collector for 6.3.2 records the major tick mark type of the first
                        // value axis, such as out.
                        ScorePoint sp6_10 = new ScorePoint("6.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                            Sheet obSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (obSheet != null)
                            {
                                string relId = obSheet.Id;
                                OpenXmlPart opart = doc.WorkbookPart.GetPartById(relId);


                                if (opart.GetType().ToString().Contains("WorksheetPart"))
                                {
                                    ChartPart chartpart = (opart as WorksheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                    if (chartpart != null)
                                    {
                                        IEnumerable<PlotArea> plotArea = chartpart.ChartSpace.Descendants<PlotArea>();
                                        if (plotArea.First().Elements<ValueAxis>().Any())
                                        {
                                            ValueAxis valueAxis = null;
                                            valueAxis = plotArea.First().Elements<ValueAxis>().First();
                                            if (valueAxis.Elements<MajorTickMark>().Count() > 0)
                                            {
                                                MajorTickMark majorTickMark = valueAxis.Elements<MajorTickMark>().First();
                                                values.Add("majorTick", majorTickMark.Val.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }));
                        sp6_10.setDescription("“分析图表”工作表中，组合图表的左侧纵坐标轴刻度线类型为“外部”");
                        sp6_10.setSolution(" ");
                        sp6_10.setTotalScore(0.3);
                        sp6_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_10.setWrongInfoTemplet("当前“分析图表”图表工作表左侧纵坐标轴格式设置错误");
                        result.Add(sp6_10.getResult());
                        totalScore += sp6_10.getUserScore();
                        foreach (var item in sp6_10.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex52)
                    {
                        wrongInfo.Add("评分点6.10异常(" + ex52.Message + ")");
                    }
                    #endregion

                    #region 纵右
                    try
                    {
                        // The collector for 6.3.3 mirrors 6.3.1 on the last value axis. With a
                        // single value axis, First and Last return the same element.
                        ScorePoint sp6_11 = new ScorePoint("6.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                            Sheet obSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (obSheet != null)
                            {
                                string relId = obSheet.Id;
                                OpenXmlPart opart = doc.WorkbookPart.GetPartById(relId);


                                if (opart.GetType().ToString().Contains("WorksheetPart"))
                                {
                                    ChartPart chartpart = (opart as WorksheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                    if (chartpart != null)
                                    {
                                        IEnumerable<PlotArea> plotArea = chartpart.ChartSpace.Descendants<PlotArea>();
                                        if (plotArea.First().Elements<ValueAxis>().Any())
                                        {
                                            ValueAxis valueAxis = null;
                                            valueAxis = plotArea.First().Elements<ValueAxis>().Last();
                                            if (valueAxis.Elements<MajorUnit>().Count() > 0)
                                            {
                                                MajorUnit majorUnit = valueAxis.Elements<MajorUnit>().First();
                                                values.Add("majorUnit", majorUnit.Val.ToString());
                                            }
                                            if (valueAxis.Scaling != null)
                                            {
                                                Scaling scaling = valueAxis.Scaling;
                                                values.Add("orientation", scaling.Orientation.Val.ToString());
                                                if (scaling.MinAxisValue != null)
                                                {
                                                    values.Add("minAxisValue", scaling.MinAxisValue.Val.ToString());

                                                }
                                                if (scaling.MaxAxisValue != null)
                                                {
                                                    values.Add("maxAxisValue", scaling.MaxAxisValue.Val.ToString());
                                                }
                                                // Missing bounds on this axis are recorded as 0 and
                                                // 0.6. An axis with neither bound set therefore
                                                // records minAxisValue 0 and maxAxisValue 0.6,
                                                // together with its orientation and any major unit.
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
                            }
                        }));
                        sp6_11.setDescription("“分析图表”工作表中，组合图表的右侧纵坐标轴格式应修改最大值为“0.6”，最小值为“0”，单位为“0.1”");
                        sp6_11.setSolution(" ");
                        sp6_11.setTotalScore(0.5);
                        sp6_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_11.setWrongInfoTemplet("当前“分析图表”图表工作表右侧纵坐标轴格式设置错误");
                        result.Add(sp6_11.getResult());
                        totalScore += sp6_11.getUserScore();
                        foreach (var item in sp6_11.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex53)
                    {
                        wrongInfo.Add("评分点6.11异常(" + ex53.Message + ")");
                    }

                    try
                    {
                        // The collector for 6.3.4 records the major tick mark type of the last
                        // value axis.
                        ScorePoint sp6_12 = new ScorePoint("6.3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                            Sheet obSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (obSheet != null)
                            {
                                string relId = obSheet.Id;
                                OpenXmlPart opart = doc.WorkbookPart.GetPartById(relId);


                                if (opart.GetType().ToString().Contains("WorksheetPart"))
                                {
                                    ChartPart chartpart = (opart as WorksheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                    if (chartpart != null)
                                    {
                                        IEnumerable<PlotArea> plotArea = chartpart.ChartSpace.Descendants<PlotArea>();
                                        if (plotArea.First().Elements<ValueAxis>().Any())
                                        {
                                            ValueAxis valueAxis = null;
                                            valueAxis = plotArea.First().Elements<ValueAxis>().Last();
                                            if (valueAxis.Elements<MajorTickMark>().Count() > 0)
                                            {
                                                MajorTickMark majorUnit = valueAxis.Elements<MajorTickMark>().First();
                                                values.Add("majorTick", majorUnit.Val.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }));
                        sp6_12.setDescription("“分析图表”工作表中，组合图表的右侧纵坐标轴刻度线类型为“外部”");
                        sp6_12.setSolution(" ");
                        sp6_12.setTotalScore(0.3);
                        sp6_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_12.setWrongInfoTemplet("当前“分析图表”图表工作表右侧纵坐标轴格式设置错误");
                        result.Add(sp6_12.getResult());
                        totalScore += sp6_12.getUserScore();
                        foreach (var item in sp6_12.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex54)
                    {
                        wrongInfo.Add("评分点6.12异常(" + ex54.Message + ")");
                    }
                    #endregion

                    #region 横
                    try
                    {
                        // The collector for 6.3.5 goes on only when the plot area has a value
                        // axis, then records the major tick mark of the first category axis.
                        ScorePoint sp6_13 = new ScorePoint("6.3.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) => {
                            Sheet obSheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(s => s.Name.ToString() == "分析图表").FirstOrDefault();
                            if (obSheet != null)
                            {
                                string relId = obSheet.Id;
                                OpenXmlPart opart = doc.WorkbookPart.GetPartById(relId);


                                if (opart.GetType().ToString().Contains("WorksheetPart"))
                                {
                                    ChartPart chartpart = (opart as WorksheetPart).DrawingsPart.ChartParts.FirstOrDefault();
                                    if (chartpart != null)
                                    {
                                        IEnumerable<PlotArea> plotArea = chartpart.ChartSpace.Descendants<PlotArea>();
                                        if (plotArea.First().Elements<ValueAxis>().Any())
                                        {
                                            CategoryAxis valueAxis = null;
                                            valueAxis = plotArea.First().Elements<CategoryAxis>().First();
                                            if (valueAxis.Elements<MajorTickMark>().Count() > 0)
                                            {
                                                MajorTickMark majorUnit = valueAxis.Elements<MajorTickMark>().First();
                                                values.Add("majorTick", majorUnit.Val.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }));
                        sp6_13.setDescription("“分析图表”工作表中，组合图表的横坐标轴刻度线类型为“外部”");
                        sp6_13.setSolution(" ");
                        sp6_13.setTotalScore(0.3);
                        sp6_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_13.setWrongInfoTemplet("当前“分析图表”图表组合图表的横坐标轴格式设置错误");
                        result.Add(sp6_13.getResult());
                        totalScore += sp6_13.getUserScore();
                        foreach (var item in sp6_13.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex55)
                    {
                        wrongInfo.Add("评分点6.13异常(" + ex55.Message + ")");
                    }
                    #endregion
                    #region 图表移动
                    try
                    {
                        // Point 6.4.1 passes the name 分析图表 to CheckSheetExist with both workbooks.
                        // The chart collectors above record nothing when no sheet has that name.
                        ScorePoint sp6_14 = new ScorePoint("6.4.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "分析图表"));
                        sp6_14.setDescription("“统计分析”工作表中的图表应移动至新工作表“分析图表”中（需将该点完成后，才能检测到关于图表的操作）");
                        sp6_14.setSolution("");
                        sp6_14.setTotalScore(0.5);
                        sp6_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp6_14.setWrongInfoTemplet("当前图表的位置未移动到“分析图表”中");
                        result.Add(sp6_14.getResult());
                        totalScore += sp6_14.getUserScore();
                        foreach (var item in sp6_14.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception ex5e)
                    {
                        wrongInfo.Add("评分点6.14异常(" + ex5e.Message + ")");
                    }
                    #endregion

                    #endregion

                    // The reference workbook is closed only after the last score point, since the
                    // points above read it.
                    answer_doc.Close();
                    answer_doc = null;
                }

                // The user workbook is closed and nulled whether or not the reference workbook
                // opened.
                user_doc.Close();
                user_doc = null;
            }

            // Empty arrays are left out of the output, and Count repeats the size of result. If 40
            // points reach getResult, Count is 40 whatever those points scored.
            if (result.HasValues) { results.Add("data", result); }
            if (openDocErrors.Any()) { results.Add("OpenDocErrors", openDocErrors); }
            if (wrongInfo.Any()) { results.Add("WrongInfo", wrongInfo); }
            if (result.Count > 0) { results.Add("Count", result.Count); }
            // Score and Style are added in every run that reaches this line. Score is the raw
            // double sum of the user scores, and Style carries the fixed tag Table.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }

        /// <summary>
        /// Collector used by point 1.1. It ignores the document it is given and records File as
        /// false when any open error has been collected so far, or true otherwise.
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
    }
}
