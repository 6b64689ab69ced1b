/*
 * Grades up to five Word documents from a user folder against same-named documents in an answer
 * folder and returns a JSON report. For each file, Check opens the user copy and then the answer
 * copy, and runs a series of numbered score points only when both open. Each point pairs a
 * CheckPrs comparison with a ScorePoint that supplies a result entry, a score and wrong-answer
 * messages. These go into instance fields that Check fills in one pass and then packs into the
 * returned JObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Word;
using Word.Utils;

namespace Word.Questions
{
    /// <summary>
    /// Keeps all grading state in instance fields and never resets them, so each instance is meant
    /// for a single Check call. A second call would keep adding to the same arrays and total, and
    /// result.Add would hit property names already present, which JObject.Add rejects with an
    /// exception.
    /// </summary>
    class question_148100
    {
        /// <summary>
        /// Running sum of getUserScore over every point that reached the scoring step. If all
        /// twenty-one points run, their TotalScore values add up to 100 (47 for Word1, 10 for
        /// Word2, 5 for Word3, 28 for Word4, 10 for Word5).
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// The report object that Check returns; it stays empty until the very end, when the arrays
        /// below and the counters are attached to it.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// Collects one getResult entry per score point, in the order the points run, so its Count
        /// is the number of points actually graded.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by reference to every Common.Open call, and attached to the report as
        /// OpenDocErrors only when it ends up non-empty.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Gathers two kinds of text: the messages each ScorePoint reports through getWrongInfo,
        /// and the exception messages built by the catch blocks, prefixed with the point number.
        /// </summary>
        private JArray wrongInfo = new JArray();

        #region 文件名列表
        /// <summary>
        /// User and answer names are identical for each file; the two copies are told apart only by
        /// the folder path passed to Common.Open, user_file_path or answer_file_path.
        /// </summary>
        private const string user_file_1 = "Word1.docx";
        private const string answer_file_1 = "Word1.docx";
        private const string user_file_2 = "Word2.docx";
        private const string answer_file_2 = "Word2.docx";
        private const string user_file_3 = "Word3.docx";
        private const string answer_file_3 = "Word3.docx";
        private const string user_file_4 = "Word4.docx";
        private const string answer_file_4 = "Word4.docx";
        private const string user_file_5 = "Word5.docx";
        private const string answer_file_5 = "Word5.docx";
        #endregion
        #region Word1.docx
        /// <summary>
        /// Each file gets a user and an answer document field, passed by ref into Common.Open,
        /// CheckPrs and Common.Close so those helpers can set or replace the reference; fields 2 to
        /// 5 follow the same pattern.
        /// </summary>
        private WordprocessingDocument user_doc_1, answer_doc_1;
        #endregion
        #region Word2.docx
        private WordprocessingDocument user_doc_2, answer_doc_2;
        #endregion
        #region Word3.docx
        private WordprocessingDocument user_doc_3, answer_doc_3;
        #endregion
        #region Word4.docx
        private WordprocessingDocument user_doc_4, answer_doc_4;
        #endregion
        #region Word5.docx
        private WordprocessingDocument user_doc_5, answer_doc_5;
        #endregion

        /// <summary>
        /// Reports readiness with a fixed string; it inspects nothing and does not depend on
        /// whether Check has run.
        /// </summary>
        public String Availability()
        {
            return "available";
        }

        /// <summary>
        /// Builds the report by running five independent file blocks in a fixed order. Each block
        /// grades only when both its user and answer copy open, so a missing file drops just that
        /// file's points from data, Count and Score. source_file_path is accepted but not read
        /// anywhere below.
        /// </summary>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            // The answer copy is opened only after the user copy succeeds. If either Open returns
            // false, the whole block is skipped and none of that file's points are added to data.
            if (Common.Open(user_file_path, user_file_1, ref user_doc_1, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_1, ref answer_doc_1, ref openDocErrors, false))
                {
                    
                    // 1.1
                    try
                    {
                        // Paragraph texts used as keys, each paired with the value 1. The same
                        // eight texts are rebuilt for points 1.1, 1.2 and 1.3, so a change to this
                        // set has to be made in all three places.
                        var values = new JObject { { "运动的世界和有动觉的画面", 1 },
                            { "运动的写实画法", 1 }, { "视错觉产生动觉", 1 }, { "心理暗示产生的动觉", 1 },
                            { "科学与艺术结合的典范", 1 }, { "神经美学正在悄然走热", 1 }, { "参考文献", 1 }, { "人名索引", 1 } };
                        // Text match mode locates paragraphs by the text keys above. Only the four
                        // listed paragraph properties are compared between the user and answer
                        // copy, and EQUAL mode compares them for equality.
                        ScorePoint sp = new ScorePoint("1.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc_1, ref answer_doc_1, values, new List<String> { "spacing_beforeLines", "spacing_afterLines", "jc_val", "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "Word1.docx中，蓝色字体内容段前段后间距应设置为0.5行，对齐方式应为左对齐，行距应设置为单倍行距";
                        sp.TotalScore = 10;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word1.docx中，蓝色字体内容“{key}”段前段后间距未设置为0.5行，或者对齐方式未设置为左对齐，或者行距未设置为单倍行距";
                        // The order matters: the result entry is stored first, then the score is
                        // added, then the messages are copied. An exception in the scoring step
                        // therefore leaves this point in data without adding to totalScore.
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        // Any exception in this point, whether from CheckPrs, the ScorePoint
                        // constructor or getResult, is turned into a wrong-info line such as the
                        // one built here. The point is then skipped, and the next point still
                        // runs.
                        wrongInfo.Add("评分点1.1异常!(" + e.Message + ")");
                    }
                    
                    // 1.2
                    try
                    {
                        // The texts are the same as in 1.1, but only keepNext is compared. This
                        // point is therefore scored separately at 3 and does not depend on the
                        // spacing and alignment in 1.1.
                        var values = new JObject { { "运动的世界和有动觉的画面", 1 },
                            { "运动的写实画法", 1 }, { "视错觉产生动觉", 1 }, { "心理暗示产生的动觉", 1 },
                            { "科学与艺术结合的典范", 1 }, { "神经美学正在悄然走热", 1 }, { "参考文献", 1 }, { "人名索引", 1 } };
                        ScorePoint sp = new ScorePoint("1.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc_1, ref answer_doc_1, values, new List<String> { "keepNext" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "Word1.docx中，蓝色字体内容应设置为与下段同页";
                        sp.TotalScore = 3;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word1.docx中，蓝色字体“{key}”未设置为与下段同页";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    
                    // 1.3
                    try
                    {
                        var values = new JObject { { "运动的世界和有动觉的画面", 1 },
                            { "运动的写实画法", 1 }, { "视错觉产生动觉", 1 }, { "心理暗示产生的动觉", 1 },
                            { "科学与艺术结合的典范", 1 }, { "神经美学正在悄然走热", 1 }, { "参考文献", 1 }, { "人名索引", 1 } };
                        // Paragraph shading fill is checked on its own for the same eight texts,
                        // worth 5; a paragraph can pass 1.1 and still fail here.
                        ScorePoint sp = new ScorePoint("1.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc_1, ref answer_doc_1, values, new List<String> { "shd_fill" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "Word1.docx中，蓝色字体标题所在段落内容底纹应设置为紫色";
                        sp.TotalScore = 5;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word1.docx中，蓝色字体标题所在段落内容“{key}”底纹未设置为紫色";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    
                    // 1.4
                    try
                    {
                        // A second, smaller set of three texts, which points 1.4 to 1.9 each
                        // rebuild. Like 1.1, this point compares spacing before and after,
                        // justification and line spacing in one 10-point check.
                        var values = new JObject { { "瞬时定格", 1 }, { "构思动感场景", 1 }, { "速写、叠影", 1 } };
                        ScorePoint sp = new ScorePoint("1.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc_1, ref answer_doc_1, values, new List<String> { "spacing_beforeLines", "spacing_afterLines", "jc_val", "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "Word1.docx中，绿色字体内容段前段后间距应设置为0.5行，对齐方式应为左对齐，行距应设置为单倍行距";
                        sp.TotalScore = 10;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word1.docx中，绿色字体“{key}”段前段后间距未设置为0.5行，或者对齐方式未设置为左对齐，或者行距未设置为单倍行距";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    
                    // 1.5
                    try
                    {
                        var values = new JObject { { "瞬时定格", 1 }, { "构思动感场景", 1 }, { "速写、叠影", 1 } };
                        // Same three texts with only keepNext compared, mirroring 1.2 for the
                        // second text set.
                        ScorePoint sp = new ScorePoint("1.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc_1, ref answer_doc_1, values, new List<String> { "keepNext" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "Word1.docx中，绿色字体内容应设置为与下段同页";
                        sp.TotalScore = 3;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word1.docx中，绿色字体“{key}”未设置为与下段同页";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    
                    // 1.6
                    try
                    {
                        var values = new JObject { { "瞬时定格", 1 }, { "构思动感场景", 1 }, { "速写、叠影", 1 } };
                        // The bottom border is split into four separate 4-point checks (style
                        // value, colour, size and spacing) so each attribute scores on its own;
                        // this one compares only pBdr_bottom_val.
                        ScorePoint sp = new ScorePoint("1.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc_1, ref answer_doc_1, values, new List<String> { "pBdr_bottom_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "Word1.docx中，绿色字体标题所在段落应设置下框线";
                        sp.TotalScore = 4;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word1.docx中，绿色字体“{key}”所在段落未设置下框线";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + e.Message + ")");
                    }
                    
                    // 1.7
                    try
                    {
                        var values = new JObject { { "瞬时定格", 1 }, { "构思动感场景", 1 }, { "速写、叠影", 1 } };
                        // Border colour is compared on its own. A paragraph whose bottom border
                        // has the right style but the wrong colour keeps the points from 1.6 and
                        // loses only these 4.
                        ScorePoint sp = new ScorePoint("1.7", CheckPrs.CheckParagraphsStyleProperties(ref user_doc_1, ref answer_doc_1, values, new List<String> { "pBdr_bottom_color" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "Word1.docx中，绿色字体标题所在段落下框线颜色应设置为紫色";
                        sp.TotalScore = 4;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word1.docx中，绿色字体“{key}”所在段落的下框线颜色未设置为紫色";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + e.Message + ")");
                    }
                    
                    // 1.8
                    try
                    {
                        var values = new JObject { { "瞬时定格", 1 }, { "构思动感场景", 1 }, { "速写、叠影", 1 } };
                        // Border width is compared through pBdr_bottom_sz alone, worth 4.
                        ScorePoint sp = new ScorePoint("1.8", CheckPrs.CheckParagraphsStyleProperties(ref user_doc_1, ref answer_doc_1, values, new List<String> { "pBdr_bottom_sz" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "Word1.docx中，绿色字体标题所在段落下框线宽度应设置为0.5磅";
                        sp.TotalScore = 4;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word1.docx中，绿色字体“{key}”所在段落的下框线宽度应设置为0.5磅";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.8异常!(" + e.Message + ")");
                    }
                    
                    // 1.9
                    try
                    {
                        var values = new JObject { { "瞬时定格", 1 }, { "构思动感场景", 1 }, { "速写、叠影", 1 } };
                        // Distance from the border to the text is compared through
                        // pBdr_bottom_space alone. With this last check, the four border
                        // attributes make up 16 of Word1's 47 points.
                        ScorePoint sp = new ScorePoint("1.9", CheckPrs.CheckParagraphsStyleProperties(ref user_doc_1, ref answer_doc_1, values, new List<String> { "pBdr_bottom_space" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "Word1.docx中，绿色字体标题所在段落下框线距正文的间距应为3磅";
                        sp.TotalScore = 4;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word1.docx中，绿色字体“{key}”所在段落下框线距正文的间距未设置为3磅";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.9异常!(" + e.Message + ")");
                    }
                	// The answer copy is closed inside the inner block, so it is closed only if it
                	// was opened. The user copy is closed by the outer block even when the answer
                	// copy failed to open.
                	Common.Close(ref answer_doc_1);
                }
                Common.Close(ref user_doc_1);
            }
            // The Word2 block runs whether or not the Word1 block graded anything, because every
            // file block is a separate if with no early return.
            if (Common.Open(user_file_path, user_file_2, ref user_doc_2, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_2, ref answer_doc_2, ref openDocErrors, false))
                {
                    
                    // 2.1
                    try
                    {
                        // Three paragraph texts for the numbered items; suff_val is compared as
                        // the only property for point 2.1.
                        var values = new JObject { { "退化假说认为", 1 }, { "细胞起源假说认为", 1 }, { "共同进化学说认为", 1 } };
                        ScorePoint sp = new ScorePoint("2.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc_2, ref answer_doc_2, values, new List<String> { "suff_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "Word2.docx中，标题“起源”下方的项目符号和正文之间的分隔符应设置为空格";
                        sp.TotalScore = 5;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word2.docx中，标题“起源”下方的项目符号和正文之间的分隔符未设置为空格";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    
                    // 2.2
                    try
                    {
                        var values = new JObject { { "退化假说认为", 1 }, { "细胞起源假说认为", 1 }, { "共同进化学说认为", 1 } };
                        // Same three texts, with hanging indent in character units compared alone
                        // for point 2.2; the set is rebuilt instead of shared with 2.1.
                        ScorePoint sp = new ScorePoint("2.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc_2, ref answer_doc_2, values, new List<String> { "ind_hangingChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "Word2.docx中，标题“起源”下方的项目符号所在段落应设置为悬挂缩进1字符";
                        sp.TotalScore = 5;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word2.docx中，标题“起源”下方的项目符号所在段落“{key}”未设置为悬挂缩进1字符";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + e.Message + ")");
                    }
                	Common.Close(ref answer_doc_2);
                }
                Common.Close(ref user_doc_2);
            }
            if (Common.Open(user_file_path, user_file_3, ref user_doc_3, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_3, ref answer_doc_3, ref openDocErrors, false))
                {
                    
                    // 3.1
                    try
                    {
                        // Uses the single-paragraph variant: one text key with its 1 is passed
                        // directly instead of a values object. Only eastAsianLayout_combine is
                        // compared, so Word3 contributes 5 points at most.
                        ScorePoint sp = new ScorePoint("3.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc_3, ref answer_doc_3, "成绩报告", 1, new List<String> { "eastAsianLayout_combine" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        sp.Description = "Word3.docx中，文字“成绩报告2015年度”应设置为双行合一的排版格式且“2015年度”显示在第2行";
                        sp.TotalScore = 5;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word3.docx中，文字“成绩报告2015年度”未设置为双行合一的排版格式且“2015年度”显示在第2行";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + e.Message + ")");
                    }
                	Common.Close(ref answer_doc_3);
                }
                Common.Close(ref user_doc_3);
            }
            if (Common.Open(user_file_path, user_file_4, ref user_doc_4, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_4, ref answer_doc_4, ref openDocErrors, false))
                {
                    
                    // 4.1
                    try
                    {
                        // This check is driven by positional integer arguments rather than a
                        // text-keyed values object, plus one textAlignment_val property. The
                        // integers and the trailing 1 are consumed inside CheckPrs.
                        ScorePoint sp = new ScorePoint("4.1", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc_4, ref answer_doc_4, 1, 1, 1, 4, 2, new List<String> { "textAlignment_val" }, 1, CheckPrs.Mode.EQUAL));
                        sp.Description = "Word4.docx中，表格中的所有文字的文本对齐方式应设置为居中";
                        sp.TotalScore = 4;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word4.docx中，表格第{key}单元格对齐方式未设置为居中";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + e.Message + ")");
                    }
                    
                    // 4.2
                    try
                    {
                        // CheckCustomProperties takes both documents plus a lambda that reads only
                        // from the doc it is given and writes only into values, so points 4.2 to
                        // 4.7 differ just in which keys that lambda fills.
                        ScorePoint sp = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc_4, ref answer_doc_4, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // OpenXml's PreviousSibling<Paragraph> walks back past
                                // non-paragraph siblings to the nearest preceding Paragraph of the
                                // first table, or yields null when there is none.
                                var firstParaBeforeTable = Common.GetTable(ref doc, 1).PreviousSibling<Paragraph>();
                                
                                // The && short-circuits, so a null paragraph is never wrapped in
                                // MyParagraph; when the paragraph is missing or has no rect
                                // element, values is left without a rect key.
                                if (firstParaBeforeTable != null &&
                                    new MyParagraph(firstParaBeforeTable).HasElement("rect"))
                                {
                                	if (new MyParagraph(firstParaBeforeTable).Element("rect", 1) != null)
                                    {
                                    	// values.Add is used instead of the indexer; it throws if
                                    	// the key already exists, which cannot happen here because
                                    	// the lambda adds rect at most once.
                                    	values.Add("rect", true);
									}
                                }
                            }
                        , CheckPrs.Mode.EQUAL));
                        sp.Description = "Word4.docx中，在表格的上方应插入横线";
                        sp.TotalScore = 4;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word4.docx中，在表格的上方未插入横线";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    
                    // 4.3
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(ref user_doc_4, ref answer_doc_4, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // Same lookup of the paragraph above the table as in 4.2. Here,
                                // though, the lambda reads a style value from its first rect
                                // instead of recording presence.
                                var firstParaBeforeTable = Common.GetTable(ref doc, 1).PreviousSibling<Paragraph>();
                                
                                if (firstParaBeforeTable != null &&
                                    new MyParagraph(firstParaBeforeTable).HasElement("rect"))
                                {
                                    var element = new MyParagraph(firstParaBeforeTable).Element("rect", 1);
                                	// The indexer assigns the raw style_height text under height;
                                	// when no rect is found the key is absent, so a missing line
                                	// fails 4.3 as well as 4.2.
                                	values["height"] = element.GetRawStyle("style_height");
                                }
                            }
                        , CheckPrs.Mode.EQUAL));
                        sp.Description = "Word4.docx中，上方插入的横线高度应设置为1.25磅";
                        sp.TotalScore = 4;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word4.docx中，上方插入的横线高度未设置为1.25磅";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    
                    // 4.4
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.4", CheckPrs.CheckCustomProperties(ref user_doc_4, ref answer_doc_4, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                var firstParaBeforeTable = Common.GetTable(ref doc, 1).PreviousSibling<Paragraph>();
                                
                                if (firstParaBeforeTable != null &&
                                    new MyParagraph(firstParaBeforeTable).HasElement("rect"))
                                {
                                    var element = new MyParagraph(firstParaBeforeTable).Element("rect", 1);
                                	// The rect's fillcolor value is stored as is for the EQUAL
                                	// comparison, so the colour has to match the answer copy's
                                	// stored value exactly rather than look the same.
                                	values["fillcolor"] = element.Value("fillcolor");
                                }
                            }
                        , CheckPrs.Mode.EQUAL));
                        sp.Description = "Word4.docx中，上方插入的横线颜色应设置为标准紫色";
                        sp.TotalScore = 4;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word4.docx中，上方插入的横线颜色未设置为标准紫色";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    
                    // 4.5
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.5", CheckPrs.CheckCustomProperties(ref user_doc_4, ref answer_doc_4, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                // NextSibling<Paragraph> looks forward from the first table to the
                                // nearest following Paragraph sibling; points 4.5 to 4.7 repeat
                                // 4.2 to 4.4 against that paragraph below the table.
                                var firstParaAfterTable = Common.GetTable(ref doc, 1).NextSibling<Paragraph>();
                                
                                if (firstParaAfterTable != null &&
                                    new MyParagraph(firstParaAfterTable).HasElement("rect"))
                                {
                                	if (new MyParagraph(firstParaAfterTable).Element("rect", 1) != null)
                                    {
                                    	// Records presence of the line below the table; if the
                                    	// table is the last block-level sibling, there is no next
                                    	// paragraph and values stays empty.
                                    	values.Add("rect", true);
									}
                                }
                            }
                        , CheckPrs.Mode.EQUAL));
                        sp.Description = "Word4.docx中，在表格的下方应插入横线";
                        sp.TotalScore = 4;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word4.docx中，在表格的下方未插入横线";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.5异常!(" + e.Message + ")");
                    }
                    
                    // 4.6
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.6", CheckPrs.CheckCustomProperties(ref user_doc_4, ref answer_doc_4, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                var firstParaAfterTable = Common.GetTable(ref doc, 1).NextSibling<Paragraph>();
                                
                                if (firstParaAfterTable != null &&
                                    new MyParagraph(firstParaAfterTable).HasElement("rect"))
                                {
                                    var element = new MyParagraph(firstParaAfterTable).Element("rect", 1);
                                	// Height of the lower line is read the same way as in 4.3, but
                                	// from the paragraph after the table.
                                	values["height"] = element.GetRawStyle("style_height");
                                }
                            }
                        , CheckPrs.Mode.EQUAL));
                        sp.Description = "Word4.docx中，下方插入的横线高度应设置为1.25磅";
                        sp.TotalScore = 4;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word4.docx中，下方插入的横线高度未设置为1.25磅";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
                    }
                    
                    // 4.7
                    try
                    {
                        ScorePoint sp = new ScorePoint("4.7", CheckPrs.CheckCustomProperties(ref user_doc_4, ref answer_doc_4, (ref WordprocessingDocument doc, ref JObject values) =>
                            {
                                var firstParaAfterTable = Common.GetTable(ref doc, 1).NextSibling<Paragraph>();
                                
                                if (firstParaAfterTable != null &&
                                    new MyParagraph(firstParaAfterTable).HasElement("rect"))
                                {
                                    var element = new MyParagraph(firstParaAfterTable).Element("rect", 1);
                                	// Colour of the lower line is taken from the same rect
                                	// attribute as 4.4, so both lines are held to the answer
                                	// copy's value independently.
                                	values["fillcolor"] = element.Value("fillcolor");
                                }
                            }
                        , CheckPrs.Mode.EQUAL));
                        sp.Description = "Word4.docx中，下方插入的横线颜色应设置为标准紫色";
                        sp.TotalScore = 4;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "Word4.docx中，下方插入的横线颜色未设置为标准紫色";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.7异常!(" + e.Message + ")");
                    }
                	Common.Close(ref answer_doc_4);
                }
                Common.Close(ref user_doc_4);
            }
            if (Common.Open(user_file_path, user_file_5, ref user_doc_5, ref openDocErrors, false))
            {
                if (Common.Open(answer_file_path, answer_file_5, ref answer_doc_5, ref openDocErrors, false))
                {
                    
                    // 5.1
                    try
                    {
                        ScorePoint sp = new ScorePoint("5.1", CheckPrs.CheckCustomProperties(ref user_doc_5, ref answer_doc_5, (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    // First-column labels, each with 1, passed to
                                    // GetParagraphsTextWidth to say which paragraphs to measure.
                                    var textWidthPrs = new JObject { { "中文名称", 1 },
                                        { "外文名称", 1 }, { "行政区类别", 1 }, { "地理位置", 1 },
                                        { "面积", 1 }, { "人口", 1 }, { "人口密度", 1 }};
                                    // The returned object is indexed first by one of the requested
                                    // labels and then by a second text key, and each hit is turned
                                    // into a string below.
                                    var paraTextWidth = GetPrs.GetParagraphsTextWidth(ref doc, textWidthPrs);

                                    // Only the inner lookup is null-checked. A label that has no
                                    // width entry leaves its key out of values, so that key is
                                    // compared as missing rather than as an empty width.
                                    if (paraTextWidth["中文名称"]["中文名称"] != null)
                                    {
                                        // ToString makes the comparison run on the textual form of
                                        // the width, so the user and answer values must render
                                        // identically.
                                        values["中文名称"] = paraTextWidth["中文名称"]["中文名称"].ToString();
                                    }
                                    if (paraTextWidth["外文名称"]["外文名称"] != null)
                                    {
                                        values["外文名称"] = paraTextWidth["外文名称"]["外文名称"].ToString();
                                    }
                                    if (paraTextWidth["行政区类别"]["行政区类别"] != null)
                                    {
                                        values["行政区类别"] = paraTextWidth["行政区类别"]["行政区类别"].ToString();
                                    }
                                    if (paraTextWidth["地理位置"]["地理位置"] != null)
                                    {
                                        values["地理位置"] = paraTextWidth["地理位置"]["地理位置"].ToString();
                                    }
                                    if (paraTextWidth["面积"]["面积"] != null)
                                    {
                                        values["面积"] = paraTextWidth["面积"]["面积"].ToString();
                                    }
                                    if (paraTextWidth["人口"]["人口"] != null)
                                    {
                                        values["人口"] = paraTextWidth["人口"]["人口"].ToString();
                                    }
                                    if (paraTextWidth["人口密度"]["人口密度"] != null)
                                    {
                                        values["人口密度"] = paraTextWidth["人口密度"]["人口密度"].ToString();
                                    }        
                                }
                            , CheckPrs.Mode.EQUAL));
                        sp.Description = "Word5.docx中，参考考生文件夹中的“柏林一览.png”示例，第1列文字宽度应设置为5字符";
                        sp.TotalScore = 5;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "“{key}”文字宽度未设置为5字符";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    
                    // 5.2
                    try
                    {
                        // The lambda is built like 5.1's, with the same measured first-column
                        // labels, but it reads different inner keys.
                        ScorePoint sp = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc_5, ref answer_doc_5, (ref WordprocessingDocument doc, ref JObject values) =>
                                {
                                    var textWidthPrs = new JObject { { "中文名称", 1 },
                                        { "外文名称", 1 }, { "行政区类别", 1 }, { "地理位置", 1 },
                                        { "面积", 1 }, { "人口", 1 }, { "人口密度", 1 }};
                                    var paraTextWidth = GetPrs.GetParagraphsTextWidth(ref doc, textWidthPrs);

                                    // Each third-column label is read under one first-column
                                    // label's entry. 5.2 pairs them one to one in this fixed
                                    // order, starting with 中文名称 and 气候条件; reordering these lines
                                    // would change which pairing is read.
                                    if (paraTextWidth["中文名称"]["气候条件"] != null)
                                    {
                                        values["气候条件"] = paraTextWidth["中文名称"]["气候条件"].ToString();
                                    }
                                    if (paraTextWidth["外文名称"]["著名景点"] != null)
                                    {
                                        values["著名景点"] = paraTextWidth["外文名称"]["著名景点"].ToString();
                                    }
                                    if (paraTextWidth["行政区类别"]["机场"] != null)
                                    {
                                        values["机场"] = paraTextWidth["行政区类别"]["机场"].ToString();
                                    }
                                    if (paraTextWidth["地理位置"]["火车站"] != null)
                                    {
                                        values["火车站"] = paraTextWidth["地理位置"]["火车站"].ToString();
                                    }
                                    if (paraTextWidth["面积"]["时区"] != null)
                                    {
                                        values["时区"] = paraTextWidth["面积"]["时区"].ToString();
                                    }
                                    if (paraTextWidth["人口"]["夏令时间"] != null)
                                    {
                                        values["夏令时间"] = paraTextWidth["人口"]["夏令时间"].ToString();
                                    }
                                    if (paraTextWidth["人口密度"]["著名大学"] != null)
                                    {
                                        // The last pairing reads 著名大学 under 人口密度. Like the others,
                                        // it is skipped when null, so an unmeasured item is left
                                        // out of values.
                                        values["著名大学"] = paraTextWidth["人口密度"]["著名大学"].ToString();
                                    }        
                                }
                            , CheckPrs.Mode.EQUAL));
                        sp.Description = "Word5.docx中，参考考生文件夹中的“柏林一览.png”示例，第3列文字宽度应设置为4字符";
                        sp.TotalScore = 5;
                        sp.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        sp.WrongInfoTemplate = "“{key}”文字宽度未设置为4字符";
                        data.Add(sp.getResult());
                        totalScore += sp.getUserScore();
                        foreach (String info in sp.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }
                	Common.Close(ref answer_doc_5);
                }
                Common.Close(ref user_doc_5);
            }
            
            // data and the two error lists are attached only when they hold something, so
            // consumers must treat data, OpenDocErrors and WrongInfo as optional keys.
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
            // Count, Score and Style are always present. If the user's Word4.docx fails to open,
            // points 4.1 to 4.7 never run, so Count is at most 14 and Score at most 72 (100 minus
            // 28).
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            // The same result instance is returned, so each Check call produces exactly one report
            // object per grader instance.
            return result;
        }
    }
}
