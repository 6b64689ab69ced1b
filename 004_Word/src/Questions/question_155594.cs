/*
 * Grades a learner's Word document against an answer document using twenty-six scoring points in
 * five groups: phrase replacement and page margins, title formatting, body paragraph formatting,
 * table conversion and layout, and table cell formatting. Check opens the user document through
 * Common.Open and then the answer document. Only when both are open does it build each ScorePoint
 * from a CheckPrs or GetPrs comparison of the two documents. Each point runs in its own try/catch
 * and feeds three shared accumulators: its result goes into data, its user score into totalScore
 * and its messages into wrongInfo. After closing the documents, Check folds those accumulators
 * into one JObject with a count, a score and a style tag.
 */
namespace Word.Questions
{
    using System;
    using DocumentFormat.OpenXml.Packaging;
    using DocumentFormat.OpenXml.Wordprocessing;
    using System.Text.RegularExpressions;
    using Newtonsoft.Json.Linq;
    using DocumentFormat.OpenXml;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Holds the state of one grading run. The fields are initialised once at construction and
    /// Check never clears them, so one instance serves one Check call. A second call would keep
    /// appending to data and totalScore and then stop at result.Add, because Newtonsoft's
    /// JObject.Add throws when the property name already exists.
    /// </summary>
    class question_155594
    {
        /// <summary>
        /// The JSON object that Check returns. Keys are added only at the end, after the documents
        /// are closed, so its key order is data, OpenDocErrors, WrongInfo, Count, Score, Style,
        /// with the first three present only when non-empty.
        /// </summary>
        private JObject result = new JObject();
        /// <summary>
        /// Gets one entry per scoring point that reached data.Add without throwing, in the order
        /// the points run. Its length becomes Count in the result, so Count is at most 26.
        /// </summary>
        private JArray data = new JArray();
        /// <summary>
        /// Passed by ref to Common.Open, which may append messages when a document cannot be
        /// opened. It is copied into the result under OpenDocErrors only when it holds at least one
        /// entry.
        /// </summary>
        private JArray openDocErrors = new JArray();
        /// <summary>
        /// Collects the messages from each point's getWrongInfo, plus one message for each point
        /// whose block threw. A failing check therefore still leaves a trace here, even though it
        /// adds nothing to data or totalScore.
        /// </summary>
        private JArray wrongInfo = new JArray();
        /// <summary>
        /// Running double sum of getUserScore across points. If every point awarded its full
        /// setTotalScore, the sum would be 1.5 + 4×0.9 + 6×0.9 + 3×0.9 + 1.3 + 1.5 + 3×0.5 + 1.5 +
        /// 5×0.9 + 1.5 = 25. Values such as 0.9 have no exact binary form, so the double may differ
        /// from 25 in the last digits.
        /// </summary>
        private double totalScore = 0;
        /// <summary>
        /// Handed to Common.Open as its second argument, next to the matching path parameter. All
        /// three constants hold the same literal value.
        /// </summary>
        private const string user_file = @"wps.docx";
        private const string source_file = @"wps.docx";
        private const string answer_file = @"wps.docx";

        /// <summary>
        /// Document handles that Common.Open fills in through ref. user_doc and answer_doc are then
        /// passed by ref into every CheckPrs call and released by Common.Close at the end of Check.
        /// </summary>
        private WordprocessingDocument user_doc;
        private WordprocessingDocument source_doc;
        private WordprocessingDocument answer_doc;

        /// <summary>
        /// Returns a fixed status string. Nothing in the class reads or changes it.
        /// </summary>
        public string Availability()
        {
            return "available";
        }

        /// <summary>
        /// Always writes Count, Score and Style into the returned object, and adds data,
        /// OpenDocErrors and WrongInfo only when they have content. An exception inside one point
        /// is caught and reported under WrongInfo. That lowers Count and the score but lets the
        /// remaining points run.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // The user document is opened first. If that fails, nothing else is attempted and
            // control falls straight to building a result with Count 0 and Score 0, plus whatever
            // Common.Open recorded in openDocErrors.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // All scoring sits inside this branch, so every point needs both documents open.
                // If only the answer fails to open, no point runs, but the user document is still
                // closed below.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    #region 第1部分
                    // Each block follows the same order: build the ScorePoint from a comparison,
                    // set its description, solution, total and marking mode, then copy its result,
                    // score and wrong-info entries into the accumulators. Everything up to
                    // data.Add can throw before anything is recorded, so a failure there leaves
                    // the point out of data, totalScore and Count.
                    try
                    {
                        // CheckCustomProperties gets both documents, this lambda and EQUAL mode.
                        // The lambda fills values with one number, the count of remaining
                        // occurrences of the old phrase, so the point turns on that count for the
                        // user document against the count for the answer.
                        ScorePoint sp_1_1 = new ScorePoint("1.1",
                                CheckPrs.CheckCustomProperties(
                                    ref user_doc, ref answer_doc,
                                    (ref WordprocessingDocument doc, ref JObject values) =>
                                    {
                                        // With no Body, runs becomes null and the foreach below
                                        // throws. The catch for this block then turns that into an
                                        // exception message, and the point contributes no score.
                                        var body = doc.MainDocumentPart.Document.Body;
                                        // Matching is done per run, so a phrase that Word has
                                        // split across two runs is not counted. The replacement
                                        // phrase inserts two characters in the middle of the old
                                        // one, so replaced text never contains the old phrase as a
                                        // substring and drops out of the count.
                                        var runs = body?.Descendants<Run>().Where(c => c.InnerText.Contains("统计技术资格"));

                                        // Sum of occurrences over all runs that contain the
                                        // phrase. It stays 0 when no run contains it.
                                        int count = 0;

                                        foreach (var run in runs)
                                        {
                                            // The pattern contains no regex metacharacters, so it
                                            // matches the phrase literally.
                                            Regex regex = new Regex("统计技术资格");
                                            // Matches returns non-overlapping hits, so a run whose
                                            // text holds the phrase twice adds 2, while the Where
                                            // filter above already left out runs holding none.
                                            count += regex.Matches(run.InnerText).Count;
                                        }

                                        // The searched phrase itself serves as the property name.
                                        // JObject.Add would throw on a repeated key, but the
                                        // lambda adds this key only once per call.
                                        values.Add("统计技术资格", count);

                                    },
                                    CheckPrs.Mode.EQUAL
                                    )
                            );
                        // Description and wrong-info text are fixed strings here, unlike the
                        // margin points below, whose template carries a {key} placeholder.
                        sp_1_1.setDescription("文中所有“统计技术资格”应替换为“统计专业技术资格”");
                        sp_1_1.setSolution("同上。");
                        // Worth 1.5, the largest share in the first group. The four margin points
                        // add 0.9 each, which brings the group to 5.1.
                        sp_1_1.setTotalScore(1.5);
                        sp_1_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_1_1.setWrongInfoTemplet("当前未将所有“统计技术资格”替换为“统计专业技术资格”");
                        // The result goes into data before the score is added. Any point that
                        // reaches this line therefore appears in both the data array and the
                        // running total.
                        data.Add(sp_1_1.getResult());
                        totalScore += sp_1_1.getUserScore();
                        foreach (var item in sp_1_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        // The message combines a fixed label with the exception text, and the
                        // point then contributes nothing to data or totalScore.
                        wrongInfo.Add("评分点1.1异常!("+e.Message+")");
                    }
                    try
                    {
                        // Each margin side is its own point, so a wrong side costs only its 0.9.
                        // pgMar values in WordprocessingML are in twentieths of a point, so a 20
                        // mm margin is about 20 / 25.4 × 1440 ≈ 1134, and under EQUAL the user's
                        // value is set against the answer's.
                        ScorePoint sp_1_2 = new ScorePoint("1.2",
                                                CheckPrs.CheckSectionProperties(
                                                    ref user_doc, ref answer_doc,
                                                    -1,
                                                    new List<string> {
                                                    "pgMar_top"
                                                    },
                                                    CheckPrs.Mode.EQUAL
                                                    )
                                                );

                        sp_1_2.setDescription("页面的上边距应为20毫米");
                        sp_1_2.setSolution("同上。");
                        sp_1_2.setTotalScore(0.9);
                        // This is the show-all marking mode, combined with a template holding a
                        // {key} placeholder. The only key compared in this point is pgMar_top.
                        sp_1_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_1_2.setWrongInfoTemplet("当前{key}未设置正确");
                        data.Add(sp_1_2.getResult());
                        totalScore += sp_1_2.getUserScore();
                        foreach (var item in sp_1_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same section check as the top margin, with pgMar_bottom as the only
                        // compared key.
                        ScorePoint sp_1_3 = new ScorePoint("1.3",
                                                CheckPrs.CheckSectionProperties(
                                                    ref user_doc, ref answer_doc,
                                                    -1,
                                                    new List<string> {
                                                    "pgMar_bottom"
                                                    },
                                                    CheckPrs.Mode.EQUAL
                                                    )
                                                );

                        sp_1_3.setDescription("页面的下边距应为20毫米");
                        sp_1_3.setSolution("同上。");
                        sp_1_3.setTotalScore(0.9);
                        sp_1_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_1_3.setWrongInfoTemplet("当前{key}未设置正确");
                        data.Add(sp_1_3.getResult());
                        totalScore += sp_1_3.getUserScore();
                        foreach (var item in sp_1_3.getWrongInfo()) {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same section check, comparing pgMar_left alone, with the same 0.9 share
                        // and the show-all mode.
                        ScorePoint sp_1_4 = new ScorePoint("1.4",
                                                CheckPrs.CheckSectionProperties(
                                                    ref user_doc, ref answer_doc,
                                                    -1,
                                                    new List<string> {
                                                    "pgMar_left"
                                                    },
                                                    CheckPrs.Mode.EQUAL
                                                    )
                                                );
                        sp_1_4.setDescription("页面的左边距应为20毫米");
                        sp_1_4.setSolution("同上。");
                        sp_1_4.setTotalScore(0.9);
                        sp_1_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_1_4.setWrongInfoTemplet("当前{key}未设置正确");
                        data.Add(sp_1_4.getResult());
                        totalScore += sp_1_4.getUserScore();
                        foreach (var item in sp_1_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same section check for pgMar_right, the last of the four margin points.
                        ScorePoint sp_1_5 = new ScorePoint("1.5",
                                                CheckPrs.CheckSectionProperties(
                                                    ref user_doc, ref answer_doc,
                                                    -1,
                                                    new List<string>
                                                    {
                                                    "pgMar_right"
                                                    },
                                                    CheckPrs.Mode.EQUAL
                                                    )
                                                );
                        sp_1_5.setDescription("页面的右边距应为20毫米");
                        sp_1_5.setSolution("同上。");
                        sp_1_5.setTotalScore(0.9);
                        sp_1_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        sp_1_5.setWrongInfoTemplet("当前{key}未设置正确");
                        data.Add(sp_1_5.getResult());
                        totalScore += sp_1_5.getUserScore();
                        foreach (var item in sp_1_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.5异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region  第2部分
                    // Paragraphs are located by text. The JObject maps each paragraph text to 1
                    // and goes to CheckParagraphsStyleProperties with Common.MatchMode.Text. The
                    // title key uses the replacement phrase rather than the old one, so finding
                    // the title depends on the user's text matching this key under Text mode.
                    try {
                        // Each point builds its own JObject, since each runs in its own try block.
                        // Calling Add twice with the same text on one JObject would throw.
                        JObject fz_2_1_1 = new JObject();
                        fz_2_1_1.Add("关于2013年度全国统计专业技术资格考试工作安排的通知", 1);
                        ScorePoint sp_2_1 = new ScorePoint("2.1",
                                                CheckPrs.CheckParagraphsStyleProperties(
                                                    ref user_doc,
                                                    ref answer_doc,
                                                    fz_2_1_1,
                                                    new List<string>
                                                    {
                                                    "color_val"
                                                    },
                                                    Common.MatchMode.Text,
                                                    CheckPrs.Mode.EQUAL
                                                    )
                                                );
                        // Only color_val is compared, so a title in the right color but the wrong
                        // font still earns this point. Font, size and alignment are separate
                        // points below.
                        sp_2_1.setDescription("正标题文字（“关于2013年度全国统计技术资格考试工作安排的通知”）字体颜色应为红色");
                        sp_2_1.setSolution("");
                        // Six title and subtitle points at 0.9 each make this group worth 5.4.
                        sp_2_1.setTotalScore(0.9);
                        sp_2_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_1.setWrongInfoTemplet("当前标题段文字字体颜色设置错误");
                        data.Add(sp_2_1.getResult());
                        totalScore += sp_2_1.getUserScore();
                        foreach (var item in sp_2_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    // Same title lookup with rFonts_eastAsia, the run font used for East Asian
                    // characters, which applies to the Chinese title text.
                    try {
                        JObject fz_2_1_2 = new JObject();
                        fz_2_1_2.Add("关于2013年度全国统计专业技术资格考试工作安排的通知", 1);
                        ScorePoint sp_2_2 = new ScorePoint("2.2",
                                                CheckPrs.CheckParagraphsStyleProperties(
                                                    ref user_doc,
                                                    ref answer_doc,
                                                    fz_2_1_2,
                                                    new List<string>
                                                    {
                                                    "rFonts_eastAsia"
                                                    },
                                                    Common.MatchMode.Text,
                                                    CheckPrs.Mode.EQUAL
                                                    )
                                                );
                        sp_2_2.setDescription("正标题文字（“关于2013年度全国统计技术资格考试工作安排的通知”）字体应为黑体");
                        sp_2_2.setSolution("");
                        sp_2_2.setTotalScore(0.9);
                        sp_2_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_2.setWrongInfoTemplet("当前标题段文字字体设置错误");
                        data.Add(sp_2_2.getResult());
                        totalScore += sp_2_2.getUserScore();
                        foreach (var item in sp_2_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    // sz_val in WordprocessingML counts half-points, so a run at 18 pt stores 36.
                    // The user's stored value is compared with the answer's under EQUAL.
                    try {
                        JObject fz_2_1_3 = new JObject();
                        fz_2_1_3.Add("关于2013年度全国统计专业技术资格考试工作安排的通知", 1);
                        ScorePoint sp_2_3 = new ScorePoint("2.3",
                                                CheckPrs.CheckParagraphsStyleProperties(
                                                    ref user_doc,
                                                    ref answer_doc,
                                                    fz_2_1_3,
                                                    new List<string>
                                                    {
                                                    "sz_val"
                                                    },
                                                    Common.MatchMode.Text,
                                                    CheckPrs.Mode.EQUAL
                                                    )
                                                );
                        sp_2_3.setDescription("正标题文字（“关于2013年度全国统计技术资格考试工作安排的通知”）字号应为小二号");
                        sp_2_3.setSolution("");
                        sp_2_3.setTotalScore(0.9);
                        sp_2_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_3.setWrongInfoTemplet("当前标题段文字字体字号设置错误");
                        data.Add(sp_2_3.getResult());
                        totalScore += sp_2_3.getUserScore();
                        foreach (var item in sp_2_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    // jc_val is the paragraph justification, compared with the answer's title
                    // paragraph under EQUAL.
                    try {
                        JObject fz_2_1_4 = new JObject();
                        fz_2_1_4.Add("关于2013年度全国统计专业技术资格考试工作安排的通知", 1);
                        ScorePoint sp_2_4 = new ScorePoint("2.4",
                                                CheckPrs.CheckParagraphsStyleProperties(
                                                    ref user_doc,
                                                    ref answer_doc,
                                                    fz_2_1_4,
                                                    new List<string>
                                                    {
                                                    "jc_val"
                                                    },
                                                    Common.MatchMode.Text,
                                                    CheckPrs.Mode.EQUAL
                                                    )
                                                );
                        sp_2_4.setDescription("正标题文字（“关于2013年度全国统计技术资格考试工作安排的通知”）应居中");
                        sp_2_4.setSolution("");
                        sp_2_4.setTotalScore(0.9);
                        sp_2_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_4.setWrongInfoTemplet("当前标题段文字未居中");
                        data.Add(sp_2_4.getResult());
                        totalScore += sp_2_4.getUserScore();
                        foreach (var item in sp_2_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    // The subtitle key contains U+3000, the full-width ideographic space, between
                    // its two parts. A paragraph typed with an ordinary space is a different
                    // string from this key.
                    try {
                        JObject fz_2_2_1 = new JObject();
                        fz_2_2_1.Add("国家统计局人事司\u30002013-03-18 13:52:39", 1);
                        ScorePoint sp_2_5 = new ScorePoint("2.5",
                                                CheckPrs.CheckParagraphsStyleProperties(
                                                    ref user_doc,
                                                    ref answer_doc,
                                                    fz_2_2_1,
                                                    new List<string>
                                                    {
                                                    "sz_val"
                                                    },
                                                    Common.MatchMode.Text,
                                                    CheckPrs.Mode.EQUAL
                                                    )
                                                );
                        sp_2_5.setDescription("副标题文字（“国家统计局人事司2013-03-18 13:52:39”）字号应为四号");
                        sp_2_5.setSolution("");
                        sp_2_5.setTotalScore(0.9);
                        sp_2_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_5.setWrongInfoTemplet("当前副标题段文字字体字号设置错误");
                        data.Add(sp_2_5.getResult());
                        totalScore += sp_2_5.getUserScore();
                        foreach (var item in sp_2_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    // Subtitle alignment, located with the same key as the subtitle size check
                    // above.
                    try {
                        JObject fz_2_2_2 = new JObject();
                        fz_2_2_2.Add("国家统计局人事司\u30002013-03-18 13:52:39", 1);
                        ScorePoint sp_2_6 = new ScorePoint("2.6",
                                                CheckPrs.CheckParagraphsStyleProperties(
                                                    ref user_doc,
                                                    ref answer_doc,
                                                    fz_2_2_2,
                                                    new List<string>
                                                    {
                                                    "jc_val"
                                                    },
                                                    Common.MatchMode.Text,
                                                    CheckPrs.Mode.EQUAL
                                                    )
                                                );
                        sp_2_6.setDescription("副标题文字（“国家统计局人事司2013-03-18 13:52:39”）应居中");
                        sp_2_6.setSolution("");
                        sp_2_6.setTotalScore(0.9);
                        sp_2_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_2_6.setWrongInfoTemplet("当前副标题段文字未居中");
                        data.Add(sp_2_6.getResult());
                        totalScore += sp_2_6.getUserScore();
                        foreach (var item in sp_2_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }

                    #endregion

                    #region  第3部分
                    // Six text fragments pick out the body paragraphs. They are short pieces
                    // rather than whole paragraphs, and the last key is contained in the one
                    // before it, so which paragraphs each key reaches depends on how
                    // Common.MatchMode.Text compares keys with paragraph text.
                    try {
                        JObject fz_3_1 = new JObject();
                        fz_3_1.Add("根据人力资源和社会保障部办公厅印发的", 1);
                        fz_3_1.Add("2013年度统计专业技术初级", 1);
                        fz_3_1.Add("各级别考试大纲均已公布", 1);
                        fz_3_1.Add("全国统计考办将在国家统计局网站", 1);
                        fz_3_1.Add("考试成绩查询系统将于考试结束两个月后在网上开通", 1);
                        fz_3_1.Add("考试成绩查询", 1);
                        // A single sz_val comparison covers all the listed paragraphs under one
                        // 0.9 point. With first-false marking, one mismatching paragraph is enough
                        // to produce the wrong-info message.
                        ScorePoint sp_3_1 = new ScorePoint("3.1",
                                CheckPrs.CheckParagraphsStyleProperties(
                                    ref user_doc,
                                    ref answer_doc,
                                    fz_3_1,
                                    new List<string>
                                    {
                                    "sz_val"
                                    },
                                    Common.MatchMode.Text,
                                    CheckPrs.Mode.EQUAL
                                    )
                                );
                        sp_3_1.setDescription("除“二、考试时间和考试科目”下面的内容（考试级别......上午9:00——12:00）以外的所有正文段的字号应为小四号");
                        sp_3_1.setSolution("");
                        // Three body points at 0.9 each make this group worth 2.7.
                        sp_3_1.setTotalScore(0.9);
                        sp_3_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_1.setWrongInfoTemplet("当前正文段文字字体字号设置错误");
                        data.Add(sp_3_1.getResult());
                        totalScore += sp_3_1.getUserScore();
                        foreach (var item in sp_3_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常!(" + e.Message + ")");
                    }
                    // Lists five of the six fragments used for the size check. The syllabus
                    // sentence is left out, so that paragraph is checked for size but not for
                    // first-line indent or spacing before.
                    try {
                        JObject fz_3_2 = new JObject();
                        fz_3_2.Add("根据人力资源和社会保障部办公厅印发的", 1);
                        fz_3_2.Add("2013年度统计专业技术初级", 1);
                        fz_3_2.Add("全国统计考办将在国家统计局网站", 1);
                        fz_3_2.Add("考试成绩查询系统将于考试结束两个月后在网上开通", 1);
                        fz_3_2.Add("考试成绩查询", 1);
                        // ind_firstLineChars stores the indent in hundredths of a character, so a
                        // two-character first-line indent is 200. An indent given as a length sets
                        // the firstLine attribute rather than firstLineChars.
                        ScorePoint sp_3_2 = new ScorePoint("3.2",
                                CheckPrs.CheckParagraphsStyleProperties(
                                    ref user_doc,
                                    ref answer_doc,
                                    fz_3_2,
                                    new List<string>
                                    {
                                    "ind_firstLineChars"
                                    },
                                    Common.MatchMode.Text,
                                    CheckPrs.Mode.EQUAL
                                    )
                                );
                        sp_3_2.setDescription("除“二、考试时间和考试科目”下面的内容（考试级别......上午9:00——12:00）以外的所有正文段应首行缩进2字符");
                        sp_3_2.setSolution("");
                        sp_3_2.setTotalScore(0.9);
                        sp_3_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_2.setWrongInfoTemplet("当前正文段文字首行缩进设置错误");
                        data.Add(sp_3_2.getResult());
                        totalScore += sp_3_2.getUserScore();
                        foreach (var item in sp_3_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常!(" + e.Message + ")");
                    }
                    try {
                        JObject fz_3_3 = new JObject();
                        fz_3_3.Add("根据人力资源和社会保障部办公厅印发的", 1);
                        fz_3_3.Add("2013年度统计专业技术初级", 1);
                        fz_3_3.Add("全国统计考办将在国家统计局网站", 1);
                        fz_3_3.Add("考试成绩查询系统将于考试结束两个月后在网上开通", 1);
                        fz_3_3.Add("考试成绩查询", 1);
                        // spacing_beforeLines is measured in hundredths of a line, so 0.5 line is
                        // 50. Spacing given in points is written to the before attribute instead.
                        ScorePoint sp_3_3 = new ScorePoint("3.3",
                                CheckPrs.CheckParagraphsStyleProperties(
                                    ref user_doc,
                                    ref answer_doc,
                                    fz_3_3,
                                    new List<string>
                                    {
                                    "spacing_beforeLines"
                                    },
                                    Common.MatchMode.Text,
                                    CheckPrs.Mode.EQUAL
                                    )
                                );
                        sp_3_3.setDescription("除“二、考试时间和考试科目”下面的内容（考试级别......上午9:00——12:00）以外的所有正文段段前间距应为0.5行");
                        sp_3_3.setSolution("");
                        sp_3_3.setTotalScore(0.9);
                        sp_3_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_3_3.setWrongInfoTemplet("当前正文段文字段前间距设置错误");
                        data.Add(sp_3_3.getResult());
                        totalScore += sp_3_3.getUserScore();
                        foreach (var item in sp_3_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region  第4部分
                    // Only the table's shape is checked here: the row and column counts of table 1
                    // are compared with the answer's. Point 4.2 and group 5 address a region of
                    // rows 1 to 6 and columns 1 to 3, so those later points rely on the table
                    // reaching at least that size.
                    try
                    {
                        ScorePoint sp_4_1 = new ScorePoint("4.1",
                                    CheckPrs.CheckCustomProperties(
                                        ref user_doc, ref answer_doc,
                                        (ref WordprocessingDocument doc, ref JObject values) =>
                                        {
                                            // Replaces values outright with the object
                                            // GetTableProperties returns, which works because
                                            // values is a ref parameter. The lambda in point 1.1
                                            // instead adds into the object it was given.
                                            values = GetPrs.GetTableProperties(ref doc, 1, new List<string> { "row_count", "column_count" }, true);
                                        },
                                        CheckPrs.Mode.EQUAL
                                        ));
                        sp_4_1.setDescription("文本（考试级别......上午9:00——12:00）应转换为一个表格");
                        sp_4_1.setSolution("");
                        // 4.1 at 1.3, 4.2 at 1.5, three column widths at 0.5 and centering at 1.5
                        // make this group worth 5.8.
                        sp_4_1.setTotalScore(1.3);
                        sp_4_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_1.setWrongInfoTemplet("当前未将文本（考试级别......上午9:00——12:00）转换为表格或转换表格错误");

                        data.Add(sp_4_1.getResult());
                        totalScore += sp_4_1.getUserScore();
                        foreach (var item in sp_4_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Checks the table style and the shading of cells R1C1:R6C3 (rows 1 to 6,
                        // columns 1 to 3) in one point. The two objects sit under separate keys,
                        // so the 1.5 depends on both agreeing with the answer.
                        ScorePoint sp_4_2 = new ScorePoint("4.2",
                                                CheckPrs.CheckCustomProperties(
                                                    ref user_doc,ref answer_doc,
                                                    (ref WordprocessingDocument doc,ref JObject values) =>
                                                    {
                                                        // The whole style object is stored as a single
                                                        // nested value under tableStyle.
                                                        JObject tmp = GetPrs.GetTableStyle(ref doc, 1);

                                                        values.Add("tableStyle", tmp);

                                                        // shd can carry a plain fill alongside theme fill
                                                        // and tint attributes. Reading all three lets
                                                        // shading written in either form take part in the
                                                        // comparison.
                                                        JObject tmp2 = GetPrs.GetTableCellsProperties(ref doc, 1,
                                                            new List<string>()
                                                            {
                                                                "shd_fill",
                                                                "shd_themeFill",
                                                                "shd_themeFillTint"
                                                            },
                                                             new string[] { "R1C1:R6C3" });

                                                        values.Add("color", tmp2);

                                                    },
                                                    CheckPrs.Mode.EQUAL));
                        sp_4_2.setDescription("应套用表格样式“主题样式1-强调3”");
                        sp_4_2.setSolution("");
                        sp_4_2.setTotalScore(1.5);
                        sp_4_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_2.setWrongInfoTemplet("当前表格应用样式错误");

                        data.Add(sp_4_2.getResult());
                        totalScore += sp_4_2.getUserScore();
                        foreach (var item in sp_4_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Each of the three column widths is its own 0.5 point, so one wrong
                        // column costs only its share. Widths are in twentieths of a point, so 50
                        // mm is about 50 / 25.4 × 1440 ≈ 2835.
                        ScorePoint sp_4_3 = new ScorePoint("4.3",
                                                CheckPrs.CheckTableColumnWidth(
                                                    ref user_doc, ref answer_doc,
                                                    1,
                                                    new List<int>() { 1 }));
                        sp_4_3.setDescription("表格第一列的列宽应为50毫米");
                        sp_4_3.setSolution("");
                        sp_4_3.setTotalScore(0.5);
                        sp_4_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_3.setWrongInfoTemplet("当前表格第一列列宽设置错误");

                        data.Add(sp_4_3.getResult());
                        totalScore += sp_4_3.getUserScore();
                        foreach (var item in sp_4_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_4_4 = new ScorePoint("4.4",
                                                CheckPrs.CheckTableColumnWidth(
                                                    ref user_doc, ref answer_doc,
                                                    1,
                                                    new List<int>() { 2 }));
                        sp_4_4.setDescription("表格第二列的列宽应为50毫米");
                        sp_4_4.setSolution("");
                        sp_4_4.setTotalScore(0.5);
                        sp_4_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_4.setWrongInfoTemplet("当前表格第二列列宽设置错误");

                        data.Add(sp_4_4.getResult());
                        totalScore += sp_4_4.getUserScore();
                        foreach (var item in sp_4_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.6异常!(" + e.Message + ")");
                    }
                    try
                    {
                        ScorePoint sp_4_5 = new ScorePoint("4.5",
                                                CheckPrs.CheckTableColumnWidth(
                                                    ref user_doc, ref answer_doc,
                                                    1,
                                                    new List<int>() { 3 }));
                        sp_4_5.setDescription("表格第三列的列宽应为50毫米");
                        sp_4_5.setSolution("");
                        sp_4_5.setTotalScore(0.5);
                        sp_4_5.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_5.setWrongInfoTemplet("当前表格第三列列宽设置错误");

                        data.Add(sp_4_5.getResult());
                        totalScore += sp_4_5.getUserScore();
                        foreach (var item in sp_4_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Centering can be stored two ways: jc on an inline table, or tblpXSpec in
                        // the position properties of a floating table. Both attributes use center
                        // for a centered table, so folding them under one key lets either form be
                        // set against the answer.
                        ScorePoint sp_4_6 = new ScorePoint("4.6",
                                                CheckPrs.CheckCustomProperties(
                                                    ref user_doc, ref answer_doc,
                                                    (ref WordprocessingDocument doc, ref JObject values) =>
                                                    {
                                                        // If neither key is present, nothing is added to
                                                        // values.
                                                        JObject temp = GetPrs.GetTableProperties(ref doc, 1, new List<string>() { "jc_val", "tblpPr_tblpXSpec" }, true);
                                                        if (temp["jc_val"] != null) {
                                                            values["jc_val"] = temp["jc_val"];
                                                        }
                                                        if (temp["tblpPr_tblpXSpec"] != null)
                                                        {
                                                            // Written after jc_val, so when both attributes
                                                            // exist the floating position value is the one kept
                                                            // under jc_val.
                                                            values["jc_val"] = temp["tblpPr_tblpXSpec"];
                                                        }
                                                    },
                                                    CheckPrs.Mode.EQUAL));
                        sp_4_6.setDescription("表格应整体居中");
                        sp_4_6.setSolution("");
                        sp_4_6.setTotalScore(1.5);
                        sp_4_6.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_4_6.setWrongInfoTemplet("当前表格未居中");

                        data.Add(sp_4_6.getResult());
                        totalScore += sp_4_6.getUserScore();
                        foreach (var item in sp_4_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.4异常!(" + e.Message + ")");
                    }
                    #endregion

                    #region  第5部分
                    try
                    {
                        // The pairs 1,1 and 6,3 mirror the R1C1:R6C3 range read in point 4.2.
                        // sz_val, in half-points, is compared for the paragraphs in that span.
                        ScorePoint sp_5_1 = new ScorePoint("5.1", CheckPrs.CheckTableCellsParagraphProperties(
                            ref user_doc, ref answer_doc,
                            1,
                            1, 1,
                            6, 3,
                            new List<string>()
                            {
                                "sz_val"
                            },
                            1,
                            CheckPrs.Mode.EQUAL));
                        // Five points at 0.9 plus the 1.5 alignment point make this group worth
                        // 6.0.
                        sp_5_1.setDescription("表格中所有文字的字号应为小五");
                        sp_5_1.setSolution("");
                        sp_5_1.setTotalScore(0.9);
                        sp_5_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_1.setWrongInfoTemplet("当前表格所有文字的字号未设置为小五");

                        data.Add(sp_5_1.getResult());
                        totalScore += sp_5_1.getUserScore();
                        foreach (var item in sp_5_1.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same call narrowed to the pairs 1,1 and 1,3. b is the run bold flag.
                        ScorePoint sp_5_2 = new ScorePoint("5.2", CheckPrs.CheckTableCellsParagraphProperties(
                            ref user_doc, ref answer_doc,
                            1,
                            1, 1,
                            1, 3,
                            new List<string>()
                            {
                                "b"
                            },
                            1,
                            CheckPrs.Mode.EQUAL));
                        sp_5_2.setDescription("表格第1行文字应加粗");
                        sp_5_2.setSolution("");
                        sp_5_2.setTotalScore(0.9);
                        sp_5_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_2.setWrongInfoTemplet("当前表格第一行文字未加粗");

                        data.Add(sp_5_2.getResult());
                        totalScore += sp_5_2.getUserScore();
                        foreach (var item in sp_5_2.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same first-row span with jc_val, the paragraph justification inside each
                        // cell, which is separate from the cell's vertical alignment.
                        ScorePoint sp_5_3 = new ScorePoint("5.3", CheckPrs.CheckTableCellsParagraphProperties(
                            ref user_doc, ref answer_doc,
                            1,
                            1, 1,
                            1, 3,
                            new List<string>()
                            {
                                "jc_val"
                            },
                            1,
                            CheckPrs.Mode.EQUAL));
                        sp_5_3.setDescription("表格第1行文字应水平居中");
                        sp_5_3.setSolution("");
                        sp_5_3.setTotalScore(0.9);
                        sp_5_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        sp_5_3.setWrongInfoTemplet("当前表格第一行文字未水平居中");

                        data.Add(sp_5_3.getResult());
                        totalScore += sp_5_3.getUserScore();
                        foreach (var item in sp_5_3.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // A vertical merge is stored as vMerge on each cell: the first cell has
                        // val restart and the following ones have vMerge with no val, which means
                        // continue. Comparing both vMerge and vMerge_val means the merge matches
                        // only when the restart and continue cells line up with the answer.
                        ScorePoint sp_5_4 = new ScorePoint("5.4",
                                CheckPrs.CheckTableCellsProperties(
                                    ref user_doc,
                                    ref answer_doc,
                                    1,
                                    2, 1,
                                    3, 1,
                                    new List<string> {
                                        "vMerge_val",
                                        "vMerge"
                                    },
                                    CheckPrs.Mode.EQUAL)) {
                                        // The object initializer applies the same settings through
                                        // properties instead of set methods. No solution text is
                                        // set for points 5.4 to 5.6.
                                        Description = "第一列第二、三个单元格应合并",
                                        TotalScore = 0.9,
                                        MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                        WrongInfoTemplate = "当前未合并第一列的第二、三单元格"
                                    };

                        data.Add(sp_5_4.getResult());
                        totalScore += sp_5_4.getUserScore();
                        foreach (var item in sp_5_4.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Same merge check moved to the pairs 4,1 and 5,1, kept as its own 0.9 so
                        // each merged block scores separately.
                        ScorePoint sp_5_5 = new ScorePoint("5.5",
                                CheckPrs.CheckTableCellsProperties(
                                    ref user_doc,
                                    ref answer_doc,
                                    1,
                                    4, 1,
                                    5, 1,
                                    new List<string> {
                                    "vMerge_val",
                                    "vMerge"
                                    },
                                    CheckPrs.Mode.EQUAL)) {
                                        Description = "第一列第四、五个单元格应合并",
                                        TotalScore = 0.9,
                                        MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                        WrongInfoTemplate = "当前未合并第一列的第四、五单元格"
                                    };

                        data.Add(sp_5_5.getResult());
                        totalScore += sp_5_5.getUserScore();
                        foreach (var item in sp_5_5.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.5异常!(" + e.Message + ")");
                    }
                    try
                    {
                        // Spans 2,1 to 4,1, which overlaps both merged blocks, and adds jc_val for
                        // horizontal and vAlign_val for vertical alignment. The merge keys are
                        // compared again, so this 1.5 needs the merges as well as the alignment.
                        ScorePoint sp_5_6 = new ScorePoint("5.6",
                                CheckPrs.CheckTableCellsProperties(
                                    ref user_doc,
                                    ref answer_doc,
                                    1,
                                    2, 1,
                                    4, 1,
                                    new List<string> {
                                        "vMerge_val",
                                        "vMerge",
                                        "jc_val",
                                        "vAlign_val"
                                    },
                                    CheckPrs.Mode.EQUAL)) {
                                        Description = "合并后的两个单元格文字应为中部两端对齐",
                                        TotalScore = 1.5,
                                        MarkingMode = ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY,
                                        WrongInfoTemplate = "当前未合并第一列的单元格或对齐方式设置错误"
                                    };

                        data.Add(sp_5_6.getResult());
                        totalScore += sp_5_6.getUserScore();
                        foreach (var item in sp_5_6.getWrongInfo())
                        {
                            wrongInfo.Add(item);
                        }
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.6异常!(" + e.Message + ")");
                    }

                    #endregion

                    // The answer document is closed inside its own branch, so only when it was
                    // opened. The user document is closed after it, the reverse of the opening
                    // order.
                    Common.Close(ref answer_doc);
                }
                Common.Close(ref user_doc);
            }

            // HasValues is false for an empty array, so a run with no completed points has no data
            // key, while Count still reports 0.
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

            // Count, Score and Style are written on every path, even when no document opened. For
            // example, a user file that fails to open yields Count 0 and Score 0, plus
            // OpenDocErrors if Common.Open recorded anything.
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // Style is a fixed literal and does not depend on any of the checks above.
            result.Add("Style", "Table");

            return result;
        }
    }
}
