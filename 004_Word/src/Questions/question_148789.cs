/*
 * Grades a student's Word table exercise against an answer document and returns the outcome as a
 * JSON object. Check opens the user and answer copies of Word.docx, runs eight table-formatting
 * score points and closes both, then does the same for List.docx with nine points. Each point
 * builds a ScorePoint from a CheckPrs comparison and sets its description, total score, marking
 * mode and wrong-info text. Its result then goes into data, its score into totalScore and its
 * messages into wrongInfo. An exception in one point is recorded as a message and the next point
 * still runs, and the collected arrays are finally packed into result with the point count, the
 * score and a style tag.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Word.Questions
{
    /// <summary>
    /// Documents and JSON accumulators are instance fields, so Check works on shared object state
    /// rather than locals. The Word.docx points total 6+6+6+6+6+8+5+5 = 48 and the List.docx points
    /// 8+5+8+8+5+5+3+5+5 = 52, which makes 100 in all.
    /// </summary>
    class question_148789
    {

        /// <summary>
        /// Running sum of getUserScore over every score point that finished without an exception;
        /// it is reported under "Score".
        /// </summary>
        double totalScore = 0d;
        /// <summary>
        /// File name handed to Common.OpenDoc together with a folder path, so the same name is
        /// opened once under user_file_path and once under answer_file_path.
        /// </summary>
        private const string user_file = "Word.docx";
        private const string source_file = "Word.docx";
        private const string answer_file = "Word.docx";
        /// <summary>
        /// Assigned by Common.OpenDoc through ref and left null when opening fails; Check tests it
        /// for null to decide whether the Word.docx group runs, and resets it to null after
        /// closing.
        /// </summary>
        WordprocessingDocument user_doc = null;
        WordprocessingDocument source_doc = null;
        WordprocessingDocument answer_doc = null;

        /// <summary>
        /// Second exercise file, graded in its own block after the Word.docx documents have been
        /// closed.
        /// </summary>
        private const string user_file_2 = "List.docx";
        private const string source_file_2 = "List.docx";
        private const string answer_file_2 = "List.docx";
        WordprocessingDocument user_doc_2 = null;
        WordprocessingDocument source_doc_2 = null;
        WordprocessingDocument answer_doc_2 = null;

        private const string user_file_3 = "Word3.docx";
        private const string source_file_3 = "Word3.docx";
        private const string answer_file_3 = "Word3.docx";
        WordprocessingDocument user_doc_3 = null;
        WordprocessingDocument source_doc_3 = null;
        WordprocessingDocument answer_doc_3 = null;

        /// <summary>
        /// Object that Check returns; its keys are only added after both groups have run.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// One getResult entry per completed score point, in run order; its size becomes "Count".
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Error strings yielded by Common.OpenDoc for any of the files; added to result only when
        /// there is at least one.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Wrong-info messages from each score point, plus the exception message of any point that
        /// failed.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Returns a fixed string and reads no state, so it can be called before or after Check.
        /// </summary>
        public string Availability()

        {

            return "available";

        }

        /// <summary>
        /// Each user file is opened before its answer file, and the answer file is only opened when
        /// the user file opened, because every point compares the two. If a user file fails, that
        /// group's points are absent from data and add nothing to the score. The returned object
        /// always has Count, Score and Style, while data, OpenDocErrors and WrongInfo appear only
        /// when they have entries.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)

        {

            // OpenDoc yields zero or more error strings and sets user_doc through ref; every
            // yielded string is kept for the OpenDocErrors key.
            foreach (string openFileError in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(openFileError);
            }

            // A null user_doc means opening failed, so the whole Word.docx group is skipped,
            // including the opening of its answer file.
            if (user_doc != null)
            {
                // The answer copy is opened from answer_file_path under the same file name as the
                // user copy.
                foreach (string openFileError in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(openFileError);
                }

                // Without the answer document no Word.docx point can run, but the user document is
                // still closed after this block.
                if (answer_doc != null)
                {
                    #region 用户表格得分
                    // Each score point has its own try, so a failing check only adds a "评分点…异常"
                    // message and nothing to data or totalScore, and later points still run.
                    try
                    {
                        // Compares table 1's width value and width type between the user and
                        // answer documents.
                        ScorePoint scorePoint_1_1 = new ScorePoint("1.1",
                            CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1,
                            new List<string>() { "tblW_w", "tblW_type" },
                            CheckPrs.Mode.EQUAL, true));
                        scorePoint_1_1.Description = "Word.docx中，表格宽度应设置为页面宽度的“100%”";
                        scorePoint_1_1.TotalScore = 6d;
                        scorePoint_1_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint_1_1.WrongInfoTemplate = "当前表格宽度未设置为页面宽度的“100%”";

                        // Alias that keeps the collect steps below identical for every point:
                        // getResult goes to data, getUserScore to totalScore and each getWrongInfo
                        // string to wrongInfo.
                        ScorePoint scorePoint = scorePoint_1_1;
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // The point's number and the exception message go into wrongInfo; this
                        // point then contributes no entry to data, so Count drops by one.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Start and end coordinates are both row 3, column 1, so exactly one cell
                        // is checked: its grid span and left and right border values must equal
                        // the answer's.
                        ScorePoint scorePoint_1_2_1 = new ScorePoint("1.2.1",
                            CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1,
                            3, 1, 3, 1,
                            new List<string>() { "gridSpan_val", "tcBorders_left_val", "tcBorders_right_val" },
                            CheckPrs.Mode.EQUAL));
                        scorePoint_1_2_1.Description = "Word.docx中，应合并第3行的单元格，并设置其垂直框线为不显示";
                        scorePoint_1_2_1.TotalScore = 6d;
                        scorePoint_1_2_1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint_1_2_1.WrongInfoTemplate = "当前第3行单元格合并错误，或者未设置垂直线框为不显示";

                        ScorePoint scorePoint = scorePoint_1_2_1;
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.1异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Same single-cell test as 1.2.1, applied to row 7, column 1.
                        ScorePoint scorePoint_1_2_2 = new ScorePoint("1.2.2",
                            CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1,
                            7, 1, 7, 1,
                            new List<string>() { "gridSpan_val", "tcBorders_left_val", "tcBorders_right_val" },
                            CheckPrs.Mode.EQUAL));
                        scorePoint_1_2_2.Description = "Word.docx中，应合并第7行的单元格，并设置其垂直框线为不显示";
                        scorePoint_1_2_2.TotalScore = 6d;
                        scorePoint_1_2_2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint_1_2_2.WrongInfoTemplate = "当前合并第7行的单元格错误，或者未设置其垂直框线为不显示";

                        ScorePoint scorePoint = scorePoint_1_2_2;
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.2异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Arguments run table, start row, start column, end row, end column, so
                        // this covers rows 4 to 6 of column 3; each cell's vMerge values must
                        // match the answer's.
                        ScorePoint scorePoint_1_2_3 = new ScorePoint("1.2.3",
                            CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1,
                            4, 3, 6, 3,
                            new List<string>() { "vMerge_val", "vMerge" },
                            CheckPrs.Mode.EQUAL));
                        scorePoint_1_2_3.Description = "Word.docx中，应合并第4～6行、第3列的单元格";
                        scorePoint_1_2_3.TotalScore = 6d;
                        scorePoint_1_2_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint_1_2_3.WrongInfoTemplate = "当前表格4行3列至6行3列的单元格未合并";

                        ScorePoint scorePoint = scorePoint_1_2_3;
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Same vertical-merge test as 1.2.3, for rows 4 to 6 of column 4.
                        ScorePoint scorePoint_1_2_4 = new ScorePoint("1.2.4",
                            CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1,
                            4, 4, 6, 4,
                            new List<string>() { "vMerge_val", "vMerge" },
                            CheckPrs.Mode.EQUAL));
                        scorePoint_1_2_4.Description = "Word.docx中，应合并第4～6行、第4列的单元格";
                        scorePoint_1_2_4.TotalScore = 6d;
                        scorePoint_1_2_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint_1_2_4.WrongInfoTemplate = "当前表格4行4列至6行4列的单元格未合并";

                        ScorePoint scorePoint = scorePoint_1_2_4;
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // The delegate receives a document and a values object and writes into
                        // values the keys to compare under EQUAL. It only uses doc, so the same
                        // rules apply to whichever document CheckCustomProperties runs it on.
                        ScorePoint scorePoint_1_3 = new ScorePoint("1.3",
                            CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                // Shading of table 1, rows 1 to 8 of column 1; the returned keys
                                // are cell labels such as "3行1列", which the loop below tests for.
                                JObject userProperties_3 = GetPrs.GetTableCellsProperties(ref doc, 1, 1, 1, 8, 1, new List<string>() { "shd_val", "shd_color", "shd_fill", "shd_themeFill" });
                                // Despite its name this also reads from doc, so the shading of
                                // column 3, rows 1 to 8, is part of the same comparison.
                                JObject answerProperties_3 = GetPrs.GetTableCellsProperties(ref doc, 1, 1, 3, 8, 3, new List<string>() { "shd_val", "shd_color", "shd_fill", "shd_themeFill" });

                                foreach (var property in userProperties_3)
                                {
                                    // Rows 3 and 7 are the rows whose cells 1.2.1 and 1.2.2 expect
                                    // merged, and their shading is normalized instead of compared
                                    // raw. A cell with no shading properties, or with a fill of
                                    // "auto" or "FFFFFF", is stored as "FFFFFF".
                                    if (property.Key.ToString() == "3行1列" || property.Key.ToString() == "7行1列")
                                    {
                                        JObject currentProperty = property.Value.ToObject<JObject>();
                                        if (currentProperty.HasValues)
                                        {
                                            // A fill of any other colour adds no key at all, so
                                            // that cell is missing from values rather than
                                            // carrying its colour.
                                            if (currentProperty["shd_fill"] != null && (currentProperty["shd_fill"].ToString() == "auto" || currentProperty["shd_fill"].ToString() == "FFFFFF"))
                                            {
                                                values.Add(property.Key, "FFFFFF");
                                            }
                                        }
                                        else
                                        {
                                            values.Add(property.Key, "FFFFFF");
                                        }
                                    }
                                    else
                                    {
                                        // Every other cell keeps its whole shading object, so val,
                                        // color, fill and themeFill must all agree with the
                                        // answer.
                                        values.Add(property.Key, property.Value);
                                    }
                                }

                                foreach (var property in answerProperties_3)
                                {
                                    // Column 3 gets the same treatment for rows 3 and 7: no
                                    // properties, "auto" or "FFFFFF" all become "FFFFFF", and
                                    // other fills add no key.
                                    if (property.Key.ToString() == "3行3列" || property.Key.ToString() == "7行3列")
                                    {
                                        JObject currentProperty = property.Value.ToObject<JObject>();
                                        if (currentProperty.HasValues)
                                        {
                                            if (currentProperty["shd_fill"] != null && (currentProperty["shd_fill"].ToString() == "auto" || currentProperty["shd_fill"].ToString() == "FFFFFF"))
                                            {
                                                values.Add(property.Key, "FFFFFF");
                                            }
                                        }
                                        else
                                        {
                                            values.Add(property.Key, "FFFFFF");
                                        }
                                    }
                                    else
                                    {
                                        values.Add(property.Key, property.Value);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        scorePoint_1_3.Description = "Word.docx中，表格中第1列包含文字的单元格,应将其底纹设置为“蓝色,个性色1,淡色80%”"; ;
                        scorePoint_1_3.TotalScore = 8d;
                        scorePoint_1_3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint_1_3.WrongInfoTemplate = "当前表格第1列单元格的底纹未设置为“蓝色,个性色1,淡色80%”";

                        ScorePoint scorePoint = scorePoint_1_3;
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Covers rows 1 to 8 and columns 1 to 4 of table 1; the paragraph
                        // justification of each cell must equal the answer's.
                        ScorePoint scorePoint_1_4 = new ScorePoint("1.4",
                            CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1,
                            1, 1, 8, 4,
                            new List<string>() { "jc_val" },
                            1, CheckPrs.Mode.EQUAL));
                        scorePoint_1_4.Description = "Word.docx中，表格中所有单元格中的内容都应设置为“水平居中”对齐";
                        scorePoint_1_4.TotalScore = 5d;
                        scorePoint_1_4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint_1_4.WrongInfoTemplate = "当前表格中所有单元格中的内容未设置为“水平居中”对齐";

                        ScorePoint scorePoint = scorePoint_1_4;
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }

                    try
                    {
                        // Compares the page count stored in the package's extended properties with
                        // the answer's, so the user file must report the same number of pages.
                        ScorePoint scorePoint_1_5 = new ScorePoint("1.5",
                            CheckPrs.CheckExtendedProperties(ref user_doc, ref answer_doc,
                            new List<string>() { "Pages" }, CheckPrs.Mode.EQUAL));
                        scorePoint_1_5.Description = "Word.docx中，适当调整表格中文字、段落、行高，使表格能够在一个页面中显示";
                        scorePoint_1_5.TotalScore = 5d;
                        scorePoint_1_5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint_1_5.WrongInfoTemplate = "当前未适当调整表格，使其在一页中显示";

                        ScorePoint scorePoint = scorePoint_1_5;
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }

                    #endregion

                    #region 关闭目标文档
                    // Closed inside the guard, so it only runs when the answer document opened;
                    // resetting to null leaves no reference to the closed package.
                    answer_doc.Close();
                    answer_doc = null;
                    #endregion
                }

                #region 关闭用户文档
                // Reached whether or not the answer document opened, so a user document that
                // opened is always closed before List.docx is handled.
                user_doc.Close();
                user_doc = null;
                #endregion
            }

            // The List.docx group uses the same two folder paths and runs even when Word.docx
            // could not be opened.
            foreach (string openFileError in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2))
            {
                openDocErrors.Add(openFileError);
            }

            // Same guard as for Word.docx: without the user copy of List.docx, its answer copy is
            // not opened and no List.docx point runs.
            if (user_doc_2 != null)
            {
                foreach (string openFileError in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2))
                {
                    openDocErrors.Add(openFileError);
                }

                if (answer_doc_2 != null)
                {
                    #region 用户表格得分
                    try
                    {
                        ScorePoint scorePoint_2_1 = new ScorePoint("2.1",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                // Reads row count, column count, width value and width type of
                                // table 1; the trailing true is passed as in point 1.1.
                                JObject userProperties_2 = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "row_count", "column_count", "tblW_w", "tblW_type" }, true);

                                // 16 rows with 5 or 6 columns passes; 6 is allowed because point
                                // 2.2.1 expects an extra column inserted on the left. For example,
                                // 16 rows and 6 columns gives true, while 15 rows gives false
                                // whatever the column count. The key is only written when both
                                // counts were read.
                                if (userProperties_2["row_count"] != null && userProperties_2["column_count"] != null)
                                    values["行列数"] = userProperties_2["row_count"].ToString() == "16" && (userProperties_2["column_count"].ToString() == "5" || userProperties_2["column_count"].ToString() == "6");
                                // The width must be "100%" with type "pct"; a fixed width such as
                                // one of type "dxa" gives false. The key is written only when both
                                // values exist.
                                if (userProperties_2["tblW_w"] != null && userProperties_2["tblW_type"] != null)
                                    values["宽度"] = userProperties_2["tblW_w"].ToString() == "100%" && userProperties_2["tblW_type"].ToString() == "pct";
                            }, CheckPrs.Mode.EQUAL));
                        scorePoint_2_1.setDescription("List.docx中，应将“1/4全角空格”分隔的文本转换为5列16行、与窗口同宽的表格");
                        scorePoint_2_1.setSolution("");
                        scorePoint_2_1.setTotalScore(8d);
                        scorePoint_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Default message, kept when the delegate wrote nothing, which is the case
                        // when the user file has no table.
                        scorePoint_2_1.setWrongInfoTemplet("当前未存在表格");
                        // User-side values from the delegate. When there are any, the message is
                        // rebuilt to name each check that came out False. For example, 行列数 True
                        // and 宽度 False gives "当前表格设置错误,当前宽度设置错误".
                        JObject answerProperties_2_1 = scorePoint_2_1.getUserData();
                        if (answerProperties_2_1.HasValues)
                        {
                            string wrongTable = "当前表格设置错误";
                            if (answerProperties_2_1["行列数"] != null && answerProperties_2_1["行列数"].ToString() == "False")
                            {
                                wrongTable += ",当前行列数设置错误";
                            }
                            if (answerProperties_2_1["宽度"] != null && answerProperties_2_1["宽度"].ToString() == "False")
                            {
                                wrongTable += ",当前宽度设置错误";
                            }
                            // Set before getResult and getWrongInfo are read below.
                            scorePoint_2_1.setWrongInfoTemplet(wrongTable);
                        }
                        data.Add(scorePoint_2_1.getResult());
                        totalScore += scorePoint_2_1.getUserScore();
                        foreach (string info in scorePoint_2_1.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常" + e.Message);
                    }

                    try
                    {
                        // Compares the text in column 2, rows 1 to 16, with the answer. After a
                        // column is inserted on the left the original first column sits in column
                        // 2, so matching text there shows the insertion.
                        ScorePoint scorePoint_2_2_1 = new ScorePoint("2.2.1",
                            CheckPrs.CheckTableCellText(ref user_doc_2, ref answer_doc_2,
                            1, 1, 2, 16, 2));
                        scorePoint_2_2_1.setDescription("List.docx中，应在表格最左侧插入一列");
                        scorePoint_2_2_1.setSolution("");
                        scorePoint_2_2_1.setTotalScore(5d);
                        scorePoint_2_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_2_1.setWrongInfoTemplet("当前未在表格最左侧插入一列");
                        data.Add(scorePoint_2_2_1.getResult());
                        totalScore += scorePoint_2_2_1.getUserScore();
                        foreach (string info in scorePoint_2_2_1.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.1异常" + e.Message);
                    }

                    try
                    {
                        // Rows 2 to 16 of the new column 1, with row 1 left out; numbering format,
                        // level text and start value must match the answer's.
                        ScorePoint scorePoint_2_2_2 = new ScorePoint("2.2.2",
                            CheckPrs.CheckTableCellsParagraphProperties(ref user_doc_2, ref answer_doc_2, 1,
                                2, 1, 16, 1, new List<string>() { "numFmt_val", "lvlText_val", "start_val" },
                                1, CheckPrs.Mode.EQUAL));
                        scorePoint_2_2_2.setDescription("List.docx中，新插入列中应存在可自动变化的序号“1、2、3、……”");
                        scorePoint_2_2_2.setSolution("");
                        scorePoint_2_2_2.setTotalScore(8d);
                        scorePoint_2_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_2_2.setWrongInfoTemplet("当前自动序号不存在或者表格序号格式设置错误");
                        // Only the first entry of the user data is examined, because both branches
                        // break. A value that serializes to "{}" means no numbering properties
                        // were found for that cell and gives the missing-numbering message;
                        // anything else gives the wrong-format message. Either way the message
                        // names that first key.
                        foreach (KeyValuePair<string, JToken> item in scorePoint_2_2_2.getUserData())
                        {
                            if (item.Value.ToString() == "{}")
                            {
                                scorePoint_2_2_2.setWrongInfoTemplet("当前第“" + item.Key + "”未设置自动序号");
                                break;
                            }
                            scorePoint_2_2_2.setWrongInfoTemplet("当前第“" + item.Key + "”自动序号格式设置错误");
                            break;
                        }
                        data.Add(scorePoint_2_2_2.getResult());
                        totalScore += scorePoint_2_2_2.getUserScore();
                        foreach (string info in scorePoint_2_2_2.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.2异常" + e.Message);
                    }

                    try
                    {
                        // Same cells as 2.2.2, but here the numbering indent and the suffix after
                        // the number are compared.
                        ScorePoint scorePoint_2_2_3 = new ScorePoint("2.2.3",
                            CheckPrs.CheckTableCellsParagraphProperties(ref user_doc_2, ref answer_doc_2, 1,
                                2, 1, 16, 1, new List<string>() { "numbering_ind_left", "suff_val" },
                                1, CheckPrs.Mode.EQUAL));
                        scorePoint_2_2_3.setDescription("List.docx中，新插入列中输入的序号应无缩进、编号之后无分隔符");
                        scorePoint_2_2_3.setSolution("");
                        scorePoint_2_2_3.setTotalScore(8d);
                        scorePoint_2_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_2_3.setWrongInfoTemplet("当前序号的缩进设置错误，或者编号之后分隔符设置错误");
                        // Same first-entry message logic as 2.2.2: an empty first entry reports
                        // missing numbering, any other reports a wrong format.
                        foreach (KeyValuePair<string, JToken> item in scorePoint_2_2_3.getUserData())
                        {
                            if (item.Value.ToString() == "{}")
                            {
                                scorePoint_2_2_3.setWrongInfoTemplet("当前第“" + item.Key + "”未设置自动序号");
                                break;
                            }
                            scorePoint_2_2_3.setWrongInfoTemplet("当前第“" + item.Key + "”自动序号格式设置错误");
                            break;
                        }
                        data.Add(scorePoint_2_2_3.getResult());
                        totalScore += scorePoint_2_2_3.getUserScore();
                        foreach (string info in scorePoint_2_2_3.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.3异常" + e.Message);
                    }

                    try
                    {
                        // Rows 1 to 16 of column 1, this time including row 1; each cell's
                        // justification must match the answer's.
                        ScorePoint scorePoint_2_2_4 = new ScorePoint("2.2.4",
                           CheckPrs.CheckTableCellsParagraphProperties(ref user_doc_2, ref answer_doc_2, 1,
                                1, 1, 16, 1, new List<string>() { "jc_val" },
                                1, CheckPrs.Mode.EQUAL));
                        scorePoint_2_2_4.setDescription("List.docx中，新插入列中输入的序号应在单元格内居中显示");
                        scorePoint_2_2_4.setSolution("");
                        scorePoint_2_2_4.setTotalScore(5d);
                        scorePoint_2_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_2_4.setWrongInfoTemplet("当前序号在单元格中未设置为居中显示");
                        // Same first-entry logic; an empty first entry reports missing numbering,
                        // and any other reports that the number is not centred.
                        foreach (KeyValuePair<string, JToken> item in scorePoint_2_2_4.getUserData())
                        {
                            if (item.Value.ToString() == "{}")
                            {
                                scorePoint_2_2_4.setWrongInfoTemplet("当前第“" + item.Key + "”未设置自动序号");
                                break;
                            }
                            scorePoint_2_2_4.setWrongInfoTemplet("当前第“" + item.Key + "”序号未设置为居中显示");
                            break;
                        }
                        data.Add(scorePoint_2_2_4.getResult());
                        totalScore += scorePoint_2_2_4.getUserScore();
                        foreach (string info in scorePoint_2_2_4.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2.4异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint scorePoint_2_3_1 = new ScorePoint("2.3.1",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                // Takes the first table that is a direct child of the body; a
                                // table nested inside another element is not found here.
                                Table myTable = doc.MainDocumentPart?.Document?.Body?.Elements<Table>()?.FirstOrDefault();

                                if (myTable != null)
                                {
                                    // The first TableStyle under the table gives a style id, which
                                    // is resolved to its Style definition so that the display name
                                    // can be compared.
                                    TableStyle tableStyle = myTable.Descendants<TableStyle>().FirstOrDefault();
                                    if (tableStyle != null && tableStyle.Val != null)
                                    {
                                        string StyleId = tableStyle.Val.ToString();
                                        Style myStyle = Common.GetStyleById(ref doc, StyleId);

                                        if (myStyle != null && myStyle.StyleName != null)
                                        {
                                            string StyleName = myStyle.StyleName.Val.ToString();

                                            // Any applied style other than "Table Grid" sets
                                            // "style" to true; with no style, an unresolved id or
                                            // Table Grid, values gets no "style" key.
                                            if (StyleName != "Table Grid")
                                                values["style"] = true;
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        scorePoint_2_3_1.setDescription("List.docx中，应为表格应用一个内置的表格样式");
                        scorePoint_2_3_1.setSolution("");
                        scorePoint_2_3_1.setTotalScore(5d);
                        scorePoint_2_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_3_1.setWrongInfoTemplet("当前未为表格应用一个内置的表格样式");
                        data.Add(scorePoint_2_3_1.getResult());
                        totalScore += scorePoint_2_3_1.getUserScore();
                        foreach (string info in scorePoint_2_3_1.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.1异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint scorePoint_2_3_2 = new ScorePoint("2.3.2",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                // Table 1 is found through Common.GetTable here; when there is
                                // none, values gets "width" = false.
                                Table myTable = Common.GetTable(ref doc, 1);
                                if (myTable != null)
                                {
                                    IEnumerable<GridColumn> gridColumns = myTable.Descendants<GridColumn>();
                                    if (gridColumns != null)
                                    {
                                        foreach (GridColumn gridColumn in gridColumns)
                                        {
                                            if (gridColumn != null && gridColumn.Width != null)
                                            {
                                                // Grid widths are in twentieths of a point, 1440 per
                                                // inch, so dividing by 1440 and multiplying by 2.54
                                                // gives centimetres. For example, 1457 gives 1.0118
                                                // inches, then 2.5700, which rounds to 2.57.
                                                double width = double.Parse(gridColumn.Width.ToString()) / 1440.0 * 2.54;
                                                width = Math.Round(width, 2);
                                                // A width of 2.56, 2.57 or 3.07 cm does not count.
                                                // The first column of any other width adds "width" =
                                                // true and ends the scan, and if every column
                                                // matches one of these three, values stays empty.
                                                if (width.ToString() != "2.57" && width.ToString() != "2.56" && width.ToString() != "3.07")
                                                {
                                                    values.Add("width", true);
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    values.Add("width", false);
                                }
                            }, CheckPrs.Mode.EQUAL));
                        scorePoint_2_3_2.setDescription("List.docx中，应适当调整表格列宽");
                        scorePoint_2_3_2.setSolution("");
                        scorePoint_2_3_2.setTotalScore(3d);
                        scorePoint_2_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_3_2.setWrongInfoTemplet("当前未适当调整表格列宽");
                        data.Add(scorePoint_2_3_2.getResult());
                        totalScore += scorePoint_2_3_2.getUserScore();
                        foreach (string info in scorePoint_2_3_2.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.2异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint scorePoint_2_3_3 = new ScorePoint("2.3.3",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                // As in 2.3.1, only the first direct child table of the body is
                                // inspected.
                                Table myTable = doc.MainDocumentPart?.Document?.Body?.Elements<Table>()?.FirstOrDefault();

                                if (myTable != null)
                                {
                                    IEnumerable<TableRow> tableRows = myTable.Elements<TableRow>();
                                    if (tableRows != null)
                                    {
                                        // i and j are 1-based here, so the keys read like
                                        // "1行1列：字体".
                                        for (int i = 1; i <= tableRows.Count(); i++)
                                        {
                                            IEnumerable<TableCell> tableCells = tableRows.ElementAt(i - 1).Elements<TableCell>();
                                            for (int j = 1; j <= tableCells.Count(); j++)
                                            {
                                                // Only the first paragraph of each cell is
                                                // inspected, and within it only the first RunFonts
                                                // and first FontSize found.
                                                Paragraph paragraph = tableCells.ElementAt(j - 1).Elements<Paragraph>().FirstOrDefault();
                                                if (paragraph != null)
                                                {
                                                    RunFonts runFonts = paragraph.Descendants<RunFonts>().FirstOrDefault();
                                                    FontSize fontSize = paragraph.Descendants<FontSize>().FirstOrDefault();
                                                    // Any East Asian font set on that run counts as an
                                                    // adjusted font for that cell.
                                                    if (runFonts != null && runFonts.EastAsia != null)
                                                    {
                                                        values.Add($"{i}行{j}列：字体", true);
                                                    }
                                                    // Font sizes are stored in half-points, so "28" is
                                                    // 14 pt. Any other explicit size adds a 字号 key,
                                                    // while a cell with no explicit size adds nothing.
                                                    if (fontSize != null && fontSize.Val != null)
                                                    {
                                                        if (fontSize.Val.ToString() != "28")
                                                        {
                                                            values.Add($"{i}行{j}列：字号", true);
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        scorePoint_2_3_3.setDescription("List.docx中，应适当调整表格字体字号");
                        scorePoint_2_3_3.setSolution("");
                        scorePoint_2_3_3.setTotalScore(5d);
                        scorePoint_2_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_3_3.setWrongInfoTemplet("当前未调整表格字体字号");
                        data.Add(scorePoint_2_3_3.getResult());
                        totalScore += scorePoint_2_3_3.getUserScore();
                        foreach (string info in scorePoint_2_3_3.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.3异常" + e.Message);
                    }

                    try
                    {
                        ScorePoint scorePoint_2_3_4 = new ScorePoint("2.3.4",
                            CheckPrs.CheckCustomProperties(ref user_doc_2, ref answer_doc_2, delegate (ref WordprocessingDocument doc, ref JObject values)
                            {
                                Table myTable = doc.MainDocumentPart?.Document?.Body?.Elements<Table>()?.FirstOrDefault();

                                if (myTable != null)
                                {
                                    IEnumerable<TableRow> tableRows = myTable.Elements<TableRow>();
                                    if (tableRows != null)
                                    {
                                        // Unlike 2.3.3, i and j start at 0 here, so the first key
                                        // is "0行0列：对齐方式".
                                        for (int i = 0; i < tableRows.Count(); i++)
                                        {
                                            IEnumerable<TableCell> tableCells = tableRows.ElementAt(i).Elements<TableCell>();
                                            for (int j = 0; j < tableCells.Count(); j++)
                                            {
                                                TableCellVerticalAlignment tableCellVerticalAlignment = tableCells.ElementAt(j).Descendants<TableCellVerticalAlignment>().FirstOrDefault();
                                                Justification justification = tableCells.ElementAt(j).Descendants<Justification>().FirstOrDefault();
                                                // A vertical-alignment element takes precedence:
                                                // when one exists, justification is not looked at,
                                                // and an empty value adds no key. A cell with
                                                // neither element adds false.
                                                if (tableCellVerticalAlignment != null)
                                                {
                                                    if (tableCellVerticalAlignment.Val.ToString() != "")
                                                    {
                                                        values.Add($"{i}行{j}列：对齐方式", true);
                                                    }
                                                }
                                                else if (justification != null)
                                                {
                                                    if (justification.Val.ToString() != "")
                                                    {
                                                        values.Add($"{i}行{j}列：对齐方式", true);
                                                    }
                                                }
                                                else
                                                {
                                                    values.Add($"{i}行{j}列：对齐方式", false);
                                                }
                                            }
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        scorePoint_2_3_4.setDescription("List.docx中，应适当调整表格的对齐方式");
                        scorePoint_2_3_4.setSolution("");
                        scorePoint_2_3_4.setTotalScore(5d);
                        scorePoint_2_3_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint_2_3_4.setWrongInfoTemplet("当前未适当调整表格的对齐方式");
                        data.Add(scorePoint_2_3_4.getResult());
                        totalScore += scorePoint_2_3_4.getUserScore();
                        foreach (string info in scorePoint_2_3_4.getWrongInfo())
                            wrongInfo.Add(info);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3.4异常" + e.Message);
                    }

                    #endregion

                    #region 关闭目标文档
                    // Closed only inside the guard, so this runs only when the List.docx answer
                    // document opened.
                    answer_doc_2.Close();
                    answer_doc_2 = null;
                    #endregion
                }

                #region 关闭用户文档
                // The user copy of List.docx is closed whether or not its answer copy opened.
                user_doc_2.Close();
                user_doc_2 = null;
                #endregion
            }

            // data, OpenDocErrors and WrongInfo are each added only when non-empty, so a consumer
            // must treat these keys as optional.
            if (data.HasValues)
            {
                result.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }

            // Only points that completed add to data, so Count can be lower than the 8 + 9 = 17
            // points attempted when both groups run; Style is always "Table".
            result.Add("Count", data.Count);//评分点个数
            result.Add("Score", totalScore);//分数
            result.Add("Style", "Table");
            return result;
        }
    }
}
