/*
 * Grades a submitted workbook against a reference workbook for a sales-analysis exercise and
 * returns the outcome as one JSON object. Check opens the user workbook first and the answer
 * workbook second through Common.OpenDoc. It then runs 28 score points in a fixed order and closes
 * both documents before assembling the JSON. Each score point passes both documents to a CheckPrs
 * method. Many of them also pass one of the private extractor methods below, which fill a JObject
 * from a document's formulas, values, number formats, conditional formatting, table parts or
 * pivot-table parts. The instance fields carry the running score, the per-point results and the
 * messages from the first point to the returned object.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Packaging;

namespace Excel.Questions
{
    /// <summary>
    /// Holds the state of one grading run. Check writes to the JArray fields and to totalScore as
    /// it goes, and the private methods with the (ref SpreadsheetDocument, ref JObject) shape are
    /// handed to CheckPrs.CheckCustomProperties as extractors. Both documents are open only inside
    /// Check, and they are closed and set back to null before the JSON is built.
    /// </summary>
    class question_154993
    {
        /// <summary>
        /// This is the running sum of getUserScore over every score point that finished without an
        /// exception. It stays 0 when the user workbook does not open, because no point runs. The
        /// totals configured on the 28 points add up to 30.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// These names are passed to Common.OpenDoc next to the caller's path. user_file and
        /// answer_file hold the same string, so the two documents differ only by the path argument.
        /// </summary>
        const string user_file = "Excel.xlsx";
        const string source_file = "Excel素材.xlsx";
        const string answer_file = "Excel.xlsx";
        /// <summary>
        /// Common.OpenDoc assigns these through ref. Check tests user_doc and answer_doc for null
        /// before any score point runs, and resets them to null after closing them.
        /// </summary>
        SpreadsheetDocument user_doc = null, source_doc = null, answer_doc = null;
        /// <summary>
        /// This is the object Check returns. Its keys are added only at the end of Check, after
        /// both documents are closed.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// Holds one getResult entry per score point that completed. Its element count is also
        /// written out under the Count key.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Collects every string Common.OpenDoc returns for either document, in opening order: user
        /// workbook first, then answer workbook.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// This is a flat list of messages in score-point order. It mixes the points' own
        /// wrong-info lines with the "评分点x.y异常(...)" lines built when a point throws.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// 流程控制函数
        /// </summary>
        /// <returns></returns>
        public string Availability()
        {
            // Returns a constant status string and reads no state, so it can be called before or
            // after Check.
            return "available";
        }

        /// <summary>
        /// Runs the whole grading pass. The answer workbook is opened only after the user workbook
        /// opened, and the score points run only when both are open. If user_doc stays null,
        /// nothing else is touched, and the JSON holds Score 0, Style, and OpenDocErrors when
        /// OpenDoc returned any message.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Every string OpenDoc returns is copied into openDocErrors before the null test.
            // Messages from a failed open are therefore reported, even though Check then skips the
            // rest of the run.
            foreach (string o in Common.OpenDoc(user_file_path, user_file, ref user_doc))
                openDocErrors.Add(o);
            if (user_doc != null)
            {
                // The answer workbook is opened only inside the user_doc branch. A missing user
                // workbook therefore leaves answer_doc null and produces no second set of open
                // messages.
                foreach (string o in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                    openDocErrors.Add(o);
                if (answer_doc != null)
                {
                    // Each score point sits in its own try block. An exception inside one check
                    // only appends an 评分点x.y异常 line with ex.Message to wrongInfo, and the later
                    // points still run. A failing point adds no entry to result and nothing to
                    // totalScore.
                    try
                    {
                        // Point 2.1 (2 marks): Two_1 is the extractor, reading the formula-backed
                        // values and the fill pattern types of E2:E44 on 一季度销售情况表. The comparison
                        // mode is CheckMode.Equal.
                        ScorePoint sp_2_1 = new ScorePoint("2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Two_1, CheckPrs.CheckMode.Equal));
                        sp_2_1.setDescription("“一季度销售情况表”中，应运用公式或函数在E2:E44单元格填入各型号产品对应的单价并且保留原有单元格的边框及填充格式");
                        sp_2_1.setSolution("同上。");
                        sp_2_1.setTotalScore(2);
                        sp_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_1.setWrongInfoTemplet("当前“一季度销售情况表”工作表中，E2:E44未使用公式或填入的单价有误,或未保留原有的填充格式及边框");
                        // getResult is stored before the score is added. If getUserScore or
                        // getWrongInfo threw afterwards, the point would already be in result
                        // while its score and messages were lost to the catch below.
                        result.Add(sp_2_1.getResult());
                        totalScore += sp_2_1.getUserScore();
                        // The point's own messages go into the shared wrongInfo array in the order
                        // returned, after those of all earlier points.
                        foreach (string o in sp_2_1.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        // Only ex.Message is kept. The JSON names the failing point by its number,
                        // but it keeps neither the exception type nor a stack trace.
                        wrongInfo.Add("评分点2.1异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 2.2 (1.5 marks): Two_2 does the same as Two_1 on F2:F44 of the
                        // first-quarter sheet.
                        ScorePoint sp_2_2 = new ScorePoint("2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Two_2, CheckPrs.CheckMode.Equal));
                        sp_2_2.setDescription("“一季度销售情况表”中，应运用公式或函数在F2:F44单元格填入各型号产品对应的销售额并且保留原有单元格的边框及填充格式");
                        sp_2_2.setSolution("同上。");
                        sp_2_2.setTotalScore(1.5);
                        sp_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_2.setWrongInfoTemplet("当前“一季度销售情况表”工作表中，F2:F44未使用公式或填入的销售额有误,或未保留原有的填充格式及边框");
                        result.Add(sp_2_2.getResult());
                        totalScore += sp_2_2.getUserScore();
                        foreach (string o in sp_2_2.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 2.3 (1 mark): Two_3 records the number format code of every cell
                        // in E2:E44 and F2:F44. Codes that the regex there accepts are rewritten
                        // to a single canonical text first.
                        ScorePoint sp_2_3 = new ScorePoint("2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Two_3, CheckPrs.CheckMode.Equal));
                        sp_2_3.setDescription("“一季度销售情况表”中，E2:E44和F2:F44的单元格格式均应为数值、保留两位小数、使用千位分隔符");
                        sp_2_3.setSolution("同上。");
                        sp_2_3.setTotalScore(1);
                        sp_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_3.setWrongInfoTemplet("当前“一季度销售情况表”工作表中，E2:E44和F2:F44的单元格格式设置错误");
                        result.Add(sp_2_3.getResult());
                        totalScore += sp_2_3.getUserScore();
                        foreach (string o in sp_2_3.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 2.4 (2 marks): Two_4 is the second-quarter counterpart of Two_1 on
                        // 二季度销售情况表.
                        ScorePoint sp_2_4 = new ScorePoint("2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Two_4, CheckPrs.CheckMode.Equal));
                        sp_2_4.setDescription("“二季度销售情况表”中，应运用公式或函数在E2:E44单元格填入各型号产品对应的单价并且保留原有单元格的边框及填充格式");
                        sp_2_4.setSolution("同上。");
                        sp_2_4.setTotalScore(2);
                        sp_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_4.setWrongInfoTemplet("当前“二季度销售情况表”工作表中，E2:E43未使用公式或填入的单价有误，或未保留原有的填充格式及边框");
                        result.Add(sp_2_4.getResult());
                        totalScore += sp_2_4.getUserScore();
                        foreach (string o in sp_2_4.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 2.5 (1.5 marks): Two_5 is the second-quarter counterpart of Two_2.
                        ScorePoint sp_2_5 = new ScorePoint("2.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Two_5, CheckPrs.CheckMode.Equal));
                        sp_2_5.setDescription("“二季度销售情况表”中，应运用公式或函数在F2:F43单元格填入各型号产品对应的销售额并且保留原有单元格的边框及填充格式");
                        sp_2_5.setSolution("同上。");
                        sp_2_5.setTotalScore(1.5);
                        sp_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_5.setWrongInfoTemplet("当前“二季度销售情况表”工作表中，F2:F43未使用公式或填入的销售额有误，或未保留原有的填充格式及边框");
                        result.Add(sp_2_5.getResult());
                        totalScore += sp_2_5.getUserScore();
                        foreach (string o in sp_2_5.getWrongInfo())
                            wrongInfo.Add(o);

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 2.6 (1 mark): Two_6 normalises the format codes of the
                        // second-quarter E and F ranges with the same regex as Two_3.
                        ScorePoint sp_2_6 = new ScorePoint("2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Two_6, CheckPrs.CheckMode.Equal));
                        sp_2_6.setDescription("“二季度销售情况表”中，E列和F列的单元格格式应设置为数值、保留两位小数、使用千位分隔符");
                        sp_2_6.setSolution("同上。");
                        sp_2_6.setTotalScore(1);
                        sp_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_6.setWrongInfoTemplet("当前“二季度销售情况表”工作表中，E列和F列的单元格格式设置错误");
                        result.Add(sp_2_6.getResult());
                        totalScore += sp_2_6.getUserScore();
                        foreach (string o in sp_2_6.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.6异常(" + ex.Message + ")");
                    }


                    try
                    {
                        // Points 3.1 to 3.6 use CheckCellText with a sheet name and a range
                        // instead of an extractor method. There is one column per point, from C
                        // through H of 产品销售汇总表, rows 2 to 21, each worth 1 mark and each passing
                        // true as the last argument.
                        ScorePoint sp_3_1 = new ScorePoint("3.1", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售汇总表", "C2:C21", CheckPrs.CheckMode.Equal, true));
                        sp_3_1.setDescription("“产品销售汇总表”中，C2:C21单元格的数值应与参考答案一致");
                        sp_3_1.setSolution("同上。");
                        sp_3_1.setTotalScore(1);
                        sp_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_1.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，C2:C21单元格输入的数据有误");
                        result.Add(sp_3_1.getResult());
                        totalScore += sp_3_1.getUserScore();
                        foreach (string o in sp_3_1.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常(" + ex.Message + ")");
                    }



                    try
                    {
                        // Point 3.2 (1 mark): checks column D, rows 2 to 21, by the same
                        // CheckCellText call shape as 3.1.
                        ScorePoint sp_3_2 = new ScorePoint("3.2", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售汇总表", "D2:D21", CheckPrs.CheckMode.Equal, true));
                        sp_3_2.setDescription("“产品销售汇总表”中，D2:D21单元格的数值应与参考答案一致");
                        sp_3_2.setSolution("同上。");
                        sp_3_2.setTotalScore(1);
                        sp_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_2.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，D2:D21单元格输入的数据有误");
                        result.Add(sp_3_2.getResult());
                        totalScore += sp_3_2.getUserScore();
                        foreach (string o in sp_3_2.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 3.3 (1 mark): checks column E, rows 2 to 21, on the summary sheet.
                        ScorePoint sp_3_3 = new ScorePoint("3.3", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售汇总表", "E2:E21", CheckPrs.CheckMode.Equal, true));
                        sp_3_3.setDescription("“产品销售汇总表”中，E2:E21单元格的数值应与参考答案一致");
                        sp_3_3.setSolution("同上。");
                        sp_3_3.setTotalScore(1);
                        sp_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_3.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，E2:E21单元格输入的数据有误");
                        result.Add(sp_3_3.getResult());
                        totalScore += sp_3_3.getUserScore();
                        foreach (string o in sp_3_3.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 3.4 (1 mark): checks column F, rows 2 to 21, on the summary sheet.
                        ScorePoint sp_3_4 = new ScorePoint("3.4", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售汇总表", "F2:F21", CheckPrs.CheckMode.Equal, true));
                        sp_3_4.setDescription("“产品销售汇总表”中，F2:F21单元格的数值应与参考答案一致");
                        sp_3_4.setSolution("同上。");
                        sp_3_4.setTotalScore(1);
                        sp_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_4.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，F2:F21单元格输入的数据有误");
                        result.Add(sp_3_4.getResult());
                        totalScore += sp_3_4.getUserScore();
                        foreach (string o in sp_3_4.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 3.5 (1 mark): checks column G, rows 2 to 21, on the summary sheet.
                        ScorePoint sp_3_5 = new ScorePoint("3.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售汇总表", "G2:G21", CheckPrs.CheckMode.Equal, true));
                        sp_3_5.setDescription("“产品销售汇总表”中，G2:G21单元格的数值应与参考答案一致");
                        sp_3_5.setSolution("同上。");
                        sp_3_5.setTotalScore(1);
                        sp_3_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_5.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，G2:G21单元格输入的数据有误");
                        result.Add(sp_3_5.getResult());
                        totalScore += sp_3_5.getUserScore();
                        foreach (string o in sp_3_5.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 3.6 (1 mark) covers H2:H21. This is also the range that the RANK
                        // formulas accepted by Four_2 and Four_3 refer to.
                        ScorePoint sp_3_6 = new ScorePoint("3.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "产品销售汇总表", "H2:H21", CheckPrs.CheckMode.Equal, true));
                        sp_3_6.setDescription("“产品销售汇总表”中，H2:H21单元格的数值应与参考答案一致");
                        sp_3_6.setSolution("同上。");
                        sp_3_6.setTotalScore(1);
                        sp_3_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_6.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，H2:H21单元格输入的数据有误");
                        result.Add(sp_3_6.getResult());
                        totalScore += sp_3_6.getUserScore();
                        foreach (string o in sp_3_6.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 3.7 (1 mark): Three_7 stores a true or false per cell of D2:D21,
                        // F2:F21 and H2:H21 instead of the raw format codes, so only the verdicts
                        // are compared.
                        ScorePoint sp_3_7 = new ScorePoint("3.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Three_7, CheckPrs.CheckMode.Equal));
                        sp_3_7.setDescription("“产品销售汇总表”中，D、F、H列的单元格格式应设置为数值型、小数位数0，使用千位分隔符");
                        sp_3_7.setSolution("同上。");
                        sp_3_7.setTotalScore(1);
                        sp_3_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_7.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，D、F、H列的单元格格式设置错误");
                        result.Add(sp_3_7.getResult());
                        totalScore += sp_3_7.getUserScore();
                        foreach (string o in sp_3_7.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.7异常(" + ex.Message + ")");
                    }


                    try
                    {
                        // Point 4.1 (1 mark): Four_1 stores the numeric part of each I2:I21 value.
                        // It also adds a companion "C" flag for cells whose value, format code or
                        // formula contains both 第 and 名.
                        ScorePoint sp_4_1 = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Four_1, CheckPrs.CheckMode.Equal));
                        sp_4_1.setDescription("“产品销售汇总表”中，I2:I21单元格的数值应与参考答案一致");
                        sp_4_1.setSolution("同上。");
                        sp_4_1.setTotalScore(1);
                        sp_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_1.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，I列数据与参考答案不一致");
                        result.Add(sp_4_1.getResult());
                        totalScore += sp_4_1.getUserScore();
                        foreach (string o in sp_4_1.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常(" + ex.Message + ")");
                    }


                    try
                    {
                        List<string> colors = new List<string>();
                        colors.Add("type=top10rank=3bottom=1fontcolor=FFFF0000");
                        colors.Add("type=top10rank=3bottom=1backgroundcolor=FFFF0000patternfill=FFFF0000");
                        colors.Add("type=top10rank=3bottom=1FFFF0000");

                        // Point 4.2 (1.5 marks): Four_2 finds a conditional-formatting rule on
                        // I2:I21 whose formula is one of the accepted top-three tests. It then
                        // records that rule's type, rank and differential-format colours and font
                        // flags.
                        ScorePoint sp_4_2 = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Four_2, CheckPrs.CheckMode.Equal));
                        sp_4_2.setDescription("“产品销售汇总表”中，应设置条件格式使I2:I21单元格区域中排名前3位的产品所在记录行用标准红色字体标出");
                        sp_4_2.setSolution("同上。");
                        sp_4_2.setTotalScore(1.5);
                        sp_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_2.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，排名前3的名次未用标准红色标出");
                        result.Add(sp_4_2.getResult());
                        totalScore += sp_4_2.getUserScore();
                        foreach (string o in sp_4_2.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 4.3 (1.5 marks): Four_3 does the same as Four_2 but accepts the
                        // bottom-three formulas.
                        ScorePoint sp_4_3 = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Four_3, CheckPrs.CheckMode.Equal));
                        sp_4_3.setDescription("“产品销售汇总表”中，应将I2:I21单元格区域中排名后3位的产品名次用标准绿色标出");
                        sp_4_3.setSolution("同上。");
                        sp_4_3.setTotalScore(1.5);
                        sp_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_3.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，排名后3的名次未用标准绿色标出");
                        result.Add(sp_4_3.getResult());
                        totalScore += sp_4_3.getUserScore();
                        foreach (string o in sp_4_3.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 5.1 (1 mark): Five_1 reports whether A1:I21 of the summary sheet
                        // has a table style. It also reports whether the table's first filter
                        // column shows its filter button.
                        ScorePoint sp_5_1 = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Five_1, CheckPrs.CheckMode.Equal));
                        sp_5_1.setDescription("“产品销售汇总表”的数据区域A1:I21应套用一个表格格式，包含表标题，并取消列标题行的筛选标记");
                        sp_5_1.setSolution("同上。");
                        sp_5_1.setTotalScore(1);
                        sp_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_1.setWrongInfoTemplet("当前“产品销售汇总表”工作表中，A1:I21未套用表格格式或未包含表标题，或未取消标题行的筛选标记");
                        result.Add(sp_5_1.getResult());
                        totalScore += sp_5_1.getUserScore();
                        foreach (string o in sp_5_1.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 6.1 (0.5 marks) checks only that the sheet 透视分析 exists. The later
                        // 6.x extractors look the sheet up again themselves: Six_2 tests the
                        // lookup for null, so a missing sheet leaves its values empty.
                        ScorePoint sp_6_1 = new ScorePoint("6.1", CheckPrs.CheckSheetExist(ref user_doc, ref answer_doc, "透视分析"));
                        sp_6_1.setDescription("应存在一个名为“透视分析”的工作表");
                        sp_6_1.setSolution("同上。");
                        sp_6_1.setTotalScore(0.5);
                        sp_6_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_1.setWrongInfoTemplet("当前“透视分析”工作表中不存在");
                        result.Add(sp_6_1.getResult());
                        totalScore += sp_6_1.getUserScore();
                        foreach (string o in sp_6_1.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 6.2 (1 mark): Six_2 adds a single true key when a pivot table on
                        // 透视分析 has a location reference containing A3.
                        ScorePoint sp_6_2 = new ScorePoint("6.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Six_2, CheckPrs.CheckMode.Equal));
                        sp_6_2.setDescription("“透视分析”工作表中，应存在一个自A3单元格开始数据透视表");
                        sp_6_2.setSolution("同上。");
                        sp_6_2.setTotalScore(1);
                        sp_6_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_2.setWrongInfoTemplet("当前“透视分析”工作表中不存在一个自A3单元格开始数据透视表");
                        result.Add(sp_6_2.getResult());
                        totalScore += sp_6_2.getUserScore();
                        foreach (string o in sp_6_2.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 6.3 (1.5 marks) goes straight to CheckPivotTableRowField with the
                        // sheet name and the integer arguments 1 and 1, without an extractor.
                        ScorePoint sp_6_3 = new ScorePoint("6.3", CheckPrs.CheckPivotTableRowField(ref user_doc, ref answer_doc, "透视分析", 1, 1, CheckPrs.CheckMode.Equal));
                        sp_6_3.setDescription("“透视分析”工作表中，行区域应为“产品类别代码”");
                        sp_6_3.setSolution("同上");
                        sp_6_3.setTotalScore(1.5);
                        sp_6_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_3.setWrongInfoTemplet("当前“透视分析”工作表中的行区域设置错误");
                        result.Add(sp_6_3.getResult());
                        totalScore += sp_6_3.getUserScore();
                        foreach (string o in sp_6_3.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常(" + ex.Message + ")");
                    }
                    try
                    {
                        // Point 6.4 (1.5 marks): Six_4 collects the first three data fields of
                        // pivot table 1 under the keys "1", "2" and "3". Their order therefore
                        // matters for the comparison.
                        ScorePoint sp_6_4 = new ScorePoint("6.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Six_4, CheckPrs.CheckMode.Equal));
                        sp_6_4.setDescription("“透视分析”工作表中，值区域应依次为“一季度销售额”、“二季度销售额”、“一二季度销售总额”");
                        sp_6_4.setSolution("同上");
                        sp_6_4.setTotalScore(1.5);
                        sp_6_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_4.setWrongInfoTemplet("当前“透视分析”工作表中的值区域设置错误");
                        result.Add(sp_6_4.getResult());
                        totalScore += sp_6_4.getUserScore();
                        foreach (string o in sp_6_4.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 6.5 (0.5 marks) compares the text of the single cell A3 on 透视分析.
                        // This is the cell that holds the pivot table's row-label caption when the
                        // table starts at A3.
                        ScorePoint sp_6_5 = new ScorePoint("6.5", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "A3", CheckPrs.CheckMode.Equal, true));
                        sp_6_5.setDescription("“透视分析”工作表中，行标签应修改为“产品类别”");
                        sp_6_5.setSolution("同上");
                        sp_6_5.setTotalScore(0.5);
                        sp_6_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_5.setWrongInfoTemplet("当前“透视分析”工作表中的行字段设置错误");
                        result.Add(sp_6_5.getResult());
                        totalScore += sp_6_5.getUserScore();
                        foreach (string o in sp_6_5.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 6.6 (0.5 marks) compares the texts of B3:D3, the three header
                        // cells to the right of A3, position by position.
                        ScorePoint sp_6_6 = new ScorePoint("6.6", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "B3:D3", CheckPrs.CheckMode.Equal, true));
                        sp_6_6.setDescription("“透视分析”工作表中，值字段应分别修改为第一季度销售额”、“第二季度销售额”、“两个季度销售总额”");
                        sp_6_6.setSolution("同上");
                        sp_6_6.setTotalScore(0.5);
                        sp_6_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_6.setWrongInfoTemplet("当前“透视分析”工作表中的值字段设置错误");
                        result.Add(sp_6_6.getResult());
                        totalScore += sp_6_6.getUserScore();
                        foreach (string o in sp_6_6.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.6异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 6.7 (1.5 marks): the sort order is judged only through cell
                        // contents. If the pivot rows come out in a different order, A4:D6 holds
                        // different text at the same positions, and the comparison no longer
                        // matches.
                        ScorePoint sp_6_7 = new ScorePoint("6.7", CheckPrs.CheckCellText(ref user_doc, ref answer_doc, "透视分析", "A4:D6", CheckPrs.CheckMode.Equal, true));
                        sp_6_7.setDescription("“透视分析”工作表中，应按一二季度销售总额从高到低进行排序");
                        sp_6_7.setSolution("同上");
                        sp_6_7.setTotalScore(1.5);
                        sp_6_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_7.setWrongInfoTemplet("当前“透视分析”工作表中的排序方式错误");
                        result.Add(sp_6_7.getResult());
                        totalScore += sp_6_7.getUserScore();
                        foreach (string o in sp_6_7.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.7异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 6.8 (0.5 marks): Six_8 sets a single flag as soon as any cell in
                        // A3:B7 uses a font name other than 宋体.
                        ScorePoint sp_6_8 = new ScorePoint("6.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Six_8, CheckPrs.CheckMode.Equal));
                        sp_6_8.setDescription("“透视分析”工作表中，应适当改变透视表的文本字体");
                        sp_6_8.setSolution("同上");
                        sp_6_8.setTotalScore(0.5);
                        sp_6_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_8.setWrongInfoTemplet("当前“透视分析”工作表中未改变透视表的文本字体");
                        result.Add(sp_6_8.getResult());
                        totalScore += sp_6_8.getUserScore();
                        foreach (string o in sp_6_8.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.8异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 6.9 (0.5 marks): Six_9 adds a true key for each cell of B4:D7
                        // whose format code is not 常规. Cells still on 常规 are simply absent.
                        ScorePoint sp_6_9 = new ScorePoint("6.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, Six_9, CheckPrs.CheckMode.Equal));
                        sp_6_9.setDescription("“透视分析”工作表中，应适当改变B4:D7单元格的数字格式");
                        sp_6_9.setSolution("同上");
                        sp_6_9.setTotalScore(0.5);
                        sp_6_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_6_9.setWrongInfoTemplet("当前“透视分析”工作表中未适当改变B4:D7单元格的数字格式");
                        result.Add(sp_6_9.getResult());
                        totalScore += sp_6_9.getUserScore();
                        foreach (string o in sp_6_9.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.9异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 7.1 (0.5 marks) passes the sheet name and the integer 1 to
                        // CheckTabColor, without an extractor.
                        ScorePoint sp_7_1 = new ScorePoint("7.1", CheckPrs.CheckTabColor(ref user_doc, ref answer_doc, "透视分析", 1, CheckPrs.CheckMode.Equal));
                        sp_7_1.setDescription("“透视分析”工作表的标签颜色应设置为标准紫色");
                        sp_7_1.setSolution("同上。");
                        sp_7_1.setTotalScore(0.5);
                        sp_7_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_7_1.setWrongInfoTemplet("当前“透视分析”工作表标签颜色未设置为标准紫色");
                        result.Add(sp_7_1.getResult());
                        totalScore += sp_7_1.getUserScore();
                        foreach (string o in sp_7_1.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常(" + ex.Message + ")");
                    }

                    try
                    {
                        // Point 7.2 (0.5 marks) checks the position of 透视分析 among the sheets
                        // through CheckSheetPosition, without an extractor.
                        ScorePoint sp_7_2 = new ScorePoint("7.2", CheckPrs.CheckSheetPosition(ref user_doc, ref answer_doc, "透视分析", CheckPrs.CheckMode.Equal));
                        sp_7_2.setDescription("“透视分析”工作表应在“产品销售汇总表”的右侧");
                        sp_7_2.setSolution("同上。");
                        sp_7_2.setTotalScore(0.5);
                        sp_7_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_7_2.setWrongInfoTemplet("当前“透视分析”工作表未位于“产品销售汇总表”的右侧");
                        result.Add(sp_7_2.getResult());
                        totalScore += sp_7_2.getUserScore();
                        foreach (string o in sp_7_2.getWrongInfo())
                            wrongInfo.Add(o);
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常(" + ex.Message + ")");
                    }


                    // The documents are closed only after the last score point, because every
                    // extractor reads through them. The answer workbook is closed first and the
                    // user workbook second, each inside the branch that confirmed it was open.
                    answer_doc.Close();
                    // Resetting the field keeps it from referring to a closed document. The null
                    // tests at the top of Check rely on these fields.
                    answer_doc = null;
                }
                // This is reached whether or not the answer workbook opened. The user workbook is
                // closed even when no score point ran.
                user_doc.Close();
                user_doc = null;
            }

            // Optional keys are added only when they have content. Consumers must treat data,
            // OpenDocErrors, WrongInfo and Count as possibly absent, while Score and Style are
            // always present.
            if (result.HasValues)
                results.Add("data", result);
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Count uses the same condition as data and equals the number of points that
            // completed. For example, 28 points with one exception give a Count of 27.
            if (result.Count() > 0)
                results.Add("Count", result.Count());
            // totalScore goes out as a double, so half-mark points survive. For example, 2 + 1.5 +
            // 0.5 gives 4.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");
            return results;
        }

        
        #region 评分点2结构
        /// <summary>
        /// Fills values with the E2:E44 cells of the first-quarter sheet that have a formula, each
        /// under its own key with its value. It also adds the pattern fill types of the whole range
        /// under ColorFill. Typed constants are therefore absent from values rather than recorded
        /// with a wrong value.
        /// </summary>
        void Two_1(ref SpreadsheetDocument doc, ref JObject values)
        {
            //获取一季度表E2:E44单元格的公式
            JObject temp = GetPrs.GetCellFormula(ref doc, "一季度销售情况表", "E2:E44");
            // Values come from GetCellValue, called with true. A cell is kept only when the
            // formula object has an entry under the same key. Example: if temp has E2 but not E3,
            // values gets E2 with its value and no E3 entry.
            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref doc, "一季度销售情况表", "E2:E44", true))
            {
                if (temp[item.Key] != null)
                    values.Add(item.Key, item.Value);
            }
            //获取一季度表E2:E44单元格的填充图案类型
            JObject color_type = GetPrs.GetCellPatternFillType(ref doc, "一季度销售情况表", "E2:E44");
            // The fill information is nested as one JObject under a single ColorFill key. Any
            // difference in one cell's fill type therefore shows up inside that one property, not
            // as a separate key.
            values.Add("ColorFill", color_type);
        }

        /// <summary>
        /// Same steps as Two_1 applied to F2:F44 of the first-quarter sheet. The values of cells
        /// with a formula are kept, plus the pattern fill types under ColorFill.
        /// </summary>
        void Two_2(ref SpreadsheetDocument doc, ref JObject values)
        {
            //获取一季度表F2:F44单元格的公式
            JObject temp = GetPrs.GetCellFormula(ref doc, "一季度销售情况表", "F2:F44");
            // As in Two_1, a value is recorded only when the formula object also holds that cell.
            // An F cell containing a typed number leaves its key out of values.
            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref doc, "一季度销售情况表", "F2:F44", true))
            {
                if (temp[item.Key] != null)
                    values.Add(item.Key, item.Value);
            }
            //获取一季度表F2:F44单元格的填充图案类型
            JObject color_type = GetPrs.GetCellPatternFillType(ref doc, "一季度销售情况表", "F2:F44");
            values.Add("ColorFill", color_type);
        }

        /// <summary>
        /// Records the number format code of every cell in E2:E44 and F2:F44 on the first-quarter
        /// sheet, keyed by cell. Codes the regex accepts are collapsed to the text #,##0.00, and
        /// any other code is copied unchanged.
        /// </summary>
        void Two_3(ref SpreadsheetDocument doc, ref JObject values)
        {
            //获取一季度表E2:E44和F2:F44单元格格式
            JObject temp = new JObject();
            // The two columns are read in separate calls. Their results are walked one after the
            // other, and each writes its cells into values.
            temp = GetPrs.GetCellsNumberingFormatCode(ref doc, "一季度销售情况表", new string[] { "E2:E44" });
            JObject temp2 = new JObject();
            temp2 = GetPrs.GetCellsNumberingFormatCode(ref doc, "一季度销售情况表", new string[] { "F2:F44" });
            // The pattern requires #,##0.00 followed by one more non-digit character. Example:
            // "#,##0.00_ " matches and is stored as "#,##0.00". "#,##0.000" does not match,
            // because the next character is a digit, so it is stored unchanged.
            Regex myregex = new Regex(@"\#,\#\#0\.00\D");
            //遍历
            foreach (KeyValuePair<string, JToken> item in temp)
            {
                // A code that is exactly #,##0.00 with nothing after it does not match, since \D
                // needs a character. It still ends up as "#,##0.00" through the else branch,
                // because it is copied as is.
                if (myregex.IsMatch(item.Value.ToString()))
                    values.Add(item.Key.ToString(), "#,##0.00");
                else
                    values.Add(item.Key.ToString(), item.Value);
            }
            // The keys here are F cells and the keys above are E cells. The two loops therefore
            // never add the same property twice, which JObject.Add would reject.
            foreach (KeyValuePair<string, JToken> item in temp2)
            {
                if (myregex.IsMatch(item.Value.ToString()))
                    values.Add(item.Key.ToString(), "#,##0.00");
                else
                    values.Add(item.Key.ToString(), item.Value);
            }
        }

        /// <summary>
        /// Same steps as Two_1 on 二季度销售情况表. Values of formula cells in column E are kept, and the
        /// pattern fill types go under ColorFill.
        /// </summary>
        void Two_4(ref SpreadsheetDocument doc, ref JObject values)
        {
            //获取二季度表E2:E43单元格的公式
            JObject temp = GetPrs.GetCellFormula(ref doc, "二季度销售情况表", "E2:E43");
            // A value is recorded only when the formula object has the same cell key. A cell that
            // has no formula entry leaves no key.
            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref doc, "二季度销售情况表", "E2:E43", true))
            {
                if (temp[item.Key] != null)
                    values.Add(item.Key, item.Value);
            }
            //获取二季度表E2:E44单元格的填充图案类型
            JObject color_type = GetPrs.GetCellPatternFillType(ref doc, "二季度销售情况表", "E2:E44");
            values.Add("ColorFill", color_type);
        }

        /// <summary>
        /// Same steps as Two_2 on the second-quarter sheet: formula-backed values of column F plus
        /// the fill types under ColorFill.
        /// </summary>
        void Two_5(ref SpreadsheetDocument doc, ref JObject values)
        {
            //获取二季度表F2:F43单元格的公式
            JObject temp = GetPrs.GetCellFormula(ref doc, "二季度销售情况表", "F2:F43");
            // As in the other extractors of this group, typed constants are filtered out by the
            // lookup in temp.
            foreach (KeyValuePair<string, JToken> item in GetPrs.GetCellValue(ref doc, "二季度销售情况表", "F2:F43", true))
            {
                if (temp[item.Key] != null)
                    values.Add(item.Key, item.Value);
            }
            //获取二季度表F2:F44单元格的填充图案类型
            JObject color_type = GetPrs.GetCellPatternFillType(ref doc, "二季度销售情况表", "F2:F44");
            values.Add("ColorFill", color_type);
        }
        /// <summary>
        /// Second-quarter counterpart of Two_3. The format codes of E2:E43 and F2:F43 are recorded
        /// per cell, and accepted codes are collapsed to #,##0.00.
        /// </summary>
        void Two_6(ref SpreadsheetDocument doc, ref JObject values)
        {
            //获取二季度表E2:E43和F2:F43单元格格式
            JObject temp = new JObject();
            temp = GetPrs.GetCellsNumberingFormatCode(ref doc, "二季度销售情况表", new string[] { "E2:E43" });
            JObject temp2 = new JObject();
            temp2 = GetPrs.GetCellsNumberingFormatCode(ref doc, "二季度销售情况表", new string[] { "F2:F43" });
            // This is the same pattern as in Two_3: #,##0.00 plus one trailing non-digit. So
            // "#,##0.00_ " becomes "#,##0.00", while "0.00" is copied unchanged.
            Regex myregex = new Regex(@"\#,\#\#0\.00\D");
            //遍历
            foreach (KeyValuePair<string, JToken> item in temp)
            {
                if (myregex.IsMatch(item.Value.ToString()))
                    values.Add(item.Key.ToString(), "#,##0.00");
                else
                    values.Add(item.Key.ToString(), item.Value);
            }
            // The F keys never collide with the E keys added by the previous loop, so JObject.Add
            // does not throw here.
            foreach (KeyValuePair<string, JToken> item in temp2)
            {
                if (myregex.IsMatch(item.Value.ToString()))
                    values.Add(item.Key.ToString(), "#,##0.00");
                else
                    values.Add(item.Key.ToString(), item.Value);
            }
        }

        #endregion

        #region 评分点三结构
        /// <summary>
        /// Stores a true or false per cell of D2:D21, F2:F21 and H2:H21 on the summary sheet. The
        /// result says whether the cell's format code is a thousands-separated format with no
        /// decimals and no ¥ sign.
        /// </summary>
        void Three_7(ref SpreadsheetDocument doc, ref JObject values)
        {
            //获取产品销售汇总表D、F、H列单元格格式
            JObject temp = new JObject();
            temp = GetPrs.GetCellsNumberingFormatCode(ref doc, "产品销售汇总表", new string[] { "D2:D21" });
            JObject temp2 = new JObject();
            temp2 = GetPrs.GetCellsNumberingFormatCode(ref doc, "产品销售汇总表", new string[] { "F2:F21" });
            JObject temp3 = new JObject();
            temp3 = GetPrs.GetCellsNumberingFormatCode(ref doc, "产品销售汇总表", new string[] { "H2:H21" });
            // Unlike the pattern in Two_3, this one has no trailing part and can match anywhere in
            // the code. The decimal and currency exclusions are therefore done separately in each
            // test below.
            Regex myregex = new Regex(@"\#,\#\#0");

            //遍历
            foreach (KeyValuePair<string, JToken> item in temp)
            {
                // Example: "#,##0" gives true. "#,##0.00" gives false because it contains a dot.
                // "¥#,##0" gives false because of the ¥. "0" gives false because the pattern is
                // absent.
                if (myregex.IsMatch(item.Value.ToString()) && !item.Value.ToString().Contains(".") && !item.Value.ToString().Contains("¥"))
                    values.Add(item.Key, true);
                else
                    values.Add(item.Key, false);
            }
            // Same test for the F column. Its keys differ from the D keys, so Add cannot clash.
            foreach (KeyValuePair<string, JToken> item in temp2)
            {
                if (myregex.IsMatch(item.Value.ToString()) && !item.Value.ToString().Contains(".") && !item.Value.ToString().Contains("¥"))
                    values.Add(item.Key, true);
                else
                    values.Add(item.Key, false);
            }
            // Same test for the H column, completing the set of 60 cell verdicts when each range
            // returns all 20 cells.
            foreach (KeyValuePair<string, JToken> item in temp3)
            {
                if (myregex.IsMatch(item.Value.ToString()) && !item.Value.ToString().Contains(".") && !item.Value.ToString().Contains("¥"))
                    values.Add(item.Key, true);
                else
                    values.Add(item.Key, false);
            }
        }
        #endregion

        #region 评分点四结构
        /// <summary>
        /// Turns each I2:I21 value into a number after stripping 第 and 名, or false when that fails.
        /// For cells whose value, number format code or formula contains both 第 and 名, it adds a
        /// key made of the cell reference plus "C", set to true.
        /// </summary>
        void Four_1(ref SpreadsheetDocument doc, ref JObject values)
        {
            // Three separate reads of the same range feed the three passes below. Values, format
            // codes and formulas are each keyed by cell reference.
            JObject temp = GetPrs.GetCellValue(ref doc, "产品销售汇总表", "I2:I21", true);
            JObject temp2 = GetPrs.GetCellsNumberingFormatCode(ref doc, "产品销售汇总表", new string[] { "I2:I21" });
            JObject temp3 = GetPrs.GetCellFormula(ref doc, "产品销售汇总表", "I2:I21");
            foreach (KeyValuePair<string, JToken> item in temp)
            {
                // The parse is wrapped per cell, so one non-numeric cell records false for itself
                // without stopping the other cells.
                try
                {
                    // Example: "第3名" becomes "3" and is stored as 3.0, and a plain "3" is stored
                    // as 3.0 as well. An empty or other text that double.Parse rejects goes to the
                    // catch below.
                    values.Add(item.Key, double.Parse(item.Value.ToString().Replace("第", "").Replace("名", "")));
                }
                catch
                {
                    // false marks a cell whose value is neither a number nor a number wrapped in 第
                    // and 名.
                    values.Add(item.Key, false);
                }
                // The indexer is used instead of Add, because the same "C" key can be set again by
                // the format-code and formula passes, and JObject.Add would throw on the second
                // write. Example: "第3名" as value sets I2C to true.
                if (item.Value.ToString().Contains("第") && item.Value.ToString().Contains("名"))
                    values[item.Key.ToString() + "C"] = true;
            }
            // This catches a number displayed through a format code. Example: a value of 3 with a
            // code containing 第 and 名 gives I2 = 3 and I2C = true, even though the stored value
            // has no such text.
            foreach (KeyValuePair<string, JToken> item in temp2)
            {
                if (item.Value.ToString().Contains("第") && item.Value.ToString().Contains("名"))
                    values[item.Key.ToString() + "C"] = true;

            }
            // This catches formulas that build the text themselves. A formula joining 第, a RANK
            // result and 名 sets the "C" flag, even if the value pass already did so.
            foreach (KeyValuePair<string, JToken> item in temp3)
            {
                if (item.Value.ToString().Contains("第") && item.Value.ToString().Contains("名"))
                    values[item.Key.ToString() + "C"] = true;

            }
        }

        /// <summary>
        /// 判断条件格式是否与业务表示I列范围一致，范围：产品销售汇总表!$I$2:$I$21
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="values"></param>

        void Four_2(ref SpreadsheetDocument doc, ref JObject values)
        {
            //获取工作表
            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品销售汇总表");
            // Everything below depends on the sheet lookup. When the sheet, a matching formatting
            // block or a matching rule is missing, Four_2 leaves values empty, and no exception is
            // raised for that case.
            if (worksheet != null)
            {
                // Only the first ConditionalFormatting block that Common.isInRangess accepts for
                // I2:I21 is examined. Rules in any later block for the same range are not read.
                IEnumerable<ConditionalFormatting> conditionalFormattings = worksheet.Elements<ConditionalFormatting>().Where(c => Common.isInRangess(c.SequenceOfReferences.ToString(), "I2:I21"));
                ConditionalFormatting conditionalFormatting = conditionalFormattings.FirstOrDefault();
                if (conditionalFormatting != null)
                {
                    IEnumerable<ConditionalFormattingRule> conditionalFormattingRules = conditionalFormatting.Elements<ConditionalFormattingRule>();
                    if (conditionalFormattingRules.Any())
                    {
                        //条件格式优先级，
                        int formatRulePriority = int.Parse(conditionalFormattingRules.First().Priority.ToString());
                        // Holds the rule to be described. Because it is overwritten whenever a
                        // later rule also matches, the last matching rule in the block is the one
                        // whose properties are recorded.
                        ConditionalFormattingRule myconditionalFormattingRule = null;
                        foreach (ConditionalFormattingRule rule in conditionalFormattingRules)
                        {
                            if (rule.Elements<Formula>().Any())
                            {
                                // A rule can hold more than one Formula element. Each is tested on
                                // its own, and one matching formula is enough to select the rule.
                                for (int i = 0; i < rule.Elements<Formula>().Count(); i++)
                                {
                                    string conditionalFormattingRuleContent = rule.Elements<Formula>().ElementAt(i).Text;
                                   

                                    //判定公式是否为前三名
                                    List<string> formulas = new List<string>() { "$I2<4", "$I2<=3", "RANK($H2,$H$2:$H$21,1)>=18","RANK($H2,$H$2:$H$21,1)>17", "RANK($H2,$H$2:$H$21)<=3", "RANK($H2,$H$2:$H$21)<4", "RANK($H2,$H$2:$H$21,0)<=3","RANK($H2,$H$2:$H$21,0)<4" };
                                    List<string> formulas_add = new List<string>() { "RANK($H2,$H$2:$H$21,1)>=18", "RANK($H2,$H$2:$H$21,1)>17", "RANK($H2,$H$2:$H$21)<=3", "RANK($H2,$H$2:$H$21)<4", "RANK($H2,$H$2:$H$21,0)<=3","RANK($H2,$H$2:$H$21,0)<4" };
                                    // The I2:I21 formulas are re-read on every pass through the
                                    // loop. flag depends only on them, so it comes out the same
                                    // for every rule and formula.
                                    JObject temp3 = GetPrs.GetCellFormula(ref doc, "产品销售汇总表", "I2:I21");
                                    Console.WriteLine(temp3);
                                    int flag = 0;
                                    foreach (KeyValuePair<string, JToken> item in temp3)
                                    {
                                        if (item.Value.ToString().Contains("RANK")&&item.Value.ToString().Contains("第"))
                                        {
                                            flag = 1;
                                            break;
                                        }
                                           
                                    }

                                    // Before comparing, ".AVG", ".EQ" and "_xlfn." are stripped
                                    // from the rule text. For example,
                                    // "_xlfn.RANK.EQ($H2,$H$2:$H$21,0)<=3" becomes
                                    // "RANK($H2,$H$2:$H$21,0)<=3" and matches.
                                    if (flag == 0) { 
                                        foreach (string formula in formulas)
                                        
                                            if (formula == conditionalFormattingRuleContent.Replace(".AVG", "").Replace(".EQ", "").Replace("_xlfn.", ""))
                                            {
                                                // break leaves only the scan of the formula list.
                                                // The outer loops go on checking later formulas and
                                                // rules, which is why a later match can replace this
                                                // one.
                                                myconditionalFormattingRule = rule;
                                                break;
                                            }             
                                        }
                                    if (flag == 1)
                                    {
                                        foreach (string formula in formulas_add)

                                            if (formula == conditionalFormattingRuleContent.Replace(".AVG", "").Replace(".EQ", "").Replace("_xlfn.", ""))
                                            {
                                                myconditionalFormattingRule = rule;
                                                break;
                                            }
                                    }
                                }
                            }

                        }
                        // With no match, values stays empty. A missing rule and a rule with the
                        // wrong formula therefore look the same to the comparison.
                        if (myconditionalFormattingRule != null)
                        {
                            // type is the rule's type attribute as text. For a DataBar rule,
                            // ShowValue is added when the data bar sets it.
                            if (myconditionalFormattingRule.Type != null)
                            {
                                string type = myconditionalFormattingRule.Type.ToString();
                                values.Add("type", type);
                                if (myconditionalFormattingRule.Elements<DataBar>().Any())
                                {
                                    DataBar bar = myconditionalFormattingRule.Elements<DataBar>().FirstOrDefault();
                                    if (bar.ShowValue != null)
                                        values.Add("ShowValue", bar.ShowValue.ToString());
                                }
                            }
                            // rank is added only when the rule carries a Rank attribute, as
                            // top/bottom rules do. Expression rules leave the key out.
                            if (myconditionalFormattingRule.Rank != null)
                                values.Add("rank", myconditionalFormattingRule.Rank.ToString());
                            // FormatId is the index of the rule's differential format in the
                            // stylesheet's DifferentialFormats list. Its colour and font
                            // properties are read from there.
                            if (myconditionalFormattingRule.FormatId != null)
                            {
                                // The attribute text is parsed into an int. With dxfId 2, for
                                // example, the third DifferentialFormat element is read below.
                                int columnindex = int.Parse(myconditionalFormattingRule.FormatId.ToString());
                                Stylesheet stylesheet1 = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                if (stylesheet1.DifferentialFormats != null)
                                {
                                    // ElementAt is zero-based and throws when the index is past
                                    // the end of the list. That exception leaves Four_2 without
                                    // finishing the keys below.
                                    DifferentialFormat differentialFormat1 = stylesheet1.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(columnindex);
                                    // backgroundColor is the first BackgroundColor descendant with
                                    // an Rgb. A theme-only background adds no key here, though it
                                    // may still appear below under patternFill_Theme.
                                    if (differentialFormat1.Descendants<BackgroundColor>().Any() && differentialFormat1.Descendants<BackgroundColor>().First().Rgb != null)
                                        values.Add("backgroundColor", differentialFormat1.Descendants<BackgroundColor>().First().Rgb.ToString());
                                    // Descendants<Color> matches only the Color class, not
                                    // BackgroundColor or ForegroundColor. In a dxf, the font comes
                                    // before fill and border, so this is the font colour when the
                                    // dxf has one.
                                    if (differentialFormat1.Descendants<Color>().Any())
                                    {
                                        // Both Rgb and Theme are recorded when present. A
                                        // theme-coloured font yields colorTheme without fontColor.
                                        Color color = differentialFormat1.Descendants<Color>().First();
                                        if (color.Rgb != null)
                                            values.Add("fontColor", color.Rgb.ToString());
                                        if (color.Theme != null)
                                            values.Add("colorTheme", color.Theme.ToString());
                                    }

                                    // bold and italic are added only when the element carries a
                                    // Val. A bare element with no Val adds no key.
                                    if (differentialFormat1.Descendants<Bold>().Any())
                                    {
                                        Bold bold = differentialFormat1.Descendants<Bold>().First();
                                        if (bold.Val != null)
                                            values.Add("bold", bold.Val.ToString());
                                    }
                                    if (differentialFormat1.Descendants<Italic>().Any())
                                    {
                                        Italic italic = differentialFormat1.Descendants<Italic>().First();
                                        if (italic.Val != null)
                                            values.Add("italic", italic.Val.ToString());
                                    }
                                    // Only the first PatternFill's BackgroundColor is read. Rgb,
                                    // Theme and Tint each become a separate key, and each is
                                    // present only when set.
                                    if (differentialFormat1.Descendants<PatternFill>().Any())
                                    {
                                        PatternFill patternFill = differentialFormat1.Descendants<PatternFill>().First();
                                        if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Rgb != null)
                                            values.Add("patternFill_Rgb", patternFill.BackgroundColor.Rgb.ToString());
                                        if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Theme != null)
                                            values.Add("patternFill_Theme", patternFill.BackgroundColor.Theme.ToString());
                                        if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Tint != null)
                                        {
                                            DocumentFormat.OpenXml.DoubleValue Tint = patternFill.BackgroundColor.Tint;
                                            // The tint is rounded to two decimals before it is
                                            // stored. For example, a tint of -0.249977111117893 is
                                            // stored as -0.25, so small floating differences
                                            // between workbooks do not matter.
                                            values.Add("patternFill_Tint", Math.Round(double.Parse(Tint), 2));
                                        }

                                    }
                                }

                            }

                        }
                    }
                }
            }
        }
        //范围：产品销售汇总表!$I$2:$I$21（一般格式）
        void Four_3(ref SpreadsheetDocument doc, ref JObject values)
        {
            //获取工作表
            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品销售汇总表");
            // Mirror of Four_2 for the bottom three. The steps, the last-match-wins selection and
            // the recorded keys are the same; only the accepted formula lists differ.
            if (worksheet != null)
            {
                //获取产品销售汇总表单元格区域I2:I21的条件格式
                IEnumerable<ConditionalFormatting> conditionalFormattings = worksheet.Elements<ConditionalFormatting>().Where(c => Common.isInRangess(c.SequenceOfReferences.ToString(), "I2:I21"));
                //获取符合条件的条件格式
                ConditionalFormatting conditionalFormatting = conditionalFormattings.FirstOrDefault();
                if (conditionalFormatting != null)
                {
                    IEnumerable<ConditionalFormattingRule> conditionalFormattingRules = conditionalFormatting.Elements<ConditionalFormattingRule>();
                    if (conditionalFormattingRules.Any())
                    {
                        //条件格式优先级，
                        int formatRulePriority = int.Parse(conditionalFormattingRules.First().Priority.ToString());
                        ConditionalFormattingRule myconditionalFormattingRule = null;
                        foreach (ConditionalFormattingRule rule in conditionalFormattingRules)
                        {
                            if(rule.Elements<Formula>().Any()){
                                for(int i=0;i<rule.Elements<Formula>().Count();i++){
                                    string conditionalFormattingRuleContent = rule.Elements<Formula>().ElementAt(i).Text;
                                    Console.WriteLine(conditionalFormattingRuleContent);
                                    //判定公式是否为后三名
                                    List<string> formulas = new List<string>() { "$I2>17","$I2>=18", "RANK($H2,$H$2:$H$21,1)<=3","RANK($H2,$H$2:$H$21,1)<4", "RANK($H2,$H$2:$H$21)>=18","RANK($H2,$H$2:$H$21)>17", "RANK($H2,$H$2:$H$21,0)>=18","RANK($H2,$H$2:$H$21,0)>17" };
                                    List<string> formulas_add = new List<string>() { "RANK($H2,$H$2:$H$21,1)<=3", "RANK($H2,$H$2:$H$21,1)<4", "RANK($H2,$H$2:$H$21)>=18", "RANK($H2,$H$2:$H$21)>17", "RANK($H2,$H$2:$H$21,0)>=18", "RANK($H2,$H$2:$H$21,0)>17" };

                                    JObject temp3 = GetPrs.GetCellFormula(ref doc, "产品销售汇总表", "I2:I21");
                                    // flag is derived from the I2:I21 formulas alone. It switches
                                    // between the two lists in the same way as in Four_2.
                                    int flag = 0;
                                    foreach (KeyValuePair<string, JToken> item in temp3)
                                    {
                                        if (item.Value.ToString().Contains("RANK") && item.Value.ToString().Contains("第"))
                                        {
                                            flag = 1;
                                            break;
                                        }

                                    }
                                    // The rule text is normalised by dropping ".AVG", ".EQ" and
                                    // "_xlfn." before the exact string comparison. Spacing or a
                                    // different row anchor than $H2 therefore fails to match.
                                    if (flag == 0)
                                    {
                                        foreach (string formula in formulas)

                                            if (formula == conditionalFormattingRuleContent.Replace(".AVG", "").Replace(".EQ", "").Replace("_xlfn.", ""))
                                            {
                                                // break ends only the list scan. Later matching
                                                // rules in the block still replace this one.
                                                myconditionalFormattingRule = rule;
                                                break;
                                            }
                                    }
                                    if (flag == 1)
                                    {
                                        foreach (string formula in formulas_add)

                                            if (formula == conditionalFormattingRuleContent.Replace(".AVG", "").Replace(".EQ", "").Replace("_xlfn.", ""))
                                            {
                                                myconditionalFormattingRule = rule;
                                                break;
                                            }
                                    }
                                }
                            }
                        }
                            
                        // values stays empty when nothing matched, in the same way as in Four_2.
                        if (myconditionalFormattingRule != null)
                        {
                            if (myconditionalFormattingRule.Type != null)
                            {
                                string type = myconditionalFormattingRule.Type.ToString();
                                values.Add("type", type);
                                if (myconditionalFormattingRule.Elements<DataBar>().Any())
                                {
                                    DataBar bar = myconditionalFormattingRule.Elements<DataBar>().FirstOrDefault();
                                    if (bar.ShowValue != null)
                                        values.Add("ShowValue", bar.ShowValue.ToString());
                                }
                            }
                            if (myconditionalFormattingRule.Rank != null)
                                values.Add("rank", myconditionalFormattingRule.Rank.ToString());
                            if (myconditionalFormattingRule.FormatId != null)
                            {
                                // The differential format index comes from FormatId. An index past
                                // the end of DifferentialFormats makes ElementAt throw.
                                int columnindex = int.Parse(myconditionalFormattingRule.FormatId.ToString());
                                Stylesheet stylesheet1 = doc.WorkbookPart.WorkbookStylesPart.Stylesheet;
                                if (stylesheet1.DifferentialFormats != null)
                                {
                                    DifferentialFormat differentialFormat1 = stylesheet1.DifferentialFormats.Elements<DifferentialFormat>().ElementAt(columnindex);
                                    if (differentialFormat1.Descendants<BackgroundColor>().Any() && differentialFormat1.Descendants<BackgroundColor>().First().Rgb != null)
                                        values.Add("backgroundColor", differentialFormat1.Descendants<BackgroundColor>().First().Rgb.ToString());
                                    if (differentialFormat1.Descendants<Color>().Any())
                                    {
                                        // This is the first Color descendant, which is the font
                                        // colour when the dxf defines a font colour. Rgb and Theme
                                        // go to separate keys.
                                        Color color = differentialFormat1.Descendants<Color>().First();
                                        if (color.Rgb != null)
                                            values.Add("fontColor", color.Rgb.ToString());
                                        if (color.Theme != null)
                                            values.Add("colorTheme", color.Theme.ToString());
                                    }

                                    if (differentialFormat1.Descendants<Bold>().Any())
                                    {
                                        Bold bold = differentialFormat1.Descendants<Bold>().First();
                                        if (bold.Val != null)
                                            values.Add("bold", bold.Val.ToString());
                                    }
                                    if (differentialFormat1.Descendants<Italic>().Any())
                                    {
                                        Italic italic = differentialFormat1.Descendants<Italic>().First();
                                        if (italic.Val != null)
                                            values.Add("italic", italic.Val.ToString());
                                    }
                                    if (differentialFormat1.Descendants<PatternFill>().Any())
                                    {
                                        PatternFill patternFill = differentialFormat1.Descendants<PatternFill>().First();
                                        if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Rgb != null)
                                            values.Add("patternFill_Rgb", patternFill.BackgroundColor.Rgb.ToString());
                                        if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Theme != null)
                                            values.Add("patternFill_Theme", patternFill.BackgroundColor.Theme.ToString());
                                        if (patternFill.BackgroundColor != null && patternFill.BackgroundColor.Tint != null)
                                        {
                                            DocumentFormat.OpenXml.DoubleValue Tint = patternFill.BackgroundColor.Tint;
                                            // The tint is rounded to two decimals, as in Four_2.
                                            values.Add("patternFill_Tint", Math.Round(double.Parse(Tint), 2));
                                        }

                                    }



                                }
                            }

                        }
                    }
                }
            }
        }
        #endregion

        #region 评分点五结构
        /// <summary>
        /// Adds TableStyle, which is true when GetTableStyleName returns a name other than "none".
        /// It may add hasAutoFilter from the first table part of the summary sheet, but only when
        /// that table covers exactly A1:I21.
        /// </summary>
        void Five_1(ref SpreadsheetDocument doc, ref JObject values)
        {
            //获取产品销售汇总表A1:I21的格式
            JObject temp = GetPrs.GetTableStyleName(ref doc, "产品销售汇总表", "A1:I21");
            JObject temp2 = GetPrs.GetTableAutoFilter(ref doc, "产品销售汇总表", "A1:I21");
            //判断Excel表是否使用表格式
            if (temp["name"] != null && temp["name"].ToString() != "none")
                values.Add("TableStyle", true);
            else
                values.Add("TableStyle", false);
            //判断数据是否取消筛选标记
            Worksheet worksheet = Common.GetWorksheet(ref doc, "产品销售汇总表");
            // The filter test uses the worksheet's table part directly, not the helper results. A
            // missing sheet leaves only the TableStyle key.
            if (worksheet != null)
            {
                // Only the first TableDefinitionPart is read. A sheet whose first table is a
                // different one gets no hasAutoFilter key.
                TableDefinitionPart tableDefinitionPart = worksheet.WorksheetPart.TableDefinitionParts.FirstOrDefault();
                if (tableDefinitionPart != null)
                {
                    Table table = tableDefinitionPart.Table;
                    // The reference must equal "A1:I21" exactly. A table over A1:I22 or one
                    // starting at A2 adds no hasAutoFilter key.
                    if (table != null && table.Reference != null && table.Reference.ToString().Equals("A1:I21"))
                    {
                        // The filter reference must also equal A1:I21 exactly for the button test
                        // to run.
                        if (table.AutoFilter != null && table.AutoFilter.Reference.ToString().Equals("A1:I21"))
                        {
                            // Only the first FilterColumn is examined. If there is none, the
                            // filter buttons are treated as shown and hasAutoFilter is true.
                            FilterColumn filterColumn = table.AutoFilter.Elements<FilterColumn>().FirstOrDefault();
                            if (filterColumn != null)
                            {
                                // hasAutoFilter is false only when that column's HiddenButton
                                // attribute text is "1". Any other value, or no attribute, gives
                                // true.
                                if (filterColumn.HiddenButton != null && filterColumn.HiddenButton.ToString() == "1")
                                    values.Add("hasAutoFilter", false);
                                else
                                    values.Add("hasAutoFilter", true);
                            }
                            else
                                values.Add("hasAutoFilter", true);

                        }
                        else if (table.AutoFilter == null)
                            values.Add("hasAutoFilter", false);
                    }
                }
            }

        }
        #endregion

        #region 评分点六结构
        /// <summary>
        /// Adds the single key 数据透视表 set to true when the 透视分析 sheet has a pivot table whose
        /// location reference contains A3. Otherwise values stays empty.
        /// </summary>
        void Six_2(ref SpreadsheetDocument doc, ref JObject values)
        {


            Worksheet worksheet = Common.GetWorksheet(ref doc, "透视分析");
            if (worksheet != null)
            {
                WorksheetPart worksheetPart = worksheet.WorksheetPart;
                if (worksheetPart != null)
                {
                    // The pivot parts are walked in the part collection's order, and the first hit
                    // stops the loop. The key is therefore added at most once.
                    foreach (PivotTablePart pivot in worksheetPart.PivotTableParts)
                    {
                        // This is a substring test on the location reference. For example, "A3:D7"
                        // passes, and the table does not have to span a particular range.
                        if (pivot.PivotTableDefinition.Location.Reference.ToString().Contains("A3"))
                        {
                            values.Add("数据透视表", true);
                            break;
                        }

                    }


                }

            }



        }
        /// <summary>
        /// Reads data fields 1 to 3 of pivot table 1 on 透视分析. Each non-null result is stored under
        /// its index as text, so a table with only two fields gives keys "1" and "2".
        /// </summary>
        void Six_4(ref SpreadsheetDocument doc, ref JObject values)
        {

            int i = 1;
            // The loop runs for i = 1, 2 and 3. Indexes are one-based as passed, and a null result
            // simply leaves that key out.
            for (i = 1; i < 4; i++)
            {
                JObject temp = GetPrs.GetPivotTableDataField(ref doc, "透视分析", 1, i);
                if (temp != null)
                    values.Add(i.ToString(), temp);
            }
        }
        /// <summary>
        /// Sets font to true once any cell in A3:B7 uses a font name other than 宋体. When all cells
        /// use 宋体, or the helper returns no cells, values stays empty.
        /// </summary>
        void Six_8(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject temp = GetPrs.GetCellFontName(ref doc, "透视分析", "A3:B7");
            foreach (KeyValuePair<string, JToken> item in temp)
            {
                // Names are compared as exact strings. Any name text other than 宋体 counts as a
                // change.
                if (item.Value.ToString() != "宋体")
                {
                    values.Add("font", true);
                    // return after the first Add keeps the key single, since a second JObject.Add
                    // of "font" would throw.
                    return;
                }
            }

        }
        /// <summary>
        /// Adds a true key for each cell of B4:D7 on 透视分析 whose number format code is not 常规. Cells
        /// left on 常规 produce no key.
        /// </summary>
        void Six_9(ref SpreadsheetDocument doc, ref JObject values)
        {
            JObject temp = GetPrs.GetCellsNumberingFormatCode(ref doc, "透视分析", new string[] { "B4:D7" });
            foreach (KeyValuePair<string, JToken> item in temp)
            {
                // Example: B4 with "#,##0" and C4 with 常规 give values = {B4: true}. The comparison
                // sees which cells changed, not which format they got.
                if (item.Value.ToString() != "常规")
                    values.Add(item.Key, true);
            }
        }
        #endregion
    }
}
