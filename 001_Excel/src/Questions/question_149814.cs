/*
 * Grades a spreadsheet exercise by comparing two user workbooks, Excel1.xlsx and Excel2.xlsx,
 * against same-named answer workbooks. Check opens each user file, and only if that works opens
 * the matching answer file. It then runs a fixed series of scoring points through CheckPrs and
 * ScorePoint, and closes both documents. Every point adds its result, its score and its wrong-info
 * messages to instance collections. At the end those collections are assembled into one JObject.
 * The totals given to setTotalScore add up to 52 for the first workbook and 48 for the second.
 */
using System;
using System.Linq;
using System.Reflection.Emit;

using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Spreadsheet;
using DocumentFormat.OpenXml.Drawing;

using Newtonsoft.Json.Linq;

namespace Excel.Questions
{
    class question_149814
    {
        /// <summary>
        /// The JObject that Check returns. It gets its keys only at the end of Check, after every
        /// scoring point has run. These collections live on the instance and Check never clears
        /// them, so each instance serves one Check call. A second call would append to the same
        /// arrays, and JObject.Add would throw on keys such as "Score" that already exist.
        /// </summary>
        JObject results = new JObject();
        /// <summary>
        /// One entry per scoring point that finished without throwing, taken from
        /// ScorePoint.getResult in the order the points run.
        /// </summary>
        JArray result = new JArray();
        /// <summary>
        /// Collects every string yielded by Common.OpenDoc for both the user and the answer files,
        /// whether or not the document itself opened.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Gathers the messages from every point's getWrongInfo, plus one message for each point
        /// whose code threw. Those exception messages carry the point id and the exception text.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// Running sum of getUserScore across points that did not throw. A point that throws adds
        /// nothing, so the score silently drops by that point's share.
        /// </summary>
        double totalScore = 0;


        #region 设置文件路径信息
        /// <summary>
        /// User and answer files share a file name. They are told apart only by the folder passed
        /// to Check as user_file_path or answer_file_path.
        /// </summary>
        const string user_file1 = "Excel1.xlsx";
        const string answer_file1 = "Excel1.xlsx";
        const string user_file2 = "Excel2.xlsx";
        const string answer_file2 = "Excel2.xlsx";

        /// <summary>
        /// Filled through the ref parameter of Common.OpenDoc. Check treats a null value afterwards
        /// as "could not open". Check resets these fields to null after closing the documents.
        /// </summary>
        SpreadsheetDocument user_doc1, answer_doc1;
        SpreadsheetDocument user_doc2, answer_doc2;
        #endregion

        /// <summary>
        /// Returns a constant, so it reports nothing about the files or the environment.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// source_file_path is accepted but the method body reads only the user and answer paths.
        /// Each workbook block is nested so that a missing user file skips its answer file
        /// entirely, and its errors still reach openDocErrors.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The user workbook is opened first. Opening the answer workbook only after a
            // successful user open avoids holding an answer document that has nothing to be
            // compared with.
            foreach (string s in Common.OpenDoc(user_file_path, user_file1, ref user_doc1))
            {
                openDocErrors.Add(s);
            }
            if (user_doc1 != null)
            {
                foreach (string s in Common.OpenDoc(answer_file_path, answer_file1, ref answer_doc1))
                {
                    openDocErrors.Add(s);
                }
                if (answer_doc1 != null)
                {
                    // Each scoring point sits in its own try block. An exception in one point logs
                    // a message under that point's id and lets the following points still run
                    // against the same open documents.
                    try
                    {
                        // The common pattern is: run a CheckPrs comparison, wrap its result in a
                        // ScorePoint with an id, set description, solution, maximum score, marking
                        // mode and wrong-info template, and only then read getResult, getUserScore
                        // and getWrongInfo. Reading before the setters would see the defaults.
                        var getResult1_1 = CheckPrs.CheckSheetExist(ref user_doc1, ref answer_doc1, "销售情况");
                        var sp1_1 = new ScorePoint("1.1", getResult1_1);
                        sp1_1.setDescription("Excel1.xlsx中，应将Sheet1表名重命名为“销售情况”");
                        sp1_1.setSolution("");
                        sp1_1.setTotalScore(5);
                        // Every point in this method uses the same marking mode, so each point is
                        // all-or-nothing over the properties CheckPrs returns. When a point fails,
                        // the first false property is the one reported.
                        sp1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_1.setWrongInfoTemplet("当前工作表“销售情况”不存在");
                        result.Add(sp1_1.getResult());
                        totalScore += sp1_1.getUserScore();
                        foreach (var item in sp1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.1异常(" + e.Message + ")");
                    }


                    try
                    {
                        var getResult1_2 = CheckPrs.CheckSheetExist(ref user_doc1, ref answer_doc1, "平均单价");
                        var sp1_2 = new ScorePoint("1.2", getResult1_2);
                        sp1_2.setDescription("Excel1.xlsx中，应将Sheet1表名重命名为“平均单价”");
                        sp1_2.setSolution("");
                        sp1_2.setTotalScore(5);
                        sp1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_2.setWrongInfoTemplet("当前工作表“平均单价”不存在");
                        result.Add(sp1_2.getResult());
                        totalScore += sp1_2.getUserScore();
                        foreach (var item in sp1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常(" + e.Message + ")");
                    }


                    try
                    {
                        // The tab-colour points pass the same index 1 and Equal mode for each
                        // sheet. Any difference between them comes only from the sheet name and
                        // from the two workbooks compared.
                        var getResult1_3 = CheckPrs.CheckTabColor(ref user_doc1, ref answer_doc1, "销售情况", 1, CheckPrs.CheckMode.Equal);
                        var sp1_3 = new ScorePoint("1.3", getResult1_3);
                        sp1_3.setDescription("Excel1.xlsx中，应设置“销售情况”表标签颜色为标准红色");
                        sp1_3.setSolution("");
                        sp1_3.setTotalScore(5);
                        sp1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_3.setWrongInfoTemplet("当前工作表“销售情况”标签颜色未设置为标准“红色”。");
                        result.Add(sp1_3.getResult());
                        totalScore += sp1_3.getUserScore();
                        foreach (var item in sp1_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常(" + e.Message + ")");
                    }


                    try
                    {
                        var getResult1_4 = CheckPrs.CheckTabColor(ref user_doc1, ref answer_doc1, "平均单价", 1, CheckPrs.CheckMode.Equal);
                        var sp1_4 = new ScorePoint("1.4", getResult1_4);
                        sp1_4.setDescription("Excel1.xlsx中，应设置“平均单价”表标签颜色为标准紫色");
                        sp1_4.setSolution("");
                        sp1_4.setTotalScore(5);
                        sp1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_4.setWrongInfoTemplet("当前工作表“平均单价”标签颜色未设置为标准“紫色”。");
                        result.Add(sp1_4.getResult());
                        totalScore += sp1_4.getUserScore();
                        foreach (var item in sp1_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常(" + e.Message + ")");
                    }


                    try
                    {
                        // The inserted column is judged by cell text, not by column structure. The
                        // point passes only if the block B4:B83 in the user's "销售情况" sheet matches
                        // the answer workbook under Equal.
                        var getResult1_5 = CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "销售情况", "B4:B83", CheckPrs.CheckMode.Equal, true);
                        var sp1_5 = new ScorePoint("1.5", getResult1_5);
                        sp1_5.setDescription("Excel1.xlsx中，应在“销售情况”表店铺列左侧插入一个空列");
                        sp1_5.setSolution("");
                        sp1_5.setTotalScore(5);
                        sp1_5.setWrongInfoTemplet("当前“销售情况”工作表中“店铺”列左侧未插入一个空列。");
                        sp1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // When getUserData has no values, the user-side lookup returned nothing,
                        // so the generic template is swapped for the missing-sheet message. This
                        // swap has to happen before getResult and getWrongInfo are read for the
                        // message to take effect.
                        if (!sp1_5.getUserData().HasValues)
                        {
                            sp1_5.setWrongInfoTemplet("当前“销售情况”工作表不存在");
                        }
                        result.Add(sp1_5.getResult());
                        totalScore += sp1_5.getUserScore();
                        foreach (var item in sp1_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常(" + e.Message + ")");
                    }


                    try
                    {
                        // A single cell, A3, is compared, which is where the new column's header
                        // lands once the column is inserted before B.
                        var getResult1_6 = CheckPrs.CheckCellText(ref user_doc1, ref answer_doc1, "销售情况", "A3", CheckPrs.CheckMode.Equal, true);
                        var sp1_6 = new ScorePoint("1.6", getResult1_6);
                        sp1_6.setDescription("Excel1.xlsx中，应将“销售情况”表空列标题设置为序号");
                        sp1_6.setSolution("");
                        sp1_6.setTotalScore(5);
                        sp1_6.setWrongInfoTemplet("当前“销售情况”表空列标题未设置为序号");
                        sp1_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!sp1_6.getUserData().HasValues)
                        {
                            sp1_6.setWrongInfoTemplet("当前“销售情况”工作表不存在");
                        }
                        result.Add(sp1_6.getResult());
                        totalScore += sp1_6.getUserScore();
                        foreach (var item in sp1_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常(" + e.Message + ")");
                    }


                    try
                    {
                        // The alignment check covers the whole B1:F1 span rather than one cell, so
                        // every cell the title is centred across has to match the answer.
                        var getResult1_7 = CheckPrs.CheckCellAlignment(ref user_doc1, ref answer_doc1, "销售情况", "B1:F1", CheckPrs.CheckMode.Equal, true, true);
                        var sp1_7 = new ScorePoint("1.7", getResult1_7);
                        sp1_7.setDescription("Excel1.xlsx中，“销售情况”表的第1行标题内容应设置为数据区域内跨列居中");
                        sp1_7.setSolution("");
                        sp1_7.setTotalScore(6);
                        sp1_7.setWrongInfoTemplet("当前“销售情况”工作表标题内容在数据区域内未设置跨列居中。");
                        if (!sp1_7.getUserData().HasValues)
                        {
                            sp1_7.setWrongInfoTemplet("当前“销售情况”工作表不存在");
                        }
                        // Here the marking mode is set after the missing-sheet override. Both
                        // still come before getResult, which is the order that matters.
                        sp1_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp1_7.getResult());
                        totalScore += sp1_7.getUserScore();
                        foreach (var item in sp1_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常(" + e.Message + ")");
                    }


                    try
                    {
                        // IsChanged mode receives a reference value, "宋体", with the cell B1. How
                        // that value and the answer cell combine into pass or fail is decided
                        // inside CheckPrs.
                        var getResult1_8 = CheckPrs.CheckCellFontName(ref user_doc1, ref answer_doc1, "销售情况", "B1", "宋体", CheckPrs.CheckMode.IsChanged);
                        var sp1_8 = new ScorePoint("1.8", getResult1_8);
                        sp1_8.setDescription("Excel1.xlsx中，应为“销售情况”表的第1行标题内容改变字体");
                        sp1_8.setSolution(" ");
                        sp1_8.setTotalScore(6);
                        sp1_8.setWrongInfoTemplet("当前“销售情况”表标题行的字体未更改");
                        sp1_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!sp1_8.getUserData().HasValues)
                        {
                            sp1_8.setWrongInfoTemplet("当前“销售情况”工作表不存在");
                        }
                        result.Add(sp1_8.getResult());
                        totalScore += sp1_8.getUserScore();
                        foreach (var item in sp1_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.8异常!(" + e.Message + ")");
                    }


                    try
                    {
                        var getResult1_9 = CheckPrs.CheckCellFontColor(ref user_doc1, ref answer_doc1, "销售情况", "B1", "黑色", CheckPrs.CheckMode.IsChanged);
                        var sp1_9 = new ScorePoint("1.9", getResult1_9);
                        sp1_9.setDescription("Excel1.xlsx中，应为“销售情况”表的第1行标题内容改变文字颜色");
                        sp1_9.setSolution("");
                        sp1_9.setTotalScore(5);
                        // This point has no missing-sheet override, so its single template covers
                        // both a missing sheet and an unchanged colour.
                        sp1_9.setWrongInfoTemplet("当前“销售情况”表不存在或标题行的文字颜色未作修改。");
                        sp1_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp1_9.getUserData();
                        result.Add(sp1_9.getResult());
                        totalScore += sp1_9.getUserScore();
                        foreach (var item in sp1_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.9异常!(" + e.Message + ")");
                    }


                    try
                    {
                        // IsBigThanOrigin is given "11" as the reference size for B1, plus an
                        // extra null argument. Unlike most points, this one takes its threshold
                        // from a value written in this code.
                        var getResult1_10 = CheckPrs.CheckCellFontSize(ref user_doc1, ref answer_doc1, "销售情况", "B1", "11", CheckPrs.CheckMode.IsBigThanOrigin, null);
                        var sp1_10 = new ScorePoint("1.10", getResult1_10);
                        sp1_10.setDescription("Excel1.xlsx中，应为“销售情况”表的第1行标题内容加大字号");
                        sp1_10.setSolution("");
                        sp1_10.setTotalScore(5);
                        sp1_10.setWrongInfoTemplet("当前“销售情况”表标题行的字号未增大。");
                        sp1_10.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        if (!sp1_10.getUserData().HasValues)
                        {
                            sp1_10.setWrongInfoTemplet("当前“销售情况”工作表不存在");
                        }
                        result.Add(sp1_10.getResult());
                        totalScore += sp1_10.getUserScore();
                        foreach (var item in sp1_10.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.10异常!(" + e.Message + ")");
                    }

                    // The answer document is closed before the user document. Both are set to null
                    // so the fields no longer hold closed documents.
                    answer_doc1.Close();
                    answer_doc1 = null;
                }
                user_doc1.Close();
                user_doc1 = null;
            }

            // The second workbook is handled independently. It is opened and graded even when
            // Excel1.xlsx failed to open, so a student can still score the 48 points of this part.
            foreach (string s in Common.OpenDoc(user_file_path, user_file2, ref user_doc2))
            {
                openDocErrors.Add(s);
            }
            if (user_doc2 != null)
            {
                foreach (string s in Common.OpenDoc(answer_file_path, answer_file2, ref answer_doc2))
                {
                    openDocErrors.Add(s);
                }
                if (answer_doc2 != null)
                {
                    try
                    {
                        // Presence of the inserted sheet is judged by its content. B2:I20 on a
                        // sheet named "代码" must match the answer text, so a missing or wrongly
                        // named sheet also fails here.
                        var getResult2_1 = CheckPrs.CheckCellText(ref user_doc2, ref answer_doc2, "代码", "B2:I20", CheckPrs.CheckMode.Equal, true);
                        var sp2_1 = new ScorePoint("2.1", getResult2_1);
                        sp2_1.setDescription("Excel2.xlsx中，应插入“代码对应.xlsx”中的工作表Sheet1");
                        sp2_1.setSolution("");
                        sp2_1.setTotalScore(6);
                        sp2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_1.setWrongInfoTemplet("当前未插入“代码对应.xlsx”中的新工作表");
                        result.Add(sp2_1.getResult());
                        totalScore += sp2_1.getUserScore();
                        foreach (var item in sp2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常(" + e.Message + ")");
                    }


                    try
                    {
                        // Only the user workbook is passed: the positions of "政策目录" and "代码" are
                        // compared with each other in that one file, using Smaller mode. The
                        // answer document is not consulted.
                        var getResult2_2 = CheckPrs.CheckSheetComparePosition(ref user_doc2, "政策目录", "代码", CheckPrs.CheckMode.Smaller);
                        var sp2_2 = new ScorePoint("2.2", getResult2_2);
                        sp2_2.setDescription("Excel2.xlsx中，应将工作表Sheet1移到“政策目录”的右侧");
                        sp2_2.setSolution("");
                        sp2_2.setTotalScore(5);
                        sp2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_2.setWrongInfoTemplet("当前未找到“代码”工作表或者其位置未位于工作簿“政策目录”工作表的右侧。");
                        result.Add(sp2_2.getResult());
                        totalScore += sp2_2.getUserScore();
                        foreach (var item in sp2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常(" + e.Message + ")");
                    }


                    try
                    {
                        // Point 2.3 checks that a sheet named "代码" exists. Because 2.1, 2.2 and
                        // 2.4 also look the sheet up by that name, a wrong name can cost several
                        // points at once.
                        var getResult2_3 = CheckPrs.CheckSheetExist(ref user_doc2, ref answer_doc2, "代码");
                        var sp2_3 = new ScorePoint("2.3", getResult2_3);
                        sp2_3.setDescription("Excel2.xlsx中，应将工作表Sheet1重命名为代码");
                        sp2_3.setSolution("");
                        sp2_3.setTotalScore(5);
                        sp2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_3.setWrongInfoTemplet("当前未将新插入的工作表sheet1改为“代码”");
                        result.Add(sp2_3.getResult());
                        totalScore += sp2_3.getUserScore();
                        foreach (var item in sp2_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常(" + e.Message + ")");
                    }


                    try
                    {
                        var getResult2_4 = CheckPrs.CheckTabColor(ref user_doc2, ref answer_doc2, "代码", 1, CheckPrs.CheckMode.Equal);
                        var sp2_4 = new ScorePoint("2.4", getResult2_4);
                        sp2_4.setDescription("Excel2.xlsx中，应将工作表“代码”的标签颜色设置为标准蓝色");
                        sp2_4.setSolution("");
                        sp2_4.setTotalScore(5);
                        sp2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp2_4.setWrongInfoTemplet("当前工作表“代码”的标签颜色未设置为标准“蓝色”。");
                        result.Add(sp2_4.getResult());
                        totalScore += sp2_4.getUserScore();
                        foreach (var item in sp2_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.4异常(" + e.Message + ")");
                    }


                    try
                    {
                        // Wrap text is checked on the sample block F7:I8, while the description
                        // speaks of whole columns F through I.
                        var getResult2_5 = CheckPrs.CheckCellWrapText(ref user_doc2, ref answer_doc2, "政策目录", "F7:I8");
                        var sp2_5 = new ScorePoint("2.5", getResult2_5);
                        sp2_5.setDescription("Excel2.xlsx中，应将工作表“政策目录”的F: I列设置为自动换行");
                        sp2_5.setSolution("");
                        sp2_5.setTotalScore(6);
                        sp2_5.setWrongInfoTemplet("当前“政策目录”工作表中区域F:I列未设置为自动换行。");
                        sp2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_5.getResult());
                        totalScore += sp2_5.getUserScore();
                        foreach (var item in sp2_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.5异常(" + e.Message + ")");
                    }


                    try
                    {
                        // A3:E3 is the only range compared for the alignment point. The two
                        // trailing true arguments are the same pair used by point 1.7.
                        var getResult2_6 = CheckPrs.CheckCellAlignment(ref user_doc2, ref answer_doc2, "政策目录", "A3:E3", CheckPrs.CheckMode.Equal, true, true);
                        var sp2_6 = new ScorePoint("2.6", getResult2_6);
                        sp2_6.setDescription("Excel2.xlsx中，应将工作表“政策目录”的A:E列数据设置为垂直水平均居中对齐");
                        sp2_6.setSolution("");
                        sp2_6.setTotalScore(6);
                        sp2_6.setWrongInfoTemplet("当前“政策目录”工作表中区域A:E列未设为垂直水平均居中对齐");
                        sp2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_6.getResult());
                        totalScore += sp2_6.getUserScore();
                        foreach (var item in sp2_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.6异常(" + e.Message + ")");
                    }


                    try
                    {
                        // As with point 1.5, the inserted blank column shows up as shifted
                        // content. F4:H64 must match the answer text after the insertion.
                        var getResult2_7 = CheckPrs.CheckCellText(ref user_doc2, ref answer_doc2, "政策目录", "F4:H64", CheckPrs.CheckMode.Equal, true);
                        var sp2_7 = new ScorePoint("2.7", getResult2_7);
                        sp2_7.setDescription("Excel2.xlsx中，应在工作表“政策目录”的F和G列之间插入一个空白列");
                        sp2_7.setSolution("");
                        sp2_7.setTotalScore(5);
                        sp2_7.setWrongInfoTemplet("当前在“政策目录”工作表中F列和G列之间未插入一个空白列");
                        sp2_7.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_7.getResult());
                        totalScore += sp2_7.getUserScore();
                        foreach (var item in sp2_7.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.7异常(" + e.Message + ")");
                    }


                    try
                    {
                        // G3 is the header cell of the column that sits between F and the old G
                        // once the blank column is inserted.
                        var getResult2_8 = CheckPrs.CheckCellText(ref user_doc2, ref answer_doc2, "政策目录", "G3", CheckPrs.CheckMode.Equal, true);
                        var sp2_8 = new ScorePoint("2.8", getResult2_8);
                        sp2_8.setDescription("Excel2.xlsx中，应将工作表“政策目录”空白列标题设置为年份");
                        sp2_8.setSolution("");
                        sp2_8.setTotalScore(5);
                        sp2_8.setWrongInfoTemplet("当前在“政策目录”工作表的F列和G列之间插入的空白列，列标题未设置成“年份”。");
                        sp2_8.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_8.getResult());
                        totalScore += sp2_8.getUserScore();
                        foreach (var item in sp2_8.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.8异常(" + e.Message + ")");
                    }


                    try
                    {
                        // Columns are numbered from 1, so 7 through 7 is column G alone, the same
                        // column whose header point 2.8 reads at G3. Between mode uses the bounds
                        // 1.0 and 15.0.
                        var getResult2_9 = CheckPrs.CheckColumnWidth(ref user_doc2, ref answer_doc2, "政策目录", 7, 7, CheckPrs.CheckMode.Between, 1.0d, 15.0d);
                        var sp2_9 = new ScorePoint("2.9", getResult2_9);
                        sp2_9.setDescription("Excel2.xlsx中，应将工作表“政策目录”年份列设置合适的列宽");
                        sp2_9.setSolution("");
                        sp2_9.setTotalScore(5);
                        sp2_9.setWrongInfoTemplet("当前“政策目录”工作表中“年份”列未调整列宽。");
                        sp2_9.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        result.Add(sp2_9.getResult());
                        totalScore += sp2_9.getUserScore();
                        foreach (var item in sp2_9.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.9异常(" + e.Message + ")");
                    }


                    // Same cleanup as for the first workbook: the answer document closes first,
                    // then the user document. Both fields are cleared.
                    answer_doc2.Close();
                    answer_doc2 = null;
                }
                user_doc2.Close();
                user_doc2 = null;
            }

            // Output keys are added only when they have content. If neither user file opens,
            // results holds just "OpenDocErrors", "Score" set to 0 and "Style".
            if (result.HasValues)
                results.Add("data", result);
            if (openDocErrors.Any())
                results.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
            {
                results.Add("WrongInfo", wrongInfo);
            }

            // Count is the number of points that produced a result entry. For example, if every
            // point runs without throwing, that is 10 for the first workbook and 9 for the second,
            // 19 in total.
            if (result.Count() > 0)
                results.Add("Count", result.Count());
            // Score and Style are always present, so a caller can read them even when no point
            // ran.
            results.Add("Score", totalScore);
            results.Add("Style", "Table");

            return results;
        }
    }
}
