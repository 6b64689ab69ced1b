/*
 * Grades one Word exercise by running a fixed series of scoring points against the user's
 * document, compared either with an answer document or with a source document. Each point passes
 * the documents to a CheckPrs comparison, or to a local function that reads values out of a
 * document. It wraps that result in a ScorePoint with a description, a maximum, a marking mode and
 * a wrong-info template. Each point that completes appends its result to the shared data array,
 * adds its score to totalScore and adds its messages to wrongInfo; all of these live in instance
 * fields. Check then packs the arrays and totals into one JObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using DocumentFormat.OpenXml.Wordprocessing;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


namespace Word.Questions
{
    /// <summary>
    /// Per-grading state lives in instance fields that Check fills and never resets, so one
    /// instance serves a single Check call. A second call on the same instance would start from the
    /// previous score and arrays.
    /// </summary>
    class question_142899
    {
        /// <summary>
        /// Running sum of getUserScore over every point that completes. The setTotalScore maxima
        /// used below add up to 30: questions 1 to 10 contribute 5, 3, 2.5, 1.5, 5, 2, 3, 1.5, 3.5
        /// and 3.
        /// </summary>
        double totalScore = 0;
        /// <summary>
        /// Output object, written to only at the end of Check after all points have run.
        /// </summary>
        JObject result = new JObject();
        /// <summary>
        /// Gets one getResult entry per point that reached data.Add. Its Count becomes the result's
        /// Count, so a point that throws earlier lowers Count.
        /// </summary>
        JArray data = new JArray();
        /// <summary>
        /// Passed by ref to every Common.Open call, so open failures of all three documents gather
        /// here and come out as OpenDocErrors.
        /// </summary>
        JArray openDocErrors = new JArray();
        /// <summary>
        /// Flat array holding each point's getWrongInfo messages, plus one message for each point
        /// that threw, prefixed with the point number.
        /// </summary>
        JArray wrongInfo = new JArray();

        /// <summary>
        /// All three constants hold the same file name; each is passed to Common.Open as its second
        /// argument next to the real path.
        /// </summary>
        const string user_file = "Word.docx";
        const string source_file = "Word.docx";
        const string answer_file = "Word.docx";

        /// <summary>
        /// Handles filled by Common.Open through ref. user_doc stays open for all grading,
        /// source_doc only for questions 2 and 3, and answer_doc from question 1 through question
        /// 10.
        /// </summary>
        WordprocessingDocument user_doc;
        WordprocessingDocument source_doc;
        WordprocessingDocument answer_doc;


        /// <returns>可用代码 [available, coming soon, unavailable]</returns>
        public string Availability()
        {
            // Fixed status string; of the three codes in the doc comment, this question reports
            // the first.
            return "available";
        }

        /// <summary>
        /// Scoring runs in three guarded blocks nested in the user-document check. Question 1 needs
        /// the answer document, questions 2 and 3 need the source document, and questions 4 to 10
        /// need answer_doc to be non-null. Each point has its own try/catch, so a throwing check
        /// loses only that point, and the result JObject is built in every case.
        /// </summary>
        public JObject Check(string user_file_path, string source_file_path, string answer_file_path)
        {
            // Nothing is scored unless the user document opens; otherwise only the final assembly
            // runs, giving Count 0 and Score 0 plus whatever Common.Open added to openDocErrors.
            if (Common.Open(user_file_path, user_file, ref user_doc, ref openDocErrors, false))
            {
                // Question 1 compares the user's page setup with the answer document. answer_doc
                // is not closed here because questions 4 to 10 use it again further down.
                if (Common.Open(answer_file_path, answer_file, ref answer_doc, ref openDocErrors, false))
                {
                    #region 第1题

                    // Every point follows the same steps: build the ScorePoint from a check
                    // result, set its texts and maximum, pick a marking mode, set the wrong-info
                    // template, then add its result, score and messages to the shared fields. If
                    // anything throws before data.Add, the point adds nothing to data or
                    // totalScore and only the catch message is recorded.
                    try
                    {
                        // 1.1
                        var point_1 = new ScorePoint("1.1", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "“领慧讲堂”就业讲座", 1, new System.Collections.Generic.List<string> { "pgSz_w", "pgSz_h" }, Common.MatchMode.Text));
                        // Point 1.1 passes the poster title text with index 1 and Text matching as
                        // the locator for CheckSectionProperties. It limits the comparison with
                        // the answer document to the pgSz_w and pgSz_h keys.
                        point_1.setDescription("Word.docx中，页面宽度应为27cm，高度应为35cm");
                        point_1.setSolution("");
                        point_1.setTotalScore(1);
                        // 1.1 and 1.3 are the only points that use the mode listing all false
                        // properties; all other points in Check use the first-false-property mode.
                        point_1.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        // The template carries {key} and {userValue} placeholders. Other points
                        // use fixed text or {key} alone.
                        point_1.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        // Entries go into data in the order the blocks run, so the output lists
                        // points in execution order.
                        data.Add(point_1.getResult());
                        totalScore += point_1.getUserScore();
                        // A point may return several messages; each is appended on its own so
                        // wrongInfo stays a flat array.
                        foreach (var w in point_1.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        // The catch text is the point label plus the exception message; a failing
                        // point contributes nothing else.
                        wrongInfo.Add("评分点1.1异常" + e.Message);
                    }

                    try
                    {
                        // 1.2
                        var point_2 = new ScorePoint("1.2", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "“领慧讲堂”就业讲座", 1, new System.Collections.Generic.List<string> { "pgMar_top", "pgMar_bottom" }, Common.MatchMode.Text));
                        // Same title locator and index as 1.1, this time restricted to the top and
                        // bottom margin keys, with the first-false mode.
                        point_2.setDescription("Word.docx中，页边距（上、下）应为5cm");
                        point_2.setSolution("");
                        point_2.setTotalScore(1);
                        point_2.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_2.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(point_2.getResult());
                        totalScore += point_2.getUserScore();
                        foreach (var w in point_2.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.2异常" + e.Message);
                    }

                    try
                    {
                        // 1.3
                        var point_3 = new ScorePoint("1.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "“领慧讲堂”就业讲座", 1, new System.Collections.Generic.List<string> { "pgMar_left", "pgMar_right" }, Common.MatchMode.Text));
                        // Same locator again for the left and right margin keys; like 1.1 it uses
                        // the mode that reports every mismatched key.
                        point_3.setDescription("Word.docx中，页边距（左、右）应为3cm");
                        point_3.setSolution("");
                        point_3.setTotalScore(1);
                        point_3.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_ALL_FALSE_PROPERTIES);
                        point_3.setWrongInfoTemplet("当前{key}设置错误，当前为{userValue}cm");
                        data.Add(point_3.getResult());
                        totalScore += point_3.getUserScore();
                        foreach (var w in point_3.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.3异常" + e.Message);
                    }

                    try
                    {
                        // 1.4
                        var point_4 = new ScorePoint("1.4", CheckPrs.CheckDocumentBackgroundProperties(ref user_doc, ref answer_doc, new System.Collections.Generic.List<string> { "background_fill_title" }, CheckPrs.Mode.EQUAL));
                        // The background check takes no paragraph locator. It compares the
                        // background_fill_title key between user and answer with Mode.EQUAL, and
                        // at 2 is the largest part of question 1.
                        point_4.setDescription("Word.docx中，页面背景应为“Word-海报背景图片.jpg”");
                        point_4.setSolution("");
                        point_4.setTotalScore(2);
                        point_4.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // A fixed template with no placeholders, so the message names no value.
                        point_4.setWrongInfoTemplet("当前文档背景图片设置错误");
                        data.Add(point_4.getResult());
                        totalScore += point_4.getUserScore();
                        foreach (var w in point_4.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点1.4异常" + e.Message);
                    }

                    #endregion
                }
                // Questions 2 and 3 run whenever the user document is open, whether or not the
                // answer opened. They pass source_doc as the comparison document with
                // Mode.NOT_EQUAL, in line with descriptions that ask for values changed from the
                // defaults.
                if (Common.Open(source_file_path, source_file, ref source_doc, ref openDocErrors, false))
                {
                    #region 第2、3题

                    // 2.1
                    try
                    {
                        // Keys are the poster paragraph texts to inspect, each mapped to 1, and
                        // CheckParagraphsStyleProperties receives the whole object as its
                        // paragraph list. Keys keep full-width quotes and inner spaces as written
                        // because they are matched as text, not by a regex like the one in 4.1.
                        JObject q1 = new JObject();
                        q1.Add("“领慧讲堂”就业讲座", 1);
                        q1.Add("报告题目", 1);
                        q1.Add("大学生人生规划", 1);
                        q1.Add("报 告 人", 1);
                        q1.Add("报告日期", 1);
                        q1.Add("2010年4月29日(星期五)", 1);
                        q1.Add("报告时间", 1);
                        q1.Add("19:30-21:30", 1);
                        q1.Add("报告地点", 1);
                        q1.Add("校国际会议中心", 1);
                        q1.Add("欢迎大家踊跃参加", 1);
                        q1.Add("主 办", 1);
                        q1.Add("校学工处", 1);
                        q1.Add("“领慧讲堂”就业讲座之大学生人生规划", 1);
                        q1.Add("日程安排", 1);
                        q1.Add("报名流程", 1);
                        q1.Add("报告人介绍", 1);
                        q1.Add("先生是资深媒体人、著名艺术评论家、著名书画家", 1);
                        // The alias only gives the object a name for its use below; it is the same
                        // JObject as q1.
                        JObject frontSize_values = q1;

                        // Compares the sz_val key of each listed paragraph in the user document
                        // with the same paragraph in source_doc under NOT_EQUAL; the description
                        // requires the size not to stay at its default.
                        var point_21 = new ScorePoint("2.1", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref source_doc, frontSize_values, new System.Collections.Generic.List<string> { "sz_val" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL));
                        point_21.setDescription("Word.docx中，所有海报内容文字的字号不能为默认值");
                        point_21.setSolution("");
                        point_21.setTotalScore(1);
                        point_21.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_21.setWrongInfoTemplet("当前段落“{key}”未调整字号");
                        data.Add(point_21.getResult());
                        totalScore += point_21.getUserScore();
                        foreach (var w in point_21.getWrongInfo())
                            wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.1异常" + e.Message);
                    }

                    try
                    {
                        // Each try builds its own copy of the paragraph list, so changing the list
                        // for one point leaves the others as they are.
                        JObject q1 = new JObject();
                        q1.Add("“领慧讲堂”就业讲座", 1);
                        q1.Add("报告题目", 1);
                        q1.Add("大学生人生规划", 1);
                        q1.Add("报 告 人", 1);
                        q1.Add("报告日期", 1);
                        q1.Add("2010年4月29日(星期五)", 1);
                        q1.Add("报告时间", 1);
                        q1.Add("19:30-21:30", 1);
                        q1.Add("报告地点", 1);
                        q1.Add("校国际会议中心", 1);
                        q1.Add("欢迎大家踊跃参加", 1);
                        q1.Add("主 办", 1);
                        q1.Add("校学工处", 1);
                        q1.Add("“领慧讲堂”就业讲座之大学生人生规划", 1);
                        q1.Add("日程安排", 1);
                        q1.Add("报名流程", 1);
                        q1.Add("报告人介绍", 1);
                        q1.Add("资深媒体人、著名艺术评论家、著名书画家", 1);
                        JObject fontName_values = q1;

                        // Same paragraph comparison against source_doc, restricted to
                        // rFonts_eastAsia, the East Asian slot of the run fonts.
                        var point_22 = new ScorePoint("2.2", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref source_doc, fontName_values, new System.Collections.Generic.List<string> { "rFonts_eastAsia" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL));
                        point_22.setDescription("Word.docx中，所有海报内容文字的字体不能为默认值");
                        point_22.setSolution("");
                        point_22.setTotalScore(1);
                        point_22.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_22.setWrongInfoTemplet("当前段落“{key}”未调整字体");
                        data.Add(point_22.getResult());
                        totalScore += point_22.getUserScore();
                        foreach (var w in point_22.getWrongInfo())
                            wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.2异常" + e.Message);
                    }

                    try
                    {
                        JObject q1 = new JObject();
                        q1.Add("“领慧讲堂”就业讲座", 1);
                        q1.Add("报告题目", 1);
                        q1.Add("大学生人生规划", 1);
                        q1.Add("报 告 人", 1);
                        q1.Add("报告日期", 1);
                        q1.Add("2010年4月29日(星期五)", 1);
                        q1.Add("报告时间", 1);
                        q1.Add("19:30-21:30", 1);
                        q1.Add("报告地点", 1);
                        q1.Add("校国际会议中心", 1);
                        q1.Add("欢迎大家踊跃参加", 1);
                        q1.Add("主 办", 1);
                        q1.Add("校学工处", 1);
                        q1.Add("“领慧讲堂”就业讲座之大学生人生规划", 1);
                        q1.Add("日程安排", 1);
                        q1.Add("报名流程", 1);
                        q1.Add("报告人介绍", 1);
                        q1.Add("资深媒体人、著名艺术评论家、著名书画家", 1);
                        JObject fontColor_values = q1;

                        // Colour variant of the same comparison, reading the color_val key with
                        // NOT_EQUAL against source_doc.
                        var point_23 = new ScorePoint("2.3", CheckPrs.CheckParagraphsStyleProperties(ref user_doc, ref source_doc, fontColor_values, new System.Collections.Generic.List<string> { "color_val" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL));
                        point_23.setDescription("Word.docx中，所有海报内容文字的颜色不能为默认值或者黑色");
                        point_23.setSolution("");
                        point_23.setTotalScore(1);
                        point_23.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_23.setWrongInfoTemplet("当前段落“{key}”未调整颜色");
                        data.Add(point_23.getResult());
                        totalScore += point_23.getUserScore();
                        foreach (var w in point_23.getWrongInfo())
                            wrongInfo.Add(w);
                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点2.3异常" + e.Message);
                    }

                    // Points 3.1 to 3.5 each check one label paragraph (text, index 1) for the
                    // same six spacing keys against source_doc with NOT_EQUAL. Each is worth 0.5,
                    // so the five total 2.5. The key names, spacing_beforeLiens and
                    // spacing_afterLiens included, are passed exactly as spelled here.
                    try
                    {
                        // 3.1
                        var point_31 = new ScorePoint("3.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "报告题目", 1, new System.Collections.Generic.List<string> { "spacing_before", "spacing_after", "spacing_beforeLiens", "spacing_afterLiens", "spacing_line", "spacing_lineRule" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL));
                        point_31.setDescription("Word.docx中“报告题目”段落间距不能为默认值");
                        point_31.setSolution("");
                        point_31.setTotalScore(0.5);
                        point_31.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_31.setWrongInfoTemplet("当前段落“报告题目”未按题目要求调整间距");
                        data.Add(point_31.getResult());
                        totalScore += point_31.getUserScore();
                        foreach (var w in point_31.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.1异常" + e.Message);
                    }

                    try
                    {
                        // 3.2
                        var point_32 = new ScorePoint("3.2", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "报 告 人", 1, new System.Collections.Generic.List<string> { "spacing_before", "spacing_after", "spacing_beforeLiens", "spacing_afterLiens", "spacing_line", "spacing_lineRule" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL));
                        // This locator keeps the spaced spelling of the label and matches it as
                        // plain text, whereas 4.1 reaches the same label through a
                        // whitespace-tolerant regex.
                        point_32.setDescription("Word.docx中“报告人”段落间距不能为默认值");
                        point_32.setSolution("");
                        point_32.setTotalScore(0.5);
                        point_32.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_32.setWrongInfoTemplet("当前段落“报告人”未按题目要求调整间距");
                        data.Add(point_32.getResult());
                        totalScore += point_32.getUserScore();
                        foreach (var w in point_32.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.2异常" + e.Message);
                    }

                    try
                    {
                        // 3.3
                        var point_33 = new ScorePoint("3.3", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "报告日期", 1, new System.Collections.Generic.List<string> { "spacing_before", "spacing_after", "spacing_beforeLiens", "spacing_afterLiens", "spacing_line", "spacing_lineRule" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL));
                        point_33.setDescription("Word.docx中“报告日期”段落间距不能为默认值");
                        point_33.setSolution("");
                        point_33.setTotalScore(0.5);
                        point_33.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_33.setWrongInfoTemplet("当前段落“报告日期”未按题目要求调整间距");
                        data.Add(point_33.getResult());
                        totalScore += point_33.getUserScore();
                        foreach (var w in point_33.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.3异常" + e.Message);
                    }

                    try
                    {
                        // 3.4
                        var point_34 = new ScorePoint("3.4", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "报告时间", 1, new System.Collections.Generic.List<string> { "spacing_before", "spacing_after", "spacing_beforeLiens", "spacing_afterLiens", "spacing_line", "spacing_lineRule" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL));
                        point_34.setDescription("Word.docx中“报告时间”段落间距不能为默认值");
                        point_34.setSolution("");
                        point_34.setTotalScore(0.5);
                        point_34.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_34.setWrongInfoTemplet("当前段落“报告时间”未按题目要求调整间距");
                        data.Add(point_34.getResult());
                        totalScore += point_34.getUserScore();
                        foreach (var w in point_34.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.4异常" + e.Message);
                    }

                    try
                    {
                        // 3.5
                        var point_35 = new ScorePoint("3.5", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref source_doc, "报告地点", 1, new System.Collections.Generic.List<string> { "spacing_before", "spacing_after", "spacing_beforeLiens", "spacing_afterLiens", "spacing_line", "spacing_lineRule" }, Common.MatchMode.Text, CheckPrs.Mode.NOT_EQUAL));
                        point_35.setDescription("Word.docx中“报告地点”段落间距不能为默认值");
                        point_35.setSolution("");
                        point_35.setTotalScore(0.5);
                        point_35.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_35.setWrongInfoTemplet("当前段落“报告地点”未按题目要求调整间距");
                        data.Add(point_35.getResult());
                        totalScore += point_35.getUserScore();
                        foreach (var w in point_35.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点3.5异常" + e.Message);
                    }
                    // source_doc is closed only inside this block, so it is closed exactly when it
                    // was opened. This happens before questions 4 to 10, which never read it.
                    Common.Close(ref source_doc);
                    #endregion
                }
                // Questions 4 to 10 are guarded by answer_doc being non-null rather than by the
                // Open result, and they still sit inside the user-document block.
                if (answer_doc != null)
                {
                    #region 第4题

                    try
                    {
                        // The verbatim string holds a small expression in which doubled quotes
                        // stand for single ones. It sets result["result"] to whether
                        // user_values["text"] exists and contains the expected name, and it goes
                        // as text to CheckParagraphText together with Mode.CUSTOM.
                        string anwser_func = @"result[""result""] = user_values[""text""] != null && user_values[""text""].ToString().Contains(""赵蕈"");";
                        // The pattern allows any whitespace between the three label characters, so
                        // both the spaced and the unspaced spelling of the label match under Regex
                        // mode.
                        var point_41 = new ScorePoint("4.1", CheckPrs.CheckParagraphText(ref user_doc, ref answer_doc, "报\\s*告\\s*人", 1, Common.MatchMode.Regex, CheckPrs.Mode.CUSTOM, anwser_func));
                        point_41.setDescription("Word.docx中“报告人：”位置后面存在文字“赵蕈”");
                        point_41.setSolution("");
                        point_41.setTotalScore(1.5);
                        point_41.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_41.setWrongInfoTemplet("当前报告人姓名输入错误");
                        data.Add(point_41.getResult());
                        totalScore += point_41.getUserScore();
                        foreach (var w in point_41.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点4.1异常" + e.Message);
                    }

                    #endregion

                    #region 第5、6题

                    try
                    {
                        JObject q1 = new JObject();
                        q1.Add("校学工处", 1);
                        q1.Add("领慧讲堂”就业讲座之大学生人生规划", 1);
                        JObject values = q1;

                        // Passes two paragraph texts to CheckIsParagraphsInDifferentSection and
                        // compares the outcome with the answer under Mode.EQUAL; the description
                        // calls this starting a new page after the organiser line.
                        var point_51 = new ScorePoint("5.1", CheckPrs.CheckIsParagraphsInDifferentSection(ref user_doc, ref answer_doc, values, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point_51.setDescription("Word.docx中“主办：校学工处”位置后应另起一页");
                        point_51.setSolution("");
                        point_51.setTotalScore(2);
                        point_51.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_51.setWrongInfoTemplet("当前未在“主办：校学工处”位置后另起一页");
                        data.Add(point_51.getResult());
                        totalScore += point_51.getUserScore();
                        foreach (var w in point_51.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.1异常" + e.Message);
                    }
                    try
                    {
                        // Reads section 2's width, height and orientation and writes true into
                        // values only for keys inside their range. A key that is out of range or
                        // absent is simply left out, so values holds at most two true entries.
                        void CheckPage2A4Size(ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Asks for section index 2, matching the description's second page,
                            // and only for the three page-size keys.
                            JObject q1 = GetPrs.GetSectionProperties(ref doc, 2, new System.Collections.Generic.List<string> { "pgSz_w", "pgSz_h", "pgSz_orient" });

                            // Any pgSz_orient value, whatever it says, takes the second branch;
                            // only an absent value is read as portrait.
                            if (q1["pgSz_orient"] == null) //表示竖向
                            {

                                // Portrait: the width must lie in [20.7, 21.4] and the height in
                                // [29.4, 30.1], bounds inclusive. For example, w = 21.0 and h =
                                // 29.7 set both keys, while w = 21.6 leaves pgSz_w out.
                                if (q1["pgSz_w"] != null
                                    && double.Parse(q1["pgSz_w"].ToString()) >= 20.7
                                    && double.Parse(q1["pgSz_w"].ToString()) <= 21.4
                                    )
                                    values["pgSz_w"] = true;

                                if (q1["pgSz_h"] != null
                                    && double.Parse(q1["pgSz_h"].ToString()) >= 29.4
                                    && double.Parse(q1["pgSz_h"].ToString()) <= 30.1
                                    )
                                    values["pgSz_h"] = true;
                            }
                            else //表示为横向
                            {
                                // The second branch swaps the ranges. A page with w = 29.7 and h =
                                // 21.0 sets both keys, while w = 21.0 and h = 29.7 with an
                                // orientation value present sets neither.
                                if (q1["pgSz_h"] != null
                                    && double.Parse(q1["pgSz_h"].ToString()) >= 20.7
                                    && double.Parse(q1["pgSz_h"].ToString()) <= 21.4
                                    )
                                    values["pgSz_h"] = true;

                                if (q1["pgSz_w"] != null
                                    && double.Parse(q1["pgSz_w"].ToString()) >= 29.4
                                    && double.Parse(q1["pgSz_w"].ToString()) <= 30.1
                                    )
                                    values["pgSz_w"] = true;
                            }
                        }

                        // The local function goes to CheckCustomProperties along with both
                        // documents and Mode.EQUAL; the description names A4 for page 2.
                        var point_52 = new ScorePoint("5.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckPage2A4Size, CheckPrs.Mode.EQUAL));
                        point_52.setDescription("Word.docx中，第2页的页面纸张大小应为A4篇幅");
                        point_52.setSolution("");
                        point_52.setTotalScore(1);
                        point_52.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_52.setWrongInfoTemplet("当前第2页的页面纸张大小未设置为A4");
                        data.Add(point_52.getResult());
                        totalScore += point_52.getUserScore();
                        foreach (var w in point_52.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.2异常" + e.Message);
                    }

                    // Point 5.3 locates the second-page heading paragraph and compares its
                    // section's pgSz_orient with the answer's; the description asks for landscape.
                    try
                    {
                        // 5.3
                        var point_53 = new ScorePoint("5.3", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "“领慧讲堂”就业讲座之大学生人生规划", 1, new System.Collections.Generic.List<string> { "pgSz_orient" }, Common.MatchMode.Text));
                        point_53.setDescription("Word.docx中，第2页的纸张方向应设置为“横向”");
                        point_53.setSolution("");
                        point_53.setTotalScore(1);
                        point_53.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_53.setWrongInfoTemplet("当前第2页{key}设置错误");
                        data.Add(point_53.getResult());
                        totalScore += point_53.getUserScore();
                        foreach (var w in point_53.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.3异常" + e.Message);
                    }

                    // Point 5.4 compares all four margins of that same section with the answer in
                    // one call. Its template has no {key}, so the message does not say which
                    // margin differs.
                    try
                    {
                        // 5.4
                        var point_54 = new ScorePoint("5.4", CheckPrs.CheckSectionProperties(ref user_doc, ref answer_doc, "“领慧讲堂”就业讲座之大学生人生规划", 1, new System.Collections.Generic.List<string> { "pgMar_top", "pgMar_bottom", "pgMar_left", "pgMar_right" }, Common.MatchMode.Text));
                        point_54.setDescription("Word.docx中，第2页的页边距应为“普通”页边距");
                        point_54.setSolution("");
                        point_54.setTotalScore(1);
                        point_54.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_54.setWrongInfoTemplet("当前第2页【页边距】设置错误");
                        data.Add(point_54.getResult());
                        totalScore += point_54.getUserScore();
                        foreach (var w in point_54.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点5.4异常" + e.Message);
                    }

                    try
                    {
                        // Records embeddedObject when either of two routes finds the linked
                        // schedule workbook: first paragraph text, then linked OLE objects. Both
                        // routes store the same fixed string whichever accepted range they saw, so
                        // the compared value depends on neither the route nor the range form.
                        void FindLinkedScheduleSheet(ref WordprocessingDocument doc, ref JObject values)
                        {
                            // Paragraph.InnerText includes field-code text, so a field whose
                            // instructions name the workbook and range is found this way. Only the
                            // first such paragraph is examined.
                            var p_paths = doc.MainDocumentPart.Document.Body.Descendants<Paragraph>().Where(p => p.InnerText.Contains("Word-活动日程安排.xlsx"));
                            if (p_paths.Any())
                            {
                                var firstPath = p_paths.First();
                                // Either of the two range strings is accepted. A first match
                                // carrying some other range adds nothing on this route and leaves
                                // the decision to the OLE loop below.
                                if (firstPath.InnerText.Contains("R2C1:R6C3") || firstPath.InnerText.Contains("R1C1:R6C3"))
                                {
                                    values.Add("embeddedObject", "Word-活动日程安排.xlsx R2C1:R6C3");
                                }
                            }

                            // Second route: for each embedded object, the first VML OLE object
                            // with Type Link has its r:id resolved to a relationship, and the
                            // target is searched for the same two range strings.
                            foreach (var p_paths2 in doc.MainDocumentPart.Document.Body.Descendants<EmbeddedObject>())
                            {
                                if (p_paths2.Elements<DocumentFormat.OpenXml.Vml.Office.OleObject>().Any())
                                {
                                    var firstPath = p_paths2.Elements<DocumentFormat.OpenXml.Vml.Office.OleObject>().First();
                                    if (firstPath.Type != null
                                        && firstPath.Type.ToString() == "Link"
                                        && firstPath.Id != null
                                        && firstPath.Id.ToString().Length > 0)
                                    {
                                        string rID = firstPath.Id.ToString();
                                        // A linked object points outside the package, so its
                                        // target is read from the reference relationship rather
                                        // than from a part.
                                        var relationshipPart = doc.MainDocumentPart.GetReferenceRelationship(rID);
                                        if (relationshipPart.Uri.ToString().Contains("R2C1:R6C3"))
                                        {
                                            // The null check keeps the key from being added twice
                                            // when the paragraph route already set it, since
                                            // JObject.Add rejects a duplicate property name.
                                            if (values["embeddedObject"] == null)
                                                values.Add("embeddedObject", "Word-活动日程安排.xlsx R2C1:R6C3");
                                            // Stops at the first link that matches; a link that
                                            // doesn't match lets the loop go on to later embedded
                                            // objects.
                                            break;
                                        }
                                        else if (relationshipPart.Uri.ToString().Contains("R1C1:R6C3"))
                                        {
                                            if (values["embeddedObject"] == null)
                                                values.Add("embeddedObject", "Word-活动日程安排.xlsx R2C1:R6C3");
                                            break;
                                        }
                                    }
                                }

                            }

                        }

                        // If neither route matches, values stays empty for that document.
                        var point_61 = new ScorePoint("6.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, FindLinkedScheduleSheet, CheckPrs.Mode.EQUAL));
                        point_61.setDescription("Word.docx中，第2页页面的“日程安排”段落下面，链接Excel对象应为“Word-活动日程安排.xlsx”");
                        point_61.setSolution("");
                        point_61.setTotalScore(2);
                        point_61.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_61.setWrongInfoTemplet("当前“日程安排”段落下面未链接Excel对象“Word-活动日程安排.xlsx”");
                        data.Add(point_61.getResult());
                        totalScore += point_61.getUserScore();
                        foreach (var w in point_61.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点6.1异常" + e.Message);
                    }

                    #endregion

                    #region 第7题

                    try
                    {
                        // Adds drawing = true only when the drawing found for this locator
                        // contains diagram relationship ids; in every other case values stays
                        // empty.
                        void FindSmartArt(ref WordprocessingDocument doc, ref JObject values)
                        {
                            Drawing find_drawing_1_1 = Common.GetDrawing(ref doc, "图示", 1);
                            if (find_drawing_1_1 != null)
                            {
                                // dgm:relIds is the element a diagram graphic uses to point at its
                                // data, layout, style and colour parts, so its presence marks the
                                // drawing as a diagram rather than a picture or shape.
                                bool flag = find_drawing_1_1.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().Any();
                                if (flag)
                                    values.Add("drawing", true);
                            }
                        }

                        // 7.1 only checks that a diagram exists. The layout and the first four
                        // node texts follow in 7.2 to 7.6; each of the six is worth 0.5, for 3 in
                        // total.
                        var point_71 = new ScorePoint("7.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, FindSmartArt, CheckPrs.Mode.EQUAL));

                        point_71.setDescription("Word.docx中，“报名流程：”下方应存在一个智能图形");
                        point_71.setSolution("");
                        point_71.setTotalScore(0.5);
                        point_71.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_71.setWrongInfoTemplet("当前未插入一个SmartArt图形");
                        data.Add(point_71.getResult());
                        totalScore += point_71.getUserScore();
                        foreach (var w in point_71.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.1异常" + e.Message);
                    }

                    try
                    {
                        // CheckDiagramLayout compares the layout of drawing index 1 under this
                        // locator with the answer's, and takes no property key list.
                        var point_72 = new ScorePoint("7.2", CheckPrs.CheckDiagramLayout(ref user_doc, ref answer_doc, "图示", 1));
                        point_72.setDescription("Word.docx中，智能图形的布局应为“基本流程”");
                        point_72.setSolution("");
                        point_72.setTotalScore(0.5);
                        point_72.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        // The default template assumes no diagram was found; it is replaced below
                        // when the user data has values.
                        point_72.setWrongInfoTemplet("当前未插入一个SmartArt图形");
                        // HasValues is true when anything was read from the user's document, so a
                        // diagram that exists with the wrong layout gets the layout message
                        // instead. Both templates are set before getResult and getWrongInfo are
                        // read.
                        if (point_72.getUserData().HasValues)
                            point_72.setWrongInfoTemplet("当前SmartArt图形的布局未设置为“基本流程”");
                        data.Add(point_72.getResult());
                        totalScore += point_72.getUserScore();
                        foreach (var w in point_72.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.2异常" + e.Message);
                    }

                    try
                    {
                        // Finds the text of the diagram node at child position 0. It goes from the
                        // drawing's relIds to the diagram data part, then through that part's
                        // connections to the matching point.
                        void ReadSmartArtNode1Text(ref WordprocessingDocument doc, ref JObject values)
                        {
                            string get_id = "";
                            Drawing find_drawing_1_1 = Common.GetDrawing(ref doc, "图示", 1);
                            if (find_drawing_1_1 != null)
                            {
                                // DataPart is the r:dm relationship id. get_id stays empty when
                                // there is no drawing or no relIds, and then no part lookup
                                // happens.
                                DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds rel = find_drawing_1_1.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().FirstOrDefault();
                                if (rel != null && rel.DataPart != null)
                                    get_id = rel.DataPart.Value?.ToString();
                            }
                            if (get_id != "")
                            {
                                // The as cast gives null when the id resolves to another part
                                // type, which the next check turns into an empty values.
                                DiagramDataPart part = doc.MainDocumentPart.GetPartById(get_id) as DiagramDataPart;
                                if (part != null && part.DataModelRoot != null)// shape -source属性为0为目标节点
                                {
                                    // Connections without a type attribute take the default
                                    // parent-of type in diagram data, so only parent-child links
                                    // remain and presentation links are skipped.
                                    foreach (DocumentFormat.OpenXml.Drawing.Diagrams.Connection cs in part.DataModelRoot.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.Connection>().Where(c => c.Type == null))
                                    {
                                        // SourcePosition is the child's order under its parent,
                                        // counted from 0, so "0" picks a first child. The sibling
                                        // functions use "1", "2" and "3" for the second to fourth
                                        // shapes.
                                        if (cs.SourcePosition?.ToString() == "0")
                                        {
                                            // 进行定位
                                            string desId = cs.DestinationId?.ToString();
                                            // DestinationId names the child point. The point whose
                                            // ModelId equals it supplies the text through
                                            // InnerText, which joins all text runs inside it.
                                            var textNodes = part.DataModelRoot.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(ps => ps.ModelId.ToString() == desId);
                                            if (textNodes != null)
                                            {
                                                var textNode = textNodes.FirstOrDefault();
                                                // Empty text adds nothing, so a blank shape leaves
                                                // values without a text key.
                                                if (textNode != null && textNode.InnerText.Length > 0)
                                                    values.Add("text", textNode.InnerText.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }


                        // 7.3 to 7.6 share this structure and differ only in the position string
                        // read by their local function, their labels and their texts.
                        var point_73 = new ScorePoint("7.3", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, ReadSmartArtNode1Text, CheckPrs.Mode.EQUAL));

                        point_73.setDescription("Word.docx中，智能图形的第1个形状中的文字应为“学工处报名”");
                        point_73.setSolution("");
                        point_73.setTotalScore(0.5);
                        point_73.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_73.setWrongInfoTemplet("当前SmartArt图形的第1个节点中的文字不是“学工处报名”");
                        data.Add(point_73.getResult());
                        totalScore += point_73.getUserScore();
                        foreach (var w in point_73.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.3异常" + e.Message);
                    }

                    try
                    {
                        // Same lookup as the first-node reader, with SourcePosition "1", the
                        // second child.
                        void ReadSmartArtNode2Text(ref WordprocessingDocument doc, ref JObject values)
                        {
                            string get_id = "";
                            Drawing find_drawing_1_1 = Common.GetDrawing(ref doc, "图示", 1);
                            if (find_drawing_1_1 != null)
                            {
                                DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds rel = find_drawing_1_1.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().FirstOrDefault();
                                if (rel != null && rel.DataPart != null)
                                    get_id = rel.DataPart.Value?.ToString();
                            }
                            if (get_id != "")
                            {
                                DiagramDataPart part = doc.MainDocumentPart.GetPartById(get_id) as DiagramDataPart;
                                if (part != null && part.DataModelRoot != null)// shape -source属性为0为目标节点
                                {
                                    foreach (DocumentFormat.OpenXml.Drawing.Diagrams.Connection cs in part.DataModelRoot.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.Connection>().Where(c => c.Type == null))
                                    {
                                        if (cs.SourcePosition?.ToString() == "1")
                                        {
                                            // 进行定位
                                            string desId = cs.DestinationId?.ToString();
                                            var textNodes = part.DataModelRoot.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(ps => ps.ModelId.ToString() == desId);
                                            if (textNodes != null)
                                            {
                                                var textNode = textNodes.FirstOrDefault();
                                                if (textNode != null && textNode.InnerText.Length > 0)
                                                    values.Add("text", textNode.InnerText.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }


                        // The description names the text expected in the second shape, and the
                        // check compares it with the answer under Mode.EQUAL.
                        var point_74 = new ScorePoint("7.4", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, ReadSmartArtNode2Text, CheckPrs.Mode.EQUAL));

                        point_74.setDescription("Word.docx中，智能图形的第2个形状中的文字应为“确认坐席”");
                        point_74.setSolution("");
                        point_74.setTotalScore(0.5);
                        point_74.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_74.setWrongInfoTemplet("当前SmartArt图形的第2个节点中的文字不是“确认坐席”");

                        data.Add(point_74.getResult());
                        totalScore += point_74.getUserScore();
                        foreach (var w in point_74.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.4异常" + e.Message);
                    }

                    try
                    {
                        // Same lookup with SourcePosition "2", the third child.
                        void ReadSmartArtNode3Text(ref WordprocessingDocument doc, ref JObject values)
                        {
                            string get_id = "";
                            Drawing find_drawing_1_1 = Common.GetDrawing(ref doc, "图示", 1);
                            if (find_drawing_1_1 != null)
                            {
                                DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds rel = find_drawing_1_1.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().FirstOrDefault();
                                if (rel != null && rel.DataPart != null)
                                    get_id = rel.DataPart.Value?.ToString();
                            }
                            if (get_id != "")
                            {
                                DiagramDataPart part = doc.MainDocumentPart.GetPartById(get_id) as DiagramDataPart;
                                if (part != null && part.DataModelRoot != null)// shape -source属性为0为目标节点
                                {
                                    foreach (DocumentFormat.OpenXml.Drawing.Diagrams.Connection cs in part.DataModelRoot.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.Connection>().Where(c => c.Type == null))
                                    {
                                        if (cs.SourcePosition?.ToString() == "2")
                                        {
                                            // 进行定位
                                            string desId = cs.DestinationId?.ToString();
                                            var textNodes = part.DataModelRoot.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(ps => ps.ModelId.ToString() == desId);
                                            if (textNodes != null)
                                            {
                                                var textNode = textNodes.FirstOrDefault();
                                                if (textNode != null && textNode.InnerText.Length > 0)
                                                    values.Add("text", textNode.InnerText.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }


                        var point_75 = new ScorePoint("7.5", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, ReadSmartArtNode3Text, CheckPrs.Mode.EQUAL));

                        point_75.setDescription("Word.docx中，智能图形的第3个形状中的文字应为“领取资料”");
                        point_75.setSolution("");
                        point_75.setTotalScore(0.5);
                        point_75.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_75.setWrongInfoTemplet("当前SmartArt图形的第3个节点中的文字不是“领取资料”");
                        data.Add(point_75.getResult());
                        totalScore += point_75.getUserScore();
                        foreach (var w in point_75.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.5异常" + e.Message);
                    }

                    try
                    {
                        // Same lookup with SourcePosition "3", the fourth child. A diagram with
                        // fewer than four children leaves values empty here.
                        void ReadSmartArtNode4Text(ref WordprocessingDocument doc, ref JObject values)
                        {
                            string get_id = "";
                            Drawing find_drawing_1_1 = Common.GetDrawing(ref doc, "图示", 1);
                            if (find_drawing_1_1 != null)
                            {
                                DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds rel = find_drawing_1_1.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.RelationshipIds>().FirstOrDefault();
                                if (rel != null && rel.DataPart != null)
                                    get_id = rel.DataPart.Value?.ToString();
                            }
                            if (get_id != "")
                            {
                                DiagramDataPart part = doc.MainDocumentPart.GetPartById(get_id) as DiagramDataPart;
                                if (part != null && part.DataModelRoot != null)// shape -source属性为0为目标节点
                                {
                                    foreach (DocumentFormat.OpenXml.Drawing.Diagrams.Connection cs in part.DataModelRoot.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.Connection>().Where(c => c.Type == null))
                                    {
                                        if (cs.SourcePosition?.ToString() == "3")
                                        {
                                            // 进行定位
                                            string desId = cs.DestinationId?.ToString();
                                            var textNodes = part.DataModelRoot.Descendants<DocumentFormat.OpenXml.Drawing.Diagrams.Point>().Where(ps => ps.ModelId.ToString() == desId);
                                            if (textNodes != null)
                                            {
                                                var textNode = textNodes.FirstOrDefault();
                                                if (textNode != null && textNode.InnerText.Length > 0)
                                                    values.Add("text", textNode.InnerText.ToString());
                                            }
                                        }
                                    }
                                }
                            }
                        }


                        var point_76 = new ScorePoint("7.6", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, ReadSmartArtNode4Text, CheckPrs.Mode.EQUAL));

                        point_76.setDescription("Word.docx中，智能图形的第4个形状中的文字应为“领取门票”");
                        point_76.setSolution("");
                        point_76.setTotalScore(0.5);
                        point_76.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_76.setWrongInfoTemplet("当前SmartArt图形的第4个节点中的文字不是“领取门票”");
                        data.Add(point_76.getResult());
                        totalScore += point_76.getUserScore();
                        foreach (var w in point_76.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点7.6异常" + e.Message);
                    }

                    #endregion

                    #region 第8题

                    try
                    {
                        // Drop-cap check: compares framePr_lines and framePr_dropCap of the
                        // paragraph found by this one-character text with the answer's. It passes
                        // index -1 where the other locators pass 1.
                        var point_81 = new ScorePoint("8.1", CheckPrs.CheckParagraphStyleProperties(ref user_doc, ref answer_doc, "赵", -1, new System.Collections.Generic.List<string> { "framePr_lines", "framePr_dropCap" }, Common.MatchMode.Text, CheckPrs.Mode.EQUAL));
                        point_81.setDescription("Word.docx中“赵先生是资深媒体人”所在段落应设置首字下沉3行");
                        point_81.setSolution("");
                        point_81.setTotalScore(1.5);
                        point_81.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_81.setWrongInfoTemplet("当前“赵先生是资深媒体人”所在段落未设置首字下沉3行");
                        data.Add(point_81.getResult());
                        totalScore += point_81.getUserScore();
                        foreach (var w in point_81.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点8.1异常" + e.Message);
                    }

                    #endregion

                    #region 第9题

                    try
                    {
                        // Compares the image_hash key of drawing index 1 under the picture locator
                        // with the answer's, rather than any file name.
                        var point_91 = new ScorePoint("9.1", CheckPrs.CheckDrawingPictureProperties(ref user_doc, ref answer_doc, "图片", 1, new System.Collections.Generic.List<string> { "image_hash" }));
                        point_91.setDescription("Word.docx中“赵先生是资深媒体人”所在段落应插入“Pic2.jpg”图片");
                        point_91.setSolution("");
                        point_91.setTotalScore(1.5);
                        point_91.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_91.setWrongInfoTemplet("当前“赵先生是资深媒体人”所在段落未插入“Pic2.jpg”图片");
                        data.Add(point_91.getResult());
                        totalScore += point_91.getUserScore();
                        foreach (var w in point_91.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.1异常" + e.Message);
                    }

                    try
                    {
                        // Adds drawing true or false depending on whether the picture is found. It
                        // adds wrapNone = false only when the picture is found and contains
                        // wp:wrapNone, the wrap element for a floating picture placed in front of
                        // or behind text. Inline pictures and square or tight wrapping add only
                        // the drawing key.
                        void CheckPictureWrap(ref WordprocessingDocument doc, ref JObject values)
                        {
                            Drawing find_drawing_1_1 = Common.GetDrawing(ref doc, "图片", 1);
                            if (find_drawing_1_1 != null)
                            {
                                values.Add("drawing", true);
                                // 尝试判断是否设置文字环绕
                                bool flag = find_drawing_1_1.Descendants<DocumentFormat.OpenXml.Drawing.Wordprocessing.WrapNone>().Any();
                                if (flag)
                                    values.Add("wrapNone", false);
                            }
                            else
                            {
                                values.Add("drawing", false);
                            }
                        }


                        // The description asks that the picture not cover text; the values
                        // compared here are only the presence flag and the wrapNone marker.
                        var point_92 = new ScorePoint("9.2", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckPictureWrap, CheckPrs.Mode.EQUAL));

                        point_92.setDescription("Word.docx中应适当调整插入的图片大小并放于适当的位置，使其不遮挡文档中的文字内容");
                        point_92.setSolution("");
                        point_92.setTotalScore(2);
                        point_92.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_92.setWrongInfoTemplet("当前插入的图片位置未调整至适当位置（不遮挡文档中的文字）");
                        data.Add(point_92.getResult());
                        totalScore += point_92.getUserScore();
                        foreach (var w in point_92.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点9.2异常" + e.Message);
                    }

                    #endregion

                    #region 第10题

                    try
                    {
                        // Adds Blip = true when the first picture carries a grayscale, bi-level or
                        // luminance (a:lum) effect, and false when it carries none. It adds
                        // nothing when there is no drawing or no pic element.
                        void CheckPictureRecolour(ref WordprocessingDocument doc, ref JObject values)
                        {
                            Drawing find_drawing_1_1 = Common.GetDrawing(ref doc, "图片", 1);
                            if (find_drawing_1_1 != null)
                            {
                                var pic = find_drawing_1_1.Descendants<DocumentFormat.OpenXml.Drawing.Pictures.Picture>().FirstOrDefault();
                                if (pic != null)
                                {
                                    if (pic.Descendants<DocumentFormat.OpenXml.Drawing.Grayscale>().Any()
                                        || pic.Descendants<DocumentFormat.OpenXml.Drawing.BiLevel>().Any()
                                        || pic.Descendants<DocumentFormat.OpenXml.Drawing.LuminanceEffect>().Any()
                                        )
                                        values.Add("Blip", true);
                                    else
                                        values.Add("Blip", false);
                                }
                            }
                        }

                        // At 3 this is the single largest point in the exercise, and it compares
                        // the Blip flag with the answer's.
                        var point_101 = new ScorePoint("10.1", CheckPrs.CheckCustomProperties(ref user_doc, ref answer_doc, CheckPictureRecolour, CheckPrs.Mode.EQUAL));
                        point_101.setDescription("Word.docx中，应适当调整插入的图片颜色");
                        point_101.setSolution("");
                        point_101.setTotalScore(3);
                        point_101.setMarkingMode(ScorePoint.Mode.ALL_PROPERTIES_NEED_BE_TRUE_OTHERWISE_SHOW_FIRST_FALSE_PROPERTY);
                        point_101.setWrongInfoTemplet("当前插入的图片颜色未修改");
                        data.Add(point_101.getResult());
                        totalScore += point_101.getUserScore();
                        foreach (var w in point_101.getWrongInfo())
                            wrongInfo.Add(w);

                    }
                    catch (Exception e)
                    {
                        wrongInfo.Add("评分点10.1异常" + e.Message);
                    }

                    #endregion
                    // answer_doc is closed only after the last point that reads it; closing it
                    // right after question 1 would leave questions 4 to 10 without their
                    // comparison document.
                    Common.Close(ref answer_doc);
                }                
                // user_doc closes last, after every block that reads it.
                Common.Close(ref user_doc);
            }

            // data, OpenDocErrors and WrongInfo appear only when non-empty, while Count, Score and
            // Style are always written. Count equals data.Count, so it counts the points that
            // reached data.Add, not every point attempted.
            if (data.Any())
                result.Add("data", data);
            if (openDocErrors.Any())
                result.Add("OpenDocErrors", openDocErrors);
            if (wrongInfo.Any())
                result.Add("WrongInfo", wrongInfo);
            result.Add("Count", data.Count);
            result.Add("Score", totalScore);
            // Style has the same fixed value in every result from this method.
            result.Add("Style", "Table");
            return result;
        }
    }
}
