/*
 * Grades a three-workbook task with five scoring points worth 20 each. Check handles the workbooks
 * in a fixed order: 学生成绩.xlsx for point 1.1, Excel1.xlsx for 2.1, then Excel2.xlsx for 3.1 to 3.3.
 * For each, it opens the student file, then its reference counterpart, and closes both before
 * moving on, so at most two documents are open at once. Each point runs in its own try block,
 * adding its result to the shared data array and its user score to totalScore. A failure in one
 * point goes to WrongInfo and does not stop the others.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;

namespace Excel.Questions
{
    class question_154328
    {
        /// <summary>
        /// Running sum of getUserScore from each point that completes, reported as Score.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Each numbered group of constants and documents belongs to one workbook. The student and
        /// reference files use the same name and are looked up under the student and answer paths
        /// respectively.
        /// </summary>
        private const String user_file_1 = "Excel1.xlsx";
        private const String source_file_1 = "Excel1素材.xlsx";
        private const String answer_file_1 = "Excel1.xlsx";
        private SpreadsheetDocument user_doc_1 = null;
        private SpreadsheetDocument source_doc_1 = null;
        private SpreadsheetDocument answer_doc_1 = null;
        private const String user_file_2 = "Excel2.xlsx";
        private const String source_file_2 = "Excel2素材.xlsx";
        private const String answer_file_2 = "Excel2.xlsx";
        private SpreadsheetDocument user_doc_2 = null;
        private SpreadsheetDocument source_doc_2 = null;
        private SpreadsheetDocument answer_doc_2 = null;
        private const String user_file_3 = "学生成绩.xlsx";
        private const String source_file_3 = "学生成绩素材.xlsx";
        private const String answer_file_3 = "学生成绩.xlsx";
        private SpreadsheetDocument user_doc_3 = null;
        private SpreadsheetDocument source_doc_3 = null;
        private SpreadsheetDocument answer_doc_3 = null;

        public String Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string anwser_file_path)
        {
            // This pair is graded first, so point 1.1 is the first entry in data even though its
            // fields carry the suffix 3.
            foreach (String item in Common.OpenDoc(user_file_path, user_file_3, ref user_doc_3)) openDocErrors.Add(item);
            if (user_doc_3 != null)
            {
                foreach (String item in Common.OpenDoc(anwser_file_path, answer_file_3, ref answer_doc_3)) openDocErrors.Add(item);
                if (answer_doc_3 != null)
                {
                    try //评分点1
                    {
                        ScorePoint Point = new ScorePoint("1.1", CheckPrs.CheckCellText(ref user_doc_3, ref answer_doc_3, "初三学生档案", "E2:E56", CheckPrs.CheckMode.Equal, true));
                        Point.setDescription("学生成绩.xlsx中，“初三学生档案”工作表中，应利用公式及函数计算出每个学生的出生日期，结果数据应与答案文件保持一致");
                        Point.setSolution("同上。");
                        // Five points of 20 add up to 100 when all pass.
                        Point.setTotalScore(20);
                        Point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        Point.setWrongInfoTemplet("当前E2:E56数据区域的学生出生日期的数据与答案文件不一致");
                        result.Add(Point.getResult());
                        totalScore += Point.getUserScore();
                        foreach (String item in Point.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点1.1异常" + ex.Message); }
                    // Closing runs outside the try, so both documents are released even if point
                    // 1.1 throws.
                    answer_doc_3.Close();
                    answer_doc_3 = null;
                }
                user_doc_3.Close();
                user_doc_3 = null;
            }


            // Excel1 is opened only after the first pair has been closed.
            foreach (String item in Common.OpenDoc(user_file_path, user_file_1, ref user_doc_1)) openDocErrors.Add(item);
            if (user_doc_1 != null)
            {
                foreach (String item in Common.OpenDoc(anwser_file_path, answer_file_1, ref answer_doc_1)) openDocErrors.Add(item);
                if (answer_doc_1 != null)
                {
                    try //评分点2
                    {
                        // The extractor gathers font colours for four separate spots in column B
                        // into one map: B4:B5, B94:B98, B1749 and B1770. JObject.Add throws on a
                        // repeated key, so these ranges must not yield the same key twice.
                        ScorePoint Point = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc_1, ref answer_doc_1, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject temp_values = new JObject();
                            // temp_values is reassigned by each GetCellFontColor call, so the
                            // empty object created above is discarded.
                            temp_values = GetPrs.GetCellFontColor(ref doc, "名单", "B4:B5");
                            foreach (var temp_value in temp_values)
                            {
                                values.Add(temp_value.Key, temp_value.Value);
                            }

                            temp_values = GetPrs.GetCellFontColor(ref doc, "名单", "B94:B98");
                            foreach (var temp_value in temp_values)
                            {
                                values.Add(temp_value.Key, temp_value.Value);
                            }

                            temp_values = GetPrs.GetCellFontColor(ref doc, "名单", "B1749");
                            foreach (var temp_value in temp_values)
                            {
                                values.Add(temp_value.Key, temp_value.Value);
                            }

                            temp_values = GetPrs.GetCellFontColor(ref doc, "名单", "B1770");
                            foreach (var temp_value in temp_values)
                            {
                                values.Add(temp_value.Key, temp_value.Value);
                            }

                            // The conditional-formatting rule for the whole column is read
                            // separately. When it has a fontColor, that value replaces every
                            // colour gathered above, prefixed with "#": a fontColor of ABC makes
                            // each entry "#ABC". A rule-based colour therefore takes precedence
                            // over direct formatting on those cells.
                            temp_values = GetPrs.GetCellConditionalFormattingRuleExtra(ref doc, "名单", "B4:B1777", false, false);

                            // If the rule has no fontColor, the directly applied colours are
                            // compared unchanged.
                            if (temp_values["fontColor"] != null) {
                                foreach (KeyValuePair<string, JToken> temp_value in values)
                                {
                                    values[temp_value.Key] = "#" + temp_values["fontColor"];
                                }
                            }
                           
                        }, CheckPrs.CheckMode.Equal));
                        Point.setDescription("Excel1.xlsx中，“名单”工作表中应以“标准红色”文本标出准考证号列“B4:B1777”单元格区域存在的错误数据");
                        Point.setSolution("同上。");
                        Point.setTotalScore(20);
                        Point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        Point.setWrongInfoTemplet("当前B4:B1777数据区域的错误数据未使用“标准红色”标出");
                        result.Add(Point.getResult());
                        totalScore += Point.getUserScore();
                        foreach (String item in Point.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1异常" + ex.Message); }
                    answer_doc_1.Close();
                    answer_doc_1 = null;
                }
                user_doc_1.Close();
                user_doc_1 = null;
            }

            // Excel2 carries three points run against one open pair. Each point has its own try,
            // so a failure in 3.1 still lets 3.2 and 3.3 run.
            foreach (String item in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2)) openDocErrors.Add(item);
            if (user_doc_2 != null)
            {
                foreach (String item in Common.OpenDoc(anwser_file_path, answer_file_2, ref answer_doc_2)) openDocErrors.Add(item);
                if (answer_doc_2 != null)
                {
                    try //评分点3.1
                    {
                        // No cell is read for the new column itself. Instead, F3 and H3 are
                        // compared with the reference, so headers in the wrong place on either
                        // side of G show up as a mismatch.
                        ScorePoint Point = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject temp_values = new JObject();
                            // Both cells are read before either is merged. Their keys go into the
                            // same map, so the two must differ.
                            temp_values = GetPrs.GetCellValue(ref doc, "政策目录", "F3", true);
                            JObject temp_values1 = GetPrs.GetCellValue(ref doc, "政策目录", "H3", true);
                            foreach (KeyValuePair<string, JToken> temp_value in temp_values)
                            {
                                values.Add(temp_value.Key, temp_value.Value);
                            }
                            foreach (KeyValuePair<string, JToken> temp_value in temp_values1)
                            {
                                values.Add(temp_value.Key, temp_value.Value);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        Point.setDescription("Excel2.xlsx中，“政策目录”工作表中的F和G列之间应插入一个空白列");
                        Point.setSolution("同上。");
                        Point.setTotalScore(20);
                        Point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        Point.setWrongInfoTemplet("当前F列和G列之间未插入一个空白列");
                        result.Add(Point.getResult());
                        totalScore += Point.getUserScore();
                        foreach (String item in Point.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.1异常" + ex.Message); }
                    try //评分点3.2
                    {
                        // G3 holds the new column's header and is checked directly against the
                        // reference.
                        ScorePoint Point = new ScorePoint("3.2", CheckPrs.CheckCellContent(ref user_doc_2, ref answer_doc_2, "政策目录", "G3", CheckPrs.CheckMode.Equal));
                        Point.setDescription("Excel2.xlsx中，“政策目录”工作表中插入的空白列的“列标题”应设置为“年份”");
                        Point.setSolution("同上。");
                        Point.setTotalScore(20);
                        Point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        Point.setWrongInfoTemplet("当前新插入列的“列标题”未设置为“年份”");
                        result.Add(Point.getResult());
                        totalScore += Point.getUserScore();
                        foreach (String item in Point.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.2异常" + ex.Message); }
                    try //评分点3.3
                    {
                        // The data rows G4:G641 of the new column are compared with the same
                        // CheckCellText call, flag included, that point 1.1 uses.
                        ScorePoint Point = new ScorePoint("3.3", CheckPrs.CheckCellText(ref user_doc_2, ref answer_doc_2, "政策目录", "G4:G641", CheckPrs.CheckMode.Equal, true));
                        Point.setDescription("Excel2.xlsx中，“政策目录”工作表中，“年份”列结果显示应与答案文件保持一致");
                        Point.setSolution("同上。");
                        Point.setTotalScore(20);
                        Point.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        Point.setWrongInfoTemplet("当前“年份”列的结果与答案文件不一致");
                        result.Add(Point.getResult());
                        totalScore += Point.getUserScore();
                        foreach (String item in Point.getWrongInfo()) wrongInfo.Add(item);
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.3异常" + ex.Message); }
                    // The reference closes before the student file, the same order as for the
                    // other two pairs.
                    answer_doc_2.Close();
                    answer_doc_2 = null;
                }
                user_doc_2.Close();
                user_doc_2 = null;
            }
            // data gathers every point from all three workbooks. A workbook that fails to open
            // contributes only OpenDocErrors entries, and its points are missing from the
            // reachable Score.
            if (result.HasValues) results.Add("data", result);
            if (openDocErrors.Any()) results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any()) results.Add("WrongInfo", wrongInfo);
            if (result.Count() > 0) results.Add("Count", result.Count());
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }

        /// <summary>
        /// These response containers live on the instance and are filled as Check proceeds. results
        /// is the object Check returns.
        /// </summary>
        private JObject results = new JObject();
        private JArray result = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();
    }
}
