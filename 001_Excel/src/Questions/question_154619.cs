/*
 * Grades two workbooks in turn, each opened as a submitted and reference pair. The first workbook
 * gets a comment-existence point and a comment-content point on one sheet, and the second gets a
 * sheet-protection point. Every point's result, score and messages go into fields shared by both
 * blocks, so data, Score and Count cover both workbooks together. The second block runs whether or
 * not the first workbook opened, and each pair is disposed before the code moves on. Open messages
 * for the first workbook land in openDocErrors, and those for the second in wrongInfo.
 */
using DocumentFormat.OpenXml.Packaging;
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Spreadsheet;

namespace Excel.Questions
{
    class question_154619
    {
        /// <summary>
        /// The three points set totals of 20 + 40 + 40 = 100.
        /// </summary>
        private Double totalScore = 0;
        private JObject results = new JObject();
        private const String user_file = "WPS表格1.xlsx";
        private const String source_file = "WPS表格1.xlsx";
        private const String answer_file = "WPS表格1.xlsx";
        private SpreadsheetDocument user_doc;
        private SpreadsheetDocument source_doc;
        private SpreadsheetDocument answer_doc;
        /// <summary>
        /// Results from both workbooks in point order 1.1, 1.2, 2.1, leaving out any point that
        /// threw.
        /// </summary>
        private JArray data = new JArray();
        private JArray openDocErrors = new JArray();
        private JArray wrongInfo = new JArray();

        private const String user_file_2 = "WPS表格2.xlsx";
        private const String source_file_2 = "WPS表格2.xlsx";
        private const String answer_file_2 = "WPS表格2.xlsx";
        private SpreadsheetDocument user_doc_2;
        private SpreadsheetDocument source_doc_2;
        private SpreadsheetDocument answer_doc_2;

        public string Availability()
        {
            return "available";
        }

        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            
            // A null user_doc afterwards skips points 1.1 and 1.2, but the second workbook is
            // still graded below.
            foreach (var item in Common.OpenDoc(user_file_path, user_file, ref user_doc))
            {
                openDocErrors.Add(item);
            }
            if (user_doc != null)
            {
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file, ref answer_doc))
                {
                    openDocErrors.Add(item);
                }
                if (answer_doc != null)
                {
                    #region 1.1
                    try
                    {
                        // A custom check: the lambda fills values from the document it is handed,
                        // and CheckCustomProperties receives it together with Equal mode.
                        ScorePoint sp_1_1 = new ScorePoint("1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref SpreadsheetDocument doc, ref JObject values) =>
                        {
                            Worksheet ws = Common.GetWorksheet(ref doc, "员工绩效汇总");
                            // Each guard leaves values empty, so a missing sheet, a missing
                            // comments part and a missing G1 comment all give the same empty data.
                            if (ws != null)
                            {
                                var commentPart = ws.WorksheetPart.WorksheetCommentsPart;
                                if (commentPart != null)
                                {
                                    var author = commentPart.Comments.Authors.Elements<Author>().FirstOrDefault();
                                    // The match is on the exact reference text G1, and the first
                                    // such comment is taken.
                                    var comment = commentPart.Comments.CommentList.Elements<Comment>().Where(c => c.Reference.ToString() == "G1").FirstOrDefault();
                                    if (comment != null)
                                    {
                                        // Only the presence of the comment is recorded, not its
                                        // text; point 1.2 checks the text.
                                        values.Add("hasComment", true);
                                    }
                                }
                            }
                        }, CheckPrs.CheckMode.Equal));
                        sp_1_1.setDescription("WPS表格1.xlsx中，“员工绩效汇总”工作表的G1单元格上应增加一个批注");
                        sp_1_1.setSolution(" ");
                        sp_1_1.setTotalScore(20);
                        sp_1_1.setWrongInfoTemplet("当前工作表的G1单元格上未增加一个批注");
                        sp_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);


                        data.Add(sp_1_1.getResult());
                        totalScore += sp_1_1.getUserScore();
                        foreach (var item in sp_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 1.2
                    try
                    {
                        // CheckCellComment looks at the comment on G1 of the named sheet in both
                        // documents.
                        ScorePoint sp_1_2 = new ScorePoint("1.2", CheckPrs.CheckCellComment(ref user_doc, ref answer_doc,
                            "员工绩效汇总", "G1"));
                        sp_1_2.setDescription("WPS表格1.xlsx中，“员工绩效汇总”工作表G1单元格的批注内容应为“工龄计算，满一年才加1。例如：2018-11-22入职，到2020-10-01，工龄为1年。”");
                        sp_1_2.setSolution(" ");
                        sp_1_2.setTotalScore(40);
                        sp_1_2.setWrongInfoTemplet("WPS表格1.xlsx中，“员工绩效汇总”工作表中G1单元格批注内容设置错误。");
                        sp_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Empty user data means no comment was read, so the message says none was
                        // set; otherwise a comment exists and its content is reported as wrong.
                        if (!sp_1_2.getUserData().HasValues)
                        {
                            sp_1_2.setWrongInfoTemplet("当前未设置批注");
                        }
                        else
                        {
                            sp_1_2.setWrongInfoTemplet("当前工作表中G1单元格批注内容设置错误");
                        }


                        data.Add(sp_1_2.getResult());
                        totalScore += sp_1_2.getUserScore();
                        foreach (var item in sp_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ex.Message + ")");
                    }
                    #endregion
                    (answer_doc as System.IDisposable).Dispose();
                    answer_doc = null;
                }
                (user_doc as IDisposable).Dispose();
                // Cleared after disposal so the field never keeps a disposed document.
                user_doc = null;
            }

            // Same path arguments as the first workbook but its own file name; this runs
            // independently of the first block's outcome.
            foreach (var item in Common.OpenDoc(user_file_path, user_file_2, ref user_doc_2))
            {
                wrongInfo.Add(item);
            }
            // When the second workbook fails to open, point 2.1 is skipped and its open messages
            // stay in wrongInfo.
            if (user_doc_2 != null)
            {
                foreach (var item in Common.OpenDoc(answer_file_path, answer_file_2, ref answer_doc_2))
                {
                    wrongInfo.Add(item);
                }
                if (answer_doc_2 != null)
                {
                    #region 2.1
                    try
                    {
                        ScorePoint sp_2_1 = new ScorePoint("2.1", CheckPrs.CheckSheetProtection(ref user_doc_2, ref answer_doc_2, "员工资料", "A11"));
                        sp_2_1.setDescription("WPS表格2.xlsx中，应对“员工资料”工作表进行保护（密码为空）");
                        sp_2_1.setSolution(" ");
                        sp_2_1.setTotalScore(40);
                        sp_2_1.setWrongInfoTemplet("当前工作表未设置保护");
                        sp_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Empty user data means no protection was read. Non-empty data means
                        // protection exists but the comparison failed, so the message blames the
                        // password.
                        if (!sp_2_1.getUserData().HasValues)
                        {
                            sp_2_1.setWrongInfoTemplet("当前未设置保护");
                        }
                        else
                        {
                            sp_2_1.setWrongInfoTemplet("当前保护密码设置错误");
                        }

                        // This result is added after the first workbook's points, so it is always
                        // last in data.
                        data.Add(sp_2_1.getResult());
                        totalScore += sp_2_1.getUserScore();
                        foreach (var item in sp_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    #endregion

                    (answer_doc_2 as System.IDisposable).Dispose();
                    answer_doc_2 = null;
                }
                (user_doc_2 as IDisposable).Dispose();
                user_doc_2 = null;
            }

            // If WPS表格1.xlsx fails to open but the second workbook is graded, data holds only 2.1,
            // Count is 1, and Score comes from 2.1 alone, at most 40.
            if (data.Any())
            {
                results.Add("data", data);
            }

            // OpenDocErrors can only hold messages from the first workbook, since the second one's
            // go to WrongInfo.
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

            results.Add("Score", totalScore);

            results.Add("Style", "Table");

            return results;
        }
    }
}
