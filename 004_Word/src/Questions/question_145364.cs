/*
 * Grades a submitted Word document against an answer document for one fixed exercise and returns
 * the outcome as a JSON object. Check opens the user file and then the answer file. It runs a
 * fixed sequence of scoring points, each wrapped in its own try block. Each point builds a
 * ScorePoint from a CheckPrs comparison, appends the point's result to data, adds its user score
 * to totalScore, and copies its messages into wrongInfo. Both documents are then closed, and the
 * shared fields are assembled into the returned object. Because the running state lives in
 * instance fields that Check only appends to, a second call on the same instance would start from
 * the earlier score and entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using Word.Utils;

namespace Word.Questions
{
    /// <summary>
    /// Holds the whole grading run for this exercise. It has no constructor logic, and every field
    /// starts empty or zero when the instance is created.
    /// </summary>
    class question_145364 // 企业质量管理浅析
    {
        /// <summary>
        /// Running sum of every point's user score. The TotalScore values set below add up to 30,
        /// so a run where every point gets full marks ends near 30, assuming getUserScore does not
        /// exceed TotalScore. A point that throws adds nothing here.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// Both names are the same file name and are passed to Common.Open together with the
        /// matching path argument of Check.
        /// </summary>
        const string user_file = "Word.docx";
        const string answer_file = "Word.docx";
        /// <summary>
        /// The object Check returns. Its keys are added only after both documents are closed, so
        /// nothing is written to it while points are running.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// One entry per point whose block finished without an exception. The Count key at the end
        /// reports this array's size, so for this exercise it is at most 46.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref into both Common.Open calls, which can add to it. It is copied into the
        /// result under OpenDocErrors only when it is non-empty.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the messages from every point plus one message per caught exception. It is
        /// reported under WrongInfo only when something was added.
        /// </summary>
        JArray wrongInfo = new JArray();
        /// <summary>
        /// Assigned through ref by Common.Open and released by Common.Close at the end of Check.
        /// Every lambda below receives it through the doc parameter.
        /// </summary>
        WordprocessingDocument user_doc;
        WordprocessingDocument answer_doc;
        /// <summary>
        /// Always returns the same fixed string and does not depend on any state.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// source_file_path is accepted but never read in this method. Only the user and answer
        /// paths are opened.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The user document is opened first. If this fails, the answer is never opened and no
            // point runs. The returned object then holds only what Open put into openDocErrors,
            // with Count 0 and Score 0.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                // If the answer document fails to open, no point runs, but the user document is
                // still closed at the end because that Close sits in the outer block.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    #region 第2题 页面设置（2.5分）
                    #region 2.1 纸张大小
                    // Every point follows the same shape. Build the ScorePoint, set its text,
                    // maximum and marking mode, then call getResult, getUserScore and
                    // getWrongInfo. The try block makes a failure in one point only add a message,
                    // so later points still run.
                    try
                    {
                        // Compares the page width and height of the section properties in both
                        // documents with Mode.EQUAL. The expected A4 size comes from the answer
                        // document's values; the string on the next line only describes it.
                        ScorePoint point2dot1 = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgSz_w", "pgSz_h" }, CheckPrs.Mode.EQUAL));
                        point2dot1.Description = "Word.docx中，纸张大小应为A4";
                        point2dot1.TotalScore = 0.5;
                        // Under this mode the wrong-info message names only the first property
                        // that does not match. For this point that can be either the width or the
                        // height.
                        point2dot1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point2dot1.WrongInfoTemplate = "当前纸张大小未设置为A4";
                        // getResult is added to data before the score and messages are read. The
                        // three calls are made in the same order in every block below.
                        data.Add(point2dot1.getResult());
                        totalScore += point2dot1.getUserScore();
                        foreach (var wrongInfoDetail in point2dot1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        // An exception message goes into wrongInfo, not data, so the point is
                        // missing from Count and contributes 0 to the score.
                        wrongInfo.Add("评分点2.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 2.2 左页边距
                    try
                    {
                        // Only the left margin is compared with the answer. The {key} placeholder
                        // in the template below stands where the failing property appears in the
                        // message.
                        ScorePoint point2dot2 = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_left" }, CheckPrs.Mode.EQUAL));
                        point2dot2.Description = "Word.docx中，左页边距为2厘米";
                        point2dot2.TotalScore = 0.5;
                        point2dot2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point2dot2.WrongInfoTemplate = "当前{key}设置错误";
                        data.Add(point2dot2.getResult());
                        totalScore += point2dot2.getUserScore();
                        foreach (var wrongInfoDetail in point2dot2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 2.3 右页边距
                    try
                    {
                        ScorePoint point2dot3 = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_right" }, CheckPrs.Mode.EQUAL));
                        point2dot3.Description = "Word.docx中，右页边距为2厘米";
                        point2dot3.TotalScore = 0.5;
                        point2dot3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point2dot3.WrongInfoTemplate = "当前{key}设置错误";
                        data.Add(point2dot3.getResult());
                        totalScore += point2dot3.getUserScore();
                        foreach (var wrongInfoDetail in point2dot3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 2.4 上页边距
                    try
                    {
                        // The top and bottom margin points follow the same pattern as the left and
                        // right ones, each comparing a single pgMar property against the answer
                        // document.
                        ScorePoint point2dot4 = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_top" }, CheckPrs.Mode.EQUAL));
                        point2dot4.Description = "Word.docx中，上页边距为2.3厘米";
                        point2dot4.TotalScore = 0.5;
                        point2dot4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point2dot4.WrongInfoTemplate = "当前{key}设置错误";
                        data.Add(point2dot4.getResult());
                        totalScore += point2dot4.getUserScore();
                        foreach (var wrongInfoDetail in point2dot4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 2.5 下页边距
                    try
                    {
                        ScorePoint point2dot5 = new ScorePoint("2.5", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1, new List<string>() { "pgMar_bottom" }, CheckPrs.Mode.EQUAL));
                        point2dot5.Description = "Word.docx中，下页边距为2.3厘米";
                        point2dot5.TotalScore = 0.5;
                        point2dot5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point2dot5.WrongInfoTemplate = "当前{key}设置错误";
                        data.Add(point2dot5.getResult());
                        totalScore += point2dot5.getUserScore();
                        foreach (var wrongInfoDetail in point2dot5.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #endregion
                    #region 第3题 排版
                    #region 3.1 表格外的所有中文的字体
                    try
                    {
                        // Each key is the text used to find one paragraph outside the table in
                        // Text match mode, and every value is 1. The keys must stay exactly as the
                        // document writes them, including the curly quotes and the space in "QC
                        // 小组".
                        var wordList = new JObject()
                    {
                        { "有人说：产量是“钱”", 1 },
                        { "质量是什么？", 1 },
                        { "开展好质量工作，要求我们对于质量工作必须有全面", 1 },
                        { "持续改进对企业的生存和发展具有必要而又有十分重要的意义", 1 },
                        { "QC 小组作为企业质量管理的基础工作和有效活动", 1 },
                        { "社会发展、技术进步、经济全球化，不进则退", 1 },
                        { "采用信息化的质量信息管理系统能够有效的管理日益增多的质量信息", 1 }
                    };
                        // wordNames refers to the same JObject as wordList; no copy is made.
                        var wordNames = wordList;
                        // Compares the East Asian font slot of each listed paragraph with the
                        // answer document. The Latin font is checked separately in point 3.5.
                        ScorePoint point3dot1 = new ScorePoint("3.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, wordNames, new List<string>() { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point3dot1.Description = "Word.docx中，表格外的所有中文的字体应为仿宋";
                        point3dot1.TotalScore = 0.5;
                        point3dot1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // The ellipsis follows the {key} placeholder because the keys are only the
                        // opening text of each paragraph.
                        point3dot1.WrongInfoTemplate = "当前段落“{key}……”的中文字体设置错误";
                        data.Add(point3dot1.getResult());
                        totalScore += point3dot1.getUserScore();
                        foreach (var wrongInfoDetail in point3dot1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常" + ex.Message);
                    }
                    #endregion
                    #region 3.2 表格外的所有中文的字号
                    try
                    {
                        // Each point builds its own copy of this paragraph list. Changing the list
                        // in one block does not change the others, so a text change must be made
                        // in every block that uses it.
                        var wordList = new JObject()
                    {
                        { "有人说：产量是“钱”", 1 },
                        { "质量是什么？", 1 },
                        { "开展好质量工作，要求我们对于质量工作必须有全面", 1 },
                        { "持续改进对企业的生存和发展具有必要而又有十分重要的意义", 1 },
                        { "QC 小组作为企业质量管理的基础工作和有效活动", 1 },
                        { "社会发展、技术进步、经济全球化，不进则退", 1 },
                        { "采用信息化的质量信息管理系统能够有效的管理日益增多的质量信息", 1 }
                    };
                        var wordNames = wordList;
                        // sz_val follows the OOXML w:sz element, whose value is in half-points. A
                        // 14 pt size is therefore stored as 28, and the user's value must equal
                        // the answer's.
                        ScorePoint point3dot2 = new ScorePoint("3.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, wordNames, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point3dot2.Description = "Word.docx中，表格外的所有中文的字号应为四号";
                        point3dot2.TotalScore = 0.5;
                        point3dot2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point3dot2.WrongInfoTemplate = "当前段落“{key}……”的字号设置错误";
                        data.Add(point3dot2.getResult());
                        totalScore += point3dot2.getUserScore();
                        foreach (var wrongInfoDetail in point3dot2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常" + ex.Message);
                    }
                    #endregion
                    #region 3.3 表格外的所有中文的段落应首行缩进2字符
                    try
                    {
                        var wordList = new JObject()
                    {
                        { "有人说：产量是“钱”", 1 },
                        { "质量是什么？", 1 },
                        { "开展好质量工作，要求我们对于质量工作必须有全面", 1 },
                        { "持续改进对企业的生存和发展具有必要而又有十分重要的意义", 1 },
                        { "QC 小组作为企业质量管理的基础工作和有效活动", 1 },
                        { "社会发展、技术进步、经济全球化，不进则退", 1 },
                        { "采用信息化的质量信息管理系统能够有效的管理日益增多的质量信息", 1 }
                    };
                        var wordNames = wordList;
                        // ind_firstLineChars follows the OOXML w:ind firstLineChars attribute,
                        // which is in hundredths of a character. An indent of two characters reads
                        // as 200.
                        ScorePoint point3dot3 = new ScorePoint("3.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, wordNames, new List<string>() { "ind_firstLineChars" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point3dot3.Description = "Word.docx中，表格外的所有中文的段落应首行缩进2字符";
                        point3dot3.TotalScore = 0.5;
                        point3dot3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point3dot3.WrongInfoTemplate = "当前段落“{key}……”的缩进格式设置错误";
                        data.Add(point3dot3.getResult());
                        totalScore += point3dot3.getUserScore();
                        foreach (var wrongInfoDetail in point3dot3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常" + ex.Message);
                    }
                    #endregion
                    #region 3.4 表格外的所有中文的段落应为单倍行距
                    try
                    {
                        var wordList = new JObject()
                    {
                        { "有人说：产量是“钱”", 1 },
                        { "质量是什么？", 1 },
                        { "开展好质量工作，要求我们对于质量工作必须有全面", 1 },
                        { "持续改进对企业的生存和发展具有必要而又有十分重要的意义", 1 },
                        { "QC 小组作为企业质量管理的基础工作和有效活动", 1 },
                        { "社会发展、技术进步、经济全球化，不进则退", 1 },
                        { "采用信息化的质量信息管理系统能够有效的管理日益增多的质量信息", 1 }
                    };
                        var wordNames = wordList;
                        // spacing_line follows the w:spacing line attribute. With the auto line
                        // rule, single spacing is 240, and any other value fails the EQUAL
                        // comparison.
                        ScorePoint point3dot4 = new ScorePoint("3.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, wordNames, new List<string>() { "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point3dot4.Description = "Word.docx中，表格外的所有中文的段落应为单倍行距";
                        point3dot4.TotalScore = 0.5;
                        point3dot4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point3dot4.WrongInfoTemplate = "当前段落“{key}……”的行距设置错误";
                        data.Add(point3dot4.getResult());
                        totalScore += point3dot4.getUserScore();
                        foreach (var wrongInfoDetail in point3dot4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常" + ex.Message);
                    }
                    #endregion
                    #region 3.5 表格外的所有英文的字体
                    try
                    {
                        // The English paragraph keys are kept exactly as the document spells them,
                        // including joined words such as "isanything" and "oflife". Normalising
                        // them could stop the paragraphs from being found.
                        var wordList = new JObject()
                    {
                        { "Quality isanything that enhances the product from the viewpoint of the customer.", 1 },
                        { "Quality is a culture and the way oflife", 1 },
                        { "GB/T19000-2005", 1 },
                        { "99.73%", 1 }
                    };
                        var wordNames = wordList;
                        // Compares rFonts_ascii, the font slot used for Latin text, against the
                        // answer for each English paragraph.
                        ScorePoint point3dot5 = new ScorePoint("3.5", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, wordNames, new List<string>() { "rFonts_ascii" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point3dot5.Description = "Word.docx中，表格外的所有英文的字体应为Times New Roman";
                        point3dot5.TotalScore = 0.5;
                        point3dot5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // These templates have no ellipsis after {key}, unlike the Chinese ones,
                        // so the message shows the key text as it is.
                        point3dot5.WrongInfoTemplate = "当前段落“{key}”的英文字体设置错误";
                        data.Add(point3dot5.getResult());
                        totalScore += point3dot5.getUserScore();
                        foreach (var wrongInfoDetail in point3dot5.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常" + ex.Message);
                    }
                    #endregion
                    #region 3.6 表格外的所有英文的字号
                    try
                    {
                        var wordList = new JObject()
                    {
                        { "Quality isanything that enhances the product from the viewpoint of the customer.", 1 },
                        { "Quality is a culture and the way oflife", 1 },
                        { "GB/T19000-2005", 1 },
                        { "99.73%", 1 }
                    };
                        var wordNames = wordList;
                        // This check reuses sz_val in half-points on the English paragraphs, with
                        // the same EQUAL comparison against the answer as point 3.2.
                        ScorePoint point3dot6 = new ScorePoint("3.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, wordNames, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point3dot6.Description = "Word.docx中，表格外的所有英文的字号应为四号";
                        point3dot6.TotalScore = 0.5;
                        point3dot6.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point3dot6.WrongInfoTemplate = "当前段落“{key}”的字号设置错误";
                        data.Add(point3dot6.getResult());
                        totalScore += point3dot6.getUserScore();
                        foreach (var wrongInfoDetail in point3dot6.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常" + ex.Message);
                    }
                    #endregion
                    #endregion
                    #region 第4题 段落样式设置（4.0分）
                    #region 4.1 第一段
                    try
                    {
                        // Looks up the paragraph "企业质量管理浅析" with index argument 1 and compares its
                        // applied style name (name_val) to the answer document's.
                        ScorePoint point4dot1 = new ScorePoint("4.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "企业质量管理浅析", 1, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point4dot1.Description = "Word.docx中，第一段“企业质量管理浅析”应用样式“标题1”";
                        point4dot1.TotalScore = 0.5;
                        // This mode reports every property that does not match. Only one property
                        // is checked here, so the result is the same as the first-mismatch mode.
                        point4dot1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        point4dot1.WrongInfoTemplate = "当前第一段“企业质量管理浅析”{key}设置错误";
                        data.Add(point4dot1.getResult());
                        totalScore += point4dot1.getUserScore();
                        foreach (var wrongInfoDetail in point4dot1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常" + ex.Message);
                    }
                    #endregion
                    #region 4.2 第一段除样式外的格式
                    try
                    {
                        // Same paragraph as 4.1, but only the paragraph alignment (jc_val) is
                        // compared. A wrong style therefore does not cost this point.
                        ScorePoint point4dot2 = new ScorePoint("4.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "企业质量管理浅析", 1, new List<string>() { "jc_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point4dot2.Description = "Word.docx中，第一段“企业质量管理浅析”应居中对齐";
                        point4dot2.TotalScore = 0.5;
                        point4dot2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        point4dot2.WrongInfoTemplate = "当前第一段“企业质量管理浅析”{key}设置错误";
                        data.Add(point4dot2.getResult());
                        totalScore += point4dot2.getUserScore();
                        foreach (var wrongInfoDetail in point4dot2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常" + ex.Message);
                    }
                    #endregion
                    #region 4.3 第二段
                    try
                    {
                        // The heading lookups pass -1 as the index argument, unlike the 1 used for
                        // the title paragraph. The full heading text, including "一、", must match
                        // in Text mode.
                        ScorePoint point4dot3 = new ScorePoint("4.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "一、质量工作意识是提升组织发展品质的前提", -1, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point4dot3.Description = "Word.docx中，“一、”对应的段落应用样式“标题2”";
                        point4dot3.TotalScore = 0.5;
                        point4dot3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        point4dot3.WrongInfoTemplate = "当前标题“一、质量工作意识是提升组织发展品质的前提”的{key}设置错误";
                        data.Add(point4dot3.getResult());
                        totalScore += point4dot3.getUserScore();
                        foreach (var wrongInfoDetail in point4dot3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常" + ex.Message);
                    }
                    #endregion
                    #region 4.4 第三段
                    try
                    {
                        ScorePoint point4dot4 = new ScorePoint("4.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "二、持续改进工作常态化", -1, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point4dot4.Description = "Word.docx中，“二、”对应的段落应用样式“标题2”";
                        point4dot4.TotalScore = 0.5;
                        point4dot4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        point4dot4.WrongInfoTemplate = "当前标题“二、持续改进工作常态化”的{key}设置错误";
                        data.Add(point4dot4.getResult());
                        totalScore += point4dot4.getUserScore();
                        foreach (var wrongInfoDetail in point4dot4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常" + ex.Message);
                    }
                    #endregion
                    #region 4.5 第四段
                    try
                    {
                        // The key "三、QC 小组" contains a space between "QC" and "小组". It must match
                        // the document text exactly, just like the body paragraph keys in section
                        // 3.
                        ScorePoint point4dot5 = new ScorePoint("4.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "三、QC 小组", -1, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point4dot5.Description = "Word.docx中，“三、”对应的段落应用样式“标题2”";
                        point4dot5.TotalScore = 0.5;
                        point4dot5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        point4dot5.WrongInfoTemplate = "当前标题“三、QC 小组”的{key}设置错误";
                        data.Add(point4dot5.getResult());
                        totalScore += point4dot5.getUserScore();
                        foreach (var wrongInfoDetail in point4dot5.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常" + ex.Message);
                    }
                    #endregion
                    #region 4.6 第五段
                    try
                    {
                        ScorePoint point4dot6 = new ScorePoint("4.6", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "四、产品信息化", -1, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point4dot6.Description = "Word.docx中，“四、”对应的段落应用样式“标题2”";
                        point4dot6.TotalScore = 0.5;
                        point4dot6.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        point4dot6.WrongInfoTemplate = "当前标题“四、产品信息化”的{key}设置错误";
                        data.Add(point4dot6.getResult());
                        totalScore += point4dot6.getUserScore();
                        foreach (var wrongInfoDetail in point4dot6.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常" + ex.Message);
                    }
                    #endregion
                    #region 4.7 第六段
                    try
                    {
                        ScorePoint point4dot7 = new ScorePoint("4.7", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "五、六西格玛质量管理理论及应用", -1, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point4dot7.Description = "Word.docx中，“五、”对应的段落应用样式“标题2”";
                        point4dot7.TotalScore = 0.5;
                        point4dot7.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        point4dot7.WrongInfoTemplate = "当前标题“五、六西格玛质量管理理论及应用”的{key}设置错误";
                        data.Add(point4dot7.getResult());
                        totalScore += point4dot7.getUserScore();
                        foreach (var wrongInfoDetail in point4dot7.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.7异常" + ex.Message);
                    }
                    #endregion
                    #region 4.8 第七段
                    try
                    {
                        ScorePoint point4dot8 = new ScorePoint("4.8", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "六、结束语", -1, new List<string>() { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point4dot8.Description = "Word.docx中，“六、”对应的段落应用样式“标题2”";
                        point4dot8.TotalScore = 0.5;
                        point4dot8.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        point4dot8.WrongInfoTemplate = "当前标题“六、结束语”的{key}设置错误";
                        data.Add(point4dot8.getResult());
                        totalScore += point4dot8.getUserScore();
                        foreach (var wrongInfoDetail in point4dot8.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.8异常" + ex.Message);
                    }
                    #endregion
                    #endregion
                    #region 第5题 引入项目符号（0.6分）
                    try
                    {
                        // The eight keys are the start of each paragraph that should carry a
                        // bullet. As elsewhere, each value is 1 and the text must match the
                        // document.
                        var wordList = new JObject()
                    {
                        { "大量的反馈信息造成了纸质单据存放困难和难以查找的问题；", 1 },
                        { "因为单据需要多个部门的审批，流转过程费时费力且时效性差；", 1 },
                        { "难以被汇总和分析，从而导致了质量信息利用程度较低", 1 },
                        { "同时纸质单据的传递和处理过程中，容易出现个别单据的遗失现象", 1 },
                        { "各相关处理人员登录后直接显示与自己相关的待处理质量信息", 1 },
                        { "技术状态管理员登录后直接显示替换文件待确认的质量信息；", 1 },
                        { "部门负责人登陆后直接显示本部门", 1 },
                        { "质量保证员登录后直接显示自己负责项目的所有质量信息情况。", 1 }
                    };
                        var wordNames = wordList;
                        // This is the only list-based check that passes Mode.HASVALUES instead of
                        // Mode.EQUAL. The description allows any bullet type, so the lvlText value
                        // is not tied to one symbol.
                        ScorePoint point5dot1 = new ScorePoint("5.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, wordNames, new List<string>() { "lvlText_val" }, Common.MatchMode.Text, CheckPrs.Mode.HASVALUES));
                        point5dot1.Description = "Word.docx中，为文档中蓝色文字添加某一类项目符号";
                        // A single 0.6 maximum covers all eight paragraphs together. Under the
                        // first-mismatch mode, only one failing paragraph is named in the message.
                        point5dot1.TotalScore = 0.6;
                        point5dot1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point5dot1.WrongInfoTemplate = "当前段落“{key}”未设置项目符号";
                        data.Add(point5dot1.getResult());
                        totalScore += point5dot1.getUserScore();
                        foreach (var wrongInfoDetail in point5dot1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常" + ex.Message);
                    }
                    #endregion
                    #region 第6题 表格处理
                    #region 6.1 表格标题
                    #region 6.1.1 表1 质量信息表，应置于表格上方居中显示
                    try
                    {
                        // CheckCustomProperties takes a lambda that fills values for a given
                        // document, and the filled values are compared in EQUAL mode against the
                        // answer.
                        ScorePoint point6dot1dot1 = new ScorePoint("6.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Starts from the first table and moves up to the nearest paragraph.
                            // This finds the paragraph directly above the table, whatever its
                            // text.
                            Paragraph p = Common.GetElementStartWithElement(ref doc, Common.GetTable(ref doc, 1), "p", 1, Common.Direction.Up) as Paragraph;
                            // InnerText must equal "表1 质量信息表" exactly. Extra spaces or a missing
                            // paragraph set result to false and end the lambda.
                            if (p == null || p.InnerText != "表1 质量信息表")
                            {
                                values["result"] = false;
                                return;
                            }
                            // Assigning to the ref parameter replaces the caller's JObject with a
                            // new one. On success, "result" is therefore absent and only jc_val is
                            // compared.
                            values = Common.GetParagraphStyleProperties(p, new List<string>() { "jc_val" });
                        }, CheckPrs.Mode.EQUAL));
                        point6dot1dot1.Description = "Word.docx中，标题段“表1 质量信息表”应置于表格上方居中显示";
                        point6dot1dot1.TotalScore = 0.5;
                        point6dot1dot1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        // The keyed templates pick the message by failing key. A false result
                        // reports that the caption is not above the table, and any other key such
                        // as jc_val uses the default wording.
                        point6dot1dot1.WrongInfoTemplates = new JObject()
                    {
                        { "result", "当前未将标题段“表1 质量信息表”置于表格上方" },
                        { "default", "当前标题段“表1 质量信息表”{key}设置错误" }
                    };
                        data.Add(point6dot1dot1.getResult());
                        totalScore += point6dot1dot1.getUserScore();
                        foreach (var wrongInfoDetail in point6dot1dot1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1.1异常" + ex.Message);
                    }
                    #endregion
                    #region 6.1.2 表1 质量信息表上方设置无首行缩进
                    try
                    {
                        ScorePoint point6dot1dot2 = new ScorePoint("6.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The paragraph is found by the shorter text "质量信息表" in Text mode,
                            // with the same -1 index argument used for the headings.
                            values = GetPrs.GetParagraphStyleProperties(ref doc, "质量信息表", -1, new List<string>() { "ind_firstLineChars" }, Common.MatchMode.Text);
                            if (values["ind_firstLineChars"] != null) //【需注意】检查是否有该属性
                            {
                                // A stored value of "0" and a missing attribute both become true.
                                // A zero indent and no indent therefore count as the same result.
                                if (values["ind_firstLineChars"].ToString() == "0")
                                    values["ind_firstLineChars"] = true;
                            }
                            else
                            {
                                // Any value other than "0" is left as the raw number, which then
                                // fails the EQUAL comparison when the answer side has been turned
                                // into true.
                                values["ind_firstLineChars"] = true;
                            }
                        }, CheckPrs.Mode.EQUAL));
                        point6dot1dot2.Description = "Word.docx中，标题段“表1 质量信息表”无首行缩进";
                        point6dot1dot2.TotalScore = 0.5;
                        point6dot1dot2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        point6dot1dot2.WrongInfoTemplate = "当前标题段“表1 质量信息表”的{key}设置错误";
                        data.Add(point6dot1dot2.getResult());
                        totalScore += point6dot1dot2.getUserScore();
                        foreach (var wrongInfoDetail in point6dot1dot2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1.2异常" + ex.Message);
                    }
                    #endregion
                    #endregion
                    #region 6.2 表格及其标题的页面排版
                    #region 6.2.1 表格及其上方的表格标题“表1 质量信息表”应排版在1页内
                    try
                    {
                        ScorePoint point6dot2dot1 = new ScorePoint("6.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The values start with what GetOpenXmlElementExists reports for a
                            // sectPr element near the caption, searching upward from the caption
                            // paragraph.
                            values = GetPrs.GetOpenXmlElementExists(ref doc, "表1 质量信息表", 1, Common.Direction.Up, new List<string>() { "sectPr" }, Common.MatchMode.Text);
                            Paragraph p = Common.GetParagraph(ref doc, "表1 质量信息表", 1, Common.MatchMode.Text);
                            // Without the caption, only the sectPr result is compared. The
                            // keepNext and height entries are never added, so the comparison with
                            // the answer fails on them.
                            if (p == null) return;
                            // This overload receives values by ref and adds keepNext into the same
                            // object rather than replacing it.
                            Common.GetParagraphStyleProperties(ref doc, p, new List<string>() { "keepNext" }, ref values);
                            Table table = Common.GetTable(ref doc, 1);
                            if (table != null)
                            {
                                int heightSum = 0;
                                // Only rows that carry a TableRowHeight element count. A row
                                // without an explicit height adds 0, so its real height does not
                                // affect the total.
                                foreach (TableRow tr in table.Elements<TableRow>())
                                {
                                    if (tr.Descendants<TableRowHeight>().Any())
                                    {
                                        int height = int.Parse(tr.Descendants<TableRowHeight>().FirstOrDefault().Val.ToString());
                                        heightSum += height;
                                    }
                                }
                                // Dividing by 567 turns twips into centimetres, since one
                                // centimetre is about 567 twips. For example, 8 rows of 1000 twips
                                // give 8000 / 567 ≈ 14.11, which is below 15.7, so height is set
                                // to true; 9000 twips would give about 15.87 and leave height
                                // unset.
                                if ((double)heightSum / 567 < 15.7)
                                {
                                    values["height"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        point6dot2dot1.Description = "Word.docx中，表格及其上方的表格标题“表1 质量信息表”应排版在1页内";
                        point6dot2dot1.TotalScore = 0.5;
                        point6dot2dot1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point6dot2dot1.WrongInfoTemplate = "当前未将表格及其上方的表格标题“表1 质量信息表”排版在1页内";
                        data.Add(point6dot2dot1.getResult());
                        totalScore += point6dot2dot1.getUserScore();
                        foreach (var wrongInfoDetail in point6dot2dot1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2.1异常" + ex.Message);
                    }
                    #endregion
                    #region 6.2.2 该页表格的纸张方向应为横向
                    try
                    {
                        // This overload finds the section by the caption text and passes no
                        // comparison mode. The orientation value (pgSz_orient) of that section is
                        // compared with the answer.
                        ScorePoint point6dot2dot2 = new ScorePoint("6.2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "表1 质量信息表", 1, new List<string>() { "pgSz_orient" }, Common.MatchMode.Text));
                        point6dot2dot2.Description = "Word.docx中，该页表格的纸张方向应为横向";
                        point6dot2dot2.TotalScore = 1;
                        point6dot2dot2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point6dot2dot2.WrongInfoTemplate = "当前未将纸张方向设为横向";
                        data.Add(point6dot2dot2.getResult());
                        totalScore += point6dot2dot2.getUserScore();
                        foreach (var wrongInfoDetail in point6dot2dot2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2.2异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #endregion
                    #region 6.3 按反馈单号排序
                    #region 6.3.1 应删除表格最下面的空行
                    try
                    {
                        // The row count of the first table must equal the answer's count, so the
                        // result depends on the number of rows, not on whether the last row is
                        // empty.
                        ScorePoint point6dot3dot1 = new ScorePoint("6.3.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "row_count" }, CheckPrs.Mode.EQUAL, true));
                        point6dot3dot1.Description = "Word.docx中，应删除表格最下面的空行";
                        point6dot3dot1.TotalScore = 1;
                        point6dot3dot1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point6dot3dot1.WrongInfoTemplate = "当前未删除表格最下面的空行";
                        data.Add(point6dot3dot1.getResult());
                        totalScore += point6dot3dot1.getUserScore();
                        foreach (var wrongInfoDetail in point6dot3dot1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 6.3.2 反馈单号从小到大排序
                    try
                    {
                        // Cell texts are compared with the answer table in EQUAL mode. Rows in a
                        // different order produce different texts at the same positions, which is
                        // how sorting is detected.
                        ScorePoint point6dot3dot2 = new ScorePoint("6.3.2", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc, 1, 2, 1, 8, 1, new List<string>() { "text" }, 1, CheckPrs.Mode.EQUAL));
                        point6dot3dot2.Description = "Word.docx中，表格应按“反馈单号”从小到大排序";
                        point6dot3dot2.TotalScore = 1;
                        point6dot3dot2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point6dot3dot2.WrongInfoTemplate = "当前未将表格按“反馈单号”从小到大的顺序排序";
                        data.Add(point6dot3dot2.getResult());
                        totalScore += point6dot3dot2.getUserScore();
                        foreach (var wrongInfoDetail in point6dot3dot2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3.2异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #endregion
                    #region 6.4 美化表格
                    #region 6.4.1 为表格应用一种内置表格样式
                    try
                    {
                        ScorePoint point6dot4dot1 = new ScorePoint("6.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The table style id is read from the first table and turned into a
                            // true or false flag.
                            values = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "tblStyle_val" }, true);
                            // Any style id other than "a3" counts as success. A missing tblStyle
                            // gives null, which also fails.
                            if (values["tblStyle_val"] != null && values["tblStyle_val"].ToString() != "a3")
                                values["tblStyle_val"] = true;
                            else
                                values["tblStyle_val"] = false;
                        }, CheckPrs.Mode.EQUAL));
                        point6dot4dot1.Description = "Word.docx中，为表格应用一种内置表格样式";
                        point6dot4dot1.TotalScore = 0.6;
                        point6dot4dot1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point6dot4dot1.WrongInfoTemplate = "当前未为表格应用一种内置表格样式";
                        data.Add(point6dot4dot1.getResult());
                        totalScore += point6dot4dot1.getUserScore();
                        foreach (var wrongInfoDetail in point6dot4dot1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 6.4.2 表格所有单元格内容应水平、垂直都居中对齐
                    try
                    {
                        // Both vertical (vAlign_val) and horizontal (jc_val) alignment are
                        // compared for each cell in the given range, and the template names the
                        // first failing cell through {key}.
                        ScorePoint point6dot4dot2 = new ScorePoint("6.4.2", CheckPrs.CheckTableCellsProperties(ref user_doc, ref answer_doc, 1, 1, 1, 8, 11, new List<string>() { "vAlign_val", "jc_val" }, CheckPrs.Mode.EQUAL));
                        point6dot4dot2.Description = "Word.docx中，表格所有单元格内容应水平、垂直都居中对齐";
                        point6dot4dot2.TotalScore = 0.6;
                        point6dot4dot2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point6dot4dot2.WrongInfoTemplate = "当前第{key}单元格未设为水平和垂直直居中对齐";
                        data.Add(point6dot4dot2.getResult());
                        totalScore += point6dot4dot2.getUserScore();
                        foreach (var wrongInfoDetail in point6dot4dot2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.4.2异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #endregion
                    #region 6.5 调整表格以适应文档
                    #region 6.5.1 表格宽度应始终自动与窗口等宽
                    try
                    {
                        // Table width and width type are both compared with the answer. A user
                        // table with the same width but a different type fails.
                        ScorePoint point6dot5dot1 = new ScorePoint("6.5.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc, 1, new List<string>() { "tblW_w", "tblW_type" }, CheckPrs.Mode.EQUAL, true));
                        point6dot5dot1.Description = "Word.docx中，表格宽度应始终自动与窗口等宽";
                        point6dot5dot1.TotalScore = 0.6;
                        point6dot5dot1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point6dot5dot1.WrongInfoTemplate = "当前未调整表格宽度始终自动与窗口等宽";
                        data.Add(point6dot5dot1.getResult());
                        totalScore += point6dot5dot1.getUserScore();
                        foreach (var wrongInfoDetail in point6dot5dot1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 6.5.2 加大表格高度并令各行等高
                    try
                    {
                        ScorePoint point6dot5dot2 = new ScorePoint("6.5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // This local result hides the class field of the same name inside the
                            // lambda, so the rows read here are never written into the returned
                            // object.
                            JObject result = GetPrs.GetTableRowProperties(ref doc, 1, new List<int>() { 1, 2, 3, 4, 5, 6, 7, 8 }, new List<string>() { "trHeight_val" });
                            // Only the first row's height is read and multiplied by 8, the number
                            // of rows requested. For example, 1.6 × 8 = 12.8 is above 12.06, so 高度
                            // is true; a missing value makes it false.
                            values["高度"] = result["1"]["trHeight_val"] != null && Common.String2Double(result["1"]["trHeight_val"].ToString()) * 8 > 12.06;
                            // The remaining entries come from Common.SelfEqual over the eight row
                            // results. Any entry it adds other than 高度 uses the default message
                            // about unequal row heights.
                            Common.SelfEqual(result, ref values);
                        }, CheckPrs.Mode.EQUAL));
                        point6dot5dot2.Description = "加大表格高度并令各行等高";
                        point6dot5dot2.TotalScore = 0.6;
                        point6dot5dot2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point6dot5dot2.WrongInfoTemplates = new JObject()
                    {
                        { "高度", "当前未加大表格高度" },
                        { "default", "当前未令表格各行等高" }
                    };
                        data.Add(point6dot5dot2.getResult());
                        totalScore += point6dot5dot2.getUserScore();
                        foreach (var wrongInfoDetail in point6dot5dot2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.5.2异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #endregion
                    #endregion
                    #region 第7题 自动生成目录
                    #region 7.1 在规定位置插入仅包含第2级标题的目录
                    try
                    {
                        ScorePoint point7dot1 = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The paragraph is found by the text "TOC" in Text mode. Paragraph
                            // InnerText in the Open XML SDK includes field instruction text, so
                            // the TOC field code can match.
                            Paragraph p = Common.GetParagraph(ref doc, "TOC", 1, Common.MatchMode.Text);
                            // If no such paragraph exists, values stays empty and the comparison
                            // with the answer fails.
                            if (p == null) return;
                            // Requires both "TOC" and "2-2" in the text. In a Word TOC field, the
                            // \o "2-2" switch limits the entries to outline level 2.
                            values["result"] = p.InnerText.Contains("TOC") && p.InnerText.Contains("2-2");
                        }, CheckPrs.Mode.EQUAL));
                        point7dot1.Description = "Word.docx中，在规定位置插入仅包含第2级标题的目录";
                        point7dot1.TotalScore = 0.6;
                        point7dot1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point7dot1.WrongInfoTemplate = "当前未正确插入目录";
                        data.Add(point7dot1.getResult());
                        totalScore += point7dot1.getUserScore();
                        foreach (var wrongInfoDetail in point7dot1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 7.2 目录及其上方的文档标题单独作为1页并位于独立的节中
                    try
                    {
                        // The three texts identify the title, the table of contents and the first
                        // body paragraph. Each value is 1, matching the other lists.
                        var anotherSectionTexts = new JObject
                    {
                        { "企业质量管理浅析", 1 },
                        { "TOC", 1 },
                        { "有人说", 1 }
                    };
                        // The helper's result for these three paragraphs is compared in EQUAL mode
                        // with the answer. The description expects the first two to sit in a
                        // separate section from the third.
                        ScorePoint point7dot2 = new ScorePoint("7.2", CheckPrs.CheckIsParagraphsInDifferentSection(ref user_doc, ref answer_doc, anotherSectionTexts, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point7dot2.Description = "Word.docx中，目录及其上方的文档标题单独作为1页并位于独立的节中";
                        point7dot2.TotalScore = 1.2;
                        point7dot2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point7dot2.WrongInfoTemplate = "当前目录与标题未在独立的节中";
                        data.Add(point7dot2.getResult());
                        totalScore += point7dot2.getUserScore();
                        foreach (var wrongInfoDetail in point7dot2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 7.3 目录项的字体应为三号
                    try
                    {
                        // The TOC entries are keyed without their "一、"-style numbering, so they
                        // rely on the Text match mode finding the entry text.
                        var wordList = new JObject()
                    {
                        { "质量工作意识是提升组织发展品质的前提", 1 },
                        { "持续改进工作常态化", 1 },
                        { "QC 小组", 1 },
                        { "产品信息化", 1 },
                        { "六西格玛质量管理理论及应用", 1 },
                        { "结束语", 1 }
                    };
                        var wordNames = wordList;
                        // The same half-point sz_val rule as point 3.2 applies, so a 16 pt entry
                        // would read as 32.
                        ScorePoint point7dot3 = new ScorePoint("7.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, wordNames, new List<string>() { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point7dot3.Description = "Word.docx中，目录项的字号应为三号字";
                        point7dot3.TotalScore = 0.6;
                        point7dot3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point7dot3.WrongInfoTemplate = "当前目录段落“{key}”【字号】设置错误";
                        data.Add(point7dot3.getResult());
                        totalScore += point7dot3.getUserScore();
                        foreach (var wrongInfoDetail in point7dot3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 7.4 目录项的段落格式应为3倍行距
                    try
                    {
                        var wordList = new JObject()
                    {
                        { "质量工作意识是提升组织发展品质的前提", 1 },
                        { "持续改进工作常态化", 1 },
                        { "QC 小组", 1 },
                        { "产品信息化", 1 },
                        { "六西格玛质量管理理论及应用", 1 },
                        { "结束语", 1 }
                    };
                        var wordNames = wordList;
                        // With the auto line rule, triple spacing reads as 720 (3 × 240). The
                        // value must equal the answer's.
                        ScorePoint point7dot4 = new ScorePoint("7.4", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc, wordNames, new List<string>() { "spacing_line" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point7dot4.Description = "Word.docx中，目录项的段落格式应为3倍行距";
                        point7dot4.TotalScore = 0.6;
                        point7dot4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point7dot4.WrongInfoTemplate = "当前目录段落“{key}”【行距】设置错误";
                        data.Add(point7dot4.getResult());
                        totalScore += point7dot4.getUserScore();
                        foreach (var wrongInfoDetail in point7dot4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #endregion
                    #region 第8题 插入页眉和页码
                    #region 8.1 目录页的页眉内容应为“质量管理”
                    try
                    {
                        ScorePoint point8dot1 = new ScorePoint("8.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Takes the section that contains the TOC paragraph. If that section
                            // has a titlePg element, the first-page header is read instead of the
                            // default one.
                            SectionProperties sectionProperties = Common.GetSectionProperties(ref doc, "TOC", 1, Common.MatchMode.Text);
                            if (new MyOpenXmlElement(sectionProperties).HasElement("titlePg")) //首页不同设置
                                values = GetPrs.GetHeaderProperties(sectionProperties, Common.HeaderFooterType.FirstHeader, new List<string>() { "text" });
                            else //无首页不同设置
                                values = GetPrs.GetHeaderProperties(sectionProperties, Common.HeaderFooterType.DefaultHeader, new List<string>() { "text" });
                        }, CheckPrs.Mode.EQUAL));
                        point8dot1.Description = "Word.docx中，目录页的页眉内容应为“质量管理”";
                        point8dot1.TotalScore = 1;
                        point8dot1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point8dot1.WrongInfoTemplate = "当前目录页页眉内容设置错误";
                        data.Add(point8dot1.getResult());
                        totalScore += point8dot1.getUserScore();
                        foreach (var wrongInfoDetail in point8dot1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 8.2 目录页的页眉内容应居中对齐
                    try
                    {
                        ScorePoint point8dot2 = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // The same header choice as 8.1, but only the alignment of the header
                            // content is returned.
                            SectionProperties sectionProperties = Common.GetSectionProperties(ref doc, "TOC", 1, Common.MatchMode.Text);
                            if (new MyOpenXmlElement(sectionProperties).HasElement("titlePg")) //首页不同设置
                                values = GetPrs.GetHeaderProperties(sectionProperties, Common.HeaderFooterType.FirstHeader, new List<string>() { "jc_val" });
                            else //无首页不同设置
                                values = GetPrs.GetHeaderProperties(sectionProperties, Common.HeaderFooterType.DefaultHeader, new List<string>() { "jc_val" });
                        }, CheckPrs.Mode.EQUAL));
                        point8dot2.Description = "Word.docx中，目录页的页眉内容应居中对齐";
                        point8dot2.TotalScore = 1;
                        point8dot2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point8dot2.WrongInfoTemplate = "当前目录页页眉内容【对齐方式】设置错误";
                        data.Add(point8dot2.getResult());
                        totalScore += point8dot2.getUserScore();
                        foreach (var wrongInfoDetail in point8dot2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 8.3 目录页没有页码
                    try
                    {
                        ScorePoint point8dot3 = new ScorePoint("8.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // If the TOC section cannot be found, values stays empty. The check
                            // below uses this to tell a missing TOC page apart from a wrong
                            // footer.
                            SectionProperties sectionProperties = Common.GetSectionProperties(ref doc, "TOC", 1, Common.MatchMode.Text);
                            if (sectionProperties != null)
                            {
                                string footerText = "";
                                // When the section has a TitlePage element, only a footer
                                // reference of type "first" is used. If there is none, footerText
                                // stays empty.
                                if (sectionProperties.Elements<TitlePage>().Any()) //首页不同设置
                                {
                                    IEnumerable<FooterReference> footerReferences = sectionProperties.Elements<FooterReference>();
                                    string footerId = "";
                                    foreach (FooterReference fr in footerReferences)
                                    {
                                        if (fr.Type.ToString() == "first")
                                        {
                                            footerId = fr.Id.ToString();
                                            break;
                                        }
                                    }
                                    if (footerId.Length > 0)
                                    {
                                        // The cast with "as" gives null for a part that is not a
                                        // FooterPart, so reading Footer would throw. That
                                        // exception is caught by the point's catch block.
                                        footerText = (doc.MainDocumentPart.GetPartById(footerId) as FooterPart).Footer.InnerText;
                                    }
                                }
                                else //无首页不同设置
                                {
                                    IEnumerable<FooterReference> footerReferences = sectionProperties.Elements<FooterReference>();
                                    string footerId = "";
                                    foreach (FooterReference fr in footerReferences)
                                    {
                                        if (fr.Type.ToString() == "first")
                                        {
                                            footerId = fr.Id.ToString();
                                            break;
                                        }
                                    }
                                    // Without a first-page setting, a "first" reference is still
                                    // tried before falling back to "default". The first matching
                                    // reference in document order wins.
                                    if (footerId.Length == 0)
                                    {
                                        foreach (FooterReference fr in footerReferences)
                                        {
                                            if (fr.Type.ToString() == "default")
                                            {
                                                footerId = fr.Id.ToString();
                                                break;
                                            }
                                        }
                                    }
                                    if (footerId.Length > 0)
                                    {
                                        footerText = (doc.MainDocumentPart.GetPartById(footerId) as FooterPart).Footer.InnerText;
                                    }
                                }
                                // An empty footer text is the expected state for this point and is
                                // compared with the answer's footer text.
                                values.Add("text", footerText);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        point8dot3.Description = "Word.docx中，目录页没有页码";
                        point8dot3.TotalScore = 1;
                        point8dot3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point8dot3.WrongInfoTemplate = "当前不存在目录页";
                        // The template must be chosen before getResult and getWrongInfo are
                        // called. The point's own template is "no TOC page", and it is swapped
                        // only when the lambda produced data.
                        if (point8dot3.getUserData().HasValues)//有用户数据，说明"存在目录页"
                            point8dot3.setWrongInfoTemplet("当前目录页存在页码");
                        data.Add(point8dot3.getResult());
                        totalScore += point8dot3.getUserScore();
                        foreach (var wrongInfoDetail in point8dot3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 8.4 正文页脚右侧插入形式为“第几页共几页”的页码，并能自动更新
                    try
                    {
                        ScorePoint point8dot4 = new ScorePoint("8.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Reads the default footer of the section at index -1, returning its
                            // text with field codes shown and its alignment.
                            JObject result = GetPrs.GetFooterProperties(ref doc, -1, "default", new List<string>() { "text_with_field_codes", "jc_val" });
                            if (result["text_with_field_codes"]!=null)
                            {
                                // Removing the \*Arabic switch and all spaces makes formatting
                                // differences disappear. For example, "第 {PAGE \*Arabic} 页共 {=
                                // {NUMPAGES} -1} 页" becomes "第{PAGE}页共{={NUMPAGES}-1}页".
                                values.Add("text_with_field_codes", result["text_with_field_codes"].ToString().Replace(@"\*Arabic", "").Replace(" ", ""));
                                // Any text that contains the page-of-total form is cut down to
                                // exactly that form, so extra characters after it are dropped.
                                if (values["text_with_field_codes"].ToString().Contains(@"第{PAGE}页共{={NUMPAGES}-1}"))
                                    values["text_with_field_codes"] = "第{PAGE}页共{={NUMPAGES}-1}页";
                                // A footer with the literal total 8 in place of the NUMPAGES
                                // formula is turned into the same text as the formula form.
                                if (values["text_with_field_codes"].ToString() == "第{PAGE}页共8页")
                                {
                                    values["text_with_field_codes"] = "第{PAGE}页共{={NUMPAGES}-1}页";
                                }
                            }
                            // The alignment is added only when present. A footer without jc_val
                            // leaves that key out, and the comparison with the answer fails on it.
                            if ( result["jc_val"] != null)
                                values.Add("jc_val", result["jc_val"]);
                        }, CheckPrs.Mode.EQUAL));
                        point8dot4.Description = "Word.docx中，正文页脚右侧插入形式为“第几页共几页”的页码，并能自动更新";
                        point8dot4.TotalScore = 2;
                        point8dot4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point8dot4.WrongInfoTemplate = "当前文档页码设置错误";
                        data.Add(point8dot4.getResult());
                        totalScore += point8dot4.getUserScore();
                        foreach (var wrongInfoDetail in point8dot4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.4异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 8.5 正文页码从第1页开始
                    try
                    {
                        ScorePoint point8dot5 = new ScorePoint("8.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Section 1 is read as the TOC section and section 2 as the section
                            // where the body starts.
                            MyOpenXmlElement tocSectionProp = new MyOpenXmlElement(Common.GetSectionProperties(ref doc, 1));
                            MyOpenXmlElement headSectionProp = new MyOpenXmlElement(Common.GetSectionProperties(ref doc, 2));
                            // The && binds tighter than ||, so either form passes. The first is a
                            // TOC section starting at 0 with a continuous second section. The
                            // second is a second section that is not continuous and starts its
                            // numbering at 1.
                            values["result"] =
                            tocSectionProp.Element("pgNumType",1).Value("start") == "0" && headSectionProp.Element("type",1).Value("val") == "continuous" //连节符
                            || (headSectionProp.Element("type",1).Value("val") != "continuous" && headSectionProp.Element("pgNumType",1).Value("start") == "1");//不连节符，第2个节起始页码为1
                        }, CheckPrs.Mode.EQUAL));
                        point8dot5.Description = "Word.docx中，正文页码从第1页开始";
                        point8dot5.TotalScore = 1;
                        point8dot5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point8dot5.WrongInfoTemplate = "当前正文页码未从第1页开始";
                        data.Add(point8dot5.getResult());
                        totalScore += point8dot5.getUserScore();
                        foreach (var wrongInfoDetail in point8dot5.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.5异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 8.6 更新目录页码
                    try
                    {
                        // Only the first and last TOC entries are used to check that the TOC page
                        // numbers were updated.
                        var replacement = new JObject()
                    {
                        { "质量工作意识是提升组织发展品质的前提", 1 },
                         { "结束语", 1 }
                    };
                        // The run text of these paragraphs is compared with the answer. Stale page
                        // numbers in the TOC entries therefore differ from the answer's updated
                        // ones.
                        ScorePoint point8dot6 = new ScorePoint("8.6", CheckPrs.CheckParagraphsRunText(ref user_doc, ref answer_doc, replacement, Common.MatchMode.Text));
                        point8dot6.Description = "Word.docx中，最后应更新目录页码";
                        point8dot6.TotalScore = 1;
                        point8dot6.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point8dot6.WrongInfoTemplate = "当前未更新目录页码";
                        data.Add(point8dot6.getResult());
                        totalScore += point8dot6.getUserScore();
                        foreach (var wrongInfoDetail in point8dot6.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.6异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #endregion
                    #region 第9题 添加水印
                    #region 9.1 应为正文添加文字水印“质量是企业的生命”
                    try
                    {
                        ScorePoint point9dot1 = new ScorePoint("9.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            string tocWatermark = "";
                            // The title paragraph's section is the TOC section. Its watermark is
                            // stored under 目录页 and compared with the answer's value for the same
                            // key.
                            SectionProperties sectionProperties = Common.GetSectionProperties(ref doc, "企业质量管理浅析", 1, Common.MatchMode.Text);
                            if (sectionProperties != null)
                            {
                                if (sectionProperties.Elements<TitlePage>().Any()) //首页不同设置
                                {
                                    // With a first-page setting, only "first" headers are
                                    // searched. The first TextPath found supplies the watermark
                                    // text.
                                    foreach (HeaderReference hr in sectionProperties.Elements<HeaderReference>())
                                    {
                                        if (hr.Type.ToString() == "first")
                                        {
                                            Header header = (doc.MainDocumentPart.GetPartById(hr.Id.ToString()) as HeaderPart).Header;
                                            if (header.Descendants<DocumentFormat.OpenXml.Vml.TextPath>().Any())
                                            {
                                                tocWatermark = header.Descendants<DocumentFormat.OpenXml.Vml.TextPath>().First().InnerText;
                                                break;
                                            }
                                        }
                                    }
                                }
                                else //无首页不同设置
                                {
                                    // Without a first-page setting, every header reference is
                                    // tried in order, whatever its type, and the first one with a
                                    // TextPath wins.
                                    foreach (HeaderReference hr in sectionProperties.Elements<HeaderReference>())
                                    {
                                        Header header = (doc.MainDocumentPart.GetPartById(hr.Id.ToString()) as HeaderPart).Header;
                                        if (header.Descendants<DocumentFormat.OpenXml.Vml.TextPath>().Any())
                                        {
                                            tocWatermark = header.Descendants<DocumentFormat.OpenXml.Vml.TextPath>().First().InnerText;
                                            break;
                                        }
                                    }
                                }
                            }
                            // The two keys double as the names in the {key} template, so a failure
                            // message names either the TOC page or the body.
                            values.Add("目录页", tocWatermark);
                            // The body watermark is read from the default header of the section
                            // holding "有人说". A missing textpath_string adds a null value under 正文.
                            values.Add("正文", GetPrs.GetHeaderOrFooterProperties(ref doc, "有人说", 1, "default", new List<string>() { "textpath_string" })["textpath_string"]);
                        }, CheckPrs.Mode.EQUAL));
                        point9dot1.Description = "Word.docx中，应为正文添加文字水印“质量是企业的生命”";
                        point9dot1.TotalScore = 0.5;
                        point9dot1.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        point9dot1.WrongInfoTemplate = "当前{key}文字水印设置错误";
                        data.Add(point9dot1.getResult());
                        totalScore += point9dot1.getUserScore();
                        foreach (var wrongInfoDetail in point9dot1.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 9.2 文字水印的字体应为宋体
                    try
                    {
                        ScorePoint point9dot2 = new ScorePoint("9.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // Assigning the helper's object to values discards anything added
                            // before, so only the font-family entry is compared.
                            values = GetPrs.GetHeaderOrFooterProperties(ref doc, "有人说", 1, "default", new List<string>() { "textpath_font-family" });
                            // Any font-family text that contains 宋体 is shortened to 宋体. For
                            // example, a quoted "宋体" or a list such as 宋体,serif both become
                            // exactly 宋体.
                            if (values["textpath_font-family"] != null && values["textpath_font-family"].ToString().Contains("宋体"))
                                values["textpath_font-family"] = "宋体";
                        }, CheckPrs.Mode.EQUAL));
                        point9dot2.Description = "Word.docx中，文字水印的字体应为宋体";
                        point9dot2.TotalScore = 0.5;
                        point9dot2.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        point9dot2.WrongInfoTemplate = "当前{key}设置错误";
                        data.Add(point9dot2.getResult());
                        totalScore += point9dot2.getUserScore();
                        foreach (var wrongInfoDetail in point9dot2.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 9.3 文字水印的字号应为80
                    try
                    {
                        // The font size is read from the same default header as points 9.1 and 9.2
                        // and compared with the answer directly, with no normalisation.
                        ScorePoint point9dot3 = new ScorePoint("9.3", CheckPrs.CheckHeaderOrFooterProperties(ref user_doc, ref answer_doc, "有人说", 1, "default", new List<string>() { "textpath_font-size" }, CheckPrs.Mode.EQUAL));
                        point9dot3.Description = "Word.docx中，文字水印的字号应为80";
                        point9dot3.TotalScore = 0.5;
                        point9dot3.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        point9dot3.WrongInfoTemplate = "当前{key}设置错误";
                        data.Add(point9dot3.getResult());
                        totalScore += point9dot3.getUserScore();
                        foreach (var wrongInfoDetail in point9dot3.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.3异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 9.4 文字水印的格式应为斜式
                    try
                    {
                        ScorePoint point9dot4 = new ScorePoint("9.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // This point and the next two find the section through the paragraph
                            // "如果我们不重视", not "有人说" as in points 9.1 to 9.3.
                            JObject result = GetPrs.GetHeaderOrFooterProperties(ref doc, "如果我们不重视", 1, "default", new List<string>() { "shape_rotation" });
                            if (result["shape_rotation"] != null)
                            {
                                int rotation;
                                if (int.TryParse(result["shape_rotation"].ToString(), out rotation))
                                {
                                    // Positive plain integers pass when they are a multiple of 315
                                    // but not of 360. For example, 315 passes and 630 passes (630
                                    // % 360 = 270), while 2520 fails because it is a multiple of
                                    // 360.
                                    if (rotation > 0 && rotation % 315 == 0 && rotation % 360 != 0)
                                    {
                                        values["shape_rotation"] = "315";
                                    }
                                    // Negative values pass when they are multiples of 45 but not
                                    // of 360. For example, -45 and -90 both become 315, while -360
                                    // is left unset.
                                    if (rotation < 0 && rotation % 45 == 0 && rotation % 360 != 0)
                                    {
                                        values["shape_rotation"] = "315";
                                    }
                                }
                                else
                                {
                                    // A value like "20643840f" is cut at the first 'f', and the
                                    // number is divided by 65536 with integer division. This gives
                                    // 315; "-2949120f" gives -45, and both then go through the
                                    // same rules.
                                    rotation = int.Parse(result["shape_rotation"].ToString().Split('f').FirstOrDefault()) / 65536;
                                    if (rotation > 0 && rotation % 315 == 0 && rotation % 360 != 0)
                                    {
                                        values["shape_rotation"] = "315";
                                    }
                                    if (rotation < 0 && rotation % 45 == 0 && rotation % 360 != 0)
                                    {
                                        values["shape_rotation"] = "315";
                                    }
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        point9dot4.Description = "Word.docx中，文字水印的格式应为斜式";
                        point9dot4.TotalScore = 0.5;
                        point9dot4.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        point9dot4.WrongInfoTemplate = "当前水印格式未设置为斜式";
                        data.Add(point9dot4.getResult());
                        totalScore += point9dot4.getUserScore();
                        foreach (var wrongInfoDetail in point9dot4.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.4异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 9.5 文字水印的颜色应为标准黄色
                    try
                    {
                        ScorePoint point9dot5 = new ScorePoint("9.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject result = GetPrs.GetHeaderOrFooterProperties(ref doc, "如果我们不重视", 1, "default", new List<string>() { "shape_fillcolor" });
                            if (result["shape_fillcolor"] != null)
                            {
                                // The hex form and the colour name are both turned into #FFFF00.
                                // Lower-case hex such as #ffff00 is not matched and stays as read.
                                if (result["shape_fillcolor"].ToString() == "#FFFF00" || result["shape_fillcolor"].ToString() == "yellow")
                                {
                                    values["shape_fillcolor"] = "#FFFF00";
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        point9dot5.Description = "Word.docx中，文字水印的颜色应为标准黄色";
                        point9dot5.TotalScore = 0.5;
                        point9dot5.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        point9dot5.WrongInfoTemplate = "当前文字水印的颜色设置错误";
                        data.Add(point9dot5.getResult());
                        totalScore += point9dot5.getUserScore();
                        foreach (var wrongInfoDetail in point9dot5.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.5异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #region 9.6 文字水印应为半透明
                    try
                    {
                        ScorePoint point9dot6 = new ScorePoint("9.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            JObject result = GetPrs.GetHeaderOrFooterProperties(ref doc, "如果我们不重视", 1, "default", new List<string>() { "fill_opacity" });
                            if (result["fill_opacity"] != null)
                            {
                                // ".5" and "32768f" both become ".5". The second uses the same
                                // 65536 scaling as the rotation: 32768 / 65536 = 0.5.
                                if (result["fill_opacity"].ToString() == ".5" || result["fill_opacity"].ToString() == "32768f")
                                {
                                    values["fill_opacity"] = ".5";
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        point9dot6.Description = "Word.docx中，文字水印应为半透明";
                        point9dot6.TotalScore = 0.5;
                        point9dot6.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES;
                        point9dot6.WrongInfoTemplate = "当前文字水印未设置为半透明";
                        data.Add(point9dot6.getResult());
                        totalScore += point9dot6.getUserScore();
                        foreach (var wrongInfoDetail in point9dot6.getWrongInfo())
                        {
                            wrongInfo.Add(wrongInfoDetail);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.6异常!(" + ex.Message + ")");
                    }
                    #endregion
                    #endregion

                    // The answer document is closed inside the block that opened it, and the user
                    // document after it. Only documents that actually opened are closed.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }
            // The data key is left out when no point finished, such as when a document failed to
            // open.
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
            // Count and Score are always written, even after an open failure, where they read 0
            // and 0.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
    }
}
