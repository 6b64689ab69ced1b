/*
 * Grades a submitted workbook against a reference workbook for a seven-part spreadsheet exercise
 * and returns the outcome as one JObject. Check opens the user document, then the answer document,
 * through Common.OpenDoc. If both open, it runs forty scoring points in a fixed order, each inside
 * its own try block. Each point builds a ScorePoint from a CheckPrs comparison, appends its result
 * to the shared result array, adds its user score to totalScore and copies its messages into
 * wrongInfo. Both documents are closed before the summary object is built from these accumulators,
 * so one instance holds the state of exactly one grading run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Excel;
using SparklineGroups = DocumentFormat.OpenXml.Office2010.Excel.SparklineGroups;

/// <summary>
/// 142622试卷的判分程序
/// </summary>
namespace Excel.Questions
{
    /// <summary>
    /// Holds the accumulators and document handles that Check fills in. Check resets none of them,
    /// so a second call on the same instance would keep adding to totalScore and the arrays. It
    /// would also call results.Add for Score and Style a second time, which throws because a
    /// Newtonsoft JObject rejects a property name it already holds. A fresh instance per grading
    /// run keeps every key written once.
    /// </summary>
    class question_142622
    {
        /// <summary>
        /// Running sum of getUserScore over every scoring point that got past its check call. A
        /// point whose block throws before its score line adds nothing here. The value starts at 0,
        /// so a run where no document opens still reports a Score of 0.
        /// </summary>
        private double totalScore = 0; //题目得分
        /// <summary>
        /// Summary returned by Check. It is written only after every scoring point has run and both
        /// documents are closed. Depending on what happened, it holds data, OpenDocErrors,
        /// WrongInfo and Count, and on every path it holds Score and Style.
        /// </summary>
        private JObject results = new JObject(); //题目结果
        /// <summary>
        /// One entry per scoring point whose getResult call was reached, in the order the points
        /// run. A point whose check call throws adds nothing, so the final Count can be below
        /// forty.
        /// </summary>
        private JArray result = new JArray(); //题目各踩分点结果
        /// <summary>
        /// Gathers every string that Common.OpenDoc yields for either document. CheckUserFileOpened
        /// reads this array while point 1.1 runs, so any message stored by then turns the File
        /// property false.
        /// </summary>
        private JArray openDocErrors = new JArray(); // 文档打开错误
        /// <summary>
        /// Flat list of per-point messages from ScorePoint.getWrongInfo. It also gets one line for
        /// each point whose block threw, made from a fixed prefix plus the exception's Message.
        /// </summary>
        private JArray wrongInfo = new JArray(); //文档中的错误记录

        /// <summary>
        /// Second argument to Common.OpenDoc for the user path. answer_file holds the same text, so
        /// the two OpenDoc calls differ only in the path and the ref field they fill.
        /// </summary>
        private const string user_file = "Excel.xlsx"; //用户文档
        private const string source_file = "Excel素材.xlsx"; // 素材文档
        /// <summary>
        /// Passed alongside answer_file_path when the reference workbook is opened. The path, not
        /// this name, is what distinguishes it from the user document in the call.
        /// </summary>
        private const string answer_file = "Excel.xlsx"; // 标准答案文档路径


        //各文档打开后的对象
        private SpreadsheetDocument user_doc; //用户文档
        private SpreadsheetDocument source_doc; //素材文档
        /// <summary>
        /// Filled by the second OpenDoc call, which runs only when user_doc opened. Check closes it
        /// and sets it back to null right after the last scoring point, before the user document is
        /// closed.
        /// </summary>
        private SpreadsheetDocument answer_doc; //标准答案文档

        //程序可用性，如果程序可用，则返回available，否则返回errMsg报错信息
        public string Availability()
        {
            // Returns the fixed text "available" without touching any document or field. A caller
            // that tests this value therefore always sees the grader as usable.
            return "available";
        }

        //检查函数
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Opens the user workbook first. The answer workbook is tried only when user_doc ends
            // up non-null, and scoring runs only when both handles are set. Every string OpenDoc
            // yields is kept in openDocErrors, even when the handle is also set. All per-point
            // failures are caught inside their own blocks, so control reaches the summary code and
            // the method returns a JObject holding at least Score and Style.
            foreach (string err in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                // A message stored here does not by itself stop grading when user_doc is set. It
                // does make point 1.1 record File as false later on.
                openDocErrors.Add(err);
            }
            // A null user_doc skips the answer document and every scoring point. The returned
            // object then carries only OpenDocErrors when there are any, Score 0 and Style Table.
            if (user_doc != null)
            {
                // The answer workbook is the reference for every comparison below. Its open errors
                // go into the same array as the user's, so the output does not say which of the
                // two files produced a given message.
                foreach (string err in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(err);
                }

                // Without a reference document no point runs and result stays empty, so data and
                // Count are left out. The user document is still closed below.
                if (answer_doc != null)
                {

                    //评分点开始

                    #region 第一题

                    #region 评分点 1.1

                    try
                    {
                        // Point 1.1 passes CheckUserFileOpened as the delegate to
                        // CheckPrs.CheckCustomProperties in Equal mode. That delegate never reads
                        // the document it is given; it writes File from openDocErrors alone. Both
                        // OpenDoc calls have finished by the time this line runs, so the outcome
                        // rests on whether either of them reported anything. It is worth 0.5.
                        ScorePoint sp1_1 = new ScorePoint("1.1",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckUserFileOpened, CheckPrs.CheckMode.Equal));
                        // The description, solution and wrong-info template are fixed Chinese
                        // texts handed to ScorePoint. None of them affect what CheckPrs compares;
                        // they only shape what ScorePoint reports back through getResult and
                        // getWrongInfo.
                        sp1_1.setDescription("应将“Excel素材.xlsx”另存为“Excel.xlsx”");
                        sp1_1.setSolution("");
                        // The figure set here is the most this point is configured to give. The
                        // amount actually added to totalScore is whatever getUserScore returns two
                        // lines further down.
                        sp1_1.setTotalScore(0.5);
                        sp1_1.setWrongInfoTemplet("当前不存在“Excel.xlsx”文档");
                        // Every point in Check uses this same marking mode. Changing it here
                        // changes only how ScorePoint grades point 1.1; the other thirty-nine
                        // points set it separately.
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The result is appended before the score and messages are read. So if
                        // getUserScore or getWrongInfo throws, the entry stays in result while the
                        // catch adds a message and no score for this point.
                        result.Add(sp1_1.getResult());
                        this.totalScore += sp1_1.getUserScore();
                        // Messages are copied one string at a time, so the final WrongInfo array
                        // is flat rather than holding one nested array per point.
                        foreach (string err in sp1_1.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception raised from the constructor call onward lands here. The
                        // remaining points still run because each has its own try block, and the
                        // message keeps the exception text so the cause can be read in the output.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    #endregion
                    
                    #endregion

                    #region 第二题

                    #region 评分点2.1

                    try
                    {
                        List<string> li = new List<string>();
                        li.Add("BY-08001");
                        li.Add("BY-08022");
                        li.Add("BY-08046");
                        li.Add("BY-08069");
                        li.Add("BY-08105");
                        li.Add("BY-08130");
                        // Point 2.1 grades column E of 销售订单, rows 3 to 678, through a delegate
                        // that keeps only cells whose formula text contains VLOOKUP. A cell with
                        // another formula, or with none, adds no key at all. Such a cell can only
                        // show up as a key present for one document and absent for the other.
                        // Worth 1.0.
                        ScorePoint sp2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc,
                            ref answer_doc, ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Formula text and evaluated values are both read from doc, the
                                // document handed to the delegate. The values therefore belong to
                                // the same workbook as the formulas, whichever document
                                // CheckCustomProperties passes in.
                                JObject user_cell_formula = GetPrs.GetCellFormula(ref doc, "销售订单", "E3:E678");
                                JObject ans_cell_value = GetPrs.GetCellValue(ref doc, "销售订单", "E3:E678", true);

                                // The loop walks the formula JObject in the order GetCellFormula
                                // filled it. Each key is a cell address such as E3, and that
                                // address becomes the key written into values.
                                foreach (var kvp in user_cell_formula)
                                {
                                    // string.Contains is an ordinal, case-sensitive search, so
                                    // only the upper-case text VLOOKUP qualifies. The function may
                                    // appear anywhere in the formula, so a VLOOKUP nested inside
                                    // another function is also accepted.
                                    if (kvp.Value.ToString().Contains("VLOOKUP"))
                                    {
                                        // Rows E3 to E8 are compared by address text. For these
                                        // six cells only the presence of VLOOKUP matters; the
                                        // looked-up result is not examined.
                                        if (kvp.Key.ToString() == "E3" || kvp.Key.ToString() == "E4" ||
                                            kvp.Key.ToString() == "E5" || kvp.Key.ToString() == "E6" ||
                                            kvp.Key.ToString() == "E7" || kvp.Key.ToString() == "E8")
                                        {
                                            // Any of the first six VLOOKUP cells records plain
                                            // true. For example, E5 holding =VLOOKUP(D5,...) gives
                                            // values["E5"] = true whatever it evaluates to.
                                            values.Add(kvp.Key, true);
                                        }
                                        else
                                        {
                                            // From E9 downward the evaluated value is recorded
                                            // instead of true. So a VLOOKUP there that returns a
                                            // different code from the reference gives a different
                                            // value under the same key.
                                            values.Add(kvp.Key, ans_cell_value[kvp.Key]);
                                        }
                                    }
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        // The texts below apply only to point 2.1. The solution text is a fixed
                        // instruction string with no influence on the comparison.
                        sp2_1.setDescription("销售订单工作表中，图书编号列应使用Vlookup函数求出对应值");
                        sp2_1.setSolution("在销售订单工作表中，选择E3单元格，切换到公式选项卡，在“查找与引用”里面找到VLOOKUP函数。弹出对话框。步骤3:第一行点击D3单元格([@图书名称])，第二行切换到“图书编目表”中选择A2: B9单元格，第三行写2，第四行写“FALSE(精确匹配)”。紫色框内出现图书编号，说明匹配成功了。点击确定。");
                        sp2_1.setTotalScore(1.0);
                        sp2_1.setWrongInfoTemplet("当前“销售订单”工作表“图书编号”列输入的公式错误");
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_1.getResult());
                        this.totalScore += sp2_1.getUserScore();
                        foreach (string err in sp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #endregion

                    #region 第三题

                    #region 评分点3.1

                    try
                    {
                        // Point 3.1 judges the sort order from two fixed cells of 销售订单 in the
                        // document given to the delegate. It records BY-08086 as true when either
                        // A87 or A3 holds exactly that text. For example, A3 = BY-08001 and A87 =
                        // BY-08086 gives true, while A3 = BY-08001 and A87 = BY-08090 gives false.
                        // Worth 0.5.
                        ScorePoint sp3_1 = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Both lookups read doc. If a returned JObject lacks the requested
                                // address, the indexer gives null and the ToString call below
                                // throws. The catch then records a message, and this point adds no
                                // result and no score.
                                JObject user_result = GetPrs.GetCellValue(ref doc, "销售订单", "A87", true);
                                JObject ans_result = GetPrs.GetCellValue(ref doc, "销售订单", "A3", true);
                                // The test compares whole strings with ==, so surrounding spaces
                                // or different letter case in the cell make the test false.
                                if (user_result["A87"].ToString() == "BY-08086" || ans_result["A3"].ToString() == "BY-08086")
                                {
                                    // The key is written on both branches, so it exists for every
                                    // document that gets this far, and only its value can differ
                                    // between them.
                                    values.Add("BY-08086", true);
                                }
                                else
                                {
                                    values.Add("BY-08086", false);
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        sp3_1.setDescription("销售订单工作表中，订单编号列应升序排序");
                        sp3_1.setSolution("。");
                        sp3_1.setTotalScore(0.5);
                        sp3_1.setWrongInfoTemplet("当前“销售订单”工作表“订单编号”列，未设置升序排序");
                        sp3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_1.getResult());
                        this.totalScore += sp3_1.getUserScore();
                        foreach (string err in sp3_1.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点3.2

                    try
                    {
                        // Point 3.2 has CheckCellConditionalFormattingRuleExtra compare the
                        // conditional formatting rules on A3:A678 of 销售订单 between the user and
                        // answer documents in Equal mode. The further arguments null, true, false
                        // and false are passed as they stand. Worth 0.3.
                        ScorePoint sp3_2 = new ScorePoint("3.2", CheckPrs.CheckCellConditionalFormattingRuleExtra(ref user_doc, ref answer_doc, "销售订单", "A3:A678"
                            , CheckPrs.CheckMode.Equal, null, true, false, false));
                        sp3_2.setDescription("销售订单工作表中，订单编号列应将重复值修改为标准色-紫色字体");
                        sp3_2.setSolution("");
                        sp3_2.setTotalScore(0.3);
                        sp3_2.setWrongInfoTemplet("当前“销售订单”工作表重复的订单编号数值字体未标记为紫色");
                        sp3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp3_2.getResult());
                        this.totalScore += sp3_2.getUserScore();
                        foreach (string err in sp3_2.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure in the formatting comparison is recorded with the exception
                        // text, and nothing for this point is added to result or totalScore.
                        wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点3.3

                    try
                    {
                        // Point 3.3 compares only the six cells A3:A8 as text, with the trailing
                        // true passed through to CheckCellText. A difference below row 8 does not
                        // affect this point. Worth 0.3.
                        ScorePoint sp3_3 = new ScorePoint("3.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "销售订单", "A3:A8",
                            CheckPrs.CheckMode.Equal, true));
                        sp3_3.setDescription("销售订单工作表中，订单编号列应将重复值置于顶端");
                        sp3_3.setSolution("");
                        sp3_3.setTotalScore(0.3);
                        sp3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Here the wrong-info template is set after the marking mode rather than
                        // before it. Every setter still runs before getResult, as in the other
                        // points.
                        sp3_3.setWrongInfoTemplet("当前“销售订单”工作表中所有标记为紫色的字体未排列在销售订单列表区域的顶端");
                        result.Add(sp3_3.getResult());
                        this.totalScore += sp3_3.getUserScore();
                        foreach (string err in sp3_3.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #endregion

                    #region 第四题

                    #region 评分点4.1

                    try
                    {
                        // Points 4.1 to 4.12 each compare one column, B through M in turn, over
                        // rows 4 to 11 of 2013年图书销售分析, using CheckCellText in Equal mode. Point
                        // 4.13 compares the row B12:M12. Each is worth 1.0, so this block can
                        // contribute up to 13.0.
                        ScorePoint sp4_1 = new ScorePoint("4.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2013年图书销售分析", "B4:B11",
                            CheckPrs.CheckMode.Equal, true));
                        sp4_1.setDescription("2013年图书销售分析工作表中，B4:B11的值应与参考答案一致");
                        sp4_1.setSolution("");
                        // The same 1.0 is set on all thirteen points in this block. Changing one
                        // column's weight means editing only that point's setTotalScore call.
                        sp4_1.setTotalScore(1.0);
                        sp4_1.setWrongInfoTemplet("当前“2013年图书销售分析”工作表中B4:B11的值与参考答案不一致");
                        sp4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_1.getResult());
                        this.totalScore += sp4_1.getUserScore();
                        foreach (string err in sp4_1.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点4.2

                    try
                    {
                        // Column C is its own ScorePoint with its own try block, so a wrong value
                        // here costs only point 4.2 and does not stop columns D to M from being
                        // graded.
                        ScorePoint sp4_2 = new ScorePoint("4.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2013年图书销售分析", "C4:C11",
                            CheckPrs.CheckMode.Equal, true));
                        sp4_2.setDescription("2013年图书销售分析工作表中，C4:C11的值应与参考答案一致");
                        sp4_2.setSolution("");
                        sp4_2.setTotalScore(1.0);
                        sp4_2.setWrongInfoTemplet("当前“2013年图书销售分析”工作表中C4:C11的值与参考答案不一致");
                        sp4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_2.getResult());
                        this.totalScore += sp4_2.getUserScore();
                        foreach (string err in sp4_2.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点4.3

                    try
                    {
                        // Column D follows the same pattern: eight cells, D4 to D11, compared as
                        // text with the trailing true passed to CheckCellText.
                        ScorePoint sp4_3 = new ScorePoint("4.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2013年图书销售分析", "D4:D11",
                            CheckPrs.CheckMode.Equal, true));
                        sp4_3.setDescription("2013年图书销售分析工作表中，D4:D11的值应与参考答案一致");
                        sp4_3.setSolution("");
                        sp4_3.setTotalScore(1.0);
                        sp4_3.setWrongInfoTemplet("当前“2013年图书销售分析”工作表中D4:D11的值与参考答案不一致");
                        sp4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_3.getResult());
                        this.totalScore += sp4_3.getUserScore();
                        foreach (string err in sp4_3.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点4.4

                    try
                    {
                        ScorePoint sp4_4 = new ScorePoint("4.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2013年图书销售分析", "E4:E11",
                            CheckPrs.CheckMode.Equal, true));
                        sp4_4.setDescription("2013年图书销售分析工作表中，E4:E11的值应与参考答案一致");
                        sp4_4.setSolution("");
                        sp4_4.setTotalScore(1.0);
                        sp4_4.setWrongInfoTemplet("当前“2013年图书销售分析”工作表中E4:E11的值与参考答案不一致");
                        sp4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_4.getResult());
                        this.totalScore += sp4_4.getUserScore();
                        foreach (string err in sp4_4.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点4.5

                    try
                    {
                        // Point 4.5 covers F4:F11. Its description and template name the range
                        // explicitly, so the output shows which column failed.
                        ScorePoint sp4_5 = new ScorePoint("4.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2013年图书销售分析", "F4:F11",
                            CheckPrs.CheckMode.Equal, true));
                        sp4_5.setDescription("2013年图书销售分析工作表中，F4:F11的值应与参考答案一致");
                        sp4_5.setSolution("");
                        sp4_5.setTotalScore(1.0);
                        sp4_5.setWrongInfoTemplet("当前“2013年图书销售分析”工作表中F4:F11的值与参考答案不一致");
                        sp4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_5.getResult());
                        this.totalScore += sp4_5.getUserScore();
                        foreach (string err in sp4_5.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点4.6

                    try
                    {
                        ScorePoint sp4_6 = new ScorePoint("4.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2013年图书销售分析", "G4:G11",
                            CheckPrs.CheckMode.Equal, true));
                        sp4_6.setDescription("2013年图书销售分析工作表中，G4:G11的值应与参考答案一致");
                        sp4_6.setSolution("");
                        sp4_6.setTotalScore(1.0);
                        sp4_6.setWrongInfoTemplet("当前“2013年图书销售分析”工作表中G4:G11的值与参考答案不一致");
                        sp4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_6.getResult());
                        this.totalScore += sp4_6.getUserScore();
                        foreach (string err in sp4_6.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点4.7

                    try
                    {
                        // Point 4.7 covers H4:H11. Its texts, like those of every column point,
                        // repeat the exact range that is compared.
                        ScorePoint sp4_7 = new ScorePoint("4.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2013年图书销售分析", "H4:H11",
                            CheckPrs.CheckMode.Equal, true));
                        sp4_7.setDescription("2013年图书销售分析工作表中，H4:H11的值应与参考答案一致");
                        sp4_7.setSolution("");
                        sp4_7.setTotalScore(1.0);
                        sp4_7.setWrongInfoTemplet("当前“2013年图书销售分析”工作表中H4:H11的值与参考答案不一致");
                        sp4_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_7.getResult());
                        this.totalScore += sp4_7.getUserScore();
                        foreach (string err in sp4_7.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点4.8

                    try
                    {
                        ScorePoint sp4_8 = new ScorePoint("4.8", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2013年图书销售分析", "I4:I11",
                            CheckPrs.CheckMode.Equal, true));
                        sp4_8.setDescription("2013年图书销售分析工作表中，I4:I11的值应与参考答案一致");
                        sp4_8.setSolution("");
                        sp4_8.setTotalScore(1.0);
                        sp4_8.setWrongInfoTemplet("当前“2013年图书销售分析”工作表中I4:I11的值与参考答案不一致");
                        sp4_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_8.getResult());
                        this.totalScore += sp4_8.getUserScore();
                        foreach (string err in sp4_8.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点4.9

                    try
                    {
                        // Point 4.9 covers J4:J11. Because the range is written into the call as a
                        // literal, moving the table on the sheet would need every range in this
                        // block changed.
                        ScorePoint sp4_9 = new ScorePoint("4.9", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2013年图书销售分析", "J4:J11",
                            CheckPrs.CheckMode.Equal, true));
                        sp4_9.setDescription("2013年图书销售分析工作表中，J4:J11的值应与参考答案一致");
                        sp4_9.setSolution("");
                        sp4_9.setTotalScore(1.0);
                        sp4_9.setWrongInfoTemplet("当前“2013年图书销售分析”工作表中J4:J11的值与参考答案不一致");
                        sp4_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_9.getResult());
                        this.totalScore += sp4_9.getUserScore();
                        foreach (string err in sp4_9.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点4.10

                    try
                    {
                        ScorePoint sp4_10 = new ScorePoint("4.10", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2013年图书销售分析", "K4:K11",
                            CheckPrs.CheckMode.Equal, true));
                        sp4_10.setDescription("2013年图书销售分析工作表中，K4:K11的值应与参考答案一致");
                        sp4_10.setSolution("");
                        sp4_10.setTotalScore(1.0);
                        sp4_10.setWrongInfoTemplet("当前“2013年图书销售分析”工作表中K4:K11的值与参考答案不一致");
                        sp4_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_10.getResult());
                        this.totalScore += sp4_10.getUserScore();
                        foreach (string err in sp4_10.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点4.11

                    try
                    {
                        // Point 4.11 covers L4:L11. Like the other column points, it reads only
                        // rows 4 to 11 and never row 12.
                        ScorePoint sp4_11 = new ScorePoint("4.11", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2013年图书销售分析", "L4:L11",
                            CheckPrs.CheckMode.Equal, true));
                        sp4_11.setDescription("2013年图书销售分析工作表中，L4:L11的值应与参考答案一致");
                        sp4_11.setSolution("");
                        sp4_11.setTotalScore(1.0);
                        sp4_11.setWrongInfoTemplet("当前“2013年图书销售分析”工作表中L4:L11的值与参考答案不一致");
                        sp4_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_11.getResult());
                        this.totalScore += sp4_11.getUserScore();
                        foreach (string err in sp4_11.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点4.12

                    try
                    {
                        // Column M is the last monthly column compared, closing the B to M
                        // sequence of twelve columns.
                        ScorePoint sp4_12 = new ScorePoint("4.12", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2013年图书销售分析", "M4:M11",
                            CheckPrs.CheckMode.Equal, true));
                        sp4_12.setDescription("2013年图书销售分析工作表中，M4:M11的值应与参考答案一致");
                        sp4_12.setSolution("");
                        sp4_12.setTotalScore(1.0);
                        sp4_12.setWrongInfoTemplet("当前“2013年图书销售分析”工作表中M4:M11的值与参考答案不一致");
                        sp4_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_12.getResult());
                        this.totalScore += sp4_12.getUserScore();
                        foreach (string err in sp4_12.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点4.13

                    try
                    {
                        // Point 4.13 compares twelve cells across row 12 instead of eight down a
                        // column. A workbook whose rows 4 to 11 all match but whose row 12 differs
                        // loses only this point.
                        ScorePoint sp4_13 = new ScorePoint("4.13", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "2013年图书销售分析", "B12:M12",
                            CheckPrs.CheckMode.Equal, true));
                        sp4_13.setDescription("2013年图书销售分析工作表中，B12:M12的值应与参考答案一致");
                        sp4_13.setSolution("");
                        sp4_13.setTotalScore(1.0);
                        sp4_13.setWrongInfoTemplet("当前“2013年图书销售分析”工作表中B12:M12的值与参考答案不一致");
                        sp4_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp4_13.getResult());
                        this.totalScore += sp4_13.getUserScore();
                        foreach (string err in sp4_13.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #endregion

                    #region 第五题

                    #region 评分点5.1

                    try
                    {
                        // Point 5.1 copies two entries from GetSparklineGroupType into values:
                        // miniChartType and the N4 entry, each only when present. A sheet lacking
                        // them contributes no keys rather than null ones. Worth 0.5.
                        ScorePoint sp5_1 = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // The lookup runs afresh inside each delegate, so the sheet is
                                // read once for every sparkline point rather than once for the
                                // block.
                                JObject chartType = GetPrs.GetSparklineGroupType(ref doc, "2013年图书销售分析");

                                // The JObject indexer returns null for a missing property name.
                                // These null tests rely on that to skip absent entries instead of
                                // throwing.
                                if (chartType["miniChartType"] != null)
                                {
                                    values.Add("miniChartType", chartType["miniChartType"]);
                                }
                                if (chartType["N4"] != null)
                                {
                                    values.Add("N4", chartType["N4"]);
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        // The description names B4:M4 as the data source, but the delegate copies
                        // only the type and the N4 entry; any range information has to be inside
                        // that entry to count.
                        sp5_1.setDescription("2013年图书销售分析工作表中，N4应为存在迷你折线图，且数据源为B4:M4");
                        sp5_1.setSolution("步骤1：选择N4单元格，切换到“插入”选项卡，单击“迷你图”组中的“折线图”按钮，弹出对话框。步骤2:数据范围选择B4: M4单元格。点击确定。步骤3:切换到“设计”选项卡，勾选“高点”和“低点”复选框。步骤4:选中N4单元格向下拉填充至N11单元格。");
                        sp5_1.setTotalScore(0.5);
                        sp5_1.setWrongInfoTemplet("当前“2013年图书销售分析”工作表N4单元格中迷你折线图设置错误");
                        sp5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_1.getResult());
                        this.totalScore += sp5_1.getUserScore();
                        foreach (string err in sp5_1.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点5.2

                    try
                    {
                        // Point 5.2 is identical to 5.1 except that the cell key is N5.
                        // miniChartType is copied again, so the chart type counts in each of the
                        // eight points 5.1 to 5.8.
                        ScorePoint sp5_2 = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                JObject chartType = GetPrs.GetSparklineGroupType(ref doc, "2013年图书销售分析");

                                if (chartType["miniChartType"] != null)
                                {
                                    values.Add("miniChartType", chartType["miniChartType"]);
                                }
                                if (chartType["N5"] != null)
                                {
                                    values.Add("N5", chartType["N5"]);
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        sp5_2.setDescription("2013年图书销售分析工作表中，N5应为存在迷你折线图，且数据源为B5:M5");
                        sp5_2.setSolution("");
                        sp5_2.setTotalScore(0.5);
                        sp5_2.setWrongInfoTemplet("当前“2013年图书销售分析”工作表N5单元格中迷你折线图设置错误");
                        sp5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_2.getResult());
                        this.totalScore += sp5_2.getUserScore();
                        foreach (string err in sp5_2.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点5.3

                    try
                    {
                        // Point 5.3 looks up the N6 entry. A workbook with no sparkline at N6 but
                        // a matching chart type still records miniChartType, so only the N6 key
                        // differs.
                        ScorePoint sp5_3 = new ScorePoint("5.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                JObject chartType = GetPrs.GetSparklineGroupType(ref doc, "2013年图书销售分析");

                                if (chartType["miniChartType"] != null)
                                {
                                    values.Add("miniChartType", chartType["miniChartType"]);
                                }
                                if (chartType["N6"] != null)
                                {
                                    values.Add("N6", chartType["N6"]);
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        sp5_3.setDescription("2013年图书销售分析工作表中，N6应为存在迷你折线图，且数据源为B6:M6");
                        sp5_3.setSolution("");
                        sp5_3.setTotalScore(0.5);
                        sp5_3.setWrongInfoTemplet("当前“2013年图书销售分析”工作表N6单元格中迷你折线图设置错误");
                        sp5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_3.getResult());
                        this.totalScore += sp5_3.getUserScore();
                        foreach (string err in sp5_3.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点5.4

                    try
                    {
                        // Point 5.4 uses N7. Each point's delegate builds a fresh values object
                        // with at most two keys, so points 5.1 to 5.8 do not share entries.
                        ScorePoint sp5_4 = new ScorePoint("5.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                JObject chartType = GetPrs.GetSparklineGroupType(ref doc, "2013年图书销售分析");

                                if (chartType["miniChartType"] != null)
                                {
                                    values.Add("miniChartType", chartType["miniChartType"]);
                                }
                                if (chartType["N7"] != null)
                                {
                                    values.Add("N7", chartType["N7"]);
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        sp5_4.setDescription("2013年图书销售分析工作表中，N7应为存在迷你折线图，且数据源为B7:M7");
                        sp5_4.setSolution("");
                        sp5_4.setTotalScore(0.5);
                        sp5_4.setWrongInfoTemplet("当前“2013年图书销售分析”工作表N7单元格中迷你折线图设置错误");
                        sp5_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_4.getResult());
                        this.totalScore += sp5_4.getUserScore();
                        foreach (string err in sp5_4.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点5.5

                    try
                    {
                        // Point 5.5 uses N8, following the same two-key pattern.
                        ScorePoint sp5_5 = new ScorePoint("5.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                JObject chartType = GetPrs.GetSparklineGroupType(ref doc, "2013年图书销售分析");

                                if (chartType["miniChartType"] != null)
                                {
                                    values.Add("miniChartType", chartType["miniChartType"]);
                                }
                                if (chartType["N8"] != null)
                                {
                                    values.Add("N8", chartType["N8"]);
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        sp5_5.setDescription("2013年图书销售分析工作表中，N8应为存在迷你折线图，且数据源为B8:M8");
                        sp5_5.setSolution("");
                        sp5_5.setTotalScore(0.5);
                        sp5_5.setWrongInfoTemplet("当前“2013年图书销售分析”工作表N8单元格中迷你折线图设置错误");
                        sp5_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_5.getResult());
                        this.totalScore += sp5_5.getUserScore();
                        foreach (string err in sp5_5.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点5.6

                    try
                    {
                        // Point 5.6 uses N9, following the same two-key pattern.
                        ScorePoint sp5_6 = new ScorePoint("5.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                JObject chartType = GetPrs.GetSparklineGroupType(ref doc, "2013年图书销售分析");

                                if (chartType["miniChartType"] != null)
                                {
                                    values.Add("miniChartType", chartType["miniChartType"]);
                                }
                                if (chartType["N9"] != null)
                                {
                                    values.Add("N9", chartType["N9"]);
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        sp5_6.setDescription("2013年图书销售分析工作表中，N9应为存在迷你折线图，且数据源为B9:M9");
                        sp5_6.setSolution("");
                        sp5_6.setTotalScore(0.5);
                        sp5_6.setWrongInfoTemplet("当前“2013年图书销售分析”工作表N9单元格中迷你折线图设置错误");
                        sp5_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_6.getResult());
                        this.totalScore += sp5_6.getUserScore();
                        foreach (string err in sp5_6.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点5.7

                    try
                    {
                        // Point 5.7 uses N10. The key is matched by exact property name in the
                        // JObject, so N10 and N1 are distinct here.
                        ScorePoint sp5_7 = new ScorePoint("5.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                JObject chartType = GetPrs.GetSparklineGroupType(ref doc, "2013年图书销售分析");

                                if (chartType["miniChartType"] != null)
                                {
                                    values.Add("miniChartType", chartType["miniChartType"]);
                                }
                                if (chartType["N10"] != null)
                                {
                                    values.Add("N10", chartType["N10"]);
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        sp5_7.setDescription("2013年图书销售分析工作表中，N10应为存在迷你折线图，且数据源为B10:M10");
                        sp5_7.setSolution("");
                        sp5_7.setTotalScore(0.5);
                        sp5_7.setWrongInfoTemplet("当前“2013年图书销售分析”工作表N10单元格中迷你折线图设置错误");
                        sp5_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_7.getResult());
                        this.totalScore += sp5_7.getUserScore();
                        foreach (string err in sp5_7.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点5.8

                    try
                    {
                        // Point 5.8 closes the type checks with N11. Together, points 5.1 to 5.8
                        // carry up to 4.0.
                        ScorePoint sp5_8 = new ScorePoint("5.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                JObject chartType = GetPrs.GetSparklineGroupType(ref doc, "2013年图书销售分析");

                                if (chartType["miniChartType"] != null)
                                {
                                    values.Add("miniChartType", chartType["miniChartType"]);
                                }
                                if (chartType["N11"] != null)
                                {
                                    values.Add("N11", chartType["N11"]);
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        sp5_8.setDescription("2013年图书销售分析工作表中，N11应为存在迷你折线图，且数据源为B11:M11");
                        sp5_8.setSolution("");
                        sp5_8.setTotalScore(0.5);
                        sp5_8.setWrongInfoTemplet("当前“2013年图书销售分析”工作表N11单元格中迷你折线图设置错误");
                        sp5_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_8.getResult());
                        this.totalScore += sp5_8.getUserScore();
                        foreach (string err in sp5_8.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点5.9

                    try
                    {
                        // Point 5.9 walks the sheet's XML directly instead of using
                        // GetSparklineGroupType. It goes to the first WorksheetExtensionList, then
                        // the first SparklineGroups inside it. There it records the High and Low
                        // flags of whichever group holds a sparkline whose reference text contains
                        // N4. Worth 0.5.
                        ScorePoint sp5_9 = new ScorePoint("5.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // The worksheet is fetched by name from doc. The chain below reads
                                // members of the returned object without a null test.
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "2013年图书销售分析");

                                // Without an extension list, or without a SparklineGroups element
                                // inside it, the delegate adds nothing, and values stays empty for
                                // this document.
                                if (worksheet.Elements<WorksheetExtensionList>().Any())
                                {
                                    WorksheetExtensionList list = worksheet.Elements<WorksheetExtensionList>().First();
                                    if (list.Descendants<SparklineGroups>().Any())
                                    {
                                        SparklineGroups groups = list.Descendants<SparklineGroups>().First();
                                        // Count on an OpenXmlElement counts its child elements.
                                        // Exactly one child takes the single-group branch, several
                                        // children take the loop below, and zero children add
                                        // nothing.
                                        if (groups.Count() == 1)
                                        {
                                            // All three tests must pass before anything is read:
                                            // at least one SparklineGroup child, a SparklineGroups
                                            // element in the list, and at least one Sparkline
                                            // below the container.
                                            if (groups.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>().Any() && list.Descendants<SparklineGroups>().Any() && groups.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>().Any())
                                            {
                                                var sparkline = groups.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>();
                                                // In this branch the flags always come from the
                                                // first SparklineGroup, which is the container's
                                                // only child.
                                                var sparklineGroup = groups.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>().First();
                                                foreach (var sl in sparkline)
                                                {
                                                    // Contains matches by substring, so any reference
                                                    // text holding N4, such as N40, also qualifies. If
                                                    // two matching sparklines yield the same reference
                                                    // text, the second Add uses an existing key;
                                                    // JObject.Add throws on that, and the catch records
                                                    // it.
                                                    if (sl.ReferenceSequence != null && sl.ReferenceSequence.InnerText.Contains("N4"))
                                                    {
                                                        if (sparklineGroup.High != null)
                                                        {
                                                            // The key joins the reference text and a suffix. For
                                                            // example, a sparkline at N4 whose group has High
                                                            // set to true yields values["N4High"] = "True",
                                                            // because BooleanValue.Value is a bool and its
                                                            // ToString gives True or False.
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "High", sparklineGroup.High.Value.ToString());
                                                        }
                                                        // An absent Low attribute adds no key at all. A Low
                                                        // attribute set to false adds "False", so the two
                                                        // cases can be told apart in the values.
                                                        if (sparklineGroup.Low != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "Low", sparklineGroup.Low.Value.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (groups.Count() > 1)
                                        {
                                            // The foreach variable is typed SparklineGroup, so
                                            // each child element is cast. A child of any other
                                            // type raises InvalidCastException, which the catch
                                            // below records.
                                            foreach (DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup sparklineGroupNew in groups)
                                            {
                                                // Here each group supplies its own flags, so the N4
                                                // sparkline counts whichever group holds it, not
                                                // only the first.
                                                foreach (var sl in sparklineGroupNew.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>())
                                                {
                                                    if (sl.ReferenceSequence != null && sl.ReferenceSequence.InnerText.Contains("N4"))
                                                    {
                                                        if (sparklineGroupNew.High != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "High", sparklineGroupNew.High.Value.ToString());
                                                        }
                                                        if (sparklineGroupNew.Low != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "Low", sparklineGroupNew.Low.Value.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        // The description asks for both high and low points. Each flag is recorded
                        // separately, so one without the other yields only one key for this cell.
                        sp5_9.setDescription("2013年图书销售分析工作表中，N4的迷你折线图应存在高点、低点");
                        sp5_9.setSolution("步骤1：选择N4单元格，切换到“插入”选项卡，单击“迷你图”组中的“折线图”按钮，弹出对话框。步骤2:数据范围选择B4: M4单元格。点击确定。步骤3:切换到“设计”选项卡，勾选“高点”和“低点”复选框。步骤4:选中N4单元格向下拉填充至N11单元格。");
                        sp5_9.setTotalScore(0.5);
                        sp5_9.setWrongInfoTemplet("当前“2013年图书销售分析”工作表N4单元格中迷你折线图不存在或未设置最高最低点");
                        sp5_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_9.getResult());
                        this.totalScore += sp5_9.getUserScore();
                        foreach (string err in sp5_9.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点5.10

                    try
                    {
                        // Point 5.10 repeats the walk of 5.9 with N5 as the substring. Points 5.11
                        // to 5.16 use N6 to N11 in turn, each worth 0.5, so points 5.9 to 5.16
                        // carry up to 4.0 together.
                        ScorePoint sp5_10 = new ScorePoint("5.10", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "2013年图书销售分析");

                                if (worksheet.Elements<WorksheetExtensionList>().Any())
                                {
                                    WorksheetExtensionList list = worksheet.Elements<WorksheetExtensionList>().First();
                                    if (list.Descendants<SparklineGroups>().Any())
                                    {
                                        SparklineGroups groups = list.Descendants<SparklineGroups>().First();
                                        if (groups.Count() == 1)
                                        {
                                            if (groups.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>().Any() && list.Descendants<SparklineGroups>().Any() && groups.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>().Any())
                                            {
                                                var sparkline = groups.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>();
                                                var sparklineGroup = groups.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>().First();
                                                foreach (var sl in sparkline)
                                                {
                                                    // For N5 the substring also matches text such as
                                                    // N50. A sheet with sparklines only in N4 to N11
                                                    // yields exactly one match here.
                                                    if (sl.ReferenceSequence != null && sl.ReferenceSequence.InnerText.Contains("N5"))
                                                    {
                                                        if (sparklineGroup.High != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "High", sparklineGroup.High.Value.ToString());
                                                        }
                                                        if (sparklineGroup.Low != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "Low", sparklineGroup.Low.Value.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (groups.Count() > 1)
                                        {
                                            foreach (DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup sparklineGroupNew in groups)
                                            {
                                                foreach (var sl in sparklineGroupNew.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>())
                                                {
                                                    if (sl.ReferenceSequence != null && sl.ReferenceSequence.InnerText.Contains("N5"))
                                                    {
                                                        if (sparklineGroupNew.High != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "High", sparklineGroupNew.High.Value.ToString());
                                                        }
                                                        if (sparklineGroupNew.Low != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "Low", sparklineGroupNew.Low.Value.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        sp5_10.setDescription("2013年图书销售分析工作表中，N5的迷你折线图应存在高点、低点");
                        sp5_10.setSolution("步骤1：选择N4单元格，切换到“插入”选项卡，单击“迷你图”组中的“折线图”按钮，弹出对话框。步骤2:数据范围选择B4: M4单元格。点击确定。步骤3:切换到“设计”选项卡，勾选“高点”和“低点”复选框。步骤4:选中N4单元格向下拉填充至N11单元格。");
                        sp5_10.setTotalScore(0.5);
                        sp5_10.setWrongInfoTemplet("当前“2013年图书销售分析”工作表N5单元格中迷你折线图不存在或未设置最高最低点");
                        sp5_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_10.getResult());
                        this.totalScore += sp5_10.getUserScore();
                        foreach (string err in sp5_10.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点5.11

                    try
                    {
                        // Point 5.11 uses the substring N6. The rest of the walk, including the
                        // single-group and multi-group branches, is unchanged.
                        ScorePoint sp5_11 = new ScorePoint("5.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "2013年图书销售分析");

                                if (worksheet.Elements<WorksheetExtensionList>().Any())
                                {
                                    WorksheetExtensionList list = worksheet.Elements<WorksheetExtensionList>().First();
                                    if (list.Descendants<SparklineGroups>().Any())
                                    {
                                        SparklineGroups groups = list.Descendants<SparklineGroups>().First();
                                        if (groups.Count() == 1)
                                        {
                                            if (groups.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>().Any() && list.Descendants<SparklineGroups>().Any() && groups.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>().Any())
                                            {
                                                var sparkline = groups.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>();
                                                var sparklineGroup = groups.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>().First();
                                                foreach (var sl in sparkline)
                                                {
                                                    if (sl.ReferenceSequence != null && sl.ReferenceSequence.InnerText.Contains("N6"))
                                                    {
                                                        if (sparklineGroup.High != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "High", sparklineGroup.High.Value.ToString());
                                                        }
                                                        if (sparklineGroup.Low != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "Low", sparklineGroup.Low.Value.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (groups.Count() > 1)
                                        {
                                            foreach (DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup sparklineGroupNew in groups)
                                            {
                                                foreach (var sl in sparklineGroupNew.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>())
                                                {
                                                    if (sl.ReferenceSequence != null && sl.ReferenceSequence.InnerText.Contains("N6"))
                                                    {
                                                        if (sparklineGroupNew.High != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "High", sparklineGroupNew.High.Value.ToString());
                                                        }
                                                        if (sparklineGroupNew.Low != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "Low", sparklineGroupNew.Low.Value.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        sp5_11.setDescription("2013年图书销售分析工作表中，N6的迷你折线图应存在高点、低点");
                        sp5_11.setSolution("步骤1：选择N4单元格，切换到“插入”选项卡，单击“迷你图”组中的“折线图”按钮，弹出对话框。步骤2:数据范围选择B4: M4单元格。点击确定。步骤3:切换到“设计”选项卡，勾选“高点”和“低点”复选框。步骤4:选中N4单元格向下拉填充至N11单元格。");
                        sp5_11.setTotalScore(0.5);
                        sp5_11.setWrongInfoTemplet("当前“2013年图书销售分析”工作表N6单元格中迷你折线图不存在或未设置最高最低点");
                        sp5_11.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_11.getResult());
                        this.totalScore += sp5_11.getUserScore();
                        foreach (string err in sp5_11.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点5.12

                    try
                    {
                        // Point 5.12 uses the substring N7.
                        ScorePoint sp5_12 = new ScorePoint("5.12", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "2013年图书销售分析");

                                if (worksheet.Elements<WorksheetExtensionList>().Any())
                                {
                                    WorksheetExtensionList list = worksheet.Elements<WorksheetExtensionList>().First();
                                    if (list.Descendants<SparklineGroups>().Any())
                                    {
                                        SparklineGroups groups = list.Descendants<SparklineGroups>().First();
                                        if (groups.Count() == 1)
                                        {
                                            if (groups.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>().Any() && list.Descendants<SparklineGroups>().Any() && groups.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>().Any())
                                            {
                                                var sparkline = groups.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>();
                                                var sparklineGroup = groups.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>().First();
                                                foreach (var sl in sparkline)
                                                {
                                                    if (sl.ReferenceSequence != null && sl.ReferenceSequence.InnerText.Contains("N7"))
                                                    {
                                                        if (sparklineGroup.High != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "High", sparklineGroup.High.Value.ToString());
                                                        }
                                                        if (sparklineGroup.Low != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "Low", sparklineGroup.Low.Value.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (groups.Count() > 1)
                                        {
                                            foreach (DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup sparklineGroupNew in groups)
                                            {
                                                foreach (var sl in sparklineGroupNew.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>())
                                                {
                                                    if (sl.ReferenceSequence != null && sl.ReferenceSequence.InnerText.Contains("N7"))
                                                    {
                                                        if (sparklineGroupNew.High != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "High", sparklineGroupNew.High.Value.ToString());
                                                        }
                                                        if (sparklineGroupNew.Low != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "Low", sparklineGroupNew.Low.Value.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        sp5_12.setDescription("2013年图书销售分析工作表中，N7的迷你折线图应存在高点、低点");
                        sp5_12.setSolution("步骤1：选择N4单元格，切换到“插入”选项卡，单击“迷你图”组中的“折线图”按钮，弹出对话框。步骤2:数据范围选择B4: M4单元格。点击确定。步骤3:切换到“设计”选项卡，勾选“高点”和“低点”复选框。步骤4:选中N4单元格向下拉填充至N11单元格。");
                        sp5_12.setTotalScore(0.5);
                        sp5_12.setWrongInfoTemplet("当前“2013年图书销售分析”工作表N7单元格中迷你折线图不存在或未设置最高最低点");
                        sp5_12.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_12.getResult());
                        this.totalScore += sp5_12.getUserScore();
                        foreach (string err in sp5_12.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点5.13

                    try
                    {
                        // Point 5.13 uses the substring N8.
                        ScorePoint sp5_13 = new ScorePoint("5.13", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "2013年图书销售分析");

                                if (worksheet.Elements<WorksheetExtensionList>().Any())
                                {
                                    WorksheetExtensionList list = worksheet.Elements<WorksheetExtensionList>().First();
                                    if (list.Descendants<SparklineGroups>().Any())
                                    {
                                        SparklineGroups groups = list.Descendants<SparklineGroups>().First();
                                        if (groups.Count() == 1)
                                        {
                                            if (groups.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>().Any() && list.Descendants<SparklineGroups>().Any() && groups.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>().Any())
                                            {
                                                var sparkline = groups.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>();
                                                var sparklineGroup = groups.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>().First();
                                                foreach (var sl in sparkline)
                                                {
                                                    if (sl.ReferenceSequence != null && sl.ReferenceSequence.InnerText.Contains("N8"))
                                                    {
                                                        if (sparklineGroup.High != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "High", sparklineGroup.High.Value.ToString());
                                                        }
                                                        if (sparklineGroup.Low != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "Low", sparklineGroup.Low.Value.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (groups.Count() > 1)
                                        {
                                            foreach (DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup sparklineGroupNew in groups)
                                            {
                                                foreach (var sl in sparklineGroupNew.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>())
                                                {
                                                    if (sl.ReferenceSequence != null && sl.ReferenceSequence.InnerText.Contains("N8"))
                                                    {
                                                        if (sparklineGroupNew.High != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "High", sparklineGroupNew.High.Value.ToString());
                                                        }
                                                        if (sparklineGroupNew.Low != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "Low", sparklineGroupNew.Low.Value.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        sp5_13.setDescription("2013年图书销售分析工作表中，N8的迷你折线图应存在高点、低点");
                        sp5_13.setSolution("步骤1：选择N4单元格，切换到“插入”选项卡，单击“迷你图”组中的“折线图”按钮，弹出对话框。步骤2:数据范围选择B4: M4单元格。点击确定。步骤3:切换到“设计”选项卡，勾选“高点”和“低点”复选框。步骤4:选中N4单元格向下拉填充至N11单元格。");
                        sp5_13.setTotalScore(0.5);
                        sp5_13.setWrongInfoTemplet("当前“2013年图书销售分析”工作表N8单元格中迷你折线图不存在或未设置最高最低点");
                        sp5_13.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_13.getResult());
                        this.totalScore += sp5_13.getUserScore();
                        foreach (string err in sp5_13.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点5.14

                    try
                    {
                        // Point 5.14 uses the substring N9.
                        ScorePoint sp5_14 = new ScorePoint("5.14", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "2013年图书销售分析");

                                if (worksheet.Elements<WorksheetExtensionList>().Any())
                                {
                                    WorksheetExtensionList list = worksheet.Elements<WorksheetExtensionList>().First();
                                    if (list.Descendants<SparklineGroups>().Any())
                                    {
                                        SparklineGroups groups = list.Descendants<SparklineGroups>().First();
                                        if (groups.Count() == 1)
                                        {
                                            if (groups.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>().Any() && list.Descendants<SparklineGroups>().Any() && groups.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>().Any())
                                            {
                                                var sparkline = groups.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>();
                                                var sparklineGroup = groups.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>().First();
                                                foreach (var sl in sparkline)
                                                {
                                                    if (sl.ReferenceSequence != null && sl.ReferenceSequence.InnerText.Contains("N9"))
                                                    {
                                                        if (sparklineGroup.High != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "High", sparklineGroup.High.Value.ToString());
                                                        }
                                                        if (sparklineGroup.Low != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "Low", sparklineGroup.Low.Value.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (groups.Count() > 1)
                                        {
                                            foreach (DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup sparklineGroupNew in groups)
                                            {
                                                foreach (var sl in sparklineGroupNew.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>())
                                                {
                                                    if (sl.ReferenceSequence != null && sl.ReferenceSequence.InnerText.Contains("N9"))
                                                    {
                                                        if (sparklineGroupNew.High != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "High", sparklineGroupNew.High.Value.ToString());
                                                        }
                                                        if (sparklineGroupNew.Low != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "Low", sparklineGroupNew.Low.Value.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            })

                            , CheckPrs.CheckMode.Equal));
                        sp5_14.setDescription("2013年图书销售分析工作表中，N9的迷你折线图应存在高点、低点");
                        sp5_14.setSolution("步骤1：选择N4单元格，切换到“插入”选项卡，单击“迷你图”组中的“折线图”按钮，弹出对话框。步骤2:数据范围选择B4: M4单元格。点击确定。步骤3:切换到“设计”选项卡，勾选“高点”和“低点”复选框。步骤4:选中N4单元格向下拉填充至N11单元格。");
                        sp5_14.setTotalScore(0.5);
                        sp5_14.setWrongInfoTemplet("当前“2013年图书销售分析”工作表N9单元格中迷你折线图不存在或未设置最高最低点");
                        sp5_14.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_14.getResult());
                        this.totalScore += sp5_14.getUserScore();
                        foreach (string err in sp5_14.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点5.15

                    try
                    {
                        // Point 5.15 uses the substring N10. The text N11 does not contain N10,
                        // and N10 does not contain N11, so points 5.15 and 5.16 do not pick up
                        // each other's sparklines.
                        ScorePoint sp5_15 = new ScorePoint("5.15", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "2013年图书销售分析");

                                if (worksheet.Elements<WorksheetExtensionList>().Any())
                                {
                                    WorksheetExtensionList list = worksheet.Elements<WorksheetExtensionList>().First();
                                    if (list.Descendants<SparklineGroups>().Any())
                                    {
                                        SparklineGroups groups = list.Descendants<SparklineGroups>().First();
                                        if (groups.Count() == 1)
                                        {
                                            if (groups.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>().Any() && list.Descendants<SparklineGroups>().Any() && groups.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>().Any())
                                            {
                                                var sparkline = groups.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>();
                                                var sparklineGroup = groups.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>().First();
                                                foreach (var sl in sparkline)
                                                {
                                                    // The key written here starts with the full
                                                    // reference text, e.g. N10High, so it cannot collide
                                                    // with keys from other points, whose values objects
                                                    // are separate anyway.
                                                    if (sl.ReferenceSequence != null && sl.ReferenceSequence.InnerText.Contains("N10"))
                                                    {
                                                        if (sparklineGroup.High != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "High", sparklineGroup.High.Value.ToString());
                                                        }
                                                        if (sparklineGroup.Low != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "Low", sparklineGroup.Low.Value.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (groups.Count() > 1)
                                        {
                                            foreach (DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup sparklineGroupNew in groups)
                                            {
                                                foreach (var sl in sparklineGroupNew.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>())
                                                {
                                                    if (sl.ReferenceSequence != null && sl.ReferenceSequence.InnerText.Contains("N10"))
                                                    {
                                                        if (sparklineGroupNew.High != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "High", sparklineGroupNew.High.Value.ToString());
                                                        }
                                                        if (sparklineGroupNew.Low != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "Low", sparklineGroupNew.Low.Value.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        sp5_15.setDescription("2013年图书销售分析工作表中，N10的迷你折线图应存在高点、低点");
                        sp5_15.setSolution("步骤1：选择N4单元格，切换到“插入”选项卡，单击“迷你图”组中的“折线图”按钮，弹出对话框。步骤2:数据范围选择B4: M4单元格。点击确定。步骤3:切换到“设计”选项卡，勾选“高点”和“低点”复选框。步骤4:选中N4单元格向下拉填充至N11单元格。");
                        sp5_15.setTotalScore(0.5);
                        sp5_15.setWrongInfoTemplet("当前“2013年图书销售分析”工作表N10单元格中迷你折线图不存在或未设置最高最低点");
                        sp5_15.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_15.getResult());
                        this.totalScore += sp5_15.getUserScore();
                        foreach (string err in sp5_15.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点5.16

                    try
                    {
                        // Point 5.16 uses the substring N11, the last row in the sparkline range
                        // N4 to N11.
                        ScorePoint sp5_16 = new ScorePoint("5.16", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                Worksheet worksheet = Common.GetWorksheet(ref doc, "2013年图书销售分析");

                                if (worksheet.Elements<WorksheetExtensionList>().Any())
                                {
                                    WorksheetExtensionList list = worksheet.Elements<WorksheetExtensionList>().First();
                                    if (list.Descendants<SparklineGroups>().Any())
                                    {
                                        SparklineGroups groups = list.Descendants<SparklineGroups>().First();
                                        if (groups.Count() == 1)
                                        {
                                            if (groups.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>().Any() && list.Descendants<SparklineGroups>().Any() && groups.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>().Any())
                                            {
                                                var sparkline = groups.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>();
                                                var sparklineGroup = groups.Elements<DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup>().First();
                                                foreach (var sl in sparkline)
                                                {
                                                    if (sl.ReferenceSequence != null && sl.ReferenceSequence.InnerText.Contains("N11"))
                                                    {
                                                        if (sparklineGroup.High != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "High", sparklineGroup.High.Value.ToString());
                                                        }
                                                        if (sparklineGroup.Low != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "Low", sparklineGroup.Low.Value.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else if (groups.Count() > 1)
                                        {
                                            foreach (DocumentFormat.OpenXml.Office2010.Excel.SparklineGroup sparklineGroupNew in groups)
                                            {
                                                foreach (var sl in sparklineGroupNew.Descendants<DocumentFormat.OpenXml.Office2010.Excel.Sparkline>())
                                                {
                                                    if (sl.ReferenceSequence != null && sl.ReferenceSequence.InnerText.Contains("N11"))
                                                    {
                                                        if (sparklineGroupNew.High != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "High", sparklineGroupNew.High.Value.ToString());
                                                        }
                                                        if (sparklineGroupNew.Low != null)
                                                        {
                                                            values.Add(sl.ReferenceSequence.InnerText.ToString() + "Low", sparklineGroupNew.Low.Value.ToString());
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        sp5_16.setDescription("2013年图书销售分析工作表中，N11的迷你折线图应存在高点、低点");
                        sp5_16.setSolution("步骤1：选择N4单元格，切换到“插入”选项卡，单击“迷你图”组中的“折线图”按钮，弹出对话框。步骤2:数据范围选择B4: M4单元格。点击确定。步骤3:切换到“设计”选项卡，勾选“高点”和“低点”复选框。步骤4:选中N4单元格向下拉填充至N11单元格。");
                        sp5_16.setTotalScore(0.5);
                        sp5_16.setWrongInfoTemplet("当前“2013年图书销售分析”工作表N11单元格中迷你折线图不存在或未设置最高最低点");
                        sp5_16.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp5_16.getResult());
                        this.totalScore += sp5_16.getUserScore();
                        foreach (string err in sp5_16.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #endregion

                    #region 第六题

                    #region 评分点6.1

                    try
                    {
                        // Point 6.1 asks CheckSheetExist about the 2012年书店销量 sheet. Unlike most
                        // calls here it takes no CheckMode argument. Worth 0.4.
                        ScorePoint sp6_1 = new ScorePoint("6.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "2012年书店销量"));
                        sp6_1.setDescription("Excel.xlsx中，应存在“2012年书店销量”工作表");
                        sp6_1.setSolution("步骤1:选中销售订单工作表中A2到G678单元格，切换到“插入”选项卡，选择“数据透视表”。步骤2:选择工作表标签，将“sheet1”重命名“2012年书店销量”。步骤3:选中“2012年书店销售”中数据透视表1(也就是A3到C20单元格)，将鼠标放到表上面的边框上向上移动至A1单元格。步骤4:选中A1单元格，行标签设置“书店名称”，列标签设置“日期”，数值设置“销量”。步骤5:选中任何一个日期，切换到选项卡，点击“将所选内容分组”，弹出对话框。设置时间、步长为季度。点击确定。步骤6：操作完成后，选择“文件”菜单中的“保存”命令保存文件至指定文件夹中。");
                        sp6_1.setTotalScore(0.4);
                        sp6_1.setWrongInfoTemplet("当前不存在“2012年书店销量”表");
                        sp6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_1.getResult());
                        this.totalScore += sp6_1.getUserScore();
                        foreach (string err in sp6_1.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点6.2

                    try
                    {
                        ScorePoint sp6_2 = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Point 6.2 uses null-conditional access at each step. A missing
                                // sheet, a sheet without pivot tables, or a table without a
                                // location all leave values empty instead of throwing. Worth 1.5.
                                WorksheetPart sheet = Common.GetWorksheetPart(ref doc, "2012年书店销量");
                                // Only the first pivot table part on the sheet is examined, so a
                                // second pivot table elsewhere on the sheet has no effect.
                                PivotTablePart part = sheet?.PivotTableParts?.FirstOrDefault();
                                Location location = part?.PivotTableDefinition?.Location;
                                if (location != null)
                                {
                                    // StartsWith tests the reference as text. For example, A1:F11
                                    // passes and B3:F20 does not; because it is a text test,
                                    // A10:F20 also passes.
                                    if (location.Reference.ToString().StartsWith("A1"))
                                    {
                                        // Only true is ever written. A location not starting at A1
                                        // shows as a missing key, not as a false value.
                                        values.Add("location", true);
                                    }
                                }

                            })

                            , CheckPrs.CheckMode.Equal));
                        sp6_2.setDescription("2012年书店销量工作表中，应存在从A1单元格开始的数据透视表");
                        sp6_2.setSolution("步骤1:选中销售订单工作表中A2到G678单元格，切换到“插入”选项卡，选择“数据透视表”。步骤2:选择工作表标签，将“sheet1”重命名“2012年书店销量”。步骤3:选中“2012年书店销售”中数据透视表1(也就是A3到C20单元格)，将鼠标放到表上面的边框上向上移动至A1单元格。步骤4:选中A1单元格，行标签设置“书店名称”，列标签设置“日期”，数值设置“销量”。步骤5:选中任何一个日期，切换到选项卡，点击“将所选内容分组”，弹出对话框。设置时间、步长为季度。点击确定。步骤6：操作完成后，选择“文件”菜单中的“保存”命令保存文件至指定文件夹中。");
                        sp6_2.setTotalScore(1.5);
                        sp6_2.setWrongInfoTemplet("当前“2012年书店销量”工作表中未插入数据透视表，或者数据透视表的起点位置不是A1单元格");
                        sp6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp6_2.getResult());
                        this.totalScore += sp6_2.getUserScore();
                        foreach (string err in sp6_2.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #endregion

                    #region 第七题

                    #region 评分点7.1

                    try
                    {
                        ScorePoint sp7_1 = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // Point 7.1 passes 1 and 1 as they stand to GetPivotTableColField
                                // and uses only the returned cacheFieldName. Worth 1.0.
                                JObject jo = GetPrs.GetPivotTableColField(ref doc, "2012年书店销量", 1, 1);
                                if (jo["cacheFieldName"] != null)
                                {
                                    // Either 日期 or 年 is accepted, so a column field under either
                                    // name records the same true.
                                    if (jo["cacheFieldName"].ToString() == "日期" || jo["cacheFieldName"].ToString() == "年")
                                    {
                                        // As in 6.2, failure adds no key rather than false, and a
                                        // missing cacheFieldName also leaves values empty.
                                        values.Add("cacheFieldName", true);
                                    }
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        sp7_1.setDescription("2012年书店销量工作表中，数据透视表“日期”应为列标签");
                        sp7_1.setSolution("步骤1:选中销售订单工作表中A2到G678单元格，切换到“插入”选项卡，选择“数据透视表”。步骤2:选择工作表标签，将“sheet1”重命名“2012年书店销量”。步骤3:选中“2012年书店销售”中数据透视表1(也就是A3到C20单元格)，将鼠标放到表上面的边框上向上移动至A1单元格。步骤4:选中A1单元格，行标签设置“书店名称”，列标签设置“日期”，数值设置“销量”。步骤5:选中任何一个日期，切换到选项卡，点击“将所选内容分组”，弹出对话框。设置时间、步长为季度。点击确定。步骤6：操作完成后，选择“文件”菜单中的“保存”命令保存文件至指定文件夹中。");
                        sp7_1.setTotalScore(1.0);
                        sp7_1.setWrongInfoTemplet("当前不存在“2012年书店销量”数据透视表或数据透视表的列标签设置错误");
                        sp7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_1.getResult());
                        this.totalScore += sp7_1.getUserScore();
                        foreach (string err in sp7_1.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点7.2

                    try
                    {
                        // Point 7.2 checks the row field of the pivot table on the same sheet,
                        // with the same 1 and 1 arguments and Equal mode. Worth 1.0.
                        ScorePoint sp7_2 = new ScorePoint("7.2", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "2012年书店销量", 1, 1, CheckPrs.CheckMode.Equal));
                        sp7_2.setDescription("2012年书店销量工作表中，数据透视表“书店名称”应为行标签");
                        sp7_2.setSolution("步骤1:选中销售订单工作表中A2到G678单元格，切换到“插入”选项卡，选择“数据透视表”。步骤2:选择工作表标签，将“sheet1”重命名“2012年书店销量”。步骤3:选中“2012年书店销售”中数据透视表1(也就是A3到C20单元格)，将鼠标放到表上面的边框上向上移动至A1单元格。步骤4:选中A1单元格，行标签设置“书店名称”，列标签设置“日期”，数值设置“销量”。步骤5:选中任何一个日期，切换到选项卡，点击“将所选内容分组”，弹出对话框。设置时间、步长为季度。点击确定。步骤6：操作完成后，选择“文件”菜单中的“保存”命令保存文件至指定文件夹中。");
                        sp7_2.setTotalScore(1.0);
                        sp7_2.setWrongInfoTemplet("当前不存在“2012年书店销量”数据透视表或数据透视表的行标签设置错误");
                        sp7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_2.getResult());
                        this.totalScore += sp7_2.getUserScore();
                        foreach (string err in sp7_2.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点7.3

                    try
                    {
                        // Point 7.3 checks the data field's subtotal on the same sheet, with the
                        // same 1 and 1 arguments and Equal mode. Worth 1.0.
                        ScorePoint sp7_3 = new ScorePoint("7.3", CheckPrs.CheckPivotTableDataFieldSubTotal(ref user_doc,
                            ref answer_doc,
                            "2012年书店销量", 1, 1, CheckPrs.CheckMode.Equal));
                        sp7_3.setDescription("2012年书店销量工作表中，数据透视表“销量(本)”应为求和汇总项");
                        sp7_3.setSolution("步骤1:选中销售订单工作表中A2到G678单元格，切换到“插入”选项卡，选择“数据透视表”。步骤2:选择工作表标签，将“sheet1”重命名“2012年书店销量”。步骤3:选中“2012年书店销售”中数据透视表1(也就是A3到C20单元格)，将鼠标放到表上面的边框上向上移动至A1单元格。步骤4:选中A1单元格，行标签设置“书店名称”，列标签设置“日期”，数值设置“销量”。步骤5:选中任何一个日期，切换到选项卡，点击“将所选内容分组”，弹出对话框。设置时间、步长为季度。点击确定。步骤6：操作完成后，选择“文件”菜单中的“保存”命令保存文件至指定文件夹中。");
                        sp7_3.setTotalScore(1.0);
                        sp7_3.setWrongInfoTemplet("当前不存在“2012年书店销量”数据透视表或数据透视表的数值设置错误");
                        sp7_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_3.getResult());
                        this.totalScore += sp7_3.getUserScore();
                        foreach (string err in sp7_3.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常(" + e.Message + ")");
                    }

                    #endregion

                    #region 评分点7.4

                    try
                    {
                        // Point 7.4 compares the numbers shown in B3:F11 of 2012年书店销量, without
                        // checking pivot settings directly. It carries the largest weight in this
                        // block, 1.5.
                        ScorePoint sp7_4 = new ScorePoint("7.4", CheckPrs.CheckCustomProperties(ref user_doc,
                            ref answer_doc,
                            ((ref SpreadsheetDocument doc, ref JObject values) =>
                            {
                                // The trailing true is passed to GetCellValue as it stands. The
                                // loop below reads each value through ToString, so the cells are
                                // parsed from their text.
                                JObject jo = GetPrs.GetCellValue(ref doc, "2012年书店销量", "B3:F11", true);

                                // i counts only the cells parsed successfully, so keys are
                                // positions among numeric cells rather than cell addresses. For
                                // example, with B3 holding a label and C3 holding 120, C3 becomes
                                // key "0".
                                int i = 0;
                                foreach (var kvp in jo)
                                {
                                    try
                                    {
                                        // double.Parse uses the current culture and throws on text
                                        // it cannot read. The empty catch swallows that, and since
                                        // the increment comes after Add, i is not advanced.
                                        // Rounding to two places makes "12.30" and "12.3" both
                                        // 12.3.
                                        values.Add(i.ToString(), Math.Round(double.Parse(kvp.Value.ToString()), 2));
                                        i++;
                                    }
                                    catch
                                    {
                                    }
                                }
                            })
                            , CheckPrs.CheckMode.Equal));
                        sp7_4.setDescription("2012年书店销量工作表中，数据透视表应显示2012年各书店每季度的销量情况");
                        sp7_4.setSolution("步骤1:选中销售订单工作表中A2到G678单元格，切换到“插入”选项卡，选择“数据透视表”。步骤2:选择工作表标签，将“sheet1”重命名“2012年书店销量”。步骤3:选中“2012年书店销售”中数据透视表1(也就是A3到C20单元格)，将鼠标放到表上面的边框上向上移动至A1单元格。步骤4:选中A1单元格，行标签设置“书店名称”，列标签设置“日期”，数值设置“销量”。步骤5:选中任何一个日期，切换到选项卡，点击“将所选内容分组”，弹出对话框。设置时间、步长为季度。点击确定。步骤6：操作完成后，选择“文件”菜单中的“保存”命令保存文件至指定文件夹中。");
                        sp7_4.setTotalScore(1.5);
                        sp7_4.setWrongInfoTemplet("当前不存在“2012年书店销量”数据透视表或数据透视表的分组设置错误");
                        sp7_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp7_4.getResult());
                        this.totalScore += sp7_4.getUserScore();
                        foreach (string err in sp7_4.getWrongInfo())
                        {
                            wrongInfo.Add(err);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常(" + e.Message + ")");
                    }

                    #endregion

                    #endregion

                    //评分点结束

                    answer_doc.Close(); answer_doc = null;
                }

                // The user document is closed after the answer document, once no delegate needs
                // it. This line runs whether or not the answer document opened.
                user_doc.Close(); user_doc = null;
            }

            // data is added only when at least one point produced a result. A run that never
            // scored lacks the key entirely instead of holding an empty array.
            if (result.HasValues)
            {
                results.Add("data", result);
            }

            // OpenDocErrors appears only when OpenDoc reported something, so its absence means
            // neither open attempt yielded a message.
            if (openDocErrors.Any())
            {
                results.Add("OpenDocErrors", openDocErrors);
            }

            // WrongInfo mixes ScorePoint messages and exception lines in the order the points ran.
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // Count is the number of result entries. It is 40 when every point completes: 1 + 1 +
            // 3 + 13 + 16 + 2 + 4.
            if (result.Count() > 0)
            {
                results.Add("Count", result.Count());
            }

            // Score is written on every path, reading 0 when nothing was graded. The maxima set
            // across all forty points sum to 30.0: 2.6 for questions one to three, 13.0, 8.0, 1.9
            // and 4.5.
            results.Add("Score", totalScore);
            // Style is the fixed text Table on every path.
            results.Add("Style", "Table");

            return results;
        }

        #region 评分点函数集合

        /// <summary>
        /// Delegate for point 1.1. It ignores the doc argument and records File from openDocErrors
        /// alone, so it writes the same value whichever document it is given.
        /// </summary>
        private void CheckUserFileOpened(ref SpreadsheetDocument doc, ref JObject values)
        {
            // With one OpenDoc message stored, the key becomes File = false; with none, it is File
            // = true.
            if (this.openDocErrors.Any())
            {
                values.Add("File", false);
            }
            else
            {
                values.Add("File", true);
            }
        }

        #endregion
    }
}
