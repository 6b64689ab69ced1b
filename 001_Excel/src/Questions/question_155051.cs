/*
 * Grades one spreadsheet exercise by comparing a student's workbook with an answer workbook, point
 * by point, and returns the outcome as a JSON object. Check opens both documents through
 * Common.OpenDoc and then builds eighteen ScorePoint objects in a fixed sequence. Each point wraps
 * the result of a CheckPrs comparison, and many of those comparisons take an inline lambda that
 * pulls alignment, formula results, conditional-format colours or chart details from one document
 * into a JObject. Every point appends its result to data, adds its user score to totalScore and
 * copies its wrong-info lines; an exception inside a point is caught and only adds a message. Both
 * documents are then closed, and the accumulated fields are folded into results.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Packaging;
using System.Linq;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml;
using Excel;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Drawing.Charts;
using Formula = DocumentFormat.OpenXml.Spreadsheet.Formula;
namespace Excel.Questions
{
    /// <summary>
    /// Keeps its grading state in instance fields that Check fills and never resets, so each
    /// instance serves a single Check call. A second call would append to the same arrays, keep
    /// adding to totalScore, and call results.Add again with keys such as Score that already exist,
    /// which JObject.Add rejects with an exception.
    /// </summary>
    class question_155051
    {
        /// <summary>
        /// Final JSON returned by Check; its keys are added only at the very end, after both
        /// documents have been closed.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per ScorePoint whose construction and result reading finished without an
        /// exception, in the order the points run; its length becomes the Count key.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Messages returned by Common.OpenDoc for the user and answer workbooks, copied in the
        /// order they arrive and reported under OpenDocErrors.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Explanation lines from every point that lost marks, plus one line for each point that
        /// threw; reported under WrongInfo only when it is not empty.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over all points that completed. The configured maximums add
        /// up to 20: 0.5 + 0.5 for merge and alignment, 4 × 1.5 for the formula columns, 1.0 + 1.0
        /// for the two conditional formats, 1.0 + 2.0 + 1.0 + 0.8 × 3 + 0.6 + 0.5 for the chart and
        /// sheet points, and 0.5 + 3.0 for the book-sales points.
        /// </summary>
        double totalScore = 0.0;
        /// <summary>
        /// File names passed to Common.OpenDoc together with the caller's paths; all three hold the
        /// same name.
        /// </summary>
        const string user_file = "Excel.xlsx";
        const string source_file = "Excel.xlsx";
        const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Package handles shared with every lambda through ref parameters; user_doc and answer_doc
        /// receive their value from Common.OpenDoc through ref and are set back to null once
        /// closed.
        /// </summary>
        SpreadsheetDocument user_doc = null, source_doc = null, answer_doc = null;

        /// <summary>
        /// Reports whether the question can be served; it returns the fixed string "available" and
        /// reads no state.
        /// </summary>
        public String Availability()
        {
            return "available"; //available, beta, unavailable
        }

        /// <summary>
        /// Runs the full grading pass. The answer workbook is opened only when the user workbook
        /// opened, and the points run only when both did. If either is missing, the result still
        /// carries Score 0 and Style Table, plus whatever OpenDocErrors were reported.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            SharedStrings sharedStrings = new SharedStrings();

            //打开用户文档
            List<string> openDoc_results = Common.OpenDoc(user_file_path, user_file, ref user_doc);

            // Problems reported by OpenDoc come back as strings and are copied here; whether
            // grading continues depends only on user_doc being non-null afterwards, not on this
            // list being empty.
            foreach (string openDocError in openDoc_results)
                openDocErrors.Add(openDocError);

            // With no user document there is nothing to compare, so every point is skipped and no
            // answer document is opened.
            if (user_doc != null)
            {
                //打开答案文档
                openDoc_results = Common.OpenDoc(answer_file_path, answer_file, ref answer_doc);

                foreach (string openDocError in openDoc_results)
                    openDocErrors.Add(openDocError);

                // Every point needs both documents, since each CheckPrs call receives user_doc and
                // answer_doc together.
                if (answer_doc != null)
                {
                    //评分点修改后获得的用户得分
                    /*****************1.评分点****************/
                    try
                    {
                        // 1、"A1至E1" 合并到一个单元格
                        ScorePoint Point1 = new ScorePoint("1.1", CheckPrs.CheckCellMerged(ref user_doc, ref answer_doc,
                            "学生选课成绩表", "A1:E1", CheckPrs.CheckMode.Equal));
                        // Point 1.1 leaves the merge test for A1:E1 on the grade sheet entirely to
                        // CheckPrs.CheckCellMerged in Equal mode; the lines from here on only
                        // attach the text, weight and marking mode that ScorePoint reports.
                        Point1.setDescription("“学生选课成绩表”工作表中，A1:E1应合并为一个单元格");
                        Point1.setSolution(@"步骤1:选中A1:F1单元格，点击合并后居中。");
                        // Title merge and title alignment are worth 0.5 each.
                        Point1.setTotalScore(0.5);
                        Point1.setWrongInfoTemplet("当前“学生选课成绩表”表标题行A1:E1单元格未合并");
                        // With this marking mode, as its name says, every compared property must
                        // hold for the mark, and only the first failing one is shown; every point
                        // in Check uses the same mode.
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // getResult and getUserScore are read only after all setters have run, so
                        // the stored entry carries the description, weight and template set above;
                        // every later point keeps this order of configuring first, then reading.
                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        // Wrong-info lines are copied one by one so they merge into the single
                        // flat WrongInfo array instead of being nested per point.
                        foreach (string wrongInfoStr in Point1.getWrongInfo())
                            wrongInfo.Add(wrongInfoStr);

                    }
                    catch (Exception e) // 评分点1.1发生异常
                    {
                        // An exception from the CheckPrs call or a setter lands here, before
                        // anything reaches data or totalScore. Only a message with the exception
                        // text is added. Later points still run because each point has its own
                        // try.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    // Point 1.2 checks the horizontal alignment of the five title cells A1 to E1.
                    // The lambda runs against one document at a time and records one key per cell
                    // reference, and CheckCustomProperties receives both workbooks with Equal
                    // mode.
                    try
                    {
                        // 2、"A1至E1" 数据居中
                        ScorePoint Point1 = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "学生选课成绩表");

                            // When the grade sheet is missing, values stays empty and the
                            // comparison sees no keys at all for this document, instead of an
                            // exception being raised.
                            if (worksheet == null) return;  //不存在，返回

                            //获取单元格引用
                            IEnumerable<string> cellReferences = Common.GetCellReferences("A1:E1");

                            //遍历
                            foreach (string cellReference in cellReferences)
                            {
                                // Default for a cell that is missing, has no style index, or whose
                                // format sets no horizontal alignment, so all three cases record
                                // the same "none".
                                string horizontalAlign = "none";
                                Cell cell = Common.GetCell(ref worksheet, cellReference);

                                // Cells that are absent or unstyled skip the stylesheet lookup
                                // entirely and keep the default.
                                if (cell != null && cell.StyleIndex != null)
                                {
                                    // StyleIndex is a zero-based position in the stylesheet's
                                    // cellXfs list; StyleIndex 3, for example, selects the fourth
                                    // CellFormat. ElementAt throws when the index is past the end,
                                    // which ends the point in its catch.
                                    int cellFormatNum = int.Parse(cell.StyleIndex.ToString());
                                    CellFormat cellFormat = doc.WorkbookPart.WorkbookStylesPart.Stylesheet.CellFormats.Elements<CellFormat>().ElementAt(cellFormatNum);

                                    // Horizontal is an enum attribute whose ToString gives its XML
                                    // text, so a centred cell records "center" and a
                                    // centre-across-selection cell records "centerContinuous".
                                    if (cellFormat != null && cellFormat.Alignment != null && cellFormat.Alignment.Horizontal != null)
                                        horizontalAlign = cellFormat.Alignment.Horizontal.ToString();
                                }

                                // Keys are cell references such as "A1", so each cell is compared
                                // individually with the same reference recorded from the other
                                // workbook.
                                values.Add(cellReference, horizontalAlign);
                            }
                        }
                        , CheckPrs.CheckMode.Equal));

                        Point1.setDescription("“学生选课成绩表”工作表中，A1:E1文字应居中对齐");
                        Point1.setSolution(@"步骤1:选中A1:F1单元格，点击合并后居中。");
                        Point1.setTotalScore(0.5);
                        Point1.setWrongInfoTemplet("当前“学生选课成绩表”表标题行A1:E1单元格未居中对齐");
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        foreach (string wrongInfoStr in Point1.getWrongInfo())
                            wrongInfo.Add(wrongInfoStr);

                    }
                    catch (Exception e) // 评分点1.2发生异常
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    // Point 1.3 grades the class column D3:D34. A cell contributes its computed
                    // value only when its formula mentions VLOOKUP, so a typed-in constant is
                    // absent from values even when its text matches what the formula would give.
                    try
                    {
                        // "D3至D34” 应使用“VLOOKUP函数结算结果正确
                        ScorePoint Point1 = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            //方法1，调用GetPrs.GetCellValue取得D3:D34的值，再调用GetPrs.GetCellFormula取得这些单元格的公式，通过用户单元格是否为公式以及公式内容确定得分点是否正确。
                            JObject user_values = GetPrs.GetCellValue(ref doc, "学生选课成绩表", "D3:D34", true);
                            // Formulas are read from the same range; the loop relies on both
                            // JObjects using the same cell-reference keys.
                            JObject user_formulas = GetPrs.GetCellFormula(ref doc, "学生选课成绩表", "D3:D34");
                            // Iterates the values, not the formulas, so a reference that
                            // GetCellValue does not return is never recorded, whatever its
                            // formula.
                            foreach (var cellvalue in user_values)
                            {
                                // The JObject indexer yields null for a reference with no formula,
                                // and the first test catches that before ToString is called.
                                // Contains is a case-sensitive ordinal match on the stored formula
                                // text; for example, "VLOOKUP(A3,$G$3:$H$9,2,FALSE)" passes.
                                if (user_formulas[cellvalue.Key] != null && user_formulas[cellvalue.Key].ToString().Contains("VLOOKUP"))
                                {
                                    // The computed value, not the formula, is stored, so
                                    // correctness rests on the results agreeing between the two
                                    // workbooks.
                                    values.Add(cellvalue.Key, cellvalue.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));

                        Point1.setDescription("“学生选课成绩表”工作表中，班级列应使用VLOOKUP函数且结果正确");
                        Point1.setSolution(@"");
                        // Each of the four formula points, 1.3 to 1.6, is weighted 1.5.
                        Point1.setTotalScore(1.5);
                        Point1.setWrongInfoTemplet("当前“学生选课成绩表”工作表中，“班级”列未利用VLOOKUP函数或计算结果错误");
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        foreach (string wrongInfoStr in Point1.getWrongInfo())
                            wrongInfo.Add(wrongInfoStr);
                    }
                    catch (Exception e) // 评分点1.5发生异常
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    // Point 1.4 repeats the 1.3 pattern on the grade column E3:E34, requiring the
                    // formula text to contain IF.
                    try
                    {
                        // "E3至E34” 应使用“if函数结算结果正确
                        ScorePoint Point1 = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            //方法1，调用GetPrs.GetCellValue取得E3:E34的值，再调用GetPrs.GetCellFormula取得这些单元格的公式，通过用户单元格是否为公式以及公式内容确定得分点是否正确。
                            JObject user_values = GetPrs.GetCellValue(ref doc, "学生选课成绩表", "E3:E34", true);
                            JObject user_formulas = GetPrs.GetCellFormula(ref doc, "学生选课成绩表", "E3:E34");
                            foreach (var cellvalue in user_values)
                            {
                                // "IF" is a plain substring test, so any formula whose text
                                // contains those two letters together, including COUNTIF, SUMIF or
                                // IFERROR, satisfies it.
                                if (user_formulas[cellvalue.Key] != null && user_formulas[cellvalue.Key].ToString().Contains("IF"))
                                {
                                    values.Add(cellvalue.Key, cellvalue.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));

                        // The description and template only shape what ScorePoint reports; the
                        // mark itself comes from the Equal comparison of the recorded values.
                        Point1.setDescription("“学生选课成绩表”工作表中，成绩等级列应使用IF函数且结果正确");
                        Point1.setSolution(@"");
                        Point1.setTotalScore(1.5);
                        Point1.setWrongInfoTemplet("当前“学生选课成绩表”工作表中，“成绩等级”列未利用IF函数或计算结果错误");
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        foreach (string wrongInfoStr in Point1.getWrongInfo())
                            wrongInfo.Add(wrongInfoStr);
                    }
                    catch (Exception e) // 评分点1.5发生异常
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    // Point 1.5 applies the same pattern to the four averages in H11:H14.
                    try
                    {
                        // "H11至H14” 应使用“averageif函数结算结果正确
                        ScorePoint Point1 = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            //方法1，调用GetPrs.GetCellValue取得H11:H14的值，再调用GetPrs.GetCellFormula取得这些单元格的公式，通过用户单元格是否为公式以及公式内容确定得分点是否正确。
                            JObject user_values = GetPrs.GetCellValue(ref doc, "学生选课成绩表", "H11:H14", true);
                            JObject user_formulas = GetPrs.GetCellFormula(ref doc, "学生选课成绩表", "H11:H14");
                            foreach (var cellvalue in user_values)
                            {
                                // The substring test also accepts AVERAGEIFS, because that name
                                // begins with AVERAGEIF; only point 1.6 rules out its plural form
                                // explicitly.
                                if (user_formulas[cellvalue.Key] != null && user_formulas[cellvalue.Key].ToString().Contains("AVERAGEIF"))
                                {
                                    values.Add(cellvalue.Key, cellvalue.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));

                        Point1.setDescription("“学生选课成绩表”工作表中，H11:H14应使用AVERAGEIF函数且结果正确");
                        Point1.setSolution(@"");
                        Point1.setTotalScore(1.5);
                        Point1.setWrongInfoTemplet("当前“学生选课成绩表”工作表中，H11:H14未利用AVERAGEIF函数或计算结果错误");
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        foreach (string wrongInfoStr in Point1.getWrongInfo())
                            wrongInfo.Add(wrongInfoStr);
                    }
                    catch (Exception e) // 评分点1.5发生异常
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    // Point 1.6 applies the pattern to the counts in H18:H23.
                    try
                    {
                        // "H18至H23” 应使用“countif函数结算结果正确
                        ScorePoint Point1 = new ScorePoint("1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            //方法1，调用GetPrs.GetCellValue取得H18:H23的值，再调用GetPrs.GetCellFormula取得这些单元格的公式，通过用户单元格是否为公式以及公式内容确定得分点是否正确。
                            JObject user_values = GetPrs.GetCellValue(ref doc, "学生选课成绩表", "H18:H23", true);
                            JObject user_formulas = GetPrs.GetCellFormula(ref doc, "学生选课成绩表", "H18:H23");
                            foreach (var cellvalue in user_values)
                            {
                                // COUNTIFS contains COUNTIF, so the second test is what tells them
                                // apart: "COUNTIF(E3:E34,E18)" is kept, while
                                // "COUNTIFS(E3:E34,E18,C3:C34,C18)" is dropped.
                                if (user_formulas[cellvalue.Key] != null && user_formulas[cellvalue.Key].ToString().Contains("COUNTIF") && !user_formulas[cellvalue.Key].ToString().Contains("COUNTIFS"))
                                {
                                    values.Add(cellvalue.Key, cellvalue.Value);
                                }
                            }
                        }
                        , CheckPrs.CheckMode.Equal));

                        Point1.setDescription("“学生选课成绩表”工作表中，H18:H23应使用COUNTIF函数且结果正确");
                        Point1.setSolution(@"");
                        Point1.setTotalScore(1.5);
                        Point1.setWrongInfoTemplet("当前“学生选课成绩表”工作表中，H18:H23未利用COUNTIF函数或计算结果错误");
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        foreach (string wrongInfoStr in Point1.getWrongInfo())
                            wrongInfo.Add(wrongInfoStr);
                    }
                    catch (Exception e) // 评分点1.5发生异常
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    // Point 1.7 looks for a conditional format on E3:E34 that highlights cells
                    // equal to or containing "A", and records a match flag plus the colours of the
                    // format applied. It first searches the worksheet's classic
                    // conditionalFormatting elements. Only if that search records nothing does it
                    // search the x14 formats kept in the worksheet's extension list, where Excel
                    // 2010 and later place some rules with their formatting inline.
                    try
                    {
                        // "E3至E34”内值为“A”的单元格设置条件格式，“绿填充色深绿色文本”。
                        ScorePoint Point1 = new ScorePoint("1.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Every classic lookup is nested under this non-null check, so a
                            // missing sheet leaves values empty; the extension search repeats the
                            // same null test.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "学生选课成绩表");
                            if (worksheet != null)
                            {
                                //获取符合条件的条件格式
                                ConditionalFormatting conditionalFormat = worksheet.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString().Contains("E3:E34")).FirstOrDefault();
                                // Only the first conditionalFormatting block whose sqref text
                                // contains "E3:E34" is examined, for example one over "E3:E34" or
                                // over "E3:E34 G3:G5"; rules in any later block for that range are
                                // not considered.
                                if (conditionalFormat != null)
                                {
                                    //获取条件格式中的规则集合
                                    IEnumerable<ConditionalFormattingRule> rules = conditionalFormat.Elements<ConditionalFormattingRule>();

                                    // 假如没有条件格式集或者规则，退出
                                    if (rules.Any())
                                    {
                                        int priority = int.Parse(rules.First().Priority.ToString()); // 默认获取第一个规则的优先级
                                        // Becomes the first rule, in document order, that passes
                                        // either test below; the rule loop stops as soon as it is
                                        // set.
                                        ConditionalFormattingRule dxf_rule = null;

                                        // 获得符合要求的规则
                                        foreach (ConditionalFormattingRule rule in rules)
                                        {
                                            //条件格式的公式，值为“A”
                                            if (rule.Type != null && rule.Type.ToString() == "containsText" && rule.Text != null && rule.Text.ToString() == "A" &&
                                                rule.Operator != null && rule.Operator.ToString() == "containsText" &&
                                                rule.Elements<Formula>().Any())
                                            {
                                                // For containsText rules, the rule's text attribute
                                                // must equal "A" and one of its formulas must
                                                // contain "A". Excel writes such a rule with a
                                                // formula like NOT(ISERROR(SEARCH("A",E3))), which
                                                // passes.
                                                for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                                                {
                                                    if (rule.Elements<Formula>().ElementAt(i).Text.Contains("A"))
                                                    {
                                                        // "for" marks that a matching rule exists; the break
                                                        // only leaves the formula loop, and the check that
                                                        // follows leaves the rule loop.
                                                        values.Add("for", true);
                                                        dxf_rule = rule;
                                                        break;
                                                    }
                                                }
                                            }
                                            // Stops at the first match, so only one rule's
                                            // formatting is read and "for" is added at most once.
                                            if (dxf_rule != null)
                                                break;
                                            //第二个判断，检查cellIs且operator为equal的规则
                                            if (rule.Type != null && rule.Type.ToString() == "cellIs" &&
                                                rule.Operator != null && rule.Operator.ToString() == "equal" &&
                                                rule.Elements<Formula>().Any())
                                            {
                                                //获取具体过程中的formula，可能不止一个，寻找formula中具有A的值，获取其单元格值并判断
                                                for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                                                {
                                                    // A cellIs equal rule stores its operand as formula
                                                    // text: either a quoted literal such as "A" or a
                                                    // cell reference.
                                                    string target = rule.Elements<Formula>().ElementAt(i).Text;
                                                    // Any dollar sign makes the operand count as a cell
                                                    // reference: "$D$3" becomes "D3", that cell is read
                                                    // from the grade sheet, and it must hold exactly
                                                    // "A". A reference written without dollar signs
                                                    // falls to the literal branch instead.
                                                    if (target.Contains("$"))//如果是D$3这样的，单元格为D3，值为rule.Elements<Formula>().ElementAt(i)的值
                                                    {
                                                        try
                                                        {
                                                            JObject v_cell_target = GetPrs.GetCellValue(ref doc, "学生选课成绩表", target.Replace("$", ""), true);
                                                            // The result is indexed by the same stripped
                                                            // reference that was passed as the range; a null
                                                            // entry means the referenced cell gave no value, and
                                                            // the next formula is tried.
                                                            if (v_cell_target[target.Replace("$", "")] != null && (v_cell_target[target.Replace("$", "")]).ToString() == "A")
                                                            {
                                                                values.Add("for", true);
                                                                dxf_rule = rule;
                                                                break;
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            // A reference that GetCellValue cannot read is
                                                            // skipped, and the next formula of the same rule is
                                                            // tried.
                                                            continue;
                                                        }
                                                    }
                                                    else
                                                    {//直接比较
                                                        // A literal operand matches when its text contains
                                                        // the letter A anywhere, so the quoted literal "A"
                                                        // matches; the test is on the formula text, not on
                                                        // any cell.
                                                        if (target.Contains("A"))
                                                        {
                                                            values.Add("for", true);
                                                            dxf_rule = rule;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            // Same early exit as after the containsText branch,
                                            // here for the cellIs branch.
                                            if (dxf_rule != null)
                                                break;
                                        }

                                        //当DXF属性不为空时，获得背景颜色和字体颜色
                                        if (dxf_rule != null && dxf_rule.FormatId != null)
                                        {
                                            // FormatId is the rule's dxfId, a zero-based position
                                            // in the stylesheet's dxfs list, so dxfId 0 selects
                                            // the first DifferentialFormat. A matching rule
                                            // without it records only "for".
                                            int dxf_id = int.Parse(dxf_rule.FormatId.ToString());
                                            Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;

                                            // Without a dxfs list there is no formatting to read,
                                            // and values holds only "for".
                                            if (stylesheet.DifferentialFormats != null)
                                            {
                                                // ElementAt throws when dxfId is past the end of the
                                                // list, which ends the point in its catch.
                                                DifferentialFormat dxf = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(dxf_id);

                                                //背景颜色
                                                if (dxf.Descendants<BackgroundColor>().Any() && dxf.Descendants<BackgroundColor>().First().Rgb != null)
                                                    values.Add("backgroundColor", dxf.Descendants<BackgroundColor>().First().Rgb.ToString());

                                                //pattern填充
                                                if (dxf.Descendants<PatternFill>().Any())
                                                {
                                                    // Only the first PatternFill is read. In a dxf solid
                                                    // fill, Excel stores the fill colour in bgColor,
                                                    // which is why theme and tint are taken from
                                                    // BackgroundColor.
                                                    PatternFill pattern = dxf.Descendants<PatternFill>().First();

                                                    //pattern填充色主题
                                                    if (pattern.BackgroundColor != null && pattern.BackgroundColor.Theme != null)
                                                        values.Add("patternFill_Theme", pattern.BackgroundColor.Theme.ToString());

                                                    //pattern填充色深浅
                                                    if (pattern.BackgroundColor != null && pattern.BackgroundColor.Tint != null)
                                                    {
                                                        // Tint is rounded to two places before it is
                                                        // recorded, so -0.249977111117893 becomes -0.25 and
                                                        // differences beyond the second decimal do not
                                                        // affect the Equal comparison.
                                                        DocumentFormat.OpenXml.DoubleValue dbValue = pattern.BackgroundColor.Tint;
                                                        values.Add("patternFill_Tint", Math.Round(Double.Parse(dbValue), 2));
                                                    }

                                                    //pattern模式
                                                    if (pattern.PatternType != null)
                                                        values.Add("patternType", pattern.PatternType.Value.ToString());
                                                }

                                                //颜色
                                                if (dxf.Descendants<Color>().Any())
                                                {
                                                    // The first Color descendant is taken in document
                                                    // order. dxf children come font before fill, so when
                                                    // the font has a colour this is the font colour,
                                                    // hence the fontColor key. BackgroundColor and
                                                    // ForegroundColor are distinct types and are not
                                                    // picked up here.
                                                    DocumentFormat.OpenXml.Spreadsheet.Color color = dxf.Descendants<DocumentFormat.OpenXml.Spreadsheet.Color>().First();

                                                    //字体颜色
                                                    if (color.Rgb != null)
                                                        values.Add("fontColor", color.Rgb.ToString());

                                                    //字体主题
                                                    if (color.Theme != null)
                                                        values.Add("colorTheme", color.Theme.ToString());
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            //2013 excel中判断
                            if (values.HasValues == false && worksheet != null && worksheet.Elements<WorksheetExtensionList>().Any())
                            {
                                //获得 ConditionalFormatting 集合
                                WorksheetExtensionList extensionList = worksheet.Elements<WorksheetExtensionList>().First();

                                // The extension search runs only when the classic search recorded
                                // nothing, so "for" and the colour keys come from one place and
                                // are never added twice. Only the first x14 conditionalFormattings
                                // collection under the first extension list is searched.
                                if (extensionList != null && extensionList.Descendants<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().Any())
                                {
                                    //获取符合条件的条件格式
                                    DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting conditionalFormats = extensionList.Descendants<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().FirstOrDefault().Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting>().Where(c => c.InnerText.ToString().Contains("E3:E34")).FirstOrDefault();
                                    // Here the range is matched against the block's InnerText,
                                    // which includes its xm:sqref child, so "E3:E34" is found in
                                    // the reference text.
                                    if (conditionalFormats != null)
                                    {
                                        //获取条件格式中的规则集合
                                        IEnumerable<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule> rules = conditionalFormats.Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule>();

                                        // 假如没有条件格式集或者规则，退出
                                        if (rules.Any())
                                        {
                                            int priority = int.Parse(rules.First().Priority.ToString()); // 默认获取第一个规则的优先级
                                            // Holds the first extension rule that matches. In x14
                                            // rules the formatting sits in the rule's own dxf
                                            // child rather than in the stylesheet, which is why
                                            // colours are read directly from this rule further
                                            // down.
                                            DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule dxf_rule = null;

                                            // 获得符合要求的规则
                                            foreach (DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule rule in rules)
                                            {
                                                //条件格式的公式，值为“A”
                                                if (rule.Type != null && rule.Type.ToString() == "containsText" &&
                                                    rule.Operator != null && rule.Operator.ToString() == "containsText" &&
                                                    rule.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Any())
                                                {
                                                    // Unlike the classic branch, the rule's text
                                                    // attribute is not checked. Each xm:f formula is
                                                    // tested instead: a dollar-sign reference is read
                                                    // from the sheet and must hold "A", and any other
                                                    // text must contain the letter A.
                                                    for (int i = 0; i < rule.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Count(); i++)
                                                    {
                                                        string target = rule.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().ElementAt(i).Text;
                                                        if (target.Contains("$"))
                                                        {
                                                            try
                                                            {
                                                                JObject v_cell_target = GetPrs.GetCellValue(ref doc, "学生选课成绩表", target.Replace("$", ""), true);
                                                                if (v_cell_target[target.Replace("$", "")] != null && (v_cell_target[target.Replace("$", "")]).ToString() == "A")
                                                                {
                                                                    values.Add("for", true);
                                                                    dxf_rule = rule;
                                                                    break;
                                                                }
                                                            }
                                                            catch
                                                            {
                                                                continue;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (target.Contains("A"))
                                                            {
                                                                // This branch records the key as "for" followed by
                                                                // the formula position, "for0" for the first
                                                                // formula, whereas every other branch records "for".
                                                                values.Add("for" + i.ToString(), true);
                                                                dxf_rule = rule;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                if (dxf_rule != null)
                                                    break;
                                                //第二个判断，检查cellIs且operator为equal的规则
                                                if (rule.Type != null && rule.Type.ToString() == "cellIs" &&
                                                    rule.Operator != null && rule.Operator.ToString() == "equal" && rule.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Any())
                                                {
                                                    // Same operand handling as the classic cellIs
                                                    // branch, except that reading a referenced cell is
                                                    // not wrapped in its own try, so a failure here ends
                                                    // the whole point through the outer catch.
                                                    for (int i = 0; i < rule.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Count(); i++)
                                                    {
                                                        string target = rule.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().ElementAt(i).Text;
                                                        if (target.Contains("$"))
                                                        {
                                                            JObject v_cell_target = GetPrs.GetCellValue(ref doc, "学生选课成绩表", target.Replace("$", ""), true);
                                                            if (v_cell_target[target.Replace("$", "")] != null && (v_cell_target[target.Replace("$", "")]).ToString() == "A")
                                                            {
                                                                values.Add("for", true);
                                                                dxf_rule = rule;
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                // A referenced cell that does not hold "A" only
                                                                // moves on to the rule's next formula.
                                                                continue;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (target.Contains("A"))
                                                            {
                                                                values.Add("for", true);
                                                                dxf_rule = rule;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                if (dxf_rule != null)
                                                    break;
                                            }

                                            //当DXF属性不为空时，获得背景颜色和字体颜色
                                            if (dxf_rule != null && dxf_rule.Descendants<DocumentFormat.OpenXml.Spreadsheet.BackgroundColor>().Any() && dxf_rule.Descendants<DocumentFormat.OpenXml.Spreadsheet.BackgroundColor>().First().Rgb != null)
                                                values.Add("backgroundColor", dxf_rule.Descendants<DocumentFormat.OpenXml.Spreadsheet.BackgroundColor>().First().Rgb.ToString());

                                            //pattern填充
                                            if (dxf_rule != null && dxf_rule.Descendants<PatternFill>().Any())
                                            {
                                                // Only the pattern type is read in this branch; fill
                                                // theme and tint are not recorded for x14 formats.
                                                PatternFill pattern = dxf_rule.Descendants<PatternFill>().First();

                                                //pattern模式
                                                if (pattern.PatternType != null)
                                                    values.Add("patternType", pattern.PatternType.Value.ToString());
                                            }

                                            //颜色
                                            if (dxf_rule != null && dxf_rule.Descendants<DocumentFormat.OpenXml.Spreadsheet.Color>().Any())
                                            {
                                                // Font colour and theme come from the rule's first
                                                // Color descendant, by the same document-order
                                                // reasoning as in the stylesheet branch.
                                                DocumentFormat.OpenXml.Spreadsheet.Color color = dxf_rule.Descendants<DocumentFormat.OpenXml.Spreadsheet.Color>().First();

                                                //字体颜色
                                                if (color.Rgb != null)
                                                    values.Add("fontColor", color.Rgb.ToString());

                                                //字体主题
                                                if (color.Theme != null)
                                                    values.Add("colorTheme", color.Theme.ToString());
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        , CheckPrs.CheckMode.Equal));

                        // The mark comes from the CheckCustomProperties comparison of the keys
                        // recorded above, not from this text.
                        Point1.setDescription("“学生选课成绩表”工作表中，E3:E34为“A”单元格应设置为“绿填充色深绿色文本”");
                        Point1.setSolution(@"");
                        // Each conditional-format point is worth 1.0.
                        Point1.setTotalScore(1.0);
                        Point1.setWrongInfoTemplet("当前“学生选课成绩表”中，条件格式设置错误");
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        foreach (string wrongInfoStr in Point1.getWrongInfo())
                            wrongInfo.Add(wrongInfoStr);
                    }
                    catch (Exception e) // 评分点1.19发生异常
                    {
                        // Any exception from the lambda arrives here and adds one message.
                        // Examples are a dxfId past the end of the list, a missing Priority
                        // attribute on the first rule, or a failed cell read in the x14 cellIs
                        // branch.
                        wrongInfo.Add("评分点1.19异常!(" + e.Message + ")");
                    }
                    //1.8
                    try
                    {
                        // "E3至E34”内值为“B”的单元格设置条件格式，“浅红填充色深红色文本”。
                        ScorePoint Point1 = new ScorePoint("1.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // Point 1.8 repeats the 1.7 search step for step with "B" in place of
                            // "A", for the light-red fill with dark-red text.
                            Worksheet worksheet = Common.GetWorksheet(ref doc, "学生选课成绩表");
                            if (worksheet != null)
                            {
                                //获取符合条件的条件格式
                                ConditionalFormatting conditionalFormat = worksheet.Elements<ConditionalFormatting>().Where(c => c.SequenceOfReferences.ToString().Contains("E3:E34")).FirstOrDefault();
                                if (conditionalFormat != null)
                                {
                                    //获取条件格式中的规则集合
                                    IEnumerable<ConditionalFormattingRule> rules = conditionalFormat.Elements<ConditionalFormattingRule>();

                                    // 假如没有条件格式集或者规则，退出
                                    if (rules.Any())
                                    {
                                        int priority = int.Parse(rules.First().Priority.ToString()); // 默认获取第一个规则的优先级
                                        ConditionalFormattingRule dxf_rule = null;

                                        // 获得符合要求的规则
                                        foreach (ConditionalFormattingRule rule in rules)
                                        {
                                            //条件格式的公式，值为“B”
                                            if (rule.Type != null && rule.Type.ToString() == "containsText" && rule.Text != null && rule.Text.ToString() == "B" &&
                                                rule.Operator != null && rule.Operator.ToString() == "containsText" &&
                                                rule.Elements<Formula>().Any())
                                            {
                                                for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                                                {
                                                    // Here a formula must contain "B"; a containsText
                                                    // rule written for "A" fails both this and the
                                                    // text-attribute test.
                                                    if (rule.Elements<Formula>().ElementAt(i).Text.Contains("B"))
                                                    {
                                                        values.Add("for", true);
                                                        dxf_rule = rule;
                                                        break;
                                                    }
                                                }
                                            }
                                            if (dxf_rule != null)
                                                break;
                                            //第二个判断，检查cellIs且operator为equal的规则
                                            if (rule.Type != null && rule.Type.ToString() == "cellIs" &&
                                                rule.Operator != null && rule.Operator.ToString() == "equal" &&
                                                rule.Elements<Formula>().Any())
                                            {
                                                //获取具体过程中的formula，可能不止一个，寻找formula中具有B的值，获取其单元格值并判断
                                                for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                                                {
                                                    string target = rule.Elements<Formula>().ElementAt(i).Text;
                                                    if (target.Contains("$"))//如果是D$3这样的，单元格为D3，值为rule.Elements<Formula>().ElementAt(i)的值
                                                    {
                                                        try
                                                        {
                                                            JObject v_cell_target = GetPrs.GetCellValue(ref doc, "学生选课成绩表", target.Replace("$", ""), true);
                                                            // A referenced operand must hold exactly "B".
                                                            if (v_cell_target[target.Replace("$", "")] != null && (v_cell_target[target.Replace("$", "")]).ToString() == "B")
                                                            {
                                                                values.Add("for", true);
                                                                dxf_rule = rule;
                                                                break;
                                                            }
                                                        }
                                                        catch
                                                        {
                                                            continue;
                                                        }
                                                    }
                                                    else
                                                    {//直接比较
                                                        // A literal operand passes when its text contains B
                                                        // anywhere.
                                                        if (target.Contains("B"))
                                                        {
                                                            values.Add("for", true);
                                                            dxf_rule = rule;
                                                            break;
                                                        }
                                                    }
                                                }
                                            }
                                            if (dxf_rule != null)
                                                break;
                                        }

                                        //当DXF属性不为空时，获得背景颜色和字体颜色
                                        if (dxf_rule != null && dxf_rule.FormatId != null)
                                        {
                                            int dxf_id = int.Parse(dxf_rule.FormatId.ToString());
                                            Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;

                                            if (stylesheet.DifferentialFormats != null)
                                            {
                                                // Same dxfId lookup as point 1.7, and the same keys
                                                // are recorded, so the two points differ only in
                                                // which rule they select.
                                                DifferentialFormat dxf = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(dxf_id);

                                                //背景颜色
                                                if (dxf.Descendants<BackgroundColor>().Any() && dxf.Descendants<BackgroundColor>().First().Rgb != null)
                                                    values.Add("backgroundColor", dxf.Descendants<BackgroundColor>().First().Rgb.ToString());

                                                //pattern填充
                                                if (dxf.Descendants<PatternFill>().Any())
                                                {
                                                    PatternFill pattern = dxf.Descendants<PatternFill>().First();

                                                    //pattern填充色主题
                                                    if (pattern.BackgroundColor != null && pattern.BackgroundColor.Theme != null)
                                                        values.Add("patternFill_Theme", pattern.BackgroundColor.Theme.ToString());

                                                    //pattern填充色深浅
                                                    if (pattern.BackgroundColor != null && pattern.BackgroundColor.Tint != null)
                                                    {
                                                        DocumentFormat.OpenXml.DoubleValue dbValue = pattern.BackgroundColor.Tint;
                                                        values.Add("patternFill_Tint", Math.Round(Double.Parse(dbValue), 2));
                                                    }

                                                    //pattern模式
                                                    if (pattern.PatternType != null)
                                                        values.Add("patternType", pattern.PatternType.Value.ToString());
                                                }

                                                //颜色
                                                if (dxf.Descendants<Color>().Any())
                                                {
                                                    DocumentFormat.OpenXml.Spreadsheet.Color color = dxf.Descendants<DocumentFormat.OpenXml.Spreadsheet.Color>().First();

                                                    //字体颜色
                                                    if (color.Rgb != null)
                                                        values.Add("fontColor", color.Rgb.ToString());

                                                    //字体主题
                                                    if (color.Theme != null)
                                                        values.Add("colorTheme", color.Theme.ToString());
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            //2013 excel中判断
                            if (values.HasValues == false && worksheet != null && worksheet.Elements<WorksheetExtensionList>().Any())
                            {
                                //获得 ConditionalFormatting 集合
                                WorksheetExtensionList extensionList = worksheet.Elements<WorksheetExtensionList>().First();

                                // As in 1.7, the x14 extension search runs only when the classic
                                // search recorded nothing.
                                if (extensionList != null && extensionList.Descendants<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().Any())
                                {
                                    //获取符合条件的条件格式
                                    DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting conditionalFormats = extensionList.Descendants<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattings>().FirstOrDefault().Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormatting>().Where(c => c.InnerText.ToString().Contains("E3:E34")).FirstOrDefault();
                                    if (conditionalFormats != null)
                                    {
                                        //获取条件格式中的规则集合
                                        IEnumerable<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule> rules = conditionalFormats.Elements<DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule>();

                                        // 假如没有条件格式集或者规则，退出
                                        if (rules.Any())
                                        {
                                            int priority = int.Parse(rules.First().Priority.ToString()); // 默认获取第一个规则的优先级
                                            DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule dxf_rule = null;

                                            // 获得符合要求的规则
                                            foreach (DocumentFormat.OpenXml.Office2010.Excel.ConditionalFormattingRule rule in rules)
                                            {
                                                //条件格式的公式，值为“B”
                                                if (rule.Type != null && rule.Type.ToString() == "containsText" &&
                                                    rule.Operator != null && rule.Operator.ToString() == "containsText" &&
                                                    rule.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Any())
                                                {
                                                    for (int i = 0; i < rule.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Count(); i++)
                                                    {
                                                        string target = rule.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().ElementAt(i).Text;
                                                        if (target.Contains("$"))
                                                        {
                                                            try
                                                            {
                                                                JObject v_cell_target = GetPrs.GetCellValue(ref doc, "学生选课成绩表", target.Replace("$", ""), true);
                                                                if (v_cell_target[target.Replace("$", "")] != null && (v_cell_target[target.Replace("$", "")]).ToString() == "B")
                                                                {
                                                                    values.Add("for", true);
                                                                    dxf_rule = rule;
                                                                    break;
                                                                }
                                                            }
                                                            catch
                                                            {
                                                                continue;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (target.Contains("B"))
                                                            {
                                                                values.Add("for", true);
                                                                dxf_rule = rule;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                if (dxf_rule != null)
                                                    break;
                                                //第二个判断，检查cellIs且operator为equal的规则
                                                if (rule.Type != null && rule.Type.ToString() == "cellIs" &&
                                                    rule.Operator != null && rule.Operator.ToString() == "equal" && rule.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Any())
                                                {
                                                    for (int i = 0; i < rule.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().Count(); i++)
                                                    {
                                                        string target = rule.Elements<DocumentFormat.OpenXml.Office.Excel.Formula>().ElementAt(i).Text;
                                                        if (target.Contains("$"))
                                                        {
                                                            // As in point 1.7, a failure while reading the
                                                            // referenced cell here is not caught locally and
                                                            // ends the point.
                                                            JObject v_cell_target = GetPrs.GetCellValue(ref doc, "学生选课成绩表", target.Replace("$", ""), true);
                                                            if (v_cell_target[target.Replace("$", "")] != null && (v_cell_target[target.Replace("$", "")]).ToString() == "B")
                                                            {
                                                                values.Add("for", true);
                                                                dxf_rule = rule;
                                                                break;
                                                            }
                                                            else
                                                            {
                                                                continue;
                                                            }
                                                        }
                                                        else
                                                        {
                                                            if (target.Contains("B"))
                                                            {
                                                                values.Add("for", true);
                                                                dxf_rule = rule;
                                                                break;
                                                            }
                                                        }
                                                    }
                                                }
                                                if (dxf_rule != null)
                                                    break;
                                            }

                                            //当DXF属性不为空时，获得背景颜色和字体颜色
                                            if (dxf_rule != null && dxf_rule.Descendants<DocumentFormat.OpenXml.Spreadsheet.BackgroundColor>().Any() && dxf_rule.Descendants<DocumentFormat.OpenXml.Spreadsheet.BackgroundColor>().First().Rgb != null)
                                                values.Add("backgroundColor", dxf_rule.Descendants<DocumentFormat.OpenXml.Spreadsheet.BackgroundColor>().First().Rgb.ToString());

                                            //pattern填充
                                            if (dxf_rule != null && dxf_rule.Descendants<PatternFill>().Any())
                                            {
                                                PatternFill pattern = dxf_rule.Descendants<PatternFill>().First();

                                                //pattern模式
                                                if (pattern.PatternType != null)
                                                    values.Add("patternType", pattern.PatternType.Value.ToString());
                                            }

                                            //颜色
                                            if (dxf_rule != null && dxf_rule.Descendants<DocumentFormat.OpenXml.Spreadsheet.Color>().Any())
                                            {
                                                DocumentFormat.OpenXml.Spreadsheet.Color color = dxf_rule.Descendants<DocumentFormat.OpenXml.Spreadsheet.Color>().First();

                                                //字体颜色
                                                if (color.Rgb != null)
                                                    values.Add("fontColor", color.Rgb.ToString());

                                                //字体主题
                                                if (color.Theme != null)
                                                    values.Add("colorTheme", color.Theme.ToString());
                                            }
                                        }
                                    }
                                }
                            }

                        }
                        , CheckPrs.CheckMode.Equal));

                        // Scored by the same Equal comparison as point 1.7, applied to the rule
                        // for B.
                        Point1.setDescription("“学生选课成绩表”工作表中，E3:E34为“B”的单元格应设置为“浅红填充色深红色文本”");
                        Point1.setSolution(@"");
                        Point1.setTotalScore(1.0);
                        Point1.setWrongInfoTemplet("当前“学生选课成绩表”中，条件格式设置错误");
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        foreach (string wrongInfoStr in Point1.getWrongInfo())
                            wrongInfo.Add(wrongInfoStr);
                    }
                    catch (Exception e) // 评分点1.19发生异常
                    {
                        wrongInfo.Add("评分点1.19异常!(" + e.Message + ")");
                    }
                    // Point 2.1 records the chart type of chart 1 on the grade sheet as returned
                    // by GetPrs.GetChartType. The whole returned object is stored under one key,
                    // so it is compared as a unit.
                    try
                    {
                        // 1、检查是否存在条形图
                        ScorePoint Point1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Index 1 is used by points 2.1 to 2.5 and 2.7, so these points
                                // all look at the chart in the same position.
                                JObject chartTypes = GetPrs.GetChartType(ref doc, "学生选课成绩表", 1);
                                values.Add("chartType", chartTypes);
                            }, CheckPrs.CheckMode.Equal));

                        Point1.setDescription("“学生选课成绩表”工作表中，应建立“簇状条形图”");

                        Point1.setSolution(@"见解析。");

                        Point1.setTotalScore(1.0);
                        Point1.setWrongInfoTemplet("当前“学生选课成绩表”工作表中未插入“簇状条形图”");
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        foreach (string wrongInfoStr in Point1.getWrongInfo())
                            wrongInfo.Add(wrongInfoStr);
                    }
                    catch (Exception e) // 评分点2.1发生异常
                    {
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }
                    // Point 2.2 checks the chart type again together with the cell ranges the
                    // series draw from. Because chartType is part of this comparison as well, a
                    // chart of the wrong type loses both 2.1 and 2.2.
                    try
                    {
                        // 1、检查是否存在条形图及图表数据来源
                        ScorePoint Point1 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                Worksheet user_sheet = Common.GetWorksheet(ref doc, "学生选课成绩表");
                                Workbook user_workbook = doc.WorkbookPart.Workbook;

                                // chartType is recorded before the sheet check, so values is never
                                // empty even when the sheet is missing.
                                JObject chartTypes = GetPrs.GetChartType(ref doc, "学生选课成绩表", 1);
                                values.Add("chartType", chartTypes);

                                // The sheet is looked up by name in the workbook's sheet list; if
                                // it is absent, values holds only chartType.
                                if (user_workbook.Sheets.Elements<Sheet>().Where(c => c.Name == "学生选课成绩表").FirstOrDefault() == null) // 不存在此工作表，退出
                                    return;

                                // A sheet without a drawings part has no charts, so the source
                                // keys are never added.
                                if (user_sheet != null && user_sheet.WorksheetPart.DrawingsPart != null)
                                {
                                    ChartPart user_cp = Common.GetChartPart(user_sheet, 1);

                                    if (user_cp != null)
                                    {
                                        // First throws when the chart space has no chart element,
                                        // which ends the point in its catch.
                                        var chart = user_cp.ChartSpace.Elements<Chart>().First();

                                        //获取绘图区
                                        if (chart.Elements<PlotArea>().Any())
                                        {
                                            PlotArea plotArea = chart.Elements<PlotArea>().First();

                                            // Collects every series value formula and then every
                                            // category formula into one string, in that order,
                                            // with nothing placed between the pieces.
                                            string fomularArray = "";
                                            //获得数据公式
                                            if (plotArea.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Values>().Any())
                                            {
                                                foreach (DocumentFormat.OpenXml.Drawing.Charts.Values val in plotArea.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Values>())
                                                    if (val.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Formula>().Any())
                                                        foreach (DocumentFormat.OpenXml.Drawing.Charts.Formula formula in val.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Formula>())
                                                            fomularArray += formula.InnerText;
                                            }

                                            //获得 x 轴标志
                                            if (plotArea.Descendants<CategoryAxisData>().Any())
                                            {
                                                // Category axis formulas are appended after all
                                                // value formulas.
                                                foreach (CategoryAxisData val in plotArea.Descendants<CategoryAxisData>())
                                                    if (val.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Formula>().Any())
                                                        foreach (DocumentFormat.OpenXml.Drawing.Charts.Formula formula in val.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Formula>())
                                                            fomularArray += formula.InnerText;
                                            }

                                            // Splitting on commas separates only at commas already
                                            // inside the collected text. For a value range
                                            // "'学生选课成绩表'!$H$11:$H$14" followed by a category range
                                            // "'学生选课成绩表'!$G$11:$G$14" there is no comma, so a
                                            // single piece results.
                                            string[] cells = fomularArray.Split(',');
                                            // Keeps only ASCII letters and digits, so quotes,
                                            // dollar signs, colons, exclamation marks and the
                                            // non-ASCII sheet name are dropped; the single piece
                                            // above becomes "H11H14G11G14".
                                            string p1 = @"[A-Za-z0-9]";
                                            foreach (string cell in cells)
                                            {
                                                string cleancell = "";
                                                foreach (Match m in Regex.Matches(cell, p1))
                                                {
                                                    cleancell += m.ToString();
                                                }
                                                // Flags that H14 appears somewhere in the cleaned
                                                // piece, wherever it sits in the text.
                                                if (cleancell.Contains("H14"))
                                                {
                                                    values.Add("H14", true);
                                                }



                                                // source ends true only if every piece passes
                                                // Common.isInRangess against G10:H14. The first
                                                // piece that fails sets it to false and stops the
                                                // loop, so a later piece cannot set it back.
                                                if (Common.isInRangess("G10:H14", cleancell))
                                                {
                                                    values["source"] = true;
                                                }
                                                else
                                                {
                                                    values["source"] = false;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }

                                if (values == null)
                                    values.Add("Values", "");
                            }, CheckPrs.CheckMode.Equal));

                        Point1.setDescription("“学生选课成绩表”工作表中，簇状条形图数据来源应为G10:H14");

                        Point1.setSolution(@"见解析。");

                        // At 2.0, this is the heaviest chart point.
                        Point1.setTotalScore(2.0);
                        Point1.setWrongInfoTemplet("当前“学生选课成绩表”工作表中未插入“簇状条形图”或数据来源错误");
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        foreach (string wrongInfoStr in Point1.getWrongInfo())
                            wrongInfo.Add(wrongInfoStr);
                    }
                    catch (Exception e) // 评分点2.1发生异常
                    {
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 2.3 leaves the title comparison for chart 1 on the grade sheet to
                        // CheckPrs.CheckChartTitle in Equal mode.
                        ScorePoint Point1 = new ScorePoint("2.3", CheckPrs.CheckChartTitle(ref user_doc, ref answer_doc, "学生选课成绩表", 1, CheckPrs.CheckMode.Equal, false));
                        Point1.setDescription("“学生选课成绩表”工作表中，图表标题应为“平均成绩统计图”");
                        Point1.setSolution(@"步骤4：选中插入的图表对象，单击“图表工具/布局”选项卡-“标签”组中的“图表标题”按钮，在下拉列表中选择“图表上方”。在文本框中输入图表标题“采购成本分析”。");
                        Point1.setTotalScore(1.0);
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        Point1.setWrongInfoTemplet("当前“学生选课成绩表”工作表中图表标题内容设置错误");
                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        foreach (string s in Point1.getWrongInfo())
                            wrongInfo.Add(s);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.6异常(" + e.Message + ")");
                    }


                    try
                    {
                        // Point 2.4 records the id of the chart style part attached to chart 1, if
                        // there is one.
                        ScorePoint Point1 = new ScorePoint("2.4",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // 取得样式序号
                                Worksheet user_worksheet = Common.GetWorksheet(ref doc, "学生选课成绩表");

                                if (user_worksheet != null && user_worksheet.WorksheetPart.DrawingsPart != null)
                                {
                                    // A null chart part means there is no chart, and the lambda
                                    // returns with values empty.
                                    ChartPart cp = Common.GetChartPart(user_worksheet, 1); // 只有一个图表

                                    if (cp == null)  // 假如无图表
                                        return;

                                    // 假如图表含有样式信息
                                    DocumentFormat.OpenXml.Office2013.Drawing.ChartStyle.ChartStyle chartStyle = cp.ChartStyleParts.FirstOrDefault()?.ChartStyle;
                                    // Null-conditional access covers a chart with no style part:
                                    // chartStyle is then null, no key is added, and the comparison
                                    // sees no style for this document.
                                    if (chartStyle != null)
                                    {
                                        // Id?.Value stores a null under "style" when the id
                                        // attribute is absent, rather than skipping the key.
                                        values.Add("style", chartStyle.Id?.Value);
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));

                        Point1.setDescription(@"“学生选课成绩表”工作表中，应以“样式6”修饰图表");
                        Point1.setSolution("见解析9");
                        Point1.setTotalScore(0.8);
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        Point1.setWrongInfoTemplet("当前“学生选课成绩表”工作表中，图表的样式错误");
                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        foreach (string wrongInfoStr in Point1.getWrongInfo())
                            wrongInfo.Add(wrongInfoStr);
                    }

                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.4异常(" + e.Message + ")");
                    }

                    try
                    {
                        // Point 2.5 judges the layout by one feature only: whether the plot area
                        // contains a data table element. It records layout6 true when it does and
                        // leaves values empty otherwise.
                        ScorePoint Point1 = new ScorePoint("2.5",
                             CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                             (ref SpreadsheetDocument doc, ref JObject values) =>
                             {
                                 // 取得样式序号
                                 Worksheet user_worksheet = Common.GetWorksheet(ref doc, "学生选课成绩表");

                                 if (user_worksheet != null && user_worksheet.WorksheetPart.DrawingsPart != null)
                                 {
                                     ChartPart cp = Common.GetChartPart(user_worksheet, 1); // 只有一个图表

                                     if (cp == null)  // 假如无图表
                                         return;

                                     // First throws when the chart space has no chart element,
                                     // which ends the point in its catch.
                                     var chart = cp.ChartSpace.Elements<Chart>().First();

                                     //覆盖自动
                                     if (chart != null)
                                     {
                                         // PlotArea is the typed child accessor and can be null,
                                         // which the following test handles.
                                         PlotArea plotArea = chart.PlotArea;

                                         //布局与预定义的一样，布局6具备显示所有图例项标示
                                         if (plotArea != null && plotArea.Elements<DataTable>().Any())
                                             values.Add("layout6", true);
                                     }
                                 }
                             }, CheckPrs.CheckMode.Equal));

                        Point1.setDescription("“学生选课成绩表”工作表中，应以“布局5”修饰图表");
                        Point1.setSolution("见解析9");
                        Point1.setTotalScore(0.8);
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        Point1.setWrongInfoTemplet("当前“学生选课成绩表”工作表中，图表的布局错误");
                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        foreach (string wrongInfoStr in Point1.getWrongInfo())
                            wrongInfo.Add(wrongInfoStr);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4.4异常(" + e.Message + ")");
                    }


                    try
                    {
                        // Point 2.6 reads the scheme colour of the first bar series' shape
                        // properties. It reaches the chart through the sheet's relationship id
                        // instead of through Common.GetChartPart.
                        ScorePoint Point1 = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // A missing sheet leaves values empty.
                                Sheet user_sheet = doc.WorkbookPart.Workbook.Sheets.Elements<Sheet>().Where(c => c.Name == "学生选课成绩表").FirstOrDefault();

                                if (user_sheet == null) // 不存在此工作表，退出
                                    return;

                                // The sheet's r:id names the workbook relationship that leads to
                                // its part.
                                string rId = user_sheet.Id.ToString();

                                var foundSheet = doc.WorkbookPart.GetPartById(rId);

                                // GetType().ToString() gives the full type name, so a
                                // WorksheetPart passes, while a chartsheet part, whose type name
                                // lacks "WorksheetPart", leaves values empty.
                                if (foundSheet.GetType().ToString().Contains("WorksheetPart"))  // 假如是Worksheet，表示这不是表，是正常的Excel工作表，进入判断
                                {
                                    var user_worksheetPart = (WorksheetPart)foundSheet;
                                    //寻找上方的图像，如果是null，则这张表上不存在图像
                                    if (user_worksheetPart != null && user_worksheetPart.DrawingsPart != null)
                                    {
                                        // Takes the first chart part listed by the drawings part.
                                        ChartPart chartPart = user_worksheetPart.DrawingsPart.ChartParts.FirstOrDefault();
                                        if (chartPart != null)
                                        {
                                            ChartSpace cs = chartPart.ChartSpace;
                                            //取第一个数据系列的SchemeColor属性
                                            if (cs.Descendants<DocumentFormat.OpenXml.Drawing.Charts.BarChartSeries>().Any())
                                            {
                                                // Only the first bar series is inspected, so the
                                                // recolouring is judged on that series alone.
                                                BarChartSeries barChartSeries = cs.Descendants<BarChartSeries>().FirstOrDefault();
                                                if (barChartSeries.ChartShapeProperties != null)
                                                {
                                                    ChartShapeProperties chartShapeProperties = barChartSeries.ChartShapeProperties;
                                                    if (chartShapeProperties.Descendants<DocumentFormat.OpenXml.Drawing.SchemeColor>().Any())
                                                    {
                                                        // The first schemeClr anywhere under the series'
                                                        // spPr is taken, whether it sits in the fill or the
                                                        // outline.
                                                        DocumentFormat.OpenXml.Drawing.SchemeColor schemeColor = chartShapeProperties.Descendants<DocumentFormat.OpenXml.Drawing.SchemeColor>().FirstOrDefault();
                                                        // Val is an enum attribute whose text, such as
                                                        // "accent2", is stored.
                                                        if (schemeColor.Val != null)
                                                            values.Add("schemeColor", schemeColor.Val.ToString());
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.CheckMode.Equal));

                        Point1.setDescription("“学生选课成绩表”工作表中，应以“单色-颜色7”更改数据条颜色");
                        Point1.setSolution("同上。");
                        Point1.setTotalScore(0.8);
                        Point1.setWrongInfoTemplet("当前“学生选课成绩表”工作表中，图表色彩应用错误");
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        foreach (string wrongInfoStr in Point1.getWrongInfo())
                            wrongInfo.Add(wrongInfoStr);
                    }
                    catch (Exception e) // 评分点2.6发生异常
                    {
                        wrongInfo.Add("评分点2.6异常!(" + e.Message + ")");
                    }
                    // Point 2.7 leaves the position test for chart 1 to
                    // CheckPrs.CheckChartPosition in Equal mode; the four numeric arguments are
                    // passed through as given.
                    try
                    {
                        // 1、"“学生选课成绩表”工作表中，图表应插入“J10:N23”单元格区域内
                        ScorePoint Point1 = new ScorePoint("2.7",
                            CheckPrs.CheckChartPosition(ref user_doc, ref answer_doc, "学生选课成绩表", 1, CheckPrs.CheckMode.Equal, 0, 99, 0, 99));

                        Point1.setDescription("“学生选课成绩表”工作表中，图表应插入“J10:N23”单元格区域内");
                        Point1.setSolution("同上。");
                        Point1.setTotalScore(0.6);
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        Point1.setWrongInfoTemplet("当前“学生选课成绩表”工作表中图表的位置错误");
                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        foreach (string wrongInfoStr in Point1.getWrongInfo())
                            wrongInfo.Add(wrongInfoStr);
                    }
                    catch (Exception e) // 评分点2.5发生异常
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }
                    try
                    {
                        // Point 2.8 only checks that a sheet with this name exists. Every earlier
                        // point looks the sheet up by the same name, which is why the description
                        // says the rename must be done first: without it they find no sheet and
                        // record empty or partial values.
                        ScorePoint Point1 = new ScorePoint("2.8", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "学生选课成绩表"));
                        Point1.setDescription("“Sheet1”工作表应重命名为“学生选课成绩表”（需将该点完成后才能检测到前面的操作）");
                        Point1.setSolution(" ");
                        Point1.setTotalScore(0.5);
                        Point1.setWrongInfoTemplet("当前“学生选课成绩表”工作表不存在或工作表名称设置错误");
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        foreach (string wrongInfoStr in Point1.getWrongInfo())
                            wrongInfo.Add(wrongInfoStr);
                    }
                    catch (Exception e) // 评分点1.1发生异常
                    {
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    // Point 3.1 compares the text of A5:B5 on the book-sales sheet. After four
                    // rows are inserted at the top, the rows below move down by four, so the text
                    // found at A5:B5 shows whether the insertion happened.
                    try
                    {
                        // 1、检查A5:B5单元格文本，判断最前面是否插入了四行
                        ScorePoint Point1 = new ScorePoint("3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "图书销售统计表",
                        "A5:B5", CheckPrs.CheckMode.Equal, true));

                        Point1.setDescription("图书销售统计表中，在最前面应插入四行");
                        Point1.setSolution("同上。");
                        Point1.setTotalScore(0.5);
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        Point1.setWrongInfoTemplet("当前“图书销售统计表”工作表中，未在最前面插入四行");
                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        foreach (string wrongInfoStr in Point1.getWrongInfo())
                            wrongInfo.Add(wrongInfoStr);
                    }
                    catch (Exception e) // 评分点2.5发生异常
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }
                    //小问3：筛选
                    try
                    {
                        // Point 3.2 records the criteria typed into A2:G3 of the book-sales sheet,
                        // together with the filter data tied to the _xlnm.Criteria defined name,
                        // which Excel creates for an advanced filter's criteria range.
                        ScorePoint Point1 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                        (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            JObject singlecell = GetPrs.GetCellValue(ref doc, "图书销售统计表", "A2:G3", true);
                            foreach (var cvalue in singlecell)
                            {
                                // Empty cells are skipped, so blank parts of the criteria area add
                                // nothing.
                                if (cvalue.Value.ToString() != "")
                                {
                                    // Each non-empty cell text becomes a key set to true; a cell
                                    // holding ">50" gives values[">50"] = true. Because the
                                    // indexer is used, two cells with the same text produce one
                                    // key instead of an exception.
                                    values[cvalue.Value.ToString()] = true;
                                }
                            }
                            //获得数据筛选的列字。
                            JObject filter = GetPrs.GetFilterData(ref doc, new List<string>() { "_xlnm.Criteria" });
                            // GetFilterData's output is stored whole under one key and compared as
                            // a unit.
                            values.Add("filter", filter);
                        }
                        , CheckPrs.CheckMode.Equal));

                        Point1.setDescription("图书销售统计表中，筛选条件区域应设在A1:G3单元格区域且筛选结果应正确");

                        Point1.setSolution(@"同上。");
                        // Weighted 3.0, the largest single point.
                        Point1.setTotalScore(3.0);
                        Point1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        Point1.setWrongInfoTemplet("当前“产品销售情况表”工作表中，未在A1:G3单元格区域输入筛选条件,或筛选结果错误");

                        data.Add(Point1.getResult());
                        totalScore += Point1.getUserScore();

                        foreach (string wrongInfoStr in Point1.getWrongInfo())
                            wrongInfo.Add(wrongInfoStr);
                    }
                    catch (Exception e) // 评分点3.3发生异常
                    {
                        wrongInfo.Add("评分点3.3异常(" + e.Message + ")");
                    }
                }
                // Closing is guarded by the null test, and the field is reset afterwards so the
                // instance no longer refers to a closed package.
                if (answer_doc != null)
                    answer_doc.Close();
                answer_doc = null;
            }
            // This runs outside the answer-document branch, so user_doc is closed even when the
            // answer document failed to open.
            if (user_doc != null)
                user_doc.Close();
            user_doc = null;

            // data, OpenDocErrors, WrongInfo and Count are added only when they hold something. A
            // run where the user document failed to open therefore returns only OpenDocErrors,
            // Score 0 and Style.
            if (data.Any())
                results.Add("data", data);
            if (openDocErrors.Count() > 0)
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Count() > 0)
                results.Add("WrongInfo", wrongInfo);
            // Count is the number of points that produced a result; with no exceptions it is 18.
            if (data.Count > 0)
                results.Add("Count", data.Count);
            // Score and Style are always present, whatever happened above.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");

            return results;
        }
    }
}
