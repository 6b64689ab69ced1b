/*
 * Grades one spreadsheet exercise by comparing a submitted workbook with an answer workbook and
 * returning a JSON report. Check opens the submission, then the answer, and runs a fixed sequence
 * of scoring points only when both are open. Most points check the precipitation sheet; three
 * loops then check one sheet per city. Each point wraps a CheckPrs result in a ScorePoint, appends
 * its result object to a shared array, adds its earned score to a running total and copies its
 * wrong-info messages. Open failures and exceptions inside a point are recorded as messages and do
 * not stop the run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Drawing = DocumentFormat.OpenXml.Drawing;
using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
    /// <summary>
    /// The JSON collections are created once per instance and never cleared. A second Check on the
    /// same object would try to add keys such as "Score" to a JObject that already holds them, and
    /// JObject.Add throws on a duplicate name, so use a fresh instance for each submission.
    /// </summary>
    class question_141395
    {
        /// <summary>
        /// Top-level report, filled only at the end of Check from the collections below. Each key
        /// is added at most once per call.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point, in the order the points run, taken from getResult. Its
        /// length is reported as "Count". A point whose check throws before result.Add leaves no
        /// entry.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Errors yielded by Common.OpenDoc for both files, kept even when the document did open.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages from each ScorePoint's getWrongInfo, plus one message per point that threw,
        /// built from the point id and the exception text.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over every point that got that far. It starts at the double
        /// default of 0 and is adjusted once after point 10.3.
        /// </summary>
        double totalScore;
        /// <summary>
        /// Name passed to Common.OpenDoc together with the submission path. The answer uses the
        /// same name with its own path.
        /// </summary>
        const string user_file = "Excel.xlsx";
        const string source_file = "Excel_素材.xlsx";
        const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Set by Common.OpenDoc through ref. Null afterwards means the submission did not open,
        /// and Check then skips all grading. It is passed by ref into every check, then closed and
        /// nulled before Check returns.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc;
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc;
        /// <summary>
        /// Opened only after the submission opened, and closed before the submission is closed.
        /// Null means grading is skipped, although the submission is still closed.
        /// </summary>
        DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc;
        /// <summary>
        /// Returns a fixed status string. It reads no state and does not depend on whether Check
        /// has run.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Opens both workbooks, runs every scoring point against them, closes them and builds the
        /// report. Points run in a fixed order: 2.1–8.5, 10.1–10.3, 11.1, then the per-city 9.xx
        /// loops. This order matters for the adjustment after 10.3, which sees only the points
        /// before it. Returns a JObject that always has "Score" and has the other keys only when
        /// they are non-empty.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            
            // The submission is opened first and its errors are collected whether or not the open
            // worked. Failure is detected only through the null check below.
            foreach (var err in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(err);
            // Without a submission nothing is graded and neither file is closed. The report then
            // holds the open errors and a Score of 0.
            if (user_doc != null)
            {
                // The answer is opened only after the submission opened. A missing submission
                // therefore never produces answer-file errors.
                foreach (var err in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(err);
                if (answer_doc != null)
                {
                    // Each scoring point has its own try block, so an exception in one check
                    // records a message and the next point still runs.
                    try
                    {
                        ScorePoint scorePoint;
                        // Point 2.1 compares A2:A32 of the precipitation sheet between the two
                        // documents. The sample text and Equal mode are passed to CheckTextInCells
                        // as given.
                        scorePoint = new ScorePoint("2.1", CheckPrs.CheckTextInCells(ref user_doc, ref answer_doc, "主要城市降水量", "北京市", "A2:A32", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("根据下列要求，完成对主要城市降水量的数据分析工作："
                            + "（1）在考生文件夹下，将“Excel_素材.xlsx”文件另存为“Excel.xlsx”（“.xlsx”为扩展名），后续操作均基于此文件，否则不得分。"
                            + "（2）在“主要城市降水量”工作表中，将A列数据中城市名称的汉语拼音删除，并在城市名后面添加文本“市”，如“北京市”。");
                        scorePoint.setSolution("（1）步骤1：打开考生文件夹下的“Excel_素材.xlsx”文件。步骤2：单击“文件”选项卡->“另存为”按钮，弹出“另存为”对话框，在该对话框中将“文件名”修改为“Excel”，将其保存于考生文件夹下。"
                             + "（2）步骤1：选中B列，单击鼠标右键，在弹出的快捷菜单中选择“插入”命令，在B列之前新插入一空白列。步骤2：在B2单元格中输入公式“=LEFT(A2, LENB(A2)-LEN(A2))&\"市\"”，使用键盘上的Enter键确认输入，然后拖动单元格右下角的填充句柄，填充公式到B32单元格中。"
                            + "步骤3：选中B2:B32区域，单击鼠标右键，在弹出的快捷菜单中选择“复制”，然后在A2单元格中单击鼠标右键，在弹出的快捷菜单中选择“选择性粘贴”，在右侧出现的级联菜单中选择“粘贴数值”中的“值”、（显示为“123”的图标）。步骤4：选中B列，单击鼠标右键，在弹出的快捷菜单中选择“删除”命令，删除B列。");
                        // Sets the weight of this point. The weights across the whole method add
                        // up to 30: the single points total 24.9, plus 3, 1 and 1.1 from the three
                        // city loops.
                        scorePoint.setTotalScore(1);
                        // Every point in this file uses the same marking mode, so only the check
                        // call and the weight differ from block to block.
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，A列数据中城市名称的汉语拼音未删除，或者城市名后面未添加“市”。");
                        // Each block repeats these three steps: the result object goes to the data
                        // array, the earned score goes into totalScore, and any wrong-info lines
                        // are appended for the report.
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        // The id is written literally into the message, which keeps the failed
                        // point identifiable even though it added nothing to result or totalScore.
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Point 3.1 is the only table check that uses Has rather than Equal. It
                        // checks the table style over A1:P32.
                        scorePoint = new ScorePoint("3.1", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "主要城市降水量", "A1:P32", CheckPrs.CheckMode.Has));
                        scorePoint.setDescription("（3）将单元格区域A1:P32转换为表，为其套用一种恰当的表格格式，取消筛选和镶边行，将表的名称修改为“降水量统计”。");
                        scorePoint.setSolution("（3）步骤1：选中“主要城市降水量”工作表的A1:P32数据区域，单击“开始”选项卡->“样式”功能组中的“套用表格格式”命令，在下拉列表中选择一种合适的表格样式（本例中选择的是“表样式中等深浅9”）。步骤2：在“表格工具/设计”选项卡->“表格样式”选项功能组中取消勾选“镶边行”，在左侧的“属性”功能组中的“表名称”文本框中输入表名称“降水量统计”。切换到“开始”选项卡，在“编辑”功能组中，单击“排序和筛选”按钮，在下拉列表中单击“筛选”命令，将其取消。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，单元格区域A1:P32未套用一种表格格式。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Points 3.2 to 3.4 look at the same sheet and range A1:P32 but each
                        // checks a different table property (auto filter, row stripes, name). A
                        // submission can therefore earn any subset of the four table points.
                        scorePoint = new ScorePoint("3.2", CheckPrs.CheckTableAutoFilter(ref user_doc, ref answer_doc, "主要城市降水量", "A1:P32", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("（3）将单元格区域A1:P32转换为表，为其套用一种恰当的表格格式，取消筛选和镶边行，将表的名称修改为“降水量统计”。");
                        scorePoint.setSolution("（3）步骤1：选中“主要城市降水量”工作表的A1:P32数据区域，单击“开始”选项卡->“样式”功能组中的“套用表格格式”命令，在下拉列表中选择一种合适的表格样式（本例中选择的是“表样式中等深浅9”）。步骤2：在“表格工具/设计”选项卡->“表格样式”选项功能组中取消勾选“镶边行”，在左侧的“属性”功能组中的“表名称”文本框中输入表名称“降水量统计”。切换到“开始”选项卡，在“编辑”功能组中，单击“排序和筛选”按钮，在下拉列表中单击“筛选”命令，将其取消。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，单元格区域A1:P32未套用一种表格格式，或者未取消筛选。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Row-stripe check for the same table, scored independently of the filter
                        // and name points.
                        scorePoint = new ScorePoint("3.3", CheckPrs.CheckTableRowStripes(ref user_doc, ref answer_doc, "主要城市降水量", "A1:P32", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("（3）将单元格区域A1:P32转换为表，为其套用一种恰当的表格格式，取消筛选和镶边行，将表的名称修改为“降水量统计”。");
                        scorePoint.setSolution("（3）步骤1：选中“主要城市降水量”工作表的A1:P32数据区域，单击“开始”选项卡->“样式”功能组中的“套用表格格式”命令，在下拉列表中选择一种合适的表格样式（本例中选择的是“表样式中等深浅9”）。步骤2：在“表格工具/设计”选项卡->“表格样式”选项功能组中取消勾选“镶边行”，在左侧的“属性”功能组中的“表名称”文本框中输入表名称“降水量统计”。切换到“开始”选项卡，在“编辑”功能组中，单击“排序和筛选”按钮，在下拉列表中单击“筛选”命令，将其取消。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，单元格区域A1:P32未转换成表格，或者未取消镶边行。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Table-name check. The expected name is not passed here; it comes from
                        // comparing against the answer document.
                        scorePoint = new ScorePoint("3.4", CheckPrs.CheckTableName(ref user_doc, ref answer_doc, "主要城市降水量", "A1:P32", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("（3）将单元格区域A1:P32转换为表，为其套用一种恰当的表格格式，取消筛选和镶边行，将表的名称修改为“降水量统计”。");
                        scorePoint.setSolution("（3）步骤1：选中“主要城市降水量”工作表的A1:P32数据区域，单击“开始”选项卡->“样式”功能组中的“套用表格格式”命令，在下拉列表中选择一种合适的表格样式（本例中选择的是“表样式中等深浅9”）。步骤2：在“表格工具/设计”选项卡->“表格样式”选项功能组中取消勾选“镶边行”，在左侧的“属性”功能组中的“表名称”文本框中输入表名称“降水量统计”。切换到“开始”选项卡，在“编辑”功能组中，单击“排序和筛选”按钮，在下拉列表中单击“筛选”命令，将其取消。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，单元格区域A1:P32未转换成表格，或者表的名称未修改为“降水量统计”。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Point 4.1 passes the text "0" with the range B2:M32, so the whole
                        // 12-column by 31-row block is checked for this point.
                        scorePoint = new ScorePoint("4.1", CheckPrs.CheckTextInCells(ref user_doc, ref answer_doc, "主要城市降水量", "0", "B2:M32", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("（4）将单元格区域B2:M32中所有的空单元格都填入数值0；然后修改该区域的单元格数字格式，使得值小于15的单元格仅显示文本“干旱”再为这一区域应用条件格式，将值小于15的单元格设置为“黄色填充深黄色文本”。（注意：不要修改单元格中的数值本身）");
                        scorePoint.setSolution("（4）步骤1：选中“主要城市降水量”工作表的B2:M32数据区域，单击“开始”选项卡->“编辑”功能组中的“查找和选择”按钮，在下拉列表中选择“替换”命令，弹出“查找和替换”对话框，在“替换”选项卡中的“查找内容”文本框中保持为空，不输入任何内容，在“替换为”文本框中输入“0”，单击“全部替换”按钮，替换完成后，关闭“查找和替换”步骤2：继续选中工作表的B2:M32数据区域，单击“开始”选项卡->“样式”功能组中的“条件格式”命令，在下拉列表中使用鼠标指向“突出显示单元格规则”，在右侧的级联菜单中选择“小于”，弹出“小于”对话框，在对话框的“为小于以下值的单元格设置格式”文本框中输入“15”，在“设置为”中选择“黄填充色深黄色文本”，最后单击“确定”按钮，完成设置。步骤3：继续选中工作表的B2:M32数据区域，单击“开始”选项卡->“单元格”功能组中的“格式”按钮，在下拉列表中选择“设置单元格格式”命令，弹出“设置单元格格式”对话框，在“数字”选项卡的“分类”列表框中选择“自定义”，在右侧的“类型”文本框中，首先删除“G/通用格式”，然后输入表达式“[<15]\"干旱\"”，最后单击“确定”按钮，关闭“设置单元格格式”对话框。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，单元格区域B2:M32空白单元格未填入数值0。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Only the single cell M32 is sampled for the number format. The null
                        // arguments are cast to List<string> and string so the compiler can pick
                        // the intended CheckCellNumberingFormatCode overload.
                        scorePoint = new ScorePoint("4.2", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "主要城市降水量", "M32", CheckPrs.CheckMode.Equal, (List<string>)null, (string)null));
                        scorePoint.setDescription("（4）将单元格区域B2:M32中所有的空单元格都填入数值0；然后修改该区域的单元格数字格式，使得值小于15的单元格仅显示文本“干旱”再为这一区域应用条件格式，将值小于15的单元格设置为“黄色填充深黄色文本”。（注意：不要修改单元格中的数值本身）");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，单元格区域B2:M32的数字格式未设置正确，即值小于15的单元格未显示文本为“干旱”。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Conditional-format check over B2:M32 with a null argument and three
                        // false flags. Point 5.2 below calls it the same way for N2:N32.
                        scorePoint = new ScorePoint("4.3", CheckPrs.CheckCellConditionalFormattingRuleExtra(ref user_doc, ref answer_doc, "主要城市降水量", "B2:M32", CheckPrs.CheckMode.Equal, null, false, false, false));
                        scorePoint.setDescription("（4）将单元格区域B2:M32中所有的空单元格都填入数值0；然后修改该区域的单元格数字格式，使得值小于15的单元格仅显示文本“干旱”再为这一区域应用条件格式，将值小于15的单元格设置为“黄色填充深黄色文本”。（注意：不要修改单元格中的数值本身）");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，单元格区域B2:M32的条件格式未设置正确，即值小于15的单元格未设置为“黄色填充深黄色文本”。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Point 5.1 passes a literal numeric string as the text to match over
                        // N2:N32 in Equal mode.
                        scorePoint = new ScorePoint("5.1", CheckPrs.CheckTextInCells(ref user_doc, ref answer_doc, "主要城市降水量", "626.30000000000007", "N2:N32", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("（5）在单元格区域N2:N32中计算各城市全年的合计降水量，对其应用实心填充的数据条件格式，并且不显示数值本身。");
                        scorePoint.setSolution("步骤1：选中N2单元格，输入公式“=SUM(降水量统计[@[1月]:[12月]])”，使用键盘上的“Enter”键确认输入，然后拖动单元格右下角的填充句柄，填充公式到N32单元格中。步骤2：选中N2:N32数据区域，单击“开始”选项卡->“样式”功能组中的“条件格式”按钮，在下拉列表中选择使用鼠标指向“数据条”，在右侧出现的级联菜单中选择“其他规则”，弹出“新建格式规则”对话框，在“编辑规则说明”区域中，勾选“仅显示数据条”，在“条形图外观”区域中，将“填充”选择为“实心填充”，最后单击“确定”按钮，关闭“新建格式规则”对话框。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，单元格区域“N2:N32”统计结果错误。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Same conditional-format call as 4.3, aimed at the totals column.
                        scorePoint = new ScorePoint("5.2", CheckPrs.CheckCellConditionalFormattingRuleExtra(ref user_doc, ref answer_doc, "主要城市降水量", "N2:N32", CheckPrs.CheckMode.Equal, null, false, false, false));
                        scorePoint.setDescription("（5）在单元格区域N2:N32中计算各城市全年的合计降水量，对其应用实心填充的数据条件格式，并且不显示数值本身。");
                        scorePoint.setSolution("步骤1：选中N2单元格，输入公式“=SUM(降水量统计[@[1月]:[12月]])”，使用键盘上的“Enter”键确认输入，然后拖动单元格右下角的填充句柄，填充公式到N32单元格中。步骤2：选中N2:N32数据区域，单击“开始”选项卡->“样式”功能组中的“条件格式”按钮，在下拉列表中选择使用鼠标指向“数据条”，在右侧出现的级联菜单中选择“其他规则”，弹出“新建格式规则”对话框，在“编辑规则说明”区域中，勾选“仅显示数据条”，在“条形图外观”区域中，将“填充”选择为“实心填充”，最后单击“确定”按钮，关闭“新建格式规则”对话框。");
                        // This point is weighted 2, twice the usual single-point weight.
                        scorePoint.setTotalScore(2);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，单元格区域“N2:N32”条件格式设置有误。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Point 6.1 matches the text "31" over O2:O32.
                        scorePoint = new ScorePoint("6.1", CheckPrs.CheckTextInCells(ref user_doc, ref answer_doc, "主要城市降水量", "31", "O2:O32", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("（6）在单元格区域O2:O32中，根据“合计降水量”列中的数值进行降序排名。");
                        scorePoint.setSolution("步骤1：选中O2单元格，输入公式“=RANK.EQ(N2,$N$2:$N$32,0)”，使用键盘上的Enter键确认输入。说明：RANK和RANK.EQ函数功能相同。步骤2：拖动O2单元格右下角的填充句柄，填充公式到O32单元格中。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，单元格区域“O2:O32”排名设置错误。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Sparkline checks take only the sheet name and a mode, with no cell
                        // range. The sparkline group on the sheet as a whole is compared.
                        scorePoint = new ScorePoint("7.1", CheckPrs.CheckSparklineGroupType(ref user_doc, ref answer_doc, "主要城市降水量", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("（7）在单元格区域P2:P32中，插入迷你柱形图，数据范围为B2:M32中的数值，并将高点设置为标准红色。");
                        scorePoint.setSolution("步骤1：选中P2单元格，单击“插入”选项卡->“迷你图”功能组中的“柱形图”按钮，弹出“创建迷你图”对话框，在“数据范围”中选择“B2:M2”区域，最后单击“确定”按钮。步骤2：在“迷你图工具/设计”选项卡的“显示”功能组中勾选“高点”复选框，然后在“样式”功能组中，单击“标记颜色”按钮，在下拉列表中使用鼠标指向“高点”，在右侧的级联菜单中选择“标准色/红色”。步骤3：拖动P2单元格右下角的填充句柄，填充公式到P32单元格中。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，单元格区域“P2:P32”未插入迷你柱形图。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Point 7.2 checks group properties separately from the group type, so a
                        // sparkline of the right type but with different properties earns only the
                        // 7.1 point.
                        scorePoint = new ScorePoint("7.2", CheckPrs.CheckSparklineGroupProperties(ref user_doc, ref answer_doc, "主要城市降水量", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("（7）在单元格区域P2:P32中，插入迷你柱形图，数据范围为B2:M32中的数值，并将高点设置为标准红色。");
                        scorePoint.setSolution("步骤1：选中P2单元格，单击“插入”选项卡->“迷你图”功能组中的“柱形图”按钮，弹出“创建迷你图”对话框，在“数据范围”中选择“B2:M2”区域，最后单击“确定”按钮。步骤2：在“迷你图工具/设计”选项卡的“显示”功能组中勾选“高点”复选框，然后在“样式”功能组中，单击“标记颜色”按钮，在下拉列表中使用鼠标指向“高点”，在右侧的级联菜单中选择“标准色/红色”。步骤3：拖动P2单元格右下角的填充句柄，填充公式到P32单元格中。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，单元格区域“P2:P32”未插入迷你柱形图，或者迷你柱形图的高点颜色未设置为“标准红色”。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Data-validation checks for R3 and S2 are separate points, each worth 1,
                        // with both optional arguments null.
                        scorePoint = new ScorePoint("8.1", CheckPrs.CheckSheetDataValidation(ref user_doc, ref answer_doc, "主要城市降水量", "R3", CheckPrs.CheckMode.Equal, null, null));
                        scorePoint.setDescription("（8）在R3单元格中建立数据有效性，仅允许在该单元格中填入单元格区域A2:A32中的城市名称；在S2单元格中建立数据有效性，仅允许在该单元格中填入单元格区域B1:M1中的月份名称；在S3单元格中建立公式，使用Index函数和Match函数，根据R3单元格中的城市名称和S2单元格中的月份名称，查询对应的降水量；以上三个单元格最终显示的结果为广州市7月份的降水量。");
                        scorePoint.setSolution("步骤1：选中R3单元格，单击“数据”选项卡->“数据工具”功能组中的“数据有效性”按钮，在下拉列表中选择“数据有效性”命令，弹出“数据有效性”对话框，在对话框的“设置”选项卡中，将“允许”选择为“序列”，将“来源”设置为“=$A$2:$A$32”，最后单击“确定”按钮，关闭对话框。步骤2：选中S2单元格，单击“数据”选项卡->“数据工具”功能组中的“数据有效性”按钮，在下拉列表中选择“数据有效性”命令，弹出“数据有效性”对话框，在对话框的“设置”选项卡中，将“允许”选择为“序列”，将“来源”设置为“=$B$1:$M$1”，最后单击“确定”按钮，关闭对话框。步骤3：选中S3单元格，输入公式“=INDEX(降水量统计[[城市（毫米）]:[12月]],MATCH(R3, 降水量统计[城市（毫米）], 0),MATCH(S2, 降水量统计[[#标题],[城市（毫米）]:[12月]],0))”，使用键盘上的“Enter”键确认输入。步骤4：在R3单元格中下拉列表中选择“广州市”，在S2单元格中下拉列表中选择“7月”。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，“R3”单元格的数据有效性设置错误。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Same validation check moved to S2.
                        scorePoint = new ScorePoint("8.2", CheckPrs.CheckSheetDataValidation(ref user_doc, ref answer_doc, "主要城市降水量", "S2", CheckPrs.CheckMode.Equal, null, null));
                        scorePoint.setDescription("（8）在R3单元格中建立数据有效性，仅允许在该单元格中填入单元格区域A2:A32中的城市名称；在S2单元格中建立数据有效性，仅允许在该单元格中填入单元格区域B1:M1中的月份名称；在S3单元格中建立公式，使用Index函数和Match函数，根据R3单元格中的城市名称和S2单元格中的月份名称，查询对应的降水量；以上三个单元格最终显示的结果为广州市7月份的降水量。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，“S2”单元格的数据有效性设置错误。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 8.3 accepts any of eight formula texts. They are every combination
                        // of three choices: indexing the table from the city column or from the
                        // January column, R3/S2 relative or absolute, and the header specifier
                        // written as #标题 or #Headers. All are written without a leading equals
                        // sign and without spaces after commas.
                        JArray formulaCandidates = new JArray();
                        formulaCandidates.Add("INDEX(降水量统计[[城市（毫米）]:[12月]],MATCH(R3,降水量统计[城市（毫米）],0),MATCH(S2,降水量统计[[#标题],[城市（毫米）]:[12月]],0))");
                        formulaCandidates.Add("INDEX(降水量统计[[1月]:[12月]],MATCH(R3,降水量统计[城市（毫米）],0),MATCH(S2,降水量统计[[#标题],[1月]:[12月]],0))");
                        formulaCandidates.Add("INDEX(降水量统计[[城市（毫米）]:[12月]],MATCH($R$3,降水量统计[城市（毫米）],0),MATCH($S$2,降水量统计[[#标题],[城市（毫米）]:[12月]],0))");
                        formulaCandidates.Add("INDEX(降水量统计[[1月]:[12月]],MATCH($R$3,降水量统计[城市（毫米）],0),MATCH($S$2,降水量统计[[#标题],[1月]:[12月]],0))");
                        formulaCandidates.Add("INDEX(降水量统计[[城市（毫米）]:[12月]],MATCH(R3,降水量统计[城市（毫米）],0),MATCH(S2,降水量统计[[#Headers],[城市（毫米）]:[12月]],0))");
                        formulaCandidates.Add("INDEX(降水量统计[[1月]:[12月]],MATCH(R3,降水量统计[城市（毫米）],0),MATCH(S2,降水量统计[[#Headers],[1月]:[12月]],0))");
                        formulaCandidates.Add("INDEX(降水量统计[[城市（毫米）]:[12月]],MATCH($R$3,降水量统计[城市（毫米）],0),MATCH($S$2,降水量统计[[#Headers],[城市（毫米）]:[12月]],0))");
                        formulaCandidates.Add("INDEX(降水量统计[[1月]:[12月]],MATCH($R$3,降水量统计[城市（毫米）],0),MATCH($S$2,降水量统计[[#Headers],[1月]:[12月]],0))");
                        ScorePoint scorePoint;
                        // Unlike the other points, this one reads only the submission. The formula
                        // in S3 is matched against the candidate list instead of being compared
                        // with the answer document.
                        scorePoint = new ScorePoint("8.3", CheckPrs.CheckCellFormulaMatch(ref user_doc, "主要城市降水量", "S3", formulaCandidates));
                        scorePoint.setDescription("（8）在R3单元格中建立数据有效性，仅允许在该单元格中填入单元格区域A2:A32中的城市名称；在S2单元格中建立数据有效性，仅允许在该单元格中填入单元格区域B1:M1中的月份名称；在S3单元格中建立公式，使用Index函数和Match函数，根据R3单元格中的城市名称和S2单元格中的月份名称，查询对应的降水量；以上三个单元格最终显示的结果为广州市7月份的降水量。");
                        scorePoint.setSolution("同上。");
                        // Weighted 4, the heaviest single point in the method.
                        scorePoint.setTotalScore(4);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，“S3”单元格的公式设置错误。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Points 8.4 and 8.5 check the displayed cell text of R3 and S2 against
                        // the answer, with the extra flag set to true.
                        scorePoint = new ScorePoint("8.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "主要城市降水量", "R3", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("（8）在R3单元格中建立数据有效性，仅允许在该单元格中填入单元格区域A2:A32中的城市名称；在S2单元格中建立数据有效性，仅允许在该单元格中填入单元格区域B1:M1中的月份名称；在S3单元格中建立公式，使用Index函数和Match函数，根据R3单元格中的城市名称和S2单元格中的月份名称，查询对应的降水量；以上三个单元格最终显示的结果为广州市7月份的降水量。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，“R3”单元格的最终显示结果不是“广州市”。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.4异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Same displayed-text comparison for S2.
                        scorePoint = new ScorePoint("8.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "主要城市降水量", "S2", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("（8）在R3单元格中建立数据有效性，仅允许在该单元格中填入单元格区域A2:A32中的城市名称；在S2单元格中建立数据有效性，仅允许在该单元格中填入单元格区域B1:M1中的月份名称；在S3单元格中建立公式，使用Index函数和Match函数，根据R3单元格中的城市名称和S2单元格中的月份名称，查询对应的降水量；以上三个单元格最终显示的结果为广州市7月份的降水量。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表中，“S2”单元格的显示结果不是“7月”。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.5异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // The orientation check takes no mode argument and no range, only the
                        // sheet name.
                        scorePoint = new ScorePoint("10.1", CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "主要城市降水量"));
                        scorePoint.setDescription("（10）在“主要城市降水量”工作表中，将纸张方向设置为横向，并适当调整其中数据的列宽，以便可以将所有数据都打印在一页A4纸内。");
                        scorePoint.setSolution("步骤1：选中“主要城市降水量”工作表，单击“页面布局”选项卡->“页面设置”功能组右下角的对话框启动器按钮，在打开的“页面设置”对话框中，设置“方向”为“横向”，在“缩放”中选择“调整为”并设置“1页宽”、“1页高”，确认“纸张大小”为“A4”，单击“确定”按钮。步骤2：选中数据区域中的所有列，单击“开始”选项卡->“单元格”功能组中的“格式”命令，在下拉列表中选择“自动调整列宽”命令。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表的纸张方向未设置为“横向”。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // The fit-to-page check passes false and Equal and is weighted 0.5. It
                        // pairs with the paper-size point below, which also carries 0.5.
                        scorePoint = new ScorePoint("10.2", CheckPrs.CheckSheetSizeAdjust(ref user_doc, ref answer_doc, "主要城市降水量", false, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("（10）在“主要城市降水量”工作表中，将纸张方向设置为横向，并适当调整其中数据的列宽，以便可以将所有数据都打印在一页A4纸内。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表未调整为“1页”宽和“1页”高。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.2异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Point 10.3 checks the paper size and is the last point before the total
                        // is adjusted.
                        scorePoint = new ScorePoint("10.3", CheckPrs.CheckPaperSize(ref user_doc, ref answer_doc, "主要城市降水量", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("（10）在“主要城市降水量”工作表中，将纸张方向设置为横向，并适当调整其中数据的列宽，以便可以将所有数据都打印在一页A4纸内。");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("“主要城市降水量”工作表纸张大未设置为“A4”。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                        // This tests the running total of every point so far, not just the
                        // page-setup points. Example: if every earlier point earned 0 and this one
                        // earned 0.5, the total is 0.5 and is reset to 0. If 2.1 had earned 1, the
                        // total of 1.5 is kept. Sums of whole and half points are exact in double,
                        // so the comparison is exact here. It is skipped when this block throws
                        // before reaching it.
                        if (totalScore == 0.5)
                            totalScore = 0;
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint;
                        // Point 11.1 checks the custom document property named "类别" at the package
                        // level, not on a sheet, with the flag false and weight 0.9.
                        scorePoint = new ScorePoint("11.1", CheckPrs.CheckCustomDocumentProperty(ref user_doc, ref answer_doc, "类别", false, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("（11）为文档添加名称为“类别”，类型为文本，值为“水资源”的自定义属性。");
                        scorePoint.setSolution("步骤1：单击“文件”选项卡，打开Office后台视图，单击最右侧页面中的“属性”，在下拉列表中选择“高级属性”，弹出“Excel.xlsx属性”对话框，切换到“自定义”选项卡，在“名称”行中输入“类别”；在“类型”行中选择“文本”；在“取值”行中输入“水资源”，最后单击“添加”按钮，单击“确定”按钮关闭对话框。步骤2：单击“快速访问”工具栏中的“保存”按钮，关闭工作簿。（也可以选择“文件”菜单中的“保存”命令。）");
                        scorePoint.setTotalScore(0.9);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("文档未添加自定义属性“类别”，或者该属性的值未设置为“水资源”。");
                        result.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (var wrong in scorePoint.getWrongInfo())
                            wrongInfo.Add(wrong);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11.1异常(" + e.Message + ")");
                    }

                    {
                        // The per-city checks are split into three groups, each with its own check
                        // and weight. These ten sheets get the pivot-table location check at 0.3
                        // each, 3.0 in total.
                        string[] cities = new string[] { "北京市", "天津市", "石家庄市", "太原市", "呼和浩特市", "沈阳市", "长春市", "哈尔滨市", "上海市", "南京市" };
                        for (int j = 0; j < cities.Length; j++)
                        {
                            try
                            {
                                ScorePoint scorePoint;
                                // The id is computed in double and formatted with ToString under
                                // the current culture. Nominally it runs from 9.01 for j = 0 to
                                // 9.10 for j = 9. The sheet name is the city string itself, so a
                                // sheet missing from the submission surfaces through the check or
                                // its exception.
                                scorePoint = new ScorePoint((9.01 + 0.01 * j).ToString(), CheckPrs.CheckPivotTableLocation(ref user_doc, ref answer_doc, cities[j], "", false, false, CheckPrs.CheckMode.Equal));
                                scorePoint.setDescription("（9）按照如下要求统计每个城市各月降水量以及在全年中的比重，并为其创建单独报告，报告的标题和结构等完成效果可参考考生文件夹下的图片“城市报告.png”。①每个城市的数据位于一张独立的工作表中，工作表标签名为城市名称，如“北京市”。②如参考图片“城市报告.png”所示，各月份降水量数据位于单元格区域A3:C16中，A列中的月份按照1-12月顺序排列，B列中为对应城市和月份的降水量，C列为该月降水量占该城市全年降水量的比重。③不限制计算方法，可使用中间表格辅助计算，中间表格可保留在最终完成的文档中。");
                                scorePoint.setSolution("见解析。");
                                scorePoint.setTotalScore(0.3);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                // Replace fills the city name into the message template, so each
                                // sheet gets its own message.
                                scorePoint.setWrongInfoTemplet("“%1”工作表中的数据透视表，未位于单元格区域“A3:C16”。".Replace("%1", cities[j]));
                                result.Add(scorePoint.getResult());
                                totalScore += scorePoint.getUserScore();
                                foreach (var wrong in scorePoint.getWrongInfo())
                                    wrongInfo.Add(wrong);
                            }
                            catch (Exception e)
                            {
                                // An exception for one city is recorded and the loop goes on with
                                // the next city, so one bad sheet does not cancel the rest of the
                                // group.
                                wrongInfo.Add("评分点(9.01+0.01*"+ 1 +").ToString()异常(" + e.Message + ")");
                            }
                        }
                        // The second group of ten sheets gets a number-format check on the single
                        // cell C9, at 0.1 each. Ids run nominally from 9.11 to 9.20.
                        string[] citiesro = new string[] { "杭州市", "合肥市", "福州市", "南昌市", "济南市", "郑州市", "武汉市", "长沙市", "广州市", "南宁市" };
                        for (int j = 0; j < citiesro.Length; j++)
                        {
                            try
                            {
                                ScorePoint scorePoint;
                                // Same overload selection as point 4.2 through the typed null
                                // casts, here aimed at each city's sheet.
                                scorePoint = new ScorePoint((9.11 + 0.01 * j).ToString(), CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, citiesro[j], "C9", CheckPrs.CheckMode.Equal, (List<string>)null, (string)null));
                                scorePoint.setDescription("（9）按照如下要求统计每个城市各月降水量以及在全年中的比重，并为其创建单独报告，报告的标题和结构等完成效果可参考考生文件夹下的图片“城市报告.png”。①每个城市的数据位于一张独立的工作表中，工作表标签名为城市名称，如“北京市”。②如参考图片“城市报告.png”所示，各月份降水量数据位于单元格区域A3:C16中，A列中的月份按照1-12月顺序排列，B列中为对应城市和月份的降水量，C列为该月降水量占该城市全年降水量的比重。③不限制计算方法，可使用中间表格辅助计算，中间表格可保留在最终完成的文档中。");
                                scorePoint.setSolution("见解析。");
                                scorePoint.setTotalScore(0.1);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint.setWrongInfoTemplet("“%1”工作表中数据透视表的“全年占比”列（C列）的单元格未以百分比显示。".Replace("%1", citiesro[j]));
                                result.Add(scorePoint.getResult());
                                totalScore += scorePoint.getUserScore();
                                foreach (var wrong in scorePoint.getWrongInfo())
                                    wrongInfo.Add(wrong);
                            }
                            catch (Exception e)
                            {
                                // As in the first loop, a failure here is logged and the next city
                                // is still checked.
                                wrongInfo.Add("评分点(9.01+0.01*" + 1 + ").ToString()异常(" + e.Message + ")");
                            }
                        }
                        // The third group has eleven sheets and checks cell text over A4:C15 at
                        // 0.1 each, 1.1 in total. Ids run nominally from 9.21 for j = 0 to 9.31
                        // for j = 10.
                        string[] citiesGSQ = new string[] { "海口市", "重庆市", "成都市", "贵阳市", "昆明市", "拉萨市", "西安市", "兰州市", "西宁市", "银川市", "乌鲁木齐市" };
                        for (int j = 0; j < citiesGSQ.Length; j++)
                        {
                            try
                            {
                                ScorePoint scorePoint;
                                // CheckCellText is given a range here, where points 8.4 and 8.5
                                // give it a single cell.
                                scorePoint = new ScorePoint((9.21 + 0.01 * j).ToString(), CheckPrs.CheckCellText(ref user_doc, ref answer_doc, citiesGSQ[j], "A4:C15", CheckPrs.CheckMode.Equal, true));
                                scorePoint.setDescription("（9）按照如下要求统计每个城市各月降水量以及在全年中的比重，并为其创建单独报告，报告的标题和结构等完成效果可参考考生文件夹下的图片“城市报告.png”。①每个城市的数据位于一张独立的工作表中，工作表标签名为城市名称，如“北京市”。②如参考图片“城市报告.png”所示，各月份降水量数据位于单元格区域A3:C16中，A列中的月份按照1-12月顺序排列，B列中为对应城市和月份的降水量，C列为该月降水量占该城市全年降水量的比重。③不限制计算方法，可使用中间表格辅助计算，中间表格可保留在最终完成的文档中。");
                                scorePoint.setSolution("见解析。");
                                scorePoint.setTotalScore(0.1);
                                scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                                scorePoint.setWrongInfoTemplet("“%1”工作表中数据透视表数据设置错误".Replace("%1", citiesGSQ[j]));
                                result.Add(scorePoint.getResult());
                                totalScore += scorePoint.getUserScore();
                                foreach (var wrong in scorePoint.getWrongInfo())
                                    wrongInfo.Add(wrong);
                            }
                            catch (Exception e)
                            {
                                // Failures in this group are also recorded per city without
                                // stopping the loop.
                                wrongInfo.Add("评分点(9.21+0.01*" + 1 + ").ToString()异常(" + e.Message + ")");
                            }
                        }
                        #region Close the doc. Don't Take Care
                        // The answer is closed only after every point, including the city loops,
                        // has run, because the checks above read it by ref. Nulling the field
                        // keeps the closed object from being used later.
                        answer_doc.Close();
                        answer_doc = null;
                    }
                    #endregion
                    #region Close the doc. Don't Take Care
                }
                // This close runs whether or not the answer opened, so the submission is released
                // in both cases.
                user_doc.Close();
                user_doc = null;
                #endregion
            }
            
            // "data" is added only when at least one point produced a result. If the answer failed
            // to open, or every point threw, the key is absent.
            if (result.HasValues)
                results.Add("data", result);
            // Open errors are reported even when both documents opened, since OpenDoc may have
            // yielded messages without failing.
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);
            // Count equals the number of result entries. It drops by one for each point whose
            // check threw, and it is omitted when no entry exists.
            if (result.Count() > 0)
                results.Add("Count", result.Count());
            // Score is always present. It is 0 when grading never ran or when the adjustment after
            // point 10.3 reset it. With the configured weights it can reach at most 30 if each
            // point earns no more than its weight.
            results.Add("Score",totalScore);
            return results;
        }
    }
}
