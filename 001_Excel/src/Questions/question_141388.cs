/*
 * Grades one candidate workbook for a spreadsheet exercise by running a fixed list of checks and
 * returning the outcome as a JSON object. Check opens the user workbook first. Only if that works
 * does it open the answer workbook, run points 2.1 to 6.6 against it, and close it. It then opens
 * the source workbook for the single point 7.1, closes that, and closes the user workbook last.
 * Each point builds a ScorePoint from a CheckPrs result, appends its JSON to the shared result
 * array, adds its earned score to totalScore and copies its messages into wrongInfo. At the end
 * the arrays and the total are assembled into one JObject, and each key is added only when it has
 * content.
 */
using System;
using System.Linq;
using System.Collections.Generic;

using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Excel.Questions
{
    /// <summary>
    /// Holds the grading state for one exercise. Every collection and total below starts empty or
    /// at zero, only grows inside Check, and is read back when Check builds its return value;
    /// nothing in the class resets it.
    /// </summary>
    class question_141388
    {
        /// <summary>
        /// Running sum of what each point reports through getUserScore. It is written under Score,
        /// and because it starts at 0, a run where the user workbook never opens still reports a
        /// score of 0.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// The object Check returns. No key is added to it until every point has run, so its layout
        /// depends only on the final state of the arrays and the total.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one entry per point that reached result.Add. A point whose check, constructor or
        /// setters threw before that line leaves no entry, so the array can be shorter than the
        /// number of points attempted.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Collects whatever Common.OpenDoc yields for each of the up to three opens, in the order
        /// user, answer, source; later opens are skipped when the user open leaves its handle null.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Gathers the messages from every point's getWrongInfo, plus one line for each point whose
        /// block threw, in the order the points run.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Names handed to Common.OpenDoc next to each path. The user and answer constants hold the
        /// same text, and only the source constant differs.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel素材.xlsx";
        private const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Open workbook handles, filled through the ref argument of Common.OpenDoc. Check tests
        /// each for null to decide whether to go on, and closes it and sets it back to null once
        /// its checks end.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;
        /// <summary>
        /// Returns a fixed status string. It reads no fields, so the text is the same before,
        /// during or after a call to Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Runs every scoring point and returns the JSON summary. The three paths go to
        /// Common.OpenDoc unchanged. The source path is opened whenever the user workbook opened,
        /// whether or not the answer workbook did.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The user workbook is opened first because every later point reads it. If OpenDoc
            // leaves user_doc null, nothing else is opened, and the result holds at most
            // OpenDocErrors and a Score of 0.
            foreach (var item in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(item);
            // Everything down to user_doc.Close sits inside this test, so an unopened user file
            // skips both the answer-based points and the source-based point.
            if (user_doc != null)
            {
                // An answer open failure is recorded but does not stop point 7.1, because the
                // source block lies outside the answer test and depends only on user_doc.
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(item);
                // Every point in this block compares against answer_doc. Each point sits in its
                // own try, so a failing check skips only that point and the rest still run in
                // their fixed order.
                if (answer_doc != null)
                {
                    try
                    {
                        // Points 2.1 to 2.5 all look at the sheet named 行政区划代码 and share one task
                        // text. Each is worth 0.5, so this group can contribute 2.5.
                        // CheckSheetExist takes only the two documents and the sheet name, with no
                        // check mode.
                        ScorePoint score_point_2_1 = new ScorePoint("2.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "行政区划代码"));
                        score_point_2_1.setDescription("将考生文件夹下的工作簿“行政区划代码对照表.xlsx”中的工作表“Sheet1”复制到工作表“名单”的左侧，并重命名为“行政区划代码”、且工作表标签颜色设为标准紫色；以考生文件夹下的图片“map.jpg”作为该工作表的背景，不显示网格线。");
                        score_point_2_1.setSolution("步骤1：点击“文件”按钮，在下拉列表中选择“打开”，在弹出的对话框中，找到考生文件夹下的“行政区划代码对照表.xlsx”，点击“打开”。选中工作表名“Sheet1”，单击鼠标右键，在下拉列表中，选择“移动或复制”。弹出“移动或复制工作表”对话框，勾选“建立副本”，在“将选定工作表移至工作簿”下拉列表中选择“Excel.xlsx”，选中“名单”，点击“确定”。步骤2：关闭打开的“行政区划代码对照表.xlsx”工作簿，在“Excel.xlsx”工作簿中，选中“Sheet1”，单击鼠标右键，在下拉列表中，点击“重命名”，将其名称修改为“行政区划代码”。再次单击鼠标右键，在下拉列表中，选择“工作表标签颜色”中的“标准，紫色”。");
                        // This sets the maximum for the point. Across all points in Check these
                        // maxima add up to 30: 2.5 for group 2, 3 for group 3, 9.5 for group 4, 11
                        // for group 5, 3.5 for group 6 and 0.5 for 7.1.
                        score_point_2_1.setTotalScore(0.5);
                        // Every point in Check uses this same marking mode, so changing it here
                        // changes only 2.1.
                        score_point_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The wrong-info template for this point says that the 行政区划代码 sheet does
                        // not exist.
                        score_point_2_1.setWrongInfoTemplet("“行政区划代码”工作表不存在");
                        // This line starts the pattern repeated for every point: append the
                        // point's JSON, add what the user earned, then copy its messages. If
                        // getUserScore or getWrongInfo throws after this Add, the entry stays in
                        // result and the catch reports the point as well.
                        result.Add(score_point_2_1.getResult());
                        totalScore += score_point_2_1.getUserScore();
                        foreach (var item in score_point_2_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        // Any exception in the try becomes a single message with the point number
                        // in the 评分点…异常 prefix, followed by the exception text in brackets. No
                        // score is added for the point, and the next point still runs.
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Passes the same sheet name with the Equal mode to CheckSheetPosition.
                        // The template reports that the sheet should sit to the left of the sheet
                        // 名单.
                        ScorePoint score_point_2_2 = new ScorePoint("2.2", CheckPrs.CheckSheetPosition(ref user_doc, ref answer_doc, "行政区划代码", CheckPrs.CheckMode.Equal));
                        score_point_2_2.setDescription("将考生文件夹下的工作簿“行政区划代码对照表.xlsx”中的工作表“Sheet1”复制到工作表“名单”的左侧，并重命名为“行政区划代码”、且工作表标签颜色设为标准紫色；以考生文件夹下的图片“map.jpg”作为该工作表的背景，不显示网格线。");
                        score_point_2_2.setSolution("步骤1：点击“文件”按钮，在下拉列表中选择“打开”，在弹出的对话框中，找到考生文件夹下的“行政区划代码对照表.xlsx”，点击“打开”。选中工作表名“Sheet1”，单击鼠标右键，在下拉列表中，选择“移动或复制”。弹出“移动或复制工作表”对话框，勾选“建立副本”，在“将选定工作表移至工作簿”下拉列表中选择“Excel.xlsx”，选中“名单”，点击“确定”。步骤2：关闭打开的“行政区划代码对照表.xlsx”工作簿，在“Excel.xlsx”工作簿中，选中“Sheet1”，单击鼠标右键，在下拉列表中，点击“重命名”，将其名称修改为“行政区划代码”。再次单击鼠标右键，在下拉列表中，选择“工作表标签颜色”中的“标准，紫色”。");
                        score_point_2_2.setTotalScore(0.5);
                        score_point_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_2_2.setWrongInfoTemplet("“行政区划代码”工作表位置应放在“名单”工作表的左侧");
                        result.Add(score_point_2_2.getResult());
                        // The earned score is added here only after result.Add has succeeded. An
                        // exception from the check call on the line that builds the ScorePoint
                        // therefore adds neither an entry nor a score.
                        totalScore += score_point_2_2.getUserScore();
                        foreach (var item in score_point_2_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        // The trailing 1 is passed through to CheckTabColor unchanged.
                        ScorePoint score_point_2_3 = new ScorePoint("2.3", CheckPrs.CheckTabColor(ref user_doc, ref answer_doc, "行政区划代码", 1, CheckPrs.CheckMode.Equal));
                        score_point_2_3.setDescription("将考生文件夹下的工作簿“行政区划代码对照表.xlsx”中的工作表“Sheet1”复制到工作表“名单”的左侧，并重命名为“行政区划代码”、且工作表标签颜色设为标准紫色；以考生文件夹下的图片“map.jpg”作为该工作表的背景，不显示网格线。");
                        score_point_2_3.setSolution("步骤1：点击“文件”按钮，在下拉列表中选择“打开”，在弹出的对话框中，找到考生文件夹下的“行政区划代码对照表.xlsx”，点击“打开”。选中工作表名“Sheet1”，单击鼠标右键，在下拉列表中，选择“移动或复制”。弹出“移动或复制工作表”对话框，勾选“建立副本”，在“将选定工作表移至工作簿”下拉列表中选择“Excel.xlsx”，选中“名单”，点击“确定”。步骤2：关闭打开的“行政区划代码对照表.xlsx”工作簿，在“Excel.xlsx”工作簿中，选中“Sheet1”，单击鼠标右键，在下拉列表中，点击“重命名”，将其名称修改为“行政区划代码”。再次单击鼠标右键，在下拉列表中，选择“工作表标签颜色”中的“标准，紫色”。");
                        score_point_2_3.setTotalScore(0.5);
                        score_point_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The tab colour of 行政区划代码 is checked with the Equal mode. When the user's
                        // sheet fails, this template text is what appears in wrongInfo.
                        score_point_2_3.setWrongInfoTemplet("“行政区划代码”工作表标签颜色未设置未“标准，紫色”");
                        result.Add(score_point_2_3.getResult());
                        totalScore += score_point_2_3.getUserScore();
                        foreach (var item in score_point_2_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        // 2.4 keeps 2.1's task text but has its own solution text, step 3, which
                        // 2.5 repeats. The sheet name and the Equal mode go to CheckTabImage.
                        ScorePoint score_point_2_4 = new ScorePoint("2.4", CheckPrs.CheckTabImage(ref user_doc, ref answer_doc, "行政区划代码", CheckPrs.CheckMode.Equal));
                        score_point_2_4.setDescription("将考生文件夹下的工作簿“行政区划代码对照表.xlsx”中的工作表“Sheet1”复制到工作表“名单”的左侧，并重命名为“行政区划代码”、且工作表标签颜色设为标准紫色；以考生文件夹下的图片“map.jpg”作为该工作表的背景，不显示网格线。");
                        score_point_2_4.setSolution("步骤3：在“行政区划代码”工作表中，切换到“页面布局”选项卡，单击“页面设置”组中的“背景”按钮。在考生文件夹中，选择“map.jpg”，点击“插入”。取消勾选“工作选项”组中网格线的“查看”。");
                        score_point_2_4.setTotalScore(0.5);
                        score_point_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_2_4.setWrongInfoTemplet("“行政区划代码”工作表背景图片设置错误");
                        result.Add(score_point_2_4.getResult());
                        totalScore += score_point_2_4.getUserScore();
                        foreach (var item in score_point_2_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
                    }
                    try
                    {
                        // CheckSheetViewProperties is called on 行政区划代码 with the Equal mode.
                        // According to its template, this point reports gridlines that are not set
                        // to none.
                        ScorePoint score_point_2_5 = new ScorePoint("2.5", CheckPrs.CheckSheetViewProperties(ref user_doc, ref answer_doc, "行政区划代码", CheckPrs.CheckMode.Equal));
                        score_point_2_5.setDescription("将考生文件夹下的工作簿“行政区划代码对照表.xlsx”中的工作表“Sheet1”复制到工作表“名单”的左侧，并重命名为“行政区划代码”、且工作表标签颜色设为标准紫色；以考生文件夹下的图片“map.jpg”作为该工作表的背景，不显示网格线。");
                        score_point_2_5.setSolution("步骤3：在“行政区划代码”工作表中，切换到“页面布局”选项卡，单击“页面设置”组中的“背景”按钮。在考生文件夹中，选择“map.jpg”，点击“插入”。取消勾选“工作选项”组中网格线的“查看”。");
                        score_point_2_5.setTotalScore(0.5);
                        score_point_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_2_5.setWrongInfoTemplet("“行政区划代码”工作表的网格线未设置为“无”");
                        result.Add(score_point_2_5.getResult());
                        totalScore += score_point_2_5.getUserScore();
                        foreach (var item in score_point_2_5.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Group 3 reads the sheet 名单 through CheckCellText with the Equal mode and
                        // a trailing true passed unchanged. A100:A120 spans 21 cells of the
                        // serial-number column, and only those cells are passed to the check.
                        ScorePoint score_point_3_1 = new ScorePoint("3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "名单", "A100:A120", CheckPrs.CheckMode.Equal, true));
                        score_point_3_1.setDescription("按照下列要求对工作表“名单”中的数据进行完善①在“序号”列中输入格式为“00001、00002、00003...的顺序号。");
                        score_point_3_1.setSolution("步骤1：在“名单”工作表中，选中A4单元格，在编辑栏中输入“00001”，选中A4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。。");
                        score_point_3_1.setTotalScore(0.5);
                        score_point_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_3_1.setWrongInfoTemplet("“名单”工作表的A列顺序号输入错误");
                        result.Add(score_point_3_1.getResult());
                        totalScore += score_point_3_1.getUserScore();
                        foreach (var item in score_point_3_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Only the 51 cells D1500:D1550 are passed to the check, so entries in the
                        // gender column outside that band do not affect this point.
                        ScorePoint score_point_3_2 = new ScorePoint("3.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "名单", "D1500:D1550", CheckPrs.CheckMode.Equal, true));
                        score_point_3_2.setDescription("②在“性别”列的空白单元格中输入“男”。");
                        score_point_3_2.setSolution("骤2：在“名单”工作表中，选中D4:D1777区域，切换到“开始”选项卡，单击“编辑”组中的“查找和替换”下拉按钮，在下拉列表中，点击“替换”选项。弹出“查找和替换”对话框，在“查找内容”文本框为空，“替换为”文本框输入“男”点击“全部替换”，点击“确定”，点击“关闭”。");
                        score_point_3_2.setTotalScore(0.5);
                        score_point_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_3_2.setWrongInfoTemplet("“名单”工作表的D列文本输入错误");
                        result.Add(score_point_3_2.getResult());
                        totalScore += score_point_3_2.getUserScore();
                        foreach (var item in score_point_3_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        // The single cell E3 holds the header of the column the task inserts. The
                        // values below it are checked by 3.4.
                        ScorePoint score_point_3_3 = new ScorePoint("3.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "名单", "E3", CheckPrs.CheckMode.Equal, true));
                        score_point_3_3.setDescription("③在“性别”和“部门代码”之间插入一个空列，列标题为“地区”。自左向右准考证号的第5、6位为地区代码，依据工作表“行政区划代码”中的对应关系在“地区”列中输入地区名称。");
                        score_point_3_3.setSolution("步骤3：选中E列，单击鼠标右键，在下拉列表中，选择“插入”。选中E3单元格，在编辑栏中输入标题“地区”");
                        score_point_3_3.setTotalScore(0.5);
                        score_point_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_3_3.setWrongInfoTemplet("“名单”工作表E3单元格未输入标题“地区”");
                        result.Add(score_point_3_3.getResult());
                        totalScore += score_point_3_3.getUserScore();
                        foreach (var item in score_point_3_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        // The solution fills column E with a LOOKUP formula, but the call here is
                        // CheckCellText on E1500:E1550, the same 51-row band used for D, F and L.
                        ScorePoint score_point_3_4 = new ScorePoint("3.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "名单", "E1500:E1550", CheckPrs.CheckMode.Equal, true));
                        score_point_3_4.setDescription("③在“性别”和“部门代码”之间插入一个空列，列标题为“地区”。自左向右准考证号的第5、6位为地区代码，依据工作表“行政区划代码”中的对应关系在“地区”列中输入地区名称。");
                        score_point_3_4.setSolution("步骤4：在“名单”工作表中，选中E4单元格，在编辑栏中输入公式“=LOOKUP(MID(B4,5,2),LEFT(行政区划代码!B$4:B$38,2),MID(行政区划代码!B$4:B$38,4,LEN(行政区划代码!B$4:B$38)-3))”。选中E4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        score_point_3_4.setTotalScore(0.5);
                        score_point_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_3_4.setWrongInfoTemplet("“名单”工作表E列数据输入有误");
                        result.Add(score_point_3_4.getResult());
                        totalScore += score_point_3_4.getUserScore();
                        foreach (var item in score_point_3_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常(" + e.Message + ")");
                    }
                    try
                    {
                        // F1500:F1550 holds the department code. In the solution formula this is
                        // the first three characters of the admission number in column B.
                        ScorePoint score_point_3_5 = new ScorePoint("3.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "名单", "F1500:F1550", CheckPrs.CheckMode.Equal, true));
                        score_point_3_5.setDescription("④在“部门代码”列中填入相应的部门代码，其中准考证号的前3位为部门代码。");
                        score_point_3_5.setSolution("骤6：选中F4单元格，在编辑栏中输入公式“=LEFT(B4,3)”。选中F4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。步骤5：在“名单”工作表中，选中F列，切换到“开始”选项卡，单击“数字”组中下拉按钮，在下拉列表中，点击“常规”选项。");
                        score_point_3_5.setTotalScore(0.5);
                        score_point_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_3_5.setWrongInfoTemplet("“名单”工作表F列数据输入有误");
                        result.Add(score_point_3_5.getResult());
                        totalScore += score_point_3_5.getUserScore();
                        foreach (var item in score_point_3_5.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Column L holds the total score. In the solution formula a fourth
                        // character of 1 weights the two scores 0.5 and 0.5, and anything else
                        // weights them 0.6 and 0.4. So scores of 80 and 90 give 85 in the first
                        // case and 48 + 36 = 84 in the second.
                        ScorePoint score_point_3_6 = new ScorePoint("3.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "名单", "L1500:L1550", CheckPrs.CheckMode.Equal, true));
                        score_point_3_6.setDescription("⑤准考证号的第4位代表考试类别，按照下列计分规则计算每个人的总成绩：");
                        score_point_3_6.setSolution("步骤7：选中L4单元格，在编辑栏中输入公式“=IF(MID(B4,4,1)=1,J4*0.5+K4*0.5,J4*0.6+K4*0.4)”。选中L4单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        score_point_3_6.setTotalScore(0.5);
                        score_point_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_3_6.setWrongInfoTemplet("“名单”工作表“总成绩”列数据输入有误");
                        result.Add(score_point_3_6.getResult());
                        totalScore += score_point_3_6.getUserScore();
                        foreach (var item in score_point_3_6.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.6异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Group 4 starts here. 4.1 passes the style name 标题 1, with its space, to
                        // CheckSheetTitleStyle and gives no check mode, unlike most calls in this
                        // method.
                        ScorePoint score_point_4_1 = new ScorePoint("4.1", CheckPrs.CheckSheetTitleStyle(ref user_doc, ref answer_doc, "名单", "标题 1"));
                        score_point_4_1.setDescription("①修改单元格样式“标题1”，令其格式变为“微软雅黑”、14磅、不加粗、跨列居中、其他保持默认效果。为第1行中的标题文字应用更改后的单元格样式“标题1”，令其在所有数据上方居中排列，并隐藏其中的批注内容。");
                        score_point_4_1.setSolution("步骤1：在“名单”工作表中，切换到“开始”选项卡，点击“样式”组中的“单元格样式”。在下拉列表中，将光标放置在“标题1”上，单击鼠标右键，在下拉列表中，选择“修改”。弹出“样式”对话框，点击“格式”，弹出“设置单元格格式”对话框，在“字体”选项下，修改字体为“微软雅黑”，字号为“14磅”，字形为“常规”；切换到“对齐”选项下，设置“水平对齐”为“跨列居中”，单击“确定”按钮。");
                        score_point_4_1.setTotalScore(0.5);
                        score_point_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_4_1.setWrongInfoTemplet("“名单”工作表单元格样式“标题 1”设置错误");
                        result.Add(score_point_4_1.getResult());
                        totalScore += score_point_4_1.getUserScore();
                        foreach (var item in score_point_4_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        // A1:L1 covers the 12 cells of the title row. This point carries 1, twice
                        // the 0.5 of the points around it.
                        ScorePoint score_point_4_2 = new ScorePoint("4.2", CheckPrs.CheckCellStyleName(ref user_doc, ref answer_doc, "名单", "A1:L1", CheckPrs.CheckMode.Equal));
                        score_point_4_2.setDescription("①修改单元格样式“标题1”，令其格式变为“微软雅黑”、14磅、不加粗、跨列居中、其他保持默认效果。为第1行中的标题文字应用更改后的单元格样式“标题1”，令其在所有数据上方居中排列，并隐藏其中的批注内容。");
                        score_point_4_2.setSolution("步骤2：选中A1:L1单元格区域，切换到“开始”选项卡，单击“样式”组中的“单元格样式”按钮，在下拉列表中，选择“标题1”样式。");
                        score_point_4_2.setTotalScore(1);
                        score_point_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_4_2.setWrongInfoTemplet("“名单”工作表标题行的样式名称未设置为“标题 1”");
                        result.Add(score_point_4_2.getResult());
                        totalScore += score_point_4_2.getUserScore();
                        foreach (var item in score_point_4_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        // CheckCommentsStatu receives only the sheet name, with no range or mode.
                        // Its template reports that the title-row comment is not hidden.
                        ScorePoint score_point_4_3 = new ScorePoint("4.3", CheckPrs.CheckCommentsStatu(ref user_doc, ref answer_doc, "名单"));
                        score_point_4_3.setDescription("①修改单元格样式“标题1”，令其格式变为“微软雅黑”、14磅、不加粗、跨列居中、其他保持默认效果。为第1行中的标题文字应用更改后的单元格样式“标题1”，令其在所有数据上方居中排列，并隐藏其中的批注内容。");
                        score_point_4_3.setSolution("步骤2：选中A1:L1单元格区域，切换到“开始”选项卡，单击“样式”组中的“单元格样式”按钮，在下拉列表中，选择“标题1”样式。");
                        score_point_4_3.setTotalScore(0.5);
                        score_point_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_4_3.setWrongInfoTemplet("“名单”工作表标题行的批注未隐藏");
                        result.Add(score_point_4_3.getResult());
                        totalScore += score_point_4_3.getUserScore();
                        foreach (var item in score_point_4_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Points 4.4 to 4.6 each pass a 51-row band to
                        // CheckCellNumberingFormatCode with the Equal mode: J, then K, then L rows
                        // 1500 to 1550. The task asks for a numeric format shown like 123.320分.
                        ScorePoint score_point_4_4 = new ScorePoint("4.4", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "名单", "J1500:J1550", CheckPrs.CheckMode.Equal));
                        score_point_4_4.setDescription("②将笔试分数、面试分数、总成绩3列数据设置为形如“123.320分”、且能够正确参与运算的数值类数字格式。");
                        score_point_4_4.setSolution("步骤4：选中J4:L1777数据区域，单击J4单元格左上角的下拉列表，选择“转换为数字”选项。在选中区域的任意位置，点击鼠标右键，在下拉列表中，选择“设置单元格格式”，弹出“设置单元格格式”对话框，选择“数字”选项卡，点击“自定义”，在右侧的“类型”下拉列表中选择“0.00”，在文本框中将其修改为“0.000分”，单击“确定”按钮。");
                        score_point_4_4.setTotalScore(0.5);
                        score_point_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_4_4.setWrongInfoTemplet("“名单”工作表“笔试分数”列的单元格格式设置错误");
                        result.Add(score_point_4_4.getResult());
                        totalScore += score_point_4_4.getUserScore();
                        foreach (var item in score_point_4_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Same call as 4.4 but on the interview-score column K. Its template names
                        // that column in the error text.
                        ScorePoint score_point_4_5 = new ScorePoint("4.5", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "名单", "K1500:K1550", CheckPrs.CheckMode.Equal));
                        score_point_4_5.setDescription("②将笔试分数、面试分数、总成绩3列数据设置为形如“123.320分”、且能够正确参与运算的数值类数字格式。");
                        score_point_4_5.setSolution("步骤4：选中J4:L1777数据区域，单击J4单元格左上角的下拉列表，选择“转换为数字”选项。在选中区域的任意位置，点击鼠标右键，在下拉列表中，选择“设置单元格格式”，弹出“设置单元格格式”对话框，选择“数字”选项卡，点击“自定义”，在右侧的“类型”下拉列表中选择“0.00”，在文本框中将其修改为“0.000分”，单击“确定”按钮。");
                        score_point_4_5.setTotalScore(0.5);
                        score_point_4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_4_5.setWrongInfoTemplet("“名单”工作表“面试分数”列的单元格格式设置错误");
                        result.Add(score_point_4_5.getResult());
                        totalScore += score_point_4_5.getUserScore();
                        foreach (var item in score_point_4_5.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常(" + e.Message + ")");
                    }
                    try
                    {
                        // L1500:L1550 is checked for format here, and the same band was checked
                        // for text in 3.6, so one wrong column can cost both points.
                        ScorePoint score_point_4_6 = new ScorePoint("4.6", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "名单", "L1500:L1550", CheckPrs.CheckMode.Equal));
                        score_point_4_6.setDescription("②将笔试分数、面试分数、总成绩3列数据设置为形如“123.320分”、且能够正确参与运算的数值类数字格式。");
                        score_point_4_6.setSolution("步骤4：选中J4:L1777数据区域，单击J4单元格左上角的下拉列表，选择“转换为数字”选项。在选中区域的任意位置，点击鼠标右键，在下拉列表中，选择“设置单元格格式”，弹出“设置单元格格式”对话框，选择“数字”选项卡，点击“自定义”，在右侧的“类型”下拉列表中选择“0.00”，在文本框中将其修改为“0.000分”，单击“确定”按钮。");
                        score_point_4_6.setTotalScore(0.5);
                        score_point_4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_4_6.setWrongInfoTemplet("“名单”工作表“总成绩”列的单元格格式设置错误");
                        result.Add(score_point_4_6.getResult());
                        totalScore += score_point_4_6.getUserScore();
                        foreach (var item in score_point_4_6.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Data validation is checked on B4:B1777, the full 1774-row data block,
                        // rather than a 51-row band. The task asks for 12-character admission
                        // numbers.
                        ScorePoint score_point_4_7 = new ScorePoint("4.7", CheckPrs.CheckSheetDataValidation(ref user_doc, ref answer_doc, "名单", "B4:B1777", CheckPrs.CheckMode.Equal));
                        score_point_4_7.setDescription("③正确的准考证号为12位文本，面试分数的范围为0-100之间整数（含本数），试检测这两列数据的有效性，当输入错误时给出提示信息“超出范围请重新输入！”，以标准红色文本标出存在的错误数据。");
                        score_point_4_7.setSolution("骤5：选中B4:B1777单元格区域，切换到“数据”选项卡，单击“数据工具”组中的“数据有效性”下拉按钮，在下拉列表中，选择“数据有效性”。弹出“数据有效性”对话框，在“设置”选项下，选择“允许”下拉列表中的“文本长度”，“数据”下拉列表中选择“等于”，“长度”文本框中输入“12”。在“出错警告”选项卡下，“样式”里面选择“信息”，在“错误信息”里面输入“超出范围请重新输入！”，点击“确定”");
                        score_point_4_7.setTotalScore(0.5);
                        score_point_4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_4_7.setWrongInfoTemplet("“名单”工作表“准考证号”列的数据有效性设置错误");
                        result.Add(score_point_4_7.getResult());
                        totalScore += score_point_4_7.getUserScore();
                        foreach (var item in score_point_4_7.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Same range as 4.7, but the error alert goes through
                        // CheckDataValidationWarning. Per the task, the alert should show
                        // 超出范围请重新输入！.
                        ScorePoint score_point_4_8 = new ScorePoint("4.8", CheckPrs.CheckDataValidationWarning(ref user_doc, ref answer_doc, "名单", "B4:B1777", CheckPrs.CheckMode.Equal));
                        score_point_4_8.setDescription("③正确的准考证号为12位文本，面试分数的范围为0-100之间整数（含本数），试检测这两列数据的有效性，当输入错误时给出提示信息“超出范围请重新输入！”，以标准红色文本标出存在的错误数据。");
                        score_point_4_8.setSolution("骤5：选中B4:B1777单元格区域，切换到“数据”选项卡，单击“数据工具”组中的“数据有效性”下拉按钮，在下拉列表中，选择“数据有效性”。弹出“数据有效性”对话框，在“设置”选项下，选择“允许”下拉列表中的“文本长度”，“数据”下拉列表中选择“等于”，“长度”文本框中输入“12”。在“出错警告”选项卡下，“样式”里面选择“信息”，在“错误信息”里面输入“超出范围请重新输入！”，点击“确定”");
                        score_point_4_8.setTotalScore(0.5);
                        score_point_4_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_4_8.setWrongInfoTemplet("“名单”工作表“准考证号”列的数据有效性出错时提醒设置错误");
                        result.Add(score_point_4_8.getResult());
                        totalScore += score_point_4_8.getUserScore();
                        foreach (var item in score_point_4_8.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.8异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Two spellings of the same rule that differ only in the $ that anchors
                        // column B. The list goes to the check with the Has mode rather than
                        // Equal.
                        List<string> formulas_a = new List<string>() { "LEN(B4)<>12", "LEN($B4)<>12" };
                        // The three false flags pass straight to
                        // CheckCellConditionalFormattingRuleExtra. By contrast, 4.12 sets the
                        // first flag to true.
                        ScorePoint score_point_4_9 = new ScorePoint("4.9", CheckPrs.CheckCellConditionalFormattingRuleExtra(ref user_doc, ref answer_doc, "名单", "B4:B1777", CheckPrs.CheckMode.Has, formulas_a, false, false, false));
                        score_point_4_9.setDescription("③正确的准考证号为12位文本，面试分数的范围为0-100之间整数（含本数），试检测这两列数据的有效性，当输入错误时给出提示信息“超出范围请重新输入！”，以标准红色文本标出存在的错误数据。");
                        score_point_4_9.setSolution("步骤6：选中B4:B1777单元格区域，切换到“开始”选项卡，单击“样式”组下的“条件格式”下拉按钮，在下拉列表中，选择“新建规则”。弹出“新建格式规则”对话框，在“选择规则类型”列表框中选择“使用公式确定要设置格式的单元格”，在下方的文本框中输入“=(len(B4)<>12)”，单击下方的“格式”按钮，弹出“设置单元格格式”对话框，切换到“字体”选项卡，将“颜色”设置为标准色的红色，设置完成后，单击“确定”按钮。");
                        score_point_4_9.setTotalScore(0.5);
                        score_point_4_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_4_9.setWrongInfoTemplet("“名单”工作表“准考证号”列单元格条件格式设置错误");
                        result.Add(score_point_4_9.getResult());
                        totalScore += score_point_4_9.getUserScore();
                        foreach (var item in score_point_4_9.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.9异常(" + e.Message + ")");
                    }
                    try
                    {
                        // 4.10 and 4.11 repeat 4.7 and 4.8 on the interview-score column K4:K1777.
                        // Per the task, that column takes whole numbers from 0 to 100 inclusive.
                        ScorePoint score_point_4_10 = new ScorePoint("4.10", CheckPrs.CheckSheetDataValidation(ref user_doc, ref answer_doc, "名单", "K4:K1777", CheckPrs.CheckMode.Equal));
                        score_point_4_10.setDescription("③正确的准考证号为12位文本，面试分数的范围为0-100之间整数（含本数），试检测这两列数据的有效性，当输入错误时给出提示信息“超出范围请重新输入！”，以标准红色文本标出存在的错误数据。");
                        score_point_4_10.setSolution("步骤7：选中K4:K1777单元格区域，切换到“数据”选项卡，单击“数据工具”组中的“数据有效性”下拉按钮，在下拉列表中，选择“数据有效性”。弹出“数据有效性”对话框，在“设置”选项卡下，选择“允许”为“整数”，“数据”为“介于”，“最小值”为0，“最大值”为100。在“出错警告”选项卡下，“样式”里面选择“信息”，在“错误信息”里面输入“超出范围请重新输入！”，点击“确定”。");
                        score_point_4_10.setTotalScore(0.5);
                        score_point_4_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_4_10.setWrongInfoTemplet("“名单”工作表“面试分数”列的数据有效性设置错误");
                        result.Add(score_point_4_10.getResult());
                        totalScore += score_point_4_10.getUserScore();
                        foreach (var item in score_point_4_10.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.10异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks the error alert on K4:K1777, matching 4.8's check of column B.
                        ScorePoint score_point_4_11 = new ScorePoint("4.11", CheckPrs.CheckDataValidationWarning(ref user_doc, ref answer_doc, "名单", "K4:K1777", CheckPrs.CheckMode.Equal));
                        score_point_4_11.setDescription("③正确的准考证号为12位文本，面试分数的范围为0-100之间整数（含本数），试检测这两列数据的有效性，当输入错误时给出提示信息“超出范围请重新输入！”，以标准红色文本标出存在的错误数据。");
                        score_point_4_11.setSolution("步骤7：选中K4:K1777单元格区域，切换到“数据”选项卡，单击“数据工具”组中的“数据有效性”下拉按钮，在下拉列表中，选择“数据有效性”。弹出“数据有效性”对话框，在“设置”选项卡下，选择“允许”为“整数”，“数据”为“介于”，“最小值”为0，“最大值”为100。在“出错警告”选项卡下，“样式”里面选择“信息”，在“错误信息”里面输入“超出范围请重新输入！”，点击“确定”。");
                        score_point_4_11.setTotalScore(0.5);
                        score_point_4_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_4_11.setWrongInfoTemplet("“名单”工作表“面试分数”列的数据有效性出错时提醒设置错误");
                        result.Add(score_point_4_11.getResult());
                        totalScore += score_point_4_11.getUserScore();
                        foreach (var item in score_point_4_11.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.11异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Here the list holds the bounds 0 and 100 from the task's range rule, and
                        // is used with the Equal mode. The name formulas_a repeats the one in 4.9,
                        // which compiles because each list is declared inside its own try block.
                        List<string> formulas_a = new List<string>() { "0", "100" };
                        // The first flag is true here, while 4.9 and 5.8 pass false for all three
                        // flags.
                        ScorePoint score_point_4_12 = new ScorePoint("4.12", CheckPrs.CheckCellConditionalFormattingRuleExtra(ref user_doc, ref answer_doc, "名单", "K4:K1777", CheckPrs.CheckMode.Equal, formulas_a, true, false, false));
                        score_point_4_12.setDescription("③正确的准考证号为12位文本，面试分数的范围为0-100之间整数（含本数），试检测这两列数据的有效性，当输入错误时给出提示信息“超出范围请重新输入！”，以标准红色文本标出存在的错误数据。");
                        score_point_4_12.setSolution("步骤8：选中K4:K1777单元格区域，切换到“开始”选项卡，单击“样式”组下的“条件格式”下拉按钮，在下拉列表中，选择“新建规则”。弹出“新建格式规则”对话框，在“选择规则类型”列表框中选择“只为包含以下内容的单元格设置格式”，在“只为满足以下条件单元格设置格式”中设置“单元格值”，“未介于”“0”到“100”。点击“格式”，设置字体颜色为“标准，红色”，点击“确定”。");
                        score_point_4_12.setTotalScore(0.5);
                        score_point_4_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_4_12.setWrongInfoTemplet("“名单”工作表“面试分数”列单元格条件格式设置错误");
                        result.Add(score_point_4_12.getResult());
                        totalScore += score_point_4_12.getUserScore();
                        foreach (var item in score_point_4_12.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.12异常(" + e.Message + ")");
                    }
                    try
                    {
                        // CheckCellFillNum takes only the sheet name. The point is worth 1, and
                        // the task asks for a table format that is then converted back to a plain
                        // range.
                        ScorePoint score_point_4_13 = new ScorePoint("4.13", CheckPrs.CheckCellFillNum(ref user_doc, ref answer_doc, "名单"));
                        score_point_4_13.setDescription("④为整个数据区域套用一个表格格式，取消筛选并转换为普通区域。");
                        score_point_4_13.setSolution("步骤9：单击工作区域任意单元格，按住Ctrl+A组合键全选中单元格，切换到“开始”选项卡，单击“样式”组中的“套用表格格式”下拉按钮，在下拉列表中，为表格选择一种表格样式，点击“确定”。");
                        score_point_4_13.setTotalScore(1);
                        score_point_4_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_4_13.setWrongInfoTemplet("“名单”工作表未套用表格样式并将其转换为普通区域");
                        result.Add(score_point_4_13.getResult());
                        totalScore += score_point_4_13.getUserScore();
                        foreach (var item in score_point_4_13.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.13异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Frozen panes on 名单 are compared with the Equal mode. The task keeps rows
                        // 1 to 3 visible, which the solution does by freezing at row 4.
                        ScorePoint score_point_4_14 = new ScorePoint("4.14", CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "名单", CheckPrs.CheckMode.Equal));
                        score_point_4_14.setDescription("⑥锁定工作表的第1～3行，使之始终可见。");
                        score_point_4_14.setSolution("步骤14：选中第4行，切换到“视图”选项卡，单击“窗口”组中的“冻结窗格”下拉列表，在下拉列表中，选择“冻结拆分窗格”。");
                        score_point_4_14.setTotalScore(1);
                        score_point_4_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_4_14.setWrongInfoTemplet("“名单”工作表“冻结窗口”设置错误");
                        result.Add(score_point_4_14.getResult());
                        totalScore += score_point_4_14.getUserScore();
                        foreach (var item in score_point_4_14.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.14异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Only one defined name, 部门代码, is passed to CheckDefinedName. It takes the
                        // document pair and the name, with no sheet argument. The same name
                        // appears in the solution formulas for 5.3, 5.4 and 5.7.
                        ScorePoint score_point_4_15 = new ScorePoint("4.15", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "部门代码", CheckPrs.CheckMode.Equal));
                        score_point_4_15.setDescription("⑦分别以数据区域的首行作为各列的名称。");
                        score_point_4_15.setSolution("步骤15：选中A4：A1777单元格区域，点击鼠标右键，在下拉列表中，选择“定义的名称”。弹出“新建名称”对话框，在“名称”文本框中输入“序号”。用同样的操作方式，按照题目要求，将其他首行定义为各列的名称。");
                        score_point_4_15.setTotalScore(1);
                        score_point_4_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_4_15.setWrongInfoTemplet("“名单”工作表数据区域各列首行的名称设置错误");
                        result.Add(score_point_4_15.getResult());
                        totalScore += score_point_4_15.getUserScore();
                        foreach (var item in score_point_4_15.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.15异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Group 5 reads the sheet 统计分析. B5:B24 and C5:C24 are 20 rows each,
                        // checked with CheckCellText and the trailing true. The sorting and
                        // de-duplication the task asks for decide which text sits in each of those
                        // cells.
                        ScorePoint score_point_5_1 = new ScorePoint("5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计分析", "B5:B24", CheckPrs.CheckMode.Equal, true));
                        score_point_5_1.setDescription("①首先获取部门代码及报考部门，并按部门代码的升序进行排列。");
                        score_point_5_1.setSolution("步骤1：在“名单”工作表中，选中数据区域“F4:G1777”，单击鼠标右键，选择“复制”。切换到“统计分析”工作表，将复制的数据粘贴到对应的位置，粘贴时选择“值”。步骤2：选中刚刚粘贴的数据，切换到“数据”选项卡，单击“数据工具”组中的“删除重复项”按钮。弹出“删除重复项”对话框，点击“确定”，再次单击“确定”。步骤3：在“统计分析”工作表中，选中B5:C24区域，切换到“数据”选项卡，单击“排序和筛选”组下的“排序”按钮。弹出“排序”对话框，设置“主要关键字”为“部门代码”，“数值”和“升序”，点击“确定”。弹出“排序提醒”对话框，选择“分别将数字和以文本形式存储的数字排序”，点击“确定”。");
                        score_point_5_1.setTotalScore(1);
                        score_point_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_5_1.setWrongInfoTemplet("“统计分析”工作表B2:B24数据错误或未按升序排序");
                        result.Add(score_point_5_1.getResult());
                        totalScore += score_point_5_1.getUserScore();
                        foreach (var item in score_point_5_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Column C holds the department names next to the codes in B. The point is
                        // worth 1, like 5.1.
                        ScorePoint score_point_5_2 = new ScorePoint("5.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计分析", "C5:C24", CheckPrs.CheckMode.Equal, true));
                        score_point_5_2.setDescription("①首先获取部门代码及报考部门，并按部门代码的升序进行排列。");
                        score_point_5_2.setSolution("步骤1：在“名单”工作表中，选中数据区域“F4:G1777”，单击鼠标右键，选择“复制”。切换到“统计分析”工作表，将复制的数据粘贴到对应的位置，粘贴时选择“值”。步骤2：选中刚刚粘贴的数据，切换到“数据”选项卡，单击“数据工具”组中的“删除重复项”按钮。弹出“删除重复项”对话框，点击“确定”，再次单击“确定”。步骤3：在“统计分析”工作表中，选中B5:C24区域，切换到“数据”选项卡，单击“排序和筛选”组下的“排序”按钮。弹出“排序”对话框，设置“主要关键字”为“部门代码”，“数值”和“升序”，点击“确定”。弹出“排序提醒”对话框，选择“分别将数字和以文本形式存储的数字排序”，点击“确定”。");
                        score_point_5_2.setTotalScore(1);
                        score_point_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_5_2.setWrongInfoTemplet("“统计分析”工作表C2:C24数据错误或未“部门代码”的升序排序");
                        result.Add(score_point_5_2.getResult());
                        totalScore += score_point_5_2.getUserScore();
                        foreach (var item in score_point_5_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        // From 5.3 on, the call switches to CheckCellValue, which takes no
                        // trailing flag. Column D holds the number of women per department.
                        ScorePoint score_point_5_3 = new ScorePoint("5.3", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "统计分析", "D5:D24", CheckPrs.CheckMode.Equal));
                        score_point_5_3.setDescription("②将各项统计数据填入相应单元格，其中统计男女人数时应使用函数并应用已定义的名称，最低笔试分数线按部门统计。");
                        score_point_5_3.setSolution("步骤4：选中D5单元格，在编辑栏中输入公式“=COUNTIFS(部门代码,B5,性别,女)”。选中D5单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        score_point_5_3.setTotalScore(1);
                        score_point_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_5_3.setWrongInfoTemplet("“统计分析”工作表“女性人数”列数据输入错误");
                        result.Add(score_point_5_3.getResult());
                        totalScore += score_point_5_3.getUserScore();
                        foreach (var item in score_point_5_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Column E holds the number of men per department, counted in the solution
                        // with the same COUNTIFS pattern as D.
                        ScorePoint score_point_5_4 = new ScorePoint("5.4", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "统计分析", "E5:E24", CheckPrs.CheckMode.Equal));
                        score_point_5_4.setDescription("②将各项统计数据填入相应单元格，其中统计男女人数时应使用函数并应用已定义的名称，最低笔试分数线按部门统计。");
                        score_point_5_4.setSolution("步骤5：选中E5单元格，在编辑栏中输入公式“=COUNTIFS(部门代码,B5,性别,男)”。选中E5单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        score_point_5_4.setTotalScore(1);
                        score_point_5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_5_4.setWrongInfoTemplet("“统计分析”工作表“男性人数”列数据输入错误");
                        result.Add(score_point_5_4.getResult());
                        totalScore += score_point_5_4.getUserScore();
                        foreach (var item in score_point_5_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Column F is D plus E in the solution, so 3 women and 5 men give 8.
                        ScorePoint score_point_5_5 = new ScorePoint("5.5", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "统计分析", "F5:F24", CheckPrs.CheckMode.Equal));
                        score_point_5_5.setDescription("②将各项统计数据填入相应单元格，其中统计男女人数时应使用函数并应用已定义的名称，最低笔试分数线按部门统计。");
                        score_point_5_5.setSolution("步骤6：选中F5单元格，在编辑栏中输入公式“=D5+E5”。选中F5单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        score_point_5_5.setTotalScore(1);
                        score_point_5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_5_5.setWrongInfoTemplet("“统计分析”工作表“合计面试总人数”列数据输入错误");
                        result.Add(score_point_5_5.getResult());
                        totalScore += score_point_5_5.getUserScore();
                        foreach (var item in score_point_5_5.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.5异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Column G is D divided by F, so 3 of 8 gives 0.375, shown as 37.500% in
                        // 5.9's three-decimal percent format. At 2, this point is worth more than
                        // any other in group 5 except 5.8.
                        ScorePoint score_point_5_6 = new ScorePoint("5.6", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "统计分析", "G5:G24", CheckPrs.CheckMode.Equal));
                        score_point_5_6.setDescription("②将各项统计数据填入相应单元格，其中统计男女人数时应使用函数并应用已定义的名称，最低笔试分数线按部门统计。");
                        score_point_5_6.setSolution("步骤7：选中G5单元格，在编辑栏中输入公式“=D5/F5”。选中G5单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        score_point_5_6.setTotalScore(2);
                        score_point_5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_5_6.setWrongInfoTemplet("“统计分析”工作表“其中：女性所占比例”列数据输入错误");
                        result.Add(score_point_5_6.getResult());
                        totalScore += score_point_5_6.getUserScore();
                        foreach (var item in score_point_5_6.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.6异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Column H holds the lowest written score for each department, which the
                        // solution computes with an array formula entered using Ctrl+Shift+Enter.
                        // It is worth 0.5.
                        ScorePoint score_point_5_7 = new ScorePoint("5.7", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "统计分析", "H5:H24", CheckPrs.CheckMode.Equal));
                        score_point_5_7.setDescription("②将各项统计数据填入相应单元格，其中统计男女人数时应使用函数并应用已定义的名称，最低笔试分数线按部门统计。");
                        score_point_5_7.setSolution("步骤8：选中H5单元格，在编辑栏中输入公式“=MIN(IF(部门代码=B5,笔试分数)) ”，按Ctrl+Shift+Enter组合键确定输入。选中H5单元格，将光标移至单元格右下角，当光标变成“+”后，双击鼠标进行填充。");
                        score_point_5_7.setTotalScore(0.5);
                        score_point_5_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_5_7.setWrongInfoTemplet("“统计分析”工作表“笔试最低分数线”列数据输入错误");
                        result.Add(score_point_5_7.getResult());
                        totalScore += score_point_5_7.getUserScore();
                        foreach (var item in score_point_5_7.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.7异常(" + e.Message + ")");
                    }
                    try
                    {
                        // The largest single point, 3 of the 30: conditional formatting over
                        // B4:H26, with null for the formula list and all three flags false. The
                        // solution's rule fills even rows of non-empty cells and adds top and
                        // bottom borders.
                        ScorePoint score_point_5_8 = new ScorePoint("5.8", CheckPrs.CheckCellConditionalFormattingRuleExtra(ref user_doc, ref answer_doc, "统计分析", "B4:H26", CheckPrs.CheckMode.Equal, null, false, false, false));
                        score_point_5_8.setDescription("③对工作表“统计分析”设置条件格式，令其只有在单元格非空时才会自动以某一浅色填充偶数行、且自动添加上下边框线。");
                        score_point_5_8.setSolution("步骤9：选中“统计分析”工作表中的B4:H26单元格数据区域，切换到“开始”选项卡，单击“样式”组中的“条件格式”下拉按钮，在下拉列表中，选择“新建规则”。弹出“新建格式规则”对话框，在“选择规则类型”列表框中，选择“使用公式确定要设置格式的单元格”，在下方文本框中输入公式“=AND(B4《》“ ”,MOD(ROW(),2)=0)“。单击“格式”按钮，弹出“设置单元格格式对话框”，选择一种浅色填充颜色；在“边框”选项卡下，点击上下边框选项，点击“确定”，再次点击“确定”。");
                        score_point_5_8.setTotalScore(3);
                        score_point_5_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_5_8.setWrongInfoTemplet("“统计分析”工作表条件格式设置错误");
                        result.Add(score_point_5_8.getResult());
                        totalScore += score_point_5_8.getUserScore();
                        foreach (var item in score_point_5_8.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.8异常(" + e.Message + ")");
                    }
                    try
                    {
                        // G4:G26 spans 23 rows and is compared with the answer's number format
                        // using the Equal mode.
                        ScorePoint score_point_5_9 = new ScorePoint("5.9", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "统计分析", "G4:G26", CheckPrs.CheckMode.Equal));
                        score_point_5_9.setDescription("④令第G列数字格式显示为百分数、要求四舍五入精确到小数点后3位。");
                        score_point_5_9.setSolution("步骤10：选中“G5:G24”数据区域，点击鼠标右键，选择“设置单元格格式”，弹出“设置单元格格式”对话框，单击“百分比”，设置小数位数为3，点击“确定”。");
                        score_point_5_9.setTotalScore(0.5);
                        score_point_5_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_5_9.setWrongInfoTemplet("“统计分析”工作表“其中：女性所占比例”列单元格格式设置错误");
                        result.Add(score_point_5_9.getResult());
                        totalScore += score_point_5_9.getUserScore();
                        foreach (var item in score_point_5_9.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.9异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Group 6 looks at the sheet 分析图表. 6.1 only calls CheckSheetExist and is
                        // worth 1.
                        ScorePoint score_point_6_1 = new ScorePoint("6.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "分析图表"));
                        score_point_6_1.setDescription("④令第G列数字格式显示为百分数、要求四舍五入精确到小数点后3位。");
                        score_point_6_1.setSolution("步骤10：选中“G5:G24”数据区域，点击鼠标右键，选择“设置单元格格式”，弹出“设置单元格格式”对话框，单击“百分比”，设置小数位数为3，点击“确定”。");
                        score_point_6_1.setTotalScore(1);
                        score_point_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_6_1.setWrongInfoTemplet("“分析图表”工作表不存在");
                        result.Add(score_point_6_1.getResult());
                        totalScore += score_point_6_1.getUserScore();
                        foreach (var item in score_point_6_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks the chart title on the chart sheet, with the 1 passed unchanged
                        // to CheckChartTitleInChartSheet. The solution links the title to
                        // 统计分析!$B$1 so it follows that cell.
                        ScorePoint score_point_6_2 = new ScorePoint("6.2", CheckPrs.CheckChartTitleInChartSheet(ref user_doc, ref answer_doc, "分析图表", 1, CheckPrs.CheckMode.Equal));
                        score_point_6_2.setDescription("①图表标题与数据上方第1行中的标题内容一致并可同步变化。");
                        score_point_6_2.setSolution("步骤2：选中图表，切换到“图表工具|布局”选项卡，单击“标签”组中的“图表标题”下拉按钮，在下拉列表中，选择“图表上方”。选中图表标题，在编辑栏中输入“=统计分析!$B$1”，按Enter键确认。");
                        score_point_6_2.setTotalScore(0.5);
                        score_point_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_6_2.setWrongInfoTemplet("“分析图表”工作表标题内容未按题目要求设置");
                        result.Add(score_point_6_2.getResult());
                        totalScore += score_point_6_2.getUserScore();
                        foreach (var item in score_point_6_2.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        // CheckChartLegendInChartSheet takes no index, only the sheet name and the
                        // Equal mode. The solution puts the legend at the top.
                        ScorePoint score_point_6_3 = new ScorePoint("6.3", CheckPrs.CheckChartLegendInChartSheet(ref user_doc, ref answer_doc, "分析图表", CheckPrs.CheckMode.Equal));
                        score_point_6_3.setDescription("②适当改变图表样式、图表中数据系列的格式、调整图例的位置。");
                        score_point_6_3.setSolution("步骤3：选中图表，切换到“图表工具|布局”选项卡，单击“标签”组中的“图例”下拉按钮，在下拉列表中，选择“在顶部显示图例”。");
                        score_point_6_3.setTotalScore(0.5);
                        score_point_6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_6_3.setWrongInfoTemplet("“分析图表”图表工作表图列位置设置错误");
                        result.Add(score_point_6_3.getResult());
                        totalScore += score_point_6_3.getUserScore();
                        foreach (var item in score_point_6_3.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        // The chart type is checked with the index 1 passed unchanged. The
                        // template reports a wrong chart style.
                        ScorePoint score_point_6_4 = new ScorePoint("6.4", CheckPrs.CheckChartTypeInChartSheet(ref user_doc, ref answer_doc, "分析图表", 1, CheckPrs.CheckMode.Equal));
                        score_point_6_4.setDescription("②适当改变图表样式、图表中数据系列的格式、调整图例的位置。");
                        score_point_6_4.setSolution("步骤4：选中图表中的“其中：女性所占比例”，切换到“图表工具|设计”选项卡，单击“类型”中的“更改图表类型”。弹出“更改图表类型”对话框，选择“折线图”中的“带数据标记的折线图”，点击“确定”。");
                        score_point_6_4.setTotalScore(0.5);
                        score_point_6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_6_4.setWrongInfoTemplet("“分析图表”图表工作表图表样式设置错误");
                        result.Add(score_point_6_4.getResult());
                        totalScore += score_point_6_4.getUserScore();
                        foreach (var item in score_point_6_4.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.4异常(" + e.Message + ")");
                    }
                    try
                    {
                        // 6.5 and 6.6 call the same method and differ only in the index, 1 and
                        // then 2. Their templates call these the primary and the secondary axis.
                        ScorePoint score_point_6_5 = new ScorePoint("6.5", CheckPrs.CheckChartValueAxisPropertyInChartSheet(ref user_doc, ref answer_doc, "分析图表", 1, CheckPrs.CheckMode.Equal));
                        score_point_6_5.setDescription("③坐标轴设置应与示例相同。");
                        score_point_6_5.setSolution("步骤8：选中左侧纵坐标轴，单击鼠标右键，在下拉列表中，选择&ldquo;设置坐标轴格式&rdquo;。弹出&ldquo;设置坐标轴格式&rdquo;对话框，设置最小值为固定0，最大值为固定330，主要刻度单位为固定30，点击&ldquo;关闭&rdquo;。");
                        score_point_6_5.setTotalScore(0.5);
                        score_point_6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_6_5.setWrongInfoTemplet("“分析图表”图表工作表主坐标轴设置错误");
                        result.Add(score_point_6_5.getResult());
                        totalScore += score_point_6_5.getUserScore();
                        foreach (var item in score_point_6_5.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.5异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Index 2 here; the rest of the call matches 6.5.
                        ScorePoint score_point_6_6 = new ScorePoint("6.6", CheckPrs.CheckChartValueAxisPropertyInChartSheet(ref user_doc, ref answer_doc, "分析图表", 2, CheckPrs.CheckMode.Equal));
                        score_point_6_6.setDescription("③坐标轴设置应与示例相同。");
                        score_point_6_6.setSolution("步骤4：选中图表中的“其中：女性所占比例”，切换到“图表工具|设计”选项卡，单击“类型”中的“更改图表类型”。弹出“更改图表类型”对话框，选择“折线图”中的“带数据标记的折线图”，点击“确定”。");
                        score_point_6_6.setTotalScore(0.5);
                        score_point_6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        score_point_6_6.setWrongInfoTemplet("“分析图表”图表工作表次坐标轴设置错误");
                        result.Add(score_point_6_6.getResult());
                        totalScore += score_point_6_6.getUserScore();
                        foreach (var item in score_point_6_6.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.6异常(" + e.Message + ")");
                    }
                    // The answer workbook is closed inside its own block. So while 7.1 runs, only
                    // the user and source workbooks are open, and answer_doc is null again for the
                    // rest of the call.
                    answer_doc.Close();
                    answer_doc = null;
                }
                
                // The source workbook is opened after the answer one has closed, and its open
                // errors join the same openDocErrors array.
                foreach (var item in Common.OpenDoc(source_file_path, source_file, ref source_doc))
                    openDocErrors.Add(item);
                if (source_doc != null)
                {
                    try
                    {
                        // 7.1 compares the user workbook with source_doc rather than the answer,
                        // using the Greater mode on 名单. The numbers 1, 19, 1 and 40 go to
                        // CheckRowHeight unchanged.
                        ScorePoint score_point_7_1 = new ScorePoint("7.1", CheckPrs.CheckRowHeight(ref user_doc, ref source_doc, "名单", 1, 19, CheckPrs.CheckMode.Greater, 1, 40));
                        // This point passes empty description and solution strings, and sets its
                        // template before the marking mode, the opposite order to the other
                        // points.
                        score_point_7_1.setDescription("");
                        score_point_7_1.setSolution("");
                        score_point_7_1.setTotalScore(0.5);
                        // This is the only template in the method with placeholders, {key} and
                        // {userValue}. It states that the task asks for a larger row height.
                        score_point_7_1.setWrongInfoTemplet("题目要求适当加大行高，当前第{key}行高为{userValue}，不满足题目要求");
                        score_point_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(score_point_7_1.getResult());
                        totalScore += score_point_7_1.getUserScore();
                        foreach (var item in score_point_7_1.getWrongInfo())
                            wrongInfo.Add(item);
                    }
                    catch (Exception e)
                    {
                        // The message has the same shape as the other catches, apart from the
                        // added exclamation mark before the bracket.
                        wrongInfo.Add("评分点7.1异常!(" + e.Message + ")");
                    }
                    // The source workbook is closed as soon as its one point has run, and its
                    // handle is cleared.
                    source_doc.Close();
                    source_doc = null;
                }

                // The user workbook is closed last, after both reference workbooks, because every
                // point reads it.
                user_doc.Close();
                user_doc = null;
            }
      
            // Only points that reached result.Add make data non-empty. A run where the user file
            // did not open leaves this key out.
            if (result.HasValues)
                results.Add("data", result);
            // OpenDocErrors appears only when at least one open reported an item, and the same
            // test applies to WrongInfo below.
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // Count repeats the number of entries in data and, like data, is left out when there
            // are none.
            if (result.Count() > 0)
                results.Add("Count", result.Count());
            // Score is always present, and is 0 when no point ran. The maxima set above add up to
            // 30.
            results.Add("Score", totalScore);
            return results;
        }
    }
}
