/*
 * Grades one spreadsheet exam task. It opens the candidate's workbook and a reference workbook,
 * runs a fixed sequence of score points against them and returns a JSON summary. Check drives
 * every step: it opens user_doc, then opens answer_doc only if the first open succeeded. Each
 * score point passes both documents by reference to a CheckPrs method, wraps the outcome in a
 * ScorePoint with its ID, texts, maximum and marking mode, and folds that point's result, score
 * and messages into the shared fields result, totalScore and wrongInfo. Each point has its own try
 * block, so a failing check adds an exception message and grading moves on. The fields are never
 * reset, so one instance serves one Check call.
 */
using System;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Excel.Questions
{
    /// <summary>
    /// Keeps all grading state for a single run in instance fields. Check reads these fields and
    /// appends to them. Availability ignores them and reports a fixed status.
    /// </summary>
    class question_141385
    {
        /// <summary>
        /// Running sum of getUserScore over every score point whose try block reaches the addition.
        /// The setTotalScore maxima in Check add up to 30: 1.5 for question 2, 3 for question 3,
        /// 0.5 for 4.1, 3 for question 5, 0.5 for 6.1, 4.5 for question 7, 9.8 for the 99 pivot
        /// points of question 8 (one of them is weighted zero) and 7.2 for question 9.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Name handed to Common.OpenDoc as its second argument, together with user_file_path, when
        /// the candidate workbook is opened.
        /// </summary>
        private string user_file = "Excel.xlsx";
        private string source_file = "Excel素材.xlsx";
        /// <summary>
        /// Holds the same text as user_file. Check passes it to Common.OpenDoc with
        /// answer_file_path, so the path argument is what tells the two opens apart.
        /// </summary>
        private string answer_file = "Excel.xlsx";

        /// <summary>
        /// Assigned by Common.OpenDoc through its ref parameter. A non-null value means the
        /// candidate workbook is open. Check closes it and sets it back to null at the end of the
        /// grading branch.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        /// <summary>
        /// Reference workbook. It is opened only after user_doc is non-null. Nearly every CheckPrs
        /// call receives it by ref beside user_doc. It is closed and nulled before user_doc.
        /// </summary>
        private SpreadsheetDocument answer_doc;

        /// <summary>
        /// JSON object that Check fills and returns. Keys are only ever added, never replaced. A
        /// second Check on the same instance would add data, Score and the others a second time,
        /// and JObject.Add throws when a property name already exists. Use a fresh instance for
        /// each submission.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One entry per score point, in grading order, holding whatever getResult returns. A point
        /// whose check throws before result.Add contributes no entry here, so the final Count can
        /// be lower than the number of points attempted.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Messages yielded by Common.OpenDoc for either workbook, with the user file's messages
        /// first. They are collected rather than thrown. They appear in the output under
        /// OpenDocErrors only when at least one exists.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Feedback for the candidate. It holds the strings each ScorePoint returns from
        /// getWrongInfo, in grading order. It also gets one 评分点 plus ID plus 异常(message) entry for
        /// each score point whose try block throws.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// Returns the same constant string on every call. It checks no file and no field.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Grades one submission and returns the JSON summary. The steps run in a fixed order: open
        /// the user workbook, open the answer workbook, grade 2.1 through 9.7, close answer_doc,
        /// close user_doc, build the JObject. If the user workbook does not open, no point runs.
        /// The output then holds Score 0 plus any OpenDocErrors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // OpenDoc yields its error messages and sets user_doc through the ref parameter. The
            // null check that follows, not the message count, decides whether grading goes on.
            foreach (var errorMsg in Common.OpenDoc(user_file_path, this.user_file, ref this.user_doc))
            {
                // Open failures end up as data in the final JObject rather than as exceptions
                // thrown by Check.
                openDocErrors.Add(errorMsg);
            }

            // All grading and both Close calls sit inside this branch. When the candidate workbook
            // did not open, control goes straight to building results, with totalScore still 0 and
            // result empty.
            if (user_doc != null)
            {
                    // The reference workbook is opened only once the candidate workbook is known
                    // to be open. Its messages are appended after the user file's messages in the
                    // same openDocErrors array.
                    foreach (var errorMsg in Common.OpenDoc(answer_file_path, this.answer_file, ref this.answer_doc))
                    {
                        openDocErrors.Add(errorMsg);
                    }

                    // If the reference workbook is missing, no score point runs, but user_doc is
                    // still closed below. The output then has neither a data key nor a Count key,
                    // because result stays empty.
                    if (answer_doc != null)
                    {
                        // Every score point follows this shape. First the CheckPrs call runs as
                        // the ScorePoint constructor argument. Then the setters fill in
                        // description, solution, maximum, wrong-info template and marking mode.
                        // Finally result, score and messages are folded into the shared fields. An
                        // exception anywhere in the block goes to the catch, which records only a
                        // message tagged with the point's ID.
                        try
                        {
                            // Compares the position of the 代码 sheet against 政策目录 using user_doc
                            // alone, with Smaller as the mode. Unlike every later point, this call
                            // takes no answer_doc.
                            ScorePoint sp_2_1 = new ScorePoint("2.1", CheckPrs.CheckSheetComparePosition(ref user_doc, "政策目录", "代码", CheckPrs.CheckMode.Smaller));
                            sp_2_1.setDescription("将考生文件夹下“代码对应.xlsx”工作簿中的Sheet1工作表插入到“Excel.xlsx”工作簿“政策目录”工作表的右侧，重命名工作表Sheet1为“代码”，并将其标签颜色设为标准蓝色，不显示工作表网格线。");
                            sp_2_1.setSolution("步骤1:在考生文件夹中，双击打开“代码对应.xlsx”，在Sheet1标签处单击鼠标右键，选择“移动或复制”命令，在打开的“移动或复制工作表”对话框中，“工作簿”下拉列表中选择“Excel.xlsx”并选择下面列表框中的“政策目录”，选中“建立副本”复选框，单击“确定”按钮。步骤2:在工作簿文档“Excel.xlsx”中，将Sheet1拖动至“政策目录”标签的后面，选中Sheet1的标签处，单击鼠标右键，选择“重命名”，将Sheet1修改为“代码”。");
                            // Points 2.1 to 2.3 each carry 0.5, so question 2 is worth 1.5 in
                            // total.
                            sp_2_1.setTotalScore(0.5);
                            sp_2_1.setWrongInfoTemplet("“代码”工作表未找到或其位置未位于工作簿“政策目录”工作表的右侧");
                            // Points 2.1 through 3.3 use the marking mode that lists all false
                            // properties. From 3.4 onward every point uses the mode that shows
                            // only the first false property.
                            sp_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);

                            // result receives the entry before totalScore and wrongInfo are
                            // updated. If getUserScore or getWrongInfo throws, the entry stays in
                            // result, the score and messages for this point are not added, and
                            // only the exception text reaches wrongInfo.
                            result.Add(sp_2_1.getResult());
                            // totalScore is a double, and the maxima are steps of 0.1, 0.5, 1 and
                            // 2. The sum follows ordinary binary floating-point addition and is
                            // written to Score exactly as accumulated.
                            this.totalScore += sp_2_1.getUserScore();
                            // Messages are copied one at a time. wrongInfo keeps them in the order
                            // the ScorePoint returns them, and points follow each other in grading
                            // order.
                            foreach (string errorMsg in sp_2_1.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The catch builds its message from the fixed ID text and ex.Message.
                            // A failure in 2.1 therefore adds 评分点2.1异常( followed by the exception
                            // message and a closing parenthesis. Nothing is added to result or
                            // totalScore for the point.
                            this.wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                        }

                        try
                        {
                            // Compares the tab color of the 代码 sheet in user_doc with the same
                            // sheet in answer_doc under Equal mode. The integer 1 is passed
                            // straight through to CheckTabColor.
                            ScorePoint sp_2_2 = new ScorePoint("2.2", CheckPrs.CheckTabColor(ref user_doc, ref answer_doc, "代码",1, CheckPrs.CheckMode.Equal));
                            // The description is the marker 同上 rather than repeating the 2.1 task
                            // text. Several later points use the same marker.
                            sp_2_2.setDescription("同上");
                            sp_2_2.setSolution("步骤3:“代码”标签处单击鼠标右键，选择“工作表标签颜色”，设置工作表标签颜色为“蓝色”。");
                            sp_2_2.setTotalScore(0.5);
                            sp_2_2.setWrongInfoTemplet("“代码”工作表标签未设置为蓝色");
                            sp_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);

                            result.Add(sp_2_2.getResult());
                            this.totalScore += sp_2_2.getUserScore();
                            foreach (string errorMsg in sp_2_2.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点2.2异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Compares the sheet view settings of 代码 between the two workbooks.
                            // The wrong-info template ties this point to the gridline requirement
                            // in the task.
                            ScorePoint sp_2_3 = new ScorePoint("2.3", CheckPrs.CheckSheetViewProperties(ref user_doc, ref answer_doc, "代码", CheckPrs.CheckMode.Equal));
                            sp_2_3.setDescription("同上");
                            sp_2_3.setSolution("  步骤4: 在“ 视图 ” -> “网格线 ” 区域，将 “网格线 ”前面的对勾取消。");
                            sp_2_3.setTotalScore(0.5);
                            sp_2_3.setWrongInfoTemplet("“代码”工作表网格线未设置为空");
                            sp_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);

                            result.Add(sp_2_3.getResult());
                            this.totalScore += sp_2_3.getUserScore();
                            foreach (string errorMsg in sp_2_3.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点2.3异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Compares the merge state of A1:J1 on 政策目录 with the reference
                            // workbook. The three points 3.1 to 3.3 share the long task
                            // description as their setDescription text.
                            ScorePoint sp_3_1 = new ScorePoint("3.1", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "政策目录", "A1:J1", CheckPrs.CheckMode.Equal));
                            sp_3_1.setDescription("将工作表“代码”中第2行的标题格式应用到工作表“政策目录”单元格A1中的标题，并令其在整个数据列表上方合并居中。为整个数据列表区域A3:I641套用一个表格格式，将其字号设为9磅，其中的F:I列设为自动换行、A:E列数据垂直水平均居中对齐。");
                            sp_3_1.setSolution("单击“政策目录”工作表标签，选中A1:I1单元格区域，执行“开始”->“对齐方式”->“合并后居中”命令");
                            sp_3_1.setTotalScore(0.5);
                            sp_3_1.setWrongInfoTemplet("“政策项目”工作表中（A1:I1)中未合并");
                            sp_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);

                            result.Add(sp_3_1.getResult());
                            this.totalScore += sp_3_1.getUserScore();
                            foreach (string errorMsg in sp_3_1.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点3.1异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Compares the alignment of the single title cell A1 with the
                            // reference. The two true flags are the same pair that 3.6 passes for
                            // A4:E8.
                            ScorePoint sp_3_2 = new ScorePoint("3.2", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "政策目录", "A1", CheckPrs.CheckMode.Equal,true,true));
                            sp_3_2.setDescription("将工作表“代码”中第2行的标题格式应用到工作表“政策目录”单元格A1中的标题，并令其在整个数据列表上方合并居中。为整个数据列表区域A3:I641套用一个表格格式，将其字号设为9磅，其中的F:I列设为自动换行、A:E列数据垂直水平均居中对齐。");
                            sp_3_2.setSolution("单击“政策目录”工作表标签，选中A1:I1单元格区域，执行“开始”->“对齐方式”->“合并后居中”命令");
                            sp_3_2.setTotalScore(0.5);
                            sp_3_2.setWrongInfoTemplet("“政策项目”工作表中（A1）单元格字体未居中");
                            sp_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            result.Add(sp_3_2.getResult());
                            this.totalScore += sp_3_2.getUserScore();
                            foreach (string errorMsg in sp_3_2.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点3.2异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Only the top-left cell A3 of the A3:I641 list is passed to
                            // CheckTableStyleName, and the mode is Has rather than Equal.
                            ScorePoint sp_3_3 = new ScorePoint("3.3", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "政策目录", "A3", CheckPrs.CheckMode.Has));
                            sp_3_3.setDescription("将工作表“代码”中第2行的标题格式应用到工作表“政策目录”单元格A1中的标题，并令其在整个数据列表上方合并居中。为整个数据列表区域A3:I641套用一个表格格式，将其字号设为9磅，其中的F:I列设为自动换行、A:E列数据垂直水平均居中对齐。");
                            sp_3_3.setSolution("选中A3:I641单元格区域，在“开始”->“样式”->“套用表格格式”中，为选定区域套用一个表格格式，单击“确定”按钮。");
                            sp_3_3.setTotalScore(0.5);
                            sp_3_3.setWrongInfoTemplet("“政策项目”工作表中区域A3:I641未套用表格格式");
                            sp_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);

                            result.Add(sp_3_3.getResult());
                            this.totalScore += sp_3_3.getUserScore();
                            foreach (string errorMsg in sp_3_3.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点3.3异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Font size is checked on the sample block A4:D8 of the data rows
                            // rather than on the whole list. The expected size is passed as a
                            // string literal.
                            ScorePoint sp_3_4 = new ScorePoint("3.4", CheckPrs.CheckCellFontSize(ref user_doc, ref answer_doc, "政策目录", "A4:D8", "11", CheckPrs.CheckMode.Equal));
                            sp_3_4.setDescription("将工作表“代码”中第2行的标题格式应用到工作表“政策目录”单元格A1中的标题，并令其在整个数据列表上方合并居中。为整个数据列表区域A3:I641套用一个表格格式，将其字号设为9磅，其中的F:I列设为自动换行、A:E列数据垂直水平均居中对齐。");
                            sp_3_4.setSolution("在“开始”->“字体”区域，设置文字字号为9磅;");
                            sp_3_4.setTotalScore(0.5);
                            sp_3_4.setWrongInfoTemplet("“政策项目”工作表中区域A3:I641未设置文字字号为9磅");
                            // From here on the marking mode switches to showing the first false
                            // property. This applies to every remaining point, including the loop
                            // of question 8.
                            sp_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            result.Add(sp_3_4.getResult());
                            this.totalScore += sp_3_4.getUserScore();
                            foreach (string errorMsg in sp_3_4.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点3.4异常(" + ex.Message + ")");
                        }
                        try
                        {
                            ScorePoint sp_3_5 = new ScorePoint("3.5", CheckPrs.CheckCellWrapText(ref user_doc, ref answer_doc, "政策目录", "F7:I8"));
                            sp_3_5.setDescription("将工作表“代码”中第2行的标题格式应用到工作表“政策目录”单元格A1中的标题，并令其在整个数据列表上方合并居中。为整个数据列表区域A3:I641套用一个表格格式，将其字号设为9磅，其中的F:I列设为自动换行、A:E列数据垂直水平均居中对齐。");
                            sp_3_5.setSolution("在“开始”->“字体”区域，设置文字字号为9磅;");
                            sp_3_5.setTotalScore(0.5);
                            sp_3_5.setWrongInfoTemplet("“政策项目”工作表中区域F:I列未设置为自动换行");
                            sp_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            result.Add(sp_3_5.getResult());
                            this.totalScore += sp_3_5.getUserScore();
                            foreach (string errorMsg in sp_3_5.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点3.5异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Uses the same alignment check and flags as 3.2, applied to the
                            // sample block A4:E8. That block spans the A to E columns the task
                            // names.
                            ScorePoint sp_3_6 = new ScorePoint("3.6", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "政策目录", "A4:E8", CheckPrs.CheckMode.Equal,true,true));
                            sp_3_6.setDescription("将工作表“代码”中第2行的标题格式应用到工作表“政策目录”单元格A1中的标题，并令其在整个数据列表上方合并居中。为整个数据列表区域A3:I641套用一个表格格式，将其字号设为9磅，其中的F:I列设为自动换行、A:E列数据垂直水平均居中对齐。");
                            sp_3_6.setSolution("“政策项目”工作表中区域A:E列设为垂直水平均居中对齐");
                            sp_3_6.setTotalScore(0.5);
                            sp_3_6.setWrongInfoTemplet("“政策项目”工作表中区域A:E列未设为垂直水平均居中对齐");
                            sp_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            result.Add(sp_3_6.getResult());
                            this.totalScore += sp_3_6.getUserScore();
                            foreach (string errorMsg in sp_3_6.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点3.6异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Compares number format codes over A40:A60, a sample of the 序号
                            // column, against the reference workbook under Equal mode.
                            ScorePoint sp_4_1 = new ScorePoint("4.1", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "政策目录", "A40:A60", CheckPrs.CheckMode.Equal));
                            sp_4_1.setDescription("在“政策目录”工作表中，选中A列并右击，选择“设置单元格格式”命令，左侧列表框中选择“自定义”，右侧列表框选中“0”，列表框上方的文本框中改为“000”，单击“确定”按钮。");
                            sp_4_1.setSolution("“在“序号”列中输入顺序号1、2、3......，并通过设置数字格式使其显示为数值型的001，002, 003");
                            sp_4_1.setTotalScore(0.5);
                            sp_4_1.setWrongInfoTemplet("“政策项目”工作表中“序号”列未设置正确的数字格式");
                            sp_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            result.Add(sp_4_1.getResult());
                            this.totalScore += sp_4_1.getUserScore();
                            foreach (string errorMsg in sp_4_1.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点4.1异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Points 5.1 to 5.3 compare cell text over rows 40 to 60 of columns C,
                            // D and E, one column per point. Each uses Equal mode and the same
                            // trailing true flag.
                            ScorePoint sp_5_1 = new ScorePoint("5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "政策目录", "C40:C60", CheckPrs.CheckMode.Equal, true));
                            sp_5_1.setDescription("参照工作表“代码”中的代码与分类的对应关系，获取相关分类信息并填入工作表“政策目录”的C、 D、 E三列中。");
                            sp_5_1.setSolution("在“政策目录”工作表中选中C4单元格，输入公式“=VLOOKUP(MID([@减免性质代码],1,2),代码!$B$5:$C$22,2,0)”并按回车键。");
                            // 5.1 and 5.2 carry 1 each, while 5.3 and 5.4 carry 0.5, so question 5
                            // adds up to 3.
                            sp_5_1.setTotalScore(1);
                            sp_5_1.setWrongInfoTemplet("“政策项目”工作表中“收入种类”列未设置正确的数学公式");
                            sp_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            result.Add(sp_5_1.getResult());
                            this.totalScore += sp_5_1.getUserScore();
                            foreach (string errorMsg in sp_5_1.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点5.1异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Same text comparison as 5.1, moved to column D, rows 40 to 60.
                            ScorePoint sp_5_2 = new ScorePoint("5.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "政策目录", "D40:D60", CheckPrs.CheckMode.Equal, true));
                            sp_5_2.setDescription("参照工作表“代码”中的代码与分类的对应关系，获取相关分类信息并填入工作表“政策目录”的C、 D、 E三列中。");
                            sp_5_2.setSolution("在“政策目录”工作表中选中C4单元格，输入公式“=VLOOKUP(MID([@减免性质代码],3,2),代码!$E$5:$F$15,2,0)”并按回车键。");
                            sp_5_2.setTotalScore(1);
                            sp_5_2.setWrongInfoTemplet("“政策项目”工作表中“减免政策大类”列未设置正确的数学公式");
                            sp_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            result.Add(sp_5_2.getResult());
                            this.totalScore += sp_5_2.getUserScore();
                            foreach (string errorMsg in sp_5_2.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点5.2异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Same text comparison as 5.1, moved to column E, rows 40 to 60, with
                            // a lower maximum of 0.5.
                            ScorePoint sp_5_3 = new ScorePoint("5.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "政策目录", "E40:E60", CheckPrs.CheckMode.Equal, true));
                            sp_5_3.setDescription("参照工作表“代码”中的代码与分类的对应关系，获取相关分类信息并填入工作表“政策目录”的C、 D、 E三列中。");
                            sp_5_3.setSolution("在“政策目录”工作表中选中C4单元格，输入公式“=VLOOKUP(MID([@减免性质代码],5,2),代码!$H$5:$I$49,2,0)”并按回车键。");
                            sp_5_3.setTotalScore(0.5);
                            sp_5_3.setWrongInfoTemplet("“政策项目”工作表中“减免政策小类”列未设置正确的数学公式");
                            sp_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            result.Add(sp_5_3.getResult());
                            this.totalScore += sp_5_3.getUserScore();
                            foreach (string errorMsg in sp_5_3.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点5.3异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Text for the year column is checked on G100:G160, further down the
                            // sheet than the other samples. G is the column where the task inserts
                            // the 年份 column.
                            ScorePoint sp_5_4 = new ScorePoint("5.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "政策目录", "G100:G160", CheckPrs.CheckMode.Equal,true));
                            sp_5_4.setDescription("在F和G列之间插入一个空白列，列标题输入“年份”。F列的“政策名称”中大都在括号“〔〕”内包含年份信息，如“财税〔2012〕75号”中的“2012”即为年份。通过F列中的年份信息获取年份并将其填到新插入的“年份”列中，显示为“2012年”形式，如果政策中没有年份则显示为空。最后自动调整“年份”列至合适的列宽。");
                            sp_5_4.setSolution("步骤1:在“政策目录”工作表中选中G列，单击鼠标右键，选择“插入”命令，选中G3单元格，输入“年份”，适当缩小列宽。步骤2:选中G4单元格，输入公式“=MID([@政策名称],FIND(“〔“,[@政策名称])+1,FIND(“〕”,[@政策名称])-FIND(“〔”,[@政策名称])-1)&amp;“年”并按回车键。步骤3:选中G4单元格，按下Ctrl+Shift+向下组合键，选择G列全部有效数据，执行”开始”-“编辑”-查找和选择”-“定位条件”命令，选择“公式”单选按钮，取消“数字”文本“逻辑值”复选框前面的对勾，只保留“错误”复选框前面的对勾。单击“确定”按钮;选中G14单元格，按下“Ctrl+Del”组合键，清除错误单元格中的值。步骤4:选中G4列，执行“开始”-“单元格”-“格式”-“自动调整列宽”命令，选择“公式”单选按钮，取消“数字”文本“逻辑值”复选框前面的对勾，只保留“错误”复选框前面的对勾，单击“确定”按钮;选中G14单元格，按下“Ctrl+Del组合键”，清除错误单元格中的值。步骤5:保存所做的更改。");
                            sp_5_4.setTotalScore(0.5);
                            sp_5_4.setWrongInfoTemplet("“政策项目”工作表“年份”列未设置正确的数学公式或未按题目要求设置该列");
                            sp_5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            result.Add(sp_5_4.getResult());
                            this.totalScore += sp_5_4.getUserScore();
                            foreach (string errorMsg in sp_5_4.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点5.4异常(" + ex.Message + ")");
                        }
                        //评分点:第"6.1"题 
                        try
                        {
                            // Checks the width of the 年份 column. The number 7 is passed as both
                            // the start and the end column, matching G as the seventh column. The
                            // Between mode comes with the bounds 1 and 15.
                            ScorePoint sp_6_1 = new ScorePoint("6.1", CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "政策目录", 7, 7, CheckPrs.CheckMode.Between,1, 15));
                            sp_6_1.setDescription("同上");
                            sp_6_1.setSolution("同上");
                            sp_6_1.setTotalScore(0.5);
                            sp_6_1.setWrongInfoTemplet("“政策项目”工作表中“年份”列未设置自动调整列宽");
                            sp_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                            result.Add(sp_6_1.getResult());
                            this.totalScore += sp_6_1.getUserScore();
                            foreach (string errorMsg in sp_6_1.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点6.1异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Compares the visibility state of the 说明 sheet with the reference
                            // workbook. This is the sheet the task says to unhide.
                            ScorePoint sp_7_1 = new ScorePoint("7.1", CheckPrs.CheckSheetState(ref user_doc, ref answer_doc, "说明", CheckPrs.CheckMode.Equal));
                            sp_7_1.setDescription("显示隐藏的工作表“说明”，将其中的全部内容作为标题“减免税政策目录及代码”的批注、将批注字体颜色设为绿色，并隐藏该批注。");
                            sp_7_1.setSolution("选中“示例图2”工作表标签，单击鼠标右键，选择“取消隐藏”命令，单击“确定”按钮。");
                            sp_7_1.setTotalScore(0.5);
                            sp_7_1.setWrongInfoTemplet("“政策项目”工作表中未设置显示隐藏的工作表");
                            sp_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp_7_1.getResult());
                            this.totalScore += sp_7_1.getUserScore();
                            foreach (string errorMsg in sp_7_1.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点7.1异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Points 7.2 to 7.4 all concern the comment on A1 of 政策目录: its
                            // content, its font color, and the sheet's comment status. Each is
                            // worth 1.
                            ScorePoint sp_7_2 = new ScorePoint("7.2", CheckPrs.CheckCellComment(ref user_doc, ref answer_doc, "政策目录", "A1"));
                            sp_7_2.setDescription("显示隐藏的工作表“说明”，将其中的全部内容作为标题“减免税政策目录及代码”的批注、将批注字体颜色设为绿色，并隐藏该批注。");
                            sp_7_2.setSolution("回到桌面，新建一个记事本文档并打开，返回Excel中的“说明”工作表标签对应的工作表，选中对应的文字并复制，将其粘贴到新建的记事本中。在记事本中复制所有文字，返回Excel中的“政策目录”工作表标签对应的工作表，选中A1单元格，执行“审阅”“批注”“新建批注”命令，将复制的内容粘贴到批注编辑区，再次执行“审阅”“批注”“显示/隐藏批注”命令。</p>");
                            sp_7_2.setTotalScore(1);
                            sp_7_2.setWrongInfoTemplet("“政策项目”工作表中标题“减免税政策目录及代码”未设置批注或批注内容与参考文件不一致");
                            sp_7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp_7_2.getResult());
                            this.totalScore += sp_7_2.getUserScore();
                            foreach (string errorMsg in sp_7_2.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点7.2异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Same cell as 7.2, but compared through the comment color helper. No
                            // CheckMode is passed.
                            ScorePoint sp_7_3 = new ScorePoint("7.3", CheckPrs.CheckCellCommentColor(ref user_doc, ref answer_doc, "政策目录", "A1"));
                            sp_7_3.setDescription("显示隐藏的工作表“说明”，将其中的全部内容作为标题“减免税政策目录及代码”的批注、将批注字体颜色设为绿色，并隐藏该批注。");
                            sp_7_3.setSolution("回到桌面，新建一个记事本文档并打开，返回Excel中的“说明”工作表标签对应的工作表，选中对应的文字并复制，将其粘贴到新建的记事本中。在记事本中复制所有文字，返回Excel中的“政策目录”工作表标签对应的工作表，选中A1单元格，执行“审阅”“批注”“新建批注”命令，将复制的内容粘贴到批注编辑区，再次执行“审阅”“批注”“显示/隐藏批注”命令。</p>");
                            sp_7_3.setTotalScore(1);
                            sp_7_3.setWrongInfoTemplet("“政策项目”工作表中标题“减免税政策目录及代码”的批注字体颜色未设置为绿色");
                            sp_7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp_7_3.getResult());
                            this.totalScore += sp_7_3.getUserScore();
                            foreach (string errorMsg in sp_7_3.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点7.3异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Unlike 7.2 and 7.3, no cell address is passed here; the call gets
                            // only the sheet name.
                            ScorePoint sp_7_4 = new ScorePoint("7.4", CheckPrs.CheckCommentsStatu(ref user_doc, ref answer_doc, "政策目录"));
                            sp_7_4.setDescription("显示隐藏的工作表“说明”，将其中的全部内容作为标题“减免税政策目录及代码”的批注、将批注字体颜色设为绿色，并隐藏该批注。");
                            sp_7_4.setSolution("回到桌面，新建一个记事本文档并打开，返回Excel中的“说明”工作表标签对应的工作表，选中对应的文字并复制，将其粘贴到新建的记事本中。在记事本中复制所有文字，返回Excel中的“政策目录”工作表标签对应的工作表，选中A1单元格，执行“审阅”“批注”“新建批注”命令，将复制的内容粘贴到批注编辑区，再次执行“审阅”“批注”“显示/隐藏批注”命令。</p>");
                            sp_7_4.setTotalScore(1);
                            sp_7_4.setWrongInfoTemplet("“政策项目”工作表中标题“减免税政策目录及代码”的批注未隐藏");
                            sp_7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp_7_4.getResult());
                            this.totalScore += sp_7_4.getUserScore();
                            foreach (string errorMsg in sp_7_4.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点7.4异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Compares the frozen pane setup of 政策目录 with the reference. The task
                            // asks that rows 1 to 3 and columns A to E stay visible.
                            ScorePoint sp_7_5 = new ScorePoint("7.5", CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "政策目录", CheckPrs.CheckMode.Equal));
                            sp_7_5.setDescription("设置窗口视图，保持第1-3行、第A:E列总是可见。");
                            sp_7_5.setSolution("光标定位在F4单元格，执行“视图”-“窗口”-“冻结窗格”-“冻结拆分窗格”命令。");
                            sp_7_5.setTotalScore(1);
                            sp_7_5.setWrongInfoTemplet("“政策项目”工作表设置设置窗口视图，保持第1-3行、第A:E列总是可见设置错误");
                            sp_7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp_7_5.getResult());
                            this.totalScore += sp_7_5.getUserScore();
                            foreach (string errorMsg in sp_7_5.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点7.5异常(" + ex.Message + ")");
                        }

                        //评分点:第"8"题
                        string[] sheetNames = new string[]{"改善民生","鼓励高新技术",
                            "促进区域发展","促进小微企业发展","转制升级","节能环保","支持金融资本市场","支持三农","支持文化教育体育","支持其他各项事业","享受税收协定待遇" };
                        // Grades eleven pivot sheets, one per name in sheetNames, with nine points
                        // each, 99 in all. The index i selects both the sheet name and the point
                        // IDs. Reordering sheetNames therefore changes which ID belongs to which
                        // sheet.
                        for (int i = 0; i < sheetNames.Length; i++)
                        {
                            // IDs are built as 8.0 + 0.11 * i plus a suffix from 0.01 to 0.09. The
                            // 0.11 step leaves room for one sheet's nine suffixes before the next
                            // sheet starts. For example, i = 0 gives values near 8.01 to 8.09, i =
                            // 1 near 8.12 to 8.20, and i = 10 near 9.11 to 9.19. The text comes
                            // from double.ToString under the current culture.
                            try
                            {
                                // First pivot point for the sheet: a page field comparison against
                                // the reference pivot. It uses Equal mode, with 1 and 1 as the
                                // numeric arguments.
                                ScorePoint sp_8_0 = new ScorePoint((8.0+0.11*i+0.01).ToString(), CheckPrs.CheckPivotTablePageField(ref user_doc, ref answer_doc, sheetNames[i], 1, 1, CheckPrs.CheckMode.Equal));
                                sp_8_0.setDescription("如工作表“示例图1”中所示，为每类“减免政策大类”生成结构相同的数据透视表，每张表的数据均自A3单元格开始，要求如下:① 分别以减免政策大类的各个类名作为工作表的表名。② 表中包含2006-2015(含)十年间每类“收入种类”下按“减免政策小类”细分的减免政策数量，将其中的“增值税”下细类折叠。③ 按工作表“代码”中“对应的收入种类”所示顺序对透视表进行排序。④ 如&ldquo;示例图1&rdquo;中所示，分别修改行列标签名称。");
                                sp_8_0.setSolution("见解析");
                                // Each pivot point has a maximum of 0.1, so one sheet's nine
                                // points total 0.9. Across all eleven sheets that gives 9.9, less
                                // the one zero-weight point below, which makes 9.8.
                                sp_8_0.setTotalScore(0.1);
                                // Replace puts the sheet name in place of %1, so each of the
                                // eleven sheets gets a message naming its own pivot.
                                sp_8_0.setWrongInfoTemplet("未找到“%1”数据透视表或数据透视表的报表筛选字段不是“减免政策大类”".Replace("%1", sheetNames[i]));
                                sp_8_0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                result.Add(sp_8_0.getResult());
                                this.totalScore += sp_8_0.getUserScore();
                                foreach (string errorMsg in sp_8_0.getWrongInfo())
                                {
                                    wrongInfo.Add(errorMsg);
                                }
                            }
                            catch (Exception ex)
                            {
                                // The catch recomputes the same ID expression as the constructor,
                                // so the exception message carries the ID the ScorePoint would
                                // have had.
                                this.wrongInfo.Add("评分点" + (8.0 + 0.11 * i + 0.01).ToString() + "异常(" + ex.Message + ")");
                            }
                            try
                            {
                                // Column field comparison for the same sheet, with suffix 0.02 and
                                // the same numeric arguments as the page field check.
                                ScorePoint sp_8_0 = new ScorePoint((8.0 + 0.11 * i + 0.02).ToString(), CheckPrs.CheckPivotTableColField(ref user_doc, ref answer_doc, sheetNames[i], 1, 1, CheckPrs.CheckMode.Equal));
                                sp_8_0.setDescription("如工作表“示例图1”中所示，为每类“减免政策大类”生成结构相同的数据透视表，每张表的数据均自A3单元格开始，要求如下:① 分别以减免政策大类的各个类名作为工作表的表名。② 表中包含2006-2015(含)十年间每类“收入种类”下按“减免政策小类”细分的减免政策数量，将其中的“增值税”下细类折叠。③ 按工作表“代码”中“对应的收入种类”所示顺序对透视表进行排序。④ 如&ldquo;示例图1&rdquo;中所示，分别修改行列标签名称。");
                                sp_8_0.setSolution("见解析");
                                sp_8_0.setTotalScore(0.1);
                                sp_8_0.setWrongInfoTemplet("未找到“%1”数据透视表或数据透视表的报表筛选字段不是“年份”".Replace("%1", sheetNames[i]));
                                sp_8_0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                result.Add(sp_8_0.getResult());
                                this.totalScore += sp_8_0.getUserScore();
                                foreach (string errorMsg in sp_8_0.getWrongInfo())
                                {
                                    wrongInfo.Add(errorMsg);
                                }
                            }
                            catch (Exception ex)
                            {
                                this.wrongInfo.Add("评分点" + (8.0 + 0.11 * i + 0.02).ToString() + "异常(" + ex.Message + ")");
                            }
                            try
                            {
                                // The two row field checks differ only in their last numeric
                                // argument: 1 here, 2 in the next point.
                                ScorePoint sp_8_0 = new ScorePoint((8.0 + 0.11 * i + 0.03).ToString(), CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, sheetNames[i], 1, 1, CheckPrs.CheckMode.Equal));
                                sp_8_0.setDescription("如工作表“示例图1”中所示，为每类“减免政策大类”生成结构相同的数据透视表，每张表的数据均自A3单元格开始，要求如下:① 分别以减免政策大类的各个类名作为工作表的表名。② 表中包含2006-2015(含)十年间每类“收入种类”下按“减免政策小类”细分的减免政策数量，将其中的“增值税”下细类折叠。③ 按工作表“代码”中“对应的收入种类”所示顺序对透视表进行排序。④ 如&ldquo;示例图1&rdquo;中所示，分别修改行列标签名称。");
                                sp_8_0.setSolution("见解析");
                                sp_8_0.setTotalScore(0.1);
                                sp_8_0.setWrongInfoTemplet("未找到“%1”数据透视表或数据透视表的报表筛选字段不是“收入种类”".Replace("%1", sheetNames[i]));
                                sp_8_0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                result.Add(sp_8_0.getResult());
                                this.totalScore += sp_8_0.getUserScore();
                                foreach (string errorMsg in sp_8_0.getWrongInfo())
                                {
                                    wrongInfo.Add(errorMsg);
                                }
                            }
                            catch (Exception ex)
                            {
                                this.wrongInfo.Add("评分点" + (8.0 + 0.11 * i + 0.03).ToString() + "异常(" + ex.Message + ")");
                            }
                            try
                            {
                                // Second row field comparison, with suffix 0.04. Apart from the
                                // final 2 and the ID, it matches the call above.
                                ScorePoint sp_8_0 = new ScorePoint((8.0 + 0.11 * i + 0.04).ToString(), CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, sheetNames[i], 1, 2, CheckPrs.CheckMode.Equal));
                                sp_8_0.setDescription("如工作表“示例图1”中所示，为每类“减免政策大类”生成结构相同的数据透视表，每张表的数据均自A3单元格开始，要求如下:① 分别以减免政策大类的各个类名作为工作表的表名。② 表中包含2006-2015(含)十年间每类“收入种类”下按“减免政策小类”细分的减免政策数量，将其中的“增值税”下细类折叠。③ 按工作表“代码”中“对应的收入种类”所示顺序对透视表进行排序。④ 如&ldquo;示例图1&rdquo;中所示，分别修改行列标签名称。");
                                sp_8_0.setSolution("见解析");
                                sp_8_0.setTotalScore(0.1);
                                sp_8_0.setWrongInfoTemplet("未找到“%1”数据透视表或数据透视表的报表筛选字段不是“减免政策小类”".Replace("%1", sheetNames[i]));
                                sp_8_0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                result.Add(sp_8_0.getResult());
                                this.totalScore += sp_8_0.getUserScore();
                                foreach (string errorMsg in sp_8_0.getWrongInfo())
                                {
                                    wrongInfo.Add(errorMsg);
                                }
                            }
                            catch (Exception ex)
                            {
                                this.wrongInfo.Add("评分点" + (8.0 + 0.11 * i + 0.04).ToString() + "异常(" + ex.Message + ")");
                            }
                            try
                            {
                                // Compares the data field subtotal of the sheet's pivot under
                                // Equal mode, with suffix 0.05.
                                ScorePoint sp_8_0 = new ScorePoint((8.0 + 0.11 * i + 0.05).ToString(), CheckPrs.CheckPivotTableDataFieldSubTotal(ref user_doc, ref answer_doc, sheetNames[i], 1, 1, CheckPrs.CheckMode.Equal));
                                sp_8_0.setDescription("如工作表“示例图1”中所示，为每类“减免政策大类”生成结构相同的数据透视表，每张表的数据均自A3单元格开始，要求如下:① 分别以减免政策大类的各个类名作为工作表的表名。② 表中包含2006-2015(含)十年间每类“收入种类”下按“减免政策小类”细分的减免政策数量，将其中的“增值税”下细类折叠。③ 按工作表“代码”中“对应的收入种类”所示顺序对透视表进行排序。④ 如&ldquo;示例图1&rdquo;中所示，分别修改行列标签名称。");
                                sp_8_0.setSolution("见解析");
                                sp_8_0.setTotalScore(0.1);
                                sp_8_0.setWrongInfoTemplet("未找到“%1”数据透视表或数据透视表的报表筛选字段不是“减免项目名称”".Replace("%1", sheetNames[i]));
                                sp_8_0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                result.Add(sp_8_0.getResult());
                                this.totalScore += sp_8_0.getUserScore();
                                foreach (string errorMsg in sp_8_0.getWrongInfo())
                                {
                                    wrongInfo.Add(errorMsg);
                                }
                            }
                            catch (Exception ex)
                            {
                                this.wrongInfo.Add("评分点" + (8.0 + 0.11 * i + 0.05).ToString() + "异常(" + ex.Message + ")");
                            }
                            try
                            {
                                // Compares the text of A4:K4, the row just below A3 where the
                                // pivot starts, across the eleven columns A to K.
                                ScorePoint sp_8_0 = new ScorePoint((8.0 + 0.11 * i + 0.06).ToString(), CheckPrs.CheckCellText(ref user_doc, ref answer_doc, sheetNames[i], "A4:K4", CheckPrs.CheckMode.Equal, true));
                                sp_8_0.setDescription("如工作表“示例图1”中所示，为每类“减免政策大类”生成结构相同的数据透视表，每张表的数据均自A3单元格开始，要求如下:① 分别以减免政策大类的各个类名作为工作表的表名。② 表中包含2006-2015(含)十年间每类“收入种类”下按“减免政策小类”细分的减免政策数量，将其中的“增值税”下细类折叠。③ 按工作表“代码”中“对应的收入种类”所示顺序对透视表进行排序。④ 如&ldquo;示例图1&rdquo;中所示，分别修改行列标签名称。");
                                sp_8_0.setSolution("见解析");
                                sp_8_0.setTotalScore(0.1);
                                sp_8_0.setWrongInfoTemplet("“%1”数据透视表的数据不是从A3单元格开始或数据透视表的列标签不是“2006-2015”".Replace("%1", sheetNames[i]));
                                sp_8_0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                result.Add(sp_8_0.getResult());
                                this.totalScore += sp_8_0.getUserScore();
                                foreach (string errorMsg in sp_8_0.getWrongInfo())
                                {
                                    wrongInfo.Add(errorMsg);
                                }
                            }
                            catch (Exception ex)
                            {
                                this.wrongInfo.Add("评分点" + (8.0 + 0.11 * i + 0.06).ToString() + "异常(" + ex.Message + ")");
                            }
                            try
                            {
                                // Only the single cell A6 is compared for this point, with suffix
                                // 0.07.
                                ScorePoint sp_8_0 = new ScorePoint((8.0 + 0.11 * i + 0.07).ToString(), CheckPrs.CheckCellText(ref user_doc, ref answer_doc, sheetNames[i], "A6", CheckPrs.CheckMode.Equal, true));
                                sp_8_0.setDescription("如工作表“示例图1”中所示，为每类“减免政策大类”生成结构相同的数据透视表，每张表的数据均自A3单元格开始，要求如下:① 分别以减免政策大类的各个类名作为工作表的表名。② 表中包含2006-2015(含)十年间每类“收入种类”下按“减免政策小类”细分的减免政策数量，将其中的“增值税”下细类折叠。③ 按工作表“代码”中“对应的收入种类”所示顺序对透视表进行排序。④ 如&ldquo;示例图1&rdquo;中所示，分别修改行列标签名称。");
                                sp_8_0.setSolution("见解析");
                                // For i == 10, the last name in sheetNames, this point's maximum
                                // is set to 0, while the other ten sheets carry 0.1. The point is
                                // still checked and still added to result.
                                if (i == 10)
                                {
                                    sp_8_0.setTotalScore(0);
                                }
                                else
                                {
                                    sp_8_0.setTotalScore(0.1);
                                }
                                sp_8_0.setWrongInfoTemplet("%1”数据透视表的数据不是从A3单元格开始或数据透视表的列标签“增值税”未折叠".Replace("%1", sheetNames[i]));
                                sp_8_0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                result.Add(sp_8_0.getResult());
                                this.totalScore += sp_8_0.getUserScore();
                                foreach (string errorMsg in sp_8_0.getWrongInfo())
                                {
                                    wrongInfo.Add(errorMsg);
                                }
                            }
                            catch (Exception ex)
                            {
                                this.wrongInfo.Add("评分点" + (8.0 + 0.11 * i + 0.07).ToString() + "异常(" + ex.Message + ")");
                            }
                            try
                            {
                                // Compares the eight cells A5 to A12 of the row label column. The
                                // template ties this range to the ordering requirement.
                                ScorePoint sp_8_0 = new ScorePoint((8.0 + 0.11 * i + 0.08).ToString(), CheckPrs.CheckCellText(ref user_doc, ref answer_doc, sheetNames[i], "A5:A12", CheckPrs.CheckMode.Equal, true));
                                sp_8_0.setDescription("如工作表“示例图1”中所示，为每类“减免政策大类”生成结构相同的数据透视表，每张表的数据均自A3单元格开始，要求如下:① 分别以减免政策大类的各个类名作为工作表的表名。② 表中包含2006-2015(含)十年间每类“收入种类”下按“减免政策小类”细分的减免政策数量，将其中的“增值税”下细类折叠。③ 按工作表“代码”中“对应的收入种类”所示顺序对透视表进行排序。④ 如&ldquo;示例图1&rdquo;中所示，分别修改行列标签名称。");
                                sp_8_0.setSolution("见解析");
                                sp_8_0.setTotalScore(0.1);
                                sp_8_0.setWrongInfoTemplet("未按工作表“代码”中“对应的收入种类”所示顺序对“%1”进行排序".Replace("%1", sheetNames[i]));
                                sp_8_0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                result.Add(sp_8_0.getResult());
                                this.totalScore += sp_8_0.getUserScore();
                                foreach (string errorMsg in sp_8_0.getWrongInfo())
                                {
                                    wrongInfo.Add(errorMsg);
                                }
                            }
                            catch (Exception ex)
                            {
                                this.wrongInfo.Add("评分点" + (8.0 + 0.11 * i + 0.08).ToString() + "异常(" + ex.Message + ")");
                            }
                            try
                            {
                                // Compares A3:B4, the label corner of the pivot, with the
                                // reference. The template ties this to the renamed row and column
                                // labels.
                                ScorePoint sp_8_0 = new ScorePoint((8.0 + 0.11 * i + 0.09).ToString(), CheckPrs.CheckCellText(ref user_doc, ref answer_doc, sheetNames[i], "A3:B4", CheckPrs.CheckMode.Equal, true));
                                sp_8_0.setDescription("如工作表“示例图1”中所示，为每类“减免政策大类”生成结构相同的数据透视表，每张表的数据均自A3单元格开始，要求如下:① 分别以减免政策大类的各个类名作为工作表的表名。② 表中包含2006-2015(含)十年间每类“收入种类”下按“减免政策小类”细分的减免政策数量，将其中的“增值税”下细类折叠。③ 按工作表“代码”中“对应的收入种类”所示顺序对透视表进行排序。④ 如&ldquo;示例图1&rdquo;中所示，分别修改行列标签名称。");
                                sp_8_0.setSolution("见解析");
                                sp_8_0.setTotalScore(0.1);
                                sp_8_0.setWrongInfoTemplet("“%1”数据透视表的行列标签与样式图不符合".Replace("%1", sheetNames[i]));
                                sp_8_0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                result.Add(sp_8_0.getResult());
                                this.totalScore += sp_8_0.getUserScore();
                                foreach (string errorMsg in sp_8_0.getWrongInfo())
                                {
                                    wrongInfo.Add(errorMsg);
                                }
                            }
                            catch (Exception ex)
                            {
                                this.wrongInfo.Add("评分点" + (8.0 + 0.11 * i + 0.09).ToString() + "异常(" + ex.Message + ")");
                            }
                        }

                        try
                        {
                            // Question 9 grades one summary pivot on the sheet 数据透视总表 with the
                            // same helpers used in question 8, but with fixed IDs. Maxima are 1
                            // for 9.1, 9.4, 9.5 and both 9.6 entries, 0.1 for 9.2 and 9.3, and 2
                            // for 9.7, which totals 7.2.
                            ScorePoint sp_9_1 = new ScorePoint("9.1", CheckPrs.CheckPivotTableColField(ref user_doc, ref answer_doc, "数据透视总表", 1, 1, CheckPrs.CheckMode.Equal));
                            sp_9_1.setDescription("自A3单元格开始，单独生成一个名为&ldquo;数据透视总表&rdquo;的数据透视表，显示2006~2015(含)十年间按“收入种类”划分的减免政策数量，年份自左向右从高到低排序，政策数量按“总计”列自上而下由高到低排序，且只显示数量总计前10的收入种类。在此透视表基础上生成数据透视图，比较各类收入的政策数量，如“示例图2”中所示。");
                            sp_9_1.setSolution("见解析");
                            sp_9_1.setTotalScore(1);
                            sp_9_1.setWrongInfoTemplet("未找到“数据透视总表”数据透视表或数据透视表的列标签筛选字段不是“年份”");
                            sp_9_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp_9_1.getResult());
                            this.totalScore += sp_9_1.getUserScore();
                            foreach (string errorMsg in sp_9_1.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点9.1异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Row field comparison of the summary pivot, with the same 1 and 1
                            // arguments as the first row check of question 8.
                            ScorePoint sp_9_2 = new ScorePoint("9.2", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "数据透视总表", 1, 1, CheckPrs.CheckMode.Equal));
                            sp_9_2.setDescription("同上");
                            sp_9_2.setSolution("同上");
                            sp_9_2.setTotalScore(0.1);
                            sp_9_2.setWrongInfoTemplet("未找到“数据透视总表”数据透视表或数据透视表的行标签第一个筛选字段不是“收入种类”");
                            sp_9_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp_9_2.getResult());
                            this.totalScore += sp_9_2.getUserScore();
                            foreach (string errorMsg in sp_9_2.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点9.2异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Compares B4:L4, the year header row of the summary pivot, as text.
                            // The template links it to descending order.
                            ScorePoint sp_9_3 = new ScorePoint("9.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "数据透视总表",  "B4:L4", CheckPrs.CheckMode.Equal, true));
                            sp_9_3.setDescription("同上");
                            sp_9_3.setSolution("见解析");
                            sp_9_3.setTotalScore(0.1);
                            sp_9_3.setWrongInfoTemplet("未找到“数据透视总表”数据透视表或数据透视表的“B4:K4”不是按降序排序");
                            sp_9_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp_9_3.getResult());
                            this.totalScore += sp_9_3.getUserScore();
                            foreach (string errorMsg in sp_9_3.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点9.3异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Data field subtotal comparison of the summary pivot, using the same
                            // arguments as the per-sheet 0.05 point.
                            ScorePoint sp_9_4 = new ScorePoint("9.4", CheckPrs.CheckPivotTableDataFieldSubTotal(ref user_doc, ref answer_doc, "数据透视总表", 1, 1, CheckPrs.CheckMode.Equal));
                            sp_9_4.setDescription("同上");
                            sp_9_4.setSolution("同上");
                            sp_9_4.setTotalScore(1);
                            sp_9_4.setWrongInfoTemplet("未找到“数据透视总表”数据透视表或数据透视表的数值标签筛选字段不是“减免项目名称”");
                            sp_9_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp_9_4.getResult());
                            this.totalScore += sp_9_4.getUserScore();
                            foreach (string errorMsg in sp_9_4.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点9.4异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Compares L4:L22 as text. The template links this column range to the
                            // descending sort of the 总计 column.
                            ScorePoint sp_9_5 = new ScorePoint("9.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "数据透视总表", "L4:L22", CheckPrs.CheckMode.Equal, true));
                            sp_9_5.setDescription("同上");
                            sp_9_5.setSolution("见解析");
                            sp_9_5.setTotalScore(1);
                            sp_9_5.setWrongInfoTemplet("未找到“数据透视总表”数据透视表或数据透视表的“总计”列不是按降序排序");
                            sp_9_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp_9_5.getResult());
                            this.totalScore += sp_9_5.getUserScore();
                            foreach (string errorMsg in sp_9_5.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点9.5异常(" + ex.Message + ")");
                        }
                        try
                        {
                            // Only the single cell L15 is compared. The template links it to
                            // showing only the top 10 categories.
                            ScorePoint sp_9_6 = new ScorePoint("9.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "数据透视总表", "L15", CheckPrs.CheckMode.Equal, true));
                            sp_9_6.setDescription("同上");
                            sp_9_6.setSolution("见解析");
                            sp_9_6.setTotalScore(1);
                            sp_9_6.setWrongInfoTemplet("未找到“数据透视总表”数据透视表或数据透视表的未选择前10列");
                            sp_9_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp_9_6.getResult());
                            this.totalScore += sp_9_6.getUserScore();
                            foreach (string errorMsg in sp_9_6.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点9.6异常(" + ex.Message + ")");
                        }
                        //评分点:第"9.6"题
                        try
                        {
                            // Compares the chart type on 数据透视总表 against the reference, with 1 as
                            // the index argument. Its catch text contains 异常! rather than 异常, so
                            // anything reading wrongInfo should not rely on one exact form.
                            ScorePoint sp_9_6 = new ScorePoint("9.6", CheckPrs.CheckChartType(ref user_doc, ref answer_doc, "数据透视总表", 1, CheckPrs.CheckMode.Equal));
                            sp_9_6.setDescription("同上");
                            sp_9_6.setSolution("同上");
                            sp_9_6.setTotalScore(1);
                            sp_9_6.setWrongInfoTemplet("数据透视图的类型与示例图不符合。");
                            sp_9_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp_9_6.getResult());
                            this.totalScore += sp_9_6.getUserScore();
                            foreach (string errorMsg in sp_9_6.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点9.6异常!(" + ex.Message + ")");
                        }

                        //评分点9.7
                        try
                        {
                            // Compares the A3:B4 label text of the summary pivot. Its maximum of 2
                            // is the largest single value in the file.
                            ScorePoint sp_9_7 = new ScorePoint("9.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "数据透视总表", "A3:B4", CheckPrs.CheckMode.Equal, true));
                            sp_9_7.setDescription("同上");
                            sp_9_7.setSolution("见解析");
                            sp_9_7.setTotalScore(2);
                            sp_9_7.setWrongInfoTemplet("“数据透视总表”数据透视表的行列标签与样式图不符合");
                            sp_9_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp_9_7.getResult());
                            this.totalScore += sp_9_7.getUserScore();
                            foreach (string errorMsg in sp_9_7.getWrongInfo())
                            {
                                wrongInfo.Add(errorMsg);
                            }
                        }
                        catch (Exception ex)
                        {
                            this.wrongInfo.Add("评分点9.7异常(" + ex.Message + ")");
                        }

                        // answer_doc is closed only on the branch where it opened, and the field
                        // is then set to null so it again reads as not open.
                        answer_doc.Close();
                        answer_doc = null;
                    }
                // Runs after the inner if, so user_doc is closed whether or not answer_doc opened.
                // Both Close calls are plain statements rather than finally blocks. They are
                // reached when control leaves the grading normally, which the per-point catches
                // keep possible.
                user_doc.Close();
                user_doc = null;
            }

            // save the result of checking and return it
            if (this.result.HasValues) results.Add("data", this.result);
            // Keys appear only when they carry something: data when result has entries,
            // OpenDocErrors and WrongInfo only when non-empty.
            if (this.openDocErrors.Any()) results.Add("OpenDocErrors", this.openDocErrors);
            if (this.wrongInfo.Any()) results.Add("WrongInfo", this.wrongInfo);
            // Count equals the number of result entries. If every point finishes without throwing
            // it is 127: 3 for question 2, 6 for question 3, 1 for question 4, 4 for question 5, 1
            // for question 6, 5 for question 7, 99 for question 8 and 8 for question 9.
            if (this.result.Count() > 0) results.Add("Count", this.result.Count());
            // Score is the one key present in every outcome. It stays 0 when no document opened or
            // no point completed.
            results.Add("Score", this.totalScore);

            // The caller receives the same JObject instance stored in the results field, so later
            // changes to that field would be visible through the returned reference.
            return results;
        }
    }
}
