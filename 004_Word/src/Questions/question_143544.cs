/*
 * Grades one submitted Word document against an answer document for a single formatting exercise
 * and returns the outcome as a JSON object. Check opens the user file and then the answer file
 * through Common.Open. Only when both open does it run a long fixed sequence of score points, each
 * pairing a CheckPrs comparison of the two documents with a ScorePoint that carries the
 * description, weight, marking mode and wrong-answer message. Each completed point adds its result
 * to the shared data array, its user score to totalScore and its messages to wrongInfo, all
 * instance fields. After both documents are closed, those arrays, the count and the summed score
 * are packed into the result object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;

namespace Word.Questions
{
    /// <summary>
    /// All grading state lives in instance fields that are never reset, so one instance serves a
    /// single call to Check. A second call would add a second data array and keep adding to the old
    /// score, and JObject.Add throws when a property name such as Count already exists in result.
    /// Create a fresh instance for every grading run.
    /// </summary>
    class question_143544 {
        /// <summary>
        /// Running sum of getUserScore() over the score points that get past their result line
        /// without throwing. A point whose try block throws before that line adds nothing here. The
        /// final value is reported under Score with no rounding, so sums of weights such as 0.3
        /// carry ordinary double rounding.
        /// </summary>
        private double totalScore = 0;

        /// <summary>
        /// File name handed to Common.Open together with the caller's path for the submitted
        /// document. The answer constant holds the same name, because both the submission and the
        /// reference are the exercise's Word.docx and are told apart only by the path argument.
        /// </summary>
        private const string user_file = "Word.docx";
        private const string source_file = "Word.docx";
        private const string answer_file = "Word.docx";
        /// <summary>
        /// Filled through the ref argument of Common.Open, then passed by ref into every CheckPrs
        /// call. It is usable only between a successful open and the matching Common.Close near the
        /// end of Check.
        /// </summary>
        WordprocessingDocument user_doc;
        WordprocessingDocument source_doc;
        /// <summary>
        /// Filled by the second Common.Open and closed before the user document. Every comparison
        /// takes its expected values from this document, so the answer file's formatting, not the
        /// literals in the descriptions, decides what counts as correct.
        /// </summary>
        WordprocessingDocument answer_doc;
        /// <summary>
        /// Returns a fixed status string without opening a file or reading any field, so it reports
        /// the same thing before and after Check runs.
        /// </summary>
        public string Availability()
        {
            return "available";
        }
        /// <summary>
        /// Paths arrive per call, while file names come from the constants above. The user document
        /// is opened first and the answer document only if that succeeds. A user file that will not
        /// open yields a result with Count 0 and Score 0, plus whatever Common.Open placed in
        /// openDocErrors. The answer document is closed before the user document, the reverse of
        /// the order in which they were opened.
        /// </summary>
        public Newtonsoft.Json.Linq.JObject Check(string user_file_path, string source_file_path, string answer_file_path) {
            // The final argument differs between the two opens: true for the user file, false for
            // the answer file. Both calls report problems into the same openDocErrors array, and
            // that array is emitted as OpenDocErrors only when it is non-empty.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, true))
            {
                // Every score point below sits inside this block and inside its own try. A check
                // that throws therefore cannot skip the later checks or the Close calls at the
                // end.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    #region 页面设置


                    // Score point 2.1 compares paper size. pgSz_w and pgSz_h are read from the
                    // section selected by -1 in both documents and must be equal. Page sizes are
                    // stored in twentieths of a point. For the 18.4 × 26 cm size in the
                    // description, 18.4 / 2.54 × 1440 ≈ 10431 and 26 / 2.54 × 1440 ≈ 14740, but
                    // the reference numbers are whatever the answer file actually stores.
                    try
                    {
                        //评分点2.1
                        ScorePoint scorePoint = new ScorePoint("2.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1,
                            new List<string> { "pgSz_w", "pgSz_h" },
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“纸张大小”设置为“16开”（18.4×26 厘米）");
                        scorePoint.setSolution("");
                        // Most points carry 0.3. A few carry 0.4, 0.5, 0.6 or 1.2, and Score is
                        // the plain sum of what each completed point returns from getUserScore.
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // This template has no {key} placeholder, so the student sees the same
                        // message whether the width, the height or both differ from the answer.
                        scorePoint.setWrongInfoTemplet("当前纸张大小设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        // data.Add runs before the score is added. A throw anywhere earlier in the
                        // try leaves data, totalScore and wrongInfo untouched except for the
                        // single message added in the catch.
                        this.totalScore += scorePoint.getUserScore();
                        // This local shares its name with the wrongInfo field, so inside this try
                        // the field has to be reached as this.wrongInfo. The catch below is
                        // outside the local's scope, so its bare wrongInfo refers to the field.
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo) {
                            // Each message becomes a separate entry of the WrongInfo output array.
                            // Entries follow the order in which the score points run, so the
                            // messages of earlier points always come first.
                            this.wrongInfo.Add(info);
                        }

                    }
                    catch (Exception ex)
                    {
                        // The catch appends a message labelled with the point's id in place of a
                        // data row. A point that throws therefore adds no score and is not counted
                        // in Count, which is data.Count.
                        wrongInfo.Add("评分点2.1异常" + ex.Message);
                    }

                    // Score point 2.2 compares the top margin alone. Margins are also stored in
                    // twentieths of a point, so the 3.2 cm of the description is 3.2 / 2.54 × 1440
                    // ≈ 1814. The stored number in the answer file is the reference.
                    try
                    {
                        //评分点2.2
                        ScorePoint scorePoint = new ScorePoint("2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1,
                            new List<string> { "pgMar_top" },
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将上边距 设置为“3.2 厘米”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The template puts {userValue} before a cm unit, while pgMar values in
                        // the file are twips. No conversion happens in this method, so any turning
                        // of twips into centimetres has to happen where the template is filled.
                        scorePoint.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.2异常" + ex.Message);
                    }

                    // Score point 2.3 compares the bottom margin. The 2.5 cm of the description
                    // works out as 2.5 / 2.54 × 1440 ≈ 1417 twips, and the same section index -1
                    // as in 2.1 and 2.2 is read.
                    try
                    {
                        //评分点2.3
                        ScorePoint scorePoint = new ScorePoint("2.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1,
                            new List<string> { "pgMar_bottom" },
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将下边距设置为“2.5 厘米”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.3异常" + ex.Message);
                    }

                    // Score point 2.4 checks the left and right margins together and carries 0.4,
                    // not 0.3. Both keys come from the one section, and the mode's name asks for
                    // every listed property to be true. With the {key} template, each mismatching
                    // side can be named in its own message.
                    try
                    {
                        //评分点2.4
                        ScorePoint scorePoint = new ScorePoint("2.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, -1,
                            new List<string> { "pgMar_left", "pgMar_right" },
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将左、右边距均设置为“2.5 厘米”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点2.4异常" + ex.Message);
                    }
                    #endregion

                    #region 样式集
                    // Score point 3.1 and the style points after it read a named style definition
                    // in each document, not the formatting of individual paragraphs.
                    // rFonts_eastAsia is the East Asian slot of the run fonts, the font Word
                    // applies to Chinese characters. Setting only the Latin font of the Normal
                    // style would leave this key unchanged.
                    try
                    {
                        //评分点3.1 

                        ScorePoint scorePoint = new ScorePoint("3.1", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal",
                            new List<string> { "rFonts_eastAsia" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“正文”样式的“字体”修改为“微软雅黑”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“正文”样式{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.1异常" + ex.Message);
                    }


                    // Score point 3.2 compares the Normal style's font size. sz values count
                    // half-points, so a 12-point size is stored as 24. Only sz is read, not szCs,
                    // so the complex-script size plays no part.
                    try
                    {
                        //评分点3.2 

                        ScorePoint scorePoint = new ScorePoint("3.2", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal",
                            new List<string> { "sz_val" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“正文”样式的“字号”修改为“小四”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“正文”样式{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.2异常" + ex.Message);
                    }

                    // Score point 3.3 compares paragraph justification of the Normal style. In the
                    // file, justification to both margins is written as the value both, and the
                    // answer's stored value is what the user's must equal.
                    try
                    {
                        //评分点3.3 

                        ScorePoint scorePoint = new ScorePoint("3.3", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal",
                            new List<string> { "jc_val" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“正文”样式的段落“对齐方式”设置为“两端对齐”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“正文”样式{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.3异常" + ex.Message);
                    }

                    // Score point 3.4 compares the character-based first-line indent.
                    // ind_firstLineChars is kept in hundredths of a character, so a two-character
                    // indent is 200. An indent set only in absolute units through ind_firstLine is
                    // not looked at here and cannot make this point pass.
                    try
                    {
                        //评分点3.4 

                        ScorePoint scorePoint = new ScorePoint("3.4", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal",
                            new List<string> { "ind_firstLineChars" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“正文”样式的段落“缩进”设置为“首行缩进”“2字符”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“正文”样式{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.4异常" + ex.Message);
                    }

                    try
                    {
                        //评分点3.5 

                        ScorePoint scorePoint = new ScorePoint("3.5", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "Normal",
                            new List<string> { "spacing_line", "spacing_lineRule" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“正文”样式的“行距”设置为“单倍行距”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The fixed message names line spacing as a whole, because a mismatch in
                        // either line or lineRule gives the same complaint.
                        scorePoint.setWrongInfoTemplet("当前“正文”样式【行距】设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.5异常" + ex.Message);
                    }

                    // Score point 3.6 checks which style the heading-level paragraphs use.
                    // heading1Paras lists the texts that locate those paragraphs, MatchMode.Text
                    // is passed for the lookup, and name_val is the style name read from each
                    // located paragraph in both documents.
                    try
                    {
                        //评分点3.6 

                        Newtonsoft.Json.Linq.JObject heading1Paras = new Newtonsoft.Json.Linq.JObject();
                        // JObject.Add throws on a repeated name, so each heading text can appear
                        // only once in this list. The -1 beside each text is passed unchanged to
                        // CheckParagraphsStyleProperties with that entry.
                        heading1Paras.Add("概述", -1);
                        heading1Paras.Add("主动公开情况", -1);
                        heading1Paras.Add("依申请公开情况", -1);
                        heading1Paras.Add("行政复议和诉讼", -1);
                        heading1Paras.Add("不足及改进措施", -1);

                        ScorePoint scorePoint = new ScorePoint("3.6", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc,
                            heading1Paras,
                            new List<string> { "name_val" },
                            Common.MatchMode.Text,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，以“一、”“二、”......开头的标题段落应应用“标题1”样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // {key} in this template is a paragraph's text from heading1Paras, so the
                        // message names the heading whose style is wrong.
                        scorePoint.setWrongInfoTemplet("当前段落“{key}”样式设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.6异常" + ex.Message);
                    }


                    // Score point 3.7 starts the checks on the heading 1 style definition,
                    // beginning with its East Asian font. As with the Normal style, only the
                    // eastAsia slot is compared, so the Latin and complex-script fonts of the
                    // style may differ from the answer's without effect.
                    try
                    {
                        //评分点3.7 

                        ScorePoint scorePoint = new ScorePoint("3.7", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1",
                            new List<string> { "rFonts_eastAsia" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“标题1”样式的“字体”修改为“黑体”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题1”样式的{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.7异常" + ex.Message);
                    }

                    // Score point 3.8 compares the heading 1 style's size in half-points. An
                    // 18-point size, for example, is stored as 36, and the answer file's value is
                    // the reference.
                    try
                    {
                        //评分点3.8 

                        ScorePoint scorePoint = new ScorePoint("3.8", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1",
                            new List<string> { "sz_val" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“标题1”样式的“字号”修改为“小二”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题1”样式的{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.8异常" + ex.Message);
                    }

                    // Score point 3.9 compares the heading 1 style's bold setting through the b
                    // key. Since the check is equality with the answer's style, whatever
                    // representation the answer's style has for not bold is what the user's style
                    // must produce.
                    try
                    {
                        //评分点3.9 

                        ScorePoint scorePoint = new ScorePoint("3.9", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1",
                            new List<string> { "b" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，“标题1”样式的字体应取消“加粗”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题1”样式未取消{key}");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.9异常" + ex.Message);
                    }

                    // Score point 3.10 compares the heading 1 colour. color val holds a six-digit
                    // hex RGB value or auto. Only val is read, so a colour chosen from the theme
                    // palette counts only through the RGB value Word writes beside the theme
                    // reference.
                    try
                    {
                        //评分点3.10 

                        ScorePoint scorePoint = new ScorePoint("3.10", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1",
                            new List<string> { "color_val" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“标题1”样式的“字体颜色”设置为“标准色-蓝色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题1”样式的{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.10异常" + ex.Message);
                    }

                    // Score point 3.11 compares six indentation keys at once: character-based and
                    // absolute first-line, left, right, and character-based and absolute hanging.
                    // Indentation counts as none only if every one of them agrees with the
                    // answer's style, and one fixed message covers all six.
                    try
                    {
                        //评分点3.11 

                        ScorePoint scorePoint = new ScorePoint("3.11", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1",
                            new List<string> { "ind_firstLineChars", "ind_firstLine", "ind_left", "ind_right", "ind_hangingChars", "ind_hanging" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“标题1”样式的“缩进”设置为“（无）”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题1”样式的【缩进格式】设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.11异常" + ex.Message);
                    }

                    // Score point 3.12 compares paragraph spacing before and after, in twentieths
                    // of a point: 12 pt before is 240 and 6 pt after is 120. This point uses the
                    // ALL_FALSE mode with a {key} template, so before and after can be reported
                    // separately. The line-spacing point that follows uses one fixed message.
                    try
                    {
                        //评分点3.12 

                        ScorePoint scorePoint = new ScorePoint("3.12", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1",
                            new List<string> { "spacing_before", "spacing_after" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，“标题1”样式的段落间距应将“段前”设置为“12磅”、“段后”设置为“6磅”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前“标题1”{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.12异常" + ex.Message);
                    }


                    try
                    {
                        //评分点3.13 

                        ScorePoint scorePoint = new ScorePoint("3.13", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 1",
                            new List<string> { "spacing_line", "spacing_lineRule" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“标题1”样式的“行距”设置为“单倍行距”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题1”样式的【行距】设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.13异常" + ex.Message);
                    }

                    // Score point 3.14 is a custom check. The lambda lists every paragraph that
                    // carries the heading 2 style in whatever document it is handed, keyed by
                    // trimmed text with the value true. The two resulting objects are compared
                    // under Mode.EQUAL, so the set of heading-2 paragraph texts must line up with
                    // the answer file's.
                    try
                    {
                        //评分点3.14 
                        ScorePoint scorePoint = new ScorePoint("3.14", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                                {
                                    // GetParagraphsWithSpecifiedStyle returns a JObject keyed by
                                    // paragraph text. Iterating it yields name/value pairs, and
                                    // only the name is kept.
                                    Newtonsoft.Json.Linq.JObject tmpParas = GetPrs.GetParagraphsWithSpecifiedStyle(ref doc, "heading 2");
                                    foreach (var para in tmpParas)
                                    {
                                        // Trim removes leading and trailing whitespace, so a
                                        // heading with a trailing space still matches. Two
                                        // heading-2 paragraphs with the same text after trimming
                                        // make JObject.Add throw, and the point ends in its catch.
                                        values.Add(para.Key.Trim(), true);
                                    }
                                }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，以“（一）”“（二）”、……开头的标题段落应应用“标题2”样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“{key}”样式设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.14异常" + ex.Message);
                    }

                    // Score point 3.15 compares the East Asian font of the heading 2 style
                    // definition, the same key as 3.7 uses for heading 1.
                    try
                    {
                        //评分点3.15 

                        ScorePoint scorePoint = new ScorePoint("3.15", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2",
                            new List<string> { "rFonts_eastAsia" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“标题2”样式的“字体”修改为“黑体”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题2”{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.15异常" + ex.Message);
                    }

                    // Score point 3.16 compares the heading 2 size in half-points. A 15-point
                    // size, for example, would be stored as 30.
                    try
                    {
                        //评分点3.16 

                        ScorePoint scorePoint = new ScorePoint("3.16", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2",
                            new List<string> { "sz_val" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“标题2”样式的“字号”修改为“小三”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题2”{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.16异常" + ex.Message);
                    }

                    try
                    {
                        //评分点3.17 

                        ScorePoint scorePoint = new ScorePoint("3.17", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2",
                            new List<string> { "b" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，“标题2”样式的字体应取消“加粗”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题2”未取消{key}");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.17异常" + ex.Message);
                    }

                    // Score point 3.18 compares the heading 2 colour by its color val alone, as
                    // 3.10 does for heading 1.
                    try
                    {
                        //评分点3.18
                        ScorePoint scorePoint = new ScorePoint("3.18", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2",
                           new List<string> { "color_val" },
                           true,
                           CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“标题2”样式的“字体颜色”设置为“标准色-蓝色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题2”{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.18异常" + ex.Message);
                    }

                    // Score point 3.19 compares the same six indentation keys as 3.11, but for
                    // heading 2. All of them must match the answer's style, and any mismatch
                    // yields the one fixed indentation message.
                    try
                    {
                        //评分点3.19 

                        ScorePoint scorePoint = new ScorePoint("3.19", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2",
                            new List<string> { "ind_firstLineChars", "ind_firstLine", "ind_left", "ind_right", "ind_hangingChars", "ind_hanging" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“标题2”样式的“缩进”设置为“（无）”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题2”样式的【缩进格式】设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.19异常" + ex.Message);
                    }
                    // Score point 3.20 compares heading 2 spacing: 6 pt before is 120 and 3 pt
                    // after is 60 in twentieths of a point. Both are reported through the {key}
                    // template.
                    try
                    {
                        //评分点3.20 

                        ScorePoint scorePoint = new ScorePoint("3.20", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2",
                            new List<string> { "spacing_before", "spacing_after" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，“标题2”样式的段落间距应将“段前”设置为“6磅”、“段后”设置为“3磅”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前“标题2”{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.20异常" + ex.Message);
                    }

                    // Score point 3.21 compares heading 2 line spacing. The lineRule key is needed
                    // to tell auto spacing at 240 from exact spacing at 240.
                    try
                    {
                        //评分点3.21 

                        ScorePoint scorePoint = new ScorePoint("3.21", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 2",
                            new List<string> { "spacing_line", "spacing_lineRule" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“标题2”样式的“行距”设置为“单倍行距”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题2”【行距】设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.21异常" + ex.Message);
                    }

                    // Score point 3.22 checks which style the third-level heading paragraphs use.
                    // It follows the 3.6 pattern, with eight texts that each locate one paragraph
                    // whose style name is compared. Each text may appear only once, because
                    // JObject.Add rejects repeated names.
                    try
                    {
                        //评分点3.22
                        Newtonsoft.Json.Linq.JObject heading3Paras = new Newtonsoft.Json.Linq.JObject();
                        // The listed texts have no leading numbers. Whether a paragraph that
                        // begins with a number is still found depends on how
                        // CheckParagraphsStyleProperties matches under MatchMode.Text.
                        heading3Paras.Add("修订与完善制度", -1);
                        heading3Paras.Add("贯彻保密审查程序", -1);
                        heading3Paras.Add("开展工作业务培训", -1);
                        heading3Paras.Add("创新公众参与形式", -1);
                        heading3Paras.Add("通过网络宣传", -1);
                        heading3Paras.Add("加强媒体互动", -1);
                        heading3Paras.Add("制作电视节目", -1);
                        heading3Paras.Add("举办统计知识大讲堂", -1);

                        ScorePoint scorePoint = new ScorePoint("3.22", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc,
                            heading3Paras,
                            new List<string> { "name_val" },
                            Common.MatchMode.Text,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，以“1”“2”、.......开头的标题段落应应用“标题3”样式");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前段落“{key}”样式设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.22异常" + ex.Message);
                    }


                    // Score point 3.23 compares the East Asian font of the heading 3 style
                    // definition, the same comparison as 3.7 and 3.15.
                    try
                    {
                        //评分点3.23 

                        ScorePoint scorePoint = new ScorePoint("3.23", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3",
                            new List<string> { "rFonts_eastAsia" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“标题3”样式的“字体”修改为“黑体”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题3”{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.23异常" + ex.Message);
                    }

                    // Score point 3.24 compares the heading 3 size in half-points. A 14-point
                    // size, for example, is stored as 28.
                    try
                    {
                        //评分点3.24 

                        ScorePoint scorePoint = new ScorePoint("3.24", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3",
                            new List<string> { "sz_val" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“标题3”样式的“字号”修改为“四号”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题3”{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.24异常" + ex.Message);
                    }

                    // Score point 3.25 compares the b key of the heading 3 style with the answer's
                    // style.
                    try
                    {
                        //评分点3.25 

                        ScorePoint scorePoint = new ScorePoint("3.25", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3",
                            new List<string> { "b" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“标题3”样式的字体应取消“加粗”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题3”未取消{key}");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.25异常" + ex.Message);
                    }

                    // Score point 3.26 compares the heading 3 colour val with the answer's.
                    try
                    {
                        //评分点3.26 

                        ScorePoint scorePoint = new ScorePoint("3.26", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3",
                            new List<string> { "color_val" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“标题3”样式的“字体颜色”设置为“标准色-蓝色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题3”{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.26异常" + ex.Message);
                    }

                    // Score point 3.27 gives heading 3 a first-line indent of 200 hundredths of a
                    // character, like Normal. Headings 1 and 2 were instead checked for no
                    // indentation across six keys. Only ind_firstLineChars is read here, so left
                    // or hanging indents on this style are not compared.
                    try
                    {
                        //评分点3.27 

                        ScorePoint scorePoint = new ScorePoint("3.27", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3",
                            new List<string> { "ind_firstLineChars" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“标题3”样式的段落“缩进”设置为“首行缩进”“2字符”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题3”{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.27异常" + ex.Message);
                    }

                    // Score point 3.28 compares heading 3 spacing, 120 before and 60 after, with
                    // the same units and {key} reporting as 3.20.
                    try
                    {
                        //评分点3.28 

                        ScorePoint scorePoint = new ScorePoint("3.28", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3",
                            new List<string> { "spacing_before", "spacing_after" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，“标题3”样式的段落间距应将“段前”设置为“6磅”、“段后”设置为“3磅”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前“标题3”{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.28异常" + ex.Message);
                    }

                    // Score point 3.29 compares heading 3 line spacing with the same line and
                    // lineRule pair as 3.5, 3.13 and 3.21.
                    try
                    {
                        //评分点3.29 

                        ScorePoint scorePoint = new ScorePoint("3.29", CheckPrs.CheckStyleProperties(ref user_doc, ref answer_doc, "heading 3",
                            new List<string> { "spacing_line", "spacing_lineRule" },
                            true,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将“标题3”样式的“行距”设置为“单倍行距”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“标题3”【行距】设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点3.29异常" + ex.Message);
                    }

                    #endregion

                    #region 四、封面页
                    // Score point 4.1 takes the first drawing picture located with the 图片 argument
                    // in each document and compares docPr_title, the title attribute of the
                    // drawing's non-visual properties. This overload takes no Mode argument. The
                    // fixed message reports a missing cover whenever the title differs or is
                    // absent.
                    try
                    {
                        //评分点4.1 

                        ScorePoint scorePoint = new ScorePoint("4.1", CheckPrs.CheckDrawingPictureProperties(ref user_doc, ref answer_doc,
                            "图片", 1,
                            new List<string> { "docPr_title" }));

                        scorePoint.setDescription("Word.docx中，应在文档的最前面插入“运动型”封面");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未存在“运动型”封面");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.1异常" + ex.Message);
                    }

                    // Score point 4.2 writes the same literal under the same key in both branches,
                    // so it only tells found from not found. The text counts whether it sits
                    // inside a block-level content control or in an ordinary paragraph. If neither
                    // holds, the key stays absent from values.
                    try
                    {
                        //评分点4.2 
                        ScorePoint scorePoint = new ScorePoint("4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                // Descendants<SdtBlock> searches the whole body, nested controls
                                // included. InnerText of a control covers everything it contains,
                                // so the year may sit anywhere inside it.
                                if (doc.MainDocumentPart.Document.Body.Descendants<SdtBlock>().Where(s => s.InnerText.Contains("2012年")).FirstOrDefault() != null)
                                {
                                    values["年份"] = "2012年";
                                }
                                else if (Common.GetParagraph(ref doc, "2012年", 1, Common.MatchMode.Text) != null)
                                {
                                    values["年份"] = "2012年";
                                }
                            }, CheckPrs.Mode.EQUAL));
                        ;

                        scorePoint.setDescription("Word.docx中，封面中应存在文字“2012年”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未存在文字“2012年”");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.2异常" + ex.Message);
                    }

                    // Score point 4.3 finds the content control whose alias val equals the
                    // literal, climbs to its enclosing block control and stores that control's
                    // text after Word.ExtendedMethods.TrimAll. The answer file's title control,
                    // processed the same way, supplies the expected text.
                    try
                    {
                        //评分点4.3 
                        ScorePoint scorePoint = new ScorePoint("4.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {

                                // The null-conditional on Body lets a body-less document produce
                                // null and skip the block. An alias element with no val makes
                                // Val.ToString() throw, which ends in the catch of this point.
                                SdtAlias a = doc.MainDocumentPart.Document.Body?.Descendants<SdtAlias>().Where(alias => alias.Val.ToString() == "标题").FirstOrDefault();
                                if (a != null)
                                {
                                    // Only a block-level control counts: Ancestors climbs from the
                                    // alias through sdtPr to an SdtBlock. A title control placed
                                    // inline, as an SdtRun, leaves the key unset.
                                    SdtBlock f = a.Ancestors<SdtBlock>().FirstOrDefault();
                                    if (f != null)
                                    {
                                        values["标题"] = Word.ExtendedMethods.TrimAll(f.InnerText);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        ;

                        scorePoint.setDescription("Word.docx中，文字“北京市政府信息公开工作年度报告”应位于封面页标题控件中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前标题控件未存在文字“北京市政府信息公开年度报告”");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.3异常" + ex.Message);
                    }

                    // Score point 4.4 prefers a block control that contains the literal and falls
                    // back to an ordinary paragraph. In the first branch the stored Contains
                    // result is true whenever s was found, because the same Contains test selected
                    // s.
                    try
                    {
                        //评分点4.4 
                        ScorePoint scorePoint = new ScorePoint("4.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                SdtBlock s = doc.MainDocumentPart.Document.Body.Descendants<SdtBlock>().Where(block => block.InnerText.Contains("北京市统计局•国家统计局北京调查总队")).FirstOrDefault();
                                if (s != null)
                                {
                                    values["北京市统计局•国家统计局北京调查总队"] = s.InnerText.Contains("北京市统计局•国家统计局北京调查总队");
                                }
                                else if (Common.GetParagraph(ref doc, "北京市统计局•国家统计局北京调查总队", 1, Common.MatchMode.Text) != null)
                                {
                                    values["北京市统计局•国家统计局北京调查总队"] = true;
                                }

                            }, CheckPrs.Mode.EQUAL));
                        ;

                        scorePoint.setDescription("Word.docx中，封面中应存在文字“北京市统计局•国家统计局北京调查总队”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前封面中未存在文字“北京市统计局•国家统计局北京调查总队”");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.4异常" + ex.Message);
                    }



                    // Score point 4.5 reads the text of the content control with the date alias
                    // and then checks its form. The raw trimmed text is stored first and turned
                    // into true only when it matches the pattern. A non-matching date stays as
                    // text and is compared raw with the answer's value.
                    try
                    {
                        //评分点4.5 
                        ScorePoint scorePoint = new ScorePoint("4.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                SdtAlias a = doc.MainDocumentPart.Document.Body?.Descendants<SdtAlias>().Where(alias => alias.Val.ToString() == "日期").FirstOrDefault();
                                if (a != null)
                                {
                                    SdtBlock f = a.Ancestors<SdtBlock>().FirstOrDefault();
                                    if (f != null)
                                    {
                                        values["日期"] = Word.ExtendedMethods.TrimAll(f.InnerText);
                                    }
                                    // The JObject indexer returns null for a missing name. When no
                                    // enclosing block was found this guard skips the pattern test,
                                    // and the key stays absent.
                                    if (values["日期"] != null)
                                    {
                                        // The pattern 二.*月 needs a 二 followed later by 月. 二〇一三年三月
                                        // matches and becomes true, while an Arabic-digit date
                                        // such as 2013年3月 does not match and stays as the trimmed
                                        // text.
                                        if (System.Text.RegularExpressions.Regex.IsMatch(values["日期"].ToString(), "二.*月"))
                                        {
                                            values["日期"] = true;
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        ;

                        scorePoint.setDescription("Word.docx中，文字“二〇一三年三月”应位于封面“日期”控件中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档封面日期控件内容错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.5异常" + ex.Message);
                    }

                    // Score point 4.6 decides whether the title control of the cover was moved,
                    // judged by the drawing anchor that contains it.
                    try
                    {
                        //评分点4.6 
                        ScorePoint scorePoint = new ScorePoint("4.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                // Val is tested for null before ToString here, so aliases without
                                // a val attribute are skipped and do not throw.
                                SdtAlias a = doc.MainDocumentPart.Document.Body?.Descendants<SdtAlias>().Where(s => s.Val != null && s.Val.ToString() == "标题").FirstOrDefault();
                                if (a != null)
                                {
                                    // A floating cover element is held in a wp:anchor. A title
                                    // control that is not inside a floating drawing gives null
                                    // here and leaves the key unset.
                                    OpenXmlElement ccc = a.Ancestors<DocumentFormat.OpenXml.Drawing.Wordprocessing.Anchor>().FirstOrDefault();
                                    if (ccc != null && ccc.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.PositionOffset>().Any())
                                    {
                                        // In an anchor, positionH precedes positionV, so when both
                                        // use a posOffset, LastOrDefault picks the vertical
                                        // offset, a number of EMUs in text. If the vertical
                                        // position is set by alignment instead, the last offset
                                        // found is the horizontal one.
                                        String rrr = ((DocumentFormat.OpenXml.Drawing.Wordprocessing.PositionOffset)ccc.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.PositionOffset>().LastOrDefault()).InnerText.ToString();

                                        // 默认位置为 2672715，位置有变化即视为已调整
                                        if (rrr != null && rrr != "2672715")
                                        {
                                            // Any offset text other than the literal counts as
                                            // adjusted, so even a one-EMU move passes. An
                                            // unchanged offset leaves the key unset, which then
                                            // has to match what the answer file produces.
                                            values["标题"] = true;
                                        }
                                    }
                                }

                            }, CheckPrs.Mode.EQUAL));
                        ;

                        scorePoint.setDescription("Word.docx中，应适当调整封面页控件位置（参考“封面样例.jpg”）");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前{key}控件位置未调整");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点4.6异常" + ex.Message);
                    }
                    #endregion

                    #region 五、正文内容
                    // Score point 5.1 passes when a paragraph matching the spaced text 本 报 告
                    // exists. Several later points locate paragraphs by the same spaced form, for
                    // example 6.1.1 and 10.1. Those lookups find their paragraphs only in a
                    // document where the spaces have been inserted.
                    try
                    {
                        //评分点5.1 
                        ScorePoint scorePoint = new ScorePoint("5.1", CheckPrs.CheckParagraphExists(ref user_doc, ref answer_doc,
                            "本 报 告", 1, Common.MatchMode.Text));

                        scorePoint.setDescription("Word.docx中，所有样式是“正文”的段落文本的，每两个字符之间应插入一个西文半角空格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未在正文段落每两个字符之间插入一个西文空格");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点5.1异常" + ex.Message);
                    }

                    #endregion

                    #region 六、插入超链接和脚注
                    // Score point 6.1.1 writes only on failure. If the paragraph is missing, has
                    // no hyperlink, its first hyperlink lacks history 1, or that hyperlink's text
                    // after TrimAll differs from the unspaced literal, hyperlink becomes false. A
                    // passing document leaves values without the key.
                    try
                    {
                        //评分点6.1.1
                        ScorePoint scorePoint = new ScorePoint("6.1.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                                {
                                    // The wrapper accepts a null paragraph. Because || stops at
                                    // the first true operand, isNull() is tested before any
                                    // element lookup runs on an empty wrapper.
                                    Word.Utils.MyOpenXmlElement paragraph一 = new Word.Utils.MyOpenXmlElement
                                        (Common.GetParagraph(ref doc, "统 计 局 队 政 府 网 站", 1, Common.MatchMode.Text));
                                    // history is the w:history attribute on a hyperlink, read as
                                    // text and compared with 1. The hyperlink used is the one
                                    // returned by Element("hyperlink", 1), and all later tests
                                    // refer to it.
                                    if (paragraph一.isNull() ||
                                        !paragraph一.HasElement("hyperlink") ||
                                        paragraph一.Element("hyperlink", 1).Value("history") != "1" ||
                                        Word.ExtendedMethods.TrimAll(paragraph一.Element("hyperlink", 1).InnerText)!= "统计局队政府网站")
                                    {
                                        values["hyperlink"] = false;
                                    }
                                }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应为正文第3段中红色标出的文字“统计局队政府网站”添加超链接");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“统计局队政府网站”未添加超链接");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1.1异常" + ex.Message);
                    }

                    // Score point 6.1.2 uses the same gate as 6.1.1, inverted. The empty block
                    // absorbs every failing case, and only a well-formed hyperlink reaches the
                    // else, which stores the hyperlink's target for comparison with the answer's
                    // target.
                    try
                    {
                        //评分点6.1.2
                        ScorePoint scorePoint = new ScorePoint("6.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                Word.Utils.MyOpenXmlElement paragraph二 = new Word.Utils.MyOpenXmlElement
                                    (Common.GetParagraph(ref doc, "统 计 局 队 政 府 网 站", 1, Common.MatchMode.Text));
                                if (paragraph二.isNull() ||
                                    !paragraph二.HasElement("hyperlink") ||
                                    paragraph二.Element("hyperlink", 1).Value("history") != "1" ||
                                    Word.ExtendedMethods.TrimAll(paragraph二.Element("hyperlink", 1).InnerText) != "统计局队政府网站") { }
                                else
                                {
                                    // A hyperlink's target is not in the element itself. The
                                    // element carries a relationship id, and the target lives in
                                    // the main part's hyperlink relationships under that id.
                                    string rId = paragraph二.Element("hyperlink", 1).Value("id");
                                    var hrel = doc.MainDocumentPart.HyperlinkRelationships.Where(h => h.Id == rId).FirstOrDefault();
                                    // Uri.ToString() gives the target as stored, so its text,
                                    // including letter case, is what gets compared. If no
                                    // relationship has that id, hrel is null here and the point
                                    // ends in its catch.
                                    values["hyperlink"] = hrel.Uri.ToString();
                                }
                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将超链接的“链接地址”设置为 “Http://www.bjstats.gov.cn”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“统计局队政府网站”未正确添加超链接");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1.2异常" + ex.Message);
                    }

                    // Score point 6.1.3 reads the colour for unvisited hyperlinks from each
                    // document's theme colour scheme, as the srgbClr val under hlink. The colour
                    // is not taken from any paragraph or run.
                    try
                    {
                        //评分点6.1.3 

                        ScorePoint scorePoint = new ScorePoint("6.1.3", CheckPrs.CheckThemeProperties(ref user_doc, ref answer_doc,
                            new List<string> { "clrScheme_hlink_srgbClr_val" },
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将超链接文字颜色在“访问前”设置为“标准色-绿色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前链接文字访问前颜色设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2异常" + ex.Message);
                    }

                    // Score point 6.1.4 is the visited-link counterpart of 6.1.3. It reads
                    // folHlink, the theme's followed-hyperlink colour.
                    try
                    {
                        //评分点6.1.4 

                        ScorePoint scorePoint = new ScorePoint("6.1.4", CheckPrs.CheckThemeProperties(ref user_doc, ref answer_doc,
                            new List<string> { "clrScheme_folHlink_srgbClr_val" },
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将超链接文字颜色在“访问后”设置为“标准色-紫色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前链接文字访问后颜色设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.1.4异常" + ex.Message);
                    }



                    // Score point 6.2.1 requires the footnote reference to come after the linked
                    // text within the same paragraph, which is located by the spaced anchor text.
                    try
                    {
                        //评分点6.2.1
                        ScorePoint scorePoint = new ScorePoint("6.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                                {
                                    Paragraph p = Common.GetParagraph(ref doc, "统 计 局 队 政 府 网 站", 1, Common.MatchMode.Text);
                                    if (p != null)
                                    {
                                        // Descendants reaches runs nested inside the hyperlink,
                                        // which is where the 站 of the linked text can be. Taking
                                        // the first match also means any earlier run containing 站
                                        // is the one used.
                                        Run r1 = p.Descendants<Run>().Where(r => r.InnerText.Contains("站")).FirstOrDefault();
                                        // Elements looks only at direct children of the paragraph.
                                        // A reference run placed inside the hyperlink is not
                                        // found, and the key stays unset.
                                        Run r2 = p.Elements<Run>().Where(r => r.Elements<FootnoteReference>().Any()).FirstOrDefault();
                                        // IsBefore is the SDK's document-order test. Both runs lie
                                        // in one paragraph, so it tells whether the anchor text
                                        // precedes the reference.
                                        if (r1 != null && r2 != null && r1.IsBefore(r2))
                                        {
                                            values["footnote"] = true;
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应在“统计局队政府网站”右侧添加脚注");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“统计局队政府网站”右侧未添加脚注");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2.1异常" + ex.Message);
                    }

                    // Score point 6.2.2 uses the overload that locates the section through the
                    // spaced anchor text and MatchMode.Text. footnotePr numFmt is read from those
                    // section properties, and the result carries no Mode argument.
                    try
                    {
                        //评分点6.2.2 

                        ScorePoint scorePoint = new ScorePoint("6.2.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "统 计 局 队 政 府 网 站", -1,
                           new List<string> { "footnotePr_numFmt_val" },
                           Common.MatchMode.Text));

                        scorePoint.setDescription("Word.docx中，应将脚注的“编号格式”设置为“①，②，③…”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前脚注格式设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2.2异常" + ex.Message);
                    }



                    // Score point 6.2.3 looks in the footnotes part, which also holds Word's
                    // separator and continuation-separator footnotes. Those contain separator
                    // marks and no text. The Length > 0 filter skips them and takes the first
                    // footnote that has text, trimmed.
                    try
                    {
                        //评分点6.2.3 
                        ScorePoint scorePoint = new ScorePoint("6.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                // A document without a footnotes part makes FootnotesPart null,
                                // and this point ends in its catch. Add is used below, so the key
                                // is written at most once per call.
                                if (doc.MainDocumentPart.FootnotesPart.Footnotes.Elements<Footnote>().Where(f => f.InnerText.Length > 0).FirstOrDefault() != null)
                                {
                                    values.Add("footnote", doc.MainDocumentPart.FootnotesPart.Footnotes.Elements<Footnote>().Where(f => f.InnerText.Length > 0).FirstOrDefault().InnerText.Trim());
                                }
                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应在页面底端的脚注位置中输入“Http://www.bjstats.gov.cn”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前页面底端脚注内容设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2.3异常" + ex.Message);
                    }

                    // Score point 6.2.4 finds the footnote whose text contains the address literal
                    // and reads the colour of its first paragraph.
                    try
                    {
                        //评分点6.2.4
                        ScorePoint scorePoint = new ScorePoint("6.2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                // string.Contains is ordinal and case-sensitive, so the literal
                                // has to appear with exactly this capitalisation inside one
                                // footnote.
                                Footnote f = doc.MainDocumentPart.FootnotesPart.Footnotes.Elements<Footnote>().Where(note => note.InnerText.Contains("Http://www.bjstats.gov.cn")).FirstOrDefault();
                                if (f != null)
                                {
                                    Paragraph p = f.Elements<Paragraph>().FirstOrDefault();
                                    if (p != null)
                                    {
                                        // The paragraph-level colour is gathered first and the
                                        // run's own color attribute second, into the same values.
                                        // If the second call writes color_val as well, the run
                                        // value is the one left, matching Word's rule that direct
                                        // run formatting overrides styles.
                                        Common.GetParagraphStyleProperties(ref doc, p, new List<string> { "color_val" }, ref values);
                                        // The run is chosen by containing H, the first letter of
                                        // the literal. Word may split the literal over several
                                        // runs, and the first run with an H is taken.
                                        Run r = p.Elements<Run>().Where(run => run.InnerText.Contains("H")).FirstOrDefault();
                                        if (r == null)
                                        {
                                            // If no run contains H, the first run that has any
                                            // text at all is used, so some colour is still read.
                                            r = p.Elements<Run>().Where(run => run.InnerText != "").FirstOrDefault();
                                        }
                                        if (r != null && r.RunProperties != null)
                                        {
                                            Common.GetChildAttributes(r.RunProperties, new List<string> { "color_val" }, ref values);
                                        }
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应将脚注内容“Http://www.bjstats.gov.cn”的“字体颜色”设置为“标准色-红色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前脚注颜色设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.2.4异常" + ex.Message);
                    }



                    // Score point 6.3.1 compares all field codes of the paragraph found by the
                    // text 电邮 in each document. Mode.EQUAL needs the whole instruction text to
                    // agree with the answer's, including whatever target it carries.
                    try
                    {
                        //评分点6.3.1
                        ScorePoint scorePoint = new ScorePoint("6.3.1", CheckPrs.CheckParagraphAllFieldCodes(ref user_doc, ref answer_doc,
                         "电邮", 1, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应为联系方式中的“电邮：”右侧的文本“tiak@bjstats.gov.cn”添加“电子邮件地址”链接");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前电子邮件地址链接设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3.1异常" + ex.Message);
                    }

                    // Score point 6.3.2 compares the field results of the same paragraph, the text
                    // the fields display, with the answer's. A link with the right target but
                    // different display text fails here even after passing 6.3.1.
                    try
                    {
                        //评分点6.3.2
                        ScorePoint scorePoint = new ScorePoint("6.3.2", CheckPrs.CheckParagraphAllFieldResult(ref user_doc, ref answer_doc,
                            "电邮", 1, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，“电子邮件地址(E):”一栏中的地址，应与上方“要显示的文字(T)”一栏中的内容一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前“要显示的文字(T)”设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点6.3.2异常" + ex.Message);
                    }
                    #endregion

                    #region 七、插入表格
                    // Score point 7.1.1 judges the conversion to a table only by table 1's row and
                    // column counts compared with the answer's. The cell text is not compared.
                    try
                    {
                        //评分点7.1.1 
                        ScorePoint scorePoint = new ScorePoint("7.1.1", CheckPrs.CheckTableProperties(ref user_doc, ref answer_doc,
                            1, new List<string> { "row_count", "column_count" }, CheckPrs.Mode.EQUAL,
                            true));

                        scorePoint.setDescription("Word.docx中，应将标题“（三）咨询情况”下用蓝色标记的段落转换为表格");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将蓝色标记段落转换为表格");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.1异常" + ex.Message);
                    }

                    // Score point 7.1.2 reads table 1's preferred width and width type, and turns
                    // a percentage close to full width into true.
                    try
                    {
                        //评分点7.1.2 
                        ScorePoint scorePoint = new ScorePoint("7.1.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                // values is a ref parameter, so this assignment replaces the
                                // object the caller will compare, and anything it held before is
                                // dropped.
                                values = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "tblW_w", "tblW_type" }, true);
                                if (values["tblW_w"] != null)
                                {
                                    // Trim('%') removes only leading and trailing percent signs.
                                    // double.Parse uses the current culture and throws on
                                    // non-numeric text, which ends in the bracketed catch message.
                                    double tblW_w = double.Parse(values["tblW_w"].ToString().Trim(new char[] { '%' }));
                                    // Worked examples: 100% parses to 100 and becomes true, and
                                    // 99.6% is also true. A width stored as 5000, in fiftieths of
                                    // a percent, falls outside the range and stays the raw string,
                                    // which cannot equal a true produced from the answer file.
                                    if (tblW_w >= 99.5 && tblW_w <= 100)
                                    {
                                        values["tblW_w"] = true;
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));
                        
                        scorePoint.setDescription("Word.docx中，应将表格设置为与“页面等宽”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前表格未设置与页面同宽");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.2异常!(" + ex.Message + ")");
                    }

                    // Score point 7.1.3 reads field codes and field results of row 5, column 2 of
                    // table 1, matching the cell named in the wrong-answer messages.
                    try
                    {
                        //评分点7.1.3 
                        ScorePoint scorePoint = new ScorePoint("7.1.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                values = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 5, 2, new List<string> { "all_field_codes", "all_field_result" }, 1);
                                // Any code containing =SUM is collapsed to {=SUM}, so =SUM(ABOVE)
                                // and =SUM(B2:B4) compare equal. A formula that adds cells with +
                                // keeps its raw text.
                                if (values["all_field_codes"] != null && values["all_field_codes"].ToString().Contains("=SUM"))
                                {
                                    values["all_field_codes"] = "{=SUM}";
                                }
                                if (values["all_field_result"] != null)
                                {
                                    // Commas are stripped, so a displayed 1,846 becomes 1846 and
                                    // thousands separators do not matter for the value comparison.
                                    values["all_field_result"] = values["all_field_result"].ToString().Replace(",", "");
                                }
                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，运用公式计算表格“合计”行第2列单元格的合计值，且单元格的值应为“1846”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // Each key gets its own message in this JObject template, so a wrong
                        // formula and a wrong value are reported with different texts.
                        scorePoint.setWrongInfoTemplet(new Newtonsoft.Json.Linq.JObject {
                                                        { "all_field_codes", "当前第5行2列单元格公式设置错误" },
                                                        { "all_field_result", "当前第5行2列单元格值错误" },
                                                    });

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.3异常" + ex.Message);
                    }

                    // Score point 7.1.4 compares only the last switch of the same cell's formula,
                    // the part that carries the number format.
                    try
                    {
                        //评分点7.1.4 
                        ScorePoint scorePoint = new ScorePoint("7.1.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                values = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 5, 2, new List<string> { "all_field_codes" }, 1);
                                if (values["all_field_codes"] != null)
                                {
                                    // Split on backslash keeps what follows the last one. For the
                                    // code =SUM(ABOVE) \# "0.00" it returns # "0.00", spaces
                                    // included. A code with no switch is returned whole.
                                    values["all_field_codes"] = values["all_field_codes"].ToString().Split('\\').LastOrDefault();
                                }

                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应设置“合计”行第2列单元格的“数值格式”，并与“图表样例.jpg”保持一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前第5行2列单元格“数值格式”设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.4异常" + ex.Message);
                    }




                    // Score point 7.1.5 repeats 7.1.3 for row 5, column 3, with a different
                    // normalisation of the result.
                    try
                    {
                        //评分点7.1.5 
                        ScorePoint scorePoint = new ScorePoint("7.1.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                values = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 5, 3, new List<string> { "all_field_codes", "all_field_result" }, 1);
                                if (values["all_field_codes"] != null && values["all_field_codes"].ToString().Contains("=SUM"))
                                {
                                    values["all_field_codes"] = "{=SUM}";
                                }
                                if (values["all_field_result"] != null)
                                {
                                    // Only the text before the first dot is kept, so 100.00 and
                                    // 100 both become 100. Unlike 7.1.3, commas are not removed,
                                    // so 1,000 would stay as it is.
                                    values["all_field_result"] = values["all_field_result"].ToString().Split('.').First();
                                }
                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，运用公式计算表格“合计”行第3列单元格的合计值，且单元格的值应为“100”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet(new Newtonsoft.Json.Linq.JObject {
                                                        { "all_field_codes", "当前第5行3列单元格公式设置错误" },
                                                        { "all_field_result", "当前第5行3列单元格值错误" },
                                                    });

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.5异常" + ex.Message);
                    }

                    // Score point 7.1.6 repeats the last-switch comparison of 7.1.4 for column 3
                    // of row 5.
                    try
                    {
                        //评分点7.1.6 
                        ScorePoint scorePoint = new ScorePoint("7.1.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                values = GetPrs.GetTableCellParagraphProperties(ref doc, 1, 5, 3, new List<string> { "all_field_codes" }, 1);
                                if (values["all_field_codes"] != null)
                                {
                                    values["all_field_codes"] = values["all_field_codes"].ToString().Split('\\').LastOrDefault();
                                }
                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应设置“合计”行第3列单元格的“数值格式”，并与“图表样例.jpg”保持一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前第5行3列单元格“数值格式”设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.6异常" + ex.Message);
                    }

                    // Score point 7.1.7 checks two things: that the first table uses a named table
                    // style other than the default grid, and its last-row look flag.
                    try
                    {
                        //评分点7.1.7 
                        ScorePoint scorePoint = new ScorePoint("7.1.7", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                MainDocumentPart mainPart = doc.MainDocumentPart;
                                // Elements<Table> sees only tables placed directly under the body.
                                // A table inside a content control or another table is not found,
                                // and the style key stays unset.
                                Table tbl = mainPart?.Document?.Body?.Elements<Table>().FirstOrDefault();
                                if (tbl != null)
                                {
                                    TableStyle tableStyle = tbl.Descendants<TableStyle>().FirstOrDefault();

                                    if (tableStyle != null && tableStyle.Val != null)
                                    {
                                        // tblStyle holds a style id, not a display name. The id is
                                        // resolved through GetStyleById so the comparison can be
                                        // made against the built-in name.
                                        string tableStyleId = tableStyle.Val.ToString();

                                        Style style = Common.GetStyleById(ref doc, tableStyleId);
                                        if (style != null && style.StyleName != null)
                                        {
                                            string tableStyleName = style.StyleName.Val.ToString();
                                            // Table Grid is the style Word gives a plain new
                                            // table, so any other named style counts as applied. A
                                            // table with no tblStyle leaves the key unset.
                                            if (tableStyleName != null && tableStyleName != "Table Grid")
                                            {
                                                values["style"] = true;
                                            }
                                        }
                                    }
                                }

                                // The whole object returned by GetTableProperties is stored under
                                // this key. The comparison therefore covers whatever that object
                                // holds for tblLook_lastRow in each file.
                                values["tblLook_lastRow"] =GetPrs.GetTableProperties(ref doc, 1, new List<string> { "tblLook_lastRow" }, true);

                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应为表格套用一种“表格样式”，并显示“汇总行”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未为表格应用一个的表格样式,或未显示“汇总行”");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.7异常" + ex.Message);
                    }

                    // Score point 7.1.8 reads keepNext on paragraphs in the cells of table 1
                    // selected by the numeric arguments. keepNext is the property Word uses to
                    // keep a row on the same page as the next one. This point carries 0.5.
                    try
                    {
                        //评分点7.1.8
                        ScorePoint scorePoint = new ScorePoint("7.1.8", CheckPrs.CheckTableCellsParagraphProperties(ref user_doc, ref answer_doc,
                            1, 1, 1, 4, 1, new List<string> { "keepNext" }, 1, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，表格中所有行应总是位于一页中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未设置表格中所有行总是位于一页中");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.1.8异常" + ex.Message);
                    }
                    #endregion

                    #region 八、插入图表
                    // Score point 7.2.1 checks the chart's type and the data it draws from. Both
                    // keys are reported through the {key} template.
                    try
                    {
                        //评分点7.2.1
                        ScorePoint scorePoint = new ScorePoint("7.2.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                                {
                                    // GetChart's element is wrapped so absent parts can be
                                    // queried. When no chart exists the lambda returns early and
                                    // writes nothing.
                                    Word.Utils.MyOpenXmlElement chart = new Word.Utils.MyOpenXmlElement(Common.GetChart(ref doc, 1));
                                    if (chart.isNull())
                                    {
                                        return;
                                    }

                                    // The type is a boolean test for a pie3DChart element, so any
                                    // other chart type gives false, not its type name.
                                    values["图表类型"] = chart.HasElement("pie3DChart");
                                    // The category data comes from GetPieChartCategoryAxisData and
                                    // is compared as returned against the answer chart's category
                                    // data.
                                    values["数据来源"] = GetPrs.GetPieChartCategoryAxisData(ref doc, 1, true, true);

                                }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，表格下方的空行中应存在一个“三维饼图”（基于该表格的第 1、2 列数据）");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前图表【{key}】设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.1异常" + ex.Message);
                    }

                    // Score point 7.2.2 records whether the pie's 3-D shape has a top bevel and a
                    // bottom bevel. The answer file's pattern of present and absent bevels is the
                    // reference.
                    try
                    {
                        //评分点7.2.2

                        ScorePoint scorePoint = new ScorePoint("7.2.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                                {
                                    Word.Utils.MyOpenXmlElement chart = new Word.Utils.MyOpenXmlElement(Common.GetChart(ref doc, 1));
                                    if (chart.isNull())
                                    {
                                        return;
                                    }

                                    Newtonsoft.Json.Linq.JObject bevels = new Newtonsoft.Json.Linq.JObject();
                                    // isNull() is true when no bevelT exists, so each flag reads
                                    // true for no bevel and false for a bevel of any kind. Bevel
                                    // width and height are not compared.
                                    bevels.Add("顶部棱台", chart.Element("pie3DChart", 1).Element("sp3d", 1).Element("bevelT", 1).isNull());
                                    bevels.Add("底部棱台", chart.Element("pie3DChart", 1).Element("sp3d", 1).Element("bevelB", 1).isNull());
                                    // Both flags sit in one nested object under a single key. A
                                    // difference in either gives one message for the 3-D format
                                    // key.
                                    values["三维格式"] = bevels;

                                }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应设置“三维饼图”的“三维格式”，并与“图表样例.jpg”保持一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前图表【{key}】设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.2异常" + ex.Message);
                    }

                    // Score point 7.2.3 compares the chart's rotation around the vertical axis,
                    // which a 3-D pie uses as the angle of its first slice.
                    try
                    {
                        //评分点7.2.3

                        ScorePoint scorePoint = new ScorePoint("7.2.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                                {
                                    Word.Utils.MyOpenXmlElement chart = new Word.Utils.MyOpenXmlElement(Common.GetChart(ref doc, 1));
                                    if (chart.isNull())
                                    {
                                        return;
                                    }

                                    values["第一扇区起始角度"] = chart.Element("view3D", 1).Element("rotY", 1).Value("val");
                                    if (values["第一扇区起始角度"] != null)
                                    {
                                        double angle = 0;
                                        // TryParse sets angle to 0 when the text is not a number.
                                        // Unparsable text is therefore handled like 0 and left as
                                        // the raw string.
                                        double.TryParse(values["第一扇区起始角度"].ToString(), out angle);
                                        // Any non-zero rotation becomes true: 90 and 270 both
                                        // pass, while 0 stays 0. The answer file must also have a
                                        // non-zero rotation for the two to compare equal.
                                        if (angle != 0)
                                        {
                                            values["第一扇区起始角度"] = true;
                                        }
                                    }

                                }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应设置“三维饼图”的“角度”，并与“图表样例.jpg”保持一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前图表【{key}】设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.3异常" + ex.Message);
                    }

                    // Score point 7.2.4 compares the legend position value directly, one of the
                    // DrawingML codes such as r, l, t, b or tr. It must equal the answer's code
                    // exactly.
                    try
                    {
                        //评分点7.2.4

                        ScorePoint scorePoint = new ScorePoint("7.2.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                                {
                                    Word.Utils.MyOpenXmlElement chart = new Word.Utils.MyOpenXmlElement(Common.GetChart(ref doc, 1));
                                    if (chart.isNull())
                                    {
                                        return;
                                    }

                                    values["图例位置"] = chart.Element("legend", 1).Element("legendPos", 1).Value("val");

                                }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应设置“三维饼图”的“图例位置”，并与“图表样例.jpg”保持一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前图表【{key}】设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.4异常" + ex.Message);
                    }

                    // Score point 7.2.5 reads the data-label position of the pie series and
                    // accepts two positions as equivalent.
                    try
                    {
                        //评分点7.2.5

                        ScorePoint scorePoint = new ScorePoint("7.2.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                                {
                                    // The lookup result replaces values entirely, as in 7.1.2, so
                                    // only the one key remains.
                                    values = GetPrs.GetChartProperties(ref doc, 1, new List<string>()
                                    {
                                        "pie3DChart_ser_dLbls_dLblPos_val"
                                    });

                                    // Worked examples: bestFit or inEnd becomes true, while ctr or
                                    // outEnd stays as the string. A missing key stays absent.
                                    if (values["pie3DChart_ser_dLbls_dLblPos_val"] != null)
                                    {
                                        string resString = (string)values["pie3DChart_ser_dLbls_dLblPos_val"];
                                        // 基于现实情况以及用户使用习惯来看，以下的 dLblPos 都应该合理
                                        if (resString == "bestFit" || resString == "inEnd")
                                        {
                                            values["pie3DChart_ser_dLbls_dLblPos_val"] = true;
                                        }
                                    }

                                }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应设置“三维饼图”的“数据标签位置”，并与“图表样例.jpg”保持一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前数据标签位置未设置为正确");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.5常!(" + ex.Message + ")");
                    }

                    // Score point 7.2.6 compares the number format code of the series' data labels
                    // as text. Codes such as 0% and 0.00% therefore count as different.
                    try
                    {
                        //评分点7.2.6

                        ScorePoint scorePoint = new ScorePoint("7.2.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                                {
                                    Word.Utils.MyOpenXmlElement chart = new Word.Utils.MyOpenXmlElement(Common.GetChart(ref doc, 1));
                                    if (chart.isNull())
                                    {
                                        return;
                                    }
                                    values["数据标签数字格式"] = chart.Element("pie3DChart", 1).Element("ser", 1).Element("dLbls", 1).Element("numFmt", 1).Value("formatCode");

                                }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应设置“三维饼图”的“数字格式”，并与“图表样例.jpg”保持一致");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前图表【{key}】设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.2.6异常" + ex.Message);
                    }

                    #endregion

                    #region 九、插入表格和图表题注及交叉引用
                    // Score point 7.3.1 looks for an automatic caption directly above the table by
                    // comparing field codes rather than text.
                    try
                    {
                        //评分点7.3.1
                        ScorePoint scorePoint = new ScorePoint("7.3.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                                {
                                    // Starting at table 1 and moving up, the first paragraph found
                                    // is taken. The cast gives null when that element is not a
                                    // Paragraph, and then nothing is written.
                                    Paragraph header = Common.GetElementStartWithElement(ref doc, Common.GetTable(ref doc, 1), "p", 1, Common.Direction.Up) as Paragraph;
                                    if (header != null)
                                    {
                                        // Field codes are compared, so a caption typed by hand,
                                        // which has text but no SEQ field, does not match an
                                        // automatic caption's codes.
                                        values["题注“表1”"] = Common.GetParagraphAllFieldCodes(header);
                                    }
                                }, CheckPrs.Mode.EQUAL));
                        scorePoint.setDescription("Word.docx中，应在“表格上方”插入格式为“表 1”的自动“题注”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3.1异常" + ex.Message);
                    }

                    // Score point 7.3.2 compares the field codes of a caption paragraph taken by
                    // position.
                    try
                    {
                        //评分点7.3.2
                        ScorePoint scorePoint = new ScorePoint("7.3.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                                {
                                    // The search moves down from table 1, not from the chart. The
                                    // first paragraph after the table is the one whose codes are
                                    // compared.
                                    Paragraph footer = Common.GetElementStartWithElement(ref doc, Common.GetTable(ref doc, 1), "p", 1, Common.Direction.Down) as Paragraph;

                                    if (footer != null)
                                    {
                                        values["题注“图表一”"] = Common.GetParagraphAllFieldCodes(footer);
                                    }

                                }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应在“饼图下方”插入格式为“图表一”的自动“题注”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3.2异常" + ex.Message);
                    }


                    // Score point 7.3.3 compares the displayed results of the cross-reference
                    // fields in the two paragraphs above the table. It carries 1.2, the largest
                    // weight in this method.
                    try
                    {
                        //评分点7.3.3
                        ScorePoint scorePoint = new ScorePoint("7.3.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                                {
                                    // p1 is the third paragraph above the table and p2 the second,
                                    // so their runs are joined in document order. The paragraph
                                    // directly above, the caption checked by 7.3.1, is left out.
                                    Paragraph p1 = Common.GetElementStartWithElement(ref doc, Common.GetTable(ref doc, 1), "p", 3, Common.Direction.Up) as Paragraph;
                                    Paragraph p2 = Common.GetElementStartWithElement(ref doc, Common.GetTable(ref doc, 1), "p", 2, Common.Direction.Up) as Paragraph;
                                    if (p1 == null || p2 == null)
                                    {
                                        return;
                                    }

                                    List<Run> rs = new List<Run>();
                                    rs.AddRange(p1.Elements<Run>());
                                    rs.AddRange(p2.Elements<Run>());
                                    // Only field results are gathered, so a plain typed 表1 with no
                                    // field contributes nothing. TrimBlank is applied to the
                                    // joined result before comparison.
                                    values["题注交叉引用"] = Common.TrimBlank(Common.GetRunsAllFieldResult(rs));

                                }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应为表格上方红色标出的文本“表1”，“图表一”设置交叉引用");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(1.2);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前{key}设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.3.3异常" + ex.Message);
                    }

                    #endregion

                    #region 十、给图表设置格式
                    // Score point 7.4.1 checks that the caption above the table has keepNext,
                    // which holds that paragraph on the same page as the table that follows it.
                    try
                    {
                        //评分点7.4.1
                        ScorePoint scorePoint = new ScorePoint("7.4.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                                {
                                    Paragraph caption = Common.GetElementStartWithElement(ref doc, Common.GetTable(ref doc, 1), "p", 1, Common.Direction.Up) as Paragraph;
                                    if (caption != null)
                                    {
                                        Word.Utils.MyOpenXmlElement paragraph = new Word.Utils.MyOpenXmlElement(caption);
                                        values["表格与题注"] = paragraph.HasElement("keepNext");
                                    }

                                }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，表格与其题注应始终位于同一页中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前{key}未始终位于同一页中");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4.1异常" + ex.Message);
                    }

                    try
                    {
                        //评分点7.4.2
                        ScorePoint scorePoint = new ScorePoint("7.4.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                                {
                                    // GetAll wraps every Paragraph in the document. The point
                                    // passes if any paragraph holds both a chart and keepNext, so
                                    // the chart is kept with what follows it, wherever that
                                    // paragraph is.
                                    values["饼图与题注"] = Word.Utils.MyOpenXmlElement.GetAll<Paragraph>(ref doc).Where(p => p.HasElement("chart") && p.HasElement("keepNext")).Count() > 0;
                                }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，饼图与其题注应始终位于同一页中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前{key}未始终位于同一页中");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点7.4.2异常" + ex.Message);
                    }
                    #endregion

                    #region 十一、生成目录
                    // Score point 8.1 finds a paragraph by the text TOC, which appears in a
                    // table-of-contents field instruction. A list typed by hand, without the
                    // field, does not contain it.
                    try
                    {
                        //评分点8.1 
                        ScorePoint scorePoint = new ScorePoint("8.1", CheckPrs.CheckParagraphExists(ref user_doc, ref answer_doc,
                            "TOC", 1, Common.MatchMode.Text));

                        scorePoint.setDescription("Word.docx中，封面页与正文之间应插入目录");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未插入目录");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.1异常" + ex.Message);
                    }





                    try
                    {
                        //评分点8.2 
                        ScorePoint scorePoint = new ScorePoint("8.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                // The same TOC paragraph is looked up again here. Without it the
                                // lambda returns and leaves result unset.
                                Paragraph toc = Common.GetParagraph(ref doc, "TOC", 1, Common.MatchMode.Text);
                                if (toc == null)
                                {
                                    return;
                                }
                                // Worked example: an instruction such as TOC \o "1-3" \h \z \t
                                // "题注,3" contains 1-3, heading levels 1 to 3 through \o, and 题注,
                                // the caption style through \t. That gives true. Without the \t
                                // part the result is false.
                                values["result"] = toc.InnerText.Contains("1-3") && toc.InnerText.Contains("题注");
                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，目录中应包含样式为“标题 1”、“标题 2”、“标题 3”的标题、表格题注、图表题注及对应页码");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前目录内容设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.2异常" + ex.Message);
                    }

                    // Score point 8.3 finds the two caption paragraphs by their text, with the
                    // space between label and number, and compares their style names with the
                    // answer's.
                    try
                    {
                        //评分点8.3 
                        ScorePoint scorePoint = new ScorePoint("8.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref answer_doc,
                            new Newtonsoft.Json.Linq.JObject
                            {
                                { "表 1", 1 },
                                { "图表 一", 1 },
                            },
                            new List<string> { "name_val" },
                            Common.MatchMode.Text,
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，目录中表格题注和图表题注与“标题 3”处于同一级别显示");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前{key}未与“标题3“处于同一级别显示");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.3异常" + ex.Message);
                    }

                    // Score point 8.4 compares which section each named paragraph falls in, the
                    // cover title and the TOC paragraph, against the answer file. It carries 0.6.
                    try
                    {
                        //评分点8.4 
                        ScorePoint scorePoint = new ScorePoint("8.4", CheckPrs.CheckSectionIndexOfParagraphs(ref user_doc, ref answer_doc,
                            new Newtonsoft.Json.Linq.JObject
                            {
                                { "北京市政府信息公开工作年度报告", 1 },
                                { "TOC", 1 }
                            },
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，目录页与封面页应位于第1节中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.6);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前目录与封面页未同在第一节");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点8.4异常" + ex.Message);
                    }
                    #endregion

                    #region 十二、双栏显示
                    // Score point 9.1 locates the body text with a regex. 本\s*报\s*告 allows any run
                    // of whitespace, none included, between the three characters, so 本报告, 本 报 告
                    // and 本  报 告 all match. cols_num is then read from that paragraph's section.
                    try
                    {
                        //评分点9.1 
                        ScorePoint scorePoint = new ScorePoint("9.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "本\\s*报\\s*告", 1,
                            new List<string> { "cols_num" },
                            Common.MatchMode.Regex));

                        scorePoint.setDescription("Word.docx中，应将除封面页、目录页、前述 6.中制作的表格、图表及相关题注“以外”的其他文档内容分为“两栏”显示");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未将其他文档内容分为两栏显示");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.1异常" + ex.Message);
                    }

                    try
                    {
                        //评分点9.2 
                        ScorePoint scorePoint = new ScorePoint("9.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                // 倒数第二个分节符所在段落有内容，且其分栏数为2
                                SectionProperties sectionPr = Common.GetSectionProperties(ref doc, -2);
                                // Only a section with a columns element is considered. A section
                                // without one leaves result unset.
                                if (sectionPr != null && sectionPr.Elements<Columns>().Any())
                                {
                                    // A section break in the body is stored inside a paragraph's
                                    // properties. The body's final sectPr has no Paragraph
                                    // ancestor, so paragraph would be null there.
                                    Paragraph paragraph = sectionPr.Ancestors<Paragraph>().FirstOrDefault();
                                    // ColumnCount is the num attribute. The null-conditional turns
                                    // an absent num into a null count and avoids an exception.
                                    String count = sectionPr.Elements<Columns>().FirstOrDefault().ColumnCount?.InnerText.ToString();
                                    // A non-empty paragraph that carries a two-column break is
                                    // what a continuous break after the last text leaves behind
                                    // when it balances the final page. An empty break paragraph,
                                    // or a num other than 2, fails.
                                    if (paragraph != null && paragraph.InnerText.Length > 0 && count != null && count == "2")
                                    {
                                        values["result"] = true;
                                    }
                                }

                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，最后一页内容应自动平衡显示在“左右两栏”中");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        scorePoint.setWrongInfoTemplet("当前最后一页内容未平衡显示在“左右两栏”中");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点9.2异常" + ex.Message);
                    }
                    #endregion

                    #region 十三、设置页码
                    // Score point 10.1 checks two things in the section that holds the body's
                    // opening text: that page numbering starts at 1, and that the section's
                    // default header contains a PAGE field.
                    try
                    {
                        //评分点10.1 
                        ScorePoint scorePoint = new ScorePoint("10.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                SectionProperties s = Common.GetSectionProperties(ref doc, "本 报 告 是 根 据", 1, Common.MatchMode.Text);
                                // Every sectPr in document order. The loop below counts positions
                                // so that the index of s is known when walking backwards. A null
                                // Body makes ss null, and the foreach throws into this point's
                                // catch.
                                IEnumerable<SectionProperties> ss = doc.MainDocumentPart.Document.Body?.Descendants<SectionProperties>();
                                // After the loop, ee is the 1-based position of s when s is found.
                                // If s is not among them, ee ends as the total count.
                                var ee = 0;
                                foreach (var e in ss)
                                {
                                    ee++;
                                    if (e.Equals(s))
                                    {
                                        break;
                                    }
                                }
                                // With titlePg set, a start of 1 is required when this section has
                                // its own pgNumType. Otherwise the start is looked up in earlier
                                // sections.
                                if (s != null && s.Elements<TitlePage>().Any())
                                {
                                    PageNumberType page = s.Elements<PageNumberType>().FirstOrDefault();
                                    if (page != null && page.Start != null)
                                    {
                                        values["page"] = (page.Start.Value == 1);
                                    }
                                    else if (page == null)
                                    // 这里面包含了 封皮页 没有 分节符的情况，此时我们应该向前继续寻找 PageNumberType
                                    {
                                        // Trace with s as the third sectPr, so ee = 3. On the
                                        // first pass ee = 2, and ElementAt(2) is s again, counting
                                        // from zero. Then ee = 1 gives the second, ee = 0 the
                                        // first, and ee = -1 breaks with s on the first sectPr.
                                        while (!s.Elements<PageNumberType>().Any())
                                        {
                                            ee--;
                                            if (ee < 0)
                                                break;
                                            if (ee >= 0)
                                                s = ss.ElementAt(ee);
                                        }
                                        PageNumberType pageThisTime = s.Elements<PageNumberType>().FirstOrDefault();
                                        if (pageThisTime != null && pageThisTime.Start != null)
                                        {
                                            // Here a start of 0 also passes, while the direct
                                            // branch above and the one below require exactly 1.
                                            values["page"] = (pageThisTime.Start.Value == 1 || pageThisTime.Start.Value == 0);
                                        }
                                    }


                                }
                                else if (s != null && !s.Elements<TitlePage>().Any())
                                {
                                    PageNumberType page = s.Elements<PageNumberType>().FirstOrDefault();
                                    if (page != null && page.Start != null)
                                    {
                                        values["page"] = (page.Start.Value == 1);
                                    }
                                }

                                // The default header of the same section is fetched by the same
                                // anchor text. Only its first paragraph is searched for the PAGE
                                // field.
                                DocumentFormat.OpenXml.Wordprocessing.Header h = Common.GetHeader(ref doc, "本 报 告 是 根 据", 1, "default");
                                DocumentFormat.OpenXml.Wordprocessing.Paragraph pAllFieldsCode = h?.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().FirstOrDefault();
                                if (pAllFieldsCode != null)
                                {
                                    // The non-ref overload returns a JObject. If it has no
                                    // all_field_codes entry, the indexer gives null and ToString
                                    // throws into the catch.
                                    if (Common.GetParagraphStyleProperties(pAllFieldsCode, new List<string>() { "all_field_codes" })["all_field_codes"].ToString().Contains("{PAGE}"))
                                    {
                                        values.Add("all_field_codes", true);
                                    }
                                }
                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，正文页码应从第1页开始");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前正文页码未从1开始");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }

                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.1异常" + ex.Message);
                    }

                    // Score point 10.2 replaces values with the text of the first-page header of
                    // the TOC's section, but only when a TOC paragraph exists. That text must
                    // equal the answer's under Mode.EQUAL.
                    try
                    {
                        //评分点10.2 
                        ScorePoint scorePoint = new ScorePoint("10.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                if (Common.GetParagraph(ref doc, "TOC", 1, Common.MatchMode.Text) != null)
                                {
                                    values = GetPrs.GetHeaderProperties(ref doc, "TOC", 1, "first", new List<string> { "text" });
                                }
                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，封面页和目录页应不包含页眉");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前目录页和封面页页眉存在内容");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.2异常" + ex.Message);
                    }

                    // Score point 10.3 reads the default header of the body's section, the header
                    // Word shows on odd pages when even and odd headers differ.
                    try
                    {
                        //评分点10.3 
                        ScorePoint scorePoint = new ScorePoint("10.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                DocumentFormat.OpenXml.Wordprocessing.Header h = Common.GetHeader(ref doc, "本 报 告", 1, "default");
                                if (h != null)
                                {
                                    DocumentFormat.OpenXml.Wordprocessing.Paragraph pAllFieldsCode = h.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().FirstOrDefault();
                                    if (pAllFieldsCode != null)
                                    {
                                        // The field codes of the header's first paragraph go into
                                        // values, and they are compared with the answer's codes in
                                        // full.
                                        Common.GetParagraphStyleProperties(ref doc, pAllFieldsCode, new List<string>() { "all_field_codes" }, ref values);
                                    }
                                }

                                if (h != null)
                                {
                                    // The document title inserted as a property appears in the
                                    // header as a content control. Its alias, read through the
                                    // wrapper, must equal the literal.
                                    DocumentFormat.OpenXml.Wordprocessing.SdtProperties s = h.Descendants<DocumentFormat.OpenXml.Wordprocessing.SdtProperties>().FirstOrDefault();
                                    if (s == null)
                                    {
                                        // Returning here keeps any field codes already written, so
                                        // they are still compared even when no control exists.
                                        return;
                                    }

                                    if (new Word.Utils.MyOpenXmlElement(s).Element("alias", 1).Value("val") == "标题")
                                    {
                                        values["标题"] = true;
                                    }
                                }

                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，奇数页页眉内容中，应包含文档标题属性及页码");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前奇数页页眉未包含文档标题属性及页码");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.3异常" + ex.Message);
                    }

                    try
                    {
                        //评分点10.4 

                        ScorePoint scorePoint = new ScorePoint("10.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                // Score point 10.4 needs a run whose whole text is U+3000, the
                                // ideographic full-width space. Two such spaces in one run, or the
                                // space merged into a run with other text, do not count.
                                DocumentFormat.OpenXml.Wordprocessing.Header h = Common.GetHeader(ref doc, "本 报 告", 1, "default");
                                if (h != null)
                                {
                                    values["result"] = h.Descendants<Run>().Where(r => r.InnerText == "\u3000").Any();
                                }
                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，奇数页页眉内容中，文档标题属性及页码之间，应以“全角空格”分隔");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档标题属性及页码未以“全角空格”分隔");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.4异常" + ex.Message);
                    }





                    // Score point 10.5 compares the justification of the default header with the
                    // answer's value, read by the same anchor text and occurrence as 10.3 and
                    // 10.4.
                    try
                    {
                        //评分点10.5 
                        ScorePoint scorePoint = new ScorePoint("10.5", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc,
                            "本 报 告",
                            1,
                            "default",
                            new List<string> { "jc_val" }));


                        scorePoint.setDescription("Word.docx中，应将奇数页页眉内容“右对齐”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前奇数页页眉内容【对齐方式】设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.5异常" + ex.Message);
                    }


                    // Score point 10.6 reads the bottom border style of the default header and
                    // accepts several line styles as equivalent.
                    try
                    {
                        //评分点10.6 
                        ScorePoint scorePoint = new ScorePoint("10.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                                (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                                {
                                    values = GetPrs.GetHeaderProperties(ref doc, "本 报 告", 1, "default", new List<string> { "pBdr_bottom_val" });
                                    if (values["pBdr_bottom_val"] != null)
                                    {
                                        // Worked examples: single, double and the three thinThick
                                        // gap styles become true. dotted, or a thickThin style,
                                        // stays as text and is compared raw with the answer.
                                        if (((object)values["pBdr_bottom_val"]).ToString() == "thinThickSmallGap" ||
                                            ((object)values["pBdr_bottom_val"]).ToString() == "thinThickMediumGap" ||
                                            ((object)values["pBdr_bottom_val"]).ToString() == "thinThickLargeGap" ||
                                            ((object)values["pBdr_bottom_val"]).ToString() == "single" ||
                                            ((object)values["pBdr_bottom_val"]).ToString() == "double")
                                        {
                                            values["pBdr_bottom_val"] = true;
                                        }
                                    }
                                }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应在奇数页页眉内容下方插入横线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前奇数页页眉下方分隔线类型设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.6异常!(" + ex.Message + ")");
                    }

                    // Score point 10.7 compares the colour of the default header's bottom border
                    // with the answer's value.
                    try
                    {
                        //评分点10.7 
                        ScorePoint scorePoint = new ScorePoint("10.7", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc,
                           "本 报 告",
                           1,
                           "default",
                           new List<string> { "pBdr_bottom_color" }));

                        scorePoint.setDescription("Word.docx中，应将奇数页页眉内容下方横线的颜色设置为“标准色-红色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前奇数页页眉下方分隔线颜色设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.7异常!(" + ex.Message + ")");
                    }

                    // Score point 10.8 repeats 10.3 for the even-page header, selected with even
                    // instead of default.
                    try
                    {
                        //评分点10.8 
                        ScorePoint scorePoint = new ScorePoint("10.8", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                DocumentFormat.OpenXml.Wordprocessing.Header h = Common.GetHeader(ref doc, "本 报 告", 1, "even");
                                if (h != null)
                                {
                                    DocumentFormat.OpenXml.Wordprocessing.Paragraph pAllFieldsCode = h.Descendants<DocumentFormat.OpenXml.Wordprocessing.Paragraph>().FirstOrDefault();
                                    if (pAllFieldsCode != null)
                                    {
                                        Common.GetParagraphStyleProperties(ref doc, pAllFieldsCode, new List<string>() { "all_field_codes" }, ref values);
                                    }
                                }

                                if (h != null)
                                {
                                    DocumentFormat.OpenXml.Wordprocessing.SdtProperties s = h.Descendants<DocumentFormat.OpenXml.Wordprocessing.SdtProperties>().FirstOrDefault();
                                    if (s == null)
                                    {
                                        return;
                                    }

                                    if (new Word.Utils.MyOpenXmlElement(s).Element("alias", 1).Value("val") == "标题")
                                    {
                                        values["标题"] = true;
                                    }
                                }



                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，偶数页页眉内容中，应包含文档标题属性及页码");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前偶数页页眉未包含文档标题属性及页码");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.8异常" + ex.Message);
                    }


                    // Score point 10.9 repeats 10.4 for the even-page header. It needs one run
                    // that consists of exactly one U+3000.
                    try
                    {
                        //评分点10.9
                        ScorePoint scorePoint = new ScorePoint("10.9", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                DocumentFormat.OpenXml.Wordprocessing.Header h = Common.GetHeader(ref doc, "本 报 告", 1, "even");
                                if (h != null)
                                {
                                    values["result"] = h.Descendants<Run>().Where(r => r.InnerText == "\u3000").Any();
                                }
                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，偶数页页眉内容中，文档标题属性及页码之间，应以“全角空格”分隔");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.4);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档标题属性及页码未以“全角空格”分隔");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.9异常" + ex.Message);
                    }

                    // Score point 10.10 compares the even header's justification with the answer's
                    // stored value, exactly as 10.5 does for the odd header.
                    try
                    {
                        //评分点10.10 
                        ScorePoint scorePoint = new ScorePoint("10.10", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc,
                            "本 报 告",
                            1,
                            "even",
                            new List<string> { "jc_val" }));


                        scorePoint.setDescription("Word.docx中，应将偶数页页眉内容“左对齐”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前偶数页页眉内容【对齐方式】设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.10异常" + ex.Message);
                    }


                    // Score point 10.11 repeats the border-style normalisation of 10.6 for the
                    // even header, with the same five accepted values.
                    try
                    {
                        //评分点10.11 
                        ScorePoint scorePoint = new ScorePoint("10.11", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                values = GetPrs.GetHeaderProperties(ref doc, "本 报 告", 1, "even", new List<string> { "pBdr_bottom_val" });
                                if (values["pBdr_bottom_val"] != null)
                                {
                                    if (((object)values["pBdr_bottom_val"]).ToString() == "thinThickSmallGap" ||
                                        ((object)values["pBdr_bottom_val"]).ToString() == "thinThickMediumGap" ||
                                        ((object)values["pBdr_bottom_val"]).ToString() == "thinThickLargeGap" ||
                                        ((object)values["pBdr_bottom_val"]).ToString() == "single" ||
                                        ((object)values["pBdr_bottom_val"]).ToString() == "double")
                                    {
                                        values["pBdr_bottom_val"] = true;
                                    }
                                }


                            }, CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应在偶数页页眉内容下方插入横线");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前偶数页页眉下方分隔线类型设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.11异常!(" + ex.Message + ")");
                    }

                    // Score point 10.12 compares the even header's bottom border colour, mirroring
                    // 10.7.
                    try
                    {
                        //评分点10.12 
                        ScorePoint scorePoint = new ScorePoint("10.12", CheckPrs.CheckHeaderProperties(ref user_doc, ref answer_doc,
                           "本 报 告",
                           1,
                           "even",
                           new List<string> { "pBdr_bottom_color" }));

                        scorePoint.setDescription("Word.docx中，应将偶数页页眉内容下方横线的颜色设置为“标准色-红色”");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.3);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前偶数页页眉下方分隔线颜色设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点10.12异常!(" + ex.Message + ")");
                    }
                    #endregion

                    #region 十四、添加“羊皮纸”背景
                    // Score point 11.1 reads the title attribute that names the page background's
                    // fill. It is the texture's name, not its image data, that must match the
                    // answer's. It carries 0.5.
                    try
                    {
                        //评分点11.1 
                        ScorePoint scorePoint = new ScorePoint("11.1", CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref answer_doc,
                            new List<string> { "background_fill_title" },
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应为整个文档添加“羊皮纸”纹理背景");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前文档背景设置错误");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.1异常" + ex.Message);
                    }
                    #endregion

                    #region 十五、更新目录
                    // Score point 11.2 treats the contents as updated when a digit directly
                    // follows each of two heading texts in the paragraph found for them. The
                    // dictionary is captured by the lambda and read for both documents.
                    try
                    {
                        //评分点11.2 
                        Dictionary<string, int> paras = new Dictionary<string, int> { { "概述", 1 }, { "不足及改进措施", 1 } };
                        ScorePoint scorePoint = new ScorePoint("11.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc,
                            (ref WordprocessingDocument doc, ref Newtonsoft.Json.Linq.JObject values) =>
                            {
                                foreach (var para in paras)
                                {
                                    // For each heading text, this takes the paragraph GetParagraph
                                    // returns for occurrence 1. When none is found, that heading's
                                    // key stays unset.
                                    Paragraph p = Common.GetParagraph(ref doc, para.Key, para.Value, Common.MatchMode.Text);
                                    if (p != null)
                                    {
                                        string text = Common.GetParagraphRunText(p);
                                        // Worked examples: 概述1 matches and gives true, while 概述
                                        // with no digit right after it gives false. Neither key
                                        // contains a regex metacharacter, so each matches
                                        // literally.
                                        values[para.Key] = System.Text.RegularExpressions.Regex.IsMatch(Common.GetParagraphRunText(p), para.Key + "[0-9]");
                                    }
                                }
                            },
                            CheckPrs.Mode.EQUAL));

                        scorePoint.setDescription("Word.docx中，应更新目录");
                        scorePoint.setSolution("");
                        scorePoint.setTotalScore(0.5);
                        scorePoint.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        scorePoint.setWrongInfoTemplet("当前未更新目录");

                        // 到这里
                        // 可以对扣分的 信息 进行个性化的调整
                        data.Add(scorePoint.getResult());
                        this.totalScore += scorePoint.getUserScore();
                        List<string> wrongInfo = scorePoint.getWrongInfo();
                        foreach (var info in wrongInfo)
                        {
                            this.wrongInfo.Add(info);
                        }
                    }
                    catch (Exception ex)
                    {
                        wrongInfo.Add("评分点11.2异常!(" + ex.Message + ")");
                    }

                    #endregion
                    // Reached after the last score point whenever the answer document opened,
                    // because every point catches its own exceptions.
                    Common.Close(ref answer_doc);
                }
                // Closed after the answer document, and only when it opened. An answer file that
                // fails to open still reaches this line.
                Common.Close(ref user_doc);
            }
            // data, OpenDocErrors and WrongInfo appear only when their arrays are non-empty, while
            // Count, Score and Style are always added.
            if (data.Any()) { result.Add("data", data); }
            if (openDocErrors.Any()) { result.Add("OpenDocErrors", openDocErrors); }
            if (wrongInfo.Any()) { result.Add("WrongInfo", wrongInfo); }

            // Count is the number of rows in data, that is, the score points that got as far as
            // data.Add. A point that threw earlier is not counted.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            result.Add("Style", "Table");
            return result;
        }
        /// <summary>
        /// The object returned by Check. Being a field, it is filled once per instance, and a
        /// repeated Add of the same name throws.
        /// </summary>
        private Newtonsoft.Json.Linq.JObject result = new Newtonsoft.Json.Linq.JObject();
        /// <summary>
        /// One entry per completed score point, in the order the points run, from
        /// ScorePoint.getResult.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray data = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Written only through the ref argument of Common.Open. It stays empty when both documents
        /// open without a reported problem.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray openDocErrors = new Newtonsoft.Json.Linq.JArray();
        /// <summary>
        /// Collects both the wrong-answer messages of completed points and the labelled exception
        /// messages from each catch.
        /// </summary>
        private Newtonsoft.Json.Linq.JArray wrongInfo = new Newtonsoft.Json.Linq.JArray();




    }
}
