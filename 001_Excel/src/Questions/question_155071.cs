/*
 * Grades a submitted Excel workbook against an answer workbook and returns a JSON summary of the
 * score. Check opens the user file first and opens the answer file only if that worked. It then
 * runs 25 independent score points, each in its own try block, against the worksheets named
 * "产品销售统计表" and "产品销售情况表". Each point builds a ScorePoint from a CheckPrs comparison of the two
 * documents and sets its description, hint, weight, wrong-answer text and marking mode. Its
 * result, user score and messages then go into the shared data, totalScore and wrongInfo fields.
 * Both documents are closed before those accumulated fields are packed into the returned JObject.
 */
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Drawing;

namespace Excel.Questions 
{
    /// <summary>
    /// Keeps one grading run's state in instance fields. Check fills the opened documents and the
    /// JSON accumulators, then reads them back when it builds its result.
    /// </summary>
    class question_155071
    {

        /// <summary>
        /// Running sum of getUserScore over the score points that got that far without throwing.
        /// The setTotalScore weights below add up to 10 for section 1, 7.5 for section 2 and 2.5
        /// for section 3, which is 20 in all.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Passed to Common.OpenDoc as the second argument next to each path. The user and answer
        /// calls both use the same name.
        /// </summary>
        private const String user_file = "Excel.xlsx";
        private const String source_file = "Excel.xlsx";
        private const String answer_file = "Excel.xlsx";
        /// <summary>
        /// The returned object. Its keys are added only at the end of Check, after every score
        /// point has had its turn.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Holds one getResult entry for each score point that reached data.Add, in the order the
        /// points run. Its size is reported as Count.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Error strings from both OpenDoc calls, user file first. They are reported under
        /// OpenDocErrors only when there is at least one.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Wrong-answer messages copied from each ScorePoint, plus one message for every score
        /// point whose try block threw. The message carries the exception text after a point label.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// Filled through OpenDoc by ref and set back to null after Close, so a non-null value
        /// means the document is open for the score points.
        /// </summary>
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns a fixed status string. It reads no file and no field.
        /// </summary>
        public String Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the whole grading pass. Nothing is scored unless the user file opens, and the
        /// answer file is opened only after that, so a bad user file never opens the answer file.
        /// Each score point is isolated in its own try, so one failure costs only that point. With
        /// an unopenable user file the result holds OpenDocErrors when OpenDoc reported any, Score
        /// 0 and Style, and no data or Count.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {

            SharedStrings shared_strings = new SharedStrings(); ;

            //Open and read file

            foreach (String error in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // OpenDoc hands back problems as strings and sets user_doc through ref. The errors
                // are kept as they come; whether the file opened is judged only by user_doc
                // afterwards.
                openDocErrors.Add(error);
            }


            // Every score point reads the user document, so without it nothing below runs and the
            // answer file stays unopened.
            if (user_doc != null)
            {
                // Same pattern for the answer file. Its errors are appended after any user-file
                // errors in the same array.
                foreach (String error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(error);
                }
                // Score points compare user against answer, so all of them are skipped if the
                // answer document did not open. The user document is still closed further down in
                // that case.
                if (answer_doc != null)
                {
                    // Each score point has its own try. If something throws before data.Add, the
                    // point adds no data entry and no score, only a message in wrongInfo. If it
                    // throws after data.Add, the entry stays but the score or the messages may be
                    // missing.
                    try
                    {
                        // Compares the merge state of A1:G1 on the statistics sheet with
                        // CheckMode.Equal. Every point in sections 1 and 2 looks the sheet up by
                        // this same name.
                        ScorePoint scorePoint_1_1 = new ScorePoint("1.1", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "产品销售统计表", "A1:G1", CheckPrs.CheckMode.Equal));
                        scorePoint_1_1.setDescription("“产品销售统计表”工作表中，A1:G1单元格应合并为一个单元格");
                        scorePoint_1_1.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint_1_1.setTotalScore(0.5);
                        scorePoint_1_1.setWrongInfoTemplet("当前“产品销售统计表”表标题行A1:G1单元格未合并");
                        // Every score point in this method passes the same marking-mode constant.
                        // Changing how points are marked therefore means changing all 25 calls.
                        scorePoint_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result is recorded before the score is added, and the wrong-answer
                        // strings are copied one at a time into the shared array. All other points
                        // repeat this same sequence.
                        data.Add(scorePoint_1_1.getResult());
                        totalScore += scorePoint_1_1.getUserScore();
                        foreach (String info in scorePoint_1_1.getWrongInfo())
                        { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1异常!(" + e.Message + ")"); }
                    try
                    {
                        // This lambda is handed to CheckCustomProperties together with both
                        // documents. The keys and values it writes into values are the properties
                        // this point compares, so one extractor serves the user file and the
                        // answer file alike.
                        ScorePoint scorePoint_1_2 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // When the sheet is not found, values stays empty, and no per-cell
                            // keys are written.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品销售统计表");
                            if (worksheet != null)
                            {
                                // Expands the range into individual references. Each reference
                                // becomes a key below, so for A1:G1 the keys are the cells of that
                                // row span.
                                IEnumerable<string> cell_refs = Common.GetCellReferences("A1:G1");
                                foreach (String cell_ref in cell_refs)
                                {

                                    // Default for a cell that is absent, has no StyleIndex, or
                                    // whose format has no horizontal alignment. Every reference
                                    // still gets a key, so an unstyled G1 yields G1 = none rather
                                    // than a missing key.
                                    String value = "none";
                                    Cell cell = Common.GetCell(ref worksheet, cell_ref);
                                    if (cell != null && cell.StyleIndex != null)
                                    {
                                        // StyleIndex is a zero-based position in the stylesheet's
                                        // CellFormats list. ElementAt throws for an index past the
                                        // end of that list, and the surrounding catch turns that
                                        // into a 1.2 message.
                                        int style_index = int.Parse(cell.StyleIndex.ToString());
                                        CellFormat cell_format = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(style_index);
                                        // A missing format, alignment or horizontal value at any
                                        // level leaves the none default in place.
                                        if (cell_format != null && cell_format.Alignment != null && cell_format.Alignment.Horizontal != null)
                                        {
                                            // Stores the text form of the horizontal alignment
                                            // value, so the compared property is a string, not a
                                            // boolean.
                                            value = cell_format.Alignment.Horizontal.ToString();
                                        }
                                    }
                                    // One key per cell reference. JObject.Add throws if the same
                                    // key is added twice.
                                    values.Add(cell_ref, value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_1_2.setDescription("“产品销售统计表”工作表中，A1:G1内容应水平居中");
                        scorePoint_1_2.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint_1_2.setTotalScore(0.5);
                        scorePoint_1_2.setWrongInfoTemplet("当前“产品销售统计表”表标题行A1:G1单元格未居中对齐");
                        scorePoint_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_1_2.getResult());
                        totalScore = totalScore + scorePoint_1_2.getUserScore();
                        foreach (String info in scorePoint_1_2.getWrongInfo())
                        { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.2异常!(" + e.Message + ")"); }

                    try
                    {
                        ScorePoint scorePoint_1_3 = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Reads the value and the formula of B15 separately. A value is kept
                            // only when the formula lookup has an entry under the same key, so a
                            // B15 holding a typed-in number with no formula yields no properties
                            // at all.
                            JObject outputValues = GetPrs.GetCellValue(ref doc, "产品销售统计表", "B15", true);
                            JObject outputFormulas = GetPrs.GetCellFormula(ref doc, "产品销售统计表", "B15");
                            foreach (var valuesKey in outputValues)
                            {
                                // The JObject indexer returns null for a missing key, which is how
                                // cells without a formula are filtered out.
                                if (outputFormulas[valuesKey.Key] != null)
                                {
                                    values.Add(valuesKey.Key, valuesKey.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_1_3.setDescription("“产品销售统计表”工作表中，B15单元格应使用函数且结果正确");
                        scorePoint_1_3.setSolution("");
                        scorePoint_1_3.setTotalScore(1);
                        scorePoint_1_3.setWrongInfoTemplet("当前“产品销售统计表”工作表中，B15单元格未利用函数或计算结果错误");
                        scorePoint_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_1_3.getResult());
                        totalScore = totalScore + scorePoint_1_3.getUserScore();
                        foreach (String info in scorePoint_1_3.getWrongInfo())
                        { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.3异常!(" + e.Message + ")"); }

                    try
                    {
                        ScorePoint scorePoint_1_4 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Same value-with-formula filter as the B15 point, applied to D15.
                            JObject outputValues = GetPrs.GetCellValue(ref doc, "产品销售统计表", "D15", true);
                            JObject outputFormulas = GetPrs.GetCellFormula(ref doc, "产品销售统计表", "D15");
                            foreach (var valuesKey in outputValues)
                            {
                                if (outputFormulas[valuesKey.Key] != null)
                                {
                                    values.Add(valuesKey.Key, valuesKey.Value);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_1_4.setDescription("“产品销售统计表”工作表中，D15单元格应使用函数且结果正确");
                        scorePoint_1_4.setSolution("");
                        scorePoint_1_4.setTotalScore(1);
                        scorePoint_1_4.setWrongInfoTemplet("当前“产品销售统计表”工作表中，D15单元格未利用函数或计算结果错误");
                        scorePoint_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_1_4.getResult());
                        totalScore = totalScore + scorePoint_1_4.getUserScore();
                        foreach (String info in scorePoint_1_4.getWrongInfo())
                        { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.4异常!(" + e.Message + ")"); }
                    try
                    {
                        // Compares the text of the cells in C3:C14 between both documents under
                        // CheckMode.Equal. The trailing true is passed through as given.
                        ScorePoint scorePoint_1_5 = new ScorePoint("1.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售统计表", "C3:C14", CheckPrs.CheckMode.Equal, true));
                        scorePoint_1_5.setDescription("“产品销售统计表”工作表中，C3:C14计算结果应正确");
                        scorePoint_1_5.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint_1_5.setTotalScore(1);
                        scorePoint_1_5.setWrongInfoTemplet("当前“产品销售统计表”表C3:C14计算结果错误");
                        scorePoint_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_1_5.getResult());
                        totalScore += scorePoint_1_5.getUserScore();
                        foreach (String info in scorePoint_1_5.getWrongInfo())
                        { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.5异常!(" + e.Message + ")"); }
                    try
                    {
                        // Only cells whose number format code passes the test below get a key. A
                        // wrongly formatted cell therefore shows up as a missing key, not as
                        // false.
                        ScorePoint scorePoint_1_6 = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            foreach (var cell_format_code in GetPrs.GetCellsNumberingFormatCode(ref doc, "产品销售统计表", new string[] { "C3:C14" }))
                            {
                                // Accepts codes that contain two decimal zeros but not three.
                                // 0.00% passes; 0.000% fails because it contains 0.000; 0.0% and
                                // 0% fail because they lack 0.00.
                                if (cell_format_code.Value.ToString().Contains("0.00") && !cell_format_code.Value.ToString().Contains("0.000"))
                                {
                                    // Failing cells add nothing, so a range with one cell set to
                                    // 0.0% produces one key fewer than a range where all twelve
                                    // cells pass.
                                    values.Add(cell_format_code.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_1_6.setDescription("“产品销售统计表”工作表中，C3:C14数据格式应为百分比型，保留小数点后2位");
                        scorePoint_1_6.setSolution("");
                        scorePoint_1_6.setTotalScore(0.5);
                        scorePoint_1_6.setWrongInfoTemplet("当前“产品销售统计表”工作表中，C3:C14的数据格式设置错误");
                        scorePoint_1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_1_6.getResult());
                        totalScore += scorePoint_1_6.getUserScore();
                        foreach (String info in scorePoint_1_6.getWrongInfo())
                        { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.6异常!(" + e.Message + ")"); }
                    try
                    {
                        // Text comparison of E3:E14, the same kind of check as for C3:C14.
                        ScorePoint scorePoint_1_7 = new ScorePoint("1.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售统计表", "E3:E14", CheckPrs.CheckMode.Equal, true));
                        scorePoint_1_7.setDescription("“产品销售统计表”工作表中，E3:E14计算结果应正确");
                        scorePoint_1_7.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint_1_7.setTotalScore(1);
                        scorePoint_1_7.setWrongInfoTemplet("当前“产品销售统计表”表E3:E14计算结果错误");
                        scorePoint_1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_1_7.getResult());
                        totalScore = totalScore + scorePoint_1_7.getUserScore();
                        foreach (String info in scorePoint_1_7.getWrongInfo())
                        { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.5异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint scorePoint_1_8 = new ScorePoint("1.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Same two-decimal format-code test as for C3:C14, run over E3:E14.
                            foreach (var cell_format_code in GetPrs.GetCellsNumberingFormatCode(ref doc, "产品销售统计表", new string[] { "E3:E14" }))
                            {
                                if (cell_format_code.Value.ToString().Contains("0.00") && !cell_format_code.Value.ToString().Contains("0.000"))
                                {
                                    values.Add(cell_format_code.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_1_8.setDescription("“产品销售统计表”工作表中，E3:E14数据格式应为百分比型，保留小数点后2位");
                        scorePoint_1_8.setSolution("");
                        scorePoint_1_8.setTotalScore(0.5);
                        scorePoint_1_8.setWrongInfoTemplet("当前“产品销售统计表”工作表中，E3:E14的数据格式设置错误");
                        scorePoint_1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_1_8.getResult());
                        totalScore += scorePoint_1_8.getUserScore();
                        foreach (String info in scorePoint_1_8.getWrongInfo())
                        { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.6异常!(" + e.Message + ")"); }
                    try
                    {
                        // Text comparison of F3:F14, the same kind of check as for C3:C14.
                        ScorePoint scorePoint_1_9 = new ScorePoint("1.9", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售统计表", "F3:F14", CheckPrs.CheckMode.Equal, true));
                        scorePoint_1_9.setDescription("“产品销售统计表”工作表中，F3:F14计算结果应正确");
                        scorePoint_1_9.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint_1_9.setTotalScore(1);
                        scorePoint_1_9.setWrongInfoTemplet("当前“产品销售统计表”表F3:F14计算结果错误");
                        scorePoint_1_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_1_9.getResult());
                        totalScore = totalScore + scorePoint_1_9.getUserScore();
                        foreach (String info in scorePoint_1_9.getWrongInfo())
                        { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.5异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint scorePoint_1_10 = new ScorePoint("1.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Same two-decimal format-code test, run over F3:F14.
                            foreach (var cell_format_code in GetPrs.GetCellsNumberingFormatCode(ref doc, "产品销售统计表", new string[] { "F3:F14" }))
                            {
                                if (cell_format_code.Value.ToString().Contains("0.00") && !cell_format_code.Value.ToString().Contains("0.000"))
                                {
                                    values.Add(cell_format_code.Key, true);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_1_10.setDescription("“产品销售统计表”工作表中，F3:F14数据格式应为百分比型，保留小数点后2位");
                        scorePoint_1_10.setSolution("");
                        scorePoint_1_10.setTotalScore(0.5);
                        scorePoint_1_10.setWrongInfoTemplet("当前“产品销售统计表”工作表中，F3:F14的数据格式设置错误");

                        scorePoint_1_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_1_10.getResult());
                        totalScore += scorePoint_1_10.getUserScore();
                        foreach (String info in scorePoint_1_10.getWrongInfo())
                        { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.6异常!(" + e.Message + ")"); }
                    try
                    {
                        // Like the B15 check but over G3:G14, with an extra test: a cell is kept
                        // only if its formula text also contains IF.
                        ScorePoint scorePoint_1_11 = new ScorePoint("1.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject outputValues = GetPrs.GetCellValue(ref doc, "产品销售统计表", "G3:G14", true);
                            JObject outputFormulas = GetPrs.GetCellFormula(ref doc, "产品销售统计表", "G3:G14");
                            foreach (var valuesKey in outputValues)
                            {
                                if (outputFormulas[valuesKey.Key] != null)
                                {
                                    // A plain case-sensitive substring test on the formula text.
                                    // =IF(F3>0,...) passes, and so does any formula whose text
                                    // contains those two letters anywhere. Cells without a formula
                                    // were already dropped one test earlier.
                                    if (outputFormulas[valuesKey.Key].ToString().Contains("IF"))
                                    {
                                        values.Add(valuesKey.Key, valuesKey.Value);
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_1_11.setDescription("“产品销售统计表”工作表中，G3:G14应使用IF函数且结果应正确");
                        scorePoint_1_11.setSolution("");
                        // At 1.5 this is the heaviest point in section 1.
                        scorePoint_1_11.setTotalScore(1.5);
                        scorePoint_1_11.setWrongInfoTemplet("当前“产品销售统计表”工作表中，G3:G14未利用IF函数或计算结果错误");
                        scorePoint_1_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_1_11.getResult());
                        totalScore = totalScore + scorePoint_1_11.getUserScore();
                        foreach (String info in scorePoint_1_11.getWrongInfo())
                        { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.11异常!(" + e.Message + ")"); }
                    try
                    {
                        // This extractor replaces values outright instead of adding to it, which
                        // is why the JObject is passed by ref. What gets compared is the object
                        // from GetCellConditionalFormattingRuleExtras plus the gradient key added
                        // below.
                        ScorePoint scorePoint_1_12 = new ScorePoint("1.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            values = GetPrs.GetCellConditionalFormattingRuleExtras(ref doc, "产品销售统计表", "F3:F14", false, false, true);
                            if (values["databar_Rgb"] != null)
                            {
                                // Either of these two colour strings turns databar_Rgb into true,
                                // so two files agree whenever each uses one of them. Any other
                                // colour stays as its original string.
                                if (values["databar_Rgb"].ToString() == "FF00B050" || values["databar_Rgb"].ToString() == "FF63C384")
                                {
                                    values["databar_Rgb"] = true;
                                }
                            }
                            // The gradient flag is read from the worksheet's extension list, which
                            // holds the Office 2010 conditional-formatting elements. That list is
                            // searched separately from the rule extras read above.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品销售统计表");
                            if (worksheet != null && worksheet.Elements<WorksheetExtensionList>().Any())
                            {
                                WorksheetExtensionList worksheetExtensionList = worksheet.Elements<WorksheetExtensionList>().First();
                                if (worksheetExtensionList != null && worksheetExtensionList.Descendants<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().Any())
                                {
                                    // Takes the first extension-list ConditionalFormatting whose
                                    // inner text contains the substring F3:F14. Its range text is
                                    // part of that inner text.
                                    DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting conditionalFormatting = worksheetExtensionList.Descendants<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().FirstOrDefault().Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting>().Where(c => c.InnerText.ToString().Contains("F3:F14")).FirstOrDefault();
                                    if (conditionalFormatting != null) 
                                    {
                                        var conditionalFormattingRules = conditionalFormatting.Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule>();
                                        if (conditionalFormattingRules.Any())
                                        {
                                            DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule conditionalFormattingRule = null;
                                            // Picks the first rule under that formatting that
                                            // carries a DataBar. Rules of other kinds for the same
                                            // range are skipped.
                                            foreach (DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule i in conditionalFormattingRules)
                                            {   if (i.Elements<DocumentFormat.OpenXml.Office2010.Excel.DataBar>().Any())
                                                {
                                                    conditionalFormattingRule = i;
                                                    break;
                                                }
                                            }
                                            if(conditionalFormattingRule != null)
                                            {
                                                // This cannot come back empty, because the loop
                                                // chose the rule for having a DataBar child.
                                                DocumentFormat.OpenXml.Office2010.Excel.DataBar dataBar = conditionalFormattingRule.Elements<DocumentFormat.OpenXml.Office2010.Excel.DataBar>().FirstOrDefault();
                                                // gradient is written only when the attribute is
                                                // present, as the boolean's text, True or False.
                                                // With no Gradient attribute the key is absent.
                                                if (dataBar.Gradient != null)
                                                {
                                                    values.Add("gradient", dataBar.Gradient.Value.ToString());
                                                }
                                            }
                                            
                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_1_12.setDescription("“产品销售统计表”工作表中，F3:F14应设置“实心填充/绿色数据条”");
                        scorePoint_1_12.setSolution("");
                        scorePoint_1_12.setTotalScore(1);
                        scorePoint_1_12.setWrongInfoTemplet("当前“产品销售统计表”工作表中，F3:F14未设置“实心填充/绿色数据条”");
                        scorePoint_1_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_1_12.getResult());
                        totalScore = totalScore + scorePoint_1_12.getUserScore();
                        foreach (String info in scorePoint_1_12.getWrongInfo())
                        { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.12异常!(" + e.Message + ")"); }
                    try
                    {
                        // Reads only one chart: the first chart part of the sheet's drawings, and
                        // the first Chart element inside it. With no drawing or no chart, values
                        // stays empty.
                        ScorePoint scorePoint_2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            DocumentFormat.OpenXml.Drawing.Charts.Chart chart = null;
                            WorksheetPart worksheet_part = Common.GetWorksheetPart(ref doc, "产品销售统计表");
                            if (worksheet_part != null && worksheet_part.DrawingsPart != null && worksheet_part.DrawingsPart.ChartParts.Any())
                            {
                                // With several charts on the sheet, only the part returned first
                                // here is inspected.
                                DocumentFormat.OpenXml.Packaging.ChartPart chart_part = worksheet_part.DrawingsPart.ChartParts.First();
                                if (chart_part.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().Any())
                                {
                                    chart = chart_part.ChartSpace.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().First();
                                }
                            }
                            //if the chart exists.
                            if (chart != null)
                            {
                                // Counts the chart groups in the plot area; a combo chart has more
                                // than one group. A bar group plus a line group gives 2 and Chart
                                // = true; a lone bar group gives 1 and false. First() on the plot
                                // area throws if there is none, and the catch then reports the
                                // point.
                                int count = 0;
                                //find the plot area
                                DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = chart.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                // Each if/foreach pair adds the number of groups of one type, so
                                // two bar groups also give 2. Group types not listed here, such as
                                // area charts, are not counted.
                                if (plotArea.Elements<BarChart>().Any())
                                {
                                    foreach (BarChart chartElement in plotArea.Elements<BarChart>()) { count++; }
                                }
                                if (plotArea.Elements<LineChart>().Any())
                                {
                                    foreach (LineChart chartElement in plotArea.Elements<LineChart>()) { count++; }
                                }
                                if (plotArea.Elements<ScatterChart>().Any())
                                {
                                    foreach (ScatterChart chartElement in plotArea.Elements<ScatterChart>()) { count++; }
                                }
                                if (plotArea.Elements<PieChart>().Any())
                                {
                                    foreach (PieChart chartElement in plotArea.Elements<PieChart>()) { count++; }
                                }
                                if (plotArea.Elements<Pie3DChart>().Any())
                                {
                                    foreach (Pie3DChart chartElement in plotArea.Elements<Pie3DChart>()) { count++; }
                                }
                                if (plotArea.Elements<OfPieChart>().Any())
                                {
                                    foreach (OfPieChart chartElement in plotArea.Elements<OfPieChart>()) { count++; }
                                }
                                if (plotArea.Elements<BubbleChart>().Any())
                                {
                                    foreach (BubbleChart chartElement in plotArea.Elements<BubbleChart>()) { count++; }
                                }
                                if (count > 1)
                                {
                                    values.Add("Chart", true);
                                }
                                else
                                {
                                    values.Add("Chart", false);
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_2_1.setDescription("“产品销售统计表”工作表中，应建立组合图");
                        scorePoint_2_1.setSolution(" ");
                        scorePoint_2_1.setTotalScore(1);
                        scorePoint_2_1.setWrongInfoTemplet("当前“产品销售统计表”工作表中，未插入一个组合图表");
                        scorePoint_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_2_1.getResult());
                        totalScore = totalScore + scorePoint_2_1.getUserScore();
                        foreach (String info in scorePoint_2_1.getWrongInfo())
                        { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.1异常!(" + e.Message + ")"); }
                    try
                    {
                        // Grouping is added at most once. The break stops after the first key of
                        // chart 1's type data that contains Grouping, so a second match cannot
                        // make Add throw.
                        ScorePoint scorePoint_2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            foreach (var entry in GetPrs.GetChartType(ref doc, "产品销售统计表", 1))
                            {
                                if (entry.Key.ToString().Contains("Grouping"))
                                {
                                    values.Add("Grouping", true);
                                    break;
                                }
                            }
                            // Series reference entries are copied unchanged, so the compared
                            // properties include each series' source ranges as
                            // GetChartSeriesReference reports them.
                            foreach (var entry in GetPrs.GetChartSeriesReference(ref doc, "产品销售统计表"))
                            {
                                values.Add(entry.Key, entry.Value);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_2_2.setDescription("“产品销售统计表”工作表中，组合图数据来源应正确");
                        scorePoint_2_2.setSolution(" ");
                        scorePoint_2_2.setTotalScore(1);
                        scorePoint_2_2.setWrongInfoTemplet("当前“产品销售统计表”工作表中，组合图表的数据源错误");
                        scorePoint_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_2_2.getResult());
                        totalScore = totalScore + scorePoint_2_2.getUserScore();
                        foreach (String info in scorePoint_2_2.getWrongInfo())
                        { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.2异常!(" + e.Message + ")"); }
                    try
                    {
                        ScorePoint scorePoint_2_3 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品销售统计表");
                            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                            {
                                // Chart index 1 is passed to GetChartPart. The same index is used
                                // by 2.2 and by 2.5 to 2.7, so all of them look at the same chart.
                                ChartPart chartPart = Common.GetChartPart(worksheet, 1);
                                if (chartPart != null)
                                {
                                    // Will hold the axis id of the first value axis. It stays null
                                    // when there is no value axis or that axis has no position
                                    // value.
                                    String axpositionvalue_bar = null;
                                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                    //find the axes.
                                    if (plotArea.Elements<ValueAxis>().Any())
                                    {
                                        DocumentFormat.OpenXml.Drawing.Charts.ValueAxis valueAxis_bar = (DocumentFormat.OpenXml.Drawing.Charts.ValueAxis)plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().ElementAt(0);
                                        // AxisPosition itself is dereferenced, so a value axis
                                        // without that element throws, and the catch reports the
                                        // point.
                                        if (valueAxis_bar.AxisPosition.Val != null)
                                        {
                                            axpositionvalue_bar = valueAxis_bar.AxisId?.Val;
                                        }
                                    }
                                    //find the specified chart's chart type
                                    if (plotArea.Elements<BarChart>().Any())
                                    {
                                        // Only the first bar chart group is examined.
                                        BarChart barChart = plotArea.Elements<BarChart>().FirstOrDefault();
                                        if (barChart.Elements<AxisId>().Any())
                                        {
                                            // A chart group lists its axis ids. The last one is
                                            // compared with the first value axis's id, and equal
                                            // means the bar series are drawn against that axis.
                                            // For example, bar axis ids 10 and 20 with a first
                                            // value axis id of 20 give a match.
                                            String axpositionvalue = barChart.Elements<AxisId>().LastOrDefault()?.Val;
                                            if (axpositionvalue == axpositionvalue_bar)
                                            {
                                                // The grouping is taken as text, so the compared
                                                // property is the grouping name rather than a flag.
                                                String groupingvalue = barChart.BarGrouping?.Val;
                                                values.Add("grouping", groupingvalue);
                                                // Text of the first StringPoint inside the bar
                                                // group, which comes from its series' cached
                                                // strings. If the group has no StringPoint,
                                                // FirstOrDefault returns null and the property
                                                // access throws, which the catch reports.
                                                string text = barChart.Descendants<StringPoint>()?.FirstOrDefault().NumericValue?.Text.ToString();
                                                values.Add("text", text);
                                            }
                                            // A mismatch records axposition = false instead of the
                                            // grouping and text keys.
                                            if (axpositionvalue != axpositionvalue_bar)
                                            {
                                                values.Add("axposition", false);
                                            }
                                        }
                                    }
                                }
                                else { values.Add("chart", false); };
                            }
                            else { values.Add("chart", false); }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_2_3.setDescription("“产品销售统计表”工作表中，“2016年销量”系列应为主坐标，图表类型应为“簇状柱形图”");
                        scorePoint_2_3.setSolution("");
                        scorePoint_2_3.setTotalScore(1);
                        scorePoint_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                    
                        scorePoint_2_3.setWrongInfoTemplet("当前图表中“2016年销量”未设为主坐标，或图表类型错误");
                        data.Add(scorePoint_2_3.getResult());
                        totalScore = totalScore + scorePoint_2_3.getUserScore();
                        foreach (String info in scorePoint_2_3.getWrongInfo())
                        { wrongInfo.Add(info); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("2.3评分点异常" + e.Message);
                    }
                    try
                    {
                        // Mirror of 2.3 for the line chart, checked against the second value axis
                        // instead of the first.
                        ScorePoint scorePoint_2_4 = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品销售统计表");
                            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                            {
                                ChartPart chartPart = Common.GetChartPart(worksheet, 1);
                                if (chartPart != null)
                                {
                                    String axpositionvalue_line = null;
                                    DocumentFormat.OpenXml.Drawing.Charts.PlotArea plotArea = chartPart.ChartSpace.Descendants<DocumentFormat.OpenXml.Drawing.Charts.PlotArea>().First();
                                    //find the axes.
                                    if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Any() && plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().Count() > 1)
                                    {
                                        // ElementAt(1) is the second value axis in document order,
                                        // and the Count test above keeps it in range. With only
                                        // one value axis, axpositionvalue_line stays null.
                                        DocumentFormat.OpenXml.Drawing.Charts.ValueAxis valueAxis_line = (DocumentFormat.OpenXml.Drawing.Charts.ValueAxis)plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.ValueAxis>().ElementAt(1);
                                        if (valueAxis_line.AxisPosition.Val != null)
                                        {
                                            axpositionvalue_line = valueAxis_line.AxisId?.Val;
                                        }
                                    }
                                    //find the specified chart's chart type
                                    if (plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.LineChart>().Any())
                                    {
                                        // Only the first line chart group is examined.
                                        DocumentFormat.OpenXml.Drawing.Charts.LineChart lineChart = plotArea.Elements<DocumentFormat.OpenXml.Drawing.Charts.LineChart>().FirstOrDefault();
                                        if (lineChart.Elements<AxisId>().Any())
                                        {
                                            // Matches when the line group's last axis id equals
                                            // the second value axis id. With a single value axis
                                            // the comparison is against null.
                                            String axpositionvalue = lineChart.Elements<AxisId>().LastOrDefault()?.Val;
                                            if (axpositionvalue == axpositionvalue_line)
                                            {
                                                // Line groups expose their grouping through
                                                // Grouping, not through BarGrouping as bar groups
                                                // do.
                                                String groupingvalue = lineChart.Grouping?.Val;
                                                values.Add("grouping", groupingvalue);
                                                string text = lineChart.Descendants<StringPoint>()?.FirstOrDefault().NumericValue?.Text.ToString();
                                                values.Add("text", text);
                                            }
                                            if (axpositionvalue != axpositionvalue_line)
                                            {
                                                values.Add("axposition", false);
                                            }
                                        }
                                    }
                                }
                                else { values.Add("chart", false); };
                            }
                            else { values.Add("chart", false); }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_2_4.setDescription("“产品销售统计表”工作表中，“同比增长率”系列应为次坐标，图表类型应为“折线图”");
                        scorePoint_2_4.setSolution("");
                        scorePoint_2_4.setTotalScore(1);
                        scorePoint_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_4.setWrongInfoTemplet("当前图表中“同比增长率”未设为次坐标，或图表类型错误");
                        data.Add(scorePoint_2_4.getResult());
                        totalScore = totalScore + scorePoint_2_4.getUserScore();
                        foreach (String info in scorePoint_2_4.getWrongInfo())
                        { wrongInfo.Add(info); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("2.4评分点异常" + e.Message);
                    }
                    try
                    {
                        // Title position, title text and legend position of chart 1 are each
                        // compared by a CheckPrs helper rather than by a custom extractor.
                        ScorePoint scorePoint_2_5 = new ScorePoint("2.5", CheckPrs.CheckChartTitlePosition(ref user_doc, ref answer_doc, "产品销售统计表", 1, CheckPrs.CheckMode.Equal));
                        scorePoint_2_5.setDescription("“产品销售统计表”工作表中，图表标题应位于图表上方");
                        scorePoint_2_5.setSolution("同上");
                        scorePoint_2_5.setTotalScore(0.5);
                        scorePoint_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_5.setWrongInfoTemplet("当前“产品销售统计表”工作表中图表标题位置设置错误");
                        data.Add(scorePoint_2_5.getResult());
                        totalScore = totalScore + scorePoint_2_5.getUserScore();
                        foreach (String info in scorePoint_2_5.getWrongInfo())
                        { wrongInfo.Add(info); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint_2_6 = new ScorePoint("2.6", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "产品销售统计表", 1, CheckPrs.CheckMode.Equal, false));
                        scorePoint_2_6.setDescription("“产品销售统计表”工作表中，图表标题应为“同比增长率统计图”");
                        scorePoint_2_6.setSolution("步骤4：选中插入的图表对象，单击“图表工具/布局”选项卡-“标签”组中的“图表标题”按钮，在下拉列表中选择“图表上方”。在文本框中输入图表标题“采购成本分析”。");

                        scorePoint_2_6.setTotalScore(0.5);
                        scorePoint_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_6.setWrongInfoTemplet("当前“产品销售统计表”工作表中图表标题内容设置错误");
                        data.Add(scorePoint_2_6.getResult());
                        totalScore = totalScore + scorePoint_2_6.getUserScore();
                        foreach (String info in scorePoint_2_6.getWrongInfo())
                        { wrongInfo.Add(info); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint scorePoint_2_7 = new ScorePoint("2.7", CheckPrs.CheckChartLegendPosition(ref user_doc, ref answer_doc, "产品销售统计表", 1, CheckPrs.CheckMode.Equal));
                        scorePoint_2_7.setDescription("“产品销售统计表”工作表中，图例应位于顶部");
                        scorePoint_2_7.setSolution("");
                        scorePoint_2_7.setTotalScore(0.5);
                        scorePoint_2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_7.setWrongInfoTemplet("当前“产品销售统计表”工作表中图表图例未设置为图表顶部");
                        data.Add(scorePoint_2_7.getResult());
                        totalScore = totalScore + scorePoint_2_7.getUserScore();
                        foreach (String info in scorePoint_2_7.getWrongInfo())
                        { wrongInfo.Add(info); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Collects the scheme colours of the chart's colour style as numbered
                        // keys, so two files agree only when the same colours appear in the same
                        // order.
                        ScorePoint scorePoint_2_8 = new ScorePoint("2.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品销售统计表");
                            if (worksheet != null && worksheet.WorksheetPart.DrawingsPart != null)
                            {
                                // ElementAt(0) throws, rather than returning null, when the
                                // drawing has no chart part or the chart has no colour style part.
                                // The catch then reports the point.
                                ChartColorStylePart chartColorStylePart = worksheet.WorksheetPart.DrawingsPart.ChartParts.ElementAt(0).ChartColorStyleParts.ElementAt(0);

                                if (chartColorStylePart != null)
                                {
                                    // When ColorStyle is null, schemeColor is null and Count()
                                    // throws, which the catch reports as well.
                                    IEnumerable<SchemeColor> schemeColor = chartColorStylePart.ColorStyle?.Descendants<SchemeColor>();
                                    // i runs from 1 to Count, so the keys are 1-based while
                                    // ElementAt uses i - 1. Three scheme colours give color_1 to
                                    // color_3, each holding its Val text.
                                    for (int i = 1; i <= schemeColor.Count(); i++)
                                    {
                                        DocumentFormat.OpenXml.Drawing.SchemeColor A = schemeColor.ElementAt(i - 1);
                                        if (A != null)
                                        {
                                            string color_value = A.Val?.ToString();
                                            values.Add("color_" + i.ToString(), color_value);

                                        }
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_2_8.setDescription("“产品销售统计表”工作表中，图表颜色应为“彩色/颜色2”");
                        scorePoint_2_8.setSolution("");
                        scorePoint_2_8.setTotalScore(0.5);
                        scorePoint_2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_8.setWrongInfoTemplet("当前“产品销售统计表”工作表中图表颜色未修改为“彩色/颜色2”");
                        data.Add(scorePoint_2_8.getResult());
                        totalScore = totalScore + scorePoint_2_8.getUserScore();
                        foreach (String info in scorePoint_2_8.getWrongInfo())
                        { wrongInfo.Add(info); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常(" + e.Message + ")");
                    }
                    try 
                    {
                        // Compares a single chart property key, the plot area's pattern-fill
                        // preset, between the two documents.
                        ScorePoint scorePoint_2_9 = new ScorePoint("2.9", CheckPrs.CheckChartProperties(ref user_doc,ref answer_doc, "产品销售统计表", new List<string>() { "plotArea_spPr_pattFill_prst" }, CheckPrs.CheckMode.Equal));
                        scorePoint_2_9.setDescription("“产品销售统计表”工作表中，绘图区填充格式应为“图案填充/虚线网格”");
                        scorePoint_2_9.setSolution("");
                        scorePoint_2_9.setTotalScore(0.5);
                        scorePoint_2_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_9.setWrongInfoTemplet("当前“产品销售统计表”工作表中图表背景墙未设置为“虚线网格”");
                        data.Add(scorePoint_2_9.getResult());
                        totalScore = totalScore + scorePoint_2_9.getUserScore();
                        foreach (String info in scorePoint_2_9.getWrongInfo())
                        { wrongInfo.Add(info); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常(" + e.Message + ")");
                    }
                    try 
                    {
                        // Checks the position of chart 1. The four numbers are passed to
                        // CheckChartPosition as given.
                        ScorePoint scorePoint_2_10 = new ScorePoint("2.10", CheckPrs.CheckChartPosition(ref user_doc,ref answer_doc,"产品销售统计表",1, CheckPrs.CheckMode.Equal,0,99, 0,99));
                        scorePoint_2_10.setDescription("“产品销售统计表”工作表中，图表应插入到表A17:G32");
                        scorePoint_2_10.setSolution(" ");
                        scorePoint_2_10.setTotalScore(0.5);
                        scorePoint_2_10.setWrongInfoTemplet("当前“产品销售统计表”工作表中图表插入的位置不是“A17:G32”");
                        scorePoint_2_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_2_10.getResult());
                        totalScore = totalScore + scorePoint_2_10.getUserScore();
                        foreach (String info in scorePoint_2_10.getWrongInfo())
                        { wrongInfo.Add(info); }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Records whether the two sheet names are present. Every section 1 and 2
                        // point looks the sheet up as 产品销售统计表, so a workbook that still calls it
                        // Sheet1 makes those lookups find nothing.
                        ScorePoint scorePoint_2_11 = new ScorePoint("2.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // When the workbook has no Sheets element, values stays empty.
                            DocumentFormat.OpenXml.Spreadsheet.Sheets sheets = doc.WorkbookPart.Workbook.Sheets;
                            if (sheets != null)
                            {
                                foreach (DocumentFormat.OpenXml.Spreadsheet.Sheet sheet in sheets.Elements<DocumentFormat.OpenXml.Spreadsheet.Sheet>())
                                {
                                    // Only the two names of interest are recorded, and every other
                                    // sheet is ignored.
                                    if (sheet.Name.ToString().Equals("产品销售统计表"))
                                    {
                                        values.Add("产品销售统计表", true);
                                    }
                                    else if (sheet.Name.ToString().Equals("Sheet1"))
                                    {
                                        values.Add("Sheet1", true);
                                    }
                                }
                                // The indexer returns null for a missing key, so each name ends
                                // with exactly one key: true if found, false if not. A workbook
                                // with sheets 产品销售统计表 and Sheet2 yields 产品销售统计表 = true and Sheet1
                                // = false.
                                if (values["产品销售统计表"] == null) { values.Add("产品销售统计表", false); }
                                if (values["Sheet1"] == null) { values.Add("Sheet1", false); }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        scorePoint_2_11.setDescription("“Sheet1”工作表应重命名为“产品销售统计表”");
                        scorePoint_2_11.setSolution(" ");
                        scorePoint_2_11.setTotalScore(0.5);

                        scorePoint_2_11.setWrongInfoTemplet("当前未将工作表Sheet1重命名为“产品销售统计表”(需将该点完成后才能检测到前面的操作)");
                        scorePoint_2_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_2_11.getResult());
                        totalScore = totalScore + scorePoint_2_11.getUserScore();
                        foreach (String info in scorePoint_2_11.getWrongInfo())
                        { wrongInfo.Add(info); }
                    }
                    catch (Exception e) { wrongInfo.Add("评分点2.8异常!(" + e.Message + ")"); }

                    try
                    {
                        // Compares the hidden rows of the second sheet, using the row bounds 8 and
                        // 33, between both documents.
                        ScorePoint scorePoint_3_1 = new ScorePoint("3.1", CheckPrs.CheckHiddenRow(ref user_doc, ref answer_doc, "产品销售情况表", 8, 33, CheckPrs.CheckMode.Equal));
                        scorePoint_3_1.setDescription("“产品销售情况表”工作表中，筛选结果应正确");
                        scorePoint_3_1.setSolution(" ");
                        // Weighted 2, the heaviest single point in this method.
                        scorePoint_3_1.setTotalScore(2);
                        scorePoint_3_1.setWrongInfoTemplet("当前“产品销售情况表”工作表中筛选结果未设置正确");
                        scorePoint_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_1.getResult());
                        totalScore = totalScore + scorePoint_3_1.getUserScore();
                        foreach (String info in scorePoint_3_1.getWrongInfo())
                        { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点3.2异常!(" + e.Message + ")"); }
                    try
                    {
                        // Compares whether a sheet named 产品销售情况表 exists in each document.
                        ScorePoint scorePoint_3_2 = new ScorePoint("3.2", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "产品销售情况表"));
                        scorePoint_3_2.setDescription("“Sheet2”工作表应重命名为“产品销售情况表”");
                        scorePoint_3_2.setSolution(" ");
                        scorePoint_3_2.setTotalScore(0.5);
                        scorePoint_3_2.setWrongInfoTemplet("当前“产品销售情况表”工作表不存在或工作表名称设置错误(需将该点完成后才能检测到前面的操作)");
                        scorePoint_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint_3_2.getResult());
                        totalScore = totalScore + scorePoint_3_2.getUserScore();
                        foreach (String info in scorePoint_3_2.getWrongInfo())
                        { wrongInfo.Add(info); }

                    }
                    catch (Exception e) { wrongInfo.Add("评分点1.1异常!(" + e.Message + ")"); }

                    // Closed inside this branch because only this branch opened it. The field is
                    // cleared so it is null again once grading is done.
                    answer_doc.Close(); answer_doc = null;
                }

                // Reached whether or not the answer file opened, because each score point catches
                // its own exceptions and none of them escapes past this line.
                user_doc.Close(); user_doc = null;


            }

            // data and Count are written only when at least one point produced a result, and
            // OpenDocErrors and WrongInfo only when they are non-empty. Score and Style are always
            // present, so a run that opened nothing still returns Score 0.
            if (data.Any()) { results.Add("data", data); };
            if (openDocErrors.Count() > 0) { results.Add("OpenDocErrors", openDocErrors); }
            if (wrongInfo.Count() > 0) { results.Add("WrongInfo", wrongInfo); }
            // Count is the number of recorded results. It falls below 25 when some points threw
            // before reaching data.Add.
            if (data.Count > 0) { results.Add("Count", data.Count); };
            results.Add("Score", totalScore);
            results.Add("Style", "Table");

            // The returned object is the same instance held in the results field.
            return results;
        }
    }
}
