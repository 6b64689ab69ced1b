/*
 * 任务分解
 * 评分点数量：
 * {
 *  1.1 不提供参考文档，按照题目要求对WPS表格1.xlsx文档名单工作表进行数据转换（50分）
 *  2.1 不提供参考文档，按照题目要求对WPS表格2.xlsx文档社保计算工作表进行公式和函数设置（50分）
 *  
 *  总评分点数：2，每个评分点分值：50分
 * }
 * 
 */

using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using System.Linq;

namespace Excel.Questions
{
    /// <summary>
    /// Grades two 50-point items against two separate workbooks. Each user/reference pair is
    /// opened, graded and closed before the next pair is opened. Both items feed one running score
    /// and one JSON result. If either workbook of a pair fails to open, only that pair's item is
    /// skipped, so the other item can still be scored.
    /// </summary>
    class question_154603
    {
        /* ============ 全局属性 ============== */

        // 总分
        private double totalScore = 0;

        // 用户文档
        private const string user_file_1 = "WPS表格1.xlsx";
        
        // 样本文档
        private const string source_file_1 = "WPS表格1.xlsx";

        // 参考文档
        private const string answer_file_1 = "WPS表格1.xlsx";

        // 用户文档
        private const string user_file_2 = "WPS表格2.xlsx";

        // 样本文档
        private const string source_file_2 = "WPS表格2.xlsx";

        // 参考文档
        private const string answer_file_2 = "WPS表格2.xlsx";

        // 用户文档
        private SpreadsheetDocument user_doc_1 = null;

        // 样本文档
        private SpreadsheetDocument source_doc_1 = null;

        // 参考文档
        private SpreadsheetDocument answer_doc_1 = null;

        // 用户文档
        private SpreadsheetDocument user_doc_2 = null;

        // 样本文档
        private SpreadsheetDocument source_doc_2 = null;

        // 参考文档
        private SpreadsheetDocument answer_doc_2 = null;

        // 结果
        JObject results = new JObject();
        /// <summary>
        /// Check fills these instance fields and nothing resets them, so one instance holds the
        /// output of one Check call. result takes each graded item's result object; wrongInfo
        /// gathers open messages, grading messages and exception text.
        /// </summary>
        JArray result = new JArray();
        JArray openDocErrors = new JArray();
        JArray wrongInfo = new JArray();

        public string Availability() {
            return "available";
        }

        /// <summary>
        /// Only the user and reference paths are passed to Common.OpenDoc, each together with a
        /// workbook file name. Any messages it yields go into wrongInfo. The reference workbook is
        /// opened only after the user workbook opened, so a missing user file produces no reference
        /// message for that pair.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path) {

            // 打开用户文档
            foreach (var item in Common.OpenDoc(user_file_path, user_file_1, ref user_doc_1)) {
                wrongInfo.Add(item);
            }

            // A null user document means opening failed. Item 1.1 is then skipped entirely and
            // adds neither a result entry nor any score.
            if (user_doc_1 != null) {

                // 打开参考文档
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file_1, ref answer_doc_1)) {
                    wrongInfo.Add(item);
                }

                if (answer_doc_1 != null) {

                    /* ==== 评分点1.1 ======== */
                    try {

                        // 检查名单工作表中A3:L1777数据区域，是否设置为以数据区域的首行作为各列的名称
                        ScorePoint point_1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1,
                                            (ref SpreadsheetDocument doc, ref JObject values) => {

                                                // 获取名称列表
                                                var definedNames = doc.WorkbookPart.Workbook?.DefinedNames?.Elements<DefinedName>();
                                                if (definedNames != null) {
                                                    foreach (var definedName in definedNames) {

                                                        // 判断可用的且必须是名单工作表中的
                                                        if (definedName?.Hidden == null && definedName.Text.StartsWith("名单")) {
                                                            values.Add(definedName.Name, definedName.Text);
                                                        }
                                                    }
                                                }


                                            }
                                        , CheckPrs.CheckMode.Equal));

                        point_1_1.setDescription("WPS表格1.xlsx的“名单”工作表中A3:L1777数据区域，应设置为以数据区域的首行作为各列的名称");
                        point_1_1.setSolution("");
                        point_1_1.setTotalScore(50);
                        point_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_1_1.setWrongInfoTemplet("当前“名单”工作表A3:L1777数据区域，未将该数据区域的首行作为各列的名称");

                        // The result is appended and the score added only if nothing above threw.
                        // Otherwise the catch records a message, and the item appears in neither
                        // data nor Count.
                        result.Add(point_1_1.getResult());
                        totalScore += point_1_1.getUserScore();

                        foreach (var item in point_1_1.getWrongInfo()) {
                            wrongInfo.Add(item);
                        }
                    } catch (System.Exception ex) {
                        // The item id prefixes the exception text, so the message shows which item
                        // could not be graded.
                        wrongInfo.Add("1.1评分点异常" + ex.Message);
                    }


                    // 关闭参考文档
                    answer_doc_1.Close();
                    // The reference is closed inside the branch that opened it, and the user
                    // workbook after it. Clearing the fields leaves no closed package reachable
                    // through them for the rest of Check.
                    answer_doc_1 = null;
                }

                // 关闭用户文档
                user_doc_1.Close();
                user_doc_1 = null;
            }

            // 打开用户文档
            foreach (var item in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2)) {
                wrongInfo.Add(item);
            }

            // The second pair does not depend on the first: it is opened even when item 1.1 was
            // skipped or threw.
            if (user_doc_2 != null) {

                // 打开参考文档
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2)) {
                    wrongInfo.Add(item);
                }

                if (answer_doc_2 != null) {

                    /* ==== 评分点2.1 ======== */
                    try {

                        // 检查社保计算工作表中的名称管理器
                        ScorePoint point_2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2,
                                            (ref SpreadsheetDocument doc, ref JObject values) => {

                                                // 获取名称列表
                                                var definedNames = doc.WorkbookPart.Workbook.DefinedNames?.Elements<DefinedName>();
                                                if (definedNames != null) {
                                                    foreach (DefinedName item in definedNames) {
                                                        // Only the first name 人均月工资 in document order is
                                                        // recorded, because of the break below. A later name
                                                        // with the same text but another scope is ignored.
                                                        if (item.Name.ToString() == "人均月工资") {

                                                            // 按工作表作用域
                                                            if (item.LocalSheetId != null) {
                                                                int localSheetId = int.Parse(item.LocalSheetId);

                                                                // 获取工作表
                                                                var sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>()?.ElementAt(localSheetId)?.Name;

                                                                string sheetName = sheet;

                                                                // The entry is keyed by the defined name and holds
                                                                // its reference text. A second entry, range, records
                                                                // the scope.
                                                                values.Add(item.Name, item.Text);
                                                                // A name scoped to 社保计算 and a workbook-level name
                                                                // both store range = true, so those two scopes
                                                                // compare the same. Any other sheet scope stores
                                                                // that sheet's name instead, e.g. a name scoped to
                                                                // Sheet1 gives range = "Sheet1".
                                                                if (sheetName.Equals("社保计算")) {
                                                                    values.Add("range", true);// 工作表作用域
                                                                } else {
                                                                    values.Add("range", sheetName);
                                                                }
                                                            } else {
                                                                values.Add(item.Name, item.Text);
                                                                values.Add("range", true);
                                                            }
                                                            break;
                                                        }
                                                    }
                                                }

                                            }
                                        , CheckPrs.CheckMode.Equal));

                        point_2_1.setDescription("WPS表格2.xlsx的“社保计算”工作表中，应存在名称为“人均月工资”，范围为“工作簿”或“社保计算”，引用位置为“7086”的名称管理器");
                        point_2_1.setSolution("");
                        point_2_1.setTotalScore(50);
                        point_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2_1.setWrongInfoTemplet("当前名称管理器中，名称“人均月工资”的范围未设置为“工作簿”或“社保计算”，或者引用位置未设置为“7086”");

                        // Empty user data means no name 人均月工资 was found. The message then switches
                        // from the wrong-scope-or-reference wording to a not-created wording.
                        if (!point_2_1.getUserData().HasValues) {
                            point_2_1.setWrongInfoTemplet("当前名称管理器中未新建名称“人均月工资”");
                        }

                        result.Add(point_2_1.getResult());
                        totalScore += point_2_1.getUserScore();

                        foreach (var item in point_2_1.getWrongInfo()) {
                            wrongInfo.Add(item);
                        }
                    } catch (System.Exception ex) {
                        wrongInfo.Add("2.1评分点异常" + ex.Message);
                    }

                    // 关闭参考文档
                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }
                
                // 关闭用户文档
                user_doc_2.Close();
                user_doc_2 = null;
            }

            // Optional keys are added only when they have content. Count is the number of items
            // that produced a result, e.g. 1 if the other item threw or its workbook failed to
            // open. Score and Style are always present.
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
