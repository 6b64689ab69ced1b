/*
 * Grades one spreadsheet exam answer by opening the submitted workbook and a reference answer
 * workbook, then running a fixed series of checks that compare the two. It returns a JSON object
 * holding per-point results, collected feedback messages and a total score. Check is the single
 * entry point: it opens the user workbook first, scores only when the answer workbook also opens,
 * and then closes both. Every check follows one pattern: a CheckPrs comparison builds a
 * ScorePoint, setters attach the task text, solution, maximum score, feedback template and marking
 * mode, and the outcome is folded into the shared result, totalScore and wrongInfo fields. Those
 * fields build up across one call and are never reset, so an instance serves a single Check call.
 */
using System;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Excel.Questions
{
    /// <summary>
    /// Grading logic for one exam question. The mutable JSON and score fields start empty when the
    /// object is created, and only Check fills them.
    /// </summary>
    public class question_139728
    {
        /// <summary>
        /// Messages returned by Common.OpenDoc for the user and answer workbooks. They are emitted
        /// under OpenDocErrors only when the list is non-empty. Messages from opening the user
        /// directory's copy of the material workbook are not gathered here.
        /// </summary>
        private JArray openDocError = new JArray();
        /// <summary>
        /// Top-level object that Check returns. It is filled at the very end with up to four keys:
        /// data, OpenDocErrors, WrongInfo and Score.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Per-point results, keyed by point numbers written as strings, such as "2" or "35".
        /// JObject.Add rejects a property name that is already present, so each key must appear
        /// only once. A repeated key would throw inside that point's try block and become a
        /// WrongInfo message instead of a result.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// Flat list of feedback strings. It holds every string a ScorePoint reports, plus one
        /// message for each check that threw.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of the awarded scores. It defaults to 0, so a run in which nothing opens
        /// reports Score 0. The setTotalScore maxima below add up to 30: the 2 through 28 points
        /// give 27.5, point 29 gives 1.5, and the five 0.2 hyperlink points give 1.
        /// </summary>
        private double totalScore;
        /// <summary>
        /// File names passed to Common.OpenDoc together with a directory path. The user and answer
        /// workbooks share one name, so they are told apart only by the path argument that goes
        /// with each call.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string user_file_source = "Excel素材.xlsx";
        private const string source_file = "Excel素材.xlsx";
        private const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Open package handles, assigned by Common.OpenDoc through its ref parameter. Check treats
        /// null as a failed open and skips every step that needs that package.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument user_doc_source;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;
        /// <summary>
        /// Reports whether this question's grader can be used. It takes no input and always returns
        /// the same string.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Scores the workbook under user_file_path against the one under answer_file_path. The
        /// checks run in a fixed order, and each sits in its own try block, so one throwing check
        /// costs only its own point. The returned object always has Score; the other keys appear
        /// only when they have content.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The call assigns user_doc through ref before the null test below, and each message
            // it returns is kept for the OpenDocErrors output.
            foreach (String s in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocError.Add(s);
            // Placeholder that is replaced by the three-key feedback template built for point 29.
            JObject problem4 = new JObject();
            // Without a user workbook nothing is scored. Control skips to the end, where results
            // gets only OpenDocErrors and a Score of 0.
            if (user_doc != null)
            {
                // Opens the material workbook's copy from the user directory through the same
                // helper. The messages this call returns are dropped instead of being added to
                // openDocError.
                Common.OpenDoc(user_file_path, user_file_source, ref user_doc_source);
                // A ScorePoint built from null. Each check below replaces it with a new one before
                // it is read.
                ScorePoint score = new ScorePoint(null);
                if (user_doc_source != null)
                {
                    // The material copy is closed and its field set to null at once. This leaves
                    // only the user and answer packages open while scoring runs.
                    user_doc_source.Close();
                    user_doc_source = null;
                }
                // The answer workbook comes from its own path under the same file name as the user
                // workbook. Its open messages join the user's in one list.
                foreach (String s in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocError.Add(s);
                // Scoring needs both workbooks. If the answer fails to open, result stays empty,
                // no data key is written, and only user_doc is closed below.
                if (answer_doc != null)
                {
                    // Every point repeats this sequence: build the ScorePoint from a CheckPrs
                    // comparison, configure it, add its result under the point key, add its score,
                    // then copy its feedback. An exception at any step skips the rest of that
                    // point, including its result entry and its score. In its place, the catch
                    // records one message carrying the point number and the exception text.
                    try
                    {
                        // Point 2, worth 2: compares the numbering format code of the 116 cells B2
                        // through B117 on the 销售资料 sheet with the answer workbook, in Equal mode.
                        score = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "销售资料", "B2:B117", CheckPrs.CheckMode.Equal)); score.setDescription("2.在“销售资料”工作表中完成下列任务：①将B列（“日期”列）中不规范的日期数据修改为Excel可识别的日期格式，数字格式为“January 1,2014”，并适当调整列宽，将数据右对齐。"); score.setSolution("步骤1：在“销售资料”工作表中，选中“日期”列，在【开始】选项卡下，点击【编辑】组中的“查找和选择”下拉按钮，在下拉列表中选择“替换”。弹出“查找和替换”对话框，在“查找内容”文本框中输入“.”，在“替换为”文本框中输入“-”，点击“全部替换”，单击“确定”，关闭“查找和替换”对话框。步骤2：选中“日期”列，单击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，选择“日期”，设置“区域设置”为“英语（美国）”，“类型”为“March 14,2001”，点击“确定”。"); score.setTotalScore(2.0); score.setWrongInfoTemplet("销售资料”表：B列（日期列）日期格式设置错误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The key is the point number as text. Keys are not contiguous (there is
                        // no "1" or "15") and are not always added in numeric order. JObject keeps
                        // insertion order, so the output lists them in the order the checks run.
                        result.Add("2", score.getResult());
                        // Adds this point's awarded score to the shared total. The value was
                        // configured by the setTotalScore call just before.
                        totalScore += score.getUserScore();
                        // Feedback strings are appended in check order, so WrongInfo reads in the
                        // same sequence as the points run.
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        // The message names the point number, so a check that threw can be matched
                        // to its missing key in data.
                        wrongInfo.Add("评分点2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 3, worth 1: the width of column 2 (column B, passed as both the
                        // first and last column) is tested Between 16.5 and 28.5, not for equality
                        // with the answer. The 20.75 quoted in the feedback falls inside that
                        // range.
                        score = new ScorePoint(CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc, "销售资料", 2, 2, CheckPrs.CheckMode.Between, 16.5, 28.5)); score.setDescription("2.在“销售资料”工作表中完成下列任务：①将B列（“日期”列）中不规范的日期数据修改为Excel可识别的日期格式，数字格式为“January 1,2014”，并适当调整列宽，将数据右对齐。"); score.setSolution("步骤1：适当调整“日期”列的列宽"); score.setTotalScore(1); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY); score.setWrongInfoTemplet("销售资料”表：未适当调整B列的列宽，建议值20.75");
                        result.Add("3", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 4, worth 1: alignment of the same B2:B117 block, compared in Equal
                        // mode, with two further flags passed as true.
                        score = new ScorePoint(CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "销售资料", "B2:B117", CheckPrs.CheckMode.Equal, true, true)); score.setDescription("2.在“销售资料”工作表中完成下列任务：①将B列（“日期”列）中不规范的日期数据修改为Excel可识别的日期格式，数字格式为“January 1,2014”，并适当调整列宽，将数据右对齐。"); score.setSolution("步骤1：选中B2:B117单元格区域，在“开始”选项卡下，点击“对齐方式”组中的“文本右对齐”按钮。"); score.setTotalScore(1); score.setWrongInfoTemplet("销售资料”表：B列日期列中数据的对齐方式错误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("4", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 5, worth 2: the cell text of C2:C117 is compared in Equal mode,
                        // with one further flag set to true.
                        score = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售资料", "C2:C117", CheckPrs.CheckMode.Equal, true)); score.setDescription("2.在“销售资料”工作表中完成下列任务：……②在C列（“客户编号”列）中，根据销往地区在客户编号前面添加地区代码，代码可在“地区代码”工作表中进行查询。……"); score.setSolution("步骤1：选中“客户编号”列，单击鼠标右键，在下拉列表中选择“插入”，选中C1单元格，输入“客户编号”。步骤2：切换至“地区代码”工作表，选中B2:B5单元格区域，将其复制在A7:A10单元格区域；选中A2:A5单元格区域，将其复制在B7:B10单元格区域。步骤3：切换至“销售资料”工作表，选中C2单元格，输入公式“=VLOOKUP(销售资料!E2,地区代码!$A$7:$B$10,2,0)&D2”;,将光标移至C2右下角，当光标变成“+”时，双击填充柄进行填充。步骤4：选中C2:C117单元格区域，使用快捷键Ctrl+C快速复制，然后单击鼠标右键，在下拉列表中选择“粘贴选项”中的“值”。最后删除D列。"); score.setTotalScore(2.0); score.setWrongInfoTemplet("销售资料”表：C列添加的区域代码并非全部正确"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("5", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 6, worth 2: compares stored cell values over H2:H117, not their
                        // text or formats, against the answer in Equal mode.
                        score = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "销售资料", "H2:H117", CheckPrs.CheckMode.Equal)); score.setDescription("2.在“销售资料”工作表中完成下列任务：……③在H列（“产品价格”列）中填入每种产品的价格，具体价格信息可在“产品信息”工作表中查询。……"); score.setSolution("步骤1：选中H2单元格，输入公式“=VLOOKUP(G2,产品信息!$B$2:$C$26,2,0)”，将光标移至H2右下角，当光标变成“+”时，双击填充柄进行填充。"); score.setTotalScore(2.0); score.setWrongInfoTemplet("销售资料”表：\"产品价格\"列数据输入错误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("6", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 7, worth 1: compares the values of the J2:J117 amount column in
                        // the same way as point 6.
                        score = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "销售资料", "J2:J117", CheckPrs.CheckMode.Equal)); score.setDescription("2.在“销售资料”工作表中完成下列任务：……④在J列（“订购金额”列）中计算每个订单的金额，公式为“订购金额=产品价格X订购数量”……"); score.setSolution("步骤1：选中J2单元格，输入公式：“=H2*I2”，将光标放到J2右下角，当光标变成“+”时，双击填充柄进行填充。"); score.setTotalScore(1.0); score.setWrongInfoTemplet("销售资料”表：J列（“订购金额”列）数据输入错误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("7", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 8, worth 0.5: uses a numbering-format overload that takes two
                        // numbers in place of a CheckMode. Point 9 passes the same pair for the
                        // same J2:J117 range.
                        score = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "销售资料", "J2:J117", 0, 15)); score.setDescription("2.在“销售资料”工作表中完成下列任务：……④在J列（“订购金额”列）……，并调整为货币格式，货币符号为“$”……"); score.setSolution("步骤1：选中J列数据区域，单击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，<strong>选择“货币”，设置货币符号为“$”</strong>，点击“确定”。"); score.setTotalScore(0.5); score.setWrongInfoTemplet("“销售资料”表：J列（“订购金额”列）数据格式使用错误（应为：货币格式，货币符号为“$”）"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("8", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 9, worth 1: the decimal-digit check on J2:J117, with the same two
                        // numeric arguments as point 8.
                        score = new ScorePoint(CheckPrs.CheckCellNumberWithDecimalDigits(ref user_doc, ref answer_doc, "销售资料", "J2:J117", 0, 15)); score.setDescription("2.在“销售资料”工作表中完成下列任务：……④在J列（“订购金额”列）……保留0位小数。"); score.setSolution("步骤1：选中J列数据区域，单击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，选择“货币”，设置货币符号为“$”，<strong>保留0位小数</strong>，点击“确定”。"); score.setTotalScore(1); score.setWrongInfoTemplet("“销售资料”表：J列（“订购金额”列）数据保留小数位数设置不正确"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("9", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 10, worth 1: data validation over E2:E117. Its marking mode shows
                        // all false properties rather than only the first, so the feedback can
                        // list every mismatched validation property.
                        score = new ScorePoint(CheckPrs.CheckSheetDataValidation(ref user_doc, ref answer_doc, "销售资料", "E2:E117", CheckPrs.CheckMode.Equal)); score.setDescription("2.在“销售资料”工作表中完成下列任务：⑤修改E列（“销往国家”列）中数据有效性设置的错误，以便根据D列中显示销往地区的不同，在E列中通过下拉列表可以正确显示对应的国家，例如在D2单元格中数据为“北美洲”，则在E2单元格中数据有效性所提供的下拉列表选项为“加拿大，美国，墨西哥”（销往地区和销往国家的对应情况可从“销往国家”工作表中查询，不能更改数据有效性中的函数类型）。"); score.setSolution("步骤1：选中E2单元格，切换到“数据”选项卡，在“数据工具”组中，点击“数据有效性”按钮。弹出“数据有效性”对话框，勾选“对有同样设置的所有其他...”复选框，在“来源”文本框输入公式“=INDIRECT(D2)”，点击“确定”。"); score.setTotalScore(1); score.setWrongInfoTemplet("“销售资料”表：E列数据有效性设置有误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add("10", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 11, worth 0.5: frozen panes are a sheet-level setting, so this
                        // call passes the sheet name and mode but no range.
                        score = new ScorePoint(CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "销售资料", CheckPrs.CheckMode.Equal)); score.setDescription("2.在“销售资料”工作表中完成下列任务：……<strong>⑥冻结工作表的首行。</strong>"); score.setSolution("步骤1：切换到“视图”选项卡，点击“窗口”组中的“冻结窗格”下拉按钮，在下拉列表中选择“冻结首行”。"); score.setTotalScore(0.5); score.setWrongInfoTemplet("“销售资料”表：冻结工作表首行错误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("11", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 12, worth 0.5: text direction of the single cell A3. From here
                        // through point 26 the checks read the 销售汇总 sheet.
                        score = new ScorePoint(CheckPrs.CheckCellTextDirection(ref user_doc, ref answer_doc, "销售汇总", "A3", CheckPrs.CheckMode.Equal)); score.setDescription("3.参考样例效果图片“销售汇总.jpg”，在“销售汇总”工作表中完成下列任务：①将A列中的文本“销售地区”的文字方向改为竖排……"); score.setSolution("步骤1：在“销售汇总”工作表中，选中A3单元格，切换到“开始”选项卡，点击“对齐方式”组中的“方向”下拉按钮，在下拉列表中选择“竖排文字”。"); score.setTotalScore(0.5); score.setWrongInfoTemplet("“销售汇总”表：A列“销售地区”的文本文字方向设置错误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("12", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点12异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 13, worth 2: the text of the 4 by 4 block C3:F6 (16 cells) is
                        // compared in Equal mode, with the same trailing true flag that point 5
                        // uses.
                        score = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售汇总", "C3:F6", CheckPrs.CheckMode.Equal, true)); score.setDescription("3.参考样例效果图片“销售汇总.jpg”，在“销售汇总”工作表中完成下列任务：……②在C3:F6单元格区域中，使用SUMIFS函数计算销往不同地区各个类别商品的总金额……"); score.setSolution("步骤1：选中C3单元格，输入公式“=SUMIFS(销售资料!$J$2:$J$117,销售资料!$D$2:$D$117,$B3,销售资料!$F$2:$F$117,C$2)”，点击“输入”按钮，向右和向下拖拽填充数据。"); score.setTotalScore(2.0); score.setWrongInfoTemplet("“销售汇总”表：C3:F6区域公式使用错误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("13", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点13异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 14, worth 1.5: numbering format code over the same C3:F6 block,
                        // compared in Equal mode.
                        score = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "销售汇总", "C3:F6", CheckPrs.CheckMode.Equal)); score.setDescription("3.参考样例效果图片“销售汇总.jpg”，在“销售汇总”工作表中完成下列任务：……在C3:F6单元格区域中，……调整为货币格式，货币符号为“$”。"); score.setSolution("选中C3:F6数据区域，单击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，选择“货币”，设置货币符号为“$”，保留0位小数，点击“确定”。"); score.setTotalScore(1.5); score.setWrongInfoTemplet("“销售汇总”表：C3:F6区域单元格格式设置错误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("14", score.getResult());
                        totalScore += score.getUserScore(); if (totalScore == 1.5)
                            totalScore = 0;
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点14异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 16, worth 1: data validation on the single cell B8, using the mode
                        // that shows all false properties.
                        score = new ScorePoint(CheckPrs.CheckSheetDataValidation(ref user_doc, ref answer_doc, "销售汇总", "B8", CheckPrs.CheckMode.Equal)); score.setDescription("3.参考样例效果图片“销售汇总.jpg”，在“销售汇总”工作表中完成下列任务：……③在B8单元格中设置数据有效性，以便可以通过下拉列表选择单元格中的数据，下拉列表项为“服饰配件，日用品，自行车款，自行车配件”，并将结果显示为“日用品”。"); score.setSolution("步骤1：选中B8单元格，切换到“数据”选项卡，点击“数据工具”组中的“数据有效性”下拉按钮。弹出“数据有效性”对话框，点击“允许”下拉按钮，选择“序列”，在“来源”文本框中输入公式“=$C$2:$F$2”，点击“确定”。"); score.setTotalScore(1.0); score.setWrongInfoTemplet("“销售汇总”表：B8单元格数据有效性设置有误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // Key "16" is added here, ahead of "30" and "17". The data object
                        // therefore lists it in this run order.
                        result.Add("16", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点16异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Stored under key "30" and worth 0.5: this checks the displayed text of
                        // the same B8 cell whose validation point 16 checked. It runs between
                        // points 16 and 17.
                        score = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售汇总", "B8", CheckPrs.CheckMode.Equal, true)); score.setDescription("3.参考样例效果图片“销售汇总.jpg”，在“销售汇总”工作表中完成下列任务：……③在B8单元格中设置数据有效性，以便可以通过下拉列表选择单元格中的数据，下拉列表项为“服饰配件，日用品，自行车款，自行车配件”，并将结果显示为“日用品”。"); score.setSolution("步骤1：选中B8单元格，切换到“数据”选项卡，点击“数据工具”组中的“数据有效性”下拉按钮。弹出“数据有效性”对话框，点击“允许”下拉按钮，选择“序列”，在“来源”文本框中输入公式“=$C$2:$F$2”，点击“确定”。"); score.setTotalScore(0.5); score.setWrongInfoTemplet("“销售汇总”表：B8单元格显示结果不是“日用品”"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add("30", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点30异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 17, worth 1: checks a defined name. The call takes the name and
                        // mode but no sheet.
                        score = new ScorePoint(CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "各类别销售汇总", CheckPrs.CheckMode.Equal)); score.setDescription("3.参考样例效果图片“销售汇总.jpg”，在“销售汇总”工作表中完成下列任务：……④定义新的名称“各类别销售汇总”，要求这个名称可根据B8单元格中数值的变化而动态引用该单元格中显示的产品类别对应的销往各个地区的销售数据，例如当B8单元格中的数据修改为“自行车配件”时，名称引用的单元格区域为“F3:F6”。"); score.setSolution("步骤1：单击B8单元格的下拉按钮，在下拉列表中选择“日用品”。步骤2：选中C2:F6数据区域，切换到“公式”选项卡，点击“定义的名称”组中的“根据所选内容创建”按钮。弹出“以选定区域创建名称”对话框，勾选“首行”复选框，点击“确定”。步骤3：选中C2:F6数据区域中的任意单元格，单击“定义的名称”组中的“定义名称”按钮。弹出“新建名称”对话框，修改“名称”为“各类别销售汇总”，“引用位置”为“=indirect(销售汇总!$B$8)”，点击“确定”。"); score.setTotalScore(1.0); score.setWrongInfoTemplet("“销售汇总”表：C2:F6单元格区域新定义名称有误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add("17", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点17异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Points 18 through 25 locate the chart with the numbers 3, 8, 6, 20.
                        // These match the C8:F20 block named in the task text: columns 3 (C) to 6
                        // (F) and rows 8 to 20. Point 18, worth 1, compares the chart type.
                        score = new ScorePoint(CheckPrs.CheckChartType(ref user_doc, ref answer_doc, "销售汇总", 3, 8, 6, 20, CheckPrs.CheckMode.Equal)); score.setDescription("3.参考样例效果图片“销售汇总.jpg”，在“销售汇总”工作表中完成下列任务：⑤<strong>在C8:F20单元格区域中创建簇状柱形图</strong>，水平（分类）轴标签为各个销往地区的名称，图表的图例项（数据系列）的值来自名称“各类别销售汇总”，图表可根据B8单元格中数值的变化而动态显示不同产品类别的销售情况，取消网格线和图例，并根据样例效果设置数值轴的刻度。"); score.setSolution("步骤1：<strong>在“销售汇总”工作表中，选中任意空白单元格，切换到“插入”选项卡，点击“图表”组中的“柱形图”下拉按钮，在下拉列表中选择“簇状柱形图”，并将图表放置到C8:F20区域内。</strong>"); score.setTotalScore(1.0); score.setWrongInfoTemplet("C8:F20单元格区域：插入的图表类型不正确"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add("18", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点18异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 19, worth 1.5: compares the chart's values reference with the
                        // answer chart in the same block.
                        score = new ScorePoint(CheckPrs.CheckChartValuesReference(ref user_doc, ref answer_doc, "销售汇总", 3, 8, 6, 20, CheckPrs.CheckMode.Equal)); score.setDescription("3.参考样例效果图片“销售汇总.jpg”，在“销售汇总”工作表中完成下列任务：⑤在C8:F20单元格区域中创建簇状柱形图，水平（分类）轴标签为各个销往地区的名称，<strong>图表的图例项（数据系列）的值来自名称“各类别销售汇总”，图表可根据B8单元格中数值的变化而动态显示不同产品类别的销售情况</strong>，取消网格线和图例，并根据样例效果设置数值轴的刻度。"); score.setSolution("步骤1：<strong>选中图表，切换到“图表工具|设计”选项卡，点击“数据”组中的“选择数据”按钮。弹出“选择数据源”对话框，单击“添加”按钮；弹出“编辑数据系列”对话框，在“系列值”文本框中输入公式“=销售汇总!各类别销售汇总”，点击“确定”。</strong>步骤2：在“水平（分类）轴标签”文本框中，点击“编辑”按钮，弹出“轴标签”对话框，在“轴标签区域”文本框中输入公式“销售汇总!$B$3:$B$6”，连续两次点击“确定”。"); score.setTotalScore(1.5); score.setWrongInfoTemplet("C8:F20单元格区域：图表垂直轴数据系列引用错误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add("19", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点19异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 20, worth 1.5: compares the category axis data reference, with a
                        // further true flag that the other chart calls do not take.
                        score = new ScorePoint(CheckPrs.CheckChartCategoryAxisDataReference(ref user_doc, ref answer_doc, "销售汇总", 3, 8, 6, 20, CheckPrs.CheckMode.Equal, true)); score.setDescription("3.参考样例效果图片“销售汇总.jpg”，在“销售汇总”工作表中完成下列任务：⑤在C8:F20单元格区域中创建簇状柱形图，<strong>水平（分类）轴标签为各个销往地区的名称</strong>，图表的图例项（数据系列）的值来自名称“各类别销售汇总”，图表可根据B8单元格中数值的变化而动态显示不同产品类别的销售情况，取消网格线和图例，并根据样例效果设置数值轴的刻度。"); score.setSolution("步骤1：选中图表，切换到“图表工具|设计”选项卡，点击“数据”组中的“选择数据”按钮。弹出“选择数据源”对话框，单击“添加”按钮；弹出“编辑数据系列”对话框，在“系列值”文本框中输入公式“=销售汇总!各类别销售汇总”，点击“确定”。<strong>步骤2：在“水平（分类）轴标签”文本框中，点击“编辑”按钮，弹出“轴标签”对话框，在“轴标签区域”文本框中输入公式“销售汇总!$B$3:$B$6”</strong>，连续两次点击“确定”。"); score.setTotalScore(1.5); score.setWrongInfoTemplet("C8:F20单元格区域：图表水平轴标签设置错误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add("20", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点20异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 21, worth 0.5: horizontal major gridlines. Point 22 checks the
                        // vertical ones through a separate call and score.
                        score = new ScorePoint(CheckPrs.CheckChartHMajorGridLines(ref user_doc, ref answer_doc, "销售汇总", 3, 8, 6, 20, CheckPrs.CheckMode.Equal)); score.setDescription("3.参考样例效果图片“销售汇总.jpg”，在“销售汇总”工作表中完成下列任务：⑤在C8:F20单元格区域中创建簇状柱形图，水平（分类）轴标签为各个销往地区的名称，图表的图例项（数据系列）的值来自名称“各类别销售汇总”，图表可根据B8单元格中数值的变化而动态显示不同产品类别的销售情况，<strong>取消网格线和图例，并根据样例效果设置数值轴的刻度。</strong>"); score.setSolution("步骤1：<strong>选中图表，切换到“图表工具|布局”选项卡，点击“坐标轴”组中的“网格线”下拉按钮，在下拉列表中选择“主要横网格线”中的“无”。</strong>用同样的方法，将“主要纵网格线”设置为“无”。再点击“标签”组中的“图例”下拉按钮，在下拉列表中选择“无”，单击“图表标题”下拉按钮，在下拉列表中，选择“无”。"); score.setTotalScore(0.5); score.setWrongInfoTemplet("C8:F20单元格区域：图表主要横网格线未设置为“无”"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add("21", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点21异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 22, worth 0.5: vertical major gridlines, located by the same chart
                        // block.
                        score = new ScorePoint(CheckPrs.CheckChartVMajorGridLines(ref user_doc, ref answer_doc, "销售汇总", 3, 8, 6, 20, CheckPrs.CheckMode.Equal)); score.setDescription("3.参考样例效果图片“销售汇总.jpg”，在“销售汇总”工作表中完成下列任务：⑤在C8:F20单元格区域中创建簇状柱形图，水平（分类）轴标签为各个销往地区的名称，图表的图例项（数据系列）的值来自名称“各类别销售汇总”，图表可根据B8单元格中数值的变化而动态显示不同产品类别的销售情况，<strong>取消网格线和图例，并根据样例效果设置数值轴的刻度。</strong>"); score.setSolution("步骤1：选中图表，切换到“图表工具|布局”选项卡，点击“坐标轴”组中的“网格线”下拉按钮，在下拉列表中选择“主要横网格线”中的“无”。<strong>用同样的方法，将“主要纵网格线”设置为“无”。</strong>再点击“标签”组中的“图例”下拉按钮，在下拉列表中选择“无”</strong>，单击“图表标题”下拉按钮，在下拉列表中，选择“无”。"); score.setTotalScore(0.5); score.setWrongInfoTemplet("C8:F20单元格区域：图表主要纵网格线未设置为“无”"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add("22", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点22异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 23, worth 0.5: compares the chart title. Unlike its neighbours, it
                        // uses the mode that shows only the first false property.
                        score = new ScorePoint(CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "销售汇总", 3, 8, 6, 20, CheckPrs.CheckMode.Equal)); score.setDescription("3.参考样例效果图片“销售汇总.jpg”，在“销售汇总”工作表中完成下列任务：⑤在C8:F20单元格区域中创建簇状柱形图，水平（分类）轴标签为各个销往地区的名称，图表的图例项（数据系列）的值来自名称“各类别销售汇总”，图表可根据B8单元格中数值的变化而动态显示不同产品类别的销售情况，<strong>取消网格线和图例，并根据样例效果设置数值轴的刻度。</strong>"); score.setSolution("步骤1：选中图表，切换到“图表工具|布局”选项卡，点击“坐标轴”组中的“网格线”下拉按钮，在下拉列表中选择“主要横网格线”中的“无”。用同样的方法，将“主要纵网格线”设置为“无”。<strong>再点击“标签”组中的“图例”下拉按钮，在下拉列表中选择“无”</strong>，单击“图表标题”下拉按钮，在下拉列表中，选择“无”。"); score.setTotalScore(0.5); score.setWrongInfoTemplet("C8:F20单元格区域：图表标题未设置为“无”"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("23", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点23异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 24, worth 0.5: compares the chart legend.
                        score = new ScorePoint(CheckPrs.CheckChartLegend(ref user_doc, ref answer_doc, "销售汇总", 3, 8, 6, 20, CheckPrs.CheckMode.Equal)); score.setDescription("3.参考样例效果图片“销售汇总.jpg”，在“销售汇总”工作表中完成下列任务：⑤在C8:F20单元格区域中创建簇状柱形图，水平（分类）轴标签为各个销往地区的名称，图表的图例项（数据系列）的值来自名称“各类别销售汇总”，图表可根据B8单元格中数值的变化而动态显示不同产品类别的销售情况，<strong>取消网格线和图例</strong>，并根据样例效果设置数值轴的刻度。"); score.setSolution("步骤1：选中图表，切换到“图表工具|布局”选项卡，点击“坐标轴”组中的“网格线”下拉按钮，在下拉列表中选择“主要横网格线”中的“无”。用同样的方法，将“主要纵网格线”设置为“无”。再点击“标签”组中的“图例”下拉按钮，在下拉列表中选择“无”，<strong>单击“图表标题”下拉按钮，在下拉列表中，选择“无”。</strong>"); score.setTotalScore(0.5); score.setWrongInfoTemplet("C8:F20单元格区域：图表图例未设置为“无”"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add("24", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点24异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 25, worth 0.5: the value axis is compared in Equal mode with the
                        // answer chart. The 0, 900000 and 300000 in the solution text are guidance
                        // only and are not passed to the check.
                        score = new ScorePoint(CheckPrs.CheckChartValueAxis(ref user_doc, ref answer_doc, "销售汇总", 3, 8, 6, 20, CheckPrs.CheckMode.Equal));
                        score.setDescription("3.参考样例效果图片“销售汇总.jpg”，在“销售汇总”工作表中完成下列任务：⑤在C8:F20单元格区域中创建簇状柱形图，水平（分类）轴标签为各个销往地区的名称，图表的图例项（数据系列）的值来自名称“各类别销售汇总”，图表可根据B8单元格中数值的变化而动态显示不同产品类别的销售情况，取消网格线和图例，<strong>并根据样例效果设置数值轴的刻度。</strong>"); score.setSolution("步骤1：<strong>双击纵坐标轴，弹出“设置坐标轴格式”对话框，将最小值设为固定0.0，最大值为固定900000.0，主要刻度单位为固定300000.0，点击“关闭”。"); score.setTotalScore(0.5); score.setWrongInfoTemplet("C8:F20单元格区域：图表刻度线格式设置与参考不一致"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("25", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点25异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 26, worth 1.5: conditional formatting over C3:F6 through the Extra
                        // variant of the rule check, in Equal mode.
                        score = new ScorePoint(CheckPrs.CheckCellConditionalFormattingRuleExtra(ref user_doc, ref answer_doc, "销售汇总", "C3:F6", CheckPrs.CheckMode.Equal)); score.setDescription("3.参考样例效果图片“销售汇总.jpg”，在“销售汇总”工作表中完成下列任务：⑥在C3:F6单元格区域中设置条件格式，当B8单元格中所显示的产品类别发生变化时，相应产品类别的数据所在单元格的格式也发生动态变化，单元格的填充颜色变为红色，字体颜色变为“白色，背景1”。"); score.setSolution("步骤1：<strong>选中C3:F6数据区域，切换到“开始”选项卡，点击“样式”组中的“条件格式”下拉按钮，在下拉列表中选择“新建规则”。弹出“新建格式规则”对话框，选择“使用公式确定要设置格式的单元格”，在“为符合此公式的值设置格式”编辑栏中输入公式“=$B$8=C$2”，单击“格式”按钮。弹出“设置单元格格式”对话框，切换到“填充”选项卡，选择红色；再切换到“字体”选项卡，将字体颜色修改为“白色，背景1”，连续两次点击“确定”</strong>。"); score.setTotalScore(1.5); score.setWrongInfoTemplet("C3:F6数据区域:条件格式设置错误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add("26", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点26异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 27, worth 0.5: page orientation of the 销售情况报告 sheet. This call
                        // takes no CheckMode argument.
                        score = new ScorePoint(CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "销售情况报告")); score.setDescription("4.<strong>创建名为“销售情况报告”的新工作表，并置于所有工作表的左侧，并在此工作表中完成下列任务：①将工作表的纸张方向修改为横向。</strong>……"); score.setSolution("步骤1：<strong>单击“插入工作表”按钮，双击“sheet1”工作表标签，修改工作表名称为“销售情况报告”，并将其拖拽至所有工作表的左侧。切换到“页面布局”选项卡，点击“页面设置”组中的“纸张方向”下拉按钮，在下拉列表中选择“横向”</strong>。"); score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("未创建“销售情况报告”工作表，或者“销售情况报告”工作表的纸张方向不是横向。"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add("27", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点27异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 28, worth 0.5: that sheet's position in the workbook, compared
                        // with the answer in Equal mode.
                        score = new ScorePoint(CheckPrs.CheckSheetPosition(ref user_doc, ref answer_doc, "销售情况报告", CheckPrs.CheckMode.Equal)); score.setDescription("4.<strong>创建名为“销售情况报告”的新工作表，并置于所有工作表的左侧，并在此工作表中完成下列任务：①将工作表的纸张方向修改为横向。</strong>……"); score.setSolution("步骤1：<strong>单击“插入工作表”按钮，双击“sheet1”工作表标签，修改工作表名称为“销售情况报告”，并将其拖拽至所有工作表的左侧。切换到“页面布局”选项卡，点击“页面设置”组中的“纸张方向”下拉按钮，在下拉列表中选择“横向”</strong>。"); score.setTotalScore(0.5);
                        score.setWrongInfoTemplet("未创建“销售情况报告”表或者“销售情况报告”表的位置不在最左侧。"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add("28", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点28异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 29 is scored per step: setSingleStepScore(0.5) together with the
                        // EVERY_TRUE_PROPERTY mode and three template entries, so three steps of
                        // 0.5 make up the 1.5 total. The numbers 2, 11, 13, 25 match B11:M25:
                        // columns 2 (B) to 13 (M) and rows 11 to 25.
                        score = new ScorePoint(CheckPrs.CheckSmartArtType(ref user_doc, ref answer_doc, "销售情况报告", 2, 11, 13, 25, CheckPrs.CheckMode.Equal)); score.setDescription("4.创建名为“销售情况报告”的新工作表，并置于所有工作表的左侧，并在此工作表中完成下列任务：……<strong>②在单元格区域B11:M25中，插入布局为“表格列表”的SmartArt图形，并参照样例图片“报告封面.jpg”填入相应内容</strong>。……"); score.setSolution("步骤1：切换到“插入”选项卡，点击“插图”组中的“SmartArt”按钮，弹出“选择SmartArt图形”对话框，选择“列表”下的“表格列表”，点击“确定”。步骤2：参考“报告封面.jpg”图片，将相应的文字输入到SmartArt图形文本框中，并将其置于B11:M25单元格区域中。然后选中整个SmartArt图形，将字体修改为黑体。"); score.setTotalScore(1.5); score.setSingleStepScore(0.5);
                        // A fresh JObject for this point. Each key maps to the feedback message
                        // shown when that part of the SmartArt check fails.
                        problem4 = new JObject();
                        problem4.Add("smartArtPosition", "B11:M25单元格区域：未找到SmartArt");
                        problem4.Add("smartArtType", "B11:M25单元格区域：SmartArt类型错误");
                        problem4.Add("smartArtText", "B11:M25单元格区域：SmartArt文本内容错误");
                        // This point uses the JObject overload of setWrongInfoTemplet, not a
                        // single string like the other points.
                        score.setWrongInfoTemplet(problem4); score.setMarkingMode(ScorePoint.Mode.EVERY_TRUE_PROPERTY_SCORED_AND_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add("29", score.getResult());
                        // Whatever steps pass are added to the total. The score can be a multiple
                        // of 0.5 anywhere from 0 up to 1.5.
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点29异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Points 31 to 35 run the same hyperlink check in the B11:M25 block; only
                        // the target sheet name changes. Each is worth 0.2, so together they add
                        // 1. Because 0.2 has no exact binary double value, a total that includes
                        // them can differ from the decimal sum in its last digits.
                        score = new ScorePoint(CheckPrs.CheckSmartArtHyperLink(ref user_doc, ref answer_doc, "销售情况报告", 2, 11, 13, 25, "销售资料", CheckPrs.CheckMode.Equal)); score.setDescription("4.创建名为“销售情况报告”的新工作表，并置于所有工作表的左侧，并在此工作表中完成下列任务：……<strong>③为SmartArt图形中标题下方的5个形状添加超链接，使其可以分别链接到文档中相同名称工作表的A2单元格</strong>。"); score.setSolution("步骤1：选中“销售资料”文本框，单击鼠标右键，在下拉列表中选择“超链接”。弹出“插入超链接”对话框，选择“本文档中的位置”，选中“销售资料”工作表，在“请键入单元格引用”文本框中输入“A2”，点击“确定”，用同样的方法为其他SmartArt文本框插入超链接。步骤2：点击“保存”按钮，关闭掉Excel工作簿。"); score.setTotalScore(0.2); score.setWrongInfoTemplet("“销售情况报告”表：“销售资料”文本框的超链接设置错误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add("31", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点31异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 32, worth 0.2: the hyperlink that should target the 销往国家 sheet.
                        score = new ScorePoint(CheckPrs.CheckSmartArtHyperLink(ref user_doc, ref answer_doc, "销售情况报告", 2, 11, 13, 25, "销往国家", CheckPrs.CheckMode.Equal)); score.setDescription("4.创建名为“销售情况报告”的新工作表，并置于所有工作表的左侧，并在此工作表中完成下列任务：……<strong>③为SmartArt图形中标题下方的5个形状添加超链接，使其可以分别链接到文档中相同名称工作表的A2单元格</strong>。"); score.setSolution("步骤1：选中“销售资料”文本框，单击鼠标右键，在下拉列表中选择“超链接”。弹出“插入超链接”对话框，选择“本文档中的位置”，选中“销售资料”工作表，在“请键入单元格引用”文本框中输入“A2”，点击“确定”，用同样的方法为其他SmartArt文本框插入超链接。步骤2：点击“保存”按钮，关闭掉Excel工作簿。"); score.setTotalScore(0.2); score.setWrongInfoTemplet("“销售情况报告”表：“销往国家”文本框的超链接设置错误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add("32", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点32异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 33, worth 0.2: the hyperlink that should target the 产品信息 sheet.
                        score = new ScorePoint(CheckPrs.CheckSmartArtHyperLink(ref user_doc, ref answer_doc, "销售情况报告", 2, 11, 13, 25, "产品信息", CheckPrs.CheckMode.Equal)); score.setDescription("4.创建名为“销售情况报告”的新工作表，并置于所有工作表的左侧，并在此工作表中完成下列任务：……<strong>③为SmartArt图形中标题下方的5个形状添加超链接，使其可以分别链接到文档中相同名称工作表的A2单元格</strong>。"); score.setSolution("步骤1：选中“销售资料”文本框，单击鼠标右键，在下拉列表中选择“超链接”。弹出“插入超链接”对话框，选择“本文档中的位置”，选中“销售资料”工作表，在“请键入单元格引用”文本框中输入“A2”，点击“确定”，用同样的方法为其他SmartArt文本框插入超链接。步骤2：点击“保存”按钮，关闭掉Excel工作簿。"); score.setTotalScore(0.2); score.setWrongInfoTemplet("“销售情况报告”表：“产品信息”文本框的超链接设置错误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add("33", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点33异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 34, worth 0.2: the hyperlink that should target the 地区代码 sheet.
                        score = new ScorePoint(CheckPrs.CheckSmartArtHyperLink(ref user_doc, ref answer_doc, "销售情况报告", 2, 11, 13, 25, "地区代码", CheckPrs.CheckMode.Equal)); score.setDescription("4.创建名为“销售情况报告”的新工作表，并置于所有工作表的左侧，并在此工作表中完成下列任务：……<strong>③为SmartArt图形中标题下方的5个形状添加超链接，使其可以分别链接到文档中相同名称工作表的A2单元格</strong>。"); score.setSolution("步骤1：选中“销售资料”文本框，单击鼠标右键，在下拉列表中选择“超链接”。弹出“插入超链接”对话框，选择“本文档中的位置”，选中“销售资料”工作表，在“请键入单元格引用”文本框中输入“A2”，点击“确定”，用同样的方法为其他SmartArt文本框插入超链接。步骤2：点击“保存”按钮，关闭掉Excel工作簿。"); score.setTotalScore(0.2); score.setWrongInfoTemplet("“销售情况报告”表：“地区代码”文本框的超链接设置错误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add("34", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点34异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 35, worth 0.2: the hyperlink that should target the 销售汇总 sheet.
                        // This is the last check.
                        score = new ScorePoint(CheckPrs.CheckSmartArtHyperLink(ref user_doc, ref answer_doc, "销售情况报告", 2, 11, 13, 25, "销售汇总", CheckPrs.CheckMode.Equal)); score.setDescription("4.创建名为“销售情况报告”的新工作表，并置于所有工作表的左侧，并在此工作表中完成下列任务：……<strong>③为SmartArt图形中标题下方的5个形状添加超链接，使其可以分别链接到文档中相同名称工作表的A2单元格</strong>。"); score.setSolution("步骤1：选中“销售资料”文本框，单击鼠标右键，在下拉列表中选择“超链接”。弹出“插入超链接”对话框，选择“本文档中的位置”，选中“销售资料”工作表，在“请键入单元格引用”文本框中输入“A2”，点击“确定”，用同样的方法为其他SmartArt文本框插入超链接。步骤2：点击“保存”按钮，关闭掉Excel工作簿。"); score.setTotalScore(0.2); score.setWrongInfoTemplet("“销售情况报告”表：“销售汇总”文本框的超链接设置错误"); score.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        result.Add("35", score.getResult());
                        totalScore += score.getUserScore();
                        foreach (string val in score.getWrongInfo())
                            wrongInfo.Add(val);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点35异常(" + ex.Message + ")");
                    }

                    // The answer package is closed inside the branch that confirmed it opened, so
                    // Close is never called on null. Setting the field to null keeps a closed
                    // package from being reused.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // The user package is closed whether or not the answer opened. Every check's
                // exception was caught above, so a single failing point still reaches this line.
                user_doc.Close();
                user_doc = null;
            }

            // HasValues is false when no point produced a result. In that case data is left out
            // rather than written as an empty object.
            if (result.HasValues) results.Add("data", result);
            // Present only when at least one workbook open reported a message.
            if (openDocError.Count > 0) results.Add("OpenDocErrors", openDocError);
            // Present only when some point gave feedback or threw.
            if (wrongInfo.Count > 0) results.Add("WrongInfo", wrongInfo);
            // Score is always written; it is 0 when nothing opened or nothing scored.
            results.Add("Score", totalScore);

            // Returns the instance field itself. A second Check call on the same instance would
            // try to add data and Score again, and JObject.Add rejects a name that is already
            // present.
            return results;
        }
    }
}
