/*
 * 任务分解
 * 评分点数量：
 * 1.公式/函数计算：
 * {
 *  1.1 不提供参考文档，按照题目要求对WPS表格.xlsx文档全部统计结果工作表中I2单元格的值设置为“完成情况”（10分）
 *  1.2 不提供参考文档，根据题目要求对WPS表格.xlsx文档全部统计结果工作表的I3:I94区域设置公式/函数（40分）
 *  1.3 不提供参考文档，按照题目要求对WPS表格.xlsx文档全部统计结果工作表中J2单元格的值设置为“报告奖金”（10分）
 *  1.4 不提供参考文档，根据题目要求对WPS表格.xlsx文档全部统计结果工作表中的J3:J94区域设置公式/函数（40分）
 *  总评分点数：4，每个评分点分值：10、40、10、40分
 * }
 * 
 */

using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;

namespace Excel.Questions
{
    /// <summary>
    /// Grades four items on the 全部统计结果 sheet of one workbook: two header-text checks worth 10
    /// points each, and two range checks worth 40 points each that require formulas. All four run
    /// only when both the user and reference workbooks open. Each runs in its own try block, so one
    /// failing item does not stop the others, and the score is the sum of the items that completed.
    /// </summary>
    class question_154604
    {
        /* ============ 全局属性 ============== */

        // 总分
        private double totalScore = 0;

        // 用户文档
        private const string user_file = "WPS表格.xlsx";

        // 样本文档
        private const string source_file = "WPS表格.xlsx";

        // 参考文档
        private const string answer_file = "WPS表格.xlsx";

        // 用户文档
        private SpreadsheetDocument user_doc = null;

        // 样本文档
        private SpreadsheetDocument source_doc = null;

        // 参考文档
        private SpreadsheetDocument answer_doc = null;

        // 结果
        JObject results = new JObject();
        /// <summary>
        /// Check fills these instance fields and nothing clears them, so one instance carries the
        /// output of a single Check call.
        /// </summary>
        JArray result = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();

        public string Availability() {
            return "available";
        }

        /// <summary>
        /// Order matters here: the reference workbook is opened only after the user workbook
        /// opened. Both stay open through all four items and are closed at the end, reference
        /// first.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path) {

            // 打开用户文档
            foreach (var item in Common.OpenDoc(user_file_path, user_file, ref user_doc)) {
                wrongInfo.Add(item);
            }

            // If the user workbook did not open, no item is graded, and the output holds only the
            // open messages with Score 0.
            if (user_doc != null) {

                // 打开参考文档
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) {
                    wrongInfo.Add(item);
                }

                if (answer_doc != null) {

                    /* ==== 评分点1.1 ======== */
                    try {

                        // 检查WPS表格.xlsx文档全部统计结果工作表中I2单元格的值是否设置为“完成情况”
                        ScorePoint point_1_1 = new ScorePoint("1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "I2", CheckPrs.CheckMode.Equal, true));

                        point_1_1.setDescription("“WPS表格.xlsx”文档中I2单元格的值应为“完成情况”");
                        point_1_1.setSolution("");
                        point_1_1.setTotalScore(10);
                        point_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_1.setWrongInfoTemplet("当前I2单元格的值为“{userValue}”");

                        // User data is keyed by cell reference, as the lookup below shows.
                        JObject jauser = point_1_1.getUserData();
                        // 输入值为空
                        if (jauser["I2"] != null && jauser["I2"].ToString().Length == 0) {
                            point_1_1.setWrongInfoTemplet("当前I2单元格的值未修改");
                        }

                        result.Add(point_1_1.getResult());
                        totalScore += point_1_1.getUserScore();

                        foreach (var item in point_1_1.getWrongInfo()) {
                            wrongInfo.Add(item);
                        }
                    } catch (System.Exception ex) {
                        wrongInfo.Add("1.1评分点异常" + ex.Message);
                    }


                    /* ==== 评分点1.2 ======== */
                    try {

                        // 检查WPS表格.xlsx文档全部统计结果工作表中I3:I94区域单元格的值
                        ScorePoint point_1_2 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                            (ref SpreadsheetDocument doc, ref JObject values) => {

                                                // 获取全部统计结果工作表
                                                DocumentFormat.OpenXml.Spreadsheet.Worksheet worksheet = Common.GetWorksheet(ref doc, "全部统计结果");

                                                // 遍历区域中的所有单元格
                                                foreach (string item in Common.GetCellReferences("I3:I94")) {

                                                    // 获取单元格
                                                    var cell = Common.GetCell(ref worksheet, item);
                                                    // A cell absent from the sheet adds nothing to
                                                    // values. An untouched range can therefore leave the
                                                    // user data empty, which the check after grading
                                                    // turns into the no-formula message.
                                                    if (cell != null) {

                                                        // A cell with no cached value gets no text entry
                                                        // here. It can still receive false below if it also
                                                        // lacks a formula.
                                                        if (cell.CellValue != null) {

                                                            // 获取单元格的值
                                                            string value = cell.CellValue.Text;

                                                            // 判断单元格类型为String(共享文本)
                                                            if (cell.DataType != null && cell.DataType == DocumentFormat.OpenXml.Spreadsheet.CellValues.SharedString) {
                                                                // For shared-string cells, the stored text is an
                                                                // index into the shared string table: "5" is
                                                                // replaced by the sixth string. Other cell types
                                                                // keep their raw stored text, such as 200 or 0.5.
                                                                value = Common.GetSharedStrings(ref doc, int.Parse(value));
                                                            }

                                                            values.Add(item, value);
                                                        }

                                                        // 检查公式或函数
                                                        // 如果单元格不存在公式或函数则直接判错
                                                        if (cell.CellFormula == null) {
                                                            // The indexer overwrites an entry added above, or
                                                            // creates one if none exists. A correct value typed
                                                            // as a constant is therefore recorded as false
                                                            // instead of its text, while a cell with a formula
                                                            // keeps its cached result.
                                                            values[item] = false;
                                                        }

                                                    } else {
                                                        continue;
                                                    }
                                                }

                                            }
                                        , CheckPrs.CheckMode.Equal));



                        point_1_2.setDescription("“WPS表格.xlsx”文档的I3:I94区域应包含公式和函数且单元格的值应与参考答案一致");
                        point_1_2.setSolution("");
                        point_1_2.setTotalScore(40);
                        point_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_2.setWrongInfoTemplet("当前I3:I94区域单元格的值与参考答案不一致");

                        // User data is empty only when every cell in the range is absent or has a
                        // formula with no cached value. Existing cells without formulas yield
                        // false entries instead and keep the mismatch message.
                        if (!point_1_2.getUserData().HasValues) {
                            point_1_2.setWrongInfoTemplet("当前I3:I94区域不存在公式和函数");
                        }

                        // The result and score are recorded only when grading above did not throw;
                        // the catch below only adds a message.
                        result.Add(point_1_2.getResult());
                        totalScore += point_1_2.getUserScore();

                        foreach (var item in point_1_2.getWrongInfo()) {
                            wrongInfo.Add(item);
                        }
                    } catch (System.Exception ex) {
                        wrongInfo.Add("1.2评分点异常" + ex.Message);
                    }

                    /* ==== 评分点1.3 ======== */
                    try {

                        // 检查WPS表格.xlsx文档全部统计结果工作表中J2单元格的值是否设置为“报告奖金”
                        ScorePoint point_1_3 = new ScorePoint("1.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "全部统计结果", "J2", CheckPrs.CheckMode.Equal, true));

                        point_1_3.setDescription("“WPS表格.xlsx”文档中J2单元格的值应为“报告奖金”");
                        point_1_3.setSolution("");
                        point_1_3.setTotalScore(10);
                        point_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_3.setWrongInfoTemplet("当前J2单元格的值为“{userValue}”");

                        JObject jauser = point_1_3.getUserData();
                        // 输入值为空
                        if (jauser["J2"] != null && jauser["J2"].ToString().Length == 0) {
                            point_1_3.setWrongInfoTemplet("当前J2单元格的值未修改");
                        }

                        result.Add(point_1_3.getResult());
                        totalScore += point_1_3.getUserScore();

                        foreach (var item in point_1_3.getWrongInfo()) {
                            wrongInfo.Add(item);
                        }
                    } catch (System.Exception ex) {
                        wrongInfo.Add("1.3评分点异常" + ex.Message);
                    }

                    /* ==== 评分点1.4 ======== */
                    try {

                        // 检查WPS表格.xlsx文档全部统计结果工作表中J3:J94区域单元格的值是否与参考答案一致
                        ScorePoint point_1_4 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                            (ref SpreadsheetDocument doc, ref JObject values) => {

                                                // 获取全部统计结果工作表
                                                DocumentFormat.OpenXml.Spreadsheet.Worksheet worksheet = Common.GetWorksheet(ref doc, "全部统计结果");

                                                // 遍历区域中的所有单元格
                                                foreach (string item in Common.GetCellReferences("J3:J94")) {

                                                    // 获取单元格
                                                    var cell = Common.GetCell(ref worksheet, item);
                                                    if (cell != null) {

                                                        // The same value and formula rules as for I3:I94
                                                        // apply to each cell of J3:J94.
                                                        if (cell.CellValue != null) {

                                                            // 获取单元格的值
                                                            string value = cell.CellValue.Text;

                                                            // 判断单元格类型为String(共享文本)
                                                            if (cell.DataType != null && cell.DataType == DocumentFormat.OpenXml.Spreadsheet.CellValues.SharedString) {
                                                                value = Common.GetSharedStrings(ref doc, int.Parse(value));
                                                            }

                                                            values.Add(item, value);
                                                        }

                                                        // 如果单元格不存在公式或函数则直接判错
                                                        if (cell.CellFormula == null) {
                                                            // A false entry turns into the text "False" when
                                                            // converted to a string, which drives the message
                                                            // choice after grading.
                                                            values[item] = false;
                                                        }
                                                    }
                                                }

                                            }
                                        , CheckPrs.CheckMode.Equal));

                        point_1_4.setDescription("“WPS表格.xlsx”文档的J3:J94区域单元格的值应与参考答案一致");
                        point_1_4.setSolution("");
                        point_1_4.setTotalScore(40);
                        point_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // This not-modified message stays only if every user entry is empty or
                        // there are no entries at all.
                        point_1_4.setWrongInfoTemplet("当前J3:J94区域单元格的值未修改");

                        JObject jauser = point_1_4.getUserData();
                        // 输入值为空
                        foreach (var item in jauser) {
                            // Any non-empty entry switches to the mismatch message. For example,
                            // J3 with a formula whose cached result is empty text gives "" and
                            // keeps the default. J4 without a formula holds false, whose text
                            // "False" has length 5, so it switches the message.
                            if (item.Value.ToString().Length > 0) {
                                point_1_4.setWrongInfoTemplet("当前J3:J94区域单元格的值与参考答案不一致");
                                break;
                            }
                        }

                        result.Add(point_1_4.getResult());
                        totalScore += point_1_4.getUserScore();

                        foreach (var item in point_1_4.getWrongInfo()) {
                            wrongInfo.Add(item);
                        }
                    } catch (System.Exception ex) {
                        wrongInfo.Add("1.4评分点异常" + ex.Message);
                    }

                    // 关闭参考文档
                    answer_doc.Close();
                    // The reference workbook is closed only after all four items have used it, and
                    // the user workbook after that.
                    answer_doc = null;
                }

                // 关闭用户文档
                user_doc.Close();
                user_doc = null;
            }

            // Count equals the number of items that produced a result, e.g. 4 when all were graded
            // or 3 when one threw. Score is the sum of those items' user scores.
            if (result.HasValues)
                results.Add("data", result);

            if (openDocErrors.Any())
                results.Add("openDocErrors", openDocErrors);

            if (wrongInfo.Any())
                results.Add("WrongInfo", wrongInfo);

            if (result.Count() > 0)
                results.Add("Count", result.Count());

            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
