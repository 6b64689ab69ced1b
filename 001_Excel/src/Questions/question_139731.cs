/*
 * Grades one spreadsheet exercise by reading a submitted workbook and checking it, point by point,
 * against an answer workbook, and for two points against the original material workbook. Check
 * opens the user document first, then the answer document, and runs each scoring point as a
 * CheckPrs comparison wrapped in a ScorePoint that adds weight, description, solution text and a
 * wrong-info template. Every point writes into state shared across the method: its result goes
 * into one JSON object under its number, its score into a running total, and its messages into one
 * list. The answer document is closed before the source document is opened, and the user document
 * is closed last. The collected pieces are then assembled into one JSON object that also always
 * carries the score.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
    /// <summary>
    /// Holds everything for one grading run in instance fields. Nothing resets them at the start of
    /// Check, so totals, messages and keys from an earlier call on the same instance would carry
    /// over. JObject.Add also rejects a key that is already present, so a second Check on the same
    /// instance would fail at the first repeated point number or at "Score". One instance should
    /// serve one Check call.
    /// </summary>
    class question_139731
    {
        /// <summary>
        /// Outer object returned by Check. It is filled only at the end, from result,
        /// openDocErrors, wrongInfo and totalScore, after every document has been closed.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Per-point results keyed by the point's number as a string ("1" to "49"). A point whose
        /// check throws never reaches its Add call, so its key is missing here rather than present
        /// with a zero score.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Error strings returned by Common.OpenDoc for any of the three documents, in the order
        /// the documents are opened: user, answer, source.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages for the candidate, collected from every point in point order. It also takes
        /// exception messages from any point whose check or setup throws, so one list mixes grading
        /// feedback with runtime failures.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of each point's user score. Each weight comes from setTotalScore, and the
        /// weights across all 49 points add up to 30 (for example 6 points at 1, then a mix of 1
        /// and 0.5, plus 24 points at 0.5 on the 分类统计 and 透视分析 sheets).
        /// </summary>
        Double totalScore = 0.0;

        /// <summary>
        /// File names passed to Common.OpenDoc next to each path. The user and answer documents
        /// share the same name, and the source material has its own.
        /// </summary>
        string user_file = "Excel.xlsx";
        string source_file = "Excel素材.xlsx";
        string answer_file = "Excel.xlsx";

        /// <summary>
        /// Each document stays null until Common.OpenDoc assigns it through its ref parameter.
        /// Check uses a null after opening as the signal to skip every point that needs that
        /// document, and sets each field back to null after Close.
        /// </summary>
        SpreadsheetDocument user_doc = null;
        SpreadsheetDocument source_doc = null;
        SpreadsheetDocument answer_doc = null;

        /// <summary>
        /// Returns a fixed string. It reads no state and opens no document, so it can be called
        /// before or after Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Takes the paths of the submitted, original and answer workbooks and returns the
        /// assembled JSON. If the user document cannot be opened, no point runs and the object
        /// holds only OpenDocErrors (when errors came back) and a Score of 0. If only the answer
        /// document fails, just points 12 and 21, which compare against the source, can score, so
        /// the maximum falls from 30 to 2.
        /// </summary>
        public JObject Check(string user_file_path,
                            string source_file_path,
                            string answer_file_path)
        {
            // The user document is opened first because every point reads it. Errors from the
            // opener are gathered rather than thrown, so a missing or unreadable file only adds
            // entries here and leaves user_doc null.
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(error);
            }
            // Everything that follows, including opening the other two documents and closing
            // user_doc, is inside this block. With no user document nothing else is even
            // attempted.
            if(user_doc != null)
            {
                // The answer document is opened only once the user document exists. Its errors go
                // into the same list as the user document's errors, so the caller cannot tell them
                // apart by position.
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                // Points 1 to 49, apart from 12 and 21, compare the user document with this one
                // and run only inside this block. A failure to open the answer file skips all of
                // them but still lets the source points run further down.
                if(answer_doc != null)
                {
                    // Every point sits in its own try block. A check that throws loses only that
                    // point: its key is not added to result, its score counts as 0, and a message
                    // naming the point number and the exception text goes into wrongInfo, while
                    // the following points still run.
                    try
                    {
                        // Compares the number format code of A5:A92 on the 2016年 sheet with the
                        // answer workbook using CheckMode.Equal. ScorePoint receives only the
                        // object CheckPrs returns, and the setters below fill in the text and the
                        // weight.
                        ScorePoint p1 = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "2016年", "A5:A92", CheckPrs.CheckMode.Equal));
                        p1.setDescription("将第A列“交易日期”中的数据转换为“yyyy-mm-dd”形式的日期格式。");
                        p1.setSolution("步骤1：在“2016年”工作表中，选中A列下的所有日期，切换到“数据”选项卡，单击“数据”组中的“分列”按钮。弹出“文本分列向导”对话框，连续两次点击“下一步”，勾选“日期”复选框，单击“完成”。\r\n步骤2：选中A列下的所有日期，单击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，选择“自定义”，在“类型”文本框中输入“yyyy-mm-dd”，点击“确定”。");
                        // Weight of this point, a whole 1. Together with points 2 to 6 it gives 6
                        // of the 30 available.
                        p1.setTotalScore(1);
                        // With this marking mode, one failing property is enough to fail the
                        // point. Most points use it; points 6, 14, 15, 22 and 23 use the other
                        // mode.
                        p1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The template contains a {userValue} placeholder, while later templates
                        // also use {key}. The plain templates for points 2 onward carry no
                        // placeholder, so their message is fixed text.
                        p1.setWrongInfoTemplet("表“2016年”第A列日期格式设置错误，当前为{userValue}");
                        // getResult is read only after every setter has run, so the stored result
                        // reflects the weight, mode and template set just above. The key must be
                        // unique within result because JObject.Add refuses duplicates.
                        result.Add("1", p1.getResult());
                        // getUserScore is added straight to the total with no cap here. Any limit
                        // to the point's weight comes from ScorePoint itself.
                        totalScore += p1.getUserScore();
                        // Copies each message into the shared list so the caller sees messages
                        // from all points together in point order.
                        foreach(string info in p1.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // The message puts the point number into the text "评分点N异常(...)" followed
                        // by the exception message. The point number is the only link from this
                        // entry back to the scoring point.
                        wrongInfo.Add("评分点1异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks the data validation set on F5:F92 of the 2016年 sheet against the
                        // answer. The next point grades the text in the same range, so the two
                        // halves of one task are weighted and reported separately.
                        ScorePoint p2 = new ScorePoint(CheckPrs.CheckSheetDataValidation(ref user_doc, ref answer_doc, "2016年", "F5:F92", CheckPrs.CheckMode.Equal));
                        p2.setDescription("工作簿中已定义了名称为“收支分类”的序列。限制F5:F92单元格区域中只能输入“收支分类”序列中的内容。在该单元格区域的空白单元格中输入“费用”。");
                        p2.setSolution("选中F5:F92数据区域，切换到“数据”选项卡，单击“数据工具”组中的“数据有效性”按钮。弹出“数据有效性”对话框，在“允许”文本框中选择“序列”，在“来源”文本框中输入“=收支分类”，点击“确定”。");
                        p2.setTotalScore(1);
                        p2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p2.setWrongInfoTemplet("表“2016年”收支分类列数据验证设置错误");
                        result.Add("2", p2.getResult());
                        totalScore += p2.getUserScore();
                        foreach(string info in p2.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares the cell text of F5:F92 with the answer. This is the only
                        // CheckCellText call, and it passes an extra true flag after the mode. Its
                        // description repeats point 2's because it grades the typed values of the
                        // same task.
                        ScorePoint p3 = new ScorePoint(CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2016年", "F5:F92", CheckPrs.CheckMode.Equal, true));
                        p3.setDescription("工作簿中已定义了名称为“收支分类”的序列。限制F5:F92单元格区域中只能输入“收支分类”序列中的内容。在该单元格区域的空白单元格中输入“费用”。");
                        p3.setSolution("选中F5:F92数据区域，切换到“开始”选项卡，点击“编辑”组中的“查找和选择”下拉按钮，在下拉列表中选择“替换”。弹出“查找和替换”对话框，切换到“替换”选项卡，在“替换为”文本框中输入“费用”，点击“全部替换”，再次点击“确定”，关闭掉“查找和替换”对话框。");
                        p3.setTotalScore(1);
                        p3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p3.setWrongInfoTemplet("表“2016年”收支分类列数据错误");
                        result.Add("3", p3.getResult());
                        totalScore += p3.getUserScore();
                        foreach(string info in p3.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares the formulas in the balance column D5:D92 with the answer's
                        // formulas using CheckCellFormula. The balance columns on the other year
                        // sheets are graded with CheckCellValue instead (points 11 and 20).
                        ScorePoint p4 = new ScorePoint(CheckPrs.CheckCellFormula(ref user_doc, ref answer_doc, "2016年", "D5:D92", CheckPrs.CheckMode.Equal));
                        p4.setDescription("在D列“账户余额”中通过公式“本行余额=上行余额+本行收入-本行支出”计算每行的余额（除第4行外）");
                        p4.setSolution("选中D5单元格，输入公式“=N(D4)+N(C5)-N(B5)”，将光标放到D5单元格右下角，当光标变为“+”时，双击填充柄向下填充。");
                        p4.setTotalScore(1);
                        p4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p4.setWrongInfoTemplet("表“2016年”帐户余额列公式使用错误");
                        result.Add("4", p4.getResult());
                        totalScore += p4.getUserScore();
                        foreach(string info in p4.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Grades the number format with decimal digits over B5:D92, three columns
                        // in one range. This check takes no CheckMode argument, unlike the checks
                        // around it.
                        ScorePoint p5 = new ScorePoint(CheckPrs.CheckCellNumberWithDecimalDigits(ref user_doc, ref answer_doc, "2016年", "B5:D92"));
                        p5.setDescription("设置收入、支出、账户余额3列数据的数字格式为数值、保留两位小数、使用千位分隔符。");
                        p5.setSolution("选中收入、支出、账户余额3列的数据区域，点击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，选择“数值”，设置小数位数为2，勾选“千位分隔符”复选框，点击“确定”。");
                        p5.setTotalScore(1);
                        p5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5.setWrongInfoTemplet("表“2016年”收入、支出、账户余额3列数字格式设置错误");
                        result.Add("5", p5.getResult());
                        totalScore += p5.getUserScore();
                        foreach(string info in p5.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Uses CheckMode.Has, so the user's table style name is tested for
                        // presence rather than matched to the answer's exact name. The range
                        // passed runs to row 93, the same row whose B and C cells points 7 and 8
                        // read as the total row.
                        ScorePoint p6 = new ScorePoint(CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "2016年", "A3:F93", CheckPrs.CheckMode.Has));
                        p6.setDescription("为数据区域A3:F92套用一个表格格式。");
                        p6.setSolution("选中A3:F92数据区域，切换到“开始”选项卡，点击“样式”组中的“套用表格格式”下拉按钮，在下拉列表中选择任意表格样式。");
                        p6.setTotalScore(1);
                        // This is the first point that uses the marking mode which reports every
                        // failing property instead of stopping at the first one.
                        p6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p6.setWrongInfoTemplet("数据区域A3:F92未套用表格格式");
                        result.Add("6", p6.getResult());
                        totalScore += p6.getUserScore();
                        foreach (string info in p6.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares the value in B93, the total row, with the answer. Points 7 and
                        // 8 are weighted 0.5 each, so the two total cells together are worth as
                        // much as each earlier point.
                        ScorePoint p7 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "2016年", "B93", CheckPrs.CheckMode.Equal));
                        p7.setDescription("在最下方添加“汇总行”，分别计算本年的收入和支出总额，其他列不进行任何计算。");
                        p7.setSolution("选中A3:F92数据区域，切换到“表格工具|设计”选项卡，在“表格样式选项”组中，勾选“汇总行”复选框。并分别计算本年的收入和支出总额，取消对其他列的计算。");
                        p7.setTotalScore(0.5);
                        p7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p7.setWrongInfoTemplet("表“2016年”支出总额计算错误");
                        result.Add("7", p7.getResult());
                        totalScore += p7.getUserScore();
                        foreach(string info in p7.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Same kind of check as point 7, applied to C93. Its template pairs this
                        // cell with the 收入 wording, while point 7's template uses the 支出 wording
                        // for B93.
                        ScorePoint p8 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "2016年", "C93", CheckPrs.CheckMode.Equal));
                        p8.setDescription("在最下方添加“汇总行”，分别计算本年的收入和支出总额，其他列不进行任何计算。");
                        p8.setSolution("选中A3:F92数据区域，切换到“表格工具|设计”选项卡，在“表格样式选项”组中，勾选“汇总行”复选框。并分别计算本年的收入和支出总额，取消对其他列的计算。");
                        p8.setTotalScore(0.5);
                        p8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p8.setWrongInfoTemplet("表“2016年”收入总额计算错误");
                        result.Add("8", p8.getResult());
                        totalScore += p8.getUserScore();
                        foreach(string info in p8.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Moves on to the 2017年 sheet. The date format of A4:A350 is compared with
                        // the answer, with the range starting one row higher than on the 2016年
                        // sheet.
                        ScorePoint p9 = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "2017年", "A4:A350", CheckPrs.CheckMode.Equal));
                        p9.setDescription("分别将A列的交易日期设置为“yyyy-mm-dd”形式的日期格式，并居中显示。");
                        p9.setSolution("在“2017年”工作表中，选中A4:A350数据区域，单击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，选择“自定义”，将“类型”设置为“yyyy-mm-dd”，点击“确定”。保持选中日期状态，点击“对齐方式”组中的“居中”按钮，将日期居中。");
                        p9.setTotalScore(1);
                        p9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p9.setWrongInfoTemplet("表“2017年”A列日期格式设置错误");
                        result.Add("9", p9.getResult());
                        totalScore += p9.getUserScore();
                        foreach(string info in p9.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks the horizontal alignment of the same date range as point 9. Point
                        // 9's description is reused, so the format half weighs 1 and the centring
                        // half 0.5.
                        ScorePoint p10 = new ScorePoint(CheckPrs.CheckCellHorizontalAlignment(ref user_doc, ref answer_doc, "2017年", "A4:A350", CheckPrs.CheckMode.Equal));
                        p10.setDescription("分别将A列的交易日期设置为“yyyy-mm-dd”形式的日期格式，并居中显示。");
                        p10.setSolution("在“2017年”工作表中，选中A4:A350数据区域，单击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，选择“自定义”，将“类型”设置为“yyyy-mm-dd”，点击“确定”。保持选中日期状态，点击“对齐方式”组中的“居中”按钮，将日期居中。");
                        p10.setTotalScore(0.5);
                        p10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p10.setWrongInfoTemplet("表“2017年”A列单元格对齐方式设置错误");
                        result.Add("10", p10.getResult());
                        totalScore += p10.getUserScore();
                        foreach(string info in p10.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares the values in D4:D350 with the answer. D4 is included, so the
                        // carried-over opening balance is graded together with the running
                        // balances below it.
                        ScorePoint p11 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "2017年", "D4:D350", CheckPrs.CheckMode.Equal));
                        p11.setDescription("将上年度的余额填入D4单元格中，然后分别计算每行的账户余额填入D列。适当设置收入、支出、账户余额3列数据的数字格式。");
                        p11.setSolution("在“2017年”工作表中，选中D4单元格，输入公式“='2016年'!D92”，再选中D5单元格，输入公式“=N(D4)+N(C5)-N(B5)”，将光标放到D5单元格右下角，当光标变为“+”时，双击填充柄向下填充。");
                        p11.setTotalScore(1);
                        p11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p11.setWrongInfoTemplet("表“2017年”帐户余额列数据计算错误");
                        result.Add("11", p11.getResult());
                        totalScore += p11.getUserScore();
                        foreach(string info in p11.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点11异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Only point 13 calls this overload, and it reads only the user document.
                        // It compares the table styles of the 2017年 range A3:F351 and the 2018年
                        // range A3:F220 with CheckMode.NotEqual, so the point passes when the two
                        // sheets use different styles. Point 12 is skipped in the numbering here
                        // because it needs the source document and runs later.
                        ScorePoint p13 = new ScorePoint(CheckPrs.CheckTableStyleName(ref user_doc, "2017年", "2018年", "A3:F351", "A3:F220", CheckPrs.CheckMode.NotEqual));
                        p13.setDescription("分别为数据区域套用不同的表格格式。");
                        p13.setSolution("选中“2017年”工作表中的数据区域，在“开始”选项卡下，点击“样式”组中的“套用表格格式”下拉按钮，在下拉列表中为表格选择一种表格样式。用同样的方法，为“2018年”工作表套用不同的表格格式。");
                        p13.setTotalScore(0.5);
                        p13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p13.setWrongInfoTemplet("两张工作表需套用不同的表格格式");
                        result.Add("13", p13.getResult());
                        totalScore += p13.getUserScore();
                        foreach (string info in p13.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点13异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Reads B351, the total row just below the 2017年 data that ends at row
                        // 350. Points 14 and 15 use the report-all marking mode at 0.5 each.
                        ScorePoint p14 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "2017年", "B351", CheckPrs.CheckMode.Equal));
                        p14.setDescription("分别在数据区域最下方添加“汇总行”，计算出收入及支出列的合计值。");
                        p14.setSolution("选中“2017年”工作表中的数据区域，切换到“表格工具|设计”选项卡，在“表格样式选项”组中，勾选“汇总行”复选框，并分别计算出收入及支出列的合计值，取消多余合计值的计算。");
                        p14.setTotalScore(0.5);
                        p14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p14.setWrongInfoTemplet("表“2017年”支出列合计值计算错误");
                        result.Add("14", p14.getResult());
                        totalScore += p14.getUserScore();
                        foreach(string info in p14.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点14异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Same check as point 14 for C351. As in 2016年, B carries the 支出 wording
                        // and C the 收入 wording in the templates.
                        ScorePoint p15 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "2017年", "C351", CheckPrs.CheckMode.Equal));
                        p15.setDescription("分别在数据区域最下方添加“汇总行”，计算出收入及支出列的合计值。");
                        p15.setSolution("选中“2017年”工作表中的数据区域，切换到“表格工具|设计”选项卡，在“表格样式选项”组中，勾选“汇总行”复选框，并分别计算出收入及支出列的合计值，取消多余合计值的计算。");
                        p15.setTotalScore(0.5);
                        p15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p15.setWrongInfoTemplet("表“2017年”收入列合计值计算错误");
                        result.Add("15", p15.getResult());
                        totalScore += p15.getUserScore();
                        foreach(string info in p15.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点15异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares hidden columns on the 2017年 sheet with the answer. No range is
                        // passed, so what counts is decided inside CheckHiddenColumns.
                        ScorePoint p16 = new ScorePoint(CheckPrs.CheckHiddenColumns(ref user_doc, ref answer_doc, "2017年", CheckPrs.CheckMode.Equal));
                        p16.setDescription("分别将数据区域以外的行列隐藏。");
                        p16.setSolution("在“2017年”工作表中，选中G列，按Ctrl+→组合键，单击鼠标右键，在下拉列表中选择“隐藏”。选中第352行，按Ctrl+↓组合键，单击鼠标右键，在下拉列表中选择“隐藏”。用同样的方法，对“2018年”工作表进行相应的设置。");
                        p16.setTotalScore(0.5);
                        p16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p16.setWrongInfoTemplet("表“2017年”未将数据区域以外的行列隐藏");
                        result.Add("16", p16.getResult());
                        totalScore += p16.getUserScore();
                        foreach(string info in p16.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点16异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares the frozen-pane settings of the 2017年 sheet with the answer,
                        // worth 1. The 2018年 version (point 25) is worth 0.5.
                        ScorePoint p17 = new ScorePoint(CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "2017年", CheckPrs.CheckMode.Equal));
                        p17.setDescription("分别将B4单元格上方及左侧行列锁定，令其总是可见。");
                        p17.setSolution("在“2017年”工作表中，选中B4单元格，切换到“视图”选项卡，点击“窗口”组中的“冻结窗口”下拉按钮，在下拉列表中选择“冻结拆分窗格”。用同样的方法，对“2018年”工作表进行相应的设置。");
                        p17.setTotalScore(1);
                        p17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p17.setWrongInfoTemplet("表“2017年”冻结窗格设置错误");
                        result.Add("17", p17.getResult());
                        totalScore += p17.getUserScore();
                        foreach(string info in p17.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点17异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Begins the 2018年 block, which repeats the 2017年 checks over rows 4 to
                        // 219. From here on most solution strings are set to an empty string, so
                        // these points carry a description but no solution text.
                        ScorePoint p18 = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "2018年", "A4:A219", CheckPrs.CheckMode.Equal));
                        p18.setDescription("分别将A列的交易日期设置为“yyyy-mm-dd”形式的日期格式，并居中显示。");
                        p18.setSolution("");
                        p18.setTotalScore(0.5);
                        p18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p18.setWrongInfoTemplet("表“2018年”A列日期格式设置错误");
                        result.Add("18", p18.getResult());
                        totalScore += p18.getUserScore();
                        foreach(string info in p18.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点18异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Alignment of the same date range as point 18, weighted 0.5 like its
                        // 2017年 counterpart.
                        ScorePoint p19 = new ScorePoint(CheckPrs.CheckCellHorizontalAlignment(ref user_doc, ref answer_doc, "2018年", "A4:A219", CheckPrs.CheckMode.Equal));
                        p19.setDescription("分别将A列的交易日期设置为“yyyy-mm-dd”形式的日期格式，并居中显示。");
                        p19.setSolution("");
                        p19.setTotalScore(0.5);
                        p19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p19.setWrongInfoTemplet("表“2018年”A列单元格对齐方式设置错误");
                        result.Add("19", p19.getResult());
                        totalScore += p19.getUserScore();
                        foreach(string info in p19.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点19异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Values of the balance column D4:D219 on the 2018年 sheet, worth 0.5 where
                        // the 2017年 equivalent is worth 1.
                        ScorePoint p20 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "2018年", "D4:D219", CheckPrs.CheckMode.Equal));
                        p20.setDescription("将上年度的余额填入D4单元格中，然后分别计算每行的账户余额填入D列。适当设置收入、支出、账户余额3列数据的数字格式。");
                        p20.setSolution("");
                        p20.setTotalScore(0.5);
                        p20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p20.setWrongInfoTemplet("表“2018年”帐户余额列数据计算错误");
                        result.Add("20", p20.getResult());
                        totalScore += p20.getUserScore();
                        foreach(string info in p20.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点20异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Number 21 is skipped because that point needs the source document. Point
                        // 22 reads B220, the row right after the 2018年 data ending at 219, and
                        // uses the report-all marking mode.
                        ScorePoint p22 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "2018年", "B220", CheckPrs.CheckMode.Equal));
                        p22.setDescription("分别在数据区域最下方添加“汇总行”，计算出收入及支出列的合计值。");
                        p22.setSolution("");
                        p22.setTotalScore(0.5);
                        p22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p22.setWrongInfoTemplet("表“2018年”支出列合计值计算错误");
                        result.Add("22", p22.getResult());
                        totalScore += p22.getUserScore();
                        foreach(string info in p22.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点22异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Total-row check for C220, paired with point 22 and also weighted 0.5
                        // with the report-all mode.
                        ScorePoint p23 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "2018年", "C220", CheckPrs.CheckMode.Equal));
                        p23.setDescription("分别在数据区域最下方添加“汇总行”，计算出收入及支出列的合计值。");
                        p23.setSolution("");
                        p23.setTotalScore(0.5);
                        p23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        p23.setWrongInfoTemplet("表“2018年”收入列合计值计算错误");
                        result.Add("23", p23.getResult());
                        totalScore += p23.getUserScore();
                        foreach(string info in p23.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点23异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Hidden rows and columns on the 2018年 sheet compared with the answer,
                        // with no range argument, as in point 16.
                        ScorePoint p24 = new ScorePoint(CheckPrs.CheckHiddenColumns(ref user_doc, ref answer_doc, "2018年", CheckPrs.CheckMode.Equal));
                        p24.setDescription("分别将数据区域以外的行列隐藏。");
                        p24.setSolution("");
                        p24.setTotalScore(0.5);
                        p24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p24.setWrongInfoTemplet("表“2018年”未将数据区域以外的行列隐藏");
                        result.Add("24", p24.getResult());
                        totalScore += p24.getUserScore();
                        foreach(string info in p24.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点24异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Frozen panes on the 2018年 sheet compared with the answer. The
                        // frozen-pane solution text sits only on point 17 and covers both sheets.
                        ScorePoint p25 = new ScorePoint(CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "2018年", CheckPrs.CheckMode.Equal));
                        p25.setDescription("分别将B4单元格上方及左侧行列锁定，令其总是可见。");
                        p25.setSolution("");
                        p25.setTotalScore(0.5);
                        p25.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p25.setWrongInfoTemplet("表“2018年”冻结窗格设置错误");
                        result.Add("25", p25.getResult());
                        totalScore += p25.getUserScore();
                        foreach(string info in p25.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点25异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares the sheet view properties of 分类统计 with the answer. The
                        // description says this point is about gridlines, but the check receives
                        // only the sheet name and a mode.
                        ScorePoint p26 = new ScorePoint(CheckPrs.CheckSheetViewProperties(ref user_doc, ref answer_doc, "分类统计", CheckPrs.CheckMode.Equal));
                        p26.setDescription("不显示工作表“分类统计”的网格线。");
                        p26.setSolution("在“分类统计”工作表中，切换到“视图”选项卡， 在“显示”组中，取消“网格线”的勾选。");
                        p26.setTotalScore(0.5);
                        p26.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p26.setWrongInfoTemplet("工作表“分类统计”不应显示网格线");
                        result.Add("26", p26.getResult());
                        totalScore += p26.getUserScore();
                        foreach(string info in p26.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点26异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint p27 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "分类统计", "C5:F5", CheckPrs.CheckMode.Equal));
                        p27.setDescription("按照“收支分类”列中的分类，统计各年的员工费用、产品销售收入及采购成本。");
                        p27.setSolution("");
                        p27.setTotalScore(0.5);
                        p27.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p27.setWrongInfoTemplet("表“分类统计”2016年员工费用计算错误");
                        result.Add("27", p27.getResult());
                        totalScore += p27.getUserScore();
                        foreach(string info in p27.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点27异常(" + e.Message + ")");
                    }
                    try
                    {
                        // H5:I5 skips column G, which point 33 grades on its own as the subtotal.
                        ScorePoint p28 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "分类统计", "H5:I5", CheckPrs.CheckMode.Equal));
                        p28.setDescription("按照“收支分类”列中的分类，统计各年的员工费用、产品销售收入及采购成本。");
                        p28.setSolution("");
                        p28.setTotalScore(0.5);
                        p28.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p28.setWrongInfoTemplet("表“分类统计”2016年产品销售收入及采购成本计算错误");
                        result.Add("28", p28.getResult());
                        totalScore += p28.getUserScore();
                        foreach(string info in p28.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点28异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Row 6 C:F range. Its template names the second year, matching the
                        // row-by-year layout that points 27 and 31 follow for rows 5 and 7.
                        ScorePoint p29 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "分类统计", "C6:F6", CheckPrs.CheckMode.Equal));
                        p29.setDescription("按照“收支分类”列中的分类，统计各年的员工费用、产品销售收入及采购成本。");
                        p29.setSolution("");
                        p29.setTotalScore(0.5);
                        p29.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p29.setWrongInfoTemplet("表“分类统计”2017年员工费用计算错误");
                        result.Add("29", p29.getResult());
                        totalScore += p29.getUserScore();
                        foreach(string info in p29.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点29异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint p30 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "分类统计", "H6:I6", CheckPrs.CheckMode.Equal));
                        p30.setDescription("按照“收支分类”列中的分类，统计各年的员工费用、产品销售收入及采购成本。");
                        p30.setSolution("");
                        p30.setTotalScore(0.5);
                        p30.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p30.setWrongInfoTemplet("表“分类统计”2017年产品销售收入及采购成本计算错误");
                        result.Add("30", p30.getResult());
                        totalScore += p30.getUserScore();
                        foreach(string info in p30.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点30异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Row 7 C:F range, the last year's row in the same layout.
                        ScorePoint p31 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "分类统计", "C7:F7", CheckPrs.CheckMode.Equal));
                        p31.setDescription("按照“收支分类”列中的分类，统计各年的员工费用、产品销售收入及采购成本。");
                        p31.setSolution("");
                        p31.setTotalScore(0.5);
                        p31.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p31.setWrongInfoTemplet("表“分类统计”2018年员工费用计算错误");
                        result.Add("31", p31.getResult());
                        totalScore += p31.getUserScore();
                        foreach(string info in p31.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点31异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint p32 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "分类统计", "H7:I7", CheckPrs.CheckMode.Equal));
                        p32.setDescription("按照“收支分类”列中的分类，统计各年的员工费用、产品销售收入及采购成本。");
                        p32.setSolution("");
                        p32.setTotalScore(0.5);
                        p32.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p32.setWrongInfoTemplet("表“分类统计”2018年产品销售收入及采购成本计算错误");
                        result.Add("32", p32.getResult());
                        totalScore += p32.getUserScore();
                        foreach(string info in p32.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点32异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Points 33 to 35 each read one cell in column G for rows 5, 6 and 7 and
                        // compare its value with the answer's.
                        ScorePoint p33 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "分类统计", "G5", CheckPrs.CheckMode.Equal));
                        p33.setDescription("计算各年员工费用总和并填入“小计”列。");
                        p33.setSolution("");
                        p33.setTotalScore(0.5);
                        p33.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p33.setWrongInfoTemplet("表“分类统计”2016年员工费用总和计算错误。");
                        result.Add("33", p33.getResult());
                        totalScore += p33.getUserScore();
                        foreach(string info in p33.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点33异常(" + e.Message + ")");
                    }
                    try
                    {
                        // G6, the subtotal for the second year's row.
                        ScorePoint p34 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "分类统计", "G6", CheckPrs.CheckMode.Equal));
                        p34.setDescription("计算各年员工费用总和并填入“小计”列。");
                        p34.setSolution("");
                        p34.setTotalScore(0.5);
                        p34.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p34.setWrongInfoTemplet("表“分类统计”2017年员工费用总和计算错误。");
                        result.Add("34", p34.getResult());
                        totalScore += p34.getUserScore();
                        foreach(string info in p34.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点34异常(" + e.Message + ")");
                    }
                    try
                    {
                        // G7, the subtotal for the last year's row.
                        ScorePoint p35 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "分类统计", "G7", CheckPrs.CheckMode.Equal));
                        p35.setDescription("计算各年员工费用总和并填入“小计”列。");
                        p35.setSolution("");
                        p35.setTotalScore(0.5);
                        p35.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p35.setWrongInfoTemplet("表“分类统计”2018年员工费用总和计算错误。");
                        result.Add("35", p35.getResult());
                        totalScore += p35.getUserScore();
                        foreach(string info in p35.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点35异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Points 36 to 38 read column J for rows 5 to 7, one cell each. Only the
                        // value is compared, so the formula used to reach it is not graded here.
                        ScorePoint p36 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "分类统计", "J5", CheckPrs.CheckMode.Equal));
                        p36.setDescription("按照公式“毛利润=销售收入-采购成本”计算各年的毛利润填入J列中。");
                        p36.setSolution("");
                        p36.setTotalScore(0.5);
                        p36.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p36.setWrongInfoTemplet("表“分类统计”2016年毛利润计算错误。");
                        result.Add("36", p36.getResult());
                        totalScore += p36.getUserScore();
                        foreach(string info in p36.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点36异常(" + e.Message + ")");
                    }
                    try
                    {
                        // J6 value compared with the answer.
                        ScorePoint p37 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "分类统计", "J6", CheckPrs.CheckMode.Equal));
                        p37.setDescription("按照公式“毛利润=销售收入-采购成本”计算各年的毛利润填入J列中。");
                        p37.setSolution("");
                        p37.setTotalScore(0.5);
                        p37.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p37.setWrongInfoTemplet("表“分类统计”2017年毛利润计算错误。");
                        result.Add("37", p37.getResult());
                        totalScore += p37.getUserScore();
                        foreach(string info in p37.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点37异常(" + e.Message + ")");
                    }
                    try
                    {
                        // J7 value, the last of the value checks on 分类统计.
                        ScorePoint p38 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "分类统计", "J7", CheckPrs.CheckMode.Equal));
                        p38.setDescription("按照公式“毛利润=销售收入-采购成本”计算各年的毛利润填入J列中。");
                        p38.setSolution("");
                        p38.setTotalScore(0.5);
                        p38.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p38.setWrongInfoTemplet("表“分类统计”2018年毛利润计算错误。");
                        result.Add("38", p38.getResult());
                        totalScore += p38.getUserScore();
                        foreach(string info in p38.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点38异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares sparkline properties at C9 only, although the solution text
                        // fills the sparklines through to J9. Only the cell passed here is graded.
                        ScorePoint p39 = new ScorePoint(CheckPrs.CheckSparklineProperties(ref user_doc, ref answer_doc, "分类统计", "C9", CheckPrs.CheckMode.Equal));
                        p39.setDescription("在“迷你图”数据行中插入线条颜色为红色、标记为绿色的折线图，用以比较2016、2017、2018三年的收支数据。");
                        p39.setSolution("选中C9单元格，切换到“插入”选项卡，在“迷你图”组中，单击“折线图”按钮。弹出“创建迷你图”对话框，选择数据范围为C5:C7，点击“确定”，向右拖拽填充到J9单元格。切换到“迷你图工具|设计”选项卡，在“样式”组中，将线条颜色修改为红色，标记为绿色。");
                        p39.setTotalScore(0.5);
                        p39.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p39.setWrongInfoTemplet("表“分类统计”“迷你图”属性设置错误");
                        result.Add("39", p39.getResult());
                        totalScore += p39.getUserScore();
                        foreach(string info in p39.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点39异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks only that the 透视分析 sheet exists in the user document compared
                        // with the answer, with no CheckMode argument. Points 41 to 49 read the
                        // same sheet, and their templates all start by mentioning that the sheet
                        // may be missing.
                        ScorePoint p40 = new ScorePoint(CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "透视分析"));
                        p40.setDescription("以2016年、2017年、2018年3张工作表为数据源，参照文档“透视图示例.jpg”所示、自新工作表“透视分析”的A3单元格开始生成数据透视表，");
                        p40.setSolution("见解析1");
                        p40.setTotalScore(0.5);
                        p40.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p40.setWrongInfoTemplet("未找到“透视分析”工作表");
                        result.Add("40", p40.getResult());
                        totalScore += p40.getUserScore();
                        foreach(string info in p40.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点40异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Compares cell content in A1:D4 of the pivot sheet. The template uses
                        // {key} and {userValue}, so the message can name the cell and the value
                        // that differed.
                        ScorePoint p41 = new ScorePoint(CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "透视分析", "A1:D4", CheckPrs.CheckMode.Equal));
                        p41.setDescription("行、列标题应与示例相同，不显示展开/折叠按钮，筛选项要包含3个年度。");
                        p41.setSolution("见解析2");
                        p41.setTotalScore(0.5);
                        p41.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p41.setWrongInfoTemplet("未找到“透视分析”工作表或该表中行列标签与示例图不一致，当前{key}单元格的数据为{userValue}");
                        result.Add("41", p41.getResult());
                        totalScore += p41.getUserScore();
                        foreach (string info in p41.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点41异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Content of A5:B19, the body rows below the area graded by point 41.
                        ScorePoint p42 = new ScorePoint(CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "透视分析", "A5:B19", CheckPrs.CheckMode.Equal));
                        p42.setDescription("行、列标题应与示例相同，不显示展开/折叠按钮，筛选项要包含3个年度。");
                        p42.setSolution("见解析3");
                        p42.setTotalScore(0.5);
                        p42.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p42.setWrongInfoTemplet("未找到“透视分析”工作表或该表中A,B列数据与示例图不一致，当前{key}单元格的数据为{userValue}");
                        result.Add("42", p42.getResult());
                        totalScore += p42.getUserScore();
                        foreach (string info in p42.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点42异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Points 43 and 44 read the same range C5:D19. This one compares number
                        // format codes, and the next one compares values, so a correct value with
                        // the wrong format loses only this half point.
                        ScorePoint p43 = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "透视分析", "C5:D19", CheckPrs.CheckMode.Equal));
                        p43.setDescription("设置收入和支出的数字格式为保留二位小数、使用千位分隔符的数值，适当改变透视表样式。");
                        p43.setSolution("见解析4");
                        p43.setTotalScore(0.5);
                        p43.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p43.setWrongInfoTemplet("未找到“透视分析”工作表或该表中B列数据与示例图不一致，当前{key}单元格的数据格式为{userValue}");
                        result.Add("43", p43.getResult());
                        totalScore += p43.getUserScore();
                        foreach (string info in p43.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点43异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Values in C5:D19 compared with the answer, the other half of the pair
                        // started at point 43.
                        ScorePoint p44 = new ScorePoint(CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "透视分析", "C5:D19", CheckPrs.CheckMode.Equal));
                        p44.setDescription("设置收入和支出的数字格式为保留二位小数、使用千位分隔符的数值，适当改变透视表样式。");
                        p44.setSolution("见解析5");
                        p44.setTotalScore(0.5);
                        p44.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p44.setWrongInfoTemplet("未找到“透视分析”工作表或该表中B列数据与示例图不一致，当前{key}单元格的数据为{userValue}");
                        result.Add("44", p44.getResult());
                        totalScore += p44.getUserScore();
                        foreach (string info in p44.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点44异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks the style of pivot table index 1 on the sheet with CheckMode.Has.
                        // The three trailing boolean flags are passed as true, false, false.
                        ScorePoint p45 = new ScorePoint(CheckPrs.CheckPivotTableStyle(ref user_doc, ref answer_doc, "透视分析", 1, CheckPrs.CheckMode.Has,true,false,false));
                        p45.setDescription("设置收入和支出的数字格式为保留二位小数、使用千位分隔符的数值，适当改变透视表样式。");
                        p45.setSolution("见解析6");
                        p45.setTotalScore(0.5);
                        p45.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p45.setWrongInfoTemplet("未找到“透视分析”工作表或该表未改变透视表样式");
                        result.Add("45", p45.getResult());
                        totalScore += p45.getUserScore();
                        foreach (string info in p45.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点45异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Points 46 to 49 grade the pivot chart. Three of them, including this
                        // legend-position check, pass chart index 1, while point 48 passes no
                        // index.
                        ScorePoint p46 = new ScorePoint(CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc, "透视分析", 1, CheckPrs.CheckMode.Equal));
                        p46.setDescription("生成数据透视图，图例位于右上角，要求图表类型、图表样式与示例相同，图表中不显示字段按钮。");
                        p46.setSolution("见解析7");
                        p46.setTotalScore(0.5);
                        p46.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p46.setWrongInfoTemplet("未找到“透视分析”工作表或该表透视图图例位置未位于右上");
                        result.Add("46", p46.getResult());
                        totalScore += p46.getUserScore();
                        foreach(string info in p46.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点46异常("+e.Message+")");
                    }
                    try
                    {
                        // Chart type of chart index 1 compared with the answer.
                        ScorePoint p47 = new ScorePoint(CheckPrs.CheckChartType(ref user_doc, ref answer_doc, "透视分析", 1, CheckPrs.CheckMode.Equal));
                        p47.setDescription("生成数据透视图，图例位于右上角，要求图表类型、图表样式与示例相同，图表中不显示字段按钮。");
                        p47.setSolution("见解析8");
                        p47.setTotalScore(0.5);
                        p47.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p47.setWrongInfoTemplet("未找到“透视分析”工作表或该表透视图的类型与示例图不一致");
                        result.Add("47", p47.getResult());
                        totalScore += p47.getUserScore();
                        foreach(string info in p47.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点47异常("+e.Message+")");
                    }
                    try
                    {
                        // Compares the chart style with the answer. Unlike its neighbours, this
                        // call takes no chart index and ends with a false flag.
                        ScorePoint p48 = new ScorePoint(CheckPrs.CheckChartStyle(ref user_doc, ref answer_doc, "透视分析", CheckPrs.CheckMode.Equal, false));
                        p48.setDescription("生成数据透视图，图例位于右上角，要求图表类型、图表样式与示例相同，图表中不显示字段按钮。");
                        p48.setSolution("见解析9");
                        p48.setTotalScore(0.5);
                        p48.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p48.setWrongInfoTemplet("未找到“透视分析”工作表或该表透视图的样式与示例图不一致");
                        result.Add("48", p48.getResult());
                        totalScore += p48.getUserScore();
                        foreach(string info in p48.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点48异常("+e.Message+")");
                    }
                    try
                    {
                        // Compares a chart-space extension of chart index 1 with the answer. The
                        // description ties this point to hiding the field buttons on the chart.
                        ScorePoint p49 = new ScorePoint(CheckPrs.CheckChartSpaceExtension(ref user_doc, ref answer_doc, "透视分析", 1, CheckPrs.CheckMode.Equal));
                        p49.setDescription("生成数据透视图，图例位于右上角，要求图表类型、图表样式与示例相同，图表中不显示字段按钮。");
                        p49.setSolution("见解析10");
                        p49.setTotalScore(0.5);
                        p49.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p49.setWrongInfoTemplet("未找到“透视分析”工作表或该表透视图未设置“不显示字段按钮”");
                        result.Add("49", p49.getResult());
                        totalScore += p49.getUserScore();
                        foreach(string info in p49.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch(Exception e)
                    {
                        wrongInfo.Add("评分点49异常("+e.Message+")");
                    }

                    // The answer document is closed before the source document is opened, so at
                    // most two workbooks are open at once. Setting the field to null keeps the
                    // null checks meaningful and leaves no closed document referenced.
                    answer_doc.Close();
                    answer_doc = null;
                }

                // The source document is opened whether or not the answer document opened, because
                // points 12 and 21 depend only on the user and source documents.
                foreach(string error in Common.OpenDoc(source_file_path, source_file, ref source_doc))
                {
                    openDocErrors.Add(error);
                }
                // Skipping this block when the source cannot be opened leaves keys 12 and 21 out
                // of result and costs up to 2 of the 30 points.
                if (source_doc != null)
                {
                    try
                    {
                        // Compares the number format codes of B4:D350 on the 2017年 sheet with the
                        // original material using CheckMode.NotEqual. The point passes when the
                        // user changed the format from the starting file, whatever format was
                        // chosen. Because this point runs after point 49, key "12" appears after
                        // "49" in the output.
                        ScorePoint p12 = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref source_doc, "2017年", "B4:D350", CheckPrs.CheckMode.NotEqual));
                        p12.setDescription("适当设置收入，支出，账户余额3列数据的数字格式");
                        p12.setSolution("");
                        p12.setTotalScore(1);
                        p12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // This template uses both {key} and {userValue}, so the message can name
                        // the cell that still matches the material and its current format.
                        p12.setWrongInfoTemplet("题目要求适当设置表“2017年”的收入，支出，账户余额3列数据的数字格式，当前{key}单元格的格式为{userValue},不能为默认值");
                        result.Add("12", p12.getResult());
                        totalScore += p12.getUserScore();
                        foreach (string info in p12.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点12异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Same test as point 12 for B4:D219 on the 2018年 sheet, also worth 1, and
                        // added to result after point 12.
                        ScorePoint p21 = new ScorePoint(CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref source_doc, "2018年", "B4:D219", CheckPrs.CheckMode.NotEqual));
                        p21.setDescription("适当设置收入，支出，账户余额3列数据的数字格式");
                        p21.setSolution("");
                        p21.setTotalScore(1);
                        p21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p21.setWrongInfoTemplet("题目要求适当设置表“2018年”的收入，支出，账户余额3列数据的数字格式，当前{key}单元格的格式为{userValue},不能为默认值");
                        result.Add("21", p21.getResult());
                        totalScore += p21.getUserScore();
                        foreach (string info in p21.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点21异常(" + e.Message + ")");
                    }
                    // The source document is closed inside its own block, so a failed open never
                    // leads to Close being called on null.
                    source_doc.Close();
                    source_doc = null;
                }
                // The user document is closed last because every point, including the source
                // comparisons, reads it. This line is reached whenever user_doc opened, since each
                // point catches its own exceptions.
                user_doc.Close();
                user_doc = null;
            }
            
            // The data key is added only when at least one point produced a result. If the answer
            // and source both failed to open, or every point threw, the output has no data key at
            // all.
            if(result.HasValues)
            {
                results.Add("data", result);
            }
            // Count() here is the LINQ extension over the array's tokens. The key is added only
            // when some document reported an error.
            if(openDocErrors.Count()>0)
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            // Added only when at least one point produced a message or threw, so a fully correct
            // submission with no exceptions returns no WrongInfo key.
            if (wrongInfo.Count() > 0)
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Score is always present, even as 0.0 when the user document never opened. For
            // example, full marks on every point give 30, while a missing answer file caps the
            // total at 2 (points 12 and 21 at 1 each).
            results.Add("Score", totalScore);

            // The returned object is the same instance stored in the results field.
            return results;
        }

    }
}
