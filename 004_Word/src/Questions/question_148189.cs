/*
 * Grades two Word files, Word1.docx and Word2.docx. For each file it opens the user copy and then
 * the answer copy, and runs a fixed series of score points against the pair. Each point wraps a
 * CheckPrs comparison in a ScorePoint. Its result, earned score and wrong-info lines go into the
 * shared data, totalScore and wrongInfo fields, while failed opens are collected in openDocErrors.
 * After both files are done, Check packs these fields into one JObject and returns it.
 */
using System;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using Word;
using System.Linq;


namespace Word.Questions
{
    /// <summary>
    /// Holds its tallies in instance fields and never resets them, so each Check call builds on
    /// whatever earlier calls left in them.
    /// </summary>
    class question_148189
    {
        private JObject result = new JObject(); // 所有的评分点信息
        private JArray data = new JArray(); // 用来记录所有的评分点
        private double totalScore = 0; // 总分数

        private JArray openDocErrors = new JArray();// 打开文档失败记录
        private JArray wrongInfo = new JArray(); // 记录错误的评分点


        /// <summary>
        /// User and answer copies share one file name; they are told apart only by the folder
        /// passed to Common.Open, user_file_path or answer_file_path.
        /// </summary>
        private const string user_file1 = "Word1.docx";
        private const string answer_file1 = "Word1.docx";

        private const string user_file2 = "Word2.docx";
        private const string answer_file2 = "Word2.docx";

        // Word1.docx
        private WordprocessingDocument user_doc1;
        private WordprocessingDocument answer_doc1;

        // Word2.docx
        private WordprocessingDocument user_doc2;
        private WordprocessingDocument answer_doc2;


        /// <summary>
        /// Reports a fixed "available" string regardless of any file or state.
        /// </summary>
        public String Availability()
        {
            return "available";
        }

        /// <summary>
        /// Runs Word1 points 1.1 to 1.3, then Word2 points 2.1 and 2.2, at 20 each, so a full mark
        /// is 100. A point only runs when both its user and answer documents opened.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {

            /**************word1**************************/

            if (Common.Open(user_file_path, user_file1, ref this.user_doc1, ref this.openDocErrors))
            {
                if (Common.Open(answer_file_path, answer_file1, ref this.answer_doc1, ref this.openDocErrors, false))
                {

                    #region 评分点1.1 Word1.docx中，应删除文档中的所有全角空格
                    // Every point sits in its own try block, so an exception in one check is
                    // logged and the remaining points still run.
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckBlankCount(ref user_doc1, ref answer_doc1, false))
                        {
                            Description = "Word1.docx中，应删除文档中的所有全角空格",
                            TotalScore = 20,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未删除所有全角空格。",
                        };
                        // Only a point that finished without throwing adds its result here. If 1.2
                        // throws, Count ends at 4 rather than 5, and that point adds nothing to
                        // Score.
                        this.data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception text is wrapped with the point number, e.g.
                        // 评分点1.2异常!(message), and placed among the ordinary wrong-info lines.
                        this.wrongInfo.Add("评分点" + "1.1" + "异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点1.2 Word1.docx中，应删除文档中的所有空行
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckBlankLineCounts(ref user_doc1, ref answer_doc1, 0))
                        {
                            Description = "Word1.docx中，应删除文档中的所有空行",
                            TotalScore = 20,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未删除所有空行",
                        };
                        this.data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点" + "1.2" + "异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 评分点1.3 Word1.docx中，所有的尾注编号应是[1]，[2]，[3]…的格式
                    try
                    {
                        // Keys are the leading text of the paragraphs to inspect, matched by text
                        // (Common.MatchMode.Text). Only the "text" property of each paragraph is
                        // compared with the answer copy under CheckPrs.Mode.EQUAL.
                        JObject objs = new JObject();
                        objs.Add("和国外相比", 1);
                        objs.Add("所谓家族企业就是指资本或股本", 1);
                        objs.Add("我国现存的家族企业绝大多数诞生于1978年改革开放之后", 1);
                        objs.Add("在《我国私营企业发展报告（2002）》中的数据显示", 1);
                        objs.Add("在韩国，家族企业控制了企业总数的48.2％", 1);
                        objs.Add("据统计，在我国2272家上市企业中", 1);

                        ScorePoint scorePoint = new ScorePoint("1.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc1, ref answer_doc1, objs, new System.Collections.Generic.List<string> { "text" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL))

                        {
                            Description = "Word1.docx中，所有的尾注编号应是[1]，[2]，[3]…的格式",
                            TotalScore = 20,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前段落“{key}……”中的尾注编号格式未设置正确",
                        };
                        this.data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点" + "1.3" + "异常!(" + ex.Message + ")");
                    }
                    #endregion

                    // The answer copy is closed inside the inner branch because it was only opened
                    // there. The user copy is closed after it, so it is closed even when the
                    // answer copy failed to open.
                    answer_doc1.Close();
                    answer_doc1 = null;
                }
                user_doc1.Close();
                user_doc1 = null;
            }

            /**************word2**************************/

            if (Common.Open(user_file_path, user_file2, ref this.user_doc2, ref this.openDocErrors, false))
            {
                // Word2 is handled the same way as Word1. It is independent of it: a failure to
                // open Word1 does not stop the Word2 points.
                if (Common.Open(answer_file_path, answer_file2, ref this.answer_doc2, ref this.openDocErrors, false))
                {
                    #region 评分点2.1 Word2.docx中，应将手动编号“第一章、第二章……第十二章”及其右侧的两个空格删除
                    try
                    {
                        // Compares the paragraphs styled "heading 2" in the user and answer
                        // copies.
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc2, ref answer_doc2, "heading 2"))
                        {
                            Description = "Word2.docx中，应将手动编号“第一章、第二章……第十二章”及其右侧的两个空格删除",
                            TotalScore = 20,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "“当前未将手动编号“第一章、第二章……第十二章”及其右侧的两个空格删除",
                        };
                        this.data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点" + "2.1" + "异常!(" + ex.Message + ")");
                    }

                    #endregion

                    #region 评分点2.2 Word2.docx中，应将手动编号“第一条、第二条……第四十九条”及其右侧的两个空格删除
                    try
                    {
                        // Same comparison as 2.1, but applied to paragraphs with the style named
                        // "正文1".
                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckParagraphsWithSpecifiedStyle(ref user_doc2, ref answer_doc2, "正文1"))
                        {
                            Description = "Word2.docx中，应将手动编号“第一条、第二条……第四十九条”及其右侧的两个空格删除",
                            TotalScore = 20,
                            MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                            WrongInfoTemplate = "当前未将手动编号“第一条、第二条……第四十九条”及其右侧的两个空格删除",
                        };
                        this.data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        foreach (String wrong in scorePoint.getWrongInfo())
                        {
                            this.wrongInfo.Add(wrong);
                        }
                    }
                    catch (Exception ex)
                    {
                        this.wrongInfo.Add("评分点" + "2.2" + "异常!(" + ex.Message + ")");
                    }

                    #endregion

                    answer_doc2.Close();
                    answer_doc2 = null;
                }
                user_doc2.Close();
                user_doc2 = null;
            }


            // The "data" key is only added when at least one point produced a result, whereas
            // Count and Score are always written, as 0 when nothing ran.
            if (data.HasValues)
            {
                result.Add("data", data);
            }
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }

            // Holds both the ScorePoint wrong-info lines and any exception messages, in the order
            // the points ran.
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }

            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
