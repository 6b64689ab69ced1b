/*
 * Grades a submitted workbook against an answer workbook and returns the outcome as a JObject.
 * Check opens the user document first, and opens the answer document only when that succeeds. It
 * then runs a fixed sequence of nineteen score points, each inside its own try block, against the
 * 产品销售表 and 销售统计 sheets. Each point pairs a CheckPrs comparison with a ScorePoint that carries the
 * description, weight and error template; many comparisons are driven by an inline delegate that
 * harvests cell values, formulas, styles or conditional-format settings into keyed JObject
 * entries. Scores and feedback accumulate in instance fields, both documents are closed, and the
 * final JObject is assembled from whatever was collected.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Excel.Questions
{
    /// <summary>
    /// Holds per-run state: the running score, three JArrays filled by Check, the result object,
    /// and the document handles that the score points share through ref parameters. None of these
    /// fields is ever reset, so Check must run at most once per instance. A second call would keep
    /// adding to totalScore and data, and it would try to add keys that results already holds,
    /// which Newtonsoft's JObject.Add rejects with an exception.
    /// </summary>
    class question_155041
    {
        /// <summary>
        /// Sum of ScorePoint.getUserScore() over every point that finished without throwing. A
        /// point whose check throws adds nothing here, and the figure is written out under Score
        /// even when it stays at zero.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// Output object, filled only at the end of Check. It gets data, OpenDocErrors, WrongInfo
        /// and Count only when they have content, and gets Score and Style every time.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One entry per score point that completed, in the order the points run, each taken from
        /// ScorePoint.getResult(). Its length becomes the Count value in the output.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Messages yielded by Common.OpenDoc for either workbook. They are kept under their own
        /// output key, apart from the grading feedback in wrongInfo.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Feedback strings from every completed point's getWrongInfo(). It also gets one line per
        /// point whose check threw, made of a point label followed by the exception message in
        /// parentheses.
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// All three constants hold the same file name. Check hands user_file and answer_file to
        /// Common.OpenDoc, each paired with the path argument for that workbook.
        /// </summary>
        private const string user_file = "Excel.xlsx";
        private const string source_file = "Excel.xlsx";
        private const string answer_file = "Excel.xlsx";

        /// <summary>
        /// Filled by Common.OpenDoc through its ref parameter, then tested for null to decide
        /// whether grading can go on. The handles are set back to null after Close, so the fields
        /// do not keep referring to closed packages.
        /// </summary>
        SpreadsheetDocument user_doc;
        SpreadsheetDocument source_doc;
        SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns a fixed status string that does not depend on any workbook or on Check.
        /// </summary>
        public String Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs the whole grading pass and returns the results object. Score points run only when
        /// both the user and answer workbooks opened. If only the answer workbook fails, the output
        /// holds OpenDocErrors, a Score of 0 and no data, and the user workbook is still closed.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            SharedStrings sharedStrings = new SharedStrings();

            // Common.OpenDoc reports problems as a sequence of strings and hands back the opened
            // document through ref. Every message is kept, and success is judged afterwards only
            // by whether user_doc is non-null.
            foreach (string _temp in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(_temp);
            }
            if (user_doc != null)
            {
                // Reached only after the user workbook opened, so an unreadable submission means
                // the answer file is never opened at all. The same null test below gates every
                // score point.
                foreach (string _temp in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(_temp);
                }
                if (answer_doc != null)
                {
                    #region 1 (9分)

                    // Every score point follows the same pattern. A CheckPrs call compares
                    // user_doc with answer_doc, a ScorePoint wraps that result with description,
                    // solution text, weight, error template and marking mode, and its result,
                    // score and feedback then go into data, totalScore and wrongInfo. The
                    // try/catch isolates each point: an exception skips only that point's data
                    // entry and score, adds one labeled line to wrongInfo, and lets the following
                    // points run.
                    try
                    {
                        // 评分点1.1
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "产品销售表"));
                        scorePoint.setDescription("“Sheet1”工作表应重命名为“产品销售表”");
                        scorePoint.setSolution(" ");
                        // The weight here is this point's totalScore setting. Across all nineteen
                        // points the weights sum to 20: 15.3 in the first region and 4.7 in the
                        // second. For example, the first four points contribute 0.8, 0.5, 0.5 and
                        // 0.8.
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setWrongInfoTemplet("当前“产品销售表”工作表不存在");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // getResult, getUserScore and getWrongInfo are read only after all the
                        // setters above have run on this ScorePoint, and this ordering is the same
                        // in every point.
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // 评分点1.2
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售表", "A2", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("产品销售表中，第一行前应插入一行");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“产品销售表”表中，未在第一行前插入一行");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // 评分点1.3
                        ScorePoint scorePoint = new ScorePoint("1.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售表", "A1", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("产品销售表中，A1单元格应输入文字“销售订单”");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“产品销售表”表中，A1单元格输入错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // 评分点1.4
                        ScorePoint scorePoint = new ScorePoint("1.4", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc, "产品销售表", "A1:J1", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("产品销售表中，A1:J1单元格应合并为一个单元格");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setWrongInfoTemplet("当前“产品销售表”表标题行A1:J1单元格未合并");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // 评分点1.5
                        ScorePoint scorePoint = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Collector for horizontal alignment. When the sheet is missing,
                            // values stays empty. Otherwise each of the cells A1 through J1 gets
                            // exactly one entry keyed by its reference, so the key set is fixed
                            // and only the recorded alignments can differ between the two
                            // workbooks.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品销售表");
                            if (worksheet != null)
                            {
                                foreach (string cellReference in Common.GetCellReferences("A1:J1"))
                                {
                                    // The none default covers three cases that the comparison
                                    // cannot tell apart: a cell that is absent, a cell with no
                                    // StyleIndex, and a cell whose format has no horizontal
                                    // alignment.
                                    string horizontalValue = "none";
                                    
                                    // 判断单元格是否初始存在
                                    Cell cell = Common.GetCell(ref worksheet, cellReference);
                                    if (cell != null && cell.StyleIndex != null)
                                    {
                                        // StyleIndex is a zero-based position in the stylesheet's
                                        // CellFormats list; for example, StyleIndex 3 selects the
                                        // fourth CellFormat element. ElementAt throws when the
                                        // index runs past the end, and that exception ends this
                                        // point in its catch block.
                                        int index = int.Parse(cell.StyleIndex.ToString());
                                        CellFormat cellFormat = ((doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>()).ElementAt(index));
                                        if (cellFormat != null && cellFormat.Alignment != null && cellFormat.Alignment.Horizontal != null)
                                        {
                                            // The text form of the alignment value is stored. Any
                                            // alignment other than the one in the answer
                                            // workbook's cell is therefore recorded as a different
                                            // string.
                                            horizontalValue = cellFormat.Alignment.Horizontal.ToString();
                                        }
                                    }
                                    // Keying by cell reference lines each address up with the same
                                    // address in the other workbook. JObject.Add would throw if
                                    // the same reference were added twice.
                                    values.Add(cellReference, horizontalValue);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("产品销售表中，A1:J1内容应居中对齐");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setWrongInfoTemplet("当前“产品销售表”表标题行A1:J1单元格未居中对齐");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // 评分点1.6
                        ScorePoint scorePoint = new ScorePoint("1.6", CheckPrs.CheckCellFontName(ref user_doc, ref answer_doc, "产品销售表", "A1", "", CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("产品销售表中，“销售订单”四字应为隶书");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setWrongInfoTemplet("当前“产品销售表”表中“销售订单”四字字体设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // 评分点1.7
                        ScorePoint scorePoint = new ScorePoint("1.7", CheckPrs.CheckCellFontSize(ref user_doc, ref answer_doc, "产品销售表", "A1", "11", CheckPrs.CheckMode.Equal, null ));
                        scorePoint.setDescription("产品销售表中，“销售订单”四字应为36磅");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setWrongInfoTemplet("当前“产品销售表”表中“销售订单”四字字号设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // 评分点1.8
                        ScorePoint scorePoint = new ScorePoint("1.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Collector for the fill of A1 only. The cell's StyleIndex selects a
                            // CellFormat, whose FillId then selects a Fill from stylesheet.Fills,
                            // both as zero-based positions. For example, StyleIndex 5 pointing at
                            // FillId 2 reads the third Fill element.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品销售表");
                            if (worksheet != null)
                            {
                                foreach (string cellReference in Common.GetCellReferences("A1"))
                                {
                                    // none stays in place when the cell is absent or unstyled,
                                    // when the workbook has no Fills list, or when the selected
                                    // fill lacks the color elements tested below.
                                    string fillColor = "none";

                                    // 判断单元格是否初始存在
                                    Cell cell = Common.GetCell(ref worksheet, cellReference);

                                    if (cell != null && cell.StyleIndex != null)
                                    {
                                        int styleIndex = int.Parse(cell.StyleIndex.ToString());
                                        Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                        // The fill position comes from the text of the selected
                                        // CellFormat's FillId, parsed with int.Parse, which throws
                                        // on non-numeric text.
                                        int cellFormatFillId = int.Parse((((stylesheet.CellFormats.Elements<CellFormat>()).ElementAt(styleIndex))).FillId.ToString());
                                        if (stylesheet.Fills != null)
                                        {
                                            Fill fill = ((stylesheet.Fills.Elements<Fill>()).ElementAt(cellFormatFillId));
                                            // In a solid pattern fill the visible color is the
                                            // foreground color, so the recorded value is
                                            // ForegroundColor's RGB, and the condition also
                                            // requires a BackgroundColor element to be present. A
                                            // fill chosen from theme colors carries no Rgb
                                            // attribute and is recorded as none.
                                            if (fill.PatternFill != null && fill.PatternFill.BackgroundColor != null && fill.PatternFill.ForegroundColor.Rgb != null)
                                            {
                                                // Writes the same RGB text to the console; this has
                                                // no effect on the recorded values.
                                                Console.WriteLine(fill.PatternFill.ForegroundColor.Rgb.ToString());
                                                fillColor = fill.PatternFill.ForegroundColor.Rgb.ToString();
                                            }
                                        }
                                    }
                                    values.Add(cellReference, fillColor);
                                }
                            }
                        },
                        CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("产品销售表中，“销售订单”单元格底色应填充为“浅绿”");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setWrongInfoTemplet("当前“产品销售表”表中“销售订单”单元格底色填充错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }




                        try
                    {
                        // 评分点1.9
                        ScorePoint scorePoint = new ScorePoint("1.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                                   // Values and formulas of E3:E70 are fetched into two JObjects
                                   // keyed by the same cell references, so the loop below can join
                                   // them by key.
                                   JObject cellValue = GetPrs.GetCellValue(ref doc, "产品销售表", "E3:E70", true);
                                    JObject cellFormula = GetPrs.GetCellFormula(ref doc, "产品销售表", "E3:E70");

                                    foreach (var value in cellValue)
                                    {
                                        // The JObject indexer yields null for a reference with no
                                        // formula, so typed numbers are dropped. The ordinal,
                                        // case-sensitive Contains keeps any formula whose text
                                        // includes VLOOKUP. For example, a formula cell in E5 is
                                        // recorded under E5 with its fetched value, while the same
                                        // number typed into E6 adds no entry.
                                        if (cellFormula[value.Key] != null && cellFormula[value.Key].ToString().Contains("VLOOKUP"))
                                        {
                                            values.Add(value.Key, value.Value);
                                        }
                                    }
                        }, CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("产品销售表中，“单价”列应使用VLOOKUP函数且结果正确");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.5);
                        scorePoint.setWrongInfoTemplet("当前“产品销售表”工作表中，“单价”列未利用VLOOKUP函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + ex.Message + ")");
                    }


                    try
                    {
                        // 评分点1.10
                        ScorePoint scorePoint = new ScorePoint("1.10", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售表", "F3:F30", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("产品销售表中，“销售额”列计算结果应正确");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“产品销售表”表中，销售额列计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }


                    try
                    {
                        // 评分点1.11
                        ScorePoint scorePoint = new ScorePoint("1.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Number format codes for F3:F30 come back keyed by cell. The filter
                            // keeps codes that contain both #,##0 and 0.0 but contain none of
                            // 0.00, * or @. For example, #,##0.0_);(#,##0.0) passes, #,##0.00
                            // fails on 0.00, _ * #,##0.0_ fails on *, and General fails on #,##0.
                            JObject cellNumberFormat = GetPrs.GetCellsNumberingFormatCode(ref doc, "产品销售表", new string[] { "F3:F30" });
                            // Writes the collected format codes to the console; the recorded
                            // values are unaffected.
                            System.Console.WriteLine(cellNumberFormat);
                            foreach (var value in cellNumberFormat)
                            {
                                if (value.Value.ToString().Contains("#,##0") && !value.Value.ToString().Contains("*") && !value.Value.ToString().Contains("@") && value.Value.ToString().Contains("0.0") && !value.Value.ToString().Contains("0.00"))
                                {
                                    // Only passing cells get an entry, and its value is the
                                    // constant true. The comparison therefore sees which cells
                                    // qualify rather than their exact codes, and two different
                                    // qualifying formats record identical entries.
                                    values.Add(value.Key, true);
                                }
                            }
                        },
                        CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("产品销售表中，“销售额”列数据格式应为货币型，保留小数点后1位");
                        scorePoint.setSolution("步骤1：选中J列数据区域，单击鼠标右键，在下拉列表中选择“设置单元格格式”。弹出“设置单元格格式”对话框，在“数字”选项卡下，<strong>选择“货币”，设置货币符号为“$”</strong>，点击“确定”。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“产品销售表”表中“销售额”列数据格式使用错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.7异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // 评分点1.12
                        ScorePoint scorePoint = new ScorePoint("1.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Works on the single cell D73. If its formula text contains SUM, the
                            // fetched value is recorded under D73; otherwise nothing is recorded,
                            // so a typed total and a cell with no formula produce the same empty
                            // result. Substring matching also admits formulas such as SUMIF or
                            // SUMPRODUCT.
                            JObject cellValue = GetPrs.GetCellValue(ref doc, "产品销售表", "D73", true);
                            JObject cellFormula = GetPrs.GetCellFormula(ref doc, "产品销售表", "D73");
                            foreach (var value in cellValue)
                            {
                                if (cellFormula[value.Key] != null && cellFormula[value.Key].ToString().Contains("SUM"))
                                {
                                    values.Add(value.Key, value.Value);
                                }
                            }
                        },
                        CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("产品销售表中，D73单元格值应为1671且使用SUM函数");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，D73单元格未使用SUM函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // 评分点1.13
                        ScorePoint scorePoint = new ScorePoint("1.13", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same pattern as the D73 point, applied to F73. The formula only
                            // decides whether the value is recorded; the recorded value is
                            // whatever GetCellValue returns for the cell when called with true.
                            JObject cellValue = GetPrs.GetCellValue(ref doc, "产品销售表", "F73", true);
                            JObject cellFormula = GetPrs.GetCellFormula(ref doc, "产品销售表", "F73");
                            foreach (var value in cellValue)
                            {
                                if (cellFormula[value.Key] != null && cellFormula[value.Key].ToString().Contains("SUM"))
                                {
                                    values.Add(value.Key, value.Value);
                                }
                            }
                        },
                        CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("产品销售表中，F73单元格值应为392,948.4且使用SUM函数");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“人员工资统计表”工作表中，F73单元格未使用SUM函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + ex.Message + ")");
                    }


                    try
                    {
                        // 评分点1.14
                        ScorePoint scorePoint = new ScorePoint("1.14", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Covers rows 4 to 70 of column J and tests each formula for the
                            // substring IF. Because this is a plain substring test, formulas
                            // calling IFERROR, COUNTIF or SUMIF also qualify. The recorded entry
                            // is the cell's fetched value, not its formula.
                            JObject cellValue = GetPrs.GetCellValue(ref doc, "产品销售表", "J4:J70", true);
                            JObject cellFormula = GetPrs.GetCellFormula(ref doc, "产品销售表", "J4:J70");
                            foreach (var value in cellValue)
                            {
                                if (cellFormula[value.Key] != null && cellFormula[value.Key].ToString().Contains("IF"))
                                {
                                    values.Add(value.Key, value.Value);
                                }
                            }
                        },
                        CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("产品销售表中，“销售表现”列应使用IF函数且结果正确");
                        scorePoint.setSolution("步骤1:选中A1:F1单元格，点击合并后居中。");
                        scorePoint.setTotalScore(2);
                        scorePoint.setWrongInfoTemplet("当前“产品销售表”工作表中，“销售表现”列未使用IF函数或计算结果错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + ex.Message + ")");
                    }

                    try
                    {
                        // 评分点1.15
                        ScorePoint scorePoint = new ScorePoint("1.15", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Collector for the conditional format on column J. It looks for a
                            // rule matching one of two forms, records which of that rule's
                            // formulas mention 优, and then records the colors of the differential
                            // format the rule points to. Each key is added only when its source
                            // attribute exists, so a rule with theme colors yields colorTheme and
                            // patternFill_Theme keys, while an RGB-based rule yields fontColor and
                            // patternFill_Rgb.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品销售表");
                            if (worksheet != null)
                            {
                               // Only the first ConditionalFormatting element whose sqref text
                               // contains J3:J72 is examined. A reference list such as J3:J72, or
                               // J3:J72 followed by other ranges, matches. A range such as J2:J72
                               // does not match and leaves values empty.
                               ConditionalFormatting conditionFormatting = ((worksheet.Elements<ConditionalFormatting>()).Where(c => c.SequenceOfReferences.ToString().Contains("J3:J72"))).FirstOrDefault();
                                if (conditionFormatting != null)
                                {
                                    IEnumerable<ConditionalFormattingRule> conditionalFormattingRules = conditionFormatting.Elements<ConditionalFormattingRule>();
                                    if (conditionalFormattingRules.Any())
                                    {
                                        int priority = int.Parse(conditionalFormattingRules.First().Priority.ToString());
                                        ConditionalFormattingRule conditionalFormattingRule = null;
                                        // Rules in that element are scanned in document order, and
                                        // the scan stops at the first rule that passes either
                                        // test. Rules after it are never inspected.
                                        foreach (var rule in conditionalFormattingRules)
                                        {
                                            // First form: a containsText rule whose Text attribute
                                            // is exactly 优 and whose operator is containsText,
                                            // with at least one formula whose text mentions 优.
                                            if (rule.Type != null && rule.Type.ToString() == "containsText"
                                                && rule.Text != null && rule.Text.ToString() == "优"
                                                && rule.Operator != null && rule.Operator.ToString() == "containsText"
                                                && rule.Elements<Formula>().Any())
                                            {
                                                for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                                                {
                                                    if (rule.Elements<Formula>().ElementAt(i).Text.Contains("优"))
                                                    {
                                                        // The for key records the position of the first
                                                        // formula that mentions the word. break leaves only
                                                        // the inner loop, and the check just below then ends
                                                        // the rule scan.
                                                        values.Add("for" + i, true);
                                                        conditionalFormattingRule = rule;
                                                        break;
                                                    }
                                                }
                                            }

                                            // Ends the scan as soon as a rule is found. Without
                                            // it, a later rule could add the same for key again,
                                            // and JObject.Add throws on a duplicate property name.
                                            if (conditionalFormattingRule != null)
                                            {
                                                break;
                                            }

                                            // Second form: a cellIs rule with operator equal whose
                                            // formula text contains the word, for example a quoted
                                            // literal. A matching rule is found whichever of the
                                            // two rule types the workbook uses.
                                            if (rule.Type != null && rule.Type.ToString() == "cellIs"
                                               && rule.Operator != null && rule.Operator.ToString() == "equal"
                                               && rule.Elements<Formula>().Any())
                                            {
                                                for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                                                {
                                                    if (rule.Elements<Formula>().ElementAt(i).Text.Contains("优"))
                                                    {
                                                        values.Add("for" + i, true);
                                                        conditionalFormattingRule = rule;
                                                        break;
                                                    }
                                                }
                                            }

                                            if (conditionalFormattingRule != null)
                                            {
                                                break;
                                            }
                                        }

                                        // Once a rule is found, every formula that mentions the
                                        // word is recorded again under formula keys. The different
                                        // prefix keeps these keys from colliding with the for key
                                        // added during the scan, so a rule whose first formula
                                        // matches yields both for0 and formula0.
                                        if (conditionalFormattingRule != null)
                                        {
                                            if (conditionalFormattingRule.Elements<Formula>().Any())
                                            {
                                                for (int i = 0; i < conditionalFormattingRule.Elements<Formula>().Count(); i++)
                                                {
                                                    if (conditionalFormattingRule.Elements<Formula>().ElementAt(i).Text.Contains("优"))
                                                    {
                                                        values.Add("formula" + i, true);
                                                    }
                                                }
                                            }

                                            if (conditionalFormattingRule.FormatId != null)
                                            {
                                               // FormatId is the zero-based position of the rule's
                                               // entry in the stylesheet's DifferentialFormats, so
                                               // a dxfId of 0 selects the first DifferentialFormat.
                                               // An index past the end makes ElementAt throw, which
                                               // ends the point in its catch block.
                                               int dxfId = int.Parse(conditionalFormattingRule.FormatId.ToString());
                                                Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                                if (stylesheet.DifferentialFormats != null)
                                                {
                                                    DifferentialFormat differentialFormat = ((stylesheet.DifferentialFormats.Elements<DifferentialFormat>()).ElementAt(dxfId));
                                                    // Looks at the first BackgroundColor anywhere in the
                                                    // differential format and records its RGB under
                                                    // backgroundColor. When the format holds a single
                                                    // pattern fill, this is the same element that is
                                                    // read again below as patternFill_Rgb.
                                                    if (differentialFormat.Descendants<BackgroundColor>().Any() && differentialFormat.Descendants<BackgroundColor>().First().Rgb != null)  
                                                    {
                                                        values.Add("backgroundColor", differentialFormat.Descendants<BackgroundColor>().First().Rgb.ToString());
                                                    }

                                                    // Records attributes of the first PatternFill:
                                                    // background RGB, theme and tint, pattern type, and
                                                    // foreground RGB. Each goes under its own key and
                                                    // only when present, so a different set of
                                                    // attributes produces a different set of keys.
                                                    if (differentialFormat.Descendants<PatternFill>().Any()) // 是否有填充背景
                                                    {
                                                        PatternFill patternFill = differentialFormat.Descendants<PatternFill>().First();
                                                        if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Rgb != null)
                                                        {
                                                            values.Add("patternFill_Rgb", patternFill.BackgroundColor.Rgb.ToString());
                                                        }
                                                        if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Theme != null)
                                                        {
                                                            values.Add("patternFill_Theme", patternFill.BackgroundColor.Theme.ToString());
                                                        }

                                                        if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Tint != null)
                                                        {
                                                            DoubleValue doubleValue = patternFill.BackgroundColor.Tint;
                                                            // Tint is rounded to two decimal places before it is
                                                            // recorded. For example, -0.249977111117893 is
                                                            // stored as -0.25, so tints that differ only beyond
                                                            // the second decimal record the same value.
                                                            values.Add("patternFill_Tint", Math.Round(double.Parse(doubleValue), 2));
                                                        }


                                                        if (patternFill.PatternType != null)
                                                        {
                                                            values.Add("patternType", patternFill.PatternType.Value.ToString());
                                                        }
                                                        if (patternFill.ForegroundColor != null && patternFill.ForegroundColor.Rgb != null)
                                                        {
                                                            values.Add("patternFill__Forge_Rgb", patternFill.ForegroundColor.Rgb.ToString());
                                                        }
                                                    }

                                                    // Color is the plain color element type, separate
                                                    // from the fill's ForegroundColor and
                                                    // BackgroundColor types, so fill colors are not
                                                    // picked up here. The first such element supplies
                                                    // fontColor and colorTheme independently, and a
                                                    // color carrying both attributes yields both keys.
                                                    if (differentialFormat.Descendants<Color>().Any()) // 是否有字体颜色
                                                    {
                                                        Color color = differentialFormat.Descendants<Color>().First();
                                                        if (color.Rgb != null)
                                                        {
                                                            values.Add("fontColor", color.Rgb.ToString());
                                                        }

                                                        if (color.Theme != null)
                                                        {
                                                            values.Add("colorTheme", color.Theme.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        },
                        CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("产品销售表中，应将J3:J72表现为优的单元格设为“浅红填充色深红色文本”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“产品销售表”中，条件格式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.19异常!(" + ex.Message + ")");
                    }


                    try
                    {
                        // 评分点1.16
                        ScorePoint scorePoint = new ScorePoint("1.16", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same collector as the previous point, except that the word sought in
                            // the rule text and formulas is 差. Only rules inside the first
                            // ConditionalFormatting element whose reference contains J3:J72 are
                            // examined, the same element the previous point reads.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品销售表");
                            if (worksheet != null)
                            {
                                ConditionalFormatting conditionFormatting = ((worksheet.Elements<ConditionalFormatting>()).Where(c => c.SequenceOfReferences.ToString().Contains("J3:J72"))).FirstOrDefault();
                                if (conditionFormatting != null)
                                {
                                    IEnumerable<ConditionalFormattingRule> conditionalFormattingRules = conditionFormatting.Elements<ConditionalFormattingRule>();
                                    if (conditionalFormattingRules.Any())
                                    {
                                        int priority = int.Parse(conditionalFormattingRules.First().Priority.ToString());
                                        ConditionalFormattingRule conditionalFormattingRule = null;
                                        foreach (var rule in conditionalFormattingRules)
                                        {
                                            // Same rule test with 差. A rule for 优 in the same
                                            // element fails both tests, so the scan moves on to
                                            // the next rule.
                                            if (rule.Type != null && rule.Type.ToString() == "containsText"
                                                && rule.Text != null && rule.Text.ToString() == "差"
                                                && rule.Operator != null && rule.Operator.ToString() == "containsText"
                                                && rule.Elements<Formula>().Any())
                                            {
                                                for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                                                {
                                                    if (rule.Elements<Formula>().ElementAt(i).Text.Contains("差"))
                                                    {
                                                        values.Add("for" + i, true);
                                                        conditionalFormattingRule = rule;
                                                        break;
                                                    }
                                                }
                                            }

                                            if (conditionalFormattingRule != null)
                                            {
                                                break;
                                            }

                                            if (rule.Type != null && rule.Type.ToString() == "cellIs"
                                               && rule.Operator != null && rule.Operator.ToString() == "equal"
                                               && rule.Elements<Formula>().Any())
                                            {
                                                for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                                                {
                                                    if (rule.Elements<Formula>().ElementAt(i).Text.Contains("差"))
                                                    {
                                                        values.Add("for" + i, true);
                                                        conditionalFormattingRule = rule;
                                                        break;
                                                    }
                                                }
                                            }

                                            if (conditionalFormattingRule != null)
                                            {
                                                break;
                                            }
                                        }

                                        if (conditionalFormattingRule != null)
                                        {
                                            if (conditionalFormattingRule.Elements<Formula>().Any())
                                            {
                                                for (int i = 0; i < conditionalFormattingRule.Elements<Formula>().Count(); i++)
                                                {
                                                    if (conditionalFormattingRule.Elements<Formula>().ElementAt(i).Text.Contains("差"))
                                                    {
                                                        values.Add("formula" + i, true);
                                                    }
                                                }
                                            }

                                            if (conditionalFormattingRule.FormatId != null)
                                            {
                                                // Same zero-based lookup into DifferentialFormats as
                                                // the previous point. The two points resolve to
                                                // different entries when their rules carry different
                                                // FormatIds.
                                                int dxfId = int.Parse(conditionalFormattingRule.FormatId.ToString());
                                                Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                                if (stylesheet.DifferentialFormats != null)
                                                {
                                                    DifferentialFormat differentialFormat = ((stylesheet.DifferentialFormats.Elements<DifferentialFormat>()).ElementAt(dxfId));
                                                    if (differentialFormat.Descendants<BackgroundColor>().Any() && differentialFormat.Descendants<BackgroundColor>().First().Rgb != null)
                                                    {
                                                        values.Add("backgroundColor", differentialFormat.Descendants<BackgroundColor>().First().Rgb.ToString());
                                                    }

                                                    if (differentialFormat.Descendants<PatternFill>().Any()) // 是否有填充背景
                                                    {
                                                        PatternFill patternFill = differentialFormat.Descendants<PatternFill>().First();
                                                        if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Rgb != null)
                                                        {
                                                            values.Add("patternFill_Rgb", patternFill.BackgroundColor.Rgb.ToString());
                                                        }
                                                        if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Theme != null)
                                                        {
                                                            values.Add("patternFill_Theme", patternFill.BackgroundColor.Theme.ToString());
                                                        }

                                                        if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Tint != null)
                                                        {
                                                            DoubleValue doubleValue = patternFill.BackgroundColor.Tint;
                                                            values.Add("patternFill_Tint", Math.Round(double.Parse(doubleValue), 2));
                                                        }


                                                        if (patternFill.PatternType != null)
                                                        {
                                                            values.Add("patternType", patternFill.PatternType.Value.ToString());
                                                        }
                                                        if (patternFill.ForegroundColor != null && patternFill.ForegroundColor.Rgb != null)
                                                        {
                                                            values.Add("patternFill__Forge_Rgb", patternFill.ForegroundColor.Rgb.ToString());
                                                        }
                                                    }

                                                    if (differentialFormat.Descendants<Color>().Any()) // 是否有字体颜色
                                                    {
                                                        Color color = differentialFormat.Descendants<Color>().First();
                                                        if (color.Rgb != null)
                                                        {
                                                            values.Add("fontColor", color.Rgb.ToString());
                                                        }

                                                        if (color.Theme != null)
                                                        {
                                                            values.Add("colorTheme", color.Theme.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        },
                        CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("产品销售表中，应将J3:J72表现为差的单元格设为“绿填充色深绿色文本”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“产品销售表”中，条件格式设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.19异常!(" + ex.Message + ")");
                    }



                    #endregion

                    #region 2 (8分)

                    try
                    {
                        // 评分点2.1
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                           // Because values is passed by ref, this assignment replaces the
                           // caller's JObject outright with the value of A1 on the 销售统计 sheet,
                           // instead of adding to it. The whole comparison for this point
                           // therefore rests on that one cell.
                           values = GetPrs.GetCellValue(ref doc, "销售统计", "A1", true);
                        }, 
                        CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("“产品销售表”应复制为“产品销售表(2)”，并将“产品销售表(2)”应重命名为“销售统计”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.7);
                        scorePoint.setWrongInfoTemplet("当前不存在“销售统计”工作表或复制错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                    }


                    try
                    {
                        // 评分点2.2
                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Reads D3:D86, keeps only non-empty values, and renumbers them 0, 1,
                            // 2 in the order GetCellValue returns them. For example, D3 = A, D4
                            // empty and D5 = B give {0: A, 1: B}. Blank rows therefore do not
                            // shift the keys, and what is compared is the sequence of column D
                            // values.
                            JObject cellValue = GetPrs.GetCellValue(ref doc, "销售统计", "D3:D86", true);
                            int position = 0;
                            foreach (var value in cellValue)
                            {
                                if (value.Value.ToString() != "")
                                {
                                    // The post-increment uses the current position as the key and
                                    // then advances it, only when an entry is added, so keys stay
                                    // consecutive from 0.
                                    values.Add((position++).ToString(), value.Value.ToString());
                                }
                            }
                        },
                        CheckPrs.CheckMode.Equal));
                        scorePoint.setDescription("销售统计工作表中，A2:J72应按主要关键字“供货商”的升序和次要关键字“销售额”的降序排序");
                        scorePoint.setSolution("见解析。");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前“销售统计”工作表中排序错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常(" + ex.Message + ")");
                    }


                    try
                    {
                        // 评分点2.3
                        ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售统计", "A2:J84", CheckPrs.CheckMode.Equal, true));
                        scorePoint.setDescription("销售统计工作表中，分类汇总结果应正确");
                        scorePoint.setSolution("同上。");
                        scorePoint.setTotalScore(2);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“销售统计”工作表中,分类汇总结果错误");
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string temp in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(temp);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常(" + ex.Message + ")");
                    }

                    #endregion

                   // Runs inside the branch where the answer workbook opened and closes it before
                   // the user workbook. A score point that threw has already been handled by its
                   // own catch, so execution still reaches this close.
                   answer_doc.Close();
                    answer_doc = null;
                }

                // Reached whether or not the answer workbook opened, so the submission is closed
                // even when only the answer file failed to open.
                user_doc.Close();
                user_doc = null;
            }

            // Optional keys are added only when their collection has content. A run in which
            // neither workbook opened returns only OpenDocErrors, Score 0 and Style. data.Any()
            // and data.Count > 0 test the same condition, so data and Count always appear
            // together.
            if (data.Any())
            {
                results.Add("data", data);
            }
            if (openDocErrors.Count() > 0)
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Count() > 0)
            {
                results.Add("WrongInfo", wrongInfo);
            }
            if (data.Count > 0)
            {
                results.Add("Count", data.Count);
            }
            // Score and Style are always present. Score is the plain double sum of the point
            // scores with no rounding, so sums of fractional weights may carry binary
            // floating-point residue in their last digits.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }
    }
}
