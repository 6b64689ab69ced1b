/*
 * Grades a Word styling exercise by comparing up to five user documents against matching answer
 * documents and returning one JSON report. Check walks Word1 to Word5 in a fixed order: for each
 * pair it opens the user copy, then the answer copy, runs that file's scoring points, and closes
 * both. Every scoring point writes to the same instance fields: its result goes to data, its
 * earned score to totalScore and its messages to wrongInfo, while failures to open collect in
 * openDocErrors. At the end Check copies these into result and returns it. Use one instance per
 * Check call, since the fields are never reset and JObject.Add throws on a key that is already
 * present.
 */
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace Word.Questions
{
    /// <summary>
    /// 工作文件 在线批量评分vsto_version
    /// 总分：100
    /// </summary>
    class question_148168
    {
        /// <summary>
        /// 试题总得分
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// 需要打开的Word的用户文件的文件名
        /// </summary>
        const String user_file1 = "Word1.docx";
        /// <summary>
        /// 需要打开的Word的答案文件的文件名
        /// </summary>
        const String answer_file1 = "Word1.docx";
        /// <summary>
        /// 需要打开的Word的用户文件的文件名
        /// </summary>
        const String user_file2 = "Word2.docx";
        /// <summary>
        /// 需要打开的Word的答案文件的文件名
        /// </summary>
        const String answer_file2 = "Word2.docx";
        /// <summary>
        /// 需要打开的Word的用户文件的文件名
        /// </summary>
        const String user_file3 = "Word3.docx";
        /// <summary>
        /// 需要打开的Word的答案文件的文件名
        /// </summary>
        const String answer_file3 = "Word3.docx";
        /// <summary>
        /// 需要打开的Word的用户文件的文件名
        /// </summary>
        const String user_file4 = "Word4.docx";
        /// <summary>
        /// 需要打开的Word的答案文件的文件名
        /// </summary>
        const String answer_file4 = "Word4.docx";
        /// <summary>
        /// 需要打开的Word的用户文件的文件名
        /// </summary>
        const String user_file5 = "Word5.docx";
        /// <summary>
        /// 需要打开的Word的答案文件的文件名
        /// </summary>
        const String answer_file5 = "Word5.docx";

        /// <summary>
        /// 用户文件中打开的Document，需在首次打开文档时赋值
        /// </summary>
        private WordprocessingDocument user_doc1;
        /// <summary>
        /// 答案文件中打开的Document，需在首次打开文档时赋值
        /// </summary>
        private WordprocessingDocument answer_doc1;

        /// <summary>
        /// 用户文件中打开的Document，需在首次打开文档时赋值
        /// </summary>
        private WordprocessingDocument user_doc2;
        /// <summary>
        /// 答案文件中打开的Document，需在首次打开文档时赋值
        /// </summary>
        private WordprocessingDocument answer_doc2;

        /// <summary>
        /// 用户文件中打开的Document，需在首次打开文档时赋值
        /// </summary>
        private WordprocessingDocument user_doc3;
        /// <summary>
        /// 答案文件中打开的Document，需在首次打开文档时赋值
        /// </summary>
        private WordprocessingDocument answer_doc3;

        /// <summary>
        /// 用户文件中打开的Document，需在首次打开文档时赋值
        /// </summary>
        private WordprocessingDocument user_doc4;
        /// <summary>
        /// 答案文件中打开的Document，需在首次打开文档时赋值
        /// </summary>
        private WordprocessingDocument answer_doc4;

        /// <summary>
        /// 用户文件中打开的Document，需在首次打开文档时赋值
        /// </summary>
        private WordprocessingDocument user_doc5;
        /// <summary>
        /// 答案文件中打开的Document，需在首次打开文档时赋值
        /// </summary>
        private WordprocessingDocument answer_doc5;

        /// <summary>
        /// 题目的规则细节，键是文件名
        /// </summary>
        private JObject result = new JObject();

        /// <summary>
        /// 评分点得分详情
        /// </summary>
        private JArray data = new JArray();

        /// <summary>
        /// 打开文档的错误信息
        /// </summary>
        private JArray openDocErrors = new JArray();

        /// <summary>
        /// 进入注释断点时的提示信息
        /// </summary>
        private JArray wrongInfo = new JArray();

        /// <summary>
        /// 判断此题是否可用
        /// </summary>
        /// <returns></returns>
        public String Availability()
        {
            // The string is fixed and nothing is checked first, so callers get "available" whether
            // or not any of the five files exist.
            return "available";
        }

        /// <summary>
        /// 核心判断方法
        /// </summary>
        /// <param name="user_file_path"></param>
        /// <param name="source_file_path"></param>
        /// <param name="answer_file_path"></param>
        /// <returns></returns>
        public JObject Check(String user_file_path, String source_file_path, String answer_file_path)
        {
            //###############################################    Word1.docx    ##########################################################################
            #region
            if (Common.Open(user_file_path, user_file1, ref user_doc1, ref openDocErrors, true))
            {
                // The answer copy is opened only after the user copy opened, and both calls share
                // openDocErrors, so a failure of either one lands in the same array. The user copy
                // passes true as the fifth argument and the answer copy passes false; Word3 to
                // Word5 name this argument checkEdited and pass false for both. If the answer copy
                // fails to open, all 26 Word1 points are skipped, but the user copy is still
                // closed below.
                if (Common.Open(answer_file_path, answer_file1, ref answer_doc1, ref openDocErrors, false))
                {
                    //1.1
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("1.1", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "Normal", new List<string> { "rFonts_ascii", "rFonts_eastAsia" }, true, CheckPrs.Mode.EQUAL));
                        // The description is plain text carried into the point's result. It is not
                        // used for matching, so editing it changes no score.
                        scorePoint.Description = "Word1.docx中，正文样式的中西文字体应设置为微软雅黑";
                        // Points are weighted 1, 2 or 3. Across all 48 points the TotalScore
                        // values add up to 100: 51 for Word1's 26 points, 39 for Word2's 17, 3 for
                        // Word3, 2 for Word4 and 5 for Word5's three points. Changing a weight
                        // here changes that sum.
                        scorePoint.TotalScore = 1;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // This template stays in force unless the userData test below replaces it
                        // through setWrongInfoTemplet. It is set before that test so that a user
                        // with no values still gets a message.
                        scorePoint.WrongInfoTemplate = "当前“正文”样式中的中西文字体未修改";
                        //评语模板
                        JObject userData = scorePoint.getUserData();
                        // An empty userData means no child properties came back for the user's
                        // side, and the default "not modified" template is kept. Otherwise a more
                        // specific message is built from the values that were found.
                        if (userData.HasValues)
                        {
                            // This local string is separate from the wrongInfo JArray field. It
                            // exists only inside this if block, and the wrongInfo.Add call after
                            // the block targets the field again. The message is built by appending
                            // fragments that each begin with a comma.
                            string wrongInfo = "当前“正文”样式设置错误";
                            if (userData["rFonts_eastAsia"] != null && userData["rFonts_eastAsia"].ToString() != "宋体" && userData["rFonts_eastAsia"].ToString() != "微软雅黑")
                            {
                                // The JToken is interpolated directly, so its text form appears
                                // inside the Chinese quotation marks.
                                wrongInfo += $",当前中文字体为“{userData["rFonts_eastAsia"]}”";
                            }
                            // The Western font gets the same filter. With rFonts_eastAsia "楷体" and
                            // rFonts_ascii "Arial", both fragments are appended, the Chinese one
                            // first, because the checks run in this order.
                            if (userData["rFonts_ascii"] != null && userData["rFonts_ascii"].ToString() != "宋体" && userData["rFonts_ascii"].ToString() != "微软雅黑")
                            {
                                // The fragment is only appended, so the result reads as one
                                // sentence with comma-separated details.
                                wrongInfo += $",当前西文字体为“{userData["rFonts_ascii"]}”";
                            }

                            // This call runs whenever userData has values, even if no fragment was
                            // appended. In that case the message is the bare "当前“正文”样式设置错误", for
                            // instance when both fonts are 宋体.
                            scorePoint.setWrongInfoTemplet(wrongInfo);
                        }

                        // getResult is read only after every setting above is in place. If it
                        // throws, nothing for this point reaches data and totalScore stays
                        // unchanged, because the catch takes over.
                        data.Add(scorePoint.getResult());
                        // The earned score is added to the running total. If this call throws, the
                        // point's entry is already in data but its score is missing from
                        // totalScore.
                        totalScore += scorePoint.getUserScore();
                        // Messages are copied one at a time into the wrongInfo field, so the order
                        // of points is kept in the final WrongInfo array.
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        // Any exception from the steps above lands here. The message carries the
                        // point id and the exception's Message, and the remaining steps of this
                        // point are skipped.
                        wrongInfo.Add("评分点1.1异常!(" + ose.Message + ")");
                    }

                    //1.2
                    try
                    {
                        // This point uses the same Normal style but checks only sz_val, so the
                        // font size is scored separately from the fonts checked in 1.1.
                        ScorePoint scorePoint = new ScorePoint("1.2", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "Normal", new List<string> { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，正文样式的中西文字号应设置为小四号";
                        scorePoint.TotalScore = 1;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“正文”样式中的字号未修改";
                        //评语模板
                        JObject userData = scorePoint.getUserData();
                        // The emptiness test and the key test are combined into one condition. The
                        // detailed template replaces the default only when sz_val is present and
                        // its text differs from "五号"; a value of "五号" keeps the "未修改" template.
                        if (userData.HasValues && userData["sz_val"] != null && userData["sz_val"].ToString() != "五号")
                        {
                            // The braces text {userValue} is passed on unchanged; no substitution
                            // happens in this method.
                            scorePoint.setWrongInfoTemplet("当前“正文”样式的字号为“{userValue}”");
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + ose.Message + ")");
                    }

                    //1.3
                    try
                    {
                        // This point reads only jc_val from Normal, so paragraph alignment is
                        // scored apart from the other paragraph settings.
                        ScorePoint scorePoint = new ScorePoint("1.3", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "Normal", new List<string> { "jc_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，正文样式的段落格式应设置为两端对齐";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“正文”样式中的段落对齐方式未修改";
                        //评语模板
                        if (scorePoint.getUserData().HasValues)
                        {
                            // The alignment message is chosen whenever the user has any value at
                            // all; the value itself is not inspected, unlike the font and size
                            // points.
                            scorePoint.setWrongInfoTemplet("当前“正文”样式的段落对齐方式为“{userValue}”");
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + ose.Message + ")");
                    }

                    //1.4
                    try
                    {
                        // This point checks only ind_firstLineChars. There is no userData branch,
                        // so the fixed template set below is the only message the code provides.
                        ScorePoint scorePoint = new ScorePoint("1.4", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "Normal", new List<string> { "ind_firstLineChars" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，正文样式的段落格式应设置为首行缩进2字符";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // This single template covers both a missing indent and a wrong one,
                        // because nothing here tells the two apart.
                        scorePoint.WrongInfoTemplate = "当前“正文”样式中的段落未设置为首行缩进2字符";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + ose.Message + ")");
                    }

                    //1.5
                    try
                    {
                        // This point checks only spacing_line of Normal and, like 1.4, never
                        // overrides its template.
                        ScorePoint scorePoint = new ScorePoint("1.5", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "Normal", new List<string> { "spacing_line" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，正文样式的段落格式应设置为单倍行距";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // The message names a target of single line spacing, but scoring comes
                        // from the EQUAL comparison against the answer document, not from this
                        // text.
                        scorePoint.WrongInfoTemplate = "当前“正文”样式中的段落行距未设置为“单倍行距”";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + ose.Message + ")");
                    }

                    //1.6
                    try
                    {
                        // The checks move to the style named "heading 1". rFonts_eastAsia and b
                        // are compared together, so both must match the answer for the point to be
                        // satisfied under the marking mode set below.
                        ScorePoint scorePoint = new ScorePoint("1.6", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 1", new List<string> { "rFonts_eastAsia", "b" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题1样式的字体应设置为黑体、不加粗";
                        // Fonts and bold share one 2-point weight here instead of being scored
                        // separately.
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        //样式字族为"宋体"或"黑体"都可得分，加粗或没有设置不加粗算错
                        scorePoint.WrongInfoTemplate = "当前样式字体未修改";
                        // The user values are fetched once and reused by both tests below, instead
                        // of calling getUserData twice.
                        JObject userData = scorePoint.getUserData();
                        //用户值中有子节点，代表用户修改样式
                        if (userData.HasValues)
                        {
                            // As in 1.1, this local string shadows the wrongInfo field only inside
                            // this block. The foreach after the block still appends to the JArray.
                            string wrongInfo = "当前样式字体设置错误";
                            // For example, rFonts_eastAsia "仿宋" appends ",当前字体为“仿宋”", while both
                            // 宋体 and 黑体 append nothing.
                            if (userData["rFonts_eastAsia"] != null && userData["rFonts_eastAsia"].ToString() != "宋体" && userData["rFonts_eastAsia"].ToString() != "黑体")
                            {
                                wrongInfo += $",当前字体为“{userData["rFonts_eastAsia"]}”";
                            }
                            // Only the presence of a b entry triggers the bold fragment; its value
                            // is not read. With "仿宋" and b present, the message becomes
                            // "当前样式字体设置错误,当前字体为“仿宋”,当前字体未设置为不加粗".
                            if (userData["b"] != null)
                            {
                                wrongInfo += ",当前字体未设置为不加粗";//这里文字是为了体现实际情况，没有其他意义
                            }
                            // The built string replaces the "未修改" template even when no fragment
                            // was added, leaving "当前样式字体设置错误".
                            scorePoint.setWrongInfoTemplet(wrongInfo);
                        }

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.6异常!(" + ose.Message + ")");
                    }

                    //1.7
                    try
                    {
                        // This point checks only sz_val of heading 1, scored separately from the
                        // heading's fonts.
                        ScorePoint scorePoint = new ScorePoint("1.7", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 1", new List<string> { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题1样式的字号应设置为小二号";
                        scorePoint.TotalScore = 1;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“标题 1”样式中的字号未修改";
                        //评语模板
                        JObject userData = scorePoint.getUserData();
                        // There is no HasValues test here. The JObject indexer returns null for a
                        // missing key, so an empty userData just keeps the default. The override
                        // happens only when the sz_val text differs from "二号".
                        if (userData["sz_val"] != null && userData["sz_val"].ToString() != "二号")
                        {
                            scorePoint.setWrongInfoTemplet("当前“标题 1”样式中的字号为“{userValue}”");
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.7异常!(" + ose.Message + ")");
                    }

                    //1.8
                    try
                    {
                        // This point checks only color_val of heading 1. Theme colour attributes
                        // are not part of this comparison, unlike 2.4.
                        ScorePoint scorePoint = new ScorePoint("1.8", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 1", new List<string> { "color_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题1样式的字体颜色应设置为标准蓝色";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“标题 1”样式中的字体颜色未修改";
                        //评语模板
                        if (scorePoint.getUserData().HasValues)
                        {
                            // Any user value at all selects this fixed message; the colour value
                            // is not shown.
                            scorePoint.setWrongInfoTemplet("当前“标题 1”样式中的字体颜色未设置为标准“蓝色”");
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.8异常!(" + ose.Message + ")");
                    }

                    //1.9
                    try
                    {
                        // This point checks ind_firstLineChars on heading 1. It has no override,
                        // so the "未设置为“无”" template is the only message.
                        ScorePoint scorePoint = new ScorePoint("1.9", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 1", new List<string> { "ind_firstLineChars" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题1样式的段落格式应设置为首行无缩进";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“标题 1”样式中的段落首行缩进未设置为“无”";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.9异常!(" + ose.Message + ")");
                    }

                    //1.10
                    try
                    {
                        // Both spacing properties of heading 1 are compared in a single point, so
                        // one wrong side is enough to miss the point under the marking mode set
                        // below.
                        ScorePoint scorePoint = new ScorePoint("1.10", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 1", new List<string> { "spacing_before", "spacing_after" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题1样式的段落格式应设置段前12磅、段后6磅";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“标题 1”样式中段落格式未修改”";
                        //评语模板
                        JObject userData = scorePoint.getUserData();
                        // The spacing detail is built only when the user side returned values;
                        // otherwise the "未修改" template stays.
                        if (userData.HasValues)
                        {
                            // This local string again shadows the wrongInfo field only within the
                            // if block.
                            string wrongInfo = "当前段落格式设置错误";
                            // The before-spacing texts "17" and "12" both produce no fragment. For
                            // example, "24" appends ",当前段前间距为24磅". The text is compared exactly,
                            // so any other spelling of a number counts as different.
                            if (userData["spacing_before"] != null && userData["spacing_before"].ToString() != "17" && userData["spacing_before"].ToString() != "12")
                            {
                                // The unit 磅 is appended after the raw value, so whatever units
                                // the value is stored in are shown as they are.
                                wrongInfo += $",当前段前间距为{userData["spacing_before"]}磅";
                            }
                            // For the after spacing, "16.5" and "6" are exempt. With before "24"
                            // and after "10", the message becomes
                            // "当前段落格式设置错误,当前段前间距为24磅,当前段后间距为10磅".
                            if (userData["spacing_after"] != null && userData["spacing_after"].ToString() != "16.5" && userData["spacing_after"].ToString() != "6")
                            {
                                wrongInfo += $",当前段后间距为{userData["spacing_after"]}磅";
                            }
                            // As in the other builders, the string replaces the default even if
                            // neither spacing fragment was appended.
                            scorePoint.setWrongInfoTemplet(wrongInfo);
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.10异常!(" + ose.Message + ")");
                    }

                    //1.11
                    try
                    {
                        // This point checks only spacing_line on heading 1, mirroring 1.5 for
                        // Normal.
                        ScorePoint scorePoint = new ScorePoint("1.11", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 1", new List<string> { "spacing_line" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题1样式的段落格式应设置为单倍行距";
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // Here TotalScore is set after MarkingMode. These assignments are
                        // independent of each other, and all of them finish before getResult is
                        // read.
                        scorePoint.TotalScore = 2;
                        scorePoint.WrongInfoTemplate = "当前“标题 1”样式中的段落行距未设置为“单倍行距”";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.11异常!(" + ose.Message + ")");
                    }

                    //1.12
                    try
                    {
                        // origin maps each heading paragraph's text to a value, and both are
                        // handed as given to CheckParagraphsStyleProperties.
                        JObject origin = new JObject();
                        // JObject.Add throws when a key is already present, so each paragraph text
                        // can appear only once. The five headings here are all distinct.
                        origin.Add("一、概述", 1);
                        origin.Add("二、主动公开情况", 1);
                        origin.Add("三、依申请公开情况", 1);
                        origin.Add("四、行政复议和诉讼", 1);
                        origin.Add("五、不足及改进措施", 1);
                        // Paragraphs are located with Common.MatchMode.Text using the texts in
                        // origin, and name_val is compared for each one between the user and
                        // answer documents.
                        ScorePoint scorePoint = new ScorePoint("1.12", CheckPrs.CheckParagraphsStyleProperties(ref user_doc1, ref answer_doc1, origin, new List<string> { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，以一、二、.......开头的段落应设置为标题1的样式";
                        scorePoint.TotalScore = 3;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // The braces text {key} is passed on unchanged, in the same way as
                        // {userValue} in other points.
                        scorePoint.WrongInfoTemplate = "当前段落“{key}”未应用“标题 1”样式";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.12异常!(" + ose.Message + ")");
                    }

                    //1.13
                    try
                    {
                        // This repeats the 1.6 font check for "heading 2", with the same two
                        // properties compared together.
                        ScorePoint scorePoint = new ScorePoint("1.13", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 2", new List<string> { "rFonts_eastAsia", "b" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题2样式的字体应设置为黑体、不加粗";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // This template is kept only when the user side returned no values; the
                        // block below replaces it otherwise.
                        scorePoint.WrongInfoTemplate = "当前标题2样式字体未修改";
                        JObject userData = scorePoint.getUserData();
                        //用户值中有子节点，代表用户修改样式
                        if (userData.HasValues)
                        {
                            string wrongInfo = "当前样式字体设置错误";
                            // Unlike 1.6 and 1.20, only 黑体 is exempt, so a user font of "宋体"
                            // appends ",当前字体为“宋体”".
                            if (userData["rFonts_eastAsia"] != null && userData["rFonts_eastAsia"].ToString() != "黑体")
                            {
                                wrongInfo += $",当前字体为“{userData["rFonts_eastAsia"]}”";
                            }//这里文字是为了体现实际情况，没有其他意义
                            // As in 1.6, the mere presence of b appends the bold fragment; its
                            // value is never read.
                            if (userData["b"] != null)
                            {
                                wrongInfo += ",当前字体未设置为不加粗";
                            }//这里文字是为了体现实际情况，没有其他意义

                            // The built message replaces the template whether or not either
                            // fragment was appended.
                            scorePoint.setWrongInfoTemplet(wrongInfo);
                        }

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.13异常!(" + ose.Message + ")");
                    }

                    //1.14
                    try
                    {
                        // This point checks only sz_val of heading 2.
                        ScorePoint scorePoint = new ScorePoint("1.14", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 2", new List<string> { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题2样式的字体应设置为小三号";
                        scorePoint.TotalScore = 1;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“标题 2”样式中的字号未修改";
                        //评语模板
                        JObject userData = scorePoint.getUserData();
                        // The detailed size message appears only when sz_val exists and differs
                        // from "三号"; a missing key keeps the default, because the indexer returns
                        // null.
                        if (userData["sz_val"] != null && userData["sz_val"].ToString() != "三号")
                        {
                            scorePoint.setWrongInfoTemplet("当前“标题 2”样式中的字号为“{userValue}”");
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.14异常!(" + ose.Message + ")");
                    }

                    //1.15
                    try
                    {
                        // This point checks color_val of heading 2, scored on its own as for
                        // heading 1.
                        ScorePoint scorePoint = new ScorePoint("1.15", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 2", new List<string> { "color_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题2样式的字体颜色应设置为标准蓝色";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“标题 2”样式中的字体颜色未修改";
                        //评语模板
                        if (scorePoint.getUserData().HasValues)
                        {
                            // The fixed text is selected whenever any user value exists.
                            scorePoint.setWrongInfoTemplet("当前“标题 2”样式中的字体颜色未设置为标准“蓝色”");
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.15异常!(" + ose.Message + ")");
                    }

                    //1.16
                    try
                    {
                        // This point checks ind_firstLineChars for heading 2, with only the fixed
                        // template.
                        ScorePoint scorePoint = new ScorePoint("1.16", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 2", new List<string> { "ind_firstLineChars" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题2样式的段落格式应设置为首行无缩进";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“标题 2”样式中的段落首行缩进未设置为“无”";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.16异常!(" + ose.Message + ")");
                    }

                    //1.17
                    try
                    {
                        // Before and after spacing of heading 2 are compared together in one
                        // 2-point check.
                        ScorePoint scorePoint = new ScorePoint("1.17", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 2", new List<string> { "spacing_before", "spacing_after" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题2样式的段落格式应设置段前6磅、段后3磅";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“标题 2”样式中的段前段后格式未修改";
                        //评语模板
                        JObject userData = scorePoint.getUserData();
                        if (userData.HasValues)
                        {
                            string wrongInfo = "当前段落格式设置错误";
                            // For the before spacing, the texts "13" and "6" are exempt. For
                            // example, "0" appends ",当前段前间距为0磅".
                            if (userData["spacing_before"] != null && userData["spacing_before"].ToString() != "13" && userData["spacing_before"].ToString() != "6")
                            {
                                wrongInfo += $",当前段前间距为{userData["spacing_before"]}磅";
                            }
                            // For the after spacing, "13" and "3" are exempt. An after value of
                            // "8" appends ",当前段后间距为8磅", while "13" adds nothing.
                            if (userData["spacing_after"] != null && userData["spacing_after"].ToString() != "13" && userData["spacing_after"].ToString() != "3")
                            {
                                wrongInfo += $",当前段后间距为{userData["spacing_after"]}磅";
                            }
                            // The built message replaces the default "未修改" template for any user
                            // data.
                            scorePoint.setWrongInfoTemplet(wrongInfo);
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.17异常!(" + ose.Message + ")");
                    }

                    //1.18
                    try
                    {
                        // This point checks spacing_line for heading 2, with the fixed
                        // single-spacing template below.
                        ScorePoint scorePoint = new ScorePoint("1.18", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 2", new List<string> { "spacing_line" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题2样式的段落格式应设置为单倍行距";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        //默认值为1.15
                        scorePoint.WrongInfoTemplate = "当前“标题 2”样式中的段落行距未设置为“单倍行距”";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.18异常!(" + ose.Message + ")");
                    }

                    //1.19
                    try
                    {
                        // The nine heading-2 texts reuse the ordinals （一）, （二） and （三）, but the
                        // full strings all differ, so JObject.Add accepts all nine without a
                        // duplicate-key exception.
                        JObject origin = new JObject();
                        origin.Add("（一）人员配备", 1);
                        origin.Add("（二）业务活动", 1);
                        origin.Add("（一）公开情况", 1);
                        origin.Add("（二）公开形式", 1);
                        origin.Add("（三）咨询情况", 1);
                        origin.Add("（一）申请情况", 1);
                        origin.Add("（二）答复情况", 1);
                        origin.Add("（三）其他问题", 1);
                        origin.Add("（四）收费情况", 1);
                        // Same text-matched name_val comparison as 1.12, now over the nine
                        // sub-headings.
                        ScorePoint scorePoint = new ScorePoint("1.19", CheckPrs.CheckParagraphsStyleProperties(ref user_doc1, ref answer_doc1, origin, new List<string> { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，以（一）、（二）、.......开头的段落应设置为标题2的样式";
                        scorePoint.TotalScore = 3;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // The {key} placeholder lets one template serve any of the nine
                        // paragraphs.
                        scorePoint.WrongInfoTemplate = "当前段落“{key}”未应用“标题 2”样式";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.19异常!(" + ose.Message + ")");
                    }

                    //1.20
                    try
                    {
                        // This repeats the font check for "heading 3", again comparing
                        // rFonts_eastAsia and b together. At 3 points it is weighted more heavily
                        // than the same check on the other headings.
                        ScorePoint scorePoint = new ScorePoint("1.20", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 3", new List<string> { "rFonts_eastAsia", "b" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题3样式的字体应设置为黑体、不加粗";
                        scorePoint.TotalScore = 3;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前标题3样式的字体未修改";
                        JObject userData = scorePoint.getUserData();
                        //用户值中有子节点，代表用户修改样式
                        if (userData.HasValues)
                        {
                            string wrongInfo = "当前样式字体设置错误";
                            // As in 1.6, both 宋体 and 黑体 are exempt from the font fragment, unlike
                            // the heading 2 check in 1.13.
                            if (userData["rFonts_eastAsia"] != null && userData["rFonts_eastAsia"].ToString() != "宋体" && userData["rFonts_eastAsia"].ToString() != "黑体")
                            {
                                wrongInfo += $",当前字体为“{userData["rFonts_eastAsia"]}”";
                            }
                            // The bold fragment depends only on b being present in userData.
                            if (userData["b"] != null)
                            {
                                wrongInfo += ",当前字体未设置为不加粗";//这里文字是为了体现实际情况，没有其他意义
                            }
                            scorePoint.setWrongInfoTemplet(wrongInfo);
                        }

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.20异常!(" + ose.Message + ")");
                    }

                    //1.21
                    try
                    {
                        // This point checks only sz_val of heading 3.
                        ScorePoint scorePoint = new ScorePoint("1.21", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 3", new List<string> { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题3样式的字号应设置为四号";
                        scorePoint.TotalScore = 1;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“标题 3”样式中的字号未修改";
                        //评语模板
                        JObject userData = scorePoint.getUserData();
                        // The detail message is chosen when sz_val exists and its text is not
                        // "三号"; any other size text triggers it.
                        if (userData["sz_val"] != null && userData["sz_val"].ToString() != "三号")
                        {
                            scorePoint.setWrongInfoTemplet("当前“标题 3”样式中的字号为“{userValue}”");
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.21异常!(" + ose.Message + ")");
                    }

                    //1.22
                    try
                    {
                        // This point checks color_val of heading 3.
                        ScorePoint scorePoint = new ScorePoint("1.22", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 3", new List<string> { "color_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题3样式的字体颜色应设置为标准蓝色";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“标题 3”样式中的字体颜色未修改";
                        //评语模板
                        if (scorePoint.getUserData().HasValues)
                        {
                            // The fixed message is chosen whenever the user side returned any
                            // value.
                            scorePoint.setWrongInfoTemplet("当前“标题3”样式中字体颜色未设置为标准“蓝色”");
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.22异常!(" + ose.Message + ")");
                    }

                    //1.23
                    try
                    {
                        // This point checks ind_firstLineChars of heading 3. The template below
                        // describes an indent of 2 characters, unlike the no-indent wording for
                        // headings 1 and 2.
                        ScorePoint scorePoint = new ScorePoint("1.23", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 3", new List<string> { "ind_firstLineChars" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题3样式的段落格式应设置为首行缩进2字符";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“标题 3”样式中的段落首行缩进未设置为首行缩进2字符";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.23异常!(" + ose.Message + ")");
                    }

                    //1.24
                    try
                    {
                        // Before and after spacing of heading 3 are compared together.
                        ScorePoint scorePoint = new ScorePoint("1.24", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 3", new List<string> { "spacing_before", "spacing_after" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题3样式的段落格式应设置段前6磅、段后3磅";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“标题 3”样式的段前段后格式未修改";
                        //评语模板
                        JObject userData = scorePoint.getUserData();
                        if (userData.HasValues)
                        {
                            string wrongInfo = "当前段落格式设置错误";
                            // The same exemptions as 1.17 apply: "13" or "6" before, and "13" or
                            // "3" after.
                            if (userData["spacing_before"] != null && userData["spacing_before"].ToString() != "13" && userData["spacing_before"].ToString() != "6")
                            {
                                wrongInfo += $",当前段前间距为{userData["spacing_before"]}磅";
                            }
                            if (userData["spacing_after"] != null && userData["spacing_after"].ToString() != "13" && userData["spacing_after"].ToString() != "3")
                            {
                                wrongInfo += $",当前段后间距为{userData["spacing_after"]}磅";
                            }
                            // The string built from the spacing fragments replaces the default
                            // template.
                            scorePoint.setWrongInfoTemplet(wrongInfo);
                        }

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.24异常!(" + ose.Message + ")");
                    }

                    //1.25
                    try
                    {
                        // This point checks spacing_line of heading 3, the last single-spacing
                        // check in Word1.
                        ScorePoint scorePoint = new ScorePoint("1.25", CheckPrs.CheckStyleProperties(ref user_doc1, ref answer_doc1, "heading 3", new List<string> { "spacing_line" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，标题3样式的段落格式应设置为单倍行距";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“标题 3”样式中的段落行距未设置为“单倍行距”";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.25异常!(" + ose.Message + ")");
                    }

                    //1.26
                    try
                    {
                        // These eight texts reuse the numbers 1 to 4 across two groups, but every
                        // full string differs, so all eight keys can be added.
                        JObject origin = new JObject();
                        origin.Add("1、修订与完善制度", 1);
                        origin.Add("2、贯彻保密审查程序", 1);
                        origin.Add("3、开展工作业务培训", 1);
                        origin.Add("4、创新公众参与形式", 1);
                        origin.Add("1、通过网络宣传", 1);
                        origin.Add("2、加强媒体互动", 1);
                        origin.Add("3、制作电视节目", 1);
                        origin.Add("4、举办统计知识大讲堂", 1);

                        // Same text-matched name_val comparison, applied to the paragraphs
                        // expected to use heading 3.
                        ScorePoint scorePoint = new ScorePoint("1.26", CheckPrs.CheckParagraphsStyleProperties(ref user_doc1, ref answer_doc1, origin, new List<string> { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word1.docx中，以1、2、.......开头的段落应设置为标题3的样式";
                        scorePoint.TotalScore = 3;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前段落“{key}”未应用“标题 3”样式";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点1.26异常!(" + ose.Message + ")");
                    }
                    // The answer copy is closed right after the last Word1 point, inside the
                    // branch where it was opened, and the field is cleared so it no longer refers
                    // to a closed document.
                    answer_doc1.Close();
                    answer_doc1 = null;
                }

                // The user copy is closed whether or not the answer copy opened, because this sits
                // outside the inner if.
                user_doc1.Close();
                user_doc1 = null;
            }
            #endregion

            //###############################################    Word2.docx    ##########################################################################
            #region
            if (Common.Open(user_file_path, user_file2, ref user_doc2, ref openDocErrors, true))
            {
                // Word2 repeats the Word1 pattern: the user copy is opened with true and the
                // answer copy with false, both reporting into openDocErrors.
                if (Common.Open(answer_file_path, answer_file2, ref answer_doc2, ref openDocErrors, false))
                {
                    //2.1
                    try
                    {
                        // A custom style name, "城市名称", is passed exactly like the built-in names.
                        // Checking name_val gives 2.1 the question of whether the style exists in
                        // the user's file at all.
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckStyleProperties(ref user_doc2, ref answer_doc2, "城市名称", new List<string> { "name_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word2.docx中，新建一个样式，样式名称为城市名称";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前未创建样式“城市名称”";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + ose.Message + ")");
                    }

                    //2.2
                    try
                    {
                        // Font and bold for the custom style are compared together under EQUAL.
                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckStyleProperties(ref user_doc2, ref answer_doc2, "城市名称", new List<string> { "rFonts_eastAsia", "b" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word2.docx中，城市名称样式应设置字体为微软雅黑，加粗";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前城市名称样式字体未修改";
                        JObject userData = scorePoint.getUserData();
                        //用户值中有子节点，代表用户修改样式
                        if (userData.HasValues)
                        {
                            string wrongInfo = "当前样式字体格式设置错误";
                            // Only 微软雅黑 is exempt here, so "宋体" appends ",当前字体为“宋体”".
                            if (userData["rFonts_eastAsia"] != null && userData["rFonts_eastAsia"].ToString() != "微软雅黑")
                            {
                                wrongInfo += $",当前字体为“{userData["rFonts_eastAsia"]}”";
                            }
                            // The test is the reverse of 1.6: the fragment appears when b is
                            // absent, because bold is required. With rFonts_eastAsia "微软雅黑" and no
                            // b, the message is "当前样式字体格式设置错误,当前字体为未设置加粗".
                            if (userData["b"] == null)
                            {
                                wrongInfo += ",当前字体为未设置加粗";
                            }
                            scorePoint.setWrongInfoTemplet(wrongInfo);
                        }

                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点2.2异常!(" + ose.Message + ")");
                    }

                    //2.3
                    try
                    {
                        // This point checks sz_val of "城市名称".
                        ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckStyleProperties(ref user_doc2, ref answer_doc2, "城市名称", new List<string> { "sz_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word2.docx中，城市名称样式应设置字号为三号";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“城市名称”样式中的字号未修改";
                        //评语模板
                        if (scorePoint.getUserData().HasValues)
                        {
                            // The {userValue} text is passed on unchanged whenever the user side
                            // has any value.
                            scorePoint.setWrongInfoTemplet("当前“城市名称”样式中的字号为“{userValue}”");
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点2.3异常!(" + ose.Message + ")");
                    }

                    //2.4
                    try
                    {
                        // color_val and color_themeColor are compared together, so both the
                        // explicit value and the theme reference must agree with the answer.
                        ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckStyleProperties(ref user_doc2, ref answer_doc2, "城市名称", new List<string> { "color_val", "color_themeColor" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word2.docx中，城市名称样式的字体颜色应设置为深蓝，文字2";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“城市名称”样式中的字体颜色未修改";
                        //评语模板
                        if (scorePoint.getUserData().HasValues)
                        {
                            scorePoint.setWrongInfoTemplet("当前“城市名称”样式中的字体颜色未设置为“深蓝，文字2”");
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点2.4异常!(" + ose.Message + ")");
                    }

                    //2.5
                    try
                    {
                        // Spacing here is read through the beforeLines and afterLines attributes
                        // rather than before and after as in Word1.
                        ScorePoint scorePoint = new ScorePoint("2.5", CheckPrs.CheckStyleProperties(ref user_doc2, ref answer_doc2, "城市名称", new List<string> { "spacing_beforeLines", "spacing_afterLines" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word2.docx中，城市名称样式的段落格式应设置为段前、段后间距为0.5行";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“城市名称”样式中段前段后间距未修改";
                        //评语模板
                        JObject userData = scorePoint.getUserData();
                        if (userData.HasValues)
                        {
                            string wrongInfo = "当前样式段落格式设置错误";
                            // The text must equal "0.5" exactly to be exempt. For example, "1"
                            // appends ",当前段前间距为1行".
                            if (userData["spacing_beforeLines"] != null && userData["spacing_beforeLines"].ToString() != "0.5")
                            {
                                wrongInfo += $",当前段前间距为{userData["spacing_beforeLines"]}行";
                            }
                            // The after spacing uses the same "0.5" rule. With both sides at "1",
                            // two fragments are appended, before first.
                            if (userData["spacing_afterLines"] != null && userData["spacing_afterLines"].ToString() != "0.5")
                            {
                                wrongInfo += $",当前段后间距为{userData["spacing_afterLines"]}行";
                            }
                            // The built message replaces the default whenever user data exists.
                            scorePoint.setWrongInfoTemplet(wrongInfo);
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点2.5异常!(" + ose.Message + ")");
                    }

                    //2.6
                    try
                    {
                        // Line spacing and snapToGrid_val are scored together, weighted 3.
                        ScorePoint scorePoint = new ScorePoint("2.6", CheckPrs.CheckStyleProperties(ref user_doc2, ref answer_doc2, "城市名称", new List<string> { "spacing_line", "snapToGrid_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word2.docx中，城市名称样式的段落格式应设置行距为固定值18磅，并取消相对于文档网格的对齐";
                        scorePoint.TotalScore = 3;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // Instead of one template, WrongInfoTemplates maps each property name to
                        // its own message, so a failure on spacing_line and one on snapToGrid_val
                        // can read differently.
                        scorePoint.WrongInfoTemplates = new JObject { { "spacing_line", "当前“城市名称”样式中的段落行距未设置为“18磅”" }, { "snapToGrid_val", "当前“城市名称”样式中的段落格式未取消相对于文档网格的对齐" } };
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点2.6异常!(" + ose.Message + ")");
                    }

                    //2.7
                    try
                    {
                        // keepNext is compared on its own for the custom style.
                        ScorePoint scorePoint = new ScorePoint("2.7", CheckPrs.CheckStyleProperties(ref user_doc2, ref answer_doc2, "城市名称", new List<string> { "keepNext" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word2.docx中，城市名称样式的段落格式应设置为与下段同页";
                        scorePoint.TotalScore = 3;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“城市名称”样式中的段落格式未设置“与下段同页”";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点2.7异常!(" + ose.Message + ")");
                    }

                    //2.8
                    try
                    {
                        // outlineLvl_val is compared against the answer document's value rather
                        // than against a literal written here.
                        ScorePoint scorePoint = new ScorePoint("2.8", CheckPrs.CheckStyleProperties(ref user_doc2, ref answer_doc2, "城市名称", new List<string> { "outlineLvl_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word2.docx中，城市名称样式的段落格式大纲级别应设置为1级";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“城市名称”样式中的段落大纲级别未设置为1级";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点2.8异常!(" + ose.Message + ")");
                    }

                    //2.9
                    try
                    {
                        //左侧和下侧边框为方框，颜色为深蓝，线型为单线，宽度4.5
                        ScorePoint scorePoint = new ScorePoint("2.9", CheckPrs.CheckStyleProperties(ref user_doc2, ref answer_doc2, "城市名称", new List<string> { "pBdr_left_val", "pBdr_bottom_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word2.docx中，城市名称样式的边框类型应设置为方框";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "“当前“城市名称”样式中的段落边框未设置为“方框”";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点2.9异常!(" + ose.Message + ")");
                    }

                    //2.10
                    try
                    {
                        // The left and bottom border colours are compared together.
                        ScorePoint scorePoint = new ScorePoint("2.10", CheckPrs.CheckStyleProperties(ref user_doc2, ref answer_doc2, "城市名称", new List<string> { "pBdr_left_color", "pBdr_bottom_color" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word2.docx中，城市名称样式的边框颜色应设置为深蓝，文字2";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“城市名称”样式中的段落边框颜色未修改";
                        //评语模板
                        if (scorePoint.getUserData().HasValues)
                        {
                            // The fixed colour message is chosen whenever the user side returned
                            // any value.
                            scorePoint.setWrongInfoTemplet("当前“城市名称”样式中的段落边框颜色未设置为“深蓝，文字2”");
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点2.10异常!(" + ose.Message + ")");
                    }

                    //2.11
                    try
                    {
                        // The left and bottom border widths are compared together.
                        ScorePoint scorePoint = new ScorePoint("2.11", CheckPrs.CheckStyleProperties(ref user_doc2, ref answer_doc2, "城市名称", new List<string> { "pBdr_left_sz", "pBdr_bottom_sz" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word2.docx中，城市名称样式的边框应设置为左框线4.5磅，下框线1磅";
                        scorePoint.TotalScore = 3;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // Each width has its own template keyed by property name. The braces text
                        // {refValue} is passed on unchanged, and the second string keeps its
                        // trailing space.
                        scorePoint.WrongInfoTemplates = new JObject { { "pBdr_left_sz", "当前“城市名称”样式中的段落左侧边框的宽度未设置为“{refValue}”磅" }, { "pBdr_bottom_sz", "当前“城市名称”样式中的段落下侧边框的宽度未设置为“{refValue}”磅 " } };
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点2.11异常!(" + ose.Message + ")");
                    }

                    //2.12
                    try
                    {
                        // All four border sides are compared in one point, so the left and bottom
                        // borders are checked again here together with the top and right.
                        ScorePoint scorePoint = new ScorePoint("2.12", CheckPrs.CheckStyleProperties(ref user_doc2, ref answer_doc2, "城市名称", new List<string> { "pBdr_left_val", "pBdr_right_val", "pBdr_bottom_val", "pBdr_top_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word2.docx中，城市名称样式的边框应设置为取消上方和右侧框线";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“城市名称”样式中的段落边框未取消上侧框线和右侧框线";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点2.12异常!(" + ose.Message + ")");
                    }

                    //2.13
                    try
                    {
                        // The border-to-text spacing of the left and bottom borders is compared
                        // together.
                        ScorePoint scorePoint = new ScorePoint("2.13", CheckPrs.CheckStyleProperties(ref user_doc2, ref answer_doc2, "城市名称", new List<string> { "pBdr_left_space", "pBdr_bottom_space" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word2.docx中，城市名称样式的边框应设置为框线紧贴文字（到文字间距磅值为0）";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“城市名称”样式中的边框线未设置紧贴文字（到文字间距磅值为0）";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点2.13异常!(" + ose.Message + ")");
                    }

                    //2.14
                    //填充色为蓝色，颜色为“#CFE2F3”，主题填充为“着色1”，主题填充色深浅，叠加算法
                    try
                    {
                        // The explicit fill and the theme fill are compared together, so a fill
                        // that matches only by its value or only by its theme reference doesn't
                        // agree on both properties.
                        ScorePoint scorePoint = new ScorePoint("2.14", CheckPrs.CheckStyleProperties(ref user_doc2, ref answer_doc2, "城市名称", new List<string> { "shd_fill", "shd_themeFill" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word2.docx中，城市名称样式的底纹应设置填充颜色为“蓝色，个性色1，淡色80%”";
                        scorePoint.TotalScore = 3;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“城市名称”样式中的底纹填充颜色未修改";
                        //评语模板
                        if (scorePoint.getUserData().HasValues)
                        {
                            scorePoint.setWrongInfoTemplet("当前“城市名称”样式中的底纹填充颜色未设置为“蓝色，个性色1，淡色80%”");
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点2.14异常!(" + ose.Message + ")");
                    }

                    //2.15
                    try
                    {
                        // This point checks the shading pattern through shd_val alone.
                        ScorePoint scorePoint = new ScorePoint("2.15", CheckPrs.CheckStyleProperties(ref user_doc2, ref answer_doc2, "城市名称", new List<string> { "shd_val" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word2.docx中，城市名称样式的底纹应设置图案样式为“5%”";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“城市名称”样式中的未设置底纹的图案样式";
                        //评语模板
                        if (scorePoint.getUserData().HasValues)
                        {
                            // A fixed message is chosen whenever the user side returned any value.
                            scorePoint.setWrongInfoTemplet("当前“城市名称”样式中的底纹的图案样式未设置为“5%”");
                        }
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点2.15异常!(" + ose.Message + ")");
                    }

                    //2.16
                    try
                    {
                        // This point checks only the shading pattern colour.
                        ScorePoint scorePoint = new ScorePoint("2.16", CheckPrs.CheckStyleProperties(ref user_doc2, ref answer_doc2, "城市名称", new List<string> { "shd_color" }, true, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word2.docx中，城市名称样式的底纹应设置颜色为自动";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前“城市名称”样式中的底纹图案样式的颜色未设置为“自动”";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点2.16异常!(" + ose.Message + ")");
                    }

                    //2.17
                    try
                    {
                        // Each city name is paired with a value handed as given to
                        // CheckParagraphsStyleProperties. 魏玛 carries 3 while the others carry 2.
                        JObject origin = new JObject();
                        origin.Add("柏林", 2);
                        origin.Add("法兰克福", 2);
                        origin.Add("波恩", 2);
                        origin.Add("海德堡", 2);
                        origin.Add("德累斯顿", 2);
                        origin.Add("魏玛", 3);
                        origin.Add("慕尼黑", 2);
                        origin.Add("波斯坦", 2);

                        // Paragraphs are found by text and their name_val is compared, which tells
                        // whether "城市名称" was applied to them.
                        ScorePoint scorePoint = new ScorePoint("2.17", CheckPrs.CheckParagraphsStyleProperties(ref user_doc2, ref answer_doc2, origin, new List<string> { "name_val" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word2.docx中，为所有红色文字内容应用“城市名称”样式";
                        scorePoint.TotalScore = 3;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // The {key} placeholder carries the city name into the message for each
                        // paragraph.
                        scorePoint.WrongInfoTemplate = "当前段落“{key}”未应用“城市名称”样式";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点2.17异常!(" + ose.Message + ")");
                    }
                    // The Word2 answer copy is closed and its field cleared before the user copy.
                    answer_doc2.Close();
                    answer_doc2 = null;
                }

                // The user copy is closed whether or not the answer copy opened.
                user_doc2.Close();
                user_doc2 = null;
            }
            #endregion

            //###############################################    Word3.docx    ##########################################################################
            #region
            if (Common.Open(user_file_path, user_file3, ref user_doc3, ref openDocErrors, checkEdited: false))
            {
                // For Word3, both documents are opened with checkEdited set to false, unlike the
                // user copies of Word1 and Word2.
                if (Common.Open(answer_file_path, answer_file3, ref answer_doc3, ref openDocErrors, checkEdited: false))
                {
                    //3.1
                    try
                    {
                        // CheckCustomProperties takes a lambda with the signature (ref
                        // WordprocessingDocument, ref JObject) and fills values for the document
                        // it receives. Here the lambda collects the properties of the style named
                        // "样式1".
                        ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckCustomProperties(ref user_doc3, ref answer_doc3, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            //获取指定样式的格式，返回值是JObject
                            var list1 = new List<string>{"color_val","color_themeColor","color_themeTint","spacing_before", "spacing_after","spacing_line","pPr_spacing_before", "pPr_spacing_after","pPr_spacing_line","outlineLvl_val","sz_val" ,"rFonts_ascii","rFonts_eastAsia"};
                            // Thirteen property names are requested, mixing plain names with pPr_
                            // prefixed ones. Each key and value returned by GetStyleProperties is
                            // copied flat into values.
                            foreach (var info in GetPrs.GetStyleProperties(ref doc, "样式1", list1, true))
                            {
                                // JObject.Add throws on a key that is already present, so values
                                // must not already hold any of these keys. Such an exception ends
                                // in the 3.1 catch, and the point gets no entry in data.
                                values.Add(info.Key, info.Value);
                            }
                        }, CheckPrs.Mode.EQUAL));
                        // Only the style definition is inspected, not the red paragraphs
                        // themselves.
                        scorePoint.Description = "Word3.docx中，所有红色字体段落格式应赋予到本文档样式库中的“样式1”";
                        scorePoint.TotalScore = 3;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // A single template covers every property mismatch in this point.
                        scorePoint.WrongInfoTemplate = "当前未将红色标记的标题的段落格式赋予到样式“样式1”";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点3.1异常!(" + ose.Message + ")");
                    }
                    // The Word3 answer copy is closed first, as in the earlier sections.
                    answer_doc3.Close();
                    answer_doc3 = null;
                }

                // The user copy is closed outside the inner branch, so it is closed even when the
                // answer copy failed to open.
                user_doc3.Close();
                user_doc3 = null;
            }
            #endregion

            //###############################################    Word4.docx    ##########################################################################
            #region
            if (Common.Open(user_file_path, user_file4, ref user_doc4, ref openDocErrors, checkEdited: false))
            {
                // Word4 opens both copies with checkEdited set to false.
                if (Common.Open(answer_file_path, answer_file4, ref answer_doc4, ref openDocErrors, checkEdited: false))
                {
                    //4.1
                    try
                    {
                        // This lambda builds a nested object with one child per style name, so
                        // four styles are compared in a single point worth 2.
                        ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckCustomProperties(ref user_doc4, ref answer_doc4, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            //获取指定样式的格式，返回值是JObject
                            //若有主题字体，也需要获取对应中文字体
                            var list1 = new List<string>{"rFonts_asciiTheme", "rFonts_hAnsiTheme", "rFonts_eastAsiaTheme","rFonts_cstheme","sz_val","szCs_val","lang_val","lang_eastAsia","lang_bidi","spacing_after","spacing_line","spacing_lineRule","style_type","style_styleId","name_val","next_val","link_val","uiPriority_val","qFormat","pPr_keepNext","pPr_pBdr_bottom_val","pPr_pBdr_bottom_color","pPr_pBdr_bottom_sz","pPr_pBdr_bottom_space","pPr_snapToGrid_val","pPr_spacing_before","pPr_spacing_after","pPr_spacing_line","pPr_spacing_lineRule","pPr_jc_val","pPr_outlineLvl_val","rPr_rFonts_ascii","rPr_rFonts_hAnsi","rPr_rFonts_eastAsia","rPr_rFonts_cs","rPr_color_val","rPr_sz_val","rPr_szCs_val" ,"keepNext","pBdr_bottom_val","pBdr_bottom_color","pBdr_bottom_sz","pBdr_bottom_space","snapToGrid_val","spacing_before","jc_val","outlineLvl_val","rFonts_ascii","rFonts_hAnsi","rFonts_eastAsia","rFonts_cs","color_val" };
                            // The first list covers heading 1, including the border (pBdr_bottom),
                            // keepNext and snapToGrid properties.
                            var tempValues = GetPrs.GetStyleProperties(ref doc, "heading 1", list1, true);
                            // Nesting under the style name keeps identical property names apart. A
                            // flat Add as in 3.1 would throw at the second style, because every
                            // list repeats names such as sz_val.
                            values.Add("heading 1", tempValues);

                            var list2 = new List<string> { "rFonts_asciiTheme", "rFonts_hAnsiTheme", "rFonts_eastAsiaTheme", "rFonts_cstheme", "sz_val", "szCs_val", "lang_val", "lang_eastAsia", "lang_bidi", "spacing_after", "spacing_line", "spacing_lineRule", "style_type", "style_styleId", "name_val", "next_val", "link_val", "uiPriority_val", "unhideWhenUsed", "qFormat", "pPr_shd_val", "pPr_shd_color", "pPr_shd_fill", "pPr_shd_themeFill", "pPr_shd_themeFillTint", "pPr_spacing_before", "pPr_spacing_after", "pPr_spacing_line", "pPr_spacing_lineRule", "pPr_jc_val", "pPr_outlineLvl_val", "rPr_rFonts_ascii", "rPr_rFonts_hAnsi", "rPr_rFonts_eastAsia", "rPr_rFonts_cs", "rPr_caps", "rPr_color_val", "rPr_sz_val", "rPr_szCs_val", "shd_val", "shd_color", "shd_fill", "shd_themeFill", "shd_themeFillTint", "spacing_before", "jc_val", "outlineLvl_val", "rFonts_ascii", "rFonts_hAnsi", "rFonts_eastAsia", "rFonts_cs", "caps", "color_val" };
                            // The heading 2 list adds shading (shd_ and pPr_shd_), caps and
                            // unhideWhenUsed. tempValues is reused only because each result is
                            // already stored before the next call.
                            tempValues = GetPrs.GetStyleProperties(ref doc, "heading 2", list2, true);
                            values.Add("heading 2", tempValues);

                            var list3 = new List<string> { "rFonts_asciiTheme", "rFonts_hAnsiTheme", "rFonts_eastAsiaTheme", "rFonts_cstheme", "sz_val", "szCs_val", "lang_val", "lang_eastAsia", "lang_bidi", "spacing_after", "spacing_line", "spacing_lineRule", "style_type", "style_styleId", "style_default", "name_val", "qFormat", "pPr_jc_val", "jc_val", "basedOn_val", "next_val", "link_val", "uiPriority_val", "unhideWhenUsed", "pPr_snapToGrid_val", "pPr_spacing_before", "pPr_spacing_after", "pPr_spacing_line", "pPr_spacing_lineRule", "pPr_outlineLvl_val", "rPr_rFonts_ascii", "rPr_rFonts_hAnsi", "rPr_rFonts_eastAsia", "rPr_rFonts_cs", "rPr_bCs", "rPr_color_val", "snapToGrid_val", "spacing_before", "outlineLvl_val", "rFonts_ascii", "rFonts_hAnsi", "rFonts_eastAsia", "rFonts_cs", "bCs", "color_val"};
                            // The heading 3 list adds basedOn_val, style_default and bCs, so the
                            // style's base and default flag are compared as well.
                            tempValues = GetPrs.GetStyleProperties(ref doc, "heading 3", list3, true);
                            values.Add("heading 3", tempValues);

                            var list4 = new List<string> { "rFonts_asciiTheme", "rFonts_hAnsiTheme", "rFonts_eastAsiaTheme", "rFonts_cstheme", "sz_val", "szCs_val", "lang_val", "lang_eastAsia", "lang_bidi", "spacing_after", "spacing_line", "spacing_lineRule", "style_type", "style_styleId", "style_customStyle", "name_val", "link_val", "qFormat", "pPr_spacing_after", "pPr_ind_firstLine", "pPr_ind_firstLineChars", "pPr_jc_val", "rPr_rFonts_asciiTheme", "rPr_rFonts_hAnsiTheme", "rPr_rFonts_eastAsiaTheme", "rPr_rFonts_cstheme", "rPr_sz_val", "ind_firstLine", "ind_firstLineChars", "jc_val" };
                            // The list for "附件正文" includes style_customStyle, first-line indent
                            // properties and rPr theme fonts, matching its role as a user-defined
                            // body style.
                            tempValues = GetPrs.GetStyleProperties(ref doc, "附件正文", list4, true);
                            values.Add("附件正文", tempValues);

                        }, CheckPrs.Mode.EQUAL));
                        // The text names a second document as the source, but only the two Word4
                        // documents opened here are compared.
                        scorePoint.Description = "“附件4 新旧政策对比.docx”中的“标题1”、“标题2”、“标题3”及“附件正文”4个样式的格式应导入到”Word4.docx“文档中";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // One message covers all four styles, so it doesn't say which style
                        // differed.
                        scorePoint.WrongInfoTemplate = "“当前“标题1”、“标题2”、“标题3”及“附件正文”4个样式的格式未全部导入到”Word4.docx“文档中";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点4.1异常!(" + ose.Message + ")");
                    }
                    // The Word4 answer copy is closed and cleared.
                    answer_doc4.Close();
                    answer_doc4 = null;
                }
                // The user copy is closed whether or not the answer copy opened.
                user_doc4.Close();
                user_doc4 = null;
            }
            #endregion

            //###############################################    Word5.docx    ##########################################################################
            #region
            if (Common.Open(user_file_path, user_file5, ref user_doc5, ref openDocErrors, checkEdited: false))
            {
                // Word5 opens both copies with checkEdited set to false.
                if (Common.Open(answer_file_path, answer_file5, ref answer_doc5, ref openDocErrors, checkEdited: false))
                {
                    //5.1
                    try
                    {
                        ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckStyleCounts(ref user_doc5, ref answer_doc5, new List<string> { "^a.", "^b." }, CheckPrs.Mode.EQUAL));
                        scorePoint.Description = "Word5.docx中，删除文档中所有以“a”和“b”开头的样式";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前未全部删除以“a”和“b”开头的样式";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + ose.Message + ")");
                    }

                    //5.2
                    try
                    {
                        // This lambda reads the document-wide paragraph defaults rather than a
                        // named style.
                        ScorePoint scorePoint = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc5, ref answer_doc5, (ref WordprocessingDocument doc, ref JObject values) =>
                        {
                            // No link in this chain is null-checked. A document without a style
                            // part or docDefaults throws here, and the catch records a 5.2
                            // exception with no data entry and no score for this point.
                            var ppDefault = doc.MainDocumentPart.StyleDefinitionsPart.Styles.DocDefaults.ParagraphPropertiesDefault;
                            // The paragraph defaults element is optional, so when it is absent
                            // values gets nothing from this step.
                            if (ppDefault != null)
                            {
                                // An empty list is passed, and GetChildAttributes writes the
                                // attributes it finds into values by ref.
                                Common.GetChildAttributes(ppDefault, new List<string>(), ref values);
                            }
                            //若设置为时尚样式集时，光添加样式，文档的测试结果为4宽松//添加时4时尚4应该设置为标准的4
                            if (values["pPr_spacing_after"] != null)
                            {
                                // The JObject indexer returns null for a missing key, which the
                                // outer test guards against before ToString. Both raw texts "384"
                                // and "160" map to the same outcome.
                                if (values["pPr_spacing_after"].ToString() == "384" || values["pPr_spacing_after"].ToString() == "160")
                                {
                                    // Replacing the raw value with true makes a document holding
                                    // "160" and one holding "384" produce the same entry. Any
                                    // other value, such as "200", stays as its raw text.
                                    values["pPr_spacing_after"] = true;
                                }
                            }
                        }, CheckPrs.Mode.EQUAL));
                        // The style set is judged from the paragraph defaults gathered by the
                        // lambda, not from a named style.
                        scorePoint.Description = "Word5.docx中，应设置文档的样式集为“线条（时尚）”";
                        scorePoint.TotalScore = 2;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        scorePoint.WrongInfoTemplate = "当前未设置文档的样式集为“线条（时尚）”";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + ose.Message + ")");
                    }

                    //5.3
                    try
                    {
                        // CheckSettings compares the styleLockQFSet entry of the documents'
                        // settings rather than any style.
                        ScorePoint scorePoint = new ScorePoint("5.3", CheckPrs.CheckSettings(ref user_doc5, ref answer_doc5, new List<string> { "styleLockQFSet" }));
                        scorePoint.Description = "Word5.docx中，应阻止快速样式集切换";
                        scorePoint.TotalScore = 1;
                        // 判据：all_props_true_else_show_first_false
                        scorePoint.MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY;
                        // This template is the only message for 5.3, worth 1 point.
                        scorePoint.WrongInfoTemplate = "当前未阻止快速样式集切换";
                        data.Add(scorePoint.getResult());
                        totalScore += scorePoint.getUserScore();
                        foreach (string info in scorePoint.getWrongInfo())
                        {
                            wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ose)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + ose.Message + ")");
                    }
                    // The Word5 answer copy is closed and cleared.
                    answer_doc5.Close();
                    answer_doc5 = null;
                }
                // The last user copy is closed. All five document fields are cleared again by the
                // time the report is built.
                user_doc5.Close();
                user_doc5 = null;
            }
            #endregion

            // The data key is added only when at least one point produced a result, so a run where
            // no pair opened has no data key.
            if (data.HasValues)
            {
                result.Add("data", data);
            }

            // Any() comes from LINQ over the JArray's tokens; OpenDocErrors appears only when at
            // least one Common.Open call recorded an error.
            if (openDocErrors.Any())
            {
                result.Add("OpenDocErrors", openDocErrors);
            }

            // The WrongInfo key holds both the point messages and the exception messages, in the
            // order they were added.
            if (wrongInfo.Any())
            {
                result.Add("WrongInfo", wrongInfo);
            }

            // Count is always present, even when it is 0. When all five pairs open and no point
            // throws before data.Add, it is 48.
            result.Add("Count", data.Count);
            // Score is the sum of the getUserScore values. Since the TotalScore values set above
            // add up to 100, a run that earned every point's TotalScore would report 100.
            result.Add("Score", totalScore);
            // Style is always the constant text "Table", whatever was checked.
            result.Add("Style", "Table");
            // The instance field itself is returned, not a copy, so the caller's object is the one
            // this instance filled.
            return result;
        }
    }
}
