/*
 * Grades a spreadsheet against an answer spreadsheet and returns a JObject summary of the result.
 * Check opens the user document and then the answer document with Common.Open, and only when both
 * open does it run a fixed series of scoring points. Each point builds a ScorePoint from a
 * CheckPrs comparison of the two documents and gives it a description, a maximum score, a marking
 * mode and a wrong-info template. Check then appends the point's result to data, adds its user
 * score to totalScore and copies its messages into wrongInfo. Each point sits in its own
 * try/catch, so one failure costs only that point, and Check appends to instance fields, so each
 * instance serves one call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
    /// <summary>
    /// Holds the result collections as instance fields, so they start empty only once; a second
    /// Check on the same instance would find results already holding its keys, and JObject.Add
    /// throws on an existing key.
    /// </summary>
    class question_155580
    {
        /// <summary>
        /// Passed to Common.Open as the expected file name beside the user's path; the answer and
        /// source constants below play the same role for their documents.
        /// </summary>
        const string user_file = "Book.xlsx";
        const string source_file = "Book.xlsx";
        const string answer_file = "Book.xlsx";
        /// <summary>
        /// The JObject that Check returns, filled only at the end from the collections below.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point that finished without an exception, in the order the points
        /// run.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to every Common.Open call, so errors from opening either document collect
        /// here and reach the output as OpenDocErrors.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages for the output: the wrong-info lines of each point plus one line for each point
        /// that threw.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of the user scores; if every point scores in full it reaches 20 (1.1 + six ×
        /// 0.9 + 1 + 3 × 1 + 5 × 1.2 + 1.5 + 2).
        /// </summary>
        double totalScore = 0;
         /// <summary>
         /// Set through ref by Common.Open and closed and reset to null at the end of Check.
         /// </summary>
         SpreadsheetDocument user_doc;
         SpreadsheetDocument source_doc;
         SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns the fixed text "available"; it does not depend on any state or file.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Returns the summary JObject; if the user or answer document fails to open, no point runs
        /// and the summary still carries Score 0 and Count 0.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The user document must open first; without it the answer document is never opened.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // Nested inside the user check so that user_doc is closed at the end whether or
                // not this open succeeds.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    
                    #region 评分点1.1
                    // Every point follows this shape: the try ends at the point's bookkeeping, so
                    // an exception anywhere in building or checking the point skips only that
                    // point.
                    try
                    {
                        // The delegate collects the same keys from whichever document it is
                        // handed; it goes to CheckCustomProperties together with both documents
                        // and CheckMode.Equal, so the answer file sets the expected values.
                        ScorePoint sp = new ScorePoint("1.1",
                        CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // A missing cell or a cell without a style index records no alignment
                            // key, while the merge keys below are still collected.
                            Cell cell = Common.GetCell(ref doc, "成绩单", "A1");
                            if (cell != null && cell.StyleIndex != null)
                            {
                                // StyleIndex is read as text and parsed, then used as a zero-based
                                // position in CellFormats; for example "5" picks the sixth
                                // CellFormat, and an index past the end makes ElementAt throw,
                                // which the catch turns into a message.
                                int styleIndex = int.Parse(cell.StyleIndex.ToString());
                                CellFormat cellFormat = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex);

                                if (cellFormat != null && cellFormat.Alignment != null && cellFormat.Alignment.Horizontal != null)
                                {
                                    // The key is the element's local name and the value is the
                                    // horizontal alignment text, so only a cell that sets
                                    // horizontal alignment contributes this key.
                                    values.Add(cellFormat.Alignment.LocalName, cellFormat.Alignment.Horizontal.ToString());
                                }
                            }
                                // Checks the merge over A1:L1 first; both documents pass through
                                // this same fallback, so each can be matched through either range.
                                JObject keyValuePairs = GetPrs.GetCellMerged(ref doc, "成绩单", "A1:L1");
                            // The retry happens only when the key exists and its text is exactly
                            // "false"; any other result for A1:L1 is kept as is.
                            if (keyValuePairs["CellMerged"]!=null && keyValuePairs["CellMerged"].ToString()=="false")
                            {
                                keyValuePairs = GetPrs.GetCellMerged(ref doc, "成绩单", "A1:M1");

                            }
                            // Every key returned by the merge lookup is copied into values, next
                            // to the alignment key added above.
                            foreach (KeyValuePair<string, JToken> item in keyValuePairs)
                            {
                                values.Add(item.Key, item.Value);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        // The description and wrong-info texts are fixed strings for the report,
                        // and this point's template has no {key} placeholder.
                        sp.setDescription("“成绩单”工作表中，A1单元格中的标题文字“初二年级第一学期期末成绩单”应在A1:L1区域内合并居中");
                        sp.setSolution("同上");
                        sp.setTotalScore(1.1);
                        // Every point in this method uses this same marking mode.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“成绩单”工作表中，A1:L1区域未合并居中");

                        // The result is stored before the score is read and the messages are
                        // copied, so all three come from the same finished ScorePoint.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The message names the point id and carries the exception text, so a
                        // failing point still shows up in WrongInfo even though it adds nothing to
                        // data.
                        wrongInfo.Add("评分点1.1异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点1.2
                    try
                    {
                        ScorePoint sp = new ScorePoint("1.2",
                        CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Without the sheet, the delegate returns with nothing collected for
                            // this document.
                            Worksheet ws = Common.GetWorksheet(ref doc, "成绩单");
                            if (ws == null) { return; }

                            // Each entry of the list is used as a cell reference, one value per
                            // cell of A1:L1.
                            List<string> references = Common.GetCellReferences("A1:L1");
                            foreach (string item in references)
                            {
                                  // The default stays for a cell that is missing or has no style
                                  // index, so such a cell still gives a key with "none" and every
                                  // listed cell is compared.
                                  string rgb="none";
                                Cell cell = Common.GetCell(ref ws, item);

                                if (cell != null && cell.StyleIndex != null)
                                {
                                    int styleIndex = int.Parse(cell.StyleIndex.ToString());
                                    Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                    // FillId is read from the cell's CellFormat at the parsed
                                    // position; a CellFormat without FillId, or a position out of
                                    // range, throws and ends up in the catch.
                                    int fillId = int.Parse(stylesheet.CellFormats.Elements<CellFormat>().ElementAt(styleIndex).FillId.ToString());

                                    // Without a Fills list the whole delegate stops here and keeps
                                    // only the cells recorded so far.
                                    if (stylesheet.Fills == null) { return; }
                                    // The null-conditional chain yields null when the fill has no
                                    // pattern fill, no foreground colour or no rgb attribute,
                                    // which replaces "none" for that cell.
                                    rgb=stylesheet.Fills.Elements<Fill>().ElementAt(fillId).PatternFill?.ForegroundColor?.Rgb?.InnerText;
                                     
                                }
                                // Added after the style branch so that every cell reference gets
                                // exactly one key, whatever branch it took.
                                values.Add(item, rgb);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩单”工作表中，合并后的单元格应设置“深蓝”色填充");
                        sp.setSolution("");
                        sp.setTotalScore(0.9);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“成绩单”工作表中,合并后的单元格未设置为“深蓝”色填充");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点1.3
                    try
                    {
                        // Compares one named property of A1 between the two documents; 1.4 and 1.5
                        // follow the same pattern with font_color_rgb and font_sz_val.
                        ScorePoint sp = new ScorePoint("1.3",
                        CheckPrs.CheckCellProperties(ref user_doc, ref answer_doc,
                       "成绩单",new List<string>() {  "font_name_val" }, new string[] { "A1" }));
                        sp.setDescription("“成绩单”工作表中，标题文字“初二年级第一学期期末成绩单”的字体应设置为黑体");
                        sp.setSolution("");
                        sp.setTotalScore(0.9);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前标题文字的字体未设置为黑体");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点1.4
                    try
                    {
                        // Same call as 1.3 with the font_color_rgb property key, again on A1 only.
                        ScorePoint sp = new ScorePoint("1.4",
                        CheckPrs.CheckCellProperties(ref user_doc, ref answer_doc,
                       "成绩单", new List<string>() { "font_color_rgb" }, new string[] { "A1" }));
                        sp.setDescription("“成绩单”工作表中，标题文字“初二年级第一学期期末成绩单”的字体颜色应设置为橙色");
                        sp.setSolution("");
                        sp.setTotalScore(0.9);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前标题文字的字体颜色未设置为橙色");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.4异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点1.5
                    try
                    {
                        // Same call as 1.3 with the font_sz_val property key, again on A1 only.
                        ScorePoint sp = new ScorePoint("1.5",
                        CheckPrs.CheckCellProperties(ref user_doc, ref answer_doc,
                       "成绩单", new List<string>() { "font_sz_val" },new string[] { "A1" }));
                        sp.setDescription("“成绩单”工作表中，标题文字“初二年级第一学期期末成绩单”的字号应设置为16号字");
                        sp.setSolution("");
                        sp.setTotalScore(0.9);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前标题文字的字号未设置为16号");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.5异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点1.6
                    try
                    {
                        // The inserted column is judged only through the contents of A3 and C3,
                        // compared with the answer's cells; nothing here inspects the column
                        // structure directly.
                        ScorePoint sp = new ScorePoint("1.6",

                        CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc_, ref JObject values)
                        {
                            // The indexer gives null when the returned object lacks the A3 key,
                            // and that null is then added as the value.
                            values.Add("A3", GetPrs.GetCellContent(ref doc_, "成绩单", "A3", 0)["A3"]);
                            values.Add("C3", GetPrs.GetCellContent(ref doc_, "成绩单", "C3", 0)["C3"]);
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩单”工作表中，应在A列和B列之间插入一列");
                        sp.setSolution("");
                        sp.setTotalScore(0.9);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前A列和B列之间未插入一列");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.6异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点1.7
                    try
                    {
                        // Passes the expected text and the target cell to
                        // CheckTextInCellsWithoutSpace, with Equal as the mode.
                        ScorePoint sp = new ScorePoint("1.7",

                        CheckPrs.CheckTextInCellsWithoutSpace(ref user_doc, ref answer_doc, "成绩单", "序号", "B3", CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩单”工作表中，B3单元格中应输入列标题“序号”");
                        sp.setSolution("");
                        sp.setTotalScore(0.9);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前B3单元格内容错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.7异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点1.8
                    try
                    {
                        // The range holds 18 cells, B4 to B21; this template carries a {key}
                        // placeholder, unlike the fixed texts of the earlier points.
                        ScorePoint sp = new ScorePoint("1.8",
                        CheckPrs.CheckCellContent(ref user_doc, ref answer_doc, "成绩单", "B4:B21",CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩单”工作表中，B4:B21区域应依次填充1、2、3、....");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前{key}单元格填充内容错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.8异常(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点2.1
                    try
                    {
                        // Compares border style over A3:M21, which spans 19 rows × 13 columns =
                        // 247 cells.
                        ScorePoint sp = new ScorePoint("2.1",
                        CheckPrs.CheckCellBorderStyle(ref user_doc, ref answer_doc, "成绩单", "A3:M21", CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩单”工作表中，A3:M21区域的外边框线和内部框线应设置为单细线");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前{key}单元格边框线设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.2
                    try
                    {
                        // Columns are given as the numbers 1 to 13, which match A to M in the
                        // description.
                        ScorePoint sp = new ScorePoint("2.2",
                        CheckPrs.CheckColumnWidth(ref user_doc, ref answer_doc,"成绩单",1,13,
                        CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩单”工作表中，第A:M列的列宽应设置为9字符");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前第{key}列列宽设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.3
                    try
                    {
                        // Rows are given as the numbers 3 to 21, the same rows as the table in
                        // 2.1.
                        ScorePoint sp = new ScorePoint("2.3",
                        CheckPrs.CheckRowHeight(ref user_doc, ref answer_doc, "成绩单", 3, 21, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩单”工作表中，第3:21行的行高应设置为20磅");
                        sp.setSolution("");
                        sp.setTotalScore(1);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前第{key}行行高设置错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.4
                    try
                    {
                        // The delegate turns each number format code in E4:M21 into true or false
                        // instead of passing on the code itself.
                        ScorePoint sp = new ScorePoint("2.4",
                        CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc_, ref JObject values)
                        {
                            foreach (KeyValuePair<string, JToken> value in GetPrs.GetCellNumberingFormatCode(ref doc_, "成绩单", "E4:M21", 0, 15))
                            {
                                // Any code containing "0.00" counts as true, for example "0.00" or
                                // "#,##0.00", while a code such as "General" adds no key at all.
                                if (value.Value.ToString().Contains("0.00"))
                                {
                                    // The indexer is used rather than Add so that the second test
                                    // can overwrite this key without a duplicate-key exception.
                                    values[value.Key] = true;
                                }
                                // Runs after the first test and overwrites it, since "0.000" also
                                // contains "0.00": "0.000" ends up false; with the tests swapped
                                // it would end up true.
                                if (value.Value.ToString().Contains("0.000"))
                                {
                                    values[value.Key] = false;
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩单”工作表中，E4:M21区域的数字格式设为数值、保留两位小数");
                        sp.setTotalScore(1.2);
                        sp.setWrongInfoTemplet("当前“成绩单”工作表中，E4:M21区域数据格式未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点2.5
                    try
                    {
                        // Compares the number format codes of B4:B21, with the last two arguments
                        // given as null.
                        ScorePoint sp = new ScorePoint("2.5",
                        CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "成绩单", "B4:B21", CheckPrs.CheckMode.Equal, null, null));
                        sp.setDescription("“成绩单”工作表中，B列中序号的数字格式应设置为文本");
                        sp.setTotalScore(1.2);
                        sp.setWrongInfoTemplet("当前“成绩单”工作表中，B4:B21区域数据格式未设置正确");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点3.1
                    try
                    {
                        // The delegate records values only for cells that have a formula, so a
                        // typed number without a formula gives no key and the cell set differs
                        // from the answer's.
                        ScorePoint sp = new ScorePoint("3.1",
          CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
          delegate (ref SpreadsheetDocument doc, ref JObject values)
          {
                            // Formulas are read first so that their keys can filter the values
                            // read below.
                            JObject jObject = GetPrs.GetCellFormula(ref doc, "成绩单", "L4:L21");
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref doc, "成绩单", "L4:L21", true))
                            {
                                // The JObject indexer gives null for a missing key, so this test
                                // keeps only cells whose reference appears among the formulas.
                                if (jObject[item.Key]!=null)
                                {
                                    values.Add(item.Key, item.Value);

                                }
                            }
          }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩单”工作表中，L4:L21区域应使用公式或函数且计算结果应正确");
                        sp.setTotalScore(1.2);
                        sp.setWrongInfoTemplet("当前L4:L21区域未使用公式或函数，或者计算结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点3.2
                    try
                    {
                        // Same formula filter as 3.1, applied to M4:M21.
                        ScorePoint sp = new ScorePoint("3.2",
          CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
          delegate (ref SpreadsheetDocument doc, ref JObject values)
          {
                            JObject jObject = GetPrs.GetCellFormula(ref doc, "成绩单", "M4:M21");
                            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref doc, "成绩单", "M4:M21", true))
                            {
                                if (jObject[item.Key] != null)
                                {
                                    values.Add(item.Key, item.Value);

                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“成绩单”工作表中，M4:M21区域应使用公式或函数且计算结果应正确");
                        sp.setTotalScore(1.2);
                        sp.setWrongInfoTemplet("当前M4:M21区域未使用公式或函数，或者计算结果错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点3.3
                    try
                    {
                        // Checks only that a sheet with this name exists in the user document,
                        // given the answer document for comparison.
                        ScorePoint sp = new ScorePoint("3.3", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "分类汇总"));
                        sp.setDescription("应将编排计算完成的工作表“成绩单”复制一份副本，并将副本工作表名称更改为“分类汇总”");
                        sp.setTotalScore(1.2);
                        sp.setWrongInfoTemplet("当前未存在“分类汇总”工作表");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点4.1
                    try
                    {
                        // Compares the sort state stored on the 分类汇总 sheet, not the order of the
                        // row values.
                        ScorePoint sp = new ScorePoint("4.1",
                        CheckPrs.CheckSheetSortState(ref user_doc, ref answer_doc, "分类汇总", CheckPrs.CheckMode.Equal));
                        sp.setDescription("“分类汇总”工作表中，应按照“班级”为主关键字升序、“总分”为次要关键字降序对数据区域进行排序");
                        sp.setTotalScore(1.5);
                        sp.setWrongInfoTemplet("当前“分类汇总”工作表中排序设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常(" + ex.Message + ")");
                    }
                    #endregion
                    #region 评分点4.2
                    try
                    {
                        // Reads values from three fixed ranges of the subtotal sheet, 8 + 8 + 16 =
                        // 32 cells in all.
                        ScorePoint sp = new ScorePoint("4.2",
                        CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc_, ref JObject values)
                        {
                            // The ranges do not overlap, which matters because values.Add throws
                            // on a repeated key.
                            string[] cells={ "D10:K10","D17:K17","D24:K25"};
                            foreach (string c in cells)
                            {
                                foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref doc_, "分类汇总", c, true))
                                {
                                    values.Add(item.Key, item.Value);
                                }
                            }
                            
                        }, CheckPrs.CheckMode.Equal));
                        sp.setDescription("“分类汇总”工作表中，分类汇总的结果应正确");
                        sp.setSolution("同上。");
                        sp.setTotalScore(2);
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp.setWrongInfoTemplet("当前“分类汇总”工作表中，分类汇总结果错误");

                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (string wrong in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常(" + ex.Message + ")");
                    }
                    #endregion
                    // The answer document is closed here, inside its own branch, and the field is
                    // reset so that the instance holds no open document.
                    answer_doc.Close(); answer_doc = null;
                }
                // Closed after the answer branch, so this also runs when the answer document
                // failed to open.
                user_doc.Close(); user_doc = null;

            }
            // The data key appears only when at least one point finished, so a run where a
            // document failed to open has no data entry.
            if (data.HasValues) { results.Add("data", data); }
            // OpenDocErrors and WrongInfo are likewise added only when they hold entries.
            if (openDocErrors.Any()) { results.Add("OpenDocErrors", openDocErrors); }
            if (wrongInfo.Any()) { results.Add("WrongInfo", wrongInfo); }
            // Score and Count are always present; Count is the number of finished points, at most
            // 18 here, since a point that threw adds nothing to data.
            results.Add("Score", totalScore); results.Add("Count", data.Count);
            results.Add("Style", "Table");
            return results;
        }

        
    }
}
