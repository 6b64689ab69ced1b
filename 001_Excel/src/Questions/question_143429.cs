/*
 * Grades a submitted spreadsheet against a reference answer workbook for one exam task and returns
 * the outcome as a JSON object. Check opens the user document first and the answer document only
 * if that works. It then runs a fixed sequence of 33 scoring points. Each point builds a
 * ScorePoint from a CheckPrs comparison of the two documents, sets its text, weight and marking
 * mode, appends its result to data, adds its user score to totalScore and copies its wrong-info
 * messages. Many points hand CheckPrs.CheckCustomProperties one of the private GetPrs* extractors,
 * which reads cells of one document into a JObject. Both documents are closed before the collected
 * arrays are copied into results.
 */
using System;
using DocumentFormat.OpenXml;
using Newtonsoft.Json.Linq;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using Excel;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Excel.Questions
{
    /// <summary>
    /// Grader for a single question. Its fields hold the documents and the accumulators that Check
    /// fills, so all scoring state lives on the instance.
    /// </summary>
    class question_143429
    {
        /// <summary>
        /// JSON object returned by Check. Its keys are only added after all scoring points have
        /// run.
        /// </summary>
        private JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point that finished without an exception, in the order the points
        /// run. It becomes results["data"], and its size becomes results["Count"].
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by ref to both Common.Open calls so that any opening problems they report collect
        /// here. It becomes results["OpenDocErrors"] when it is non-empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Messages from every ScorePoint plus one line for each point that threw. It becomes
        /// results["WrongInfo"] when it is non-empty.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of each point's user score. The 33 weights set in Check add up to 30, so a
        /// fully correct submission reaches 30. Because it is a double, sums of weights such as 1.3
        /// and 0.7 may carry small binary rounding differences.
        /// </summary>
        double totalScore = 0;

        // 备注：根据实际情况修改下面的文件名
        const string user_file = @"ET.xlsx";
        const string source_file = @"ET.xlsx";
        /// <summary>
        /// The user and answer documents are opened with the same file name constant. Only the path
        /// arguments given to Check tell them apart.
        /// </summary>
        const string answer_file = @"ET.xlsx";

        // 备注：根据实际情况修改下面的文档类型（Excel, Word, PowerPoint）
        SpreadsheetDocument user_doc = null;
        SpreadsheetDocument source_doc = null;
        /// <summary>
        /// Set by Common.Open through ref. It is closed and reset to null before Check reads the
        /// results.
        /// </summary>
        SpreadsheetDocument answer_doc = null;

        /// <summary>
        /// Returns a fixed status string and does no work on the documents.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Returns the results object. "Score" and "Style" are always present. "data",
        /// "OpenDocErrors", "WrongInfo" and "Count" appear only when they have content. If the user
        /// file cannot be opened, no scoring point runs and Score is 0.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            SharedStrings sharedStrings = new SharedStrings();

            // Every scoring point depends on the user document. If opening it fails, the whole
            // block is skipped and only the errors in openDocErrors are reported.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors))
            {
                // The answer document is opened only after the user document. If this fails, the
                // points are skipped, but the user document is still closed at the end of the
                // outer block.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    // 第一大点 “销售记录”工作表
                    //操作要求：
                    //“销售记录”工作表中，按照试题要求进行以下操作：
                    try
                    {

                        //1.使用批注在销售记录工作表中标注“（自动计算）”且进行换行显示。
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetPrs1));
                        // Point 1.1 compares what GetPrs1 extracts from each document. GetPrs1
                        // records D1 of the sales sheet only when the cell has wrap text set and
                        // holds the header, a line break, and the note in either full-width or
                        // ASCII parentheses.
                        sp.setDescription(@"ET.xlsx中，“销售记录”工作表D1单元格中“商品名称”之后应存在文字内容“（自动计算）”，且需换行显示");
                        sp.setSolution(@"");
                        sp.setTotalScore(0.5);

                        sp.setWrongInfoTemplet(@"当前在“销售记录”工作表中D1单元格新增内容输入错误，当前为{userValue}");
                        // Every point in this method uses this same marking mode, selected by the
                        // enum member named
                        // ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY.
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // GetPrs1 adds a key only when wrap is set and the text matches. An empty
                        // user set therefore means either wrap is off or the text differs. In both
                        // cases the template becomes the message about line wrapping.
                        if (!sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet(@"当前在“销售记录”工作表中D1单元格未设置换行显示");
                        }

                        // The result is appended before the score is added. If getResult or
                        // getUserScore throws, the catch below runs and the point may be only
                        // partly recorded.
                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        // Adds whatever ScorePoint awarded for this point, from 0 up to the 0.5
                        // weight set above.
                        totalScore += sp.getUserScore();

                        // Copies this point's messages into the shared list so that the final
                        // report keeps them in scoring order.
                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        // On any exception, this point's remaining steps are skipped. The message
                        // carries the point label and the exception text, and the loop continues
                        // with the next point's own try block.
                        wrongInfo.Add(@"评分点1.1异常!(" + e.Message + @")");
                    }

                    try
                    {
                        // Point 1.2 repeats the 1.1 scheme for cell E1 through GetPrs2, with the
                        // same wrap-text requirement and the same two accepted parenthesis forms.
                        ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetPrs2));
                        sp.setDescription(@"ET.xlsx中，“销售记录”工作表E1单元格中“品类”之后应存在文字内容“（自动计算）”，且需换行显示");
                        sp.setSolution(@"");
                        sp.setTotalScore(0.5);

                        sp.setWrongInfoTemplet(@"当前在“销售记录”工作表中E1单元格新增内容输入错误，当前为{userValue}");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // As in 1.1, an empty user set from GetPrs2 switches the message to the
                        // one about E1 line wrapping.
                        if (!sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet(@"当前在“销售记录”工作表中E1单元格未设置换行显示");
                        }

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.2异常!(" + e.Message + @")");
                    }

                    try
                    {
                        // Point 1.3 applies the same header-plus-note check to F1 through GetPrs3.
                        // Unlike 1.1 and 1.2, its first template has no {userValue} placeholder.
                        ScorePoint sp = new ScorePoint("1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetPrs3));
                        sp.setDescription(@"ET.xlsx中，“销售记录”工作表F1单元格中“品牌”之后应存在文字内容“（自动计算）”，且需换行显示");
                        sp.setSolution(@"");
                        sp.setTotalScore(0.5);

                        sp.setWrongInfoTemplet(@"当前在“销售记录”工作表中F1单元格新增内容输入错误，");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // No extracted F1 value for the user means wrap is off or the text
                        // differs, and the wrap message replaces the one set above.
                        if (!sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet(@"当前在“销售记录”工作表中F1单元格未设置换行显示");
                        }

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.3异常!(" + e.Message + @")");
                    }

                    try
                    {
                        // Point 1.4 checks G1 through GetPrs4 with the same wrap and text rule as
                        // the three points before it.
                        ScorePoint sp = new ScorePoint("1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetPrs4));
                        sp.setDescription(@"ET.xlsx中，“销售记录”工作表G1单元格中“单价”之后应存在文字内容“（自动计算）”，且需换行显示");
                        sp.setSolution(@"");
                        sp.setTotalScore(0.5);

                        sp.setWrongInfoTemplet(@"当前在“销售记录”工作表中G1单元格新增内容输入错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Empty user data again selects the line-wrapping message for G1.
                        if (!sp.getUserData().HasValues)
                        {
                            sp.setWrongInfoTemplet(@"当前在“销售记录”工作表中G1单元格未设置换行显示");
                        }

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.4异常!(" + e.Message + @")");
                    }

                    try
                    {
                        // Point 1.5 compares font sizes of the note text in D1:G1 through GetPrs5.
                        // GetPrs5 always adds a "fontsize" key, so this point has no empty-data
                        // message switch.
                        ScorePoint sp = new ScorePoint("1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetPrs5));
                        sp.setDescription(@"ET.xlsx中，“销售记录”工作表D1:G1单元格中的文字内容“（自动计算）”的字号应设置为9号");
                        sp.setSolution(@" ");
                        sp.setTotalScore(0.5);

                        sp.setWrongInfoTemplet(@"当前“销售记录”工作表中D1:G1单元格的文字内容“（自动计算）”字号设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点1.5异常!(" + e.Message + @")");
                    }

                    //2.在销售记录工作表中删除“商品名称”（B2）、“基础信息表”（A9）等单元格中的空字符串。修改销售记录工作表中的红色字体为黑，文本1。
                    try
                    {
                        // Point 2.1 compares the raw values of A10 and A13 on the basic
                        // information sheet, as gathered by GetPrs6, against the answer workbook.
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetPrs6));
                        sp.setDescription(@"ET.xlsx中，应清除“基础信息表”工作表A10和A13单元格中的空字符串");
                        sp.setSolution(@" ");
                        sp.setTotalScore(1);

                        sp.setWrongInfoTemplet(@"当前在“基础信息表”工作表中未清除A10和A13单元格中的空字符串");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.1异常!(" + e.Message + @")");
                    }

                    try
                    {
                        // Point 2.2 uses GetPrs7. That extractor reduces A3:J17 of the sales sheet
                        // to a single "color" flag, which is true only if every reported colour
                        // name is the black name it checks for.
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetPrs7));
                        sp.setDescription(@"ET.xlsx中，“销售记录”工作表中的红色字体应全部改为“黑色，文本1”");
                        sp.setSolution(@" ");
                        sp.setTotalScore(0.5);

                        sp.setWrongInfoTemplet(@"当前“销售记录”工作表中红色字体未全按题目要求修改");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点2.2异常!(" + e.Message + @")");
                    }

                    //3.利用条件格式，使I列金额大于等于20000时,单元格颜色显示为浅蓝，小于10000时，显示为浅橙色。
                    try
                    {
                        // Point 3.1 checks the conditional formatting rule on I2:I20 of the sales
                        // sheet. The call passes the sheet, the range, the operator name, the
                        // threshold as a string and CheckMode.Equal.
                        ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckCellConditionalFormattingRuleExt(ref user_doc, ref answer_doc,
                            "销售记录", "I2:I20", "greaterThanOrEqual", "20000", CheckPrs.CheckMode.Equal));
                        sp.setDescription(@"ET.xlsx中，“销售记录”工作表的I2:I20区域应使用条件格式使大于等于20000的单元格的底纹颜色显示为浅蓝色（颜色面板：第2行第5个）。");
                        sp.setSolution(@" ");
                        sp.setTotalScore(1.3);

                        sp.setWrongInfoTemplet(@"当前“销售记录”工作表中I2:I20区域大于20000的单元格条件格式设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点3.1异常!(" + e.Message + @")");
                    }

                    try
                    {
                        // Point 3.2 runs the same conditional formatting check with the lessThan
                        // operator and threshold 10000, scored independently of 3.1 so each rule
                        // earns its own 1.3.
                        ScorePoint sp = new ScorePoint("3.2", CheckPrs.CheckCellConditionalFormattingRuleExt(ref user_doc, ref answer_doc,
                            "销售记录", "I2:I20", "lessThan", "10000", CheckPrs.CheckMode.Equal));
                        sp.setDescription(@"ET.xlsx中，“销售记录”工作表的I2:I20区域应使用条件格式使小于10000的单元格的底纹颜色显示为浅橙色（颜色面板：第2行第8个）");
                        sp.setSolution(@" ");
                        sp.setTotalScore(1.3);

                        sp.setWrongInfoTemplet(@"“销售记录”工作表中I2:I20区域小于10000的单元格条件格式设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点3.2异常!(" + e.Message + @")");
                    }

                    //4、在销售记录工作表中，y在J列销售折扣中插入下拉列表，数据来源与基础信息表的H3:H6，修改描述不符的单元格。
                    try
                    {
                        // Point 4.1.1 compares the data validation found for cell J20 on the sales
                        // sheet with the one in the answer workbook.
                        ScorePoint sp = new ScorePoint("4.1.1", CheckPrs.CheckSheetDataValidation(ref user_doc, ref answer_doc, "销售记录", "J20"));
                        sp.setDescription(@"ET.xlsx中，“销售记录”工作表的“折扣优惠”列（J2:J20）应插入下拉列表，内容应引用“基础信息表”工作表中的“折扣优惠”列（H3:H6）");
                        sp.setSolution(@" ");
                        sp.setTotalScore(1.5);

                        sp.setWrongInfoTemplet(@"当前“销售记录”工作表中“折扣优惠”列下拉列表的内容输入错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.1.1异常!(" + e.Message + @")");
                    }

                    try
                    {
                        // Point 4.2.1 compares the text of every cell in J2:J20 with the answer
                        // workbook. A single cell left with a non-standard description makes the
                        // texts differ.
                        ScorePoint sp = new ScorePoint("4.2.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售记录", "J2:J20"));
                        sp.setDescription(@"ET.xlsx中，“销售记录”工作表的“折扣优惠”列（J2:J20)中原本描述与下拉列表内容不一致的单元格应修改为规范描述");
                        sp.setSolution(@" ");
                        sp.setTotalScore(1.5);

                        sp.setWrongInfoTemplet(@"当前“销售记录”工作表中“折扣优惠”列数据未重新修改为规范描述");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点4.2.1异常!(" + e.Message + @")");
                    }

                    //5、在销售记录工作表中，金额指销售的“数量”*“单价”，折后金额=金额*折扣，折扣计算方式如下：
                    //在销售记录中的K列进行计算。
                    try
                    {
                        // Point 5.1 uses GetPrs10. It keeps a K2:K20 value only when the cell also
                        // has a formula, so a typed-in number is left out of the user set even if
                        // it equals the answer.
                        ScorePoint sp = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetPrs10));
                        sp.setDescription(@"ET.xlsx中，“销售记录”工作表的“折后金额”（K2:K20）中应使用IFS函数且单元格的数值与参考答案一致");
                        sp.setSolution(@" ");
                        sp.setTotalScore(3);

                        sp.setWrongInfoTemplet(@"当前“销售记录”工作表中“折后金额”列数据填入错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点5.1异常!(" + e.Message + @")");
                    }

                    //6、在销售记录工作表中，对表格进行适当操作，包括但不限于冻结窗格、外观、布局、行高列宽等，不改变表格框架和其中内容。
                    try
                    {
                        // Point 6.1 compares the frozen pane settings of the sales sheet between
                        // the two documents.
                        ScorePoint sp = new ScorePoint("6.1", CheckPrs.CheckPaneFrozen(ref user_doc, ref answer_doc, "销售记录"));
                        sp.setDescription(@"ET.xlsx中，“销售记录”工作表中应冻结标题行（第一行），日期”和“客户名称”列");
                        sp.setSolution(@" ");
                        sp.setTotalScore(1.6);

                        sp.setWrongInfoTemplet(@"当前“销售记录”工作表中冻结窗口设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点6.1异常!(" + e.Message + @")");
                    }

                    //7、在销售记录中设置阅读模式,突出显示鼠标所选择单元格对应的行与列（自带效果）。
                    try
                    {
                        // Point 7.1 is scored by comparing a custom document property between the
                        // two workbooks, not any cell or sheet content.
                        ScorePoint sp = new ScorePoint("7.1", CheckPrs.CheckCustomDocumentProperty(ref user_doc, ref answer_doc, " "));
                        sp.setDescription(@"ET.xlsx中，“销售记录”工作表应设置为阅读模式（选择某个单元格时，自动将该单元格所在行列标记与其他行列不同颜色）");
                        sp.setSolution(@" ");
                        sp.setTotalScore(1.3);

                        sp.setWrongInfoTemplet(@"当前“销售记录”工作表中未设置为阅读模式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点7.1异常!(" + e.Message + @")");
                    }

                    //8、销售记录工作表中进行打印设置，使其在纸张大小为A4、纸张方向为“横向”的情况下打印，且每页的标题行一样。
                    try
                    {
                        // Point 8.1.1 compares the page orientation of the sales sheet with the
                        // answer workbook.
                        ScorePoint sp = new ScorePoint("8.1.1", CheckPrs.CheckSheetDirection(ref user_doc, ref answer_doc, "销售记录"));
                        sp.setDescription(@"ET.xlsx中，“销售记录”工作表的纸张方向应设置为横向");
                        sp.setSolution(@" ");
                        sp.setTotalScore(0.5);

                        sp.setWrongInfoTemplet(@"当前“销售记录”工作表未设置打印纸张方向为横向");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点8.1.1异常!(" + e.Message + @")");
                    }

                    try
                    {
                        // Point 8.1.2 compares the paper size of the sales sheet with the answer
                        // workbook.
                        ScorePoint sp = new ScorePoint("8.1.2", CheckPrs.CheckPaperSize(ref user_doc, ref answer_doc, "销售记录"));
                        sp.setDescription(@"ET.xlsx中，“销售记录”工作表的纸张大小应设置为A4");
                        sp.setSolution(@" ");
                        sp.setTotalScore(0.5);

                        sp.setWrongInfoTemplet(@"当前“销售记录”工作表未设置打印纸张大小为“A4”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点8.1.2异常!(" + e.Message + @")");
                    }

                    try
                    {
                        // Point 8.2.1 looks for the workbook-level defined name
                        // "_xlnm.Print_Titles", which SpreadsheetML uses to store the rows or
                        // columns repeated on every printed page.
                        ScorePoint sp = new ScorePoint("8.2.1", CheckPrs.CheckDefinedName(ref user_doc, ref answer_doc, "_xlnm.Print_Titles"));
                        sp.setDescription(@"ET.xlsx中，“销售记录”工作表应设置在打印时，每页都打印标题行");
                        sp.setSolution(@" ");
                        sp.setTotalScore(0.7);

                        sp.setWrongInfoTemplet(@"当前“销售记录”工作表在打印时，未设置每页都打印标题行。");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点8.2.1异常!(" + e.Message + @")");
                    }

                    //第二大点 “统计表”工作表
                    //操作要求：
                    //在“统计表”工作表中，按照试题要求进行以下操作，并将结果按照原文件名保存在考生文件夹中:
                    //1.在统计表中，使用数据透视表进行统计，效果参考图片文件。
                    //■需从销售记录工作表中获取数据
                    //■对参考效果中的内容进行调整，不得缺少原有信息：
                    //行区域为品类；列区域为品牌；统计内容为数量及金额
                    try
                    {
                        // Point 9.1.1 uses GetPrs15. That extractor marks the pivot table's
                        // worksheet source range true only for A1:K20 or A1:L20.
                        ScorePoint sp = new ScorePoint("9.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetPrs15));
                        sp.setDescription(@"ET.xlsx中，“统计表”工作表中应创建一个以“销售记录”工作表为数据源的数据透视表");
                        sp.setSolution(@" ");
                        sp.setTotalScore(1.5);

                        sp.setWrongInfoTemplet(@"当前“统计表”数据透视表数据来源设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.1.1异常!(" + e.Message + @")");
                    }

                    try
                    {
                        // Point 9.2.1 compares A3 of the statistics sheet, with line breaks
                        // removed by GetPrs14, against the answer. The pivot row label is expected
                        // there.
                        ScorePoint sp = new ScorePoint("9.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetPrs14));
                        sp.setDescription(@"ET.xlsx中，数据透视表的行区域应为“品类”字段");
                        sp.setSolution(@" ");
                        sp.setTotalScore(0.5);

                        sp.setWrongInfoTemplet(@"当前“统计表”数据透视表行标签设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.2异常!(" + e.Message + @")");
                    }

                    try
                    {
                        // Point 9.2.2 compares B1:C1 of the statistics sheet, again with line
                        // breaks stripped, through GetPrs11.
                        ScorePoint sp = new ScorePoint("9.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetPrs11));
                        sp.setDescription(@"ET.xlsx中，数据透视表的列区域应为“品牌”和“∑值”字段");
                        sp.setSolution(@" ");
                        sp.setTotalScore(0.5);

                        sp.setWrongInfoTemplet(@"当前“统计表”数据透视表列标签设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.3异常!(" + e.Message + @")");
                    }

                    try
                    {
                        // Point 9.2.3 compares the names of the first two pivot data fields,
                        // stored by GetPrs16 under the keys "1" and "2".
                        ScorePoint sp = new ScorePoint("9.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetPrs16));
                        sp.setDescription(@"ET.xlsx中，数据透视表的值区域应为“数量”和“金额”字段");
                        sp.setSolution(@" ");
                        sp.setTotalScore(0.8);

                        sp.setWrongInfoTemplet(@"当前“统计表”数据透视表中值区域设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.2.3异常!(" + e.Message + @")");
                    }

                    try
                    {
                        // Point 9.2.4 uses GetPrs18. It records B2, D2 and F2 only when each
                        // cell's merged pair is merged and its alignment text contains "center".
                        ScorePoint sp = new ScorePoint("9.2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetPrs18));
                        sp.setDescription(@"ET.xlsx中，数据透视表的第一行标题应为“品牌”，“品牌”所在单元格需“合并且居中排列”（效果参考示例表）");
                        sp.setSolution(@" ");
                        sp.setTotalScore(0.5);

                        sp.setWrongInfoTemplet(@"当前数据透视表的行标题单元格为按题目要求设置");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.5异常!(" + e.Message + @")");
                    }

                    //2.在数据透视表中进行以下操作
                    //(1)统计值区域,保留小数点后二位，按照货币形式显示（无须添加货币类型标识符（￥），效果参考示例表）
                    try
                    {
                        // Point 9.3.1 uses GetPrs17. It sets a currency flag when any number
                        // format in H4:I7 of the statistics sheet contains a yen or full-width yen
                        // sign.
                        ScorePoint sp = new ScorePoint("9.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetPrs17));
                        sp.setDescription(@"ET.xlsx中，数据透视表中所有“金额”列应设置成“货币格式”（示例效果：¥1,234.56）");
                        sp.setSolution(@" ");
                        sp.setTotalScore(1);

                        sp.setWrongInfoTemplet(@"当前“统计表”数据透视表中“金额”列未设置为货币格式");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.6异常!(" + e.Message + @")");
                    }


                    //(2)品类列按照“金额汇总”值进行降序排列（即金额列下的统计值从高到低排列）
                    try
                    {
                        // Point 9.4.1 checks the sort through cell text. If the categories are
                        // sorted by amount descending, A4:A6 list them in the same order as the
                        // answer workbook. Any other order makes the texts differ.
                        ScorePoint sp = new ScorePoint("9.4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "统计表", "A4:A6"));
                        sp.setDescription(@"ET.xlsx中，数据透视表中的“品类”列应设置为按“金额汇总”降序排列");
                        sp.setSolution(@" ");
                        sp.setTotalScore(1);

                        sp.setWrongInfoTemplet(@"当前“统计表”数据透视表中“品类”列未按“金额汇总”降序排序");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点9.4.1异常!(" + e.Message + @")");
                    }

                    //3.在数据透视表制作完成后，将“基础信息表”中“商品名称”列（B3:B17）中的文本“(内销)”、“(出口)”进行清除(需使用查找与替换操作)
                    try
                    {
                        // Point 10.1.1 compares the text of B3:B17 on the basic information sheet
                        // with the answer. Any leftover suffix in one cell makes that cell differ.
                        ScorePoint sp = new ScorePoint("10.1.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "基础信息表", "B3:B17"));
                        sp.setDescription(@"ET.xlsx中，在“基础信息表”工作表中，应使用查找替换将“商品名称”列（B3:B17）中的“(内销)”、“(出口)”内容清除");
                        sp.setSolution(@" ");
                        sp.setTotalScore(1);

                        sp.setWrongInfoTemplet(@"当前“基础信息表”工作表中未将“B3:B17”单元格中的“（内销）”“出口”内容删除");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点10.1.1异常!(" + e.Message + @")");
                    }

                    //将基础信息表中的“商品名称”列进行保护，只能选定该列的单元格，无法直接修改该列内容，密码为空。
                    try
                    {
                        // Point 10.2.1 compares sheet protection for the basic information sheet,
                        // passing the range B3:B17 along with the sheet name.
                        ScorePoint sp = new ScorePoint("10.2.1", CheckPrs.CheckSheetProtection(ref user_doc, ref answer_doc, "基础信息表", "B3:B17"));
                        sp.setDescription(@"ET.xlsx中，应对“基础信息表”工作表进行保护，密码为空");
                        sp.setSolution(@" ");
                        sp.setTotalScore(0.5);

                        sp.setWrongInfoTemplet(@"当前未对“基础信息表”工作表进行保护，或密码不为空");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点10.2.1异常!(" + e.Message + @")");
                    }

                    try
                    {
                        // Points 11.1.1 to 11.1.3 each compare the hyperlink of one cell on the
                        // contents sheet, B3, B4 and B5 in turn, with the answer workbook.
                        ScorePoint sp = new ScorePoint("11.1.1", CheckPrs.CheckHyperLink(ref user_doc, ref answer_doc, "目录", "B3"));
                        sp.setDescription(@"ET.xlsx中，“目录”工作表的B3单元格应插入超链接，链接到“销售记录”工作表");
                        sp.setSolution(@" ");
                        sp.setTotalScore(1);

                        sp.setWrongInfoTemplet(@"当前“目录”工作表中B3单元格未设置超链接为“销售记录”工作表");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点11.1.1异常!(" + e.Message + @")");
                    }

                    try
                    {
                        // Same hyperlink comparison for B4, with its own 1-point weight.
                        ScorePoint sp = new ScorePoint("11.1.2", CheckPrs.CheckHyperLink(ref user_doc, ref answer_doc, "目录", "B4"));
                        sp.setDescription(@"ET.xlsx中，“目录”工作表的B4单元格应插入超链接，链接到“统计表”工作表");
                        sp.setSolution(@" ");
                        sp.setTotalScore(1);

                        sp.setWrongInfoTemplet(@"当前“目录”工作表中B4单元格未设置超链接为“统计表”工作表");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点11.1.2异常!(" + e.Message + @")");
                    }

                    try
                    {
                        // Same hyperlink comparison for B5. The three hyperlink points together
                        // are worth 3.
                        ScorePoint sp = new ScorePoint("11.1.3", CheckPrs.CheckHyperLink(ref user_doc, ref answer_doc, "目录", "B5"));
                        sp.setDescription(@"ET.xlsx中，“目录”工作表的B5单元格应插入超链接，链接到“基础信息表”工作表");
                        sp.setSolution(@" ");
                        sp.setTotalScore(1);

                        sp.setWrongInfoTemplet(@"当前“目录”工作表中B5单元格未设置超链接为“基础信息表”工作表");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点11.1.3异常!(" + e.Message + @")");
                    }


                    try
                    {
                        // Point 11.1.4 compares the font name of B3:B5 on the contents sheet with
                        // the answer workbook.
                        ScorePoint sp = new ScorePoint("11.1.4", CheckPrs.CheckCellFontName(ref user_doc, ref answer_doc, "目录", "B3:B5", ""));
                        sp.setDescription(@"ET.xlsx中，“目录”工作表的B3:B5单元格的字体应设置为微软雅黑");
                        sp.setSolution(@" ");
                        sp.setTotalScore(0.5);

                        sp.setWrongInfoTemplet(@"当前“目录”工作表中B3:B5单元格设置错误");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点11.1.4异常!(" + e.Message + @")");
                    }


                    try
                    {
                        // Point 11.1.5 compares the font size of B3:B5 on the contents sheet with
                        // the answer workbook.
                        ScorePoint sp = new ScorePoint("11.1.5", CheckPrs.CheckCellFontSize(ref user_doc, ref answer_doc, "目录", "B3:B5", "11"));
                        sp.setDescription(@"ET.xlsx中，“目录”工作表的B3:B5单元格的字号应设置为10号");
                        sp.setSolution(@" ");
                        sp.setTotalScore(0.5);

                        sp.setWrongInfoTemplet(@"当前“目录”工作表中B3:B5单元格字体为{userValue}号");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点11.5异常!(" + e.Message + @")");
                    }


                    try
                    {
                        // Point 11.1.6 uses GetPrs19, the contents-sheet counterpart of GetPrs7,
                        // which reduces B3:B5 to one "color" flag.
                        ScorePoint sp = new ScorePoint("11.1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, GetPrs19));
                        sp.setDescription(@"ET.xlsx中，“目录”工作表的B3:B5单元格的颜色应设置为黑色，文本1");
                        sp.setSolution(@" ");
                        sp.setTotalScore(0.5);

                        sp.setWrongInfoTemplet(@"当前“目录”工作表中B3:B5单元格未设置字体颜色为“黑色，文本1”。");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点11.6异常!(" + e.Message + @")");
                    }

                    try
                    {
                        // Point 11.2.1 compares the table style applied over A2:C5 on the contents
                        // sheet. It is the last of the 33 points.
                        ScorePoint sp = new ScorePoint("11.2.1", CheckPrs.CheckTableStyleName(ref user_doc, ref answer_doc, "目录", "A2:C5"));
                        sp.setDescription(@"ET.xlsx中，“目录”工作表的A2:C5区域应转换为表格并套用“表样式中等深浅1”的表格样式");
                        sp.setSolution(@" ");
                        sp.setTotalScore(1);

                        sp.setWrongInfoTemplet(@"当前“目录”工作表中A2:C5单元格区域未设置表格样式为“表样式中等深浅1”");
                        sp.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(sp.getResult()); // 添加标准（子标准）结果到结果集合
                        totalScore += sp.getUserScore();

                        foreach (string wi in sp.getWrongInfo())
                        {
                            wrongInfo.Add(wi);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add(@"评分点11.7异常!(" + e.Message + @")");
                    }
                    // 基本上所有分支返回前都要关闭文档
                    answer_doc.Close();
                    // Reset to null after Close so that the field no longer refers to a closed
                    // document.
                    answer_doc = null;
                }
                // Reached whether or not the answer document opened, so the user document is
                // closed on both paths.
                user_doc.Close();
                user_doc = null;
            }

            // 根据实际情况修改下面的参数
            // 返回正确性数据
            if (data.Any()) results.Add("data", data);
            // 返回运行过程中获取的异常信息数据
            if (openDocErrors.Count() > 0) results.Add("OpenDocErrors", openDocErrors);
            // 返回评分点信息的数据
            if (wrongInfo.Count() > 0) results.Add("WrongInfo", wrongInfo);
            // 返回细项个数
            if (data.Count > 0) results.Add("Count", data.Count); //返回细项个数
            // Always written, even when no point ran. In that case the score is 0.
            results.Add("Score", totalScore);

            // Style的参数类型：string
            //【说明】该属性是可选的。
            //用于指定评分点序列的表示风格，通过该属性，可以将评分点序列简洁地展示
            //详情参见《13_判分程序的编写.md》文档

            results.Add("Style", "Table");
            // Returns the same instance field. Its keys were added with JObject.Add, which throws
            // on a key that already exists.
            return results;
        }

        // 需要自定义的函数入下

        public question_143429()
        {
        }

        /// <summary>
        /// D1换行内容
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>
        void GetPrs1(ref SpreadsheetDocument doc, ref JObject values)
        {
            // Both lookups return JObjects keyed by cell reference, as the wrap["D1"] access
            // shows. Example: value "商品名称\n（自动计算）" with wrap set gives {"D1": true}. The same text
            // without the newline, or with wrap unset, adds nothing.
            JObject data = GetPrs.GetCellValue(ref doc, "销售记录", "D1");
            JObject wrap = GetPrs.GetCellWrapText(ref doc, "销售记录", "D1");
            // Wrap must be present and non-empty before any value is considered. A matching value
            // in a cell without wrap text therefore scores nothing.
            if (wrap["D1"] != null && wrap["D1"].ToString() != "")
            {
                foreach (var arr in data)
                {
                    // Writes each value to standard output. This has no effect on what is
                    // recorded.
                    Console.WriteLine(arr.Value.ToString());
                    // Accepts only these two exact strings. They differ just in full-width versus
                    // ASCII parentheses, and any extra space or missing line break fails.
                    if (arr.Value.ToString() == "商品名称\n（自动计算）" || arr.Value.ToString() == "商品名称\n(自动计算)")
                    {
                        values.Add(arr.Key, true);
                    }
                }
            }
        }
        /// <summary>
        /// Same rule as GetPrs1 applied to E1: wrap text set and the exact two-line text with
        /// either parenthesis form.
        /// </summary>
        void GetPrs2(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject data = GetPrs.GetCellValue(ref doc, "销售记录", "E1");
            JObject wrap = GetPrs.GetCellWrapText(ref doc, "销售记录", "E1");
            if (wrap["E1"] != null && wrap["E1"].ToString() != "")
            {
                foreach (var arr in data)
                {
                    if (arr.Value.ToString() == "品类\n（自动计算）" || arr.Value.ToString() == "品类\n(自动计算)")
                    {
                        values.Add(arr.Key, true);
                    }
                }
            }
        }
        /// <summary>
        /// Same rule applied to F1. A match records the cell key with the value true.
        /// </summary>
        void GetPrs3(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject data = GetPrs.GetCellValue(ref doc, "销售记录", "F1");
            JObject wrap = GetPrs.GetCellWrapText(ref doc, "销售记录", "F1");
            if (wrap["F1"] != null && wrap["F1"].ToString() != "")
            {
                foreach (var arr in data)
                {
                    if (arr.Value.ToString() == "品牌\n（自动计算）" || arr.Value.ToString() == "品牌\n(自动计算)")
                    {
                        values.Add(arr.Key, true);
                    }
                }
            }
        }
        /// <summary>
        /// Same rule applied to G1, completing the four header cells checked in D1:G1.
        /// </summary>
        void GetPrs4(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject data = GetPrs.GetCellValue(ref doc, "销售记录", "G1");
            JObject wrap = GetPrs.GetCellWrapText(ref doc, "销售记录", "G1");
            if (wrap["G1"] != null && wrap["G1"].ToString() != "")
            {
                foreach (var arr in data)
                {
                    if (arr.Value.ToString() == "单价\n（自动计算）" || arr.Value.ToString() == "单价\n(自动计算)")
                    {
                        values.Add(arr.Key, true);
                    }
                }
            }
        }

        /// <summary>
        /// First asks for font sizes of the note written with ASCII parentheses. If any reported
        /// size is not "9", it asks again for the full-width form and keeps that second result
        /// whatever it contains. An empty first result passes the loop unchanged.
        /// </summary>
        void GetPrs5(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject data = GetPrs.GetCellFontSize(ref doc, "销售记录", "D1:G1","(自动计算)");
            foreach(var arr in data)
            {
                if(arr.Value.ToString() != "9")
                {
                    data = GetPrs.GetCellFontSize(ref doc, "销售记录", "D1:G1", "（自动计算）");
                    break;
                }
            }
            // The whole size map is stored under one key, so the comparison is against the
            // answer's complete map for D1:G1, not a single number.
            values.Add("fontsize", data);
        }

        /// <summary>
        /// Copies every entry from the two single-cell lookups into values. JObject.Add throws on a
        /// duplicate key, so the two lookups must yield distinct keys.
        /// </summary>
        void GetPrs6(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject obj1 = GetPrs.GetCellValue(ref doc, "基础信息表", "A10");
            foreach (var item in obj1)
            {
                values.Add(item.Key, item.Value);
            }
            JObject obj2 = GetPrs.GetCellValue(ref doc, "基础信息表", "A13");
            foreach (var item in obj2)
            {
                values.Add(item.Key, item.Value);
            }
        }

        /// <summary>
        /// Starts from true and turns false at the first colour that is not the expected name, then
        /// stops. An empty colour map leaves the flag true.
        /// </summary>
        void GetPrs7(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject data = GetPrs.GetCellFontColor(ref doc, "销售记录", "A3:J17");
            values.Add("color", true);
            foreach (var arr in data)
            {
                if (arr.Value.ToString() != "黑色")
                {
                    values["color"] = false;
                    break;
                }
            }
        }

        /// <summary>
        /// Formulas and values are read for the same range. A cell is kept only when the formula
        /// map has an entry under its key. Example: K5 with a formula is copied with its value,
        /// while K6 with a typed number is skipped.
        /// </summary>
        void GetPrs10(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject form = GetPrs.GetCellFormula(ref doc, "销售记录", "K2:K20");
            Console.WriteLine("5.1");
            JObject vals = GetPrs.GetCellValue(ref doc, "销售记录", "K2:K20");
            foreach(var arr in vals)
            {
                if(form[arr.Key] != null)
                {
                    values.Add(arr.Key, arr.Value);
                }
            }
        }

        /// <summary>
        /// Reads the pivot table source of the statistics sheet. If the source key is absent,
        /// nothing is added, and the user set stays empty.
        /// </summary>
        void GetPrs15(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject data = GetPrs.GetPivotTableDataSource(ref doc, "统计表", "");
            if (data["worksheetSource_ref"] != null)
            {
                // Accepts exactly two ranges, A1:K20 or A1:L20. Any other reference, such as
                // A1:K19, records false.
                if (data["worksheetSource_ref"].ToString() == "A1:K20" || data["worksheetSource_ref"].ToString() == "A1:L20")
                {
                    values.Add("worksheetSource_ref", true);
                }
                else
                {
                    values.Add("worksheetSource_ref", false);
                }
            }
        }
        /// <summary>
        /// Stores the A3 value with every "\n" removed, so a label broken over lines compares equal
        /// to one written on a single line.
        /// </summary>
        void GetPrs14(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject data = GetPrs.GetCellValue(ref doc, "统计表", "A3");
            foreach (var arr in data)
            {
                values.Add(arr.Key, arr.Value.ToString().Replace("\n", ""));
            }
        }
        /// <summary>
        /// Same newline stripping for each cell in B1:C1, keyed by whatever keys GetCellValue
        /// returns.
        /// </summary>
        void GetPrs11(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject data = GetPrs.GetCellValue(ref doc, "统计表", "B1:C1");
            foreach (var arr in data)
            {
                values.Add(arr.Key, arr.Value.ToString().Replace("\n", ""));
            }
        }

        /// <summary>
        /// Reads the names of the first and second data fields of the statistics sheet's pivot
        /// table. Every entry is stored under the fixed keys "1" and "2", so each lookup must
        /// return at most one entry or Add throws.
        /// </summary>
        void GetPrs16(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject obj1 = GetPrs.GetPivotTableDataFieldName(ref doc, "统计表", 1, 1);
            JObject obj2 = GetPrs.GetPivotTableDataFieldName(ref doc, "统计表", 1, 2);
            foreach(var arr in obj1)
            {
                values.Add("1", arr.Value);
            }
            foreach(var arr in obj2)
            {
                values.Add("2", arr.Value);
            }
        }

        /// <summary>
        /// Reads alignment for the three header cells and the merge state of their two-cell ranges.
        /// Each header counts only when its own range reports CellMerged "true".
        /// </summary>
        void GetPrs18(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject res1 = GetPrs.GetCellAlignment(ref doc, "统计表", "B2");
            JObject res2 = GetPrs.GetCellAlignment(ref doc, "统计表", "D2");
            JObject res3 = GetPrs.GetCellAlignment(ref doc, "统计表", "F2");
            JObject Merged1 = GetPrs.GetCellMerged(ref doc, "统计表", "B2:C2");
            JObject Merged2 = GetPrs.GetCellMerged(ref doc, "统计表", "D2:E2");
            JObject Merged3 = GetPrs.GetCellMerged(ref doc, "统计表", "F2:G2");
            if (Merged1["CellMerged"] != null && Merged1["CellMerged"].ToString() == "true")
            {
                foreach (var arr in res1)
                {
                    // Any alignment text containing "center" is accepted. The entry is stored
                    // under the key that GetCellAlignment returned.
                    if (arr.Value.ToString().Contains("center"))
                    {
                        values.Add(arr.Key, true);
                    }
                }
            }
            if (Merged2["CellMerged"] != null && Merged2["CellMerged"].ToString() == "true")
            {
                foreach (var arr in res2)
                {
                    if (arr.Value.ToString().Contains("center"))
                    {
                        values.Add(arr.Key, true);
                    }
                }
            }
            if (Merged3["CellMerged"] != null && Merged3["CellMerged"].ToString() == "true")
            {
                foreach (var arr in res3)
                {
                    if (arr.Value.ToString().Contains("center"))
                    {
                        values.Add(arr.Key, true);
                    }
                }
            }

        }
        void GetPrs17(ref SpreadsheetDocument doc, ref JObject values)
        {
            // Common.GetWorksheet can return null for this sheet name. In that case nothing is
            // added and the user set stays empty.
            Worksheet worksheet = Common.GetWorksheet(ref doc, "统计表");
            if (worksheet != null)
            {
                WorksheetPart worksheetPart = worksheet.WorksheetPart;
                // Requires at least one pivot table part on the sheet. Without one, no number
                // formats are read at all.
                if (worksheetPart.PivotTableParts.Count() >= 1)
                {
                    if (worksheetPart != null)
                    {
                        foreach (PivotTablePart pivotTablePart in worksheetPart.PivotTableParts)
                        {
                            PivotTableDefinition def = pivotTablePart.PivotTableDefinition;
                            // The format range H4:I7 is fixed and does not depend on the pivot
                            // part being visited.
                            JObject res = GetPrs.GetCellsNumberingFormatCode(ref doc,"统计表",new string[] { "H4:I7"});
                            Console.WriteLine(res);
                            foreach (var arr in res)
                            {
                                // Accepts either the yen sign or the full-width yen sign anywhere
                                // in the format code. Example: a code containing "￥#,##0.00" sets
                                // "货币" true.
                                if (arr.Value.ToString().Contains("¥") || arr.Value.ToString().Contains("￥"))
                                {
                                    // Stops scanning after the first currency format, since one
                                    // match is enough to set the flag.
                                    values.Add("货币", true);
                                    break;
                                }
                            }
                        }
                    }
                }
            }
        }
        void GetPrs19(ref SpreadsheetDocument doc, ref JObject values)
        {
            // Same all-black test as GetPrs7, applied to B3:B5 of the contents sheet. An empty
            // colour map again leaves "color" true.
            JObject data = GetPrs.GetCellFontColor(ref doc, "目录", "B3:B5");
            values.Add("color", true);
            foreach (var arr in data)
            {
                if (arr.Value.ToString() != "黑色")
                {
                    values["color"] = false;
                    break;
                }
            }
        }


    }
}
