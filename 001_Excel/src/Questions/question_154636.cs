/*
 * Grades one spreadsheet exercise. It opens the submitted workbook and a reference answer
 * workbook, then runs a fixed sequence of scoring points that compare the two, mostly through
 * CheckPrs helpers and in two cases through lambdas built on Common helpers. Check is the single
 * entry point: it opens the user document first and the answer document only if that worked, then
 * walks the points in written order, each wrapped in its own try. Every point feeds three shared
 * instance arrays and one running total, which become keys of the returned JObject after both
 * documents are closed. The maximum scores set on the 61 points add up to 30.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Excel;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Drawing;
using DocumentFormat.OpenXml.Drawing.Charts;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using DocumentFormat.OpenXml.Wordprocessing;
using DocumentFormat.OpenXml.Drawing.Wordprocessing;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Excel.Questions
{
    /// <summary>
    /// Keeps its working state in instance fields rather than locals, so the arrays and the total
    /// outlive each scoring block and are read at the end of Check. Nothing clears them, so one
    /// instance handles one Check call. A second call would reach results.Add with keys such as
    /// Score already present, and JObject.Add throws for a duplicate property name.
    /// </summary>
    class question_154636
    {
        /// <summary>
        /// Final answer object, filled only at the end of Check. Which keys it gets depends on what
        /// the run produced: data, Count, OpenDocErrors and WrongInfo are conditional, while Score
        /// and Style are always added.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point that got as far as getResult. A point whose check threw
        /// before that leaves no entry, so the array can hold fewer than the 61 points written
        /// below, and the Count key reports its length.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Collects the strings returned by both Common.OpenDoc calls, user file first. Answer-file
        /// messages can only appear when the user file opened, because the answer is not opened
        /// otherwise.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Flat list of messages in point order: the strings each ScorePoint reports through
        /// getWrongInfo, mixed with one line per point whose block threw, built from the point id
        /// and the exception message.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Running sum of getUserScore over all points, kept as double and narrowed to float only
        /// when Score is written. Example: adding 0.4 three times gives 1.2000000000000002 in
        /// double.
        /// </summary>
        double totalScore = 0;

        /// <summary>
        /// The user and answer names are passed to Common.OpenDoc together with the caller's paths.
        /// All three constants hold the same text, matching the ET.xlsx prefix that every
        /// description string below starts with.
        /// </summary>
        const string user_file = "ET.xlsx";
        const string source_file = "ET.xlsx";
        const string answer_file = "ET.xlsx";

        /// <summary>
        /// Filled through ref by Common.OpenDoc and handed by ref to every CheckPrs call, so a
        /// reassignment inside a helper would be seen by later points and by the Close calls. Check
        /// closes both and sets them back to null.
        /// </summary>
        SpreadsheetDocument user_doc;
        SpreadsheetDocument source_doc;
        SpreadsheetDocument answer_doc;

        /// <summary>
        /// Returns a fixed string and touches no fields or files, so it can be called at any time,
        /// before or after Check.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Scoring points run strictly in the written order, each inside its own try, so a failure
        /// in one never stops the ones after it. Exceptions from OpenDoc or from the Close calls
        /// are outside those try blocks and leave Check with an exception instead of a result.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            SharedStrings shareds = new SharedStrings();

            // 【scorePoint】文件是否可打开：
            List<string> openDocResult = Common.OpenDoc(user_file_path, user_file, ref user_doc);
            // OpenDoc reports problems as a list of strings. Each is appended as its own token so
            // the errors of both files end up in one flat array.
            foreach (string error in openDocResult)
            {
                openDocErrors.Add(error);
            }

            // A null user_doc after OpenDoc is the only condition that skips all scoring. The
            // answer file is then never opened, data stays empty and Score is 0.
            if (user_doc != null)
            {
                // openDocResult is reused for the answer file, and its messages are appended after
                // the user file's in openDocErrors.
                openDocResult = Common.OpenDoc(answer_file_path, answer_file, ref answer_doc);
                foreach (string error in openDocResult)
                {
                    openDocErrors.Add(error);
                }

                // Every point compares the user document against the answer document, so without
                // the answer nothing is scored. The user document is still closed further down
                // either way.
                if (answer_doc != null)
                {
                    // 第1小题（1.3分） (1)（0.5分）
                    try
                    {
                        // Point 1.1 runs CheckCellProperties on the sheet 原始成绩 for the key c_t,
                        // and only at the 20 listed addresses. Other cells are never examined, so
                        // this list must follow the answer workbook if those cells move. The check
                        // is an argument of the ScorePoint constructor, so it runs first, and if
                        // it throws no ScorePoint exists and control goes straight to the catch.
                        ScorePoint scorePoint = new ScorePoint(
                    "1.1",
                    CheckPrs.CheckCellProperties(
                        ref user_doc, ref answer_doc,
                        "原始成绩", new List<string>() { "c_t" },
                        new string[] { "F16", "G19", "D27", "D32", "L29", "G33", "F43", "I46", "D51", "I58", "J61", "E66", "D70", "F73", "L73", "D84", "D90", "D96", "D99", "I99" })
                    );
                        // In every block the four setters run before any getter, so getResult,
                        // getUserScore and getWrongInfo are called only after the description, the
                        // maximum, the message template and the marking mode are in place. All 61
                        // points use this same marking mode. The {key} token stays literally in
                        // the template text.
                        scorePoint.setDescription("ET.xlsx中，“原始成绩”工作表中的文本型数字应全部转换为数值");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前单元格{key}的文本型数字未转换为数值");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        // The result is stored before the score is added. If getUserScore or
                        // getWrongInfo then throws, data keeps an entry for this point while
                        // totalScore and wrongInfo lack its share.
                        data.Add(scorePoint.getResult());

                        // Scores accumulate in point order. If 1.1 and 1.2 both return their
                        // maxima, totalScore is 0.5 + 0.4 = 0.9 after the second block.
                        totalScore += scorePoint.getUserScore();

                        // Messages are copied one at a time so wrongInfo stays a flat array of
                        // strings instead of nesting one array per point.
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Reached by an exception from the check, the constructor, a setter or a
                        // getter. A point that failed before data.Add contributes nothing to data
                        // or totalScore and leaves only this message, and scoring goes on with the
                        // next point.
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }

                    // 第1小题（1.3分） (2)（0.4分）
                    try
                    {
                        // Point 1.2 gives CheckSheetProtection the same document pair and the
                        // sheet name 原始成绩, with null as the last argument. Its template has no
                        // {key}, so the message text is the same whatever the comparison finds.
                        ScorePoint scorePoint = new ScorePoint(
                    "1.2",
                    CheckPrs.CheckSheetProtection(
                        ref user_doc, ref answer_doc,
                        "原始成绩", null)
                    );
                        scorePoint.setDescription("ET.xlsx中，应对“原始成绩”工作表进行保护（不设密码）");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前未对“原始成绩”工作表进行保护（不设密码）");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }

                    // 第1小题（1.3分） (3)（0.4分）
                    try
                    {
                        // Point 1.3 compares the text of A2:L109 on 成绩统计 in Equal mode. The range
                        // is 12 columns by 108 rows, the same row span that the formula columns in
                        // points 2.1 to 2.6 use.
                        ScorePoint scorePoint = new ScorePoint(
                    "1.3",
                    CheckPrs.CheckCellText(
                        ref user_doc, ref answer_doc,
                        "成绩统计", "A2:L109", CheckPrs.CheckMode.Equal, true
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，在“成绩统计”工作表中应存在“原始成绩”工作表中的数据");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前未将对应数据复制到“成绩统计”工作表中");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ex.Message + ")");
                    }

                    // 第2小题（2.4分） (1)（0.4分）
                    try
                    {
                        // Points 2.1 to 2.6 each check one column, M through R, over rows 2 to 109
                        // of 成绩统计, using CheckCellValueAndContainsFormula with an empty last
                        // argument. Six points of 0.4 make the 2.4 of question 2. Because each
                        // column is its own point, a wrong column costs only its own 0.4.
                        ScorePoint scorePoint = new ScorePoint(
                    "2.1",
                    CheckPrs.CheckCellValueAndContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩统计", "M2:M109", "")
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩统计”工作表的M2:M109区域应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }

                    // 第2小题（2.4分） (2)（0.4分）
                    try
                    {
                        // Same check as 2.1, shifted to column N. Only the range, the id and the
                        // texts differ between these six blocks, so a change to one of them needs
                        // the same edit in the others.
                        ScorePoint scorePoint = new ScorePoint(
                    "2.2",
                    CheckPrs.CheckCellValueAndContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩统计", "N2:N109", "")
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩统计”工作表的N2:N109区域应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }

                    // 第2小题（2.4分） (3)（0.4分）
                    try
                    {
                        // Column O over the same rows, scored independently of the other five
                        // columns.
                        ScorePoint scorePoint = new ScorePoint(
                    "2.3",
                    CheckPrs.CheckCellValueAndContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩统计", "O2:O109", "")
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩统计”工作表的O2:O109区域应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }

                    // 第2小题（2.4分） (4)（0.4分）
                    try
                    {
                        // Column P over rows 2 to 109, again with an empty last argument.
                        ScorePoint scorePoint = new ScorePoint(
                    "2.4",
                    CheckPrs.CheckCellValueAndContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩统计", "P2:P109", "")
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩统计”工作表的P2:P109区域应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")");
                    }

                    // 第2小题（2.4分） (5)（0.4分）
                    try
                    {
                        // Column Q, same shape and weight as the neighbouring points.
                        ScorePoint scorePoint = new ScorePoint(
                    "2.5",
                    CheckPrs.CheckCellValueAndContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩统计", "Q2:Q109", "")
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩统计”工作表的Q2:Q109区域应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + ex.Message + ")");
                    }

                    // 第2小题（2.4分） (6)（0.4分）
                    try
                    {
                        // Column R closes question 2. With all six columns at their maxima,
                        // totalScore has grown by 6 × 0.4 = 2.4 since point 1.3.
                        ScorePoint scorePoint = new ScorePoint(
                    "2.6",
                    CheckPrs.CheckCellValueAndContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩统计", "R2:R109", "")
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩统计”工作表的R2:R109区域应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前R2:R109区域单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + ex.Message + ")");
                    }

                    // 第3小题（2.3分） (1)（0.8分）
                    try
                    {
                        // Point 3.1 uses CheckCustomProperties with a lambda that turns the
                        // criteria block L1:N3 on 成绩筛选 into a JObject of named booleans. Because
                        // the lambda takes the document as a parameter, the same extraction can be
                        // run on either workbook, and the outcomes are compared in Equal mode.
                        ScorePoint scorePoint = new ScorePoint(
                    "3.1",
                    CheckPrs.CheckCustomProperties(
                        ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // All nine cells are read up front so each header test below can look
                            // at any of the three columns. Header order across L, M and N is free.
                            // A cell whose text comes back null simply compares unequal to the
                            // literals below, without throwing.
                            String cell_l1 = Common.GetCellText(ref doc, "成绩筛选", "L1");
                            String cell_l2 = Common.GetCellText(ref doc, "成绩筛选", "L2");
                            String cell_l3 = Common.GetCellText(ref doc, "成绩筛选", "L3");
                            String cell_m1 = Common.GetCellText(ref doc, "成绩筛选", "M1");
                            String cell_m2 = Common.GetCellText(ref doc, "成绩筛选", "M2");
                            String cell_m3 = Common.GetCellText(ref doc, "成绩筛选", "M3");
                            String cell_n1 = Common.GetCellText(ref doc, "成绩筛选", "N1");
                            String cell_n2 = Common.GetCellText(ref doc, "成绩筛选", "N2");
                            String cell_n3 = Common.GetCellText(ref doc, "成绩筛选", "N3");

                            // The 总分排名 column must hold <=20 in both row 2 and row 3. In an
                            // advanced-filter criteria range each row is a separate alternative,
                            // so the total-rank limit has to appear on both. Example: L1 总分排名, L2
                            // <=20, L3 <=20 gives true, while a blank L3 gives false. Matching is
                            // on exact text, so <= 20 with a space, or <20, also gives false.
                            if (cell_l1 == "总分排名")
                            {
                                values.Add("总分排名", cell_l2 == "<=20" && cell_l3 == "<=20");
                            }
                            // If two header cells hold the same name, the second values.Add throws
                            // for the duplicate key, and point 3.1 ends in its catch with no
                            // score.
                            if (cell_m1 == "总分排名")
                            {
                                values.Add("总分排名", cell_m2 == "<=20" && cell_m3 == "<=20");
                            }
                            if (cell_n1 == "总分排名")
                            {
                                values.Add("总分排名", cell_n2 == "<=20" && cell_n3 == "<=20");
                            }

                            // The subject-rank columns need <=20 in only one of the two criteria
                            // rows, so 文综排名 can sit on one row and 理综排名 on the other. Example: M1
                            // 文综排名, M2 <=20, M3 blank, plus N1 理综排名, N2 blank, N3 <=20, gives true
                            // for both. A header missing from L1:N1 leaves its key out of values
                            // entirely rather than setting it to false.
                            if (cell_l1 == "文综排名")
                            {
                                values.Add("文综排名", cell_l2 == "<=20" || cell_l3 == "<=20");
                            }
                            if (cell_m1 == "文综排名")
                            {
                                values.Add("文综排名", cell_m2 == "<=20" || cell_m3 == "<=20");
                            }
                            if (cell_n1 == "文综排名")
                            {
                                values.Add("文综排名", cell_n2 == "<=20" || cell_n3 == "<=20");
                            }

                            // Same either-row test for 理综排名. With the two examples above, values
                            // ends up holding three true entries: 总分排名, 文综排名 and 理综排名.
                            if (cell_l1 == "理综排名")
                            {
                                values.Add("理综排名", cell_l2 == "<=20" || cell_l3 == "<=20");
                            }
                            if (cell_m1 == "理综排名")
                            {
                                values.Add("理综排名", cell_m2 == "<=20" || cell_m3 == "<=20");
                            }
                            if (cell_n1 == "理综排名")
                            {
                                values.Add("理综排名", cell_n2 == "<=20" || cell_n3 == "<=20");
                            }
                        },
                        CheckPrs.CheckMode.Equal)
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩筛选”工作表的L1:N3单元格应存在高级筛选的条件区域（总分排名前20且文综或理综也排名前20）");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setWrongInfoTemplet("当前“成绩筛选”工作表的L1:N3单元格不存在高级筛选的条件区域");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ex.Message + ")");
                    }

                    // 第3小题（2.3分） (2)（1.5分）
                    try
                    {
                        // Point 3.2 checks the filter output rather than the criteria. The text of
                        // A1:I19 on 成绩筛选, which is row 1 plus 18 further rows across nine columns,
                        // must equal the answer. Points 3.1 and 3.2 are scored independently, so
                        // the criteria and the result area each earn their own share.
                        ScorePoint scorePoint = new ScorePoint(
                    "3.2",
                    CheckPrs.CheckCellText(
                        ref user_doc, ref answer_doc,
                        "成绩筛选", "A1:I19", CheckPrs.CheckMode.Equal, true
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩筛选”工作表中应使用高级筛选在A1:I19单元格区域筛选出“总分排名前20且文综或理综也排名前20”的学生名单");
                        scorePoint.setTotalScore(1.5);
                        scorePoint.setWrongInfoTemplet("当前未使用高级筛选在A1:I19单元格区域筛选出“总分排名前20且文综或理综也排名前20”的学生名单");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + ex.Message + ")");
                    }

                    // 第4小题（2.6分） (1)（0.4分）
                    try
                    {
                        // Points 4.1 to 4.6 each cover one row of B:J, nine cells, on rows 2 to 7
                        // of 成绩分析. The first four are worth 0.4 and the last two 0.5, which gives
                        // 4 × 0.4 + 2 × 0.5 = 2.6 for question 4.
                        ScorePoint scorePoint = new ScorePoint(
                    "4.1",
                    CheckPrs.CheckCellValueAndContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩分析", "B2:J2", "")
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩分析”工作表的B2:J2区域应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ex.Message + ")");
                    }

                    // 第4小题（2.6分） (2)（0.4分）
                    try
                    {
                        // Row 3 of B:J, with an empty last argument like row 2.
                        ScorePoint scorePoint = new ScorePoint(
                    "4.2",
                    CheckPrs.CheckCellValueAndContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩分析", "B3:J3", "")
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩分析”工作表的B3:J3区域应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + ex.Message + ")");
                    }

                    // 第4小题（2.6分） (3)（0.4分）
                    try
                    {
                        // This is the only row in question 4 that passes a function name, AVERAGE,
                        // as the last argument. The other five rows pass an empty string.
                        ScorePoint scorePoint = new ScorePoint(
                    "4.3",
                    CheckPrs.CheckCellValueAndContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩分析", "B4:J4", "AVERAGE")
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩分析”工作表的B4:J4区域应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + ex.Message + ")");
                    }

                    // 第4小题（2.6分） (4)（0.4分）
                    try
                    {
                        // Row 5 of B:J, back to an empty last argument.
                        ScorePoint scorePoint = new ScorePoint(
                    "4.4",
                    CheckPrs.CheckCellValueAndContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩分析", "B5:J5", "")
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩分析”工作表的B5:J5区域应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + ex.Message + ")");
                    }

                    // 第4小题（2.6分） (5)（0.5分）
                    try
                    {
                        // Row 6 of B:J, worth 0.5 rather than 0.4.
                        ScorePoint scorePoint = new ScorePoint(
                    "4.5",
                    CheckPrs.CheckCellValueAndContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩分析", "B6:J6", "")
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩分析”工作表的B6:J6区域应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + ex.Message + ")");
                    }

                    // 第4小题（2.6分） (6)（0.5分）
                    try
                    {
                        // Row 7 of B:J, also worth 0.5, which ends question 4.
                        ScorePoint scorePoint = new ScorePoint(
                    "4.6",
                    CheckPrs.CheckCellValueAndContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩分析", "B7:J7", "")
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩分析”工作表的B7:J7区域应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + ex.Message + ")");
                    }

                    // 第5小题（3.4分） (1)（1.1分）
                    try
                    {
                        // Point 5.1 locates the pivot table through the Open XML parts instead of
                        // reading cells. The lambda records only where the table starts, under the
                        // key pivotTableLocation.
                        ScorePoint scorePoint = new ScorePoint(
                    "5.1",
                    CheckPrs.CheckCustomProperties(
                        ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            // A missing sheet makes the lambda return without adding anything, so
                            // values then has no pivotTableLocation key.
                            WorksheetPart worksheetPart = Common.GetWorksheetPart(ref doc, "成绩分析");
                            if (worksheetPart != null)
                            {
                                // Only the first pivot table part attached to the sheet is used.
                                // The ?. operator yields null when the sheet has none, and that
                                // case also leaves values without the key.
                                PivotTableDefinition pivotTableDefinition = worksheetPart.PivotTableParts.FirstOrDefault()?.PivotTableDefinition;
                                if (pivotTableDefinition != null && pivotTableDefinition.Location != null)
                                {
                                    // Location.Reference holds the pivot's area, such as A10:G14.
                                    // Splitting on ':' and taking the first piece keeps the
                                    // top-left cell, A10. A reference without a colon comes
                                    // through whole.
                                    values.Add("pivotTableLocation", pivotTableDefinition.Location.Reference.ToString().Split(':').FirstOrDefault());
                                }
                            }
                        },
                        CheckPrs.CheckMode.Equal)
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩分析”工作表中应存在一个数据透视表，且放置在当前工作表的A10单元格");
                        scorePoint.setTotalScore(1.1);
                        scorePoint.setWrongInfoTemplet("当前数据透视表位置设置错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ex.Message + ")");
                    }

                    // 第5小题（3.4分） (2)（0.5分）
                    try
                    {
                        // Points 5.2 to 5.5 read the text the pivot table wrote into fixed cells
                        // (A11, B10, A10 and B11:F11) rather than its field definitions. They
                        // therefore rely on the table starting at A10, as 5.1 scores. A pivot
                        // placed elsewhere puts different content in these cells.
                        ScorePoint scorePoint = new ScorePoint(
                    "5.2",
                    CheckPrs.CheckCellText(
                        ref user_doc, ref answer_doc,
                        "成绩分析", "A11", CheckPrs.CheckMode.Equal, true
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩分析”工作表中的数据透视表的行区域应设置为“班级”字段");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前数据透视表的行区域未设置为“班级”字段");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ex.Message + ")");
                    }

                    // 第5小题（3.4分） (3)（0.5分）
                    try
                    {
                        // B10 is compared in Equal mode, so the column area is judged only by the
                        // text shown in that one cell.
                        ScorePoint scorePoint = new ScorePoint(
                    "5.3",
                    CheckPrs.CheckCellText(
                        ref user_doc, ref answer_doc,
                        "成绩分析", "B10", CheckPrs.CheckMode.Equal, true
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩分析”工作表中的数据透视表的列区域应设置为“总分成绩”字段");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前数据透视表的列区域未设置为“总分成绩”字段");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ex.Message + ")");
                    }

                    // 第5小题（3.4分） (4)（0.5分）
                    try
                    {
                        // A10, the pivot's top-left cell, is compared as text. The value-field
                        // setting is judged only by what appears there.
                        ScorePoint scorePoint = new ScorePoint(
                    "5.4",
                    CheckPrs.CheckCellText(
                        ref user_doc, ref answer_doc,
                        "成绩分析", "A10", CheckPrs.CheckMode.Equal, true
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩分析”工作表中的数据透视表的值区域应设置为“姓名”字段");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前数据透视表的值区域未设置为“姓名”字段");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + ex.Message + ")");
                    }

                    // 第5小题（3.4分） (5)（0.8分）
                    try
                    {
                        // B11:F11 is five cells compared in Equal mode, so the grouping is judged
                        // only by the group labels that appear in them.
                        ScorePoint scorePoint = new ScorePoint(
                    "5.5",
                    CheckPrs.CheckCellText(
                        ref user_doc, ref answer_doc,
                        "成绩分析", "B11:F11", CheckPrs.CheckMode.Equal, true
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩分析”工作表中的数据透视表的列区域数字应以“起始于最低分、终止于最高分、步长为100”的规则进行项目分组");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setWrongInfoTemplet("当前数据透视表的列区域数字分组规则错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + ex.Message + ")");
                    }

                    // 第6小题（1.8分） (1)（1分）
                    try
                    {
                        // Points 6.1 to 6.3 each ask CheckChartProperties for a single chart key
                        // on 成绩分析: the bar grouping, the data-label showVal flag and the title.
                        // Each aspect of the chart is therefore scored on its own, worth 1, 0.3
                        // and 0.5, which gives 1.8.
                        ScorePoint scorePoint = new ScorePoint(
                    "6.1",
                    CheckPrs.CheckChartProperties(
                        ref user_doc, ref answer_doc, "成绩分析",
                        new List<string>() { "barChart_grouping_val" }, CheckPrs.CheckMode.Equal)
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩分析”工作表中应存在一个簇状柱形的数据透视图");
                        scorePoint.setTotalScore(1);
                        scorePoint.setWrongInfoTemplet("当前工作表中不存在一个簇状柱形的数据透视图");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1异常!(" + ex.Message + ")");
                    }

                    // 第6小题（1.8分） (2)（0.3分）
                    try
                    {
                        // Only the barChart_dLbls_showVal_val key is compared here. Other
                        // data-label settings do not enter this point.
                        ScorePoint scorePoint = new ScorePoint(
                    "6.2",
                    CheckPrs.CheckChartProperties(
                        ref user_doc, ref answer_doc, "成绩分析",
                        new List<string>() { "barChart_dLbls_showVal_val" }, CheckPrs.CheckMode.Equal)
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩分析”工作表中的数据透视图应存在数据标签");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前数据透视图不存在数据标签");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常!(" + ex.Message + ")");
                    }

                    // 第6小题（1.8分） (3)（0.5分）
                    try
                    {
                        // The template uses {userValue} instead of {key}, so the message can quote
                        // the title found in the submission.
                        ScorePoint scorePoint = new ScorePoint(
                    "6.3",
                    CheckPrs.CheckChartProperties(
                        ref user_doc, ref answer_doc, "成绩分析",
                        new List<string>() { "title" }, CheckPrs.CheckMode.Equal)
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩分析”工作表中的数据透视图应存在图表标题，且标题文本为“高一年级统考成绩分布”");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前数据透视图标题为“{userValue}”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (1)（0.8分）
                    try
                    {
                        // Point 7.1.1 compares three data-validation keys of 成绩查询 together (type,
                        // sqref and formula1), so both the list source and the cells it is applied
                        // to are part of the check. It is worth 0.8.
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.1",
                    CheckPrs.CheckWorksheetProperties(
                        ref user_doc, ref answer_doc,
                        "成绩查询", new List<string>() { "dataValidations_dataValidation_type", "dataValidations_dataValidation_sqref", "dataValidations_dataValidation_formula1" })
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的A2单元格插入的下拉列表内容为“成绩统计”工作表的A2:A109区域");
                        scorePoint.setTotalScore(0.8);
                        scorePoint.setWrongInfoTemplet("当前A2单元格插入的下拉列表内容错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.1异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (2)（0.4分）
                    try
                    {
                        // Points 7.1.2 to 7.1.15 check one cell each in row 2, from B to O (14
                        // cells). Points 7.1.16 to 7.1.18 then check M4, N4 and O4. All use
                        // CheckCellContainsFormula with the string (VLOOKUP|LOOKUP) and are worth
                        // 0.4 each.
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.2",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "B2", "(VLOOKUP|LOOKUP)"
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的B2单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.2异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (3)（0.4分）
                    try
                    {
                        // C2, with the same pattern and weight as B2. Each cell is its own point,
                        // so one wrong lookup costs 0.4 while the others can still score.
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.3",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "C2", "(VLOOKUP|LOOKUP)"
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的C2单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.3异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (4)（0.4分）
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.4",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "D2", "(VLOOKUP|LOOKUP)"
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的D2单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.4异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (5)（0.4分）
                    try
                    {
                        // E2 in the same row of lookup cells, again a separate 0.4 point.
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.5",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "E2", "(VLOOKUP|LOOKUP)"
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的E2单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.5异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (6)（0.4分）
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.6",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "F2", "(VLOOKUP|LOOKUP)"
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的F2单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.6异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (7)（0.4分）
                    try
                    {
                        // G2, same pattern string as the rest of the row.
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.7",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "G2", "(VLOOKUP|LOOKUP)"
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的G2单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.7异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (8)（0.4分）
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.8",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "H2", "(VLOOKUP|LOOKUP)"
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的H2单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.8异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (9)（0.4分）
                    try
                    {
                        // I2, the eighth of the fourteen row-2 cells.
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.9",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "I2", "(VLOOKUP|LOOKUP)"
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的I2单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.9异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (10)（0.4分）
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.10",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "J2", "(VLOOKUP|LOOKUP)"
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的J2单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.10异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (11)（0.4分）
                    try
                    {
                        // K2, same pattern and weight.
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.11",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "K2", "(VLOOKUP|LOOKUP)"
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的K2单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.11异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (12)（0.4分）
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.12",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "L2", "(VLOOKUP|LOOKUP)"
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的L2单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.12异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (13)（0.4分）
                    try
                    {
                        // M2. Row 4 reuses this column below, at M4, as a separate point.
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.13",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "M2", "(VLOOKUP|LOOKUP)"
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的M2单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.13异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (14)（0.4分）
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.14",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "N2", "(VLOOKUP|LOOKUP)"
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的N2单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.14异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (15)（0.4分）
                    try
                    {
                        // O2, the last of the row-2 cells. The three points that follow move to
                        // row 4.
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.15",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "O2", "(VLOOKUP|LOOKUP)"
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的O2单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.15异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (16)（0.4分）
                    try
                    {
                        // 7.1.16 to 7.1.18 check M4, N4 and O4 with the same pattern as row 2, 0.4
                        // each.
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.16",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "M4", "(VLOOKUP|LOOKUP)"
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的M4单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.16异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (17)（0.4分）
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.17",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "N4", "(VLOOKUP|LOOKUP)"
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的N4单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.17异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (18)（0.4分）
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint(
                    "7.1.18",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "O4", "(VLOOKUP|LOOKUP)"
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的O4单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.18异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (19)（0.4分）
                    try
                    {
                        // 7.2.1 and 7.2.2 cover ranges instead of single cells and add IFS to the
                        // pattern string. D4:F4 is three cells worth 0.4, and G4:L4 is six cells
                        // worth 0.5.
                        ScorePoint scorePoint = new ScorePoint(
                    "7.2.1",
                    CheckPrs.CheckCellContainsFormula(
                        ref user_doc, ref answer_doc,
                        "成绩查询", "D4:F4", "(VLOOKUP|LOOKUP|IFS)")
                    );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的D4:F4单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.1异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (20)（0.5分）
                    try
                    {
                        // G4:L4 spans six columns but counts as one point. Any cell in the range
                        // that fails the check affects the whole 0.5.
                        ScorePoint scorePoint = new ScorePoint(
                        "7.2.2",
                        CheckPrs.CheckCellContainsFormula(
                            ref user_doc, ref answer_doc,
                            "成绩查询", "G4:L4", "(VLOOKUP|LOOKUP|IFS)")
                        );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的G4:L4单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.2异常!(" + ex.Message + ")");
                    }

                    // 第7小题（9分） (21)（0.5分）
                    try
                    {
                        // 7.3.1 checks A4 against the string IF, worth 0.5. Question 7 then sums
                        // to 0.8 + 17 × 0.4 + 0.4 + 0.5 + 0.5 = 9.
                        ScorePoint scorePoint = new ScorePoint(
                        "7.3.1",
                        CheckPrs.CheckCellContainsFormula(
                            ref user_doc, ref answer_doc,
                            "成绩查询", "A4", "IF")
                        );
                        scorePoint.setDescription("ET.xlsx中，“成绩查询”工作表中的A4单元格应包含函数公式且单元格的值与参考答案一致");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格函数公式错误");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3.1异常!(" + ex.Message + ")");
                    }

                    // 第8小题（1.6分） (1)（0.3分）
                    try
                    {
                        // 8.1.1 is the only CheckCellText call that uses CheckMode.Has instead of
                        // Equal. It looks only at A2:R2, the 18 cells of row 2 on 汇总打印.
                        ScorePoint scorePoint = new ScorePoint(
                    "8.1.1",
                    CheckPrs.CheckCellText(
                        ref user_doc, ref answer_doc,
                        "汇总打印", "A2:R2", CheckPrs.CheckMode.Has, true
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，应将“成绩统计”工作表数据对应复制到“汇总打印”工作表中");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前未将“成绩统计”工作表数据对应复制到“汇总打印”工作表中");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1.1异常!(" + ex.Message + ")");
                    }

                    // 第8小题（1.6分） (2)（0.5分）
                    try
                    {
                        // 8.1.2 compares one fill key, fill_bgColor_srgbClr_val, at A1 only. The
                        // table style is judged from that single cell.
                        ScorePoint scorePoint = new ScorePoint(
                    "8.1.2",
                    CheckPrs.CheckCellProperties(
                        ref user_doc, ref answer_doc,
                        "汇总打印", new List<string>() { "fill_bgColor_srgbClr_val" },
                        new string[] { "A1" })
                    );
                        scorePoint.setDescription("ET.xlsx中，“汇总打印”工作表应应用“表样式浅色9”的表格样式，且仅套用表格样式而不转换成表格");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“汇总打印”工作表未应用“表样式浅色9”的表格样式");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1.2异常!(" + ex.Message + ")");
                    }

                    // 第8小题（1.6分）（2）（0.2分）
                    try
                    {
                        // 8.2.1 compares only the text of A1 on 汇总打印 in Equal mode, so the column
                        // move is judged by what the first column's top cell holds.
                        ScorePoint scorePoint = new ScorePoint(
                    "8.2.1",
                    CheckPrs.CheckCellText(
                        ref user_doc, ref answer_doc,
                        "汇总打印", "A1", CheckPrs.CheckMode.Equal, true
                    )
                );
                        scorePoint.setDescription("ET.xlsx中，“汇总打印”工作表的“班级”列应移动到首列位置");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前“班级”列未移动到首列位置");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2.1异常!(" + ex.Message + ")");
                    }

                    // 第8小题（1.6分）（2）（0.2分）
                    try
                    {
                        // 8.2.2 compares column widths on 汇总打印 through CheckColumnWidth in Equal
                        // mode, with the numeric arguments passed as they stand.
                        ScorePoint scorePoint = new ScorePoint(
                    "8.2.2",
                    CheckPrs.CheckColumnWidth(
                        ref user_doc, ref answer_doc,
                        "汇总打印", 1, 1, CheckPrs.CheckMode.Equal, 1, 40)
                    );
                        scorePoint.setDescription("ET.xlsx中，“汇总打印”工作表各列应调整为最合适的列宽");
                        scorePoint.setTotalScore(0.2);
                        scorePoint.setWrongInfoTemplet("当前“汇总打印”工作表各列未调整为最合适的列宽");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2.2异常!(" + ex.Message + ")");
                    }

                    // 第8小题（1.6分）（3）（0.4分）
                    try
                    {
                        // 8.3.1 compares the frozen-pane state of 汇总打印 in Equal mode. It takes no
                        // cell or range argument.
                        ScorePoint scorePoint = new ScorePoint(
                    "8.3.1",
                    CheckPrs.CheckPaneFrozen(
                        ref user_doc, ref answer_doc,
                        "汇总打印", CheckPrs.CheckMode.Equal)
                    );
                        scorePoint.setDescription("ET.xlsx中，“汇总打印”工作表的标题行应被锁定，使其在滚动浏览其他数据行时始终保持可见");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前“汇总打印”工作表的标题行未被锁定");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3.1异常!(" + ex.Message + ")");
                    }

                    // 第9小题（1.8分） (1)（0.9分）
                    try
                    {
                        // 9.1.1 compares five keys of the conditional-formatting rule over
                        // D2:L109: rule type, rank, font colour, fill pattern type and fill
                        // background colour. The colours are checked alongside the rank, not just
                        // the presence of a rule.
                        ScorePoint scorePoint = new ScorePoint(
                    "9.1.1",
                    CheckPrs.CheckCellConditionalFormattingRule(
                        ref user_doc, ref answer_doc,
                        "汇总打印", "D2:L109",
                        new List<string>() {
                        "cfRule_type","cfRule_rank",
                        "font_color_rgb","fill_patternFill_patternType","fill_patternFill_bgColor_rgb"})
                    );
                        scorePoint.setDescription("ET.xlsx中，“汇总打印”工作表中各个学科的高分前10名应自动标记为“浅红色填充色深红色文本”");
                        scorePoint.setTotalScore(0.9);
                        scorePoint.setWrongInfoTemplet("当前“汇总打印”工作表中各个学科的高分前10名未自动标记为“浅红色填充色深红色文本”");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1.1异常!(" + ex.Message + ")");
                    }

                    // 第9小题（1.8分） (2)（0.9分）
                    try
                    {
                        // 9.1.2 over M2:O109 compares only the rule type and the iconSet key, so
                        // no colour keys are involved here.
                        ScorePoint scorePoint = new ScorePoint(
                    "9.1.2",
                    CheckPrs.CheckCellConditionalFormattingRule(
                        ref user_doc, ref answer_doc,
                        "汇总打印", "M2:O109",
                        new List<string>() {"cfRule_type","iconSet_iconSet"})
                    );
                        scorePoint.setDescription("ET.xlsx中，“汇总打印”工作表中总分、文综和理综成绩应按“四等级”图标集进行标示");
                        scorePoint.setTotalScore(0.9);
                        scorePoint.setWrongInfoTemplet("当前“汇总打印”工作表中总分、文综和理综成绩未按“四等级”图标集进行标示");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1.2异常!(" + ex.Message + ")");
                    }

                    // 第10小题（3.8分） (1)（0.5分）
                    try
                    {
                        // 10.1.1 compares just the custom-list part of the sort condition on 汇总打印.
                        // The column it applies to is covered by the next point's keys.
                        ScorePoint scorePoint = new ScorePoint(
                    "10.1.1",
                    CheckPrs.CheckWorksheetProperties(
                        ref user_doc, ref answer_doc,
                        "汇总打印", new List<string>() { "sortState_sortCondition_customList" })
                    );
                        scorePoint.setDescription("ET.xlsx中，“汇总打印”工作表中的数据应以“班级”为主要关键字进行排序，次序为自定义序列，依次为：“一班”、“二班”、“三班”");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前“汇总打印”工作表中的数据未以“班级”为主要关键字进行排序");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1.1异常!(" + ex.Message + ")");
                    }

                    // 第10小题（3.8分） (1)（0.4分）
                    try
                    {
                        // 10.1.2 compares the sort condition's ref and descending flag together,
                        // so both the column and the direction must match.
                        ScorePoint scorePoint = new ScorePoint(
                    "10.1.2",
                    CheckPrs.CheckWorksheetProperties(
                        ref user_doc, ref answer_doc,
                        "汇总打印", new List<string>() { "sortState_sortCondition_ref", "sortState_sortCondition_descending" })
                    );
                        scorePoint.setDescription("ET.xlsx中，“汇总打印”工作表中的数据应以“总分成绩”为次要关键字进行降序排序");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setWrongInfoTemplet("当前“汇总打印”工作表中的数据未以“总分成绩”为次要关键字进行降序排序");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1.2异常!(" + ex.Message + ")");
                    }

                    // 第10小题（3.8分） (2)（0.8分）
                    try
                    {
                        // 10.2.1 compares the values of M38:O38 in Equal mode. The fixed addresses
                        // used here and below fit 108 data rows in 2:109 split into three groups
                        // of 36, with subtotals on rows 38, 75 and 112 and a grand total on 113.
                        ScorePoint scorePoint = new ScorePoint(
                    "10.2.1",
                    CheckPrs.CheckCellValue(
                        ref user_doc, ref answer_doc,
                        "汇总打印", "M38:O38", CheckPrs.CheckMode.Equal)
                    );
                        scorePoint.setDescription("ET.xlsx中，“汇总打印”工作表中应应用分类汇总，按班级字段对总分、文综和理综成绩分别汇总平均值");
                        scorePoint.setTotalScore(0.8);
                        // The template carries both {key} and {userValue}, so the message can name
                        // the cell and quote the value that was found.
                        scorePoint.setWrongInfoTemplet("当前{key}单元格平均值为{userValue}");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2.1异常!(" + ex.Message + ")");
                    }

                    // 第10小题（3.8分） (2)（0.5分）
                    try
                    {
                        // 10.2.2 compares the hidden flag and spans of every row in 1:113. That is
                        // the 1:109 block plus four more rows, so the visible outline level is
                        // judged row by row.
                        ScorePoint scorePoint = new ScorePoint(
                    "10.2.2",
                    CheckPrs.CheckRowProperties(
                        ref user_doc, ref answer_doc,
                        "汇总打印", new List<string>() { "row_hidden", "row_spans" }, new string[] { "1:113" })
                    );
                        scorePoint.setDescription("ET.xlsx中，“汇总打印”工作表中最终显示为3级的汇总结果且汇总结果与参考答案一致");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前汇总结果未显示为3级");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2.2异常!(" + ex.Message + ")");
                    }

                    // 第10小题（3.8分） (2)（0.5分）
                    try
                    {
                        // 10.2.3 checks the two subtotal rows at 38 and 75 and the block 112:113
                        // for 2 decimal places. M112:O113 covers two rows, so 3 + 3 + 6 = 12 cells
                        // are involved.
                        ScorePoint scorePoint = new ScorePoint(
                    "10.2.3",
                    CheckPrs.CheckCellsNumberWithDecimalDigit(
                        ref user_doc, ref answer_doc,
                        "汇总打印", 2, new string[] { "M38:O38", "M75:O75", "M112:O113" })
                    );
                        scorePoint.setDescription("ET.xlsx中，“汇总打印”工作表中汇总结果(小计和合计)的数字格式应更改为仅保留两位小数");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前{key}单元格数字格式未改为仅保留两位小数");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2.3异常!(" + ex.Message + ")");
                    }

                    // 第10小题（3.8分） (3)（0.3分）
                    try
                    {
                        // 10.3.1 compares only the page-setup orientation key of 汇总打印.
                        ScorePoint scorePoint = new ScorePoint(
                    "10.3.1",
                    CheckPrs.CheckWorksheetProperties(
                        ref user_doc, ref answer_doc,
                        "汇总打印", new List<string>() { "pageSetup_orientation" })
                    );
                        scorePoint.setDescription("ET.xlsx中，“ET.xlsx中，“汇总打印”工作表的纸张方向应设置为横向");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“汇总打印”工作表的纸张方向未设置为横向");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.3.1异常!(" + ex.Message + ")");
                    }

                    // 第10小题（3.8分） (3)（0.3分）
                    try
                    {
                        // Both centring flags are compared in one point, so horizontal and
                        // vertical centring share the 0.3.
                        ScorePoint scorePoint = new ScorePoint(
                    "10.3.2",
                    CheckPrs.CheckWorksheetProperties(
                        ref user_doc, ref answer_doc,
                        "汇总打印", new List<string>() { "printOptions_horizontalCentered", "printOptions_verticalCentered" })
                    );
                        scorePoint.setDescription("ET.xlsx中，“汇总打印”工作表的数据区域应设置为在纸张上水平且垂直居中");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setWrongInfoTemplet("当前“汇总打印”工作表的数据区域未设置为在纸张上水平且垂直居中");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.3.2异常!(" + ex.Message + ")");
                    }

                    // 第10小题（3.8分） (3)（0.5分）
                    try
                    {
                        // 10.3.3 compares the row-break count together with the break ids, so both
                        // the number of page breaks and their positions must match.
                        ScorePoint scorePoint = new ScorePoint(
                    "10.3.3",
                    CheckPrs.CheckWorksheetProperties(
                        ref user_doc, ref answer_doc,
                        "汇总打印", new List<string>() { "rowBreaks_count", "rowBreaks_brk_id" })
                    );
                        scorePoint.setDescription("ET.xlsx中，“汇总打印”工作表中应适当调整分页符位置以实现每组数据单独打印在一页上");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setWrongInfoTemplet("当前未适当调整分页符位置以实现每组数据单独打印在一页上");
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);

                        data.Add(scorePoint.getResult());

                        totalScore += scorePoint.getUserScore();

                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.3.3异常!(" + ex.Message + ")");
                    }

                    // Closed inside the answer_doc != null branch, so only an opened document is
                    // closed. The field is reset so the instance holds no closed package.
                    answer_doc.Close(); answer_doc = null;
                }
                // The user document is closed after the answer document, still inside its own null
                // branch, so a failed open never reaches Close.
                user_doc.Close(); user_doc = null;
            }

            // Keys are added only when they have content. A run where the user file failed to open
            // yields OpenDocErrors (if OpenDoc reported any), Score 0 and Style.
            if (data.Any())
            {
                results.Add("data", data);
            }
            // Count() here is the LINQ extension over the array's tokens and gives the same number
            // as the Count property.
            if (openDocErrors.Count() > 0)
            {
                results.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Count() > 0)
            {
                results.Add("WrongInfo", wrongInfo);
            }
            // Count repeats data.Count. With every point reaching data.Add it is 61, and it counts
            // points that produced a result, not points attempted.
            if (data.Count > 0)
            {
                results.Add("Count", data.Count);
            }
            // Score is always present. The double total is narrowed to float, so the
            // 1.2000000000000002 from three 0.4 additions becomes the same float as 1.2.
            results.Add("Score", (float)totalScore);
            // A constant tag added on every run, whether or not any point was scored.
            results.Add("Style", "Table");

            // Returns the instance's own results object, not a copy, so later changes to the field
            // would show through the returned reference.
            return results;
        }
    }
}
