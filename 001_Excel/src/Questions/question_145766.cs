/*
 * Grades one submitted workbook against a reference workbook for a fixed list of spreadsheet
 * exercises and returns the outcome as a JSON object. Check opens the submitted file first and the
 * reference file only if that succeeded, then runs each score point in its own try block. Each
 * point is built from a CheckPrs comparison and given its description, maximum score and message
 * template; it then adds its result entry, its user score and its wrong-info messages to the
 * instance fields. Several points pass an inline delegate that reads one document and writes
 * reduced keys into a values object, so that, for example, two conditional-format formulas written
 * differently can end up as the same string. After all points the reference document is closed
 * before the submitted one, and the gathered arrays and total are packed into the returned object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.CustomProperties;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;



namespace Excel.Questions
{
    /// <summary>
    /// Holds the output arrays and the running total as instance fields that Check fills and never
    /// resets, so each instance supports one Check call. A second call would add to the first
    /// call's arrays and score, and its results.Add of "Score" or "Style" would throw, because
    /// JObject.Add rejects a key that already exists.
    /// </summary>
    class question_145766
    {
        /// <summary>
        /// Receives one getResult() entry for each score point that reaches result.Add, in the
        /// order the points run. A point whose block throws before that line leaves no entry here.
        /// The array is returned under "data", and its size becomes "Count".
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Collects every message yielded by Common.OpenDoc for both files, those for the submitted
        /// file first. It is returned under "OpenDocErrors" only when it holds at least one entry.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Gathers the lines from each point's getWrongInfo(), plus one line for each point whose
        /// block threw. That line carries a point label and the exception's Message in parentheses.
        /// The array is returned under "WrongInfo" only when it is not empty.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// The object Check returns. Its keys are all added at the end of Check, in the order data,
        /// OpenDocErrors, WrongInfo, Count, Score, Style. The first four appear only when there is
        /// something to report.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Sum of getUserScore() over the points that reached that call. It starts at 0, which is
        /// what Score reports when either file fails to open. The setTotalScore maxima in Check add
        /// up to 30. Summing doubles such as 0.7 can leave the total a tiny fraction away from a
        /// round number.
        /// </summary>
        private double totalScore;
        /// <summary>
        /// Passed to Common.OpenDoc as the second argument, next to the caller's path for the
        /// submitted file; answer_file plays the same role for the reference file.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Set through the ref argument of Common.OpenDoc, and Check treats null after that call as
        /// a failed open. It is passed by ref into every check and delegate, then closed and reset
        /// to null once all points have run.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        /// <summary>
        /// Opened only after user_doc succeeds, and closed first at the end, so its lifetime lies
        /// inside user_doc's. When it is null after OpenDoc, all score points are skipped, but
        /// user_doc is still closed.
        /// </summary>
        private SpreadsheetDocument answer_doc;
        /// <summary>
        /// Returns the fixed string "available". It reads no state and does not depend on Check
        /// having run.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Runs the whole grading pass for one pair of paths, in nested order: open the submitted
        /// file, then the reference file, run the score points in fixed order, close the reference
        /// and then the submitted file, and build the result object. The object is returned even
        /// when nothing could be opened. Exceptions inside a score point are caught per point, so
        /// one failing check does not stop the later ones.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            SharedStrings SharedStrings_1 = new SharedStrings();
            foreach (string item in Common.OpenDoc(user_file_path, user_file, ref user_doc))//打开user_file_path
            {
                openDocErrors.Add(item);
            }
            // A failed open of the submitted file skips the reference file and every score point.
            // The returned object then holds only Score 0, Style "Table" and, if OpenDoc yielded
            // messages, OpenDocErrors.
            if (user_doc != null)
            {
                // Messages from opening the reference file go into the same array as those for the
                // submitted file, after them.
                foreach (string item in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))//打开answer_file_path
                {
                    openDocErrors.Add(item);
                }
                // Every score point needs both documents, so all of them sit inside this test.
                // Closing answer_doc also sits here, because the document is only open in this
                // branch.
                if (answer_doc != null)
                {
                    // Each score point follows the same steps. It builds a ScorePoint from an id
                    // and a CheckPrs comparison, then sets description, solution text, maximum
                    // score, wrong-info template and marking mode. Finally it adds its result, its
                    // user score and its wrong-info lines. The try around each point stops an
                    // exception from one check, including one thrown while the comparison runs,
                    // from ending the pass.
                    try
                    {
                        // Compares the defined name "产品信息" in the submitted and the reference
                        // workbook with CheckMode.Equal. The cell range it should cover appears
                        // only in the description and template text; it is not passed to the
                        // check.
                        ScorePoint scorePoint_1 = new ScorePoint("2.1", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "产品信息", CheckPrs.CheckMode.Equal));
                        scorePoint_1.setDescription("Excel.xlsx中，“产品信息”工作表的单元格区域A1:D78应定义名称为“产品信息”");
                        scorePoint_1.setSolution(" ");
                        // Maximum score 0.5; the two defined-name points together are worth 1 of
                        // the 30 total.
                        scorePoint_1.setTotalScore(0.5);
                        scorePoint_1.setWrongInfoTemplet("当前未对“产品信息”工作表的A1:D78区域命名为“产品信息”，或者所命名的单元格区域不是“A1:D78”");
                        scorePoint_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_1.getResult());
                        // getResult is stored before getUserScore is read, so the result entry and
                        // the score are added as separate steps.
                        totalScore += scorePoint_1.getUserScore();
                        foreach (string item in scorePoint_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any exception in this block, including one inside CheckDefinedName,
                        // becomes one wrong-info line with a point label and ex.Message. Nothing
                        // reaches result or totalScore for this point unless the throw came after
                        // those calls.
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same defined-name comparison as 2.1, for the name "客户信息", with the same
                        // 0.5 maximum.
                        ScorePoint scorePoint_2 = new ScorePoint("2.2", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "客户信息", CheckPrs.CheckMode.Equal));
                        scorePoint_2.setDescription("Excel.xlsx中，“客户信息”工作表的单元格区域A1:G92应定义名称为“客户信息”");
                        scorePoint_2.setSolution(" ");
                        scorePoint_2.setTotalScore(0.5);
                        scorePoint_2.setWrongInfoTemplet("当前未对“客户信息”工作表的A1:G92区域命名为“客户信息”，或者所命名的单元格区域不是“A1:G92”");
                        scorePoint_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_2.getResult());
                        totalScore += scorePoint_2.getUserScore();
                        foreach (string item in scorePoint_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }


                    try
                    {
                        // Compares the text of C2:C7 on "订单明细" between the two workbooks with
                        // CheckMode.Equal. Only those six cells take part, so rows below C7 do not
                        // affect this point. The final true argument is the same in every
                        // CheckCellText call in this method.
                        ScorePoint scorePoint_3 = new ScorePoint("3.1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "订单明细", "C2:C7", CheckPrs.CheckMode.Equal, true));
                        scorePoint_3.setDescription("“订单明细”工作表中C列单元格值应与参考答案一致");
                        scorePoint_3.setSolution(" ");
                        scorePoint_3.setTotalScore(1);
                        scorePoint_3.setWrongInfoTemplet("当前“订单明细”表C列中填入的内容存在错误");
                        scorePoint_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_3.getResult());
                        totalScore += scorePoint_3.getUserScore();
                        foreach (string item in scorePoint_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same six-row text comparison, for D2:D7. Its solution text "同上" points
                        // back to the previous point.
                        ScorePoint scorePoint_4 = new ScorePoint("3.1.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "订单明细", "D2:D7", CheckPrs.CheckMode.Equal, true));

                        scorePoint_4.setDescription("“订单明细”工作表中D列单元格值应与参考答案一致");
                        scorePoint_4.setSolution("同上");
                        scorePoint_4.setTotalScore(1);
                        scorePoint_4.setWrongInfoTemplet("当前“订单明细”表D列中填入的内容存在错误");
                        scorePoint_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_4.getResult());
                        totalScore += scorePoint_4.getUserScore();
                        foreach (string item in scorePoint_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same comparison for E2:E7. Point 3.3.2 checks the number format of
                        // column E, so a wrong value and a wrong format are scored separately.
                        ScorePoint scorePoint_5 = new ScorePoint("3.1.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "订单明细", "E2:E7", CheckPrs.CheckMode.Equal, true));
                        scorePoint_5.setDescription("“订单明细”工作表中E列单元格值应与参考答案一致");
                        scorePoint_5.setSolution("同上");
                        scorePoint_5.setTotalScore(1);
                        scorePoint_5.setWrongInfoTemplet("当前“订单明细”表E列中填入的内容存在错误");
                        scorePoint_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_5.getResult());
                        totalScore += scorePoint_5.getUserScore();
                        foreach (string item in scorePoint_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + ex.Message + ")");
                    }


                    try
                    {
                        // Point 3.2.1 passes CheckCustomProperties both documents and an inline
                        // delegate. The delegate reads only its doc parameter and writes into
                        // values, so the same code serves whichever document it is called with. It
                        // records facts about the number formats of G2:G8 in two passes: one reads
                        // the stylesheet directly, the other goes through GetPrs.
                        ScorePoint scorePoint_6 = new ScorePoint("3.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // If "订单明细" is missing, the first pass adds nothing and control falls
                            // through to the GetPrs pass below.
                            Worksheet wk = Common.GetWorksheet(ref doc, "订单明细");
                            if (wk != null)
                            {
                                foreach (string ref_str in Common.GetCellReferences("G2:G8"))
                                {
                                    // A cell that is absent or carries no StyleIndex gets no key
                                    // from this pass. Such a cell is marked in values only by that
                                    // missing key.
                                    Cell st_cell = Common.GetCell(ref wk, ref_str);
                                    if (st_cell != null && st_cell.StyleIndex != null)
                                    {
                                        // StyleIndex is a zero-based index into the stylesheet's
                                        // cellXfs list, and the CellFormat there names the format
                                        // through NumberFormatId. For example, StyleIndex 5
                                        // selects the sixth CellFormat. An index beyond the list
                                        // makes ElementAt throw, which the point's catch turns
                                        // into a wrong-info line.
                                        int cellXfItemIndex = int.Parse(st_cell.StyleIndex.ToString());
                                        Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                        String numFmtId = stylesheet.CellFormats.Elements<CellFormat>().ElementAt(cellXfItemIndex).NumberFormatId.ToString();
                                        // Built-in format ids normally have no entry in
                                        // NumberingFormats. A cell using one of them, or a
                                        // stylesheet without a NumberingFormats element, gets no
                                        // key from this pass.
                                        if (stylesheet.NumberingFormats != null)
                                        {
                                            // The match is on the id's string form, and
                                            // FirstOrDefault takes the first entry with that id.
                                            NumberingFormat numberingFormat = stylesheet.NumberingFormats.Elements<NumberingFormat>().Where(n => n.NumberFormatId.ToString() == numFmtId).FirstOrDefault();
                                            if (numberingFormat != null)
                                            {
                                                String formatCode = numberingFormat.FormatCode.ToString();
                                                Console.WriteLine(formatCode);
                                                // The key doubles the cell reference, so G2 becomes
                                                // "G2G2". A format containing the exact text 0%;"-"
                                                // records false, and any other custom format records
                                                // true. For example, 0%;-0%;"-" contains that text
                                                // and gives false, while 0%;-0%;0% gives true.
                                                if (formatCode.ToString().Contains("0%;\"-\""))
                                                {
                                                    //是否保留0%
                                                    values.Add(ref_str + ref_str, false);
                                                }
                                                else
                                                {
                                                    values.Add(ref_str + ref_str, true);
                                                }
                                                if (formatCode.Split(';').Length > 1)
                                                {
                                                    formatCode = formatCode.Split(';').First().TrimEnd(" )_\\;".ToArray()) + formatCode.Split(';').Last().TrimEnd(" )_\\;".ToArray());
                                                }
                                                else
                                                {
                                                    formatCode = formatCode.Split(';').First().TrimEnd(" )_\\;".ToArray());
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        JObject result_1 = new JObject();

                            // Second pass: GetCellsNumberingFormatCode returns an object whose
                            // properties pair a cell key with a format code for G2:G8. Each code
                            // is reduced below to a short signature string.
                            result_1 = GetPrs.GetCellsNumberingFormatCode(ref doc, "订单明细", new string[] { "G2:G8" });
                            JObject re = GetPrs.GetCellValue(ref doc, "订单明细", "G2:G8", true);
                        foreach (var r1 in result_1)
                        {
                            string formatCode =r1.Value.ToString();
                            string rfc = "";
                            // The signature keeps only two facts. "0%" is added when the code
                            // shows a whole-number percentage: it contains 0% or #% and contains
                            // neither .0 nor .#. So 0% and #,##0% qualify and 0.0% does not. With
                            // the hyphen step below, 0%;"-" gives "0%-", while 0.00% and General
                            // both give an empty string.
                            if ((formatCode.Contains("0%") || formatCode.Contains("#%")) && !formatCode.Contains(".0") && !formatCode.Contains(".#"))
                            {
                                rfc += "0%";
                            }
                            // Contains matches any hyphen, including a minus sign in a negative
                            // section, so 0%;-0% also ends up as "0%-".
                            if (formatCode.Contains("-"))
                            {
                                rfc += "-";
                            }
                            // Each key from GetPrs is added unchanged, with its signature. A key
                            // already present in values would make JObject.Add throw, and the
                            // point would end in its catch.
                            values.Add(r1.Key, rfc);

                        }

                    }, CheckPrs.CheckMode.Equal));
                        scorePoint_6.setDescription("“订单明细”工作表中G2:G907区域应设置单元格格式，使折扣为0的单元格显示“-”，折扣大于0的单元格显示为百分比格式，并保留0位小数");
                        scorePoint_6.setSolution(" ");
                        scorePoint_6.setTotalScore(1);
                        scorePoint_6.setWrongInfoTemplet("当前“订单明细表”G2:G907区域的单元格格式设置错误");
                        scorePoint_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_6.getResult());
                        totalScore += scorePoint_6.getUserScore();
                        foreach (string item in scorePoint_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_7 = new ScorePoint("3.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {

                        // Point 3.3.1 needs two facts for each cell of H2:H100. GetCellFormula
                        // shows whether the cell has a formula, and GetCellValue, with its last
                        // flag true, gives the value.
                        JObject result_2 = GetPrs.GetCellFormula(ref doc, "订单明细", "H2:H100");

                        JObject result_3 = GetPrs.GetCellValue(ref doc, "订单明细", "H2:H100", true);




                        // Only cells found in both results are kept, matched by property key, and
                        // the value comes from result_3. A cell with the right number typed in as
                        // a constant is therefore left out. For example, if H5 has a formula and
                        // H6 a typed number, only H5's key appears in values.
                        foreach (var r in result_3)
                            {
                                if (result_2[r.Key] != null)
                                {
                                values.Add(r.Key, r.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_7.setDescription("“订单明细”工作表中H列单元格应使用公式，且单元格值与参考答案一致");
                        scorePoint_7.setSolution("");
                        scorePoint_7.setTotalScore(1);
                        scorePoint_7.setWrongInfoTemplet("当前“订单明细”表的H2:H907区域未使用公式，或单元格值与参考答案不一致");
                        scorePoint_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_7.getResult());
                        totalScore += scorePoint_7.getUserScore();
                        foreach (string item in scorePoint_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_9 = new ScorePoint("3.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Point 3.3.2 reads the format codes for E2:E50 and adds a true entry
                            // only for cells whose code passes the currency test below. Cells that
                            // fail add no key at all, so the outcome rests on which keys are
                            // present.
                            JObject result_4 = GetPrs.GetCellsNumberingFormatCode(ref doc, "订单明细", new string[] { "E2:E50" });
                            foreach (var r in result_4)
                            {
                                Console.WriteLine(r.Value.ToString());
                                // A code passes when it contains the ¥ sign and the pattern
                                // #,##0.00, and no @ text placeholder. For example,
                                // ¥#,##0.00;¥-#,##0.00 passes, ¥#,##0 fails for lacking .00, and
                                // #,##0.00 fails for lacking the sign.
                                if (r.Value.ToString().Contains("¥") && r.Value.ToString().Contains("#,##0.00") && !r.Value.ToString().Contains("@"))
                                {
                                    values.Add(r.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_9.setDescription("“订单明细”工作表中E列单元格格式应修改为“货币”，小数位数为“2”");
                        scorePoint_9.setSolution(" ");
                        scorePoint_9.setTotalScore(0.7);
                        scorePoint_9.setWrongInfoTemplet("当前“订单明细”表的E列单元格格式未设置为“货币”，或者保留小数位数未设置为2");
                        scorePoint_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_9.getResult());
                        totalScore += scorePoint_9.getUserScore();
                        foreach (string item in scorePoint_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_10 = new ScorePoint("3.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {

                            // Point 3.3.3 applies the same ¥, #,##0.00 and no-@ test to H2:H50. H
                            // is also the formula column of 3.3.1, so these rows are judged for
                            // format here and for formulas there.
                            JObject result_5 = GetPrs.GetCellsNumberingFormatCode(ref doc, "订单明细", new string[] { "H2:H50" });
                            foreach (var r in result_5)
                            {
                                if (r.Value.ToString().Contains("¥") && r.Value.ToString().Contains("#,##0.00") && !r.Value.ToString().Contains("@"))
                                {
                                    values.Add(r.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_10.setDescription("“订单明细”工作表中H列单元格格式应修改为“货币”，小数位数为“2”");
                        scorePoint_10.setSolution(" ");
                        scorePoint_10.setTotalScore(0.7);
                        scorePoint_10.setWrongInfoTemplet("当前“订单明细”表的H列单元格格式未设置为“货币”或者保留小数位数未设置为2");
                        scorePoint_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_10.getResult());
                        totalScore += scorePoint_10.getUserScore();
                        foreach (string item in scorePoint_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.7异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 4.1.1 checks the cleanup of B2:B7 on "订单信息" only by comparing cell
                        // text with the reference. Any text that matches counts, however it was
                        // produced.
                        ScorePoint scorePoint_11 = new ScorePoint("4.1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "订单信息", "B2:B7", CheckPrs.CheckMode.Equal, true));
                        scorePoint_11.setDescription("“订单信息”工作表中B列单元格中应去除空格及换行符");
                        scorePoint_11.setSolution(" ");
                        scorePoint_11.setTotalScore(0.7);
                        scorePoint_11.setWrongInfoTemplet("当前“订单信息”表的B列单元格未去除空格及换行符");
                        scorePoint_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_11.getResult());
                        totalScore += scorePoint_11.getUserScore();
                        foreach (string item in scorePoint_11.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // On "订单信息", the value comparisons for E, F and G run over rows 2 to 20, a
                        // longer range than the six rows used for B.
                        ScorePoint scorePoint_12 = new ScorePoint("4.1.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "订单信息", "E2:E20", CheckPrs.CheckMode.Equal, true));
                        scorePoint_12.setDescription("“订单信息”工作表中E列单元格值应与参考答案一致");
                        scorePoint_12.setSolution(" ");
                        scorePoint_12.setTotalScore(1);
                        scorePoint_12.setWrongInfoTemplet("当前“订单信息”表的E列单元格填入的内容不正确");
                        scorePoint_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_12.getResult());
                        totalScore += scorePoint_12.getUserScore();
                        foreach (string item in scorePoint_12.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Same 19-cell comparison, for F2:F20, with maximum score 1.
                        ScorePoint scorePoint_13 = new ScorePoint("4.1.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "订单信息", "F2:F20", CheckPrs.CheckMode.Equal, true));
                        scorePoint_13.setDescription("“订单信息”工作表中F列单元格值应与参考答案一致");
                        scorePoint_13.setSolution(" ");
                        scorePoint_13.setTotalScore(1);
                        scorePoint_13.setWrongInfoTemplet("当前“订单信息”表的F列单元格填入的内容不正确");
                        scorePoint_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_13.getResult());
                        totalScore += scorePoint_13.getUserScore();
                        foreach (string item in scorePoint_13.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 4.2.1 compares the text of G2:G20. Point 4.2.2 below then checks
                        // the currency format of G2:G50 on the same sheet.
                        ScorePoint scorePoint_14 = new ScorePoint("4.2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "订单信息", "G2:G20", CheckPrs.CheckMode.Equal, true));
                        scorePoint_14.setDescription("“订单信息”工作表中G列单元格值应与参考答案一致");
                        scorePoint_14.setSolution(" ");
                        scorePoint_14.setTotalScore(1);
                        scorePoint_14.setWrongInfoTemplet("当前“订单信息”表G列数据输入错误");
                        scorePoint_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_14.getResult());
                        totalScore += scorePoint_14.getUserScore();
                        foreach (string item in scorePoint_14.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_15 = new ScorePoint("4.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {

                            // Same currency test as 3.3.2, applied to G2:G50 of "订单信息". result_6
                            // is also printed to the console before the loop.
                            JObject result_6 = GetPrs.GetCellsNumberingFormatCode(ref doc, "订单信息", new string[] { "G2:G50" });
                            Console.WriteLine(result_6);
                            foreach (var r in result_6)
                            {
                                if (r.Value.ToString().Contains("¥") && r.Value.ToString().Contains("#,##0.00") && !r.Value.ToString().Contains("@"))
                                {
                                    values.Add(r.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_15.setDescription("“订单信息”工作表中G列单元格格式应修改为“货币”，小数位数为“2”");
                        scorePoint_15.setSolution(" ");
                        scorePoint_15.setTotalScore(0.7);
                        scorePoint_15.setWrongInfoTemplet("当前“订单信息”表的G列单元格格式未设置为“货币”，或者保留两位小数");
                        scorePoint_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_15.getResult());
                        totalScore += scorePoint_15.getUserScore();
                        foreach (string item in scorePoint_15.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 4.3.1 reduces the conditional-formatting rule at A2 of "订单信息" to a
                        // few parts: a reduced formula string plus the raw font colour, fill
                        // colour and theme entries. The doc null test means a missing document
                        // yields an empty values object instead of an exception.
                        ScorePoint scorePoint_16 = new ScorePoint("4.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            if (doc != null)
                            {
                                JObject rt = new JObject();
                                // The three boolean flags are passed as false, false, true. Only
                                // the keys formula0, font color, backgroundColor and colorTheme of
                                // the returned object are used, and each is copied only when
                                // present.
                                rt = GetPrs.GetCellConditionalFormattingRuleExtras(ref doc, "订单信息", "A2", false, false, true);
                                if (rt["formula0"] != null)
                                {
                                    String value = "";
                                    String formula = rt["formula0"].ToString();
                                    // The formula is reduced to which references and which
                                    // threshold it mentions, not how it is written. "$D2-$C2>10",
                                    // "$D2-$C2>=11" and "10<$D2-$C2" all give "$D2$C2>10". A
                                    // formula naming only one of the two columns gives at most
                                    // ">10". One with no matching part gives an empty string,
                                    // which is still added.
                                    if (formula.Contains("$D2") && formula.Contains("$C2"))
                                    {
                                        value += "$D2$C2";
                                    }
                                    // The four accepted forms express the same whole-number
                                    // threshold, written either way round. These are substring
                                    // tests, so >100 also contains >10.
                                    if (formula.Contains(">10") || formula.Contains(">=11") || formula.Contains("10<") || formula.Contains("11<="))
                                    {
                                        value += ">10";
                                    }
                                    values.Add("formula0", value);
                                }
                                // The colour entries pass through as the JTokens GetPrs returned,
                                // with no reduction.
                                if (rt["font color"] != null)
                                {
                                    values.Add("font color", rt["font color"]);
                                }
                                if (rt["backgroundColor"] != null)
                                {
                                    values.Add("backgroundColor", rt["backgroundColor"]);
                                }
                                if (rt["colorTheme"] != null)
                                {
                                    values.Add("colorTheme", rt["colorTheme"]);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_16.setDescription("“订单信息”工作表应设置条件格式，使每个订单订货日期与发货日期间隔大于10天的记录行的填充颜色设置为“标准红色”，字体颜色设置为“白色，背景1”");
                        scorePoint_16.setSolution(" ");
                        scorePoint_16.setTotalScore(0.7);
                        scorePoint_16.setWrongInfoTemplet("当前“订单信息”表未设置条件格式，或者条件格式设置有误");
                        scorePoint_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_16.getResult());
                        totalScore += scorePoint_16.getUserScore();
                        foreach (string item in scorePoint_16.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 5.1.1 compares B2:B9 of "产品类别分析" with the reference. Point 5.1.3
                        // compares A2:A9 of the same sheet, and 5.1.2 checks the number format of
                        // B2:B9.
                        ScorePoint scorePoint_17 = new ScorePoint("5.1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品类别分析", "B2:B9", CheckPrs.CheckMode.Equal, true));
                        scorePoint_17.setDescription("“产品类别分析”工作表中B2:B9区域单元格值应与参考答案一致");
                        scorePoint_17.setSolution(" ");
                        scorePoint_17.setTotalScore(1);
                        scorePoint_17.setWrongInfoTemplet("当前“产品类别分析”表B2:B9单元格区域数据输入错误");
                        scorePoint_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_17.getResult());
                        totalScore += scorePoint_17.getUserScore();
                        foreach (string item in scorePoint_17.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_18 = new ScorePoint("5.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same currency test on B2:B9 of "产品类别分析". Here the range matches the
                            // value check of 5.1.1 exactly.
                            JObject result_7 = GetPrs.GetCellsNumberingFormatCode(ref doc, "产品类别分析", new string[] { "B2:B9" });
                            foreach (var r in result_7)
                            {

                                if (r.Value.ToString().Contains("¥") && r.Value.ToString().Contains("#,##0.00") && !r.Value.ToString().Contains("@"))
                                {
                                    values.Add(r.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_18.setDescription("“产品类别分析”工作表中B2:B9区域单元格格式应修改为“货币”，小数位数为“2”");
                        scorePoint_18.setSolution(" ");
                        scorePoint_18.setTotalScore(0.7);
                        scorePoint_18.setWrongInfoTemplet("当前“产品类型分析”表B2:B9单元格格式不是“货币”，或者未保留两位小数");
                        scorePoint_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_18.getResult());
                        totalScore += scorePoint_18.getUserScore();
                        foreach (string item in scorePoint_18.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // The sort is checked only through the text of A2:A9. If the rows are in
                        // the reference order, the category names line up cell by cell with the
                        // reference.
                        ScorePoint scorePoint_19 = new ScorePoint("5.1.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品类别分析", "A2:A9", CheckPrs.CheckMode.Equal, true));
                        scorePoint_19.setDescription("“产品类别分析”工作表数据区域应按照销售额进行降序排序");
                        scorePoint_19.setSolution(" ");
                        scorePoint_19.setTotalScore(0.7);
                        scorePoint_19.setWrongInfoTemplet("当前“产品类别分析”表数据区域未按照销售额降序排序");
                        scorePoint_19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_19.getResult());
                        totalScore += scorePoint_19.getUserScore();
                        foreach (string item in scorePoint_19.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_20 = new ScorePoint("5.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Point 5.2.1 stores the position and the type of chart 1 on "产品类别分析"
                            // under Position and Type. They are stored whole as nested objects,
                            // with none of their properties filtered out.
                            JObject position1 = GetPrs.GetChartPosition(ref doc, "产品类别分析", 1);
                            values.Add("Position", position1);
                            JObject type1 = GetPrs.GetChartType(ref doc, "产品类别分析", 1);
                            values.Add("Type", type1);
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_20.setDescription("“产品类别分析”工作表D1:L17区域中应存在“复合饼图”的图表");
                        scorePoint_20.setSolution(" ");
                        scorePoint_20.setTotalScore(0.7);
                        scorePoint_20.setWrongInfoTemplet("当前“产品类别分析”表插入的图表类型不是“复合饼图”或图表的位置不在D1:L17区域");
                        scorePoint_20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_20.getResult());
                        totalScore += scorePoint_20.getUserScore();
                        foreach (string item in scorePoint_20.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Like every chart point on this sheet, it passes index 1, so all of them
                        // read the same chart.
                        ScorePoint scorePoint_21 = new ScorePoint("5.2.2", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "产品类别分析", 1, CheckPrs.CheckMode.Equal, false));
                        scorePoint_21.setDescription("“产品类别分析”工作表中，复合饼图的标题应修改为“各类产品所占比例”");
                        scorePoint_21.setSolution(" ");
                        scorePoint_21.setTotalScore(0.7);
                        scorePoint_21.setWrongInfoTemplet("当前“产品类别分析”表中，复合饼图的标题未修改为“各类产品所占比例”");
                        scorePoint_21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_21.getResult());
                        totalScore += scorePoint_21.getUserScore();
                        foreach (string item in scorePoint_21.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_22 = new ScorePoint("5.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {

                            // Reads the data-label settings of chart 1 with only the first of ten
                            // flags true. Only the dataLabelPos property of the result is used.
                            JObject result_8 = GetPrs.GetChartDataLabels(ref doc, "产品类别分析", 1, true, false, false, false, false, false, false, false, false, false);
                            // inEnd, ctr and bestFit are the DrawingML label positions accepted
                            // here, and each gives the same single entry, dataLabelPos true.
                            // outEnd, or no dataLabelPos at all, leaves values empty. So a chart
                            // with centred labels and one with labels at the inner end score
                            // alike.
                            if (result_8["dataLabelPos"] != null)
                            { if (result_8["dataLabelPos"].ToString() == "inEnd" || result_8["dataLabelPos"].ToString() == "ctr" || result_8["dataLabelPos"].ToString() == "bestFit")
                                {
                                    values.Add("dataLabelPos", true);
                                }
                            }
                    }, CheckPrs.CheckMode.Equal));
                        scorePoint_22.setDescription("“产品类别分析”工作表中，数据标签的位置应在复合饼图内部");
                        scorePoint_22.setSolution(" ");
                        scorePoint_22.setTotalScore(0.7);
                        scorePoint_22.setWrongInfoTemplet("当前“产品类别分析”表中，复合饼图的标签位置未设置在复合饼图内部");
                        scorePoint_22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_22.getResult());
                        totalScore += scorePoint_22.getUserScore();
                        foreach (string item in scorePoint_22.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.6异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Points 5.2.4 to 5.2.6 call CheckChartDataLabels with the same sheet,
                        // chart and mode. They differ only in which of the ten flags is true: the
                        // third here, the sixth in 5.2.5 and the fourth in 5.2.6.
                        ScorePoint scorePoint_23 = new ScorePoint("5.2.4", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "产品类别分析", 1, false, false, true, false, false, false, false, false, false, false, CheckPrs.CheckMode.Equal));
                        scorePoint_23.setDescription("“产品类别分析”工作表中，复合饼图的数据标签应不包括“值”");
                        scorePoint_23.setSolution(" ");
                        scorePoint_23.setTotalScore(0.7);
                        scorePoint_23.setWrongInfoTemplet("当前“产品类别分析”表中，复合饼图的“标签包括”未取消“值”的勾选。");
                        scorePoint_23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_23.getResult());
                        totalScore += scorePoint_23.getUserScore();
                        foreach (string item in scorePoint_23.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.7异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_24 = new ScorePoint("5.2.5", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "产品类别分析", 1, false, false, false, false, false, true, false, false, false, false, CheckPrs.CheckMode.Equal));
                        scorePoint_24.setDescription("“产品类别分析”工作表中，复合饼图的数据标签应包括“百分比”");
                        scorePoint_24.setSolution(" ");
                        scorePoint_24.setTotalScore(0.7);
                        scorePoint_24.setWrongInfoTemplet("当前“产品类别分析”表中，复合饼图的“标签包括”未勾选“百分比”。");
                        scorePoint_24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_24.getResult());
                        totalScore += scorePoint_24.getUserScore();
                        foreach (string item in scorePoint_24.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.8异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_25 = new ScorePoint("5.2.6", CheckPrs.CheckChartDataLabels(ref user_doc, ref answer_doc, "产品类别分析", 1, false, false, false, true, false, false, false, false, false, false, CheckPrs.CheckMode.Equal));
                        scorePoint_25.setDescription("“产品类别分析”工作表中，复合饼图的数据标签应包括“类别名称”");
                        scorePoint_25.setSolution(" ");
                        scorePoint_25.setTotalScore(0.7);
                        scorePoint_25.setWrongInfoTemplet("当前“产品类别分析”表中，复合饼图的“标签包括”未勾选“类别名称”。");
                        scorePoint_25.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_25.getResult());
                        totalScore += scorePoint_25.getUserScore();
                        foreach (string item in scorePoint_25.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.9异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Compares the legend of chart 1. Like most of the chart points 5.2.1 to
                        // 5.2.7, it is worth 0.7.
                        ScorePoint scorePoint_26 = new ScorePoint("5.2.7", CheckPrs.CheckChartLegend(ref user_doc, ref answer_doc, "产品类别分析", 1, CheckPrs.CheckMode.Equal));
                        scorePoint_26.setDescription("“产品类别分析”工作表中，复合饼图的图例应修改为“无”");
                        scorePoint_26.setSolution(" ");
                        scorePoint_26.setTotalScore(0.7);
                        scorePoint_26.setWrongInfoTemplet("当前“产品类别分析”表中，复合饼图的“图例”未设置为“无。");
                        scorePoint_26.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_26.getResult());
                        totalScore += scorePoint_26.getUserScore();
                        foreach (string item in scorePoint_26.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.10异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Compares the split position of chart 1. This is the one point in the
                        // method worth 0.8.
                        ScorePoint scorePoint_27 = new ScorePoint("5.2.8", CheckPrs.CheckChartSplitPosition(ref user_doc, ref answer_doc, "产品类别分析", 1, CheckPrs.CheckMode.Equal));
                        scorePoint_27.setDescription("“产品类别分析”工作表中，复合饼图第二绘图区中的值应为“4”");
                        scorePoint_27.setSolution(" ");
                        scorePoint_27.setTotalScore(0.8);
                        scorePoint_27.setWrongInfoTemplet("当前“产品类别分析”表中，复合饼图的第二个绘图区包含最后一个的值不是4");
                        scorePoint_27.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_27.getResult());
                        totalScore += scorePoint_27.getUserScore();
                        foreach (string item in scorePoint_27.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_28 = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Point 6.1 walks the sheets in workbook order. num counts them, and
                            // num_sheet records the 1-based position of the sheet named "地区和城市分析".
                            IEnumerable<Sheet> sheets = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>();
                            int num = 0;
                            int num_sheet = 0;
                            foreach (Sheet sheet in sheets)
                            {
                                num += 1;
                                if (sheet.Name.ToString() == "地区和城市分析")
                                {
                                    values.Add("hasSheet", true);
                                    num_sheet = num;
                                }
                            }
                            // The JObject indexer returns null for a missing key, so this is null
                            // when no sheet matched. hasSheet false is then added, so the key is
                            // always present.
                            if (values["hasSheet"] == null)
                            {
                                values.Add("hasSheet", false);
                            }
                            // The sheet counts as rightmost only when its position equals the
                            // sheet count. With five sheets and the match fifth, 5 equals 5 and
                            // Right is true; with the match third, 5 > 3 gives false. With no
                            // match, num_sheet stays 0 and any non-empty workbook gives false. A
                            // second matching name would throw on the second hasSheet Add.
                            if (num > num_sheet)
                            {
                                values.Add("Right", false);
                            }
                            else
                            {
                                values.Add("Right", true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_28.setDescription("Excel.xlsx中，所有工作表的最右侧应存在“地区和城市分析”的工作表");
                        scorePoint_28.setSolution(" ");
                        scorePoint_28.setTotalScore(0.4);
                        scorePoint_28.setWrongInfoTemplet("当前未找到“地区和城市分析”工作表或工作表不在最右侧");
                        scorePoint_28.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_28.getResult());
                        totalScore += scorePoint_28.getUserScore();
                        foreach (string item in scorePoint_28.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }


                    try
                    {
                        ScorePoint scorePoint_29 = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // This assignment goes through the ref parameter: the caller's values
                            // now refers to the location object from GetPivotTableLocation. The
                            // data-source entry below is added to that new object. The empty
                            // string and the two false flags are passed as given.
                            values = GetPrs.GetPivotTableLocation(ref doc, "地区和城市分析", "", false, false);

                            JObject retu = GetPrs.GetPivotTableDataSource(ref doc, "地区和城市分析", "A1");
                            // The key is "worksheetSource_sheet". It is added, as true, only when
                            // the pivot table at A1 reads from a sheet whose name contains "订单信息".
                            // Otherwise no key is added, so a wrong or missing source shows up as
                            // an absent entry, not as false.
                            if (retu["worksheetSource" + "_" + "sheet"] != null && retu["worksheetSource" + "_" + "sheet"].ToString().Contains("订单信息"))
                            {
                                values.Add("worksheetSource" + "_" + "sheet", true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_29.setDescription("“地区和城市分析”工作表中A1:C19区域应存在“数据透视表”，且数据来源为“订单信息”工作表");
                        scorePoint_29.setSolution(" ");
                        scorePoint_29.setTotalScore(1);
                        scorePoint_29.setWrongInfoTemplet("当前未找到数据透视表，或者数据透视表的行列数及位置不在A1:C19区域或数据透视表的数据来源错误");
                        scorePoint_29.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_29.getResult());
                        totalScore += scorePoint_29.getUserScore();
                        foreach (string item in scorePoint_29.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_30 = new ScorePoint("6.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Stores row fields 1 and 2 of pivot table 1 under Row1 and Row2.
                            // Swapping the two row fields changes which object sits under Row1.
                            JObject row_1 = GetPrs.GetPivotTableRowField(ref doc, "地区和城市分析", 1, 1);
                            JObject row_2 = GetPrs.GetPivotTableRowField(ref doc, "地区和城市分析", 1, 2);
                            values.Add("Row1", row_1);
                            values.Add("Row2", row_2);
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_30.setDescription("“地区和城市分析”工作表中，数据透视表的行区域应为“发货地区”和“发货城市”");
                        scorePoint_30.setSolution("同上");
                        scorePoint_30.setTotalScore(0.6);
                        scorePoint_30.setWrongInfoTemplet("当前未找到数据透视表，或者数据透视表的行标签设置错误");
                        scorePoint_30.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_30.getResult());
                        totalScore += scorePoint_30.getUserScore();
                        foreach (string item in scorePoint_30.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Uses pivot table 1 and data field 1, the same pair that point 6.9 passes
                        // to CheckPivotTableDataFieldName. The field itself and its name are
                        // therefore scored separately.
                        ScorePoint scorePoint_31 = new ScorePoint("6.4", CheckPrs.CheckPivotTableDataField(ref user_doc, ref answer_doc, "地区和城市分析", 1, 1, CheckPrs.CheckMode.Equal, null));
                        scorePoint_31.setDescription("“地区和城市分析”工作表中，数据透视表的值区域应为“订单金额”");
                        scorePoint_31.setSolution("同上");
                        scorePoint_31.setTotalScore(0.6);
                        scorePoint_31.setWrongInfoTemplet("当前未找到数据透视表，或者数据透视表的数值标签不是引用的“订单金额”");
                        scorePoint_31.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_31.getResult());
                        totalScore += scorePoint_31.getUserScore();
                        foreach (string item in scorePoint_31.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_32 = new ScorePoint("6.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Points 6.5 to 6.8 read the pivot table definition directly. Each
                            // finds the worksheet part of "地区和城市分析", goes through all its pivot
                            // table parts and acts on those whose location reference contains A1.
                            // A missing sheet, or a sheet without pivot tables, leaves values
                            // empty.
                            WorksheetPart wkp = Common.GetWorksheetPart(ref doc, "地区和城市分析");
                            if (wkp != null)
                            {
                                foreach (PivotTablePart pivotTablePart in wkp.PivotTableParts)
                                {
                                    PivotTableDefinition ptd = pivotTablePart.PivotTableDefinition;
                                    // Contains is a plain substring test, so both A1:C19 and
                                    // A10:C28 match. Two matching pivot tables on the sheet would
                                    // add the same key twice and make JObject.Add throw.
                                    if (ptd.Location.Reference.ToString().Contains("A1"))
                                    {
                                        PivotFields pt_fs = ptd.PivotFields;
                                        if (pt_fs != null)
                                        {
                                            // Only the first pivot field is examined. First()
                                            // throws when the definition has no field elements,
                                            // and the point's catch reports that.
                                            PivotField pt_f = pt_fs.Elements<PivotField>().First();
                                            if (pt_f != null)
                                            {
                                                // Only the presence of the outline attribute on that
                                                // field is tested, not its value. outline="0" and
                                                // outline="1" both give true, and only an absent
                                                // attribute gives false.
                                                if (pt_f.Outline != null)
                                                {
                                                    values.Add("以表格形式显示", true);
                                                }
                                                else
                                                {
                                                    values.Add("以表格形式显示", false);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_32.setDescription("“地区和城市分析”工作表中，数据透视表的布局应修改为“以表格形式显示”");
                        scorePoint_32.setSolution("同上");
                        scorePoint_32.setTotalScore(0.7);
                        scorePoint_32.setWrongInfoTemplet("当前未找到数据透视表，或者数据透视表的布局设置错误");
                        scorePoint_32.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_32.getResult());
                        totalScore += scorePoint_32.getUserScore();
                        foreach (string item in scorePoint_32.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_33 = new ScorePoint("6.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            WorksheetPart wkp = Common.GetWorksheetPart(ref doc, "地区和城市分析");
                            if (wkp != null)
                            {
                                foreach (PivotTablePart pivotTablePart in wkp.PivotTableParts)
                                {
                                    PivotTableDefinition ptd = pivotTablePart.PivotTableDefinition;
                                if (ptd.Location.Reference.ToString().Contains("A1"))
                                    {
                                        PivotFields pt_fs = ptd.PivotFields;
                                        if (pt_fs != null)
                                        {
                                            PivotField pt_f = pt_fs.Elements<PivotField>().First();
                                            if (pt_f != null)
                                            {
                                                // As with the outline test, presence decides. A
                                                // defaultSubtotal attribute with any value gives
                                                // true, and no attribute gives false.
                                                if (pt_f.DefaultSubtotal != null)
                                                {
                                                    values.Add("不显示汇总", true);
                                                }
                                                else
                                                {
                                                    values.Add("不显示汇总", false);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_33.setDescription("“地区和城市分析”工作表中，数据透视表的布局应修改为“不显示分类汇总”");
                        scorePoint_33.setSolution("同上");
                        scorePoint_33.setTotalScore(0.7);
                        scorePoint_33.setWrongInfoTemplet("当前未找到数据透视表，或者数据透视表的布局设置错误");
                        scorePoint_33.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_33.getResult());
                        totalScore += scorePoint_33.getUserScore();
                        foreach (string item in scorePoint_33.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_34 = new ScorePoint("6.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            WorksheetPart wkp = Common.GetWorksheetPart(ref doc, "地区和城市分析");
                            if (wkp != null)
                            {
                                foreach (PivotTablePart pivotTablePart in wkp.PivotTableParts)
                                {
                                    PivotTableDefinition ptd = pivotTablePart.PivotTableDefinition;
                                    if (ptd.Location.Reference.ToString().Contains("A1"))
                                    {
                                        // The mergeItem attribute's value is stored in its string
                                        // form. Without the attribute no key is added, so an unset
                                        // option shows up as a missing entry.
                                        if (ptd.MergeItem != null)
                                        {
                                            values.Add("merge", ptd.MergeItem.Value.ToString());
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_34.setDescription("“地区和城市分析”工作表中，数据透视表选项应修改为“合并且居中排列带标签的单元格”");
                        scorePoint_34.setSolution("同上");
                        scorePoint_34.setTotalScore(0.7);
                        scorePoint_34.setWrongInfoTemplet("当前未找到数据透视表，或者数据透视表的选项未修改为“合并且居中排列带标签的单元格”");
                        scorePoint_34.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_34.getResult());
                        totalScore += scorePoint_34.getUserScore();
                        foreach (string item in scorePoint_34.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.7异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_35 = new ScorePoint("6.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                        WorksheetPart wkp = Common.GetWorksheetPart(ref doc, "地区和城市分析");
                            if (wkp != null)
                            {
                                foreach (PivotTablePart pivotTablePart in wkp.PivotTableParts)
                                {
                                    PivotTableDefinition ptd = pivotTablePart.PivotTableDefinition;
                                    if (ptd.Location.Reference.ToString().Contains("A1"))
                                    {
                                    //ShowDrill
                                    if (ptd.ShowDrill != null)
                                        {
                                            // The flag depends on whether the showDrill attribute
                                            // is present on the definition, whatever value it
                                            // holds.
                                            values.Add("dirll", true);
                                        }
                                        else
                                        {
                                            values.Add("dirll", false);
                                        }
                                    }

                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_35.setDescription("“地区和城市分析”工作表中，数据透视表发货地区前的折叠按钮应不显示");
                        scorePoint_35.setSolution("同上。");
                        scorePoint_35.setTotalScore(0.7);
                        scorePoint_35.setWrongInfoTemplet("当前未找到数据透视表，或者数据透视表的折叠按钮未不显示");
                        scorePoint_35.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_35.getResult());
                        totalScore += scorePoint_35.getUserScore();
                        foreach (string item in scorePoint_35.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.8异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Scores the name of the data field whose source point 6.4 compares.
                        ScorePoint scorePoint_36 = new ScorePoint("6.9", CheckPrs.CheckPivotTableDataFieldName(ref user_doc, ref answer_doc, "地区和城市分析", 1, 1, CheckPrs.CheckMode.Equal));
                        scorePoint_36.setDescription("“地区和城市分析”工作表中，A3单元格应修改为“订单金额汇总”");
                        scorePoint_36.setSolution("同上。");
                        scorePoint_36.setTotalScore(0.6);
                        scorePoint_36.setWrongInfoTemplet("当前未找到数据透视表，或者数据透视表的数值标签未重命名为“订单金额汇总”");
                        scorePoint_36.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_36.getResult());
                        totalScore += scorePoint_36.getUserScore();
                        foreach (string item in scorePoint_36.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_37 = new ScorePoint("6.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same currency test, on C2:C9 of "地区和城市分析", which lies inside the
                            // pivot table's output. Each code is also printed to the console.
                            JObject result_9 = GetPrs.GetCellsNumberingFormatCode(ref doc, "地区和城市分析", new string[] { "C2:C9" });
                            foreach (var r in result_9)
                            {
                                Console.WriteLine(r.Value.ToString());
                                if (r.Value.ToString().Contains("¥") && r.Value.ToString().Contains("#,##0.00") && !r.Value.ToString().Contains("@"))
                                {
                                    values.Add(r.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_37.setDescription("“地区和城市分析”工作表中，C2:C19区域单元格格式应修改为“货币”，小数位数为“2”");
                        scorePoint_37.setSolution("同上。");
                        scorePoint_37.setTotalScore(0.7);
                        scorePoint_37.setWrongInfoTemplet("当前“地区和城市分析”工作表C列单元格格式设置错误");
                        scorePoint_37.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_37.getResult());
                        totalScore += scorePoint_37.getUserScore();
                        foreach (string item in scorePoint_37.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.7异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 7.1 compares the computed grades in G2:G9 of "客户信息"; only those
                        // eight cells take part.
                        ScorePoint scorePoint_38 = new ScorePoint("7.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "客户信息", "G2:G9", CheckPrs.CheckMode.Equal, true));
                        scorePoint_38.setDescription("“客户信息”工作表中G列单元格值应与参考答案一致");
                        scorePoint_38.setSolution(" ");
                        scorePoint_38.setTotalScore(1);
                        scorePoint_38.setWrongInfoTemplet("当前“客户信息”工作表，G列客户等级计算结果不正确");
                        scorePoint_38.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_38.getResult());
                        totalScore += scorePoint_38.getUserScore();
                        foreach (string item in scorePoint_38.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_39 = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {

                            if (doc != null)
                            {
                                JObject rt = new JObject();
                                // Point 7.2 reads the conditional-formatting rule at G92 of
                                // "客户信息". It reduces the rule to one formula0 string plus the raw
                                // colour entries, so a cellIs between rule and an equivalent
                                // expression rule can produce the same values.
                                rt = GetPrs.GetCellConditionalFormattingRuleExtras(ref doc, "客户信息", "G92", false, false, true);
                                // value joins type, operator and both formulas in that order with
                                // nothing between them. A between rule from "1级" to "5级" therefore
                                // gives cellIsbetween"1级""5级".
                                string value = "";
                                if (rt["type"] != null)
                                {
                                    value += rt["type"].ToString();
                                }
                                if (rt["operator"] != null)
                                {
                                    value += rt["operator"].ToString();
                                }
                                if (rt["formula0"] != null)
                                {
                                    value += rt["formula0"].ToString();
                                }
                                if (rt["formula1"] != null)
                                {
                                    value += rt["formula1"].ToString();
                                }
                                // Both bound orders are accepted. Either one yields the fixed
                                // string $G2>="1级"<="5级", the same string the branch below builds
                                // from a complete expression formula.
                                if (value == "cellIsbetween\"1级\"\"5级\"" || value == "cellIsbetween\"5级\"\"1级\"")
                                {
                                    values.Add("formula0", "$G2>=\"1级\"<=\"5级\"");
                                }
                                else
                                {
                                    // Any other rule's formula0 is reduced by substring tests.
                                    // AND($G2>="1级",$G2<="5级") collects $G2, then >="1级", then
                                    // <="5级", giving $G2>="1级"<="5级". A formula with only the
                                    // lower bound gives $G2>="1级". Without formula0, no formula0
                                    // key is added.
                                    if (rt["formula0"] != null)
                                    {
                                        String value1 = "";
                                        String formula = rt["formula0"].ToString();
                                        Console.WriteLine(formula);
                                        // Any mention of G2 counts, with or without dollar signs,
                                        // so G2 and $G2 both add $G2.
                                        if (formula.Contains("G2"))
                                        {
                                            value1 += "$G2";
                                        }
                                        if (formula.Contains(">=\"1级\"") || formula.Contains("\"1级\"<="))
                                        {
                                            value1 += ">=\"1级\"";
                                        }
                                        if (formula.Contains("<=\"5级\"") || formula.Contains("\"5级\">="))
                                        {
                                            value1 += "<=\"5级\"";
                                        }
                                        values.Add("formula0", value1);
                                    }
                                }
                                // The colour entries are copied only when present, as in point
                                // 4.3.1.
                                if (rt["font color"] != null)
                                {
                                    values.Add("font color", rt["font color"]);
                                }
                                if (rt["backgroundColor"] != null)
                                {
                                    values.Add("backgroundColor", rt["backgroundColor"]);
                                }
                                if (rt["colorTheme"] != null)
                                {
                                    values.Add("colorTheme", rt["colorTheme"]);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_39.setDescription("“客户信息”工作表应设置条件格式，使客户等级为1级～5级的记录填充颜色设置为“标准红色”，字体颜色为“白色，背景1”");
                        scorePoint_39.setSolution("同上。");
                        scorePoint_39.setTotalScore(1);
                        scorePoint_39.setWrongInfoTemplet("当前“客户信息”工作表条件格式设置不正确。");
                        scorePoint_39.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_39.getResult());
                        totalScore += scorePoint_39.getUserScore();
                        foreach (string item in scorePoint_39.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        ScorePoint scorePoint_40 = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Point 8.1 looks for a custom document property named "机密" and
                            // records its name and the text of its boolean value. With no custom
                            // properties part, no properties, or no property of that name, values
                            // stays empty.
                            if (doc.CustomFilePropertiesPart != null)
                            {
                                CustomFilePropertiesPart lt = (CustomFilePropertiesPart)doc.CustomFilePropertiesPart;
                                if (lt.Properties != null)
                                {
                                    if (lt.Properties != null)
                                    {
                                        Properties properties = lt.Properties;
                                    //Properties中是否有元素
                                    if (properties.Elements<CustomDocumentProperty>().Any())
                                        {
                                            // FirstOrDefault takes the first property with exactly
                                            // that name, so a later one with the same name is
                                            // ignored. The == comparison is ordinal, so only an
                                            // exact match counts.
                                            CustomDocumentProperty cdp = properties.Elements<CustomDocumentProperty>().Where(n => n.Name.ToString() == "机密").FirstOrDefault();
                                            if (cdp != null && cdp.Name != null)
                                            {
                                                values.Add("name", cdp.Name.ToString());
                                            }
                                            if (cdp != null && cdp.VTBool != null)
                                            {
                                                // Only the vt:bool form of the value is read. A
                                                // property of that name stored in another value type
                                                // has VTBool null, so only its name entry is added.
                                                values.Add("VTBool", cdp.VTBool.Text.ToString());
                                            }
                                        }
                                    }


                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_40.setDescription("应为Excel.xlsx设置自定义属性，属性名称为“机密”，类型为“是或否”，取值为“是”");
                        scorePoint_40.setSolution("。");
                        scorePoint_40.setTotalScore(0.7);
                        scorePoint_40.setWrongInfoTemplet("当前文档属性相关设置不正确。");
                        scorePoint_40.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(scorePoint_40.getResult());
                        totalScore += scorePoint_40.getUserScore();
                        foreach (string item in scorePoint_40.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")");
                    }




                    // The reference document is closed and set to null inside its own branch,
                    // before the submitted one. Nothing between here and the return uses either
                    // document.
                    answer_doc.Close();
                    answer_doc = null;
                }
                // Runs whether or not the reference file opened, so the submitted document is
                // closed on both of those paths.
                user_doc.Close();
                user_doc = null;

            }
            // "data" and "Count" both test the same array, so they appear together or not at all.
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
            if (result.Count() > 0)
            {
                // Count is the number of result entries, that is, the points that got as far as
                // result.Add. It can be smaller than the number of points when some threw earlier.
                results.Add("Count", result.Count());
            }
            // Score and Style are always added, so a run where nothing opened still returns Score
            // 0 and Style "Table". The maxima set above sum to 30.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }

    }

}
