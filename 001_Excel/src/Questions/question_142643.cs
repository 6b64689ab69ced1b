/*
 * Grades one spreadsheet exercise by comparing a submitted workbook with a reference workbook and
 * building a JSON report. Check opens the user file first and the reference file only if that
 * worked, then runs twelve score points in a fixed order. Each score point gets a result from a
 * CheckPrs helper, wraps it in a ScorePoint, adds the ScorePoint's result and its wrong-answer
 * messages to shared instance collections, and adds its earned score to totalScore. The reference
 * document is closed before the user document. The collected arrays and the score are then packed
 * into one JObject that Check returns.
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
    /// Holds per-run state in instance fields, so one instance serves one call to Check: the report
    /// collections and totalScore are created with the object and are never reset.
    /// </summary>
    class question_142643
    {
        #region Globals

        // Marking globals
        #region RELEASE
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";
        #endregion

        /// <summary>
        /// Running sum of each ScorePoint's getUserScore(). The setTotalScore values passed below
        /// add up to 1+1+1+2+4+2+4+3+3+3+3+3 = 30.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// Filled by Common.OpenDoc through its ref parameter. It stays null when opening fails,
        /// and Check closes it and sets it back to null after grading.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument user_doc;
        private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument source_doc;
        /// <summary>
        /// Opened only after user_doc is non-null, and closed and nulled inside that branch, before
        /// user_doc is closed.
        /// </summary>
        private DocumentFormat.OpenXml.Packaging.SpreadsheetDocument answer_doc;

        #endregion

        #region Availability

        /// <summary>
        /// Reports that this question can be graded; the value is a fixed string that does not
        /// depend on any state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        #endregion

        #region Check

        /// <summary>
        /// Grades the user workbook against the answer workbook. No code here opens the source
        /// workbook, although its path is accepted. Errors from OpenDoc, wrong-answer messages and
        /// per-point results collect in the instance fields declared at the end of the class. An
        /// exception thrown by a single point is caught and turned into a message, so the remaining
        /// points still run. Because results is a JObject and the keys "Score" and "Style" are
        /// always added, a second call on the same instance would try to add those keys again. Use
        /// a new instance for each grading.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            #region Open documents

            // OpenDoc yields error strings rather than throwing. They are copied into
            // openDocErrors, and later checks depend only on whether user_doc came back non-null.
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(error);
            }

            // When the user workbook cannot be opened, nothing is graded. The report then carries
            // only OpenDocErrors, Score 0 and Style.
            if (user_doc != null)
            {
                    foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    {
                        openDocErrors.Add(error);
                    }

                    // Every score point needs both documents, so all twelve sit inside this
                    // branch. If the answer file fails to open, the user document is still closed
                    // below.
                    if (answer_doc != null)
                    {
                        #region 1.1 “订单明细表”工作表的A2:H636区域应套用任意一种表格格式
                        // Each score point follows the same pattern: build the check, set its
                        // description, solution text, maximum score, message template and marking
                        // mode, then add getResult() to result, getUserScore() to totalScore and
                        // each getWrongInfo() line to wrongInfo.
                        try
                        {
                            // Uses CheckMode.Has, so the user range only needs some table style
                            // and does not have to match the reference's style name.
                            ScorePoint sp1_1 = new ScorePoint("1.1", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "订单明细表", "A2:H636",CheckPrs.CheckMode.Has));
                            sp1_1.setDescription("“订单明细表”工作表的A2:H636区域应套用任意一种表格格式");
                            sp1_1.setSolution("步骤2：在“订单明细表”工作表中选中A2：H636区域，单击“开始”选项卡-“样式”组中的“套用表格格式”按钮，在弹出的下拉列表中选择一种表样式即可。 步骤3：按住Ctrl键，同时选中“单价”列和“小计”列，单击鼠标右键，在弹出的下拉列表中选择“设置单元格格式”命令。然后在“设置单元格格式”对话框中选择“数字”选项卡下的“分类”组中的“会计专用”命令，单击“货币符号（国家/地区）”下拉列表选择“CNY”。单击“确定”按钮。");
                            sp1_1.setTotalScore(1);
                            sp1_1.setWrongInfoTemplet("当前“订单明细表”工作表A2:H636区域未套用一种表格格式");
                            // Points 1.1 and 5.1 through 8.1 use the mode that reports every
                            // failing property. The other points use the mode that reports only
                            // the first one.
                            sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            // getResult() is called before getUserScore() and getWrongInfo(), the
                            // same order in every point. Anything ScorePoint computes while
                            // producing the result is therefore in place before the score and
                            // messages are read.
                            result.Add(sp1_1.getResult());
                            totalScore += sp1_1.getUserScore();
                            foreach (string wrong in sp1_1.getWrongInfo())
                            {
                                wrongInfo.Add(wrong);
                            }
                        }
                        catch (Exception ex)
                        {
                            // The message is prefixed with the point id, so a failure shows up
                            // under its number in WrongInfo and the point adds nothing to result
                            // or totalScore.
                            wrongInfo.Add("评分点1.1异常(" + ex.Message + ")");
                        }

                        #endregion

                        #region 1.2 “订单明细表”工作表的F3:F636区域应设置为“会计专用”（人民币）数字格式
                        try
                        {
                            // CheckPrs.CheckCustomProperties receives both documents and a lambda
                            // that fills a JObject of properties from one document. With
                            // CheckMode.Equal the user's properties are compared with the
                            // reference's.
                            ScorePoint sp1_2 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    // Reads the number-format code of each cell in the listed
                                    // range on the order sheet. The result is enumerated as
                                    // key/value pairs keyed by cell.
                                    foreach (KeyValuePair<string, JToken> pair in GetPrs.GetCellsNumberingFormatCode(ref doc, "订单明细表", new string[] { "F3:F30" }))
                                    {
                                        // A cell counts as accounting-formatted when its format
                                        // code contains either substring. For example, `_ "¥"*
                                        // #,##0.00_ ` matches the second substring and `_ *
                                        // #,##0.00_ ` matches the first, so each is recorded as
                                        // true. A code such as `0.00` matches neither, and the
                                        // cell gets no key at all. A mismatch therefore shows up
                                        // as a missing key, not as a false value.
                                        if (pair.Value.ToString().Contains("_ * #,") || pair.Value.ToString().Contains("_ \"¥\"* #,"))
                                            values.Add(pair.Key, true);
                                    }
                                }, CheckPrs.CheckMode.Equal));
                            sp1_2.setDescription("“订单明细表”工作表的F3:F636区域应设置为“会计专用”（人民币）数字格式");
                            sp1_2.setSolution("步骤2：在“订单明细表”工作表中选中A2：H636区域，单击“开始”选项卡-“样式”组中的“套用表格格式”按钮，在弹出的下拉列表中选择一种表样式即可。 步骤3：按住Ctrl键，同时选中“单价”列和“小计”列，单击鼠标右键，在弹出的下拉列表中选择“设置单元格格式”命令。然后在“设置单元格格式”对话框中选择“数字”选项卡下的“分类”组中的“会计专用”命令，单击“货币符号（国家/地区）”下拉列表选择“CNY”。单击“确定”按钮。");
                            sp1_2.setTotalScore(1);
                            sp1_2.setWrongInfoTemplet("当前“订单明细表”工作表“单价”列数字格式设置错误");
                            // The wrong-info template names the unit-price column, while point 1.3
                            // names the subtotal column. That is the only thing that tells the two
                            // otherwise identical lambdas apart in the output.
                            sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp1_2.getResult());
                            totalScore += sp1_2.getUserScore();
                            foreach (string wrong in sp1_2.getWrongInfo())
                            {
                                wrongInfo.Add(wrong);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.2异常(" + ex.Message + ")");
                        }

                        #endregion

                        #region 1.3 “订单明细表”工作表的H3:H636区域应设置为“会计专用”（人民币）数字格式
                        try
                        {
                            // Same format test as point 1.2, applied to the H column on the same
                            // sheet.
                            ScorePoint sp1_3 = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    foreach (KeyValuePair<string, JToken> pair in GetPrs.GetCellsNumberingFormatCode(ref doc, "订单明细表", new string[] { "H3:H30" }))
                                    {
                                        if (pair.Value.ToString().Contains("_ * #,") || pair.Value.ToString().Contains("_ \"¥\"* #,"))
                                            values.Add(pair.Key, true);
                                    }
                                }, CheckPrs.CheckMode.Equal));
                            sp1_3.setDescription("“订单明细表”工作表的H3:H636区域应设置为“会计专用”（人民币）数字格式");
                            sp1_3.setSolution("步骤2：在“订单明细表”工作表中选中A2：H636区域，单击“开始”选项卡-“样式”组中的“套用表格格式”按钮，在弹出的下拉列表中选择一种表样式即可。 步骤3：按住Ctrl键，同时选中“单价”列和“小计”列，单击鼠标右键，在弹出的下拉列表中选择“设置单元格格式”命令。然后在“设置单元格格式”对话框中选择“数字”选项卡下的“分类”组中的“会计专用”命令，单击“货币符号（国家/地区）”下拉列表选择“CNY”。单击“确定”按钮。");
                            sp1_3.setTotalScore(1);
                            sp1_3.setWrongInfoTemplet("当前“订单明细表”工作表“小计”列数字格式设置错误");
                            sp1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp1_3.getResult());
                            totalScore += sp1_3.getUserScore();
                            foreach (string wrong in sp1_3.getWrongInfo())
                            {
                                wrongInfo.Add(wrong);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点1.3异常(" + ex.Message + ")");
                        }

                        #endregion

                        #region 2.1 “订单明细表”工作表的E3:E636区域使用的公式中应包含VLOOKUP函数
                        try
                        {
                            // CheckMode.Has with "VLOOKUP" passes a cell whose formula contains
                            // that function name. The computed value is not checked here; point
                            // 2.2 checks the values.
                            ScorePoint sp2_1 = new ScorePoint("2.1", CheckPrs.CheckCellFormula(ref user_doc, ref answer_doc, "订单明细表", "E10:E636", CheckPrs.CheckMode.Has, "VLOOKUP"));
                            sp2_1.setDescription("“订单明细表”工作表的E3:E636区域使用的公式中应包含VLOOKUP函数");
                            sp2_1.setSolution("步骤1：选择E3单元格，单击“公式”“函数库”组中的“插入函数”按钮，弹出“插入函数”对话框，在“选择函数”列表中找到VLOOKUP函数，单击“确定”按钮，弹出“函数参数”对话框。步骤2：在第1个参数框中用鼠标选择“D3”；第2个参数框中选择“编号对照”工作表中的A2:C19区域；第3个参数框中输入“2”；第4个参数框中输入“FALSE”或者“0”。单击“确定”按钮即可。步骤3：本题也可直接在“订单明细表”工作表的E3单元格中输入公式“=VLOOKUP(D3，编号对照!$A$2:$C$19,2,FALSE)”;，按Enter键后，点击E3单元格右下角的填充柄完成图书名称的自动填充。");
                            // Values weigh twice the formula check: 2 points for using VLOOKUP, 4
                            // points in point 2.2 for matching results.
                            sp2_1.setTotalScore(2);
                            sp2_1.setWrongInfoTemplet("当前“订单明细表”工作表“图书名称”列输入的公式中未包含“VLOOKUP”函数。");
                            sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp2_1.getResult());
                            totalScore += sp2_1.getUserScore();
                            foreach (string wrong in sp2_1.getWrongInfo())
                            {
                                wrongInfo.Add(wrong);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                        }

                        #endregion

                        #region 2.2 “订单明细表”工作表的E3:E636区域单元格的值应与参考答案一致
                        try
                        {
                            // Compares the stored results of the lookup column instead of the
                            // formulas, so any formula or typed value that yields the reference
                            // values passes.
                            ScorePoint sp2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    // If the sheet is missing, the lambda leaves values empty.
                                    // Under CheckMode.Equal that is then compared against whatever
                                    // the other document produced.
                                    Worksheet sheet = Common.GetWorksheet(ref doc, "订单明细表");
                                    if (sheet != null)
                                    {
                                        foreach (string coordinate in Common.GetCellReferences("E3:E30"))
                                        {
                                            // Cells absent from the sheet XML are skipped and add
                                            // no key. A present cell without a CellValue is
                                            // recorded as "". An absent cell and an empty cell
                                            // therefore compare differently.
                                            Cell c = Common.GetCell(ref sheet, coordinate);
                                            if (c != null)
                                            {
                                                string value = "";
                                                if (c.CellValue != null)
                                                {
                                                    value = c.CellValue.Text;
                                                    // In a shared-string cell the OpenXML CellValue
                                                    // holds a zero-based index into the workbook's
                                                    // shared string table, not the text. It is parsed
                                                    // with int.Parse and looked up, so the comparison
                                                    // uses text. For example, a stored "7" is passed as
                                                    // index 7. Numbers and formula results keep their
                                                    // raw CellValue text, so formatting is not part of
                                                    // the comparison.
                                                    if (c.DataType != null && c.DataType == CellValues.SharedString)
                                                        value = Common.GetSharedStrings(ref doc, int.Parse(value));
                                                }
                                                // The coordinate is the key, so the user's and
                                                // reference's values are paired cell by cell.
                                                // JObject.Add throws on a duplicate key, which would
                                                // abort only this point through the catch below.
                                                values.Add(coordinate, value);
                                            }
                                        }
                                    }
                                }, CheckPrs.CheckMode.Equal));
                            sp2_2.setDescription("“订单明细表”工作表的E3:E636区域单元格的值应与参考答案一致");
                            sp2_2.setSolution("步骤1：选择E3单元格，单击“公式”“函数库”组中的“插入函数”按钮，弹出“插入函数”对话框，在“选择函数”列表中找到VLOOKUP函数，单击“确定”按钮，弹出“函数参数”对话框。步骤2：在第1个参数框中用鼠标选择“D3”；第2个参数框中选择“编号对照”工作表中的A2:C19区域；第3个参数框中输入“2”；第4个参数框中输入“FALSE”或者“0”。单击“确定”按钮即可。步骤3：本题也可直接在“订单明细表”工作表的E3单元格中输入公式“=VLOOKUP(D3，编号对照!$A$2:$C$19,2,FALSE)”;，按Enter键后，点击E3单元格右下角的填充柄完成图书名称的自动填充。");
                            sp2_2.setTotalScore(4);
                            sp2_2.setWrongInfoTemplet("当前“订单明细表”工作表的E3:E636区域单元格的值应与参考答案不一致");
                            sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp2_2.getResult());
                            totalScore += sp2_2.getUserScore();
                            foreach (string wrong in sp2_2.getWrongInfo())
                            {
                                wrongInfo.Add(wrong);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点2.2异常(" + ex.Message + ")");
                        }

                        #endregion

                        #region 3.1 “订单明细表”工作表的F3:F636区域使用的公式中应包含VLOOKUP函数
                        try
                        {
                            // Same VLOOKUP formula test as point 2.1, applied to the price column,
                            // worth 2 points.
                            ScorePoint sp3_1 = new ScorePoint("3.1", CheckPrs.CheckCellFormula(ref user_doc, ref answer_doc, "订单明细表", "F3:F636", CheckPrs.CheckMode.Has, "VLOOKUP"));
                            sp3_1.setDescription("“订单明细表”工作表的F3:F636区域使用的公式中应包含VLOOKUP函数");
                            sp3_1.setSolution("步骤1：选择F3单元格，单击“公式”“函数库”组中的“插入函数”按钮，弹出“插入函数”对话框，在“选择函数”列表中找到VLOOKUP函数，单击“确定”按钮，弹出“函数参数”对话框。步骤2：在第1个参数框中用鼠标选择“D3”；第2个参数框中选择“编号对照”工作表中的A2:C19区域；第3个参数框中输入“2”；第4个参数框中输入“FALSE”或者“0”。单击“确定”按钮即可。步骤3：本题也可直接在“订单明细表”工作表的F3单元格中输入公式“=VLOOKUP(D3，编号对照!$A$2:$C$19,2,FALSE)”;，按Enter键后，点击F3单元格右下角的填充柄完成图书名称的自动填充。");
                            sp3_1.setTotalScore(2);
                            sp3_1.setWrongInfoTemplet("当前“订单明细表”工作表“单价”列输入的公式中未包含“VLOOKUP”函数。");
                            sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp3_1.getResult());
                            totalScore += sp3_1.getUserScore();
                            foreach (string wrong in sp3_1.getWrongInfo())
                            {
                                wrongInfo.Add(wrong);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.1异常(" + ex.Message + ")");
                        }

                        #endregion

                        #region 3.2 “订单明细表”工作表的F3:F636区域单元格的值应与参考答案一致
                        try
                        {
                            // Same value-extraction lambda as point 2.2, pointed at the F column,
                            // with shared-string cells resolved to text before comparison.
                            ScorePoint sp3_2 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref DocumentFormat.OpenXml.Packaging.SpreadsheetDocument doc, ref JObject values) =>
                                {
                                    Worksheet sheet = Common.GetWorksheet(ref doc, "订单明细表");
                                    if (sheet != null)
                                    {
                                        // Only these coordinates enter values, so cells outside
                                        // this range do not affect the score of this point.
                                        foreach (string coordinate in Common.GetCellReferences("F3:F30"))
                                        {
                                            Cell c = Common.GetCell(ref sheet, coordinate);
                                            if (c != null)
                                            {
                                                string value = "";
                                                if (c.CellValue != null)
                                                {
                                                    value = c.CellValue.Text;
                                                    if (c.DataType != null && c.DataType == CellValues.SharedString)
                                                        value = Common.GetSharedStrings(ref doc, int.Parse(value));
                                                }
                                                values.Add(coordinate, value);
                                            }
                                        }
                                    }
                                }, CheckPrs.CheckMode.Equal));
                            sp3_2.setDescription("“订单明细表”工作表的F3:F636区域单元格的值应与参考答案一致");
                            sp3_2.setSolution("步骤1：选择E3单元格，单击“公式”“函数库”组中的“插入函数”按钮，弹出“插入函数”对话框，在“选择函数”列表中找到VLOOKUP函数，单击“确定”按钮，弹出“函数参数”对话框。步骤2：在第1个参数框中用鼠标选择“D3”；第2个参数框中选择“编号对照”工作表中的A2:C19区域；第3个参数框中输入“2”；第4个参数框中输入“FALSE”或者“0”。单击“确定”按钮即可。步骤3：本题也可直接在“订单明细表”工作表的E3单元格中输入公式“=VLOOKUP(D3，编号对照!$A$2:$C$19,2,FALSE)”;，按Enter键后，点击E3单元格右下角的填充柄完成图书名称的自动填充。");
                            sp3_2.setTotalScore(4);
                            sp3_2.setWrongInfoTemplet("当前“订单明细表”工作表的F3:F636区域单元格的值应与参考答案不一致");
                            sp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp3_2.getResult());
                            totalScore += sp3_2.getUserScore();
                            foreach (string wrong in sp3_2.getWrongInfo())
                            {
                                wrongInfo.Add(wrong);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点3.2异常(" + ex.Message + ")");
                        }

                        #endregion

                        #region 4.1 “订单明细表”工作表的H3:H636区域单元格的值应与参考答案一致
                        try
                        {
                            // Unlike points 2.2 and 3.2, this point uses the built-in
                            // CheckPrs.CheckCellValue rather than a custom lambda. It is worth 3
                            // points.
                            ScorePoint sp4_1 = new ScorePoint("4.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "订单明细表", "H3:H30", CheckPrs.CheckMode.Equal));
                            sp4_1.setDescription("“订单明细表”工作表的H3:H636区域单元格的值应与参考答案一致");
                            sp4_1.setSolution("步骤1：选择H3单元格，输入“=”，单击选择F3单元格，再输入“*”（乘号），单击选择G3单元格，即可输入公式“=[@单价]*[@销量（本）]”，按Enter键后，使用填充柄完成小计的自动填充。步骤2：本题也可直接在“订单明细”工作表的H3单元格中输入公式“=F3*G3”，按Enter键后，使用填充柄完成小计的自动填充。");
                            sp4_1.setTotalScore(3);
                            sp4_1.setWrongInfoTemplet("当前“订单明细表”工作表“小计”列的单元格内容未计算正确。");
                            sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                            result.Add(sp4_1.getResult());
                            totalScore += sp4_1.getUserScore();
                            foreach (string wrong in sp4_1.getWrongInfo())
                            {
                                wrongInfo.Add(wrong);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点4.1异常(" + ex.Message + ")");
                        }
                        #endregion

                        #region 5.1 “统计报告”工作表中B3单元格的值应为658638
                        try
                        {
                            // Single-cell checks 5.1 through 8.1 compare the user's stored value
                            // with the reference workbook's cell. The numbers in the description
                            // and message texts are display text only and are not used in the
                            // comparison.
                            ScorePoint sp5_1 = new ScorePoint("5.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "统计报告", "B3", CheckPrs.CheckMode.Equal));
                            sp5_1.setDescription("“统计报告”工作表中B3单元格的值应为658638");
                            sp5_1.setSolution("步骤1：在“统计报告”工作表中的B3单元格输入“=SUM(订单明细表!H3:H636)”，按Enter键后，使用填充柄完成销售额的自动填充。步骤2：单击B4单元格右侧的“自动更正选项”按钮，选择“撤销计算列”。");
                            sp5_1.setTotalScore(3);
                            sp5_1.setWrongInfoTemplet("当前“统计报告”工作表B3单元格的值不是658638。");
                            sp5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            result.Add(sp5_1.getResult());
                            totalScore += sp5_1.getUserScore();
                            foreach (string wrong in sp5_1.getWrongInfo())
                            {
                                wrongInfo.Add(wrong);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点5.1异常(" + ex.Message + ")");
                        }
                        #endregion

                        #region 6.1 “统计报告”工作表中B4单元格的值应为15210
                        try
                        {
                            // Scored like point 5.1: equal stored value in the reference cell
                            // earns 3 points.
                            ScorePoint sp6_1 = new ScorePoint("6.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "统计报告", "B4", CheckPrs.CheckMode.Equal));
                            sp6_1.setDescription("“统计报告”工作表中B4单元格的值应为15210");
                            sp6_1.setSolution("步骤1：在“统计报告”工作表中，选择B4单元格，单击“公式”“函数库”组中的“插入函数”按钮，弹出“插入函数”对话框，在“选择函数”列表中找到SUMIFS函数，单击“确定”按钮，弹出“函数参数”对话框。步骤2：在第1个参数框中选择“订单明细表”中的H3:H636区域；第2个参数框中选择“订单明细表”中的E3:E636区域；第3个参数框中输入“《MS Office高级应用》”；第4个参数框中选择“订单明细表”中的B3:B636区域；第5个参数框中输入“=2012-1-1”；第6个参数框中选择“订单明细表”中的B3:B636区域；第7个参数框中输入“=2012-12-31”。单击“确定”按钮。");
                            sp6_1.setTotalScore(3);
                            sp6_1.setWrongInfoTemplet("当前“统计报告”工作表B4单元格的值不是15210。");
                            sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            result.Add(sp6_1.getResult());
                            totalScore += sp6_1.getUserScore();
                            foreach (string wrong in sp6_1.getWrongInfo())
                            {
                                wrongInfo.Add(wrong);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点6.1异常(" + ex.Message + ")");
                        }
                        #endregion

                        #region 7.1 “统计报告”工作表中B5单元格的值应为40727
                        try
                        {
                            // Another single-cell equality check on the report sheet, worth 3
                            // points.
                            ScorePoint sp7_1 = new ScorePoint("7.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "统计报告", "B5", CheckPrs.CheckMode.Equal));
                            sp7_1.setDescription("“统计报告”工作表中B5单元格的值应为40727");
                            sp7_1.setSolution("步骤1：本题使用SUMIF函数的方法同上一小题类似，在第1个参数框中选择“订单明细表”中的H3:H636区域；第2个参数框中选择“订单明细表”中的C3:C636区域；第3个参数框中输入“隆华书店”;；第4个参数框中选择“订单明细表”中的B3:B636区域；第5个参数框中输入“=2011-7-1”；第6个参数框中选择“订单明细表”中的B3:B636区域；第7个参数框中输入“=2011-9-30”;；单击“确定”按钮。");
                            sp7_1.setTotalScore(3);
                            sp7_1.setWrongInfoTemplet("当前“统计报告”工作表B5单元格的值不是40727。");
                            sp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            result.Add(sp7_1.getResult());
                            totalScore += sp7_1.getUserScore();
                            foreach (string wrong in sp7_1.getWrongInfo())
                            {
                                wrongInfo.Add(wrong);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点7.1异常(" + ex.Message + ")");
                        }
                        #endregion

                        #region 8.1 “统计报告”工作表中B6单元格的值应为9845.25
                        try
                        {
                            // The expected value has a fractional part, so the stored CellValue
                            // texts must match as CheckCellValue compares them. A result rounded
                            // differently before saving would be treated as a different value.
                            ScorePoint sp8_1 = new ScorePoint("8.1", CheckPrs.CheckCellValue(ref user_doc, ref answer_doc, "统计报告", "B6", CheckPrs.CheckMode.Equal));
                            sp8_1.setDescription("“统计报告”工作表中B6单元格的值应为9845.25");
                            sp8_1.setSolution("步骤1：本题使用SUMIFS函数的方法同上一小题类似，只是第5个参数框中输入“=2011-1-1”，第7个参数框中输入“=2011-12-31”。说明：本题要求不是求数据的平均值，而是求月平均值。可以先使用SUMIFS函数求和，再计算月平均值（除以12）。");
                            sp8_1.setTotalScore(3);
                            sp8_1.setWrongInfoTemplet("当前“统计报告”工作表B6单元格的值不是9845.25。");
                            sp8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                            result.Add(sp8_1.getResult());
                            totalScore += sp8_1.getUserScore();
                            foreach (string wrong in sp8_1.getWrongInfo())
                            {
                                wrongInfo.Add(wrong);
                            }
                        }
                        catch (Exception ex)
                        {
                            wrongInfo.Add("评分点8.1异常(" + ex.Message + ")");
                        }
                        #endregion

                        // Closes the reference workbook once all points have run. Setting the
                        // field to null keeps the instance from holding a closed document.
                        answer_doc.Close();
                        answer_doc = null;
                }

                // Runs whether or not the answer workbook opened, so the user file is released in
                // both cases.
                user_doc.Close();
                user_doc = null;
            }

            #endregion

            // Each key is added only when there is something to report. A run where the user file
            // failed to open carries no data or Count key.
            if (result.HasValues)
            {
                results.Add("data", result);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Count equals the number of score points that reached result. A point whose code
            // threw is missing from both data and Count.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }
            // Score and Style are added on every call, including when nothing was graded. In that
            // case Score is 0.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");

            return results;
        }

        #endregion Check

        #region Util
        /// <summary>
        /// Report object returned by Check. It is created with the instance and filled only once,
        /// at the end of Check.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point that completed. It becomes the "data" value of the report.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Error strings from Common.OpenDoc for either file, reported under "OpenDocErrors".
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Wrong-answer lines from every ScorePoint plus exception messages prefixed with the point
        /// id, reported under "WrongInfo".
        /// </summary>
        JArray wrongInfo = new JArray();
        #endregion
    }
}
