/*
 * Grades a submitted Excel workbook against an answer workbook for one spreadsheet exercise and
 * returns the outcome as a JSON object. Check opens both documents and then runs a fixed sequence
 * of scoring points: cell merge and alignment, lookup, rank and sum formulas, number formats,
 * icon-set conditional formatting, chart settings, sheet naming, sorting and subtotals. Each point
 * builds a ScorePoint from a CheckPrs comparison of the user and answer documents. Each point sits
 * in its own try block, so a failure in one only adds a message. Results, scores and messages go
 * into the shared data, totalScore and wrongInfo fields, which are turned into the returned
 * JObject after both documents are closed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Excel;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Office2010.Excel;
using M = DocumentFormat.OpenXml.Math;
using C = DocumentFormat.OpenXml.Drawing.Charts;
using DC = DocumentFormat.OpenXml.Drawing.Charts;
using ConditionalFormatting = DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting;
using ReferenceSequence = DocumentFormat.OpenXml.Office.Excel.ReferenceSequence;
using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
    /// <summary>
    /// Open documents and accumulated results are instance fields that Check fills and never
    /// clears, so an instance serves one grading run. A second call on the same instance would add
    /// to the existing arrays and then try to add keys such as "Score" that results already holds,
    /// which JObject.Add rejects with an exception outside any try block.
    /// </summary>
    class question_155056
    {
        /// <summary>
        /// available: can be tested
        /// unavailable: can not be tested
        /// developing: under developing
        /// testing: waiting to test
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one entry per scoring point that completed without an exception, in the order the
        /// points run. Its Count becomes the "Count" value of the result, so points that threw are
        /// not counted.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by ref to both Common.Open calls; whatever they place here is reported under
        /// "OpenDocErrors", and only when the array is non-empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects each point's wrong-answer messages, plus one text for each point whose check
        /// threw, built from the point number and the exception message. It is reported under
        /// "WrongInfo" only when non-empty.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over the points that completed. The setTotalScore weights of
        /// the 27 points add up to 20: 11.5 for points 1.1 to 1.15, 6.5 for 2.1 to 2.10 and 2.0 for
        /// 3.1 and 3.2.
        /// </summary>
        double totalScore = 0.0;
        /// <summary>
        /// Reports the grading state of this exercise using the values listed in the summary above;
        /// this one always returns the fixed value "available".
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// All three names are the same "Excel.xlsx" and are passed to Common.Open together with
        /// the caller's path for the matching document.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";

        /// <summary>
        /// Assigned by Common.Open through its ref argument, and closed and set back to null at the
        /// end of Check. Every check receives it by ref together with answer_doc.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc; // have no use
        /// <summary>
        /// Opened only after user_doc opened, and closed inside that same branch after the last
        /// scoring point, so both documents stay open for the whole sequence of checks.
        /// </summary>
        private SpreadsheetDocument answer_doc;
        /// <summary>
        /// The answer file is opened only when the user file opened, and the scoring points run
        /// only when both opened. If either open fails, no point runs and data stays empty. The
        /// result then carries Score 0 and Count 0, plus whatever Common.Open added to
        /// openDocErrors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The returned bool decides whether grading proceeds; on true the document has been
            // assigned through the ref parameter and is closed at the end of this branch.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors))
                {
                    // Every point repeats the same pattern. It builds a ScorePoint from its number
                    // and the CheckPrs result, sets the description, weight, message template and
                    // marking mode, then appends getResult to data, adds getUserScore to
                    // totalScore and copies getWrongInfo into wrongInfo. Because each point has
                    // its own try, an exception loses only that point's entry in data and adds an
                    // "评分点…异常" text with the message instead.
                    try
                    {
                        //评分点1.1 A1:G1单元格合并
                        ScorePoint sp0 = new ScorePoint("1.1", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "产品销售统计表",
                            "A1:G1", CheckPrs.CheckMode.Equal));
                        sp0.setDescription("“产品销售统计表”工作表中，A1:G1单元格应合并为一个单元格");
                        sp0.setSolution("同上。");
                        sp0.setTotalScore(.5);
                        sp0.setWrongInfoTemplet("当前“产品销售统计表”A1:G1未合并为1个单元格");
                        sp0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp0.getResult());
                        totalScore += sp0.getUserScore();
                        // Each message is added separately, so WrongInfo stays a flat array of
                        // strings across all points rather than one nested array per point.
                        foreach (string msg in sp0.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        // On failure, nothing is added to data or totalScore for this point; only
                        // this text marks that 1.1 was not graded.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        //评分点1.2 A1:G1单元格对齐方式设置为居中
                        ScorePoint sp0 = new ScorePoint("1.2", CheckPrs.CheckCellAlignment(ref user_doc, ref answer_doc, "产品销售统计表",
                            "A1:G1", CheckPrs.CheckMode.Equal, true, false));
                        sp0.setDescription("“产品销售统计表”工作表中，A1:G1内容应居中对齐");
                        // Worth half a point; together with 1.1, the merged and centred title row
                        // carries 1.0 of the 20.
                        sp0.setTotalScore(.5);
                        sp0.setWrongInfoTemplet("当前“产品销售统计表”工作表中A1:G1内容未居中");
                        sp0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp0.getResult());
                        totalScore += sp0.getUserScore();
                        foreach (string msg in sp0.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
                    }
                    
                    try
                    {
                        //评分点1.3 类别列函数检查
                        ScorePoint sp0 = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate(ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // The anonymous delegate receives a document and a JObject by ref
                                // and fills it with key/value pairs. CheckCustomProperties is
                                // handed both documents along with it, so the same extraction rule
                                // reads the user and answer workbooks. Formulas and values for
                                // C3:C20 are read separately, keyed by cell, and the formula
                                // object serves only as a gate for which values are recorded.
                                JObject user_formula = GetPrs.GetCellFormula(ref doc, "产品销售统计表", "C3:C20");
                                foreach (KeyValuePair<string, JToken> kp in GetPrs.GetCellValue(ref doc, "产品销售统计表", "C3:C20"))
                                {
                                    // A cell counts only when its formula text contains "VLOOKUP".
                                    // The null test covers cells with no entry in the formula
                                    // object, for which the JObject indexer yields null. A cell
                                    // holding a typed constant therefore adds no key, even when
                                    // its value is right.
                                    if (user_formula[kp.Key] != null && user_formula[kp.Key].ToString().Contains("VLOOKUP"))
                                    {
                                        // The computed value is stored rather than the formula, so
                                        // two differently written VLOOKUP formulas that return the
                                        // same result produce the same entry.
                                        values.Add(kp.Key, kp.Value);
                                    }
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp0.setDescription("“产品销售统计表”工作表中，“类别”列应使用VLOOKUP函数且结果正确");
                        sp0.setTotalScore(1.1);
                        sp0.setWrongInfoTemplet("当前“产品销售统计表”工作表中类别列未使用VLOOKUP函数或结果错误");
                        sp0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp0.getResult());
                        totalScore += sp0.getUserScore();
                        foreach (string msg in sp0.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    
                    try
                    {
                        //评分点1.4 单价（元）列函数检查
                        ScorePoint sp0 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, 
                            new GetPrs.Func(delegate(ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // Applies the same gate as 1.3 to the E3:E20 column: only values
                                // produced by a formula containing "VLOOKUP" are recorded, keyed
                                // by the cell key from GetCellValue.
                                JObject user_formula = GetPrs.GetCellFormula(ref doc, "产品销售统计表", "E3:E20");
                                foreach (KeyValuePair<string, JToken> kp in GetPrs.GetCellValue(ref doc, "产品销售统计表", "E3:E20"))
                                {
                                    if (user_formula[kp.Key] != null && user_formula[kp.Key].ToString().Contains("VLOOKUP"))
                                    {
                                        values.Add(kp.Key, kp.Value);
                                    }
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp0.setDescription("“产品销售统计表”工作表中，“单价（元）”列应使用VLOOKUP函数且结果正确");
                        sp0.setTotalScore(1.1);
                        sp0.setWrongInfoTemplet("当前“产品销售统计表”工作表中“单价（元）”列未使用VLOOKUP函数或结果错误");
                        sp0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp0.getResult());
                        totalScore += sp0.getUserScore();
                        foreach (string msg in sp0.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        //评分点1.5 销售额（万元）检查
                        ScorePoint sp0 = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate(ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // Only values are read here, not formulas, so a correct amount
                                // typed in as a constant also scores on this point.
                                foreach (KeyValuePair<string, JToken> kp in GetPrs.GetCellValue(ref doc, "产品销售统计表", "F3:F20"))
                                {
                                    double value_dou = -1;
                                    // Empty cells and text that does not parse as a double add no
                                    // key, so they are left out rather than recorded as a wrong
                                    // number.
                                    if (kp.Value.ToString() != "" && double.TryParse(kp.Value.ToString(), out value_dou))
                                    {
                                        // Values above 1000 are divided down before comparison:
                                        // 123456 becomes 123456 / 10000 = 12.3456, which is
                                        // rounded to 12.35. A cell already holding 12.3456 skips
                                        // this branch, so this point compares the amount whether
                                        // or not the unit was changed.
                                        if (value_dou > 1000)
                                        {
                                            value_dou = Math.Round(value_dou / 10000, 2);
                                        }
                                        // The branch that skipped the division stores the double
                                        // at full precision, so an already-converted cell is
                                        // compared exactly as stored, without rounding.
                                        values.Add(kp.Key, value_dou);
                                    }
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp0.setDescription("“产品销售统计表”工作表中，“销售额（万元）”列计算结果应正确");
                        sp0.setTotalScore(1);
                        sp0.setWrongInfoTemplet("当前“产品销售统计表”工作表中“销售额（万元）”列结果错误");
                        sp0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp0.getResult());
                        totalScore += sp0.getUserScore();
                        foreach (string msg in sp0.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }

                    try
                    {
                        //评分点1.6 销售额（万元）单位检查
                        ScorePoint sp0 = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate(ref SpreadsheetDocument doc, ref JObject values)
                            {
                                foreach (KeyValuePair<string, JToken> kp in GetPrs.GetCellValue(ref doc, "产品销售统计表", "F3:F20"))
                                {
                                    double value_dou = -1;
                                    // Unlike 1.5, nothing is divided here. A cell still holding
                                    // 123456 stays 123456 and cannot equal a converted answer
                                    // value, which is how this point tells whether the unit
                                    // conversion was done.
                                    if (kp.Value.ToString() != "" && double.TryParse(kp.Value.ToString(), out value_dou))
                                    {
                                        // Rounding to two places makes a stored 12.3456 record as
                                        // 12.35, so digits beyond the two displayed decimals do
                                        // not affect the comparison.
                                        value_dou = Math.Round(value_dou, 2);
                                        values.Add(kp.Key, value_dou);
                                    }
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp0.setDescription("“产品销售统计表”工作表中，“销售额（万元）”列数据单位应转换为万元");
                        sp0.setTotalScore(.5);
                        sp0.setWrongInfoTemplet("当前“销售额（万元）”列，第{key}单元格数据未转换为万元或者结果错误");
                        sp0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp0.getResult());
                        totalScore += sp0.getUserScore();
                        foreach (string msg in sp0.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                    }

                    try
                    {
                        //评分点1.7 销售额（万元）格式检查
                        ScorePoint sp0 = new ScorePoint("1.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate(ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // Reads number format codes instead of values. A cell whose code
                                // contains neither pattern, for example "General", gets no key at
                                // all.
                                foreach (KeyValuePair<string, JToken> kp in GetPrs.GetCellNumberingFormatCode(ref doc, "产品销售统计表", "F3:F20"))
                                {
                                    // The two tests run in order, and the second can override the
                                    // first. "0.00" and "#,##0.00" end as true, while "0.000"
                                    // matches both substrings and ends as false, so three or more
                                    // decimals are recorded as false.
                                    if (kp.Value.ToString().Contains("0.00"))
                                    {
                                        values[kp.Key] = true;
                                    }
                                    if (kp.Value.ToString().Contains("0.000"))
                                    {
                                        values[kp.Key] = false;
                                    }
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp0.setDescription("“产品销售统计表”工作表中，销售额（万元）列数据应为数值型，保留小数点后2位");
                        sp0.setTotalScore(.5);
                        sp0.setWrongInfoTemplet("当前“产品销售统计表”工作表中，销售额（万元）列数据格式未设置正确");
                        sp0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp0.getResult());
                        totalScore += sp0.getUserScore();
                        foreach (string msg in sp0.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常(" + e.Message + ")");
                    }


                    try
                    {
                        //评分点1.8 销售额排名公式
                        ScorePoint sp0 = new ScorePoint("1.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate(ref SpreadsheetDocument doc, ref JObject values)
                            {
                                JObject user_formula = GetPrs.GetCellFormula(ref doc, "产品销售统计表", "G3:G20");
                                foreach (KeyValuePair<string, JToken> kp in GetPrs.GetCellValue(ref doc, "产品销售统计表", "G3:G20"))
                                {
                                    // Only cells whose formula text contains "RANK.EQ" are
                                    // compared. A formula written with plain "RANK(" does not
                                    // contain that substring and is skipped, even when its value
                                    // is right.
                                    if (user_formula[kp.Key] != null && user_formula[kp.Key].ToString().Contains("RANK.EQ"))
                                    {
                                        values.Add(kp.Key, kp.Value);
                                    }
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp0.setDescription("“产品销售统计表”工作表中，“销售额排名”列应使用RANK.EQ函数（降序）且结果正确");
                        sp0.setTotalScore(1.2);
                        sp0.setWrongInfoTemplet("当前“产品销售统计表”工作表中,第{key}单元格未使用RANK.EQ函数或结果错误");
                        sp0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp0.getResult());
                        totalScore += sp0.getUserScore();
                        foreach (string msg in sp0.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.8异常!(" + e.Message + ")");
                    }

                    try
                    {
                        //评分点1.9 产品季度销售额公式
                        ScorePoint sp0 = new ScorePoint("1.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate(ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // The range moves to J7:J26, a different row span from the C to G
                                // column checks, on the same sheet.
                                JObject user_formula = GetPrs.GetCellFormula(ref doc, "产品销售统计表", "J7:J26");
                                foreach (KeyValuePair<string, JToken> kp in GetPrs.GetCellValue(ref doc, "产品销售统计表", "J7:J26"))
                                {
                                    // "SUMIFS" contains "SUMIF" as a substring, so the second test
                                    // is what excludes SUMIFS formulas. A cell using SUMIFS adds
                                    // no key even when its value is right.
                                    if (user_formula[kp.Key] != null && user_formula[kp.Key].ToString().Contains("SUMIF") && !user_formula[kp.Key].ToString().Contains("SUMIFS"))
                                    {
                                        values.Add(kp.Key, kp.Value);
                                    }
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp0.setDescription("“产品销售统计表”工作表中，J7:J26应使用SUMIF函数且结果正确");
                        sp0.setTotalScore(1.2);
                        sp0.setWrongInfoTemplet("当前“产品销售统计表”工作表中，J7:J26单元格未使用SUMIF函数或结果错误");
                        sp0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp0.getResult());
                        totalScore += sp0.getUserScore();
                        foreach (string msg in sp0.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.9异常!(" + e.Message + ")");
                    }

                    try
                    {
                        //评分点1.10 产品季度销售额格式
                        ScorePoint sp0 = new ScorePoint("1.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate(ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // Applies the same format rule as 1.7 to J7:J26: codes with two
                                // decimals become true, codes with three or more become false, and
                                // other codes add no key.
                                foreach (KeyValuePair<string, JToken> kp in GetPrs.GetCellNumberingFormatCode(ref doc, "产品销售统计表", "J7:J26"))
                                {
                                    if (kp.Value.ToString().Contains("0.00"))
                                    {
                                        values[kp.Key] = true;
                                    }
                                    if (kp.Value.ToString().Contains("0.000"))
                                    {
                                        values[kp.Key] = false;
                                    }
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp0.setDescription("“产品销售统计表”工作表中，J7:J26数据格式应为数值型，保留小数点后2位");
                        sp0.setTotalScore(.5);
                        sp0.setWrongInfoTemplet("当前“产品销售统计表”工作表中，J7:J26数据格式未设置正确");
                        sp0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp0.getResult());
                        totalScore += sp0.getUserScore();
                        foreach (string msg in sp0.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.10异常(" + e.Message + ")");
                    }
                    
                    try
                    {
                        //评分点1.11 产品销售额占比公式
                        ScorePoint sp0 = new ScorePoint("1.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate(ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // Unlike the other value checks, this one reads cells directly
                                // from the worksheet, so every reference in K7:K26 gets a key even
                                // when the cell does not exist. A missing sheet leaves values
                                // empty.
                                Worksheet user_worksheet = Common.GetWorksheet(ref doc, "产品销售统计表");
                                if (user_worksheet != null)
                                {
                                    // Each reference that GetCellReferences yields is looked up
                                    // with GetCell and used as the key, so K7:K26 gives 20
                                    // entries.
                                    foreach (string r in Common.GetCellReferences("K7:K26"))
                                    {
                                        Cell cell = Common.GetCell(ref user_worksheet, r);
                                        if (cell != null && cell.CellValue != null)
                                        {
                                            // CellValue.Text is the stored value, not the
                                            // displayed text, so a cell shown as 12.35% is read as
                                            // its underlying fraction, for example 0.123456.
                                            string value = cell.CellValue.Text;
                                            try
                                            {
                                                // Rounding to four places keeps exactly the digits a
                                                // two-decimal percentage shows: 0.123456 becomes
                                                // 0.1235, displayed as 12.35%. The continue skips
                                                // the empty-string entry below.
                                                values.Add(r, Math.Round(double.Parse(value), 4));
                                                continue;
                                            }
                                            catch (Exception)
                                            {
                                                // Text that does not parse as a number is kept
                                                // unchanged as a string, so such a cell is compared
                                                // by its raw text.
                                                values.Add(r, value);
                                                continue;
                                            }
                                        }
                                        // Reached only when the cell is missing or has no
                                        // CellValue. Recording "" keeps a key for that reference,
                                        // so blank cells are still represented in values.
                                        values.Add(r, "");

                                    }
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp0.setDescription("“产品销售统计表”工作表中，K7:K26计算结果应正确");
                        sp0.setTotalScore(.5);
                        sp0.setWrongInfoTemplet("当前第{key}单元格结果不正确");
                        sp0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp0.getResult());
                        totalScore += sp0.getUserScore();
                        foreach (string msg in sp0.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.11异常(" + e.Message + ")");
                    }
                    
                    try
                    {
                        //评分点1.12 产品销售额占比公式格式
                        ScorePoint sp0 = new ScorePoint("1.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate(ref SpreadsheetDocument doc, ref JObject values)
                            {
                                foreach (KeyValuePair<string, JToken> kp in GetPrs.GetCellNumberingFormatCode(ref doc, "产品销售统计表", "K7:K26"))
                                {
                                    // Only the exact code "0.00%" counts. "0.0%" and "0.000%" add
                                    // no key, and a cell with any other code is simply absent from
                                    // values.
                                    if (kp.Value.ToString().Equals("0.00%"))
                                    {
                                        values[kp.Key] = true;
                                    }
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp0.setDescription("“产品销售统计表”工作表中，K7:K26数据格式应为百分比型，保留小数点后2位");
                        sp0.setTotalScore(.5);
                        sp0.setWrongInfoTemplet("当前第{key}单元格数据格式未设置正确");
                        sp0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp0.getResult());
                        totalScore += sp0.getUserScore();
                        foreach (string msg in sp0.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.12异常(" + e.Message + ")");
                    }
                    
                    // 条件格式检查
                    try
                    {
                        // Points 1.13 to 1.15 each repeat the same lookup of one icon-set
                        // conditional format on G3:G102 and inspect different positions of its
                        // thresholds and icons. Each point is worth 0.8.
                        ScorePoint sp8 = new ScorePoint("1.13", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // Any missing piece (the sheet here, or the matching conditional
                                // format below) returns early and leaves values empty.
                                Worksheet user_worksheet = Common.GetWorksheet(ref doc, "产品销售统计表");
                                if (user_worksheet == null)
                                {
                                    return;
                                }
                                // This ConditionalFormatting is the Office 2010 extension type
                                // aliased at the top, whose range sits in a ReferenceSequence
                                // child. The child's text must equal "G3:G102" exactly, so a rule
                                // applied to any other range is not found.
                                ConditionalFormatting conditionalFormatting = user_worksheet.Descendants<ConditionalFormatting>()
                                    .Where(c=> c.Elements<ReferenceSequence>().Any() && c.Elements<ReferenceSequence>().FirstOrDefault().InnerText == "G3:G102").FirstOrDefault();
                                if (conditionalFormatting == null)
                                {
                                    return;
                                }
                                // The value objects are the rule's thresholds in document order.
                                // The checks below depend on that order: position 0 must be the
                                // percent 0 entry and position 1 the num 30 entry.
                                IEnumerable<ConditionalFormattingValueObject> numValueObjects = conditionalFormatting.Descendants<ConditionalFormattingValueObject>();
                                // Each filter finds the first entry with the wanted type and text.
                                // The two filters match different types, so when both succeed the
                                // list holds at least two entries, and ElementAt(1) below cannot
                                // run past its end.
                                ConditionalFormattingValueObject percent0 = conditionalFormatting.Descendants<ConditionalFormattingValueObject>()
                                    .Where(c => c.Type.InnerText == "percent" && c.InnerText == "0").FirstOrDefault();
                                ConditionalFormattingValueObject num30 = conditionalFormatting.Descendants<ConditionalFormattingValueObject>()
                                    .Where(c => c.Type.InnerText == "num" && c.InnerText == "30").FirstOrDefault();

                                // Adds "refer" only when both thresholds exist and sit first and
                                // second; otherwise no key is added, and the icons are still
                                // checked below.
                                if (percent0 != null && num30 != null && numValueObjects.ElementAt(0).Equals(percent0) && numValueObjects.ElementAt(1).Equals(num30))
                                {
                                    values.Add("refer", true);
                                }

                                // The custom icons are also read in document order, and the first
                                // must be the 3Arrows set's id 2. Finding that icon guarantees at
                                // least one element when ElementAt(0) runs.
                                IEnumerable<ConditionalFormattingIcon> conditionalFormattingIcons = conditionalFormatting.Descendants<ConditionalFormattingIcon>();
                                ConditionalFormattingIcon conditionalFormattingIcon3Arrows = conditionalFormatting.Descendants<ConditionalFormattingIcon>()
                                    .Where(c => c.IconSet.InnerText == "3Arrows" && c.IconId.InnerText == "2").FirstOrDefault();
                                // "icon" is recorded independently of "refer", so values can end
                                // with neither key, either one, or both.
                                if (conditionalFormattingIcon3Arrows != null && conditionalFormattingIcons.ElementAt(0).Equals(conditionalFormattingIcon3Arrows))
                                {
                                    values.Add("icon", true);
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp8.setDescription("“产品销售统计表”工作表中，G3:G102排名值小于30的应用绿色向上箭头修饰");
                        sp8.setTotalScore(0.8);
                        sp8.setWrongInfoTemplet("当前未将排名值小于30的应用绿色向上箭头修饰");
                        sp8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp8.getResult());
                        totalScore += sp8.getUserScore();
                        foreach (string msg in sp8.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.13异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp8 = new ScorePoint("1.14", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                Worksheet user_worksheet = Common.GetWorksheet(ref doc, "产品销售统计表");
                                if (user_worksheet == null)
                                {
                                    return;
                                }
                                ConditionalFormatting conditionalFormatting = user_worksheet.Descendants<ConditionalFormatting>()
                                    .Where(c => c.Elements<ReferenceSequence>().Any() && c.Elements<ReferenceSequence>().FirstOrDefault().InnerText == "G3:G102").FirstOrDefault();
                                if (conditionalFormatting == null)
                                {
                                    return;
                                }
                                // Point 1.14 checks the third threshold: ElementAt(2) must be the
                                // first "num" entry whose text is "70". If that entry is found in
                                // a list of fewer than three value objects, ElementAt(2) throws
                                // and the point is reported through its catch.
                                IEnumerable<ConditionalFormattingValueObject> numValueObjects = conditionalFormatting.Descendants<ConditionalFormattingValueObject>();
                                ConditionalFormattingValueObject num70 = conditionalFormatting.Descendants<ConditionalFormattingValueObject>()
                                    .Where(c => c.Type.InnerText == "num" && c.InnerText == "70").FirstOrDefault();

                                if (num70 != null  && numValueObjects.ElementAt(2).Equals(num70))
                                {
                                    values.Add("refer", true);
                                }

                                IEnumerable<ConditionalFormattingIcon> conditionalFormattingIcons = conditionalFormatting.Descendants<ConditionalFormattingIcon>();
                                ConditionalFormattingIcon conditionalFormattingIconRedToBlack = conditionalFormatting.Descendants<ConditionalFormattingIcon>()
                                    .Where(c => c.IconSet.InnerText == "4RedToBlack" && c.IconId.InnerText == "3").FirstOrDefault();
                                // The third icon must be the 4RedToBlack set's id 3. As with the
                                // thresholds, when the match is found in a list of fewer than
                                // three icons, ElementAt(2) throws into the catch.
                                if (conditionalFormattingIconRedToBlack != null && conditionalFormattingIcons.ElementAt(2).Equals(conditionalFormattingIconRedToBlack))
                                {
                                    values.Add("icon", true);
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp8.setDescription("“产品销售统计表”工作表中，G3:G102排名值大于或等于70的应用红色圆修饰");
                        sp8.setTotalScore(0.8);
                        sp8.setWrongInfoTemplet("当前未将排名值大于或等于70的应用红色圆修饰");
                        sp8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp8.getResult());
                        totalScore += sp8.getUserScore();
                        foreach (string msg in sp8.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.14异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp8 = new ScorePoint("1.15", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                Worksheet user_worksheet = Common.GetWorksheet(ref doc, "产品销售统计表");
                                if (user_worksheet == null)
                                {
                                    return;
                                }
                                ConditionalFormatting conditionalFormatting = user_worksheet.Descendants<ConditionalFormatting>()
                                    .Where(c => c.Elements<ReferenceSequence>().Any() && c.Elements<ReferenceSequence>().FirstOrDefault().InnerText == "G3:G102").FirstOrDefault();
                                if (conditionalFormatting == null)
                                {
                                    return;
                                }
                                // Point 1.15 records only an "icon" key, taken from the icon at
                                // position 1, which must be the 3ArrowsGray set's id 1.
                                IEnumerable<ConditionalFormattingIcon> conditionalFormattingIcons = conditionalFormatting.Descendants<ConditionalFormattingIcon>();
                                ConditionalFormattingIcon conditionalFormattingIcon3ArrowsGray = conditionalFormatting.Descendants<ConditionalFormattingIcon>()
                                    .Where(c => c.IconSet.InnerText == "3ArrowsGray" && c.IconId.InnerText == "1").FirstOrDefault();
                                // Finding the icon guarantees at least one element but not two, so
                                // when it is the only icon, ElementAt(1) throws and the point is
                                // reported through its catch.
                                if (conditionalFormattingIcon3ArrowsGray != null && conditionalFormattingIcons.ElementAt(1).Equals(conditionalFormattingIcon3ArrowsGray))
                                {
                                    values.Add("icon", true);
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp8.setDescription("“产品销售统计表”工作表中，G3:G102其余应用灰色侧箭头修饰");
                        sp8.setTotalScore(0.8);
                        sp8.setWrongInfoTemplet("当前未将其余排名应用灰色侧箭头修饰");
                        sp8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp8.getResult());
                        totalScore += sp8.getUserScore();
                        foreach (string msg in sp8.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.15异常(" + e.Message + ")");
                    }

                    //图表 --------------------------
                    try
                    {
                        // Uses the same three-key list that 2.2 starts its values from, so both
                        // points compare these chart properties. This point's comparison rests
                        // entirely on those keys.
                        ScorePoint sp11 = new ScorePoint("2.1", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, "产品销售统计表",
                            new List<string> { "barChart_barDir_val", "barChart_grouping_val", "lineChart_grouping_val" }, CheckPrs.CheckMode.Equal));
                        sp11.setDescription("“产品销售统计表”工作表中，应建立“簇状柱形图”（用“推荐的图表”中的第一个）");
                        sp11.setSolution("同上");
                        sp11.setTotalScore(1.0);
                        sp11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp11.setWrongInfoTemplet("当前“产品销售统计表”工作表中图表类型错误");

                        data.Add(sp11.getResult());
                        totalScore += sp11.getUserScore();
                        foreach (string msg in sp11.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp11 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // Assigning to the ref parameter replaces the caller's object, so
                                // values starts as the result of GetChartProperties, and the data
                                // points below are added to it.
                                values = GetPrs.GetChartProperties(ref doc, "产品销售统计表", new List<string> { "barChart_barDir_val", "barChart_grouping_val", "lineChart_grouping_val" });
                                Worksheet user_worksheet = Common.GetWorksheet(ref doc, "产品销售统计表");
                                // Each link is tested before use: the worksheet, its drawings
                                // part, and at least one chart part. A sheet without a chart keeps
                                // only what GetChartProperties returned.
                                if (user_worksheet != null && user_worksheet.WorksheetPart.DrawingsPart != null && user_worksheet.WorksheetPart.DrawingsPart.ChartParts.Count() > 0)
                                {
                                    // Only the first chart part is examined, and it must contain a
                                    // Chart element before any bar chart is searched.
                                    C.ChartSpace user_chartSpace = user_worksheet.WorksheetPart.DrawingsPart.ChartParts.FirstOrDefault().ChartSpace;
                                    if (user_chartSpace != null && user_chartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().Any())
                                    {
                                        // The first bar chart anywhere under the chart space is
                                        // used. With none, the delegate returns with only the
                                        // chart-type properties recorded.
                                        DocumentFormat.OpenXml.Drawing.Charts.BarChart barChart = user_chartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.BarChart>().FirstOrDefault();
                                        if (barChart == null)
                                        {
                                            return;
                                        }
                                        // The NumericPoint elements under the bar chart hold the
                                        // cached numbers of its series, so their texts reflect the
                                        // source range. Each text becomes a key set to true; for
                                        // example, cached values 12.35 and 8.2 yield keys "12.35"
                                        // and "8.2".
                                        foreach (C.NumericPoint numericPoint in barChart.Descendants<C.NumericPoint>())
                                        {
                                            // JObject.Add throws when the key already exists. Two
                                            // points with the same cached text therefore make the
                                            // delegate throw, and the point is reported through
                                            // its catch instead of being scored.
                                            values.Add(numericPoint.InnerText, true);
                                        }
                                    }
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp11.setDescription("“产品销售统计表”工作表中，簇状柱形图数据来源应为I6:K26");
                        sp11.setSolution("同上");
                        sp11.setTotalScore(1.0);
                        sp11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp11.setWrongInfoTemplet("当前“产品销售统计表”工作表中簇状柱形图数据来源错误");

                        data.Add(sp11.getResult());
                        totalScore += sp11.getUserScore();
                        foreach (string msg in sp11.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }

                    try
                    {
                        // The title comparison is done entirely by CheckChartTitle with
                        // CheckMode.Equal. The argument 1 is the same value that 2.4, 2.7 and 2.8
                        // pass to Common.GetChartPart.
                        ScorePoint sp11 = new ScorePoint("2.3", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "产品销售统计表",
                            1, CheckPrs.CheckMode.Equal, false));
                        sp11.setDescription("“产品销售统计表”工作表中，图表标题应为“产品销售统计图”");
                        sp11.setSolution("同上");
                        sp11.setTotalScore(0.5);
                        sp11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp11.setWrongInfoTemplet("当前“产品销售统计表”工作表中图表标题设置错误");

                        data.Add(sp11.getResult());
                        totalScore += sp11.getUserScore();
                        foreach (string msg in sp11.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp11 = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                Worksheet user_worksheet = Common.GetWorksheet(ref doc, "产品销售统计表");
                                if (user_worksheet != null && user_worksheet.WorksheetPart.DrawingsPart != null)
                                {
                                    // The chart part picked with 1 is the same one the later chart
                                    // points read. A null part ends the delegate with values
                                    // empty.
                                    ChartPart user_chartPart = Common.GetChartPart(user_worksheet, 1);
                                    if (user_chartPart == null)
                                    {
                                        return;
                                    }
                                    // The null-conditional chain yields null when there is no
                                    // chart style part, so such a chart records no "style" key
                                    // instead of throwing.
                                    var user_stylePart = user_chartPart.ChartStyleParts?.FirstOrDefault()?.ChartStyle;
                                    if (user_stylePart != null)
                                    {
                                        // The style Id is compared as stored. Id?.Value is null
                                        // when the attribute is absent, and the key is then added
                                        // with a null value.
                                        values.Add("style", user_stylePart.Id?.Value);
                                    }
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp11.setDescription("“产品销售统计表”工作表中，图表应用“样式3”");
                        sp11.setSolution("");
                        sp11.setTotalScore(0.5);
                        sp11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp11.setWrongInfoTemplet("当前“产品销售统计表”工作表中图表样式未修改为“样式3”");

                        data.Add(sp11.getResult());
                        totalScore += sp11.getUserScore();
                        foreach (string msg in sp11.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Only the two listed keys are compared, so other formatting of the series
                        // does not affect this point.
                        ScorePoint sp11 = new ScorePoint("2.5", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, "产品销售统计表",
                            new List<string> { "barChart_ser_spPr_solidFill_schemeClr_val", "barChart_ser_spPr_solidFill_schemeClr_lumMod_val" }, CheckPrs.CheckMode.Equal));
                        sp11.setDescription("“产品销售统计表”工作表中，“销售额”数据系列格式应为纯色填充“橄榄色，个性色3，深色25%”");
                        sp11.setSolution("同上");
                        sp11.setTotalScore(0.5);
                        sp11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp11.setWrongInfoTemplet("当前“产品销售统计表”工作表中图表标题设置错误");

                        data.Add(sp11.getResult());
                        totalScore += sp11.getUserScore();
                        foreach (string msg in sp11.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }

                    try
                    {
                        // A single key is checked, so this point's full 1.0 weight rests on that
                        // one property.
                        ScorePoint sp11 = new ScorePoint("2.6", CheckPrs.CheckChartProperties(ref user_doc, ref answer_doc, "产品销售统计表",
                            new List<string> { "plotArea_catAx_txPr_bodyPr_rot" }, CheckPrs.CheckMode.Equal));
                        sp11.setDescription("“产品销售统计表”工作表中，横坐标轴对齐方式应为竖排文本、所有文字应旋转270度");
                        sp11.setSolution("同上");
                        sp11.setTotalScore(1.0);
                        sp11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp11.setWrongInfoTemplet("当前“产品销售统计表”工作表中横坐标文字方向设置错误");

                        data.Add(sp11.getResult());
                        totalScore += sp11.getUserScore();
                        foreach (string msg in sp11.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常(" + e.Message + ")");
                    }


                    try
                    {
                        ScorePoint sp11 = new ScorePoint("2.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate(ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // The left axis's entries are first read into this local object
                                // and then reduced to true or false. Only the decimal-place rule
                                // is compared, not the exact format code.
                                JObject propertyValue = new JObject();
                                Worksheet user_worksheet = Common.GetWorksheet(ref doc, "产品销售统计表");
                                if (user_worksheet != null && user_worksheet.WorksheetPart.DrawingsPart != null)
                                {
                                    ChartPart user_chartPart = Common.GetChartPart(user_worksheet, 1);
                                    if (user_chartPart == null)
                                    {
                                        return;
                                    }
                                    C.PlotArea user_plotArea = user_chartPart.ChartSpace.Descendants<C.PlotArea>().FirstOrDefault();
                                    if (user_plotArea == null)
                                    {
                                        return;
                                    }
                                    // Value axes are told apart by AxisPosition: "l" here and "r"
                                    // in 2.8. A chart with no value axis at "l" leaves values
                                    // empty.
                                    C.ValueAxis user_valueAxis = user_plotArea.Elements<C.ValueAxis>()
                                        .Where(v => v.AxisPosition.Val.InnerText == "l").FirstOrDefault();
                                    if (user_valueAxis == null)
                                    {
                                        return;
                                    }
                                    // GetChildAttributes fills propertyValue with the axis's
                                    // "numFmt_formatCode" entry, which the loop below converts.
                                    Common.GetChildAttributes(user_valueAxis, new List<string> { "numFmt_formatCode" }, ref propertyValue);

                                    foreach (var kp in propertyValue)
                                    {
                                        // "0", "#,##0" and "General" become true. Codes with
                                        // decimals such as "0.0" or "0.00" contain "0.0", so the
                                        // second test turns them to false. A code containing
                                        // neither pattern adds no key.
                                        if (kp.Value.ToString().Contains("0") || kp.Value.ToString().Contains("General"))
                                        {
                                            values[kp.Key] = true;
                                        }
                                        if (kp.Value.ToString().Contains("0.0"))
                                        {
                                            values[kp.Key] = false;
                                        }
                                    }
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp11.setDescription("“产品销售统计表”工作表中，主要纵坐标轴的小数位数应为0");
                        sp11.setSolution("同上");
                        sp11.setTotalScore(0.5);
                        sp11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp11.setWrongInfoTemplet("当前“产品销售统计表”工作表中，主要纵坐标轴的小数位数设置错误");

                        data.Add(sp11.getResult());
                        totalScore += sp11.getUserScore();
                        foreach (string msg in sp11.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常(" + e.Message + ")");
                    }

                    try
                    {
                        ScorePoint sp11 = new ScorePoint("2.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate(ref SpreadsheetDocument doc, ref JObject values)
                            {
                                Worksheet user_worksheet = Common.GetWorksheet(ref doc, "产品销售统计表");
                                if (user_worksheet != null && user_worksheet.WorksheetPart.DrawingsPart != null)
                                {
                                    ChartPart user_chartPart = Common.GetChartPart(user_worksheet, 1);
                                    if (user_chartPart == null)
                                    {
                                        return;
                                    }
                                    C.PlotArea user_plotArea = user_chartPart.ChartSpace.Descendants<C.PlotArea>().FirstOrDefault();
                                    if (user_plotArea == null)
                                    {
                                        return;
                                    }
                                    // The right-hand axis is read here, and its entries go
                                    // straight into values. Unlike 2.7, the raw format code itself
                                    // is compared with the answer document's.
                                    C.ValueAxis user_valueAxis = user_plotArea.Elements<C.ValueAxis>()
                                        .Where(v => v.AxisPosition.Val.InnerText == "r").FirstOrDefault();
                                    if (user_valueAxis == null)
                                    {
                                        return;
                                    }
                                    Common.GetChildAttributes(user_valueAxis, new List<string> { "numFmt_formatCode" }, ref values);
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp11.setDescription("“产品销售统计表”工作表中，次要纵坐标轴的小数位数应为0");
                        sp11.setSolution("同上");
                        sp11.setTotalScore(0.5);
                        sp11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp11.setWrongInfoTemplet("当前“产品销售统计表”工作表中，次要纵坐标轴的小数位数设置错误");

                        data.Add(sp11.getResult());
                        totalScore += sp11.getUserScore();
                        foreach (string msg in sp11.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常(" + e.Message + ")");
                    }


                    try
                    {
                        // The required range I29:P45 appears only in the description and message
                        // texts. The call itself passes 1 and the numbers 0, 99, 0 and 99 to
                        // CheckChartPosition.
                        ScorePoint sp11 = new ScorePoint("2.9", CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, 
                            "产品销售统计表", 1, CheckPrs.CheckMode.Equal, 0, 99, 0, 99));
                        sp11.setDescription("“产品销售统计表”工作表中，图表应插入到I29:P45单元格区域");
                        sp11.setSolution(" ");
                        sp11.setTotalScore(0.5);
                        sp11.setWrongInfoTemplet("当前“产品销售统计表”工作表中图表插入的位置不是“I29:P45”");
                        sp11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp11.getResult());
                        totalScore += sp11.getUserScore();
                        foreach (string msg in sp11.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.9异常!(" + e.Message + ")");
                    }

                    try
                    {
                        //评分点2.10 重命名工作表
                        ScorePoint sp5 = new ScorePoint("2.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // Sheet names are read from the workbook itself rather than a
                                // worksheet, so this point can still run when the renamed sheet
                                // the other points look up is missing.
                                Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                                if (sheets != null)
                                {
                                    // Names are matched exactly, and both names are tracked. The
                                    // comparison is therefore on which of the two names exist, not
                                    // only on whether the new one does.
                                    foreach (Sheet sheet in sheets.Elements<Sheet>())
                                    {
                                        if (sheet.Name.ToString().Equals("产品销售统计表"))
                                        {
                                            values.Add("产品销售统计表", true); continue;
                                        }
                                        if (sheet.Name.ToString().Equals("Sheet1"))
                                        {
                                            values.Add("Sheet1", true); continue;
                                        }
                                    }
                                    // The JObject indexer returns null for a missing key, which is
                                    // how absent names are detected. When Sheets exists, both keys
                                    // are present afterwards; for example, a workbook still named
                                    // Sheet1 gives 产品销售统计表 false and Sheet1 true.
                                    if (values["产品销售统计表"] == null) values.Add("产品销售统计表", false);
                                    if (values["Sheet1"] == null) values.Add("Sheet1", false);
                                }

                            }), CheckPrs.CheckMode.Equal));
                        sp5.setDescription("“Sheet1”工作表应重命名为“产品销售统计表”");
                        sp5.setSolution(" ");
                        sp5.setTotalScore(.5);
                        sp5.setWrongInfoTemplet("当前未将工作表Sheet1重命名为“产品销售统计表”(需将该点完成后才能检测到前面的操作)");
                        sp5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp5.getResult());
                        totalScore += sp5.getUserScore();
                        foreach (string msg in sp5.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.10异常!(" + e.Message + ")");
                    }

                    try
                    {
                        //评分点3.1 排序检查
                        ScorePoint sp7 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            new GetPrs.Func(delegate (ref SpreadsheetDocument doc, ref JObject values)
                            {
                                // The sort is judged from another sheet, "产品销售情况表", using only
                                // rows 2 to 5 of columns D and E.
                                JObject locationValue = GetPrs.GetCellValue(ref doc, "产品销售情况表", "D2:E5");
                                // Keys are a running counter instead of cell references, so values
                                // are compared by their order among non-empty cells. For example,
                                // D2 "A", E2 empty and D3 "B" yield "0" for "A" and "1" for "B".
                                // An empty cell shifts later values to lower indexes. The order
                                // follows GetCellValue's enumeration, and JObject keeps insertion
                                // order.
                                int index = 0;
                                foreach (KeyValuePair<string, JToken> kp in locationValue)
                                {
                                    if (kp.Value.ToString() != "")
                                    {
                                        values.Add((index++).ToString(), kp.Value);
                                    }
                                }
                            }), CheckPrs.CheckMode.Equal));
                        sp7.setDescription("产品销售情况表中，应按主要关键字“季度”的升序和次要关键字“产品名称”的降序排序");
                        sp7.setSolution(" ");
                        sp7.setTotalScore(1.0);
                        sp7.setWrongInfoTemplet("当前“产品销售情况表”工作表中筛选条件未设置正确");
                        sp7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp7.getResult());
                        totalScore += sp7.getUserScore();
                        foreach (string msg in sp7.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                    
                    try
                    {
                        //评分点3.2 分类汇总结果
                        ScorePoint sp0 = new ScorePoint("3.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc,
                            "产品销售情况表", "D2:D121", CheckPrs.CheckMode.Equal, true));
                        // The subtotal result is judged by CheckCellText comparing the text of
                        // D2:D121 on "产品销售情况表" with the answer's, a far longer range than the
                        // block used by 3.1. The final true argument is passed through to
                        // CheckCellText.
                        sp0.setDescription("产品销售情况表中，分类汇总结果应正确");
                        sp0.setSolution("同上。");
                        sp0.setTotalScore(1.0);
                        sp0.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp0.setWrongInfoTemplet("当前“产品销售情况表”工作表中，分类汇总结果错误");

                        data.Add(sp0.getResult());
                        totalScore += sp0.getUserScore();
                        foreach (string msg in sp0.getWrongInfo())
                            wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
                    }
                    // The answer document is closed inside the branch that opened it, after all
                    // points ran. Nulling the field leaves no closed document referenced by the
                    // instance.
                    answer_doc.Close();
                    answer_doc = null;
                }

                // Runs whether or not the answer file opened, because it sits after the inner if.
                user_doc.Close();
                user_doc = null;
            }

            // "data", "OpenDocErrors" and "WrongInfo" are each added only when non-empty, so a
            // reader of the result must treat all three keys as optional.
            if (data.HasValues)
            {
                results.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // "Score", "Count" and "Style" are always present. Count is data.Count, the number of
            // completed points, which drops below 27 when points throw; for example, two failed
            // points give 25. Style is the fixed text "Table".
            results.Add("Score", totalScore);
            results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }
    }
}
