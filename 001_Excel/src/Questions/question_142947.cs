/*
 * Grades one spreadsheet exercise. It opens the submitted workbook and then a reference workbook,
 * and runs 62 scoring points in a fixed order. Each point is built from a CheckPrs helper or an
 * inline delegate that collects cell values, formats, tables, conditional formatting or page
 * setup, and each runs inside its own try/catch, so a failure only records a message and grading
 * moves on. Scores, per-point results and messages build up in instance fields. After both
 * documents are closed, those fields are packed into one JObject with data, error, count, score
 * and style keys.
 */
namespace Excel.Questions
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Newtonsoft.Json.Linq;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Spreadsheet;

    /// <summary>
    /// Holds the state of one grading run. Check fills the fields below and never resets them, so
    /// each workbook needs a fresh instance. On reuse, the earlier score would carry forward and
    /// results.Add would meet keys it already holds, which JObject.Add rejects with an exception.
    /// </summary>
    class question_142947
    {
        /// <summary>
        /// Running sum of getUserScore over every point that finished without an exception. The
        /// maxima passed to setTotalScore add up to 30.0: thirteen points at 0.4, three at 0.6 and
        /// forty-six at 0.5.
        /// </summary>
        private double totalScore = 0.0;
        /// <summary>
        /// Final output object. Check fills it once at the end and returns this same instance, so
        /// the caller receives the field itself.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// Gets one entry for each point that reaches getResult, in the order the points run. Its
        /// Count becomes the Count key, so a point that threw is missing here and lowers that count
        /// below 62.
        /// </summary>
        private JArray result = new JArray();
        /// <summary>
        /// Collects messages returned by Common.OpenDoc for either workbook. It appears in the
        /// output under OpenDocErrors only when at least one message arrived.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Holds the feedback lines from each point's getWrongInfo, plus one 异常 line carrying the
        /// exception message for each point whose block threw. It appears in the output under
        /// WrongInfo when it is not empty.
        /// </summary>
        private JArray wrongInfo = new JArray();

        #region 文字文档部分
        /// <summary>
        /// Passed as the second argument to Common.OpenDoc, next to each path, when the submitted
        /// and reference workbooks are opened. All three constants hold the same file name.
        /// </summary>
        private const string user_file = "学生成绩.xlsx";
        private const string source_file = "学生成绩.xlsx";
        private const string answer_file = "学生成绩.xlsx";
        /// <summary>
        /// Common.OpenDoc fills these through ref, and a null after that call is how Check tells
        /// that a workbook did not open. Each opened document is closed and set back to null before
        /// the output is built.
        /// </summary>
        private SpreadsheetDocument user_doc = null, source_doc = null, answer_doc = null;

        #endregion
        /// <summary>
        /// 检查该题目在配置文件中是否可用<br />
        /// </summary>
        /// <returns><c>"available"</c>：可用 <c>"unavailable"</c>：不可用</returns>
        public string Availability()
        {
            // Returns a constant, so this question is always reported as usable and nothing is
            // read to decide it.
            return "available";
        }

        /// <summary>
        /// 评分接口。<br />
        /// </summary>
        /// <param name="user_file_path">用户文件路径。</param>
        /// <param name="source_file_path">原始文件路径。</param>
        /// <param name="answer_file_path">答案文件路径。</param>
        /// <returns>评分结果对象，一个 <c>JSON</c> 对象，调用 <c>ToString()</c> 可得到 <c>JSON</c> 格式的字符串。</returns>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            // The submitted workbook is opened first. OpenDoc returns a sequence of messages and
            // sets user_doc by reference, and every returned message is kept for the OpenDocErrors
            // key whether or not the open worked.
            foreach (string msg in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                this.openDocErrors.Add(msg);
            // Grading needs the submitted workbook. When it did not open, no point runs and the
            // output holds only any open errors, Score 0 and Style.
            if (user_doc != null)
            {
                // The reference workbook is opened only after the submitted one succeeds. Its
                // messages join the same list, and if it fails, the user_doc close further down
                // still runs.
                foreach (string msg in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    this.openDocErrors.Add(msg);
                // From here on, every point hands both user_doc and answer_doc to a CheckPrs
                // helper. Each point sits in its own try block, so a helper that throws costs only
                // that point and leaves later points unaffected.
                if (answer_doc != null)
                {
                    //--------评分点1.1.1--------
                    try
                    {
                        // Point 1.1 passes the sheet name 初三学生档案 and CheckMode.Equal to
                        // CheckSheetPosition. Its return value seeds the ScorePoint, and the
                        // setters that follow attach the description, the 0.4 maximum and the
                        // feedback template.
                        ScorePoint p1_1 = new ScorePoint("1.1", CheckPrs.CheckSheetPosition(ref user_doc, ref answer_doc, "初三学生档案", CheckPrs.CheckMode.Equal));
                        p1_1.setDescription("“学生成绩.xlsx”中，最左侧应存在一个名为“初三学生档案”的工作表");
                        p1_1.setSolution("同上。");
                        p1_1.setTotalScore(0.4);
                        // All 62 points in Check pass this same marking mode, so changing it here
                        // affects point 1.1 alone.
                        p1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p1_1.setWrongInfoTemplet("当前未找到“初三学生档案”表或该表的位置未位于最左侧");
                        // Every point ends with the same three steps: store the result object, add
                        // the earned score to totalScore, and copy the feedback lines. All setters
                        // are called before getResult, getUserScore and getWrongInfo read the
                        // point.
                        this.result.Add(p1_1.getResult());
                        this.totalScore += p1_1.getUserScore();
                        foreach (string msg in p1_1.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        // Any exception in the block, including one raised inside a CheckPrs
                        // helper, lands here. The point then adds neither a result nor a score,
                        // and only this labelled message with e.Message is recorded.
                        this.wrongInfo.Add("评分点1.1异常(" + e.Message + ")");
                    }

                    //--------评分点1.1.2--------
                    try
                    {
                        // Point 1.2 asks CheckTabColor about the tab of 初三学生档案. The literal 1 goes
                        // to the helper unchanged and is not interpreted in this method.
                        ScorePoint p1_2 = new ScorePoint("1.2", CheckPrs.CheckTabColor(ref user_doc, ref answer_doc, "初三学生档案", 1, CheckPrs.CheckMode.Equal));
                        p1_2.setDescription("“初三学生档案”工作表的标签颜色应设置为“紫色（标准色）”");
                        p1_2.setSolution("同上。");
                        p1_2.setTotalScore(0.4);
                        p1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p1_2.setWrongInfoTemplet("当前“初三学生档案”工作表的标签的颜色未设置为“紫色（标准色）”");
                        this.result.Add(p1_2.getResult());
                        this.totalScore += p1_2.getUserScore();
                        foreach (string msg in p1_2.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
                    }

                    //--------评分点2.1--------
                    try
                    {
                        // Point 2.1 uses CheckCustomProperties with an anonymous delegate. Judging
                        // by its signature, the delegate receives one document by ref and fills
                        // the values object with keys describing that document, and the same logic
                        // runs for whichever document it is given.
                        ScorePoint p2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Reads header row A1:G1 of 初三学生档案, passing the true flag to
                            // GetCellValue unchanged. The returned object is keyed by cell
                            // reference, as the A1 lookup just below relies on.
                            JObject tmp_values = GetPrs.GetCellValue(ref doc, "初三学生档案", "A1:G1", true);
                            // The A1 flag records only that GetCellValue returned an entry for A1.
                            // A1 is the first key this delegate writes, so JObject.Add here does
                            // not hit a duplicate within the delegate.
                            if (tmp_values["A1"] != null)
                                values.Add("A1", true);
                            // Each header label is searched for as a substring of every header
                            // cell, and the flag is set through the indexer instead of Add, so a
                            // label found in several cells just rewrites true. Example: an unsplit
                            // A1 holding 学号姓名 sets both 学号 and 姓名 from that one cell, while a
                            // missing 籍贯 column leaves that key absent.
                            foreach (var t in tmp_values.Properties())
                            {
                                if (t.Value.ToString().Contains("学号"))
                                    values["学号"] = true;
                                if (t.Value.ToString().Contains("姓名"))
                                    values["姓名"] = true;
                                if (t.Value.ToString().Contains("身份证号码"))
                                    values["身份证号码"] = true;
                                if (t.Value.ToString().Contains("性别"))
                                    values["性别"] = true;
                                if (t.Value.ToString().Contains("出生日期"))
                                    values["出生日期"] = true;
                                if (t.Value.ToString().Contains("籍贯"))
                                    values["籍贯"] = true;
                            }


                        }, CheckPrs.CheckMode.Equal));
                        p2_1.setDescription("“初三学生档案”工作表的A1单元格处应导入“学生档案.txt”中的内容");
                        p2_1.setSolution("同上。");
                        p2_1.setTotalScore(0.6);
                        p2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p2_1.setWrongInfoTemplet("当前未找到“初三学生档案”工作表或在“初三学生档案”工作表的A1单元格未导入“学生档案.txt”中的内容");
                        this.result.Add(p2_1.getResult());
                        this.totalScore += p2_1.getUserScore();
                        foreach (string msg in p2_1.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }

                    //--------评分点2.2.1--------
                    try
                    {
                        // Point 2.2 compares the text of A10:B10 on 初三学生档案, a single row of two
                        // cells, using CheckMode.Equal. The trailing true goes to CheckCellText as
                        // is.
                        ScorePoint p2_2 = new ScorePoint("2.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "初三学生档案", "A10:B10", CheckPrs.CheckMode.Equal, true));
                        p2_2.setDescription("“初三学生档案”工作表的A列应分为“学号”和“姓名”两列");
                        p2_2.setSolution("同上");
                        p2_2.setTotalScore(0.6);
                        p2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p2_2.setWrongInfoTemplet("当前“初三学生档案”工作表A列分列错误");
                        this.result.Add(p2_2.getResult());
                        this.totalScore += p2_2.getUserScore();
                        foreach (string msg in p2_2.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }

                    //--------评分点2.3--------
                    try
                    {
                        // Point 2.3 collects the name and range of a table on 初三学生档案. Those two
                        // keys are also what the branches below use to pick a feedback message.
                        ScorePoint p2_3 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // A missing sheet leaves values empty, and the HasValues test further
                            // down turns that into the no-table message.
                            Worksheet frontPage = Common.GetWorksheet(ref doc, "初三学生档案");
                            if (frontPage != null)
                            {
                                // Only the first table part on the worksheet is inspected, so any
                                // other tables are ignored. With no table part, FirstOrDefault
                                // yields null and values stays empty.
                                TableDefinitionPart tableDef = frontPage.WorksheetPart.TableDefinitionParts.FirstOrDefault();
                                if (tableDef != null && tableDef.Table != null)
                                {
                                    Table table = tableDef.Table;
                                    // The name and reference attributes are optional in the table
                                    // XML, so each key is written only when its attribute is
                                    // present.
                                    if (table.Name != null)
                                        values.Add("tableName", table.Name.ToString());
                                    // InnerText gives the range exactly as stored, such as A1:G57,
                                    // which is the form the string comparisons below test against.
                                    if (table.Reference != null)
                                        values.Add("TableReference", table.Reference.InnerText);
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        p2_3.setDescription("“初三学生档案”工作表中应存在一个包含标题的表，表名为“档案”，且数据区域为A1:G56");
                        p2_3.setSolution("同上");
                        p2_3.setTotalScore(0.6);
                        p2_3.setWrongInfoTemplet("当前未找到“初三学生档案”表或该表的表格名称未设置为“档案”或数据区域不是“A1:G56”");
                        p2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The feedback template is picked after construction, from the keys
                        // collected for the submitted workbook, and it replaces the generic
                        // template set just above. This relies on getUserData exposing the
                        // tableName and TableReference keys the delegate writes.
                        JObject user_values = p2_3.getUserData();
                        if (!user_values.HasValues)
                        {
                            // No keys at all means that either the sheet or its table was not
                            // found.
                            p2_3.setWrongInfoTemplet("当前未找到“初三学生档案”表或未建立“表”");
                        }
                        else if (user_values["tableName"].ToString() != "档案")
                        {
                            // The name is tested before the range, so a table named Table1 gets
                            // only the name message whatever its range, and that message quotes
                            // the name actually found.
                            p2_3.setWrongInfoTemplet("当前表名设置错误，当前表名为“" + user_values["tableName"].ToString() + "”,应为“档案”");
                        }
                        else if (user_values["TableReference"].ToString() == "A1:G57")
                        {
                            // With the right name, a reference of A1:G57 gets the header message.
                            // That range is one row longer than the A1:G56 named in the
                            // description.
                            p2_3.setWrongInfoTemplet("当前表未设置“表包含标题”");
                        }
                        else
                        {
                            // Any other reference, including A1:G56 itself, ends up in this
                            // branch. The template is set even when the table matches, and whether
                            // it is shown is decided inside ScorePoint.
                            p2_3.setWrongInfoTemplet("当前表的范围设置错误，当前表范围为“" + user_values["TableReference"].ToString() + "”,应为“A1：G56”");
                        }




                        this.result.Add(p2_3.getResult());
                        this.totalScore += p2_3.getUserScore();
                        foreach (string msg in p2_3.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                    }

                    //--------评分点2.4--------
                    try
                    {
                        // Point 2.4 reads cell D2 of 初三学生档案 and reduces it to one connection flag,
                        // with a 0.5 maximum and an empty solution text.
                        ScorePoint p2_5 = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject user_values = GetPrs.GetCellValue(ref doc, "初三学生档案", "D2", true);
                            // With no entry for D2, values stays empty. Otherwise connection is
                            // true for any non-empty text and false for an empty string, so an
                            // empty D2 yields false while a missing D2 yields no key at all.
                            if (user_values.HasValues)
                            {
                                //D2单元格值不为空
                                if (user_values["D2"].ToString() != "")
                                    values.Add("connection", true);
                                else
                                    values.Add("connection", false);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        p2_5.setDescription("“初三学生档案”工作表中的“档案”表应删除外部链接");
                        p2_5.setSolution("");
                        p2_5.setTotalScore(0.5);
                        p2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p2_5.setWrongInfoTemplet("当前“初三学生档案”表未删除与“学生档案.txt”的外部链接");
                        this.result.Add(p2_5.getResult());
                        this.totalScore += p2_5.getUserScore();
                        foreach (string msg in p2_5.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }

                    //--------评分点3.1--------
                    try
                    {
                        // Point 3.1 keeps only the cells in D2:D20 that hold a formula, each
                        // mapped to its computed value. A typed constant drops out, and a formula
                        // whose result differs shows up as a differing value.
                        ScorePoint p3_1 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject user_values = new JObject();
                            // The new JObject from the line above is replaced at once. Here
                            // user_values holds formula text keyed by cell reference.
                            user_values = GetPrs.GetCellFormula(ref doc, "初三学生档案", "D2:D20");
                            // Values are read from the same range as the formulas, so the keys of
                            // both objects line up cell for cell.
                            JObject tmp_values = GetPrs.GetCellValue(ref doc, "初三学生档案", "D2:D20", true);
                            foreach (var t in tmp_values)
                            {
                                // The JObject indexer returns null for a missing key, so a cell
                                // with a value but no formula is skipped. Example: D2 holding a
                                // formula that shows 15 adds D2 with 15, while D3 typed by hand as
                                // 15 adds nothing.
                                if (user_values[t.Key] != null)
                                {
                                    // tmp_values keys are distinct cell references, so this Add
                                    // never meets a duplicate.
                                    values.Add(t.Key, t.Value);
                                }
                            };

                        }, CheckPrs.CheckMode.Equal));
                        p3_1.setDescription("“初三学生档案”工作表中，D2:D56区域应使用函数公式且单元格数值与参考答案一致");
                        p3_1.setSolution("同上。");
                        p3_1.setTotalScore(0.5);
                        p3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p3_1.setWrongInfoTemplet("当前“初三学生档案”工作表中D2:D56区域未使用公式或单元格值与参考答案不一致");
                        this.result.Add(p3_1.getResult());
                        this.totalScore += p3_1.getUserScore();
                        foreach (string msg in p3_1.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点3.1异常(" + e.Message + ")");
                    }

                    //--------评分点3.2--------
                    try
                    {
                        // Point 3.2 applies the same formula-and-value filter to E2:E20, with its
                        // own 0.5 maximum.
                        ScorePoint p3_2 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject user_values = new JObject();
                            // As in point 3.1, the empty object is replaced straight away by
                            // formula text keyed by reference.
                            user_values = GetPrs.GetCellFormula(ref doc, "初三学生档案", "E2:E20");
                            JObject tmp_values = GetPrs.GetCellValue(ref doc, "初三学生档案", "E2:E20", true);
                            foreach (var t in tmp_values)
                            {
                                if (user_values[t.Key] != null)
                                {
                                    values.Add(t.Key, t.Value);
                                }
                            }

                        }, CheckPrs.CheckMode.Equal));
                        p3_2.setDescription("“初三学生档案”工作表中，E2:E56区域应使用函数公式且单元格数值与参考答案一致");
                        p3_2.setSolution("同上。");
                        p3_2.setTotalScore(0.5);
                        p3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p3_2.setWrongInfoTemplet("当前“初三学生档案”工作表中E2:E56区域未使用公式或单元格值与参考答案不一致");
                        this.result.Add(p3_2.getResult());
                        this.totalScore += p3_2.getUserScore();
                        foreach (string msg in p3_2.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点3.2异常(" + e.Message + ")");
                    }

                    //--------评分点3.3--------
                    try
                    {
                        // Point 3.3 combines the formula filter with a numeric test over F2:F56.
                        // Each formula cell is reduced to a flag instead of keeping its value.
                        ScorePoint p3_3 = new ScorePoint("3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject tmp_values = GetPrs.GetCellValue(ref doc, "初三学生档案", "F2:F56", true);
                            JObject user_values = new JObject();
                            // The formulas are read after the values. The order does not matter,
                            // because both objects are keyed by cell reference.
                            user_values = GetPrs.GetCellFormula(ref doc, "初三学生档案", "F2:F56");
                            foreach (var t in tmp_values)
                            {
                                // Only cells that have a formula go on to the numeric test. All
                                // other cells add no key.
                                if (user_values[t.Key] != null)
                                {
                                    // A value that cannot be parsed as a double lands in the inner
                                    // catch. Worked cases: a value of 15 adds true, 45 adds no key
                                    // because nothing is written when the test fails, and text
                                    // such as N/A adds false.
                                    try
                                    {
                                        //若年龄小于30，则视为满足条件
                                        if (double.Parse(t.Value.ToString()) < 30)
                                            values.Add(t.Key, true);
                                    }
                                    catch
                                    {
                                        // Writing false keeps an unparsable formula cell visible
                                        // as a failed entry. Without it, that cell would look the
                                        // same as one that is simply absent.
                                        values.Add(t.Key, false);
                                    }

                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        p3_3.setDescription("“初三学生档案”工作表中，F2:F56区域应使用函数公式且单元格数值与参考答案一致");
                        p3_3.setSolution("同上。");
                        p3_3.setTotalScore(0.5);
                        p3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p3_3.setWrongInfoTemplet("当前“初三学生档案”工作表中F2:F56区域未使用公式或单元格值与参考答案不一致");
                        this.result.Add(p3_3.getResult());
                        this.totalScore += p3_3.getUserScore();
                        foreach (string msg in p3_3.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点3.3异常(" + e.Message + ")");
                    }

                    //--------评分点3.4--------
                    try
                    {
                        // Point 3.4 writes up to three flags, one each for whether row heights,
                        // column widths and alignment on 初三学生档案 differ from the fixed values
                        // tested here.
                        ScorePoint p3_4 = new ScorePoint("3.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                       {
                           JObject tmp_values = new JObject();
                           JObject user_columnWidth_values = new JObject();
                           JObject user_alignment_values = new JObject();

                           // Reads the heights of rows 1 through 48. The loop below compares each
                           // one as text against 13.5.
                           tmp_values = GetPrs.GetRowHeight(ref doc, "初三学生档案", 1, 48);
                           // Reads the widths of columns 1 through 11, with 8.375 passed as the
                           // fourth argument to GetColumnWidth.
                           user_columnWidth_values = GetPrs.GetColumnWidth(ref doc, "初三学生档案", 1, 11, 8.375);
                           // Reads alignment for A2:K47, passing both true flags through. Each
                           // cell's result is compared as text with none|none in the loop further
                           // down.
                           user_alignment_values = GetPrs.GetCellAlignment(ref doc, "初三学生档案", "A2:K47", true, true);
                           // The first row whose height text is not 13.5 sets ChangeRowHeight to
                           // true and breaks out. The break keeps Add from running twice with the
                           // same key, and if all 48 rows read 13.5, no key is written.
                           foreach (var t in tmp_values)
                               if (t.Value.ToString() != "13.5")
                               {
                                   values.Add("ChangeRowHeight", true);
                                   break;
                               }
                           //列宽4.625可自身调整为5.57031
                           if (user_columnWidth_values.HasValues)
                           {
                               // Widths are looked up by column number as text keys.
                               // ChangeColWidth is false only when columns 1 to 7 read exactly 14,
                               // 14, 20.875, 4.625, 8.375, 4.625 and 4.625, and true otherwise.
                               // Example: widening column 3 to 22 makes it true.
                               if (user_columnWidth_values["1"].ToString() == "14" && user_columnWidth_values["2"].ToString() == "14" && user_columnWidth_values["3"].ToString() == "20.875" && user_columnWidth_values["4"].ToString() == "4.625" && user_columnWidth_values["7"].ToString() == "4.625" && user_columnWidth_values["6"].ToString() == "4.625" && user_columnWidth_values["5"].ToString() == "8.375")
                                   values.Add("ChangeColWidth",false);
                               else values.Add("ChangeColWidth", true);
                           }

                           // Any cell whose alignment text is not none|none sets ChangeAlimengt
                           // once and stops, following the same single-Add pattern as the
                           // row-height loop.
                           foreach (var t in user_alignment_values)
                               if (t.Value.ToString() != "none|none")
                               {
                                   values.Add("ChangeAlimengt", true);
                                   break;
                               }

                       }, CheckPrs.CheckMode.Equal));
                        p3_4.setDescription("初三学生档案工作表行高、列宽、对齐方式应进行适当调整");
                        p3_4.setSolution("同上。");
                        p3_4.setTotalScore(0.5);
                        p3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p3_4.setWrongInfoTemplet("当前未对“初三学生档案”工作表行高、列宽、对齐方式进行调整");
                        this.result.Add(p3_4.getResult());
                        this.totalScore += p3_4.getUserScore();
                        foreach (string msg in p3_4.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点3.4异常(" + e.Message + ")");
                    }

                    //--------评分点4.1--------
                    try
                    {
                        // Points 4.1 to 4.4 compare columns B, F, G and H of the 语文 sheet over
                        // rows 2 to 45, which is 44 cells per column, each with a 0.5 maximum.
                        ScorePoint p4_1 = new ScorePoint("4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "语文", "B2:B45", CheckPrs.CheckMode.Equal, true));
                        p4_1.setDescription("“语文”工作表中，B2:B45区域单元格数值应与参考答案一致");
                        p4_1.setSolution("同上。");
                        p4_1.setTotalScore(0.5);
                        p4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p4_1.setWrongInfoTemplet("当前“语文”工作表中B列数据输入有误");
                        this.result.Add(p4_1.getResult());
                        this.totalScore += p4_1.getUserScore();
                        foreach (string msg in p4_1.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }

                    //--------评分点4.2--------
                    try
                    {
                        // Column F of 语文, over the same 44 rows as point 4.1.
                        ScorePoint p4_2 = new ScorePoint("4.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "语文", "F2:F45", CheckPrs.CheckMode.Equal, true));
                        p4_2.setDescription("“语文”工作表中，F2:F45区域单元格数值应与参考答案一致");
                        p4_2.setSolution("同上。");
                        p4_2.setTotalScore(0.5);
                        p4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p4_2.setWrongInfoTemplet("当前“语文”工作表中F列数据输入有误");
                        this.result.Add(p4_2.getResult());
                        this.totalScore += p4_2.getUserScore();
                        foreach (string msg in p4_2.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }

                    //--------评分点4.3--------
                    try
                    {
                        // Column G of 语文, again rows 2 to 45.
                        ScorePoint p4_3 = new ScorePoint("4.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "语文", "G2:G45", CheckPrs.CheckMode.Equal, true));
                        p4_3.setDescription("“语文”工作表中，G2:G45区域单元格数值应与参考答案一致");
                        p4_3.setSolution("同上。");
                        p4_3.setTotalScore(0.5);
                        p4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p4_3.setWrongInfoTemplet("当前“语文”工作表中G列数据输入有误");
                        this.result.Add(p4_3.getResult());
                        this.totalScore += p4_3.getUserScore();
                        foreach (string msg in p4_3.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点4.3异常(" + e.Message + ")");
                    }

                    //--------评分点4.4--------
                    try
                    {
                        // Column H ends the 语文 group. From here the same four columns are repeated
                        // for the other subject sheets.
                        ScorePoint p4_4 = new ScorePoint("4.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "语文", "H2:H45", CheckPrs.CheckMode.Equal, true));
                        p4_4.setDescription("“语文”工作表中，H2:H45区域单元格数值应与参考答案一致");
                        p4_4.setSolution("同上。");
                        p4_4.setTotalScore(0.5);
                        p4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p4_4.setWrongInfoTemplet("当前“语文”工作表中H列数据输入有误");
                        this.result.Add(p4_4.getResult());
                        this.totalScore += p4_4.getUserScore();
                        foreach (string msg in p4_4.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点4.4异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.1-------
                    try
                    {
                        // Points 5.1 to 5.24 repeat the B, F, G, H pattern for six more sheets,
                        // four points per sheet in that column order: 数学 is 5.1 to 5.4, 英语 5.5 to
                        // 5.8, 物理 5.9 to 5.12, 化学 5.13 to 5.16, 品德 5.17 to 5.20 and 历史 5.21 to
                        // 5.24.
                        ScorePoint p5_1 = new ScorePoint("5.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "数学", "B2:B45", CheckPrs.CheckMode.Equal, true));
                        p5_1.setDescription("“数学”工作表中，B2:B45区域单元格数值应与参考答案一致");
                        p5_1.setSolution("同上。");
                        p5_1.setTotalScore(0.5);
                        p5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_1.setWrongInfoTemplet("当前“数学”工作表中B列数据输入有误");
                        this.result.Add(p5_1.getResult());
                        this.totalScore += p5_1.getUserScore();
                        foreach (string msg in p5_1.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }

                    //--------评分点5.2.2--------
                    try
                    {
                        // Column F of 数学. The range and maximum match point 4.2.
                        ScorePoint p5_2 = new ScorePoint("5.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "数学", "F2:F45", CheckPrs.CheckMode.Equal, true));
                        p5_2.setDescription("“数学”工作表中，F2:F45区域单元格数值应与参考答案一致");
                        p5_2.setSolution("同上。");
                        p5_2.setTotalScore(0.5);
                        p5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_2.setWrongInfoTemplet("当前“数学”工作表中F列数据输入有误");
                        this.result.Add(p5_2.getResult());
                        this.totalScore += p5_2.getUserScore();
                        foreach (string msg in p5_2.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.3--------
                    try
                    {
                        // Column G of 数学, rows 2 to 45.
                        ScorePoint p5_3 = new ScorePoint("5.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "数学", "G2:G45", CheckPrs.CheckMode.Equal, true));
                        p5_3.setDescription("“数学”工作表中，G2:G45区域单元格数值应与参考答案一致");
                        p5_3.setSolution("同上。");
                        p5_3.setTotalScore(0.5);
                        p5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_3.setWrongInfoTemplet("当前“数学”工作表中G列数据输入有误");
                        this.result.Add(p5_3.getResult());
                        this.totalScore += p5_3.getUserScore();
                        foreach (string msg in p5_3.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点4.3异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.4--------
                    try
                    {
                        // Column H finishes the four 数学 points.
                        ScorePoint p5_4 = new ScorePoint("5.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "数学", "H2:H45", CheckPrs.CheckMode.Equal, true));
                        p5_4.setDescription("“数学”工作表中，H2:H45区域单元格数值应与参考答案一致");
                        p5_4.setSolution("同上。");
                        p5_4.setTotalScore(0.5);
                        p5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_4.setWrongInfoTemplet("当前“数学”工作表中H列数据输入有误");
                        this.result.Add(p5_4.getResult());
                        this.totalScore += p5_4.getUserScore();
                        foreach (string msg in p5_4.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点4.4异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.5--------
                    try
                    {
                        // The 英语 group starts here, at point 5.5, with column B.
                        ScorePoint p5_5 = new ScorePoint("5.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "英语", "B2:B45", CheckPrs.CheckMode.Equal, true));
                        p5_5.setDescription("“英语”工作表中，B2:B45区域单元格数值应与参考答案一致");
                        p5_5.setSolution("同上。");
                        p5_5.setTotalScore(0.5);
                        p5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_5.setWrongInfoTemplet("当前“英语”工作表中B列数据输入有误");
                        this.result.Add(p5_5.getResult());
                        this.totalScore += p5_5.getUserScore();
                        foreach (string msg in p5_5.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.6--------
                    try
                    {
                        // Column F of 英语.
                        ScorePoint p5_6 = new ScorePoint("5.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "英语", "F2:F45", CheckPrs.CheckMode.Equal, true));
                        p5_6.setDescription("“英语”工作表中，F2:F45区域单元格数值应与参考答案一致");
                        p5_6.setSolution("同上。");
                        p5_6.setTotalScore(0.5);
                        p5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_6.setWrongInfoTemplet("当前“英语”工作表中F列数据输入有误");
                        this.result.Add(p5_6.getResult());
                        this.totalScore += p5_6.getUserScore();
                        foreach (string msg in p5_6.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点4.2异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.7--------
                    try
                    {
                        // Column G of 英语.
                        ScorePoint p5_7 = new ScorePoint("5.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "英语", "G2:G45", CheckPrs.CheckMode.Equal, true));
                        p5_7.setDescription("“英语”工作表中，G2:G45区域单元格数值应与参考答案一致");
                        p5_7.setSolution("同上。");
                        p5_7.setTotalScore(0.5);
                        p5_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_7.setWrongInfoTemplet("当前“英语”工作表中G列数据输入有误");
                        this.result.Add(p5_7.getResult());
                        this.totalScore += p5_7.getUserScore();
                        foreach (string msg in p5_7.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点4.3异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.8--------
                    try
                    {
                        // Column H of 英语 is point 5.8, the last of that sheet.
                        ScorePoint p5_8 = new ScorePoint("5.8", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "英语", "H2:H45", CheckPrs.CheckMode.Equal, true));
                        p5_8.setDescription("“英语”工作表中，H2:H45区域单元格数值应与参考答案一致");
                        p5_8.setSolution("同上。");
                        p5_8.setTotalScore(0.5);
                        p5_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_8.setWrongInfoTemplet("当前“英语”工作表中H列数据输入有误");
                        this.result.Add(p5_8.getResult());
                        this.totalScore += p5_8.getUserScore();
                        foreach (string msg in p5_8.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点4.4异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.9--------
                    try
                    {
                        // The 物理 group covers points 5.9 to 5.12 and starts with column B.
                        ScorePoint p5_9 = new ScorePoint("5.9", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "物理", "B2:B45", CheckPrs.CheckMode.Equal, true));
                        p5_9.setDescription("“物理”工作表中，B2:B45区域单元格数值应与参考答案一致");
                        p5_9.setSolution("同上。");
                        p5_9.setTotalScore(0.5);
                        p5_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_9.setWrongInfoTemplet("当前“物理”工作表中B列数据输入有误");
                        this.result.Add(p5_9.getResult());
                        this.totalScore += p5_9.getUserScore();
                        foreach (string msg in p5_9.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.10--------
                    try
                    {
                        // Column F of 物理.
                        ScorePoint p5_10 = new ScorePoint("5.10", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "物理", "F2:F45", CheckPrs.CheckMode.Equal, true));
                        p5_10.setDescription("“物理”工作表中，F2:F45区域单元格数值应与参考答案一致");
                        p5_10.setSolution("同上。");
                        p5_10.setTotalScore(0.5);
                        p5_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_10.setWrongInfoTemplet("当前“物理”工作表中F列数据输入有误");
                        this.result.Add(p5_10.getResult());
                        this.totalScore += p5_10.getUserScore();
                        foreach (string msg in p5_10.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.11--------
                    try
                    {
                        // Column G of 物理.
                        ScorePoint p5_11 = new ScorePoint("5.11", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "物理", "G2:G45", CheckPrs.CheckMode.Equal, true));
                        p5_11.setDescription("“物理”工作表中，G2:G45区域单元格数值应与参考答案一致");
                        p5_11.setSolution("同上。");
                        p5_11.setTotalScore(0.5);
                        p5_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_11.setWrongInfoTemplet("当前“物理”工作表中G列数据输入有误");
                        this.result.Add(p5_11.getResult());
                        this.totalScore += p5_11.getUserScore();
                        foreach (string msg in p5_11.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.3异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.12--------
                    try
                    {
                        // Column H of 物理.
                        ScorePoint p5_12 = new ScorePoint("5.12", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "物理", "H2:H45", CheckPrs.CheckMode.Equal, true));
                        p5_12.setDescription("“物理”工作表中，H2:H45区域单元格数值应与参考答案一致");
                        p5_12.setSolution("同上。");
                        p5_12.setTotalScore(0.5);
                        p5_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_12.setWrongInfoTemplet("当前“物理”工作表中H列数据输入有误");
                        this.result.Add(p5_12.getResult());
                        this.totalScore += p5_12.getUserScore();
                        foreach (string msg in p5_12.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.4异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.13--------
                    try
                    {
                        // The 化学 group covers points 5.13 to 5.16.
                        ScorePoint p5_13 = new ScorePoint("5.13", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "化学", "B2:B45", CheckPrs.CheckMode.Equal, true));
                        p5_13.setDescription("“化学”工作表中，B2:B45区域单元格数值应与参考答案一致");
                        p5_13.setSolution("同上。");
                        p5_13.setTotalScore(0.5);
                        p5_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_13.setWrongInfoTemplet("当前“化学”工作表中B列数据输入有误");
                        this.result.Add(p5_13.getResult());
                        this.totalScore += p5_13.getUserScore();
                        foreach (string msg in p5_13.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.14--------
                    try
                    {
                        // Column F of 化学.
                        ScorePoint p5_14 = new ScorePoint("5.14", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "化学", "F2:F45", CheckPrs.CheckMode.Equal, true));
                        p5_14.setDescription("“化学”工作表中，F2:F45区域单元格数值应与参考答案一致");
                        p5_14.setSolution("同上。");
                        p5_14.setTotalScore(0.5);
                        p5_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_14.setWrongInfoTemplet("当前“化学”工作表中F列数据输入有误");
                        this.result.Add(p5_14.getResult());
                        this.totalScore += p5_14.getUserScore();
                        foreach (string msg in p5_14.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.15--------
                    try
                    {
                        // Column G of 化学.
                        ScorePoint p5_15 = new ScorePoint("5.15", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "化学", "G2:G45", CheckPrs.CheckMode.Equal, true));
                        p5_15.setDescription("“化学”工作表中，G2:G45区域单元格数值应与参考答案一致");
                        p5_15.setSolution("同上。");
                        p5_15.setTotalScore(0.5);
                        p5_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_15.setWrongInfoTemplet("当前“化学”工作表中G列数据输入有误");
                        this.result.Add(p5_15.getResult());
                        this.totalScore += p5_15.getUserScore();
                        foreach (string msg in p5_15.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.3异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.16--------
                    try
                    {
                        // Column H of 化学.
                        ScorePoint p5_16 = new ScorePoint("5.16", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "化学", "H2:H45", CheckPrs.CheckMode.Equal, true));
                        p5_16.setDescription("“化学”工作表中，H2:H45区域单元格数值应与参考答案一致");
                        p5_16.setSolution("同上。");
                        p5_16.setTotalScore(0.5);
                        p5_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_16.setWrongInfoTemplet("当前“化学”工作表中H列数据输入有误");
                        this.result.Add(p5_16.getResult());
                        this.totalScore += p5_16.getUserScore();
                        foreach (string msg in p5_16.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.4异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.17--------
                    try
                    {
                        // The 品德 group covers points 5.17 to 5.20.
                        ScorePoint p5_17 = new ScorePoint("5.17", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "品德", "B2:B45", CheckPrs.CheckMode.Equal, true));
                        p5_17.setDescription("“品德”工作表中，B2:B45区域单元格数值应与参考答案一致");
                        p5_17.setSolution("同上。");
                        p5_17.setTotalScore(0.5);
                        p5_17.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_17.setWrongInfoTemplet("当前“品德”工作表中B列数据输入有误");
                        this.result.Add(p5_17.getResult());
                        this.totalScore += p5_17.getUserScore();
                        foreach (string msg in p5_17.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.18--------
                    try
                    {
                        // Column F of 品德.
                        ScorePoint p5_18 = new ScorePoint("5.18", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "品德", "F2:F45", CheckPrs.CheckMode.Equal, true));
                        p5_18.setDescription("“品德”工作表中，F2:F45区域单元格数值应与参考答案一致");
                        p5_18.setSolution("同上。");
                        p5_18.setTotalScore(0.5);
                        p5_18.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_18.setWrongInfoTemplet("当前“品德”工作表中F列数据输入有误");
                        this.result.Add(p5_18.getResult());
                        this.totalScore += p5_18.getUserScore();
                        foreach (string msg in p5_18.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.19--------
                    try
                    {
                        // Column G of 品德.
                        ScorePoint p5_19 = new ScorePoint("5.19", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "品德", "G2:G45", CheckPrs.CheckMode.Equal, true));
                        p5_19.setDescription("“品德”工作表中，G2:G45区域单元格数值应与参考答案一致");
                        p5_19.setSolution("同上。");
                        p5_19.setTotalScore(0.5);
                        p5_19.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_19.setWrongInfoTemplet("当前“品德”工作表中G列数据输入有误");
                        this.result.Add(p5_19.getResult());
                        this.totalScore += p5_19.getUserScore();
                        foreach (string msg in p5_19.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.3异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.20--------
                    try
                    {
                        // Column H of 品德.
                        ScorePoint p5_20 = new ScorePoint("5.20", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "品德", "H2:H45", CheckPrs.CheckMode.Equal, true));
                        p5_20.setDescription("“品德”工作表中，H2:H45区域单元格数值应与参考答案一致");
                        p5_20.setSolution("同上。");
                        p5_20.setTotalScore(0.5);
                        p5_20.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_20.setWrongInfoTemplet("当前“品德”工作表中H列数据输入有误");
                        this.result.Add(p5_20.getResult());
                        this.totalScore += p5_20.getUserScore();
                        foreach (string msg in p5_20.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.4异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.21--------
                    try
                    {
                        // The 历史 group covers points 5.21 to 5.24, the last of the per-column
                        // comparisons.
                        ScorePoint p5_21 = new ScorePoint("5.21", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "历史", "B2:B45", CheckPrs.CheckMode.Equal, true));
                        p5_21.setDescription("“历史”工作表中，B2:B45区域单元格数值应与参考答案一致");
                        p5_21.setSolution("同上。");
                        p5_21.setTotalScore(0.5);
                        p5_21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_21.setWrongInfoTemplet("当前“历史”工作表中B列数据输入有误");
                        this.result.Add(p5_21.getResult());
                        this.totalScore += p5_21.getUserScore();
                        foreach (string msg in p5_21.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.22--------
                    try
                    {
                        // Column F of 历史.
                        ScorePoint p5_22 = new ScorePoint("5.22", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "历史", "F2:F45", CheckPrs.CheckMode.Equal, true));
                        p5_22.setDescription("“历史”工作表中，F2:F45区域单元格数值应与参考答案一致");
                        p5_22.setSolution("同上。");
                        p5_22.setTotalScore(0.5);
                        p5_22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_22.setWrongInfoTemplet("当前“历史”工作表中F列数据输入有误");
                        this.result.Add(p5_22.getResult());
                        this.totalScore += p5_22.getUserScore();
                        foreach (string msg in p5_22.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.23--------
                    try
                    {
                        // Column G of 历史.
                        ScorePoint p5_23 = new ScorePoint("5.23", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "历史", "G2:G45", CheckPrs.CheckMode.Equal, true));
                        p5_23.setDescription("“历史”工作表中，G2:G45区域单元格数值应与参考答案一致");
                        p5_23.setSolution("同上。");
                        p5_23.setTotalScore(0.5);
                        p5_23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_23.setWrongInfoTemplet("当前“历史”工作表中G列数据输入有误");
                        this.result.Add(p5_23.getResult());
                        this.totalScore += p5_23.getUserScore();
                        foreach (string msg in p5_23.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.3异常(" + e.Message + ")");
                    }

                    //--------评分点5.1.24--------
                    try
                    {
                        // Column H of 历史 is point 5.24. After it, two delegate-based points check
                        // formatting across all six sheets.
                        ScorePoint p5_24 = new ScorePoint("5.24", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "历史", "H2:H45", CheckPrs.CheckMode.Equal, true));
                        p5_24.setDescription("“历史”工作表中，H2:H45区域单元格数值应与参考答案一致");
                        p5_24.setSolution("同上。");
                        p5_24.setTotalScore(0.5);
                        p5_24.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_24.setWrongInfoTemplet("当前“历史”工作表中H列数据输入有误");
                        this.result.Add(p5_24.getResult());
                        this.totalScore += p5_24.getUserScore();
                        foreach (string msg in p5_24.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.4异常(" + e.Message + ")");
                    }

                    //--------评分点5.2--------
                    try
                    {
                        // Point 5.25 flattens the font name and size of A1:H3 on six sheets into
                        // one values object. Each key joins the sheet name, a 字体 or 字号 tag and the
                        // cell reference, for example 数学字体A1, so entries from different sheets
                        // never collide in JObject.Add.
                        ScorePoint p5_26 = new ScorePoint("5.25", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            //数学、英语、物理、化学、品德、历史'A1:H3'字体
                            JObject tmp_values = GetPrs.GetCellFontName(ref doc, "数学", "A1:H3");
                            // Sizes are read for the same block, so each cell can add a name key
                            // and a size key. A1:H3 is 24 cells, giving up to 48 keys per sheet
                            // and 288 across the six sheets.
                            JObject tmp_values2 = GetPrs.GetCellFontSize(ref doc, "数学", "A1:H3");
                            // Values are copied exactly as GetCellFontName returned them. No
                            // comparison happens inside the delegate.
                            foreach (var t in tmp_values)
                            {
                                values.Add("数学字体" + t.Key, t.Value);
                            }
                            foreach (var t in tmp_values2)
                            {
                                values.Add("数学字号" + t.Key, t.Value);
                            }

                            //英语
                            JObject tmp_values3 = GetPrs.GetCellFontName(ref doc, "英语", "A1:H3");
                            // 英语 follows the same two reads and loops, and only the key prefix
                            // changes.
                            JObject tmp_values4 = GetPrs.GetCellFontSize(ref doc, "英语", "A1:H3");
                            foreach (var t in tmp_values3)
                            {
                                values.Add("英语字体" + t.Key, t.Value);
                            }
                            foreach (var t in tmp_values4)
                            {
                                values.Add("英语字号" + t.Key, t.Value);
                            }

                            //物理
                            JObject tmp_values5 = GetPrs.GetCellFontName(ref doc, "物理", "A1:H3");
                            // 物理 block, with the 物理 prefix keeping its keys apart from the other
                            // sheets.
                            JObject tmp_values6 = GetPrs.GetCellFontSize(ref doc, "物理", "A1:H3");
                            foreach (var t in tmp_values5)
                            {
                                values.Add("物理字体" + t.Key, t.Value);
                            }
                            foreach (var t in tmp_values6)
                            {
                                values.Add("物理字号" + t.Key, t.Value);
                            }

                            //化学
                            JObject tmp_values7 = GetPrs.GetCellFontName(ref doc, "化学", "A1:H3");
                            // 化学 block, built the same way.
                            JObject tmp_values8 = GetPrs.GetCellFontSize(ref doc, "化学", "A1:H3");
                            foreach (var t in tmp_values7)
                            {
                                values.Add("化学字体" + t.Key, t.Value);
                            }
                            foreach (var t in tmp_values8)
                            {
                                values.Add("化学字号" + t.Key, t.Value);
                            }

                            //品德
                            JObject tmp_values9 = GetPrs.GetCellFontName(ref doc, "品德", "A1:H3");
                            // 品德 block, built the same way.
                            JObject tmp_values10 = GetPrs.GetCellFontSize(ref doc, "品德", "A1:H3");
                            foreach (var t in tmp_values9)
                            {
                                values.Add("品德字体" + t.Key, t.Value);
                            }
                            foreach (var t in tmp_values10)
                            {
                                values.Add("品德字号" + t.Key, t.Value);
                            }

                            //历史
                            JObject tmp_values11 = GetPrs.GetCellFontName(ref doc, "历史", "A1:H3");
                            // 历史 is the sixth and last sheet collected.
                            JObject tmp_values12 = GetPrs.GetCellFontSize(ref doc, "历史", "A1:H3");
                            foreach (var t in tmp_values11)
                            {
                                values.Add("历史字体" + t.Key, t.Value);
                            }
                            foreach (var t in tmp_values12)
                            {
                                values.Add("历史字号" + t.Key, t.Value);
                            }



                        }, CheckPrs.CheckMode.Equal));
                        // The description names 语文 as the model sheet, while the delegate reads
                        // only the other six sheets.
                        p5_26.setDescription("“数学、英语、物理、化学、品德、历史”工作表的格式应与“语文”工作表一致");
                        p5_26.setSolution("同上。");
                        p5_26.setTotalScore(0.5);
                        p5_26.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_26.setWrongInfoTemplet("当前“数学、英语、物理、化学、品德、历史”工作表的格式与“语文”工作表不一致");
                        this.result.Add(p5_26.getResult());
                        this.totalScore += p5_26.getUserScore();
                        foreach (string msg in p5_26.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                    }

                    //--------评分点5.2--------
                    try
                    {
                        // Point 5.26 checks row heights and column widths on the six subject
                        // sheets within a tolerance of 0.5. It writes one Row flag and one Col
                        // flag per sheet, twelve keys in all.
                        ScorePoint p5_27 = new ScorePoint("5.26", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            foreach (string sheetname in new string[] { "数学", "英语", "物理", "化学", "品德", "历史" })
                            {
                                // Reads rows 1 through 45 of each sheet.
                                JObject tmp_values = GetPrs.GetRowHeight(ref doc, sheetname, 1, 45);
                                // Reads columns 1 through 8. Unlike point 3.4, no fourth argument
                                // is passed.
                                JObject tmp_values2 = GetPrs.GetColumnWidth(ref doc, sheetname, 1, 8);
                                // flag marks that a mismatch was found, so the verdict can be
                                // written once after the loop.
                                int flag = 0;
                                // A height fails when it lies more than 0.5 from 22. For example,
                                // 22.5 passes because the difference equals 0.5, while 21.4 fails
                                // with 0.6. double.Parse throws on text that is not a number, and
                                // that sends the whole point to its catch.
                                foreach (var t in tmp_values)
                                    if (Math.Abs(double.Parse(t.Value.ToString()) - 22.0) > 0.5)
                                    {
                                        flag = 1;
                                        break;
                                    }
                                // Every sheet gets a Row key, true when no row failed. Joining the
                                // sheet name gives distinct keys such as 数学Row.
                                if (flag == 1)
                                    values.Add(sheetname + "Row", false);
                                else
                                    values.Add(sheetname + "Row", true);
                                // Resetting here stops a height failure from also marking the
                                // widths as failed.
                                flag = 0;
                                // Widths follow the same rule around 14: 13.5 and 14.5 pass, while
                                // 12 fails.
                                foreach (var t in tmp_values2)
                                    if (Math.Abs(double.Parse(t.Value.ToString()) - 14.0) > 0.5)
                                    {
                                        flag = 1;
                                        break;
                                    }
                                // The Col key is written for every sheet, in the same way as the
                                // Row key.
                                if (flag == 1)
                                    values.Add(sheetname + "Col", false);
                                else
                                    values.Add(sheetname + "Col", true);

                            }
                        }, CheckPrs.CheckMode.Equal));
                        p5_27.setDescription("“数学、英语、物理、化学、品德、历史”工作表的行高应修改为“22”，列宽为“14”");
                        p5_27.setSolution("同上。");
                        p5_27.setTotalScore(0.5);
                        p5_27.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p5_27.setWrongInfoTemplet("当前其他学科工作表的行高或列宽设置错误");
                        this.result.Add(p5_27.getResult());
                        this.totalScore += p5_27.getUserScore();
                        foreach (string msg in p5_27.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }



                    //--------评分点6.1--------
                    try
                    {
                        // Points 6.1 to 6.10 compare one column each of 期末总成绩, B through K over
                        // rows 3 to 46 (44 cells), with a 0.4 maximum each.
                        ScorePoint p6_1 = new ScorePoint("6.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "期末总成绩", "B3:B46", CheckPrs.CheckMode.Equal, true));
                        p6_1.setDescription("“期末总成绩”工作表中，B3:B46区域单元格数值应与参考答案一致");
                        p6_1.setSolution("同上。");
                        p6_1.setTotalScore(0.4);
                        p6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p6_1.setWrongInfoTemplet("当前“期末总成绩”工作表中B3:B46区域值错误");
                        this.result.Add(p6_1.getResult());
                        this.totalScore += p6_1.getUserScore();
                        foreach (string msg in p6_1.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }

                    //--------评分点6.2--------
                    try
                    {
                        // Column C of 期末总成绩, same rows as B.
                        ScorePoint p6_2 = new ScorePoint("6.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "期末总成绩", "C3:C46", CheckPrs.CheckMode.Equal, true));
                        p6_2.setDescription("“期末总成绩”工作表中，C3:C46区域值应与参考答案一致");
                        p6_2.setSolution("同上。");
                        p6_2.setTotalScore(0.4);
                        p6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p6_2.setWrongInfoTemplet("当前“期末总成绩”工作表中C3:C46区域值错误");
                        this.result.Add(p6_2.getResult());
                        this.totalScore += p6_2.getUserScore();
                        foreach (string msg in p6_2.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }

                    //--------评分点6.3--------
                    try
                    {
                        // Column D, rows 3 to 46.
                        ScorePoint p6_3 = new ScorePoint("6.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "期末总成绩", "D3:D46", CheckPrs.CheckMode.Equal, true));
                        p6_3.setDescription("“期末总成绩”工作表中，D3:D46区域值应与参考答案一致");
                        p6_3.setSolution("同上。");
                        p6_3.setTotalScore(0.4);
                        p6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p6_3.setWrongInfoTemplet("当前“期末总成绩”工作表中D3:D46区域值错误");
                        this.result.Add(p6_3.getResult());
                        this.totalScore += p6_3.getUserScore();
                        foreach (string msg in p6_3.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }

                    //--------评分点6.4--------
                    try
                    {
                        // Column E.
                        ScorePoint p6_4 = new ScorePoint("6.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "期末总成绩", "E3:E46", CheckPrs.CheckMode.Equal, true));
                        p6_4.setDescription("“期末总成绩”工作表中，E3:E46区域值应与参考答案一致");
                        p6_4.setSolution("同上。");
                        p6_4.setTotalScore(0.4);
                        p6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p6_4.setWrongInfoTemplet("当前“期末总成绩”工作表中E3:E46区域值错误");
                        this.result.Add(p6_4.getResult());
                        this.totalScore += p6_4.getUserScore();
                        foreach (string msg in p6_4.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }

                    //--------评分点6.5--------
                    try
                    {
                        // Column F.
                        ScorePoint p6_5 = new ScorePoint("6.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "期末总成绩", "F3:F46", CheckPrs.CheckMode.Equal, true));
                        p6_5.setDescription("“期末总成绩”工作表中，F3:F46区域值应与参考答案一致");
                        p6_5.setSolution("同上。");
                        p6_5.setTotalScore(0.4);
                        p6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p6_5.setWrongInfoTemplet("当前“期末总成绩”工作表中F3:F46区域值错误");
                        this.result.Add(p6_5.getResult());
                        this.totalScore += p6_5.getUserScore();
                        foreach (string msg in p6_5.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点6.5异常(" + e.Message + ")");
                    }

                    //--------评分点6.6--------
                    try
                    {
                        // Column G.
                        ScorePoint p6_6 = new ScorePoint("6.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "期末总成绩", "G3:G46", CheckPrs.CheckMode.Equal, true));
                        p6_6.setDescription("“期末总成绩”工作表中，G3:G46区域值应与参考答案一致");
                        p6_6.setSolution("同上。");
                        p6_6.setTotalScore(0.4);
                        p6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p6_6.setWrongInfoTemplet("当前“期末总成绩”工作表中G3:G46区域值错误");
                        this.result.Add(p6_6.getResult());
                        this.totalScore += p6_6.getUserScore();
                        foreach (string msg in p6_6.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点6.6异常(" + e.Message + ")");
                    }

                    //--------评分点6.7--------
                    try
                    {
                        // Column H.
                        ScorePoint p6_7 = new ScorePoint("6.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "期末总成绩", "H3:H46", CheckPrs.CheckMode.Equal, true));
                        p6_7.setDescription("“期末总成绩”工作表中，H3:H46区域值应与参考答案一致");
                        p6_7.setSolution("同上。");
                        p6_7.setTotalScore(0.4);
                        p6_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p6_7.setWrongInfoTemplet("当前“期末总成绩”工作表中H3:H46区域值错误");
                        this.result.Add(p6_7.getResult());
                        this.totalScore += p6_7.getUserScore();
                        foreach (string msg in p6_7.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点6.7异常(" + e.Message + ")");
                    }

                    //--------评分点6.8--------
                    try
                    {
                        // Column I.
                        ScorePoint p6_8 = new ScorePoint("6.8", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "期末总成绩", "I3:I46", CheckPrs.CheckMode.Equal, true));
                        p6_8.setDescription("“期末总成绩”工作表中，I3:I46区域值应与参考答案一致");
                        p6_8.setSolution("同上。");
                        p6_8.setTotalScore(0.4);
                        p6_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p6_8.setWrongInfoTemplet("当前“期末总成绩”工作表中I3:I46区域值错误");
                        this.result.Add(p6_8.getResult());
                        this.totalScore += p6_8.getUserScore();
                        foreach (string msg in p6_8.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点6.8异常(" + e.Message + ")");
                    }

                    //--------评分点6.9--------
                    try
                    {
                        // Column J, the same column that point 7.8 later checks for fills.
                        ScorePoint p6_9 = new ScorePoint("6.9", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "期末总成绩", "J3:J46", CheckPrs.CheckMode.Equal, true));
                        p6_9.setDescription("“期末总成绩”工作表中，J3:J46区域值应与参考答案一致");
                        p6_9.setSolution("同上。");
                        p6_9.setTotalScore(0.4);
                        p6_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p6_9.setWrongInfoTemplet("当前“期末总成绩”工作表中J3:J46区域值错误");
                        this.result.Add(p6_9.getResult());
                        this.totalScore += p6_9.getUserScore();
                        foreach (string msg in p6_9.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点6.9异常(" + e.Message + ")");
                    }

                    //--------评分点6.10--------
                    try
                    {
                        // Column K is the last single-column comparison.
                        ScorePoint p6_10 = new ScorePoint("6.10", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "期末总成绩", "K3:K46", CheckPrs.CheckMode.Equal, true));
                        p6_10.setDescription("“期末总成绩”工作表中，K3:K46区域值应与参考答案一致");
                        p6_10.setSolution("同上。");
                        p6_10.setTotalScore(0.4);
                        p6_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p6_10.setWrongInfoTemplet("当前“期末总成绩”工作表中K3:K46区域值错误");
                        this.result.Add(p6_10.getResult());
                        this.totalScore += p6_10.getUserScore();
                        foreach (string msg in p6_10.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点6.10异常(" + e.Message + ")");
                    }

                    //--------评分点6.11.1--------
                    try
                    {
                        // Point 6.11 compares a row instead: C47:I47, seven cells in row 47, just
                        // below data rows 3 to 46.
                        ScorePoint p6_11 = new ScorePoint("6.11", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "期末总成绩", "C47:I47", CheckPrs.CheckMode.Equal, true));
                        p6_11.setDescription("“期末总成绩”工作表中，C47:I47区域值应与参考答案一致");
                        p6_11.setSolution("同上。");
                        p6_11.setTotalScore(0.4);
                        p6_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p6_11.setWrongInfoTemplet("当前“期末总成绩”工作表中C47:I47区域值错误");
                        this.result.Add(p6_11.getResult());
                        this.totalScore += p6_11.getUserScore();
                        foreach (string msg in p6_11.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点6.11异常(" + e.Message + ")");
                    }

                    //--------评分点6.11.2--------
                    try
                    {
                        // Point 6.12 judges the number format codes of C3:J47: 8 columns by 45
                        // rows, which is 360 cells.
                        ScorePoint p6_12 = new ScorePoint("6.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The range is passed as an array with one element, and the result is
                            // keyed by cell reference with the format code text as each value.
                            JObject tmp_values = GetPrs.GetCellsNumberingFormatCode(ref doc, "期末总成绩", new string[]{"C3:J47"});
                            // Only cells that pass get a key. Worked codes: 0.00 and #,##0.00 each
                            // add true, 0.000 is rejected by the last test even though it contains
                            // 0.00, and a code with ¥ is rejected. A failing cell simply has no
                            // key instead of holding false.
                            foreach (var t in tmp_values)
                            {
                                if (!t.Value.ToString().Contains("¥") && t.Value.ToString().Contains("0.00") && !t.Value.ToString().Contains("0.000"))  //格式代码中不含"¥"、含0.00且不含‘0.000’
                                    values.Add(t.Key, true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        p6_12.setDescription("“期末总成绩”工作表中，C3:J47区域单元格格式应修改为“数值”，小数位数为“2”");
                        p6_12.setSolution("同上。");
                        p6_12.setTotalScore(0.5);
                        p6_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p6_12.setWrongInfoTemplet("当前“期末总成绩”工作表中数据格式输入有误");
                        this.result.Add(p6_12.getResult());
                        this.totalScore += p6_12.getUserScore();
                        foreach (string msg in p6_12.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点6.4异常(" + e.Message + ")");
                    }

                    // -------------------------------------评分点七--强调性代码
                    //--------评分点7.1
                    try
                    {
                        // Point 7.1 reduces the conditional formatting on the C column of 期末总成绩 to
                        // one cfmt flag, and falls back to the cell's own formatting when no rule
                        // matches. Points 7.2 to 7.7 repeat this body for columns D to I, changing
                        // only the range and the fallback cell.
                        ScorePoint p7_1 = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // When the sheet is null, the rule search is skipped and tmp_values
                            // stays empty, so only the fallback can set cfmt.
                            Worksheet sheet = Common.GetWorksheet(ref doc, "期末总成绩");
                            // tmp_values is scratch space, and cfmt is the only key this delegate
                            // ever writes to values.
                            JObject tmp_values = new JObject();
                            if (sheet != null)
                            {
                                // A formatting block counts when its sqref text contains C3:C46,
                                // so a block that lists C3:C46 together with other ranges also
                                // qualifies. The first such block is used.
                                IEnumerable<ConditionalFormatting> CFs = sheet.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString().Contains("C3:C46"));
                                ConditionalFormatting tmp = CFs.FirstOrDefault();
                                if (tmp != null)
                                {

                                    // Collects the rules inside the chosen block. If the block has
                                    // none, tmp_values stays empty.
                                    IEnumerable<ConditionalFormattingRule> CFRs = tmp.Elements<ConditionalFormattingRule>();
                                    if (CFRs.Any())
                                    {
                                        // Finds the smallest priority number, which in the
                                        // spreadsheet format marks the rule evaluated first.
                                        // Example: rules with priorities 3, 1 and 2 give 1.
                                        int priotity = int.Parse(CFRs.First().Priority.ToString());
                                        foreach (var t in CFRs)
                                        {
                                            if (int.Parse(t.Priority.ToString()) < priotity)
                                                priotity = int.Parse(t.Priority.ToString());
                                        }
                                        // The chosen rule is found again by comparing priority
                                        // text, and the first rule carrying that priority is used.
                                        ConditionalFormattingRule CFR = CFRs.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                                        // type is the rule kind as written in the sheet, such as
                                        // top10, which the test further down requires.
                                        if (CFR.Type != null)
                                        {
                                            string tmp_type = CFR.Type.ToString();
                                            tmp_values.Add("type", tmp_type);
                                            if (CFR.Elements<DataBar>().Any())
                                            {
                                                DataBar DB = CFR.Elements<DataBar>().FirstOrDefault();
                                                if (DB.ShowValue != null)
                                                {
                                                    tmp_values.Add("ShowValue", DB.ShowValue.ToString());
                                                }
                                            }
                                        }
                                        // rank is the N of a top-N rule, and the test further down
                                        // requires 1, a single highest cell.
                                        if (CFR.Rank != null)
                                            tmp_values.Add("rank", CFR.Rank.ToString());
                                        // dxfId is a zero-based position in the workbook's
                                        // differential formats, so the format is located with
                                        // ElementAt.
                                        if (CFR.FormatId != null)
                                        {
                                            int formatId = int.Parse(CFR.FormatId.ToString());
                                            // Styles belong to the workbook part and not to the
                                            // worksheet, which is why doc is used here as well as
                                            // sheet.
                                            Stylesheet currStylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            if (currStylesheet.DifferentialFormats != null)
                                            {
                                                DifferentialFormat DF = currStylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);
                                                // The first Color descendant of the format supplies
                                                // fontColor from its rgb text. colorTheme is
                                                // recorded as well when that colour carries a theme
                                                // index.
                                                if (DF.Descendants<Color>().Any())
                                                {
                                                    Color color = DF.Descendants<Color>().First();
                                                    if (color.Rgb != null)
                                                    {
                                                        tmp_values.Add("fontColor", color.Rgb.ToString());
                                                    }
                                                    if (color.Theme != null)
                                                        tmp_values.Add("colorTheme", color.Theme.ToString());
                                                }
                                                // In the spreadsheet schema, a b element with no val
                                                // means bold, which is why 1 is recorded in that
                                                // case.
                                                if (DF.Descendants<Bold>().Any())
                                                {
                                                    DocumentFormat.OpenXml.Spreadsheet.Bold B = DF.Descendants<DocumentFormat.OpenXml.Spreadsheet.Bold>().First();
                                                    if (B != null)
                                                        if (B.Val != null)
                                                        {
                                                            tmp_values.Add("bold", B.Val.ToString());
                                                        }
                                                        else
                                                            tmp_values.Add("bold", "1");
                                                }
                                                // Italic is recorded the same way, so an i element
                                                // with no val records 1 and a format with no i
                                                // element records no key.
                                                if (DF.Descendants<Italic>().Any())
                                                {
                                                    Italic I = DF.Descendants<Italic>().First();
                                                    if (I != null)
                                                        if (I.Val != null)
                                                        {
                                                            tmp_values.Add("Italic", I.Val.ToString());
                                                        }
                                                        else
                                                            tmp_values.Add("Italic", "1");
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                            // The rule matches only when all five keys exist and, as text, type is
                            // top10, rank is 1, fontColor is FFFF0000, bold is 1 and Italic is 0.
                            // Example: a top-1 rule whose format has no i element lacks the Italic
                            // key, fails here and leaves the decision to the fallback.
                            if (tmp_values["type"] != null && tmp_values["rank"] != null && tmp_values["fontColor"] != null && tmp_values["bold"] != null && tmp_values["Italic"] != null)
                                if (tmp_values["type"].ToString() == "top10" && tmp_values["rank"].ToString() == "1" && tmp_values["fontColor"].ToString() == "FFFF0000" && tmp_values["bold"].ToString() == "1" && tmp_values["Italic"].ToString() == "0")
                                    values.Add("cfmt", true);
                            // Because the fallback runs only when the rule test wrote nothing,
                            // cfmt is added at most once.
                            if (!values.HasValues)     //采用原文件本身的格式进行判定
                            {
                                // The fallback probes one fixed cell, C9. Its expected colour text
                                // carries a leading #, unlike the rgb text compared in the rule
                                // test above.
                                JObject ftColor = GetPrs.GetCellFontColor(ref doc, "期末总成绩", "C9");
                                JObject bold = GetPrs.GetCellFontBold(ref doc, "期末总成绩", "C9");
                                // Both lookups must return an entry for C9, and the colour
                                // #FFFF0000 and the bold text must both be present for cfmt to be
                                // written.
                                if (ftColor["C9"] != null && ftColor["C9"].ToString() == "#FFFF0000" && bold["C9"] != null && bold["C9"].ToString() == "bold")
                                    values.Add("cfmt", true);
                            }

                        }, CheckPrs.CheckMode.Equal));
                        p7_1.setDescription("“期末总成绩”工作表中，C3:C46区域应设置最高分的字体颜色为“红色（标准色）”字形为“加粗”");
                        p7_1.setSolution("同上。");
                        p7_1.setTotalScore(0.5);
                        p7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p7_1.setWrongInfoTemplet("当前“期末总成绩”工作表中“语文”列第一名未用标准红色加粗格式标出");
                        this.result.Add(p7_1.getResult());
                        this.totalScore += p7_1.getUserScore();
                        foreach (string msg in p7_1.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点7.1异常(" + e.Message + ")");
                    }

                    //--------评分点7.2
                    try
                    {
                        // Point 7.2 repeats the 7.1 logic for D3:D46, with D30 as the fallback
                        // cell.
                        ScorePoint p7_2 = new ScorePoint("7.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            Worksheet sheet = Common.GetWorksheet(ref doc, "期末总成绩");
                            JObject tmp_values = new JObject();
                            if (sheet != null)
                            {
                                IEnumerable<ConditionalFormatting> CFs = sheet.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString().Contains("D3:D46"));
                                ConditionalFormatting tmp = CFs.FirstOrDefault();
                                if (tmp != null)
                                {
                                    IEnumerable<ConditionalFormattingRule> CFRs = tmp.Elements<ConditionalFormattingRule>();
                                    if (CFRs.Any())
                                    {
                                        // Same lowest-priority search as in 7.1. A Priority value
                                        // that is not a valid integer sends the point to its
                                        // catch.
                                        int priotity = int.Parse(CFRs.First().Priority.ToString());
                                        foreach (var t in CFRs)
                                        {
                                            if (int.Parse(t.Priority.ToString()) < priotity)
                                                priotity = int.Parse(t.Priority.ToString());
                                        }
                                        ConditionalFormattingRule CFR = CFRs.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                                        if (CFR.Type != null)
                                        {
                                            string tmp_type = CFR.Type.ToString();
                                            tmp_values.Add("type", tmp_type);
                                            if (CFR.Elements<DataBar>().Any())
                                            {
                                                DataBar DB = CFR.Elements<DataBar>().FirstOrDefault();
                                                if (DB.ShowValue != null)
                                                {
                                                    tmp_values.Add("ShowValue", DB.ShowValue.ToString());
                                                }
                                            }
                                        }
                                        if (CFR.Rank != null)
                                            tmp_values.Add("rank", CFR.Rank.ToString());
                                        if (CFR.FormatId != null)
                                        {
                                            int formatId = int.Parse(CFR.FormatId.ToString());
                                            Stylesheet currStylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            if (currStylesheet.DifferentialFormats != null)
                                            {
                                                // formatId is used as a position in the list of
                                                // differential formats, exactly as in 7.1.
                                                DifferentialFormat DF = currStylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);
                                                if (DF.Descendants<Color>().Any())
                                                {
                                                    Color color = DF.Descendants<Color>().First();
                                                    if (color.Rgb != null)
                                                    {
                                                        tmp_values.Add("fontColor", color.Rgb.ToString());
                                                    }
                                                    if (color.Theme != null)
                                                        tmp_values.Add("colorTheme", color.Theme.ToString());
                                                }
                                                if (DF.Descendants<Bold>().Any())
                                                {
                                                    DocumentFormat.OpenXml.Spreadsheet.Bold B = DF.Descendants<DocumentFormat.OpenXml.Spreadsheet.Bold>().First();
                                                    if (B != null)
                                                        if (B.Val != null)
                                                        {
                                                            tmp_values.Add("bold", B.Val.ToString());
                                                        }
                                                        else
                                                            tmp_values.Add("bold", "1");
                                                }
                                                if (DF.Descendants<Italic>().Any())
                                                {
                                                    Italic I = DF.Descendants<Italic>().First();
                                                    if (I != null)
                                                        if (I.Val != null)
                                                        {
                                                            tmp_values.Add("Italic", I.Val.ToString());
                                                        }
                                                        else
                                                            tmp_values.Add("Italic", "1");
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                            if (tmp_values["type"] != null && tmp_values["rank"] != null && tmp_values["fontColor"] != null && tmp_values["bold"] != null && tmp_values["Italic"] != null)
                                if (tmp_values["type"].ToString() == "top10" && tmp_values["rank"].ToString() == "1" && tmp_values["fontColor"].ToString() == "FFFF0000" && tmp_values["bold"].ToString() == "1" && tmp_values["Italic"].ToString() == "0")
                                    values.Add("cfmt", true);
                            if (!values.HasValues)     //采用原文件本身的格式进行判定
                            {
                                // D30 is probed directly when no matching rule was found.
                                JObject ftColor = GetPrs.GetCellFontColor(ref doc, "期末总成绩", "D30");
                                JObject bold = GetPrs.GetCellFontBold(ref doc, "期末总成绩", "D30");
                                if (ftColor["D30"] != null && ftColor["D30"].ToString() == "#FFFF0000" && bold["D30"] != null && bold["D30"].ToString() == "bold")
                                    values.Add("cfmt", true);
                            }

                        }, CheckPrs.CheckMode.Equal));
                        p7_2.setDescription("“期末总成绩”工作表中，D3:D46区域设置最高分的字体颜色为“红色（标准色）”字形为“加粗”");
                        p7_2.setSolution("同上。");
                        p7_2.setTotalScore(0.5);
                        p7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p7_2.setWrongInfoTemplet("当前“期末总成绩”工作表中“数学”列第一名未用标准红色加粗格式标出");
                        this.result.Add(p7_2.getResult());
                        this.totalScore += p7_2.getUserScore();
                        foreach (string msg in p7_2.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点7.2异常(" + e.Message + ")");
                    }

                    //--------评分点7.3
                    try
                    {
                        // Point 7.3 handles E3:E46, with E17 as the fallback cell.
                        ScorePoint p7_3 = new ScorePoint("7.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            Worksheet sheet = Common.GetWorksheet(ref doc, "期末总成绩");
                            JObject tmp_values = new JObject();
                            if (sheet != null)
                            {
                                // Uses the same containment match on sqref text as the other
                                // points in this group.
                                IEnumerable<ConditionalFormatting> CFs = sheet.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString().Contains("E3:E46"));
                                ConditionalFormatting tmp = CFs.FirstOrDefault();
                                if (tmp != null)
                                {
                                    IEnumerable<ConditionalFormattingRule> CFRs = tmp.Elements<ConditionalFormattingRule>();
                                    if (CFRs.Any())
                                    {
                                        int priotity = int.Parse(CFRs.First().Priority.ToString());
                                        foreach (var t in CFRs)
                                        {
                                            if (int.Parse(t.Priority.ToString()) < priotity)
                                                priotity = int.Parse(t.Priority.ToString());
                                        }
                                        ConditionalFormattingRule CFR = CFRs.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                                        if (CFR.Type != null)
                                        {
                                            string tmp_type = CFR.Type.ToString();
                                            tmp_values.Add("type", tmp_type);
                                            if (CFR.Elements<DataBar>().Any())
                                            {
                                                DataBar DB = CFR.Elements<DataBar>().FirstOrDefault();
                                                if (DB.ShowValue != null)
                                                {
                                                    tmp_values.Add("ShowValue", DB.ShowValue.ToString());
                                                }
                                            }
                                        }
                                        if (CFR.Rank != null)
                                            tmp_values.Add("rank", CFR.Rank.ToString());
                                        if (CFR.FormatId != null)
                                        {
                                            int formatId = int.Parse(CFR.FormatId.ToString());
                                            Stylesheet currStylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            if (currStylesheet.DifferentialFormats != null)
                                            {
                                                DifferentialFormat DF = currStylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);
                                                if (DF.Descendants<Color>().Any())
                                                {
                                                    Color color = DF.Descendants<Color>().First();
                                                    if (color.Rgb != null)
                                                    {
                                                        tmp_values.Add("fontColor", color.Rgb.ToString());
                                                    }
                                                    if (color.Theme != null)
                                                        tmp_values.Add("colorTheme", color.Theme.ToString());
                                                }
                                                // This copy writes the Bold type fully qualified. It
                                                // is the same type as the short name used in points
                                                // 7.1 and 7.2.
                                                if (DF.Descendants<DocumentFormat.OpenXml.Spreadsheet.Bold>().Any())
                                                {
                                                    DocumentFormat.OpenXml.Spreadsheet.Bold B = DF.Descendants<DocumentFormat.OpenXml.Spreadsheet.Bold>().First();
                                                    if (B != null)
                                                        if (B.Val != null)
                                                        {
                                                            tmp_values.Add("bold", B.Val.ToString());
                                                        }
                                                        else
                                                            tmp_values.Add("bold", "1");
                                                }
                                                if (DF.Descendants<Italic>().Any())
                                                {
                                                    Italic I = DF.Descendants<Italic>().First();
                                                    if (I != null)
                                                        if (I.Val != null)
                                                        {
                                                            tmp_values.Add("Italic", I.Val.ToString());
                                                        }
                                                        else
                                                            tmp_values.Add("Italic", "1");
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                            if (tmp_values["type"] != null && tmp_values["rank"] != null && tmp_values["fontColor"] != null && tmp_values["bold"] != null && tmp_values["Italic"] != null)
                                if (tmp_values["type"].ToString() == "top10" && tmp_values["rank"].ToString() == "1" && tmp_values["fontColor"].ToString() == "FFFF0000" && tmp_values["bold"].ToString() == "1" && tmp_values["Italic"].ToString() == "0")
                                    values.Add("cfmt", true);
                            if (!values.HasValues)     //采用原文件本身的格式进行判定
                            {
                                // E17 is the single cell the fallback checks for this column.
                                JObject ftColor = GetPrs.GetCellFontColor(ref doc, "期末总成绩", "E17");
                                JObject bold = GetPrs.GetCellFontBold(ref doc, "期末总成绩", "E17");
                                if (ftColor["E17"] != null && ftColor["E17"].ToString() == "#FFFF0000" && bold["E17"] != null && bold["E17"].ToString() == "bold")
                                    values.Add("cfmt", true);
                            }

                        }, CheckPrs.CheckMode.Equal));
                        p7_3.setDescription("“期末总成绩”工作表中，E3:E46区域设置最高分的字体颜色为“红色（标准色）”字形为“加粗”");
                        p7_3.setSolution("同上。");
                        p7_3.setTotalScore(0.5);
                        p7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p7_3.setWrongInfoTemplet("当前“期末总成绩”工作表中“英语”列第一名未用标准红色加粗格式标出");
                        this.result.Add(p7_3.getResult());
                        this.totalScore += p7_3.getUserScore();
                        foreach (string msg in p7_3.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点7.3异常(" + e.Message + ")");
                    }

                    //--------评分点7.4
                    try
                    {
                        // Point 7.4 handles F3:F46, with F21 as the fallback cell.
                        ScorePoint p7_4 = new ScorePoint("7.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            Worksheet sheet = Common.GetWorksheet(ref doc, "期末总成绩");
                            JObject tmp_values = new JObject();
                            if (sheet != null)
                            {
                                IEnumerable<ConditionalFormatting> CFs = sheet.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString().Contains("F3:F46"));
                                ConditionalFormatting tmp = CFs.FirstOrDefault();
                                if (tmp != null)
                                {
                                    IEnumerable<ConditionalFormattingRule> CFRs = tmp.Elements<ConditionalFormattingRule>();
                                    if (CFRs.Any())
                                    {
                                        int priotity = int.Parse(CFRs.First().Priority.ToString());
                                        foreach (var t in CFRs)
                                        {
                                            if (int.Parse(t.Priority.ToString()) < priotity)
                                                priotity = int.Parse(t.Priority.ToString());
                                        }
                                        ConditionalFormattingRule CFR = CFRs.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                                        if (CFR.Type != null)
                                        {
                                            string tmp_type = CFR.Type.ToString();
                                            tmp_values.Add("type", tmp_type);
                                            if (CFR.Elements<DataBar>().Any())
                                            {
                                                DataBar DB = CFR.Elements<DataBar>().FirstOrDefault();
                                                if (DB.ShowValue != null)
                                                {
                                                    tmp_values.Add("ShowValue", DB.ShowValue.ToString());
                                                }
                                            }
                                        }
                                        if (CFR.Rank != null)
                                            tmp_values.Add("rank", CFR.Rank.ToString());
                                        if (CFR.FormatId != null)
                                        {
                                            // The dxfId text is parsed to an integer before it is
                                            // used as a position.
                                            int formatId = int.Parse(CFR.FormatId.ToString());
                                            Stylesheet currStylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            if (currStylesheet.DifferentialFormats != null)
                                            {
                                                DifferentialFormat DF = currStylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);
                                                if (DF.Descendants<Color>().Any())
                                                {
                                                    Color color = DF.Descendants<Color>().First();
                                                    if (color.Rgb != null)
                                                    {
                                                        tmp_values.Add("fontColor", color.Rgb.ToString());
                                                    }
                                                    if (color.Theme != null)
                                                        tmp_values.Add("colorTheme", color.Theme.ToString());
                                                }
                                                if (DF.Descendants<DocumentFormat.OpenXml.Spreadsheet.Bold>().Any())
                                                {
                                                    DocumentFormat.OpenXml.Spreadsheet.Bold B = DF.Descendants<DocumentFormat.OpenXml.Spreadsheet.Bold>().First();
                                                    if (B != null)
                                                        if (B.Val != null)
                                                        {
                                                            tmp_values.Add("bold", B.Val.ToString());
                                                        }
                                                        else
                                                            tmp_values.Add("bold", "1");
                                                }
                                                if (DF.Descendants<Italic>().Any())
                                                {
                                                    Italic I = DF.Descendants<Italic>().First();
                                                    if (I != null)
                                                        if (I.Val != null)
                                                        {
                                                            tmp_values.Add("Italic", I.Val.ToString());
                                                        }
                                                        else
                                                            tmp_values.Add("Italic", "1");
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                            if (tmp_values["type"] != null && tmp_values["rank"] != null && tmp_values["fontColor"] != null && tmp_values["bold"] != null && tmp_values["Italic"] != null)
                                if (tmp_values["type"].ToString() == "top10" && tmp_values["rank"].ToString() == "1" && tmp_values["fontColor"].ToString() == "FFFF0000" && tmp_values["bold"].ToString() == "1" && tmp_values["Italic"].ToString() == "0")
                                    values.Add("cfmt", true);
                            if (!values.HasValues)     //采用原文件本身的格式进行判定
                            {
                                // F21 is probed directly only when the rule test left values
                                // empty.
                                JObject ftColor = GetPrs.GetCellFontColor(ref doc, "期末总成绩", "F21");
                                JObject bold = GetPrs.GetCellFontBold(ref doc, "期末总成绩", "F21");
                                if (ftColor["F21"] != null && ftColor["F21"].ToString() == "#FFFF0000" && bold["F21"] != null && bold["F21"].ToString() == "bold")
                                    values.Add("cfmt", true);
                            }

                        }, CheckPrs.CheckMode.Equal));
                        p7_4.setDescription("“期末总成绩”工作表中，F3:F46区域设置最高分的字体颜色为“红色（标准色）”字形为“加粗”");
                        p7_4.setSolution("同上。");
                        p7_4.setTotalScore(0.5);
                        p7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p7_4.setWrongInfoTemplet("当前“期末总成绩”工作表中“物理”列第一名未用标准红色加粗格式标出");
                        this.result.Add(p7_4.getResult());
                        this.totalScore += p7_4.getUserScore();
                        foreach (string msg in p7_4.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点7.4异常(" + e.Message + ")");
                    }

                    //--------评分点7.5
                    try
                    {
                        // Point 7.5 handles G3:G46. Its fallback also uses row 21, at G21.
                        ScorePoint p7_5 = new ScorePoint("7.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            Worksheet sheet = Common.GetWorksheet(ref doc, "期末总成绩");
                            JObject tmp_values = new JObject();
                            if (sheet != null)
                            {
                                IEnumerable<ConditionalFormatting> CFs = sheet.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString().Contains("G3:G46"));
                                ConditionalFormatting tmp = CFs.FirstOrDefault();
                                if (tmp != null)
                                {
                                    IEnumerable<ConditionalFormattingRule> CFRs = tmp.Elements<ConditionalFormattingRule>();
                                    if (CFRs.Any())
                                    {
                                        int priotity = int.Parse(CFRs.First().Priority.ToString());
                                        foreach (var t in CFRs)
                                        {
                                            if (int.Parse(t.Priority.ToString()) < priotity)
                                                priotity = int.Parse(t.Priority.ToString());
                                        }
                                        ConditionalFormattingRule CFR = CFRs.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                                        if (CFR.Type != null)
                                        {
                                            string tmp_type = CFR.Type.ToString();
                                            tmp_values.Add("type", tmp_type);
                                            if (CFR.Elements<DataBar>().Any())
                                            {
                                                DataBar DB = CFR.Elements<DataBar>().FirstOrDefault();
                                                if (DB.ShowValue != null)
                                                {
                                                    tmp_values.Add("ShowValue", DB.ShowValue.ToString());
                                                }
                                            }
                                        }
                                        if (CFR.Rank != null)
                                            tmp_values.Add("rank", CFR.Rank.ToString());
                                        if (CFR.FormatId != null)
                                        {
                                            int formatId = int.Parse(CFR.FormatId.ToString());
                                            // The stylesheet is read from the workbook part passed
                                            // in as doc.
                                            Stylesheet currStylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            if (currStylesheet.DifferentialFormats != null)
                                            {
                                                DifferentialFormat DF = currStylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);
                                                if (DF.Descendants<Color>().Any())
                                                {
                                                    Color color = DF.Descendants<Color>().First();
                                                    if (color.Rgb != null)
                                                    {
                                                        tmp_values.Add("fontColor", color.Rgb.ToString());
                                                    }
                                                    if (color.Theme != null)
                                                        tmp_values.Add("colorTheme", color.Theme.ToString());
                                                }
                                                if (DF.Descendants<DocumentFormat.OpenXml.Spreadsheet.Bold>().Any())
                                                {
                                                    DocumentFormat.OpenXml.Spreadsheet.Bold B = DF.Descendants<DocumentFormat.OpenXml.Spreadsheet.Bold>().First();
                                                    if (B != null)
                                                        if (B.Val != null)
                                                        {
                                                            tmp_values.Add("bold", B.Val.ToString());
                                                        }
                                                        else
                                                            tmp_values.Add("bold", "1");
                                                }
                                                if (DF.Descendants<Italic>().Any())
                                                {
                                                    Italic I = DF.Descendants<Italic>().First();
                                                    if (I != null)
                                                        if (I.Val != null)
                                                        {
                                                            tmp_values.Add("Italic", I.Val.ToString());
                                                        }
                                                        else
                                                            tmp_values.Add("Italic", "1");
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                            if (tmp_values["type"] != null && tmp_values["rank"] != null && tmp_values["fontColor"] != null && tmp_values["bold"] != null && tmp_values["Italic"] != null)
                                if (tmp_values["type"].ToString() == "top10" && tmp_values["rank"].ToString() == "1" && tmp_values["fontColor"].ToString() == "FFFF0000" && tmp_values["bold"].ToString() == "1" && tmp_values["Italic"].ToString() == "0")
                                    values.Add("cfmt", true);
                            if (!values.HasValues)     //采用原文件本身的格式进行判定
                            {
                                // G21 is the fallback cell for this column.
                                JObject ftColor = GetPrs.GetCellFontColor(ref doc, "期末总成绩", "G21");
                                JObject bold = GetPrs.GetCellFontBold(ref doc, "期末总成绩", "G21");
                                if (ftColor["G21"] != null && ftColor["G21"].ToString() == "#FFFF0000" && bold["G21"] != null && bold["G21"].ToString() == "bold")
                                    values.Add("cfmt", true);
                            }

                        }, CheckPrs.CheckMode.Equal));
                        p7_5.setDescription("“期末总成绩”工作表中，G3:G46区域设置最高分的字体颜色为“红色（标准色）”字形为“加粗”");
                        p7_5.setSolution("同上。");
                        p7_5.setTotalScore(0.5);
                        p7_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p7_5.setWrongInfoTemplet("当前“期末总成绩”工作表中“化学”列第一名未用标准红色加粗格式标出");
                        this.result.Add(p7_5.getResult());
                        this.totalScore += p7_5.getUserScore();
                        foreach (string msg in p7_5.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点7.5异常(" + e.Message + ")");
                    }

                    //--------评分点7.6
                    try
                    {
                        // Point 7.6 handles H3:H46, with H22 as the fallback cell.
                        ScorePoint p7_6 = new ScorePoint("7.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            Worksheet sheet = Common.GetWorksheet(ref doc, "期末总成绩");
                            JObject tmp_values = new JObject();
                            if (sheet != null)
                            {
                                IEnumerable<ConditionalFormatting> CFs = sheet.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString().Contains("H3:H46"));
                                ConditionalFormatting tmp = CFs.FirstOrDefault();
                                if (tmp != null)
                                {
                                    IEnumerable<ConditionalFormattingRule> CFRs = tmp.Elements<ConditionalFormattingRule>();
                                    if (CFRs.Any())
                                    {
                                        int priotity = int.Parse(CFRs.First().Priority.ToString());
                                        foreach (var t in CFRs)
                                        {
                                            if (int.Parse(t.Priority.ToString()) < priotity)
                                                priotity = int.Parse(t.Priority.ToString());
                                        }
                                        ConditionalFormattingRule CFR = CFRs.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                                        if (CFR.Type != null)
                                        {
                                            string tmp_type = CFR.Type.ToString();
                                            tmp_values.Add("type", tmp_type);
                                            if (CFR.Elements<DataBar>().Any())
                                            {
                                                DataBar DB = CFR.Elements<DataBar>().FirstOrDefault();
                                                if (DB.ShowValue != null)
                                                {
                                                    tmp_values.Add("ShowValue", DB.ShowValue.ToString());
                                                }
                                            }
                                        }
                                        if (CFR.Rank != null)
                                            tmp_values.Add("rank", CFR.Rank.ToString());
                                        if (CFR.FormatId != null)
                                        {
                                            int formatId = int.Parse(CFR.FormatId.ToString());
                                            Stylesheet currStylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            if (currStylesheet.DifferentialFormats != null)
                                            {
                                                DifferentialFormat DF = currStylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);
                                                if (DF.Descendants<Color>().Any())
                                                {
                                                    Color color = DF.Descendants<Color>().First();
                                                    if (color.Rgb != null)
                                                    {
                                                        tmp_values.Add("fontColor", color.Rgb.ToString());
                                                    }
                                                    if (color.Theme != null)
                                                        tmp_values.Add("colorTheme", color.Theme.ToString());
                                                }
                                                if (DF.Descendants<DocumentFormat.OpenXml.Spreadsheet.Bold>().Any())
                                                {
                                                    DocumentFormat.OpenXml.Spreadsheet.Bold B = DF.Descendants<DocumentFormat.OpenXml.Spreadsheet.Bold>().First();
                                                    if (B != null)
                                                        if (B.Val != null)
                                                        {
                                                            tmp_values.Add("bold", B.Val.ToString());
                                                        }
                                                        else
                                                            tmp_values.Add("bold", "1");
                                                }
                                                if (DF.Descendants<Italic>().Any())
                                                {
                                                    Italic I = DF.Descendants<Italic>().First();
                                                    if (I != null)
                                                        if (I.Val != null)
                                                        {
                                                            tmp_values.Add("Italic", I.Val.ToString());
                                                        }
                                                        else
                                                            tmp_values.Add("Italic", "1");
                                                }
                                            }
                                        }

                                    }
                                }
                            }
                            // Writes the collected rule data to standard output. values is not
                            // affected.
                            Console.WriteLine(tmp_values);
                            if (tmp_values["type"] != null && tmp_values["rank"] != null && tmp_values["fontColor"] != null && tmp_values["bold"] != null && tmp_values["Italic"] != null)
                                if (tmp_values["type"].ToString() == "top10" && tmp_values["rank"].ToString() == "1" && tmp_values["fontColor"].ToString() == "FFFF0000" && tmp_values["bold"].ToString() == "1" && tmp_values["Italic"].ToString() == "0")
                                    values.Add("cfmt", true);
                            if (!values.HasValues)     //采用原文件本身的格式进行判定
                            {
                                // H22 is checked for a direct font colour and bold when no rule
                                // matched.
                                JObject ftColor = GetPrs.GetCellFontColor(ref doc, "期末总成绩", "H22");
                                JObject bold = GetPrs.GetCellFontBold(ref doc, "期末总成绩", "H22");
                                if (ftColor["H22"] != null && ftColor["H22"].ToString() == "#FFFF0000" && bold["H22"] != null && bold["H22"].ToString() == "bold")
                                    values.Add("cfmt", true);
                            }

                        }, CheckPrs.CheckMode.Equal));
                        p7_6.setDescription("“期末总成绩”工作表中，H3:H46区域设置最高分的字体颜色为“红色（标准色）”字形为“加粗”");
                        p7_6.setSolution("同上。");
                        p7_6.setTotalScore(0.5);
                        p7_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p7_6.setWrongInfoTemplet("当前“期末总成绩”工作表中“品德”列第一名未用标准红色加粗格式标出");
                        this.result.Add(p7_6.getResult());
                        this.totalScore += p7_6.getUserScore();
                        foreach (string msg in p7_6.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点7.6异常(" + e.Message + ")");
                    }

                    //--------评分点7.7
                    try
                    {
                        // Point 7.7 handles I3:I46, with I36 as the fallback cell, and is the last
                        // of the top-1 font checks.
                        ScorePoint p7_7 = new ScorePoint("7.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            Worksheet sheet = Common.GetWorksheet(ref doc, "期末总成绩");
                            JObject tmp_values = new JObject();
                            if (sheet != null)
                            {
                                IEnumerable<ConditionalFormatting> CFs = sheet.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString().Contains("I3:I46"));
                                ConditionalFormatting tmp = CFs.FirstOrDefault();
                                if (tmp != null)
                                {
                                    IEnumerable<ConditionalFormattingRule> CFRs = tmp.Elements<ConditionalFormattingRule>();
                                    if (CFRs.Any())
                                    {
                                        int priotity = int.Parse(CFRs.First().Priority.ToString());
                                        foreach (var t in CFRs)
                                        {
                                            if (int.Parse(t.Priority.ToString()) < priotity)
                                                priotity = int.Parse(t.Priority.ToString());
                                        }
                                        ConditionalFormattingRule CFR = CFRs.Where(c => c.Priority.ToString() == priotity.ToString()).FirstOrDefault();
                                        if (CFR.Type != null)
                                        {
                                            string tmp_type = CFR.Type.ToString();
                                            tmp_values.Add("type", tmp_type);
                                            if (CFR.Elements<DataBar>().Any())
                                            {
                                                DataBar DB = CFR.Elements<DataBar>().FirstOrDefault();
                                                if (DB.ShowValue != null)
                                                {
                                                    tmp_values.Add("ShowValue", DB.ShowValue.ToString());
                                                }
                                            }
                                        }
                                        if (CFR.Rank != null)
                                            tmp_values.Add("rank", CFR.Rank.ToString());
                                        if (CFR.FormatId != null)
                                        {
                                            int formatId = int.Parse(CFR.FormatId.ToString());
                                            Stylesheet currStylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            if (currStylesheet.DifferentialFormats != null)
                                            {
                                                DifferentialFormat DF = currStylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(formatId);
                                                if (DF.Descendants<Color>().Any())
                                                {
                                                    Color color = DF.Descendants<Color>().First();
                                                    if (color.Rgb != null)
                                                    {
                                                        tmp_values.Add("fontColor", color.Rgb.ToString());
                                                    }
                                                    if (color.Theme != null)
                                                        tmp_values.Add("colorTheme", color.Theme.ToString());
                                                }
                                                if (DF.Descendants<DocumentFormat.OpenXml.Spreadsheet.Bold>().Any())
                                                {
                                                    DocumentFormat.OpenXml.Spreadsheet.Bold B = DF.Descendants<DocumentFormat.OpenXml.Spreadsheet.Bold>().First();
                                                    if (B != null)
                                                        if (B.Val != null)
                                                        {
                                                            tmp_values.Add("bold", B.Val.ToString());
                                                        }
                                                        else
                                                            tmp_values.Add("bold", "1");
                                                }
                                                if (DF.Descendants<Italic>().Any())
                                                {
                                                    Italic I = DF.Descendants<Italic>().First();
                                                    if (I != null)
                                                        if (I.Val != null)
                                                        {
                                                            tmp_values.Add("Italic", I.Val.ToString());
                                                        }
                                                        else
                                                            tmp_values.Add("Italic", "1");
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            if (tmp_values["type"] != null && tmp_values["rank"] != null && tmp_values["fontColor"] != null && tmp_values["bold"] != null && tmp_values["Italic"] != null)
                                if (tmp_values["type"].ToString() == "top10" && tmp_values["rank"].ToString() == "1" && tmp_values["fontColor"].ToString() == "FFFF0000" && tmp_values["bold"].ToString() == "1" && tmp_values["Italic"].ToString() == "0")
                                    values.Add("cfmt", true);
                            if (!values.HasValues)     //采用原文件本身的格式进行判定
                            {
                                // I36 is the fallback cell for this column.
                                JObject ftColor = GetPrs.GetCellFontColor(ref doc, "期末总成绩", "I36");
                                JObject bold = GetPrs.GetCellFontBold(ref doc, "期末总成绩", "I36");
                                // Console output only. It has no effect on the result.
                                Console.WriteLine(bold);
                                if (ftColor["I36"] != null && ftColor["I36"].ToString() == "#FFFF0000" && bold["I36"] != null && bold["I36"].ToString() == "bold")
                                    values.Add("cfmt", true);
                            }

                        }, CheckPrs.CheckMode.Equal));
                        p7_7.setDescription("“期末总成绩”工作表中，I3:I46区域应设置最高分的字体颜色为“红色（标准色）”字形为“加粗”");
                        p7_7.setSolution("同上。");
                        p7_7.setTotalScore(0.5);
                        p7_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p7_7.setWrongInfoTemplet("当前“期末总成绩”工作表中“历史”列第一名未用标准红色加粗格式标出");
                        this.result.Add(p7_7.getResult());
                        this.totalScore += p7_7.getUserScore();
                        foreach (string msg in p7_7.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点7.7异常(" + e.Message + ")");
                    }

                    //--------评分点7.8
                    try
                    {
                        // Point 7.8 expects a top-10 rule with a fill on the J3:J46 total column.
                        // Otherwise it checks the cells' own fills.
                        ScorePoint p7_8 = new ScorePoint("7.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The rule data is read through the keys type, rank, backgroundColor
                            // and patternFill_Rgb, and false is passed to the helper unchanged.
                            JObject tmp_values = GetPrs.GetCellConditionalFormattingRuleExtra(ref doc, "期末总成绩", "J3:J46", false);
                            // A match needs type top10, rank 10 and both colour keys equal to
                            // FF00B0F0. That is a top-10 rule, unlike the top-1 rules of points
                            // 7.1 to 7.7.
                            if (tmp_values["type"] != null && tmp_values["rank"] != null && tmp_values["backgroundColor"] != null && tmp_values["patternFill_Rgb"] != null)
                                if (tmp_values["type"].ToString() == "top10" && tmp_values["rank"].ToString() == "10" && tmp_values["backgroundColor"].ToString() == "FF00B0F0" && tmp_values["patternFill_Rgb"].ToString() == "FF00B0F0")
                                    values.Add("cfmt", true);
                            // Runs only when the rule test wrote nothing. It records each cell's
                            // fill foreground colour, or none, keyed by reference.
                            if (!values.HasValues)     //采用原文件本身的格式进行判定
                            {
                                JObject tmp_values1 = new JObject();
                                Worksheet sheet = Common.GetWorksheet(ref doc, "期末总成绩");
                                if (sheet != null)
                                {
                                    // Yields the individual references of J3:J46 that the loop
                                    // records. The final test reads them back by names such as J4.
                                    IEnumerable<string> tmp_cell_references = Common.GetCellReferences("J3:J46");
                                    foreach (string cell_reference in tmp_cell_references)
                                    {
                                        // none stays as the value for a cell that is missing, has
                                        // no style index or lacks a usable fill.
                                        string tmp_value = "none";
                                        // Get the cell by its reference
                                        Cell theCell = Common.GetCell(ref sheet, cell_reference);
                                        // A null cell keeps the none default.
                                        if (theCell != null)
                                        {
                                            // Get cell formatting based on style index
                                            if (theCell.StyleIndex != null)
                                            {
                                                // StyleIndex is a zero-based position in the
                                                // stylesheet's list of cell formats.
                                                int tmpIndex = int.Parse(theCell.StyleIndex.ToString());
                                                Console.WriteLine(tmpIndex);
                                                Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                                // The cell format's FillId is in turn a position in
                                                // the list of fills. Both lookups use ElementAt, so
                                                // they follow document order.
                                                int tmpFillIndex = int.Parse(stylesheet.CellFormats.Elements<CellFormat>().ElementAt<CellFormat>(tmpIndex).FillId.ToString());
                                                Console.WriteLine(tmpFillIndex);
                                                // background color is stored in Fill elements within Stylesheet
                                                if (stylesheet.Fills != null)
                                                {
                                                    // Looks up the fill entry that the cell format
                                                    // points to.
                                                    Fill tmp_fill = stylesheet.Fills.Elements<Fill>().ElementAt<Fill>(tmpFillIndex);
                                                    // The colour recorded is the pattern fill's
                                                    // foreground rgb, which is where a solid fill keeps
                                                    // its colour. The guard first checks that the
                                                    // pattern fill and its background colour element
                                                    // exist.
                                                    if (
                                                        tmp_fill.PatternFill != null &&
                                                        tmp_fill.PatternFill.BackgroundColor != null &&
                                                        tmp_fill.PatternFill.ForegroundColor.Rgb != null
                                                    )
                                                    {
                                                        // Console output of the colour found. The value
                                                        // itself is stored on the next line.
                                                        Console.WriteLine(tmp_fill.PatternFill.ForegroundColor.Rgb.ToString());
                                                        tmp_value = tmp_fill.PatternFill.ForegroundColor.Rgb.ToString();
                                                    }
                                                }
                                            }

                                        }
                                        // Every reference gets an entry, so when the sheet exists,
                                        // each lookup below finds a value.
                                        tmp_values1.Add(cell_reference, tmp_value);
                                    }
                                }
                                // Nine specific cells must carry FF00B0F0: J4, J6, J7, J13, J21,
                                // J24, J30, J37 and J44. No other cell is tested, so an extra
                                // filled cell does not fail the point.
                                if (tmp_values1["J4"].ToString() == "FF00B0F0" && tmp_values1["J6"].ToString() == "FF00B0F0" && tmp_values1["J7"].ToString() == "FF00B0F0" && tmp_values1["J13"].ToString() == "FF00B0F0" && tmp_values1["J21"].ToString() == "FF00B0F0" && tmp_values1["J24"].ToString() == "FF00B0F0" && tmp_values1["J30"].ToString() == "FF00B0F0" && tmp_values1["J37"].ToString() == "FF00B0F0" && tmp_values1["J44"].ToString() == "FF00B0F0")
                                    values.Add("cfmt", true);
                            }
                        }, CheckPrs.CheckMode.Equal));
                        p7_8.setDescription("“期末总成绩”工作表中，J3:J46区域应设置前10项的填充颜色为“浅蓝”");
                        p7_8.setSolution("同上。");
                        p7_8.setTotalScore(0.5);
                        p7_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p7_8.setWrongInfoTemplet("当前“期末总成绩”工作表中“总分”列前10名未用浅蓝色填充");
                        this.result.Add(p7_8.getResult());
                        this.totalScore += p7_8.getUserScore();
                        foreach (string msg in p7_8.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点7.8异常(" + e.Message + ")");
                    }

                    //---------------------------------评分点八 页面整体规划

                    //--------评分点8.1
                    try
                    {
                        // Point 8.1 reports the page orientation of 期末总成绩 together with a
                        // fit-to-width indicator.
                        ScorePoint p8_1 = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate(ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The default used when no pageSetup element exists, so a sheet with
                            // no page setup reports portrait.
                            string pageOrirntion = "portrait";
                            Worksheet sheet = Common.GetWorksheet(ref doc, "期末总成绩");
                            if (sheet != null)
                            {
                                // Only the first pageSetup child of the worksheet is read.
                                if (sheet.Elements<DocumentFormat.OpenXml.Spreadsheet.PageSetup>().Any())
                                {
                                    DocumentFormat.OpenXml.Spreadsheet.PageSetup pageSetup = sheet.Elements<DocumentFormat.OpenXml.Spreadsheet.PageSetup>().First();
                                    // Orientation is taken as the text stored in the sheet, for
                                    // example landscape.
                                    pageOrirntion = pageSetup.Orientation.ToString();
                                    // fitToWidth takes precedence: when it is present, its text is
                                    // recorded as is, for example 1.
                                    if (pageSetup.FitToWidth != null)
                                    {
                                        values.Add("FitToWidth", pageSetup.FitToWidth.ToString());
                                    }
                                    else if (pageSetup.Scale != null)
                                    {
                                        // Without fitToWidth, the scale percentage is used
                                        // instead: above 93 records false, and 93 or less records
                                        // the text 1. Examples: scale 95 gives false, while 80 and
                                        // 93 both give 1.
                                        if (double.Parse(pageSetup.Scale.ToString()) > 93)
                                            values.Add("FitToWidth", false);
                                        else
                                            values.Add("FitToWidth", "1");
                                    }
                                }
                            }
                            // pageOrientation is added last and in every case, so each document
                            // yields this key even when the sheet is missing.
                            values.Add("pageOrientation", pageOrirntion);
                        }, CheckPrs.CheckMode.Equal));
                        p8_1.setDescription("“期末总成绩”工作表中，纸张方向应设置为“横向”，且缩放为“调整为1页宽”");
                        p8_1.setSolution("同上。");
                        p8_1.setTotalScore(0.5);
                        p8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p8_1.setWrongInfoTemplet("当前“期末总成绩”工作表中纸张方向未设置为横向，或缩放未调整成一页宽");
                        this.result.Add(p8_1.getResult());
                        this.totalScore += p8_1.getUserScore();
                        foreach (string msg in p8_1.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点8.1异常(" + e.Message + ")");
                    }

                    /****************************评分点8.2********************************/
                    try
                    {
                        // Point 8.2 passes the sheet name with true and false to
                        // CheckSheetPrintOptions. The description ties this point to horizontal
                        // centring.
                        ScorePoint p8_2 = new ScorePoint("8.2", CheckPrs.CheckSheetPrintOptions(ref user_doc, ref answer_doc, "期末总成绩", true, false, CheckPrs.CheckMode.Equal));
                        p8_2.setDescription("期末总成绩工作表的居中方式应设置为“水平”");
                        p8_2.setSolution("同上。");
                        p8_2.setTotalScore(0.5);
                        p8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        p8_2.setWrongInfoTemplet("当前“期末总成绩”工作表中打印设置未设置为水平居中");
                        this.result.Add(p8_2.getResult());
                        this.totalScore += p8_2.getUserScore();
                        foreach (string msg in p8_2.getWrongInfo())
                            this.wrongInfo.Add(msg);
                    }
                    catch (Exception e)
                    {
                        this.wrongInfo.Add("评分点8.2异常(" + e.Message + ")");
                    }
                    // Closing after the last point releases the reference workbook. Each point
                    // catches its own exceptions, so a failing point does not skip this close.
                    answer_doc.Close(); answer_doc = null;
                }
                // The submitted workbook is closed whether or not the reference workbook opened.
                user_doc.Close();
                user_doc = null;
            }
            // data is added only when at least one point produced a result, so a run that graded
            // nothing has no data key.
            if (this.result.HasValues)
                this.results.Add("data", this.result);
            // Open failures are listed only when there were any.
            if (this.openDocErrors.Any())
                this.results.Add("OpenDocErrors", this.openDocErrors);
            // Feedback lines and exception messages appear together under WrongInfo.
            if (this.wrongInfo.Any())
                this.results.Add("WrongInfo", this.wrongInfo);
            // Count equals the number of stored results. When all points complete it is 62, and
            // each point that threw lowers it by one.
            if (this.result.Count > 0) 
                this.results.Add("Count", this.result.Count);
            // Score is present in every output, with 0.0 when nothing was graded.
            this.results.Add("Score", this.totalScore);
            // Style is the constant Table in every output.
            this.results.Add("Style", "Table");
            // Returns the results field itself. Calling ToString on it gives the JSON text.
            return this.results;
        }
    }
}
