/*
 * Grades a student's Excel workbook against an answer workbook and a source workbook and returns
 * the outcome as a JSON object. Check opens the user document first, then the answer and source
 * documents, and runs a fixed sequence of score points. Each point builds a ScorePoint from either
 * a CheckPrs comparison or an inline delegate that reads properties through GetPrs and Common. It
 * then appends its result, score and wrong-info messages to fields shared by the whole run.
 * Documents are closed once the points that read them are done: source after 6.2, answer after
 * 8.4, user last.
 */
using System;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml;
using System.Collections.Generic;
using DocumentFormat.OpenXml.Drawing.Charts;
using DocumentFormat.OpenXml.Drawing.Spreadsheet;
using FromMarker = DocumentFormat.OpenXml.Drawing.Spreadsheet.FromMarker;
using ToMarker = DocumentFormat.OpenXml.Drawing.Spreadsheet.ToMarker;

namespace Excel.Questions
{
    /// <summary>
    /// Holds the state for one grading pass. The collections and the total below are filled by
    /// Check and never cleared, so a second Check on the same instance would append to the earlier
    /// results. It would also try to add Score and Style properties that already exist, which
    /// JObject.Add rejects with an exception.
    /// </summary>
    class question_142640
    {
        /// <summary>
        /// Final response object, built only at the end of Check from the collections below plus
        /// the Score and Style properties.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per score point whose getResult call completed; its size becomes the Count
        /// property. A point whose try block throws before result.Add contributes nothing here.
        /// </summary>
        JArray result = new JArray();
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Receives the wrong-info lines each ScorePoint reports, plus one "评分点x.y异常!(...)" line
        /// for each point whose try block threw. A crash and a wrong answer therefore surface in
        /// the same list.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Sum of getUserScore over the points that completed. The setTotalScore values in Check
        /// add up to 30: eight points of 1, seven of 0.5, four of 3, one of 2 and one of 4.5.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// File names passed to Common.OpenDoc as its second argument, together with the caller's
        /// path. The user and answer entries hold the same value, so which path accompanies them is
        /// what tells them apart.
        /// </summary>
        const string user_file = "Excel.xlsx";
        const string source_file = "Excel素材.xlsx";
        const string answer_file = "Excel.xlsx";

        /// <summary>
        /// Open document handles. Each is passed by ref to Common.OpenDoc and then tested for null.
        /// Each is closed and set back to null inside Check once the points that read it have run.
        /// </summary>
        SpreadsheetDocument user_doc;
        SpreadsheetDocument source_doc;
        SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns a fixed status string without touching any file or document.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs every score point and returns the aggregate JSON. Nothing is scored unless the user
        /// document opens. Points 2.1–2.2, 3.1–6.1 and 7.1–8.4 sit under answer_doc null tests,
        /// while 2.3–2.9 and 6.2 sit under the source_doc test. A workbook that fails to open
        /// therefore removes only its own points from data and from Score.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Opening errors are collected rather than thrown. Whether scoring proceeds is decided
            // only by the null test that follows, not by whether any error strings were returned.
            foreach (string error in Common.OpenDoc(user_file_path, user_file, ref user_doc)) { openDocErrors.Add(error); }

            // Gate for the whole grading run. If the user workbook did not open, result stays
            // empty and the returned object carries only OpenDocErrors (when any), Score 0 and
            // Style.
            if (user_doc != null)
            {
                // The answer document is opened before the source document because points 2.1 and
                // 2.2 read only the user and answer workbooks and run before source is opened.
                foreach (string error in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc)) { openDocErrors.Add(error); }

                if (answer_doc != null)
                {
                    /*======评分点2.1======*/
                    try
                    {
                        // Every score point follows the same sequence. It builds a ScorePoint from
                        // a check result, then sets description, solution, maximum score,
                        // wrong-info template and marking mode, and finally reads getResult,
                        // getUserScore and getWrongInfo. Here the numbering format of A2:A19 on
                        // the grades sheet is compared with the answer workbook in Equal mode.
                        var p2_1 = new ScorePoint("2.1", CheckPrs.CheckCellNumberingFormatCode(ref user_doc, ref answer_doc, "第一学期期末成绩", "A2:A19", CheckPrs.CheckMode.Equal, null));
                        p2_1.setDescription("“第一学期期末成绩”工作表中“学号”列的数字格式应设置为文本格式");
                        p2_1.setSolution("选中学号这一列，在“开始”选项卡->“数字”组，点击“常规”下拉按钮选择文本。");
                        p2_1.setTotalScore(1);
                        p2_1.setWrongInfoTemplet("当前“第一学期期末成绩”工作表中“学号”列的数字格式未设置为文本格式");
                        // Templates in other points, such as 2.2 and 2.5, carry {key} and
                        // {userValue} placeholders in braces. Their values come from the
                        // ScorePoint when it builds its wrong-info lines.
                        p2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // The point reaches result, totalScore and wrongInfo in that order. If
                        // getResult throws, the point contributes nothing. If a later call throws,
                        // the entry is in data but its score is missing from Score.
                        result.Add(p2_1.getResult());
                        totalScore += p2_1.getUserScore();
                        foreach (string key in p2_1.getWrongInfo()) { wrongInfo.Add(key); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")"); }

                    /*======评分点2.2======*/
                    try
                    {
                        // Decimal digits are compared over D2:L19 against the answer workbook.
                        var p2_2 = new ScorePoint("2.2", CheckPrs.CheckCellDecimalDigits(ref user_doc, ref answer_doc, "第一学期期末成绩", "D2:L19"));
                        p2_2.setDescription("“第一学期期末成绩”工作表中D2:L19区域的数字格式应为数值且保留两位小数");
                        p2_2.setSolution("然后选中语文到平均分这几列，在“数字”组中，点击“常规”下来按钮选择数字，数字都会呈现两位小数。(注意:由于题目中要求成绩保留两位小数，总分与平均分这两列也是的，所以要一起选中),。");
                        p2_2.setTotalScore(1);
                        p2_2.setWrongInfoTemplet("当前“第一学期期末成绩”工作表中{key}单元格未保留2位小数");
                        p2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p2_2.getResult());
                        totalScore += p2_2.getUserScore();
                        foreach (string key in p2_2.getWrongInfo()) { wrongInfo.Add(key); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")"); }
                }

                // The source workbook is opened here, after the answer-only points 2.1 and 2.2.
                // Its errors join the same list as the user and answer errors.
                foreach (string error in Common.OpenDoc(source_file_path, source_file, ref source_doc)) { openDocErrors.Add(error); }

                // Formatting points 2.3 to 2.9 run only when source_doc opened. The points built
                // on CheckCell calls compare the user workbook with source_doc rather than with
                // the answer.
                if (source_doc != null)
                {
                    /*======评分点2.3======*/
                    try
                    {
                        // The delegate fills values from the document it is handed. It walks the
                        // heights returned for rows 1 to 19 of the grades sheet and records
                        // BiggerRowHeight=true at the first row taller than 13.5. For heights
                        // 13.5, 20, 13.5 the key is added at the second row; if every row is 13.5
                        // or lower, values stays empty.
                        ScorePoint p2_3 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            foreach (KeyValuePair<string, JToken> rowHeight in GetPrs.GetRowHeight(ref doc, "第一学期期末成绩", 1, 19))
                            {
                                if (double.Parse(rowHeight.Value.ToString()) > 13.5)
                                {
                                    values.Add("BiggerRowHeight", true);
                                    // The break does more than save time. JObject.Add throws when
                                    // the property already exists, so without it a second tall row
                                    // would raise an exception instead of leaving the single true
                                    // flag.
                                    break;
                                }
                            }
                        }));

                        p2_3.setDescription("“第一学期期末成绩”工作表的A1:L19区域应适当加大行高");
                        p2_3.setSolution("步骤5:再选中所有行(从第一行往下选中)，在所选行的范围内右击，并选择行高。弹出对话框。\r\n步骤6:将行高设置为20，点击确定。");
                        p2_3.setTotalScore(0.5);
                        p2_3.setWrongInfoTemplet("当前“第一学期期末成绩”工作表的A1:L19区域未适当加大行高");
                        p2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p2_3.getResult());
                        totalScore += p2_3.getUserScore();
                        foreach (string key in p2_3.getWrongInfo()) { wrongInfo.Add(key); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")"); }

                    /*======评分点2.4======*/
                    try
                    {
                        ScorePoint p2_4 = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Same pattern for columns 1 to 12 of the grades sheet. The 8.375
                            // passed to GetColumnWidth equals the threshold below, and the test is
                            // strictly greater, so a column at exactly that width does not count.
                            // Widths 8.375 and 10 give BiggerColumnWidth=true at the second
                            // column.
                            foreach (var column_width in GetPrs.GetColumnWidth(ref doc, "第一学期期末成绩", 1, 12, 8.375))
                            {
                                if (double.Parse(column_width.Value.ToString()) > 8.375)
                                {
                                    values.Add("BiggerColumnWidth", true);//表明该区域的列宽大于了标准答案，则判断为加宽了列宽
                                    // Stops at the first wide column so JObject.Add is not called
                                    // again with the same name, which would throw.
                                    break;
                                }
                            }
                        }));

                        p2_4.setDescription("“第一学期期末成绩”工作表的A1:L19区域应适当加大列宽");
                        p2_4.setSolution("步骤3：接着是加大表格的高和宽。选中所有列(从学号往右选中)，在所选列的范围内右击，在弹出的对话框中选择列宽。弹出对话框。\r\n步骤4：将列宽设置为10，单击确定。");
                        p2_4.setTotalScore(0.5);
                        p2_4.setWrongInfoTemplet("当前“第一学期期末成绩”工作表的A1:L19区域未适当加大列宽");
                        p2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p2_4.getResult());
                        totalScore += p2_4.getUserScore();
                        foreach (string key in p2_4.getWrongInfo()) { wrongInfo.Add(key); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")"); }

                    /*======评分点2.5======*/
                    try
                    {
                        // Font names of A1:L19 are compared with the source workbook in NotEqual
                        // mode with an empty expected value. Per-cell misses surface through the
                        // {key} and {userValue} template below.
                        ScorePoint p2_5 = new ScorePoint("2.5", CheckPrs.CheckCellFontName(ref user_doc, ref source_doc, "第一学期期末成绩", "A1:L19", "", CheckPrs.CheckMode.NotEqual));
                        p2_5.setDescription("“第一学期期末成绩”工作表中所有字体不能是宋体");
                        p2_5.setSolution("设置<b>字体</b>、字号、对齐方式:首先点击表格中的全选按钮，选中全部表格，在“开始”选项卡中，将字体、字号设置如下(这里字体、字号可以自己选择，只要不和原来题目一样就可以了)，再点击居中。");
                        p2_5.setTotalScore(0.5);
                        p2_5.setWrongInfoTemplet("当前“第一学期期末成绩”工作表中单元格{key}的字体未调整，当前为{userValue}");
                        p2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p2_5.getResult());
                        totalScore += p2_5.getUserScore();
                        foreach (string key in p2_5.getWrongInfo()) { wrongInfo.Add(key); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.5异常!(" + ex.Message + ")"); }

                    /*======评分点2.6======*/
                    try
                    {
                        // Font size uses IsChanged mode against the source with "11" as the value,
                        // where 2.5 used NotEqual; apart from the check call, the two blocks are
                        // laid out the same.
                        ScorePoint p2_6 = new ScorePoint("2.6", CheckPrs.CheckCellFontSize(ref user_doc, ref source_doc, "第一学期期末成绩", "A1:L19", "11", CheckPrs.CheckMode.IsChanged));
                        p2_6.setDescription("“第一学期期末成绩“工作表中所有字号不能是11号");
                        p2_6.setSolution("设置字体、<b>字号</b>、对齐方式:首先点击表格中的全选按钮，选中全部表格，在“开始”选项卡中，将字体、字号设置如下(这里字体、字号可以自己选择，只要不和原来题目一样就可以了)，再点击居中。");
                        p2_6.setTotalScore(0.5);
                        p2_6.setWrongInfoTemplet("当前“第一学期期末成绩”工作表中单元格{key}的字号未调整，当前为{userValue}");
                        p2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p2_6.getResult());
                        totalScore += p2_6.getUserScore();
                        foreach (string key in p2_6.getWrongInfo()) { wrongInfo.Add(key); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.6异常!(" + ex.Message + ")"); }

                    /*======评分点2.7======*/
                    try
                    {
                        // Alignment of A1:L19 is compared with the source in NotEqual mode, with
                        // both trailing flags set to true.
                        ScorePoint p2_7 = new ScorePoint("2.7", CheckPrs.CheckCellAlignment(ref user_doc, ref source_doc, "第一学期期末成绩", "A1:L19", CheckPrs.CheckMode.NotEqual, true, true));
                        p2_7.setDescription("“第一学期期末成绩”工作表中的对齐方式不能是默认值");
                        p2_7.setSolution("步骤7:设置字体、字号、对齐方式:首先点击表格中的全选按钮，选中全部表格，在“开始”选项卡中，将字体、字号设置如下(这里字体、字号可以自己选择，只要不和原来题目一样就可以了)，再点击居中。\r\n步骤8:将数字部分设置右对齐 ，右对齐之后，才能做到上下左右每一位都是对齐的。");
                        p2_7.setTotalScore(0.5);
                        p2_7.setWrongInfoTemplet("“第一学期期末成绩”工作表中单元格{key}的对齐方式未调整");
                        p2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p2_7.getResult());
                        totalScore += p2_7.getUserScore();
                        foreach (string key in p2_7.getWrongInfo()) { wrongInfo.Add(key); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.7异常!(" + ex.Message + ")"); }

                    /*======评分点2.8======*/
                    try
                    {
                        // Border styles of A1:L19 are compared with the source, with its flag
                        // false. The variable reuses the name p2_7; C# allows this because the
                        // earlier p2_7 is scoped to the previous try block.
                        ScorePoint p2_7 = new ScorePoint("2.8", CheckPrs.CheckCellBorderStyle(ref user_doc, ref source_doc, "第一学期期末成绩", "A1:L19", CheckPrs.CheckMode.NotEqual, false));
                        p2_7.setDescription("“第一学期期末成绩”工作表的A1:L19区域应增加适当的边框");
                        p2_7.setSolution("选中所有包含内容的单元格，选择边框中的所有框线。");
                        p2_7.setTotalScore(0.5);
                        p2_7.setWrongInfoTemplet("“第一学期期末成绩”工作表单元的A1:L19区域应未增加适当的边框");
                        // This is the only point in Check marked with
                        // AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY; every
                        // other point uses
                        // ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY.
                        p2_7.setMarkingMode(ScorePoint.Mode.AT_LEAST_ONE_TRUE_PROPERTY_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p2_7.getResult());
                        totalScore += p2_7.getUserScore();
                        foreach (string key in p2_7.getWrongInfo()) { wrongInfo.Add(key); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.8异常!(" + ex.Message + ")"); }

                    /*======评分点2.9======*/
                    try
                    {
                        ScorePoint p2_9 = new ScorePoint("2.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Reads the pattern fill type reported for each cell of A1:L19 and
                            // sets cellPatternFill=true at the first value other than "none". The
                            // comparison is an exact, case-sensitive string test, and the break
                            // avoids a duplicate-key exception from JObject.Add.
                            foreach (KeyValuePair<string, JToken> CellPatternFill in GetPrs.GetCellPatternFillType(ref doc, "第一学期期末成绩", "A1:L19"))
                            {
                                if (CellPatternFill.Value.ToString() != "none")
                                {
                                    values.Add("cellPatternFill", true);
                                    break;
                                }
                            }
                        }));

                        p2_9.setDescription("“第一学期期末成绩”工作表的A1:L19区域应增加适当的底纹");
                        p2_9.setSolution("最后选择油漆桶，在里面选择颜色，由于文字是黑色的，这里选择淡色的就可以了。");
                        p2_9.setTotalScore(0.5);
                        p2_9.setWrongInfoTemplet("“第一学期期末成绩”工作表的A1:L19区域未增加适当的底纹");
                        p2_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p2_9.getResult());
                        totalScore += p2_9.getUserScore();
                        foreach (string key in p2_9.getWrongInfo()) { wrongInfo.Add(key); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点2.9异常!(" + ex.Message + ")"); }
                }

                // Second answer_doc block. The source block did not close answer_doc, so this is
                // still the document used by 2.1 and 2.2.
                if (answer_doc != null)
                {
                    /*======评分点3.1======*/
                    try
                    {
                        ScorePoint p3_1 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Here values is replaced rather than filled. Because the delegate
                            // takes values by ref, assigning a new JObject makes
                            // GetCellConditionalFormatting's result the object that
                            // CheckCustomProperties receives back. D2 and F19 are passed as the
                            // corner cells, and the three strings are passed as the list argument.
                            values = GetPrs.GetCellConditionalFormatting(ref doc, "第一学期期末成绩", new List<string> { "D2", "F19" }, new List<string> {
                                "type=expressionformula=D2>=110backgroundcolor",
                                "type=cellIsoperator=greaterThanOrEqualformula=110backgroundcolor",
                                "type=cellIsoperator=greaterThanOrEqualformula=110backgroundcolorTheme" });
                        }));

                        p3_1.setDescription("“第一学期期末成绩”工作表中D2:F19区域中应使用条件格式且不低于110分的单元格应以一种颜色填充");
                        p3_1.setSolution("步骤1:首先选中所有同学语文、数学、英语这三门的成绩，点击“开始”选项卡中“样式”组里面的“条件样式”，然后点其他规则。弹出对话框。\r\n步骤2:按要求设置，先点击格式。弹出对话框。\r\n步骤3:在对话框切换到“填充”选项卡，选择下面的颜色，尽量选择浅一点的颜色，点击确定。");
                        p3_1.setTotalScore(3);
                        p3_1.setWrongInfoTemplet("当前“第一学期期末成绩”工作表中D2:F19区域未设置正确的条件格式并且使不低于110分的单元格应以一种颜色填充");
                        p3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p3_1.getResult());
                        totalScore += p3_1.getUserScore();
                        foreach (string key in p3_1.getWrongInfo()) { wrongInfo.Add(key); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")"); }

                    /*======评分点3.2======*/
                    try
                    {
                        ScorePoint p3_2 = new ScorePoint("3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Reads rule details for G2:J19 through GetPrs, then copies type,
                            // operator and formula0 only when all three are present. A partial
                            // rule therefore adds none of them rather than some.
                            JObject ConditionalFormatting = GetPrs.GetCellConditionalFormattingRuleExtras(ref doc, "第一学期期末成绩", "G2:J19", false, false, true);

                            if (ConditionalFormatting["type"] != null && ConditionalFormatting["operator"] != null && ConditionalFormatting["formula0"] != null)
                            {
                                values.Add("type", ConditionalFormatting["type"].ToString());
                                values.Add("operator", ConditionalFormatting["operator"].ToString());
                                values.Add("formula0", ConditionalFormatting["formula0"].ToString());
                            }

                            // A second, direct pass over the sheet's conditionalFormatting
                            // elements extracts two colors. The first is a, the first Color in the
                            // differential format used by the G2:J19 rule; the second is color,
                            // the fill color used by the D2:F19 rule. Both start empty, so when
                            // neither range is found they compare equal and DifColor is false.
                            Worksheet wt = Common.GetWorksheet(ref doc, "第一学期期末成绩");
                            string color = "";
                            string a = "";
                            if (wt != null)
                            {
                                foreach (ConditionalFormatting cdf in wt.Elements<ConditionalFormatting>())
                                {
                                    // The match is on the exact sqref text. A rule whose range was
                                    // written as several areas, or extends past J19, is not
                                    // examined and leaves a empty.
                                    if (cdf.SequenceOfReferences.InnerText == "G2:J19")//字体颜色区域的判断
                                    {
                                        List<string> list = new List<string>();
                                        // Only the first rule of the matching block is read;
                                        // further rules on the same range do not affect a.
                                        ConditionalFormattingRule ChditionalFormattingRule = cdf.Elements<ConditionalFormattingRule>().FirstOrDefault();
                                        string conClr = "";
                                        int dxfClr = 0;

                                        if (ChditionalFormattingRule.FormatId != null)
                                        {
                                            // FormatId becomes a zero-based dxf index by
                                            // subtracting 2 when above 2. FormatId 3 gives index 1
                                            // and 5 gives index 3, while 0, 1 and 2 all give index
                                            // 0.
                                            if (int.Parse(ChditionalFormattingRule.FormatId.ToString()) > 2)
                                            {
                                                dxfClr = int.Parse(ChditionalFormattingRule.FormatId.ToString()) - 2; //表明应用的是条件格式中的第几个 格式，格式化颜色应该上一个
                                            }

                                            Console.WriteLine(dxfClr);

                                            Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            if (stylesheet.DifferentialFormats != null)
                                            {
                                                // ElementAt throws ArgumentOutOfRangeException when
                                                // the computed index is past the last dxf entry. A
                                                // stylesheet without a dxfs element skips the lookup
                                                // and leaves a empty.
                                                var dxFormat = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(dxfClr);//得到目标Dxf节点
                                                if (dxFormat.Descendants<Color>().Any())
                                                {
                                                    // Only the first Color descendant is used. RGB wins
                                                    // over theme because of the else-if: a color
                                                    // carrying both attributes yields its RGB string.
                                                    Color c = dxFormat.Descendants<Color>().First();
                                                    if (c.Rgb != null)
                                                    {
                                                        conClr += "fontcolor=" + c.Rgb.ToString();
                                                        a = c.Rgb.ToString();
                                                    }
                                                    else if (c.Theme != null)
                                                    {
                                                        conClr += "colortheme=" + c.Theme.ToString();
                                                        a = c.Theme.ToString();
                                                    }
                                                }
                                            }

                                        }

                                        Console.WriteLine(conClr);
                                        list.Add(conClr);
                                    }

                                    // Tested independently of the G2:J19 block above; a block
                                    // matching neither range is skipped. If several blocks match
                                    // the same range, the last one that supplies a color sets the
                                    // value.
                                    if (cdf.SequenceOfReferences.InnerText == "D2:F19")//填充颜色操作时的标记判断条件
                                    {
                                        List<string> list = new List<string>();
                                        ConditionalFormattingRule ChditionalFormattingRule = cdf.Elements<ConditionalFormattingRule>().FirstOrDefault();
                                        string conClr = "";
                                        int dxfClr = 0;

                                        if (ChditionalFormattingRule.FormatId != null)
                                        {
                                            // Same FormatId-to-index derivation as in the G2:J19
                                            // branch, so FormatId 4 selects the dxf at index 2.
                                            if (int.Parse(ChditionalFormattingRule.FormatId.ToString()) > 2)
                                            {
                                                dxfClr = int.Parse(ChditionalFormattingRule.FormatId.ToString()) - 2; //表明应用的是条件格式中的第几个 格式，格式化颜色应该上一个
                                            }

                                            Console.WriteLine(dxfClr);

                                            Stylesheet stylesheet = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                            if (stylesheet.DifferentialFormats != null)
                                            {
                                                var dxFormat = stylesheet.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(dxfClr);//得到目标Dxf节点

                                                // Three sources can set color, checked in order: the
                                                // first BackgroundColor's RGB, then its theme, then
                                                // the first PatternFill's background RGB. Each later
                                                // hit overwrites both conClr's last part and color,
                                                // so the last source present determines what is
                                                // compared.
                                                if (dxFormat.Descendants<BackgroundColor>().Any())
                                                {
                                                    if (dxFormat.Descendants<BackgroundColor>().First().Rgb != null)
                                                    {
                                                        conClr += "backgroundcolor=" + dxFormat.Descendants<BackgroundColor>().First().Rgb.ToString();
                                                        color = dxFormat.Descendants<BackgroundColor>().First().Rgb.ToString();
                                                    }
                                                    if (dxFormat.Descendants<BackgroundColor>().First().Theme != null)
                                                    {
                                                        conClr += "backgroundcolorTheme=" + dxFormat.Descendants<BackgroundColor>().First().Theme.ToString();
                                                        color = dxFormat.Descendants<BackgroundColor>().First().Theme.ToString();
                                                    }

                                                }
                                                if (dxFormat.Descendants<PatternFill>().Any())
                                                {
                                                    PatternFill pf = dxFormat.Descendants<PatternFill>().First();
                                                    if (pf.BackgroundColor != null && pf.BackgroundColor.Rgb != null)
                                                    {
                                                        conClr += "patternfill=" + pf.BackgroundColor.Rgb.ToString();
                                                        color = pf.BackgroundColor.Rgb.ToString();
                                                    }
                                                }
                                            }
                                        }
                                        Console.WriteLine(conClr);
                                        list.Add(conClr);
                                    }
                                }
                            }

                            // DifColor records whether the two extracted strings differ, comparing
                            // a theme index and an RGB string as plain text. Font color FFFF0000
                            // for G2:J19 and fill FFFFFF00 for D2:F19 give DifColor=true. The same
                            // RGB in both gives false, as do two missing colors.
                            if (a == color)
                            {
                                values.Add("DifColor", false);
                            }
                            else
                            {
                                values.Add("DifColor", true);
                            }
                        }));




                        p3_2.setDescription("“第一学期期末成绩”工作表中G2:J19区域中应使用条件格式且高于95分的单元格应以另外一种字体颜色标出");
                        p3_2.setSolution("步骤5:然后选中其他四科所有同学的成绩，跟刚刚的操作一样，点击其他规则。\r\n步骤6:按要求设置，先点击格式。弹出对话框。\r\n步骤7:这时把选项卡切换回到字体选项，在右边选择颜色，选择亮一点，明显一点的颜色。点击确定。\r\n步骤8:点击确定之后，回到之前的对话框，再次确定。(要注意题目要求，是颜色填充还是字体颜色！)。");
                        p3_2.setTotalScore(3);
                        p3_2.setWrongInfoTemplet("当前“第一学期期末成绩”工作表中G2:J19区域未设置正确的条件格式并且使高于95分的单元格应以另外一种字体颜色标出");
                        p3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p3_2.getResult());
                        totalScore += p3_2.getUserScore();
                        foreach (string key in p3_2.getWrongInfo()) { wrongInfo.Add(key); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")"); }

                    /*======评分点4.1======*/
                    try
                    {
                        ScorePoint p4_1 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Pairs each K2:K19 value with the formula text of the same cell and
                            // keeps only cells whose formula contains SUM. The check is a
                            // case-sensitive substring test, so SUMIF also qualifies. A cell
                            // holding a typed constant with no formula drops out of values
                            // entirely.
                            JObject formulas = GetPrs.GetCellFormula(ref doc, "第一学期期末成绩", "K2:K19");
                            foreach (KeyValuePair<string, JToken> value in GetPrs.GetCellValue(ref doc, "第一学期期末成绩", "K2:K19"))
                            {
                                if (formulas[value.Key] != null && formulas[value.Key].ToString().Contains("SUM"))
                                {
                                    values.Add(value.Key, value.Value);
                                }
                            }
                        }));

                        p4_1.setDescription("“第一学期期末成绩”工作表中K2:K19区域使用的公式中应包含SUM函数且单元格的值应与参考答案一致");
                        p4_1.setSolution("选中语文到总分这几列的成绩，点击“开始”选项卡中的求和，总分会自动生成。");
                        p4_1.setTotalScore(3);
                        p4_1.setWrongInfoTemplet("当前“第一学期期末成绩”工作表中K2:K19区域未使用SUM函数或单元格的值与参考答案不一致");
                        p4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p4_1.getResult());
                        totalScore += p4_1.getUserScore();
                        foreach (string key in p4_1.getWrongInfo()) { wrongInfo.Add(key); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")"); }

                    /*======评分点4.2======*/
                    try
                    {
                        ScorePoint p4_2 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            JObject formulas = GetPrs.GetCellFormula(ref doc, "第一学期期末成绩", "L2:L19");
                            foreach (KeyValuePair<string, JToken> value in GetPrs.GetCellValue(ref doc, "第一学期期末成绩", "L2:L19"))
                            {
                                // Same filter with AVERAGE, where AVERAGEA or AVERAGEIF also pass
                                // the substring test. For L2 holding =AVERAGE(D2:J2), the value
                                // GetCellValue reports for L2 is copied under the key L2.
                                if (formulas[value.Key] != null && formulas[value.Key].ToString().Contains("AVERAGE"))
                                {
                                    values.Add(value.Key, value.Value);
                                }
                            }
                        }));

                        p4_2.setDescription("“第一学期期末成绩”工作表中L2:L19区域使用的公式中应包含AVERAGE函数且单元格的值应与参考答案一致");
                        p4_2.setSolution("步骤2:还是选中语文到平均分这几列学生的成绩，点击平均值。\r\n步骤3:这时会发现平均数比单科成绩还高，是因为我们把总分这一列也加了进去，所以选择平均分下面的单元格，将上方出现的AVERAGE(D2:K2)函数中的“K”改成“J”。这样就把总分一项剔除了，然后沿着单元格向下拉，把所有同学的平均成绩都显示出来。");
                        p4_2.setTotalScore(3);
                        p4_2.setWrongInfoTemplet("当前“第一学期期末成绩”工作表中L2:L19区域未使用AVERAGE函数，或者单元格的值与参考答案不一致");
                        p4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p4_2.getResult());
                        totalScore += p4_2.getUserScore();
                        foreach (string key in p4_2.getWrongInfo()) { wrongInfo.Add(key); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")"); }

                    /*======评分点5.1======*/
                    try
                    {
                        ScorePoint p5_1 = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "第一学期期末成绩");
                            if (ws != null)
                            {
                                // Walks C2:C19 cell by cell and records only cells that carry a
                                // formula. Cells without one are left out of values, and a formula
                                // cell without a cached value is recorded as an empty string.
                                foreach (string r in Common.GetCellReferences("C2:C19"))
                                {
                                    Cell cl = Common.GetCell(ref ws, r);
                                    if (cl != null)
                                    {
                                        string value = "";
                                        if (cl.CellFormula != null)
                                        {
                                            if (cl.CellValue != null)
                                            {
                                                value = cl.CellValue.Text;
                                                // A shared-string cell stores an index rather than
                                                // text. CellValue "3" with DataType SharedString is
                                                // replaced by the string Common.GetSharedStrings
                                                // returns for index 3.
                                                if (cl.DataType != null && cl.DataType == CellValues.SharedString)
                                                {
                                                    value = Common.GetSharedStrings(ref doc, int.Parse(value));

                                                }
                                            }

                                            // The key is the cell reference produced by
                                            // GetCellReferences, such as C2, so values lines up
                                            // with the same references read from the answer
                                            // workbook.
                                            values.Add(r, value);
                                        }


                                    }
                                }
                            }
                        }));

                        p5_1.setDescription("“第一学期期末成绩”工作表中C2:C19区域应包含公式且单元格的值应与参考答案一致");
                        p5_1.setSolution("步骤1:点击班级下面的C2单元格，在编辑栏内输入函数=IF(MID(A2,3,2)= \"01\",\"1班\",IF(MID(A2,3,2)=\"02\",\"2班\",\"3班\"))，按回车，单元格内会自动生成班级。\n步骤2: 按住“3班”单元格的右下角的填充柄并向下拖拽到最后一位，所有学生的班级都会自动生成。");
                        p5_1.setTotalScore(2);
                        p5_1.setWrongInfoTemplet("当前“第一学期期末成绩”工作表中C2:C19区域未包含公式或单元格的值与参考答案不一致");
                        p5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p5_1.getResult());
                        totalScore += p5_1.getUserScore();
                        foreach (string key in p5_1.getWrongInfo()) { wrongInfo.Add(key); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")"); }

                    /*======评分点6.1======*/
                    try
                    {
                        ScorePoint p6_1 = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Merges the sheet-position data for the "分类汇总" sheet and the A1:L1
                            // header values into one object, position entries first.
                            JObject sheetPosition = GetPrs.GetSheetPosition(ref doc, "分类汇总");
                            JObject A1_L1 = GetPrs.GetCellValue(ref doc, "分类汇总", "A1:L1");

                            foreach (KeyValuePair<string, JToken> p in sheetPosition) { values.Add(p.Key, p.Value); }
                            foreach (KeyValuePair<string, JToken> k in A1_L1) { values.Add(k.Key, k.Value); }
                        }));

                        p6_1.setDescription("Excel.xlsx工作簿中应包含“分类汇总”工作表，且“分类汇总”工作表应在“第一学期期末成绩”工作表的右侧");
                        p6_1.setSolution("步骤1:右击表格下方的第一学期期末成绩工作表标签，弹出菜单，选择“移动或复制”。\r\n步骤2:选中“建立副本”复选框，再选择sheet2，然后点击确定，则期末成绩后边会出现期末成绩(2)。(注意:看清题目要求，复制的工作表要在原表之后，也就是在sheet2之前。)。\r\n步骤3:右击第一学期期末成绩(2)，选择工作表标签颜色，这里选一个浅一点颜色就可以。\r\n步骤4:再右击第一学期期末成绩(2)，在“重命名”菜单中将工作表命名为“分类汇总”。");
                        p6_1.setTotalScore(1);
                        p6_1.setWrongInfoTemplet("当前“Excel.xlsx”工作簿中未包含“分类汇总”工作表，或者“分类汇总”工作表未置于“第一学期期末成绩”工作表的右侧");
                        p6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p6_1.getResult());
                        totalScore += p6_1.getUserScore();
                        foreach (string key in p6_1.getWrongInfo()) { wrongInfo.Add(key); }

                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")"); }
                }

                if (source_doc != null)
                {
                    /*======评分点6.2======*/
                    try
                    {
                        // The tab color of the "分类汇总" sheet is compared with the source workbook
                        // in Has mode, with 1 as the numeric argument.
                        ScorePoint p6_2 = new ScorePoint("6.2", CheckPrs.CheckTabColor(ref user_doc, ref source_doc, "分类汇总", 1, CheckPrs.CheckMode.Has));
                        p6_2.setDescription("“分类汇总”工作表标签的颜色应为任意一种颜色");
                        p6_2.setSolution("步骤1:右击表格下方的第一学期期末成绩工作表标签，弹出菜单，选择“移动或复制”。\r\n步骤2:选中“建立副本”复选框，再选择sheet2，然后点击确定，则期末成绩后边会出现期末成绩(2)。(注意:看清题目要求，复制的工作表要在原表之后，也就是在sheet2之前。)。\r\n步骤3:右击第一学期期末成绩(2)，选择工作表标签颜色，这里选一个浅一点颜色就可以。\r\n步骤4:再右击第一学期期末成绩(2)，在“重命名”菜单中将工作表命名为“分类汇总”。");
                        p6_2.setTotalScore(1);
                        p6_2.setWrongInfoTemplet("当前“分类汇总”工作表未设置标签颜色");
                        p6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p6_2.getResult());
                        totalScore += p6_2.getUserScore();
                        foreach (string key in p6_2.getWrongInfo()) { wrongInfo.Add(key); }

                    }
                    catch (Exception ex) { wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")"); }



                    // The source document is closed and cleared here. No later point reads
                    // source_doc, so this is its last use.
                    source_doc.Close();
                    source_doc = null;
                }

                // Points 7.1 through 8.4 read only the user and answer workbooks; answer_doc is
                // closed at the end of this block.
                if (answer_doc != null)
                {
                    /*======评分点7.1======*/
                    try
                    {
                        ScorePoint p7_1 = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Collects the rowBreaks_count and rowBreaks_brk_id worksheet
                            // properties of the "分类汇总" sheet. Each non-empty cell text of A1:J22
                            // is then added as a key set to true.
                            JObject A1_J22 = GetPrs.GetWorksheetProperties(ref doc, "分类汇总", new List<string>() { "rowBreaks_count", "rowBreaks_brk_id" }); //获取工作表分页的设置数据
                            JObject values_A1_J22 = GetPrs.GetCellValue(ref doc, "分类汇总", "A1:J22"); //获取非空单元格的值作为添加true字段的依据，val为单元格内容
                            foreach (KeyValuePair<string, JToken> per in A1_J22) { values.Add(per.Key, per.Value); }
                            // The indexer is used instead of Add so that repeated texts, such as
                            // one label appearing in two cells, collapse into a single key without
                            // an exception. A cell whose text equals a property name added above
                            // would overwrite that property with true.
                            foreach (KeyValuePair<string, JToken> val in values_A1_J22) { values[val.Value.ToString()] = true; }
                        }));

                        p7_1.setDescription("“分类汇总”工作表中A1:L19区域应设置分类汇总求出每个班各科的平均成绩，且每组结果分页显示");
                        p7_1.setSolution("步骤1:先选中所有同学所在的班级这一列，从小到大排序。弹出对话框。\r\n步骤2:选择扩展选定区域，确认排序。\r\n步骤3:接着选中整个表格，切换到“数据”选项卡，点击“分级显示”中的“分类汇总”。弹出对话框。\r\n步骤4:按照题目要求进行设置，点击确定。");
                        p7_1.setTotalScore(4.5);
                        p7_1.setWrongInfoTemplet("当前“分类汇总”工作表分类汇总设置错误，或每组结果未分页显示");
                        p7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p7_1.getResult());
                        totalScore += p7_1.getUserScore();
                        foreach (string key in p7_1.getWrongInfo()) { wrongInfo.Add(key); }

                    }
                    catch (Exception ex) { wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")"); }

                    /*======评分点8.1======*/
                    try
                    {
                        // Existence of the "柱状分析图" sheet is checked against the answer workbook by
                        // name.
                        ScorePoint p8_1 = new ScorePoint("8.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "柱状分析图"));
                        p8_1.setDescription("Excel.xlsx工作簿中应包含“柱状分析图”工作表");
                        p8_1.setSolution("步骤1:选中每一个班的平均值这几行以及它所对应的标题。(这里需要注意的是要按顺序依次选择1班平均值、2班平均值、3班平均值这三行，最后选择最上面的标题行，也就是从班级到政治)。\r\n步骤2:选择之后切换到“插入”选项卡，插入“柱形图”。\r\n步骤3:选择产生的图表右击，在弹出菜单中选择“剪切”。\r\n步骤4:将图表粘贴到分类汇总工作表右边的“sheet2”中，调整位置和大小到A1:M30，并将工作表重命名为“柱状分析图”。\r\n步骤5:然后保存整个Excel文档到指定的位置上。");
                        p8_1.setTotalScore(1);
                        p8_1.setWrongInfoTemplet("当前Excel.xlsx工作簿中未包含“柱状分析图”工作表");
                        p8_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p8_1.getResult());
                        totalScore += p8_1.getUserScore();
                        foreach (string key in p8_1.getWrongInfo()) { wrongInfo.Add(key); }
                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")"); }

                    /*======评分点8.2======*/
                    try
                    {
                        ScorePoint p8_2 = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // The null-conditional chain yields null when the sheet, its worksheet
                            // part, its drawings part or the drawing root is absent. In that case
                            // the position test is skipped and chart_position is not added.
                            DocumentFormat.OpenXml.Drawing.Spreadsheet.WorksheetDrawing ws = Common.GetWorksheet(ref doc, "柱状分析图")?.WorksheetPart?.DrawingsPart?.WorksheetDrawing;
                            if (ws != null)
                            {                               
                                // Only the first anchor of each kind is examined. A drawing that
                                // uses only one-cell anchors falls to the absolute branch, finds
                                // no absolute anchor and adds nothing.
                                IEnumerable<TwoCellAnchor> twoCellAnchor = ws.Elements<TwoCellAnchor>();
                                if(twoCellAnchor.Any())//twoCellAnchor存在要判断平面位置
                                {
                                    TwoCellAnchor firstAnchor = twoCellAnchor.First();

                                    FromMarker fm = firstAnchor.FromMarker;
                                    int fromRowId = int.Parse(fm.RowId.Text); //from_row值
                                    int fromColId = int.Parse(fm.ColumnId.Text); //from_col值
                                    ToMarker tm = firstAnchor.ToMarker;
                                    int toRowId = int.Parse(tm.RowId.Text); //to_row值
                                    int toColId = int.Parse(tm.ColumnId.Text); //to_col值

                                    // Anchor markers are zero-based, so from row 0, column 0 is
                                    // cell A1 and to row 29, column 12 is cell M30, matching
                                    // A1:M30 in the description. An offset of even one row or
                                    // column fails this exact test.
                                    if (fromRowId == 0 && fromColId == 0 && toRowId == 29 && toColId == 12)
                                    {
                                        values.Add("chart_position", true);
                                    }
                                }
                                else//twoCellAnchor不存在要验证ExtentsType中的位置值
                                {
                                    // With no absolute anchor these stay zero, and cx 0 fails the
                                    // width lower bound below, so no chart_position is added.
                                    int x = 0;
                                    int y = 0;
                                    int cx = 0;
                                    int cy = 0;

                                    IEnumerable<AbsoluteAnchor> aa= ws.Elements<AbsoluteAnchor>();
                                    if(aa.Any())
                                    {
                                        AbsoluteAnchor firstAnchor = aa.First();
                                        // Positions and extents are 64-bit values parsed into int,
                                        // so int.Parse throws for anything above Int32.MaxValue.
                                        x= int.Parse(firstAnchor.Position.X.ToString());
                                        y= int.Parse(firstAnchor.Position.Y.ToString());
                                        cx = int.Parse(firstAnchor.Extent.Cx.ToString());
                                        cy =int.Parse( firstAnchor.Extent.Cy.ToString());                                     
                                    }

                                    // Accepts an x below 685800 and a y below 171450, all in EMU
                                    // units. The width must lie strictly between 8229600 and
                                    // 8915401 and the height strictly between 4972050 and 5143501.
                                    // Example: x=0, y=0, cx=8500000, cy=5000000 passes, while
                                    // cx=8229600 exactly fails.
                                    if(x<685800 && y<171450 && cx>8229600 && cx<8915401 && cy>4972050 && cy <5143501)
                                    {
                                        values.Add("chart_position", true);
                                    }
                                }
                            }

                            // The chart type is read independently of the position test, so Type
                            // can be present while chart_position is missing, and the reverse. The
                            // barChart entry is stored under the key Type.
                            JObject chartType = GetPrs.GetChartType(ref doc, "柱状分析图", 1);
                            if (chartType["barChart"] != null)
                            {
                                values.Add("Type", chartType["barChart"]);
                            }
                        }));

                        p8_2.setDescription("“柱状分析图”工作表中A1:M30区域内应存在图表“簇状柱形图”");
                        p8_2.setSolution("步骤1:选中每一个班的平均值这几行以及它所对应的标题。(这里需要注意的是要按顺序依次选择1班平均值、2班平均值、3班平均值这三行，最后选择最上面的标题行，也就是从班级到政治)。\r\n步骤2:选择之后切换到“插入”选项卡，插入“柱形图”。\r\n步骤3:选择产生的图表右击，在弹出菜单中选择“剪切”。\r\n步骤4:将图表粘贴到分类汇总工作表右边的“sheet2”中，调整位置和大小到A1:M30，并将工作表重命名为“柱状分析图”。\r\n步骤5:然后保存整个Excel文档到指定的位置上。");
                        p8_2.setTotalScore(1);
                        p8_2.setWrongInfoTemplet("当前“柱状分析图”工作表中A1:M30区域内不存在图表“簇状柱形图”");
                        p8_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p8_2.getResult());
                        totalScore += p8_2.getUserScore();
                        foreach (string key in p8_2.getWrongInfo()) { wrongInfo.Add(key); }

                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.2异常!(" + ex.Message + ")"); }

                    /*======评分点8.3======*/
                    try
                    {
                        ScorePoint p8_3 = new ScorePoint("8.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // Concatenates the cached text of every series name in the first chart
                            // of the first chart part, without separators. Names that lack a
                            // string cache or a formula are skipped.
                            string ser_tx = "";

                            WorksheetPart ws = Common.GetWorksheetPart(ref doc, "柱状分析图");
                            if (ws != null && ws.DrawingsPart != null && ws.DrawingsPart.ChartParts.Count() > 0)
                            {
                                // The enumeration order of ChartParts decides which chart is
                                // inspected when the drawing holds more than one.
                                ChartSpace cs = ws.DrawingsPart.ChartParts.FirstOrDefault().ChartSpace;
                                if (cs != null && cs.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().Any())
                                {
                                    foreach (SeriesText seriesTel in cs.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault().Descendants<SeriesText>())
                                    {
                                        if (seriesTel.StringReference != null)
                                        {
                                            StringReference str = seriesTel.StringReference;
                                            if (str != null)
                                            {
                                                if (str.StringCache != null && str.Formula != null)
                                                {
                                                    ser_tx += str.StringCache.InnerText;
                                                }
                                            }
                                        }
                                    }
                                }
                            }

                            // Two layouts pass. In the first, the series are named by subject and
                            // must appear exactly in this order with nothing else; the texts 语文,
                            // 数学, 英语, 生物, 地理, 历史, 政治 concatenate to this string, while an extra
                            // series or a swapped pair fails. In the second, the series include
                            // all three class-average labels in any order.
                            if (ser_tx == "语文数学英语生物地理历史政治")
                            {
                                values.Add("ser_tx", true);
                            }
                            else if (ser_tx.Contains("1班 平均值") && ser_tx.Contains("2班 平均值") && ser_tx.Contains("3班 平均值"))
                            {
                                values.Add("ser_tx", true);
                            }
                        }));

                        p8_3.setDescription("“柱状分析图”工作表中图表水平坐标轴应为1班平均值，2班平均值，3班平均值（或语文，数学，英语，生物，地理，历史，政治）");
                        p8_3.setSolution("步骤1:选中每一个班的平均值这几行以及它所对应的标题。(这里需要注意的是要按顺序依次选择1班平均值、2班平均值、3班平均值这三行，最后选择最上面的标题行，也就是从班级到政治)。\r\n步骤2:选择之后切换到“插入”选项卡，插入“柱形图”。\r\n步骤3:选择产生的图表右击，在弹出菜单中选择“剪切”。\r\n步骤4:将图表粘贴到分类汇总工作表右边的“sheet2”中，调整位置和大小到A1:M30，并将工作表重命名为“柱状分析图”。\r\n步骤5:然后保存整个Excel文档到指定的位置上。");
                        p8_3.setTotalScore(1);
                        p8_3.setWrongInfoTemplet("当前“柱状分析图”工作表中图表水平坐标轴设置错误");
                        p8_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p8_3.getResult());
                        totalScore += p8_3.getUserScore();
                        foreach (string key in p8_3.getWrongInfo()) { wrongInfo.Add(key); }

                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.3异常!(" + ex.Message + ")"); }

                    /*======评分点8.4======*/
                    try
                    {
                        ScorePoint p8_4 = new ScorePoint("8.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref SpreadsheetDocument doc, ref JObject values)
                        {
                            // strNum gathers point text from up to two series into one
                            // space-separated string, and both substring tests below run against
                            // that combined string.
                            string strNum = "";

                            WorksheetPart ws = Common.GetWorksheetPart(ref doc, "柱状分析图");
                            if (ws != null && ws.DrawingsPart != null && ws.DrawingsPart.ChartParts.Count() > 0)
                            {
                                ChartSpace cs = ws.DrawingsPart.ChartParts.FirstOrDefault().ChartSpace;
                                if (cs != null && cs.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().Any())
                                {
                                    DocumentFormat.OpenXml.Drawing.Charts.Chart chart = cs.Elements<DocumentFormat.OpenXml.Drawing.Charts.Chart>().FirstOrDefault();
                                    if (chart != null)
                                    {
                                        // Takes the first series whose name contains the first
                                        // class-average label. Only its Values element, the Y
                                        // data, is read, not its categories.
                                        BarChartSeries barChartSeries = chart.Descendants<BarChartSeries>().Where(bCS => bCS.SeriesText != null && bCS.SeriesText.InnerText.Contains("1班 平均值")).FirstOrDefault();//得到需判断的系列

                                        if(barChartSeries!=null)
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.Values vls = barChartSeries.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Values>().FirstOrDefault(); //得到所有的部分

                                            if (vls != null)
                                            {
                                                
                                                // Numeric and string points are both appended, so a
                                                // series whose cache holds text still contributes;
                                                // each value is followed by a space.
                                                foreach (NumericPoint np in vls.Descendants<NumericPoint>())
                                                {
                                                    strNum += np.InnerText+" ";
                                                }
                                                
                                                foreach (StringPoint sp in vls.Descendants<StringPoint>())
                                                {
                                                    strNum += sp.InnerText + " ";
                                                }
                                            }
                                        }

                                        

                                        // These are plain substring tests: 97.0833 satisfies
                                        // 97.08, and 89 is also satisfied by 89.166. The test
                                        // checks that each fragment is present somewhere, not
                                        // exact values or their order.
                                        if (strNum.Contains("97.08") && strNum.Contains("101.83") && strNum.Contains("105.83") && strNum.Contains("89") && strNum.Contains("90") && strNum.Contains("93") && strNum.Contains("89.166"))
                                        {
                                            values.Add("text", true);
                                        }



                                        // Second accepted layout: a series named by the first
                                        // subject. Its points are appended to the same strNum, so
                                        // they are searched together with any points from the
                                        // class-average series above.
                                        barChartSeries = chart.Descendants<BarChartSeries>().Where(bCS => bCS.SeriesText != null && bCS.SeriesText.InnerText.Contains("语文")).FirstOrDefault();//得到需判断的系列

                                        if(barChartSeries!=null)
                                        {
                                            DocumentFormat.OpenXml.Drawing.Charts.Values vls1 = barChartSeries.Descendants<DocumentFormat.OpenXml.Drawing.Charts.Values>().FirstOrDefault(); //得到所有的部分
                                            if (vls1 != null)
                                            {

                                                foreach (NumericPoint np in vls1.Descendants<NumericPoint>())
                                                {
                                                    strNum += np.InnerText + " ";
                                                }

                                                foreach (StringPoint sp in vls1.Descendants<StringPoint>())
                                                {
                                                    strNum += sp.InnerText + " ";
                                                }
                                            }
                                        }

                                        if (strNum.Contains("97.08") && strNum.Contains("95.33") && strNum.Contains("91.416"))
                                        {
                                            // The indexer sets text without throwing when the
                                            // first test already added it; Add would raise a
                                            // duplicate-key exception in that case.
                                            values["text"] = true;
                                        }


                                    }
                                }
                            }

                            Console.WriteLine(strNum);

                        }));

                        p8_4.setDescription("“柱状分析图”工作表中图表第1个数据系列Y值应对应97.08，95.33，91.42（或97.08，101.83，105.83，89，90，93，89.17）");
                        p8_4.setSolution("步骤1:选中每一个班的平均值这几行以及它所对应的标题。(这里需要注意的是要按顺序依次选择1班平均值、2班平均值、3班平均值这三行，最后选择最上面的标题行，也就是从班级到政治)。\r\n步骤2:选择之后切换到“插入”选项卡，插入“柱形图”。\r\n步骤3:选择产生的图表右击，在弹出菜单中选择“剪切”。\r\n步骤4:将图表粘贴到分类汇总工作表右边的“sheet2”中，调整位置和大小到A1:M30，并将工作表重命名为“柱状分析图”。\r\n步骤5:然后保存整个Excel文档到指定的位置上。");
                        p8_4.setTotalScore(1);
                        p8_4.setWrongInfoTemplet("当前“柱状分析图”工作表中图表第1个数据系列Y值错误");
                        p8_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        result.Add(p8_4.getResult());
                        totalScore += p8_4.getUserScore();
                        foreach (string key in p8_4.getWrongInfo()) { wrongInfo.Add(key); }

                    }
                    catch (Exception ex) { wrongInfo.Add("评分点8.4异常!(" + ex.Message + ")"); }

                    // Closing the answer document ends every comparison; the user document is
                    // closed after it.
                    answer_doc.Close();
                    answer_doc = null;
                }

                // The user document is closed at the end of the user_doc gate. An exception raised
                // outside the per-point try blocks would leave this and the earlier closes unrun.
                user_doc.Close();
                user_doc = null;

            }

            // data, OpenDocErrors, WrongInfo and Count are added only when non-empty, so a reader
            // of the response has to treat each as optional. When present, Count equals the number
            // of entries in data.
            if (result.HasValues) { results.Add("data", result); }
            if (openDocErrors.Any()) { results.Add("OpenDocErrors", openDocErrors); }
            if (wrongInfo.Any()) { results.Add("WrongInfo", wrongInfo); }
            if (result.Any()) { results.Add("Count", result.Count()); }

            // Score and Style are added on every path that reaches here, with Score 0 when the
            // user document did not open.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");

            return results;
        }
    }
}
